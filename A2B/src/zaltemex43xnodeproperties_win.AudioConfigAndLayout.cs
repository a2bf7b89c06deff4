/*
 * Mirrors a node's stored register values onto the Audio Config tab, and adapts the general view's
 * layout to the node type and part number. UpdateAudioConfig takes the node type, generation and
 * part number from its nNode parameter. It reads every register bit field from the lclNode field
 * and turns each field into a track bar value, a combo box index, a green/coral Enable/Disable
 * button, a Rising/Falling picture box or a red/green LED. CustomizeLayoutGview shows, hides,
 * moves and resizes controls, scaling pixel sizes by CurrentAutoScaleDimensions over a 96
 * baseline. For non-master nodes it removes the Custom, PDM and PDMx2 TDM modes from cmBx_TDMMode,
 * which is why UpdateAudioConfig rejects those modes for a slave.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace A2B
{
    public partial class zaltemex43xnodeproperties_win : System.Windows.Forms.Form
    {
        //Need to update the AudioConfig Tab Accordingly
        private void UpdateAudioConfig(ref NodeProperties.ADI_A2B_NODE nNode)
        {
            // The tab stays disabled while its controls are being rewritten, including while a
            // warning box is open, and is re-enabled only at the end of the method.
            EnableTab(tbAudioConfig, false);

            // Element 0 of the returned range is the minimum and element 1 the maximum. The bounds
            // must be set before the slave branch assigns trackBar_SyncOffset.Value, because a
            // TrackBar throws ArgumentOutOfRangeException for a value outside Minimum..Maximum.
            int[] syncOffsetArray = NodeProperties.SharedGraphUtility.getSyncOffsetRange(lclNode.nID & 0xFF, nNode.eGen, nNode.ePartNum, nNode.oProperties.nIDRegister.nREG_A2B_VERSION);

            trackBar_SyncOffset.Minimum = syncOffsetArray[0];
            trackBar_SyncOffset.Maximum = syncOffsetArray[1];

            // For a master, the TX and RX offset track bars take the low six bits (0 to 63) of
            // I2STXOFFSET and I2SRXOFFSET. Bits 7 and 6 of I2STXOFFSET drive the tristate-before
            // and tristate-after buttons.
            if (nNode.eType == NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                //---------------------------------------------------------
                //Update the following controls for AD2433 Master
                //---------------------------------------------------------
                trackBar_TxOffset.Value = lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0x3F;
                this.txtBx_TxOffsetValue.Text = Convert.ToString(trackBar_TxOffset.Value);

                trackBar_RxOffset.Value = lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET & 0x3F;
                this.txtBx_RxOffsetValue.Text = Convert.ToString(trackBar_RxOffset.Value);

                // Bit 7 (128) set shows green Enable; clear shows coral Disable.
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 128) == 0)
                {
                    bt_TXTristateBefore.BackColor = System.Drawing.Color.LightCoral;
                    bt_TXTristateBefore.Text = A2B.LanguageResources.disableText;
                }
                else
                {
                    bt_TXTristateBefore.BackColor = System.Drawing.Color.LightGreen;
                    bt_TXTristateBefore.Text = A2B.LanguageResources.enableText;
                }


                // Bit 6 (64) uses the same coloring for the tristate-after button.
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 64) == 0)
                {
                    bt_TXTristateAfter.BackColor = System.Drawing.Color.LightCoral;
                    bt_TXTristateAfter.Text = A2B.LanguageResources.disableText;
                }
                else
                {
                    bt_TXTristateAfter.BackColor = System.Drawing.Color.LightGreen;
                    bt_TXTristateAfter.Text = A2B.LanguageResources.enableText;
                }

                // A master hides the TDM interface selector, but cmbBxI2SInterface.SelectedIndex
                // is still assigned below for every node type.
                btnSyncDisable.Enabled = false;
                lblTDMInterface.Visible = false;
                cmbBxI2SInterface.Visible = false;
            }
            else
            {
                // For a slave, the low three bits of I2SRATE map to combo indexes as 0→0, 5→1,
                // 6→2, 1→3, 2→4 and 3→5. The remaining values 4 and 7 show a warning and select
                // index 0.
                lblTDMInterface.Visible = true;
                cmbBxI2SInterface.Visible = true;
                //---------------------------------------------------------
                //Update the following controls for AD2433 slave
                //---------------------------------------------------------
                
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x7) == 0)
                {
                    cmBx_I2SRate.SelectedIndex = 0;
                }
                else if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x7) == 5)
                {
                    cmBx_I2SRate.SelectedIndex = 1;
                }
                else if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x7) == 6)
                {
                    cmBx_I2SRate.SelectedIndex = 2;
                }
                else if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x7) == 1)
                {
                    cmBx_I2SRate.SelectedIndex = 3;
                }
                else if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x7) == 2)
                {
                    cmBx_I2SRate.SelectedIndex = 4;
                }
                else if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x7) == 3)
                {
                    cmBx_I2SRate.SelectedIndex = 5;
                }
                else
                {
                    // Only the combo is changed here; nREG_A2B_I2SRATE keeps its out-of-table
                    // value.
                    Analog.Logging.SigmaMessageBox.Show("I2S Rate is not corrected, Set Sample Rate as SR48", "Analog.Logging.SigmaMessageBox", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    cmBx_I2SRate.SelectedIndex = 0;
                }

                // Bit 6 (0x40) of I2SRATE drives the reduce-retransmit button; set means Enable.
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x40) == 0)
                {
                    bt_ReduceRetransmit.BackColor = System.Drawing.Color.LightCoral;
                    bt_ReduceRetransmit.Text = A2B.LanguageResources.disableText;
                }
                else
                {
                    bt_ReduceRetransmit.BackColor = System.Drawing.Color.LightGreen;
                    bt_ReduceRetransmit.Text = A2B.LanguageResources.enableText;
                }


                // Bit 7 (0x80) of I2SRATE drives the share-bus-slot button in the same way.
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x80) == 0)
                {
                    bt_ShareBusSlot.BackColor = System.Drawing.Color.LightCoral;
                    bt_ShareBusSlot.Text = A2B.LanguageResources.disableText;
                }
                else
                {
                    bt_ShareBusSlot.BackColor = System.Drawing.Color.LightGreen;
                    bt_ShareBusSlot.Text = A2B.LanguageResources.enableText;
                }

                // SYNCOFFSET is read as an 8-bit two's-complement value, so 0..127 stay positive
                // and 128..255 become negative. For example, 250 becomes 250 - 256 = -6, which
                // must lie inside the range set from syncOffsetArray.
                if (lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET < 128)
                    trackBar_SyncOffset.Value = (int)lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET;
                else
                    trackBar_SyncOffset.Value = lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET - 256;

                // The text box mirrors the track bar after the signed conversion, so it shows -6
                // rather than 250.
                this.txtBx_SyncOffsetValue.Text = Convert.ToString(trackBar_SyncOffset.Value);

                this.NodeProp_tooltip.SetToolTip(this.cmBx_TDMMode, "Select TDM Mode");

                // This toggle is inverted compared with the others: bit 5 (32) of SUSCFG clear
                // shows green Enable, and set shows coral Disable.
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG & 32) == 0)
                {
                    bt_ClockSustain.BackColor = System.Drawing.Color.LightGreen;
                    bt_ClockSustain.Text = A2B.LanguageResources.enableText;
                }
                else
                {
                    bt_ClockSustain.BackColor = System.Drawing.Color.LightCoral;
                    bt_ClockSustain.Text = A2B.LanguageResources.disableText;
                }

            }

            // GetRegfield is given mask 0x20 and shift 5, the single bit 5 of CONTROL, so the
            // interface index is 0 or 1.
            cmbBxI2SInterface.SelectedIndex = (int)this.GetRegfield(lclNode.oProperties.nCTLRegister.nREG_A2B_CONTROL, 0x00000020, 5);

            // The TDM mode item string is derived from the low three bits of I2SGCFG only.
            string tdmSelectedItem = A2B.prop_win.raldaren_a2b_nodePropUtility.SelectedItemForTDMMode(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 7);
            

            // CustomizeLayoutGview removes these three items from a non-master's combo, so they
            // cannot be selected for a slave. The default mode is selected instead and converted
            // back to bits. Those bits replace the low three bits of I2SGCFG, while mask 0xF8
            // keeps bits 3–7: for example 0x45 becomes 0x40 OR'd with the default-mode bits. This
            // is the only place the method writes to lclNode.
            if (lclNode.eType == A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
            {
                if(tdmSelectedItem == "Custom Mode" || tdmSelectedItem == "PDM Mode" || tdmSelectedItem == "PDMx2 Mode")
                {
                    Analog.Logging.SigmaMessageBox.Show("Slave can not support the TDM mode "+ tdmSelectedItem + ", Set the TDM mode to default mode", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cmBx_TDMMode.SelectedItem = "Default Mode";
                    int TDMMode = A2B.prop_win.raldaren_a2b_nodePropUtility.TdmBitBifeldForSelectedItem((string)cmBx_TDMMode.SelectedItem);
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0xF8) | TDMMode);
                }
                else
                {
                    cmBx_TDMMode.SelectedItem = tdmSelectedItem;
                }
            }
            else
            {
                cmBx_TDMMode.SelectedItem = tdmSelectedItem;
            }

            // The slot-size index is inverted: bit 4 (0x10) clear selects index 1, and set selects
            // index 0.
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x10) == 0)
            {
                cmBx_TDMSlotSize.SelectedIndex = 1;
            }
            else
            {
                cmBx_TDMSlotSize.SelectedIndex = 0;
            }

            // Bit 6 (0x40) of I2SGCFG drives the early-sync button; set means Enable.
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x40) == 0)
            {
                this.btEarlySync.BackColor = System.Drawing.Color.LightCoral;
                this.btEarlySync.Text = A2B.LanguageResources.disableText;
            }
            else
            {
                this.btEarlySync.BackColor = System.Drawing.Color.LightGreen;
                this.btEarlySync.Text = A2B.LanguageResources.enableText;
            }

            // Bit 5 (0x20) of I2SGCFG chooses between the two sync-mode labels and colors.
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x20) == 0)
            {
                bt_SyncMode.Text = LanguageResources.AuxText;
                bt_SyncMode.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            }
            else
            {
                bt_SyncMode.Text = LanguageResources.DryText;
                bt_SyncMode.BackColor = System.Drawing.Color.Transparent;
            }

            // Bit 7 (0x80) of I2SGCFG selects rising (clear) or falling (set). The picture box for
            // the chosen edge is made visible and brought to the front of the z-order.
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x80) == 0)
            {
                bt_INVSyncPolarity.Text = LanguageResources.RisingText;
                bt_INVSyncPolarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;

                this.ptBx_INVSyncPolarity_rising.Visible = true;
                this.ptBx_INVSyncPolarity_rising.BringToFront();
            }
            else
            {
                bt_INVSyncPolarity.Text = LanguageResources.FallingText;
                bt_INVSyncPolarity.BackColor = System.Drawing.Color.Transparent;

                this.ptBx_INVSyncPolarity_falling.Visible = true;
                this.ptBx_INVSyncPolarity_falling.BringToFront();
            }

            // Bit 7 (0x80) of I2SCFG gives the RX BCLK edge, using the same rising/falling display
            // scheme.
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x80) == 0)
            {
                bt_RXBCLKPolarity.Text = LanguageResources.RisingText;
                bt_RXBCLKPolarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;

                this.ptBx_RXBCLKPolarity_rising.Visible = true;
                this.ptBx_RXBCLKPolarity_rising.BringToFront();
            }
            else
            {
                bt_RXBCLKPolarity.Text = LanguageResources.FallingText;
                bt_RXBCLKPolarity.BackColor = System.Drawing.Color.Transparent;

                this.ptBx_RXBCLKPolarity_falling.Visible = true;
                this.ptBx_RXBCLKPolarity_falling.BringToFront();
            }

            // Bit 3 (0x8) of I2SCFG gives the TX BCLK edge.
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x8) == 0)
            {
                bt_TXBCLKPolarity.Text = LanguageResources.RisingText;
                bt_TXBCLKPolarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;

                this.ptBx_TXBCLKPolarity_rising.Visible = true;
                this.ptBx_TXBCLKPolarity_rising.BringToFront();
            }
            else
            {
                bt_TXBCLKPolarity.Text = LanguageResources.FallingText;
                bt_TXBCLKPolarity.BackColor = System.Drawing.Color.Transparent;

                this.ptBx_TXBCLKPolarity_falling.Visible = true;
                this.ptBx_TXBCLKPolarity_falling.BringToFront();
            }

            // The two flags record whether each PDM data input has a pin assigned. Together they
            // decide whether the shared PDM rate, filter and destination controls are enabled.
            bool bPdm0Enabled = false;
            bool bPdm1Enabled = false;


            // PDM0 counts as enabled only when the function assignment for PDMSDATA0 contains the
            // pin1 resource text. Its slot index is then bit 1 of PDMCTL, so 0 or 1.
            if (!GetFuncAssign("PDMSDATA0").Contains(LanguageResources.pin1))
            {
                picBxPdm0.Image = A2B.Properties.Resources.Red_led;
                bPdm0Enabled = false;

                cmBx_PDM0Slots.Enabled = false;
                bt_PDM0Polarity.Enabled = false;
            }
            else
            {
                picBxPdm0.Image = A2B.Properties.Resources.Green_led;
                bPdm0Enabled = true;

                cmBx_PDM0Slots.Enabled = true;
                cmBx_PDM0Slots.SelectedIndex = (lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x2) >> 1;
                bt_PDM0Polarity.Enabled = true;
            }


            // PDM1 follows the same rule for PDMSDATA1, taking its slot index from bit 3 of
            // PDMCTL.
            if (!GetFuncAssign("PDMSDATA1").Contains(LanguageResources.pin1))
            {
                picBxPdm1.Image = A2B.Properties.Resources.Red_led;
                bPdm1Enabled = false;

                cmBx_PDM1Slots.Enabled = false;
                bt_PDM1Polarity.Enabled = false;
            }
            else
            {
                picBxPdm1.Image = A2B.Properties.Resources.Green_led;
                bPdm1Enabled = true;
                cmBx_PDM1Slots.Enabled = true;
                cmBx_PDM1Slots.SelectedIndex = (lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x8) >> 3;
                bt_PDM1Polarity.Enabled = true;
            }

            // The shared PDM controls are enabled if at least one of the two inputs is assigned.
            if (bPdm0Enabled || bPdm1Enabled)
            {
                cmBx_PDMRate.Enabled = true;

                ChkBxHighPassFilter.Enabled = true;
                cmbBox_PdmDest.Enabled = true;

                // Bits 5–6 (0x60) of PDMCTL give the rate: 0x00, 0x20 and 0x40 shift down to
                // indexes 0, 1 and 2. Only 0x60 exceeds 0x40, so only that value warns and falls
                // back to index 0, and the register itself is left as is.
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x60) > 0x40)
                {
                    Analog.Logging.SigmaMessageBox.Show("AD2435 only supports PDMRATE1 and PDMRATE2, Set the PDMRATE to PDMrate 1", "Error-AD2435", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    cmBx_PDMRate.SelectedIndex = 0;
                }
                else
                {
                    cmBx_PDMRate.SelectedIndex = (lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x60) >> 5;
                }



                // Bit 4 (0x10) of PDMCTL sets the high-pass filter checkbox.
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x10) != 0)
                {
                    ChkBxHighPassFilter.Checked = true;
                }
                else
                {
                    ChkBxHighPassFilter.Checked = false;
                }
            }
            else
            {
                //Power Down the PDM Interface //PDM AD2435
                cmBx_PDMRate.Enabled = false;

                // chkBxInvPdmClock's Enabled state set here is overwritten further down by the
                // PDM_CLK pin check, which runs in both branches.
                ChkBxHighPassFilter.Enabled = false;
                cmbBox_PdmDest.Enabled = false;
                cmbBxCornerFreq.Enabled = false;
                chkBxInvPdmClock.Enabled = false;
            }
            //UPdate PDM Configuration Section 2 Controls AD2435
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0x3) == 0)
            {
                // Bits 0–1 of PDMCTL2 map directly to destination indexes 0–2, and the value 3
                // falls back to 0. This and the following PDMCTL2 fields are shown whether or not
                // PDM is enabled, so disabled controls still reflect the register.
                cmbBox_PdmDest.SelectedIndex = 0;
            }
            else if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0x3) == 1)
            {
                cmbBox_PdmDest.SelectedIndex = 1;
            }
            else if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0x3) == 2)
            {
                cmbBox_PdmDest.SelectedIndex = 2;
            }
            else
            {
                cmbBox_PdmDest.SelectedIndex = 0;
            }


            // Bit 2 (0x4) of PDMCTL2 selects the PDM0 clock edge: clear is rising, set is falling.
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0x4) == 0)
            {
                bt_PDM0Polarity.Text = LanguageResources.RisingText;
                bt_PDM0Polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;

                this.ptBx_PDM0Polarity_rising.Visible = true;
                this.ptBx_PDM0Polarity_rising.BringToFront();
            }
            else
            {
                bt_PDM0Polarity.Text = LanguageResources.FallingText;
                bt_PDM0Polarity.BackColor = System.Drawing.Color.Transparent;

                this.ptBx_PDM0Polarity_falling.Visible = true;
                this.ptBx_PDM0Polarity_falling.BringToFront();
            }

            // Bit 3 (0x8) of PDMCTL2 selects the PDM1 clock edge in the same way.
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0x8) == 0)
            {
                bt_PDM1Polarity.Text = LanguageResources.RisingText;
                bt_PDM1Polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;

                this.ptBx_PDM1Polarity_rising.Visible = true;
                this.ptBx_PDM1Polarity_rising.BringToFront();
            }
            else
            {
                bt_PDM1Polarity.Text = LanguageResources.FallingText;
                bt_PDM1Polarity.BackColor = System.Drawing.Color.Transparent;

                this.ptBx_PDM1Polarity_falling.Visible = true;
                this.ptBx_PDM1Polarity_falling.BringToFront();
            }

            //AD2435
            if (!GetFuncAssign("PDM_CLK").Contains(LanguageResources.pin7))
            {
                // When PDM_CLK's assignment lacks the pin7 text, the invert checkbox is disabled
                // and its Checked value is left untouched. When the pin is assigned, bit 5 (0x20)
                // of PDMCTL2 decides the check.
                picBxPdmClkIO7.Image = A2B.Properties.Resources.Red_led;
                chkBxInvPdmClock.Enabled = false;
            }
            else
            {
                picBxPdmClkIO7.Image = A2B.Properties.Resources.Green_led;
                chkBxInvPdmClock.Enabled = true;
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0x20) == 0)
                {
                    this.chkBxInvPdmClock.Checked = false;
                }
                else
                {
                    this.chkBxInvPdmClock.Checked = true;
                }
            }

            //AD2435 
            cmbBxCornerFreq.SelectedIndex = (int)this.GetRegfield(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2, 0xC0, 6);

            // The corner-frequency index above comes from bits 6–7 of PDMCTL2. Here bit 3 of
            // I2SGCFG is inverted by XOR with 1 before reaching SetBtnProp: bit set gives 0, and
            // bit clear gives 1.
            this.SetBtnProp(ref this.btnSyncDisable, this.GetRegfield(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG, 0x8, 3) ^ 0x1);

            // The TX interleave field is bits 0–2 of I2SCFG, and the RX interleave field below is
            // bits 4–6, giving values 0 to 7.
            int nTXChIl = this.GetRegfield(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG, 0x07, 0);
            int nRXChIl = this.GetRegfield(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG, 0x70, 4);

            // The value 7 shows green Enable with the button usable. The value 2 shows coral
            // Disable but leaves the button clickable. Any other value shows Disable with the
            // button greyed, so 5, for example, cannot be toggled from here.
            if (nRXChIl != 7)
            {
                bt_RXInterleave.BackColor = System.Drawing.Color.LightCoral;
                bt_RXInterleave.Text = A2B.LanguageResources.disableText;
                if (nRXChIl != 2)
                    bt_RXInterleave.Enabled = false;
                else
                    bt_RXInterleave.Enabled = true;
            }
            else
            {
                bt_RXInterleave.BackColor = System.Drawing.Color.LightGreen;
                bt_RXInterleave.Text = A2B.LanguageResources.enableText;
                bt_RXInterleave.Enabled = true;
            }

            // The TX interleave button follows the same three-way rule as RX.
            if (nTXChIl != 7)
            {
                bt_TXInterleave.BackColor = System.Drawing.Color.LightCoral;
                bt_TXInterleave.Text = A2B.LanguageResources.disableText;
                if (nTXChIl != 2)
                    bt_TXInterleave.Enabled = false;
                else
                    bt_TXInterleave.Enabled = true;
            }
            else
            {
                bt_TXInterleave.BackColor = System.Drawing.Color.LightGreen;
                bt_TXInterleave.Text = A2B.LanguageResources.enableText;
                bt_TXInterleave.Enabled = true;
            }

            #region AD243x Audio Configuration LED's
            // The lists allow the four RX and four TX LEDs to be set by index in the loops below.
            List<PictureBox> picBxRxList = new List<PictureBox>();
            picBxRxList.Add(this.picBxRx0);
            picBxRxList.Add(this.picBxRx1);
            picBxRxList.Add(this.picBxRx2);
            picBxRxList.Add(this.picBxRx3);

            List<PictureBox> picBxTxList = new List<PictureBox>();
            picBxTxList.Add(this.picBxTx0);
            picBxTxList.Add(this.picBxTx1);
            picBxTxList.Add(this.picBxTx2);
            picBxTxList.Add(this.picBxTx3);

            // The first numTxPins LEDs turn green and the rest red. With numTxPins = 2, Tx0 and
            // Tx1 are green and Tx2 and Tx3 are red; a count of 4 or more makes all four green,
            // and 0 makes all red.
            for (int picBxCntr = 0; picBxCntr < 4; picBxCntr++)
            {
                picBxTxList[picBxCntr].Image = (picBxCntr < numTxPins) ? A2B.Properties.Resources.Green_led : A2B.Properties.Resources.Red_led;
            }

            // The RX LEDs use the same rule with numRxPins.
            for (int picBxCntr = 0; picBxCntr < 4; picBxCntr++)
            {
                picBxRxList[picBxCntr].Image = (picBxCntr < numRxPins) ? A2B.Properties.Resources.Green_led : A2B.Properties.Resources.Red_led;
            }
            #endregion

            // Re-enables the tab that was disabled at the start.
            EnableTab(tbAudioConfig, true);
        }

        /// <summary>
        /// The changes depend only on eType and ePartNum, plus the shared stream settings and
        /// bDebug. The method only hides, moves or disables controls, apart from removing the three
        /// TDM combo items and the slot-enhance tab page.
        /// </summary>
        private void CustomizeLayoutGview(NodeProperties.RALDAREN_A2B_NODE_TYPE eType, A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE ePartNum)
        {
            int nTabIndexCntr = 0;
            BtnRead.TabStop = true;
            BtnWrite.TabStop = true;


            // Converts a 36-pixel spacing at 96 DPI to the current scale: a height of 120 gives
            // 120 * 36 / 96 = 45, truncated to int.
            int nVertSpace = (int)(CurrentAutoScaleDimensions.Height * 36 / 96);

            if (eType == A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                // The tab page is removed from the tab control rather than hidden, yet the
                // stream-settings block below still sets its BackColor.
                this.tabCntrl_GeneralView.Controls.Remove(this.tb_GviewSlotEnhance);
                this.panel_RRSlaveOnly.Visible = false;
                this.lb_RRSyncOffset.Visible = false;
                this.Cb_RRSyncOffset.Visible = false;

                // The RR control group's position (3, 24) is scaled the same way as nVertSpace.
                this.gp_RRCTL.Location = A2B.utility.ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new Point(3, 24));

                this.chkBxAutoConfigNode.Visible = false;

                // The I2S group height is scaled from 457 pixels, and a master shows the PDM group
                // only for the AD2435.
                this.gp_I2S.Height = (int)(CurrentAutoScaleDimensions.Height * 457 / 96);
                if (ePartNum == A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2435)
                    this.gp_PDM.Visible = true;
                else
                    this.gp_PDM.Visible = false;

                this.bt_SRFCRCError.Visible = false;
                this.lb_SRFCRCError.Visible = false;

                // The chained assignment makes all four interrupt buttons visible; the labels
                // follow the same pattern below.
                this.bt_I2CError.Visible =
                this.bt_InterruptFrameCRCError.Visible =
                this.bt_DiscoveryCompletion.Visible =
                bt_SlaveInterrupt.Visible = true;

                this.lb_I2CError.Visible =
                this.lb_InterruptFrameCRCError.Visible =
                this.lb_DiscoveryCompletion.Visible =
                lb_SlaveInterrupt.Visible = true;

                chkbx_prgbyslvAud.Visible = false;
                chkbx_prgbyslv2.Visible = false;
                chkbx_prgbyslv3.Visible = false;
                chkbx_prgbyslv4.Visible = false;

                // A master hides its own I2C address box and disables the bus I2C box.
                this.textBoxAdiA2bMasterI2C.Enabled = false;
                this.textBoxAdiA2bMasterI2C.Visible = false;
                this.textBoxAdiA2bBusI2C.Enabled = false;
            }
            else
            {
                // The removed items are the modes UpdateAudioConfig refuses for a slave, so the
                // combo and that check stay consistent.
                this.cmBx_TDMMode.Items.Remove("Custom Mode");
                this.cmBx_TDMMode.Items.Remove("PDM Mode");
                this.cmBx_TDMMode.Items.Remove("PDMx2 Mode");


                this.lb_I2SRate.Visible = this.cmBx_I2SRate.Visible = true;
                this.lb_SyncOffset.Visible = this.trackBar_SyncOffset.Visible = true;
                this.txtBx_SyncOffsetValue.Visible = true;
                this.lb_ReduceRetransmit.Visible = this.bt_ReduceRetransmit.Visible = true;

                // The sync offset label sits 20 pixels and the track bar 15 pixels below the
                // bottom of panel_AudioConfig. The value box is placed 97 pixels right of the
                // label and 2 pixels higher. These offsets are not scaled.
                this.lb_SyncOffset.Location = new Point(this.lb_I2SRate.Location.X, panel_AudioConfig.Location.Y + panel_AudioConfig.Size.Height + 20);
                this.trackBar_SyncOffset.Location = new Point(this.bt_SyncMode.Location.X + 1, panel_AudioConfig.Location.Y + panel_AudioConfig.Size.Height + 15);
                this.txtBx_SyncOffsetValue.Location = new Point(this.lb_SyncOffset.Location.X + 97, this.lb_SyncOffset.Location.Y - 2);

                // The offset and tristate controls are hidden for non-masters, since
                // UpdateAudioConfig only sets their values for a master.
                this.trackBar_TxOffset.Visible =
                this.trackBar_RxOffset.Visible =
                this.txtBx_RxOffsetValue.Visible =
                this.txtBx_TxOffsetValue.Visible = false;

                this.lb_TXTristateBefore.Visible =
                this.lb_TXTristateAfter.Visible =
                this.lb_TxOffset.Visible =
                this.lb_RxOffset.Visible = false;

                this.bt_TXTristateAfter.Visible =
                this.bt_TXTristateBefore.Visible = false;

                this.lb_ClockSustain.Visible = this.bt_ClockSustain.Visible = true;

                // The clock sustain controls take over the screen positions of the hidden
                // tristate-before controls.
                this.lb_ClockSustain.Location = this.lb_TXTristateBefore.Location;
                this.bt_ClockSustain.Location = this.bt_TXTristateBefore.Location;

                this.chkBxSustainPLLonGPIO.Visible =true;
                this.CmbxSustainPLLonGPIO.Visible = true;



                // An AD2423 shows no PDM group. An AD2431 or AD2432 hides the I2S group instead
                // and moves the PDM group into its place. The PDM group's scaled (484, 139) size
                // is applied first and its height is then overridden by the scaled 457.
                if (ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423)
                {
                    this.gp_PDM.Visible = false;
                    this.gp_I2S.Height = (int)(CurrentAutoScaleDimensions.Height * 457 / 96);
                }
                else if (ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2431 || ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2432)
                {
                    this.gp_I2S.Visible = false;
                    this.gp_PDM.Size = new Size(A2B.utility.ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new Point(484, 139)));

                    this.gp_PDM.Location = this.gp_I2S.Location;
                    this.gp_PDM.Height = (int)(CurrentAutoScaleDimensions.Height * 457 / 96);
                }

                this.bt_SRFCRCError.Visible = true;
                this.lb_SRFCRCError.Visible = true;
                // The SRF CRC error button and label are placed one scaled row (nVertSpace) below
                // the SRF miss controls.
                this.bt_SRFCRCError.Location = new System.Drawing.Point(this.bt_SRFMiss.Location.X, this.bt_SRFMiss.Location.Y + nVertSpace);
                this.lb_SRFCRCError.Location = new System.Drawing.Point(this.lb_SRFMiss.Location.X, this.lb_SRFMiss.Location.Y + nVertSpace);

                this.textBoxAdiA2bMasterI2C.Enabled =
                this.textBoxAdiA2bBusI2C.Enabled = false;

                // The up-slots-to-consume list is usable only for the AD2433, AD2432 and AD2435.
                // Any other part also disables nudDnSlotsOffset, which this switch does not enable
                // in the other cases.
                switch (ePartNum)
                {
                    case NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2433: 
                    case NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2432:
                    case NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2435:

                        this.chklbxUpslotsToConsume.Enabled = true;
                        this.chklbxUpslotsToConsume.BackColor = System.Drawing.Color.White;
                        break;
                    default:
                        this.chklbxUpslotsToConsume.Enabled = false;
                        this.chklbxUpslotsToConsume.BackColor = System.Drawing.Color.LightGray;
                        this.nudDnSlotsOffset.Enabled = false;
                        break;
                };

                // On this path the Read and Write buttons take tab indexes 0 and 1.
                nTabIndexCntr = 0;
                BtnRead.TabIndex = nTabIndexCntr++;
                BtnWrite.TabIndex = nTabIndexCntr++;

                this.MasterAddrBox.Visible = false;
                this.MasterAddrBox.Enabled = false;

            }

            // Debug mode turns on scrolling for the form.
            if (bDebug)
                this.AutoScroll = true;

            // When StreamSettings is null, the slot enhancement controls keep their designer
            // state. Otherwise automatic slot calculation disables both slot groups, and the
            // checkbox shows the inverse of bAutoSlotCalc.
            if (A2B.NodeProperties.ADI_A2B_SharedObjects.StreamSettings != null)
            {
                if (A2B.NodeProperties.ADI_A2B_SharedObjects.StreamSettings.bAutoSlotCalc)
                {
                    this.gpBxDownSlotEnhance.Enabled = false;
                    this.gpBxUpSlotEnhance.Enabled = false;
                    this.tb_GviewSlotEnhance.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    this.gpBxDownSlotEnhance.Enabled = true;
                    this.gpBxUpSlotEnhance.Enabled = true;
                    this.tb_GviewSlotEnhance.BackColor = System.Drawing.Color.MintCream;
                }
                this.chkBxDisableSlotAutoCalc.Checked = !A2B.NodeProperties.ADI_A2B_SharedObjects.StreamSettings.bAutoSlotCalc;
            }

            // Runs after all the type- and part-specific layout changes above.
            this.UpdateForAD2428SpecificFields();

            // Focus goes to the Read button after layout is complete.
            this.BtnRead.Focus();
        }
    }
}
