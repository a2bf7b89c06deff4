/*
 * Converts a dictionary of exported node settings, keyed by strings from GetstrValueFromID, back
 * into register values on an ADI_A2B_NODE passed by ref. It covers SPI and data-tunnel settings,
 * the TX and RX crossbar registers, VMTR and PWM registers, and pin function assignment. Each
 * routine either compares a value's text against another decoded string or parses the digits that
 * follow its first two characters. It then writes the result with ADI_A2B_REG_UTILITY.SetRegField,
 * giving an explicit mask and shift, or assigns a whole register. A missing key throws
 * KeyNotFoundException and bad text throws during parsing; writes already made to nNode before the
 * throw stay in place.
 */
using System;
using System.Collections.Generic;

using static A2B.ResourceStrings.Decoder;


// The code under this namespace takes dictionaries containing Node parameters as input
// and fills the node register values accordingly to configure and initialize nodes

namespace A2B.NodeProperties
{
    public static partial class ExportImportUtility
    {
        /// <summary>
        /// Fills the SPI and data-tunnel register groups of nNode from the dictionary. Several
        /// fields of nREG_A2B_SPICFG are written one after another, each call naming its own mask
        /// (0x03, 0x10, 0x08, 0xC0, 0x20 and 0x04), so no two of these calls share a bit. It also
        /// copies the tunnel slot counts and offsets into nNode.TunnelInfo.tunnelstream when that
        /// object exists.
        /// </summary>
        private static void PopulateSpiRegFromDic(Dictionary<string, string> ExportNodeParam, ref ADI_A2B_NODE nNode)
        {
            // Scratch value reused for each single-field write below; each comparison assigns it
            // again before it is used.
            byte nBitVal;

            // The third listed case shares its body with default, so any unrecognised mode text
            // also gives 2. The possible results 0, 1 and 2 all fit the two-bit mask 3 << 0.
            switch (ExportNodeParam[GetstrValueFromID(655282)])
            {
                case string s when s == GetstrValueFromID(7912):
                    {
                        nBitVal = 1;
                        break;
                    }
                case string s when s == GetstrValueFromID(17398):
                    {
                        nBitVal = 0;

                        break;
                    }
                case string s when s == GetstrValueFromID(223814):
                default:
                    {
                        nBitVal = 2;
                        break;
                    }
            }

            ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nSpiRegister.nREG_A2B_SPICFG, nBitVal, 3 << 0, 0); //SPI Mode

            // Only an exact match with the decoded string gives 0; any other text, including an
            // empty string, gives 1.
            nBitVal = ExportNodeParam[GetstrValueFromID(446402)] ==
                GetstrValueFromID(9890) ? (byte)0U : (byte)1U;

            ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nSpiRegister.nREG_A2B_SPICFG, nBitVal, 1 << 4, 4); // CS Polarity

            // Same exact-match rule as above: a match gives 0, anything else gives 1, written to
            // bit 3 through mask 0x08.
            nBitVal = ExportNodeParam[GetstrValueFromID(446264)] ==
                GetstrValueFromID(281174) ? (byte)0U : (byte)1U;

            ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nSpiRegister.nREG_A2B_SPICFG, nBitVal, 1 << 3, 3); // CS Mode

            // The text after the first two characters is parsed as hex. For example, a remainder
            // of 3F gives 63, the largest value that fits the six-bit mask 0x3F. Text above FFFF
            // throws OverflowException before SetRegField runs.
            ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nSpiRegister.nREG_A2B_SPICKDIV, UInt16.Parse(ExportNodeParam[GetstrValueFromID(655302)].Substring(2), System.Globalization.NumberStyles.HexNumber), (((1 << 6) - 1) << 0), 0); // Clk Div Pre Scaler

            // This parse uses Byte.Parse's default style, so the remainder is read as decimal
            // digits. The mask 0xC0 with shift 6 leaves room for the values 0 to 3.
            ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nSpiRegister.nREG_A2B_SPICFG, (byte)(Byte.Parse(ExportNodeParam[GetstrValueFromID(655338)].Substring(2))), (byte)(((1 << 2) - 1) << 6), 6); // Clk Div Pre Scaler Cfg Fractional Decimal, 2 bits

            // Assigned as a whole byte rather than through SetRegField, so it replaces the
            // register's entire contents.
            nNode.oProperties.nSpiRegister.nREG_A2B_SPIFDSIZE = (Byte.Parse(ExportNodeParam[GetstrValueFromID(655380)].Substring(2)));
            ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nSpiRegister.nREG_A2B_SPIFDTARG, (Byte.Parse(ExportNodeParam[GetstrValueFromID(655406)].Substring(2))), (byte)(((1 << 4) - 1) << 0), 0);

            ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nSpiRegister.nREG_A2B_SPIFDTARG, (Byte.Parse(ExportNodeParam[GetstrValueFromID(655444)].Substring(2))), (byte)(((1 << 2) - 1) << 6), 6);

            // Bit 5 of nREG_A2B_SPICFG is cleared when the value matches the decoded string, and
            // set for any other text.
            if (ExportNodeParam[GetstrValueFromID(655628)] == GetstrValueFromID(10014))
            {
                ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nSpiRegister.nREG_A2B_SPICFG, 0, 1 << 5, 5);
            }
            else
            {
                ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nSpiRegister.nREG_A2B_SPICFG, 1, 1 << 5, 5);
            }


            // Seven keys, from here through the write to bit 0, map in order onto nREG_A2B_SPIMSK
            // bits 6 down to 0. Each is compared with the same decoded string: a match clears its
            // bit and any other text sets it.
            nBitVal = ExportNodeParam[GetstrValueFromID(655680)] == GetstrValueFromID(10014) ? (byte)0U : (byte)1U;

            ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nSpiRegister.nREG_A2B_SPIMSK,
                nBitVal, 1 << 6, 6);

            nBitVal = ExportNodeParam[GetstrValueFromID(655736)] == GetstrValueFromID(10014) ? (byte)0U : (byte)1U;
            ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nSpiRegister.nREG_A2B_SPIMSK,
                nBitVal, 1 << 5, 5);

            nBitVal = ExportNodeParam[GetstrValueFromID(655790)] == GetstrValueFromID(10014) ? (byte)0U : (byte)1U;
            ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nSpiRegister.nREG_A2B_SPIMSK,
                nBitVal, 1 << 4, 4);

            nBitVal = ExportNodeParam[GetstrValueFromID(655840)] == GetstrValueFromID(10014) ? (byte)0U : (byte)1U;
            ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nSpiRegister.nREG_A2B_SPIMSK,
                nBitVal, 1 << 3, 3);


            nBitVal = ExportNodeParam[GetstrValueFromID(655890)] == GetstrValueFromID(10014) ? (byte)0U : (byte)1U;
            ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nSpiRegister.nREG_A2B_SPIMSK,
                nBitVal, 1 << 2, 2);

            nBitVal = ExportNodeParam[GetstrValueFromID(655938)] == GetstrValueFromID(10014) ? (byte)0U : (byte)1U;
            ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nSpiRegister.nREG_A2B_SPIMSK,
                nBitVal, 1 << 1, 1);

            nBitVal = ExportNodeParam[GetstrValueFromID(655986)] == GetstrValueFromID(10014) ? (byte)0U : (byte)1U;
            ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nSpiRegister.nREG_A2B_SPIMSK,
                nBitVal, 1 << 0, 0);

            // Here a match gives 1 and anything else gives 0, the reverse of the SPIMSK
            // comparisons above. The result goes to bit 0 of the data-tunnel config register.
            nBitVal = ExportNodeParam[GetstrValueFromID(655492)] == GetstrValueFromID(9814) ? (byte)1U : (byte)0U;

            ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nDataTunlRegister.nREG_A2B_DTCFG, nBitVal, 1 << 0, 0); // Tunnel DataTunlMode

            // This setting lands in nREG_A2B_SPICFG at bit 2, not in the data-tunnel register.
            nBitVal = ExportNodeParam[GetstrValueFromID(655522)] == GetstrValueFromID(657140) ? (byte)1U : (byte)0U;
            ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nSpiRegister.nREG_A2B_SPICFG, nBitVal, 1 << 2, 2); //SPI BUS subloop3

            // Picks the pair of DTCFG bits 1 and 2. The three outcomes are (1,0), (0,1) and (0,0),
            // so the two bits are never both written as 1. The third case shares default, so
            // unrecognised text clears both bits.
            switch (ExportNodeParam[GetstrValueFromID(655594)])
            {
                case string subloop3 when subloop3 == GetstrValueFromID(20152):
                    {
                        ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nDataTunlRegister.nREG_A2B_DTCFG, 1, 1 << 1, 1);
                        ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nDataTunlRegister.nREG_A2B_DTCFG, 0, 1 << 2, 2);
                    }
                    break;
                case string subloop3 when subloop3 == GetstrValueFromID(20124):
                    {
                        ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nDataTunlRegister.nREG_A2B_DTCFG, 0, 1 << 1, 1);
                        ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nDataTunlRegister.nREG_A2B_DTCFG, 1, 1 << 2, 2);
                    }
                    break;
                case string subloop3 when subloop3 == GetstrValueFromID(20136):
                default:
                    {
                        ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nDataTunlRegister.nREG_A2B_DTCFG, 0, 1 << 1, 1);
                        ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nDataTunlRegister.nREG_A2B_DTCFG, 0, 1 << 2, 2);
                    }
                    break;
            }

            // Down slots go to the low nibble (mask 0x0F) and up slots, on the next call, to the
            // high nibble (mask 0xF0). Each accepts decimal 0 to 15.
            ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nDataTunlRegister.nREG_A2B_DTSLOTS, (Byte.Parse(ExportNodeParam[GetstrValueFromID(656030)].Substring(2))), (byte)(((1 << 4) - 1) << 0), 0); //TDMtslot options Down Slots

            ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nDataTunlRegister.nREG_A2B_DTSLOTS, (Byte.Parse(ExportNodeParam[GetstrValueFromID(656080)].Substring(2))), (byte)(((1 << 4) - 1) << 4), 4); //Up Slots

            // Both offsets use a five-bit mask, 0x1F, so the decimal values 0 to 31 fit.
            ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nDataTunlRegister.nREG_A2B_DTDNOFFS, (Byte.Parse(ExportNodeParam[GetstrValueFromID(656126)].Substring(2))), (byte)(((1 << 5) - 1) << 0), 0); //Down Offset

            ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nDataTunlRegister.nREG_A2B_DTUPOFFS, (Byte.Parse(ExportNodeParam[GetstrValueFromID(656178)].Substring(2))), (byte)(((1 << 5) - 1) << 0), 0); //Up Offset

            // The same four strings are parsed again with int.Parse to mirror the register values
            // into the tunnel stream. Because the Byte.Parse calls above have already run, text
            // above 255 throws before execution reaches here. The stream keeps the full parsed
            // number rather than the masked field.
            if (nNode.TunnelInfo.tunnelstream != null)
            {
                nNode.TunnelInfo.tunnelstream.numDwnSlots = int.Parse(ExportNodeParam[GetstrValueFromID(656030)].Substring(2));
                nNode.TunnelInfo.tunnelstream.numUpSlots = int.Parse(ExportNodeParam[GetstrValueFromID(656080)].Substring(2));
                nNode.TunnelInfo.tunnelstream.dwnOffset = int.Parse(ExportNodeParam[GetstrValueFromID(656126)].Substring(2));
                nNode.TunnelInfo.tunnelstream.upOffset = int.Parse(ExportNodeParam[GetstrValueFromID(656178)].Substring(2));
            }
        }

        /// <summary>
        /// Loads the crossbar registers by reflection. For each address, the register name comes
        /// from nNode.aA2BAddrRegValMap, and a prefix string is prepended to form a field name. The
        /// dictionary key is another prefix followed by the loop index.
        /// </summary>
        private static void PopulateCrossbarRegFromDic(Dictionary<string, string> ExportNodeParam, ref ADI_A2B_NODE nNode)
        {
            // TX entries run from address 0xC0 through 0xDF, which is 32 consecutive addresses.
            UInt16 LocalAdrees = 0xC0;
            byte tempCrossbar;
            for (UInt16 i = 0; i < 32; i++)
            {
                // The map is indexed by the UInt16 sum of base and index. For example, i = 5 looks
                // up address 0xC5.
                string sA2BRegName = GetstrValueFromID(427832) + nNode.aA2BAddrRegValMap[(UInt16)(LocalAdrees + i)].sRegName;
                // The key is the decoded prefix with i appended in decimal, so the keys run from
                // the prefix plus "0" to the prefix plus "31". The two characters after the first
                // two are read as hex, e.g. a remainder of A5 gives 165.
                tempCrossbar = Byte.Parse(ExportNodeParam[GetstrValueFromID(656226) + i].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                // GetField returns null when no public field has the built name, and calling
                // SetValue on that null result throws NullReferenceException. Every address in the
                // range therefore needs both a map entry and a field with the matching name.
                nNode.oProperties.nTxXbarRegister.GetType().GetField(sA2BRegName).SetValue(nNode.oProperties.nTxXbarRegister, (byte)tempCrossbar);
            }

            // RX entries use the eight addresses 0xB8 through 0xBF, which sit just below the TX
            // range, with their own key prefix and indices 0 to 7.
            LocalAdrees = 0xB8;
            for (UInt16 i = 0; i < 8; i++)
            {
                string sA2BRegName = GetstrValueFromID(427832) + nNode.aA2BAddrRegValMap[(UInt16)(LocalAdrees + i)].sRegName;
                tempCrossbar = Byte.Parse(ExportNodeParam[GetstrValueFromID(524554) + i].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.oProperties.nRxXbarRegister.GetType().GetField(sA2BRegName).SetValue(nNode.oProperties.nRxXbarRegister, (byte)tempCrossbar);
            }
        }

        /// <summary>
        /// Assigns the VMTR registers whole, each parsed as hex after the first two characters. The
        /// list covers the enable, interrupt-enable and two status registers, then seven VMAX/VMIN
        /// pairs numbered 0 to 6.
        /// </summary>
        private static void PopulateVmtrRegFromDic(Dictionary<string, string> ExportNodeParam, ref ADI_A2B_NODE nNode)
        {
            // UInt16.Parse with HexNumber accepts values up to FFFF; anything larger throws
            // OverflowException.
            nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VEN = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(428360)].Substring(2), System.Globalization.NumberStyles.HexNumber));
            nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_INTEN = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(656242)].Substring(2), System.Globalization.NumberStyles.HexNumber));
            nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_MXSTAT = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(656266)].Substring(2), System.Globalization.NumberStyles.HexNumber));
            nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_MNSTAT = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(656294)].Substring(2), System.Globalization.NumberStyles.HexNumber));
            nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VMAX0 = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(656322)].Substring(2), System.Globalization.NumberStyles.HexNumber));
            nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VMIN0 = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(656352)].Substring(2), System.Globalization.NumberStyles.HexNumber));
            nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VMAX1 = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(656382)].Substring(2), System.Globalization.NumberStyles.HexNumber));
            nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VMIN1 = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(656412)].Substring(2), System.Globalization.NumberStyles.HexNumber));
            nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VMAX2 = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(656442)].Substring(2), System.Globalization.NumberStyles.HexNumber));
            nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VMIN2 = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(656472)].Substring(2), System.Globalization.NumberStyles.HexNumber));
            nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VMAX3 = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(656502)].Substring(2), System.Globalization.NumberStyles.HexNumber));
            nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VMIN3 = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(656532)].Substring(2), System.Globalization.NumberStyles.HexNumber));
            nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VMAX4 = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(656562)].Substring(2), System.Globalization.NumberStyles.HexNumber));
            nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VMIN4 = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(656592)].Substring(2), System.Globalization.NumberStyles.HexNumber));
            nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VMAX5 = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(656622)].Substring(2), System.Globalization.NumberStyles.HexNumber));
            nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VMIN5 = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(656652)].Substring(2), System.Globalization.NumberStyles.HexNumber));
            nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VMAX6 = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(656682)].Substring(2), System.Globalization.NumberStyles.HexNumber));
            nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VMIN6 = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(656712)].Substring(2), System.Globalization.NumberStyles.HexNumber));
        }

        /// <summary>
        /// Assigns twelve PWM registers whole, each from a hex value that follows the first two
        /// characters of its text: config, frequency, two blink registers, then high and low bytes
        /// for channels 1 to 3 and for output enable.
        /// </summary>
        private static void PopulatePwmRegFromDic(Dictionary<string, string> ExportNodeParam, ref ADI_A2B_NODE nNode)
        {
            nNode.oProperties.nPwmRegister.nREG_A2B_PWMCFG = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(656742)].Substring(2), System.Globalization.NumberStyles.HexNumber));
            nNode.oProperties.nPwmRegister.nREG_A2B_PWMFREQ = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(656766)].Substring(2), System.Globalization.NumberStyles.HexNumber));
            nNode.oProperties.nPwmRegister.nREG_A2B_PWMBLINK1 = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(656792)].Substring(2), System.Globalization.NumberStyles.HexNumber));
            nNode.oProperties.nPwmRegister.nREG_A2B_PWMBLINK2 = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(656822)].Substring(2), System.Globalization.NumberStyles.HexNumber));
            nNode.oProperties.nPwmRegister.nREG_A2B_PWM1VALH = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(656852)].Substring(2), System.Globalization.NumberStyles.HexNumber));
            nNode.oProperties.nPwmRegister.nREG_A2B_PWM1VALL = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(656880)].Substring(2), System.Globalization.NumberStyles.HexNumber));
            nNode.oProperties.nPwmRegister.nREG_A2B_PWM2VALH = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(656908)].Substring(2), System.Globalization.NumberStyles.HexNumber));
            nNode.oProperties.nPwmRegister.nREG_A2B_PWM2VALL = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(656936)].Substring(2), System.Globalization.NumberStyles.HexNumber));
            nNode.oProperties.nPwmRegister.nREG_A2B_PWM3VALH = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(656964)].Substring(2), System.Globalization.NumberStyles.HexNumber));
            nNode.oProperties.nPwmRegister.nREG_A2B_PWM3VALL = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(656992)].Substring(2), System.Globalization.NumberStyles.HexNumber));
            nNode.oProperties.nPwmRegister.nREG_A2B_PWMOEVALH = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(657020)].Substring(2), System.Globalization.NumberStyles.HexNumber));
            nNode.oProperties.nPwmRegister.nREG_A2B_PWMOEVALL = (UInt16)(UInt16.Parse(ExportNodeParam[GetstrValueFromID(657050)].Substring(2), System.Globalization.NumberStyles.HexNumber));
        }

        /// <summary>
        /// Writes the override pin setting into bits 6 and 7 of nREG_A2B_PINCFG. It then hands the
        /// same dictionary to ParseSioPinCfgFromDic and ParseNonSioPinCfgFromDic, in that order.
        /// </summary>
        private static void PopulateFuncAssignFromDic(Dictionary<string, string> ExportNodeParam, ref ADI_A2B_NODE nNode)
        {
            // Text matching none of the three cases leaves this at 0. Only 0, 2 and 3 can result,
            // so the value 1 is never written.
            UInt16 nOvrPin = 0;
            string strOvrPinCfgVal = ExportNodeParam[GetstrValueFromID(657080)];
            switch (strOvrPinCfgVal)
            {
                case string s when s == GetstrValueFromID(278890):
                    {
                        nOvrPin = 0;
                        break;
                    }
                case string s when s == GetstrValueFromID(278916):
                    {
                        nOvrPin = 2;
                        break;
                    }
                case string s when s == GetstrValueFromID(278950):
                    {
                        nOvrPin = 3;
                        break;
                    }
            }
            // Mask 3 << 6 is 0xC0, which holds exactly the two-bit values chosen above.
            ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG, nOvrPin, 3 << 6, 6); // SDRVL Pin Cfg

            ParseSioPinCfgFromDic(ExportNodeParam, ref nNode);

            ParseNonSioPinCfgFromDic(ExportNodeParam, ref nNode);
        }

        /// <summary>
        /// Walks the settings for four pins plus one further key, tallying two counts.
        /// nI2SSdataCounter counts pins that chose one of the data options; PinCfgCounter counts
        /// pins that chose the other listed options. Some pin choices instead set PDMCTL or
        /// SPIPINCFG bits directly. Each counter can reach at most 4 and goes into a three-bit
        /// field of nREG_A2B_I2SCFG unless an override key forces 7.
        /// </summary>
        private static void ParseSioPinCfgFromDic(Dictionary<string, string> ExportNodeParam, ref ADI_A2B_NODE nNode)
        {
            UInt16 nI2SSdataCounter = 0;
            UInt16 PinCfgCounter = 0;

            // First pin: one data option increments the data count, and the PDM choice sets
            // nREG_A2B_PDMCTL bit 0. Any other text changes nothing.
            switch (ExportNodeParam[GetstrValueFromID(662156)])
            {
                case string s when s == GetstrValueFromID(24016):
                    {
                        nI2SSdataCounter++;
                        break;
                    }
                case string s when s == GetstrValueFromID(16688):
                    {
                        ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL, 1, 1 << 0, 0); //  SIO[0] I2S/PDM  PDM
                        break;
                    }
            }

            // Second pin: two accepted data strings increment the data count, the PDM choice sets
            // PDMCTL bit 2, and a third choice counts toward PinCfgCounter.
            switch (ExportNodeParam[GetstrValueFromID(662178)])
            {
                case string s when s == GetstrValueFromID(24016) || s == GetstrValueFromID(20104):
                    {
                        nI2SSdataCounter++;
                        break;
                    }
                case string s when s == GetstrValueFromID(16700):
                    {
                        ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL, 1, 1 << 2, 2);
                        break;
                    }
                case string s when s == GetstrValueFromID(282782):
                    {
                        PinCfgCounter++;
                        break;
                    }
            }

            // Third pin: three strings count as data. One choice sets a SPI pin bit, and another
            // counts toward PinCfgCounter.
            switch (ExportNodeParam[GetstrValueFromID(662200)])
            {
                case string s when s == GetstrValueFromID(24016) || s == GetstrValueFromID(20104) || s == GetstrValueFromID(282812):
                    {
                        nI2SSdataCounter++;
                        break;
                    }
                case string s when s == GetstrValueFromID(280008):
                    {
                        // Re-reads the same SPI mode key as PopulateSpiRegFromDic and compares it
                        // with the string that gave mode value 1 there. SPIPINCFG bit 5 is set
                        // only when this pin's choice and that mode both match.
                        if (ExportNodeParam[GetstrValueFromID(655282)] == GetstrValueFromID(7912))
                        {
                            ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nSpiRegister.nREG_A2B_SPIPINCFG, 1, 1 << 5, 5);
                        }
                        break;
                    }
                case string s when s == GetstrValueFromID(282802):
                    {
                        PinCfgCounter++;
                        break;
                    }
            }

            // Fourth pin: three strings count as data, and one counts toward PinCfgCounter.
            switch (ExportNodeParam[GetstrValueFromID(662222)])
            {
                case string s when s == GetstrValueFromID(20104) || s == GetstrValueFromID(282812) || s == GetstrValueFromID(282792):
                    {
                        nI2SSdataCounter++;
                        break;
                    }
                case string s when s == GetstrValueFromID(20114):
                    {
                        PinCfgCounter++;
                        break;
                    }
            }

            // A fifth key adds at most one more to PinCfgCounter, so it can reach 4 and still fit
            // the three-bit field.
            if (ExportNodeParam[GetstrValueFromID(662244)] == GetstrValueFromID(24044))
            {
                PinCfgCounter++;
            }

            // When this key matches, bits 0 to 2 get 7, the field's all-ones value, in place of
            // the counted number.
            if (ExportNodeParam[GetstrValueFromID(9972)] == GetstrValueFromID(9814))
            {
                ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG, 7, (1 << 3) - 1, 0); //  set ms bits
            }
            else
            {
                ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG, PinCfgCounter, (1 << 3) - 1, 0); // write pincgf
            }

            // Same override pattern for the data count, using mask 0x70 with shift 4. For example,
            // two data pins and no override write 2 into that field.
            if (ExportNodeParam[GetstrValueFromID(10034)] == GetstrValueFromID(9814))
            {
                ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG, 7, ((1 << 3) - 1) << 4, 4); // write lanes bits
            }
            else
            {
                ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG, nI2SSdataCounter, ((1 << 3) - 1) << 4, 4); // write lanes bits
            }
        }
    }
}
