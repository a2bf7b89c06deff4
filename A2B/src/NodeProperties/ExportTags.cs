namespace A2B.NodeProperties
{
    /// <summary>
    /// Element, attribute and value names of the node sections and of the stream and tunnel files.
    /// The writer and the reader of each file take the same constant, so export and import agree.
    /// </summary>
    public static class NodeExportTags
    {
        // Keys of the node's export dictionary for the pins that are no SIO pins, and their values.
        public const string GPIO7_PIN = "GPIO7_PIN";
        public const string I2C_PIN = "I2C_PIN";
        public const string SPI_PIN = "SPI_PIN";
        public const string SPI_PIN2 = "SPI_PIN2";
        public const string SPI_PIN3 = "SPI_PIN3";
        public const string ADR0_PIN = "ADR0_PIN";
        public const string ADR1_PIN = "ADR1_PIN";
        public const string A242_LowPowerPin = "A242_LowPowerPin";
        public const string Tag_Control_Bus = "Control_Bus";
        public const string Tag_PDM_Data = "PDM_Data";
        public const string Tag_Yes = "Yes";
        public const string Tag_No = "No";
        public const string Tag_SPI_No = "No";
        public const string Tag_DsClock = "DsClock";
        public const string Tag_UsDataOut = "UsDataOut";
        public const string Tag_CDCode = "CDCode";
        public const string Tag_Control_Clock = "Control_Clock";
        public const string Tag_Control_Clock2 = "Control_Clock2";
        public const string Tag_GPIO4 = "GPIO4";
        public const string Tag_GPIO6 = "GPIO6";
        public const string Tag_MuxIn_1 = "MuxIn_1";
        public const string Tag_Enabled = "Enabled";
        public const string Tag_False = "False";

        // Stream file.
        public const string XML = "xml";
        public const string Attrib_VERSION = "version='1.0' encoding='UTF-8'";
        public const string STREAM_DETAILS = "STREAM_DETAILS";
        public const string HEADER = "HEADER";
        public const string SQGUI_VERSION = "SQGUI_VERSION";
        public const string XML_PROD_VERSION = "XML_PROD_VERSION";
        public const string XML_FILE_VERSION = "XML_FILE_VERSION";
        public const string Attrib_VALUE = "Value";
        public const string Tag_StreamConfigs = "StreamConfigs";
        public const string Tag_SourceStream = "SourceStream";
        public const string Tag_TDM_Stream_Map = "TDM_Stream_Map";
        public const string Tag_TDM_Stream = "TDM_Stream";
        public const string Attrib_StreamID = "StreamID";
        public const string Attrib_StreamName = "StreamName";
        public const string Attrib_SamplingRate = "SamplingRate";
        public const string Attrib_BitsPerSample = "BitsPerSample";
        public const string Attrib_DM0ChannelSlot = "DM0ChannelSlot";
        public const string Attrib_ChannelSkip = "ChannelSkip";
        public const string Attrib_StreamSource = "StreamSource";
        public const string Attrib_StreamSourceNodeID = "StreamSourceNodeID";
        public const string Attrib_NumDestNodes = "NumDestNodes";
        public const string Attrib_DestNodeName = "DestNodeName";
        public const string Attrib_DestNodeID = "DestNodeID";
        public const string Tag_isNegativeSlotEnabled = "isNegativeSlotEnabled";
        public const string STREAM_SCCANNING_ERR_MSG = "Error while scanning the stream file: ";

        // Tunnel file.
        public const string Tag_Tunnel_Details = "Tunnel_Details";
        public const string Attrib_TunnelID = "TunnelID";
        public const string Attrib_TunnelName = "TunnelName";
        public const string Attrib_NumDwnSlot = "NumDwnSlots";
        public const string Attrib_NumUpSlot = "NumUpSlots";
        public const string Attrib_NumMemberNodes = "NumMemberNodes";
        public const string Attrb_MemberNodeName = "MemberNodeName";
        public const string Attrb_MemberNodeID = "MemberNodeID";
    }

    /// <summary>Messages of the stream file import.</summary>
    public static class StreamImportErrorTags
    {
        public const string FILENAME_MSG = "no file name given.";
        public const string INCORRECT_FILENAME_MSG = "The file name is not correct.";
        public const string READ_FILE_ERR_MSG = "Cannot read the file ";
        public const string BAD_FORMAT_MSG_1 = "The format of the file ";
        public const string CLOSE_FILE_MSG = " is not correct, or the file is open in another program.";
        public const string REPLACE_CONFIG_MSG = "This replaces the present configuration. Do you want to go on?";
    }

    /// <summary>Titles of the message boxes.</summary>
    public static class MessageBoxTags
    {
        public const string CONFIRMATION = "Confirmation";
    }

    /// <summary>Column names of the pin I/O mapping table (ExportImportUtility.IO_Mapping_Table).</summary>
    public static class ExportConstants
    {
        // The pin number column, the only integer column of the table.
        public const string DACHANNUM = "IO_PIN_INDEX";
    }

    /// <summary>Messages of the node export.</summary>
    public static class NodeExportUtility
    {
        public const string SCANNING_FILE_ERR_STREAM = "Error while writing the stream file: ";
    }

    /// <summary>
    /// Names in the bus configuration file (BCF) that its import reads and its export writes.
    /// </summary>
    public static class AD2410A
    {
        public const string XML_ROOT_IDENTIFIER = "A2BBusConfigurations";
        public const string XML_START_ELEMENT = "A2BBusConfiguration";
        public const string XML_NODE_VERSION_ATTRIB = "version";
        public const string XML_NODE_NUMBER = "A2BMasterSlaveHeader";
        public const string XML_NUM_MASTERS_ATTRIB = "A2BNumberOfPairedMasters";
        public const string XML_NUM_SLAVES_ATTRIB = "A2BNumberOfSlaves";
        public const string XML_MASTER_NODE_ATTRIB = "A2BMasterInfo";
        public const string XML_NODE_ELEMENT = "NODE_CONFIGURATION";
        public const string XML_NODE_ID_ATTRIB = "NodeID";
        public const string XML_NODE_SRC_ID_ATTRIB = "SrcNodeID";
        // The bus, discovery and peripheral settings are each written as an A2BField element
        // with one attribute; a flag is written as "yes" or "no".
        public const string XML_STANDARD_NODE_TYPE_REF = "A2BField";
        public const string XML_TARGET_NODE_TYPE_REF = "A2BField";
        public const string XML_TRUE = "yes";
        public const string XML_ENABLED = "yes";
    }

    /// <summary>
    /// Names in a node section (NODE_CONFIGURATION) of the BCF, as the cells write it, and where
    /// the AD243x import finds the sections: under A2BMasterInfo the master's comes first and the
    /// slaves' follow in order.
    /// </summary>
    public static class ncd
    {
        public const string NODE_NAME = "Node_Role";
        public const string HIGH_PWR_SWITCH_CFG = "High_Power_Switch_Config";
        public const string MASTER_DEVICE_PART_NO = "Part";
        public const string CLOSE_BRACKET = "]";

        public static class MASTER_
        {
            public const string LOCAL_POWER = "Local_Power";
            public const string XPATH = "//" + AD2410A.XML_MASTER_NODE_ATTRIB + "/" + AD2410A.XML_NODE_ELEMENT;
        }

        public static class SLAVE_
        {
            public const string AUTO_CFG = "Auto_Config";
            public const string XPATH = "//" + AD2410A.XML_MASTER_NODE_ATTRIB + "/" + AD2410A.XML_NODE_ELEMENT + "[";
            // Slave x (from 0) is the section at position x + 2.
            public const string INDEX_CONDITION = "{0} + 2";
        }
    }

    /// <summary>Values and texts of the BCF import.</summary>
    public static class Preferences
    {
        public const string TRUE_STRING = "yes";
        public const string VERSIONSTRING = "version";
        public const string NOT_SUPPORTED = "Not supported: ";
        public const string SLAVENODE = "SLAVE";
        public const string NODE_NAME = "Node_Name";
        public const string DEVICE_PART = "Part";
        // Node_Role of a node section, as the cells write it.
        public const string MASTER_NODE_TYPE = "Master";
        public const string SLAVE_NODE_TYPE = "Slave";

        // Slot sizes of the bus settings, the same for both directions.
        public const string SLOT_SIZE_8 = "8";
        public const string SLOT_SIZE_12 = "12";
        public const string SLOT_SIZE_16 = "16";
        public const string SLOT_SIZE_20 = "20";
        public const string SLOT_SIZE_24 = "24";
        public const string SLOT_SIZE_28 = "28";
        public const string SLOT_SIZE_32 = "32";

        // Bus settings (A2BCommonAttributes).
        public const string DN_SLOT_SIZE_ATTRIB = "A2BDownstreamSlotSize";
        public const string UP_SLOT_SIZE_ATTRIB = "A2BUpstreamSlotSize";
        public const string UP_SLOT_FORMAT_ATTRIB = "A2BUpstreamCompression";
        public const string DN_SLOT_FORMAT_ATTRIB = "A2BDownstreamCompression";
        public const string RR_VALID_ATTRIB = "A2BEnableReduceRate";
        public const string RR_RATE_ATTRIB = "A2BSystemRateDivisionFactor";
        public const string UP_ENABLE_ATTRIB = "A2BEnableUpStreamData";
        public const string DN_ENABLE_ATTRIB = "A2BEnableDownStreamData";
        public const string MASTER_I2C_ADDR_ATTRIB = "A2BMasterI2CAddress";
        public const string BUS_I2C_ADDR_ATTRIB = "A2BBusI2CAddress";

        // Discovery settings (A2BDiscovery).
        public const string DISCOVERY_MODE_ATTRIB = "A2BDiscoveryMode";
        public const string SIMPLE_DISCOVERY_MODE = "A2B_ADVANCED_DISCOVERY";
        public const string MODIFIED_DISCOVERY_MODE = "A2B_MODIFIED_DISCOVERY";
        public const string MAILBOX_DISCOVERY_MODE = "A2B_OPTIMIZED_DISCOVERY";
        public const string DETECT_START_DELAY_ATTRIB = "A2BDiscoveryStartDelay";
        public const string ENABLE_FAULT_DIAG_ATTRIB = "A2BPostDicoveryFaultDetection";
        public const string AUTO_DISC_FOR_IN_DISC_ATTRIB = "A2BInDiscoveryFaultDetection";
        public const string NUM_ATTEMPTS_CRITICAL_ATTRIB = "A2BPostDiscoveryFaultDetectionCriticalAttempts";
        public const string AUTO_DISC_EN_ON_FAULT_ATTRIB = "A2BAutoDiscoveryOnPDFault";
        public const string REDISC_INTERVAL_ATTRIB = "A2BRediscoverySettingsEnable";
        public const string EN_XTALK_FIX_ATTRIB = "A2BEnableXtalkFix";
        public const string EN_PARTIAL_DISC_ATTRIB = "A2BEnablePartialDiscovery";
        public const string A2B_INTERFACE_ATTRIB = "A2BInterface";
        public const string DISCOVERY_REDISC_WAIT_TIME_ATTRIB = "A2BRediscoveryWaitTime";
        public const string MAX_NODE_COUNT_ATTRIB = "A2BNumBusyI2C";
    }

    /// <summary>Names of the peripherals on the target's I2C and SPI buses in the BCF (A2BBusyI2CInfos).</summary>
    public static class Ad2413xCtrlSpi
    {
        public const string USE_I2C_ATTRIB = "A2BBusyI2CInUse";
        public const string I2C_ADDR_ATTRIB = "A2BI2CAddress";
        public const string USE_SPI_ATTRIB = "A2BBusySPIInUse";
        public const string CSB_ADDR_ATTRIB = "A2BI2CPeriDevAddress";
        public const string DEV_TYPE_ATTRIB = "A2BDeviceType";
        public const string HOST_PERI_DEV_TYPE = "A2B_AUDIO_HOST";
        public const string SOURCE_PERI_DEV_TYPE = "A2B_I2S_TRANSMITTER";
        public const string SINK_PERI_DEV_TYPE = "A2B_AUDIO_SINK";
        public const string SOURCESINK_PERI_DEV_TYPE = "A2B_AUDIO_SOURCE_SINK";
        public const string UNSUPPORTED_PERI_DEV_TYPE = "A2B_AUDIO_UNKNOWN";
        public const string TX0_PIN_ATTRIB = "A2BTx0PinInUse";
        public const string RX0_PIN_ATTRIB = "A2BRx0PinInUse";
        public const string TX1_PIN_ATTRIB = "A2BTx1PinInUse";
        public const string RX1_PIN_ATTRIB = "A2BRx1PinInUse";
        public const string NUM_TX0_ATTRIB = "A2BI2CNumTxLocalch0";
        public const string NUM_RX0_ATTRIB = "A2BI2CNumRxLocalch0";
        public const string NUM_TX1_ATTRIB = "A2BI2CNumTxLocalch1";
        public const string NUM_RX1_ATTRIB = "A2BI2CNumRxLocalch1";
        public const string PROG_ATTRIB = "A2BI2CProgramFileInclude";
        public const string FILE_NAME_ATTRIB = "A2BI2CProgrammingFile";
    }
}
