/*
 * Handles edits to the hex register text boxes of a node-properties form and the check boxes that
 * choose which registers are selected. Each text change keeps a "0x" prefix in the box and passes
 * the box to UpdateRegisterValueFromTextBox. For a master node it also stores the master and bus
 * I2C addresses, and it then runs EnforceGPIOPinMuxRestrictions, which rewrites several pin-mux
 * related register values through the node's gpioMuxInfo. The suspendTextChangedEvent flag wraps
 * every programmatic write to a box's Text so those writes don't re-enter the handler. The check
 * box handlers set groups of register boxes either by name or by walking a GroupBox's child
 * controls, and the complete-group handler sets every group at once before moving focus to the
 * read button.
 */
#region Using Directives
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using A2B;
using A2B.NodeProperties;
using A2BAnalyzer;
using Analog.Logging;
#endregion

namespace A2B
{
    public partial class zaltemex42xnodeproperties_win : System.Windows.Forms.Form
    {
        #region Variables

        /// <summary>
        /// text box event handler
        /// </summary>
        /// <param name="sender">object that triggered event</param>
        /// <param name="e">event arguments</param>
        private void textBoxA2bProperty_TextChanged(object sender, System.EventArgs e)
        {
            // Each programmatic write to a box's Text below sets this flag first, so the
            // TextChanged raised by that write returns here instead of running the handler again.
            if (suspendTextChangedEvent) return;
            // Because && binds tighter than ||, this reads as Length > 2, or a single non-empty
            // character, or any text other than "0x"; tracing it, input such as "", "0" or "5"
            // enters this branch, and the else branch is reached only when the text is exactly
            // "0x".
            if (((TextBox)sender).Text.Length > 2 || (((TextBox)sender).Text.Length == 1 && ((TextBox)sender).Text != "" || ((TextBox)sender).Text != "0x"))
            {
                // Short input such as "", "0" or "5" is replaced by the bare prefix "0x", and the
                // rest of this branch then runs with that prefix as the text.
                if (((TextBox)sender).Text.Length <= 2)
                {
                    suspendTextChangedEvent = true;
                    ((TextBox)sender).Text = "0x";
                    ((TextBox)sender).Select(3, 0);
                    suspendTextChangedEvent = false;
                    ((TextBox)sender).Focus();
                    // Focus is taken first so the queued END keystroke lands in this box and
                    // leaves the caret after the prefix.
                    SendKeys.Send("{END}");//to bring caret position to the end position
                }
                // The box turns green before any parsing, and it stays green if a later step
                // throws.
                try
                {
                    ((TextBox)sender).ForeColor = Color.Green;

                    // if bus node then we have to update the bus masters ad2410ic object so it can read it back
                    if (RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER == lclNode.eType)
                    {
                        // For a master node both address boxes are reparsed on every edit of any
                        // register box, so invalid text in either address box makes this edit fail
                        // too.
                        lclNode.oProperties.nMasterI2CAddress = (ushort)ConverttoHex(textBoxAdiA2bMasterI2C.Text);
                        lclNode.oProperties.nBusI2CAddress = (ushort)ConverttoHex(textBoxAdiA2bBusI2C.Text);
                        // The master address is passed to Ad2410IC only after both address fields
                        // have been stored.
                        Ad2410IC.UpdateAddrToCh(lclNode.oProperties.nMasterI2CAddress); 
                    }

                    TextBox txtBoxObj = (TextBox)sender;
                    // The edited box is handed over before the mux restrictions run, and this
                    // happens on every accepted edit.
                    UpdateRegisterValueFromTextBox(txtBoxObj);

                    EnforceGPIOPinMuxRestrictions(lclNode);
                }
                catch (FormatException)
                {
                    // A FormatException from any step in the try resets the edited box to "0x".
                    // That box may not be the address box that failed. The flag is set first so
                    // the reset does not re-enter the handler.
                    SigmaMessageBox.Show("Please enter Hex numbers only!", "A2B", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    suspendTextChangedEvent = true;
                    ((TextBox)sender).Text = "0x";
                    ((TextBox)sender).Select(3, 0);
                    suspendTextChangedEvent = false;
                    SendKeys.Send("{END}");//to bring caret position to the end position
                }
                catch (Exception ex)
                {
                    // Any other exception only shows a warning, and the text and green colour are
                    // kept.
                    SigmaMessageBox.Show("Error readback value" + ex.Message, "A2B", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                // Reached only for the exact text "0x". It is written back unchanged with events
                // suspended and the caret is moved to the end, so nothing is stored in the node.
                suspendTextChangedEvent = true;
                ((TextBox)sender).Text = "0x";
                ((TextBox)sender).Select(3, 0);
                SendKeys.Send("{END}");//to bring caret position to the end position
                suspendTextChangedEvent = false;
                return;
            }
        }

        /// <summary>
        /// Runs each mux-related register of the node through the matching gpioMuxInfo getter and
        /// stores the result back in the same field. Each value is cast to byte first, so only its
        /// low 8 bits reach the getter; for example 0x1A5 is passed as 0xA5, and the returned
        /// ushort then replaces the whole field.
        /// </summary>
        public void EnforceGPIOPinMuxRestrictions(ADI_A2B_NODE pNode)
        {
            #region enforceMuxRestrictions
            ushort mux0Value = pNode.gpioMuxInfo.getI2SMuxValue((byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG);
            pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = mux0Value;
            ushort mux7Value = pNode.gpioMuxInfo.getPDMMuxValue((byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL);
            pNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = mux7Value;


            // The output-enable, input-enable and GPIODEN registers all go through the same
            // getGPIOMuxValue getter.
            ushort mux4Value = pNode.gpioMuxInfo.getGPIOMuxValue((byte)pNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN);
            pNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = mux4Value;
            ushort mux5Value = pNode.gpioMuxInfo.getGPIOMuxValue((byte)pNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN);
            pNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = mux5Value;

            ushort mux6Value = pNode.gpioMuxInfo.getCLK1MuxValue((byte)pNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG);
            pNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG = mux6Value;
            ushort mux8Value = pNode.gpioMuxInfo.getCLK2MuxValue((byte)pNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG);
            pNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = mux8Value;

            ushort mux9Value = pNode.gpioMuxInfo.getPDM2MuxValue((byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2);
            pNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 = mux9Value;

            ushort mux12Value = pNode.gpioMuxInfo.getGPIOMuxValue((byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN);
            pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN = mux12Value;

            #endregion
        }


        /// <summary>
        /// Only enabled boxes are set, and a disabled box keeps its current state. Unchecking the
        /// group therefore leaves a disabled box that was checked still checked.
        /// </summary>
        private void SelectA2BConfigCtlRegGroup(bool checkStatus)
        {
            //Select only supported regs
            if (chkBxNodeadr.Enabled) { chkBxNodeadr.Checked = checkStatus; }
            if (chkBxSwctl.Enabled) { chkBxSwctl.Checked = checkStatus; }
            if (chkBxBcdnslots.Enabled) { chkBxBcdnslots.Checked = checkStatus; }
            if (chkBxLdnslots.Enabled) { chkBxLdnslots.Checked = checkStatus; }
            if (chkBxLupslots.Enabled) { chkBxLupslots.Checked = checkStatus; }
            if (chkBxDnslots.Enabled) { chkBxDnslots.Checked = checkStatus; }
            if (chkBxUpslots.Enabled) { chkBxUpslots.Checked = checkStatus; }
            if (chkBxRespcycs.Enabled) { chkBxRespcycs.Checked = checkStatus; }
            if (chkBxSlotfmt.Enabled) { chkBxSlotfmt.Checked = checkStatus; }
            if (chkBxDatctl.Enabled) { chkBxDatctl.Checked = checkStatus; }
            if (chkBxControl.Enabled) { chkBxControl.Checked = checkStatus; }
            if (chkBxDiscvry.Enabled) { chkBxDiscvry.Checked = checkStatus; }
            if (chkBoxBmmCfg.Enabled) { chkBoxBmmCfg.Checked = checkStatus; }
        }

        /// <summary>
        /// Unlike SelectA2BConfigCtlRegGroup, this walks every CheckBox directly inside
        /// gpCtrlAndConfigRegs and sets it whether it is enabled or not.
        /// </summary>
        private void chkBxA2BConfigCtlgp_CheckedChanged(object sender, System.EventArgs e)
        {
            SelectRegGroup(chkBxA2BConfigCtlgp.Checked, ref gpCtrlAndConfigRegs);
        }

        /// <summary>
        /// Follows the same enabled-only rule as SelectA2BConfigCtlRegGroup, applied to the
        /// interrupt and bus-error boxes.
        /// </summary>
        private void SelectInterruptAndErrorRegGroup(bool checkStatus)
        {
            //Select only supported regs
            if (chkBxInttype.Enabled) { chkBxInttype.Checked = checkStatus; }
            if (chkBxIntsrc.Enabled) { chkBxIntsrc.Checked = checkStatus; }
            if (chkBxIntstat.Enabled) { chkBxIntstat.Checked = checkStatus; }
            if (chkBxIntpnd0.Enabled) { chkBxIntpnd0.Checked = checkStatus; }
            if (chkBxIntpnd1.Enabled) { chkBxIntpnd1.Checked = checkStatus; }
            if (chkBxIntpnd2.Enabled) { chkBxIntpnd2.Checked = checkStatus; }
            if (chkBxIntmsk0.Enabled) { chkBxIntmsk0.Checked = checkStatus; }
            if (chkBxIntmsk1.Enabled) { chkBxIntmsk1.Checked = checkStatus; }
            if (chkBxIntmsk2.Enabled) { chkBxIntmsk2.Checked = checkStatus; }
            if (chkBxBecctl.Enabled) { chkBxBecctl.Checked = checkStatus; }
            if (chkBxBecnt.Enabled) { chkBxBecnt.Checked = checkStatus; }
            if (chkBxRaise.Enabled) { chkBxRaise.Checked = checkStatus; }
            if (chkBxGenerr.Enabled) { chkBxGenerr.Checked = checkStatus; }
        }

        private void chkBxIntndErrgp_CheckedChanged(object sender, System.EventArgs e)
        {
            SelectRegGroup(chkBxIntndErrgp.Checked, ref gpIntAndErrorRegs);
        }

        /// <summary>
        /// The chained assignment evaluates right to left, giving all five boxes checkStatus;
        /// Enabled is not consulted.
        /// </summary>
        private void SelectPRBSRegGroup(bool checkStatus)
        {
            chkBxTestmode.Checked = chkBxErrcnt0.Checked = chkBxErrcnt1.Checked = chkBxErrcnt2.Checked = chkBxErrcnt3.Checked = checkStatus;
        }

        private void chkBxPRBSgp_CheckedChanged(object sender, System.EventArgs e)
        {
            SelectPRBSRegGroup(chkBxPRBSgp.Checked);
        }

        /// <summary>
        /// Here a disabled box is forced unchecked even when checkStatus is true, whereas in the
        /// enabled-only groups it keeps its state.
        /// </summary>
        private void SelectA2BStatusRegGroup(bool checkStatus)
        {
            //Select only supported regs
            chkBxSwstat.Checked = ((checkStatus) && (chkBxSwstat.Enabled == true));
            chkBxNode.Checked = ((checkStatus) && (chkBxNode.Enabled == true));
            chkBxDiscstat.Checked = ((checkStatus) && (chkBxDiscstat.Enabled == true));
        }

        private void chkBxA2BStatgp_CheckedChanged(object sender, System.EventArgs e)
        {
            SelectA2BStatusRegGroup(chkBxA2BStatgp.Checked);
        }

        /// <summary>
        /// Enabled-only rule again; the three chkBoxI2srr boxes are set together with the I2S and
        /// PDM boxes.
        /// </summary>
        private void SelectI2CI2SPDMCtlRegGroup(bool checkStatus)
        {
            //Select only supported regs
            if (chkBxChip.Enabled) { chkBxChip.Checked = checkStatus; }
            if (chkBxI2ccfg.Enabled) { chkBxI2ccfg.Checked = checkStatus; }
            if (chkBxI2sgcfg.Enabled) { chkBxI2sgcfg.Checked = checkStatus; }
            if (chkBxI2scfg.Enabled) { chkBxI2scfg.Checked = checkStatus; }
            if (chkBxI2srate.Enabled) { chkBxI2srate.Checked = checkStatus; }
            if (chkBxI2srxoffset.Enabled) { chkBxI2srxoffset.Checked = checkStatus; }
            if (chkBxI2stxoffset.Enabled) { chkBxI2stxoffset.Checked = checkStatus; }
            if (chkBxSyncoffset.Enabled) { chkBxSyncoffset.Checked = checkStatus; }
            if (chkBxPdmctl.Enabled) { chkBxPdmctl.Checked = checkStatus; }
            if (chkBoxPDMCtl2Cfg.Enabled) { chkBoxPDMCtl2Cfg.Checked = checkStatus; }
            if (chkBxErrmgmt.Enabled) { chkBxErrmgmt.Checked = checkStatus; }
            if (chkBxI2stest.Enabled) { chkBxI2stest.Checked = checkStatus; }
            if (chkBoxI2srrate.Enabled) { chkBoxI2srrate.Checked = checkStatus; }
            if (chkBoxI2srrctl.Enabled) { chkBoxI2srrctl.Checked = checkStatus; }
            if (chkBoxI2srrsoffs.Enabled) { chkBoxI2srrsoffs.Checked = checkStatus; }
        }

        private void chkBxI2CI2SPDMgp_CheckedChanged(object sender, System.EventArgs e)
        {
            SelectRegGroup(chkBxI2CI2SPDMgp.Checked, ref gpI2CI2SPDMRegs);
        }

        /// <summary>
        /// Sets all eleven pin I/O and clock boxes regardless of Enabled.
        /// </summary>
        private void SelectPinIOandInterrupRegGroup(bool checkStatus)
        {
            chkBxClk1cfg.Checked = checkStatus;
            chkBxClk2Cfg.Checked = checkStatus;
            chkBxGpiodat.Checked = checkStatus;
            chkBxGpiodatset.Checked = chkBxGpiodatclr.Checked = chkBxGpioien.Checked =
            chkBxGpioin.Checked = chkBxGpiooen.Checked = chkBxPincfg.Checked = chkBxPinten.Checked = chkBxPintinv.Checked = checkStatus;
        }

        private void chkBxPinIOandIntgp_CheckedChanged(object sender, System.EventArgs e)
        {
            SelectRegGroup(chkBxPinIOandIntgp.Checked, ref gpPinIOandIntReg);
        }

        private void SelectChipTestRegGroup(bool checkStatus)
        {
            return;
        }

        /// <summary>
        /// Sets all ten ID and capability boxes regardless of Enabled.
        /// </summary>
        private void SelectIDRegGroup(bool checkStatus)
        {
            chkBxVendor.Checked = chkBxProduct.Checked = chkBxVersion.Checked = chkBxChipId0.Checked = chkBxChipId1.Checked =
            chkBxChipId2.Checked = chkBxChipId3.Checked = chkBxChipId4.Checked = chkBxChipId5.Checked =
            chkBxCapability.Checked = checkStatus;
        }

        private void chkBxIDgp_CheckedChanged(object sender, System.EventArgs e)
        {
            SelectIDRegGroup(chkBxIDgp.Checked);
        }

        private void SelectAnalogTuningRegGroup(bool checkStatus)
        {
            chkBxTxactl.Checked = chkBxTxbctl.Checked = checkStatus;
        }

        private void chkBxAnalogTuninggp_CheckedChanged(object sender, System.EventArgs e)
        {
            SelectAnalogTuningRegGroup(chkBxAnalogTuninggp.Checked);
        }

        /// <summary>
        /// Walks only the direct children of bGroup, so a CheckBox nested in a panel inside the
        /// group is not reached. Each CheckBox found is set regardless of Enabled, and other
        /// control types are skipped. An empty group changes nothing.
        /// </summary>
        private void SelectRegGroup(bool checkStatus, ref System.Windows.Forms.GroupBox bGroup)
        {
            foreach (System.Windows.Forms.Control ctl in bGroup.Controls)
            {
                if (ctl is System.Windows.Forms.CheckBox)
                {
                    ((CheckBox)ctl).Checked = checkStatus;
                }
            }
            return;
        }

        private void chkBxMailBoxgp_CheckedChanged(object sender, System.EventArgs e)
        {
            SelectRegGroup(chkBxMailBoxgp.Checked, ref gpMailBoxReg);
        }

        private void chkBxGpiodgp_CheckedChanged(object sender, System.EventArgs e)
        {
            SelectRegGroup(chkBoxGpiodgp.Checked, ref gpGpiodReg);
        }

        private void chkBxSlotEnhancegp_CheckedChanged(object sender, System.EventArgs e)
        {
            SelectRegGroup(chkBoxSlotenhancegp.Checked, ref gpSlotEnhance);
        }

        /// <summary>
        /// Applies one state to every group. For the first seven groups, the per-group method sets
        /// the named boxes and then the group's own check box is set to match. The last four groups
        /// change only through their group check box.
        /// </summary>
        private void chkBxCompletegp_CheckedChanged(object sender, System.EventArgs e)
        {
            SelectA2BConfigCtlRegGroup(chkBxCompletegp.Checked);
            // Setting Checked raises CheckedChanged only when the value actually changes, so any
            // handler attached to the group box runs then as well. If the value is already the
            // same, only the call above takes effect.
            chkBxA2BConfigCtlgp.Checked = chkBxCompletegp.Checked;
            SelectInterruptAndErrorRegGroup(chkBxCompletegp.Checked);
            chkBxIntndErrgp.Checked = chkBxCompletegp.Checked;
            SelectPRBSRegGroup(chkBxCompletegp.Checked);
            chkBxPRBSgp.Checked = chkBxCompletegp.Checked;
            SelectA2BStatusRegGroup(chkBxCompletegp.Checked);
            chkBxA2BStatgp.Checked = chkBxCompletegp.Checked;
            SelectI2CI2SPDMCtlRegGroup(chkBxCompletegp.Checked);
            chkBxI2CI2SPDMgp.Checked = chkBxCompletegp.Checked;
            SelectPinIOandInterrupRegGroup(chkBxCompletegp.Checked);
            chkBxPinIOandIntgp.Checked = chkBxCompletegp.Checked;
            SelectIDRegGroup(chkBxCompletegp.Checked);
            chkBxIDgp.Checked = chkBxCompletegp.Checked;
            chkBxMailBoxgp.Checked = chkBxCompletegp.Checked;
            chkBoxGpiodgp.Checked = chkBxCompletegp.Checked;
            chkBoxSlotenhancegp.Checked = chkBxCompletegp.Checked;
            chkBxAnalogTuninggp.Checked = chkBxCompletegp.Checked;

            // Focus moves to BtnRead once every group has been set.
            BtnRead.Focus();
        }
        #endregion Variable Declation &  Methods to handle test box events
    }
}
