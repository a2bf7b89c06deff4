/*
 * Translates a node's exported settings into register values for one master node of the bus. The
 * settings arrive as a string-to-string dictionary keyed by display names. A single static method
 * replaces the node's property object, then works through the settings in order. Flag-style
 * settings set or clear single bits in the register fields. Hex-text settings are parsed and
 * either masked and ORed in or assigned whole. Any failure stops the walk, shows a warning box,
 * and leaves the node holding whatever registers were filled up to that point.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Analog.BaseLib.Cell;
using Analog.BaseLib.Capture;
using Analog.Logging;
using Analog.Data;

using A2BAnalyzer;
using ADICtrls;
using A2B.NodeProperties;

namespace A2B
{
public partial class ad242x_master_cell : a2b_master_cell
{
   /// <summary>
   /// Returns 1 on every path, so the return value does not tell success from failure. A missing
   /// dictionary key or a malformed hex string throws inside the try block and is only reported
   /// through the message box. Every string comparison is exact and case-sensitive, so "normal"
   /// does not match "Normal" and falls into the else branch of its block.
   /// </summary>
   public static int UpdateMasterNodeFromAD241x(Dictionary<string,string> ExportNodeParam, ref ADI_A2B_NODE nNode)
   {
        // This assignment is outside the try block, so the node always gets a fresh property
        // object, even when parsing fails later. Every |= and &= below starts from whatever that
        // object's constructor put in each field. Because nNode is passed by ref, the caller's
        // node sees the replacement.
        nNode.oProperties = new RALDAREN_A2B_NODE_PROPERTIES();

        // The settings are applied in a fixed order, and that order matters. Later whole-value
        // assignments, such as the PDMCTL one for certain parts, overwrite bits set earlier. The
        // first throwing lookup ends the walk and skips every register after it.
        try
        {
            // Strips the prefix from the enum name to get the bare part number used further down.
            // For example, an enum value named RALDAREN_A2B_AD2428 gives "AD2428". The result is
            // only compared against the part numbers on the PDMCTL line near the end.
            String mPartNum = nNode.ePartNum.ToString().Replace("RALDAREN_A2B_", "");
            // Maps the format name to a code from 0x00 to 0x07 and ORs it into I2SGCFG. Any string
            // not listed, including an empty one, takes the final branch and ORs 0x07. OR cannot
            // clear bits, so the field ends up as the code only when those low bits start at zero.
            // For example, "24bit TDM" on a zero field gives 0x03.
            if(ExportNodeParam["I2S Format"] == "RIGHTWORD")
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x00;
            else if (ExportNodeParam["I2S Format"] == "16bit TDM")
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x01;
            else if (ExportNodeParam["I2S Format"] == "Left-Justified")
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x02;
            else if (ExportNodeParam["I2S Format"] == "24bit TDM")
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x03;
            else if (ExportNodeParam["I2S Format"] == "32bit TDM")
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x04;
            else if (ExportNodeParam["I2S Format"] == "PDM")
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x05;
            else if (ExportNodeParam["I2S Format"] == "Standard I2S")
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x06;
            else
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x07;

            // "Disable" sets 0x10 in I2SGCFG. Every other value ORs 0x00, which leaves the bit
            // exactly as it was rather than clearing it.
            if(ExportNodeParam["Hardware Control Mode"] == "Disable")
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x10;
            else
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x00;

            // "Enable" clears 0x20 in I2SGCFG, and any other value sets it. So this flag is set
            // when the option is not enabled.
            if(ExportNodeParam["I2S Data"] == "Enable")
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= unchecked((ushort)~0x20);
            else
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x20;

            // "Normal" clears 0x80 in I2SGCFG, and any other value sets it.
            if(ExportNodeParam["I2S RX"] == "Normal")
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= unchecked((ushort)~0x80);
            else
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x80;

            // Unlike the RX setting above, "Normal" sets this bit (0x40 in I2SGCFG) and any other
            // value clears it. Keep the differing polarities when editing these blocks.
            if(ExportNodeParam["I2S TX"] == "Normal")
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |=  0x40;
            else
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= unchecked((ushort)~0x40);

            // These four I2SCFG flags mix polarities. The TX Pin and RXTX settings clear their
            // bits (0x08, 0x80) on "Normal". The RX Pin and RXTX Pin settings set theirs (0x04,
            // 0x40) on "Normal".
            if(ExportNodeParam["I2S TX Pin"] == "Normal")
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~0x08);
            else
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x08;

            if(ExportNodeParam["I2S RXTX"] == "Normal")
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~0x80);
            else
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x80;

            if(ExportNodeParam["I2S RX Pin"] == "Normal")
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |=  0x04;
            else
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~0x04);

            if(ExportNodeParam["I2S RXTX Pin"] == "Normal")
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |=  0x40;
            else
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~0x40);

            // Substring(2) drops the first two characters, such as a "0x" prefix, before base-16
            // parsing. The value is then masked to six bits and ORed in. For example, "0x45"
            // parses to 0x45, and 0x45 & 0x3F gives 0x05. A string shorter than two characters, or
            // one holding non-hex text, throws and lands in the catch block.
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET |= (ushort)(Convert.ToUInt16(ExportNodeParam["Tx Offset"].Substring(2), 16) & 0x3F);
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET |= (ushort)(Convert.ToUInt16(ExportNodeParam["Rx Offset"].Substring(2), 16) & 0x3F);

            // Bits 0x80 and 0x40 of I2STXOFFSET are set on "Normal" and cleared otherwise. This
            // happens after the six-bit offset was ORed in, so the masking above keeps the offset
            // out of these two bits.
            if(ExportNodeParam["I2S TX 32 Bit"] == "Normal")
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET |=  0x80;
            else
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET &= unchecked((ushort)~0x80);

            if(ExportNodeParam["I2S RX 32 Bit"] == "Normal")
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET |=  0x40;
            else
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET &= unchecked((ushort)~0x40);

            // These hex fields are assigned outright rather than ORed. Whatever the constructor
            // put there is replaced by the parsed 16-bit value. For example, "0x20" gives 32, and
            // a value above 0xFFFF throws.
            nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = Convert.ToUInt16(ExportNodeParam["Cable Response Cycles"].Substring(2), 16);
            nNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT = Convert.ToUInt16(ExportNodeParam["Slot Format"].Substring(2), 16);

            // The two "PLL Control" blocks work together. "6" clears 0x04 and ORs 0x00. "12" sets
            // 0x04 and ORs 0x01. Any other string sets 0x04 and ORs 0x02, so for example "24" adds
            // 0x06. Only bit 0x04 is ever cleared here, so the low code bits keep any bits already
            // set.
            if(ExportNodeParam["PLL Control"] == "6")
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL &= unchecked((ushort)~0x04);
            else
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |=  0x04;

            if(ExportNodeParam["PLL Control"] =="6")
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |=  0x00;
            else if(ExportNodeParam["PLL Control"] == "12")
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |=  0x01;
            else
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |=  0x02;

            // Slot counts are assigned whole from hex text, with the same two-character prefix
            // stripped as above.
            nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = Convert.ToUInt16(ExportNodeParam["UP Slots"].Substring(2), 16);
            nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = Convert.ToUInt16(ExportNodeParam["Down Slots"].Substring(2), 16);

            // "Normal" sets 0x02 in I2CCFG, and any other value clears it.
            if(ExportNodeParam["I2C"] == "Normal")
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG |=  0x02;
            else
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG &= unchecked((ushort)~0x02);

            nNode.oProperties.nCTLRegister.nREG_A2B_DATCTL = Convert.ToUInt16(ExportNodeParam["Data Control"].Substring(2), 16);

            // Each GPIO0 to GPIO3 block follows the same pattern, using that pin's mask: 0x08,
            // 0x10, 0x20 and 0x40 in the pin registers. "Normal" clears both the input-enable and
            // output-enable bits. "Input" enables input and also applies the interrupt enable and
            // invert options. "Output" enables output and sets or clears the data bit. Each of
            // these three clears the pin's I2SCFG bit. An unrecognised value sets that I2SCFG bit
            // instead.
            if(ExportNodeParam["GPIO0 TRI"] == "Normal")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((ushort)~0x08);
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)~0x08);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~0x01);
            }
            else if(ExportNodeParam["GPIO0 TRI"] == "Input")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |=  0x08;
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)~0x08);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~0x01);

                if(ExportNodeParam["GPIO0 ITEN"] == "Enable")
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |=  0x08;
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((ushort)~0x08);

                if(ExportNodeParam["GPIO0 ITINV"] == "Normal")
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((ushort)~0x08);
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |=  0x08;
            }
            else if(ExportNodeParam["GPIO0 TRI"] == "Output")
            {
                // The "Output" branch does not touch the input-enable bit, so whatever that bit
                // already held is kept. Here the pin's interrupt enable and invert bits are also
                // left unchanged.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |=  0x08;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~0x01);

                if(ExportNodeParam["GPIO0 OT"] == "Normal")
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |=  0x08;
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((ushort)~0x08);
            }
            else
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |=  0x01;

            if(ExportNodeParam["GPIO1 TRI"] == "Normal")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((ushort)~0x10);
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)~0x10);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~0x02);
            }
            else if(ExportNodeParam["GPIO1 TRI"] == "Input")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |=  0x10;
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)~0x10);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~0x02);

                if(ExportNodeParam["GPIO1 ITEN"] == "Enable")
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |=  0x10;
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((ushort)~0x10);

                if(ExportNodeParam["GPIO1 ITINV"] == "Normal")
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((ushort)~0x10);
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |=  0x10;
            }
            else if(ExportNodeParam["GPIO1 TRI"] == "Output")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |=  0x10;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~0x02);

                if(ExportNodeParam["GPIO1 OT"] == "Normal")
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |=  0x10;
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((ushort)~0x10);
            }
            else
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |=  0x02;

            // GPIO2 also uses bit 0x01 of PDMCTL. Its four named cases clear that bit. Only an
            // unrecognised value sets it, and that path leaves the I2SCFG 0x10 bit as it was
            // rather than setting it.
            if(ExportNodeParam["GPIO2 TRI"] == "Normal")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((ushort)~0x20);
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)~0x20);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~0x10);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((ushort)~0x01);
            }
            else if(ExportNodeParam["GPIO2 TRI"] == "Input")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |=  0x20;
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)~0x20);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~0x10);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((ushort)~0x01);

                if(ExportNodeParam["GPIO2 ITEN"] == "Enable")
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |=  0x20;
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((ushort)~0x20);

                if(ExportNodeParam["GPIO2 ITINV"] == "Normal")
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((ushort)~0x20);
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |=  0x20;
            }
            else if(ExportNodeParam["GPIO2 TRI"] == "Output")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |=  0x20;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~0x10);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((ushort)~0x01);

                if(ExportNodeParam["GPIO2 OT"] == "Normal")
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |=  0x20;
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((ushort)~0x20);
            }
            else if(ExportNodeParam["GPIO2 TRI"] == "PDM OD")
            {
                // "PDM OD" is the only case that sets the I2SCFG 0x10 bit for this pin. It leaves
                // the GPIO enable, data and interrupt bits unchanged.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |=  0x10;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((ushort)~0x01);
            }
            else
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |=  0x01;

            // Same pattern as GPIO2, using 0x40 in the pin registers, 0x20 in I2SCFG and 0x04 in
            // PDMCTL. Here the extra case is the "PDM DS" string.
            if(ExportNodeParam["GPIO3 TRI"] =="Normal")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((ushort)~0x40);
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)~0x40);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~0x20);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((ushort)~0x04);
            }
            else if(ExportNodeParam["GPIO3 TRI"] =="Input")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |=  0x40;
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)~0x40);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~0x20);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((ushort)~0x04);

                if(ExportNodeParam["GPIO3 ITEN"] == "Enable")
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |=  0x40;
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((ushort)~0x40);

                if(ExportNodeParam["GPIO3 ITINV"] == "Normal")
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((ushort)~0x40);
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |=  0x40;
            }
            else if(ExportNodeParam["GPIO3 TRI"] =="Output")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |=  0x40;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~0x20);
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((ushort)~0x04);

                if(ExportNodeParam["GPIO3 OT"] == "Normal")
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |=  0x40;
                else
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((ushort)~0x40);
            }
            else if(ExportNodeParam["GPIO3 TRI"] =="PDM DS")
            {
                // "PDM DS" sets I2SCFG 0x20 and clears PDMCTL 0x04. Any other string not already
                // handled sets PDMCTL 0x04 instead.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |=  0x20;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((ushort)~0x04);
            }
            else
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |=  0x04;

            // GPIO4 has no direction block here. Only its output setting is mapped, to bit 0x01 of
            // PINCFG.
            if(ExportNodeParam["GPIO4 OT"] == "Normal")
                nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG |=  0x01;
            else
                nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG &= unchecked((ushort)~0x01);

            // The seven GPIO IRQ settings map GPIO0 through GPIO6 to INTMSK0 bits 0x01 through
            // 0x40. Each one sets its bit on "Enable" and clears it otherwise. A key missing from
            // the dictionary throws, even for a pin that has no direction block here.
            if(ExportNodeParam["GPIO0 IRQ"] == "Enable")
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |=  0x01;
            else
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((ushort)~0x01);
            if(ExportNodeParam["GPIO1 IRQ"] == "Enable")
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |=  0x02;
            else
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((ushort)~0x02);
            if(ExportNodeParam["GPIO2 IRQ"] == "Enable")
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |=  0x04;
            else
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((ushort)~0x04);
            if(ExportNodeParam["GPIO3 IRQ"] =="Enable")
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |=  0x08;
            else
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((ushort)~0x08);
            if(ExportNodeParam["GPIO4 IRQ"] == "Enable")
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |=  0x10;
            else
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((ushort)~0x10);
            if(ExportNodeParam["GPIO5 IRQ"] == "Enable")
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |=  0x20;
            else
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((ushort)~0x20);
            if(ExportNodeParam["GPIO6 IRQ"] == "Enable")
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |=  0x40;
            else
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((ushort)~0x40);
            // These four error and event settings use INTMSK1 bits 0x08, 0x10, 0x20 and 0x40.
            if(ExportNodeParam["MSTRRES IRQ"] == "Enable")
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |=  0x08;
            else
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((ushort)~0x08);
            if(ExportNodeParam["SWDETECT"] == "Enable")
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |=  0x10;
            else
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((ushort)~0x10);
            if(ExportNodeParam["CRCERR"] == "Enable")
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |=  0x20;
            else
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((ushort)~0x20);
            if(ExportNodeParam["DATAPARITY"] == "Enable")
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |=  0x40;
            else
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((ushort)~0x40);
            // These four limit and error-count settings use INTMSK2. The bit order does not follow
            // the setting order: CRCERRLM is 0x02, BECERR is 0x01, BECERRLM is 0x04 and DATAERRLM
            // is 0x08.
            if(ExportNodeParam["CRCERRLM"] == "Enable")
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |=  0x02;
            else
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= unchecked((ushort)~0x02);
            if(ExportNodeParam["BECERR"] == "Enable")
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |=  0x01;
            else
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= unchecked((ushort)~0x01);
            if(ExportNodeParam["BECERRLM"] == "Enable")
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |=  0x04;
            else
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= unchecked((ushort)~0x04);
            if(ExportNodeParam["DATAERRLM"] =="Enable")
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |=  0x08;
            else
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= unchecked((ushort)~0x08);


            // Switch control is assigned whole from hex text.
            nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL = Convert.ToUInt16(ExportNodeParam["Switch"].Substring(2), 16);

            // For the three listed parts, PDMCTL is overwritten with the parsed value. This throws
            // away every PDMCTL bit the GPIO2 and GPIO3 blocks changed above. For any other part
            // the "I2Soverlay Control" key is never read, so it may be absent without error.
            if (mPartNum == "AD2426" || mPartNum == "AD2428" || mPartNum == "AD2428W")
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = Convert.ToUInt16(ExportNodeParam["I2Soverlay Control"].Substring(2), 16);

            // The remaining registers are assigned whole from hex text. Because these keys are
            // read last, any earlier exception leaves all of them at their constructor values.
            nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE = Convert.ToUInt16(ExportNodeParam["PRBS Control"].Substring(2), 16);
            nNode.oProperties.nINTRegister.nREG_A2B_BECCTL = Convert.ToUInt16(ExportNodeParam["Bit Error Count Control"].Substring(2), 16);
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT = Convert.ToUInt16(ExportNodeParam["Error Management"].Substring(2), 16);
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST = Convert.ToUInt16(ExportNodeParam["I2S Test"].Substring(2), 16);
            nNode.oProperties.nINTRegister.nREG_A2B_GENERR = Convert.ToUInt16(ExportNodeParam["General Error"].Substring(2), 16);
            nNode.oProperties.nINTRegister.nREG_A2B_RAISE = Convert.ToUInt16(ExportNodeParam["Raise"].Substring(2), 16);
        }
        catch
        {
            // Catches every exception type without logging it, showing a fixed warning text in
            // place of the real cause. Execution then continues to the return, so the caller gets
            // the same result as on success.
            SigmaMessageBox.Show("Error while loading app note", "A2B ADI", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        return 1;
    }
}
}
