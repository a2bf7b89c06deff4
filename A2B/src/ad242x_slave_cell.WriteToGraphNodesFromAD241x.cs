/*
 * Turns a flat map of exported settings into register values on an A2B slave node that is passed
 * by ref. The map's keys name register fields, and its values are display strings or
 * two-character-prefixed hex numbers. One static method works top to bottom: three programming
 * flags, an I2S clock and format block gated by part number, slot and control values, GPIO0 to
 * GPIO6, PDM routing, interrupt masks, whole-value registers, then one entry per connected device.
 * Every field under oProperties belongs to a properties object created fresh at the start, so its
 * bitwise updates start from that object's initial contents rather than from an earlier import.
 * I2SCFG and PDMCTL are written from several sections, but each section keeps to its own bits, so
 * a change to one section must stay inside those bits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Analog.BaseLib;
using A2B.NodeProperties;

namespace A2B
{
    /// <summary>
    /// A2B Slave Node
    /// </summary>
    public partial class ad242x_slave_cell : a2b_slave_cell
    {
	    // Fills nNode's register fields from an export map of setting names to display strings.
	    // Every key read outside the product-number branches must be present, or the indexer
	    // throws KeyNotFoundException. Each register field is merged with |= or &= into whatever
	    // value it already holds, so a bit this method never clears keeps its earlier state.
	    public static new void WriteSlaveToGraphNodesFromAD241x(Dictionary<string, string> ExportNodeParam, ref ADI_A2B_NODE nNode)
        {
			// write node level data
            nNode.oProperties = new RALDAREN_A2B_NODE_PROPERTIES();
            // The part checks below compare this text with exact, case-sensitive literals, so any
            // difference in spelling or case counts as a different part and skips or enters the
            // gated blocks accordingly.
            string prodNumStr = nNode.ePartNum.ToString();            

			// These three flags live in oSlvPrgRegSettings, outside the properties object replaced
			// above, and are assigned whole: only the exact string "Disable" gives 0, and any
			// other value, such as "Enable", gives 1.
			if (ExportNodeParam["REG_A2B_I2SGCFG_ALT"] == "Disable")
            {
                nNode.oSlvPrgRegSettings.nI2SReg = 0;
            }
            else
            {
                nNode.oSlvPrgRegSettings.nI2SReg = 1;
            }
            // The pin-configuration flag follows the same rule, so an unexpected spelling turns it
            // on rather than off.
            if (ExportNodeParam["REG_A2B_PINTEN_ALT"] == "Disable")
            {
                nNode.oSlvPrgRegSettings.nPinConfigReg = 0;
            }
            else
            {
                nNode.oSlvPrgRegSettings.nPinConfigReg = 1;
            }
            // The rate flag also gives 1 for every value except the exact "Disable".
            if (ExportNodeParam["REG_A2B_I2SRATE_ALT"] == "Disable")
            {
                nNode.oSlvPrgRegSettings.nRateReg = 0;
            }
            else
            {
                nNode.oSlvPrgRegSettings.nRateReg = 1;
            }

            // Only these three part numbers get the I2S clock, rate, edge and SYNCOFFSET fields,
            // and the CLK2CFG pin choice. Any other part keeps whatever those fields already hold,
            // and their keys need not be in the map.
            if (prodNumStr == "AD2420W" || prodNumStr == "AD2428W" || prodNumStr == "AD2429W")
            {
                //REG_A2B_I2SCFG_I2SGCFG
                if (ExportNodeParam["REG_A2B_I2SCFG_I2SGCFG"] == "12.288 MHz")
                {
                    // The clock choices map to codes 0 to 7 in bits 0 to 2 of I2SGCFG. Each case
                    // ORs instead of assigning, so the code is exact only when those bits start at
                    // zero. If they already held 2, choosing "24.576 MHz" (code 1) would leave 3.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (UInt16)(0x0 << 0);
                }
                else if (ExportNodeParam["REG_A2B_I2SCFG_I2SGCFG"] == "24.576 MHz")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (UInt16)(0x1 << 0);
                }
                else if (ExportNodeParam["REG_A2B_I2SCFG_I2SGCFG"] == "49.152 MHz")
                {
                    // For example, "49.152 MHz" ORs in 0x2, binary 010, which touches only bit 1.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (UInt16)(0x2 << 0);
                }
                else if (ExportNodeParam["REG_A2B_I2SCFG_I2SGCFG"] == "98.304 MHz")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (UInt16)(0x3 << 0);
                }
                else if (ExportNodeParam["REG_A2B_I2SCFG_I2SGCFG"] == "50 MHz")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (UInt16)(0x4 << 0);
                }
                else if (ExportNodeParam["REG_A2B_I2SCFG_I2SGCFG"] == "100 MHz")
                {
                    // "100 MHz" ORs in 0x5, setting bits 0 and 2, and "150 MHz" below gives 0x6,
                    // bits 1 and 2.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (UInt16)(0x5 << 0);
                }
                else if (ExportNodeParam["REG_A2B_I2SCFG_I2SGCFG"] == "150 MHz")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (UInt16)(0x6 << 0);
                }
                else
                {
                    // Any I2SGCFG string not matched above, including a misspelled one, ends up as
                    // code 7 here instead of failing.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (UInt16)(0x7 << 0);
                }

                // The rate code sits in the low bits of I2SRATE. Bit 6 of the same field is set or
                // cleared separately further down.
                if (ExportNodeParam["REG_A2B_I2SRATE_I2SRATE"] == "48 kHz")
                {
                    // The 48 kHz case ORs in zero, so it only gives a rate code of 0 if the low
                    // bits of I2SRATE are already clear.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= (UInt16)(0x0 << 0);
                }
                else if (ExportNodeParam["REG_A2B_I2SRATE_I2SRATE"] == "96 kHz")
                {
                    // "96 kHz" ORs in 0x5, binary 101, which sets bits 0 and 2.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= (UInt16)(0x5 << 0);
                }
                else
                {
                    // Every rate string other than "96 kHz" and "48 kHz" falls through to code 6.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= (UInt16)(0x6 << 0);
                }

                //REG_A2B_I2SCFG_BCLKEDGE
                if (ExportNodeParam["REG_A2B_I2SCFG_BCLK_EDGE"] == "Rising Edge")
                {
                    // "Rising Edge" sets bit 4 (0x10) in the same I2SGCFG field that holds the
                    // clock code in bits 0 to 2.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (UInt16)(0x1 << 4);
                }
                else
                {
                    // ORing zero leaves bit 4 untouched. A falling-edge setting therefore depends
                    // on bit 4 already being clear, whereas bits 5, 6 and 7 below are cleared
                    // explicitly.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (UInt16)(0x0 << 4);
                }

                //REG_A2B_I2SCFG_LATCHEDGE
                if (ExportNodeParam["REG_A2B_I2SCFG_LATCH_EDGE"] == "Rising")
                {
                    // Unlike the edge setting above, latch edge "Rising" clears bit 5 and every
                    // other string sets it.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= unchecked((UInt16)~(0x1 << 5));
                }
                else
                {
                    // Any latch-edge string other than the exact "Rising" sets bit 5 (0x20).
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (UInt16)(0x1 << 5);
                }

                //REG_A2B_I2SGCFG bit 7
                if (ExportNodeParam["REG_A2B_I2SGCFG_BIT7"] == "Active High")
                {
                    // Bit 7 of I2SGCFG is cleared only for the exact text "Active High", and any
                    // other text sets it (0x80). Traced from zero with "24.576 MHz", "Rising
                    // Edge", a latch edge other than "Rising", bit 7 not "Active High" and LRCLK
                    // timing "Enable", the field becomes 0x01 | 0x10 | 0x20 | 0x80 | 0x40 = 0xF1.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= unchecked((UInt16)~(0x1 << 7));
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (UInt16)(0x1 << 7);
                }

                //REG_A2B_I2SCFG_I2SGCFG
                if (ExportNodeParam["REG_A2B_I2SCFG_LRCLK_TIMING"] == "Enable")
                {
                    // LRCLK timing "Enable" sets bit 6 (0x40) and any other string clears it. In
                    // this block, bits 5, 6 and 7 therefore always end with a definite value,
                    // while bits 0 to 2 and bit 4 can still carry earlier ones.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (UInt16)(0x1 << 6);
                }
                else
                {
                    // Clearing uses a complement mask. ~(0x1 << 6) is the int -65, which truncates
                    // to 0xFFBF as a UInt16, and unchecked is needed because that constant is
                    // negative as an int and would not otherwise convert.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= unchecked((UInt16)~(0x1 << 6));
                }

                //REG_A2B_SYNCOFFSET
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET |=
                    UInt16.Parse((ExportNodeParam["REG_A2B_I2SCFG_SYNCOFFSET"]).Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                //REG_A2B_I2SCFG bit 3
                if (ExportNodeParam["REG_A2B_I2SCFG_BIT3"] == "Active High")
                {
                    // The I2S block owns bits 2, 3, 6 and 7 of I2SCFG, while bits 0, 1, 4 and 5 of
                    // that field are set later by the GPIO3 to GPIO6 choices, so the two sections
                    // never write the same bit. Bit 3 is cleared for the exact "Active High" and
                    // set for anything else.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~(0x1 << 3));
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= (UInt16)(0x1 << 3);
                }

                //REG_A2B_I2SCFG bit 7
                if (ExportNodeParam["REG_A2B_I2SCFG_BIT7"] == "Active High")
                {
                    // Bit 7 follows the same polarity rule as bit 3: only "Active High" clears it,
                    // and any other text sets 0x80.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~(0x1 << 7));
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= (UInt16)(0x1 << 7);
                }

                //REG_A2B_I2SCFG bit 2
                if (ExportNodeParam["REG_A2B_I2SCFG_BIT2"] == "Enable")
                {
                    // Bits 2 and 6 use the opposite pattern: the exact "Enable" sets the bit and
                    // any other value clears it.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= (UInt16)(0x1 << 2);
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~(0x1 << 2));
                }

                //REG_A2B_I2SCFG bit 6
                if (ExportNodeParam["REG_A2B_I2SCFG_BIT6"] == "Enable")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= (UInt16)(0x1 << 6);
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~(0x1 << 6));
                }

                //REG_A2B_I2SRATE bit 6
                if (ExportNodeParam["REG_A2B_I2SRATE_BIT6"] == "Enable")
                {
                    // Bit 6 of I2SRATE is kept apart from the rate code in bits 0 to 2. Starting
                    // from zero, "96 kHz" with this enabled reads 0x05 | 0x40 = 0x45.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= (UInt16)(0x1 << 6);
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE &= unchecked((UInt16)~(0x1 << 6));
                }

                //REG_AD242X1_I2S_REF_CLK_ALT
                if (ExportNodeParam["REG_AD242X1_GPIO3_I2S_BCLK_I2S_REF_CLK_ALT"] == "GPIO3")
                {
                    // Choosing GPIO3 ORs zero into bit 0 of CLK2CFG, so bit 0 is never cleared
                    // here.
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= (UInt16)(0x0 << 0);
                }
                else
                {
                    // Any text other than the exact "GPIO3" sets bit 0 of CLK2CFG (0x1). For parts
                    // outside the three named ones, CLK2CFG is not touched at all here.
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= (UInt16)(0x1 << 0);
                }
			}
			//REG_A2B_RESPCYCS
			nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = UInt16.Parse((ExportNodeParam["REG_A2B_CTL_RESPCYCS"]).Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            // This list of part numbers differs from the list used for the I2S block: it adds
            // AD2425W. The UPSLOTS, DNSLOTS and SWCTL keys are read only for these strings.
            if (prodNumStr == "AD2420W" || prodNumStr == "AD2425W" ||
                prodNumStr == "AD2428W" || prodNumStr == "AD2429W")
            {
                // Hex values arrive with a two-character prefix. Substring(2) drops the first two
                // characters, whatever they are, because AllowHexSpecifier accepts only bare hex
                // digits, so "0x1F" parses as 31. A string shorter than two characters makes
                // Substring throw. An empty remainder or a non-hex character throws
                // FormatException, and anything above 0xFFFF throws OverflowException. Unlike
                // SYNCOFFSET, which is ORed into its field, these slot counts and RESPCYCS are
                // assigned whole.
                nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = UInt16.Parse((ExportNodeParam["REG_A2B_SYSTEM_UPSLOTS"]).Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                // For a part outside these four, neither slot key is read, and both fields keep
                // the values of the properties object created at the start.
                nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = UInt16.Parse((ExportNodeParam["REG_A2B_SYSTEM_DNSLOTS"]).Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }
            
            //REG_A2B_I2CCFG
			if (ExportNodeParam["REG_A2B_I2CCFG_BROADCASTEN"] == "Disable")
            {
                // BROADCASTEN "Disable" clears bit 0, and any other string sets it.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG &= unchecked((UInt16)(~(0x1 << 0)));
            }
            else
            {
                // Bit 0 of I2CCFG is set unless the text is exactly "Disable". Only bits 0 and 2
                // of I2CCFG are written in this method, and the rest keep their initial contents.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG |= (UInt16)(0x1 << 0);
            }
            //REG_A2B_I2CCFG
			if (ExportNodeParam["REG_A2B_I2CCFG_ALTJITTER"] == "Enable")
            {
                // ALTJITTER "Enable" clears bit 2 and every other value sets it, the reverse of
                // the Enable-sets pattern used elsewhere in this method.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG &= unchecked((UInt16)(~(0x1 << 2)));
            }
            else
            {
                // Any ALTJITTER value other than "Enable", including "Disable", sets bit 2 (0x4).
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG |= (UInt16)(0x1 << 2);
            }

            //REG_A2B_BCDNSLOTS
            nNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS =
                UInt16.Parse((ExportNodeParam["REG_A2B_BCDNSLOTS"]).Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            //REG_A2B_LDNSLOTS
            nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS =
                UInt16.Parse((ExportNodeParam["REG_A2B_LDNSLOTS"]).Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            //REG_A2B_LUPSLOTS
            nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS =
                UInt16.Parse((ExportNodeParam["REG_A2B_LUPSLOTS"]).Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            // AllowDecimalPoint alone permits neither a sign nor surrounding whitespace. The
            // current culture decides the decimal separator, so "12.5" can fail to parse on a
            // machine whose locale uses a comma.
            nNode.nAsideCableLen = float.Parse((ExportNodeParam["REG_A2B_SIZEMETER"]), System.Globalization.NumberStyles.AllowDecimalPoint);

            //REG_A2B_GPIOIEN
            //REG_A2B_GPIODAT
			if (ExportNodeParam["REG_A2B_GPIOIEN_GPIO0"] == "Disable")
            {
                // GPIO0 has no alternate function here, so its final else treats every string
                // other than "Disable" and "Enable(Input)" as output.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)(~(0x1 << 0)));
                // "Disable" clears the pin's input and output enables together but leaves its
                // PINTEN, PINTINV and GPIODAT bits as they were. Those bits are written only in
                // the input or output branch.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(0x1 << 0)));
            }
            else if (ExportNodeParam["REG_A2B_GPIOIEN_GPIO0"] == "Enable(Input)")
            {
                // Input mode sets the GPIOIEN bit and clears GPIOOEN, so the pin ends as input
                // only. The interrupt-enable and polarity keys are read only in this branch, so
                // they are needed only when the pin is an input.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= (UInt16)(0x1 << 0);
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(0x1 << 0)));
                //REG_A2B_PINTEN
				if (ExportNodeParam["REG_A2B_PINTEN_INTEN0"] == "Enable")
                {
                    // Only the exact "Enable" sets the interrupt-enable bit, and any other string
                    // clears it.
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= (UInt16)(0x1 << 0);
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)(~(0x1 << 0)));
                }
                //REG_A2B_PINTINV
				if (ExportNodeParam["REG_A2B_PINTINV_INTINV0"] == "Active High")
                {
                    // PINTINV uses the reverse sense: "Active High" clears the bit, and any other
                    // string sets it.
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)(~(0x1 << 0)));
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (UInt16)(0x1 << 0);
                }
            }
            else
            {
                // The output path sets GPIOOEN but does not clear GPIOIEN for this pin, so an
                // input bit that was already set stays set.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= (UInt16)(0x1 << 0);
				// The pin level is applied only in the output branch: "High" sets the data bit and
				// any other string clears it.
				if (ExportNodeParam["REG_A2B_GPIODAT_GPIODATA0"] == "High")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= (UInt16)(0x1 << 0);
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)(~(0x1 << 0)));
                }
            }

			//REG_AD242X1_GPIO1_OEN
			if (ExportNodeParam["REG_A2B_GPIOIEN_GPIO1"] == "Disable")
            {
                // GPIO1 works like GPIO0 but on bit 1 (mask 0x2) of GPIOIEN, GPIOOEN, PINTEN,
                // PINTINV and GPIODAT, with no alternate-function register involved.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)(~(0x1 << 1)));
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(0x1 << 1)));
            }
            else if (ExportNodeParam["REG_A2B_GPIOIEN_GPIO1"] == "Enable(Input)")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= (UInt16)(0x1 << 1);
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(0x1 << 1)));
                //REG_A2B_PINTEN
				if (ExportNodeParam["REG_A2B_PINTEN_INTEN1"] == "Enable")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= (UInt16)(0x1 << 1);
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)(~(0x1 << 1)));
                }
                //REG_A2B_PINTINV
				if (ExportNodeParam["REG_A2B_PINTINV_INTINV1"] == "Active High")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)(~(0x1 << 1)));
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (UInt16)(0x1 << 1);
                }
            }
            else
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= (UInt16)(0x1 << 1);
				if (ExportNodeParam["REG_A2B_GPIODAT_GPIODATA1"] == "High")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= (UInt16)(0x1 << 1);
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)(~(0x1 << 1)));
                }
            }

			//REG_AD242X1_GPIO2_OEN
			if (ExportNodeParam["REG_A2B_GPIOIEN_GPIO2"] == "Disable")
            {
                // GPIO2 adds a fourth case. An exact "Enable(Output)" is needed for output mode,
                // and any other unmatched text selects the alternate function instead of output.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)(~(0x1 << 2)));
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(0x1 << 2)));
                // On GPIO2, bit 0 of CLKCFG selects the alternate function. Every GPIO mode clears
                // it, and only the final else, reached by any unmatched string, sets it.
                nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG &= unchecked((UInt16)(~(0x1 << 0)));
            }
            else if (ExportNodeParam["REG_A2B_GPIOIEN_GPIO2"] == "Enable(Input)")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= (UInt16)(0x1 << 2);
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(0x1 << 2)));
                nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG &= unchecked((UInt16)(~(0x1 << 0)));
                //REG_A2B_PINTEN
				if (ExportNodeParam["REG_A2B_PINTEN_INTEN2"] == "Enable")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= (UInt16)(0x1 << 2);
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)(~(0x1 << 2)));
                }
                //REG_A2B_PINTINV
				if (ExportNodeParam["REG_A2B_PINTINV_INTINV2"] == "Active High")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)(~(0x1 << 2)));
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (UInt16)(0x1 << 2);
                }
            }
            else if (ExportNodeParam["REG_A2B_GPIOIEN_GPIO2"] == "Enable(Output)")
            {
                // This output branch sets GPIOOEN bit 2 (0x4) without clearing GPIOIEN bit 2, so a
                // pin whose input bit was already set can end with both bits set.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= (UInt16)(0x1 << 2);
                nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG &= unchecked((UInt16)(~(0x1 << 0)));
				if (ExportNodeParam["REG_A2B_GPIODAT_GPIODATA2"] == "High")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= (UInt16)(0x1 << 2);
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)(~(0x1 << 2)));
                }
            }
            else
            {
                // The alternate-function branch touches only CLKCFG bit 0. The pin's GPIOIEN,
                // GPIOOEN, PINTEN, PINTINV and GPIODAT bits keep whatever they held.
                nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG |= (UInt16)(0x1 << 0);
            }


			//REG_AD242X1_GPIO3_OEN
			if (ExportNodeParam["REG_A2B_GPIOIEN_GPIO3"] == "Disable")
            {
                // GPIO3 works on bit 3 (0x8) of GPIOIEN, GPIOOEN, PINTEN, PINTINV and GPIODAT.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)(~(0x1 << 3)));
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(0x1 << 3)));
                // On GPIO3, bit 0 of I2SCFG marks the alternate function. The three GPIO modes
                // clear it, and any other string sets it at the final else.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~(0x1 << 0)));
            }
            else if (ExportNodeParam["REG_A2B_GPIOIEN_GPIO3"] == "Enable(Input)")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= (UInt16)(0x1 << 3);
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(0x1 << 3)));
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~(0x1 << 0)));
                //REG_A2B_PINTEN
				if (ExportNodeParam["REG_A2B_PINTEN_INTEN3"] == "Enable")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= (UInt16)(0x1 << 3);
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)(~(0x1 << 3)));
                }
                //REG_A2B_PINTINV
				if (ExportNodeParam["REG_A2B_PINTINV_INTINV3"] == "Active High")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)(~(0x1 << 3)));
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (UInt16)(0x1 << 3);
                }
            }
            else if (ExportNodeParam["REG_A2B_GPIOIEN_GPIO3"] == "Enable(Output)")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= (UInt16)(0x1 << 3);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~(0x1 << 0)));
				if (ExportNodeParam["REG_A2B_GPIODAT_GPIODATA3"] == "High")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= (UInt16)(0x1 << 3);
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)(~(0x1 << 3)));
                }
            }
            else
            {
                // Selecting the alternate function sets I2SCFG bit 0 (0x1), which the I2S block
                // never writes, and leaves the pin's GPIO bits untouched.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= (UInt16)(0x1 << 0);
            }

			//REG_AD242X1_GPIO4_OEN
			if (ExportNodeParam["REG_A2B_GPIOIEN_GPIO4"] == "Disable")
            {
                // GPIO4 works on bit 4 (0x10) of GPIOIEN, GPIOOEN, PINTEN, PINTINV and GPIODAT.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)(~(0x1 << 4)));
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(0x1 << 4)));
                // On GPIO4, bit 1 of I2SCFG plays the same role as bit 0 does for GPIO3.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~(0x1 << 1)));
            }
            else if (ExportNodeParam["REG_A2B_GPIOIEN_GPIO4"] == "Enable(Input)")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= (UInt16)(0x1 << 4);
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(0x1 << 4)));
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~(0x1 << 1)));
                //REG_A2B_PINTEN
				if (ExportNodeParam["REG_A2B_PINTEN_INTEN4"] == "Enable")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= (UInt16)(0x1 << 4);
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)(~(0x1 << 4)));
                }
                //REG_A2B_PINTINV
				if (ExportNodeParam["REG_A2B_PINTINV_INTINV4"] == "Active High")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)(~(0x1 << 4)));
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (UInt16)(0x1 << 4);
                }
            }
            else if (ExportNodeParam["REG_A2B_GPIOIEN_GPIO4"] == "Enable(Output)")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= (UInt16)(0x1 << 4);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~(0x1 << 1)));
				if (ExportNodeParam["REG_A2B_GPIODAT_GPIODATA4"] == "High")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= (UInt16)(0x1 << 4);
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)(~(0x1 << 4)));
                }
            }
            else
            {
                // Any GPIO4 text other than the three GPIO modes sets I2SCFG bit 1 (0x2) and
                // leaves the pin's direction bits as they were.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= (UInt16)(0x1 << 1);
            }


			//REG_AD242X1_GPIO5_ALT
			if (ExportNodeParam["REG_A2B_GPIOIEN_GPIO5"] == "Disable")
            {
                // GPIO5 works on bit 5 (0x20) of the pin registers and, unlike the pins before it,
                // has five outcomes: three GPIO modes and two alternate functions.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)(~(0x1 << 5)));
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(0x1 << 5)));
                // GPIO5 has two alternate functions: I2SCFG bit 4 for the SPDIF string and PDMCTL
                // bit 0 for everything else. Every branch clears the one it does not select, so at
                // most one of the two ends up set.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~(0x1 << 4)));
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)(~(0x1 << 0)));
            }
            else if (ExportNodeParam["REG_A2B_GPIOIEN_GPIO5"] == "Enable(Input)")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= (UInt16)(0x1 << 5);
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(0x1 << 5)));
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~(0x1 << 4)));
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)(~(0x1 << 0)));
                //REG_A2B_PINTEN
				if (ExportNodeParam["REG_A2B_PINTEN_INTEN5"] == "Enable")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= (UInt16)(0x1 << 5);
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)(~(0x1 << 5)));
                }
                //REG_A2B_PINTINV
				if (ExportNodeParam["REG_A2B_PINTINV_INTINV5"] == "Active High")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)(~(0x1 << 5)));
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (UInt16)(0x1 << 5);
                }
            }
            else if (ExportNodeParam["REG_A2B_GPIOIEN_GPIO5"] == "Enable(Output)")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= (UInt16)(0x1 << 5);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~(0x1 << 4)));
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)(~(0x1 << 0)));
				if (ExportNodeParam["REG_A2B_GPIODAT_GPIODATA5"] == "High")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= (UInt16)(0x1 << 5);
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)(~(0x1 << 5)));
                }
            }
            else if (ExportNodeParam["REG_A2B_GPIOIEN_GPIO5"] == "SPDIF IN STRM0 (I2S_OUT)")
            {
                // This branch leaves GPIOIEN and GPIOOEN for pin 5 as they were.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= (UInt16)(0x1 << 4);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)(~(0x1 << 0)));
            }
            else
            {
                // Any GPIO5 text not matched above sets PDMCTL bit 0 (0x1). This branch changes
                // neither I2SCFG bit 4 nor the pin's GPIO bits.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= (UInt16)(0x1 << 0);
            }

			//REG_AD242X1_GPIO6_ALT
			if (ExportNodeParam["REG_A2B_GPIOIEN_GPIO6"] == "Disable")
            {
                // GPIO6 works on bit 6 (0x40) of GPIOIEN, GPIOOEN, PINTEN, PINTINV and GPIODAT.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)(~(0x1 << 6)));
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(0x1 << 6)));
                // GPIO6 follows the GPIO5 scheme: I2SCFG bit 5 for MCLKOUT, PDMCTL bit 2 for the
                // final else, and each branch clears the other.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~(0x1 << 5)));
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)(~(0x1 << 2)));
            }
            else if (ExportNodeParam["REG_A2B_GPIOIEN_GPIO6"] == "Enable(Input)")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= (UInt16)(0x1 << 6);
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(0x1 << 6)));
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~(0x1 << 5)));
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)(~(0x1 << 2)));
                //REG_A2B_PINTEN
				if (ExportNodeParam["REG_A2B_PINTEN_INTEN6"] == "Enable")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= (UInt16)(0x1 << 6);
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)(~(0x1 << 6)));
                }
                //REG_A2B_PINTINV
				if (ExportNodeParam["REG_A2B_PINTINV_INTINV6"] == "Active High")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)(~(0x1 << 6)));
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (UInt16)(0x1 << 6);
                }
            }
            else if (ExportNodeParam["REG_A2B_GPIOIEN_GPIO6"] == "Enable(Output)")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= (UInt16)(0x1 << 6);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~(0x1 << 5)));
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)(~(0x1 << 2)));
				if (ExportNodeParam["REG_A2B_GPIODAT_GPIODATA6"] == "High")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= (UInt16)(0x1 << 6);
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)(~(0x1 << 6)));
                }
            }
            else if (ExportNodeParam["REG_A2B_GPIOIEN_GPIO6"] == "MCLKOUT")
            {
                // "MCLKOUT" sets I2SCFG bit 5 (0x20) and leaves the pin's input and output enables
                // as they were.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= (UInt16)(0x1 << 5);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)(~(0x1 << 2)));
            }
            else
            {
                // Any other GPIO6 text sets PDMCTL bit 2 (0x4). Bits 0 and 2 are the only PDMCTL
                // bits the GPIO sections write, and the PDM block below owns bits 1 and 3 to 7.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= (UInt16)(0x1 << 2);
            }

			//REG_AD242X1_PDM0_ALT
			if (ExportNodeParam["REG_A2B_PINCFG_PDM0"] == "High")
            {
                // PDM0 "High" sets PINCFG bit 0 and any other text clears it. This key is read for
                // every part, unlike the PDM control keys that follow.
                nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG |= (UInt16)(0x1 << 0);
            }
            else
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG &= unchecked((UInt16)(~(0x1 << 0)));
            }

            // Every part except the exact string "AD2428W" gets the PDMCTL mode and switch fields.
            // That includes any part not named in the other lists.
            if (prodNumStr != "AD2428W")
            {
                //REG_A2B_PDMCTL_PDM0MODE
                if (ExportNodeParam["REG_A2B_PDMCTL_PDM0MODE"] == "Disable")
                {
                    // A "Disable" here ORs zero, so PDMCTL bit 1 keeps any value it had before,
                    // including one set earlier.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= (UInt16)(0x0 << 1);
                }
                else
                {
                    // Any PDM0MODE value other than "Disable" sets bit 1 (0x2).
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= (UInt16)(0x1 << 1);
                }

                //REG_A2B_PDMCTL_PDM1SW (I2S/PDM1 SW)
                if (ExportNodeParam["REG_A2B_PDMCTL_PDM1SW1"] == "Disable")
                {
                    // A "Disable" ORs zero, so PDMCTL bit 3 is never cleared by this setting.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= (UInt16)(0x0 << 3);
                }
                else
                {
                    // Any PDM1SW1 value other than "Disable" sets bit 3 (0x8).
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= (UInt16)(0x1 << 3);
                }

                //REG_A2B_PDMCTL_PDM1MODE
                if (ExportNodeParam["REG_A2B_PDMCTL_PDM1MODE"] == "Enable")
                {
                    // PDM1MODE is the one PDM setting here that is both set and cleared: "Enable"
                    // sets bit 4 (0x10) and anything else clears it.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= (UInt16)(0x1 << 4);
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)~(0x1 << 4));
                }

				//REG_A2B_PDMCTL_PDM1SW (Disable)
				if (ExportNodeParam["REG_A2B_PDMCTL_PDM1SW3"] == "Disable")
				{
					// Bits 5 to 7 of PDMCTL hold a three-bit routing code for PDM1SW3, stored as
					// code << 5: "Disable" 0, "GPIO0" 1 (0x20), "GPIO5" 2 (0x40), "GPIO6" 3
					// (0x60), "GPIO7" 4 (0x80), "I2S/PDM1" 5 (0xA0), and any other text 6 (0xC0).
					// Each case ORs, so the code is exact only when the three bits start clear.
					// For example, "GPIO5" over an existing "GPIO0" code would read 3.
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= (UInt16)(0x0 << 5);
				}
				//REG_A2B_PDMCTL_PDM1SW (GPIO0)
				else if (ExportNodeParam["REG_A2B_PDMCTL_PDM1SW3"] == "GPIO0")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= (UInt16)(0x1 << 5);
				}
				//REG_A2B_PDMCTL_PDM1SW (GPIO5)
				else if (ExportNodeParam["REG_A2B_PDMCTL_PDM1SW3"] == "GPIO5")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= (UInt16)(0x1 << 6);
				}
				//REG_A2B_PDMCTL_PDM1SW (GPIO6)
				else if (ExportNodeParam["REG_A2B_PDMCTL_PDM1SW3"] == "GPIO6")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= (UInt16)((0x1 << 5) | (0x1 << 6));
				}
				//REG_A2B_PDMCTL_PDM1SW (GPIO7)
				else if (ExportNodeParam["REG_A2B_PDMCTL_PDM1SW3"] == "GPIO7")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= (UInt16)(0x1 << 7);
				}
				//REG_A2B_PDMCTL_PDM1SW (I2S/PDM1)
				else if (ExportNodeParam["REG_A2B_PDMCTL_PDM1SW3"] == "I2S/PDM1")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= (UInt16)((0x1 << 5) | (0x1 << 7));
				}
				//REG_A2B_PDMCTL_PDM1SW (I2C_SDA/PDM1)
				else
				{
					// Unmatched text, including an empty value, lands here as code 6 (0xC0) rather
					// than failing.
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= (UInt16)((0x1 << 6) | (0x1 << 7));
				}
			}

            //REG_A2B_INTMSK0
			if (ExportNodeParam["REG_A2B_INTMSK0_LOCPWRERR"] == "Enable")
            {
                // INTMSK0 bits 0 to 6 follow one rule: the exact "Enable" sets the bit and
                // anything else clears it, so all seven end with a definite value and higher bits
                // are left alone. With only LOCPWRERR and I2CERR enabled, the field reads 0x01 |
                // 0x04 = 0x05, and with all seven enabled it reads 0x7F.
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (UInt16)(0x1 << 0);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)(~(0x1 << 0)));
            }
            //REG_A2B_INTMSK0
			if (ExportNodeParam["REG_A2B_INTMSK0_RMTPWRERR"] == "Enable")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (UInt16)(0x1 << 1);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)(~(0x1 << 1)));
            }
            //REG_A2B_INTMSK0
			if (ExportNodeParam["REG_A2B_INTMSK0_I2CERR"] == "Enable")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (UInt16)(0x1 << 2);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)(~(0x1 << 2)));
            }
            //REG_A2B_INTMSK0
			if (ExportNodeParam["REG_A2B_INTMSK0_I2SERR"] == "Enable")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (UInt16)(0x1 << 3);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)(~(0x1 << 3)));
            }
            //REG_A2B_INTMSK0
			if (ExportNodeParam["REG_A2B_INTMSK0_BECERR"] == "Enable")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (UInt16)(0x1 << 4);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)(~(0x1 << 4)));
            }
            //REG_A2B_INTMSK0
			if (ExportNodeParam["REG_A2B_INTMSK0_INTXERR"] == "Enable")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (UInt16)(0x1 << 5);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)(~(0x1 << 5)));
            }
            //REG_A2B_INTMSK0
			if (ExportNodeParam["REG_A2B_INTMSK0_CLKERR"] == "Enable")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (UInt16)(0x1 << 6);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)(~(0x1 << 6)));
            }

            //REG_A2B_INTMSK1
			if (ExportNodeParam["REG_A2B_INTMSK1_DIGIO0"] == "Enable")
            {
                // INTMSK1 applies the same rule to DIGIO0 to DIGIO6 on bits 0 to 6. Enabling only
                // DIGIO0 and DIGIO3 gives 0x01 | 0x08 = 0x09.
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (UInt16)(0x1 << 0);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)(~(0x1 << 0)));
            }
            //REG_A2B_INTMSK1
			if (ExportNodeParam["REG_A2B_INTMSK1_DIGIO1"] == "Enable")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (UInt16)(0x1 << 1);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)(~(0x1 << 1)));
            }
            //REG_A2B_INTMSK1
			if (ExportNodeParam["REG_A2B_INTMSK1_DIGIO2"] == "Enable")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (UInt16)(0x1 << 2);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)(~(0x1 << 2)));
            }
            //REG_A2B_INTMSK1
			if (ExportNodeParam["REG_A2B_INTMSK1_DIGIO3"] == "Enable")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (UInt16)(0x1 << 3);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)(~(0x1 << 3)));
            }
            //REG_A2B_INTMSK1
			if (ExportNodeParam["REG_A2B_INTMSK1_DIGIO4"] == "Enable")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (UInt16)(0x1 << 4);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)(~(0x1 << 4)));
            }
            //REG_A2B_INTMSK1
			if (ExportNodeParam["REG_A2B_INTMSK1_DIGIO5"] == "Enable")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (UInt16)(0x1 << 5);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)(~(0x1 << 5)));
            }
            //REG_A2B_INTMSK1
			if (ExportNodeParam["REG_A2B_INTMSK1_DIGIO6"] == "Enable")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (UInt16)(0x1 << 6);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)(~(0x1 << 6)));
            }

            // For a part outside these four, SWCTL keeps the value it holds in the properties
            // object created at the start of this method.
            if (prodNumStr == "AD2420W" || prodNumStr == "AD2425W" ||
                prodNumStr == "AD2428W" || prodNumStr == "AD2429W")
            {
                // SWCTL is read only for the same four part strings as the slot counts above.
                nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL =
                    UInt16.Parse((ExportNodeParam["REG_A2B_SWCTL"]).Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }

            // The values from TESTMODE down to RAISE are assigned whole, replacing earlier
            // contents. Each uses the prefixed-hex format described at SYNCOFFSET.
            nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE = 
                UInt16.Parse((ExportNodeParam["REG_A2B_TESTMODE"]).Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            // BECCTL, ERRMGMT and PLLCTL are read for every part, so their keys must be present
            // whatever ePartNum is, and a missing one throws KeyNotFoundException.
            nNode.oProperties.nINTRegister.nREG_A2B_BECCTL = 
                UInt16.Parse((ExportNodeParam["REG_A2B_BECCTL"]).Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT =
                UInt16.Parse((ExportNodeParam["REG_A2B_ERRMGMT"]).Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL =
                UInt16.Parse((ExportNodeParam["REG_A2B_PLLCTL"]).Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            // I2STEST uses the same three part strings as the I2S block, so it is skipped for
            // AD2425W.
            if (prodNumStr == "AD2420W" || prodNumStr == "AD2428W" || prodNumStr == "AD2429W")
            {
                // For AD2425W and any other part outside the three, I2STEST keeps its initial
                // value and its key is not needed.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST =
                    UInt16.Parse((ExportNodeParam["REG_A2B_I2STEST"]).Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }

            // GENERR and RAISE replace their fields like the values above and throw on a missing
            // key or malformed hex.
            nNode.oProperties.nINTRegister.nREG_A2B_GENERR =
                UInt16.Parse((ExportNodeParam["REG_A2B_GENERR"]).Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oProperties.nINTRegister.nREG_A2B_RAISE =
                UInt16.Parse((ExportNodeParam["REG_A2B_RAISE"]).Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            // write connected to devices
            UInt16 idxCount = UInt16.Parse((ExportNodeParam["iCONNECTEDTOCOUNT"]).Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // The connected-device count comes from the export and is used directly as the loop
            // bound. nConnectedTo must already have at least that many entries, or the indexing
            // below fails. A count of 0 skips the loop entirely.
            nNode.nConnectedToCount = idxCount;

            // The count is parsed as hex, but the keys use decimal indexes. A count of "0x0A" runs
            // idx1 from 0 to 9 and reads keys up to "ConnectedTo_9_...". idx1 cannot wrap, because
            // it stops before any UInt16 count.
            for (UInt16 idx1 = 0; idx1 < nNode.nConnectedToCount; idx1++)
            {
				// Every per-device key is built as "ConnectedTo_" plus a zero-based decimal index
				// plus a suffix, for example "ConnectedTo_0_I2CAddress". Each index below the
				// count must have a full set of keys.
				if (ExportNodeParam["ConnectedTo_" + idx1 + "_I2CPresent"] == "Yes")
                {
                    // Only the exact "Yes" marks the device's I2C interface as in use, and any
                    // other text stores 0.
                    nNode.nConnectedTo[idx1].bI2CInterfaceInUse = 1;
                }
                else
                {
                    nNode.nConnectedTo[idx1].bI2CInterfaceInUse = 0;
                }

                // The I2C address uses the same hex format as the registers, so "0x50" stores 80.
                // It is parsed whatever the I2CPresent answer was, so the key is needed even when
                // I2C is unused.
                nNode.nConnectedTo[idx1].nI2CAddress =
                    UInt16.Parse((ExportNodeParam[("ConnectedTo_" + idx1 + "_I2CAddress")]).Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                // The type key is looked up again for each comparison. Matching is exact, so a
                // value that differs only in case or spacing falls to the generic-device default.
                if (ExportNodeParam["ConnectedTo_" + idx1 + "_TypeDevice"] == "Audio Source")
                {
                    nNode.nConnectedTo[idx1].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE;
                }
                else if (ExportNodeParam["ConnectedTo_" + idx1 + "_TypeDevice"] == "Audio Sink")
                {
                    nNode.nConnectedTo[idx1].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SINK;
                }
                else if (ExportNodeParam["ConnectedTo_" + idx1 + "_TypeDevice"] == "Audio Unknown")
                {
                    nNode.nConnectedTo[idx1].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_UNKNOWN;
                }
                else if (ExportNodeParam["ConnectedTo_" + idx1 + "_TypeDevice"] == "Audio Source/Sink")
                {
                    nNode.nConnectedTo[idx1].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE_SINK;
                }
                else if (ExportNodeParam["ConnectedTo_" + idx1 + "_TypeDevice"] == "Audio Host")
                {
                    nNode.nConnectedTo[idx1].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_HOST;
                }
                else
                {
                    // Any device-type string not listed above, including an empty one, becomes a
                    // generic I2C device.
                    nNode.nConnectedTo[idx1].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_GENERIC_I2C_DEVICE;
                }

                // Each audio pin flag is 1 only for the exact "Yes" and 0 otherwise, and all four
                // keys are read for every device.
                nNode.nConnectedTo[idx1].bTx0PinInUse = (ExportNodeParam["ConnectedTo_" + idx1 + "_Tx0Audio"] == "Yes") ? (Byte)1 : (Byte)0;
                nNode.nConnectedTo[idx1].bRx0PinInUse = (ExportNodeParam["ConnectedTo_" + idx1 + "_Rx0Audio"] == "Yes") ? (Byte)1 : (Byte)0;
                nNode.nConnectedTo[idx1].bTx1PinInUse = (ExportNodeParam["ConnectedTo_" + idx1 + "_Tx1Audio"] == "Yes") ? (Byte)1 : (Byte)0;
                nNode.nConnectedTo[idx1].bRx1PinInUse = (ExportNodeParam["ConnectedTo_" + idx1 + "_Rx1Audio"] == "Yes") ? (Byte)1 : (Byte)0;

                // Channel counts are hex like the registers, so "0x10" means 16 channels. They are
                // read even when the matching pin flag above is 0, so their keys must always be
                // present.
                nNode.nConnectedTo[idx1].nNumLocalTx0Chnls =
                        UInt16.Parse((ExportNodeParam[("ConnectedTo_" + idx1 + "_Tx0Chnls")]).Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.nConnectedTo[idx1].nNumLocalRx0Chnls =
                    UInt16.Parse((ExportNodeParam[("ConnectedTo_" + idx1 + "_Rx0Chnls")]).Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.nConnectedTo[idx1].nNumLocalTx1Chnls =
                    UInt16.Parse((ExportNodeParam[("ConnectedTo_" + idx1 + "_Tx1Chnls")]).Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.nConnectedTo[idx1].nNumLocalRx1Chnls =
                    UInt16.Parse((ExportNodeParam[("ConnectedTo_" + idx1 + "_Rx1Chnls")]).Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                // Only the exact string "Yes" turns on programming during discovery.
                nNode.nConnectedTo[idx1].bProgDuringDiscovery = (ExportNodeParam["ConnectedTo_" + idx1 + "_DeviceProgDisDiscovery"] == "Yes") ? true : false;

				// Any value other than "Invalid configurations", including "No", still copies the
				// programming file path, so that key must exist for those devices. Only "Invalid
				// configurations" leaves the path empty.
				if (ExportNodeParam["ConnectedTo_" + idx1 + "_DeviceProgDisDiscovery"] != "Invalid configurations")
					nNode.nConnectedTo[idx1].sProgrammingFile = ExportNodeParam["ConnectedTo_" + idx1 + "_DeviceProgFilePath"];
				else
					nNode.nConnectedTo[idx1].sProgrammingFile = "";
			}
        }
    }
}
