/*
 * Event handlers of the node property form turn each control change into a read-modify-write of
 * one cached register byte in lclNode.oProperties. Each handler clears its own bit field with an
 * AND mask, ORs in the new value, then calls UpdateToRegister with a fixed first argument, that
 * field's mask and the cached byte reduced to the field. Several handlers share one byte (I2SRATE,
 * I2SRRCTL, PDMCTL, CLK1CFG and others), so a mask that cleared more than its own bits would wipe
 * another control's setting. Most toggle buttons keep their state only in their label text and
 * colour. The clock-output handlers also check GPIO settings, ask before clearing them and
 * recompute the shown output frequency from the divider selections.
 */
using System;
using System.Windows.Forms;
using Analog.Logging;

namespace A2B
{
    public partial class zaltemex42xnodeproperties_win : Form
    {


        /// <summary>
        /// Takes the TDM mode value from a helper that maps the selected combo text to a bit value.
        /// It replaces bits 0 to 2 of the cached I2SGCFG byte and passes on only those three bits,
        /// so the slot-size bit 4 and early-sync bit 6 in the same byte stay as they were.
        /// </summary>
        private void cmBx_TDMMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            int bifield = prop_win.raldaren_a2b_nodePropUtility.TdmBitBifeldForSelectedItem((string)cmBx_TDMMode.SelectedItem);
            // Mask 0xF8 clears the three-bit mode field before the new value is ORed in; without
            // the clear, switching from mode 3 to mode 4 would leave 011 | 100 = 0x07 instead of
            // 0x04.
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= 0xF8;
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (byte)bifield;
            // The second argument repeats the field mask and the value is the cached byte reduced
            // to that field, the same shape every handler below uses.
            UpdateToRegister(0x41, 0x07, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x07), true);
        }

        private void cmBx_TDMSlotSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= 0xEF;
            // The slot-size index is inverted into bit 4: index 0 gives (0 ^ 1) << 4 = 0x10 and
            // index 1 gives 0x00, so the first list entry is the one that sets the bit.
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (byte)((cmBx_TDMSlotSize.SelectedIndex ^ 1) << 4);
            UpdateToRegister(0x41, 0x10, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x10), true);
        }
        /// <summary>
        /// Maps each list position to a three-bit code in bits 0 to 2 of the cached I2SRATE byte.
        /// The codes are not in list order: indices 0, 1, 2, 3, 4 and 5 give 0, 5, 6, 1, 2 and 3.
        /// </summary>
        private void cmBx_I2SRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cmBx_I2SRate.SelectedIndex)
            {
                case 0:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE &= 0xF8;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x00;
                    break;
                case 1:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE &= 0xF8;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x05;
                    break;
                case 2:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE &= 0xF8;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x06;
                    break;
                case 3:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE &= 0xF8;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x01;
                    break;
                case 4:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE &= 0xF8;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x02;
                    break;
                case 5:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE &= 0xF8;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x03;
                    break;
            }
            // An index outside 0 to 5 matches no case, so the cached byte keeps its old rate bits
            // and those old bits are still passed on. Bits 6 and 7, owned by the retransmit and
            // share-bus-slot buttons, survive because every case clears with 0xF8 only.
            UpdateToRegister(0x43, 0x07, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x07), true);
        }

        /// <summary>
        /// Bit 1 of the cached I2SRRCTL byte follows the check box: 0x02 sets it and 0xFD clears
        /// only it, leaving bits 0, 4 and 5 that the neighbouring handlers own.
        /// </summary>
        private void ChkBox_RRValidExtraBit_CheckedChanged(object sender, EventArgs e)
        {
            if (ChkBox_RRValidExtraBit.Checked == true)
            {
                lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= 0x02;
            }
            else
            {
                lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL &= 0xFD;
            }
            UpdateToRegister(0x57, 0x02, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x02), true);
        }

        /// <summary>
        /// Same pattern for bit 0 of I2SRRCTL, set with 0x01 and cleared with 0xFE.
        /// </summary>
        private void chkBox_RRValidLSB_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBox_RRValidLSB.Checked == true)
            {
                lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= 0x01;
            }
            else
            {
                lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL &= 0xFE;
            }
            UpdateToRegister(0x57, 0x01, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x01), true);
        }
        
        /// <summary>
        /// The label names the action of the next click, not the current state. While it reads
        /// "EN", bit 7 of I2SRATE is clear; a click sets it and relabels the button "DS" in green.
        /// Any other label takes the else branch, clears the bit and shows "EN" in coral.
        /// </summary>
        private void bt_ShareBusSlot_Click(object sender, EventArgs e)
        {
            if (bt_ShareBusSlot.Text == "EN")
            {
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x80;
                bt_ShareBusSlot.Text = "DS";
                bt_ShareBusSlot.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE &= 0x7F;
                bt_ShareBusSlot.Text = "EN";
                bt_ShareBusSlot.BackColor = System.Drawing.Color.LightCoral;
            }
            // Mask 0x80 limits the passed value to bit 7, giving 0x80 after enabling and 0x00
            // after disabling.
            UpdateToRegister(0x43, 0x80, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x80), true);
        }

        /// <summary>
        /// Same label-driven toggle for bit 4 (0x10) of I2SRRCTL. Clearing uses 0xEF, so bits 0, 1
        /// and 5 set by the other I2SRRCTL handlers are kept.
        /// </summary>
        private void bt_StrobeinI01_Click(object sender, EventArgs e)
        {
            if (bt_StrobeinI01.Text == "EN")
            {
                lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= 0x10;
                bt_StrobeinI01.Text = "DS";
                bt_StrobeinI01.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL &= 0xEF;
                bt_StrobeinI01.Text = "EN";
                bt_StrobeinI01.BackColor = System.Drawing.Color.LightCoral;
            }
            UpdateToRegister(0x57, 0x10, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x10), true);
        }

        /// <summary>
        /// Bit 5 of I2SRRCTL takes the selected index shifted left five places: index 0 gives 0x00
        /// and index 1 gives 0x20. The 0xDF mask removes the old value first.
        /// </summary>
        private void cb_StrobeDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL &= 0xDF;
            lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= (byte)(cb_StrobeDirection.SelectedIndex << 5);
            UpdateToRegister(0x57, 0x20, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x20), true);
        }

        /// <summary>
        /// The selected index goes straight into the two low bits of I2SRRSOFFS; for example, index
        /// 2 gives 0x02. The 0xFC mask clears the previous offset, so bits from earlier choices
        /// cannot pile up.
        /// </summary>
        private void Cb_RRSyncOffset_SelectedIndexChanged(object sender, EventArgs e)
        {
            lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRSOFFS &= 0xFC;
            lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRSOFFS |= (byte)(Cb_RRSyncOffset.SelectedIndex);
            UpdateToRegister(0x58, 0x03, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRSOFFS & 0x3), true);
        }

        /// <summary>
        /// Unlike the index-based handlers, the divider is the numeric value of the selected item's
        /// text, written into bits 0 to 5 of I2SRRATE. The 0xC0 mask keeps bit 7, set by the on-bus
        /// button, and bit 6.
        /// </summary>
        private void cb_RRDIV_SelectedIndexChanged(object sender, EventArgs e)
        {
            lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE &= 0xC0;
            // An item reading "8" stores 0x08. Convert.ToInt32 throws FormatException on text that
            // is not an integer, so the list must hold only whole numbers.
            lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE |= (byte)(Convert.ToInt32(cb_RRDIV.SelectedItem.ToString()));
            UpdateToRegister(0x56, 0x3F, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE & 0x3F), true);
        }

        /// <summary>
        /// Label-driven toggle for bit 7 of I2SRRATE, the bit the divider handler keeps with its
        /// 0xC0 mask.
        /// </summary>
        private void bt_RROnBus_Click(object sender, EventArgs e)
        {
            if (bt_RROnBus.Text == "EN")
            {
                lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE |= 0x80;
                bt_RROnBus.Text = "DS";
                bt_RROnBus.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE &= 0x7F;
                bt_RROnBus.Text = "EN";
                bt_RROnBus.BackColor = System.Drawing.Color.LightCoral;
            }
            UpdateToRegister(0x56, 0x80, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE & 0x80), true);
        }

        /// <summary>
        /// Enables or disables clock output 1's divider, invert and frequency controls to match the
        /// box. It then sets or clears bit 7 of CLK1CFG and records the state as 1 or 0 in
        /// gpioMuxInfo.ClkOut1Mask.
        /// </summary>
        private void chkBx_Clkout1Enable_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = chkBx_Clkout1Enable.Checked;
            cb_PreDivFactor1.Enabled = isChecked;
            cb_PostDivFactor1.Enabled = isChecked;
            bt_Clk1Invert.Enabled = isChecked;
            txtBxClk1Out.Enabled = isChecked;
            if (isChecked == true)
            {
                // A non-zero GPIOD1MSK means GPIO 1 already carries a setting, so the user must
                // confirm before it is dropped in favour of the clock output.
                if (lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK != 0)
                {
                    if (SigmaMessageBox.Show("GPIO 1 setting is removed. Continue to enable the clock output to GPIO 1?", "ADI", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        // On Yes, the whole 16-bit mask is zeroed and passed with mask 0xFFFF.
                        // Then bit 1 (0x02) is cleared in both GPIODEN and GPIODINV, each passed
                        // with only that bit, so the other pins' bits in those bytes are left
                        // alone.
                        lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK = 0x0000;
                        UpdateToRegister(0x82, 0xFFFF, (ushort)(lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK), true);
                        lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN &= 0xFD;
                        UpdateToRegister(0x80, 0x02, (ushort)(lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN & 0x02), true);
                        lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV &= 0xFD;
                        UpdateToRegister(0x8A, 0x02, (ushort)(lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV & 0x02), true);
                    }
                    else
                    {
                        // On No the box is unchecked. In WinForms, assigning a changed Checked
                        // value raises CheckedChanged again, so this handler re-runs with
                        // isChecked false before the return. That nested run disables the controls
                        // enabled above, clears bit 7 and sets ClkOut1Mask to 0.
                        chkBx_Clkout1Enable.Checked = false;
                        return;
                    }
                }

                // Reached when GPIO 1 had no setting or the user agreed to drop it.
                lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG |= 0x80;
                lclNode.gpioMuxInfo.ClkOut1Mask = 1;
            }
            else
            {
                lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG &= 0x7F;
                lclNode.gpioMuxInfo.ClkOut1Mask = 0;
            }
            // Both branches end here, so bit 7 of CLK1CFG is passed on after every enable or
            // disable. The early return skips this line, since the nested call has already passed
            // the cleared bit.
            UpdateToRegister(0x59, 0x80, (ushort)(lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x80), true);
        }

        /// <summary>
        /// Same flow as clock output 1, for GPIO 2. GPIOD2MSK is cleared and passed under 0x83, bit
        /// 2 (0x04, cleared with 0xFB) of GPIODEN and GPIODINV is dropped, and bit 7 of CLK2CFG is
        /// passed under 0x5A.
        /// </summary>
        private void chkBx_Clkout2Enable_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = chkBx_Clkout2Enable.Checked;
            cb_PreDivFactor2.Enabled = isChecked;
            cb_PostDivFactor2.Enabled = isChecked;
            bt_Clk2Invert.Enabled = isChecked;
            txtBxClk2Out.Enabled = isChecked;
            if (isChecked == true)
            {
                if (lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK != 0)
                {
                    if (SigmaMessageBox.Show("GPIO 2 setting is removed. Continue to enable the clock output to GPIO 2?", "ADI", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK = 0x0000;
                        UpdateToRegister(0x83, 0xFFFF, (ushort)(lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK), true);
                        lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN &= 0xFB;
                        UpdateToRegister(0x80, 0x04, (ushort)(lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN & 0x04), true);
                        lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV &= 0xFB;
                        UpdateToRegister(0x8A, 0x04, (ushort)(lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV & 0x04), true);
                    }
                    else
                    {
                        // Unchecking re-enters this handler through CheckedChanged, which disables
                        // the clock-2 controls again and clears bit 7 of CLK2CFG.
                        chkBx_Clkout2Enable.Checked = false;
                        return;
                    }
                }

                lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= 0x80;
                lclNode.gpioMuxInfo.ClkOut2Mask = 1;
            }
            else
            {
                lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG &= 0x7F;
                lclNode.gpioMuxInfo.ClkOut2Mask = 0;
            }
            UpdateToRegister(0x5A, 0x80, (ushort)(lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x80), true);
        }

        /// <summary>
        /// Bit 5 of CLK1CFG holds the pre-divider choice: index 0 gives 0x00 and index 1 gives
        /// 0x20. The 0xDF mask keeps the enable, invert and post-divider bits.
        /// </summary>
        private void cb_PreDivFactor1_SelectedIndexChanged(object sender, EventArgs e)
        {
            lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG &= 0xDF;
            lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG |= (byte)(cb_PreDivFactor1.SelectedIndex << 5);
            UpdateToRegister(0x59, 0x20, (ushort)(lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x20), true);

            // The pre factor is index*30+2 and the post factor is index+1, times 2. Pre 0 and post
            // 0 give 2*1*2 = 4, so 98304000/4 = 24576000. Pre 1 and post 3 give 32*4*2 = 256, so
            // the result is 384000. Integer division drops any fraction.
            int total_div = (cb_PreDivFactor1.SelectedIndex * 30 + 2) * (cb_PostDivFactor1.SelectedIndex + 1) * 2;
            int freq = 98304000 / total_div;
            txtBxClk1Out.Text = freq.ToString();
        }

        /// <summary>
        /// The post-divider index fills bits 0 to 3 of CLK1CFG after 0xF0 clears them, so index 15
        /// is the largest that fits. The shown frequency is recomputed with the pre-divider
        /// handler's formula, so it reflects both current selections.
        /// </summary>
        private void cb_PostDivFactor1_SelectedIndexChanged(object sender, EventArgs e)
        {
            lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG &= 0xF0;
            lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG |= (byte)(cb_PostDivFactor1.SelectedIndex);
            UpdateToRegister(0x59, 0x0F, (ushort)(lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x0F), true);

            int total_div = (cb_PreDivFactor1.SelectedIndex * 30 + 2) * (cb_PostDivFactor1.SelectedIndex + 1) * 2;
            int freq = 98304000 / total_div;
            txtBxClk1Out.Text = freq.ToString();
        }

        /// <summary>
        /// Pre-divider for clock output 2, with the same bit 5 layout and frequency formula,
        /// applied to CLK2CFG and txtBxClk2Out.
        /// </summary>
        private void cb_PreDivFactor2_SelectedIndexChanged(object sender, EventArgs e)
        {
            lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG &= 0xDF;
            lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= (byte)(cb_PreDivFactor2.SelectedIndex << 5);
            UpdateToRegister(0x5A, 0x20, (ushort)(lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x20), true);

            int total_div = (cb_PreDivFactor2.SelectedIndex * 30 + 2) * (cb_PostDivFactor2.SelectedIndex + 1) * 2;
            int freq = 98304000 / total_div;
            txtBxClk2Out.Text = freq.ToString();
        }

        /// <summary>
        /// Post-divider for clock output 2 in bits 0 to 3 of CLK2CFG, recomputing the shown
        /// frequency from both clock-2 selections.
        /// </summary>
        private void cb_PostDivFactor2_SelectedIndexChanged(object sender, EventArgs e)
        {
            lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG &= 0xF0;
            lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= (byte)(cb_PostDivFactor2.SelectedIndex);
            UpdateToRegister(0x5A, 0x0F, (ushort)(lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x0F), true);

            int total_div = (cb_PreDivFactor2.SelectedIndex * 30 + 2) * (cb_PostDivFactor2.SelectedIndex + 1) * 2;
            int freq = 98304000 / total_div;
            txtBxClk2Out.Text = freq.ToString();
        }

        /// <summary>
        /// Label-driven toggle for bit 6 (0x40) of CLK1CFG. Here the label changes before the bit
        /// does, which makes no difference because the value is passed on only after both branches.
        /// </summary>
        private void bt_Clk1Invert_Click(object sender, EventArgs e)
        {
            if (bt_Clk1Invert.Text == "EN")
            {
                bt_Clk1Invert.Text = "DS";
                bt_Clk1Invert.BackColor = System.Drawing.Color.LightGreen;
                lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG |= 0x40;
            }
            else
            {
                bt_Clk1Invert.Text = "EN";
                lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG &= 0xBF;
                bt_Clk1Invert.BackColor = System.Drawing.Color.LightCoral;
            }
            UpdateToRegister(0x59, 0x40, (ushort)(lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x40), true);
        }

        /// <summary>
        /// Same invert toggle for bit 6 of CLK2CFG, passed under 0x5A.
        /// </summary>
        private void bt_Clk2Invert_Click(object sender, EventArgs e)
        {
            if (bt_Clk2Invert.Text == "EN")
            {
                bt_Clk2Invert.Text = "DS";
                bt_Clk2Invert.BackColor = System.Drawing.Color.LightGreen;
                lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= 0x40;
            }
            else
            {
                bt_Clk2Invert.Text = "EN";
                lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG &= 0xBF;
                bt_Clk2Invert.BackColor = System.Drawing.Color.LightCoral;
            }
            UpdateToRegister(0x5A, 0x40, (ushort)(lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x40), true);
        }

        /// <summary>
        /// The rate index is shifted into bit 5 upward: index 2 gives 0x40 and index 3 gives 0x60.
        /// Mask 0x1F clears bits 5 to 7 of the cached PDMCTL byte, while only bits 5 and 6 (0x60)
        /// are passed on.
        /// </summary>
        private void cmBx_PDMRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0x1F;
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= (byte)(cmBx_PDMRate.SelectedIndex << 5);
            UpdateToRegister(0x47, 0x60, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x60), true);
        }

        /// <summary>
        /// The PDM0 slot choice occupies bit 1 of PDMCTL (index 1 gives 0x02) and is cleared with
        /// 0xFD.
        /// </summary>
        private void cmBx_PDM0Slots_SelectedIndexChanged(object sender, EventArgs e)
        {
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFD;
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= (byte)(cmBx_PDM0Slots.SelectedIndex << 1);
            UpdateToRegister(0x47, 0x02, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x02), true);
        }

        /// <summary>
        /// The PDM1 slot choice occupies bit 3 (index 1 gives 0x08) and is cleared with 0xF7. The
        /// rate, PDM0 and PDM1 handlers therefore each keep the others' bits.
        /// </summary>
        private void cmBx_PDM1Slots_SelectedIndexChanged(object sender, EventArgs e)
        {
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xF7;
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= (byte)(cmBx_PDM1Slots.SelectedIndex << 3);
            UpdateToRegister(0x47, 0x08, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x08), true);
        }

        /// <summary>
        /// Switch-based toggle for bit 6 of I2SGCFG. Label "EN" sets 0x40 and relabels "DS" in
        /// green; label "DS" clears it and relabels "EN" in coral. A label matching neither case
        /// leaves the cache unchanged, yet the current bit is still passed on.
        /// </summary>
        private void btEarlySync_Click(object sender, EventArgs e)
        {
            switch (btEarlySync.Text)
            {
                case "DS":
                    btEarlySync.Text = "EN";
		            btEarlySync.BackColor = System.Drawing.Color.LightCoral;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= 0xBF;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x00;
	            break;
                case "EN":
                    btEarlySync.Text = "DS";
		            btEarlySync.BackColor = System.Drawing.Color.LightGreen;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= 0xBF;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x40;
                break;
	        }
            UpdateToRegister(0x41, 0x40, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x40), true);
        }

        /// <summary>
        /// Same switch toggle for bit 6 (0x40) of I2SCFG.
        /// </summary>
        private void bt_RXInterleave_Click(object sender, EventArgs e)
        {
            switch (bt_RXInterleave.Text)
            {
                case "DS":
                    bt_RXInterleave.Text = "EN";
		            bt_RXInterleave.BackColor = System.Drawing.Color.LightCoral;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xBF;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x00;
	            break;
                case "EN":
                    bt_RXInterleave.Text = "DS";
		            bt_RXInterleave.BackColor = System.Drawing.Color.LightGreen;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xBF;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x40;
                break;
	        }
            UpdateToRegister(0x42, 0x40, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x40), true);
        }

        /// <summary>
        /// Same switch toggle for bit 2 (0x04) of I2SCFG. The 0xFB mask keeps bit 6, which the RX
        /// interleave button sets.
        /// </summary>
        private void bt_TXInterleave_Click(object sender, EventArgs e)
        {
            switch (bt_TXInterleave.Text)
            {
                case "DS":
                    bt_TXInterleave.Text = "EN";
		            bt_TXInterleave.BackColor = System.Drawing.Color.LightCoral;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFB;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x00;
	            break;
                case "EN":
                    bt_TXInterleave.Text = "DS";
		            bt_TXInterleave.BackColor = System.Drawing.Color.LightGreen;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFB;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x04;
                break;
	        }
            UpdateToRegister(0x42, 0x04, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x04), true);
        }

        /// <summary>
        /// Switch toggle for bit 6 of I2SRATE. Its 0xBF mask keeps the rate code in bits 0 to 2 and
        /// the share-bus-slot bit 7.
        /// </summary>
        private void bt_ReduceRetransmit_Click(object sender, EventArgs e)
        {
            switch (bt_ReduceRetransmit.Text)
            {
                case "DS":
                    bt_ReduceRetransmit.Text = "EN";
		            bt_ReduceRetransmit.BackColor = System.Drawing.Color.LightCoral;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE &= 0xBF;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x00;
	            break;
                case "EN":
                    bt_ReduceRetransmit.Text = "DS";
		            bt_ReduceRetransmit.BackColor = System.Drawing.Color.LightGreen;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE &= 0xBF;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x40;
                break;
	        }
            UpdateToRegister(0x43, 0x40, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x40), true);
        }

        /// <summary>
        /// Switch toggle for bit 7 of I2STXOFFSET, cleared with 0x7F. The next handler owns bit 6
        /// of the same byte.
        /// </summary>
        private void bt_TXTristateBefore_Click(object sender, EventArgs e)
        {
            switch (bt_TXTristateBefore.Text)
            {
                case "DS":
                    bt_TXTristateBefore.Text = "EN";
		            bt_TXTristateBefore.BackColor = System.Drawing.Color.LightCoral;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET &= 0x7F;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET |= 0x00;
	            break;
                case "EN":
                    bt_TXTristateBefore.Text = "DS";
		            bt_TXTristateBefore.BackColor = System.Drawing.Color.LightGreen;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET &= 0x7F;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET |= 0x80;
                break;
	        }
            UpdateToRegister(0x44, 0x80, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0x80), true);
        }

        /// <summary>
        /// Switch toggle for bit 6 of I2STXOFFSET, cleared with 0xBF so bit 7 from the previous
        /// handler stays.
        /// </summary>
        private void bt_TXTristateAfter_Click(object sender, EventArgs e)
        {
            switch (bt_TXTristateAfter.Text)
            {
                case "DS":
                    bt_TXTristateAfter.Text = "EN";
		            bt_TXTristateAfter.BackColor = System.Drawing.Color.LightCoral;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET &= 0xBF;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET |= 0x00;
	            break;
                case "EN":
                    bt_TXTristateAfter.Text = "DS";
		            bt_TXTristateAfter.BackColor = System.Drawing.Color.LightGreen;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET &= 0xBF;
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET |= 0x40;
                break;
	        }
            UpdateToRegister(0x44, 0x40, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0x40), true);
        }
        /// <summary>
        /// The label-to-bit mapping runs the opposite way from the other buttons here. A "DS" label
        /// sets bit 5 (0x20) and switches to "EN" in coral; an "EN" label clears it and switches to
        /// "DS" in green. Coral therefore marks the bit as set.
        /// </summary>
        private void bt_ClockSustain_Click(object sender, EventArgs e)
        {
            switch (bt_ClockSustain.Text)
            {
                case "DS":
                    bt_ClockSustain.Text = "EN";
                    bt_ClockSustain.BackColor = System.Drawing.Color.LightCoral;
                    // Mask 0x1F clears bits 5 to 7 of the cached SUSCFG byte, not just bit 5,
                    // while only bit 5 is passed on below.
                    lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG &= 0x1F;
                    lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG |= 0x20;
                    break;
                case "EN":
                    bt_ClockSustain.Text = "DS";
                    bt_ClockSustain.BackColor = System.Drawing.Color.LightGreen;
                    lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG &= 0x1F;
                    lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG |= 0x00;
                    break;
            }
            UpdateToRegister(0x5C, 0x20, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG & 0x20), true);
        }


    }
}
