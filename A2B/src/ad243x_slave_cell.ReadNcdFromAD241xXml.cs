/*
 * Collects one slave node's configuration from an XML stream into a string-keyed table, so later
 * code can turn the text into node settings. The single static method drives a forward-only
 * XmlTextReader through three consecutive loops that share one reader position: node attributes up
 * to a closing marker attribute, then a hex count of peripheral entries, then that many entries
 * whose keys carry a running index. Every value is kept as raw attribute text, and only the count
 * is parsed. Problems surface in two ways: message boxes for unrecognized node attributes and
 * caught exceptions, and appended text in the static exceptions field for an unrecognized entry
 * attribute.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Globalization;
using System.Windows.Forms;
using System.Resources;

using Analog.FixInt;
using Analog.Data;
using Analog.BaseLib;
using Analog.Logging;

namespace A2B
{
	public partial class ad243x_slave_cell: ad242x_slave_cell
	{

        /// <summary>
        /// Fills ExportNodeParam from the reader's current position onward in three forward-only
        /// passes: node settings, then the peripheral entry count, then the peripheral entries.
        /// Existing keys are overwritten, and on return the reader sits wherever the last pass
        /// stopped.
        /// </summary>
        public static void  ExtractSlaveNodeDataFrm_AD241x_Xml(ref Dictionary<string,string> ExportNodeParam
                                                                    ,ref XmlTextReader textReader)
        {
            // This is declared outside the try so the catch message can include the last value
            // read.
            string ReadBackVal = "";

            // One try covers all three loops, so an exception in the first loop also skips the
            // count and entry loops. The reader is left wherever the failing call stopped, and the
            // method still returns normally after the catch.
            try
            {
                //Extract Slave Node Data                
                while (textReader.Read())
                {
        
                    // Only elements with one of these two names are examined, and anything else in
                    // the file is skipped.
                    if (textReader.Name == StringEncryption.DecrypterString("==wi.QDPACTPhGVwQUPBEQUPBwQUPAcQUPA4QUPA8QUPJEQUPBAQUPB8QUPBcQUPAUQUPB0QUPBsQUPB4QUPAEQUPAQQUPBUQUPA") ||
                                          textReader.Name == StringEncryption.DecrypterString("==wi.QDPACTPhGVwQUPBEQUPBwQUPAcQUPA4QUPBwQUPA8QUPA0QUPJEQUPBAQUPB8QUPBcQUPAUQUPB0QUPBsQUPB4QUPAEQUPAQQUPBUQUPA"))
                    {
                        // Read also reports end tags with the same name. Those carry no attributes
                        // and would otherwise fall through to the warning.
                        if (textReader.NodeType == XmlNodeType.Element)
                        {
                            // Each element is expected to carry one attribute. The first name
                            // found in this chain wins, so if an element held several, only the
                            // earliest match in this order is kept. A repeated attribute
                            // overwrites the earlier value.
                            if ((ReadBackVal = textReader.GetAttribute("NodeID")) != null)
                            {
                                // Setting through the indexer adds the key when it is absent and
                                // replaces it when present, so no duplicate-key exception can
                                // occur. The text is stored exactly as read, with no trimming or
                                // number check, so a malformed value only shows up in whatever
                                // code later converts it.
                                ExportNodeParam["NodeID"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("Version")) != null)
                            {
                                // Version is looked up only when the element has no NodeID
                                // attribute. An element carrying both stores NodeID alone, and
                                // Version stays unset or keeps a value from an earlier element.
                                ExportNodeParam["Version"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("NodeAddr")) != null)
                            {
                                // For plain entries like this one the key is the same text as the
                                // attribute name, so a lookup in the table uses exactly the
                                // spelling of the XML attribute.
                                ExportNodeParam["NodeAddr"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("I2CInterfaceScale")) != null)
                            {
                                // Each branch runs its GetAttribute call before its test, so an
                                // element that matches late in the chain goes through every
                                // earlier lookup first.
                                ExportNodeParam["I2CInterfaceScale"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("PLL_Num_Clks")) != null)
                            {
                                ExportNodeParam["PLL_Num_Clks"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("PLLCtlClock")) != null)
                            {
                                ExportNodeParam["PLLCtlClock"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("FundamentalControl")) != null)
                            {
                                ExportNodeParam["FundamentalControl"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("MCLKControl")) != null)
                            {
                                ExportNodeParam["MCLKControl"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("DNNodeAddr")) != null)
                            {
                                // DNNodeAddr and UPNodeAddr are separate names from NodeAddr.
                                // GetAttribute matches whole names, so the NodeAddr test above
                                // does not catch them.
                                ExportNodeParam["DNNodeAddr"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("UPNodeAddr")) != null)
                            {
                                ExportNodeParam["UPNodeAddr"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("BCLKFrequency")) != null)
                            {
                                ExportNodeParam["BCLKFrequency"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("MCLKFrequency")) != null)
                            {
                                // An element whose only attribute is MCLKFrequencyOverride fails
                                // this whole-name test and reaches the next branch, instead of
                                // being stored under MCLKFrequency.
                                ExportNodeParam["MCLKFrequency"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("MCLKFrequencyOverride")) != null)
                            {
                                // This branch is reached only when the element lacks every earlier
                                // attribute, MCLKFrequency included.
                                ExportNodeParam["MCLKFrequencyOverride"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("MCLKCrystlFreqSel")) != null)
                            {
                                ExportNodeParam["MCLKCrystlFreqSel"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("ExtClkDetection")) != null)
                            {
                                ExportNodeParam["ExtClkDetection"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("StandaloneMclkMode")) != null)
                            {
                                ExportNodeParam["StandaloneMclkMode"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("UPMCLKStrength")) != null)
                            {
                                ExportNodeParam["UPMCLKStrength"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("WindowSizeSel")) != null)
                            {
                                ExportNodeParam["WindowSizeSel"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("UPInvalidMasterTimeoutEnable")) != null)
                            {
                                ExportNodeParam["UPInvalidMasterTimeoutEnable"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("HWCtl3_Pin34_CONFIGm")) != null)
                            {
                                ExportNodeParam["HWCtl3_Pin34_CONFIGm"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("HWCtl2_Pin28_CONFIGm")) != null)
                            {
                                ExportNodeParam["HWCtl2_Pin28_CONFIGm"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("GPIOTimeoutAutoClear_Enable")) != null)
                            {
                                ExportNodeParam["GPIOTimeoutAutoClear_Enable"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("AUXIsTx")) != null)
                            {
                                ExportNodeParam["AUXIsTx"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("AUXDataDriveDelay")) != null)
                            {
                                // AUXDataDriveDelay and AUXDataDriveSetup share a prefix but are
                                // tested separately, and their relative order only matters if both
                                // sit on one element.
                                ExportNodeParam["AUXDataDriveDelay"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("AUXDataSampleDelay")) != null)
                            {
                                ExportNodeParam["AUXDataSampleDelay"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("AUXDataDriveSetup")) != null)
                            {
                                ExportNodeParam["AUXDataDriveSetup"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("AUXWordInvert")) != null)
                            {
                                ExportNodeParam["AUXWordInvert"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("UPDATE_Reg1")) != null)
                            {
                                // The register text is stored before the comparisons, so it is in
                                // the table whether or not any sub-attribute is read.
                                ExportNodeParam["UPDATE_Reg1"] = ReadBackVal;
                                // Sub-attributes are read only when the value matches one of two
                                // fixed strings, and any other value stores only the register
                                // itself. If a sub-attribute is absent, GetAttribute returns null
                                // and that null is stored as the value.
                                if (ReadBackVal == StringEncryption.DecrypterString("======AQBgDKBgD3YQAAAAAAAAAADNAA8HQDPw"))
                                {
                                    // The key inserts an underscore after UPDATE_Reg1 while the
                                    // attribute name has none, so code reading the table must use
                                    // the underscored form, such as UPDATE_Reg1_DNNodeAddr0.
                                    ExportNodeParam["UPDATE_Reg1_DNNodeAddr0"] = textReader.GetAttribute("UPDATE_Reg1DNNodeAddr0");
                                    // The slot is read from the same element as the register value
                                    // and not from a later node, so it must sit on that element to
                                    // be captured.
                                    ExportNodeParam["UPDATE_Reg1_DNNodeSlot0"] = textReader.GetAttribute("UPDATE_Reg1DNNodeSlot0");
                                }
                                else if (ReadBackVal == StringEncryption.DecrypterString("======AQBgDKBgDBYQAAAAAAAAAABNAA8HQDPw"))
                                {
                                    // For the second matching value only the address is written.
                                    // No slot key is touched, so a UPDATE_Reg1_DNNodeSlot0 value
                                    // stored from an earlier element stays in the table.
                                    ExportNodeParam["UPDATE_Reg1_DNNodeAddr1"] = textReader.GetAttribute("UPDATE_Reg1DNNodeAddr1");
                                }
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("UPDATE_Reg2")) != null)
                            {
                                ExportNodeParam["UPDATE_Reg2"] = ReadBackVal;
                                // The same two-value rule as UPDATE_Reg1 applies here, and only
                                // the key names differ.
                                if (ReadBackVal == StringEncryption.DecrypterString("======AQBgDKBgD3YQAAAAAAAAAADNAA8HQDPw"))
                                {
                                    ExportNodeParam["UPDATE_Reg2_DNNodeAddr0"] = textReader.GetAttribute("UPDATE_Reg1DNNodeAddr0");
                                    ExportNodeParam["UPDATE_Reg2_DNNodeSlot0"] = textReader.GetAttribute("UPDATE_Reg1DNNodeSlot0");
                                }
                                else if (ReadBackVal == StringEncryption.DecrypterString("======AQBgDKBgDBYQAAAAAAAAAABNAA8HQDPw"))
                                {
                                    ExportNodeParam["UPDATE_Reg2_DNNodeAddr1"] = textReader.GetAttribute("UPDATE_Reg1DNNodeAddr1");
                                }
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("PingSlotInterval")) != null)
                            {
                                ExportNodeParam["PingSlotInterval"] = ReadBackVal;
                                // Heartbeat fields are filled only for the two matching values,
                                // and a missing attribute stores null.
                                if (ReadBackVal == StringEncryption.DecrypterString("======AQBgDKBgD3YQAAAAAAAAAADNAA8HQDPw"))
                                {
                                    // PingNodeAddr0 is filled from the UPDATE_Reg1DNNodeAddr0
                                    // attribute and HeartbeatConsecutiveMissCount0 from
                                    // UPDATE_Reg1DNNodeSlot0, so those are the attribute names a
                                    // file needs on this element.
                                    ExportNodeParam["PingNodeAddr0"] = textReader.GetAttribute("UPDATE_Reg1DNNodeAddr0");
                                    ExportNodeParam["HeartbeatConsecutiveMissCount0"] = textReader.GetAttribute("UPDATE_Reg1DNNodeSlot0");
                                }
                                else if (ReadBackVal == StringEncryption.DecrypterString("======AQBgDKBgDBYQAAAAAAAAAABNAA8HQDPw"))
                                {
                                    // For the second value HeartbeatConsecutiveMissCount1 takes
                                    // the UPDATE_Reg1DNNodeAddr1 attribute, and no PingNodeAddr1
                                    // key is written.
                                    ExportNodeParam["HeartbeatConsecutiveMissCount1"] = textReader.GetAttribute("UPDATE_Reg1DNNodeAddr1");
                                }
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("PingSlotInterval1")) != null)
                            {
                                // PingSlotInterval1 is its own whole-name match, so the
                                // PingSlotInterval branch above does not catch it despite the
                                // shared prefix.
                                ExportNodeParam["PingSlotInterval1"] = ReadBackVal;
                                // This follows the same rule as PingSlotInterval, with keys
                                // suffixed 10 and 11.
                                if (ReadBackVal == StringEncryption.DecrypterString("======AQBgDKBgD3YQAAAAAAAAAADNAA8HQDPw"))
                                {
                                    ExportNodeParam["PingNodeAddr10"] = textReader.GetAttribute("UPDATE_Reg1DNNodeAddr0");
                                    ExportNodeParam["HeartbeatConsecutiveMissCount10"] = textReader.GetAttribute("UPDATE_Reg1DNNodeSlot0");
                                }
                                else if (ReadBackVal == StringEncryption.DecrypterString("======AQBgDKBgDBYQAAAAAAAAAABNAA8HQDPw"))
                                {
                                    ExportNodeParam["HeartbeatConsecutiveMissCount11"] = textReader.GetAttribute("UPDATE_Reg1DNNodeAddr1");
                                }
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("PingSlotInterval2")) != null)
                            {
                                // Seven branches read the same three source attribute names: both
                                // UPDATE_Reg branches and all five PingSlotInterval groups. A
                                // change to those names has to be made in each of the seven.
                                ExportNodeParam["PingSlotInterval2"] = ReadBackVal;
                                // This follows the same rule, with keys suffixed 20 and 21.
                                if (ReadBackVal == StringEncryption.DecrypterString("======AQBgDKBgD3YQAAAAAAAAAADNAA8HQDPw"))
                                {
                                    ExportNodeParam["PingNodeAddr20"] = textReader.GetAttribute("UPDATE_Reg1DNNodeAddr0");
                                    ExportNodeParam["HeartbeatConsecutiveMissCount20"] = textReader.GetAttribute("UPDATE_Reg1DNNodeSlot0");
                                }
                                else if (ReadBackVal == StringEncryption.DecrypterString("======AQBgDKBgDBYQAAAAAAAAAABNAA8HQDPw"))
                                {
                                    ExportNodeParam["HeartbeatConsecutiveMissCount21"] = textReader.GetAttribute("UPDATE_Reg1DNNodeAddr1");
                                }
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("PingSlotInterval3")) != null)
                            {
                                ExportNodeParam["PingSlotInterval3"] = ReadBackVal;
                                // This follows the same rule, with keys suffixed 30 and 31.
                                if (ReadBackVal == StringEncryption.DecrypterString("======AQBgDKBgD3YQAAAAAAAAAADNAA8HQDPw"))
                                {
                                    // Because every interval group reads the same source
                                    // attributes, the digits in the key are the only thing that
                                    // ties a value to its interval.
                                    ExportNodeParam["PingNodeAddr30"] = textReader.GetAttribute("UPDATE_Reg1DNNodeAddr0");
                                    ExportNodeParam["HeartbeatConsecutiveMissCount30"] = textReader.GetAttribute("UPDATE_Reg1DNNodeSlot0");
                                }
                                else if (ReadBackVal == StringEncryption.DecrypterString("======AQBgDKBgDBYQAAAAAAAAAABNAA8HQDPw"))
                                {
                                    ExportNodeParam["HeartbeatConsecutiveMissCount31"] = textReader.GetAttribute("UPDATE_Reg1DNNodeAddr1");
                                }
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("PingSlotInterval4")) != null)
                            {
                                // Each of the five interval groups writes its interval key plus at
                                // most two more keys taken from sub-attributes.
                                ExportNodeParam["PingSlotInterval4"] = ReadBackVal;
                                // This follows the same rule, with keys suffixed 40 and 41.
                                if (ReadBackVal == StringEncryption.DecrypterString("======AQBgDKBgD3YQAAAAAAAAAADNAA8HQDPw"))
                                {
                                    ExportNodeParam["PingNodeAddr40"] = textReader.GetAttribute("UPDATE_Reg1DNNodeAddr0");
                                    ExportNodeParam["HeartbeatConsecutiveMissCount40"] = textReader.GetAttribute("UPDATE_Reg1DNNodeSlot0");
                                }
                                else if (ReadBackVal == StringEncryption.DecrypterString("======AQBgDKBgDBYQAAAAAAAAAABNAA8HQDPw"))
                                {
                                    ExportNodeParam["HeartbeatConsecutiveMissCount41"] = textReader.GetAttribute("UPDATE_Reg1DNNodeAddr1");
                                }
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("PDM0TimingSetup")) != null)
                            {
                                // From here to the end of the chain every branch stores only its
                                // own attribute, with no sub-attributes.
                                ExportNodeParam["PDM0TimingSetup"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("PDM1TimingSetup")) != null)
                            {
                                ExportNodeParam["PDM1TimingSetup"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("PDM23TimingSetup")) != null)
                            {
                                // PDM23TimingSetup has no underscore, while the divide and config
                                // keys below use PDM2_3. Each key keeps the attribute's exact
                                // spelling.
                                ExportNodeParam["PDM23TimingSetup"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("PDM0_1ClockDivide")) != null)
                            {
                                ExportNodeParam["PDM0_1ClockDivide"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("PDM0_1DataConfig")) != null)
                            {
                                ExportNodeParam["PDM0_1DataConfig"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("PDM2_3ClockDivide")) != null)
                            {
                                ExportNodeParam["PDM2_3ClockDivide"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("PDM2_3DataConfig")) != null)
                            {
                                ExportNodeParam["PDM2_3DataConfig"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("Digital_PGA_0_Control")) != null)
                            {
                                // Digital_PGA_0_Control and Digital_PGA_0_Control1 are distinct
                                // whole-name matches. An element carrying both stores only
                                // Digital_PGA_0_Control, the one tested first.
                                ExportNodeParam["Digital_PGA_0_Control"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("Digital_PGA_0_Control1")) != null)
                            {
                                ExportNodeParam["Digital_PGA_0_Control1"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("Digital_PGA_0_Volume")) != null)
                            {
                                ExportNodeParam["Digital_PGA_0_Volume"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("Digital_PGA_1_Control")) != null)
                            {
                                ExportNodeParam["Digital_PGA_1_Control"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("Digital_PGA_1_Control1")) != null)
                            {
                                ExportNodeParam["Digital_PGA_1_Control1"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("Digital_PGA_1_Volume")) != null)
                            {
                                ExportNodeParam["Digital_PGA_1_Volume"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("Digital_PGA_2_Control")) != null)
                            {
                                // Digital_PGA_2_Control is in the chain, but
                                // Digital_PGA_2_Control1 is not. That one is tested only in the
                                // final else, after NodeParam_1 through NodeParam_12.
                                ExportNodeParam["Digital_PGA_2_Control"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("NodeParam_1")) != null)
                            {
                                // The NodeParam tests come ahead of the end marker. An element
                                // holding a NodeParam attribute together with
                                // Digital_PGA_2_Control1 would store the NodeParam value and not
                                // end the pass.
                                ExportNodeParam["NodeParam_1"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("NodeParam_2")) != null)
                            {
                                ExportNodeParam["NodeParam_2"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("NodeParam_3")) != null)
                            {
                                ExportNodeParam["NodeParam_3"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("NodeParam_4")) != null)
                            {
                                ExportNodeParam["NodeParam_4"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("NodeParam_5")) != null)
                            {
                                ExportNodeParam["NodeParam_5"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("NodeParam_6")) != null)
                            {
                                ExportNodeParam["NodeParam_6"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("NodeParam_7")) != null)
                            {
                                ExportNodeParam["NodeParam_7"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("NodeParam_8")) != null)
                            {
                                ExportNodeParam["NodeParam_8"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("NodeParam_9")) != null)
                            {
                                ExportNodeParam["NodeParam_9"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("NodeParam_10")) != null)
                            {
                                // The NodeParam_1 test does not catch NodeParam_10, because
                                // GetAttribute compares the whole name.
                                ExportNodeParam["NodeParam_10"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("NodeParam_11")) != null)
                            {
                                ExportNodeParam["NodeParam_11"] = ReadBackVal;
                            }
                            else if ((ReadBackVal = textReader.GetAttribute("NodeParam_12")) != null)
                            {
                                // An element with none of the listed attributes goes on to the
                                // end-marker check, and if that fails as well, to the warning.
                                ExportNodeParam["NodeParam_12"] = ReadBackVal;
                            }
                            else
                            {
                                // Digital_PGA_2_Control1 is the only attribute that ends the first
                                // pass. If the file never has it, this loop reads to the end of
                                // the document, and the count and entry passes below read nothing.
                                if ((ReadBackVal = textReader.GetAttribute("Digital_PGA_2_Control1")) != null)
                                {
                                    // The marker's value is written before the break, so it is in
                                    // the table even though the pass ends on it. If the marker is
                                    // missing too, ReadBackVal is null when the warning is built.
                                    // Concatenating null adds nothing, so the message shows no
                                    // value, and the loop then goes on reading.
                                    ExportNodeParam["Digital_PGA_2_Control1"] = ReadBackVal;
                                    // This break must run before the next Read. Every later pass
                                    // continues from this exact reader position.
                                    break;
                                }
                                else
                                SigmaMessageBox.Show(StringEncryption.DecrypterString("===Qlh????????????????????????????????????????????????????????????????????????????????????????????????=RFBR") + ReadBackVal + StringEncryption.DecrypterString("==we=qDPAgVI"), StringEncryption.DecrypterString("=QZA8WE"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                    }
                }


                // Extract PortName User Data from XML

                int I2CSpyDataLen = 0;

                // This counts completed peripheral entries and also serves as the index built into
                // each entry's keys, starting at 0.
                int PortNameNextIteration = 0;

                // This continues from where the first pass stopped; the reader is not rewound.
                while (textReader.Read())
                {
                    // The name is compared on every node the reader returns. Text and whitespace
                    // nodes have empty names and never match. If the document ends before a match,
                    // Read returns false, the count stays 0 and the entry loop reads nothing.
                    if ( textReader.Name == StringEncryption.DecrypterString("==wi.QDPACTPhGVwQUPBEQUPCUQUPBEQUPBoQUPBYQUPAUQUPAoQUPAUQUPBAQUPBwQUPA0QUPBYQUPBEQUPAoQUPBMQUPAoQUPAkQUPBEQUPAwQUPA0QUPBkQUPBYQUPAUQUPBAQUPBoQUPAI"))
                    {
                        // Only the start tag carries the count attribute, so end tags are passed
                        // over.
                        if (textReader.NodeType == XmlNodeType.Element)
                        {
                            // When the count attribute is absent, GetAttribute returns null, and
                            // that null is stored on the next line before Substring throws, so the
                            // key exists with a null value when the catch runs. With
                            // AllowHexSpecifier an int takes up to eight hex digits, and a top bit
                            // set gives a negative count, such as 0xFFFFFFFF giving -1. The entry
                            // loop then stops after its first Read. Nine or more digits overflow
                            // and go to the catch.
                            ReadBackVal = textReader.GetAttribute(StringEncryption.DecrypterString("=IzE3MUifsJSODA"));

                            // The raw count text is stored unchanged before it is parsed.
                            ExportNodeParam[StringEncryption.DecrypterString("=IzE3MUifsJSODA")] = ReadBackVal;
                            // The first two characters are dropped and the rest is parsed as hex.
                            // For example, "0x1A" gives 26. A missing attribute or a value shorter
                            // than two characters throws here, and the catch below reports it.
                            I2CSpyDataLen = int.Parse(ReadBackVal.Substring(2), NumberStyles.AllowHexSpecifier);

                            // This stops at the first count element so the entry pass starts right
                            // after it.
                            break;
                        }
                    }
                }

                // Read runs before the counter test. So when the count is reached, one more node
                // is consumed, and with a count of zero exactly one node is read before the loop
                // stops.
                while ( ( textReader.Read() ) && ( PortNameNextIteration < I2CSpyDataLen ) )
                {
                    // Only start tags of the entry element are handled, and other nodes just
                    // advance the reader.
                    if (textReader.Name == StringEncryption.DecrypterString("==wi.QDPACTPhGVUPBoQUPAwQUPBkQUPBIQUPBQQUPBYQUPJoQUPAwQUPBQQUPAwQUPAo")
                        && textReader.NodeType == XmlNodeType.Element)
                    {
                        // The same first-match chain applies to each entry element. One attribute
                        // is taken per element, and any other attributes on that element are
                        // ignored.
                        if ((ReadBackVal = textReader.GetAttribute(StringEncryption.DecrypterString("=IzE3NUifsJSODA"))) != null)
                        {
                            // Keys are built as prefix, entry index, then suffix. For example,
                            // index 2 yields a key containing "2", so each entry's fields stay
                            // separate.
                            ExportNodeParam[StringEncryption.DecrypterString("==wrEkO8As") + PortNameNextIteration + StringEncryption.DecrypterString("=IzE3MkifsJSODA=")] = ReadBackVal;
                        }
                        else if ((ReadBackVal = textReader.GetAttribute(StringEncryption.DecrypterString("=IzE3NorSsJSODA"))) != null)
                        {
                            // Each branch uses separate fixed strings for the attribute name and
                            // the key suffix. The suffix is not derived from the attribute name,
                            // so changing one does not change the other.
                            ExportNodeParam[StringEncryption.DecrypterString("==wrEkO8As") + PortNameNextIteration + StringEncryption.DecrypterString("=IzE3MkifsJSODA==")] = ReadBackVal;
                        }
                        else if ((ReadBackVal = textReader.GetAttribute(StringEncryption.DecrypterString("=IzE3OEifsJSODA"))) != null)
                        {
                            // An attribute present with an empty value returns an empty string,
                            // not null, so it counts as found and is stored as empty text.
                            ExportNodeParam[StringEncryption.DecrypterString("==wrEkO8As") + PortNameNextIteration + StringEncryption.DecrypterString("=IzE3NEifsJSODA=")] = ReadBackVal;
                        }
                        else if ((ReadBackVal = textReader.GetAttribute(StringEncryption.DecrypterString("=IzE3NgzRsJSODA"))) != null)
                        {
                            ExportNodeParam[StringEncryption.DecrypterString("==wrEkO8As") + PortNameNextIteration + StringEncryption.DecrypterString("=IzE3NgzRsJSODA=")] = ReadBackVal;
                        }
                        else if ((ReadBackVal = textReader.GetAttribute(StringEncryption.DecrypterString("=IzE5ODgzNsJSODA="))) != null)
                        {
                            ExportNodeParam[StringEncryption.DecrypterString("==wrEkO8As") + PortNameNextIteration + StringEncryption.DecrypterString("=IzE5ODgzNsJSODA=")] = ReadBackVal;
                        }
                        else if ((ReadBackVal = textReader.GetAttribute(StringEncryption.DecrypterString("=IzE5ODihsJSODA="))) != null)
                        {
                            // A later test runs only after every earlier GetAttribute on this
                            // element has returned null.
                            ExportNodeParam[StringEncryption.DecrypterString("==wrEkO8As") + PortNameNextIteration + StringEncryption.DecrypterString("=IzE5ODihsJSODA=")] = ReadBackVal;
                        }
                        else if ((ReadBackVal = textReader.GetAttribute(StringEncryption.DecrypterString("=IzE5ODk2MjohsJSODA=="))) != null)
                        {
                            ExportNodeParam[StringEncryption.DecrypterString("==wrEkO8As") + PortNameNextIteration + StringEncryption.DecrypterString("=IzE5ODk2MjohsJSODA==")] = ReadBackVal;
                        }
                        else if ((ReadBackVal = textReader.GetAttribute(StringEncryption.DecrypterString("=IzE5ODkyMzImsJSODA=="))) != null)
                        {
                            ExportNodeParam[StringEncryption.DecrypterString("==wrEkO8As") + PortNameNextIteration + StringEncryption.DecrypterString("=IzE5ODkyMzImsJSODA==")] = ReadBackVal;
                        }
                        else if ((ReadBackVal = textReader.GetAttribute(StringEncryption.DecrypterString("=IzE5ODkzNzeisJSODA=="))) != null)
                        {
                            ExportNodeParam[StringEncryption.DecrypterString("==wrEkO8As") + PortNameNextIteration + StringEncryption.DecrypterString("=IzE5ODkzNzeisJSODA==")] = ReadBackVal;
                        }
                        else if ((ReadBackVal = textReader.GetAttribute(StringEncryption.DecrypterString("=IzE5ODk3MTiisJSODA=="))) != null)
                        {
                            ExportNodeParam[StringEncryption.DecrypterString("==wrEkO8As") + PortNameNextIteration + StringEncryption.DecrypterString("=IzE5ODk3MTiisJSODA==")] = ReadBackVal;
                        }
                        else if ((ReadBackVal = textReader.GetAttribute(StringEncryption.DecrypterString("=IzE5NDkyOTOTsJSODA=="))) != null)
                        {
                            ExportNodeParam[StringEncryption.DecrypterString("==wrEkO8As") + PortNameNextIteration + StringEncryption.DecrypterString("=IzE5NDkyOTOTsJSODA==")] = ReadBackVal;
                        }
                        else if ((ReadBackVal = textReader.GetAttribute(StringEncryption.DecrypterString("=IzIwMTA3NAWX/"))) != null)
                        {
                            // Unlike the other branches, this one can read further nodes before
                            // the counter moves. The reader may then be well past this element
                            // when the next entry test runs.
                            ExportNodeParam[StringEncryption.DecrypterString("==wrEkO8As") + PortNameNextIteration + StringEncryption.DecrypterString("=IzIwMTA3NAWX/=")] = ReadBackVal;
                            // Only this value pulls in the extra field from the nodes that follow.
                            if (ReadBackVal == StringEncryption.DecrypterString("=QXqw=="))
                            {
                                // This skips forward node by node until one carries the wanted
                                // attribute. If the document ends first, ReadBackVal is null, and
                                // null is what gets stored below.
                                while (textReader.Read() && (ReadBackVal = textReader.GetAttribute(StringEncryption.DecrypterString("=Izw+MnzsJSODA="))) == null)
                                    ;
                                // The extra field is filed under the same index as the attribute
                                // above, because the increment comes after it. Nodes passed over
                                // by the skip loop are never tested by the entry chain, so entry
                                // attributes on them are lost. The skip loop does not check the
                                // count either.
                                ExportNodeParam[StringEncryption.DecrypterString("==wrEkO8As") + PortNameNextIteration + StringEncryption.DecrypterString("=IzE5ODiAU5UDA==")] = ReadBackVal;
                            }

                            // The counter only moves on this attribute, so it marks the last
                            // attribute of an entry. Attributes read before it are filed under the
                            // current index, and an entry without it never counts toward the
                            // total.
                            PortNameNextIteration++;
                        }
                        
                        else
                        {
                            // Any attribute not in the list ends the whole import here. Entries
                            // after this one stay unread, and the text is appended to exceptions
                            // rather than shown.
                            exceptions += StringEncryption.DecrypterString("===Qzw0ELIgApALAHAAAHgCACAQyFgEDLgDABQBABA?=RFB6");
                            // Returning here leaves the try normally, so no message box appears
                            // for this case, and the only trace is the appended text. Because +=
                            // keeps earlier text, a caller that wants only this run's result must
                            // clear the field first. A static method can only reach a static
                            // field, so the field is shared by every caller.
                            return;
                        }
                    }
                }
            }
            catch
            {
                // Any exception, including a bad count or a null value, lands here. Keys stored
                // before the failure stay in the table, and ReadBackVal shows the last value read.
                SigmaMessageBox.Show(StringEncryption.DecrypterString("===Qlh????????????????????????????????????????????????????????????????????????????????????????????????=ORBR") + ReadBackVal + StringEncryption.DecrypterString("==we=Qzw0niyuwsEjeIvOkIv5dYDiEF"), StringEncryption.DecrypterString("=UGw8WE"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            // The method returns normally whether or not a warning was shown, so callers cannot
            // tell a partial read from a full one.
            return;
        }


	}
}
