/*
 * Turns hex text typed into a node's register text boxes into masked register values stored on
 * lclNode.oProperties, and keeps those boxes in a "0x"-prefixed form. The TextChanged handler is
 * the entry point. It normalises the text and, for a master node, also reads the master and bus
 * I2C addresses. It then passes the edited box to UpdateRegisterValueFromTextBox, which finds the
 * matching register field by reference and stores what GraphUtility.ApplyMasksToAD241xRegister
 * returns. After that write, the handler recomputes I2SCFG, PDMCTL, GPIOOEN and GPIOIEN from
 * gpioMuxInfo. The shared suspendTextChangedEvent flag keeps the handler's own Text assignments
 * from being handled as edits.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ADICtrls;
using Analog.Logging;
using A2B.NodeProperties;


namespace A2B {
    public partial class adi_a2b_nodeproperties_win : Form {
        /// <summary>
        /// Parses the text of one register box as hex and stores the masked result in the matching
        /// field of lclNode.oProperties. Boxes are matched in an if/else chain, so at most one
        /// register is written, and a box that is not in the chain leaves every register unchanged.
        /// The first argument to ApplyMasksToAD241xRegister is a per-register index, passed with
        /// the node's part number, node type and bDebug. The indices used are 0 to 5, 9 to 41, 43
        /// and 63 to 85.
        /// </summary>
        private void UpdateRegisterValueFromTextBox(TextBox txtBox) {
            // When hf is null, both steps inside are skipped, but the register write below still
            // runs.
            if (hf != null) {
                // Set before hf runs, so the flag is already true while hf executes, and it stays
                // set even if parsing below then throws.
                A2B.NodeProperties.GraphUtility.IsRegValueChanged = true;
                // hf is called with a null sender and null event arguments, before any register
                // field changes.
                hf(null, null);
            }
            // Each branch overwrites this before reading it, so the initial zero never reaches a
            // register.
            UInt16 uint16_value = 0;
            // Comparison is by reference to the form's own control fields, not by name or text.
            if (txtBox == this.textBoxRegChip) { 
                // If ConverttoHex throws, the assignment below is skipped and the exception goes
                // to the caller. The TextChanged handler catches it and shows a message.
                uint16_value = (UInt16)ConverttoHex(textBoxRegChip.Text); 
                // The chip register is stored in the I2C/I2S group, not the ID group, and uses
                // index 0.
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_CHIP = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(0, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug);
            }
            else if (txtBox == this.textBoxRegNodeadr) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegNodeadr.Text); 
                // NODEADR (index 1) is the first of the control-group registers. The check boxes
                // toggled by SelectA2BConfigCtlRegGroup carry the same twelve names as the
                // nCTLRegister fields written in this chain.
                lclNode.oProperties.nCTLRegister.nREG_A2B_NODEADR = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(1, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegVendor) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegVendor.Text); 
                // Vendor, product, version and capability all go to the ID register group, with
                // indices 2 to 5 in that order.
                lclNode.oProperties.nIDRegister.nREG_A2B_VENDOR = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(2, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug);
            }
            else if (txtBox == this.textBoxRegProduct) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegProduct.Text); 
                lclNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(3, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegVersion) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegVersion.Text); 
                lclNode.oProperties.nIDRegister.nREG_A2B_VERSION = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(4, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegCapability) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegCapability.Text); 
                lclNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(5, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegSwctl) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegSwctl.Text); 
                // The index jumps from 5 to 9 here; no branch passes 6, 7 or 8.
                lclNode.oProperties.nCTLRegister.nREG_A2B_SWCTL = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(9, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegBcdnslots) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegBcdnslots.Text); 
                lclNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(10, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegLdnslots) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegLdnslots.Text); 
                lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(11, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegLupslots) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegLupslots.Text); 
                lclNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(12, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegDnslots) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegDnslots.Text); 
                lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(13, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegUpslots) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegUpslots.Text); 
                lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(14, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegRespcycs) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegRespcycs.Text); 
                lclNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(15, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegSlotfmt) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegSlotfmt.Text); 
                lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(16, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegDatctl) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegDatctl.Text); 
                lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(17, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegControl) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegControl.Text); 
                lclNode.oProperties.nCTLRegister.nREG_A2B_CONTROL = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(18, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug);
            }
            else if (txtBox == this.textBoxRegDiscvry) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegDiscvry.Text); 
                // DISCVRY (19) is the last control-group register; the twelve CTL branches use
                // indices 1 and 9 to 19.
                lclNode.oProperties.nCTLRegister.nREG_A2B_DISCVRY = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(19, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegSwstat) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegSwstat.Text); 
                // SWSTAT goes to the status group, although its index (20) falls between the
                // control and interrupt registers.
                lclNode.oProperties.nSTATRegister.nREG_A2B_SWSTAT = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(20, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegIntstat) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegIntstat.Text); 
                // Indices 21 to 31 write the interrupt group, from INTSTAT through BECNT. The
                // pending and mask registers come in three numbered fields each.
                lclNode.oProperties.nINTRegister.nREG_A2B_INTSTAT = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(21, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegIntsrc) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegIntsrc.Text); 
                lclNode.oProperties.nINTRegister.nREG_A2B_INTSRC = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(22, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegInttype) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegInttype.Text); 
                lclNode.oProperties.nINTRegister.nREG_A2B_INTTYPE = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(23, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegIntpnd0) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegIntpnd0.Text); 
                lclNode.oProperties.nINTRegister.nREG_A2B_INTPND0 = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(24, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegIntpnd1) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegIntpnd1.Text); 
                lclNode.oProperties.nINTRegister.nREG_A2B_INTPND1 = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(25, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug);
            }
            else if (txtBox == this.textBoxRegIntpnd2) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegIntpnd2.Text); 
                lclNode.oProperties.nINTRegister.nREG_A2B_INTPND2 = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(26, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegIntmsk0) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegIntmsk0.Text); 
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(27, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegIntmsk1) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegIntmsk1.Text); 
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(28, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegIntmsk2) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegIntmsk2.Text); 
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(29, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug);
            }
            else if (txtBox == this.textBoxRegBecctl) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegBecctl.Text); 
                lclNode.oProperties.nINTRegister.nREG_A2B_BECCTL = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(30, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug);
            }
            else if (txtBox == this.textBoxRegBecnt) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegBecnt.Text); 
                lclNode.oProperties.nINTRegister.nREG_A2B_BECNT = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(31, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegTestmode) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegTestmode.Text); 
                // Indices 32 to 40 write the PRBS group: the test mode register, four error
                // counter fields and four seed fields.
                lclNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(32, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegErrcnt0) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegErrcnt0.Text); 
                lclNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT0 = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(33, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegErrcnt1) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegErrcnt1.Text); 
                lclNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT1 = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(34, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegErrcnt2) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegErrcnt2.Text); 
                lclNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT2 = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(35, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug);
            }
            else if (txtBox == this.textBoxRegErrcnt3) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegErrcnt3.Text); 
                lclNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT3 = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(36, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug);
            }
            else if (txtBox == this.textBoxRegSeed0) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegSeed0.Text); 
                lclNode.oProperties.nPRBSRegister.nREG_A2B_SEED0 = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(37, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegSeed1) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegSeed1.Text); 
                lclNode.oProperties.nPRBSRegister.nREG_A2B_SEED1 = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(38, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug);
            }
            else if (txtBox == this.textBoxRegSeed2) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegSeed2.Text); 
                lclNode.oProperties.nPRBSRegister.nREG_A2B_SEED2 = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(39, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegSeed3) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegSeed3.Text); 
                // SEED3 (40) is the last PRBS-group register.
                lclNode.oProperties.nPRBSRegister.nREG_A2B_SEED3 = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(40, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegNode) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegNode.Text); 
                // NODE (41) and DISCSTAT (43) both go to the status group; no branch passes index
                // 42.
                lclNode.oProperties.nSTATRegister.nREG_A2B_NODE = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(41, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegDiscstat) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegDiscstat.Text); 
                lclNode.oProperties.nSTATRegister.nREG_A2B_DISCSTAT = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(43, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegConfig) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegConfig.Text); 
                // The box named textBoxRegConfig writes I2CCFG, and the index jumps from 43 to 63
                // here.
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(63, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug);
            }
            else if (txtBox == this.textBoxRegPllctl) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegPllctl.Text); 
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(64, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegI2sgcfg) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegI2sgcfg.Text); 
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(65, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug);
            }
            else if (txtBox == this.textBoxRegI2scfg) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegI2scfg.Text); 
                // I2SCFG, and PDMCTL further down, are replaced by the TextChanged handler right
                // after this method returns. What remains is the value gpioMuxInfo returns for the
                // low byte of the masked input.
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(66, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegI2srate) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegI2srate.Text); 
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(67, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug);
            }
            else if (txtBox == this.textBoxRegI2stxoffset) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegI2stxoffset.Text); 
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(68, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegI2srxoffset) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegI2srxoffset.Text); 
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(69, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegSyncoffset) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegSyncoffset.Text); 
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(70, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegPdmctl) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegPdmctl.Text); 
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(71, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug);
            }
            else if (txtBox == this.textBoxRegErrmgmt) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegErrmgmt.Text); 
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(72, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegClkcfg) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegClkcfg.Text); 
                // Indices 73 to 82 write the pin I/O group, from CLKCFG through PINCFG.
                lclNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(73, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegGpiodat) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegGpiodat.Text); 
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(74, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegGpiodatset) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegGpiodatset.Text); 
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODATSET = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(75, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegGpiodatclr) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegGpiodatclr.Text); 
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODATCLR = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(76, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug);
            }
            else if (txtBox == this.textBoxRegGpiooen) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegGpiooen.Text); 
                // After this method returns, the TextChanged handler rewrites GPIOOEN and GPIOIEN
                // as well; GPIOIEN then loses every bit set in the mux result for GPIOOEN.
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(77, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug);
            }
            else if (txtBox == this.textBoxRegGpioien) { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegGpioien.Text); 
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(78, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegGpioin)
            { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegGpioin.Text);
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIN = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(79, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegPinten)
            { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegPinten.Text);
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(80, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug);
            }
            else if (txtBox == this.textBoxRegPintinv)
            { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegPintinv.Text);
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(81, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegPincfg)
            { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegPincfg.Text);
                // PINCFG (82) is the last pin I/O register.
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(82, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }

            else if (txtBox == this.textBoxRegI2stest)
            { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegI2stest.Text);
                // I2STEST (83) goes back to the I2C/I2S group; the last two, RAISE and GENERR (84,
                // 85), go to the interrupt group.
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(83, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug); 
            }
            else if (txtBox == this.textBoxRegRaise)
            {
                uint16_value = (UInt16)ConverttoHex(textBoxRegRaise.Text);
                lclNode.oProperties.nINTRegister.nREG_A2B_RAISE = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(84, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug);
            }
            else if (txtBox == this.textBoxRegGenerr)
            { 
                uint16_value = (UInt16)ConverttoHex(textBoxRegGenerr.Text);
                // Last branch. A box that matched none of the comparisons above falls through with
                // no register written.
                lclNode.oProperties.nINTRegister.nREG_A2B_GENERR = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(85, uint16_value, lclNode.ePartNum, lclNode.eType, bDebug);
            }
        }

        /// <summary>
        /// Handles TextChanged for whatever TextBox it is wired to, casting sender to TextBox
        /// throughout. Register values are typed as hex after a "0x" prefix that the handler
        /// restores when the text becomes too short. Every other change is parsed and written
        /// through UpdateRegisterValueFromTextBox, followed by the mux updates.
        /// </summary>
        private void textBoxA2bProperty_TextChanged(object sender, EventArgs e) {

            // While the flag is true the handler returns at once, which is how its own "0x"
            // assignments below avoid being treated as edits. Each shown path that sets the flag
            // clears it again.
            if (!suspendTextChangedEvent) {

                // The last of the three tests is true for any text except exactly "0x", so this
                // branch runs for everything else. For example "", "5" and "0x1F" all enter here,
                // and only "0x" goes to the else branch.
                if (((TextBox)sender).Text.Length > 2 || ((((TextBox)sender).Text.Length == 1) && (((TextBox)sender).Text != "")) || (((TextBox)sender).Text != "0x")) {

                    // Text of two characters or fewer that is not "0x", such as "", "7" or "x1",
                    // is replaced by "0x". The try block below still runs, now on that prefix
                    // alone.
                    if (((TextBox)sender).Text.Length <= 2) {
                        // Setting Text raises TextChanged synchronously; with the flag set, that
                        // nested call returns without doing anything.
                        suspendTextChangedEvent = true;
                        ((TextBox)sender).Text = "0x";
                        ((TextBox)sender).Select(3, 0);
                        // Cleared before SendKeys.Send, so the keystroke it delivers is handled
                        // like a normal edit.
                        suspendTextChangedEvent = false;
                        ((TextBox)sender).Focus();
                        // The key sent is the last character of the text just assigned, which is
                        // the "x" of "0x". It goes to the active control, which is the box focused
                        // on the previous line.
                        SendKeys.Send(((TextBox)sender).Text[((TextBox)sender).Text.Length - 1].ToString()); //convert back to string to SendKeys
                    }
                    // The fore colour is set to green before any parsing, so it is already green
                    // when a parse below fails.
                    try {
                        ((TextBox)sender).ForeColor = Color.Green;
                        // For a master node, both I2C address boxes are parsed on every edit
                        // handled here. A bad value in either box raises FormatException even
                        // while a different box is being edited.
                        if (lclNode.eType == NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER) {
                            lclNode.oProperties.nMasterI2CAddress = (UInt16)ConverttoHex(textBoxAdiA2bMasterI2C.Text);
                            lclNode.oProperties.nBusI2CAddress = (UInt16)ConverttoHex(textBoxAdiA2bBusI2C.Text);
                        }
                        TextBox modTextBox = (TextBox)sender;
                        // The register write must come before the mux updates below, because they
                        // read I2SCFG, PDMCTL, GPIOOEN and GPIOIEN as this call leaves them.
                        UpdateRegisterValueFromTextBox(modTextBox);
                        // Each register is cast to Byte before the lookup, which keeps only its
                        // low eight bits in the default unchecked context; 0x01A5, for example, is
                        // passed as 0xA5. The UInt16 that comes back replaces the register.
                        UInt16 ui = lclNode.gpioMuxInfo.getI2SMuxValue((Byte)lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG);
                        lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = ui;
                        UInt16 up = lclNode.gpioMuxInfo.getPDMMuxValue((Byte)lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL);
                        lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = up;
                        // GPIOOEN is replaced before GPIOIEN is handled, so the second
                        // getGPIOMuxValue call further down reads this new GPIOOEN value.
                        UInt16 uig = lclNode.gpioMuxInfo.getGPIOMuxValue((Byte)lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN);
                        lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = uig;

                        // uii keeps this intermediate GPIOIEN result, because the final GPIOIEN is
                        // derived from it.
                        UInt16 uii = lclNode.gpioMuxInfo.getGPIOMuxValue((Byte)lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN);
                        lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = uii;

                        // The GPIO mux value is computed again from the GPIOOEN value written above.
                        // Those bits are then cleared from uii. For example, uii = 0x0F and uig = 0x05
                        // gives 0x0A. The result is cut to a byte.
                        uig = lclNode.gpioMuxInfo.getGPIOMuxValue((Byte)lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN);
                        lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (Byte)(uii & ~uig);
                    }
                    catch (System.FormatException) {
                        // Anything written before the throw, such as IsRegValueChanged and
                        // whatever hf did, stays as it is. The box is then reset to "0x" under the
                        // suspend flag.
                        SigmaMessageBox.Show("Invalid Value.", "Invalid Value", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        suspendTextChangedEvent = true;
                        ((TextBox)sender).Text = "0x";
                        ((TextBox)sender).Select(3, 0);
                        suspendTextChangedEvent = false;
                        // Sends the "x" of "0x" as in the short-text path above, but without
                        // calling Focus first.
                        SendKeys.Send(((TextBox)sender).Text[((TextBox)sender).Text.Length - 1].ToString()); //convert back to string to SendKeys
                    }
                    catch (Exception ex) {
                        // Any other exception only shows its message. The box keeps its text and
                        // its green colour, and registers written before the throw stay changed.
                        SigmaMessageBox.Show("Excepion: " + ex.Message, "Debug Error 22", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else {
                    // Reached only when the text is exactly "0x". The same text is assigned again
                    // and "x" is sent.
                    suspendTextChangedEvent = true;
                    ((TextBox)sender).Text = "0x";
                    ((TextBox)sender).Select(3, 0);
                    // On this path SendKeys.Send is called while the flag is still set; it is
                    // cleared on the next line.
                    SendKeys.Send(((TextBox)sender).Text[((TextBox)sender).Text.Length - 1].ToString()); //convert back to string to SendKeys
                    suspendTextChangedEvent = false;
                }
            }
        }

        /// <summary>
        /// Sets Checked to checkStatus on the twelve control-register check boxes, NODEADR through
        /// DISCVRY. Disabled boxes are skipped, so they keep whatever state they had.
        /// </summary>
        private void SelectA2BConfigCtlRegGroup(bool checkStatus) {
            // Each box is tested and set on its own. Setting Checked raises CheckedChanged only on
            // boxes whose state actually changes.
            if (chkBxNodeadr.Enabled) chkBxNodeadr.Checked = checkStatus;
            if (chkBxSwctl.Enabled) chkBxSwctl.Checked = checkStatus;
            if (chkBxBcdnslots.Enabled) chkBxBcdnslots.Checked = checkStatus;
            if (chkBxLdnslots.Enabled) chkBxLdnslots.Checked = checkStatus;
            if (chkBxLupslots.Enabled) chkBxLupslots.Checked = checkStatus;
            if (chkBxDnslots.Enabled) chkBxDnslots.Checked = checkStatus;
            if (chkBxUpslots.Enabled) chkBxUpslots.Checked = checkStatus;
            if (chkBxRespcycs.Enabled) chkBxRespcycs.Checked = checkStatus;
            if (chkBxSlotfmt.Enabled) chkBxSlotfmt.Checked = checkStatus;
            if (chkBxDatctl.Enabled) chkBxDatctl.Checked = checkStatus;
            if (chkBxControl.Enabled) chkBxControl.Checked = checkStatus;
            // DISCVRY is the last box in the group, matching the last control-group branch in
            // UpdateRegisterValueFromTextBox.
            if (chkBxDiscvry.Enabled) chkBxDiscvry.Checked = checkStatus;
        }
    }
}
