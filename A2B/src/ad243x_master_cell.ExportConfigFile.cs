using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using A2B.NodeProperties;
using A2B.utility;
using Analog;
using Analog.BaseLib;
using Analog.BaseLib.Cell;
using Analog.Data;
using Analog.Logging;

namespace A2B
{
    /// <summary>
    /// Inheritance wrapper for AD243x-based A2B Master Cell.
    /// This class is necessary to keep style templates seperated per part number.
    /// </summary>
    public partial class ad243x_master_cell : ad242x_master_cell
    {
        /// <summary>
        /// Export Master Node Config file
        /// </summary>
        /// <param name="xmlFileName"></param>
        /// <param name="sVersion">XSD/Tool Version</param>
        /// <returns></returns>
        public override bool ExportMasterNodeConfigFile(string xmlFileName, string sVersion)
        {
            XmlTextWriter xmlTextWriter = null;
            try
            {
                string sAdiGuiVersion = "";
                string sAdiProductVer = "";
                string sAdiFileVer = "";
                sAdiGuiVersion = VersionInfo.sGUIVersion; //GUI version used to export the script
                // Both versions are read from this cell's own assembly file, not from the running
                // executable.
                sAdiProductVer = GraphUtility.GetProductVersion(this.GetType().Assembly.Location); //Tools version
                sAdiFileVer = GraphUtility.GetFileVersion(this.GetType().Assembly.Location); //Tool assembly file version

                ADI_A2B_MASTER_NCD ADINCD = new ADI_A2B_MASTER_NCD();
                List<string> OutputStrings = new List<string>();
                // This fills ExportNodeParam by reference, so it must run before
                // WriteMasterNCDtoXML reads it below.
                GetMasterNCD(ref ADINCD, nNode, ref ExportNodeParam, ref a2bInterface);

                OutputStrings.ToArray();


                // The writer only lays down a skeleton: the declaration plus an empty ADFormatFile
                // root. All real content is added later through the XmlDocument.
                xmlTextWriter = new XmlTextWriter(xmlFileName, System.Text.Encoding.UTF8);
                if (xmlTextWriter == null)
                {
                    SigmaMessageBox.Show("Could not write node config file");
                    return false;
                }
                xmlTextWriter.Formatting = Formatting.Indented;
                // Start the document with the xml processing instruction opening
                // tag and a version attribute.
                xmlTextWriter.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"UTF-8\"");
                xmlTextWriter.WriteStartElement("ADFormatFile");
                // Closing the writer ends the still-open root element and flushes the file. The
                // Load below needs that finished, well-formed file.
                xmlTextWriter.Close();

                //Load the XmlDocument object from the file just written
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(xmlFileName);

                // Get the root node ("ADFormatFile") of the document
                XmlNode xmlnode = xmldoc.DocumentElement;

                //Create the sub-node of the root node (xmlnode) in the XmlDocument "xmldoc"
                XmlElement xmlRootElementContainer = xmldoc.CreateElement("ADIGraphLayout");
                xmlnode.AppendChild(xmlRootElementContainer);


                //Add sub-node "ADIVersion" to "ADIGraphLayout"
                XmlElement xmlSubElement;
                // These three version elements record the GUI, product and assembly file versions
                // the export was made with, each as a Version attribute.
                xmlSubElement = xmldoc.CreateElement("ADIVersion");
                xmlRootElementContainer.AppendChild(xmlSubElement);
                xmlSubElement.SetAttribute("Version", sAdiGuiVersion);

                //Add sub-node "ADITools" to "ADIGraphLayout"
                xmlSubElement = xmldoc.CreateElement("ADITools");
                xmlRootElementContainer.AppendChild(xmlSubElement);
                xmlSubElement.SetAttribute("Version", sAdiProductVer);

                //Add sub-node "ADIToolsAssy" to "ADIGraphLayout"
                xmlSubElement = xmldoc.CreateElement("ADIToolsAssy");
                xmlRootElementContainer.AppendChild(xmlSubElement);
                xmlSubElement.SetAttribute("Version", sAdiFileVer);

                // The node configuration is written under the document root, beside ADIGraphLayout
                // rather than inside it.
                WriteMasterNCDtoXML(ExportNodeParam, sVersion, ref xmldoc, xmlnode);
                // The time stamp goes in before signing, so it is part of the signed document.
                // Nothing may change the document between SignXml and Save.
                XmlSign.TimeStamp(xmldoc, Document.Name);
                XmlSign.SignXml(xmldoc);
                xmldoc.Save(xmlFileName);
                return true;

            }
            catch (System.Exception ex)
            {
                // Any failure, including I/O, load or signing, shows the full exception text and
                // returns false. A partly written file may remain on disk.
                SigmaMessageBox.Show(ex.ToString());
                return false;
            }
            finally
            {
                if (xmlTextWriter != null)
                    xmlTextWriter.Close();
            }
        }
    }


}
