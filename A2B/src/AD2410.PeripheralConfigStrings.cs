/*
 * Turns a register programming file (XML or CSV) into C source text for peripheral configuration.
 * WritePeripheralConfigToString reads the file through Communications.ROMGenerate and keeps only
 * CBR, CBW and I2C commands. For each kept command it emits a byte array of its data and one entry
 * of a config table, then appends all the text to the output file. WritePeripheralConfigNum reads
 * the file the same way and counts the same commands without building any text.
 * ConfigDataNameArray is passed by ref so calls can share it, and a data string seen before can be
 * emitted as a reference instead of a second array.
 */
using System;
using System.Collections.Generic;
using Analog.A2B;
using System.Drawing.Design;
using System.Windows.Forms;
using Analog.BaseLib;
using Analog.BaseLib.Channel;
using Analog.BaseLib.IC;
using ADICtrls;

using Infragistics.Win.UltraWinExplorerBar;

namespace A2B
{
    public partial class AD2410 : BaseIC, IProgramableIC, Analog.SStudioScripting.IA2BScripted
    {
        /// <summary>
        /// Returns the number of table entries emitted, or 0 when the file read reports failure; in
        /// that case nothing is appended to sSaveFile.
        /// </summary>
        private static uint WritePeripheralConfigToString(string sProgrmgFileName,
           string config_name,
           string sSaveFile, uint nI2CAddress, bool bAddMacro, bool bOptimizeForMemory, ref Dictionary<string, string> ConfigDataNameArray)
        {          
            bool bRet = true;
            // Passed by ref to ReadXmlFile; its value after the call is not used here.
            bool firstOpen = true;
            System.IO.FileInfo file_info = new System.IO.FileInfo(sProgrmgFileName);
            // Upper-casing makes the extension test case-insensitive. For any other extension
            // neither reader is called and bRet stays true.
            string fileExt = file_info.Extension.ToUpper();
            Communications.ROMGenerate rom = new Communications.ROMGenerate();
            if (fileExt == ".XML")
            {
                bRet = rom.ReadXmlFile(sProgrmgFileName, nI2CAddress, ref firstOpen, "", false);
            }
            else if (fileExt == ".CSV")
            {
                bRet = rom.ReadCsvFile(sProgrmgFileName, nI2CAddress);
            }
                        
            // retFileStrw collects the data arrays and the final table, retCodeStrw collects the
            // table entries, and optimizedCnfg collects the reference lines used when optimizing
            // for memory.
            string retFileStrw = "";
            string retCodeStrw = "";
            UInt32 nConfigCount = 0;
            string optimizedCnfg = "";
            if (bRet)
            {
                foreach (Communications.ROMGenerate.ROMInfo fileVal in rom.Filvals)
                {
                    foreach (Communications.ROMGenerate.ROMInfo.CommandInfo cmd_info in fileVal.Commands)
                    {
                        // Only these three command kinds produce output; every other command is
                        // skipped and is not counted.
                        if (cmd_info.Command == "CBR" || cmd_info.Command == "I2C" || cmd_info.Command == "CBW")
                        {
                            // I2C entries are forced to 4 data units with no address part, so the
                            // array size and the element count below come out as 4 times
                            // DataWidth.
                            if(cmd_info.Command == "I2C")
                            {
                                cmd_info.ByteLenght = 4;
                                cmd_info.AddressWidth = 0;
                            }
                            string[] data_bytes = new string[0];

                            // Splitting on spaces with empty entries removed gives one hex token
                            // per data element, so repeated spaces do not make extra elements.
                            data_bytes = cmd_info.Data.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            int addr_width = cmd_info.AddressWidth;
                            UInt32 device_addr = cmd_info.Address;
                            // Element count is ByteLenght minus AddressWidth, and each element
                            // takes DataWidth bytes. For example, ByteLenght 5, AddressWidth 1 and
                            // DataWidth 2 give 8 bytes.
                            byte[] conv_bytes = new byte[cmd_info.DataWidth * (cmd_info.ByteLenght - cmd_info.AddressWidth)];
                            // bAddMacro chooses between a call-style entry closed with ")" and a
                            // plain "cbw "-style entry closed with "}".
                            if (bAddMacro)
                            {
                                if (cmd_info.Command == "CBR")
                                {
                                    retCodeStrw += "A2B.Configuration.I2C.SendMultiByteRead(";
                                }
                                else if (cmd_info.Command == "CBW")
                                {
                                    retCodeStrw += "A2B.Configuration.I2C.SendMultiByteWrite(";
                                }
                                else if (cmd_info.Command == "I2C")
                                {
                                    retCodeStrw += "A2B.Configuration.I2C.SendI2C(";
                                }
                                else
                                {
                                    retCodeStrw += "A2B.Configuration.DelayConfig.Delay(";
                                }
                            }
                            else
                            {
                                if (cmd_info.Command == "CBR")
                                {
                                    retCodeStrw += "cbr ";
                                }
                                else if (cmd_info.Command == "CBW")
                                {
                                    retCodeStrw += "cbw ";
                                }
                                else if (cmd_info.Command == "I2C")
                                {
                                    retCodeStrw += "i2c ";
                                }
                                else
                                {
                                    retCodeStrw += "nop ";
                                }
                            }

                            // Fields are printed as decimal, zero-padded to three digits. For
                            // example, a device address of 0x68 prints as "104".
                            retCodeStrw += (addr_width.ToString("D3") + ", ");
                            retCodeStrw += (device_addr.ToString("D3") + ", ");
                            retCodeStrw += (cmd_info.DataWidth.ToString("D3") + ", ");
                            retCodeStrw += ((cmd_info.ByteLenght - cmd_info.AddressWidth).ToString("D3") + ", ");

                            // The index in the name comes from nConfigCount, so names run
                            // config_0_Data, config_1_Data and so on within one call.
                            String sWriteName = config_name + "_" + (nConfigCount).ToString() + "_Data";

                            retCodeStrw += "data_" + sWriteName + ", ";
                            retCodeStrw += cmd_info.AddressIncrement.ToString("D3");
                            retCodeStrw += (bAddMacro ? ")" : "}") + ",\n\t";
                        
                            nConfigCount++;

                            // When a data string already has a name in the shared dictionary, no
                            // new array is written. A reference line is added to optimizedCnfg
                            // instead, and the table entry still names data_ plus this entry's
                            // name.
                            bool doWriteConfig = true;
                            if (bOptimizeForMemory)
                            {
                                string cfgName = "";
                                try
                                {
                                    // The try/catch covers TryGetValue throwing on a null key.
                                    // When the key is missing, cfgName comes back null, which the
                                    // test below treats as not found.
                                    ConfigDataNameArray.TryGetValue(cmd_info.Data, out cfgName);
                                }
                                catch
                                { }
                                if (cfgName != null && cfgName != "")
                                {
                                    optimizedCnfg += "static struct A2BConfigData data_" + sWriteName + " = A2B_M_CNFG_REF_" + cfgName + "_DATA;\n";
                                    doWriteConfig = false;
                                }
                            }
                            
                            if (doWriteConfig)
                            {
                                // Records or overwrites the name for this data string, so later
                                // duplicates in this call or in later calls that share the
                                // dictionary can refer to it.
                                ConfigDataNameArray[cmd_info.Data] = sWriteName;

                                for (int i = 0; i < (cmd_info.ByteLenght - cmd_info.AddressWidth); i++)
                                {
                                    string substr;
                                    UInt32 conv_num = 0;
                                    try
                                    {
                                        // If there are fewer tokens than elements, the index is
                                        // out of range and the missing elements become "00".
                                        substr = data_bytes[i];
                                    }
                                    catch
                                    {
                                        substr = "00";
                                    }
                                    // A token that is not valid hex, or is too large for its
                                    // width, becomes 0. Widths outside 1 to 4 also leave 0.
                                    try
                                    {
                                        if (cmd_info.DataWidth == 1)
                                        {
                                            conv_num = Convert.ToByte(substr, 16);
                                        }
                                        else if (cmd_info.DataWidth == 2)
                                        {
                                            conv_num = Convert.ToUInt16(substr, 16);
                                        }
                                        else if (cmd_info.DataWidth == 3)
                                        {
                                            conv_num = Convert.ToUInt32(substr, 16);
                                        }
                                        else if (cmd_info.DataWidth == 4)
                                        {
                                            conv_num = Convert.ToUInt32(substr, 16);
                                        }
                                    }
                                    catch
                                    {
                                        conv_num = 0;
                                    }

                                    // Writes each element big-endian, with the lowest byte last.
                                    // For example, DataWidth 2 and token "1234" give 0x12 then
                                    // 0x34.
                                    for (int j = 0; j < cmd_info.DataWidth; j++)
                                    {
                                        conv_bytes[i * cmd_info.DataWidth + cmd_info.DataWidth - j - 1] = (byte)(conv_num & 0xff);
                                        conv_num >>= 8;
                                    }
                                }
                                // Short I2C data is right-aligned into 4 bytes, padded with zeros,
                                // and then reversed. With DataWidth 1 and data "12 34", the bytes
                                // go 12 34 00 00, then 00 00 12 34 after the shift, and 34 12 00
                                // 00 after the reverse.
                                if (cmd_info.Command == "I2C" && data_bytes.Length < 4)
                                {
                                    int dataOffset = 4 - data_bytes.Length;
                                    for (int i = 0; i < data_bytes.Length; i++)
                                    {
                                        conv_bytes[data_bytes.Length + dataOffset - i - 1] = conv_bytes[data_bytes.Length - i - 1];
                                    }
                                    for (int i = 0; i < dataOffset; i++)
                                    {
                                        conv_bytes[i] = 0;
                                    }
                                    Array.Reverse(conv_bytes);
                                }
                                UInt32 count = 0;

                              
                                string bytedata = "";
                                string retStrw = "";

                                // Prints every byte as 0xNN with ", " after each one but the last.
                                for (int i = 0; i < cmd_info.DataWidth * (cmd_info.ByteLenght - cmd_info.AddressWidth); i++)
                                {
                                    if ((i == (cmd_info.DataWidth * (cmd_info.ByteLenght - cmd_info.AddressWidth)) - 1))
                                    {
                                        bytedata += "0x" + conv_bytes[i].ToString("X2");
                                    }
                                    else
                                    {
                                        bytedata += "0x" + conv_bytes[i].ToString("X2") + ", ";
                                    }
                                    count++;
                                    // Breaks the array onto a new line after every ten bytes.
                                    if (count % 10 == 0)
                                    {
                                        bytedata += "\n\t";
                                    }
                                }
                                bytedata += "\n\t";
                                // Each array is named data_ plus the entry name, which matches the
                                // name the table entry refers to.
                                retStrw = "static const uint8_t data_" + sWriteName + "[] = { \n\t" + bytedata + "};\n";
                                retFileStrw += retStrw;
                            }
                        }
                        if (!bRet) break;
                    }
                    if (!bRet) break;
                }

                // The reference lines for duplicate data are wrapped in USE_OPT_REF_CFG, so they
                // compile only when that symbol is defined.
                if(bOptimizeForMemory)
                {
                    retFileStrw += "\n\n#ifdef USE_OPT_REF_CFG \n" + optimizedCnfg + "\n#endif\n";
                }
                // The count includes entries whose data was replaced by a reference, because every
                // kept command adds one.
                retFileStrw += "\n\n #define " + config_name + "_CNFG_COUNT " + nConfigCount + "\n";
                // Strips the trailing newline and tab after the last entry; its trailing comma is
                // kept.
                retCodeStrw = retCodeStrw.TrimEnd(" \t\n\r".ToCharArray());
                retFileStrw += "static struct A2BConfigData " + config_name + "_CNFG[] = { \n\t" + retCodeStrw;
                retFileStrw += "};\n";
                // Appends instead of overwriting, so several configurations can be written one
                // after another into one file.
                System.IO.File.AppendAllText(sSaveFile, retFileStrw);
            }
            return nConfigCount;
        }

        /// <summary>
        /// Uses the same read and the same command filter as WritePeripheralConfigToString, so for
        /// the same file and address it returns the same count, without building text or touching
        /// any file.
        /// </summary>
        private static uint WritePeripheralConfigNum(string sProgrmgFileName, string config_name,  uint nI2CAddress)
        {
            bool bRet = true;
            uint nConfigCount = 0;
            bool firstOpen = true;
            System.IO.FileInfo file_info = new System.IO.FileInfo(sProgrmgFileName);
            string fileExt = file_info.Extension.ToUpper();
            Communications.ROMGenerate rom = new Communications.ROMGenerate();
            if (fileExt == ".XML")
            {
                bRet = rom.ReadXmlFile(sProgrmgFileName, nI2CAddress, ref firstOpen, "", false);
            }
            else if (fileExt == ".CSV")
            {
                bRet = rom.ReadCsvFile(sProgrmgFileName, nI2CAddress);
            }

            // When the read reports failure, the count stays 0.
            if (bRet)
            {
                foreach (Communications.ROMGenerate.ROMInfo fileVal in rom.Filvals)
                {
                    foreach (Communications.ROMGenerate.ROMInfo.CommandInfo cmd_info in fileVal.Commands)
                    {
                        if (cmd_info.Command == "CBR" || cmd_info.Command == "I2C" || cmd_info.Command == "CBW")
                        {
                            nConfigCount++;
                        }
                    }
                }
            }
            return nConfigCount;
        }

    }
}
