/*
 * Handles the controls of a node properties form that flip single bits in the I2S and PDM register
 * copies held in lclNode.oProperties.nI2CI2SRegister. Each click or check handler updates the
 * control's caption, color or picture, edits the bit in the in-memory copy, then passes the
 * register address, the field mask and the already-shifted field value to UpdateToRegister.
 * UpdateToRegister merges that field into the stored register of the local node, or of every node
 * ticked in cklBxApplyToOtherNodes, and can call WriteToA2BRegister. WriteToA2BRegister sends the
 * byte to the transceiver only for active, discovered nodes over a PC connection. The two tab
 * Selecting handlers keep the user on the current tab while bErrorInRegField is set, and switch
 * the Read and Write buttons on or off.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Analog.Logging;
using Aga.Controls.Tree;
using A2B.NodeProperties;

namespace A2B
{
    public partial class zaltemex42xnodeproperties_win : System.Windows.Forms.Form
    {
        #region Private methods

        /// <summary>
        /// The button caption holds the state. "Bypass" changes to "&lt;DISABLED&gt;" and clears
        /// bit 4 of PDMCTL. "&lt;DISABLED&gt;" changes to "Bypass" and sets bit 4. With any other
        /// caption the copy is left as it is, but the current bit is still written below.
        /// </summary>
        private void bt_HighPassFilter_Click(object sender, EventArgs e)
        {
            switch (bt_HighPassFilter.Text)
            {
                case "Bypass":
                    {
                        bt_HighPassFilter.Text = "<DISABLED>";
                        bt_HighPassFilter.BackColor = System.Drawing.Color.LightCoral;
                        // Masking with 0xEF clears bit 4 and also drops bits 8 and up of the
                        // ushort copy. For example, 0x35 & 0xEF gives 0x25.
                        lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL
                                                                            & 0xEF) | (0 << 4));
                        break;
                    }
                case "<DISABLED>":
                    {
                        bt_HighPassFilter.Text = "Bypass";
                        bt_HighPassFilter.BackColor = System.Drawing.Color.LightGreen;
                        lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL
                                                                            & 0xEF) | (1 << 4));
                        break;
                    }

            }


            // The value passed is the bit already in position (0x00 or 0x10), so UpdateToRegister
            // can clear mask 0x10 in register 0x47 and OR it in directly.
            UpdateToRegister(0x47,
                                             0x10,
                                             (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x10),
                                             true);
        }

        /// <summary>
        /// Toggles bit 5 of I2SGCFG. "Secondary" changes to "Primary" and sets the bit; "Primary"
        /// changes to "Secondary" and clears it.
        /// </summary>
        private void bt_SyncMode_Click(object sender, EventArgs e)
        {

            switch (bt_SyncMode.Text)
            {
                case "Secondary":
                    {
                        bt_SyncMode.Text = "Primary";
                        bt_SyncMode.BackColor = System.Drawing.Color.Transparent;
                        lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG
                                                                            & 0xDF) | (1 << 5));

                        break;
                    }
                case "Primary":
                    {
                        bt_SyncMode.Text = "Secondary";
                        bt_SyncMode.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                        lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG
                                                                            & 0xDF) | (0 << 5));

                        break;
                    }

            }

            // I2SGCFG is register 0x41; only bit 5 (mask 0x20) is merged into the stored and
            // transceiver values.
            UpdateToRegister(0x41,
                                             0x20,
                                             (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x20),
                                             true);
        }

        /// <summary>
        /// "Falling" changes to "Rising" and clears bit 7 of I2SGCFG. "Rising" changes to "Falling"
        /// and sets it. The other picture box is not hidden; BringToFront only stacks the chosen
        /// one on top.
        /// </summary>
        private void bt_INVSyncPolarity_Click(object sender, EventArgs e)
        {
            if (bt_INVSyncPolarity.Text == "Falling")
            {
                bt_INVSyncPolarity.Text = "Rising";
                bt_INVSyncPolarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                ptBx_INVSyncPolarity_rising.Visible = true;
                ptBx_INVSyncPolarity_rising.BringToFront();
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG
                                                                            & 0x7F) | (0 << 7));

            }
            else if (bt_INVSyncPolarity.Text == "Rising")
            {
                bt_INVSyncPolarity.Text = "Falling";
                bt_INVSyncPolarity.BackColor = System.Drawing.Color.Transparent;
                ptBx_INVSyncPolarity_falling.Visible = true;
                ptBx_INVSyncPolarity_falling.BringToFront();
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG
                                                                            & 0x7F) | (1 << 7));

            }

            // Merges only bit 7 (0x80) into register 0x41.
            UpdateToRegister(0x41,
                                             0x80,
                                             (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x80),
                                             true);

        }

        /// <summary>
        /// Same caption toggle as the sync polarity button, but it drives bit 7 of I2SCFG, where
        /// "Falling" sets the bit and "Rising" clears it.
        /// </summary>
        private void bt_RXBCLKPolarity_Click(object sender, EventArgs e)
        {
            if (bt_RXBCLKPolarity.Text == "Falling")
            {
                bt_RXBCLKPolarity.Text = "Rising";
                bt_RXBCLKPolarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                ptBx_RXBCLKPolarity_rising.Visible = true;
                ptBx_RXBCLKPolarity_rising.BringToFront();
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG
                                                                            & 0x7F) | (0 << 7));

            }
            else if (bt_RXBCLKPolarity.Text == "Rising")
            {
                bt_RXBCLKPolarity.Text = "Falling";
                bt_RXBCLKPolarity.BackColor = System.Drawing.Color.Transparent;
                ptBx_RXBCLKPolarity_falling.Visible = true;
                ptBx_RXBCLKPolarity_falling.BringToFront();
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG
                                                                            & 0x7F) | (1 << 7));

            }

            // I2SCFG is register 0x42; mask 0x80 limits the merge to bit 7.
            UpdateToRegister(0x42,
                                             0x80,
                                             (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x80),
                                             true);
        }

        /// <summary>
        /// Toggles bit 3 of I2SCFG. Mask 0xF7 clears only that bit in the low byte before the new
        /// value is ORed in.
        /// </summary>
        private void bt_TXBCLKPolarity_Click(object sender, EventArgs e)
        {
            if (bt_TXBCLKPolarity.Text == "Falling")
            {
                bt_TXBCLKPolarity.Text = "Rising";
                bt_TXBCLKPolarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                ptBx_TXBCLKPolarity_rising.Visible = true;
                ptBx_TXBCLKPolarity_rising.BringToFront();
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG
                                                                            & 0xF7) | (0 << 3));

            }
            else if (bt_TXBCLKPolarity.Text == "Rising")
            {
                bt_TXBCLKPolarity.Text = "Falling";
                bt_TXBCLKPolarity.BackColor = System.Drawing.Color.Transparent;
                ptBx_TXBCLKPolarity_falling.Visible = true;
                ptBx_TXBCLKPolarity_falling.BringToFront();
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG
                                                                            & 0xF7) | (1 << 3));

            }

            // Shares register 0x42 with the RX clock polarity button; mask 0x08 keeps that
            // handler's bit 7 untouched.
            UpdateToRegister(0x42,
                                             0x08,
                                             (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x08),
                                             true);
        }

        /// <summary>
        /// Drives bit 2 of PDMCTL2. Clearing uses ~(1 &lt;&lt; 2), an int mask, so unlike the
        /// 0x7F-style masks above it keeps bits 8 and up of the copy.
        /// </summary>
        private void bt_PDM0Polarity_Click(object sender, EventArgs e)
        {
            if (bt_PDM0Polarity.Text == "Falling")
            {
                bt_PDM0Polarity.Text = "Rising";
                bt_PDM0Polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                ptBx_PDM0Polarity_rising.Visible = true;
                ptBx_PDM0Polarity_rising.BringToFront();
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 = (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2
                                                                            & ~(1 << 2));

            }
            else if (bt_PDM0Polarity.Text == "Rising")
            {
                bt_PDM0Polarity.Text = "Falling";
                bt_PDM0Polarity.BackColor = System.Drawing.Color.Transparent;
                ptBx_PDM0Polarity_falling.Visible = true;
                ptBx_PDM0Polarity_falling.BringToFront();
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2)
                                                                            | (1 << 2));

            }

            // PDMCTL2 is register 0x5D; the PDM1, clock and destination controls below write other
            // fields of the same register.
            UpdateToRegister(0x5D,
                                             0x04,
                                             (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0x04),
                                             true);
        }

        /// <summary>
        /// Same pattern as PDM0 but for bit 3 of PDMCTL2. "Rising" clears the bit and "Falling"
        /// sets it.
        /// </summary>
        private void bt_PDM1Polarity_Click(object sender, EventArgs e)
        {
            if (bt_PDM1Polarity.Text == "Falling")
            {
                bt_PDM1Polarity.Text = "Rising";
                bt_PDM1Polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                ptBx_PDM1Polarity_rising.Visible = true;
                ptBx_PDM1Polarity_rising.BringToFront();
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2
                                                                            & ~(1 << 3)));

            }
            else if (bt_PDM1Polarity.Text == "Rising")
            {
                bt_PDM1Polarity.Text = "Falling";
                bt_PDM1Polarity.BackColor = System.Drawing.Color.Transparent;
                ptBx_PDM1Polarity_falling.Visible = true;
                ptBx_PDM1Polarity_falling.BringToFront();
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2)
                                                                            | (1 << 3));

            }

            // Mask 0x08 leaves the PDM0 bit (0x04) and the other PDMCTL2 fields alone.
            UpdateToRegister(0x5D,
                                             0x08,
                                             (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0x08),
                                             true);
        }

        /// <summary>
        /// Bit 4 of PDMCTL2 selects the alternate PDM clock. Bit 5, the invert option, is only
        /// offered while bit 4 is set.
        /// </summary>
        private void chkBxAltPdmClock_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkBxAltPdmClock.Checked)
            {
                // Unchecking a checked invert box raises its CheckedChanged event, which clears
                // bit 5 and writes it before bit 4 is handled here.
                chkBxInvPdmClock.Checked = false;
                chkBxInvPdmClock.Enabled = false;

                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 &= 0xEF;

            }
            else
            {
                // A nonzero GPIOD7MSK means GPIO7 is already in use as a general purpose I/O, so
                // the user must confirm before the clock takes it over.
                if (lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK != 0)
                {
                    DialogResult dr;

                    dr = SigmaMessageBox.Show("Since GPIO07 is being used as a general purpose I/O," +
                                                     "\nchanging to PDM Alternate clock source may cause unpredictable results" +
                                                     "\nDo you want to continue",
                                                     "Unpredictable Results" , 
                                                     MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                    if(dr==DialogResult.Yes)
                    {
                        // On Yes, GPIO7 is released by zeroing its mask and clearing bit 7 of
                        // GPIODEN and GPIODINV. Only the stored copies change here.
                        lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK = 0;
                        lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN &= 0x7F;
                        lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV &= 0x7F;
                    }
                    else
                    {
                        // Setting Checked to false from inside this handler raises it again. That
                        // nested call runs the unchecked branch, which clears bit 4 and writes it,
                        // and then this call returns without writing.
                        chkBxAltPdmClock.Checked = false;
                        chkBxInvPdmClock.Checked = false;
                        chkBxInvPdmClock.Enabled = false;
                        return;
                    }

                }

                chkBxInvPdmClock.Enabled = true;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= 0x10;
                // The Contains check keeps repeated enabling from adding "Thermal Shutdown" to the
                // GPIO7 list more than once.
                if (!CmbBx_GPIO7.Items.Contains("Thermal Shutdown"))
                {
                    CmbBx_GPIO7.Items.Add("Thermal Shutdown");
                }

            }

            UpdateToRegister(0x5D,
                                 0x10,
                                 (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0x10),
                                 true);

        }

        /// <summary>
        /// Sets or clears bit 5 (0x20) of PDMCTL2 to match the box, then merges only that bit into
        /// register 0x5D.
        /// </summary>
        private void chkBxInvPdmClock_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkBxInvPdmClock.Checked)
            {

                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 &= 0xDF;
            }
            else
            {
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= 0x20;
            }

            UpdateToRegister(0x5D,
                                 0x20,
                                 (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0x20),
                                 true);
        }

        /// <summary>
        /// Bits 0 and 1 of PDMCTL2 hold the PDM destination. Index 1 gives 0b01, index 2 gives
        /// 0b10, and index 0 or any other index gives 0b00. For example, 0x1E becomes 0x1C and then
        /// 0x1D for index 1.
        /// </summary>
        private void cmbBox_PdmDest_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Clear bit[0] & bit[1]
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 &= 0xFFFC;

            switch (((ComboBox)sender).SelectedIndex)
            {
                case 0:
                    {
                        //No more changes
                        lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= (0);
                        break;
                    }
                case 1:
                    {
                        lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= (1);
                        break;
                    }
                case 2:
                    {
                        lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= (2);
                        break;
                    }
                default:
                    {
                        lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= (0);
                        break;
                    }
            }


            // The raw SelectedIndex is passed with mask 3. For indexes 0 to 2 it equals the bits
            // set above.
            ushort val = (ushort)((ComboBox)sender).SelectedIndex;

            UpdateToRegister(0x5D,
                                               3,
                                               val,
                                               true);
        }

        /// <summary>
        /// Suppresses every key except Up and Down, so the combo box selection can only be stepped
        /// with the arrow keys, not typed.
        /// </summary>
        private void ComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Down && e.KeyCode != Keys.Up)
            {
                e.SuppressKeyPress = true;
            }
        }

        //**
        //* @brief Writes to a registers
        //*
        //* @param pNode The node whose transceiver register is written.
        //* @param nRegAddr The address of the register on the transceiver, to which the value has to be written.
        //* @param nRegValue The actual value to be written to the registery
        //* @return true - operation successful; false - operation failed
        //**/
        public bool WriteToA2BRegister(ADI_A2B_NODE pNode, ushort nRegAddr, ushort nRegValue)
        {
            // We use the delegate in this event as it calls the invoke 
            // handler in the func...we also have more flexibility over the other regular means of invoking
            if (RegisterView_EventHandler != null)
            {
                // The register view is told to refresh before any checks, so it is notified even
                // when nothing is sent to hardware.
                GraphUtility.IsRegValueChanged = true;
                RegisterView_EventHandler(null, null);
            }

            // bApply stays false unless slaveWritePrep sets it through its ref argument. Inactive
            // nodes and non-PC processor IDs therefore return false without a message.
            bool bApply = false;
            if (pNode.bActive != 1)
            {
                return bApply;
            }
            if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_LEGACY
                || nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED)
            {

                // usbStatus is recomputed on every call from GetPCComStatus, and then the string
                // is tested.
                if (Ad2410IC.GetPCComStatus())
                {
                    usbStatus = "Active";
                }
                else
                {
                    usbStatus = "";
                }
                if (usbStatus == "Active")
                {

                    // A node ID of 65535 is treated as not yet discovered, so no write is
                    // attempted and the user is told to discover the master node first.
                    if (pNode.nID != 65535)
                    {
                        uint slaveReadAddr = 0;
                        // slaveWritePrep supplies the address passed to A2BWrite and can set
                        // bApply, which becomes this method's result.
                        slaveReadAddr = Ad2410IC.slaveWritePrep(pNode, ref bApply);

                        // Only the low byte is sent; a value of 0x1A5 would be written as 0xA5.
                        Ad2410IC.A2BWrite(pNode, slaveReadAddr, nRegAddr, (byte)nRegValue);
                    }
                    else
                    {
                        SigmaMessageBox.Show("Please Discover the Master Node, before attempting to change settings", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // The error text names the configured communication interface.
                    SigmaMessageBox.Show(Ad2410IC.nCommInterface.ToString() + " not connected", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }


            return bApply;
        }

        private bool CheckNodeSelectedForWrite(RALDAREN_A2B_NODE_TYPE eNodeType, ushort nNodeId, string sNodeName)
        {
            // Rebuilds the label used in the apply-to-other-nodes list. A master gives "MASTER -
            // name"; a slave with nNodeId 0x0103 gives "SLAVE 3 - name", because only the low byte
            // of the ID is shown.
            string name_inModel = "";
            if (eNodeType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                name_inModel += "MASTER - ";
            }
            else
            {
                name_inModel += "SLAVE " + (nNodeId & 0xFF) + " - ";
            }

            name_inModel += sNodeName;

            // Only checked items count, and the match is exact and case-sensitive on their string
            // form. If nothing is checked, every node returns false.
            foreach (object isChecked in cklBxApplyToOtherNodes.CheckedItems)
            {
                string pattern = Convert.ToString(isChecked);
                if (name_inModel == pattern)
                {
                    return true;
                }
            }


            return false;
        }

        private void UpdateToRegister(ushort nRegAddr, ushort nRegBitFieldMask, ushort nRegBitFieldVal,
                                    bool bApplytoTransceiver)
        {
            // We use the delegate in this event as it calls the invoke 
            // handler in the func...we also have more flexibility over the other regular means of invoking
            if (RegisterView_EventHandler != null)
            {
                GraphUtility.IsRegValueChanged = true;
                RegisterView_EventHandler(null, null);
            }

            // Each target node gets a read-modify-write: read the stored register, clear the mask
            // bits, OR in nRegBitFieldVal. The value must already lie inside the mask, because any
            // bit outside it would also be set.
            uint nRegVal = 0;
            // splitName[0] is the part of the form's Name before the first occurrence of the node
            // name, or the whole Name if it does not appear. It is passed to
            // RefreshNodePropertiesWin for each updated node.
            string[] splitName = Name.Split(new string[] { lclNode.NodeName }, StringSplitOptions.None);


            if (bApplyToAllNodes)
            {
                for (int idx = 0; idx < ADI_A2B_SharedObjects.A2BGraph.Count; idx++)
                {
                    // The shared graph also holds entries that are not nodes; those are skipped.
                    if (ADI_A2B_SharedObjects.A2BGraph[idx] is ADI_A2B_NODE)
                    {
                        ADI_A2B_NODE node = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[idx];

                        if (CheckNodeSelectedForWrite(node.eType, node.nID, node.NodeName))
                        {
                            // GPIO pin mux limits are updated before the register changes and
                            // enforced after it, so the enforcement sees the new value.
                            updateGPIOPinMuxRestrictions(node);

                            nRegVal = GraphUtility.GetRegisterValue(node.oProperties, nRegAddr);
                            // For example, stored 0xB5 with mask 0x10 and value 0 gives 0xB5 &
                            // ~0x10 = 0xA5; with value 0x10 it gives 0xB5 again.
                            nRegVal = (uint)(nRegVal & ~(nRegBitFieldMask));
                            nRegVal |= nRegBitFieldVal;
                            GraphUtility.AssignValueToRegister(node, nRegAddr, nRegVal, true);

                            EnforceGPIOPinMuxRestrictions(node);

                            // Each changed node's properties window is refreshed before the
                            // hardware write, so the view reflects the stored value even if the
                            // write fails.
                            RefreshNodePropertiesWin(splitName[0], node);
                            if (bApplytoTransceiver)
                            {
                                // The return value of the write is ignored, so a failed or skipped
                                // transceiver write does not undo the stored change.
                                WriteToA2BRegister(node, nRegAddr, (ushort)nRegVal);
                            }

                        }
                    }
                }
            }
            else
            {

                // With apply-to-all off, only lclNode is changed. The pin mux steps and the window
                // refresh run only on the apply-to-all path.
                nRegVal = GraphUtility.GetRegisterValue(lclNode.oProperties, nRegAddr);
                nRegVal = (uint)(nRegVal & ~(nRegBitFieldMask));
                nRegVal |= nRegBitFieldVal;
                GraphUtility.AssignValueToRegister(lclNode, nRegAddr, nRegVal, true);

                if (bApplytoTransceiver)
                {
                    WriteToA2BRegister(lclNode, nRegAddr, (ushort)nRegVal);

                }
            }

        }

        #endregion

        private void MainTab_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // While a register field holds an invalid entry, every tab change on the main tab
            // control is cancelled.
            if (bErrorInRegField)
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }

        private void tabControl2_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // The I2SGCFG page disables Read and Write. Any other page enables them only for an
            // active node; for an inactive node their state is left as it was.
            if (tabControl2.SelectedTab == tabControl2.TabPages["tabPg_I2SGCFG"])
            {
                BtnWrite.Enabled = false;
                BtnRead.Enabled = false;
            }
            else
            {
                if (lclNode.bActive == 1)
                {
                    BtnWrite.Enabled = true;
                    BtnRead.Enabled = true;
                }
            }
        }
    }
}
