/*
 * Represents an audio source peripheral device as a diagram node. The device settings live in
 * nConnectedTo, and three flags record whether the I2C, Tx0 and Tx1 pins are in use. These values
 * are loaded and saved through .NET serialization and mirrored into the WinForms control at
 * controlarr[0] and into the Active state of pins 0, 1 and 2 of the first algorithm in AlgStack.
 * Loading fills the fields, then FinishDeserialize calls UpdateCntrls to push the flags into the
 * control and pins. Control events write user edits back into nConnectedTo. The context menu can
 * swap the node between two algorithm types, which changes whether the Tx pins act as outputs.
 */
using System;
using System.ComponentModel;
using Northwoods.Go;
using System.Windows.Forms;
using System.Drawing;
using Analog.BaseLib;
using Analog.BaseLib.Algorithm;
using Analog.BaseLib.Pin;
using Analog.BaseLib.Cell;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Analog.Data;
using A2B.utility;
using A2B.NodeProperties;

namespace A2B

{
    /// <summary>
    /// Node cell for an A2B audio source. Pin 0 of the first stacked algorithm is the I2C pin, pin
    /// 1 is Tx0 and pin 2 is Tx1, and every method here indexes them that way. The matching control
    /// is always taken from controlarr[0].
    /// </summary>
    [RequiredAlgIntfAttribute(typeof(IA2B_PeripheralDevice_src_Node))]
    [StackingAttribute(StackingAttribute.StackDir.Up)]
    [ToolboxBitmap(typeof(a2b_pd_src_cell), "Icons.src.ico")]
    [Description("Source")]
    [CellFriendlyName("Audio Source")]
    [DisplayName("Audio source device")]
    [Category("A2B")]
    [ToolboxItem(false)]
    [Serializable()]
    [UIable]
    [UISerializable]
    class a2b_pd_src_cell : a2b_pd_base_cell, IA2BCell
    {
        /// <summary>
        /// True when the I2C pin is in use. Set from saved data or from
        /// nConnectedTo.bI2CInterfaceInUse, and read by UpdateCntrls to check the box or to
        /// deactivate and unwire the pin.
        /// </summary>
        protected bool bchkI2C_src;
        /// <summary>
        /// Same rule as bchkI2C_src, for the Tx0 pin (pin 1).
        /// </summary>
        protected bool bchkBxTx0_src;
        /// <summary>
        /// Same rule as bchkI2C_src, for the Tx1 pin (pin 2).
        /// </summary>
        protected bool bchkBxTx1_src;
        /// <summary>
        /// Toggled by SwapTxPinsPosition. When true, the node carries a2b_pdnode_src2_algo;
        /// otherwise it carries a2b_pdnode_src_algo.
        /// </summary>
        protected bool bTxPinsAsOutput;
        #region Constructors
        /// <summary>
        /// New cell from the toolbox: a generic audio source whose master and bus I2C addresses
        /// start at 0xff.
        /// </summary>
        public a2b_pd_src_cell()
            : base()
        {
            nConnectedTo.eDeviceID = RALDAREN_A2B_DEVICE_ID.GENERIC;
            nConnectedTo.eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE;
            nConnectedNodeId = 0xffff;     /* Default Connected Node Id */


            nMasterI2CAddress = 0xff;
            nBusI2CAddress = 0xff;
        }

        /// <summary>
        /// Deserialization constructor. Defaults are set first so that a missing key leaves a
        /// usable value behind.
        /// </summary>
        public a2b_pd_src_cell(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
          : base(info, context)
        {
            // NumLocalTx0Channels, NumLocalTx1Channels, I2CAddress, DevID and ProgFile are
            // required. If any of them is missing, this block stops at that key, keeps the values
            // read so far and clears the programming file.
            try
            {
                nConnectedTo.eDeviceID = RALDAREN_A2B_DEVICE_ID.GENERIC; 
                nConnectedTo.eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE;
                nConnectedNodeId = 0xffff;     /* Default Connected Node Id */
                nConnectedTo.nNumLocalTx0Chnls = (ushort)info.GetUInt16("NumLocalTx0Channels");
                nConnectedTo.nNumLocalTx1Chnls = (ushort)info.GetUInt16("NumLocalTx1Channels");
                // The address is saved as bare hex text by GetObjectData, so "50" is read back as
                // 0x50 (80).
                UInt16 i2cadd = Convert.ToUInt16(info.GetString("I2CAddress"), 16);
                nConnectedTo.nI2CAddress = (ushort)i2cadd;
                nConnectedTo.eDeviceID = (RALDAREN_A2B_DEVICE_ID)info.GetUInt16("DevID");
                nConnectedTo.sProgrammingFile = info.GetString("ProgFile");
                // SchematicFile is optional, and a missing key leaves sSchematicFile unchanged.
                try
                {
                    nConnectedTo.sSchematicFile = info.GetString("SchematicFile");
                }
                catch { }
                // When ProgDuringDiscovery is absent, it is inferred from the programming file:
                // programming happens during discovery only when a file name is present.
                try
                {
                    nConnectedTo.bProgDuringDiscovery = info.GetBoolean("ProgDuringDiscovery");
                }
                catch
                {
                    if (nConnectedTo.sProgrammingFile == "")
                        nConnectedTo.bProgDuringDiscovery = false;
                    else
                        nConnectedTo.bProgDuringDiscovery = true;
                }

            }
            catch
            {
                nConnectedTo.sProgrammingFile = "";
            }
            
            // A missing instance number falls back to 0.
            try
            {
                nInstNum = info.GetUInt16("InstNum");
            }
            catch
            {
                nInstNum = 0;
            }
            // The three pin flags are read in order. A missing key stops the reads at that point,
            // so later flags keep their default of false.
            try
            {
                bchkI2C_src = (bool)info.GetBoolean("I2C_bool");
                bchkBxTx0_src = (bool)info.GetBoolean("Tx0_bool");
                bchkBxTx1_src = (bool)info.GetBoolean("Tx1_bool");
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Builds the node's caption: an editable, non-selectable dark green label centred at the
        /// top, two points smaller than the default font and wrapped at 100 units. A null text
        /// yields no label.
        /// </summary>
        protected override GoText CreateLabel(String text)
        {
            GoText label = null;
            if (text != null)
            {
                label = new BaseCellText();
                label.Selectable = false;
                label.Alignment = GoObject.TopCenter;
                label.Editable = true;
                label.TextColor = Color.DarkGreen;
                label.GdiCharSet = 1;
                label.FontSize = GoText.DefaultFontSize - 2;
                label.Bold = false;
                label.Location = Location;
                label.Text = text;
                label.Wrapping = true;
                label.WrappingWidth = 100;
            }
            return label;
        }

        /// <summary>
        /// Names a copied cell. Without bGenerateUniqueName, the copy gets this cell's label
        /// unchanged. With it, a numeric suffix is bumped until layerContains no longer reports the
        /// name as taken.
        /// </summary>
        public override void CopyObjectName(GoDocument doc, BaseCell cellNew, bool bGenerateUniqueName)
        {
            if (doc == null || cellNew == null)
            {
                return;
            }
            string sNameNew = ((GoNode)this).Label.Text;
            // Example: "Src_3" splits to root "Src" with nNum 3, and the loop tries "Src_4", then
            // "Src_5" and so on. "Audio_Src" fails int.Parse, so the root stays "Audio_Src", nNum
            // stays 0 and the first try is "Audio_Src_1". A name with no underscore, such as
            // "Source", becomes "Source_1".
            if (bGenerateUniqueName)
            {
                string sNameRoot = ((GoNode)this).Label.Text;
                string[] sChars = sNameRoot.Split('_');
                int nNum = 0;
                try
                {
                    if (sChars.Length > 1)
                    {
                        string sTemp = sChars[sChars.Length - 1];
                        nNum = int.Parse(sTemp);
                        // Removes the suffix and its underscore: the length of the suffix plus
                        // one.
                        sNameRoot = sNameRoot.Remove(sNameRoot.Length - (1 + sTemp.Length));
                    }
                }
                catch { }
                // The original name is kept whenever it is not already in the layer, so the loop
                // may not run at all.
                while (layerContains(cellNew.Layer, cellNew, sNameNew))
                {
                    sNameNew = sNameRoot + "_";
                    sNameNew += ++nNum;
                }
            }
            ((GoNode)cellNew).Label.Text = sNameNew;
            ((GoNode)cellNew).Text = sNameNew;
            // Re-lays out the label after its text changes.
            cellNew.LayoutLabel();
        }

        /// <summary>
        /// Copies device state into a pasted or duplicated cell. Any exception, including cellNew
        /// not being a source cell, is swallowed, and the method reports true in all cases.
        /// </summary>
        protected override bool copyCellAttributes(BaseCell cellNew, bool bPasting)
        {
            try
            {
                base.copyCellAttributes(cellNew, bPasting);
                a2b_pd_src_cell cellSrc = (a2b_pd_src_cell)cellNew;
                // A deep duplicate, so the copy and the original do not share one nConnectedTo
                // object and later edits to one cannot change the other.
                cellSrc.nConnectedTo = DeepCopier.Duplicate(this.nConnectedTo);
                cellSrc.nBusI2CAddress = this.nBusI2CAddress;
                cellSrc.nMasterI2CAddress = this.nMasterI2CAddress;
                cellSrc.bchkI2C_src = this.bchkI2C_src;
                cellSrc.bchkBxTx0_src = this.bchkBxTx0_src;
                cellSrc.bchkBxTx1_src = this.bchkBxTx1_src;

                // When both cells already have controls, the live checkbox, text box and pin
                // states are copied across. Otherwise the copied flags are pushed into the new
                // cell by UpdateCntrls.
                if (cellSrc.controlarr != null && controlarr.Count > 0)
                {
                    CopyContol(ref cellSrc);
                }
                else
                {
                    UpdateCntrls(cellSrc);
                }

            }
            catch { }
            return true;
        }
        /// <summary>
        /// Copies the channel counts and the "0x"-prefixed two-digit hex address from this cell's
        /// nConnectedTo, which matches the copy's after the deep duplicate. Then mirrors each
        /// checkbox, text-box enable and pin Active state from this cell's control and algorithm
        /// onto the copy.
        /// </summary>
        private void CopyContol(ref a2b_pd_src_cell SrcCtrl)
        {
            ((raldaren_a2b_peripheraldev_src_ctrl)SrcCtrl.controlarr[0]).Tx0ChVal = nConnectedTo.nNumLocalTx0Chnls;
            ((raldaren_a2b_peripheraldev_src_ctrl)SrcCtrl.controlarr[0]).Tx1ChVal = nConnectedTo.nNumLocalTx1Chnls;
            ((raldaren_a2b_peripheraldev_src_ctrl)SrcCtrl.controlarr[0]).I2CAdr = "0x" + String.Format("{0,2:X2}", nConnectedTo.nI2CAddress);

            ((raldaren_a2b_peripheraldev_src_ctrl)SrcCtrl.controlarr[0]).chkBxI2C.Checked = ((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).chkBxI2C.Checked;
            ((raldaren_a2b_peripheraldev_src_ctrl)SrcCtrl.controlarr[0]).TextBoxI2CAdr.Enabled = ((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).TextBoxI2CAdr.Enabled;
            ((BasePin)((BaseAlgorithm)SrcCtrl.AlgStack[0]).Pins[0]).Active = ((BasePin)((BaseAlgorithm)base.AlgStack[0]).Pins[0]).Active;
            // Pin data is copied only for an active I2C pin. An inactive pin keeps the data it
            // already had.
            if (((BasePin)((BaseAlgorithm)SrcCtrl.AlgStack[0]).Pins[0]).Active)
            {
                ((BasePin)((BaseAlgorithm)SrcCtrl.AlgStack[0]).Pins[0]).Data = ((BasePin)((BaseAlgorithm)base.AlgStack[0]).Pins[0]).Data;
            }
            ((raldaren_a2b_peripheraldev_src_ctrl)SrcCtrl.controlarr[0]).TextBoxI2CAdr.Enabled = ((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).TextBoxI2CAdr.Enabled;

            ((raldaren_a2b_peripheraldev_src_ctrl)SrcCtrl.controlarr[0]).chkBxTx0Pin.Checked = ((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).chkBxTx0Pin.Checked;
            ((raldaren_a2b_peripheraldev_src_ctrl)SrcCtrl.controlarr[0]).NumTxtBoxTx0Ch.Enabled = ((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).NumTxtBoxTx0Ch.Enabled;
            ((BasePin)((BaseAlgorithm)SrcCtrl.AlgStack[0]).Pins[1]).Active = ((BasePin)((BaseAlgorithm)base.AlgStack[0]).Pins[1]).Active;
            ((raldaren_a2b_peripheraldev_src_ctrl)SrcCtrl.controlarr[0]).NumTxtBoxTx0Ch.Enabled = ((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).NumTxtBoxTx0Ch.Enabled;
            ((raldaren_a2b_peripheraldev_src_ctrl)SrcCtrl.controlarr[0]).chkBxTx1Pin.Checked = ((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).chkBxTx1Pin.Checked;
            ((raldaren_a2b_peripheraldev_src_ctrl)SrcCtrl.controlarr[0]).NumTxtBoxTx1Ch.Enabled = ((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).NumTxtBoxTx1Ch.Enabled;

            ((BasePin)((BaseAlgorithm)SrcCtrl.AlgStack[0]).Pins[2]).Active = ((BasePin)((BaseAlgorithm)base.AlgStack[0]).Pins[2]).Active;
            ((raldaren_a2b_peripheraldev_src_ctrl)SrcCtrl.controlarr[0]).NumTxtBoxTx1Ch.Enabled = ((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).NumTxtBoxTx1Ch.Enabled;

        }

        /// <summary>
        /// Rebuilds the view from nConnectedTo: any nonzero in-use counter becomes a true flag. The
        /// flags must be set before FinishDeserialize, because UpdateCntrls reads them.
        /// </summary>
        public void SyncViewCntrlParm()
        {
            // For example, a bI2CInterfaceInUse of 2 gives true, and 0 gives false.
            bchkI2C_src=(nConnectedTo.bI2CInterfaceInUse>0)?true:false;
            bchkBxTx0_src = (nConnectedTo.bTx0PinInUse > 0) ? true : false;
            bchkBxTx1_src = (nConnectedTo.bTx1PinInUse > 0) ? true : false;
            // Interface is stored as the text name of ePeriDevInterface.
            Interface = Convert.ToString(nConnectedTo.ePeriDevInterface);
            FinishDeserialize();

        }
        /// <summary>
        /// Runs the base finishing step first, then pushes this cell's flags into its own control
        /// and pins.
        /// </summary>
        public override void FinishDeserialize()
        {
            base.FinishDeserialize();
            UpdateCntrls(this);
        }
        /// <summary>
        /// Pushes this cell's nConnectedTo values and pin flags into the target cell's control and
        /// pins; the target may be this cell or a copy. The branch depends on the type of the first
        /// algorithm, and any other type leaves the cell untouched.
        /// </summary>
        public void UpdateCntrls(a2b_pd_src_cell cell)
        {
            // Normal layout: each pin follows its flag independently.
            if (cell.AlgStack[0] is a2b_pdnode_src_algo)
            {
                ((raldaren_a2b_peripheraldev_src_ctrl)cell.controlarr[0]).Tx0ChVal = nConnectedTo.nNumLocalTx0Chnls;
                ((raldaren_a2b_peripheraldev_src_ctrl)cell.controlarr[0]).Tx1ChVal = nConnectedTo.nNumLocalTx1Chnls;
                ((raldaren_a2b_peripheraldev_src_ctrl)cell.controlarr[0]).I2CAdr = "0x" + String.Format("{0,2:X2}", nConnectedTo.nI2CAddress);

                // A set flag checks the box and enables its text box. A cleared flag deactivates
                // the pin, disables the box and removes a wire from that pin.
                if (bchkI2C_src)
                {
                    ((raldaren_a2b_peripheraldev_src_ctrl)cell.controlarr[0]).chkBxI2C.Checked = bchkI2C_src;
                    ((raldaren_a2b_peripheraldev_src_ctrl)cell.controlarr[0]).TextBoxI2CAdr.Enabled = true;
                }
                else
                {
                    ((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[0]).Active = false;
                    ((raldaren_a2b_peripheraldev_src_ctrl)cell.controlarr[0]).TextBoxI2CAdr.Enabled = false;
                    // Only the first link returned by the enumerator is removed, so a pin with two
                    // links keeps one.
                    if (((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[0]).LinksCount > 0)
                    {
                        GoPortLinkEnumerator i2clinks = ((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[0]).Links;
                        i2clinks.MoveNext();
                        IGoLink link = i2clinks.Current;
                        cell.Document.Remove((GoObject)link);
                    }
                }
                // Tx0 follows the same pattern on pin 1 with the Tx0 channel box.
                if (bchkBxTx0_src)
                {
                    ((raldaren_a2b_peripheraldev_src_ctrl)cell.controlarr[0]).chkBxTx0Pin.Checked = bchkBxTx0_src;
                    ((raldaren_a2b_peripheraldev_src_ctrl)cell.controlarr[0]).NumTxtBoxTx0Ch.Enabled = true;
                }
                else
                {
                    ((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[1]).Active = false;
                    ((raldaren_a2b_peripheraldev_src_ctrl)cell.controlarr[0]).NumTxtBoxTx0Ch.Enabled = false;
                    if (((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[1]).LinksCount > 0)
                    {
                        GoPortLinkEnumerator i2clinks = ((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[1]).Links;
                        i2clinks.MoveNext();
                        IGoLink link = i2clinks.Current;
                        cell.Document.Remove((GoObject)link);
                    }
                }
                // Tx1 follows the same pattern on pin 2 with the Tx1 channel box.
                if (bchkBxTx1_src)
                {
                    ((raldaren_a2b_peripheraldev_src_ctrl)cell.controlarr[0]).chkBxTx1Pin.Checked = bchkBxTx1_src;
                    ((raldaren_a2b_peripheraldev_src_ctrl)cell.controlarr[0]).NumTxtBoxTx1Ch.Enabled = true;
                }
                else
                {
                    ((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[2]).Active = false;
                    ((raldaren_a2b_peripheraldev_src_ctrl)cell.controlarr[0]).NumTxtBoxTx1Ch.Enabled = false;
                    if (((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[2]).LinksCount > 0)
                    {
                        GoPortLinkEnumerator i2clinks = ((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[2]).Links;
                        i2clinks.MoveNext();
                        IGoLink link = i2clinks.Current;
                        cell.Document.Remove((GoObject)link);
                    }
                }
            }
            else if (cell.AlgStack[0] is a2b_pdnode_src2_algo)
            {
                ((raldaren_a2b_peripheraldev_src_ctrl)cell.controlarr[0]).Tx0ChVal = nConnectedTo.nNumLocalTx0Chnls;
                ((raldaren_a2b_peripheraldev_src_ctrl)cell.controlarr[0]).Tx1ChVal = nConnectedTo.nNumLocalTx1Chnls;
                ((raldaren_a2b_peripheraldev_src_ctrl)cell.controlarr[0]).I2CAdr = "0x" + String.Format("{0,2:X2}", nConnectedTo.nI2CAddress);

                if (bchkI2C_src)
                {
                    ((raldaren_a2b_peripheraldev_src_ctrl)cell.controlarr[0]).chkBxI2C.Checked = bchkI2C_src;
                    ((raldaren_a2b_peripheraldev_src_ctrl)cell.controlarr[0]).TextBoxI2CAdr.Enabled = true;
                }
                else
                {
                    ((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[0]).Active = false;
                    ((raldaren_a2b_peripheraldev_src_ctrl)cell.controlarr[0]).TextBoxI2CAdr.Enabled = false;
                    if (((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[0]).LinksCount > 0)
                    {
                        GoPortLinkEnumerator i2clinks = ((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[0]).Links;
                        i2clinks.MoveNext();
                        IGoLink link = i2clinks.Current;
                        cell.Document.Remove((GoObject)link);
                    }
                }
                ((raldaren_a2b_peripheraldev_src_ctrl)cell.controlarr[0]).chkBxTx0Pin.Visible = false;
                ((raldaren_a2b_peripheraldev_src_ctrl)cell.controlarr[0]).chkBxTx1Pin.Visible = false;
                ((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[1]).Active = true;
                ((raldaren_a2b_peripheraldev_src_ctrl)cell.controlarr[0]).NumTxtBoxTx0Ch.Enabled = true;
                ((raldaren_a2b_peripheraldev_src_ctrl)cell.controlarr[0]).NumTxtBoxTx1Ch.Enabled = true;
                ((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[2]).Active = true;
            }
        }
        /// <summary>
        /// Writes the keys that the deserialization constructor reads. If a write throws, the
        /// remaining keys are skipped and the constructor's defaults cover them on load.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
                info.AddValue("NumLocalTx0Channels", this.nConnectedTo.nNumLocalTx0Chnls);
                info.AddValue("NumLocalTx1Channels", this.nConnectedTo.nNumLocalTx1Chnls);


                // Saved as lowercase hex without a prefix, so 0x5A becomes "5a".
                uint k = this.nConnectedTo.nI2CAddress;
                string i2c = k.ToString("x");

                info.AddValue("I2CAddress", i2c);
                info.AddValue("DevID", this.nConnectedTo.eDeviceID);
                info.AddValue("ProgFile", this.nConnectedTo.sProgrammingFile);
                info.AddValue("ProgDuringDiscovery", this.nConnectedTo.bProgDuringDiscovery);
                info.AddValue("InstNum", this.nInstNum);
                // The pin flags are saved from the control's checkboxes rather than from the bchk
                // fields, so the on-screen state is what persists.
                info.AddValue("I2C_bool", ((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).chkBxI2C.Checked);
                info.AddValue("Tx0_bool", ((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).chkBxTx0Pin.Checked);
                info.AddValue("Tx1_bool", ((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).chkBxTx1Pin.Checked);
                info.AddValue("SchematicFile", this.nConnectedTo.sSchematicFile);
            }
            catch { }
        }
        /// <summary>
        /// Shows the instance number on the control's label.
        /// </summary>
        protected override void maybeUpdateImage()
        {
            ((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).lblInstNum.Text = nInstNum.ToString();
        }
        /// <summary>
        /// Creates the node's embedded control and routes its six events to the handlers below.
        /// These handlers are the path by which user edits reach nConnectedTo and the pins.
        /// </summary>
        public override Control CreateAlgCtrl(int repcount)
        {
            
            raldaren_a2b_peripheraldev_src_ctrl ctrl = new raldaren_a2b_peripheraldev_src_ctrl();
            
            ctrl.Rx0ValueChanged += pd_Rx0ValueChanged;
            ctrl.Rx1ValueChanged += pd_Rx1ValueChanged;
            ctrl.I2CAddressChanged += pd_I2CAddressChanged;
            ctrl.CheckBoxI2CCheckChanged += pd_CheckBoxI2CCheckChanged;
            ctrl.CheckBoxRx0CheckChanged += pd_CheckBoxRx0CheckChanged;
            ctrl.CheckBoxRx1CheckChanged += pd_CheckBoxRx1CheckChanged;
            return ctrl;
        }
        /// <summary>
        /// Checking the box turns the I2C pin on as a ports pin, enables the address box and marks
        /// I2C in use.
        /// </summary>
        private void pd_CheckBoxI2CCheckChanged(object sender, EventArgs e)
        {
            if (((raldaren_a2b_peripheraldev_src_ctrl)sender).I2CAdrChecked)
            {
                //enable i2c pin
                ((BasePin)((BaseAlgorithm)this.AlgStack[0]).Pins[0]).Active = true;
                ((BasePin)((BaseAlgorithm)this.AlgStack[0]).Pins[0]).Data = BasePin.PinData.Ports;
                ((raldaren_a2b_peripheraldev_src_ctrl)sender).Controls["TextBoxI2CAdr"].Enabled = true;
                nConnectedTo.bI2CInterfaceInUse = 1;
            }
            else
            {
                //Disable i2c pin
                ((BasePin)((BaseAlgorithm)this.AlgStack[0]).Pins[0]).Active = false;
                ((raldaren_a2b_peripheraldev_src_ctrl)sender).Controls["TextBoxI2CAdr"].Enabled = false;//disable the i2c address text box
                // Clearing I2C also drops the programming file and turns off programming during
                // discovery. OpenProps refuses to open the properties window while I2C is
                // unchecked.
                nConnectedTo.sProgrammingFile = "";
                nConnectedTo.bProgDuringDiscovery = false;
                nConnectedTo.bI2CInterfaceInUse = 0;
                //remove the existing I2C link
                if (((BasePin)((BaseAlgorithm)this.AlgStack[0]).Pins[0]).LinksCount > 0)
                {
                    // Removes the first wire on the I2C pin, so an inactive pin is not left
                    // connected.
                    GoPortLinkEnumerator i2clinks = ((BasePin)((BaseAlgorithm)this.AlgStack[0]).Pins[0]).Links;
                    i2clinks.MoveNext();
                    IGoLink link = i2clinks.Current;
                    this.Document.Remove((GoObject)link);
                }
            }

        }
        /// <summary>
        /// Tx0 checkbox: activates or deactivates pin 1, enables or clears the Tx0 channel box, and
        /// sets bTx0PinInUse to 1 or 0. Unchecking also removes the first wire on pin 1.
        /// </summary>
        private void pd_CheckBoxRx0CheckChanged(object sender, EventArgs e)
        {
            if (((raldaren_a2b_peripheraldev_src_ctrl)sender).Tx0Checked)
            {
                ((BasePin)((BaseAlgorithm)this.AlgStack[0]).Pins[1]).Active = true;
                ((raldaren_a2b_peripheraldev_src_ctrl)sender).Controls["NumTxtBoxTx0Ch"].Enabled = true;
                nConnectedTo.bTx0PinInUse = 1;
            }
            else
            {
                ((BasePin)((BaseAlgorithm)this.AlgStack[0]).Pins[1]).Active = false;
                ((raldaren_a2b_peripheraldev_src_ctrl)sender).Controls["NumTxtBoxTx0Ch"].Enabled = false;
                ((raldaren_a2b_peripheraldev_src_ctrl)sender).Controls["NumTxtBoxTx0Ch"].Text = "";//clear the number of Tx0 channels
                nConnectedTo.bTx0PinInUse = 0;
                //remove the existing Tx0 link
                if (((BasePin)((BaseAlgorithm)this.AlgStack[0]).Pins[1]).LinksCount > 0)
                {
                    GoPortLinkEnumerator txlinks = ((BasePin)((BaseAlgorithm)this.AlgStack[0]).Pins[1]).Links;
                    txlinks.MoveNext();
                    IGoLink link = txlinks.Current;
                    this.Document.Remove((GoObject)link);
                }
            }
        }

        /// <summary>
        /// Tx1 checkbox: same behaviour as the Tx0 handler, on pin 2 and bTx1PinInUse.
        /// </summary>
        private void pd_CheckBoxRx1CheckChanged(object sender, EventArgs e)
        {
            if (((raldaren_a2b_peripheraldev_src_ctrl)sender).Tx1Checked)
            {
                ((BasePin)((BaseAlgorithm)this.AlgStack[0]).Pins[2]).Active = true;
                ((raldaren_a2b_peripheraldev_src_ctrl)sender).Controls["NumTxtBoxTx1Ch"].Enabled = true;
                nConnectedTo.bTx1PinInUse = 1;
            }
            else
            {
                ((BasePin)((BaseAlgorithm)this.AlgStack[0]).Pins[2]).Active = false;
                ((raldaren_a2b_peripheraldev_src_ctrl)sender).Controls["NumTxtBoxTx1Ch"].Enabled = false;
                ((raldaren_a2b_peripheraldev_src_ctrl)sender).Controls["NumTxtBoxTx1Ch"].Text = "";//clear the number of Tx1 channels
                nConnectedTo.bTx1PinInUse = 0;
                //remove the existing Tx1 link
                if (((BasePin)((BaseAlgorithm)this.AlgStack[0]).Pins[2]).LinksCount > 0)
                {
                    GoPortLinkEnumerator txlinks = ((BasePin)((BaseAlgorithm)this.AlgStack[0]).Pins[2]).Links;
                    txlinks.MoveNext();
                    IGoLink link = txlinks.Current;
                    this.Document.Remove((GoObject)link);
                }
            }
        }

        /// <summary>
        /// Copies the Tx0 channel count from controlarr[0] into the sender's box and into
        /// nConnectedTo.
        /// </summary>
        private void pd_Rx0ValueChanged(object sender, EventArgs e)
        {
            raldaren_a2b_peripheraldev_src_ctrl ctl = ((raldaren_a2b_peripheraldev_src_ctrl)sender);

            // A Tx0ChVal of 99 is handled as no value: the box is blanked and the stored count
            // becomes 0. Any other value, for example 4, is shown as "4" and stored as 4.
            if (((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).Tx0ChVal != 99)
            {
                ctl.NumTxtBoxTx0Ch.Value = ((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).Tx0ChVal;
                ctl.NumTxtBoxTx0Ch.Text = ((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).Tx0ChVal.ToString();
                nConnectedTo.nNumLocalTx0Chnls = (ushort)((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).Tx0ChVal;
            }
            else
            {
                ctl.NumTxtBoxTx0Ch.Value = 0;
                ctl.NumTxtBoxTx0Ch.Text = "";
                nConnectedTo.nNumLocalTx0Chnls = 0;
            }
        }

        /// <summary>
        /// Same as pd_Rx0ValueChanged, for the Tx1 channel count.
        /// </summary>
        private void pd_Rx1ValueChanged(object sender, EventArgs e)
        {
            raldaren_a2b_peripheraldev_src_ctrl ctl = ((raldaren_a2b_peripheraldev_src_ctrl)sender);

            if (((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).Tx1ChVal != 99)
            {
                ctl.NumTxtBoxTx1Ch.Value = ((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).Tx1ChVal;
                ctl.NumTxtBoxTx1Ch.Text = ((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).Tx1ChVal.ToString();
                nConnectedTo.nNumLocalTx1Chnls = (ushort)((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).Tx1ChVal;
            }
            else
            {
                ctl.NumTxtBoxTx1Ch.Value = 0;
                ctl.NumTxtBoxTx1Ch.Text = "";
                nConnectedTo.nNumLocalTx1Chnls = 0;
            }
        }

        /// <summary>
        /// Parses text that has a two-character prefix, as in "0x1A" giving 26. The first two
        /// characters are dropped because AllowHexSpecifier does not accept a prefix, so any input
        /// shorter than two characters throws.
        /// </summary>
        private UInt32 ConverttoHex(String s)
        {
            return UInt32.Parse(s.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
        }
        /// <summary>
        /// Keeps the address box in "0x.." form and stores the parsed address.
        /// suspendTextChangedEvent is set around each programmatic Text change, so that if the
        /// change raises this handler again, the nested call does nothing.
        /// </summary>
        private void pd_I2CAddressChanged(object sender, EventArgs e)
        {
            raldaren_a2b_peripheraldev_src_ctrl ctl = ((raldaren_a2b_peripheraldev_src_ctrl)sender);

            string i2c = ((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).I2CAdr;
            if (!suspendTextChangedEvent)
            {
                // Lengths above 2 are parsed. A single typed character is prefixed first, so "5"
                // becomes "0x5", the caret goes after it at index 3 and the stored address is 5.
                if ((i2c.Length > 2) || ((i2c.Length ==1) && (i2c != "")))
                {
                    if (i2c.Length == 1)
                    {

                        suspendTextChangedEvent = true;
                        i2c = "0x" + ctl.TextBoxI2CAdr.Text;
                        ctl.TextBoxI2CAdr.Text = i2c;
                        ctl.TextBoxI2CAdr.Select(3, 0);
                        suspendTextChangedEvent = false;

                    }
                    // Text that is not valid hex or that overflows UInt32, such as "0xZZ", shows
                    // an error and resets the box to "0x00".
                    try{

                         nConnectedTo.nI2CAddress = (UInt16)ConverttoHex(i2c);
                       
                    }
                    catch (Exception)
                    {
                        Analog.Logging.SigmaMessageBox.Show(Resources.I2C_Adress_Messagebox, "ERROR!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        ctl.TextBoxI2CAdr.Text = "0x00";
                    }
                }
                else
                {
                    suspendTextChangedEvent = true;
                    ctl.TextBoxI2CAdr.Text = "0x";
                    ctl.TextBoxI2CAdr.Select(2, 0);                    
                    suspendTextChangedEvent = false;
                }
             
            }            
        }
        public override void PackData(object sender, EventArgs evt)
        {
        }
        /// <summary>
        /// Closes the first open form with the given name. The break also ends the loop right after
        /// Close, before the enumeration continues over the forms collection.
        /// </summary>
        private void closeForms(String formName)
        {
            foreach (Form OF in Application.OpenForms)
            {
                if (OF.Name == formName)
                {
                    OF.Close();
                    break;
                }
            }
        }
        /// <summary>
        /// Forms for this node are found by a name made from the document location followed by the
        /// node text.
        /// </summary>
        public override void CloseChildForms()
        {
            string formName = ((IDesignDoc)Document).Location + ((GoNode)this).Text;
            closeForms(formName);
        }
        /// <summary>
        /// Builds a fresh context menu on each request. Editing items are added only when the
        /// control is enabled and the layer is editable in an unfrozen document. A non-editable
        /// layer returns early, which also skips EnableCell.
        /// </summary>
        protected override bool CreateContextMenu(GoInputEventArgs evt, GoView view)
        {
            cm = new GoContextMenu(view);
            if (ControlEnable)
            {
                if ((Layer == null) ||
                (!Layer.AllowEdit) || ((IDesignDoc)Document).IsFrozen)
                {
                    return true;
                }

                AddDevicePropertiesMenu(evt, view);
                AddSwapTxPinsMenu(evt, view);
                Add7bitI2CAddrMenu(evt, view);

                AddCutCopyPasteMenuItems(evt, view);
            }
            // The cell is re-enabled only in an unfrozen document with no password.
            if (!((IDesignDoc)Document).IsFrozen && ((IDesignDoc)Document).password == null)
            {
                EnableCell();
            }
            return true;
        }
        /// <summary>
        /// Opens the device properties window only while the I2C box is checked; otherwise it shows
        /// a warning.
        /// </summary>
        public void OpenProps(object sender, EventArgs e)
        {

            if (((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).chkBxI2C.Checked)
            {
                OpenPropWin();
            }
            else
            {
                Analog.Logging.SigmaMessageBox.Show(Resources.Check_I2c_Messagebox, Resources.Check_I2c_Messagebox_Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
        protected void AddDevicePropertiesMenu(GoInputEventArgs evt, GoView view)
        {
            System.Windows.Forms.MenuItem mi = new System.Windows.Forms.MenuItem(Resources.A2B_Source_CM, new EventHandler(OpenProps));
            this.cm.MenuItems.Add(mi);
        }
        protected void Add7bitI2CAddrMenu(GoInputEventArgs evt, GoView view)
        {
            System.Windows.Forms.MenuItem mi = new System.Windows.Forms.MenuItem(Resources.Six_Seven_Bit);
            mi.Checked = true;
            mi.Enabled = false;
        }
        /// <summary>
        /// Flips the node between normal and output Tx pins by replacing its algorithm. If either
        /// Tx pin is wired, the user must confirm first, and choosing No returns before anything
        /// changes.
        /// </summary>
        public void SwapTxPinsPosition(object sender, EventArgs e)
        {         
            if (((BasePin)((BaseAlgorithm)this.AlgStack[0]).Pins[1]).LinksCount > 0 || ((BasePin)((BaseAlgorithm)this.AlgStack[0]).Pins[2]).LinksCount > 0)
            {
                if (Analog.Logging.SigmaMessageBox.Show(Resources.Unwirring_Warning_Source_Msgbox, Resources.Unwirring_Warning_Source_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) { return; }
            }
            bTxPinsAsOutput = !bTxPinsAsOutput;
            PointF p = this.Location;
            // The device is read from the current algorithm before RemoveAlgorithm, because after
            // removal AlgStack[0] no longer holds it. Its name is then used to attach the new
            // algorithm.
            AD2410 addev = (((BaseAlgorithm)AlgStack[0]) as BaseAlgorithm).Dsp as AD2410;
            RemoveAlgorithm();
            if (bTxPinsAsOutput)
            {
                //peripheral device is a generator
                this.AddAlgorithm(typeof(a2b_pdnode_src2_algo), addev.Name);
                ((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).chkBxTx0Pin.Visible = false;
                ((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).chkBxTx1Pin.Visible = false;
                ((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).I2CAdrChecked = true;
                ((BasePin)((BaseAlgorithm)this.AlgStack[0]).Pins[0]).Active = true;
                ((BasePin)((BaseAlgorithm)this.AlgStack[0]).Pins[0]).Data = BasePin.PinData.Ports;
                ((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).chkBxI2C.Enabled = false;
                ((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).NumTxtBoxTx0Ch.Enabled = true;
                ((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).NumTxtBoxTx1Ch.Enabled = true;
                // In output mode I2C is forced on and its checkbox is disabled, so the user cannot
                // turn it off.
                nConnectedTo.bI2CInterfaceInUse = 1;
            }
            else
            {
                //peripheral device is not a generator
                this.AddAlgorithm(typeof(a2b_pdnode_src_algo), addev.Name);
                ((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).chkBxI2C.Enabled = true;

            }
            // The saved location is restored, so the node stays in place after its algorithm is
            // swapped.
            this.Location = p;
        }

        protected void AddSwapTxPinsMenu(GoInputEventArgs evt, GoView view)
        {
            System.Windows.Forms.MenuItem mi = new System.Windows.Forms.MenuItem(Resources.Swap_Tx_Ports, new EventHandler(SwapTxPinsPosition));
            mi.Enabled = true;
            this.cm.MenuItems.Add(mi);
        }

        /// <summary>
        /// Sets the three pin checkboxes on the control from the arguments and always returns true.
        /// </summary>
        public bool SetSourcePeripheralPins(bool bI2CPin, bool bTx0pin, bool bTx1pin)
        {
            bool EnableTheseConnectors = true;

            ((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).chkBxI2C.Checked = bI2CPin;
            ((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).chkBxTx0Pin.Checked = bTx0pin;
            ((raldaren_a2b_peripheraldev_src_ctrl)controlarr[0]).chkBxTx1Pin.Checked = bTx1pin;
            return EnableTheseConnectors;
        }
    }
}
