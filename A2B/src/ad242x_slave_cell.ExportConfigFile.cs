/*
 * Builds a signed XML configuration file for one slave node. An XmlTextWriter first writes a
 * skeleton file that holds only the root element. That file is then reloaded as an XmlDocument,
 * which gains a Version block and the node's register data. The document is timestamped, signed
 * and saved back over the same path.
 */
using System;
using System.Text;
using Analog.BaseLib.Cell;
using Analog.Data;
using System.Windows.Forms;
using System.Xml;
using Analog.Logging;
using A2B.NodeProperties;
using System.Xml.Serialization;
using A2B.utility;
using A2B.Properties;

namespace A2B
{
    public partial class ad242x_slave_cell : a2b_slave_cell
    {
        /// <summary>
        /// Returns true once the file is saved; on any exception it shows the exception text in a
        /// message box and returns false.
        /// </summary>
        public override bool ExportSlaveNodeConfigFile(string xmlfile, string sVersion)
        {
            NodeProperties.ADI_A2B_SLAVE_NCD sncd = new NodeProperties.ADI_A2B_SLAVE_NCD();
            XmlTextWriter writer = null;

            try
            {
                string sGUIVersion = "";
                string sLibVersion = "";
                string sXmlVersion = "";
                sGUIVersion = VersionInfo.sGUIVersion;
                // The library and XML version strings come from the two named assemblies and end
                // up as Version attributes in the Version block.
                sLibVersion = GraphUtility.GetProductVersion("ADI.A2B242x.A2BAnalyzer.dll");
                sXmlVersion = GraphUtility.GetFileVersion("ADI.A2B242x.A2BOrLib.dll");

                ////create main XML files
                writer = new XmlTextWriter(xmlfile, System.Text.Encoding.UTF8);
                if (writer == null)
                {
                    SigmaMessageBox.Show("Create XML Network file failed!");
                    return false;
                }

                writer.Formatting = System.Xml.Formatting.Indented;
                writer.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8'");
                writer.WriteStartElement("A2BNetwork_Configuration");
                // Closing the writer ends the open root element and releases the file, so that
                // doc.Load below can read it.
                writer.Close();

                //// get slave ncd register list.
                GetSlaveNCD(ref sncd, nNode, ref ExportNodeParam);


                // GetSlaveNCD must run before WriteSlaveNCDToXML, because ExportNodeParam, passed
                // by ref, is the data written there.
                System.Xml.XmlDocument doc = new XmlDocument();

                doc.Load(xmlfile);
                XmlNode objDocumentElement = doc.DocumentElement;

                XmlElement VersionElement = doc.CreateElement("Version");
                objDocumentElement.AppendChild(VersionElement);

                XmlElement GUIVersion = doc.CreateElement("GUI_Generated");
                VersionElement.AppendChild(GUIVersion);
                GUIVersion.SetAttribute("Version", sGUIVersion);

                XmlElement DLLVersion = doc.CreateElement("DLL_Version");
                VersionElement.AppendChild(DLLVersion);
                DLLVersion.SetAttribute("Version", sLibVersion);

                XmlElement XMLVersion = doc.CreateElement("XML_Version");
                VersionElement.AppendChild(XMLVersion);
                XMLVersion.SetAttribute("Version", sXmlVersion);

                WriteSlaveNCDToXML(ExportNodeParam, sVersion, ref doc, objDocumentElement);

                // The timestamp is added before SignXml runs, so it is already in the document
                // when signing takes place.
                XmlSign.TimeStamp(doc, Document.Name);
                XmlSign.SignXml(doc);

                // Saving overwrites the skeleton file at the same path.
                doc.Save(xmlfile);

                return true;
            }
            catch (Exception ex)
            {
                SigmaMessageBox.Show(ex.ToString());
                return false;
            }
            finally
            {
                if (writer != null) writer.Close();
            }

        }
    }
}
