/*
 * Produces two exports for a master node: a signed XML configuration file and a C source file. The
 * XML path first writes an empty root element with an XmlTextWriter. It then reloads that file
 * into an XmlDocument, adds a VersionInfo section and the master node data, stamps and signs the
 * document, and saves it over the same path. The C path builds a comment-and-include header,
 * fetches the node's header and binary-archive text from AD2410.GetMasterNodeDataContent, and
 * writes all three pieces to one file.
 */
using System;
using Analog.BaseLib.Cell;
using System.IO;
using System.Xml;

namespace A2B
{
	public partial class a2b_master_cell : Analog.BaseLib.Cell.BaseCell, Analog.BaseLib.Cell.IA2BCell
	{

        //export master node UI to produce output files
        public virtual bool ExportMasterNodeConfigFile(string xmlFileName, string sVersion)
        {
            // Declared outside the try so the finally block can close it on every exit path,
            // including an exception thrown before the explicit Close.
            XmlTextWriter exportXmlFile = null;
            try
            {
                string guiVersion = "";
                string productVersionNum = "";
                string fileVersionNum = "";

                guiVersion = A2B.NodeProperties.VersionInfo.sGUIVersion;
                // Both the product and file version strings are read through GraphUtility for the
                // same executable name; the two are written to separate elements below.
                productVersionNum = NodeProperties.GraphUtility.GetProductVersion("ADISigmaStudioA2BWizard.exe");
                fileVersionNum = NodeProperties.GraphUtility.GetFileVersion("ADISigmaStudioA2BWizard.exe");

                NodeProperties.ADI_A2B_MASTER_NCD master_node = new NodeProperties.ADI_A2B_MASTER_NCD();                
                System.Collections.Generic.List<string> sErrorMsg = new System.Collections.Generic.List<string>();

                // Fills master_node and the ExportNodeParam field from nNode; ExportNodeParam is
                // what WriteMasterNCDtoXML serializes later, so this call must come first.
                GetMasterNCD(ref master_node, nNode, ref ExportNodeParam);
                               
                //write
                string[] sMessages = sErrorMsg.ToArray();
                
                // Creates the file, or overwrites an existing one, at xmlFileName with UTF-8
                // encoding.
                exportXmlFile = new XmlTextWriter(xmlFileName, System.Text.Encoding.UTF8);
                if (exportXmlFile == null)
                {
                    Analog.Logging.SigmaMessageBox.Show("Failed to create the export file!");
                    return false;
                }

                // Once Close runs, the file holds only the declaration and an empty ADI_A2B_CONFIG
                // root, which the XmlDocument then loads and extends.
                exportXmlFile.Formatting = Formatting.Indented;
                // Add processing instructions to document.
                exportXmlFile.WriteProcessingInstruction("xml", " version='1.0' encoding='utf-8' ");
                // Set the root element.
                exportXmlFile.WriteStartElement("ADI_A2B_CONFIG");
                // Close the instance of the XmlTextWriter and write to disk.
                exportXmlFile.Close();

                // Load the XmlDocument with the XML.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(xmlFileName);

                // Create new a version section for the header.
                XmlNode root = xmlDoc.DocumentElement;
                // VersionInfo is appended before the node data, so it is the first child of the
                // root in the saved file.
                XmlElement verNode = xmlDoc.CreateElement("VersionInfo");
                root.AppendChild(verNode);
                //file version
                XmlElement fileVer = xmlDoc.CreateElement("FileVersion");
                verNode.AppendChild(fileVer);
                // FileVersion takes the GUI version string, SWVersion the product version and
                // A2BSchemaVersion the file version number.
                fileVer.SetAttribute("Value", guiVersion);

                //sw version
                XmlElement swVer = xmlDoc.CreateElement("SWVersion");
                verNode.AppendChild(swVer);
                swVer.SetAttribute("Value", productVersionNum);

                //a2b schemaVersion
                XmlElement a2bSchemaVer = xmlDoc.CreateElement("A2BSchemaVersion");
                verNode.AppendChild(a2bSchemaVer);
                a2bSchemaVer.SetAttribute("Value", fileVersionNum);

                // Node content is added before TimeStamp and SignXml run, so both operate on the
                // finished document; Save then overwrites the skeleton file.
                WriteMasterNCDtoXML(ExportNodeParam, sVersion, ref xmlDoc, root);

                // Add the time stamp
                A2B.utility.XmlSign.TimeStamp(xmlDoc, Document.Name);

                // Sign the entire document
                A2B.utility.XmlSign.SignXml(xmlDoc);

                // Save the document
                xmlDoc.Save(xmlFileName);
                
                return true;
            }

            catch (Exception ex)
            {
                // Any failure while loading, building, signing or saving is shown as the full
                // exception text and reported as false; the file may then be left partly written.
                Analog.Logging.SigmaMessageBox.Show(ex.ToString());
                return false;
            }
            finally
            {
                // Closing here covers exits where the earlier Close was never reached.
                if (exportXmlFile != null)
                    exportXmlFile.Close();
            }
        }
        
        public virtual bool ExportMasterNodeConfigFileC(NodeProperties.ADI_A2B_NODE nNode, string cFileNameWithPath, string sVersion)
        {
            // Both strings stay null unless GetMasterNodeDataContent assigns them; concatenating
            // null adds nothing.
            string BinaryArchieveString = null;
            string CHeaderString = null;
            string productVersionNum = "";
            string fileVersionNum = "";

            // A failed version lookup aborts before any C file is written.
            try
            {
                string guiVersion = A2B.NodeProperties.VersionInfo.sGUIVersion;
                productVersionNum = NodeProperties.GraphUtility.GetProductVersion("ADISigmaStudioA2BWizard.exe");
                fileVersionNum = NodeProperties.GraphUtility.GetFileVersion("ADISigmaStudioA2BWizard.exe");

            }
            catch (Exception ex)
            {
                Analog.Logging.SigmaMessageBox.Show(ex.ToString());
                return false;
            }
            string year = DateTime.Now.Year.ToString();
            string cFileName = "";

            // If GetFileName throws on the path, the header falls back to a fixed name; a null
            // path yields null and an empty name.
            try
            {
                cFileName = System.IO.Path.GetFileName(cFileNameWithPath);
            }
            catch
            {
                cFileName = "app_EmptyFile";
            }            

            // Start aggregating the string for the C header.
            string cFileHeader = @"/*****************************************************************************
* ADGenericA2B.c
*****************************************************************************
* Copyright (c)" + year + " - DortaTor Inc. All Rights Reserved.\n" + "* This software is proprietary & confidential to DortaTor, Inc.\n" + " and its licensors.\n" + @"*******************************************************************************
* A2B config data
*******************************************************************************
*/
 
#include <stdint.h>

#ifdef _MISRA_RULES
#pragma diag(suppress:misra_rule_8_7:""Memory regions used by the A2B stack are "");
#pragma diag(suppress:misra_rule_8_7:""statically allocated"")
#pragma diag(suppress:misra_rule_17_4:""Pointer arithmetic is used on a master "");
#pragma diag(suppress:misra_rule_17_4:""identifier representing an array base"")
#pragma diag(suppress:misra_rule_10_1:""Constants are defined as hex where a "");
#pragma diag(suppress:misra_rule_10_1:""bitfield is described"")
#endif        
";
            cFileHeader = cFileHeader + "/* file name:" + cFileName + " */\n";
            // The long date and long time are formatted with the current culture and joined by an
            // underscore.
            cFileHeader = cFileHeader + "/* Time stamp: " + (DateTime.Now.ToLongDateString()) + "_" + DateTime.Now.ToLongTimeString() + " */\n";
            // sVersion comes from the caller and is distinct from the sGUIVersion value on the
            // next line.
            cFileHeader = cFileHeader + "/* gui version: " + sVersion + " */\n";
            cFileHeader = cFileHeader + "/* SigmaStudioGUI version: " + A2B.NodeProperties.VersionInfo.sGUIVersion + " */\n";
            cFileHeader = cFileHeader + "/* A2B SW version: " + productVersionNum + " */\n";
            cFileHeader = cFileHeader + "/* A2B schema version: " + fileVersionNum + " */\n";
            cFileHeader = cFileHeader + "#include <app_A2B.h>\n";
            cFileHeader = cFileHeader + "#include <sys/platform.h>\n";

            // Fetch the Binary Archieve and C header for the master node
            AD2410.GetMasterNodeDataContent(
                                        nNode, 
                                        ref BinaryArchieveString, 
                                        ref CHeaderString,
                                        0,
                                        false,
                                        false,
                                        0,
                                        a2bInterface);

            // The output order is the fixed header, then the node's C header text, a newline, and
            // the binary archive text.
            string sString = cFileHeader;
            sString += CHeaderString;
            sString += "\n";
            sString += BinaryArchieveString;

            // With a null path nothing is written, but the method still returns true.
            if (cFileNameWithPath != null)
                System.IO.File.WriteAllText(cFileNameWithPath, sString);
            
            return true;

        }

	}
}
