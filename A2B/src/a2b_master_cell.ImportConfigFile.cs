/*
 * Imports a master-node configuration from an XML file into this cell. ImportMasterNodeConfigFile
 * opens the file and scans forward to the first cell element. It checks that element's algorithm
 * and part number, and sets the part both on nNode and on the combo box of the first control. The
 * same reader, still positioned on that element, is then passed to ReadMasterNCDFromXml, which
 * copies attributes of Main_PLL_Register and Fault_Register elements into ExportNodeParam.
 * UpdateMasterNode applies the collected dictionary to nNode, and the shared exceptions text is
 * cleared first and checked after each step, so any recorded error or thrown exception ends the
 * import with a message box and false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Analog.Logging;
using Analog.Data;
using Analog.BaseLib;
using System.Drawing.Design;
using Analog.BaseLib.Cell;
using A2B.NodeProperties;

namespace A2B
{
    public partial class a2b_master_cell : BaseCell, IA2BCell
    {
        /// <summary>
        /// Fills the caller's dictionary from the rest of the document, starting wherever the
        /// reader was left; the dictionary is only added to or overwritten, never cleared, so keys
        /// from earlier reads such as A2B_MAIN_MST_NODE_VIEW stay in place.
        /// </summary>
        public static void ReadMasterNCDFromXml(ref Dictionary<string, string> ExportNodeParam, ref XmlTextReader textReader)
        {
            string attributevalue = "";

            // Runs until Read returns false at the end of the document, unless a
            // paraWatchdogEnable attribute ends the method early.
            while (textReader.Read())
            {
                // Elements with any other name are skipped without comment, so unrelated parts of
                // the file do not raise warnings.
                if (textReader.Name == "Main_PLL_Register" || textReader.Name == "Fault_Register")
                {
                    // Closing tags of these two names also match the name test; this check limits
                    // the work to start tags, which are the only ones carrying attributes.
                    if (textReader.NodeType == XmlNodeType.Element)
                    {
                        // The else-if chain records only the first attribute found in this fixed
                        // order, so an element carrying both para0 and para1 stores just para0. A
                        // key seen on a later element overwrites the earlier value.
                        if ((attributevalue = textReader.GetAttribute("para0")) != null)
                            ExportNodeParam["para0"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para01")) != null)
                            ExportNodeParam["para01"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para1")) != null)
                            ExportNodeParam["para1"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para2")) != null)
                            ExportNodeParam["para2"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para5")) != null)
                            ExportNodeParam["para5"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para7")) != null)
                            ExportNodeParam["para7"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para30")) != null)
                            ExportNodeParam["para30"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para32")) != null)
                            ExportNodeParam["para32"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para35")) != null)
                            ExportNodeParam["para35"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para37")) != null)
                            ExportNodeParam["para37"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para60")) != null)
                            ExportNodeParam["para60"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para62")) != null)
                            ExportNodeParam["para62"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para65")) != null)
                            ExportNodeParam["para65"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para67")) != null)
                            ExportNodeParam["para67"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para90")) != null)
                            ExportNodeParam["para90"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para92")) != null)
                            ExportNodeParam["para92"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para95")) != null)
                            ExportNodeParam["para95"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para97")) != null)
                            ExportNodeParam["para97"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para120")) != null)
                            ExportNodeParam["para120"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para122")) != null)
                            ExportNodeParam["para122"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para125")) != null)
                            ExportNodeParam["para125"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para127")) != null)
                            ExportNodeParam["para127"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("paraFaultMask")) != null)
                            ExportNodeParam["paraFaultMask"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("paraFrameSyncErrMask")) != null)
                            ExportNodeParam["paraFrameSyncErrMask"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para10")) != null)
                            ExportNodeParam["para10"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para40")) != null)
                            ExportNodeParam["para40"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para17")) != null)
                        {
                            // The mode value decides which extra attributes of the same element
                            // are copied. For example, para17="RALDAREN_A2B_PDMMODE_AMIC" also
                            // fills para12 and para15, while the 50/50 digital-mic mode fills
                            // para18. Any other mode stores only para17.
                            ExportNodeParam["para17"] = attributevalue;

                            if (attributevalue == "RALDAREN_A2B_PDMMODE_AMIC")
                            {
                                // Stored exactly as GetAttribute returns it, so a missing bias
                                // attribute puts null under the key rather than leaving it out.
                                ExportNodeParam["para12"] = textReader.GetAttribute("AMIC_Bias_BiasCode_Temp");
                                ExportNodeParam["para15"] = textReader.GetAttribute("AMIC_Bias_Value_Temp");
                            }
                            else if (attributevalue == "RALDAREN_A2B_PDMMODE_DIGMIC_50_50")
                                ExportNodeParam["para18"] = textReader.GetAttribute("DigitalMode_BiasCode_Temp");
                        }
                        else if ((attributevalue = textReader.GetAttribute("para20")) != null)
                        {
                            // Same pattern as para17 with its own keys: AMIC mode fills para22 and
                            // para24, the 50/50 digital-mic mode fills para26.
                            ExportNodeParam["para20"] = attributevalue;
                            if (attributevalue == "RALDAREN_A2B_PDMMODE_AMIC")
                            {
                                ExportNodeParam["para22"] = textReader.GetAttribute("AMIC_Bias_BiasCode_Temp");
                                ExportNodeParam["para24"] = textReader.GetAttribute("AMIC_Bias_Value_Temp");
                            }
                            else if (attributevalue == "RALDAREN_A2B_PDMMODE_DIGMIC_50_50")
                                ExportNodeParam["para26"] = textReader.GetAttribute("DigitalMode_BiasCode_Temp");
                        }
                        else if ((attributevalue = textReader.GetAttribute("para27")) != null)
                        {
                            // AMIC mode fills para29 and para31, the 50/50 digital-mic mode fills
                            // para33.
                            ExportNodeParam["para27"] = attributevalue;
                            if (attributevalue == "RALDAREN_A2B_PDMMODE_AMIC")
                            {
                                ExportNodeParam["para29"] = textReader.GetAttribute("AMIC_Bias_BiasCode_Temp");
                                ExportNodeParam["para31"] = textReader.GetAttribute("AMIC_Bias_Value_Temp");
                            }
                            else if (attributevalue == "RALDAREN_A2B_PDMMODE_DIGMIC_50_50")
                                ExportNodeParam["para33"] = textReader.GetAttribute("DigitalMode_BiasCode_Temp");
                        }
                        else if ((attributevalue = textReader.GetAttribute("para34")) != null)
                        {
                            // AMIC mode fills para36 and para38, the 50/50 digital-mic mode fills
                            // para41.
                            ExportNodeParam["para34"] = attributevalue;
                            if (attributevalue == "RALDAREN_A2B_PDMMODE_AMIC")
                            {
                                ExportNodeParam["para36"] = textReader.GetAttribute("AMIC_Bias_BiasCode_Temp");
                                ExportNodeParam["para38"] = textReader.GetAttribute("AMIC_Bias_Value_Temp");
                            }
                            else if (attributevalue == "RALDAREN_A2B_PDMMODE_DIGMIC_50_50")
                                ExportNodeParam["para41"] = textReader.GetAttribute("DigitalMode_BiasCode_Temp");
                        }
                        else if ((attributevalue = textReader.GetAttribute("para74")) != null)
                            ExportNodeParam["para74"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para76")) != null)
                            ExportNodeParam["para76"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para78")) != null)
                            ExportNodeParam["para78"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para80")) != null)
                            ExportNodeParam["para80"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para82")) != null)
                            ExportNodeParam["para82"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para84")) != null)
                            ExportNodeParam["para84"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para86")) != null)
                            ExportNodeParam["para86"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para88")) != null)
                            ExportNodeParam["para88"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para94")) != null)
                            ExportNodeParam["para94"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para96")) != null)
                            ExportNodeParam["para96"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para98")) != null)
                            ExportNodeParam["para98"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para100")) != null)
                            ExportNodeParam["para100"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para102")) != null)
                            ExportNodeParam["para102"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para104")) != null)
                            ExportNodeParam["para104"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para106")) != null)
                            ExportNodeParam["para106"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para108")) != null)
                            ExportNodeParam["para108"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para110")) != null)
                            ExportNodeParam["para110"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para112")) != null)
                            ExportNodeParam["para112"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para114")) != null)
                            ExportNodeParam["para114"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para116")) != null)
                            ExportNodeParam["para116"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para118")) != null)
                            ExportNodeParam["para118"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para124")) != null)
                            ExportNodeParam["para124"] = attributevalue;

                        else if ((attributevalue = textReader.GetAttribute("para126")) != null)
                            ExportNodeParam["para126"] = attributevalue;

                        else
                        {
                            // paraWatchdogEnable is tried only after every other name fails.
                            if ((attributevalue = textReader.GetAttribute("paraWatchdogEnable")) != null)
                            {
                                ExportNodeParam["paraWatchdogEnable"] = attributevalue;
                                // Returning here stops the read, so no Main_PLL_Register or
                                // Fault_Register element after this one is looked at.
                                return;
                            }
                            // An element of either register name with none of the listed
                            // attributes gets a warning, and reading goes on with the next node.
                            SigmaMessageBox.Show("Incorrect parameter name : " + attributevalue + " in xml file ! Please check xml file.", "XML error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns true only when a cell element is found with algorithm A2B_Algo and a supported
        /// part number, and neither the parameter read nor UpdateMasterNode leaves text in
        /// exceptions or throws.
        /// </summary>
        public virtual bool ImportMasterNodeConfigFile(string xmlfile)
        {
            List<string> nodenames = new List<string>();

            XmlTextReader textReader = new XmlTextReader(xmlfile);
            // With no resolver the reader does not fetch external resources, such as a DTD, that
            // the file may reference.
            textReader.XmlResolver = null;
            string attributevalue = "";
            try
            {
                // This first pass stops at the first cell element. Everything before it, apart
                // from the node-view element, is ignored.
                while (textReader.Read())
                {
                    // Puts the reader back on the owning element if it sits on an attribute, so
                    // the Name and NodeType tests below describe the element itself.
                    textReader.MoveToElement();

                    // This element is only used when it comes before the cell element, because the
                    // loop stops there.
                    if (textReader.Name == "A2B_MAIN_MST_NODE_VIEW" && textReader.NodeType == XmlNodeType.Element)
                    {
                        if ((attributevalue = textReader.GetAttribute("para01")) != null)
                        {
                            // The value is kept under the element's own name and also passed to
                            // the plugin version check.
                            ExportNodeParam["A2B_MAIN_MST_NODE_VIEW"] = attributevalue;
                            ExportImportUtility.EvaluateA2BPluginDLLVersion(attributevalue);
                        }
                    }

                    if (textReader.Name == "cell" && textReader.NodeType == XmlNodeType.Element)
                    {
                        // A missing algorithm attribute gives null, which also fails this test.
                        if (textReader.GetAttribute("algorithm") != "A2B_Algo")
                        {
                            SigmaMessageBox.Show("Imported file does not contain A2B Algorithm !", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return false;
                        }
                        string PartNumber = textReader.GetAttribute("PartNumber");
                        // The part names map to fixed combo-box positions: ADAU1761A selects index
                        // 0 and AD2410, and ADAU1962A selects index 1 and AD2403. Any other value,
                        // including a missing attribute, aborts the import.
                        if (PartNumber == "ADAU1761A")
                        {
                            ((adi_a2b_master_ctrl)this.controlarr[0]).cmbxPartNum.SelectedIndex = 0;
                            nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410;
                        }
                        else if (PartNumber == "ADAU1962A")
                        {
                            nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403;
                            ((adi_a2b_master_ctrl)this.controlarr[0]).cmbxPartNum.SelectedIndex = 1;
                        }
                        else
                        {
                            SigmaMessageBox.Show("Imported Part Number is not valid, Supported type are ADAU1761A and ADAU1962A !", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return false;
                        }
                        // Set as returned by GetAttribute, so a cell without para01 leaves
                        // sVersionNum null.
                        nNode.sVersionNum = textReader.GetAttribute("para01");

                        // Without a NodeName attribute the node keeps the name it already had.
                        if (textReader.GetAttribute("NodeName") != null)
                        {
                            nNode.NodeName = textReader.GetAttribute("NodeName");
                        }
                        // The break leaves the reader on the cell element, so the parameter read
                        // starts from the node after it.
                        break;
                    }
                }
                // EOF is true only when the loop ran out of nodes without reaching the break,
                // meaning no cell element was found.
                if (textReader.EOF)
                {
                    SigmaMessageBox.Show("Imported file does not contain A2B Algorithm !", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                // Cleared here so that text left from an earlier import is not taken as an error
                // from this one.
                exceptions = "";
                // Takes the same reader by ref and keeps reading forward from the cell element.
                // The dictionary keeps the node-view entry added above.
                ReadMasterNCDFromXml(ref ExportNodeParam, ref textReader);
                if (exceptions != "")
                {
                    SigmaMessageBox.Show(exceptions, "XML error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                nodenames.ToArray();
                // Applies the collected key/value pairs to nNode. Any text this leaves in
                // exceptions is shown below and the import fails.
                UpdateMasterNode(ExportNodeParam, ref nNode);
                if (exceptions != "")
                {
                    SigmaMessageBox.Show(exceptions, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Any exception from reading or applying the file is shown with its full text, and
                // the import reports false.
                SigmaMessageBox.Show(e.ToString());
                return false;
            }
            finally
            {
                // Runs on every path, including the early returns inside the try, so the file is
                // always closed.
                if (textReader != null)
                    textReader.Close();
            }
            return true;
        }
    }
}
