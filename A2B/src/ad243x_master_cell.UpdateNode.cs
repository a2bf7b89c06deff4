/*
 * Fills one node's register settings and custom node ID record from a dictionary of exported
 * parameter strings. UpdateMasterNode first gives the node a new properties object. It then parses
 * the "0x"-prefixed hex entries straight into ID, control, error and test registers. Text options
 * such as "Enable", "On", "Input", "Output" or "Negative" become single bits that are set or
 * cleared in the I2S, PLL, pin I/O, interrupt mask, GPIOD and clock configuration registers. A
 * helper in ExportImportUtility then runs on the same dictionary and node. Any exception stops the
 * import and is reported in a message box, and the method returns 1 either way.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Analog.BaseLib.Cell;
using Analog.Data;
using Analog.Logging;
using A2B.NodeProperties;
using System.Text;


namespace A2B
{
    public partial class ad243x_master_cell : ad242x_master_cell
    {
        /// <summary>
        /// Reads a fixed set of keys from ExportNodeParam with the indexer, so each key must be
        /// present. A missing key throws KeyNotFoundException, and a malformed value throws
        /// FormatException or OverflowException. Either exception jumps to the catch block below,
        /// and every field written before that point keeps its new value. Most register fields are
        /// changed with |= or &amp;=, so they depend on the values the new properties object starts
        /// with. The fields assigned outright near the end replace whatever the earlier steps left
        /// in them.
        /// </summary>
        public static int UpdateMasterNode(Dictionary<string, string> ExportNodeParam, ref ADI_A2B_NODE nNode)
        {
            // A fresh properties object replaces any earlier one, so the bit operations below
            // build on the constructor's starting values and not on settings from a previous
            // import.
            nNode.oProperties = new RALDAREN_A2B_NODE_PROPERTIES();
            try
            {
                string sTmpChipName = nNode.ePartNum.ToString();

                // Substring(2) drops the first two characters, and AllowHexSpecifier then reads
                // the rest as bare hex digits. For example, "0x00AD" becomes "00AD", which parses
                // to 173. A value without a two-character prefix would lose two of its own digits,
                // and a string shorter than two characters throws.
                nNode.oProperties.nIDRegister.nREG_A2B_VENDOR = UInt16.Parse(ExportNodeParam["ID0"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.oProperties.nIDRegister.nREG_A2B_VERSION = UInt16.Parse(ExportNodeParam["ID1"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = UInt16.Parse(ExportNodeParam["ID2"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY = UInt16.Parse(ExportNodeParam["ID3"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                // The converted value is negated, so bIgnoreNodeAuthentication is the opposite of
                // what the conversion of IgnoreAuthenticationVendorID yields, while
                // EnableCustomNodeID on the next line is taken as-is.
                nNode.bIgnoreNodeAuthentication = !(Convert.ToBoolean(AD2410.function_ReverseEnableDisable(ExportNodeParam["IgnoreAuthenticationVendorID"])));
                nNode.oCustomNodeID.bEnableNodeId = Convert.ToBoolean(AD2410.function_ReverseEnableDisable(ExportNodeParam["EnableCustomNodeID"]));
                nNode.oCustomNodeID.nMemDevAddr = Byte.Parse(ExportNodeParam["MemoryDevAddr"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                // This flag chooses how CustomNodeIDValue is turned into bytes in the branch
                // below.
                nNode.oCustomNodeID.bStringNodeId = Convert.ToBoolean(AD2410.function_CustIDFormat(ExportNodeParam["CustomNodeIDFormat"]));

                if (nNode.oCustomNodeID.bStringNodeId)
                {
                    // In string format each character becomes one ASCII byte, so "AB" gives {
                    // 0x41, 0x42 }. Characters outside ASCII become '?' bytes under
                    // Encoding.ASCII.
                    nNode.oCustomNodeID.NodeId = Encoding.ASCII.GetBytes(ExportNodeParam["CustomNodeIDValue"]);
                }
                else
                {
                    // When the string format flag is false, the text is handed to
                    // StringToByteArray instead of being taken character by character.
                    nNode.oCustomNodeID.NodeId = zaltemex42xnodeproperties_win.StringToByteArray(ExportNodeParam["CustomNodeIDValue"]);
                }

                // The ID length is read from its own hex entry and is not derived from the byte
                // count of NodeId set above.
                nNode.oCustomNodeID.nNodeIdLen = int.Parse(ExportNodeParam["ActualNodeIDLength"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.oCustomNodeID.nMemDevAddrWidth = int.Parse(ExportNodeParam["MemoryDevAddrWidth"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.oCustomNodeID.nMemAddr = UInt32.Parse(ExportNodeParam["MemoryAddress"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.oCustomNodeID.nMaxTimeOut = int.Parse(ExportNodeParam["TimeOut"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.oCustomNodeID.nRetryCnt = int.Parse(ExportNodeParam["RetryCount"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                // The three ResponderNodeId checks are independent, so at most one of
                // bReadFromMem, bReadFromGpio and bReadFromMailbox ends true. Any other text
                // leaves all three false.
                if (ExportNodeParam["ResponderNodeId"] == "From Memory")
                {
                    nNode.oCustomNodeID.bReadFromMem = true;
                }
                else
                {
                    nNode.oCustomNodeID.bReadFromMem = false;

                }

                if (ExportNodeParam["ResponderNodeId"] == "From GPIO")
                {
                    nNode.oCustomNodeID.bReadFromGpio= true;
                }
                else
                {
                    nNode.oCustomNodeID.bReadFromGpio = false;

                }

                // All eight header values, keys Value0Header through Value7Header, are copied
                // whatever ResponderNodeId says.
                for (int i = 0; i < 8; i++)
                {
                    nNode.oCustomNodeID.aGpioVal[i] = AD2410.function_ReverseHighLow(ExportNodeParam["Value" + i + "Header"]);

                }

                if(ExportNodeParam["ResponderNodeId"] == "From Mailbox")
                {
                    nNode.oCustomNodeID.bReadFromMailbox = true;
                }
                else
                {
                    nNode.oCustomNodeID.bReadFromMailbox = false;

                }

                // The I2SRate text picks a 3-bit code for bits 0–2 of I2SGCFG: 48→0, 96→1, 192→2,
                // 384→3, 8→4, 16→5 and 32→6. Any other text, including an empty one, falls to 7.
                // Because every branch uses |=, the field ends with exactly that code only if bits
                // 0–2 start clear. The "48" branch ORs 0 and so leaves those bits unchanged.
                if (ExportNodeParam["I2SRate"] == "48")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x00;
                
                }
                else if (ExportNodeParam["I2SRate"] == "96")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x01;
                
                }
                else if (ExportNodeParam["I2SRate"] == "192")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x02;
                
                }
                else if (ExportNodeParam["I2SRate"] == "384")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x03;
                }
                                else if (ExportNodeParam["I2SRate"] == "8")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x04;
                
                }
                else if (ExportNodeParam["I2SRate"] == "16")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x05;

                }
                else if (ExportNodeParam["I2SRate"] == "32")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x06;
                
                }
                else
                {
                   nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x07;
                
                }

                // Bit 4 of I2SGCFG is set only for "I2S_8Channel". Any other mode ORs 0, which
                // leaves bit 4 as it was.
                if (ExportNodeParam["I2S_Playback_Monitor_ChannelMode"] == "I2S_8Channel")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x10;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x00;
                }

                // The sense is inverted here: "Enable" clears bit 5 and every other value sets it.
                // The 8-bit masks used with &= throughout this method also clear bits 8–15 of
                // these UInt16 fields. For example, 0x0123 & 0xDF gives 0x0003.
                if (ExportNodeParam["RxPreemption"] == "Enable")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= 0xDF;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x20;
                }

                // Taken with the next block, which reads the same key, "Enable" leaves bit 7 of
                // I2SGCFG clear and bit 6 set. Any other value leaves bit 7 set and bit 6 clear.
                if (ExportNodeParam["I2STxPinTriState"] == "Enable")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= 0x7F;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x80;
                }

                if (ExportNodeParam["I2STxPinTriState"] == "Enable")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x40;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= 0xBF;
                }

                // "Delayed" clears bit 3 of I2SCFG, and every other value sets it.
                if (ExportNodeParam["I2SDelayMode"] == "Delayed")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xF7;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x08;
                }

                // The receive tri-state option works only on bit 7 of I2SCFG, with "Enable"
                // clearing it.
                if (ExportNodeParam["I2SRxPinTriState"] == "Enable")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0x7F;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x80;
                }

                // This block and the next read I2STxPinTriState again, and on "Enable" they set
                // bits 2 and 6 of I2SCFG. Any other value clears both bits.
                if (ExportNodeParam["I2STxPinTriState"] == "Enable")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x04;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFB;
                }

                if (ExportNodeParam["I2STxPinTriState"] == "Enable")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x40;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xBF;
                }

                // Only the low 6 bits of the parsed offset are ORed in. For example, "0x45" gives
                // 0x45 & 0x3F = 0x05. Bits 6 and 7 of the transmit offset are then set by the next
                // two blocks, while the receive offset gets only these 6 bits.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET |= (UInt16)(UInt16.Parse(ExportNodeParam["I2SRegister_0x08"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier) & ((UInt16)(0x3F)));//dont change
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET |= (UInt16)(UInt16.Parse(ExportNodeParam["I2SRegister_0x09"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier) & ((UInt16)(0x3F)));//dont change


                // On "Enable" this block and the next set bits 7 and 6 of I2STXOFFSET. Otherwise
                // both are cleared, which also clears bits 8–15.
                if (ExportNodeParam["I2STxPinTriState"] == "Enable")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET |= 0x80;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET &= 0x7F;
                }

                if (ExportNodeParam["I2STxPinTriState"] == "Enable")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET |= 0x40;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET &= 0xBF;
                }


                // In the five I2SRRCTL options "On" clears a bit and any other value sets it. The
                // bits are 0 for MapChannelLRMonitor, 6 for DisableI2STwoChRx, 1 for
                // DisableI2SGrpDelay, 4 for DisableI2SFSDelay and 5 for DisableI2SDOUTDelay.
                if (ExportNodeParam["MapChannelLRMonitor"] == "On")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL &= 0xFE;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= 0x01;
                }

                if (ExportNodeParam["DisableI2STwoChRx"] == "On")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL &= 0xBF;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= 0x40;
                }

                if (ExportNodeParam["DisableI2SGrpDelay"] == "On")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL &= 0xFD;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= 0x02;
                }

                if (ExportNodeParam["DisableI2SFSDelay"] == "On")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL &= 0xEF;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= 0x10;
                }

                if (ExportNodeParam["DisableI2SDOUTDelay"] == "On")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL &= 0xDF;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= 0x20;
                }




                // These control registers are assigned outright from their hex entries, so earlier
                // contents do not matter.
                nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = UInt16.Parse(ExportNodeParam["DiscoveryControl1"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT = UInt16.Parse(ExportNodeParam["SlotFormat"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                // "Calculated" clears bit 2 of PLLCTL, and any other value sets it.
                if (ExportNodeParam["DownSSTB"] == "Calculated")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL &= 0xFB;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x04;
                }

                // "SSCG" ORs 0 and leaves bits 0–1 as they are. "PLL ONLY" sets bit 0, and any
                // other value sets bit 1. Because these are ORs, a bit that is already set stays
                // set.
                if (ExportNodeParam["ClockMode"] == "SSCG")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x00;
                }
                else if (ExportNodeParam["ClockMode"] == "PLL ONLY")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x01;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x02;
                }

                nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = UInt16.Parse(ExportNodeParam["DiscoveryControl2"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = UInt16.Parse(ExportNodeParam["DiscoveryControl3"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                // "Enable" sets bit 1 of I2CCFG, and every other value clears it.
                if (ExportNodeParam["I2CMasterResponderMode"] == "Enable")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG |= 0x02;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG &= 0xFD;
                }



                nNode.oProperties.nCTLRegister.nREG_A2B_DATCTL = UInt16.Parse(ExportNodeParam["DataControl"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                // The SlotScheduler pin owns bit 1 (0x02) of GPIOIEN, GPIOOEN, PINTEN, PINTINV and
                // GPIODAT. Every named mode clears bit 7 of CLK1CFG. "Off" clears both enable
                // bits. A value other than "Off", "Input" or "Output" leaves all of these
                // registers untouched.
                if (ExportNodeParam["SlotScheduler"] == "Off")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xFD;
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFD;
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG &= (0x7F);
                }
                else if (ExportNodeParam["SlotScheduler"] == "Input")
                {
                    // Input mode sets the input enable and clears the output enable, so only the
                    // input path is left on.
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x02;
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFD;
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG &= (0x7F);

                    // Here "Enable" sets the PINTEN bit. For the invert option below, only
                    // "Disable" clears the PINTINV bit and any other text sets it. The same
                    // pattern repeats for each pin that follows.
                    if (ExportNodeParam["DisableSlotSchedulerInterrupt"] == "Enable")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x02;
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xFD;
                    }

                    if (ExportNodeParam["DisableSlotSchedulerInterruptInvert"] == "Disable")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= 0xFD;
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x02;
                    }

                }
                else if (ExportNodeParam["SlotScheduler"] == "Output")
                {
                    // Output mode sets the output enable and clears the input enable, and it does
                    // not touch PINTEN or PINTINV. GPIODAT bit 1 then takes the configured output
                    // level.
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x02;
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG &= (0x7F);
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xFD;

                    if (ExportNodeParam["EnableSlotSchedulerOutput"] == "Enable")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x02;
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xFD;
                    }
                }

                // The ClockPin branches mirror the slot scheduler pin on bit 2 (0x04) and clear
                // bit 7 of CLK2CFG instead of CLK1CFG.
                if (ExportNodeParam["ClockPin"] == "Off")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xFB;
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFB;
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG &= (0x7F);
                }
                else if (ExportNodeParam["ClockPin"] == "Input")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x04;
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFB;
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG &= (0x7F);

                    if (ExportNodeParam["DisableClockPinInterrupt"] == "Enable")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x04;
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xFB;
                    }

                    if (ExportNodeParam["DisableClockPinInterruptInvert"] == "Disable")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= 0xFB;
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x04;
                    }
                }
                else if (ExportNodeParam["ClockPin"] == "Output")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x04;
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG &= (0x7F);
                    if (ExportNodeParam["EnableClockPininGPIOOutput"] == "Enable")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x04;
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xFB;
                    }
                }

                // The InterruptPin branches use bit 3 (0x08) of the pin registers. Each named mode
                // also clears bit 0 of I2SCFG.
                if (ExportNodeParam["InterruptPin"] == "Off")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xF7;
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xF7;
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFE;
                }
                else if (ExportNodeParam["InterruptPin"] == "Input")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x08;
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xF7;
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFE;

                    if (ExportNodeParam["DisableInterruptPinInterrupt"] == "Enable")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x08;

                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xF7;
                    }

                    if (ExportNodeParam["DisableInterruptPinInterruptInvert"] == "Disable")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= 0xF7;
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x08;
                    }
                }
                else if (ExportNodeParam["InterruptPin"] == "Output")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x08;
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFE;
                    if (ExportNodeParam["EnableInterruptPinGPIOOutput"] == "Enable")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x08;
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xF7;
                    }
                }

                // The PDMClockPin branches use bit 4 (0x10) of the pin registers. Each named mode
                // also clears bit 1 of I2SCFG.
                if (ExportNodeParam["PDMClockPin"] == "Off")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xEF; //:16
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xEF;  //:16
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFD;  //:2 
                }
                else if (ExportNodeParam["PDMClockPin"] == "Input")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x10;  //:16
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xEF;  //:16
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFD;  //:2

                    if (ExportNodeParam["DisablePDMClockPinInterrupt"] == "Enable")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x10;
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xEF;  //:16
                    }

                    if (ExportNodeParam["DisablePDMClockPinInterruptInvert"] == "Disable")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= 0xEF;  //:16
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x10;
                    }
                }
                else if (ExportNodeParam["PDMClockPin"] == "Output")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x10;  //:16
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFD;  //:2

                    if (ExportNodeParam["EnablePDMClockPinOutput"] == "Enable")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x10;
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xEF;
                    }
                }

                //PDM Data Pin

                if (ExportNodeParam["PDMDataPin"] == "Off")
                {
                    // The PDMDataPin branches use bit 5 (0x20) and clear bit 4 of I2SCFG and bit 0
                    // of PDMCTL. PDMCTL is later assigned outright from PDMControl, which replaces
                    // whatever these clears leave in it.
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xDF; //:32
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xDF;  //:32
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xEF;  //:16
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFE;  //:1
                }
                else if (ExportNodeParam["PDMDataPin"] == "Input")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x20;  //:32
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xDF;  //:32
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xEF;  //:16
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFE;  //:1

                    if (ExportNodeParam["DisablePDMDataPinInput"] == "Enable")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x20;

                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xDF;  //:32
                    }

                    if (ExportNodeParam["PDMDataPinInterruptInvert"] == "Disable")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= 0xDF;  //:32
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x20;
                    }
                }
                else if (ExportNodeParam["PDMDataPin"] == "Output")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x20;  //:32
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xEF;  //:16
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFE;  //:1

                    if (ExportNodeParam["PDMDataPinGPIOOutput"] == "Enable")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x20;
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xDF;
                    }
                }


                //PDM Data Pin_Right Channel

                if (ExportNodeParam["PDMRightChDataPin"] == "Off")
                {
                    // The PDMRightChDataPin branches use bit 6 (0x40) and clear bit 5 of I2SCFG
                    // and bit 2 of PDMCTL. The later PDMControl assignment replaces this PDMCTL
                    // change as well.
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xBF; //:64
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xBF;  //:64
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xDF;
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFB;  //:4
                }
                else if (ExportNodeParam["PDMRightChDataPin"] == "Input")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x40;  //:64
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xBF;  //:64
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xDF;
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFB;  //:4

                    if (ExportNodeParam["DisablePDMRightChDataPinInput"] == "Enable")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x40;
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xBF;  //:64
                    }

                    if (ExportNodeParam["DisablePDMRightChDataPinInterruptInvert"] == "Disable")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= 0xBF;  //:64
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x40;
                    }
                }
                else if (ExportNodeParam["PDMRightChDataPin"] == "Output")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x40;  //:64
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xDF;
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFB;  //:4

                    if (ExportNodeParam["PDMRightChDataPinGPIOOutput"] == "Enable")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x40;
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xBF;
                    }
                }


                //PDM Power Pin

                if (ExportNodeParam["PDMPowerPin"] == "Off")
                {
                    // The PDMPowerPin branches use bit 7 (0x80). Unlike the other pins, they
                    // change only the pin I/O registers and leave I2SCFG and PDMCTL alone.
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0x7F;  // :128
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0x7F;  //:128
                }
                else if (ExportNodeParam["PDMPowerPin"] == "Input")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x80;  //:128
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0x7F;  //:128

                    if (ExportNodeParam["DisablePDMPowerPinInterrupt"] == "Enable")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x80;

                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0x7F;  //:128
                    }

                    if (ExportNodeParam["DisablePDMPowerPinInterruptInvert"] == "Disable")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= 0x7F;  //:128
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x80;
                    }
                }
                else if (ExportNodeParam["PDMPowerPin"] == "Output")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x80;  //:128

                    if (ExportNodeParam["EnablePDMPowerPinGPIOOutput"] == "Enable")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x80;
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0x7F;
                    }
                }


                // "Negative" sets a PINCFG bit and any other value clears it. The bits are 0 for
                // GPIOPolarity, 4 for GPIO6Polarity and 5 for GPIO7Polarity.
                if (ExportNodeParam["GPIOPolarity"] == "Negative")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG |= 0X01;
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG &= 0xFE;
                }

                if (ExportNodeParam["GPIO6Polarity"] == "Negative")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG |= 0X10;
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG &= 0xEF;
                }

                if (ExportNodeParam["GPIO7Polarity"] == "Negative")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG |= 0X20;
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG &= 0xDF;
                }


                // Every interrupt mask option here sets its bit on "Enable" and clears it on any
                // other text, including the keys named Disable. INTMSK0 uses bits 0–6 in the order
                // shown.
                if (ExportNodeParam["MSTInitiatedI2CI2slave"] == "Enable")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x01;
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= 0xFE;
                }

                if (ExportNodeParam["DisableStandbytoOnline"] == "Enable")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x02;
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= 0xFD;
                }

                if (ExportNodeParam["DisableDSCDoneDetected"] == "Enable")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x04;
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= 0xFB;
                }


                if (ExportNodeParam["DisableDiscoveryBeginAckReceiptNoResponse"] == "Enable")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x08;
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= 0xF7;
                }


                if (ExportNodeParam["DisableDiscoveryChangeNoResponse"] == "Enable")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x10;
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= 0xEF;
                }


                if (ExportNodeParam["DisableControlInterfaceSlaveRead"] == "Enable")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x20;
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= 0xDF;
                }

                if (ExportNodeParam["DisableControlInterfaceSlaveWrite"] == "Enable")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x40;
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= 0xBF;
                }

                // INTMSK1 uses bits 1–7 from these options, and bit 0 is left as the new
                // properties object holds it.
                if (ExportNodeParam["DisableControlInterfaceMasterRead"] == "Enable")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x02;
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= 0xFD;
                }

                if (ExportNodeParam["DisableControlinterfaceMasterWrite"] == "Enable")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x04;
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= 0xFB;
                }

                if (ExportNodeParam["DisableDiscoverySlotSchedulerSignalSlaveTimeout"] == "Enable")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x08;
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= 0xF7;
                }


                if (ExportNodeParam["DisableDiscoveryTimeoutErrorDetected"] == "Enable")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x10;
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= 0xEF;
                }

                if (ExportNodeParam["DisableHardResettoStandbyMode"] == "Enable")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x20;
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= 0xDF;
                }
                if (ExportNodeParam["DisableInterruptAcknowledgeNoResponse"] == "Enable")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x40;
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= 0xBF;
                }
                if (ExportNodeParam["DisableInterruptReceiveCRCError"] == "Enable")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x80;
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= 0x7F;
                }


                // INTMSK2 uses bits 0–3. The first block sets bit 1 and the second sets bit 0.
                if (ExportNodeParam["InterruptDetectionResult"] == "Enable")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= 0x02;
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= 0xFD;
                }

                if (ExportNodeParam["TxACKReceptionNoResponse"] == "Enable")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= 0x01;
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= 0xFE;
                }

                if (ExportNodeParam["ReceivedCRCError"] == "Enable")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= 0x04;
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= 0xFB;
                }

                if (ExportNodeParam["I2CProtocolDetectionError"] == "Enable")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= 0x08;
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= 0xF7;
                }

                // These are lookup tables for the GPIOD loop below. nBit and nPolarity are
                // identical, with entry k equal to 1 << (k + 1), so GPIO i maps to bit i. Entry j
                // of nGPIO is 1 << j.
                UInt16[] nBit = new UInt16[7];
                UInt16[] nPolarity = new UInt16[7];
                UInt16[] nGPIO = new UInt16[8];
                UInt16[] nGPIORegVal = new UInt16[7];

                nBit[0] = 0x02;
                nBit[1] = 0x04;
                nBit[2] = 0x08;
                nBit[3] = 0x10;
                nBit[4] = 0x20;
                nBit[5] = 0x40;
                nBit[6] = 0x80;

                nPolarity[0] = 0X02;
                nPolarity[1] = 0x04;
                nPolarity[2] = 0x08;
                nPolarity[3] = 0x10;
                nPolarity[4] = 0x20;
                nPolarity[5] = 0x40;
                nPolarity[6] = 0x80;

                nGPIO[0] = 0x01;
                nGPIO[1] = 0x02;
                nGPIO[2] = 0x04;
                nGPIO[3] = 0x08;
                nGPIO[4] = 0x10;
                nGPIO[5] = 0x20;
                nGPIO[6] = 0x40;
                nGPIO[7] = 0x80;

                // The seven mask registers are copied into an array so the loop can index them.
                // UInt16 is a value type, so these are copies and must be written back after the
                // loop.
                nGPIORegVal[0] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK;
                nGPIORegVal[1] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK;
                nGPIORegVal[2] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK;
                nGPIORegVal[3] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK;
                nGPIORegVal[4] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK;
                nGPIORegVal[5] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK;
                nGPIORegVal[6] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK;

                // The loop runs for GPIO 1 through 7, so bit 0 of GPIODEN and GPIODINV is never
                // changed here. For example, when i = 3, "DirectionInputOutput3" == "Enable" sets
                // 0x08 in GPIODEN and "OutputPolarity3Enable" controls 0x08 in GPIODINV.
                for (int i = 1; i < 8; i++)
                {
                    if (ExportNodeParam["DirectionInputOutput" + i] == "Enable")
                    {
                        nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN |= nBit[i - 1];
                    }
                    else
                    {
                        // ~ on the UInt16 gives an int, and the cast back keeps the upper bits.
                        // For example, ~0x08 cast to UInt16 is 0xFFF7, so only bit 3 is cleared.
                        nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN &= (UInt16)(~(nBit[i - 1]));
                    }

                    if (ExportNodeParam["OutputPolarity" + i + "Enable"] == "Enable")
                    {
                        nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV |= nPolarity[i - 1];
                    }
                    else
                    {
                        nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV &= (UInt16)(~(nPolarity[i - 1]));
                    }

                    // Each of the eight bits is set or cleared, so the low byte of each mask ends
                    // up exactly matching the Enable pattern of its keys, and bits 8–15 are kept.
                    // For example, "Value3Header5" == "Enable" sets 0x20 in nGPIORegVal[2], the D3
                    // mask.
                    for (int j = 0; j < 8; j++)
                    {
                        if (ExportNodeParam["Value" + i + "Header" + j] == "Enable")
                        {
                            nGPIORegVal[i - 1] |= nGPIO[j];
                        }
                        else
                        {
                            nGPIORegVal[i - 1] &= (UInt16)(~(nGPIO[j]));
                        }

                    }

                }
                // This writes the array copies back to the registers. Without it, the loop's
                // changes to the masks would be lost.
                nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK = nGPIORegVal[0];
                nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK = nGPIORegVal[1];
                nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK = nGPIORegVal[2];
                nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK = nGPIORegVal[3];
                nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK = nGPIORegVal[4];
                nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK = nGPIORegVal[5];
                nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK = nGPIORegVal[6];



                // "Default" sets bit 5 of CLK1CFG. Any other value ORs 0, which leaves bit 5 as it
                // was, whereas the CLK2CFG code below clears it.
                if (ExportNodeParam["ClockFrequency"] == "Default")
                {
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG |= (0x20);
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG |= (0x00);
                }

                // The frequency text is read as decimal, not hex, and integer-halved minus one is
                // ORed into CLK1CFG. "8" gives 8/2 − 1 = 3, and "7" gives 3 − 1 = 2. "0" or "1"
                // gives 0 − 1 in UInt32, which wraps to 0xFFFFFFFF unless overflow checking is
                // enabled, and the cast then ORs 0xFFFF. Text that is not a number throws and goes
                // to the catch block.
                nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG |= (UInt16)((((Convert.ToUInt32(ExportNodeParam["ClockOutputFrequency1"]) / 2) - 1)));
                if (ExportNodeParam["DisableClockPinOutput"] == "Enable")
                {
                    // "Enable" sets bit 6 of CLK1CFG, and any other value clears it.
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG |= (0x40);
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG &= 0xBF;
                }

                // For the secondary clock, "Default" sets bit 5 of CLK2CFG and any other value
                // clears it. The divider and bit 6 then follow the same rules as CLK1CFG above.
                if (ExportNodeParam["SecondaryClockFrequency"] == "Default")
                {
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= (0x20);
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG &= 0xDF;
                }

                nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= (UInt16)(((Convert.ToUInt32(ExportNodeParam["ClockOutputFrequency2"]) / 2) - 1));
                if (ExportNodeParam["DisableClockPinOutput2"] == "Enable")
                {
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= (0x40);
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG &= 0xBF;
                }

                // These registers are assigned outright from hex entries, so any bits set earlier
                // in them are replaced. PDMCTL in particular loses the bit clears made in the PDM
                // pin blocks.
                nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL = UInt16.Parse(ExportNodeParam["SwitchControl"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = UInt16.Parse(ExportNodeParam["PDMControl"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE = UInt16.Parse(ExportNodeParam["TestMode"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.oProperties.nINTRegister.nREG_A2B_BECCTL = UInt16.Parse(ExportNodeParam["BusErrorConfigControl"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT = UInt16.Parse(ExportNodeParam["ErrorManagement"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST = UInt16.Parse(ExportNodeParam["I2STesting"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.oProperties.nINTRegister.nREG_A2B_GENERR = UInt16.Parse(ExportNodeParam["GeneralError"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.oProperties.nINTRegister.nREG_A2B_RAISE = UInt16.Parse(ExportNodeParam["Raise"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.oProperties.nCTLRegister.nREG_AD242X0_BMMCFG = UInt16.Parse(ExportNodeParam["BroadCastMessageModeControl"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                // This runs after every register above has been filled, with the same dictionary
                // and the node passed by reference.
                ExportImportUtility.PopulateDemeterRegFromDic(ExportNodeParam, ref nNode);
            }
            catch
            {
                // Every exception type lands here and is not rethrown. The node keeps the new
                // properties object and whatever fields were written before the failing step.
                SigmaMessageBox.Show(InstrumentationExceptions.InvalidOperationException, "Import failed, an error occured while loading the A2Bexport path, kindly check the format.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // The method returns 1 whether the import succeeded or failed, so callers cannot tell
            // the outcome from the return value.
            return 1;
        }

    }
} /* END namespace */
