/*
 * Event handlers for a node properties form that turn control edits into fields of lclNode and its
 * register mirror, push register changes through UpdateToRegister, and refresh derived read-only
 * count boxes. The upstream and downstream slot handlers share one pattern: scan the checked slot
 * numbers, take the highest slot plus one or the pass-through count, whichever is larger, rebuild
 * four 8-bit masks from scratch, and write each set bit. Bit 0x80 of nREG_A2B_LDNSLOTS is a mode
 * flag and its low seven bits a count, so the downstream handlers split it that way. The custom
 * node ID handlers record where and how the ID is read and parse typed IDs into bytes. Most of
 * them set GraphUtility.IsRegValueChanged and then invoke RegisterView_EventHandler when it is
 * set.
 */
using Analog.Logging;

using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace A2B
{
    public partial class zaltemex42xnodeproperties_win : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only forwards to UpdateAutoFillRegsStatus and does nothing else.
        /// </summary>
        private void chkBxEditAutoFillRegs_CheckedChanged(object sender, EventArgs e)
        {
            UpdateAutoFillRegsStatus();
        }

        private void chkBxAutoConfigNode_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored as 0 or 1, not as a bool. RegisterView_EventHandler is the graph update callback, and it
            // only fires when one is set.
            lclNode.bEnableAutoConfig = (ushort)(chkBxAutoConfigNode.Checked ? 1 : 0);
            if (RegisterView_EventHandler != null)
            {
                NodeProperties.GraphUtility.IsRegValueChanged = true;
                RegisterView_EventHandler.Invoke(null, null);
            }
        }

        /// <summary>
        /// Fills the master and bus address boxes with a fixed pair for each selection and copies
        /// the master value into the combo box text. Indexes 0, 1 and 2 each pick their own pair.
        /// Any other index, including -1 when nothing is selected, takes the last pair.
        /// </summary>
        private void MasterAddrBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MasterAddrBox.SelectedIndex == 0)
            {
                textBoxAdiA2bMasterI2C.Text = "E782";
                textBoxAdiA2bBusI2C.Text = "E7B2";
                MasterAddrBox.Text = "E782";
            }
            else if (MasterAddrBox.SelectedIndex == 1)
            {
                textBoxAdiA2bMasterI2C.Text = "37BC";
                textBoxAdiA2bBusI2C.Text = "288E";
                MasterAddrBox.Text = "37BC";
            }
            else if (MasterAddrBox.SelectedIndex == 2)
            {
                textBoxAdiA2bMasterI2C.Text = "37C8";
                textBoxAdiA2bBusI2C.Text = "37CC";
                MasterAddrBox.Text = "37C8";
            }
            else
            {
                textBoxAdiA2bMasterI2C.Text = "37D0";
                textBoxAdiA2bBusI2C.Text = "37D4";
                MasterAddrBox.Text = "37D0";
            }
        }

        /// <summary>
        /// Rebuilds the upstream consume masks from the checked slot numbers and refreshes the
        /// derived counts. Checked items must be integer text, since int.Parse throws on anything
        /// else. Example: with slots 3 and 10 checked and nREG_A2B_UPSLOTS at 12, the max is 10 and
        /// the received count is 11, raised to 12. UPMASK0 becomes 0x08 and UPMASK1 becomes 0x04.
        /// </summary>
        private void chklbxUpslotsToConsume_SelectedIndexChanged(object sender, EventArgs e)
        {
            int n = 0;
            int nCheckcount = 0;
            int nOldSelectedIndex = chklbxUpslotsToConsume.SelectedIndex;
            int u = 0;
            int nUpslotsIncModeBoth = 0;

            // The highest checked slot sets the span, not the number of checked items. It stays 0
            // when nothing is checked.
            for (int i = 0; i < chklbxUpslotsToConsume.CheckedItems.Count; i++)
            {
                int m = int.Parse(chklbxUpslotsToConsume.CheckedItems[i].ToString());
                if (nCheckcount < m)
                {
                    nCheckcount = m;
                }
            }
            nUpslotsIncModeBoth = nCheckcount;
            // Adding one turns the highest zero-based slot into a slot count. With nothing checked
            // the count stays 0.
            if (chklbxUpslotsToConsume.CheckedItems.Count > 0)
            {
                nUpslotsIncModeBoth += 1;
            }
            // The received count is never below the pass-through count.
            if (lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS > nUpslotsIncModeBoth)
            {
                nUpslotsIncModeBoth = lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS;
            }
            txtBxUpSlotsRxAtB.Text = nUpslotsIncModeBoth.ToString();
            txtBxUpSlotsTxAtA.Text = (lclNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS + lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS).ToString();
            txtBxUpSlotsMax.Text = nCheckcount.ToString();
            // SelectedIndex is -1 when no item is selected, and the count box then keeps its old
            // text.
            if (nOldSelectedIndex != -1)
            {
                txtBxUpSlotsCount.Text = chklbxUpslotsToConsume.CheckedItems.Count.ToString();
            }
            // All four masks are cleared first so unchecked slots drop out. Only checked slots are
            // ORed back in.
            lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK0 = 0;
            lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK1 = 0;
            lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK2 = 0;
            lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK3 = 0;
            for (int j = 0; j < chklbxUpslotsToConsume.CheckedItems.Count; j++)
            {
                n = int.Parse(chklbxUpslotsToConsume.CheckedItems[j].ToString());
                // Slot n goes to mask n / 8 at bit n % 8: 0-7 go to mask 0, 8-15 to mask 1, 16-23
                // to mask 2, and 24 and up to mask 3. For example, slot 19 sets bit 3 of mask 2.
                if (n < 8)
                {
                    u = n % 8;
                    lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK0 |= (ushort)(1 << u);
                    // Each write passes index 96 to 99 according to the mask. The single bit goes
                    // as the second argument and that bit, masked from the updated field, as the
                    // third.
                    UpdateToRegister(96, (ushort)(1 << u), (ushort)(lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK0 & (1 << u)),true);
                    continue;
                }
                if (n < 16)
                {
                    u = n % 8;
                    lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK1 |= (ushort)(1 << u);
                    UpdateToRegister(97, (ushort)(1 << u), (ushort)(lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK1 & (1 << u)),true);
                }
                else if (n < 24)
                {
                    u = n % 8;
                    lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK2 |= (ushort)(1 << u);
                    UpdateToRegister(98, (ushort)(1 << u), (ushort)(lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK2 & (1 << u)),true);
                }
                else
                {
                    u = n % 8;
                    lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK3 |= (ushort)(1 << u);
                    UpdateToRegister(99, (ushort)(1 << u), (ushort)(lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK3 & (1 << u)),true);
                }
            }
        }

        /// <summary>
        /// Mirrors the upstream handler for downstream slots and writes indexes 101 to 104. Here
        /// the third argument is the whole accumulated mask field, not only the new bit. The
        /// received count comes from UpdateTxtBxDownSlotsRxAtASlotConfig.
        /// </summary>
        private void chklbxDownslotsToConsume_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nMaxSlot = 0;
            int nOldSelectedIndex = chklbxDownslotsToConsume.SelectedIndex;
            for (int i = 0; i < chklbxDownslotsToConsume.CheckedItems.Count; i++)
            {
                int nSlot = int.Parse(chklbxDownslotsToConsume.CheckedItems[i].ToString());
                if (nMaxSlot < nSlot)
                {
                    nMaxSlot = nSlot;
                }
            }
            // The received count uses only the checked items and the register fields, not the
            // masks, so it can be computed before the masks are rebuilt.
            UpdateTxtBxDownSlotsRxAtASlotConfig();
            txtBxDownSlotsMax.Text = nMaxSlot.ToString();
            if (nOldSelectedIndex != -1)
            {
                txtBxDownSlotsCount.Text = chklbxDownslotsToConsume.CheckedItems.Count.ToString();
            }
            lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0 = 0;
            lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1 = 0;
            lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2 = 0;
            lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3 = 0;
            for (int j = 0; j < chklbxDownslotsToConsume.CheckedItems.Count; j++)
            {
                int k = int.Parse(chklbxDownslotsToConsume.CheckedItems[j].ToString());
                // Same slot-to-mask mapping as upstream. For example, slot 27 sets bit 3 of mask
                // 3.
                if (k < 8)
                {
                    k %= 8;
                    lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0 |= (ushort)(1 << k);
                    UpdateToRegister(101, (ushort)(1 << k), lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0, true);
                    continue;
                }
                if (k < 16)
                {
                    k %= 8;
                    lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1 |= (ushort)(1 << k);
                    UpdateToRegister(102, (ushort)(1 << k), lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1,true);
                }
                else if (k < 24)
                {
                    k %= 8;
                    lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2 |= (ushort)(1 << k);
                    UpdateToRegister(103, (ushort)(1 << k), lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2,true);
                }
                else
                {
                    k %= 8;
                    lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3 |= (ushort)(1 << k);
                    UpdateToRegister(104, (ushort)(1 << k), lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3,true);
                }
            }
        }

        private void nudUpSlotsOffset_ValueChanged(object sender, EventArgs e)
        {
            // The decimal Value is cast to ushort, which drops any fraction, and the whole field
            // is written with ushort.MaxValue as the second argument.
            lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPOFFSET = (ushort)nudUpSlotsOffset.Value;
            UpdateToRegister(100, ushort.MaxValue, lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPOFFSET, true);
        }

        private void nudDnSlotsOffset_ValueChanged(object sender, EventArgs e)
        {
            lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNOFFSET = (ushort)nudDnSlotsOffset.Value;
            UpdateToRegister(105, ushort.MaxValue, lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNOFFSET, true);
        }
        /// <summary>
        /// The effective up offset is the extra value the user entered plus
        /// lclNode.AutoCalcUpOffset, for example 2 + 5 = 7. No register is written directly here;
        /// the sum goes through nudUpSlotsOffset. The sum must lie within that control's Minimum
        /// and Maximum, or the assignment throws.
        /// </summary>
        private void nudAdditionalUpSlotsOffset_ValueChanged(object sender, EventArgs e)
        {
            lclNode.AdditionalUpOffset = (ushort)nudAdditionalUpOffset.Value;
            nudUpSlotsOffset.Value = lclNode.AdditionalUpOffset + lclNode.AutoCalcUpOffset;
        }
        /// <summary>
        /// Same as the up case: the extra down offset plus lclNode.AutoCalcDnOffset is set on
        /// nudDnSlotsOffset.
        /// </summary>
        private void nudAdditionalDnSlotsOffset_ValueChanged(object sender, EventArgs e)
        {
            lclNode.AdditionalDnOffset = (ushort)nudAdditionalDownOffset.Value;
            nudDnSlotsOffset.Value = lclNode.AdditionalDnOffset + lclNode.AutoCalcDnOffset;
        }
        /// <summary>
        /// Writes the pass-through count to index 14, then recomputes the received count from the
        /// checked items in the same way as the upstream slot handler. Example: with highest
        /// checked slot 5 and pass-up 3 the result is 6; with pass-up 9 it is 9.
        /// </summary>
        private void nudPassUp_ValueChanged(object sender, EventArgs e)
        {
            lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = (ushort)nudPassUp.Value;
            UpdateToRegister(14, ushort.MaxValue, lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS, true);
            int nMaxSlot = 0;
            int nSlotsRxAtB = 0;
            for (int i = 0; i < chklbxUpslotsToConsume.CheckedItems.Count; i++)
            {
                int nSlot = int.Parse(chklbxUpslotsToConsume.CheckedItems[i].ToString());
                if (nMaxSlot < nSlot)
                {
                    nMaxSlot = nSlot;
                }
            }
            nSlotsRxAtB = nMaxSlot;
            if (chklbxUpslotsToConsume.CheckedItems.Count > 0)
            {
                nSlotsRxAtB += 1;
            }
            if (lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS > nSlotsRxAtB)
            {
                nSlotsRxAtB = lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS;
            }
            txtBxUpSlotsRxAtB.Text = nSlotsRxAtB.ToString();
            // The transmitted count is the local contribution plus the pass-through count, for
            // example LUPSLOTS 2 + UPSLOTS 4 = 6.
            txtBxUpSlotsTxAtA.Text = (lclNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS + lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS).ToString();
        }

        /// <summary>
        /// Writes the pass-through count to index 13, then refreshes both downstream derived boxes.
        /// </summary>
        private void nudPassDn_ValueChanged(object sender, EventArgs e)
        {
            lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = (ushort)nudPassDn.Value;
            UpdateToRegister(13, ushort.MaxValue, lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS, true);
            UpdateTxtBxDownSlotsRxAtASlotConfig();
            // With bit 0x80 clear, only the pass-through count is shown. With it set, the low
            // seven bits of LDNSLOTS are added, so DNSLOTS 4 and LDNSLOTS 0x83 show 7.
            if ((lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x80) == 0)
            {
                txtBxDownSlotsTxAtB.Text = lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS.ToString();
                return;
            }
            txtBxDownSlotsTxAtB.Text = (lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS + (lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x7F)).ToString();
        }

        private void nudUpSlotContribute_ValueChanged(object sender, EventArgs e)
        {
            // Writes the local upstream contribution to index 12 and refreshes the transmitted
            // total.
            lclNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS = (ushort)nudUpSlotContribute.Value;
            UpdateToRegister(12, ushort.MaxValue, lclNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS, true);
            txtBxUpSlotsTxAtA.Text = (lclNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS + lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS).ToString();
        }

        private void nudDnSlotContribute_ValueChanged(object sender, EventArgs e)
        {
            // Keeps only the 0x80 flag, then ORs in the new count, so the flag survives a count
            // change: 0x85 with a new value of 3 becomes 0x83.
            lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS &= 128;
            lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS |= (ushort)nudDnSlotContribute.Value;
            UpdateToRegister(11, ushort.MaxValue, lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS, true);
            if ((lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x80) == 0)
            {
                txtBxDownSlotsTxAtB.Text = lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS.ToString();
            }
            else
            {
                txtBxDownSlotsTxAtB.Text = (lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS + (lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x7F)).ToString();
            }
            // The received box is refreshed after the register field changes, so it reads the new
            // count.
            UpdateTxtBxDownSlotsRxAtASlotConfig();
        }
        /// <summary>
        /// Sets or clears bit 0x80 of LDNSLOTS and switches the UI between the consume list and the
        /// broadcast count, enabling one and disabling the other.
        /// </summary>
        private void chkBxDnConsumeViaMask_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBxDnConsumeViaMask.Checked)
            {
                lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS |= 128;
                lblDwnSlotsContributeORConsume.Text = "Slots Consumed:                      ";
                chklbxDownslotsToConsume.Enabled = true;
                chklbxDownslotsToConsume.BackColor = Color.White;
                nup_BroadcastDowstreamSlots.Enabled = false;
            }
            else
            {
                lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS &= 127;
                lblDwnSlotsContributeORConsume.Text = "Slots Consumed (Downstream Node Mixing)   ";
                chklbxDownslotsToConsume.Enabled = false;
                chklbxDownslotsToConsume.BackColor = Color.LightGray;
                nup_BroadcastDowstreamSlots.Enabled = true;
            }
            // Only bit 0x80 is written, with 128 as the second argument; the low count bits are
            // not sent from here.
            UpdateToRegister(11, 128, (ushort)(lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 128), true);
            UpdateTxtBxDownSlotsRxAtASlotConfig();
            if ((lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x80) == 0)
            {
                txtBxDownSlotsTxAtB.Text = lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS.ToString();
                return;
            }
            txtBxDownSlotsTxAtB.Text = (lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS + (lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x7F)).ToString();
        }

        /// <summary>
        /// Sets the downstream received count. When the mask check box is checked, the count is the
        /// highest checked slot plus one, raised to DNSLOTS if that is larger; slots 0 and 5 with
        /// DNSLOTS 4 give 6. Otherwise it is DNSLOTS plus the low seven bits of LDNSLOTS, for
        /// example 4 + 3 = 7. The branch is chosen by the check box, not by reading bit 0x80.
        /// </summary>
        private void UpdateTxtBxDownSlotsRxAtASlotConfig()
        {
            int nCount = 0;
            int nDownSlots = 0;

            for (int i = 0; i < chklbxDownslotsToConsume.CheckedItems.Count; i++)
            {
                int m = int.Parse(chklbxDownslotsToConsume.CheckedItems[i].ToString());
                if (nCount < m)
                {
                    nCount = m;
                }
            }

            if (chkBxDnConsumeViaMask.Checked)
            {
                nDownSlots = nCount;
                if (chklbxDownslotsToConsume.CheckedItems.Count > 0)
                {
                    nDownSlots += 1;
                }
                if (lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS > nDownSlots)
                {
                    nDownSlots = lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
                }
                txtBxDownSlotsRxAtA.Text = nDownSlots.ToString();
                return;
            }
            txtBxDownSlotsRxAtA.Text = (lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS + (lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x7F)).ToString();

        }

        /// <summary>
        /// Enables the upstream list and recomputes only the upstream received count, the same way
        /// as the upstream slot handler. Masks and registers are left untouched.
        /// </summary>
        private void chkBxUpConsumeViaMask_CheckedChanged(object sender, EventArgs e)
        {
            chklbxUpslotsToConsume.Enabled = true;
            chklbxUpslotsToConsume.BackColor = Color.White;
            int nCheckcount = 0;
            int nUpslotsIncModeBoth = 0;

            for (int i = 0; i < chklbxUpslotsToConsume.CheckedItems.Count; i++)
            {
                int m = int.Parse(chklbxUpslotsToConsume.CheckedItems[i].ToString());
                if (nCheckcount < m)
                {
                    nCheckcount = m;
                }
            }
            nUpslotsIncModeBoth = nCheckcount;
            if (chklbxUpslotsToConsume.CheckedItems.Count > 0)
            {
                nUpslotsIncModeBoth += 1;
            }
            if (lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS > nUpslotsIncModeBoth)
            {
                nUpslotsIncModeBoth = lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS;
            }
            txtBxUpSlotsRxAtB.Text = nUpslotsIncModeBoth.ToString();
        }

        private void nup_BroadcastDownStreamValueChanged(object sender, EventArgs e)
        {
            // Writes the broadcast downstream count to index 10 as a whole field.
            lclNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS = (ushort)nup_BroadcastDowstreamSlots.Value;
            UpdateToRegister(10, ushort.MaxValue, lclNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS, true);
        }

        /// <summary>
        /// Looks for the open form whose Name is the project name followed by the node name and
        /// calls its btnRefresh_Click, for whichever of the three node form types it is. It stops
        /// at the first match of a known type or after 25 forms have been examined. A form with a
        /// matching name but another type is passed over.
        /// </summary>
        public void RefreshNodePropertiesWin(string sProjectName, NodeProperties.ADI_A2B_NODE pNode)
        {
            FormCollection fc = Application.OpenForms;
            int i = 0;
            foreach (Form frm in fc)
            {
                if (frm.Name == sProjectName + pNode.NodeName)
                {
                    if (frm is adi_a2b_nodeproperties_win)
                    {
                        ((adi_a2b_nodeproperties_win)frm).btnRefresh_Click(null, null);
                        break;
                    }
                    else if (frm is zaltemex42xnodeproperties_win)
                    {
                        ((zaltemex42xnodeproperties_win)frm).btnRefresh_Click(null, null);
                        break;
                    }
                    else if (frm is zaltemex43xnodeproperties_win)
                    {
                        ((zaltemex43xnodeproperties_win)frm).btnRefresh_Click(null, null);
                        break;
                    }
                }
                i++;
                if (i >= 25)
                    break;
            }
        }

        /// <summary>
        /// The order is device properties, then the general register view, then the CalcBandwidth_EventHandler callback,
        /// then the stream view. CalcBandwidth_EventHandler is invoked without a null check, so it must be set before a
        /// refresh.
        /// </summary>
        public void btnRefresh_Click(object sender, EventArgs e)
        {
            UpdateDevicePropertiesWin(ref lclNode);
            UpdateGeneralViewRegisters(ref lclNode);
            CalcBandwidth_EventHandler.Invoke(null, null);
            node_stream_info.loadNodeLevelStreamView(lclNode);
        }

        private void chkBxDisableSlotAutoCalc_CheckedChanged(object sender, EventArgs e)
        {
            // bAutoSlotCalc is the inverse of the check box. When there are no shared
            // StreamSettings nothing changes, including the enable states. The manual slot groups
            // and the additional-offset inputs are never enabled at the same time.
            if (NodeProperties.ADI_A2B_SharedObjects.StreamSettings != null)
            {
                NodeProperties.ADI_A2B_SharedObjects.StreamSettings.bAutoSlotCalc = !chkBxDisableSlotAutoCalc.Checked;
                if (chkBxDisableSlotAutoCalc.Checked)
                {
                    gpBxDownSlotEnhance.Enabled = true;
                    gpBxUpSlotEnhance.Enabled = true;
                    nudAdditionalDownOffset.Enabled = false;
                    nudAdditionalUpOffset.Enabled = false;
                    tb_GviewSlotEnhance.BackColor = Color.MintCream;
                }
                else
                {
                    gpBxDownSlotEnhance.Enabled = false;
                    gpBxUpSlotEnhance.Enabled = false;
                    nudAdditionalDownOffset.Enabled = true;
                    nudAdditionalUpOffset.Enabled = true;
                    tb_GviewSlotEnhance.BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// UpdateCustomNodeIdFields runs only when enabling. Disabling hides the group without
        /// touching the other custom ID fields. The register view is notified in both cases.
        /// </summary>
        private void chkBox_CutmNodeId_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBox_CutmNodeId.Checked == true)
            {
                grpBox_CustomNodeId.Visible = true;
                lclNode.oCustomNodeID.bEnableNodeId = true;
                lblReadFrm.Visible = true;
                UpdateCustomNodeIdFields();
            }
            else
            {
                lblReadFrm.Visible = false;
                grpBox_CustomNodeId.Visible = false;
                lclNode.oCustomNodeID.bEnableNodeId = false;
            }
            if (RegisterView_EventHandler != null)
            {
                NodeProperties.GraphUtility.IsRegValueChanged = true;
                RegisterView_EventHandler.Invoke(null, null);
            }
        }

        /// <summary>
        /// Fills the ID box from the stored bytes in the stored format. An empty string ID falls
        /// back to the node name. Setting Text raises TextChanged, just as a user edit would. When
        /// unchecked, the handler only clears the flag, and the register view is notified only when
        /// the button is checked.
        /// </summary>
        private void radioBtn_Memory_CheckedChanged(object sender, EventArgs e)
        {
            if (radioBtn_Memory.Checked == true)
            {
                grpBox_NodeIdFrmMem.Visible = true;
                lclNode.oCustomNodeID.bReadFromMem = true;
                if (lclNode.oCustomNodeID.bStringNodeId == true)
                {
                    txtBox_NodeId.Text = GetByteArrayAsCharString(lclNode.oCustomNodeID.NodeId);
                    if (txtBox_NodeId.Text == "")
                    {
                        txtBox_NodeId.Text = lclNode.NodeName;
                    }
                    rdNodeIdString.Checked = true;
                }
                else
                {
                    txtBox_NodeId.Text = GetByteArrayAsNumberString(lclNode.oCustomNodeID.NodeId);
                    rdNodeIdNumber.Checked = true;
                }

                if (RegisterView_EventHandler != null)
                {
                    NodeProperties.GraphUtility.IsRegValueChanged = true;
                    RegisterView_EventHandler.Invoke(null, null);
                }
            }
            else
            {
                grpBox_NodeIdFrmMem.Visible = false;
                lclNode.oCustomNodeID.bReadFromMem = false;
            }
        }

        /// <summary>
        /// The GPIO group is placed at a fixed location when shown. Unchecking hides it and clears
        /// the flag without notifying the register view.
        /// </summary>
        private void radioBtn_GpioPins_CheckedChanged(object sender, EventArgs e)
        {
            if (radioBtn_GpioPins.Checked == true)
            {
                grpBox_NodeIdFrmGPIO.Visible = true;
                grpBox_NodeIdFrmGPIO.Location = new Point(21, 39);
                lclNode.oCustomNodeID.bReadFromGpio = true;
                if (RegisterView_EventHandler != null)
                {
                    NodeProperties.GraphUtility.IsRegValueChanged = true;
                    RegisterView_EventHandler.Invoke(null, null);
                }
            }
            else
            {
                grpBox_NodeIdFrmGPIO.Visible = false;
                lclNode.oCustomNodeID.bReadFromGpio = false;
            }
        }

        /// <summary>
        /// Mailbox mode reuses the memory group but hides its device address, width and address
        /// inputs and shows the timeout input instead.
        /// </summary>
        private void radioBtn_Mailbox_CheckedChanged(object sender, EventArgs e)
        {
            if (radioBtn_Mailbox.Checked == true)
            {
                grpBox_NodeIdFrmMem.Visible = true;
                label68.Visible = false;
                label69.Visible = false;
                label74.Visible = false;
                label71.Visible = false;
                numUpDwn_RdMemDevAddr.Visible = false;
                cmbBox_RdMemAddrWidth.Visible = false;
                numUpDwn_RdMemAddr.Visible = false;
                lblRqMailbxTimeout.Visible = true;
                nup_MailBxTimeOut.Visible = true;
                lblQmarkTip.Visible = true;
                // NumericUpDown throws ArgumentOutOfRangeException when the stored timeout lies
                // outside its range, and 50 is used in that case.
                try
                {
                    nup_MailBxTimeOut.Value = lclNode.oCustomNodeID.nMaxTimeOut;
                }
                catch
                {
                    nup_MailBxTimeOut.Value = 50;
                }
                lclNode.oCustomNodeID.bReadFromMailbox = true;
                // Both mailbox control fields get fixed values while mailbox mode is on and are
                // set to zero when it is off.
                lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0CTL = 0x3D;
                lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1CTL = 0x3F;

                if (RegisterView_EventHandler != null)
                {
                    NodeProperties.GraphUtility.IsRegValueChanged = true;
                    RegisterView_EventHandler.Invoke(null, null);
                }
            }
            else
            {
                label68.Visible = true;
                label69.Visible = true;
                label74.Visible = true;
                label71.Visible = true;
                numUpDwn_RdMemDevAddr.Visible = true;
                cmbBox_RdMemAddrWidth.Visible = true;
                numUpDwn_RdMemAddr.Visible = true;
                lblRqMailbxTimeout.Visible = false;
                nup_MailBxTimeOut.Visible = false;
                lblQmarkTip.Visible = false;
                grpBox_NodeIdFrmMem.Visible = false;
                lclNode.oCustomNodeID.bReadFromMailbox = false;
                lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0CTL = 0X00;
                lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1CTL = 0X00;
            }
        }

        /// <summary>
        /// Indexes 1 to 4 select 2, 4, 6 or 8 hex digits, with maxima 255, 65535, 16777215 and
        /// 4294967295. The caret position is the digit count plus two for the 0x prefix. Index 0 or
        /// -1 sets zero digits and a maximum of 0. Example: index 2 shows the address as 0x plus
        /// four digits, with the caret at 6.
        /// </summary>
        private void cmbBox_RdMemAddrWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nSelectedAddrWidth = 0;
            lclNode.oCustomNodeID.nMemDevAddrWidth = ((ComboBox)sender).SelectedIndex;
            nSelectedAddrWidth = ((ComboBox)sender).SelectedIndex;
            string sHex = "";
            int nSelecTextLen = 4;

            switch (nSelectedAddrWidth)
            {
                case 4:
                    nSelecTextLen = 10;
                    numUpDwn_RdMemAddr.m_nHexLength = 8;
                    numUpDwn_RdMemAddr.Maximum = 4294967295;
                    break;
                case 3:
                    nSelecTextLen = 8;
                    numUpDwn_RdMemAddr.m_nHexLength = 6;
                    numUpDwn_RdMemAddr.Maximum = 16777215;
                    break;
                case 2:
                    nSelecTextLen = 6;
                    numUpDwn_RdMemAddr.m_nHexLength = 4;
                    numUpDwn_RdMemAddr.Maximum = 65535;
                    break;
                case 1:
                    nSelecTextLen = 4;
                    numUpDwn_RdMemAddr.m_nHexLength = 2;
                    numUpDwn_RdMemAddr.Maximum = 255;
                    break;
                default:
                    nSelecTextLen = 0;
                    numUpDwn_RdMemAddr.m_nHexLength = 0;
                    numUpDwn_RdMemAddr.Maximum = 0;
                    break;
            }

            // The text is reformatted after the range change so it shows the new padded width.
            sHex = Convert.ToInt64(numUpDwn_RdMemAddr.Value).ToString("X" + numUpDwn_RdMemAddr.m_nHexLength);
            numUpDwn_RdMemAddr.Text = "0x" + sHex;
            numUpDwn_RdMemAddr.Select(nSelecTextLen, 0);

            if (RegisterView_EventHandler != null)
            {
                NodeProperties.GraphUtility.IsRegValueChanged = true;
                RegisterView_EventHandler.Invoke(null, null);
            }
        }

        private void numUpDwn_RdMemAddr_ValueChanged(object sender, EventArgs e)
        {
            // Convert.ToUInt32 rounds the decimal value, which is bounded by the Maximum set in
            // the width handler.
            lclNode.oCustomNodeID.nMemAddr = Convert.ToUInt32(numUpDwn_RdMemAddr.Value);
            if (RegisterView_EventHandler != null)
            {
                NodeProperties.GraphUtility.IsRegValueChanged = true;
                RegisterView_EventHandler.Invoke(null, null);
            }
        }

        /// <summary>
        /// The device address box is always two hex digits with a maximum of 255, and the caret
        /// goes after 0x and both digits. That bound lets Convert.ToByte take the value.
        /// </summary>
        private void numUpDwn_RdMemDevAddr_ValueChanged(object sender, EventArgs e)
        {
            int nSelecTextLen = 0;
            string sHex = "";
            nSelecTextLen = 4;
            numUpDwn_RdMemDevAddr.m_nHexLength = 2;
            numUpDwn_RdMemDevAddr.Maximum = 255;
            sHex = Convert.ToInt64(numUpDwn_RdMemDevAddr.Value).ToString("X" + numUpDwn_RdMemDevAddr.m_nHexLength);
            numUpDwn_RdMemDevAddr.Text = "0x" + sHex;
            numUpDwn_RdMemDevAddr.Select(nSelecTextLen, 0);

            lclNode.oCustomNodeID.nMemDevAddr = Convert.ToByte(numUpDwn_RdMemDevAddr.Value);
            if (RegisterView_EventHandler != null)
            {
                NodeProperties.GraphUtility.IsRegValueChanged = true;
                RegisterView_EventHandler.Invoke(null, null);
            }
        }

        /// <summary>
        /// Parses hex text into bytes two digits at a time and pads odd lengths with a leading 0,
        /// so ABC becomes 0ABC and then 0x0A, 0xBC. Empty text gives an empty array. On any parse
        /// error, including a non-hex digit or null input, it shows the message and returns null,
        /// so callers must check for null.
        /// </summary>
        public static byte[] StringToByteArray(string hexString)
        {
            string newHexString = "";
            byte[] data = null;

            try
            {
                if (hexString.Length % 2 != 0)
                {
                    newHexString = "0" + hexString;
                }
                else
                {
                    newHexString = hexString;
                }
                data = Enumerable.Range(0, newHexString.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(newHexString.Substring(x, 2), 16)).ToArray();
            }
            catch (Exception ex)
            {
                SigmaMessageBox.Show(ex.Message);
            }
            return data;
        }

        /// <summary>
        /// String IDs store the ASCII bytes of the text, and Encoding.ASCII turns characters
        /// outside ASCII into '?'. Number IDs are parsed as hex after 0x or 0X is dropped. In both
        /// cases the register view is notified afterwards.
        /// </summary>
        private void txtBox_NodeId_TextChanged(object sender, EventArgs e)
        {
            if (lclNode.oCustomNodeID.bStringNodeId == true)
            {
                lclNode.oCustomNodeID.NodeId = Encoding.ASCII.GetBytes(txtBox_NodeId.Text);
                lclNode.oCustomNodeID.nNodeIdLen = Encoding.ASCII.GetByteCount(txtBox_NodeId.Text);
            }
            else
            {
                // Assigning Text here raises TextChanged again. The nested call parses the
                // stripped text, and this outer call then parses it a second time.
                if (txtBox_NodeId.Text.Contains("0x"))
                {
                    txtBox_NodeId.Text = txtBox_NodeId.Text.Replace("0x", "");
                }
                if (txtBox_NodeId.Text.Contains("0X"))
                {
                    txtBox_NodeId.Text = txtBox_NodeId.Text.Replace("0X", "");
                }

                try
                {
                    byte[] nNodeId = StringToByteArray(txtBox_NodeId.Text);
                    if (nNodeId != null)
                    {
                        lclNode.oCustomNodeID.NodeId = nNodeId;
                        lclNode.oCustomNodeID.nNodeIdLen = nNodeId.Length;
                    }
                    else
                    {
                        // When the text cannot be parsed, the box is reset from the last stored
                        // ID, and that assignment raises TextChanged again.
                        txtBox_NodeId.Text = GetByteArrayAsNumberString(lclNode.oCustomNodeID.NodeId);
                    }
                }
                catch (Exception)
                {

                }
            }

            if (RegisterView_EventHandler != null)
            {
                NodeProperties.GraphUtility.IsRegValueChanged = true;
                RegisterView_EventHandler.Invoke(null, null);
            }
        }
    }
}
