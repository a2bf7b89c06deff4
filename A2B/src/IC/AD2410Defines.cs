namespace A2B
{
    /// <summary>
    /// Message IDs of the requests the IC's download sends to the target processor: the target's
    /// command keys (RALDAREN_A2B_PropertyConstants). The network settings are the message the
    /// target window sends as its target properties; the node data is the graph download.
    /// </summary>
    public enum A2BRequestID : uint
    {
        A2B_ID_VERSION_REQUEST = NodeProperties.RALDAREN_A2B_PropertyConstants.RALDAREN_A2B_SOFTWARE_VERSION_NUMBER_REQUEST,
        A2B_ID_NETWORK_SET = NodeProperties.RALDAREN_A2B_PropertyConstants.RALDAREN_A2B_UPDATE_TARGET_PROPERTIES,
        A2B_ID_ROUTING_SET = NodeProperties.RALDAREN_A2B_PropertyConstants.RALDAREN_A2B_AUDIO_ROUTING_TABLE,
        A2B_ID_PERI_IC_SET = NodeProperties.RALDAREN_A2B_PropertyConstants.RALDAREN_A2B_GRAPH_DOWNLOAD
    }

    /// <summary>
    /// Message IDs of the target processor's replies: the request's ID plus 0x1000.
    /// </summary>
    public enum A2BResponseID : uint
    {
        A2B_ID_VERSION_RESPONSE = NodeProperties.RALDAREN_A2B_PropertyConstants.RALDAREN_A2B_SOFTWARE_VERSION_NUMBER_RESPONSE
    }

    /// <summary>
    /// Register names logged by the slot reconfiguration during discovery (AD2410.34).
    /// </summary>
    public static class Global
    {
        public const string REG2_BECTL = "REG_A2B_RESPCYCS";
        public const string REG2_CONTROL = "REG_A2B_CONTROL";
    }

    /// <summary>
    /// Texts shared by the IC's messages.
    /// </summary>
    public static class A2BResources
    {
        public const string Warning_Caption = "Warning";
        /// <summary>Peripherals programmed by the PC while the bus is discovered.</summary>
        public const string LocalConfig = "LOCALCONFIG";
        /// <summary>Peripherals programmed per node once discovery is done.</summary>
        public const string NodeConfig = "AFTERDISCOVERY";
    }

    /// <summary>
    /// Texts of the IC's peripheral programming.
    /// </summary>
    public static class AD2410Resources
    {
        public const string FileExt_xml = ".XML";
        public const string FileExt_csv = ".CSV";
        public const string BadAk_Question1 = "The programming file of ";
        public const string BadAK_Question2 = " holds writes without an address increment, which the USBi cannot split. Turn the USBi workaround off and continue?";
    }

    /// <summary>
    /// Text of the bus configuration C file (AD2410.17).
    /// </summary>
    public static class GlobalStringDefines
    {
        public const string PRODUCT_VERSION_SOURCE = "A2B";
        public const string FILE_VERSION_SOURCE = "A2B";

        public const string NEW_LINE = "\r\n";
        public const string TAB = "\t";
        public const string SPACE = " ";
        public const string SPACES_TOW = "  ";
        public const string SPACES_THREE = "   ";
        public const string SEPERATOR = ",";
        public const string TERMINATOR = ";\r\n";
        public const string SECTION_END = "\r\n";
        public const string COMMENT = "\r\n/* Network configurations */\r\n";
        public const string START = "{\r\n\t";
        public const string END = "\r\n};\r\n";
        public const string START_NE = "{ ";
        public const string END_NE = " }";
        public const string END_PERI = "\r\n\t}\r\n";
        public const string OPEN = "[] =\r\n\t{\r\n\t";
        public const string CLOSE = "\r\n\t};\r\n";
        public const string BDD_INSTANCE = "a2b_encoded_network_";
        public const string IF_SET = "\r\n/* Chain configuration */\r\n";
        public const string IF_COMPRESSED = "#define A2B_BCF_COMPRESSED\r\n";
        public const string IF_CHAIN = "#if defined(A2B_BCF_COMPRESSED)\r\n";
        public const string ELSE = "#else\r\n";
        public const string END_IF_CHAIN = "#endif\r\n";
        public const string END_IF = "#endif\r\n";

        public const string STATIC_END = "\r\n";
        public const string STATIC_DEF_END = "\r\n";
        public const string STATIC_START_END = "\r\n";
        public const string STATIC_UNDERSCORE = "_";
        public const string STATIC_ARR_CLOSE = "\r\n};\r\n";
        public const string STATIC_NETS_DECL = "#define A2B_BCD_TYPE\tADI_A2B_BCD\r\n";
        public const string STATIC_BDD_DECL = "#define A2B_BCD_TYPE\tADI_A2B_BDD\r\n";
        public const string STATIC_NODE_PROP_STRUCT = "typedef struct\r\n{\r\n\tconst A2B_BCD_TYPE * const *apNetworkConfig;\r\n\tunsigned int nDefaultBCDIndex;\r\n} ADI_A2B_SUPER_BCD;\r\n";
        public const string STATIC_BDD_DESC = "#define A2B_MAX_BCD\t";
        public const string STATIC_BDD_DECL_ARR = "static const A2B_BCD_TYPE * const aNetworkConfig[A2B_MAX_BCD] =\r\n";
        public const string STATIC_BDD_INST_ARR = "/* One entry per network configuration */\r\n";
        public const string STATIC_ADI_BDD = "&adi_a2b_bdd";
        public const string STATIC_EXTERN_ADI_BDD = "extern const A2B_BCD_TYPE adi_a2b_bdd";
        public const string STATIC_NETS_INSTANCE = "&adi_a2b_network";
        public const string STATIC_EXTERN_NETS_INST = "extern const A2B_BCD_TYPE adi_a2b_network";
        public const string STATIC_DEFAULT_BDD_MARK = "\r\n/* Default network configuration */\r\n";
        public const string STATIC_DEFAULT_BDD_INDEX = "static const unsigned int nDefaultBCDIndex = ";
        public const string STATIC_DEFAULT_BDD_END = ";\r\n";

        public const string STATIC_MASTER_CHAIN_CONFIG_INST = "&a2b_bcf";
        public const string STATIC_MASTER_CHAIN_CONFIG_INDX = "_master_chain_config_";
        public const string STATIC_MASTER_CHAIN_CONFIG_EXTERN_INST = "&a2b_master_chain_config_";
        public const string MASTER_CHAIN_CONFIG_SLAVE_CONTD_ARR = "_slave_node_";
        public const string MASTER_CHAIN_CONFIG_SLAVE_CONTD_IDX = "_";
        public const string STATIC_MASTER_CHAIN_CONFIG_SLAVE_EXTERN_ARR = "&a2b_slave_node_";
        public const string STATIC_MASTER_CHAIN_CONFIG_NODES = "_nodes";
        public const string STATIC_MASTER_CHAIN_CONFIG_DECL_ARR = "static const void * const a2b_master_chain_config[A2B_CHAIN_COUNT] =\r\n";
        public const string STATIC_MASTER_CHAIN_CONFIG_ARR_START = "{\r\n\t";
        public const string STATIC_DEC_CHAIN_CNT = "#define A2B_CHAIN_COUNT\t";
        public const string STATIC_SLAVE_NODE_REF = "";
        public const string STATIC_TARGET_PERI_CONFIG_INST = "&a2b_bcf";
        public const string STATIC_TARGET_PERI_CONFIG_INDX = "_target_peri_config_";
        public const string STATIC_TARGET_PERI_CONFIG_EXTERN_INST = "&a2b_target_peri_config_";
        public const string STATIC_UN_CONNECTED_ARR = "{ 0 }\r\n";

        public const string STATIC_CHAIN_CFG_LABEL = "#ifndef A2B_CHAIN_CONFIG_";
        public const string STATIC_CHAIN_CFG_LABEL_END = "\r\n";
        public const string STATIC_DECL_CHAIN_CFG_ARR = "#define A2B_CHAIN_CONFIG_";
        public const string STATIC_EXTERN_CHAIN_CFG_END = "\r\n";
        public const string STATIC_PERI_CFG_UNITS_ARR_SIZE = "#define A2B_CHAIN_SLAVE_COUNT\t";
        public const string STATIC_CHAIN_CFG_INT = "static const void * const a2b_chain_slaves[A2B_CHAIN_SLAVE_COUNT] =\r\n";
        public const string STATIC_CHAIN_CFG_SLAVE_ARR_START = "{\r\n\t";
        public const string STATIC_CHAIN_CFG_INT_END = "\r\n";

        public const string STATIC_TARGET_PERI_CFG_ARR_DEC = "const a2b_peri_config_t a2b_target_peri_config =\r\n{\r\n";
        public const string STATIC_EXTERN_TARGET_PERI_CFG_ARR_DEC = "extern const a2b_peri_config_t a2b_target_peri_config;\r\n";
        public const string STATIC_TARGET_PERI_CFG_INT = "\t/* Peripherals of the target */\r\n";
        public const string STATIC_PERI_CNT = "\t.nNumPeriDevice = ";
        public const string STATIC_PERI_CNT_END = ",\r\n";
        public const string STATIC_TARGET_PERI_CFG_UNITS_DECL = "\t/* Peripheral list */\r\n";
        public const string STATIC_PERI_CFG_UNITS_DECL = "\t/* Peripheral list */\r\n";
        public const string STATIC_PERI_CFG_UNITS_INT_ARR = "\t.apPeriDevice = ";
        public const string STATIC_PERI_CFG_EXTERN_UNITS_ARR = "};\r\n";
        public const string STATIC_CHAIN_CFG_GROUP_PERI_INT = "\r\n/* Chain ";
        public const string STATIC_GROUP_SEP = ", slave ";
        public const string STATIC_INT_END = " */\r\n";
        public const string STATIC_PERI_CFG_UNIT_ARR = "a2b_slave_peri_config_";
        public const string STATIC_PERI_CFG_UNIT_ARR_END = " =\r\n{\r\n";
        public const string STATIC_EXT_DEC_END = ";\r\n";
        public const string STATIC_PERI_CFG_UNIT_INT = "\t/* Peripherals of the slave */\r\n";
        public const string STATIC_TARGET_PERI_COMMENT = "\r\n/* Peripheral configuration of the target */\r\n";
        public const string STATIC_SLAVE_PERI_COMMENT = "\r\n/* Peripheral configuration of the slave nodes */\r\n";
        public const string STATIC_PERI_CONTENT_END = "\r\n";

        public const string STATIC_HEADER_COMMENT = "/*\r\n";
        public const string STATIC_BS = " * Copyright (c) ";
        public const string STATIC_ALL_RIGHT_RESERVERD = ". All rights reserved.\r\n";
        public const string STATIC_ANALOG_DEVICE = " *\r\n";
        public const string STATIC_SOFT_FI_LE = " * This file is generated by the A2B plug-in.\r\n";
        public const string STATIC_AS_IS = " * It is provided as is, without warranty of any kind.\r\n";
        public const string STATIC_FILE_BANNER = " *\r\n * Bus configuration of the A2B network.\r\n";
        public const string STATIC_DEV_ICES = " *\r\n";
        public const string STATIC_FI_LE = " * Created on:";
        public const string STATIC_VERSION_NUMBER = " * Version number: ";
        public const string STATIC_BCF_VERSION_INFO = " * Bus configuration version: ";
        public const string STATIC_ENSAMBLE_VERSION = " * Plug-in version: ";
        public const string STATIC_SYS_BUILD_VERSION = " * Product version: ";
        public const string STATIC_FW_VERSION = " * File version: ";
        public const string STATIC_HEADER_END = " */\r\n\r\n";
        public const string STATIC_HEADER_NOTE = "/* Generated file: do not edit. */\r\n";
        public const string STATIC_DISABLE_WARN = "#if defined(__GNUC__)\r\n#pragma GCC diagnostic ignored \"-Wmissing-braces\"\r\n#endif\r\n";
        public const string STATIC_AD24xx_BCF = "\r\n/* Bus configuration of the AD24xx transceivers */\r\n";
        public const string STATIC_INCLUDE_SEP = "/*============= I N C L U D E S =============*/\r\n";
        public const string STATIC_REQ_FILE = "#include \"a2b/ctypes.h\"\r\n";
        public const string STATIC_REQ_FILE_NAME = "#include \"adi_a2b_busconfig.h\"\r\n";
        public const string STATIC_HEADER_INCLUDE_END = "\r\n";
        public const string STATIC_BC_WARN_OFF = "\r\n";
    }
}

namespace A2B.NodeProperties
{
    /// <summary>
    /// Destination of the PDM data of an AD243x node, the low two bits of PDMCTL2.
    /// </summary>
    public static class A2B_PDM_DESTINATION_SELECT
    {
        public const byte ADI_PDM_DEST_SEL_Normal = 0;
        public const byte ADI_PDM_DEST_SEL_RR = 1;
        public const byte ADI_PDM_DEST_SEL_Extra = 2;
    }

    // Use codes of the AD243x GPIO pins, as the node's pin-mux settings hold them.
    public enum GPIO0_USAGE : byte { GPIO0_NODE_GPIO, GPIO0_SLOT_INTERRUPT, GPIO0_OTHER_USAGES }
    public enum GPIO1_USAGE : byte { GPIO1_NODE_GPIO, GPIO1_SLOT_INTERRUPT, GPIO1_OTHER_USAGES, GPIO1_AND_INTR_CYCLE }
    public enum GPIO2_USAGE : byte { GPIO2_NODE_GPIO, GPIO2_SLOT_INTERRUPT, GPIO2_OTHER_USAGES, GPIO2_AND_INTR_CYCLE }
    public enum GPIO3_USAGE : byte { GPIO3_NODE_GPIO, GPIO3_SLOT_INTERRUPT, GPIO3_OTHER_USAGES, GPIO3_AND_INTR_CYCLE }
    public enum GPIO4_USAGE : byte { GPIO4_NODE_GPIO, GPIO4_SLOT_INTERRUPT, GPIO4_OTHER_USAGES, GPIO4_AND_INTR_CYCLE }
    public enum GPIO5_USAGE : byte { GPIO5_NODE_GPIO, GPIO5_SLOT_INTERRUPT, GPIO5_OTHER_USAGES, GPIO5_AND_INTR_CYCLE, GPIO5_CHIP_LOCAL }
    public enum GPIO6_USAGE : byte { GPIO6_NODE_GPIO, GPIO6_SLOT_INTERRUPT, GPIO6_OTHER_USAGES, GPIO6_AND_INTR_CYCLE, GPIO6_CHIP_LOCAL }
    public enum GPIO7_USAGE : byte { GPIO7_NODE_GPIO, GPIO7_SLOT_INTERRUPT, GPIO7_OTHER_USAGES }
}

namespace A2B
{
    public partial class AD2410
    {
        /// <summary>Caption of the IC's message boxes.</summary>
        const string PACKAGE_PRODUCT = "A2B";
        /// <summary>Joins the parts of a logged parameter name.</summary>
        const string sA2B_Separator = " ";
        /// <summary>The part protocol a new IC talks over the Aardvark adapter.</summary>
        const string A2BInterfaceAardvark = "I2C";
        /// <summary>The question asked when a critical fault is reported at the master.</summary>
        const string PD_SUPPORT_INDEX_MASTER = "A critical fault was reported at the master. ";
        const string ADD_DISC_SUPPORT_INDEX = "Rediscover the bus?";
    }
}
