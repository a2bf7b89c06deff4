/*
 * Builds register-read requests for one A2B node from the checkboxes on this node-properties form,
 * and handles the form's tab, key, combo, button and closing events. RegistersCheckedForRead turns
 * each checked and visible register checkbox into a register ID. BtnRead_Click then takes one of
 * two paths. For BF527/SHARC it wraps the list in a firmware packet, sends it over usb and parses
 * the reply into lclNode through GraphUtility.AssignValueToRegister. For other processors it hands
 * the list to ReadAllSelectedRegisters. Every handler reads or writes the same lclNode and redraws
 * from it with UpdateDevicePropertiesWin. The flags suspendTextChangedEvent, bDebug and
 * bChckBxVisibilityStatus are shared with the rest of the form.
 */
using Analog.Logging;
using System;
using System.Drawing;
using System.Windows.Forms;
using NodeProperties_A2B;

namespace A2B
{
    public partial class zaltemex42xnodeproperties_win : Form
    {
        #region FUNCTION

        /// <summary>
        /// RegistersCheckedForRead
        /// </summary>
        /// <param name="array"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        private uint RegistersCheckedForRead(ref uint[] array, uint offset)
        {
            // Write cursor into array. It starts at offset so callers can keep leading slots; the
            // SHARC path keeps four header words in front. The array is never resized, so callers
            // must pass one with room for offset plus every register below. Both callers here use
            // 1500 elements.
            uint NumberOfRegisters = offset;

            // A box must be both checked and visible, so a checked box that is hidden for the
            // current chip type is skipped. IDs are appended in this fixed order, not the order
            // the boxes were ticked. Example: offset 4 with only Chip and Vendor checked writes
            // array[4] = EREGISTER_CHIP and array[5] = EREGISTER_VENDOR, then returns 2.
            if ((chkBxChip.Checked == true) && (chkBxChip.Visible == true))
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_CHIP;
            }
            if ((chkBxVendor.Checked == true) && (chkBxVendor.Visible == true))
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_VENDOR;
            }
            if ((chkBxProduct.Checked == true) && (chkBxProduct.Visible == true))
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_PRODUCT;
            }
            if ((chkBxVersion.Checked == true) && (chkBxVersion.Visible == true))
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_VERSION;
            }
            if (chkBxCapability.Checked == true && chkBxCapability.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_CAPABILITY;
            }
            if (chkBxNodeadr.Checked == true && chkBxNodeadr.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_NODEADR;
            }

            if (chkBxSwctl.Checked == true && chkBxSwctl.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_SWCTL;
            }
            if (chkBxBcdnslots.Checked == true && chkBxBcdnslots.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_BCDNSLOTS;
            }
            if (chkBxLdnslots.Checked == true && chkBxLdnslots.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_LDNSLOTS;
            }
            if (chkBxLupslots.Checked == true && chkBxLupslots.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_LUPSLOTS;
            }
            if (chkBxDnslots.Checked == true && chkBxDnslots.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_DNSLOTS;
            }
            if (chkBxUpslots.Checked == true && chkBxUpslots.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_UPSLOTS;
            }
            if (chkBxRespcycs.Checked == true && chkBxRespcycs.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_RESPCYCS;
            }
            if (chkBxSlotfmt.Checked == true && chkBxSlotfmt.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_SLOTFMT;
            }
            if (chkBxDatctl.Checked == true && chkBxDatctl.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_DATCTL;
            }
            if (chkBxControl.Checked == true && chkBxControl.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_CONTROL;
            }
            if (chkBxDiscvry.Checked == true && chkBxDiscvry.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_DISCOVERY;
            }
            if (chkBxSwstat.Checked == true && chkBxSwstat.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_SWSTAT;
            }
            if (chkBxNode.Checked == true && chkBxNode.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_NODE;
            }
            if (chkBxDiscstat.Checked == true && chkBxDiscstat.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_DISCSTAT;
            }
            if (chkBxIntstat.Checked == true && chkBxIntstat.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_INTSTAT;
            }
            if (chkBxIntsrc.Checked == true && chkBxIntsrc.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_INTSRC;
            }
            if (chkBxInttype.Checked == true && chkBxInttype.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_INTTYPE;
            }
            // The pending and mask registers are added as separate entries, each in index order 0,
            // 1, 2.
            if (chkBxIntpnd0.Checked == true && chkBxIntpnd0.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_INTPND0;
            }
            if (chkBxIntpnd1.Checked == true && chkBxIntpnd1.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_INTPND1;
            }
            if (chkBxIntpnd2.Checked == true && chkBxIntpnd2.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_INTPND2;
            }
            if (chkBxIntmsk0.Checked == true && chkBxIntmsk0.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_INTMSK0;
            }
            if (chkBxIntmsk1.Checked == true && chkBxIntmsk1.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_INTMSK1;
            }
            if (chkBxIntmsk2.Checked == true && chkBxIntmsk2.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_INTMSK2;
            }
            if (chkBxBecctl.Checked == true && chkBxBecctl.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_BECCTL;
            }
            if (chkBxBecnt.Checked == true && chkBxBecnt.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_BECNT;
            }
            if (chkBxRaise.Checked == true && chkBxRaise.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_RAISE;
            }
            if (chkBxGenerr.Checked == true && chkBxGenerr.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_GENERR;
            }
            if (chkBxTestmode.Checked == true && chkBxTestmode.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_TESTMODE;
            }
            if (chkBxErrcnt0.Checked == true && chkBxErrcnt0.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_ERRCNT0;
            }
            if (chkBxErrcnt1.Checked == true && chkBxErrcnt1.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_ERRCNT1;
            }
            if (chkBxErrcnt2.Checked == true && chkBxErrcnt2.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_ERRCNT2;
            }
            if (chkBxErrcnt3.Checked == true && chkBxErrcnt3.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_ERRCNT3;
            }
            if (chkBxI2ccfg.Checked == true && chkBxI2ccfg.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_I2CCFG;
            }
            if (chkBxI2sgcfg.Checked == true && chkBxI2sgcfg.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_I2SGCFG;
            }
            if (chkBxI2scfg.Checked == true && chkBxI2scfg.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_I2SCFG;
            }
            if (chkBxI2srate.Checked == true && chkBxI2srate.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_I2SRATE;
            }
            if (chkBxI2stxoffset.Checked == true && chkBxI2stxoffset.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_I2STXOFFSET;
            }
            if (chkBxI2srxoffset.Checked == true && chkBxI2srxoffset.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_I2SRXOFFSET;
            }
            if (chkBxSyncoffset.Checked == true && chkBxSyncoffset.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_SYNCOFFSET;
            }
            if (chkBxPdmctl.Checked == true && chkBxPdmctl.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_PDMCTL;
            }
            if (chkBxErrmgmt.Checked == true && chkBxErrmgmt.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_ERRMGMT;
            }
            if (chkBxI2stest.Checked == true && chkBxI2stest.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_I2STEST;
            }
            if (chkBxGpiodat.Checked == true && chkBxGpiodat.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_GPIOD;
            }
            if (chkBxGpiodatset.Checked == true && chkBxGpiodatset.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_GPIODSET;
            }
            if (chkBxGpiodatclr.Checked == true && chkBxGpiodatclr.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_GPIODCLR;
            }
            if (chkBxGpiooen.Checked == true && chkBxGpiooen.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_GPIOOEN;
            }
            if (chkBxGpioien.Checked == true && chkBxGpioien.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_GPIOIEN;
            }
            if (chkBxGpioin.Checked == true && chkBxGpioin.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_GPIOIN;
            }
            if (chkBxPinten.Checked == true && chkBxPinten.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_PINTEN;
            }
            if (chkBxPintinv.Checked == true && chkBxPintinv.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_PINTINV;
            }
            if (chkBxPincfg.Checked == true && chkBxPincfg.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_PINCFG;
            }
            if (chkBxClk1cfg.Checked == true && chkBxClk1cfg.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_CLK1CFG;
            }
            if (chkBxClk2Cfg.Checked == true && chkBxClk2Cfg.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_CLK2CFG;
            }
            if (chkBoxBmmCfg.Checked == true && chkBoxBmmCfg.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_BMMCFG;
            }
            if (chkBoxI2srrate.Checked == true && chkBoxI2srrate.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_I2SRRATE;
            }
            if (chkBoxI2srrctl.Checked == true && chkBoxI2srrctl.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_I2SRRCTL;
            }
            if (chkBxMbox0Ctl.Checked == true && chkBxMbox0Ctl.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_MBOX0CTL;
            }
            if (chkbxMbox0stat.Checked == true && chkbxMbox0stat.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_MBOX0STAT;
            }
            // The mailbox byte boxes append in reversed order: the B0 box adds BYTE3, B1 adds
            // BYTE2, B2 adds BYTE1 and the B3 box adds BYTE0. Mailbox 1 below follows the same
            // pattern.
            if (chkbxMbox0B0.Checked == true && chkbxMbox0B0.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_MBOX0BYTE3;
            }
            if (chkBxMbox0b1.Checked == true && chkBxMbox0b1.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_MBOX0BYTE2;
            }
            if (chkbxMbox0B2.Checked == true && chkbxMbox0B2.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_MBOX0BYTE1;
            }
            if (chkBxMboxB3.Checked == true && chkBxMboxB3.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_MBOX0BYTE0;
            }
            if (chkbxMBox1Ctl.Checked == true && chkbxMBox1Ctl.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_MBOX1CTL;
            }
            if (chkBxMBox1Stat.Checked == true && chkBxMBox1Stat.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_MBOX1STAT;
            }
            if (chkbxMBox1B0.Checked == true && chkbxMBox1B0.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_MBOX1BYTE3;
            }
            if (chkbxMBox1B1.Checked == true && chkbxMBox1B1.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_MBOX1BYTE2;
            }
            if (chkbxMbox1B2.Checked == true && chkbxMbox1B2.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_MBOX1BYTE1;
            }
            if (chkbxMBox1B3.Checked == true && chkbxMBox1B3.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_MBOX1BYTE0;
            }
            if (chkbxGpiodEn.Checked == true && chkbxGpiodEn.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_GPIOD_GPIODEN;
            }
            if (chkbxGpiod0Msk.Checked == true && chkbxGpiod0Msk.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_GPIOD0MSK;
            }
            if (chkbxGpiod1Msk.Checked == true && chkbxGpiod1Msk.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_GPIOD1MSK;
            }
            if (chkBxGpiod2Msk.Checked == true && chkBxGpiod2Msk.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_GPIOD2MSK;
            }
            if (chkBxGpiod3Msk.Checked == true && chkBxGpiod3Msk.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_GPIOD3MSK;
            }
            if (chkBxGpiod4Msk.Checked == true && chkBxGpiod4Msk.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_GPIOD4MSK;
            }
            if (chkBoxGpioD5Msk.Checked == true && chkBoxGpioD5Msk.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_GPIOD5MSK;
            }
            if (chkGpiod6Msk.Checked == true && chkGpiod6Msk.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_GPIOD6MSK;
            }
            if (chkBxGpiod7Msk.Checked == true && chkBxGpiod7Msk.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_GPIOD7MSK;
            }
            // The Inv box appends EREGISTER_GPIODWT and the Dat box appends EREGISTER_GPIODIN, so
            // here the enum names do not follow the checkbox names.
            if (chkBxGpiodInv.Checked == true && chkBxGpiodInv.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_GPIODWT;
            }
            if (chkBxGpiodDat.Checked == true && chkBxGpiodDat.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_GPIODIN;
            }


            // The slot mask, offset, chip ID and TX control entries below are gathered the same
            // way. Their visibility decides whether a given chip type contributes them at all.
            if (chkBoxUpmask0.Checked == true && chkBoxUpmask0.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_A2B_UPMASK0;
            }
            if (chkBoxUpmask1.Checked == true && chkBoxUpmask1.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_A2B_UPMASK1;
            }
             if (chkBoxUpmask2.Checked == true && chkBoxUpmask2.Visible == true)
             {
                 array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_A2B_UPMASK2;
             }
             if (chkBoxUpmask3.Checked == true && chkBoxUpmask3.Visible == true)
             {
                 array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_A2B_UPMASK3;
             }
            if (chkBoxUpoffset.Checked == true && chkBoxUpoffset.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_A2B_UPOFFSET;
            }
            if (chkBoxDnmask0.Checked == true && chkBoxDnmask0.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_A2B_DNMASK0;
            }
            if (chkBoxDnmask1.Checked == true && chkBoxDnmask1.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_A2B_DNMASK1;
            }
            if (chkBoxDnmask2.Checked == true && chkBoxDnmask2.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_A2B_DNMASK2;
            }
            if (chkBoxDnmask3.Checked == true && chkBoxDnmask3.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_A2B_DNMASK3;
            }
            if (chkBoxDnoffset.Checked == true && chkBoxDnoffset.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_A2B_DNOFFSET;
            }
            if (chkBoxLinttype.Checked == true && chkBoxLinttype.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_A2B_LINTTYPE;
            }
            if (chkBoxPDMCtl2Cfg.Checked == true && chkBoxPDMCtl2Cfg.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_A2B_PDMCTL2_CFG;
            }
            if (chkBxPllctl.Checked==true && chkBxPllctl.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_A2B_PLLCTL;
            }

            if (chkBxChipId0.Checked == true && chkBxChipId0.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_A2B_CHIPID0;
            }
            if (chkBxChipId1.Checked == true && chkBxChipId1.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_A2B_CHIPID1;
            }
            if (chkBxChipId2.Checked == true && chkBxChipId2.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_A2B_CHIPID2;
            }
            if (chkBxChipId3.Checked == true && chkBxChipId3.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_A2B_CHIPID3;
            }
            if (chkBxChipId4.Checked == true && chkBxChipId4.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_A2B_CHIPID4;
            }
            if (chkBxChipId5.Checked == true && chkBxChipId5.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_A2B_CHIPID5;
            }
            if (chkBxTxactl.Checked == true && chkBxTxactl.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_A2B_TXACTL;
            }
            if (chkBxTxbctl.Checked == true && chkBxTxbctl.Visible == true)
            {
                array[NumberOfRegisters++] = (uint)A2BApplicationConstants.ERegisterEntries.EREGISTER_A2B_TXBCTL;
            }
            // Returns only how many IDs this call added, not the cursor. With offset 4 and three
            // boxes ticked, the cursor ends at 7 and the result is 3. A result of zero means
            // nothing was selected, which the SHARC path in BtnRead_Click uses to skip sending.
            return NumberOfRegisters - offset;
        }

        #endregion FUNCTION

        #region BUTTON_CLICK

        /// <summary>
        /// BtnRead_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRead_Click(object sender, EventArgs e)
        {
            // With no target processor set, no transport can be chosen, so the user is told and
            // the handler returns.
            if (nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
            {
                SigmaMessageBox.Show(NodeProperties_A2B.NodeProperties_A2B_Msgs.ParticularDevice, NodeProperties_A2B.NodeProperties_A2B_Msgs.MessageBoxErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // BF527 and SHARC targets are read through a firmware command packet on the usb
            // object. Every other processor takes the else branch and goes through
            // ReadAllSelectedRegisters.
            if (nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527
                || nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC
                )
            {
                try
                {
                    // Re-entry guard: while a read runs the flag is true, so a second click or F2
                    // during it does nothing. TextChanged handlers elsewhere can test the same
                    // flag to ignore the field updates this read causes.
                    if (suspendTextChangedEvent == false)
                    {
                        suspendTextChangedEvent = true;
                        // usb.Connection returns a status string. The read only proceeds when that
                        // string equals the PC COM port name; on any other value nothing is sent
                        // and the flag is simply cleared below.
                        usbStatus = usb.Connection();

                        if (usbStatus == ProgrammingEngine.GetPCComPort())
                        {
                            if (lclNode.nID != (uint)NodeProperties.ADI_A2B_NODE_ADDRESSES.INVALID)
                            {
                                UInt32 NumberOfRegisters = 0;
                                UInt32 nLength = 0;
                                bool bStatus = false;
                                // Packet layout: word 0 is the command, word 1 the total word
                                // count, word 2 the node type, word 3 the node ID. One register ID
                                // per word follows from index 4. Word 1 is a placeholder until the
                                // register list is known.
                                UInt32[] UINT32RegsArry = new UInt32[1500];
                                UINT32RegsArry[NumberOfRegisters++] = (UInt32)SHARC_FW_COMMANDS.READ_A2B_REGISTER;
                                UINT32RegsArry[NumberOfRegisters++] = (UInt32)SHARC_FW_COMMANDS.READ_A2B_REGISTER_TOTAL_SIZE;
                                UINT32RegsArry[NumberOfRegisters++] = (UInt32)lclNode.eType;
                                UINT32RegsArry[NumberOfRegisters++] = lclNode.nID;
                                // nLength keeps the header size (4) so the check below can tell
                                // whether any register was added.
                                nLength = NumberOfRegisters;
                                uint trueRAvaialbe = RegistersCheckedForRead(ref UINT32RegsArry, NumberOfRegisters);
                                // Total size is the header words plus the register IDs, e.g. 4 + 3
                                // = 7. NumberOfRegisters itself is not advanced and still holds 4.
                                UINT32RegsArry[1] = NumberOfRegisters + trueRAvaialbe;
                                // With no register boxes ticked the size stays 4, so no request is
                                // sent and the form is not redrawn.
                                if (UINT32RegsArry[1] > nLength)
                                {
                                    // The whole array is passed to usb.Write; word 1 tells how
                                    // many leading words are filled.
                                    bool bString = usb.Write(UINT32RegsArry);
                                    // The buffer starts zeroed at the maximum transfer size and is
                                    // replaced by usb.Read only when the write succeeded. A failed
                                    // write leaves bStatus false, so parsing is skipped and only
                                    // usbStatus records the failure.
                                    byte[] buffer = new Byte[(uint)(A2BApplicationConstants.EDataPacketSizes.emaxTransfer)];                                    
                                    if (bString == true)
                                    {
                                        buffer = usb.Read(ref bStatus);
                                    }
                                    else
                                    {
                                        usbStatus = NodeProperties_A2B.NodeProperties_A2B_Msgs.DeviceReadFail;
                                    }

                                    // bStatus is set by usb.Read through its ref argument, so
                                    // parsing depends on the read reporting success, not on the
                                    // write alone.
                                    if (bStatus == true)
                                    {                                                                                                                        
                                        // The reply bytes are reinterpreted as 32-bit words: word
                                        // 0 is the status, word 1 the total size including four
                                        // header words, and word 3 the node ID the reply belongs
                                        // to. Register entries start at word 4. Buffer.BlockCopy
                                        // keeps the host byte order, which is little-endian on
                                        // usual Windows machines.
                                        uint[] pUInt32 = new UInt32[buffer.Length / 4];
                                        Buffer.BlockCopy(buffer, 0, pUInt32, 0, buffer.Length);
                                        // Gives the number of register entries. A reply size of 7
                                        // yields 3 entries, at words 4, 5 and 6.
                                        uint nLength1 = pUInt32[1] - 4;
                                        uint nRWNodeId = pUInt32[3];
                                        UInt32 E_instr = pUInt32[0];
                                        // The cursor is reused as the read index into the reply,
                                        // starting at the first register entry.
                                        NumberOfRegisters = 4;
                                        // Only a reply whose status is ESTATUS_DATA_EMPTY is
                                        // parsed. Any other status leaves lclNode untouched,
                                        // though the form is still redrawn below.
                                        if (E_instr == (uint)A2BApplicationConstants.ESTATUS.ESTATUS_DATA_EMPTY)
                                        {
                                            // Custom control events are detached while values are
                                            // pushed into lclNode. The finally reattaches them, so
                                            // an exception in the loop cannot leave them detached.
                                            RemoveCustomEvents();
                                            try
                                            {
                                            // Values are applied only if the node is still marked
                                            // active and the reply names this node.
                                            if ((lclNode.bActive != 0) && (lclNode.nID == nRWNodeId))
                                            {
                                                BtnRead.Enabled = true;
                                                BtnWrite.Enabled = true;
                                                for (int i = 0; i < nLength1; ++i)
                                                {
                                                    // Each entry packs the register ID in its upper 16
                                                    // bits and the value in its lower 16. Example:
                                                    // 0x001200A5 gives ID 0x12 and value 0xA5.
                                                    uint nRegID = (pUInt32[NumberOfRegisters] & 0xFFFF0000) >> 16;
                                                    uint nRegVal = (pUInt32[NumberOfRegisters] & 0x0000FFFF);
                                                    NumberOfRegisters++;
                                                    // A value whose upper byte is 0xFF (0xFF00 to
                                                    // 0xFFFF) means the node has stopped answering. The
                                                    // node is marked inactive, the user is warned, and
                                                    // the remaining entries are skipped. Entries already
                                                    // applied before it stay in lclNode.
                                                    if ((nRegVal >> 8) == 0xFF)
                                                    {
                                                        lclNode.bActive = 0;
                                                        SigmaMessageBox.Show(NodeProperties_A2B.NodeProperties_A2B_Msgs.NodeDissappear, NodeProperties_A2B.NodeProperties_A2B_Msgs.MessageBoxErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                        break;
                                                    }
                                                    // Stores the value into lclNode's register model;
                                                    // the last argument is true for every entry.
                                                    NodeProperties.GraphUtility.AssignValueToRegister(lclNode, nRegID, nRegVal, true);
                                                }
                                            }
                                            else
                                            {
                                                // A reply for another node, or a node already marked
                                                // inactive, disables both buttons instead of
                                                // applying values.
                                                BtnRead.Enabled = false;
                                                BtnWrite.Enabled = false;
                                            }
                                            }
                                            finally
                                            {
                                             AssignCustomEvents();
                                            }
                                        }
                                    }
                                    // Redraws the form from lclNode whenever a request was
                                    // written, whether or not the reply was read or parsed.
                                    UpdateDevicePropertiesWin(ref lclNode);
                                    Invalidate();
                                }
                            }
                            else
                            {
                                // The node has an invalid address, so the form cannot read
                                // anything for it and closes itself.
                                SigmaMessageBox.Show(NodeProperties_A2B_Msgs.ParticularDevice, NodeProperties_A2B.NodeProperties_A2B_Msgs.MessageBoxErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                Close();
                            }
                        }

                        // The flag is cleared here on the normal path. A thrown exception goes
                        // straight to the catch, which clears it there.
                        suspendTextChangedEvent = false;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception on this path, from the usb calls or from parsing, clears the
                    // re-entry flag so later reads are not blocked, then shows the exception
                    // message.
                    suspendTextChangedEvent = false;
                    SigmaMessageBox.Show(ex.Message, NodeProperties_A2B.NodeProperties_A2B_Msgs.MessageBoxErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            else
            {                
                // For other processors the connection test is GetPCComStatus. On true, usbStatus
                // is set to the port name so the comparison below succeeds.
                if (Ad2410IC.GetPCComStatus() == true)
                {
                    usbStatus = ProgrammingEngine.GetPCComPort();
                }
                else
                {
                    usbStatus = "";
                }
                if (usbStatus == ProgrammingEngine.GetPCComPort())
                {
                    if (lclNode.nID != (uint)NodeProperties.ADI_A2B_NODE_ADDRESSES.INVALID)
                    {
                        UInt32[] UINT32RegsArry = new UInt32[1500];
                        // Here the list starts at index 0 with no header.
                        uint trueRAvaialbe = RegistersCheckedForRead(ref UINT32RegsArry, 0);
                        // ReadAllSelectedRegisters receives the ID list and its count, and the
                        // count is passed on even when it is zero. The form is redrawn afterwards
                        // regardless of what that read produced.
                        ReadAllSelectedRegisters(UINT32RegsArry, trueRAvaialbe);
                        UpdateDevicePropertiesWin(ref lclNode);
                        Invalidate();
                    }
                    else
                    {
                        SigmaMessageBox.Show(NodeProperties_A2B.NodeProperties_A2B_Msgs.ParticularDevice, NodeProperties_A2B.NodeProperties_A2B_Msgs.MessageBoxErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        // The node has an invalid address, so the form closes and the handler
                        // returns at once.
                        Close();
                        return;
                    }
                }
                else
                {
                    // No PC connection is reported, so the user is asked to check the cable and
                    // the form stays open.
                    SigmaMessageBox.Show(NodeProperties_A2B.NodeProperties_A2B_Msgs.PluginCablecheck, NodeProperties_A2B.NodeProperties_A2B_Msgs.MessageBoxErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }
        #endregion BUTTON_CLICK

        #region CHECK_BOX_CHECKEDCHANGED

        /// <summary>
        /// checkBxShwAllRegs_UnCheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBxShwAllRegs_UnCheckedChanged(object sender, EventArgs e)
        {
            // bDebug follows the checkbox state. It is set before the refresh calls below so they
            // see the new value.
            if (((CheckBox)sender).Checked == false)
            {
                bDebug = false;
            }
            else
            {
                bDebug = true;
            }
            UpdateDevicePropertiesWin(ref lclNode);
            UpdateRegViewGenericTab(lclNode.eType);
            // The refresh can change control visibility, so the show-all box's own visibility is
            // restored afterwards from bChckBxVisibilityStatus, which Ctrl+H toggles.
            if (bChckBxVisibilityStatus == true)
            {
                checkBxShwAllRegs.Visible = true;
            }
            else
            {
                checkBxShwAllRegs.Visible = false;
            }
            Invalidate();
            Focus();
        }

        #endregion CHECK_BOX_CHECKEDCHANGED

        #region FORM_LOAD
        /// <summary>
        /// The load handler has an empty body; nothing is prepared here.
        /// </summary>
        public void a2b_node_properties_win_load(object sender, EventArgs e)
        {

        }

        private void a2b_node_properties_win_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {                
                // Remembers the selected main tab, and for the register or general view also the
                // selected sub tab name, in form fields. Any exception here, such as no tab being
                // selected, is swallowed so closing still goes ahead.
                sMainTabpageText = MainTab.SelectedTab.Text;
                if (MainTab.SelectedTab.Text == NodeProperties_A2B.NodeProperties_A2B_Msgs.RegisterView)
                {
                    sSubTabPageText = tabControl2.SelectedTab.Name;
                }
                else if (MainTab.SelectedTab.Text == NodeProperties_A2B.NodeProperties_A2B_Msgs.GeneralView)
                {
                    sSubTabPageText = tabControl1.SelectedTab.Name;
                }

            }
            catch
            {
            }
            // Moving focus makes the control being edited lose focus first, so its Leave handling
            // runs before bErrorInRegField is read below.
            chkBxA2BStatgp.Focus();

            // A pending register field error cancels the close, keeping the form open. Otherwise
            // usbStatus is cleared so the next read does not start from a stale status.
            if (bErrorInRegField == true)
            {
                e.Cancel = true;
            }
            else
            {
                usbStatus = "";
                e.Cancel = false;
            }

            // Called directly with the closing arguments, and it runs whether or not the close was
            // cancelled.
            rchtextBxA2BRegFile_Leave(sender, e);
            
            // The sequence window is closed and released even when the close above was cancelled,
            // so it has to be created again if needed.
            if (Sequenc_Win_frm != null)
            {
                Sequenc_Win_frm.Close();
                Sequenc_Win_frm = null;
            }
        }
        #endregion FORM_LOAD

        #region KEY_DOWN
        private void a2b_textBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key pressed with Ctrl moves focus to chkBxCompletegp first.
            if (e.Control)
            {
                chkBxCompletegp.Focus();
                if (e.KeyCode == Keys.H)       //Hide "Show All Checkbox".
                {
                    // Toggles the show-all-registers box. Hiding sets bChckBxVisibilityStatus
                    // false before unchecking. If the box was checked, the uncheck runs its
                    // CheckedChanged handler, which sets bDebug false and keeps the box hidden.
                    // Showing the box leaves its checked state unchanged.
                    if (bChckBxVisibilityStatus == true)
                    {
                        checkBxShwAllRegs.Visible = false;
                        bChckBxVisibilityStatus = false;
                        checkBxShwAllRegs.CheckState = CheckState.Unchecked;
                    }
                    else if (bChckBxVisibilityStatus == false)
                    {
                        checkBxShwAllRegs.Visible = true;
                        bChckBxVisibilityStatus = true;
                    }
                }
            }
            else
            {
                if (e.KeyCode == Keys.Escape)
                {
                    // Focus moves off the active field before Close, so that field's Leave
                    // handling runs first.
                    chkBxCompletegp.Focus();
                    Close();
                }
                else if (e.KeyCode == Keys.F2)      //Read A2B registers.
                {
                    BtnRead.Focus();
                    // Calls the button handler directly, so the re-entry guard in BtnRead_Click
                    // still applies.
                    BtnRead_Click(sender, e);
                }
                else if (e.KeyCode == Keys.F3)      //Write A2B registers.
                {
                    BtnWrite.Focus();
                    BtnWrite_Click(sender, e);
                }
            }
        }
        #endregion KEY_DOWN

        #region TABCLICK

        private void MainTab_Click(object sender, EventArgs e)
        {
            // Tabs are identified by comparing their display text with message-resource strings. A
            // caption that no longer matches its resource string falls through every branch.
            if (MainTab.SelectedTab.Text == NodeProperties_A2B.NodeProperties_A2B_Msgs.RegisterView)
            {
                UpdateDevicePropertiesWin(ref lclNode);
                try
                {
                    // The generic register tab is filled only while its combo box is empty, i.e.
                    // on first use. Exceptions from filling it are ignored.
                    if (comboBxRegisterName.Items.Count == 0)
                    {
                        UpdateRegViewGenericTab(lclNode.eType);
                    }
                }
                catch
                { }
            }
            else if (MainTab.SelectedTab.Text == NodeProperties_A2B.NodeProperties_A2B_Msgs.GeneralView)
            {
                // The general view is re-read from lclNode each time it is selected.
                UpdateGeneralViewRegisters(ref lclNode);

                // If the GPIOD sub tab is the selected one, it is refreshed too.
                if (tabControl1.SelectedTab.Name == NodeProperties_A2B.NodeProperties_A2B_Msgs.GPIOD)
                {
                    tb_GviewGPIOD_Click();
                }
            }
            else if (MainTab.SelectedTab.Text == NodeProperties_A2B.NodeProperties_A2B_Msgs.RegisterFileLableName)
            {
                // CalcBandwidth_EventHandler is invoked before the stream view is loaded for this node.
                CalcBandwidth_EventHandler.Invoke(null, null);
                // The handler is raised with a null sender and null arguments, so whatever
                // subscribes must not rely on either.
                node_stream_info.loadNodeLevelStreamView(lclNode);
            }
        }

        private void tabControl1_Click(object sender, EventArgs e)
        {
            // Every click re-reads lclNode into the general view, then also refreshes GPIOD when
            // that sub tab is selected.
            UpdateGeneralViewRegisters(ref lclNode);
            if (tabControl1.SelectedTab.Name == NodeProperties_A2B.NodeProperties_A2B_Msgs.GPIOD)
            {
                tb_GviewGPIOD_Click();
            }
        }

        private void tabControl2_Click(object sender, EventArgs e)
        {
            // Refreshes from lclNode first, then moves focus to the group checkbox of the selected
            // register sub tab. The sub tab is matched by Name, not Text.
            UpdateDevicePropertiesWin(ref lclNode);

            if (tabControl2.SelectedTab.Name == NodeProperties_A2B.NodeProperties_A2B_Msgs.IdTabName)
            {
                chkBxIDgp.Focus();
            }
            else if (tabControl2.SelectedTab.Name == NodeProperties_A2B.NodeProperties_A2B_Msgs.A2BConfigControlTabName)
            {
                chkBxA2BConfigCtlgp.Focus();
            }
            else if (tabControl2.SelectedTab.Name == NodeProperties_A2B.NodeProperties_A2B_Msgs.A2BStatusTabName)
            {
                chkBxA2BStatgp.Focus();
            }
            else if (tabControl2.SelectedTab.Name == NodeProperties_A2B.NodeProperties_A2B_Msgs.InternalEventTabName)
            {
                chkBxIntndErrgp.Focus();
            }
            else if (tabControl2.SelectedTab.Name == NodeProperties_A2B.NodeProperties_A2B_Msgs.I2CTabName)
            {
                chkBxI2CI2SPDMgp.Focus();
            }
            else if (tabControl2.SelectedTab.Name == NodeProperties_A2B.NodeProperties_A2B_Msgs.PRBSTabName)
            {
                chkBxPRBSgp.Focus();
            }
            else if (tabControl2.SelectedTab.Name == NodeProperties_A2B.NodeProperties_A2B_Msgs.GPIOTabName)
            {
                chkBxPinIOandIntgp.Focus();
            }
            else if (tabControl2.SelectedTab.Name == NodeProperties_A2B.NodeProperties_A2B_Msgs.MailBoxTabName)
            {
                chkBxMailBoxgp.Focus();
            }
            else if (tabControl2.SelectedTab.Name == NodeProperties_A2B.NodeProperties_A2B_Msgs.GPIODTabName)
            {
                chkBoxGpiodgp.Focus();
            }
            else if (tabControl2.SelectedTab.Name == NodeProperties_A2B.NodeProperties_A2B_Msgs.GenericSlotTabName)
            {
                chkBoxSlotenhancegp.Focus();
            }
            else if (tabControl2.SelectedTab.Name == NodeProperties_A2B.NodeProperties_A2B_Msgs.RegisterName)
            {
                // This tab fills its generic view instead of moving focus. Unlike MainTab_Click,
                // it repopulates on every click.
                UpdateRegViewGenericTab(lclNode.eType);
            }
            else
            {
                // Any tab not matched above focuses the node address field, or the switch control
                // field when node address is disabled.
                if (textBoxRegNodeadr.Enabled == true)
                {
                    textBoxRegNodeadr.Focus();
                }
                else
                {
                    textBoxRegSwctl.Focus();
                }
            }
        }
        #endregion

        #region Communications

        private void MainTab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape on the main tab strip closes the form, the same as Escape in a text box.
                Close();
            }
        }



        #endregion Communications

        #region COMBO_BOX
        private void ComboBox_Leave(object sender, EventArgs e)
        {
            // Text typed into a combo box must match one of its items exactly. On no match, or on
            // empty text, the user is warned, the text is cleared and focus returns, so a
            // free-typed value cannot be left in place. The check applies to whichever combo box
            // raised Leave.
            if (((ComboBox)sender).Items.Contains(((ComboBox)sender).Text) == false || ((ComboBox)sender).Text == "")
            {
                SigmaMessageBox.Show(NodeProperties_A2B.NodeProperties_A2B_Msgs.ComboBoxUserSelection);
                ((ComboBox)sender).Text = "";
                ((ComboBox)sender).Focus();
                return;
            }
        }

        private void cb_I2CInterfaceFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Bit 0 of I2CCFG takes the selected index: masking with 0xFE clears bit 0 (and
            // anything above bit 7) before the OR. Example: I2CCFG 0x05 with index 0 gives 0x04,
            // and index 1 gives 0x05.
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0xFE) | cb_I2CInterfaceFrequency.SelectedIndex);
            // The same change is also forwarded through UpdateToRegister with the register ID, 1
            // and the index, flagged true.
            UpdateToRegister((ushort)A2BApplicationConstants.ERegisterEntries.EREGISTER_I2CCFG, 1, (ushort)(cb_I2CInterfaceFrequency.SelectedIndex), true);
        }

        private void cb_SuperframeRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Bit 2 of I2CCFG takes the selected index shifted left by two; masking with 0xFB
            // clears bit 2 before the OR. Example: I2CCFG 0x01 with index 1 gives 0x01 | 0x04 =
            // 0x05.
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0xFB) | (cb_SuperframeRate.SelectedIndex << 2));
            // Forwarded with 4 and the already shifted value, so both arguments sit at the same
            // bit position as the local update.
            UpdateToRegister((ushort)A2BApplicationConstants.ERegisterEntries.EREGISTER_I2CCFG, 4, (ushort)(cb_SuperframeRate.SelectedIndex << 2), true);
        }

        private void bt_upstreamEnable_Click(object sender, EventArgs e)
        {
            // The current state is read from the button's caption. The Disabled caption switches
            // to Enabled and clears DATCTL bit 1 with 0xfd; the Enabled caption switches back and
            // sets bit 1 with 0x02. Example: DATCTL 0x03 becomes 0x01, and a second click restores
            // 0x03.
            if (bt_upstreamEnable.Text == NodeProperties_A2B.NodeProperties_A2B_Msgs.Upstream_Disabled)
            {
                bt_upstreamEnable.Text = NodeProperties_A2B.NodeProperties_A2B_Msgs.Upstream_Enabled;
                bt_upstreamEnable.BackColor = Color.LightCoral;
                lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL &= 0xfd;
                // A warning is shown when the downstream button also shows the enabled caption
                // after this change.
                if (bt_downstreamEnable.Text == NodeProperties_A2B.NodeProperties_A2B_Msgs.Upstream_Enabled)
                {
                    SigmaMessageBox.Show(NodeProperties_A2B_Msgs.Duplex_NodeConnection_MsgCaption, NodeProperties_A2B_Msgs.MessageBoxWarningCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else if (bt_upstreamEnable.Text == NodeProperties_A2B.NodeProperties_A2B_Msgs.Upstream_Enabled)
            {
                bt_upstreamEnable.Text = NodeProperties_A2B.NodeProperties_A2B_Msgs.Upstream_Disabled;
                bt_upstreamEnable.BackColor = Color.LightGreen;
                lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL |= 0x02;
            }
            // The three writes run on every click, even if the caption matched neither case. They
            // go in this order: NODEADR with 0, then the updated DATCTL, then CONTROL with 1.
            WriteToA2BRegister(lclNode, (byte)(A2BApplicationConstants.ESPA2B_DevRegValues.EREGISTER_NODEADR), 0);
            WriteToA2BRegister(lclNode, (byte)(A2BApplicationConstants.ESPA2B_DevRegValues.EREGISTER_DATCTL), lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL);
            WriteToA2BRegister(lclNode, (byte)(A2BApplicationConstants.ESPA2B_DevRegValues.EREGISTER_CONTROL), 1);
        }
        #endregion COMBO_BOX
    }
}
