/*
 * Imports a master node configuration from an XML file into nNode, showing any problem in a
 * message box and returning false. A first pass records the MasterNode version and reads the
 * RootFile attributes to choose the part number. The same reader, left just past RootFile, then
 * goes to one of two readers that fill ExportNodeParam. That dictionary is applied to nNode by
 * UpdateMasterNode or, for AD241X files, by UpdateMasterNodeFromAD241x. The shared exceptions
 * string collects errors from these helpers and is checked after each stage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Xml.Schema;
using System.CodeDom.Compiler;
using Microsoft.CSharp;

using A2BAnalyzer;
using Analog.BaseLib.Cell;
using Analog.BaseLib;
using Analog.Logging;
using Analog.Data;
using System.Drawing.Drawing2D;
using A2B.NodeProperties;


namespace A2B
{
    #region "AD242x Master Node"

    public partial class ad242x_master_cell : a2b_master_cell
    {
        public override Boolean ImportMasterNodeConfigFile(string xmlfile)
        {
            List<string> exceptionList = new List<string>();

            XmlTextReader reader = new XmlTextReader(xmlfile);
            // With no resolver, the reader does not fetch external resources that the file refers
            // to.
            reader.XmlResolver = null;

            string ePartNum = null, version = null;
            try
            {
                // A fresh dictionary is shared by the reading and updating steps below, so values
                // from an earlier import do not carry over.
                CreateDictionary(ref ExportNodeParam);

                while (reader.Read())
                {
                    reader.MoveToElement();

                    if ((reader.Name == "MasterNode") && (reader.NodeType == XmlNodeType.Element))
                    {
                        // The version is stored under the key "MasterNode" and checked against the
                        // plugin version before RootFile is reached.
                        if ((version = reader.GetAttribute("Version")) != null)
                        {
                            ExportNodeParam["MasterNode"] = version;
                            ExportImportUtility.EvaluateA2BPluginDLLVersion(version);
                        }
                    }
                    if ((reader.Name == "RootFile") && (reader.NodeType == XmlNodeType.Element))
                    {
                        // A missing attribute returns null, so it fails this check too.
                        if (reader.GetAttribute("xmlnsXsi") != "http://www.w3.org/2001/XMLSchema-instance")
                        {
                            SigmaMessageBox.Show("Wrong Format of RootFile section of xml!!!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        ePartNum = reader.GetAttribute("ChipID");
                        ExportNodeParam["ChipID"] = ePartNum;

                        // AD2428W maps to the AD2429 enum value, and both AD241X and AD2426 map to
                        // AD2425. Any other ChipID, including a missing one, aborts the import.
                        if (ePartNum == "AD2425W")
                        {
                            nNode.ePartNum = A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425;
                        }
                        else if (ePartNum == "AD2428")
                        {
                            nNode.ePartNum = A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428;
                        }
                        else if (ePartNum == "AD2428W")
                        {
                            nNode.ePartNum = A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429;
                        }
                        else if ((ePartNum == "AD241X") || (ePartNum =="AD2426"))
                        {
                            nNode.ePartNum = A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425;
                        }
                        else
                        {
                            SigmaMessageBox.Show("Unsupported Chip found in the xml file!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }


                        // Assigning the value the controlarr by default
                        ((adi_a2b_master_Base_ctrl)controlarr[0]).UpdateSelectedIndexfromPartNum(nNode.ePartNum);
                        nNode.sVersionNum = reader.GetAttribute("Version");
                        if (reader.GetAttribute("NodeName") != null)
                        {
                            nNode.NodeName = reader.GetAttribute("NodeName");
                            ExportNodeParam["NodeName"] = nNode.NodeName;
                        }
                        // Breaking here leaves the reader just after the RootFile start tag, where
                        // the node readers continue. If no RootFile exists, ePartNum stays null
                        // and the general reader runs with the reader already at the end.
                        break;
                    }
                }

                // Reset so that only errors from this import are reported.
                exceptions = "";
                if (ePartNum == "AD241X")
                {
                    ReadMasterNCDFrom_AD241xXml(ref ExportNodeParam, ref reader);
                }
                else
                {
                    ReadMasterNCDFromXml(ref ExportNodeParam, ref reader);
                }
                if (exceptions != "")
                {
                    SigmaMessageBox.Show(exceptions, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                exceptionList.ToArray();

                // AD241X files get a conversion warning before their values are mapped onto the
                // node.
                if (ePartNum == "AD241X")
                {
                    SigmaMessageBox.Show(Resources.CONVERT_AD241XDCM_WARNING, "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    UpdateMasterNodeFromAD241x(ExportNodeParam, ref nNode);
                }
                else
                {
                    UpdateMasterNode(ExportNodeParam, ref nNode);
                }
                // A second check catches errors raised while the dictionary values are applied to
                // nNode.
                if(exceptions != "")
                {
                    SigmaMessageBox.Show(exceptions, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                
            }
            catch (Exception ex)
            {
                // Any thrown exception, such as malformed XML or an unreadable file, shows its
                // full text and fails the import.
                SigmaMessageBox.Show(ex.ToString());
                return false;
            }
            finally
            {
                // Runs on every exit, including the early returns inside the try, so the file is
                // always closed.
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return true;
        }
    }

    #endregion "AD242x Master Node"
}
