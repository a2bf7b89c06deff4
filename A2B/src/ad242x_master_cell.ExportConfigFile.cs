/*
 * Exports the master node's configuration to an XML file in two passes. First an XmlTextWriter
 * creates the file with only a processing instruction and an empty root element. The file is then
 * reloaded into an XmlDocument, which gets a version block, the master NCD data, a timestamp and a
 * signature before being saved over the same path.
 */
using A2B.NodeProperties;
using A2B.utility;
using Analog.BaseLib.Cell;
using Analog.Data;
using Analog.Logging;
using System;
using System.Collections.Generic;
using static l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto;
using System.Xml;
using System.Text;

namespace A2B
{
    public partial class ad242x_master_cell : a2b_master_cell
    {

        #region Export master NCD file
        /// <summary>
        /// Overwrites xmlFileName and passes sVersion through to WriteMasterNCDtoXML; returns true
        /// only after the final save, and false on any exception.
        /// </summary>
        public override bool ExportMasterNodeConfigFile(string xmlFileName, string sVersion)
        {
            XmlTextWriter textWriter = null;
            try
            {
                string sGUIV = VersionInfo.sGUIVersion;
                string getEXEVersion = GraphUtility.GetProductVersion(qZdWvqGMnV(16712));
                string getDLLVersion = GraphUtility.GetFileVersion(qZdWvqGMnV(16740));
                NodeProperties.ADI_A2B_MASTER_NCD m_ncd = new NodeProperties.ADI_A2B_MASTER_NCD();
                List<string> streamErrors = new List<string>();

                // Fills ExportNodeParam from nNode; WriteMasterNCDtoXML reads it later, so this
                // call must come first.
                GetMasterNCD(ref m_ncd, nNode, ref ExportNodeParam);

                streamErrors.ToArray();

                // open the file
                textWriter = new XmlTextWriter(xmlFileName, Encoding.UTF8);

                if (textWriter == null)
                {
                    // display a message box indicating the error
                    SigmaMessageBox.Show(qZdWvqGMnV(16766));
                    return false;
                }

                textWriter.Formatting = Formatting.Indented;

                //<?xml version="1.0" encoding="UTF-8"?>
                textWriter.WriteProcessingInstruction(qZdWvqGMnV(1446), qZdWvqGMnV(1456));

                //<RALDAREN_A2B_NCD>
                textWriter.WriteStartElement(qZdWvqGMnV(16814));
                // Close ends the still-open root element and releases the file, so the Load below
                // can read a complete document.
                textWriter.Close();

                XmlDocument xmldoc = new XmlDocument();

                xmldoc.Load(xmlFileName);
                // The root written above; the version block and NCD data all hang under it.
                XmlNode rootNode = xmldoc.DocumentElement;

                // tag: #ncd_version
                XmlElement version = xmldoc.CreateElement(qZdWvqGMnV(1584));
                rootNode.AppendChild(version);

                // tag: RALDAREN_GUI_VERSION
                XmlElement GUIVer = xmldoc.CreateElement(qZdWvqGMnV(1612));
                version.AppendChild(GUIVer);
                // All three version elements carry their value under the same attribute name.
                GUIVer.SetAttribute(qZdWvqGMnV(1644), sGUIV);

                // tag: RALDAREN_VDSP_VERSION
                XmlElement VDSPVer = xmldoc.CreateElement(qZdWvqGMnV(1662));
                version.AppendChild(VDSPVer);
                VDSPVer.SetAttribute(qZdWvqGMnV(1644), getEXEVersion);

                // tag: RALDAREN_DLL_VERSION
                XmlElement DLLVer = xmldoc.CreateElement(qZdWvqGMnV(1704));
                version.AppendChild(DLLVer);
                DLLVer.SetAttribute(qZdWvqGMnV(1644), getDLLVersion);

                // Write Master NCD data
                WriteMasterNCDtoXML(ExportNodeParam, sVersion, ref xmldoc, rootNode);

                // Adding a timestamp and signing the xml doc at the end,prior to saving
                XmlSign.TimeStamp(xmldoc, Document.Name);
                // Timestamping and signing run after all content is added, so nothing else changes
                // the document before it is saved.
                XmlSign.SignXml(xmldoc);

                // Replaces the skeleton file written earlier with the full document.
                xmldoc.Save(xmlFileName);
                return true;
            }

            catch (Exception error)
            {
                SigmaMessageBox.Show(error.ToString());
                return false;
            }
            finally
            {
                // Releases the file if an exception occurred before the writer was closed above.
                if (textWriter != null)
                {
                    textWriter.Close();
                }
            }
        }
        #endregion //Export master NCD file
    }
}
