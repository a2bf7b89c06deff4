/*
 * Event handlers for a node's property form that turn control changes into register edits. Each
 * handler first changes a cached register value under lclNode.oProperties by read-modify-write, so
 * bits outside the edited field are kept. It then calls UpdateToRegister with a register number, a
 * bit mask and the cached value ANDed with that mask, or calls SetRegfield with a value, mask and
 * shift. The cache must be updated before that call, because the value passed is read back from
 * it. Interrupt-mask buttons store their on/off state only in their own Text, and the offset
 * sliders and text boxes share one register path.
 */
using Analog.Logging;
using System;
using System.Drawing;
using System.Windows.Forms;
using ADICtrls;
using A2BAnalyzer;
using A2B.NodeProperties;
using A2B.prop_win;

namespace A2B
{
    public partial class zaltemex43xnodeproperties_win : Form
    {
        /// <summary>
        /// Toggles bit 0 of the cached INTMSK0 value and writes it to register 27. The button's
        /// Text is the only record of the state: "Unmask" means the bit is set and a click clears
        /// it, and "Mask" means it is clear and a click sets it. The color changes with it: coral
        /// when clear, green when set. Any other Text skips both branches, but the current bit is
        /// still sent.
        /// </summary>
        private void bt_HeaderCountError_Click(object sender, EventArgs e)
        {
            if (bt_HeaderCountError.Text == "Unmask")
            {
                // 254 is 0xFE, so only bit 0 is cleared in the low byte.
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= 254;
                bt_HeaderCountError.Text = "Mask";
                bt_HeaderCountError.BackColor = Color.LightCoral;
            }
            else if (bt_HeaderCountError.Text == "Mask")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 1;
                bt_HeaderCountError.Text = "Unmask";
                bt_HeaderCountError.BackColor = Color.LightGreen;
            }
            // The value passed is the bit left in place, not shifted down: 0 or 1 here, matching
            // the mask argument 1.
            UpdateToRegister(27, 1, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 1), true);
        }

        /// <summary>
        /// Same toggle pattern for bit 5 of INTMSK0. Here the Text and color are set before the
        /// register bit, which does not matter because nothing reads them in between.
        /// </summary>
        private void bt_BitErrorCountOverflowError_Click(object sender, EventArgs e)
        {
            if (bt_BitErrorCountOverflowError.Text == "Unmask")
            {
                bt_BitErrorCountOverflowError.Text = "Mask";
                bt_BitErrorCountOverflowError.BackColor = Color.LightCoral;
                // 223 is 0xDF, the complement of 32, so only bit 5 of the low byte is cleared.
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= 223;
            }
            else if (bt_BitErrorCountOverflowError.Text == "Mask")
            {
                bt_BitErrorCountOverflowError.Text = "Unmask";
                bt_BitErrorCountOverflowError.BackColor = Color.LightGreen;
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 32;

            }
            // Sends 32 when the bit is set and 0 when clear, with mask 32.
            UpdateToRegister(27, 32, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 32), true);
        }

        /// <summary>
        /// Toggle for bit 6 of INTMSK0 (register 27).
        /// </summary>
        private void bt_SRFMiss_Click(object sender, EventArgs e)
        {
            if (bt_SRFMiss.Text == "Unmask")
            {
                bt_SRFMiss.Text = "Mask";
                bt_SRFMiss.BackColor = Color.LightCoral;
                // 191 is 0xBF, clearing bit 6 only.
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= 191;

            }
            else if (bt_SRFMiss.Text == "Mask")
            {
                bt_SRFMiss.Text = "Unmask";
                bt_SRFMiss.BackColor = Color.LightGreen;
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 64;
            }
            UpdateToRegister(27, 64, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 64), true);
        }

        /// <summary>
        /// Toggle for bit 7 of INTMSK0, the last bit this file edits in register 27.
        /// </summary>
        private void bt_SRFCRCError_Click(object sender, EventArgs e)
        {
            if (bt_SRFCRCError.Text == "Unmask")
            {
                bt_SRFCRCError.Text = "Mask";
                bt_SRFCRCError.BackColor = Color.LightCoral;
                // 127 is 0x7F, clearing bit 7 while keeping bits 0 through 6.
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= 127;
            }
            else if (bt_SRFCRCError.Text == "Mask")
            {
                bt_SRFCRCError.Text = "Unmask";
                bt_SRFCRCError.BackColor = Color.LightGreen;
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 128;
            }
            UpdateToRegister(27, 128, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 128), true);
        }

        /// <summary>
        /// The next four handlers edit the cached INTMSK2 value and write it to register 29. This
        /// one toggles bit 1.
        /// </summary>
        private void bt_I2CError_Click(object sender, EventArgs e)
        {
            if (bt_I2CError.Text == "Unmask")
            {
                // 253 is 0xFD, the complement of 2.
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= 253;
                bt_I2CError.Text = "Mask";
                bt_I2CError.BackColor = Color.LightCoral;
            }
            else if (bt_I2CError.Text == "Mask")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= 2;
                bt_I2CError.Text = "Unmask";
                bt_I2CError.BackColor = Color.LightGreen;
            }
            UpdateToRegister(29, 2, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 2), true);
        }

        /// <summary>
        /// Toggle for bit 2 of INTMSK2; 251 (0xFB) clears it and 4 sets it.
        /// </summary>
        private void bt_InterruptFrameCRCError_Click(object sender, EventArgs e)
        {
            if (bt_InterruptFrameCRCError.Text == "Unmask")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= 251;
                bt_InterruptFrameCRCError.Text = "Mask";
                bt_InterruptFrameCRCError.BackColor = Color.LightCoral;
            }
            else if (bt_InterruptFrameCRCError.Text == "Mask")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= 4;
                bt_InterruptFrameCRCError.Text = "Unmask";
                bt_InterruptFrameCRCError.BackColor = Color.LightGreen;
            }
            UpdateToRegister(29, 4, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 4), true);
        }

        /// <summary>
        /// Toggle for bit 0 of INTMSK2. This is the same bit position as the header-count button,
        /// but in a different register (29 rather than 27).
        /// </summary>
        private void bt_DiscoveryCompletion_Click(object sender, EventArgs e)
        {
            if (bt_DiscoveryCompletion.Text == "Unmask")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= 254;
                bt_DiscoveryCompletion.Text = "Mask";
                bt_DiscoveryCompletion.BackColor = Color.LightCoral;
            }
            else if (bt_DiscoveryCompletion.Text == "Mask")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= 1;
                bt_DiscoveryCompletion.Text = "Unmask";
                bt_DiscoveryCompletion.BackColor = Color.LightGreen;
            }
            UpdateToRegister(29, 1, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 1), true);
        }

        /// <summary>
        /// Toggle for bit 3 of INTMSK2; 247 (0xF7) clears it and 8 sets it.
        /// </summary>
        private void bt_SlaveInterrupt_Click(object sender, EventArgs e)
        {
            if (bt_SlaveInterrupt.Text == "Unmask")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= 247;
                bt_SlaveInterrupt.Text = "Mask";
                bt_SlaveInterrupt.BackColor = Color.LightCoral;
            }
            else if (bt_SlaveInterrupt.Text == "Mask")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= 8;
                bt_SlaveInterrupt.Text = "Unmask";
                bt_SlaveInterrupt.BackColor = Color.LightGreen;
            }
            UpdateToRegister(29, 8, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 8), true);
        }

        /// <summary>
        /// The IO0 to IO7 buttons map one to one onto bits 0 to 7 of the cached INTMSK1 value,
        /// written to register 28. Each clears with the 8-bit complement of its bit and sets with
        /// the bit itself.
        /// </summary>
        private void bt_IO0_Click(object sender, EventArgs e)
        {
            if (bt_IO0.Text == "Unmask")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= 254;
                bt_IO0.Text = "Mask";
                bt_IO0.BackColor = Color.LightCoral;
            }
            else if (bt_IO0.Text == "Mask")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 1;
                bt_IO0.Text = "Unmask";
                bt_IO0.BackColor = Color.LightGreen;
            }
            UpdateToRegister(28, 1, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 1), true);
        }

        private void bt_IO1_Click(object sender, EventArgs e)
        {
            if (bt_IO1.Text == "Unmask")
            {
                // 253 clears bit 1, the bit for IO1.
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= 253;
                bt_IO1.Text = "Mask";
                bt_IO1.BackColor = Color.LightCoral;
            }
            else if (bt_IO1.Text == "Mask")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 2;

                bt_IO1.Text = "Unmask";
                bt_IO1.BackColor = Color.LightGreen;
            }
            UpdateToRegister(28, 2, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 2), true);
        }

        private void bt_IO2_Click(object sender, EventArgs e)
        {
            if (bt_IO2.Text == "Unmask")
            {
                // 251 clears bit 2, the bit for IO2.
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= 251;
                bt_IO2.Text = "Mask";
                bt_IO2.BackColor = Color.LightCoral;
            }
            else if (bt_IO2.Text == "Mask")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 4;
                bt_IO2.Text = "Unmask";
                bt_IO2.BackColor = Color.LightGreen;
            }
            UpdateToRegister(28, 4, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 4), true);
        }

        private void bt_IO3_Click(object sender, EventArgs e)
        {
            if (bt_IO3.Text == "Unmask")
            {
                // 247 clears bit 3, the bit for IO3.
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= 247;
                bt_IO3.Text = "Mask";
                bt_IO3.BackColor = Color.LightCoral;
            }
            else if (bt_IO3.Text == "Mask")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 8;
                bt_IO3.Text = "Unmask";
                bt_IO3.BackColor = Color.LightGreen;
            }
            UpdateToRegister(28, 8, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 8), true);
        }

        private void bt_IO4_Click(object sender, EventArgs e)
        {
            if (bt_IO4.Text == "Unmask")
            {
                // 239 is 0xEF, clearing bit 4 for IO4.
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= 239;
                bt_IO4.Text = "Mask";
                bt_IO4.BackColor = Color.LightCoral;
            }
            else if (bt_IO4.Text == "Mask")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 16;
                bt_IO4.Text = "Unmask";
                bt_IO4.BackColor = Color.LightGreen;
            }
            UpdateToRegister(28, 16, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 16), true);
        }

        private void bt_IO5_Click(object sender, EventArgs e)
        {
            if (bt_IO5.Text == "Unmask")
            {
                // 223 is 0xDF, clearing bit 5 for IO5.
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= 223;
                bt_IO5.Text = "Mask";
                bt_IO5.BackColor = Color.LightCoral;
            }
            else if (bt_IO5.Text == "Mask")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 32;
                bt_IO5.Text = "Unmask";
                bt_IO5.BackColor = Color.LightGreen;
            }
            UpdateToRegister(28, 32, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 32), true);
        }

        private void bt_IO6_Click(object sender, EventArgs e)
        {
            if (bt_IO6.Text == "Unmask")
            {
                // 191 is 0xBF, clearing bit 6 for IO6.
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= 191;
                bt_IO6.Text = "Mask";
                bt_IO6.BackColor = Color.LightCoral;
            }
            else if (bt_IO6.Text == "Mask")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 64;
                bt_IO6.Text = "Unmask";
                bt_IO6.BackColor = Color.LightGreen;
            }
            UpdateToRegister(28, 64, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 64), true);
        }

        private void bt_IO7_Click(object sender, EventArgs e)
        {
            if (bt_IO7.Text == "Unmask")
            {
                // 127 is 0x7F, clearing bit 7 for IO7. This is the highest bit of register 28 that
                // these buttons touch.
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= 127;
                bt_IO7.Text = "Mask";
                bt_IO7.BackColor = Color.LightCoral;
            }
            else if (bt_IO7.Text == "Mask")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 128;
                bt_IO7.Text = "Unmask";
                bt_IO7.BackColor = Color.LightGreen;
            }
            UpdateToRegister(28, 128, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 128), true);
        }

        private void cmbBxI2SInterface_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Passes the selected index to register 18 with mask 32 and 5. Mask 32 is the single
            // bit 5, so only indexes 0 and 1 fit that field.
            SetRegfield(18, cmbBxI2SInterface.SelectedIndex, 32, 5, true);
        }
        /// <summary>
        /// One Scroll handler shared by three sliders, chosen by the sender's Name. A sender with
        /// any other name changes nothing.
        /// </summary>
        private void trackBar_Offset_Scroll(object sender, EventArgs e)
        {
            switch (((TrackBar)sender).Name)
            {
                case "trackBar_TxOffset":
                    txtBx_TxOffsetValue.Text = Convert.ToString(trackBar_TxOffset.Value);
                    // Keeps bits 6 and 7 of the cached TX offset and puts the slider value in the
                    // low six bits. Example: a cached 0xC5 with slider 10 becomes 0xC0 | 10 =
                    // 0xCA.
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0xC0) | trackBar_TxOffset.Value);
                    // Only the six offset bits are sent. For the example above that is 0x0A with
                    // mask 0x3F.
                    UpdateToRegister(68, 0x3F, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0x3F), true);
                    break;
                case "trackBar_RxOffset":
                    txtBx_RxOffsetValue.Text = Convert.ToString(trackBar_RxOffset.Value);
                    // The RX offset uses the same layout as TX, with bits 6 and 7 preserved, and
                    // is written to register 69.
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET & 0xC0) | trackBar_RxOffset.Value);
                    UpdateToRegister(69, 0x3F, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET & 0x3F), true);
                    break;
                case "trackBar_SyncOffset":
                    {
                        txtBx_SyncOffsetValue.Text = Convert.ToString(trackBar_SyncOffset.Value);                       
                        // Negative slider positions are stored as their 8-bit two's complement.
                        // Example: -16 becomes 256 - 16 = 240 (0xF0), while 5 stays 5.
                        if (trackBar_SyncOffset.Value >= 0)
                        {
                            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET = (ushort)(trackBar_SyncOffset.Value);
                        }
                        else if (trackBar_SyncOffset.Value < 0)
                        {
                            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET = (ushort)(256 + trackBar_SyncOffset.Value);
                        }
                        // The whole cached value is sent, under mask 0xFFFF, rather than a
                        // sub-field.
                        UpdateToRegister(70, 0xFFFF, (lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET), true);
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs when focus leaves an offset text box. It validates the typed number, moves the
        /// matching slider to it, and repeats the slider's register write. The repeat is needed
        /// because setting TrackBar.Value in code does not raise Scroll, so the slider handler
        /// would not run.
        /// </summary>
        private void txtBx_OffsetValue_Leave(object sender, EventArgs e)
        {
            switch (((TextBox)sender).Name)
            {
                case "txtBx_TxOffsetValue":
                    // TX offset must parse as an integer in 0 to 63, the range the six-bit field
                    // can hold. Anything else, including an empty box, resets both the box and the
                    // slider to 0.
                    if (!int.TryParse(txtBx_TxOffsetValue.Text, out int txOffset) || (txOffset < 0) || (txOffset > 63))
                    {
                        txtBx_TxOffsetValue.Text = "0";
                        trackBar_TxOffset.Value = 0;

                    }
                    else
                    {
                        // TryParse has already succeeded on this text, so Convert.ToInt32 yields
                        // the same number.
                        trackBar_TxOffset.Value = Convert.ToInt32(txtBx_TxOffsetValue.Text);
                    }
                    // The register is rewritten on both paths, so rejected input writes an offset
                    // of 0, not the previous value.
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0xC0) | trackBar_TxOffset.Value);
                    UpdateToRegister(68, 0x3F, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0x3F), true);
                    break;
                case "txtBx_RxOffsetValue":
                    // RX offset follows the same 0 to 63 check and reset-to-0 rule as TX.
                    if (!int.TryParse(txtBx_RxOffsetValue.Text, out int rxOffset) || (rxOffset < 0) || (rxOffset > 63))
                    {
                        txtBx_RxOffsetValue.Text = "0";
                        trackBar_RxOffset.Value = 0;

                    }
                    else
                    {
                        trackBar_RxOffset.Value = Convert.ToInt32(txtBx_RxOffsetValue.Text);
                    }
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET & 0xC0) | trackBar_RxOffset.Value);
                    UpdateToRegister(69, 0x3F, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET & 0x3F), true);
                    break;
                case "txtBx_SyncOffsetValue":

                    // Valid SyncOffset bounds depend on the node's low ID byte, generation, part
                    // number and cached version register. Element 0 is used as the minimum and
                    // element 1 as the maximum.
                    int[] SyncOffsetRange = SharedGraphUtility.getSyncOffsetRange(lclNode.nID&0xFF, lclNode.eGen, lclNode.ePartNum, lclNode.oProperties.nIDRegister.nREG_A2B_VERSION);
                    bool syncParsed = int.TryParse(txtBx_SyncOffsetValue.Text, out int txtBox_val);
                    int range_min = SyncOffsetRange[0];
                    int range_max = SyncOffsetRange[1];

                    // The check is inclusive at both ends. Unparsable text, including an empty
                    // box, also fails here.
                    if (!syncParsed || (txtBox_val < range_min) || (txtBox_val > range_max) || (txtBx_SyncOffsetValue.Text == ""))
                    {
                        // Shows an error box that gives the bounds and the node's low ID byte
                        // before the value is reset.
                        SigmaMessageBox.Show("Invalid SyncOffset value, valid values are in range <" + range_min + "," + range_max + "] for node " + (lclNode.nID & 0xFF) + ". Recommened value is -16", "Invalid SyncOffset", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        // After rejection the sync offset falls back to 0, which is still stored
                        // and written below.
                        txtBx_SyncOffsetValue.Text = "0";
                        trackBar_SyncOffset.Value = 0;
                    }
                    else
                    {
                        trackBar_SyncOffset.Value = Convert.ToInt32(txtBx_SyncOffsetValue.Text);
                    }
                    // Same two's complement encoding as the Scroll handler. Example: a typed -16
                    // is stored as 240.
                    if (trackBar_SyncOffset.Value >= 0)
                    {
                        lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET = (ushort)(trackBar_SyncOffset.Value);
                    }
                    else if (trackBar_SyncOffset.Value < 0)
                    {
                        lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET = (ushort)(256 + trackBar_SyncOffset.Value);
                    }
                    UpdateToRegister(70, 0xFFFF, (lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET), true);
                    break;
            }
        }

        private void cmBx_TDMMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item's string is mapped by a utility call to a value for the low three
            // bits of I2SGCFG.
            int Whatbit=raldaren_a2b_nodePropUtility.TdmBitBifeldForSelectedItem((string)cmBx_TDMMode.SelectedItem);
            // Mask 0xF8 keeps bits 3 to 7, for example the bit-4 slot-size and bit-3 fields edited
            // below, and replaces bits 0 to 2.
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0xf8)|Whatbit);
            UpdateToRegister(65, 0x7, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x7), true);
        }


        private void cmBx_TDMSlotSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // XOR with 1 inverts the index. Index 0 sets bit 4 (0x10), and index 1 clears it. 0xEF
            // keeps every other bit of the low byte.
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0xEF) | ((cmBx_TDMSlotSize.SelectedIndex ^ 1) << 4));
            UpdateToRegister(65, 0x10, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x10), true);
        }

        private void btnSyncDisable_Click(object sender, EventArgs e)
        {
            // The button helper's result is inverted in its low bit, then written to register 65
            // with mask 8 and 3, the bit-3 field.
            SetRegfield(65, changeBtnProp(ref btnSyncDisable) ^ 1, 8, 3, true);
        }
        private void cmBx_I2SRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps list positions to non-sequential codes in the low three bits of I2SRATE,
            // keeping bits 3 to 7.
            switch (cmBx_I2SRate.SelectedIndex)
            {
                case 0:
                    // Index 0 writes code 0, index 1 writes 5 and index 2 writes 6.
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0xf8) | 0);
                    break;
                case 1:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0xf8) | 5);
                    break;
                case 2:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0xf8) | 6);
                    break;
                case 3:
                    // Indexes 3, 4 and 5 write codes 1, 2 and 3.
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0xf8) | 1);
                    break;

                case 4:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0xf8) | 2);
                    break;
                case 5:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0xf8) | 3);
                    break;
            }
            // An index outside 0 to 5, such as -1 with nothing selected, leaves the cache
            // unchanged, but its current low three bits are still sent.
            UpdateToRegister(67, 0x7, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x7), true);
        }

        private void ChkBox_RRValidExtraBit_CheckedChanged(object sender, EventArgs e)
        {
            // Checked sets bit 1 (0x2) of the cached register-87 value, and unchecked clears it
            // with 0xFD. Only that bit is sent.
            if (ChkBox_RRValidExtraBit.Checked == true)
            {
                lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL = (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL | 0x2);
            }
            else
            {
                lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL = (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0xFD);
            }
            UpdateToRegister(87, 0x2, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x2), true);
        }

        private void chkBox_RRValidLSB_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for bit 0 (0x1) of register 87, cleared with 0xFE. Both checkboxes
            // share one cached value without disturbing each other's bit.
            if (chkBox_RRValidLSB.Checked == true)
            {
                lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL = (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL | 0x1);
            }
            else
            {
                lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL = (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0xFE);
            }
            UpdateToRegister(87, 0x1, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x1), true);
        }
    }
}
