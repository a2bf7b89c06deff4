/*
 * Builds a byte image of a bus configuration and writes it to an EEPROM through a2b_pc_interface,
 * in writes of at most 64 bytes. Each write is recorded in ROMGenerate.ROMInfo lists, which
 * a2b_dumpXML and a2b_dumpDat can later save as files. E2PromWrite drives the process: it
 * assembles a master package, one routing package per main node, one peripheral package per node
 * connected to each main node plus one for the target, and optionally stream and tunnel info
 * tables. ParsePeripheralConfigToConfigBlocks turns peripheral programming files into
 * length-prefixed config blocks, and CalculateCRC8 supplies the checksums. Packages that hold
 * addresses of other packages get placeholder bytes, which are patched and checksummed only once
 * those addresses are known, so the master package is written last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using A2B.utility;

using Analog.BaseLib;
using Analog.BaseLib.IC;
using Communications;

using Analog.Logging;
using A2B;

namespace A2B.NodeProperties
{
    /// <summary>
    /// All members are static, so the two fields below are shared by every export run in the
    /// process.
    /// </summary>
    public static class EEPROMExportUtility
    {
        /// <summary>
        /// Set to true before each parse of a target peripheral's programming file, and to false
        /// before each parse of a node peripheral's file.
        /// </summary>
        private static bool bTargetI2CPeri = false;
        /// <summary>
        /// Optional progress callback. E2PromWrite passes it rough percentages (up to 50 during the
        /// node peripheral loop, then 75 and 99) and ignores the returned bool. Null disables
        /// reporting.
        /// </summary>
        public static Func<int, bool> progressUpdateFunc = null;

        /// <summary>
        /// Parses one peripheral programming file and appends one list per Write or CfgBlock
        /// command to nPackValuesList, starting at index nNoOfBlks + 1 so that slot 0 and earlier
        /// blocks stay intact. nNoOfBlks advances by one per appended block, so afterwards it
        /// equals the index of the last filled slot, which is the count EeepromWrite expects.
        /// Returns 0 when the file was read and 1 when the reader reported failure. Exceptions
        /// thrown while reading reach the caller.
        /// </summary>
        public static uint ParsePeripheralConfigToConfigBlocks(string sProgrmgFileName, ref List<byte>[] nPackValuesList, uint nI2CAddress, bool bCRCEnabled, ref byte nNoOfBlks)
        {
            bool bConfigParsingSuccessful = true;
            bool bConfigValidationSuccessful = true;
            // FileInfo only supplies the extension, and the check compares it upper-cased, so
            // ".xml" and ".Xml" are both accepted.
            FileInfo fInfoProgFile = new FileInfo(sProgrmgFileName);

            string sExtn = fInfoProgFile.Extension.ToUpper();

            ROMGenerate RomG = new ROMGenerate();


            // Next free slot in the caller's array. When nNoOfBlks is 0 after the caller has
            // filled the header in slot 0, the first block lands in slot 1.
            int nCnt = nNoOfBlks + 1;

            // For any other extension neither reader runs, and the success flag keeps its initial
            // value of true.
            if (sExtn == ".XML")
            {
                // Only the returned parse result decides the outcome here; the validation result
                // written to bConfigValidationSuccessful is not consulted.
                bConfigParsingSuccessful = RomG.ReadXmlFile(sProgrmgFileName, nI2CAddress, ref bConfigValidationSuccessful, "", false);
            }
            else if (sExtn == ".CSV")
            {
                bConfigParsingSuccessful = RomG.ReadCsvFile(sProgrmgFileName, nI2CAddress);
            }


            if (bConfigParsingSuccessful)
            {

                foreach (ROMGenerate.ROMInfo romInfo in RomG.Filvals)
                {

                    foreach (ROMGenerate.ROMInfo.CommandInfo tCmdInfo in romInfo.Commands)
                    {

                        // Only these two command types become blocks; other commands in the file
                        // are skipped and take no slot.
                        if (tCmdInfo.Command == "Write" || tCmdInfo.Command == "CfgBlock")
                        {
                            string[] sTempData = new string[0];

                            // Data is a space-separated list of hex tokens; repeated spaces
                            // produce no empty tokens.
                            sTempData = tCmdInfo.Data.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                            uint nDataAddress;
                            nDataAddress = tCmdInfo.Address;


                            // Each command gets a fresh list, replacing whatever the slot held
                            // before.
                            nPackValuesList[nCnt] = new List<byte>();
                            byte[] nArrData;


                            if (tCmdInfo.Command == "Write")
                            {
                                // The Write header is two bytes: a flag nibble combined with bits
                                // 8–11 of the length, then the low length byte. With CRC on, the
                                // length also counts the trailing CRC byte, so ByteLenght 5
                                // becomes 6 and the header is 0x10, 0x06; without CRC it is 0x00,
                                // 0x05. Length bits above 0xFFF are dropped.
                                int nByteLength = tCmdInfo.ByteLenght;
                                if (bCRCEnabled == true)
                                {
                                    nByteLength++;
                                    byte MSB = (byte)((nByteLength & 0xF00) >> 8);
                                    byte LSB = (byte)(nByteLength & 0xFF);

                                    nPackValuesList[nCnt].Add((byte)(0x10 | MSB));
                                    nPackValuesList[nCnt].Add(LSB);
                                }
                                else
                                {
                                    byte MSB = (byte)((nByteLength & 0xF00) >> 8);
                                    byte LSB = (byte)(nByteLength & 0xFF);


                                    nPackValuesList[nCnt].Add((byte)(0x00 | MSB));
                                    nPackValuesList[nCnt].Add(LSB);
                                }
                            }
                            else if (tCmdInfo.Command == "BroadCastWrite")
                            {

                            }
                            else if (tCmdInfo.Command == "CfgBlock")
                            {
                                // A CfgBlock is always read as four data items with no address
                                // part, whatever the file gave.
                                tCmdInfo.ByteLenght = 4;
                                tCmdInfo.AddressWidth = 0;
                            }

                            // Scratch buffer holding DataWidth bytes per data item, used only by
                            // CfgBlock; Write commands emit straight into the list instead.
                            nArrData = new byte[(tCmdInfo.DataWidth) * (tCmdInfo.ByteLenght - tCmdInfo.AddressWidth)];

                            if (tCmdInfo.Command == "Write")
                            {
                                // Add I2C address
                                nPackValuesList[nCnt].Add((byte)nI2CAddress);

                                // The register address follows the device address, most
                                // significant byte first: AddressWidth 2 with address 0x1234 gives
                                // 0x12, 0x34.
                                for (uint i = 0; i < tCmdInfo.AddressWidth; i++)
                                {
                                    byte shifter = (byte)(((tCmdInfo.AddressWidth - i - 1)) * 8);
                                    byte lByte = (byte)((nDataAddress >> shifter) & 0xFF);
                                    nPackValuesList[nCnt].Add(lByte);
                                }
                            }

                            // One data item per remaining position, so ByteLenght minus
                            // AddressWidth tokens are consumed.
                            for (int i = 0; i < (tCmdInfo.ByteLenght - tCmdInfo.AddressWidth); i++)
                            {
                                string sData;
                                uint nData = 0;

                                try
                                {
                                    // When the token list is shorter than the count, the index
                                    // throws IndexOutOfRangeException and the missing item is
                                    // filled with "FF".
                                    sData = sTempData[i];
                                }
                                catch
                                {
                                    sData = "FF";
                                }
                                try
                                {
                                    // Tokens are parsed as hex, and unparsable or out-of-range
                                    // tokens become 0. A DataWidth outside 1–4 leaves every item
                                    // at 0. Width 3 parses a full 32-bit value, but only its low
                                    // three bytes are emitted below.
                                    if (tCmdInfo.DataWidth == 1)
                                    {
                                        nData = Convert.ToByte(sData, 16);
                                    }
                                    else if (tCmdInfo.DataWidth == 2)
                                    {
                                        nData = Convert.ToUInt16(sData, 16);
                                    }
                                    else if (tCmdInfo.DataWidth == 3)
                                    {
                                        nData = Convert.ToUInt32(sData, 16);
                                    }
                                    else if (tCmdInfo.DataWidth == 4)
                                    {
                                        nData = Convert.ToUInt32(sData, 16);
                                    }
                                }
                                catch
                                {
                                    nData = 0;
                                }

                                // Splits the value into DataWidth bytes, most significant first.
                                // DataWidth 2 with token "ABCD" yields 0xAB, 0xCD, which are
                                // either appended (Write) or stored at item i's position in
                                // nArrData (CfgBlock).
                                for (int j = 0; j < tCmdInfo.DataWidth; j++)
                                {
                                    if (tCmdInfo.Command == "Write")
                                    {
                                        byte shifter = (byte)((tCmdInfo.DataWidth - j - 1) * 8);
                                        byte lByte = (byte)((nData >> shifter) & 0xFF);
                                        nPackValuesList[nCnt].Add(lByte);
                                    }
                                    else
                                    {
                                        // Fills item i's bytes from its last position backwards
                                        // while shifting the value right, which gives the same
                                        // big-endian order as the Write path.
                                        nArrData[(i * tCmdInfo.DataWidth) + (tCmdInfo.DataWidth - j - 1)] = (byte)(nData & 0xFF);
                                        nData = nData >> 8;
                                    }
                                }
                            }
                            // The CfgBlock header takes its 12-bit value from the first two bytes
                            // of nArrData, with flag nibble 0x20. DataWidth 1 with tokens "01 23
                            // ..." gives 0x0123 and header bytes 0x21, 0x23. The remaining items
                            // are parsed but not emitted.
                            if (tCmdInfo.Command == "CfgBlock")
                            {
                                ushort nCfgBlock;
                                nCfgBlock = (ushort)((nArrData[0] << 8) | nArrData[1]);
                                byte MSB = (byte)((nCfgBlock & 0xF00) >> 8);
                                byte LSB = (byte)(nCfgBlock & 0xFF);

                                nPackValuesList[nCnt].Add((byte)(0x20 | MSB));
                                nPackValuesList[nCnt].Add(LSB);
                            }

                            // A CfgBlock always gets a CRC, while a Write gets one only when
                            // bCRCEnabled is set. The CRC-8 is seeded with 0xFF, covers every byte
                            // already in this block including the header, and is appended last.
                            if (bCRCEnabled == true || tCmdInfo.Command == "CfgBlock")
                            {
                                byte nCRC = 0xFF;
                                for (int i = 0; i < nPackValuesList[nCnt].Count; i++)
                                {
                                    nCRC = (byte)CalculateCRC8(nCRC, nPackValuesList[nCnt].ElementAt(i));
                                }
                                nPackValuesList[nCnt].Add(nCRC);
                            }




                            // Both counters advance together, so nNoOfBlks stays one below nCnt.
                            nNoOfBlks = (byte)(nNoOfBlks + 1);
                            nCnt++;
                        }
                    }
                }
                // A return of 0 means the file parsed, even if it contained no Write or CfgBlock
                // command and added no blocks.
                return 0;
            }

            return 1;
        }


        /// <summary>
        /// Folds one data byte into the running value nCRCIn bit by bit, most significant bit
        /// first, and returns the new value in 0–255. The feedback pattern 0x07 makes this the
        /// CRC-8 with polynomial x^8 + x^2 + x + 1. Callers seed it with 0xFF and chain the result
        /// through each byte; from 0xFF, the byte 0x00 yields 0xF3.
        /// </summary>
        public static int CalculateCRC8(int nCRCIn, int nData)
        {
            int crcout = nCRCIn;
            //Do the high order bits XOR out lower bits
            for (int i = 0; i < 8; i++)
            {
                // Data bits are read from bit 7 down to bit 0; bits of nData above bit 7 are never
                // read.
                int shift = 7 - i;
                // The feedback bit is the CRC's outgoing top bit XOR the current data bit, so it
                // is 0 or 1.
                int tmp = (crcout & 0x80) >> 7 ^ ((nData >> shift) & 1);
                // Spreads the feedback bit over bits 0–2, giving 0 or 0x07.
                tmp |= (tmp << 1) | (tmp << 2);

                // Because & binds tighter than ^, the shifted value is trimmed to eight bits
                // before the feedback pattern is XORed in. First step for seed 0xFF and data 0x00:
                // feedback is 1, so the result is (0x1FE & 0xFF) ^ 0x07 = 0xF9.
                crcout = (crcout << 1) & 0xFF ^ tmp;
            }
            return crcout;
        }




        /// <summary>
        /// Concatenates lists 0 through nNoOfBlks into one byte stream and writes it starting at
        /// packWrite.address. A stream of 64 bytes or less goes out in one write; a longer one goes
        /// as full 64-byte writes followed by one write of the remainder. The address advances by
        /// 64 after each full write, and the caller sees the changed address. Each write is
        /// recorded in EEPROMCommandInfo before usbi.Write is called with WriteSkip. Returns false
        /// after the first failed write, once a message box has been shown. Every listed slot must
        /// be non-null.
        /// </summary>
        public static bool EeepromWrite(ref List<byte>[] nPackValuesList, ref Package packWrite, ref ROMGenerate.ROMInfo EEPROMCommandInfo, ref a2b_pc_interface usbi, int nNoOfBlks, bool WriteSkip = false)
        {



            // Serves only as a failure flag: 0 while every write succeeds, -1 after one fails.
            int Retries = 0;
            // Number of lists to send, covering slots 0 through nNoOfBlks.
            int nCnt = nNoOfBlks + 1;

            // Chunk size in bytes for each write.
            int nMaxLen = 64;
            int nTotLen = 0;
            int nBlkCnt = 0;
            // nCPos is the free space left in the current chunk, and nRem is the offset in nData
            // where the next bytes go.
            int nCPos;
            int nRem;




            for (int i = 0; i < nCnt; i++)
            {
                nTotLen += (nPackValuesList[i]).Count;
            }

            byte[] nData = new byte[nMaxLen];
            nCPos = nMaxLen;
            nRem = 0;
            // For example, 150 bytes give two full chunks and a 22-byte remainder.
            int nNoOfFullBlks = (nTotLen / nMaxLen);
            int nRmd = nTotLen % nMaxLen;
            // Pause after each full-chunk write; it drops to 0 when writes are skipped.
            int nDelay = 50;

            if (WriteSkip)
            {
                nDelay = 0;
            }

            // A stream of exactly 64 bytes also takes this single-write path.
            if (nTotLen <= nMaxLen)  //fix for when block size is < 64.
            {
                int nPos = 0;

                // The buffer is sized to the exact total, so nothing beyond the data is sent.
                packWrite.values = new byte[nTotLen];
                for (int i = 0; i < nCnt; i++)
                {
                    System.Array.Copy(nPackValuesList[i].ToArray(), 0, packWrite.values, nPos, nPackValuesList[i].Count);
                    nPos += nPackValuesList[i].Count;
                }

                // The command is recorded before the write is attempted, so a failed write still
                // appears in the record.
                EEPROMCommandInfo.AddCommand("Write", packWrite, 1, "", "W");

                if (!usbi.Write(packWrite, WriteSkip))
                {
                    SigmaMessageBox.Show("Writing to EEPROM Failed", "Error Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Retries = -1;
                }
            }
            else
            {
                // The loop stops at the next list once a write fails, because the inner breaks
                // only leave the while loop.
                for (int cntr = 0; cntr < nCnt && Retries != -1; cntr++)
                {
                    int count = (nPackValuesList[cntr]).Count;
                    int poslist = 0;
                    while (count != 0)
                    {
                        // Fills the rest of the chunk from this list and marks it full. nRem is
                        // not advanced, because the chunk is sent right after.
                        if (count >= nCPos)
                        {
                            System.Array.Copy(nPackValuesList[cntr].GetRange(poslist, nCPos).ToArray(), 0, nData, nRem, nCPos);
                            poslist += nCPos;
                            count -= nCPos;
                            nCPos = 0;
                        }
                        else
                        {
                            // The list's remaining bytes fit, so they are appended and the free
                            // space shrinks by their count.
                            System.Array.Copy(nPackValuesList[cntr].GetRange(poslist, count).ToArray(), 0, nData, nRem, count);
                            nCPos -= count;
                            nRem += count;
                            count = 0;
                        }


                        // The chunk is full: either one of the nNoOfFullBlks full chunks or, once
                        // those are done, the remainder chunk.
                        if (nCPos == 0)
                        {
                            if (nBlkCnt < nNoOfFullBlks)
                            {
                                // The counters are reset first. nData itself is reused, and the
                                // copy below takes exactly 64 bytes from it.
                                nCPos = nMaxLen;
                                nRem = 0;

                                packWrite.values = new byte[nMaxLen];
                                System.Array.Copy(nData, packWrite.values, nMaxLen);

                                EEPROMCommandInfo.AddCommand("Write", packWrite, 1, "", "W");

                                if (!usbi.Write(packWrite, WriteSkip))
                                {
                                    SigmaMessageBox.Show("Writing to EEPROM Failed", "Error Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    Retries = -1;
                                    break;
                                }

                                // Consecutive chunks land at consecutive 64-byte addresses: 150
                                // bytes starting at 0x40 go to 0x40 and 0x80, with the last 22
                                // bytes at 0xC0.
                                packWrite.address = packWrite.address + (uint)nMaxLen;
                                nBlkCnt++;

                                // After the last full chunk, the capacity becomes the remainder,
                                // so the next fill ends exactly where the stream ends. With a
                                // remainder of 0, no further chunk fills and nothing more is
                                // written.
                                if (nBlkCnt == nNoOfFullBlks)
                                {
                                    nCPos = nRmd;
                                }
                                Thread.Sleep(nDelay);
                            }
                            else
                            {
                                // Final partial chunk of nRmd bytes; the address is left at the
                                // start of this chunk.
                                packWrite.values = new byte[nRmd];
                                System.Array.Copy(nData, packWrite.values, nRmd);

                                EEPROMCommandInfo.AddCommand("Write", packWrite, 1, "", "W");

                                if (!usbi.Write(packWrite, WriteSkip))
                                {
                                    SigmaMessageBox.Show("Writing to EEPROM Failed", "Error Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    Retries = -1;
                                    break;
                                }
                                // Leaves the while loop. Every byte has been consumed by now, so
                                // any later lists in the for loop are empty.
                                break;
                            }
                        }
                    }
                }
            }
            // Success only if no write failed.
            if (Retries != 0)
            {
                return false;
            }

            return true;

        }


        /// <summary>
        /// Builds and writes the full EEPROM image for the graph in ADI_A2B_SharedObjects.A2BGraph
        /// through tAd2410. The master package sits at 0x00 and the routing packages follow back to
        /// back from 0x40. Next come one peripheral package per node under each main node and one
        /// for the target, each on a 64-byte boundary, then, when stream info is enabled, one info
        /// table per main node. Peripheral and info packages are written first, because their sizes
        /// fix the addresses patched into the routing and master packages. bSkipWrite is passed to
        /// every write and removes the delays. Returns false if a peripheral, routing or master
        /// write fails.
        /// </summary>
        public static bool E2PromWrite(bool bSkipWrite, AD2410 tAd2410, System.Collections.ArrayList EEPROMFile = null)
        {
            // Each array holds up to 256 block lists; EeepromWrite sends slots 0 through a given
            // index.
            List<byte>[] nPackValuesMaster = new List<byte>[256];
            List<byte>[] nPackValuesRoute = new List<byte>[256];
            List<byte>[] nPackValuesPeri = new List<byte>[256];

            List<byte>[] nPackValuesMasterNodeTable = new List<byte>[256];

            // The master package always occupies slot 0.
            int nIndex = 0;
            int nDelay = 50;
            //Configuring Master Nodes
            uint[] nMaster = new uint[4];
            nPackValuesMaster[nIndex] = new List<byte>();


            int MasterCount;
            // Start address of each main node's routing package. Like nMaster, it is sized for at
            // most four main nodes.
            int[] nMasterPerBlkLen = new int[4];
            // nAddressln[i, j] is the EEPROM address of the package for node j under main node i.
            // Row MasterCount holds the address after all of them, where the target package goes.
            // The bounds allow four main nodes with up to 17 nodes each.
            int[,] nAddressln = new int[5, 18];
            // Start address of each main node's info table.
            int[] nNodeCntOffset = new int[4];

            int nPos = 0;
            int nBlockIndex = 0;

            int tByte = 0xFF;
            bool bRetVal = true;
            if (bSkipWrite)
                nDelay = 0;

            // Always true, so the second header byte is always 0x01.
            bool bIsFManager = true;
            ADI_A2B_TARGET_PROPERTIES ProjProp = GraphUtility.getTargetPropertiesObj(ADI_A2B_SharedObjects.A2BGraph);

            #region Master package
            GraphUtility.UpdateSlavesConnectedToMaster(ADI_A2B_SharedObjects.A2BGraph, false);
            // Fills nMaster with graph indices, which the loops below cast to ADI_A2B_NODE, and
            // returns how many are valid.
            MasterCount = SharedGraphUtility.getAlltheMasters(ADI_A2B_SharedObjects.A2BGraph, ref nMaster);


            // Master header, bytes 0–7: fixed 0xAB, the flag, 0xAD and 40, a zero, the stream-info
            // flag (which also decides whether info tables are written), the main node count, and
            // a zero.
            nPackValuesMaster[nIndex].Add((Byte)0xAB);
            nPackValuesMaster[nIndex].Add((Byte)(bIsFManager ? 0x01 : 0x00));
            nPackValuesMaster[nIndex].Add((Byte)0xAD);
            nPackValuesMaster[nIndex].Add((Byte)40);
            nPackValuesMaster[nIndex].Add((Byte)0x00);
            nPackValuesMaster[nIndex].Add((Byte)(GraphUtility.IsStreamInfotoDatEnabled == true ? 0x01 : 0x00));

            nPackValuesMaster[nIndex].Add((Byte)MasterCount);
            nPackValuesMaster[nIndex].Add((Byte)0x00); //Placeholder for fault handling. Not used.

            // nPos = 8 marks where the routing offsets go. The 11 bytes added here make the
            // package 19 bytes long: offsets fill bytes 8–15 (two per main node, up to four), the
            // CRC goes in byte 16, and bytes 17–18 receive the info table address. The 0x11 at
            // byte 9 is overwritten by the first offset's low byte.
            nPos = nPackValuesMaster[nIndex].Count;
            nPackValuesMaster[nIndex].Add(0x00);
            nPackValuesMaster[nIndex].Add((Byte)0x11);
            nPackValuesMaster[nIndex].Add((Byte)0x00);
            nPackValuesMaster[nIndex].Add((Byte)0x00);

            nPackValuesMaster[nIndex].Add((Byte)0x00);
            nPackValuesMaster[nIndex].Add((Byte)0x00);
            nPackValuesMaster[nIndex].Add((Byte)0x00);
            nPackValuesMaster[nIndex].Add((Byte)0x00);
            nPackValuesMaster[nIndex].Add((Byte)0x00);
            nPackValuesMaster[nIndex].Add((Byte)0x00);
            nPackValuesMaster[nIndex].Add((Byte)0x00);
            // The master package owns the first 64 bytes, so the first routing package starts at
            // 0x40.
            nMasterPerBlkLen[0] = 0x40;

            #endregion

            // Calculating for Routing and Peripheral

            for (int i = 0; i < MasterCount; i++)
            {
                // Each routing package holds 0xAB, the main node's I2C address, four fault bytes
                // and the node count. Address slots follow, then the encoded network and a
                // trailing CRC byte.
                nPackValuesRoute[i] = new List<byte>();
                uint masternodeindex = nMaster[i];

                ADI_A2B_NODE tMasNode = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[(int)masternodeindex];

                nPackValuesRoute[i].Add((Byte)0xAB);
                nPackValuesRoute[i].Add((byte)tMasNode.oProperties.nMasterI2CAddress);

                // fault configs
                byte nFaultConfig0 = 0x00;
                byte nNumAttempts = 0x00;
                byte nRediscoveryIntervalLer = 0x00;
                byte nRediscoveryIntervalMs = 0x00;

                // Fault config bits 0x01, 0x02 and 0x04 come from the three line-fault settings;
                // for example, the first and third settings together give 0x05.
                if (ProjProp.oLineFaultDbSettings.bEnablePostDiscFaultDiag)
                {
                    nFaultConfig0 |= 0x01;
                }

                if (ProjProp.oLineFaultDbSettings.bAutoDiscforInDiscFault)
                {
                    nFaultConfig0 |= 0x02;
                }

                if (ProjProp.oLineFaultDbSettings.bAutoDiscoveryOnPDFault)
                {
                    nFaultConfig0 |= 0x04;
                }


                // The counts and the interval are truncated to bytes. The interval is stored low
                // byte first, so 1000 (0x03E8) gives 0xE8 then 0x03.
                nNumAttempts = (byte)(ProjProp.oLineFaultDbSettings.nNumAttemptsCritical);
                nRediscoveryIntervalLer = (byte)(ProjProp.oLineFaultDbSettings.RediscoveryInterval);
                nRediscoveryIntervalMs = (byte)((ProjProp.oLineFaultDbSettings.RediscoveryInterval) >> 8);

                nPackValuesRoute[i].Add(nFaultConfig0);
                nPackValuesRoute[i].Add(nNumAttempts);
                nPackValuesRoute[i].Add(nRediscoveryIntervalLer);
                nPackValuesRoute[i].Add(nRediscoveryIntervalMs);

                nPackValuesRoute[i].Add((Byte)(tMasNode.nNumSlaveNodesContdToMaster));

                //Block Length
                nBlockIndex = nPackValuesRoute[i].Count;
                // These two bytes at nBlockIndex are later set to the target package address.
                // nBlockIndex is always 10, since everything before it has fixed length, which is
                // why its last value can be reused for every main node.
                nPackValuesRoute[i].Add((Byte)0x00);
                nPackValuesRoute[i].Add((Byte)0x00);

                // One two-byte slot per connected node, later set to that node's peripheral
                // package address.
                for (int j = 0; j < tMasNode.nNumSlaveNodesContdToMaster; j++)
                {
                    nPackValuesRoute[i].Add((byte)0x00);
                    nPackValuesRoute[i].Add((byte)0x00);
                }


                // Fixed 4096-byte buffer for the encoded network; pcnt receives the encoded
                // length.
                byte[] pb_chunk = new byte[4096];
                int pcnt = 0;
                bdd_t_Network nw = new bdd_t_Network();

                // PopulateBDD fills nw from the graph for this main node, and
                // a2b_network_pb2_encode serializes it into pb_chunk.
                GraphUtility.PopulateBDD(ref nw, ADI_A2B_SharedObjects.A2BGraph, (int)masternodeindex, ProjProp, tAd2410.a2bInterface);
                UnsafeNativeA2BStackMethods.a2b_network_pb2_encode(nw, pb_chunk, ref pcnt);

                // The encoded length, big-endian, comes before the encoded bytes.
                nPackValuesRoute[i].Add(A2B.utility.ShortToByte.GetMsb(pcnt));
                nPackValuesRoute[i].Add(A2B.utility.ShortToByte.GetLsb(pcnt));

                byte[] tarr = new byte[pcnt];
                Array.Copy(pb_chunk, tarr, pcnt);

                nPackValuesRoute[i].AddRange(tarr);
                // Placeholder for the CRC, computed once the address slots are final.
                nPackValuesRoute[i].Add(0x00);

            }

            // Routing packages sit back to back, so each start is the previous start plus the
            // previous length: packages of 100 and 80 bytes start at 64 and 164.
            for (int i = 1; i < MasterCount; i++)
            {
                nMasterPerBlkLen[i] = nMasterPerBlkLen[i - 1] + nPackValuesRoute[i - 1].Count;
            }


            // The first node package address is the smallest multiple of 64 above the end of the
            // routing packages, computed as (end + 64) & ~0x3F. In the example above, the end is
            // 244 and the result is 256; an end of exactly 256 would give 320. The index
            // MasterCount - 1 requires at least one main node.
            nAddressln[0, 0] = ((nMasterPerBlkLen[MasterCount - 1] + nPackValuesRoute[MasterCount - 1].Count + 64) & ~0x3F);
            for (int i = 0; i < MasterCount; i++)
            {
                // Writes each start address big-endian into bytes 8 onward of the master package.
                nPackValuesMaster[nIndex][nPos++] = A2B.utility.ShortToByte.GetMsb(nMasterPerBlkLen[i]);
                nPackValuesMaster[nIndex][nPos++] = A2B.utility.ShortToByte.GetLsb(nMasterPerBlkLen[i]);

            }




            // All EEPROM writes share this package object. Each section sets parameterName and
            // address before calling EeepromWrite, which also moves the address forward. The
            // device address is 0xA0, with two-byte register addresses.
            Package packWrite = new Package(tAd2410, tAd2410, null);
            packWrite.deviceAddress = 0xA0;
            packWrite.RegisterByteLength = 2;
            packWrite.ReadBackAddress = 1;
            packWrite.SplitDelay = 50;

            a2b_pc_interface usbi = new a2b_pc_interface(tAd2410);


            // Collects the write records of every node and target peripheral package.
            ROMGenerate.ROMInfo EEPROMCommandInfo = new ROMGenerate.ROMInfo();
            byte nPeriBlkIndex = 0;
            #region Routing Master and Wakeup Master
            for (int i = 0; i < MasterCount; i++)
            {
                uint masterNodeIndex = nMaster[i];
                ADI_A2B_NODE tMasNode = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[(int)masterNodeIndex];

                int j = 0;
                // j is declared outside the loop so its final value, the node count, is still
                // available afterwards.
                for (; j < tMasNode.nNumSlaveNodesContdToMaster; j++)
                {
                    // Nodes are addressed as the main node's ID plus j.
                    ushort tSlaveRelNodeAddr = (ushort)(tMasNode.nID + j);

                    // The graph index is truncated to a byte before use.
                    int iSlaveNodeInx = (byte)GraphUtility.raldaren_a2b_getSlaveNodeIndex(ADI_A2B_SharedObjects.A2BGraph, tSlaveRelNodeAddr);
                    ADI_A2B_NODE tSlaveRelNode = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[iSlaveNodeInx];

                    nPeriBlkIndex = 0;

                    // A new array per node, so block lists from the previous node are not counted
                    // below.
                    nPackValuesPeri = new List<byte>[256];
                    nPackValuesPeri[nPeriBlkIndex] = new List<byte>();

                    // Peripheral package header: 0xAB, the node ID big-endian, and a byte that is
                    // set after parsing to the number of config blocks.
                    nPackValuesPeri[nPeriBlkIndex].Add((Byte)0xAB);
                    nPackValuesPeri[nPeriBlkIndex].Add((Byte)((tSlaveRelNode.nID & 0xFF00) >> 8));
                    nPackValuesPeri[nPeriBlkIndex].Add((Byte)(tSlaveRelNode.nID & 0x00FF));
                    nPackValuesPeri[nPeriBlkIndex].Add((Byte)(0x00)); //CRC

                    for (int k = 0; k < tSlaveRelNode.nConnectedToCount; k++)
                    {
                        if (tSlaveRelNode.nConnectedTo[k].bProgDuringDiscovery == true)
                        {
                            try
                            {
                                ushort i2cAddressToPass;
                                // For an SPI peripheral, the address byte packs the low three bits
                                // of nI2CAddress into bits 4–6 and the programming mode into bits
                                // 0–3, and sets bit 7. Address 2 with mode 1 gives 0xA1. Other
                                // interfaces pass nI2CAddress unchanged.
                                if (tSlaveRelNode.nConnectedTo[k].ePeriDevInterface == RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI)
                                {
                                    ushort peripheralProgrammingMode = (ushort)tSlaveRelNode.nConnectedTo[k].progMode;

                                    i2cAddressToPass = (ushort)((tSlaveRelNode.nConnectedTo[k].nI2CAddress << 4) & 0x0070 | (peripheralProgrammingMode & 0x000F) | 0x0080);

                                }
                                else
                                    i2cAddressToPass = (ushort)(tSlaveRelNode.nConnectedTo[k].nI2CAddress);
                                bTargetI2CPeri = false;
                                // Config blocks are appended after the header with CRC disabled.
                                // nPeriBlkIndex advances by one per block, across all peripherals
                                // of this node.
                                UInt32 ret = ParsePeripheralConfigToConfigBlocks(tSlaveRelNode.nConnectedTo[k].sProgrammingFile, ref nPackValuesPeri, i2cAddressToPass, false, ref nPeriBlkIndex);
                                // A failed parse or an exception only shows a message; the package
                                // is still written with the blocks gathered so far.
                                if (ret == 1)
                                {
                                    SigmaMessageBox.Show("Invalid Output File. Cfg block could not be generated.", "Error Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            catch
                            {
                                SigmaMessageBox.Show("Invalid Output File. Cfg block could not be generated.", "Error Info", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            }

                        }
                    }
                    // The header's fourth byte ends up holding the block count.
                    nPackValuesPeri[0][3] = nPeriBlkIndex;

                    packWrite.parameterName = "Wakeup package " + tSlaveRelNode.nID;
                    // Uses the start address computed for this node: nAddressln[i, 0] for the
                    // first node, then the slot filled after each earlier one.
                    packWrite.address = (uint)nAddressln[i, j];
                    bRetVal = EeepromWrite(ref nPackValuesPeri, ref packWrite, ref EEPROMCommandInfo, ref usbi, nPeriBlkIndex, bSkipWrite);


                    // Pause after each node package; it is zero when writes are skipped.
                    Thread.Sleep(nDelay);
                    if (!bRetVal)
                    {
                        return false;
                    }


                    // Total length of this node's package, used to place the next one.
                    int nCnt = 0;
                    foreach (List<byte> tmpList in nPackValuesPeri)
                    {
                        if (tmpList != null)
                            nCnt += tmpList.Count;
                    }

                    // The next package starts at the first 64-byte boundary above this one's end.
                    // A 90-byte package at 256 ends at 346, so the next starts at 384.
                    nAddressln[i, j + 1] = (nAddressln[i, j] + (nCnt) + 64) & ~0x3F;
                }
                // Carries the end address to the next main node's first package. With no connected
                // nodes, j is 0 and the address passes through unchanged.
                nAddressln[i + 1, 0] = nAddressln[i, j];
                // Uses integer division, so with three main nodes the reported values are 16, 32
                // and 48.
                if (progressUpdateFunc != null)
                    progressUpdateFunc(50 / MasterCount * (i + 1));
            }


            // The target package goes after every node package.
            int nTarPeriAddress = nAddressln[MasterCount, 0];

            // Reuses the last array; only slot 0 is replaced here, and parsing overwrites slots
            // from 1 upward as blocks are added.
            nPeriBlkIndex = 0;
            nPackValuesPeri[nPeriBlkIndex] = new List<byte>();
            // Target header: 0xAB, 0x00, 0xFF, and the block count set below.
            nPackValuesPeri[nPeriBlkIndex].Add((Byte)0xAB);
            nPackValuesPeri[nPeriBlkIndex].Add((Byte)0x00);
            nPackValuesPeri[nPeriBlkIndex].Add((Byte)0xFF);
            nPackValuesPeri[nPeriBlkIndex].Add((Byte)0x00);


            for (int x = 0; x < ProjProp.nConnectedToCount; x++)
            {
                // Target peripherals are parsed with their nI2CAddress as given, without the SPI
                // packing used for node peripherals.
                if (ProjProp.nConnectedTo[x].bProgDuringDiscovery == true)
                {
                    try
                    {
                        bTargetI2CPeri = true;
                        UInt32 ret = ParsePeripheralConfigToConfigBlocks(ProjProp.nConnectedTo[x].sProgrammingFile, ref nPackValuesPeri, ProjProp.nConnectedTo[x].nI2CAddress, false, ref nPeriBlkIndex);
                        if (ret == 1)
                        {
                            SigmaMessageBox.Show("Invalid Output File. Cfg block could not be generated.", "Error Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    catch
                    {
                        SigmaMessageBox.Show("Invalid Output File. Cfg block could not be generated.", "Error Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            nPackValuesPeri[0][3] = nPeriBlkIndex;
            packWrite.parameterName = "Tar Peri Wakeup package ";
            packWrite.address = (uint)nTarPeriAddress;
            // Written at nTarPeriAddress; its write records go to the same list as the node
            // packages.
            bRetVal = EeepromWrite(ref nPackValuesPeri, ref packWrite, ref EEPROMCommandInfo, ref usbi, nPeriBlkIndex, bSkipWrite);
            Thread.Sleep(nDelay);
            if (!bRetVal)
            {
                return false;
            }
            #endregion


            #region Info
            // Filled only when stream info is enabled, and added to EEPROMFile only in that case.
            Communications.ROMGenerate.ROMInfo FileInfoCommandInfo = new Communications.ROMGenerate.ROMInfo();
            if (GraphUtility.IsStreamInfotoDatEnabled)
            {

                // Offsets within the current main node's table: stream entries keyed by StreamID,
                // tunnel entries by tunnelID, and node entries by node ID, with -1 for the main
                // node.
                Dictionary<int, int> SNALnOffsetMap = new Dictionary<int, int>();
                Dictionary<int, int> tunnelPerBlockOffsetMap = new Dictionary<int, int>();
                Dictionary<int, int> nodePerBlockOffset = new Dictionary<int, int>();

                // Sums every non-null list in nPackValuesPeri to find where the target package
                // ends.
                int nPeriBlockBytes = 0;
                foreach (List<byte> tmpList in nPackValuesPeri)
                {
                    if (tmpList != null)
                        nPeriBlockBytes += tmpList.Count;
                }

                // Info tables start at the first 64-byte boundary above that end.
                int nAddrIfo = (nTarPeriAddress + nPeriBlockBytes + 64) & ~0x3F;

                // Stores the info address in the last two bytes of the master package. These lie
                // after the CRC byte, so the CRC does not cover them.
                int nPosMaster = nPackValuesMaster[nIndex].Count;
                nPackValuesMaster[0][nPosMaster - 2] = (Byte)((nAddrIfo & 0xFF00) >> 8);
                nPackValuesMaster[0][nPosMaster - 1] = (Byte)(nAddrIfo & 0xFF);

                for (int i = 0; i < MasterCount; i++)
                {
                    // Records each table's start. All tables are written as one stream from
                    // nNodeCntOffset[0], so they follow each other without alignment.
                    nNodeCntOffset[i] = nAddrIfo;
                    SNALnOffsetMap.Clear();
                    tunnelPerBlockOffsetMap.Clear();
                    nodePerBlockOffset.Clear();
                    nPackValuesMasterNodeTable[i] = new List<byte>();

                    uint masterNodeIndex = nMaster[i];
                    ADI_A2B_NODE tMasNode = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[(int)masterNodeIndex];

                    // Table header: 0xAB and 0x00, then three two-byte fields filled after the
                    // table is built (total length, stream pool address, tunnel pool address).
                    // These are followed by the node count including the main node, and a two-byte
                    // address per node.
                    nPackValuesMasterNodeTable[i].Add((Byte)0xAB);
                    nPackValuesMasterNodeTable[i].Add((Byte)0x00);

                    int nNodeCntPos = nPackValuesMasterNodeTable[i].Count;
                    byte[] nNodeOffsetPoolLen = new byte[2];
                    nPackValuesMasterNodeTable[i].AddRange(nNodeOffsetPoolLen);

                    int nNodeMasterOffsetPos = nPackValuesMasterNodeTable[i].Count;
                    byte[] nNodeMasterOffset = new byte[2];
                    nPackValuesMasterNodeTable[i].AddRange(nNodeMasterOffset);

                    int nNodeChainInfoPos = nPackValuesMasterNodeTable[i].Count;
                    byte[] nNodeChainInfo = new byte[2];
                    nPackValuesMasterNodeTable[i].AddRange(nNodeChainInfo);

                    int nNumOfRntNodes = tMasNode.nNumSlaveNodesContdToMaster + 1;
                    nPackValuesMasterNodeTable[i].Add((Byte)(nNumOfRntNodes));

                    int nNodeOffsetTablePos = nPackValuesMasterNodeTable[i].Count;
                    byte[] nNodeOffsetPool = new byte[(2 * nNumOfRntNodes)];
                    nPackValuesMasterNodeTable[i].AddRange(nNodeOffsetPool);

                    // Stream pool: 0xAB, the stream count, then one entry per stream in
                    // ADI_A2B_SharedObjects.StreamInfo. Every table repeats the full stream and
                    // tunnel lists.
                    int nStreamPoolPerPos = nPackValuesMasterNodeTable[i].Count;
                    nPackValuesMasterNodeTable[i].Add((Byte)0xAB);
                    int nMaxStreamCount = ADI_A2B_SharedObjects.StreamInfo.Count;
                    nPackValuesMasterNodeTable[i].Add((Byte)(nMaxStreamCount));

                    for (int j = 0; j < nMaxStreamCount; j++)
                    {
                        RALDAREN_A2B_STREAM tStreamInfo = ADI_A2B_SharedObjects.StreamInfo[j];
                        // Dictionary.Add throws on a repeated key. These maps are cleared for each
                        // main node, because each table's offsets are relative to its own start.
                        SNALnOffsetMap.Add(tStreamInfo.StreamID, nPackValuesMasterNodeTable[i].Count);


                        nPackValuesMasterNodeTable[i].Add((Byte)0xAB);
                        nPackValuesMasterNodeTable[i].Add((Byte)(tStreamInfo.StreamID));

                        // Names are ASCII, zero-padded to a fixed 64 bytes; a longer name makes
                        // Array.Copy throw.
                        byte[] tStreamName = new byte[64];
                        byte[] strName = Encoding.ASCII.GetBytes(tStreamInfo.StreamName);
                        Array.Copy(strName, tStreamName, strName.Count());
                        nPackValuesMasterNodeTable[i].AddRange(tStreamName);


                        // The rate times 1000, in three big-endian bytes: 48 becomes 48000, stored
                        // as 0x00, 0xBB, 0x80.
                        int ntemp = (tStreamInfo.SamplingRate * 1000);

                        byte[] samplingRate = new byte[3];
                        samplingRate[0] = (byte)((ntemp & 0xFF0000) >> 16);
                        samplingRate[1] = (byte)((ntemp & 0xFF00) >> 8);
                        samplingRate[2] = (byte)(ntemp & 0xFF);
                        nPackValuesMasterNodeTable[i].AddRange(samplingRate);

                        // Then come the width, channel count, channel skip, source node ID, and
                        // the destination count followed by one byte per destination ID.
                        nPackValuesMasterNodeTable[i].Add((Byte)(tStreamInfo.nWidth));
                        nPackValuesMasterNodeTable[i].Add((Byte)(tStreamInfo.nNumCh));
                        nPackValuesMasterNodeTable[i].Add((Byte)(tStreamInfo.nChnSkip));
                        nPackValuesMasterNodeTable[i].Add((Byte)(uint)(tStreamInfo.StreamSourceNodeID));

                        var SNrcvIDCnt = tStreamInfo.DestID.Count;
                        nPackValuesMasterNodeTable[i].Add((Byte)(SNrcvIDCnt));
                        for (int k = 0; k < SNrcvIDCnt; k++)
                        {
                            nPackValuesMasterNodeTable[i].Add((Byte)(tStreamInfo.DestID[k]));
                        }

                    }

                    // Tunnel pool: 0xAB and the tunnel count, then for each tunnel 0xAB, its ID, a
                    // 64-byte name, the down and up slot counts, and the member node IDs preceded
                    // by their count.
                    int nTunnelPerPos = nPackValuesMasterNodeTable[i].Count;
                    nPackValuesMasterNodeTable[i].Add((Byte)0xAB);

                    int nMaxTunnelCount = ADI_A2B_SharedObjects.tunnelList.Count;
                    nPackValuesMasterNodeTable[i].Add((Byte)(nMaxTunnelCount));

                    for (int t = 0; t < nMaxTunnelCount; t++)
                    {
                        RALDAREN_A2B_TUNNEL_STREAM tunnelInfo = ADI_A2B_SharedObjects.tunnelList[t];
                        // As with the stream map, a repeated tunnelID makes Add throw.
                        tunnelPerBlockOffsetMap.Add(tunnelInfo.tunnelID, nPackValuesMasterNodeTable[i].Count);

                        nPackValuesMasterNodeTable[i].Add((Byte)0xAB);
                        nPackValuesMasterNodeTable[i].Add((Byte)(tunnelInfo.tunnelID));

                        byte[] tTunnelName = new byte[64];
                        byte[] tunnelName = Encoding.ASCII.GetBytes(tunnelInfo.tunnelName);
                        Array.Copy(tunnelName, tTunnelName, tunnelName.Count());
                        nPackValuesMasterNodeTable[i].AddRange(tTunnelName);

                        nPackValuesMasterNodeTable[i].Add((Byte)(tunnelInfo.numDwnSlots));
                        nPackValuesMasterNodeTable[i].Add((Byte)(tunnelInfo.numUpSlots));

                        int nDisPerNodeCnt = tunnelInfo.memberNodeID.Count;
                        nPackValuesMasterNodeTable[i].Add((Byte)(nDisPerNodeCnt));
                        for (int n = 0; n < nDisPerNodeCnt; n++)
                        {
                            nPackValuesMasterNodeTable[i].Add((Byte)(tunnelInfo.memberNodeID[n]));
                        }
                    }

                    // Main node entry, keyed -1: 0xAB, a leak flag, 0xFF where node entries carry
                    // their ID, the 64-byte name, then the sink, source and pass-through lists.
                    nodePerBlockOffset.Add(-1, nPackValuesMasterNodeTable[i].Count);
                    nPackValuesMasterNodeTable[i].Add((Byte)0xAB);

                    var tTempArray = tMasNode.TunnelInfo.dwnstreamLeak.Count + tMasNode.TunnelInfo.UpstreamLeak.Count;

                    // The flag is 1 when the node has any downstream or upstream leak entry,
                    // otherwise 0.
                    var tLeak = tTempArray == 0 ? 0 : 1;
                    nPackValuesMasterNodeTable[i].Add((Byte)(tLeak));

                    nPackValuesMasterNodeTable[i].Add((Byte)0xFF);


                    byte[] tNodeName = new byte[64];
                    byte[] strNodeName = Encoding.ASCII.GetBytes(tMasNode.NodeName);
                    Array.Copy(strNodeName, tNodeName, strNodeName.Count());
                    nPackValuesMasterNodeTable[i].AddRange(tNodeName);


                    // Each stream reference is four bytes. First comes the absolute address of the
                    // stream's pool entry (table start plus its offset, low 16 bits, big-endian),
                    // then the slot index, then a direction byte: 0 for downstream, 1 for
                    // upstream. A stream missing from the pool makes the lookup throw
                    // KeyNotFoundException.
                    nPackValuesMasterNodeTable[i].Add((Byte)(tMasNode.DwnSinkStreamList.Count + tMasNode.UpSinkStreamList.Count));

                    for (int j = 0; j < tMasNode.DwnSinkStreamList.Count; j++)
                    {
                        RALDAREN_A2B_STREAM tSinkStream = tMasNode.DwnSinkStreamList[j];

                        byte[] nSnOff = new byte[2];
                        nSnOff[0] = (byte)(((nAddrIfo + SNALnOffsetMap[tSinkStream.StreamID]) & 0xff00) >> 8);
                        nSnOff[1] = (byte)((nAddrIfo + SNALnOffsetMap[tSinkStream.StreamID]) & 0xff);

                        nPackValuesMasterNodeTable[i].AddRange(nSnOff);

                        // The slot index comes from the node's per-direction map, keyed by stream
                        // name rather than ID.
                        int nStreamSlot = tMasNode.DwnConsumeSlotIndexByName[tSinkStream.StreamName];
                        nPackValuesMasterNodeTable[i].Add((Byte)(nStreamSlot));
                        nPackValuesMasterNodeTable[i].Add((Byte)0x00);
                    }

                    for (int j = 0; j < tMasNode.UpSinkStreamList.Count; j++)
                    {
                        RALDAREN_A2B_STREAM tSinkStream = tMasNode.UpSinkStreamList[j];

                        byte[] nSnOff = new byte[2];
                        nSnOff[0] = (byte)(((nAddrIfo + SNALnOffsetMap[tSinkStream.StreamID]) & 0xff00) >> 8);
                        nSnOff[1] = (byte)((nAddrIfo + SNALnOffsetMap[tSinkStream.StreamID]) & 0xff);

                        nPackValuesMasterNodeTable[i].AddRange(nSnOff);

                        int nStreamSlot = tMasNode.UpConsumeSlotIndexByName[tSinkStream.StreamName];
                        nPackValuesMasterNodeTable[i].Add((Byte)(nStreamSlot));
                        nPackValuesMasterNodeTable[i].Add((Byte)0x01);
                    }

                    // Sources follow sinks, again downstream first.
                    nPackValuesMasterNodeTable[i].Add((Byte)(tMasNode.DwnSourceStreamList.Count + tMasNode.UpSourceStreamList.Count));

                    for (int j = 0; j < tMasNode.DwnSourceStreamList.Count; j++)
                    {
                        RALDAREN_A2B_STREAM tSinkStream = tMasNode.DwnSourceStreamList[j];
                        byte[] nSnOff = new byte[2];
                        nSnOff[0] = (byte)(((nAddrIfo + SNALnOffsetMap[tSinkStream.StreamID]) & 0xff00) >> 8);
                        nSnOff[1] = (byte)((nAddrIfo + SNALnOffsetMap[tSinkStream.StreamID]) & 0xff);

                        nPackValuesMasterNodeTable[i].AddRange(nSnOff);

                        int nStreamSlot = tMasNode.DwnContributeSlotIndexByName[tSinkStream.StreamName];
                        nPackValuesMasterNodeTable[i].Add((Byte)(nStreamSlot));
                        nPackValuesMasterNodeTable[i].Add((Byte)0x00);
                    }

                    for (int j = 0; j < tMasNode.UpSourceStreamList.Count; j++)
                    {
                        RALDAREN_A2B_STREAM tSinkStream = tMasNode.UpSourceStreamList[j];
                        byte[] nSnOff = new byte[2];
                        nSnOff[0] = (byte)(((nAddrIfo + SNALnOffsetMap[tSinkStream.StreamID]) & 0xff00) >> 8);
                        nSnOff[1] = (byte)((nAddrIfo + SNALnOffsetMap[tSinkStream.StreamID]) & 0xff);

                        nPackValuesMasterNodeTable[i].AddRange(nSnOff);

                        int nStreamSlot = tMasNode.UpContributeSlotIndexByName[tSinkStream.StreamName];
                        nPackValuesMasterNodeTable[i].Add((Byte)(nStreamSlot));
                        nPackValuesMasterNodeTable[i].Add((Byte)0x01);
                    }

                    // For the main node, only downstream pass-through streams are listed.
                    nPackValuesMasterNodeTable[i].Add((Byte)(tMasNode.PassDNStreamList.Count));

                    for (int j = 0; j < tMasNode.PassDNStreamList.Count; j++)
                    {
                        RALDAREN_A2B_STREAM tSinkStream = tMasNode.PassDNStreamList[j];

                        byte[] nSnOff = new byte[2];
                        nSnOff[0] = (byte)(((nAddrIfo + SNALnOffsetMap[tSinkStream.StreamID]) & 0xff00) >> 8);
                        nSnOff[1] = (byte)((nAddrIfo + SNALnOffsetMap[tSinkStream.StreamID]) & 0xff);

                        nPackValuesMasterNodeTable[i].AddRange(nSnOff);

                        int nStreamSlot = tMasNode.PassDwnSlotIndexByName[tSinkStream.StreamName];
                        nPackValuesMasterNodeTable[i].Add((Byte)(nStreamSlot));
                        nPackValuesMasterNodeTable[i].Add((Byte)0x00);
                    }




                    // One entry per connected node, in the same order as the address slots in the
                    // routing package.
                    for (int j = 0; j < tMasNode.nNumSlaveNodesContdToMaster; j++)
                    {
                        ushort tSlaveRelNodeAddr = (ushort)(tMasNode.nID + j);

                        int iSlaveNodeInx = (byte)GraphUtility.raldaren_a2b_getSlaveNodeIndex(ADI_A2B_SharedObjects.A2BGraph, tSlaveRelNodeAddr);
                        ADI_A2B_NODE tSlaveRelNode = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[iSlaveNodeInx];

                        // Node entry header: 0xAB, the leak flag, the node ID as one byte, then
                        // the 64-byte name.
                        nodePerBlockOffset.Add(tSlaveRelNode.nID, nPackValuesMasterNodeTable[i].Count);
                        nPackValuesMasterNodeTable[i].Add((Byte)0xAB);

                        var tSlaveLeak = 0;

                        tTempArray = tSlaveRelNode.TunnelInfo.dwnstreamLeak.Count + tSlaveRelNode.TunnelInfo.UpstreamLeak.Count;

                        tSlaveLeak = tTempArray == 0 ? 0 : 1;
                        nPackValuesMasterNodeTable[i].Add((Byte)(tSlaveLeak));

                        nPackValuesMasterNodeTable[i].Add((Byte)(tSlaveRelNode.nID));

                        byte[] tSlaveNodeName = new byte[64];
                        byte[] strSlaveNodeName = Encoding.ASCII.GetBytes(tSlaveRelNode.NodeName);
                        Array.Copy(strSlaveNodeName, tSlaveNodeName, strSlaveNodeName.Count());
                        nPackValuesMasterNodeTable[i].AddRange(tSlaveNodeName);


                        nPackValuesMasterNodeTable[i].Add((Byte)(tSlaveRelNode.DwnSinkStreamList.Count + tSlaveRelNode.UpSinkStreamList.Count));

                        for (int nStreamIdx = 0; nStreamIdx < tSlaveRelNode.DwnSinkStreamList.Count; nStreamIdx++)
                        {
                            RALDAREN_A2B_STREAM tSinkStream = tSlaveRelNode.DwnSinkStreamList[nStreamIdx];

                            byte[] nSnOff = new byte[2];
                            nSnOff[0] = (byte)(((nAddrIfo + SNALnOffsetMap[tSinkStream.StreamID]) & 0xff00) >> 8);
                            nSnOff[1] = (byte)((nAddrIfo + SNALnOffsetMap[tSinkStream.StreamID]) & 0xff);

                            nPackValuesMasterNodeTable[i].AddRange(nSnOff);

                            int nStreamSlot = tSlaveRelNode.DwnConsumeSlotIndexByName[tSinkStream.StreamName];

                            nPackValuesMasterNodeTable[i].Add((Byte)(nStreamSlot));
                            nPackValuesMasterNodeTable[i].Add((Byte)0x00);
                        }

                        for (int nStreamIdx = 0; nStreamIdx < tSlaveRelNode.UpSinkStreamList.Count; nStreamIdx++)
                        {
                            RALDAREN_A2B_STREAM tSinkStream = tSlaveRelNode.UpSinkStreamList[nStreamIdx];

                            byte[] nSnOff = new byte[2];
                            nSnOff[0] = (byte)(((nAddrIfo + SNALnOffsetMap[tSinkStream.StreamID]) & 0xff00) >> 8);
                            nSnOff[1] = (byte)((nAddrIfo + SNALnOffsetMap[tSinkStream.StreamID]) & 0xff);

                            nPackValuesMasterNodeTable[i].AddRange(nSnOff);

                            int nStreamSlot = tSlaveRelNode.UpConsumeSlotIndexByName[tSinkStream.StreamName];
                            nPackValuesMasterNodeTable[i].Add((Byte)(nStreamSlot));
                            nPackValuesMasterNodeTable[i].Add((Byte)0x01);
                        }

                        nPackValuesMasterNodeTable[i].Add((Byte)(tSlaveRelNode.DwnSourceStreamList.Count + tSlaveRelNode.UpSourceStreamList.Count));

                        for (int nStreamIdx = 0; nStreamIdx < tSlaveRelNode.DwnSourceStreamList.Count; nStreamIdx++)
                        {
                            RALDAREN_A2B_STREAM tSinkStream = tSlaveRelNode.DwnSourceStreamList[nStreamIdx];
                            byte[] nSnOff = new byte[2];
                            nSnOff[0] = (byte)(((nAddrIfo + SNALnOffsetMap[tSinkStream.StreamID]) & 0xff00) >> 8);
                            nSnOff[1] = (byte)((nAddrIfo + SNALnOffsetMap[tSinkStream.StreamID]) & 0xff);

                            nPackValuesMasterNodeTable[i].AddRange(nSnOff);

                            int nStreamSlot = tSlaveRelNode.DwnContributeSlotIndexByName[tSinkStream.StreamName];
                            nPackValuesMasterNodeTable[i].Add((Byte)(nStreamSlot));
                            nPackValuesMasterNodeTable[i].Add((Byte)0x00);
                        }

                        for (int nStreamIdx = 0; nStreamIdx < tSlaveRelNode.UpSourceStreamList.Count; nStreamIdx++)
                        {
                            RALDAREN_A2B_STREAM tSinkStream = tSlaveRelNode.UpSourceStreamList[nStreamIdx];
                            byte[] nSnOff = new byte[2];
                            nSnOff[0] = (byte)(((nAddrIfo + SNALnOffsetMap[tSinkStream.StreamID]) & 0xff00) >> 8);
                            nSnOff[1] = (byte)((nAddrIfo + SNALnOffsetMap[tSinkStream.StreamID]) & 0xff);

                            nPackValuesMasterNodeTable[i].AddRange(nSnOff);

                            int nStreamSlot = tSlaveRelNode.UpContributeSlotIndexByName[tSinkStream.StreamName];
                            nPackValuesMasterNodeTable[i].Add((Byte)(nStreamSlot));
                            nPackValuesMasterNodeTable[i].Add((Byte)0x01);
                        }

                        // Nodes list both downstream and upstream pass-through streams under a
                        // single count.
                        nPackValuesMasterNodeTable[i].Add((Byte)(tSlaveRelNode.PassDNStreamList.Count + tSlaveRelNode.PassUPStreamList.Count));

                        for (int nStreamIdx = 0; nStreamIdx < tSlaveRelNode.PassDNStreamList.Count; nStreamIdx++)
                        {
                            RALDAREN_A2B_STREAM tSinkStream = tSlaveRelNode.PassDNStreamList[nStreamIdx];

                            byte[] nSnOff = new byte[2];
                            nSnOff[0] = (byte)(((nAddrIfo + SNALnOffsetMap[tSinkStream.StreamID]) & 0xff00) >> 8);
                            nSnOff[1] = (byte)((nAddrIfo + SNALnOffsetMap[tSinkStream.StreamID]) & 0xff);

                            nPackValuesMasterNodeTable[i].AddRange(nSnOff);

                            int nStreamSlot = tSlaveRelNode.PassDwnSlotIndexByName[tSinkStream.StreamName];
                            nPackValuesMasterNodeTable[i].Add((Byte)(nStreamSlot));
                            nPackValuesMasterNodeTable[i].Add((Byte)0x00);
                        }

                        for (int nStreamIdx = 0; nStreamIdx < tSlaveRelNode.PassUPStreamList.Count; nStreamIdx++)
                        {
                            RALDAREN_A2B_STREAM tSinkStream = tSlaveRelNode.PassUPStreamList[nStreamIdx];

                            byte[] nSnOff = new byte[2];
                            nSnOff[0] = (byte)(((nAddrIfo + SNALnOffsetMap[tSinkStream.StreamID]) & 0xff00) >> 8);
                            nSnOff[1] = (byte)((nAddrIfo + SNALnOffsetMap[tSinkStream.StreamID]) & 0xff);

                            nPackValuesMasterNodeTable[i].AddRange(nSnOff);

                            int nStreamSlot = tSlaveRelNode.PassUpSlotIndexByName[tSinkStream.StreamName];
                            nPackValuesMasterNodeTable[i].Add((Byte)(nStreamSlot));
                            nPackValuesMasterNodeTable[i].Add((Byte)0x01);
                        }

                    }

                    // Back-fills the header now that the table is complete; the length field holds
                    // the table's own byte count.
                    nPackValuesMasterNodeTable[i][nNodeCntPos] = (byte)((((nPackValuesMasterNodeTable[i].Count) & 0xFF00) >> 8));
                    nPackValuesMasterNodeTable[i][nNodeCntPos + 1] = (byte)(((nPackValuesMasterNodeTable[i].Count) & 0xFF));

                    // Node offset slot 0 gets the absolute address of the main node entry; the
                    // following slots are filled from nodePerBlockOffset using j as the key.
                    nPackValuesMasterNodeTable[i][nNodeOffsetTablePos] = (byte)(((nodePerBlockOffset[-1] + nAddrIfo) & 0xFF00) >> 8);
                    nPackValuesMasterNodeTable[i][nNodeOffsetTablePos + 1] = (byte)(((nodePerBlockOffset[-1] + nAddrIfo) & 0xFF));

                    for (int j = 0; j < tMasNode.nNumSlaveNodesContdToMaster; j++)
                    {
                        nPackValuesMasterNodeTable[i][nNodeOffsetTablePos + 2 + (2 * j)] = (byte)(((nodePerBlockOffset[j] + nAddrIfo) & 0xFF00) >> 8);
                        nPackValuesMasterNodeTable[i][nNodeOffsetTablePos + 2 + (2 * j) + 1] = (byte)(((nodePerBlockOffset[j] + nAddrIfo) & 0xFF));
                    }


                    // Absolute addresses of the stream and tunnel pools, counted from this table's
                    // start.
                    nPackValuesMasterNodeTable[i][nNodeMasterOffsetPos] = (byte)(((nAddrIfo + nStreamPoolPerPos) & 0xFF00) >> 8);
                    nPackValuesMasterNodeTable[i][nNodeMasterOffsetPos + 1] = (byte)(((nAddrIfo + nStreamPoolPerPos) & 0xFF));
                    nPackValuesMasterNodeTable[i][nNodeChainInfoPos] = (byte)(((nAddrIfo + nTunnelPerPos) & 0xFF00) >> 8);
                    nPackValuesMasterNodeTable[i][nNodeChainInfoPos + 1] = (byte)(((nAddrIfo + nTunnelPerPos) & 0xFF));

                    // The next main node's table starts right after this one.
                    nAddrIfo += nPackValuesMasterNodeTable[i].Count;
                }

                packWrite.parameterName = "Wakeup Info package ";
                packWrite.address = (uint)nNodeCntOffset[0];
                // Sends all info tables as one stream, covering slots 0 through MasterCount - 1.
                bRetVal = EeepromWrite(ref nPackValuesMasterNodeTable, ref packWrite, ref FileInfoCommandInfo, ref usbi, MasterCount - 1, bSkipWrite);
                Thread.Sleep(nDelay);

            }
            #endregion Info

            #region CRC generation for master and routing

            // Routing packages are completed only now, when every peripheral address is known.
            for (int i = 0; i < MasterCount; i++)
            {
                uint masterNodeIndex = nMaster[i];
                ADI_A2B_NODE tMasNode = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[(int)masterNodeIndex];

                // The first address slot gets the target package address.
                nPackValuesRoute[i][nBlockIndex] = A2B.utility.ShortToByte.GetMsb(nTarPeriAddress);
                nPackValuesRoute[i][nBlockIndex + 1] = A2B.utility.ShortToByte.GetLsb(nTarPeriAddress);

                for (int j = 0; j < tMasNode.nNumSlaveNodesContdToMaster; j++)
                {
                    // Slot j + 1 gets the address of node j's package, as computed in nAddressln.
                    nPackValuesRoute[i][(2 * (j + 1)) + nBlockIndex] = A2B.utility.ShortToByte.GetMsb(nAddressln[i, j]);
                    nPackValuesRoute[i][(2 * (j + 1)) + nBlockIndex + 1] = A2B.utility.ShortToByte.GetLsb(nAddressln[i, j]);
                }
                // CRC-8 seeded with 0xFF over every byte except the last, which then holds the
                // result.
                tByte = 0xFF;
                for (int j = 0; j < nPackValuesRoute[i].Count - 1; j++)
                {
                    tByte = CalculateCRC8(tByte, nPackValuesRoute[i].ElementAt(j));
                }
                int ntempbyte = nPackValuesRoute[i].Count - 1;
                nPackValuesRoute[i][ntempbyte] = (byte)tByte;
            }

            ROMGenerate.ROMInfo EEPROMCommandInfoRoute = new ROMGenerate.ROMInfo();
            packWrite.parameterName = "Routing package ";
            packWrite.address = (uint)nMasterPerBlkLen[0];
            // All routing packages go out as one stream from 0x40; because they are contiguous,
            // their starts match nMasterPerBlkLen.
            bRetVal = EeepromWrite(ref nPackValuesRoute, ref packWrite, ref EEPROMCommandInfoRoute, ref usbi, MasterCount - 1, bSkipWrite);
            Thread.Sleep(nDelay);
            if (!bRetVal)
            {
                return false;
            }
            #endregion

            if (progressUpdateFunc != null)
                progressUpdateFunc(75);



            #region CRC generations for Master Package
            Communications.ROMGenerate.ROMInfo EEPROMCommandInfoMaster = new Communications.ROMGenerate.ROMInfo();
            // CRC over bytes 0 to Count - 4 (bytes 0–15 of the 19-byte package), stored at byte
            // 16; the info address after it is excluded.
            tByte = 0xFF;
            for (int i = 0; i < nPackValuesMaster[0].Count - 3; i++)
            {
                tByte = CalculateCRC8(tByte, nPackValuesMaster[0].ElementAt(i));

            }
            nPackValuesMaster[0][nPackValuesMaster[0].Count - 3] = (byte)tByte;

            packWrite.parameterName = "Master package ";
            // The master package is written last, at address 0x00; only slot 0 is sent.
            packWrite.address = 0x00;
            bRetVal = EeepromWrite(ref nPackValuesMaster, ref packWrite, ref EEPROMCommandInfoMaster,
                ref usbi, 0, bSkipWrite);
            Thread.Sleep(nDelay);
            if (!bRetVal)
            {
                return false;
            }
            #endregion

            if (progressUpdateFunc != null)
                progressUpdateFunc(99);

            // Records are appended in master, routing, peripheral, info order, which differs from
            // the order in which the packages were written.
            if (EEPROMFile != null)
            {
                EEPROMFile.Add(EEPROMCommandInfoMaster);
                EEPROMFile.Add(EEPROMCommandInfoRoute);
                EEPROMFile.Add(EEPROMCommandInfo);


                if (GraphUtility.IsStreamInfotoDatEnabled)
                {
                    EEPROMFile.Add(FileInfoCommandInfo);
                }

            }

            return true;
        }

        /// <summary>
        /// Builds a ROMGenerate from the recorded commands and saves them as XML along with the GUI
        /// version strings. An empty name writes nothing; a null name passes the first check and
        /// throws at the Length check.
        /// </summary>
        public static void a2b_dumpXML(System.Collections.ArrayList EEPROMFile, string sXMLfilename)
        {
            Communications.ROMGenerate p = new Communications.ROMGenerate(EEPROMFile);
            if (sXMLfilename != "" && sXMLfilename.Length > 0)
                p.WriteXmlFile(sXMLfilename, VersionInfo.sGUIVersion, GraphUtility.GetProductVersion("A2B_GUI.exe"), GraphUtility.GetFileVersion("A2B_ANalyzerGUI.dll"));
        }
        /// <summary>
        /// Same as a2b_dumpXML, but saves through WriteBinaryFile instead.
        /// </summary>
        public static void a2b_dumpDat(System.Collections.ArrayList EEPROMFile, string sDatfilename)
        {
            Communications.ROMGenerate p = new Communications.ROMGenerate(EEPROMFile);
            if (sDatfilename != "" && sDatfilename.Length > 0)
                p.WriteBinaryFile(sDatfilename);
        }
    }
}
