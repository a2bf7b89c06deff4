/*
 * Reads a slave node's parameters from an XML reader into a string dictionary keyed by attribute
 * name, in three forward-only passes over the same reader. The first pass walks Node_Param and
 * Node_Param_Slave elements, each expected to carry one recognised attribute, and stops when it
 * reads SLAVE_SPORT_SEL. The second pass finds the NUM_USRREGS element and takes from it the
 * number of user-register groups. The third pass reads usrreg elements into keys numbered by group
 * until that count is reached, and each group closes with an EUSR_IO0 attribute. All passes share
 * the reader's position, so the XML must present these elements in this order, and anything before
 * a pass's starting point is skipped.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using Analog.BaseLib.Cell;
using Analog.Logging;

namespace A2B
{
    public partial class a2b_slave_cell : BaseCell, IA2BCell
    {
        /// <summary>
        /// The dictionary is filled in place and the reader is advanced in place; neither ref
        /// argument is replaced, so the caller's reader ends just past the last node consumed.
        /// Values are stored with the indexer, so a repeated attribute overwrites the earlier value
        /// instead of throwing. Nothing is cleared first, so keys already in the dictionary stay
        /// there.
        /// </summary>
        public static void ExtractSlaveNodeDataFrmXml(ref Dictionary<string, string> ExportNodeParam,
            ref XmlTextReader textReader)
        {
            // Holds the result of each GetAttribute probe; the assignment inside each condition
            // both tests for presence and keeps the value for storing.
            string value = "";

            // Runs until the SLAVE_SPORT_SEL break below or the end of the document; nodes of any
            // other name, including text and whitespace, are passed over.
            while (textReader.Read())
            {
                // Node_Param_Slave is accepted under the same rules as Node_Param, so elements of
                // both names may be mixed and write into one set of keys.
                if (textReader.Name == "Node_Param" || textReader.Name == "Node_Param_Slave")
                {
                    // Name matches both the start tag and the end tag of an element, so this test
                    // keeps a Node_Param end tag from being probed for attributes.
                    if (textReader.NodeType == XmlNodeType.Element)
                    {
                        // The chain is tried in this fixed order and only the first attribute
                        // present is stored, so an element carrying both VBAT and OVER_V records
                        // only VBAT; each setting is expected on its own element.
                        if ((value = textReader.GetAttribute("Power_Mode")) != null)
                            ExportNodeParam["Power_Mode"] = value;
                        else if ((value = textReader.GetAttribute("VBAT")) != null)
                            ExportNodeParam["VBAT"] = value;
                        else if ((value = textReader.GetAttribute("RISE_TIME")) != null)
                            ExportNodeParam["RISE_TIME"] = value;
                        else if ((value = textReader.GetAttribute("UNDER_V")) != null)
                            ExportNodeParam["UNDER_V"] = value;
                        else if ((value = textReader.GetAttribute("OVER_V")) != null)
                            ExportNodeParam["OVER_V"] = value;
                        else if ((value = textReader.GetAttribute("Local_Mode")) != null)
                            ExportNodeParam["Local_Mode"] = value;
                        else if ((value = textReader.GetAttribute("Remote_Mode")) != null)
                            ExportNodeParam["Remote_Mode"] = value;
                        else if ((value = textReader.GetAttribute("MNW_MST_ACTIVE")) != null)
                            ExportNodeParam["MNW_MST_ACTIVE"] = value;
                        else if ((value = textReader.GetAttribute("BITRATE")) != null)
                            ExportNodeParam["BITRATE"] = value;
                        else if ((value = textReader.GetAttribute("BCW")) != null)
                            ExportNodeParam["BCW"] = value;
                        else if ((value = textReader.GetAttribute("INT_CNTL")) != null)
                            ExportNodeParam["INT_CNTL"] = value;
                        else if ((value = textReader.GetAttribute("ICTX_EN")) != null)
                            ExportNodeParam["ICTX_EN"] = value;
                        else if ((value = textReader.GetAttribute("SM_A_TH")) != null)
                            ExportNodeParam["SM_A_TH"] = value;
                        else if ((value = textReader.GetAttribute("SM_CD_TH")) != null)
                            ExportNodeParam["SM_CD_TH"] = value;
                        else if ((value = textReader.GetAttribute("SLAVES")) != null)
                            ExportNodeParam["SLAVES"] = value;
                        else if ((value = textReader.GetAttribute("COMM_CNTL")) != null)
                            ExportNodeParam["COMM_CNTL"] = value;
                        else if ((value = textReader.GetAttribute("SLOTFMT")) != null)
                            ExportNodeParam["SLOTFMT"] = value;
                        else if ((value = textReader.GetAttribute("NBE_9_11")) != null)
                            ExportNodeParam["NBE_9_11"] = value;
                        else if ((value = textReader.GetAttribute("DNSLOT1_9_11")) != null)
                            ExportNodeParam["DNSLOT1_9_11"] = value;
                        else if ((value = textReader.GetAttribute("DNSLOT2_9_11")) != null)
                            ExportNodeParam["DNSLOT2_9_11"] = value;
                        else if ((value = textReader.GetAttribute("DNSLOT3_9_11")) != null)
                            ExportNodeParam["DNSLOT3_9_11"] = value;
                        else if ((value = textReader.GetAttribute("UPSLOT1_9_11")) != null)
                            ExportNodeParam["UPSLOT1_9_11"] = value;
                        else if ((value = textReader.GetAttribute("UPSLOT2_9_11")) != null)
                            ExportNodeParam["UPSLOT2_9_11"] = value;
                        else if ((value = textReader.GetAttribute("UPSLOT3_9_11")) != null)
                            ExportNodeParam["UPSLOT3_9_11"] = value;
                        else if ((value = textReader.GetAttribute("SFMT")) != null)
                            ExportNodeParam["SFMT"] = value;
                        else if ((value = textReader.GetAttribute("SLOT_FORMAT")) != null)
                            ExportNodeParam["SLOT_FORMAT"] = value;
                        else if ((value = textReader.GetAttribute("NBE")) != null)
                            ExportNodeParam["NBE"] = value;
                        else if ((value = textReader.GetAttribute("DSLOT1")) != null)
                            ExportNodeParam["DSLOT1"] = value;
                        else if ((value = textReader.GetAttribute("GPIO_MODE")) != null)
                        {
                            ExportNodeParam["GPIO_MODE"] = value;

                            // The GPIO mode decides which companion attributes of the same element
                            // are read: "enable_gpio" copies inside and outside into IODIR and
                            // IODRV, "disable_gpio" copies pad into POL, and any other value
                            // stores only the mode. GetAttribute gives null for a missing
                            // companion, and that null is stored under the key.
                            if (value == "enable_gpio")
                            {
                                ExportNodeParam["IODIR"] = textReader.GetAttribute("inside");
                                ExportNodeParam["IODRV"] = textReader.GetAttribute("outside");
                            }
                            else if (value == "disable_gpio")
                                ExportNodeParam["POL"] = textReader.GetAttribute("pad");
                        }
                        else if ((value = textReader.GetAttribute("GPIO0")) != null)
                        {
                            ExportNodeParam["GPIO0"] = value;

                            // Same pattern as GPIO_MODE, with the pin suffix appended to each
                            // companion key, so GPIO0 fills IODIR0 and IODRV0 or POL0; GPIO1
                            // through GPIOB below follow it with their own suffixes.
                            if (value == "enable_gpio")
                            {
                                ExportNodeParam["IODIR0"] = textReader.GetAttribute("inside");
                                ExportNodeParam["IODRV0"] = textReader.GetAttribute("outside");
                            }
                            else if (value == "disable_gpio")
                                ExportNodeParam["POL0"] = textReader.GetAttribute("pad");
                        }
                        else if ((value = textReader.GetAttribute("GPIO1")) != null)
                        {
                            ExportNodeParam["GPIO1"] = value;

                            if (value == "enable_gpio")
                            {
                                ExportNodeParam["IODIR1"] = textReader.GetAttribute("inside");
                                ExportNodeParam["IODRV1"] = textReader.GetAttribute("outside");
                            }
                            else if (value == "disable_gpio")
                                ExportNodeParam["POL1"] = textReader.GetAttribute("pad");
                        }
                        else if ((value = textReader.GetAttribute("GPIO2")) != null)
                        {
                            ExportNodeParam["GPIO2"] = value;

                            if (value == "enable_gpio")
                            {
                                ExportNodeParam["IODIR2"] = textReader.GetAttribute("inside");
                                ExportNodeParam["IODRV2"] = textReader.GetAttribute("outside");
                            }
                            else if (value == "disable_gpio")
                                ExportNodeParam["POL2"] = textReader.GetAttribute("pad");
                        }
                        else if ((value = textReader.GetAttribute("GPIO3")) != null)
                        {
                            ExportNodeParam["GPIO3"] = value;

                            if (value == "enable_gpio")
                            {
                                ExportNodeParam["IODIR3"] = textReader.GetAttribute("inside");
                                ExportNodeParam["IODRV3"] = textReader.GetAttribute("outside");
                            }
                            else if (value == "disable_gpio")
                                ExportNodeParam["POL3"] = textReader.GetAttribute("pad");
                        }
                        else if ((value = textReader.GetAttribute("GPIOA")) != null)
                        {
                            ExportNodeParam["GPIOA"] = value;

                            if (value == "enable_gpio")
                            {
                                ExportNodeParam["IODIRA"] = textReader.GetAttribute("inside");
                                ExportNodeParam["IODRVA"] = textReader.GetAttribute("outside");
                            }
                            else if (value == "disable_gpio")
                                ExportNodeParam["POLA"] = textReader.GetAttribute("pad");
                        }
                        else if ((value = textReader.GetAttribute("GPIOB")) != null)
                        {
                            ExportNodeParam["GPIOB"] = value;

                            if (value == "enable_gpio")
                            {
                                ExportNodeParam["IODIRB"] = textReader.GetAttribute("inside");
                                ExportNodeParam["IODRVB"] = textReader.GetAttribute("outside");
                            }
                            else if (value == "disable_gpio")
                                ExportNodeParam["POLB"] = textReader.GetAttribute("pad");
                        }
                        else if ((value = textReader.GetAttribute("Power_Fault")) != null)
                            ExportNodeParam["Power_Fault"] = value;
                        else if ((value = textReader.GetAttribute("POWER_FAULT_EN")) != null)
                            ExportNodeParam["POWER_FAULT_EN"] = value;
                        else if ((value = textReader.GetAttribute("FTONE_STATUS")) != null)
                            ExportNodeParam["FTONE_STATUS"] = value;
                        else if ((value = textReader.GetAttribute("FAULT_EN")) != null)
                            ExportNodeParam["FAULT_EN"] = value;
                        else if ((value = textReader.GetAttribute("INIT_I2C_TEMPLATE")) != null)
                            ExportNodeParam["INIT_I2C_TEMPLATE"] = value;
                        else if ((value = textReader.GetAttribute("I2C_FAST_TEMPLATE")) != null)
                            ExportNodeParam["I2C_FAST_TEMPLATE"] = value;
                        else if ((value = textReader.GetAttribute("I2C_MST")) != null)
                            ExportNodeParam["I2C_MST"] = value;
                        else if ((value = textReader.GetAttribute("I2C_SLV")) != null)
                            ExportNodeParam["I2C_SLV"] = value;
                        else if ((value = textReader.GetAttribute("I2C_SUBN")) != null)
                            ExportNodeParam["I2C_SUBN"] = value;
                        else if ((value = textReader.GetAttribute("I2C_EEPADR")) != null)
                            ExportNodeParam["I2C_EEPADR"] = value;
                        else if ((value = textReader.GetAttribute("MEM_Checksum")) != null)
                            ExportNodeParam["MEM_Checksum"] = value;
                        else if ((value = textReader.GetAttribute("UCSID0")) != null)
                            ExportNodeParam["UCSID0"] = value;
                        else if ((value = textReader.GetAttribute("UCSID1")) != null)
                            ExportNodeParam["UCSID1"] = value;
                        else if ((value = textReader.GetAttribute("UCSID2")) != null)
                            ExportNodeParam["UCSID2"] = value;
                        else if ((value = textReader.GetAttribute("UCSID3")) != null)
                            ExportNodeParam["UCSID3"] = value;
                        else if ((value = textReader.GetAttribute("UCSID4")) != null)
                            ExportNodeParam["UCSID4"] = value;
                        else if ((value = textReader.GetAttribute("NADI_I_SCAL")) != null)
                            ExportNodeParam["NADI_I_SCAL"] = value;
                        else if ((value = textReader.GetAttribute("slave_nodeADDR")) != null)
                            ExportNodeParam["slave_nodeADDR"] = value;
                        else if ((value = textReader.GetAttribute("Slave_Node_Address")) != null)
                            ExportNodeParam["Slave_Node_Address"] = value;
                        else if ((value = textReader.GetAttribute("N_SLOTS")) != null)
                            ExportNodeParam["N_SLOTS"] = value;
                        else if ((value = textReader.GetAttribute("NUM_RES_PARAMS")) != null)
                            ExportNodeParam["NUM_RES_PARAMS"] = value;
                        else if ((value = textReader.GetAttribute("PREBOOT_AFE_ON")) != null)
                            ExportNodeParam["PREBOOT_AFE_ON"] = value;
                        else if ((value = textReader.GetAttribute("BUSY_TIMER_REQLEN")) != null)
                            ExportNodeParam["BUSY_TIMER_REQLEN"] = value;
                        else if ((value = textReader.GetAttribute("MST_INIT_BUSY_TIMER")) != null)
                            ExportNodeParam["MST_INIT_BUSY_TIMER"] = value;
                        else if ((value = textReader.GetAttribute("MST_ENUM_BUSY_TIMER")) != null)
                            ExportNodeParam["MST_ENUM_BUSY_TIMER"] = value;
                        else if ((value = textReader.GetAttribute("MST_WRBLK_BUSY_TIMER")) != null)
                            ExportNodeParam["MST_WRBLK_BUSY_TIMER"] = value;
                        else
                        {
                            // Reached only when none of the attributes above is on the element, so
                            // value is null here unless SLAVE_SPORT_SEL is present.
                            if ((value = textReader.GetAttribute("SLAVE_SPORT_SEL")) != null)
                            {
                                ExportNodeParam["SLAVE_SPORT_SEL"] = value;
                                // This break leaves the outer while loop, not just the chain, so
                                // SLAVE_SPORT_SEL must be the last Node_Param setting; Node_Param
                                // elements after it are not handled by this pass, and the
                                // NUM_USRREGS search starts from here.
                                break;
                            }

                            // For an unrecognised attribute a modal box is shown and scanning
                            // continues with the next node, so one unknown element does not stop
                            // the import.
                            SigmaMessageBox.Show("The attribute \"" + value +
                                                 "\" under the Node_Param tag was NOT built into AD2428_Load_Variable(int *p_pData)!",
                                "Template Generation Problem", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
            }

            // usr_regs_cnt is the number of user-register groups to read; i is the index of the
            // group being filled and becomes the number inside the keys below.
            int usr_regs_cnt = 0;
            int i = 0;

            // Searches forward from where the first pass stopped; if no NUM_USRREGS element
            // follows, this loop consumes the rest of the document, the count stays 0 and the
            // third pass reads nothing.
            while (textReader.Read())
            {
                if (textReader.Name == "NUM_USRREGS" && textReader.NodeType == XmlNodeType.Element)
                {
                    value = textReader.GetAttribute("NUM_USRREGS");
                    ExportNodeParam["NUM_USRREGS"] = value;
                    // The attribute is expected as a two-character prefix followed by hex digits:
                    // "0x0A" becomes "0A" and parses to 10. A missing attribute, a value shorter
                    // than two characters or non-hex digits throw here, after the raw string has
                    // already been stored under NUM_USRREGS.
                    usr_regs_cnt = int.Parse(value.Substring(2), NumberStyles.AllowHexSpecifier);
                    break;
                }
            }

            // Read is evaluated before the count test, so each check advances the reader one node,
            // including the check made once i has reached usr_regs_cnt. With a count of 0 the body
            // never runs.
            while (textReader.Read() && i < usr_regs_cnt)
            {
                // As in the first pass, only the first listed attribute present on each usrreg
                // element is stored, under a key that embeds the current group index; DATA read
                // while i is 2 goes to "usrreg2_nodedata".
                if (textReader.Name == "usrreg" && textReader.NodeType == XmlNodeType.Element)
                {
                    if ((value = textReader.GetAttribute("DATA")) != null)
                        ExportNodeParam["usrreg" + i + "_nodedata"] = value;
                    else if ((value = textReader.GetAttribute("INT_SRC")) != null)
                        ExportNodeParam["usrreg" + i + "_INT_SRC"] = value;
                    else if ((value = textReader.GetAttribute("INT_TYPE")) != null)
                        ExportNodeParam["usrreg" + i + "_INT_TYPE"] = value;
                    else if ((value = textReader.GetAttribute("EN_IO0")) != null)
                        ExportNodeParam["usrreg" + i + "_EN_IO0"] = value;
                    else if ((value = textReader.GetAttribute("EN_IO1")) != null)
                        ExportNodeParam["usrreg" + i + "_EN_IO1"] = value;
                    else if ((value = textReader.GetAttribute("EN_IO2")) != null)
                        ExportNodeParam["usrreg" + i + "_EN_IO2"] = value;
                    else if ((value = textReader.GetAttribute("EN_IO3")) != null)
                        ExportNodeParam["usrreg" + i + "_EN_IO3"] = value;
                    else if ((value = textReader.GetAttribute("DAT_IO0")) != null)
                        ExportNodeParam["usrreg" + i + "_DAT_IO0"] = value;
                    else if ((value = textReader.GetAttribute("DAT_IO1")) != null)
                        ExportNodeParam["usrreg" + i + "_DAT_IO1"] = value;
                    else if ((value = textReader.GetAttribute("DAT_IO2")) != null)
                        ExportNodeParam["usrreg" + i + "_DAT_IO2"] = value;
                    else if ((value = textReader.GetAttribute("DAT_IO3")) != null)
                        ExportNodeParam["usrreg" + i + "_DAT_IO3"] = value;
                    else if ((value = textReader.GetAttribute("EUSR_IO0")) != null)
                    {
                        // EUSR_IO0 closes the group: once it is stored, i moves on, so the next
                        // usrreg element starts group i + 1.
                        ExportNodeParam["usrreg" + i + "_EUSR_IO0"] = value;

                        // When the value is "0", the matching polarity is taken from a later node,
                        // not from this element.
                        if (value == "0")
                        {
                            // Reads forward to the first node of any name or type that carries
                            // USR_IO0_POL; nodes in between are skipped and not handled as usrreg
                            // elements. If the document ends first, value is null and null is
                            // stored.
                            while (textReader.Read())
                            {
                                if ((value = textReader.GetAttribute("USR_IO0_POL")) == null)
                                    continue;
                                break;
                            }

                            // Stored under the same group index as the EUSR_IO0 it belongs to.
                            ExportNodeParam["usrreg" + i + "_USR_IO0_POL"] = value;
                        }

                        // Incremented only here, so a group that never reaches an EUSR_IO0
                        // attribute keeps gathering later usrreg attributes under the same index,
                        // and a repeated name overwrites the earlier value.
                        i++;
                    }
                    else
                    {
                        // A usrreg element with none of the recognised attributes is treated as a
                        // count mismatch; the message is appended to exceptions instead of being
                        // shown, and keys already stored stay in the dictionary.
                        exceptions +=
                            "\nError: NUM_USRREGS defined in Node_Param tag does not match the number of actual usrreg defined!";
                        // Ends the method at once, leaving the reader on this element and any
                        // remaining groups unread.
                        return;
                    }
                }
            }
        }
    }
}
