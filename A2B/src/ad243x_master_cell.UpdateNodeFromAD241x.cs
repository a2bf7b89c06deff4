/*
 * Builds a master node's register settings from a flat table of exported parameter strings, for
 * the case where the export comes from an AD241x-style configuration. The single static method
 * replaces the node's property object and then fills its identification, I2S, PLL, pin, interrupt,
 * control and test register fields one after another. Some registers take a hex string parsed
 * whole. Others are built bit by bit from exact string matches, where each match sets or clears
 * one bit and any other value takes the opposite branch. The part number is checked once near the
 * end to decide whether the PDM control register is overwritten as a whole.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Analog.BaseLib.Cell;
using Analog.Data;
using A2B.NodeProperties;

namespace A2B
{
    #region ad243x_master_Node
    public partial class ad243x_master_cell : ad242x_master_cell
    {
        #region public methods
        /// <summary>
        /// Takes the exported name/value strings and writes register values into nNode's new
        /// property object. The node is passed by ref, so the replacement object at the start is
        /// the one the caller sees afterwards. Every key read here must be present in the
        /// dictionary. A missing key, a malformed hex string or a value too large for 16 bits ends
        /// the update at that point. Fields written before that point keep their new values, and
        /// fields after it keep whatever the new object was constructed with.
        /// </summary>
        public static int UpdateMasterNodeFromAD241x(Dictionary<string, string> ExportNodeParam, ref ADI_A2B_NODE nNode)
        {
            // This runs outside the try, so the old property object is always discarded before any
            // parsing starts. Every later |= and &= works from the constructor's starting values,
            // not from anything the node held before this call.
            nNode.oProperties = new RALDAREN_A2B_NODE_PROPERTIES();
            // Hex fields are read by dropping the first two characters of the string (the "0x"
            // style prefix) and parsing the rest with AllowHexSpecifier, which does not accept a
            // prefix itself. For example, "0x1A" becomes "1A", which parses to 26. A string
            // shorter than two characters, non-hex text or a value above 0xFFFF throws, and the
            // exception lands in the catch below.
            try
            {
                // This is the enum member's name as text. It is only used for the AD2433
                // comparison before REG_A2B_PDMCTL is parsed, so renaming that enum member would
                // silently change which branch runs.
                string strPartNum = nNode.ePartNum.ToString();

                //IDENTIFICATION REGISTER VALUES
                //VENDOR
                nNode.oProperties.nIDRegister.nREG_A2B_VENDOR = UInt16.Parse(ExportNodeParam["VENDOR"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                //VERSION
                nNode.oProperties.nIDRegister.nREG_A2B_VERSION = UInt16.Parse(ExportNodeParam["VERSION"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                //PRODUCT
                nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = UInt16.Parse(ExportNodeParam["PRODUCT"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                //CAPABILITY
                nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY = UInt16.Parse(ExportNodeParam["CAPABILITY"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                //I2S register values
                //REG_A2B_I2SGCFG
                //SRATE(condition)
                if (ExportNodeParam["I2S_MODE"] == "8khz")
                {
                    // The sample-rate code goes into bits 0–2 of I2SGCFG by OR, not by assignment,
                    // so the result also depends on what those bits held after construction.
                    // "8khz" ORs in 0 and therefore changes nothing.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0;
                }
                else if (ExportNodeParam["I2S_MODE"] == "16khz")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 1;
                }
                else if (ExportNodeParam["I2S_MODE"] == "32khz")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 2;
                }
                else if (ExportNodeParam["I2S_MODE"] == "44.1khz")
                {
                    // Trace: "44.1khz" ORs in 3 (binary 011), setting bits 0 and 1. Starting from
                    // zero, the low three bits then read 3.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 3;
                }
                else if (ExportNodeParam["I2S_MODE"] == "48khz")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 4;
                }
                else if (ExportNodeParam["I2S_MODE"] == "88.2khz")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 5;
                }
                else if (ExportNodeParam["I2S_MODE"] == "96khz")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 6;
                }
                else
                {
                    // Any string that matches none of the seven exact, case-sensitive rate names,
                    // including an empty one, gets code 7 (all three low bits set).
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 7;
                }

                // updating the bit based on value of XTALI
                if (ExportNodeParam["XTALI22PF"] == "YES")
                {
                    // Only the exact text "YES" sets bit 4. For example, "Yes" or "yes" falls
                    // through to the else branch.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (1 << 4); //setting bit 4
                }
                else
                {
                    // ORing (0 << 4) is a no-op, so in this branch bit 4 keeps whatever value the
                    // new property object gave it.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (0 << 4);
                }

                //SCANDLY
                if (ExportNodeParam["DELAYED_CLKDAT"] == "Normal")
                {
                    // Only the exact text "Normal" clears bit 5. Any other value, including an
                    // unexpected spelling, sets it.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= unchecked((ushort)~(1 << 5)); //clear bit 5
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (1 << 5); //setting bit 5
                }

                //INV BCLK output
                if (ExportNodeParam["INV_BCLK"] == "no-inv")
                {
                    // "no-inv" is the only value that clears bit 7. Every other string enables the
                    // inverted bit clock.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= unchecked((ushort)~(1 << 7)); //clear bit 7
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (1 << 7); //setting bit 7
                }

                //MSTR MODE
                if (ExportNodeParam["TDM_MASTER"] == "SLAVE")
                {
                    // Here a set bit 6 means "SLAVE". Any other value, such as "MASTER", clears
                    // bit 6.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (1 << 6); //setting bit 6
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= unchecked((ushort)~(1 << 6)); //clear bit 6
                }

                //Fsync
                if (ExportNodeParam["FRAME_EDGE"] == "FALSE")
                {
                    // From here on the bits go into I2SCFG, not I2SGCFG. Only the exact text
                    // "FALSE" clears bit 3. "TRUE" and any other value set it.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~(1 << 3)); // clear bit 3
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= (1 << 3); //setting bit 3
                }

                //INV Fsync
                if (ExportNodeParam["INV_FSYNC"] == "FALSE")
                {
                    // Same pattern as the frame-edge bit: "FALSE" clears bit 7 of I2SCFG, and
                    // anything else sets it.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~(1 << 7)); //clear bit 7
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= (1 << 7); //setting bit 7
                }

                //I2S_CFG
                //DEL_SCLK
                if (ExportNodeParam["DELAYED_CLOCK"] == "TRUE")
                {
                    // The default sense is the reverse of the two FSYNC bits above. Only "TRUE"
                    // sets bit 2, and any other value clears it.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= (1 << 2); //setting bit 2
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~(1 << 2)); //clear bit 2
                }

                //INV SCLK in
                if (ExportNodeParam["INV_SCLK_IN"] == "TRUE")
                {
                    // As with the delayed clock, only "TRUE" sets bit 6, and every other value
                    // clears it.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= (1 << 6); //setting bit 6
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~(1 << 6)); // clear bit 6
                }

                //I2STXOFFSET
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET |= (ushort)(UInt16.Parse(ExportNodeParam["I2S_TX_OFFSET"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier) & 0x3F);

                //I2SRXOFFSET
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET |= (ushort)(UInt16.Parse(ExportNodeParam["I2S_RX_OFFSET"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier) & 0x3F);

                //RECEIVE ON DELAYED FSYNC
                if (ExportNodeParam["RX_ON_DLYFSYNC"] == "Delayed")
                {
                    // Before this point both offsets were parsed as hex and masked to their low
                    // six bits (0x3F), so they range from 0 to 63. For example, "0x45" (69)
                    // becomes 69 & 63 = 5. The two delayed-FSYNC flags are then placed in bits 7
                    // and 6 of the TX offset register, above the masked offset, so they never
                    // overlap it. Only the exact text "Delayed" sets a flag.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET |= (1 << 7); //setting bit 7
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET &= unchecked((ushort)~(1 << 7)); // clear bit 7
                }

                //SEND ON DELAYED FSYNC
                if (ExportNodeParam["TX_ON_DLYFSYNC"] == "Delayed")
                {
                    // Bit 6 of the same TX offset register is set only for "Delayed", and is
                    // cleared for any other value.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET |= (1 << 6); //setting bit 6
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET &= unchecked((ushort)~(1 << 6)); // clear bit 6
                }

                //CONTROL register values
                //REG_A2B_BUSCTL  no changes

                //REG_A2B_RESPCYCS
                nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = UInt16.Parse(ExportNodeParam["RESPONSE_CYCLE"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                //REG_A2B_SLOTFMT
                nNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT = UInt16.Parse(ExportNodeParam["SLOT_FMT"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                //REG_A2B_PLLCTL
                // clk256 8 slots
                if (ExportNodeParam["MCLK_MULT"] == "8")
                {
                    // Only the string "8" clears PLLCTL bit 2. Any other multiplier text, such as
                    // "16", sets it.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL &= unchecked((ushort)~(1 << 2)); //clear bit 2
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= (1 << 2); // setting bit 2
                }

                //BCLK_FREQ 0 b00 – BCLK <= 50 MHz
                // 1 b01 – 50 MHz < BCLK <= 75 MHz
                // 2 b10 – 75 MHz < BCLK <= 100 MHz
                if (ExportNodeParam["BCLK_FREQ"] == "bclk-lt-50mhz")
                {
                    // BCLK_FREQ is ORed into bits 0–1. The first case ORs 0, which leaves those
                    // bits as constructed.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= (0 << 0);
                }
                else if (ExportNodeParam["BCLK_FREQ"] == "bclk-lt-75mhz")
                {
                    // 1 sets bit 0 (the 50–75 MHz range). Because this is OR, bit 1 keeps whatever
                    // value it already had.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= (1 << 0); // setting bit 0
                }
                else
                {
                    // Any value other than the two names above, including a misspelled one, ORs in
                    // 2 (binary 10) and so selects the highest range. If the constructor left bit
                    // 0 set, the field would read 3.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= (2 << 0); // setting bit 1
                }

                //REG_A2B_UPSLOTS
                nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = UInt16.Parse(ExportNodeParam["UPLOAD_SLOTS"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                //REG_A2B_DNSLOTS
                nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = UInt16.Parse(ExportNodeParam["DNLOAD_SLOTS"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                //REG_A2B_I2CCFG
                //ALT I2C ADDR
                if (ExportNodeParam["ALT_I2C_ADDR_IO5"] == "TRUE")
                {
                    // Only the exact text "TRUE" sets I2CCFG bit 1, and anything else clears it.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG |= (1 << 1); //set bit 1 
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG &= unchecked((ushort)~(1 << 1)); // clear bit 1
                }

                //REG_A2B_DATCTL
                nNode.oProperties.nCTLRegister.nREG_A2B_DATCTL = UInt16.Parse(ExportNodeParam["DATA_CTL"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                //I2S_PIN register values
                //I2S_IO6 pin configurations
                if (ExportNodeParam["IO6_IO_CFG"] == "disable")
                {
                    // IO6 uses GPIO bit 3 in the input-enable, output-enable, data and interrupt
                    // registers, and bit 0 of I2SCFG. "disable" clears the input enable, the
                    // output enable and the I2S selection. Its interrupt and data bits are left as
                    // they were.
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((ushort)~(1 << 3)); //disable bit 3
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)~(1 << 3)); //disable bit 3
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~(1 << 0)); //disable bit 0
                }
                else if (ExportNodeParam["IO6_IO_CFG"] == "DAT_IN")
                {
                    // As an input, the pin gets its input enable set and its output enable and I2S
                    // selection cleared. Its interrupt enable and polarity are then decided from
                    // the two IRQ keys below.
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= (1 << 3); //setting bit 3
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)~(1 << 3)); //disable bit 3
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~(1 << 0)); //disable bit 0

                    // These two keys are only read in the DAT_IN branch, so they need not exist
                    // for other modes.
                    if (ExportNodeParam["IO6_IRQ"] == "ENABLED")
                    {
                        // Only the exact text "ENABLED" turns the pin interrupt on.
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= (1 << 3); //setting bit 3
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((ushort)~(1 << 3)); //disable bit 3
                    }

                    // "NORMAL" clears the inversion bit. Any other polarity text sets it.
                    if (ExportNodeParam["IO6_IRQ_POL"] == "NORMAL")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((ushort)~(1 << 3)); //disable bit 3
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (1 << 3); //setting bit 3
                    }
                }

                else if (ExportNodeParam["IO6_IO_CFG"] == "DAT_OUT")
                {
                    // DAT_OUT sets the output enable and clears the I2S selection, but it does not
                    // touch GPIOIEN, PINTEN or PINTINV. Those bits keep their constructed values.
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= (1 << 3); //setting bit 3
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~(1 << 0)); //disable bit 0

                    // IO6_DAT_OUT is only read in this branch. The exact text "1" drives the data
                    // bit high, and any other value drives it low.
                    if (ExportNodeParam["IO6_DAT_OUT"] == "1")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= (1 << 3); //setting bit 3
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((ushort)~(1 << 3)); //disable bit 3
                    }
                }
                else
                {
                    // Any IO6 mode other than disable, DAT_IN and DAT_OUT selects the I2S function
                    // through I2SCFG bit 0, and leaves all GPIO bits for this pin unchanged.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= (1 << 0); //setting bit 0
                }

                //I2S_IO7 pin configurations
                if (ExportNodeParam["IO7_IO_CFG"] == "disable")
                {
                    // IO7 follows the IO6 logic one position up: GPIO bit 4 and I2SCFG bit 1.
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((ushort)~(1 << 4)); //disable bit 4
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)~(1 << 4)); //disable bit 4
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~(1 << 1)); //disable bit 1
                }
                else if (ExportNodeParam["IO7_IO_CFG"] == "DAT_IN")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= (1 << 4); //setting bit 4
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)~(1 << 4)); //disable bit 4
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~(1 << 1)); //disable bit 1

                    // The interrupt enable for IO7 is set only for "ENABLED", and cleared
                    // otherwise.
                    if (ExportNodeParam["IO7_IRQ"] == "ENABLED")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= (1 << 4); //setting bit 4
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((ushort)~(1 << 4)); //disable bit 4
                    }

                    // "NORMAL" leaves the IO7 interrupt uninverted. Any other text inverts it.
                    if (ExportNodeParam["IO7_IRQ_POL"] == "NORMAL")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((ushort)~(1 << 4)); //disable bit 4
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (1 << 4); //setting bit 4
                    }
                }

                else if (ExportNodeParam["IO7_IO_CFG"] == "DAT_OUT")
                {
                    // As with IO6, the DAT_OUT branch does not change the input-enable or
                    // interrupt bits of this pin.
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= (1 << 4); //setting bit 4

                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~(1 << 1)); //disable bit 1

                    // The exact text "1" drives GPIODAT bit 4 high, and anything else drives it
                    // low.
                    if (ExportNodeParam["IO7_DAT_OUT"] == "1")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= (1 << 4); //setting bit 4
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((ushort)~(1 << 4)); //disable bit 4
                    }
                }
                else
                {
                    // Any unrecognised IO7 mode selects I2S through I2SCFG bit 1.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= (1 << 1); //setting bit 1
                }

                //I2S_IO5 pin configuration
                if (ExportNodeParam["IO5_IO_CFG"] == "disable")
                {
                    // IO5 adds a fourth choice. Besides GPIO bit 5 and I2SCFG bit 4, it also
                    // controls PDMCTL bit 0. The first three modes clear both the I2S and the PDM
                    // selection.
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((ushort)~(1 << 5)); //disable bit 5
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)~(1 << 5)); //disable bit 5
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~(1 << 4)); //disable bit 4
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((ushort)~(1 << 0)); //disable bit 0
                }
                else if (ExportNodeParam["IO5_IO_CFG"] == "DAT_IN")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= (1 << 5); //setting bit 5
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)~(1 << 5)); //disable bit 5
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~(1 << 4)); //disable bit 4
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((ushort)~(1 << 0)); //disable bit 0

                    // The interrupt enable for IO5 is set only for "ENABLED", and cleared
                    // otherwise.
                    if (ExportNodeParam["IO5_IRQ"] == "ENABLED")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= (1 << 5); //setting bit 5
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((ushort)~(1 << 5)); //disable bit 5
                    }

                    // "NORMAL" clears PINTINV bit 5. Any other value sets it.
                    if (ExportNodeParam["IO5_IRQ_POL"] == "NORMAL")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((ushort)~(1 << 5)); //disable bit 5
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (1 << 5); //setting bit 5
                    }
                }

                else if (ExportNodeParam["IO5_IO_CFG"] == "DAT_OUT")
                {
                    // The output mode leaves GPIOIEN bit 5 and the interrupt bits untouched.
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= (1 << 5); //setting bit 5
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~(1 << 4)); //disable bit 4
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((ushort)~(1 << 0)); //disable bit 0

                    // IO5_DAT_OUT must be exactly "1" to set GPIODAT bit 5.
                    if (ExportNodeParam["IO5_DAT_OUT"] == "1")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= (1 << 5); //setting bit 5
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((ushort)~(1 << 5)); //disable bit 5
                    }
                }
                else if (ExportNodeParam["IO5_IO_CFG"] == "I2S")
                {
                    // For IO5, I2S must be named explicitly. It sets I2SCFG bit 4 and clears the
                    // PDM bit.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= (1 << 4); //setting bit 4
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((ushort)~(1 << 0)); //disable bit 0
                }
                else
                {
                    // Any other IO5 text selects PDM. This sets PDMCTL bit 0 but leaves I2SCFG bit
                    // 4 and the GPIO bits as they were. For AD2433 parts, this bit is later
                    // replaced when PDMCTL is assigned whole.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= (1 << 0); //setting bit 0
                }

                //I2S_IO4 pin configuration
                if (ExportNodeParam["IO4_IO_CFG"] == "disable")
                {
                    // IO4 mirrors IO5 using GPIO bit 6, I2SCFG bit 5 and PDMCTL bit 2.
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((ushort)~(1 << 6)); //disable bit 6
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)~(1 << 6)); //disable bit 6
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~(1 << 5)); //disable bit 5
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((ushort)~(1 << 2)); //disable bit 2
                }
                else if (ExportNodeParam["IO4_IO_CFG"] == "DAT_IN")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= (1 << 6); //setting bit 6
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((ushort)~(1 << 6)); //disable bit 6
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~(1 << 5)); //disable bit 5
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((ushort)~(1 << 2)); //disable bit 2

                    // The interrupt enable for IO4 is set only for "ENABLED".
                    if (ExportNodeParam["IO4_IRQ"] == "ENABLED")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= (1 << 6); //setting bit 6
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((ushort)~(1 << 6)); //disable bit 6
                    }

                    // "NORMAL" clears PINTINV bit 6. Other values set it.
                    if (ExportNodeParam["IO4_IRQ_POL"] == "NORMAL")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((ushort)~(1 << 6)); //disable bit 6
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (1 << 6); //setting bit 6
                    }
                }

                else if (ExportNodeParam["IO4_IO_CFG"] == "DAT_OUT")
                {
                    // The output mode sets GPIOOEN bit 6 and clears the I2S and PDM selections,
                    // but leaves input enable and interrupts alone.
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= (1 << 6); //setting bit 6
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~(1 << 5)); //disable bit 5
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((ushort)~(1 << 2)); //disable bit 2

                    // The exact text "1" sets GPIODAT bit 6.
                    if (ExportNodeParam["IO4_DAT_OUT"] == "1")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= (1 << 6); //setting bit 6
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((ushort)~(1 << 6)); //disable bit 6
                    }
                }
                else if (ExportNodeParam["IO4_IO_CFG"] == "I2S")
                {
                    // An explicit "I2S" sets I2SCFG bit 5 and clears PDMCTL bit 2.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= (1 << 5); //setting bit 5
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((ushort)~(1 << 2)); //disable bit 2
                }
                else
                {
                    // Any other IO4 text sets PDMCTL bit 2. As with IO5, the AD2433 assignment
                    // further down overwrites this bit.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= (1 << 2); //setting bit 2
                }
                //I2S_PIN register END

                // GPIO_PIN32 O/P ONLY
                // UPDATE BIT 0 BASED ON  CONFIGURED
                if (ExportNodeParam["UT_GPIO32_32"] == "Output")
                {
                    // Only the exact text "Output" sets PINCFG bit 0. Every other value clears it.
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG |= (1 << 0); //setting bit 0
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG &= unchecked((ushort)~(1 << 0)); //disable bit 0
                }

                //INT_REGISTER values
                //REG_INTMSK0
                if (ExportNodeParam["D00MSK"] == "Enabled")
                {
                    // INTMSK0 takes seven keys, mapped to bits 0–6 in the order D, S, I, C, B, A,
                    // TOV. Only the exact text "Enabled" sets a bit. Bit 7 is never written.
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (1 << 0); //setting bit 0
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((ushort)~(1 << 0)); //disable bit 0
                }

                // S00MSK controls INTMSK0 bit 1.
                if (ExportNodeParam["S00MSK"] == "Enabled")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (1 << 1); //setting bit 1
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((ushort)~(1 << 1)); //disable bit 1
                }

                // I00MSK controls INTMSK0 bit 2.
                if (ExportNodeParam["I00MSK"] == "Enabled")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (1 << 2); //setting bit 2
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((ushort)~(1 << 2)); //disable bit 2
                }

                // C00MSK controls INTMSK0 bit 3.
                if (ExportNodeParam["C00MSK"] == "Enabled")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (1 << 3); //setting bit 3
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((ushort)~(1 << 3)); //disable bit 3
                }

                // B00MSK controls INTMSK0 bit 4.
                if (ExportNodeParam["B00MSK"] == "Enabled")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (1 << 4); //setting bit 4
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((ushort)~(1 << 4)); //disable bit 4
                }

                // A00MSK controls INTMSK0 bit 5.
                if (ExportNodeParam["A00MSK"] == "Enabled")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (1 << 5); //setting bit 5
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((ushort)~(1 << 5)); //disable bit 5
                }

                // TOV00MSK is the highest bit written in this register, bit 6.
                if (ExportNodeParam["TOV00MSK"] == "Enabled")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (1 << 6); //setting bit 6
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((ushort)~(1 << 6)); //disable bit 6
                }

                //REG_INTMSK1
                if (ExportNodeParam["C11MSK"] == "Enabled")
                {
                    // INTMSK1 is only written at bits 3–6, and its bits 0–2 keep their constructed
                    // values. Any text other than "Enabled", such as "Disabled", clears the bit.
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (1 << 3); //setting bit 3
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((ushort)~(1 << 3)); //disable bit 3
                }

                // B11MSK controls INTMSK1 bit 4.
                if (ExportNodeParam["B11MSK"] == "Enabled")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (1 << 4); //setting bit 4
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((ushort)~(1 << 4)); //disable bit 4
                }

                // A11MSK controls INTMSK1 bit 5.
                if (ExportNodeParam["A11MSK"] == "Enabled")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (1 << 5); //setting bit 5
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((ushort)~(1 << 5)); //disable bit 5
                }

                // TOV11MSK controls INTMSK1 bit 6.
                if (ExportNodeParam["TOV11MSK"] == "Enabled")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (1 << 6); //setting bit 6
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((ushort)~(1 << 6)); //disable bit 6
                }

                //REG_INTMSK2
                if (ExportNodeParam["ID02MSK"] == "Enabled")
                {
                    // In INTMSK2, ID02 is handled first but goes to bit 1. ID01 goes to bit 0, so
                    // the order of the code does not follow the bit order.
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= (1 << 1); //setting bit 1
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= unchecked((ushort)~(1 << 1)); //disable bit 1
                }

                // ID01MSK controls INTMSK2 bit 0.
                if (ExportNodeParam["ID01MSK"] == "Enabled")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= (1 << 0); //setting bit 0
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= unchecked((ushort)~(1 << 0)); //disable bit 0
                }

                // BSYMSK controls INTMSK2 bit 2.
                if (ExportNodeParam["BSYMSK"] == "Enabled")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= (1 << 2); //setting bit 2
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= unchecked((ushort)~(1 << 2)); //disable bit 2
                }

                // CPEMSK controls INTMSK2 bit 3, the last mask bit written.
                if (ExportNodeParam["CPEMSK"] == "Enabled")
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= (1 << 3); //setting bit 3
                }
                else
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= unchecked((ushort)~(1 << 3)); //disable bit 3
                }

                //REG_A2B_SWCTL
                nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL = UInt16.Parse(ExportNodeParam["SWITCH_CTL"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                //REG_A2B_PDMCTL
                if (strPartNum == "AD2433")
                {
                    // For AD2433 parts, this plain assignment replaces all of PDMCTL. That
                    // discards the PDM bits 0 and 2 that the IO5 and IO4 branches set or cleared
                    // above. For other part numbers, those per-pin bits stay, and the I2S_PDM_CFG
                    // key is not read at all.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = UInt16.Parse(ExportNodeParam["I2S_PDM_CFG"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                }
                //REG_A2B_TESTMODE
                nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE = UInt16.Parse(ExportNodeParam["TESTMODE_CFG"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                //REG_A2B_BECCTL
                nNode.oProperties.nINTRegister.nREG_A2B_BECCTL = UInt16.Parse(ExportNodeParam["BIT_ERR_COUNT"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                //REG_A2B_ERRMGMT
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT = UInt16.Parse(ExportNodeParam["SYSTEM_FAIL"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                //REG_A2B_I2STEST
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST = UInt16.Parse(ExportNodeParam["I2S_TEST_MODE"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                //REG_A2B_GENERR
                nNode.oProperties.nINTRegister.nREG_A2B_GENERR = UInt16.Parse(ExportNodeParam["GENERAL_ERR"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                //REG_A2B_INTSRC
                //INTSRC CANNOT BE UPDATED
                //REG_A2B_RAISE
                nNode.oProperties.nINTRegister.nREG_A2B_RAISE = UInt16.Parse(ExportNodeParam["INT_RAISE"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }
            catch
            {
                // The catch takes any exception thrown during parsing, including a missing key, a
                // bad hex string or a 16-bit overflow. It does not undo the registers already
                // written, so the node can be left part-filled. The failure is reported through a
                // warning message box rather than rethrown.
                Analog.Logging.SigmaMessageBox.Show("Error parsing A2B cell parameters", "Configuration loading error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // The method returns 1 on both success and failure, so the return value cannot tell
            // the caller whether parsing finished.
            return 1;
        }
        #endregion

    }
    #endregion
}
