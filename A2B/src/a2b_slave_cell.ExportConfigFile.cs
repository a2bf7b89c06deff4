/*
 * Exports one slave node's configuration in two forms: a signed XML file, or generated C source
 * text. The XML routine first writes an empty root element with an XmlTextWriter. It then reloads
 * that file as an XmlDocument, appends version data and node parameters, timestamps and signs it,
 * and saves it over the same path. The C routine builds a comment header and an include list,
 * declares the node parameter structure, and has AD2410 helpers append the peripheral arrays and
 * data. It then writes the text and computes the peripheral config units. The XML routine turns
 * any exception into a message box and a false result; the C routine catches only failures in the
 * version lookup and in getting the file name.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Xml;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Text;
using System.Windows.Forms;


using Analog.BaseLib;
using Analog.BaseLib.Cell;
using Analog.Data;

using Analog.Logging;

using A2B.NodeProperties;
using A2B;
using Microsoft.Win32;

// Its root class is BaseCell which is defined in BaseLib 

namespace A2B
{
    public partial class a2b_slave_cell : BaseCell, IA2BCell
    {
        /// <summary>
        /// Overwrites the file at xmlfile and returns true only after the signed document is saved.
        /// Any exception along the way is shown to the user and gives false.
        /// </summary>
        public virtual bool ExportSlaveNodeConfigFile(string xmlfile,string sVersion)//xmlfile = "D:\\Test.xml";
        {
            A2B.NodeProperties.ADI_A2B_SLAVE_NCD nodeInfo = new A2B.NodeProperties.ADI_A2B_SLAVE_NCD();
            // Declared outside the try so the finally block can still close the writer if a later
            // step throws.
            XmlTextWriter w = null;

            try
            {
                string strGUIVersion = "";
                string strProductName = "";
                string strFileVersion = "";
                // Get App version from UI -Start
                strGUIVersion = VersionInfo.sGUIVersion;
                strProductName = GraphUtility.GetProductVersion("A2BAnalyzer.exe");
                strFileVersion = GraphUtility.GetFileVersion("A2BCentralController.dll");
                // Get App version from UI -End
                w = new XmlTextWriter(xmlfile, Encoding.UTF8);
                if (w == null)
                {
                    SigmaMessageBox.Show("Could not open xml");
                    return false;
                }
                w.Formatting = System.Xml.Formatting.Indented;
                w.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8'");
                w.WriteStartElement("A2B_Node_Configuration");
                // Close writes the end tag of the open root element, so the file now holds an
                // empty A2B_Node_Configuration element that XmlDocument.Load can parse.
                w.Close();
                // Uses the nNode field, not a parameter, to fill nodeInfo and ExportNodeParam
                // before ExportNodeParam is written to XML below.
                GetSlaveNCD(ref nodeInfo, nNode, ref ExportNodeParam);
                XmlDocument xd = new XmlDocument();
                xd.Load(xmlfile);
                XmlNode rootNode = xd.DocumentElement;
                // Builds a VersionInfo block with three children, GUI, Product and binary, each
                // holding one Version attribute.
                XmlElement objChildNode1 = xd.CreateElement("VersionInfo");
                rootNode.AppendChild(objChildNode1);
                XmlElement objsubChildNode11 = xd.CreateElement("GUI");
                objChildNode1.AppendChild(objsubChildNode11);  
                objsubChildNode11.SetAttribute("Version", strGUIVersion);
                XmlElement objsubChildNode12 = xd.CreateElement("Product");
                objChildNode1.AppendChild(objsubChildNode12);
                objsubChildNode12.SetAttribute("Version", strProductName);
                XmlElement objsubChildNode13 = xd.CreateElement("binary");
                objChildNode1.AppendChild(objsubChildNode13);
                objsubChildNode13.SetAttribute("Version", strFileVersion);
                // Node parameters are appended after VersionInfo, so the version block comes first
                // under the root.
                WriteSlaveNCDToXML(ExportNodeParam,sVersion, ref xd, rootNode);
                // Insert modification time to the xml file
                // TimeStamp the xml file for later retrieval
                utility.XmlSign.TimeStamp(xd, Document.Name);

                // Write signature into the xml file to avoid tampering
                utility.XmlSign.SignXml(xd);

                // Replaces the skeleton file written earlier with the full document.
                xd.Save(xmlfile);
                return true;
            }
            catch (Exception ex)
            {
                // Shows the full exception text, stack trace included.
                SigmaMessageBox.Show(ex.ToString());
                return false;
            }
            finally
            {
                if (w != null)
                    w.Close();
            }
        }

        /// <summary>
        /// Takes the node as a parameter instead of reading the nNode field. It returns false only
        /// when the version lookup throws; exceptions from writing the file or from the AD2410
        /// helpers propagate to the caller.
        /// </summary>
        public virtual bool ExportSlaveNodeConfigFileC(A2B.NodeProperties.ADI_A2B_NODE nNode, string cFileNameWithPath, string sVersion, bool bOptimizeForMem)//xmlfile = "D:\\Test.xml";
        {
            string strCData = null;
            string strGUIVersion = "";
            string strProductName = "";
            string strFileVersion = "";
            int peripheralIndex = 0;
            // Get App version from UI -Start
            try
            {
                strGUIVersion = VersionInfo.sGUIVersion;
                strProductName = GraphUtility.GetProductVersion("A2BAnalyzer.exe");
                strFileVersion = GraphUtility.GetFileVersion("A2BCentralController.dll");
            }
            catch (Exception ex)
            {
                SigmaMessageBox.Show(ex.ToString());
                return false;
            }
            // Get App version from UI -End
            string methodName = DateTime.Now.Year.ToString();
            string sNcdFile = "";
            try
            {
                // A null path makes GetFileName return null rather than throw, which leaves the
                // Filename line of the header blank.
                sNcdFile = System.IO.Path.GetFileName(cFileNameWithPath);
            }
            catch
            {
                sNcdFile = "nodeparams.c";
            }
            uint usPeriDataBufArraySize = 0;
            string strDHData = null;
            // The header mixes "\r\n" and "\n" line endings, and the generated file keeps both as
            // written.
            string strHeaderInformation = "/**\r\n * This file is the INI file generated by the A2B GUI.\n";
            strHeaderInformation = strHeaderInformation + " * Copyright (c)" + methodName + " - Brightwave Audio Inc. All Rights Reserved.\n";
            strHeaderInformation += " * This software is proprietary and confidential to Brightwave Audio, Inc.,\n";
            strHeaderInformation += " * and its licensors. By using this software you agree to the terms of the\n";
            strHeaderInformation += " * associated Brightwave Audio License Agreement.\n";
            strHeaderInformation = strHeaderInformation + " * Filename : " +sNcdFile+ "\r\n";
            strHeaderInformation += " *\r\n";
            strHeaderInformation += " * Revision Status\n";
            strHeaderInformation = strHeaderInformation + " * Creation Date    : " + DateTime.Now.ToLongDateString() + " : " + DateTime.Now.ToLongTimeString() + "\r\n";
            strHeaderInformation = strHeaderInformation + " * Configuration Version  : " + sVersion +"\r\n";
            strHeaderInformation = strHeaderInformation + " * GUI Version            : " + VersionInfo.sGUIVersion + "\r\n";
            strHeaderInformation = strHeaderInformation + " * Product Name           : " + strProductName + "\r\n";
            strHeaderInformation = strHeaderInformation + " * Binary Version         : " + strFileVersion + "\r\n";
            strHeaderInformation += "*/\r\n\r\n";
            strHeaderInformation += "#include <stdio.h>\r\n#include <assert.h>\r\n#include \"common.h\"\r\n";
            strHeaderInformation += "#include \"raldaren_a2b_commdef.h\"\r\n#include \"raldaren_a2b_typedef.h\"\r\n";
            strHeaderInformation += "#include \"raldaren_a2b_datatypes.h\"\r\n";

            // peripheralIndex stays 0, so for node 3 the generated variable is
            // a2b_xcvrSlavePeri0Node3Params.
            strCData = strCData + "\r\n//Peri " + peripheralIndex + " Node " + nNode.nID + " parameters\r\n";
            strCData = strCData + "RALDAREN_A2B_NODE_PARAM_T a2b_xcvrSlavePeri" + peripheralIndex + "Node" + nNode.nID + "Params = \r\n";
            // strDHData collects declarations without initializers, while strCData gets the
            // matching definitions.
            strDHData = strDHData + "RALDAREN_A2B_NODE_PARAM_T a2b_xcvrSlavePeri" + peripheralIndex + "Node" + nNode.nID + "Params;\r\n";
            strCData += "{\r\n\t //nodeAddr, bInterrupt, bCycleTiming\r\n";
            // nConnectedToCount becomes the nPeriConfigs field, paired with the
            // a2bXcvrSlaveNodePeriConfigs array pointer.
            strCData = strCData + "\t //peripheralInfo, nPeriConfigs, pPeriConfigs\r\n\t{\"PERIBRD\"," + nNode.nConnectedToCount + ",\r\n";
            strCData += "\ta2bXcvrSlaveNodePeriConfigs}\r\n";
            strCData += "};\r\n\r\n";

            // Appends the peripheral config array that the structure above points to, sized by the
            // node's connection count.
            AD2410.AddSlavePeriConfigArray(ref strCData, nNode.nConnectedToCount, peripheralIndex, (int)nNode.nID);
            strCData += "\r\n";
            AD2410.GetSlaveNodePeripheralDataContent(nNode, ref strCData, ref strDHData, peripheralIndex, nNode.nID, false, false,0);

            // C file
            string strDataAll = strHeaderInformation;
            // The output order is header, then declarations, then a blank line, then definitions,
            // so every declaration comes before its use.
            strDataAll += strDHData;
            strDataAll += "\r\n";
            strDataAll += strCData;

            string strCFilenameByteArray = "";
            // With a null path nothing is written, yet the config-unit helper below is still
            // called with that null path.
            if (cFileNameWithPath != null)
            {
                System.IO.File.WriteAllText(cFileNameWithPath, strDataAll);
            }

            Dictionary<string, string> dictPeriDataConfig = new Dictionary<string, string>();
            // Runs after the C text has been written. The path goes by ref, so the helper may
            // replace it along with the other ref outputs.
            AD2410.GetSlaveNodePeripheralConfigUnits(nNode,ref cFileNameWithPath, ref strCFilenameByteArray, ref usPeriDataBufArraySize, false, 0, bOptimizeForMem, ref dictPeriDataConfig);
            
            return true;
        }
    }
}
