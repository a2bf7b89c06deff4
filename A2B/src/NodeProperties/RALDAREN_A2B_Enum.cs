using System.Linq;

namespace A2B.NodeProperties
{
    /// <summary>
    /// The a2b node type
    /// </summary>
    public enum RALDAREN_A2B_NODE_TYPE
    {
        //! Indicates a master.
        RALDAREN_A2B_MASTER,

        //! Indicates a slave.
        RALDAREN_A2B_SLAVE,

        //! Indicates it is invalid.
        RALDAREN_A2B_INVALID

    };

    /// <summary>
    /// A2B device Id.
    /// </summary>
    public enum RALDAREN_A2B_DEVICE_ID
    {
        /// <summary>
        /// The values are the implicit ordinals 0 to 5, so UNKNOWN marks the end of the valid
        /// range. Add new devices before UNKNOWN; appending after it puts them outside that range.
        /// </summary>
        ADAU1461,
        ADAU176x,
        ADAU1961,
        GENERIC,
        ADAU1452,
        UNKNOWN //should be the last element, for checking the valid range
    }

    /// <summary>
    /// A2B audio device role.
    /// </summary>
    public enum RALDAREN_A2B_DEVICE_TYPE
    {
        /// <summary>
        /// The ordinals here differ from the A2B_*_DEVICE constants in
        /// RALDAREN_A2B_GENERAL_VIEW_CONSTANTS, where source-sink is 2 and host is 3. Map between
        /// them by name, not by casting.
        /// </summary>
        A2B_AUDIO_SOURCE,
        A2B_AUDIO_SINK,
        A2B_AUDIO_UNKNOWN,
        A2B_AUDIO_SOURCE_SINK,
        A2B_AUDIO_HOST,
        A2B_GENERIC_I2C_DEVICE,
        A2B_AUDIO_NONE,
        // Peripheral kinds the AD242x slave node export (GetSlaveNCD) names.
        MEMORY_DEVICE,
        CODEC_DEVICE,
        FPGA_DEVICE,
        GPIO_DEVICE,
        MIC_DEVICE
    }

    /// <summary>
    /// Part numbers use implicit ordinals that do not follow numeric order. Appending keeps
    /// existing values, but inserting or reordering shifts every later part.
    /// </summary>
    public enum RALDAREN_A2B_PART_NUM_TYPE
    {
        RALDAREN_A2B_AD2410,
        RALDAREN_A2B_AD2401,
        RALDAREN_A2B_AD2402,
        RALDAREN_A2B_AD2403,
        RALDAREN_A2B_AD2425,
        RALDAREN_A2B_AD2421,
        RALDAREN_A2B_AD2422,
        RALDAREN_A2B_AD2428,
        RALDAREN_A2B_AD2426,
        RALDAREN_A2B_AD2427,
        RALDAREN_A2B_AD2429,
        RALDAREN_A2B_AD2420,
        RALDAREN_A2B_AD2423,
        // a2b 3.0 parts
        RALDAREN_A2B_AD2435,
        RALDAREN_A2B_AD2433,
        RALDAREN_A2B_AD2431,
        RALDAREN_A2B_AD2432,
        BF71x_242x,
        // Names the AD241x node window compares with: a part it treats like the AD2403, no part
        // chosen, and the hardware-read part number.
        ADI_A2B_AD2409,
        ADI_A2B_PART_NUM_NONE,
        ADI_A2B_HARDWARE
    };

    /// <summary>
    /// This is a separate list from RALDAREN_A2B_PART_NUM_TYPE with its own ordinals starting at 0,
    /// so its values do not line up with that enum.
    /// </summary>
    public enum RALDAREN_A2B_CP_PART_NUM_TYPE
    {
        RALDAREN_A2B_AD24428,
        RALDAREN_A2B_AD24429,
        RALDAREN_A2B_AD24433
    };

    /// <summary>
    /// Series values are ordinals 0 to 3 in ascending series order.
    /// </summary>
    public enum RALDAREN_A2B_PRODUCT_GEN
    {
        RALDAREN_A2B_AD241X_SERIES,
        RALDAREN_A2B_AD242X_SERIES,
        RALDAREN_A2B_AD243X_SERIES,
        RALDAREN_A2B_AD244X_SERIES,
    }
    /// <summary>
    /// A2B Target Processor Network Clock Input
    /// </summary>
    public enum RALDAREN_A2B_NETWORK_CLK_SOURCE
    {
        //! Target processor.
        RALDAREN_A2B_TARGETPROCESSOR,
        //! On A2B CODEC chip.
        RALDAREN_A2B_CODEC
    }

    /// <summary>
    /// Discovery modes
    /// </summary>
    public enum RALDAREN_A2B_DISCOVERY_MODE
    {
        //! simple discovery
        A2B_SIMPLE_DISCOVERY,

        //! modified discovery
        A2B_MODIFIED_DISCOVERY,

        //! optimized discovery
        A2B_OPTIMIZED_DISCOVERY,

        //! advanced discovery
        A2B_ADVANCED_DISCOVERY
    };

    /// <summary>
    /// Selects whether a request is sent as an asynchronous A2B message or as a direct request that
    /// waits for a synchronous reply.
    /// </summary>
    public enum RALDAREN_A2B_REQ_PROCESS_METHOD
    {
        //! Process with A2B message format, asynchronous reply from device.
        MESSAGE_FORMAT,

        //! Process in direct mode with Request expecting synchronous reply.
        DIRECT_ACTION
    };

    /// <summary>
    /// A2B = 100 starts a second range: SigmaDSP_IN_A2B is 101 and GENERIC_IN_A2B is 102, while the
    /// first three are 0 to 2. New entries placed after A2B continue from 103.
    /// </summary>
    public enum RALDAREN_A2B_IC_TYPE
    {
        SigmaDSP,
        SHARC,
        GRIFFIN,
        //! Handle in a2b bulk mode where connection type is a2b.
        A2B = 100,
        SigmaDSP_IN_A2B,
        GENERIC_IN_A2B
    } // public enum RALDAREN_A2B_IC_TYPE
 

    /// <summary>
    /// PC - A2B IO device communications interface type.
    /// </summary>
    public enum RALDAREN_A2B_PC_A2B_COMM_INTERFACE
    {
        //! USBi USB connection.
        USBi,

        //! Aardvark I2C/SPI connection.
        AARDVARK
    };

    /// <summary>
    /// Selects the bus used to reach a peripheral device, I2C or SPI.
    /// </summary>
    public enum RALDAREN_A2B_PERI_DEVICE_INTERFACE
    {
        //! Peripheral device with I2C communications interface.
        I2C,

        //! Peripheral device with SPI communications interface.
        SPI
    };

    /// <summary>
    /// PRM Mode the peri device.
    /// </summary>
    public enum RALDAREN_A2B_PERI_PRM_MODE
    {
        //! Atomic write peri device PRM.
        ATOMIC,

        //! Bulk write peri device PRM.
        BULK,

        //! Bulk extended write peri device PRM.
        BULK_EXTENDED,

        //! Full duplex command mode peri devices PRM.
        FULL_DUPLEX_CMD,

        //! Full duplex command extended mode peri devices PRM.
        FULL_DUPLEX_CMD_EXTENDED,

        //! Full duplex register mode peri devices PRM.
        FULL_DUPLEX_REG,

        SPI_TO_I2C,

        //! Write to DSP's address space
        NON_A2B_LOCAL
    };

    /// <summary>
    /// Success is 0, so a zero-initialised result reads as success. Failure is 1 and undefined is
    /// 2.
    /// </summary>
    public enum RALDAREN_A2B_RESULT
    {
        RALDAREN_A2B_SUCCESS,
        RALDAREN_A2B_FAILURE,
        RALDAREN_A2B_UNDEFINED
    }

    /// <summary>
    /// Constants for the general view settings.
    /// </summary>
    public static class RALDAREN_A2B_GENERAL_VIEW_CONSTANTS {

        //! BCF file major version.
        public const uint A2B_BCF_MAJOR_VERSION = 1;

        //! BCF file minor version.
        public const uint A2B_BCF_MINOR_VERSION = 0;

        //! BCF file patch version.
        public const uint A2B_BCF_PATCH_VERSION = 0;

        /// <summary>
        /// The sync, slot-width and TDM-size values occupy separate bits and are ORed together. For
        /// example, alternate sync, 16-bit and TDM8 give 0x20 | 0x10 | 0x2 = 0x32. The TDM size
        /// uses the low three bits, 0 to 7.
        /// </summary>
        public const uint A2B_ALTERNATE_SYNC = 0x20;

        public const uint A2B_PULSE_SYNC = 0x0;

        public const uint A2B_16BIT_TDM = 0x10;

        public const uint A2B_32BIT_TDM = 0x0;

        public const uint A2B_TDM2 = 0x0;

        public const uint A2B_TDM4 = 0x1;

        public const uint A2B_TDM8 = 0x2;

        public const uint A2B_TDM12 = 0x3;

        public const uint A2B_TDM16 = 0x4;

        public const uint A2B_TDM20 = 0x5;

        public const uint A2B_TDM24 = 0x6;

        public const uint A2B_TDM32 = 0x7;

        /// <summary>
        /// The sample-rate codes do not follow frequency order: 48 kHz is 0, 24 kHz is 1, 12 kHz is
        /// 2, RRDIV is 3, 96 kHz is 5 and 192 kHz is 6. No code 4 is defined.
        /// </summary>
        public const uint A2B_SAMPLERATE_192kHz = 6;

        public const uint A2B_SAMPLERATE_96kHz = 5;

        public const uint A2B_SAMPLERATE_48kHz = 0;

        public const uint A2B_SAMPLERATE_24kHz = 1;

        public const uint A2B_SAMPLERATE_12kHz = 2;

        public const uint A2B_SAMPLERATE_RRDIV = 3;

        /// <summary>
        /// Code 3 is not defined among the BCLK rate codes.
        /// </summary>
        public const uint A2B_BCLKRATE_I2SGFG = 0;

        public const uint A2B_BCLKRATE_SYNCx2048 = 1;

        public const uint A2B_BCLKRATE_SYNCx4096 = 2;

        public const uint A2B_BCLKRATE_SFFx64 = 4;

        public const uint A2B_BCLKRATE_SFFx128 = 5;

        public const uint A2B_BCLKRATE_SFFx256 = 6;

        /// <summary>
        /// Codec clock select is a single bit, 0 or 1.
        /// </summary>
        public const uint A2B_CODEC_CLK_12_288 = 0x0;

        public const uint A2B_CODEC_CLK_24_512 = 0x1;

        /// <summary>
        /// These codes step by 0x20 in bits 5 to 7: the largest named value is 0x0 and the smallest
        /// is 0xC0.
        /// </summary>
        public const uint A2B_0_93 = 0xC0;

        public const uint A2B_1_86 = 0xA0;

        public const uint A2B_3_73 = 0x80;

        public const uint A2B_7_46 = 0x60;

        public const uint A2B_14_9 = 0x40;

        public const uint A2B_29_8 = 0x20;

        public const uint A2B_59_9 = 0x0;

        /// <summary>
        /// PDM1 slot count is bit 3 and PDM0 slot count is bit 1. Two slots on both gives 0x8 | 0x2
        /// = 0xA.
        /// </summary>
        public const uint A2B_PDM1SLOTS_2 = 0x8;

        public const uint A2B_PDM1SLOTS_1 = 0x0;

        public const uint A2B_PDM0SLOTS_2 = 0x2;

        public const uint A2B_PDM0SLOTS_1 = 0x0;

        /// <summary>
        /// PDM rate divider codes: 0 means the full SFF rate, 1 means half, 2 means a quarter.
        /// </summary>
        public const uint A2B_PDM_RATE_SFF = 0x0;

        public const uint A2B_PDM_RATE_SFF_DIV_2 = 0x1;

        public const uint A2B_PDM_RATE_SFF_DIV_4 = 0x2;

        /// <summary>
        /// Upstream slot size codes sit in bits 4 to 6 and step by 0x10 for each 4 bits of size,
        /// from 8 bits (0x00) to 32 bits (0x60). The 28-bit and 24-bit lines are listed out of
        /// order but their values are consistent.
        /// </summary>
        public const uint A2B_UPSLOT_SIZE_8 = 0x00;

        public const uint A2B_UPSLOT_SIZE_12 = 0x10;

        public const uint A2B_UPSLOT_SIZE_16 = 0x20;

        public const uint A2B_UPSLOT_SIZE_20 = 0x30;

        public const uint A2B_UPSLOT_SIZE_28 = 0x50;

        public const uint A2B_UPSLOT_SIZE_24 = 0x40;

        public const uint A2B_UPSLOT_SIZE_32 = 0x60;

        /// <summary>
        /// Downstream codes are the unshifted upstream codes: the upstream value is the downstream
        /// value shifted left by 4. For 24 bits, 4 becomes 0x40.
        /// </summary>
        public const uint A2B_DNSLOT_SIZE_8 = 0;

        public const uint A2B_DNSLOT_SIZE_12 = 1;

        public const uint A2B_DNSLOT_SIZE_16 = 2;

        public const uint A2B_DNSLOT_SIZE_20 = 3;

        public const uint A2B_DNSLOT_SIZE_24 = 4;

        public const uint A2B_DNSLOT_SIZE_28 = 5;

        public const uint A2B_DNSLOT_SIZE_32 = 6;

        // Generic extension pin Parameters
        public const uint A2B_GPIO_0_INPUT = 0;

        /// <summary>
        /// Every GPIO pin uses 0 for input, 1 for output and 2 for disabled. Codes 3 and 4 select
        /// the alternate function named for that pin, and only pins 1 to 6 define them.
        /// </summary>
        public const uint A2B_GPIO_0_OUTPUT = 1;

        public const uint A2B_GPIO_0_DISABLE = 2;

        public const uint A2B_GPIO_1_INPUT = 0;

        public const uint A2B_GPIO_1_OUTPUT = 1;

        public const uint A2B_GPIO_1_DISABLE = 2;

        public const uint A2B_GPIO_1_AS_CLKOUT = 3;

        public const uint A2B_GPIO_2_INPUT = 0;

        public const uint A2B_GPIO_2_OUTPUT = 1;

        public const uint A2B_GPIO_2_DISABLE = 2;

        public const uint A2B_GPIO_2_AS_CLKOUT = 3;

        public const uint A2B_GPIO_3_INPUT = 0;

        public const uint A2B_GPIO_3_OUTPUT = 1;

        public const uint A2B_GPIO_3_DISABLE = 2;

        public const uint A2B_GPIO_3_AS_DTX0 = 3;

        public const uint A2B_GPIO_4_INPUT = 0;

        public const uint A2B_GPIO_4_OUTPUT = 1;

        public const uint A2B_GPIO_4_DISABLE = 2;

        public const uint A2B_GPIO_4_AS_DTX1 = 3;

        public const uint A2B_GPIO_5_INPUT = 0;

        public const uint A2B_GPIO_5_OUTPUT = 1;

        public const uint A2B_GPIO_5_DISABLE = 2;

        public const uint A2B_GPIO_5_AS_DRX0 = 3;

        public const uint A2B_GPIO_5_AS_PDM0 = 4;

        public const uint A2B_GPIO_6_INPUT = 0;

        public const uint A2B_GPIO_6_OUTPUT = 1;

        public const uint A2B_GPIO_6_DISABLE = 2;

        public const uint A2B_GPIO_6_AS_DRX1 = 3;

        public const uint A2B_GPIO_6_AS_PDM1 = 4;

        public const uint A2B_GPIO_7_INPUT = 0;

        public const uint A2B_GPIO_7_OUTPUT = 1;

        public const uint A2B_GPIO_7_DISABLE = 2;

        // I2C FM+ values for the CONTROL.I2CSPEED register field
        public const uint A2B_I2C_100kHz = 0;

        /// <summary>
        /// Only these two I2C speed codes are defined.
        /// </summary>
        public const uint A2B_I2C_400kHz = 1;

        // I2S Master SFF sample rates
        public const uint A2B_SFF_RATE_441kHz = 4;

        /// <summary>
        /// 48.0 kHz is code 0 and 44.1 kHz is code 4.
        /// </summary>
        public const uint A2B_SFF_RATE_480kHz = 0;

        // PLL (DPLL for AD2428) mode selection
        public const uint A2B_PLL_SYNC = 0x0;

        /// <summary>
        /// Selecting the PLL source from BCLK sets bit 2; SYNC leaves it clear.
        /// </summary>
        public const uint A2B_PLL_BCLK = 0x4;

        // BCLK configuration
        public const uint A2B_PLL_BCLK_12_288MHz = 0x0;

        /// <summary>
        /// BCLK frequency codes are 0 to 2 and double in frequency with each step.
        /// </summary>
        public const uint A2B_PLL_BCLK_24_576MHZ = 0x1;

        public const uint A2B_PLL_BCLK_49_152MHZ = 0x2;

        /// <summary>
        /// Discovery Modes
        /// </summary>
        public const uint A2B_SIMPLE_DISCOVERY = 0;
        /// <summary>
        /// These values match the ordinals of RALDAREN_A2B_DISCOVERY_MODE, so the byte stored in
        /// eDiscoveryMode can be cast either way.
        /// </summary>
        public const uint A2B_MODIFIED_DISCOVERY = 1;
        public const uint A2B_OPTIMIZED_DISCOVERY = 2;
        public const uint A2B_ADVANCED_DISCOVERY = 3;

        /// <summary>
        /// These device codes do not match the RALDAREN_A2B_DEVICE_TYPE ordinals; see that enum.
        /// </summary>
        public const uint A2B_SOURCE_DEVICE = 0;
        public const uint A2B_SINK_DEVICE = 1;
        public const uint A2B_SOURCE_SINK_DEVICE = 2;
        public const uint A2B_AUDIO_HOST_DEVICE = 3;
        public const uint A2B_GENERIC_I2C_DEVICE = 4;

        /// <summary>
        /// Operation codes for a configuration entry: write is 0, read is 1 and delay is 2.
        /// </summary>
        public const uint A2B_WRITE_OP = 0;
        public const uint A2B_READ_OP = 1;
        public const uint A2B_DEALY_OP = 2;
        // generic
        public const byte ENABLED = 0x01;
        /// <summary>
        /// Flags are bytes holding 0 or 1, so several names share the same value. For example,
        /// ENABLED, HIGH, REPORT, TRUE and FALLING_EDGE are all 0x1.
        /// </summary>
        public const byte    DISABLED = 0x00;
        public const byte    HIGH = 0x1;
        public const byte    LOW = 0x00;
        public const byte RISING_EDGE = 0x0;
        public const byte FALLING_EDGE = 0x1;
        public const byte REPORT = 0x1;
        public const byte DO_NOT_REPORT = 0x0;
        public const byte TRUE = 0x1;
        public const byte FALSE = 0x0;
        
    }

    /// <summary>
    /// Audio routing related constants
    /// </summary>
    public static class RALDAREN_A2B_AUDIO_ROUTING_CONSTANTS
    {
        /// <summary>
        /// 32 here, unlike the 64 in RALDAREN_A2B_PropertyConstants under the same name; upstream
        /// channel numbers below run from 0 to 31.
        /// </summary>
        public const int MAX_NUMBER_OF_CHANNELS = 32;
        /// <summary>
        /// ADC and DAC channel counts are limited to the range 2 to 8.
        /// </summary>
        public const int A2B_MAX_ADC_CHANNELS = 8;
        public const int A2B_MAX_DAC_CHANNELS = 8;
        public const int A2B_MIN_ADC_CHANNELS = 2;
        public const int A2B_MIN_DAC_CHANNELS = 2;
        /// <summary>
        /// A routing byte of 0xFF marks an unused slot. ADC channels are 0xF0 plus the channel
        /// index (0 to 7) and upstream channels are 0 to 31, so one byte value identifies any of
        /// them without overlap.
        /// </summary>
        public const uint A2B_CHANNEL_UNUSED = 0xFF;

        // ADC channels
        public const uint A2B_ADC_CH00 = 0xF0;
        public const uint A2B_ADC_CH01 = 0xF1;
        public const uint A2B_ADC_CH02 = 0xF2;
        public const uint A2B_ADC_CH03 = 0xF3;
        public const uint A2B_ADC_CH04 = 0xF4;
        public const uint A2B_ADC_CH05 = 0xF5;
        public const uint A2B_ADC_CH06 = 0xF6;
        public const uint A2B_ADC_CH07 = 0xF7;

        // Upstream channels
        public const uint A2B_UPSTREAM_CH00 = 0;
        public const uint A2B_UPSTREAM_CH01 = 1;
        public const uint A2B_UPSTREAM_CH02 = 2;
        public const uint A2B_UPSTREAM_CH03 = 3;
        public const uint A2B_UPSTREAM_CH04 = 4;
        public const uint A2B_UPSTREAM_CH05 = 5;
        public const uint A2B_UPSTREAM_CH06 = 6;
        public const uint A2B_UPSTREAM_CH07 = 7;
        public const uint A2B_UPSTREAM_CH08 = 8;
        public const uint A2B_UPSTREAM_CH09 = 9;

        public const uint A2B_UPSTREAM_CH10 = 10;
        public const uint A2B_UPSTREAM_CH11 = 11;
        public const uint A2B_UPSTREAM_CH12 = 12;
        public const uint A2B_UPSTREAM_CH13 = 13;
        public const uint A2B_UPSTREAM_CH14 = 14;
        public const uint A2B_UPSTREAM_CH15 = 15;
        public const uint A2B_UPSTREAM_CH16 = 16;
        public const uint A2B_UPSTREAM_CH17 = 17;
        public const uint A2B_UPSTREAM_CH18 = 18;
        public const uint A2B_UPSTREAM_CH19 = 19;

        public const uint A2B_UPSTREAM_CH20 = 20;
        public const uint A2B_UPSTREAM_CH21 = 21;
        public const uint A2B_UPSTREAM_CH22 = 22;
        public const uint A2B_UPSTREAM_CH23 = 23;
        public const uint A2B_UPSTREAM_CH24 = 24;
        public const uint A2B_UPSTREAM_CH25 = 25;
        public const uint A2B_UPSTREAM_CH26 = 26;
        public const uint A2B_UPSTREAM_CH27 = 27;
        public const uint A2B_UPSTREAM_CH28 = 28;
        public const uint A2B_UPSTREAM_CH29 = 29;

        public const uint A2B_UPSTREAM_CH30 = 30;
        public const uint A2B_UPSTREAM_CH31 = 31;
    } // public static class RALDAREN_A2B_AUDIO_ROUTING_CONSTANTS

    /// <summary>
    /// The command codes of the A2B peripheral bulk command packet.
    /// </summary>
    public static class RALDAREN_A2B_CP_SPI_CMD
    {
        //! Write configuration command to peripheral device.
        public const uint CP_SPI_WRITEREG = 0x0;

        //! Read register value command from peripheral.
        public const uint CP_SPI_READREG = 0x1;

        //! FIFO read command from peripheral.
        public const uint CP_SPI_FIFOREAD = 0x2;

        //! Read peripheral device status structure.
        public const uint CP_SPI_READSTATUS = 0x4;

        //! Enter bulk mode for the peripheral address specified.
        public const uint CP_SPI_ENTERBULK = 0x5;

        //! Exit bulk mode for the peripheral address specified.
        public const uint CP_SPI_EXITBULK = 0x6;

        //! Performs a bulk write operation for the peripheral address specified.
        public const uint CP_SPI_BULKWRITE = 0x7;

        //! Reset offset to null for the peripheral address specified.
        public const uint CP_SPI_RESETOFFSET = 0x8;

        //! Abort bulk mode for the peripheral address specified.
        public const uint CP_SPI_ABORT = 0xA;

    } // public static class RALDAREN_A2B_CP_SPI_CMD
}
