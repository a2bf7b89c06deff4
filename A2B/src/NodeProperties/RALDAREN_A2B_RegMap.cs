using System;
using System.Collections.Generic;

// ###################################################################
// ### COMMON PROPERTIES
// ###################################################################

namespace A2B.NodeProperties
{
        /** \func A2B specific SPI commands                          */
        public static class RALDAREN_A2B_SPI_CMD
        {

            /// <summary>
            /// The opcodes are not in numeric order and do not form a contiguous range. Callers
            /// must use the named constant and never derive an opcode from its position or from a
            /// neighbour's value.
            /// </summary>
            public const uint CMD_SPI_LOCAL_REG_WRITE = 0x00; /* Local NodeX A2B Reg Write - NODE x read   */
            public const uint CMD_SPI_LOCAL_REG_READ = 0x01; /* Local NodeX A2B Reg Read - NODE x write   */
            public const uint CMD_SPI_SLAVE_REG_WRITE = 0x02; /* Remote Node A2B Reg Write over Bus - NODE x read   */
            /// <summary>
            /// This read opcode sits in the upper bits (0xC0) while the matching write is 0x02. A
            /// mask or switch over the low nibble alone would not tell it apart from
            /// CMD_SPI_LOCAL_REG_WRITE, which is 0x00.
            /// </summary>
            public const uint CMD_SPI_SLAVE_REG_READ = 0xC0; /* Remote Node A2B Reg Read over Bus - NODE x write   */
            public const uint CMD_SPI_STATUS_READ = 0x04; /* Status Read - NODE x Read   */
            public const uint CMD_SPI_BUS_FIFO_READ = 0x05; /* Read NAU FIFO - NODE x Read   */
            public const uint CMD_SPI_BULK_WRITE = 0x06; /* NODE x write  */
            public const uint CMD_SPI_TO_I2C_PERI_WRITE = 0x07; /* NODE x read   */
            public const uint CMD_SPI_TO_I2C_PERI_READ = 0x08; /* NODE x write   */
            public const uint CMD_SPI_FULL_DUPLEX_CMD = 0x09; /* NODE x write   */
            /// <summary>
            /// The atomic write pair is 0x03 for writes and 0xE0 for reads. Like the slave register
            /// pair above, the read code does not follow from the write code.
            /// </summary>
            public const uint CMD_SPI_ATOMIC_SPI_WRITE = 0x03; /* NODE x read   */
            /// <summary>
            /// 0xE0 and 0xC0 differ only in bit 5. Any code that masks these opcodes must keep that
            /// bit to tell the two atomic and slave reads apart.
            /// </summary>
            public const uint CMD_SPI_ATOMIC_SPI_READ = 0xE0; /* NODE x write   */

            /* Legacy Stack SPI Extended opcodes */
            public const uint CMD_SPI_ATOMIC_SPI_WRITE_LARGE = 0x0C; /* NODE x read   */
            /// <summary>
            /// The extended opcodes fill 0x0B to 0x0F. 0x0A is not assigned by any constant in this
            /// class.
            /// </summary>
            public const uint CMD_SPI_PERI_FIFO_READ = 0x0B; /* NODE x Read   */
            public const uint CMD_SPI_ATOMIC_SPI_READ_LARGE = 0x0D; /* NODE x write   */
            /// <summary>
            /// These two values are byte counts, not opcodes, even though they share the class. A
            /// single I2C write vector holds at most 32 bytes, so a 40-byte payload must be sent as
            /// 32 + 8.
            /// </summary>
            public const uint SPI_TO_I2C_MAX_TX_SIZE_IN_BYTES = 32; /** < Max I2C Write TX vector size */
            /// <summary>
            /// A single SPI write vector holds at most 256 bytes. A 600-byte payload therefore
            /// needs three transfers: 256 + 256 + 88.
            /// </summary>
            public const uint SPI_TO_SPI_MAX_TX_SIZE_IN_BYTES = 256; /** < Max SPI Write TX vector size */

            /* Unified Stack SPI Extended opcodes */
            public const uint CMD_SPI_FULL_DUPLEX_CMD_EXTENDED = 0x0E; /* NODE x write   */
            /// <summary>
            /// The two Unified Stack opcodes follow on from the legacy extended range. 0x0E pairs
            /// with CMD_SPI_FULL_DUPLEX_CMD (0x09), and 0x0F pairs with CMD_SPI_BULK_WRITE (0x06).
            /// </summary>
            public const uint CMD_SPI_BULK_WRITE_EXTENDED = 0x0F; /* NODE x write   */

        };

        /** \def   A2B specific SPI Slave device selection numbers according to the SPI_CHIPSELX bits in SPIFLG register   */
        public static class RALDAREN_A2B_SPI_SLV_SEL
        {
            /// <summary>
            /// Chip-select numbers as encoded in the SPI_CHIPSELX bits of SPIFLG. The transceiver
            /// itself is select 0.
            /// </summary>
            public const uint A2B_SLV_SEL = 0;
            /// <summary>
            /// Select numbers 1 and 2 have no constant here. Only 0 and 3 are named.
            /// </summary>
            public const uint CP_SLV_SEL = 3;
        };

        /*
        * @brief A2b register base definitions
        */
        [Serializable]
        public static class RALDAREN_A2B_RegAddress
        {
                // A2B Start Address Register definition


                // ## REGISTER: MOD_79_R_A2B0_CHIP
                public const uint REG_A2B0_CHIP = 0x0000;           // Silicon Revision
                /// <summary>
                /// Addresses in this class are plain numbers, not an enum. Several family-specific
                /// constants below reuse the same number as a common register, so a value alone
                /// does not identify a register without knowing the chip family.
                /// </summary>
                public const uint REG_A2B0_NODEADR = 0x0001;           // Chip Address
                public const uint REG_A2B0_VENDOR = 0x0002;           // Silicon Version
                public const uint REG_A2B0_PRODUCT = 0x0003;           // Product Ident
                public const uint REG_A2B0_VERSION = 0x0004;           // Configuration Word
                public const uint REG_A2B0_CAPABILITY = 0x0005;           // Capability
                public const uint REG_A2B0_SWCTL = 0x0009;           // Super Frame Ctl
                public const uint REG_A2B0_BCDNSLOTS = 0x000A;           // Backchannel Dnstream Slots
                public const uint REG_A2B0_LDNSLOTS = 0x000B;           // Logical Dnstream Slots
                public const uint REG_A2B0_LUPSLOTS = 0x000C;           // Logical Upstream Slots
                public const uint REG_A2B0_DNSLOTS = 0x000D;           // Dnstream Slots
                public const uint REG_A2B0_UPSLOTS = 0x000E;           // Upstream Slots
                public const uint REG_A2B0_RESPCYCS = 0x000F;           // Response Cycle
                public const uint REG_A2B0_SLOTFMT = 0x0010;           // Tdm Configuration
                public const uint REG_A2B0_DATCTL = 0x0011;           // Data Control
                public const uint REG_A2B0_CONTROL = 0x0012;           // Master Control
                public const uint REG_A2B0_DISCVRY = 0x0013;           // Discovery Control
                public const uint REG_A2B0_SWSTAT = 0x0014;
                public const uint REG_A2B0_INTSTAT = 0x0015;           // Interrupt Flags
                public const uint REG_A2B0_INTSRC = 0x0016;           // Interrupt Source
                public const uint REG_A2B0_INTTYPE = 0x0017;           // Interrupt Type
                public const uint REG_A2B0_INTPND0 = 0x0018;           // Interrupt Masked Flag 0
                public const uint REG_A2B0_INTPND1 = 0x0019;           // Interrupt Masked Flag 1
                public const uint REG_A2B0_INTPND2 = 0x001A;           // Interrupt Masked Flags 2
                public const uint REG_A2B0_INTMSK0 = 0x001B;           // Interrupt Mask 0
                public const uint REG_A2B0_INTMSK1 = 0x001C;           // Interrupt Mask 1
                public const uint REG_A2B0_INTMSK2 = 0x001D;           // Interrupt Mask 2
                public const uint REG_A2B0_BECCTL = 0x001E;           // Early Transmission Control
                public const uint REG_A2B0_BECNT = 0x001F;           // Early Transmission Value
                public const uint REG_A2B0_TESTMODE = 0x0020;           // Test Mode
                public const uint REG_A2B0_ERRCNT0 = 0x0021;           // Error Counter 0
                public const uint REG_A2B0_ERRCNT1 = 0x0022;           // Error Counter 1
                public const uint REG_A2B0_ERRCNT2 = 0x0023;           // Error Counter2
                public const uint REG_A2B0_ERRCNT3 = 0x0024;           // Error Counter3
                public const uint REG_A2B0_SEED0 = 0x0025;           // Prbs Seed0
                public const uint REG_A2B0_SEED1 = 0x0026;           // FEC CorrSeed1
                public const uint REG_A2B0_SEED2 = 0x0027;           // Prbs Seed2
                public const uint REG_A2B0_SEED3 = 0x0028;           // FEC Corr Seed3
                public const uint REG_A2B0_NODE = 0x0029;           // Node Id
                public const uint REG_A2B0_TRANSTAT = 0x002A;           // Transceiver Status
                public const uint REG_A2B0_DISCSTAT = 0x002B;           // Discover Status
                public const uint REG_A2B0_NSCURCNT = 0x002C;           // Node X Current Counter
                public const uint REG_A2B0_VREGCTL = 0x002D;           // Voltage Regulator Control
                /// <summary>
                /// 0x002E is also REG_AD243X0_TXCTL, and 0x002F (RX Control) is also
                /// REG_AD243X0_RXCTL. Both names address the same location.
                /// </summary>
                public const uint REG_A2B0_TXACTL = 0x002E;           // TX Control
                public const uint REG_A2B0_RXACTL = 0x002F;           // RX Control
                /// <summary>
                /// 0x0030 and 0x0031 are reused by REG_AD243X0_TERMCTL and REG_AD243X0_LVDSTM,
                /// which carry different meanings. Pick the name that matches the target chip
                /// family.
                /// </summary>
                public const uint REG_A2B0_TXBCTL = 0x0030;           // TX Backchannel Control
                public const uint REG_A2B0_RXBCTL = 0x0031;           // RX Backchannel Control
                public const uint REG_A2B0_RESPCCC = 0x0032;           // Resp Cycle Control Count
                public const uint REG_A2B0_DCTLCC = 0x0033;           // Data Control Control Count
                public const uint REG_A2B0_DNSCC = 0x0034;           // Dns Slot Control Count
                public const uint REG_A2B0_LDNSCC = 0x0035;           // Local DN Control Count
                public const uint REG_A2B0_UPSCC = 0x0036;           // UP Slot Control Count
                public const uint REG_A2B0_LUPSCC = 0x0037;           // Local UP Slot Control Count
                public const uint REG_A2B0_BCDNSCC = 0x0038;           // BC Dist Control Count
                public const uint REG_A2B0_SFMTCC = 0x0039;           // SF Format Control Count
                public const uint REG_A2B0_PTSTMODE = 0x003A;           // Pattern Generator Test Mode
                public const uint REG_A2B0_STRAPVAL = 0x003B;           // Strap Values
                /// <summary>
                /// Addresses 0x003C and 0x003D have no common constant, and 0x003E is defined only
                /// in the AD242X0 block. Address 0x0006 to 0x0008 likewise have no constant here.
                /// </summary>
                public const uint REG_A2B0_I2CCFG = 0x003F;           // I2C Control
                public const uint REG_A2B0_PLLCTL = 0x0040;           // PLL Control
                public const uint REG_A2B0_I2SGCFG = 0x0041;           // I2S Global Config
                public const uint REG_A2B0_I2SCFG = 0x0042;           // I2S Configuration
                public const uint REG_A2B0_I2SRATE = 0x0043;           // I2S Rate Config
                public const uint REG_A2B0_I2STXOFFSET = 0x0044;           // I2S Transmit Offset
                public const uint REG_A2B0_I2SRXOFFSET = 0x0045;           // I2S Receive Offset
                public const uint REG_A2B0_SYNCOFFSET = 0x0046;           // Sync Offset
                public const uint REG_A2B0_PDMCTL = 0x0047;           // PDM Control
                public const uint REG_A2B0_ERRMGMT = 0x0048;           // Error Management
                public const uint REG_A2B0_CLKCFG = 0x0049;           // Clock Configuration Register
                public const uint REG_A2B0_GPIODAT = 0x004A;           // GPIO Data
                public const uint REG_A2B0_GPIODATSET = 0x004B;           // GPIO Data Set
                public const uint REG_A2B0_GPIODATCLR = 0x004C;           // GPIO Data Clear
                public const uint REG_A2B0_GPIOOEN = 0x004D;           // GPIO Output Enable
                public const uint REG_A2B0_GPIOIEN = 0x004E;           // GPIO Input Enable
                public const uint REG_A2B0_GPIOIN = 0x004F;           // GPIO Input
                public const uint REG_A2B0_PINTEN = 0x0050;           // GPIO Pin Interrupt Enable
                public const uint REG_A2B0_PINTINV = 0x0051;           // GPIO Pin Interrupt Invert
                public const uint REG_A2B0_PINCFG = 0x0052;           // GPIO Pin Configuration
                public const uint REG_A2B0_I2STEST = 0x0053;           // I2S Test Register
                public const uint REG_A2B0_RAISE = 0x0054;           // Raise Message
                public const uint REG_A2B0_GENERR = 0x0055;           // Generate Error Message
                /// <summary>
                /// The eFUSE registers sit at the top of page 0 (0x00F0 to 0x00F2). The
                /// family-specific test keys follow at 0x00F3 and 0x00F4.
                /// </summary>
                public const uint REG_A2B0_EFUSEADDR = 0x00F0;           // eFUSE Address Register
                public const uint REG_A2B0_EFUSERDAT = 0x00F1;           // eFUSE Data Read Register
                public const uint REG_A2B0_EFUSEWDAT = 0x00F2;           // eFUSE Data Write Register

                // Memory mapped page constant defininitions
                public const uint MOD_A2B0_BASE = 0x0000;
                /// <summary>
                /// The mask keeps the low 12 bits of an address. For example, 0x0137 &amp; 0x0FFF =
                /// 0x0137, so a page-1 address keeps its page number after masking.
                /// </summary>
                public const uint MOD_A2B0_MASK = 0x0FFF;

                // ## REGISTER: MOD_79_R_AD242X0_CHIP
                public const uint REG_AD242X0_LINTTYPE = 0x003E;           // Local Interrupt Type Bits
                public const uint REG_AD242X0_I2SRRATE = 0x0056;           // I2S Receive Rate
                public const uint REG_AD242X0_I2SRRCTL = 0x0057;           // I2S Receive Control
                public const uint REG_AD242X0_I2SRRSOFFS = 0x0058;           // I2S Receive Slot Offset
                public const uint REG_AD242X0_CLK1CFG = 0x0059;           // CLK1 Configuration
                public const uint REG_AD242X0_CLK2CFG = 0x005A;           // CLK2 Configuration
                /// <summary>
                /// Listed out of address order. SUSCFG is 0x005C and BMMCFG, on the next line, is
                /// 0x005B.
                /// </summary>
                public const uint REG_AD242X0_SUSCFG = 0x005C;           // Suspend Configuration
                /// <summary>
                /// 0x005D (PDMCTL2) is defined further down, so 0x0059 to 0x005D are all taken by
                /// this block.
                /// </summary>
                public const uint REG_AD242X0_BMMCFG = 0x005B;           // Broadcast Message Mask
                public const uint REG_AD242X0_UPMASK0 = 0x0060;           // Upstream Slot Mask 0
                public const uint REG_AD242X0_UPMASK1 = 0x0061;           // Upstream Slot Mask 1
                public const uint REG_AD242X0_UPMASK2 = 0x0062;           // Upstream Slot Mask 2
                public const uint REG_AD242X0_UPMASK3 = 0x0063;           // Upstream Slot Mask 3
                public const uint REG_AD242X0_UPOFFSET = 0x0064;           // Upstream Slot Sync Offset
                public const uint REG_AD242X0_DNMASK0 = 0x0065;           // Downstream Slot Mask 0
                public const uint REG_AD242X0_DNMASK1 = 0x0066;           // Downstream Slot Mask 1
                public const uint REG_AD242X0_DNMASK2 = 0x0067;           // Downstream Slot Mask 2
                public const uint REG_AD242X0_DNMASK3 = 0x0068;           // Downstream Slot Mask 3
                public const uint REG_AD242X0_DNOFFSET = 0x0069;           // Downstream Slot Sync Offset
                public const uint REG_AD242X0_GPIODEN = 0x0080;           // GPIO Data Enable
                public const uint REG_AD242X0_GPIOD0MSK = 0x0081;           // GPIO D0 Mask
                public const uint REG_AD242X0_GPIOD1MSK = 0x0082;           // GPIO D1 Mask
                public const uint REG_AD242X0_GPIOD2MSK = 0x0083;           // GPIO D2 Mask
                public const uint REG_AD242X0_GPIOD3MSK = 0x0084;           // GPIO D3 Mask
                public const uint REG_AD242X0_GPIOD4MSK = 0x0085;           // GPIO D4 Mask
                public const uint REG_AD242X0_GPIOD5MSK = 0x0086;           // GPIO D5 Mask
                public const uint REG_AD242X0_GPIOD6MSK = 0x0087;           // GPIO D6 Mask
                public const uint REG_AD242X0_GPIOD7MSK = 0x0088;           // GPIO D7 Mask
                public const uint REG_AD242X0_GPIODDAT = 0x0089;           // GPIO Direct Data
                public const uint REG_AD242X0_GPIODINV = 0x008A;           // GPIO Inversion
                public const uint REG_AD242X0_MBOX0CTL = 0x0090;           // Mailbox 0 Control
                public const uint REG_AD242X0_MBOX0STAT = 0x0091;           // Mailbox 0 Status
                public const uint REG_AD242X0_MBOX0B0 = 0x0092;           // Mailbox 0 Byte 0
                public const uint REG_AD242X0_MBOX0B1 = 0x0093;           // Mailbox 0 Byte 1
                public const uint REG_AD242X0_MBOX0B2 = 0x0094;           // Mailbox 0 Byte 2
                public const uint REG_AD242X0_MBOX0B3 = 0x0095;           // Mailbox 0 Byte 3
                public const uint REG_AD242X0_MBOX1CTL = 0x0096;           // Mailbox 1 Control
                public const uint REG_AD242X0_MBOX1STAT = 0x0097;           // Mailbox 1 Status
                public const uint REG_AD242X0_MBOX1B0 = 0x0098;           // Mailbox 1 Byte 0
                public const uint REG_AD242X0_MBOX1B1 = 0x0099;           // Mailbox 1 Byte 1
                public const uint REG_AD242X0_MBOX1B2 = 0x009A;           // Mailbox 1 Byte 2
                public const uint REG_AD242X0_MBOX1B3 = 0x009B;           // Mailbox 1 Byte 3
                /// <summary>
                /// 0x00A0 to 0x00A2 and 0x00A5 to 0x00A6 are also used by the AD243X0 super-frame
                /// control and status registers. The automatic-message meaning applies only on this
                /// family.
                /// </summary>
                public const uint REG_AD242X0_AMSCTL0 = 0x00A0;           // Automatic Message Control 0
                public const uint REG_AD242X0_AMSCTL1 = 0x00A1;           // Automatic Message Control 1
                public const uint REG_AD242X0_AMSCTL2 = 0x00A2;           // Automatic Message Control 2
                public const uint REG_AD242X0_AMSCTL3 = 0x00A3;           // Automatic Message Control 3
                public const uint REG_AD242X0_AMSCTL4 = 0x00A4;           // Automatic Message Control 4
                /// <summary>
                /// AMSSTAT0 and AMSSTAT1 share their addresses with REG_AD243X0_SWSTAT2 and
                /// SWSTAT3.
                /// </summary>
                public const uint REG_AD242X0_AMSSTAT0 = 0x00A5;           // Automatic Message Status 0
                public const uint REG_AD242X0_AMSSTAT1 = 0x00A6;           // Automatic Message Status 1
                public const uint REG_AD242X0_AMSSTAT2 = 0x00A7;           // Automatic Message Status 2
                public const uint REG_AD242X0_AMSSTAT3 = 0x00A8;           // Automatic Message Status 3
                public const uint REG_AD242X0_AMSSTAT4 = 0x00A9;           // Automatic Message Status 4
                public const uint REG_AD242X0_AMSCLR = 0x00AA;           // Automatic Message Clear
                /// <summary>
                /// The control-count registers are listed after the mailbox block but sit at 0x0070
                /// to 0x0079, below the GPIO-over-distance registers.
                /// </summary>
                public const uint REG_AD242X0_UMSK0CC = 0x0070;           // Upstream Slot Mask 0 Control Count
                public const uint REG_AD242X0_UMSK1CC = 0x0071;           // Upstream Slot Mask 1 Control Count
                public const uint REG_AD242X0_UMSK2CC = 0x0072;           // Upstream Slot Mask 2 Control Count
                public const uint REG_AD242X0_UMSK3CC = 0x0073;           // Upstream Slot Mask 3 Control Count
                public const uint REG_AD242X0_UOFFSCC = 0x0074;           // UP OFFS Control Count
                public const uint REG_AD242X0_DMSK0CC = 0x0075;           // Downstream Slot Mask Control Count
                public const uint REG_AD242X0_DMSK1CC = 0x0076;           // Downstream Slot Mask 1 Control Count
                public const uint REG_AD242X0_DMSK2CC = 0x0077;           // Downstream Slot Mask 2 Control Count
                public const uint REG_AD242X0_DMSK3CC = 0x0078;           // Downstream Slot Mask 3 Control Count
                public const uint REG_AD242X0_DOFFSCC = 0x0079;           // DN OFFS Control Count
                /// <summary>
                /// The test mode keys follow directly after the common eFUSE registers at 0x00F2.
                /// </summary>
                public const uint REG_AD242X0_TM1KEY = 0x00F3;           // Test Mode 1 Key
                public const uint REG_AD242X0_TM3KEY = 0x00F4;           // Test Mode 3 Key
                public const uint REG_AD242X0_PDMCTL2 = 0x005D;           // PDM Control 2
                /// <summary>
                /// The six chip-ID bytes occupy 0x006A to 0x006F, between DNOFFSET (0x0069) and
                /// UMSK0CC (0x0070). A full ID therefore takes six single-byte reads.
                /// </summary>
                public const uint REG_AD242X0_CHIPID0 = 0x006A;           // Chip Version Register byte 0
                public const uint REG_AD242X0_CHIPID1 = 0x006B;           // Chip Version Register byte 1
                public const uint REG_AD242X0_CHIPID2 = 0x006C;           // Chip Version Register byte 2
                public const uint REG_AD242X0_CHIPID3 = 0x006D;           // Chip Version Register byte 3
                public const uint REG_AD242X0_CHIPID4 = 0x006E;           // Chip Version Register byte 4
                public const uint REG_AD242X0_CHIPID5 = 0x006F;           // Chip Version Register byte 5

                // ## REGISTER: MOD_79_R_AD243X0_CHIP
                public const uint REG_AD243X0_TXCTL = 0x002E;           // TX Control
                public const uint REG_AD243X0_RXCTL = 0x002F;           // RX Control
                /// <summary>
                /// Same address as REG_A2B0_TXBCTL (0x0030). The next line, LVDSTM, is the same
                /// address as REG_A2B0_RXBCTL (0x0031).
                /// </summary>
                public const uint REG_AD243X0_TERMCTL = 0x0030;           // Termination Control
                public const uint REG_AD243X0_LVDSTM = 0x0031;           // LVDS Common Mode
                public const uint REG_AD243X0_BSDSTAT = 0x005E;           // Broadcast Supersuperframe Status
                public const uint REG_AD243X0_DTCFG = 0x007C;           // Dynamic Slot Configuration
                public const uint REG_AD243X0_DTSLOTS = 0x007D;           // Dynamic Slots
                public const uint REG_AD243X0_DTDNOFFS = 0x007E;           // Dynamic Dnstream Offset
                public const uint REG_AD243X0_DTUPOFFS = 0x007F;           // Dynamic Upstream Offset
                public const uint REG_AD243X0_DTCFGCC = 0x008C;           // Dynamic Slot Config Control Count
                public const uint REG_AD243X0_DTSLTSCC = 0x008D;           // Dynamic Slot Control Count
                public const uint REG_AD243X0_DTDNOFCC = 0x008E;           // Dynamic Slot DN Control Count
                public const uint REG_AD243X0_DTUPOFCC = 0x008F;           // Dynamic Slot UP Control Count
                /// <summary>
                /// Same addresses as REG_AD242X0_AMSCTL0 to AMSCTL2.
                /// </summary>
                public const uint REG_AD243X0_SWCTL2 = 0x00A0;           // Super frame Control 2
                public const uint REG_AD243X0_SWCTL3 = 0x00A1;           // Super frame Control 3
                public const uint REG_AD243X0_SWCTL4 = 0x00A2;           // Super frame Control 4
                /// <summary>
                /// Same addresses as REG_AD242X0_AMSSTAT0 and AMSSTAT1.
                /// </summary>
                public const uint REG_AD243X0_SWSTAT2 = 0x00A5;           // Super frame Status 2
                public const uint REG_AD243X0_SWSTAT3 = 0x00A6;           // Super frame Status 3
                public const uint REG_AD243X0_SPIDTLCMD = 0x00AF;           // SPI Data to Link Command
                public const uint REG_AD243X0_SPICFG = 0x00B0;           // SPI Configuration
                public const uint REG_AD243X0_SPISTAT = 0x00B1;           // SPI Status
                public const uint REG_AD243X0_SPICKDIV = 0x00B2;           // SPI Clock Divider
                public const uint REG_AD243X0_SPIFDSIZE = 0x00B3;           // SPI Frame Data Size
                public const uint REG_AD243X0_SPIFDTARG = 0x00B4;           // SPI Frame Data Target
                public const uint REG_AD243X0_SPIPINCFG = 0x00B5;           // SPI Pin Configuration
                public const uint REG_AD243X0_SPIINT = 0x00B6;           // SPI Interrupts
                public const uint REG_AD243X0_SPIMSK = 0x00B7;           // SPI Interrupt Mask
                public const uint REG_AD243X0_RXMASK0 = 0x00B8;           // RX XBAR Mask 0
                public const uint REG_AD243X0_RXMASK1 = 0x00B9;           // RX XBAR Mask 1
                public const uint REG_AD243X0_RXMASK2 = 0x00BA;           // RX XBAR Mask 2
                public const uint REG_AD243X0_RXMASK3 = 0x00BB;           // RX XBAR Mask 3
                public const uint REG_AD243X0_RXMASK4 = 0x00BC;           // RX XBAR Mask 4
                public const uint REG_AD243X0_RXMASK5 = 0x00BD;           // RX XBAR Mask 5
                public const uint REG_AD243X0_RXMASK6 = 0x00BE;           // RX XBAR Mask 6
                public const uint REG_AD243X0_RXMASK7 = 0x00BF;           // RX XBAR Mask 7
                public const uint REG_AD243X0_TXXBAR0 = 0x00C0;           // TX XBAR 0
                public const uint REG_AD243X0_TXXBAR1 = 0x00C1;           // TX XBAR 1
                public const uint REG_AD243X0_TXXBAR2 = 0x00C2;           // TX XBAR 2
                public const uint REG_AD243X0_TXXBAR3 = 0x00C3;           // TX XBAR 3
                public const uint REG_AD243X0_TXXBAR4 = 0x00C4;           // TX XBAR 4
                public const uint REG_AD243X0_TXXBAR5 = 0x00C5;           // TX XBAR 5
                public const uint REG_AD243X0_TXXBAR6 = 0x00C6;           // TX XBAR 6
                public const uint REG_AD243X0_TXXBAR7 = 0x00C7;           // TX XBAR 7
                public const uint REG_AD243X0_TXXBAR8 = 0x00C8;           // TX XBAR 8
                public const uint REG_AD243X0_TXXBAR9 = 0x00C9;           // TX XBAR 9
                public const uint REG_AD243X0_TXXBAR10 = 0x00CA;           // TX XBAR 10
                public const uint REG_AD243X0_TXXBAR11 = 0x00CB;           // TX XBAR 11
                public const uint REG_AD243X0_TXXBAR12 = 0x00CC;           // TX XBAR 12
                public const uint REG_AD243X0_TXXBAR13 = 0x00CD;           // TX XBAR 13
                public const uint REG_AD243X0_TXXBAR14 = 0x00CE;           // TX XBAR 14
                public const uint REG_AD243X0_TXXBAR15 = 0x00CF;           // TX XBAR 15
                public const uint REG_AD243X0_TXXBAR16 = 0x00D0;           // TX XBAR 16
                public const uint REG_AD243X0_TXXBAR17 = 0x00D1;           // TX XBAR 17
                public const uint REG_AD243X0_TXXBAR18 = 0x00D2;           // TX XBAR 18
                public const uint REG_AD243X0_TXXBAR19 = 0x00D3;           // TX XBAR 19
                public const uint REG_AD243X0_TXXBAR20 = 0x00D4;           // TX XBAR 20
                public const uint REG_AD243X0_TXXBAR21 = 0x00D5;           // TX XBAR 21
                public const uint REG_AD243X0_TXXBAR22 = 0x00D6;           // TX XBAR 22
                public const uint REG_AD243X0_TXXBAR23 = 0x00D7;           // TX XBAR 23
                public const uint REG_AD243X0_TXXBAR24 = 0x00D8;           // TX XBAR 24
                public const uint REG_AD243X0_TXXBAR25 = 0x00D9;           // TX XBAR 25
                public const uint REG_AD243X0_TXXBAR26 = 0x00DA;           // TX XBAR 26
                public const uint REG_AD243X0_TXXBAR27 = 0x00DB;           // TX XBAR 27
                public const uint REG_AD243X0_TXXBAR28 = 0x00DC;           // TX XBAR 28
                public const uint REG_AD243X0_TXXBAR29 = 0x00DD;           // TX XBAR 29
                public const uint REG_AD243X0_TXXBAR30 = 0x00DE;           // TX XBAR 30
                public const uint REG_AD243X0_TXXBAR31 = 0x00DF;           // TX XBAR 31
                /// <summary>
                /// Page-select register on page 0. The same low byte, 0xE0, appears again as
                /// REG_AD243X0_MMRPAGE1 (0x01E0) on page 1.
                /// </summary>
                public const uint REG_AD243X0_MMRPAGE = 0x00E0;           // Memory Mapped Register Page Select

                // Memory mapped page constant defininitions
                public const uint MOD_AD243X0_A2BLT_BASE = 0x0100;
                /// <summary>
                /// The upper byte of an address in this range is the page. 0x0100 is page 1, offset
                /// 0x00, and the mask is the same 12-bit mask as page 0.
                /// </summary>
                public const uint MOD_AD243X0_A2BLT_MASK = 0x0FFF;

                // ## REGISTER: MOD_AD243X0_VMTR
                public const uint REG_AD243X0_VMTR_VEN = 0x0100;           // Voltage Monitoring Enable
                public const uint REG_AD243X0_VMTR_INTEN = 0x0101;           // Voltage Interrupt Enable
                public const uint REG_AD243X0_VMTR_MXSTAT = 0x0102;           // Maximum Threshold Status
                public const uint REG_AD243X0_VMTR_MNSTAT = 0x0103;           // Minimum Threshold Status
                /// <summary>
                /// The charge-pump thresholds run 1 before 0: CHP1L/H at 0x0108/0x0109, then
                /// CHP0L/H at 0x010A/0x010B.
                /// </summary>
                public const uint REG_AD243X0_VMTR_CHP1L = 0x0108;           // Charge Pump 1 Low Threshold
                public const uint REG_AD243X0_VMTR_CHP1H = 0x0109;           // Charge Pump 1 High Threshold
                public const uint REG_AD243X0_VMTR_CHP0L = 0x010A;           // Charge Pump 0 Low Threshold
                public const uint REG_AD243X0_VMTR_CHP0H = 0x010B;           // Charge Pump 0 High Threshold
                public const uint REG_AD243X0_VMTR_ENG = 0x010F;           // A2B Eng Voltage Control
                /// <summary>
                /// Each of the eight voltage channels takes three consecutive addresses:
                /// observation, maximum, minimum. Channel n's VLTG register is 0x0120 + 3*n, so
                /// channel 5 is 0x012F.
                /// </summary>
                public const uint REG_AD243X0_VMTR_VLTG0 = 0x0120;           // Voltage Observation 0
                public const uint REG_AD243X0_VMTR_VMAX0 = 0x0121;           // Maximum Threshold 0
                public const uint REG_AD243X0_VMTR_VMIN0 = 0x0122;           // Minimum Threshold 0
                public const uint REG_AD243X0_VMTR_VLTG1 = 0x0123;           // Voltage Observation 1
                public const uint REG_AD243X0_VMTR_VMAX1 = 0x0124;           // Maximum Threshold 1
                public const uint REG_AD243X0_VMTR_VMIN1 = 0x0125;           // Minimum Threshold 1
                public const uint REG_AD243X0_VMTR_VLTG2 = 0x0126;           // Voltage Observation 2
                public const uint REG_AD243X0_VMTR_VMAX2 = 0x0127;           // Maximum Threshold 2
                public const uint REG_AD243X0_VMTR_VMIN2 = 0x0128;           // Minimum Threshold 2
                public const uint REG_AD243X0_VMTR_VLTG3 = 0x0129;           // Voltage Observation 3
                public const uint REG_AD243X0_VMTR_VMAX3 = 0x012A;           // Maximum Threshold 3
                public const uint REG_AD243X0_VMTR_VMIN3 = 0x012B;           // Minimum Threshold 3
                public const uint REG_AD243X0_VMTR_VLTG4 = 0x012C;           // Voltage Observation 4
                public const uint REG_AD243X0_VMTR_VMAX4 = 0x012D;           // Maximum Threshold 4
                public const uint REG_AD243X0_VMTR_VMIN4 = 0x012E;           // Minimum Threshold 4
                public const uint REG_AD243X0_VMTR_VLTG5 = 0x012F;           // Voltage Observation 5
                public const uint REG_AD243X0_VMTR_VMAX5 = 0x0130;           // Maximum Threshold 5
                public const uint REG_AD243X0_VMTR_VMIN5 = 0x0131;           // Minimum Threshold 5
                public const uint REG_AD243X0_VMTR_VLTG6 = 0x0132;           // Voltage Observation 6
                public const uint REG_AD243X0_VMTR_VMAX6 = 0x0133;           // Maximum Threshold 6
                public const uint REG_AD243X0_VMTR_VMIN6 = 0x0134;           // Minimum Threshold 6
                public const uint REG_AD243X0_VMTR_VLTG7 = 0x0135;           // Voltage Observation 7
                public const uint REG_AD243X0_VMTR_VMAX7 = 0x0136;           // Maximum Threshold 7
                public const uint REG_AD243X0_VMTR_VMIN7 = 0x0137;           // Minimum Threshold 7

                // ## REGISTER: MOD_AD243X0_PWM
                public const uint REG_AD243X0_PWMCFG = 0x0140;           // PWM Configuration
                public const uint REG_AD243X0_PWMFREQ = 0x0141;           // PWM Frequency Configuration
                public const uint REG_AD243X0_PWMBLINK1 = 0x0142;           // PWM Blink Configuration 1
                public const uint REG_AD243X0_PWMBLINK2 = 0x0143;           // PWM Blink Configuration 2
                /// <summary>
                /// Each 16-bit PWM value is split across a low and a high register at consecutive
                /// addresses. PWM1 uses 0x0148/0x0149, and PWM n's low byte is 0x0146 + 2*n.
                /// </summary>
                public const uint REG_AD243X0_PWM1VALL = 0x0148;           // PWM1 Value Low Register
                public const uint REG_AD243X0_PWM1VALH = 0x0149;           // PWM1 Value High Register
                public const uint REG_AD243X0_PWM2VALL = 0x014A;           // PWM2 Value Low Register
                public const uint REG_AD243X0_PWM2VALH = 0x014B;           // PWM2 Value High Register
                public const uint REG_AD243X0_PWM3VALL = 0x014C;           // PWM3 Value Low Register
                public const uint REG_AD243X0_PWM3VALH = 0x014D;           // PWM3 Value High Register
                /// <summary>
                /// The output enable pair follows PWM3 at 0x014E/0x014F. This is the last PWM
                /// address defined.
                /// </summary>
                public const uint REG_AD243X0_PWMOEVALL = 0x014E;           // PWM Output Enable Low Register
                public const uint REG_AD243X0_PWMOEVALH = 0x014F;           // PWM Output Enable High Register

                /// <summary>
                /// The page-1 copy of the page-select register. The value masked with 0xFF is the
                /// same 0xE0 as REG_AD243X0_MMRPAGE.
                /// </summary>
                public const uint REG_AD243X0_MMRPAGE1 = 0x01E0;           // Memory Mapped Register Page Select

                // A2B End Register Address definition
        };
        /** \enum  a2b_RALDAREN_A2B_TUNNEL_PARICIPENT
            - ACTIVE          An Active Tunnel Participant
            - PASSIVE         Passive Tunnel participant
            - NON_PARTICIPATION Non-Participant 
        */
        public enum RALDAREN_A2B_TUNNEL_PARICIPENT
        {
            /// <summary>
            /// Values are explicit, so reordering the members does not change the numbers they
            /// convert to or from.
            /// </summary>
            ACTIVE            = 0x00,
            PASSIVE           = 0x01,
            NON_PARTICIPATION = 0x02
        }
        /** \enum  a2b_RALDAREN_A2B_TARGET_COMM_INTERFACE
         - USBi       Target Platform uses RALDAREN USBi interface
         - BULKUSB    Target Platform Bulk USB interface
         - MEM_TRANSFER Target Platform Memory transfer
         */
        public enum RALDAREN_A2B_TARGET_COMM_INTERFACE
        {
            /// <summary>
            /// Numbering starts at 0 with USBi. A default-initialised field of this type therefore
            /// reads as USBi.
            /// </summary>
            USBi = 0x00, 
            BULKUSB = 0x01,
            MEM_TRANSFER = 0x02
        }
        /** \enum  RALDAREN_A2B_STACK_INTERFACE
         - UNIFIED    Unified A2B Stack
         - LEGACY     Legacy A2B Stack
         */
        public enum RALDAREN_A2B_STACK_INTERFACE
        {
            /// <summary>
            /// UNIFIED is 0, so a default-initialised value selects the Unified stack, not the
            /// Legacy one.
            /// </summary>
            UNIFIED = 0,
            LEGACY = 1
        }

        /** \enum  RALDAREN_TARGET_PROCESSOR_ID
         PC_LEGACY = 0 /**< Legacy A2B Build for Host */
        /*    BF527     1 /**< Blackfin processor                      */
        /*    SHARC     2 /**< Forever Ignore                         */
        /*    PC_UNIFIED 3 /**< Unified A2B Stack for Host              */
        /*    SIGMA300 4   /**< Sigma 300 MSOP processor                */
        public enum RALDAREN_A2B_TARGET_PROCESSOR_ID
        {
            /// <summary>
            /// PC_LEGACY is 0 and is the default value of this enum. The Unified host build is 3,
            /// not 1.
            /// </summary>
            PC_LEGACY    = 0,
            BF527        = 1, 
            SHARC        = 2,
            PC_UNIFIED   = 3, 
            SIGMA300     = 4,  
            /// <summary>
            /// INVALID is one past the last real processor (SIGMA300 = 4). A range check of value
            /// &lt; INVALID accepts exactly the defined processors.
            /// </summary>
            INVALID      = 5
        }
        /** \enum  a2b_I2cBusSpeed
         - A2B_I2C_BUS_SPEED_100KHZ        Regular I2C bus speed
         - A2B_I2C_BUS_SPEED_400KHZ        I2C bus speed 
         */
        public enum a2b_I2cBusSpeed 
        {
            /// <summary>
            /// Only two speeds are defined. The enum value is a selector, not a frequency, so 1
            /// means 400 kHz, not 1 Hz.
            /// </summary>
            A2B_I2C_BUS_SPEED_100KHZ = 0,
            A2B_I2C_BUS_SPEED_400KHZ = 1    
        }
        /*! \enum  a2b_I2cAddrFmt
         *  \brief I2C communication modes
         *  \sa a2b_I2cConfigType
         */
        public enum a2b_I2cAddrFmt 
        {
            /// <summary>
            /// 0 selects 7-bit addressing, which is also the default value of a field of this type.
            /// </summary>
            A2B_I2C_ADDR_FMT_7BIT  = 0, /**< 7-bit I2C Address */
            A2B_I2C_ADDR_FMT_10BIT = 1  /**< 10-bit I2C Address */
        }
}
