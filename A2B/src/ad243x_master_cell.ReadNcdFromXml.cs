/*
 * Reads a master node's saved register settings from an NCD XML stream into a string dictionary
 * keyed by register or field name. The single static method moves the reader forward to the end of
 * input. For every start tag named Parameter or ExtParameter, it tests a fixed, ordered list of
 * attribute names and copies the first one present into the caller's dictionary. Some I2SGCFG
 * entries also copy companion attributes from the same element into derived keys, and per-slot
 * attributes are matched by names built in nested loops. Unrecognised elements and exceptions
 * during reading are reported in a message box, so the caller keeps whatever was collected up to
 * that point.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

using Analog.BaseLib.Cell;
using Analog.Data;
using Analog.Logging;

namespace A2B
{
    /// <summary>
    /// class ad243x_master_cell : derived from ad242x_master_cell.
    /// feature extensions can be done in this class.
    /// </summary>
    public partial class ad243x_master_cell : ad242x_master_cell
    {
        /// <summary>
        /// Consumes the reader from its current position until Read returns false or an exception
        /// stops it, so the reader must be positioned before the parameter elements. Results are
        /// written into ExportNodeParam through its indexer. Entries the caller already had are
        /// kept unless the XML supplies the same key, in which case the XML value replaces them.
        /// Nothing is returned: an unknown attribute and a caught exception both end in a message
        /// box instead of a thrown error.
        /// </summary>
        public static void ReadMasterNCDFromXml(ref Dictionary<String, String> ExportNodeParam, ref XmlTextReader textReader)
        {
            // Holds the most recent GetAttribute result. It is declared outside the try so the
            // catch block can still put it into its message, where it may be null or a value taken
            // from an earlier element.
            string val = "";

            //
            // read back
            //
            try
            {
                // Read advances one node at a time (start tags, end tags, text, whitespace). When
                // it returns false at end of input, the loop ends normally.
                while (textReader.Read())
                {
                    // Both tag names share one lookup. Any other element, such as an enclosing
                    // root, is passed over, but its children are still visited because Read
                    // descends into them.
                    if (textReader.Name == "Parameter" || textReader.Name == "ExtParameter")
                    {
                        // The name test alone would also match the closing tag of a non-empty
                        // Parameter element. Limiting it to Element nodes means each parameter
                        // element is handled once, at its opening tag where the attributes are.
                        if (textReader.NodeType == XmlNodeType.Element)
                        {
                            val = "";
                            // Each branch both fetches and tests: GetAttribute returns null when
                            // the element lacks that attribute, so control falls to the next name.
                            // Order matters, because the first attribute found wins and the rest
                            // of that element is ignored. For example, an element with
                            // INT_CFG="0x10" and GPIO_OEN="0x3" stores only INT_CFG. The attribute
                            // name is used as the dictionary key, and the value is stored as raw
                            // text without parsing.
                            if ((val = textReader.GetAttribute("NODE_ADDR")) != null)
                            {
                                // Indexer assignment adds or overwrites, so if two elements carry
                                // NODE_ADDR, the later one in document order is the value that
                                // remains.
                                ExportNodeParam["NODE_ADDR"] = val;
                            }
                            else if ((val = textReader.GetAttribute("INT_CFG")) != null)
                            {
                                ExportNodeParam["INT_CFG"] = val;
                            }
                            else if ((val = textReader.GetAttribute("TONE_CFGL")) != null)
                            {
                                ExportNodeParam["TONE_CFGL"] = val;
                            }
                            else if ((val = textReader.GetAttribute("TONE_CFGH")) != null)
                            {
                                ExportNodeParam["TONE_CFGH"] = val;
                            }
                            else if ((val = textReader.GetAttribute("GPIO_OEN")) != null)
                            {
                                ExportNodeParam["GPIO_OEN"] = val;
                            }
                            else if ((val = textReader.GetAttribute("GPIO_POL")) != null)
                            {
                                ExportNodeParam["GPIO_POL"] = val;
                            }
                            else if ((val = textReader.GetAttribute("GPIO_VAL")) != null)
                            {
                                ExportNodeParam["GPIO_VAL"] = val;
                            }
                            else if ((val = textReader.GetAttribute("GPIO_IN_EN")) != null)
                            {
                                ExportNodeParam["GPIO_IN_EN"] = val;
                            }
                            else if ((val = textReader.GetAttribute("GPIO_OUT_EN")) != null)
                            {
                                ExportNodeParam["GPIO_OUT_EN"] = val;
                            }
                            else if ((val = textReader.GetAttribute("GPIO_29_30_PD")) != null)
                            {
                                ExportNodeParam["GPIO_29_30_PD"] = val;
                            }
                            else if ((val = textReader.GetAttribute("PIN_CFG_28_21")) != null)
                            {
                                ExportNodeParam["PIN_CFG_28_21"] = val;
                            }
                            else if ((val = textReader.GetAttribute("PIN_CFG_28_25")) != null)
                            {
                                ExportNodeParam["PIN_CFG_28_25"] = val;
                            }
                            else if ((val = textReader.GetAttribute("PIN_CFG_28_29")) != null)
                            {
                                ExportNodeParam["PIN_CFG_28_29"] = val;
                            }
                            else if ((val = textReader.GetAttribute("RESET_MODE")) != null)
                            {
                                ExportNodeParam["RESET_MODE"] = val;
                            }
                            else if ((val = textReader.GetAttribute("I2SGCFG")) != null)
                            {
                                ExportNodeParam["I2SGCFG"] = val;
                            }
                            else if ((val = textReader.GetAttribute("BCLKRATE")) != null)
                            {
                                ExportNodeParam["BCLKRATE"] = val;
                            }
                            else if ((val = textReader.GetAttribute("TDMCTL0")) != null)
                            {
                                // TDMCTL0 is tested here as a standalone attribute, ahead of every
                                // I2SGCFG name in the chain.
                                ExportNodeParam["TDMCTL0"] = val;
                            }
                            else if ((val = textReader.GetAttribute("TDMCTL1")) != null)
                            {
                                ExportNodeParam["TDMCTL1"] = val;
                            }
                            else if ((val = textReader.GetAttribute("TDMCTL2")) != null)
                            {
                                ExportNodeParam["TDMCTL2"] = val;
                            }
                            else if ((val = textReader.GetAttribute("I2SDIN1_RX0")) != null)
                            {
                                ExportNodeParam["I2SDIN1_RX0"] = val;
                            }
                            else if ((val = textReader.GetAttribute("I2SDIN1_RX1")) != null)
                            {
                                ExportNodeParam["I2SDIN1_RX1"] = val;
                            }
                            else if ((val = textReader.GetAttribute("I2SDIN1_RX2")) != null)
                            {
                                ExportNodeParam["I2SDIN1_RX2"] = val;
                            }
                            else if ((val = textReader.GetAttribute("I2SDIN1_RX3")) != null)
                            {
                                ExportNodeParam["I2SDIN1_RX3"] = val;
                            }
                            else if ((val = textReader.GetAttribute("I2SDIN2_RX0")) != null)
                            {
                                ExportNodeParam["I2SDIN2_RX0"] = val;
                            }
                            else if ((val = textReader.GetAttribute("I2SDIN2_RX1")) != null)
                            {
                                ExportNodeParam["I2SDIN2_RX1"] = val;
                            }
                            else if ((val = textReader.GetAttribute("I2SDIN2_RX2")) != null)
                            {
                                ExportNodeParam["I2SDIN2_RX2"] = val;
                            }
                            else if ((val = textReader.GetAttribute("I2SDIN2_RX3")) != null)
                            {
                                ExportNodeParam["I2SDIN2_RX3"] = val;
                            }
                            else if ((val = textReader.GetAttribute("TDMDECFG")) != null)
                            {
                                ExportNodeParam["TDMDECFG"] = val;
                            }
                            else if ((val = textReader.GetAttribute("TDMENCFG")) != null)
                            {
                                ExportNodeParam["TDMENCFG"] = val;
                            }
                            else if ((val = textReader.GetAttribute("I2SGCFG1")) != null)
                            {
                                // Besides the plain key, this value decides which companion
                                // attributes of the same element are copied. The match is an
                                // exact, case-sensitive string comparison, so only the literal
                                // texts "0b11" and "0b10" add extra keys. Any other value, such as
                                // "0b01" or "3", stores I2SGCFG1 alone.
                                ExportNodeParam["I2SGCFG1"] = val;

                                // encode slave mode
                                if (val == "0b11") // slave mode
                                {
                                    // For "0b11", two extra keys are written, prefixed with the
                                    // I2SGCFG name so each group keeps its own copy. If the
                                    // element lacks either attribute, GetAttribute yields null and
                                    // null is stored as the value, so readers of these keys must
                                    // allow for null.
                                    ExportNodeParam["I2SGCFG1_TDMCTL0"] = textReader.GetAttribute("TDMCTL0");
                                    ExportNodeParam["I2SGCFG1_TDMCTL1_B0"] = textReader.GetAttribute("TDMCTL1_B0");
                                }
                                // encode tdm mode
                                else if (val == "0b10") // tdm mode
                                {
                                    // For "0b10", the element's TDMCTL1_B1 attribute is stored
                                    // under the key ending in _TDMCTL2. The attribute name and the
                                    // key differ, so lookups must use the key spelled here. Null
                                    // is stored when the attribute is absent.
                                    ExportNodeParam["I2SGCFG1_TDMCTL2"] = textReader.GetAttribute("TDMCTL1_B1");
                                }
                            }
                            else if ((val = textReader.GetAttribute("I2SGCFG2")) != null)
                            {
                                // I2SGCFG2 through I2SGCFG7 repeat the I2SGCFG1 handling exactly
                                // and differ only in the prefix of the derived keys. A change to
                                // either mode rule has to be made in all seven blocks to keep them
                                // consistent.
                                ExportNodeParam["I2SGCFG2"] = val;

                                // encode slave mode
                                if (val == "0b11") // slave mode
                                {
                                    ExportNodeParam["I2SGCFG2_TDMCTL0"] = textReader.GetAttribute("TDMCTL0");
                                    ExportNodeParam["I2SGCFG2_TDMCTL1_B0"] = textReader.GetAttribute("TDMCTL1_B0");
                                }
                                // encode tdm mode
                                else if (val == "0b10") // tdm mode
                                {
                                    ExportNodeParam["I2SGCFG2_TDMCTL2"] = textReader.GetAttribute("TDMCTL1_B1");
                                }
                            }
                            else if ((val = textReader.GetAttribute("I2SGCFG3")) != null)
                            {
                                ExportNodeParam["I2SGCFG3"] = val;

                                // encode slave mode
                                if (val == "0b11") // slave mode
                                {
                                    ExportNodeParam["I2SGCFG3_TDMCTL0"] = textReader.GetAttribute("TDMCTL0");
                                    ExportNodeParam["I2SGCFG3_TDMCTL1_B0"] = textReader.GetAttribute("TDMCTL1_B0");
                                }
                                // encode tdm mode
                                else if (val == "0b10") // tdm mode
                                {
                                    ExportNodeParam["I2SGCFG3_TDMCTL2"] = textReader.GetAttribute("TDMCTL1_B1");
                                }
                            }
                            else if ((val = textReader.GetAttribute("I2SGCFG4")) != null)
                            {
                                ExportNodeParam["I2SGCFG4"] = val;

                                // encode slave mode
                                if (val == "0b11") // slave mode
                                {
                                    ExportNodeParam["I2SGCFG4_TDMCTL0"] = textReader.GetAttribute("TDMCTL0");
                                    ExportNodeParam["I2SGCFG4_TDMCTL1_B0"] = textReader.GetAttribute("TDMCTL1_B0");
                                }
                                // encode tdm mode
                                else if (val == "0b10") // tdm mode
                                {
                                    ExportNodeParam["I2SGCFG4_TDMCTL2"] = textReader.GetAttribute("TDMCTL1_B1");
                                }
                            }
                            else if ((val = textReader.GetAttribute("I2SGCFG5")) != null)
                            {
                                ExportNodeParam["I2SGCFG5"] = val;

                                // encode slave mode
                                if (val == "0b11") // slave mode
                                {
                                    ExportNodeParam["I2SGCFG5_TDMCTL0"] = textReader.GetAttribute("TDMCTL0");
                                    ExportNodeParam["I2SGCFG5_TDMCTL1_B0"] = textReader.GetAttribute("TDMCTL1_B0");
                                }
                                // encode tdm mode
                                else if (val == "0b10") // tdm mode
                                {
                                    ExportNodeParam["I2SGCFG5_TDMCTL2"] = textReader.GetAttribute("TDMCTL1_B1");
                                }
                            }
                            else if ((val = textReader.GetAttribute("I2SGCFG6")) != null)
                            {
                                ExportNodeParam["I2SGCFG6"] = val;

                                // encode slave mode
                                if (val == "0b11") // slave mode
                                {
                                    ExportNodeParam["I2SGCFG6_TDMCTL0"] = textReader.GetAttribute("TDMCTL0");
                                    ExportNodeParam["I2SGCFG6_TDMCTL1_B0"] = textReader.GetAttribute("TDMCTL1_B0");
                                }
                                // encode tdm mode
                                else if (val == "0b10") // tdm mode
                                {
                                    ExportNodeParam["I2SGCFG6_TDMCTL2"] = textReader.GetAttribute("TDMCTL1_B1");
                                }
                            }
                            else if ((val = textReader.GetAttribute("I2SGCFG7")) != null)
                            {
                                ExportNodeParam["I2SGCFG7"] = val;

                                // encode slave mode
                                if (val == "0b11") // slave mode
                                {
                                    ExportNodeParam["I2SGCFG7_TDMCTL0"] = textReader.GetAttribute("TDMCTL0");
                                    ExportNodeParam["I2SGCFG7_TDMCTL1_B0"] = textReader.GetAttribute("TDMCTL1_B0");
                                }
                                // encode tdm mode
                                else if (val == "0b10") // tdm mode
                                {
                                    ExportNodeParam["I2SGCFG7_TDMCTL2"] = textReader.GetAttribute("TDMCTL1_B1");
                                }
                            }
                            else if ((val = textReader.GetAttribute("S0CTL0")) != null)
                            {
                                // The S0 to S3 groups each test CTL0 to CTL2 and DLY0 to DLY7 in
                                // an interleaved order. Every one is a plain copy with no derived
                                // keys.
                                ExportNodeParam["S0CTL0"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S0DLY0")) != null)
                            {
                                ExportNodeParam["S0DLY0"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S0CTL1")) != null)
                            {
                                ExportNodeParam["S0CTL1"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S0DLY1")) != null)
                            {
                                ExportNodeParam["S0DLY1"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S0DLY2")) != null)
                            {
                                ExportNodeParam["S0DLY2"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S0DLY3")) != null)
                            {
                                ExportNodeParam["S0DLY3"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S0CTL2")) != null)
                            {
                                ExportNodeParam["S0CTL2"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S0DLY4")) != null)
                            {
                                ExportNodeParam["S0DLY4"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S0DLY5")) != null)
                            {
                                ExportNodeParam["S0DLY5"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S0DLY6")) != null)
                            {
                                ExportNodeParam["S0DLY6"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S0DLY7")) != null)
                            {
                                ExportNodeParam["S0DLY7"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S1CTL0")) != null)
                            {
                                ExportNodeParam["S1CTL0"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S1DLY0")) != null)
                            {
                                ExportNodeParam["S1DLY0"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S1CTL1")) != null)
                            {
                                ExportNodeParam["S1CTL1"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S1DLY1")) != null)
                            {
                                ExportNodeParam["S1DLY1"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S1DLY2")) != null)
                            {
                                ExportNodeParam["S1DLY2"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S1DLY3")) != null)
                            {
                                ExportNodeParam["S1DLY3"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S1CTL2")) != null)
                            {
                                ExportNodeParam["S1CTL2"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S1DLY4")) != null)
                            {
                                ExportNodeParam["S1DLY4"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S1DLY5")) != null)
                            {
                                ExportNodeParam["S1DLY5"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S1DLY6")) != null)
                            {
                                ExportNodeParam["S1DLY6"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S1DLY7")) != null)
                            {
                                ExportNodeParam["S1DLY7"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S2CTL0")) != null)
                            {
                                ExportNodeParam["S2CTL0"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S2DLY0")) != null)
                            {
                                ExportNodeParam["S2DLY0"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S2CTL1")) != null)
                            {
                                ExportNodeParam["S2CTL1"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S2DLY1")) != null)
                            {
                                ExportNodeParam["S2DLY1"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S2DLY2")) != null)
                            {
                                ExportNodeParam["S2DLY2"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S2DLY3")) != null)
                            {
                                ExportNodeParam["S2DLY3"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S2CTL2")) != null)
                            {
                                ExportNodeParam["S2CTL2"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S2DLY4")) != null)
                            {
                                ExportNodeParam["S2DLY4"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S2DLY5")) != null)
                            {
                                ExportNodeParam["S2DLY5"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S2DLY6")) != null)
                            {
                                ExportNodeParam["S2DLY6"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S2DLY7")) != null)
                            {
                                ExportNodeParam["S2DLY7"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S3CTL0")) != null)
                            {
                                // S3 is the last fixed group. An element with none of the names
                                // tested so far goes on to the per-slot matching below.
                                ExportNodeParam["S3CTL0"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S3DLY0")) != null)
                            {
                                ExportNodeParam["S3DLY0"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S3CTL1")) != null)
                            {
                                ExportNodeParam["S3CTL1"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S3DLY1")) != null)
                            {
                                ExportNodeParam["S3DLY1"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S3DLY2")) != null)
                            {
                                ExportNodeParam["S3DLY2"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S3DLY3")) != null)
                            {
                                ExportNodeParam["S3DLY3"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S3CTL2")) != null)
                            {
                                ExportNodeParam["S3CTL2"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S3DLY4")) != null)
                            {
                                ExportNodeParam["S3DLY4"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S3DLY5")) != null)
                            {
                                ExportNodeParam["S3DLY5"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S3DLY6")) != null)
                            {
                                ExportNodeParam["S3DLY6"] = val;
                            }
                            else if ((val = textReader.GetAttribute("S3DLY7")) != null)
                            {
                                ExportNodeParam["S3DLY7"] = val;
                            }
                            else
                            {
                                // Reached only when none of the fixed names matched. found records
                                // whether any per-slot attribute was copied, so that an element
                                // with nothing recognised can be reported.
                                bool found = false;
                                // Slots are numbered 1 to 7. Slot 0 and slots 8 or above are never
                                // tested, so such attributes fall through to the not-found
                                // message.
                                for (int i = 1; i < 8; i++)
                                {
                                    // For each slot, the whole-slot value is preferred, then its
                                    // mask, then the individual bits. These are alternatives, so
                                    // an element with both AD243x_20_Slot_2 and
                                    // AD243x_Slot_2_Bit_0 stores only the former for slot 2.
                                    // Unlike the fixed chain, the loop keeps going after a match,
                                    // so one element can add entries for several slots.
                                    if ((val = textReader.GetAttribute("AD243x_20_Slot_" + i)) != null)
                                    {
                                        // The key is built by appending i as decimal text, so i =
                                        // 4 gives AD243x_20_Slot_4, the same spelling as the
                                        // attribute just read.
                                        ExportNodeParam["AD243x_20_Slot_" + i] = val;
                                        found = true;
                                    }
                                    else if ((val = textReader.GetAttribute("AD243x_20_Slot_" + i + "_Mask")) != null)
                                    {
                                        ExportNodeParam["AD243x_20_Slot_" + i + "_Mask"] = val;
                                        found = true;
                                    }
                                    else
                                    {
                                        // Each bit from 0 to 7 is tested independently, so several
                                        // bit attributes on one element are all stored. For
                                        // example, AD243x_Slot_3_Bit_5="1" fails every test for
                                        // slots 1 and 2. At i = 3 it fails the slot and mask
                                        // names, then matches when j reaches 5, giving key
                                        // AD243x_Slot_3_Bit_5 with value "1".
                                        for (int j = 0; j < 8; j++)
                                        {
                                            if ((val = textReader.GetAttribute("AD243x_Slot_" + i + "_Bit_" + j)) != null)
                                            {
                                                ExportNodeParam["AD243x_Slot_" + i + "_Bit_" + j] = val;
                                                found = true;
                                            }
                                        }
                                    }
                                }

                                // The warning is given once per unrecognised element and adds
                                // nothing to the dictionary for it. Reading does not stop, so the
                                // loop continues with the next node once the call returns.
                                if (!found)
                                {
                                    SigmaMessageBox.Show("Can't process " + val + " Parameter(XML's Name is not local-name).\r\n\r\nPlease send this .NCD to us!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception inside the loop lands here, including one thrown by Read on
                // malformed XML. The method then returns normally: every entry stored before the
                // failure stays in the dictionary, and the rest of the document is skipped. val
                // shows the last value fetched, which may belong to an element handled earlier
                // rather than the one that failed.
                SigmaMessageBox.Show("Can't process " + val + " Parameter(XML's Name is not local-name).\r\n\r\nPlease send this .NCD to us!", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
