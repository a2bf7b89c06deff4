/*
 * Maps the controls of a node-properties form onto register values kept on lclNode and pushes the
 * changed bits to the device. One method fills the custom-node-ID controls from
 * lclNode.oCustomNodeID while their change handlers are detached, so loading does not feed back
 * into the model. The other handlers each edit one bit field with an AND mask followed by an OR,
 * then send it, either through WriteToA2BRegister's three-write sequence or through
 * UpdateToRegister with a register address and a bit mask. Toggle buttons keep their state only in
 * their Text, "Enable" or "Disable", and every click flips both the Text and the register bit.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Analog.Logging;
using A2B.NodeProperties;

namespace A2B
{
    public partial class zaltemex43xnodeproperties_win : Form
    {
        /// <summary>
        /// Loads the custom node ID settings into the controls. The memory, GPIO and mailbox blocks
        /// are separate if statements, not an if/else chain, so when more than one source flag is
        /// set, a later block overrides the visibility set by an earlier one. The mailbox block
        /// runs last, so it wins.
        /// </summary>
        private void UpdateCustomNodeIdFields()
        {
            // Temporarily detach event handlers
            this.chkBox_CutmNodeId.CheckedChanged -= new EventHandler(this.chkBox_CutmNodeId_CheckedChanged);
            this.radioBtn_Memory.CheckedChanged -= new EventHandler(this.radioBtn_Memory_CheckedChanged);
            this.radioBtn_GpioPins.CheckedChanged -= new EventHandler(this.radioBtn_GpioPins_CheckedChanged);
            this.cmbBox_RdMemAddrWidth.SelectedIndexChanged -= new EventHandler(this.cmbBox_RdMemAddrWidth_SelectedIndexChanged);
            this.numUpDwn_RdMemAddr.ValueChanged -= new EventHandler(this.numUpDwn_RdMemAddr_ValueChanged);
            this.numUpDwn_RdMemDevAddr.ValueChanged -= new EventHandler(this.numUpDwn_RdMemDevAddr_ValueChanged);
            this.cmbBox_Gpio0.SelectedIndexChanged -= new EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
            this.cmbBox_Gpio1.SelectedIndexChanged -= new EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
            this.cmbBox_Gpio2.SelectedIndexChanged -= new EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
            this.cmbBox_Gpio3.SelectedIndexChanged -= new EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
            this.cmbBox_Gpio4.SelectedIndexChanged -= new EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
            this.cmbBox_Gpio5.SelectedIndexChanged -= new EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
            this.cmbBox_Gpio6.SelectedIndexChanged -= new EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
            this.cmbBox_Gpio7.SelectedIndexChanged -= new EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
            this.rdNodeIdString.CheckedChanged -= new EventHandler(this.rdNodeIdString_CheckedChanged);
            this.rdNodeIdNumber.CheckedChanged -= new EventHandler(this.rdNodeIdNumber_CheckedChanged);

            // This assignment has no fallback, so the stored width must be a valid index in the
            // combo box's item list.
            cmbBox_RdMemAddrWidth.SelectedIndex = this.lclNode.oCustomNodeID.nMemDevAddrWidth;
            try
            {
                // NumericUpDown.Value throws when a value falls outside Minimum..Maximum, so an
                // out-of-range stored retry count shows as 0 rather than aborting the load.
                this.nup_CustAuthRetryCnt.Value = this.lclNode.oCustomNodeID.nRetryCnt;
            }
            catch
            {
                this.nup_CustAuthRetryCnt.Value = 0;
            }

            // Memory mode shows the memory group together with its device-address, width and
            // address fields, and hides the GPIO group and the mailbox timeout controls.
            if (lclNode.oCustomNodeID.bReadFromMem)
            {
                this.radioBtn_Memory.Checked = true;
                this.grpBox_NodeIdFrmMem.Visible = true;
                this.label68.Visible = true;
                this.label69.Visible = true;
                this.label74.Visible = true;
                this.label71.Visible = true;

                this.numUpDwn_RdMemDevAddr.Visible = true;
                this.cmbBox_RdMemAddrWidth.Visible = true;
                this.numUpDwn_RdMemAddr.Visible = true;

                this.grpBox_NodeIdFrmGPIO.Visible = false;
                this.lblRqMailbxTimeout.Visible = false;
                this.nup_MailBxTimeOut.Visible = false;
                this.lblQmarkTip.Visible = false;

                // With no stored ID, the node name's ASCII bytes become the ID. This writes to the
                // model as well as the display, so opening the form can change oCustomNodeID.
                if (this.lclNode.oCustomNodeID.nNodeIdLen == 0)
                {
                    this.lclNode.oCustomNodeID.NodeId = System.Text.Encoding.ASCII.GetBytes(this.lclNode.NodeName);
                    this.lclNode.oCustomNodeID.nNodeIdLen = System.Text.Encoding.ASCII.GetByteCount(this.lclNode.NodeName);
                }
                // The same bytes are shown either as characters or as numbers, and the matching
                // radio button is set. Because rdNodeId handlers are detached, neither conversion
                // runs back into the model here.
                if (this.lclNode.oCustomNodeID.bStringNodeId)
                {
                    this.txtBox_NodeId.Text = GetByteArrayAsCharString(this.lclNode.oCustomNodeID.NodeId);
                    this.rdNodeIdString.Checked = true;
                }
                else
                {
                    this.txtBox_NodeId.Text = GetByteArrayAsNumberString(this.lclNode.oCustomNodeID.NodeId);
                    this.rdNodeIdNumber.Checked = true;
                }
                this.numUpDwn_RdMemDevAddr.Value = this.lclNode.oCustomNodeID.nMemDevAddr;
                this.numUpDwn_RdMemAddr.Value = this.lclNode.oCustomNodeID.nMemAddr;
            }
            else
            {
                // With the handlers detached, unchecking here only clears the display and triggers
                // no memory-mode logic.
                radioBtn_Memory.Checked = false;
            }
            if (lclNode.oCustomNodeID.bReadFromGpio)
            {
                this.grpBox_NodeIdFrmMem.Visible = false;
                this.grpBox_NodeIdFrmGPIO.Visible = true;
                // The GPIO group is moved to a fixed position, since it takes the place of the
                // hidden memory group.
                this.grpBox_NodeIdFrmGPIO.Location = new Point(21, 39);
                this.radioBtn_GpioPins.Checked = true;
                // Each of the eight aGpioVal entries is used directly as the selected index of its
                // combo box, so every entry must be a valid index.
                this.cmbBox_Gpio0.SelectedIndex = lclNode.oCustomNodeID.aGpioVal[0];
                this.cmbBox_Gpio1.SelectedIndex = lclNode.oCustomNodeID.aGpioVal[1];
                this.cmbBox_Gpio2.SelectedIndex = lclNode.oCustomNodeID.aGpioVal[2];
                this.cmbBox_Gpio3.SelectedIndex = lclNode.oCustomNodeID.aGpioVal[3];
                this.cmbBox_Gpio4.SelectedIndex = lclNode.oCustomNodeID.aGpioVal[4];
                this.cmbBox_Gpio5.SelectedIndex = lclNode.oCustomNodeID.aGpioVal[5];
                this.cmbBox_Gpio6.SelectedIndex = lclNode.oCustomNodeID.aGpioVal[6];
                this.cmbBox_Gpio7.SelectedIndex = lclNode.oCustomNodeID.aGpioVal[7];
            }
            else
            {
                radioBtn_GpioPins.Checked = false;
            }
            // Mailbox mode reuses the memory group but hides its address labels and fields and
            // shows the timeout controls in their place.
            if (lclNode.oCustomNodeID.bReadFromMailbox)
            {
                this.grpBox_NodeIdFrmGPIO.Visible = false;
                this.grpBox_NodeIdFrmMem.Visible = true;
                this.label68.Visible = false;
                this.label69.Visible = false;
                this.label74.Visible = false;
                this.label71.Visible = false;

                this.numUpDwn_RdMemDevAddr.Visible = false;
                this.cmbBox_RdMemAddrWidth.Visible = false;
                this.numUpDwn_RdMemAddr.Visible = false;

                this.lblRqMailbxTimeout.Visible = true;
                this.nup_MailBxTimeOut.Visible = true;
                this.lblQmarkTip.Visible = true;
                
                this.radioBtn_Mailbox.Checked = true;
                // This seeds the ID from the node name, as in the memory branch, so the mailbox
                // path also shows a non-empty ID.
                if (this.lclNode.oCustomNodeID.nNodeIdLen == 0)
                {
                    this.lclNode.oCustomNodeID.NodeId = System.Text.Encoding.ASCII.GetBytes(this.lclNode.NodeName);
                    this.lclNode.oCustomNodeID.nNodeIdLen = System.Text.Encoding.ASCII.GetByteCount(this.lclNode.NodeName);
                }
                if (this.lclNode.oCustomNodeID.bStringNodeId)
                {
                    this.txtBox_NodeId.Text = GetByteArrayAsCharString(this.lclNode.oCustomNodeID.NodeId);
                    this.rdNodeIdString.Checked = true;
                }
                else
                {
                    this.txtBox_NodeId.Text = GetByteArrayAsNumberString(this.lclNode.oCustomNodeID.NodeId);
                    this.rdNodeIdNumber.Checked = true;
                }
                try
                {
                    // If the stored timeout lies outside the control's range, 100 is shown
                    // instead. The model value is left as it is.
                    this.nup_MailBxTimeOut.Value = this.lclNode.oCustomNodeID.nMaxTimeOut;
                }
                catch
                {
                    this.nup_MailBxTimeOut.Value = 100;
                }
            }
            else
            {
                radioBtn_Mailbox.Checked = false;
            }
            // There is no else branch, so when the ID is disabled the checkbox and group keep
            // whatever state they already had.
            if (lclNode.oCustomNodeID.bEnableNodeId)
            {
                this.chkBox_CutmNodeId.Checked = true;
                this.grpBox_CustomNodeId.Visible = true;
                this.lblReadFrm.Visible = true;
            }
            // Reassign event handlers
            this.chkBox_CutmNodeId.CheckedChanged += new EventHandler(this.chkBox_CutmNodeId_CheckedChanged);
            this.radioBtn_Memory.CheckedChanged += new EventHandler(this.radioBtn_Memory_CheckedChanged);
            this.radioBtn_GpioPins.CheckedChanged += new EventHandler(this.radioBtn_GpioPins_CheckedChanged);
            this.cmbBox_RdMemAddrWidth.SelectedIndexChanged += new EventHandler(this.cmbBox_RdMemAddrWidth_SelectedIndexChanged);
            this.numUpDwn_RdMemAddr.ValueChanged += new EventHandler(this.numUpDwn_RdMemAddr_ValueChanged);
            this.numUpDwn_RdMemDevAddr.ValueChanged += new EventHandler(this.numUpDwn_RdMemDevAddr_ValueChanged);
            this.cmbBox_Gpio0.SelectedIndexChanged += new EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
            this.cmbBox_Gpio1.SelectedIndexChanged += new EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
            this.cmbBox_Gpio2.SelectedIndexChanged += new EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
            this.cmbBox_Gpio3.SelectedIndexChanged += new EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
            this.cmbBox_Gpio4.SelectedIndexChanged += new EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
            this.cmbBox_Gpio5.SelectedIndexChanged += new EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
            this.cmbBox_Gpio6.SelectedIndexChanged += new EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
            this.cmbBox_Gpio7.SelectedIndexChanged += new EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
            this.rdNodeIdString.CheckedChanged += new EventHandler(this.rdNodeIdString_CheckedChanged);
            this.rdNodeIdNumber.CheckedChanged += new EventHandler(this.rdNodeIdNumber_CheckedChanged);
        }

        /// <summary>
        /// Index 2 is handled as a special case that writes 8 (bit 3) instead of the index. Any
        /// other index is ORed into the low bits.
        /// </summary>
        private void cb_I2CInterfaceFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_I2CInterfaceFrequency.SelectedIndex != 2)
            {
                // Mask 246 (11110110) clears bits 0 and 3 and keeps the rest, such as the
                // early-ack bit 1. For example, I2CCFG 0x0B with index 1 gives (11 & 246) | 1 = 3.
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG =
                  (ushort)(((int)lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 246) | cb_I2CInterfaceFrequency.SelectedIndex);

                // This passes mask 9 with the index, so bit 0 is pushed and bit 3 is cleared in register 63 here.
                UpdateToRegister(63, 9, (ushort)cb_I2CInterfaceFrequency.SelectedIndex, true);
            }
            else
            {
                // For index 2, the same clear is followed by setting bit 3, so 0x0B becomes 2 | 8
                // = 10, with bit 0 cleared.
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG =
                  (ushort)(((int)lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 246) | 8);
                UpdateToRegister(63, 9, 8, true);
            }
        }

        /// <summary>
        /// The index is shifted into bit 2, so index 1 gives 4. Mask 251 (11111011) clears only
        /// that bit before the OR.
        /// </summary>
        private void cb_SuperframeRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG =
              (ushort)(((int)lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 251) | (cb_SuperframeRate.SelectedIndex << 2));
            UpdateToRegister(63, 4, (ushort)(cb_SuperframeRate.SelectedIndex << 2), true);
        }

        /// <summary>
        /// The button's Text is the state. Clicking "Enable" makes it "Disable" and clears DATCTL
        /// bit 1 (mask 253), and clicking "Disable" sets the bit again.
        /// </summary>
        private void bt_upstreamEnable_Click(object sender, EventArgs e)
        {
            if (bt_upstreamEnable.Text == "Enable")
            {
                bt_upstreamEnable.Text = "Disable";
                bt_upstreamEnable.BackColor = Color.LightCoral;
                lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL &= 253;
                // The warning appears only when the downstream button also reads "Disable", that
                // is, when both DATCTL bits 0 and 1 are now clear.
                if (bt_downstreamEnable.Text == "Disable")
                {
                    SigmaMessageBox.Show("One of the data transmission channels between SPU and Audio Controller should be enabled to process audio data. If not you may hear noise (static) in the audio", "A2B Register Debug", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else if (bt_upstreamEnable.Text == "Disable")
            {
                bt_upstreamEnable.Text = "Enable";
                bt_upstreamEnable.BackColor = Color.LightGreen;
                lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL |= 2;
            }

            // These handlers send each change as the same three writes in this order: register 1
            // set to 0, the data register set to the new value, then register 18 set to 1.
            WriteToA2BRegister(lclNode, 1, 0);  // Select A2B Register INDIRECT Address
            WriteToA2BRegister(lclNode, 17, lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL);  // Update Data Control Value
            WriteToA2BRegister(lclNode, 18, 1);
        }

        /// <summary>
        /// This mirrors the upstream toggle on DATCTL bit 0. Mask 254 clears the bit and OR 1 sets
        /// it, and the warning fires when both channels read "Disable".
        /// </summary>
        private void bt_downstreamEnable_Click(object sender, EventArgs e)
        {
            if (bt_downstreamEnable.Text == "Enable")
            {
                bt_downstreamEnable.Text = "Disable";
                bt_downstreamEnable.BackColor = Color.LightCoral;
                lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL &= 254;
                if (bt_upstreamEnable.Text == "Disable")
                {
                    SigmaMessageBox.Show("One of the data transmission channels between SPU and Audio Controller should be enabled to process audio data. If not you may hear noise (static) in the audio", "A2B Register Debug", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

            }
            else if (bt_downstreamEnable.Text == "Disable")
            {
                bt_downstreamEnable.Text = "Enable";
                bt_downstreamEnable.BackColor = Color.LightGreen;
                lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL |= 1;
            }
            WriteToA2BRegister(lclNode, 1, 0);  // Select A2B Register INDIRECT Address
            WriteToA2BRegister(lclNode, 17, lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL);  // Update Data Control Value
            WriteToA2BRegister(lclNode, 18, 1);
        }

        /// <summary>
        /// Upstream compression is SLOTFMT bit 7. Mask 127 clears it and 128 sets it, and the whole
        /// SLOTFMT value is then written to register 16.
        /// </summary>
        private void bt_upstreamConpression_Click(object sender, EventArgs e)
        {
            if (bt_upstreamCompression.Text == "Enable")
            {
                bt_upstreamCompression.Text = "Disable";
                bt_upstreamCompression.BackColor = Color.LightCoral;
                lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT &= 127;

            }
            else if (bt_upstreamCompression.Text == "Disable")
            {
                bt_upstreamCompression.Text = "Enable";
                bt_upstreamCompression.BackColor = Color.LightGreen;
                lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT |= 128;
            }
            WriteToA2BRegister(lclNode, 1, 0);  // Select A2B Register INDIRECT Address
            WriteToA2BRegister(lclNode, 16, lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT);  // Update Write Register
            WriteToA2BRegister(lclNode, 18, 1);
        }

        /// <summary>
        /// Downstream compression is SLOTFMT bit 3. Mask 247 clears it and 8 sets it, and the full
        /// value goes to register 16.
        /// </summary>
        private void bt_downstreamConpression_Click(object sender, EventArgs e)
        {
            if (bt_downstreamCompression.Text == "Enable")
            {
                bt_downstreamCompression.Text = "Disable";
                bt_downstreamCompression.BackColor = Color.LightCoral;
                lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT &= 247;
            }
            else if (bt_downstreamCompression.Text == "Disable")
            {
                bt_downstreamCompression.Text = "Enable";
                bt_downstreamCompression.BackColor = Color.LightGreen;
                lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT |= 8;
            }
            WriteToA2BRegister(lclNode, 1, 0);  // Select A2B Register INDIRECT Address
            WriteToA2BRegister(lclNode, 16, lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT);  // Update Write Register
            WriteToA2BRegister(lclNode, 18, 1);
        }

        /// <summary>
        /// The upstream slot size occupies SLOTFMT bits 4-6. Mask 143 keeps bit 7 (upstream
        /// compression) and bits 0-3 (the downstream fields), so only the size changes.
        /// </summary>
        private void cb_upstreamslotSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte ClearBitsMask = 143;    // Binary(10001111)
            if (ADI_A2B_SharedObjects.StreamSettings.bAutoSlotCalc)
            {
                // With automatic slot calculation on, a null sender returns before any register
                // write, so a call with a null sender changes nothing.
                if (sender == null)
                {
                    return;
                }
                GraphUtility.SlotFMTUpstreamBitsPropagation(
                  sender, lclNode, ClearBitsMask, bt_upstreamCompression.Text, cb_upstreamslotSize.SelectedIndex);
            }
            else
            {
                // The index is shifted into bits 4-6, so index 3 gives 0x30. With SLOTFMT at 0x8B,
                // (0x8B & 143) | 0x30 = 0xBB.
                lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT =
                  (ushort)(((int)lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & (int)ClearBitsMask) | (cb_upstreamslotSize.SelectedIndex << 4));
            }
            WriteToA2BRegister(lclNode, 1, 0);  // Select A2B Register INDIRECT Address
            WriteToA2BRegister(lclNode, 16, lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT);  // Update Write Register
            WriteToA2BRegister(lclNode, 18, 1);
        }

        /// <summary>
        /// The downstream slot size occupies SLOTFMT bits 0-2. Mask 248 keeps bits 3-7, which
        /// includes both compression bits and the upstream size.
        /// </summary>
        private void cb_downstreamslotSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte ClearBitsMask = 248;    // Binary(11111000)
            if (ADI_A2B_SharedObjects.StreamSettings.bAutoSlotCalc)
            {
                if (sender == null)
                {
                    return;
                }
                GraphUtility.SlotFMTDownstreamBitsPropagation(
                  sender, lclNode, ClearBitsMask, bt_downstreamCompression.Text, cb_downstreamslotSize.SelectedIndex);
            }
            else
            {
                // The index goes into the low three bits unshifted. For example, 0xBB & 248 =
                // 0xB8, and index 2 gives 0xBA.
                lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT =
                  (ushort)(((int)lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & (int)ClearBitsMask) | cb_downstreamslotSize.SelectedIndex);
            }
            WriteToA2BRegister(lclNode, 1, 0);  // Select A2B Register INDIRECT Address
            WriteToA2BRegister(lclNode, 16, lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT);  // Update Write Register
            WriteToA2BRegister(lclNode, 18, 1);
        }

        /// <summary>
        /// The I2C early-ack toggle is I2CCFG bit 1, with mask 253 to clear and 2 to set. Only that
        /// bit is sent to register 63, under mask 2.
        /// </summary>
        private void bt_I2CEarlyAck_Click(object sender, EventArgs e)
        {
            if (bt_I2CEarlyAck.Text == "Enable")
            {
                bt_I2CEarlyAck.Text = "Disable";
                bt_I2CEarlyAck.BackColor = Color.LightCoral;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG &= 253; // Binary(11111101)
            }
            else if (bt_I2CEarlyAck.Text == "Disable")
            {
                bt_I2CEarlyAck.Text = "Enable";
                bt_I2CEarlyAck.BackColor = Color.LightGreen;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG |= 2;
            }
            UpdateToRegister(63, 2, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 2), true);  // 63
        }

        /// <summary>
        /// The switch override is SWCTL bit 1. Both branches clear it first, and the "Disable"
        /// branch then sets it, so the value sent to register 9 is either 0 or 2.
        /// </summary>
        private void btnSwitchOverride_Click(object sender, EventArgs e)
        {
            if (btnSwitchOverride.Text == "Enable")
            {
                btnSwitchOverride.Text = "Disable";
                btnSwitchOverride.BackColor = Color.LightCoral;
                lclNode.oProperties.nCTLRegister.nREG_A2B_SWCTL &= 253;
            }
            else if (btnSwitchOverride.Text == "Disable")
            {
                btnSwitchOverride.Text = "Enable";
                btnSwitchOverride.BackColor = Color.LightGreen;
                lclNode.oProperties.nCTLRegister.nREG_A2B_SWCTL &= 253;
                lclNode.oProperties.nCTLRegister.nREG_A2B_SWCTL |= 2;
            }
            UpdateToRegister(9, 2, (ushort)(lclNode.oProperties.nCTLRegister.nREG_A2B_SWCTL & 2), true);  // 9
        }

        /// <summary>
        /// Data sniffing is DATCTL bit 5. Between the register 1 and register 18 writes, it is sent
        /// through UpdateToRegister at register 17 with mask 32, not as a full DATCTL write.
        /// </summary>
        private void bt_EnableDataSniff_Click(object sender, System.EventArgs e)
        {
            if (bt_EnableDataSniff.Text == "Enable")
            {
                bt_EnableDataSniff.Text = "Disable";
                bt_EnableDataSniff.BackColor = Color.LightCoral;
                lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL &= 223;    // Binary(11011111)
            }
            else if (bt_EnableDataSniff.Text == "Disable")
            {
                bt_EnableDataSniff.Text = "Enable";
                bt_EnableDataSniff.BackColor = Color.LightGreen;
                lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL |= 32;    // Binary(100000)
            }
            WriteToA2BRegister(lclNode, 1, 0);  // Select A2B Register INDIRECT Address
            UpdateToRegister(17, 32, (ushort)(lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL & 32), true);  // 17
            WriteToA2BRegister(lclNode, 18, 1);
        }

        /// <summary>
        /// On leaving the field, "__" is an error, a text of three or more characters is checked by
        /// Validate, and any other text passes without touching bErrorInRegField.
        /// </summary>
        private void txtBx_MasterI2CAddress_Leave(object sender, EventArgs e)
        {
            byte ReturnByte = 0;
            if (((TextBoxBase)sender).Text == "__")
            {
                SigmaMessageBox.Show("Invalid Register Value!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ((TextBoxBase)sender).Focus();
                SendKeys.Send("{Home}");
                this.bErrorInRegField = true;
            }
            else
            {
                // Texts shorter than three characters other than "__" (for example "5") are
                // neither validated nor flagged.
                if (((TextBoxBase)sender).Text.Length >= 3)
                {
                    ReturnByte = Validate(((TextBoxBase)sender).Text);
                    // A Validate result of 0 rejects the text. A result of 3 keeps only the last
                    // character after "0x", so "0x5F" becomes "0xF", and 4 replaces the first
                    // character with "__".
                    if (ReturnByte > 0)
                    {
                        if (ReturnByte == 3)
                        {
                            ((TextBoxBase)sender).Text = "0x" + ((TextBoxBase)sender).Text.Substring(((TextBoxBase)sender).Text.Length - 1);
                        }
                        else if (ReturnByte == 4)
                        {
                            ((TextBoxBase)sender).Text = "__" + ((TextBoxBase)sender).Text.Substring(1);
                        }
                        else
                        {
                            ((TextBoxBase)sender).Text = ((TextBoxBase)sender).Text; // Perform NOP
                        }
                        // The error flag is cleared only on this accepted path and set on the two
                        // rejected paths above, so it tracks the last validated leave.
                        this.bErrorInRegField = false;
                    }
                    else
                    {
                        // A rejected value is replaced with the "__" placeholder, and the caret is
                        // moved home so the user can retype.
                        SigmaMessageBox.Show("Invalid Register Value!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        ((TextBoxBase)sender).Text = "__";
                        ((TextBoxBase)sender).Focus();
                        SendKeys.Send("{Home}");
                        this.bErrorInRegField = true;
                    }
                }
            }
        }

        private void txtBx_MasterI2CAddress_TextChanged(object sender, EventArgs e)
        {
            // Because && binds tighter than ||, the last clause alone makes this test pass for
            // every text except exactly "__".
            if (((TextBoxBase)sender).Text.Length > 2 || (((TextBoxBase)sender).Text.Length == 1 && ((TextBoxBase)sender).Text != "" || ((TextBoxBase)sender).Text != "__"))
            {
                // Texts of two characters or fewer are reset to "__". Setting Text raises
                // TextChanged again, and that nested call stops at the test above because the text
                // is now "__".
                if (((TextBoxBase)sender).Text.Length <= 2)
                {
                    suspendTextChangedEvent = true;
                    ((TextBoxBase)sender).Text = "__";
                    ((TextBoxBase)sender).Select(3, 0);
                    suspendTextChangedEvent = false;
                    ((TextBoxBase)sender).Focus();
                    SendKeys.Send("{Home}");
                }
                try
                {
                    ushort ReadB_I2CMasterAddr;
                    // The text is parsed by ConverttoHex and cut to ushort before being stored in
                    // nREG_A2B_RESPCYCS. This also runs on a text just reset to "__".
                    ReadB_I2CMasterAddr = (ushort)ConverttoHex(((TextBoxBase)sender).Text);
                    lclNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = ReadB_I2CMasterAddr;
                }
                catch
                {
                    // On a parse failure the stored register keeps its previous value, and only
                    // the text is reset to "__".
                    SigmaMessageBox.Show("Invalid Register Value!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    suspendTextChangedEvent = true;
                    ((TextBoxBase)sender).Text = "__";
                    ((TextBoxBase)sender).Select(3, 0);
                    suspendTextChangedEvent = false;
                    SendKeys.Send("{Home}");
                }
            }
        }

        /// <summary>
        /// The spinner value is stored as-is and sent to register 10 under mask 63, which covers
        /// bits 0-5, that is, slot counts 0-63.
        /// </summary>
        private void nup_BroadcastDowstreamSlots_ValueChanged(object sender, System.EventArgs e)
        {
            lclNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS = (ushort)nup_BroadcastDowstreamSlots.Value;
            UpdateToRegister(10, 63, (ushort)lclNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS, true);
        }

        /// <summary>
        /// The new length is stored first so that the graph walk counts it. Limits and running sums
        /// are built in graph order, so a node only affects the checks of the nodes after it.
        /// </summary>
        private void nup_CableLen_ValueChanged(object sender, EventArgs e)
        {
            float prevAsideCableLen = this.lclNode.nAsideCableLen;
            this.lclNode.nAsideCableLen = (float)this.nup_CableLen.Value;
            // The limit starts at 80 and drops to 40 as soon as any node is not Demeter. It is
            // never raised again during the walk.
            float maxAsideCableLen = 80f;
            float cumulativeAsideCableLen = 0;
            if (ADI_A2B_SharedObjects.A2BGraph != null)
            {
                for (int i = 0; i < ADI_A2B_SharedObjects.A2BGraph.Count; ++i)
                {
                    if (ADI_A2B_SharedObjects.A2BGraph[i] is ADI_A2B_NODE a2bnode)
                    {
                        if (!a2bnode.IsDemeter())
                        {
                            maxAsideCableLen = 40f;
                        }
                        // Slave lengths are summed as the walk goes, and the check runs after each
                        // one. With limit 40 and slaves of 15, 15 and 15, the sums are 15, 30 and
                        // 45, and the prompt appears at the third.
                        if (a2bnode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                        {
                            cumulativeAsideCableLen += a2bnode.nAsideCableLen;
                            // After a Yes, each later slave that keeps the sum above the limit
                            // prompts again.
                            if (cumulativeAsideCableLen > maxAsideCableLen)
                            {
                                if (SigmaMessageBox.Show("Cumulative Aside cable length is beyond " + maxAsideCableLen.ToString() + " m. Continue?",
                                  "A2B Register Debug", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                                {
                                    // Answering No puts the previous length, held to the control's
                                    // maximum, back in the node and the control, and ends the check.
                                    this.lclNode.nAsideCableLen = (float)Math.Min((decimal)prevAsideCableLen, this.nup_CableLen.Maximum);
                                    // When this value differs from the current one, setting it
                                    // raises ValueChanged again, so the whole check runs once more
                                    // with the restored length.
                                    this.nup_CableLen.Value = (decimal)this.lclNode.nAsideCableLen;
                                    return;
                                }
                            }
                        }
                        else if (a2bnode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                        {
                            if (a2bnode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429)
                            {
                                // The decimal built from bits {5,0,0,0} is 5 with scale 0, so this
                                // part caps the control at 5 and sets the cumulative limit to 10
                                // for the slaves that follow.
                                this.nup_CableLen.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
                                maxAsideCableLen = 10f;
                                // A length above the new cap is clamped in both the control and
                                // the node. Setting Value here re-enters this handler as well.
                                if ((decimal)this.lclNode.nAsideCableLen > this.nup_CableLen.Maximum)
                                {
                                    this.nup_CableLen.Value = this.nup_CableLen.Maximum;
                                    this.lclNode.nAsideCableLen = (float)this.nup_CableLen.Maximum;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The checkbox state is kept as 1 or 0 in bEnableAutoConfig. Nothing is written to a
        /// register here.
        /// </summary>
        private void chkBxAutoConfigNode_CheckedChanged(object sender, EventArgs e)
        {
            this.lclNode.bEnableAutoConfig = chkBxAutoConfigNode.Checked ? (ushort)1 : (ushort)0;
        }
    }
}
