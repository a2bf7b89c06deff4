/*
 * Keeps the register check boxes of the node properties window in step with their group "select
 * all" boxes, and turns the checked, visible register boxes into write requests for the selected
 * node. Each group handler passes its parent box's state to a selector that sets the child boxes,
 * and the complete-group handler runs every selector and then sets every group box.
 * RegistersCheckedForWrite walks the boxes in a fixed order and appends one packed word per
 * register. BtnWrite_Click then sends those words over one of two paths, chosen by nProcessorID: a
 * framed USB request with a reply check for BF527 and SHARC, or one Ad2410IC write per register
 * for any other valid ID. ReadAllSelectedRegisters reads a list of register addresses through
 * Ad2410IC, one at a time, and stores each value that reads back.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using Northwoods.Go;
using CyUSB;
using Aga.Controls.Tree;
using System.Timers;
using A2B.NodeProperties;
using Analog.Logging;
namespace A2B
{
    /// <summary>
    /// 1. Reads the nodes properties
    /// 2. Retrives the USB status for comunication with EZ-LAB
    /// 3. Displays nodes properties
    /// 4. Writes user entried data to EZ-LAB board at right address
    /// </summary>
    public partial class adi_a2b_nodeproperties_win : Form
    {
        #region Event Handlers
        /// <summary>
        /// Passes the config/control group box's new state to SelectA2BConfigCtlRegGroup, so its
        /// children follow the parent each time it is toggled.
        /// </summary>
        private void chkBxA2BConfigCtlgp_CheckedChanged(object sender, EventArgs e)
        {
            SelectA2BConfigCtlRegGroup(chkBxA2BConfigCtlgp.Checked);
        }
        //1. Triggered while checking/unchecking "checkbox" of Interrupt & Error Registers group
        //2. Selects or De-selects all child check boxes as parent.
        private void SelectInterruptAndErrorRegGroup(bool checkStatus)
        {
       
            // A child is set only while it is enabled, so a disabled register box keeps whatever
            // state it already had. Setting Checked to a different value raises that box's own
            // CheckedChanged event, if a handler is attached.
            if (chkBxInttype.Enabled == true)
            chkBxInttype.Checked = checkStatus;
            if (chkBxIntsrc.Enabled == true)
            chkBxIntsrc.Checked = checkStatus;
            if (chkBxIntstat.Enabled == true)
            chkBxIntstat.Checked = checkStatus;
            if (chkBxIntpnd0.Enabled == true)
            chkBxIntpnd0.Checked = checkStatus;
            if (chkBxIntpnd1.Enabled == true)
            chkBxIntpnd1.Checked = checkStatus;
            if (chkBxIntpnd2.Enabled == true)
            chkBxIntpnd2.Checked = checkStatus;
            if (chkBxIntmsk0.Enabled == true)
            chkBxIntmsk0.Checked = checkStatus;
            if (chkBxIntmsk1.Enabled == true)
            chkBxIntmsk1.Checked = checkStatus;
            if (chkBxIntmsk2.Enabled == true)
            chkBxIntmsk2.Checked = checkStatus;
            if (chkBxBecctl.Enabled == true)
            chkBxBecctl.Checked = checkStatus;
            if (chkBxBecnt.Enabled == true)
            chkBxBecnt.Checked = checkStatus;
            if (chkBxRaise.Enabled == true)
            chkBxRaise.Checked = checkStatus;
            if (chkBxGenerr.Enabled == true)
            chkBxGenerr.Checked = checkStatus;
        }
        /// <summary>
        /// Passes the interrupt and error group box's state to its selector each time the box is
        /// toggled.
        /// </summary>
        private void chkBxIntndErrgp_CheckedChanged(object sender, EventArgs e)
        {
            SelectInterruptAndErrorRegGroup(chkBxIntndErrgp.Checked);
        }
        //1. Triggered while checking/unchecking "checkbox" of PRBS Registers group
        //2. Selects or De-selects all child check boxes as parent.
        private void SelectPRBSRegGroup(bool checkStatus)
        {
            // The test mode and error counter boxes follow the parent even when disabled; only the
            // four seed boxes below are guarded by Enabled.
            chkBxTestmode.Checked = chkBxErrcnt0.Checked = chkBxErrcnt1.Checked = chkBxErrcnt2.Checked = chkBxErrcnt3.Checked = checkStatus;
            if (chkBxSeed0.Enabled == true)
                chkBxSeed0.Checked=checkStatus;
            if (chkBxSeed1.Enabled == true)
                chkBxSeed1.Checked = checkStatus;
            if (chkBxSeed2.Enabled == true)
                chkBxSeed2.Checked = checkStatus;
            if (chkBxSeed3.Enabled == true)
                chkBxSeed3.Checked = checkStatus;
        }
        /// <summary>
        /// Passes the PRBS group box's state to its selector.
        /// </summary>
        private void chkBxPRBSgp_CheckedChanged(object sender, EventArgs e)
        {
            SelectPRBSRegGroup(chkBxPRBSgp.Checked);
        }
        //1. Triggered while checking/unchecking "checkbox" of A2B Status Registers group
        //2. Selects or De-selects all child check boxes as parent.
        private void SelectA2BStatusRegGroup(bool checkStatus)
        {
            // Writing checkStatus && Enabled forces a disabled status box to unchecked instead of
            // leaving it as it was. For example, checking the group while chkBxNode is disabled
            // leaves chkBxNode cleared.
            chkBxSwstat.Checked = checkStatus && chkBxSwstat.Enabled;
            chkBxNode.Checked = checkStatus && chkBxNode.Enabled;
            chkBxDiscstat.Checked = checkStatus && chkBxDiscstat.Enabled;
        }
        /// <summary>
        /// Passes the status group box's state to its selector.
        /// </summary>
        private void chkBxA2BStatgp_CheckedChanged(object sender, EventArgs e)
        {
            SelectA2BStatusRegGroup(chkBxA2BStatgp.Checked);
        }
        //1. Triggered while checking/unchecking "checkbox" of I2C/I2S/PDM Control Registers group
        //2. Selects or De-selects all child check boxes as parent.
        private void SelectI2CI2SPDMCtlRegGroup(bool checkStatus)
        {
            // Each I2C/I2S/PDM box is set only while enabled, the same rule as the interrupt
            // group.
            if (chkBxChip.Enabled == true)
                chkBxChip.Checked = checkStatus;
            if (chkBxI2ccfg.Enabled == true)
                chkBxI2ccfg.Checked = checkStatus;
            if (chkBxPllctl.Enabled == true)
                chkBxPllctl.Checked = checkStatus;
            if (chkBxI2sgcfg.Enabled == true)
                 chkBxI2sgcfg.Checked = checkStatus;
            if (chkBxI2scfg.Enabled == true)
                 chkBxI2scfg.Checked = checkStatus;
            if (chkBxI2srate.Enabled == true)
                chkBxI2srate.Checked = checkStatus;
            if (chkBxI2srxoffset.Enabled == true)
                chkBxI2srxoffset.Checked = checkStatus;
            if (chkBxI2stxoffset.Enabled == true)
                chkBxI2stxoffset.Checked = checkStatus;
            if (chkBxSyncoffset.Enabled == true)
                chkBxSyncoffset.Checked = checkStatus;
            if (chkBxPdmctl.Enabled == true)
                chkBxPdmctl.Checked = checkStatus;
            if (chkBxErrmgmt.Enabled == true)
                chkBxErrmgmt.Checked = checkStatus;
            if (chkBxI2stest.Enabled == true)
                chkBxI2stest.Checked = checkStatus;
        }
        /// <summary>
        /// Passes the I2C/I2S/PDM group box's state to its selector.
        /// </summary>
        private void chkBxI2CI2SPDMgp_CheckedChanged(object sender, EventArgs e)
        {
            SelectI2CI2SPDMCtlRegGroup(chkBxI2CI2SPDMgp.Checked);
        }
        //1. Triggered while checking/unchecking "checkbox" of PinIO and Interrupt Registers group
        //2. Selects or De-selects all child check boxes as parent.
        private void SelectPinIOandInterrupRegGroup(bool checkStatus)
        {
            // Every pin IO and interrupt box follows the parent whether or not it is enabled.
            chkBxClkcfg.Checked = checkStatus ;
            chkBxGpiodat.Checked = checkStatus;
            chkBxGpiodatset.Checked = chkBxGpiodatclr.Checked = chkBxGpioien.Checked = chkBxGpioin.Checked = chkBxGpiooen.Checked = chkBxPincfg.Checked = chkBxPinten.Checked = chkBxPintinv.Checked = checkStatus;
        }
        /// <summary>
        /// Passes the pin IO group box's state to its selector.
        /// </summary>
        private void chkBxPinIOandIntgp_CheckedChanged(object sender, EventArgs e)
        {
            SelectPinIOandInterrupRegGroup(chkBxPinIOandIntgp.Checked);
        }
        //1. Triggered while checking/unchecking "checkbox" of ID Registers group
        //2. Selects or De-selects all child check boxes as parent.
        private void SelectIDRegGroup(bool checkStatus)
        {
             // The chained assignment sets all four ID boxes to checkStatus; none of them is
             // checked for Enabled.
             chkBxVendor.Checked = chkBxProduct.Checked = chkBxVersion.Checked = chkBxCapability.Checked  = checkStatus;
        }
        /// <summary>
        /// Passes the ID group box's state to its selector.
        /// </summary>
        private void chkBxIDgp_CheckedChanged(object sender, EventArgs e)
        {
            SelectIDRegGroup(chkBxIDgp.Checked);
        }
        //1. Triggered while checking/unchecking "chkBxCompletegp" : parent check box of parent check boxes
        //2. Selects or De-selects all child check boxes as parent.
        private void chkBxCompletegp_CheckedChanged(object sender, EventArgs e)
        {
            // The children of each group are set first, then the group box itself. If the group
            // box's value changes, its own handler runs and calls the same selector again with the
            // same value, which leaves the children unchanged.
            SelectA2BConfigCtlRegGroup(chkBxCompletegp.Checked);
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

            // Focus moves to the read button once every group has been updated.
            BtnRead.Focus();
        }
        #endregion

        /**
       * @brief 
       * 1. Refer the re-write registers user check boxes which are changed by user.
       * 2. Write to register when user click on write button by parsing register address and sub field id
       */
        private uint  RegistersCheckedForWrite(ref uint[] regData, uint offset)
        {
            // Words are appended from offset onward, so a caller can reserve header words in front
            // of them. regData must have room for offset plus every word appended, or the array
            // index throws.
            uint registerAddrCount=offset;

            //Control register Group
            if (chkBxNodeadr.Checked && chkBxNodeadr.Visible)
            {
                // Each word holds the register sub-ID in the upper 16 bits and the value held in
                // lclNode's properties in the lower bits. For example, sub-ID 0x01 with value 0x05
                // gives 0x00010005. The receiving side splits the word again with 0xFFFF0000 and
                // 0xFFFF.
                regData[registerAddrCount++] = (uint)(ADI_A2B_CONTROL_REGISTER_GROUP_ID.ADI_A2B_ID_NODEADR << 16) | lclNode.oProperties.nCTLRegister .nREG_A2B_NODEADR;
            }
            if (chkBxSwctl.Checked && chkBxSwctl.Visible)
            {
                // Words are appended in the order of these checks, which sets the order in which
                // the registers are written.
                regData[registerAddrCount++] = (uint)(ADI_A2B_CONTROL_REGISTER_GROUP_ID.ADI_A2B_ID_SWCTL << 16) | lclNode.oProperties.nCTLRegister.nREG_A2B_SWCTL;
            }
            if (chkBxBcdnslots.Checked && chkBxBcdnslots.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_CONTROL_REGISTER_GROUP_ID.ADI_A2B_ID_BCDNSLOTS << 16) | lclNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS;
            }
            if (chkBxLdnslots.Checked && chkBxLdnslots.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_CONTROL_REGISTER_GROUP_ID.ADI_A2B_ID_LDNSLOTS << 16) | lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS;
            }
            if (chkBxLupslots.Checked && chkBxLupslots.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_CONTROL_REGISTER_GROUP_ID.ADI_A2B_ID_LUPSLOTS<< 16) | lclNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS;
            }
            if (chkBxDnslots.Checked && chkBxDnslots.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_CONTROL_REGISTER_GROUP_ID.ADI_A2B_ID_DNSLOTS << 16) | lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
            }
            if (chkBxUpslots.Checked && chkBxUpslots.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_CONTROL_REGISTER_GROUP_ID.ADI_A2B_ID_UPSLOTS<< 16) | lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS;
            }
            if (chkBxRespcycs.Checked && chkBxRespcycs.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_CONTROL_REGISTER_GROUP_ID.ADI_A2B_ID_RESPCYCS << 16) | lclNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS;
            }
            if (chkBxSlotfmt.Checked && chkBxSlotfmt.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_CONTROL_REGISTER_GROUP_ID.ADI_A2B_ID_SLOTFMT << 16) | lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT;
            }
            if (chkBxDatctl.Checked && chkBxDatctl.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_CONTROL_REGISTER_GROUP_ID.ADI_A2B_ID_DATCTL << 16) | lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL;
            }
            if (chkBxControl.Checked && chkBxControl.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_CONTROL_REGISTER_GROUP_ID.ADI_A2B_ID_CONTROL << 16) | lclNode.oProperties.nCTLRegister.nREG_A2B_CONTROL;
            }
            if (chkBxDiscvry.Checked && chkBxDiscvry.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_CONTROL_REGISTER_GROUP_ID.ADI_A2B_ID_DISCVRY << 16) | lclNode.oProperties.nCTLRegister.nREG_A2B_DISCVRY;
            }

            //Status Register Group
            if (chkBxSwstat.Checked)
            {
                 
                // Status boxes are only cleared and never add a word, so a status register is
                // never part of a write request. Clearing the box also shows the user that nothing
                // was written for it.
                chkBxSwstat.Checked = false;
            }
            if (chkBxNode.Checked)
            {
                chkBxNode.Checked = false;
            }
            if (chkBxDiscstat.Checked)
            {
                 chkBxDiscstat.Checked = false;
            }

            

 

            //Inyerrupt and Error register group
            if (chkBxIntstat.Checked)
            {
              // INTSTAT, INTSRC and INTTYPE are handled like the status registers: the box is
              // unchecked and no word is added. The Visible test is not applied to them.
              chkBxIntstat.Checked = false;

            }
            if (chkBxIntsrc.Checked)
            {
                chkBxIntsrc.Checked = false;
      
            }
            if (chkBxInttype.Checked)
            {
                chkBxInttype.Checked = false;
            }
            // Pending, mask, bit error, raise and generate-error words take their values from
            // nINTRegister.
            if (chkBxIntpnd0.Checked && chkBxIntpnd0.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_INTERRUPT_AND_ERROR_REGISTER_GROUP_ID.ADI_A2B_ID_INTPND0 << 16) | lclNode.oProperties.nINTRegister.nREG_A2B_INTPND0;
            }
            if (chkBxIntpnd1.Checked && chkBxIntpnd1.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_INTERRUPT_AND_ERROR_REGISTER_GROUP_ID.ADI_A2B_ID_INTPND1 << 16) | lclNode.oProperties.nINTRegister.nREG_A2B_INTPND1;
            }
            if (chkBxIntpnd2.Checked && chkBxIntpnd2.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_INTERRUPT_AND_ERROR_REGISTER_GROUP_ID.ADI_A2B_ID_INTPND2 << 16) | lclNode.oProperties.nINTRegister.nREG_A2B_INTPND2;
            }
            if (chkBxIntmsk0.Checked && chkBxIntmsk0.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_INTERRUPT_AND_ERROR_REGISTER_GROUP_ID.ADI_A2B_ID_INTMSK0 << 16) | lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0;
            }
            if (chkBxIntmsk1.Checked && chkBxIntmsk1.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_INTERRUPT_AND_ERROR_REGISTER_GROUP_ID.ADI_A2B_ID_INTMSK1 << 16) | lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1;
            }
            if (chkBxIntmsk2.Checked && chkBxIntmsk2.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_INTERRUPT_AND_ERROR_REGISTER_GROUP_ID.ADI_A2B_ID_INTMSK2 << 16) | lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2;
            }
            if (chkBxBecctl.Checked && chkBxBecctl.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_INTERRUPT_AND_ERROR_REGISTER_GROUP_ID.ADI_A2B_ID_BECCTL << 16) | lclNode.oProperties.nINTRegister.nREG_A2B_BECCTL;
            }
            if (chkBxBecnt.Checked && chkBxBecnt.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_INTERRUPT_AND_ERROR_REGISTER_GROUP_ID.ADI_A2B_ID_BECNT << 16) | lclNode.oProperties.nINTRegister.nREG_A2B_BECNT;
            }
            if (chkBxRaise.Checked && chkBxRaise.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_INTERRUPT_AND_ERROR_REGISTER_GROUP_ID.ADI_A2B_ID_RAISE << 16) | lclNode.oProperties.nINTRegister.nREG_A2B_RAISE;
            }
            if (chkBxGenerr.Checked && chkBxGenerr.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_INTERRUPT_AND_ERROR_REGISTER_GROUP_ID.ADI_A2B_ID_GENERR << 16) | lclNode.oProperties.nINTRegister.nREG_A2B_GENERR;
            }

            //PRBS Control Register Group
            if (chkBxTestmode.Checked && chkBxTestmode.Visible)
            {
                // Test mode is the only PRBS control word added before the seeds. The error
                // counters that follow are only cleared.
                regData[registerAddrCount++] = (uint)(ADI_A2B_PRBS_CONTROL_REGISTER_GROUP_ID.ADI_A2B_ID_TESTMODE << 16) | lclNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE;
            }
            if (chkBxErrcnt0.Checked && chkBxErrcnt0.Visible)
            {
                // ERRCNT0 is cleared only while its box is visible; ERRCNT1 to ERRCNT3 are cleared
                // whenever they are checked.
                chkBxErrcnt0 .Checked =false ;
            }
            if (chkBxErrcnt1.Checked )
            {
                chkBxErrcnt1.Checked = false;
            }
            if (chkBxErrcnt2.Checked)
            {
                chkBxErrcnt2.Checked = false;
            }
            if (chkBxErrcnt3.Checked )
            {
                chkBxErrcnt3.Checked = false;
            }
            // The four seed words take their values from nPRBSRegister and follow TESTMODE in the
            // request.
            if (chkBxSeed0.Checked && chkBxNodeadr.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_PRBS_CONTROL_REGISTER_GROUP_ID.ADI_A2B_ID_SEED0 << 16) | lclNode.oProperties.nPRBSRegister.nREG_A2B_SEED0;
            }
            if (chkBxSeed1.Checked && chkBxSeed1.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_PRBS_CONTROL_REGISTER_GROUP_ID.ADI_A2B_ID_SEED1 << 16) | lclNode.oProperties.nPRBSRegister.nREG_A2B_SEED1;
            }
            if (chkBxSeed2.Checked && chkBxSeed2.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_PRBS_CONTROL_REGISTER_GROUP_ID.ADI_A2B_ID_SEED2 << 16) | lclNode.oProperties.nPRBSRegister.nREG_A2B_SEED2;
            }
            if (chkBxSeed3.Checked && chkBxSeed3.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_PRBS_CONTROL_REGISTER_GROUP_ID.ADI_A2B_ID_SEED3 << 16) | lclNode.oProperties.nPRBSRegister.nREG_A2B_SEED3;
            }


            // I2C/I2S/PDM Control Registers group
            if (chkBxChip.Checked && chkBxChip.Visible)
            {
                // I2C/I2S/PDM words take their values from nI2CI2SRegister. Here the TX offset
                // word is added before the RX offset word, the reverse of the order the selector
                // uses.
                regData[registerAddrCount++] = (uint)(ADI_A2B_I2C_I2S_REGISTER_GROUP_ID.ADI_A2B_ID_CHIP << 16) | lclNode.oProperties.nI2CI2SRegister.nREG_A2B_CHIP;
            }
            if (chkBxI2ccfg.Checked && chkBxI2ccfg.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_I2C_I2S_REGISTER_GROUP_ID.ADI_A2B_ID_I2CCFG << 16) | lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG;
            }
            if (chkBxPllctl.Checked && chkBxPllctl.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_I2C_I2S_REGISTER_GROUP_ID.ADI_A2B_ID_PLLCTL << 16) | lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL;
            }
            if (chkBxI2sgcfg.Checked && chkBxI2sgcfg.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_I2C_I2S_REGISTER_GROUP_ID.ADI_A2B_ID_I2SGCFG << 16) | lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG;
            }
            if (chkBxI2scfg.Checked && chkBxI2scfg.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_I2C_I2S_REGISTER_GROUP_ID.ADI_A2B_ID_I2SCFG << 16) | lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG;
            }
            if (chkBxI2srate.Checked && chkBxI2srate.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_I2C_I2S_REGISTER_GROUP_ID.ADI_A2B_ID_I2SRATE << 16) | lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE;
            }
            if (chkBxI2stxoffset.Checked && chkBxI2stxoffset.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_I2C_I2S_REGISTER_GROUP_ID.ADI_A2B_ID_I2STXOFFSET << 16) | lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET;
            }
            if (chkBxI2srxoffset.Checked && chkBxI2srxoffset.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_I2C_I2S_REGISTER_GROUP_ID.ADI_A2B_ID_I2SRXOFFSET << 16) | lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET;
            }
            if (chkBxSyncoffset.Checked && chkBxSyncoffset.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_I2C_I2S_REGISTER_GROUP_ID.ADI_A2B_ID_SYNCOFFSET << 16) | lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET;
            }
            if (chkBxPdmctl.Checked && chkBxPdmctl.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_I2C_I2S_REGISTER_GROUP_ID.ADI_A2B_ID_PDMCTL << 16) | lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL;
            }
            if (chkBxErrmgmt.Checked && chkBxErrmgmt.Visible)
            {
                // ERRMGMT and I2STEST take their sub-IDs from ADI_A2B_REGISTER_GROUP_ID rather
                // than ADI_A2B_I2C_I2S_REGISTER_GROUP_ID.
                regData[registerAddrCount++] = (uint)(ADI_A2B_REGISTER_GROUP_ID.ADI_A2B_ERRMGMT << 16) | lclNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT;
            }
            if (chkBxI2stest.Checked && chkBxI2stest.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_REGISTER_GROUP_ID.ADI_A2B_I2STEST << 16) | lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST;
            }

            // Pin IO and interrupt words take their values from nPINIORegister.
            if (chkBxClkcfg.Checked && chkBxClkcfg.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_PIN_IO_AND_INTERRUPT_REGISTER_GROUP_ID.ADI_A2B_ID_CLKCFG << 16) | lclNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG;
            }
            if (chkBxGpiodat.Checked && chkBxGpiodat.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_PIN_IO_AND_INTERRUPT_REGISTER_GROUP_ID.ADI_A2B_ID_GPIODAT << 16) | lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT;
            }
            if (chkBxGpiodatset.Checked && chkBxGpiodatset.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_PIN_IO_AND_INTERRUPT_REGISTER_GROUP_ID.ADI_A2B_ID_GPIODATSET << 16) | lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODATSET;
            }
            if (chkBxGpiodatclr.Checked && chkBxGpiodatclr.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_PIN_IO_AND_INTERRUPT_REGISTER_GROUP_ID.ADI_A2B_ID_GPIODATCLR << 16) | lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODATCLR;
            }
            if (chkBxGpiooen.Checked && chkBxGpiooen.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_PIN_IO_AND_INTERRUPT_REGISTER_GROUP_ID.ADI_A2B_ID_GPIOOEN << 16) | lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN;
            }
            if (chkBxGpioien.Checked && chkBxGpioien.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_PIN_IO_AND_INTERRUPT_REGISTER_GROUP_ID.ADI_A2B_ID_GPIOIEN << 16) | lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN;
            }
            // GPIOIN is only cleared, like the status registers, so it never goes into a write
            // request.
            if (chkBxGpioin.Checked)
            {
                chkBxGpioin.Checked = false;
            }
            if (chkBxPinten.Checked && chkBxPinten.Visible)
            {
                regData[registerAddrCount++] =(uint)(ADI_A2B_PIN_IO_AND_INTERRUPT_REGISTER_GROUP_ID.ADI_A2B_ID_PINTEN << 16) | lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN;
            }
            if (chkBxPintinv.Checked && chkBxPintinv.Visible)
            {
                regData[registerAddrCount++] = (uint)(ADI_A2B_PIN_IO_AND_INTERRUPT_REGISTER_GROUP_ID.ADI_A2B_ID_PINTINV << 16) | lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV;
            }
            if (chkBxPincfg.Checked && chkBxPincfg.Visible)
            {
                regData[registerAddrCount++] =(uint)(ADI_A2B_PIN_IO_AND_INTERRUPT_REGISTER_GROUP_ID.ADI_A2B_ID_PINCFG << 16) | lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG;
            }

            // Returns the number of words appended, not the end index. With offset 4 and three
            // registers checked, registerAddrCount ends at 7 and the method returns 3.
            return registerAddrCount - offset;

        }

        /**
        * @brief To write user configured details to EZ-LAB Board
        * @param sender
        * @param e
        */
        private void BtnWrite_Click(object sender, EventArgs e)
        {
            // With no valid target processor selected, an error is shown and nothing is built or
            // sent.
            if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
            {
                SigmaMessageBox.Show(Warnings.sWRONG_INPUT, Warnings.sTITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527 || nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC)
            {
                // usb.Connection returns a status text; the request is built only when it equals
                // Warnings.sConnected.
                usbStatus = usb.Connection();
                if (usbStatus == Warnings.sConnected)
                {
                    try
                    {
                        // A node whose ID equals ADI_A2B_DEVICE_ADDRESS_MAX is refused with the
                        // wrong-input message further down.
                        if (lclNode.nID != ADI_A2B_DEVICE_ADDRESS_MAX)
                        {
                            bool bIsReadType = false;
                            uint nCount = 0;
                            uint nRegCountOffset = 0;

                            // regData holds the four header words plus the register words.
                            // returnBuffer is replaced by whatever usb.Read returns.
                            uint[] regData = new uint[1500];
                            Byte[] returnBuffer = new byte[6000];
                            //To check for EZ-LAB board status
                            regData[nCount++] = (uint)(
                                                       ADI_A2B_MODE_TYPE.ADI_A2B_MODE_TYPE_WRITE << 
                                                       ADI_A2B_USB_BUFFER_CONTENT_OFFSET.ADI_A2B_USB_BUFFER_REQUEST_TYPE_OFFSET) | 
                                                       (uint)(ADI_A2B_USB_BUFFER_STATUS_PARAMETER.ADI_A2B_STATUS_OK);

                            // Word 0, set just above, combines the write mode shifted to the
                            // request-type offset with the OK status. This word 1 is a length
                            // placeholder that is filled in once the register words are known.
                            regData[nCount++] = 0;

                            // Words 2 and 3 identify the target node by type and ID. The reply's
                            // word 3 is later compared with lclNode.nID.
                            regData[nCount++] = (uint)(lclNode.eType);
                            regData[nCount++] = lclNode.nID;


                            // Saves the header size (4), so a request that carries no register
                            // words can be detected.
                            nRegCountOffset = nCount;

                            uint count = RegistersCheckedForWrite(ref regData, nCount);
                            // Word 1 becomes the total word count, header included. For example, 4
                            // header words plus 3 register words gives 7.
                            regData[1] = nCount + count;

                            // If no register was checked, the total equals the header size and
                            // nothing is sent; no message is shown in that case.
                            if (regData[1] > nRegCountOffset)
                            {
                                // A reply is read only after a successful write. The window is
                                // refreshed from lclNode right after the read, before the reply is
                                // checked.
                                if (usb.Write(regData) == true)
                                {
                                    returnBuffer = usb.Read(ref bIsReadType);
                                    UpdateDevicePropertiesWin(ref  lclNode);
                                }
                                else
                                {
                                    SigmaMessageBox.Show(Warnings.sUSB_COMMUNICATION_ERROR_MSG, Warnings.sTITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }


                                // Only usb.Read sets bIsReadType. When it stays false, the reply
                                // is not parsed and the communication error in the else branch is
                                // shown.
                                if (bIsReadType == true)
                                {

                                    // The reply bytes are reinterpreted as uint words in the
                                    // machine's byte order, four bytes per word.
                                    uint[] ResultData = new uint[returnBuffer.Length / 4];

                                    Buffer.BlockCopy(returnBuffer, 0, ResultData, 0, returnBuffer.Length);

                                    // Word 1 of the reply counts every word, header included;
                                    // subtracting the 4 header words leaves the number of register
                                    // entries. For example, 7 gives 3.
                                    uint RegAddCnt = ResultData[1] - 4;//  length include its self, command, status and here removing command, status & length

                                    uint DeciceAdrress = ResultData[3];
                                    uint nCommand  = ResultData[0];

                                    // Register entries in the reply start after the four header
                                    // words, at index 4.
                                    nCount = 4;/* starting register data command byte*/

                                    // Only a register-response reply is checked; any other
                                    // response type leaves the buttons as they are.
                                    if ( (uint)ADI_A2B_USB_BUFFER_RESPONSE_TYPE.ADI_A2B_USB_BUFFER_RESPONSE_REGISTERS == nCommand)
                                    {
                                        // The buttons stay usable only while the node is active
                                        // and the reply names this node's ID; otherwise both are
                                        // disabled.
                                        if (lclNode.bActive != 0 && lclNode.nID == DeciceAdrress)
                                        {
                                            BtnRead.Enabled = true;
                                            BtnWrite.Enabled = true;

                                            //Check for any register access failure
                                            for (int nLoop = 0; nLoop < RegAddCnt; nLoop++)
                                            {

                                                // Only the lower 16 bits of each entry are examined.
                                                // A high byte of 0xFF marks a failed access: 0xFF00
                                                // shifted right by 8 gives 0xFF.
                                                uint regVal = ResultData[nCount] & 0xFFFF;

                                                nCount++;
                                                if ((regVal >> 8) == 0xFF)
                                                {
                                                    // The loop stops at the first failed register, so
                                                    // one message is shown however many registers
                                                    // failed.
                                                    SigmaMessageBox.Show(Warnings.sREGISTER_ACCESS_FAIL_MSG, Warnings.sTITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            BtnRead.Enabled = false;
                                            BtnWrite.Enabled = false;
                                        }
                                    }

                                }
                                else
                                {//Message box to alert if read fails
                                    SigmaMessageBox.Show(Warnings.sUSB_COMMUNICATION_ERROR_MSG, Warnings.sTITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);

                                }
                                // Repaints the form after any attempt that sent register words.
                                this.Invalidate();
                            }
                        }
                        else
                        {
                            SigmaMessageBox.Show(Warnings.sWRONG_INPUT, Warnings.sTITLE_ERROR, MessageBoxButtons.OK,MessageBoxIcon.Error);
                        }


                    }
                    catch (Exception err)
                    {
                        // Any exception raised while building, sending or parsing is reported with
                        // its message appended to the communication error text, and the handler
                        // then returns.
                        SigmaMessageBox.Show(Warnings.sUSB_COMMUNICATION_ERROR_MSG +err.Message, Warnings.sTITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return;
                    }
                }
                else
                {
                    SigmaMessageBox.Show(Warnings.sDEVICE_NOT_RESPONDING_MSG, Warnings.sTITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            } // else if end
            else
            {

                // Processors other than BF527 and SHARC go through Ad2410IC. usbStatus is set to
                // the connected text or to empty, so the same comparison can be used below.
                if (Ad2410IC.GetPCComStatus() == true)
                {
                    usbStatus = Warnings.sConnected;
                } 
               else
                {
                    usbStatus = "";
                }


              if (usbStatus == Warnings.sConnected)
                    {
                        if (lclNode.nID != ADI_A2B_DEVICE_ADDRESS_MAX)
                        {
                            // This path sends no header, so the register words start at index 0.
                            uint[] regData = new uint[1500];

                            // Because the offset is 0, the return value is both the count of
                            // register words and their end index.
                            uint nCount = RegistersCheckedForWrite(ref regData, 0);
                            uint value = 0; // either Primary or Secondary address as per selection

                            bool bStatusChk=false;

                            //Write to device
                            if (nCount > 0)
                            {
                                // slaveWritePrep returns the address to write through and reports
                                // in bStatusChk whether the node can be reached. When bStatusChk
                                // is false, nothing is written and no message is shown.
                                value = Ad2410IC.slaveWritePrep(lclNode, ref bStatusChk);
                                if ((bStatusChk == true))
                                {
                                    uint[] nSubID = new uint[nCount];
                                    byte[] nDataWrite = new byte[nCount];

                                    for (int i = 0; i < nCount; i++)
                                    {             
                                        // Each word is split back into its sub-ID (upper 16 bits)
                                        // and its data. The cast to byte keeps only the low 8 bits
                                        // of the lower half. For example, 0x00120034 gives sub-ID
                                        // 0x12 and data 0x34.
                                        nSubID[i] = ((regData[i] & 0xFFFF0000) >> 16);
                                        nDataWrite[i] = (byte)(regData[i] & 0xFFFF);
                                        // Registers are written one call at a time, in the order
                                        // RegistersCheckedForWrite appended them. The result of
                                        // each call is not checked.
                                        Ad2410IC.A2BWrite(lclNode, value, nSubID[i], nDataWrite[i]);
                                    }

                                    // The window is refreshed from lclNode after all writes have
                                    // been issued.
                                    UpdateDevicePropertiesWin(ref  lclNode);
                                    this.Invalidate();                                   

                                }
                            }   
                        } 
                        else
                        {
                            SigmaMessageBox.Show(Warnings.sWRONG_INPUT, Warnings.sTITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    } // Com check end
                    else
                    {
                        // The message names the active communication interface in front of the
                        // error text.
                        SigmaMessageBox.Show(Ad2410IC.nCommInterface.ToString() + Warnings.sCOMMUNICATION_ERROR_MSG, Warnings.sTITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

            }// else end
        }
     
        /**
        * @brief 
        * 1. To reads all selected register's data from EZ-LAB board and update this data to form and Register Memory.
        * @param nRegCount register count
        */
        private void ReadAllSelectedRegisters(uint[] regAddr,uint nRegCount)
        {
            // Holds the address returned by slaveWritePrep, which is used for every read in the
            // loop.
            uint value=0;/* Physical address */
            
            bool status=false;/* To check Device Status - Responding Or Not*/
            
            // Any exception stops the loop and is caught without a message, so values stored
            // before it stay in place.
            try
            {
                // A count of 0 returns without contacting the device. nRegCount must not exceed
                // regAddr.Length.
                if (nRegCount > 0)
                {
                    //Retrive only selected registers data
                    value = Ad2410IC.slaveWritePrep(lclNode, ref status);

                    if (status == true)
                    {
                        byte nBuf = 0;
                        for (int nLoop = 0; nLoop < nRegCount; nLoop++)
                        {
                            // status is reused for each register. A failed read skips the store
                            // for that register only, and the loop goes on.
                            status = Ad2410IC.A2BRead(lclNode, value, regAddr[nLoop], ref nBuf); 
                            // Pauses 20 ms after every read, so reading 10 registers blocks the
                            // calling thread for at least 200 ms.
                            System.Threading.Thread.Sleep(20);
                            if (status == true)
                            {
                                // Stores the byte read for this register address into lclNode
                                // through GraphUtility.AssignValueToRegister.
                                GraphUtility.AssignValueToRegister(lclNode, regAddr[nLoop], nBuf, true);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

    }

}
