/*
 * Copies a node's stored register values into the controls of the node properties form, so that
 * the form shows the saved configuration. updateConfigControlGV sets the layout and toggles for
 * the two node types it tests, then fills the spread-spectrum and response-cycle controls for
 * every node. populateSlotConfigGV unpacks the slot masks, counts, offsets and data-tunnel fields
 * into check lists and numeric boxes. UpdateRRCTLClkOutGV shows the RR strobe and clock-output
 * settings and works out the displayed output frequencies. Each method reads a register field by
 * masking and shifting bits, and most reads go through the form field lclNode, so lclNode must be
 * set before these methods run.
 */
using System;

namespace A2B
{
    public partial class zaltemex43xnodeproperties_win : System.Windows.Forms.Form
    {
        /// <summary>
        /// Uses nNode.eType to pick a layout. A master places the data-sniff row under the
        /// early-ack row and sets its toggles and slot-size combos from I2CCFG, DATCTL and SLOTFMT.
        /// A slave resizes the group, shows the frequency, superframe, cable-length and
        /// response-cycle fields and hides the master-only rows. Any other type skips both
        /// branches, but the code after the if/else still runs for it.
        /// </summary>
        void updateConfigControlGV(ref NodeProperties.ADI_A2B_NODE nNode)
        {
            int formScaling = (int)(CurrentAutoScaleDimensions.Height * (26.0F / 96.0F));
            // Scales a 36-unit step by Height/96. A Height of 96 gives 36 and a Height of 144
            // gives 54, so the spacing grows with the form's scaling.
            int gpBoxEnableControlsoffset = (int)(CurrentAutoScaleDimensions.Height * (36.0F / 96.0F));

            if (nNode.eType == NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                // Data sniff/tunnel is added

                lb_EnableDataSniff.Location = new System.Drawing.Point(lb_I2CEarlyAck.Location.X, (lb_I2CEarlyAck.Location.Y + gpBoxEnableControlsoffset));
                // The sniff label and button take the X of the early-ack row and sit one scaled
                // offset below it, so the two rows stay stacked at any scaling.
                bt_EnableDataSniff.Location = new System.Drawing.Point(bt_I2CEarlyAck.Location.X, (bt_I2CEarlyAck.Location.Y + gpBoxEnableControlsoffset));

                            // Bit 1 (0x02) of I2CCFG drives the early-ack toggle: a set bit shows
                            // a green ON and a clear bit shows a coral OFF. Every toggle below
                            // follows the same pattern.
                            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0x02) != 0)
                            {
                                bt_I2CEarlyAck.Text = "ON";
                                bt_I2CEarlyAck.BackColor = System.Drawing.Color.LightGreen;
                            }
                            else
                            {
                                bt_I2CEarlyAck.Text = "OFF";
                                bt_I2CEarlyAck.BackColor = System.Drawing.Color.LightCoral;
                            }

                            // DATCTL bit 5 (0x20) drives the sniff toggle. The next two checks use
                            // bit 0 for downstream enable and bit 1 for upstream enable.
                            if ((lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL & 0x20) != 0)
                            {
                                bt_EnableDataSniff.Text = "ON";
                                bt_EnableDataSniff.BackColor = System.Drawing.Color.LightGreen;
                            }
                            else
                            {
                                bt_EnableDataSniff.Text = "OFF";
                                bt_EnableDataSniff.BackColor = System.Drawing.Color.LightCoral;
                            }


                            if ((lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL & 0x01) != 0)
                            {
                                bt_downstreamEnable.Text = "ON";
                                bt_downstreamEnable.BackColor = System.Drawing.Color.LightGreen;
                            }
                            else
                            {
                                bt_downstreamEnable.Text = "OFF";
                                bt_downstreamEnable.BackColor = System.Drawing.Color.LightCoral;
                            }

                            if ((lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL & 0x02) != 0)
                            {
                                bt_upstreamEnable.Text = "ON";
                                bt_upstreamEnable.BackColor = System.Drawing.Color.LightGreen;
                            }
                            else
                            {
                                bt_upstreamEnable.Text = "OFF";
                                bt_upstreamEnable.BackColor = System.Drawing.Color.LightCoral;
                            }

                            // SLOTFMT packs both slot sizes: bits 6-4 give the upstream index and
                            // bits 2-0 give the downstream index, each 0-7. For example, 0x35
                            // gives upstream 3 and downstream 5. An index past the combo's item
                            // count throws. The catch turns that into a message box and lets the
                            // method go on, but if the upstream line throws, the downstream combo
                            // is left unchanged.
                            try
                            {
                                cb_upstreamslotSize.SelectedIndex = (lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0x70) >> 4;
                                cb_downstreamslotSize.SelectedIndex = (lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0x07);
                            }
                            catch
                            {
                                Analog.Logging.SigmaMessageBox.Show("", "I2C Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            }
                            // Bit 7 (0x80) is the upstream compression flag and bit 3 (0x08) the
                            // downstream one; each sits just above its own slot-size field.
                            if ((lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0x80) != 0)
                            {
                                bt_upstreamCompression.Text = "ON";
                                bt_upstreamCompression.BackColor = System.Drawing.Color.LightGreen;
                            }
                            else
                            {
                                bt_upstreamCompression.Text = "OFF";
                                bt_upstreamCompression.BackColor = System.Drawing.Color.LightCoral;
                            }

                            {
                                if ((lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0x08) != 0)
                                {
                                    bt_downstreamCompression.Text = "ON";
                                    bt_downstreamCompression.BackColor = System.Drawing.Color.LightGreen;
                                }
                                else
                                {
                                    bt_downstreamCompression.Text = "OFF";
                                    bt_downstreamCompression.BackColor = System.Drawing.Color.LightCoral;
                                }
                            }
            }
            else
            {
                if (nNode.eType == NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                {
                    gp_ConfigNode.Text = "Master Config";
                    // The size comes from scaling the point 484x139, but the Height set a few
                    // lines below overrides the height part with 172 × Height/96.
                    gp_ConfigNode.Size = new System.Drawing.Size(A2B.utility.ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(484, 139)));

                    lb_I2CInterfaceFrequency.Visible = lb_SuperframeRate.Visible = true;
                    cb_I2CInterfaceFrequency.Visible = cb_SuperframeRate.Visible = true;
                    lbCableLength.Visible = nup_CableLen.Visible = true;
                    gp_ConfigNode.Height = (int)(CurrentAutoScaleDimensions.Height * (172.0F / 96.0F));
                    lblMasterRespcycs.Visible = true;

                    // A WinForms control has only one parent, so adding the label and text box
                    // here moves them into gp_ConfigNode. From then on their locations are
                    // relative to this group.
                    gp_ConfigNode.Controls.Add(lblMasterRespcycs);
                    gp_ConfigNode.Controls.Add(txtBxMasterRespCycs);

                    lb_I2CEarlyAck.Visible = bt_I2CEarlyAck.Visible = gpRespCycs.Visible = false;
                    lb_EnableDataSniff.Visible = bt_EnableDataSniff.Visible = false;

                    // Sets the response-cycle row at the same X as the superframe-rate row and 35
                    // pixels lower. This offset is not scaled.
                    lblMasterRespcycs.Location = new System.Drawing.Point(lb_SuperframeRate.Location.X, lb_SuperframeRate.Location.Y + 35);
                    txtBxMasterRespCycs.Location = new System.Drawing.Point(cb_SuperframeRate.Location.X, cb_SuperframeRate.Location.Y + 35);

                    gp_ConfigCommon.Visible = false;
                    gp_SlotRate.Visible = false;


                        // I2CCFG bit 3 (0x08) takes priority and selects index 2; otherwise bit 0
                        // chooses 1 or 0. For example, 0x09 gives 2, 0x01 gives 1 and 0x00 gives
                        // 0.
                        if (((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0x08) != 0) ? true : false)
                        {
                            cb_I2CInterfaceFrequency.SelectedIndex = 2;
                        }
                        else
                        {
                            cb_I2CInterfaceFrequency.SelectedIndex = (lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0x01) != 0 ? 1 : 0;
                        }

                        // I2CCFG bit 2 (0x04) selects superframe-rate index 1, and a clear bit
                        // selects 0.
                        cb_SuperframeRate.SelectedIndex = (lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0x04) != 0 ? 1 : 0;

                        // Caps the broadcast count at 32 for display only: a stored 40 shows as
                        // 32, and the node keeps 40.
                        nup_BroadcastDowstreamSlots.Value = lclNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS <= 32 ? lclNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS : 32;


                        // The cable length is clamped to the control's Maximum, and the clamped
                        // value is written back to the node so the model matches what is
                        // displayed. The Maximum is first set to 15, the limit that
                        // PopulateGeneralViewControls gives every part afterwards.
                        nup_CableLen.Maximum = 15;
                        // For example, a stored 20 shows as 15 and the node is set to 15.0, while
                        // a stored 12.5 is shown unchanged.
                        if ((decimal)lclNode.nAsideCableLen <= nup_CableLen.Maximum)
                        {
                            nup_CableLen.Value = (decimal)lclNode.nAsideCableLen;
                        }
                        else
                        {
                            nup_CableLen.Value = nup_CableLen.Maximum;
                            lclNode.nAsideCableLen = (float)nup_CableLen.Maximum;
                        }
                }
            }

                        // This point is reached for every node type. SWCTL bit 1 (0x02) drives the
                        // switch-override toggle.
                        if ((lclNode.oProperties.nCTLRegister.nREG_A2B_SWCTL & 0x02) != 0)
                        {
                            btnSwitchOverride.Text = "ON";
                            btnSwitchOverride.BackColor = System.Drawing.Color.LightGreen;
                        }
                        else
                        {
                            btnSwitchOverride.Text = "OFF";
                            btnSwitchOverride.BackColor = System.Drawing.Color.LightCoral;
                        }

                        // PLLCTL bits 7-6 choose the spread-spectrum mode: 0x00, 0x40 and 0x80 map
                        // to indexes 0, 1 and 2, and 0xC0 falls to the default of 0.
                        switch ((uint)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0xC0))
                        {
                            case (uint)0x00:
                                cmboBox_SsMode.SelectedIndex = 0;
                                break;
                            case (uint)0x40:
                                cmboBox_SsMode.SelectedIndex = 1;
                                break;
                            case (uint)0x80:
                                cmboBox_SsMode.SelectedIndex = 2;
                                break;
                            default:
                                cmboBox_SsMode.SelectedIndex = 0;
                                break;
                        }

                        // PLLCTL bits 1-0 map one-to-one onto frequency indexes 0-3; for example,
                        // 0x06 masks to 0x02 and gives index 2.
                        switch ((uint)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0x03))
                        {
                            case (uint)0x00:
                                cmboBox_SsFreq.SelectedIndex = 0;
                                break;
                            case (uint)0x01:
                                cmboBox_SsFreq.SelectedIndex = 1;
                                break;
                            case (uint)0x02:
                                cmboBox_SsFreq.SelectedIndex = 2;
                                break;
                            case (uint)0x03:
                                cmboBox_SsFreq.SelectedIndex = 3;
                                break;
                            default:
                                cmboBox_SsFreq.SelectedIndex = 0;
                                break;

                        }

                        // PLLCTL bit 3 (0x08) checks the High depth button, and a clear bit checks
                        // Low. The other button is not cleared here.
                        switch ((uint)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0x08))
                        {
                            case (uint)0x00:
                                rdioBtn_SsDepthLow.Checked = true;
                                break;
                            case (uint)0x08:
                                rdioBtn_SsDepthHigh.Checked = true;
                                break;
                            default:
                                rdioBtn_SsDepthLow.Checked = true;
                                break;
                        }

                        // Formats RESPCYCS as at least two uppercase hex digits after "0x", so 10
                        // becomes "0x0A". This value is read from nNode, not from lclNode.
                        txtBxMasterRespCycs.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS);
        }

          /// <summary>
          /// Fills the slot-configuration view from lclNode. Four 8-bit masks per direction become
          /// the check states of 32 list items; then the summary text boxes, offsets, slot counts,
          /// consume/pass-through mode and data-tunnel fields are set. The count boxes read
          /// CheckedItems, so the check states must be in place before them.
          /// </summary>
          void populateSlotConfigGV()
          {
             System. Int32 nBitMask;
             bool bChecked;

             // Each loop tests one bit of one mask byte and checks item B plus that byte's base:
             // MASK0 covers items 0-7, MASK1 items 8-15, MASK2 items 16-23 and MASK3 items 24-31.
             // For example, UPMASK1 = 0x05 checks items 8 and 10. Each list needs at least 32
             // items, or SetItemChecked throws.
             for (UInt32 B = 0; B <= 7; B++)
             {
                 nBitMask = 0x01 << (Int32)B;
                 // Masking and then shifting leaves 0 or 1, and Convert.ToBoolean turns that into
                 // the check state.
                 bChecked                         = Convert.ToBoolean((lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK0 & nBitMask) >> (Int32)B);
                 chklbxUpslotsToConsume.SetItemChecked((Int32)B, bChecked);
             }

             for (UInt32 B = 0; B <= 7; B++)
             {
                 nBitMask = 0x01 << (Int32)B;
                 bChecked                         = Convert.ToBoolean((lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK1 & nBitMask) >> (Int32)B);
                 chklbxUpslotsToConsume.SetItemChecked((Int32)B + 8, bChecked);
             }

             for (UInt32 B = 0; B <= 7; B++)
             {
                 nBitMask = 0x01 << (Int32)B;
                 bChecked                         = Convert.ToBoolean((lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK2 & nBitMask) >> (Int32)B);
                 chklbxUpslotsToConsume.SetItemChecked((Int32)B + 16, bChecked);
             }

             for (UInt32 B = 0; B <= 7; B++)
             {
                 nBitMask = 0x01 << (Int32)B;
                 bChecked                         = Convert.ToBoolean((lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK3 & nBitMask) >> (Int32)B);
                 chklbxUpslotsToConsume.SetItemChecked((Int32)B + 24, bChecked);
             }

             for (UInt32 B = 0; B <= 7; B++)
             {
                 nBitMask = 0x01 << (Int32)B;
                 // The downstream masks fill chklbxDownslotsToConsume with the same byte-to-item
                 // layout as the upstream list.
                 bChecked                         = Convert.ToBoolean((lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0 & nBitMask) >> (Int32)B);
                 chklbxDownslotsToConsume.SetItemChecked((Int32)B, bChecked);
             }

             for (UInt32 B = 0; B <= 7; B++)
             {
                 nBitMask = 0x01 << (Int32)B;
                 bChecked                         = Convert.ToBoolean((lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1 & nBitMask) >> (Int32)B);
                 chklbxDownslotsToConsume.SetItemChecked((Int32)B + 8, bChecked);
             }

             for (UInt32 B = 0; B <= 7; B++)
             {
                 nBitMask = 0x01 << (Int32)B;
                 bChecked                         = Convert.ToBoolean((lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2 & nBitMask) >> (Int32)B);
                 chklbxDownslotsToConsume.SetItemChecked((Int32)B + 16, bChecked);
             }
             for (UInt32 B = 0; B <= 7; B++)
             {
                 nBitMask = 0x01 << (Int32)B;
                 bChecked                         = Convert.ToBoolean((lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3 & nBitMask) >> (Int32)B);
                 chklbxDownslotsToConsume.SetItemChecked((Int32)B + 24, bChecked);
             }
             //update textboxes first
             UpdateTxtBxDownSlotsRxAtASlotConfig();
             // The maximum box and the count box describe the checked items; for example, checking
             // items 0, 3 and 9 gives a count of 3.
             txtBxDownSlotsMax.Text = GetMaxCheckedDwnslots().ToString();
             txtBxDownSlotsCount.Text = (chklbxDownslotsToConsume.CheckedItems.Count).ToString();

             UpdateTxtBxUpSlotsRxAtBSlotConfig();
             txtBxUpSlotsMax.Text = GetMaxCheckedUpslots().ToString();
             txtBxUpSlotsCount.Text = (chklbxUpslotsToConsume.CheckedItems.Count).ToString();


             // Offsets keep the low five bits, 0-31, so 0x25 shows as 5.
             nudUpSlotsOffset.Value        = (lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPOFFSET & 0x1F);
             nudDnSlotsOffset.Value        = (lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNOFFSET & 0x1F);
             // Slot counts keep the low six bits (0-63) and cap them at 32. For example, 0x28 (40)
             // shows 32 and 0x1E shows 30.
             nudPassUp.Value             = (((lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS & 0x3F) < 32) ? (lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS & 0x3F) : 32);
             nudPassDn.Value           = (((lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS & 0x3F) < 32) ? (lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS & 0x3F) : 32);
             nudUpSlotContribute.Value = (((lclNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS & 0x3F) < 32) ? (lclNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS & 0x3F) : 32);
             nudDnSlotContribute.Value = (((lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x3F) < 32) ? (lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x3F) : 32);

                // LDNSLOTS bit 7 selects the downstream mode. When it is clear, the consume list
                // is greyed and disabled, the mask box is cleared and the broadcast count can be
                // edited. When it is set, the list is enabled and the broadcast count is locked.
                // Only one of the two can be edited at a time.
                if ((lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x80)==0)
             {
                lblDwnSlotsContributeORConsume.Text      = "Pass-thru:(DN/Bcast)";
                chklbxDownslotsToConsume.Enabled         = false;
                chklbxDownslotsToConsume.BackColor       = System.Drawing.Color.LightGray;
                   chkBxDnConsumeViaMask.Checked         = false;
                nup_BroadcastDowstreamSlots.Enabled      = true;
             }
             else
             {
                lblDwnSlotsContributeORConsume.Text      = "Consume:";
                chklbxDownslotsToConsume.Enabled         = true;
                chklbxDownslotsToConsume.BackColor       = System.Drawing.Color.White;
                   chkBxDnConsumeViaMask.Checked         = true;
                nup_BroadcastDowstreamSlots.Enabled      = false;
             }
             // The mask and shift passed in split DTSLOTS into its low nibble (0x0F, shift 0) for
             // downstream and its high nibble (0xF0, shift 4) for upstream.
             nupDataTunnelDwnSlots.Value                 = GetRegfield(lclNode.oProperties.nDataTunlRegister.nREG_A2B_DTSLOTS, 0x0F, 0);
             nupDataTunnelUpSlots.Value                  = GetRegfield(lclNode.oProperties.nDataTunlRegister.nREG_A2B_DTSLOTS, 0xF0, 4);
             // Data-tunnel offsets are capped at 31. The test goes through GetReg, while the value
             // shown below the cap is the register field itself.
             nupDataTunnelDwnOffset.Value                = GetReg(lclNode.oProperties.nDataTunlRegister.nREG_A2B_DTDNOFFS)   <= 31 ? lclNode.oProperties.nDataTunlRegister.nREG_A2B_DTDNOFFS : 31;
             nupDataTunnelUpOffset.Value                 = GetReg(lclNode.oProperties.nDataTunlRegister.nREG_A2B_DTUPOFFS)   <= 31 ? lclNode.oProperties.nDataTunlRegister.nREG_A2B_DTUPOFFS : 31;
             // These text boxes are refreshed after the tunnel and pass-through values are set.
             UpdateTxtBxUpSlotsTxAtASlotConfig();
             UpdateTxtBxDownSlotsTxAtBSlotConfig();
             }

        /// <summary>
        /// Shows the RR strobe and clock-output settings. The LED images report whether IO7, IO9
        /// and IO5 carry the matching function according to GetFuncAssign. Combos and toggles take
        /// fields of I2SRRCTL, I2SRRSOFFS, I2SRRATE, CLK1CFG and CLK2CFG, and the two output
        /// frequencies are computed from the divider indexes that were just selected.
        /// </summary>
        void UpdateRRCTLClkOutGV()
        {
           // Contains is a substring test, so any assignment text that includes "I2SRR" lights the
           // green LED.
           if (GetFuncAssign("IO7").Contains("I2SRR"))
           {
              picBxRRStrobeIO7.Image                   = Properties.Resources.Green_led;
           }
           else
           {
              picBxRRStrobeIO7.Image                   = Properties.Resources.Red_led;
           }



                 // I2SRRCTL bit 0 and bit 1 each set one checkbox, and bit 5 below selects
                 // strobe-direction index 0 or 1.
                 chkBox_RRValidLSB.Checked                = Convert.ToBoolean(lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x01);
                 ChkBox_RRValidExtraBit.Checked           = Convert.ToBoolean((lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x02) >> 1);

                 cb_StrobeDirection.SelectedIndex         = (lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x20) >> 5;
                 // Bits 1-0 of I2SRRSOFFS give the sync-offset index 0-3.
                 Cb_RRSyncOffset.SelectedIndex            =  lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRSOFFS & 0x03;
                 // Selects by item text rather than by index: bits 5-0 become a decimal string, so
                 // 0x0C selects the item "12".
                 cb_RRDIV.SelectedItem                    = (lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE & 0x3F).ToString();

                 // I2SRRATE bit 7 drives the RR on-bus toggle.
                 if (((lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE & 0x80) >> 7) == 1)
                 {
                    bt_RROnBus.Text                       = "ON";
                    bt_RROnBus.BackColor                  = System.Drawing.Color.LightGreen;
                 }
                 else
                 {
                    bt_RROnBus.Text                       = "OFF";
                    bt_RROnBus.BackColor                  = System.Drawing.Color.LightCoral;
                 }

                 // In each CLKnCFG, bit 5 gives pre-divider index 0 or 1 and bits 3-0 give
                 // post-divider index 0-15. The frequency calculation at the end reads these
                 // indexes back.
                 cb_PreDivFactor1.SelectedIndex           = (lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x20) >> 5;
                 cb_PostDivFactor1.SelectedIndex          = (lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x0F);
                 cb_PreDivFactor2.SelectedIndex           = (lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x20) >> 5;
                 cb_PostDivFactor2.SelectedIndex          = (lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x0F);

                 // If IO9 does not carry CLKOUT1, the LED turns red and all four controls for the
                 // first output are disabled. IO5 and CLKOUT2 work the same way for the second
                 // output.
                 if (GetFuncAssign("IO9").Contains("CLKOUT1"))
                 {
                    picBxClkout1.Image                    = Properties.Resources.Green_led;
                    cb_PreDivFactor1.Enabled              = true;
                    cb_PostDivFactor1.Enabled             = true;
                    bt_Clk1Invert.Enabled                 = true;
                    txtBxClk1Out.Enabled                  = true;
                 }
                 else
                 {
                    picBxClkout1.Image                    = Properties.Resources.Red_led;
                    cb_PreDivFactor1.Enabled              = false;
                    cb_PostDivFactor1.Enabled             = false;
                    bt_Clk1Invert.Enabled                 = false;
                    txtBxClk1Out.Enabled                  = false;
                 }

                 if (GetFuncAssign("IO5").Contains("CLKOUT2"))
                 {
                    picBxClkout2.Image                    = Properties.Resources.Green_led;
                    cb_PreDivFactor2.Enabled              = true;
                    cb_PostDivFactor2.Enabled             = true;
                    bt_Clk2Invert.Enabled                 = true;
                    txtBxClk2Out.Enabled                  = true;
                    }
                 else
                 {
                    picBxClkout2.Image                    = Properties.Resources.Red_led;
                    cb_PreDivFactor2.Enabled              = false;
                    cb_PostDivFactor2.Enabled             = false;
                    bt_Clk2Invert.Enabled                 = false;
                    txtBxClk2Out.Enabled                  = false;
                 }

                 // Bit 6 (0x40) of each CLKnCFG drives that output's invert toggle.
                 if (((lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x40) >> 6) == 1)
                 {
                    bt_Clk1Invert.Text                    = "ON";
                    bt_Clk1Invert.BackColor               = System.Drawing.Color.LightGreen;
                 }
                 else
                 {
                    bt_Clk1Invert.Text                    = "OFF";
                    bt_Clk1Invert.BackColor               = System.Drawing.Color.LightCoral;
                 }

                 if (((lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x40) >> 6) == 1)
                 {
                    bt_Clk2Invert.Text                    = "ON";
                    bt_Clk2Invert.BackColor               = System.Drawing.Color.LightGreen;
                 }
                 else
                 {
                    bt_Clk2Invert.Text                    = "OFF";
                    bt_Clk2Invert.BackColor               = System.Drawing.Color.LightCoral;
                 }

                 // Divider = (pre index × 30 + 2) × (post index + 1) × 2, so pre index 0
                 // contributes 2 and pre index 1 contributes 32. With pre 0 and post 0 the divider
                 // is 2×1×2 = 4, and 98304000/4 gives 24576000. With pre 1 and post 3 it is 32×4×2
                 // = 256, giving 384000. Integer division drops any remainder.
                 Int32 usDivFactor                        = ((cb_PreDivFactor1.SelectedIndex * 30) + 2) * (cb_PostDivFactor1.SelectedIndex + 1) * 2;
                 Int32 usFreq                             = 98304000 / usDivFactor;
                 txtBxClk1Out.Text                        = usFreq.ToString();

                 // Applies the same formula to the second output. The largest divider, with pre 1
                 // and post 15, is 1024, which gives 96000.
                 usDivFactor                              = ((cb_PreDivFactor2.SelectedIndex * 30) + 2) * (cb_PostDivFactor2.SelectedIndex + 1)*2;
                 usFreq                                   = 98304000 / usDivFactor;
                 txtBxClk2Out.Text                        = usFreq.ToString();
        }
    }
}
