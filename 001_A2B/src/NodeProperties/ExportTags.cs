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
        public const string XML_STANDARD_NODE_TYPE_REF = "StandardNodeTypeRef";
        public const string XML_TARGET_NODE_TYPE_REF = "TargetNodeTypeRef";
        public const string XML_TRUE = "true";
        public const string XML_ENABLED = "enabled";
    }
}
