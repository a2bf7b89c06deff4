/*
 * Imports a slave node's configuration from an XML file into the node structure passed by
 * reference. A forward-only reader scans the file up to the first CONFIG element. That element's
 * TAG is checked, its PARTNUM is mapped to a part type, and its power, name and auto-config
 * attributes are copied into the node. The same reader, now positioned after that element, goes to
 * an extraction routine chosen by part number, which fills the shared ExportNodeParam dictionary.
 * A second routine then writes the dictionary into the node, and errors collected in the shared
 * exceptions string are reported between and after these stages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using A2B;
using A2B.NodeProperties;
using A2BAnalyzer;

using Analog.BaseLib;
using Analog.BaseLib.Cell;
using ADICtrls;
using Analog.Data;
using Analog.Logging;
using System.Xml;

namespace A2B
{
    public partial class ad242x_slave_cell : a2b_slave_cell
    
    {
        /// <summary>
        /// Returns false for a missing or wrong CONFIG element, an unknown part number, extraction
        /// errors or any thrown exception. Errors raised while writing to the node are shown, but
        /// the method still returns true.
        /// </summary>
        public override bool ImportSlaveConfigFile(string xmlfile, ref ADI_A2B_NODE nNode)
        {
            List<string> SlaveInfo = new List<string>();
            XmlTextReader reader = new XmlTextReader(xmlfile);
            // With no resolver, the reader does not fetch external resources such as DTDs that the
            // file references.
            reader.XmlResolver = null;
            string PARTNUM = null;


            try
            {
                // Prepares ExportNodeParam before any value read from the file is stored in it.
                CreateDictionary(ref ExportNodeParam);

                while (reader.Read())
                {

                    reader.MoveToElement();

                    if (reader.Name == "GUI_THEMES" && reader.NodeType == XmlNodeType.Element)
                    {
                        string value;
                        value = reader.GetAttribute("CONTENT");
                        if (value != null)
                        {
                            ExportNodeParam["GUI_THEMES"] = value;
                            // Only a GUI_THEMES element that appears before CONFIG is seen here,
                            // because the loop stops at CONFIG.
                            A2B.NodeProperties.ExportImportUtility.EvaluateA2BPluginDLLVersion(value);
                        }
                    }
                    if ((reader.Name == "CONFIG") && reader.NodeType == XmlNodeType.Element)
                    {
                        // A missing TAG attribute also fails this comparison, so the file is
                        // rejected.
                        if (reader.GetAttribute("TAG") != "CSS")
                        {
                            SigmaMessageBox.Show("Invalid Config File Imported", "Config File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }

                        PARTNUM = reader.GetAttribute("PARTNUM");
                        ExportNodeParam["PARTNUM"] = PARTNUM;

                        // The "L" variants exist only for AD2425, AD2421 and AD2422. For example,
                        // "AD2421W_MODE_0L" gives RALDAREN_A2B_AD2421. Only AD2425W_MODE_0L later
                        // takes the AD241x conversion path.
                        if (( PARTNUM == "AD2425W_MODE_0" ) || ( PARTNUM == "AD2425W_MODE_0L" ))
                            nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425;
                        else if ((PARTNUM == "AD2421W_MODE_0") ||( PARTNUM == "AD2421W_MODE_0L"))
                            nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2421;
                        else if ((PARTNUM == "AD2422W_MODE_0") || (PARTNUM == "AD2422W_MODE_0L"))
                            nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2422;
                        else if (PARTNUM == "AD2423W_MODE_0")
                            nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423;
                        else if (PARTNUM == "AD2428W_MODE_0")
                            nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428;
                        else if (PARTNUM == "AD2426W_MODE_0")
                            nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2426;
                        else if (PARTNUM == "AD2427W_MODE_0")
                            nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2427;
                        else if (PARTNUM == "AD2420W_MODE_0")
                            nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2420;
                        else 
                        {
                            Analog.Logging.SigmaMessageBox.Show("Invalid Node Part Number for AD242x Slave", "Config File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }

                        ((adi_a2b_slave_Base_ctrl)controlarr[0]).UpdateSelectedIndexfromPartNum(nNode.ePartNum);

                        //Get the local power settings
                        if (reader.GetAttribute("LOCAL_POWER") != null)
                        {
                            string strLocalPower;
                            strLocalPower = reader.GetAttribute("LOCAL_POWER");
                            // Only the exact string "YES" gives 1, so "yes" or "Y" gives 0. If the
                            // attribute is absent, the node keeps its previous value.
                            nNode.bLocalPowered = (strLocalPower == "YES") ? (ushort)1 : (ushort)0;
                        }

                        // get the Node name
                        if (reader.GetAttribute("NODE_NAME") != null)
                        {
                            nNode.NodeName = reader.GetAttribute("NODE_NAME");
                        }
                        //Get the auto config setting 
                        if(reader.GetAttribute("AUTO_CONFIG") != null)
                        {
                            string strautcfg = reader.GetAttribute("AUTO_CONFIG");
                            // Same rule as local power: only "YES" enables auto-config.
                            nNode.bEnableAutoConfig = (strautcfg == "YES") ? (ushort)1 : (ushort)0;
                        }
                        // Stopping at the first CONFIG element leaves the reader where the
                        // extraction routines continue reading the rest of the file.
                        break;
                    }

                }

                // Cleared here so that only errors from this import are collected by the calls
                // below.
                exceptions = "";

                // If no CONFIG element was found, PARTNUM is still null and the file is rejected.
                if (PARTNUM == null)
                {
                    SigmaMessageBox.Show("Invalid Config File Imported", "Config File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // The reader is passed by reference so that extraction continues from the current
                // position rather than rereading the file.
                if (PARTNUM == "AD2425W_MODE_0L")
                    ExtractSlaveNodeDataFrm_AD241x_Xml(ref ExportNodeParam, ref reader);
                else
                    ExtractSlaveNodeDataFrmXml(ref ExportNodeParam, ref reader);
                if (exceptions != "")
                {
                    Analog.Logging.SigmaMessageBox.Show(exceptions, "Import Error(s)", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                SlaveInfo.ToArray();

                if (PARTNUM == "AD2425W_MODE_0L")
                {
                    Analog.Logging.SigmaMessageBox.Show("The imported node configuration will be converted to the current node format.", "Import Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // AD241x-format data is read into the dictionary by the matching extractor and
                    // converted to the current node layout by its own writer.
                    WriteSlaveToGraphNodesFromAD241x(ExportNodeParam, ref nNode);
                }
                else
                {
                    WriteSlaveToGraphNodes(ExportNodeParam, ref nNode, false);
                }
                // These errors come from writing the dictionary into the node. They are shown
                // without returning false.
                if (exceptions != "")
                {
                    Analog.Logging.SigmaMessageBox.Show(exceptions, "Import Error(s)", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception exp)
            {
                Analog.Logging.SigmaMessageBox.Show(exp.ToString());
                return false;
            }
            finally
            {
                // Runs on every exit, including the early returns inside the loop, so the file
                // handle is always released.
                if (reader != null)
                    reader.Close();
            }
            return true;
        }
    }

}
