/*
 * Event handlers of a node properties form that turn edits in its controls into bit changes on the
 * register copies in lclNode.oProperties, then pass the changed values to WriteToA2BRegister or
 * UpdateToRegister. Toggle buttons keep their state only in their own Text and BackColor: each
 * click reads the label, flips it, and sets or clears one register bit to match. Most slot and
 * format handlers share one write order: NODEADR set to 0x00, then the changed register, then 0x01
 * to CONTROL. The cable length and version handlers instead set GraphUtility.IsRegValueChanged and
 * raise RegisterView_EventHandler, and the text box handlers share bErrorInRegField and
 * suspendTextChangedEvent with the rest of the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Analog.Logging;
using A2B.NodeProperties;

namespace A2B
{
	public partial class zaltemex42xnodeproperties_win : System.Windows.Forms.Form
	{
        /// <summary>
        /// Toggles bit 0 of the cached DATCTL from the button label, then writes the whole register
        /// in the shared three-write order. If the label matches neither text, the cached value is
        /// left as it is but the three writes still go out.
        /// </summary>
        private void bt_downstreamEnable_Click(object sender, EventArgs e)
        {
            if (this.bt_downstreamEnable.Text == "Enable Slot")
            {
                this.bt_downstreamEnable.Text = "Disable Slot";
                this.bt_downstreamEnable.BackColor = System.Drawing.Color.LightCoral;

                // The button text names the next action. "Enable Slot" becomes "Disable Slot",
                // which means the slot is now enabled, so bit 0 of DATCTL is set here and cleared
                // in the other branch.
                this.lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL |= 0x01;
                // Turning the downstream slot on while the upstream button already reads "Disable
                // Slot", which means the upstream slot is on, only shows a warning and keeps the
                // new setting.
                if (bt_upstreamEnable.Text == "Disable Slot")
                {
                    SigmaMessageBox.Show("DNSLOT And UPSLOT Conflict,But Still Enabled DNSLOT",
                        "A2B Properties", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else if (this.bt_downstreamEnable.Text == "Disable Slot")
            {
                this.bt_downstreamEnable.Text = "Enable Slot";
                this.bt_downstreamEnable.BackColor = System.Drawing.Color.LightGreen;
                this.lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL &= 0xFE;
            }

            // NODEADR is written first and CONTROL last, with DATCTL between them; the other slot
            // and format handlers use the same order.
            WriteToA2BRegister(this.lclNode, 0x01/*NODEADR*/, 0x00);
            WriteToA2BRegister(this.lclNode, 0x11/*DATCTL*/, this.lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL);
            WriteToA2BRegister(this.lclNode, 0x12/*CONTROL*/, 0x01);
        }

        /// <summary>
        /// The label shows the state after the click: going to "On" clears bit 7 of the cached
        /// SLOTFMT and going to "Off" sets it, so "On" leaves bit 7 at 0. The full SLOTFMT value is
        /// then written in the shared order.
        /// </summary>
        private void bt_upstreamConpression_Click(object sender, EventArgs e)
        {
            if (this.bt_upstreamCompression.Text == "Off")
            {
                this.bt_upstreamCompression.Text = "On";
                this.bt_upstreamCompression.BackColor = System.Drawing.Color.LightCoral;

                // ANDing with 0x7F clears only bit 7, so the upstream slot size in bits 4 to 6 and
                // the downstream fields in bits 0 to 3 are kept.
                this.lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT &= 0x7F;
            }
            else if (this.bt_upstreamCompression.Text == "On")
            {
                this.bt_upstreamCompression.Text = "Off";
                this.bt_upstreamCompression.BackColor = System.Drawing.Color.LightGreen;
                this.lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT |= 0x80;
            }

            // The whole SLOTFMT value is written here, not just bit 7, so every field of it cached
            // on the node goes out at the same time.
            WriteToA2BRegister(this.lclNode, 0x01/*NODEADR*/, 0x00);
            WriteToA2BRegister(this.lclNode, 0x10/*SLOTFMT*/, this.lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT);
            WriteToA2BRegister(this.lclNode, 0x12/*CONTROL*/, 0x01);


            return;
        }
        /// <summary>
        /// Handles bit 3 of SLOTFMT the way the upstream handler handles bit 7: "On" clears it
        /// through 0xF7 and "Off" sets it through 0x8, leaving the other seven bits unchanged.
        /// </summary>
        private void bt_downstreamConpression_Click(object sender, EventArgs e)
        {

            if (this.bt_downstreamCompression.Text == "Off")
            {
                this.bt_downstreamCompression.Text = "On";
                this.bt_downstreamCompression.BackColor = System.Drawing.Color.LightCoral;
                this.lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT &= 0xF7;
            }
            else if (this.bt_downstreamCompression.Text == "On")
            {
                this.bt_downstreamCompression.Text = "Off";
                this.bt_downstreamCompression.BackColor = System.Drawing.Color.LightGreen;
                this.lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT |= 0x8;
            }

            WriteToA2BRegister(this.lclNode, 0x01/*NODEADR*/, 0x00);
            WriteToA2BRegister(this.lclNode, 0x10/*SLOTFMT*/, this.lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT);
            WriteToA2BRegister(this.lclNode, 0x12/*CONTROL*/, 0x01);



        }


        /// <summary>
        /// Puts the upstream slot size index into bits 4 to 6 of SLOTFMT, either itself or through
        /// GraphUtility when automatic slot calculation is on.
        /// </summary>
        private void cb_upstreamslotSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte maskUpSlotCompData = 0x8F;//1000 1111

            if (ADI_A2B_SharedObjects.StreamSettings.bAutoSlotCalc)
            {
                // With automatic calculation on, a null sender ends the handler before anything is
                // propagated or written, so such a call changes nothing.
                if (sender == null)
                {
                    return;
                }
                GraphUtility.SlotFMTUpstreamBitsPropagation(sender, this.lclNode, maskUpSlotCompData, this.bt_upstreamCompression.Text, this.cb_upstreamslotSize.SelectedIndex);
            }
            else
            {
                // The mask 0x8F keeps bit 7 and bits 0 to 3, and the index shifted left by 4 fills
                // bits 4 to 6. Example: SLOTFMT 0x85 with index 2 gives (0x85 & 0x8F) | 0x20 =
                // 0xA5.
                this.lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT =
                    (ushort)((this.lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & maskUpSlotCompData) |
                             (this.cb_upstreamslotSize.SelectedIndex) << 4);
            }

            // These writes run in both modes, so SLOTFMT is sent again after GraphUtility has
            // propagated its bits.
            WriteToA2BRegister(this.lclNode, 0x01/*NODEADR*/, 0x00);
            WriteToA2BRegister(this.lclNode, 0x10/*SLOTFMT*/, this.lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT);
            WriteToA2BRegister(this.lclNode, 0x12/*CONTROL*/, 0x01);

            return;
        }

        /// <summary>
        /// Puts the downstream slot size index into bits 0 to 2 of SLOTFMT, following the same two
        /// paths as the upstream handler.
        /// </summary>
        private void cb_downstreamslotSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte maskDownSlotCompData = 0xF8;//1111 1000

            if (ADI_A2B_SharedObjects.StreamSettings.bAutoSlotCalc)
            {
                if (sender == null)
                {
                    return;
                }
                GraphUtility.SlotFMTDownstreamBitsPropagation(sender, this.lclNode, maskDownSlotCompData, this.bt_downstreamCompression.Text, this.cb_downstreamslotSize.SelectedIndex);
            }
            else
            {
                // The mask 0xF8 keeps bits 3 to 7, and the unshifted index fills bits 0 to 2.
                // Example: SLOTFMT 0xA5 with index 3 gives (0xA5 & 0xF8) | 3 = 0xA3.
                this.lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT =
                (ushort)((this.lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & maskDownSlotCompData) | (this.cb_downstreamslotSize.SelectedIndex));
            }

            WriteToA2BRegister(this.lclNode, 0x01/*NODEADR*/, 0x00);
            WriteToA2BRegister(this.lclNode, 0x10/*SLOTFMT*/, this.lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT);
            WriteToA2BRegister(this.lclNode, 0x12/*CONTROL*/, 0x01);

            return;
        }

        /// <summary>
        /// Going to "On" clears bit 1 of the cached I2CCFG, and going to "Off" sets it.
        /// </summary>
        private void bt_I2CEarlyAck_Click(object sender, EventArgs e)
        {
            if (this.bt_I2CEarlyAck.Text == "Off")
            {
                this.bt_I2CEarlyAck.Text = "On";
                this.bt_I2CEarlyAck.BackColor = System.Drawing.Color.LightCoral;

                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG &= 0xFD;
            }
            else if (this.bt_I2CEarlyAck.Text == "On")
            {
                this.bt_I2CEarlyAck.Text = "Off";
                this.bt_I2CEarlyAck.BackColor = System.Drawing.Color.LightGreen;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG |= 0x02;
            }
            // Only bit 1 is passed, with mask 0x02, so no other I2CCFG bits are sent. This handler
            // does not use the NODEADR and CONTROL writes.
            UpdateToRegister(0x3F/*I2CCFG*/, 0x02, (ushort)(this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0x02), true);

            return;
        }

        /// <summary>
        /// Going to "Enable" clears bit 5 of the cached DATCTL through 0xDF, and going to "Disable"
        /// sets it through 0x20, so the label and the bit are opposite.
        /// </summary>
        private void bt_EnableDataSniff_Click(object sender, EventArgs e)
        {
            if (this.bt_EnableDataSniff.Text == "Disable")
            {
                this.bt_EnableDataSniff.Text = "Enable";
                this.bt_EnableDataSniff.BackColor = System.Drawing.Color.LightCoral;

                this.lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL &= 0xDF;
            }
            else if (this.bt_EnableDataSniff.Text == "Enable")
            {
                this.bt_EnableDataSniff.Text = "Disable";
                this.bt_EnableDataSniff.BackColor = System.Drawing.Color.LightGreen;
                this.lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL |= 0x20;
            }

            // The single-bit DATCTL update is placed between the NODEADR and CONTROL writes, which
            // is the same order the full-register handlers use.
            WriteToA2BRegister(this.lclNode, 0x01/*NODEADR*/, 0x00);
            UpdateToRegister(0x11/*DATCTL*/, 0x20, (ushort)(this.lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL & 0x20), true);
            WriteToA2BRegister(this.lclNode, 0x12/*CONTROL*/, 0x01);

            return;
        }

        /// <summary>
        /// On losing focus, checks the response cycles text with Validate and, if it is valid, may
        /// reformat it and then runs GraphUtility.AutoCalculateSlaveRespCycs.
        /// </summary>
        private void txtBxMasterRespCycs_LostFocus(object sender, EventArgs e)
        {
            byte bMasterRespCycs = 0;

            // "0x0" and any text shorter than three characters are left alone: no check, no
            // reformat, and bErrorInRegField is not touched.
            if (((TextBox)sender).Text == "0x0" ||
                ((TextBox)sender).Text.Length < 3)
            {
                return;
            }

            // A result of 0 from Validate skips the whole block, so an invalid entry here shows no
            // message and does not set the error flag.
            bMasterRespCycs = Validate(((TextBox)sender).Text);

            if (bMasterRespCycs > 0)
            {
                // Result 3 cuts the text down to "0x" plus its last character, so "0x00F" would
                // become "0xF". Result 4 puts "0x0" in front of everything after the first
                // character, so "xA5" would become "0x0A5". Any other positive result keeps the
                // text as it is.
                if (bMasterRespCycs == 3)
                {
                    ((TextBox)sender).Text = "0x" + ((TextBox)sender).Text.Substring(((TextBox)sender).Text.Length - 1);
                }
                else if (bMasterRespCycs == 4)
                {
                    ((TextBox)sender).Text = "0x0" + ((TextBox)sender).Text.Substring(1);
                }
                else

                    ((TextBox)sender).Text = ((TextBox)sender).Text;
                // A valid entry clears the form-wide error flag, which the I2C address handler
                // also sets and clears.
                bErrorInRegField = false;

                // Slave response cycles are recalculated only when a target processor has been
                // chosen, so with INVALID the new text is kept but nothing is derived from it.
                if (this.nProcessorID!=RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID )
                {
                    GraphUtility.AutoCalculateSlaveRespCycs(this.lclNode);
                }

                return;
            }
        }


        /// <summary>
        /// Runs when the address box loses focus. A rejected value sets bErrorInRegField, puts
        /// focus back, and selects the text so the next key typed replaces it.
        /// </summary>
        private void txtBx_MasterI2CAddress_Leave(object sender, EventArgs e)
        {
            byte bMasterAddr = 0;

            // "0x0" is rejected before Validate is called, so zero is never accepted as an
            // address.
            if (((TextBox)sender).Text == "0x0")
            {
                SigmaMessageBox.Show("Hex value must not be 0x0",
                    "A2B Properties", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ((TextBox)sender).Focus();
                // The keystrokes HOME then Shift+END select the whole text in the box that just
                // got focus again.
                SendKeys.Send("{HOME}+{END}");
                bErrorInRegField = true;
                return;
            }

            // Text shorter than three characters leaves the handler without a check and without
            // changing the error flag.
            if (((TextBox)sender).Text.Length >= 3)
            {
                bMasterAddr = Validate(((TextBox)sender).Text);

                if (bMasterAddr > 0)
                {
                    // The results 3 and 4 reformat the text the same way as in the response cycles
                    // handler.
                    if (bMasterAddr == 3)
                    {
                        ((TextBox)sender).Text = "0x" + ((TextBox)sender).Text.Substring(((TextBox)sender).Text.Length - 1);
                    }
                    else if (bMasterAddr == 4)
                    {
                        ((TextBox)sender).Text = "0x0" + ((TextBox)sender).Text.Substring(1);
                    }
                    else
                        ((TextBox)sender).Text = ((TextBox)sender).Text;

                    bErrorInRegField = false;
                    return;
                }
                else
                {
                    // An invalid value resets the box to "0x0". The flag is set after the reset,
                    // so it stays true when focus comes back.
                    SigmaMessageBox.Show("Hex value between 0x000 - 0xFFF",
                        "A2B Properties", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ((TextBox)sender).Text = "0x0";
                    ((TextBox)sender).Focus();
                    SendKeys.Send("{HOME}+{END}");

                    bErrorInRegField = true;
                }

            }

            return;
        }







        /// <summary>
        /// Parses the box on each text change and stores the number in the cached RESPCYCS
        /// register, putting "0x0" back into the box when the text is too short or cannot be
        /// parsed.
        /// </summary>
        private void txtBx_MasterI2CAddress_TextChanged(object sender, EventArgs e)
        {
            // Because && binds tighter than ||, any text other than "0x0" passes the last test and
            // "0x0" passes the length test, so the block runs for every text.
            if (((TextBox)sender).Text.Length > (0x02) || ((((TextBox)sender).Text.Length == 1)
                && (((TextBox)sender).Text != "") || ((TextBox)sender).Text != "0x0"))
            {
                if (((TextBox)sender).Text.Length <= (0x02))
                {
                    // The flag is true only while this code itself sets the text to "0x0".
                    // Select(3, 0) puts the caret after the three characters.
                    suspendTextChangedEvent = true;
                    ((TextBox)sender).Text = "0x0";
                    ((TextBox)sender).Select(0x03, 0x00);
                    suspendTextChangedEvent = false;

                    ((TextBox)sender).Focus();
                    SendKeys.Send("{HOME}+{END}");
                }
                try
                {
                    // After a reset the text is "0x0", so a short entry stores 0 into RESPCYCS.
                    // The result is cast to ushort before it is stored.
                    ushort nMasterAddress = (ushort)ConverttoHex(((TextBox)sender).Text);

                    this.lclNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = nMasterAddress;
                }
                catch
                {
                    // When ConverttoHex throws, RESPCYCS keeps its earlier value and the box is
                    // set back to "0x0" inside the same flag guard.
                    SigmaMessageBox.Show("Hex value between 0x00 - 0xFF",
                        "A2B Properties", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    suspendTextChangedEvent = true;
                    ((TextBox)sender).Text = "0x0";
                    ((TextBox)sender).Select(0x03, 0x00);
                    suspendTextChangedEvent = false;

                    SendKeys.Send("{HOME}+{END}");
                }

            }

        }

        /// <summary>
        /// Stores the spinner value as the cached BCDNSLOTS value and sends it with mask 0x3F, so
        /// only bits 0 to 5 are given.
        /// </summary>
        private void nup_BroadcastDowstreamSlots_ValueChanged(object sender, EventArgs e)
        {
            this.lclNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS = (ushort)nup_BroadcastDowstreamSlots.Value;
            UpdateToRegister(0x0A/*BCDNSLOTS*/, 0x3F, this.lclNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS, true);
        }

        /// <summary>
        /// Stores the new A-side cable length, adds up the A-side lengths of all slave nodes in the
        /// graph against a limit, and can roll the change back. It then tells the register view
        /// that a value changed.
        /// </summary>
        private void nup_CableLen_ValueChanged(object sender, EventArgs e)
        {
            // The old length is saved before the new one is stored, so answering No can put it
            // back.
            float fPrevCableLen = this.lclNode.nAsideCableLen;
            this.lclNode.nAsideCableLen = (float)nup_CableLen.Value;
            float fCableLengthLimit = 40.0F;
            float fTotalCableLen = 0.0F;

            if (ADI_A2B_SharedObjects.A2BGraph != null)
            {
                // Nodes are visited in graph order and the limit is checked after each slave is
                // added, so once the total is over the limit every later slave asks the question
                // again.
                for (int nLoop = 0; nLoop < ADI_A2B_SharedObjects.A2BGraph.Count; nLoop++)
                {
                    if (ADI_A2B_SharedObjects.A2BGraph[nLoop] is ADI_A2B_NODE)
                    {
                        ADI_A2B_NODE eA2bNode = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[nLoop];

                        // The new length is already stored, so if this node is one of the graph's
                        // slaves its new length counts toward the total.
                        if (eA2bNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                        {
                            fTotalCableLen += eA2bNode.nAsideCableLen;
                            // With the default 40 m limit, slaves of 15, 20 and 10 m give running
                            // totals of 15, 35 and 45, and the prompt appears at the third slave.
                            if (fTotalCableLen > fCableLengthLimit)
                            {
                                if (SigmaMessageBox.Show("Warning! Cable Length Exceeding the AXI MP.5.1_1_1 Recommended Limit : " + (fCableLengthLimit) + "m." + "\n" + "Do you want to continue?",
                                    "A2B Properties", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                {
                                    // Answering No puts the previous length, held to the spinner's
                                    // maximum, back in the node and the spinner, and ends the check.
                                    this.lclNode.nAsideCableLen = (float)Math.Min((decimal)fPrevCableLen, this.nup_CableLen.Maximum);
                                    this.nup_CableLen.Value = (decimal)this.lclNode.nAsideCableLen;
                                    return;
                                }
                            }
                        }
                        else if (eA2bNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                        {
                            // With an AD2429 master the spinner maximum drops to 5 and the limit
                            // to 10 m. Only slaves visited after the master in the graph are
                            // checked against 10 m; earlier ones were checked against 40.
                            if (eA2bNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429)
                            {
                                this.nup_CableLen.Maximum = 5;
                                fCableLengthLimit = 10.0F;

                                // A length above the new maximum is clamped to 5. Setting Value to
                                // a different number raises this handler again with the clamped
                                // length.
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


            // Setting IsRegValueChanged before RegisterView_EventHandler is raised lets whatever RegisterView_EventHandler runs see that a
            // change is pending.
            if (RegisterView_EventHandler != null)
            {
                GraphUtility.IsRegValueChanged = true;

                RegisterView_EventHandler(null, null);
            }
        }

        /// <summary>
        /// Sets the cached VERSION to 0, 1 or 2 for list positions 0, 1 and 2.
        /// </summary>
        private void cmBx_Version_SelectedIndexChanged(object sender, EventArgs e)
        {

            // RegisterView_EventHandler is raised here before VERSION is updated, so any handler it runs still reads the
            // previous version.
            if (RegisterView_EventHandler != null)
            {
                GraphUtility.IsRegValueChanged = true;

                RegisterView_EventHandler(null, null);
            }

            // Any other index, including -1 when nothing is selected, leaves VERSION unchanged.
            switch (this.cmBx_Version.SelectedIndex)
            {
                case 0:
                    {
                        this.lclNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0x00;
                        break;
                    }
                case 1:
                    {
                        this.lclNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0x01;
                        break;
                    }
                case 2:
                    {
                        this.lclNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0x02;
                        break;
                    }
            }
        }


        private void cmbBx_Capability_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets GPIO0 as input, output or unused from the text of the selected item, updates bit 0
        /// of the cached GPIOIEN, GPIOOEN and GPIODAT, and shows the matching controls.
        /// </summary>
        private void CmbBx_GPIO0_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The choice depends on the item's ToString text, not its position, so an item text
            // matching none of the three changes no cached bit but the three updates still run.
            object gpio0 = this.CmbBx_GPIO0.Items[this.CmbBx_GPIO0.SelectedIndex];

            // Input sets the input enable bit and clears the output enable bit, so GPIO0 is never
            // enabled in both directions.
            if (gpio0.ToString() == "Input")
            {
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x01/*GPIO0EN*/;

                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFE;

                this.Btn_GPIO0_interrupt.Visible = this.Btn_GPIO0_polarity.Visible = true;

                // A down arrow on the polarity button shows the falling-edge picture and an up
                // arrow shows the rising one. The other picture is not hidden, so BringToFront is
                // what puts the chosen one on top.
                if (this.Btn_GPIO0_polarity.Text == "\x2193")
                {
                    this.ptbx_GPIO0_falling.Visible = true;
                    this.ptbx_GPIO0_falling.BringToFront();
                }
                else if (this.Btn_GPIO0_polarity.Text == "\x2191")
                {
                    this.ptbx_GPIO0_rising.Visible = true;
                    this.ptbx_GPIO0_rising.BringToFront();
                }

                this.Btn_GPIO0_output.Visible = false;
            }
            else if (gpio0.ToString() == "Output")
            {
                // Output is the reverse of Input and hides the interrupt, polarity and edge
                // controls.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xFE;

                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x01/*GPIO0EN*/;
                this.Btn_GPIO0_interrupt.Visible = this.Btn_GPIO0_polarity.Visible = false;

                this.ptbx_GPIO0_falling.Visible = this.ptbx_GPIO0_rising.Visible = false;

                this.Btn_GPIO0_output.Visible = true;
            }
            else if (gpio0.ToString() == "None")
            {
                // Only None clears the GPIODAT bit; Input and Output leave the cached data bit as
                // it was.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xFE;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFE;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xFE;

                this.Btn_GPIO0_interrupt.Visible = this.Btn_GPIO0_polarity.Visible = false;

                this.ptbx_GPIO0_falling.Visible = this.ptbx_GPIO0_rising.Visible = false;

                this.Btn_GPIO0_output.Visible = false;
            }
            // Each update passes only bit 0 of its register, so the bits of the other GPIO pins
            // cached on the node are not passed.
            UpdateToRegister(0x4E/*GPIOIEN*/, 0x01/*GPIO0EN*/, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x01), true);
            UpdateToRegister(0x4D/*GPIOOEN*/, 0x01/*GPIO0EN*/, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x01), true);
            UpdateToRegister(0x4A/*GPIODAT*/, 0x01/*GPIO0EN*/, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x01), true);
        }

        /// <summary>
        /// Works like the GPIO0 handler on bit 1, and adds bit 7 of CLK1CFG, which is set only when
        /// "ADI Clk-1" is picked.
        /// </summary>
        private void CmbBx_GPIO1_SelectedIndexChanged(object sender, EventArgs e)
        {
            object gpio1 = this.CmbBx_GPIO1.Items[this.CmbBx_GPIO1.SelectedIndex];

            if (gpio1.ToString() == "Input")
            {
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x02/*GPIO1EN*/;

                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFD;

                // Every choice other than "ADI Clk-1" clears bit 7 of CLK1CFG, so the pin cannot
                // be a clock output and a GPIO at once.
                this.lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG &= 0x7F/*DIVDIS*/;
                this.Btn_GPIO1_interrupt.Visible = this.Btn_GPIO1_polarity.Visible = true;

                if (this.Btn_GPIO1_polarity.Text == "\x2193")
                {
                    this.ptbx_GPIO1_falling.Visible = true;
                    this.ptbx_GPIO1_falling.BringToFront();
                }
                else if (this.Btn_GPIO1_polarity.Text == "\x2191")
                {
                    this.ptbx_GPIO1_rising.Visible = true;
                    this.ptbx_GPIO1_rising.BringToFront();
                }

                this.Btn_GPIO1_output.Visible = false;
            }
            else if (gpio1.ToString() == "Output")
            {
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xFD;

                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x02;
                this.lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG &= 0x7F/*DIVDIS*/;
                this.Btn_GPIO1_interrupt.Visible = this.Btn_GPIO1_polarity.Visible = false;

                this.ptbx_GPIO1_falling.Visible = this.ptbx_GPIO1_rising.Visible = false;
                this.Btn_GPIO1_output.Visible = true;
            }
            else if (gpio1.ToString() == "None")
            {
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xFD;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFD;
                this.lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG &= 0x7F;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xFD;

                this.Btn_GPIO1_interrupt.Visible = this.Btn_GPIO1_polarity.Visible = false;

                this.ptbx_GPIO1_falling.Visible = this.ptbx_GPIO1_rising.Visible = false;

                this.Btn_GPIO1_output.Visible = false;

            }
            else if (gpio1.ToString() == "ADI Clk-1")
            {
                // The clock choice clears both direction bits and hides all GPIO controls. GPIODAT
                // bit 1 keeps its cached value.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xFD;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFD;
                this.lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG |= 0x80/*DIVDIS*/;
                this.Btn_GPIO1_interrupt.Visible = this.Btn_GPIO1_polarity.Visible = false;

                this.ptbx_GPIO1_falling.Visible = this.ptbx_GPIO1_rising.Visible = false;

                this.Btn_GPIO1_output.Visible = false;


            }

            // Four single-bit updates go out after every selection, including CLK1CFG bit 7 with
            // mask 0x80.
            UpdateToRegister(0x4E/*GPIOIEN*/, 0x02/*GPIO1EN*/, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x02), true);
            UpdateToRegister(0x4D/*GPIOOEN*/, 0x02/*GPIO1EN*/, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x02), true);
            UpdateToRegister(0x59/*CLK1CFG*/, 0x80/*DIVDIS*/, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x80), true);
            UpdateToRegister(0x4A/*GPIODAT*/, 0x02/*GPIO1EN*/, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x02), true);

        }

        /// <summary>
        /// Same pattern as the GPIO1 handler, on bit 2 of the GPIO registers and bit 7 of CLK2CFG,
        /// with "ADI Clk-2" as the clock choice.
        /// </summary>
        private void CmbBx_GPIO2_SelectedIndexChanged(object sender, EventArgs e)
        {
            object gpio2 = this.CmbBx_GPIO2.Items[this.CmbBx_GPIO2.SelectedIndex];

            if (gpio2.ToString() == "Input")
            {
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x04/*GPIO2EN*/;

                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFB;

                // The mask 0x7F clears only bit 7 of CLK2CFG, so any other CLK2CFG bits cached on
                // the node stay as they are.
                this.lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG &= 0x7F/*DIVDIS*/;

                this.Btn_GPIO2_interrupt.Visible = this.Btn_GPIO2_polarity.Visible = true;
                if (this.Btn_GPIO2_polarity.Text == "\x2193")
                {
                    this.ptbx_GPIO2_falling.Visible = true;
                    this.ptbx_GPIO2_falling.BringToFront();
                }
                else if (this.Btn_GPIO2_polarity.Text == "\x2191")
                {
                    this.ptbx_GPIO2_rising.Visible = true;
                    this.ptbx_GPIO2_rising.BringToFront();
                }

                this.Btn_GPIO2_output.Visible = false;
            }
            else if (gpio2.ToString() == "Output")
            {
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xFB;

                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x04/*GPIO2EN*/;
                this.lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG &= 0x7F/*DIVDIS*/;
                this.Btn_GPIO2_interrupt.Visible = this.Btn_GPIO2_polarity.Visible = false;

                this.ptbx_GPIO2_falling.Visible = this.ptbx_GPIO2_rising.Visible = false;
                this.Btn_GPIO2_output.Visible = true;
            }
            else if (gpio2.ToString() == "None")
            {
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xFB;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFB;
                this.lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG &= 0x7F;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xFB;

                this.Btn_GPIO2_interrupt.Visible = this.Btn_GPIO2_polarity.Visible = false;

                this.ptbx_GPIO2_falling.Visible = this.ptbx_GPIO2_rising.Visible = false;

                this.Btn_GPIO2_output.Visible = false;

            }
            else if (gpio2.ToString() == "ADI Clk-2")
            {
                // Like the GPIO1 clock case, this clears both direction bits and keeps the cached
                // GPIODAT bit.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xFB;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFB;
                this.lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= 0x80/*DIVDIS*/;
                this.Btn_GPIO2_interrupt.Visible = this.Btn_GPIO2_polarity.Visible = false;

                this.ptbx_GPIO2_falling.Visible = this.ptbx_GPIO2_rising.Visible = false;

                this.Btn_GPIO2_output.Visible = false;


            }

            // Each update is masked to 0x04 or 0x80, so only GPIO2's bits and CLK2CFG bit 7 are
            // passed.
            UpdateToRegister(0x4E/*GPIOIEN*/, 0x04/*GPIO2EN*/, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x04), true);
            UpdateToRegister(0x4D/*GPIOOEN*/, 0x04/*GPIO2EN*/, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x04), true);
            UpdateToRegister(0x5A/*CLK2CFG*/, 0x80/*DIVDIS*/, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x80), true);
            UpdateToRegister(0x4A/*GPIODAT*/, 0x04/*GPIO2EN*/, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x04), true);
        }
    }
}
