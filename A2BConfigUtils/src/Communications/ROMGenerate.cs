/*
 * Converts I2C command sequences between CSV rows, XML page files and a flat list of hex byte
 * strings for a ROM image. Commands that are parsed or added become CommandInfo entries grouped
 * into ROMInfo pages, and every page is appended to the shared filevalues list, which both writers
 * walk in order. ReadXmlFile also encodes each page's actions into _RomContents as opcode and
 * operand bytes and pads pages to three-byte words. From the per-page byte totals it then assigns
 * each page a start and end ROM address. The readers append to filevalues rather than replacing
 * it, so reading several files, or reading after the list-taking constructor, accumulates pages.
 */
namespace Communications
{
    using Analog.Logging;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Xml;
    using A2BConfigUtils;

    /// <summary>
    /// This class generates a '.csv file' or '.xml file'.
    /// </summary>
    public class ROMGenerate
    {
        /// <summary>
        /// One page of commands. ModeType labels the page, and Commands keeps the order in which
        /// commands are read or added, which is also the order the writers emit them in. Only
        /// ReadXmlFile sets the two ROM addresses, after all pages of a file have been read.
        /// </summary>
        public class ROMInfo
        {
            #region Public Fields

            public List<CommandInfo> Commands = new List<CommandInfo>();
            public string ModeType;
            public int StartRomAddress;
            public int EndRomAddress;

            #endregion Public Fields

            #region Public Methods

            /// <summary>
            /// Builds one command from a register package and appends it to Commands. The byte
            /// length counts the register address bytes plus every value byte, and the values are
            /// grouped into words of nDataWidth bytes written as space-separated hex. Write, Read,
            /// Delay and Comment map to the lower-case instruction names the writers switch on. Any
            /// other operation name stays as given, because the constructor already stored it.
            /// </summary>
            public void AddI2CCommand(string Operation, Analog.BaseLib.IC.Package Pack, int nDataWidth,string cellName)
            {
                CommandInfo Command = new CommandInfo(Operation);
                // The package address is shifted right by one, so 0xD0 becomes 0x68.
                Command.I2CAddress = (uint)(Pack.deviceAddress >> 1);
                Command.Address = Pack.address;
                Command.AddressWidth = Pack.RegisterByteLength;
                // Example: 4 value bytes behind a 2-byte register address give 6.
                Command.ByteLenght = Pack.values.Length + Command.AddressWidth;
                Command.CellName = cellName;
                Command.DataWidth = nDataWidth;
                Command.ParamName = Pack.parameterName;
                Command.AddressIncrement = (uint)Pack.ReadBackAddress;

                // The values must come in whole words: if values.Length is not a multiple of
                // nDataWidth, the inner loop indexes past the end of the array and throws.
                for (int i = 0; i < Pack.values.Length; i += nDataWidth)
                {
                    uint Data = 0;
                    // Bytes are packed big-endian, because the shift follows every byte except the
                    // last, which leaves the first byte highest: 0x12, 0x34 at width 2 give
                    // 0x1234.
                    for (int j = 0; j < nDataWidth; j++)
                    {
                        byte Word = Pack.values[i + j];
                        Data |= Word;
                        if (j < nDataWidth - 1)
                            Data <<= 8;
                    }

                    // A space follows every word except the last, so 12 34 56 78 at width 2
                    // becomes "1234 5678". Each word is zero-padded to nDataWidth*2 hex digits, so
                    // 0x05 at width 2 prints as 0005.
                    if (i < Pack.values.Length-nDataWidth)
                    {
                        Command.Data += String.Format("{0:X" + (nDataWidth * 2).ToString() + "}", Data) + " ";
                    }
                    else
                    {
                        Command.Data += String.Format("{0:X" + (nDataWidth * 2).ToString() + "}", Data);
                    }
                   
                }
                switch(Operation)
                {
                    case "Write":
                        Command.Command = "writeXbytes";
                        break;
                    case "Read":
                        Command.Command = "read";
                        break;
                    case "Delay":
                        Command.Command = "delay";
                        break;
                    case "Comment":
                        Command.Command = "comment";
                        break;
                }

                Commands.Add(Command);
            }

            #endregion Public Methods

            #region Internal Classes

            /// <summary>
            /// One instruction of a page. The encoder in ReadXmlFile and both writers switch on the
            /// name stored in Command. ByteLenght counts the address bytes plus the data count, and
            /// Data holds the data as hex text separated by spaces. AddressWidth defaults to 2 and
            /// AddressIncrement to 1 unless a parser overrides them.
            /// </summary>
            public class CommandInfo
            {
                #region Public Fields

                public string CellName = "";
                public int AddressWidth = 2;
                public uint Address;
                public uint I2CAddress;
                public int DataWidth;
                public string Data = "";
                public int ByteLenght;
                public string Command = "";
                public int PageBytes;
                public string ParamName = "";
                public uint AddressIncrement = 1;

                #endregion Public Fields

                #region Public Constructors

                /// <summary>
                /// Stores the instruction name unchanged; AddI2CCommand and ReadCsvFile map
                /// operation words to instruction names themselves.
                /// </summary>
                public CommandInfo(string cmdName)
                {
                    Command = cmdName;
                }

                #endregion Public Constructors
            }
            #endregion Internal Classes
        }

        #region Private Fields

        private string romfilename;
        private Hashtable _cellinfo;

        /// <summary>
        /// The page ReadXmlFile is filling: it is replaced at each page start element and appended
        /// to filevalues at the page end element. ReadCsvFile uses a local page of its own instead.
        /// </summary>
        private ROMInfo RI;
        /// <summary>
        /// Encoded ROM bytes as hex strings, one entry per byte. It is reset once per ReadXmlFile
        /// call, so it accumulates across every page of one file.
        /// </summary>
        private List<String> _RomContents;
        /// <summary>
        /// Length of _RomContents at the end of each page of the last XML file read. These are
        /// running totals rather than per-page sizes: pages of 9 and 6 bytes record 9 and 15.
        /// </summary>
        public List<int> Bytes_per_Page;
        /// <summary>
        /// Position of the current action within its page, reset at each page start; it indexes
        /// RI.Commands to fetch the command that was just added.
        /// </summary>
        Int32 _ActionIndex;


        /// <summary>
        /// Opcode values of the ROM encoding. ReadXmlFile writes the same numbers as the literal
        /// hex strings 00 to 05 rather than reading this enum.
        /// </summary>
        enum Commands
        {
            end = 0,
            writeXbytes,
            delay,
            NOOP,
            pllwait,
            writeSingle
        }

        #endregion Private Fields

        #region Public Constructors

        public ROMGenerate()
        {
        }
        /// <summary>
        /// Keeps the caller's list itself as filevalues, so later reads append pages to it and the
        /// writers emit its pages. Every consumer casts its items to ROMInfo.
        /// </summary>
        public ROMGenerate(ArrayList theModes)
        {
            filevalues = theModes;
        }
        #endregion Public Constructors

        #region Public Properties
        /// <summary>
        /// Returns the live list, not a copy; both writers iterate it, so changes made through it
        /// change what they write.
        /// </summary>
        public ArrayList Filvals
        {
            get
            {
                return filevalues;
            }
        }

        /// <summary>
        /// After each XML page, holds the number of pages in filevalues at that point, which is the
        /// 1-based position of that page: three pages read into an empty list give 1, 2 and 3.
        /// </summary>
        public ArrayList LUTValues
        {
            get
            {
                return LUTvalues;
            }
        }

        public String ROMFileName
        {
            get
            {
                return romfilename;
            }
        }

        public Hashtable CellInfo
        {
            get { return _cellinfo; }
            set { _cellinfo = value; }
        }

        #endregion Public Properties

        #region Private Fields

        /// <summary>
        /// Created when the object is constructed; the list-taking constructor then replaces it
        /// with the caller's list.
        /// </summary>
        private ArrayList filevalues = new ArrayList();
        private ArrayList LUTvalues = new ArrayList();

        #endregion Private Fields

        #region Public Methods

        /// <summary>
        /// This function reads '.csv file'.
        /// </summary>
        /// <param name="csvfile">'.csv file'</param>
        public bool ReadCsvFile(string csvfile, uint nPeriI2CAddr)
        {
            // Parses a CSV command table into a single page labelled Mode 0 and appends it to
            // filevalues. The columns are device address, command, address width, register
            // address, name, data width, data count, data and address increment. Numeric columns
            // are read as hex when they contain 0x and as decimal otherwise. If a row fails to
            // parse, the rows before it are kept, the page is still appended and false is
            // returned.
            bool bSucess = true;
            StreamReader myFile = new StreamReader(csvfile);
            ROMInfo RI = new ROMInfo();
            RI.ModeType = "Mode 0";
            string myLine = myFile.ReadLine();   // To skip title line
            // Splits on commas followed by an even number of double quotes, which means commas
            // outside quoted text: a,"b,c",d gives three fields, and the quote characters are
            // kept.
            Regex r = new Regex(",(?=(?:[^\"]*\"[^\"]*\")*(?![^\"]*\"))");
            string[] sFields = r.Split(myLine);
            try
            {
                while ((myLine = myFile.ReadLine()) != null)
                {
                    sFields = r.Split(myLine);
                    string cmd = "";
                    // Only the exact words Read and Delay are recognized. Any other command text,
                    // including Write, becomes writeXbytes.
                    if (sFields[1] == "Read")
                    {
                        cmd = "read";
                    }
                    else if (sFields[1] == "Delay")
                    {
                        cmd = "delay";
                    }
                    else
                    {
                        cmd = "writeXbytes";
                    }
                    ROMInfo.CommandInfo Command = new ROMInfo.CommandInfo(cmd);
                    // A value of 255 means no override, so the address comes from column 0 and is
                    // used as written, without the shift applied to the ROM element in XML. Any
                    // other value replaces the address of every row.
                    if (nPeriI2CAddr != 255)
                    {
                        Command.I2CAddress = nPeriI2CAddr;
                    }
                    else
                    {
                        // Convert.ToUInt32 with base 16 accepts the 0x prefix, so 0x68 and 104
                        // both give 104.
                        Command.I2CAddress = sFields[0].Contains("0x") ? Convert.ToUInt32(sFields[0], 16) : uint.Parse(sFields[0]);
                    }
                    // The address width, register address and data width follow the same
                    // hex-or-decimal rule. A non-number here, or a non-Read row with fewer than
                    // eight columns, ends reading through the catch below.
                    Command.AddressWidth = sFields[2].Contains("0x") ? Convert.ToInt32(sFields[2], 16) : int.Parse(sFields[2]);
                    Command.Address = sFields[3].Contains("0x") ? Convert.ToUInt32(sFields[3], 16) : uint.Parse(sFields[3]);
                    Command.ParamName = sFields[4];
                    Command.DataWidth = sFields[5].Contains("0x") ? Convert.ToInt32(sFields[5], 16) : int.Parse(sFields[5]);
                    int nDataCount = sFields[6].Contains("0x") ? Convert.ToInt32(sFields[6], 16) : int.Parse(sFields[6]);
                    // The data count plus the address bytes: 4 data bytes behind a 2-byte register
                    // address give 6.
                    Command.ByteLenght = nDataCount + Command.AddressWidth;
                    // Read rows carry no data, so their Data stays empty and column 7 may be
                    // absent.
                    if (sFields[1] != "Read")
                    {
                        String s = sFields[7].Replace("0x", "");
                        // Removes 0x prefixes and then turns every run of other non-alphanumeric
                        // characters into one space: "0x12, 0x34;0x56" becomes "12 34 56".
                        Command.Data = Regex.Replace(s, @"[^a-zA-Z0-9]+", " ", RegexOptions.Compiled);
                    }

                    // The increment column is optional: a missing column or unparsable text sets 0
                    // rather than failing the row.
                    try
                    {
                        Command.AddressIncrement = sFields[8].Contains("0x") ? Convert.ToUInt32(sFields[8], 16) : uint.Parse(sFields[8]);
                    }
                    catch
                    {
                        Command.AddressIncrement = 0;
                    }

                    RI.Commands.Add(Command);
                }
            }
            catch (Exception e)
            {
                bSucess = false;
                SigmaMessageBox.Show("Exception occured at line# " + (RI.Commands.Count + 2) + " while opening the file.\n" + e.Message);
            }
            // The page is appended even after a parse error, so a partial page reaches the
            // writers.
            filevalues.Add(RI);
            myFile.Close();
            return bSucess;
        }
        public bool ReadXmlFile(string xmlfile, uint nPeriI2CAddr,ref bool addrIncrAvailable)
        {
            // Reads a ROM XML file page by page. Each page element starts a ROMInfo, and each
            // action becomes a CommandInfo that is encoded into _RomContents straight away. Each
            // page end pads the bytes, records the running total and appends the page to
            // filevalues. After the walk, the pages of this file receive ROM address ranges.
            bool bSucess = true;
            XmlTextReader xmlReader = new XmlTextReader(xmlfile);
            // With no resolver, the reader does not fetch external DTDs or entities.
            xmlReader.XmlResolver = null;
            // Defaults for when the ROM element gives no IC_Address or Address_byte_length.
            // nAddressWidth also supplies each action's default address width and the length of
            // writeSingle.
            uint icaddr = 0;
            int nAddressWidth = 2;
            // Starts true and is cleared when a non-delay action has a missing or unparsable
            // AddrIncr. The finally step sets it back to true unless some action had a len above
            // 64, so the caller sees false only when both happen.
            addrIncrAvailable = true;
            bool ramdump = false;
            try
            {
                if (xmlReader == null)
                {
                    SigmaMessageBox.Show("No file!!");
                }
            }
            catch
            {
                SigmaMessageBox.Show("No life!!");
            }
            try
            {
                Int32 nPageByteCount = 0;
                string[] sHexBytes = new string[2];

                // Reset once per call, not per page, which is why the totals in Bytes_per_Page are
                // cumulative within this file.
                _RomContents = new List<String>();
                Bytes_per_Page = new List<Int32>();
                try
                {
                    while (xmlReader.Read())
                    {
                        xmlReader.MoveToElement();
                        if (xmlReader.Name == "ROM" && xmlReader.NodeType == XmlNodeType.Element)
                        {
                            if(xmlReader.GetAttribute("IC_Address") != null)
                            {
                                // The IC_Address of the ROM element is shifted right by one, so
                                // 208 gives 104; an action's own i2caddr attribute is not shifted.
                                icaddr = uint.Parse(xmlReader.GetAttribute("IC_Address")) >> 1;
                            }
                            if (xmlReader.GetAttribute("Address_byte_length") != null)
                            {
                                nAddressWidth = Int32.Parse(xmlReader.GetAttribute("Address_byte_length"));
                            }
                        }
                        // Start of a page: a fresh ROMInfo replaces the field, and the action
                        // index and the byte counter restart at zero.
                        if (xmlReader.Name == "page" && xmlReader.NodeType == XmlNodeType.Element)
                        {
                            RI = new ROMInfo();
                            RI.ModeType = xmlReader.GetAttribute("modetype");
                            _ActionIndex = 0;
                            nPageByteCount = 0;
                        }
                        ROMInfo.CommandInfo Command = null;
                        if (xmlReader.Name == "action" && xmlReader.NodeType == XmlNodeType.Element)
                        {
                            // The instr attribute is stored unchanged, and bytes are emitted only
                            // for the names the switch below knows. Read, comment or unknown names
                            // are added to the page but produce no ROM bytes.
                            Command = new ROMInfo.CommandInfo(xmlReader.GetAttribute("instr"));
                            RI.Commands.Add(Command);
                            if(xmlReader.GetAttribute("len") != null)
                            {
                                Command.ByteLenght = Int32.Parse(xmlReader.GetAttribute("len"));
                            }
                            else
                            {
                                // if not specified (i.e. single reg write instruction, length = 1(data byte) + addr width
                                if (Command.Command == "writeSingle")
                                {
                                    // A single-register write carries one data byte, so with
                                    // 2-byte addresses its length is 3.
                                    Command.ByteLenght = nAddressWidth + 1;
                                }
                                else // len can be 0 only for single register write i.e. instr = writeSingle
                                {
                                    // Zero marks the length as unknown; it is filled in from the
                                    // data token count once the data has been read.
                                    Command.ByteLenght = 0;
                                }
                            }

                            // Any action longer than 64 bytes marks the file as a RAM dump, which
                            // stops the finally step from resetting a cleared addrIncrAvailable.
                            if(Command.ByteLenght > 64)
                                ramdump = true;

                            try
                            {
                                // A missing AddrIncr clears addrIncrAvailable for every
                                // instruction except delays. A value that does not parse as an
                                // unsigned decimal clears it for any instruction.
                                if(xmlReader.GetAttribute("AddrIncr") != null)
                                {
                                    Command.AddressIncrement = uint.Parse(xmlReader.GetAttribute("AddrIncr"));
                                }
                                else
                                {
                                    Command.AddressIncrement = 0;
                                    if (!Command.Command.Contains("delay") )
                                        addrIncrAvailable = false;
                                 }
                            }
                            catch
                            {
                                Command.AddressIncrement = 0;
                                addrIncrAvailable = false;
                            }

                            try
                            {
                                // addr_width overrides the ROM-wide width. Unparsable text falls
                                // back to 2, not to the ROM-wide value.
                                if(xmlReader.GetAttribute("addr_width") != null)
                                {
                                    Command.AddressWidth = Int32.Parse(xmlReader.GetAttribute("addr_width"));
                                }
                                else
                                {
                                    Command.AddressWidth = nAddressWidth;
                                }
                            }
                            catch
                            {
                                Command.AddressWidth = 2;
                            }

                            try
                            {
                                // The data width defaults to 1 byte both when the attribute is
                                // absent and when it cannot be parsed.
                                if(xmlReader.GetAttribute("data_width")!= null)
                                {
                                    Command.DataWidth = Int32.Parse(xmlReader.GetAttribute("data_width"));
                                }
                                else
                                {
                                    Command.DataWidth = 1;
                                }
                            }
                            catch
                            {
                                Command.DataWidth = 1;
                            }

                            // The I2C address is taken from, in order, a caller override other
                            // than 255, then the action's i2caddr as written, then the shifted
                            // IC_Address of the ROM element. That last value is 0 if no IC_Address
                            // was seen.
                            if (nPeriI2CAddr != 255)
                            {
                                Command.I2CAddress = nPeriI2CAddr;
                            }
                            else  if (xmlReader.GetAttribute("i2caddr")!= null)
                            {
                                Command.I2CAddress = uint.Parse(xmlReader.GetAttribute("i2caddr"));
                            }
                            else
                            {
                                Command.I2CAddress = icaddr;
                            }

                            String addr = xmlReader.GetAttribute("addr");
                            if (xmlReader.GetAttribute("addr")!= null)
                            {
                                // Addresses are decimal here, and the writers emit them with
                                // ToString, so the files they write read back unchanged.
                                Command.Address = uint.Parse(xmlReader.GetAttribute("addr"));
                            }
                            else
                            {
                                Command.Address = 0;
                            }

                            if (xmlReader.GetAttribute("CellName") != null)
                            {
                                Command.CellName = xmlReader.GetAttribute("CellName");
                            }

                            if (xmlReader.GetAttribute("ParamName") != null)
                            {
                                Command.ParamName = xmlReader.GetAttribute("ParamName");
                            }

                            // Data comes from the dataVal attribute if present, otherwise from the
                            // element's text. An action with neither gets "0", which the encoder
                            // emits as a single data entry.
                            if (xmlReader.GetAttribute("dataVal")!= null)
                            {
                                Command.Data =  xmlReader.GetAttribute("dataVal");
                            }
                            else
                            {
                                string data = xmlReader.ReadString();
                                if (data.Length == 0)
                                {
                                    Command.Data = "0";
                                }
                                else
                                {
                                    Command.Data = data;
                                }
                            }

                            string[] sDataTokens;
                            // The length is derived from the data: "12 34 56" splits into 3
                            // tokens, so with a 2-byte address the length is 5. Empty tokens are
                            // not removed, so doubled spaces add to the count.
                            if(Command.ByteLenght == 0)
                            {
                                sDataTokens = Command.Data.Split(new string[] { " ", "\r\n\t\t" }, System.StringSplitOptions.None);
                                    Command.ByteLenght = Command.AddressWidth + sDataTokens.Length;
                            }

                            // _ActionIndex equals the number of actions already in this page, so
                            // this fetches the command just added. The index must advance once per
                            // action, as it does below.
                            Command = RI.Commands[_ActionIndex];
                            // Encodes the action as hex byte strings, using the same opcode values
                            // as the Commands enum: end 00, writeXbytes 01, delay 02, NOOP 03,
                            // pllwait 04, writeSingle 05.
                            switch (Command.Command)
                            {
                                case "end":
                                    _RomContents.Add("00");
                                    nPageByteCount++;
                                    break;
                                // The layout is the opcode, the I2C address in two bytes, the
                                // address width in two, the register address in AddressWidth
                                // bytes, the data width in two, the length in two, and then the
                                // data. Example: I2C 0x68, width 2, address 0x1234, data width 1,
                                // length 4 and data "AB CD" give 01 00 68 00 02 12 34 00 01 00 04
                                // AB CD, thirteen entries.
                                case "writeXbytes":
                                    _RomContents.Add("01");
                                    nPageByteCount++;
                                    sHexBytes = ConvertInttoHexString((int)Command.I2CAddress);
                                    _RomContents.Add(sHexBytes[0]);
                                    _RomContents.Add(sHexBytes[1]);
                                    nPageByteCount += 2;
                                    sHexBytes = ConvertInttoHexString(Command.AddressWidth);
                                    _RomContents.Add(sHexBytes[0]);
                                    _RomContents.Add(sHexBytes[1]);
                                    nPageByteCount += 2;
                                    // The width-padded conversion returns at least two entries, so
                                    // the first two are always written and widths 3 and 4 add the
                                    // rest. A 1-byte address still takes two entries: 00 and its
                                    // byte.
                                    sHexBytes = ConvertInttoHexString((int)Command.Address,Command.AddressWidth);
                                    _RomContents.Add(sHexBytes[0]);
                                    _RomContents.Add(sHexBytes[1]);
                                    nPageByteCount += 2;
                                    if (Command.AddressWidth == 3)
                                    {
                                        _RomContents.Add(sHexBytes[2]);
                                        nPageByteCount += 1;
                                    }
                                    if (Command.AddressWidth == 4)
                                    {
                                        _RomContents.Add(sHexBytes[2]);
                                        _RomContents.Add(sHexBytes[3]);
                                        nPageByteCount += 2;
                                    }

                                    sHexBytes = ConvertInttoHexString(Command.DataWidth);
                                    _RomContents.Add(sHexBytes[0]);
                                    _RomContents.Add(sHexBytes[1]);
                                    nPageByteCount += 2;
                                    sHexBytes = ConvertInttoHexString(Command.ByteLenght);
                                    _RomContents.Add(sHexBytes[0]);
                                    _RomContents.Add(sHexBytes[1]);
                                    nPageByteCount += 2;
                                    // Empty tokens from repeated separators are skipped in this
                                    // loop.
                                    sDataTokens = Command.Data.Split(new string[] { " ", "\r\n\t\t" }, System.StringSplitOptions.None);
                                    for (int i = 0; i < sDataTokens.Length; i++)
                                    {
                                        String str = sDataTokens[i];
                                        if (str != "")
                                        {
                                            // Wider data tokens are parsed as hex and split again
                                            // into DataWidth bytes: "1234" at width 2 gives 12 and
                                            // 34, and "5" at width 3 gives 00 00 05. Widths other
                                            // than 2 to 4 add nothing here.
                                            if (Command.DataWidth != 1)
                                            {
                                                int nDataValue = Convert.ToInt32("0x" + str, 16);
                                                sHexBytes = ConvertInttoHexString(nDataValue, Command.DataWidth);
                                                if (Command.DataWidth == 2)
                                                {
                                                    _RomContents.Add(sHexBytes[0]);
                                                    _RomContents.Add(sHexBytes[1]);
                                                    nPageByteCount = nPageByteCount + 2;
                                                }
                                                else if (Command.DataWidth == 3)
                                                {
                                                    _RomContents.Add(sHexBytes[0]);
                                                    _RomContents.Add(sHexBytes[1]);
                                                    _RomContents.Add(sHexBytes[2]);
                                                    nPageByteCount = nPageByteCount + 3;
                                                }
                                                else if (Command.DataWidth == 4)
                                                {
                                                    _RomContents.Add(sHexBytes[0]);
                                                    _RomContents.Add(sHexBytes[1]);
                                                    _RomContents.Add(sHexBytes[2]);
                                                    _RomContents.Add(sHexBytes[3]);
                                                    nPageByteCount = nPageByteCount + 4;
                                                }
                                            }
                                            else
                                            {
                                                // With 1-byte data the token is copied unchanged, so
                                                // its text must already be a two-digit hex byte.
                                                _RomContents.Add(str);
                                                nPageByteCount++;
                                            }
                                        }
                                    }
                                    break;
                                // The delay data tokens follow opcode 02 as written, one entry
                                // each; empty tokens are kept.
                                case "delay":
                                    _RomContents.Add("02");
                                    nPageByteCount++;
                                    sDataTokens = Command.Data.Split(new string[] { " " }, System.StringSplitOptions.None);
                                    for (int index = 0; index < sDataTokens.Length; index++)
                                    {
                                        String str = sDataTokens[index];
                                        _RomContents.Add(str);
                                        nPageByteCount++;
                                    }
                                    break;
                                case "NOOP":
                                    _RomContents.Add("03");
                                    nPageByteCount++;
                                    break;
                                case "pllwait":
                                    _RomContents.Add("04");
                                    nPageByteCount++;
                                    break;
                                // Adds the opcode, two address bytes and the data text as one
                                // entry; the counter adds four for these entries.
                                case "writeSingle":
                                    _RomContents.Add("05");
                                    sHexBytes = ConvertInttoHexString((int)Command.Address);
                                    _RomContents.Add(sHexBytes[0]);
                                    _RomContents.Add(sHexBytes[1]);
                                    _RomContents.Add(Command.Data);
                                    nPageByteCount = nPageByteCount + 4;
                                    break;
                            }
                            // Advances only for actions, which keeps the index aligned with
                            // RI.Commands.
                            _ActionIndex++;
                        }
                        // At a page end the list is padded with FF to a multiple of three entries,
                        // because ROM ranges are counted in three-byte words: 13 entries gain two
                        // FF to reach 15, and 14 gain one. The padding checks the running total of
                        // the whole file, not the page alone.
                        if (xmlReader.Name == "page" && xmlReader.NodeType == XmlNodeType.EndElement)
                        {
                            //For not giving FFFFFF
                            if (_RomContents.Count != 0)
                            {
                                if (_RomContents.Count % 3 == 1)
                                {
                                    _RomContents.Add("FF");
                                    _RomContents.Add("FF");
                                    nPageByteCount = nPageByteCount + 2;
                                }
                                if (_RomContents.Count % 3 == 2)
                                {
                                    _RomContents.Add("FF");
                                    nPageByteCount++;
                                }
                            }
                            // Records the running total after padding, which is a multiple of
                            // three whenever the list is not empty.
                            Bytes_per_Page.Add(_RomContents.Count);
                            if (Command != null)
                                Command.PageBytes = nPageByteCount;
                            // Pages are appended only here, so a page element with no end tag,
                            // such as an empty <page/>, is never stored. LUTvalues then receives
                            // the page's 1-based position in filevalues.
                            filevalues.Add(RI);
                            if (filevalues.Count != 0)
                            {
                                LUTvalues.Add(filevalues.Count);
                            }
                            
                        }
                    }
                }
                catch (Exception)
                {
                    // Any failure during the walk, including malformed XML or a bad number, shows
                    // the missing-file message and returns false. Pages read before the failure
                    // stay in filevalues and still get ranges below.
                    SigmaMessageBox.Show("File Open Error!! \n Could not find file '"+xmlfile+"'.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    bSucess = false;
                }

                // Gives every page its ROM range on the assumption of three-byte words after a
                // header of one word per page. With 2 pages and cumulative counts of 9 and 15,
                // page 0 spans 6 to 14, and page 1 spans 12 to 18, since the last page ends on +3
                // instead of +2. Bytes_per_Page has one entry per page read from this file, so
                // only the pages read from this file are given ranges.
                int pageCount = Bytes_per_Page.Count;
                // The pages of this file are the last pageCount entries, because they were
                // appended in order to the end of filevalues.
                int firstPage = filevalues.Count - pageCount;
                for (int i = 0; i < pageCount; i++)
                {
                    if (i == 0)
                    {
                        ((ROMInfo)filevalues[firstPage + i]).StartRomAddress = pageCount * 3;
                        ((ROMInfo)filevalues[firstPage + i]).EndRomAddress = (((int)Bytes_per_Page[i] / 3) + (pageCount - 1)) * 3 + 2;
                    }
                    else
                    {
                        ((ROMInfo)filevalues[firstPage + i]).StartRomAddress = (((int)Bytes_per_Page[i - 1] / 3) + (pageCount - 1)) * 3 + 3;
                        if (i == pageCount - 1)
                        {
                            ((ROMInfo)filevalues[firstPage + i]).EndRomAddress = (((int)Bytes_per_Page[i] / 3) + (pageCount - 1)) * 3 + 3;
                        }
                        else
                        {
                            ((ROMInfo)filevalues[firstPage + i]).EndRomAddress = (((int)Bytes_per_Page[i] / 3) + (pageCount - 1)) * 3 + 2;
                        }
                    }
                }
            }
            finally
            {
                // Also runs after errors: a cleared addrIncrAvailable survives only if a RAM dump
                // action was seen, and the reader is then closed.
                if (!ramdump)
                    addrIncrAvailable = true;
                xmlReader.Close();
            }
            return bSucess;
        }
        /// <summary>
        /// This function writes '.csv file'.
        /// </summary>
        /// <param name="csvfile">'.csv file'</param>
        public bool WriteCsvFile(string csvfile)
        {
            // Writes one CSV row for each command of every page in filevalues, in page order,
            // under a fixed header. Page boundaries and mode names are not written, so reading the
            // file back gives a single Mode 0 page. If any write fails, the file is closed, the
            // message is shown and false is returned.
            bool bSucess = true;
            StreamWriter myFile = new StreamWriter(csvfile);
            try
            {
                myFile.WriteLine("7-bit Device Addr, Command, Addr width, Reg Sub-Addr (Hex), Reg Name, Data Width, Data Count (Num Bytes), Data (Hex), Addr Incrmnt");
                foreach (ROMInfo romaddr in Filvals)
                {

                    foreach (ROMInfo.CommandInfo Command in romaddr.Commands)
                    {
                        uint i2caddr = Command.I2CAddress;
                        uint addrWidth = (uint)Command.AddressWidth;
                        // The register address is written as hex without padding; the 0x prefix is
                        // added when the row is written.
                        string regSubAddr = String.Format("{0:X}", Command.Address);
                        uint dataWidth = (uint)Command.DataWidth;
                        // The data count is DataWidth times the data part of the length: width 2,
                        // length 6 and address width 2 give 2*(6-2)=8.
                        uint dataCount = (uint)Command.DataWidth * ((uint)Command.ByteLenght - (uint)Command.AddressWidth);

                        uint AddrIncrement = Command.AddressIncrement;
                        String RegName = Command.ParamName;
                        String Operation = "";

                        switch (Command.Command)
                        {
                            case "read":
                                Operation = "Read";
                                break;
                            case "delay":
                                // Delay rows report a count of at most 4.
                                dataCount = (dataCount > 4) ? 4 : dataCount;
                                Operation = "Delay";
                                break;
                            // Every other instruction, including writeSingle, comment and end, is
                            // written as Write and reads back as writeXbytes.
                            default:
                                Operation = "Write";
                                break;
                        }

                        // The device address is written in hex with 0x, which ReadCsvFile
                        // recognizes, and the Data text is written as it is stored.
                        myFile.WriteLine("0x" + i2caddr.ToString("X") + "," + Operation + "," + addrWidth + ",0x" + regSubAddr + "," + RegName + "," + dataWidth + "," + dataCount +
                                    "," + String.Format("{0:X" + dataWidth + "}", Command.Data) + "," + AddrIncrement);
                    }
                }
                myFile.Close();
            }
            catch (Exception e)
            {
                myFile.Close();
                bSucess = false;
                SigmaMessageBox.Show("Exception occured while saving the file in .csv format.\n" + e.Message);
            }

            return bSucess;
        }

        /// <summary>
        /// This function writes '.xml file'.
        /// </summary>
        /// <param name="xmlfile">'.xml file'</param>
        public bool WriteXmlFile(string xmlfile)
        {
            // Rebuilds the file from filevalues. A writer first creates it holding only the
            // declaration and an empty ROM root. The file is then reloaded as a document, one page
            // element with its modetype is added per ROMInfo and one action per command, and the
            // document is saved over the same path. Any exception, including a path that cannot be
            // created, returns false.
            XmlTextWriter xmlWriter = null;
            try
            {
                xmlWriter = new XmlTextWriter(xmlfile, System.Text.Encoding.UTF8);
                if (xmlWriter == null)
                    return false;

                xmlWriter.Formatting = Formatting.Indented;

                // Closing the writer right after this start element ends the root, which leaves a
                // file XmlDocument can load.
                xmlWriter.WriteProcessingInstruction("xml", "version='1.0' standalone='no'");
                xmlWriter.WriteStartElement("ROM");

                xmlWriter.Close();

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(xmlfile);

                XmlNode rootNode = xmlDoc.DocumentElement;

                foreach (ROMInfo romAddr in Filvals)
                {
                    XmlElement PageElement = xmlDoc.CreateElement("page");
                    rootNode.AppendChild(PageElement);
                    PageElement.SetAttribute("modetype", romAddr.ModeType);
                    foreach (ROMInfo.CommandInfo Command in romAddr.Commands)  // Commands within a page
                    {
                        XmlElement ActionElement = xmlDoc.CreateElement("action");
                        PageElement.AppendChild(ActionElement);
                        ActionElement.SetAttribute("instr", Command.Command);
                        // Removes carriage returns and tabs and turns newlines into spaces, so
                        // multi-line data becomes one line that ReadXmlFile can split on spaces.
                        string stringData = Command.Data.Replace("\r", "");
                        stringData = stringData.Replace("\t", "");
                        stringData = stringData.Replace("\n", " ");
                        // The attributes match what ReadXmlFile looks for: address width, data
                        // width, length, decimal address, I2C address and AddrIncr. Read actions
                        // get no text, and NOOP, pllwait and end get only instr. Any unlisted
                        // instruction gets only instr and the names.
                        switch (Command.Command)
                        {
                            case "delay":
                                ActionElement.AppendChild(xmlDoc.CreateTextNode(stringData));
                                break;
                            case "comment":
                                ActionElement.SetAttribute("addr_width", Command.AddressWidth.ToString());
                                ActionElement.SetAttribute("data_width", Command.DataWidth.ToString());
                                ActionElement.SetAttribute("len", Command.ByteLenght.ToString());
                                ActionElement.SetAttribute("addr", Command.Address.ToString());
                                ActionElement.SetAttribute("i2caddr", Command.I2CAddress.ToString());
                                ActionElement.SetAttribute("AddrIncr", Command.AddressIncrement.ToString());
                                ActionElement.AppendChild(xmlDoc.CreateTextNode(stringData));
                                break;
                            case "writeXbytes":
                                ActionElement.SetAttribute("addr_width", Command.AddressWidth.ToString());
                                ActionElement.SetAttribute("data_width", Command.DataWidth.ToString());
                                ActionElement.SetAttribute("len", Command.ByteLenght.ToString());
                                ActionElement.SetAttribute("addr", Command.Address.ToString());
                                ActionElement.SetAttribute("i2caddr", Command.I2CAddress.ToString());
                                ActionElement.SetAttribute("AddrIncr", Command.AddressIncrement.ToString());
                                ActionElement.AppendChild(xmlDoc.CreateTextNode(stringData));
                                break;
                            case "writeSafeload":
                                ActionElement.SetAttribute("addr_width", Command.AddressWidth.ToString());
                                ActionElement.SetAttribute("data_width", Command.DataWidth.ToString());
                                ActionElement.SetAttribute("len", Command.ByteLenght.ToString());
                                ActionElement.SetAttribute("addr", Command.Address.ToString());
                                ActionElement.SetAttribute("i2caddr", Command.I2CAddress.ToString());
                                ActionElement.SetAttribute("AddrIncr", Command.AddressIncrement.ToString());
                                ActionElement.AppendChild(xmlDoc.CreateTextNode(stringData));
                                break;
                            // writeSingle gets no len or widths here. ReadXmlFile then derives its
                            // length from the ROM-wide address width, and the missing AddrIncr
                            // clears addrIncrAvailable.
                            case "writeSingle":
                                ActionElement.SetAttribute("addr", Command.Address.ToString());
                                ActionElement.SetAttribute("i2caddr", Command.I2CAddress.ToString());
                                ActionElement.AppendChild(xmlDoc.CreateTextNode(stringData));
                                break;
                            case "read":
                                ActionElement.SetAttribute("addr_width", Command.AddressWidth.ToString());
                                ActionElement.SetAttribute("data_width", Command.DataWidth.ToString());
                                ActionElement.SetAttribute("len", Command.ByteLenght.ToString());
                                ActionElement.SetAttribute("addr", Command.Address.ToString());
                                ActionElement.SetAttribute("i2caddr", Command.I2CAddress.ToString());
                                ActionElement.SetAttribute("AddrIncr", Command.AddressIncrement.ToString());
                                break;
                            case "NOOP":
                                break;
                            case "pllwait":
                                break;
                            case "end":
                                break;
                        }

                        // The names are optional and are written only when they are not empty.
                        if ((Command.CellName != null) && (Command.CellName.Length > 0))
                        {
                            ActionElement.SetAttribute("CellName", Command.CellName.ToString());
                        }
                        if ((Command.ParamName != null) && (Command.ParamName.Length > 0))
                        {
                            ActionElement.SetAttribute("ParamName", Command.ParamName.ToString());
                        }
                    }
                }
                // Saving over the stub file replaces it with the full document.
                xmlDoc.Save(xmlfile);
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // The writer was already closed after the stub; closing it here also covers an
                // exception thrown before that point.
                if (xmlWriter != null)
                {
                    xmlWriter.Close();
                }
            }
        }
        public bool WriteXmlFile(string xmlfile, string sA2BDllVersion, string sA2BStackDllVersion, string sSigmaStudioExeVersion)
        {
            // Same format as the other WriteXmlFile, plus a Version_Info element with three
            // version children ahead of the pages. Every command of every ROMInfo goes into one
            // page labelled Mode 0, so the page splits and mode names in filevalues are not kept.
            // ReadXmlFile ignores Version_Info because it handles only ROM, page and action
            // elements.
            XmlTextWriter xmlWriter = null;
            try
            {
                xmlWriter = new XmlTextWriter(xmlfile, System.Text.Encoding.UTF8);
                if (xmlWriter == null)
                    return false;

                xmlWriter.Formatting = Formatting.Indented;

                xmlWriter.WriteProcessingInstruction("xml", "version='1.0' standalone='no'");
                xmlWriter.WriteStartElement("ROM");

                xmlWriter.Close();

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(xmlfile);

                XmlElement rootNode = xmlDoc.DocumentElement;

                XmlElement VerInfoNode = xmlDoc.CreateElement("Version_Info");
                rootNode.AppendChild(VerInfoNode);
                XmlElement A2BDllNode = xmlDoc.CreateElement("A2BDLL_Version");
                VerInfoNode.AppendChild(A2BDllNode);
                A2BDllNode.SetAttribute("Version", sA2BDllVersion);

                XmlElement A2BStackNode = xmlDoc.CreateElement("A2BStackDLL_Version");
                VerInfoNode.AppendChild(A2BStackNode);
                A2BStackNode.SetAttribute("Version", sA2BStackDllVersion);

                XmlElement SigmaStudioNode = xmlDoc.CreateElement("SigmaStudio_Version");
                VerInfoNode.AppendChild(SigmaStudioNode);
                SigmaStudioNode.SetAttribute("Version", sSigmaStudioExeVersion);


                XmlElement PageElement = xmlDoc.CreateElement("page");
                rootNode.AppendChild(PageElement);
                PageElement.SetAttribute("modetype", "Mode 0");
                // Each ROMInfo is treated as one device's command list and merged into the single
                // page in order.
                foreach (ROMInfo romAddr in Filvals)  // Devicewise Commands exist
                {
                    foreach (ROMInfo.CommandInfo Command in romAddr.Commands)  // Commands within a device
                    {
                        XmlElement ActionElement = xmlDoc.CreateElement("action");
                        PageElement.AppendChild(ActionElement);
                        ActionElement.SetAttribute("instr", Command.Command);
                        string stringData = Command.Data.Replace("\r", "");
                        stringData = stringData.Replace("\t", "");
                        stringData = stringData.Replace("\n", " ");
                        switch (Command.Command)
                        {
                            case "delay":
                                ActionElement.AppendChild(xmlDoc.CreateTextNode(stringData));
                                break;
                            case "comment":
                                ActionElement.SetAttribute("addr_width", Command.AddressWidth.ToString());
                                ActionElement.SetAttribute("data_width", Command.DataWidth.ToString());
                                ActionElement.SetAttribute("len", Command.ByteLenght.ToString());
                                ActionElement.SetAttribute("addr", Command.Address.ToString());
                                ActionElement.SetAttribute("i2caddr", Command.I2CAddress.ToString());
                                ActionElement.SetAttribute("AddrIncr", Command.AddressIncrement.ToString());
                                ActionElement.AppendChild(xmlDoc.CreateTextNode(stringData));
                                break;
                            case "writeXbytes":
                                ActionElement.SetAttribute("addr_width", Command.AddressWidth.ToString());
                                ActionElement.SetAttribute("data_width", Command.DataWidth.ToString());
                                ActionElement.SetAttribute("len", Command.ByteLenght.ToString());
                                ActionElement.SetAttribute("addr", Command.Address.ToString());
                                ActionElement.SetAttribute("i2caddr", Command.I2CAddress.ToString());
                                ActionElement.SetAttribute("AddrIncr", Command.AddressIncrement.ToString());
                                ActionElement.AppendChild(xmlDoc.CreateTextNode(stringData));
                                break;
                            case "writeSafeload":
                                ActionElement.SetAttribute("addr_width", Command.AddressWidth.ToString());
                                ActionElement.SetAttribute("data_width", Command.DataWidth.ToString());
                                ActionElement.SetAttribute("len", Command.ByteLenght.ToString());
                                ActionElement.SetAttribute("addr", Command.Address.ToString());
                                ActionElement.SetAttribute("i2caddr", Command.I2CAddress.ToString());
                                ActionElement.SetAttribute("AddrIncr", Command.AddressIncrement.ToString());
                                ActionElement.AppendChild(xmlDoc.CreateTextNode(stringData));
                                break;
                            // Unlike the other overload, writeSingle here also carries AddrIncr,
                            // so reading the file back does not clear addrIncrAvailable for it.
                            case "writeSingle":
                                ActionElement.SetAttribute("addr", Command.Address.ToString());
                                ActionElement.SetAttribute("i2caddr", Command.I2CAddress.ToString());
                                ActionElement.SetAttribute("AddrIncr", Command.AddressIncrement.ToString());
                                ActionElement.AppendChild(xmlDoc.CreateTextNode(stringData));
                                break;
                            case "read":
                                ActionElement.SetAttribute("addr_width", Command.AddressWidth.ToString());
                                ActionElement.SetAttribute("data_width", Command.DataWidth.ToString());
                                ActionElement.SetAttribute("len", Command.ByteLenght.ToString());
                                ActionElement.SetAttribute("addr", Command.Address.ToString());
                                ActionElement.SetAttribute("i2caddr", Command.I2CAddress.ToString());
                                ActionElement.SetAttribute("AddrIncr", Command.AddressIncrement.ToString());
                                break;
                            case "NOOP":
                                break;
                            case "pllwait":
                                break;
                            case "end":
                                break;
                        }

                        if ((Command.CellName != null) && (Command.CellName.Length > 0))
                        {
                            ActionElement.SetAttribute("CellName", Command.CellName.ToString());
                        }
                        if ((Command.ParamName != null) && (Command.ParamName.Length > 0))
                        {
                            ActionElement.SetAttribute("ParamName", Command.ParamName.ToString());
                        }
                    }
                }
                xmlDoc.Save(xmlfile);
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (xmlWriter != null)
                {
                    xmlWriter.Close();
                }
            }
        }

        #endregion Public Methods

        #region Private Methods

        private void ModifyXML_file(string CellName, string address)
        {

        }

        /// <summary>
        /// Splits a value into big-endian two-digit hex strings after left-padding its hex text to
        /// width*2 digits: 0x5 at width 3 gives 00 00 05, and 0x1234 at width 2 gives 12 34. An odd
        /// digit count gets a leading 0 on the first byte, and the result never has fewer than two
        /// entries, so width 1 still yields 00 and the byte. Negative values print as eight digits.
        /// Text longer than eight digits, which comes from widths above 4, reports an error and
        /// returns two empty strings.
        /// </summary>
        private string[] ConvertInttoHexString(int intval, int width)
        {
            string addr0, addr1, addr2, addr3;
            string StrHex = intval.ToString("X");
            while (StrHex.Length < (width << 1))
            {
                StrHex = "0" + StrHex;
            }

            if (StrHex.Length == 1)
            {
                addr0 = "00";
                addr1 = "0" + StrHex;
                return new string[] { addr0, addr1 };
            }
            if (StrHex.Length == 2)
            {
                addr0 = "00";
                addr1 = StrHex;
                return new string[] { addr0, addr1 };
            }
            if (StrHex.Length == 3)
            {
                addr0 = "0" + StrHex.Substring(0, 1);
                addr1 = StrHex.Substring(1, 2);
                return new string[] { addr0, addr1 };
            }
            if (StrHex.Length == 4)
            {
                addr0 = StrHex.Substring(0, 2);
                addr1 = StrHex.Substring(2, 2);
                return new string[] { addr0, addr1 };
            }
            if (StrHex.Length == 5)
            {
                addr0 = "0" + StrHex.Substring(0, 1);
                addr1 = StrHex.Substring(1, 2);
                addr2 = StrHex.Substring(3, 2);
                return new string[] { addr0, addr1, addr2 };
            }
            if (StrHex.Length == 6)
            {
                addr0 = StrHex.Substring(0, 2);
                addr1 = StrHex.Substring(2, 2);
                addr2 = StrHex.Substring(4, 2);
                return new string[] { addr0, addr1, addr2 };
            }
            if (StrHex.Length == 7)
            {
                addr0 = "0" + StrHex.Substring(0, 1);
                addr1 = StrHex.Substring(1, 2);
                addr2 = StrHex.Substring(3, 2);
                addr3 = StrHex.Substring(5, 2);
                return new string[] { addr0, addr1, addr2, addr3 };
            }
            if (StrHex.Length == 8)
            {
                addr0 = StrHex.Substring(0, 2);
                addr1 = StrHex.Substring(2, 2);
                addr2 = StrHex.Substring(4, 2);
                addr3 = StrHex.Substring(6, 2);
                return new string[] { addr0, addr1, addr2, addr3 };
            }
            addr0 = "";
            addr1 = "";
            SigmaMessageBox.Show(StrHex.ToString() + "Invalid Address");
            return new string[] { addr0, addr1 };
        }


        /// <summary>
        /// Performs the same split without padding, so the number of entries follows the size of
        /// the value: 0x68 gives 00 68, 0x123 gives 01 23, and 0x12345 gives 01 23 45. ReadXmlFile
        /// uses only the first two entries of this form, which hold the whole value only up to
        /// 0xFFFF.
        /// </summary>
        private string[] ConvertInttoHexString(int intval)
        {
            string addr0, addr1, addr2, addr3;
            string StrHex = intval.ToString("X");
            if (StrHex.Length == 1)
            {
                addr0 = "00";
                addr1 = "0" + StrHex;
                return new string[] { addr0, addr1 };
            }
            if (StrHex.Length == 2)
            {
                addr0 = "00";
                addr1 = StrHex;
                return new string[] { addr0, addr1 };
            }
            if (StrHex.Length == 3)
            {
                addr0 = "0" + StrHex.Substring(0, 1);
                addr1 = StrHex.Substring(1, 2);
                return new string[] { addr0, addr1 };
            }
            if (StrHex.Length == 4)
            {
                addr0 = StrHex.Substring(0, 2);
                addr1 = StrHex.Substring(2, 2);
                return new string[] { addr0, addr1 };
            }
            if (StrHex.Length == 5)
            {
                addr0 = "0" + StrHex.Substring(0, 1);
                addr1 = StrHex.Substring(1, 2);
                addr2 = StrHex.Substring(3, 2);
                return new string[] { addr0, addr1, addr2 };
            }
            if (StrHex.Length == 6)
            {
                addr0 = StrHex.Substring(0, 2);
                addr1 = StrHex.Substring(2, 2);
                addr2 = StrHex.Substring(4, 2);
                return new string[] { addr0, addr1, addr2 };
            }
            if (StrHex.Length == 7)
            {
                addr0 = "0" + StrHex.Substring(0, 1);
                addr1 = StrHex.Substring(1, 2);
                addr2 = StrHex.Substring(3, 2);
                addr3 = StrHex.Substring(5, 2);
                return new string[] { addr0, addr1, addr2, addr3 };
            }
            if (StrHex.Length == 8)
            {
                addr0 = StrHex.Substring(0, 2);
                addr1 = StrHex.Substring(2, 2);
                addr2 = StrHex.Substring(4, 2);
                addr3 = StrHex.Substring(6, 2);
                return new string[] { addr0, addr1, addr2, addr3 };
            }
            addr0 = "";
            addr1 = "";
            SigmaMessageBox.Show(StrHex.ToString() + "Invalid Address");
            return new string[] { addr0, addr1 };
        }
        #endregion Private Methods

    }
}
