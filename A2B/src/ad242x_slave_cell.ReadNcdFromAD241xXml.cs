/*
 * Copies a slave node's settings from an exported XML document into a string-to-string dictionary,
 * keyed by the same constants that name the XML attributes. One static method moves a single
 * forward-only XmlTextReader through three passes in a fixed order. The first reads node-level
 * attributes until the read-only isolation interrupt attribute appears, the second finds the GPIO
 * count element, and the third reads that many GPIO entries. The reader is shared and never
 * rewound, so each pass starts where the previous one stopped and the document must present these
 * sections in that order. Values are stored as raw strings; only the GPIO count is parsed here.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using Analog.BaseLib.Cell;
using Analog.BaseLib;
using Analog.Logging;

namespace A2B
{
    public partial class ad242x_slave_cell : a2b_slave_cell
    {
        /// <summary>
        /// Fills ExportNodeParam from the reader's current position onward. Existing keys are
        /// overwritten rather than rejected, so a repeated attribute keeps its last value. The
        /// reader is left wherever parsing stopped, and the caller sees that position because the
        /// same reader object is advanced. Failures do not propagate. An exception anywhere shows a
        /// message and returns, and an unmatched GPIO element appends to exceptions and returns. In
        /// both cases the entries already written stay in the dictionary.
        /// </summary>
        public static void ExtractSlaveNodeDataFrm_AD241x_Xml(ref Dictionary<string, string> ExportNodeParam, ref XmlTextReader textReader)
        {
            // Holds the value of the most recent attribute lookup. The catch block below also
            // reports it, so after an exception the message shows whatever the last lookup left
            // here, from whichever pass it came.
            string ExportedText = "";

            // One try covers all three passes, so a parse or null failure in any of them skips the
            // rest of the method and ends in the catch below.
            try
            {
                // First pass. Each Read advances one node. The loop ends either at the break on
                // the read-only isolation interrupt attribute or at the end of the document, and
                // in the second case the later passes find nothing left to read.
                while (textReader.Read())
                {
                    // Only elements named NODE or ENUMERATION_COUNT are examined here. Any other
                    // element, and any text or whitespace node, is passed over without effect.
                    if (textReader.Name == SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.NODE ||  textReader.Name == SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.ENUMERATION_COUNT)
                    {
                        // The name test also matches closing tags, which carry no attributes, so
                        // this test keeps end elements away from the invalid-key message. The
                        // chain below is first-match: each element contributes one attribute,
                        // tried in the listed order. For example, an element carrying both
                        // SELF_DISCOVERY_TIME and PDM_MODE stores only the time, and reordering
                        // the tests changes which value is kept.
                        if (textReader.NodeType == XmlNodeType.Element)
                        {
                            // Read Node Self Discovery Time
                            if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.SELF_DISCOVERY_TIME)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.SELF_DISCOVERY_TIME] = ExportedText;
                            // Read Node Self Discovery Enabled
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.SELF_DISCOVERY_ENABLED)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.SELF_DISCOVERY_ENABLED] = ExportedText;
                            // Read Node Expected Response
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.EXPECTED_RESPONSE)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.EXPECTED_RESPONSE] = ExportedText;
                            // Read Node Self Discovery Missed
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.SELF_DISCOVERY_MISSED)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.SELF_DISCOVERY_MISSED] = ExportedText;
                            // Read Raw Sample Rate
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.RAW_SAMPLE_RATE)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.RAW_SAMPLE_RATE] = ExportedText;
                            // Read Sigma Time Grid
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.SIGMA_TIME_GRID)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.SIGMA_TIME_GRID] = ExportedText;
                            // Read Use Global Time Label
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.USE_GLOBAL_TIME_LABEL)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.USE_GLOBAL_TIME_LABEL] = ExportedText;
                            // Read Local Time Label
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.LOCAL_TIME_LABEL)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.LOCAL_TIME_LABEL] = ExportedText;
                            // Read PDM Mode
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.PDM_MODE)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.PDM_MODE] = ExportedText;
                            // The dynamic keys changes based on number of channels.
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.MOD_IO_SLOT)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.MOD_IO_SLOT] = ExportedText;
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.MOD_IO_SUBSLOT)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.MOD_IO_SUBSLOT] = ExportedText;
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.MOD_IO_DIRECTION)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.MOD_IO_DIRECTION] = ExportedText;
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.MOD_OP44_SLOT)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.MOD_OP44_SLOT] = ExportedText;
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.MOD_OP44_SUBSLOT)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.MOD_OP44_SUBSLOT] = ExportedText;
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.MOD_OP44_DIRECTION)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.MOD_OP44_DIRECTION] = ExportedText;
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.TDM_MODE)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.TDM_MODE] = ExportedText;
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.TDM_CHANNEL_SIZE)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.TDM_CHANNEL_SIZE] = ExportedText;
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.SYNC_MODE)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.SYNC_MODE] = ExportedText;
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.SYNC_POLARITY)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.SYNC_POLARITY] = ExportedText;
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.EARLY_SYNC)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.EARLY_SYNC] = ExportedText;
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.BCLK_RISING_EDGE_TX)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.BCLK_RISING_EDGE_TX] = ExportedText;
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.BCLK_RISING_EDGE_RX)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.BCLK_RISING_EDGE_RX] = ExportedText;
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INTERLEAVE_TX)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INTERLEAVE_TX] = ExportedText;
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INTERLEAVE_RX)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INTERLEAVE_RX] = ExportedText;
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.I2S_RATE)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.I2S_RATE] = ExportedText;
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.REDUCED_RATE)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.REDUCED_RATE] = ExportedText;
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.PDM_HIGH_PASS_FILTER)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.PDM_HIGH_PASS_FILTER] = ExportedText;
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.PLL_BCLK_SELECT)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.PLL_BCLK_SELECT] = ExportedText;

                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.SWITCH_CONTROL)) != null)
                            {
                                // The switch control value is stored first and then compared
                                // against the two input-delay choices. It reuses the same
                                // companion attribute names as the delay entries below, but writes
                                // them to the SWITCH_CONTROL_SOURCE keys.
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.SWITCH_CONTROL] = ExportedText;
                                // INPUT_DELAY_TOLOWEST pulls two companion attributes from the
                                // same element and INPUT_DELAY_64CYCPDM pulls one. Any other value
                                // stores nothing extra.
                                if (ExportedText == SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_TOLOWEST)
                                {
                                    // GetAttribute returns null when a companion attribute is
                                    // absent, and the dictionary indexer stores that null rather
                                    // than failing. Consumers may therefore find the key present
                                    // with a null value.
                                    ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.SWITCH_CONTROL_SOURCE1_FRQ] = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_CMDTOPDMCLK);
                                    // The INPUT_DELAY_INPUTLATDELAE attribute feeds the SOURCE1_DC
                                    // key. In this mode source 1 receives two values and the
                                    // SOURCE2 key is not written.
                                    ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.SWITCH_CONTROL_SOURCE1_DC] = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_INPUTLATDELAE);
                                }
                                else if (ExportedText == SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_64CYCPDM)
                                {
                                    // In the 64-cycle mode only the PDM cycle count is read, and
                                    // it goes under the SOURCE2 key. The SOURCE1 keys are not
                                    // written by this element.
                                    ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.SWITCH_CONTROL_SOURCE2_DC] = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_NUMPDM_CYCLE);
                                }
                            }

                            // The dynamic keys changes based on number of channels.
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAYADJUST)) != null)
                            {
                                // This follows the same pattern as switch control: the selected
                                // mode is stored, then its companion attributes are copied to keys
                                // specific to this delay entry.
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAYADJUST] = ExportedText;
                                // The companion keys for the general delay adjust carry no channel
                                // number, unlike the numbered INPUT1 to INPUT5 keys written by the
                                // branches that follow.
                                if (ExportedText == SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_TOLOWEST)
                                {
                                    // These keys take the CMDTOPDMCLK and INPUTLATDELAE
                                    // attributes, the same names switch control reads. An element
                                    // carrying both the switch control and delay adjust attributes
                                    // stores only switch control, because that test comes first in
                                    // the chain.
                                    ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_TOLOWEST_CMDTOPDMCLK] = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_CMDTOPDMCLK);
                                    ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_TOLOWEST_INPDELAY] = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_INPUTLATDELAE);
                                }
                                else if (ExportedText == SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_64CYCPDM)
                                {
                                    // A single element writes either the TOLOWEST keys or the
                                    // 64-cycle key for this entry. Keys belonging to the other
                                    // mode are left as they were.
                                    ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_64CYCPDM_NUMPDMCYCLES] = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_NUMPDM_CYCLE);
                                }
                            }
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_LATENCYDELAY1)) != null)
                            {
                                // Latency delays 1 through 5 repeat one shape. Each reads the same
                                // companion attribute names from the XML and differs only in its
                                // numbered destination keys, so another channel would need its own
                                // branch and key constants here.
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_LATENCYDELAY1] = ExportedText;
                                // The comparison is ordinal, case-sensitive string equality. A
                                // value that differs from the constant only in case or surrounding
                                // spaces stores the mode but no companion values.
                                if (ExportedText == SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_TOLOWEST)
                                {
                                    ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT1_DELAY_TOLOWEST_CMDTOPDMCLK] = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_CMDTOPDMCLK);
                                    ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT1_DELAY_TOLOWEST_INPDELAY] = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_INPUTLATDELAE);
                                }
                                else if (ExportedText == SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_64CYCPDM)
                                {
                                    ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT1_DELAY_64CYCPDM_NUMPDMCYCLES] = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_NUMPDM_CYCLE);
                                }
                            }
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_LATENCYDELAY2)) != null)
                            {
                                // Worked example: for an element whose latency-delay-2 value
                                // equals INPUT_DELAY_64CYCPDM, the dictionary gains two entries.
                                // The mode goes under INPUT_LATENCYDELAY2 and the cycle count goes
                                // under INPUT2_DELAY_64CYCPDM_NUMPDMCYCLES.
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_LATENCYDELAY2] = ExportedText;
                                if (ExportedText == SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_TOLOWEST)
                                {
                                    ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT2_DELAY_TOLOWEST_CMDTOPDMCLK] = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_CMDTOPDMCLK);
                                    ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT2_DELAY_TOLOWEST_INPDELAY] = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_INPUTLATDELAE);
                                }
                                else if (ExportedText == SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_64CYCPDM)
                                {
                                    ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT2_DELAY_64CYCPDM_NUMPDMCYCLES] = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_NUMPDM_CYCLE);
                                }
                            }
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_LATENCYDELAY3)) != null)
                            {
                                // With the TOLOWEST value this branch adds three entries: the
                                // mode, plus the INPUT3 CMDTOPDMCLK key and the INPUT3 INPDELAY
                                // key.
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_LATENCYDELAY3] = ExportedText;
                                if (ExportedText == SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_TOLOWEST)
                                {
                                    ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT3_DELAY_TOLOWEST_CMDTOPDMCLK] = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_CMDTOPDMCLK);
                                    ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT3_DELAY_TOLOWEST_INPDELAY] = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_INPUTLATDELAE);
                                }
                                else if (ExportedText == SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_64CYCPDM)
                                {
                                    ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT3_DELAY_64CYCPDM_NUMPDMCYCLES] = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_NUMPDM_CYCLE);
                                }
                            }
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_LATENCYDELAY4)) != null)
                            {
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_LATENCYDELAY4] = ExportedText;
                                if (ExportedText == SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_TOLOWEST)
                                {
                                    ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT4_DELAY_TOLOWEST_CMDTOPDMCLK] = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_CMDTOPDMCLK);
                                    ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT4_DELAY_TOLOWEST_INPDELAY] = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_INPUTLATDELAE);
                                }
                                else if (ExportedText == SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_64CYCPDM)
                                {
                                    ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT4_DELAY_64CYCPDM_NUMPDMCYCLES] = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_NUMPDM_CYCLE);
                                }
                            }
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_LATENCYDELAY5)) != null)
                            {
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_LATENCYDELAY5] = ExportedText;
                                if (ExportedText == SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_TOLOWEST)
                                {
                                    ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT5_DELAY_TOLOWEST_CMDTOPDMCLK] = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_CMDTOPDMCLK);
                                    ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT5_DELAY_TOLOWEST_INPDELAY] = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_INPUTLATDELAE);
                                }
                                else if (ExportedText == SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_64CYCPDM)
                                {
                                    ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT5_DELAY_64CYCPDM_NUMPDMCYCLES] = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INPUT_DELAY_NUMPDM_CYCLE);
                                }
                            }

                            // Read Schmitt Trigger Ensable Pin 
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.SCHMITT_EN_PIN)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.SCHMITT_EN_PIN] = ExportedText;
                            // Read Slew Control
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.SLEW_CONTROL)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.SLEW_CONTROL] = ExportedText;
                            // Read Phase
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.PHASE)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.PHASE] = ExportedText;
                            // Read Interrupt Mask
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INTERRUPT_MASK_ST)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.INTERRUPT_MASK_ST] = ExportedText;
                            // Read Read-Only Alert Interrupt
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.READ_ONLY_ALERT_INTERRUPT)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.READ_ONLY_ALERT_INTERRUPT] = ExportedText;
                            // Read Line Diagnostics ICM Interrupt
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.LINE_DIAGNOSTICS_ICM_INT)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.LINE_DIAGNOSTICS_ICM_INT] = ExportedText;
                            // Read GPIO Interrupt Register
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO_INT)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO_INT] = ExportedText;
                            // Read Read-Write Alert Interrupt
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.READ_WRITE_ALERT_INTERRUPT)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.READ_WRITE_ALERT_INTERRUPT] = ExportedText;
                            // Read SWD Error Interrupt
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.SWDERR_INT_EN)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.SWDERR_INT_EN] = ExportedText;
                            // Read Streaming Data Missing Interrupt
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.STRMERR_INT_EN)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.STRMERR_INT_EN] = ExportedText;
                            // Read Off DCDC Type Interrupt
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.OFF_DCDC_TYPE_INT_EN)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.OFF_DCDC_TYPE_INT_EN] = ExportedText;
                            // Read Bus Keep-alive Status Interrupt
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.BUS_KEEPALIVE_STATUS_INTERRUPT)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.BUS_KEEPALIVE_STATUS_INTERRUPT] = ExportedText;
                            // Read Off DCDC VID Code Interrupt
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.OFF_DCDC_VID_CODE_INT_EN)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.OFF_DCDC_VID_CODE_INT_EN] = ExportedText;
                            // Read I2C Primary I2C Data Length
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.PRIMARY_I2C_DATA_LENGTH)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.PRIMARY_I2C_DATA_LENGTH] = ExportedText;
                            // Read Received ACK from Off-DCDC Interrupt
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.OFF_DAC_ACK_INT_EN)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.OFF_DAC_ACK_INT_EN] = ExportedText;
                            // Read Write-Once Upgrade Interrupt
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.WRITE_ONCE_UPGRADE_INT_EN)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.WRITE_ONCE_UPGRADE_INT_EN] = ExportedText;
                            // Read Streaming Metadata From Downstream Arbitor
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.STRM_METADATA_INT_EN)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.STRM_METADATA_INT_EN] = ExportedText;
                            // Read I2S Audio Error Interrupt
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.I2S_AUDIO_ERROR_INTERRUPT)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.I2S_AUDIO_ERROR_INTERRUPT] = ExportedText;
                            // Read PDM Microphone Fault Interrupt
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.MIC_FAULT_INT_atob)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.MIC_FAULT_INT_atob] = ExportedText;
                            // Read I2C-I2S Master State Change Interrupt
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.BMSTATE_CHANGE_INTERRUPT)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.BMSTATE_CHANGE_INTERRUPT] = ExportedText;
                            // Read PDM Microphone Wake Interrupt
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.MIC_WAKE_INT_atob)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.MIC_WAKE_INT_atob] = ExportedText;
                            // Read Register Block Transfer Interrupt
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.REG_BLK_TRANS_INTERRUPT)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.REG_BLK_TRANS_INTERRUPT] = ExportedText;
                            // Read PDM Microphone Controller Interrupt
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.MICCTRL_INT_atob)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.MICCTRL_INT_atob] = ExportedText;
                            // Read Transaction Error Interrupt
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.DRIVEN_ERR_INTERRUPT)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.DRIVEN_ERR_INTERRUPT] = ExportedText;
                            // Read Power-saving Response Interrupt
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.PWR_RESPONSE_INTERRUPT)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.PWR_RESPONSE_INTERRUPT] = ExportedText;
                            // Read I2C-I2S Master Error Interrupt
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.BMERR_INTERRUPT)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.BMERR_INTERRUPT] = ExportedText;
                            // Read Read-Only Request Received Interrupt
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.READ_ONLY_ISOLATION_INTERRUPT)) != null)
                            {
                                // This attribute ends the first pass. Its value is stored and the
                                // break leaves the read loop with the reader still on this
                                // element, so the GPIO count search resumes from the next node.
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.READ_ONLY_ISOLATION_INTERRUPT] = ExportedText;
                                // Without this break the first pass would run to the end of the
                                // document, and the GPIO passes would then read nothing.
                                break;
                            }
                                else
                                {
                                    // Reached for a NODE or ENUMERATION_COUNT start element that
                                    // carries none of the listed attributes. Parsing is not
                                    // aborted: after the message the loop goes on to the next
                                    // node.
                                    SigmaMessageBox.Show("Not a valid Key : " + ExportedText + " Present in xml", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    // The continue only moves on to the next Read; no later
                                    // statement in the loop body is skipped by it.
                                    continue;
                                }
                        }
                    }
                }

                // Upper bound for the GPIO pass. It stays 0 if no GPIOCOUNT element is found, and
                // then the third loop stores nothing.
                int IOChnlCount = 0;

                // Index of the GPIO currently being filled. It forms part of each GPIO key and
                // advances only when a GPIO output attribute is read.
                int GPIO_cnt = 0;
                // Second pass: scans forward for the GPIOCOUNT start element and stops on the
                // first one. Nodes of any kind before it are skipped.
                while (textReader.Read())
                {
                    // Unlike the first pass, name and element type are tested together here, so a
                    // GPIOCOUNT end tag cannot trigger the parse.
                    if (textReader.Name == SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIOCOUNT && textReader.NodeType == XmlNodeType.Element)
                    {
                        ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GOIO_PINMAP);
                        // The raw attribute string is stored before parsing, so it stays in the
                        // dictionary even if the parse below throws.
                        ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GOIO_PINMAP] = ExportedText;
                        // Drops the first two characters and parses the rest as hexadecimal:
                        // "0x0C" becomes "0C", which gives 12 GPIO entries to read. A missing
                        // attribute makes Substring fail on null. A string shorter than two
                        // characters throws out-of-range, and non-hex digits throw a format error.
                        // Each of these lands in the catch and ends the method with no GPIO
                        // entries stored.
                        IOChnlCount = int.Parse(ExportedText.Substring(2), NumberStyles.AllowHexSpecifier);
                        // Stopping at the first GPIOCOUNT element means a later one cannot replace
                        // the count.
                        break;
                    }
                }



                // Third pass. Read is evaluated before the count test, so after the last GPIO is
                // finished the loop still consumes one more node before exiting. A caller reading
                // on from this reader starts after that node. With a count of 0 the body never
                // runs.
                while (textReader.Read() && (GPIO_cnt < IOChnlCount))
                {
                    // Only GPIO_NODE elements carry GPIO settings. Each element is checked for one
                    // attribute, and all such elements are keyed with the current GPIO_cnt until
                    // the output attribute closes that GPIO.
                    if (textReader.Name == SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO_NODE )
                    {
                        // End tags of GPIO_NODE are skipped by this test. Without it they would
                        // reach the final else and abort the pass.
                        if (textReader.NodeType == XmlNodeType.Element)
                        {
                            // This is a first-match chain again. The key joins the GPIO prefix,
                            // the decimal index and the setting's suffix by string concatenation.
                            // For example, with GPIO_cnt at 3 the enable value is stored under
                            // GPIO + "3" + GPIO_ENABLE. A setting seen twice for the same index
                            // overwrites the earlier value.
                            if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO_ENABLE_ATTRIB)) != null)
                                ExportNodeParam[ SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO + GPIO_cnt + SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO_ENABLE] = ExportedText;

                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO_OUTPUT_EN_BIT_ATTRIB)) != null)
                                ExportNodeParam[ SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO + GPIO_cnt + SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO_OUTPUT_EN_BIT] = ExportedText;
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO_PULL_UP_EN_ATTRIB)) != null)
                                ExportNodeParam[ SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO + GPIO_cnt + SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO_PULL_UP_EN] = ExportedText;
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO_PULL_DOWN_EN_ATTRIB)) != null)
                                ExportNodeParam[ SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO +  GPIO_cnt + SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO_PULL_DOWN_EN ] = ExportedText;

                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.DRIVE_STRENGTH_ATTRIB)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO + GPIO_cnt + SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.DRIVE_STRENGTH] = ExportedText;

                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO_PULL_DOWN_SRC_ATTRIB)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO + GPIO_cnt + SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO_PULL_DOWN_SRC] = ExportedText;
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO_PULL_UP_SRC_ATTRIB)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO + GPIO_cnt + SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO_PULL_UP_SRC] = ExportedText;
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO_INPUT_EN_ATTRIB)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO + GPIO_cnt + SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO_INPUT_EN] = ExportedText;
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO_INTERRUPT_EN_ATTRIB)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO + GPIO_cnt + SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO_INTERRUPT_EN] = ExportedText;
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO_INTERRUPT_POLARITY_ATTRIB)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO + GPIO_cnt + SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO_INTERRUPT_POLARITY] = ExportedText;
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO_INPUT_INVERT_ATTRIB)) != null)
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO + GPIO_cnt + SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO_INPUT_INVERT] = ExportedText;
                            else if ((ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO_OUTPUT_ATTRIB)) != null)
                            {
                                // The output attribute is stored like the others, but this branch
                                // also closes the current GPIO by incrementing the index below. It
                                // must therefore be the last attribute the XML gives for each
                                // GPIO, because any setting after it is keyed to the next index.
                                ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO + GPIO_cnt + SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO_OUTPUT] = ExportedText;

                                // When the output value equals SELECT_IRQ_FOR_GPIO, the IRQ
                                // selection is read from a later node rather than from this
                                // element.
                                if (ExportedText == SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.SELECT_IRQ_FOR_GPIO)
                                {
                                    {
                                        // Reads ahead node by node until some node carries
                                        // IRQ_SELECT_ATTRIB, whatever its name. Nodes passed over
                                        // here are consumed and never seen by the outer loop, so
                                        // GPIO_NODE elements between this one and the IRQ
                                        // attribute are skipped. If the document ends first,
                                        // ExportedText keeps the last value it held, and that
                                        // value is stored.
                                        while (textReader.Read())
                                        {
                                            ExportedText = textReader.GetAttribute(SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.IRQ_SELECT_ATTRIB);
                                            if (ExportedText != null)
                                                break;
                                        }
                                        // Written even when the read-ahead found nothing. It uses
                                        // the same index as the output setting, because the index
                                        // advances only after this line.
                                        ExportNodeParam[SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.GPIO + GPIO_cnt + SigmaStudioFW.SigmaStudioFW_AD242x.ApplicationConstants.IRQ_SELECT] = ExportedText;
                                    }
                                }

                                // Advancing here ends this GPIO. Once the index reaches
                                // IOChnlCount, the loop condition stops the pass.
                                GPIO_cnt++;
                            }
                            else
                            {
                                // A GPIO_NODE start element with none of the listed attributes
                                // stops parsing. The text is appended to exceptions with no
                                // separator added, and nothing is thrown or shown here.
                                exceptions += "Error in Reading GPIO Node";
                                // Returning leaves the reader on the offending element. It keeps
                                // the entries for the earlier GPIOs and the partial entries of the
                                // current one.
                                return;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Catches every exception from all three passes, including the null and parse
                // failures of the GPIO count. It reports the last value held in ExportedText and
                // then returns normally. Callers get a partly filled dictionary with no error
                // signal beyond the message.
                SigmaMessageBox.Show("Not a valid Key : " + ExportedText + " Present in xml", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
