/*
 * Handles the node-properties window's events and copies device register values into the node
 * model held in lclNode. Tab clicks and the show-all checkbox refresh lclNode through
 * UpdateDevicePropertiesWin or UpdateGeneralViewRegisters, then rebuild the register list with
 * UpdateRegViewGenericTab. bDebug and bChckBxVisibilityStatus decide what that rebuild shows and
 * whether the checkbox is visible, and bErrorInRegField blocks the window from closing.
 * AssignValueToRegister maps one register address to one field of lclNode.oProperties. It marks
 * changed values with 0xF000 and skips read-only fields unless the caller asks for them. Several
 * handlers move focus to a group checkbox or a button before they act, so that a text-box edit is
 * validated before a read, a write or a close.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using ADICtrls;

namespace A2B
{
    public partial class adi_a2b_nodeproperties_win : Form
    {
        //  This method updates all Node Registers View
        private void checkBxShwAllRegs_UnCheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state decides bDebug, and bDebug must be set before the view is rebuilt
            // so the rebuild lists either all registers or only the normal set.
            if (!((CheckBox)sender).Checked)
            {
                // bDebug simply mirrors the sender's Checked state, so the sender has to be a
                // CheckBox. The cast above throws InvalidCastException if this handler is wired to
                // any other kind of control.
                bDebug = false;
            }
            else
            {
                bDebug = true;
            }
            // The node's values are refreshed before the register view is rebuilt, so the new view
            // shows current data.
            UpdateDevicePropertiesWin(ref lclNode);

            // The rebuild is keyed by lclNode.eType, so the rows listed depend on the node's type
            // as well as on the bDebug value set just above.
            UpdateRegViewGenericTab(lclNode.eType);
            // Toggle visibililty of CheckBx for Display "All Regsiters"
            if (bChckBxVisibilityStatus)
            {
                // Visibility is restored from bChckBxVisibilityStatus, the flag that Ctrl+H flips
                // in a2b_textBox_KeyDown. Because of that, rebuilding the view does not bring back
                // a checkbox that the shortcut had hidden.
                this.checkBxShwAllRegs.Visible = true;
            }
            else
            {
                // The flag is only read here, never changed, so the visibility the user last chose
                // with Ctrl+H survives every rebuild of the view.
                this.checkBxShwAllRegs.Visible = false;
            }
            // The form is repainted and takes focus back after the view is rebuilt.
            Invalidate();
            // Focus goes to the form itself, not back to the checkbox that raised the event.
            Focus();
        }

        /// <summary>
        /// Load handler that is kept even though its body is empty.
        /// </summary>
        public void a2b_node_properties_win_load(object sender, EventArgs e)
        {
            // Do not remove this function
        }

        /// <summary>
        /// Focus is moved away first so that a register field still being edited is validated. That
        /// validation can set bErrorInRegField.
        /// </summary>
        private void a2b_node_properties_win_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Focus lands on the status group checkbox whichever tab is open. All that matters
            // here is the side effect of leaving the field that was being edited.
            this.chkBxA2BStatgp.Focus();
            // While a register field holds an error, closing is cancelled and the window stays
            // open.
            if (bErrorInRegField)
            {
                // Returning right after setting Cancel skips clearing usbStatus, so a refused
                // close keeps the current status text.
                e.Cancel = true;
                return;
            }
            else
            {
                // On a successful close, the USB status text is cleared.
                usbStatus = "";
                // Setting Cancel to false lets the close go ahead even if Cancel was already true
                // when this handler ran.
                e.Cancel = false;
            }
        }

        /// <summary>
        /// Shortcut handler for the window. Ctrl+H shows or hides the "all registers" checkbox. Esc
        /// closes the window. F2 reads the registers and F3 writes them.
        /// </summary>
        private void a2b_textBox_KeyDown(object sender, KeyEventArgs e)
        {
            // With Ctrl held, only H does anything beyond the focus move. Escape, F2 and F3 are
            // tested only in the else branches, so Ctrl+Esc, Ctrl+F2 and Ctrl+F3 just move focus
            // and do nothing else.
            if (e.Control)
            {
                // Focus moves off the current text box before any Ctrl shortcut so that a pending
                // edit is committed.
                this.chkBxCompletegp.Focus();
                // Only the key code is compared, so Ctrl+Shift+H and Ctrl+Alt+H toggle the
                // checkbox as well.
                if (e.KeyCode == Keys.H)
                {
                    // Hiding the checkbox also unchecks it. The uncheck raises its changed
                    // handler, so the view drops back to the normal register set.
                    if (bChckBxVisibilityStatus)
                    {
                        // The flag is cleared before CheckState changes because the changed
                        // handler, when the uncheck raises it, sets Visible from
                        // bChckBxVisibilityStatus. If the flag were cleared afterwards, that
                        // handler would show the box again. If the box was already unchecked, no
                        // change event fires and only these hide steps take effect.
                        this.checkBxShwAllRegs.Visible = false;

                        bChckBxVisibilityStatus = false;
                        this.checkBxShwAllRegs.CheckState = CheckState.Unchecked;
                    }
                    else
                    {
                        // Showing the box leaves its check state as it was, so bDebug keeps its
                        // current value until the user ticks or clears the box.
                        this.checkBxShwAllRegs.Visible = true;
                        bChckBxVisibilityStatus = true;
                    }
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Focus moves before Close so that a pending edit is validated. The FormClosing
                // handler can still refuse the close.
                this.chkBxCompletegp.Focus();
                // Close runs the FormClosing handler, which moves focus again and cancels the
                // close while bErrorInRegField is set. Esc can therefore leave the window open.
                Close();
            }
            else if (e.KeyCode == Keys.F2)
            {
                // The button takes focus first, as a click would, so that edits in the text box
                // are committed before the read.
                this.BtnRead.Focus();
                // The click handler is called directly with the text box as sender and the
                // KeyEventArgs as its EventArgs. Inside BtnRead_Click, sender is therefore the
                // text box that got the key press, not BtnRead.
                BtnRead_Click(sender, e);

            }
            else if (e.KeyCode == Keys.F3)
            {
                // The button takes focus first so that values being edited are committed before
                // they are written.
                this.BtnWrite.Focus();
                // As with F2, BtnWrite_Click receives the text box and the KeyEventArgs rather
                // than the button and ordinary click arguments.
                BtnWrite_Click(sender, e);

            }
        }

        /// <summary>
        /// Mirrors a register value read from or written to the device into lclNode.oProperties,
        /// keyed by register address. A changed value is stored with its upper four bits set to
        /// 0xF000 so that the view can show it as changed; an unchanged value is stored as it is.
        /// For example, if 0x0005 is stored and 0x0007 arrives, 0xF007 is stored; if 0x0007 arrives
        /// again, 0x0007 is stored and the mark is dropped.
        /// </summary>
        private void AssignValueToRegister(uint RegAddress, uint RegValue, bool UpdateRdOnly)
        {
            // Addresses are grouped in blocks of sixteen before the exact match. An address that
            // matches no branch, such as 0x06 to 0x08, 0x3C to 0x3E, or anything above 0x55 other
            // than 0xF0 to 0xF2, changes nothing.
            if (RegAddress <= 15)
            {
                // Address 0x00 writes to the I2C/I2S group's CHIP field, not to a control group
                // field. The group a field belongs to does not follow its address block, so each
                // branch has to be read for its target.
                if (0x00 == RegAddress)
                {
                    // The comparison uses the stored field, which may still carry the 0xF000 mark
                    // from an earlier change. A marked value such as 0xF007 never equals a plain
                    // 0x0007, so a repeated value is marked again until the field is reset
                    // elsewhere.
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_CHIP = (UInt16)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_CHIP != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x01 == RegAddress)
                {
                    // The UInt16 cast keeps only the low sixteen bits of the result. For example,
                    // a RegValue of 0x12345 becomes 0xF000 | 0x12345 = 0x1F345 and is stored as
                    // 0xF345. Since the stored field can then never equal that wider RegValue,
                    // such a value comes out marked on every call.
                    lclNode.oProperties.nCTLRegister.nREG_A2B_NODEADR = (UInt16)((lclNode.oProperties.nCTLRegister.nREG_A2B_NODEADR != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x02 == RegAddress)
                {
                    // Read-only registers are copied only when UpdateRdOnly is true. On other
                    // calls the value for this address is dropped, so the stored value stays as it
                    // was.
                    if (UpdateRdOnly)
                    {
                        // The same gate guards 0x03 to 0x05, 0x14 to 0x17, 0x21 to 0x24, 0x29 and
                        // 0x4F. Every other mapped address is written whatever the value of
                        // UpdateRdOnly.
                        lclNode.oProperties.nIDRegister.nREG_A2B_VENDOR = (UInt16)((lclNode.oProperties.nIDRegister.nREG_A2B_VENDOR != RegValue) ? 0xF000 | RegValue : RegValue);
                    }
                }
                else if (0x03 == RegAddress)
                {
                    if (UpdateRdOnly)
                    {
                        lclNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = (UInt16)((lclNode.oProperties.nIDRegister.nREG_A2B_PRODUCT != RegValue) ? 0xF000 | RegValue : RegValue);
                    }
                }
                else if (0x04 == RegAddress)
                {
                    if (UpdateRdOnly)
                    {
                        lclNode.oProperties.nIDRegister.nREG_A2B_VERSION = (UInt16)((lclNode.oProperties.nIDRegister.nREG_A2B_VERSION != RegValue) ? 0xF000 | RegValue : RegValue);
                    }
                }
                else if (0x05 == RegAddress)
                {
                    if (UpdateRdOnly)
                    {
                        lclNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY = (UInt16)((lclNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY != RegValue) ? 0xF000 | RegValue : RegValue);
                    }
                }
                else if (0x09 == RegAddress)
                {
                    // A RegValue whose top four bits are already set, such as 0xF007, looks the
                    // same as a marked value once it is stored. If 0xF007 is stored and 0xF007
                    // arrives again, it is kept as 0xF007.
                    lclNode.oProperties.nCTLRegister.nREG_A2B_SWCTL = (UInt16)((lclNode.oProperties.nCTLRegister.nREG_A2B_SWCTL != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x0A == RegAddress)
                {
                    lclNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS = (UInt16)((lclNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x0B == RegAddress)
                {
                    lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = (UInt16)((lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x0C == RegAddress)
                {
                    lclNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS = (UInt16)((lclNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x0D == RegAddress)
                {
                    lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = (UInt16)((lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x0E == RegAddress)
                {
                    lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = (UInt16)((lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x0F == RegAddress)
                {
                    lclNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = (UInt16)((lclNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS != RegValue) ? 0xF000 | RegValue : RegValue);
                }
            }
            else if (RegAddress >= 16 && RegAddress <= 31)
            {
                // Every address from 0x10 to 0x1F has a branch, so, unlike the first block, no
                // address in this range falls through without a write.
                if (0x10 == RegAddress)
                {
                    lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT = (UInt16)((lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x11 == RegAddress)
                {
                    lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL = (UInt16)((lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x12 == RegAddress)
                {
                    lclNode.oProperties.nCTLRegister.nREG_A2B_CONTROL = (UInt16)((lclNode.oProperties.nCTLRegister.nREG_A2B_CONTROL != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x13 == RegAddress)
                {
                    lclNode.oProperties.nCTLRegister.nREG_A2B_DISCVRY = (UInt16)((lclNode.oProperties.nCTLRegister.nREG_A2B_DISCVRY != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x14 == RegAddress)
                {
                    // SWSTAT belongs to the status group but is reached from this block, which is
                    // otherwise made of control and interrupt fields. 0x14 to 0x17 are gated,
                    // while the pending, mask and bit-error fields from 0x18 to 0x1F are written
                    // on every call.
                    if (UpdateRdOnly)
                    {
                        lclNode.oProperties.nSTATRegister.nREG_A2B_SWSTAT = (UInt16)((lclNode.oProperties.nSTATRegister.nREG_A2B_SWSTAT != RegValue) ? 0xF000 | RegValue : RegValue);
                    }
                }
                else if (0x15 == RegAddress)
                {
                    if (UpdateRdOnly)
                    {
                        lclNode.oProperties.nINTRegister.nREG_A2B_INTSTAT = (UInt16)((lclNode.oProperties.nINTRegister.nREG_A2B_INTSTAT != RegValue) ? 0xF000 | RegValue : RegValue);
                    }
                }
                else if (0x16 == RegAddress)
                {
                    if (UpdateRdOnly)
                    {
                        lclNode.oProperties.nINTRegister.nREG_A2B_INTSRC = (UInt16)((lclNode.oProperties.nINTRegister.nREG_A2B_INTSRC != RegValue) ? 0xF000 | RegValue : RegValue);
                    }
                }
                else if (0x17 == RegAddress)
                {
                    if (UpdateRdOnly)
                    {
                        lclNode.oProperties.nINTRegister.nREG_A2B_INTTYPE = (UInt16)((lclNode.oProperties.nINTRegister.nREG_A2B_INTTYPE != RegValue) ? 0xF000 | RegValue : RegValue);
                    }
                }
                else if (0x18 == RegAddress)
                {
                    lclNode.oProperties.nINTRegister.nREG_A2B_INTPND0 = (UInt16)((lclNode.oProperties.nINTRegister.nREG_A2B_INTPND0 != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x19 == RegAddress)
                {
                    lclNode.oProperties.nINTRegister.nREG_A2B_INTPND1 = (UInt16)((lclNode.oProperties.nINTRegister.nREG_A2B_INTPND1 != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x1A == RegAddress)
                {
                    lclNode.oProperties.nINTRegister.nREG_A2B_INTPND2 = (UInt16)((lclNode.oProperties.nINTRegister.nREG_A2B_INTPND2 != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x1B == RegAddress)
                {
                    lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (UInt16)((lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x1C == RegAddress)
                {
                    lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (UInt16)((lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x1D == RegAddress)
                {
                    lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 = (UInt16)((lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x1E == RegAddress)
                {
                    lclNode.oProperties.nINTRegister.nREG_A2B_BECCTL = (UInt16)((lclNode.oProperties.nINTRegister.nREG_A2B_BECCTL != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x1F == RegAddress)
                {
                    lclNode.oProperties.nINTRegister.nREG_A2B_BECNT = (UInt16)((lclNode.oProperties.nINTRegister.nREG_A2B_BECNT != RegValue) ? 0xF000 | RegValue : RegValue);
                }
            }
            else if (RegAddress >= 32 && RegAddress <= 47)
            {
                // All sixteen addresses from 0x20 to 0x2F have a branch. The fields they reach
                // belong to the PRBS, status and tuning groups.
                if (0x20 == RegAddress)
                {
                    lclNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE = (UInt16)((lclNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x21 == RegAddress)
                {
                    if (UpdateRdOnly)
                    {
                        // The four error counters at 0x21 to 0x24 are gated. The test mode at 0x20
                        // and the seed fields at 0x25 to 0x28 take any value that arrives.
                        lclNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT0 = (UInt16)((lclNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT0 != RegValue) ? 0xF000 | RegValue : RegValue);
                    }
                }
                else if (0x22 == RegAddress)
                {
                    if (UpdateRdOnly)
                    {
                        lclNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT1 = (UInt16)((lclNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT1 != RegValue) ? 0xF000 | RegValue : RegValue);
                    }
                }
                else if (0x23 == RegAddress)
                {
                    if (UpdateRdOnly)
                    {
                        lclNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT2 = (UInt16)((lclNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT2 != RegValue) ? 0xF000 | RegValue : RegValue);
                    }
                }
                else if (0x24 == RegAddress)
                {
                    if (UpdateRdOnly)
                    {
                        lclNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT3 = (UInt16)((lclNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT3 != RegValue) ? 0xF000 | RegValue : RegValue);
                    }
                }
                else if (0x25 == RegAddress)
                {
                    lclNode.oProperties.nPRBSRegister.nREG_A2B_SEED0 = (UInt16)((lclNode.oProperties.nPRBSRegister.nREG_A2B_SEED0 != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x26 == RegAddress)
                {
                    lclNode.oProperties.nPRBSRegister.nREG_A2B_SEED1 = (UInt16)((lclNode.oProperties.nPRBSRegister.nREG_A2B_SEED1 != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x27 == RegAddress)
                {
                    lclNode.oProperties.nPRBSRegister.nREG_A2B_SEED2 = (UInt16)((lclNode.oProperties.nPRBSRegister.nREG_A2B_SEED2 != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x28 == RegAddress)
                {
                    lclNode.oProperties.nPRBSRegister.nREG_A2B_SEED3 = (UInt16)((lclNode.oProperties.nPRBSRegister.nREG_A2B_SEED3 != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x29 == RegAddress)
                {
                    if (UpdateRdOnly)
                    {
                        // 0x29 is the only gated status field in this block. TRANSTAT, DISCSTAT
                        // and NSCURCNT at 0x2A to 0x2C are written whatever UpdateRdOnly is.
                        lclNode.oProperties.nSTATRegister.nREG_A2B_NODE = (UInt16)((lclNode.oProperties.nSTATRegister.nREG_A2B_NODE != RegValue) ? 0xF000 | RegValue : RegValue);
                    }
                }
                else if (0x2A == RegAddress)
                {
                    lclNode.oProperties.nSTATRegister.nREG_A2B_TRANSTAT = (UInt16)((lclNode.oProperties.nSTATRegister.nREG_A2B_TRANSTAT != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x2B == RegAddress)
                {
                    lclNode.oProperties.nSTATRegister.nREG_A2B_DISCSTAT = (UInt16)((lclNode.oProperties.nSTATRegister.nREG_A2B_DISCSTAT != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x2C == RegAddress)
                {
                    lclNode.oProperties.nSTATRegister.nREG_A2B_NSCURCNT = (UInt16)((lclNode.oProperties.nSTATRegister.nREG_A2B_NSCURCNT != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x2D == RegAddress)
                {
                    lclNode.oProperties.nTUNINGRegister.nREG_A2B_VREGCTL = (UInt16)((lclNode.oProperties.nTUNINGRegister.nREG_A2B_VREGCTL != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x2E == RegAddress)
                {
                    lclNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL = (UInt16)((lclNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x2F == RegAddress)
                {
                    lclNode.oProperties.nTUNINGRegister.nREG_A2B_RXACTL = (UInt16)((lclNode.oProperties.nTUNINGRegister.nREG_A2B_RXACTL != RegValue) ? 0xF000 | RegValue : RegValue);
                }
            }
            else if (RegAddress >= 48 && RegAddress <= 63)
            {
                // Tuning fields end at 0x31, the shadow group covers 0x32 to 0x39, and 0x3A and
                // 0x3B go to the chip-test group.
                if (0x30 == RegAddress)
                {
                    lclNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL = (UInt16)((lclNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x31 == RegAddress)
                {
                    lclNode.oProperties.nTUNINGRegister.nREG_A2B_RXBCTL = (UInt16)((lclNode.oProperties.nTUNINGRegister.nREG_A2B_RXBCTL != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x32 == RegAddress)
                {
                    lclNode.oProperties.nSHADOWRegister.nREG_A2B_RESPCCC = (UInt16)((lclNode.oProperties.nSHADOWRegister.nREG_A2B_RESPCCC != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x33 == RegAddress)
                {
                    lclNode.oProperties.nSHADOWRegister.nREG_A2B_DCTLCC = (UInt16)((lclNode.oProperties.nSHADOWRegister.nREG_A2B_DCTLCC != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x34 == RegAddress)
                {
                    lclNode.oProperties.nSHADOWRegister.nREG_A2B_DNSCC = (UInt16)((lclNode.oProperties.nSHADOWRegister.nREG_A2B_DNSCC != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x35 == RegAddress)
                {
                    lclNode.oProperties.nSHADOWRegister.nREG_A2B_LDNSCC = (UInt16)((lclNode.oProperties.nSHADOWRegister.nREG_A2B_LDNSCC != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x36 == RegAddress)
                {
                    lclNode.oProperties.nSHADOWRegister.nREG_A2B_UPSCC = (UInt16)((lclNode.oProperties.nSHADOWRegister.nREG_A2B_UPSCC != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x37 == RegAddress)
                {
                    lclNode.oProperties.nSHADOWRegister.nREG_A2B_LUPSCC = (UInt16)((lclNode.oProperties.nSHADOWRegister.nREG_A2B_LUPSCC != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x38 == RegAddress)
                {
                    lclNode.oProperties.nSHADOWRegister.nREG_A2B_BCDNSCC = (UInt16)((lclNode.oProperties.nSHADOWRegister.nREG_A2B_BCDNSCC != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x39 == RegAddress)
                {
                    lclNode.oProperties.nSHADOWRegister.nREG_A2B_SFMTCC = (UInt16)((lclNode.oProperties.nSHADOWRegister.nREG_A2B_SFMTCC != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x3A == RegAddress)
                {
                    // The two chip-test fields at 0x3A and 0x3B are written on any call and carry
                    // the same change mark as every other field.
                    lclNode.oProperties.nCHIPTSTRegister.nREG_A2B_PTSTMODE = (UInt16)((lclNode.oProperties.nCHIPTSTRegister.nREG_A2B_PTSTMODE != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x3B == RegAddress)
                {
                    lclNode.oProperties.nCHIPTSTRegister.nREG_A2B_STRAPVAL = (UInt16)((lclNode.oProperties.nCHIPTSTRegister.nREG_A2B_STRAPVAL != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x3F == RegAddress)
                {
                    // 0x3F is the last address of its block and writes to the I2C/I2S group, as do
                    // 0x40 to 0x48 in the next block.
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG = (UInt16)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG != RegValue) ? 0xF000 | RegValue : RegValue);
                }
            }
            else if (RegAddress >= 64 && RegAddress <= 79)
            {
                // Every address from 0x40 to 0x4F has a branch. 0x40 to 0x48 go to the I2C/I2S
                // group, and 0x49 to 0x4F go to the pin I/O group.
                if (0x40 == RegAddress)
                {
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = (UInt16)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x41 == RegAddress)
                {
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (UInt16)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x42 == RegAddress)
                {
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (UInt16)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x43 == RegAddress)
                {
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE = (UInt16)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x44 == RegAddress)
                {
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = (UInt16)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x45 == RegAddress)
                {
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET = (UInt16)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x46 == RegAddress)
                {
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET = (UInt16)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x47 == RegAddress)
                {
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (UInt16)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x49 == RegAddress)
                {
                    // 0x49 is tested before 0x48. Each test is an exact match, so the order of
                    // these branches does not change which field gets written.
                    lclNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG = (UInt16)((lclNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x48 == RegAddress)
                {
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT = (UInt16)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x4A == RegAddress)
                {
                    lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (UInt16)((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x4B == RegAddress)
                {
                    lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODATSET = (UInt16)((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODATSET != RegValue) ? 0xF000 | RegValue : RegValue);

                }
                else if (0x4C == RegAddress)
                {
                    lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODATCLR = (UInt16)((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODATCLR != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x4D == RegAddress)
                {
                    lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (UInt16)((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x4E == RegAddress)
                {
                    lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (UInt16)((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x4F == RegAddress)
                {
                    // GPIOIN is the only register in this block that is gated by UpdateRdOnly.
                    if (UpdateRdOnly)
                    {
                        lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIN = (UInt16)((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIN != RegValue) ? 0xF000 | RegValue : RegValue);
                    }
                }
            }
            else if (RegAddress >= 80 && RegAddress <= 95)
            {
                // This block mixes groups: pin I/O at 0x50 to 0x52, the I2C/I2S test field at
                // 0x53, and the interrupt RAISE and GENERR fields at 0x54 and 0x55.
                if (0x50 == RegAddress)
                {
                    lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN = (UInt16)((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x51 == RegAddress)
                {
                    lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = (UInt16)((lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x52 == RegAddress)
                {
                    lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG = (UInt16)((lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x53 == RegAddress)
                {
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST = (UInt16)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x54 == RegAddress)
                {
                    lclNode.oProperties.nINTRegister.nREG_A2B_RAISE = (UInt16)((lclNode.oProperties.nINTRegister.nREG_A2B_RAISE != RegValue) ? 0xF000 | RegValue : RegValue);
                }
                else if (0x55 == RegAddress)
                {
                    lclNode.oProperties.nINTRegister.nREG_A2B_GENERR = (UInt16)((lclNode.oProperties.nINTRegister.nREG_A2B_GENERR != RegValue) ? 0xF000 | RegValue : RegValue);
                }
            }
            else if (0xF0 == RegAddress)
            {
                // The three addresses from 0xF0 are tested one at a time rather than by block, and
                // all three are written whatever UpdateRdOnly is.
                lclNode.oProperties.nEFUSERegister.nREG_A2B_EFUSEADDR = (UInt16)((lclNode.oProperties.nEFUSERegister.nREG_A2B_EFUSEADDR != RegValue) ? 0xF000 | RegValue : RegValue);
            }
            else if (0xF1 == RegAddress)
            {
                lclNode.oProperties.nEFUSERegister.nREG_A2B_EFUSERDAT = (UInt16)((lclNode.oProperties.nEFUSERegister.nREG_A2B_EFUSERDAT != RegValue) ? 0xF000 | RegValue : RegValue);
            }
            else if (0xF2 == RegAddress)
            {
                lclNode.oProperties.nEFUSERegister.nREG_A2B_EFUSEWDAT = (UInt16)((lclNode.oProperties.nEFUSERegister.nREG_A2B_EFUSEWDAT != RegValue) ? 0xF000 | RegValue : RegValue);
            }
        }
        /// <summary>
        /// Refreshes the node and then either rebuilds the register view or moves focus to the
        /// group checkbox of the tab that was chosen.
        /// </summary>
        private void tabControl2_Click(object sender, EventArgs e)
        {
            // UpdateDevicePropertiesWin runs on every click before the switch, including for tabs
            // whose branch only moves focus.
            UpdateDevicePropertiesWin(ref lclNode);

            // Tabs are matched by control Name, so renaming a tab page in the designer sends it to
            // the default branch.
            switch (this.tabControl2.SelectedTab.Name)
            {
                case "tabPagRegister":
                    // Unlike MainTab_Click, this rebuilds the register view on every click, not
                    // only while the register combo box is empty.
                    UpdateRegViewGenericTab(lclNode.eType);
                    break;
                case "tabPageA2BConfigCtl":
                    this.chkBxA2BConfigCtlgp.Focus();
                    break;
                case "tabPageID":
                    this.chkBxIDgp.Focus();
                    break;
                case "tabPageA2BStat":
                    // This is the same checkbox that FormClosing focuses to force validation of a
                    // pending edit.
                    this.chkBxA2BStatgp.Focus();
                    break;
                case "tabPageIntndErr":
                    this.chkBxIntndErrgp.Focus();
                    break;
                case "tabPageI2CI2SPDM":
                    this.chkBxI2CI2SPDMgp.Focus();
                    break;
                case "tabPagePRBS":
                    this.chkBxPRBSgp.Focus();
                    break;
                case "tabPagePinIOandInt":
                    this.chkBxPinIOandIntgp.Focus();
                    break;
                default:
                    // The node-address box can be disabled, so focus falls back to the SWCTL box.
                    if (this.textBoxRegNodeadr.Enabled)
                    {
                        this.textBoxRegNodeadr.Focus();
                    }
                    else
                    {
                        this.textBoxRegSwctl.Focus();
                    }
                    break;
            }
        }

        /// <summary>
        /// The tabs are told apart by their caption text, compared against strings returned by the
        /// library.
        /// </summary>
        private void MainTab_Click(object sender, EventArgs e)
        {
            // The == comparison is exact and case-sensitive, so the tab caption must match the
            // returned string character for character, or neither branch runs.
            if (this.MainTab.SelectedTab.Text == l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(221612))
            {
                // The refresh runs before the emptiness check, so it happens on every click of
                // this tab even after the register list exists.
                UpdateDevicePropertiesWin(ref lclNode);
                // The try covers only the build. An exception thrown by the refresh just above is
                // not caught here.
                try
                {
                    // The register list is built only the first time, while the combo box is still
                    // empty. Any failure while building it is swallowed, so the tab still opens.
                    if (comboBxRegisterName.Items.Count == 0)
                    {
                        // After the first build, later clicks here leave the combo box as it is. A
                        // rebuild then comes from the show-all checkbox or from the register tab
                        // of tabControl2.
                        UpdateRegViewGenericTab(lclNode.eType);
                    }
                }
                catch { }
            }
            else if (this.MainTab.SelectedTab.Text == l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(221668))
            {
                // The other main tab refreshes the general register view from the node instead.
                UpdateGeneralViewRegisters(ref lclNode);
            }
        }

        /// <summary>
        /// Any click on tabControl1 refreshes the general view from lclNode, without the
        /// UpdateDevicePropertiesWin call that the tabControl2 handler makes first.
        /// </summary>
        private void tabControl1_Click(object sender, EventArgs e)
        {
            UpdateGeneralViewRegisters(ref lclNode);
        }

        /// <summary>
        /// Esc on the main tab strip closes the window, the same as in the text boxes, but without
        /// moving focus first.
        /// </summary>
        private void MainTab_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Escape is acted on here, and e.Handled is not set for it or for any other key.
            if (e.KeyCode == Keys.Escape)
            {
                // Close still runs the FormClosing handler, which moves focus to the status group
                // checkbox itself. A pending edit is validated there, and an error in a register
                // field keeps the window open.
                Close();
            }
        }
    }
}
