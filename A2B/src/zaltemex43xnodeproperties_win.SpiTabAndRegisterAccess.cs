/*
 * Loads a node's SPI and data-tunnel register values into the SPI tab controls and sends user
 * edits back to the node's register model and, when connected, to the hardware. PopulateSpi
 * decodes bit fields with GetRegfield and sets buttons, combos, LEDs and the clock text.
 * RemoveSpiTabEvents and AddSpiTabEvents detach and reattach the tab's handlers. Writes go through
 * SetRegfield or SetReg, which act only while bReadyToUpdate is true, into UpdateToRegister.
 * UpdateToRegister does a read-modify-write on the local node or on every selected node, then
 * calls WriteToA2BRegister for the hardware. The generic tab helpers map between register names
 * and addresses for the register name combo.
 */
using Analog.Logging;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A2B
{
    public partial class zaltemex43xnodeproperties_win : Form
    {
        #region SPI & DT GUI UPDATE FUNCTIONS

        /// <summary>
        /// Detaches each SPI tab handler that AddSpiTabEvents attaches, so control values can be
        /// set from code without the handlers running. Removing with a newly created delegate works
        /// because delegates with the same target and method compare equal.
        /// </summary>
        private void RemoveSpiTabEvents()
        {
            txtBxSpiCfgSpiMode.TextChanged -= new EventHandler(this.txtBxSpiCfgSpiMode_TextChanged);
            btnSpiCfgSpiCpol.Click -= new EventHandler(this.btnSpiCfgSpiCpol_Click);
            btnSpiCfgSpiCpha.Click -= new EventHandler(this.btnSpiCfgSpiCpha_Click);
            btnSpiPinCfgSpiGpioEn.Click -= new EventHandler(this.btnSpiPinCfgSpiGpioEn_Click);
            nupSpiDivCkDiv.ValueChanged -= new EventHandler(this.nupSpiDivCkDiv_ValueChanged);
            numUpDwnSpiFdSizeFdSize.ValueChanged -= new EventHandler(this.numUpDwnSpiFdSizeFdSize_ValueChanged);
            cmbBxSpiFdTargNode.SelectedIndexChanged -= new EventHandler(this.cmbBxSpiFdTargNode_SelectedIndexChanged);
            cmbBxSpiFdTargSsel.SelectedIndexChanged -= new EventHandler(this.cmbBxSpiFdTargSsel_SelectedIndexChanged);
            cmbBxSpiCfgSpiFdSs.SelectedIndexChanged -= new EventHandler(this.cmbBxSpiCfgSpiFdSs_SelectedIndexChanged);
            cmbBxSpiCfgTnlOwner.SelectedIndexChanged -= new EventHandler(this.cmbBxSpiCfgTnlOwner_SelectedIndexChanged);
            cmbBxDtCfg.SelectedIndexChanged -= new EventHandler(this.cmbBxDtCfg_SelectedIndexChanged);
            cmbBxSpiPinCfgSpiGpioSel.SelectedIndexChanged -= new EventHandler(this.cmbBxSpiPinCfgSpiGpioSel_SelectedIndexChanged);
            chkLstBxSpiInt.ItemCheck -= new ItemCheckEventHandler(this.chkLstBxSpiInt_ItemChecked);
            btnSpiCfgEnFdCs.Click -= new EventHandler(this.btnSpiCfgEnFdCs_Click);
            btnDtCgfDtEn.Click -= new EventHandler(this.btnDtCgfDtEn_Click);
        }
        /// <summary>
        /// Setting the mode also drives the SPI config group. Only the exact text "DISABLED" greys
        /// it out with the window colour; any other text, including empty, enables it with the mint
        /// background.
        /// </summary>
        public string SpiMode
        {
            get
            {
                return txtBxSpiCfgSpiMode.Text;
            }
            set
            {
                txtBxSpiCfgSpiMode.Text = value;
                if (value == "DISABLED")
                {
                    gpSpiCfg.Enabled = false;
                    gpSpiCfg.BackColor = SystemColors.Window;
                }
                else
                {
                    gpSpiCfg.Enabled = true;
                    gpSpiCfg.BackColor = Color.MintCream;
                }
            }
        }
        public string DtOwner
        {
            get
            {
                // Returns an empty string when nothing is selected instead of dereferencing a null
                // item.
                return (cmbBxSpiCfgTnlOwner.SelectedItem != null) ? cmbBxSpiCfgTnlOwner.SelectedItem.ToString() : "";
            }
            set
            {
                cmbBxSpiCfgTnlOwner.SelectedItem = value;
            }
        }

        //function to change the color and text of passed button
        //toggle flag if it is enabled
        private int changeBtnProp(ref Button txtBxIn)
        {
            // Toggles between the two states and returns the new one: 1 for ENABLED, 0 for
            // DISABLED. A button showing any other text is left unchanged and 0 is returned, which
            // looks the same to the caller as a switch to DISABLED.
            if (txtBxIn.Text == "ENABLED")
            {
                txtBxIn.Text = "DISABLED";
                txtBxIn.BackColor = Color.LightCoral;
                return 0;
            }
            else if (txtBxIn.Text == "DISABLED")
            {
                txtBxIn.Text = "ENABLED";
                txtBxIn.BackColor = Color.LightGreen;
                return 1;
            }
            return 0;
        }

        //based on value enable or dissable button
        private void SetBtnProp(ref Button txtBxIn, int val)
        {
            // Any nonzero value, not just 1, shows ENABLED, so a field read with GetRegfield can
            // be passed straight in.
            if (val == 0)
            {
                txtBxIn.Text = "DISABLED";
                txtBxIn.BackColor = Color.LightCoral;
            }
            else
            {
                txtBxIn.Text = "ENABLED";
                txtBxIn.BackColor = Color.LightGreen;
            }
        }

        #region INIT_SPI_TAB_CTRLS
        /// <summary>
        /// Rebuilds the whole SPI tab from lclNode's register copies and function assignments.
        /// Setting control values here raises the tab's change handlers unless they have been
        /// detached first with RemoveSpiTabEvents.
        /// </summary>
        private void PopulateSpi()
        {
            // Each select LED turns green only when its pin's function assignment equals the one
            // string compared on that line; each pin is checked against a different string.
            picBxSS0.Image = (GetFuncAssign("A2B_FUNC_OUTPUT_SS0") == "A2B_SPI_INACTIVE_HIGH") ?
                             A2B.Properties.Resources.Green_led : A2B.Properties.Resources.Red_led;
            picBxSS1.Image = (GetFuncAssign("A2B_FUNC_OUTPUT_SS1") == "A2B_SPI_INACTIVE_LOW") ?
                             A2B.Properties.Resources.Green_led : A2B.Properties.Resources.Red_led;
            picBxSS2.Image = (GetFuncAssign("A2B_FUNC_OUTPUT_SS2") == "A2B_SPI_HI_Z") ?
                             A2B.Properties.Resources.Green_led : A2B.Properties.Resources.Red_led;

            //update MODE to appear in algo
            if (GetFuncAssign("A2B_FUNC_SPICSEN") == "A2B_SPI_MASTER")
            {
                // The master and slave settings of the chip-select function set the mode. Every
                // other assignment, including none, disables the SPI group through the SpiMode
                // setter.
                SpiMode = "master";
            }
            else if (GetFuncAssign("A2B_FUNC_SPICSEN") == "A2B_SPI_SLAVE")
            {
                SpiMode = "slave";
            }
            else
            {
                SpiMode = "DISABLED";
            }
            //update TunnelOwner to appear in algo
            if (GetFuncAssign("A2B_FUNC_SPICSEN") == "A2B_SPI_MASTER")
            {
                // The owner follows the same assignment but uses capitalised text, unlike the
                // lower-case mode text above.
                DtOwner = "Master";
            }
            else if (GetFuncAssign("A2B_FUNC_SPICSEN") == "A2B_SPI_SLAVE")
            {
                DtOwner = "Slave";
            }
            else
            {
                DtOwner = "DISABLED";
            }

            // The check list runs from the highest mask bit down, so bit i goes to item Count-1-i.
            // With 8 items, bit 0 sets item 7 and bit 7 sets item 0; each GetRegfield call
            // isolates one bit and returns 0 or 1.
            for (int nBitPos = chkLstBxSpiInt.Items.Count - 1, i = 0; i < chkLstBxSpiInt.Items.Count; i++)
            {
                chkLstBxSpiInt.SetItemChecked(nBitPos, (GetRegfield(lclNode.oProperties.nSpiRegister.nREG_A2B_SPIMSK, 0x1U << (int)i, (uint)i) != 0));
                nBitPos -= 1;
            }

            // The enable buttons come from single bits: DTCFG bit 0, SPIPINCFG bit 3 and SPICFG
            // bit 5.
            SetBtnProp(ref btnDtCgfDtEn, GetRegfield(lclNode.oProperties.nDataTunlRegister.nREG_A2B_DTCFG, 0x01, 0));
            SetBtnProp(ref btnSpiPinCfgSpiGpioEn, GetRegfield(lclNode.oProperties.nSpiRegister.nREG_A2B_SPIPINCFG, 0x08, 0x03));
            SetBtnProp(ref btnSpiCfgEnFdCs, GetRegfield(lclNode.oProperties.nSpiRegister.nREG_A2B_SPICFG, 0x20, 0x05));

            // The GPIO selector and its label are shown only while the GPIO enable button reads
            // ENABLED.
            if (btnSpiPinCfgSpiGpioEn.Text == "ENABLED")
            {
                cmbBxSpiPinCfgSpiGpioSel.Enabled = true;
                cmbBxSpiPinCfgSpiGpioSel.Visible = lblVia.Visible = true;
            }
            else if (btnSpiPinCfgSpiGpioEn.Text == "DISABLED")
            {
                cmbBxSpiPinCfgSpiGpioSel.Enabled = false;
                cmbBxSpiPinCfgSpiGpioSel.Visible = lblVia.Visible = false;
            }

            // Both two-bit fields (bits 7:6) are clamped to 2, so a raw 3 shows as index 2. For
            // example, 0xD4 & 0xC0 gives 0xC0, which shifted right 6 gives 3 and is shown as index
            // 2.
            cmbBxSpiFdTargSsel.SelectedIndex = (int)Math.Min(GetRegfield(lclNode.oProperties.nSpiRegister.nREG_A2B_SPIFDTARG, 0xC0, 0x06), (ushort)0x02);
            cmbBxSpiCfgSpiFdSs.SelectedIndex = (int)Math.Min(GetRegfield(lclNode.oProperties.nSpiRegister.nREG_A2B_SPICFG, 0xC0, 0x06), (ushort)0x02);

            // Index 0 of the full-duplex select combo disables and greys the full-duplex register
            // panel; any other index enables it.
            if (cmbBxSpiCfgSpiFdSs.SelectedIndex == 0)
            {
                panRegFD.Enabled = false;
                panRegFD.BackColor = SystemColors.Control;
            }
            else
            {
                panRegFD.Enabled = true;
                panRegFD.BackColor = Color.MintCream;
            }

            // Bits 2:0 are clamped to the last item, so a value beyond the list length still
            // selects an existing entry.
            cmbBxSpiPinCfgSpiGpioSel.SelectedIndex = Math.Min((int)GetRegfield(lclNode.oProperties.nSpiRegister.nREG_A2B_SPIPINCFG, 0x07, 0x00), cmbBxSpiPinCfgSpiGpioSel.Items.Count - 1);

            // The target node is SPIFDTARG bit 5 and the slot is bits 3:0. With bit 5 set, the
            // first item is chosen. Otherwise the slot is shifted past that item, so slot 2
            // selects index 3.
            int tempSpiTgtNode = GetRegfield(lclNode.oProperties.nSpiRegister.nREG_A2B_SPIFDTARG, 0x20, 0x05), tempSpiTgtSlot = GetRegfield(lclNode.oProperties.nSpiRegister.nREG_A2B_SPIFDTARG, 0xF, 0x00);
            cmbBxSpiFdTargNode.SelectedIndex = (tempSpiTgtNode > 0) ? 0 : tempSpiTgtSlot + 1;

            // NumericUpDown throws ArgumentOutOfRangeException if the register value lies outside
            // the control's Minimum to Maximum range.
            numUpDwnSpiFdSizeFdSize.Value = lclNode.oProperties.nSpiRegister.nREG_A2B_SPIFDSIZE;

            // DTCFG bits 2 and 1 choose the tunnel mode index. Bit 2 gives 2, otherwise bit 1
            // gives 1, otherwise 0; bit 2 wins when both are set.
            int dbcc = GetRegfield(lclNode.oProperties.nDataTunlRegister.nREG_A2B_DTCFG, 0x04, 0x02), nOneBit = GetRegfield(lclNode.oProperties.nDataTunlRegister.nREG_A2B_DTCFG, 0x02, 0x01);
            cmbBxDtCfg.SelectedIndex = (dbcc > 0) ? 2 : ((nOneBit > 0) ? 1 : 0);

            // When both bits are set, UpdateDtcfg runs with bReadyToUpdate raised, so that
            // SetRegfield and SetReg, which do nothing while it is false, take effect. The flag is
            // then forced to false whatever it was before.
            if ((dbcc&nOneBit) == 1)
            {
                bReadyToUpdate = true;
                UpdateDtcfg(false);
                bReadyToUpdate = false;
            }

            // SPICFG bit 3 selects the phase label and bit 4 the polarity label. A set bit gives a
            // transparent background; a clear bit gives the highlighted caption colour.
            UInt16 nTnlCpha = GetRegfield(lclNode.oProperties.nSpiRegister.nREG_A2B_SPICFG, 0x08, 0x03);
            int nTnlCpol = GetRegfield(lclNode.oProperties.nSpiRegister.nREG_A2B_SPICFG, 0x10, 0x04);

            if (nTnlCpha == 1)
            {
                btnSpiCfgSpiCpha.Text = "TXEDG";
                btnSpiCfgSpiCpha.BackColor = Color.Transparent;
            }
            else
            {
                btnSpiCfgSpiCpha.Text = "RXEDG";
                btnSpiCfgSpiCpha.BackColor = SystemColors.GradientActiveCaption;
            }

            if (nTnlCpol == 1)
            {
                btnSpiCfgSpiCpol.Text = "SCLK fallng";
                btnSpiCfgSpiCpol.BackColor = Color.Transparent;
            }
            else
            {
                btnSpiCfgSpiCpol.Text = "SCLK rising";
                btnSpiCfgSpiCpol.BackColor = SystemColors.GradientActiveCaption;
            }

            // SPICFG bit 2 gives owner index 0 or 1.
            cmbBxSpiCfgTnlOwner.SelectedIndex = GetRegfield(lclNode.oProperties.nSpiRegister.nREG_A2B_SPICFG, 0x04, 0x02);

            // Raw divider values 0 to 3 all display as 4, and larger values display as raw+1, so
            // raw 5 shows 6. The next line writes Value-1 straight into the model, which turns raw
            // 0 to 2 into 3 there. That assignment bypasses SetRegfield, so bReadyToUpdate does
            // not gate it.
            nupSpiDivCkDiv.Value = (lclNode.oProperties.nSpiRegister.nREG_A2B_SPICKDIV >= 3) ? lclNode.oProperties.nSpiRegister.nREG_A2B_SPICKDIV + 1 : 4;    //update GUI to reflect actual value applied internally, not the raw value on target os to reflect 0:3 as same
            lclNode.oProperties.nSpiRegister.nREG_A2B_SPICKDIV = (UInt16)(nupSpiDivCkDiv.Value - 1);

            // The SPI clock is 49.152 divided by the shown divider, rounded to three decimals. A
            // divider of 4 gives 12.288 and a divider of 6 gives 8.192.
            txtBxSpiFreq.Text = (Math.Round((49.152 / (float)nupSpiDivCkDiv.Value), 3)).ToString() + " Mhz";

            UpdateDtCtrlsForAutoCalc();
        }

        private void UpdateDtCtrlsForAutoCalc()
        {
            // While the shared stream settings calculate slots automatically, the tunnel mode
            // combo and enable button are locked so they cannot be edited here.
            if (NodeProperties.ADI_A2B_SharedObjects.StreamSettings.bAutoSlotCalc)
            {
                cmbBxDtCfg.Enabled = false;
                btnDtCgfDtEn.Enabled = false;
            }
            else
            {
                cmbBxDtCfg.Enabled = true;
                btnDtCgfDtEn.Enabled = true;
            }
        }
        #endregion INIT_SPI_TAB_CTRLS

        //private function to add events back to each controls in SPI TAb
        private void AddSpiTabEvents()
        {
            txtBxSpiCfgSpiMode.TextChanged += new EventHandler(this.txtBxSpiCfgSpiMode_TextChanged);
            btnSpiCfgSpiCpol.Click += new EventHandler(this.btnSpiCfgSpiCpol_Click);
            btnSpiCfgSpiCpha.Click += new EventHandler(this.btnSpiCfgSpiCpha_Click);
            btnSpiPinCfgSpiGpioEn.Click += new EventHandler(this.btnSpiPinCfgSpiGpioEn_Click);
            nupSpiDivCkDiv.ValueChanged += new EventHandler(this.nupSpiDivCkDiv_ValueChanged);
            numUpDwnSpiFdSizeFdSize.ValueChanged += new EventHandler(this.numUpDwnSpiFdSizeFdSize_ValueChanged);
            cmbBxSpiFdTargNode.SelectedIndexChanged += new EventHandler(this.cmbBxSpiFdTargNode_SelectedIndexChanged);
            cmbBxSpiFdTargSsel.SelectedIndexChanged += new EventHandler(this.cmbBxSpiFdTargSsel_SelectedIndexChanged);
            cmbBxSpiCfgSpiFdSs.SelectedIndexChanged += new EventHandler(this.cmbBxSpiCfgSpiFdSs_SelectedIndexChanged);
            cmbBxSpiCfgTnlOwner.SelectedIndexChanged += new EventHandler(this.cmbBxSpiCfgTnlOwner_SelectedIndexChanged);
            cmbBxDtCfg.SelectedIndexChanged += new EventHandler(this.cmbBxDtCfg_SelectedIndexChanged);
            cmbBxSpiPinCfgSpiGpioSel.SelectedIndexChanged += new EventHandler(this.cmbBxSpiPinCfgSpiGpioSel_SelectedIndexChanged);
            chkLstBxSpiInt.ItemCheck += new ItemCheckEventHandler(this.chkLstBxSpiInt_ItemChecked);
            btnSpiCfgEnFdCs.Click += new EventHandler(this.btnSpiCfgEnFdCs_Click);
            btnDtCgfDtEn.Click += new EventHandler(this.btnDtCgfDtEn_Click);
        }

        #endregion

        #region SPI & DT FUNCTIONS
        /// <summary>
        /// Val is shifted into place but the mask is passed as given, so the mask must already sit
        /// at the field's bit position, matching GetRegfield. For example, Val 1, mask 0x20 and
        /// position 5 write 0x20 under mask 0x20. Calls made while bReadyToUpdate is false are
        /// dropped silently.
        /// </summary>
        public void SetRegfield(uint nRegAddr, int Val, uint mask, uint position, bool bWriteEnable = true)
        {
            if (bReadyToUpdate)
            {
                UpdateToRegister((UInt16)nRegAddr, (UInt16)mask, (UInt16)(Val << (int)position), bWriteEnable);
            }
        }
        public void SetReg(uint nRegAddr, int Val, bool bWriteEnable = true)
        {
            if (bReadyToUpdate)
            {
                // Mask 0xFF replaces the whole 8-bit register value.
                UpdateToRegister((UInt16)nRegAddr, (UInt16)0xFF, (UInt16)Val, bWriteEnable);
            }
        }

        /// <summary>
        /// Returns the low 8 bits of a register value the caller already holds; it does not read
        /// the node.
        /// </summary>
        public UInt16 GetReg(UInt16 nRegVal)
        {
            return GetRegfield(nRegVal, 0xFF, (uint)0);
        }

        public UInt16 GetRegfield(UInt16 nRegVal, uint mask, uint position)
        {
            // Masks first, then shifts down: value 0xD4 with mask 0xC0 and position 6 gives 3.
            nRegVal = (UInt16)((nRegVal & mask) >> (int)position);
            return nRegVal;
        }

        public bool WriteToA2BRegister(NodeProperties.ADI_A2B_NODE pNode, UInt16 nRegAddr, UInt16 nRegValue)
        {
            // The graph callback is told of a change before any check, so it runs even when
            // nothing reaches the hardware.
            if (gr != null)
            {
                NodeProperties.GraphUtility.IsRegValueChanged = true;
                gr.Invoke(null, null);
            }
            bool isUsbException = false;
            // Hardware is written only for an active node on a PC processor target with the
            // communication link open. In every other case no write happens.
            if (pNode.bActive == 1)
            {
                if ((nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_LEGACY) || (nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED))
                {
                    if (Ad2410IC.GetPCComStatus())
                        usbStatus = "OPENED";
                    else
                        usbStatus = "";
                    if (usbStatus == "OPENED")
                    {
                        // nID 65535 marks a node that discovery has not yet found, so the user is
                        // told to retry instead of a write being attempted.
                        if (pNode.nID != 65535)
                        {
                            uint key = 0;
                            // slaveWritePrep returns the key that A2BWrite uses and is the only
                            // call that can set isUsbException, the method's result. The cast
                            // sends only the low byte of the value.
                            key = Ad2410IC.slaveWritePrep(pNode, ref isUsbException);
                            Ad2410IC.A2BWrite(pNode, key, nRegAddr, (byte)nRegValue);
                        }
                        else
                        {
                            SigmaMessageBox.Show("Node cannot be updated since Discovery has not taken place. Try after discovery is done.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        SigmaMessageBox.Show(Ad2410IC.nCommInterface.ToString() + " - Interface device is not connected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            return isUsbException;
        }

        /// <summary>
        /// Performs a read-modify-write. It clears the mask bits in the stored value, ORs in the
        /// already shifted field, and stores the result in the node model. It writes to the
        /// hardware only when bWrite is true. For example, stored 0x3F with mask 0x20 and field
        /// 0x00 gives 0x1F.
        /// </summary>
        private void UpdateToRegister(UInt16 nRegAddr, UInt16 nRegBitFieldMask, UInt16 nRegBitFieldVal, bool bWrite)
        {
            if (gr != null)
            {
                NodeProperties.GraphUtility.IsRegValueChanged = true;
                gr.Invoke(null, null);
            }
            UInt32 val = 0;
            // loc[0] is the form name up to the first occurrence of the node name, or the whole
            // name if it does not occur. It is passed to RefreshNodePropertiesWin for each node
            // updated.
            string[] loc = Name.Split(new string[] { lclNode.NodeName }, StringSplitOptions.None);
            if (bApplyToAllNodes)
            {
                // In apply-to-all mode, each node in the shared graph that
                // CheckNodeSelectedForWrite approves gets the same field change. Each one has its
                // own read-modify-write, window refresh and optional hardware write; lclNode
                // changes only if it is one of them.
                for (int i = 0; i < NodeProperties.ADI_A2B_SharedObjects.A2BGraph.Count; i++)
                {
                    if (NodeProperties.ADI_A2B_SharedObjects.A2BGraph[i] is NodeProperties.ADI_A2B_NODE)
                    {
                        NodeProperties.ADI_A2B_NODE node = (NodeProperties.ADI_A2B_NODE)NodeProperties.ADI_A2B_SharedObjects.A2BGraph[i];
                        if (CheckNodeSelectedForWrite(node.eType, node.nID, node.NodeName))
                        {
                            val = node.a2b_getRegval(nRegAddr);
                            // clear the field
                            val = (UInt32)(val & ~nRegBitFieldMask);
                            // set the field
                            val |= nRegBitFieldVal;
                            // update back
                            node.a2b_setRegval(nRegAddr, val, 0);
                            RefreshNodePropertiesWin(loc[0], node);
                            if (bWrite)
                                WriteToA2BRegister(node, nRegAddr, (UInt16)val);
                        }
                    }
                }
            }
            else
            {
                // get the current value
                val = lclNode.a2b_getRegval(nRegAddr);
                // clear the field
                val = (UInt32)(val & ~nRegBitFieldMask);
                // set the field
                val |= nRegBitFieldVal;
                // update back
                lclNode.a2b_setRegval(nRegAddr, val, 0);
                if (bWrite)
                    WriteToA2BRegister(lclNode, nRegAddr, (UInt16)val);
            }
        }

        public void EnableTab(TabPage page, bool enable)
        {
            // Only the page's direct child controls are set; controls nested inside them follow
            // their container's Enabled state.
            foreach (Control control in page.Controls)
            {
                control.Enabled = enable;
            }
        }

        #endregion
        #region Generic Tab Function

        private UInt32 UpdateAddrForRegisterName(string sRegisterName)
        {
            UInt32 nAddress = 0;
            btnGenRegRead.Enabled = true;
            btnGenRegWrite.Enabled = true;
            try
            {
                // A name not in RegNameAddrMap, or a null name, falls to the catch and gives 0xFF.
                // The address is stored in nGenTabRegAddrVal and shown in the address box, whose
                // range must include it.
                nAddress = RegNameAddrMap[sRegisterName];
            }
            catch
            {
                nAddress = 0xFF;// Null Not present in the register array
            }
            nGenTabRegAddrVal = nAddress;
            nupRegAddrGeneric.Value = nAddress;
            return nAddress;
        }

        private string UpdateRegisterNameforAddr(NodeProperties.RALDAREN_A2B_NODE_TYPE nodetype, UInt32 address)
        {
            btnGenRegRead.Enabled = true;
            btnGenRegWrite.Enabled = true;
            // The name combo's handler is detached during the programmatic selection so it does
            // not run, and it is attached again before returning.
            comboBxRegisterName.SelectedValueChanged -= new EventHandler(this.comboBxRegisterName_SelectedValueChanged);
            // The combo is filled for the node type the first time, while it is still empty.
            if (comboBxRegisterName.Items.Count == 0)
            {
                UpdateRegViewGenericTab(nodetype);
            }
            try
            {
                // An address missing from the node's map throws; like a name not found in the
                // combo, it selects "Null".
                string itemToSelect = lclNode.aA2BAddrRegValMap[address].sRegName;
                if (((comboBxRegisterName.Items.Contains(itemToSelect))))
                {
                    comboBxRegisterName.SelectedItem = itemToSelect;
                }
                else
                {
                    comboBxRegisterName.SelectedItem = "Null";
                }
            }
            catch
            {
                comboBxRegisterName.SelectedItem = "Null";
            }
            comboBxRegisterName.SelectedValueChanged += new EventHandler(this.comboBxRegisterName_SelectedValueChanged);
            string Exp = "";
            // Returns the selected text, or an empty string when nothing ended up selected.
            if (comboBxRegisterName.SelectedItem != null)
            {
                Exp = comboBxRegisterName.SelectedItem.ToString();
            }
            return Exp;
        }
        private void ComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key except Up and Down is suppressed, so the combo can be changed only with
            // the arrow keys or the mouse, not by typing.
            if (e.KeyCode != Keys.Down && e.KeyCode != Keys.Up)
                e.SuppressKeyPress = true;
        }
        #endregion
    }
}
