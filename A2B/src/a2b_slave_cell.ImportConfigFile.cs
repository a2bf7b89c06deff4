/*
 * Imports a slave node's configuration from an XML file into the node passed by reference and into
 * the cell's shared ExportNodeParam dictionary. It first scans for the schema element, checks its
 * version, maps its part number to the part number enum, updates the first control's dropdown, and
 * reads power, version and name. The same reader then goes to ExtractSlaveNodeDataFrmXml to fill
 * the dictionary, and WriteSlaveToGraphNodes copies the dictionary into the node. Both report
 * problems through the shared exceptions string, and errors are shown in a message box.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Xml.Serialization;
using System.Windows.Forms;

using System.Xml;
using A2B;
using Analog.Data;
using A2B.NodeProperties;
using static A2B.SlaveNodeFileTags;
using System.Linq;


#region RALDAREN Namespaces.
using Analog.BaseLib.Cell;
using Analog.Data;
using Analog.Logging;
using SigmaStudioFW;
using Microsoft.Win32;
using System.Security.Cryptography;
#endregion // RALDAREN Namespaces

namespace A2B
{
    #region AD241x Slave
    /// <summary>
    /// Slave Cell for AD241x family that supports AD2410, AD2401, AD2402, and AD2403
    /// </summary>
    public partial class a2b_slave_cell : BaseCell, IA2BCell
    {
        #region Slave
        /// <summary>
        /// ImportSlaveConfigFile function to import A2B Slave's configuration file
        /// </summary>
        /// <param name="xmlfile">string type for passing the file name for importing configuration data</param>
        /// <param name="nNode">RALDAREN_A2B_NODE type to refer the configuration data </param>
        /// <returns>return status after validation. TRUE if correct </returns>
        public virtual bool ImportSlaveConfigFile(String xmlfile, ref ADI_A2B_NODE nNode)
        {
            List<string> strErr = new List<string>();
            XmlTextReader textRead = new XmlTextReader(xmlfile);
            // With a null resolver the reader does not fetch external DTDs or entities named in
            // the file.
            textRead.XmlResolver = null;

            try
            {
                // The dictionary is prepared before reading so the part number can be stored in it
                // as soon as it is found.
                CreateDictionary(ref ExportNodeParam);
                while (textRead.Read())
                {
                    // If the reader stopped on an attribute, this returns it to the owning element
                    // so Name and NodeType describe the element.
                    textRead.MoveToElement();

                    // Only the first schema element is handled; the loop breaks after it, leaving
                    // the reader there so extraction continues from that point.
                    if ((textRead.Name == XML_SCHEMA) && (textRead.NodeType == XmlNodeType.Element))
                    {
                        // A missing version attribute returns null, which also fails this check.
                        if (textRead.GetAttribute(XML_SCHEMA_ATTRIBUTE) != XML_SCHEMA_VER)
                        {
                            Analog.Logging.SigmaMessageBox.Show("Incorrect XML Schema", "Import", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        string partnumber = textRead.GetAttribute(XML_PART_NUM);
                        ExportNodeParam[XML_PART_NUM] = partnumber;

                        //Update the control part number dropdown list based on the import file
                        if (partnumber == "AD2410")
                            nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410;
                        else if (partnumber == "AD2401")
                            nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2401;
                        else if (partnumber == "AD2402")
                            nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2402;
                        else if (partnumber == "AD2403")
                            nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403;
                        else
                        {
                            // Any other value, including a missing attribute, rejects the file
                            // before the dropdown is touched.
                            Analog.Logging.SigmaMessageBox.Show("Incorrect selection of part number in the configurator", "Import", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        ((adi_a2b_slave_Base_ctrl)this.controlarr[0]).UpdateSelectedIndexfromPartNum(nNode.ePartNum);


                        // A missing attribute leaves bLocalPowered unchanged; any value other than
                        // exactly "true" gives 0, so "True" gives 0.
                        if (textRead.GetAttribute(XML_IS_POWERED) != null)
                        {
                            string powered = textRead.GetAttribute(XML_IS_POWERED);
                            if (powered == "true")
                                nNode.bLocalPowered = 1;
                            else
                                nNode.bLocalPowered = 0;
                        }

                        // The version is always assigned and becomes null when absent, unlike
                        // NodeName, which keeps its earlier value.
                        nNode.sVersionNum = textRead.GetAttribute(XML_VERSION_NUM);
                        if (textRead.GetAttribute(XML_NODE_NAME) != null)
                        {
                            nNode.NodeName = textRead.GetAttribute(XML_NODE_NAME);
                        }

                        break;
                    }


                }
                // EOF here means the loop ran out without finding the schema element.
                if (textRead.EOF)
                {
                    Analog.Logging.SigmaMessageBox.Show("Incorrect XML Schema", "Import", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // Cleared so only messages from this import are checked afterwards.
                exceptions = "";
                ExtractSlaveNodeDataFrmXml(ref ExportNodeParam, ref textRead);

                if (exceptions != "")
                {
                    Analog.Logging.SigmaMessageBox.Show(exceptions, "Import A2B", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }



                strErr.ToArray();

                WriteSlaveToGraphNodes(ExportNodeParam, ref nNode, false);

                // Errors from writing to the node are shown, but the method still returns true.
                if (exceptions != "")
                {
                    Analog.Logging.SigmaMessageBox.Show(exceptions, "Import A2B", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (Exception e)
            {
                // Any exception, such as a missing file or malformed XML, is shown in full and the
                // import returns false.
                Analog.Logging.SigmaMessageBox.Show(e.ToString());
                return false;
            }
            finally
            {
                // The finally block closes the reader on every path, including the early returns.
                if (textRead != null)
                {
                    textRead.Close();
                }
            }
            return true;
        }
        #endregion

    }

    #endregion

}
