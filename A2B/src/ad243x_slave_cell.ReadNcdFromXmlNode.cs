/*
 * Flattens a node configuration XML element into a string-to-string dictionary of attribute names
 * and values. The single static method first walks the device elements under the channel numbered
 * 1. Depending on the element name, it copies attributes from the element itself or from its
 * children and grandchildren. It then reads the GPIO block under channel A and stores each pin's
 * attributes under an "A<index>_" prefix. Every write goes through the indexer, so a later
 * attribute with an existing name replaces the earlier value. GPIO problems are recorded in the
 * exceptions member rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;

using Analog.BaseLib.Cell;
using Analog.Data;

namespace A2B
{
    public partial class ad243x_slave_cell : ad242x_slave_cell
    {

        /// <summary>
        /// Entries are added to or overwritten in ExportNodeParam in place, so the caller sees the
        /// merged result in the same dictionary.
        /// </summary>
        public static void ReadNCDFromXmlNode(ref Dictionary<string, string> ExportNodeParam, XmlNode xmlNode)
        {
            try
            {
                // The union XPath returns the matching children of the chan element whose num
                // attribute is 1, in document order. When elements repeat or share attribute
                // names, the values from the later element win.
                foreach (XmlNode node in xmlNode.SelectNodes("child::chan[@num='1']/child::slave | child::chan[@num='1']/child::AD243x | child::chan[@num='1']/child::AD244x | child::chan[@num='1']/child::AD245x | child::chan[@num='1']/child::AD246x | child::chan[@num='1']/child::AD247x | child::chan[@num='1']/child::AD248x | child::chan[@num='1']/child::AD249x | child::chan[@num='1']/child::AD2410x | child::chan[@num='1']/child::AD2411x | child::chan[@num='1']/child::AD2412x | child::chan[@num='1']/child::AD2413x | child::chan[@num='1']/child::AD2414x | child::chan[@num='1']/child::AD2415x | child::chan[@num='1']/child::AD2416x | child::chan[@num='1']/child::AD2417x | child::chan[@num='1']/child::AD2418x | child::chan[@num='1']/child::AD2419x | child::chan[@num='1']/child::AD2420x"))
                {
                    switch (node.Name)
                    {
                        case "slave":
                            foreach (XmlAttribute attr in node.Attributes)
                            {
                                // These three attribute names get a prefix so they don't collide
                                // with plain keys; every other attribute of the slave element is
                                // stored under its own name.
                                if (attr.Name == "MPMP" || attr.Name == "TDM4MResponse" || attr.Name == "I2CBridge")
                                {
                                    char[] delimiter = { '_' };
                                    // The prefix comes from the element's first attribute, not the
                                    // current one: if that name is "a_b_c_d", the MPMP value is
                                    // stored as "a_b_c_MPMP". That first name needs at least three
                                    // underscore-separated parts, or indexing arrStr throws.
                                    string[] arrStr = node.Attributes[0].Name.Split(delimiter);
                                    ExportNodeParam[arrStr[0] + "_" + arrStr[1] + "_" + arrStr[2] + "_" + attr.Name] = attr.Value;
                                }
                                else
                                    ExportNodeParam[attr.Name] = attr.Value;
                            }
                            break;
                        case "Integrity":
                            foreach (XmlAttribute attr in node.Attributes)
                            {
                                ExportNodeParam[attr.Name] = attr.Value;
                            }
                            break;
                        case "Target":
                        case "AD2411x":
                        case "AD2412x":
                            if (!node.HasChildNodes)
                                break;

                            // Only the attributes of direct children are copied here; the
                            // element's own attributes are not.
                            for (int i = 0; i < node.ChildNodes.Count; i++)
                            {
                                foreach (XmlAttribute attr in node.ChildNodes[i].Attributes)
                                {
                                    ExportNodeParam[attr.Name] = attr.Value;
                                }
                            }
                            break;
                        case "GenericStaticResponder":
                            foreach (XmlAttribute attr in node.Attributes)
                            {
                                ExportNodeParam[attr.Name] = attr.Value;
                            }
                            break;
                        case "AD243x":
                        case "AD244x":
                        case "AD245x":
                        case "AD246x":
                        case "AD247x":
                        case "AD248x":
                        case "AD249x":
                        case "AD2410x":
                            // For these device elements the attributes of children and
                            // grandchildren land in one flat dictionary, so a grandchild
                            // overwrites a child's value of the same name.
                            if (node.HasChildNodes)
                            {
                                for (int i = 0; i < node.ChildNodes.Count; i++)
                                {
                                    XmlNode childNode = node.ChildNodes[i];

                                    foreach (XmlAttribute attr in childNode.Attributes)
                                    {
                                        ExportNodeParam[attr.Name] = attr.Value;
                                    }

                                    if (childNode.HasChildNodes)
                                    {
                                        for (int j = 0; j < childNode.ChildNodes.Count; j++)
                                        {
                                            foreach (XmlAttribute attr in childNode.ChildNodes[j].Attributes)
                                            {
                                                ExportNodeParam[attr.Name] = attr.Value;
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }

                // get GPIO data
                XmlNode gpioNode = xmlNode.SelectSingleNode("child::chan[@num='A']/child::GPIO");

                // Missing GPIO data is not thrown: the exceptions member gets a message and
                // processing carries on, so the method still returns normally.
                if (gpioNode != null)
                {
                    // ASize must exist on the GPIO element. Its first two characters are skipped
                    // and the rest is parsed as a decimal integer giving the pin count.
                    ExportNodeParam["ASize"] = gpioNode.Attributes["ASize"].Value;
                    //Read values from the element and store in the dictionary.
                    int aSize = Int32.Parse(ExportNodeParam["ASize"].Substring(2));
                    // With aSize 3, the code looks up A0_GPIOPin, A1_GPIOPin and A2_GPIOPin, and
                    // an attribute named mode on A1's SCont child is stored as "A1_mode".
                    for (int j = 0; j < aSize; j++)
                    {
                        XmlNode childNode = gpioNode.SelectSingleNode("child::A" + j.ToString() + "_GPIOPin");
                        if (childNode != null)
                        {
                            foreach (XmlNode chNode in childNode.SelectNodes("child::SCont"))
                            {
                                foreach (XmlAttribute attr in chNode.Attributes)
                                {
                                    ExportNodeParam["A" + j.ToString() + "_" + attr.Name] = attr.Value;
                                }
                            }
                        }
                        else
                            exceptions = "read ncd GPIO NULL error.";
                    }
                }
                else
                {
                    exceptions = "read ncd GPIO NULL error.";
                }
            }
            catch (KeyNotFoundException e)
            {
                // Only KeyNotFoundException is caught: it shows a warning box and returns, keeping
                // the entries already written, while any other exception reaches the caller.
                Analog.Logging.SigmaMessageBox.Show("In ReadNCD Dictinary:" + e.Message + ". Error occured during in Dictionary xml opertion, please contact support@vendor.example for more information.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

        }
    }
}
