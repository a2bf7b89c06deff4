/*
 * Turns the recorded A2B command list into a C header of I2C configuration data, and drives the
 * run that fills that list. GenerateI2CCommandList takes the master and bus I2C addresses from the
 * first A2B node and clears commandInfo. It then validates the graph while hardware writes are
 * switched off, and calls saveI2ClistAsXMLandHfile. It also stores the graph in A2BGraphNodes,
 * which saveI2ClistAsHfile1 reads for its bus-speed line. saveI2ClistAsHfile1 makes one pass over
 * cmds.Commands to build row text, config entries and byte arrays, then assembles header, defines
 * and tables in a fixed order and writes them in one call. The flag bArmProc chooses between two
 * layouts: a self-boot layout with fixed row IDs and one byte array per parameter write, and a
 * flat command table sized by the number of register commands kept.
 */
#region Usings
using Analog.BaseLib.IC;
using Analog.SStudioScripting;
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections;
using A2B.NodeProperties;
using A2B.utility;
#endregion

namespace A2B
{
    public partial class AD2410 : Analog.BaseLib.IC.BaseIC, IProgramableIC, IA2BScripted
    {
        #region Construction Methods
        /// <summary>
        /// Read the conifurated command data and saves it out as an include file used for arm32 processors.
        /// </summary>
        /// <param name="ExportProps">Export properties</param>
        /// <param name="sFileName">The file path</param>
        /// <param name="cmds">The commands list</param>
        /// <remarks></remarks>
        public void saveI2ClistAsHfile1(utility.raldaren_a2b_export_properties ExportProps, string sFileName, ref Communications.ROMGenerate.ROMInfo cmds)
        {
            String sI2ClistVersionNumber = "";
            // The version string supplied by the caller is printed unchanged in the header as the
            // SigmaStudio version.
            sI2ClistVersionNumber = ExportProps.sI2ClistVersionNumber;
            bool bArmProc = false;

            // bArmProc is decided once and chooses the layout for the whole method. It is forced
            // on when this device's processor ID is PC_UNIFIED; otherwise it follows the export
            // option bI2CAddPeriI2Ccmmds. Every later choice between self-boot rows and the flat
            // command table reads only this flag.
            if (this.nProcessorID == A2B.NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED)
                bArmProc = true;
            else
                bArmProc = ExportProps.bI2CAddPeriI2Ccmmds;

            // When set, a parameter write whose data text, data width and item count match an
            // earlier one points at the earlier byte array instead of emitting a second copy. The
            // lookup happens only on the self-boot path.
            bool bI2COptimizeForMem = ExportProps.bI2COptimizeForMem;

            // Holds the raw CellName of the section now being written. Each item's CellName is
            // compared with it to detect a section change. After the loop it still holds the last
            // section's name, which is pasted into the dummy entry of the self-boot config table.
            String sSectionCommands = "";
            // Running row position. On the self-boot path it is the position inside the current
            // section, read back from configSectionNameList whenever a section starts. On the flat
            // path it counts the register commands kept and is printed at the end as
            // A2B_MAX_COMMANDS.
            UInt32 nSectionCommandsIndex = 0;

            // Collects the C byte-array definitions, one for each newly emitted parameter write.
            // They are placed after the config model on the self-boot path.
            String sSectionData = "";
            // Collects config entries, each one led by a comma. Trailing separators are trimmed
            // off before the text is used.
            String sSectionConfig = "";

            // Holds NameIndex entries that pair a stripped section name with its saved row
            // position. getIndexForConfigArray reads them and updateConfigArray writes them back.
            System.Collections.ArrayList configSectionNameList = new System.Collections.ArrayList();

            //Reads the version of the product
            String sProduceVersion = GraphUtility.GetProductVersion("A2B");
            //Reads  the version off the file attribues
            String sGUIVersion = GraphUtility.GetFileVersion("A2B");
            //reads the current year
            String sCurrentYear = DateTime.Now.Year.ToString();
            // Builds the license banner and the generation details. The year and a timestamp down
            // to milliseconds come from the local clock, so two exports of the same graph never
            // give byte-identical files.
            String sIncludeFileHeader = "/****************************************************************************" + Environment.NewLine;
            sIncludeFileHeader += " *" + Environment.NewLine;
            sIncludeFileHeader += " * Copyright (c) " + sCurrentYear + " - Contoso Ltd. - All rights reserved." + Environment.NewLine;
            sIncludeFileHeader += " *" + Environment.NewLine;
            sIncludeFileHeader += " * Permission is hereby granted, free of charge, to any person obtaining" + Environment.NewLine;
            sIncludeFileHeader += " * a copy of this software and associated documentation files (the" + Environment.NewLine;
            sIncludeFileHeader += " * \"Software\"), to deal in the Software without restriction, including" + Environment.NewLine;
            sIncludeFileHeader += " * without limitation the rights to use, copy, modify, merge, publish," + Environment.NewLine;
            sIncludeFileHeader += " * distribute, sublicense, and/or sell copies of the Software, and to" + Environment.NewLine;
            sIncludeFileHeader += " * permit persons to whom the Software is furnished to do so, subject" + Environment.NewLine; ;
            sIncludeFileHeader += " * to the following conditions:" + Environment.NewLine;
            sIncludeFileHeader += " *" + Environment.NewLine;
            sIncludeFileHeader += " * The above copyright notice and this permission notice shall be" + Environment.NewLine;
            sIncludeFileHeader += " * included in all copies or substantial portions of the Software." + Environment.NewLine; sIncludeFileHeader += " *" + Environment.NewLine;
            sIncludeFileHeader += " *" + Environment.NewLine;
            sIncludeFileHeader += " * THE SOFTWARE IS PROVIDED \"AS IS\", WITHOUT WARRANTY OF ANY KIND," + Environment.NewLine;
            sIncludeFileHeader += " * EXPRESS OR IMPLIED, INCLUDING BUT NOT LIMITED TO THE WARRANTIES" + Environment.NewLine;
            sIncludeFileHeader += " * OF MERCHANTABILITY, FITNESS FOR A PARTICULAR PURPOSE AND" + Environment.NewLine;
            sIncludeFileHeader += " * NONINFRINGEMENT. IN NO EVENT SHALL CONTOSO BE LIABLE FOR" + Environment.NewLine;
            sIncludeFileHeader += " * ANY CLAIM, DAMAGES OR OTHER LIABILITY, WHETHER IN CONTRACT, TORT OR" + Environment.NewLine;
            sIncludeFileHeader += " * OTHERWISE, ARISING FROM, OUT OF OR IN CONNECTION WITH THE SOFTWARE" + Environment.NewLine;
            sIncludeFileHeader += " * OR THE USE OR OTHER DEALINGS IN THE SOFTWARE." + Environment.NewLine;
            sIncludeFileHeader += " *" + Environment.NewLine;
            sIncludeFileHeader += " * Module Name: A2BI2cCommands.h" + Environment.NewLine;
            sIncludeFileHeader += " *" + Environment.NewLine;
            sIncludeFileHeader += " * jdoe <jdoe@mail.example>" + Environment.NewLine;
            sIncludeFileHeader += " * " + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString() + ":" + DateTime.Now.Millisecond.ToString() + " on ws01.example Desktop" + Environment.NewLine;
            // Version lines: first the caller's version string, then the product version (printed
            // twice, under two labels), then the file version that GraphUtility reports for A2B.
            sIncludeFileHeader += " * SigmaStudio Version = " + sI2ClistVersionNumber + Environment.NewLine;
            sIncludeFileHeader += " * A2B plugin version = " + sProduceVersion + Environment.NewLine;
            sIncludeFileHeader += " * GUI Version = " + sGUIVersion + Environment.NewLine;
            sIncludeFileHeader += " * BuildVersion Version = " + sProduceVersion + Environment.NewLine;
            sIncludeFileHeader += " * Intended Silicon Revision = 2.xx" + Environment.NewLine;            
            sIncludeFileHeader += " *" + Environment.NewLine;
            sIncludeFileHeader += " * A2B Properties" + Environment.NewLine;
            // Only the first node in the graph is examined because of the break; the target
            // properties that lead the graph are no node. The bus-speed line appears only when
            // that first node is an ARM processor.
            foreach (A2B.NodeProperties.ADI_A2B_NODE item in System.Linq.Enumerable.OfType<A2B.NodeProperties.ADI_A2B_NODE>(A2BGraphNodes))
            {
                if (item.oProperties.nProcessorType == A2B.NodeProperties.RENNOBEX_PROCESSOR_TYPES.ARM)
                    sIncludeFileHeader += " * Systems I2C Bus Speed = " + item.oProperties.nBusSpeed + "KHz chosen by Programmer" + Environment.NewLine;
                break;
            }
            // Closes the banner comment before the preprocessor part of the header begins.
            sIncludeFileHeader += " ******************************************************************/" + Environment.NewLine + Environment.NewLine;
            // The include guard opened here is closed by the final #endif on both paths.
            sIncludeFileHeader += " #ifndef A2BI2C_COMMANDS_H " + Environment.NewLine;
            sIncludeFileHeader += " #define A2BI2C_COMMANDS_H " + Environment.NewLine;
            sIncludeFileHeader += " /* START NEW LIST */ " + Environment.NewLine + Environment.NewLine;
            sIncludeFileHeader += " /* Variable Definition Wrapper */ " + Environment.NewLine;
            // When A2B_IMPLEMENT_I2C_LIST is defined, INITVAL(x) expands to '= x' and the
            // flat-path command array becomes a definition with its initializer. In every other
            // translation unit INITVAL expands to nothing and I2C_COMMANDS_EXTERN adds extern, so
            // the same line becomes a declaration only.
            sIncludeFileHeader += " #if defined(A2B_IMPLEMENT_I2C_LIST) " + Environment.NewLine;
            sIncludeFileHeader += " #define I2C_COMMANDS_EXTERN " + Environment.NewLine;
            sIncludeFileHeader += " #define INITVAL(x) = x " + Environment.NewLine;
            sIncludeFileHeader += " #else " + Environment.NewLine;
            sIncludeFileHeader += " #define I2C_COMMANDS_EXTERN extern " + Environment.NewLine;
            sIncludeFileHeader += " #define INITVAL(x) " + Environment.NewLine;
            sIncludeFileHeader += " #endif " + Environment.NewLine;

            // Maps the key 'data|width|count' to the array name first emitted for that content. It
            // is filled each time a new array is emitted, but read only when bI2COptimizeForMem is
            // set.
            Dictionary<String, String> ConfigurationWriteCache = new Dictionary<string, string>();

            //Reset String containing config commands
            sSectionConfig = "";
            // Row text for the current section. It is reset to the raw CellName plus a comma when
            // a self-boot section starts, and each handled command then appends its brace-enclosed
            // row.
            String sSectionDataI2CSection = "";
            // Receives one closing brace for each End command. It is printed after the config
            // model on both paths.
            String sSectionDone = "";
            // Counts self-boot parameter writes, both newly emitted ones and cache hits. Its value
            // labels each byte array in the array's @CELL comment.
            UInt32 nSectionDataIndex = 0;
            // A C comment describing a per-parameter field layout. It is copied as-is into the
            // header, directly after the wrapper macros.
            string TempTest = "/* both length and data bits in config" + Environment.NewLine;
            TempTest += "(length:1byte)control( |slave1 rom path" + Environment.NewLine;
            TempTest += "|auto/sync(1bit) |channel format(3bits) |i2c input data width(4bits))" + Environment.NewLine;
            TempTest += "(length:1byte)bclk rate" + Environment.NewLine;
            TempTest += "(length:1byte)tdm slot" + Environment.NewLine;
            TempTest += "(length:2byte)tdm slot mask( master/slave(1bit) |tdm sample rate(3bits) |tdm slave count1(3bits) |tdm slave count0(3bits) |tdm active tdm slots(6bits))" + Environment.NewLine;
            TempTest += "(length:1byte)Sigma register address high byte" + Environment.NewLine;
            TempTest += "(length:1byte)Sigma register address low byte" + Environment.NewLine;
            TempTest += "(length:1byte)Sigma register length" + Environment.NewLine;
            TempTest += "(length:n)Sigma subaddress bytes" + Environment.NewLine;
            TempTest += "(length:width * wcount)Sigma data bytes */" + Environment.NewLine;

                    // Prefixes for three defines. The self-boot path completes them with the three
                    // row IDs that follow A2B_MAX_COMMANDS.
                    string sConfigForROMLoadStartCmd = @"#define A2B_COMMAND_ROM_LOAD_START                   ( ";
            string sConfigForROMLoadEndtCmd   = @"#define A2B_COMMAND_ROM_LOAD_END                     ( ";
            string sConfigForROMEmptyLoadEndtCmd = @"#define A2B_COMMAND_EMPTY_WRITE                      ( ";

            // The layout comment goes into the header before the command code defines.
            sIncludeFileHeader += TempTest;
            String sSectionI2CSection = "";
            // Becomes true once a named section is sent to one of the four special I2C addresses.
            // Nothing in this method clears it again, so every later section without a usable name
            // takes emptyProgramSection.
            bool isEmptyI2CSection = false;
            String emptyProgramSection = "";

            // Holds the text of one brace-enclosed byte initializer, rebuilt for every new array.
            String sFinalI2CSearchSection;
            // Joins section name and parameter name into C identifiers and quoted names; for
            // example, 'Node1' and 'Gain1' give Node1_Gain1.
            char seperator = '_';

            // Row ID counter used only by the self-boot defines. Post-increment gives the first
            // define the value 0.
            uint nCommandID = 0;

            // Only Write, Delay, End and Custom commands produce rows. On the self-boot path every
            // item, including one that produces no row, still ends with the updateConfigArray
            // call.
            foreach (Communications.ROMGenerate.ROMInfo.CommandInfo item in cmds.Commands)
            {
                if ((item.Command == Communications.A2BCmdInfo.sConst.CmdWrite) || (item.Command == Communications.A2BCmdInfo.sConst.CmdDelay) || (item.Command == Communications.A2BCmdInfo.sConst.CmdEnd) || (item.Command == Communications.A2BCmdInfo.sConst.CmdCustom))
                {

                    //Self boot implementation
                    if (bArmProc)
                    {
                        // A section starts when an item's raw CellName differs from the previous
                        // one. Because sSectionCommands starts empty, leading items with an empty
                        // CellName open no section and keep an empty section name.
                        if (sSectionCommands != item.CellName)
                        {
                            sSectionI2CSection = "";
                            try
                            {
                                // Strips whitespace runs and dashes so the name can be part of a C
                                // identifier; for example, 'Node 1 - Slave' becomes 'Node1Slave'.
                                // If the replace throws, the name is left empty and the fallback
                                // below applies.
                                sSectionI2CSection = Regex.Replace(item.CellName, @"\s+|-", "", RegexOptions.Compiled);

                            }
                            catch { sSectionI2CSection = ""; }


                            //Check if Profile block has empty DSP section. If yes, then Profile has no programs under it.
                            //This is required to support profile having empty program section
                            if (item.CellName != "")
                            {
                                // A named section whose command goes to one of these four I2C
                                // addresses is treated as a profile whose program part is empty.
                                // Its stripped name is kept for later sections that have no name
                                // of their own.
                                if (item.I2CAddress == 0x69 || item.I2CAddress == 0x6B || item.I2CAddress == 0x6D || item.I2CAddress == 0x6F)
                                {
                                    isEmptyI2CSection = true;
                                    emptyProgramSection = Regex.Replace(item.CellName, @"\s+|-", "", RegexOptions.Compiled);
                                }
                            }
                            // If the section has no usable name, it takes the previous section's
                            // stripped CellName, or, once the empty-program flag is set, the
                            // remembered empty-program name.
                            if (sSectionI2CSection == "")
                            {
                                if (!isEmptyI2CSection)
                                    sSectionI2CSection = Regex.Replace(sSectionCommands, @"\s+|-", "", RegexOptions.Compiled);
                                else
                                    sSectionI2CSection = emptyProgramSection;
                            }

                            // Reads the row position stored for this section name, so that rows
                            // continue their numbering when the same section name comes up again.
                            nSectionCommandsIndex = getIndexForConfigArray(sSectionI2CSection, configSectionNameList);

                            //If Element is not found in list then set the index to 0
                            if (nSectionCommandsIndex == 0)
                            {
                                // The new name starts at position 0. The position reached is
                                // stored under the name by updateConfigArray after each item.
                                NameIndex oNameIndex = new NameIndex(sSectionI2CSection, 0);
                                configSectionNameList.Add((Object)oNameIndex);
                            }

                            // Storing the raw name is what stops the next item with the same
                            // CellName from starting a new section.
                            sSectionCommands = item.CellName;

                            // Each section's row text starts with its raw CellName, not the
                            // stripped name.
                            sSectionDataI2CSection = item.CellName + ",";
                        }
                    }
                    else
                    {
                        // On the flat path, a command that IsA2BRegisterCommand rejects is dropped
                        // completely: it gets no row, no count and no End brace.
                        if (!IsA2BRegisterCommand(item))
                        {
                            continue;
                        }
                        // Counts the commands kept. The final value is printed as A2B_MAX_COMMANDS
                        // on this path; for example, five kept commands give 5.
                        nSectionCommandsIndex++;
                    }

                    if (item.Command == Communications.A2BCmdInfo.sConst.CmdEnd)
                    {
                        // One closing brace per End command, collected for the end of the file.
                        sSectionDone += "}";
                    }

                    if (item.Command == Communications.A2BCmdInfo.sConst.CmdDelay)
                    {
                        // Delay rows carry I2C address 0x00. The assignment changes the command
                        // object held in cmds, so the caller's list keeps address 0 after this
                        // call.
                        item.I2CAddress = 0;
                    }

                    // Every row starts with the I2C address in at least two uppercase hex digits,
                    // so address 0x50 gives '{0x50,'. The operation keyword follows.
                    sSectionDataI2CSection += "{" +
                        string.Format("0x{0,0:X2}", item.I2CAddress) + ",";

                    if ((item.Command == Communications.A2BCmdInfo.sConst.CmdWrite) ||
                        (item.Command == Communications.A2BCmdInfo.sConst.CmdCustom))
                    {
                        // A Custom command is printed with the same WRITE keyword as a plain
                        // write.
                        sSectionDataI2CSection += "WRITE";
                    }
                    else if (item.Command == Communications.A2BCmdInfo.sConst.CmdDelay)
                    {
                        sSectionDataI2CSection += "DELAY";
                    }
                    else if (item.Command == Communications.A2BCmdInfo.sConst.CmdEnd)
                    {
                        sSectionDataI2CSection += "END";
                    }
                    else
                    {
                        sSectionDataI2CSection += "INVALID";
                    }

                    // Self-boot rows are built this same way for Write, Custom, Delay and End. The
                    // Delay, End and else branches further down apply only to the flat path.
                    if (bArmProc)
                    {
                        // Fields in order: address width in two hex digits; register address
                        // padded to eight hex digits (0x12 gives 0x00000012); data width; and item
                        // count, which is ByteLenght minus AddressWidth. For example, 6 bytes with
                        // a 2-byte address leave 4 items.
                        sSectionDataI2CSection += "," +
                            string.Format("0x{0,0:X2}", item.AddressWidth) + ",";
                        sSectionDataI2CSection += string.Format("0x{0,8:X8}", item.Address) + ",";
                        sSectionDataI2CSection += "0x" + item.DataWidth + ",";
                        sSectionDataI2CSection += "0x" + (item.ByteLenght - item.AddressWidth) + ",";
                        bool bEnablecache = true;


                        // Builds the parameter part of the name. Semicolons are dropped,
                        // whitespace runs are collapsed, and the text is split on spaces, dots and
                        // dashes. Usually the first two tokens are joined, so 'Gain 1.Level' gives
                        // Gain1, and a single token is used by itself.
                        String sDisplString = item.ParamName.Replace(";", "");
                        string[] sSectionNameSpaceSplitComp = Regex.Replace(sDisplString, @"\s+", " ", RegexOptions.Compiled).Split(new Char[] { ' ', '.', '-' }, StringSplitOptions.RemoveEmptyEntries);
                        String sSectionNameSpaceSplitCompNew = "";
                        if (sSectionNameSpaceSplitComp.Length > 0)
                        {
                            // If the first token is Self_Boot, the first seven characters of the
                            // text are removed instead, and then every space is removed from what
                            // remains.
                            if (sSectionNameSpaceSplitComp[0] == "Self_Boot")
                            {
                                sDisplString = sDisplString.Remove(0, 7);
                                sSectionNameSpaceSplitCompNew = sDisplString.Replace(" ", string.Empty);
                            }
                            else
                                sSectionNameSpaceSplitCompNew = sSectionNameSpaceSplitComp[0] + ((sSectionNameSpaceSplitComp.Length > 1) ? sSectionNameSpaceSplitComp[1] : "");
                        }
                        // Appends the quoted section_parameter name, for example "Node1_Gain1",
                        // followed by the row's position inside its section.
                        sSectionDataI2CSection += "\"" + sSectionI2CSection + seperator + sSectionNameSpaceSplitCompNew + "\",0x" + nSectionCommandsIndex.ToString();
                        // The position counts the entries of the current section. It is stored
                        // back per section at 381, so a section met again continues from where it
                        // stopped.
                        nSectionCommandsIndex++;

                        // The cache lookup runs only when the memory option is on. With the option
                        // off, every write emits its own array.
                        if (bI2COptimizeForMem == true)
                        {
                            String sTempCacheValue = "";
                            try
                            {
                                // TryGetValue gives null when the key is absent. The key joins the
                                // data text with the data width and item count, so only an array
                                // of the same size and layout is reused.
                                ConfigurationWriteCache.TryGetValue(item.Data + "|" + item.DataWidth + "|" + (item.ByteLenght - item.AddressWidth), out sTempCacheValue);
                            }
                            catch { }

                            // A missing key leaves null, and an empty stored value counts as a
                            // miss too. Only a stored array name counts as a hit.
                            if (sTempCacheValue != null)
                            {
                                if (sTempCacheValue != "")
                                {
                                    // On a hit, the config entry names this parameter's ROM_PATH
                                    // together with the earlier array's name and false. No new
                                    // array is built and no trailing comma is added to the row.
                                    sSectionConfig += "," + "{" + "ROM_PATH" + seperator + sSectionI2CSection + seperator + sSectionNameSpaceSplitCompNew + ",";
                                    sSectionConfig += sTempCacheValue + "," + "false" + System.Environment.NewLine;
                                    bEnablecache = false;
                                }
                            }
                        }
                        // On a miss, or on any write when the option is off, this content is
                        // recorded under this array's name and a new byte array is emitted.
                        if (bEnablecache == true)
                        {
                            ConfigurationWriteCache[item.Data + "|" + item.DataWidth + "|" + (item.ByteLenght - item.AddressWidth)] = sSectionI2CSection + seperator + sSectionNameSpaceSplitCompNew;
                            String[] sData = new string[] { };
                            // Removes 0x prefixes and writes the result back into the Data of the
                            // command in cmds. The cache key above was built from the text before
                            // this change.
                            item.Data = item.Data.Replace("0x", "");
                            sData = Regex.Replace(item.Data, @"\s+", " ", RegexOptions.Compiled).Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

							UInt32 nNewData = 0;
                            // Holds one byte for each data-width byte of each item; for example, 4
                            // items of width 2 need 8 bytes.
                            byte[] nDataBytes = new byte[(item.DataWidth * (item.ByteLenght - item.AddressWidth))];

                            // A missing token falls back to a zero value, and a token that fails
                            // to parse also becomes 0, so the array always reaches its full
                            // length.
                            for (Int32 i = 0; i < (item.ByteLenght - item.AddressWidth); i++)
                            {
                                nNewData = 0;
                                String sTempData;
                                try { sTempData = sData[i]; }
                                catch { sTempData = "0x0"; }
                                try
                                {
                                    // Each token is parsed as hex at the item's width. Widths 3
                                    // and 4 both parse a 32-bit value, and any width outside 1 to
                                    // 4 leaves the value at 0.
                                    if (item.DataWidth == 1)
                                    {
                                        nNewData = Convert.ToByte(sTempData, 16);
                                    }
                                    else if (item.DataWidth == 2)
                                    {
                                        nNewData = Convert.ToUInt16(sTempData, 16);
                                    }
                                    else if (item.DataWidth == 3)
                                    {
                                        nNewData = Convert.ToUInt32(sTempData, 16);
                                    }
                                    else if (item.DataWidth == 4)
                                    {
                                        nNewData = Convert.ToUInt32(sTempData, 16);
                                    }
                                }
                                catch { nNewData = 0; }

                                // Stores each value most significant byte first. For width 2 and
                                // token 1234, k=0 puts 0x34 at i*2+1 and k=1 puts 0x12 at i*2, so
                                // the array reads 0x12,0x34. For width 3 only the low three bytes
                                // are kept.
                                for (int k = 0; k < item.DataWidth; k++)
                                {
                                    nDataBytes[(i * (item.DataWidth) + (item.DataWidth - k - 1))] = (byte)(nNewData & 0x000000ff);
                                    nNewData = nNewData >> 8;
                                }
                            }

                            // Renders the bytes as a C initializer, with a comma after every byte
                            // and a line break after each tenth byte. nCounter ends equal to the
                            // total byte count.
                            UInt32 nCounter = 0;
                            sFinalI2CSearchSection = "{ ";
                            {
                                Int32 nTotalSizeofI2C = (item.DataWidth * (item.ByteLenght - item.AddressWidth));
                                for (Int32 i = 0; i < nTotalSizeofI2C; i++)
                                {
                                    if (i == nTotalSizeofI2C - 1)
                                        sFinalI2CSearchSection += "0x" + string.Format("{0,0:X2}", nDataBytes[i]) + ",";
                                    else
                                        sFinalI2CSearchSection += "0x" + string.Format("{0,0:X2}", nDataBytes[i]) + ",";
                                    nCounter++;
                                    if (nCounter % 10 == 0)
                                    {
                                        sFinalI2CSearchSection += Environment.NewLine;
                                    }
                                }
                            }
                            // Closes the initializer; the text is then placed after the array
                            // declaration.
                            sFinalI2CSearchSection += "};" + Environment.NewLine;

                            // Only rows that emit a new array get this trailing comma.
                            sSectionDataI2CSection += ",";

                            // Each array gets a @CELL comment holding its name, I2C address and
                            // nSectionDataIndex. Then comes an aligned static const uint8
                            // definition whose size is nCounter padded to two digits; for example,
                            // 8 bytes give [ 08U ].
                            sSectionData += "/*@CELL: " + sSectionI2CSection + seperator + sSectionNameSpaceSplitCompNew + ", i2cby:0x" + string.Format("{0,0:X2}", item.I2CAddress) + ", Index : 0x" + (nSectionDataIndex.ToString()) + "@*/ ";
                            sSectionData += "__attribute__((aligned(4))) static const uint8 ";
                            sSectionData += sSectionI2CSection + seperator + sSectionNameSpaceSplitCompNew;
                            sSectionData += " [ " + nCounter.ToString("d2") + "U ] " + "= " + sFinalI2CSearchSection + Environment.NewLine;
                            sSectionConfig += "," + "{" + "ROM_PATH" + seperator + sSectionI2CSection + seperator + sSectionNameSpaceSplitCompNew + ",";
                            sSectionConfig += sSectionData + "," + "true" + System.Environment.NewLine;
                        }

                        // A blank line follows every self-boot write, including cache hits that
                        // emitted no array.
                        sSectionData += System.Environment.NewLine;

                        // Advances once for every self-boot row of any command kind, so the @CELL
                        // index counts rows, not arrays.
                        nSectionDataIndex++;
                    }
                    else if (item.Command == Communications.A2BCmdInfo.sConst.CmdDelay)
                    {
                        // On the flat path, a Delay prints its data as a hex number of at least
                        // two digits; for example, Data '5' gives 0x05. Text that is not hex
                        // throws out of this method before any file is written.
                        sSectionDataI2CSection += ",0x" + String.Format("{0,0:X2}", Convert.ToInt32(item.Data, 16));
                        sSectionDataI2CSection += ", false,, false";
                    }
                    else if (item.Command == Communications.A2BCmdInfo.sConst.CmdEnd)
                    {
                        // On the flat path, an End row has a dash in place of address and data.
                        sSectionDataI2CSection += ",-,, false";
                    }
                    else
                    {
                        // On the flat path, Write and Custom rows print the register address in at
                        // least two hex digits and parse the data as one hex number, so Data '1F'
                        // gives 0x1F. Data holding several values, or non-hex text, throws and
                        // stops the export.
                        sSectionDataI2CSection += "," +
                            string.Format("0x{0,0:X2}", item.Address) + ",";
                        Int32 nTemp32 = Convert.ToInt32(item.Data, 16);
                        sSectionDataI2CSection += "0x" + string.Format("{0,0:X2}", nTemp32)
                        + ",";
                        sSectionDataI2CSection += "false, false";
                    }

                    // Closes the current row and ends its line.
                    sSectionDataI2CSection += "}" + System.Environment.NewLine;

                    // Appends the row text to the config list, led by a comma.
                    sSectionConfig += "," + sSectionDataI2CSection;
                }
                if (bArmProc)
                {
                    // Runs after every item on this path, even an item that produced no row, and
                    // stores the current position under the current section name.
                    updateConfigArray(sSectionI2CSection, nSectionCommandsIndex, configSectionNameList);
                }
            }

            // Fixed command code defines, the same on both paths.
            String sCommandStrings = "";
            sCommandStrings += "#define A2B_NORMAL_COMMAND                    1" + Environment.NewLine;
            sCommandStrings += "#define A2B_COMMAND_NEW_SLAVE                 2" + Environment.NewLine;
            sCommandStrings += "#define A2B_COMMAND_SCAN                      3" + Environment.NewLine;
            sCommandStrings += "#define A2B_COMMAND_CLK_EDGE                  4" + Environment.NewLine;
            sCommandStrings += "#define A2B_COMMAND_AUTO_SUSTAIN_ENABLE       6 //enable a2b auto sustain mode/slot distribution phase" + Environment.NewLine;
            sCommandStrings += "#define A2B_COMMAND_AUTO_SUSTAIN_DISABLE      7" + Environment.NewLine;
            sCommandStrings += "#define A2B_COMMAND_FAST_SCAN                 8 //scan n rginfomation vs normal account status rgs" + Environment.NewLine;
            sCommandStrings += "#define A2B_COMMAND_SWITCH_ADI                9" + Environment.NewLine;
            sCommandStrings += "#define A2B_COMMAND_SWITCH_THIRDPARTY         10" + Environment.NewLine;
            sCommandStrings += "#define A2B_COMMAND_DELAY                     122" + Environment.NewLine;
            sCommandStrings += "#define A2B_COMMAND_PARAMETER                 124" + Environment.NewLine;
            sCommandStrings += "#define A2B_COMMAND_A2B_ANALOG_CONTROL        126" + Environment.NewLine;
            sCommandStrings += "#define A2B_COMMAND_A2B_VENDOR_CONTROL        127" + Environment.NewLine;
            sCommandStrings += "#define A2B_COMMAND_ICD_CCD                   5" + Environment.NewLine;
            sCommandStrings += "#define A2B_COMMAND_END                       136" + Environment.NewLine;
            sCommandStrings += "#define A2B_COMMAND_NEW_FORMAT_4              239" + Environment.NewLine;
            sCommandStrings += "#define A2B_COMMAND_CHAIN_DELETE              247" + Environment.NewLine;
            sCommandStrings += "#define A2B_COMMAND_DATA_AND_ADDRESS_DELETE   248" + Environment.NewLine;
            sCommandStrings += "#define A2B_COMMAND_FRAMESYNC                 249" + Environment.NewLine;
            sCommandStrings += "#define A2B_COMMAND_PIN_CONFIG                250" + Environment.NewLine;
            sCommandStrings += "#define A2B_COMMAND_PIN_CONFIG_MASTER         251" + Environment.NewLine;
            sCommandStrings += "#define A2B_COMMAND_DATA_CTRL_1               252" + Environment.NewLine;
            sCommandStrings += "#define A2B_COMMAND_CONTROL_MASTER            253" + Environment.NewLine;
            sCommandStrings += "#define A2B_COMMAND_ADDRESS                   254" + Environment.NewLine;
            sCommandStrings += "#define A2B_COMMAND_SLOT_ALLOCATION           255" + Environment.NewLine;
            // The self-boot path adds per-node enable switches. The flat path instead opens the
            // RENNOBEX_I2C_COMMANDS initializer, which the trim and '});' further down close.
            if (bArmProc)
            {
                sCommandStrings += Environment.NewLine;
                sCommandStrings += " /* To remove individual rom images " + Environment.NewLine;
                sCommandStrings += " Simply add //(comment) to the required rows below */ " + Environment.NewLine;
                sCommandStrings += " #define A2B_ENABLE_NOD1_ROM" + Environment.NewLine;
                sCommandStrings += " #define A2B_ENABLE_NOD2_ROM" + Environment.NewLine;
                sCommandStrings += " #define A2B_ENABLE_NOD3_ROM" + Environment.NewLine;
                sCommandStrings += " #define A2B_ENABLE_NOD4_ROM" + Environment.NewLine;
                sCommandStrings += " #define A2B_ENABLE_NOD5_ROM" + Environment.NewLine;
                sCommandStrings += " #define A2B_ENABLE_NOD6_ROM" + Environment.NewLine;
                sCommandStrings += " #define A2B_ENABLE_NOD7_ROM" + Environment.NewLine;
                sCommandStrings += " #define A2B_ENABLE_NOD8_ROM" + Environment.NewLine;
                sCommandStrings += " #define A2B_ENABLE_NOD9_ROM" + Environment.NewLine;
            }
            else
                sCommandStrings += "I2C_COMMANDS_EXTERN const I2cCmd_t RENNOBEX_I2C_COMMANDS[A2B_MAX_COMMANDS] INITVAL({" + Environment.NewLine;

            // Appends the command codes and then a blank line.
            sIncludeFileHeader += sCommandStrings;
            sIncludeFileHeader += Environment.NewLine;

            String option_Enablecommandstring = "";

            //Start Rownunmers for new file
            string sCommandRownumbers = "";
            if (bArmProc == true)
            {
                // Row IDs count up from 0 by post-increment. SELFBOOT is 0 and the master rows are
                // 1 to 3. Each of the 33 groups, from _33 down to _01, then takes the next three
                // IDs, so _33 gets 4 to 6 and _01 gets 100 to 102.
                sCommandRownumbers += "#define A2B_COMMAND_ROM_START_SELFBOOT                          ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_MASTER                       ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_MASTER                         ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_MASTER                          ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_33                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_33                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_33                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_32                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_32                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_32                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_31                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_31                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_31                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_30                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_30                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_30                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_29                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_29                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_29                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_28                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_28                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_28                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_27                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_27                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_27                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_26                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_26                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_26                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_25                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_25                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_25                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_24                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_24                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_24                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_23                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_23                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_23                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_22                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_22                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_22                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_21                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_21                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_21                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_20                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_20                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_20                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_19                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_19                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_19                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_18                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_18                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_18                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_17                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_17                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_17                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_16                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_16                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_16                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_15                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_15                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_15                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_14                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_14                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_14                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_13                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_13                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_13                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_12                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_12                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_12                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_11                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_11                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_11                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_10                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_10                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_10                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_09                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_09                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_09                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_08                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_08                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_08                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_07                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_07                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_07                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_06                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_06                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_06                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_05                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_05                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_05                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_04                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_04                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_04                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_03                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_03                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_03                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_02                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_02                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_02                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_START_01                           ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_ROM_LOAD_END_01                             ( " + nCommandID++.ToString() + " )" + Environment.NewLine;
                sCommandRownumbers += "#define A2B_COMMAND_EMPTY_WRITE_01                              ( " + nCommandID++.ToString() + " )" + Environment.NewLine + Environment.NewLine;

                // This value sizes RENNOBEX_CONFIG_MODEL at 622. Any row define added above shifts
                // every later ID and the table size.
                sCommandRownumbers += "#define A2B_MAX_COMMANDS " + nCommandID++.ToString() + Environment.NewLine;

                // Appends the row defines, ending with A2B_MAX_COMMANDS, which is 103 after the
                // 103 IDs above.
                sIncludeFileHeader += sCommandRownumbers;

                sIncludeFileHeader += Environment.NewLine + Environment.NewLine;
                sIncludeFileHeader += option_Enablecommandstring;
                sIncludeFileHeader += Environment.NewLine + Environment.NewLine;
            }
            else // for not selfboot
            {
                // On the flat path, trailing commas, line feeds and tabs are stripped from the
                // header text before the initializer is closed with '});'.
                Char[] charsToTrim1 = { ',', '\n', '\t' };
                sIncludeFileHeader = sIncludeFileHeader.TrimEnd(charsToTrim1);
                sIncludeFileHeader += "});" + Environment.NewLine;
            }
            // End marker of the command list on both paths.
            sIncludeFileHeader += "/* END NEW LIST */ " + Environment.NewLine + Environment.NewLine;

            // Used as the whole body of the load-end and empty-write defines.
            string sConfigCommandsKeyValue = " } ";
            sIncludeFileHeader += "/* I2C config model */ " + Environment.NewLine;
            Char[] charsToTrim2 = { ',', '\n', '\t' };
            // Drops trailing commas, line feeds and tabs from the collected config entries.
            sSectionConfig = sSectionConfig.TrimEnd(charsToTrim2);

            if (bArmProc == true)
            {
                string sConfigROMDefines = "";
                // Each of these three defines takes the next row ID after A2B_MAX_COMMANDS.
                sConfigROMDefines += sConfigForROMLoadStartCmd + nCommandID++.ToString() + " ) ";
                sConfigROMDefines += "{ { 0x00, \"READ\", 0x2, 0x0, 0, false, false }, " + Environment.NewLine;
                sConfigROMDefines += "{ 0x020, 0x8500, true, false }, " + Environment.NewLine;
                sConfigROMDefines += "{ 0x026, 0x433, true, false }, } " + Environment.NewLine + Environment.NewLine;

                sConfigROMDefines += sConfigForROMLoadEndtCmd + nCommandID++.ToString() + " ) ";
                sConfigROMDefines += sConfigCommandsKeyValue + Environment.NewLine + Environment.NewLine;

                sConfigROMDefines += sConfigForROMEmptyLoadEndtCmd + nCommandID++.ToString() + " ) ";
                sConfigROMDefines += sConfigCommandsKeyValue + Environment.NewLine + Environment.NewLine;

                sIncludeFileHeader += sConfigROMDefines + Environment.NewLine;
            }
            // The config model table follows directly after the ROM defines on the self-boot path,
            // or after the end marker on the flat path.
            String sConfigDef = "";
            string sComment = "/*I2C ADDRESS CONFIG_COMMAND, PROGRAM_NAME, NUMBER OF I2C COMMANDS, CONFIGURATION, START COMMAND, END COMMAND, PARAMETER COMMAND */";
            if (bArmProc == false)
            {
                // On the flat path, the config model is an unsized table filled with every
                // collected config entry.
                sConfigDef = " const RENNOBEX_CONFIG_INFO RENNOBEX_CONFIG_MODEL [] = {";
                sConfigDef += Environment.NewLine + sSectionConfig + Environment.NewLine;
                sConfigDef += "}; " + Environment.NewLine;
            }
            else
            {
                // On the self-boot path, the table is sized by A2B_MAX_COMMANDS and only its
                // first, dummy entry is written here. That entry's first field is
                // sSectionCommands, which still holds the last item's raw CellName.
                sConfigDef += "const RENNOBEX_CONFIG_INFO RENNOBEX_CONFIG_MODEL[A2B_MAX_COMMANDS] = {/*Start as dummy*/ {" + sSectionCommands + ",\"SELF_BOOT\"," + "0x0" + "," + "CONFIGURATION_READ_NODE_COUNT_MINUSONE_5" + "," +
            "A2B_COMMAND_ROM_START_SELFBOOT,A2B_COMMAND_ROM_START_SELFBOOT,A2B_COMMAND_ROM_START_SELFBOOT},";
                // The dummy entry closes with the same fixed READ row and two register rows as the
                // load-start define.
                sConfigDef += sComment + Environment.NewLine + "{ 0x00, \"READ\", 0x2, 0x0, NULL, false, false }," + Environment.NewLine + "{ 0x020, 0x8500, true, false }," + Environment.NewLine + "{ 0x026, 0x433, true, false }," + Environment.NewLine + "}, " + Environment.NewLine;
            }
            string sConfigDefDone = sConfigDef + Environment.NewLine + Environment.NewLine;
            sIncludeFileHeader += sConfigDefDone + Environment.NewLine;
            sIncludeFileHeader += "/* END I2C config model */ ";
            // Self-boot output ends with the byte arrays, then the End braces, then the #endif of
            // the include guard.
            if (bArmProc == true)
            {
                sIncludeFileHeader += Environment.NewLine + Environment.NewLine;
                sIncludeFileHeader += sSectionData + Environment.NewLine;
                sIncludeFileHeader += sSectionDone + Environment.NewLine;
                sIncludeFileHeader += "#endif";
            }
            else
            {
                // Flat output ends with the End braces, then A2B_MAX_COMMANDS set to the number of
                // kept commands, then the #endif.
                sIncludeFileHeader += Environment.NewLine + Environment.NewLine;
                sIncludeFileHeader += sSectionDone + Environment.NewLine;
                sIncludeFileHeader += "#define A2B_MAX_COMMANDS   " + nSectionCommandsIndex + Environment.NewLine;
                sIncludeFileHeader += "#endif";
            }

            // Removes trailing commas. WriteAllText then creates or replaces sFileName with the
            // whole text, and any I/O error goes up to the caller.
            Char[] charsToTrim4 = { ','};
            sIncludeFileHeader = sIncludeFileHeader.TrimEnd(charsToTrim4);
            File.WriteAllText(sFileName, sIncludeFileHeader);
        }

        /// <summary>
        /// Reads the graph and calculates the configurings commands to configure the graph
        /// </summary>
        /// <param name="A2BGraph">The graph being configured</param>
        /// <param name="ExportProps">The Export properties of the graph</param>
        /// <remarks></remarks>
        public void GenerateI2CCommandList(ArrayList A2BGraph, utility.raldaren_a2b_export_properties ExportProps)
        {
            // get I2C address of master
            for (int i = 0; i < A2BGraph.Count; i++)
            {
                // The first RENNOBEX_NODE in the graph supplies both the master and bus I2C
                // addresses. Later nodes are not read.
                if (A2BGraph[i] is A2B.NodeProperties.ADI_A2B_NODE)
                {
                    A2B.NodeProperties.ADI_A2B_NODE item = (A2B.NodeProperties.ADI_A2B_NODE)A2BGraph[i];
                    nA2BMasterI2CAddress = item.oProperties.nMasterI2CAddress;

                    // find bus address
                    nA2BBusI2CAddress = item.oProperties.nBusI2CAddress;
                    break;
                }
            }
            // Receives the active slave node IDs before validation, so that they can be put back
            // afterwards.
            ArrayList ActiveSlaveNodeBackup = new ArrayList() { };
            ReadyForMasterRunningInt = 1;

            // bLogCommand is set and commandInfo.Commands emptied before the graph is processed.
            // bLogCommand is cleared again after the export.
            bLogCommand = true;
            commandInfo.Commands.Clear();
            // setUSBiWriteToHardware receives false for the whole run and true only after the
            // export has returned.
            oDirectCh.setUSBiWriteToHardware(false);

            // A2BGraphNodes is replaced by the given graph before any helper runs.
            // saveI2ClistAsHfile1 later reads it for its bus-speed line.
            A2BGraphNodes = A2BGraph;
            GraphUtility.UpdateSlavesConnectedToMaster(A2BGraphNodes, false);

            // Active slave IDs are saved here and restored by SetActiveSlaveNodeIds after either
            // branch below.
            GetActiveSlaveNodeIds(A2BGraphNodes, ActiveSlaveNodeBackup);
            // If the graph contains an AD243X node, only an error box is shown and ValidateNetwork
            // is skipped. The export below still runs in that case.
            if (GraphUtility.CheckIfNetworkHasAD243x())
            {
                Analog.Logging.SigmaMessageBox.Show("Error Validating A2B Network.\n", "Error! AD243X Node is found in the network.\nPlease remove AD243X node from the from A2B Properties Graph!\n", MessageBoxButtons.OK, MessageBoxIcon.Error); 
            }
            else
            {
                ValidateNetwork();
            }
            SetActiveSlaveNodeIds(A2BGraphNodes, ActiveSlaveNodeBackup);


            // The export runs while bLogCommand is still set and before hardware writes are
            // switched back on.
            saveI2ClistAsXMLandHfile(ExportProps);
            oDirectCh.setUSBiWriteToHardware(true);
            bLogCommand = false;
        }
        #endregion
    }
}
