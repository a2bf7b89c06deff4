/*
 * Reads one slave node's part of a saved network report from an XmlTextReader and copies what it
 * finds into a caller-supplied string map. A single static method moves the shared reader forward
 * through three phases. First it reads device settings until a stop attribute that depends on the
 * Type value. Then it reads a hex node count and that many device-report Node elements. Last, it
 * reads the pin request lists inside MISCELLANEOUS. Each phase starts exactly where the previous
 * one left the reader, so the order is fixed and no phase can be re-run without a new reader. The
 * tempAttr and nodeType locals carry state across the phases, and failures become warnings instead
 * of exceptions reaching the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

using Analog.Logging;

namespace A2B
{
    public partial class ad242x_slave_cell : a2b_slave_cell
    {
        /// <summary>
        /// Reads the slave node section of a saved network report from the reader's current
        /// position and fills ExportNodeParam with string values keyed by attribute name. The
        /// reader is shared with the caller and only moves forward. The caller resumes from
        /// wherever this method stops, which is one of the break points below, the early return, or
        /// the end of the document. Keys are written with the indexer, so a key already in the map,
        /// or one seen twice in the report, is overwritten and the last value read wins. Nothing is
        /// validated or converted, except the node count. Any exception outside the MISCELLANEOUS
        /// loop ends parsing and shows one warning, and entries added before the failure stay in
        /// the map.
        /// </summary>
        public static void ExtractSlaveNodeDataFrmXml(ref Dictionary<string, string> ExportNodeParam, ref XmlTextReader textReader)
        {
            // Holds the most recent GetAttribute result. The outer catch uses it to name the value
            // that was being handled when parsing stopped.
            string tempAttr = "";
            // Filled from the Type attribute during the first loop. The GeneratePSYNCTDM and
            // DEVICEID checks use it to decide where the device settings end. While no Type
            // attribute has been seen it stays empty, so neither of those checks can leave the
            // loop.
            string nodeType = "";

            // The handler below is a bare catch, so it also takes exceptions raised by the reader
            // itself, such as an XmlException from Read on malformed XML. In that case the reader
            // is left wherever Read failed, and the caller carries on from that point.
            try
            {
                // First phase: device settings. Each matching element normally carries one setting
                // attribute. This loop ends only on one of the type-dependent breaks below, or
                // when the document runs out.
                while (textReader.Read())
                {
                    // The element name is either the generic DeviceData or a part name. Settings
                    // are read only from elements with these names, and every other element is
                    // skipped until the loop ends.
                    if (textReader.Name == "DeviceData" || textReader.Name == "AD2428" || textReader.Name == "AD2428W"
                        || textReader.Name == "AD2427" || textReader.Name == "AD2427M-Master" || textReader.Name == "AD2427W"
                        || textReader.Name == "AD2425" || textReader.Name == "AD2425W"
                        || textReader.Name == "AD2429W_ASIL_OEM_Internal")
                    {
                        // The reader also stops on end tags that have these names. Only start tags
                        // are read, so GetAttribute is never asked about an end tag.
                        if (textReader.NodeType == XmlNodeType.Element)
                        {
                            // This is an else-if chain, so only the first attribute found on an
                            // element is recorded. An element with several known attributes keeps
                            // only the one listed earliest. Reordering the chain therefore changes
                            // what gets stored.
                            if ((tempAttr = textReader.GetAttribute("PmbAddress")) != null)
                            {
                                // GetAttribute matches names exactly, including letter case. An
                                // attribute written as pmbAddress would not satisfy this test, and
                                // the chain would go on to the next name.
                                ExportNodeParam[("PmbAddress")] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("SlotCount")) != null)
                            {
                                // SlotCount is stored as the raw text from the report. No number
                                // is parsed here, so a caller that needs an integer must convert
                                // it and deal with text that is not numeric.
                                ExportNodeParam["SlotCount"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Type")) != null)
                            {
                                // The value goes into the map and is also kept in nodeType. The
                                // later GeneratePSYNCTDM and DEVICEID checks need it to decide
                                // when to stop.
                                nodeType = ExportNodeParam[("Type")] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("CFGSlotUpload")) != null)
                            {
                                // This test is reached only when the element has none of
                                // PmbAddress, SlotCount or Type, because any earlier match ends
                                // the chain for this element.
                                ExportNodeParam["CFGSlotUpload"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("PMBSpeed")) != null)
                            {
                                // PMBSpeed and PmbAddress differ in letter case, and each key
                                // keeps its attribute's spelling, so a later lookup must use
                                // exactly these spellings.
                                ExportNodeParam["PMBSpeed"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("NodeAddress")) != null)
                            {
                                // NodeAddress is stored as text and is not checked against any
                                // other node's address. Two elements that both carry it leave only
                                // the later value.
                                ExportNodeParam["NodeAddress"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Rise_Time_in_ns")) != null)
                            {
                                // Settings with a unit in the name, such as Rise_Time_in_ns here
                                // and Driver_current_in_mA next, keep only the digits the report
                                // gives. The unit lives in the key, so a caller that converts the
                                // value must apply the unit itself.
                                ExportNodeParam["Rise_Time_in_ns"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Driver_current_in_mA")) != null)
                            {
                                ExportNodeParam["Driver_current_in_mA"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("ResiltNoAttempts")) != null)
                            {
                                // The key keeps the spelling ResiltNoAttempts exactly as the
                                // attribute has it, so any reader of the map must look it up with
                                // that spelling.
                                ExportNodeParam["ResiltNoAttempts"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("CDVHoldTimeMs")) != null)
                            {
                                // The CDV and PDV groups each have a hold time, a slew mode and an
                                // enable, tested in that order. An element that carried both
                                // CDVHoldTimeMs and CDVEnable would store only the hold time.
                                ExportNodeParam["CDVHoldTimeMs"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("CDVSlewMode")) != null)
                            {
                                ExportNodeParam["CDVSlewMode"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("CDVEnable")) != null)
                            {
                                ExportNodeParam["CDVEnable"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("PDVHoldTimeMs")) != null)
                            {
                                ExportNodeParam["PDVHoldTimeMs"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("PDVSlewMode")) != null)
                            {
                                ExportNodeParam["PDVSlewMode"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("PDVEnable")) != null)
                            {
                                ExportNodeParam["PDVEnable"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("PeriodicWDTimer")) != null)
                            {
                                // PeriodicWDTimer is tested before PeriodicWDMode and
                                // PeriodicWDEnable. If an element held all three, only the timer
                                // value would reach the map.
                                ExportNodeParam["PeriodicWDTimer"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("PeriodicWDMode")) != null)
                            {
                                ExportNodeParam["PeriodicWDMode"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("PeriodicWDEnable")) != null)
                            {
                                ExportNodeParam["PeriodicWDEnable"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("ReRunDiscoveryTimer")) != null)
                            {
                                // The three ReRunDiscovery attributes are separate settings that
                                // are normally read from three separate elements. Each one only
                                // overwrites its own key.
                                ExportNodeParam["ReRunDiscoveryTimer"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("ReRunDiscoveryDuration")) != null)
                            {
                                ExportNodeParam["ReRunDiscoveryDuration"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("ReRunDiscoveryMode")) != null)
                            {
                                ExportNodeParam["ReRunDiscoveryMode"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("InterruptMaskRegister1")) != null)
                            {
                                // InterruptMaskRegister1 and InterruptMaskRegister2 are matched by
                                // full name. A bare InterruptMaskRegister with no digit would
                                // match neither test.
                                ExportNodeParam["InterruptMaskRegister1"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("InterruptMaskRegister2")) != null)
                            {
                                ExportNodeParam["InterruptMaskRegister2"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("FirstMST")) != null)
                            {
                                // FirstMST and NumberMSTs are kept as separate raw strings.
                                // Nothing here checks that they agree with each other or with any
                                // slot count.
                                ExportNodeParam["FirstMST"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("NumberMSTs")) != null)
                            {
                                ExportNodeParam["NumberMSTs"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("SSPollRateMS")) != null)
                            {
                                // SSPollRateMS is tested well before the shorter SSPollRate
                                // further down. Because names must match in full, an element
                                // carrying SSPollRateMS never satisfies the SSPollRate test.
                                ExportNodeParam["SSPollRateMS"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("CS_STATUS_POLL_RATE")) != null)
                            {
                                // The SSPollRate test further down also writes this key, so two
                                // different attributes feed one entry and the element read last
                                // decides its value.
                                ExportNodeParam["CS_STATUS_POLL_RATE"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Manual_Cable_Reachability_Attempts")) != null)
                            {
                                // This attribute has its own key. Its value is taken as written,
                                // and no count or range is enforced.
                                ExportNodeParam["Manual_Cable_Reachability_Attempts"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("ReportSlotZeroErrors")) != null)
                            {
                                ExportNodeParam["ReportSlotZeroErrors"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("AutoRetstNoAttempts")) != null)
                            {
                                // AutoRetstNoAttempts is tested before AutoRetstRestartPeriod, so
                                // on a shared element only the attempt count would be stored.
                                ExportNodeParam["AutoRetstNoAttempts"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("AutoRetstRestartPeriod")) != null)
                            {
                                ExportNodeParam["AutoRetstRestartPeriod"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Sublink2SelfDiagmType")) != null)
                            {
                                // The five Sublink2SelfDiagm attributes are tested in a fixed
                                // order: type, frames, retries, custom pattern, enable. Each is
                                // expected on its own element, because an element carrying two
                                // would keep only the first in that order.
                                ExportNodeParam["Sublink2SelfDiagmType"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Sublink2SelfDiagmNumberFrames")) != null)
                            {
                                ExportNodeParam["Sublink2SelfDiagmNumberFrames"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Sublink2SelfDiagmNumberRetries")) != null)
                            {
                                ExportNodeParam["Sublink2SelfDiagmNumberRetries"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Sublink2SelfDiagmCustomPattern")) != null)
                            {
                                ExportNodeParam["Sublink2SelfDiagmCustomPattern"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Sublink2SelfDiagmEnable")) != null)
                            {
                                ExportNodeParam["Sublink2SelfDiagmEnable"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("SlaveSlotFormat")) != null)
                            {
                                // SlaveSlotFormat is stored on its own, without any slot keys.
                                // Only CustomSlaveSlotFormat further down reads PriSlot, SecSlot
                                // or RXSlot. An element carrying both format attributes would stop
                                // here and skip those slot keys.
                                ExportNodeParam["SlaveSlotFormat"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("CustomI2CGCE")) != null)
                            {
                                ExportNodeParam["CustomI2CGCE"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("I2CConfig")) != null)
                            {
                                // I2CConfig is a single setting. The I2CCFG keys built later from
                                // two digits are probed only in the final else branch, never here.
                                ExportNodeParam["I2CConfig"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("I2SBTDM")) != null)
                            {
                                // I2SBTDM is tested before I2SBTDMSlotGroup. Because names must
                                // match exactly, an element with only I2SBTDMSlotGroup is not
                                // caught by the shorter name and goes on to the next test.
                                ExportNodeParam["I2SBTDM"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("I2SBTDMSlotGroup")) != null)
                            {
                                ExportNodeParam["I2SBTDMSlotGroup"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("CustomQualityATX")) != null)
                            {
                                // The three CustomQuality attributes, ATX, ATR and ATS, are tested
                                // in that order, and each writes only its own key.
                                ExportNodeParam["CustomQualityATX"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("CustomQualityATR")) != null)
                            {
                                ExportNodeParam["CustomQualityATR"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("CustomQualityATS")) != null)
                            {
                                ExportNodeParam["CustomQualityATS"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("CustomNodeSCfg")) != null)
                            {
                                ExportNodeParam["CustomNodeSCfg"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("CustomNodeGPIO")) != null)
                            {
                                ExportNodeParam["CustomNodeGPIO"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("CustomSlaveFormatDirectRegAccess")) != null)
                            {
                                // CustomSlaveFormatDirectRegAccess is tested before
                                // DefaultSlaveFormatDirectRegAccess, so an element carrying both
                                // keeps only the custom value.
                                ExportNodeParam["CustomSlaveFormatDirectRegAccess"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("DefaultSlaveFormatDirectRegAccess")) != null)
                            {
                                ExportNodeParam["DefaultSlaveFormatDirectRegAccess"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("InterruptOutputMask")) != null)
                            {
                                // InterruptOutputMask is a different name from the
                                // InterruptMaskRegister attributes above. None of those tests
                                // matches it, and it gets its own key.
                                ExportNodeParam["InterruptOutputMask"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("NodeResets")) != null)
                            {
                                ExportNodeParam["NodeResets"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("SSPollRate")) != null)
                            {
                                // An SSPollRate attribute is stored under the CS_STATUS_POLL_RATE
                                // key, not under its own name. An element with both names stores
                                // only CS_STATUS_POLL_RATE, because that test comes earlier.
                                // Across elements, whichever of the two is read later wins.
                                ExportNodeParam["CS_STATUS_POLL_RATE"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("CurrentUsage")) != null)
                            {
                                // CurrentUsage is kept as text. Nothing here adds it up or
                                // compares it with the external power settings that follow.
                                ExportNodeParam["CurrentUsage"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("ExtPowerSupplied")) != null)
                            {
                                // ExtPowerSupplied and ExtPowerMonitored are two settings. If both
                                // were on one element, only ExtPowerSupplied would be stored.
                                ExportNodeParam["ExtPowerSupplied"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("ExtPowerMonitored")) != null)
                            {
                                ExportNodeParam["ExtPowerMonitored"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Ipcp_Tx_Pwr")) != null)
                            {
                                // The Ipcp_Tx attributes are split over two stretches of the
                                // chain, with the slot-format tests in between. An element holding
                                // Ipcp_Tx_Pwr and Ipcp_Tx_IMon together stores Ipcp_Tx_Pwr only.
                                ExportNodeParam["Ipcp_Tx_Pwr"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Ipcp_Tx_Vsvout_Imon_Level")) != null)
                            {
                                ExportNodeParam["Ipcp_Tx_Vsvout_Imon_Level"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Ipcp_Tx_Vsvout_Vmon_Level")) != null)
                            {
                                ExportNodeParam["Ipcp_Tx_Vsvout_Vmon_Level"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Ipcp_Tx_VsvMon")) != null)
                            {
                                // Ipcp_Tx_VsvMon and Ipcp_Tx_Vsvout_Vmon_Level just above are
                                // different full names, so neither test catches the other's
                                // attribute.
                                ExportNodeParam["Ipcp_Tx_VsvMon"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Ipcp_Tx_PGResetDuration")) != null)
                            {
                                ExportNodeParam["Ipcp_Tx_PGResetDuration"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("CustomSlaveSlotFormat")) != null)
                            {
                                // For example, an element with CustomSlaveSlotFormat="Auto",
                                // PriSlot="3" and SecSlot="4" stores three entries: "Auto" under
                                // the format key, "3" under the TX0 key and "4" under the TX1 key.
                                ExportNodeParam["CustomSlaveSlotFormat"] = tempAttr;
                                // The slot-select keys depend on the format value. "Auto" stores
                                // the PriSlot and SecSlot attributes of the same element, and
                                // "TDM16" stores RXSlot. Any other format stores only the format
                                // itself.
                                if (tempAttr == "Auto")
                                {
                                    // GetAttribute returns null when the attribute is absent, so
                                    // these keys can hold null values.
                                    ExportNodeParam["I2STX0_TDM_Slot_Select"] = textReader.GetAttribute("PriSlot");
                                    // SecSlot is read separately from PriSlot, so with "Auto" one
                                    // of the two keys can get a value while the other gets null.
                                    ExportNodeParam["I2STX1_TDM_Slot_Select"] = textReader.GetAttribute("SecSlot");
                                }
                                else if (tempAttr == "TDM16")
                                {
                                    // With TDM16, only RXSlot is read and it goes to the RX0 key,
                                    // even though the format comes from the slave slot attribute.
                                    // PriSlot and SecSlot are ignored in this case.
                                    ExportNodeParam["I2SRX0_TDM_Slot_Select"] = textReader.GetAttribute("RXSlot");
                                }
                            }
                            else if ((tempAttr = textReader.GetAttribute("CustomRXSlotFormat")) != null)
                            {
                                // This test comes after CustomSlaveSlotFormat. An element carrying
                                // both format attributes stores only the slave format and its slot
                                // keys, never this one.
                                ExportNodeParam["CustomRXSlotFormat"] = tempAttr;
                                // Same pattern as the slave slot format, but the values go to the
                                // receive-side slot-select keys.
                                if (tempAttr == "Auto")
                                {
                                    // With CustomRXSlotFormat="Auto", PriSlot and SecSlot go to
                                    // the RX1 and RX2 keys. The four RX slot keys are therefore
                                    // filled from two different format attributes and can come
                                    // from different elements.
                                    ExportNodeParam["I2SRX1_TDM_Slot_Select"] = textReader.GetAttribute("PriSlot");
                                    ExportNodeParam["I2SRX2_TDM_Slot_Select"] = textReader.GetAttribute("SecSlot");
                                }
                                else if (tempAttr == "TDM16")
                                {
                                    // String == compares ordinally, so "tdm16" or "auto" in other
                                    // letter cases store the format but no slot key.
                                    ExportNodeParam["I2SRX3_TDM_Slot_Select"] = textReader.GetAttribute("RXSlot");
                                }
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                                if (tempAttr == "Auto")
                                {
                                    ExportNodeParam[""] = textReader.GetAttribute("PriSlot");
                                    ExportNodeParam[""] = textReader.GetAttribute("SecSlot");
                                }
                                else if (tempAttr == "TDM16")
                                {
                                    ExportNodeParam[""] = textReader.GetAttribute("RXSlot");
                                }
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                                if (tempAttr == "Auto")
                                {
                                    ExportNodeParam[""] = textReader.GetAttribute("PriSlot");
                                    ExportNodeParam[""] = textReader.GetAttribute("SecSlot");
                                }
                                else if (tempAttr == "TDM16")
                                {
                                    ExportNodeParam[""] = textReader.GetAttribute("RXSlot");
                                }
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                                if (tempAttr == "Auto")
                                {
                                    ExportNodeParam[""] = textReader.GetAttribute("PriSlot");
                                    ExportNodeParam[""] = textReader.GetAttribute("SecSlot");
                                }
                                else if (tempAttr == "TDM16")
                                {
                                    ExportNodeParam[""] = textReader.GetAttribute("RXSlot");
                                }
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                                if (tempAttr == "Auto")
                                {
                                    ExportNodeParam[""] = textReader.GetAttribute("PriSlot");
                                    ExportNodeParam[""] = textReader.GetAttribute("SecSlot");
                                }
                                else if (tempAttr == "TDM16")
                                {
                                    ExportNodeParam[""] = textReader.GetAttribute("RXSlot");
                                }
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                                if (tempAttr == "Auto")
                                {
                                    ExportNodeParam[""] = textReader.GetAttribute("PriSlot");
                                    ExportNodeParam[""] = textReader.GetAttribute("SecSlot");
                                }
                                else if (tempAttr == "TDM16")
                                {
                                    ExportNodeParam[""] = textReader.GetAttribute("RXSlot");
                                }
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                                if (tempAttr == "Auto")
                                {
                                    ExportNodeParam[""] = textReader.GetAttribute("PriSlot");
                                    ExportNodeParam[""] = textReader.GetAttribute("SecSlot");
                                }
                                else if (tempAttr == "TDM16")
                                {
                                    ExportNodeParam[""] = textReader.GetAttribute("RXSlot");
                                }
                            }
                            else if ((tempAttr = textReader.GetAttribute("Ipcp_Tx_IMon")) != null)
                            {
                                // Ipcp_Tx_IMon comes after the slot-format tests. It is reached
                                // only when the element has none of the earlier Ipcp_Tx names and
                                // no format attribute.
                                ExportNodeParam["Ipcp_Tx_IMon"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Ipcp_Tx_THRES_EN")) != null)
                            {
                                // Ipcp_Tx_THRES_EN is stored as text. Any flag-like value, such as
                                // an enable or disable word, is kept exactly as written.
                                ExportNodeParam["Ipcp_Tx_THRES_EN"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Ipcp_Tx_CP_Ext_Boost_Request_Level")) != null)
                            {
                                ExportNodeParam["Ipcp_Tx_CP_Ext_Boost_Request_Level"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Ipcp_Tx_Init_Delay_Time")) != null)
                            {
                                // Ipcp_Tx_Init_Delay_Time is stored as raw text. No time unit is
                                // applied here, so callers must interpret the value themselves.
                                ExportNodeParam["Ipcp_Tx_Init_Delay_Time"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Ipcp_Tx_Error_Handling")) != null)
                            {
                                ExportNodeParam["Ipcp_Tx_Error_Handling"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Ipcp_Tx_Power_Level")) != null)
                            {
                                ExportNodeParam["Ipcp_Tx_Power_Level"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Ipcp_Rx_Dev_Class")) != null)
                            {
                                // Ipcp_Rx_Dev_Class starts the receive-side group. Like the
                                // transmit group, its members are tested one name at a time, and
                                // only the first match on an element counts.
                                ExportNodeParam["Ipcp_Rx_Dev_Class"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Ipcp_Rx_Boost_Level")) != null)
                            {
                                ExportNodeParam["Ipcp_Rx_Boost_Level"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Ipcp_Rx_Boost_Limit_Mode")) != null)
                            {
                                // Ipcp_Rx_Boost_Limit_Mode is tested after Ipcp_Rx_Boost_Level. An
                                // element carrying both would keep only the level.
                                ExportNodeParam["Ipcp_Rx_Boost_Limit_Mode"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Ipcp_Rx_Limit_Power_Optimization")) != null)
                            {
                                ExportNodeParam["Ipcp_Rx_Limit_Power_Optimization"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Ipcp_Rx_VSVLIM0_Threshold")) != null)
                            {
                                // The VSVLIM thresholds 0 to 2 are listed one test each, rather
                                // than probed in a loop like the UART and sublink names. Another
                                // index would therefore need its own test.
                                ExportNodeParam["Ipcp_Rx_VSVLIM0_Threshold"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Ipcp_Rx_VSVLIM1_Threshold")) != null)
                            {
                                ExportNodeParam["Ipcp_Rx_VSVLIM1_Threshold"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Ipcp_Rx_VSVLIM2_Threshold")) != null)
                            {
                                ExportNodeParam["Ipcp_Rx_VSVLIM2_Threshold"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Manual_ECU_Init_PG_Reset_Delay_Value")) != null)
                            {
                                // This attribute has its own key and is stored as text, like the
                                // rest of the chain.
                                ExportNodeParam["Manual_ECU_Init_PG_Reset_Delay_Value"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Pin3DegYellowAlert")) != null)
                            {
                                // Pin3DegYellowAlert is stored unchanged, and no pin numbering is
                                // derived from its name.
                                ExportNodeParam["Pin3DegYellowAlert"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("Unknown0_Reg_0x53_0xD5")) != null)
                            {
                                ExportNodeParam["Unknown0_Reg_0x53_0xD5"] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("")) != null)
                            {
                                ExportNodeParam[""] = tempAttr;
                            }
                            else if ((tempAttr = textReader.GetAttribute("GeneratePSYNC")) != null)
                            {
                                // GeneratePSYNC is matched here and the loop just goes on. The
                                // longer GeneratePSYNCTDM, tested below, can end the phase. An
                                // element holding both stores only GeneratePSYNC and does not end
                                // the phase, because this branch is taken first.
                                ExportNodeParam["GeneratePSYNC"] = tempAttr;
                            }
                            else
                            {
                                // Settings that are not in the chain above fall through to here.
                                // This attribute is checked separately because it can end the
                                // first phase.
                                if ((tempAttr = textReader.GetAttribute("GeneratePSYNCTDM")) != null)
                                {
                                    // For example, after Type="AD2428" has been read, this element
                                    // stores its value and break leaves the settings loop at once.
                                    // Any settings elements after it are then skipped unread by
                                    // the Node search. For Type="AD2427W", continue is taken
                                    // instead, and a later DEVICEID element ends the phase.
                                    ExportNodeParam["GeneratePSYNCTDM"] = tempAttr;
                                    // For AD2428, AD2428W, AD2427 and AD2427M-Master, this
                                    // attribute is the last setting, so break ends the first loop
                                    // and moves on to the node count. For any other type, continue
                                    // skips the remaining checks on this element and reads on,
                                    // because more settings follow for that type.
                                    if (nodeType == "AD2428" || nodeType == "AD2428W" || nodeType == "AD2427")
                                        break;
                                    else if (nodeType == "AD2427M-Master")
                                        break;
                                    else
                                        continue;
                                }

                                // These two are plain settings that do not end the phase and do
                                // not count toward the unsupported-device warning.
                                if ((tempAttr = textReader.GetAttribute("Enable_QUICKCONFIG_Bits0_to_3")) != null)
                                {
                                    // This test is reached only when GeneratePSYNCTDM is absent.
                                    // When GeneratePSYNCTDM is present for a type that does not
                                    // stop, continue skips this test, so a QUICKCONFIG attribute
                                    // on the same element is not stored.
                                    ExportNodeParam["Enable_QUICKCONFIG_Bits0_to_3"] = tempAttr;
                                }
                                else if ((tempAttr = textReader.GetAttribute("Auto_Message_Transmission_Pass_Through_mode")) != null)
                                {
                                    // As an else-if, this is stored only when
                                    // Enable_QUICKCONFIG_Bits0_to_3 is missing from the element.
                                    ExportNodeParam["Auto_Message_Transmission_Pass_Through_mode"] = tempAttr;
                                }
                                else
                                {
                                    // For the AD2427 family, AD2429W_ASIL_OEM_Internal and
                                    // AD2426W, DEVICEID ends the settings, so break moves on to
                                    // the node count. For other types, continue keeps reading,
                                    // because link and I2C configuration elements follow.
                                    if ((tempAttr = textReader.GetAttribute("DEVICEID")) != null)
                                    {
                                        // The value is stored before the type decides between
                                        // break and continue, so DEVICEID is kept either way.
                                        ExportNodeParam["DEVICEID"] = tempAttr;
                                        // AD2426W is tested here but is not one of the element
                                        // names the outer filter accepts. The value comes from a
                                        // Type attribute, so a Type of AD2426W on any accepted
                                        // element is enough for DEVICEID to end the phase.
                                        if (nodeType == "AD2427" || nodeType == "AD2427M-Master" || nodeType == "AD2427W" || nodeType == "AD2429W_ASIL_OEM_Internal")
                                            break;
                                        else if (nodeType == "AD2426W")
                                            break;
                                        else
                                            continue;
                                    }

                                    // Starts true and becomes false as soon as any of the
                                    // register-style attributes below is stored. If it is still
                                    // true after every check, the element matched nothing known
                                    // and a warning is shown. Parsing then continues with the next
                                    // element.
                                    bool noErrorFound = true;
                                    // Indexed keys are probed for indices 0 to 31, for example
                                    // S2D_UARTL_DD_VIA0 to S2D_UARTL_DD_VIA31. One element can
                                    // fill several of them, because every index is checked rather
                                    // than stopping at the first hit.
                                    for (int tmp = 0; tmp < 32; tmp++)
                                    {
                                        // The attribute name is built by appending the index
                                        // without padding. For example, tmp 5 asks for
                                        // S2D_UARTL_DD_VIA5, and a name such as S2D_UARTL_DD_VIA05
                                        // would never match.
                                        if ((tempAttr = textReader.GetAttribute("S2D_UARTL_DD_VIA" + tmp)) != null)
                                        {
                                            ExportNodeParam[("S2D_UARTL_DD_VIA" + tmp)] = tempAttr;
                                            // Clearing the flag once is enough to suppress the
                                            // warning for the whole element, even if every other
                                            // probe below misses.
                                            noErrorFound = false;
                                        }
                                    }
                                    // The D2S names get their own full pass after all 32 S2D
                                    // names. An element holding S2D_UARTL_DD_VIA0 and
                                    // D2S_UARTL_DD_VIA0 therefore stores both.
                                    for (int tmp = 0; tmp < 32; tmp++)
                                    {
                                        if ((tempAttr = textReader.GetAttribute("D2S_UARTL_DD_VIA" + tmp)) != null)
                                        {
                                            ExportNodeParam["D2S_UARTL_DD_VIA" + tmp] = tempAttr;
                                            noErrorFound = false;
                                        }
                                    }
                                    // FW_CONFIG has no index and is checked regardless of the UART
                                    // probes, so it can be stored from the same element as them.
                                    if ((tempAttr = textReader.GetAttribute("FW_CONFIG")) != null)
                                    {
                                        ExportNodeParam["FW_CONFIG"] = tempAttr;
                                        noErrorFound = false;
                                    }
                                    // For each index from 0 to 7, the element is checked for
                                    // Sublink1CFGReg{n}, then for Sublink1CFG{n}_4to5. Only if
                                    // neither is present are the I2C pairs checked.
                                    for (int tmp = 0; tmp < 8; tmp++)
                                    {
                                        // For tmp 2, this asks for Sublink1CFGReg2, then
                                        // Sublink1CFG2_4to5, and only if both are missing,
                                        // I2CCFG20 to I2CCFG27.
                                        if ((tempAttr = textReader.GetAttribute("Sublink1CFGReg" + tmp.ToString())) != null)
                                        {
                                            ExportNodeParam["Sublink1CFGReg" + tmp.ToString()] = tempAttr;
                                            noErrorFound = false;
                                        }
                                        else if ((tempAttr = textReader.GetAttribute("Sublink1CFG" + tmp + "_4to5")) != null)
                                        {
                                            // This test runs only when Sublink1CFGReg for the same
                                            // index is absent. If both are on one element, the
                                            // _4to5 value for that index is not stored.
                                            ExportNodeParam["Sublink1CFG" + tmp + "_4to5"] = tempAttr;
                                            noErrorFound = false;
                                        }
                                        else
                                            for (int tmpu = 0; tmpu < 8; tmpu++)
                                                if ((tempAttr = textReader.GetAttribute("I2CCFG" + tmp.ToString() + tmpu.ToString())) != null)
                                                {
                                                    // The key joins the two indices with no separator.
                                                    // For example, tmp 1 and tmpu 2 give I2CCFG12. Both
                                                    // indices stay below 8, so each pair makes a
                                                    // distinct two-digit name. A row's I2C probes are
                                                    // skipped when either Sublink1 attribute for that
                                                    // same row is present.
                                                    ExportNodeParam["I2CCFG" + tmp.ToString() + tmpu.ToString()] = tempAttr;
                                                    noErrorFound = false;
                                                }
                                    }
                                    // Sublink2CFGReg1 is a single name, separate from the
                                    // Sublink2CFGReg{n}_4to5 names in the next loop, so
                                    // Sublink2CFGReg1 and Sublink2CFGReg1_4to5 can both come from
                                    // one element.
                                    if ((tempAttr = textReader.GetAttribute("Sublink2CFGReg1")) != null)
                                    {
                                        ExportNodeParam["Sublink2CFGReg1"] = tempAttr;
                                        noErrorFound = false;
                                    }
                                    // Keys for indices 0 to 7 are probed, for example
                                    // Sublink2CFGReg0_4to5. As with the loops above, several can
                                    // be stored from one element.
                                    for (int tmp = 0; tmp < 8; tmp++)
                                    {
                                        // Unlike the Sublink1 loop, there is no else chain here,
                                        // so every index is checked whatever the earlier probes
                                        // found.
                                        if ((tempAttr = textReader.GetAttribute("Sublink2CFGReg" + tmp + "_4to5")) != null)
                                        {
                                            ExportNodeParam["Sublink2CFGReg" + tmp + "_4to5"] = tempAttr;
                                            noErrorFound = false;
                                        }
                                    }

                                    // Each element that matches nothing raises its own warning, so
                                    // a report with several such elements produces several
                                    // warnings one after another.
                                    if (noErrorFound)
                                        SigmaMessageBox.Show("Unable to process report attribute: " + tempAttr + ".. This device is not supported in this version of A2B.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                        }
                    }
                }
                // Second phase: the node count. The first Node element is taken to carry a Count
                // attribute. It is stored, then parsed so the loop below knows how many device
                // reports to read.
                int slaveDeviceCount = 0;

                // This variable is set only inside the AD2429W_ASIL_OEM_Internal scan, and it is
                // tested right after each assignment there.
                string slaveDeviceData;
                // This search starts from where the settings loop stopped. If that loop ran to the
                // end of the document, this Read returns false at once and the count stays 0. The
                // MISCELLANEOUS search then finds nothing, and the miscellaneous warning is shown.
                while (textReader.Read())
                {
                    // Everything before the first Node start tag is passed over without being
                    // examined, including settings elements that came after the stop attribute.
                    if (textReader.Name == "Node" && textReader.NodeType == XmlNodeType.Element)
                    {
                        // A missing Count gives null here. The Substring call below then throws,
                        // and the outer catch ends parsing with its warning.
                        tempAttr = textReader.GetAttribute("Count");
                        // The raw Count text is saved before parsing, so after a bad count the map
                        // still holds NodeCount when the outer catch ends parsing. The first two
                        // characters are dropped without any check that they are 0x, so "1012" is
                        // read as hex 12, which is 18.
                        ExportNodeParam["NodeCount"] = tempAttr;
                        // The first two characters, a prefix, are dropped and the rest is read as
                        // hex. For example, "0x0A" gives 10, and "0x1F" gives 31. A value shorter
                        // than two characters, or one with non-hex digits after the prefix, throws
                        // and is handled by the outer catch.
                        slaveDeviceCount = int.Parse(tempAttr.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                        // Only the first Node element sets the count, and break hands the reader
                        // to the report loop. Hex parsing fills the sign bit, so "0xFFFFFFFF"
                        // gives -1, and the report loop then stops after one Read. Nine or more
                        // significant hex digits overflow, and the outer catch takes over.
                        break;
                    }
                }

                // Counts device reports that have been read. Only the Type branch advances it, so
                // elements carrying a part-name attribute add entries but do not use up the count.
                int nodeReportCnt = 0;
                // Read runs before the count is compared, so the reader moves one more node after
                // the last report is counted. If slaveDeviceCount is 0, this loop consumes exactly
                // one node and reads nothing.
                while (textReader.Read() && nodeReportCnt < slaveDeviceCount)
                {
                    // Names are tried in the order below. A Node carrying both AD2428 and Type
                    // stores only the AD2428 value and does not advance the count, because the
                    // Type test comes later in the chain.
                    if (textReader.Name == "Node" && textReader.NodeType == XmlNodeType.Element)
                    {
                        // Keys are prefixed with "S" and the report index. For example, the third
                        // report's AD2428 value becomes "S2AD2428". Reports with the same index
                        // but different attributes can add several keys.
                        if ((tempAttr = textReader.GetAttribute("AD2429W_ASIL_OEM_Internal")) != null)
                        {
                            // AD2429W_ASIL_OEM_Internal is tested first here, although it is last
                            // in the settings filter. The order matters only for a Node that
                            // carries several of these attributes.
                            ExportNodeParam["S" + nodeReportCnt + "AD2429W_ASIL_OEM_Internal"] = tempAttr;
                        }
                        else if ((tempAttr = textReader.GetAttribute("AD2428")) != null)
                        {
                            // nodeReportCnt is the index of the report not yet finished, so
                            // part-name Nodes before a report's Type Node share its index. For
                            // example, before any Type has been seen, an AD2428 attribute is
                            // stored as S0AD2428.
                            ExportNodeParam["S" + nodeReportCnt + "AD2428"] = tempAttr;
                        }
                        else if ((tempAttr = textReader.GetAttribute("AD2428W")) != null)
                        {
                            ExportNodeParam["S" + nodeReportCnt + "AD2428W"] = tempAttr;
                        }
                        else if ((tempAttr = textReader.GetAttribute("AD2427")) != null)
                        {
                            ExportNodeParam["S" + nodeReportCnt + "AD2427"] = tempAttr;
                        }
                        else if ((tempAttr = textReader.GetAttribute("AD2427M")) != null)
                        {
                            // The name tested here is AD2427M. A Node whose only known attribute
                            // is AD2427M-Master matches none of these tests and reaches the else
                            // branch below.
                            ExportNodeParam["S" + nodeReportCnt + "AD2427M"] = tempAttr;
                        }
                        else if ((tempAttr = textReader.GetAttribute("AD2427W")) != null)
                        {
                            ExportNodeParam["S" + nodeReportCnt + "AD2427W"] = tempAttr;
                        }
                        else if ((tempAttr = textReader.GetAttribute("AD2425")) != null)
                        {
                            ExportNodeParam["S" + nodeReportCnt + "AD2425"] = tempAttr;
                        }
                        else if ((tempAttr = textReader.GetAttribute("AD2425W")) != null)
                        {
                            ExportNodeParam["S" + nodeReportCnt + "AD2425W"] = tempAttr;
                        }
                        else if ((tempAttr = textReader.GetAttribute("AD2425W_8ch")) != null)
                        {
                            // AD2425W_8ch and AD2425W are different full names, so a Node with
                            // only AD2425W_8ch is not caught by the earlier test and reaches this
                            // one.
                            ExportNodeParam["S" + nodeReportCnt + "AD2425W_8ch"] = tempAttr;
                        }
                        else if ((tempAttr = textReader.GetAttribute("AD2426")) != null)
                        {
                            ExportNodeParam["S" + nodeReportCnt + "AD2426"] = tempAttr;
                        }
                        else if ((tempAttr = textReader.GetAttribute("AD2426W")) != null)
                        {
                            ExportNodeParam["S" + nodeReportCnt + "AD2426W"] = tempAttr;
                        }
                        else if ((tempAttr = textReader.GetAttribute("Type")) != null)
                        {
                            // The Type key takes the same prefix as the part-name keys. For
                            // example, the third Type report, at index 2, is stored as S2Type.
                            ExportNodeParam["S" + nodeReportCnt + "Type"] = tempAttr;
                            // For this type, the device data sits on a later node. The reader
                            // scans ahead to the first node of any kind that carries a DATA
                            // attribute, and anything skipped over on the way is not examined. If
                            // the document ends first, the stored value is null.
                            if (tempAttr == "AD2429W_ASIL_OEM_Internal")
                            {
                                // The scan moves the shared reader past any number of nodes,
                                // including other Node elements, and those are neither counted nor
                                // stored. If the DATA node lies beyond the MISCELLANEOUS start
                                // tag, the later search for that tag can miss it.
                                while (textReader.Read())
                                {
                                    // GetAttribute gives null on a node that lacks the attribute,
                                    // such as text or an end tag, so those nodes just continue the
                                    // scan.
                                    slaveDeviceData = textReader.GetAttribute("DATA");
                                    // tempAttr is what gets stored below. It stays null if the
                                    // scan reaches the end of the document without finding DATA.
                                    tempAttr = slaveDeviceData;
                                    if (slaveDeviceData != null)
                                        break;
                                }

                                // The key is written even when the value is null. So whenever this
                                // type is seen, the DATA key exists, and callers must handle a
                                // null value under it.
                                ExportNodeParam["S" + nodeReportCnt + "DATA"] = tempAttr;
                            }
                            // Advanced only here, so only Type-bearing Node elements count toward
                            // slaveDeviceCount.
                            ++nodeReportCnt;
                        }
                        else
                        {
                            // A Node element that matches none of the known attributes stops the
                            // whole method. The MISCELLANEOUS section is never read, and no
                            // warning box is shown here.
                            exceptions += "Reporting functionality for this Node is not supported in A2BAnalyzer";
                            // The same fixed text is added to exceptions, and parsing stops. The
                            // return skips both the MISCELLANEOUS phase and its missing-section
                            // warning, so the reader is left just after this Node for the caller.
                            return;
                        }
                    }
                }

                // Separate counters for each pin group and each Valid value. "Yes" entries and
                // "No" entries get their own zero-based index sequences, for example CurrOReqPin_0
                // and CurrIReqPin_0.
                int currReqOutCnt = 0;
                int currReqInCnt = 0;
                // The persistent counters are separate from the current ones, so each group
                // numbers its entries from 0 without gaps, whatever order the groups appear in.
                int perReqOutCnt = 0;
                int perReqInCnt = 0;
                int macReqOutCnt = 0;
                // All six counters exist for one call only. Numbering restarts at 0 for each node,
                // so if the caller reuses the same map for another node, keys such as
                // CurrOReqPin_0_Name are overwritten.
                int macReqInCnt = 0;
                // Third phase: the reader searches forward for the MISCELLANEOUS start tag. If
                // none is found before the end of the document, the pin sections are skipped and
                // the user is warned instead.
                bool dataFound = false;
                // This search starts where the report loop stopped: one node past the last counted
                // report, or past the DATA node for the ASIL type. Anything met on the way,
                // including extra Node elements beyond the count, is skipped unread.
                while (textReader.Read())
                {
                    // Only a start tag qualifies. A MISCELLANEOUS end tag met first is passed
                    // over, and the search goes on.
                    if (textReader.Name == "MISCELLANEOUS" && textReader.NodeType == XmlNodeType.Element)
                    {
                        dataFound = true;
                        // break leaves the reader on the MISCELLANEOUS start tag, so the next Read
                        // begins with its first child.
                        break;
                    }
                }

                // When dataFound is false, the reader has already reached the end of the document,
                // so no later step could read anything anyway.
                if (dataFound)
                {
                    // Reads until the matching MISCELLANEOUS end tag, or until the document ends.
                    while (textReader.Read())
                    {
                        // Errors are caught per element, so one bad element is skipped silently
                        // and reading continues. Only the reader's own Read call, which is outside
                        // this try, can end the loop with an exception.
                        try
                        {
                            // Element names are compared exactly. Any other tag inside
                            // MISCELLANEOUS, including end tags of the pin elements, just advances
                            // the loop.
                            if (textReader.Name == "ECU_INIT_STATUS" && textReader.NodeType == XmlNodeType.Element)
                            {
                                if ((tempAttr = textReader.GetAttribute("ECU_INIT_Status")) != null)
                                {
                                    // The attribute name ECU_INIT_Status differs from the element
                                    // name ECU_INIT_STATUS only in letter case. An attribute
                                    // spelled like the element would not be read.
                                    ExportNodeParam["ECU_INIT_Status"] = tempAttr;
                                }
                            }
                            else if (textReader.Name == "SLAVE_EEPROM_CURRENT_INTERRUPT_REQUESTED_PINS" && textReader.NodeType == XmlNodeType.Element)
                            {
                                // Each attribute defaults to an empty string, so a missing
                                // attribute is stored as "" rather than null.
                                String Name = "";
                                // Addr is kept as text, and no address format is checked. An empty
                                // string in the map means the attribute was missing.
                                String Addr = "";
                                String PG0 = "";
                                String PG1 = "";
                                String PG2 = "";
                                String PG3 = "";
                                String PG4 = "";
                                String PG6 = "";
                                String Valid = "";
                                // Every attribute is read before Valid is tested, because the
                                // Valid value chooses the key prefix only after all nine values
                                // are known.
                                if ((tempAttr = textReader.GetAttribute("Name")) != null)
                                { Name = tempAttr; }
                                if ((tempAttr = textReader.GetAttribute("Addr")) != null)
                                { Addr = tempAttr; }
                                if ((tempAttr = textReader.GetAttribute("PG0")) != null)
                                { PG0 = tempAttr; }
                                if ((tempAttr = textReader.GetAttribute("PG1")) != null)
                                { PG1 = tempAttr; }
                                if ((tempAttr = textReader.GetAttribute("PG2")) != null)
                                { PG2 = tempAttr; }
                                if ((tempAttr = textReader.GetAttribute("PG3")) != null)
                                { PG3 = tempAttr; }
                                if ((tempAttr = textReader.GetAttribute("PG4")) != null)
                                { PG4 = tempAttr; }
                                if ((tempAttr = textReader.GetAttribute("PG6")) != null)
                                { PG6 = tempAttr; }
                                if ((tempAttr = textReader.GetAttribute("Valid")) != null)
                                { Valid = tempAttr; }

                                // Entries whose Valid is neither "Yes" nor "No", including those
                                // with no Valid attribute, are dropped and use no index.
                                if (Valid == "Yes")
                                {
                                    // For example, the first element with Valid="Yes" writes nine
                                    // keys, from CurrOReqPin_0_Name to CurrOReqPin_0_Valid, and
                                    // the next such element uses index 1. Valid is stored too,
                                    // although it is always "Yes" under this prefix.
                                    ExportNodeParam["CurrOReqPin_" + currReqOutCnt + "_Name"] = Name;
                                    ExportNodeParam["CurrOReqPin_" + currReqOutCnt + "_Addr"] = Addr;
                                    ExportNodeParam["CurrOReqPin_" + currReqOutCnt + "_PG0"] = PG0;
                                    ExportNodeParam["CurrOReqPin_" + currReqOutCnt + "_PG1"] = PG1;
                                    ExportNodeParam["CurrOReqPin_" + currReqOutCnt + "_PG2"] = PG2;
                                    ExportNodeParam["CurrOReqPin_" + currReqOutCnt + "_PG3"] = PG3;
                                    ExportNodeParam["CurrOReqPin_" + currReqOutCnt + "_PG4"] = PG4;
                                    ExportNodeParam["CurrOReqPin_" + currReqOutCnt + "_PG6"] = PG6;
                                    ExportNodeParam["CurrOReqPin_" + currReqOutCnt + "_Valid"] = Valid;
                                    // The counter moves only after all nine keys are written.
                                    // Indices have no gaps: the nth Yes entry read uses index n
                                    // minus one.
                                    currReqOutCnt = currReqOutCnt + 1;
                                }
                                else if (Valid == "No")
                                {
                                    // A "No" entry gets the CurrIReqPin prefix and its own
                                    // counter. The first No entry is CurrIReqPin_0, even if
                                    // several Yes entries came before it.
                                    ExportNodeParam["CurrIReqPin_" + currReqInCnt + "_Name"] = Name;
                                    ExportNodeParam["CurrIReqPin_" + currReqInCnt + "_Addr"] = Addr;
                                    ExportNodeParam["CurrIReqPin_" + currReqInCnt + "_PG0"] = PG0;
                                    ExportNodeParam["CurrIReqPin_" + currReqInCnt + "_PG1"] = PG1;
                                    ExportNodeParam["CurrIReqPin_" + currReqInCnt + "_PG2"] = PG2;
                                    ExportNodeParam["CurrIReqPin_" + currReqInCnt + "_PG3"] = PG3;
                                    ExportNodeParam["CurrIReqPin_" + currReqInCnt + "_PG4"] = PG4;
                                    ExportNodeParam["CurrIReqPin_" + currReqInCnt + "_PG6"] = PG6;
                                    ExportNodeParam["CurrIReqPin_" + currReqInCnt + "_Valid"] = Valid;
                                    currReqInCnt = currReqInCnt + 1;
                                }
                            }
                            else if (textReader.Name == "SLAVE_EEPROM_PERSISTENT_INTERRUPT_REQUESTED_PINS" && textReader.NodeType == XmlNodeType.Element)
                            {
                                // The count is stored exactly as written in the report. It is not
                                // checked against the number of entries actually read below.
                                if ((tempAttr = textReader.GetAttribute("Count")) != null)
                                {
                                    // The count is stored under PerIReqPin_Count, which shares its
                                    // prefix with the No entries. A caller that lists keys by that
                                    // prefix will meet it alongside PerIReqPin_0_Name and the
                                    // others.
                                    ExportNodeParam["PerIReqPin_Count"] = tempAttr;
                                }
                            }
                            else if (textReader.Name == "SLAVE_EEPROM_PERSISTENT_INTERRUPT_REQUESTED" && textReader.NodeType == XmlNodeType.Element)
                            {
                                // Same layout and rules as the current-request pins, but the keys
                                // use the PerOReqPin and PerIReqPin prefixes.
                                String Name = "";
                                // Entries are matched on
                                // SLAVE_EEPROM_PERSISTENT_INTERRUPT_REQUESTED, while the count
                                // sits on the element with the _PINS suffix above. Names must
                                // match exactly, so each element falls into only one of the two
                                // branches.
                                String Addr = "";
                                String PG0 = "";
                                String PG1 = "";
                                String PG2 = "";
                                String PG3 = "";
                                String PG4 = "";
                                String PG6 = "";
                                String Valid = "";
                                if ((tempAttr = textReader.GetAttribute("Name")) != null)
                                { Name = tempAttr; }
                                if ((tempAttr = textReader.GetAttribute("Addr")) != null)
                                { Addr = tempAttr; }
                                if ((tempAttr = textReader.GetAttribute("PG0")) != null)
                                { PG0 = tempAttr; }
                                if ((tempAttr = textReader.GetAttribute("PG1")) != null)
                                { PG1 = tempAttr; }
                                if ((tempAttr = textReader.GetAttribute("PG2")) != null)
                                { PG2 = tempAttr; }
                                if ((tempAttr = textReader.GetAttribute("PG3")) != null)
                                { PG3 = tempAttr; }
                                if ((tempAttr = textReader.GetAttribute("PG4")) != null)
                                { PG4 = tempAttr; }
                                if ((tempAttr = textReader.GetAttribute("PG6")) != null)
                                { PG6 = tempAttr; }
                                if ((tempAttr = textReader.GetAttribute("Valid")) != null)
                                { Valid = tempAttr; }

                                if (Valid == "Yes")
                                {
                                    // For example, after two persistent Yes entries, perReqOutCnt
                                    // is 2, so the third Yes entry writes PerOReqPin_2_Name
                                    // through PerOReqPin_2_Valid.
                                    ExportNodeParam["PerOReqPin_" + perReqOutCnt + "_Name"] = Name;
                                    ExportNodeParam["PerOReqPin_" + perReqOutCnt + "_Addr"] = Addr;
                                    ExportNodeParam["PerOReqPin_" + perReqOutCnt + "_PG0"] = PG0;
                                    ExportNodeParam["PerOReqPin_" + perReqOutCnt + "_PG1"] = PG1;
                                    ExportNodeParam["PerOReqPin_" + perReqOutCnt + "_PG2"] = PG2;
                                    ExportNodeParam["PerOReqPin_" + perReqOutCnt + "_PG3"] = PG3;
                                    ExportNodeParam["PerOReqPin_" + perReqOutCnt + "_PG4"] = PG4;
                                    ExportNodeParam["PerOReqPin_" + perReqOutCnt + "_PG6"] = PG6;
                                    ExportNodeParam["PerOReqPin_" + perReqOutCnt + "_Valid"] = Valid;
                                    perReqOutCnt = perReqOutCnt + 1;
                                }
                                else if (Valid == "No")
                                {
                                    // Persistent No entries count from 0 on their own. A Valid
                                    // value such as "yes" in lower case falls into neither branch,
                                    // because the comparison is ordinal.
                                    ExportNodeParam["PerIReqPin_" + perReqInCnt + "_Name"] = Name;
                                    ExportNodeParam["PerIReqPin_" + perReqInCnt + "_Addr"] = Addr;
                                    ExportNodeParam["PerIReqPin_" + perReqInCnt + "_PG0"] = PG0;
                                    ExportNodeParam["PerIReqPin_" + perReqInCnt + "_PG1"] = PG1;
                                    ExportNodeParam["PerIReqPin_" + perReqInCnt + "_PG2"] = PG2;
                                    ExportNodeParam["PerIReqPin_" + perReqInCnt + "_PG3"] = PG3;
                                    ExportNodeParam["PerIReqPin_" + perReqInCnt + "_PG4"] = PG4;
                                    ExportNodeParam["PerIReqPin_" + perReqInCnt + "_PG6"] = PG6;
                                    ExportNodeParam["PerIReqPin_" + perReqInCnt + "_Valid"] = Valid;
                                    perReqInCnt = perReqInCnt + 1;
                                }
                            }
                            else if (textReader.Name == "SLAVE_EEPROM_CUSTOM_MACRO_PINS" && textReader.NodeType == XmlNodeType.Element)
                            {
                                // As with the persistent count, this value is stored unchecked.
                                if ((tempAttr = textReader.GetAttribute("Count")) != null)
                                {
                                    // MacIReqPin_Count, like the persistent count, uses the
                                    // No-entry prefix and stores the report's text unchanged.
                                    ExportNodeParam["MacIReqPin_Count"] = tempAttr;
                                }
                            }
                            else if (textReader.Name == "SLAVE_CUSTOM_MACRO_PIN_REQUEST" && textReader.NodeType == XmlNodeType.Element)
                            {
                                // Same layout and rules as the other pin groups, but the keys use
                                // the MacOReqPin and MacIReqPin prefixes.
                                String Name = "";
                                // Macro entries come from SLAVE_CUSTOM_MACRO_PIN_REQUEST, while
                                // the count comes from SLAVE_EEPROM_CUSTOM_MACRO_PINS. Each
                                // element must carry its exact name for its branch to run.
                                String Addr = "";
                                String PG0 = "";
                                String PG1 = "";
                                String PG2 = "";
                                String PG3 = "";
                                String PG4 = "";
                                String PG6 = "";
                                String Valid = "";
                                if ((tempAttr = textReader.GetAttribute("Name")) != null)
                                { Name = tempAttr; }
                                if ((tempAttr = textReader.GetAttribute("Addr")) != null)
                                { Addr = tempAttr; }
                                if ((tempAttr = textReader.GetAttribute("PG0")) != null)
                                { PG0 = tempAttr; }
                                if ((tempAttr = textReader.GetAttribute("PG1")) != null)
                                { PG1 = tempAttr; }
                                if ((tempAttr = textReader.GetAttribute("PG2")) != null)
                                { PG2 = tempAttr; }
                                if ((tempAttr = textReader.GetAttribute("PG3")) != null)
                                { PG3 = tempAttr; }
                                if ((tempAttr = textReader.GetAttribute("PG4")) != null)
                                { PG4 = tempAttr; }
                                if ((tempAttr = textReader.GetAttribute("PG6")) != null)
                                { PG6 = tempAttr; }
                                if ((tempAttr = textReader.GetAttribute("Valid")) != null)
                                { Valid = tempAttr; }

                                if (Valid == "Yes")
                                {
                                    // With Valid="Yes", the entry goes under MacOReqPin at the
                                    // current index. For example, the first such entry writes
                                    // MacOReqPin_0_Name through MacOReqPin_0_Valid.
                                    ExportNodeParam["MacOReqPin_" + macReqOutCnt + "_Name"] = Name;
                                    ExportNodeParam["MacOReqPin_" + macReqOutCnt + "_Addr"] = Addr;
                                    ExportNodeParam["MacOReqPin_" + macReqOutCnt + "_PG0"] = PG0;
                                    ExportNodeParam["MacOReqPin_" + macReqOutCnt + "_PG1"] = PG1;
                                    ExportNodeParam["MacOReqPin_" + macReqOutCnt + "_PG2"] = PG2;
                                    ExportNodeParam["MacOReqPin_" + macReqOutCnt + "_PG3"] = PG3;
                                    ExportNodeParam["MacOReqPin_" + macReqOutCnt + "_PG4"] = PG4;
                                    ExportNodeParam["MacOReqPin_" + macReqOutCnt + "_PG6"] = PG6;
                                    ExportNodeParam["MacOReqPin_" + macReqOutCnt + "_Valid"] = Valid;
                                    macReqOutCnt = macReqOutCnt + 1;
                                }
                                else if (Valid == "No")
                                {
                                    // Macro No entries use the MacIReqPin prefix and their own
                                    // counter, apart from the Yes entries above.
                                    ExportNodeParam["MacIReqPin_" + macReqInCnt + "_Name"] = Name;
                                    ExportNodeParam["MacIReqPin_" + macReqInCnt + "_Addr"] = Addr;
                                    ExportNodeParam["MacIReqPin_" + macReqInCnt + "_PG0"] = PG0;
                                    ExportNodeParam["MacIReqPin_" + macReqInCnt + "_PG1"] = PG1;
                                    ExportNodeParam["MacIReqPin_" + macReqInCnt + "_PG2"] = PG2;
                                    ExportNodeParam["MacIReqPin_" + macReqInCnt + "_PG3"] = PG3;
                                    ExportNodeParam["MacIReqPin_" + macReqInCnt + "_PG4"] = PG4;
                                    ExportNodeParam["MacIReqPin_" + macReqInCnt + "_PG6"] = PG6;
                                    ExportNodeParam["MacIReqPin_" + macReqInCnt + "_Valid"] = Valid;
                                    // The counter moves only here, so a macro entry whose Valid is
                                    // missing or any other value leaves no keys and uses no index.
                                    macReqInCnt = macReqInCnt + 1;
                                }
                            }
                            else if (textReader.Name == "MISCELLANEOUS" && textReader.NodeType == XmlNodeType.EndElement)
                            { 
                                // The end of the MISCELLANEOUS element marks the end of this
                                // node's report. The reader stops here, so the caller can carry on
                                // from the next node.
                                break; 
                            }
                        }
                        catch (Exception) { }
                    }
                }
                else
                {
                    // This is shown when the document ended without a MISCELLANEOUS element. The
                    // settings and device entries read so far stay in the map.
                    SigmaMessageBox.Show("This node is unable to report miscellaneous.  May have been a discovery error.  Please re-run discovery.  If problems persist, please submit a support forum post.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch
            {
                // Catches any failure outside the per-element try, such as a bad node count.
                // tempAttr shows whatever value was read last, and it may be null or unrelated to
                // the failure.
                SigmaMessageBox.Show("Unable to process report attribute: " + tempAttr + ".. This device is not supported in this version of A2B.", "Error2", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }
    }
}
