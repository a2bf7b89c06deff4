/*
 * A diagram cell for an audio host node. It keeps its node settings in nConnectedTo: four local
 * channel counts, the I2C address, the device ID, and the programming and schematic files. It
 * mirrors these settings to and from the host control that CreateAlgCtrl builds, and the handlers
 * reach that control as controlarr[0]. The control's change events write into nConnectedTo, while
 * UpdateCntrls, called from FinishDeserialize, copying and SyncViewCntrlParm, pushes nConnectedTo
 * back into a control. The serialization constructor and GetObjectData use the same keys, with the
 * I2C address stored as hex text. Clearing the I2C checkbox hides and deactivates the first pin of
 * AlgStack[0] and removes a link on it, so those paths need both the control and the algorithm
 * stack to exist.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Analog.Data;
using Northwoods.Go;
using Analog.Logging;

namespace A2B
{
    using System;
    using System.ComponentModel;
    using System.Drawing;

    using A2B.utility;

    using Analog;
    using Analog.BaseLib;
    using Analog.BaseLib.Algorithm;
    using Analog.BaseLib.Cell;
    using Analog.BaseLib.Pin;
    using Analog.Data;
    using Analog.Logging;

    using Northwoods.Go;

    #region CellAttributes
    // Cell shown as "Audio Host". It adds the I2C checkbox state to what a2b_pd_base_cell holds,
    // and every handler below casts controlarr[0] to raldaren_a2b_peripheraldev_ahost_ctrl.
    [Serializable()]
    [System.Drawing.ToolboxBitmap(typeof(a2b_pd_ahost_cell), "Icons.ahost.ico")]
    [Description("Host")]
    [Category("A2B")]
    [DisplayName("Host device to route audio over A2B network")]
    [CellFriendlyName("Audio Host")]
    [Stacking(StackingAttribute.StackDir.Down)] // Stacking options: Stacking.StackDir.None | Right | Left | Up | Down.  NOTE: Stacking should be left to Down for a2b_cell.
    [RequiredAlgIntf(typeof(IA2B_PeripheralDevice_ahost_Node))]
    [UIable]
    [UISerializable]
    [ToolboxItem(false)]
    #endregion
    internal class a2b_pd_ahost_cell : a2b_pd_base_cell, IA2BCell
    {
        #region Properties
        /// <summary>
        /// Whether the I2C interface is in use. It starts true in both constructors and is read
        /// back from the "bchkI2C_ahost" key. When it is false, UpdateCntrls disables the address
        /// box and detaches the I2C pin.
        /// </summary>
        private bool bchkI2C_ahost;
       
        #endregion
        /// <summary>
        /// Constructs a new instance of the user written cell.
        /// </summary>
        public a2b_pd_ahost_cell()
            : base()
        {
            // A new host gets a generic device ID, the audio-host device type and the I2C
            // interface marked in use. The node id and both I2C address fields start at the fixed
            // values below.
            bchkI2C_ahost = true;
            // Set defaults.
            this.nConnectedTo.eDeviceID = NodeProperties.RALDAREN_A2B_DEVICE_ID.GENERIC;
            this.nConnectedTo.eDeviceType = NodeProperties.RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_HOST;
            this.nConnectedNodeId = 0xFFFF;
            this.nConnectedTo.bI2CInterfaceInUse = 1;
            nMasterI2CAddress = 0xFF;
            nBusI2CAddress = 0xFF;
            
        }

        public a2b_pd_ahost_cell(System.Runtime.Serialization.SerializationInfo info, 
                                 System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // Defaults come first, so if a key is missing the cell still has the values a new cell
            // would have.
            bchkI2C_ahost = true;

            try
            {
                // Set defaults.
               this.nConnectedTo.eDeviceID = NodeProperties.RALDAREN_A2B_DEVICE_ID.GENERIC;
               this.nConnectedTo.eDeviceType = NodeProperties.RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_HOST;
               this.nConnectedNodeId = 0xFFFF;
               this.nConnectedTo.bI2CInterfaceInUse = 1;

                // These keys match the names GetObjectData writes. If any of these reads fails,
                // the outer catch skips the remaining reads in this block and clears the
                // programming file.
                nConnectedTo.nNumLocalTx0Chnls = info.GetUInt16("nNumLocalTx0Chnls");
                nConnectedTo.nNumLocalTx1Chnls = info.GetUInt16("nNumLocalTx1Chnls");
                nConnectedTo.nNumLocalRx0Chnls = info.GetUInt16("nNumLocalRx0Chnls");
                nConnectedTo.nNumLocalRx1Chnls = info.GetUInt16("nNumLocalRx1Chnls");
                // The address is stored as hex digits without a prefix, so "68" parses base 16
                // back to 104 (0x68).
                string strHex = info.GetString("nDeviceAddress");
                UInt16 uhex = Convert.ToUInt16(strHex, 16);
                nConnectedTo.nI2CAddress = uhex;
                nConnectedTo.eDeviceID = (NodeProperties.RALDAREN_A2B_DEVICE_ID)info.GetUInt16("eDeviceID");
                nConnectedTo.sProgrammingFile = info.GetString("sProgrammingFile");
                // A stream without a schematic file leaves sSchematicFile as nConnectedTo already
                // had it.
                try
                {
                    nConnectedTo.sSchematicFile = info.GetString("sSchematicFile");
                }
                catch { }
                // When the discovery flag is absent it is derived: an empty programming file gives
                // false, and any other path gives true.
                try
                {
                    nConnectedTo.bProgDuringDiscovery = info.GetBoolean("bProgDuringDiscovery");
                }
                catch
                {
                    if (string.Compare(nConnectedTo.sProgrammingFile, "") == 0)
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
                nInstNum = info.GetUInt16("nInstNum");
            }
            catch
            {
                nInstNum = 0;
            }
            // A missing checkbox state falls back to true, meaning I2C in use.
            try
            {
                bchkI2C_ahost = info.GetBoolean("bchkI2C_ahost");
            }
            catch
            {
                bchkI2C_ahost = true;
            }
        }

        /// <summary>
        /// Builds the editable, dark green label at the top centre of the cell, two points smaller
        /// than the default font. Null text yields no label at all.
        /// </summary>
        protected override GoText CreateLabel(string text)
        {
            GoText lbl = null;
            if (text != null)
            {
                lbl = new BaseCellText();
                lbl.Selectable = false;
                lbl.Alignment = GoObject.TopCenter;
                lbl.Editable = true;
                lbl.TextColor = Color.DarkGreen;
                lbl.GdiCharSet = 1;
                lbl.FontSize = GoText.DefaultFontSize - 2;
                lbl.Bold = false;
                lbl.Location = this.Location;
                lbl.Text = text;

                //resize and position the text correctly
                lbl.Wrapping = true;
                // Long names wrap at a width of 100 instead of running on in one line.
                lbl.WrappingWidth = 100;

            }
            return lbl;
        }

        /// <summary>
        /// Sets the copied cell's label. Without unique-name generation it reuses this label
        /// unchanged. Otherwise it strips a trailing numeric suffix and counts upward until no
        /// other cell in the layer has that name. It returns early if doc or cellNew is null.
        /// </summary>
        public override void CopyObjectName(GoDocument doc, BaseCell cellNew, bool bGenerateUniqueName)
        {
            if (doc == null || cellNew == null)
            {
                return;
            }

            string strNewLabel = this.Label.Text;
            if (bGenerateUniqueName)
            {

                string strResourceLabel = this.Label.Text;
                
                // Example: "Host_3" splits into "Host" and "3", so labelNumber becomes 3 and the
                // base becomes "Host". If the last piece is not a number, int.Parse throws before
                // Remove, so "My_Host" keeps its full text and the first candidate is "My_Host_1".
                string[] splits = strResourceLabel.Split('_');
                int labelNumber = 0;
                try
                {
                    if (splits.Length > 1)
                    {
                        string snum = splits[splits.Length - 1];
                        labelNumber = int.Parse(snum);
                        // Removes the digits plus the underscore before them, hence the extra 1 in
                        // the length.
                        strResourceLabel = strResourceLabel.Remove(strResourceLabel.Length - 1 - snum.Length);
                    }
                }
                catch { }
                // The unchanged label is tested first and kept if free; otherwise "Host_3" moves
                // on to "Host_4", "Host_5" and so on.
                while (layerContains(cellNew.Layer, cellNew, strNewLabel))
                {
                    strNewLabel = strResourceLabel + "_";
                    strNewLabel = strNewLabel + (++labelNumber);
                }
            }

            cellNew.Label.Text = strNewLabel;
            cellNew.Text = strNewLabel;

            // Runs after both text fields are set, so the label is laid out for its new text.
            cellNew.LayoutLabel();


        }

        /// <summary>
        /// Copies the base attributes, then the node settings and both I2C address fields, into the
        /// new cell, which must be an a2b_pd_ahost_cell. The copy always starts with its I2C flag
        /// set. Any exception is swallowed, and the method returns true in every case.
        /// </summary>
        protected override bool copyCellAttributes(BaseCell cellNew, bool bPasting)
        {
            try
            {
                base.copyCellAttributes(cellNew, bPasting);
                a2b_pd_ahost_cell newCell = (a2b_pd_ahost_cell)cellNew;

                newCell.nConnectedTo = utility.DeepCopier.Duplicate(nConnectedTo);
                newCell.nBusI2CAddress = this.nBusI2CAddress;
                newCell.nMasterI2CAddress = this.nMasterI2CAddress;
                newCell.bchkI2C_ahost = true;
                // If the new cell already has a control array and this cell has controls, values
                // go straight into the new control. Otherwise UpdateCntrls fills it from this
                // cell's nConnectedTo.
                if (newCell.controlarr != null && this.controlarr.Count > 0)
                {
                    CopyContol(ref newCell);
                }
                else
                {
                    UpdateCntrls(newCell);
                }
           }
            catch { }

            return true;
        }

        /// <summary>
        /// Writes this cell's node settings into the target's control. The control's Rx fields show
        /// the node's local Tx counts, and its Tx fields the local Rx counts. The address shows as
        /// "0x" plus at least three hex digits, so 0x68 becomes "0x068".
        /// </summary>
        private void CopyContol(ref a2b_pd_ahost_cell AhostCtrl)
        {
            (AhostCtrl.controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).Rx0ChVal = nConnectedTo.nNumLocalTx0Chnls;
            (AhostCtrl.controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).Rx1ChVal = nConnectedTo.nNumLocalTx1Chnls;
            (AhostCtrl.controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).Tx0ChVal = nConnectedTo.nNumLocalRx0Chnls;
            (AhostCtrl.controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).Tx1ChVal = nConnectedTo.nNumLocalRx1Chnls;
            (AhostCtrl.controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).I2CAdr = ("0x" + string.Format("{0:X3}", nConnectedTo.nI2CAddress));
        }
        
        /// <summary>
        /// For every pin except the audio data pin, the attached link is drawn as a 1-pixel black
        /// dash-dot line and highlighted with a 3-pixel wheat pen.
        /// </summary>
        public override void LinkColorChanged(BasePin pin)
        {
            if (pin.GPToolTipName != "xAudioDataPin")
            {
                Pen p = new Pen(Color.Wheat);
                p.Width = 3;
                Pen block = new Pen(Color.Black);
                block.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                block.Width = 1;
                (pin.Link as BaseLink).Pen = block;
                (pin.Link as BaseLink).HighlightPen = p;
            }
        }

        /// <summary>
        /// Rebuilds the view from nConnectedTo. Any nonzero bI2CInterfaceInUse sets the flag true,
        /// and Interface takes the enum value's name. Both happen before FinishDeserialize, whose
        /// UpdateCntrls call reads that flag.
        /// </summary>
        public void SyncViewCntrlParm()
        {
            bchkI2C_ahost = nConnectedTo.bI2CInterfaceInUse > 0 ? true : false;
            Interface = Convert.ToString(nConnectedTo.ePeriDevInterface);
            FinishDeserialize();
        }
        /// <summary>
        /// Base finishing runs first, then this cell's node values are pushed into its own control.
        /// </summary>
        public override void FinishDeserialize()
        {
            base.FinishDeserialize();
            UpdateCntrls(this);
        }

        /// <summary>
        /// Copies counts and address from this cell's nConnectedTo into the given cell's control,
        /// with the same Rx/Tx crossing as CopyContol. The checkbox branch below reads this cell's
        /// flag, not the target's.
        /// </summary>
        public void UpdateCntrls(a2b_pd_ahost_cell cell)
        {
            (cell.controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).Rx0ChVal = nConnectedTo.nNumLocalTx0Chnls;
            (cell.controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).Tx0ChVal = nConnectedTo.nNumLocalRx0Chnls;
            (cell.controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).Rx1ChVal = nConnectedTo.nNumLocalTx1Chnls;
            (cell.controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).Tx1ChVal = nConnectedTo.nNumLocalRx1Chnls;
            (cell.controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).I2CAdr = ("0x" + string.Format("{0:X3}", nConnectedTo.nI2CAddress));
            // When true, the checkbox is ticked and the address box enabled. When false, the
            // checkbox is left alone, pin 0 of the target's first algorithm goes inactive and the
            // address box is disabled. If that pin has links, the first one the enumerator yields
            // is removed from the target's document.
            if (bchkI2C_ahost == true)
            {
                (cell.controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).chkBxI2C.Checked = bchkI2C_ahost;
                (cell.controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).TextBoxI2CAdr.Enabled = true;
            }
            else
            {
                //Set the HostAudio Signal I/O(I2C) pin as Inactive
                (cell.AlgStack[0] as BaseAlgorithm).Pins[0].Active = false;
                (cell.controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).TextBoxI2CAdr.Enabled = false;

                if ((cell.AlgStack[0] as BaseAlgorithm).Pins[0].LinksCount > 0)
                {
                    GoPortLinkEnumerator enumerator = (cell.AlgStack[0] as BaseAlgorithm).Pins[0].Links;
                    // MoveNext must run before Current is read, because the enumerator starts
                    // before the first link.
                    enumerator.MoveNext();
                    IGoLink tmplink = enumerator.Current;
                    cell.Document.Remove((GoObject)tmplink);
                }
            }
        }
        /// <summary>
        /// Writes the keys the serialization constructor reads. The address is saved as hex digits
        /// with no prefix, so 104 becomes "68". The checkbox key comes from the live checkbox
        /// rather than bchkI2C_ahost, so a control must exist. Any exception ends the method,
        /// keeping only the values added so far.
        /// </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info,
                                           System.Runtime.Serialization.StreamingContext context)
        {
            try
            {

                base.GetObjectData(info, context);
                info.AddValue("nNumLocalTx0Chnls", nConnectedTo.nNumLocalTx0Chnls);
                info.AddValue("nNumLocalRx0Chnls", nConnectedTo.nNumLocalRx0Chnls);
                info.AddValue("nNumLocalTx1Chnls", nConnectedTo.nNumLocalTx1Chnls);
                info.AddValue("nNumLocalRx1Chnls", nConnectedTo.nNumLocalRx1Chnls);

                uint uhex = nConnectedTo.nI2CAddress;
                string shexvalue = uhex.ToString("X");
                info.AddValue("nDeviceAddress", shexvalue);

                info.AddValue("eDeviceID", nConnectedTo.eDeviceID);
                info.AddValue("sProgrammingFile", nConnectedTo.sProgrammingFile);
                info.AddValue("bProgDuringDiscovery", nConnectedTo.bProgDuringDiscovery);                
                info.AddValue("nInstNum", this.nInstNum);
                info.AddValue("bchkI2C_ahost", (controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).chkBxI2C.Checked);
                info.AddValue("sSchematicFile", this.nConnectedTo.sSchematicFile);
            }
            catch {}
        }

        /// <summary>
        /// Shows the instance number in the control's label.
        /// </summary>
        protected override void maybeUpdateImage()
        {
            (controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).lblInstNum.Text = nInstNum.ToString();
        }

        /// <summary>
        /// Creates the host control and wires its change events to the handlers below. Those
        /// handlers read values back through controlarr[0], so they rely on this control being
        /// stored there.
        /// </summary>
        public override Control CreateAlgCtrl(int repcount)
        {
           raldaren_a2b_peripheraldev_ahost_ctrl miscC = new raldaren_a2b_peripheraldev_ahost_ctrl();
           miscC.Rx0ValueChanged += new EventHandler(pd_Rx0ValueChanged);
           miscC.Tx0ValueChanged += new EventHandler(pd_Tx0ValueChanged);
           miscC.Rx1ValueChanged += new EventHandler(pd_Rx1ValueChanged);
           miscC.Tx1ValueChanged += new EventHandler(pd_Tx1ValueChanged);
           miscC.I2CAddressChanged += new EventHandler(pd_I2CAddressChanged);
           miscC.CheckBoxI2CCheckChanged += new EventHandler(pd_CheckBoxI2CCheckChanged);
            miscC.InterfaceChanged += new EventHandler(pd_SPI_I2C_Changed);
            return miscC;
        }

        /// <summary>
        /// Ticking the box makes pin 0 of the first algorithm active, read/write and visible,
        /// enables the address box and stores 1 as in use. Unticking hides and deactivates the pin
        /// and disables the box. It also clears the programming file and programming during
        /// discovery, stores 0, and removes the first link on the pin, as UpdateCntrls does.
        /// </summary>
        private void pd_CheckBoxI2CCheckChanged(object sender, EventArgs e)
        {
           if ((sender as raldaren_a2b_peripheraldev_ahost_ctrl).I2CAdrChecked == true)
            {
                (AlgStack[0] as BaseAlgorithm).Pins[0].Active = true;
                (AlgStack[0] as BaseAlgorithm).Pins[0].Data = BasePin.PinData.Read_Write;
                (sender as raldaren_a2b_peripheraldev_ahost_ctrl).Controls["TextBoxI2CAdr"].Enabled = true;
                (AlgStack[0] as BaseAlgorithm).Pins[0].Visible = true;
                nConnectedTo.bI2CInterfaceInUse = 1;
            }
            else
            {
                (AlgStack[0] as BaseAlgorithm).Pins[0].Visible = false;
                (AlgStack[0] as BaseAlgorithm).Pins[0].Active = false;
                (sender as raldaren_a2b_peripheraldev_ahost_ctrl).Controls["TextBoxI2CAdr"].Enabled = false;
                //Reset the programming file path
                nConnectedTo.sProgrammingFile = "";
                nConnectedTo.bProgDuringDiscovery = false;
                nConnectedTo.bI2CInterfaceInUse = 0;
                if ((AlgStack[0] as BaseAlgorithm).Pins[0].LinksCount > 0)
                {
                    GoPortLinkEnumerator enumerator = (AlgStack[0] as BaseAlgorithm).Pins[0].Links;
                    enumerator.MoveNext();
                    IGoLink tmplink = enumerator.Current;
                    Document.Remove((GoObject)tmplink);
                }
            }
        }

        /// <summary>
        /// The four channel handlers share one rule. A value of 99 in the control clears the
        /// matching box (value 0, empty text) and stores 0; any other value is echoed into the box
        /// and stored as UInt16. Here the Rx0 value feeds the Tx0 box and nNumLocalTx0Chnls.
        /// </summary>
        private void pd_Rx0ValueChanged(object sender, EventArgs e)
        {

            raldaren_a2b_peripheraldev_ahost_ctrl miscC = (raldaren_a2b_peripheraldev_ahost_ctrl)sender;

            if ((controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).Rx0ChVal != 99)
            {
                miscC.NumTxtBoxTx0Ch.Value = (controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).Rx0ChVal;
                miscC.NumTxtBoxTx0Ch.Text = (controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).Rx0ChVal.ToString();
                nConnectedTo.nNumLocalTx0Chnls = (UInt16)(controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).Rx0ChVal;
            }
            else
            {
                miscC.NumTxtBoxTx0Ch.Value = 0;
                miscC.NumTxtBoxTx0Ch.Text = "";
                nConnectedTo.nNumLocalTx0Chnls = 0;
            }
        }

        /// <summary>
        /// The Tx0 value feeds the Rx0 box and nNumLocalRx0Chnls, with the same handling of 99.
        /// </summary>
        private void pd_Tx0ValueChanged(object sender, EventArgs e)
        {

            raldaren_a2b_peripheraldev_ahost_ctrl miscC = (raldaren_a2b_peripheraldev_ahost_ctrl)sender;

            if ((controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).Tx0ChVal != 99)
            {
                miscC.NumTxtBoxRx0Ch.Value = (controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).Tx0ChVal;
                miscC.NumTxtBoxRx0Ch.Text = (controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).Tx0ChVal.ToString();
                nConnectedTo.nNumLocalRx0Chnls = (UInt16)(controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).Tx0ChVal;
            }
            else
            {
                miscC.NumTxtBoxRx0Ch.Value = 0;
                miscC.NumTxtBoxRx0Ch.Text = "";
                nConnectedTo.nNumLocalRx0Chnls = 0;
            }
        }

        /// <summary>
        /// The Rx1 value feeds the Tx1 box and nNumLocalTx1Chnls, with the same handling of 99.
        /// </summary>
        private void pd_Rx1ValueChanged(object sender, EventArgs e)
        {

            raldaren_a2b_peripheraldev_ahost_ctrl miscC = (raldaren_a2b_peripheraldev_ahost_ctrl)sender;

            if ((controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).Rx1ChVal != 99)
            {
                miscC.NumTxtBoxTx1Ch.Value = (controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).Rx1ChVal;
                miscC.NumTxtBoxTx1Ch.Text = (controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).Rx1ChVal.ToString();
                nConnectedTo.nNumLocalTx1Chnls = (UInt16)(controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).Rx1ChVal;
            }
            else
            {
                miscC.NumTxtBoxTx1Ch.Value = 0;
                miscC.NumTxtBoxTx1Ch.Text = "";
                nConnectedTo.nNumLocalTx1Chnls = 0;
            }
        }

        /// <summary>
        /// The Tx1 value feeds the Rx1 box and nNumLocalRx1Chnls, with the same handling of 99.
        /// </summary>
        private void pd_Tx1ValueChanged(object sender, EventArgs e)
        {

            raldaren_a2b_peripheraldev_ahost_ctrl miscC = (raldaren_a2b_peripheraldev_ahost_ctrl)sender;
            if ((controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).Tx1ChVal != 99)
            {
                miscC.NumTxtBoxRx1Ch.Value = (controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).Tx1ChVal;
                miscC.NumTxtBoxRx1Ch.Text = (controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).Tx1ChVal.ToString();
                nConnectedTo.nNumLocalRx1Chnls = (UInt16)(controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).Tx1ChVal;
            }
            else
            {
                miscC.NumTxtBoxRx1Ch.Value = 0;
                miscC.NumTxtBoxRx1Ch.Text = "";
                nConnectedTo.nNumLocalRx1Chnls = 0;
            }
        }

        /// <summary>
        /// Drops the first two characters, expected to be "0x", and parses the rest as hex, so
        /// "0x068" gives 104. It throws if fewer than two characters are given or the remainder is
        /// empty or not hex.
        /// </summary>
        private uint ConverttoHex(string s)
        {
            return uint.Parse(s.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
        }

        /// <summary>
        /// Parses the address text into nConnectedTo.nI2CAddress. suspendTextChangedEvent is raised
        /// around every write to the text box, so if that write raises this event again the handler
        /// does nothing.
        /// </summary>
        private void pd_I2CAddressChanged(object sender, EventArgs e)
        {
           
            raldaren_a2b_peripheraldev_ahost_ctrl miscC = (raldaren_a2b_peripheraldev_ahost_ctrl)sender;
            string s = (controlarr[0] as raldaren_a2b_peripheraldev_ahost_ctrl).I2CAdr;
            if (a2b_pd_base_cell.suspendTextChangedEvent == false)
            {
                // Text of one character, or longer than two, is parsed. Empty text, or exactly two
                // characters such as a bare "0x", is reset to "0x" with the caret just after the
                // prefix.
                if (s.Length > 2 || s.Length == 1 && s != "")
                {
                    // A single character gets the prefix put back. Typing "6" into an empty box
                    // gives "0x6", with the caret at position 3, after the digit.
                    if (s.Length == 1)
                    {
                        suspendTextChangedEvent = true;
                        s = "0x" + miscC.TextBoxI2CAdr.Text;
                        miscC.TextBoxI2CAdr.Text = s;
                        miscC.TextBoxI2CAdr.Select(3, 0);
                        suspendTextChangedEvent = false;
                    }

                    try
                    {
                        nConnectedTo.nI2CAddress = (UInt16)ConverttoHex(s);
                    }
                    catch (Exception )
                    {
                        // Invalid hex such as "0xG" shows an error and resets the box to "0x",
                        // leaving the stored address unchanged.
                        SigmaMessageBox.Show("Only Hexadecimal numbers are accepted", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        miscC.TextBoxI2CAdr.Text = "0x";
                    }
                }
                else
                {
                    suspendTextChangedEvent = true;
                    miscC.TextBoxI2CAdr.Text = "0x";
                    miscC.TextBoxI2CAdr.Select(2, 0);
                    suspendTextChangedEvent = false;
                }

            }
        }

        public override void PackData(object sender, EventArgs evt)
        {
           
        }

        /// <summary>
        /// Closes the first open form with a matching Name. Breaking right away also stops the loop
        /// from going on over Application.OpenForms after Close has changed it.
        /// </summary>
        private void closeForms(string formName)
        {
            FormCollection  collection = Application.OpenForms;
            foreach (Form f in collection)
            {
                if (f.Name == formName)
                {
                    f.Close();
                    break;
                }
            }
        }

        /// <summary>
        /// Child forms are found by a name made of the document's Location followed by this cell's
        /// Text.
        /// </summary>
        public override void CloseChildForms()
        {
            string tmpFormName = ((this.Document as IDesignDoc).Location + base.Text);
            closeForms(tmpFormName);

        }

        #region Custom cells may change or eliminate items below this line.

        /// <summary>
        /// Adds the properties and cut/copy/paste items only when controls are enabled and the cell
        /// sits on an editable layer of an unfrozen document; the early return also skips
        /// EnableCell. An unfrozen document with a null password re-enables the cell. The method
        /// returns true on every path.
        /// </summary>
        protected override bool CreateContextMenu(GoInputEventArgs evt, GoView view)
        {
            cm = new GoContextMenu(view);

            if (ControlEnable)
            {
                // Must sit on a layer to function properly in context menu operations to work (i.e. cluster, etc.)
                if (Layer == null || !Layer.AllowEdit || (Document as IDesignDoc).IsFrozen)
                {
                    return true; // Returning false brings up background cell's context menu
                }

                AddDevicePropertiesMenu(evt, view);
                Add7bitI2CAddrMenu(evt, view);

                AddCutCopyPasteMenuItems(evt, view);
            }
            if (!(Document as IDesignDoc).IsFrozen)
            {
                if ((Document as IDesignDoc).password == null)
                {
                    EnableCell();
                }
            }
            return true;
        }
        /// <summary>
        /// Menu handler that opens this cell's properties window.
        /// </summary>
        public void OpenProps(object sender, EventArgs e)
        {
            OpenPropWin();
        }

        //adds the menu item to view the device properties
        protected void AddDevicePropertiesMenu(GoInputEventArgs evt, GoView view)
        {
            MenuItem mi2 = new MenuItem("View A2B Properties...", new EventHandler(OpenProps));
            cm.MenuItems.Add(mi2);
        }
        protected void Add7bitI2CAddrMenu(GoInputEventArgs evt, GoView view)
        {
            MenuItem mi2 = new MenuItem("7 bit");
            mi2.Checked = true;
            mi2.Enabled = false;
        }
        #endregion
        public bool SetAudioHostPeripheralPins(bool bI2CPin,
                                                bool bRx0pin, bool bRx1pin,
                                                bool bTx0pin, bool bTx1pin)
        {
            return true;
        }
    }
}
