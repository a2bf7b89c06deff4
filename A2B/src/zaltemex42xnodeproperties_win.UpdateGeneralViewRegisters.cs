/*
 * Copies the register values of one node into the general view of the node properties dialog. It
 * turns bit fields into checkbox states, combo positions, numeric values and Enabled or Disabled
 * button faces. The one method works through the sections in a fixed order: slave programming
 * flags, master or slave I2C and data control, spread spectrum, slot masks and counts, I2S and
 * TDM, PDM, interrupt masks and GPIO functions. After those come the GPIO buttons, pin and sustain
 * settings, product, reduced-rate and clock outputs. Most values come from the form's lclNode
 * field, two steps write corrected values back into it, and later steps read earlier control
 * selections, so the section order matters.
 */
using System;
using System.Windows.Forms;

namespace A2B
{
public partial class zaltemex42xnodeproperties_win : System.Windows.Forms.Form
{
    /// <summary>
    /// Fills every control on the general view from this node's registers. Most fields come from
    /// lclNode, but the type checks, RESPCYCS, INTMSK and part number come from nNode. The custom
    /// event handlers are detached first and reattached as the very last step. Any handlers those
    /// calls cover therefore do not run while the controls are being filled.
    /// </summary>
    private void UpdateGeneralViewRegisters(ref A2B.NodeProperties.ADI_A2B_NODE nNode)
    {
        // This is paired with AssignCustomEvents_GeneralView at the end of the method. Keep every
        // control assignment between the two calls.
        this.RemoveCustomEvents_GeneralView();

        // Update page specific to Slaves
        if (nNode.eType == NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
        {
            // Each slave programming flag counts as set only when it equals exactly 1. Any other
            // nonzero value shows unchecked.
            if (lclNode.oSlvPrgRegSettings.nI2SReg == 1)
            {
                this.chkbx_prgbyslvAud.Checked = true;
            }
            else
            {
                // Both paths assign Checked, so the box always matches the register after this
                // call, even if it was checked before.
                this.chkbx_prgbyslvAud.Checked = false;
            }

            // The four flags map in order: nI2SReg to the audio box, then nRateReg, nPinConfigReg
            // and nGpioDConfigReg to boxes 2, 3 and 4. For a master none of these four boxes is
            // written, so they keep whatever they held.
            if (lclNode.oSlvPrgRegSettings.nRateReg == 1)
            {
                this.chkbx_prgbyslv2.Checked = true;
            }
            else
            {
                this.chkbx_prgbyslv2.Checked = false;
            }

            if (lclNode.oSlvPrgRegSettings.nPinConfigReg == 1)
            {
                this.chkbx_prgbyslv3.Checked = true;
            }
            else
            {
                this.chkbx_prgbyslv3.Checked = false;
            }

            if (lclNode.oSlvPrgRegSettings.nGpioDConfigReg == 1)
            {
                this.chkbx_prgbyslv4.Checked = true;
            }
            else
            {
                this.chkbx_prgbyslv4.Checked = false;
            }
        }

        // The master branch and the slave branch below exclude each other. A node whose eType is
        // neither master nor slave gets none of the controls in either branch written, so those
        // controls keep their previous contents.
        if (nNode.eType == NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
        {
            // For a master, I2CCFG bit 1 is shown as early acknowledge. For a slave, bits 0 and 2
            // are read instead, as the I2C frequency and the superframe rate.
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 2) != 0)
            {
                // Every on/off bit in this method that is not noted otherwise is shown by the same
                // pair of faces: a set bit gives Enabled on LightGreen and a clear bit gives
                // Disabled on LightCoral.
                this.bt_I2CEarlyAck.Text = global::A2B.Resources.Enabled;
                this.bt_I2CEarlyAck.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                this.bt_I2CEarlyAck.Text = global::A2B.Resources.Disabled;
                this.bt_I2CEarlyAck.BackColor = System.Drawing.Color.LightCoral;
            }

            // DATCTL is read three times: bit 5 (0x20) for data sniffing, then bit 0 and bit 1 for
            // the downstream and upstream enables. Each bit is tested on its own, so any
            // combination can show.
            if ((lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL & 32) != 0)
            {
                this.bt_EnableDataSniff.Text = global::A2B.Resources.Enabled;
                this.bt_EnableDataSniff.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                this.bt_EnableDataSniff.Text = global::A2B.Resources.Disabled;
                this.bt_EnableDataSniff.BackColor = System.Drawing.Color.LightCoral;
            }

            if ((lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL & 1) != 0)
            {
                this.bt_downstreamEnable.Text = global::A2B.Resources.Enabled;
                this.bt_downstreamEnable.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                this.bt_downstreamEnable.Text = global::A2B.Resources.Disabled;
                this.bt_downstreamEnable.BackColor = System.Drawing.Color.LightCoral;
            }

            // For example, DATCTL 0x21 shows data sniffing and downstream enabled and upstream
            // disabled, because only bits 5 and 0 are set.
            if ((lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL & 2) != 0)
            {
                this.bt_upstreamEnable.Text = global::A2B.Resources.Enabled;
                this.bt_upstreamEnable.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                this.bt_upstreamEnable.Text = global::A2B.Resources.Disabled;
                this.bt_upstreamEnable.BackColor = System.Drawing.Color.LightCoral;
            }

            // Extract the actual value of upstream slot size
            this.cb_upstreamslotSize.SelectedIndex = (lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0x070) >> 4;

            // Extract the actual value of downstream slot size
            this.cb_downstreamslotSize.SelectedIndex = lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0x007;

            // Bit 7 is upstream compression and bit 3 is downstream compression. Each sits just
            // above its own three-bit size field.
            if ((lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0x080) != 0)
            {
                // Together with the two size fields above, SLOTFMT 0x8A gives upstream size index
                // 0 and downstream size index 2, with both compression buttons enabled. That is
                // 0x80 for upstream compression, 0x08 for downstream compression and 0x02 in the
                // low three bits.
                this.bt_upstreamCompression.Text = global::A2B.Resources.Enabled;
                this.bt_upstreamCompression.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                this.bt_upstreamCompression.Text = global::A2B.Resources.Disabled;
                this.bt_upstreamCompression.BackColor = System.Drawing.Color.LightCoral;
            }

            // The compression bits are read apart from the size fields, so a compressed direction
            // can still show any of the eight size positions 0..7.
            if ((lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0x008) != 0)
            {
                this.bt_downstreamCompression.Text = global::A2B.Resources.Enabled;
                this.bt_downstreamCompression.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                this.bt_downstreamCompression.Text = global::A2B.Resources.Disabled;
                this.bt_downstreamCompression.BackColor = System.Drawing.Color.LightCoral;
            }
        }
        // Update page specific to Slaves
        else if (nNode.eType == NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
        {
            // Each of these two combos has two positions and is chosen by one bit: a clear bit
            // gives index 0 and a set bit gives index 1. For example, I2CCFG 0x05 sets bits 0 and
            // 2 and selects index 1 in both combos.
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 1) == 0)
            {
                this.cb_I2CInterfaceFrequency.SelectedIndex = 0;
            }
            else
            {
                this.cb_I2CInterfaceFrequency.SelectedIndex = 1;
            }

            // Update the Super Frame Rate
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 4) == 0)
            {
                this.cb_SuperframeRate.SelectedIndex = 0;
            }
            else
            {
                this.cb_SuperframeRate.SelectedIndex = 1;
            }

            // The broadcast downstream slot count is capped at 32 before it is shown.
            this.nup_BroadcastDowstreamSlots.Value = (lclNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS <= 32) ? lclNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS : 32;

            // The cable length is clamped to the control's current Maximum. When it is clamped,
            // the clamped value is also written back into lclNode, so opening the dialog can
            // change the stored length. The Maximum is set here for this node's part number
            // before the clamp runs.
            this.nup_CableLen.Maximum = ((nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2420) || (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429)) ? 5 : 15;
            // nAsideCableLen is a float, cast to decimal for the comparison. For example, 7.5 on
            // an AD2420 exceeds the Maximum of 5, so the control shows 5 and
            // lclNode.nAsideCableLen becomes 5.0; 3.5 on the same part is shown as it stands.
            if ((decimal)lclNode.nAsideCableLen <= this.nup_CableLen.Maximum)
            {
                this.nup_CableLen.Value = (decimal)lclNode.nAsideCableLen;
            }
            else
            {
                this.nup_CableLen.Value = this.nup_CableLen.Maximum;
                lclNode.nAsideCableLen = (float)this.nup_CableLen.Maximum;
            }
        }

        // The spread-spectrum controls are updated only when IsChiron() is true. Otherwise they
        // keep whatever they held before.
        if (lclNode.IsChiron())
        {
            // Bits 7..6 give the mode. The pattern 0xC0 is not mapped and shows index 0, the same
            // as 0.
            UInt32 tmp = (UInt32) (lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0xC0);
            // The masked value can only be 0x00, 0x40, 0x80 or 0xC0, and the first three map in
            // order to combo positions 0, 1 and 2.
            switch (tmp)
            {
                case 0x0:
                    {
                        this.cmboBox_SsMode.SelectedIndex = 0;
                        break;
                    }
                case 0x40:
                    {
                        this.cmboBox_SsMode.SelectedIndex = 1;
                        break;
                    }
                case 0x80:
                    {
                        this.cmboBox_SsMode.SelectedIndex = 2;
                        break;
                    }
                default:
                    {
                        this.cmboBox_SsMode.SelectedIndex = 0;
                        break;
                    }
            }

            // PLLCTL bits 1..0 can take only the four values handled below, each mapped to the
            // same combo index. For example, PLLCTL 0x4A gives mode index 1 (0x40), frequency
            // index 2 (0x02) and, from bit 3, depth High.
            tmp = (UInt32) (lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0x03);
            switch (tmp)
            {
                case 0x0:
                    {
                        this.cmboBox_SsFreq.SelectedIndex = 0;
                        break;
                    }
                case 0x01:
                    {
                        this.cmboBox_SsFreq.SelectedIndex = 1;
                        break;
                    }
                case 0x02:
                    {
                        this.cmboBox_SsFreq.SelectedIndex = 2;
                        break;
                    }
                case 0x03:
                    {
                        this.cmboBox_SsFreq.SelectedIndex = 3;
                        break;
                    }
                default:
                    {
                        this.cmboBox_SsFreq.SelectedIndex = 0;
                        break;
                    }
            }

            // Only bit 3 is tested, so the default branch cannot be reached.
            tmp = (UInt32) (lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0x08);
            switch (tmp)
            {
                case 0x0:
                    {
                        // Only one of the two radio buttons is assigned in each case. With
                        // AutoCheck on, WinForms unchecks the other radio button in the same
                        // container when one is checked; nothing here clears it explicitly.
                        this.rdioBtn_SsDepthLow.Checked = true;
                        break;
                    }
                case 0x8:
                    {
                        this.rdioBtn_SsDepthHigh.Checked = true;
                        break;
                    }
                default:
                    {
                        this.rdioBtn_SsDepthLow.Checked = true;
                        break;
                    }
            }
        }

        // This one field is read from nNode rather than lclNode.
        this.txtBxMasterRespCycs.Text = global::A2B.Resources.Value_Colon + String.Format("{0}", nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS);

        // Update display of number of upstream slots to consume
        for (int i = 0; i < 8; i++)
        {
            // Each pass isolates bit i by masking and shifting, giving 0 or 1, and sets item i
            // from it. For example, UPMASK0 0x05 checks items 0 and 2 and unchecks the other six.
            // Every item is written, so an item whose bit is clear is unchecked even if it was
            // checked before.
            int bitValue = ((lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK0) & (0x01 << i)) >> i;
            this.chklbxUpslotsToConsume.SetItemChecked(i, Convert.ToBoolean(bitValue));
        }

        // The second mask byte fills items 8..15.
        for (int i = 0; i < 8; i++)
        {
            // UPMASK1 bit i drives item i + 8. For example, UPMASK1 0x01 checks item 8 and
            // unchecks items 9..15.
            int bitValue = ((lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK1) & (0x01 << i)) >> i;
            this.chklbxUpslotsToConsume.SetItemChecked(i + 8, Convert.ToBoolean(bitValue));
        }

        for (int i = 0; i < 8; i++)
        {
            int bitValue = ((lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK2) & (0x01 << i)) >> i;
            this.chklbxUpslotsToConsume.SetItemChecked(i + 16, Convert.ToBoolean(bitValue));
        }

        for (int i = 0; i < 8; i++)
        {
            int bitValue = ((lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK3) & (0x01 << i)) >> i;
            // The four upstream loops together write items 0..31, so the checklist must hold at
            // least 32 items. SetItemChecked throws ArgumentOutOfRangeException for an index past
            // the end.
            this.chklbxUpslotsToConsume.SetItemChecked(i + 24, Convert.ToBoolean(bitValue));
        }

        // Update number of downstream slots to consume
        for (int i = 0; i < 8; i++)
        {
            // The downstream list uses the same layout as the upstream one: DNMASK0 fills items
            // 0..7, DNMASK1 items 8..15, DNMASK2 items 16..23 and DNMASK3 items 24..31, so it also
            // needs at least 32 items.
            int bitValue = ((lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0) & (0x01 << i)) >> i;
            this.chklbxDownslotsToConsume.SetItemChecked(i, Convert.ToBoolean(bitValue));
        }

        for (int i = 0; i < 8; i++)
        {
            int bitValue = ((lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1) & (0x01 << i)) >> i;
            this.chklbxDownslotsToConsume.SetItemChecked(i + 8, Convert.ToBoolean(bitValue));
        }

        for (int i = 0; i < 8; i++)
        {
            int bitValue = ((lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2) & (0x01 << i)) >> i;
            this.chklbxDownslotsToConsume.SetItemChecked(i + 16, Convert.ToBoolean(bitValue));
        }

        for (int i = 0; i < 8; i++)
        {
            int bitValue = ((lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3) & (0x01 << i)) >> i;
            this.chklbxDownslotsToConsume.SetItemChecked(i + 24, Convert.ToBoolean(bitValue));
        }

        int maxDownSlotEnbled = 0;
        // This finds the highest checked downstream slot number. With nothing checked it stays 0.
        for (int i = 0; i < this.chklbxDownslotsToConsume.CheckedItems.Count; i++)
        {
            // The slot number comes from parsing the checked item's text, not from its index. The
            // maximum therefore matches the mask bits only if each item's text is its own
            // position; in that case, DNMASK0 0x05 with the other masks zero gives 2.
            int itemValue = int.Parse(this.chklbxDownslotsToConsume.CheckedItems[i].ToString());
            if (maxDownSlotEnbled < itemValue)
            {
                maxDownSlotEnbled = itemValue;
            }
        }

        // This is called only after all 32 downstream checklist items have been set, so it sees
        // the final mask.
        this.UpdateTxtBxDownSlotsRxAtASlotConfig();
        // CheckedItems already reflects the SetItemChecked calls made earlier in this method, so
        // the maximum and the count describe the register masks just loaded.
        this.txtBxDownSlotsMax.Text = maxDownSlotEnbled.ToString();
        this.txtBxDownSlotsCount.Text = this.chklbxDownslotsToConsume.CheckedItems.Count.ToString();

        // Update number of upstream slots to consume
        int maxUpSlotEnbled = 0;
        int slotsRxAtNodeB = 0;
        // Each checked item's text must parse as an integer. int.Parse throws on any other text.
        for (int i = 0; i < this.chklbxUpslotsToConsume.CheckedItems.Count; i++)
        {
            // The same text-parsing rule as for the downstream maximum applies here: the slot
            // number is the item's text read as an integer.
            int itemValue = int.Parse(this.chklbxUpslotsToConsume.CheckedItems[i].ToString());
            if (maxUpSlotEnbled < itemValue)
            {
                maxUpSlotEnbled = itemValue;
            }
        }

        // The receive count at B is the highest checked upstream slot plus one. For example, slots
        // 3 and 7 checked give 8. With nothing checked it stays 0. UPSLOTS wins if it is larger.
        slotsRxAtNodeB = maxUpSlotEnbled;
        if (this.chklbxUpslotsToConsume.CheckedItems.Count > 0)
        {
            slotsRxAtNodeB += 1;
        }

        // UPSLOTS is compared here without the six-bit mask that nudPassUp uses below. For
        // example, UPSLOTS 10 with only slots 3 and 7 checked gives 10 rather than 8.
        if (lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS > slotsRxAtNodeB)
        {
            slotsRxAtNodeB = lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS;
        }

        this.txtBxUpSlotsRxAtB.Text = slotsRxAtNodeB.ToString();
        // This box shows the plain highest slot number, without the plus one that was added for
        // node B.
        this.txtBxUpSlotsMax.Text = maxUpSlotEnbled.ToString();
        // For example, with only upstream slots 3 and 7 checked and UPSLOTS 0, the three boxes
        // show 8 received at B, 7 as the maximum and 2 as the count.
        this.txtBxUpSlotsCount.Text = this.chklbxUpslotsToConsume.CheckedItems.Count.ToString();

        // These offsets are assigned without clamping. A NumericUpDown throws
        // ArgumentOutOfRangeException if the value is outside its Minimum..Maximum.
        this.nudAdditionalUpOffset.Value = lclNode.AdditionalUpOffset;
        this.nudAdditionalDownOffset.Value = lclNode.AdditionalDnOffset;
        // Only the low five bits are shown, giving offsets 0..31.
        this.nudUpSlotsOffset.Value = (lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPOFFSET & 0x1F);
        // DNOFFSET gets the same five-bit mask as UPOFFSET, so 0x25 (37) shows as 5 because bits
        // 5..7 are dropped.
        this.nudDnSlotsOffset.Value = (lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNOFFSET & 0x1F);

        // Each slot count is masked to six bits (0..63) and then capped at 32. For example, 0x28
        // (40) shows as 32. The capped value must lie inside each numeric control's range.
        this.nudPassUp.Value = ((lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS & 0x3F) < 32) ? (lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS & 0x3F) : 32;
        this.nudPassDn.Value = ((lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS & 0x3F) < 32) ? (lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS & 0x3F) : 32;
        this.nudUpSlotContribute.Value = ((lclNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS & 0x3F) < 32) ? (lclNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS & 0x3F) : 32;
        // The six-bit mask also removes LDNSLOTS bit 7, the mode flag tested just below, and bit
        // 6. For example, LDNSLOTS 0x84 shows 4 here while still selecting mask mode.
        this.nudDnSlotContribute.Value = ((lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x3F) < 32) ? (lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x3F) : 32;

        // LDNSLOTS bit 7 switches the downstream list between contribute mode and consume-via-mask
        // mode. In mask mode the checklist is enabled and the broadcast slot count is disabled;
        // contribute mode reverses this.
        if ((lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x80) == 0)
        {
            this.lblDwnSlotsContributeORConsume.Text = global::A2B.Resources.Downstream_Slots_to_Contribute_;
            this.chklbxDownslotsToConsume.Enabled = false;
            this.chklbxDownslotsToConsume.BackColor = System.Drawing.Color.LightGray;
            this.chkBxDnConsumeViaMask.Checked = false;
            // nup_BroadcastDowstreamSlots gets its Value only in the slave branch above, but its
            // Enabled state is set here for every node type.
            this.nup_BroadcastDowstreamSlots.Enabled = true;
        }
        else
        {
            this.lblDwnSlotsContributeORConsume.Text = global::A2B.Resources.Downstream_Slots_to_consume_;
            this.chklbxDownslotsToConsume.Enabled = true;
            this.chklbxDownslotsToConsume.BackColor = System.Drawing.Color.White;
            this.chkBxDnConsumeViaMask.Checked = true;
            // In mask mode the broadcast control keeps the Value it already has but cannot be
            // edited.
            this.nup_BroadcastDowstreamSlots.Enabled = false;
        }

        // The transmit count at A is LUPSLOTS plus UPSLOTS, taken without the six-bit mask used
        // above.
        this.txtBxUpSlotsTxAtA.Text = (lclNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS + lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS).ToString();
        // In mask mode, bit 7 is a mode flag and not a count. Only its low seven bits are added to
        // DNSLOTS.
        if ((lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x80) == 0)
        {
            // In contribute mode LDNSLOTS is not added at all, and DNSLOTS is shown unmasked.
            this.txtBxDownSlotsTxAtB.Text = lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS.ToString();
        }
        else
        {
            // For example, DNSLOTS 4 with LDNSLOTS 0x83 shows 4 + 3 = 7, because the 0x80 mode
            // flag is removed before the addition.
            this.txtBxDownSlotsTxAtB.Text = (lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS + (lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x7F)).ToString();
        }

        // This second master test covers I2S offsets and tristate flags. Its else branch runs for
        // every non-master, including a node type that is neither master nor slave, unlike the
        // slave-only blocks near the top.
        if (nNode.eType == NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
        {
            // Offsets are masked to six bits (0..63). Each track bar Maximum must be at least 63,
            // or setting Value throws.
            this.trackBar_TxOffset.Value = (lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0x003F);
            // The text boxes copy the track bar's Value after the assignment, so they show the
            // masked offset. For example, I2STXOFFSET 0xC5 shows 5 with both tristate buttons
            // enabled.
            this.txtBx_TxOffsetValue.Text = Convert.ToString(this.trackBar_TxOffset.Value);
            this.trackBar_RxOffset.Value = (lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET & 0x003F);
            // No flag bits of I2SRXOFFSET are read here; its bits 6 and 7 are simply dropped by
            // the mask.
            this.txtBx_RxOffsetValue.Text = Convert.ToString(this.trackBar_RxOffset.Value);

            // Bits 7 and 6 of I2STXOFFSET are flags outside the six-bit offset.
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0x80) == 0)
            {
                this.bt_TXTristateBefore.BackColor = System.Drawing.Color.LightCoral;
                this.bt_TXTristateBefore.Text = global::A2B.Resources.Disabled;
            }
            else
            {
                this.bt_TXTristateBefore.BackColor = System.Drawing.Color.LightGreen;
                this.bt_TXTristateBefore.Text = global::A2B.Resources.Enabled;
            }

            // Tristate-after is bit 6 and tristate-before is bit 7. For example, I2STXOFFSET 0x40
            // shows offset 0 with only tristate-after enabled.
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0x40) == 0)
            {
                this.bt_TXTristateAfter.BackColor = System.Drawing.Color.LightCoral;
                this.bt_TXTristateAfter.Text = global::A2B.Resources.Disabled;
            }
            else
            {
                this.bt_TXTristateAfter.BackColor = System.Drawing.Color.LightGreen;
                this.bt_TXTristateAfter.Text = global::A2B.Resources.Enabled;
            }
        }
        else
        {
            // The rate field is not monotonic. Register value 0 maps to index 0, 5 to 1, 6 to 2, 1
            // to 3, 2 to 4 and 3 to 5. Values 4 and 7 show a warning box and fall back to index 0.
            // Reordering the combo items would break this mapping.
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x07) == 0)
            {
                this.cmBx_I2SRate.SelectedIndex = 0;
            }
            else if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x07) == 5)
            {
                this.cmBx_I2SRate.SelectedIndex = 1;
            }
            else if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x07) == 6)
            {
                this.cmBx_I2SRate.SelectedIndex = 2;
            }
            else if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x07) == 1)
            {
                this.cmBx_I2SRate.SelectedIndex = 3;
            }
            else if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x07) == 2)
            {
                this.cmBx_I2SRate.SelectedIndex = 4;
            }
            else if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x07) == 3)
            {
                this.cmBx_I2SRate.SelectedIndex = 5;
            }
            else
            {
                // The message box is modal, so filling the view pauses here until the user closes
                // it.
                Analog.Logging.SigmaMessageBox.Show(global::A2B.Resources.ERROR_in_reading_of_I2S_Settings, global::A2B.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Index 0 is also the position that register value 0 maps to, so once the warning
                // is closed the combo looks the same as for a genuine rate value of 0.
                this.cmBx_I2SRate.SelectedIndex = 0;
            }

            // Bits 6 and 7 of I2SRATE are flags read outside the three-bit rate field, and bits
            // 3..5 are not shown. For example, I2SRATE 0xC5 shows rate index 1 with both
            // reduce-retransmit and share-bus-slot enabled.
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x40) == 0)
            {
                this.bt_ReduceRetransmit.BackColor = System.Drawing.Color.LightCoral;
                this.bt_ReduceRetransmit.Text = global::A2B.Resources.Disabled;
            }
            else
            {
                this.bt_ReduceRetransmit.BackColor = System.Drawing.Color.LightGreen;
                this.bt_ReduceRetransmit.Text = global::A2B.Resources.Enabled;
            }

            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x80) == 0)
            {
                this.bt_ShareBusSlot.BackColor = System.Drawing.Color.LightCoral;
                this.bt_ShareBusSlot.Text = global::A2B.Resources.Disabled;
            }
            else
            {
                this.bt_ShareBusSlot.BackColor = System.Drawing.Color.LightGreen;
                this.bt_ShareBusSlot.Text = global::A2B.Resources.Enabled;
            }

            if (lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET < 0x80)
            {
                // Values 0x00..0x7F are used as they stand, so 0x10 shows 16.
                this.trackBar_SyncOffset.Value = (int)lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET;
            }
            else
            {
                // SYNCOFFSET is read as a signed byte. Values 0x80 and above are shifted down by
                // 256, so 0xFF shows as -1 and 0x80 shows as -128. The track bar range must cover
                // -128..127, or setting Value throws.
                this.trackBar_SyncOffset.Value = (lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET - 256);
            }
            // The text is copied from the track bar after the assignment, so it matches the
            // control's signed value rather than the raw register byte.
            this.txtBx_SyncOffsetValue.Text = Convert.ToString(this.trackBar_SyncOffset.Value);

            // Only slaves get this tooltip.
            this.NodeProp_tooltip.SetToolTip(this.cmBx_TDMMode, global::A2B.Resources.Please_note_that_for_any_multi_A2B_bus_network__Node_0_will_always_be_TDM4 );

            // This bit is inverted on screen: a clear bit 5 shows as Enabled. The same bit gates
            // the PLL-sustain controls further down.
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG & 0x20) == 0)
            {
                this.bt_ClockSustain.BackColor = System.Drawing.Color.LightGreen;
                this.bt_ClockSustain.Text = global::A2B.Resources.Enabled;
            }
            else
            {
                this.bt_ClockSustain.BackColor = System.Drawing.Color.LightCoral;
                this.bt_ClockSustain.Text = global::A2B.Resources.Disabled;
            }
        }

        // Only the low three bits of I2SGCFG select the TDM mode string.
        string stringSelected = prop_win.raldaren_a2b_nodePropUtility.SelectedItemForTDMMode(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x7);

        // A slave cannot keep TDM16, TDM8 or TDM2. The user is warned, TDM4 is selected, and its
        // bit field is written back into I2SGCFG. Filling the view can therefore change the
        // register.
        if (lclNode.eType == NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
        {
            // The check compares strings with resource values, so it fires only if the utility
            // returns exactly the TDM16, TDM8 or TDM2 resource strings.
            if ((stringSelected == global::A2B.Resources.TDM16) || (stringSelected == global::A2B.Resources.TDM8) || (stringSelected == global::A2B.Resources.TDM2))
            {
                // The box is modal and runs while the custom handlers are still detached, so
                // closing it does not trigger them.
                Analog.Logging.SigmaMessageBox.Show(global::A2B.Resources.TDMMode + stringSelected + global::A2B.Resources.Can_t_be_read_into_Node_0__as_TDM_Mode_drop_down_selection__Selecting_TDM4_as_default, global::A2B.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.cmBx_TDMMode.SelectedItem = global::A2B.Resources.TDM4;

                // ns is taken from the combo's SelectedItem after the assignment, not from the
                // TDM4 resource itself, so it follows whatever the combo actually holds. For
                // example, I2SGCFG 0x57 masked with 0xF8 leaves 0x50, and the new value is 0x50 OR
                // ns.
                int ns = prop_win.raldaren_a2b_nodePropUtility.TdmBitBifeldForSelectedItem((string)this.cmBx_TDMMode.SelectedItem);
                // Masking with 0xF8 keeps bits 3..7 and replaces the low three bits with the TDM4
                // field. The mask also clears any bits above bit 7.
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (UInt16)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0xF8) | ns);
            }
            else
            {
                this.cmBx_TDMMode.SelectedItem = stringSelected;
            }
        }
        else
        {
            // For a non-slave, including a master, the string from the utility is used with no
            // check, so TDM16, TDM8 and TDM2 can show here.
            this.cmBx_TDMMode.SelectedItem = stringSelected;
        }
        // This bit is inverted in the combo: a clear bit 4 selects index 1 and a set bit selects
        // index 0.
        if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x10) == 0)
        {
            this.cmBx_TDMSlotSize.SelectedIndex = 1;
        }
        else
        {
            this.cmBx_TDMSlotSize.SelectedIndex = 0;
        }
        // I2SGCFG bits used in this method: 0..2 for the TDM mode, 3 to auto-enable TX1 further
        // down, 4 for slot size, 5 for sync mode, 6 for early sync and 7 for sync polarity.
        if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x40) == 0)
        {
            this.btEarlySync.BackColor = System.Drawing.Color.LightCoral;
            this.btEarlySync.Text = global::A2B.Resources.Disabled;
        }
        else
        {
            this.btEarlySync.BackColor = System.Drawing.Color.LightGreen;
            this.btEarlySync.Text = global::A2B.Resources.Enabled;
        }

        // I2SCFG bits used in this method: 0 and 1 for the TX0 and TX1 pins, 2 for TX interleave,
        // 3 for TX clock polarity, 4 and 5 for the RX0 and RX1 pins, 6 for RX interleave and 7 for
        // RX clock polarity.
        if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x40) == 0)
        {
            this.bt_RXInterleave.BackColor = System.Drawing.Color.LightCoral;
            this.bt_RXInterleave.Text = global::A2B.Resources.Disabled;
        }
        else
        {
            this.bt_RXInterleave.BackColor = System.Drawing.Color.LightGreen;
            this.bt_RXInterleave.Text = global::A2B.Resources.Enabled;
        }


        // Sync mode, sync polarity and the clock polarities are shown as two-way choices rather
        // than Enabled or Disabled.
        if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x20) == 0)
        {
            // For these two-way choices, GradientActiveCaption marks the clear-bit choice and
            // Transparent the set-bit choice. Here that is Pulse for bit 5 clear and Word for bit
            // 5 set; the polarity buttons below use the same colors for Rising and Falling.
            this.bt_SyncMode.Text = global::A2B.Resources.Pulse;
            this.bt_SyncMode.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
        }
        else
        {
            this.bt_SyncMode.Text = global::A2B.Resources.Word;
            this.bt_SyncMode.BackColor = System.Drawing.Color.Transparent;
        }

        if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x04) == 0)
        {
            this.bt_TXInterleave.BackColor = System.Drawing.Color.LightCoral;
            this.bt_TXInterleave.Text = global::A2B.Resources.Disabled;
        }
        else
        {
            this.bt_TXInterleave.BackColor = System.Drawing.Color.LightGreen;
            this.bt_TXInterleave.Text = global::A2B.Resources.Enabled;
        }

        if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x80) == 0)
        {
            this.bt_INVSyncPolarity.Text = global::A2B.Resources.Rising;
            this.bt_INVSyncPolarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            // Only the matching edge picture is shown and brought to the front. The other picture
            // is not hidden here, so it may still be visible behind it.
            this.ptBx_INVSyncPolarity_rising.Visible = true;
            this.ptBx_INVSyncPolarity_rising.BringToFront();
        }
        else
        {
            this.bt_INVSyncPolarity.Text = global::A2B.Resources.Falling;
            this.bt_INVSyncPolarity.BackColor = System.Drawing.Color.Transparent;
            this.ptBx_INVSyncPolarity_falling.Visible = true;
            this.ptBx_INVSyncPolarity_falling.BringToFront();
        }

        if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x80) == 0)
        {
            this.bt_RXBCLKPolarity.Text = global::A2B.Resources.Rising;
            this.bt_RXBCLKPolarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ptBx_RXBCLKPolarity_rising.Visible = true;
            this.ptBx_RXBCLKPolarity_rising.BringToFront();
        }
        else
        {
            this.bt_RXBCLKPolarity.Text = global::A2B.Resources.Falling;
            this.bt_RXBCLKPolarity.BackColor = System.Drawing.Color.Transparent;
            this.ptBx_RXBCLKPolarity_falling.Visible = true;
            this.ptBx_RXBCLKPolarity_falling.BringToFront();
        }


        if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x08) == 0)
        {
            // TX clock polarity uses I2SCFG bit 3, while RX clock polarity above uses bit 7. For
            // example, I2SCFG 0x80 shows RX Falling and TX Rising.
            this.bt_TXBCLKPolarity.Text = global::A2B.Resources.Rising;
            this.bt_TXBCLKPolarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ptBx_TXBCLKPolarity_rising.Visible = true;
            this.ptBx_TXBCLKPolarity_rising.BringToFront();
        }
        else
        {
            this.bt_TXBCLKPolarity.Text = global::A2B.Resources.Falling;
            this.bt_TXBCLKPolarity.BackColor = System.Drawing.Color.Transparent;
            this.ptBx_TXBCLKPolarity_falling.Visible = true;
            this.ptBx_TXBCLKPolarity_falling.BringToFront();
        }

        if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x10) == 0)
        {
            // The RX pins use I2SCFG bits 4 and 5 and the TX pins bits 0 and 1. On the parts that
            // check them, these same bits decide further down whether GPIO5 and GPIO6 show as RX
            // functions and GPIO3 and GPIO4 as TX functions.
            this.bt_PinRX0.BackColor = System.Drawing.Color.LightCoral;
            this.bt_PinRX0.Text = global::A2B.Resources.Disabled;
        }
        else
        {
            this.bt_PinRX0.Text = global::A2B.Resources.Enabled;
            this.bt_PinRX0.BackColor = System.Drawing.Color.LightGreen;
        }
        if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x20) == 0)
        {
            this.bt_PinRX1.BackColor = System.Drawing.Color.LightCoral;
            this.bt_PinRX1.Text = global::A2B.Resources.Disabled;
        }
        else
        {
            this.bt_PinRX1.Text = global::A2B.Resources.Enabled;
            this.bt_PinRX1.BackColor = System.Drawing.Color.LightGreen;
        }
        if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x01) == 0)
        {
            this.bt_PinTX0.BackColor = System.Drawing.Color.LightCoral;
            this.bt_PinTX0.Text = global::A2B.Resources.Disabled;
        }
        else
        {
            this.bt_PinTX0.Text = global::A2B.Resources.Enabled;
            this.bt_PinTX0.BackColor = System.Drawing.Color.LightGreen;
        }
        if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x02) == 0)
        {
            this.bt_PinTX1.BackColor = System.Drawing.Color.LightCoral;
            this.bt_PinTX1.Text = global::A2B.Resources.Disabled;
            // TX1 shows as enabled even with I2SCFG bit 1 clear when I2SGCFG bit 3 is set. In that
            // case its label is also changed to the auto-enabled text.
            if (((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG) & (0x08)) != 0)
            {
                this.bt_PinTX1.Text = global::A2B.Resources.Enabled;
                this.bt_PinTX1.BackColor = System.Drawing.Color.LightGreen;
                this.lb_PinTX1.Text = global::A2B.Resources.PinTX1_AutoEnabled;
            }
        }
        else
        {
            // With I2SCFG bit 1 set, TX1 shows Enabled whatever I2SGCFG bit 3 holds, and lb_PinTX1
            // is not written on this path.
            this.bt_PinTX1.Text = global::A2B.Resources.Enabled;
            this.bt_PinTX1.BackColor = System.Drawing.Color.LightGreen;
        }

        // PDMCTL layout used here: bit 0 enables PDM0, bit 1 is its slot, bit 2 enables PDM1, bit
        // 3 is its slot, bit 4 is the high-pass filter and bits 7..5 are the rate. Turning a PDM
        // input off disables its slot combo and polarity button without changing what they show.
        if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x01) == 0)
        {
            this.bt_PDM0.BackColor = System.Drawing.Color.LightCoral;
            this.bt_PDM0.Text = global::A2B.Resources.Disabled;
            this.cmBx_PDM0Slots.Enabled = false;
            this.bt_PDM0Polarity.Enabled = false;
        }
        else
        {
            this.bt_PDM0.BackColor = System.Drawing.Color.LightGreen;
            this.bt_PDM0.Text = global::A2B.Resources.Enabled;
            this.cmBx_PDM0Slots.Enabled = true;
            // Bit 1 selects the slot index for PDM0. It is read only when PDM0 is enabled;
            // otherwise the combo keeps its previous selection.
            this.cmBx_PDM0Slots.SelectedIndex = (int)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & (0x02)) >> 1);
            this.bt_PDM0Polarity.Enabled = true;
        }

        if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x04) == 0)
        {
            this.bt_PDM1.BackColor = System.Drawing.Color.LightCoral;
            this.bt_PDM1.Text = global::A2B.Resources.Disabled;
            this.cmBx_PDM1Slots.Enabled = false;
            this.bt_PDM1Polarity.Enabled = false;
        }
        else
        {
            this.bt_PDM1.BackColor = System.Drawing.Color.LightGreen;
            this.bt_PDM1.Text = global::A2B.Resources.Enabled;
            // For example, PDMCTL 0x0D enables both inputs and gives PDM0 slot index 0 and PDM1
            // slot index 1.
            this.cmBx_PDM1Slots.Enabled = true;
            // Bit 3 selects the slot index for PDM1, read under the same rule as PDM0.
            this.cmBx_PDM1Slots.SelectedIndex = (int)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & (0x08)) >> 3);
            this.bt_PDM1Polarity.Enabled = true;
        }

        // The rate, high-pass and destination controls are enabled if either PDM input (PDMCTL bit
        // 0 or bit 2) is on. When neither is on, these controls keep their previous selection but
        // are disabled.
        if (((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x01) != 0) || ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x04) != 0))
        {
            // The destination combo's Enabled state is set here for every part, but its selection
            // is written only in the IsChiron block further down.
            this.cmBx_PDMRate.Enabled = true;
            this.bt_HighPassFilter.Enabled = true;
            this.cmbBox_PdmDest.Enabled = true;

            // The rate field is bits 7..5, so the masked value is 0, 32, 64 and so on up to 224.
            // Only 224, field value 7, is above 192. That value warns and shows index 0; the
            // others map directly to index 0..6.
            if (((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 224) > 192))
            {
                Analog.Logging.SigmaMessageBox.Show(global::A2B.Resources.ERROR_in_reading_of_PDM_Settings__Node_0__has_reserved_value_of_PDM_Rate__Reading_this_as_1024fs, global::A2B.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.cmBx_PDMRate.SelectedIndex = 0;
            }
            else
            {
                // For example, PDMCTL 0x45 masked with 0xE0 is 0x40, and shifting right by 5 gives
                // index 2. The combo needs at least seven items, for indices 0..6.
                this.cmBx_PDMRate.SelectedIndex = (int)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & (0xE0)) >> 5);
            }

            // The high-pass button's face is refreshed only while some PDM input is on; when
            // neither is on it is only disabled.
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x10) == 0)
            {
                this.bt_HighPassFilter.BackColor = System.Drawing.Color.LightCoral;
                this.bt_HighPassFilter.Text = global::A2B.Resources.Disabled;
            }
            else
            {
                this.bt_HighPassFilter.BackColor = System.Drawing.Color.LightGreen;
                this.bt_HighPassFilter.Text = global::A2B.Resources.Enabled;
            }
        }
        else
        {
            this.cmBx_PDMRate.Enabled = false;
            this.bt_HighPassFilter.Enabled = false;
            // Disabling all three leaves their last selection and face showing, but greyed.
            this.cmbBox_PdmDest.Enabled = false;
        }

        // The PDM destination uses the low two bits of PDMCTL2. Field value 3 is not mapped and
        // shows index 0, the same as 0.
        if (lclNode.IsChiron())
        {
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & (0x3)) == 0)
            {
                this.cmbBox_PdmDest.SelectedIndex = 0;
            }
            else if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & (0x3)) == 1)
            {
                this.cmbBox_PdmDest.SelectedIndex = 1;
            }
            else if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & (0x3)) == 2)
            {
                this.cmbBox_PdmDest.SelectedIndex = 2;
            }
            else
            {
                this.cmbBox_PdmDest.SelectedIndex = 0;
            }

            // PDMCTL2 bits 2 and 3 set the PDM0 and PDM1 polarity faces. These are written even
            // when the matching PDM input is off, in which case the buttons stay disabled from the
            // section above.
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & (0x4)) == 0)
            {
                this.bt_PDM0Polarity.Text = global::A2B.Resources.Rising;
                this.bt_PDM0Polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                this.ptBx_PDM0Polarity_rising.Visible = true;
                this.ptBx_PDM0Polarity_rising.BringToFront();
            }
            else
            {
                this.bt_PDM0Polarity.Text = global::A2B.Resources.Falling;
                this.bt_PDM0Polarity.BackColor = System.Drawing.Color.Transparent;
                this.ptBx_PDM0Polarity_falling.Visible = true;
                this.ptBx_PDM0Polarity_falling.BringToFront();
            }

            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & (0x8)) == 0)
            {
                this.bt_PDM1Polarity.Text = global::A2B.Resources.Rising;
                this.bt_PDM1Polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                this.ptBx_PDM1Polarity_rising.Visible = true;
                this.ptBx_PDM1Polarity_rising.BringToFront();
            }
            else
            {
                this.bt_PDM1Polarity.Text = global::A2B.Resources.Falling;
                this.bt_PDM1Polarity.BackColor = System.Drawing.Color.Transparent;
                this.ptBx_PDM1Polarity_falling.Visible = true;
                this.ptBx_PDM1Polarity_falling.BringToFront();
            }

            // The invert-clock box is only enabled when the alternate PDM clock bit (PDMCTL2 bit
            // 4) is set. When that bit is clear, the invert box keeps its old checked state.
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0x10) == 0)
            {
                this.chkBxAltPdmClock.Checked = false;
                this.chkBxInvPdmClock.Enabled = false;
            }
            else
            {
                this.chkBxAltPdmClock.Checked = true;
                this.chkBxInvPdmClock.Enabled = true;
                // Bit 5 is read only while bit 4 is set. For example, PDMCTL2 0x30 checks both
                // boxes, while 0x20 unchecks the alternate-clock box and leaves the invert box
                // disabled with its old state.
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0x20) == 0)
                {
                    this.chkBxInvPdmClock.Checked = false;
                }
                else
                {
                    this.chkBxInvPdmClock.Checked = true;
                }
            }
        }
        //End of PDM Section
        //Interrupt
        // Mask for interrupt0
        if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x01) != 0)
        {
            // INTMSK0 bits 0..6 map in order to header count, data decoding, CRC, data parity,
            // power, bit-error-count overflow and SRF miss, and a set bit shows Enabled. Bit 7 is
            // read further down for non-masters only.
            this.bt_HeaderCountError.Text = global::A2B.Resources.Enabled;
            this.bt_HeaderCountError.BackColor = System.Drawing.Color.LightGreen;
        }
        else
        {
            this.bt_HeaderCountError.Text = global::A2B.Resources.Disabled;
            this.bt_HeaderCountError.BackColor =  System.Drawing.Color.LightCoral;
        }

        if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x02) != 0)
        {
            this.bt_DataDecodingError.Text = global::A2B.Resources.Enabled;
            this.bt_DataDecodingError.BackColor = System.Drawing.Color.LightGreen;
        }
        else
        {
            this.bt_DataDecodingError.Text = global::A2B.Resources.Disabled;
            this.bt_DataDecodingError.BackColor = System.Drawing.Color.LightCoral;
        }

        if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x04) != 0)
        {
            this.bt_CRCError.Text = global::A2B.Resources.Enabled;
            this.bt_CRCError.BackColor = System.Drawing.Color.LightGreen;
        }
        else
        {
            this.bt_CRCError.Text = global::A2B.Resources.Disabled;
            this.bt_CRCError.BackColor = System.Drawing.Color.LightCoral;
        }

        if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x08) != 0)
        {
            this.bt_DataParityError.Text = global::A2B.Resources.Enabled;
            this.bt_DataParityError.BackColor = System.Drawing.Color.LightGreen;
        }
        else
        {
            this.bt_DataParityError.Text = global::A2B.Resources.Disabled;
            this.bt_DataParityError.BackColor = System.Drawing.Color.LightCoral;
        }

        if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x10) != 0)
        {
            this.bt_PowerError.Text = global::A2B.Resources.Enabled;
            this.bt_PowerError.BackColor = System.Drawing.Color.LightGreen;
        }
        else
        {
            this.bt_PowerError.Text = global::A2B.Resources.Disabled;
            this.bt_PowerError.BackColor =  System.Drawing.Color.LightCoral;
        }

        if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x20) != 0)
        {
            this.bt_BitErrorCountOverflowError.Text = global::A2B.Resources.Enabled;
            this.bt_BitErrorCountOverflowError.BackColor = System.Drawing.Color.LightGreen;
        }
        else
        {
            this.bt_BitErrorCountOverflowError.Text = global::A2B.Resources.Disabled;
            this.bt_BitErrorCountOverflowError.BackColor = System.Drawing.Color.LightCoral;
        }

        // For example, INTMSK0 0x41 enables header count and SRF miss and shows the other five of
        // these buttons as disabled.
        if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x40) != 0)
        {
            this.bt_SRFMiss.Text = global::A2B.Resources.Enabled;
            this.bt_SRFMiss.BackColor = System.Drawing.Color.LightGreen;
        }
        else
        {
            this.bt_SRFMiss.Text = global::A2B.Resources.Disabled;
            this.bt_SRFMiss.BackColor = System.Drawing.Color.LightCoral;
        }

        // Discovery, I2C, interrupt-frame CRC and slave interrupt masks come from INTMSK2 and are
        // shown for a master only. A non-master shows INTMSK0 bit 7 and INTMSK1 bit 0 instead.
        if (nNode.eType == NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
        {
            // INTMSK2 bits 0..3 map to discovery completion, I2C error, interrupt-frame CRC and
            // slave interrupt. For example, INTMSK2 0x05 enables discovery completion and
            // interrupt-frame CRC only.
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0x01) != 0)
            {
                this.bt_DiscoveryCompletion.Text = global::A2B.Resources.Enabled;
                this.bt_DiscoveryCompletion.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                this.bt_DiscoveryCompletion.Text = global::A2B.Resources.Disabled;
                this.bt_DiscoveryCompletion.BackColor = System.Drawing.Color.LightCoral;
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0x02) != 0)
            {
                this.bt_I2CError.Text = global::A2B.Resources.Enabled;
                this.bt_I2CError.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                this.bt_I2CError.Text = global::A2B.Resources.Disabled;
                this.bt_I2CError.BackColor = System.Drawing.Color.LightCoral;
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0x04) != 0)
            {
                this.bt_InterruptFrameCRCError.Text = global::A2B.Resources.Enabled;
                this.bt_InterruptFrameCRCError.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                this.bt_InterruptFrameCRCError.Text = global::A2B.Resources.Disabled;
                this.bt_InterruptFrameCRCError.BackColor = System.Drawing.Color.LightCoral;
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0x08) != 0)
            {
                this.bt_SlaveInterrupt.Text = global::A2B.Resources.Enabled;
                this.bt_SlaveInterrupt.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                this.bt_SlaveInterrupt.Text = global::A2B.Resources.Disabled;
                this.bt_SlaveInterrupt.BackColor = System.Drawing.Color.LightCoral;
            }
        }
        else
        {
            // For a master, bt_SRFCRCError and bt_IO0 are not written, and for a non-master the
            // four INTMSK2 buttons are not written. In each case the buttons that are skipped keep
            // their previous faces.
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x80) != 0)
            {
                this.bt_SRFCRCError.Text = global::A2B.Resources.Enabled;
                this.bt_SRFCRCError.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                this.bt_SRFCRCError.Text = global::A2B.Resources.Disabled;
                this.bt_SRFCRCError.BackColor = System.Drawing.Color.LightCoral;
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x01) != 0)
            {
                this.bt_IO0.Text = global::A2B.Resources.Enabled;
                this.bt_IO0.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                this.bt_IO0.Text = global::A2B.Resources.Disabled;
                this.bt_IO0.BackColor = System.Drawing.Color.LightCoral;
            }
        }
        // IO1..IO7 masks are shown for every node type, whereas IO0 is shown only for non-masters.
        if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x02) != 0)
        {
            // INTMSK1 bit n drives IO n. For example, INTMSK1 0x82 enables IO1 and IO7 and
            // disables IO2..IO6.
            this.bt_IO1.Text = global::A2B.Resources.Enabled;
            this.bt_IO1.BackColor = System.Drawing.Color.LightGreen;
        }
        else
        {
            this.bt_IO1.Text = global::A2B.Resources.Disabled;
            this.bt_IO1.BackColor = System.Drawing.Color.LightCoral;
        }

        if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x04) != 0)
        {
            this.bt_IO2.Text = global::A2B.Resources.Enabled;
            this.bt_IO2.BackColor = System.Drawing.Color.LightGreen;
        }
        else
        {
            this.bt_IO2.Text = global::A2B.Resources.Disabled;
            this.bt_IO2.BackColor = System.Drawing.Color.LightCoral;
        }

        if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x08) != 0)
        {
            this.bt_IO3.Text = global::A2B.Resources.Enabled;
            this.bt_IO3.BackColor = System.Drawing.Color.LightGreen;
        }
        else
        {
            this.bt_IO3.Text = global::A2B.Resources.Disabled;
            this.bt_IO3.BackColor = System.Drawing.Color.LightCoral;
        }

        if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x10) != 0)
        {
            this.bt_IO4.Text = global::A2B.Resources.Enabled;
            this.bt_IO4.BackColor = System.Drawing.Color.LightGreen;
        }
        else
        {
            this.bt_IO4.Text = global::A2B.Resources.Disabled;
            this.bt_IO4.BackColor = System.Drawing.Color.LightCoral;
        }

        if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x20) != 0)
        {
            this.bt_IO5.Text = global::A2B.Resources.Enabled;
            this.bt_IO5.BackColor = System.Drawing.Color.LightGreen;
        }
        else
        {
            this.bt_IO5.Text = global::A2B.Resources.Disabled;
            this.bt_IO5.BackColor = System.Drawing.Color.LightCoral;
        }

        if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x40) != 0)
        {
            this.bt_IO6.Text = global::A2B.Resources.Enabled;
            this.bt_IO6.BackColor = System.Drawing.Color.LightGreen;
        }
        else
        {
            this.bt_IO6.Text = global::A2B.Resources.Disabled;
            this.bt_IO6.BackColor = System.Drawing.Color.LightCoral;
        }

        if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x80) != 0)
        {
            this.bt_IO7.Text = global::A2B.Resources.Enabled;
            this.bt_IO7.BackColor = System.Drawing.Color.LightGreen;
        }
        else
        {
            this.bt_IO7.Text = global::A2B.Resources.Disabled;
            this.bt_IO7.BackColor = System.Drawing.Color.LightCoral;
        }
        //End Interrupt
        //GPIO0
        if (nNode.eType != NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
        {
            // Each GPIO function is chosen by priority: the output-enable bit in GPIOOEN wins, and
            // otherwise the input-enable bit in GPIOIEN picks InputWithInterrupt over plain Input.
            // For example, GPIOOEN 0 with GPIOIEN 0x01 selects InputWithInterrupt for GPIO0.
            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x01) == 0)
            {
                if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x01) == 0)
                {
                    // IndexOf returns -1 when the resource string is not among the combo items,
                    // which leaves that combo without a selection.
                    this.CmbBx_GPIO0.SelectedIndex = CmbBx_GPIO0.Items.IndexOf(global::A2B.Resources.Input);
                }
                else
                {
                    this.CmbBx_GPIO0.SelectedIndex = CmbBx_GPIO0.Items.IndexOf(global::A2B.Resources.InputWithInterrupt);
                }
            }
            else
            {
                this.CmbBx_GPIO0.SelectedIndex = CmbBx_GPIO0.Items.IndexOf(global::A2B.Resources.Output);
            }
        }
        else
        {
            // With SelectedIndex -1 there is no selection, so for a master the GPIO0 interrupt,
            // polarity and output buttons further down are all hidden, since they show only at
            // positions 0 or 1.
            this.CmbBx_GPIO0.SelectedIndex = -1;
        }
        //End GPIO0.

        //GPIO1 & Clk1
        if ((lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x80) == 0)
        {
            // A set CLK1CFG bit 7 makes GPIO1 show as Clock whatever GPIOOEN and GPIOIEN hold.
            // Otherwise GPIO1 follows the same output-then-input rule as GPIO0.
            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x02) == 0)
            {
                if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x02) == 0)
                {
                    this.CmbBx_GPIO1.SelectedIndex = CmbBx_GPIO1.Items.IndexOf(global::A2B.Resources.Input);
                }
                else
                {
                    this.CmbBx_GPIO1.SelectedIndex = CmbBx_GPIO1.Items.IndexOf(global::A2B.Resources.InputWithInterrupt);
                }
            }
            else
            {
                this.CmbBx_GPIO1.SelectedIndex = CmbBx_GPIO1.Items.IndexOf(global::A2B.Resources.Output);
            }
        }
        else
        {
            // If Clock is not yet an item, IndexOf gives -1 and nothing is selected. The
            // clock-output section near the end adds the Clock item and selects it in that case.
            this.CmbBx_GPIO1.SelectedIndex = CmbBx_GPIO1.Items.IndexOf(global::A2B.Resources.Clock);
        }
        //End GPIO1 & Clk1.

        //GPIO2 & CLK2
        if ((lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x80) == 0)
        {
            // GPIO2 follows the GPIO1 pattern, with CLK2CFG bit 7 forcing Clock and GPIOOEN and
            // GPIOIEN bit 2 deciding otherwise.
            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x04) == 0)
            {
                if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x04) == 0)
                {
                    this.CmbBx_GPIO2.SelectedIndex = CmbBx_GPIO2.Items.IndexOf(global::A2B.Resources.Input);
                }
                else
                {
                    this.CmbBx_GPIO2.SelectedIndex = CmbBx_GPIO2.Items.IndexOf(global::A2B.Resources.InputWithInterrupt);
                }
            }
            else
            {
                this.CmbBx_GPIO2.SelectedIndex = CmbBx_GPIO2.Items.IndexOf(global::A2B.Resources.Output);
            }
        }
        else
        {
            this.CmbBx_GPIO2.SelectedIndex = CmbBx_GPIO2.Items.IndexOf(global::A2B.Resources.Clock);
        }
        //End GPIO2.

        //GPIO7
        if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & (0x10)) != 0)
        {
            // GPIO7 shows Clock_PDM only when PDMCTL2 bit 4 is set and at least one PDM input is
            // on. With bit 4 set and no PDM input on, it shows Input and ignores GPIOOEN and
            // GPIOIEN.
            if ((((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x01) != 0) || ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x04) != 0)))
            {
                this.CmbBx_GPIO7.SelectedIndex = CmbBx_GPIO7.Items.IndexOf(global::A2B.Resources.Clock_PDM);
            }
            else
            {
                this.CmbBx_GPIO7.SelectedIndex = CmbBx_GPIO7.Items.IndexOf(global::A2B.Resources.Input);
            }
        }
        else
        {
            // Without PDMCTL2 bit 4, GPIO7 uses bit 7 of GPIOOEN and GPIOIEN like the other pins,
            // and no part number is checked for this pin.
            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x80) == 0)
            {
                if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x80) == 0)
                {
                    this.CmbBx_GPIO7.SelectedIndex = CmbBx_GPIO7.Items.IndexOf(global::A2B.Resources.Input);
                }
                else
                {
                    this.CmbBx_GPIO7.SelectedIndex = CmbBx_GPIO7.Items.IndexOf(global::A2B.Resources.InputWithInterrupt);
                }
            }
            else
            {
                this.CmbBx_GPIO7.SelectedIndex = CmbBx_GPIO7.Items.IndexOf(global::A2B.Resources.Output);
            }
        }
        //GPIO 7.

        //GPIO3 & GPIO4
        if ((lclNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425) ||
            (lclNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423) ||
            (lclNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428) ||
            (lclNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429)
            )
        {
            // On these four parts GPIO3 doubles as TX0, and a set I2SCFG bit 0 overrides the GPIO
            // registers. Parts outside this list read GPIO3 and GPIO4 from GPIOOEN and GPIOIEN
            // alone.
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x01) == 0)
            {
                if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x08) == 0)
                {
                    if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x08) == 0)
                    {
                        this.CmbBx_GPIO3.SelectedIndex = CmbBx_GPIO3.Items.IndexOf(global::A2B.Resources.Input);
                    }
                    else
                    {
                        this.CmbBx_GPIO3.SelectedIndex = CmbBx_GPIO3.Items.IndexOf(global::A2B.Resources.InputWithInterrupt);
                    }
                }
                else
                {
                    this.CmbBx_GPIO3.SelectedIndex = CmbBx_GPIO3.Items.IndexOf(global::A2B.Resources.Output);
                }
            }
            else
            {
                //TX0
                this.CmbBx_GPIO3.SelectedIndex = CmbBx_GPIO3.Items.IndexOf(global::A2B.Resources.TX0);
            }

            // GPIO4 behaves as a plain GPIO only if neither TX1 nor TX1 auto mode is set.
            if ((((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x02) == 0) && ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x08) == 0)))
            {
                // For example, I2SCFG 0x00 and I2SGCFG 0x00 with GPIOOEN 0x10 show GPIO4 as
                // Output; setting either I2SCFG bit 1 or I2SGCFG bit 3 takes GPIO4 out of this
                // branch.
                if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x10) == 0)
                {
                    if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x10) == 0)
                    {
                        this.CmbBx_GPIO4.SelectedIndex = CmbBx_GPIO4.Items.IndexOf(global::A2B.Resources.Input);
                    }
                    else
                    {
                        this.CmbBx_GPIO4.SelectedIndex = CmbBx_GPIO4.Items.IndexOf(global::A2B.Resources.InputWithInterrupt);
                    }
                }
                else
                {
                    this.CmbBx_GPIO4.SelectedIndex = CmbBx_GPIO4.Items.IndexOf(global::A2B.Resources.Output);
                }
            }
            else
            {
                // In TX1 auto mode the combo's Text is set instead of SelectedIndex, so the
                // selected index is left as it was. The interrupt, polarity and output buttons
                // below are decided from that index.
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x08) != 0)
                {
                    //PinTX1 AUTO MODE.
                    CmbBx_GPIO4.Text = global::A2B.Resources.TX1_AutoMode;
                }
                else
                {
                    //TX1
                    this.CmbBx_GPIO4.SelectedIndex = CmbBx_GPIO4.Items.IndexOf(global::A2B.Resources.TX1);
                }
            }
        }
        else
        {
            // Parts not in the list above, such as AD2420 or AD2421, ignore I2SCFG here and use
            // only the GPIO enable bits for GPIO3 and GPIO4.
            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x08) == 0)
            {
                if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x08) == 0)
                {
                    this.CmbBx_GPIO3.SelectedIndex = CmbBx_GPIO3.Items.IndexOf(global::A2B.Resources.Input);
                }
                else
                {
                    this.CmbBx_GPIO3.SelectedIndex = CmbBx_GPIO3.Items.IndexOf(global::A2B.Resources.InputWithInterrupt);
                }
            }
            else
            {
                this.CmbBx_GPIO3.SelectedIndex = CmbBx_GPIO3.Items.IndexOf(global::A2B.Resources.Output);
            }

            if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x10) == 0)
            {
                if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x10) == 0)
                {
                    this.CmbBx_GPIO4.SelectedIndex = CmbBx_GPIO4.Items.IndexOf(global::A2B.Resources.Input);
                }
                else
                {
                    this.CmbBx_GPIO4.SelectedIndex = CmbBx_GPIO4.Items.IndexOf(global::A2B.Resources.InputWithInterrupt);
                }
            }
            else
            {
                this.CmbBx_GPIO4.SelectedIndex = CmbBx_GPIO4.Items.IndexOf(global::A2B.Resources.Output);
            }
        }
        //End GPIO3 & 4.

        //GPIO5 & GPIO6
        if ((lclNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425) ||
            (lclNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428) ||
            (lclNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429))
        {
            // On AD2425, AD2428 and AD2429, GPIO5 is decided in this order: PDMCTL bit 0 gives
            // Clock_PDM, then I2SCFG bit 4 gives RX0, then output, then input. GPIO6 follows the
            // same order with PDMCTL bit 2, I2SCFG bit 5 and GPIO bit 6.
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x01) == 0)
            {
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x10) == 0)
                {
                    if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x20) == 0)
                    {
                        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x20) == 0)
                        {
                            this.CmbBx_GPIO5.SelectedIndex = CmbBx_GPIO5.Items.IndexOf(global::A2B.Resources.Input);
                        }
                        else
                        {
                            this.CmbBx_GPIO5.SelectedIndex = CmbBx_GPIO5.Items.IndexOf(global::A2B.Resources.InputWithInterrupt);
                        }
                    }
                    else
                    {
                        this.CmbBx_GPIO5.SelectedIndex = CmbBx_GPIO5.Items.IndexOf(global::A2B.Resources.Output);
                    }
                }
                else
                {
                    //RX0
                    this.CmbBx_GPIO5.SelectedIndex = CmbBx_GPIO5.Items.IndexOf(global::A2B.Resources.RX0);
                }
            }
            else
            {
                this.CmbBx_GPIO5.SelectedIndex = CmbBx_GPIO5.Items.IndexOf(global::A2B.Resources.Clock_PDM);
            }

            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x04) == 0)
            {
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x20) == 0)
                {
                    if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x40) == 0)
                    {
                        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x40) == 0)
                        {
                            this.CmbBx_GPIO6.SelectedIndex = CmbBx_GPIO6.Items.IndexOf(global::A2B.Resources.Input);
                        }
                        else
                        {
                            this.CmbBx_GPIO6.SelectedIndex = CmbBx_GPIO6.Items.IndexOf(global::A2B.Resources.InputWithInterrupt);
                        }
                    }
                    else
                    {
                        this.CmbBx_GPIO6.SelectedIndex = CmbBx_GPIO6.Items.IndexOf(global::A2B.Resources.Output);
                    }
                }
                else
                {
                    //RX1
                    this.CmbBx_GPIO6.SelectedIndex = CmbBx_GPIO6.Items.IndexOf(global::A2B.Resources.RX1);
                }
            }
            else
            {
                this.CmbBx_GPIO6.SelectedIndex = CmbBx_GPIO6.Items.IndexOf(global::A2B.Resources.Clock_PDM);
            }
        }
        else if (lclNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423)
        {
            // AD2423 checks RX use but not PDM use, the reverse of the final branch below.
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x10) == 0)
            {
                if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x20) == 0)
                {
                    if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x20) == 0)
                    {
                        this.CmbBx_GPIO5.SelectedIndex = CmbBx_GPIO5.Items.IndexOf(global::A2B.Resources.Input);
                    }
                    else
                    {
                        this.CmbBx_GPIO5.SelectedIndex = CmbBx_GPIO5.Items.IndexOf(global::A2B.Resources.InputWithInterrupt);
                    }
                }
                else
                {
                    this.CmbBx_GPIO5.SelectedIndex = CmbBx_GPIO5.Items.IndexOf(global::A2B.Resources.Output);
                }
            }
            else
            {
                //RX0
                this.CmbBx_GPIO5.SelectedIndex = CmbBx_GPIO5.Items.IndexOf(global::A2B.Resources.RX0);
            }

            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x20) == 0)
            {
                if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x40) == 0)
                {
                    if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x40) == 0)
                    {
                        this.CmbBx_GPIO6.SelectedIndex = CmbBx_GPIO6.Items.IndexOf(global::A2B.Resources.Input);
                    }
                    else
                    {
                        this.CmbBx_GPIO6.SelectedIndex = CmbBx_GPIO6.Items.IndexOf(global::A2B.Resources.InputWithInterrupt);
                    }
                }
                else
                {
                    this.CmbBx_GPIO6.SelectedIndex = CmbBx_GPIO6.Items.IndexOf(global::A2B.Resources.Output);
                }
            }
            else
            {
                //RX1
                this.CmbBx_GPIO6.SelectedIndex = CmbBx_GPIO6.Items.IndexOf(global::A2B.Resources.RX1);
            }
        }
        else
        {
            // All other parts check only PDM use, not RX use.
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x01) == 0)
            {
                if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x20) == 0)
                {
                    if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x20) == 0)
                    {
                        this.CmbBx_GPIO5.SelectedIndex = CmbBx_GPIO5.Items.IndexOf(global::A2B.Resources.Input);
                    }
                    else
                    {
                        this.CmbBx_GPIO5.SelectedIndex = CmbBx_GPIO5.Items.IndexOf(global::A2B.Resources.InputWithInterrupt);
                    }
                }
                else
                {
                    this.CmbBx_GPIO5.SelectedIndex = CmbBx_GPIO5.Items.IndexOf(global::A2B.Resources.Output);
                }
            }
            else
            {
                this.CmbBx_GPIO5.SelectedIndex = CmbBx_GPIO5.Items.IndexOf(global::A2B.Resources.Clock_PDM);
            }

            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x04) == 0)
            {
                if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x40) == 0)
                {
                    if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x40) == 0)
                    {
                        this.CmbBx_GPIO6.SelectedIndex = CmbBx_GPIO6.Items.IndexOf(global::A2B.Resources.Input);
                    }
                    else
                    {
                        this.CmbBx_GPIO6.SelectedIndex = CmbBx_GPIO6.Items.IndexOf(global::A2B.Resources.InputWithInterrupt);
                    }
                }
                else
                {
                    this.CmbBx_GPIO6.SelectedIndex = CmbBx_GPIO6.Items.IndexOf(global::A2B.Resources.Output);
                }
            }
            else
            {
                this.CmbBx_GPIO6.SelectedIndex = CmbBx_GPIO6.Items.IndexOf(global::A2B.Resources.Clock_PDM);
            }
        }

        //End GPIO5 & GPIO6.

        #region Interrupt for GPIOs
        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x01) == 0)
        {
            // PINTEN bit n drives GPIO n's interrupt button. These buttons use the Enable and
            // Disable resources, not the Enabled and Disabled pair used by the other toggles.
            this.Btn_GPIO0_interrupt.Text = global::A2B.Resources.Disable;
            this.Btn_GPIO0_interrupt.BackColor = System.Drawing.Color.LightCoral;
        }
        else
        {
            this.Btn_GPIO0_interrupt.Text = global::A2B.Resources.Enable;
            this.Btn_GPIO0_interrupt.BackColor = System.Drawing.Color.LightGreen;
        }
        // Visibility is tied to combo position 0 and not to a resource string. Reordering the GPIO
        // combo items changes which selection shows this button. The same holds for every
        // interrupt and polarity button below.
        if (this.CmbBx_GPIO0.SelectedIndex == 0)
        {
            this.Btn_GPIO0_interrupt.Visible = true;
        }
        else
        {
            // The face is written before visibility is decided, so a hidden button still carries
            // the current register state if it is shown later.
            this.Btn_GPIO0_interrupt.Visible = false;
        }


        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x02) == 0)
        {
            this.Btn_GPIO1_interrupt.Text = global::A2B.Resources.Disable;
            this.Btn_GPIO1_interrupt.BackColor = System.Drawing.Color.LightCoral;
        }
        else
        {
            this.Btn_GPIO1_interrupt.Text = global::A2B.Resources.Enable;
            this.Btn_GPIO1_interrupt.BackColor = System.Drawing.Color.LightGreen;
        }
        if (this.CmbBx_GPIO1.SelectedIndex == 0)
        {
            this.Btn_GPIO1_interrupt.Visible = true;
        }
        else
        {
            this.Btn_GPIO1_interrupt.Visible = false;
        }

        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x04) == 0)
        {
            this.Btn_GPIO2_interrupt.Text = global::A2B.Resources.Disable;
            this.Btn_GPIO2_interrupt.BackColor = System.Drawing.Color.LightCoral;
        }
        else
        {
            this.Btn_GPIO2_interrupt.Text = global::A2B.Resources.Enable;
            this.Btn_GPIO2_interrupt.BackColor = System.Drawing.Color.LightGreen;
        }
        if (this.CmbBx_GPIO2.SelectedIndex == 0)
        {
            this.Btn_GPIO2_interrupt.Visible = true;
        }
        else
        {
            this.Btn_GPIO2_interrupt.Visible = false;
        }

        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x08) == 0)
        {
            this.Btn_GPIO3_interrupt.Text = global::A2B.Resources.Disable;
            this.Btn_GPIO3_interrupt.BackColor = System.Drawing.Color.LightCoral;
        }
        else
        {
            this.Btn_GPIO3_interrupt.Text = global::A2B.Resources.Enable;
            this.Btn_GPIO3_interrupt.BackColor = System.Drawing.Color.LightGreen;
        }
        if (this.CmbBx_GPIO3.SelectedIndex == 0)
        {
            this.Btn_GPIO3_interrupt.Visible = true;
        }
        else
        {
            this.Btn_GPIO3_interrupt.Visible = false;
        }

        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x10) == 0)
        {
            this.Btn_GPIO4_interrupt.Text = global::A2B.Resources.Disable;
            this.Btn_GPIO4_interrupt.BackColor = System.Drawing.Color.LightCoral;
        }
        else
        {
            this.Btn_GPIO4_interrupt.Text = global::A2B.Resources.Enable;
            this.Btn_GPIO4_interrupt.BackColor = System.Drawing.Color.LightGreen;
        }
        if (this.CmbBx_GPIO4.SelectedIndex == 0)
        {
            this.Btn_GPIO4_interrupt.Visible = true;
        }
        else
        {
            this.Btn_GPIO4_interrupt.Visible = false;
        }

        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x20) == 0)
        {
            this.Btn_GPIO5_interrupt.Text = global::A2B.Resources.Disable;
            this.Btn_GPIO5_interrupt.BackColor = System.Drawing.Color.LightCoral;
        }
        else
        {
            this.Btn_GPIO5_interrupt.Text = global::A2B.Resources.Enable;
            this.Btn_GPIO5_interrupt.BackColor = System.Drawing.Color.LightGreen;
        }
        if (this.CmbBx_GPIO5.SelectedIndex == 0)
        {
            this.Btn_GPIO5_interrupt.Visible = true;
        }
        else
        {
            this.Btn_GPIO5_interrupt.Visible = false;
        }

        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x40) == 0)
        {
            this.Btn_GPIO6_interrupt.Text = global::A2B.Resources.Disable;
            this.Btn_GPIO6_interrupt.BackColor = System.Drawing.Color.LightCoral;
        }
        else
        {
            this.Btn_GPIO6_interrupt.Text = global::A2B.Resources.Enable;
            this.Btn_GPIO6_interrupt.BackColor = System.Drawing.Color.LightGreen;
        }
        if (this.CmbBx_GPIO6.SelectedIndex == 0)
        {
            this.Btn_GPIO6_interrupt.Visible = true;
        }
        else
        {
            this.Btn_GPIO6_interrupt.Visible = false;
        }

        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x80) == 0)
        {
            this.Btn_GPIO7_interrupt.Text = global::A2B.Resources.Disable;
            this.Btn_GPIO7_interrupt.BackColor = System.Drawing.Color.LightCoral;
        }
        else
        {
            this.Btn_GPIO7_interrupt.Text = global::A2B.Resources.Enable;
            this.Btn_GPIO7_interrupt.BackColor = System.Drawing.Color.LightGreen;
        }
        if (this.CmbBx_GPIO7.SelectedIndex == 0)
        {
            this.Btn_GPIO7_interrupt.Visible = true;
        }
        else
        {
            this.Btn_GPIO7_interrupt.Visible = false;
        }
        #endregion Interrupt for GPIOs

        // Falling / Rising edge For GPIO0 ~ GPIO7
        #region Falling / Rising edge For GPIOs
        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x01) == 0)
        {
            // PINTINV bit n sets GPIO n's polarity: clear shows Rising and set shows Falling. The
            // polarity button and its edge picture appear only at combo position 0, the same
            // condition as the interrupt button.
            this.Btn_GPIO0_polarity.Text = global::A2B.Resources.Rising;
            this.Btn_GPIO0_polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;

            // When the pin is not at index 0, both edge pictures are hidden along with the button.
            if (this.CmbBx_GPIO0.SelectedIndex == 0)
            {
                this.Btn_GPIO0_polarity.Visible = true;
                this.ptbx_GPIO0_rising.Visible = true;
                this.ptbx_GPIO0_rising.BringToFront();
            }
            else
            {
                this.Btn_GPIO0_polarity.Visible = false;
                this.ptbx_GPIO0_rising.Visible = false;
                this.ptbx_GPIO0_falling.Visible = false;
            }
        }
        else
        {
            this.Btn_GPIO0_polarity.Text = global::A2B.Resources.Falling;
            this.Btn_GPIO0_polarity.BackColor = System.Drawing.Color.Transparent;

            if (this.CmbBx_GPIO0.SelectedIndex == 0)
            {
                this.Btn_GPIO0_polarity.Visible = true;
                this.ptbx_GPIO0_falling.Visible = true;
                this.ptbx_GPIO0_falling.BringToFront();
            }
            else
            {
                this.Btn_GPIO0_polarity.Visible = false;
                this.ptbx_GPIO0_falling.Visible = false;
                this.ptbx_GPIO0_rising.Visible = false;
            }
        }

        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x02) == 0)
        {
            this.Btn_GPIO1_polarity.Text = global::A2B.Resources.Rising;
            this.Btn_GPIO1_polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;

            if (this.CmbBx_GPIO1.SelectedIndex == 0)
            {
                this.Btn_GPIO1_polarity.Visible = true;
                this.ptbx_GPIO1_rising.Visible = true;
                this.ptbx_GPIO1_rising.BringToFront();
            }
            else
            {
                this.Btn_GPIO1_polarity.Visible = false;
                this.ptbx_GPIO1_rising.Visible = false;
                this.ptbx_GPIO1_falling.Visible = false;
            }
        }
        else
        {
            this.Btn_GPIO1_polarity.Text = global::A2B.Resources.Falling;
            this.Btn_GPIO1_polarity.BackColor = System.Drawing.Color.Transparent;

            if (this.CmbBx_GPIO1.SelectedIndex == 0)
            {
                this.Btn_GPIO1_polarity.Visible = true;
                this.ptbx_GPIO1_falling.Visible = true;
                this.ptbx_GPIO1_falling.BringToFront();
            }
            else
            {
                this.Btn_GPIO1_polarity.Visible = false;
                this.ptbx_GPIO1_falling.Visible = false;
                this.ptbx_GPIO1_rising.Visible = false;
            }
        }

        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x04) == 0)
        {
            this.Btn_GPIO2_polarity.Text = global::A2B.Resources.Rising;
            this.Btn_GPIO2_polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;

            if (this.CmbBx_GPIO2.SelectedIndex == 0)
            {
                this.Btn_GPIO2_polarity.Visible = true;
                this.ptbx_GPIO2_rising.Visible = true;
                this.ptbx_GPIO2_rising.BringToFront();
            }
            else
            {
                this.Btn_GPIO2_polarity.Visible = false;
                this.ptbx_GPIO2_rising.Visible = false;
                this.ptbx_GPIO2_falling.Visible = false;
            }
        }
        else
        {
            this.Btn_GPIO2_polarity.Text = global::A2B.Resources.Falling;
            this.Btn_GPIO2_polarity.BackColor = System.Drawing.Color.Transparent;

            if (this.CmbBx_GPIO2.SelectedIndex == 0)
            {
                this.Btn_GPIO2_polarity.Visible = true;
                this.ptbx_GPIO2_falling.Visible = true;
                this.ptbx_GPIO2_falling.BringToFront();
            }
            else
            {
                this.Btn_GPIO2_polarity.Visible = false;
                this.ptbx_GPIO2_falling.Visible = false;
                this.ptbx_GPIO2_rising.Visible = false;
            }
        }

        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x08) == 0)
        {
            this.Btn_GPIO3_polarity.Text = global::A2B.Resources.Rising;
            this.Btn_GPIO3_polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;

            if (this.CmbBx_GPIO3.SelectedIndex == 0)
            {
                this.Btn_GPIO3_polarity.Visible = true;
                this.ptbx_GPIO3_rising.Visible = true;
                this.ptbx_GPIO3_rising.BringToFront();
            }
            else
            {
                this.Btn_GPIO3_polarity.Visible = false;
                this.ptbx_GPIO3_rising.Visible = false;
                this.ptbx_GPIO3_falling.Visible = false;
            }
        }
        else
        {
            this.Btn_GPIO3_polarity.Text = global::A2B.Resources.Falling;
            this.Btn_GPIO3_polarity.BackColor = System.Drawing.Color.Transparent;

            if (this.CmbBx_GPIO3.SelectedIndex == 0)
            {
                this.Btn_GPIO3_polarity.Visible = true;
                this.ptbx_GPIO3_falling.Visible = true;
                this.ptbx_GPIO3_falling.BringToFront();
            }
            else
            {
                this.Btn_GPIO3_polarity.Visible = false;
                this.ptbx_GPIO3_falling.Visible = false;
                this.ptbx_GPIO3_rising.Visible = false;
            }
        }

        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x10) == 0)
        {
            this.Btn_GPIO4_polarity.Text = global::A2B.Resources.Rising;
            this.Btn_GPIO4_polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;

            if (this.CmbBx_GPIO4.SelectedIndex == 0)
            {
                this.Btn_GPIO4_polarity.Visible = true;
                this.ptbx_GPIO4_rising.Visible = true;
                this.ptbx_GPIO4_rising.BringToFront();
            }
            else
            {
                this.Btn_GPIO4_polarity.Visible = false;
                this.ptbx_GPIO4_rising.Visible = false;
                this.ptbx_GPIO4_falling.Visible = false;
            }
        }
        else
        {
            this.Btn_GPIO4_polarity.Text = global::A2B.Resources.Falling;
            this.Btn_GPIO4_polarity.BackColor = System.Drawing.Color.Transparent;

            if (this.CmbBx_GPIO4.SelectedIndex == 0)
            {
                this.Btn_GPIO4_polarity.Visible = true;
                this.ptbx_GPIO4_falling.Visible = true;
                this.ptbx_GPIO4_falling.BringToFront();
            }
            else
            {
                this.Btn_GPIO4_polarity.Visible = false;
                this.ptbx_GPIO4_falling.Visible = false;
                this.ptbx_GPIO4_rising.Visible = false;
            }
        }

        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x20) == 0)
        {
            this.Btn_GPIO5_polarity.Text = global::A2B.Resources.Rising;
            this.Btn_GPIO5_polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;

            if (this.CmbBx_GPIO5.SelectedIndex == 0)
            {
                this.Btn_GPIO5_polarity.Visible = true;
                this.ptbx_GPIO5_rising.Visible = true;
                this.ptbx_GPIO5_rising.BringToFront();
            }
            else
            {
                this.Btn_GPIO5_polarity.Visible = false;
                this.ptbx_GPIO5_rising.Visible = false;
                this.ptbx_GPIO5_falling.Visible = false;
            }
        }
        else
        {
            this.Btn_GPIO5_polarity.Text = global::A2B.Resources.Falling;
            this.Btn_GPIO5_polarity.BackColor = System.Drawing.Color.Transparent;

            if (this.CmbBx_GPIO5.SelectedIndex == 0)
            {
                this.Btn_GPIO5_polarity.Visible = true;
                this.ptbx_GPIO5_falling.Visible = true;
                this.ptbx_GPIO5_falling.BringToFront();
            }
            else
            {
                this.Btn_GPIO5_polarity.Visible = false;
                this.ptbx_GPIO5_falling.Visible = false;
                this.ptbx_GPIO5_rising.Visible = false;
            }
        }

        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x40) == 0)
        {
            this.Btn_GPIO6_polarity.Text = global::A2B.Resources.Rising;
            this.Btn_GPIO6_polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;

            if (this.CmbBx_GPIO6.SelectedIndex == 0)
            {
                this.Btn_GPIO6_polarity.Visible = true;
                this.ptbx_GPIO6_rising.Visible = true;
                this.ptbx_GPIO6_rising.BringToFront();
            }
            else
            {
                this.Btn_GPIO6_polarity.Visible = false;
                this.ptbx_GPIO6_rising.Visible = false;
                this.ptbx_GPIO6_falling.Visible = false;
            }
        }
        else
        {
            this.Btn_GPIO6_polarity.Text = global::A2B.Resources.Falling;
            this.Btn_GPIO6_polarity.BackColor = System.Drawing.Color.Transparent;

            if (this.CmbBx_GPIO6.SelectedIndex == 0)
            {
                this.Btn_GPIO6_polarity.Visible = true;
                this.ptbx_GPIO6_falling.Visible = true;
                this.ptbx_GPIO6_falling.BringToFront();
            }
            else
            {
                this.Btn_GPIO6_polarity.Visible = false;
                this.ptbx_GPIO6_falling.Visible = false;
                this.ptbx_GPIO6_rising.Visible = false;
            }
        }


        // For example, PINTINV 0x80 with GPIO7 at position 0 shows Falling and the falling
        // picture. At any other position the button and both pictures are hidden, while the face
        // is still set.
        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x80) == 0)
        {
            this.Btn_GPIO7_polarity.Text = global::A2B.Resources.Rising;
            this.Btn_GPIO7_polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;

            if (this.CmbBx_GPIO7.SelectedIndex == 0)
            {
                this.Btn_GPIO7_polarity.Visible = true;
                this.ptbx_GPIO7_rising.Visible = true;
                this.ptbx_GPIO7_rising.BringToFront();
            }
            else
            {
                this.Btn_GPIO7_polarity.Visible = false;
                this.ptbx_GPIO7_rising.Visible = false;
                this.ptbx_GPIO7_falling.Visible = false;
            }
        }
        else
        {
            this.Btn_GPIO7_polarity.Text = global::A2B.Resources.Falling;
            this.Btn_GPIO7_polarity.BackColor = System.Drawing.Color.Transparent;

            if (this.CmbBx_GPIO7.SelectedIndex == 0)
            {
                this.Btn_GPIO7_polarity.Visible = true;
                this.ptbx_GPIO7_falling.Visible = true;
                this.ptbx_GPIO7_falling.BringToFront();
            }
            else
            {
                this.Btn_GPIO7_polarity.Visible = false;
                this.ptbx_GPIO7_falling.Visible = false;
                this.ptbx_GPIO7_rising.Visible = false;
            }
        }
        #endregion Falling / Rising edge For GPIO0 ~ GPIO7

        //GPIO0_OUTPUT_VALUE
        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x01) == 0)
        {
            // GPIODAT bit n gives GPIO n's output level, shown as the 0 or 1 resource text. The
            // text is set whatever the pin's function, and only visibility depends on the combo.
            this.Btn_GPIO0_output.Text = global::A2B.Resources._0;
            this.Btn_GPIO0_output.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
        }
        else
        {
            this.Btn_GPIO0_output.Text = global::A2B.Resources._1;
            this.Btn_GPIO0_output.BackColor = System.Drawing.Color.Transparent;
        }

        // Output buttons are tied to combo position 1 in the same way.
        if (this.CmbBx_GPIO0.SelectedIndex == 1)
        {
            this.Btn_GPIO0_output.Visible = true;
        }
        else
        {
            this.Btn_GPIO0_output.Visible = false;
        }
        // End GPIO0

        // GPIO1_OUTPUT_VALUE
        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x02) == 0)
        {
            this.Btn_GPIO1_output.Text = global::A2B.Resources._0;
            this.Btn_GPIO1_output.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
        }
        else
        {
            this.Btn_GPIO1_output.Text = global::A2B.Resources._1;
            this.Btn_GPIO1_output.BackColor = System.Drawing.Color.Transparent;
        }

        if (this.CmbBx_GPIO1.SelectedIndex == 1)
        {
            this.Btn_GPIO1_output.Visible = true;
        }
        else
        {
            this.Btn_GPIO1_output.Visible = false;
        }
        // End GPIO1

        // GPIO2_OUTPUT_VALUE
        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x04) == 0)
        {
            this.Btn_GPIO2_output.Text = global::A2B.Resources._0;
            this.Btn_GPIO2_output.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
        }
        else
        {
            this.Btn_GPIO2_output.Text = global::A2B.Resources._1;
            this.Btn_GPIO2_output.BackColor = System.Drawing.Color.Transparent;
        }

        if (this.CmbBx_GPIO2.SelectedIndex == 1)
        {
            this.Btn_GPIO2_output.Visible = true;
        }
        else
        {
            this.Btn_GPIO2_output.Visible = false;
        }
        // End GPIO2

        // GPIO3_OUTPUT_VALUE
        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x08) == 0)
        {
            this.Btn_GPIO3_output.Text = global::A2B.Resources._0;
            this.Btn_GPIO3_output.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
        }
        else
        {
            this.Btn_GPIO3_output.Text = global::A2B.Resources._1;
            this.Btn_GPIO3_output.BackColor = System.Drawing.Color.Transparent;
        }

        if (this.CmbBx_GPIO3.SelectedIndex == 1)
        {
            this.Btn_GPIO3_output.Visible = true;
        }
        else
        {
            this.Btn_GPIO3_output.Visible = false;
        }
        // End GPIO3

        // GPIO4_OUTPUT_VALUE
        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x10) == 0)
        {
            this.Btn_GPIO4_output.Text = global::A2B.Resources._0;
            this.Btn_GPIO4_output.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
        }
        else
        {
            this.Btn_GPIO4_output.Text = global::A2B.Resources._1;
            this.Btn_GPIO4_output.BackColor = System.Drawing.Color.Transparent;
        }

        if (this.CmbBx_GPIO4.SelectedIndex == 1)
        {
            this.Btn_GPIO4_output.Visible = true;
        }
        else
        {
            this.Btn_GPIO4_output.Visible = false;
        }
        // End GPIO4

        // GPIO5_OUTPUT_VALUE
        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x20) == 0)
        {
            this.Btn_GPIO5_output.Text = global::A2B.Resources._0;
            this.Btn_GPIO5_output.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
        }
        else
        {
            this.Btn_GPIO5_output.Text = global::A2B.Resources._1;
            this.Btn_GPIO5_output.BackColor = System.Drawing.Color.Transparent;
        }

        if (this.CmbBx_GPIO5.SelectedIndex == 1)
        {
            this.Btn_GPIO5_output.Visible = true;
        }
        else
        {
            this.Btn_GPIO5_output.Visible = false;
        }
        // End GPIO5

        // GPIO6_OUTPUT_VALUE
        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x40) == 0)
        {
            this.Btn_GPIO6_output.Text = global::A2B.Resources._0;
            this.Btn_GPIO6_output.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
        }
        else
        {
            this.Btn_GPIO6_output.Text = global::A2B.Resources._1;
            this.Btn_GPIO6_output.BackColor = System.Drawing.Color.Transparent;
        }

        if (this.CmbBx_GPIO6.SelectedIndex == 1)
        {
            this.Btn_GPIO6_output.Visible = true;
        }
        else
        {
            this.Btn_GPIO6_output.Visible = false;
        }
        // End GPIO6

        // GPIO7_OUTPUT_VALUE
        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x80) == 0)
        {
            this.Btn_GPIO7_output.Text = global::A2B.Resources._0;
            this.Btn_GPIO7_output.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
        }
        else
        {
            this.Btn_GPIO7_output.Text = global::A2B.Resources._1;
            this.Btn_GPIO7_output.BackColor = System.Drawing.Color.Transparent;
        }

        // For example, GPIODAT 0x80 with GPIO7 at position 1 shows a visible 1 button. At position
        // 0 the same text is set but the button is hidden.
        if (this.CmbBx_GPIO7.SelectedIndex == 1)
        {
            this.Btn_GPIO7_output.Visible = true;
        }
        else
        {
            this.Btn_GPIO7_output.Visible = false;
        }
        // End GPIO7

        //DRIVE_STRENGTH_GPIO0_GPIO5
        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0x01) == 0)
        {
            // PINCFG bit 0 is shown as a 0 or 1 value rather than Enabled or Disabled. Bits 4 and
            // 5 are read next for the IRQ edge and the IRQ driver mode, and the other PINCFG bits
            // are not shown here.
            this.btn_DigitalPinDriverStrength.Text = global::A2B.Resources._0;
            this.btn_DigitalPinDriverStrength.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
        }
        else
        {
            this.btn_DigitalPinDriverStrength.Text = global::A2B.Resources._1;
            this.btn_DigitalPinDriverStrength.BackColor = System.Drawing.Color.Transparent;
        }
        //END

        //IRQ_EDGE_PIN_SETTING
        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0x010) == 0)
        {
            this.bt_IRQEdge.Text = global::A2B.Resources.Rising;
            this.bt_IRQEdge.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
        }
        else
        {
            this.bt_IRQEdge.Text = global::A2B.Resources.Falling;
            this.bt_IRQEdge.BackColor = System.Drawing.Color.Transparent;
        }
        //END

        //Interupt_Request_Pin_Driver_Configuration
        if ((lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0x020) == 0)
        {
            // Bit 5 clear shows the tristate text on LightCoral, and bit 5 set shows the pull-up
            // text on LightGreen.
            this.bt_IRQTriState.Text = global::A2B.Resources.IRQ_TriSAct_Lo_;
            this.bt_IRQTriState.BackColor = System.Drawing.Color.LightCoral;
        }
        else
        {
            this.bt_IRQTriState.Text = global::A2B.Resources.IRQ_PullUp;
            this.bt_IRQTriState.BackColor = System.Drawing.Color.LightGreen;
        }
        //END

        if ((lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG & 0x20) == 0)
        {
            // SUSCFG bit 5 gates the whole PLL-sustain group. Clear enables the checkbox; set
            // disables and unchecks it. While it is enabled, bit 4 decides whether the GPIO combo
            // is enabled and bits 2..0 pick its index.
            this.chkBxSustainPLLonGPIO.Enabled = true;
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG & 0x10) == 0)
            {
                this.chkBxSustainPLLonGPIO.Checked = false;
                this.CmbxSustainPLLonGPIO.Enabled = false;
                // Clearing both SelectedIndex and Text leaves the combo blank while it is
                // disabled.
                this.CmbxSustainPLLonGPIO.SelectedIndex = -1;
                this.CmbxSustainPLLonGPIO.Text = "";
            }
            else
            {
                // For example, SUSCFG 0x13 has bit 5 clear and bit 4 set, so the combo is enabled
                // at index 3. The combo needs eight items to accept every three-bit index.
                this.chkBxSustainPLLonGPIO.Checked = true;
                this.CmbxSustainPLLonGPIO.Enabled = true;
                this.CmbxSustainPLLonGPIO.SelectedIndex = (int) ((lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG & (0x07)));
                // The text is built from the resource prefix and the index, so index 3 shows that
                // prefix followed by 3.
                this.CmbxSustainPLLonGPIO.Text = global::A2B.Resources.GPIO + this.CmbxSustainPLLonGPIO.SelectedIndex;
            }
        }
        else
        {
            this.chkBxSustainPLLonGPIO.Checked = false;
            this.chkBxSustainPLLonGPIO.Enabled = false;
            this.CmbxSustainPLLonGPIO.Enabled = false;
            // Only Text is cleared on this path; SelectedIndex is left as it was.
            this.CmbxSustainPLLonGPIO.Text = "";
        }
        // This runs after every GPIO combo and button has been filled, while the custom handlers
        // are still detached.
        UpdateGPIODGeneralView();

        // The part number sets the product text and the cable-length Maximum. AD2420 and AD2429
        // get 5; every other part, including any part not listed, gets 15. The cable-length clamp
        // above sets the same Maximum for slaves before it runs.
        if (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2421)
        {
            this.txtBx_Product.Text = global::A2B.Resources.ADAU2421;
            this.nup_CableLen.Maximum = 15;
        }
        else if (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2422)
        {
            this.txtBx_Product.Text = global::A2B.Resources.ADAU2422;
            this.nup_CableLen.Maximum = 15;
        }
        else if (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423)
        {
            this.txtBx_Product.Text = global::A2B.Resources.ADAU2423;
            this.nup_CableLen.Maximum = 15;
        }
        else if (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425)
        {
            this.txtBx_Product.Text = global::A2B.Resources.ADAU2425;
            this.nup_CableLen.Maximum = 15;
        }
        else if (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2426)
        {
            this.txtBx_Product.Text = global::A2B.Resources.ADAU2426;
            this.nup_CableLen.Maximum = 15;
        }
        else if (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2427)
        {
            this.txtBx_Product.Text = global::A2B.Resources.ADAU2427;
            this.nup_CableLen.Maximum = 15;
        }
        else if (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2420)
        {
            this.txtBx_Product.Text = global::A2B.Resources.ADAU2420;
            // NumericUpDown keeps Value within Minimum..Maximum, so lowering Maximum to 5 here
            // pulls a larger current Value down to 5.
            this.nup_CableLen.Maximum = 5;
        }
        else if (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429)
        {
            this.txtBx_Product.Text = global::A2B.Resources.ADAU2429;
            this.nup_CableLen.Maximum = 5;
        }
        else
        {
            // Any part value not matched above gets the ADAU2428 resource text and a Maximum of
            // 15.
            this.txtBx_Product.Text = global::A2B.Resources.ADAU2428;
            this.nup_CableLen.Maximum = 15;
        }

        //Update the selected version
        if (lclNode.oProperties.nIDRegister.nREG_A2B_VERSION == 1)
        {
            // VERSION 1 and 2 map to the same combo index. Any other value, including 0, shows
            // index 0.
            this.cmBx_Version.SelectedIndex = 1;
        }
        else if (lclNode.oProperties.nIDRegister.nREG_A2B_VERSION == 2)
        {
            this.cmBx_Version.SelectedIndex = 2;
        }
        else
        {
            this.cmBx_Version.SelectedIndex = 0;
        }

        // Both of these boxes are copied directly from lclNode booleans, with no register
        // decoding.
        this.chkBox_IgnoreTranscvrAuth.Checked = lclNode.bIgnoreNodeAuthentication;
        this.analyzerNodeCheckbox.Checked = lclNode.bEnableAnalyzeNode;
        // This runs between the product and version section and the reduced-rate section, still
        // with the custom handlers detached.
        UpdateCustomNodeIdFields();
        // Strobe In01 and Rx bit
        if (((lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x10) >> 4) == 1)
        {
            // I2SRRCTL bits used here: 4 for the strobe button, 0 for valid LSB, 1 for the valid
            // extra bit and 5 for strobe direction. For example, 0x31 enables the strobe, checks
            // valid LSB, leaves the extra bit clear and selects direction index 1.
            this.bt_StrobeinI01.Text = global::A2B.Resources.Enabled;
            this.bt_StrobeinI01.BackColor = System.Drawing.Color.LightGreen;
        }
        else
        {
            this.bt_StrobeinI01.Text = global::A2B.Resources.Disabled;
            this.bt_StrobeinI01.BackColor = System.Drawing.Color.LightCoral;
        }

        // Convert.ToBoolean is true for any nonzero value, so the mask alone decides the state.
        this.chkBox_RRValidLSB.Checked = Convert.ToBoolean(lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x01);
        this.ChkBox_RRValidExtraBit.Checked = Convert.ToBoolean((lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x2) >> 1);
        // Bit 5 gives the strobe direction as index 0 or 1.
        this.cb_StrobeDirection.SelectedIndex = (lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x20) >> 5;
        // The sync offset uses the low two bits, so the combo needs four items.
        this.Cb_RRSyncOffset.SelectedIndex = lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRSOFFS & 0x3;
        // The rate divider is chosen by matching text. The six-bit value's decimal string must
        // equal an item's text to be selected.
        this.cb_RRDIV.SelectedItem = (lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE & 0x3F).ToString();

        // STROBE_OUT_Bit
        if (((lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE & 0x80) >> 7) == 1)
        {
            // I2SRRATE bit 7 drives this button, and bits 5..0 went to the divider combo above;
            // bit 6 is not shown. For example, I2SRRATE 0x84 selects the item whose text is 4 and
            // enables this button.
            this.bt_RROnBus.Text = global::A2B.Resources.Enabled;
            this.bt_RROnBus.BackColor = System.Drawing.Color.LightGreen;
        }
        else
        {
            this.bt_RROnBus.Text = global::A2B.Resources.Disabled;
            this.bt_RROnBus.BackColor = System.Drawing.Color.LightCoral;
        }

        // END 

        // Intialize the Clock Pre-Divider and Divider Factor
        this.cb_PreDivFactor1.SelectedIndex = (lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x20) >> 5;

        // Intiailize Post Divider Factor
        this.cb_PostDivFactor1.SelectedIndex = lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x0F;

        // Intialize the Clock Pre-Divider Factor
        this.cb_PreDivFactor2.SelectedIndex = (lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x20) >> 5;

        // Intiailize Post Divider Factor
        this.cb_PostDivFactor2.SelectedIndex = lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x0F;

        // CLK1CFG bits used here: 3..0 for the post-divider index, 5 for the pre-divider index, 6
        // for invert and 7 for enable. Bit 7 also forced Clock onto GPIO1 earlier in this method.
        if (((lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x80) >> 7) == 1)
        {
            // Check the appropriate CheckBox
            this.chkBx_Clkout1Enable.Checked = true;

            // Enable the Clock Divider 
            this.cb_PreDivFactor1.Enabled = true;
            // The divider combos already have their indices from above; only their Enabled state
            // follows bit 7.
            this.cb_PostDivFactor1.Enabled = true;
            this.bt_Clk1Invert.Enabled = true;

            this.txtBxClk1Out.Enabled = true;

            // Now that this GPIO1 is to function as Clock, others machinery will make this 
            // an output pin.  We should ALSO make this as a clock as far as combos go.

            if (!CmbBx_GPIO1.Items.Contains(global::A2B.Resources.Clock))
            {
                // If Clock was missing when GPIO1 was decoded earlier, IndexOf gave -1 there; this
                // adds the item and selects it. If the item already existed, the earlier selection
                // stands.
                this.CmbBx_GPIO1.Items.Add(global::A2B.Resources.Clock);
                this.CmbBx_GPIO1.SelectedIndex = CmbBx_GPIO1.Items.IndexOf(global::A2B.Resources.Clock);
            }
        }
        else
        {
            // Uncheck the appropriate CheckBox
            this.chkBx_Clkout1Enable.Checked = false;

            // Disable the Clock Divider
            this.cb_PreDivFactor1.Enabled = false;
            // Disabling leaves the divider selections as they are. The invert button's face is set
            // below whatever bit 7 holds.
            this.cb_PostDivFactor1.Enabled = false;
            this.bt_Clk1Invert.Enabled = false;
            this.txtBxClk1Out.Enabled = false;
        }

        // CLK2CFG uses the same layout as CLK1CFG, for the second clock output and GPIO2.
        if (((lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x80) >> 7) == 1)
        {

            this.chkBx_Clkout2Enable.Checked = true;
            // Enable the Clock Divider
            this.cb_PreDivFactor2.Enabled = true;
            this.cb_PostDivFactor2.Enabled = true;
            this.bt_Clk2Invert.Enabled = true;

            this.txtBxClk2Out.Enabled = true;

            // Now that this GPIO2 is to function as Clock, others machinery will make this 
            // an output pin.  We should ALSO make this as a clock as far as combos go.

            if (!CmbBx_GPIO2.Items.Contains(global::A2B.Resources.Clock))
            {
                // Items.Add appends, so Clock lands after the existing items. The GPIO2 interrupt,
                // polarity and output buttons were decided earlier, when the index was -1, and are
                // not recomputed here.
                this.CmbBx_GPIO2.Items.Add(global::A2B.Resources.Clock);
                this.CmbBx_GPIO2.SelectedIndex = CmbBx_GPIO2.Items.IndexOf(global::A2B.Resources.Clock);
            }
        }
        else
        {
            // Uncheck the appropriate CheckBox
            this.chkBx_Clkout2Enable.Checked = false;

            // Disable the Clock Divider
            this.cb_PreDivFactor2.Enabled = false;
            this.cb_PostDivFactor2.Enabled = false;
            this.bt_Clk2Invert.Enabled = false;

            this.txtBxClk2Out.Enabled = false;
        }

        if (((lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x40) >> 6) == 1)
        {
            // Bit 6 of CLK1CFG and CLK2CFG sets the invert faces, which are written even when the
            // matching output is disabled.
            this.bt_Clk1Invert.Text = global::A2B.Resources.Enabled;
            this.bt_Clk1Invert.BackColor = System.Drawing.Color.LightGreen;
        }
        else
        {
            this.bt_Clk1Invert.Text = global::A2B.Resources.Disabled;
            this.bt_Clk1Invert.BackColor = System.Drawing.Color.LightCoral;
        }

        if (((lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x40) >> 6) == 1)
        {
            this.bt_Clk2Invert.Text = global::A2B.Resources.Enabled;
            this.bt_Clk2Invert.BackColor = System.Drawing.Color.LightGreen;
        }
        else
        {
            this.bt_Clk2Invert.Text = global::A2B.Resources.Disabled;
            this.bt_Clk2Invert.BackColor = System.Drawing.Color.LightCoral;
        }

        // The divide factor is (pre index * 30 + 2) * (post index + 1) * 2. Pre index 0 and post
        // index 0 give 4, so the output is 196608000 / 8 = 24576000. Pre index 1 and post index 15
        // give 32 * 16 * 2 = 1024, so the output is 196608000 / 2048 = 96000. Integer division
        // truncates any remainder. The indices come from the combos set above, so those must
        // already hold their final values.
        int divideFactor1 = (cb_PreDivFactor1.SelectedIndex * 30 + 2) * (cb_PostDivFactor1.SelectedIndex + 1) * 2;
        // The post index is 0..15 and the pre index 0 or 1 from the assignments above, so
        // divideFactor1 runs from 4 to 1024. The full divisor therefore runs from 8 to 2048 and is
        // never zero.
        Int32 outputFrequency = 196608000 / (2 * divideFactor1);

        // The text is written even when clock output 1 is disabled, so the disabled box still
        // shows the frequency the current dividers give.
        this.txtBxClk1Out.Text = outputFrequency.ToString();

        // The same formula is used for the second clock output, with that output's pre and post
        // dividers.
        divideFactor1 = (cb_PreDivFactor2.SelectedIndex * 30 + 2) * (cb_PostDivFactor2.SelectedIndex + 1) * 2;
        // For example, pre index 0 and post index 7 give 2 * 8 * 2 = 32, and 196608000 / 64 =
        // 3072000.
        outputFrequency = 196608000 / (2 * divideFactor1);

        this.txtBxClk2Out.Text = outputFrequency.ToString();
        // This runs after every GPIO combo has its final selection, including any Clock item added
        // just above.
        FixFunctionalityForGPIOs();

        // This must stay the last statement. Moving it earlier would let later control assignments
        // run the reattached handlers.
        AssignCustomEvents_GeneralView();
    }
}
}
