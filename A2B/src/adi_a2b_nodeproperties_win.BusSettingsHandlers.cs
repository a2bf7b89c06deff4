/*
 * Event handlers for the node properties form that turn control changes into bit edits on the
 * selected node's cached register values in lclNode.oProperties, then push those values through
 * UpdateToRegister. Dropdowns set multi-bit fields by masking out the old bits and ORing in the
 * selected index. Two-state buttons carry their next action as text ("Enable" or "Disable"), so
 * that text is both the shown state and the branch key. Handlers that change DATCTL or SLOTFMT
 * write NODEADR 0 first and CONTROL 1 after the register; the others write only their own
 * register. The response-cycle and cable-length handlers also read or change other nodes in the
 * shared A2BGraph.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;

namespace A2B
{
    /// <summary>
    /// This is the form class for Node properties
    /// </summary>
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Globalization;
    using Analog.Logging;

    public partial class adi_a2b_nodeproperties_win : Form
    {
        /// <summary>
        /// Shared Leave handler for combo boxes whose typed text must match one of their listed
        /// items.
        /// </summary>
        private void ComboBox_Leave(object sender, EventArgs e)
        {
            // Text that is empty or not in the item list is rejected and cleared; the Focus call
            // then keeps the user in the box, so Leave runs again on the next exit until a listed
            // value is picked.
            if (((ComboBox)sender).Items.Contains(((ComboBox)sender).Text.ToString()) == false
                || ((ComboBox)sender).Text.ToString() == "")
            {
                SigmaMessageBox.Show("Selected Master not exist, Please Selet another one....");
                ((ComboBox)sender).Text = "";
                ((ComboBox)sender).Focus();
            }
        }

        /// <summary>
        /// Puts the selected index into bit 2 of the cached PLLCTL value and writes PLLCTL.
        /// </summary>
        private void cb_PLLTimeBase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 251 (0xFB) clears only bit 2 before the shifted index is ORed in; e.g. PLLCTL 0x07
            // with index 0 gives 0x03, and index 1 gives 0x07.
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 251) | (cb_PLLTimeBase.SelectedIndex) << 2);
            UpdateToRegister(ref this.lclNode, (byte)NodeProperties.ADI_A2B_REGISTERS.REG_A2B_PLLCTL, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL);
        }

        /// <summary>
        /// Puts the selected index into bits 0 and 1 of the cached PLLCTL value and writes PLLCTL.
        /// </summary>
        private void cb_BCLKRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 252 (0xFC) clears bits 0 and 1; e.g. PLLCTL 0x06 with index 1 gives 0x05.
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 252) | (cb_BCLKRate.SelectedIndex));
            UpdateToRegister(ref this.lclNode, (byte)NodeProperties.ADI_A2B_REGISTERS.REG_A2B_PLLCTL, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL);
        }

        /// <summary>
        /// Puts the selected index into bit 0 of the cached I2CCFG value and writes I2CCFG.
        /// </summary>
        private void cb_I2CInterfaceFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 254 (0xFE) clears bit 0 only, so bits 1 and 2, set by the early-ack and superframe
            // handlers, are kept.
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 254) | (cb_I2CInterfaceFrequency.SelectedIndex));
            UpdateToRegister(ref this.lclNode, (byte)NodeProperties.ADI_A2B_REGISTERS.REG_A2B_I2CCFG, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG);
        }

        /// <summary>
        /// Puts the selected index into bit 2 of I2CCFG, the same bit position the PLL time base
        /// handler uses in PLLCTL.
        /// </summary>
        private void cb_SuperframeRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // E.g. I2CCFG 0x03 with index 1 gives (0x03 & 0xFB) | 0x04 = 0x07.
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 251) | (cb_SuperframeRate.SelectedIndex) << 2);
            UpdateToRegister(ref this.lclNode, (byte)NodeProperties.ADI_A2B_REGISTERS.REG_A2B_I2CCFG, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG);
        }

        /// <summary>
        /// Toggles bit 1 of DATCTL; the button text names the action a click will take, so
        /// "Disable" means the bit is currently set.
        /// </summary>
        private void bt_upstreamEnable_Click(object sender, EventArgs e)
        {
            if (bt_upstreamEnable.Text == "Disable")
            {
                bt_upstreamEnable.Text = "Enable";
                bt_upstreamEnable.BackColor = Color.LightCoral;
                // 0xFD clears bit 1 and leaves bit 0, the downstream bit, as it was.
                lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL &= 0xFD;
                // A downstream button that reads "Enable" means bit 0 is clear, so both directions
                // are now off; the user is only warned, and the cleared bit is still written
                // below.
                if (bt_downstreamEnable.Text == "Enable")
                {
                    SigmaMessageBox.Show("One of the upstream and downstream \ndata transfers are must to be enable...", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else if (bt_upstreamEnable.Text == "Enable")
            {
                bt_upstreamEnable.Text = "Disable";
                bt_upstreamEnable.BackColor = Color.LightGreen;
                lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL |= 1 << 1;
            }

            // NODEADR is written with 0 before DATCTL and CONTROL with 1 after it; the same
            // three-write order follows every DATCTL and SLOTFMT change in this class.
            UpdateToRegister(ref this.lclNode, (byte)NodeProperties.ADI_A2B_REGISTERS.REG_A2B_NODEADR, 0);
            UpdateToRegister(ref this.lclNode, (byte)NodeProperties.ADI_A2B_REGISTERS.REG_A2B_DATCTL, lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL);
            UpdateToRegister(ref this.lclNode, (byte)NodeProperties.ADI_A2B_REGISTERS.REG_A2B_CONTROL, 1);
        }

        /// <summary>
        /// Mirror of the upstream handler for bit 0 of DATCTL, with the same warning when both
        /// directions end up off.
        /// </summary>
        private void bt_downstreamEnable_Click(object sender, EventArgs e)
        {
            if (bt_downstreamEnable.Text == "Disable")
            {
                bt_downstreamEnable.Text = "Enable";
                bt_downstreamEnable.BackColor = Color.LightCoral;
                lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL &= 0xFE;
                if (bt_upstreamEnable.Text == "Enable")
                {
                    SigmaMessageBox.Show("One of the upstream and downstream \ndata transfers are must to be enable...", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else if (bt_downstreamEnable.Text == "Enable")
            {
                bt_downstreamEnable.Text = "Disable";
                bt_downstreamEnable.BackColor = Color.LightGreen;
                lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL |= 1;
            }

            UpdateToRegister(ref this.lclNode, (byte)NodeProperties.ADI_A2B_REGISTERS.REG_A2B_NODEADR, 0);
            UpdateToRegister(ref this.lclNode, (byte)NodeProperties.ADI_A2B_REGISTERS.REG_A2B_DATCTL, lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL);
            UpdateToRegister(ref this.lclNode, (byte)NodeProperties.ADI_A2B_REGISTERS.REG_A2B_CONTROL, 1);
        }

        /// <summary>
        /// Toggles bit 7 of SLOTFMT; 0x7F clears it and 1 &lt;&lt; 7 (0x80) sets it, leaving the
        /// slot-size fields untouched.
        /// </summary>
        private void bt_upstreamConpression_Click(object sender, EventArgs e)
        {
            if (bt_upstreamConpression.Text == "Disable")
            {
                bt_upstreamConpression.Text = "Enable";
                bt_upstreamConpression.BackColor = Color.LightCoral;
                lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT &= 0x7F;
            }
            else if (bt_upstreamConpression.Text == "Enable")
            {
                bt_upstreamConpression.Text = "Disable";
                bt_upstreamConpression.BackColor = Color.LightGreen;
                lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT |= 1 << 7;
            }

            UpdateToRegister(ref this.lclNode, (byte)NodeProperties.ADI_A2B_REGISTERS.REG_A2B_NODEADR, 0);
            UpdateToRegister(ref this.lclNode, (byte)NodeProperties.ADI_A2B_REGISTERS.REG_A2B_SLOTFMT, lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT);
            UpdateToRegister(ref this.lclNode, (byte)NodeProperties.ADI_A2B_REGISTERS.REG_A2B_CONTROL, 1);
        }

        /// <summary>
        /// Toggles bit 3 of SLOTFMT; 0xF7 clears it and 1 &lt;&lt; 3 (0x08) sets it.
        /// </summary>
        private void bt_downstreamConpression_Click(object sender, EventArgs e)
        {
            if (bt_downstreamConpression.Text == "Disable")
            {
                bt_downstreamConpression.Text = "Enable";
                bt_downstreamConpression.BackColor = Color.LightCoral;
                lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT &= 0xF7;
            }
            else if (bt_downstreamConpression.Text == "Enable")
            {
                bt_downstreamConpression.Text = "Disable";
                bt_downstreamConpression.BackColor = Color.LightGreen;
                lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT |= 1 << 3;
            }

            UpdateToRegister(ref this.lclNode, (byte)NodeProperties.ADI_A2B_REGISTERS.REG_A2B_NODEADR, 0);
            UpdateToRegister(ref this.lclNode, (byte)NodeProperties.ADI_A2B_REGISTERS.REG_A2B_SLOTFMT, lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT);
            UpdateToRegister(ref this.lclNode, (byte)NodeProperties.ADI_A2B_REGISTERS.REG_A2B_CONTROL, 1);
        }

        private void cb_upstreamslotSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 0x8F clears bits 4 to 6 and keeps bit 7 and bits 0 to 3; e.g. SLOTFMT 0x88 with
            // index 2 gives 0x88 | 0x20 = 0xA8.
            lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT = (ushort)((lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0x8F) | (cb_upstreamslotSize.SelectedIndex << 4));

            UpdateToRegister(ref this.lclNode, (byte)NodeProperties.ADI_A2B_REGISTERS.REG_A2B_NODEADR, 0);
            UpdateToRegister(ref this.lclNode, (byte)NodeProperties.ADI_A2B_REGISTERS.REG_A2B_SLOTFMT, lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT);
            UpdateToRegister(ref this.lclNode, (byte)NodeProperties.ADI_A2B_REGISTERS.REG_A2B_CONTROL, 1);
        }

        private void cb_downstreamslotSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 0xF8 clears bits 0 to 2 and keeps bits 3 and up; e.g. SLOTFMT 0xA8 with index 3
            // gives 0xAB.
            lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT = (ushort)((lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0xF8) | (cb_downstreamslotSize.SelectedIndex));

            UpdateToRegister(ref this.lclNode, (byte)NodeProperties.ADI_A2B_REGISTERS.REG_A2B_NODEADR, 0);
            UpdateToRegister(ref this.lclNode, (byte)NodeProperties.ADI_A2B_REGISTERS.REG_A2B_SLOTFMT, lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT);
            UpdateToRegister(ref this.lclNode, (byte)NodeProperties.ADI_A2B_REGISTERS.REG_A2B_CONTROL, 1);
        }

        /// <summary>
        /// Toggles bit 1 of I2CCFG (253 clears it, 2 sets it) and writes I2CCFG alone, without the
        /// NODEADR and CONTROL writes.
        /// </summary>
        private void bt_I2CEarlyAck_Click(object sender, EventArgs e)
        {
            if (bt_I2CEarlyAck.Text == "Disable")
            {
                bt_I2CEarlyAck.Text = "Enable";
                bt_I2CEarlyAck.BackColor = Color.LightCoral;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG &= 253;
            }
            else if (bt_I2CEarlyAck.Text == "Enable")
            {
                bt_I2CEarlyAck.Text = "Disable";
                bt_I2CEarlyAck.BackColor = Color.LightGreen;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG |= 2;
            }

            UpdateToRegister(ref this.lclNode, (byte)NodeProperties.ADI_A2B_REGISTERS.REG_A2B_I2CCFG, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG);
        }

        /// <summary>
        /// Sets the master's response-cycle value from the text box and gives each contiguous slave
        /// that value minus the multiplier times its node ID. It changes only the cached RESPCYCS
        /// fields and does not call UpdateToRegister.
        /// </summary>
        private void btnApplyNewResp_Click(object sender, EventArgs e)
        {
            int index = 0x00;
            short nRespFactor = Convert.ToInt16(nupRespMulFactor.Value);
            // UpdateSlavesConnectedToMaster below changes lclNode.nNumSlaveNodesContdToMaster, so
            // the old count is saved here and put back at the end.
            UInt16 nbackupNumSlaveNodesContdToMaster = lclNode.nNumSlaveNodesContdToMaster;

            // The count is read back after this call and bounds the per-slave loop.
            NodeProperties.GraphUtility.UpdateSlavesConnectedToMaster(NodeProperties.ADI_A2B_SharedObjects.A2BGraph, false);
            int nNumSlvsContiguous = lclNode.nNumSlaveNodesContdToMaster;

            try
            {
                // Substring(2) skips the first two characters, normally "0x", and parses the rest
                // as hex; text shorter than two characters or non-hex digits throw, and the catch
                // below handles them.
                UInt32 RespVal = (ushort)UInt32.Parse(txtBxMasterRespCycs.Text.Substring(2), NumberStyles.AllowHexSpecifier);

                // Both bounds are exclusive, so only 0x11 through 0xFE are applied; any other
                // value changes nothing and shows the range message.
                if (RespVal > 0x10 && RespVal < 0xFF)
                {
                    UInt16 nNodeID = lclNode.nID;

                    lclNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = (UInt16)RespVal;

                    // Node IDs are stepped by one from the master's ID, and each is mapped to its
                    // position in A2BGraph by ID rather than assumed to sit at a fixed index.
                    for (int cnt = 0x00; cnt < nNumSlvsContiguous; cnt++)
                    {
                        index = NodeProperties.GraphUtility.raldaren_a2b_getSlaveNodeIndex(NodeProperties.ADI_A2B_SharedObjects.A2BGraph, nNodeID);

                        (NodeProperties.ADI_A2B_SharedObjects.A2BGraph[index] as NodeProperties.ADI_A2B_NODE).oProperties.nCTLRegister.nREG_A2B_RESPCYCS = (UInt16)(RespVal - (nRespFactor * (nNodeID & 0xFF)));

                        // Example: value 0x80, multiplier 2, starting ID 0 gives 0x80, then 0x7E
                        // for ID 1, then 0x7C for ID 2.
                        nNodeID++;
                    }
                }
                else
                {
                    SigmaMessageBox.Show("Please enter Master Response in between\n 0x0012 to 0x00FF range", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception)
            {
                // Any exception in the try block lands here, including ones from the graph lookup
                // in the loop, and all of them show the hexadecimal message.
                SigmaMessageBox.Show("Please Enter only Hexadecimal value for Master Response field", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Runs on every path, including after a parse error, so the form's change to the slave
            // count never outlasts this handler.
            lclNode.nNumSlaveNodesContdToMaster = nbackupNumSlaveNodesContdToMaster;
        }

        /// <summary>
        /// Normalizes the response-cycle text when focus leaves it and can recalculate every
        /// slave's response cycles from the master. Text that is just "0x" or under three
        /// characters is skipped.
        /// </summary>
        private void txtBxMasterRespCycs_LostFocus(object sender, EventArgs e)
        {
            byte nStatus = 0;

            if (!(((TextBoxBase)sender).Text == "0x" || (((TextBoxBase)sender).Text.Length < 3)))
            {
                // Validate returns 0 for text it rejects, and nothing further happens then;
                // positive codes select the rewrite below.
                nStatus = Validate(((TextBoxBase)sender).Text);
                if (nStatus > 0)
                {
                    // Code 3 keeps only the last character and pads it, e.g. "0x5" becomes "0x05";
                    // code 4 drops the first character and prefixes "0x".
                    if (nStatus == 3)
                    {
                        ((TextBoxBase)sender).Text = "0x0" + ((TextBoxBase)sender).Text.Substring(((TextBoxBase)sender).Text.Length - 1);
                    }
                    else if (nStatus == 4)
                    {
                        ((TextBoxBase)sender).Text = "0x" + ((TextBoxBase)sender).Text.Substring(1);
                    }
                    else
                    {
                        ((TextBoxBase)sender).Text = ((TextBoxBase)sender).Text;
                    }
                    bErrorInRegField = false;

                    // Slave values are recalculated only when the box is checked and a target
                    // processor has been chosen; otherwise only this node's text is tidied.
                    if (chkBxUpdateRESPtoAllSlaves.CheckState == CheckState.Checked && nProcessorID != NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
                    {
                        NodeProperties.GraphUtility.AutoCalculateSlaveRespCycs(lclNode);
                    }
                }
            }
        }

        /// <summary>
        /// Leave handler that rejects a bare "0x" or invalid hex, sets bErrorInRegField to match,
        /// and refocuses the box on error. Text under three characters other than "0x" passes
        /// without any change.
        /// </summary>
        private void txtBx_MasterI2CAddress_Leave(object sender, EventArgs e)
        {
            byte nStatus = 0;
            if (((TextBoxBase)sender).Text == "0x")
            {
                SigmaMessageBox.Show("Please Enter Valid Value", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ((TextBoxBase)sender).Focus();
                // SendKeys puts the caret at the start, before the "0x" prefix.
                SendKeys.Send("{HOME}");
                bErrorInRegField = true;
                return;
            }
            else if (((TextBoxBase)sender).Text.Length >= 3)
            {
                // The same Validate codes and rewrites as the response-cycle LostFocus handler
                // apply here.
                nStatus = Validate(((TextBoxBase)sender).Text);
                if (nStatus > 0)
                {
                    if (nStatus == 3)
                    {
                        ((TextBoxBase)sender).Text = "0x0" + ((TextBoxBase)sender).Text.Substring(((TextBoxBase)sender).Text.Length - 1);
                    }
                    else if (nStatus == 4)
                    {
                        ((TextBoxBase)sender).Text = "0x" + ((TextBoxBase)sender).Text.Substring(1);
                    }
                    else
                    {
                        ((TextBoxBase)sender).Text = ((TextBoxBase)sender).Text;
                    }
                    bErrorInRegField = false;
                }
                else
                {
                    // Validate returned 0, so the text is reset to the bare prefix and the error
                    // flag stays set until a valid value is entered.
                    SigmaMessageBox.Show("Please Enter Valid Value", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ((TextBoxBase)sender).Text = "0x";
                    ((TextBoxBase)sender).Focus();
                    SendKeys.Send("{HOME}");
                    bErrorInRegField = true;
                }
            }
        }

        /// <summary>
        /// Stores the hex value of the text in the cached RESPCYCS on each edit, forcing the "0x"
        /// prefix back when the text gets too short.
        /// </summary>
        private void txtBx_MasterI2CAddress_TextChanged(object sender, EventArgs e)
        {
            // The last clause is true for any text other than exactly "0x", and "0x" fails the
            // other two as well, so the body runs for every text except the bare prefix.
            if ((((TextBoxBase)sender).Text.Length > 2) || ((((TextBoxBase)sender).Text.Length == 1) && ((TextBoxBase)sender).Text != "") || ((TextBoxBase)sender).Text != "0x")
            {
                if (((TextBoxBase)sender).Text.Length <= 2)
                {
                    // Setting Text raises TextChanged again. The nested call sees "0x", fails the
                    // check above and returns, so the reset does not recurse.
                    suspendTextChangedEvent = true;
                    ((TextBoxBase)sender).Text = "0x";
                    ((TextBoxBase)sender).Select(3, 0);
                    suspendTextChangedEvent = false;
                    ((TextBoxBase)sender).Focus();
                    SendKeys.Send("{HOME}");
                }
                try
                {
                    // After the reset above, the text converted here is "0x"; any throw from
                    // ConverttoHex is caught below.
                    ushort nVal = (ushort)ConverttoHex(((TextBoxBase)sender).Text);
                    lclNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = nVal;
                }
                catch
                {
                    SigmaMessageBox.Show("Please Enter Valid Value", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The same reset as above: the nested TextChanged sees "0x" and does nothing.
                    suspendTextChangedEvent = true;
                    ((TextBoxBase)sender).Text = "0x";
                    ((TextBoxBase)sender).Select(3, 0);
                    suspendTextChangedEvent = false;
                    SendKeys.Send("{HOME}");
                }
            }
        }

        /// <summary>
        /// Copies the numeric control into BCDNSLOTS and writes that register alone.
        /// </summary>
        private void nup_BroadcastDowstreamSlots_ValueChanged(object sender, EventArgs e)
        {
            // The decimal value is converted to UInt32 and then cast to UInt16.
            lclNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS = ((UInt16)System.Convert.ToUInt32(nup_BroadcastDowstreamSlots.Value));
            UpdateToRegister(ref this.lclNode, (byte)NodeProperties.ADI_A2B_REGISTERS.REG_A2B_BCDNSLOTS, lclNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS);
        }

        /// <summary>
        /// Stores the new A-side cable length, then totals A-side lengths over every slave in
        /// A2BGraph and asks for confirmation once the total passes 40.
        /// </summary>
        private void nup_CableLen_ValueChanged(object sender, EventArgs e)
        {
            float prevLen = lclNode.nAsideCableLen;
            // The new length is stored before the total is taken, so when lclNode is a slave in
            // the graph its new length counts toward the sum.
            lclNode.nAsideCableLen = ((float)
                        System.Convert.ToSingle(nup_CableLen.Value));
            if (NodeProperties.ADI_A2B_SharedObjects.A2BGraph != null)
            {
                float len = 0;
                // Non-node graph entries and nodes that are not slaves are skipped; the order of
                // the sum is graph order.
                for (int i = 0; i < NodeProperties.ADI_A2B_SharedObjects.A2BGraph.Count; i++)
                {
                    if ((NodeProperties.ADI_A2B_SharedObjects.A2BGraph[i] is NodeProperties.ADI_A2B_NODE) == true)
                    {
                        NodeProperties.ADI_A2B_NODE oNode = (NodeProperties.ADI_A2B_NODE)NodeProperties.ADI_A2B_SharedObjects.A2BGraph[i];
                        if (oNode.eType == NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                        {
                            len += oNode.nAsideCableLen;
                            // The running total only grows, so once it passes 40 every later slave
                            // prompts again; e.g. lengths 15, 20, 10, 5 prompt at 45 and again at
                            // 50 unless No is chosen.
                            if (len > 40)
                            {
                                if (SigmaMessageBox.Show("Total A2B bus wire length should not exceed the\n specified limits considering low speed data\n transfers at 12.288Mbps. The maximum number\n of nodes and cable length allowed between\n devices varies depending on the complexity and\n performance requirements; total lengths should\n not exceed 40m.!\n Be sure to terminate both ends of the daisy chain\n externally.", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                {
                                    // Answering No puts the previous length back in the node and
                                    // the numeric control, and ends the check.
                                    lclNode.nAsideCableLen = prevLen;
                                    // Assigning Value raises this handler again with the previous
                                    // length, which re-runs the total and can prompt once more.
                                    nup_CableLen.Value = (decimal)prevLen;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps index 0, 1 and 2 to VERSION 0x10, 0x20 and 0x21 in the cached value only; no
        /// register is written.
        /// </summary>
        private void cmBx_Version_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any other index, including -1 when nothing is selected, leaves VERSION unchanged.
            switch (cmBx_Version.SelectedIndex)
            {
                case 0:
                    lclNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0x10;
                    break;
                case 1:
                    lclNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0x20;
                    break;
                case 2:
                    lclNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0x21;
                    break;
            }
        }

        private void cmbBx_Capability_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets bit 0 of GPIOIEN and GPIOOEN from the chosen mode, shows or hides the interrupt,
        /// polarity and output controls to match, then writes both registers.
        /// </summary>
        private void CmbBx_GPIO0_SelectedIndexChanged(object sender, EventArgs e)
        {
            object cmbBxval = CmbBx_GPIO0.Items[CmbBx_GPIO0.SelectedIndex];

            // INPUT sets the input-enable bit and clears the output-enable bit, so the two are
            // never both set by this handler.
            if (cmbBxval.ToString() == "INPUT")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x01;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFE;
                Btn_GPIO0_interrupt.Visible = Btn_GPIO0_polarity.Visible = true;

                // Which edge picture appears follows the polarity button text; other text shows
                // neither picture.
                if (Btn_GPIO0_polarity.Text == "Falling")
                {
                    ptbx_GPIO0_falling.Visible = true;
                    ptbx_GPIO0_falling.BringToFront();
                }
                else if (Btn_GPIO0_polarity.Text == "Rising")
                {
                    ptbx_GPIO0_rising.Visible = true;
                    ptbx_GPIO0_rising.BringToFront();
                }
                Btn_GPIO0_output.Visible = false;
            }
            else if (cmbBxval.ToString() == "OUTPUT")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xFE;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x01;
                Btn_GPIO0_interrupt.Visible = Btn_GPIO0_polarity.Visible = false;
                ptbx_GPIO0_falling.Visible = ptbx_GPIO0_rising.Visible = false;
                Btn_GPIO0_output.Visible = true;
            }
            else if (cmbBxval.ToString() == "DISABLE")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xFE;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFE;
                Btn_GPIO0_interrupt.Visible = Btn_GPIO0_polarity.Visible = false;
                ptbx_GPIO0_falling.Visible = ptbx_GPIO0_rising.Visible = false;
                Btn_GPIO0_output.Visible = false;
            }
            // Both registers are written on every call, even when the item matches none of the
            // three strings and no bits changed.
            UpdateToRegister(ref this.lclNode, (byte)NodeProperties.ADI_A2B_REGISTERS.REG_A2B_GPIOIEN, lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN);

            UpdateToRegister(ref this.lclNode, (byte)NodeProperties.ADI_A2B_REGISTERS.REG_A2B_GPIOOEN, lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN);
        }

        /// <summary>
        /// Same as the GPIO0 handler but for bit 1 (0x02 to set, 0xFD to clear).
        /// </summary>
        private void CmbBx_GPIO1_SelectedIndexChanged(object sender, EventArgs e)
        {
            object cmbBxval = CmbBx_GPIO1.Items[CmbBx_GPIO1.SelectedIndex];

            if (cmbBxval.ToString() == "INPUT")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x02;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFD;
                Btn_GPIO1_interrupt.Visible = Btn_GPIO1_polarity.Visible = true;

                if (Btn_GPIO1_polarity.Text == "Falling")
                {
                    ptbx_GPIO1_falling.Visible = true;
                    ptbx_GPIO1_falling.BringToFront();
                }
                else if (Btn_GPIO1_polarity.Text == "Rising")
                {
                    ptbx_GPIO1_rising.Visible = true;
                    ptbx_GPIO1_rising.BringToFront();
                }
                Btn_GPIO1_output.Visible = false;
            }
            else if (cmbBxval.ToString() == "OUTPUT")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xFD;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x02;
                Btn_GPIO1_interrupt.Visible = Btn_GPIO1_polarity.Visible = false;
                ptbx_GPIO1_falling.Visible = ptbx_GPIO1_rising.Visible = false;
                Btn_GPIO1_output.Visible = true;
            }
            else//Disable
            {
                // Unlike GPIO0, any item other than INPUT or OUTPUT lands here and clears both
                // bits.
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xFD;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFD;
                Btn_GPIO1_interrupt.Visible = Btn_GPIO1_polarity.Visible = false;
                ptbx_GPIO1_falling.Visible = ptbx_GPIO1_rising.Visible = false;
                Btn_GPIO1_output.Visible = false;
            }
            UpdateToRegister(ref this.lclNode, (byte)NodeProperties.ADI_A2B_REGISTERS.REG_A2B_GPIOIEN, lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN);
            UpdateToRegister(ref this.lclNode, (byte)NodeProperties.ADI_A2B_REGISTERS.REG_A2B_GPIOOEN, lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN);
        }
    }

}
