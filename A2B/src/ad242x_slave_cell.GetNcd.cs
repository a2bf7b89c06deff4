/*
 * Converts one slave node's stored register images and design lists into the gView structure and a
 * flat table of text values, in one pass with no return value. The work runs in fixed sections:
 * identity and authentication, custom node ID, I2S and reduced-rate setup, clock outputs, slot
 * masks and counts, GPIO pin use, pin and PDM setup, interrupt masks, GPIOD routing, raw register
 * copies, peripherals and finally the stream lists. Each section reads bit fields from one
 * register group on nNode.oProperties, stores a number in gView and writes a matching text key.
 * The slot-count step must stay after the mask arrays are filled, because it sums them, and
 * several GPIO pins depend on I2SCFG, PDMCTL and clock register bits that are also decoded
 * elsewhere.
 */
using Analog.BaseLib.Cell;
using Analog.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using A2B.NodeProperties;

namespace A2B
{
    public partial class ad242x_slave_cell : a2b_slave_cell
    {
        /// <summary>
        /// Decodes one slave node into two outputs at once: the gView structure and the
        /// ExportNodeParam table of text values. Both outputs come from the same register fields on
        /// nNode.oProperties, so a change to a bit position must be made in both. ExportNodeParam
        /// is written through its indexer, which adds a missing key and overwrites an existing one.
        /// A table that is reused across calls therefore keeps keys from earlier nodes that this
        /// call does not write, for example the GPIO output keys of a pin that is now an input. The
        /// method has no return value; every result goes through the ref parameters.
        /// </summary>
        public static void GetSlaveNCD(ref NodeProperties.ADI_A2B_SLAVE_NCD gView, NodeProperties.ADI_A2B_NODE nNode, ref Dictionary<string, string> ExportNodeParam)
        {

            // Working array of the eight GPIOD pin configurations, so the decode loop can reach
            // pin n as sOut[n]. It stays unassigned until the GPIOD section allocates it near the
            // end of the method.
            NodeProperties.A2B_GPIOD_PIN_CONFIG[] sOut;
            // Holds the eight GPIOD mask register values in pin order, next to sOut. Entries are
            // ushort, but the loop that reads them tests only bits 0 to 7, so any higher bits of a
            // mask value affect neither gView nor the table.
            ushort[] anGpiodMsk;
            // Used only to turn a string-format custom node ID back into text for the table. The
            // raw byte form goes through a different helper.
            ASCIIEncoding ascii = new ASCIIEncoding();
            // A single counter shared by every for loop that runs over custom-ID GPIO values,
            // GPIOD pins, peripherals or streams. Each loop sets it back to 0 at its start, so no
            // loop depends on the value another one left behind.
            int nCnt;
            // Holds the key prefix of the stream entry being exported, such as "UpSnkStream2".
            // Every stream loop assigns it before building keys, so the empty start value never
            // reaches the table.
            string sStream = "";



            // This is the first write to the table, so a null table fails here before any field is
            // decoded. The value is the same text on every call, whatever the register contents.
            ExportNodeParam["NodeType"] = "AD242x_Slave";

            // gView keeps the numeric ID while the table gets its hexadecimal text. That split
            // repeats for almost every field below: the structure holds raw, masked or shifted
            // numbers and the table holds formatted strings.
            gView.nNodeID = nNode.nID;
            // Addresses are written as upper-case hexadecimal with a "0x" prefix and no padding.
            // For example, 10 exports as "0xA".
            ExportNodeParam["ThisNodeAddress"] = "0x" + string.Format("{0:X}", nNode.nID);

            // The upstream node uses the same unpadded hexadecimal rule, so a source node ID of 0
            // exports as "0x0" and 15 as "0xF".
            gView.nSrcNodeID = nNode.nA2BSrcNodeID;
            ExportNodeParam["UpstreamNodeAddress"] = "0x" + string.Format("{0:X}", nNode.nA2BSrcNodeID);

            // The part number goes to gView unchanged. The table gets the enum's ToString text,
            // which is the member name for a defined value and the number itself for an undefined
            // one.
            gView.ePartNum = nNode.ePartNum;
            ExportNodeParam["PartNum"] = nNode.ePartNum.ToString();

            // Any value above zero exports "1", so the table cannot tell 1 from 2, while gView
            // keeps whatever number nNode held.
            gView.bLocalPowered = nNode.bLocalPowered;
            ExportNodeParam["LocalPower"] = gView.bLocalPowered > 0 ? "1" : "0";

            // Same conversion as LocalPower: gView gets the raw value and the table records only
            // whether it is above zero.
            gView.bEnableAutoConfig = nNode.bEnableAutoConfig;
            // This key contains a carriage return and line feed, so any reader must use exactly
            // "AutoConfig\r\nEnable".
            ExportNodeParam["AutoConfig\r\nEnable"] = gView.bEnableAutoConfig > 0 ? "1" : "0";

            // The name is copied as given. Dictionary values may be null, so a null name is stored
            // rather than rejected; only a null key would throw.
            ExportNodeParam["NodeName"] = nNode.NodeName;


            // Each ID register is masked to its low byte. For example, 0x1AD stores and exports as
            // 0xAD.
            gView.sAuthSettings.nVendorID = (byte)(nNode.oProperties.nIDRegister.nREG_A2B_VENDOR & 0xFF);
            // The value is already masked to a byte, so the text has one or two hex digits and no
            // leading zero. For example, a vendor byte of 0x05 exports as "0x5".
            ExportNodeParam["NodeVendorID"] = "0x" + String.Format("{0:X}", gView.sAuthSettings.nVendorID);
            // Version, product and capability follow the vendor pattern exactly: mask to the low
            // byte, store in sAuthSettings, export as unpadded hexadecimal.
            gView.sAuthSettings.nVersionID = (byte)(nNode.oProperties.nIDRegister.nREG_A2B_VERSION & 0xFF);
            ExportNodeParam["NodeVersionID"] = "0x" + String.Format("{0:X}", gView.sAuthSettings.nVersionID);
            gView.sAuthSettings.nProductID = (byte)(nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT & 0xFF);
            ExportNodeParam["NodeProductID"] = "0x" + String.Format("{0:X}", gView.sAuthSettings.nProductID);
            gView.sAuthSettings.nCapability = (byte)(nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY & 0xFF);
            ExportNodeParam["NodeCapability"] = "0x" + String.Format("{0:X}", gView.sAuthSettings.nCapability);
            // Authentication is stored as the inverse of the ignore flag: ignoring authentication
            // gives 0.
            gView.sAuthSettings.bTransceiverAuth = Convert.ToByte(!nNode.bIgnoreNodeAuthentication);
            // Convert.ToByte of a bool gives 1 for true and 0 for false, so only those two values
            // reach AD2410.function_EnableDisable here. The same helper also produces the text for
            // the analyzer flag and for every CustomNodeEnable write.
            ExportNodeParam["TransceiverAuthEnable"] = AD2410.function_EnableDisable(gView.sAuthSettings.bTransceiverAuth);
            // Unlike the authentication flag, the analyzer flag is taken as it is, not inverted:
            // bEnableAnalyzeNode set to true stores 1.
            gView.sAuthSettings.bAnalyzerNode = Convert.ToByte(nNode.bEnableAnalyzeNode);
            ExportNodeParam["AnalyzerNodeFlag"] = AD2410.function_EnableDisable(gView.sAuthSettings.bAnalyzerNode);

            // When custom node ID is disabled, fixed defaults are written to every custom-ID field
            // and key. These are: memory source, zero address, length and width, a one-byte empty
            // ID, all eight GPIO values External_Low, a timeout of 100 (exported as 0x64) and zero
            // retries. This keeps the key set complete for later readers.
            if (nNode.oCustomNodeID.bEnableNodeId == false)
            {
                // In this branch bEnableNodeId is false, so the stored flag is always 0 and the
                // enable key gets the helper's text for 0.
                gView.sCustomNodeAuthSettings.bCustomNodeIdAuth = Convert.ToByte(nNode.oCustomNodeID.bEnableNodeId);
                ExportNodeParam["CustomNodeEnable"] = AD2410.function_EnableDisable(gView.sCustomNodeAuthSettings.bCustomNodeIdAuth);
                gView.sCustomNodeAuthSettings.bReadFrmMemory = 0;
                ExportNodeParam["CustomNodeIDSource"] = "Memory";
                // The fixed defaults use two-digit text such as "0x00", whereas values computed in
                // the enabled branches use unpadded formatting. An enabled memory source with
                // device address 0 therefore exports "0x0", so a reader that compares strings must
                // accept both forms.
                gView.sCustomNodeAuthSettings.nDeviceAddr = 0;
                ExportNodeParam["CustomNodeDevAddress"] = "0x00";
                gView.sCustomNodeAuthSettings.nNodeIdFormat = 0;
                ExportNodeParam["CustomNodeIDFormat"] = "ASCII";
                // A one-byte array rather than null, so later code that reads nNodeId always finds
                // an array.
                gView.sCustomNodeAuthSettings.nNodeId = new byte[1];
                ExportNodeParam["CustomNodeID"] = "0x00";
                gView.sCustomNodeAuthSettings.nNodeIdLength = 0;
                ExportNodeParam["CustomNodeIDLen"] = "0x00";
                gView.sCustomNodeAuthSettings.nReadMemAddrWidth = 0;
                ExportNodeParam["MemAddrWidthInBytes"] = "0x00";
                gView.sCustomNodeAuthSettings.nReadMemAddr = 0;
                ExportNodeParam["MemAddr"] = "0x00";

                // Writes GPIO0Value to GPIO7Value. These key names have no underscore and are
                // separate from the GPIOn_PinMux_Usage and GPIOn_Output_Value keys written in the
                // GPIO section.
                for (nCnt = 0; nCnt < 8; nCnt++)
                {
                    ExportNodeParam["GPIO" + nCnt + "Value"] = "External_Low";
                }
                gView.sCustomNodeAuthSettings.nMaxTimeOut = 100;
                ExportNodeParam["MaxTimeOut"] = "0x64";
                gView.sCustomNodeAuthSettings.nRetryCnt = 0;
                ExportNodeParam["RetryCnt"] = "0x00";
            }
            else
            {
                // The three sources are checked in order: memory, then GPIO, then mailbox. The
                // first flag that is set wins. If none is set, only the retry count below is
                // written, and the other custom-ID keys stay as they were in the table.
                if (nNode.oCustomNodeID.bReadFromMem == true)
                {
                    // bEnableNodeId is true everywhere inside this else, so the stored enable flag
                    // is 1 in each of the three source branches.
                    gView.sCustomNodeAuthSettings.bCustomNodeIdAuth = Convert.ToByte(nNode.oCustomNodeID.bEnableNodeId);
                    ExportNodeParam["CustomNodeEnable"] = AD2410.function_EnableDisable(gView.sCustomNodeAuthSettings.bCustomNodeIdAuth);
                    // bReadFromMem is true in this branch, so the stored flag is 1. The GPIO and
                    // mailbox branches store 0.
                    gView.sCustomNodeAuthSettings.bReadFrmMemory = Convert.ToByte(nNode.oCustomNodeID.bReadFromMem);
                    ExportNodeParam["CustomNodeIDSource"] = "Memory";
                    // The device address is exported unpadded, so 0x50 exports as "0x50" and 0x7
                    // as "0x7".
                    gView.sCustomNodeAuthSettings.nDeviceAddr = nNode.oCustomNodeID.nMemDevAddr;
                    ExportNodeParam["CustomNodeDevAddress"] = "0x" + string.Format("{0:X}", gView.sCustomNodeAuthSettings.nDeviceAddr);
                    // The format code is 0 for a string ID and 1 for raw bytes. The export names
                    // them "ASCII" and "7bit Bytes".
                    gView.sCustomNodeAuthSettings.nNodeIdFormat = (byte)(nNode.oCustomNodeID.bStringNodeId ? 0 : 1);
                    ExportNodeParam["CustomNodeIDFormat"] = nNode.oCustomNodeID.bStringNodeId ? "ASCII" : "7bit Bytes";
                    // The ID is exported in one of two forms chosen by bStringNodeId, the same
                    // flag that set the format code above, so the format key and the ID text
                    // always describe the same form.
                    gView.sCustomNodeAuthSettings.nNodeId = nNode.oCustomNodeID.NodeId;
                    if (nNode.oCustomNodeID.bStringNodeId == true)
                    {
                        // ASCIIEncoding turns any byte above 0x7F into '?', so a string ID exports
                        // only its seven-bit characters faithfully.
                        ExportNodeParam["CustomNodeID"] = ascii.GetString(gView.sCustomNodeAuthSettings.nNodeId);
                    }
                    else
                    {
                        ExportNodeParam["CustomNodeID"] = zaltemex42xnodeproperties_win.GetByteArrayAsNumberString(gView.sCustomNodeAuthSettings.nNodeId);
                    }
                    // The length comes from nNodeIdLen, not from the array's Length. The exported
                    // length and the exported ID text therefore come from two separate fields of
                    // oCustomNodeID and are not checked against each other.
                    gView.sCustomNodeAuthSettings.nNodeIdLength = nNode.oCustomNodeID.nNodeIdLen;
                    ExportNodeParam["CustomNodeIDLen"] = "0x" + string.Format("{0:X}", gView.sCustomNodeAuthSettings.nNodeIdLength);
                    // The memory address width and the memory address are written only in the
                    // memory branch. The GPIO and mailbox branches leave MemAddrWidthInBytes and
                    // MemAddr as they were, both in gView and in a reused table.
                    gView.sCustomNodeAuthSettings.nReadMemAddrWidth = nNode.oCustomNodeID.nMemDevAddrWidth;
                    ExportNodeParam["MemAddrWidthInBytes"] = "0x" + string.Format("{0:X}", gView.sCustomNodeAuthSettings.nReadMemAddrWidth);
                    gView.sCustomNodeAuthSettings.nReadMemAddr = nNode.oCustomNodeID.nMemAddr;
                    ExportNodeParam["MemAddr"] = "0x" + string.Format("{0:X}", gView.sCustomNodeAuthSettings.nReadMemAddr);
                }
                else if (nNode.oCustomNodeID.bReadFromGpio == true)
                {
                    // The GPIO branch writes only the enable flag, the source flag and the eight
                    // GPIO value keys. CustomNodeDevAddress, CustomNodeIDFormat, CustomNodeID,
                    // CustomNodeIDLen, MemAddr and MaxTimeOut are not touched, so gView and a
                    // reused table keep whatever an earlier node or branch put there.
                    gView.sCustomNodeAuthSettings.bCustomNodeIdAuth = Convert.ToByte(nNode.oCustomNodeID.bEnableNodeId);
                    ExportNodeParam["CustomNodeEnable"] = AD2410.function_EnableDisable(gView.sCustomNodeAuthSettings.bCustomNodeIdAuth);
                    gView.sCustomNodeAuthSettings.bReadFrmMemory = 0;
                    ExportNodeParam["CustomNodeIDSource"] = "GPIOs";

                    // Reads aGpioVal entries 0-7, so that array must hold at least eight entries.
                    for (nCnt = 0; nCnt < 8; nCnt++)
                    {
                        // Each pin value is passed to AD2410.function_HighLow, so in this branch
                        // the text comes from that helper, while the disabled branch writes the
                        // fixed text "External_Low" for all eight.
                        ExportNodeParam["GPIO" + nCnt + "Value"] = AD2410.function_HighLow(nNode.oCustomNodeID.aGpioVal[nCnt]);
                    }
                }
                else if (nNode.oCustomNodeID.bReadFromMailbox == true)
                {
                    // The mailbox branch writes the timeout, format, ID and length, but not the
                    // device address, the memory address or width, or the GPIO value keys.
                    gView.sCustomNodeAuthSettings.bCustomNodeIdAuth = Convert.ToByte(nNode.oCustomNodeID.bEnableNodeId);
                    ExportNodeParam["CustomNodeEnable"] = AD2410.function_EnableDisable(gView.sCustomNodeAuthSettings.bCustomNodeIdAuth);
                    gView.sCustomNodeAuthSettings.bReadFrmMemory = 0;
                    ExportNodeParam["CustomNodeIDSource"] = "Mailbox";
                    // Only the mailbox branch copies the node's timeout. The memory and GPIO
                    // branches leave nMaxTimeOut and the MaxTimeOut key unchanged.
                    gView.sCustomNodeAuthSettings.nMaxTimeOut = nNode.oCustomNodeID.nMaxTimeOut;
                    ExportNodeParam["MaxTimeOut"] = "0x" + string.Format("{0:X}", gView.sCustomNodeAuthSettings.nMaxTimeOut);
                    // Same format rule as the memory branch: a string ID stores 0 and exports
                    // "ASCII", and a byte ID stores 1 and exports "7bit Bytes".
                    gView.sCustomNodeAuthSettings.nNodeIdFormat = (byte)(nNode.oCustomNodeID.bStringNodeId ? 0 : 1);
                    ExportNodeParam["CustomNodeIDFormat"] = nNode.oCustomNodeID.bStringNodeId ? "ASCII" : "7bit Bytes";
                    gView.sCustomNodeAuthSettings.nNodeId = nNode.oCustomNodeID.NodeId;
                    if (nNode.oCustomNodeID.bStringNodeId == true)
                    {
                        ExportNodeParam["CustomNodeID"] = ascii.GetString(gView.sCustomNodeAuthSettings.nNodeId);
                    }
                    else
                    {
                        ExportNodeParam["CustomNodeID"] = zaltemex42xnodeproperties_win.GetByteArrayAsNumberString(gView.sCustomNodeAuthSettings.nNodeId);
                    }
                    gView.sCustomNodeAuthSettings.nNodeIdLength = nNode.oCustomNodeID.nNodeIdLen;
                    ExportNodeParam["CustomNodeIDLen"] = "0x" + string.Format("{0:X}", gView.sCustomNodeAuthSettings.nNodeIdLength);
                }
                // Runs for every enabled custom-ID source, including when none of the three source
                // flags is set.
                gView.sCustomNodeAuthSettings.nRetryCnt = nNode.oCustomNodeID.nRetryCnt;
                // The retry count is copied without masking, and a count of 3 exports as "0x3".
                // The disabled branch writes the padded "0x00" instead.
                ExportNodeParam["RetryCnt"] = "0x" + string.Format("{0:X}", gView.sCustomNodeAuthSettings.nRetryCnt);
            }

            // The low three bits of I2SGCFG select the TDM mode. Values 0-6 have names and 7
            // exports as "Reserved".
            gView.sI2SSettings.nTDMMode = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x07);
            // Worked example: I2SGCFG = 0x14 gives 0x14 & 0x07 = 4, so the mode exports as "TDM8".
            // The same register also has bit 4 set, so the channel size below exports as "24bit".
            if (gView.sI2SSettings.nTDMMode == 0)
            {
                ExportNodeParam["TDMMode"] = "2Ch_I2S Mode";
            }
            else if (gView.sI2SSettings.nTDMMode == 1)
            {
                ExportNodeParam["TDMMode"] = "LJ Mode";
            }
            else if (gView.sI2SSettings.nTDMMode == 2)
            {
                ExportNodeParam["TDMMode"] = "TDM2";
            }
            else if (gView.sI2SSettings.nTDMMode == 3)
            {
                ExportNodeParam["TDMMode"] = "TDM4";
            }
            else if (gView.sI2SSettings.nTDMMode == 4)
            {
                ExportNodeParam["TDMMode"] = "TDM8";
            }
            else if (gView.sI2SSettings.nTDMMode == 5)
            {
                ExportNodeParam["TDMMode"] = "TDM12";
            }
            else if (gView.sI2SSettings.nTDMMode == 6)
            {
                ExportNodeParam["TDMMode"] = "TDM16";
            }
            else
            {
                ExportNodeParam["TDMMode"] = "Reserved";
            }

            // The raw bit 0x10 is stored without shifting, so nTDMChSize is 0x10 or 0, not 1 or 0.
            // The export shows 24-bit when the bit is set and 32-bit when it is clear.
            gView.sI2SSettings.nTDMChSize = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x10);
            // The stored value is 0x10 or 0, so the test compares with 0x10 rather than with 1.
            if (gView.sI2SSettings.nTDMChSize == 0x10)
            {
                ExportNodeParam["TDMChannelSize"] = "24bit";
            }
            else
            {
                ExportNodeParam["TDMChannelSize"] = "32bit";
            }

            // Together with the mode and size fields, the tests below cover every bit of I2SGCFG:
            // bit 3 for receive on DTX1, bit 5 for the sync output, bit 6 for early sync and bit 7
            // for sync polarity. The flags for bits 3, 6 and 7 are stored as 0 or 1, unlike the
            // size and sync-output fields.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x20) == 0)
            {
                gView.sI2SSettings.nSyncMode = 0;
                ExportNodeParam["I2S_SYNC_OUT"] = "CLK/2";
            }
            else
            {
                // The sync mode keeps the raw bit value 0x20 rather than 1. Readers of nSyncMode
                // must compare against 0x20.
                gView.sI2SSettings.nSyncMode = 0x20;
                ExportNodeParam["I2S_SYNC_OUT"] = "CLK/4";
            }

            // Bit 7 is tested before bits 6 and 3, but each test reads the register on its own, so
            // their order affects neither output.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x80) == 0)
            {
                gView.sI2SSettings.nSyncPolarity = 0;
                ExportNodeParam["I2SSyncPolarity"] = "Low_for_Left_channel";
            }
            else
            {
                gView.sI2SSettings.nSyncPolarity = 1;
                ExportNodeParam["I2SSyncPolarity"] = "High_for_Left_channel";
            }

            // The branch stores 1 for a set bit 6, not the raw 0x40, so bEarlySync is a plain 0 or
            // 1 flag.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x40) == 0)
            {
                gView.sI2SSettings.bEarlySync = 0;
                ExportNodeParam["EarlyI2CSync"] = "Late_SYNC";
            }
            else
            {
                gView.sI2SSettings.bEarlySync = 1;
                ExportNodeParam["EarlyI2CSync"] = "Early_SYNC";
            }

            // When bit 3 is clear, the key gets "NA" rather than a negative word. The same "NA" or
            // key-name pattern is used for most of the single-bit flags that follow.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x08) == 0)
            {
                gView.sI2SSettings.bSerialRxOnDTx1 = 0;
                ExportNodeParam["SerialDataRxOnDTx1Pin"] = "NA";
            }
            else
            {
                gView.sI2SSettings.bSerialRxOnDTx1 = 1;
                ExportNodeParam["SerialDataRxOnDTx1Pin"] = "SerialDataRxOnDTx1Pin";
            }
            // The byte cast keeps the low eight bits. The export formats the register value
            // itself, so both agree only while the register fits in a byte.
            gView.sI2SSettings.nSyncOffset = (byte)nNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET;
            // Worked example: a SYNCOFFSET value of 0x1F0 stores 0xF0 in gView but exports
            // "0x1F0", while 0x80 stores and exports the same value.
            ExportNodeParam["SyncOffSet"] = "0x" + string.Format("{0:X}", nNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET);


            // I2SCFG is decoded in two places. Bits 2, 3, 6 and 7 are read here for the serial
            // settings. Bits 0, 1, 4 and 5 are read in the GPIO section, where they take pins 3 to
            // 6 away from plain GPIO use.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x08) == 0)
            {
                gView.sI2SSettings.nBclkTxPolarity = 0;
                ExportNodeParam["BCLKTransmitPolarity"] = "LowPolarity";
            }
            else
            {
                gView.sI2SSettings.nBclkTxPolarity = 1;
                ExportNodeParam["BCLKTransmitPolarity"] = "HighPolarity";
            }

            // Receive polarity uses bit 7 and transmit polarity uses bit 3 of the same register.
            // Both store 1 when the bit is set.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x80) == 0)
            {
                gView.sI2SSettings.nBclkRxPolarity = 0;
                ExportNodeParam["BCLKReceivePolarity"] = "LowPolarity";
            }
            else
            {
                gView.sI2SSettings.nBclkRxPolarity = 1;
                ExportNodeParam["BCLKReceivePolarity"] = "HighPolarity";
            }

            // The interleave flags are bit 2 for transmit and bit 6 for receive, each stored as 0
            // or 1.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x04) == 0)
            {
                gView.sI2SSettings.bTXInterleave = 0;
                ExportNodeParam["I2SDataTransmitInterleave"] = "NA";
            }
            else
            {
                gView.sI2SSettings.bTXInterleave = 1;
                ExportNodeParam["I2SDataTransmitInterleave"] = "I2SDataTransmitInterleave";
            }

            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x40) == 0)
            {
                gView.sI2SSettings.bRXInterleave = 0;
                ExportNodeParam["I2SDataReceiveInterleave"] = "NA";
            }
            else
            {
                gView.sI2SSettings.bRXInterleave = 1;
                ExportNodeParam["I2SDataReceiveInterleave"] = "I2SDataReceiveInterleave";
            }

            // Only the field values 0, 1, 2, 3, 5 and 6 of the low three bits are handled. For 4
            // or 7, nSamplingRate keeps its previous value and no SamplingRate key is written.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x07) == 0)
            {
                // The rate tests run in the order 0, 5, 6, 1, 2, 3, but each compares the same
                // masked value with a different constant, so at most one branch runs and the order
                // has no effect. Worked example: I2SRATE = 0x22 gives 0x22 & 0x07 = 2, which
                // exports as 96_0kHz_flexible.
                gView.sI2SSettings.sI2SRateConfig.nSamplingRate = 0;
                ExportNodeParam["SamplingRate"] = "44_1kHz_flexible";
            }
            else if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x07) == 5)
            {
                gView.sI2SSettings.sI2SRateConfig.nSamplingRate = 5;
                ExportNodeParam["SamplingRate"] = "88_2kHz_flexible";
            }
            else if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x07) == 6)
            {
                gView.sI2SSettings.sI2SRateConfig.nSamplingRate = 6;
                ExportNodeParam["SamplingRate"] = "176_4kHz_flexible";
            }
            else if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x07) == 1)
            {
                gView.sI2SSettings.sI2SRateConfig.nSamplingRate = 1;
                ExportNodeParam["SamplingRate"] = "48_0kHz_flexible";
            }
            else if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x07) == 2)
            {
                gView.sI2SSettings.sI2SRateConfig.nSamplingRate = 2;
                ExportNodeParam["SamplingRate"] = "96_0kHz_flexible";
            }
            else if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x07) == 3)
            {
                gView.sI2SSettings.sI2SRateConfig.nSamplingRate = 3;
                ExportNodeParam["SamplingRate"] = "192_0kHz_flexible";
            }


            // Bit 6 of I2SRATE sets the reduce flag. With bits 0-2, 3-5 and 7 decoded nearby,
            // every bit of I2SRATE is read.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x40) == 0)
            {
                gView.sI2SSettings.sI2SRateConfig.bReduce = 0;
                ExportNodeParam["ReduceNonAudioBitAndPad"] = "NA";
            }
            else
            {
                gView.sI2SSettings.sI2SRateConfig.bReduce = 1;
                ExportNodeParam["ReduceNonAudioBitAndPad"] = "24_Or_16_Bit_PCM_Data";
            }

            // Bits 0, 1, 5 and 6 of I2SRRCTL are each shifted down to a 0 or 1 flag before
            // storing.
            gView.sI2SSettings.sI2SRateConfig.bRRValidBitLSB = (byte)((nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x01));
            // Bit 0 needs no shift, since masking alone yields 0 or 1.
            if (gView.sI2SSettings.sI2SRateConfig.bRRValidBitLSB == 0)
            {
                ExportNodeParam["DisableRRValidBitLSBDecode"] = "NA";
            }
            else
            {
                ExportNodeParam["DisableRRValidBitLSBDecode"] = "DisableRRValidBitLSBDecode";
            }

            // Worked example: I2SRRCTL = 0x23 gives bRRValidBitLSB = 1, bRRValidBitExtraBit =
            // (0x02) >> 1 = 1, bRRValidBitExtraCh = 0 and bRRStrobeDirection = (0x20) >> 5 = 1.
            gView.sI2SSettings.sI2SRateConfig.bRRValidBitExtraBit = (byte)((nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x02) >> 1);
            if (gView.sI2SSettings.sI2SRateConfig.bRRValidBitExtraBit == 0)
            {
                ExportNodeParam["DisableRRValidBitOnExtraBit"] = "NA";
            }
            else
            {
                ExportNodeParam["DisableRRValidBitOnExtraBit"] = "DisableRRValidBitOnExtraBit";
            }

            gView.sI2SSettings.sI2SRateConfig.bRRValidBitExtraCh = (byte)((nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x40) >> 6);
            if (gView.sI2SSettings.sI2SRateConfig.bRRValidBitExtraCh == 0)
            {
                ExportNodeParam["DisableRRValidBitOnExtraCh"] = "NA";
            }
            else
            {
                ExportNodeParam["DisableRRValidBitOnExtraCh"] = "DisableRRValidBitOnExtraCh";
            }

            gView.sI2SSettings.sI2SRateConfig.bRRStrobeDirection = (byte)((nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x20) >> 5);
            if (gView.sI2SSettings.sI2SRateConfig.bRRStrobeDirection == 0)
            {
                ExportNodeParam["RRStrobeDirection"] = "NA";
            }
            else
            {
                ExportNodeParam["RRStrobeDirection"] = "RRStrobeDirection";
            }

            // Bits 3-5 of I2SRATE select the reduced-rate bit clock. Values 0, 1, 2, 4 and 5 have
            // names; 3, 6 and 7 export as RBCLK_Reserved. For example, I2SRATE = 0x21 gives (0x21
            // & 0x38) >> 3 = 4, which is RBCLK_3.
            gView.sI2SSettings.sI2SRateConfig.nRBCLKRate = (byte)((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x38) >> 3);
            // gView stores the field value itself, not its position in the name list, so RBCLK_3
            // is stored as 4 and RBCLK_4 as 5. A reader of gView must use the field values, not
            // the order of the names.
            if (gView.sI2SSettings.sI2SRateConfig.nRBCLKRate == 0)
            {
                ExportNodeParam["RBCLK"] = "RBCLK_1";
            }
            else if (gView.sI2SSettings.sI2SRateConfig.nRBCLKRate == 1)
            {
                ExportNodeParam["RBCLK"] = "RBCLK_1.5";
            }
            else if (gView.sI2SSettings.sI2SRateConfig.nRBCLKRate == 2)
            {
                ExportNodeParam["RBCLK"] = "RBCLK_2";
            }
            else if (gView.sI2SSettings.sI2SRateConfig.nRBCLKRate == 4)
            {
                ExportNodeParam["RBCLK"] = "RBCLK_3";
            }
            else if (gView.sI2SSettings.sI2SRateConfig.nRBCLKRate == 5)
            {
                ExportNodeParam["RBCLK"] = "RBCLK_4";
            }
            else
            {
                ExportNodeParam["RBCLK"] = "RBCLK_Reserved";
            }

            // The shift moves bit 7 to bit 0 before the comparison. Only whether the result is
            // zero matters.
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x80) >> 7) == 0)
            {
                // With I2SRATE = 0x22 from the earlier example, bit 7 is clear, so ShareRRBusSlots
                // exports "NA".
                gView.sI2SSettings.sI2SRateConfig.bShareBusSlot = 0;
                ExportNodeParam["ShareRRBusSlots"] = "NA";
            }
            else
            {
                gView.sI2SSettings.sI2SRateConfig.bShareBusSlot = 1;
                ExportNodeParam["ShareRRBusSlots"] = "ShareRRBusSlots";
            }

            // Bit 4 of I2SRRCTL turns on the reduced-rate strobe.
            if (((nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x10) >> 4) == 0)
            {
                // With I2SRRCTL = 0x23, bit 4 is clear, so the strobe is off even though the
                // strobe direction bit is set. The two bits are decoded independently.
                gView.sI2SSettings.sI2SRateConfig.bRRStrobe = 0;
                ExportNodeParam["EnableRRStrobe"] = "NA";
            }
            else
            {
                gView.sI2SSettings.sI2SRateConfig.bRRStrobe = 1;
                ExportNodeParam["EnableRRStrobe"] = "EnableRRStrobe";
            }

            // Only the low two bits of the offset register are kept, so the exported start offset
            // is always between 0 and 3.
            gView.sI2SSettings.sI2SRateConfig.nRROffset = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRSOFFS & 0x03);
            // The start offset is exported as decimal text with no "0x" prefix, unlike most
            // numeric keys, so an offset of 3 exports as "3".
            ExportNodeParam["RRStartOffset"] = gView.sI2SSettings.sI2SRateConfig.nRROffset.ToString();


            // CLK1CFG supplies three fields here: bit 5 for pre-divide, bits 0-3 for the divider
            // and bit 6 for invert. Bit 7 is read later in the GPIO section, where it gives pin 1
            // to CLK1. Bit 4 is not read.
            gView.sClkOutSettings.bClk1PreDiv = (byte)((nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x20) >> 5);
            if (gView.sClkOutSettings.bClk1PreDiv == 0)
            {
                ExportNodeParam["Clk1PreDivide"] = "NA";
            }
            else
            {
                ExportNodeParam["Clk1PreDivide"] = "Clk1PreDivide";
            }

            // The low four bits hold a divider code. The exported divider is 2 * (code + 1), so
            // code 0 gives 2, code 3 gives 8 and code 15 gives 32. gView keeps the raw code.
            gView.sClkOutSettings.bClk1Div = (byte)(nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x0F);
            ExportNodeParam["Clk1Div"] = (2 * (1 + gView.sClkOutSettings.bClk1Div)).ToString();

            // Invert uses bit 6, one above the pre-divide bit, and is stored as 1 when set.
            if (((nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x40) >> 6) == 0)
            {
                gView.sClkOutSettings.bClk1Inv = 0;
                ExportNodeParam["EnableClk1Invert"] = "NA";
            }
            else
            {
                gView.sClkOutSettings.bClk1Inv = 1;
                ExportNodeParam["EnableClk1Invert"] = "EnableClk1Invert";
            }

            // CLK2CFG uses the same bit layout as CLK1CFG, and its bit 7 likewise gives GPIO2 to
            // CLK2 in the GPIO section.
            gView.sClkOutSettings.bClk2PreDiv = (byte)((nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x20) >> 5);
            if (gView.sClkOutSettings.bClk2PreDiv == 0)
            {
                ExportNodeParam["Clk2PreDivide"] = "NA";
            }
            else
            {
                ExportNodeParam["Clk2PreDivide"] = "Clk2PreDivide";
            }

            // Uses the same divider encoding as CLK1: code n exports as 2 * (n + 1).
            gView.sClkOutSettings.bClk2Div = (byte)(nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x0F);
            ExportNodeParam["Clk2Div"] = (2 * (1 + gView.sClkOutSettings.bClk2Div)).ToString();

            if (((nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x40) >> 6) == 0)
            {
                gView.sClkOutSettings.bClk2Inv = 0;
                ExportNodeParam["EnableClk2Invert"] = "NA";
            }
            else
            {
                gView.sClkOutSettings.bClk2Inv = 1;
                ExportNodeParam["EnableClk2Invert"] = "EnableClk2Invert";
            }

            // The cable length is copied unchanged into gView. Only the table form is rounded to
            // three decimals.
            gView.nAsideCableLen= nNode.nAsideCableLen;
            // The ".000" format gives three decimals and no leading zero below one: 0.5 exports as
            // ".500" and 12.25 as "12.250". The decimal separator follows the current culture.
            ExportNodeParam["AsideCableLength"] = string.Format("{0:.000}", gView.nAsideCableLen);

            // Both slot arrays hold 32 entries, matching four mask registers of eight bits each.
            // The loops below read all 32.
            gView.sConfigCtrlSettings.anUpstreamConsumeSlots = new byte[32];
            // Both arrays are allocated again on every call, so gView never keeps flags from a
            // previous node, and every entry starts at 0 before the loop fills it.
            gView.sConfigCtrlSettings.anDwnstreamConsumeSlots = new byte[32];


            // Spreads four eight-bit mask registers over 32 flags. Register k, bit b becomes flag
            // 8*k + b. For example, UPMASK1 bit 2 becomes anUpstreamConsumeSlots[10]. Each flag is
            // 0 or 1, which the sums below rely on.
            for (nCnt = 0; nCnt < 8; nCnt++)
            {
                // Worked example: UPMASK0 = 0x05 sets anUpstreamConsumeSlots[0] and [2] to 1,
                // because (0x05 & 0x04) >> 2 = 1, and leaves [1] and [3] to [7] at 0.
                gView.sConfigCtrlSettings.anUpstreamConsumeSlots[nCnt] = (byte)((nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK0 & (1 << nCnt)) >> nCnt);
                gView.sConfigCtrlSettings.anUpstreamConsumeSlots[8 + nCnt] = (byte)((nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK1 & (1 << nCnt)) >> nCnt);
                gView.sConfigCtrlSettings.anUpstreamConsumeSlots[16 + nCnt] = (byte)((nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK2 & (1 << nCnt)) >> nCnt);
                gView.sConfigCtrlSettings.anUpstreamConsumeSlots[24 + nCnt] = (byte)((nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK3 & (1 << nCnt)) >> nCnt);
                gView.sConfigCtrlSettings.anDwnstreamConsumeSlots[nCnt] = (byte)((nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0 & (1 << nCnt)) >> nCnt);
                gView.sConfigCtrlSettings.anDwnstreamConsumeSlots[8 + nCnt] = (byte)((nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1 & (1 << nCnt)) >> nCnt);
                gView.sConfigCtrlSettings.anDwnstreamConsumeSlots[16 + nCnt] = (byte)((nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2 & (1 << nCnt)) >> nCnt);
                gView.sConfigCtrlSettings.anDwnstreamConsumeSlots[24 + nCnt] = (byte)((nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3 & (1 << nCnt)) >> nCnt);
            }


            // The byte cast keeps only the low eight bits of each offset register. The additional
            // offsets come straight from nNode and go only to the table; this method stores no
            // copy of them in gView.
            gView.sConfigCtrlSettings.nOffsetUpstrmContribute = (byte)nNode.oProperties.nCTLRegister.nREG_AD242X0_UPOFFSET;
            ExportNodeParam["UpStreamOffset"] = "0x" + String.Format("{0:X}", gView.sConfigCtrlSettings.nOffsetUpstrmContribute);
            ExportNodeParam["AdditionalUpStreamOffset"] = "0x" + String.Format("{0:X}", nNode.AdditionalUpOffset);
            gView.sConfigCtrlSettings.nOffsetDwnstrmContribute = (byte)nNode.oProperties.nCTLRegister.nREG_AD242X0_DNOFFSET;
            ExportNodeParam["DnStreamOffset"] = "0x" + String.Format("{0:X}", gView.sConfigCtrlSettings.nOffsetDwnstrmContribute);
            ExportNodeParam["AdditionalDownStreamOffset"] = "0x" + String.Format("{0:X}", nNode.AdditionalDnOffset);

            // Bit 7 of LDNSLOTS decides how the rest of that register is read. When it is clear,
            // the register holds the count of local downstream slots consumed. When it is set, the
            // count comes from the downstream masks and the low seven bits hold the number of
            // contributed slots.
            gView.sConfigCtrlSettings.bUseDwnslotConsumeMasks = (byte)((nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x80) >> 7);
            // This flag is tested twice: once for its export text and once, just below, to choose
            // how the downstream slot count is formed.
            if (gView.sConfigCtrlSettings.bUseDwnslotConsumeMasks == 0)
            {
                ExportNodeParam["DownStreamConsumeMasksAreUsed"] = "NA";
            }
            else
            {
                ExportNodeParam["DownStreamConsumeMasksAreUsed"] = "ConsumeMasksForDownStreamSlotsAreUsed";
            }

            if (gView.sConfigCtrlSettings.bUseDwnslotConsumeMasks == 0)
            {
                // This branch runs only when bit 7 is clear, so the full register is taken as the
                // count. DnStreamContributeSlotNum and the DownStreamSlotN keys are not written in
                // this branch.
                gView.sConfigCtrlSettings.nLocalDwnSlotsConsume = (byte)nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS;
                // Worked example: LDNSLOTS = 0x06 has bit 7 clear, so 6 local downstream slots are
                // consumed and the key gets "0x6".
                ExportNodeParam["LocalDnConsumedNum"] = "0x" + String.Format("{0:X}", gView.sConfigCtrlSettings.nLocalDwnSlotsConsume);
            }
            else
            {
                // Counts the set mask flags. There are at most 32, so the byte cast cannot wrap.
                // For example, DNMASK0 = 0x0F with the other masks zero gives 4.
                int count = 0;
                // The loop both sums the flags and writes one key per slot, DownStreamSlot0 to
                // DownStreamSlot31, with the index in decimal.
                for (int i = 0; i < 32; i++)
                {
                    count += gView.sConfigCtrlSettings.anDwnstreamConsumeSlots[i];
                    if (gView.sConfigCtrlSettings.anDwnstreamConsumeSlots[i] == 0)
                    {
                        ExportNodeParam["DownStreamSlot" + i] = "NA";
                    }
                    else
                    {
                        ExportNodeParam["DownStreamSlot" + i] = "Enable";
                    }
                }
                // Worked example: LDNSLOTS = 0x83 with DNMASK0 = 0x0F and the other masks zero
                // gives a consumed count of 4 from the masks and a contributed number of 3 below.
                gView.sConfigCtrlSettings.nLocalDwnSlotsConsume = (byte)count;
                ExportNodeParam["LocalDnConsumedNum"] = "0x" + String.Format("{0:X}", gView.sConfigCtrlSettings.nLocalDwnSlotsConsume);
                // The 0x7F mask strips the mode flag in bit 7. For example, LDNSLOTS = 0x83 gives
                // 3 contributed slots.
                gView.sConfigCtrlSettings.nSlotsforDwnstrmContribute = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x7F);
                ExportNodeParam["DnStreamContributeSlotNum"] = "0x" + String.Format("{0:X}", gView.sConfigCtrlSettings.nSlotsforDwnstrmContribute);
            }

            // The upstream contribute count is the register value itself, and the cast keeps its
            // low eight bits.
            gView.sConfigCtrlSettings.nLocalUpSlotsContribute = (byte)nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS;
            // This register has no mode bit here, so all eight bits count toward the number.
            ExportNodeParam["LocalUpStreamContributeNum"] = "0x" + String.Format("{0:X}", gView.sConfigCtrlSettings.nLocalUpSlotsContribute);

            // The upstream consume count always comes from the masks, with no mode flag, so it is
            // between 0 and 32.
            uint count1 = 0;
            // These keys are written on every call, UpStreamSlot0 to UpStreamSlot31, whereas the
            // DownStreamSlotN keys appear only when bit 7 of LDNSLOTS is set.
            for (int i = 0; i < 32; i++)
            {
                count1 += gView.sConfigCtrlSettings.anUpstreamConsumeSlots[i];
                if (gView.sConfigCtrlSettings.anUpstreamConsumeSlots[i] == 0)
                {
                    ExportNodeParam["UpStreamSlot" + i] = "NA";
                }
                else
                {
                    ExportNodeParam["UpStreamSlot" + i] = "Enable";
                }

            }
            // count1 is at most 32, so the byte cast keeps it whole.
            gView.sConfigCtrlSettings.nLocalUpSlotsConsume = (byte)count1;
            ExportNodeParam["LocalUpStreamConsumeNum"] = "0x" + String.Format("{0:X}", gView.sConfigCtrlSettings.nLocalUpSlotsConsume);

            // Response cycles, pass-through slot counts and broadcast slots are each stored as the
            // register's low byte and exported as unpadded hexadecimal.
            gView.sConfigCtrlSettings.nRespCycle = (byte)nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS;
            ExportNodeParam["RespCycleNum"] = "0x" + String.Format("{0:X}", gView.sConfigCtrlSettings.nRespCycle);

            gView.sConfigCtrlSettings.nPassUpSlots = (byte)nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS;
            ExportNodeParam["PassUpStreamNum"] = "0x" + String.Format("{0:X}", gView.sConfigCtrlSettings.nPassUpSlots);

            gView.sConfigCtrlSettings.nPassDwnSlots = (byte)nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
            ExportNodeParam["PassDnStreamNum"] = "0x" + String.Format("{0:X}", gView.sConfigCtrlSettings.nPassDwnSlots);

            // Bit 0 of I2CCFG chooses the I2C rate: clear is 400 kHz and set is 1 MHz.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0x01) == 0)
            {
                // The I2C rate is stored as 0 or 1, while the superframe flag below keeps its raw
                // bit value. Only bits 0 and 2 of I2CCFG are read.
                gView.sConfigCtrlSettings.nI2CFrequency = 0;
                ExportNodeParam["I2C_Frequency"] = "400KHz";
            }
            else
            {
                gView.sConfigCtrlSettings.nI2CFrequency = 1;
                ExportNodeParam["I2C_Frequency"] = "1MHz";
            }

            // The superframe flag keeps the raw bit value 4, so nSuperFrameRate is 0 for 2 ms and
            // 4 for 4 ms.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0x04) == 0)
            {
                gView.sConfigCtrlSettings.nSuperFrameRate = 0;
                ExportNodeParam["SuperFrameRate"] = "2ms";
            }
            else
            {
                gView.sConfigCtrlSettings.nSuperFrameRate = 4;
                ExportNodeParam["SuperFrameRate"] = "4ms";
            }

            gView.sConfigCtrlSettings.nBroadCastSlots = (byte)nNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS;
            ExportNodeParam["BroadCastSlots"] = "0x" + String.Format("{0:X}", gView.sConfigCtrlSettings.nBroadCastSlots);

            // Each GPIO pin is decoded in the same order. First any alternate function that takes
            // over the pin, then the output enable, then the input enable. Interrupt enable and
            // polarity are read only for inputs, and the output level only for outputs. For an
            // unused pin none of those keys is written.
            if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x01) == 0)
            {
                // The output-enable bit is tested first, so a pin with both output enable and
                // input enable set is reported as an output, and its input and interrupt bits are
                // ignored.
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x01) == 0)
                {
                    // byte.Parse of the enum name's text works only when ToString yields digits,
                    // meaning the member has no name of its own. Elsewhere a direct cast is used
                    // for the same kind of value.
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO0PinUsage = byte.Parse(AD242X_SLAVE_SRC.SourceID.A242X.GPIO0.PinUsage.NA.ToString());
                    ExportNodeParam["GPIO0_PinMux_Usage"] = "NA";
                }
                else
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO0PinUsage = byte.Parse(AD242X_SLAVE_SRC.SourceID.A242X.GPIO0.PinUsage.Input.ToString());
                    ExportNodeParam["GPIO0_PinMux_Usage"] = "Input";

                    // Worked example: GPIOOEN = 0, GPIOIEN = 0x01, PINTEN = 0x01 and PINTINV = 0
                    // give Input, interrupt Enable and LowPolarity for GPIO0.
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x01) == 0)
                    {
                        gView.sGPIOSettings.sPinIntConfig.bGPIO0Interrupt = 0;
                        ExportNodeParam["GPIO0_Interrupt"] = "Disable";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinIntConfig.bGPIO0Interrupt = 1;
                        ExportNodeParam["GPIO0_Interrupt"] = "Enable";
                    }

                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x01) == 0)
                    {
                        gView.sGPIOSettings.sPinIntConfig.bGPIO0IntPolarity = 0;
                        ExportNodeParam["GPIO0_Interrupt_Polarity"] = "LowPolarity";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinIntConfig.bGPIO0IntPolarity = 1;
                        ExportNodeParam["GPIO0_Interrupt_Polarity"] = "HighPolarity";
                    }
                }
            }
            else
            {
                // For an output, the pin's PINTEN and PINTINV bits are not read, so the
                // GPIO0_Interrupt keys are not written and a reused table keeps any earlier value
                // for them.
                gView.sGPIOSettings.sPinMuxSettings.bGPIO0PinUsage = byte.Parse(AD242X_SLAVE_SRC.SourceID.A242X.GPIO0.PinUsage.Output.ToString());
                ExportNodeParam["GPIO0_PinMux_Usage"] = "Output";

                // The output level is bit 0 of GPIODAT, stored as 0 or 1.
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x01) == 0)
                {
                    gView.sGPIOSettings.sOutPinVal.bGPIO0Val = 0;
                    ExportNodeParam["GPIO0_Output_Value"] = "Low";
                }
                else
                {
                    gView.sGPIOSettings.sOutPinVal.bGPIO0Val = 1;
                    ExportNodeParam["GPIO0_Output_Value"] = "High";
                }
            }

            // Bit 7 of CLK1CFG routes CLK1 to the GPIO1 pin. When it is set, the direction,
            // interrupt and output value of GPIO1 are not decoded.
            if (((nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x80) >> 7) == 0)
            {
                // When CLK1 is not routed to the pin, GPIO1 is decoded exactly like GPIO0, with
                // mask 0x02 in every GPIO register.
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x02) == 0)
                {
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x02) == 0)
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage = byte.Parse(AD242X_SLAVE_SRC.SourceID.A242X.GPIO1.PinUsage.NA.ToString());
                        ExportNodeParam["GPIO1_PinMux_Usage"] = "NA";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage = byte.Parse(AD242X_SLAVE_SRC.SourceID.A242X.GPIO1.PinUsage.Input.ToString());
                        ExportNodeParam["GPIO1_PinMux_Usage"] = "Input";

                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x02) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO1Interrupt = 0;
                            ExportNodeParam["GPIO1_Interrupt"] = "Disable";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO1Interrupt = 1;
                            ExportNodeParam["GPIO1_Interrupt"] = "Enable";
                        }

                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x02) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO1IntPolarity = 0;
                            ExportNodeParam["GPIO1_Interrupt_Polarity"] = "LowPolarity";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO1IntPolarity = 1;
                            ExportNodeParam["GPIO1_Interrupt_Polarity"] = "HighPolarity";
                        }
                    }
                }
                else
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage = byte.Parse(AD242X_SLAVE_SRC.SourceID.A242X.GPIO1.PinUsage.Output.ToString());
                    ExportNodeParam["GPIO1_PinMux_Usage"] = "Output";

                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x02) == 0)
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO1Val = 0;
                        ExportNodeParam["GPIO1_Output_Value"] = "Low";
                    }
                    else
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO1Val = 1;
                        ExportNodeParam["GPIO1_Output_Value"] = "High";
                    }
                }
            }
            else
            {
                gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage = (byte)AD242X_SLAVE_SRC.SourceID.A242X.GPIO1.PinUsage.Clk1;
                ExportNodeParam["GPIO1_PinMux_Usage"] = "Clk1";
            }

            // Bit 7 of CLK2CFG routes CLK2 to GPIO2, which takes priority over its GPIO use.
            if (((nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x80) >> 7) == 0)
            {
                // GPIO2 uses mask 0x04 in GPIOOEN, GPIOIEN, PINTEN, PINTINV and GPIODAT.
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x04) == 0)
                {
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x04) == 0)
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage = byte.Parse(AD242X_SLAVE_SRC.SourceID.A242X.GPIO2.PinUsage.NA.ToString());
                        ExportNodeParam["GPIO2_PinMux_Usage"] = "NA";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage = byte.Parse(AD242X_SLAVE_SRC.SourceID.A242X.GPIO2.PinUsage.Input.ToString());
                        ExportNodeParam["GPIO2_PinMux_Usage"] = "Input";

                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x04) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO2Interrupt = 0;
                            ExportNodeParam["GPIO2_Interrupt"] = "Disable";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO2Interrupt = 1;
                            ExportNodeParam["GPIO2_Interrupt"] = "Enable";
                        }

                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x04) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO2IntPolarity = 0;
                            ExportNodeParam["GPIO2_Interrupt_Polarity"] = "LowPolarity";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO2IntPolarity = 1;
                            ExportNodeParam["GPIO2_Interrupt_Polarity"] = "HighPolarity";
                        }
                    }
                }
                else
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage = byte.Parse(AD242X_SLAVE_SRC.SourceID.A242X.GPIO2.PinUsage.Output.ToString());
                    ExportNodeParam["GPIO2_PinMux_Usage"] = "Output";

                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x04) == 0)
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO2Val = 0;
                        ExportNodeParam["GPIO2_Output_Value"] = "Low";
                    }
                    else
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO2Val = 1;
                        ExportNodeParam["GPIO2_Output_Value"] = "High";
                    }
                }
            }
            else
            {
                gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage = (byte)AD242X_SLAVE_SRC.SourceID.A242X.GPIO2.PinUsage.Clk2;
                ExportNodeParam["GPIO2_PinMux_Usage"] = "Clk2";
            }

            // Bit 0 of I2SCFG gives GPIO3 to the PDM function. Only when that bit is clear are the
            // GPIO bits for pin 3 decoded.
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x01) >> 0) == 0)
            {
                // Plain GPIO decoding for pin 3 uses mask 0x08 in every GPIO register.
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x08) == 0)
                {
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x08) == 0)
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage = byte.Parse(AD242X_SLAVE_SRC.SourceID.A242X.GPIO3.PinUsage.NA.ToString());
                        ExportNodeParam["GPIO3_PinMux_Usage"] = "NA";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage = byte.Parse(AD242X_SLAVE_SRC.SourceID.A242X.GPIO3.PinUsage.Input.ToString());
                        ExportNodeParam["GPIO3_PinMux_Usage"] = "Input";

                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x08) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO3Interrupt = 0;
                            ExportNodeParam["GPIO3_Interrupt"] = "Disable";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO3Interrupt = 1;
                            ExportNodeParam["GPIO3_Interrupt"] = "Enable";
                        }

                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x08) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO3IntPolarity = 0;
                            ExportNodeParam["GPIO3_Interrupt_Polarity"] = "LowPolarity";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO3IntPolarity = 1;
                            ExportNodeParam["GPIO3_Interrupt_Polarity"] = "HighPolarity";
                        }
                    }
                }
                else
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage = byte.Parse(AD242X_SLAVE_SRC.SourceID.A242X.GPIO3.PinUsage.Output.ToString());
                    ExportNodeParam["GPIO3_PinMux_Usage"] = "Output";

                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x08) == 0)
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO3Val = 0;
                        ExportNodeParam["GPIO3_Output_Value"] = "Low";
                    }
                    else
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO3Val = 1;
                        ExportNodeParam["GPIO3_Output_Value"] = "High";
                    }
                }
            }
            else
            {
                gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage = (byte)AD242X_SLAVE_SRC.SourceID.A242X.GPIO3.PinUsage.Audio_PDM;
                ExportNodeParam["GPIO3_PinMux_Usage"] = "Audio_PDM";
            }

            // Bit 1 of I2SCFG gives GPIO4 to the I2S strobe ahead of any GPIO use.
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x02) >> 1) == 0)
            {
                // Once the strobe bit is clear, pin 4 is decoded with mask 0x10.
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x10) == 0)
                {
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x10) == 0)
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage = byte.Parse(AD242X_SLAVE_SRC.SourceID.A242X.GPIO4.PinUsage.NA.ToString());
                        ExportNodeParam["GPIO4_PinMux_Usage"] = "NA";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage = byte.Parse(AD242X_SLAVE_SRC.SourceID.A242X.GPIO4.PinUsage.Input.ToString());
                        ExportNodeParam["GPIO4_PinMux_Usage"] = "Input";

                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x10) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO4Interrupt = 0;
                            ExportNodeParam["GPIO4_Interrupt"] = "Disable";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO4Interrupt = 1;
                            ExportNodeParam["GPIO4_Interrupt"] = "Enable";
                        }

                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x10) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO4IntPolarity = 0;
                            ExportNodeParam["GPIO4_Interrupt_Polarity"] = "LowPolarity";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO4IntPolarity = 1;
                            ExportNodeParam["GPIO4_Interrupt_Polarity"] = "HighPolarity";
                        }
                    }
                }
                else
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage = byte.Parse(AD242X_SLAVE_SRC.SourceID.A242X.GPIO4.PinUsage.Output.ToString());
                    ExportNodeParam["GPIO4_PinMux_Usage"] = "Output";

                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x10) == 0)
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO4Val = 0;
                        ExportNodeParam["GPIO4_Output_Value"] = "Low";
                    }
                    else
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO4Val = 1;
                        ExportNodeParam["GPIO4_Output_Value"] = "High";
                    }
                }
            }
            else
            {
                gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage = byte.Parse(AD242X_SLAVE_SRC.SourceID.A242X.GPIO4.PinUsage.I2SStrobe.ToString());
                ExportNodeParam["GPIO4_PinMux_Usage"] = "I2SStrobe";
            }

            // GPIO5 has a three-level priority. PDM0 (PDMCTL bit 0) comes first, then RX0 (I2SCFG
            // bit 4), and only then plain GPIO.
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x01) >> 0) == 0)
            {
                // This test is reached only when PDM0 is off, so RX0 wins over GPIO but not over
                // PDM0. Worked example: PDMCTL = 0x00 and I2SCFG = 0x10 make GPIO5 report RX0,
                // whatever its GPIO bits are.
                if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x10) >> 4) == 0)
                {
                    // Plain GPIO decoding for pin 5 uses mask 0x20.
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x20) == 0)
                    {
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x20) == 0)
                        {
                            gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage = byte.Parse(AD242X_SLAVE_SRC.SourceID.A242X.GPIO5.PinUsage.NA.ToString());
                            ExportNodeParam["GPIO5_PinMux_Usage"] = "NA";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage = byte.Parse(AD242X_SLAVE_SRC.SourceID.A242X.GPIO5.PinUsage.Input.ToString());
                            ExportNodeParam["GPIO5_PinMux_Usage"] = "Input";

                            if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x20) == 0)
                            {
                                gView.sGPIOSettings.sPinIntConfig.bGPIO5Interrupt = 0;
                                ExportNodeParam["GPIO5_Interrupt"] = "Disable";
                            }
                            else
                            {
                                gView.sGPIOSettings.sPinIntConfig.bGPIO5Interrupt = 1;
                                ExportNodeParam["GPIO5_Interrupt"] = "Enable";
                            }

                            if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x20) == 0)
                            {
                                gView.sGPIOSettings.sPinIntConfig.bGPIO5IntPolarity = 0;
                                ExportNodeParam["GPIO5_Interrupt_Polarity"] = "LowPolarity";
                            }
                            else
                            {
                                gView.sGPIOSettings.sPinIntConfig.bGPIO5IntPolarity = 1;
                                ExportNodeParam["GPIO5_Interrupt_Polarity"] = "HighPolarity";
                            }
                        }
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage = byte.Parse(AD242X_SLAVE_SRC.SourceID.A242X.GPIO5.PinUsage.Output.ToString());
                        ExportNodeParam["GPIO5_PinMux_Usage"] = "Output";

                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x20) == 0)
                        {
                            gView.sGPIOSettings.sOutPinVal.bGPIO5Val = 0;
                            ExportNodeParam["GPIO5_Output_Value"] = "Low";
                        }
                        else
                        {
                            gView.sGPIOSettings.sOutPinVal.bGPIO5Val = 1;
                            ExportNodeParam["GPIO5_Output_Value"] = "High";
                        }
                    }
                }
                else
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage = (byte)AD242X_SLAVE_SRC.SourceID.A242X.GPIO5.PinUsage.RX0;
                    ExportNodeParam["GPIO5_PinMux_Usage"] = "RX0";
                }
            }
            else
            {
                gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage = byte.Parse(AD242X_SLAVE_SRC.SourceID.A242X.GPIO5.PinUsage.Audio_PDM0.ToString());
                ExportNodeParam["GPIO5_PinMux_Usage"] = "Audio_PDM0";
            }

            // GPIO6 follows the same order as GPIO5. PDM1 (PDMCTL bit 2) comes first, then TX0
            // (I2SCFG bit 5), then GPIO.
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x04) >> 2) == 0)
            {
                // TX0 takes GPIO6 only when PDM1 is off, in the same way as RX0 on GPIO5. Worked
                // example: PDMCTL = 0x04 makes GPIO6 report Audio_PDM1 even if I2SCFG bit 5 is
                // also set.
                if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x20) >> 5) == 0)
                {
                    // Plain GPIO decoding for pin 6 uses mask 0x40.
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x40) == 0)
                    {
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x40) == 0)
                        {
                            gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage = byte.Parse(AD242X_SLAVE_SRC.SourceID.A242X.GPIO6.PinUsage.NA.ToString());
                            ExportNodeParam["GPIO6_PinMux_Usage"] = "NA";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage = byte.Parse(AD242X_SLAVE_SRC.SourceID.A242X.GPIO6.PinUsage.Input.ToString());
                            ExportNodeParam["GPIO6_PinMux_Usage"] = "Input";

                            if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x40) == 0)
                            {
                                gView.sGPIOSettings.sPinIntConfig.bGPIO6Interrupt = 0;
                                ExportNodeParam["GPIO6_Interrupt"] = "Disable";
                            }
                            else
                            {
                                gView.sGPIOSettings.sPinIntConfig.bGPIO6Interrupt = 1;
                                ExportNodeParam["GPIO6_Interrupt"] = "Enable";
                            }

                            if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x40) == 0)
                            {
                                gView.sGPIOSettings.sPinIntConfig.bGPIO6IntPolarity = 0;
                                ExportNodeParam["GPIO6_Interrupt_Polarity"] = "LowPolarity";
                            }
                            else
                            {
                                gView.sGPIOSettings.sPinIntConfig.bGPIO6IntPolarity = 1;
                                ExportNodeParam["GPIO6_Interrupt_Polarity"] = "HighPolarity";
                            }
                        }
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage = byte.Parse(AD242X_SLAVE_SRC.SourceID.A242X.GPIO6.PinUsage.Output.ToString());
                        ExportNodeParam["GPIO6_PinMux_Usage"] = "Output";

                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x40) == 0)
                        {
                            gView.sGPIOSettings.sOutPinVal.bGPIO6Val = 0;
                            ExportNodeParam["GPIO6_Output_Value"] = "Low";
                        }
                        else
                        {
                            gView.sGPIOSettings.sOutPinVal.bGPIO6Val = 1;
                            ExportNodeParam["GPIO6_Output_Value"] = "High";
                        }
                    }
                }
                else
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage = byte.Parse(AD242X_SLAVE_SRC.SourceID.A242X.GPIO6.PinUsage.TX0.ToString());
                    ExportNodeParam["GPIO6_PinMux_Usage"] = "TX0";
                }
            }
            else
            {
                gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage = byte.Parse(AD242X_SLAVE_SRC.SourceID.A242X.GPIO6.PinUsage.Audio_PDM1.ToString());
                ExportNodeParam["GPIO6_PinMux_Usage"] = "Audio_PDM1";
            }

            // GPIO7 has no alternate function here, so only the direction and input enable bits
            // decide its use.
            if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x80) == 0)
            {
                // Pin 7 uses mask 0x80, the top bit of each GPIO register.
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x80) == 0)
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO7PinUsage = byte.Parse(AD242X_SLAVE_SRC.SourceID.A242X.GPIO7.PinUsage.NA.ToString());
                    ExportNodeParam["GPIO7_PinMux_Usage"] = "NA";
                }
                else
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO7PinUsage = byte.Parse(AD242X_SLAVE_SRC.SourceID.A242X.GPIO7.PinUsage.Input.ToString());
                    ExportNodeParam["GPIO7_PinMux_Usage"] = "Input";

                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x80) == 0)
                    {
                        gView.sGPIOSettings.sPinIntConfig.bGPIO7Interrupt = 0;
                        ExportNodeParam["GPIO7_Interrupt"] = "Disable";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinIntConfig.bGPIO7Interrupt = 1;
                        ExportNodeParam["GPIO7_Interrupt"] = "Enable";
                    }

                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x80) == 0)
                    {
                        gView.sGPIOSettings.sPinIntConfig.bGPIO7IntPolarity = 0;
                        ExportNodeParam["GPIO7_Interrupt_Polarity"] = "LowPolarity";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinIntConfig.bGPIO7IntPolarity = 1;
                        ExportNodeParam["GPIO7_Interrupt_Polarity"] = "HighPolarity";
                    }
                }
            }
            else
            {
                gView.sGPIOSettings.sPinMuxSettings.bGPIO7PinUsage = byte.Parse(AD242X_SLAVE_SRC.SourceID.A242X.GPIO7.PinUsage.Output.ToString());
                ExportNodeParam["GPIO7_PinMux_Usage"] = "Output";

                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x80) == 0)
                {
                    gView.sGPIOSettings.sOutPinVal.bGPIO7Val = 0;
                    ExportNodeParam["GPIO7_Output_Value"] = "Low";
                }
                else
                {
                    gView.sGPIOSettings.sOutPinVal.bGPIO7Val = 1;
                    ExportNodeParam["GPIO7_Output_Value"] = "High";
                }
            }


            // PINCFG bit 0 sets drive strength, bit 4 sets IRQ polarity and bit 5 sets the IRQ
            // tristate behaviour.
            if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0x01) == 0)
            {
                // Only bits 0, 4 and 5 of PINCFG are read; its other bits affect neither output.
                gView.sGPIOSettings.bHighDriveStrength = 0;
                ExportNodeParam["PinsHighDrvStrength"] = "Low";
            }
            else
            {
                gView.sGPIOSettings.bHighDriveStrength = 1;
                ExportNodeParam["PinsHighDrvStrength"] = "High";
            }

            if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0x10) == 0)
            {
                gView.sGPIOSettings.bIRQInv = 0;
                ExportNodeParam["SlavePin_IRQ_Polarity"] = "LowPolarity";
            }
            else
            {
                gView.sGPIOSettings.bIRQInv = 1;
                ExportNodeParam["SlavePin_IRQ_Polarity"] = "HighPolarity";
            }

            if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0x20) == 0)
            {
                gView.sGPIOSettings.bIRQTriState = 0;
                // A clear bit 5 exports SINK_CURRENT and a set bit exports DRIVE_HIGH, with gView
                // storing 0 or 1.
                ExportNodeParam["SlavePin_IRQ_TristateConfig"] = "SINK_CURRENT";
            }
            else
            {
                gView.sGPIOSettings.bIRQTriState = 1;
                ExportNodeParam["SlavePin_IRQ_TristateConfig"] = "DRIVE_HIGH";
            }




            // The raw bit is stored without shifting, so nNumSlotsPDM0 is 0x02 or 0 and
            // nNumSlotsPDM1 below is 0x08 or 0. Only zero versus nonzero selects 16 or 24 slots.
            gView.sPDMSettings.nNumSlotsPDM0 = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x02);
            // PDMCTL bits 0 and 2 were already used in the GPIO section to give pins 5 and 6 to
            // PDM0 and PDM1. Here bits 1, 3, 4, 5 and 6 are decoded, and bit 7 is not read.
            if (gView.sPDMSettings.nNumSlotsPDM0 == 0)
            {
                ExportNodeParam["NumberOfPDM0_Slots"] = "16_Slots";
            }
            else
            {
                ExportNodeParam["NumberOfPDM0_Slots"] = "24_Slots";
            }
            gView.sPDMSettings.nNumSlotsPDM1 = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x08);
            if (gView.sPDMSettings.nNumSlotsPDM1 == 0)
            {
                ExportNodeParam["NumberOfPDM1_Slots"] = "16_Slots";
            }
            else
            {
                ExportNodeParam["NumberOfPDM1_Slots"] = "24_Slots";
            }

            // From here on, the flag tests check for a set bit first, so the set case is the if
            // branch and the clear case the else. The stored values are still 1 for set and 0 for
            // clear.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x10) != 0)
            {
                gView.sPDMSettings.bHPFUse = 1;
                ExportNodeParam["EnableHighPassFilter"] = "EnableHighPassFilter";
            }
            else
            {
                gView.sPDMSettings.bHPFUse = 0;
                ExportNodeParam["EnableHighPassFilter"] = "NA";
            }
            // Bits 5-6 of PDMCTL give the PDM rate: 0 is 44.1 kHz and 1 is 48 kHz. Values 2 and 3
            // export as "Reserved". For example, PDMCTL = 0x20 gives 1, which is 48 kHz.
            gView.sPDMSettings.nPDMrate = (byte)((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x60) >> 5);
            // A value of 2 or 3 is stored as that number in gView while the table shows
            // "Reserved", so only gView records which of the two it was.
            if (gView.sPDMSettings.nPDMrate == 0)
            {
                ExportNodeParam["PDM_SamplingFrequency"] = "44_1Khz_Flexible";
            }
            else if (gView.sPDMSettings.nPDMrate == 1)
            {
                ExportNodeParam["PDM_SamplingFrequency"] = "48_0Khz_Flexible";
            }
            else
            {
                ExportNodeParam["PDM_SamplingFrequency"] = "Reserved";
            }
            // PDMCTL2 supplies four flags and a two-bit field: bit 5 for clock invert, bit 4 for
            // the alternate clock, bit 2 for PDM0 falling edge first, bit 3 for PDM1 falling edge
            // first, and bits 0-1 for the destination.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0x20) != 0)
            {
                gView.sPDMSettings.bPDMInvClk = 1;
                ExportNodeParam["PDM_InvertClk"] = "PDM_InvertClk";
            }
            else
            {
                gView.sPDMSettings.bPDMInvClk = 0;
                ExportNodeParam["PDM_InvertClk"] = "NA";
            }
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0x10) != 0)
            {
                gView.sPDMSettings.bPDMAltClk = 1;
                ExportNodeParam["PDM_AltClk"] = "PDM_AltClk";
            }
            else
            {
                gView.sPDMSettings.bPDMAltClk = 0;
                ExportNodeParam["PDM_AltClk"] = "NA";
            }

            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0x04) != 0)
            {
                gView.sPDMSettings.bPDM0FallingEdgeFrst = 1;
                ExportNodeParam["PDM0_FallingEdgeFirst"] = "PDM0_FallingEdgeFirst";
            }
            else
            {
                gView.sPDMSettings.bPDM0FallingEdgeFrst = 0;
                ExportNodeParam["PDM0_FallingEdgeFirst"] = "NA";
            }
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0x08) != 0)
            {
                gView.sPDMSettings.bPDM1FallingEdgeFrst = 1;
                ExportNodeParam["PDM1_FallingEdgeFirst"] = "PDM1_FallingEdgeFirst";
            }
            else
            {
                gView.sPDMSettings.bPDM1FallingEdgeFrst = 0;
                ExportNodeParam["PDM1_FallingEdgeFirst"] = "NA";
            }

            // The low two bits of PDMCTL2 select the destination. Both 0 and 3 export as "NA".
            gView.sPDMSettings.ePDMDestination = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0x03);
            // Worked example: PDMCTL2 = 0x26 gives a destination of 0x26 & 0x03 = 2, exported as
            // PDM_DeciToGrp2, with bit 5 set for clock invert and bit 2 set for PDM0 falling edge
            // first.
            if (gView.sPDMSettings.ePDMDestination == 0)
            {
                ExportNodeParam["PDM_ChannelDestination"] = "NA";
            }
            else if (gView.sPDMSettings.ePDMDestination == 1)
            {
                ExportNodeParam["PDM_ChannelDestination"] = "PDM_DeciToI2S";
            }
            else if (gView.sPDMSettings.ePDMDestination == 2)
            {
                ExportNodeParam["PDM_ChannelDestination"] = "PDM_DeciToGrp2";
            }
            else
            {
                // Value 3 shares "NA" with 0 in the table, but gView keeps 3, so only gView can
                // tell the two apart.
                ExportNodeParam["PDM_ChannelDestination"] = "NA";
            }

            // INTMSK0 bits 0-7 map one-to-one onto the eight error reports, lowest bit first.
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x01) != 0)
            {
                // Worked example: INTMSK0 = 0x05 enables ReportHdcntErr and ReportCRCErr and
                // writes "NA" for the other six keys.
                gView.sInterruptSettings.bReportHDCNTErr = 1;
                ExportNodeParam["ReportHdcntErr"] = "ReportHdcntErr";
            }
            else
            {
                gView.sInterruptSettings.bReportHDCNTErr = 0;
                ExportNodeParam["ReportHdcntErr"] = "NA";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x02) != 0)
            {
                gView.sInterruptSettings.bReportDDErr = 1;
                ExportNodeParam["ReportDDErr"] = "ReportDDErr";
            }
            else
            {
                gView.sInterruptSettings.bReportDDErr = 0;
                ExportNodeParam["ReportDDErr"] = "NA";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x04) != 0)
            {
                gView.sInterruptSettings.bReportCRCErr = 1;
                ExportNodeParam["ReportCRCErr"] = "ReportCRCErr";
            }
            else
            {
                gView.sInterruptSettings.bReportCRCErr = 0;
                ExportNodeParam["ReportCRCErr"] = "NA";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x08) != 0)
            {
                gView.sInterruptSettings.bReportDataParityErr = 1;
                ExportNodeParam["ReportDataParityErr"] = "ReportDataParityErr";
            }
            else
            {
                gView.sInterruptSettings.bReportDataParityErr = 0;
                ExportNodeParam["ReportDataParityErr"] = "NA";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x10) != 0)
            {
                gView.sInterruptSettings.bReportPwrErr = 1;
                ExportNodeParam["ReportPwrErr"] = "ReportPwrErr";
            }
            else
            {
                gView.sInterruptSettings.bReportPwrErr = 0;
                ExportNodeParam["ReportPwrErr"] = "NA";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x20) != 0)
            {
                gView.sInterruptSettings.bReportErrCntOverFlow = 1;
                ExportNodeParam["ReportErrCntOverFlow"] = "ReportErrCntOverFlow";
            }
            else
            {
                gView.sInterruptSettings.bReportErrCntOverFlow = 0;
                ExportNodeParam["ReportErrCntOverFlow"] = "NA";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x40) != 0)
            {
                gView.sInterruptSettings.bReportSRFMissErr = 1;
                ExportNodeParam["ReportSRFMissErr"] = "ReportSRFMissErr";
            }
            else
            {
                gView.sInterruptSettings.bReportSRFMissErr = 0;
                ExportNodeParam["ReportSRFMissErr"] = "NA";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x80) != 0)
            {
                gView.sInterruptSettings.bReportSRFCrcErr = 1;
                ExportNodeParam["ReportSRFCrcErr"] = "ReportSRFCrcErr";
            }
            else
            {
                gView.sInterruptSettings.bReportSRFCrcErr = 0;
                ExportNodeParam["ReportSRFCrcErr"] = "NA";
            }


            // INTMSK1 bit n enables the report for GPIO n.
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x01) != 0)
            {
                // Worked example: INTMSK1 = 0x81 enables the reports for GPIO0 and GPIO7 only, and
                // the other six keys get "NA".
                gView.sInterruptSettings.bReportGPIO0 = 1;
                ExportNodeParam["ReportGPIO0"] = "ReportGPIO0";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO0 = 0;
                ExportNodeParam["ReportGPIO0"] = "NA";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x02) != 0)
            {
                gView.sInterruptSettings.bReportGPIO1 = 1;
                ExportNodeParam["ReportGPIO1"] = "ReportGPIO1";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO1 = 0;
                ExportNodeParam["ReportGPIO1"] = "NA";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x04) != 0)
            {
                gView.sInterruptSettings.bReportGPIO2 = 1;
                ExportNodeParam["ReportGPIO2"] = "ReportGPIO2";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO2 = 0;
                ExportNodeParam["ReportGPIO2"] = "NA";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x08) != 0)
            {
                gView.sInterruptSettings.bReportGPIO3 = 1;
                ExportNodeParam["ReportGPIO3"] = "ReportGPIO3";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO3 = 0;
                ExportNodeParam["ReportGPIO3"] = "NA";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x10) != 0)
            {
                gView.sInterruptSettings.bReportGPIO4 = 1;
                ExportNodeParam["ReportGPIO4"] = "ReportGPIO4";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO4 = 0;
                ExportNodeParam["ReportGPIO4"] = "NA";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x20) != 0)
            {
                gView.sInterruptSettings.bReportGPIO5 = 1;
                ExportNodeParam["ReportGPIO5"] = "ReportGPIO5";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO5 = 0;
                ExportNodeParam["ReportGPIO5"] = "NA";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x40) != 0)
            {
                gView.sInterruptSettings.bReportGPIO6 = 1;
                ExportNodeParam["ReportGPIO6"] = "ReportGPIO6";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO6 = 0;
                ExportNodeParam["ReportGPIO6"] = "NA";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x80) != 0)
            {
                gView.sInterruptSettings.bReportGPIO7 = 1;
                ExportNodeParam["ReportGPIO7"] = "ReportGPIO7";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO7 = 0;
                ExportNodeParam["ReportGPIO7"] = "NA";
            }



            // Both arrays are created on every call, so nothing in sOut or anGpiodMsk carries over
            // from a previous node.
            sOut = new NodeProperties.A2B_GPIOD_PIN_CONFIG[8];
            anGpiodMsk = new ushort[8];

            // Every mask array gets exactly eight entries, one per bit of an eight-bit GPIOD mask
            // register. The loop below writes indices 0-7 for every pin, so none of these arrays
            // may be shorter.
            gView.sGPIODSettings.sGPIOD0Config.abBusPortMask = new byte[8];
            gView.sGPIODSettings.sGPIOD1Config.abBusPortMask = new byte[8];
            gView.sGPIODSettings.sGPIOD1Config.abBusPortMask = new byte[8];
            gView.sGPIODSettings.sGPIOD2Config.abBusPortMask = new byte[8];
            gView.sGPIODSettings.sGPIOD3Config.abBusPortMask = new byte[8];
            gView.sGPIODSettings.sGPIOD4Config.abBusPortMask = new byte[8];
            gView.sGPIODSettings.sGPIOD5Config.abBusPortMask = new byte[8];
            gView.sGPIODSettings.sGPIOD6Config.abBusPortMask = new byte[8];
            gView.sGPIODSettings.sGPIOD7Config.abBusPortMask = new byte[8];

            // Pin settings are gathered into sOut so the loop below can index them by pin number.
            // Lines 1511-1518 store the results back into gView, so the order "gather, decode,
            // store" must be kept. Without the store-back, gView may not show the decoded values.
            sOut[0] = gView.sGPIODSettings.sGPIOD0Config;
            sOut[1] = gView.sGPIODSettings.sGPIOD1Config;
            sOut[2] = gView.sGPIODSettings.sGPIOD2Config;
            sOut[3] = gView.sGPIODSettings.sGPIOD3Config;
            sOut[4] = gView.sGPIODSettings.sGPIOD4Config;
            sOut[5] = gView.sGPIODSettings.sGPIOD5Config;
            sOut[6] = gView.sGPIODSettings.sGPIOD6Config;
            sOut[7] = gView.sGPIODSettings.sGPIOD7Config;

            // Masks are gathered in pin order, GPIOD0MSK at index 0 through GPIOD7MSK at index 7,
            // so index n of both arrays always refers to pin n.
            anGpiodMsk[0] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK;
            anGpiodMsk[1] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK;
            anGpiodMsk[2] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK;
            anGpiodMsk[3] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK;
            anGpiodMsk[4] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK;
            anGpiodMsk[5] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK;
            anGpiodMsk[6] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK;
            anGpiodMsk[7] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK;

            // Decodes each GPIOD pin n from bit n of the enable register, bit n of the invert
            // register and the eight bits of that pin's own mask. For example, GPIODEN = 0x05
            // marks pins 0 and 2 as used. A mask of 0x81 for pin 3 gives GPIO3_ENABLE_SLOT_0 and
            // GPIO3_ENABLE_SLOT_7 the value "Enable" and all the others "NA".
            for (nCnt = 0; nCnt < 8; nCnt++)
            {
                // Worked example: GPIODEN = 0x80 leaves pins 0 to 6 at "NA" and marks only pin 7
                // as used, storing bGPIODistance = 1 for it.
                if ((nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN & (1 << nCnt)) == 0)
                {
                    sOut[nCnt].bGPIODistance = 0;
                    ExportNodeParam["GPIOD" + nCnt] = "NA";
                }
                else
                {
                    sOut[nCnt].bGPIODistance = 1;
                    ExportNodeParam["GPIOD" + nCnt] = "GPIOD_USE_FPGA_LOOPBACK";
                }

                if ((nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV & (1 << nCnt)) == 0)
                {
                    sOut[nCnt].bGPIOSignalInv = 0;
                    // The key suffix is spelled _SIGNAlINVERT, with a lower-case l, and readers
                    // must match that spelling exactly. The value text uses the same spelling.
                    ExportNodeParam["GPIOD" + nCnt + "_SIGNAlINVERT"] = "NA";
                }
                else
                {
                    sOut[nCnt].bGPIOSignalInv = 1;
                    ExportNodeParam["GPIOD" + nCnt + "_SIGNAlINVERT"] = "GPIOD_SIGNAlINVERT";
                }

                // Each of the eight mask bits is taken by masking and shifting down, so every
                // abBusPortMask entry is 0 or 1. The arrays must already hold eight entries, which
                // the allocations before the gather step provide.
                sOut[nCnt].abBusPortMask[0] = (byte)(anGpiodMsk[nCnt] & 0x01);
                if (sOut[nCnt].abBusPortMask[0] == 0)
                {
                    // These keys start with GPIO, not GPIOD, followed by the pin number, then
                    // _ENABLE_SLOT_ and the bit number, for example GPIO3_ENABLE_SLOT_7.
                    ExportNodeParam["GPIO" + nCnt + "_ENABLE_SLOT_0"] = "NA";
                }
                else
                {
                    ExportNodeParam["GPIO" + nCnt + "_ENABLE_SLOT_0"] = "Enable";
                }

                sOut[nCnt].abBusPortMask[1] = (byte)((anGpiodMsk[nCnt] & 0x02) >> 1);
                if (sOut[nCnt].abBusPortMask[1] == 0)
                {
                    ExportNodeParam["GPIO" + nCnt + "_ENABLE_SLOT_1"] = "NA";
                }
                else
                {
                    ExportNodeParam["GPIO" + nCnt + "_ENABLE_SLOT_1"] = "Enable";
                }

                sOut[nCnt].abBusPortMask[2] = (byte)((anGpiodMsk[nCnt] & 0x04) >> 2);
                if (sOut[nCnt].abBusPortMask[2] == 0)
                {
                    ExportNodeParam["GPIO" + nCnt + "_ENABLE_SLOT_2"] = "NA";
                }
                else
                {
                    ExportNodeParam["GPIO" + nCnt + "_ENABLE_SLOT_2"] = "Enable";
                }

                sOut[nCnt].abBusPortMask[3] = (byte)((anGpiodMsk[nCnt] & 0x08) >> 3);
                if (sOut[nCnt].abBusPortMask[3] == 0)
                {
                    ExportNodeParam["GPIO" + nCnt + "_ENABLE_SLOT_3"] = "NA";
                }
                else
                {
                    ExportNodeParam["GPIO" + nCnt + "_ENABLE_SLOT_3"] = "Enable";
                }

                sOut[nCnt].abBusPortMask[4] = (byte)((anGpiodMsk[nCnt] & 0x10) >> 4);
                if (sOut[nCnt].abBusPortMask[4] == 0)
                {
                    ExportNodeParam["GPIO" + nCnt + "_ENABLE_SLOT_4"] = "NA";
                }
                else
                {
                    ExportNodeParam["GPIO" + nCnt + "_ENABLE_SLOT_4"] = "Enable";
                }

                sOut[nCnt].abBusPortMask[5] = (byte)((anGpiodMsk[nCnt] & 0x20) >> 5);
                if (sOut[nCnt].abBusPortMask[5] == 0)
                {
                    ExportNodeParam["GPIO" + nCnt + "_ENABLE_SLOT_5"] = "NA";
                }
                else
                {
                    ExportNodeParam["GPIO" + nCnt + "_ENABLE_SLOT_5"] = "Enable";
                }

                sOut[nCnt].abBusPortMask[6] = (byte)((anGpiodMsk[nCnt] & 0x40) >> 6);
                if (sOut[nCnt].abBusPortMask[6] == 0)
                {
                    ExportNodeParam["GPIO" + nCnt + "_ENABLE_SLOT_6"] = "NA";
                }
                else
                {
                    ExportNodeParam["GPIO" + nCnt + "_ENABLE_SLOT_6"] = "Enable";
                }

                sOut[nCnt].abBusPortMask[7] = (byte)((anGpiodMsk[nCnt] & 0x80) >> 7);
                if (sOut[nCnt].abBusPortMask[7] == 0)
                {
                    ExportNodeParam["GPIO" + nCnt + "_ENABLE_SLOT_7"] = "NA";
                }
                else
                {
                    ExportNodeParam["GPIO" + nCnt + "_ENABLE_SLOT_7"] = "Enable";
                }

            }

            // Stores the decoded pin settings back into the named fields. sOut[n] must match
            // sGPIODnConfig for every n, or pins end up swapped.
            gView.sGPIODSettings.sGPIOD0Config = sOut[0];
            gView.sGPIODSettings.sGPIOD1Config = sOut[1];
            gView.sGPIODSettings.sGPIOD2Config = sOut[2];
            gView.sGPIODSettings.sGPIOD3Config = sOut[3];
            gView.sGPIODSettings.sGPIOD4Config = sOut[4];
            gView.sGPIODSettings.sGPIOD5Config = sOut[5];
            gView.sGPIODSettings.sGPIOD6Config = sOut[6];
            gView.sGPIODSettings.sGPIOD7Config = sOut[7];

            // Each register below is copied as its low byte and exported in hexadecimal, without
            // decoding any fields.
            gView.sRegSettings.nSWCTL = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL & 0xFF);
            // Worked example: a SWCTL value of 0x101 stores 0x01 and exports "0x1".
            ExportNodeParam["DirectRegAccess_Switch"] = "0x" + String.Format("{0:X}", gView.sRegSettings.nSWCTL);

            // These registers come from several groups of oProperties: control, PRBS, interrupt,
            // I2C/I2S, mailbox and tuning. All of them get the same low-byte copy and hexadecimal
            // export.
            gView.sRegSettings.nTESTMODE = (byte)(nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE & 0xFF);
            ExportNodeParam["DirectRegAccess_TestMod"] = "0x" + String.Format("{0:X}", gView.sRegSettings.nTESTMODE);

            gView.sRegSettings.nBECCTL = (byte)(nNode.oProperties.nINTRegister.nREG_A2B_BECCTL & 0xFF);
            ExportNodeParam["DirectRegAccess_BECTestctrl"] = "0x" + String.Format("{0:X}", gView.sRegSettings.nBECCTL);

            gView.sRegSettings.nERRMGMT = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT & 0xFF);
            ExportNodeParam["DirectRegAccess_DisableMaster_ModeErrRespose"] = "0x" + String.Format("{0:X}", gView.sRegSettings.nERRMGMT);

            gView.sRegSettings.nPLLCTL = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0xFF);
            ExportNodeParam["DirectRegAccess_PLL_Control"] = "0x" + String.Format("{0:X}", gView.sRegSettings.nPLLCTL);

            gView.sRegSettings.nI2STEST = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST & 0xFF);
            ExportNodeParam["DirectRegAccess_I2SBIST_Control"] = "0x" + String.Format("{0:X}", gView.sRegSettings.nI2STEST);

            gView.sRegSettings.nGENERR = (byte)(nNode.oProperties.nINTRegister.nREG_A2B_GENERR & 0xFF);
            ExportNodeParam["DirectRegAccess_Gen_Int_Status_Register"] = "0x" + String.Format("{0:X}", gView.sRegSettings.nGENERR);

            gView.sRegSettings.nRAISE = (byte)(nNode.oProperties.nINTRegister.nREG_A2B_RAISE & 0xFF);
            ExportNodeParam["DirectRegAccess_GPIO_Int_Redirect_IRQ1"] = "0x" + String.Format("{0:X}", gView.sRegSettings.nRAISE);

            gView.sRegSettings.nBMMCFG = (byte)(nNode.oProperties.nCTLRegister.nREG_AD242X0_BMMCFG & 0xFF);
            ExportNodeParam["DirectRegAccess_BusMasterControl"] = "0x" + String.Format("{0:X}", gView.sRegSettings.nBMMCFG);

            gView.sRegSettings.nSUSCFG = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG & 0xFF);
            ExportNodeParam["DirectRegAccess_SuspendMode"] = "0x" + String.Format("{0:X}", gView.sRegSettings.nSUSCFG);

            gView.sRegSettings.nMBOX0CTL = (byte)(nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0CTL & 0xFF);
            ExportNodeParam["DirectRegAccess_MBOX0Control"] = "0x" + String.Format("{0:X}", gView.sRegSettings.nMBOX0CTL);

            gView.sRegSettings.nMBOX1CTL = (byte)(nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1CTL & 0xFF);
            ExportNodeParam["DirectRegAccess_MBOX1Control"] = "0x" + String.Format("{0:X}", gView.sRegSettings.nMBOX1CTL);

            gView.sRegSettings.nTXACTL = (byte)(nNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL & 0xFF);
            ExportNodeParam["DirectRegAccess_TXCollection_CounterControl"] = "0x" + String.Format("{0:X}", gView.sRegSettings.nTXACTL);

            gView.sRegSettings.nTXBCTL = (byte)(nNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL & 0xFF);
            ExportNodeParam["DirectRegAccess_TXCollection_CounterB"] = "0x" + String.Format("{0:X}", gView.sRegSettings.nTXBCTL);

            gView.sRegSettings.nCONTROL = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_CONTROL & 0xFF);
            ExportNodeParam["DirectRegAccess_MasterModeControl"] = "0x" + String.Format("{0:X}", gView.sRegSettings.nCONTROL);

            // Always allocates all 16 entries, so slots past the connected count hold
            // default-constructed configurations rather than null.
            gView.apPeriConfig = new NodeProperties.A2B_PERIPHERAL_DEVICE_CONFIG[16];

            for (int i = 0; i < 16; i++)
            {
                gView.apPeriConfig[i] = new NodeProperties.A2B_PERIPHERAL_DEVICE_CONFIG();
            }

            // The byte cast keeps only the low eight bits of the count. A count of 256 would
            // export as 0x0.
            gView.nNumPeriDevice = (byte)nNode.nConnectedToCount;
            // Worked example: 3 connected devices export "0x3" and produce the key groups
            // PeriphDev0 to PeriphDev2, while apPeriConfig entries 3 to 15 stay as constructed.
            ExportNodeParam["NumPeriphDevices"] = "0x" + String.Format("{0:X}", gView.nNumPeriDevice);

            // Runs over nConnectedToCount entries but writes into the 16-entry apPeriConfig array.
            // The count must therefore be at most 16 and at most the length of nConnectedTo, or
            // indexing throws.
            for (nCnt = 0; nCnt < nNode.nConnectedToCount; nCnt++)
            {
                // Only a non-empty file name is copied. With an empty name, programming during
                // discovery is forced to 0 and no _ProgrammingFileName key is written for this
                // device. A null name is not equal to "" and takes the first branch.
                if (nNode.nConnectedTo[nCnt].sProgrammingFile != "")
                {
                    // When a file name is present, both the file name and the discovery flag are
                    // copied, and the flag is stored as 1 or 0 from the bool.
                    gView.apPeriConfig[nCnt].sPeriConfigFileName = nNode.nConnectedTo[nCnt].sProgrammingFile;
                    ExportNodeParam["PeriphDev" + nCnt + "_ProgrammingFileName"] = gView.apPeriConfig[nCnt].sPeriConfigFileName;
                    gView.apPeriConfig[nCnt].bPgmDiscovery = nNode.nConnectedTo[nCnt].bProgDuringDiscovery ? (byte)1 : (byte)0;
                    ExportNodeParam["PeriphDev" + nCnt + "_ProgrammingDuringDiscovery"] = nNode.nConnectedTo[nCnt].bProgDuringDiscovery ? "1" : "0";
                }
                else
                {
                    // In this branch sPeriConfigFileName is not assigned, so it keeps whatever the
                    // newly constructed entry holds.
                    gView.apPeriConfig[nCnt].bPgmDiscovery = 0;
                    ExportNodeParam["PeriphDev" + nCnt + "_ProgrammingDuringDiscovery"] = "0";
                }

                // Any device type not among the five listed exports as "AD242x_DEVICE", including
                // values outside the enum.
                gView.apPeriConfig[nCnt].eDeviceType = (byte)nNode.nConnectedTo[nCnt].eDeviceType;
                // Both sides are cast to byte, so types are compared by their low eight bits only.
                if (gView.apPeriConfig[nCnt].eDeviceType == (byte)RALDAREN_A2B_DEVICE_TYPE.MEMORY_DEVICE)
                {
                    ExportNodeParam["PeriphDev" + nCnt + "_DeviceType"] = "MEMORY_DEVICE";
                }
                else if (gView.apPeriConfig[nCnt].eDeviceType == (byte)RALDAREN_A2B_DEVICE_TYPE.CODEC_DEVICE)
                {
                    ExportNodeParam["PeriphDev" + nCnt + "_DeviceType"] = "CODEC_DEVICE";
                }
                else if (gView.apPeriConfig[nCnt].eDeviceType == (byte)RALDAREN_A2B_DEVICE_TYPE.FPGA_DEVICE)
                {
                    ExportNodeParam["PeriphDev" + nCnt + "_DeviceType"] = "FPGA_DEVICE";
                }
                else if (gView.apPeriConfig[nCnt].eDeviceType == (byte)RALDAREN_A2B_DEVICE_TYPE.GPIO_DEVICE)
                {
                    ExportNodeParam["PeriphDev" + nCnt + "_DeviceType"] = "GPIO_DEVICE";
                }
                else if (gView.apPeriConfig[nCnt].eDeviceType == (byte)RALDAREN_A2B_DEVICE_TYPE.MIC_DEVICE)
                {
                    ExportNodeParam["PeriphDev" + nCnt + "_DeviceType"] = "MIC_DEVICE";
                }
                else
                {
                    ExportNodeParam["PeriphDev" + nCnt + "_DeviceType"] = "AD242x_DEVICE";
                }

                // The I2C address is cast to byte, so only its low eight bits are stored and
                // exported.
                gView.apPeriConfig[nCnt].nI2Caddr = (byte)nNode.nConnectedTo[nCnt].nI2CAddress;
                // Worked example: an I2C address of 0x150 stores and exports 0x50, while 0x68
                // stays unchanged.
                ExportNodeParam["PeriphDev" + nCnt + "_I2C_Address"] = "0x" + String.Format("{0:X}", gView.apPeriConfig[nCnt].nI2Caddr);

                gView.apPeriConfig[nCnt].bI2CInterfaceInUse = nNode.nConnectedTo[nCnt].bI2CInterfaceInUse;
                // Only the value 1 exports as "1". Any other value, including 2, exports as "0",
                // while gView keeps the raw value. The same rule applies to the four pin-usage
                // flags below.
                if (gView.apPeriConfig[nCnt].bI2CInterfaceInUse == 1)
                {
                    ExportNodeParam["PeriphDev" + nCnt + "_I2C_Interface"] = "1";
                }
                else
                {
                    ExportNodeParam["PeriphDev" + nCnt + "_I2C_Interface"] = "0";
                }

                // Channel counts are cast to byte and exported in hexadecimal. For example, 16
                // channels exports as "0x10".
                gView.apPeriConfig[nCnt].nChRx0 = (byte)nNode.nConnectedTo[nCnt].nNumLocalRx0Chnls;
                // Each channel count is cast to byte before export, so a count of 300 would store
                // and export 0x2C.
                ExportNodeParam["PeriphDev" + nCnt + "_PinChan_Rx0"] = "0x" + String.Format("{0:X}", gView.apPeriConfig[nCnt].nChRx0);
                gView.apPeriConfig[nCnt].nChRx1 = (byte)nNode.nConnectedTo[nCnt].nNumLocalRx1Chnls;
                ExportNodeParam["PeriphDev" + nCnt + "_PinChan_Rx1"] = "0x" + String.Format("{0:X}", gView.apPeriConfig[nCnt].nChRx1);
                gView.apPeriConfig[nCnt].nChTx0 = (byte)nNode.nConnectedTo[nCnt].nNumLocalTx0Chnls;
                ExportNodeParam["PeriphDev" + nCnt + "_PinChan_Tx0"] = "0x" + String.Format("{0:X}", gView.apPeriConfig[nCnt].nChTx0);
                gView.apPeriConfig[nCnt].nChTx1 = (byte)nNode.nConnectedTo[nCnt].nNumLocalTx1Chnls;
                ExportNodeParam["PeriphDev" + nCnt + "_PinChan_Tx1"] = "0x" + String.Format("{0:X}", gView.apPeriConfig[nCnt].nChTx1);

                // Same rule as the I2C interface flag: only a value of 1 exports "1", and gView
                // keeps the raw value.
                gView.apPeriConfig[nCnt].bUseRx0 = nNode.nConnectedTo[nCnt].bRx0PinInUse;
                if (gView.apPeriConfig[nCnt].bUseRx0 == 1)
                {
                    ExportNodeParam["PeriphDev" + nCnt + "_PinUsage_Rx0"] = "1";
                }
                else
                {
                    ExportNodeParam["PeriphDev" + nCnt + "_PinUsage_Rx0"] = "0";
                }

                gView.apPeriConfig[nCnt].bUseRx1 = nNode.nConnectedTo[nCnt].bRx1PinInUse;
                if (gView.apPeriConfig[nCnt].bUseRx1 == 1)
                {
                    ExportNodeParam["PeriphDev" + nCnt + "_PinUsage_Rx1"] = "1";
                }
                else
                {
                    ExportNodeParam["PeriphDev" + nCnt + "_PinUsage_Rx1"] = "0";
                }

                gView.apPeriConfig[nCnt].bUseTx0 = nNode.nConnectedTo[nCnt].bTx0PinInUse;
                if (gView.apPeriConfig[nCnt].bUseTx0 == 1)
                {
                    ExportNodeParam["PeriphDev" + nCnt + "_PinUsage_Tx0"] = "1";
                }
                else
                {
                    ExportNodeParam["PeriphDev" + nCnt + "_PinUsage_Tx0"] = "0";
                }

                gView.apPeriConfig[nCnt].bUseTx1 = nNode.nConnectedTo[nCnt].bTx1PinInUse;
                if (gView.apPeriConfig[nCnt].bUseTx1 == 1)
                {
                    ExportNodeParam["PeriphDev" + nCnt + "_PinUsage_Tx1"] = "1";
                }
                else
                {
                    ExportNodeParam["PeriphDev" + nCnt + "_PinUsage_Tx1"] = "0";
                }
            }
            // The count is the sum of both lists. Entries are then numbered from 0 separately for
            // each direction, so with 2 down and 3 up streams the count is 5 and the keys are
            // DnSrcStream0-1 and UpSrcStream0-2.
            ExportNodeParam["SrcStreamCount"] = (nNode.DwnSourceStreamList.Count + nNode.UpSourceStreamList.Count).ToString();

            // Each downstream source writes nine keys built from the prefix DnSrcStreamN, for
            // example DnSrcStream0_ID and DnSrcStream0_SlotIndex.
            for (nCnt = 0; nCnt < nNode.DwnSourceStreamList.Count; nCnt++)
            {
                sStream = "DnSrcStream" + nCnt;
                ExportNodeParam[sStream + "_ID"] = nNode.DwnSourceStreamList[nCnt].StreamID.ToString();
                // If StreamName is null, calling ToString on it throws, and the keys for the later
                // streams are not written.
                ExportNodeParam[sStream + "_StreamName"] = nNode.DwnSourceStreamList[nCnt].StreamName.ToString();
                ExportNodeParam[sStream + "_NumCh"] = nNode.DwnSourceStreamList[nCnt].nNumCh.ToString();
                ExportNodeParam[sStream + "_NumSlot"] = nNode.DwnSourceStreamList[nCnt].nNumSlots.ToString();
                ExportNodeParam[sStream + "_Width"] = nNode.DwnSourceStreamList[nCnt].nWidth.ToString();
                // No conversion to kilohertz is done here, so the key holds the stored
                // SamplingRate as text.
                ExportNodeParam[sStream + "_RateInKHz"] = nNode.DwnSourceStreamList[nCnt].SamplingRate.ToString();
                // The stream name must exist in DwnContributeSlotIndexByName, or the dictionary
                // indexer throws KeyNotFoundException and the export stops part way through. Keys
                // written before that point stay in the table.
                int nTmp = nNode.DwnContributeSlotIndexByName[nNode.DwnSourceStreamList[nCnt].StreamName];
                // The slot index is written as decimal text with no prefix, unlike the hexadecimal
                // register values, so an index of 12 exports as "12".
                ExportNodeParam[sStream + "_SlotIndex"] = nTmp.ToString();
                ExportNodeParam[sStream + "_ChSkip"] = nNode.DwnSourceStreamList[nCnt].nChnSkip.ToString();
                // Downstream entries export "None" here and upstream entries export "Disable", in
                // all three stream groups. A reader of the table must accept both strings.
                ExportNodeParam[sStream + "_Overlapped"] = "None";
            }

            // Upstream sources reuse the same nine key suffixes with the prefix UpSrcStreamN,
            // numbered again from 0.
            for (nCnt = 0; nCnt < nNode.UpSourceStreamList.Count; nCnt++)
            {
                sStream = "UpSrcStream" + nCnt;
                ExportNodeParam[sStream + "_ID"] = nNode.UpSourceStreamList[nCnt].StreamID.ToString();
                ExportNodeParam[sStream + "_StreamName"] = nNode.UpSourceStreamList[nCnt].StreamName.ToString();
                ExportNodeParam[sStream + "_NumCh"] = nNode.UpSourceStreamList[nCnt].nNumCh.ToString();
                ExportNodeParam[sStream + "_NumSlot"] = nNode.UpSourceStreamList[nCnt].nNumSlots.ToString();
                ExportNodeParam[sStream + "_Width"] = nNode.UpSourceStreamList[nCnt].nWidth.ToString();
                ExportNodeParam[sStream + "_RateInKHz"] = nNode.UpSourceStreamList[nCnt].SamplingRate.ToString();
                // As for downstream sources, a name missing from UpContributeSlotIndexByName
                // throws KeyNotFoundException.
                int nTmp = nNode.UpContributeSlotIndexByName[nNode.UpSourceStreamList[nCnt].StreamName];
                ExportNodeParam[sStream + "_SlotIndex"] = nTmp.ToString();
                ExportNodeParam[sStream + "_ChSkip"] = nNode.UpSourceStreamList[nCnt].nChnSkip.ToString();
                ExportNodeParam[sStream + "_Overlapped"] = "Disable";
            }

            // Sink streams follow the same numbering as sources: one total count, then separate
            // indices per direction.
            ExportNodeParam["SnkStreamCount"] = (nNode.UpSinkStreamList.Count + nNode.DwnSinkStreamList.Count).ToString();
            // Downstream sinks use the prefix DnSnkStreamN and the same nine suffixes.
            for (nCnt = 0; nCnt < nNode.DwnSinkStreamList.Count; nCnt++)
            {
                sStream = "DnSnkStream" + nCnt;
                ExportNodeParam[sStream + "_ID"] = nNode.DwnSinkStreamList[nCnt].StreamID.ToString();
                ExportNodeParam[sStream + "_StreamName"] = nNode.DwnSinkStreamList[nCnt].StreamName.ToString();
                ExportNodeParam[sStream + "_NumCh"] = nNode.DwnSinkStreamList[nCnt].nNumCh.ToString();
                ExportNodeParam[sStream + "_NumSlot"] = nNode.DwnSinkStreamList[nCnt].nNumSlots.ToString();
                ExportNodeParam[sStream + "_Width"] = nNode.DwnSinkStreamList[nCnt].nWidth.ToString();
                ExportNodeParam[sStream + "_RateInKHz"] = nNode.DwnSinkStreamList[nCnt].SamplingRate.ToString();
                // Sink streams look up their slot index in the consume map. A name missing from it
                // throws.
                int nTmp = nNode.DwnConsumeSlotIndexByName[nNode.DwnSinkStreamList[nCnt].StreamName];
                ExportNodeParam[sStream + "_SlotIndex"] = nTmp.ToString();
                ExportNodeParam[sStream + "_ChSkip"] = nNode.DwnSinkStreamList[nCnt].nChnSkip.ToString();
                ExportNodeParam[sStream + "_Overlapped"] = "None";
            }

            // Upstream sinks use the prefix UpSnkStreamN. Like the other upstream lists, they
            // export "Disable" for _Overlapped.
            for (nCnt = 0; nCnt < nNode.UpSinkStreamList.Count; nCnt++)
            {
                sStream = "UpSnkStream" + nCnt;
                ExportNodeParam[sStream + "_ID"] = nNode.UpSinkStreamList[nCnt].StreamID.ToString();
                ExportNodeParam[sStream + "_StreamName"] = nNode.UpSinkStreamList[nCnt].StreamName.ToString();
                ExportNodeParam[sStream + "_NumCh"] = nNode.UpSinkStreamList[nCnt].nNumCh.ToString();
                ExportNodeParam[sStream + "_NumSlot"] = nNode.UpSinkStreamList[nCnt].nNumSlots.ToString();
                ExportNodeParam[sStream + "_Width"] = nNode.UpSinkStreamList[nCnt].nWidth.ToString();
                ExportNodeParam[sStream + "_RateInKHz"] = nNode.UpSinkStreamList[nCnt].SamplingRate.ToString();
                // Upstream sinks use UpConsumeSlotIndexByName. A missing name throws.
                int nTmp = nNode.UpConsumeSlotIndexByName[nNode.UpSinkStreamList[nCnt].StreamName];
                ExportNodeParam[sStream + "_SlotIndex"] = nTmp.ToString();
                ExportNodeParam[sStream + "_ChSkip"] = nNode.UpSinkStreamList[nCnt].nChnSkip.ToString();
                ExportNodeParam[sStream + "_Overlapped"] = "Disable";
            }

            // Pass-through streams use the same counting as sources and sinks.
            ExportNodeParam["PassStreamCount"] = (nNode.PassDNStreamList.Count + nNode.PassUPStreamList.Count).ToString();

            // Pass-through downstream entries use the prefix PassDnStreamN.
            for (nCnt = 0; nCnt < nNode.PassDNStreamList.Count; nCnt++)
            {
                sStream = "PassDnStream" + nCnt;
                ExportNodeParam[sStream + "_ID"] = nNode.PassDNStreamList[nCnt].StreamID.ToString();
                ExportNodeParam[sStream + "_StreamName"] = nNode.PassDNStreamList[nCnt].StreamName.ToString();
                ExportNodeParam[sStream + "_NumCh"] = nNode.PassDNStreamList[nCnt].nNumCh.ToString();
                ExportNodeParam[sStream + "_NumSlot"] = nNode.PassDNStreamList[nCnt].nNumSlots.ToString();
                ExportNodeParam[sStream + "_Width"] = nNode.PassDNStreamList[nCnt].nWidth.ToString();
                ExportNodeParam[sStream + "_RateInKHz"] = nNode.PassDNStreamList[nCnt].SamplingRate.ToString();
                // Pass-through streams use their own map. A missing name throws.
                int nTmp = nNode.PassDwnSlotIndexByName[nNode.PassDNStreamList[nCnt].StreamName];
                ExportNodeParam[sStream + "_SlotIndex"] = nTmp.ToString();
                ExportNodeParam[sStream + "_ChSkip"] = nNode.PassDNStreamList[nCnt].nChnSkip.ToString();
                ExportNodeParam[sStream + "_Overlapped"] = "None";
            }

            // Pass-through upstream entries use PassUpStreamN. They are the last group written, so
            // if any earlier lookup throws, none of these keys are written.
            for (nCnt = 0; nCnt < nNode.PassUPStreamList.Count; nCnt++)
            {
                sStream = "PassUpStream" + nCnt;
                ExportNodeParam[sStream + "_ID"] = nNode.PassUPStreamList[nCnt].StreamID.ToString();
                ExportNodeParam[sStream + "_StreamName"] = nNode.PassUPStreamList[nCnt].StreamName.ToString();
                ExportNodeParam[sStream + "_NumCh"] = nNode.PassUPStreamList[nCnt].nNumCh.ToString();
                ExportNodeParam[sStream + "_NumSlot"] = nNode.PassUPStreamList[nCnt].nNumSlots.ToString();
                ExportNodeParam[sStream + "_Width"] = nNode.PassUPStreamList[nCnt].nWidth.ToString();
                ExportNodeParam[sStream + "_RateInKHz"] = nNode.PassUPStreamList[nCnt].SamplingRate.ToString();
                // A missing name in PassUpSlotIndexByName throws.
                int nTmp = nNode.PassUpSlotIndexByName[nNode.PassUPStreamList[nCnt].StreamName];
                ExportNodeParam[sStream + "_SlotIndex"] = nTmp.ToString();
                ExportNodeParam[sStream + "_ChSkip"] = nNode.PassUPStreamList[nCnt].nChnSkip.ToString();
                ExportNodeParam[sStream + "_Overlapped"] = "Disable";
            }
        }
    }
}
