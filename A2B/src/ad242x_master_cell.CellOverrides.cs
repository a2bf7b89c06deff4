/*
 * Specializes a master node cell for parts with selectable receive and transmit pin roles, and
 * keeps the node's register fields in step with the pin labels shown on its control. CreateAlgCtrl
 * hooks the control's events to handlers here. The part-number, Rx and Tx handlers clear I2S and
 * PDM register bits and then set them again from the current label text. Those handlers clear the
 * algorithm's link-done flag, which OpenProps checks through CheckLinkDone before deciding whether
 * to compile the schematic. Serialization writes extra register fields and three pin-role flags,
 * and loading restores pin 4's tooltip name from one of those flags. Other entry points open the
 * property window, paste register groups from the clipboard and import an XML configuration.
 */
#region include files
using System;
using System.Drawing;
using System.IO;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Northwoods.Go;
using System.Runtime.Serialization;
using A2B.utility;
using Analog.BaseLib.Algorithm;
using Analog.BaseLib.Cell;
using Analog.BaseLib.Pin;
using Analog.Logging;
#endregion

namespace A2B
{
    /// <summary>
    /// SigmaStudio master Node on canvas instance parameter implementation class
    /// </summary>
    public partial class ad242x_master_cell : a2b_master_cell
    {
        #region serialize
        /// <summary>
        /// Override the base class method to initialize more members
        /// </summary>
        public override void FinishDeserialize()
        {
            // Any exception from the base restore or the pin lookup is shown in a message box
            // rather than thrown, so loading the document carries on.
            try
            {
                base.FinishDeserialize();
                // bTx1AsRx1 was written by GetObjectData from the Tx1 label, so pin 4's tooltip
                // name comes back to match the saved label; m_TxPinChanged later compares this
                // name with the name of the linked pin.
                if (bTx1AsRx1)
                {
                    ((Analog.BaseLib.Pin.BasePin)base.AlgStack[0].Pins[4]).GPToolTipName = "RX1";
                }
                else
                {
                    ((Analog.BaseLib.Pin.BasePin)base.AlgStack[0].Pins[4]).GPToolTipName = "TX1";
                }
                // The high-power switch setting is forced to zero after the base restore on every
                // load, whatever value was saved.
                nNode.nHighPwrSwitchCfg = 0;
            }
            catch (Exception e)
            {
                SigmaMessageBox.Show("ADI_A2B_GUI:settings: ad242x_master_cell finishDeserialize error: " + e.Message);
            }
        }

        /// <summary>
        /// Override the base class for default serialization
        /// </summary>
        /// <param name="info">SerializationInfo</param>
        /// <param name="context">StreamingContext</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base data is written first; each extra entry is keyed by the string of its member
            // path.
            base.GetObjectData(info, context);
            info.AddValue("nNode.oProperties.nCTLRegister.nREG_AD242X0_BMMCFG", nNode.oProperties.nCTLRegister.nREG_AD242X0_BMMCFG);
            info.AddValue("nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE", nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE);
            info.AddValue("nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL", nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL);
            info.AddValue("nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG", nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG);
            info.AddValue("nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG", nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG);
            info.AddValue("nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN", nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN);
            info.AddValue("nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK", nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK);
            info.AddValue("nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK", nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK);
            info.AddValue("nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK", nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK);
            info.AddValue("nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK", nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK);
            info.AddValue("nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK", nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK);
            info.AddValue("nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK", nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK);
            info.AddValue("nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK", nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK);
            info.AddValue("nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK", nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK);
            info.AddValue("nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODDAT", nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODDAT);
            info.AddValue("nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV", nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV);
            info.AddValue("nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2", nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2);

            /*OTHER CONFIG TAGS*/
            try
            {
                // The three pin-role flags are recomputed from the control's current label text
                // just before saving, so the saved flags follow the UI rather than any earlier
                // field value. Any Rx0 label other than exactly ASI counts as PDM0.
                if (((adi_a2b_masterAd242x_ctrl)controlarr[0]).lblRx0.Text == "ASI")
                {
                    bRx0AsPDM0 = false;
                }
                else
                {
                    bRx0AsPDM0 = true;
                }

                // Any Rx1 label other than exactly RX1 counts as PDM1.
                if (((adi_a2b_masterAd242x_ctrl)controlarr[0]).lblRx1.Text == "RX1")
                {
                    bRx1AsPDM1 = false;
                }
                else
                {
                    bRx1AsPDM1 = true;
                }
                // A Tx1 label other than TX1 marks the pin as a second receive pin;
                // FinishDeserialize uses this flag to name pin 4.
                if (((adi_a2b_masterAd242x_ctrl)controlarr[0]).lblTx1.Text == "TX1")
                {
                    bTx1AsRx1 = false;
                }
                else
                {
                    bTx1AsRx1 = true;
                }
                // These writes sit inside the try, so if the control cast or a label lookup
                // throws, none of the three flags is written.
                info.AddValue("bRx0AsPDM0", bRx0AsPDM0);
                info.AddValue("bRx1AsPDM1", bRx1AsPDM1);
                info.AddValue("bTx1AsRx1", bTx1AsRx1);
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Clears the link done flag of the node algorithm
        /// </summary>
        protected override void DisableLinkDone()
        {
            ((a2b_mnode_basealgo)base.AlgStack[0]).bLinkDone = false;
        }
        /// <summary>
        /// Event for the part number change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void m_PartNumValueChanged(object sender, EventArgs e)
        {
            // The previous part type is kept so that the reset below runs only when the selection
            // actually changes the part.
            NodeProperties.RALDAREN_A2B_PART_NUM_TYPE currentPartType = nNode.ePartNum;
            // Each combo index maps to a part type plus product and version ID register values.
            // Any index outside 0 to 2, such as -1 when nothing is selected, gets the same values
            // as index 0.
            switch (((adi_a2b_masterAd242x_ctrl)sender).cmbxPartNum.SelectedIndex)
            {
                case 0:
                    {
                        nNode.ePartNum = NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425;
                        nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 0x25;
                        nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0x02;
                        break;
                    }
                case 1:
                    {
                        nNode.ePartNum = NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428;
                        nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 0x28;
                        nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0x00;
                        break;
                    }
                case 2:
                    {
                        nNode.ePartNum = NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429;
                        nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 0x29;
                        nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0x00;
                        break;
                    }
                default:
                    {
                        nNode.ePartNum = NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425;
                        nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 0x25;
                        nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0x02;
                        break;
                    }
            }
            //restet the configuration when part num changed
            if (currentPartType != nNode.ePartNum)
            {
                // Changing the part deactivates the node and greys the control.
                nNode.bActive = 0;
                ((adi_a2b_masterAd242x_ctrl)sender).BackColor = System.Drawing.SystemColors.ControlDark;
                // Extra cleanup runs only when the previous part type was one of those chosen by
                // index 1 or 2. Pin 4 goes back to TX1, and m_TxPinChanged removes a link whose
                // two ends now share a name. The register masks then clear bits. For example,
                // I2SGCFG &= 0xF7 clears only bit 0x08, the bit UpdateRx1Info sets when Tx1 is
                // used as RX1.
                if (currentPartType == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 ||
                    currentPartType == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429)
                {
                    ((Analog.BaseLib.Pin.BasePin)base.AlgStack[0].Pins[4]).GPToolTipName = "TX1";
                    m_TxPinChanged(sender, e);
                    // PLLCTL is zeroed outright; the lines below keep every bit except the ones
                    // their masks clear.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = 0;
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= 0xF7;
                    nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE &= 0xCF;
                    nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL &= 0x3F;
                    nNode.oProperties.nCTLRegister.nREG_A2B_CONTROL &= 0xE7;
                    nNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL &= 0x7C;
                    nNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL &= 0x7C;
                }
            }
            // This runs on every call, even when the part did not change.
            DisableLinkDone();
        }

        /// <summary>
        /// Event for Rx pin changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void m_RxPinChanged(object sender, EventArgs e)
        {
            // The masks clear I2SCFG bits 0x33, PDMCTL bits 0x05 and I2SGCFG bit 0x08, which are
            // the complements of 0xCC, 0xFA and 0xF7. The Update calls below only set bits, so
            // this step stops an old pin role from leaving its bit behind.
            DisableLinkDone();
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xCC;
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFA;
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= 0xF7;
            // UpdateRx1Info is called once for each pin index because each call acts only on the
            // branch that matches 3 or 5.
            UpdateRx0Info();
            UpdateRx1Info(3);
            UpdateRx1Info(5);
        }

        /// <summary>
        /// Sets I2SCFG bit 0x10 when the Rx0 label reads ASI and otherwise sets PDMCTL bit 0x01. It
        /// never clears bits, so callers must clear them first, as m_RxPinChanged does.
        /// </summary>
        public void UpdateRx0Info()
        {
            if (((adi_a2b_master_ctrl)controlarr[0]).lblRx0.Text == "ASI")
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x10;
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x01;
            }
        }

        /// <summary>
        /// pinIndex 3 reads the Rx1 label: RX1 sets I2SCFG 0x20, PDM1 sets PDMCTL 0x04, and any
        /// other text sets nothing. pinIndex 5 reads the Tx1 label and sets I2SGCFG 0x08 when it
        /// says RX1. Any other index changes nothing, and no bit is ever cleared here.
        /// </summary>
        public void UpdateRx1Info(int pinIndex)
        {
            adi_a2b_master_ctrl ctrl = (adi_a2b_master_ctrl)controlarr[0];
            if (ctrl.lblRx1.Text == "RX1" && pinIndex == 3)
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x20;
            }
            else if (ctrl.lblRx1.Text == "PDM1" && pinIndex == 3)
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x04;
            }
            //for rx1
            if (ctrl.lblTx1.Text == "RX1" && pinIndex == 5)
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x08;
            }
        }

        /// <summary>
        /// Event handling for Tx pin changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void m_TxPinChanged(object sender, EventArgs e)
        {
            // Pin 4's tooltip follows the Tx1 label only when the control reports one of the two
            // part-number strings tested here. For any other part the name is left as it is.
            if (((adi_a2b_masterAd242x_ctrl)sender).sPartNumber == "AD2428" || ((adi_a2b_masterAd242x_ctrl)sender).sPartNumber == "AD2429")
            {
                if (((adi_a2b_masterAd242x_ctrl)sender).lblTx1.Text == "RX1")
                {
                    ((Analog.BaseLib.Pin.BasePin)base.AlgStack[0].Pins[4]).GPToolTipName = "RX1";
                }
                else
                {
                    ((Analog.BaseLib.Pin.BasePin)base.AlgStack[0].Pins[4]).GPToolTipName = "TX1";
                }
            }

            // When pin 4 is linked and its name now equals the name of the pin at the other end,
            // the first link on the port is removed from the document, so pin 4 is not left wired
            // to a pin with the same name.
            if (((GoPort)((Analog.BaseLib.Pin.BasePin)base.AlgStack[0].Pins[4])).LinksCount > 0)
            {
                string pinName = ((Analog.BaseLib.Pin.BasePin)base.AlgStack[0].Pins[4]).GPToolTipName;
                string linkedPinName = ((Analog.BaseLib.Pin.BasePin)base.AlgStack[0].Pins[4]).LinkedPin.GPToolTipName;
                if (pinName == linkedPinName)
                {
                    GoPortLinkEnumerator LinkEnum = (GoPortLinkEnumerator)((GoPort)((Analog.BaseLib.Pin.BasePin)base.AlgStack[0].Pins[4])).Links;
                    LinkEnum.MoveNext();
                    IGoLink link1 = LinkEnum.Current;
                    base.Document.Remove((GoObject)link1);
                }
            }

            // Bit 0x08 is cleared and then set again by UpdateRx1Info(5) only if the Tx1 label now
            // reads RX1.
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= 0xF7;
            UpdateRx1Info(5);
            DisableLinkDone();
        }

        /// <summary>
        /// Create control for this node
        /// </summary>
        /// <param name="repcount"></param>
        /// <returns>Control</returns>
        public override Control CreateAlgCtrl(int repcount)
        {
            // Each change event of the new control is hooked to a handler on this cell, so edits
            // in the UI flow into nNode.
            adi_a2b_masterAd242x_ctrl masterCtrl = new adi_a2b_masterAd242x_ctrl();
            masterCtrl.PartNumValueChanged += new EventHandler(m_PartNumValueChanged);
            masterCtrl.CheckBoxI2CCheckChanged += new EventHandler(m_CheckBoxI2CCheckChanged);
            masterCtrl.CheckBoxRx0CheckChanged += new EventHandler(m_CheckBoxRx0CheckChanged);
            masterCtrl.CheckBoxRx1CheckChanged += new EventHandler(m_CheckBoxRx1CheckChanged);
            masterCtrl.CheckBoxTx0CheckChanged += new EventHandler(m_CheckBoxTx0CheckChanged);
            masterCtrl.CheckBoxTx1CheckChanged += new EventHandler(m_CheckBoxTx1CheckChanged);
            masterCtrl.TxPinChanged += new EventHandler(m_TxPinChanged);
            masterCtrl.RxPinChanged += new EventHandler(m_RxPinChanged);
            return masterCtrl;
        }

        /// <summary>
        /// OpenProperty dialog when double click or right click an node.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OpenProps(object sender, EventArgs e)
        {
            // The window key joins the document location and the node text, so each node in each
            // document has its own window name. The loops below use it to find a window that is
            // already open.
            string keyName = ((Analog.BaseLib.IDesignDoc)Document).Location + Text;
            Boolean property_form_opened = false;
            string npropnameh = Text + ": Node";
            string npropname = npropnameh + " " + nNode.sVersionNum;
            controlarr[0].Enabled = false;
            AD2410 dspnames;
            dspnames = ((AlgStack[0] as BaseAlgorithm).Dsp) as AD2410;
            //Closes all other property forms associated with this node
            FormCollection formlist = System.Windows.Forms.Application.OpenForms;
            {
                // The loop walks backward because closing a form removes it from OpenForms. It
                // closes forms whose title names this node, except register views and the window
                // named by keyName.
                for (int i = formlist.Count - 1; i > 0; --i)
                {
                    if (formlist[i].Text.Contains(npropnameh) & (!formlist[i].Text.Contains("Node Register: ")) & (formlist[i].Name != keyName))
                    {
                        formlist[i].Close();
                    }
                }
            }
            // If this node's window is already open, it is only focused and no new window is made.
            foreach (Form frmOpen in formlist)
            {
                if (frmOpen.Name == keyName)
                {
                    property_form_opened = true;
                    frmOpen.Focus();
                    break;
                }
            }
            if (property_form_opened == false)
            {
                bool results = true;
                // A compile runs only when the link-done check fails. The pin and part handlers in
                // this class clear that flag.
                if (!CheckLinkDone())
                {
                    results = SchematicInfo.CompileCurrentSchematic();
                }
                if (results == true)
                {
                    controlarr[0].Enabled = false;
                    // Bandwidth is recalculated only when the shared graph exists.
                    if (NodeProperties.ADI_A2B_SharedObjects.A2BGraph != null)
                        CalcBandwidth();
                    nNode.NodeName = Text;
                    // nNode is passed by ref, so the window works on this cell's own node field.
                    zaltemex42xnodeproperties_win master_props = new zaltemex42xnodeproperties_win(ref nNode, dspnames);
                    master_props.Name = keyName;
                    master_props.CalcBandwidth_Event += new EventHandler(ndlvlStreamView_CalcBandwidth);
                    master_props.FormClosed += new FormClosedEventHandler(a_FormClosed);
                    master_props.RegisterView_Event += new EventHandler(nregisterValChanged);
                    // The version suffix is added to the title only when a version string is set.
                    if (nNode.sVersionNum == "")
                        master_props.Text = npropnameh;
                    else
                        master_props.Text = npropname;
                    property_form_opened = true;
                    master_props.Show();
                    return;
                }
                else
                {
                    // On a compile failure the control is enabled again and no window opens.
                    SigmaMessageBox.Show("Schematic has error! Open Properties Failed.", "A2B Information:properties", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    controlarr[0].Enabled = true;
                    return;
                }
            }
            //bringtoFront
            System.Windows.Forms.Application.OpenForms[keyName].Focus();
        }

        /// <summary>
        /// Deserialize the node configuration from the clipboard to canvas
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void PasteDeviceProperties(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens unless the clipboard holds data under this custom format name. A
                // different part type asks the user first, while a different node type stops the
                // paste without a prompt.
                if (Clipboard.ContainsData("ADI_A2B_NODE"))
                {
                    NodeProperties.ADI_A2B_NODE target_node = (NodeProperties.ADI_A2B_NODE)Clipboard.GetData("ADI_A2B_NODE");
                    if (target_node.ePartNum != nNode.ePartNum)
                    {
                        // The shared enum-name prefix is removed so the prompt shows only the rest
                        // of each part name.
                        var copyPartString = target_node.ePartNum.ToString().Replace("RALDAREN_A2B_AD", "");
                        var currentPartString = nNode.ePartNum.ToString().Replace("RALDAREN_A2B_AD", "");
                        var result = SigmaMessageBox.Show("Paste " + copyPartString + " Properties to " + currentPartString + " Node, Do you want to continue?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.No) return;
                    }
                    if (target_node.eType != nNode.eType)
                    {
                        return;
                    }

                    //CTL
                    nNode.oProperties.nCTLRegister = target_node.oProperties.nCTLRegister;
                    //STAT
                    nNode.oProperties.nSTATRegister = target_node.oProperties.nSTATRegister;
                    //INT
                    nNode.oProperties.nINTRegister = target_node.oProperties.nINTRegister;
                    //PRBS
                    nNode.oProperties.nPRBSRegister = target_node.oProperties.nPRBSRegister;
                    //GPIOD
                    nNode.oProperties.nGPIODRegister = target_node.oProperties.nGPIODRegister;
                    /////////
                    nNode.oProperties.nMailBoxRegister = target_node.oProperties.nMailBoxRegister;
                    //TUNING
                    nNode.oProperties.nTUNINGRegister = target_node.oProperties.nTUNINGRegister;
                    //SHADOW
                    nNode.oProperties.nSHADOWRegister = target_node.oProperties.nSHADOWRegister;
                    //I2C_I2S
                    nNode.oProperties.nI2CI2SRegister = target_node.oProperties.nI2CI2SRegister;
                    //PIN_IO
                    nNode.oProperties.nPINIORegister = target_node.oProperties.nPINIORegister;
                    //CHIP_TSTRegister
                    nNode.oProperties.nCHIPTSTRegister = target_node.oProperties.nCHIPTSTRegister;
                    //EFUSERegister
                    nNode.oProperties.nEFUSERegister = target_node.oProperties.nEFUSERegister;
                    //not need to sync BBSCTL

                    if (target_node.eGen == NodeProperties.RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES)
                    {
                        /////CLKCFG TO GPIO
                        if ((target_node.oProperties.nPINIORegister.nREG_A2B_CLKCFG & 0x01) == 0x01)
                        {
                            // This applies only when the source node belongs to the older
                            // generation. Its CLKCFG bit 0x01 sets bit 0x80 in this node's
                            // CLK2CFG, which the register group copy above already brought over.
                            nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= 0x80;
                        }
                        // If the source has CLKCFG bit 0x02 clear, bit 0x01 of CLK2CFG is set. For
                        // example, source CLKCFG 0x01 passes both tests, so CLK2CFG gains 0x81.
                        if ((target_node.oProperties.nPINIORegister.nREG_A2B_CLKCFG & 0x02) != 0x02)
                        {
                            nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= 0x01;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Open import dialog and import the configuration from XML file to current panel.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OpenImportProps(object sender, EventArgs e)
        {
            try
            {
                //File XML -> g_masterpanel
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.AddExtension = true;
                openFileDialog.Title = "SDMOpen";
                openFileDialog.Filter = "A2B Configuration File(*.xml)|*.xml"; ;
                {
                    // The import runs when the signature check passes, or when it fails and the
                    // user answers Yes to the warning. Both paths then clear link-done, refresh
                    // the pin labels from the imported part and update the I2S checkboxes.
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        //Validate Signature
                        if (XmlSign.VerifyXml(openFileDialog.FileName))
                        {
                            // The labels are refreshed only after the import, so they reflect the
                            // part type that was just loaded into nNode.
                            ImportMasterNodeConfigFile(openFileDialog.FileName);
                            DisableLinkDone();
                            //set the label
                            ((adi_a2b_master_Base_ctrl)controlarr[0]).PinLabelUpdateFromPartNum(ref nNode);

                            UpdateI2SPinCheckBoxStatus(this);
                        }
                        else
                        {
                            if (SigmaMessageBox.Show(XmlSign.WarningMsg, "A2B Information:properties", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                ImportMasterNodeConfigFile(openFileDialog.FileName);
                                DisableLinkDone();
                                //set the label
                                ((adi_a2b_master_Base_ctrl)controlarr[0]).PinLabelUpdateFromPartNum(ref nNode);

                                UpdateI2SPinCheckBoxStatus(this);
                            }
                        }
                    }
                }
            }
            catch (Exception el)
            {
                // Any failure in the dialog or the import is reported in a message box.
                SigmaMessageBox.Show("Error (open prop):" + ":" + el.Message);
            }
        }

        /// <summary>
        /// Initial NODE ADR = 0xffff and TXRX switch between TX and RX configuration.
        /// </summary>
        public override void AutoCalcPropertyInit()
        {
            // Prepares the node for automatic calculation. The ID is set to 0xffff, the same Rx
            // bits as in m_RxPinChanged are cleared without being set again from the labels, SWCTL
            // bit 0x01 is set, the processor ID is marked invalid and the connection count is
            // zeroed.
            nNode.nID = 0xffff;
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xCC;
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFA;
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= 0xF7;
            nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL |= 0x01;
            nNode.nProcessorID = NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID;
            nNode.nConnectedToCount = 0;
        }

        /// <summary>
        /// Update the master node ctrl part num information
        /// </summary>
        public void UpdateMasterCtrlPartNumber(NodeProperties.RALDAREN_A2B_PART_NUM_TYPE ePartNum)
        {
            ((adi_a2b_masterAd242x_ctrl)controlarr[0]).cmbxPartNum.SelectedIndex = (int)nNode.ePartNum;
        }
    }
}
