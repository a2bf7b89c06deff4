/*
 * Reads a master node configuration from an AD241x-style XML file by walking its nodes one at a
 * time and copying one recognised attribute of each Node or PeripheralDevice element into a string
 * dictionary keyed by the attribute name. The caller supplies both the reader and the dictionary.
 * The reader is advanced in place and the dictionary is filled in place, so entries stored before
 * an early stop or an error remain. Parsing ends at the element carrying SINCCTL2 or at the end of
 * input, whichever comes first. Elements with no recognised attribute, and any exception, are
 * reported to the user through a message box rather than thrown.
 */
using Analog.BaseLib.Cell;
using Analog.Data;
using Analog.Logging;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;

namespace A2B
{
    public partial class ad242x_master_cell : a2b_master_cell
    {
        /// <summary>
        /// Both parameters are reference types, so the writes below reach the caller's objects even
        /// without ref; the method only mutates them and never assigns a new dictionary or reader.
        /// Keys are set with the indexer, so a key already present is overwritten instead of
        /// raising an error. For two elements with Address="1" and then Address="2", the dictionary
        /// ends up holding "2".
        /// </summary>
        public static void ReadMasterNCDFrom_AD241xXml(ref Dictionary<string, string> ExportNodeParam, ref XmlTextReader textReader)
        {
            // Declared outside the try so the catch handler can put the last looked-up attribute
            // value in its message. When that lookup found nothing the value is null, and
            // concatenating null yields an empty string.
            string ParamValue = "";

            // The whole loop sits inside one try, so a single exception stops the import entirely
            // rather than skipping just the offending element.
            try
            {
                // Read advances one node at a time through elements, end tags, whitespace and
                // other node kinds. It returns false at the end of input, which ends the loop when
                // no SINCCTL2 element was met. Malformed XML makes Read throw, which lands in the
                // catch below.
                while (textReader.Read())
                {
                    // Only Node and PeripheralDevice nodes are considered; every other element
                    // name passes without any action or message.
                    if (textReader.Name == "Node" || textReader.Name.ToString() == "PeripheralDevice")
                    {

                        // The closing tag of a Node or PeripheralDevice reports the same Name, so
                        // this check keeps end tags from being handled as a second element.
                        if (textReader.NodeType == XmlNodeType.Element)
                        {
                            ParamValue = "";

                            // The chain tests attributes in a fixed order and stores only the
                            // first one present, so each element is expected to carry a single
                            // setting. For <Node Command="a" Address="b"/> only Command is stored,
                            // because Command is tested first. Reordering the chain changes which
                            // value wins for such elements. An element with none of the listed
                            // attributes triggers a message box, and parsing continues with the
                            // next node.
                            if ((ParamValue = textReader.GetAttribute("Command")) != null)
                                ExportNodeParam["Command"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("Address")) != null)
                                ExportNodeParam["Address"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("ADIGP0DIR")) != null)
                                ExportNodeParam["ADIGP0DIR"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("ADIGP0OUT")) != null)
                                ExportNodeParam["ADIGP0OUT"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("ADIINTTYPE")) != null)
                                ExportNodeParam["ADIINTTYPE"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("ADIINTPOL")) != null)
                                ExportNodeParam["ADIINTPOL"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("ADIINTIEN0")) != null)
                                ExportNodeParam["ADIINTIEN0"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("ADIINTIEN1")) != null)
                                ExportNodeParam["ADIINTIEN1"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("ADIINTIEN2")) != null)
                                ExportNodeParam["ADIINTIEN2"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("ADIINTIEN3")) != null)
                                ExportNodeParam["ADIINTIEN3"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("ADIINTIEN4")) != null)
                                ExportNodeParam["ADIINTIEN4"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("ADIINTIEN5")) != null)
                                ExportNodeParam["ADIINTIEN5"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("ADIINTIEN6")) != null)
                                ExportNodeParam["ADIINTIEN6"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("ADIINTIEN7")) != null)
                                ExportNodeParam["ADIINTIEN7"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("ADIRST")) != null)
                                ExportNodeParam["ADIRST"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("ADISYNCDIR")) != null)
                                ExportNodeParam["ADISYNCDIR"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("ADICLKFREQ")) != null)
                                ExportNodeParam["ADICLKFREQ"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("ADICLKOUTCFG")) != null)
                                ExportNodeParam["ADICLKOUTCFG"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("ADIMSTRCFG")) != null)
                                ExportNodeParam["ADIMSTRCFG"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("ADISTAT1")) != null)
                                ExportNodeParam["ADISTAT1"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("ADICTRL1")) != null)
                                ExportNodeParam["ADICTRL1"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("ADISLCTO")) != null)
                                ExportNodeParam["ADISLCTO"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("UCSTAT1")) != null)
                                ExportNodeParam["UCSTAT1"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("UCCONFIG")) != null)
                                ExportNodeParam["UCCONFIG"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("ADICTRL2")) != null)
                                ExportNodeParam["ADICTRL2"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("ADISIGCFG")) != null)
                                ExportNodeParam["ADISIGCFG"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("I2CCFG")) != null)
                            {
                                // The companion entries are filled from other attributes of the
                                // same element. GetAttribute returns null for an absent attribute,
                                // so the key is stored with a null value instead of being skipped.
                                // Values other than Master or Slave store only the configuration
                                // key itself.
                                ExportNodeParam["I2CCFG"] = ParamValue;
                                if (ParamValue == "Master")
                                {
                                    ExportNodeParam["I2CRATE"] = textReader.GetAttribute("I2SRATE");
                                    ExportNodeParam["I2CDLEN"] = textReader.GetAttribute("I2SDLEN");
                                }
                                else if (ParamValue == "Slave")
                                {
                                    ExportNodeParam["I2CRATEMODE"] = textReader.GetAttribute("I2SRATEMODE");
                                }
                            }
                            else if ((ParamValue = textReader.GetAttribute("I2SCFG")) != null)
                            {
                                // Same pattern as the branch above: the mode value decides which
                                // extra keys are written, and an absent companion attribute is
                                // recorded as null.
                                ExportNodeParam["I2SCFG"] = ParamValue;
                                if (ParamValue == "Master")
                                {
                                    ExportNodeParam["I2SRATE"] = textReader.GetAttribute("I2SRATE");
                                    ExportNodeParam["I2SDLEN"] = textReader.GetAttribute("I2SDLEN"); ;
                                }
                                else if (ParamValue == "Slave")
                                {
                                    ExportNodeParam["I2SRATEMODE"] = textReader.GetAttribute("I2SRATEMODE");
                                }
                            }
                            else if ((ParamValue = textReader.GetAttribute("TDMCTL")) != null)
                            {
                                // The TDM keys take their values from the I2S-named attributes of
                                // this element. A file must therefore supply I2SRATE and I2SDLEN,
                                // or I2SRATEMODE, on this element for these entries to hold a
                                // value.
                                ExportNodeParam["TDMCTL"] = ParamValue;
                                if (ParamValue == "Master")
                                {
                                    ExportNodeParam["TDMSLOT"] = textReader.GetAttribute("I2SRATE");
                                    ExportNodeParam["TDMSLEN"] = textReader.GetAttribute("I2SDLEN");
                                }
                                else if (ParamValue == "Slave")
                                {
                                    ExportNodeParam["TDMSLTSEL"] = textReader.GetAttribute("I2SRATEMODE");
                                }
                            }
                            else if ((ParamValue = textReader.GetAttribute("PDMCFG0")) != null)
                            {
                                // As with TDMCTL, the Master case fills two PDM keys and the Slave
                                // case fills one, each read from the I2S-named attributes of this
                                // element.
                                ExportNodeParam["PDMCFG0"] = ParamValue;
                                if (ParamValue == "Master")
                                {
                                    ExportNodeParam["PDMSTHRM"] = textReader.GetAttribute("I2SRATE");
                                    ExportNodeParam["PDMGAIN"] = textReader.GetAttribute("I2SDLEN");
                                }
                                else if (ParamValue == "Slave")
                                {
                                    ExportNodeParam["PDMTHRS"] = textReader.GetAttribute("I2SRATEMODE");
                                }
                            }
                            else if ((ParamValue = textReader.GetAttribute("PDMSDGAIN0")) != null)
                                ExportNodeParam["PDMSDGAIN0"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("PDMSDGAIN1")) != null)
                                ExportNodeParam["PDMSDGAIN1"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("PDMSDGAIN2")) != null)
                                ExportNodeParam["PDMSDGAIN2"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("PDMSDGAIN3")) != null)
                                ExportNodeParam["PDMSDGAIN3"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("PDMSDGAIN4")) != null)
                                ExportNodeParam["PDMSDGAIN4"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("PDMSDGAIN5")) != null)
                                ExportNodeParam["PDMSDGAIN5"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("PDMSDGAIN6")) != null)
                                ExportNodeParam["PDMSDGAIN6"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("PDMSDGAIN7")) != null)
                                ExportNodeParam["PDMSDGAIN7"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("PDMSDRPT")) != null)
                                ExportNodeParam["PDMSDRPT"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("SWNODECFG")) != null)
                                ExportNodeParam["SWNODECFG"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("SWSTAT1")) != null)
                                ExportNodeParam["SWSTAT1"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("SWAUXCFG0")) != null)
                                ExportNodeParam["SWAUXCFG0"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("SWAUXCFG1")) != null)
                                ExportNodeParam["SWAUXCFG1"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("SWAUXCFG2")) != null)
                                ExportNodeParam["SWAUXCFG2"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("SWAUXSTAT")) != null)
                                ExportNodeParam["SWAUXSTAT"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("SWSIGCFG0")) != null)
                                ExportNodeParam["SWSIGCFG0"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("SWSIGCFG1" )) != null)
                                ExportNodeParam["SWSIGCFG1"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("SWSIGRPT" )) != null)
                                ExportNodeParam["SWSIGRPT"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("SRCCTL0" )) != null)
                                ExportNodeParam["SRCCTL0"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("SRCCTL1" )) != null)
                                ExportNodeParam["SRCCTL1"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("SRCCTL2" )) != null)
                                ExportNodeParam["SRCCTL2"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("SINCCTL0")) != null)
                                ExportNodeParam["SINCCTL0"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("SINCCTL1")) != null)
                                ExportNodeParam["SINCCTL1"] = ParamValue;
                            else if ((ParamValue = textReader.GetAttribute("SINCCTL2")) != null)
                            {
                                // SINCCTL2 is treated as the final master setting. The break
                                // leaves the while loop, so the reader stays positioned on this
                                // element. Any later content, including further Node elements, is
                                // left unread for the caller.
                                ExportNodeParam["SINCCTL2"] = ParamValue;
                                break;
                            }
                            else
                                SigmaMessageBox.Show($"Unable to Import Master NCD Parameter from AD241x NCD File, Additional new {ParamValue} parameters needs to be added for parsing, Kindly inform support!!", "Error",  MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
            }
            catch
            {
                // Any exception from the reader or the lookups ends parsing here. After the
                // message the method returns normally, and entries stored before the failure stay
                // in the dictionary.
                SigmaMessageBox.Show("Unable to Import Master NCD Parameter from AD241x NCD File, " + ParamValue +" parameters needs to be added for parsing, Kindly inform Support!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }
    }
}
