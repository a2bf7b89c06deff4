/*
 * Fills one node's register set and related node fields from a flat map of exported strings. Keys
 * in the map combine a tab name and a field name. The single static method builds a fresh
 * properties object and then reads the export tab by tab: identity, custom node ID, programming
 * flags, I2S/TDM, I2C, slot counts and channel masks, pin functions, PDM, interrupt masks, digital
 * IO and clock outputs, test-mode registers, connected I2C devices and finally the stream lists.
 * The node's part number, taken as text, decides which register groups are read at all. Most steps
 * either set or clear single bits, or parse hex text after dropping a two-character prefix.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Analog.BaseLib.Cell;
using Analog.Data;

namespace A2B
{
    using NodeProperties;

    public partial class ad242x_slave_cell : a2b_slave_cell
    {        
        #region UI User Logic
        /// <summary>
        /// Reads every setting by exact key from ExportNodeParam and writes it into nNode, which is
        /// passed by ref so the caller sees the new properties object assigned first. Outside the
        /// stream loops, keys are read with the dictionary indexer, so a missing key throws
        /// KeyNotFoundException and stops the import partway, with nNode holding only the registers
        /// written so far. All string tests are ordinal and case-sensitive: "true", "on" or "high"
        /// in lower case take the else branch of every check.
        /// </summary>
        public static void WriteSlaveToGraphNodes(System.Collections.Generic.Dictionary<string, string> ExportNodeParam, ref ADI_A2B_NODE nNode, bool isNewImport)
        {
            // Every register below starts from the defaults of this new properties object, so any
            // settings the node held before the import are discarded. The `|=` steps later in the
            // method build on those defaults rather than on earlier values.
            nNode.oProperties = new RALDAREN_A2B_NODE_PROPERTIES();

            // The enum value's name is compared with fixed part-name strings in several places
            // below. Each group of parts gates a different set of registers. A part outside a
            // group leaves those registers at the defaults of the new properties object. The text
            // is taken once here, so every later check tests the same value.
            string adi_slave_partnumber = nNode.ePartNum.ToString();

            //Slave Device Node Details:
            nNode.oProperties.nIDRegister.nREG_A2B_VENDOR = UInt16.Parse(ExportNodeParam["Slave_Eport1_RNS4359_CUSTVER"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // The hex specifier style does not accept a leading "0x", which is why the first two
            // characters are dropped before parsing. For example, "0x00A5" becomes "00A5" and
            // parses to 165. Text shorter than two characters makes Substring throw, and more than
            // four significant hex digits makes the 16-bit parse throw OverflowException.
            nNode.oProperties.nIDRegister.nREG_A2B_VERSION = UInt16.Parse(ExportNodeParam["Slave_Eport1_RNS4352_VERSION"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // Same pattern as the version register: the whole 16-bit value is replaced, not merged
            // with the default.
            nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = UInt16.Parse(ExportNodeParam["Slave_Eport1_RNS4350_PRODUCT"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // This is the last of the four identity registers. All four are read for every part,
            // with no part-number check.
            nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY = UInt16.Parse(ExportNodeParam["Slave_Eport1_RNS4346_CAPABILITY"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            // The exported flag is inverted, so "ignore authentication" is the negation of the
            // converted value.
            nNode.bIgnoreNodeAuthentication = !System.Convert.ToBoolean(AD2410.function_ReverseEnableDisable(ExportNodeParam["Slave_Eport1_AuthenticationTab_ArgNodeIgnore"]));
            // Unlike the line above, this value is used as converted, without negation. Both lines
            // require function_ReverseEnableDisable to return something Convert.ToBoolean accepts.
            // A value it cannot convert throws here, before any later field is read.
            nNode.bEnableAnalyzeNode = System.Convert.ToBoolean(AD2410.function_ReverseEnableDisable(ExportNodeParam["Slave_Eport1_NodeParamsTab_EnableNodeDebug"]));
            
            //Unique Node Id
            nNode.oCustomNodeID.bEnableNodeId = System.Convert.ToBoolean(AD2410.function_ReverseEnableDisable(ExportNodeParam["Slave_Eport1_CustomIDTab_EnableUniqueID"]));
            // The address is parsed as a Byte, so after the prefix is dropped the text must fit in
            // two hex digits, and a longer value such as "0x1A0" throws OverflowException. The key
            // comes from the parameters tab, though the value is stored with the custom ID
            // settings.
            nNode.oCustomNodeID.nMemDevAddr = Byte.Parse(ExportNodeParam["Slave_Eport1_IICCtoNodeParamsTab_EE"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // This flag picks which of the two branches below turns the ID text into bytes, so it
            // has to be set before NodeId is filled.
            nNode.oCustomNodeID.bStringNodeId = System.Convert.ToBoolean(AD2410.function_CustIDFormat(ExportNodeParam["Slave_Eport1_CustomIDTab_IDFormat"]));
            // A string ID is stored as its ASCII bytes. Otherwise the text is decoded by
            // StringToByteArray.
            if (nNode.oCustomNodeID.bStringNodeId)
            {
                // ASCII encoding gives one byte per character, so the array length equals the
                // string length, and characters outside ASCII become '?'. nNodeIdLen is parsed on
                // its own below and is not taken from this array, so the two are not tied together
                // by this code.
                nNode.oCustomNodeID.NodeId = System.Text.Encoding.ASCII.GetBytes(ExportNodeParam["Slave_Eport1_CustomIDTab_StringNodeID"]);
            }
            else
            {
                // NodeId is replaced as a whole in both branches, so no bytes from an earlier ID
                // carry over.
                nNode.oCustomNodeID.NodeId = zaltemex42xnodeproperties_win.StringToByteArray(ExportNodeParam["Slave_Eport1_CustomIDTab_StringNodeID"]);
            }
            // The length, address width, start address, timeout and retry count below are all hex
            // fields with the same two-character prefix.
            nNode.oCustomNodeID.nNodeIdLen = Int32.Parse(ExportNodeParam["Slave_Eport1_NodeParamsTab_SetCustomIDLength"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // Int32 hex parsing reads the digits as a two's-complement bit pattern. Eight digits
            // with the top bit set, such as "0xFFFFFFFF", therefore give -1 instead of an overflow
            // error, and more than eight digits throw. The same holds for the length above and the
            // timeout and retry count below.
            nNode.oCustomNodeID.nMemDevAddrWidth = Int32.Parse(ExportNodeParam["Slave_Eport1_CustomIDTab_IDAddrwidth"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // The start address is parsed into a UInt32, so up to eight hex digits after the
            // prefix are accepted and every eight-digit value stays positive.
            nNode.oCustomNodeID.nMemAddr = UInt32.Parse(ExportNodeParam["Slave_Eport1_CustomIDTab_IDStartAddress"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // The timeout is stored exactly as parsed. No unit conversion or range check happens
            // here.
            nNode.oCustomNodeID.nMaxTimeOut = Int32.Parse(ExportNodeParam["Slave_Eport1_CustomIDTab_IDTimeout"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // A retry count of zero is stored as zero. This code sets no lower bound.
            nNode.oCustomNodeID.nRetryCnt = Int32.Parse(ExportNodeParam["Slave_Eport1_CustomIDTab_IDRetryCount"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            // Device types "1", "2" and "3" each select one source: memory, GPIO or mailbox. Any
            // other value leaves all three false.
            if (ExportNodeParam["Slave_Eport1_CustomIDTab_DeviceType"] == "1") nNode.oCustomNodeID.bReadFromMem = true; else nNode.oCustomNodeID.bReadFromMem = false;
            // Device type is compared as text, so "01" or " 2" match none of the three values, and
            // all three read flags end up false. Each flag is assigned in both branches, so no
            // earlier value survives.
            if (ExportNodeParam["Slave_Eport1_CustomIDTab_DeviceType"] == "2") nNode.oCustomNodeID.bReadFromGpio = true; else nNode.oCustomNodeID.bReadFromGpio = false;
            // Exactly eight GPIO value keys, 0 to 7, must be present.
            for (int i = 0; i < 8; i++)
            {
                // aGpioVal must hold at least eight entries. These keys carry the ExtendedRegs
                // prefix, unlike the other custom ID keys read here. Each value passes through
                // function_ReverseHighLow before it is stored. The loop does not depend on the
                // device type, so the eight values are read even when GPIO is not the chosen
                // source.
                nNode.oCustomNodeID.aGpioVal[i] = AD2410.function_ReverseHighLow(ExportNodeParam["Slave_Eport1ExtendedRegs_CustomIDTab_Gpio" + i + "Val"]);
            }
            // A given string can equal at most one of "1", "2" and "3", so at most one of the
            // three read flags is true after this line.
            if (ExportNodeParam["Slave_Eport1_CustomIDTab_DeviceType"] == "3") nNode.oCustomNodeID.bReadFromMailbox = true; else nNode.oCustomNodeID.bReadFromMailbox = false;

            // A step marked done in the export stores 0, and any other value stores 1.
            if (ExportNodeParam["Slave_Eport1_IICCtoNodeParamsTab_ProgInitCDone"] == "True")
            {
                // 0x00 and 0x01 are the only values these four programming settings ever receive
                // from this method.
                nNode.oSlvPrgRegSettings.nI2SReg = 0x00;
            }
            else
            {
                nNode.oSlvPrgRegSettings.nI2SReg = 0x01;
            }
            // The comparison is exact, so "true" or "TRUE" count as not done and store 0x01, the
            // same as "False" or any other text.
            if (ExportNodeParam["Slave_Eport1_IICCtoNodeParamsTab_ProgPinConfigDone"] == "True")
            {
                nNode.oSlvPrgRegSettings.nPinConfigReg = 0x00;
            }
            else
            {
                nNode.oSlvPrgRegSettings.nPinConfigReg = 0x01;
            }
            if (ExportNodeParam["Slave_Eport1_IICCtoNodeParamsTab_ProgRateDone"] == "True")
            {
                nNode.oSlvPrgRegSettings.nRateReg = 0x00;
            }
            else
            {
                nNode.oSlvPrgRegSettings.nRateReg = 0x01;
            }
            // The after-discovery flag is stored in nGpioDConfigReg. It uses the same rule as the
            // three before it: 0 for done, 1 otherwise.
            if (ExportNodeParam["Slave_Eport1_IICCtoNodeParamsTab_ProgAfterDiscoveryDone"] == "True")
            {
                nNode.oSlvPrgRegSettings.nGpioDConfigReg = 0x00;
            }
            else
            {
                nNode.oSlvPrgRegSettings.nGpioDConfigReg = 0x01;
            }

            //Slave Device I2S/TDM Tab:
            if (adi_slave_partnumber == "ADAU4590" || adi_slave_partnumber == "ADAU4590I" || adi_slave_partnumber == "ADAU4596")
            {
                // The low three bits of I2SGCFG come from this table, and any unlisted value maps
                // to 7. These are OR-ed into the defaults, so bits already set there remain set.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_SampleRateTDMMode"] == "1")       
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x00;
                else if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_SampleRateTDMMode"] == "2")  
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x01;
                else if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_SampleRateTDMMode"] == "24")  
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x02;
                else if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_SampleRateTDMMode"] == "36")  
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x03;
                else if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_SampleRateTDMMode"] == "48")  
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x04;
                else if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_SampleRateTDMMode"] == "60")  
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x05;
                else if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_SampleRateTDMMode"] == "72")  
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x06;
                else
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x07;
                
                // A count of 16 sets bit 4, and any other count leaves it as it was.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_NumSlotsTDMMode"] == "16")        
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x10;
                else                      
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x00;
                
                // Bit 5 of I2SGCFG is the TX enable. To clear it, the value is ANDed with the
                // complement: ~0x20 is an int, so the AND gives an int, and the cast back to
                // UInt16 keeps the low 16 bits. For example, 0x00A7 & ~0x20 gives 0x0087. Only the
                // exact text "Off" clears the bit; "On", "True" or any other text sets it.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_TDMTxA2BEnable"] == "Off")         
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & ~0x00000020); // Off
                else                                                                                                        
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x00000020;
                
                // Bit 7 follows the same Off-clears rule for RX. The fields fill I2SGCFG as
                // follows: bits 0 to 2 hold the rate code, bit 3 the data phase, bit 4 the 16-slot
                // flag, bit 5 TX, bit 6 half-cycle and bit 7 RX. For example, "48", "16", TX and
                // RX on, half-cycle "True" and phase "False" give 0x04 | 0x10 | 0x20 | 0x80 | 0x40
                // = 0xF4 over bits that start clear.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_TDMRxA2BEnable"] == "Off")         
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & ~0x00000080); // Off
                else                                                                                                        
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x00000080;
                
                // Here the rule is reversed. Only "True" sets bit 6 and anything else clears it,
                // so for this field "On" clears the bit.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_TDMDataHalfCycle"] == "True")      
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x00000040; // True
                else                                                                                                        
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & ~0x00000040);
                
                // Bit 3 sits just above the three-bit rate code. It is written here with an
                // explicit set or clear, because the rate table above only ever ORs into bits 0 to
                // 2.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_TDMDataPhase"] == "True")          
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x00000008; // True
                else                                                                                                        
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & ~0x00000008);

                // The sync offset is OR-ed onto the default value rather than assigned to it.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET |= UInt16.Parse(ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_SyncOffset"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                // I2SCFG is built from here on, with bit 3 taken from I2SLRGEnable and cleared
                // only by "Off". Bits 0, 1, 4 and 5 of this same register are set by the LC4 to
                // LC7 pin settings further down. Those steps run after this block, and they also
                // run for parts that skip it.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_I2SLRGEnable"] == "Off")           
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & ~0x00000008);  // Off
                else                                                                                                        
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x00000008;
                
                // Bit 7 of I2SCFG follows the same rule as bit 3: only the exact text "Off" clears
                // it.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_I2SDataEnable"] == "Off")         
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & ~0x00000080);  // Off
                else                                                                                                        
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x00000080;
                
                // Bit 2 uses the opposite convention and is set only by "True". When editing the
                // export, "On" written here clears the bit.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_I2STransmitterEnable"] == "True")    
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x00000004;
                else                                                                                                        
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & ~0x00000004);
                
                // Bit 6 is set only by "True". After this step, bits 2, 3, 6 and 7 of I2SCFG
                // reflect the export whatever their default was.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_I2SDataPhase"] == "True")         
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x00000040;  // True
                else                                                                                                        
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & ~0x00000040);

                // Only the listed rate strings choose a code, and anything else adds nothing.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_SampleRateSetting2412"] == "44.1k / 88.2k")
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x00000005;
                else if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_SampleRateSetting2412"] == "48k")
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x00000006;
                else if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_SampleRateSetting2412"] == "96k")
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x00000001;
                else if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_SampleRateSetting2412"] == "192k")
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x00000002;
                else if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_SampleRateSetting2412"] == "PDM Mode")
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x00000003;
                else
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x00000000;

                // LRCTL is bit 6 of I2SRATE. It sits above the rate code in bits 0 to 2 and the TX
                // slot field in bits 3 to 5, which is written next. For example, "48k" puts 6 in
                // bits 0 to 2, and "True" here adds 0x40, giving 0x46 over clear bits. The slot
                // values OR-ed next, shifted down by three, are 0, 1, 2, 4 and 5 for slots "0" to
                // "4", and 6 for any other text.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_LRCTL"] == "True")
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x00000040;
                else
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & ~0x00000040);

                // The TX slot selection fills bits 3 to 5. Slots 0 to 4 map as listed, and any
                // other value maps to 0x30.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_I2STXSlot"] == "0")
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x00000000;
                else if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_I2STXSlot"] == "1")
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x00000008;
                else if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_I2STXSlot"] == "2")
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x00000010;
                else if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_I2STXSlot"] == "3")
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x00000020;
                else if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_I2STXSlot"] == "4")
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x00000028;
                else
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x00000030;

                // For these fields, "On" clears the bit and anything else sets it.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_BitDelay"] == "On")
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & ~0x00000080);
                else
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x00000080;

                // I2SRRCTL bits 0, 1, 6, 4 and 5 follow the same inverted rule as the bit delay:
                // "On" clears and any other text sets. This step handles bit 0. If all five fields
                // are "Off", the OR steps set 0x01 | 0x02 | 0x40 | 0x10 | 0x20 = 0x73.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_DataOnLRCRise"] == "On")
                    nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & ~0x00000001);
                else
                    nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= 0x00000001; ;

                // Bit 1 comes from the BCLK-fall field, with the same "On"-clears rule.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_DataOnBCLKFall"] == "On")
                    nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & ~0x00000002);
                else
                    nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= 0x00000002; ;

                // Bit 6 is written before bits 4 and 5. The order has no effect, because each step
                // touches only its own bit.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_MSBExtend"] == "On")
                    nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & ~0x00000040);
                else
                    nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= 0x00000040;

                // Bit 4 follows the same rule, so "Off" or any text other than "On" sets it.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_I2SSendMinChnSlots"] == "On")
                    nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & ~0x00000010);
                else
                    nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= 0x00000010;

                // Bit 5 is the last I2SRRCTL bit written. The resend offset that follows goes into
                // a separate register.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_MSBResend"] == "On")
                    nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & ~0x00000020);
                else
                    nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= 0x00000020;

                // This offset is decimal text, with no prefix stripping.
                nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRSOFFS = Convert.ToUInt16(ExportNodeParam["Slave_Eport1ExtendedRegs_I2SSettings_I2SOffset"]);
            }
            
            //Slave Device Clock Tab:
            nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = UInt16.Parse(ExportNodeParam["Slave_Eport1ExtendedRegs_I2CSetings_Respcycs"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            // "On" clears bit 0, and any other value sets it.
            if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2CSetings_I2CClockStretch"] == "On")
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & ~0x00000001);
            else
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG |= 0x00000001;

            // Unlike most True/False fields, "True" clears bit 2 of I2CCFG and anything else sets
            // it. Bits 0 and 2 are the only I2CCFG bits touched here, so the others keep their
            // defaults.
            if (ExportNodeParam["Slave_Eport1ExtendedRegs_I2CSetings_ActiveLowResetOn"] == "True")
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & ~0x00000004);
            else
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG |= 0x00000004;

            // This starts at 0 so that, for parts outside the slot block, the enabled LDNSLOTS
            // value below comes out as exactly 0x80.
            int adi_slave_nNumDwnSlots = 0;

            // The slot-count, offset and mask fields are read only for these parts. For other
            // parts, those registers keep their defaults and the downstream count used below stays
            // 0.
            if (adi_slave_partnumber == "ADAU4590" || adi_slave_partnumber == "ADAU4595I" || adi_slave_partnumber == "ADAU4596" || adi_slave_partnumber == "ADAU4598")
            {
                // The upstream and downstream slot configs are assigned whole rather than OR-ed
                // in, so any default bits in these registers are replaced. A value above 0xFFFF
                // after the prefix throws OverflowException.
                nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = UInt16.Parse(ExportNodeParam["Slave_Eport1ExtendedRegs_CTL_UpstreamSlotConfig"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                // The same key is parsed again just below into the local count, so the register
                // and the count always hold the same number.
                nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = UInt16.Parse(ExportNodeParam["Slave_Eport1ExtendedRegs_CTL_DownstreamSlotConfig"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                // The downstream slot count is kept locally for the local-slots value built below.
                adi_slave_nNumDwnSlots = UInt16.Parse(ExportNodeParam["Slave_Eport1ExtendedRegs_CTL_DownstreamSlotConfig"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);


                // The downstream offset goes into a register. The additional offset on the next
                // line is a field of the node itself, not of oProperties.
                nNode.oProperties.nCTLRegister.nREG_AD242X0_DNOFFSET = UInt16.Parse(ExportNodeParam["Slave_Eport1ExtendedRegs_CTL_AD242XCMDownstreamOffset"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                // AdditionalDnOffset lives on the node, so recreating oProperties at the top does
                // not reset it. It is written here only for the listed parts, and other parts keep
                // the value it already had.
                nNode.AdditionalDnOffset = UInt16.Parse(ExportNodeParam["Slave_Eport1ExtendedRegs_CTL_AD242XCMDownstreamAdditonalOffset"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                // The downstream channel-mask keys fill the UPMASK registers. Each array entry
                // starts from the current register, so bits 8 to 15, which the loop never writes,
                // pass through unchanged.
                UInt16[] adi_slave_DwnSlotsMask = new UInt16[4];

                adi_slave_DwnSlotsMask[0] = nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK0;
                adi_slave_DwnSlotsMask[1] = nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK1;
                adi_slave_DwnSlotsMask[2] = nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK2;
                adi_slave_DwnSlotsMask[3] = nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK3;

                // The outer index i picks the register and the inner index j picks a bit in its
                // low byte. All 32 keys, numbered 0 to 31, must exist.
                for (int i = 0; i < 4; i++)
                {
                    // ~(1 << j) is a negative int. The unchecked cast to UInt16 keeps its low 16
                    // bits, so for j = 2 the clearing mask is 0xFFFB.
                    for (int j = 0; j < 8; j++)
                    {
                        // The key index runs 0 to 31 as i * 8 + j, and each group of eight fills
                        // one 8-bit mask register. For example, mask key 10 sets or clears bit 2
                        // of the second register. Every bit is written both ways, so the previous
                        // register content has no effect on the covered bits.
                        if (ExportNodeParam["Slave_Eport1ExtendedRegs_CTL_AD242XCMDownstreamChannelMask" + ((i * 8) + j)] == "True") adi_slave_DwnSlotsMask[i] |= (UInt16)(1 << (j)); else adi_slave_DwnSlotsMask[i] &= (UInt16)~(1 << (j));
                    }
                }
                // The array holds copies of the register values, so the loop's result reaches the
                // registers only through these four assignments.
                nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK0 = adi_slave_DwnSlotsMask[0];
                nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK1 = adi_slave_DwnSlotsMask[1];
                nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK2 = adi_slave_DwnSlotsMask[2];
                nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK3 = adi_slave_DwnSlotsMask[3];
            }


            // Beaconing downstream slots are read for every part, outside the part-number block
            // above.
            nNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS = UInt16.Parse(ExportNodeParam["Slave_Eport1ExtendedRegs_CTL_BeaconingDownstreamSlotConfig"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // This count is used only when EnableLDNSLOTS is not "True". It is parsed in every
            // case, so the key must exist and hold valid hex either way.
            UInt16 adi_slave_nNumBCDNSlots = UInt16.Parse(ExportNodeParam["Slave_Eport1ExtendedRegs_CTL_LocDwnBeacSlots"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // When enabled, bit 7 is set and the low bits carry the downstream slot count. That
            // count stays 0 unless the part number matched the slot block above. For example, 0x80
            // | 0x04 = 0x84. Otherwise the local beaconing slot count is written as it stands.
            if (ExportNodeParam["Slave_Eport1ExtendedRegs_CTL_EnableLDNSLOTS"] == "True")						
                nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = (UInt16)(0x80 | adi_slave_nNumDwnSlots);		
            else
                nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = (UInt16)adi_slave_nNumBCDNSlots;					

            // This uses the same seed-and-copy pattern as the UPMASK block, but it runs for every
            // part rather than only the listed ones. Bits 8 to 15 of each DNMASK register carry
            // through.
            UInt16[] adi_slave_DwnSlotsMask1 = new UInt16[4];
            adi_slave_DwnSlotsMask1[0] = nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0;
            adi_slave_DwnSlotsMask1[1] = nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1;
            adi_slave_DwnSlotsMask1[2] = nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2;
            adi_slave_DwnSlotsMask1[3] = nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3;

            // All 32 upstream mask keys, indices 0 to 31, must exist. For example, key 25 (i = 3,
            // j = 1) decides bit 1 of DNMASK3.
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    // This uses the same 0 to 31 indexing as the other mask loop. Note that the
                    // upstream channel-mask keys feed the DNMASK registers.
                    if (ExportNodeParam["Slave_Eport1ExtendedRegs_CTL_AD242XCMUpstreamChannelMask" + ((i * 8) + j)] == "True") adi_slave_DwnSlotsMask1[i] |= (UInt16)(1 << (j)); else adi_slave_DwnSlotsMask1[i] &= (UInt16)~(1 << (j));
                }
            }
            // The four DNMASK registers are updated only here, from the array copies.
            nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0 = adi_slave_DwnSlotsMask1[0];
            nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1 = adi_slave_DwnSlotsMask1[1];
            nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2 = adi_slave_DwnSlotsMask1[2];
            nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3 = adi_slave_DwnSlotsMask1[3];


            // Local upstream slots are assigned whole for every part. Unlike LDNSLOTS, there is no
            // enable flag and no derived value.
            nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS = UInt16.Parse(ExportNodeParam["Slave_Eport1ExtendedRegs_CTL_LocalUpstreamSlotNumbers"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // As on the downstream side, the offset goes to a register and the additional offset
            // to a node field that recreating oProperties does not reset. Unlike the downstream
            // pair, both are read for every part.
            nNode.oProperties.nCTLRegister.nREG_AD242X0_UPOFFSET = UInt16.Parse(ExportNodeParam["Slave_Eport1ExtendedRegs_CTL_UpstreamOffset"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.AdditionalUpOffset = UInt16.Parse(ExportNodeParam["Slave_Eport1ExtendedRegs_CTL_AD242XCMUpstreamAdditonalOffset"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // The cable length is parsed with the current culture and allows a decimal point only,
            // so a sign or thousands separator throws.
            nNode.nAsideCableLen = float.Parse(ExportNodeParam["Slave_Eport1ExtendedRegs_CTL_EXTCableLength"], System.Globalization.NumberStyles.AllowDecimalPoint);

            //Slave Device GPIO Tab:
            if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC1Setting"] == "Output (feedback)")
            {
                // LC1 maps to bit 0 of each GPIO register, LC2 to bit 1, and so on up to LC8 at
                // bit 7. "Output (feedback)" clears both the input and the output enable bits and
                // touches nothing else, so the data, interrupt and invert bits keep their
                // defaults.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & ~0x00000001);
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & ~0x00000001);
            }
            else if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC1Setting"] == "Input/Output")
            {
                // Input/Output turns input on and output off for the pin, then sets the interrupt
                // enable and invert bits. In the LC1 to LC8 blocks, only the Input/Output branches
                // write PINTEN and PINTINV.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x00000001;
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & ~0x00000001);

                if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC1InterruptMask"] == "True")
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x00000001;
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & ~0x00000001);

                // The invert bit is taken from the OutputHighLow key but tested against "Off":
                // "Off" clears it, and anything else, including "High" or "Low", sets it.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC1OutputHighLow"] == "Off")
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & ~0x00000001);
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x00000001;
            }
            else
            {
                // Any setting other than the two above lands here, including "Output": output is
                // enabled and the data bit follows OutputHighLow. This branch does not clear the
                // input enable bit, so its default carries through.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x00000001;
                // Only "High" sets the data bit. "Low", "Off" and any other text clear it.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC1OutputHighLow"] == "High")
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x00000001;
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & ~0x00000001);
            }
            // The final fallback gives the pin back to its alternate function by setting bit 7 of
            // the first clock config.
            if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC2Setting"] == "Output (feedback)")
            {
                // For LC2, every listed setting clears bit 7 of CLK1CFG. Only an unlisted setting
                // sets that bit.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & ~0x00000002);
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & ~0x00000002);
                nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG = (UInt16)(nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & ~0x00000080);
            }
            else if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC2Setting"] == "Input/Output")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x00000002;
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & ~0x00000002);
                nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG = (UInt16)(nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & ~0x00000080);

                if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC2InterruptMask"] == "True")
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x00000002;
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & ~0x00000002);

                if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC2OutputHighLow"] == "Off")
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & ~0x00000002);
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x00000002;
            }
            else if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC2Setting"] == "Output")
            {
                // LC2's output branch both enables output and disables input. LC1's fallback
                // branch leaves the input bit alone.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x00000002;
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & ~0x00000002);
                nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG = (UInt16)(nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & ~0x00000080);

                if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC2OutputHighLow"] == "High")
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x00000002;
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & ~0x00000002);
            }
            else
            {

                // The fallback clears both enables before setting CLK1CFG bit 7. The clock steps
                // near the end only set or clear bits 5 and 6 and OR in the divider, so no later
                // step clears this bit.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & ~0x00000002);
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & ~0x00000002);
                nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG |= 0x00000080;
            }

            // LC3 follows the LC2 pattern with bit 2, and uses CLK2CFG bit 7 where LC2 used
            // CLK1CFG bit 7.
            if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC3Setting"] == "Output (feedback)")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & ~0x00000004);
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & ~0x00000004);
                nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = (UInt16)(nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & ~0x00000080);
            }
            else if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC3Setting"] == "Input/Output")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x00000004;
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & ~0x00000004);
                nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = (UInt16)(nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & ~0x00000080);

                if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC3InterruptMask"] == "True")
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x00000004;
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & ~0x00000004);

                if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC3OutputHighLow"] == "Off")
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & ~0x00000004);
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x00000004;
            }
            else if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC3Setting"] == "Output")
            {
                // LC3's output branch does not clear the input enable bit, so the default for bit
                // 2 of GPIOIEN carries through.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x00000004;
                nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = (UInt16)(nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & ~0x00000080);

                if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC3OutputHighLow"] == "High")
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x00000004;
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & ~0x00000004);
            }
            else
            {
                // The later step that clears the low bits of CLK2CFG uses the mask 0x0F, so bit 7
                // set here survives it.
                nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= 0x00000080;
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & ~0x00000004);
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & ~0x00000004);
            }
            // If none of the listed settings match, only I2SCFG bit 0 is set. The GPIO enable bits
            // for this pin keep their current values.
            if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC4Setting"] == "Output (feedback)")
            {
                // LC4 uses bit 3 of the GPIO registers and also controls I2SCFG bit 0. Every
                // listed setting clears that bit, and only the unlisted fallback sets it.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & ~0x00000008);
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & ~0x00000008);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & ~0x00000001);
            }
            else if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC4Setting"] == "Input/Output")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x00000008;
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & ~0x00000008);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & ~0x00000001);

                if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC4InterruptMask"] == "True")
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x00000008;
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & ~0x00000008);

                if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC4OutputHighLow"] == "Off")
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & ~0x00000008);
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x00000008;
            }
            else if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC4Setting"] == "Output")
            {
                // Output for LC4 leaves the input enable bit as it was.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x00000008;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & ~0x00000001);

                if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC4OutputHighLow"] == "High")
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x00000008;
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & ~0x00000008);
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x00000001;
            }

            if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC5Setting"] == "Output (feedback)")
            {
                // LC5 mirrors LC4, using bit 4 of the GPIO registers and bit 1 of I2SCFG.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & ~0x00000010);
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & ~0x00000010);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & ~0x00000002);
            }
            else if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC5Setting"] == "Input/Output")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x00000010;
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & ~0x00000010);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & ~0x00000002);

                if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC5InterruptMask"] == "True")
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x00000010;
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & ~0x00000010);

                if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC5OutputHighLow"] == "Off")
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & ~0x00000010);
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x00000010;
            }
            else if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC5Setting"] == "Output")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x00000010;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & ~0x00000002);

                if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC5OutputHighLow"] == "High")
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x00000010;
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & ~0x00000010);
            }
            else
            {
                // As with LC4, the fallback sets the I2SCFG bit without changing this pin's GPIO
                // enable bits.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x00000002;
            }

            // "PDMCLK Output" sets I2SCFG bit 4. Any unlisted setting sets PDMCTL bit 0 instead.
            if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC6Setting"] == "Output (feedback)")
            {
                // LC6 uses bit 5 of the GPIO registers and also controls I2SCFG bit 4 and PDMCTL
                // bit 0. Each of the three GPIO settings clears both bits.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & ~0x00000020);
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & ~0x00000020);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & ~0x00000010);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & ~0x00000001);
            }
            else if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC6Setting"] == "Input/Output")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x00000020;
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & ~0x00000020);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & ~0x00000010);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & ~0x00000001);

                if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC6InterruptMask"] == "True")
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x00000020;
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & ~0x00000020);

                if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC6OutputHighLow"] == "Off")
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & ~0x00000020);
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x00000020;
            }
            else if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC6Setting"] == "Output")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x00000020;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & ~0x00000010);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & ~0x00000001);

                if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC6OutputHighLow"] == "High")
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x00000020;
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & ~0x00000020);
            }
            else if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC6Setting"] == "PDMCLK Output")
            {
                // The PDMCLK choice leaves this pin's GPIO enable bits untouched. It clears PDMCTL
                // bit 0 and sets I2SCFG bit 4.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x00000010;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & ~0x00000001);
            }
            else
            {
                // The fallback sets PDMCTL bit 0 and leaves I2SCFG bit 4 at whatever the defaults
                // or the I2S section gave it.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x00000001;
            }

            // "PDMDATA Output" sets I2SCFG bit 5. Any unlisted setting sets PDMCTL bit 2 instead.
            if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC7Setting"] == "Output (feedback)")
            {
                // LC7 follows LC6, using GPIO bit 6, I2SCFG bit 5 and PDMCTL bit 2.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & ~0x00000040);
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & ~0x00000040);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & ~0x00000020);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & ~0x00000004);
            }
            else if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC7Setting"] == "Input/Output")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x00000040;
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & ~0x00000040);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & ~0x00000020);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & ~0x00000004);

                if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC7InterruptMask"] == "True")
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x00000040;
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & ~0x00000040);

                if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC7OutputHighLow"] == "Off")
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & ~0x00000040);
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x00000040;
            }
            else if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC7Setting"] == "Output")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x00000040;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & ~0x00000020);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & ~0x00000004);

                if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC7OutputHighLow"] == "High")
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x00000040;
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & ~0x00000040);
            }
            else if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC7Setting"] == "PDMDATA Output")
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x00000020;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & ~0x00000004);
            }
            else
            {
                // PDMCTL bits 0 and 2 set by the LC6 and LC7 fallbacks stay set afterwards. The
                // PDM filter steps below only OR bits in, apart from clearing bit 4.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x00000004;
            }

            // If none of the listed settings match, this pin's registers are left untouched.
            if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC8Setting"] == "Output (feedback)")
            {
                // LC8 at bit 7 has no alternate-function register in this code, so an unlisted
                // setting writes nothing for this pin.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & ~0x00000080);
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & ~0x00000080);
            }
            else if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC8Setting"] == "Input/Output")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x00000080;
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & ~0x00000080);


                if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC8InterruptMask"] == "True")
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x00000080;
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & ~0x00000080);

                if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC8OutputHighLow"] == "Off")
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & ~0x00000080);
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x00000080;
            }
            else if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC8Setting"] == "Output")
            {
                // Output for LC8 leaves the input enable bit as it was, as LC1's fallback does.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x00000080;

                if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC8OutputHighLow"] == "High")
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x00000080;
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & ~0x00000080);
            }

            // PINCFG bit 0 is set only by "High". With bits 4 and 5 below, these are the only
            // PINCFG bits this method writes, so the rest keep their defaults.
            if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_LC0Setting"] == "High")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG |= 0x00000001;
            }
            else
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & ~0x00000001);
            }

            // Only the exact text "2 MA" sets bit 4.
            if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_GPIO1DriverStrength"] == "2 MA")
            {
                // GPIO1 drive strength is compared with the text "2 MA", while GPIO0 below is
                // compared with "True", so each export field needs its own form.
                nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG |= 0x00000010;
            }
            else
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & ~0x00000010);
            }

            if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_GPIO0DriverStrength"] == "True")
            {
                // Bit 5 of PINCFG follows the GPIO0 field. It is set only by "True" and cleared
                // otherwise.
                nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG |= 0x00000020;
            }
            else
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & ~0x00000020);
            }

            // PDM filter settings are skipped entirely for this part.
            if (adi_slave_partnumber != "ADAU4590I")
            {
                // Here "1x" adds nothing. Any other value sets the bit, and no branch clears it.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_PDM_1xTo2xDemat"] == "1x") nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x00000000; else nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x00000002;
                // Same rule as the line above, but for bit 3: "1x" leaves bit 3 at its current
                // value, and anything else sets it.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_PDM_2xTo8xDemat"] == "1x") nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x00000000; else nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x00000008;
                // The bypass is the only PDM filter field that can clear its bit: "True" sets bit
                // 4, and anything else clears it.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_PDM_2xTo8xFilterBypass"] == "True")  nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x00000010; else nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & ~0x00000010);

                // Bits 5 and 6 act as a choice: "0.0625" adds neither, "0.125" adds bit 5, and any
                // other text adds bit 6. Because these are ORs, a default that already has bit 5
                // or 6 set keeps it.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_PDM_4xTO8xDemat"] == "0.0625")      nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x00000000;
                else if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_PDM_4xTO8xDemat"] == "0.125") nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x00000020;
                else                                                                                     nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x00000040;

                // The second PDM control register is written only for these parts, using OR only.
                if (adi_slave_partnumber == "ADAU4596" || adi_slave_partnumber == "ADAU4598" || adi_slave_partnumber == "AD2410MTR" || adi_slave_partnumber == "AD2410RMTR")
                {
                    // PDMCTL2 bits 5, 4, 2 and 3 are set by their "True" fields. Any other value
                    // adds 0, which leaves the default bit as it was.
                    if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_PDM_2450_2451_ChannelNumber"] == "True")        nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= 0x00000020; else nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= 0x00000000;
                    if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_PDM_2450_2451_2453_DataFormat"] == "True")         nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= 0x00000010; else nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= 0x00000000;
                    if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_PDM_2450_2451_2453_DigitalPCMRate"] == "True")       nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= 0x00000004; else nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= 0x00000000;
                    if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_PDM_2450_2451_2453_24bitPCMRate"] == "True")        nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= 0x00000008; else nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= 0x00000000;
                    // Interleaving fills bits 0 and 1 by OR: "PDM1_R, PDM2_L" adds 1, "PDM1_LR,
                    // PDM2_LR" adds 2, and the first option or any other text adds 0.
                    if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_PDM_2450_2451_ChannelInterleaving"] == "PDM1_L, PDM2_R") nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= 0x00000000; else if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_PDM_2450_2451_ChannelInterleaving"] == "PDM1_R, PDM2_L") nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= 0x00000001; else if (ExportNodeParam["Slave_Eport1ExtendedRegs_GPIOSettings_PDM_2450_2451_ChannelInterleaving"] == "PDM1_LR, PDM2_LR") nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= 0x00000002; else nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= 0x00000000;
                }
            }

            //Slave Device INT/ERR Tab
            if (ExportNodeParam["Slave_Eport1ExtendedRegs_INT_Enable_DPErrorInt"] == "True")                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x00000001; else nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & ~0x00000001);
            // The eight INTMSK0 flags map in order to bits 0 to 7, from DPError at bit 0 to
            // NoSelfHeal at bit 7. Each flag is written both ways, so the export fully decides the
            // low byte of INTMSK0. For example, with only SRF and FSC "True", the low byte is 0x02
            // | 0x40 = 0x42.
            if (ExportNodeParam["Slave_Eport1ExtendedRegs_INT_Enable_SRFErrorInt"] == "True")                   nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x00000002; else nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & ~0x00000002);
            if (ExportNodeParam["Slave_Eport1ExtendedRegs_INT_Enable_SPErrorInt"] == "True")                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x00000004; else nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & ~0x00000004);
            if (ExportNodeParam["Slave_Eport1ExtendedRegs_INT_Enable_BCErrorInt"] == "True")                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x00000008; else nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & ~0x00000008);

            if (ExportNodeParam["Slave_Eport1ExtendedRegs_INT_Enable_RecoveryFSMErrorInt"] == "True")           nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x00000010; else nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & ~0x00000010);
            if (ExportNodeParam["Slave_Eport1ExtendedRegs_INT_Enable_RSFErrorInt"] == "True")                   nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x00000020; else nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & ~0x00000020);
            if (ExportNodeParam["Slave_Eport1ExtendedRegs_INT_Enable_FSCErrorInt"] == "True")                   nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x00000040; else nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & ~0x00000040);
            if (ExportNodeParam["Slave_Eport1ExtendedRegs_INT_Enable_NoSelfHealInt"] == "True")                 nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x00000080; else nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & ~0x00000080);

            // INTMSK1 follows the same pattern, from I2C error at bit 0 to beacon detect at bit 7.
            // With all eight "True", the low byte becomes 0xFF.
            if (ExportNodeParam["Slave_Eport1ExtendedRegs_INT_Enable_I2CErrorInt"] == "True")                   nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x00000001; else nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & ~0x00000001);
            if (ExportNodeParam["Slave_Eport1ExtendedRegs_INT_Enable_I2SErrorInt"] == "True")                   nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x00000002; else nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & ~0x00000002);
            if (ExportNodeParam["Slave_Eport1ExtendedRegs_INT_Enable_WuFromNeighborInt"] == "True")             nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x00000004; else nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & ~0x00000004);
            if (ExportNodeParam["Slave_Eport1ExtendedRegs_INT_Enable_WuFromSelfInt"] == "True")                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x00000008; else nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & ~0x00000008);
            if (ExportNodeParam["Slave_Eport1ExtendedRegs_INT_Enable_DiscoveryDoneInt"] == "True")              nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x00000010; else nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & ~0x00000010);
            if (ExportNodeParam["Slave_Eport1ExtendedRegs_INT_Enable_BeaconingErrorInt"] == "True")             nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x00000020; else nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & ~0x00000020);
            if (ExportNodeParam["Slave_Eport1ExtendedRegs_INT_Enable_BeaconStartInt"] == "True")               nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x00000040; else nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & ~0x00000040);
            if (ExportNodeParam["Slave_Eport1ExtendedRegs_INT_Enable_BeaconDetectInt"] == "True")               nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x00000080; else nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & ~0x00000080);

            // These three tables simply hold 1 << i for i from 0 to 7.
            UInt32[] adi_tmpCalc = new UInt32[8];
            UInt32[] adi_tmpCalc1 = new UInt32[8];
            UInt32[] adi_tmpCalc2 = new UInt32[8];
            // Working copies of the eight GPIOD mask registers, so the nested loop below can index
            // them by i.
            UInt16[] adi_DigIOFuncMask = new UInt16[8];
            adi_tmpCalc[0] = 0x0001;
            adi_tmpCalc[1] = 0x0002;
            adi_tmpCalc[2] = 0x0004;
            adi_tmpCalc[3] = 0x0008;
            adi_tmpCalc[4] = 0x0010;
            adi_tmpCalc[5] = 0x0020;
            adi_tmpCalc[6] = 0x0040;
            adi_tmpCalc[7] = 0x0080;
            adi_tmpCalc1[0] = 0x0001;
            adi_tmpCalc1[1] = 0x0002;
            adi_tmpCalc1[2] = 0x0004;
            adi_tmpCalc1[3] = 0x0008;
            adi_tmpCalc1[4] = 0x0010;
            adi_tmpCalc1[5] = 0x0020;
            adi_tmpCalc1[6] = 0x0040;
            adi_tmpCalc1[7] = 0x0080;
            adi_tmpCalc2[0] = 0x0001;
            adi_tmpCalc2[1] = 0x0002;
            adi_tmpCalc2[2] = 0x0004;
            adi_tmpCalc2[3] = 0x0008;
            adi_tmpCalc2[4] = 0x0010;
            adi_tmpCalc2[5] = 0x0020;
            adi_tmpCalc2[6] = 0x0040;
            adi_tmpCalc2[7] = 0x0080;
            // Seeding from the registers keeps bits 8 to 15, which the loop never writes.
            adi_DigIOFuncMask[0] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK;
            adi_DigIOFuncMask[1] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK;
            adi_DigIOFuncMask[2] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK;
            adi_DigIOFuncMask[3] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK;
            adi_DigIOFuncMask[4] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK;
            adi_DigIOFuncMask[5] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK;
            adi_DigIOFuncMask[6] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK;
            adi_DigIOFuncMask[7] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK;

            // For each digital IO i, the enable and invert bits are taken from keys i, and mask i
            // is built from the eight disable-function keys j.
            for (int i = 0; i < 8; i++)
            {
                // GPIODEN bit i comes from key GPIODi. For example, GPIOD3 "True" sets 0x08.
                // Clearing casts the table value to UInt16 before the complement, and the result
                // is cast back to 16 bits after the AND.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_ExtIO_GPIOD" + i] == "True")
                    nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN |= (UInt16)adi_tmpCalc[i];
                else
                    nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN = (UInt16)(nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN & ~(UInt16)adi_tmpCalc[i]);
                // The invert bit uses the separate table adi_tmpCalc1, which holds the same
                // values, so it is again bit i, here of GPIODINV.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_ExtIO_GPIOD" + i + "InterruptInvert"] == "True")
                    nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV |= (UInt16)adi_tmpCalc1[i];
                else
                    nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV = (UInt16)(nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV & ~(UInt16)adi_tmpCalc1[i]);
                for (int j = 0; j < 8; j++)
                {
                    // Bit j of mask i comes from key Gpio{i}DisableFunction{j} under the
                    // CustomIDTab prefix, so all 64 such keys must exist. For example,
                    // Gpio2DisableFunction5 "True" sets 0x20 in GPIOD2MSK, and any other text
                    // clears it.
                    if (ExportNodeParam["Slave_Eport1ExtendedRegs_CustomIDTab_Gpio" + i + "DisableFunction" + j] == "True")
                        adi_DigIOFuncMask[i] |= (UInt16)adi_tmpCalc2[j];
                    else
                        adi_DigIOFuncMask[i] = (UInt16)(adi_DigIOFuncMask[i] & ~(UInt16)adi_tmpCalc2[j]);
                }
            }

            // The array holds copies, so each mask reaches its register only through these eight
            // assignments.
            nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK = adi_DigIOFuncMask[0];
            nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK = adi_DigIOFuncMask[1];
            nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK = adi_DigIOFuncMask[2];
            nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK = adi_DigIOFuncMask[3];
            nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK = adi_DigIOFuncMask[4];
            nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK = adi_DigIOFuncMask[5];
            nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK = adi_DigIOFuncMask[6];
            nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK = adi_DigIOFuncMask[7];

                // This clears the low four divider bits of the second clock config before the
                // divider is OR-ed in below.
                nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = (UInt16)(nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & ~0x0F);
                // CLK1CFG bit 5 is set only by "Output", and "Input" or any other text clears it.
                // Bit 7, which LC2 decided earlier, is not changed by any of these clock steps.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_ExtIO_CLK1CFGOutputOrInput"] == "Output")
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG |= 0x20;
                else
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG = (UInt16)(nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & ~0x20);
                // The divider field is (speed / 2) - 1, with the division done first. For example,
                // a speed of 8 gives 8 / 2 - 1 = 3, and a speed of 2 gives 0. The value is OR-ed
                // in, so the low bits must already be clear for the result to be exact.
                nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG |= (UInt16)((Convert.ToUInt32(ExportNodeParam["Slave_Eport1ExtendedRegs_ExtIO_CLK1CFGOutputClockSpeed"])/2)-1);
                // Bit 6 enables the free-running CLK1 output and is set only by "True". Because it
                // is written after the divider OR, this step has the final say on bit 6.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_ExtIO_CLK1_EnableFreeClk"] == "True")
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG |= 0x40;
                else
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG = (UInt16)(nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & ~0x40);

                // CLK2 repeats the CLK1 steps. Its low four bits were cleared before CLK1 was
                // handled, so the divider OR for CLK2 starts from zero there.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_ExtIO_CLK2CFGOutputOrInput"] == "Output")            
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= 0x20;
                else
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = (UInt16)(nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & ~0x20);

                // The same divider rule applies here. For example, a speed of 16 gives 16 / 2 - 1
                // = 7. The low four bits of this register were cleared above, so the OR sets
                // exactly the divider value.
                nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= (UInt16)((Convert.ToUInt32(ExportNodeParam["Slave_Eport1ExtendedRegs_ExtIO_CLK2CFGOutputClockSpeed"])/2)-1);

                // Bit 6 of CLK2CFG follows its own free-clock key, in the same way as CLK1.
                if (ExportNodeParam["Slave_Eport1ExtendedRegs_ExtIO_CLK2_EnableFreeClk"] == "True")
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= 0x40;
                else
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = (UInt16)(nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & ~0x40);


            // SWCTL is assigned whole, and only for the listed parts. Other parts keep the default
            // from the new properties object.
            if (adi_slave_partnumber == "ADAU4590" || adi_slave_partnumber == "ADAU4595I" || adi_slave_partnumber == "ADAU4598" || adi_slave_partnumber == "ADAU4596")
                nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL = UInt16.Parse(ExportNodeParam["Slave_Eport1ExtendedRegs_TestMode_SoftwaveControlRegReg"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            // The test-mode registers from here to the mailbox controls are read for every part,
            // except I2STEST, and are assigned whole, each from hex text with the two-character
            // prefix dropped.
            nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE = UInt16.Parse(ExportNodeParam["Slave_Eport1ExtendedRegs_TestMode_PRBSControl"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oProperties.nINTRegister.nREG_A2B_BECCTL = UInt16.Parse(ExportNodeParam["Slave_Eport1ExtendedRegs_TestMode_BEControl"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT = UInt16.Parse(ExportNodeParam["Slave_Eport1ExtendedRegs_TestMode_ERRMGMTControl"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = UInt16.Parse(ExportNodeParam["Slave_Eport1ExtendedRegs_TestMode_PLLControl"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // I2STEST is written only for the same three parts that run the I2S/TDM block above.
            if (adi_slave_partnumber == "ADAU4590" || adi_slave_partnumber == "ADAU4590I" || adi_slave_partnumber == "ADAU4596")
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST = UInt16.Parse(ExportNodeParam["Slave_Eport1ExtendedRegs_TestMode_I2STESTControl"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oProperties.nINTRegister.nREG_A2B_GENERR = UInt16.Parse(ExportNodeParam["Slave_Eport1ExtendedRegs_TestMode_GENERRControl"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oProperties.nINTRegister.nREG_A2B_RAISE = UInt16.Parse(ExportNodeParam["Slave_Eport1ExtendedRegs_TestMode_RAISEControl"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oProperties.nCTLRegister.nREG_AD242X0_BMMCFG = UInt16.Parse(ExportNodeParam["Slave_Eport1ExtendedRegs_TestMode_BMMControl"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG = UInt16.Parse(ExportNodeParam["Slave_Eport1ExtendedRegs_TestMode_SuspendTimeoutControl"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0CTL = UInt16.Parse(ExportNodeParam["Slave_Eport1ExtendedRegs_TestMode_Mailbox0Control"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1CTL = UInt16.Parse(ExportNodeParam["Slave_Eport1ExtendedRegs_TestMode_Mailbox1Control"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // The two TX tuning registers use the same part list as the second PDM control
            // register.
            if (adi_slave_partnumber == "ADAU4596" || adi_slave_partnumber == "ADAU4598" || adi_slave_partnumber == "AD2410MTR" || adi_slave_partnumber == "AD2410RMTR")
            {
                nNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL = UInt16.Parse(ExportNodeParam["Slave_Eport1ExtendedRegs_TestMode_TXATuningControl"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL = UInt16.Parse(ExportNodeParam["Slave_Eport1ExtendedRegs_TestMode_TXBTuningControl"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }

            //Slave I2C Connected To Master Tab:
            UInt16 adi_nConnectedTocount = UInt16.Parse(ExportNodeParam["Slave_Eport1TabConnectedI2C_ConnectedToCount"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // The count is stored on the node before the loop runs, so nConnectedToCount holds the
            // exported count even if a later device entry throws.
            nNode.nConnectedToCount = adi_nConnectedTocount;
            // The count read from the export drives indexing into nConnectedTo. A count larger
            // than that array makes the loop throw partway through, leaving earlier devices
            // filled.
            for (int i = 0; i < nNode.nConnectedToCount; i++)
            {
                // Device i reads keys with i in the middle, such as
                // "Slave_Eport1TabConnectedI2C_0devifinuse_name". The in-use and pin flags are
                // stored as the bytes 1 or 0, and only the exact text "True" gives 1.
                if (ExportNodeParam["Slave_Eport1TabConnectedI2C_" + i + "devifinuse_name"] == "True") nNode.nConnectedTo[i].bI2CInterfaceInUse = 1; else nNode.nConnectedTo[i].bI2CInterfaceInUse = 0;
                // Each device's I2C address is hex with the two-character prefix, parsed into 16
                // bits without any range check.
                nNode.nConnectedTo[i].nI2CAddress = UInt16.Parse(ExportNodeParam["Slave_Eport1TabConnectedI2C_" + i + "devifaddress_name"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                // Type names are matched exactly. Any text outside the five listed names selects
                // the generic I2C device type.
                if (ExportNodeParam["Slave_Eport1TabConnectedI2C_" + i + "deviftype_name"] == "A2B_AUDIO_SOURCE")
                    nNode.nConnectedTo[i].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE;
                else if (ExportNodeParam["Slave_Eport1TabConnectedI2C_" + i + "deviftype_name"] == "A2B_AUDIO_SINK")
                    nNode.nConnectedTo[i].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SINK;
                else if (ExportNodeParam["Slave_Eport1TabConnectedI2C_" + i + "deviftype_name"] == "A2B_AUDIO_UNKNOWN")
                    nNode.nConnectedTo[i].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_UNKNOWN;
                else if (ExportNodeParam["Slave_Eport1TabConnectedI2C_" + i + "deviftype_name"] == "A2B_AUDIO_SOURCE_SINK")
                    nNode.nConnectedTo[i].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE_SINK;
                else if (ExportNodeParam["Slave_Eport1TabConnectedI2C_" + i + "deviftype_name"] == "A2B_AUDIO_HOST")
                    nNode.nConnectedTo[i].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_HOST;
                else
                    nNode.nConnectedTo[i].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_GENERIC_I2C_DEVICE;

                // The four pin-use flags are independent, so any combination of TX0, RX0, TX1 and
                // RX1 can be marked in use.
                nNode.nConnectedTo[i].bTx0PinInUse = ExportNodeParam["Slave_Eport1TabConnectedI2C_" + i + "cin_tx_name"] == "True" ? (byte)1 : (byte)0;
                nNode.nConnectedTo[i].bRx0PinInUse = ExportNodeParam["Slave_Eport1TabConnectedI2C_" + i + "cin_rx_name"] == "True" ? (byte)1 : (byte)0;
                nNode.nConnectedTo[i].bTx1PinInUse = ExportNodeParam["Slave_Eport1TabConnectedI2C_" + i + "cin_tx1_name"] == "True" ? (byte)1 : (byte)0;
                nNode.nConnectedTo[i].bRx1PinInUse = ExportNodeParam["Slave_Eport1TabConnectedI2C_" + i + "cin_rx1_name"] == "True" ? (byte)1 : (byte)0;

                // Channel counts for the first TX/RX pair come from the i2s keys, and those for
                // the second pair from the tdm keys. Each count is hex with the prefix dropped.
                nNode.nConnectedTo[i].nNumLocalTx0Chnls = UInt16.Parse(ExportNodeParam["Slave_Eport1TabConnectedI2C_" + i + "i2slocchntx_name"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.nConnectedTo[i].nNumLocalRx0Chnls = UInt16.Parse(ExportNodeParam["Slave_Eport1TabConnectedI2C_" + i + "i2slocchnrx_name"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.nConnectedTo[i].nNumLocalTx1Chnls = UInt16.Parse(ExportNodeParam["Slave_Eport1TabConnectedI2C_" + i + "tdmlocchntx_name"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.nConnectedTo[i].nNumLocalRx1Chnls = UInt16.Parse(ExportNodeParam["Slave_Eport1TabConnectedI2C_" + i + "tdmlocchnrx_name"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                // This is true only for the exact string "True".
                nNode.nConnectedTo[i].bProgDuringDiscovery = ((ExportNodeParam["Slave_Eport1TabConnectedI2C_" + i + "i2cinitcrequest_name"] == "True") ? 1 : 0) != 0;
                // The programming file name is read whenever the request value is anything other
                // than "False". In that case the file-name key must exist.
                nNode.nConnectedTo[i].sProgrammingFile = ExportNodeParam["Slave_Eport1TabConnectedI2C_" + i + "i2cinitcrequest_name"] == "False" ? "" : ExportNodeParam["Slave_Eport1TabConnectedI2C_" + i + "i2cinitcfileName_name"];
            }
        

            // Stream data is read only when the source count key is present. Without it, all
            // stream lists and slot-index maps keep whatever they held before.
            if (ExportNodeParam.ContainsKey("Slave_Eport1TabSourceStreams_SourceStreamCount"))
            {
                // The stream counts are parsed as hex with no prefix stripped, unlike the register
                // fields, so a value such as "10" means sixteen.
                UInt16 nSrcStreamCnt = UInt16.Parse(ExportNodeParam["Slave_Eport1TabSourceStreams_SourceStreamCount"], System.Globalization.NumberStyles.AllowHexSpecifier);
                // All four containers are cleared before the loop, so entries from an earlier
                // import do not mix with the new ones.
                nNode.DwnSourceStreamList.Clear();
                nNode.UpSourceStreamList.Clear();
                nNode.DwnContributeSlotIndexByName.Clear();
                nNode.UpContributeSlotIndexByName.Clear();
                // Each entry is parsed in its own try block, so a missing key or a malformed
                // number skips only that direction of that entry. Entries already added stay in
                // place. An entry is stored only when its direction matches. A stream name that is
                // already in the slot-index map makes Add throw, and that throw is swallowed here
                // too.
                for (int chan = 0; chan < nSrcStreamCnt; chan++)
                {
                    // The downstream half of entry chan and the upstream half below sit in
                    // separate try blocks, so a failure in one does not stop the other.
                    try
                    {
                        RALDAREN_A2B_STREAM streamInfo = new RALDAREN_A2B_STREAM();
                        // Stream fields are parsed as decimal Int32 with the default style, unlike
                        // the hex counts, so a value such as "0x10" throws and skips this half of
                        // the entry.
                        streamInfo.StreamID = Int32.Parse(ExportNodeParam["Slave_Eport1TabSourceStreams_Dwn" + chan + "StreamID_name"]);
                        streamInfo.StreamName = ExportNodeParam["Slave_Eport1TabSourceStreams_Dwn" + chan + "Name_name"];
                        streamInfo.nNumCh = Int32.Parse(ExportNodeParam["Slave_Eport1TabSourceStreams_Dwn" + chan + "L_name"]);
                        streamInfo.nNumSlots = Int32.Parse(ExportNodeParam["Slave_Eport1TabSourceStreams_Dwn" + chan + "Y_name"]);
                        streamInfo.nWidth = Int32.Parse(ExportNodeParam["Slave_Eport1TabSourceStreams_Dwn" + chan + "X_name"]);
                        streamInfo.SamplingRate = Int32.Parse(ExportNodeParam["Slave_Eport1TabSourceStreams_Dwn" + chan + "SR_name"]);
                        streamInfo.nChnSkip = Int32.Parse(ExportNodeParam["Slave_Eport1TabSourceStreams_Dwn" + chan + "N_name"]);
                        // Only a downstream entry marked "SRC" is kept. With any other direction
                        // text, the parsed stream is dropped and its slot-index key is never read.
                        if (ExportNodeParam["Slave_Eport1TabSourceStreams_Dwn" + chan + "Dir_name"] == "SRC")
                        {
                            int index = Int32.Parse(ExportNodeParam["Slave_Eport1TabSourceStreams_Dwn" + chan + "SlotIndex_name"]);
                            // The stream goes into the list before the map. If the map Add throws
                            // on a repeated name, the list keeps the entry but the map keeps only
                            // the earlier index for that name.
                            nNode.DwnSourceStreamList.Add(streamInfo);
                            nNode.DwnContributeSlotIndexByName.Add(streamInfo.StreamName, index);
                        }
                    }
                    catch (Exception ) { }
                    try
                    {
                        RALDAREN_A2B_STREAM streamInfo = new RALDAREN_A2B_STREAM();
                        streamInfo.StreamID = Int32.Parse(ExportNodeParam["Slave_Eport1TabSourceStreams_Up" + chan + "StreamID_name"]);
                        streamInfo.StreamName = ExportNodeParam["Slave_Eport1TabSourceStreams_Up" + chan + "Name_name"];
                        streamInfo.nNumCh = Int32.Parse(ExportNodeParam["Slave_Eport1TabSourceStreams_Up" + chan + "L_name"]);
                        streamInfo.nNumSlots = Int32.Parse(ExportNodeParam["Slave_Eport1TabSourceStreams_Up" + chan + "Y_name"]);
                        streamInfo.nWidth = Int32.Parse(ExportNodeParam["Slave_Eport1TabSourceStreams_Up" + chan + "X_name"]);
                        streamInfo.SamplingRate = Int32.Parse(ExportNodeParam["Slave_Eport1TabSourceStreams_Up" + chan + "SR_name"]);
                        streamInfo.nChnSkip = Int32.Parse(ExportNodeParam["Slave_Eport1TabSourceStreams_Up" + chan + "N_name"]);

                        // An upstream entry here is kept only when marked "SNK". The upstream
                        // halves of the sink and pass-through loops use the same rule.
                        if (ExportNodeParam["Slave_Eport1TabSourceStreams_Up" + chan + "Dir_name"] == "SNK")
                        {
                            int index = Int32.Parse(ExportNodeParam["Slave_Eport1TabSourceStreams_Up" + chan + "SlotIndex_name"]);
                            nNode.UpSourceStreamList.Add(streamInfo);
                            nNode.UpContributeSlotIndexByName.Add(streamInfo.StreamName, index);
                        }
                    }
                    catch (Exception ) { }
                }
                // The sink count is read without a presence check, so this key must exist whenever
                // the source count key does. A missing key throws outside every try block and ends
                // the import.
                UInt16 nSnkStreamCnt = UInt16.Parse(ExportNodeParam["Slave_Eport1TabSinkStreams_SinkStreamCount"], System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.DwnSinkStreamList.Clear();
                nNode.UpSinkStreamList.Clear();
                nNode.DwnConsumeSlotIndexByName.Clear();
                nNode.UpConsumeSlotIndexByName.Clear();
                // Sink entries follow the source loop's per-entry try pattern, using the
                // SinkStreams keys and the consume slot-index maps.
                for (int chan = 0; chan < nSnkStreamCnt; chan++)
                {
                    try
                    {

                        RALDAREN_A2B_STREAM streamInfo = new RALDAREN_A2B_STREAM();
                        streamInfo.StreamID = Int32.Parse(ExportNodeParam["Slave_Eport1TabSinkStreams_Dwn" + chan + "StreamID_name"]);
                        streamInfo.StreamName = ExportNodeParam["Slave_Eport1TabSinkStreams_Dwn" + chan + "Name_name"];
                        streamInfo.nNumCh = Int32.Parse(ExportNodeParam["Slave_Eport1TabSinkStreams_Dwn" + chan + "L_name"]);
                        streamInfo.nNumSlots = Int32.Parse(ExportNodeParam["Slave_Eport1TabSinkStreams_Dwn" + chan + "Y_name"]);
                        streamInfo.nWidth = Int32.Parse(ExportNodeParam["Slave_Eport1TabSinkStreams_Dwn" + chan + "X_name"]);
                        streamInfo.SamplingRate = Int32.Parse(ExportNodeParam["Slave_Eport1TabSinkStreams_Dwn" + chan + "SR_name"]);
                        streamInfo.nChnSkip = Int32.Parse(ExportNodeParam["Slave_Eport1TabSinkStreams_Dwn" + chan + "N_name"]);
                        // As in the source loop, downstream sink entries are kept only when marked
                        // "SRC", and upstream ones only when marked "SNK".
                        if (ExportNodeParam["Slave_Eport1TabSinkStreams_Dwn" + chan + "Dir_name"] == "SRC")
                        {
                            int index = Int32.Parse(ExportNodeParam["Slave_Eport1TabSinkStreams_Dwn" + chan + "SlotIndex_name"]);
                            nNode.DwnSinkStreamList.Add(streamInfo);
                            // A repeated stream name makes this Add throw after the list Add, with
                            // the same result as in the source loop.
                            nNode.DwnConsumeSlotIndexByName.Add(streamInfo.StreamName, index);
                        }
                    }
                    catch (Exception ) { }
                    try
                    {
                        RALDAREN_A2B_STREAM streamInfo = new RALDAREN_A2B_STREAM();
                        streamInfo.StreamID = Int32.Parse(ExportNodeParam["Slave_Eport1TabSinkStreams_Up" + chan + "StreamID_name"]);
                        streamInfo.StreamName = ExportNodeParam["Slave_Eport1TabSinkStreams_Up" + chan + "Name_name"];
                        streamInfo.nNumCh = Int32.Parse(ExportNodeParam["Slave_Eport1TabSinkStreams_Up" + chan + "L_name"]);
                        streamInfo.nNumSlots = Int32.Parse(ExportNodeParam["Slave_Eport1TabSinkStreams_Up" + chan + "Y_name"]);
                        streamInfo.nWidth = Int32.Parse(ExportNodeParam["Slave_Eport1TabSinkStreams_Up" + chan + "X_name"]);
                        streamInfo.SamplingRate = Int32.Parse(ExportNodeParam["Slave_Eport1TabSinkStreams_Up" + chan + "SR_name"]);
                        streamInfo.nChnSkip = Int32.Parse(ExportNodeParam["Slave_Eport1TabSinkStreams_Up" + chan + "N_name"]);

                        if (ExportNodeParam["Slave_Eport1TabSinkStreams_Up" + chan + "Dir_name"] == "SNK")
                        {
                            int index = Int32.Parse(ExportNodeParam["Slave_Eport1TabSinkStreams_Up" + chan + "SlotIndex_name"]);
                            nNode.UpSinkStreamList.Add(streamInfo);
                            nNode.UpConsumeSlotIndexByName.Add(streamInfo.StreamName, index);
                        }
                    }
                    catch (Exception ) { }
                }

                // Like the sink count, the pass-through count must exist whenever the source count
                // key does, and it is hex without a prefix, so "A" gives ten entries.
                UInt16 nPassthroughStreamCnt = UInt16.Parse(ExportNodeParam["Slave_Eport1TabPassThroughStreams_PassThruStreamCount"], System.Globalization.NumberStyles.AllowHexSpecifier);
                // These pass-through lists and maps are cleared before they are filled.
                nNode.PassDNStreamList.Clear();
                nNode.PassUPStreamList.Clear();
                nNode.PassDwnSlotIndexByName.Clear();
                nNode.PassUpSlotIndexByName.Clear();
                // Each pass-through entry fills the PassDN or PassUP list and its slot-index map,
                // following the same direction rules.
                for (int chan = 0; chan < nPassthroughStreamCnt; chan++)
                {
                    try
                    {
                        RALDAREN_A2B_STREAM streamInfo = new RALDAREN_A2B_STREAM();
                        streamInfo.StreamID = Int32.Parse(ExportNodeParam["Slave_Eport1TabPassThroughStreams_Dwn" + chan + "StreamID_name"]);
                        streamInfo.StreamName = ExportNodeParam["Slave_Eport1TabPassThroughStreams_Dwn" + chan + "Name_name"];
                        streamInfo.nNumCh = Int32.Parse(ExportNodeParam["Slave_Eport1TabPassThroughStreams_Dwn" + chan + "L_name"]);
                        streamInfo.nNumSlots = Int32.Parse(ExportNodeParam["Slave_Eport1TabPassThroughStreams_Dwn" + chan + "Y_name"]);
                        streamInfo.nWidth = Int32.Parse(ExportNodeParam["Slave_Eport1TabPassThroughStreams_Dwn" + chan + "X_name"]);
                        streamInfo.SamplingRate = Int32.Parse(ExportNodeParam["Slave_Eport1TabPassThroughStreams_Dwn" + chan + "SR_name"]);
                        streamInfo.nChnSkip = Int32.Parse(ExportNodeParam["Slave_Eport1TabPassThroughStreams_Dwn" + chan + "N_name"]);
                        // Downstream pass-through entries need "SRC", and the upstream ones below
                        // need "SNK".
                        if (ExportNodeParam["Slave_Eport1TabPassThroughStreams_Dwn" + chan + "Dir_name"] == "SRC")
                        {
                            int index = Int32.Parse(ExportNodeParam["Slave_Eport1TabPassThroughStreams_Dwn" + chan + "SlotIndex_name"]);
                            nNode.PassDNStreamList.Add(streamInfo);
                            nNode.PassDwnSlotIndexByName.Add(streamInfo.StreamName, index);
                        }
                    }
                    catch (Exception ) { }
                    try
                    {
                        RALDAREN_A2B_STREAM streamInfo = new RALDAREN_A2B_STREAM();
                        streamInfo.StreamID = Int32.Parse(ExportNodeParam["Slave_Eport1TabPassThroughStreams_Up" + chan + "StreamID_name"]);
                        streamInfo.StreamName = ExportNodeParam["Slave_Eport1TabPassThroughStreams_Up" + chan + "Name_name"];
                        streamInfo.nNumCh = Int32.Parse(ExportNodeParam["Slave_Eport1TabPassThroughStreams_Up" + chan + "L_name"]);
                        streamInfo.nNumSlots = Int32.Parse(ExportNodeParam["Slave_Eport1TabPassThroughStreams_Up" + chan + "Y_name"]);
                        streamInfo.nWidth = Int32.Parse(ExportNodeParam["Slave_Eport1TabPassThroughStreams_Up" + chan + "X_name"]);
                        streamInfo.SamplingRate = Int32.Parse(ExportNodeParam["Slave_Eport1TabPassThroughStreams_Up" + chan + "SR_name"]);
                        streamInfo.nChnSkip = Int32.Parse(ExportNodeParam["Slave_Eport1TabPassThroughStreams_Up" + chan + "N_name"]);
                        // This is the last step of the method. The pass-through lists are the only
                        // node containers filled after the sink lists, and they use the same
                        // swallow-on-failure rule.
                        if (ExportNodeParam["Slave_Eport1TabPassThroughStreams_Up" + chan + "Dir_name"] == "SNK")
                        {
                            int index = Int32.Parse(ExportNodeParam["Slave_Eport1TabPassThroughStreams_Up" + chan + "SlotIndex_name"]);
                            nNode.PassUPStreamList.Add(streamInfo);
                            nNode.PassUpSlotIndexByName.Add(streamInfo.StreamName, index);
                        }
                    }
                    catch (Exception ) { }

                }
            }

        }
        #endregion
    }
}
