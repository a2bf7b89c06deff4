/*
 * Flattens a master node's configuration from an XML workspace into a string dictionary keyed by
 * attribute name. The one static method walks each child element under master_node. Depending on
 * the element's name, it copies attributes from the element itself, from its children, or from its
 * children and grandchildren into the caller's dictionary. All levels write to one flat key space,
 * so an attribute seen later overwrites an earlier value stored under the same name. Elements
 * whose names are not listed in the switch are skipped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using Analog.BaseLib.Cell;
using Analog.Data;
using Analog.Logging;

using A2B;
namespace A2B
{
    public partial class ad243x_master_cell : ad242x_master_cell
    {
        /// <summary>
        /// Fills ExportNodeParam in place and never clears it first, so keys absent from this XML
        /// keep whatever the caller already stored. xmlNode is the parent that holds the
        /// master_node elements.
        /// </summary>
        public static void ReadMasterNCDFromXmlNode(ref Dictionary<string, string> ExportNodeParam, XmlNode xmlNode)
        {
            // Only KeyNotFoundException is caught here. Any other exception from malformed input
            // goes to the caller, for instance an IndexOutOfRangeException from a short attribute
            // name in the range group.
            try
            {

                // SelectNodes with "master_node/*" matches the child elements of each direct
                // master_node child, so deeper elements are reached only through the nested loops below.
                foreach (XmlNode node in xmlNode.SelectNodes("master_node/*"))
                {
                    // The element name alone decides how deep attributes are read: the element
                    // itself, its children, or its children plus grandchildren.
                    switch (node.Name)
                    {
                        case "node_address":
                        case "node_slot":
                        case "node_number":
                        case "group_number":
                        case "Expected_device_id":
                        case "dac_fs":
                        case "vendor_id":
                        case "version":
                        case "sub_version":
                        case "mclkin_src":
                        case "pdmclk_src":
                        case "period":
                            // For range-capable elements, plain attributes keep their own name,
                            // while min, max and step are renamed so that each element's limits
                            // get distinct keys.
                            foreach (XmlAttribute attributeName in node.Attributes)
                            {
                                if (attributeName.Name == "min" || attributeName.Name == "max" || attributeName.Name == "step")
                                {
                                    char[] separator = new char[] { '_' };
                                    // The key prefix comes from the element's first attribute, not
                                    // the current one, and needs at least three
                                    // underscore-separated parts. For example, if the first
                                    // attribute is a_b_c_val, a max attribute is stored as
                                    // a_b_c_max. Parts beyond the third are dropped.
                                    string[] nameParts = node.Attributes[0].Name.Split(separator);
                                    ExportNodeParam[nameParts[0] + "_" + nameParts[1] + "_" + nameParts[2] + "_" + attributeName.Name] = attributeName.Value;
                                }
                                else
                                {
                                    ExportNodeParam[attributeName.Name] = attributeName.Value;
                                }
                            }
                            break;
                        // These elements keep their values directly on the element, so every
                        // attribute is copied under its own name with no renaming.
                        case "dly_dclk":
                        case "dis_accel":
                        case "ps":
                        case "i2c_mode":
                        case "adc_conv_time_ps":
                            foreach (XmlAttribute attributeName in node.Attributes)
                            {
                                ExportNodeParam[attributeName.Name] = attributeName.Value;
                            }
                            break;
                        // Cable diagnostics keep their settings on child elements. Each child's
                        // attributes are copied, and the cablediag element's own attributes are
                        // not read.
                        case "cablediag":
                            if (node.HasChildNodes)
                            {
                                // ChildNodes also includes text and comment nodes, whose
                                // Attributes property is null, so the inner foreach expects every
                                // child here to be an element.
                                for (int j = 0; j < node.ChildNodes.Count; j++)
                                {
                                    foreach (XmlAttribute attributeName in node.ChildNodes[j].Attributes)
                                    {
                                        ExportNodeParam[attributeName.Name] = attributeName.Value;

                                    }
                                }
                            }
                            break;
                        // Read the same way as the flag group above: element attributes only,
                        // stored under their own names.
                        case "numberslotsenabled":
                            foreach (XmlAttribute attributeName in node.Attributes)
                            {
                                ExportNodeParam[attributeName.Name] = attributeName.Value;
                            }
                            break;
                        case "xmit_profile":
                        case "xmit_routing_info":
                        case "recv_routing_info":
                        case "recv_profile_1":
                        case "recv_profile_2":
                        case "recv_profile_3":
                        case "vres_cfg":
                        case "CB_limit":
                        case "cableshortrr_min":
                        case "cableshortrr_max":
                        case "cablenominalrr_min":
                        case "cablenominalrr_max":
                        case "cablemaxrr_min":
                        case "cablemaxrr_max":
                        case "cableopenrr_min":
                        case "cableopenrr_max":
                        case "stallcablevalid_min":
                        case "stallcablevalid_max":
                        case "cablestallrr_min":
                        case "cablestallrr_max":
                        case "cableopenvalid_min":
                        case "cableopenvalid_max":
                        case "routing_info":
                        case "profile":
                        case "1024fs_300":
                        case "1024fs_250":
                        case "1024fs_192":
                        case "1024fs_176":
                        case "512fs_192":
                        case "512fs_176":
                        case "256fs_96":
                        case "256fs_88":
                        case "128fs_48":
                        case "128fs_44":
                            // Two levels are read: each child's attributes, then each
                            // grandchild's. The element's own attributes are ignored, and deeper
                            // descendants are never visited.
                            if (node.HasChildNodes)
                            {
                                for (int j = 0; j < node.ChildNodes.Count; j++)
                                {
                                    XmlNode childNode = node.ChildNodes[j];
                                    foreach (XmlAttribute attributeName in childNode.Attributes)
                                    {
                                        ExportNodeParam[attributeName.Name] = attributeName.Value;
                                    }

                                    // Grandchildren are optional; a child with no children
                                    // contributes only its own attributes.
                                    if(childNode.HasChildNodes)
                                    {
                                        for (int i = 0; i < childNode.ChildNodes.Count; i++)
                                        {
                                            foreach (XmlAttribute attributeName in childNode.ChildNodes[i].Attributes)
                                            {
                                                ExportNodeParam[attributeName.Name] = attributeName.Value;
                                            }
                                        }
                                    }
                                }


                            }
                            break;
                        // These configuration blocks carry everything as attributes on the
                        // element, so they are copied one level deep, like the flag group.
                        case "spiflash_config":
                        case "powermode_pinsharing":
                        case "powermode_pinsharing_timed_standby":
                        case "eeprom_config":
                        case "bist_config":
                        case "irqkernel_log":
                        case "dtxdrive":
                        case "misc_spiport_timing":
                            foreach (XmlAttribute attributeName in node.Attributes)
                            {
                                ExportNodeParam[attributeName.Name] = attributeName.Value;

                            }
                            break;

                        case "tdmphase":
                        case "discover_dacphase":
                        case "idac_xmitsrcb":
                        case "idac_recvsrcb":
                        case "transmitsource":
                        case "transmitterconfig":
                        case "hd_pipe":
                        case "peripheral_timestamp":
                        case "spiregacc_type":
                        case "cfg_regacc_type":
                        case "pio_int_cfg":
                        case "pio_ctl_cfg":
                            // Only one level of children is read here, as for cablediag.
                            // Attributes on grandchildren are not collected for these elements.
                            if (node.HasChildNodes)
                            {
                                for (int i = 0; i < node.ChildNodes.Count; i++)
                                {
                                    foreach (XmlAttribute attributeName in node.ChildNodes[i].Attributes)
                                    {
                                        ExportNodeParam[attributeName.Name] = attributeName.Value;
                                    }
                                }
                            }
                            break;
                        case "receiversource":
                        case "receiverconfig":
                        case "receiverslotformat":
                        case "receiversourceformat":
                        case "receiverport":
                        case "receiver":
                        case "pgformat":
                        case "pg_div_config":
                        case "pio_mask_edge":
                        case "pio_div_config":
                        case "suspend_ctl":
                        case "gpio_pullup":
                        case "icm_cfg":
                        case "gpio_config":
                        case "spkld_ctl":
                        case "abmisc":
                            // This is the same two-level walk as the routing and profile group. A
                            // grandchild attribute can overwrite a child attribute of the same
                            // name, because both land in one dictionary.
                            if (node.HasChildNodes) 
                            {
                                for (int i = 0; i < node.ChildNodes.Count; i++)
                                {
                                    XmlNode childNode = node.ChildNodes[i];
                                    foreach (XmlAttribute attributeName in childNode.Attributes)
                                    {
                                        ExportNodeParam[attributeName.Name] = attributeName.Value;

                                    }
                                    if (childNode.HasChildNodes)
                                    {
                                        for (int j = 0; j < childNode.ChildNodes.Count; j++)
                                        {
                                            foreach (XmlAttribute attributeName in childNode.ChildNodes[j].Attributes)
                                            {
                                                ExportNodeParam[attributeName.Name] = attributeName.Value;

                                            }
                                        }
                                    }
                                }
                            }
                            break;
                    } // switch
                }
            }
            catch(KeyNotFoundException ex)
            {
                // The exception text is appended to the fixed prefix. After the box closes, the
                // method returns with the entries already written, so the dictionary may be only
                // partly filled.
                SigmaMessageBox.Show("Failed to read workspace file due to Incompatible or corrupted workspace file." + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
