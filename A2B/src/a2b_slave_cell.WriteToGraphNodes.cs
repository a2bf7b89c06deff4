/*
 * Rebuilds a node's register settings from a flat dictionary of exported parameter strings keyed
 * by readable names. WriteSlaveToGraphNodes first replaces the node's properties object, then
 * reads the keys in a fixed sequence. Hex strings with a two-character prefix are parsed into
 * whole register values. Yes/No and menu strings set or clear single bits or small fields inside
 * shared registers. Registers such as I2SCFG, I2SGCFG, PDMCTL and CLKCFG are assembled from
 * non-overlapping bit groups written by different sections, so the order of those sections does
 * not change the result. The part number decides which sections run, and a final loop fills one
 * entry per connected device.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using A2B.NodeProperties;

namespace A2B
{
    public partial class a2b_slave_cell : Analog.BaseLib.Cell.BaseCell, Analog.BaseLib.Cell.IA2BCell
    {
        #region YAML Export Import

        /// <summary>
        /// Every key read below must exist in ExportNodeParam, or the dictionary indexer throws
        /// KeyNotFoundException partway through. By then oProperties has already been replaced and
        /// some registers filled. nNode is passed by ref, so the caller observes the rebuilt
        /// properties, cable length and connected-device entries. All text comparisons are exact
        /// and case-sensitive: a value that differs only in case or spacing falls into the else or
        /// default branch.
        /// </summary>
        public static void WriteSlaveToGraphNodes(Dictionary<String, String> ExportNodeParam, ref ADI_A2B_NODE nNode, bool isNewImport)
        {
            // A fresh properties object is created before any bit is touched. The OR and AND-NOT
            // steps below therefore build on whatever values the new object starts with, not on
            // the node's earlier register contents. Branches that OR in 0 leave a field at that
            // starting value.
            nNode.oProperties = new RALDAREN_A2B_NODE_PROPERTIES();
            // The enum name is compared as a string in every part-number check below. Most checks
            // use == and run only for the named parts. The PDM block uses != "ADGU1004", so a part
            // number not named anywhere still runs that block.
            string strPartNumber = nNode.ePartNum.ToString();
            // The two leading characters of each hex value are dropped by Substring(2) without
            // being checked, then the rest is parsed as hex, e.g. "0x1A" becomes "1A" and parses
            // to 26. A string shorter than two characters throws ArgumentOutOfRangeException.
            // Non-hex digits throw FormatException, and anything above 0xFFFF throws
            // OverflowException. The same pattern repeats for every hex field in this method.
            nNode.oProperties.nIDRegister.nREG_A2B_VENDOR = UInt16.Parse(ExportNodeParam["ID Register VENDOR ID"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oProperties.nIDRegister.nREG_A2B_VERSION = UInt16.Parse(ExportNodeParam["ID Register VERSION"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = UInt16.Parse(ExportNodeParam["ID Register PRODUCT"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY = UInt16.Parse(ExportNodeParam["ID Register CAPABILITY"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            //master and slave node parameter
            if (strPartNumber == "ADGU1000" || strPartNumber == "ADGU1004")
            {
                // The format name selects a value 0 to 7 that is ORed into the low three bits of
                // I2SGCFG, e.g. "TDM4" ORs 4 (binary 100). Any unlisted name falls to default and
                // ORs 7. Because this is an OR, bits already present in the starting value are
                // kept rather than replaced.
                switch(ExportNodeParam["I2S/TDM ctrl/snd format"])
                {                        
                    // OR with 0 changes nothing, so DSP leaves the low bits exactly as the new
                    // properties object holds them.
                    case "DSP":
                            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0;
                            break;
                        case "I2S":
                            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 1;
                            break;
                        case "TDM1":
                            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 2;
                            break;
                        case "TDM2":
                            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 3;
                            break;
                        case "TDM4":
                            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 4;
                            break;
                        case "TDM8":
                            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 5;
                            break;
                        case "TDM16":
                            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 6;
                            break;
                        default:
                            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 7;
                            break;
                }
                // Rate names map to low-bit codes of I2SRATE: "48 ksps" ORs 0, "96 ksps" ORs 5,
                // and every other string ORs 6. Bit 0x40 of the same register is written further
                // down from the differing-rates flag and does not overlap these codes.
                switch(ExportNodeParam["I2S/TDM switching rate"])
                {
                    case "48 ksps":
                            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0;
                            break;
                        case "96 ksps":
                            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 5;
                            break;
                        default:
                            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 6;
                            break;
                }
                // Only an exact "Yes" sets 0x10. The else branch ORs 0, which leaves the bit at
                // its starting value instead of clearing it, unlike the neighbouring flags.
                if (ExportNodeParam["Bclk Rising edge sync"] == "Yes")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x10;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x00;
                }
                // The sense is reversed from most flags: only the exact string "No" clears 0x20,
                // and any other value, including an unexpected one, sets it. Tx rising edge below
                // follows the same rule for 0x80.
                if (ExportNodeParam["Rx rising edge"] == "No")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= unchecked((UInt16)(~0x20));
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x20;
                }
                if (ExportNodeParam["Tx rising edge"] == "No")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= unchecked((UInt16)(~0x80));
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x80;
                }
                // Only an exact "Yes" sets 0x40, and everything else clears it. With the format
                // code and bits 0x10, 0x20 and 0x80, I2SGCFG is built from non-overlapping fields.
                // Example: TDM8 with Rx and Tx rising edge, master timing and Bclk "No" gives 5 |
                // 0x20 | 0x80 | 0x40 = 0xE5 from a zero starting value.
                if (ExportNodeParam["Master mode timing"] == "Yes")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x40;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= unchecked((UInt16)(~0x40));
                }
                // SYNCOFFSET is ORed with the parsed value rather than assigned, so the parsed
                // bits merge with the register's starting bits.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET |= UInt16.Parse(ExportNodeParam["Sync offset clock period"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                // This block sets I2SCFG bits 0x08, 0x80, 0x04 and 0x40. Bits 0x01, 0x02, 0x10 and
                // 0x20 of the same register are written later by the GPIO3 to GPIO6 sections. TDM
                // early sample and Tx channel mode clear only on an exact "No", while Rx and chain
                // modes set only on an exact "Yes". An unexpected string therefore sets the first
                // two bits and clears the last two.
                if (ExportNodeParam["TDM Rx early sample"] == "No")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~0x08));
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x08;
                }
                if (ExportNodeParam["I2S channel mode Tx"] == "No")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~0x80));
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x80;
                }
                if (ExportNodeParam["I2S channel mode Rx"] == "Yes")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x04;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~0x04));
                }
                if (ExportNodeParam["I2S channel mode chain"] == "Yes")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x40;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~0x40));
                }
                // This flag combines with the rate code from above, e.g. "96 ksps" plus "Yes" here
                // yields 5 | 0x40 = 0x45 from a zero starting value.
                if (ExportNodeParam["I2S, TDM diff rates"] == "Yes")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x40;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE &= unchecked((UInt16)(~0x40));
                }
                // Only the exact text "12.228 MHz" leaves bit 0x2 of CLKCFG at its starting value,
                // and any other string sets it. Bit 0x1 of CLKCFG belongs to the GPIO2 section
                // below.
                switch(ExportNodeParam["Audio clock detect"])
                {
                    case "12.228 MHz":
                            nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG |= 0x0;
                            break;
                        default:
                            nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG |= 0x2;
                            break;
                }



            }
            // This line is outside every part-number check, so every part reads this key and it
            // must be present for all of them.
            nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = UInt16.Parse(ExportNodeParam["Control reg cycle response"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            //master only parameter
            if (strPartNumber == "ADGU1000" || strPartNumber == "ADGU1001")
            {
                // Slot counts are assigned outright, replacing the starting value. They are read
                // only for ADGU1000 and ADGU1001, so other parts may omit these keys.
                nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = UInt16.Parse(ExportNodeParam["Control upstream slots"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = UInt16.Parse(ExportNodeParam["Control downstream slots"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }
            //master node parameter
            if (ExportNodeParam["I2C ctrl, manual address assignment"] == "Yes")
            {
                // The mapping is reversed: answering "Yes" clears bit 0x01 of I2CCFG, and any
                // other value sets it.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG &= unchecked((UInt16)(~0x01));
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG |= 0x01;
            }

            // The direct discovery flag uses the same reversed mapping on bit 0x04 of I2CCFG.
            if (ExportNodeParam["I2C ctrl, Direct discovery addr"] == "Yes")
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG &= unchecked((UInt16)(~0x04));
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG |= 0x04;
            }            
            // The broadcast and local slot values are read for all parts and assigned directly,
            // not merged.
            nNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS = UInt16.Parse(ExportNodeParam["Control broadcast slots"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            //master node parameter
            nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = UInt16.Parse(ExportNodeParam["Control local downstream slots"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            //master node parameter
            nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS = UInt16.Parse(ExportNodeParam["Control local upstream slots"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // Cable length is parsed as decimal, not hex, and has no prefix stripped.
            // AllowDecimalPoint alone rejects signs, exponents, thousands separators and
            // surrounding white space. The decimal separator comes from the current culture, so
            // "12.5" parses as 12.5 only where '.' is that separator; elsewhere it can throw
            // FormatException.
            nNode.nAsideCableLen = float.Parse(ExportNodeParam["Cable length"], System.Globalization.NumberStyles.AllowDecimalPoint);            
            //gpio0 processing start
            if (ExportNodeParam["GPIO0 ctrl"] == "None")
            {
                // Each GPIOn pin uses bit 1 << n in the shared GPIOIEN, GPIOOEN, PINTEN, PINTINV
                // and GPIODAT registers, and GPIO0 is bit 0x01. "None" clears both the input and
                // output enable for the pin.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)(~0x01));//00000001
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~0x01));
            }
            else if (ExportNodeParam["GPIO0 ctrl"] == "Input")
            {
                // Input sets the input enable and clears the output enable, then applies the
                // interrupt and inversion flags. Inversion clears only on an exact "No", so any
                // other text sets it.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x01;
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~0x01));

                if (ExportNodeParam["GPIO0 input change interrupt"] == "Yes")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x01;
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)(~0x01));
                }
                if (ExportNodeParam["GPIO0 input data inversion"] == "No")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)(~0x01));
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (0x01);
                }
            }
            else //output
            {
                // Any ctrl value other than "None" or "Input" is treated as output. This branch
                // sets the output enable but leaves the input-enable bit at its starting value,
                // and it does not touch PINTEN or PINTINV. Output data is high only for the exact
                // string "High".
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x01;
                if (ExportNodeParam["GPIO0 output data"] == "High")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x01;
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)(~0x01));
                }
            }
            //gpio0 processing end

            //gpio1 processing start
            if (ExportNodeParam["GPIO1 ctrl"] == "None")
            {
                // GPIO1 repeats the GPIO0 handling on bit 0x02 (1 << 1), with the same
                // fall-through to output for unrecognised ctrl values.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)(~0x02));
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~0x02));
            }
            else if (ExportNodeParam["GPIO1 ctrl"] == "Input")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x02;
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~0x02));
                if (ExportNodeParam["GPIO1 input change interrupt"] == "Yes")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x02;
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)(~0x02));
                }
                if (ExportNodeParam["GPIO1 input data inversion"] == "No")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)(~0x02));
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (0x02);
                }
            }
            else//output
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x02;
                if (ExportNodeParam["GPIO1 output data"] == "High")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x02;
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)(~0x02));
                }
            }
            //gpio1 processing end

            //gpio2 processing start
            if (ExportNodeParam["GPIO2 ctrl"] == "None")
            {
                // GPIO2 (bit 0x04) shares its pin with the function enabled by CLKCFG bit 0x01.
                // Each of the None, Input and Output branches clears that bit while configuring
                // the GPIO function.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)(~0x04));
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~0x04));
                nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG &= unchecked((UInt16)(~0x01));
            }
            else if (ExportNodeParam["GPIO2 ctrl"] == "Input")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x04;
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~0x04));
                nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG &= unchecked((UInt16)(~0x01));
                if (ExportNodeParam["GPIO2 input change interrupt"] == "Yes")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x04;
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)(~0x04));
                }
                if (ExportNodeParam["GPIO2 input data inversion"] == "No")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)(~0x04));
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (0x04);
                }
            }
            else if (ExportNodeParam["GPIO2 ctrl"] == "Output")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x04;
                nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG &= unchecked((UInt16)(~0x01));
                if (ExportNodeParam["GPIO2 output data"] == "High")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x04;
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)(~0x04));
                }
            }
            else // clk out
            {
                // Any ctrl value other than None, Input or Output lands here and sets CLKCFG bit
                // 0x01. Unlike GPIO0 and GPIO1, unrecognised strings do not become output mode.
                // This branch also leaves the GPIO enable, interrupt and data bits for this pin at
                // their starting values.
                nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG |= 0x01;
            }
            //gpio2 processing end

            //gpio3 processing start
            if (ExportNodeParam["GPIO3 ctrl"] == "None")
            {
                // GPIO3 uses bit 0x08 in the GPIO registers and shares the pin with I2SCFG bit
                // 0x01, which each of the three GPIO branches clears.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)(~0x08));
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~0x08));
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~0x01));

            }
            else if (ExportNodeParam["GPIO3 ctrl"] == "Input")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x08;
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~0x08));
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~0x01));
                if (ExportNodeParam["GPIO3 input change interrupt"] == "Yes")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x08;
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)(~0x08));
                }
                if (ExportNodeParam["GPIO3 input data inversion"] == "No")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)(~0x08));
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (0x08);
                }
            }
            else if (ExportNodeParam["GPIO3 ctrl"] == "Output")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x08;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~0x01));

                if (ExportNodeParam["GPIO3 output data"] == "High")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x08;
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)(~0x08));
                }
            }
            else // lrclk
            {
                // Any ctrl string not matched above sets I2SCFG bit 0x01 and leaves this pin's
                // GPIO bits untouched.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x01;
            }
            //gpio3 processing end

            //gpio4 processing start
            if (ExportNodeParam["GPIO4 ctrl"] == "None")
            {
                // GPIO4 follows the GPIO3 pattern, with GPIO bit 0x10 and I2SCFG bit 0x02 as its
                // other function.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)(~0x10));
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~0x10));
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~0x02));

            }
            else if (ExportNodeParam["GPIO4 ctrl"] == "Input")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x10;
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~0x10));
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~0x02));
                if (ExportNodeParam["GPIO4 input change interrupt"] == "Yes")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x10;
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)(~0x10));
                }
                if (ExportNodeParam["GPIO4 input data inversion"] == "No")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)(~0x10));
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (0x10);
                }
            }
            else if (ExportNodeParam["GPIO4 ctrl"] == "Output")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x10;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~0x02));
                if (ExportNodeParam["GPIO4 output data"] == "High")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x10;
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)(~0x10));
                }
            }
            else //sdata
            {
                // Any unmatched ctrl string sets I2SCFG bit 0x02 and leaves the GPIO bits at their
                // starting values.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x02;
            }
            //gpio4 processing end

            //gpio5 processing start
            if (ExportNodeParam["GPIO5 ctrl"] == "None")
            {
                // GPIO5 (bit 0x20) has two other functions: I2SCFG bit 0x10 and PDMCTL bit 0x01.
                // The three GPIO branches clear both bits, and each of the remaining branches sets
                // one of them.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)(~0x20));
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~0x20));
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~0x10));
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)(~0x01));

            }
            else if (ExportNodeParam["GPIO5 ctrl"] == "Input")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x20;
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~0x20));
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~0x10));
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)(~0x01));
                if (ExportNodeParam["GPIO5 input change interrupt"] == "Yes")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x20;
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)(~0x20));
                }
                if (ExportNodeParam["GPIO5 input data inversion"] == "No")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)(~0x20));
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (0x20);
                }
            }
            else if (ExportNodeParam["GPIO5 ctrl"] == "Output")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x20;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~0x10));
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)(~0x01));
                if (ExportNodeParam["GPIO5 output data"] == "High")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x20;
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)(~0x20));
                }
            }
            else if (ExportNodeParam["GPIO5 ctrl"] == "dmic_cec")
            {
                // dmic_cec sets I2SCFG 0x10 and clears PDMCTL 0x01, so this branch never leaves
                // both functions selected.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x10;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)(~0x01));
            }
            else // pdmdat0_cec
            {
                // Every other unmatched string sets PDMCTL bit 0x01 and leaves I2SCFG bit 0x10 at
                // its starting value, e.g. a lowercase "output" ends up here, not in output mode.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x01;
            }
            //gpio5 processing end

            //gpio6 processing start
            if (ExportNodeParam["GPIO6 ctrl"] == "None")
            {
                // GPIO6 mirrors GPIO5, using GPIO bit 0x40, I2SCFG bit 0x20 for spif_cec, and
                // PDMCTL bit 0x04 for any unmatched string.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)(~0x40));
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~0x40));
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~0x20));
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)(~0x04));

            }
            else if (ExportNodeParam["GPIO6 ctrl"] == "Input")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x40;
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~0x40));
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~0x20));
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)(~0x04));
                if (ExportNodeParam["GPIO6 input change interrupt"] == "Yes")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x40;
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)(~0x40));
                }
                if (ExportNodeParam["GPIO6 input data inversion"] == "No")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)(~0x40));
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (0x40);
                }
            }
            else if (ExportNodeParam["GPIO6 ctrl"] == "Output")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x40;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~0x20));
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)(~0x04));
                if (ExportNodeParam["GPIO6 output data"] == "High")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x40;
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)(~0x40));
                }
            }
            else if (ExportNodeParam["GPIO6 ctrl"] == "spif_cec") //cec
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x20;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)(~0x04));
            }
            else // pdmdat1_cec
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x04;
            }
            //gpio6 processing end

            if (ExportNodeParam["Bitstream order Filt0 MSB"] == "High")
            {
                // PINCFG bit 0x01 is set only for the exact string "High" and cleared for anything
                // else.
                nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG |= 0x01;
            }
            else
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG &= unchecked((UInt16)(~0x01));
            }

            // For ADGU1004 this block is skipped, so PDMCTL keeps its starting value apart from
            // bits 0x01 and 0x04, which the GPIO5 and GPIO6 sections wrote.
            if (strPartNumber != "ADGU1004")
            {
                // "By 8" ORs 0 and keeps bit 0x02 at its starting value, and any other text sets
                // it. Filt1 uses bit 0x08 the same way. Neither overlaps bits 0x01 and 0x04 from
                // GPIO5 and GPIO6.
                if (ExportNodeParam["PDM Filt0 decimate"] == "By 8")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x0;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x02;
                }
                if (ExportNodeParam["PDM Filt1 decimate"] == "By 8")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x0;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x08;
                }
                if (ExportNodeParam["PDM FIlt1 pw"] == "Yes")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x10;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)(~0x10));
                }
                // The shape name picks a three-bit code at bits 5 to 7 of PDMCTL, in multiples of
                // 0x20 from 0x00 to 0xC0, and any unlisted string ORs 0xC0. Example from a zero
                // start: GPIO5 pdmdat0_cec, Filt0 not "By 8", Filt1 "By 8", pw "No" and "- 3.6
                // dB/dec (MEMS) out" give 0x01 | 0x02 | 0x40 = 0x43.
                switch(ExportNodeParam["Filt0 PDM data shape"])
                {
                    case "- 2.4 dB/dec (MEMS) out":
                            nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x0;
                            break;
                        case "+6dB/dec (signal built in) out":
                            nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x20;
                            break;                            
                    case "- 3.6 dB/dec (MEMS) out":
                            nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x40;
                            break;
                        case "+ 6.0 dB/dec (external pre-emphasis) out":
                            nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x60;
                            break;
                        case "Hardware debug mode":
                            nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x80;
                            break;
                        case "Audio DC Offset Compensation":
                            nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0xA0;
                            break;
                        default:
                            nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0xC0;
                            break;
                }
            }

            //interrupt masking start

            if (ExportNodeParam["INT Error Discovery"] == "Yes")
            {
                // Each interrupt flag sets its bit on an exact "Yes" and clears it otherwise.
                // INTMSK0 receives seven flags on bits 0x01 through 0x40, and INTMSK1 receives the
                // next seven on the same bit values. Bit 0x80 of either register is not written
                // here.
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x01;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)(~0x01));
            }
            if (ExportNodeParam["INT Device discovery"] == "Yes")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x02;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)(~0x02));
            }
            if (ExportNodeParam["INT State"] == "Yes")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x04;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)(~0x04));
            }
            if (ExportNodeParam["INT Programming done sub0"] == "Yes")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x08;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)(~0x08));
            }
            if (ExportNodeParam["INT Programming done sub1"] == "Yes")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x10;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)(~0x10));
            }
            if (ExportNodeParam["INT Programming done"] == "Yes")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x20;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)(~0x20));
            }
            if (ExportNodeParam["INT SW Control SW0"] == "Yes")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x40;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)(~0x40));
            }
            if (ExportNodeParam["INT SW Control SW1"] == "Yes")
            {
                // SW1 begins INTMSK1 at bit 0x01; the bit positions restart rather than continuing
                // from INTMSK0.
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x01;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)(~0x01));
            }
            if (ExportNodeParam["INT SPI GPIO"] == "Yes")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x02;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)(~0x02));
            }
            if (ExportNodeParam["INT ERR Frame"] == "Yes")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x04;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)(~0x04));
            }
            if (ExportNodeParam["INT I2S TPL Status"] == "Yes")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x08;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)(~0x08));
            }
            if (ExportNodeParam["INT DIAG"] == "Yes")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x10;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)(~0x10));
            }
            if (ExportNodeParam["INT Response error"] == "Yes")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x20;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)(~0x20));
            }
            if (ExportNodeParam["INT PRBS"] == "Yes")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x40;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)(~0x40));
            }
            //interrupt masking end     
            if (strPartNumber == "ADGU1000" || strPartNumber == "ADGU1001")
            {
                // Switch control is read only for ADGU1000 and ADGU1001 and is assigned outright.
                nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL = UInt16.Parse(ExportNodeParam["Control switch register 0"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }

            // These registers are assigned whole from hex strings for every part, so each key must
            // be present regardless of part number. None of them is touched by the bit operations
            // above, so assigning them here cannot undo earlier steps.
            nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE = UInt16.Parse(ExportNodeParam["Test mode PRBS"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oProperties.nINTRegister.nREG_A2B_BECCTL = UInt16.Parse(ExportNodeParam["BEC/DD report position"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT = UInt16.Parse(ExportNodeParam["I2C ctrl, Port I2S err mgmt"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            // PLLCTL is assigned from a key whose name also mentions PDM, but this line leaves
            // PDMCTL itself unchanged.
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = UInt16.Parse(ExportNodeParam["PLL control, PDM control"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            if (strPartNumber == "ADGU1000" || strPartNumber == "ADGU1004")
            {
                // I2STEST is read only for the same two parts as the I2S/TDM block at the top of
                // the method.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST = UInt16.Parse(ExportNodeParam["I2S/TDM config, Port diags"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }

            nNode.oProperties.nINTRegister.nREG_A2B_GENERR = UInt16.Parse(ExportNodeParam["General error code"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oProperties.nINTRegister.nREG_A2B_RAISE = UInt16.Parse(ExportNodeParam["General raised event code"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            // The count is parsed as hex like the other numeric fields, while the loop below
            // builds keys with decimal indices: "0x0C" gives 12 entries keyed #0 to #11. A count
            // of zero skips the loop.
            ushort lnConnectedToCount = UInt16.Parse(ExportNodeParam["Connected to count"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.nConnectedToCount = lnConnectedToCount;


            // The loop writes into nConnectedTo entries already on the node and creates none, so
            // the node must already hold at least nConnectedToCount of them. Every per-device key
            // is the prefix "Connected to #" followed by the index and a field name.
            for (int count1 = 0; count1 < nNode.nConnectedToCount; count1++)
            {
                // I2C use is stored as a byte flag, which is 1 only for an exact "Yes".
                if (ExportNodeParam["Connected to #" + count1 + " Protocol I2C"] == "Yes")
                {
                    nNode.nConnectedTo[count1].bI2CInterfaceInUse = 1;
                }
                else
                {
                    nNode.nConnectedTo[count1].bI2CInterfaceInUse = 0;
                }

                nNode.nConnectedTo[count1].nI2CAddress = UInt16.Parse(ExportNodeParam["Connected to #" + count1 + " I2C address"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                byte temp = (byte)nNode.nConnectedTo[count1].eDeviceType;
                // The device type string is compared against five names in turn, and anything else
                // is stored as A2B_GENERIC_I2C_DEVICE.
                if (ExportNodeParam["Connected to #" + count1 + " Device type"] == "AUDIO_SOURCE")
                {
                    nNode.nConnectedTo[count1].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE;
                }
                else if (ExportNodeParam["Connected to #" + count1 + " Device type"] == "AUDIO_SINK")
                {
                    nNode.nConnectedTo[count1].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SINK;
                }
                else if (ExportNodeParam["Connected to #" + count1 + " Device type"] == "AUDIO_UNKNOWN")
                {
                    nNode.nConnectedTo[count1].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_UNKNOWN;
                }
                else if (ExportNodeParam["Connected to #" + count1 + " Device type"] == "AUDIO_SOURCE_SINK")
                {
                    nNode.nConnectedTo[count1].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE_SINK;
                }
                else if (ExportNodeParam["Connected to #" + count1 + " Device type"] == "AUDIO_HOST")
                {
                    nNode.nConnectedTo[count1].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_HOST;
                }
                else
                {
                    nNode.nConnectedTo[count1].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_GENERIC_I2C_DEVICE;
                }
                // Each pin usage flag becomes a byte of 1 or 0, and it is 1 only for an exact
                // "Yes".
                nNode.nConnectedTo[count1].bTx0PinInUse = (byte)(ExportNodeParam["Connected to #" + count1 + " Tx0 pin in use"] == "Yes" ? 1 : 0);
                nNode.nConnectedTo[count1].bRx0PinInUse = (byte)(ExportNodeParam["Connected to #" + count1 + " Rx0 pin in use"] == "Yes" ? 1 : 0);
                nNode.nConnectedTo[count1].bTx1PinInUse = (byte)(ExportNodeParam["Connected to #" + count1 + " Tx1 pin in use"] == "Yes" ? 1 : 0);
                nNode.nConnectedTo[count1].bRx1PinInUse = (byte)(ExportNodeParam["Connected to #" + count1 + " Rx1 pin in use"] == "Yes" ? 1 : 0);

                // Channel counts per pin are hex with the usual two-character prefix, and they are
                // assigned, not merged.
                nNode.nConnectedTo[count1].nNumLocalTx0Chnls = UInt16.Parse(ExportNodeParam["Connected to #" + count1 + " num local Tx0 chnls"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.nConnectedTo[count1].nNumLocalRx0Chnls = UInt16.Parse(ExportNodeParam["Connected to #" + count1 + " num local Rx0 chnls"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.nConnectedTo[count1].nNumLocalTx1Chnls = UInt16.Parse(ExportNodeParam["Connected to #" + count1 + " num local Tx1 chnls"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.nConnectedTo[count1].nNumLocalRx1Chnls = UInt16.Parse(ExportNodeParam["Connected to #" + count1 + " num local Rx1 chnls"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                // Programming at discovery is true only for an exact "Yes".
                nNode.nConnectedTo[count1].bProgDuringDiscovery = (ExportNodeParam["Connected to #" + count1 + " Program at discovery"] == "Yes") ? true : false;
                // The text "NOT SET" is mapped to an empty file name, and any other value is
                // stored as written.
                nNode.nConnectedTo[count1].sProgrammingFile = (ExportNodeParam["Connected to #" + count1 + " Programming file"] == "NOT SET") ? "" : ExportNodeParam["Connected to #" + count1 + " Programming file"];
            }
        }
        #endregion
    }
}
