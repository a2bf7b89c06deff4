/*
 * Turns a flat dictionary of master-node settings into a nested XML subtree: a NODE_CONFIGURATION
 * element built with the caller's XmlDocument and appended under the caller's root node. The
 * single static method reads each value by a fixed key name and writes it as an attribute, mostly
 * one attribute per REGISTER_CONFIG or MONITOR_CONFIG child. These children are grouped into
 * section elements that are appended in a fixed order. Loops build repeated key names and element
 * names from an index, and two counts read from the dictionary set how many slave and configured
 * entries are written. The method keeps no state between calls, so each call appends another
 * NODE_CONFIGURATION, and saving or returning the document is left to the caller.
 */
using Analog.BaseLib.Cell;
using A2B;
using System.Windows.Forms;
using Analog.Data;
using System.Xml;
using System.Collections.Generic;
using System;



namespace A2B
{
	public partial class ad242x_master_cell : a2b_master_cell
	{
       

        /// <summary>
        /// Copies entries from ExportNodeParam into a NODE_CONFIGURATION element under root. Each
        /// value is written as its own text, unchanged. Every key read on the chosen branch must
        /// exist, because the indexer throws KeyNotFoundException on a missing key. The set of keys
        /// needed depends on Monitor_Mode, the Part name and each interrupt's mode.
        /// </summary>
        public static void WriteMasterNCDtoXML(Dictionary<string, string> ExportNodeParam, string sVersion, ref XmlDocument xmlDoc, XmlNode root)
        {
            // NODE_CONFIGURATION is appended to root before any dictionary lookup. If a later
            // lookup throws, root keeps a partly filled element.
            XmlElement NCD = xmlDoc.CreateElement("NODE_CONFIGURATION");
            // xmlDoc must be the document that owns root, because XmlNode.AppendChild throws
            // ArgumentException when the child was created by a different document. xmlDoc is
            // passed by ref but is never reassigned here, so the caller's reference is unchanged.
            root.AppendChild(NCD);
            // The whole body is written only when Node_Role is exactly "Master", case-sensitive.
            // Any other role still leaves an empty NODE_CONFIGURATION element appended to root. A
            // missing Node_Role key throws before anything else is written.
            if (ExportNodeParam["Node_Role"] == "Master")
            {
                // Attributes are emitted in call order, so NODE_CONFIGURATION carries version,
                // Node_Role, Command_Passthrough_Mode, Drive_Bus_on_Power_Down, Part and
                // Transceivers_Found in that sequence.
                NCD.SetAttribute("version", sVersion);
                // Inside this branch the value is always the literal "Master", because the if
                // condition has just compared it.
                NCD.SetAttribute("Node_Role", ExportNodeParam["Node_Role"]);
                // This is the master's own value. Each SLAVE_NODE and CONFIGURED_NODE below writes
                // an attribute with the same name, taken from its own prefixed key.
                NCD.SetAttribute("Command_Passthrough_Mode", ExportNodeParam["Command_Passthrough_Mode"]);
                NCD.SetAttribute("Drive_Bus_on_Power_Down", ExportNodeParam["Drive_Bus_on_Power_Down"]);
                // The part name is kept here for the part-specific blocks below. Comparisons
                // against it are exact and case-sensitive.
                string sPartName = ExportNodeParam["Part"];
                // Reads the same key a second time, so this attribute always equals sPartName.
                NCD.SetAttribute("Part", ExportNodeParam["Part"]);
                NCD.SetAttribute("Transceivers_Found", ExportNodeParam["Transceivers_Found"]);
                // DEVICE_SETTINGS is the first section under NODE_CONFIGURATION. Its children are
                // four REGISTER_CONFIG elements followed by one SYSTEM_CONFIG, and each holds
                // exactly one attribute.
                XmlElement settings = xmlDoc.CreateElement("DEVICE_SETTINGS");
                NCD.AppendChild(settings);
                // Local variable names such as ICFG01 and SSTAT0 never reach the output. Only the
                // element name REGISTER_CONFIG and the attribute name are written.
                XmlElement ICFG01 = xmlDoc.CreateElement("REGISTER_CONFIG");
                settings.AppendChild(ICFG01);
                // Interrupt_Duration is a single device-level attribute, separate from the
                // per-mask Level_Duration attributes written under INTERRUPT_MASK.
                ICFG01.SetAttribute("Interrupt_Duration", ExportNodeParam["Interrupt_Duration"]);
                XmlElement VERSION = xmlDoc.CreateElement("REGISTER_CONFIG");
                settings.AppendChild(VERSION);
                // The "version" attribute here comes from the dictionary, not from sVersion. The
                // two can differ.
                VERSION.SetAttribute("version", ExportNodeParam["version"]);
                XmlElement SSTAT0 = xmlDoc.CreateElement("REGISTER_CONFIG");
                settings.AppendChild(SSTAT0);
                SSTAT0.SetAttribute("NCDSizeLimit", ExportNodeParam["NCDSizeLimit"]);
                XmlElement SSTAT1 = xmlDoc.CreateElement("REGISTER_CONFIG");
                settings.AppendChild(SSTAT1);
                SSTAT1.SetAttribute("NoNodeBitReserved", ExportNodeParam["NoNodeBitReserved"]);
                // SYSTEM_CONFIG has a different element name from its siblings but follows the
                // same one-attribute pattern.
                XmlElement SYSCFG = xmlDoc.CreateElement("SYSTEM_CONFIG");
                settings.AppendChild(SYSCFG);
                SYSCFG.SetAttribute("I2S_TDM_Slots", ExportNodeParam["I2S_TDM_Slots"]);
                // MONITOR_SETTINGS is appended before the branch runs, and every path below adds
                // at least one MONITOR_CONFIG child, so it never ends up empty.
                XmlElement monitor = xmlDoc.CreateElement("MONITOR_SETTINGS");
                NCD.AppendChild(monitor);
                // When forward/return ack is "Disabled", only that flag is written, and
                // Monitor_Interval is left out too. No other monitor key is read in that case, so
                // they need not exist.
                if (ExportNodeParam["FORWARD_RETURN_ACK_ENABLE"] == "Disabled")
                {
                    // The key is read again rather than written as a literal, although on this
                    // branch its value is always "Disabled".
                    XmlElement VEND = xmlDoc.CreateElement("MONITOR_CONFIG");
                    monitor.AppendChild(VEND);
                    VEND.SetAttribute("FORWARD_RETURN_ACK_ENABLE", ExportNodeParam["FORWARD_RETURN_ACK_ENABLE"]);
                }
                else
                {
                    // Any value other than "Disabled" counts as enabled. An unmatched Monitor_Mode
                    // writes no mode block and still falls through to Monitor_Interval below.
                    if (ExportNodeParam["Monitor_Mode"] == "Mode_1")
                    {
                        // Mode_1 yields nine MONITOR_CONFIG children once Monitor_Interval is
                        // added: the ack flag, the mode, then UNDERVOLTAGE_STATUS,
                        // OVERVOLTAGE_STATUS, LOW_SIDE_OVERCURRENT, HIGH_SIDE_OVERCURRENT,
                        // THERMAL_STATUS and BUS_FAULT_STATUS, in that order.
                        XmlElement VEND = xmlDoc.CreateElement("MONITOR_CONFIG");
                        monitor.AppendChild(VEND);
                        VEND.SetAttribute("FORWARD_RETURN_ACK_ENABLE", ExportNodeParam["FORWARD_RETURN_ACK_ENABLE"]);
                        XmlElement MODE = xmlDoc.CreateElement("MONITOR_CONFIG");
                        monitor.AppendChild(MODE);
                        MODE.SetAttribute("Monitor_Mode", ExportNodeParam["Monitor_Mode"]);
                        XmlElement UV_STATUS = xmlDoc.CreateElement("MONITOR_CONFIG");
                        monitor.AppendChild(UV_STATUS);
                        // UNDERVOLTAGE_STATUS is read only on this Mode_1 branch, so other modes
                        // do not need the key.
                        UV_STATUS.SetAttribute("UNDERVOLTAGE_STATUS", ExportNodeParam["UNDERVOLTAGE_STATUS"]);
                        XmlElement OV_STATUS = xmlDoc.CreateElement("MONITOR_CONFIG");
                        monitor.AppendChild(OV_STATUS);
                        OV_STATUS.SetAttribute("OVERVOLTAGE_STATUS", ExportNodeParam["OVERVOLTAGE_STATUS"]);
                        XmlElement LS_OC_ERROR = xmlDoc.CreateElement("MONITOR_CONFIG");
                        monitor.AppendChild(LS_OC_ERROR);
                        LS_OC_ERROR.SetAttribute("LOW_SIDE_OVERCURRENT", ExportNodeParam["LOW_SIDE_OVERCURRENT"]);
                        XmlElement HS_OC_ERROR = xmlDoc.CreateElement("MONITOR_CONFIG");
                        monitor.AppendChild(HS_OC_ERROR);
                        HS_OC_ERROR.SetAttribute("HIGH_SIDE_OVERCURRENT", ExportNodeParam["HIGH_SIDE_OVERCURRENT"]);
                        XmlElement THERMAL = xmlDoc.CreateElement("MONITOR_CONFIG");
                        monitor.AppendChild(THERMAL);
                        // THERMAL_STATUS and BUS_FAULT_STATUS are also read only in Mode_1.
                        THERMAL.SetAttribute("THERMAL_STATUS", ExportNodeParam["THERMAL_STATUS"]);
                        XmlElement BUS_FAULT = xmlDoc.CreateElement("MONITOR_CONFIG");
                        monitor.AppendChild(BUS_FAULT);
                        BUS_FAULT.SetAttribute("BUS_FAULT_STATUS", ExportNodeParam["BUS_FAULT_STATUS"]);
                    }
                    else if (ExportNodeParam["Monitor_Mode"] == "Mode_2")
                    {
                        // Mode_2 reads none of the status keys used by Mode_1 and Mode_3, so those
                        // keys may be absent. It writes four children, counting Monitor_Interval.
                        XmlElement VEND = xmlDoc.CreateElement("MONITOR_CONFIG");
                        monitor.AppendChild(VEND);
                        VEND.SetAttribute("FORWARD_RETURN_ACK_ENABLE", ExportNodeParam["FORWARD_RETURN_ACK_ENABLE"]);
                        XmlElement MODE = xmlDoc.CreateElement("MONITOR_CONFIG");
                        monitor.AppendChild(MODE);
                        MODE.SetAttribute("Monitor_Mode", ExportNodeParam["Monitor_Mode"]);
                        // All eight per-slot monitor values go on one element as the attributes
                        // Slot0_Monitor through Slot7_Monitor, so keys Slot0_Monitor to
                        // Slot7_Monitor must exist.
                        XmlElement SLOT_MONITOR = xmlDoc.CreateElement("MONITOR_CONFIG");
                        monitor.AppendChild(SLOT_MONITOR);
                        // iSlot runs from 0 to 7, so with iSlot = 3 the key read and the attribute
                        // written are both Slot3_Monitor. The count of eight is fixed and does not
                        // depend on any dictionary value.
                        for (int iSlot = 0; iSlot < 8; iSlot++)
                        {
                            SLOT_MONITOR.SetAttribute("Slot" + iSlot + "_Monitor", ExportNodeParam["Slot" + iSlot + "_Monitor"]);
                        }
                    }
                    else if (ExportNodeParam["Monitor_Mode"] == "Mode_3")
                    {
                        // Mode_3 writes seven children, counting Monitor_Interval. Unlike Mode_1,
                        // it reads no UNDERVOLTAGE_STATUS, THERMAL_STATUS or BUS_FAULT_STATUS key.
                        XmlElement VEND = xmlDoc.CreateElement("MONITOR_CONFIG");
                        monitor.AppendChild(VEND);
                        VEND.SetAttribute("FORWARD_RETURN_ACK_ENABLE", ExportNodeParam["FORWARD_RETURN_ACK_ENABLE"]);
                        XmlElement MODE = xmlDoc.CreateElement("MONITOR_CONFIG");
                        monitor.AppendChild(MODE);
                        MODE.SetAttribute("Monitor_Mode", ExportNodeParam["Monitor_Mode"]);
                        XmlElement THRESHOLD = xmlDoc.CreateElement("MONITOR_CONFIG");
                        monitor.AppendChild(THRESHOLD);
                        // The dictionary key is Monitor_Threshold, but the attribute is written as
                        // Threshold.
                        THRESHOLD.SetAttribute("Threshold", ExportNodeParam["Monitor_Threshold"]);
                        XmlElement OV_STATUS = xmlDoc.CreateElement("MONITOR_CONFIG");
                        monitor.AppendChild(OV_STATUS);
                        // OVERVOLTAGE_STATUS and the two overcurrent values use the same keys and
                        // attribute names as in Mode_1, so a reader finds identical attributes for
                        // them in both modes.
                        OV_STATUS.SetAttribute("OVERVOLTAGE_STATUS", ExportNodeParam["OVERVOLTAGE_STATUS"]);
                        XmlElement LS_OC_ERROR = xmlDoc.CreateElement("MONITOR_CONFIG");
                        monitor.AppendChild(LS_OC_ERROR);
                        LS_OC_ERROR.SetAttribute("LOW_SIDE_OVERCURRENT", ExportNodeParam["LOW_SIDE_OVERCURRENT"]);
                        XmlElement HS_OC_ERROR = xmlDoc.CreateElement("MONITOR_CONFIG");
                        monitor.AppendChild(HS_OC_ERROR);
                        HS_OC_ERROR.SetAttribute("HIGH_SIDE_OVERCURRENT", ExportNodeParam["HIGH_SIDE_OVERCURRENT"]);
                    }
                    // Written for every enabled mode, including an unrecognised Monitor_Mode.
                    XmlElement INTERVAL = xmlDoc.CreateElement("MONITOR_CONFIG");
                    monitor.AppendChild(INTERVAL);
                    // Because it is appended after the mode block, Monitor_Interval is always the
                    // last MONITOR_CONFIG child on the enabled path.
                    INTERVAL.SetAttribute("Monitor_Interval", ExportNodeParam["Monitor_Interval"]);
                }
                // The remaining sections are written whatever the monitor settings were.
                XmlElement bcdnstat = xmlDoc.CreateElement("FOUND_SLAVENODES");
                // FOUND_SLAVENODES follows MONITOR_SETTINGS under NODE_CONFIGURATION and gathers
                // the status flags, with the nested INTERRUPT_SOURCE group as its last child.
                NCD.AppendChild(bcdnstat);
                XmlElement sfist_height = xmlDoc.CreateElement("REGISTER_CONFIG");
                bcdnstat.AppendChild(sfist_height);
                // Each status value is copied as text, with no check or conversion, so whatever
                // string the dictionary holds appears unchanged in the attribute.
                sfist_height.SetAttribute("ABTSFIST", ExportNodeParam["ABTSFIST"]);
                XmlElement abthswm = xmlDoc.CreateElement("REGISTER_CONFIG");
                bcdnstat.AppendChild(abthswm);
                abthswm.SetAttribute("ABTHWSM", ExportNodeParam["ABTHWSM"]);
                XmlElement abtswsm = xmlDoc.CreateElement("REGISTER_CONFIG");
                bcdnstat.AppendChild(abtswsm);
                abtswsm.SetAttribute("ABTSWSM", ExportNodeParam["ABTSWSM"]);
                XmlElement MASTER_BUSSTAT = xmlDoc.CreateElement("REGISTER_CONFIG");
                bcdnstat.AppendChild(MASTER_BUSSTAT);
                // SLAVE_MODE_ACTIVE and MASTER_MODE_ACTIVE are copied separately, each from its
                // own key, into two separate elements.
                MASTER_BUSSTAT.SetAttribute("SLAVE_MODE_ACTIVE", ExportNodeParam["SLAVE_MODE_ACTIVE"]);
                XmlElement MASTER_MODE_AM = xmlDoc.CreateElement("REGISTER_CONFIG");
                bcdnstat.AppendChild(MASTER_MODE_AM);
                MASTER_MODE_AM.SetAttribute("MASTER_MODE_ACTIVE", ExportNodeParam["MASTER_MODE_ACTIVE"]);
                // Extended_Status is read and written only for AD2421 and ADAU2450. For other
                // parts the key need not exist.
                if (sPartName == "AD2421" || sPartName == "ADAU2450")
                {
                    // When present, Extended_Status sits between MASTER_MODE_ACTIVE and
                    // I2C_TRANS_DONE, so for these two parts every later sibling moves down one
                    // position.
                    XmlElement extended_status = xmlDoc.CreateElement("REGISTER_CONFIG");
                    bcdnstat.AppendChild(extended_status);
                    extended_status.SetAttribute("Extended_Status", ExportNodeParam["Extended_Status"]);
                }
                XmlElement I2C_TRANS_AJ = xmlDoc.CreateElement("REGISTER_CONFIG");
                bcdnstat.AppendChild(I2C_TRANS_AJ);
                I2C_TRANS_AJ.SetAttribute("I2C_TRANS_DONE", ExportNodeParam["I2C_TRANS_DONE"]);
                XmlElement i2c_trans_error = xmlDoc.CreateElement("REGISTER_CONFIG");
                bcdnstat.AppendChild(i2c_trans_error);
                i2c_trans_error.SetAttribute("I2C_TRANS_ERROR", ExportNodeParam["I2C_TRANS_ERROR"]);
                XmlElement DS_ERROR_AL = xmlDoc.CreateElement("REGISTER_CONFIG");
                bcdnstat.AppendChild(DS_ERROR_AL);
                DS_ERROR_AL.SetAttribute("CTRL_DATA_LINK_ERROR", ExportNodeParam["CTRL_DATA_LINK_ERROR"]);
                XmlElement deetect0_am = xmlDoc.CreateElement("REGISTER_CONFIG");
                bcdnstat.AppendChild(deetect0_am);
                deetect0_am.SetAttribute("MASTER_HWSW_ABSENT_ERROR", ExportNodeParam["MASTER_HWSW_ABSENT_ERROR"]);
                XmlElement ext_pwr_err_an = xmlDoc.CreateElement("REGISTER_CONFIG");
                bcdnstat.AppendChild(ext_pwr_err_an);
                ext_pwr_err_an.SetAttribute("EXT_PWR_ERROR", ExportNodeParam["EXT_PWR_ERROR"]);
                XmlElement mbox0_full_ao = xmlDoc.CreateElement("REGISTER_CONFIG");
                bcdnstat.AppendChild(mbox0_full_ao);
                mbox0_full_ao.SetAttribute("MAILBOX0_UPDATED", ExportNodeParam["MAILBOX0_UPDATED"]);
                XmlElement mbox1_full_ap = xmlDoc.CreateElement("REGISTER_CONFIG");
                bcdnstat.AppendChild(mbox1_full_ap);
                mbox1_full_ap.SetAttribute("MAILBOX1_UPDATED", ExportNodeParam["MAILBOX1_UPDATED"]);
                XmlElement slave_int_pending = xmlDoc.CreateElement("REGISTER_CONFIG");
                bcdnstat.AppendChild(slave_int_pending);
                // SLAVE_INT_PENDING is the last plain REGISTER_CONFIG before the nested
                // INTERRUPT_SOURCE group.
                slave_int_pending.SetAttribute("SLAVE_INT_PENDING", ExportNodeParam["SLAVE_INT_PENDING"]);
                // INTERRUPT_SOURCE nests an ANY_NODE group ahead of INT_NODE and INT_TYPE. This
                // nesting is part of the file layout.
                XmlElement INT_SRC_AI = xmlDoc.CreateElement("INTERRUPT_SOURCE");
                bcdnstat.AppendChild(INT_SRC_AI);
                XmlElement any_node = xmlDoc.CreateElement("ANY_NODE");
                INT_SRC_AI.AppendChild(any_node);
                XmlElement nodeadr_valid = xmlDoc.CreateElement("REGISTER_CONFIG");
                any_node.AppendChild(nodeadr_valid);
                // The three ANY_NODE flags are appended in the order NODEADR_VALID, DISCOV_DONE,
                // NODE_ERROR.
                nodeadr_valid.SetAttribute("NODEADR_VALID", ExportNodeParam["NODEADR_VALID"]);
                XmlElement discov_done = xmlDoc.CreateElement("REGISTER_CONFIG");
                any_node.AppendChild(discov_done);
                discov_done.SetAttribute("DISCOV_DONE", ExportNodeParam["DISCOV_DONE"]);
                XmlElement node_error = xmlDoc.CreateElement("REGISTER_CONFIG");
                any_node.AppendChild(node_error);
                node_error.SetAttribute("NODE_ERROR", ExportNodeParam["NODE_ERROR"]);
                XmlElement int_node = xmlDoc.CreateElement("REGISTER_CONFIG");
                // INT_NODE and INT_TYPE are appended directly to INTERRUPT_SOURCE, as siblings of
                // ANY_NODE rather than inside it.
                INT_SRC_AI.AppendChild(int_node);
                int_node.SetAttribute("INT_NODE", ExportNodeParam["INT_NODE"]);
                XmlElement int_type = xmlDoc.CreateElement("REGISTER_CONFIG");
                INT_SRC_AI.AppendChild(int_type);
                int_type.SetAttribute("INT_TYPE", ExportNodeParam["INT_TYPE"]);
                // SPI_CONFIG holds six single-attribute elements, and none of them depends on the
                // part or on any mode.
                XmlElement spi_config = xmlDoc.CreateElement("SPI_CONFIG");
                NCD.AppendChild(spi_config);
                XmlElement PROXY_PAD_DRV = xmlDoc.CreateElement("REGISTER_CONFIG");
                spi_config.AppendChild(PROXY_PAD_DRV);
                PROXY_PAD_DRV.SetAttribute("PROXY_MISO_PAD_DRV", ExportNodeParam["PROXY_MISO_PAD_DRV"]);
                XmlElement PROXY_PAD_REN = xmlDoc.CreateElement("REGISTER_CONFIG");
                spi_config.AppendChild(PROXY_PAD_REN);
                PROXY_PAD_REN.SetAttribute("PROXY_MISO_PAD_REN", ExportNodeParam["PROXY_MISO_PAD_REN"]);
                XmlElement DATADLY_CTL = xmlDoc.CreateElement("REGISTER_CONFIG");
                spi_config.AppendChild(DATADLY_CTL);
                DATADLY_CTL.SetAttribute("SPI_LATE_SAMPLE_ENABLE", ExportNodeParam["SPI_LATE_SAMPLE_ENABLE"]);
                XmlElement PERI0_CTL = xmlDoc.CreateElement("REGISTER_CONFIG");
                spi_config.AppendChild(PERI0_CTL);
                PERI0_CTL.SetAttribute("SPI_MODE", ExportNodeParam["SPI_MODE"]);
                XmlElement SLAVE_FC = xmlDoc.CreateElement("REGISTER_CONFIG");
                spi_config.AppendChild(SLAVE_FC);
                SLAVE_FC.SetAttribute("SPI_SLAVE_FC_ENABLE", ExportNodeParam["SPI_SLAVE_FC_ENABLE"]);
                XmlElement CLKCTL = xmlDoc.CreateElement("REGISTER_CONFIG");
                spi_config.AppendChild(CLKCTL);
                // SPI_CLKDIV is copied as raw text and not parsed, so any string in the dictionary
                // is written unchanged.
                CLKCTL.SetAttribute("SPI_CLKDIV", ExportNodeParam["SPI_CLKDIV"]);
                // INTERRUPT_MASK ends up with ten REGISTER_CONFIG children: seven mode-dependent
                // masks first, then three plain ones.
                XmlElement imask = xmlDoc.CreateElement("INTERRUPT_MASK");
                NCD.AppendChild(imask);
                XmlElement IM_I2C_TRANS_DONE_INT = xmlDoc.CreateElement("REGISTER_CONFIG");
                imask.AppendChild(IM_I2C_TRANS_DONE_INT);
                // The mask's own attribute is written before its mode is tested, so the mode value
                // always appears, even when it matches neither "Level" nor "Edge".
                IM_I2C_TRANS_DONE_INT.SetAttribute("IM_I2C_TRANS_DONE_INT", ExportNodeParam["IM_I2C_TRANS_DONE_INT"]);
                // Each interrupt mask adds extra attributes by mode: "Level" adds polarity and
                // duration, "Edge" adds only polarity, and any other value adds nothing. The extra
                // keys are named after the mask with a suffix, such as
                // IM_DS_ERROR_INT_Edge_Polarity, and are read only in their own mode.
                if (ExportNodeParam["IM_I2C_TRANS_DONE_INT"] == "Level")
                {
                    // For example, with IM_I2C_TRANS_DONE_INT set to "Level" this element ends
                    // with three attributes: the mode, Level_Polarity and Level_Duration. The
                    // _Edge_Polarity key is never read.
                    IM_I2C_TRANS_DONE_INT.SetAttribute("Level_Polarity", ExportNodeParam["IM_I2C_TRANS_DONE_INT_Level_Polarity"]);
                    IM_I2C_TRANS_DONE_INT.SetAttribute("Level_Duration", ExportNodeParam["IM_I2C_TRANS_DONE_INT_Level_Duration"]);
                }
                else if (ExportNodeParam["IM_I2C_TRANS_DONE_INT"] == "Edge")
                {
                    // The comparisons are exact, so "edge" or "Edge " falls through both tests and
                    // the element keeps only its mode attribute.
                    IM_I2C_TRANS_DONE_INT.SetAttribute("Edge_Polarity", ExportNodeParam["IM_I2C_TRANS_DONE_INT_Edge_Polarity"]);
                }
                XmlElement IM_I2C_TRANS_ERROR_INT = xmlDoc.CreateElement("REGISTER_CONFIG");
                imask.AppendChild(IM_I2C_TRANS_ERROR_INT);
                // This follows the same three-way rule as the previous mask.
                // IM_I2C_TRANS_ERROR_INT_Level_Polarity and _Level_Duration, or _Edge_Polarity,
                // must exist only when the matching mode is selected.
                IM_I2C_TRANS_ERROR_INT.SetAttribute("IM_I2C_TRANS_ERROR_INT", ExportNodeParam["IM_I2C_TRANS_ERROR_INT"]);
                if (ExportNodeParam["IM_I2C_TRANS_ERROR_INT"] == "Level")
                {
                    IM_I2C_TRANS_ERROR_INT.SetAttribute("Level_Polarity", ExportNodeParam["IM_I2C_TRANS_ERROR_INT_Level_Polarity"]);
                    IM_I2C_TRANS_ERROR_INT.SetAttribute("Level_Duration", ExportNodeParam["IM_I2C_TRANS_ERROR_INT_Level_Duration"]);
                }
                else if (ExportNodeParam["IM_I2C_TRANS_ERROR_INT"] == "Edge")
                {
                    IM_I2C_TRANS_ERROR_INT.SetAttribute("Edge_Polarity", ExportNodeParam["IM_I2C_TRANS_ERROR_INT_Edge_Polarity"]);
                }
                // Each mask creates its own element, so the extra attributes for one mask's mode
                // never land on another mask's element.
                XmlElement IM_DS_ERROR_INT = xmlDoc.CreateElement("REGISTER_CONFIG");
                imask.AppendChild(IM_DS_ERROR_INT);
                IM_DS_ERROR_INT.SetAttribute("IM_DS_ERROR_INT", ExportNodeParam["IM_DS_ERROR_INT"]);
                if (ExportNodeParam["IM_DS_ERROR_INT"] == "Level")
                {
                    IM_DS_ERROR_INT.SetAttribute("Level_Polarity", ExportNodeParam["IM_DS_ERROR_INT_Level_Polarity"]);
                    IM_DS_ERROR_INT.SetAttribute("Level_Duration", ExportNodeParam["IM_DS_ERROR_INT_Level_Duration"]);
                }
                else if (ExportNodeParam["IM_DS_ERROR_INT"] == "Edge")
                {
                    IM_DS_ERROR_INT.SetAttribute("Edge_Polarity", ExportNodeParam["IM_DS_ERROR_INT_Edge_Polarity"]);
                }
                XmlElement IM_HWSW_ABSENT_ERROR_INT = xmlDoc.CreateElement("REGISTER_CONFIG");
                imask.AppendChild(IM_HWSW_ABSENT_ERROR_INT);
                // For this mask and the others, a mode other than "Level" or "Edge" reads no
                // suffixed key, so a dictionary holding only the base key is enough.
                IM_HWSW_ABSENT_ERROR_INT.SetAttribute("IM_HWSW_ABSENT_ERROR_INT", ExportNodeParam["IM_HWSW_ABSENT_ERROR_INT"]);
                if (ExportNodeParam["IM_HWSW_ABSENT_ERROR_INT"] == "Level")
                {
                    IM_HWSW_ABSENT_ERROR_INT.SetAttribute("Level_Polarity", ExportNodeParam["IM_HWSW_ABSENT_ERROR_INT_Level_Polarity"]);
                    IM_HWSW_ABSENT_ERROR_INT.SetAttribute("Level_Duration", ExportNodeParam["IM_HWSW_ABSENT_ERROR_INT_Level_Duration"]);
                }
                else if (ExportNodeParam["IM_HWSW_ABSENT_ERROR_INT"] == "Edge")
                {
                    IM_HWSW_ABSENT_ERROR_INT.SetAttribute("Edge_Polarity", ExportNodeParam["IM_HWSW_ABSENT_ERROR_INT_Edge_Polarity"]);
                }
                XmlElement IM_EXT_PWR_ERROR_INT = xmlDoc.CreateElement("REGISTER_CONFIG");
                imask.AppendChild(IM_EXT_PWR_ERROR_INT);
                IM_EXT_PWR_ERROR_INT.SetAttribute("IM_EXT_PWR_ERROR_INT", ExportNodeParam["IM_EXT_PWR_ERROR_INT"]);
                if (ExportNodeParam["IM_EXT_PWR_ERROR_INT"] == "Level")
                {
                    IM_EXT_PWR_ERROR_INT.SetAttribute("Level_Polarity", ExportNodeParam["IM_EXT_PWR_ERROR_INT_Level_Polarity"]);
                    IM_EXT_PWR_ERROR_INT.SetAttribute("Level_Duration", ExportNodeParam["IM_EXT_PWR_ERROR_INT_Level_Duration"]);
                }
                else if (ExportNodeParam["IM_EXT_PWR_ERROR_INT"] == "Edge")
                {
                    IM_EXT_PWR_ERROR_INT.SetAttribute("Edge_Polarity", ExportNodeParam["IM_EXT_PWR_ERROR_INT_Edge_Polarity"]);
                }
                XmlElement IM_MAILBOX0_UPDATED_INT = xmlDoc.CreateElement("REGISTER_CONFIG");
                imask.AppendChild(IM_MAILBOX0_UPDATED_INT);
                // The two mailbox masks follow the same rule. With IM_MAILBOX0_UPDATED_INT set to
                // "Edge", only IM_MAILBOX0_UPDATED_INT_Edge_Polarity is read and the element gets
                // two attributes.
                IM_MAILBOX0_UPDATED_INT.SetAttribute("IM_MAILBOX0_UPDATED_INT", ExportNodeParam["IM_MAILBOX0_UPDATED_INT"]);
                if (ExportNodeParam["IM_MAILBOX0_UPDATED_INT"] == "Level")
                {
                    IM_MAILBOX0_UPDATED_INT.SetAttribute("Level_Polarity", ExportNodeParam["IM_MAILBOX0_UPDATED_INT_Level_Polarity"]);
                    IM_MAILBOX0_UPDATED_INT.SetAttribute("Level_Duration", ExportNodeParam["IM_MAILBOX0_UPDATED_INT_Level_Duration"]);
                }
                else if (ExportNodeParam["IM_MAILBOX0_UPDATED_INT"] == "Edge")
                {
                    IM_MAILBOX0_UPDATED_INT.SetAttribute("Edge_Polarity", ExportNodeParam["IM_MAILBOX0_UPDATED_INT_Edge_Polarity"]);
                }
                XmlElement IM_MAILBOX1_UPDATED_INT = xmlDoc.CreateElement("REGISTER_CONFIG");
                imask.AppendChild(IM_MAILBOX1_UPDATED_INT);
                IM_MAILBOX1_UPDATED_INT.SetAttribute("IM_MAILBOX1_UPDATED_INT", ExportNodeParam["IM_MAILBOX1_UPDATED_INT"]);
                if (ExportNodeParam["IM_MAILBOX1_UPDATED_INT"] == "Level")
                {
                    IM_MAILBOX1_UPDATED_INT.SetAttribute("Level_Polarity", ExportNodeParam["IM_MAILBOX1_UPDATED_INT_Level_Polarity"]);
                    IM_MAILBOX1_UPDATED_INT.SetAttribute("Level_Duration", ExportNodeParam["IM_MAILBOX1_UPDATED_INT_Level_Duration"]);
                }
                else if (ExportNodeParam["IM_MAILBOX1_UPDATED_INT"] == "Edge")
                {
                    IM_MAILBOX1_UPDATED_INT.SetAttribute("Edge_Polarity", ExportNodeParam["IM_MAILBOX1_UPDATED_INT_Edge_Polarity"]);
                }
                // These three masks have no mode-dependent attributes.
                XmlElement IM_I2S_INT = xmlDoc.CreateElement("REGISTER_CONFIG");
                imask.AppendChild(IM_I2S_INT);
                // Each of these three always gets exactly one attribute, even when its value is
                // "Level" or "Edge".
                IM_I2S_INT.SetAttribute("IM_I2S_INT", ExportNodeParam["IM_I2S_INT"]);
                XmlElement IM_HPD_CHANGE_ERROR_INT = xmlDoc.CreateElement("REGISTER_CONFIG");
                imask.AppendChild(IM_HPD_CHANGE_ERROR_INT);
                IM_HPD_CHANGE_ERROR_INT.SetAttribute("IM_HPD_CHANGE_ERROR_INT", ExportNodeParam["IM_HPD_CHANGE_ERROR_INT"]);
                XmlElement IM_CTRL_PKT_ERROR_INT = xmlDoc.CreateElement("REGISTER_CONFIG");
                imask.AppendChild(IM_CTRL_PKT_ERROR_INT);
                IM_CTRL_PKT_ERROR_INT.SetAttribute("IM_CTRL_PKT_ERROR_INT", ExportNodeParam["IM_CTRL_PKT_ERROR_INT"]);
                // I2S_SETTINGS holds eighteen REGISTER_CONFIG elements in numeric order, reading
                // keys I2S_Setting_1 through I2S_Setting_18, and every one of those keys must
                // exist.
                XmlElement I2S = xmlDoc.CreateElement("I2S_SETTINGS");
                NCD.AppendChild(I2S);
                XmlElement i2s_setting_1 = xmlDoc.CreateElement("REGISTER_CONFIG");
                I2S.AppendChild(i2s_setting_1);
                i2s_setting_1.SetAttribute("I2S_Setting_1", ExportNodeParam["I2S_Setting_1"]);
                XmlElement i2s_setting_2 = xmlDoc.CreateElement("REGISTER_CONFIG");
                I2S.AppendChild(i2s_setting_2);
                i2s_setting_2.SetAttribute("I2S_Setting_2", ExportNodeParam["I2S_Setting_2"]);
                XmlElement i2s_setting_3 = xmlDoc.CreateElement("REGISTER_CONFIG");
                I2S.AppendChild(i2s_setting_3);
                i2s_setting_3.SetAttribute("I2S_Setting_3", ExportNodeParam["I2S_Setting_3"]);
                XmlElement i2s_setting_4 = xmlDoc.CreateElement("REGISTER_CONFIG");
                I2S.AppendChild(i2s_setting_4);
                i2s_setting_4.SetAttribute("I2S_Setting_4", ExportNodeParam["I2S_Setting_4"]);
                XmlElement i2s_setting_5 = xmlDoc.CreateElement("REGISTER_CONFIG");
                I2S.AppendChild(i2s_setting_5);
                i2s_setting_5.SetAttribute("I2S_Setting_5", ExportNodeParam["I2S_Setting_5"]);
                XmlElement i2s_setting_6 = xmlDoc.CreateElement("REGISTER_CONFIG");
                I2S.AppendChild(i2s_setting_6);
                i2s_setting_6.SetAttribute("I2S_Setting_6", ExportNodeParam["I2S_Setting_6"]);
                XmlElement i2s_setting_7 = xmlDoc.CreateElement("REGISTER_CONFIG");
                I2S.AppendChild(i2s_setting_7);
                i2s_setting_7.SetAttribute("I2S_Setting_7", ExportNodeParam["I2S_Setting_7"]);
                XmlElement i2s_setting_8 = xmlDoc.CreateElement("REGISTER_CONFIG");
                I2S.AppendChild(i2s_setting_8);
                i2s_setting_8.SetAttribute("I2S_Setting_8", ExportNodeParam["I2S_Setting_8"]);
                XmlElement i2s_setting_9 = xmlDoc.CreateElement("REGISTER_CONFIG");
                I2S.AppendChild(i2s_setting_9);
                i2s_setting_9.SetAttribute("I2S_Setting_9", ExportNodeParam["I2S_Setting_9"]);
                XmlElement i2s_setting_10 = xmlDoc.CreateElement("REGISTER_CONFIG");
                I2S.AppendChild(i2s_setting_10);
                i2s_setting_10.SetAttribute("I2S_Setting_10", ExportNodeParam["I2S_Setting_10"]);
                XmlElement i2s_setting_11 = xmlDoc.CreateElement("REGISTER_CONFIG");
                I2S.AppendChild(i2s_setting_11);
                i2s_setting_11.SetAttribute("I2S_Setting_11", ExportNodeParam["I2S_Setting_11"]);
                XmlElement i2s_setting_12 = xmlDoc.CreateElement("REGISTER_CONFIG");
                I2S.AppendChild(i2s_setting_12);
                i2s_setting_12.SetAttribute("I2S_Setting_12", ExportNodeParam["I2S_Setting_12"]);
                XmlElement i2s_setting_13 = xmlDoc.CreateElement("REGISTER_CONFIG");
                I2S.AppendChild(i2s_setting_13);
                i2s_setting_13.SetAttribute("I2S_Setting_13", ExportNodeParam["I2S_Setting_13"]);
                XmlElement i2s_setting_14 = xmlDoc.CreateElement("REGISTER_CONFIG");
                I2S.AppendChild(i2s_setting_14);
                i2s_setting_14.SetAttribute("I2S_Setting_14", ExportNodeParam["I2S_Setting_14"]);
                XmlElement i2s_setting_15 = xmlDoc.CreateElement("REGISTER_CONFIG");
                I2S.AppendChild(i2s_setting_15);
                i2s_setting_15.SetAttribute("I2S_Setting_15", ExportNodeParam["I2S_Setting_15"]);
                XmlElement i2s_setting_16 = xmlDoc.CreateElement("REGISTER_CONFIG");
                I2S.AppendChild(i2s_setting_16);
                i2s_setting_16.SetAttribute("I2S_Setting_16", ExportNodeParam["I2S_Setting_16"]);
                XmlElement i2s_setting_17 = xmlDoc.CreateElement("REGISTER_CONFIG");
                I2S.AppendChild(i2s_setting_17);
                i2s_setting_17.SetAttribute("I2S_Setting_17", ExportNodeParam["I2S_Setting_17"]);
                XmlElement i2s_setting_18 = xmlDoc.CreateElement("REGISTER_CONFIG");
                I2S.AppendChild(i2s_setting_18);
                i2s_setting_18.SetAttribute("I2S_Setting_18", ExportNodeParam["I2S_Setting_18"]);
                // NODE_SLOT_SETTINGS is written in full for every part. It depends neither on
                // Slave_Node_Count nor on any NodeN_Enabled value.
                XmlElement node_slots = xmlDoc.CreateElement("NODE_SLOT_SETTINGS");
                NCD.AppendChild(node_slots);
                // Nodes are numbered 1 to 7, so Node0 is never written here. Each node needs the
                // keys NodeN and NodeN_Enabled, plus eight bit keys.
                for (int iNode = 1; iNode < 8; iNode++)
                {
                    // The node index is part of the element name itself, giving Node1_CONFIG
                    // through Node7_CONFIG rather than repeated elements told apart by an
                    // attribute.
                    XmlElement node_config = xmlDoc.CreateElement("Node" + iNode + "_CONFIG");
                    node_slots.AppendChild(node_config);
                    XmlElement node_value = xmlDoc.CreateElement("REGISTER_CONFIG");
                    node_config.AppendChild(node_value);
                    // For node 4 this reads key Node4 and writes attribute Node4. The
                    // NodeN_Enabled value written next is copied as text and does not control
                    // whether the bit attributes below are written.
                    node_value.SetAttribute("Node" + iNode, ExportNodeParam["Node" + iNode]);
                    XmlElement node_enabled = xmlDoc.CreateElement("REGISTER_CONFIG");
                    node_config.AppendChild(node_enabled);
                    node_enabled.SetAttribute("Node" + iNode + "_Enabled", ExportNodeParam["Node" + iNode + "_Enabled"]);
                    // The map element name also carries the index, so node 5 gets SLOTS_NODE5_MAP.
                    XmlElement slot_map = xmlDoc.CreateElement("SLOTS_NODE" + iNode + "_MAP");
                    node_config.AppendChild(slot_map);
                    XmlElement slot_bits = xmlDoc.CreateElement("REGISTER_CONFIG");
                    slot_map.AppendChild(slot_bits);
                    // Across the outer loop this reads 7 × 8 = 56 bit keys, from Slot1_Bit0 to
                    // Slot7_Bit7. Together with the 14 NodeN and NodeN_Enabled keys, the section
                    // needs 70 keys.
                    for (int iBit = 0; iBit < 8; iBit++)
                    {
                        // The eight bits of one node share a single element. For node 2 the
                        // attributes are Slot2_Bit0 through Slot2_Bit7.
                        slot_bits.SetAttribute("Slot" + iNode + "_Bit" + iBit, ExportNodeParam["Slot" + iNode + "_Bit" + iBit]);
                    }
                }
                // ADVANCED_SETTINGS always has six children, Advanced_Setting_1 to
                // Advanced_Setting_6, with no part check.
                XmlElement advanced = xmlDoc.CreateElement("ADVANCED_SETTINGS");
                NCD.AppendChild(advanced);
                XmlElement advanced_1 = xmlDoc.CreateElement("REGISTER_CONFIG");
                advanced.AppendChild(advanced_1);
                advanced_1.SetAttribute("Advanced_Setting_1", ExportNodeParam["Advanced_Setting_1"]);
                XmlElement advanced_2 = xmlDoc.CreateElement("REGISTER_CONFIG");
                advanced.AppendChild(advanced_2);
                advanced_2.SetAttribute("Advanced_Setting_2", ExportNodeParam["Advanced_Setting_2"]);
                XmlElement advanced_3 = xmlDoc.CreateElement("REGISTER_CONFIG");
                advanced.AppendChild(advanced_3);
                advanced_3.SetAttribute("Advanced_Setting_3", ExportNodeParam["Advanced_Setting_3"]);
                XmlElement advanced_4 = xmlDoc.CreateElement("REGISTER_CONFIG");
                advanced.AppendChild(advanced_4);
                advanced_4.SetAttribute("Advanced_Setting_4", ExportNodeParam["Advanced_Setting_4"]);
                XmlElement advanced_5 = xmlDoc.CreateElement("REGISTER_CONFIG");
                advanced.AppendChild(advanced_5);
                advanced_5.SetAttribute("Advanced_Setting_5", ExportNodeParam["Advanced_Setting_5"]);
                XmlElement advanced_6 = xmlDoc.CreateElement("REGISTER_CONFIG");
                advanced.AppendChild(advanced_6);
                advanced_6.SetAttribute("Advanced_Setting_6", ExportNodeParam["Advanced_Setting_6"]);
                // FEATURE_SETTINGS gets eight, nine or fourteen children. Unlisted parts get
                // settings 1 and 3 to 9, AD2425 adds setting 2 for nine, and AD2421 and ADAU2450
                // get all of 1 to 14.
                XmlElement feature = xmlDoc.CreateElement("FEATURE_SETTINGS");
                NCD.AppendChild(feature);
                XmlElement feature_1 = xmlDoc.CreateElement("REGISTER_CONFIG");
                feature.AppendChild(feature_1);
                feature_1.SetAttribute("Feature_Setting_1", ExportNodeParam["Feature_Setting_1"]);
                // Feature_Setting_2 is written only for AD2425, AD2421 and ADAU2450. For other
                // parts the element is left out entirely, so it is absent rather than empty.
                if (sPartName == "AD2425" || sPartName == "AD2421" || sPartName == "ADAU2450")
                {
                    // Appended right after Feature_Setting_1, so on these parts the feature
                    // settings stay in numeric order.
                    XmlElement feature_2 = xmlDoc.CreateElement("REGISTER_CONFIG");
                    feature.AppendChild(feature_2);
                    feature_2.SetAttribute("Feature_Setting_2", ExportNodeParam["Feature_Setting_2"]);
                }
                // For parts without Feature_Setting_2, this element follows Feature_Setting_1
                // directly.
                XmlElement feature_3 = xmlDoc.CreateElement("REGISTER_CONFIG");
                feature.AppendChild(feature_3);
                feature_3.SetAttribute("Feature_Setting_3", ExportNodeParam["Feature_Setting_3"]);
                XmlElement feature_4 = xmlDoc.CreateElement("REGISTER_CONFIG");
                feature.AppendChild(feature_4);
                feature_4.SetAttribute("Feature_Setting_4", ExportNodeParam["Feature_Setting_4"]);
                XmlElement feature_5 = xmlDoc.CreateElement("REGISTER_CONFIG");
                feature.AppendChild(feature_5);
                feature_5.SetAttribute("Feature_Setting_5", ExportNodeParam["Feature_Setting_5"]);
                XmlElement feature_6 = xmlDoc.CreateElement("REGISTER_CONFIG");
                feature.AppendChild(feature_6);
                feature_6.SetAttribute("Feature_Setting_6", ExportNodeParam["Feature_Setting_6"]);
                XmlElement feature_7 = xmlDoc.CreateElement("REGISTER_CONFIG");
                feature.AppendChild(feature_7);
                feature_7.SetAttribute("Feature_Setting_7", ExportNodeParam["Feature_Setting_7"]);
                XmlElement feature_8 = xmlDoc.CreateElement("REGISTER_CONFIG");
                feature.AppendChild(feature_8);
                feature_8.SetAttribute("Feature_Setting_8", ExportNodeParam["Feature_Setting_8"]);
                XmlElement feature_9 = xmlDoc.CreateElement("REGISTER_CONFIG");
                feature.AppendChild(feature_9);
                feature_9.SetAttribute("Feature_Setting_9", ExportNodeParam["Feature_Setting_9"]);
                // Settings 10 to 14 are written only for AD2421 and ADAU2450, and they follow
                // setting 9 in the file.
                if (sPartName == "AD2421" || sPartName == "ADAU2450")
                {
                    // All five keys Feature_Setting_10 to Feature_Setting_14 must exist for these
                    // parts. A missing one throws after the earlier settings in the block have
                    // already been appended.
                    XmlElement feature_10 = xmlDoc.CreateElement("REGISTER_CONFIG");
                    feature.AppendChild(feature_10);
                    feature_10.SetAttribute("Feature_Setting_10", ExportNodeParam["Feature_Setting_10"]);
                    XmlElement feature_11 = xmlDoc.CreateElement("REGISTER_CONFIG");
                    feature.AppendChild(feature_11);
                    feature_11.SetAttribute("Feature_Setting_11", ExportNodeParam["Feature_Setting_11"]);
                    XmlElement feature_12 = xmlDoc.CreateElement("REGISTER_CONFIG");
                    feature.AppendChild(feature_12);
                    feature_12.SetAttribute("Feature_Setting_12", ExportNodeParam["Feature_Setting_12"]);
                    XmlElement feature_13 = xmlDoc.CreateElement("REGISTER_CONFIG");
                    feature.AppendChild(feature_13);
                    feature_13.SetAttribute("Feature_Setting_13", ExportNodeParam["Feature_Setting_13"]);
                    XmlElement feature_14 = xmlDoc.CreateElement("REGISTER_CONFIG");
                    feature.AppendChild(feature_14);
                    feature_14.SetAttribute("Feature_Setting_14", ExportNodeParam["Feature_Setting_14"]);
                }
                // NODE_LIST is the last section under NODE_CONFIGURATION and holds SLAVE_NODES
                // followed by CONFIGURED_NODES.
                XmlElement node_list = xmlDoc.CreateElement("NODE_LIST");
                NCD.AppendChild(node_list);
                // Slave_Node_Count must parse as an int; int.Parse throws on null, empty or
                // non-numeric text, and by then the elements before NODE_LIST are already appended
                // to root. A zero or negative count writes an empty SLAVE_NODES element with no
                // children.
                int iSlaveCount = int.Parse(ExportNodeParam["Slave_Node_Count"]);
                // SLAVE_NODES is created only after the parse succeeds, so a parse failure leaves
                // NODE_LIST appended but empty.
                XmlElement slave_nodes = xmlDoc.CreateElement("SLAVE_NODES");
                node_list.AppendChild(slave_nodes);
                // The attribute copies the raw text, not the parsed number, so " 3" parses to 3
                // but is written out with its space.
                slave_nodes.SetAttribute("Slave_Count", ExportNodeParam["Slave_Node_Count"]);
                // Per-slave keys are built as "Slave" + index + field, with no separator. With a
                // count of 3 the keys run Slave0Address, Slave1Address, Slave2Address. Every one
                // must exist for 0 to count-1, or the indexer throws KeyNotFoundException partway
                // through the list.
                for (int iSlave = 0; iSlave < iSlaveCount; iSlave++)
                {
                    // Each slave writes nine attributes. The key suffixes VendorId, ProductId,
                    // RevisionId, CapabilityId and TransceiverName are written under shorter
                    // attribute names.
                    XmlElement slave_node = xmlDoc.CreateElement("SLAVE_NODE");
                    // For example, with iSlave = 1 the Address attribute comes from key
                    // Slave1Address and Vendor comes from Slave1VendorId.
                    slave_nodes.AppendChild(slave_node);
                    // The attribute order on each SLAVE_NODE is fixed: Command_Passthrough_Mode,
                    // Address, Vendor, Product, Revision, Capability, Status, Transceiver, Name.
                    slave_node.SetAttribute("Command_Passthrough_Mode", ExportNodeParam["Slave" + iSlave + "Command_Passthrough_Mode"]);
                    slave_node.SetAttribute("Address", ExportNodeParam["Slave" + iSlave + "Address"]);
                    slave_node.SetAttribute("Vendor", ExportNodeParam["Slave" + iSlave + "VendorId"]);
                    slave_node.SetAttribute("Product", ExportNodeParam["Slave" + iSlave + "ProductId"]);
                    slave_node.SetAttribute("Revision", ExportNodeParam["Slave" + iSlave + "RevisionId"]);
                    slave_node.SetAttribute("Capability", ExportNodeParam["Slave" + iSlave + "CapabilityId"]);
                    slave_node.SetAttribute("Status", ExportNodeParam["Slave" + iSlave + "Status"]);
                    slave_node.SetAttribute("Transceiver", ExportNodeParam["Slave" + iSlave + "TransceiverName"]);
                    slave_node.SetAttribute("Name", ExportNodeParam["Slave" + iSlave + "Name"]);
                }
                // Same rules as the slave count: int.Parse throws on bad text, and zero or less
                // gives an empty CONFIGURED_NODES. Keys take the form "Configured" + index +
                // field, such as Configured0VendorId.
                int iConfiguredCount = int.Parse(ExportNodeParam["Configured_Node_Count"]);
                // CONFIGURED_NODES is built only after the slave list finishes, so a missing slave
                // key stops the method before this count is read.
                XmlElement configured_nodes = xmlDoc.CreateElement("CONFIGURED_NODES");
                node_list.AppendChild(configured_nodes);
                // As with Slave_Count, the raw text is copied, not the parsed number.
                configured_nodes.SetAttribute("Configured_Count", ExportNodeParam["Configured_Node_Count"]);
                // The two counts are independent. Nothing here requires Configured_Node_Count to
                // match Slave_Node_Count or the Node1 to Node7 entries written earlier.
                for (int iConfigured = 0; iConfigured < iConfiguredCount; iConfigured++)
                {
                    // CONFIGURED_NODE uses the same nine attribute names in the same order as
                    // SLAVE_NODE. Only the key prefix differs.
                    XmlElement configured_node = xmlDoc.CreateElement("CONFIGURED_NODE");
                    configured_nodes.AppendChild(configured_node);
                    // With iConfigured = 2, the keys read run from
                    // Configured2Command_Passthrough_Mode through Configured2Name, and every one
                    // of them must exist.
                    configured_node.SetAttribute("Command_Passthrough_Mode", ExportNodeParam["Configured" + iConfigured + "Command_Passthrough_Mode"]);
                    configured_node.SetAttribute("Address", ExportNodeParam["Configured" + iConfigured + "Address"]);
                    configured_node.SetAttribute("Vendor", ExportNodeParam["Configured" + iConfigured + "VendorId"]);
                    configured_node.SetAttribute("Product", ExportNodeParam["Configured" + iConfigured + "ProductId"]);
                    configured_node.SetAttribute("Revision", ExportNodeParam["Configured" + iConfigured + "RevisionId"]);
                    configured_node.SetAttribute("Capability", ExportNodeParam["Configured" + iConfigured + "CapabilityId"]);
                    configured_node.SetAttribute("Status", ExportNodeParam["Configured" + iConfigured + "Status"]);
                    configured_node.SetAttribute("Transceiver", ExportNodeParam["Configured" + iConfigured + "TransceiverName"]);
                    configured_node.SetAttribute("Name", ExportNodeParam["Configured" + iConfigured + "Name"]);
                }
            }
        }
    }

}
