/*
 * Translates one node's exported settings, given as string pairs, into register values and
 * connection records on an ADI_A2B_NODE. It starts the node from a new properties object and then
 * goes through the settings group by group: I2S/I2C setup, slot counts, each GPIO pin's direction
 * or alternate function, PDM control, interrupt masks, raw hex registers, and last the list of
 * attached devices. Some registers are built bit by bit with OR and AND-NOT, while others are
 * parsed whole from hex text and overwrite any earlier value. Several steps run only when the part
 * number reads "AD2430" or "AD2431", and the PDM step is skipped for "ADAW". Every lookup uses the
 * dictionary indexer, so each key read must be present in the input, or a KeyNotFoundException
 * stops the method partway through.
 */
using A2B.NodeProperties;
using System;
using System.CodeDom;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace A2B
{
    using Analog.BaseLib.Cell;
    using Analog.Data;

    public partial class ad243x_slave_cell : ad242x_slave_cell
    {
        /// <summary>
        /// Declared static and new, so it hides the same-named static in ad242x_slave_cell, and a
        /// call through the base class name still reaches the base version. The node is passed by
        /// ref so that the replaced oProperties and the other writes reach the caller even if
        /// ADI_A2B_NODE is a value type. String compares are exact and case-sensitive. A value that
        /// is not listed in a chain falls to that chain's final else branch.
        /// </summary>
        public static new void WriteSlaveToGraphNodesFromAD241x(Dictionary<string, string> ExportNodeParam, ref ADI_A2B_NODE nNode)
        {
            // All register fields below start from whatever a new RALDAREN_A2B_NODE_PROPERTIES
            // holds. Bits that are only ever OR-ed in, such as the word-length and sample-rate
            // codes, therefore depend on those fields starting with the bits clear.
            nNode.oProperties = new RALDAREN_A2B_NODE_PROPERTIES();
            // The part number's string form gates model-specific sections further down. Only the
            // exact texts "AD2430", "AD2431" and "ADAW" are compared.
            string nodeModel = nNode.ePartNum.ToString();

            // nI2SReg is a 0/1 flag that is 0 only for the exact text "DISABLE" and 1 for any
            // other value. The same key later sets or clears bit 0x40 of I2SGCFG, but that test is
            // for "ENABLE", so a third value would give nI2SReg = 1 with the bit cleared.
            if (ExportNodeParam["eI2CI2SDirection"] == "DISABLE")
            {
                nNode.oSlvPrgRegSettings.nI2SReg = 0;
            }
            else
            {
                nNode.oSlvPrgRegSettings.nI2SReg = 1;
            }
            //...PIN PROPERTIES
            if (ExportNodeParam["eI2CI2SPinConfig"] == "DISABLE")
            {
                nNode.oSlvPrgRegSettings.nPinConfigReg = 0;
            }
            else
            {
                nNode.oSlvPrgRegSettings.nPinConfigReg = 1;
            }
            // Any rate other than "DISABLE" sets nRateReg to 1. The actual rate code is written
            // into I2SRATE only inside the AD2430/AD2431 block below.
            if (ExportNodeParam["eSamplingRate"] == "DISABLE")
            {
                nNode.oSlvPrgRegSettings.nRateReg = 0;
            }
            else
            {
                nNode.oSlvPrgRegSettings.nRateReg = 1;
            }
            //...I2C_I2S PROPERTIES
            if (nodeModel == "AD2430" || nodeModel == "AD2431")
            {
                // Word length becomes a 3-bit code OR-ed into the low bits of I2SGCFG, counting
                // from 0 for "32_BIT" up to 6 for "30_BIT". For example, "24_BIT" ORs in 0x04. Any
                // unlisted text ORs in 0x07. Because this is an OR, the low three bits must
                // already be clear for the code to come out as written.
                if (ExportNodeParam["eWordLength"] == "32_BIT")
                { nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x00; }
                else if (ExportNodeParam["eWordLength"] == "16_BIT")
                { nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x01; }
                else if (ExportNodeParam["eWordLength"] == "18_BIT")
                { nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x02; }
                else if (ExportNodeParam["eWordLength"] == "20_BIT")
                { nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x03; }
                else if (ExportNodeParam["eWordLength"] == "24_BIT")
                { nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x04; }
                else if (ExportNodeParam["eWordLength"] == "28_BIT")
                { nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x05; }
                else if (ExportNodeParam["eWordLength"] == "30_BIT")
                { nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x06; }
                else
                { nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x07; }

                // Sample rate is OR-ed into I2SRATE as 0x00 for "48KHZ", 0x05 for "44_1KHZ", and
                // 0x06 for every other value, including "DISABLE".
                if (ExportNodeParam["eSamplingRate"] == "48KHZ")
                { nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x00; }
                else if (ExportNodeParam["eSamplingRate"] == "44_1KHZ")
                { nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x05; }
                else
                { nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x06; }

                // The else branch ORs in zero and changes nothing. Bit 0x10 is therefore set here
                // but never cleared.
                if (ExportNodeParam["bI2SHalfClk"] == "ENABLE")
                { nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x10; }
                else
                { nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x00; }
                // These flags use AND-NOT to clear their bit when the value is "DISABLE", so the
                // result does not depend on the starting value. Any other text sets the bit (0x20
                // for input, 0x80 for reversed word select).
                if (ExportNodeParam["bIsI2SInput"] == "DISABLE")
                { nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= unchecked((ushort)(~0x20)); }
                else
                { nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x20; }
                if (ExportNodeParam["bRvrsWS"] == "DISABLE")
                { nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= unchecked((ushort)(~0x80)); }
                else
                { nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x80; }

                // This test is for "ENABLE", while the earlier nI2SReg test on the same key is for
                // "DISABLE".
                if (ExportNodeParam["eI2CI2SDirection"] == "ENABLE")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x40;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= unchecked((ushort)(~0x40));
                }

                // Hex text fields are parsed by dropping the first two characters (a prefix such
                // as "0x") and reading the rest as hex, so "0x1A" gives 26. Text shorter than two
                // characters throws ArgumentOutOfRangeException, non-hex digits throw
                // FormatException, and values above FFFF throw OverflowException. Here the parsed
                // value is OR-ed into SYNCOFFSET rather than assigned.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET |= ushort.Parse(ExportNodeParam["cSyncoffset"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                // I2SCFG collects the receive and transmit enables on bits 0x08, 0x80, 0x04 and
                // 0x40. The GPIO alternate functions later use bits 0x01, 0x02, 0x10 and 0x20 of
                // the same register, so the two groups never overlap. The Rx flags are cleared
                // only on "DISABLE", so any other text enables them.
                if (ExportNodeParam["bRx0Enable"] == "DISABLE")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)(~0x08));
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x08;
                }

                if (ExportNodeParam["bRx1Enable"] == "DISABLE")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)(~0x80));
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x80;
                }

                // Unlike the Rx flags, the Tx flags are set only on "ENABLE", and any other text
                // clears them.
                if (ExportNodeParam["bTx0Enable"] == "ENABLE")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x04;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)(~0x04));
                }

                if (ExportNodeParam["bTx1Enable"] == "ENABLE")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x40;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)(~0x40));
                }

                // Bit 0x40 of I2SRATE sits above the 3-bit rate code OR-ed in earlier, so the two
                // do not collide.
                if (ExportNodeParam["bIs1024Sclk"] == "ENABLE")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x40;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE &= unchecked((ushort)(~0x40));
                }

                // CLK2CFG only ever has bit 0x01 OR-ed in, for any value other than
                // "MASTER_CK_OUT". That choice has no effect if the bit is already set.
                if (ExportNodeParam["eI2SClockDir"] == "MASTER_CK_OUT")
                { nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= 0; }
                else
                { nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= 1; }
            }

            // RESPCYCS is assigned from the hex text for every model, replacing any earlier value.
            nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = ushort.Parse(ExportNodeParam["cRespCyc"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            if (nodeModel == "AD2430" || nodeModel == "AD2431")
            {
                // Upstream and downstream slot counts are written only for AD2430/AD2431. For
                // other parts these fields keep whatever the new properties object held.
                nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = ushort.Parse(ExportNodeParam["cUpSlot"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = ushort.Parse(ExportNodeParam["cDnSlot"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }


            // Bits 0x01 and 0x04 of I2CCFG are set on "ENABLE" and "HIGH" respectively, and
            // cleared for any other text.
            if (ExportNodeParam["bSofti2cEn"] == "ENABLE")
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG |= 0x01;
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG &= unchecked((ushort)(~0x01));
            }
            if (ExportNodeParam["bMstrI2cFs"] == "HIGH")
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG |= 0x04;
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG &= unchecked((ushort)(~0x04));
            }


            // The broadcast and local slot counts are assigned whole from hex text for every
            // model.
            nNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS = ushort.Parse(ExportNodeParam["cBcdnSlot"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = ushort.Parse(ExportNodeParam["cLdnSlot"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS = ushort.Parse(ExportNodeParam["cLupSlot"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // The cable length is parsed with AllowDecimalPoint only, using the current culture's
            // decimal separator. A leading sign, surrounding whitespace, group separators or an
            // exponent make it throw FormatException. For example, "12.5" parses only where "." is
            // the separator.
            nNode.nAsideCableLen = float.Parse(ExportNodeParam["fAsideCableLen"], System.Globalization.NumberStyles.AllowDecimalPoint);

            //...GPIO0
            if (ExportNodeParam["eGPIO0Direction"] == "DISABLE")
            {
                // Each GPIO pin owns one bit, at the same position in IEN, OEN, PINTEN, PINTINV
                // and DAT: GPIO0 uses 0x01, GPIO1 uses 0x02, and so on up to GPIO6 at 0x40.
                // "DISABLE" clears both the input-enable and output-enable bits.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((ushort)(~0x01)); nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)(~0x01));
            }
            else if (ExportNodeParam["eGPIO0Direction"] == "INPUT")
            {
                // For an input pin, input is enabled and output is cleared. The event flag then
                // drives the PINTEN bit and the edge flag drives the PINTINV bit. The edge bit is
                // cleared only for "DISABLE" and set for any other text.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x01; nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)(~0x01));
                if (ExportNodeParam["bGPIO0EventTrig"] == "ENABLE")
                { nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x01; }
                else
                { nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((ushort)~(0x01)); }
                if (ExportNodeParam["bGPIO0RisingEdgeTrig"] == "DISABLE")
                { nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((ushort)~(0x01)); }
                else
                { nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x01; }
            }
            else
            {
                // GPIO0 has no alternate function, so any direction other than "DISABLE" or
                // "INPUT" is treated as output. The data bit is set only for "HIGH", and any other
                // value clears it.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x01;
                if (ExportNodeParam["eGPIO0Output"] == "HIGH")
                { nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x01; }
                else
                { nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((ushort)(~0x01)); }
            }

            //....GPIO1
            if (ExportNodeParam["eGPIO1Direction"] == "DISABLE")
            {
                // GPIO1 follows the same three-way rule as GPIO0, using bit 0x02.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((ushort)(~0x02)); nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)(~0x02));
            }
            else if (ExportNodeParam["eGPIO1Direction"] == "INPUT")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x02; nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)(~0x02));
                if (ExportNodeParam["bGPIO1EventTrig"] == "ENABLE")
                { nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x02; }
                else
                { nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((ushort)~(0x02)); }
                if (ExportNodeParam["bGPIO1RisingEdgeTrig"] == "DISABLE")
                { nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((ushort)~(0x02)); }
                else
                { nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x02; }
            }
            else
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x02;
                if (ExportNodeParam["eGPIO1Output"] == "HIGH")
                { nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x02; }
                else
                { nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((ushort)(~0x02)); }
            }
            //....GPIO2
            if (ExportNodeParam["eGPIO2Direction"] == "DISABLE")
            {
                // GPIO2 adds a fourth case. In the three plain GPIO modes, bit 0x01 of CLKCFG is
                // cleared so the pin does not act as a clock output.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((ushort)(~0x04)); nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)(~0x04)); nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG &= unchecked((ushort)(~0x01));
            }
            else if (ExportNodeParam["eGPIO2Direction"] == "INPUT")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x04; nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)(~0x04)); nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG &= unchecked((ushort)(~0x01));
                if (ExportNodeParam["bGPIO2EventTrig"] == "ENABLE")
                { nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x04; }
                else
                { nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((ushort)~(0x04)); }
                if (ExportNodeParam["bGPIO2RisingEdgeTrig"] == "DISABLE")
                { nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((ushort)~(0x04)); }
                else
                { nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x04; }
            }
            else if (ExportNodeParam["eGPIO2Direction"] == "OUTPUT")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x04; nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG &= unchecked((ushort)(~0x01));
                if (ExportNodeParam["eGPIO2Output"] == "HIGH")
                { nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x04; }
                else
                { nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((ushort)(~0x04)); }
            }
            else
            {
                // Any GPIO2 direction other than the three named ones sets CLKCFG bit 0x01 and
                // leaves the GPIO enable bits for this pin untouched.
                nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG |= 0x01;
            }

            // GPIO3 shares its pin with an I2S function on I2SCFG bit 0x01. Every plain GPIO mode
            // clears that bit.
            if (ExportNodeParam["eGPIO3Direction"] == "DISABLE")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((ushort)(~0x08)); nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)(~0x08)); nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)(~0x01));
            }
            else if (ExportNodeParam["eGPIO3Direction"] == "INPUT")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x08; nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)(~0x08)); nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)(~0x01));
                if (ExportNodeParam["bGPIO3EventTrig"] == "ENABLE")
                { nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x08; }
                else
                { nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((ushort)~(0x08)); }
                if (ExportNodeParam["bGPIO3RisingEdgeTrig"] == "DISABLE")
                { nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((ushort)~(0x08)); }
                else
                { nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x08; }
            }
            else if (ExportNodeParam["eGPIO3Direction"] == "OUTPUT")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x08; nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)(~0x01));
                if (ExportNodeParam["eGPIO3Output"] == "HIGH")
                { nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x08; }
                else
                { nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((ushort)(~0x08)); }
            }
            else
            {
                // Any GPIO3 direction outside DISABLE, INPUT and OUTPUT selects the I2S function
                // by setting I2SCFG bit 0x01.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x01;
            }

            // GPIO4 repeats the GPIO3 pattern, using GPIO bit 0x10 and I2SCFG bit 0x02.
            if (ExportNodeParam["eGPIO4Direction"] == "DISABLE")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((ushort)(~0x10)); nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)(~0x10)); nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)(~0x02));
            }
            else if (ExportNodeParam["eGPIO4Direction"] == "INPUT")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x10; nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)(~0x10)); nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)(~0x02));
                if (ExportNodeParam["bGPIO4EventTrig"] == "ENABLE")
                { nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x10; }
                else
                { nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((ushort)~(0x10)); }
                if (ExportNodeParam["bGPIO4RisingEdgeTrig"] == "DISABLE")
                { nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((ushort)~(0x10)); }
                else
                { nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x10; }
            }
            else if (ExportNodeParam["eGPIO4Direction"] == "OUTPUT")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x10; nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)(~0x02));
                if (ExportNodeParam["eGPIO4Output"] == "HIGH")
                { nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x10; }
                else
                { nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((ushort)(~0x10)); }
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x02;
            }
            //....GPIO5
            if (ExportNodeParam["eGPIO5Direction"] == "DISABLE")
            {
                // GPIO5 has two alternate functions: I2SCFG bit 0x10 ("SDATAOUT") and PDMCTL bit
                // 0x01. Each plain GPIO mode clears both bits.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((ushort)(~0x20)); nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)(~0x20)); nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)(~0x10)); nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((ushort)(~0x01));
            }
            else if (ExportNodeParam["eGPIO5Direction"] == "INPUT")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x20; nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)(~0x20)); nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)(~0x10)); nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((ushort)(~0x01));
                if (ExportNodeParam["bGPIO5EventTrig"] == "ENABLE")
                { nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x20; }
                else
                { nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((ushort)~(0x20)); }
                if (ExportNodeParam["bGPIO5RisingEdgeTrig"] == "DISABLE")
                { nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((ushort)~(0x20)); }
                else
                { nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x20; }
            }
            else if (ExportNodeParam["eGPIO5Direction"] == "OUTPUT")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x20; nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)(~0x10)); nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((ushort)(~0x01));
                if (ExportNodeParam["eGPIO5Output"] == "HIGH")
                { nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x20; }
                else
                { nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((ushort)(~0x20)); }
            }
            else if (ExportNodeParam["eGPIO5Direction"] == "SDATAOUT")
            {
                // "SDATAOUT" sets the I2SCFG bit and clears the PDM bit, leaving the GPIO enable
                // bits unchanged.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x10; nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((ushort)(~0x01));
            }
            else
            {
                // Every other GPIO5 value selects PDM by setting PDMCTL bit 0x01. The later PDM
                // section only ORs into PDMCTL apart from bit 0x10, so this bit survives it.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x01;
            }

            //....GPIO6
            if (ExportNodeParam["eGPIO6Direction"] == "DISABLE")
            {
                // GPIO6 mirrors GPIO5, using GPIO bit 0x40, I2SCFG bit 0x20 and PDMCTL bit 0x04.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((ushort)(~0x40)); nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)(~0x40)); nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)(~0x20)); nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((ushort)(~0x04));
            }
            else if (ExportNodeParam["eGPIO6Direction"] == "INPUT")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x40; nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)(~0x40)); nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)(~0x20)); nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((ushort)(~0x04));
                if (ExportNodeParam["bGPIO6EventTrig"] == "ENABLE")
                { nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x40; }
                else
                { nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((ushort)~(0x40)); }
                if (ExportNodeParam["bGPIO6RisingEdgeTrig"] == "DISABLE")
                { nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((ushort)~(0x40)); }
                else
                { nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x40; }
            }
            else if (ExportNodeParam["eGPIO6Direction"] == "OUTPUT")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x40; nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)(~0x20)); nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((ushort)(~0x04));
                if (ExportNodeParam["eGPIO6Output"] == "HIGH")
                { nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x40; }
                else
                { nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((ushort)(~0x40)); }
            }
            else if (ExportNodeParam["eGPIO6Direction"] == "SDATAOUT")
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x20; nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((ushort)(~0x04));
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x04;
            }

            //PIN_CFG
            if (ExportNodeParam["eGPIO10Direction"] == "HIGH")
            {
                // PINCFG bit 0x01 is driven by the "eGPIO10Direction" key and is set only for
                // "HIGH".
                nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG |= 0x01;
            }
            else
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG &= unchecked((ushort)~0x01);
            }
            //...PDM_CTL
            // If we are ADAW AD2425W then do NOT set PDMCTL Register
            if (nodeModel != "ADAW")
            {
                // When this block is skipped, PDMCTL holds only what the GPIO5 and GPIO6 steps
                // left in it. The "DISABLE" branches here OR in zero, so bits 0x02 and 0x08 can be
                // set but never cleared by this code.
                if (ExportNodeParam["ePdmDirection"] == "DISABLE")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x00;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x02;
                }

                if (ExportNodeParam["bPdmPortBInput"] == "DISABLE")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x00;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x08;
                }

                // Bit 0x10 is the only PDMCTL bit in this section that is explicitly cleared as
                // well as set.
                if (ExportNodeParam["bFourPdmIntfc"] == "ENABLE")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x10;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((ushort)(~0x10));
                }

                //SF_PDM1 bits
                if (ExportNodeParam["cSfPdmClk0"] == "DISABLE")
                {
                    // The PDM clock choice is a 3-bit code n placed at bits 5 to 7 as n << 5.
                    // "1024KHZ" gives 1 << 5 = 0x20, and so on up to "5120KHZ", which gives 5 << 5
                    // = 0xA0. "DISABLE" ORs in zero.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x00;
                }
                else if (ExportNodeParam["cSfPdmClk0"] == "1024KHZ")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x20;
                }
                else if (ExportNodeParam["cSfPdmClk0"] == "2048KHZ")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x40;
                }
                else if (ExportNodeParam["cSfPdmClk0"] == "3072KHZ")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x60;
                }
                else if (ExportNodeParam["cSfPdmClk0"] == "4096KHZ")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x80;
                }
                else if (ExportNodeParam["cSfPdmClk0"] == "5120KHZ")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0xA0;
                }
                else
                {
                    // Any unlisted clock text ORs in 6 << 5 = 0xC0. Like the other codes here, it
                    // is only correct if bits 5 to 7 start clear.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0xC0;
                }
            }

            //...INTMSK0
            if (ExportNodeParam["bINTMSK0_I2C"] == "ENABLE")
            {
                // Each interrupt mask flag maps to one INTMSK0 bit, from 0x01 to 0x40. A bit is
                // set on "ENABLE" and cleared otherwise, so the result does not depend on the
                // starting value.
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x01;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((ushort)(~0x01));
            }
            if (ExportNodeParam["bINTMSK0_CLKDET"] == "ENABLE")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x02;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((ushort)(~0x02));
            }
            if (ExportNodeParam["bINTMSK0_DDNF"] == "ENABLE")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x04;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((ushort)(~0x04));
            }
            if (ExportNodeParam["bINTMSK0_CRCERRCNTOVF"] == "ENABLE")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x08;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((ushort)(~0x08));
            }
            if (ExportNodeParam["bINTMSK0_ECERRCNTOVF"] == "ENABLE")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x10;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((ushort)(~0x10));
            }
            if (ExportNodeParam["bINTMSK0_ECERRCNTOVF2"] == "ENABLE")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x20;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((ushort)(~0x20));
            }
            if (ExportNodeParam["bINTMSK0_SRFERRCNTOVF"] == "ENABLE")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x40;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((ushort)(~0x40));
            }

            //...INTMSK1
            if (ExportNodeParam["bINTMSK1_PLL"] == "ENABLE")
            {
                // INTMSK1 uses the same one-flag-per-bit rule, with bits 0x01 to 0x40.
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x01;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((ushort)(~0x01));
            }
            if (ExportNodeParam["bINTMSK1_CRC"] == "ENABLE")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x02;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((ushort)(~0x02));
            }
            if (ExportNodeParam["bINTMSK1_RDYCHG"] == "ENABLE")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x04;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((ushort)(~0x04));
            }
            if (ExportNodeParam["bINTMSK1_DWSTATE"] == "ENABLE")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x08;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((ushort)(~0x08));
            }
            if (ExportNodeParam["bINTMSK1_SWSTCHG"] == "ENABLE")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x10;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((ushort)(~0x10));
            }
            if (ExportNodeParam["bINTMSK1_I2CFAIL"] == "ENABLE")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x20;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((ushort)(~0x20));
            }
            if (ExportNodeParam["bINTMSK1_SWFAIL"] == "ENABLE")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x40;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((ushort)(~0x40));
            }

            //...SWCTL...for supported part numbs only
            if (nodeModel == "AD2430" || nodeModel == "AD2431")
            {
                // SWCTL is assigned from hex text for AD2430/AD2431 only. For other parts the key
                // is never read.
                nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL = ushort.Parse(ExportNodeParam["cSwctl"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }

            // TESTMODE and BECCTL
            nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE = ushort.Parse(ExportNodeParam["cTestMode"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // From here on the registers are assigned whole from hex text, replacing rather than
            // OR-ing into the field, with the same two-character prefix rule as the other hex
            // fields.
            nNode.oProperties.nINTRegister.nREG_A2B_BECCTL = ushort.Parse(ExportNodeParam["cBecCtl"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            // ERRMGMT and PLLCTL
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT = ushort.Parse(ExportNodeParam["cErrmgmt"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // PLLCTL is read from the key spelled "cPllctrl".
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = ushort.Parse(ExportNodeParam["cPllctrl"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            //I2STEST for AD2430
            if (nodeModel == "AD2430" || nodeModel == "AD2431")
            {
                // I2STEST is read only for AD2430/AD2431, so other parts need no "cI2sTest" key.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST = ushort.Parse(ExportNodeParam["cI2sTest"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }

            // GENERR and RAISE
            nNode.oProperties.nINTRegister.nREG_A2B_GENERR = ushort.Parse(ExportNodeParam["cGenerr"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // GENERR and RAISE are written for every model.
            nNode.oProperties.nINTRegister.nREG_A2B_RAISE = ushort.Parse(ExportNodeParam["cRaise"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);



            // "Connected To" nodes
            ushort cNodeCountBuf = ushort.Parse(ExportNodeParam["eNodeCount"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // The device count is hex text like the register fields, so "0x02" gives 2. A count of
            // zero skips the loop entirely.
            nNode.nConnectedToCount = cNodeCountBuf;

            // Each attached device i reads keys of the form name + i + "_SCLKSDA", so for i = 1
            // the first key is "bI2CInterfaceInUse1_SCLKSDA". nConnectedTo must have at least
            // nConnectedToCount elements, or indexing past its end throws.
            for (int i = 0; i < nNode.nConnectedToCount; i++)
            {
                // bI2CInterfaceInUse
                if (ExportNodeParam["bI2CInterfaceInUse" + i + "_SCLKSDA"] == "ENABLE")
                {
                    // Flags in this loop become byte 0x01 only for "ENABLE" and 0x00 for anything
                    // else. The four Tx/Rx pin-in-use flags below follow the same rule.
                    nNode.nConnectedTo[i].bI2CInterfaceInUse = 0x01;
                }
                else
                {
                    nNode.nConnectedTo[i].bI2CInterfaceInUse = 0x00;
                }
                // nI2CAddress
                nNode.nConnectedTo[i].nI2CAddress = ushort.Parse(ExportNodeParam["cI2cAddress" + i + "_SCLKSDA"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                // eDeviceType
                if (ExportNodeParam["eDeviceType" + i + "_SCLKSDA"] == "A2B_AUDIO_SOURCE")
                {
                    // The device type must match one of the five names exactly to be mapped to the
                    // matching RALDAREN_A2B_DEVICE_TYPE value.
                    nNode.nConnectedTo[i].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE;
                }
                else if (ExportNodeParam["eDeviceType" + i + "_SCLKSDA"] == "A2B_AUDIO_SINK")
                {
                    nNode.nConnectedTo[i].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SINK;
                }
                else if (ExportNodeParam["eDeviceType" + i + "_SCLKSDA"] == "A2B_AUDIO_UNKNOWN")
                {
                    nNode.nConnectedTo[i].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_UNKNOWN;
                }
                else if (ExportNodeParam["eDeviceType" + i + "_SCLKSDA"] == "A2B_AUDIO_SOURCE_SINK")
                {
                    nNode.nConnectedTo[i].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE_SINK;
                }
                else if (ExportNodeParam["eDeviceType" + i + "_SCLKSDA"] == "A2B_AUDIO_HOST")
                {
                    nNode.nConnectedTo[i].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_HOST;
                }
                else
                {
                    // Any other device type text becomes A2B_GENERIC_I2C_DEVICE. After this, the
                    // four channel counts are parsed as hex with the usual prefix rule.
                    // bProgDuringDiscovery is true only for "ENABLE". A programming file value of
                    // "Select File" is stored as an empty string, and any other value is stored as
                    // given.
                    nNode.nConnectedTo[i].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_GENERIC_I2C_DEVICE;
                }

                // bTx0PinInUse
                nNode.nConnectedTo[i].bTx0PinInUse = ExportNodeParam["bTx0PinInUse" + i + "_SCLKSDA"] == "ENABLE" ? (byte)0x01 : (byte)0x00;
                // bRx0PinInUse
                nNode.nConnectedTo[i].bRx0PinInUse = ExportNodeParam["bRx0PinInUse" + i + "_SCLKSDA"] == "ENABLE" ? (byte)0x01 : (byte)0x00;
                // bTx1PinInUse
                nNode.nConnectedTo[i].bTx1PinInUse = ExportNodeParam["bTx1PinInUse" + i + "_SCLKSDA"] == "ENABLE" ? (byte)0x01 : (byte)0x00;
                // bRx1PinInUse
                nNode.nConnectedTo[i].bRx1PinInUse = ExportNodeParam["bRx1PinInUse" + i + "_SCLKSDA"] == "ENABLE" ? (byte)0x01 : (byte)0x00;

                // nNumLocalTx0Chnls
                nNode.nConnectedTo[i].nNumLocalTx0Chnls = ushort.Parse(ExportNodeParam["eNumLocalTx0Chnls" + i + "_SCLKSDA"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                // nNumLocalRx0Chnls
                nNode.nConnectedTo[i].nNumLocalRx0Chnls = ushort.Parse(ExportNodeParam["cNumLocalRx0Chnls" + i + "_SCLKSDA"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                // nNumLocalTx1Chnls
                nNode.nConnectedTo[i].nNumLocalTx1Chnls = ushort.Parse(ExportNodeParam["eNumLocalTx1Chnls" + i + "_SCLKSDA"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                // nNumLocalRx1Chnls
                nNode.nConnectedTo[i].nNumLocalRx1Chnls = ushort.Parse(ExportNodeParam["cNumLocalRx1Chnls" + i + "_SCLKSDA"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                //Export Node Relative Programming Information
                // bProgDuringDiscovery
                nNode.nConnectedTo[i].bProgDuringDiscovery = (ExportNodeParam["bProgDuringDiscovery" + i + "_SCLKSDA"] == "ENABLE" ? 1 : 0) == 1 ? true : false;
                // sProgrammingFile
                nNode.nConnectedTo[i].sProgrammingFile = (ExportNodeParam["sProgrammingFile" + i + "_SCLKSDA"] == "Select File" ? "" : ExportNodeParam["sProgrammingFile" + i + "_SCLKSDA"]);

            }

        }
    }
}
