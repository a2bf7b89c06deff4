/*
 * Looks up a register address in a node's stored properties and returns that register's value as a
 * ushort. The fields live in sub-objects such as nIDRegister, nCTLRegister and nINTRegister. Three
 * lookup stages run one after another and share one local value. The first is a switch over 0–95,
 * split into blocks of 16. The second is an if/else chain for 62, 86–92, 96–105, 128–138 and
 * 144–155. The third is a chain for 46, 48, 64, 93 and 106–111. Each stage writes only when it
 * recognises the address, so later stages fill the gaps earlier ones leave, and an address that no
 * stage recognises returns 0.
 */
using A2B;
using A2B.NodeProperties;
using A2BAnalyzer;
using ADICtrls;
using Northwoods.Go;
using System.Windows.Forms;

namespace A2B.NodeProperties
{
    public static partial class GraphUtility
    {
        /// <summary>
        /// Reads one register from the property snapshot passed in and never talks to a device, so
        /// the result is whatever those fields hold now. Addresses that no stage maps return 0, for
        /// example 6, 47, 112 or anything above 155. A caller cannot tell that result apart from a
        /// mapped register whose stored value is 0.
        /// </summary>
        public static ushort GetRegisterValue(RALDAREN_A2B_NODE_PROPERTIES pProperties, uint RegAddress)
        {
            // Each stage below assigns only when it matches, so this 0 is what survives for every
            // address that none of them lists.
            ushort value = 0;
            #region getting the node registers
            // The first stage splits 0–95 into six blocks of 16. Each else-if lower bound is
            // already implied by the failed branch before it, and addresses above 95 skip this
            // stage entirely.
            if (RegAddress <= 15)
            { //registers 0 to 15 excluding 6 7 8
                // Addresses 6, 7 and 8 have no case, so they leave the switch with value 0, and
                // neither later stage claims them either.
                switch (RegAddress)
                {
                    case 0:
                        // Address 0 reads from the I2C/I2S group, while 2–5 read from the ID group
                        // and 1 from the control group.
                        value = pProperties.nI2CI2SRegister.nREG_A2B_CHIP;
                        break;
                    case 1:
                        value = pProperties.nCTLRegister.nREG_A2B_NODEADR;
                        break;
                    case 2:
                        value = pProperties.nIDRegister.nREG_A2B_VENDOR;
                        break;
                    case 3:
                        value = pProperties.nIDRegister.nREG_A2B_PRODUCT;
                        break;
                    case 4:
                        value = pProperties.nIDRegister.nREG_A2B_VERSION;
                        break;
                    case 5:
                        value = pProperties.nIDRegister.nREG_A2B_CAPABILITY;
                        break;
                    case 9:
                        value = pProperties.nCTLRegister.nREG_A2B_SWCTL;
                        break;
                    case 10:
                        value = pProperties.nCTLRegister.nREG_A2B_BCDNSLOTS;
                        break;
                    case 11:
                        value = pProperties.nCTLRegister.nREG_A2B_LDNSLOTS;
                        break;
                    case 12:
                        value = pProperties.nCTLRegister.nREG_A2B_LUPSLOTS;
                        break;
                    case 13:
                        value = pProperties.nCTLRegister.nREG_A2B_DNSLOTS;
                        break;
                    case 14:
                        value = pProperties.nCTLRegister.nREG_A2B_UPSLOTS;
                        break;
                    case 15:
                        value = pProperties.nCTLRegister.nREG_A2B_RESPCYCS;
                        break;
                }
            }
            else if (RegAddress > 15 && RegAddress <= 31)
            { // registers 16 through 31
                // Every address in this block has a case. The groups mix here: 16–19 come from the
                // control group, 20 from the status group and 21–31 from the interrupt group.
                switch (RegAddress)
                {
                    case 16:
                        value = pProperties.nCTLRegister.nREG_A2B_SLOTFMT;
                        break;
                    case 17:
                        value = pProperties.nCTLRegister.nREG_A2B_DATCTL;
                        break;
                    case 18:
                        value = pProperties.nCTLRegister.nREG_A2B_CONTROL;
                        break;
                    case 19:
                        value = pProperties.nCTLRegister.nREG_A2B_DISCVRY;
                        break;
                    case 20:
                        value = pProperties.nSTATRegister.nREG_A2B_SWSTAT;
                        break;
                    case 21:
                        value = pProperties.nINTRegister.nREG_A2B_INTSTAT;
                        break;
                    case 22:
                        value = pProperties.nINTRegister.nREG_A2B_INTSRC;
                        break;
                    case 23:
                        value = pProperties.nINTRegister.nREG_A2B_INTTYPE;
                        break;
                    case 24:
                        value = pProperties.nINTRegister.nREG_A2B_INTPND0;
                        break;
                    case 25:
                        value = pProperties.nINTRegister.nREG_A2B_INTPND1;
                        break;
                    case 26:
                        value = pProperties.nINTRegister.nREG_A2B_INTPND2;
                        break;
                    case 27:
                        value = pProperties.nINTRegister.nREG_A2B_INTMSK0;
                        break;
                    case 28:
                        value = pProperties.nINTRegister.nREG_A2B_INTMSK1;
                        break;
                    case 29:
                        value = pProperties.nINTRegister.nREG_A2B_INTMSK2;
                        break;
                    case 30:
                        value = pProperties.nINTRegister.nREG_A2B_BECCTL;
                        break;
                    case 31:
                        value = pProperties.nINTRegister.nREG_A2B_BECNT;
                        break;
                }
            }

            else if (RegAddress > 31 && RegAddress <= 47)
            { //registers 32 - 47
                // Only 32–36, 41 and 43 are mapped here. Tracing RegAddress 46: the block test 31
                // < 46 <= 47 passes but no case matches, the AD2428 chain matches nothing, and the
                // final chain sets TXACTL. 37–40, 42, 44, 45 and 47 return 0.
                switch (RegAddress)
                {
                    // 32 reads TESTMODE, then 33–36 read the four ERRCNT fields in order, all from
                    // the PRBS group.
                    case 32:
                        value = pProperties.nPRBSRegister.nREG_A2B_TESTMODE;
                        break;
                    case 33:
                        value = pProperties.nPRBSRegister.nREG_A2B_ERRCNT0;
                        break;
                    case 34:
                        value = pProperties.nPRBSRegister.nREG_A2B_ERRCNT1;
                        break;
                    case 35:
                        value = pProperties.nPRBSRegister.nREG_A2B_ERRCNT2;
                        break;
                    case 36:
                        value = pProperties.nPRBSRegister.nREG_A2B_ERRCNT3;
                        break;
                    case 41:
                        value = pProperties.nSTATRegister.nREG_A2B_NODE;
                        break;
                    case 43:
                        value = pProperties.nSTATRegister.nREG_A2B_DISCSTAT;
                        break;
                }
            }
            // registers 48 to 63
            else if (RegAddress > 47 && RegAddress <= 63)
            {
                // Only 62 and 63 have cases in this block. 48 is supplied by the final stage as
                // TXBCTL, and 49–61 return 0.
                switch (RegAddress)
                {
                    // The AD2428 stage assigns 62 again from this same field, so both writes give
                    // the same result.
                    case 62:
                        value = pProperties.nINTRegister.nREG_AD242X0_LINTTYPE;
                        break;
                    case 63:
                        value = pProperties.nI2CI2SRegister.nREG_A2B_I2CCFG;
                        break;
                }
            }
            // registers 64 through 79
            else if (RegAddress > 63 && RegAddress <= 79)
            {
                // 64 has no case here and gets PLLCTL from the final stage. 73 has no case in any
                // stage and returns 0.
                switch (RegAddress)
                {
                    case 65:
                        value = pProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG;
                        break;
                    case 66:
                        value = pProperties.nI2CI2SRegister.nREG_A2B_I2SCFG;
                        break;
                    case 67:
                        value = pProperties.nI2CI2SRegister.nREG_A2B_I2SRATE;
                        break;
                    case 68:
                        value = pProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET;
                        break;
                    case 69:
                        value = pProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET;
                        break;
                    case 70:
                        value = pProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET;
                        break;
                    case 71:
                        value = pProperties.nI2CI2SRegister.nREG_A2B_PDMCTL;
                        break;
                    case 72:
                        value = pProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT;
                        break;
                    case 74:
                        // 74–79 read the pin I/O group in address order, from GPIODAT through
                        // GPIOIN.
                        value = pProperties.nPINIORegister.nREG_A2B_GPIODAT;
                        break;
                    case 75:
                        value = pProperties.nPINIORegister.nREG_A2B_GPIODATSET;
                        break;
                    case 76:
                        value = pProperties.nPINIORegister.nREG_A2B_GPIODATCLR;
                        break;
                    case 77:
                        value = pProperties.nPINIORegister.nREG_A2B_GPIOOEN;
                        break;
                    case 78:
                        value = pProperties.nPINIORegister.nREG_A2B_GPIOIEN;
                        break;
                    case 79:
                        value = pProperties.nPINIORegister.nREG_A2B_GPIOIN;
                        break;

                }
            }
            //registers 80 through 95
            else if (RegAddress > 79 && RegAddress <= 95)
            {
                // Only 80–85 are mapped here. The AD2428 stage fills 86–92 and the final stage
                // fills 93, while 94 and 95 return 0.
                switch (RegAddress)
                {
                    case 80:
                        value = pProperties.nPINIORegister.nREG_A2B_PINTEN;
                        break;
                    case 81:
                        value = pProperties.nPINIORegister.nREG_A2B_PINTINV;
                        break;
                    case 82:
                        value = pProperties.nPINIORegister.nREG_A2B_PINCFG;
                        break;
                    case 83:
                        value = pProperties.nI2CI2SRegister.nREG_A2B_I2STEST;
                        break;
                    case 84:
                        value = pProperties.nINTRegister.nREG_A2B_RAISE;
                        break;
                    case 85:
                        value = pProperties.nINTRegister.nREG_A2B_GENERR;
                        break;
                }
            }
            #endregion getting the node registers
            #region getting the AD2428 specific registers
            // This chain is not an else of the stage above, so it always runs; at most one of its
            // branches fires and overwrites what the first stage stored. Apart from 62, every
            // address it lists had no case in the first stage, so for those the value was still 0
            // when this chain starts.
            if (RegAddress == 62)
            {
                value = pProperties.nINTRegister.nREG_AD242X0_LINTTYPE;
            }
            else if (RegAddress == 86)
            {
                value = pProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE;
            }
            else if (RegAddress == 87)
            {
                value = pProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL;
            }
            else if (RegAddress == 88)
            {
                value = pProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRSOFFS;
            }
            else if (RegAddress == 89)
            {
                value = pProperties.nPINIORegister.nREG_AD242X0_CLK1CFG;
            }
            else if (RegAddress == 90)
            {
                value = pProperties.nPINIORegister.nREG_AD242X0_CLK2CFG;
            }
            else if (RegAddress == 91)
            {
                value = pProperties.nCTLRegister.nREG_AD242X0_BMMCFG;
            }
            else if (RegAddress == 92)
            {
                value = pProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG;
            }
            else if (RegAddress == 96)
            {
                // 96–99 read UPMASK0–UPMASK3 and 100 reads UPOFFSET; 101–104 read DNMASK0–DNMASK3
                // and 105 reads DNOFFSET, all from the control group.
                value = pProperties.nCTLRegister.nREG_AD242X0_UPMASK0;
            }
            else if (RegAddress == 97)
            {
                value = pProperties.nCTLRegister.nREG_AD242X0_UPMASK1;
            }
            else if (RegAddress == 98)
            {
                value = pProperties.nCTLRegister.nREG_AD242X0_UPMASK2;
            }
            else if (RegAddress == 99)
            {
                value = pProperties.nCTLRegister.nREG_AD242X0_UPMASK3;
            }
            else if (RegAddress == 100)
            {
                value = pProperties.nCTLRegister.nREG_AD242X0_UPOFFSET;
            }
            else if (RegAddress == 101)
            {
                value = pProperties.nCTLRegister.nREG_AD242X0_DNMASK0;
            }
            else if (RegAddress == 102)
            {
                value = pProperties.nCTLRegister.nREG_AD242X0_DNMASK1;
            }
            else if (RegAddress == 103)
            {
                value = pProperties.nCTLRegister.nREG_AD242X0_DNMASK2;
            }
            else if (RegAddress == 104)
            {
                value = pProperties.nCTLRegister.nREG_AD242X0_DNMASK3;
            }
            else if (RegAddress == 105)
            {
                value = pProperties.nCTLRegister.nREG_AD242X0_DNOFFSET;
            }
            else if (RegAddress == 128)
            {
                // 128–138 come from the GPIOD group: GPIODEN at 128, the eight masks
                // GPIOD0MSK–GPIOD7MSK at 129–136, then GPIODDAT at 137 and GPIODINV at 138.
                // 139–143 are unmapped and return 0.
                value = pProperties.nGPIODRegister.nREG_AD242X0_GPIODEN;
            }
            else if (RegAddress == 129)
            {
                value = pProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK;
            }
            else if (RegAddress == 130)
            {
                value = pProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK;
            }
            else if (RegAddress == 131)
            {
                value = pProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK;
            }
            else if (RegAddress == 132)
            {
                value = pProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK;
            }
            else if (RegAddress == 133)
            {
                value = pProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK;
            }
            else if (RegAddress == 134)
            {
                value = pProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK;
            }
            else if (RegAddress == 135)
            {
                value = pProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK;
            }
            else if (RegAddress == 136)
            {
                value = pProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK;
            }
            else if (RegAddress == 137)
            {
                value = pProperties.nGPIODRegister.nREG_AD242X0_GPIODDAT;
            }
            else if (RegAddress == 138)
            {
                value = pProperties.nGPIODRegister.nREG_AD242X0_GPIODINV;
            }
            else if (RegAddress == 144)
            {
                // 144–155 form two runs of six, one for mailbox 0 and one for mailbox 1. Each run
                // is CTL, STAT, then B0–B3, so mailbox n starts at 144 + 6n. For example, 151 is
                // 144 + 6 + 1, which is MBOX1STAT.
                value = pProperties.nMailBoxRegister.nREG_AD242X0_MBOX0CTL;
            }
            else if (RegAddress == 145)
            {
                value = pProperties.nMailBoxRegister.nREG_AD242X0_MBOX0STAT;
            }
            else if (RegAddress == 146)
            {
                value = pProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B0;
            }
            else if (RegAddress == 147)
            {
                value = pProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B1;
            }
            else if (RegAddress == 148)
            {
                value = pProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B2;
            }
            else if (RegAddress == 149)
            {
                value = pProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B3;
            }
            else if (RegAddress == 150)
            {
                value = pProperties.nMailBoxRegister.nREG_AD242X0_MBOX1CTL;
            }
            else if (RegAddress == 151)
            {
                value = pProperties.nMailBoxRegister.nREG_AD242X0_MBOX1STAT;
            }
            else if (RegAddress == 152)
            {
                value = pProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B0;
            }
            else if (RegAddress == 153)
            {
                value = pProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B1;
            }
            else if (RegAddress == 154)
            {
                value = pProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B2;
            }
            else if (RegAddress == 155)
            {
                value = pProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B3;
            }
            #endregion getting the AD2428 specific registers
            #region getting the AD242X and mandatory registers
            // This final chain also runs unconditionally, after the other two. None of the
            // addresses it lists has a case in either earlier stage, so it is their only writer.
            // 46, 48, 64 and 93 fall inside first-stage blocks without a matching case, and
            // 106–111 lie past 95.
            if (RegAddress == 93)//PDM control
            {
                value = pProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2;
            }
            else if (RegAddress == 64)//PLL control
            {
                // 64 sits at the start of the 64–79 block but reads PLLCTL here, because that
                // block's switch starts at 65.
                value = pProperties.nI2CI2SRegister.nREG_A2B_PLLCTL;
            }
            else if (RegAddress == 106)//Chip ID registers
            {
                // 106–111 read six consecutive ID-group fields, CHIPID0 through CHIPID5, one per
                // address.
                value = pProperties.nIDRegister.nREG_A2B_CHIPID0;
            }
            else if (RegAddress == 107)
            {
                value = pProperties.nIDRegister.nREG_A2B_CHIPID1;
            }
            else if (RegAddress == 108)
            {
                value = pProperties.nIDRegister.nREG_A2B_CHIPID2;
            }
            else if (RegAddress == 109)
            {
                value = pProperties.nIDRegister.nREG_A2B_CHIPID3;
            }
            else if (RegAddress == 110)
            {
                value = pProperties.nIDRegister.nREG_A2B_CHIPID4;
            }
            else if (RegAddress == 111)
            {
                value = pProperties.nIDRegister.nREG_A2B_CHIPID5;
            }
            else if (RegAddress == 46)
            {
                value = pProperties.nTUNINGRegister.nREG_A2B_TXACTL;
            }
            else if (RegAddress == 48)
            {
                // Besides 62 and 63, 48 is the only address in the 48–63 block that returns a
                // stored field.
                value = pProperties.nTUNINGRegister.nREG_A2B_TXBCTL;
            }
            #endregion getting the AD242X and mandatory registers
            // The result is whatever the last matching stage wrote, or 0 if nothing matched. No
            // address is written by two stages from different fields, so stage order changes no
            // result today. A new entry that repeated an address in a later stage would override
            // the earlier one without any warning.
            return value;
        }
    }
}
