/*
 * Writes the register values held for the node shown in this form out to the hardware, and reads
 * selected registers back. RegistersCheckedForWrite walks the register checkboxes in a fixed
 * order. For each register chosen, it packs the register address into the upper 16 bits of a word
 * and the value from lclNode.oProperties into the lower bits. BtnWrite_Click sends those words by
 * one of two paths, chosen by nProcessorID. For BF527 or SHARC it sends one framed command over
 * usb and checks the framed reply; for any other valid ID it writes each register one at a time
 * through Ad2410IC. ReadAllSelectedRegisters uses the same Ad2410IC preparation step to read a
 * list of addresses and stores each value it reads through GraphUtility.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using System.Runtime.Remoting;
using System.Linq;
using Analog.Logging;
using A2B.NodeProperties;
using System.Security.Cryptography;

namespace A2B
{
    public partial class zaltemex42xnodeproperties_win : System.Windows.Forms.Form
    {
        /// <summary>
        /// Collect the register address/register data pair for reg editor window
        /// based on the user selection of registers from the list
        /// The address and data are encoded as follows:
        /// the lower 16 bits of the unit are for the register data while the upper 16 bits
        /// are the register address.
        /// </summary>
        /// <param name="regData">The reg data.</param>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        private uint RegistersCheckedForWrite(ref uint[] regData, uint offset)
        {
            // nIndex is the next free slot in regData, starting at the caller's offset. Every
            // appended word advances it by one, so the difference from offset at the end is the
            // count returned. The array must have room for offset plus every register that can be
            // selected, or the write throws IndexOutOfRangeException.
            uint nIndex = offset;

            // A register is appended only when its checkbox is both checked and visible. A checked
            // box that is hidden is skipped and left checked.
            if (chkBxNodeadr.Checked && chkBxNodeadr.Visible)
            {
                // Registers guarded by the auto-fill checkbox are written only while auto-fill is
                // on. Otherwise the selection is cleared instead, so it does not stay ticked
                // without being sent.
                if (chkBxEditAutoFillRegs.Checked)
                {
                    // Packing example: an address of 0x01 OR a value of 0x05 gives 0x00010005,
                    // with the address in bits 31..16 and the value in bits 15..0.
                    regData[nIndex++] = 0x010000u | lclNode.oProperties.nCTLRegister.nREG_A2B_NODEADR;
                }
                else
                {
                    // Clearing the box here means that, with auto-fill off, the node address
                    // register never goes into the buffer and the box shows as unchecked
                    // afterwards.
                    chkBxNodeadr.Checked = false;
                }
            }
            if (chkBxSwctl.Checked && chkBxSwctl.Visible)
            {
                if (chkBxEditAutoFillRegs.Checked)
                {
                    regData[nIndex++] = 0x090000u | lclNode.oProperties.nCTLRegister.nREG_A2B_SWCTL;
                }
                else
                {
                    chkBxSwctl.Checked = false;
                }
            }
            // Registers without the auto-fill guard follow the plain rule: checked and visible
            // means appended, with no other side effect.
            if (chkBxBcdnslots.Checked && chkBxBcdnslots.Visible)
            {
                regData[nIndex++] = 0x0A0000u | lclNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS;
            }
            if (chkBxLdnslots.Checked && chkBxLdnslots.Visible)
            {
                regData[nIndex++] = 0x0B0000u | lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS;
            }
            if (chkBxLupslots.Checked && chkBxLupslots.Visible)
            {
                regData[nIndex++] = 0x0C0000u | lclNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS;
            }
            if (chkBxDnslots.Checked && chkBxDnslots.Visible)
            {
                regData[nIndex++] = 0x0D0000u | lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
            }
            if (chkBxUpslots.Checked && chkBxUpslots.Visible)
            {
                regData[nIndex++] = 0x0E0000u | lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS;
            }
            if (chkBxRespcycs.Checked && chkBxRespcycs.Visible)
            {
                regData[nIndex++] = 0x0F0000u | lclNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS;
            }
            if (chkBxSlotfmt.Checked && chkBxSlotfmt.Visible)
            {
                regData[nIndex++] = 0x100000u | lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT;
            }
            if (chkBxDatctl.Checked && chkBxDatctl.Visible)
            {
                regData[nIndex++] = 0x110000u | lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL;
            }
            if (chkBxControl.Checked && chkBxControl.Visible)
            {
                if (chkBxEditAutoFillRegs.Checked)
                {
                    regData[nIndex++] = 0x120000u | lclNode.oProperties.nCTLRegister.nREG_A2B_CONTROL;
                }
                else
                {
                    chkBxControl.Checked = false;
                }
            }
            if (chkBxDiscvry.Checked && chkBxDiscvry.Visible)
            {
                if (chkBxEditAutoFillRegs.Checked)
                {
                    regData[nIndex++] = 0x130000u | lclNode.oProperties.nCTLRegister.nREG_A2B_DISCVRY;
                }
                else
                {
                    chkBxDiscvry.Checked = false;
                }
            }
            // The switch-status, node, discovery-status and interrupt status/source/type boxes are
            // never appended. If checked, they are only unchecked, whether visible or not.
            if (chkBxSwstat.Checked)
            {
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
            if (chkBxIntstat.Checked)
            {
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
            // The interrupt pending and mask words take their values from nINTRegister rather than
            // nCTLRegister.
            if (chkBxIntpnd0.Checked && chkBxIntpnd0.Visible)
            {
                regData[nIndex++] = 0x180000u | lclNode.oProperties.nINTRegister.nREG_A2B_INTPND0;
            }
            if (chkBxIntpnd1.Checked && chkBxIntpnd1.Visible)
            {
                regData[nIndex++] = 0x190000u | lclNode.oProperties.nINTRegister.nREG_A2B_INTPND1;
            }
            if (chkBxIntpnd2.Checked && chkBxIntpnd2.Visible)
            {
                regData[nIndex++] = 0x1A0000u | lclNode.oProperties.nINTRegister.nREG_A2B_INTPND2;
            }
            if (chkBxIntmsk0.Checked && chkBxIntmsk0.Visible)
            {
                regData[nIndex++] = 0x1B0000u | lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0;
            }
            if (chkBxIntmsk1.Checked && chkBxIntmsk1.Visible)
            {
                regData[nIndex++] = 0x1C0000u | lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1;
            }
            if (chkBxIntmsk2.Checked && chkBxIntmsk2.Visible)
            {
                regData[nIndex++] = 0x1D0000u | lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2;
            }
            if (chkBxBecctl.Checked && chkBxBecctl.Visible)
            {
                if (chkBxEditAutoFillRegs.Checked)
                {
                    regData[nIndex++] = 0x1E0000u | lclNode.oProperties.nINTRegister.nREG_A2B_BECCTL;
                }
                else
                {
                    chkBxBecctl.Checked = false;
                }
            }
            if (chkBxBecnt.Checked && chkBxBecnt.Visible)
            {
                if (chkBxEditAutoFillRegs.Checked)
                {
                    regData[nIndex++] = 0x1F0000u | lclNode.oProperties.nINTRegister.nREG_A2B_BECNT;
                }
                else
                {
                    chkBxBecnt.Checked = false;
                }
            }
            // RAISE and GENERR, at addresses 0x54 and 0x55, are appended here among the interrupt
            // registers. Word order in the buffer follows the order of these checks, not ascending
            // address.
            if (chkBxRaise.Checked && chkBxRaise.Visible)
            {
                regData[nIndex++] = 0x540000u | lclNode.oProperties.nINTRegister.nREG_A2B_RAISE;
            }
            if (chkBxGenerr.Checked && chkBxGenerr.Visible)
            {
                regData[nIndex++] = 0x550000u | lclNode.oProperties.nINTRegister.nREG_A2B_GENERR;
            }
            if (chkBxTestmode.Checked && chkBxTestmode.Visible)
            {
                if (chkBxEditAutoFillRegs.Checked)
                {
                    // TESTMODE takes its value from nPRBSRegister and, like the other guarded
                    // registers, needs auto-fill on to be sent.
                    regData[nIndex++] = 0x200000u | lclNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE;
                }
                else
                {
                    chkBxTestmode.Checked = false;
                }
            }
            // The four error-count boxes are cleared when checked and never produce a word.
            if (chkBxErrcnt0.Checked)
            {
                chkBxErrcnt0.Checked = false;
            }
            if (chkBxErrcnt1.Checked)
            {
                chkBxErrcnt1.Checked = false;
            }
            if (chkBxErrcnt2.Checked)
            {
                chkBxErrcnt2.Checked = false;
            }
            if (chkBxErrcnt3.Checked)
            {
                chkBxErrcnt3.Checked = false;
            }
            if (chkBxChip.Checked && chkBxChip.Visible)
            {
                if (chkBxEditAutoFillRegs.Checked)
                {
                    // CHIP sits at address 0, so the OR with 0x000000 leaves the packed word equal
                    // to the value alone.
                    regData[nIndex++] = 0x000000u | lclNode.oProperties.nI2CI2SRegister.nREG_A2B_CHIP;
                }
                else
                {
                    chkBxChip.Checked = false;
                }
            }
            if (chkBxI2ccfg.Checked && chkBxI2ccfg.Visible)
            {
                regData[nIndex++] = 0x3F0000u | lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG;
            }
            if (chkBxI2sgcfg.Checked && chkBxI2sgcfg.Visible)
            {
                regData[nIndex++] = 0x410000u | lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG;
            }
            if (chkBxI2scfg.Checked && chkBxI2scfg.Visible)
            {
                regData[nIndex++] = 0x420000u | lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG;
            }
            if (chkBxI2srate.Checked && chkBxI2srate.Visible)
            {
                regData[nIndex++] = 0x430000u | lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE;
            }
            if (chkBxI2stxoffset.Checked && chkBxI2stxoffset.Visible)
            {
                regData[nIndex++] = 0x440000u | lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET;
            }
            if (chkBxI2srxoffset.Checked && chkBxI2srxoffset.Visible)
            {
                regData[nIndex++] = 0x450000u | lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET;
            }
            if (chkBxSyncoffset.Checked && chkBxSyncoffset.Visible)
            {
                regData[nIndex++] = 0x460000u | lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET;
            }
            if (chkBxPdmctl.Checked && chkBxPdmctl.Visible)
            {
                regData[nIndex++] = 0x470000u | lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL;
            }
            if (chkBoxPDMCtl2Cfg.Checked && chkBoxPDMCtl2Cfg.Visible)
            {
                regData[nIndex++] = 0x5D0000u | lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2;
            }
            if (chkBxPllctl.Checked && chkBxPllctl.Visible)
            {
                // PLLCTL (0x40) is appended after PDMCTL2 (0x5D), another case where buffer order
                // is the check order.
                regData[nIndex++] = 0x400000u | lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL;
            }
            if (chkBxTxactl.Checked && chkBxTxactl.Visible)
            {
                // The two transmit-control words take their values from nTUNINGRegister.
                regData[nIndex++] = 0x2E0000u | lclNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL;
            }
            if (chkBxTxbctl.Checked && chkBxTxbctl.Visible)
            {
                regData[nIndex++] = 0x300000u | lclNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL;
            }
            if (chkBxErrmgmt.Checked && chkBxErrmgmt.Visible)
            {
                // ERRMGMT and I2STEST take their values from nI2CI2SRegister even though they
                // follow the tuning entries.
                regData[nIndex++] = 0x480000u | lclNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT;
            }
            if (chkBxI2stest.Checked && chkBxI2stest.Visible)
            {
                regData[nIndex++] = 0x530000u | lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST;
            }
            if (chkBxGpiodat.Checked && chkBxGpiodat.Visible)
            {
                regData[nIndex++] = 0x4A0000u | lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT;
            }
            if (chkBxGpiodatset.Checked && chkBxGpiodatset.Visible)
            {
                regData[nIndex++] = 0x4B0000u | lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODATSET;
            }
            if (chkBxGpiodatclr.Checked && chkBxGpiodatclr.Visible)
            {
                regData[nIndex++] = 0x4C0000u | lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODATCLR;
            }
            if (chkBxGpiooen.Checked && chkBxGpiooen.Visible)
            {
                regData[nIndex++] = 0x4D0000u | lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN;
            }
            if (chkBxGpioien.Checked && chkBxGpioien.Visible)
            {
                regData[nIndex++] = 0x4E0000u | lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN;
            }
            // GPIOIN is never appended; a checked box is only cleared.
            if (chkBxGpioin.Checked)
            {
                chkBxGpioin.Checked = false;
            }
            if (chkBxPinten.Checked && chkBxPinten.Visible)
            {
                regData[nIndex++] = 0x500000u | lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN;
            }
            if (chkBxPintinv.Checked && chkBxPintinv.Visible)
            {
                regData[nIndex++] = 0x510000u | lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV;
            }
            if (chkBxPincfg.Checked && chkBxPincfg.Visible)
            {
                regData[nIndex++] = 0x520000u | lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG;
            }
            if (chkBxClk1cfg.Checked && chkBxClk1cfg.Visible)
            {
                // The clock-config, BMMCFG and I2SRRATE/I2SRRCTL entries use the AD242X0-named
                // fields, drawn from the pin-IO, control and I2C/I2S groups respectively.
                regData[nIndex++] = 0x590000u | lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG;
            }
            if (chkBxClk2Cfg.Checked && chkBxClk2Cfg.Visible)
            {
                regData[nIndex++] = 0x5A0000u | lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG;
            }
            if (chkBoxBmmCfg.Checked && chkBoxBmmCfg.Visible)
            {
                regData[nIndex++] = 0x5B0000u | lclNode.oProperties.nCTLRegister.nREG_AD242X0_BMMCFG;
            }
            if (chkBoxI2srrate.Checked && chkBoxI2srrate.Visible)
            {
                regData[nIndex++] = 0x560000u | lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE;
            }
            if (chkBoxI2srrctl.Checked && chkBoxI2srrctl.Visible)
            {
                regData[nIndex++] = 0x570000u | lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL;
            }
            //MailBox 0
            if (chkBxMbox0Ctl.Checked && chkBxMbox0Ctl.Visible)
            {
                // Mailbox 0 uses addresses 0x90 to 0x95, and the mailbox 1 block below uses 0x96
                // to 0x9B. All take their values from nMailBoxRegister.
                regData[nIndex++] = 0x900000u | lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0CTL;
            }
            if (chkbxMbox0stat.Checked && chkbxMbox0stat.Visible)
            {
                regData[nIndex++] = 0x910000u | lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0STAT;
            }
            if (chkbxMbox0B0.Checked && chkbxMbox0B0.Visible)
            {
                regData[nIndex++] = 0x920000u | lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B0;
            }
            if (chkBxMbox0b1.Checked && chkBxMbox0b1.Visible)
            {
                regData[nIndex++] = 0x930000u | lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B1;
            }
            if (chkbxMbox0B2.Checked && chkbxMbox0B2.Visible)
            {
                regData[nIndex++] = 0x940000u | lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B2;
            }
            if (chkBxMboxB3.Checked && chkBxMboxB3.Visible)
            {
                regData[nIndex++] = 0x950000u | lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B3;
            }
            //MailBox 1
            if (chkbxMBox1Ctl.Checked && chkbxMBox1Ctl.Visible)
            {
                regData[nIndex++] = 0x960000u | lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1CTL;
            }
            if (chkBxMBox1Stat.Checked && chkBxMBox1Stat.Visible)
            {
                regData[nIndex++] = 0x970000u | lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1STAT;
            }
            if (chkbxMBox1B0.Checked && chkbxMBox1B0.Visible)
            {
                regData[nIndex++] = 0x980000u | lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B0;
            }
            if (chkbxMBox1B1.Checked && chkbxMBox1B1.Visible)
            {
                regData[nIndex++] = 0x990000u | lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B1;
            }
            if (chkbxMbox1B2.Checked && chkbxMbox1B2.Visible)
            {
                regData[nIndex++] = 0x9A0000u | lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B2;
            }
            if (chkbxMBox1B3.Checked && chkbxMBox1B3.Visible)
            {
                regData[nIndex++] = 0x9B0000u | lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B3;
            }

            if (chkbxGpiodEn.Checked && chkbxGpiodEn.Visible)
            {
                // The GPIO-over-distance words cover 0x80 to 0x88 and then 0x8A; no check here
                // produces address 0x89.
                regData[nIndex++] = 0x800000u | lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN;
            }
            if (chkbxGpiod0Msk.Checked && chkbxGpiod0Msk.Visible)
            {
                regData[nIndex++] = 0x810000u | lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK;
            }
            if (chkbxGpiod1Msk.Checked && chkbxGpiod1Msk.Visible)
            {
                regData[nIndex++] = 0x820000u | lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK;
            }
            if (chkBxGpiod2Msk.Checked && chkBxGpiod2Msk.Visible)
            {
                regData[nIndex++] = 0x830000u | lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK;
            }
            if (chkBxGpiod3Msk.Checked && chkBxGpiod3Msk.Visible)
            {
                regData[nIndex++] = 0x840000u | lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK;
            }
            if (chkBxGpiod4Msk.Checked && chkBxGpiod4Msk.Visible)
            {
                regData[nIndex++] = 0x850000u | lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK;
            }
            if (chkBoxGpioD5Msk.Checked && chkBoxGpioD5Msk.Visible)
            {
                regData[nIndex++] = 0x860000u | lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK;
            }
            if (chkGpiod6Msk.Checked && chkGpiod6Msk.Visible)
            {
                regData[nIndex++] = 0x870000u | lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK;
            }
            if (chkBxGpiod7Msk.Checked && chkBxGpiod7Msk.Visible)
            {
                regData[nIndex++] = 0x880000u | lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK;
            }

            if (chkBxGpiodInv.Checked && chkBxGpiodInv.Visible)
            {
                regData[nIndex++] = 0x8A0000u | lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV;
            }
            if (chkBoxUpmask0.Checked && chkBoxUpmask0.Visible)
            {
                // The upstream and downstream mask and offset words (0x60 to 0x69) take their
                // values from nCTLRegister.
                regData[nIndex++] = 0x600000u | lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK0;
            }

            if (chkBoxUpmask1.Checked && chkBoxUpmask1.Visible)
            {
                regData[nIndex++] = 0x610000u | lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK1;
            }

            if (chkBoxUpmask2.Checked && chkBoxUpmask2.Visible)
            {
                regData[nIndex++] = 0x620000u | lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK2;
            }

            if (chkBoxUpmask3.Checked && chkBoxUpmask3.Visible)
            {
                regData[nIndex++] = 0x630000u | lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK3;
            }

            if (chkBoxUpoffset.Checked && chkBoxUpoffset.Visible)
            {
                regData[nIndex++] = 0x640000u | lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPOFFSET;
            }
            if (chkBoxDnmask0.Checked && chkBoxDnmask0.Visible)
            {
                regData[nIndex++] = 0x650000u | lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0;
            }

            if (chkBoxDnmask1.Checked && chkBoxDnmask1.Visible)
            {
                regData[nIndex++] = 0x660000u | lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1;
            }

            if (chkBoxDnmask2.Checked && chkBoxDnmask2.Visible)
            {
                regData[nIndex++] = 0x670000u | lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2;
            }

            if (chkBoxDnmask3.Checked && chkBoxDnmask3.Visible)
            {
                regData[nIndex++] = 0x680000u | lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3;
            }

            if (chkBoxDnoffset.Checked && chkBoxDnoffset.Visible)
            {
                regData[nIndex++] = 0x690000u | lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNOFFSET;
            }

            if (chkBoxLinttype.Checked && chkBoxLinttype.Visible)
            {
                // LINTTYPE (0x3E) is the last possible word, so it always lands at the end of
                // whatever was selected.
                regData[nIndex++] = 0x3E0000u | lclNode.oProperties.nINTRegister.nREG_AD242X0_LINTTYPE;
            }

            // The count appended, not the final index. Example: offset 4 with three registers
            // selected leaves nIndex at 7 and returns 3. It is 0 when nothing qualifies.
            return (nIndex - offset);
        }

        /// <summary>
        /// Handles the Click event of the BtnWrite control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void BtnWrite_Click(object sender, EventArgs e)
        {
            // An INVALID processor ID stops here with the select-device message before any
            // connection is attempted.
            if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
            {
                SigmaMessageBox.Show(onSelectDevice, strProgramTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if ((nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527) || (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC))
            {
                // usb.Connection reports by string, and only a match with strSuccessfull
                // continues. This call is outside the try, so an exception from it is not caught
                // by the handler below.
                usbStatus = usb.Connection();
                if (usbStatus == strSuccessfull)
                {
                    try
                    {
                        // A node ID of 0xFFFF leads to the select-device message in the else
                        // branch, so it is treated as no node chosen.
                        if (lclNode.nID != 0xFFFF)
                        {
                            bool status = false;
                            uint nLength = 0;
                            uint nLenParamIndex = 0;
                            uint nRegisterCount = 0;
                            // The word buffer is passed to RegistersCheckedForWrite, which fills
                            // it after the four header words. The byte buffer is replaced by
                            // whatever usb.Read returns.
                            uint[] nBuffer = new uint[1500];
                            byte[] nReceiveBuffer = new byte[6000];

                            nBuffer[nLength++] = 0x3006u; //Command Header: Write register command
                            // Placeholder, patched at index 1 once the number of register words is
                            // known.
                            nBuffer[nLength++] = 0; //Length of buffer
                            nBuffer[nLength++] = (uint)lclNode.eType; //Board Type which is either the control card, connector card or an adapter to connect to the rest of the world
                            nBuffer[nLength++] = lclNode.nID; // [15:0] Node Address.

                            // Records the header size (4) so the check below can tell whether any
                            // register words followed it.
                            nRegisterCount = nLength;

                            // Register words are appended starting at index 4, directly after the
                            // header.
                            uint nRegisters = RegistersCheckedForWrite(ref nBuffer, nLength);
                            // The length covers header plus register words. Example: three
                            // registers give 4 + 3 = 7.
                            nBuffer[1] = nLength + nRegisters;//Total buffer length		
                            // With no register selected the length stays 4, and nothing is sent,
                            // shown or repainted.
                            if (nBuffer[1] > nRegisterCount)
                            {
                                // If Write fails, status stays false, so this message is followed
                                // by the response-error message below.
                                if (usb.Write(nBuffer))
                                {
                                    // Read reports success through status and returns the raw
                                    // reply bytes. The form's properties are refreshed right
                                    // after, whatever status holds.
                                    nReceiveBuffer = usb.Read(ref status);
                                    UpdateDevicePropertiesWin(ref lclNode);
                                }
                                else
                                {
                                    SigmaMessageBox.Show(strErrorRegUpdate, strProgramTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                if (status)
                                {
                                    // The byte reply is reinterpreted as 32-bit words; any
                                    // trailing bytes beyond a multiple of four are dropped.
                                    uint[] nCmdResultRd = new uint[nReceiveBuffer.Length / 4];
                                    Buffer.BlockCopy(nReceiveBuffer, 0, nCmdResultRd, 0, nCmdResultRd.Length * 4);
                                    // The reply is read with the request's layout: word 0 is the
                                    // command, word 1 the total length, and word 3 the node ID.
                                    // Length minus the four header words gives the result count.
                                    // Example: a length of 7 yields 3 results at words 4 to 6.
                                    uint RegCnt = nCmdResultRd[1] - 4;
                                    //Check if response is from the active node and node in context
                                    uint nID = nCmdResultRd[3];
                                    uint nCmd = nCmdResultRd[0];
                                    nLenParamIndex = 4;

                                    // 0x4006 is the expected answer to the 0x3006 write command.
                                    // Any other header leaves the buttons unchanged and shows
                                    // nothing.
                                    if ((nCmd == 0x4006u))
                                    {
                                        // Results are checked only when the node is active and the
                                        // reply's node ID matches the node shown. A mismatch
                                        // disables both buttons.
                                        if ((lclNode.bActive != 0) && (lclNode.nID == nID))
                                        {
                                            BtnRead.Enabled = true;
                                            BtnWrite.Enabled = true;
                                            //On Read/Write:: Check Result field from Response
                                            for (int i = 0; i < RegCnt; i++)
                                            {
                                                uint nTmp = nCmdResultRd[nLenParamIndex];
                                                // Only the low 16 bits of each result word are
                                                // examined, and a high byte of 0xFF marks a failure.
                                                // Example: 0x0000FF01 gives 0xFF01, and shifting
                                                // right by 8 gives 0xFF, which is an error.
                                                // 0x00000001 gives 0 and passes.
                                                uint ReadResult = nTmp & 0x0000ffff;
                                                nLenParamIndex += 1;
                                                if ((ReadResult >> 8) == 0xFF)
                                                {
                                                    SigmaMessageBox.Show(strErrorEEPROMRead, strProgramTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    // The first failing result shows one message and
                                                    // ends the scan; later results are not checked.
                                                    break;
                                                }
                                            }
                                        }
                                        else//Result from the active not the same so disable Read section
                                        {
                                            BtnRead.Enabled = false;
                                            BtnWrite.Enabled = false;
                                        }
                                    }
                                }
                                else
                                {
                                    SigmaMessageBox.Show(strErrorRegWriteResponse, strProgramTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                // Repaints the form after any send attempt, whether or not the
                                // reply was good.
                                Invalidate();
                            }
                        }
                        else
                        {
                            SigmaMessageBox.Show(onSelectDevice, strProgramTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Covers exceptions raised anywhere inside the try, including an
                        // out-of-range read of a short reply, and shows the message text.
                        SigmaMessageBox.Show(strErrorRegWriteException + ex.Message, strProgramTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // The connection failed, so the BF527/SHARC path ends without touching the
                    // node.
                    SigmaMessageBox.Show(connectHWBFUSBISharc, strProgramTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else //new method to handle AD2410 register write via PC interface
            {
                //Connection uses the selected interface to communicate with the board.
                if (Ad2410IC.GetPCComStatus())
                {
                    usbStatus = strSuccessfull;
                }
                else
                {
                    usbStatus = "";//simulate reporting of status string
                }
                if (usbStatus == strSuccessfull)
                {
                    //check here for node selection
                    if (lclNode.nID != 0xFFFF)
                    {
                        uint[] nBuffer = new uint[1500];
                        // Offset 0 means the buffer holds only packed register words, so nRegCnt
                        // is both the count and the last index plus one.
                        uint nRegCnt = RegistersCheckedForWrite(ref nBuffer, 0);

                        uint nSlaveAddr = 0x0;
                        bool bStatus = false;
                        // With nothing selected, no preparation or write happens and no message is
                        // shown.
                        if (nRegCnt > 0)
                        {
                            // slaveWritePrep returns the address to use and reports success
                            // through bStatus. On failure nothing is written, refreshed or
                            // reported.
                            nSlaveAddr = Ad2410IC.slaveWritePrep(lclNode, ref bStatus);
                            if (bStatus)
                            {
                                uint[] nRegAddr = new uint[nRegCnt];
                                byte[] nRegData = new byte[nRegCnt];
                                for (int i = 0; i < nRegCnt; i++)
                                {
                                    // Unpacks each word. The upper 16 bits become the address, and
                                    // the cast to byte keeps only bits 7..0 of the value. Example:
                                    // 0x000A0020 gives address 0x0A and data 0x20. Registers are
                                    // written one at a time in buffer order.
                                    nRegAddr[i] = (nBuffer[i] & 0xffff0000) >> 16;
                                    nRegData[i] = (byte)(nBuffer[i] & 0xffff);
                                    Ad2410IC.A2BWrite(lclNode, nSlaveAddr, nRegAddr[i], nRegData[i]);
                                }
                                // Refresh and repaint happen once, after every register in the
                                // list has been written.
                                UpdateDevicePropertiesWin(ref lclNode);
                                Invalidate();
                            }
                        }
                    }
                    else
                    {
                        //No Node Selected
                        SigmaMessageBox.Show(onSelectDevice, strProgramTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // The message text is prefixed with the current communication interface
                    // reported by Ad2410IC.
                    SigmaMessageBox.Show(Ad2410IC.nCommInterface + strCheck242XConnection, strProgramTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        /// <summary>
        /// Reads the first nRegCount addresses from regAddr and stores each value read into lclNode
        /// through GraphUtility.AssignValueToRegister. It uses the same slaveWritePrep step as the
        /// write path. regAddr must hold at least nRegCount entries; otherwise the out-of-range
        /// exception is swallowed by the empty catch and the remaining addresses are skipped. Any
        /// other exception also ends the loop silently.
        /// </summary>
        private void ReadAllSelectedRegisters(uint[] regAddr, uint nRegCount)
        {
            uint nSlaveAddr = 0x0;
            bool bStatus = false;
            try
            {
                if (nRegCount > 0)
                {
                    nSlaveAddr = Ad2410IC.slaveWritePrep(lclNode, ref bStatus);
                    if (bStatus)
                    {
                        // The one byte is reused across every read, and A2BRead fills it by
                        // reference. A failed read is never stored, because storing depends on
                        // bStatus.
                        byte nRegData = 0;
                        for (int i = 0; i < nRegCount; i++)
                        {
                            bStatus = Ad2410IC.A2BRead(lclNode, nSlaveAddr, regAddr[i], ref nRegData);
                            // Pauses 20 ms after every read, successful or not, so n registers
                            // take at least n × 20 ms on the calling thread.
                            System.Threading.Thread.Sleep(20);
                            if (bStatus)
                            {
                                // The final true argument is passed on to
                                // GraphUtility.AssignValueToRegister with the address and the
                                // value read.
                                GraphUtility.AssignValueToRegister(lclNode, regAddr[i], nRegData, true);
                            }
                        }
                    }
                }
            }
            catch { }
        }
    }
}
