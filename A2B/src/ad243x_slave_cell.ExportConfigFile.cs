/*
 * Exports one slave node's configuration as an XML file in two passes. An XmlTextWriter first
 * creates the file with only the XML declaration and an empty GraphMLROOT element. An XmlDocument
 * then reloads that file, appends a METADATA block of version values and the node parameters,
 * time-stamps and signs it, and saves it back to the same path. Any exception is shown in a
 * message box and reported to the caller as false.
 */
namespace A2B
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Xml;
    using A2B.NodeProperties;
    using Analog.Data;
    using Analog.BaseLib.Cell;
    using Analog.Logging;
    using Infragistics.Win.UltraWinExplorerBar;
    using Northwoods.Go;
    using Analog.BaseLib;
    using A2B.utility;

    public partial class ad243x_slave_cell : ad242x_slave_cell
    {
        #region Methods

        #region Public

        /// <summary>
        /// Function that export node network config to legacy XML file format
        /// </summary>
        public override bool ExportSlaveNodeConfigFile(string xmlfile, string sVersion)
        {
            ADI_A2B_SLAVE_NCD theSlaveNCD = new ADI_A2B_SLAVE_NCD();
            List<String> ncd = new List<String>();
            XmlTextWriter w = null;

            try
            {
                String strGUIVersion = "";
                String strSDKVersion = "";
                String strAPIVersion = "";

                strGUIVersion = VersionInfo.sGUIVersion;
                strSDKVersion = GraphUtility.GetProductVersion("CyUSB.dll");
                strAPIVersion = GraphUtility.GetFileVersion("A2BAnalyzer.dll");

                // Creates or overwrites the target file; the version strings above are gathered
                // before any file work starts.
                w = new XmlTextWriter(xmlfile, System.Text.Encoding.UTF8);
                if (w == null)
                {
                    SigmaMessageBox.Show("Failed to open XML file to write, please check if the file has read only attribute or working directory is correct.");
                    return false;
                }
                w.Formatting = Formatting.Indented;
                w.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8'");
                w.WriteStartElement("GraphMLROOT");
                // Closing writes the end of the still-open GraphMLROOT element and releases the
                // file, so the root is complete and doc.Load below can read it.
                w.Close();

                // ExportNodeParam is passed by ref for this.nNode and later handed to
                // WriteSlaveNCDToXML, so this call must come first.
                GetSlaveNCD(ref theSlaveNCD, this.nNode, ref ExportNodeParam);
                ncd.ToArray();

                XmlDocument doc = new XmlDocument();
                doc.Load(xmlfile);

                XmlNode root = doc.DocumentElement;
                // METADATA gets three children in the order UI, SDK, API, each carrying its
                // version string in a value attribute.
                XmlElement metadata = doc.CreateElement("METADATA");
                root.AppendChild(metadata);

                XmlElement uiversion = doc.CreateElement("UI_Version");
                metadata.AppendChild(uiversion);
                uiversion.SetAttribute("value", strGUIVersion);

                XmlElement sdkversion = doc.CreateElement("SDK_Version");
                metadata.AppendChild(sdkversion);
                sdkversion.SetAttribute("value", strSDKVersion);

                XmlElement apiversion = doc.CreateElement("API_Version");
                metadata.AppendChild(apiversion);
                apiversion.SetAttribute("value", strAPIVersion);
                WriteSlaveNCDToXML(ExportNodeParam, sVersion, ref doc, root);

                // Time-stamp and sign the file
                XmlSign.TimeStamp(doc, this.Document.Name);
                XmlSign.SignXml(doc);
                doc.Save(xmlfile);
                return true;
            }
            catch (Exception e)
            {
                // Shows the full exception text; the finally block still closes the writer if it
                // was created.
                SigmaMessageBox.Show(e.ToString());
                return false;
            }
            finally
            {
                if (w != null)
                    w.Close();
            }
        }

        #endregion

        #endregion
    }
}
