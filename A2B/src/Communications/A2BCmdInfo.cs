/*
 * Holds the fixed texts shared by the ROM command list: operation and command names, two-digit hex
 * opcodes, format and separator strings, the CSV header and split pattern, the XML names and the
 * message texts. It also holds the SPI command kind enum and the sequence window's file extension
 * and dialog filter. Every member is a const or an enum value, so code that refers to them gets
 * the values built in when it compiles and must be rebuilt after any change here.
 */
namespace Communications
{
    /// <summary>
    /// The names and texts of the ROM command list: the operations AddCommand takes, the commands
    /// it records, the XML and CSV layout written and read by ROMGenerate, and the ROM opcodes.
    /// </summary>
    public static class A2BCmdInfo
    {
        /// <summary>
        /// sConst is nested, so callers write A2BCmdInfo.sConst.Name. The groups below only share a
        /// class and do not depend on one another.
        /// </summary>
        public static class sConst
        {
            // Operations handed to ROMInfo.AddCommand and written in the CSV command column.
            public const string CsvOpWrite = "Write";
            public const string CsvOpRead = "Read";
            public const string CsvOpDelay = "Delay";
            /// <summary>
            /// AddOpCustom and CmdCustom below differ only in the case of the first letter, so only
            /// a case-sensitive comparison tells the operation text from the recorded command.
            /// </summary>
            public const string AddOpCustom = "Comment";

            // Commands recorded in CommandInfo.Command and written as the action's instruction.
            public const string CmdWrite = "writeXbytes";
            public const string CmdRead = "read";
            public const string CmdDelay = "delay";
            public const string CmdCustom = "comment";
            public const string CmdWriteOther = "writeSafeload";
            public const string CmdEnd = "end";
            public const string CmdNoOp = "NOOP";
            public const string CmdPllWait = "pllwait";
            public const string CmdPoll = "writeSingle";

            // ROM opcodes, in the order of ROMGenerate.Commands.
            public const string ZeroByte = "00";
            /// <summary>
            /// Opcodes are two hex digits as text, counting up from 01. ZeroByte and PadByte are
            /// the lowest and highest byte values.
            /// </summary>
            public const string OpWrite = "01";
            public const string OpDelay = "02";
            public const string OpNoOp = "03";
            public const string OpPllWait = "04";
            public const string OpPoll = "05";
            public const string PadByte = "FF";
            public const string InvalidHexByte = "";
            public const string ZeroDigit = "0";

            public const string I2CInterface = "I2C";
            public const string SpiInterface = "SPI";
            public const string InitModeType = "Mode 0";

            // Number formats and separators.
            public const string HexPrefix = "0x";
            public const string HexFormat = "X";
            /// <summary>
            /// HexFormatStart and HexFormatEnd are the two halves of a composite format item.
            /// Joined around a digit count, as HexFormatStart + "4" + HexFormatEnd, they give
            /// {0:X4}, which prints 26 as 001A.
            /// </summary>
            public const string HexFormatStart = "{0:X";
            public const string HexFormatEnd = "}";
            /// <summary>
            /// AddressFormat has no width, so 26 prints as 1A and 4096 as 1000 with no padding.
            /// HexFormat is the same specifier alone, as taken by ToString.
            /// </summary>
            public const string AddressFormat = "{0:X}";
            public const string DataSeparator = " ";
            /// <summary>
            /// DataSeparatorAlt is a carriage return, a newline and two tabs. The three strip and
            /// replace strings below are its distinct characters, one each.
            /// </summary>
            public const string DataSeparatorAlt = "\r\n\t\t";
            /// <summary>
            /// Matches each run of characters that are not ASCII letters or digits. A regex split
            /// of "0x12, 0x34" therefore gives 0x12 and 0x34, because the comma and space form one
            /// run and the x stays inside each token. A leading separator yields an empty first
            /// token.
            /// </summary>
            public const string DataSeparatorPattern = @"[^a-zA-Z0-9]+";
            public const string DataStripFirst = "\r";
            public const string DataStripSecond = "\t";
            public const string DataReplaceFrom = "\n";
            /// <summary>
            /// A DataSeparator followed by the text of a zero byte.
            /// </summary>
            public const string LutLineSuffix = " 00";

            // CSV layout.
            public const string CsvHeader = "7-bit Device Addr, Command, Addr width, Reg Sub-Addr (Hex), Reg Name, Data Width, Data Count (Num Bytes), Data (Hex), Addr Incrmnt";
            /// <summary>
            /// Matches only commas that have an even number of double quotes after them up to the
            /// end of the line, which are the commas outside quoted fields. For a,"b,c",d it gives
            /// a, "b,c" and d, with the quotes kept.
            /// </summary>
            public const string CsvSplitPattern = ",(?=(?:[^\"]*\"[^\"]*\")*(?![^\"]*\"))";
            /// <summary>
            /// CsvHeader splits at this separator into nine column names, none of them quoted.
            /// </summary>
            public const string CsvSeparator = ",";
            /// <summary>
            /// CsvSeparator followed by HexPrefix.
            /// </summary>
            public const string CsvWidthSeparator = ",0x";

            // XML layout.
            public const string XmlPiName = "xml";
            /// <summary>
            /// Written as a processing instruction, XmlPiName and XmlPiText give the declaration
            /// &lt;?xml version='1.0' standalone='no'?&gt;.
            /// </summary>
            public const string XmlPiText = "version='1.0' standalone='no'";
            /// <summary>
            /// XML names are case-sensitive, so a file is only read back under the exact spelling
            /// used here, for example instr and not Instr.
            /// </summary>
            public const string RootElement = "ROM";
            public const string RootDeviceAddressAttr = "IC_Address";
            public const string RootAddressWidthAttr = "Address_byte_length";
            public const string ModeElement = "page";
            public const string ModeTypeAttr = "modetype";
            public const string ActionElement = "action";
            public const string CommandAttr = "instr";
            public const string ByteLengthAttr = "len";
            public const string AddressIncrementAttr = "AddrIncr";
            public const string AddressWidthAttr = "addr_width";
            public const string DataWidthAttr = "data_width";
            public const string AddressAttr = "addr";
            public const string I2CAddressAttr = "i2caddr";
            public const string CellNameAttr = "CellName";
            public const string ParamNameAttr = "ParamName";
            public const string DataAttr = "dataVal";
            public const string CommInterfaceAttr = "CommInterface";
            public const string SpiCmdAttr = "SpiCmd";
            public const string SpiCmdWidthAttr = "SpiCmdWidth";
            public const string VersionElement = "Version_Info";
            public const string AddonVersionElement = "A2BDLL_Version";
            public const string StackVersionElement = "A2BStackDLL_Version";
            public const string StudioVersionElement = "SigmaStudio_Version";
            public const string VersionAttr = "Version";

            // Messages.
            public const string CsvReadErrorPrefix = "Exception occured at line# ";
            /// <summary>
            /// With a line number between them, the two CSV read texts read "Exception occured at
            /// line# 3 while opening the file." followed by a newline.
            /// </summary>
            public const string CsvReadErrorMiddle = " while opening the file.\n";
            public const string CsvWriteErrorPrefix = "Exception occured while saving the file in .csv format.\n";
            public const string XmlReaderNullMessage = "No file!!";
            public const string XmlReaderErrorMessage = "No file!!";
            public const string XmlReadErrorPrefix = "File Open Error!! \n Could not find file '";
            /// <summary>
            /// XmlReadErrorPrefix and XmlReadErrorSuffix wrap a file name in single quotes, as in
            /// Could not find file 'x.xml'.
            /// </summary>
            public const string XmlReadErrorSuffix = "'.";
            public const string XmlReadErrorCaption = "Error";
            public const string ConvertErrorSuffix = "Invalid Address";
        }
    }

    /// <summary>
    /// Which part of an SPI command SPICmd gives: the A2B command, the custom command, or both.
    /// </summary>
    public enum ADI_A2B_SPICMD_TYPE
    {
        /// <summary>
        /// The members take the implicit values 0, 1 and 2 in this order, so inserting a member
        /// shifts every value stored or compared as a number.
        /// </summary>
        CMD_TYPE_A2B_ONLY,
        CMD_TYPE_CUSTOM_ONLY,
        CMD_TYPE_COMBINED
    }

    /// <summary>
    /// File names used by the sequence window.
    /// </summary>
    public static class A2BUtilities
    {
        /// <summary>
        /// Upper case, while the filter in SR lists *.xml. Windows file names ignore case, but an
        /// ordinal string comparison does not.
        /// </summary>
        public const string DefaultExtension = ".XML";
    }
}

namespace Communications
{
    /// <summary>
    /// Texts of the sequence window.
    /// </summary>
    internal static class SR
    {
        /// <summary>
        /// A file dialog filter made of description and pattern pairs separated by bars. There are
        /// two pairs, so FilterIndex 1 selects XML and 2 selects CSV.
        /// </summary>
        internal const string A2BFilter = "XML file (*.xml)|*.xml|Delimited .csv file (*.csv)|*.csv";
    }
}
