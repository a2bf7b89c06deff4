/*
 * Imports a 243x-series slave node's settings from an XML file into an ADI_A2B_NODE. It reads the
 * root element's attributes into both ExportNodeParam and the node, reads the remaining parameters
 * with ReadNCDFromXmlNode, and then writes them to the node with WriteSlaveToGraphNodes. Both
 * calls report problems through the shared exceptions string, which is cleared first and checked
 * after each call. Failures before the write return false; errors from the write are shown, but
 * the method still returns true.
 */
using System;
using Analog.BaseLib.Cell;
using Analog.Data;
using Analog.Logging;
using A2B;
using A2B.NodeProperties;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;


namespace A2B
{
    public partial class ad243x_slave_cell : ad242x_slave_cell
    {

        public override bool ImportSlaveConfigFile(string xmlfile, ref ADI_A2B_NODE nNode)
        {
            XmlDocument xmld = new XmlDocument();
            // Load sits outside the try, so a missing or malformed file throws to the caller
            // instead of showing a message.
            xmld.Load(xmlfile);

            string nIndex = null;
            try
            {
                CreateDictionary(ref ExportNodeParam);
                XmlNode nodearray = xmld.SelectSingleNode("RALDAREN_A2B_NODE");
                // Without the root element, all attribute reads are skipped and ReadNCDFromXmlNode
                // receives null. A missing required attribute throws a NullReferenceException,
                // which the outer catch turns into false.
                if (nodearray != null)
                {
                    // first look for what product is supposed to be selected
                    nIndex = nodearray.Attributes["ePartNum"].Value;
                    ExportNodeParam["ePartNum"] = nIndex;
                    // got the part part is available in the system
                    if (GraphUtility.GetGenFromPartString(nIndex) == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD243X_SERIES)
                    {
                        // Only parts from the AD243X generation are accepted here.
                        nNode.ePartNum = GraphUtility.GetPartFromString(nIndex);
                    }
                    else
                    {
                        SigmaMessageBox.Show("Product selection part unrecognized", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // update UI
                    ((adi_a2b_slave_Base_ctrl)this.controlarr[0]).UpdateSelectedIndexfromPartNum(nNode.ePartNum);

                    // fecth version number
                    nNode.sVersionNum = nodearray.Attributes["sVersionNum"].Value;
                    ExportNodeParam["sVersionNum"] = nNode.sVersionNum;

                    // track remove pwer setting
                    string nLocalPowered = nodearray.Attributes["bLocalPowered"].Value;
                    if (nLocalPowered != null)
                    {
                        // Only the exact string "YES" gives 1; "yes" or "NO" gives 0.
                        nNode.bLocalPowered = (nLocalPowered == "YES") ? (UInt16)1 : (UInt16)0;
                    }
                    // Non-numeric text or values above 65535 throw, and the method returns false.
                    nNode.nHighPwrSwitchCfg = Convert.ToUInt16(nodearray.Attributes["nHighPwrSwitchCfg"].Value);
                    // read the node name
                    try
                    {
                        nNode.NodeName = nodearray.Attributes["NodeName"].Value;
                    }
                    catch (NullReferenceException e)
                    {
                        // A missing NodeName is reported, but the import continues with the old
                        // name.
                        SigmaMessageBox.Show(e.ToString());
                    }
                }
                exceptions = "";
                ReadNCDFromXmlNode(ref  ExportNodeParam, nodearray);

                if(exceptions != "")
                {
                    SigmaMessageBox.Show(exceptions, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                WriteSlaveToGraphNodes(ExportNodeParam, ref nNode, false);

                // Write errors are shown, yet the method falls through to return true.
                if(exceptions != "")
                {
                    SigmaMessageBox.Show(exceptions, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception e)
            {
                SigmaMessageBox.Show(e.ToString());
                return false;
            }

            return true;
        }
    }
}
