/*
 * Exports a list of I2C commands as an XML file and as a C header that holds an A2B discovery and
 * configuration table. saveI2ClistAsXMLandHfile is the entry point. It first edits the shared
 * command list in place, removing commands that IsA2BRegisterCommand rejects unless peripherals
 * are requested. It then passes the list to ROMGenerate for the XML and calls saveI2ClistAsHfile
 * for the header. The header writer walks the same list once, building table rows, per-cell data
 * arrays and optional #define aliases, with getIndexForConfigArray and updateConfigArray keeping a
 * running array number per cell name. The master and bus addresses and nProcessorID are read
 * during export, so the filtering and the row layout both depend on them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Communications;
using static Communications.ROMGenerate;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using A2B.NodeProperties;
using System.IO;
using System.Runtime.InteropServices;
namespace A2BConfigUtils
{
    public class I2CCommandList
    {
        /// <summary>
        /// I2C address of the master node; commands sent to this or the bus address count as A2B
        /// register commands when their parameter name names an A2B part or their register.
        /// </summary>
        public UInt32 nA2BMasterI2CAddress;
        public UInt32 nA2BBusI2CAddress;
        /// <summary>
        /// Command list read by both exports. RemovePeripheralCommands edits it in place, so after
        /// an export without peripherals the list stays shorter for any later call.
        /// </summary>
        public ROMInfo i2cCommandInfo = new ROMInfo();
        /// <summary>
        /// Request handling method. The nProcessorID setter keeps it in step with nProcID; it is
        /// not set on its own.
        /// </summary>
        private RALDAREN_A2B_REQ_PROCESS_METHOD eReqActMethod = new RALDAREN_A2B_REQ_PROCESS_METHOD();
        private RALDAREN_A2B_TARGET_PROCESSOR_ID nProcID = new RALDAREN_A2B_TARGET_PROCESSOR_ID();

        /// <summary>
        /// Setting the default processor ID selects DIRECT_ACTION, and any other value selects
        /// MESSAGE_FORMAT. PC_UNIFIED also makes the header export use the peripheral row layout.
        /// </summary>
        public RALDAREN_A2B_TARGET_PROCESSOR_ID nProcessorID
        {
            get { return nProcID; }
            set
            {
                nProcID = value;
                if (nProcID == default(RALDAREN_A2B_TARGET_PROCESSOR_ID))
                    eReqActMethod = RALDAREN_A2B_REQ_PROCESS_METHOD.DIRECT_ACTION;
                else
                    eReqActMethod = RALDAREN_A2B_REQ_PROCESS_METHOD.MESSAGE_FORMAT;
            }
        }
        /// <summary>
        /// To find whether this command is one of A2B Register
        /// </summary>
        /// <param name="cmd">Command info</param>
        /// <returns>True - If it is A2B Register, else False</returns>
        private bool IsA2BRegisterCommand(ROMInfo.CommandInfo cmd)
        {
            // A command named A2B_Delay counts as an A2B command at any I2C address, so it
            // survives peripheral removal.
            if (cmd.ParamName == "A2B_Delay")
            {
                return true;
            }
            // Every other command must target the master or the bus address; commands at any other
            // address are treated as peripheral.
            if (cmd.I2CAddress == nA2BMasterI2CAddress || cmd.I2CAddress == nA2BBusI2CAddress)
            {
                // With an empty name every Contains check fails and the table lookup is skipped,
                // so unnamed commands at A2B addresses return false.
                string sParamName = "";
                if (cmd.ParamName != "")
                {
                    // Whitespace is stripped first, so a name such as "INT PND2" is compared as
                    // "INTPND2".
                    sParamName = Regex.Replace(cmd.ParamName, @"\s+", "");
                }
                // Short register names ("CONTROL", "INTPND2") match the register-name table at
                // the command's address, digits aside.
                if (sParamName.Contains("AD243X") || sParamName.Contains("A2B") || sParamName.Contains("AD242X")
                    || (sParamName != "" && Regex.Replace(RALDAREN_A2B_REG_NAME_ADDRESS.a2b_getRegName((int)cmd.Address), "\\d", "").Contains(Regex.Replace(sParamName, "\\d", ""))))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Walks the I2C command list for default A2B register commands;
        /// no command is removed
        /// </summary>
        /// <param name="i2cCommands">I2C command list - reference type</param>
        private void FilterOutDefaultA2BRegisterCommands(ref ROMInfo i2cCommands)
        {
            int length = i2cCommandInfo.Commands.Count;
            int index = 0;

            while (index < length)
            {
                ROMInfo.CommandInfo cmd = i2cCommandInfo.Commands[index++];
                if (cmd.Command == "writeXbytes" || cmd.Command == "delay" || cmd.Command == "read" || cmd.Command == "comment")
                {
                }
            }
        }


        /// <summary>
        /// Remove Peripheral Commands from Commands List
        /// </summary>
        /// <param name="i2cCommands">I2C command list - reference type</param>
        private void RemovePeripheralCommands(ref ROMInfo i2cCommands)
        {
            // Indexes are read from i2cCommandInfo while removals go through i2cCommands. The only
            // caller passes that same field by ref, so both name one list.
            int length = i2cCommandInfo.Commands.Count;
            int index = 0;

            while (index < length)
            {
                ROMInfo.CommandInfo cmd = i2cCommandInfo.Commands[index++];
                // Only these four command kinds are candidates for removal; a command of any other
                // kind is kept whatever its address.
                if (cmd.Command == "writeXbytes" || cmd.Command == "delay" || cmd.Command == "read" || cmd.Command == "comment")
                {
                    if (!IsA2BRegisterCommand(cmd))
                    {
                        // After each removal the count is refreshed and the scan restarts at 0.
                        // This way no entry is skipped when the list shifts, and the index never
                        // passes the new end. The loop ends after a full pass that removes
                        // nothing.
                        i2cCommands.Commands.Remove(cmd);
                        length = i2cCommands.Commands.Count;
                        index = 0;
                    }
                }
            }
        }
        public void saveI2ClistAsXMLandHfile(raldaren_a2b_export_properties exportProps)
        {
            string XMLFile = exportProps.sI2CList_XML_file;
            string hFile = exportProps.sI2CList_H_file;
            string version = exportProps.sI2ClistVersionNumber;
            bool addPeripheral = exportProps.bI2CAddPeriI2Ccmmds;
            bool bModifiedA2BRegister = exportProps.bI2CModifiedA2BRegOnly;

            // Removal happens before either file is written and edits the shared list, so both the
            // XML and the header lack the removed commands.
            if (!addPeripheral)
                RemovePeripheralCommands(ref i2cCommandInfo);
            if (bModifiedA2BRegister)
                FilterOutDefaultA2BRegisterCommands(ref i2cCommandInfo);

            // The XML writer receives the list as the only element of an ArrayList, together with
            // three version strings.
            ROMGenerate ROM = new ROMGenerate(new ArrayList() { i2cCommandInfo });

            // Each output is written only when its path is non-empty.
            if ((XMLFile != "") && (XMLFile.Length > 0))
                ROM.WriteXmlFile(XMLFile, VersionInfo.sGUIVersion, GraphUtility.GetProductVersion("A2BStack.dll"), GraphUtility.GetFileVersion("SStudio.exe"));
            if ((hFile != "") && (hFile.Length > 0))
            {
                saveI2ClistAsHfile(exportProps);
            }
        }


        /// <summary>
        /// Builds the header in pieces and writes it in one call. Row text goes to cmdH, data
        /// arrays to ConfigDataStr and aliases to defineStr, and the pieces are joined at the end.
        /// bAddPeri chooses between two row layouts: seven fields with a pointer to a per-command
        /// byte array, or four fields with one register address and one data byte.
        /// </summary>
        private void saveI2ClistAsHfile(raldaren_a2b_export_properties ExportProps)
        {
            string sHfile = ExportProps.sI2CList_H_file;
            string sVersion = ExportProps.sI2ClistVersionNumber;
            bool bAddPeri;
            // PC_UNIFIED always gets the peripheral layout, even when peripheral commands were not
            // requested and the caller has already removed them.
            if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED)
                bAddPeri = true;
            else
                bAddPeri = ExportProps.bI2CAddPeriI2Ccmmds;
            bool bOptimizeMem = ExportProps.bI2COptimizeForMem;

            string cmdH = "";
            uint EntryCnt = 0;
            string year = DateTime.Now.Year.ToString();
            string DataArrayStr = "";
            string ConfigDataStr = "";
            string sCellName = "";
            UInt32 nDataIndex = 0;
            UInt32 nPrevI2CAddress = 0;
            // Holds one NameIndex per cell name, carrying the number the cell's next data array
            // will get.
            ArrayList ConfigArrayList = new ArrayList();

            string sStackVer = GraphUtility.GetProductVersion("A2BStack.dll");
            string sSStudioVer = GraphUtility.GetFileVersion("SStudio.exe");

            string sHeaderText =
            "/*******************************************************************************\n"
            + "Copyright (c) " + year + " - Contoso Audio Ltd. All Rights Reserved.\n"
            + "This software is proprietary & confidential to Contoso Audio Ltd.\n"
            + "and its licensors.\n"
            + "******************************************************************************\n"
            + "* @brief: This file contains I2C command sequence to be followed for discovery \n"
            + "*         and configuration of A2B nodes for an A2B schematic\n"
            + "* @version: $Revision$\n"
            + "* @date: " + DateTime.Now.ToLongDateString() + "-" + DateTime.Now.ToLongTimeString() + "\n"
            + "* I2C Command File Version - " + sVersion + "\n"
            + "* A2B DLL version- " + VersionInfo.sGUIVersion + "\n"
            + "* A2B Stack DLL version- " + sStackVer + "\n"
            + "* SigmaStudio version- " + sSStudioVer + "\n"
            + "* Developed by: Automotive Software and Systems team, Springfield\n"
            + "* THIS IS A SIGMASTUDIO GENERATED FILE\n"
            + "*****************************************************************************/\n\n"
            + "/*! \\addtogroup ADI_A2B_DISCOVERY_CONFIG ADI_A2B_DISCOVERY_CONFIG \n"
            + "* @{\n"
            + "*/\n"
            + "#ifndef _ADI_A2B_I2C_LIST_H_ \n"
            + "#define _ADI_A2B_I2C_LIST_H_ \n\n";

            // Maps data text, width and count to the first array written with that content; it is
            // used for memory optimisation.
            Dictionary<string, string> HashData = new Dictionary<string, string>();
            string defineStr = "";

            foreach (ROMInfo.CommandInfo cmd in i2cCommandInfo.Commands)
            {
                // Commands of any other kind write nothing.
                if ((cmd.Command == "writeXbytes") || (cmd.Command == "delay") || (cmd.Command == "read") || (cmd.Command == "comment"))
                {
                    if (bAddPeri)
                    {
                        sCellName = "";
                        try
                        {
                            // Characters other than letters, digits and underscore are dropped so
                            // the cell name can be part of a C identifier. A failure leaves the
                            // name empty.
                            sCellName = Regex.Replace(cmd.CellName, "[^a-zA-Z0-9_]+", "", RegexOptions.Compiled);
                        }
                        catch
                        {
                            sCellName = "";
                        }
                        // A cell seen for the first time gets a NameIndex starting at 0. A stored
                        // 0 also reads as unseen, but updateConfigArray raises it to 1 after the
                        // cell's first command.
                        nDataIndex = getIndexForConfigArray(sCellName, ConfigArrayList);
                        if (nDataIndex == 0)
                        {
                            NameIndex ni = new NameIndex(sCellName, 0);
                            ConfigArrayList.Add(ni);
                        }
                        // A heading comment is written whenever the I2C address differs from the
                        // previous command's. Because tracking starts at 0, a first command at
                        // address 0 gets no heading.
                        if (nPrevI2CAddress != cmd.I2CAddress)
                        {
                            nPrevI2CAddress = cmd.I2CAddress;
                            cmdH += "\n\t/*-- COMMANDS FOR DEVICE - " + cmd.CellName + " --*/\n";
                        }
                    }
                    else
                    {
                        // Without peripherals, commands that IsA2BRegisterCommand does not accept
                        // are skipped entirely, even if the caller did not remove them.
                        if (!IsA2BRegisterCommand(cmd))
                            continue;
                    }
                    if (cmd.Command == "comment")
                        cmdH += "/*";
                    cmdH += "\t{0x" + string.Format("{0:X2}", cmd.I2CAddress) + "u,\t";
                    if ((cmd.Command == "writeXbytes") || (cmd.Command == "comment"))
                        cmdH += "WRITE,\t";
                    else if (cmd.Command == "read")
                        cmdH += "READ,\t";
                    else if (cmd.Command == "delay")
                    {
                        // A delay with no byte length gets one from its data. For example, Data
                        // "0x00 0x64" with AddressWidth 1 gives tokens 00 and 64 and ByteLenght 3,
                        // so its data count is 2. Data and ByteLenght are changed on the command
                        // object itself.
                        if (cmd.ByteLenght == 0)
                        {
                            string[] DataList = new string[0];
                            cmd.Data = cmd.Data.Replace("0x", "");
                            DataList = Regex.Replace(cmd.Data, "[^a-zA-Z0-9]+", " ", RegexOptions.Compiled).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            cmd.ByteLenght = DataList.Length + cmd.AddressWidth;
                        }

                        cmdH += "DELAY,\t";
                    }
                    else
                        cmdH += "INVALID,\t";
                    if (bAddPeri)
                    {
                        // Peripheral row: address width, 32-bit register address, data width,
                        // value count (ByteLenght minus AddressWidth), then a pointer to the data
                        // array.
                        cmdH += "0x" + string.Format("{0:X2}", cmd.AddressWidth) + "u,\t";
                        cmdH += "0x" + string.Format("{0:X8}", cmd.Address) + "u,\t";
                        cmdH += "0x" + string.Format("{0:X2}", cmd.DataWidth) + "u,\t";
                        cmdH += "0x" + string.Format("{0:X4}", cmd.ByteLenght - cmd.AddressWidth) + "u,\t";

                        bool bNew = true;
                        UInt32 nVal = 0;
                        // The array name joins the cell name with the first two words of the
                        // parameter name after "IC 1." is removed. For example, cell "Mic1" with
                        // "IC 1.Gain Ctrl" gives gaConfig_Mic1_GainCtrl_Data0 for the cell's first
                        // array.
                        string[] sParts = Regex.Replace(cmd.ParamName.Replace("IC 1.", ""), "[^a-zA-Z0-9]+", " ", RegexOptions.Compiled).Split(new char[] { ' ', '.', '-' }, StringSplitOptions.RemoveEmptyEntries);
                        string sSignal = "";
                        if (sParts.Length > 0)
                            sSignal = sParts[0] + (sParts.Length > 1 ? sParts[1] : "");

                        string sData = "gaConfig_" + sCellName + "_" + sSignal + "_Data" + nDataIndex.ToString();
                        cmdH += "&" + sData + "[0]},\t";
                        // The number rises for every peripheral command of the cell, including
                        // when the array is replaced by an alias, so array names stay unique
                        // within a cell.
                        nDataIndex++;

                        if (bOptimizeMem)
                        {
                            string sFirstArrayName = "";
                            try
                            {
                                // The key uses the data text before "0x" is stripped, the same
                                // text stored below, so two commands match only when their data is
                                // written identically. A missing key leaves the name null.
                                HashData.TryGetValue(cmd.Data + "|" + cmd.DataWidth + "|" + (cmd.ByteLenght - cmd.AddressWidth), out sFirstArrayName);
                            }
                            catch { }
                            // With memory optimisation, identical data text, width and count reuse
                            // the first array through a #define alias instead of emitting a new array.
                            if ((sFirstArrayName != null) && (sFirstArrayName != ""))
                            {
                                defineStr += "#define\t" + sData + "\t\t" + sFirstArrayName + "\n";
                                bNew = false;
                            }
                        }

                        if (bNew)
                        {
                            HashData[cmd.Data + "|" + cmd.DataWidth + "|" + (cmd.ByteLenght - cmd.AddressWidth)] = sData;
                            string[] DataList = new string[0];
                            cmd.Data = cmd.Data.Replace("0x", "");
                            DataList = Regex.Replace(cmd.Data, "[^a-zA-Z0-9]+", " ", RegexOptions.Compiled).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            // Each value takes DataWidth bytes, so the array holds width times
                            // count bytes.
                            byte[] lnDataVal = new byte[cmd.DataWidth * (cmd.ByteLenght - cmd.AddressWidth)];
                            for (int ll = 0; ll < (cmd.ByteLenght - cmd.AddressWidth); ll++)
                            {
                                nVal = 0;
                                string sValue;
                                // A missing token counts as "0". A value that does not parse, or
                                // overflows the type used for its width, becomes 0. Widths other
                                // than 1 to 4 leave every value 0, and width 3 keeps only the low
                                // three bytes of a 32-bit parse.
                                try
                                {
                                    sValue = DataList[ll];
                                }
                                catch
                                {
                                    sValue = "0";
                                }
                                try
                                {
                                    if (cmd.DataWidth == 1)
                                    {
                                        nVal = Convert.ToByte(sValue, 16);
                                    }
                                    else if (cmd.DataWidth == 2)
                                    {
                                        nVal = Convert.ToUInt16(sValue, 16);
                                    }
                                    else if (cmd.DataWidth == 3)
                                    {
                                        nVal = Convert.ToUInt32(sValue, 16);
                                    }
                                    else if (cmd.DataWidth == 4)
                                    {
                                        nVal = Convert.ToUInt32(sValue, 16);
                                    }
                                }
                                catch
                                {
                                    nVal = 0;
                                }
                                // Bytes are stored most significant first: width 2 with value 1234
                                // gives 0x12 then 0x34.
                                for (int l = 0; l < cmd.DataWidth; l++)
                                {
                                    lnDataVal[ll * cmd.DataWidth + (cmd.DataWidth - l - 1)] = (byte)(nVal & 0xff);
                                    nVal = nVal >> 8;
                                }
                            }

                            uint DataCnt = 0;
                            DataArrayStr = "\t";
                            int iarrLen = cmd.DataWidth * (cmd.ByteLenght - cmd.AddressWidth);
                            // Bytes are printed ten per line, with no comma after the last one.
                            for (int l = 0; l < iarrLen; l++)
                            {
                                if (l == iarrLen - 1)
                                    DataArrayStr += "0x" + string.Format("{0:X2}", lnDataVal[l]) + "u\t";
                                else
                                    DataArrayStr += "0x" + string.Format("{0:X2}", lnDataVal[l]) + "u,\t";
                                DataCnt++;
                                if ((DataCnt % 10) == 0)
                                    DataArrayStr += "\n\t";
                            }
                            DataArrayStr += "\n};\n";

                            // The array is sized by the number of bytes actually printed.
                            ConfigDataStr += "\n" + "static unsigned char " + sData + "[" + DataCnt.ToString() + "] =\n" + "{\n";
                            ConfigDataStr += DataArrayStr;
                        }
                    }
                    else
                    {
                        // Short row: the register address as a hex byte field, then one data byte
                        // per entry.
                        cmdH += "0x" + string.Format("{0:X2}", cmd.Address) + "u,\t";
                        // Without peripherals each entry carries a single data value: a delay's
                        // bytes make one number, as the stack reads them, and a command with
                        // several values gives one entry per value at the following register
                        // addresses.
                        string[] sValues = Regex.Replace(cmd.Data.Replace("0x", ""), "[^a-zA-Z0-9]+", " ", RegexOptions.Compiled).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        if (cmd.Command == "delay" || sValues.Length == 0)
                            sValues = new string[] { string.Concat(sValues) };
                        // Data "0x10 0x20" written to register 0x1A gives two rows: 0x1A with 0x10
                        // and 0x1B with 0x20. A delay "0x00 0x64" is joined to 0064 and gives one
                        // row with 0x64.
                        for (int v = 0; v < sValues.Length; v++)
                        {
                            if (v > 0)
                            {
                                if (cmd.Command != "comment")
                                    EntryCnt++;
                                cmdH += "\n\t{0x" + string.Format("{0:X2}", cmd.I2CAddress) + "u,\t" + ((cmd.Command == "read") ? "READ" : "WRITE") + ",\t0x" + string.Format("{0:X2}", cmd.Address + v) + "u,\t";
                            }
                            int i4Data = Convert.ToInt32(sValues[v], 16);
                            cmdH += "0x" + string.Format("{0:X2}", i4Data) + "u},\t";
                        }
                    }
                    if (cmd.Command == "comment")
                        cmdH += "*/";
                    else
                        EntryCnt++;
                    cmdH += "/* " + cmd.ParamName + " */\n";
                }
                // The cell's next array number is stored after every command. For commands of
                // other kinds this writes back the unchanged name and number left from the
                // previous command.
                if (bAddPeri)
                    updateConfigArray(sCellName, nDataIndex, ConfigArrayList);
            }

            string SInterfaceStruct = "";
            SInterfaceStruct += "/*! \\struct ADI_A2B_DISCOVERY_CONFIG \n";
            SInterfaceStruct += "A2B discovery config unit structure \n";
            SInterfaceStruct += "*/\n";
            // The struct fields follow the order of the row fields written above, so the layout
            // and the rows must change together.
            SInterfaceStruct += "typedef struct \n { \n";
            SInterfaceStruct += "/*!  Device address */\n";
            SInterfaceStruct += "\tunsigned char nDeviceAddr;\n\n";
            SInterfaceStruct += "/*!  Operation code */\n";
            SInterfaceStruct += "\tunsigned char eOpCode;\n\n";
            if (bAddPeri)
            {
                SInterfaceStruct += "/*! Reg Sub address width (in bytes) */\n";
                SInterfaceStruct += "\tunsigned char nAddrWidth;\n\n";
                SInterfaceStruct += "/*! Reg Sub address */\n";
                SInterfaceStruct += "\tunsigned int nAddr;\n\n";
                SInterfaceStruct += "/*! Reg data width (in bytes) */\n";
                SInterfaceStruct += "\tunsigned char nDataWidth;\n\n";
                SInterfaceStruct += "/*! Reg data count (in bytes) */\n";
                SInterfaceStruct += "\tunsigned short nDataCount;\n\n";
                SInterfaceStruct += "/*! Config Data */\n";
                SInterfaceStruct += "\tunsigned char* paConfigData;\n\n";
            }
            else
            {
                SInterfaceStruct += "/*! Reg Sub address */\n";
                SInterfaceStruct += "\tunsigned char nRegAddr;\n\n";
                SInterfaceStruct += "/*! Config Data */\n";
                SInterfaceStruct += "\tunsigned char nData;\n\n";
            }
            SInterfaceStruct += "\n} ADI_A2B_DISCOVERY_CONFIG;\n\n";

            string sOpCodeDefines = "";
            // These names are the opcode tokens written in each row.
            sOpCodeDefines += "#define WRITE   ((unsigned char) 0x00u)\n";
            sOpCodeDefines += "#define READ    ((unsigned char) 0x01u)\n";
            sOpCodeDefines += "#define DELAY   ((unsigned char) 0x02u)\n";
            sOpCodeDefines += "#define INVALID ((unsigned char) 0xffu)\n\n";

            // CONFIG_LEN sizes gaA2BConfig and must equal the number of uncommented rows, which
            // EntryCnt counts.
            sOpCodeDefines += "#define CONFIG_LEN (" + EntryCnt.ToString() + ") \n\n";

            char[] trailingChars = { ',', '\n' };
            // Only trailing commas and newlines are trimmed. Because every row ends in its name
            // comment, this removes the final newline and keeps the last row's comma, which C
            // accepts in an initializer.
            cmdH = cmdH.TrimEnd(trailingChars);
            cmdH += "\n};\n\n";
            cmdH += "#endif /* _ADI_A2B_I2C_LIST_H_ */\n\n";
            string ArrayDecStr = "\nADI_A2B_DISCOVERY_CONFIG gaA2BConfig[CONFIG_LEN] =\n{\n";

            // Order matters for C: the struct and opcode macros come first, then the data arrays,
            // then the aliases that refer to them, then the table that uses all of these.
            sHeaderText += SInterfaceStruct;
            sHeaderText += sOpCodeDefines;
            if (bAddPeri)
                sHeaderText += ConfigDataStr;
            if (bOptimizeMem)
                sHeaderText += "\n" + defineStr + "\n";
            sHeaderText += ArrayDecStr;
            sHeaderText += cmdH;

            // The file is created or overwritten with the whole text.
            File.WriteAllText(sHfile, sHeaderText);
        }
        /// <summary>
        /// Linear search that returns the stored number of the first NameIndex whose name matches,
        /// or 0 when none does; items of other types are ignored.
        /// </summary>
        private uint getIndexForConfigArray(string sName, ArrayList ConfigArrayList)
        {
            for (int l = 0; l < ConfigArrayList.Count; l++)
            {
                if (ConfigArrayList[l] is NameIndex)
                {
                    NameIndex ni = (NameIndex)ConfigArrayList[l];
                    if (ni.Name == sName)
                    {
                        return ni.Index;
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Sets the number on every NameIndex with that name; nothing is added when the name is
        /// absent.
        /// </summary>
        private void updateConfigArray(string sName, uint idx, ArrayList ConfigArrayList)
        {
            for (int l = 0; l < ConfigArrayList.Count; l++)
            {
                if (ConfigArrayList[l] is NameIndex)
                {
                    if (((NameIndex)ConfigArrayList[l]).Name == sName)
                    {
                        ((NameIndex)ConfigArrayList[l]).Index = idx;
                    }
                }
            }
        }
    }
}
