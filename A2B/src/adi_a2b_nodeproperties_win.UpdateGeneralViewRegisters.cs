/*
 * Fills the General view of the node properties form from a node's stored register values. Each
 * bitfield is decoded with a mask and shift into a combo index, a track bar or numeric value, or a
 * two-state button's text and colour. eType splits the work: the PLL, bus-control, slot-format and
 * I2S-offset controls are written only for masters, while the I2C frequency, superframe,
 * cable-length, I2S-rate and sync-offset controls and GPIO0–2 are decoded for other node types.
 * Whatever the branch not taken would write keeps the value left by an earlier call. ePartNum then
 * chooses which alternate functions GPIO3–6 can show, plus the product text and cable-length
 * limit. Type and part number come from nNode, most register reads go through lclNode, and
 * RemoveCustomEvents_GeneralView runs first with AssignCustomEvents_GeneralView last.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using A2B.NodeProperties;
using Analog.Logging;
using A2B.Properties;
using Microsoft.Win32;
using ADICtrls;


namespace A2B
{
    public partial class adi_a2b_nodeproperties_win : System.Windows.Forms.Form
    {
        #region Update Panel Registers
        /////////////////////////////////////////////////////////////////////////////////
        // This function is called at start up time or every time any node is selected //
        // from the network node tree, to find properties of the node                  //
        /////////////////////////////////////////////////////////////////////////////////
        private void UpdateGeneralViewRegisters(ref ADI_A2B_NODE nNode)
        {
            // Runs before any control is touched; its partner AssignCustomEvents_GeneralView is
            // the final call of this method. Every control write, including the warning dialogs
            // that may appear midway, happens between the two calls. New control updates belong
            // inside that same span rather than after the closing call.
            RemoveCustomEvents_GeneralView();
            if (nNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                // Bit 2 of PLLCTL becomes a 0/1 combo index. Example: PLLCTL = 0x06 gives (0x06 &
                // 0x04) >> 2 = 1. The combo must hold at least two items, because WinForms throws
                // ArgumentOutOfRangeException for an index past the last item.
                this.cb_PLLTimeBase.SelectedIndex = (nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0x04) >> 2;

                // The low two bits give an index from 0 to 3, so the BCLK combo needs four items.
                // With PLLCTL = 0x06 the result is 0x06 & 0x03 = 2; bit 2 was already used above
                // and does not affect this index.
                this.cb_BCLKRate.SelectedIndex = (nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0x03);

                // I2c Bus Configuration
                // I2C Early ACK
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0x02) != 0)
                {
                    // From here the master block reads lclNode rather than nNode. Bit 1 of I2CCFG
                    // drives a toggle button shown as High on light green or Low on light coral,
                    // the same two-state pattern used for most flags below.
                    bt_I2CEarlyAck.Text = "High";
                    bt_I2CEarlyAck.BackColor = Color.LightGreen;
                }
                else
                {
                    bt_I2CEarlyAck.Text = "Low";
                    bt_I2CEarlyAck.BackColor = Color.LightCoral;
                }

                // Bus Control, Upstream and Downstream data enable(DATCTL)
                if ((lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL & 0x01) != 0)
                {
                    // DATCTL bit 0 is the downstream enable and bit 1 the upstream enable. The two
                    // are tested independently, so all four combinations can be displayed.
                    // Example: DATCTL = 0x02 shows downstream Low and upstream High.
                    bt_downstreamEnable.Text = "High";
                    bt_downstreamEnable.BackColor = Color.LightGreen;
                }
                else
                {
                    bt_downstreamEnable.Text = "Low";
                    bt_downstreamEnable.BackColor = Color.LightCoral;
                }
                if ((lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL & 0x02) != 0)
                {
                    bt_upstreamEnable.Text = "High";
                    bt_upstreamEnable.BackColor = Color.LightGreen;
                }

                else
                {
                    bt_upstreamEnable.Text = "Low";
                    bt_upstreamEnable.BackColor = Color.LightCoral;
                }

                // upstream and down-stream Slot Format (SLOTFMT)
                cb_upstreamslotSize.SelectedIndex = (lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0x70) >> 4;
                // SLOTFMT packs two 3-bit sizes, bits 6–4 for upstream and bits 2–0 for
                // downstream, each used directly as a combo index from 0 to 7. Example: SLOTFMT =
                // 0x5A gives upstream 0x50 >> 4 = 5 and downstream 0x02 = 2. Bits 7 and 3 are the
                // compression flags tested next.
                cb_downstreamslotSize.SelectedIndex = (lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0x07);

                if ((lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0x80) != 0)
                {
                    // Bit 7 of SLOTFMT is the upstream compression flag. With SLOTFMT = 0x5A it is
                    // clear, so this button reads Low.
                    bt_upstreamConpression.Text = "High";
                    bt_upstreamConpression.BackColor = Color.LightGreen;
                }
                else
                {
                    bt_upstreamConpression.Text = "Low";
                    bt_upstreamConpression.BackColor = Color.LightCoral;
                }

                if ((lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0x08) != 0)
                {
                    // Bit 3 is the downstream compression flag. In the 0x5A example it is set
                    // (0x5A & 0x08 = 0x08), so this button reads High.
                    bt_downstreamConpression.Text = "High";
                    bt_downstreamConpression.BackColor = Color.LightGreen;
                }
                else
                {
                    bt_downstreamConpression.Text = "Low";
                    bt_downstreamConpression.BackColor = Color.LightCoral;
                }
            }
            else if (nNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
            {
                // I2c Bus Configuration
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0x01) == 0)
                {
                    // This branch runs only when eType is the slave value. A node of any other
                    // non-master type skips it, although later blocks treat every non-master
                    // alike. Bit 0 of I2CCFG selects between the first two items of the I2C
                    // frequency combo.
                    this.cb_I2CInterfaceFrequency.SelectedIndex = 0;
                }
                else
                {
                    this.cb_I2CInterfaceFrequency.SelectedIndex = 1;
                }

                //Super frame Format (I2CCFG)
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0x04) == 0)
                {
                    // Bit 2 of I2CCFG picks index 0 or 1 of the superframe-rate combo, with the
                    // same clear-means-0 mapping as the frequency above.
                    this.cb_SuperframeRate.SelectedIndex = 0;
                }
                else
                {
                    this.cb_SuperframeRate.SelectedIndex = 1;
                }

                
                //Bus Control, Downstream slot allocation (BCDNSLOTS)
                this.nup_BroadcastDowstreamSlots.Value = (lclNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS > 32) ? 32 : lclNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS;

                // The stored cable length is clamped to the control's Maximum, because assigning a
                // NumericUpDown a value above Maximum throws ArgumentOutOfRangeException. That
                // Maximum is set here from this node's part number before the test.
                this.nup_CableLen.Maximum = (nNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403) ? (decimal)1 : (decimal)10;
                // Just before the cable check, the broadcast-downstream-slot count is capped at 32
                // for display, so a stored 40 shows as 32 while the node data keeps 40. That
                // control's Maximum must allow 32. The cable length is cast to decimal here so it
                // compares with the decimal Maximum.
                if ((decimal)(lclNode.nAsideCableLen) <= nup_CableLen.Maximum)
                {
                    this.nup_CableLen.Value = (decimal)(lclNode.nAsideCableLen);
                }
                else
                {
                    // Example: a stored length of 15 on a node whose limit is 10 shows 10 and
                    // overwrites nAsideCableLen with 10.0f. This is the only assignment to node
                    // data in the method; every other assignment targets a control.
                    this.nup_CableLen.Value = this.nup_CableLen.Maximum;
                    lclNode.nAsideCableLen = (float)(this.nup_CableLen.Maximum);
                }
            }

            // Masters and Slaves Register
            txtBxMasterRespCycs.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS);

            // Masters and Slaves Register
            if (nNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                // I2S configs
                trackBar_TxOffset.Value = (int)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0x3F);
                // RESPCYCS, just above, is shown for every node type as hex text: 0x8A shows
                // "0x8A" and 5 shows "0x05", because X2 pads to at least two digits. In this
                // master-only block, the low six bits of I2STXOFFSET (0–63) set the track bar, and
                // the text box echoes the value the track bar holds. Example: I2STXOFFSET = 0xC5
                // gives 5; bits 7 and 6 are read below as the tristate flags.
                txtBx_TxOffsetValue.Text = Convert.ToString(trackBar_TxOffset.Value);

                // The receive offset uses the same six-bit mask. The track bar's range must cover
                // 0–63, or the Value assignment throws ArgumentOutOfRangeException.
                trackBar_RxOffset.Value = (int)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET & 0x3F);
                txtBx_RxOffsetValue.Text = Convert.ToString(trackBar_RxOffset.Value);

                // I2STXOFFSET
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0x80) == 0)
                {
                    // Bit 7 of I2STXOFFSET drives the tristate-before button and bit 6 the
                    // tristate-after button. With I2STXOFFSET = 0xC5 both bits are set, so both
                    // buttons read High.
                    bt_TXTristateBefore.BackColor = Color.LightCoral;
                    bt_TXTristateBefore.Text = "Low";
                }
                else
                {
                    bt_TXTristateBefore.BackColor = Color.LightGreen;
                    bt_TXTristateBefore.Text = "High";
                }
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0x40) == 0)
                {
                    bt_TXTristateAfter.BackColor = Color.LightCoral;
                    bt_TXTristateAfter.Text = "Low";
                }
                else
                {
                    bt_TXTristateAfter.BackColor = Color.LightGreen;
                    bt_TXTristateAfter.Text = "High";
                }

            }
            else
            {
                // I2SRATE
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x07) == 0x00)
                {
                    // Non-master I2S rate. Only the low three bits of I2SRATE are compared, and
                    // only the values 0, 5 and 6 have combo entries, at indices 0, 1 and 2.
                    // Example: I2SRATE = 0x45 masks to 5 and selects index 1; the 0x40 bit is read
                    // separately further down.
                    this.cmBx_I2SRate.SelectedIndex = 0;
                }
                else if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x07) == 0x05)
                {
                    this.cmBx_I2SRate.SelectedIndex = 1;
                }
                else if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x07) == 0x06)
                {
                    this.cmBx_I2SRate.SelectedIndex = 2;
                }
                else
                {
                    // Any other masked value, such as 1 or 7, shows this warning and falls back to
                    // index 0. Only the combo changes; this method does not write I2SRATE back.
                    // The same warning therefore appears on the next call for this node unless
                    // other code changes the register.
                    SigmaMessageBox.Show("This I2S sampling rate is not supported. Make sure the application board and software driver support this sampling rate. Setting I2S sampling rate to 48 kHz.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.cmBx_I2SRate.SelectedIndex = 0;
                }

                // CLKCFG
                if ((lclNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG & 0x02) == 0)
                {
                    // Bit 1 of CLKCFG chooses between the first two codec clock rate entries. Bit
                    // 0 of the same register is read later to decide whether GPIO2 shows CLKOUT.
                    this.cb_CodecClockRate.SelectedIndex = 0;
                }
                else
                {
                    this.cb_CodecClockRate.SelectedIndex = 1;
                }

                // REG_A2B_I2SCFG
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x40) == 0)
                {
                    // Reads bit 6 (0x40) of nREG_A2B_I2SRATE, the same register used for the rate
                    // above. With I2SRATE = 0x45 the rate index is 1 and this button reads High.
                    bt_ReduceRetransmit.BackColor = Color.LightCoral;
                    bt_ReduceRetransmit.Text = "Low";
                }
                else
                {
                    bt_ReduceRetransmit.BackColor = Color.LightGreen;
                    bt_ReduceRetransmit.Text = "High";
                }

                // I2SSYNCOFFSET
                if (lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET < 128)
                {
                    // SYNCOFFSET is a byte read as a signed two's-complement value: 0–127 pass
                    // through unchanged, and 128–255 have 256 subtracted. Example: 0xF0 = 240
                    // becomes -16, and 0x80 becomes -128. The track bar's Minimum must therefore
                    // reach -128 and its Maximum 127.
                    trackBar_SyncOffset.Value = (int)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET);
                }
                else
                {
                    trackBar_SyncOffset.Value = (int)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET) - 256;
                }
                // The text box mirrors the track bar after the conversion, so it shows the signed
                // number, for example "-16", rather than the raw byte.
                txtBx_SyncOffsetValue.Text = Convert.ToString(trackBar_SyncOffset.Value);
            }

            //I2SGCFG
            this.cmBx_TDMMode.SelectedIndex = (int)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x07);
            // Shared by all node types. The low three bits of I2SGCFG pick the TDM mode index from
            // 0 to 7. The slot-size mapping is inverted: bit 4 clear selects index 1, and bit 4
            // set selects index 0. Example: I2SGCFG = 0x12 gives mode index 2 and slot-size index
            // 0.
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x10) == 0x00)
            {
                cmBx_TDMSlotSize.SelectedIndex = 1;
            }
            else
            {
                cmBx_TDMSlotSize.SelectedIndex = 0;
            }
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x40) == 0)
            {
                // Bit 6 of I2SGCFG is the early-sync flag. With I2SGCFG = 0x52 this button reads
                // High, while the mode and slot-size indices stay as in the 0x12 example.
                btEarlySync.BackColor = Color.LightCoral;
                btEarlySync.Text = "Low";
            }
            else
            {
                btEarlySync.BackColor = Color.LightGreen;
                btEarlySync.Text = "High";
            }

            //I2SCFG
            //RXINTL
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x40) == 0)
            {
                // I2SCFG bit 6 is the receive interleave flag, and bit 2, tested a few steps
                // later, is the transmit one. The I2SCFG bits are spread across several blocks,
                // and bits 0, 1, 4 and 5 are read again in the GPIO section below.
                bt_RXInterleave.BackColor = Color.LightCoral;
                bt_RXInterleave.Text = "Low";
            }
            else
            {
                bt_RXInterleave.BackColor = Color.LightGreen;
                bt_RXInterleave.Text = "High";
            }

            //I2SGCFG
            // I2S_BCLK
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x20) == 0)
            {
                // Bit 5 of I2SGCFG selects the sync mode. Unlike the Low/High toggles, this button
                // uses text labels, with GradientActiveCaption for the clear state and Transparent
                // for the set state. The polarity and pin-level buttons below use the same colour
                // pattern.
                bt_SyncMode.Text = "Synchronous";
                bt_SyncMode.BackColor = SystemColors.GradientActiveCaption;
            }
            else
            {
                bt_SyncMode.Text = "Non-Synchronous";
                bt_SyncMode.BackColor = Color.Transparent;
            }

            //I2SCFG
            //TXINTL
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x04) == 0)
            {
                // Transmit interleave comes from bit 2 of I2SCFG. Example: I2SCFG = 0x44 sets both
                // the receive and transmit interleave buttons High.
                bt_TXInterleave.BackColor = Color.LightCoral;
                bt_TXInterleave.Text = "Low";
            }
            else
            {
                bt_TXInterleave.BackColor = Color.LightGreen;
                bt_TXInterleave.Text = "High";
            }

            //I2SGCFG
            //SYNCINV
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x80) == 0)
            {
                // Bit 7 of I2SGCFG selects the sync polarity picture. Only the picture for the
                // current edge is made visible and moved to the front. The other picture's Visible
                // flag is not reset here, so BringToFront is what keeps the correct image on top
                // once both have been shown.
                bt_INVSyncPolarity.Text = "Rising";
                bt_INVSyncPolarity.BackColor = SystemColors.GradientActiveCaption;
                ptBx_INVSyncPolarity_rising.Visible = true;
                ptBx_INVSyncPolarity_rising.BringToFront();
            }
            else
            {
                bt_INVSyncPolarity.Text = "Falling";
                bt_INVSyncPolarity.BackColor = Color.Transparent;
                ptBx_INVSyncPolarity_falling.Visible = true;
                ptBx_INVSyncPolarity_falling.BringToFront();
            }

            //I2SCFG
            //RXBINV
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x80) == 0)
            {
                // Receive BCLK polarity comes from bit 7 of I2SCFG, with the same rising/falling
                // picture handling as the sync polarity above.
                bt_RXBCLKPolarity.Text = "Rising";
                bt_RXBCLKPolarity.BackColor = SystemColors.GradientActiveCaption;
                ptBx_RXBCLKPolarity_rising.Visible = true;
                ptBx_RXBCLKPolarity_rising.BringToFront();
            }
            else
            {
                bt_RXBCLKPolarity.Text = "Falling";
                bt_RXBCLKPolarity.BackColor = Color.Transparent;
                ptBx_RXBCLKPolarity_falling.Visible = true;
                ptBx_RXBCLKPolarity_falling.BringToFront();
            }

            //I2SCFG
            //TXBINV
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x08) == 0)
            {
                // Transmit BCLK polarity uses bit 3 of I2SCFG. Across this method, I2SCFG bits 0
                // to 7 are read as TX0, TX1, TXINTL, TXBINV, RX0, RX1, RXINTL and RXBINV, in that
                // order.
                bt_TXBCLKPolarity.Text = "Rising";
                bt_TXBCLKPolarity.BackColor = SystemColors.GradientActiveCaption;
                ptBx_TXBCLKPolarity_rising.Visible = true;
                ptBx_TXBCLKPolarity_rising.BringToFront();
            }
            else
            {
                bt_TXBCLKPolarity.Text = "Falling";
                bt_TXBCLKPolarity.BackColor = Color.Transparent;
                ptBx_TXBCLKPolarity_falling.Visible = true;
                ptBx_TXBCLKPolarity_falling.BringToFront();
            }

            //I2SCFG
            // Pin RX0 Enable
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x10) == 0)
            {
                // Pin enables come from I2SCFG bit 4 (RX0) and bit 5 (RX1) here, then bits 0 (TX0)
                // and 1 (TX1). For some part numbers, the same bits later decide whether GPIO3–6
                // show a TX or RX function. The button here and those combos are therefore derived
                // from one shared bit.
                bt_PinRX0.BackColor = Color.LightCoral;
                bt_PinRX0.Text = "Low";
            }
            else
            {
                bt_PinRX0.Text = "High";
                bt_PinRX0.BackColor = Color.LightGreen;
            }

            // Pin RX1 Enable
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x20) == 0)
            {
                bt_PinRX1.BackColor = Color.LightCoral;
                bt_PinRX1.Text = "Low";
            }
            else
            {
                bt_PinRX1.Text = "High";
                bt_PinRX1.BackColor = Color.LightGreen;
            }

            // Pin TX0 Enable
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x01) == 0)
            {
                // TX0 enable comes from bit 0. Example: I2SCFG = 0x11 shows RX0 and TX0 High, and
                // RX1 and TX1 Low.
                bt_PinTX0.BackColor = Color.LightCoral;
                bt_PinTX0.Text = "Low";
            }
            else
            {
                bt_PinTX0.Text = "High";
                bt_PinTX0.BackColor = Color.LightGreen;
            }

            // Pin TX1 Enable
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x02) == 0)
            {
                bt_PinTX1.BackColor = Color.LightCoral;
                bt_PinTX1.Text = "Low";
            }
            else
            {
                bt_PinTX1.Text = "High";
                bt_PinTX1.BackColor = Color.LightGreen;
            }

            //PDMCTL
            // PDM0 Enable
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x01) == 0)
            {
                // PDMCTL bit 0 enables PDM0 and bit 2 enables PDM1. When a channel is off, its
                // slot combo is disabled but keeps whatever selection it had. When it is on, the
                // combo is enabled and its index comes from the next bit up: bit 1 for PDM0, bit 3
                // for PDM1.
                bt_PDM0.BackColor = Color.LightCoral;
                bt_PDM0.Text = "Low";
                cmBx_PDM0Slots.Enabled = false;
            }
            else
            {
                bt_PDM0.BackColor = Color.LightGreen;
                bt_PDM0.Text = "High";
                cmBx_PDM0Slots.Enabled = true;
                // Example: PDMCTL = 0x03 enables PDM0 and gives (0x03 & 0x02) >> 1 = 1.
                cmBx_PDM0Slots.SelectedIndex = (lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x02) >> 1;
            }
            //PDMCTL
            // PDM1 Enable
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x04) == 0)
            {
                bt_PDM1.BackColor = Color.LightCoral;
                bt_PDM1.Text = "Low";
                cmBx_PDM1Slots.Enabled = false;
            }
            else
            {
                bt_PDM1.BackColor = Color.LightGreen;
                bt_PDM1.Text = "High";
                cmBx_PDM1Slots.Enabled = true;
                // PDMCTL = 0x0C enables PDM1 with (0x0C & 0x08) >> 3 = 1, while PDMCTL = 0x04
                // enables it with index 0.
                cmBx_PDM1Slots.SelectedIndex = (lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x08) >> 3;
            }
            //PDMCTL
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x01) != 0 || (lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x04) != 0)
            {
                // The high-pass filter controls are enabled when either PDM channel is on.
                // Otherwise they are disabled without changing their displayed values.
                cmBx_HighPassFilterCutOff.Enabled = true;
                bt_HighPassFilter.Enabled = true;

                // Bits 7–5 of PDMCTL hold the cut-off code. After masking, the value is a multiple
                // of 32 from 0 to 224, so the only value above 192 is 224 (code 7). That value
                // raises the warning and falls back to index 0. Codes 0–6 map directly to indices:
                // PDMCTL = 0x61 gives 0x60 >> 5 = 3.
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0xE0) > 192)
                {
                    SigmaMessageBox.Show("This cut-off frequency is not supported. Contact an FAE for support on setting this cut-off frequency for the high-pass filter. Setting the high-pass cut-off frequency to 1 Hz.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmBx_HighPassFilterCutOff.SelectedIndex = 0;
                }
                else
                {
                    cmBx_HighPassFilterCutOff.SelectedIndex = (lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0xE0) >> 5;
                }
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x10) == 0)
                {
                    // Bit 4 of PDMCTL is the high-pass filter enable. This button is updated only
                    // while the filter controls are enabled; with both PDM channels off, it keeps
                    // its previous text and colour.
                    bt_HighPassFilter.BackColor = Color.LightCoral;
                    bt_HighPassFilter.Text = "Low";
                }
                else
                {
                    bt_HighPassFilter.BackColor = Color.LightGreen;
                    bt_HighPassFilter.Text = "High";
                }
            }
            else
            {
                cmBx_HighPassFilterCutOff.Enabled = false;
                bt_HighPassFilter.Enabled = false;
            }
            //REG_A2B_INTMSK0
            // Interrupt Status 0-6
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x01) != 0)
            {
                // Interrupt masks are read from nNode for every node type. Each INTMSK0 bit from 0
                // to 6 drives one button, shown as Enable on green when set or Ignore on coral
                // when clear. Example: INTMSK0 = 0x15 enables header count, CRC and power errors
                // and ignores the rest.
                bt_HeaderCountError.Text = "Enable";
                bt_HeaderCountError.BackColor = Color.LightGreen;
            }
            else
            {
                bt_HeaderCountError.Text = "Ignore";
                bt_HeaderCountError.BackColor = Color.LightCoral;
            }
            //REG_A2B_INTMSK0
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x02) != 0)
            {
                bt_DataDecodingError.Text = "Enable";
                bt_DataDecodingError.BackColor = Color.LightGreen;
            }
            else
            {
                bt_DataDecodingError.Text = "Ignore";
                bt_DataDecodingError.BackColor = Color.LightCoral;
            }
            //REG_A2B_INTMSK0
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x04) != 0)
            {
                bt_CRCError.Text = "Enable";
                bt_CRCError.BackColor = Color.LightGreen;
            }
            else
            {
                bt_CRCError.Text = "Ignore";
                bt_CRCError.BackColor = Color.LightCoral;
            }
            //REG_A2B_INTMSK0
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x08) != 0)
            {
                bt_DataParityError.Text = "Enable";
                bt_DataParityError.BackColor = Color.LightGreen;
            }
            else
            {
                bt_DataParityError.Text = "Ignore";
                bt_DataParityError.BackColor = Color.LightCoral;
            }
            //REG_A2B_INTMSK0
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x10) != 0)
            {
                bt_PowerError.Text = "Enable";
                bt_PowerError.BackColor = Color.LightGreen;
            }
            else
            {
                bt_PowerError.Text = "Ignore";
                bt_PowerError.BackColor = Color.LightCoral;
            }
            //REG_A2B_INTMSK0
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x20) != 0)
            {
                bt_BitErrorCountOverflowError.Text = "Enable";
                bt_BitErrorCountOverflowError.BackColor = Color.LightGreen;
            }
            else
            {
                bt_BitErrorCountOverflowError.Text = "Ignore";
                bt_BitErrorCountOverflowError.BackColor = Color.LightCoral;
            }
            //REG_A2B_INTMSK0
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x40) != 0)
            {
                bt_SRFMiss.Text = "Enable";
                bt_SRFMiss.BackColor = Color.LightGreen;
            }
            else
            {
                bt_SRFMiss.Text = "Ignore";
                bt_SRFMiss.BackColor = Color.LightCoral;
            }

            //REG_A2B_INTMSK2
            if (nNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                // Masters show INTMSK2 bits 0–3 and skip INTMSK1 bits 0–2; non-masters do the
                // reverse. The buttons of the branch not taken keep their previous text and
                // colour.
                if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0x01) != 0)
                {
                    bt_DiscoveryCompletion.Text = "Enable";
                    bt_DiscoveryCompletion.BackColor = Color.LightGreen;
                }
                else
                {
                    bt_DiscoveryCompletion.Text = "Ignore";
                    bt_DiscoveryCompletion.BackColor = Color.LightCoral;
                }
                if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0x02) != 0)
                {
                    bt_I2CError.Text = "Enable";
                    bt_I2CError.BackColor = Color.LightGreen;
                }
                else
                {
                    bt_I2CError.Text = "Ignore";
                    bt_I2CError.BackColor = Color.LightCoral;
                }
                if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0x04) != 0)
                {
                    bt_InterruptFrameCRCError.Text = "Enable";
                    bt_InterruptFrameCRCError.BackColor = Color.LightGreen;
                }
                else
                {
                    bt_InterruptFrameCRCError.Text = "Ignore";
                    bt_InterruptFrameCRCError.BackColor = Color.LightCoral;
                }
                if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0x08) != 0)
                {
                    bt_SlaveInterrupt.Text = "Enable";
                    bt_SlaveInterrupt.BackColor = Color.LightGreen;
                }
                else
                {
                    bt_SlaveInterrupt.Text = "Ignore";
                    bt_SlaveInterrupt.BackColor = Color.LightCoral;
                }
            }
            else
            {
                //REG_A2B_INTMSK1
                if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x01) != 0)
                {
                    // INTMSK1 bits 0–2 drive IO0–IO2 for non-master nodes, matching the GPIO0–2
                    // decoding further down, which is also done only for non-masters.
                    bt_IO0.Text = "Enable";
                    bt_IO0.BackColor = Color.LightGreen;
                }
                else
                {
                    bt_IO0.Text = "Ignore";
                    bt_IO0.BackColor = Color.LightCoral;
                }
                //REG_A2B_INTMSK1
                if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x02) != 0)
                {
                    bt_IO1.Text = "Enable";
                    bt_IO1.BackColor = Color.LightGreen;
                }
                else
                {
                    bt_IO1.Text = "Ignore";
                    bt_IO1.BackColor = Color.LightCoral;
                }
                //REG_A2B_INTMSK1
                if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x04) != 0)
                {
                    bt_IO2.Text = "Enable";
                    bt_IO2.BackColor = Color.LightGreen;
                }
                else
                {
                    bt_IO2.Text = "Ignore";
                    bt_IO2.BackColor = Color.LightCoral;
                }
            }

            //REG_A2B_INTMSK1
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x08) != 0)
            {
                // INTMSK1 bits 3–6 (IO3–IO6) are shown for every node type, outside the
                // master/slave split. Example: INTMSK1 = 0x48 enables IO3 and IO6.
                bt_IO3.Text = "Enable";
                bt_IO3.BackColor = Color.LightGreen;
            }
            else
            {
                bt_IO3.Text = "Ignore";
                bt_IO3.BackColor = Color.LightCoral;
            }
            //REG_A2B_INTMSK1
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x10) != 0)
            {
                bt_IO4.Text = "Enable";
                bt_IO4.BackColor = Color.LightGreen;
            }
            else
            {
                bt_IO4.Text = "Ignore";
                bt_IO4.BackColor = Color.LightCoral;
            }
            //REG_A2B_INTMSK1
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x20) != 0)
            {
                bt_IO5.Text = "Enable";
                bt_IO5.BackColor = Color.LightGreen;
            }
            else
            {
                bt_IO5.Text = "Ignore";
                bt_IO5.BackColor = Color.LightCoral;
            }
            //REG_A2B_INTMSK1
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x40) != 0)
            {
                bt_IO6.Text = "Enable";
                bt_IO6.BackColor = Color.LightGreen;
            }
            else
            {
                bt_IO6.Text = "Ignore";
                bt_IO6.BackColor = Color.LightCoral;
            }

            //PinInterruptsAOutputs Panel
            // GPIO Pins configurations 0-6

            if (nNode.eType != RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {

                // GPIO function decoding for non-masters. For each pin, the register bits are
                // tested in priority order: an output-enable bit wins over an input-enable bit,
                // and an input-enable bit alone gives Interrupt. Example for GPIO0: GPIOOEN = 0x01
                // selects Output even when GPIOIEN also has bit 0 set, while GPIOOEN = 0 with
                // GPIOIEN = 0x01 selects Interrupt.
                if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x01) == 0)
                {
                    if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x01) == 0)
                    {
                        // Items are located by text, so the combo must contain an item with
                        // exactly this string. ComboBox.Items.IndexOf returns -1 when the text is
                        // missing, and assigning -1 leaves the combo with no selection.
                        this.CmbBx_GPIO0.SelectedIndex = this.CmbBx_GPIO0.Items.IndexOf("None");

                    }
                    else
                    {
                        this.CmbBx_GPIO0.SelectedIndex = this.CmbBx_GPIO0.Items.IndexOf("Interrupt");
                    }
                }
                else
                {
                    this.CmbBx_GPIO0.SelectedIndex = this.CmbBx_GPIO0.Items.IndexOf("Output");
                }
                if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x02) == 0)
                {
                    if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x02) == 0)
                    {
                        this.CmbBx_GPIO1.SelectedIndex = this.CmbBx_GPIO1.Items.IndexOf("None");
                    }
                    else
                    {
                        this.CmbBx_GPIO1.SelectedIndex = this.CmbBx_GPIO1.Items.IndexOf("Interrupt");
                    }
                }
                else
                {
                    this.CmbBx_GPIO1.SelectedIndex = this.CmbBx_GPIO1.Items.IndexOf("Output");
                }

                // GPIO2 has one more level: CLKCFG bit 0 set shows CLKOUT regardless of GPIOOEN
                // and GPIOIEN. Example: CLKCFG = 0x01 with GPIOOEN = 0x04 still selects CLKOUT.
                if ((lclNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG & 0x01) == 0)
                {
                    if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x04) == 0)
                    {
                        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x04) == 0)
                        {
                            this.CmbBx_GPIO2.SelectedIndex = this.CmbBx_GPIO2.Items.IndexOf("None");
                        }
                        else
                        {
                            this.CmbBx_GPIO2.SelectedIndex = this.CmbBx_GPIO2.Items.IndexOf("Interrupt");
                        }
                    }
                    else
                    {
                        this.CmbBx_GPIO2.SelectedIndex = this.CmbBx_GPIO2.Items.IndexOf("Output");
                    }
                }
                else
                {
                    this.CmbBx_GPIO2.SelectedIndex = this.CmbBx_GPIO2.Items.IndexOf("CLKOUT");
                }

            }
            else
            {
                // For master nodes GPIO0–2 get no selection. The visibility checks further down
                // compare SelectedIndex with 0 or 1, so an index of -1 hides the interrupt,
                // polarity and output buttons of these three pins.
                this.CmbBx_GPIO2.SelectedIndex = -1;
                this.CmbBx_GPIO1.SelectedIndex = -1;
                this.CmbBx_GPIO0.SelectedIndex = -1;
            }

            // GPIO Pins configurations 3 through 6
            if (lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.ADI_A2B_AD2409
                || lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403)
            {

                // On the two part numbers tested above, GPIO3 and GPIO4 check I2SCFG first. Bit 0
                // set shows TX0 on GPIO3, and bit 1 set shows TX1 on GPIO4, overriding the GPIO
                // registers. This section runs for masters as well as slaves, because it is not
                // gated on eType.
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x01) == 0)
                {
                    if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x08) == 0)
                    {
                        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x08) == 0)
                        {
                            this.CmbBx_GPIO3.SelectedIndex = this.CmbBx_GPIO3.Items.IndexOf("None");
                        }
                        else
                        {
                            this.CmbBx_GPIO3.SelectedIndex = this.CmbBx_GPIO3.Items.IndexOf("Interrupt");
                        }
                    }
                    else
                    {
                        this.CmbBx_GPIO3.SelectedIndex = this.CmbBx_GPIO3.Items.IndexOf("Output");
                    }
                }
                else
                {
                    this.CmbBx_GPIO3.SelectedIndex = this.CmbBx_GPIO3.Items.IndexOf("TX0");
                }
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x02) == 0)
                {
                    if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x10) == 0)
                    {
                        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x10) == 0)
                        {
                            this.CmbBx_GPIO4.SelectedIndex = this.CmbBx_GPIO4.Items.IndexOf("None");
                        }
                        else
                        {
                            this.CmbBx_GPIO4.SelectedIndex = this.CmbBx_GPIO4.Items.IndexOf("Interrupt");
                        }
                    }
                    else
                    {
                        this.CmbBx_GPIO4.SelectedIndex = this.CmbBx_GPIO4.Items.IndexOf("Output");
                    }
                }
                else
                {
                    this.CmbBx_GPIO4.SelectedIndex = this.CmbBx_GPIO4.Items.IndexOf("TX1");
                }
            }
            else
            {
                // Every other part number decodes GPIO3 and GPIO4 from bits 3 and 4 of GPIOOEN and
                // GPIOIEN alone, with the same Output-over-Interrupt priority.
                if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x08) == 0)
                {
                    if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x08) == 0)
                    {
                        this.CmbBx_GPIO3.SelectedIndex = this.CmbBx_GPIO3.Items.IndexOf("None");
                    }
                    else
                    {
                        this.CmbBx_GPIO3.SelectedIndex = this.CmbBx_GPIO3.Items.IndexOf("Interrupt");
                    }
                }
                else
                {
                    this.CmbBx_GPIO3.SelectedIndex = this.CmbBx_GPIO3.Items.IndexOf("Output");
                }
                if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x10) == 0)
                {
                    if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x10) == 0)
                    {
                        this.CmbBx_GPIO4.SelectedIndex = this.CmbBx_GPIO4.Items.IndexOf("None");
                    }
                    else
                    {
                        this.CmbBx_GPIO4.SelectedIndex = this.CmbBx_GPIO4.Items.IndexOf("Interrupt");
                    }
                }
                else
                {
                    this.CmbBx_GPIO4.SelectedIndex = this.CmbBx_GPIO4.Items.IndexOf("Output");
                }
            }
            // GPIO5 and GPIO6 depend on the part number in three ways. For this part, the order is
            // PDM enable (PDMCTL bit 0 or 2), then RX enable (I2SCFG bit 4 or 5), then output,
            // then interrupt. Example: PDMCTL = 0x01 with I2SCFG = 0x10 selects PDM0 on GPIO5,
            // because the PDM test comes first.
            if (lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.ADI_A2B_AD2409)
            {
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x01) == 0)
                {
                    if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x10) == 0)
                    {
                        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x20) == 0)
                        {
                            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x20) == 0)
                            {
                                this.CmbBx_GPIO5.SelectedIndex = this.CmbBx_GPIO5.Items.IndexOf("None");
                            }
                            else
                            {
                                this.CmbBx_GPIO5.SelectedIndex = this.CmbBx_GPIO5.Items.IndexOf("Interrupt");
                            }
                        }
                        else
                        {
                            this.CmbBx_GPIO5.SelectedIndex = this.CmbBx_GPIO5.Items.IndexOf("Output");
                        }
                    }
                    else
                    {
                        this.CmbBx_GPIO5.SelectedIndex = this.CmbBx_GPIO5.Items.IndexOf("RX0");
                    }
                }
                else
                {
                    this.CmbBx_GPIO5.SelectedIndex = this.CmbBx_GPIO5.Items.IndexOf("PDM0");
                }
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x04) == 0)
                {
                    if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x20) == 0)
                    {
                        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x40) == 0)
                        {
                            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x40) == 0)
                            {
                                this.CmbBx_GPIO6.SelectedIndex = this.CmbBx_GPIO6.Items.IndexOf("None");
                            }
                            else
                            {
                                this.CmbBx_GPIO6.SelectedIndex = this.CmbBx_GPIO6.Items.IndexOf("Interrupt");
                            }
                        }
                        else
                        {
                            this.CmbBx_GPIO6.SelectedIndex = this.CmbBx_GPIO6.Items.IndexOf("Output");
                        }
                    }
                    else
                    {
                        this.CmbBx_GPIO6.SelectedIndex = this.CmbBx_GPIO6.Items.IndexOf("RX1");
                    }
                }
                else
                {
                    this.CmbBx_GPIO6.SelectedIndex = this.CmbBx_GPIO6.Items.IndexOf("PDM1");
                }
            }
            else if (lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403)
            {
                // This part has no PDM test. GPIO5 shows RX0 when I2SCFG bit 4 is set and GPIO6
                // shows RX1 when bit 5 is set; otherwise the GPIO registers decide.
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x10) == 0)
                {
                    if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x20) == 0)
                    {
                        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x20) == 0)
                        {
                            this.CmbBx_GPIO5.SelectedIndex = this.CmbBx_GPIO5.Items.IndexOf("None");
                        }
                        else
                        {
                            this.CmbBx_GPIO5.SelectedIndex = this.CmbBx_GPIO5.Items.IndexOf("Interrupt");
                        }
                    }
                    else
                    {
                        this.CmbBx_GPIO5.SelectedIndex = this.CmbBx_GPIO5.Items.IndexOf("Output");
                    }
                }
                else
                {
                    this.CmbBx_GPIO5.SelectedIndex = this.CmbBx_GPIO5.Items.IndexOf("RX0");
                }
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x20) == 0)
                {
                    if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x40) == 0)
                    {
                        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x40) == 0)
                        {
                            this.CmbBx_GPIO6.SelectedIndex = this.CmbBx_GPIO6.Items.IndexOf("None");
                        }
                        else
                        {
                            this.CmbBx_GPIO6.SelectedIndex = this.CmbBx_GPIO6.Items.IndexOf("Interrupt");
                        }
                    }
                    else
                    {
                        this.CmbBx_GPIO6.SelectedIndex = this.CmbBx_GPIO6.Items.IndexOf("Output");
                    }
                }
                else
                {
                    this.CmbBx_GPIO6.SelectedIndex = this.CmbBx_GPIO6.Items.IndexOf("RX1");
                }
            }
            else
            {
                // The remaining part numbers check PDM but not RX. PDMCTL bit 0 selects PDM0 on
                // GPIO5 and bit 2 selects PDM1 on GPIO6; otherwise bits 5 and 6 of GPIOOEN and
                // GPIOIEN decide.
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x01) == 0)
                {
                    if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x20) == 0)
                    {
                        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x20) == 0)
                        {
                            this.CmbBx_GPIO5.SelectedIndex = this.CmbBx_GPIO5.Items.IndexOf("None");
                        }
                        else
                        {
                            this.CmbBx_GPIO5.SelectedIndex = this.CmbBx_GPIO5.Items.IndexOf("Interrupt");
                        }
                    }
                    else
                    {
                        this.CmbBx_GPIO5.SelectedIndex = this.CmbBx_GPIO5.Items.IndexOf("Output");
                    }
                }
                else
                {
                    this.CmbBx_GPIO5.SelectedIndex = this.CmbBx_GPIO5.Items.IndexOf("PDM0");
                }

                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x04) == 0)
                {
                    if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x40) == 0)
                    {
                        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x40) == 0)
                        {
                            this.CmbBx_GPIO6.SelectedIndex = this.CmbBx_GPIO6.Items.IndexOf("None");
                        }
                        else
                        {
                            this.CmbBx_GPIO6.SelectedIndex = this.CmbBx_GPIO6.Items.IndexOf("Interrupt");
                        }
                    }
                    else
                    {
                        this.CmbBx_GPIO6.SelectedIndex = this.CmbBx_GPIO6.Items.IndexOf("Output");
                    }
                }
                else
                {
                    this.CmbBx_GPIO6.SelectedIndex = this.CmbBx_GPIO6.Items.IndexOf("PDM1");
                }
            }

            // GPIO Pins interrupts
            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x01) == 0)
            {
                // PINTEN bit n sets the text of GPIOn's interrupt button. Its visibility is
                // decided separately, by the combo's position rather than its text: the button
                // shows only when SelectedIndex is 0. Because the selections above were made by
                // text lookup, this test depends on the order of each combo's items.
                Btn_GPIO0_interrupt.Text = "Pin";
                Btn_GPIO0_interrupt.BackColor = Color.LightCoral;
            }
            else
            {
                Btn_GPIO0_interrupt.Text = "Alert";
                Btn_GPIO0_interrupt.BackColor = Color.LightGreen;
            }
            // Example: on a master, CmbBx_GPIO0 holds -1, so this button is hidden whatever PINTEN
            // holds.
            if (this.CmbBx_GPIO0.SelectedIndex == 0)
            {
                Btn_GPIO0_interrupt.Visible = true;
            }
            else
            {
                Btn_GPIO0_interrupt.Visible = false;
            }

            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x02) == 0)
            {
                Btn_GPIO1_interrupt.Text = "Pin";
                Btn_GPIO1_interrupt.BackColor = Color.LightCoral;
            }
            else
            {
                Btn_GPIO1_interrupt.Text = "Alert";
                Btn_GPIO1_interrupt.BackColor = Color.LightGreen;
            }
            // GPIO1 follows the same rule with PINTEN bit 1 (0x02). PINTEN = 0x02 shows Alert on
            // green, and the button is visible only while CmbBx_GPIO1 sits at index 0.
            if (this.CmbBx_GPIO1.SelectedIndex == 0)
            {
                Btn_GPIO1_interrupt.Visible = true;
            }
            else
            {
                Btn_GPIO1_interrupt.Visible = false;
            }

            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x04) == 0)
            {
                Btn_GPIO2_interrupt.Text = "Pin";
                Btn_GPIO2_interrupt.BackColor = Color.LightCoral;
            }
            else
            {
                Btn_GPIO2_interrupt.Text = "Alert";
                Btn_GPIO2_interrupt.BackColor = Color.LightGreen;
            }
            // GPIO2 uses the same index check. The CLKOUT, TX, RX and PDM selections made above
            // count here only through their list positions.
            if (this.CmbBx_GPIO2.SelectedIndex == 0)
            {
                Btn_GPIO2_interrupt.Visible = true;
            }
            else
            {
                Btn_GPIO2_interrupt.Visible = false;
            }

            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x08) == 0)
            {
                Btn_GPIO3_interrupt.Text = "Pin";
                Btn_GPIO3_interrupt.BackColor = Color.LightCoral;
            }
            else
            {
                Btn_GPIO3_interrupt.Text = "Alert";
                Btn_GPIO3_interrupt.BackColor = Color.LightGreen;
            }
            if (this.CmbBx_GPIO3.SelectedIndex == 0)
            {
                Btn_GPIO3_interrupt.Visible = true;
            }
            else
            {
                Btn_GPIO3_interrupt.Visible = false;
            }

            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x10) == 0)
            {
                Btn_GPIO4_interrupt.Text = "Pin";
                Btn_GPIO4_interrupt.BackColor = Color.LightCoral;
            }
            else
            {
                Btn_GPIO4_interrupt.Text = "Alert";
                Btn_GPIO4_interrupt.BackColor = Color.LightGreen;
            }
            if (this.CmbBx_GPIO4.SelectedIndex == 0)
            {
                Btn_GPIO4_interrupt.Visible = true;
            }
            else
            {
                Btn_GPIO4_interrupt.Visible = false;
            }


            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x20) == 0)
            {
                Btn_GPIO5_interrupt.Text = "Pin";
                Btn_GPIO5_interrupt.BackColor = Color.LightCoral;
            }
            else
            {
                Btn_GPIO5_interrupt.Text = "Alert";
                Btn_GPIO5_interrupt.BackColor = Color.LightGreen;
            }
            if (this.CmbBx_GPIO5.SelectedIndex == 0)
            {
                Btn_GPIO5_interrupt.Visible = true;
            }
            else
            {
                Btn_GPIO5_interrupt.Visible = false;
            }

            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x40) == 0)
            {
                Btn_GPIO6_interrupt.Text = "Pin";
                Btn_GPIO6_interrupt.BackColor = Color.LightCoral;
            }
            else
            {
                Btn_GPIO6_interrupt.Text = "Alert";
                Btn_GPIO6_interrupt.BackColor = Color.LightGreen;
            }
            if (this.CmbBx_GPIO6.SelectedIndex == 0)
            {
                Btn_GPIO6_interrupt.Visible = true;
            }
            else
            {
                Btn_GPIO6_interrupt.Visible = false;
            }

            // GPIO Pins polarity
            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x01) == 0)
            {
                // PINTINV bit n picks Rising or Falling for GPIOn. When the combo is at index 0,
                // the button and the matching edge picture are shown and brought to the front. At
                // any other index, including -1, the button and both pictures are hidden, so no
                // stale picture is left showing.
                Btn_GPIO0_polarity.Text = "Rising";
                Btn_GPIO0_polarity.BackColor = SystemColors.GradientActiveCaption;
                if (this.CmbBx_GPIO0.SelectedIndex == 0)
                {
                    Btn_GPIO0_polarity.Visible = true;
                    ptbx_GPIO0_rising.Visible = true;
                    ptbx_GPIO0_rising.BringToFront();
                }
                else
                {
                    Btn_GPIO0_polarity.Visible = false;
                    ptbx_GPIO0_rising.Visible = false;
                    ptbx_GPIO0_falling.Visible = false;
                }
            }
            else
            {
                Btn_GPIO0_polarity.Text = "Falling";
                Btn_GPIO0_polarity.BackColor = Color.Transparent;
                if (this.CmbBx_GPIO0.SelectedIndex == 0)
                {
                    Btn_GPIO0_polarity.Visible = true;
                    ptbx_GPIO0_falling.Visible = true;
                    ptbx_GPIO0_falling.BringToFront();
                }
                else
                {
                    Btn_GPIO0_polarity.Visible = false;
                    ptbx_GPIO0_falling.Visible = false;
                    ptbx_GPIO0_rising.Visible = false;
                }
            }

            // GPIO1 uses PINTINV bit 1 (0x02), with the same show-one-or-hide-all handling of its
            // two pictures.
            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x02) == 0)
            {
                Btn_GPIO1_polarity.Text = "Rising";
                Btn_GPIO1_polarity.BackColor = SystemColors.GradientActiveCaption;
                if (this.CmbBx_GPIO1.SelectedIndex == 0)
                {
                    Btn_GPIO1_polarity.Visible = true;
                    ptbx_GPIO1_rising.Visible = true;
                    ptbx_GPIO1_rising.BringToFront();
                }
                else
                {
                    Btn_GPIO1_polarity.Visible = false;
                    ptbx_GPIO1_rising.Visible = false;
                    ptbx_GPIO1_falling.Visible = false;
                }
            }
            else
            {
                Btn_GPIO1_polarity.Text = "Falling";
                Btn_GPIO1_polarity.BackColor = Color.Transparent;
                if (this.CmbBx_GPIO1.SelectedIndex == 0)
                {
                    Btn_GPIO1_polarity.Visible = true;
                    ptbx_GPIO1_falling.Visible = true;
                    ptbx_GPIO1_falling.BringToFront();
                }
                else
                {
                    Btn_GPIO1_polarity.Visible = false;
                    ptbx_GPIO1_falling.Visible = false;
                    ptbx_GPIO1_rising.Visible = false;
                }
            }

            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x04) == 0)
            {
                Btn_GPIO2_polarity.Text = "Rising";
                Btn_GPIO2_polarity.BackColor = SystemColors.GradientActiveCaption;
                if (this.CmbBx_GPIO2.SelectedIndex == 0)
                {
                    Btn_GPIO2_polarity.Visible = true;
                    ptbx_GPIO2_rising.Visible = true;
                    ptbx_GPIO2_rising.BringToFront();
                }
                else
                {
                    Btn_GPIO2_polarity.Visible = false;
                    ptbx_GPIO2_rising.Visible = false;
                    ptbx_GPIO2_falling.Visible = false;
                }
            }
            else
            {
                Btn_GPIO2_polarity.Text = "Falling";
                Btn_GPIO2_polarity.BackColor = Color.Transparent;
                if (this.CmbBx_GPIO2.SelectedIndex == 0)
                {
                    Btn_GPIO2_polarity.Visible = true;
                    ptbx_GPIO2_falling.Visible = true;
                    ptbx_GPIO2_falling.BringToFront();
                }
                else
                {
                    Btn_GPIO2_polarity.Visible = false;
                    ptbx_GPIO2_falling.Visible = false;
                    ptbx_GPIO2_rising.Visible = false;
                }
            }

            // GPIO3 uses bit 3 (0x08). Example: PINTINV = 0x08 with CmbBx_GPIO3 at index 0 shows
            // Falling, with the falling picture in front.
            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x08) == 0)
            {
                Btn_GPIO3_polarity.Text = "Rising";
                Btn_GPIO3_polarity.BackColor = SystemColors.GradientActiveCaption;
                if (this.CmbBx_GPIO3.SelectedIndex == 0)
                {
                    Btn_GPIO3_polarity.Visible = true;
                    ptbx_GPIO3_rising.Visible = true;
                    ptbx_GPIO3_rising.BringToFront();
                }
                else
                {
                    Btn_GPIO3_polarity.Visible = false;
                    ptbx_GPIO3_rising.Visible = false;
                    ptbx_GPIO3_falling.Visible = false;
                }
            }
            else
            {
                Btn_GPIO3_polarity.Text = "Falling";
                Btn_GPIO3_polarity.BackColor = Color.Transparent;
                if (this.CmbBx_GPIO3.SelectedIndex == 0)
                {
                    Btn_GPIO3_polarity.Visible = true;
                    ptbx_GPIO3_falling.Visible = true;
                    ptbx_GPIO3_falling.BringToFront();
                }
                else
                {
                    Btn_GPIO3_polarity.Visible = false;
                    ptbx_GPIO3_falling.Visible = false;
                    ptbx_GPIO3_rising.Visible = false;
                }
            }

            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x10) == 0)
            {
                Btn_GPIO4_polarity.Text = "Rising";
                Btn_GPIO4_polarity.BackColor = SystemColors.GradientActiveCaption;
                if (this.CmbBx_GPIO4.SelectedIndex == 0)
                {
                    Btn_GPIO4_polarity.Visible = true;
                    ptbx_GPIO4_rising.Visible = true;
                    ptbx_GPIO4_rising.BringToFront();
                }
                else
                {
                    Btn_GPIO4_polarity.Visible = false;
                    ptbx_GPIO4_rising.Visible = false;
                    ptbx_GPIO4_falling.Visible = false;
                }
            }
            else
            {
                Btn_GPIO4_polarity.Text = "Falling";
                Btn_GPIO4_polarity.BackColor = Color.Transparent;
                if (this.CmbBx_GPIO4.SelectedIndex == 0)
                {
                    Btn_GPIO4_polarity.Visible = true;
                    ptbx_GPIO4_falling.Visible = true;
                    ptbx_GPIO4_falling.BringToFront();
                }
                else
                {
                    Btn_GPIO4_polarity.Visible = false;
                    ptbx_GPIO4_falling.Visible = false;
                    ptbx_GPIO4_rising.Visible = false;
                }
            }
            
            // GPIO5 uses bit 5 (0x20). As for every pin, both pictures are hidden unless
            // CmbBx_GPIO5 is at index 0.
            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x20) == 0)
            {
                Btn_GPIO5_polarity.Text = "Rising";
                Btn_GPIO5_polarity.BackColor = SystemColors.GradientActiveCaption;
                if (this.CmbBx_GPIO5.SelectedIndex == 0)
                {
                    Btn_GPIO5_polarity.Visible = true;
                    ptbx_GPIO5_rising.Visible = true;
                    ptbx_GPIO5_rising.BringToFront();
                }
                else
                {
                    Btn_GPIO5_polarity.Visible = false;
                    ptbx_GPIO5_rising.Visible = false;
                    ptbx_GPIO5_falling.Visible = false;
                }
            }
            else
            {
                Btn_GPIO5_polarity.Text = "Falling";
                Btn_GPIO5_polarity.BackColor = Color.Transparent;
                if (this.CmbBx_GPIO5.SelectedIndex == 0)
                {
                    Btn_GPIO5_polarity.Visible = true;
                    ptbx_GPIO5_falling.Visible = true;
                    ptbx_GPIO5_falling.BringToFront();
                }
                else
                {
                    Btn_GPIO5_polarity.Visible = false;
                    ptbx_GPIO5_falling.Visible = false;
                    ptbx_GPIO5_rising.Visible = false;
                }
            }

            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x40) == 0)
            {
                Btn_GPIO6_polarity.Text = "Rising";
                Btn_GPIO6_polarity.BackColor = SystemColors.GradientActiveCaption;
                if (this.CmbBx_GPIO6.SelectedIndex == 0)
                {
                    Btn_GPIO6_polarity.Visible = true;
                    ptbx_GPIO6_rising.Visible = true;
                    ptbx_GPIO6_rising.BringToFront();
                }
                else
                {
                    Btn_GPIO6_polarity.Visible = false;
                    ptbx_GPIO6_rising.Visible = false;
                    ptbx_GPIO6_falling.Visible = false;
                }
            }
            else
            {
                Btn_GPIO6_polarity.Text = "Falling";
                Btn_GPIO6_polarity.BackColor = Color.Transparent;
                if (this.CmbBx_GPIO6.SelectedIndex == 0)
                {
                    Btn_GPIO6_polarity.Visible = true;
                    ptbx_GPIO6_falling.Visible = true;
                    ptbx_GPIO6_falling.BringToFront();
                }
                else
                {
                    Btn_GPIO6_polarity.Visible = false;
                    ptbx_GPIO6_falling.Visible = false;
                    ptbx_GPIO6_rising.Visible = false;
                }
            }

            // GPIO Pins States
            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x01) == 0)
            {
                // GPIODAT bit n gives the level text for GPIOn's output button. The button is
                // shown only when the combo is at index 1, again a position test rather than a
                // text test. The colours follow the GradientActiveCaption-for-clear,
                // Transparent-for-set pattern.
                Btn_GPIO0_output.Text = "Low";
                Btn_GPIO0_output.BackColor = SystemColors.GradientActiveCaption;
            }
            else
            {
                Btn_GPIO0_output.Text = "High";
                Btn_GPIO0_output.BackColor = Color.Transparent;
            }
            // Example: GPIODAT = 0x01 with CmbBx_GPIO0 at index 1 shows a visible High button. At
            // index 0 the same text is set, but the button stays hidden.
            if (this.CmbBx_GPIO0.SelectedIndex == 1)
            {
                Btn_GPIO0_output.Visible = true;
            }
            else
            {
                Btn_GPIO0_output.Visible = false;
            }

            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x02) == 0)
            {
                Btn_GPIO1_output.Text = "Low";
                Btn_GPIO1_output.BackColor = SystemColors.GradientActiveCaption;
            }
            else
            {
                Btn_GPIO1_output.Text = "High";
                Btn_GPIO1_output.BackColor = Color.Transparent;
            }
            if (this.CmbBx_GPIO1.SelectedIndex == 1)
            {
                Btn_GPIO1_output.Visible = true;
            }
            else
            {
                Btn_GPIO1_output.Visible = false;
            }

            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x04) == 0)
            {
                Btn_GPIO2_output.Text = "Low";
                Btn_GPIO2_output.BackColor = SystemColors.GradientActiveCaption;
            }
            else
            {
                Btn_GPIO2_output.Text = "High";
                Btn_GPIO2_output.BackColor = Color.Transparent;
            }
            if (this.CmbBx_GPIO2.SelectedIndex == 1)
            {
                Btn_GPIO2_output.Visible = true;
            }
            else
            {
                Btn_GPIO2_output.Visible = false;
            }

            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x08) == 0)
            {
                Btn_GPIO3_output.Text = "Low";
                Btn_GPIO3_output.BackColor = SystemColors.GradientActiveCaption;
            }
            else
            {
                Btn_GPIO3_output.Text = "High";
                Btn_GPIO3_output.BackColor = Color.Transparent;
            }
            if (this.CmbBx_GPIO3.SelectedIndex == 1)
            {
                Btn_GPIO3_output.Visible = true;
            }
            else
            {
                Btn_GPIO3_output.Visible = false;
            }

            // GPIO4's output level comes from GPIODAT bit 4 (0x10). Example: GPIODAT = 0x7F sets
            // all seven level texts to High, but only pins whose combo is at index 1 make their
            // button visible.
            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x10) == 0)
            {
                Btn_GPIO4_output.Text = "Low";
                Btn_GPIO4_output.BackColor = SystemColors.GradientActiveCaption;
            }
            else
            {
                Btn_GPIO4_output.Text = "High";
                Btn_GPIO4_output.BackColor = Color.Transparent;
            }
            if (this.CmbBx_GPIO4.SelectedIndex == 1)
            {
                Btn_GPIO4_output.Visible = true;
            }
            else
            {
                Btn_GPIO4_output.Visible = false;
            }
            
            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x20) == 0)
            {
                Btn_GPIO5_output.Text = "Low";
                Btn_GPIO5_output.BackColor = SystemColors.GradientActiveCaption;
            }
            else
            {
                Btn_GPIO5_output.Text = "High";
                Btn_GPIO5_output.BackColor = Color.Transparent;
            }
            if (this.CmbBx_GPIO5.SelectedIndex == 1)
            {
                Btn_GPIO5_output.Visible = true;
            }
            else
            {
                Btn_GPIO5_output.Visible = false;
            }

            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x40) == 0)
            {
                Btn_GPIO6_output.Text = "Low";
                Btn_GPIO6_output.BackColor = SystemColors.GradientActiveCaption;
            }
            else
            {
                Btn_GPIO6_output.Text = "High";
                Btn_GPIO6_output.BackColor = Color.Transparent;
            }
            if (this.CmbBx_GPIO6.SelectedIndex == 1)
            {
                Btn_GPIO6_output.Visible = true;
            }
            else
            {
                Btn_GPIO6_output.Visible = false;
            }

            // Digital Pin Driver Strength
            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0x01) == 0)
            {
                // PINCFG bit 0 selects the digital pin driver strength, and it is decoded for
                // every node type.
                btn_DigitalPinDriverStrength.Text = "Low";
                btn_DigitalPinDriverStrength.BackColor = SystemColors.GradientActiveCaption;
            }
            else
            {
                btn_DigitalPinDriverStrength.Text = "High";
                btn_DigitalPinDriverStrength.BackColor = Color.Transparent;
            }

            // Properties Panel
            if (nNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2401)
            {
                // The part number sets the product text and also the cable-length Maximum. The
                // clamp above already set the same Maximum for slave nodes.
                txtBx_Product.Text = "ADAU1767";
                // This block runs for every node type after the slave branch, so for masters it is
                // the only place in this method that sets the cable-length Maximum. Part numbers
                // not listed fall to the last branch, with a limit of 10.
                this.nup_CableLen.Maximum = (decimal)10;
            }
            else if (nNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2402)
            {
                txtBx_Product.Text = "ADAU1772";
                this.nup_CableLen.Maximum = (decimal)10;
            }
            else if (nNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403)
            {
                txtBx_Product.Text = "ADAU1778";
                this.nup_CableLen.Maximum = (decimal)1;
            }
            else
            {
                txtBx_Product.Text = "Unspecified";
                this.nup_CableLen.Maximum = (decimal)10;
            }

            // Version
            if ((lclNode.oProperties.nIDRegister.nREG_A2B_VERSION == 0x21))
            {
                // VERSION maps 0x21, 0x20 and 0x10 to indices 2, 1 and 0. Any other value matches
                // none of the tests and leaves cmBx_Version showing the previous node's selection.
                this.cmBx_Version.SelectedIndex = 2;
            }
            else if ((lclNode.oProperties.nIDRegister.nREG_A2B_VERSION == 0x20))
            {
                this.cmBx_Version.SelectedIndex = 1;
            }
            else if ((lclNode.oProperties.nIDRegister.nREG_A2B_VERSION == 0x10))
            {
                this.cmBx_Version.SelectedIndex = 0;
            }

            // Copies the node's bIgnoreNodeAuthentication flag straight to the check box, with no
            // register decoding.
            this.chkBox_IgnoreTranscvrAuth.Checked = lclNode.bIgnoreNodeAuthentication;

            // These two calls run after every GPIO combo, button and picture has been set, so they
            // see the final selections made above. AssignCustomEvents_GeneralView stays last so
            // that it follows all of them.
            UpdateCustomNodeIdFields();
            FixFunctionalityForGPIOs();
            AssignCustomEvents_GeneralView();
        }
        #endregion

    }
}
