/*
 * Keeps a node's cached interrupt mask bytes and I2S offset values in step with the buttons,
 * sliders and text boxes on this form, and hands each change to UpdateToRegister. Each mask button
 * handler reads its own Text as the current state, clears or sets one bit in one of three mask
 * bytes under nINTRegister, and flips the label and color. It then passes the register address,
 * the bit and the masked bit to UpdateToRegister. The offset handlers share the fields under
 * nI2CI2SRegister. The slider handler and the text box leave handler each write the same fields
 * and mirror the value into the other control, so either path leaves both controls and the cache
 * agreeing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Analog.Logging;
using A2B.NodeProperties;


namespace A2B
{
    public partial class zaltemex42xnodeproperties_win : System.Windows.Forms.Form
    {
        #region Events
        #region IO Event Register Button Events

        /// <summary>
        /// Toggles bit 2 (0x04) of the cached INTMSK0 byte; 0xFB is its complement, so the AND
        /// clears only that bit. Example: disabling turns INTMSK0 0xFF into 0xFB, and enabling
        /// turns 0x00 into 0x04.
        /// </summary>
        private void bt_CRCError_Click(object sender, EventArgs e)
        {
            // The button text is the only record of the current state here: "Enabled" means the
            // bit is set. Text matching neither label changes nothing in the cache, but the call
            // at the end still runs and resends the current bit.
            if (bt_CRCError.Text == "Enabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= (0xFB);
                bt_CRCError.Text = "Disabled";
                bt_CRCError.BackColor = Color.LightCoral;
            }
            else if (bt_CRCError.Text == "Disabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (0x04);
                bt_CRCError.Text = "Enabled";
                bt_CRCError.BackColor = Color.LightGreen;
            }

            // Runs after either branch and passes address 0x1B, the single-bit mask and only that
            // bit of the cached byte. With INTMSK0 at 0xFB the value passed is 0x00; with 0x04 it
            // is 0x04.
            UpdateToRegister(0x1B, 0x04, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & (0x04)), true);
            return;
        }

        /// <summary>
        /// Same toggle pattern as the CRC button, on bit 1 (0x02) of INTMSK0; 0xFD clears it, so
        /// 0x07 becomes 0x05.
        /// </summary>
        private void bt_DataDecodingError_Click(object sender, EventArgs e)
        {
            if (bt_DataDecodingError.Text == "Enabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= (0xFD);
                bt_DataDecodingError.Text = "Disabled";
                bt_DataDecodingError.BackColor = Color.LightCoral;
            }
            else if (bt_DataDecodingError.Text == "Disabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (0x02);
                bt_DataDecodingError.Text = "Enabled";
                bt_DataDecodingError.BackColor = Color.LightGreen;
            }

            // Passes 0x02 or 0x00, depending on the bit just written, with the same address 0x1B
            // as the other INTMSK0 buttons.
            UpdateToRegister(0x1B, 0x02, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & (0x02)), true);
            return;
        }

        /// <summary>
        /// Bit 4 (0x10) of INTMSK0; 0xEF clears only that bit, so 0x1F becomes 0x0F.
        /// </summary>
        private void bt_PowerError_Click(object sender, EventArgs e)
        {
            if (bt_PowerError.Text == "Enabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= (0xEF);
                bt_PowerError.Text = "Disabled";
                bt_PowerError.BackColor = Color.LightCoral;
            }
            else if (bt_PowerError.Text == "Disabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (0x10);
                bt_PowerError.Text = "Enabled";
                bt_PowerError.BackColor = Color.LightGreen;
            }

            UpdateToRegister(0x1B, 0x10, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & (0x10)), true);
            return;
        }

        /// <summary>
        /// Bit 3 (0x08) of INTMSK0; 0xF7 clears only that bit, so 0x0F becomes 0x07.
        /// </summary>
        private void bt_DataParityError_Click(object sender, EventArgs e)
        {
            if (bt_DataParityError.Text == "Enabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= (0xF7);
                bt_DataParityError.Text = "Disabled";
                bt_DataParityError.BackColor = Color.LightCoral;
            }
            else if (bt_DataParityError.Text == "Disabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (0x08);
                bt_DataParityError.Text = "Enabled";
                bt_DataParityError.BackColor = Color.LightGreen;
            }

            UpdateToRegister(0x1B, 0x08, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & (0x08)), true);
            return;
        }

        /// <summary>
        /// Bit 0 (0x01) of INTMSK0; 0xFE clears only that bit, so 0x81 becomes 0x80.
        /// </summary>
        private void bt_HeaderCountError_Click(object sender, EventArgs e)
        {
            if (bt_HeaderCountError.Text == "Enabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= (0xFE);
                bt_HeaderCountError.Text = "Disabled";
                bt_HeaderCountError.BackColor = Color.LightCoral;
            }
            else if (bt_HeaderCountError.Text == "Disabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (0x01);
                bt_HeaderCountError.Text = "Enabled";
                bt_HeaderCountError.BackColor = Color.LightGreen;
            }

            UpdateToRegister(0x1B, 0x01, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & (0x01)), true);
            return;
        }

        /// <summary>
        /// Bit 5 (0x20) of INTMSK0. Here the label and color change before the cache update, unlike
        /// the handlers above; nothing reads the cache in between, so the order has no effect on
        /// the value passed.
        /// </summary>
        private void bt_BitErrorCountOverflowError_Click(object sender, EventArgs e)
        {
            if (bt_BitErrorCountOverflowError.Text == "Enabled")
            {
                bt_BitErrorCountOverflowError.Text = "Disabled";
                bt_BitErrorCountOverflowError.BackColor = Color.LightCoral;
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= (0xDF);
            }
            else if (bt_BitErrorCountOverflowError.Text == "Disabled")
            {
                bt_BitErrorCountOverflowError.Text = "Enabled";
                bt_BitErrorCountOverflowError.BackColor = Color.LightGreen;
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (0x20);
            }

            UpdateToRegister(0x1B, 0x20, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & (0x20)), true);
            return;
        }

        /// <summary>
        /// Bit 6 (0x40) of INTMSK0; 0xBF clears only that bit, so 0xFF becomes 0xBF.
        /// </summary>
        private void bt_SRFMiss_Click(object sender, EventArgs e)
        {
            if (bt_SRFMiss.Text == "Enabled")
            {
                bt_SRFMiss.Text = "Disabled";
                bt_SRFMiss.BackColor = Color.LightCoral;
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= (0xBF);
            }
            else if (bt_SRFMiss.Text == "Disabled")
            {
                bt_SRFMiss.Text = "Enabled";
                bt_SRFMiss.BackColor = Color.LightGreen;
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (0x40);
            }

            UpdateToRegister(0x1B, 0x40, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & (0x40)), true);
            return;
        }

        /// <summary>
        /// Bit 7 (0x80) of INTMSK0, the top bit; 0x7F clears it, so 0xFF becomes 0x7F. With this
        /// one, the eight INTMSK0 handlers cover bits 0 through 7 of the byte sent to address 0x1B,
        /// one button per bit.
        /// </summary>
        private void bt_SRFCRCError_Click(object sender, EventArgs e)
        {
            if (bt_SRFCRCError.Text == "Enabled")
            {
                bt_SRFCRCError.Text = "Disabled";
                bt_SRFCRCError.BackColor = Color.LightCoral;
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= (0x7F);
            }
            else if (bt_SRFCRCError.Text == "Disabled")
            {
                bt_SRFCRCError.Text = "Enabled";
                bt_SRFCRCError.BackColor = Color.LightGreen;
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (0x80);
            }

            UpdateToRegister(0x1B, 0x80, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & (0x80)), true);
            return;
        }

        /// <summary>
        /// Switches to the third cached mask byte, INTMSK2, which is sent to address 0x1D. This
        /// button owns bit 1 (0x02), which 0xFD clears.
        /// </summary>
        private void bt_I2CError_Click(object sender, EventArgs e)
        {
            if (bt_I2CError.Text == "Enabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= (0xFD);
                bt_I2CError.Text = "Disabled";
                bt_I2CError.BackColor = Color.LightCoral;
            }
            else if (bt_I2CError.Text == "Disabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= (0x02);
                bt_I2CError.Text = "Enabled";
                bt_I2CError.BackColor = Color.LightGreen;
            }

            // INTMSK2 pairs with address 0x1D, INTMSK0 with 0x1B and INTMSK1 with 0x1C. A new
            // button must use the matching field, bit and address in all three places of its
            // handler.
            UpdateToRegister(0x1D, 0x02, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & (0x02)), true);
            return;
        }

        /// <summary>
        /// Bit 2 (0x04) of INTMSK2; 0xFB clears it, so 0x0F becomes 0x0B.
        /// </summary>
        private void bt_InterruptFrameCRCError_Click(object sender, EventArgs e)
        {
            if (bt_InterruptFrameCRCError.Text == "Enabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= (0xFB);
                bt_InterruptFrameCRCError.Text = "Disabled";
                bt_InterruptFrameCRCError.BackColor = Color.LightCoral;
            }
            else if (bt_InterruptFrameCRCError.Text == "Disabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= (0x04);
                bt_InterruptFrameCRCError.Text = "Enabled";
                bt_InterruptFrameCRCError.BackColor = Color.LightGreen;
            }

            UpdateToRegister(0x1D, 0x04, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & (0x04)), true);
            return;
        }

        /// <summary>
        /// Bit 0 (0x01) of INTMSK2; 0xFE clears it, so 0x0F becomes 0x0E.
        /// </summary>
        private void bt_DiscoveryCompletion_Click(object sender, EventArgs e)
        {
            if (bt_DiscoveryCompletion.Text == "Enabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= (0xFE);
                bt_DiscoveryCompletion.Text = "Disabled";
                bt_DiscoveryCompletion.BackColor = Color.LightCoral;
            }
            else if (bt_DiscoveryCompletion.Text == "Disabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= (0x01);
                bt_DiscoveryCompletion.Text = "Enabled";
                bt_DiscoveryCompletion.BackColor = Color.LightGreen;
            }

            UpdateToRegister(0x1D, 0x01, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & (0x01)), true);
            return;
        }

        /// <summary>
        /// Bit 3 (0x08) of INTMSK2; 0xF7 clears it. Only bits 0 to 3 of INTMSK2 have buttons in
        /// this group, so these handlers leave bits 4 to 7 of the cached byte as they are.
        /// </summary>
        private void bt_SlaveInterrupt_Click(object sender, EventArgs e)
        {
            if (bt_SlaveInterrupt.Text == "Enabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= (0xF7);
                bt_SlaveInterrupt.Text = "Disabled";
                bt_SlaveInterrupt.BackColor = Color.LightCoral;
            }
            else if (bt_SlaveInterrupt.Text == "Disabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= (0x08);
                bt_SlaveInterrupt.Text = "Enabled";
                bt_SlaveInterrupt.BackColor = Color.LightGreen;
            }

            UpdateToRegister(0x1D, 0x08, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & (0x08)), true);
            return;
        }
        #endregion

        #region GPIO Event Register Button Events

        /// <summary>
        /// The IO buttons map onto INTMSK1 in order: bt_IO0 owns bit 0 (0x01), and each following
        /// button owns the next bit, up to bt_IO7 at 0x80. All eight pass address 0x1C.
        /// </summary>
        private void bt_IO0_Click(object sender, EventArgs e)
        {
            if (bt_IO0.Text == "Enabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= (0xFE);
                bt_IO0.Text = "Disabled";
                bt_IO0.BackColor = Color.LightCoral;
            }
            else if (bt_IO0.Text == "Disabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (0x01);
                bt_IO0.Text = "Enabled";
                bt_IO0.BackColor = Color.LightGreen;
            }

            // Example: with INTMSK1 at 0x00, enabling sets it to 0x01 and passes 0x01 with mask
            // 0x01, leaving the other seven cached bits as they were.
            UpdateToRegister(0x1C, 0x01, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & (0x01)), true);
            return;
        }

        /// <summary>
        /// Bit 1 (0x02) of INTMSK1; 0xFD clears it.
        /// </summary>
        private void bt_IO1_Click(object sender, EventArgs e)
        {
            if (bt_IO1.Text == "Enabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= (0xFD);
                bt_IO1.Text = "Disabled";
                bt_IO1.BackColor = Color.LightCoral;
            }
            else if (bt_IO1.Text == "Disabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (0x02);
                bt_IO1.Text = "Enabled";
                bt_IO1.BackColor = Color.LightGreen;
            }

            UpdateToRegister(0x1C, 0x02, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & (0x02)), true);
            return;
        }

        /// <summary>
        /// Bit 2 (0x04) of INTMSK1; 0xFB clears it.
        /// </summary>
        private void bt_IO2_Click(object sender, EventArgs e)
        {
            if (bt_IO2.Text == "Enabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= (0xFB);
                bt_IO2.Text = "Disabled";
                bt_IO2.BackColor = Color.LightCoral;
            }
            else if (bt_IO2.Text == "Disabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (0x04);
                bt_IO2.Text = "Enabled";
                bt_IO2.BackColor = Color.LightGreen;
            }

            UpdateToRegister(0x1C, 0x04, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & (0x04)), true);
            return;
        }

        /// <summary>
        /// Bit 3 (0x08) of INTMSK1; 0xF7 clears it.
        /// </summary>
        private void bt_IO3_Click(object sender, EventArgs e)
        {
            if (bt_IO3.Text == "Enabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= (0xF7);
                bt_IO3.Text = "Disabled";
                bt_IO3.BackColor = Color.LightCoral;
            }
            else if (bt_IO3.Text == "Disabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (0x08);
                bt_IO3.Text = "Enabled";
                bt_IO3.BackColor = Color.LightGreen;
            }

            UpdateToRegister(0x1C, 0x08, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & (0x08)), true);
            return;
        }

        /// <summary>
        /// Bit 4 (0x10) of INTMSK1; 0xEF clears it.
        /// </summary>
        private void bt_IO4_Click(object sender, EventArgs e)
        {
            if (bt_IO4.Text == "Enabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= (0xEF);
                bt_IO4.Text = "Disabled";
                bt_IO4.BackColor = Color.LightCoral;
            }
            else if (bt_IO4.Text == "Disabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (0x10);
                bt_IO4.Text = "Enabled";
                bt_IO4.BackColor = Color.LightGreen;
            }

            UpdateToRegister(0x1C, 0x10, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & (0x10)), true);
            return;
        }

        /// <summary>
        /// Bit 5 (0x20) of INTMSK1; 0xDF clears it.
        /// </summary>
        private void bt_IO5_Click(object sender, EventArgs e)
        {
            if (bt_IO5.Text == "Enabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= (0xDF);
                bt_IO5.Text = "Disabled";
                bt_IO5.BackColor = Color.LightCoral;
            }
            else if (bt_IO5.Text == "Disabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (0x20);
                bt_IO5.Text = "Enabled";
                bt_IO5.BackColor = Color.LightGreen;
            }

            UpdateToRegister(0x1C, 0x20, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & (0x20)), true);
            return;
        }

        /// <summary>
        /// Bit 6 (0x40) of INTMSK1; 0xBF clears it.
        /// </summary>
        private void bt_IO6_Click(object sender, EventArgs e)
        {
            if (bt_IO6.Text == "Enabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= (0xBF);
                bt_IO6.Text = "Disabled";
                bt_IO6.BackColor = Color.LightCoral;
            }
            else if (bt_IO6.Text == "Disabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (0x40);
                bt_IO6.Text = "Enabled";
                bt_IO6.BackColor = Color.LightGreen;
            }

            UpdateToRegister(0x1C, 0x40, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & (0x40)), true);
            return;
        }

        /// <summary>
        /// Bit 7 (0x80) of INTMSK1, the last of the eight; 0x7F clears it, so 0xFF becomes 0x7F.
        /// </summary>
        private void bt_IO7_Click(object sender, EventArgs e)
        {
            if (bt_IO7.Text == "Enabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= (0x7F);
                bt_IO7.Text = "Disabled";
                bt_IO7.BackColor = Color.LightCoral;
            }
            else if (bt_IO7.Text == "Disabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (0x80);
                bt_IO7.Text = "Enabled";
                bt_IO7.BackColor = Color.LightGreen;
            }

            UpdateToRegister(0x1C, 0x80, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & (0x80)), true);
            return;
        }
        #endregion

        #region Value Event Register Button Events

        /// <summary>
        /// Shared Scroll handler for the three offset sliders, chosen by the sender's Name. A
        /// slider with any other name falls through the switch and nothing is written. The cast
        /// throws InvalidCastException if the handler is attached to anything but a TrackBar.
        /// </summary>
        private void trackBar_Offset_Scroll(object sender, EventArgs e)
        {
            TrackBar scroll = (TrackBar)sender;
            switch (scroll.Name)
            {
                case "trackBar_RxOffset":

                    // Mirrors the slider value into the text box first, so the box shows the same
                    // number the cache will hold.
                    txtBx_RxOffsetValue.Text = Convert.ToString(trackBar_RxOffset.Value);
                    // Keeps the top two bits (0xC0) of the cached RX offset byte and puts the
                    // slider value in the low six bits. Example: a cached 0xC5 and slider 10 give
                    // 0xC0 | 0x0A = 0xCA. This relies on the slider value staying within 0..63;
                    // the text box path checks that range before it sets the slider.
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET & 0xC0) | trackBar_RxOffset.Value);
                    // Uses address 0x45 with field mask 0x3F and passes only the six offset bits,
                    // 0x0A in the example above.
                    UpdateToRegister(0x45, 0x3F, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET & 0x3F), true);
                    break;

                case "trackBar_TxOffset":

                    txtBx_TxOffsetValue.Text = Convert.ToString(trackBar_TxOffset.Value);
                    // Same six-bit merge as the RX case, applied to the TX offset byte, which goes
                    // to address 0x44.
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0xC0) | trackBar_TxOffset.Value);
                    UpdateToRegister(0x44, 0x3F, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0x3F), true);
                    break;

                case "trackBar_SyncOffset":

                    txtBx_SyncOffsetValue.Text = Convert.ToString(trackBar_SyncOffset.Value);
                    // The sync offset can be negative and is stored as one byte in two's
                    // complement: 5 is stored as 5, while -3 becomes 0x100 - 3 = 0xFD. The else-if
                    // test is always true when it is reached.
                    if (trackBar_SyncOffset.Value >= 0)
                        lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET = (ushort)trackBar_SyncOffset.Value;
                    else if (trackBar_SyncOffset.Value < 0)
                        lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET = (ushort)((0x100) + trackBar_SyncOffset.Value);
                    // Unlike the I2S offsets, the whole stored value is passed with mask 0xFFFF;
                    // the negative branch always yields a value below 0x100.
                    UpdateToRegister(0x46, 0xFFFF, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET, true);
                    break;
            }
        }

        /// <summary>
        /// Leave handler shared by the three offset text boxes, also chosen by the sender's Name.
        /// It validates the typed value and sets the matching slider. It then writes the cache and
        /// register itself, the same way trackBar_Offset_Scroll does, because setting
        /// TrackBar.Value in code does not raise Scroll.
        /// </summary>
        private void txtBx_OffsetValue_Leave(object sender, EventArgs e)
        {
            TextBox scroll = (TextBox)sender;
            switch (scroll.Name)
            {
                case "txtBx_RxOffsetValue":
                    // An empty value or one outside 0..63 resets both box and slider to 0.
                    // Non-numeric text is treated the same way.
                    int nRxOffsetInput;
                    // Example: "40" passes and sets the slider to 40, while "64" or "-1" fails and
                    // resets both controls to 0.
                    if (!int.TryParse(txtBx_RxOffsetValue.Text, out nRxOffsetInput) || nRxOffsetInput < 0 || nRxOffsetInput > 63)
                    {
                        txtBx_RxOffsetValue.Text = "0";
                        trackBar_RxOffset.Value = 0;
                    }
                    else
                        trackBar_RxOffset.Value = Convert.ToInt32(txtBx_RxOffsetValue.Text);
                    // Runs whether the input was accepted or reset, so a rejected entry still
                    // writes an RX offset of 0 into the low six bits and keeps the top two bits.
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET & 0xC0) | trackBar_RxOffset.Value);
                    UpdateToRegister(0x45, 0x3F, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET & 0x3F), true);
                    break;

                case "txtBx_TxOffsetValue":
                    int nTxOffsetInput;
                    // TX follows the same 0..63 rule as RX and, like RX, resets silently with no
                    // message to the user.
                    if (!int.TryParse(txtBx_TxOffsetValue.Text, out nTxOffsetInput) || nTxOffsetInput < 0 || nTxOffsetInput > 63)
                    {
                        txtBx_TxOffsetValue.Text = "0";
                        trackBar_TxOffset.Value = 0;
                    }
                    else
                        trackBar_TxOffset.Value = Convert.ToInt32(txtBx_TxOffsetValue.Text);
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0xC0) | trackBar_TxOffset.Value);
                    UpdateToRegister(0x44, 0x3F, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0x3F), true);
                    break;

                case "txtBx_SyncOffsetValue":

                    // The allowed sync range depends on the node. The low byte of its ID, its
                    // generation, its part number and the cached version register go to
                    // getSyncOffsetRange, and only the first two elements of the returned array
                    // are read, as minimum and maximum.
                    int[] arSyncOffsetRange = SharedGraphUtility.getSyncOffsetRange(lclNode.nID & 0xFF, lclNode.eGen, lclNode.ePartNum, lclNode.oProperties.nIDRegister.nREG_A2B_VERSION);

                    // Text that does not parse, empty text included, is read as 0 here only so the
                    // range test can run. The check below still treats such text as invalid.
                    int nSyncRangeInputValue;
                    bool bSyncInputValid = int.TryParse(txtBx_SyncOffsetValue.Text, out nSyncRangeInputValue);
                    int nSyncRangeMin = arSyncOffsetRange[0];
                    int nSyncRangeMax = arSyncOffsetRange[1];

                    // Out-of-range or unparsable text shows an error and resets the value to 0.
                    // Example: if the range were -8..8, "12" would fail, while "-3" would pass and
                    // set the slider to -3.
                    if ((nSyncRangeInputValue < nSyncRangeMin) || (nSyncRangeInputValue > nSyncRangeMax) || !bSyncInputValid)
                    {
                        // The message quotes the same range and low ID byte that the check used.
                        // The box is modal, so the reset below happens only after the user closes
                        // it.
                        SigmaMessageBox.Show("The value has to be between " + nSyncRangeMin + " and " + nSyncRangeMax
                            + " for the selected node " + (lclNode.nID & 0xFF) + "; the tool will set the sync offset to 0!", "Invalid value", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtBx_SyncOffsetValue.Text = "0";
                        // TrackBar.Value throws ArgumentOutOfRangeException for a value outside
                        // the slider's Minimum..Maximum. The same holds for the accepted value
                        // below, so the slider's range has to cover both 0 and the range returned
                        // above.
                        trackBar_SyncOffset.Value = 0;
                    }
                    else
                        trackBar_SyncOffset.Value = Convert.ToInt32(txtBx_SyncOffsetValue.Text);

                    // Uses the same byte encoding as the scroll handler: -3 is stored as 0xFD, and
                    // a value of zero or more is stored as itself.
                    if (trackBar_SyncOffset.Value >= 0)
                        lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET = (ushort)trackBar_SyncOffset.Value;
                    else if (trackBar_SyncOffset.Value < 0)
                        lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET = (ushort)((0x100) + trackBar_SyncOffset.Value);
                    // Passes the whole value with mask 0xFFFF to address 0x46, even when the input
                    // was rejected and the offset is 0.
                    UpdateToRegister(0x46, 0xFFFF, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET, true);
                    break;
            }
        }
        #endregion
        #endregion
    }
}
