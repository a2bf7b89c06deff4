/*
 * Models an audio sink peripheral as a diagram cell. Its device settings live in nConnectedTo, and
 * they are mirrored in two places: the panel control controlarr[0] and the first three pins of
 * AlgStack[0]. Pin 0 pairs with the I2C checkbox, pin 1 with Rx0 and pin 2 with Rx1. On load, the
 * serialization constructor reads the settings, then FinishDeserialize calls UpdateCntrls to push
 * them into the panel and to deactivate and unlink pins whose flags are off. Panel events wired in
 * CreateAlgCtrl write user edits back into nConnectedTo. GetObjectData saves the settings, taking
 * checkbox states from the live panel rather than from the bool fields.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Serialization;
using System.Globalization;
using System.ComponentModel;
using Northwoods.Go;
using Analog.BaseLib;
using Analog.BaseLib.Cell;
using Analog.Data;
using Analog.Logging;
using A2B.NodeProperties;
using A2B.utility;
using A2B;

namespace A2B
{
    [ToolboxBitmap(typeof(a2b_pd_snk_cell), "Icons.snk.ico")]
    [Description("Sink"),
     DisplayName("Audio sink device"),
     Category("A2B"),
     ToolboxItem(false),
     Analog.BaseLib.Cell.CellFriendlyName("Audio Sink"),
     Analog.BaseLib.Cell.RequiredAlgIntfAttribute(new Type[] { typeof(A2B.IA2B_PeripheralDevice_snk_Node) }),
     Analog.BaseLib.Cell.Stacking(Analog.BaseLib.Cell.StackingAttribute.StackDir.Down)]
    [Serializable, UISerializable, UIable]
    class a2b_pd_snk_cell : a2b_pd_base_cell, IA2BCell
    {
        #region variables

        // Cached I2C checkbox state. It is filled by the serialization constructor or
        // SyncViewCntrlParm, and UpdateCntrls reads it to decide whether pin 0 stays active.
        bool bchkI2C_snk = false;
        // Cached Rx0 checkbox state for pin 1. It is saved and loaded under the key
        // "bchkBxTx0_snk", so both sides must keep that key name.
        bool bchkBxRx0_snk = false;
        // Cached Rx1 checkbox state for pin 2. It is saved and loaded under the key
        // "bchkBxTx1_snk".
        bool bchkBxRx1_snk = false;

        #endregion variables

        #region Constructors and initializers
       
        // Applies the same device identity that the serialization constructor sets before reading
        // saved values, so new and loaded cells start from the same defaults.
        public a2b_pd_snk_cell()
            : base()
        {
            nConnectedTo.eDeviceID = RALDAREN_A2B_DEVICE_ID.GENERIC;
            nConnectedTo.eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SINK;
            nConnectedNodeId = 65535;

            nMasterI2CAddress = 0xFF;
            nBusI2CAddress = 0xFF;
        }
        
        public a2b_pd_snk_cell( SerializationInfo info, StreamingContext context)
            : base(info,context)
        {
            // Any missing key or failed read from here on abandons the rest of this block. The
            // catch then only clears sProgrammingFile, so every field after the failing read keeps
            // its default.
            try
            {
                nConnectedTo.eDeviceID = RALDAREN_A2B_DEVICE_ID.GENERIC;
                nConnectedTo.eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SINK;
                nConnectedNodeId = 65535;
                nConnectedTo.nNumLocalRx0Chnls = info.GetUInt16(@"nNumLocalRx0Chnls");
                nConnectedTo.nNumLocalRx1Chnls = info.GetUInt16(@"nNumLocalRx1Chnls");
                // The address is stored as hex text by GetObjectData and parsed here in base 16,
                // for example "3A" gives 58. Malformed text throws and drops into the outer catch.
                ushort value = Convert.ToUInt16(info.GetString("I2C_SnkAddress"),16);

                nConnectedTo.nI2CAddress = value;
                // The saved device ID replaces the GENERIC value assigned a few lines above.
                nConnectedTo.eDeviceID =(RALDAREN_A2B_DEVICE_ID)info.GetUInt16(@"eDeviceID");
                nConnectedTo.sProgrammingFile = info.GetString(@"sProgrammingFile");
                // The schematic file key may be absent, and a failed read is ignored.
                try 
                {
                    nConnectedTo.sSchematicFile = info.GetString(@"sSchematicFile"); 
                }
                catch { }

                // When the discovery flag was never saved, it is derived from the programming
                // file: an empty name gives false and any other name gives true.
                try
                {
                    nConnectedTo.bProgDuringDiscovery = info.GetBoolean(@"bProgDuringDiscovery"); ;
                }
                catch
                {

                    if (nConnectedTo.sProgrammingFile == "") 
                    {
                        nConnectedTo.bProgDuringDiscovery = false;
                    }
                    else
                    {
                        nConnectedTo.bProgDuringDiscovery = true;
                    }
                }
            }
            catch
            {
                nConnectedTo.sProgrammingFile = "";
            }
            // A missing instance number falls back to 0.
            try
            {
                nInstNum = info.GetUInt16(@"eInstNum");
            }
            catch
            { 
                nInstNum = 0;
            }
            // The three flags are read in order. If one key is missing, that flag and the ones
            // after it stay false, which later makes UpdateCntrls deactivate and unlink their
            // pins.
            try
            {
                bchkI2C_snk = info.GetBoolean(@"bchkI2C_snk");
                bchkBxRx0_snk = info.GetBoolean(@"bchkBxTx0_snk");
                bchkBxRx1_snk = info.GetBoolean(@"bchkBxTx1_snk");
            }
            catch
            {
            }
        }
        #endregion Constructor and initializers

        #region Overridden Methods
        //!
        //!	This method creates and returns a new label.  Typically, you would set values on
        //!	the label created.
        //!	
        //!	If null is passed in as text then no label is created.
        //!
        protected override GoText CreateLabel(string text) {
            GoText newLabel = null;

            if (text != null) {
                newLabel = new BaseCellText();

                newLabel.Selectable = false;
                newLabel.Alignment = GoObject.TopCenter;
                newLabel.Editable = true;
                newLabel.TextColor = Color.DarkGreen;
                newLabel.GdiCharSet = DEFAULT_CHARSET;
                // The font is set two points below the default font size.
                newLabel.FontSize = GoText.DefaultFontSize - 2f; // make it smaller than the default
                newLabel.Bold = false;

                // The label starts at the cell's own Location. LayoutLabel, called after renames,
                // handles the final placement.
                newLabel.Location = Location;

                newLabel.Text = text;
                newLabel.Wrapping = true;
                // Text wider than 100 units wraps onto further lines instead of widening the
                // label.
                newLabel.WrappingWidth = 100;
            }

            return newLabel;
        }


        // Copies the label text onto the new cell. When a unique name is wanted, it keeps the base
        // name and raises a numeric suffix until the layer has no clash. For example, "Snk_2"
        // splits into base "Snk" and suffix 2, then "Snk_3", "Snk_4" and so on are tried. A name
        // with no underscore, such as "Sink", becomes "Sink_1" if it clashes.
        public override void CopyObjectName(GoDocument doc, BaseCell cellNew, bool bGenerateUniqueName)
        {
            // A null document or target leaves the target's name unchanged.
            if (doc == null || cellNew == null) return;

            string label = Label.Text;

            if (bGenerateUniqueName)
            {
                string adjustableString = Label.Text;
                string[] splitString = adjustableString.Split('_');
                int suffixNumber = 0;

                // If the last part is not a number, as in "Snk_A", int.Parse throws. The base then
                // stays the whole name and the suffix stays 0, so the result becomes "Snk_A_1".
                try
                {
                    if (splitString.Length > 1)
                    {
                        string suffix = splitString[splitString.Length - 1];
                        suffixNumber = int.Parse(suffix);
                        // Removes the suffix together with its underscore. For "Snk_2" (length 5),
                        // Remove(5 - 1 - 1) keeps "Snk".
                        adjustableString = adjustableString.Remove(adjustableString.Length - 1 - suffix.Length);
                    }
                }
                catch
                {

                }


                // The first check uses the unchanged source label, so a name that does not clash
                // in cellNew's layer is kept without any suffix.
                while (layerContains(cellNew.Layer, cellNew, label))
                {
                    label = adjustableString + @"_";
                    label = label + (++suffixNumber);
                }
            }

            // Both Label.Text and Text are set, and the label is then re-laid out so its new width
            // is taken into account.
            cellNew.Label.Text = label;
            cellNew.Text = label;
            cellNew.LayoutLabel();
        }


        // Runs the base copy first, then copies this cell's settings onto the pasted or duplicated
        // cell. Every exception is swallowed and the method returns true in every case, so a
        // failure leaves the target only partly copied.
        protected override bool copyCellAttributes(BaseCell cellNew, bool bPasting)
        {
            //!
            //Call base copy of derived class.
            //!
            try
            {
                base.copyCellAttributes(cellNew, bPasting);

                // The target must be a sink cell. Any other type throws here, and the catch ends
                // the copy after the base copy.
                a2b_pd_snk_cell CellNew = (a2b_pd_snk_cell)cellNew;

                // The target receives the result of DeepCopier.Duplicate rather than a shared
                // reference to this cell's settings object.
                CellNew.nConnectedTo = DeepCopier.Duplicate<RALDAREN_A2B_CONNECTED_DEVICE>(nConnectedTo);
                CellNew.nBusI2CAddress = nBusI2CAddress;
                CellNew.nMasterI2CAddress = nMasterI2CAddress;
                CellNew.bchkI2C_snk = bchkI2C_snk;

                // If the target already has a panel and this cell has one, the live panel and pin
                // states are copied across. Otherwise UpdateCntrls rebuilds the target's panel
                // from this cell's settings and cached flags.
                if (CellNew.controlarr != null && controlarr.Count > 0)
                {
                    CopyContol(ref CellNew);
                }
                else
                {
                    UpdateCntrls(CellNew);
                }
            }
            catch { }
            return true;
        }
        // Mirrors this cell's panel checkbox and enabled states, and its pin Active flags, onto
        // SnkCtrl. It uses the same index pairing as UpdateCntrls: pin 0 with I2C, pin 1 with Rx0
        // and pin 2 with Rx1. Both cells must already have controlarr[0] and AlgStack[0] with at
        // least three pins.
        private void CopyContol(ref a2b_pd_snk_cell  SnkCtrl)
        {
            //!
            //Set peripheral data to sinkController.
            //!
            ((adi_a2b_peripheraldev_snk_ctrl)(SnkCtrl.controlarr[0])).Rx0ChVal = this.nConnectedTo.nNumLocalRx0Chnls;
            ((adi_a2b_peripheraldev_snk_ctrl)(SnkCtrl.controlarr[0])).Rx1ChVal = this.nConnectedTo.nNumLocalRx1Chnls;
            ((adi_a2b_peripheraldev_snk_ctrl)(SnkCtrl.controlarr[0])).I2CAdr = @"0x" + String.Format("{0:X2}", this.nConnectedTo.nI2CAddress);
            ((adi_a2b_peripheraldev_snk_ctrl)(SnkCtrl.controlarr[0])).chkBxI2C.Checked = ((adi_a2b_peripheraldev_snk_ctrl)(controlarr[0])).chkBxI2C.Checked;
            ((adi_a2b_peripheraldev_snk_ctrl)(SnkCtrl.controlarr[0])).TextBoxI2CAdr.Enabled = ((adi_a2b_peripheraldev_snk_ctrl)(controlarr[0])).TextBoxI2CAdr.Enabled;
            
            ((Analog.BaseLib.Pin.BasePin)((Analog.BaseLib.Algorithm.BaseAlgorithm)(SnkCtrl.AlgStack[0])).Pins[0]).Active = ((Analog.BaseLib.Pin.BasePin)((Analog.BaseLib.Algorithm.BaseAlgorithm)(this.AlgStack[0])).Pins[0]).Active;
            // The pin's Data value is carried over only when pin 0 ends up active.
            if (((Analog.BaseLib.Pin.BasePin)((Analog.BaseLib.Algorithm.BaseAlgorithm)(SnkCtrl.AlgStack[0])).Pins[0]).Active)
            {
                ((Analog.BaseLib.Pin.BasePin)((Analog.BaseLib.Algorithm.BaseAlgorithm)(SnkCtrl.AlgStack[0])).Pins[0]).Data = ((Analog.BaseLib.Pin.BasePin)((Analog.BaseLib.Algorithm.BaseAlgorithm)(this.AlgStack[0])).Pins[0]).Data;
            }
            
            ((adi_a2b_peripheraldev_snk_ctrl)(SnkCtrl.controlarr[0])).TextBoxI2CAdr.Enabled = ((adi_a2b_peripheraldev_snk_ctrl)(controlarr[0])).TextBoxI2CAdr.Enabled;
            
            ((adi_a2b_peripheraldev_snk_ctrl)(SnkCtrl.controlarr[0])).chkBxRx0Pin.Checked = ((adi_a2b_peripheraldev_snk_ctrl)controlarr[0]).chkBxRx0Pin.Checked;
            
            ((Control)((adi_a2b_peripheraldev_snk_ctrl)(SnkCtrl.controlarr[0])).NumTextBoxRx0Ch).Enabled = ((Control)((adi_a2b_peripheraldev_snk_ctrl)(controlarr[0])).NumTextBoxRx0Ch).Enabled;
            ((Analog.BaseLib.Pin.BasePin)((Analog.BaseLib.Algorithm.BaseAlgorithm)(SnkCtrl.AlgStack[0])).Pins[1]).Active = ((Analog.BaseLib.Pin.BasePin)((Analog.BaseLib.Algorithm.BaseAlgorithm)(this.AlgStack[0])).Pins[1]).Active;
            ((Control)((adi_a2b_peripheraldev_snk_ctrl)(SnkCtrl.controlarr[0])).NumTextBoxRx0Ch).Enabled = ((Control)((adi_a2b_peripheraldev_snk_ctrl)(controlarr[0])).NumTextBoxRx0Ch).Enabled;
            ((adi_a2b_peripheraldev_snk_ctrl)(SnkCtrl.controlarr[0])).chkBxRx1Pin.Checked = ((adi_a2b_peripheraldev_snk_ctrl)(controlarr[0])).chkBxRx1Pin.Checked;
            ((Control)((adi_a2b_peripheraldev_snk_ctrl)(SnkCtrl.controlarr[0])).NumTextBoxRx1Ch).Enabled = ((Control)((adi_a2b_peripheraldev_snk_ctrl)(controlarr[0])).NumTextBoxRx1Ch).Enabled;

            ((Analog.BaseLib.Pin.BasePin)((Analog.BaseLib.Algorithm.BaseAlgorithm)(SnkCtrl.AlgStack[0])).Pins[2]).Active = ((Analog.BaseLib.Pin.BasePin)((Analog.BaseLib.Algorithm.BaseAlgorithm)(this.AlgStack[0])).Pins[2]).Active;
            ((Control)((adi_a2b_peripheraldev_snk_ctrl)(SnkCtrl.controlarr[0])).NumTextBoxRx1Ch).Enabled = ((Control)((adi_a2b_peripheraldev_snk_ctrl)(controlarr[0])).NumTextBoxRx1Ch).Enabled;
        }

        // Rebuilds the cached flags from the integer use markers in nConnectedTo, where any value
        // above 0 counts as in use. It sets Interface to the text form of the interface enum, then
        // reuses FinishDeserialize to push everything into the panel.
        public void SyncViewCntrlParm()
        {
            //!
            //Synchronize the view and control cell parameters.
            //!
            // Sync up nConnectedTo with other variable.
            bchkI2C_snk = nConnectedTo.bI2CInterfaceInUse > 0 ? true : false;
            bchkBxRx0_snk = nConnectedTo.bRx0PinInUse > 0 ? true : false;
            bchkBxRx1_snk = nConnectedTo.bRx1PinInUse > 0 ? true : false;
            Interface = Convert.ToString(nConnectedTo.ePeriDevInterface);
            // This call must come after the flags are set, because UpdateCntrls reads them to
            // decide which pins stay linked.
            FinishDeserialize();
        }
        // The base part is finished before UpdateCntrls runs, so the panel and pins it touches are
        // in place first.
        public override void FinishDeserialize()
        {
            //!
            //Update the controls after de-serialization.
            //!
            base.FinishDeserialize();
            UpdateCntrls(this);
        }

        // Writes this cell's channel counts and I2C address into cell's panel, then applies this
        // cell's three cached flags to cell. The address is shown as "0x" plus at least two
        // uppercase hex digits, for example 5 gives "0x05" and 58 gives "0x3A". A true flag checks
        // its box and enables its field. A false flag deactivates the matching pin, disables the
        // field and removes a link.
        public void UpdateCntrls(a2b_pd_snk_cell cell)
        {
            //!
            //Update the controls after de-serialization.
            //!
            ((adi_a2b_peripheraldev_snk_ctrl)(cell.controlarr[0])).Rx0ChVal = this.nConnectedTo.nNumLocalRx0Chnls;
            ((adi_a2b_peripheraldev_snk_ctrl)(cell.controlarr[0])).Rx1ChVal = this.nConnectedTo.nNumLocalRx1Chnls;
            ((adi_a2b_peripheraldev_snk_ctrl)(cell.controlarr[0])).I2CAdr = @"0x" + String.Format("{0:X2}", this.nConnectedTo.nI2CAddress);

            if (bchkI2C_snk)
            {
                ((adi_a2b_peripheraldev_snk_ctrl)(cell.controlarr[0])).chkBxI2C.Checked = bchkI2C_snk; ;
                 ((adi_a2b_peripheraldev_snk_ctrl)(cell.controlarr[0])).TextBoxI2CAdr.Enabled = true;
            }
            else
            {
                ((Analog.BaseLib.Pin.BasePin)((Analog.BaseLib.Algorithm.BaseAlgorithm)(cell.AlgStack[0])).Pins[0]).Active = false;
                ((adi_a2b_peripheraldev_snk_ctrl)(cell.controlarr[0])).TextBoxI2CAdr.Enabled = false;

                // Only the first link the enumerator returns is removed. MoveNext must run before
                // Current is read, and the removal goes through the document so the diagram drops
                // the link.
                if (cell.AlgStack[0].Pins[0].LinksCount > 0)
                {
                    GoPortLinkEnumerator enumPin = cell.AlgStack[0].Pins[0].Links;
                    enumPin.MoveNext();
                    IGoLink linkRemove = enumPin.Current;
                    cell.Document.Remove((GoObject)linkRemove);
                }             
            }

            if (bchkBxRx0_snk)
            {
                ((adi_a2b_peripheraldev_snk_ctrl)(cell.controlarr[0])).chkBxRx0Pin.Checked = bchkBxRx0_snk; ;
                ((Control)((adi_a2b_peripheraldev_snk_ctrl)(cell.controlarr[0])).NumTextBoxRx0Ch).Enabled = true;
            }
            else
            {
                ((Analog.BaseLib.Pin.BasePin)((Analog.BaseLib.Algorithm.BaseAlgorithm)(cell.AlgStack[0])).Pins[1]).Active = false;
                ((Control)((adi_a2b_peripheraldev_snk_ctrl)(cell.controlarr[0])).NumTextBoxRx0Ch).Enabled = false;
                // This handles Rx0 on pin 1 the same way pin 0 is handled above.
                if (cell.AlgStack[0].Pins[1].LinksCount > 0)
                {
                    GoPortLinkEnumerator enumPin = cell.AlgStack[0].Pins[1].Links;
                    enumPin.MoveNext();
                    IGoLink linkRemove = enumPin.Current;
                    cell.Document.Remove((GoObject)linkRemove);
                }
            }

            if (bchkBxRx1_snk)
            {
                ((adi_a2b_peripheraldev_snk_ctrl)(cell.controlarr[0])).chkBxRx1Pin.Checked = bchkBxRx1_snk; ;
                ((Control)((adi_a2b_peripheraldev_snk_ctrl)(cell.controlarr[0])).NumTextBoxRx1Ch).Enabled = true;
            }
            else
            {
                ((Analog.BaseLib.Pin.BasePin)((Analog.BaseLib.Algorithm.BaseAlgorithm)(cell.AlgStack[0])).Pins[2]).Active = false;
                ((Control)((adi_a2b_peripheraldev_snk_ctrl)(cell.controlarr[0])).NumTextBoxRx1Ch).Enabled = false;

                // This handles Rx1 on pin 2 the same way pin 0 is handled above.
                if (cell.AlgStack[0].Pins[2].LinksCount > 0)
                {
                    GoPortLinkEnumerator enumPin = cell.AlgStack[0].Pins[2].Links;
                    enumPin.MoveNext();
                    IGoLink linkRemove = enumPin.Current;
                    cell.Document.Remove((GoObject)linkRemove);
                }
            }

           
        }
        
        //!
        //!	The derived GetObjectData must call the super() version with the info.
        //!
        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            // Everything runs in one try block. An exception part way through silently leaves the
            // later keys unwritten, which the constructor's try/catch blocks tolerate by falling
            // back to defaults.
            try
            {
                base.GetObjectData(info, context);
                info.AddValue(@"nNumLocalRx0Chnls", this.nConnectedTo.nNumLocalRx0Chnls);
                info.AddValue(@"nNumLocalRx1Chnls", this.nConnectedTo.nNumLocalRx1Chnls);

                uint newValue = nConnectedTo.nI2CAddress;
               
                // The address is written as uppercase hex without a prefix or padding, for example
                // 5 gives "5" and 58 gives "3A". The constructor parses it back in base 16.
                string hex = newValue.ToString("X");
                info.AddValue(@"I2C_SnkAddress", hex);
                info.AddValue(@"eDeviceID", this.nConnectedTo.eDeviceID);
                info.AddValue(@"sProgrammingFile", (string)this.nConnectedTo.sProgrammingFile);
                info.AddValue(@"bProgDuringDiscovery", this.nConnectedTo.bProgDuringDiscovery);
                info.AddValue(@"eInstNum", this.nInstNum);
                // The saved flags come from the live panel checkboxes, not from the bchk fields.
                // This means controlarr[0] must exist at save time, or the catch drops these keys.
                info.AddValue(@"bchkI2C_snk", ((adi_a2b_peripheraldev_snk_ctrl)controlarr[0]).chkBxI2C.Checked);
                info.AddValue(@"bchkBxTx0_snk", ((adi_a2b_peripheraldev_snk_ctrl)controlarr[0]).chkBxRx0Pin.Checked);
                info.AddValue(@"bchkBxTx1_snk", ((adi_a2b_peripheraldev_snk_ctrl)controlarr[0]).chkBxRx1Pin.Checked);
                info.AddValue(@"sSchematicFile", (string)this.nConnectedTo.sSchematicFile);
            }
            catch { }

        }

        // Shows the instance number on the panel's label.
        protected override void maybeUpdateImage() {
            ((adi_a2b_peripheraldev_snk_ctrl)(controlarr[0])).lblInstNum.Text = nInstNum.ToString();
        }

        // Builds a fresh panel and routes its six change events to this cell's handlers. Those
        // handlers then write user edits into nConnectedTo and the pins.
        public override Control CreateAlgCtrl(int repcount) {
            adi_a2b_peripheraldev_snk_ctrl ctrl = new adi_a2b_peripheraldev_snk_ctrl();

            ctrl.Tx0ValueChanged +=new  System.EventHandler(pd_Tx0ValueChanged);
            ctrl.Tx1ValueChanged += new System.EventHandler(pd_Tx1ValueChanged);
            ctrl.I2CAddressChanged += new System.EventHandler(pd_I2CAddressChanged);

            ctrl.CheckBoxI2CCheckChanged += new System.EventHandler(pd_CheckBoxI2CCheckChanged);
            ctrl.CheckBoxTx0CheckChanged += new System.EventHandler(pd_CheckBoxTx0CheckChanged);
            ctrl.CheckBoxTx1CheckChanged += new System.EventHandler(pd_CheckBoxTx1CheckChanged);

            return ctrl;
        }
        // Keeps pin 0, the address box and the I2C use marker in step with the checkbox. When
        // checked, pin 0 becomes active with BUS_GROUND data and the marker becomes 1.
        private void pd_CheckBoxI2CCheckChanged(Object sender, System.EventArgs e)
        {
            if(((adi_a2b_peripheraldev_snk_ctrl)(sender)).I2CAdrChecked)
            {
                ((Analog.BaseLib.Pin.BasePin)((Analog.BaseLib.Algorithm.BaseAlgorithm)(this.AlgStack[0])).Pins[0]).Active = true;
                ((Analog.BaseLib.Pin.BasePin)((Analog.BaseLib.Algorithm.BaseAlgorithm)(this.AlgStack[0])).Pins[0]).Data = Analog.BaseLib.Pin.BasePin.PinData.BUS_GROUND;
                ((adi_a2b_peripheraldev_snk_ctrl)(sender)).Controls["TextBoxI2CAdr"].Enabled = true;
                nConnectedTo.bI2CInterfaceInUse = 1;
            }
            else
            {
                ((Analog.BaseLib.Pin.BasePin)((Analog.BaseLib.Algorithm.BaseAlgorithm)(this.AlgStack[0])).Pins[0]).Active = false;
                ((adi_a2b_peripheraldev_snk_ctrl)(sender)).Controls["TextBoxI2CAdr"].Enabled = false;
                // Unchecking I2C also clears the programming file and the discovery flag.
                // OpenProps will not open the property editor until the box is checked again.
                nConnectedTo.sProgrammingFile = "";
                nConnectedTo.bProgDuringDiscovery = false;
                nConnectedTo.bI2CInterfaceInUse = 0;
                // The first link on pin 0 is removed so that an inactive pin keeps no connection.
                if (this.AlgStack[0].Pins[0].LinksCount > 0)
                {
                    GoPortLinkEnumerator enumPin = this.AlgStack[0].Pins[0].Links;
                    enumPin.MoveNext();
                    IGoLink linkRemove = enumPin.Current;
                    this.Document.Remove((GoObject)linkRemove);
                }
            }
        }

        // Mirrors the Rx0 checkbox onto pin 1 and the Rx0 use marker. Unchecking also clears the
        // channel text and removes the first link on pin 1.
        private void pd_CheckBoxTx0CheckChanged(Object sender, System.EventArgs e)
        {
            if (((adi_a2b_peripheraldev_snk_ctrl)(sender)).Rx0Checked)
            {
                ((Analog.BaseLib.Pin.BasePin)((Analog.BaseLib.Algorithm.BaseAlgorithm)(this.AlgStack[0])).Pins[1]).Active = true;
                ((adi_a2b_peripheraldev_snk_ctrl)(sender)).Controls["NumTextBoxRx0Ch"].Enabled = true;
                nConnectedTo.bRx0PinInUse = 1;
            }
            else
            {
                ((Analog.BaseLib.Pin.BasePin)((Analog.BaseLib.Algorithm.BaseAlgorithm)(this.AlgStack[0])).Pins[1]).Active = false;
                ((adi_a2b_peripheraldev_snk_ctrl)(sender)).Controls["NumTextBoxRx0Ch"].Enabled = false;
                ((adi_a2b_peripheraldev_snk_ctrl)(sender)).Controls["NumTextBoxRx0Ch"].Text = "";
                nConnectedTo.bRx0PinInUse = 0;
                if (this.AlgStack[0].Pins[1].LinksCount > 0)
                {
                    GoPortLinkEnumerator enumPin = this.AlgStack[0].Pins[1].Links;
                    enumPin.MoveNext();
                    IGoLink linkRemove = enumPin.Current;
                    this.Document.Remove((GoObject)linkRemove);
                }
            }
        }

        // Mirrors the Rx1 checkbox onto pin 2 and the Rx1 use marker, with the same clearing and
        // unlinking as Rx0.
        private void pd_CheckBoxTx1CheckChanged(Object sender, System.EventArgs e)
        {
            if (((adi_a2b_peripheraldev_snk_ctrl)(sender)).Rx1Checked)
            {
                ((Analog.BaseLib.Pin.BasePin)((Analog.BaseLib.Algorithm.BaseAlgorithm)(this.AlgStack[0])).Pins[2]).Active = true;
                ((adi_a2b_peripheraldev_snk_ctrl)(sender)).Controls["NumTextBoxRx1Ch"].Enabled = true;
                nConnectedTo.bRx1PinInUse = 1;
            }
            else
            {
                ((Analog.BaseLib.Pin.BasePin)((Analog.BaseLib.Algorithm.BaseAlgorithm)(this.AlgStack[0])).Pins[2]).Active = false;
                ((adi_a2b_peripheraldev_snk_ctrl)(sender)).Controls["NumTextBoxRx1Ch"].Enabled = false;
                ((adi_a2b_peripheraldev_snk_ctrl)(sender)).Controls["NumTextBoxRx1Ch"].Text = "";
                nConnectedTo.bRx1PinInUse = 0;
                if (this.AlgStack[0].Pins[2].LinksCount > 0)
                {
                    GoPortLinkEnumerator enumPin = this.AlgStack[0].Pins[2].Links;
                    enumPin.MoveNext();
                    IGoLink linkRemove = enumPin.Current;
                    this.Document.Remove((GoObject)linkRemove);
                }
            }
        }

        // The value is read from controlarr[0] but written to the sender's text box. Any value
        // other than 99 is copied to the box and into nConnectedTo. A value of 99 resets the box
        // to 0 with empty text and stores 0 channels.
        private void pd_Tx0ValueChanged(object sender,System.EventArgs e)
        {
            adi_a2b_peripheraldev_snk_ctrl ctrl = (adi_a2b_peripheraldev_snk_ctrl)sender;
            if (((adi_a2b_peripheraldev_snk_ctrl)(this.controlarr[0])).Rx0ChVal != 99)
            {
                ctrl.NumTextBoxRx0Ch.Value = ((adi_a2b_peripheraldev_snk_ctrl)(this.controlarr[0])).Rx0ChVal;
                ctrl.NumTextBoxRx0Ch.Text = ((adi_a2b_peripheraldev_snk_ctrl)(this.controlarr[0])).Rx0ChVal.ToString();
                nConnectedTo.nNumLocalRx0Chnls = ((adi_a2b_peripheraldev_snk_ctrl)(this.controlarr[0])).Rx0ChVal;
            }
            else
            {
                ctrl.NumTextBoxRx0Ch.Value = 0;
                ctrl.NumTextBoxRx0Ch.Text = "";
                nConnectedTo.nNumLocalRx0Chnls = 0;
            }

        }

        // Works the same way as the Rx0 handler, but for the Rx1 channel count.
        private void pd_Tx1ValueChanged(object sender, System.EventArgs e)
        {
            adi_a2b_peripheraldev_snk_ctrl ctrl = (adi_a2b_peripheraldev_snk_ctrl)sender;
            if (((adi_a2b_peripheraldev_snk_ctrl)(this.controlarr[0])).Rx1ChVal != 99)
            {
                ctrl.NumTextBoxRx1Ch.Value = ((adi_a2b_peripheraldev_snk_ctrl)(this.controlarr[0])).Rx1ChVal;
                ctrl.NumTextBoxRx1Ch.Text = ((adi_a2b_peripheraldev_snk_ctrl)(this.controlarr[0])).Rx1ChVal.ToString(); 
                nConnectedTo.nNumLocalRx1Chnls = ((adi_a2b_peripheraldev_snk_ctrl)(this.controlarr[0])).Rx1ChVal; 
            }
            else
            {
                ctrl.NumTextBoxRx1Ch.Value = 0;
                ctrl.NumTextBoxRx1Ch.Text = "";
                nConnectedTo.nNumLocalRx1Chnls = 0;
            }
        }

        // Drops the first two characters, normally "0x", and parses the rest as hex. For example,
        // "0x3A" gives 58. Text of "0x" alone or with non-hex digits throws FormatException, and
        // text shorter than two characters throws ArgumentOutOfRangeException.
        private uint ConverttoHex(string s)
        {
            return System.UInt32.Parse(s.Substring(2),System.Globalization.NumberStyles.AllowHexSpecifier);
        }

        // Keeps the address box in the form "0x" plus hex digits. suspendTextChangedEvent is
        // raised around each of this handler's own text writes so they are not treated as user
        // edits.
        void pd_I2CAddressChanged(object sender, EventArgs e)
        {
            adi_a2b_peripheraldev_snk_ctrl ctrl = (adi_a2b_peripheraldev_snk_ctrl)sender;            
            string address = ((adi_a2b_peripheraldev_snk_ctrl)(controlarr[0])).I2CAdr;
            if (!suspendTextChangedEvent)
            {
                // One character, or more than two, is treated as input. An empty box, or exactly
                // two characters such as a bare "0x", is reset to "0x" with the caret at the end.
                if (address.Length > 2 || (address.Length == 1 && address != ""))
                {
                    // A single typed character, for example "3", becomes "0x3". The caret is
                    // placed after it at index 3, and the address then parses to 3.
                    if (address.Length == 1)
                    {
                        suspendTextChangedEvent = true;
                        address = @"0x" + ctrl.TextBoxI2CAdr.Text;
                        ctrl.TextBoxI2CAdr.Text = address;
                        ctrl.TextBoxI2CAdr.Select(3, 0);
                        suspendTextChangedEvent = false;
                    }

                    try
                    {
                        // The cast to ushort keeps only the low 16 bits. For example, "0x12345"
                        // parses to 74565 and is stored as 0x2345, which is 9029.
                        nConnectedTo.nI2CAddress = (ushort)ConverttoHex(address);
                    }
                    catch (Exception)
                    {
                        // A parse failure shows a warning and puts "0x30" into the box, and
                        // nConnectedTo keeps its previous address here.
                        SigmaMessageBox.Show("Incorrect I2C Address Entered , Defaulting to 0x30", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ctrl.TextBoxI2CAdr.Text = "0x30";
                    }
                }
                else
                {
                    suspendTextChangedEvent = true;
                    ctrl.TextBoxI2CAdr.Text = "0x";
                    ctrl.TextBoxI2CAdr.Select(2, 0);
                    suspendTextChangedEvent = false;
                

                }
            }
           
        }
        
        public override void PackData(Object sender, EventArgs evt) {
        }

        // Closes only the first open form whose Name matches and then stops looping.
        void closeForms(String formName) {
            foreach (Form tempForm in Application.OpenForms) {
                if (tempForm.Name == formName) {
                    tempForm.Close();
                    break;
                }
            }
        }

        public override void CloseChildForms() {
            // Child forms are identified by the document's Location followed by this cell's Text.
            String s = ((IDesignDoc)Document).Location + this.Text;
            closeForms( s );
        }
        // Builds a new menu on every call and always returns true. When the layer is missing or
        // not editable, or the document is frozen, it returns early with the menu still empty and
        // skips EnableCell.
        protected override bool CreateContextMenu(GoInputEventArgs evt, GoView view)
        {
            cm = new GoContextMenu(view);
            
            if(ControlEnable)
            {

                if (Layer == null || !Layer.AllowEdit || ((IDesignDoc)Document).IsFrozen)
                {
                    return true;
                }

                AddDevicePropertiesMenu(evt, view);
                Add7bitI2CAddrMenu(evt, view);
                this.AddCutCopyPasteMenuItems(evt, view);
            }
            // The cell is re-enabled only when the document is not frozen and has no password.
            if (!((IDesignDoc)Document).IsFrozen && ((IDesignDoc)Document).password == null)
                this.EnableCell();

            return true;
        }
        // The property editor opens only while the panel's I2C checkbox is checked; otherwise an
        // error box is shown.
        public void OpenProps(object sender, EventArgs e)
        {
            if (((adi_a2b_peripheraldev_snk_ctrl)(this.controlarr[0])).chkBxI2C.Checked == true)
            {
                OpenPropWin();
            }
            else
            {
                SigmaMessageBox.Show("Cannot open Device Properties Editor without I2C pin enabled", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
               
            }
        }

        protected void AddDevicePropertiesMenu(GoInputEventArgs evt, GoView view)
        {
            MenuItem mi;
            mi = new MenuItem("Device Properties Editor...", new System.EventHandler(OpenProps));
            cm.MenuItems.Add(mi);
        }

        protected void Add7bitI2CAddrMenu(GoInputEventArgs evt, GoView view)
        {
            MenuItem mi;

            mi = new MenuItem("A2B global 7bit I2C address");
            mi.Checked = true;
            mi.Enabled = false;
           
        }

        //!
        //!This is called to set the status of peripheral pins.
        //!INPUT:    bool bI2CPin -- true if I2C pin of peripheral device is selected in control panel.
        //!          bool bRx0pin -- true if Rx0pin of peripheral device is selected in control panel.
        //!          bool bRx1pin -- true if Rx1pin of peripheral device is selected in control panel.
        //!OUTPUT:   none.
        //!RETURNS:  bool 
        //!
        public bool SetSinkPeripheralPins(bool bI2CPin, bool bRx0pin, bool bRx1pin)
        {
            // Sets the three panel checkboxes from the arguments and returns true in every case.
            bool bRetVal = true;
            ((adi_a2b_peripheraldev_snk_ctrl)(controlarr[0])).chkBxI2C.Checked = bI2CPin;
            ((adi_a2b_peripheraldev_snk_ctrl)(controlarr[0])).chkBxRx0Pin.Checked = bRx0pin;
            ((adi_a2b_peripheraldev_snk_ctrl)(controlarr[0])).chkBxRx1Pin.Checked = bRx1pin;
            return bRetVal;
        }

        #endregion
    }

}
