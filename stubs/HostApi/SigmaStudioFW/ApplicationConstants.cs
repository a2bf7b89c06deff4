// Stand-in for the host framework's SigmaStudioFW namespace: the AD242x node-file tag and
// attribute names that node import reads, and the message the target connection answers with.
// Each tag is the text its name says, so writer and reader agree through one constant.
namespace SigmaStudioFW
{
    public static class SigmaStudioFW_AD242x
    {
        public static class ApplicationConstants
        {
            public const string BCLK_RISING_EDGE_RX = "BCLK_RISING_EDGE_RX";
            public const string BCLK_RISING_EDGE_TX = "BCLK_RISING_EDGE_TX";
            public const string BMERR_INTERRUPT = "BMERR_INTERRUPT";
            public const string BMSTATE_CHANGE_INTERRUPT = "BMSTATE_CHANGE_INTERRUPT";
            public const string BUS_KEEPALIVE_STATUS_INTERRUPT = "BUS_KEEPALIVE_STATUS_INTERRUPT";
            public const string DRIVEN_ERR_INTERRUPT = "DRIVEN_ERR_INTERRUPT";
            public const string DRIVE_STRENGTH = "DRIVE_STRENGTH";
            public const string DRIVE_STRENGTH_ATTRIB = "DRIVE_STRENGTH_ATTRIB";
            public const string EARLY_SYNC = "EARLY_SYNC";
            public const string ENUMERATION_COUNT = "ENUMERATION_COUNT";
            public const string EXPECTED_RESPONSE = "EXPECTED_RESPONSE";
            public const string GOIO_PINMAP = "GOIO_PINMAP";
            public const string GPIO = "GPIO";
            public const string GPIOCOUNT = "GPIOCOUNT";
            public const string GPIO_ENABLE = "GPIO_ENABLE";
            public const string GPIO_ENABLE_ATTRIB = "GPIO_ENABLE_ATTRIB";
            public const string GPIO_INPUT_EN = "GPIO_INPUT_EN";
            public const string GPIO_INPUT_EN_ATTRIB = "GPIO_INPUT_EN_ATTRIB";
            public const string GPIO_INPUT_INVERT = "GPIO_INPUT_INVERT";
            public const string GPIO_INPUT_INVERT_ATTRIB = "GPIO_INPUT_INVERT_ATTRIB";
            public const string GPIO_INT = "GPIO_INT";
            public const string GPIO_INTERRUPT_EN = "GPIO_INTERRUPT_EN";
            public const string GPIO_INTERRUPT_EN_ATTRIB = "GPIO_INTERRUPT_EN_ATTRIB";
            public const string GPIO_INTERRUPT_POLARITY = "GPIO_INTERRUPT_POLARITY";
            public const string GPIO_INTERRUPT_POLARITY_ATTRIB = "GPIO_INTERRUPT_POLARITY_ATTRIB";
            public const string GPIO_NODE = "GPIO_NODE";
            public const string GPIO_OUTPUT = "GPIO_OUTPUT";
            public const string GPIO_OUTPUT_ATTRIB = "GPIO_OUTPUT_ATTRIB";
            public const string GPIO_OUTPUT_EN_BIT = "GPIO_OUTPUT_EN_BIT";
            public const string GPIO_OUTPUT_EN_BIT_ATTRIB = "GPIO_OUTPUT_EN_BIT_ATTRIB";
            public const string GPIO_PULL_DOWN_EN = "GPIO_PULL_DOWN_EN";
            public const string GPIO_PULL_DOWN_EN_ATTRIB = "GPIO_PULL_DOWN_EN_ATTRIB";
            public const string GPIO_PULL_DOWN_SRC = "GPIO_PULL_DOWN_SRC";
            public const string GPIO_PULL_DOWN_SRC_ATTRIB = "GPIO_PULL_DOWN_SRC_ATTRIB";
            public const string GPIO_PULL_UP_EN = "GPIO_PULL_UP_EN";
            public const string GPIO_PULL_UP_EN_ATTRIB = "GPIO_PULL_UP_EN_ATTRIB";
            public const string GPIO_PULL_UP_SRC = "GPIO_PULL_UP_SRC";
            public const string GPIO_PULL_UP_SRC_ATTRIB = "GPIO_PULL_UP_SRC_ATTRIB";
            public const string I2S_AUDIO_ERROR_INTERRUPT = "I2S_AUDIO_ERROR_INTERRUPT";
            public const string I2S_RATE = "I2S_RATE";
            public const string INPUT1_DELAY_64CYCPDM_NUMPDMCYCLES = "INPUT1_DELAY_64CYCPDM_NUMPDMCYCLES";
            public const string INPUT1_DELAY_TOLOWEST_CMDTOPDMCLK = "INPUT1_DELAY_TOLOWEST_CMDTOPDMCLK";
            public const string INPUT1_DELAY_TOLOWEST_INPDELAY = "INPUT1_DELAY_TOLOWEST_INPDELAY";
            public const string INPUT2_DELAY_64CYCPDM_NUMPDMCYCLES = "INPUT2_DELAY_64CYCPDM_NUMPDMCYCLES";
            public const string INPUT2_DELAY_TOLOWEST_CMDTOPDMCLK = "INPUT2_DELAY_TOLOWEST_CMDTOPDMCLK";
            public const string INPUT2_DELAY_TOLOWEST_INPDELAY = "INPUT2_DELAY_TOLOWEST_INPDELAY";
            public const string INPUT3_DELAY_64CYCPDM_NUMPDMCYCLES = "INPUT3_DELAY_64CYCPDM_NUMPDMCYCLES";
            public const string INPUT3_DELAY_TOLOWEST_CMDTOPDMCLK = "INPUT3_DELAY_TOLOWEST_CMDTOPDMCLK";
            public const string INPUT3_DELAY_TOLOWEST_INPDELAY = "INPUT3_DELAY_TOLOWEST_INPDELAY";
            public const string INPUT4_DELAY_64CYCPDM_NUMPDMCYCLES = "INPUT4_DELAY_64CYCPDM_NUMPDMCYCLES";
            public const string INPUT4_DELAY_TOLOWEST_CMDTOPDMCLK = "INPUT4_DELAY_TOLOWEST_CMDTOPDMCLK";
            public const string INPUT4_DELAY_TOLOWEST_INPDELAY = "INPUT4_DELAY_TOLOWEST_INPDELAY";
            public const string INPUT5_DELAY_64CYCPDM_NUMPDMCYCLES = "INPUT5_DELAY_64CYCPDM_NUMPDMCYCLES";
            public const string INPUT5_DELAY_TOLOWEST_CMDTOPDMCLK = "INPUT5_DELAY_TOLOWEST_CMDTOPDMCLK";
            public const string INPUT5_DELAY_TOLOWEST_INPDELAY = "INPUT5_DELAY_TOLOWEST_INPDELAY";
            public const string INPUT_DELAYADJUST = "INPUT_DELAYADJUST";
            public const string INPUT_DELAY_64CYCPDM = "INPUT_DELAY_64CYCPDM";
            public const string INPUT_DELAY_64CYCPDM_NUMPDMCYCLES = "INPUT_DELAY_64CYCPDM_NUMPDMCYCLES";
            public const string INPUT_DELAY_CMDTOPDMCLK = "INPUT_DELAY_CMDTOPDMCLK";
            public const string INPUT_DELAY_INPUTLATDELAE = "INPUT_DELAY_INPUTLATDELAE";
            public const string INPUT_DELAY_NUMPDM_CYCLE = "INPUT_DELAY_NUMPDM_CYCLE";
            public const string INPUT_DELAY_TOLOWEST = "INPUT_DELAY_TOLOWEST";
            public const string INPUT_DELAY_TOLOWEST_CMDTOPDMCLK = "INPUT_DELAY_TOLOWEST_CMDTOPDMCLK";
            public const string INPUT_DELAY_TOLOWEST_INPDELAY = "INPUT_DELAY_TOLOWEST_INPDELAY";
            public const string INPUT_LATENCYDELAY1 = "INPUT_LATENCYDELAY1";
            public const string INPUT_LATENCYDELAY2 = "INPUT_LATENCYDELAY2";
            public const string INPUT_LATENCYDELAY3 = "INPUT_LATENCYDELAY3";
            public const string INPUT_LATENCYDELAY4 = "INPUT_LATENCYDELAY4";
            public const string INPUT_LATENCYDELAY5 = "INPUT_LATENCYDELAY5";
            public const string INTERLEAVE_RX = "INTERLEAVE_RX";
            public const string INTERLEAVE_TX = "INTERLEAVE_TX";
            public const string INTERRUPT_MASK_ST = "INTERRUPT_MASK_ST";
            public const string IRQ_SELECT = "IRQ_SELECT";
            public const string IRQ_SELECT_ATTRIB = "IRQ_SELECT_ATTRIB";
            public const string LINE_DIAGNOSTICS_ICM_INT = "LINE_DIAGNOSTICS_ICM_INT";
            public const string LOCAL_TIME_LABEL = "LOCAL_TIME_LABEL";
            public const string MICCTRL_INT_atob = "MICCTRL_INT_atob";
            public const string MIC_FAULT_INT_atob = "MIC_FAULT_INT_atob";
            public const string MIC_WAKE_INT_atob = "MIC_WAKE_INT_atob";
            public const string MOD_IO_DIRECTION = "MOD_IO_DIRECTION";
            public const string MOD_IO_SLOT = "MOD_IO_SLOT";
            public const string MOD_IO_SUBSLOT = "MOD_IO_SUBSLOT";
            public const string MOD_OP44_DIRECTION = "MOD_OP44_DIRECTION";
            public const string MOD_OP44_SLOT = "MOD_OP44_SLOT";
            public const string MOD_OP44_SUBSLOT = "MOD_OP44_SUBSLOT";
            public const string NODE = "NODE";
            public const string OFF_DAC_ACK_INT_EN = "OFF_DAC_ACK_INT_EN";
            public const string OFF_DCDC_TYPE_INT_EN = "OFF_DCDC_TYPE_INT_EN";
            public const string OFF_DCDC_VID_CODE_INT_EN = "OFF_DCDC_VID_CODE_INT_EN";
            public const string PDM_HIGH_PASS_FILTER = "PDM_HIGH_PASS_FILTER";
            public const string PDM_MODE = "PDM_MODE";
            public const string PHASE = "PHASE";
            public const string PLL_BCLK_SELECT = "PLL_BCLK_SELECT";
            public const string PRIMARY_I2C_DATA_LENGTH = "PRIMARY_I2C_DATA_LENGTH";
            public const string PWR_RESPONSE_INTERRUPT = "PWR_RESPONSE_INTERRUPT";
            public const string RAW_SAMPLE_RATE = "RAW_SAMPLE_RATE";
            public const string READ_ONLY_ALERT_INTERRUPT = "READ_ONLY_ALERT_INTERRUPT";
            public const string READ_ONLY_ISOLATION_INTERRUPT = "READ_ONLY_ISOLATION_INTERRUPT";
            public const string READ_WRITE_ALERT_INTERRUPT = "READ_WRITE_ALERT_INTERRUPT";
            public const string REDUCED_RATE = "REDUCED_RATE";
            public const string REG_BLK_TRANS_INTERRUPT = "REG_BLK_TRANS_INTERRUPT";
            public const string SCHMITT_EN_PIN = "SCHMITT_EN_PIN";
            public const string SELECT_IRQ_FOR_GPIO = "SELECT_IRQ_FOR_GPIO";
            public const string SELF_DISCOVERY_ENABLED = "SELF_DISCOVERY_ENABLED";
            public const string SELF_DISCOVERY_MISSED = "SELF_DISCOVERY_MISSED";
            public const string SELF_DISCOVERY_TIME = "SELF_DISCOVERY_TIME";
            public const string SIGMA_TIME_GRID = "SIGMA_TIME_GRID";
            public const string SLEW_CONTROL = "SLEW_CONTROL";
            public const string STRMERR_INT_EN = "STRMERR_INT_EN";
            public const string STRM_METADATA_INT_EN = "STRM_METADATA_INT_EN";
            public const string SWDERR_INT_EN = "SWDERR_INT_EN";
            public const string SWITCH_CONTROL = "SWITCH_CONTROL";
            public const string SWITCH_CONTROL_SOURCE1_DC = "SWITCH_CONTROL_SOURCE1_DC";
            public const string SWITCH_CONTROL_SOURCE1_FRQ = "SWITCH_CONTROL_SOURCE1_FRQ";
            public const string SWITCH_CONTROL_SOURCE2_DC = "SWITCH_CONTROL_SOURCE2_DC";
            public const string SYNC_MODE = "SYNC_MODE";
            public const string SYNC_POLARITY = "SYNC_POLARITY";
            public const string TDM_CHANNEL_SIZE = "TDM_CHANNEL_SIZE";
            public const string TDM_MODE = "TDM_MODE";
            public const string USE_GLOBAL_TIME_LABEL = "USE_GLOBAL_TIME_LABEL";
            public const string WRITE_ONCE_UPGRADE_INT_EN = "WRITE_ONCE_UPGRADE_INT_EN";
        }
    }

    namespace Msg
    {
        public static class MsgGenerator
        {
            /// <summary>What a target connection answers when it is set up.</summary>
            public const string OblFinishingPacketNew = "IC Communication Setup (USBi) Successful.";
        }
    }
}
