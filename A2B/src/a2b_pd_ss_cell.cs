/*
 * Models an A2B audio source-and-sink device as a diagram cell. The cell holds a connected-device
 * record in nConnectedTo, five pins on AlgStack[0] and one WinForms control in controlarr[0]. The
 * pins are index 0 for I2C, 1 for Tx0, 2 for Tx1, 3 for Rx0 and 4 for Rx1. The control shows
 * channel counts, the I2C address and a check box per pin. Events from that control reach the pd_
 * handlers, which switch pins on or off, delete a link from a pin that is switched off, and write
 * counts, the address and in-use bytes back into nConnectedTo. The bchk fields carry check-box
 * state through loading and copying: the serialization constructor fills them, UpdateCntrl pushes
 * them and nConnectedTo into a control, and GetObjectData saves the live check boxes instead of
 * the fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Northwoods.Go;
using A2B;
using Analog;
using Analog.Logging;
using Analog.Data;
using Analog.BaseLib;
using Analog.BaseLib.Cell;
using Analog.BaseLib.Pin;
namespace A2B
{
    /// <summary>
    /// A cell type for an audio source and sink. Besides the pins and control it inherits, it keeps
    /// five check-box flags of its own. Its behavior rests on one fixed layout: pin index n on
    /// AlgStack[0] pairs with one check box and one channel text box on the
    /// adi_a2b_peripheraldev_ss_ctrl in controlarr[0]. Any change to that pin order must be made
    /// consistently in UpdateCntrl, CopyContol and every check-box handler.
    /// </summary>
    [Category("A2B"), Analog.Data.UISerializable, UIable]
    [Serializable]
    [DisplayName("Audio source and sink device")]
    [CellFriendlyName("Audio Source and Sink")]
    [RequiredAlgIntf(typeof(IA2B_PeripheralDevice_ss_Node))]
    [ToolboxBitmap(typeof(a2b_pd_ss_cell), "Icons.srcandsnk.ico")]
    [Description("Source and Sink")]
    [Stacking(StackingAttribute.StackDir.Bidirectional)]
    [ToolboxItem(false)]
    class a2b_pd_ss_cell : a2b_pd_base_cell, IA2BCell
    {
        /// <summary>
        /// Holds the I2C check-box state between deserialization or SyncViewCntrlParm and
        /// UpdateCntrl. When it is false, UpdateCntrl turns pin 0 off and deletes a link from it.
        /// </summary>
        protected bool bchkI2C_ss = false;
        /// <summary>
        /// Holds the Tx0 check-box state, which drives pin 1 and the Tx0 channel box in
        /// UpdateCntrl.
        /// </summary>
        protected bool bchkBxTx0_ss = false;
        /// <summary>
        /// Holds the Rx0 check-box state, which drives pin 3 and the Rx0 channel box in
        /// UpdateCntrl.
        /// </summary>
        protected bool bchkBxRx0_ss = false;
        /// <summary>
        /// Holds the Tx1 check-box state, which drives pin 2 and the Tx1 channel box in
        /// UpdateCntrl.
        /// </summary>
        protected bool bchkBxTx1_ss = false;
        /// <summary>
        /// Holds the Rx1 check-box state, which drives pin 4 and the Rx1 channel box in
        /// UpdateCntrl.
        /// </summary>
        protected bool bchkBxRx1_ss = false;

        /// <summary>
        /// Builds a fresh cell with a new connected-device record, typed as a generic audio source
        /// and sink. The connected node id and both I2C addresses are set to their initial values
        /// here, and all five check flags start false.
        /// </summary>
        public a2b_pd_ss_cell()
        {
            nConnectedTo = new NodeProperties.RALDAREN_A2B_CONNECTED_DEVICE();
            nConnectedTo.eDeviceID = NodeProperties.RALDAREN_A2B_DEVICE_ID.GENERIC;
            nConnectedTo.eDeviceType = NodeProperties.RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE_SINK;
            nConnectedNodeId = 65535;
            
            nMasterI2CAddress = 255;
            nBusI2CAddress = 255;
        }

        /// <summary>
        /// Restores a cell from a binary serialization stream. This constructor does not create
        /// nConnectedTo itself; it writes into the record that is already present after the base
        /// constructor runs. Keys are read in nested try blocks, so a missing or bad key loses only
        /// the fields read after it in the same block.
        /// </summary>
        public a2b_pd_ss_cell(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                // The device id is set to GENERIC first and is overwritten from the stream further
                // down. If any earlier read throws, the record keeps GENERIC.
                nConnectedTo.eDeviceID = NodeProperties.RALDAREN_A2B_DEVICE_ID.GENERIC;
                nConnectedTo.eDeviceType = NodeProperties.RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE_SINK;
                nConnectedNodeId = 65535;
                nConnectedTo.nNumLocalTx0Chnls = (ushort)info.GetUInt16("nNumLocalTx0Chnls");
                nConnectedTo.nNumLocalRx0Chnls = (ushort)info.GetUInt16("nNumLocalRx0Chnls");
                nConnectedTo.nNumLocalTx1Chnls = (ushort)info.GetUInt16("nNumLocalTx1Chnls");
                nConnectedTo.nNumLocalRx1Chnls = (ushort)info.GetUInt16("nNumLocalRx1Chnls");
                // The address is stored as a hex string by GetObjectData and is parsed back with
                // base 16. For example, "50" becomes 80 and "1A5" becomes 421. A string that is
                // not hex, or one over FFFF, throws and lands in the outer catch.
                ushort dec = Convert.ToUInt16(info.GetString("nI2CAddress"), 16);
                nConnectedTo.nI2CAddress = (ushort)(dec);
                nConnectedTo.eDeviceID = (NodeProperties.RALDAREN_A2B_DEVICE_ID)(info.GetUInt16("eDeviceID"));
                nConnectedTo.sProgrammingFile = info.GetString("sProgrammingFile");
                // Data saved without a schematic-file key loads anyway, and the field keeps
                // whatever value it already had.
                try
                {
                    nConnectedTo.sSchematicFile = info.GetString("sSchematicFile");
                }
                catch
                {
                }
                // When the discovery flag is missing from the stream, it is derived from the
                // programming file. A non-empty file name gives true, and an empty one gives
                // false.
                try
                {
                    nConnectedTo.bProgDuringDiscovery = info.GetBoolean("bProgDuringDiscovery");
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
                // Any failure in the outer block clears only the programming file. Counts, address
                // and id already read before the failure are kept.
                nConnectedTo.sProgrammingFile = "";
            }

            try
            {
                // A missing instance number falls back to 0.
                nInstNum = info.GetUInt16("nInstNum");
            }
            catch { nInstNum = 0; };

            // The five flags are read in order. If one key is missing, it and every flag after it
            // keep false, while the flags read before it keep their loaded values.
            try
            {
                bchkI2C_ss = info.GetBoolean("bchkI2C_ss");
                bchkBxTx0_ss = info.GetBoolean("bchkBxTx0_ss");
                bchkBxRx0_ss = info.GetBoolean("bchkBxRx0_ss");
                bchkBxTx1_ss = info.GetBoolean("bchkBxTx1_ss");
                bchkBxRx1_ss = info.GetBoolean("bchkBxRx1_ss");
            }
            catch { }            
        }

        /// <summary>
        /// Builds the cell's caption, or returns null when text is null. The caption is a
        /// non-selectable but editable dark-green label, two points smaller than the default size.
        /// It is placed at the cell's Location and wraps at a width of 100.
        /// </summary>
        protected override GoText CreateLabel(string text)
        {
            GoText label = null;
            if (text != null)
            {
                label = new BaseCellText();
                label.Selectable = false;
                label.Alignment = GoObject.MiddleTop;
                label.Editable = true;
                label.TextColor = Color.DarkGreen;
                label.GdiCharSet = 1;   // because of DBCS issues with the default charset before
                label.FontSize = GoText.DefaultFontSize - 2;
                label.Bold = false;
                label.Location = this.Location;
                label.Text = text;
                label.Wrapping = true;
                label.WrappingWidth = 100;
            }
            return label;
        }

        /// <summary>
        /// Gives cellNew this cell's label text as its caption. When bGenerateUniqueName is true,
        /// the name is first made unique within cellNew's layer. A null document or cell returns
        /// without changing anything.
        /// </summary>
        public override void CopyObjectName(GoDocument doc, BaseCell cellNew, bool bGenerateUniqueName)
        {
            if (doc == null || cellNew == null)
                return;
            // sname begins as the unchanged name. If it is already free in the layer, the loop
            // below never runs and the copy keeps the original text.
            string sname = this.Label.Text;
            
            // update the device
            if (bGenerateUniqueName)
            {
                // generate a new unique name in the new layer
                string name = this.Label.Text;
                // The name is split on '_' so that a numeric suffix can be bumped. "Amp_3" gives
                // the base "Amp" with suffix 3, and the loop then tries "Amp_4", "Amp_5" and so on.
                string[] nameParts = name.Split('_');

                // The counter stays 0 for a name with no underscore, so the first candidate tried
                // is name_1. For example, "Amp" becomes "Amp_1".
                int suffixNumber = 0;
                try
                {
                    if (nameParts.Length > 1)
                    {
                        string suffix = nameParts[nameParts.Length - 1];
                        suffixNumber = int.Parse(suffix);
                        // This removes the underscore together with the suffix. If the last part
                        // is not a number, int.Parse throws before the removal, so the count stays 0 and
                        // the whole name is kept: "Amp_x" becomes "Amp_x_1".
                        name = name.Remove(name.Length - 1 - suffix.Length);
                    }
                }
                catch
                {
                }
                // Each pass builds the next candidate from the stripped base name and the
                // incremented counter. The loop stops at the first name that layerContains reports
                // as absent from cellNew's layer.
                while (layerContains(cellNew.Layer, cellNew, sname))
                {
                    sname = name + "_";
                    sname += (++suffixNumber).ToString();
                }
            }
            // Label text and cell Text are both set, and LayoutLabel then repositions the caption
            // for its new length.
            cellNew.Label.Text = sname;
            cellNew.Text = sname;
            cellNew.LayoutLabel();

        }

        /// <summary>
        /// Copies this cell's device data and check flags into cellNew, which must be an
        /// a2b_pd_ss_cell, and then brings cellNew's control into line. Every exception is
        /// swallowed, and the method returns true either way. A failure part-way through can
        /// therefore leave a partly copied cell.
        /// </summary>
        protected override bool copyCellAttributes(BaseCell cellNew, bool bPasting)
        {
            try
            {
                base.copyCellAttributes(cellNew, bPasting);
                
                a2b_pd_ss_cell cell = (a2b_pd_ss_cell)cellNew;
                // The copy gets the result of DeepCopier.Duplicate rather than this cell's own
                // nConnectedTo reference.
                cell.nConnectedTo = A2B.utility.DeepCopier.Duplicate(nConnectedTo);

                cell.nBusI2CAddress = nBusI2CAddress;
                cell.nMasterI2CAddress = nMasterI2CAddress;

                cell.bchkI2C_ss = bchkI2C_ss;
                cell.bchkBxTx0_ss = bchkBxTx0_ss;
                cell.bchkBxTx1_ss = bchkBxTx1_ss;
                cell.bchkBxRx0_ss = bchkBxRx0_ss;
                cell.bchkBxRx1_ss = bchkBxRx1_ss;

                // When cellNew has a control array and this cell's array is non-empty, the live
                // state of this control is mirrored directly. Otherwise UpdateCntrl fills
                // cellNew's control from this cell's nConnectedTo and flags.
                if (cell.controlarr != null && controlarr.Count > 0)
                {
                    CopyContol(ref cell);
                }
                else
                {
                    UpdateCntrl(cell);
                }
            }
            catch { }
            return true;
        }

        /// <summary>
        /// Mirrors this cell's control and pin state onto SSCtrl. It copies channel counts and the
        /// I2C address from nConnectedTo, copies check and enabled states from this control's
        /// boxes, and copies Active from each of the five pins. Both cells must have an
        /// adi_a2b_peripheraldev_ss_ctrl at controlarr[0] and five pins on AlgStack[0].
        /// </summary>
        private void CopyContol(ref a2b_pd_ss_cell SSCtrl)
        {
            ((adi_a2b_peripheraldev_ss_ctrl)SSCtrl.controlarr[0]).Tx0ChVal = nConnectedTo.nNumLocalTx0Chnls;
            ((adi_a2b_peripheraldev_ss_ctrl)SSCtrl.controlarr[0]).Tx1ChVal = nConnectedTo.nNumLocalTx1Chnls;
            ((adi_a2b_peripheraldev_ss_ctrl)SSCtrl.controlarr[0]).I2CAdr = "0x" + String.Format("{0:X}", nConnectedTo.nI2CAddress);
            ((adi_a2b_peripheraldev_ss_ctrl)SSCtrl.controlarr[0]).chkBxI2C.Checked = ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).chkBxI2C.Checked;
            // Pin 0 follows the I2C check box. Its Data value is copied only when the pin ends up
            // active.
            SSCtrl.AlgStack[0].Pins[0].Active = base.AlgStack[0].Pins[0].Active;
            if (SSCtrl.AlgStack[0].Pins[0].Active)
            {
                ((BasePin)SSCtrl.AlgStack[0].Pins[0]).Data = ((BasePin)base.AlgStack[0].Pins[0]).Data;
            }
            ((adi_a2b_peripheraldev_ss_ctrl)SSCtrl.controlarr[0]).TextBoxI2CAdr.Enabled = ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).TextBoxI2CAdr.Enabled;
            ((adi_a2b_peripheraldev_ss_ctrl)SSCtrl.controlarr[0]).chkBxTx0Pin.Checked = ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).chkBxTx0Pin.Checked;
            ((adi_a2b_peripheraldev_ss_ctrl)SSCtrl.controlarr[0]).NumTxtBoxTx0Ch.Enabled = ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).NumTxtBoxTx0Ch.Enabled;
            // Pin 1 is the Tx0 pin, and it follows the Tx0 check box.
            SSCtrl.AlgStack[0].Pins[1].Active = base.AlgStack[0].Pins[1].Active;
            ((adi_a2b_peripheraldev_ss_ctrl)SSCtrl.controlarr[0]).chkBxTx1Pin.Checked = ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).chkBxTx1Pin.Checked;
            ((adi_a2b_peripheraldev_ss_ctrl)SSCtrl.controlarr[0]).NumTxtBoxTx1Ch.Enabled = ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).NumTxtBoxTx1Ch.Enabled;
            // Pin 2 is the Tx1 pin, and it follows the Tx1 check box.
            SSCtrl.AlgStack[0].Pins[2].Active = base.AlgStack[0].Pins[2].Active;

            ((adi_a2b_peripheraldev_ss_ctrl)SSCtrl.controlarr[0]).Rx0ChVal = nConnectedTo.nNumLocalRx0Chnls;
            ((adi_a2b_peripheraldev_ss_ctrl)SSCtrl.controlarr[0]).Rx1ChVal = nConnectedTo.nNumLocalRx1Chnls;
            ((adi_a2b_peripheraldev_ss_ctrl)SSCtrl.controlarr[0]).chkBxRx0Pin.Checked = ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).chkBxRx0Pin.Checked;
            ((adi_a2b_peripheraldev_ss_ctrl)SSCtrl.controlarr[0]).NumTxtBoxRx0Ch.Enabled = ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).NumTxtBoxRx0Ch.Enabled;
            // Pin 3 is the Rx0 pin, and it follows the Rx0 check box.
            SSCtrl.AlgStack[0].Pins[3].Active = base.AlgStack[0].Pins[3].Active;
            ((adi_a2b_peripheraldev_ss_ctrl)SSCtrl.controlarr[0]).NumTxtBoxRx0Ch.Enabled = ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).NumTxtBoxRx0Ch.Enabled;
            ((adi_a2b_peripheraldev_ss_ctrl)SSCtrl.controlarr[0]).chkBxRx1Pin.Checked = ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).chkBxRx1Pin.Checked;
            ((adi_a2b_peripheraldev_ss_ctrl)SSCtrl.controlarr[0]).NumTxtBoxRx1Ch.Enabled = ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).NumTxtBoxRx1Ch.Enabled;
            // Pin 4 is the Rx1 pin, and it follows the Rx1 check box.
            SSCtrl.AlgStack[0].Pins[4].Active = base.AlgStack[0].Pins[4].Active;
            ((adi_a2b_peripheraldev_ss_ctrl)SSCtrl.controlarr[0]).NumTxtBoxRx1Ch.Enabled = ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).NumTxtBoxRx1Ch.Enabled;
        }

        /// <summary>
        /// Rebuilds the check flags from the in-use bytes in nConnectedTo, where any value above 0
        /// counts as checked. It also refreshes Interface from the record's interface enum. The
        /// flags must be set before FinishDeserialize, because that call ends in UpdateCntrl, which
        /// reads them.
        /// </summary>
        public void SyncViewCntrlParm()
        {
            bchkI2C_ss = (nConnectedTo.bI2CInterfaceInUse > 0);
            bchkBxTx0_ss = (nConnectedTo.bTx0PinInUse > 0);
            bchkBxRx0_ss = (nConnectedTo.bRx0PinInUse > 0);
            bchkBxTx1_ss = (nConnectedTo.bTx1PinInUse > 0);
            bchkBxRx1_ss = (nConnectedTo.bRx1PinInUse > 0);

            Interface = Convert.ToString(nConnectedTo.ePeriDevInterface);
            FinishDeserialize();
        }

        /// <summary>
        /// The base finish runs first. UpdateCntrl then applies this cell's record and flags to its
        /// own control.
        /// </summary>
        public override void FinishDeserialize()
        {
            base.FinishDeserialize();
            UpdateCntrl(this);
        }
        /// <summary>
        /// Writes this cell's nConnectedTo values and bchk flags into cell's control and pins. The
        /// I2C address is shown as "0x" plus uppercase hex, so 80 shows as "0x50". A set flag
        /// checks its box and enables the matching text box. A clear flag turns its pin off,
        /// disables the text box and deletes one link from that pin.
        /// </summary>
        public void UpdateCntrl(a2b_pd_ss_cell cell)
        {
            ((adi_a2b_peripheraldev_ss_ctrl)cell.controlarr[0]).Tx0ChVal = nConnectedTo.nNumLocalTx0Chnls;
            ((adi_a2b_peripheraldev_ss_ctrl)cell.controlarr[0]).Rx0ChVal = nConnectedTo.nNumLocalRx0Chnls;
            ((adi_a2b_peripheraldev_ss_ctrl)cell.controlarr[0]).Tx1ChVal = nConnectedTo.nNumLocalTx1Chnls;
            ((adi_a2b_peripheraldev_ss_ctrl)cell.controlarr[0]).Rx1ChVal = nConnectedTo.nNumLocalRx1Chnls;
            ((adi_a2b_peripheraldev_ss_ctrl)cell.controlarr[0]).I2CAdr = "0x" + String.Format("{0:X}", nConnectedTo.nI2CAddress);
            
            // Only the I2C branch is commented here, and every later branch follows the same
            // pattern. A true flag checks the box but leaves the pin's Active value as it is,
            // while a false flag does not uncheck the box.
            if (bchkI2C_ss == true)
            {
                ((adi_a2b_peripheraldev_ss_ctrl)cell.controlarr[0]).chkBxI2C.Checked = bchkI2C_ss;
                ((adi_a2b_peripheraldev_ss_ctrl)cell.controlarr[0]).TextBoxI2CAdr.Enabled = true;
            }
            else
            {
                cell.AlgStack[0].Pins[0].Active = false;
                ((adi_a2b_peripheraldev_ss_ctrl)cell.controlarr[0]).TextBoxI2CAdr.Enabled = false;
                // Only the first link that the enumerator yields is removed, so a pin that holds
                // more than one link keeps the others.
                if (cell.AlgStack[0].Pins[0].LinksCount > 0)
                {
                    IEnumerator Iter = cell.AlgStack[0].Pins[0].Links;
                    Iter.MoveNext();
                    IGoLink side = (IGoLink)Iter.Current;
                    cell.Document.Remove((GoObject)side);
                }
            }
            // This branch handles Tx0, which maps to pin 1.
            if (bchkBxTx0_ss == true)
            {
                ((adi_a2b_peripheraldev_ss_ctrl)cell.controlarr[0]).chkBxTx0Pin.Checked = bchkBxTx0_ss;
                ((adi_a2b_peripheraldev_ss_ctrl)cell.controlarr[0]).NumTxtBoxTx0Ch.Enabled = true;
            }
            else
            {
                cell.AlgStack[0].Pins[1].Active = false;
                ((adi_a2b_peripheraldev_ss_ctrl)cell.controlarr[0]).NumTxtBoxTx0Ch.Enabled = false;
                if (cell.AlgStack[0].Pins[1].LinksCount > 0)
                {
                    IEnumerator Iter = cell.AlgStack[0].Pins[1].Links;
                    Iter.MoveNext();
                    IGoLink side = (IGoLink)Iter.Current;
                    cell.Document.Remove((GoObject)side);
                }
            }
            // This branch handles Tx1, which maps to pin 2.
            if (bchkBxTx1_ss == true)
            {
                ((adi_a2b_peripheraldev_ss_ctrl)cell.controlarr[0]).chkBxTx1Pin.Checked = bchkBxTx1_ss;
                ((adi_a2b_peripheraldev_ss_ctrl)cell.controlarr[0]).NumTxtBoxTx1Ch.Enabled = true;
            }
            else
            {
                cell.AlgStack[0].Pins[2].Active = false;
                ((adi_a2b_peripheraldev_ss_ctrl)cell.controlarr[0]).NumTxtBoxTx1Ch.Enabled = false;
                if (cell.AlgStack[0].Pins[2].LinksCount > 0)
                {
                    IEnumerator Iter = cell.AlgStack[0].Pins[2].Links;
                    Iter.MoveNext();
                    IGoLink side = (IGoLink)Iter.Current;
                    cell.Document.Remove((GoObject)side);
                }
            }
            // This branch handles Rx0, which maps to pin 3.
            if (bchkBxRx0_ss == true)
            {
                ((adi_a2b_peripheraldev_ss_ctrl)cell.controlarr[0]).chkBxRx0Pin.Checked = bchkBxRx0_ss;
                ((adi_a2b_peripheraldev_ss_ctrl)cell.controlarr[0]).NumTxtBoxRx0Ch.Enabled = true;
            }
            else
            {
                cell.AlgStack[0].Pins[3].Active = false;
                ((adi_a2b_peripheraldev_ss_ctrl)cell.controlarr[0]).NumTxtBoxRx0Ch.Enabled = false;
                if (cell.AlgStack[0].Pins[3].LinksCount > 0)
                {
                    IEnumerator Iter = cell.AlgStack[0].Pins[3].Links;
                    Iter.MoveNext();
                    IGoLink side = (IGoLink)Iter.Current;
                    cell.Document.Remove((GoObject)side);
                }
            }

            // This branch handles Rx1, which maps to pin 4.
            if (bchkBxRx1_ss == true)
            {
                ((adi_a2b_peripheraldev_ss_ctrl)cell.controlarr[0]).chkBxRx1Pin.Checked = bchkBxRx1_ss;
                ((adi_a2b_peripheraldev_ss_ctrl)cell.controlarr[0]).NumTxtBoxRx1Ch.Enabled = true;
           }
            else
            {
                cell.AlgStack[0].Pins[4].Active = false;
                ((adi_a2b_peripheraldev_ss_ctrl)cell.controlarr[0]).NumTxtBoxRx1Ch.Enabled = false;
                if (cell.AlgStack[0].Pins[4].LinksCount > 0)
                {
                    IEnumerator Iter = cell.AlgStack[0].Pins[4].Links;
                    Iter.MoveNext();
                    IGoLink side = (IGoLink)Iter.Current;
                    cell.Document.Remove((GoObject)side);
                }
            }
        }
        /// <summary>
        /// Saves the device record, instance number and pin check states under the keys read by the
        /// serialization constructor. The check states are taken from the live control's check
        /// boxes, not from the bchk fields. Everything sits in one try block, so an exception drops
        /// every key after it without any error being reported.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
                info.AddValue("nNumLocalTx0Chnls", nConnectedTo.nNumLocalTx0Chnls);
                info.AddValue("nNumLocalRx0Chnls", nConnectedTo.nNumLocalRx0Chnls);
                info.AddValue("nNumLocalTx1Chnls", nConnectedTo.nNumLocalTx1Chnls);
                info.AddValue("nNumLocalRx1Chnls", nConnectedTo.nNumLocalRx1Chnls);
                uint I2Cadd = nConnectedTo.nI2CAddress;

                // With "X2" the address has at least two uppercase hex digits. For example, 5 is
                // written "05" and 421 is written "1A5", which is what Convert.ToUInt16 with base
                // 16 expects on reading.
                string hex = I2Cadd.ToString("X2");
                info.AddValue("nI2CAddress", hex);    //note: uint16 causes crash if attempt to write to little-endian processor data created on big-endian processor
                info.AddValue("eDeviceID", nConnectedTo.eDeviceID);
                info.AddValue("sProgrammingFile", nConnectedTo.sProgrammingFile);
                info.AddValue("bProgDuringDiscovery", nConnectedTo.bProgDuringDiscovery);
                info.AddValue("nInstNum", nInstNum);
                // The I2C check state comes from the control as well, so a cell whose
                // controlarr[0] is not this control type stops saving at this key.
                info.AddValue("bchkI2C_ss", ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).chkBxI2C.Checked);
                
                // get the check box's value as there will be control present for every instance of the class
                info.AddValue("bchkBxTx0_ss", ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).chkBxTx0Pin.Checked);
                info.AddValue("bchkBxRx0_ss", ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).chkBxRx0Pin.Checked);
                info.AddValue("bchkBxTx1_ss", ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).chkBxTx1Pin.Checked);
                info.AddValue("bchkBxRx1_ss", ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).chkBxRx1Pin.Checked);

                info.AddValue("sSchematicFile", nConnectedTo.sSchematicFile);

            }catch { }
        }

        /// <summary>
        /// Shows the instance number on the control's label.
        /// </summary>
        protected override void maybeUpdateImage()
        {
            ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).lblInstNum.Text = nInstNum.ToString(); 
        }

        /// <summary>
        /// Creates the cell's control and routes its events to this cell. Channel-count events go
        /// to the pd_ value handlers, the address event goes to pd_I2CAddressChanged, each pin
        /// check box goes to a pd_CheckBox handler, and the interface change goes to
        /// pd_SPI_I2C_Changed.
        /// </summary>
        public override Control CreateAlgCtrl(int repcount)
        {
            adi_a2b_peripheraldev_ss_ctrl rptrctrl = new adi_a2b_peripheraldev_ss_ctrl();

            rptrctrl.Rx0ValueChanged += new System.EventHandler(this.pd_Rx0ValueChanged);
            rptrctrl.Tx0ValueChanged += new System.EventHandler(this.pd_Tx0ValueChanged);
            rptrctrl.Rx1ValueChanged += new System.EventHandler(this.pd_Rx1ValueChanged);
            rptrctrl.Tx1ValueChanged += new System.EventHandler(this.pd_Tx1ValueChanged);
            rptrctrl.I2CAddressChanged += new System.EventHandler(this.pd_I2CAddressChanged);
            rptrctrl.CheckBoxI2CCheckChanged += new System.EventHandler(this.pd_CheckBoxI2CCheckChanged);
            rptrctrl.CheckBoxRx0CheckChanged += new System.EventHandler(this.pd_CheckBoxRx0CheckChanged);
            rptrctrl.CheckBoxRx1CheckChanged += new System.EventHandler(this.pd_CheckBoxRx1CheckChanged);
            rptrctrl.CheckBoxTx0CheckChanged += new System.EventHandler(this.pd_CheckBoxTx0CheckChanged);
            rptrctrl.CheckBoxTx1CheckChanged += new System.EventHandler(this.pd_CheckBoxTx1CheckChanged);
            rptrctrl.InterfaceChanged += new System.EventHandler(this.pd_SPI_I2C_Changed);
            return rptrctrl;
        }

        /// <summary>
        /// Checking I2C turns pin 0 on with I2C data, enables the address box and sets the record's
        /// in-use byte to 1. Unchecking turns the pin off, disables the box, clears the programming
        /// file, turns off programming during discovery and deletes one link from pin 0.
        /// </summary>
        void pd_CheckBoxI2CCheckChanged(object sender, EventArgs e)
        {
            if (((adi_a2b_peripheraldev_ss_ctrl)sender).I2CAdrChecked == true)
            {
                AlgStack[0].Pins[0].Active = true;
                ((BasePin)AlgStack[0].Pins[0]).Data = BasePin.PinData.eI2C;
                ((adi_a2b_peripheraldev_ss_ctrl)sender).Controls["TextBoxI2CAdr"].Enabled = true;
                nConnectedTo.bI2CInterfaceInUse = 1;
            }
            else
            {
                AlgStack[0].Pins[0].Active = false;
                ((adi_a2b_peripheraldev_ss_ctrl)sender).Controls["TextBoxI2CAdr"].Enabled = false;
                nConnectedTo.bI2CInterfaceInUse = 0;
                nConnectedTo.sProgrammingFile = "";     //fix defect: A2B3504
                nConnectedTo.bProgDuringDiscovery = false;
                if (AlgStack[0].Pins[0].LinksCount > 0)
                {
                    IEnumerator Iter = AlgStack[0].Pins[0].Links;
                    Iter.MoveNext();
                    IGoLink side = (IGoLink)Iter.Current;
                    Document.Remove((GoObject)side);
                }
            }
        }

        /// <summary>
        /// Reads the control's Tx0 check state and drives pin 1, the Tx0 channel box and
        /// bTx0PinInUse. Unchecking also blanks the channel box and deletes one link from pin 1.
        /// </summary>
        void pd_CheckBoxRx0CheckChanged(object sender, EventArgs e)
        {
            if (((adi_a2b_peripheraldev_ss_ctrl)sender).Tx0Checked == true)
            {
               AlgStack[0].Pins[1].Active = true;
               ((adi_a2b_peripheraldev_ss_ctrl)sender).Controls["NumTxtBoxTx0Ch"].Enabled = true;
               nConnectedTo.bTx0PinInUse = 1; 
           }
            else
            {
                AlgStack[0].Pins[1].Active = false;
                ((adi_a2b_peripheraldev_ss_ctrl)sender).Controls["NumTxtBoxTx0Ch"].Enabled = false;
                ((adi_a2b_peripheraldev_ss_ctrl)sender).Controls["NumTxtBoxTx0Ch"].Text = "";
                nConnectedTo.bTx0PinInUse = 0;
                if (AlgStack[0].Pins[1].LinksCount > 0)
                {
                    IEnumerator Iter = AlgStack[0].Pins[1].Links;
                    Iter.MoveNext();
                    IGoLink side = (IGoLink)Iter.Current;
                    Document.Remove((GoObject)side);
                }
            }
        }

        /// <summary>
        /// Reads the control's Tx1 check state and drives pin 2, the Tx1 channel box and
        /// bTx1PinInUse. Unchecking also blanks the box and deletes one link from pin 2.
        /// </summary>
        void pd_CheckBoxRx1CheckChanged(object sender, EventArgs e)
        {
            if (((adi_a2b_peripheraldev_ss_ctrl)sender).Tx1Checked == true)
            {
                AlgStack[0].Pins[2].Active = true;
                ((adi_a2b_peripheraldev_ss_ctrl)sender).Controls["NumTxtBoxTx1Ch"].Enabled = true;
                nConnectedTo.bTx1PinInUse = 1; 
            }
            else
            {
                AlgStack[0].Pins[2].Active = false;
                ((adi_a2b_peripheraldev_ss_ctrl)sender).Controls["NumTxtBoxTx1Ch"].Enabled = false;
                ((adi_a2b_peripheraldev_ss_ctrl)sender).Controls["NumTxtBoxTx1Ch"].Text = "";
                nConnectedTo.bTx1PinInUse = 0;
                if (AlgStack[0].Pins[2].LinksCount > 0)
                {
                    IEnumerator Iter = AlgStack[0].Pins[2].Links;
                    Iter.MoveNext();
                    IGoLink side = (IGoLink)Iter.Current;
                    Document.Remove((GoObject)side);
                }
            }
        }

        /// <summary>
        /// Reads the control's Rx0 check state and drives pin 3, the Rx0 channel box and
        /// bRx0PinInUse. Unchecking also blanks the box and deletes one link from pin 3.
        /// </summary>
        void pd_CheckBoxTx0CheckChanged(object sender, EventArgs e)
        {
            if (((adi_a2b_peripheraldev_ss_ctrl)sender).Rx0Checked == true)
            {
                AlgStack[0].Pins[3].Active = true;
                ((adi_a2b_peripheraldev_ss_ctrl)sender).Controls["NumTxtBoxRx0Ch"].Enabled = true;
                nConnectedTo.bRx0PinInUse = 1; 
            }
            else
            {
                AlgStack[0].Pins[3].Active = false;
                ((adi_a2b_peripheraldev_ss_ctrl)sender).Controls["NumTxtBoxRx0Ch"].Enabled = false;
                ((adi_a2b_peripheraldev_ss_ctrl)sender).Controls["NumTxtBoxRx0Ch"].Text = "";
                nConnectedTo.bRx0PinInUse = 0;
                if (AlgStack[0].Pins[3].LinksCount > 0)
                {
                    IEnumerator Iter = AlgStack[0].Pins[3].Links;
                    Iter.MoveNext();
                    IGoLink side = (IGoLink)Iter.Current;
                    Document.Remove((GoObject)side);
                }
            }
        }

        /// <summary>
        /// Reads the control's Rx1 check state and drives pin 4, the Rx1 channel box and
        /// bRx1PinInUse. Unchecking also blanks the box and deletes one link from pin 4.
        /// </summary>
        void pd_CheckBoxTx1CheckChanged(object sender, EventArgs e)
        {
            if (((adi_a2b_peripheraldev_ss_ctrl)sender).Rx1Checked == true)
            {
                AlgStack[0].Pins[4].Active = true;
                ((adi_a2b_peripheraldev_ss_ctrl)sender).Controls["NumTxtBoxRx1Ch"].Enabled = true;
                nConnectedTo.bRx1PinInUse = 1; 
            }
            else
            {
                AlgStack[0].Pins[4].Active = false;
                ((adi_a2b_peripheraldev_ss_ctrl)sender).Controls["NumTxtBoxRx1Ch"].Enabled = false;
                ((adi_a2b_peripheraldev_ss_ctrl)sender).Controls["NumTxtBoxRx1Ch"].Text = "";
                nConnectedTo.bRx1PinInUse = 0;
                if (AlgStack[0].Pins[4].LinksCount > 0)
                {
                    IEnumerator Iter = AlgStack[0].Pins[4].Links;
                    Iter.MoveNext();
                    IGoLink side = (IGoLink)Iter.Current;
                    Document.Remove((GoObject)side);
                }
            }
        }

        /// <summary>
        /// Takes Tx0ChVal from controlarr[0] and writes it into the sender's Tx0 box and into
        /// nNumLocalTx0Chnls. When the value is 99, the box is set to 0 with blank text and the
        /// stored count becomes 0.
        /// </summary>
        void pd_Rx0ValueChanged(object sender, EventArgs e)
        {
            adi_a2b_peripheraldev_ss_ctrl ssCtrl = (adi_a2b_peripheraldev_ss_ctrl)sender;
            if (((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).Tx0ChVal != 99)
            { 
                ssCtrl.NumTxtBoxTx0Ch.Value = ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).Tx0ChVal;
                ((TextBox)ssCtrl.NumTxtBoxTx0Ch).Text = ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).Tx0ChVal.ToString();
                nConnectedTo.nNumLocalTx0Chnls = (ushort)((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).Tx0ChVal;
            }
            else
            {
                ssCtrl.NumTxtBoxTx0Ch.Value = 0;
                ((TextBox)ssCtrl.NumTxtBoxTx0Ch).Text = "";
                nConnectedTo.nNumLocalTx0Chnls = 0;
            }
        }

        /// <summary>
        /// Takes Rx0ChVal from controlarr[0] and writes it into the sender's Rx0 box and into
        /// nNumLocalRx0Chnls. The value 99 instead gives 0 with a blank box.
        /// </summary>
        void pd_Tx0ValueChanged(object sender, EventArgs e)
        {
            adi_a2b_peripheraldev_ss_ctrl ssCtrl = (adi_a2b_peripheraldev_ss_ctrl)sender;
            if (((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).Rx0ChVal != 99)
            {
                ssCtrl.NumTxtBoxRx0Ch.Value = ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).Rx0ChVal;
                ((TextBox)ssCtrl.NumTxtBoxRx0Ch).Text = ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).Rx0ChVal.ToString();
                nConnectedTo.nNumLocalRx0Chnls = (ushort)((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).Rx0ChVal;
            }
            else
            {
                ssCtrl.NumTxtBoxRx0Ch.Value = 0;
                ((TextBox)ssCtrl.NumTxtBoxRx0Ch).Text = "";
                nConnectedTo.nNumLocalRx0Chnls = 0;
            }

        }

        /// <summary>
        /// Takes Tx1ChVal from controlarr[0] and writes it into the sender's Tx1 box and into
        /// nNumLocalTx1Chnls. The value 99 instead gives 0 with a blank box.
        /// </summary>
        void pd_Rx1ValueChanged(object sender, EventArgs e)
        {
            adi_a2b_peripheraldev_ss_ctrl ssCtrl = (adi_a2b_peripheraldev_ss_ctrl)sender;
            if (((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).Tx1ChVal != 99)
            {
                ssCtrl.NumTxtBoxTx1Ch.Value = ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).Tx1ChVal;
                ((TextBox)ssCtrl.NumTxtBoxTx1Ch).Text = ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).Tx1ChVal.ToString();
                nConnectedTo.nNumLocalTx1Chnls = (ushort)((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).Tx1ChVal;
            }
            else
            {
                ssCtrl.NumTxtBoxTx1Ch.Value = 0;
                ((TextBox)ssCtrl.NumTxtBoxTx1Ch).Text = "";
                nConnectedTo.nNumLocalTx1Chnls = 0;
            }
        }

        /// <summary>
        /// Takes Rx1ChVal from controlarr[0] and writes it into the sender's Rx1 box and into
        /// nNumLocalRx1Chnls. The value 99 instead gives 0 with a blank box.
        /// </summary>
        void pd_Tx1ValueChanged(object sender, EventArgs e)
        {
            adi_a2b_peripheraldev_ss_ctrl ssCtrl = (adi_a2b_peripheraldev_ss_ctrl)sender;
            if (((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).Rx1ChVal != 99)
            {
                ssCtrl.NumTxtBoxRx1Ch.Value = ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).Rx1ChVal;
                ((TextBox)ssCtrl.NumTxtBoxRx1Ch).Text = ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).Rx1ChVal.ToString();
                nConnectedTo.nNumLocalRx1Chnls = (ushort)((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).Rx1ChVal;
            }
            else
            {
                ssCtrl.NumTxtBoxRx1Ch.Value = 0;
                ((TextBox)ssCtrl.NumTxtBoxRx1Ch).Text = "";
                nConnectedTo.nNumLocalRx1Chnls = 0;
            }
        }

        /// <summary>
        /// Drops the first two characters, expected to be "0x", and parses the rest as hex. For
        /// example, "0x1A" gives 26. A bare "0x" leaves an empty string, and a shorter string fails
        /// in Substring; both throw.
        /// </summary>
        private uint ConverttoHex(string s)
        {
            return uint.Parse(s.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
        }

        /// <summary>
        /// Keeps the address box in the form "0x" plus hex digits and stores the parsed value in
        /// nI2CAddress. The suspendTextChangedEvent flag is raised around each programmatic text
        /// change, so the handler ignores the change events that its own writes cause.
        /// </summary>
        void pd_I2CAddressChanged(object sender, EventArgs e)
        {
            adi_a2b_peripheraldev_ss_ctrl ssCtrl = (adi_a2b_peripheraldev_ss_ctrl)sender;
            string adr = ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).I2CAdr;
            if (!suspendTextChangedEvent)
            {
                // A single typed character in an emptied box, such as "5", is rewritten to "0x5"
                // with the caret after the digit, and is then parsed as 5. Text of length 0 or 2,
                // such as "0x", goes to the reset branch instead.
                if (adr.Length > 2 || (adr.Length == 1 && adr != ""))
                {
                    if (adr.Length == 1)
                    {
                        suspendTextChangedEvent = true;
                        adr = "0x" + ((TextBoxBase)ssCtrl.TextBoxI2CAdr).Text;
                        ssCtrl.TextBoxI2CAdr.Text = adr;
                        ((TextBoxBase)ssCtrl.TextBoxI2CAdr).Select(3, 0);     // move caret to end of text
                        suspendTextChangedEvent = false;
                    }
                    try
                    {
                        // The cast to ushort keeps only the low 16 bits of a larger parsed value.
                        nConnectedTo.nI2CAddress = (ushort)ConverttoHex(adr);
                    }
                    catch (Exception)
                    {
                        // Text that is not valid hex shows an error and puts the box back to "0x".
                        // nI2CAddress keeps its previous value.
                        SigmaMessageBox.Show("I2C Address must be Hexadecimal", "Invalid Configuration", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ssCtrl.TextBoxI2CAdr.Text = "0x";
                    }
                }
                else
                {
                    // Rewrites the box to just "0x" and places the caret after the prefix, so the
                    // next keystroke follows it.
                    suspendTextChangedEvent = true;
                    ssCtrl.TextBoxI2CAdr.Text = "0x";
                    ((TextBoxBase)ssCtrl.TextBoxI2CAdr).Select(2, 0);     // move caret to end of text
                    suspendTextChangedEvent = false;
                }

            }
        }

        public override void PackData(Object sender, EventArgs evt)
        {
        }

        /// <summary>
        /// Closes the first open form whose Name equals formName. Returning straight after Close
        /// stops the foreach from continuing over Application.OpenForms once that collection has
        /// changed.
        /// </summary>
        private void closeForms(string formName)
        {
            foreach (Form openform in Application.OpenForms)
                if (openform.Name == formName)
                {
                    openform.Close();
                    return;
                }
        }

        public override void CloseChildForms()
        {
            // Child forms are matched by a name made of the document's Location joined to this
            // cell's Text.
            string Name = (Document as IDesignDoc).Location + Text;
            closeForms(Name);
        }

        /// <summary>
        /// Builds a fresh context menu on each request. Device-property and cut/copy/paste items
        /// are added only when the control is enabled and the layer is editable in an unfrozen
        /// document. A missing or read-only layer, or a frozen document, returns before EnableCell
        /// can run.
        /// </summary>
        protected override bool CreateContextMenu(GoInputEventArgs evt, GoView view)
        {
            cm = new Northwoods.Go.GoContextMenu(view);
            if (this.ControlEnable == true)
            {
                if (Layer == null || !Layer.AllowEdit || ((IDesignDoc)Document).IsFrozen)
                {
                    return true;
                }
                AddDevicePropertiesMenu(evt, view);
                Add7bitI2CAddrMenu(evt, view);
                AddCutCopyPasteMenuItems(evt, view);
            }
            // reset the Node
            if (((IDesignDoc)Document).IsFrozen != true && ((IDesignDoc)Document).password == null)   //not Auth Mode or A2B View
                EnableCell();
            return true;
        }

        /// <summary>
        /// Opens the property window only while the I2C box is checked; otherwise it shows an error
        /// asking for the address.
        /// </summary>
        public void OpenProps(object sender, EventArgs e)
        {
            if (((adi_a2b_peripheraldev_ss_ctrl)this.controlarr[0]).chkBxI2C.Checked == true)
                OpenPropWin();
            else
                SigmaMessageBox.Show("Please check the 7 bit I2C Address", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void OpenImportProps(object sender, EventArgs e)
        {
            try
            {
                // The dialog is shown before its title and filter are set, so it opens with
                // default settings.
                OpenFileDialog myOpenFileDialog1 = new OpenFileDialog();
                DialogResult result = myOpenFileDialog1.ShowDialog();
                myOpenFileDialog1.AddExtension = true;
                myOpenFileDialog1.Title = "Import Tunning File";
                myOpenFileDialog1.Filter = "SigmaPC files(*.*)|*.*";


            }
            catch (Exception ex)
            {
                SigmaMessageBox.Show("Import failed failure reason " + ex.Message);
            }
        }

        public void OpenExportProps(object sender, EventArgs e)
        {
            string str = "";
            try
            {
                SaveFileDialog mySaveFileDialog1 = new SaveFileDialog();
                mySaveFileDialog1.AddExtension = true;
                mySaveFileDialog1.Title = "Export Tunning File As";
                mySaveFileDialog1.Filter = "SigmaPC files(*.*)|*.*";
                mySaveFileDialog1.FileName = "Export";
                // Cancelling the save dialog, or ending up with an empty file name, returns
                // without writing anything.
                if (mySaveFileDialog1.ShowDialog() != DialogResult.OK)
                    return;
                string myFile = mySaveFileDialog1.FileName;
                str = myFile;

                if (str == string.Empty || str.Length == 0)
                    return;

            }
            catch (Exception ex)
            {
                SigmaMessageBox.Show("Export failed failure reason " + ex.Message);
            }
        }

        /// <summary>
        /// Adds one item to the cell's context menu, and that item calls OpenProps.
        /// </summary>
        protected void AddDevicePropertiesMenu(GoInputEventArgs evt, GoView view)
        {
            MenuItem props = new MenuItem("7-bit I2C Master address", new EventHandler(OpenProps));
            this.cm.MenuItems.Add(props);
        }

        protected void Add7bitI2CAddrMenu(GoInputEventArgs evt, GoView view)
        {
            MenuItem menuItem = new MenuItem();        
            menuItem.Text = "master i2c address";
            menuItem.Checked = true;
            menuItem.Enabled = false;
        }

        /*==================================================================
        * TOOL API:
        * Reserved for tool API to communicate with encapsulated algorithm
        * Hardware agnostic tools can use this API
        *===================================================================*/

        //set the inputs and outputs pins
        public bool SetSourceAndSinkPeripheralPins(bool bI2CPin, bool bTx0pin, bool bTx1pin, bool bRx0pin, bool bRx1pin)
        {
            // The result starts as true and is never changed, so callers always receive true.
            bool wasCellUpdated = true;
            ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).chkBxI2C.Checked = bI2CPin;
            ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).chkBxRx0Pin.Checked = bRx0pin;
            ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).chkBxRx1Pin.Checked = bRx1pin;
            ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).chkBxTx0Pin.Checked = bTx0pin;
            ((adi_a2b_peripheraldev_ss_ctrl)controlarr[0]).chkBxTx1Pin.Checked = bTx1pin;
            // Only the five check boxes are set here, in the order I2C, Rx0, Rx1, Tx0, Tx1. Pins
            // and nConnectedTo are not written directly.
            return wasCellUpdated;
        }
        
    }
}
