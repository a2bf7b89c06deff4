/*
 * Programs peripheral devices attached to A2B nodes from XML or CSV configuration files, and
 * provides one-byte register read and write helpers for nodes. PeriheralConfig walks a node's
 * connected devices, asks A2BCheckConfig which ones the current bus interface and configuration
 * context allow, and calls ProgramPeripheral for each allowed device. ProgramPeripheral loads the
 * file with ReadConfigFile and rewrites its commands for the active interface in
 * GetInterfaceSpecificCmdList, which splits large SPI writes through GenerateSpiSubCmds. It then
 * runs or only logs each command through GenerateCmdLstAndPgmPeripheral. The shared fields
 * a2bInterface, bLogCommand, commandInfo and currentInterface decide which path is taken and where
 * commands end up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Analog.BaseLib;
using Analog.BaseLib.Channel;
using Analog.BaseLib.IC;
using Analog.Logging;
using Analog.SStudioScripting;
using ADICtrls;
using A2B.NodeProperties;

namespace A2B
{
    public partial class AD2410 : BaseIC, IProgramableIC, IA2BScripted
    {
        /// <summary>
        /// Writes one byte to a peripheral register by one of two paths, chosen by the cell name,
        /// and then optionally logs the package. nRegVal is passed by reference; on the non-AD2420
        /// path it is overwritten with the package's first value byte after the write. The returned
        /// flag is the result of the final write call.
        /// </summary>
        public bool CPWriteSPI(NodeProperties.ADI_A2B_NODE lclNode, uint nI2CAddress, uint nRegAddr, ref uint nRegVal, string sParamName, string CellName)
        {
            bool ret = false;
            Package pkg = new Package(this, this, null);
            string nodeName = lclNode.NodeName;
            // Cells whose name contains AD2420 are written directly with Write. All others go
            // through the A2B peripheral write path after the node is prepared.
            if (CellName.Contains("AD2420"))
            {
                //AD24xx addressing is special
                pkg.deviceAddress = 0x6; //node address is stored in register bits.
                pkg.RegisterByteLength = 3;
                // Shift binds tighter than &, and & binds tighter than |, so this reduces to
                // nRegAddr & 0xFFFF. For 0x12345 the result is 0x2345; 0x0204 stays 0x0204.
                pkg.address = (nRegAddr & 0xff00) >> 8 << 8 | nRegAddr & 0xff;
                pkg.values = new byte[1];
                // Only the low byte of nRegVal is sent, so 0x1FF goes out as 0xFF.
                pkg.values[0] = (byte)nRegVal;
                pkg.parameterName = sParamName;

                // A fixed 20 ms pause comes before the write and blocks the calling thread.
                Thread.Sleep(20);
                ret = Write(pkg);
            }
            else
            {
                ret = CPWritePrep(lclNode, ref nI2CAddress, lclNode.nID);
                pkg.deviceAddress = 0;
                pkg.RegisterByteLength = 2; //byte length of address
                pkg.address = nRegAddr;
                pkg.values = new byte[1];
                pkg.values[0] = (byte)nRegVal;
                pkg.spiCmdWidth = 1;
                pkg.parameterName = sParamName;
                // The package is sent as a one-byte atomic I2C peripheral write to the node with
                // ID lclNode.nID, with no operation override.
                ret = A2BPeriWrite(pkg, RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C, lclNode.nID, 0,
                                   RALDAREN_A2B_PERI_PRM_MODE.ATOMIC, null);
                nRegVal = pkg.values[0];
            }

            // When command logging is on, the package is also recorded with the node name and the
            // interface last stored in currentInterface. The write has already been issued by
            // then.
            if (bLogCommand)
            {
                commandInfo.AddCommand("Write", pkg, 1, nodeName, currentInterface);
            }

            return ret;
        }


        /// <summary>
        /// Looks up the node by type and ID in A2BGraphNodes and lets slaveWritePrep compute the
        /// address and report whether the node is active. The &amp;&amp; short-circuits, so an
        /// inactive node returns false without any bus access.
        /// </summary>
        public bool A2BWrite(RALDAREN_A2B_NODE_TYPE eType, ushort nID, uint DevAddr, uint nRegAddr, byte nRegVal)
        {
            uint address = 0;
            bool bActive = true;
            ADI_A2B_NODE node = GraphUtility.raldaren_a2bGetNode(A2BGraphNodes, eType, nID);
            address = slaveWritePrep(node, ref bActive);
            return (bActive && A2BWrite(node, address, nRegAddr, nRegVal));
        }

        /// <summary>
        /// Read counterpart of A2BWrite, with the same lookup and preparation. The node overload of
        /// A2BRead fills nRegVal only when the node is active; otherwise nRegVal keeps its incoming
        /// value and false is returned.
        /// </summary>
        public bool A2BRead(RALDAREN_A2B_NODE_TYPE eType, ushort nID, uint DevAddr, uint nRegAddr, ref byte nRegVal)
        {
            uint address = 0;
            bool bActive = true;
            ADI_A2B_NODE node = GraphUtility.raldaren_a2bGetNode(A2BGraphNodes, eType, nID);
            address = slaveWritePrep(node, ref bActive);
            return (bActive && A2BRead(node, address, nRegAddr, ref nRegVal));
        }

        /// <summary>
        /// Programs one peripheral from a configuration file: the file is parsed, its commands are
        /// adapted to the bus interface and node, and each resulting command runs in order.
        /// nNodenum of -1 selects the local path in GetInterfaceSpecificCmdList. ss is the slave
        /// select used for native SPI writes.
        /// </summary>
        bool ProgramPeripheral(string sProgrmgFileName, uint nPeripheralI2CAddr, string sPeripheralName, int nNodenum = -1,
                               RALDAREN_A2B_PERI_DEVICE_INTERFACE eInterface = RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C,
                               RALDAREN_A2B_PERI_PRM_MODE prgmode = RALDAREN_A2B_PERI_PRM_MODE.ATOMIC, byte ss = 0)
        {
            bool ret = true;
            Communications.ROMGenerate xmlROMimage = new Communications.ROMGenerate();
            // A parse failure returns false without executing anything.
            ret = ReadConfigFile(sProgrmgFileName, nPeripheralI2CAddr, sPeripheralName, eInterface.ToString(),ref xmlROMimage);
            if (ret)
            {
                // The peripheral address is shifted left by one before adaptation, so 0x34 becomes
                // 0x68.
                Communications.ROMGenerate.ROMInfo figInterfacespeclist = GetInterfaceSpecificCmdList(xmlROMimage, nPeripheralI2CAddr << 1, nNodenum, prgmode, ss);

                foreach (Communications.ROMGenerate.ROMInfo.CommandInfo cmd in figInterfacespeclist.Commands)
                {
                    // Commands run in list order, and the loop stops at the first failure, so
                    // later commands are not sent and false is returned.
                    ret = GenerateCmdLstAndPgmPeripheral(cmd, sPeripheralName, nNodenum);
                    if (!ret)
                    {
                        break;
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Parses an XML or CSV programming file into xmlROMimage, choosing the parser by the
        /// upper-cased extension. Any other extension leaves ret false, but the workaround check
        /// below still runs.
        /// </summary>
        public bool ReadConfigFile(string sProgrmgFileName, uint nPeripheralI2CAddr, string sPeripheralName, string einterface, ref Communications.ROMGenerate xmlROMimage)
        {
            bool ret = false;
            FileInfo finfo = new FileInfo(sProgrmgFileName);
            string ext = finfo.Extension.ToUpper();
            // Starts true so that only the XML reader can clear it. The CSV path and unknown
            // extensions never reach the prompt below.
            bool bNoUsbiWorkaround = true;
            if (ext == AD2410Resources.FileExt_xml)
            {
                ret = xmlROMimage.ReadXmlFile(sProgrmgFileName, nPeripheralI2CAddr, ref bNoUsbiWorkaround, einterface);
            }
            else if (ext == AD2410Resources.FileExt_csv)
            {
                ret = xmlROMimage.ReadCsvFile(sProgrmgFileName, nPeripheralI2CAddr, einterface);
            }
            // Prompts only when CheckForUsbiWorkaround reports true and the XML reader cleared the
            // flag. Yes disables the workaround and returns the parse result; No returns false
            // even if parsing succeeded.
            if (CheckForUsbiWorkaround() && !bNoUsbiWorkaround)
            {
                DialogResult result = DialogResult.Cancel;
                result = SigmaMessageBox.Show(AD2410Resources.BadAk_Question1 + sPeripheralName + AD2410Resources.BadAK_Question2,
                                              A2BResources.Warning_Caption,
                                              MessageBoxButtons.YesNo,
                                              MessageBoxIcon.Warning);
                if (result == DialogResult.Yes)
                {
                    EnableUsbiWorkaround(false);
                }
                else if (result == DialogResult.No)
                {
                    return false;
                }
            }

            return ret;
        }
        /// <summary>
        /// Builds a new command list from every command in every file block of the image. Each
        /// command is rewritten for its combination of a2bInterface, the command's own interface
        /// and the node number. With nNodenum -1, every command is kept with its address shifted
        /// left. With an I2C A2B interface, matching I2C commands get the given address. Any other
        /// combination drops the command, as do command letters other than R, W and D in the SPI
        /// branches.
        /// </summary>
        public Communications.ROMGenerate.ROMInfo GetInterfaceSpecificCmdList(Communications.ROMGenerate xmlROMimage, uint nPeripheralI2CAddr, int nNodenum,
                                                                              RALDAREN_A2B_PERI_PRM_MODE prmMode = RALDAREN_A2B_PERI_PRM_MODE.ATOMIC, byte ss = 0)
        {
            Communications.ROMGenerate.ROMInfo interfaceSpecificFilevals = new Communications.ROMGenerate.ROMInfo();
            
            foreach (Communications.ROMGenerate.ROMInfo figFilevals in xmlROMimage.Filvals)
            {
                foreach (Communications.ROMGenerate.ROMInfo.CommandInfo cmd in figFilevals.Commands)
                {
                    // With an SPI A2B interface and a node of zero or above, R commands are issued
                    // at once through A2BPeriRead and W commands are split into sub-commands. D
                    // commands are copied unchanged.
                    if (a2bInterface == "SPI" && cmd.CommInterface == "I2C" && nNodenum >= 0)
                    {
                        switch (cmd.Command)
                        {
                            case "R":
                                //package for read
                                Package PkgforRead = new Package(null, this, null);
                                PkgforRead.deviceAddress = (int)cmd.I2CAddress;
                                PkgforRead.RegisterByteLength = cmd.AddressWidth;
                                PkgforRead.address = cmd.Address;
                                // This buffer holds ByteLenght bytes, whereas the SPI read below
                                // sizes its buffer as DataWidth times (ByteLenght - AddressWidth).
                                PkgforRead.values = new byte[cmd.ByteLenght];
                                PkgforRead.parameterName = cmd.ParamName;
                                PkgforRead.spiCmd = cmd.SpiCmd.GetCmdValue(Communications.ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY);
                                PkgforRead.spiCmdWidth = (int)cmd.SpiCmd.GetCmdWidth(Communications.ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY);
                                // The override is built with the result list being filled here.
                                // The R command itself is not added to that list by this method.
                                a2bOpOverride overriderd = new a2bOpOverride(true, interfaceSpecificFilevals);
                                
                                //read Data
                                A2BPeriRead(PkgforRead,RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C, (uint)nNodenum, 0,
                                            RALDAREN_A2B_PERI_PRM_MODE.ATOMIC, overriderd);
                               break;

                            case "W":
                                // I2C writes bridged over SPI are always split in SPI_TO_I2C mode,
                                // with the raw node number as the node byte, regardless of prmMode
                                // and ss.
                                foreach (Communications.ROMGenerate.ROMInfo.CommandInfo subCmd in GenerateSpiSubCmds(cmd, (byte)nNodenum, RALDAREN_A2B_PERI_PRM_MODE.SPI_TO_I2C))
                                {
                                    interfaceSpecificFilevals.Commands.Add(subCmd);
                                }
                                break;

                            case "D":
                                interfaceSpecificFilevals.Commands.Add(cmd);
                                break;
                        }
                    }
                    else if (a2bInterface == "SPI" && cmd.CommInterface == "SPI" && nNodenum >= 0)
                    {
                        switch (cmd.Command)
                        {
                            case "R":
                                //package for read
                                Package PkgforReadSPI = new Package(null, this, null);
                                PkgforReadSPI.deviceAddress = (int)cmd.I2CAddress;
                                PkgforReadSPI.RegisterByteLength = cmd.AddressWidth;
                                PkgforReadSPI.address = cmd.Address;
                                // For example, DataWidth 2, ByteLenght 10 and AddressWidth 2 give
                                // a 16-byte buffer.
                                PkgforReadSPI.values = new byte[cmd.DataWidth*(cmd.ByteLenght - cmd.AddressWidth)];
                                PkgforReadSPI.parameterName = cmd.ParamName;
                                PkgforReadSPI.spiCmd = cmd.SpiCmd.GetCmdValue(Communications.ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY);
                                PkgforReadSPI.spiCmdWidth = (int)cmd.SpiCmd.GetCmdWidth(Communications.ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY);
                                a2bOpOverride overrideSpird = new a2bOpOverride(true, interfaceSpecificFilevals);

                                //read Data
                                A2BPeriRead(PkgforReadSPI, RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI, (uint)nNodenum, 0,
                                            RALDAREN_A2B_PERI_PRM_MODE.ATOMIC, overrideSpird);
                                break;
                            case "W":
                                // The node number keeps its low four bits and ss is placed from
                                // bit 6 up. Node 3 with ss 1 gives 0x43; node 18 with ss 0 gives
                                // 0x02.
                                byte byfordstNd = (byte)(((byte)(nNodenum & 0x0F)) | (byte)(ss << 6)); //first 2 bits for Slave select
                                // Unlike bridged I2C writes, native SPI writes use the caller's
                                // prmMode.
                                foreach (Communications.ROMGenerate.ROMInfo.CommandInfo spicmd in GenerateSpiSubCmds(cmd, byfordstNd, prmMode))
                                {
                                    interfaceSpecificFilevals.Commands.Add(spicmd);
                                }
                                break;
                            case "D":
                                interfaceSpecificFilevals.Commands.Add(cmd);
                                break;
                        }
                    }
                    else if (nNodenum == -1)
                    {
                        // Stores the command's interface in the shared currentInterface, which
                        // CPWriteSPI uses when logging. After the loop it holds the interface of
                        // the last command.
                        currentInterface = cmd.CommInterface;
                        // Converts the file's address to the shifted form (0x34 to 0x68). The
                        // image's own command object is changed in place, and
                        // GenerateCmdLstAndPgmPeripheral shifts it back when only logging.
                        cmd.I2CAddress = cmd.I2CAddress << 1;
                        interfaceSpecificFilevals.Commands.Add(cmd);
                    }
                    else if (a2bInterface == "I2C" && cmd.CommInterface == "I2C" && nNodenum >= 0)
                    {
                        // nPeripheralI2CAddr arrives from ProgramPeripheral already shifted left,
                        // so it replaces the file's address directly.
                        cmd.I2CAddress = nPeripheralI2CAddr;
                        interfaceSpecificFilevals.Commands.Add(cmd);
                    }
                }
            }
            return interfaceSpecificFilevals;
        }
        /// <summary>
        /// Executes one command or, when bLogCommand is set, only records it in commandInfo.
        /// Logging shifts the address right by one, undoing the left shift applied when the list
        /// was built (0x68 back to 0x34); this also changes the command object itself.
        /// </summary>
        public bool GenerateCmdLstAndPgmPeripheral(Communications.ROMGenerate.ROMInfo.CommandInfo cmd, string sPeripheralName,int nNodenum)
        {
            bool ret = true;
            cmd.CellName = sPeripheralName;
            if (bLogCommand)
            {
                cmd.I2CAddress = cmd.I2CAddress >> 1;
                commandInfo.Commands.Add(cmd);
            }
            else
            {
                string note = "";
                // The note text from the programming call is not passed on; only the success flag
                // is.
                ret = ProgramPeripheralXMLCommand(cmd, out note);
                // For a remote node on an SPI A2B interface, the method returns only after
                // A2BCheckSpiBusy reports false. The next command is therefore sent only once the
                // SPI is no longer busy. The loop polls with no pause between checks.
                if (nNodenum != -1 && a2bInterface == "SPI")
                {
                    while (A2BCheckSpiBusy(null, "Check SPIB"))
                    {
                        //wait
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Splits one write command into sub-commands that each fit one transfer, giving each its
        /// own start address, slice of the data tokens and A2B SPI command prefix. The mode sets
        /// the transfer size, whether the command's own SPI command bytes count toward it, and the
        /// base A2B command value built from nodeinfo with its width. Full-size chunks come first,
        /// and any remainder forms one shorter final chunk.
        /// </summary>
        public List<Communications.ROMGenerate.ROMInfo.CommandInfo> GenerateSpiSubCmds(Communications.ROMGenerate.ROMInfo.CommandInfo cmd, byte nodeinfo, RALDAREN_A2B_PERI_PRM_MODE prmMode)
        {
            List<Communications.ROMGenerate.ROMInfo.CommandInfo> spiFilevals = new List<Communications.ROMGenerate.ROMInfo.CommandInfo>();
            uint dataNumInSubCmd = 0;
            uint numOfSubCmds = 0;
            uint numLastRem = 0;
            string[] dataInBytes = null;
            string datafull = cmd.Data;
            uint i = 0;
            uint totsixty = 32;
            bool bsetCmdInfield = false;
            uint A2bspicmdval = 0x00;
            int A2bspicmdfieldWidth = 2;
            switch (prmMode)
            {
                case RALDAREN_A2B_PERI_PRM_MODE.ATOMIC:
                    totsixty = 256;
                    bsetCmdInfield = true;
                    // With nodeinfo 0x43 this gives 0x0C43. ATOMIC adds no length to it later.
                    A2bspicmdval = (uint)(0x0C00 | nodeinfo);
                    A2bspicmdfieldWidth = 2;
                    break;
                case RALDAREN_A2B_PERI_PRM_MODE.BULK:
                    totsixty = 256;
                    bsetCmdInfield = true;
                    // With nodeinfo 0x43 this is 0x60000 | 0x4300 = 0x64300. The low byte stays 0
                    // because the per-chunk length is added into it below.
                    A2bspicmdval = (uint)(0x60 << 12 | nodeinfo << 8 | 0x00);
                    A2bspicmdfieldWidth = 3;
                    break;
                case RALDAREN_A2B_PERI_PRM_MODE.BULK_EXTENDED:
                    totsixty = 256;
                    bsetCmdInfield = true;
                    // Both extended modes start from their own base. They switch to the BULK or
                    // FULL_DUPLEX_CMD base for the final chunk in the loops below.
                    A2bspicmdval = (uint)(0xF0 << 12 | nodeinfo << 8 | 0x00);
                    A2bspicmdfieldWidth = 3;
                    break;
                case RALDAREN_A2B_PERI_PRM_MODE.FULL_DUPLEX_CMD:
                    totsixty = 256;
                    bsetCmdInfield = true;
                    A2bspicmdval = (uint)(0x90 << 12 | nodeinfo << 8 | 0x00);
                    A2bspicmdfieldWidth = 3;
                    break;
                case RALDAREN_A2B_PERI_PRM_MODE.FULL_DUPLEX_CMD_EXTENDED:
                    totsixty = 256;
                    bsetCmdInfield = true;
                    A2bspicmdval = (uint)(0xE0 << 12 | nodeinfo << 8 | 0x00);
                    A2bspicmdfieldWidth = 3;
                    break;
                case RALDAREN_A2B_PERI_PRM_MODE.SPI_TO_I2C:
                    totsixty = 32;// setup for 32 byte transfers
                    // With nodeinfo 5 this gives 0x0705. The transfer is capped at 32 bytes, and
                    // the custom SPI command is left out of both the size and the sub-commands.
                    A2bspicmdval = (uint)(0x07 << 8 | nodeinfo);
                    bsetCmdInfield = false;
                    A2bspicmdfieldWidth = 2;
                    break;
                // An unlisted mode gets a 256-byte transfer, an A2B command value of 0 with width
                // 2, and no custom SPI command.
                default:
                    totsixty = 256;
                    break;
            }
            try
            {
                int addrandSpiCmdWidth;
                // When the custom SPI command travels in the same transfer, its width is taken
                // from the room left for data. With AddressWidth 2, SpiCmdWidth 1, DataWidth 1 and
                // 256 bytes this gives 253 items; without the custom command it would be 254.
                if (bsetCmdInfield)
                {
                    addrandSpiCmdWidth = cmd.AddressWidth + cmd.SpiCmdWidth;
                    dataNumInSubCmd = (uint)((totsixty - (long)addrandSpiCmdWidth) / cmd.DataWidth);
                }
                else
                {
                    addrandSpiCmdWidth = cmd.AddressWidth;
                    dataNumInSubCmd = (uint)((totsixty - (long)addrandSpiCmdWidth) / cmd.DataWidth);
                }
                if (cmd.AddressIncrement == 0)
                {
                    // A zero increment is treated as the item width, which makes AddrnumInByts 1
                    // below.
                    cmd.AddressIncrement = (uint)cmd.DataWidth;
                }
                // AddressIncrement below DataWidth makes this 0. Each item then spans several
                // address steps, so no trimming is needed.
                uint AddrnumInByts = (uint)cmd.AddressIncrement / (uint)cmd.DataWidth;
                // Keeps each chunk's item count a whole multiple of AddrnumInByts. With 253 items
                // and AddrnumInByts 4 the remainder is 1, leaving 252 per chunk.
                uint numberofreadbckInSubCmd = AddrnumInByts == 0 ? 0 : dataNumInSubCmd % AddrnumInByts;
                // Tokens are separated by spaces or commas, and empty entries are dropped, so "01,
                // 02 03" yields three tokens.
                dataInBytes = datafull.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
                dataNumInSubCmd = dataNumInSubCmd - numberofreadbckInSubCmd; // because incremental
                // Counts everything after the address in ByteLenght. With ByteLenght 602 and
                // AddressWidth 2 this is 600, which at 253 per chunk gives two full chunks and a
                // remainder of 94.
                int TotalNumData = cmd.ByteLenght - cmd.AddressWidth;
                numOfSubCmds = (uint)TotalNumData / dataNumInSubCmd;
                numLastRem = (uint)TotalNumData % dataNumInSubCmd;
                // Address advance per chunk. With AddrnumInByts 1 it equals the item count (253),
                // and with 252 items and AddrnumInByts 4 it is 63. When AddrnumInByts is 0 it is
                // items times DataWidth divided by the increment: 63 items of width 4 with
                // increment 1 give 252.
                uint Addrinbyts = AddrnumInByts == 0 ? dataNumInSubCmd * (uint)cmd.DataWidth / (uint)cmd.AddressIncrement : dataNumInSubCmd / AddrnumInByts;
                for (i = 0; i < numOfSubCmds; i++)
                {
                    Communications.ROMGenerate.ROMInfo.CommandInfo subCmd = new Communications.ROMGenerate.ROMInfo.CommandInfo(null);
                    copyCmdMembrsToSubCmdMembrs(ref cmd, ref subCmd, dataNumInSubCmd, A2bspicmdfieldWidth, bsetCmdInfield);
                    // Chunk i starts i times Addrinbyts past the original address: 0x1000, 0x10FD
                    // and 0x11FA for 253-item chunks.
                    subCmd.Address = cmd.Address + (i * Addrinbyts);
                    // Only when the data divides evenly is the last full chunk the final one; the
                    // extended modes then switch to their non-extended base here. The change to
                    // A2bspicmdval persists, but no chunk follows it.
                    if ((i == (numOfSubCmds - 1)) && numLastRem == 0)
                    {
                        if (prmMode == RALDAREN_A2B_PERI_PRM_MODE.BULK_EXTENDED)
                        {
                            A2bspicmdval = (uint)(0x60 << 12 | nodeinfo << 8 | 0x00);
                        }
                        else if (prmMode == RALDAREN_A2B_PERI_PRM_MODE.FULL_DUPLEX_CMD_EXTENDED)
                        {
                            A2bspicmdval = (uint)(0x90 << 12 | nodeinfo << 8 | 0x00);
                        }
                    }

                    uint A2bspicmd = A2bspicmdval;
                    switch (prmMode)
                    {
                        case RALDAREN_A2B_PERI_PRM_MODE.BULK:
                        case RALDAREN_A2B_PERI_PRM_MODE.FULL_DUPLEX_CMD:
                        case RALDAREN_A2B_PERI_PRM_MODE.BULK_EXTENDED:
                        case RALDAREN_A2B_PERI_PRM_MODE.FULL_DUPLEX_CMD_EXTENDED:
                            // Length-carrying modes add the frame size minus one. 253 items of
                            // width 1 plus 3 address and command bytes give 255, so BULK with node
                            // byte 0x43 becomes 0x64300 + 0xFF = 0x643FF.
                            A2bspicmd = A2bspicmdval + (uint)((dataNumInSubCmd * cmd.DataWidth + addrandSpiCmdWidth - 1));
                            break;
                        default:
                            break;
                    }
                    // The custom SPI command is copied only in modes that counted it in the
                    // transfer, so SPI_TO_I2C sub-commands carry the A2B command alone.
                    if (bsetCmdInfield)
                    {
                        subCmd.SpiCmd.SetCmdValue(Communications.ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY, cmd.SpiCmd.GetCmdValue(Communications.ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY));
                        subCmd.SpiCmd.SetCmdWidth(Communications.ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY, cmd.SpiCmd.GetCmdWidth(Communications.ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY));

                    }
                    subCmd.SpiCmd.SetCmdValue(Communications.ADI_A2B_SPICMD_TYPE.CMD_TYPE_A2B_ONLY, A2bspicmd);
                    subCmd.SpiCmd.SetCmdWidth(Communications.ADI_A2B_SPICMD_TYPE.CMD_TYPE_A2B_ONLY, (uint)A2bspicmdfieldWidth);

                    // Tokens from index i*dataNumInSubCmd onward are appended, each followed by a
                    // space, so the data string ends with a trailing space.
                    for (uint j = 0; j < dataNumInSubCmd; j++)
                    {
                        subCmd.Data += dataInBytes[i * dataNumInSubCmd + j].ToString();
                        subCmd.Data += " ";
                    }
                    spiFilevals.Add(subCmd);
                }
                // The remainder chunk is always the final one, so the extended modes use their
                // non-extended base for it.
                if (numLastRem != 0)
                {
                    Communications.ROMGenerate.ROMInfo.CommandInfo subCmd = new Communications.ROMGenerate.ROMInfo.CommandInfo(null);
                    copyCmdMembrsToSubCmdMembrs(ref cmd, ref subCmd, numLastRem, A2bspicmdfieldWidth, bsetCmdInfield);
                    subCmd.Address = cmd.Address + (numOfSubCmds * Addrinbyts);
                    if (prmMode == RALDAREN_A2B_PERI_PRM_MODE.BULK_EXTENDED)
                    {
                        A2bspicmdval = (uint)(0x60 << 12 | nodeinfo << 8 | 0x00);
                    }
                    else if (prmMode == RALDAREN_A2B_PERI_PRM_MODE.FULL_DUPLEX_CMD_EXTENDED)
                    {
                        A2bspicmdval = (uint)(0x90 << 12 | nodeinfo << 8 | 0x00);
                    }
                    uint A2bspicmd = A2bspicmdval;
                    switch (prmMode)
                    {
                        case RALDAREN_A2B_PERI_PRM_MODE.BULK:
                        case RALDAREN_A2B_PERI_PRM_MODE.FULL_DUPLEX_CMD:
                        case RALDAREN_A2B_PERI_PRM_MODE.BULK_EXTENDED:
                        case RALDAREN_A2B_PERI_PRM_MODE.FULL_DUPLEX_CMD_EXTENDED:
                            // For the 94-item remainder with 3 address and command bytes, 94 + 3 -
                            // 1 = 96 (0x60) is added to the base.
                            A2bspicmd = A2bspicmdval + (uint)((numLastRem * cmd.DataWidth) + addrandSpiCmdWidth - 1);
                            break;
                        default:
                            break;
                    }
                    if (bsetCmdInfield)
                    {
                        subCmd.SpiCmd.SetCmdValue(Communications.ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY, cmd.SpiCmd.GetCmdValue(Communications.ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY));
                        subCmd.SpiCmd.SetCmdWidth(Communications.ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY, cmd.SpiCmd.GetCmdWidth(Communications.ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY));
                        
                    }
                    subCmd.SpiCmd.SetCmdValue(Communications.ADI_A2B_SPICMD_TYPE.CMD_TYPE_A2B_ONLY, A2bspicmd);
                    subCmd.SpiCmd.SetCmdWidth(Communications.ADI_A2B_SPICMD_TYPE.CMD_TYPE_A2B_ONLY, (uint)A2bspicmdfieldWidth);
                    for (i = 0; i < numLastRem; i++)
                    {
                        uint index = (numOfSubCmds * dataNumInSubCmd) + i;
                        // A token list shorter than ByteLenght implies only shows a message box
                        // here. The next line then indexes past the end, and the catch below
                        // passes that exception on unchanged.
                        if (dataInBytes.Length <= index)
                        {
                            SigmaMessageBox.Show("ROM Generate failed!!!");
                        }
                        subCmd.Data += dataInBytes[numOfSubCmds * dataNumInSubCmd + i].ToString();
                        subCmd.Data += " ";
                    }
                    spiFilevals.Add(subCmd);
                }
            }
            catch
            {
                throw;
            }
            return spiFilevals;
        }
        /// <summary>
        /// Fills a sub-command's header from the parent write. Command type, widths, names and
        /// increment are copied, the I2C address is cleared, and the interface becomes the current
        /// A2B interface. Address and Data are left for the caller. SpiCmdWidth is the A2B command
        /// width plus, when useSpiCmd is set, the parent's own SPI command width. ByteLenght
        /// becomes AddressWidth plus dataOffsetInBytes, e.g. 2 + 94 = 96.
        /// </summary>
        public void copyCmdMembrsToSubCmdMembrs(ref Communications.ROMGenerate.ROMInfo.CommandInfo cmd, ref Communications.ROMGenerate.ROMInfo.CommandInfo subCmd, uint dataOffsetInBytes, int A2bSpiCmdWidth, bool useSpiCmd)
        {
            subCmd.Command = cmd.Command;
            subCmd.I2CAddress = 0x00;
            subCmd.DataWidth = cmd.DataWidth;
            subCmd.PageBytes = cmd.PageBytes;
            subCmd.CellName = cmd.CellName;
            subCmd.ParamName = cmd.ParamName;
            subCmd.AddressIncrement = cmd.AddressIncrement;
            subCmd.CommInterface = a2bInterface;
            if (useSpiCmd)
            {
                subCmd.SpiCmdWidth = cmd.SpiCmdWidth + A2bSpiCmdWidth;
            }
            else
            {
                subCmd.SpiCmdWidth = A2bSpiCmdWidth;
            }
            subCmd.AddressWidth = cmd.AddressWidth;
            subCmd.ByteLenght = subCmd.AddressWidth + (int)dataOffsetInBytes;
            
        }
        /// <summary>
        /// Returns a new empty list for any input without reading the command.
        /// </summary>
        public List<Communications.ROMGenerate.ROMInfo.CommandInfo> GenerateSpiReadSubCmds(Communications.ROMGenerate.ROMInfo.CommandInfo cmd)
        {
            List<Communications.ROMGenerate.ROMInfo.CommandInfo> spiFilevals = new List<Communications.ROMGenerate.ROMInfo.CommandInfo>();
            return spiFilevals;
        }

        /// <summary>
        /// Programs each device connected to pNode that has a programming file and is flagged for
        /// programming during discovery, if A2BCheckConfig allows it. bActive becomes 1 on success
        /// and 255 on failure or on a failed SPI status check. Devices without a file or without
        /// the flag are marked 1. Rejected devices and devices whose preparation fails keep their
        /// previous value. ret is reset for each device, so the result reflects the last device
        /// only.
        /// </summary>
        bool PeriheralConfig(ref ADI_A2B_NODE pNode,string configCtx = A2BResources.LocalConfig)
        {
            bool ret = true;
            Package pkg = new Package(this, this, null);
            string driverName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            string nodeName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
            
            for (int i = 0; i < pNode.nConnectedToCount; i++)
            {
                ret = true;
                if (pNode.nConnectedTo[i].sProgrammingFile != "" && pNode.nConnectedTo[i].bProgDuringDiscovery == true)
                {
                    if (A2BCheckConfig(pNode.nConnectedTo[i], a2bInterface,configCtx))
                    {
                        uint u_nI2CAddress = 0;
                        //Prep the node to to be configed.
                        ret = A2BPeriWritePrep(pNode, pNode.nConnectedTo[i], ref u_nI2CAddress, pNode.nID);
                        if (ret)
                        {
                            // The address returned for the node is passed to ProgramPeripheral as
                            // the peripheral address, which shifts it left by one.
                            ushort node_address = SetSlaveAddressForDiscovery(ref pNode, A2BGraphNodes, this);
                            char[] charSeparators = new char[] { ',', ';' };
                            // Several files may be listed, separated by commas or semicolons; only
                            // the first is programmed.
                            string[] strFiles = pNode.nConnectedTo[i].sProgrammingFile.Split(charSeparators, StringSplitOptions.RemoveEmptyEntries);
                            // The device's nI2CAddress is cast to a byte and passed as the slave
                            // select ss, which only native SPI writes use.
                            ret = ProgramPeripheral(strFiles[0], node_address, pNode.nConnectedTo[i].sDeviceName,
                                                    pNode.nID, pNode.nConnectedTo[i].ePeriDevInterface, pNode.nConnectedTo[i].progMode, (byte)pNode.nConnectedTo[i].nI2CAddress);

                            pNode.nConnectedTo[i].bActive = (ushort)(ret ? 1 : 255);
                            
                            // A successful programming run is still marked failed (255) if the SPI
                            // configuration status check returns false.
                            if(A2BCheckSPIPeriCfgStat(pNode.nConnectedTo[i],a2bInterface,configCtx,pNode) == false){
                                pNode.nConnectedTo[i].bActive = 255;

                            }
                        }
                    }
                }
                else
                {
                    pNode.nConnectedTo[i].bActive = 1;
                }

            }
            return ret;
        }

        /// <summary>
        /// Decides whether a device may be programmed, given its interface, the A2B interface
        /// string and the configuration context. An I2C device is allowed only in the local
        /// context, on either interface. An SPI device is allowed only over an SPI interface in the
        /// node context. Any other combination, including unrecognised interface strings, returns
        /// false.
        /// </summary>
        bool A2BCheckConfig(RALDAREN_A2B_CONNECTED_DEVICE peridev, string a2binterface,string cfgCtx)
        {
            if (peridev.ePeriDevInterface == RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C && a2binterface == "I2C" && cfgCtx == A2BResources.LocalConfig)
            {
                return true;
            }
            else if (peridev.ePeriDevInterface == RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C && a2binterface == "I2C" && cfgCtx != A2BResources.LocalConfig)
            {
                return false;
            }
            else if (peridev.ePeriDevInterface == RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI && a2binterface == "I2C" && cfgCtx == A2BResources.LocalConfig)
            {
                // An SPI device met over an I2C interface in the local context shows a warning
                // before being refused. The other refusals are silent.
                SigmaMessageBox.Show("Configuring " + peridev.sDeviceName + " for nodeless configuration. Go to a2b Network and select the correct a2bInterface", A2BResources.Warning_Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (peridev.ePeriDevInterface == RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI && a2binterface == "I2C" && cfgCtx != A2BResources.LocalConfig)
            {
                return false;
            }
            else if (peridev.ePeriDevInterface == RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI && a2binterface == "SPI" && cfgCtx == A2BResources.LocalConfig)
            {
                return false;
            }
            else if (peridev.ePeriDevInterface == RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI && a2binterface == "SPI" && cfgCtx == A2BResources.NodeConfig)
            {
                return true;
            }
            else if (peridev.ePeriDevInterface == RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C && a2binterface == "SPI" && cfgCtx == A2BResources.LocalConfig)
            {
                return true;
            }
            else if (peridev.ePeriDevInterface == RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C && a2binterface == "SPI")
            {
                if (cfgCtx != A2BResources.LocalConfig)
                {
                    return false;
                }
            }
            return false;
        }
    }
}
