/*
 * Imports master node configuration from XML into the AD243x master cell's parameter dictionary
 * and node object. ImportMasterNodeConfigFile loads a whole document and finds the
 * /DevCollection/A2B_Master_Node element. It checks that the element's version string names a
 * master-capable AD243x part, copies version, power, switch and name attributes into nNode, then
 * hands the element to ReadMasterNCDFromXmlNode and the filled dictionary to UpdateMasterNode. The
 * shared exceptions field is cleared before those two calls and checked after each, and any
 * non-empty value aborts with false. The static ReadMasterNCDFrom_AD241xXml instead walks a
 * streaming reader over CapNode and MstrNode elements, copying one recognised attribute per
 * element into the caller's dictionary until CTL_SPI_FMT_LAST is seen.
 */
namespace A2B
{
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;
using System.Linq;

using Analog.Data;
using Analog.BaseLib;
using Analog.Logging;
using Analog.BaseLib.Cell;
using ADICtrls;
using A2B;
using A2B.NodeProperties;

    public partial class ad243x_master_cell : ad242x_master_cell
{
        /// <summary>
        /// Advances the caller's reader and, for each start tag named CapNode or MstrNode, stores
        /// at most one attribute: the first one found in the fixed order of the else-if chain
        /// below, under a dictionary key equal to the attribute name. Existing keys are overwritten
        /// and new keys are added. Reading stops right after an element carrying CTL_SPI_FMT_LAST,
        /// which leaves the reader at that element; otherwise it runs to the end of the input. Any
        /// exception is swallowed and reported, and whatever was stored so far stays in the
        /// dictionary.
        /// </summary>
        public static void ReadMasterNCDFrom_AD241xXml(ref Dictionary<string, string> ExportNodeParam, ref XmlTextReader textReader)
        {
            // Holds the most recent attribute value read; it is declared outside the try so the
            // catch block can include it in its error message.
            string temp = "";
            try
            {
                // Read returns false at the end of input, which ends the loop when no
                // CTL_SPI_FMT_LAST attribute is met.
                while (textReader.Read())
                {
                    // End tags share these names, so the NodeType check below limits processing to
                    // start tags.
                    if (textReader.Name == "CapNode" || textReader.Name == "MstrNode")
                    {
                        if (textReader.NodeType == XmlNodeType.Element)
                        {
                            // GetAttribute returns null when the attribute is absent, so the chain
                            // stops at the first attribute this element has; an element carrying
                            // both Addr_Host and FW_Rev contributes only Addr_Host.
                            temp = "";
                            //***HOST ADDRESS***
                            if ((temp = textReader.GetAttribute("Addr_Host")) != null)
                            {
                                // Values are stored as raw strings; no attribute value is parsed
                                // or range-checked anywhere in this method.
                                ExportNodeParam["Addr_Host"] = temp;
                            }
                            //*** Interrupt pin CTL Firmware version ***
                            else if ((temp = textReader.GetAttribute("FW_Rev")) != null)
                            {
                                ExportNodeParam["FW_Rev"] = temp;
                            }
                            // *** I2C_ALT INTERRUPT ENABLE *** 
                            else if ((temp = textReader.GetAttribute("INTTYPE_ALT_PN01")) != null)
                            {
                                ExportNodeParam["INTTYPE_ALT_PN01"] = temp;
                            }
                            // *** PIN01 INTERRUPT ENABLE ***
                            else if ((temp = textReader.GetAttribute("INTTYPE_PIN01")) != null)
                            {
                                ExportNodeParam["INTTYPE_PIN01"] = temp;
                            }
                            // *** I2C_ALT INTERRUPT ENABLE *** 
                            else if ((temp = textReader.GetAttribute("INTTYPE_ALT_PN23")) != null)
                            {
                                ExportNodeParam["INTTYPE_ALT_PN23"] = temp;
                            }
                            // *** PIN23 INTERRUPT ENABLE ***
                            else if ((temp = textReader.GetAttribute("INTTYPE_PIN23")) != null)
                            {
                                ExportNodeParam["INTTYPE_PIN23"] = temp;
                            }
                            //*** GPIO  Nodes ***
                            //***General purpose I/O pin 0 configuration ***
                            else if ((temp = textReader.GetAttribute("GPIO_0_Config")) != null)
                            {
                                // The four GPIO configuration attributes are tested in pin order 0
                                // to 3, each stored under a key spelled exactly like its
                                // attribute.
                                ExportNodeParam["GPIO_0_Config"] = temp;
                            }
                            //***General purpose I/O configuration ***
                            else if ((temp = textReader.GetAttribute("GPIO_1_Config")) != null)
                            {
                                ExportNodeParam["GPIO_1_Config"] = temp;
                            }
                            //***General purpose I/O configuration ***
                            else if ((temp = textReader.GetAttribute("GPIO_2_Config")) != null)
                            {
                                ExportNodeParam["GPIO_2_Config"] = temp;
                            }
                            //***General purpose I/O configuration ***
                            else if ((temp = textReader.GetAttribute("GPIO_3_Config")) != null)
                            {
                                ExportNodeParam["GPIO_3_Config"] = temp;
                            }
                            else if ((temp = textReader.GetAttribute("PIN0_INV")) !=null)
                            {
                                ExportNodeParam["PIN0_INV"] = temp;
                            }
                            else if ((temp = textReader.GetAttribute("PIN1_INV")) != null)
                            {
                                ExportNodeParam["PIN1_INV"] = temp;
                            }
                            else if ((temp = textReader.GetAttribute("PIN2_INV")) != null)
                            {
                                ExportNodeParam["PIN2_INV"] = temp;
                            }
                            else if ((temp = textReader.GetAttribute("PIN3_INV")) != null)
                            {
                                ExportNodeParam["PIN3_INV"] = temp;
                            }
                            //***GPIO PIN01 DATA***
                            else if ((temp = textReader.GetAttribute("Addr_GPIO_DAT10")) != null)
                            {
                                // The two data attributes and the two output enable attributes
                                // that follow use the same one-attribute-per-element rule as the
                                // entries above.
                                ExportNodeParam["Addr_GPIO_DAT10"] = temp;
                            }
                            //***GPIO PIN23 DATA***
                            else if ((temp = textReader.GetAttribute("Addr_GPIO_DAT32")) != null)
                            {
                                ExportNodeParam["Addr_GPIO_DAT32"] = temp;
                            }
                            //***GPIO PIN OUTPUT SET***
                            else if ((temp = textReader.GetAttribute("Addr_GPIO_OEN10")) != null)
                            {
                                ExportNodeParam["Addr_GPIO_OEN10"] = temp;
                            }
                            //***GPIO PIN OUTPUT SET***
                            else if ((temp = textReader.GetAttribute("Addr_GPIO_OEN32")) != null)
                            {
                                ExportNodeParam["Addr_GPIO_OEN32"] = temp;
                            }
                            //*** Interrupt Mask Registers ***
                            else if ((temp = textReader.GetAttribute("Addr_NODE_INT_ENABLE1")) != null)
                            {
                                // Interrupt mask attributes come next; an element holding both
                                // Addr_NODE_INT_ENABLE1 and one of the enable bits below stores
                                // only the address.
                                ExportNodeParam["Addr_NODE_INT_ENABLE1"] = temp;
                            }
                            else if ((temp = textReader.GetAttribute("INT_ENABLE_KEY1")) != null)
                            {
                                ExportNodeParam["INT_ENABLE_KEY1"] = temp;
                            }
                            else if ((temp = textReader.GetAttribute("PKT_ERR_ENABLE1")) != null)
                            {
                                ExportNodeParam["PKT_ERR_ENABLE1"] = temp;
                            }
                            else if ((temp = textReader.GetAttribute("SW_STAT_CHNG_INT_EN1")) != null)
                            {
                                ExportNodeParam["SW_STAT_CHNG_INT_EN1"] = temp;
                            }
                            else if ((temp = textReader.GetAttribute("BUS_ERR_INT_ENABLE1")) != null)
                            {
                                ExportNodeParam["BUS_ERR_INT_ENABLE1"] = temp;
                            }
                            else if ((temp = textReader.GetAttribute("VBUS_ERR_INT_ENABLE1")) != null)
                            {
                                ExportNodeParam["VBUS_ERR_INT_ENABLE1"] = temp;
                            }
                            else if ((temp = textReader.GetAttribute("DATA_PRTY_ERR_INT_EN1")) != null)
                            {
                                ExportNodeParam["DATA_PRTY_ERR_INT_EN1"] = temp;
                            }
                            else if ((temp = textReader.GetAttribute("BUS_IDLE_INT_EN1")) != null)
                            {
                                ExportNodeParam["BUS_IDLE_INT_EN1"] = temp;
                            }
                            else if ((temp = textReader.GetAttribute("INT_GPIO_0_ENABLE1")) != null)
                            {
                                // For the GPIO interrupt enables, the value selects extra
                                // attributes to copy from the same element. With "int 0", the
                                // element's Addr_NODE_INT_ENABLE0 and INT_GPIO_0_ENABLE0 are also
                                // copied, and a missing one is stored as a null value rather than
                                // skipped. With "int 1", the shared attribute INT_GPIO_ENABLE2 is
                                // copied under the pin-specific key INT_GPIO_0_ENABLE2. Any other
                                // value stores only the ENABLE1 entry.
                                ExportNodeParam["INT_GPIO_0_ENABLE1"] = temp;
                                if (temp == "int 0")
                                {
                                    // Every pin's "int 0" branch writes the same
                                    // Addr_NODE_INT_ENABLE0 key, so the value from the last such
                                    // element read is the one kept.
                                    ExportNodeParam["Addr_NODE_INT_ENABLE0"] = (textReader.GetAttribute("Addr_NODE_INT_ENABLE0"));
                                    ExportNodeParam["INT_GPIO_0_ENABLE0"] = (textReader.GetAttribute("INT_GPIO_0_ENABLE0"));
                                }
                                else if (temp == "int 1")
                                {
                                    ExportNodeParam["INT_GPIO_0_ENABLE2"] = (textReader.GetAttribute("INT_GPIO_ENABLE2"));
                                }
                            }
                            else if ((temp = textReader.GetAttribute("INT_GPIO_1_ENABLE1")) != null)
                            {
                                // Same scheme as pin 0; for example, INT_GPIO_1_ENABLE1="int 1"
                                // stores that value and copies INT_GPIO_ENABLE2 into
                                // INT_GPIO_1_ENABLE2.
                                ExportNodeParam["INT_GPIO_1_ENABLE1"] = temp;
                                if (temp == "int 0")
                                {
                                    ExportNodeParam["Addr_NODE_INT_ENABLE0"] = (textReader.GetAttribute("Addr_NODE_INT_ENABLE0"));
                                    ExportNodeParam["INT_GPIO_1_ENABLE0"] = (textReader.GetAttribute("INT_GPIO_1_ENABLE0"));
                                }
                                else if (temp == "int 1")
                                {
                                    ExportNodeParam["INT_GPIO_1_ENABLE2"] = (textReader.GetAttribute("INT_GPIO_ENABLE2"));
                                }
                            }
                            else if ((temp = textReader.GetAttribute("INT_GPIO_2_ENABLE1")) != null)
                            {
                                ExportNodeParam["INT_GPIO_2_ENABLE1"] = temp;
                                if (temp == "int 0")
                                {
                                    ExportNodeParam["Addr_NODE_INT_ENABLE0"] = (textReader.GetAttribute("Addr_NODE_INT_ENABLE0"));
                                    ExportNodeParam["INT_GPIO_2_ENABLE0"] = (textReader.GetAttribute("INT_GPIO_2_ENABLE0"));
                                }
                                else if (temp == "int 1")
                                {
                                    ExportNodeParam["INT_GPIO_2_ENABLE2"] = (textReader.GetAttribute("INT_GPIO_ENABLE2"));
                                }
                            }
                            else if ((temp = textReader.GetAttribute("INT_GPIO_3_ENABLE1")) != null)
                            {
                                ExportNodeParam["INT_GPIO_3_ENABLE1"] = temp;
                                if (temp == "int 0")
                                {
                                    ExportNodeParam["Addr_NODE_INT_ENABLE0"] = (textReader.GetAttribute("Addr_NODE_INT_ENABLE0"));
                                    ExportNodeParam["INT_GPIO_3_ENABLE0"] = (textReader.GetAttribute("INT_GPIO_3_ENABLE0"));
                                }
                                else if (temp == "int 1")
                                {
                                    ExportNodeParam["INT_GPIO_3_ENABLE2"] = (textReader.GetAttribute("INT_GPIO_ENABLE2"));
                                }
                            }
                            else if ((temp = textReader.GetAttribute("SYNC_FRAME_ERR_INT_ENABLE1")) != null)
                            {
                                ExportNodeParam["SYNC_FRAME_ERR_INT_ENABLE1"] = temp;
                            }
                            else if ((temp = textReader.GetAttribute("DC_SLAVE_ERR_INT_ENABLE1")) != null)
                            {
                                ExportNodeParam["DC_SLAVE_ERR_INT_ENABLE1"] = temp;
                            }
                            else if ((temp = textReader.GetAttribute("SLAVE_INT_ENABLE1")) != null)
                            {
                                ExportNodeParam["SLAVE_INT_ENABLE1"] = temp;
                            }
                            //PIN01
                            else if ((temp = textReader.GetAttribute("Addr_GPIO_INT10_EN")) != null)
                            {
                                // An element holding both Addr_GPIO_INT10_EN and a Pin*_INT_EN10
                                // attribute stores only the address, because the address is tested
                                // first.
                                ExportNodeParam["Addr_GPIO_INT10_EN"] = temp;
                            }
                            else if ((temp = textReader.GetAttribute("Pin3_INT_EN10")) != null)
                            {
                                ExportNodeParam["Pin3_INT_EN10"] = temp;
                            }
                            else if ((temp = textReader.GetAttribute("Pin2_INT_EN10")) != null)
                            {
                                ExportNodeParam["Pin2_INT_EN10"] = temp;
                            }
                            else if ((temp = textReader.GetAttribute("Pin1_INT_EN10")) != null)
                            {
                                ExportNodeParam["Pin1_INT_EN10"] = temp;
                            }
                            else if ((temp = textReader.GetAttribute("Pin0_INT_EN10")) != null)
                            {
                                ExportNodeParam["Pin0_INT_EN10"] = temp;
                            }
                            //PIN23
                            else if ((temp = textReader.GetAttribute("Addr_I2C_INT32_EN")) != null)
                            {
                                // The Pin*_INT_EN32 group follows the same order as the group
                                // above: the address first, then pins 3 down to 0.
                                ExportNodeParam["Addr_I2C_INT32_EN"] = temp;
                            }
                            else if ((temp = textReader.GetAttribute("Pin3_INT_EN32")) != null)
                            {
                                ExportNodeParam["Pin3_INT_EN32"] = temp;
                            }
                            else if ((temp = textReader.GetAttribute("Pin2_INT_EN32")) != null)
                            {
                                ExportNodeParam["Pin2_INT_EN32"] = temp;
                            }
                            else if ((temp = textReader.GetAttribute("Pin1_INT_EN32")) != null)
                            {
                                ExportNodeParam["Pin1_INT_EN32"] = temp;
                            }
                            else if ((temp = textReader.GetAttribute("Pin0_INT_EN32")) != null)
                            {
                                ExportNodeParam["Pin0_INT_EN32"] = temp;
                            }
                            // *** SPI CONFIGURATION REG0 ***
                            else if ((temp = textReader.GetAttribute("Addr_SPI_CONFIG_GENERAL")) != null)
                            {
                                // SPI configuration attributes are matched the same way;
                                // CTL_SPI_FMT_FIELD4 to FIELD7 are copied verbatim like every
                                // other entry.
                                ExportNodeParam["Addr_SPI_CONFIG_GENERAL"] = temp;
                            }
                            // *** Clock edge delay configuration ***
                            else if ((temp = textReader.GetAttribute("CTL_SPI_DATA_DELAY_SEL")) != null)
                            {
                                ExportNodeParam["CTL_SPI_DATA_DELAY_SEL"] = temp;
                            }
                            // *** Frame Sync edge delay configuration ***
                            else if ((temp = textReader.GetAttribute("CTL_SPI_FRM_SYNC_DELAY_SEL")) != null)
                            {
                                ExportNodeParam["CTL_SPI_FRM_SYNC_DELAY_SEL"] = temp;
                            }
                            // *** SPI CONFIGURATION REG1 ***
                            else if ((temp = textReader.GetAttribute("Addr_SPI_CONFIG_FORMAT")) != null)
                            {
                                ExportNodeParam["Addr_SPI_CONFIG_FORMAT"] = temp;
                            }
                            // *** I2S/TDM SPI mode ***
                            else if ((temp = textReader.GetAttribute("CTL_I2S_TDM_MODE")) != null)
                            {
                                ExportNodeParam["CTL_I2S_TDM_MODE"] = temp;
                            }
                            // *** SPI data word length ***
                            else if ((temp = textReader.GetAttribute("CTL_SPI_WLEN")) != null)
                            {
                                ExportNodeParam["CTL_SPI_WLEN"] = temp;
                            }
                            else if ((temp = textReader.GetAttribute("CTL_SPI_FMT_FIELD4")) != null)
                            {
                                ExportNodeParam["CTL_SPI_FMT_FIELD4"] = temp;
                            }
                            else if ((temp = textReader.GetAttribute("CTL_SPI_FMT_FIELD5")) != null)
                            {
                                ExportNodeParam["CTL_SPI_FMT_FIELD5"] = temp;
                            }
                            else if ((temp = textReader.GetAttribute("CTL_SPI_FMT_FIELD6")) != null)
                            {
                                ExportNodeParam["CTL_SPI_FMT_FIELD6"] = temp;
                            }
                            else if ((temp = textReader.GetAttribute("CTL_SPI_FMT_FIELD7")) != null)
                            {
                                ExportNodeParam["CTL_SPI_FMT_FIELD7"] = temp;
                            }
                            else
                            {
                                // Only an element that matched none of the attributes above
                                // reaches this point. Storing CTL_SPI_FMT_LAST breaks out of the
                                // read loop, so it acts as the terminating entry and leaves the
                                // reader at that element for the caller.
                                if ((temp = textReader.GetAttribute("CTL_SPI_FMT_LAST")) != null)
                                {
                                    ExportNodeParam["CTL_SPI_FMT_LAST"] = temp;
                                    break;
                                }
                                // Shown once for each CapNode or MstrNode start tag with no
                                // recognised attribute; reading then carries on with the next
                                // node.
                                SigmaMessageBox.Show("Node Format " + temp +" not supported for AD243x. Either missing or comented out", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                    }
                }
            }
            catch
            {
                // Catches any exception from the reader, such as malformed XML, and reports it
                // with the last attribute value read. Nothing is rethrown, so the method returns
                // normally with the entries already written still in the dictionary.
                SigmaMessageBox.Show("Error while importing - " + temp + "Please check the xml file ", "",
                                          MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        
        /// <summary>
        /// Returns true only when the master node element names a master-capable AD243x part and
        /// both the attribute read and UpdateMasterNode finish with exceptions empty; every other
        /// outcome shows a message box and returns false. Changes made before a failure, such as
        /// the part number, combo box selection or dictionary entries, are left in place.
        /// </summary>
        public override bool ImportMasterNodeConfigFile(string xmlfile)
        {
            List<string> value = new List<string>();
            XmlDocument d = new XmlDocument();
            // Load runs outside the try, so a missing file or malformed XML throws to the caller
            // instead of returning false.
            d.Load(@xmlfile);
            XmlNode node;
            string AD244xVersion = null;
            try
            {
                // Runs before any key is set, so the assignments below write into whatever
                // CreateDictionary leaves in ExportNodeParam.
                CreateDictionary(ref ExportNodeParam);
                // Only the first A2B_Master_Node directly under the DevCollection root is used; if
                // there is none, the else branch reports it and returns false.
                node = d.SelectSingleNode("/DevCollection/A2B_Master_Node");
                if (node != null)
                {
                    // Indexing Attributes by a missing name yields null, so a file without
                    // Master_Node_Ver throws NullReferenceException here, and the outer catch
                    // turns that into false. The same holds for FW_Rev, Master_Power and sw_config
                    // below.
                    AD244xVersion = node.Attributes["Master_Node_Ver"].Value;
                    ExportNodeParam["Master_Node_Ver"] = AD244xVersion;
                    // The generation derived from the version string decides between the import
                    // path and the two rejection messages below.
                    RALDAREN_A2B_PRODUCT_GEN _eProductGen = GraphUtility.GetGenFromPartString(AD244xVersion);
                    // Both tests must pass: the part string must be master capable and belong to
                    // the AD243X generation. The part number is then written to nNode and mirrored
                    // in the first control's part combo box.
                    if (GraphUtility.CheckIfMasterCapable(AD244xVersion) && _eProductGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD243X_SERIES)
                    {
                        //User is trying to import an AD243x Master Node xml file
                        nNode.ePartNum = GraphUtility.GetPartFromString(AD244xVersion);
                        // AD2435 selects combo index 0 and AD2433 index 1; any other part leaves
                        // the selection unchanged. The cast throws InvalidCastException if
                        // controlarr[0] is not the AD243x master control, which the outer catch
                        // turns into false.
                        switch (nNode.ePartNum)
                        {
                            case RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2435:
                                ((adi_a2b_masterAd243x_ctrl)controlarr[0]).cmbxPartNum.SelectedIndex = 0;
                                break;
                            case RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2433:
                                ((adi_a2b_masterAd243x_ctrl)controlarr[0]).cmbxPartNum.SelectedIndex = 1;
                                break;
                            default:
                                break;

                        }
                    }
                    else //Not compatible with AD242x/AD243x
                    {
                        // The first message covers a file from another product generation; the
                        // second covers an AD243x string that is not master capable. Both paths
                        // return before nNode is changed, though Master_Node_Ver is already in the
                        // dictionary.
                        if (_eProductGen != RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD243X_SERIES)
                            Analog.Logging.SigmaMessageBox.Show(@"The master node configuration file is incompatible with AD243x. Please ensure that the configuration file matches the configured cell type or use a compatible configuration file.", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        else
                            Analog.Logging.SigmaMessageBox.Show(@"The parent cell is not configured as an AD243x, please update the parent to an AD243x to support this configuration file", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return false;
                    }
                    // FW_Rev goes to both nNode and the dictionary, so the dictionary later passed
                    // to UpdateMasterNode carries the same version string.
                    nNode.sVersionNum = node.Attributes["FW_Rev"].Value;
                    ExportNodeParam["FW_Rev"] = nNode.sVersionNum;
                    // Clears the exceptions field before the two calls whose outcome is judged by
                    // testing it for an empty string.
                    exceptions = "";
                    //---------Common for AD244x versions---------

                    String BusMode = node.Attributes["Master_Power"].Value;
                    // Only the exact string "Locally Powered" sets bLocalPowered to 1; any other
                    // value, including a different capitalisation, sets it to 0.
                    if (BusMode != null)
                    {
                        if (BusMode == "Locally Powered")
                        {
                            nNode.bLocalPowered = 1;
                        }
                        else
                        {
                            nNode.bLocalPowered = 0;
                        }
                    }
                    // Convert.ToUInt16 throws on text that is not a whole number or lies outside 0
                    // to 65535, for example "70000"; the outer catch then returns false.
                    nNode.nHighPwrSwitchCfg = System.Convert.ToUInt16(node.Attributes["sw_config"].Value);

                    /*set Node Name*/
                    try
                    {
                        // A missing Master_Name is handled locally: the exception text is shown
                        // and the import continues with NodeName unchanged.
                        nNode.NodeName = node.Attributes["Master_Name"].Value;
                    }
                    catch (NullReferenceException ex)
                    {
                        Analog.Logging.SigmaMessageBox.Show(ex.ToString());
                    }

                    /* Loops over all nodes to determine matching nodes and update them.*/
                    ReadMasterNCDFromXmlNode(ref ExportNodeParam, node);
                    /*If import fails exit loop*/
                    if (exceptions != "")
                    {
                        // The read step reports failures by leaving text in exceptions. That text
                        // is shown under the title Import Exception, and UpdateMasterNode is then
                        // never called.
                        Analog.Logging.SigmaMessageBox.Show(exceptions, "Import Exception", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return false;
                    }

                    string[] keys = value.ToArray();
                    // UpdateMasterNode receives the filled dictionary and nNode by reference, and
                    // its errors are detected the same way through exceptions.
                    UpdateMasterNode(ExportNodeParam, ref nNode);
                    if (exceptions != "")
                    {
                        Analog.Logging.SigmaMessageBox.Show(exceptions, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return false;
                    }

                }
                else
                {
                    // Reached when the document has no /DevCollection/A2B_Master_Node element, for
                    // example when the root element has another name.
                    Analog.Logging.SigmaMessageBox.Show("Please check the input XML file", "",
                                          System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Any exception inside the try is shown as its full text and turns into false,
                // including the missing-attribute, cast and conversion failures noted above.
                Analog.Logging.SigmaMessageBox.Show(ex.ToString());
                return false;
            }
            // Reached only when both exceptions checks found an empty string.
            return true;
        }

}
}
