/*
 * Builds one node's block of an exported XML configuration from a flat dictionary of string
 * parameters. The static method appends an a2b_bus_node element to the given root. Only when the
 * Node_Description entry equals "Master Node" does it fill that element with identity attributes
 * and six child groups, in this fixed order: Build, MasterNodeConfig, PowerConfig, PowerMode,
 * AdditionalConfig and NodeTypeConfig. Most group children are Value elements carrying one
 * attribute named after its dictionary key, so the stored strings are written verbatim. Some
 * entries are read only when another entry selects them, so the dictionary must hold every
 * unconditional key plus the conditional ones those selections need.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Analog.BaseLib.Cell;

using Northwoods.Go;
using Infragistics.Win.UltraWinExplorerBar;
using System.Xml;


namespace A2B
{
    /// <summary>
    /// Creates an AD241x master node cell.
    /// </summary>
    public partial class a2b_master_cell : BaseCell, IA2BCell
    {
        /// <summary>
        /// fill exported XML document structure
        /// </summary>

        public static void WriteMasterNCDtoXML(Dictionary<String, String> ExportNodeParam, String sVersion, ref XmlDocument xmlDoc, XmlNode root)
        {
            // The node element is created through xmlDoc, so root must belong to the same
            // document; XmlNode.AppendChild throws ArgumentException for a node created by a
            // different document.
            XmlElement nodeConfig = xmlDoc.CreateElement("a2b_bus_node");
            // The element is appended before the description check below, so for any other
            // description the root still gains an a2b_bus_node element with no attributes or
            // children.
            root.AppendChild(nodeConfig);//Save Master Node parameter

            // The comparison is ordinal and case-sensitive, so "master node" takes the empty path.
            // The Node_Description key must exist, or the Dictionary indexer throws
            // KeyNotFoundException before anything else is written.
            if (ExportNodeParam["Node_Description"] == "Master Node")
            {

                // The Version attribute on the node element comes from the sVersion argument. It
                // is separate from the dictionary's Version entry, which goes into the Build group
                // below.
                nodeConfig.SetAttribute("Version", sVersion);
                nodeConfig.SetAttribute("Node_Description", ExportNodeParam["Node_Description"]);
                nodeConfig.SetAttribute("Device_Name", ExportNodeParam["Device_Name"]);
                nodeConfig.SetAttribute("Node_Area", ExportNodeParam["Node_Area"]);
                // Node_Type is captured here and checked again near the end to decide whether
                // NodeTypeConfigParam2 is written.
                string Node_Type_value = ExportNodeParam["Node_Type"];
                nodeConfig.SetAttribute("Node_Type", ExportNodeParam["Node_Type"]);
                nodeConfig.SetAttribute("Node_Project", ExportNodeParam["Node_Project"]);
                //Add Build/build

                XmlElement build = xmlDoc.CreateElement("Build");
                // Appending each group right after creating it fixes document order. Groups appear
                // under the node in the order their AppendChild calls run, and each group's
                // children appear in the order they are appended.
                nodeConfig.AppendChild(build);

                // Inside Build, each Value element carries exactly one attribute. For example,
                // BoardVersion="B" (if the dictionary maps BoardVersion to "B") ends up as <Value
                // BoardVersion="B" />.
                XmlElement boardVersion = xmlDoc.CreateElement("Value");
                build.AppendChild(boardVersion);
                boardVersion.SetAttribute("BoardVersion", ExportNodeParam["BoardVersion"]);

                XmlElement siliconversion = xmlDoc.CreateElement("Value");
                build.AppendChild(siliconversion);
                // The Version attribute here comes from ExportNodeParam["Version"], not from
                // sVersion, so the node element and this Build child can hold different version
                // strings.
                siliconversion.SetAttribute("Version", ExportNodeParam["Version"]);

                XmlElement firmwareConfigVersion = xmlDoc.CreateElement("Value");
                build.AppendChild(firmwareConfigVersion);
                firmwareConfigVersion.SetAttribute("FirmwareConfigVersion", ExportNodeParam["FirmwareConfigVersion"]);

                XmlElement firmwarebootversion = xmlDoc.CreateElement("Value");
                build.AppendChild(firmwarebootversion);
                firmwarebootversion.SetAttribute("FirmwareBootVersion", ExportNodeParam["FirmwareBootVersion"]);

                // This child is named FirmwareMasterVersion rather than Value, and it carries an
                // attribute of the same name. A reader that looks only for Value elements under
                // Build would skip it.
                XmlElement firmwareMasterVersion = xmlDoc.CreateElement("FirmwareMasterVersion");
                build.AppendChild(firmwareMasterVersion);
                firmwareMasterVersion.SetAttribute("FirmwareMasterVersion", ExportNodeParam["FirmwareMasterVersion"]);
                

                // MasterNodeConfig holds discovery, timing and fault settings, followed by the
                // PD_* interrupt entries. Each is copied unchanged from the dictionary without
                // parsing or range checks.
                XmlElement masterNodeConfig = xmlDoc.CreateElement("MasterNodeConfig");
                nodeConfig.AppendChild(masterNodeConfig);

                // Every Value child below follows the same three steps: create, append, then set
                // one attribute. Adding a setting means repeating that pattern, and its key must
                // then always be present in the dictionary.
                XmlElement doDisc = xmlDoc.CreateElement("Value");
                masterNodeConfig.AppendChild(doDisc);
                doDisc.SetAttribute("doDisc", ExportNodeParam["doDisc"]);

                XmlElement FRAMEBLOCKSIZE_PER_CYCLE = xmlDoc.CreateElement("Value");
                masterNodeConfig.AppendChild(FRAMEBLOCKSIZE_PER_CYCLE);
                FRAMEBLOCKSIZE_PER_CYCLE.SetAttribute("FRAMEBLOCKSIZE_PER_CYCLE", ExportNodeParam["FRAMEBLOCKSIZE_PER_CYCLE"]);

                XmlElement neighDiscMaxWaitTime = xmlDoc.CreateElement("Value");
                masterNodeConfig.AppendChild(neighDiscMaxWaitTime);
                neighDiscMaxWaitTime.SetAttribute("neighDiscMaxWaitTime", ExportNodeParam["neighDiscMaxWaitTime"]);

                XmlElement subNetMasterActiveTime = xmlDoc.CreateElement("Value");
                masterNodeConfig.AppendChild(subNetMasterActiveTime);
                subNetMasterActiveTime.SetAttribute("subNetMasterActiveTime", ExportNodeParam["subNetMasterActiveTime"]);

                XmlElement maxFrameTime = xmlDoc.CreateElement("Value");
                masterNodeConfig.AppendChild(maxFrameTime);
                maxFrameTime.SetAttribute("maxFrameTime", ExportNodeParam["maxFrameTime"]);

                XmlElement suppressAutoDiscFault = xmlDoc.CreateElement("Value");
                masterNodeConfig.AppendChild(suppressAutoDiscFault);
                suppressAutoDiscFault.SetAttribute("suppressAutoDiscFault", ExportNodeParam["suppressAutoDiscFault"]);

                XmlElement driveFault = xmlDoc.CreateElement("Value");
                masterNodeConfig.AppendChild(driveFault);
                driveFault.SetAttribute("DriveFault", ExportNodeParam["DriveFault"]);

                // The PD_* entries are split across two groups. The first six go under
                // MasterNodeConfig, and the rest, starting with PD_MasterFrameUpdateIrq, go under
                // PowerConfig.
                XmlElement pd_PhyIrq = xmlDoc.CreateElement("Value");
                masterNodeConfig.AppendChild(pd_PhyIrq);
                pd_PhyIrq.SetAttribute("PD_PhyIrq", ExportNodeParam["PD_PhyIrq"]);

                XmlElement pd_i2sIrq = xmlDoc.CreateElement("Value");
                masterNodeConfig.AppendChild(pd_i2sIrq);
                pd_i2sIrq.SetAttribute("PD_I2sIrq", ExportNodeParam["PD_I2sIrq"]);

                XmlElement pd_vregIrq = xmlDoc.CreateElement("Value");
                masterNodeConfig.AppendChild(pd_vregIrq);
                pd_vregIrq.SetAttribute("PD_VregIrq", ExportNodeParam["PD_VregIrq"]);

                XmlElement pd_i2cIrq = xmlDoc.CreateElement("Value");
                masterNodeConfig.AppendChild(pd_i2cIrq);
                pd_i2cIrq.SetAttribute("PD_I2cIrq", ExportNodeParam["PD_I2cIrq"]);

                XmlElement pd_interruptIrq = xmlDoc.CreateElement("Value");
                masterNodeConfig.AppendChild(pd_interruptIrq);
                pd_interruptIrq.SetAttribute("PD_InterruptIrq", ExportNodeParam["PD_InterruptIrq"]);

                XmlElement pd_discIrq = xmlDoc.CreateElement("Value");
                masterNodeConfig.AppendChild(pd_discIrq);
                pd_discIrq.SetAttribute("PD_DiscIrq", ExportNodeParam["PD_DiscIrq"]);


                // PowerConfig is appended to the node element after MasterNodeConfig, so it
                // follows that group in the output.
                XmlElement powerConfig = xmlDoc.CreateElement("PowerConfig");
                nodeConfig.AppendChild(powerConfig);

                XmlElement pd_masterframeupdateirq = xmlDoc.CreateElement("Value");
                powerConfig.AppendChild(pd_masterframeupdateirq);
                pd_masterframeupdateirq.SetAttribute("PD_MasterFrameUpdateIrq", ExportNodeParam["PD_MasterFrameUpdateIrq"]);

                XmlElement pd_gpio = xmlDoc.CreateElement("Value");
                powerConfig.AppendChild(pd_gpio);
                pd_gpio.SetAttribute("PD_Gpio", ExportNodeParam["PD_Gpio"]);

                XmlElement pd_diagirq = xmlDoc.CreateElement("Value");
                powerConfig.AppendChild(pd_diagirq);
                pd_diagirq.SetAttribute("PD_DiagIrq", ExportNodeParam["PD_DiagIrq"]);

                XmlElement pd_crcIrq = xmlDoc.CreateElement("Value");
                powerConfig.AppendChild(pd_crcIrq);
                pd_crcIrq.SetAttribute("PD_CrcIrq", ExportNodeParam["PD_CrcIrq"]);

                XmlElement pd_headerCrcIrq = xmlDoc.CreateElement("Value");
                powerConfig.AppendChild(pd_headerCrcIrq);
                pd_headerCrcIrq.SetAttribute("PD_HeaderCrcIrq", ExportNodeParam["PD_HeaderCrcIrq"]);

                XmlElement pd_regAcsDoneIrq = xmlDoc.CreateElement("Value");
                powerConfig.AppendChild(pd_regAcsDoneIrq);
                pd_regAcsDoneIrq.SetAttribute("PD_RegAcsDoneIrq", ExportNodeParam["PD_RegAcsDoneIrq"]);

                XmlElement gpioIrq = xmlDoc.CreateElement("Value");
                powerConfig.AppendChild(gpioIrq);
                // GPIOIrq sits in PowerConfig among the PD_* entries, although its key has no PD_
                // prefix.
                gpioIrq.SetAttribute("GPIOIrq", ExportNodeParam["GPIOIrq"]);

                XmlElement pd_sleepStateFault = xmlDoc.CreateElement("Value");
                powerConfig.AppendChild(pd_sleepStateFault);
                pd_sleepStateFault.SetAttribute("PD_SleepStateFault", ExportNodeParam["PD_SleepStateFault"]);

                // PowerMode holds five Value children. The first four may gain extra attributes
                // depending on their own value, and the fifth never does.
                XmlElement powerMode = xmlDoc.CreateElement("PowerMode");
                nodeConfig.AppendChild(powerMode);

                // The mode string itself is always written first; any extra attributes chosen
                // below are added to this same Value element.
                XmlElement pwrMode = xmlDoc.CreateElement("Value");
                powerMode.AppendChild(pwrMode);
                pwrMode.SetAttribute("PWRMode", ExportNodeParam["PWRMode"]);

                // The extra attributes depend on the PWRMode value. "Fixed" adds FixedPWRMHz and
                // FixedPWRPct from the PowerModeFixedPWR* keys, and "External" adds
                // MasterClockLocked. Any other value, including a case variant such as "fixed",
                // adds neither, and the related keys are not read.
                if (ExportNodeParam["PWRMode"] == "Fixed")
                {
                    // The attribute names FixedPWRMHz and FixedPWRPct are shared by all four
                    // selectable entries in this group. Only the dictionary keys differ, each
                    // prefixed by its entry's name.
                    pwrMode.SetAttribute("FixedPWRMHz", ExportNodeParam["PowerModeFixedPWRMHz"]);

                    pwrMode.SetAttribute("FixedPWRPct", ExportNodeParam["PowerModeFixedPWRPct"]);
                }
                else if (ExportNodeParam["PWRMode"] == "External")
                {
                    // The dictionary key for the External case here is PowerModeMasterClockLocked.
                    // The three following entries instead use keys ending in External, yet still
                    // write the attribute name MasterClockLocked.
                    pwrMode.SetAttribute("MasterClockLocked", ExportNodeParam["PowerModeMasterClockLocked"]);
                }

                // MasterClockDivBy8 uses the same Fixed / External selection as PWRMode. Its extra
                // values come from MasterClockDivBy8FixedPWRMHz, MasterClockDivBy8FixedPWRPct or
                // MasterClockDivBy8External.
                XmlElement masterClockDivBy8 = xmlDoc.CreateElement("Value");
                powerMode.AppendChild(masterClockDivBy8);
                masterClockDivBy8.SetAttribute("MasterClockDivBy8", ExportNodeParam["MasterClockDivBy8"]);

                // With MasterClockDivBy8 set to "Fixed", the element gets three attributes:
                // MasterClockDivBy8, FixedPWRMHz and FixedPWRPct.
                if (ExportNodeParam["MasterClockDivBy8"] == "Fixed")
                {
                    masterClockDivBy8.SetAttribute("FixedPWRMHz", ExportNodeParam["MasterClockDivBy8FixedPWRMHz"]);

                    masterClockDivBy8.SetAttribute("FixedPWRPct", ExportNodeParam["MasterClockDivBy8FixedPWRPct"]);
                }
                else if (ExportNodeParam["MasterClockDivBy8"] == "External")
                {
                    // For "External" the attribute name stays MasterClockLocked, while the value
                    // is read from the MasterClockDivBy8External key.
                    masterClockDivBy8.SetAttribute("MasterClockLocked", ExportNodeParam["MasterClockDivBy8External"]);
                }

                // SlaveClockDivBy8 repeats the same selection with keys prefixed SlaveClockDivBy8.
                // Its External case also writes an attribute named MasterClockLocked.
                XmlElement slaveClockDivBy8 = xmlDoc.CreateElement("Value");
                powerMode.AppendChild(slaveClockDivBy8);
                slaveClockDivBy8.SetAttribute("SlaveClockDivBy8", ExportNodeParam["SlaveClockDivBy8"]);

                if (ExportNodeParam["SlaveClockDivBy8"] == "Fixed")
                {
                    slaveClockDivBy8.SetAttribute("FixedPWRMHz", ExportNodeParam["SlaveClockDivBy8FixedPWRMHz"]);

                    slaveClockDivBy8.SetAttribute("FixedPWRPct", ExportNodeParam["SlaveClockDivBy8FixedPWRPct"]);
                }
                else if (ExportNodeParam["SlaveClockDivBy8"] == "External")
                {
                    // The attribute name matches the other External branches, so readers
                    // distinguish these entries by the element's first attribute, not by this one.
                    slaveClockDivBy8.SetAttribute("MasterClockLocked", ExportNodeParam["SlaveClockDivBy8External"]);
                }

                // PowerModeParam4 is the last entry using the Fixed / External selection. Its
                // conditional keys are PowerModeParam4FixedPWRMHz, PowerModeParam4FixedPWRPct and
                // PowerModeParam4External.
                XmlElement powerModeParam4 = xmlDoc.CreateElement("Value");
                powerMode.AppendChild(powerModeParam4);
                powerModeParam4.SetAttribute("PowerModeParam4", ExportNodeParam["PowerModeParam4"]);

                if (ExportNodeParam["PowerModeParam4"] == "Fixed")
                {
                    powerModeParam4.SetAttribute("FixedPWRMHz", ExportNodeParam["PowerModeParam4FixedPWRMHz"]);

                    powerModeParam4.SetAttribute("FixedPWRPct", ExportNodeParam["PowerModeParam4FixedPWRPct"]);
                }
                else if (ExportNodeParam["PowerModeParam4"] == "External")
                {
                    // As in the two branches above, the External case reads a key ending in
                    // External and writes it under the MasterClockLocked attribute.
                    powerModeParam4.SetAttribute("MasterClockLocked", ExportNodeParam["PowerModeParam4External"]);
                }

                // PowerModeParam5 is written as a single attribute with no mode check, so no extra
                // keys are read for it.
                XmlElement powerModeParam5 = xmlDoc.CreateElement("Value");
                powerMode.AppendChild(powerModeParam5);
                powerModeParam5.SetAttribute("PowerModeParam5", ExportNodeParam["PowerModeParam5"]);

                // AdditionalConfig gets fourteen Value children, AdditionalConfigParam1 through
                // AdditionalConfigParam14, all written unconditionally and in numeric order.
                XmlElement additionalConfig = xmlDoc.CreateElement("AdditionalConfig");
                nodeConfig.AppendChild(additionalConfig);

                // Every one of the fourteen keys must be present. A missing one throws partway
                // through, leaving the earlier elements already attached to the document.
                XmlElement additionalParam1 = xmlDoc.CreateElement("Value");
                additionalConfig.AppendChild(additionalParam1);
                additionalParam1.SetAttribute("AdditionalConfigParam1", ExportNodeParam["AdditionalConfigParam1"]);

                XmlElement additionalParam2 = xmlDoc.CreateElement("Value");
                additionalConfig.AppendChild(additionalParam2);
                additionalParam2.SetAttribute("AdditionalConfigParam2", ExportNodeParam["AdditionalConfigParam2"]);

                XmlElement additionalParam3 = xmlDoc.CreateElement("Value");
                additionalConfig.AppendChild(additionalParam3);
                additionalParam3.SetAttribute("AdditionalConfigParam3", ExportNodeParam["AdditionalConfigParam3"]);

                XmlElement additionalParam4 = xmlDoc.CreateElement("Value");
                additionalConfig.AppendChild(additionalParam4);
                additionalParam4.SetAttribute("AdditionalConfigParam4", ExportNodeParam["AdditionalConfigParam4"]);

                XmlElement additionalParam5 = xmlDoc.CreateElement("Value");
                additionalConfig.AppendChild(additionalParam5);
                additionalParam5.SetAttribute("AdditionalConfigParam5", ExportNodeParam["AdditionalConfigParam5"]);

                XmlElement additionalParam6 = xmlDoc.CreateElement("Value");
                additionalConfig.AppendChild(additionalParam6);
                additionalParam6.SetAttribute("AdditionalConfigParam6", ExportNodeParam["AdditionalConfigParam6"]);

                XmlElement additionalParam7 = xmlDoc.CreateElement("Value");
                additionalConfig.AppendChild(additionalParam7);
                additionalParam7.SetAttribute("AdditionalConfigParam7", ExportNodeParam["AdditionalConfigParam7"]);

                XmlElement additionalParam8 = xmlDoc.CreateElement("Value");
                additionalConfig.AppendChild(additionalParam8);
                additionalParam8.SetAttribute("AdditionalConfigParam8", ExportNodeParam["AdditionalConfigParam8"]);

                XmlElement additionalParam9 = xmlDoc.CreateElement("Value");
                additionalConfig.AppendChild(additionalParam9);
                additionalParam9.SetAttribute("AdditionalConfigParam9", ExportNodeParam["AdditionalConfigParam9"]);

                XmlElement additionalParam10 = xmlDoc.CreateElement("Value");
                additionalConfig.AppendChild(additionalParam10);
                additionalParam10.SetAttribute("AdditionalConfigParam10", ExportNodeParam["AdditionalConfigParam10"]);

                XmlElement additionalParam11 = xmlDoc.CreateElement("Value");
                additionalConfig.AppendChild(additionalParam11);
                additionalParam11.SetAttribute("AdditionalConfigParam11", ExportNodeParam["AdditionalConfigParam11"]);

                XmlElement additionalParam12 = xmlDoc.CreateElement("Value");
                additionalConfig.AppendChild(additionalParam12);
                additionalParam12.SetAttribute("AdditionalConfigParam12", ExportNodeParam["AdditionalConfigParam12"]);

                XmlElement additionalParam13 = xmlDoc.CreateElement("Value");
                additionalConfig.AppendChild(additionalParam13);
                additionalParam13.SetAttribute("AdditionalConfigParam13", ExportNodeParam["AdditionalConfigParam13"]);

                XmlElement additionalParam14 = xmlDoc.CreateElement("Value");
                additionalConfig.AppendChild(additionalParam14);
                additionalParam14.SetAttribute("AdditionalConfigParam14", ExportNodeParam["AdditionalConfigParam14"]);

                // NodeTypeConfig is the last group. It holds NodeTypeConfigParam1 through
                // NodeTypeConfigParam8, with Param2 depending on the node type.
                XmlElement nodeTypeConfig = xmlDoc.CreateElement("NodeTypeConfig");
                nodeConfig.AppendChild(nodeTypeConfig);

                // Param1 is written first for every node type, so it always precedes any optional
                // Param2 element.
                XmlElement nodeTypeParam1 = xmlDoc.CreateElement("Value");
                nodeTypeConfig.AppendChild(nodeTypeParam1);
                nodeTypeParam1.SetAttribute("NodeTypeConfigParam1", ExportNodeParam["NodeTypeConfigParam1"]);

                // The check uses the Node_Type value captured earlier and is an exact,
                // case-sensitive match. For any other type, both the element and the
                // NodeTypeConfigParam2 lookup are skipped, so that key may be absent from the
                // dictionary.
                if (Node_Type_value == "SpecialNodeType")
                {
                    XmlElement nodeTypeParam2 = xmlDoc.CreateElement("Value");
                    nodeTypeConfig.AppendChild(nodeTypeParam2);
                    nodeTypeParam2.SetAttribute("NodeTypeConfigParam2", ExportNodeParam["NodeTypeConfigParam2"]);
                }

                // Param3 through Param8 are always written. When Param2 is skipped, the group
                // holds seven Value elements instead of eight, and positional readers must allow
                // for that gap.
                XmlElement nodeTypeParam3 = xmlDoc.CreateElement("Value");
                nodeTypeConfig.AppendChild(nodeTypeParam3);
                nodeTypeParam3.SetAttribute("NodeTypeConfigParam3", ExportNodeParam["NodeTypeConfigParam3"]);

                XmlElement nodeTypeParam4 = xmlDoc.CreateElement("Value");
                nodeTypeConfig.AppendChild(nodeTypeParam4);
                nodeTypeParam4.SetAttribute("NodeTypeConfigParam4", ExportNodeParam["NodeTypeConfigParam4"]);

                XmlElement nodeTypeParam5 = xmlDoc.CreateElement("Value");
                nodeTypeConfig.AppendChild(nodeTypeParam5);
                nodeTypeParam5.SetAttribute("NodeTypeConfigParam5", ExportNodeParam["NodeTypeConfigParam5"]);

                XmlElement nodeTypeParam6 = xmlDoc.CreateElement("Value");
                nodeTypeConfig.AppendChild(nodeTypeParam6);
                nodeTypeParam6.SetAttribute("NodeTypeConfigParam6", ExportNodeParam["NodeTypeConfigParam6"]);

                XmlElement nodeTypeParam7 = xmlDoc.CreateElement("Value");
                nodeTypeConfig.AppendChild(nodeTypeParam7);
                nodeTypeParam7.SetAttribute("NodeTypeConfigParam7", ExportNodeParam["NodeTypeConfigParam7"]);

                XmlElement nodeTypeParam8 = xmlDoc.CreateElement("Value");
                nodeTypeConfig.AppendChild(nodeTypeParam8);
                // This is the last element written, so a complete master node export ends with
                // NodeTypeConfigParam8 under NodeTypeConfig.
                nodeTypeParam8.SetAttribute("NodeTypeConfigParam8", ExportNodeParam["NodeTypeConfigParam8"]);
            }
        }
    }
}
