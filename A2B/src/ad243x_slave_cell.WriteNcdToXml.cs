/*
 * Serializes one slave node's configuration from a flat string-to-string map into a subtree of an
 * XmlDocument. A single static method creates a node element under the caller's root and, for
 * slave entries only, fills it with sections in a fixed order: node info, serial interface,
 * function assignment, data and serial clock settings, slot settings, pins, clock outputs,
 * interrupts, channel mapping, mailboxes, physical layer, optional SPI, crossbar, voltage meter,
 * PWM and GPIOs. Several sections are delegated to ExportImportUtility helpers. Each helper
 * receives the same map, document and node element, so the order of the calls sets the order of
 * the sections in the output. No state is kept between calls, and every value comes from the
 * parameters.
 */
using System.Windows.Forms;

using Analog.BaseLib.Cell;
using Analog.Data;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

#pragma warning disable IDE0003

namespace A2B
{
    public partial class ad243x_slave_cell : ad242x_slave_cell
    {
        /// <summary>
        /// Writes one node's settings from the flat key/value map into a new child element of root.
        /// Every value is read with the dictionary indexer, so any missing key throws
        /// KeyNotFoundException and leaves a partly built element already attached to root. Only a
        /// slave node gets any content.
        /// </summary>
        public static void WriteSlaveNCDToXML(Dictionary<string, string> ExportNodeParam, string sVersion, ref XmlDocument xmlDoc, XmlNode root)
        {

            // The node element must come from the same document as root, because
            // XmlNode.AppendChild throws ArgumentException for a node created by a different
            // XmlDocument. This method never reassigns xmlDoc. It only passes the same reference
            // on by ref to the helper calls further down.
            XmlElement xeDevice = xmlDoc.CreateElement(VerbLiterals.sA2bNode);

            // The node element is attached before the type check, so a non-slave entry still
            // produces an empty node element under root.
            root.AppendChild(xeDevice);
            // This is the first read from the map, so a map without the type key throws here, with
            // only the empty node element attached. The comparison is an exact string match: a
            // type value that differs in any character is treated as not a slave, and the method
            // returns.
            if (ExportNodeParam[AttribLiterals.sA2bNodeType] == A2BNodeType.Slave)
            {
                // The version attribute on the node element comes from the caller's parameter. A
                // separate version value from the map is written below as a node attribute.
                xeDevice.SetAttribute(AttribLiterals.sA2BNetAnaVer, sVersion);

                //Write Node Info parameters 
                xeDevice.SetAttribute(AttribLiterals.sA2bNodeType, ExportNodeParam[AttribLiterals.sA2bNodeType]);
                // Node info values are copied into attributes as plain text, with no parsing or
                // validation, so whatever string the map holds appears unchanged in the output.
                // SetAttribute adds new attributes in call order, so the attribute order on the
                // node element follows these lines.
                xeDevice.SetAttribute(AttribLiterals.sA2bDeviceModel, ExportNodeParam[AttribLiterals.sA2bDeviceModel]);
                // The device stacking limit is only copied here. Unlike the signal stacking value
                // below, no later step in this method reads it to decide what gets written.
                xeDevice.SetAttribute(AttribLiterals.sDevStackingMaxPos, ExportNodeParam[AttribLiterals.sDevStackingMaxPos]);
                string SigStackingMaxPos = ExportNodeParam[AttribLiterals.sSigStackingMaxPos];

                // The signal stacking value exported here is read again near the end to decide
                // whether the SPI section is written. As a result, the attribute on the node
                // element and the presence of that section always come from the same map entry.
                xeDevice.SetAttribute(AttribLiterals.sSigStackingMaxPos, ExportNodeParam[AttribLiterals.sSigStackingMaxPos]);

                // The advanced configuration, incompatibility and variant values are each read
                // from a key with the same name as their attribute. If one is missing,
                // KeyNotFoundException is thrown after the earlier attributes are already on the
                // attached element.
                xeDevice.SetAttribute(AttribLiterals.sAdvConfiguration, ExportNodeParam[AttribLiterals.sAdvConfiguration]);
                xeDevice.SetAttribute(AttribLiterals.sIncompatibleNode, ExportNodeParam[AttribLiterals.sIncompatibleNode]);
                xeDevice.SetAttribute(AttribLiterals.sNodeVariant, ExportNodeParam[AttribLiterals.sNodeVariant]);

                // The node attributes container is appended before its children exist. That still
                // works because the element references stay live: later AppendChild and
                // SetAttribute calls on them change the tree that is already attached under the
                // node.
                XmlElement xe_NodeAttributes = xmlDoc.CreateElement(VerbLiterals.sNodeAttributes);
                xeDevice.AppendChild(xe_NodeAttributes);
                // Four of the five entries share one element name and differ only in the single
                // attribute each carries. A reader must therefore tell them apart by attribute
                // name, not by element name.
                XmlElement xeXID_status = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                XmlElement xeNetAnaVer = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                XmlElement xeN_equals_FFh = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                XmlElement xeMST_outNibloadCAP = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                // The wakeup entry uses a different element name from the other four node
                // attributes, so a reader looking it up by that name will not find the others.
                XmlElement xeMST_wakeupNIB = xmlDoc.CreateElement(VerbLiterals.sWakeupAttributeObj);

                // These five entries are appended in a fixed order before their attributes are
                // set. The order of appends sets the document order.
                xe_NodeAttributes.AppendChild(xeXID_status);
                // The appends happen in a fixed order, so in the output the XID status entry is
                // first and the wakeup entry is last among the node attribute entries.
                xe_NodeAttributes.AppendChild(xeNetAnaVer);
                xe_NodeAttributes.AppendChild(xeN_equals_FFh);
                xe_NodeAttributes.AppendChild(xeMST_outNibloadCAP);
                xe_NodeAttributes.AppendChild(xeMST_wakeupNIB);

                // Attributes are set after the elements are already attached. The result is the
                // same as setting them first, because each SetAttribute acts on the live element
                // inside the tree.
                xeXID_status.SetAttribute(AttribLiterals.sXID_status, ExportNodeParam[AttribLiterals.sXID_status]);
                // The version attribute name is reused here for a value read from the map, which
                // is separate from the sVersion parameter already written on the node element. The
                // same attribute name can therefore appear at two levels of the tree with
                // different values.
                xeNetAnaVer.SetAttribute(AttribLiterals.sA2BNetAnaVer, ExportNodeParam[AttribLiterals.sA2BNetAnaVer]);
                xeN_equals_FFh.SetAttribute(AttribLiterals.sN_equals_FFh, ExportNodeParam[AttribLiterals.sN_equals_FFh]);
                // The attribute name and the dictionary key both come from the same literal, so
                // what is read and what is written are set only by that literal, whatever the
                // element variable is called.
                xeMST_outNibloadCAP.SetAttribute(AttribLiterals.sMST_OutNibble, ExportNodeParam[AttribLiterals.sMST_OutNibble]);
                // The wakeup entry reads its own key like the other four. Only its element name
                // differs, as the earlier comment notes.
                xeMST_wakeupNIB.SetAttribute(AttribLiterals.sMST_WakeupNIB, ExportNodeParam[AttribLiterals.sMST_WakeupNIB]);

                //Write serial interface parameters
                XmlElement xeSerialInterface = xmlDoc.CreateElement(VerbLiterals.sSerialInterface);
                // The serial interface container is appended on every slave path, even when the
                // interface is disabled. The output therefore always has this section with at
                // least an enable entry inside it.
                xeDevice.AppendChild(xeSerialInterface);
                // When the serial interface is disabled, only the enable flag is written. Format,
                // rate, edges and pin configuration are left out, so an importer must not expect
                // them in that case.
                if (ExportNodeParam[AttribLiterals.sSerialIfEnable] == VerbLiterals.sSerialIfDisabled)
                {
                    // In the disabled case the format key is never read. The map may then lack the
                    // format, TDM, channel size, clock edge, PDM channel and pin configuration
                    // keys without causing a throw in this section.
                    XmlElement xeSerialIfEnable = xmlDoc.CreateElement(VerbLiterals.sSerialInterfaceObj);
                    xeSerialInterface.AppendChild(xeSerialIfEnable);
                    xeSerialIfEnable.SetAttribute(AttribLiterals.sSerialIfEnable, ExportNodeParam[AttribLiterals.sSerialIfEnable]);
                }
                else
                {
                    // Each format writes its own set of fields. TDM writes mode, channel size,
                    // both clock edges and the two sync options. PDM writes only the per-channel
                    // configuration. Every other format writes rate, channel size and the two
                    // clock edges.
                    if (ExportNodeParam[AttribLiterals.sSerialIfFormat] == VerbLiterals.sFormatTDM)
                    {
                        // In every enabled layout the enable entry is written first and the format
                        // entry second, followed by the format-specific entries. Each entry is its
                        // own child element with a single attribute, not one element with many
                        // attributes.
                        XmlElement xeSerialIfEnable = xmlDoc.CreateElement(VerbLiterals.sSerialInterfaceObj);
                        xeSerialInterface.AppendChild(xeSerialIfEnable);
                        xeSerialIfEnable.SetAttribute(AttribLiterals.sSerialIfEnable, ExportNodeParam[AttribLiterals.sSerialIfEnable]);
                        XmlElement xeSerialIfFormat = xmlDoc.CreateElement(VerbLiterals.sSerialInterfaceObj);
                        xeSerialInterface.AppendChild(xeSerialIfFormat);
                        xeSerialIfFormat.SetAttribute(AttribLiterals.sSerialIfFormat, ExportNodeParam[AttribLiterals.sSerialIfFormat]);
                        // The TDM mode entry, together with the two sync options below, is written
                        // only in this branch. A reader of a non-TDM export will not find them.
                        XmlElement xeTDMMode = xmlDoc.CreateElement(VerbLiterals.sSerialInterfaceObj);
                        xeSerialInterface.AppendChild(xeTDMMode);
                        xeTDMMode.SetAttribute(AttribLiterals.sTDMMode, ExportNodeParam[AttribLiterals.sTDMMode]);
                        XmlElement xeTDMChSize = xmlDoc.CreateElement(VerbLiterals.sSerialInterfaceObj);
                        xeSerialInterface.AppendChild(xeTDMChSize);
                        // The channel size key and attribute name are shared with the default
                        // branch below, so one map entry serves both TDM and the other non-PDM
                        // formats.
                        xeTDMChSize.SetAttribute(AttribLiterals.sTDMChSize, ExportNodeParam[AttribLiterals.sTDMChSize]);
                        XmlElement xeRxBclkEdge = xmlDoc.CreateElement(VerbLiterals.sSerialInterfaceObj);
                        xeSerialInterface.AppendChild(xeRxBclkEdge);
                        // The receive and transmit clock edge entries in this branch use the same
                        // keys and attribute names as in the default branch, so those entries look
                        // the same in both layouts.
                        xeRxBclkEdge.SetAttribute(AttribLiterals.sRxBclkEdge, ExportNodeParam[AttribLiterals.sRxBclkEdge]);
                        XmlElement xeTxBclkEdge = xmlDoc.CreateElement(VerbLiterals.sSerialInterfaceObj);
                        xeSerialInterface.AppendChild(xeTxBclkEdge);
                        xeTxBclkEdge.SetAttribute(AttribLiterals.sTxBclkEdge, ExportNodeParam[AttribLiterals.sTxBclkEdge]);
                        XmlElement xeSyncEarly = xmlDoc.CreateElement(VerbLiterals.sSerialInterfaceObj);
                        xeSerialInterface.AppendChild(xeSyncEarly);
                        // The sync options are the last format-specific entries for TDM. After
                        // them, only the pin configuration entry is added to the serial interface.
                        xeSyncEarly.SetAttribute(AttribLiterals.sSyncEarly, ExportNodeParam[AttribLiterals.sSyncEarly]);
                        XmlElement xeSyncInvert = xmlDoc.CreateElement(VerbLiterals.sSerialInterfaceObj);
                        xeSerialInterface.AppendChild(xeSyncInvert);
                        xeSyncInvert.SetAttribute(AttribLiterals.sSyncInvert, ExportNodeParam[AttribLiterals.sSyncInvert]);
                    }
                    else if (ExportNodeParam[AttribLiterals.sSerialIfFormat] == VerbLiterals.sFormatPDM)
                    {
                        // The PDM branch writes enable and format like the others, but no rate,
                        // channel size or clock edge entries, so those keys are never read for a
                        // PDM node.
                        XmlElement xeSerialIfEnable = xmlDoc.CreateElement(VerbLiterals.sSerialInterfaceObj);
                        xeSerialInterface.AppendChild(xeSerialIfEnable);
                        xeSerialIfEnable.SetAttribute(AttribLiterals.sSerialIfEnable, ExportNodeParam[AttribLiterals.sSerialIfEnable]);
                        XmlElement xeSerialIfFormat = xmlDoc.CreateElement(VerbLiterals.sSerialInterfaceObj);
                        xeSerialInterface.AppendChild(xeSerialIfFormat);
                        xeSerialIfFormat.SetAttribute(AttribLiterals.sSerialIfFormat, ExportNodeParam[AttribLiterals.sSerialIfFormat]);
                        // Unlike the other serial interface entries, all eight PDM channel
                        // configurations go onto this single element as separate attributes.
                        XmlElement xeChannels = xmlDoc.CreateElement(VerbLiterals.sSerialInterfaceObj);
                        xeSerialInterface.AppendChild(xeChannels);
                        // PDM always exports exactly eight channel configurations as attributes on
                        // one element. Each attribute is named by the channel prefix, the index 0
                        // to 7 and the configuration label. All eight keys must be present in the
                        // map.
                        for (int nChannel = 0; nChannel < 8; nChannel++)
                        {
                            // The attribute name and the dictionary key are the same concatenated
                            // string. For nChannel = 3 both are the channel prefix, then "3", then
                            // the configuration label. The int becomes plain decimal text in the
                            // concatenation, so index 7 adds "7" with no padding.
                            xeChannels.SetAttribute(AttribLiterals.sChannel + nChannel + AttribLiterals.sChannelCfgLbl, ExportNodeParam[AttribLiterals.sChannel + nChannel + AttribLiterals.sChannelCfgLbl]);
                        }
                    }
                    else
                    {
                        // This branch handles every enabled format value that is neither the TDM
                        // literal nor the PDM literal, including unexpected ones. Any such node is
                        // exported with the rate, channel size and clock edge layout.
                        XmlElement xeSerialIfEnable = xmlDoc.CreateElement(VerbLiterals.sSerialInterfaceObj);
                        xeSerialInterface.AppendChild(xeSerialIfEnable);
                        xeSerialIfEnable.SetAttribute(AttribLiterals.sSerialIfEnable, ExportNodeParam[AttribLiterals.sSerialIfEnable]);
                        XmlElement xeSerialIfFormat = xmlDoc.CreateElement(VerbLiterals.sSerialInterfaceObj);
                        xeSerialInterface.AppendChild(xeSerialIfFormat);
                        xeSerialIfFormat.SetAttribute(AttribLiterals.sSerialIfFormat, ExportNodeParam[AttribLiterals.sSerialIfFormat]);
                        // The rate entry is the only one in this branch whose key differs from its
                        // attribute name. See the note on the next statement.
                        XmlElement xeSerialRate = xmlDoc.CreateElement(VerbLiterals.sSerialInterfaceObj);
                        xeSerialInterface.AppendChild(xeSerialRate);
                        // The attribute name and the dictionary key differ here. The value is read
                        // from the rate-select key but written under the rate attribute name.
                        xeSerialRate.SetAttribute(AttribLiterals.sSerialRate, ExportNodeParam[AttribLiterals.sSerialRateSel]);
                        XmlElement xeTDMChSize = xmlDoc.CreateElement(VerbLiterals.sSerialInterfaceObj);
                        xeSerialInterface.AppendChild(xeTDMChSize);
                        // The default layout and the TDM layout share the channel size and both
                        // clock edge entries. Apart from the format entry itself, they differ only
                        // in whether a rate entry or the TDM mode and sync entries are present.
                        xeTDMChSize.SetAttribute(AttribLiterals.sTDMChSize, ExportNodeParam[AttribLiterals.sTDMChSize]);
                        XmlElement xeRxBclkEdge = xmlDoc.CreateElement(VerbLiterals.sSerialInterfaceObj);
                        xeSerialInterface.AppendChild(xeRxBclkEdge);
                        xeRxBclkEdge.SetAttribute(AttribLiterals.sRxBclkEdge, ExportNodeParam[AttribLiterals.sRxBclkEdge]);
                        XmlElement xeTxBclkEdge = xmlDoc.CreateElement(VerbLiterals.sSerialInterfaceObj);
                        xeSerialInterface.AppendChild(xeTxBclkEdge);
                        xeTxBclkEdge.SetAttribute(AttribLiterals.sTxBclkEdge, ExportNodeParam[AttribLiterals.sTxBclkEdge]);
                    }
                    // The pin configuration is written for every enabled format, after the
                    // format-specific fields.
                    XmlElement xeSerialIfPinCfg = xmlDoc.CreateElement(VerbLiterals.sSerialInterfaceObj);
                    // The pin configuration entry is appended after the branch, so for every
                    // enabled format it is always the last child of the serial interface
                    // container.
                    xeSerialInterface.AppendChild(xeSerialIfPinCfg);
                    // The pin configuration key is read only on the enabled path. A disabled node
                    // never needs it in the map.
                    xeSerialIfPinCfg.SetAttribute(AttribLiterals.sSerialIfPinCfg, ExportNodeParam[AttribLiterals.sSerialIfPinCfg]);
                }

                // Function assignment settings go in right after the serial interface. Children
                // are appended in call order, so moving this call changes the element order in the
                // exported document.
                A2B.NodeProperties.ExportImportUtility.WriteFuncAssignSettingsToXml(ExportNodeParam, ref xmlDoc, xeDevice);

                //Write data settings
                XmlElement xeDataSettings = xmlDoc.CreateElement(VerbLiterals.sDataSettings);
                // The data settings container is appended after the function assignment helper's
                // output, so it follows that section in document order.
                xeDevice.AppendChild(xeDataSettings);
                // The data settings mode is an attribute on the container itself, not a child
                // entry. It is set after the container is appended, which does not change the
                // result.
                xeDataSettings.SetAttribute(AttribLiterals.sDataSettingsMode, ExportNodeParam[AttribLiterals.sDataSettingsMode]);
                // Every data setting below is a child element that shares the object element name
                // and carries exactly one attribute. The order of these appends is the order a
                // reader sees.
                XmlElement xeRespCycles = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeDataSettings.AppendChild(xeRespCycles);
                xeRespCycles.SetAttribute(AttribLiterals.sRespCycles, ExportNodeParam[AttribLiterals.sRespCycles]);
                XmlElement xeDnSlotSize = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeDataSettings.AppendChild(xeDnSlotSize);
                // Slot sizes and formats are written as separate downstream and upstream pairs,
                // each from its own key. No consistency check between the pairs happens here.
                xeDnSlotSize.SetAttribute(AttribLiterals.sDnSlotSize, ExportNodeParam[AttribLiterals.sDnSlotSize]);
                XmlElement xeUpSlotSize = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeDataSettings.AppendChild(xeUpSlotSize);
                xeUpSlotSize.SetAttribute(AttribLiterals.sUpSlotSize, ExportNodeParam[AttribLiterals.sUpSlotSize]);
                XmlElement xeDnSlotFormat = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeDataSettings.AppendChild(xeDnSlotFormat);
                xeDnSlotFormat.SetAttribute(AttribLiterals.sDnSlotFormat, ExportNodeParam[AttribLiterals.sDnSlotFormat]);
                XmlElement xeUpSlotFormat = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeDataSettings.AppendChild(xeUpSlotFormat);
                xeUpSlotFormat.SetAttribute(AttribLiterals.sUpSlotFormat, ExportNodeParam[AttribLiterals.sUpSlotFormat]);
                XmlElement xeSlotFloatEnable = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeDataSettings.AppendChild(xeSlotFloatEnable);
                xeSlotFloatEnable.SetAttribute(AttribLiterals.sSlotFloatEnable, ExportNodeParam[AttribLiterals.sSlotFloatEnable]);
                XmlElement xeDnSlotCount = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeDataSettings.AppendChild(xeDnSlotCount);
                // Slot counts are copied as text without being parsed, so a zero, negative or
                // non-numeric count is exported exactly as stored.
                xeDnSlotCount.SetAttribute(AttribLiterals.sDnSlotCount, ExportNodeParam[AttribLiterals.sDnSlotCount]);
                XmlElement xeUpSlotCount = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeDataSettings.AppendChild(xeUpSlotCount);
                xeUpSlotCount.SetAttribute(AttribLiterals.sUpSlotCount, ExportNodeParam[AttribLiterals.sUpSlotCount]);
                XmlElement xeLocalDnSlots = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeDataSettings.AppendChild(xeLocalDnSlots);
                // Local and broadcast slot values are written without being compared against the
                // counts above. Any relationship between them is left to whatever produced the
                // map.
                xeLocalDnSlots.SetAttribute(AttribLiterals.sLocalDnSlots, ExportNodeParam[AttribLiterals.sLocalDnSlots]);
                XmlElement xeLocalUpSlots = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeDataSettings.AppendChild(xeLocalUpSlots);
                xeLocalUpSlots.SetAttribute(AttribLiterals.sLocalUpSlots, ExportNodeParam[AttribLiterals.sLocalUpSlots]);
                XmlElement xeBroadcastSlots = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeDataSettings.AppendChild(xeBroadcastSlots);
                xeBroadcastSlots.SetAttribute(AttribLiterals.sBroadcastSlots, ExportNodeParam[AttribLiterals.sBroadcastSlots]);

                // Serial clock settings are nested inside data settings rather than placed
                // directly under the node. The sync offset pair is nested one level deeper.
                XmlElement xeSerialClock = xmlDoc.CreateElement(VerbLiterals.sSerialClockSettings);
                // The serial clock mode is set as an attribute before the element is appended. As
                // with the other containers, the order of SetAttribute and AppendChild does not
                // affect the output.
                xeSerialClock.SetAttribute(AttribLiterals.sSerialClockMode, ExportNodeParam[AttribLiterals.sSerialClockMode]);
                // Appending here, after the broadcast entry, makes the serial clock settings the
                // last child of the data settings container.
                xeDataSettings.AppendChild(xeSerialClock);
                XmlElement xeBclkRate = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeSerialClock.AppendChild(xeBclkRate);
                // The bit clock rate, sync rate and sync delay come first under the serial clock
                // element, in that order, each copied as text.
                xeBclkRate.SetAttribute(AttribLiterals.sBclkRate, ExportNodeParam[AttribLiterals.sBclkRate]);
                XmlElement xeSyncRate = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeSerialClock.AppendChild(xeSyncRate);
                xeSyncRate.SetAttribute(AttribLiterals.sSyncRate, ExportNodeParam[AttribLiterals.sSyncRate]);
                XmlElement xeSyncDelay = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeSerialClock.AppendChild(xeSyncDelay);
                xeSyncDelay.SetAttribute(AttribLiterals.sSyncDelay, ExportNodeParam[AttribLiterals.sSyncDelay]);
                XmlElement xeSyncOffsetSettings = xmlDoc.CreateElement(VerbLiterals.sSyncOffsetSettings);
                // The sync offset container sits between the sync delay and the reduce-rate
                // entries, because it is appended to the serial clock element before them.
                xeSerialClock.AppendChild(xeSyncOffsetSettings);
                XmlElement xeSyncOffset = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeSyncOffsetSettings.AppendChild(xeSyncOffset);
                // Only the offset and its enable flag go inside the sync offset container. Nothing
                // else is nested at this depth.
                xeSyncOffset.SetAttribute(AttribLiterals.sSyncOffset, ExportNodeParam[AttribLiterals.sSyncOffset]);
                XmlElement xeSyncOffsetEnable = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeSyncOffsetSettings.AppendChild(xeSyncOffsetEnable);
                xeSyncOffsetEnable.SetAttribute(AttribLiterals.sSyncOffsetEnable, ExportNodeParam[AttribLiterals.sSyncOffsetEnable]);
                XmlElement xeReduceRate = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                // The reduce-rate entries go back to the serial clock element, not the sync offset
                // container, so they follow that container as siblings in document order.
                xeSerialClock.AppendChild(xeReduceRate);
                xeReduceRate.SetAttribute(AttribLiterals.sReduceRate, ExportNodeParam[AttribLiterals.sReduceRate]);
                XmlElement xeReduceRateFactor = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeSerialClock.AppendChild(xeReduceRateFactor);
                // The rate factor is copied as text and not parsed, so a zero factor is exported
                // as is.
                xeReduceRateFactor.SetAttribute(AttribLiterals.sReduceRateFactor, ExportNodeParam[AttribLiterals.sReduceRateFactor]);
                XmlElement xeReduceRateSync = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeSerialClock.AppendChild(xeReduceRateSync);
                xeReduceRateSync.SetAttribute(AttribLiterals.sReduceRateSync, ExportNodeParam[AttribLiterals.sReduceRateSync]);

                //Write slot settings
                XmlElement xeSlotSettings = xmlDoc.CreateElement(VerbLiterals.sSlotSettings);
                // The slot settings section is a direct child of the node element. It follows data
                // settings, which makes it a sibling of data settings, not a child of it.
                xeDevice.AppendChild(xeSlotSettings);
                XmlElement xeDnSlotOffset = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeSlotSettings.AppendChild(xeDnSlotOffset);
                // Downstream offset, slot enables, mask enables, slot starts and the downstream
                // mask mode come before the downstream mask container, in the order appended here.
                xeDnSlotOffset.SetAttribute(AttribLiterals.sDnSlotOffset, ExportNodeParam[AttribLiterals.sDnSlotOffset]);
                XmlElement xeDnSlotsEnabled = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeSlotSettings.AppendChild(xeDnSlotsEnabled);
                xeDnSlotsEnabled.SetAttribute(AttribLiterals.sDnSlotsEnabled, ExportNodeParam[AttribLiterals.sDnSlotsEnabled]);
                XmlElement xeUpSlotsEnabled = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeSlotSettings.AppendChild(xeUpSlotsEnabled);
                xeUpSlotsEnabled.SetAttribute(AttribLiterals.sUpSlotsEnabled, ExportNodeParam[AttribLiterals.sUpSlotsEnabled]);
                XmlElement xeDnMaskEnable = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeSlotSettings.AppendChild(xeDnMaskEnable);
                xeDnMaskEnable.SetAttribute(AttribLiterals.sDnMaskEnable, ExportNodeParam[AttribLiterals.sDnMaskEnable]);
                XmlElement xeUpMaskEnable = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeSlotSettings.AppendChild(xeUpMaskEnable);
                xeUpMaskEnable.SetAttribute(AttribLiterals.sUpMaskEnable, ExportNodeParam[AttribLiterals.sUpMaskEnable]);
                XmlElement xeDnSlotStart = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeSlotSettings.AppendChild(xeDnSlotStart);
                xeDnSlotStart.SetAttribute(AttribLiterals.sDnSlotStart, ExportNodeParam[AttribLiterals.sDnSlotStart]);
                XmlElement xeUpSlotStart = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeSlotSettings.AppendChild(xeUpSlotStart);
                xeUpSlotStart.SetAttribute(AttribLiterals.sUpSlotStart, ExportNodeParam[AttribLiterals.sUpSlotStart]);
                XmlElement xeDnSlotMaskMode = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeSlotSettings.AppendChild(xeDnSlotMaskMode);
                xeDnSlotMaskMode.SetAttribute(AttribLiterals.sDnSlotMaskMode, ExportNodeParam[AttribLiterals.sDnSlotMaskMode]);
                // The downstream mask gets its own named container holding a single child that
                // carries all bits. The container sits between the downstream mask mode and the
                // upstream offset.
                XmlElement xeDnSlotMask = xmlDoc.CreateElement(VerbLiterals.sDnSlotMask);
                xeSlotSettings.AppendChild(xeDnSlotMask);
                XmlElement xeDnSlotMaskBits = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeDnSlotMask.AppendChild(xeDnSlotMaskBits);
                // The downstream slot mask is exported as 32 attributes on one element, named by
                // the mask-bit prefix plus the index 0 to 31. All 32 keys must exist in the map.
                for (int nSlot = 0; nSlot < 32; nSlot++)
                {
                    // For nSlot = 12, the attribute name and the key are both the mask bit prefix
                    // followed by "12". Indices are not padded, so bit 2 and bit 20 produce
                    // different names of different lengths.
                    xeDnSlotMaskBits.SetAttribute(AttribLiterals.sDnSlotMaskBit + nSlot, ExportNodeParam[AttribLiterals.sDnSlotMaskBit + nSlot]);
                }
                XmlElement xeUpSlotOffset = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeSlotSettings.AppendChild(xeUpSlotOffset);
                // The upstream offset, local count and mask mode follow the downstream mask, so
                // the downstream and upstream settings are grouped by direction rather than
                // interleaved from here on.
                xeUpSlotOffset.SetAttribute(AttribLiterals.sUpSlotOffset, ExportNodeParam[AttribLiterals.sUpSlotOffset]);
                XmlElement xeUpSlotCountLocal = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeSlotSettings.AppendChild(xeUpSlotCountLocal);
                xeUpSlotCountLocal.SetAttribute(AttribLiterals.sUpSlotCountLocal, ExportNodeParam[AttribLiterals.sUpSlotCountLocal]);
                XmlElement xeUpSlotMaskMode = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeSlotSettings.AppendChild(xeUpSlotMaskMode);
                xeUpSlotMaskMode.SetAttribute(AttribLiterals.sUpSlotMaskMode, ExportNodeParam[AttribLiterals.sUpSlotMaskMode]);
                // The upstream mask container mirrors the downstream one and is placed right after
                // the upstream mask mode.
                XmlElement xeUpSlotMask = xmlDoc.CreateElement(VerbLiterals.sUpSlotMask);
                xeSlotSettings.AppendChild(xeUpSlotMask);
                XmlElement xeUpSlotMaskBits = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeUpSlotMask.AppendChild(xeUpSlotMaskBits);
                // The upstream mask follows the same 32-bit layout as the downstream mask.
                for (int nSlot = 0; nSlot < 32; nSlot++)
                {
                    // This loop reads 32 more keys with the upstream bit prefix. Together with the
                    // downstream loop, every slave map must hold 64 mask bit keys.
                    xeUpSlotMaskBits.SetAttribute(AttribLiterals.sUpSlotMaskBit + nSlot, ExportNodeParam[AttribLiterals.sUpSlotMaskBit + nSlot]);
                }
                XmlElement xeSlotEnhance = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeSlotSettings.AppendChild(xeSlotEnhance);
                // The slot enhance and pack entries come after both masks and close the slot
                // settings section with the enhance mode and count.
                xeSlotEnhance.SetAttribute(AttribLiterals.sSlotEnhance, ExportNodeParam[AttribLiterals.sSlotEnhance]);
                XmlElement xeDnSlotPack = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeSlotSettings.AppendChild(xeDnSlotPack);
                xeDnSlotPack.SetAttribute(AttribLiterals.sDnSlotPack, ExportNodeParam[AttribLiterals.sDnSlotPack]);
                XmlElement xeUpSlotPack = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeSlotSettings.AppendChild(xeUpSlotPack);
                xeUpSlotPack.SetAttribute(AttribLiterals.sUpSlotPack, ExportNodeParam[AttribLiterals.sUpSlotPack]);
                XmlElement xeSlotEnhanceMode = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeSlotSettings.AppendChild(xeSlotEnhanceMode);
                xeSlotEnhanceMode.SetAttribute(AttribLiterals.sSlotEnhanceMode, ExportNodeParam[AttribLiterals.sSlotEnhanceMode]);
                XmlElement xeSlotEnhanceCount = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeSlotSettings.AppendChild(xeSlotEnhanceCount);
                xeSlotEnhanceCount.SetAttribute(AttribLiterals.sSlotEnhanceCount, ExportNodeParam[AttribLiterals.sSlotEnhanceCount]);

                //Write pin settings
                XmlElement xePinSettings = xmlDoc.CreateElement(VerbLiterals.sPinSettings);
                // The pin settings mode is an attribute on the container. It is set before the
                // container is appended to the node element, which does not affect the result.
                xePinSettings.SetAttribute(AttribLiterals.sPinSettingsMode, ExportNodeParam[AttribLiterals.sPinSettingsMode]);
                xeDevice.AppendChild(xePinSettings);

                // Pins 0 to 7 are written one by one, each as its own element under pin settings.
                XmlElement xePin0 = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xePinSettings.AppendChild(xePin0);
                // The function attribute name is specific to each pin, using pin 0's own literal
                // here. The value and invert attributes below use names shared by all pins, so the
                // function attribute is what marks which pin an entry belongs to.
                xePin0.SetAttribute(AttribLiterals.sPin0Func, ExportNodeParam[AttribLiterals.sPin0Func]);
                // Extra pin attributes depend on the pin function. Output adds the value and the
                // invert flag, input adds only the input invert flag, and any other function
                // writes just the function.
                if (ExportNodeParam[AttribLiterals.sPin0Func] == VerbLiterals.sPinOutput)
                {
                    // The output value is read from the pin 0 specific key but written under the
                    // shared attribute name. For an output pin the input invert key is never read,
                    // so it may be missing from the map.
                    xePin0.SetAttribute(AttribLiterals.sPinOutValue, ExportNodeParam[AttribLiterals.sPin0OutValue]);
                    xePin0.SetAttribute(AttribLiterals.sPinOutInvert, ExportNodeParam[AttribLiterals.sPin0OutInvert]);
                }
                else if (ExportNodeParam[AttribLiterals.sPin0Func] == VerbLiterals.sPinInput)
                {
                    // For an input pin only the input invert key is read. The output value and
                    // invert keys for this pin are not touched and may be absent.
                    xePin0.SetAttribute(AttribLiterals.sPinInInvert, ExportNodeParam[AttribLiterals.sPin0InInvert]);
                }

                // Pins 1 to 7 repeat the pin 0 pattern with their own literals. There is no loop,
                // so a change to the pin layout has to be made in each of the eight blocks.
                XmlElement xePin1 = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xePinSettings.AppendChild(xePin1);
                xePin1.SetAttribute(AttribLiterals.sPin1Func, ExportNodeParam[AttribLiterals.sPin1Func]);
                // The function value is read from the map again for each comparison. A value equal
                // to neither the output literal nor the input literal writes only the function
                // attribute and reads no other key for this pin.
                if (ExportNodeParam[AttribLiterals.sPin1Func] == VerbLiterals.sPinOutput)
                {
                    xePin1.SetAttribute(AttribLiterals.sPinOutValue, ExportNodeParam[AttribLiterals.sPin1OutValue]);
                    xePin1.SetAttribute(AttribLiterals.sPinOutInvert, ExportNodeParam[AttribLiterals.sPin1OutInvert]);
                }
                else if (ExportNodeParam[AttribLiterals.sPin1Func] == VerbLiterals.sPinInput)
                {
                    xePin1.SetAttribute(AttribLiterals.sPinInInvert, ExportNodeParam[AttribLiterals.sPin1InInvert]);
                }

                XmlElement xePin2 = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xePinSettings.AppendChild(xePin2);
                xePin2.SetAttribute(AttribLiterals.sPin2Func, ExportNodeParam[AttribLiterals.sPin2Func]);
                if (ExportNodeParam[AttribLiterals.sPin2Func] == VerbLiterals.sPinOutput)
                {
                    xePin2.SetAttribute(AttribLiterals.sPinOutValue, ExportNodeParam[AttribLiterals.sPin2OutValue]);
                    xePin2.SetAttribute(AttribLiterals.sPinOutInvert, ExportNodeParam[AttribLiterals.sPin2OutInvert]);
                }
                else if (ExportNodeParam[AttribLiterals.sPin2Func] == VerbLiterals.sPinInput)
                {
                    xePin2.SetAttribute(AttribLiterals.sPinInInvert, ExportNodeParam[AttribLiterals.sPin2InInvert]);
                }

                XmlElement xePin3 = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xePinSettings.AppendChild(xePin3);
                xePin3.SetAttribute(AttribLiterals.sPin3Func, ExportNodeParam[AttribLiterals.sPin3Func]);
                if (ExportNodeParam[AttribLiterals.sPin3Func] == VerbLiterals.sPinOutput)
                {
                    xePin3.SetAttribute(AttribLiterals.sPinOutValue, ExportNodeParam[AttribLiterals.sPin3OutValue]);
                    xePin3.SetAttribute(AttribLiterals.sPinOutInvert, ExportNodeParam[AttribLiterals.sPin3OutInvert]);
                }
                else if (ExportNodeParam[AttribLiterals.sPin3Func] == VerbLiterals.sPinInput)
                {
                    xePin3.SetAttribute(AttribLiterals.sPinInInvert, ExportNodeParam[AttribLiterals.sPin3InInvert]);
                }

                XmlElement xePin4 = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xePinSettings.AppendChild(xePin4);
                // Each pin element is appended before its attributes are set, so pin 4 is always
                // the fifth child of pin settings, whatever its function.
                xePin4.SetAttribute(AttribLiterals.sPin4Func, ExportNodeParam[AttribLiterals.sPin4Func]);
                if (ExportNodeParam[AttribLiterals.sPin4Func] == VerbLiterals.sPinOutput)
                {
                    xePin4.SetAttribute(AttribLiterals.sPinOutValue, ExportNodeParam[AttribLiterals.sPin4OutValue]);
                    xePin4.SetAttribute(AttribLiterals.sPinOutInvert, ExportNodeParam[AttribLiterals.sPin4OutInvert]);
                }
                else if (ExportNodeParam[AttribLiterals.sPin4Func] == VerbLiterals.sPinInput)
                {
                    xePin4.SetAttribute(AttribLiterals.sPinInInvert, ExportNodeParam[AttribLiterals.sPin4InInvert]);
                }

                XmlElement xePin5 = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xePinSettings.AppendChild(xePin5);
                xePin5.SetAttribute(AttribLiterals.sPin5Func, ExportNodeParam[AttribLiterals.sPin5Func]);
                if (ExportNodeParam[AttribLiterals.sPin5Func] == VerbLiterals.sPinOutput)
                {
                    xePin5.SetAttribute(AttribLiterals.sPinOutValue, ExportNodeParam[AttribLiterals.sPin5OutValue]);
                    xePin5.SetAttribute(AttribLiterals.sPinOutInvert, ExportNodeParam[AttribLiterals.sPin5OutInvert]);
                }
                else if (ExportNodeParam[AttribLiterals.sPin5Func] == VerbLiterals.sPinInput)
                {
                    xePin5.SetAttribute(AttribLiterals.sPinInInvert, ExportNodeParam[AttribLiterals.sPin5InInvert]);
                }

                XmlElement xePin6 = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xePinSettings.AppendChild(xePin6);
                xePin6.SetAttribute(AttribLiterals.sPin6Func, ExportNodeParam[AttribLiterals.sPin6Func]);
                if (ExportNodeParam[AttribLiterals.sPin6Func] == VerbLiterals.sPinOutput)
                {
                    xePin6.SetAttribute(AttribLiterals.sPinOutValue, ExportNodeParam[AttribLiterals.sPin6OutValue]);
                    xePin6.SetAttribute(AttribLiterals.sPinOutInvert, ExportNodeParam[AttribLiterals.sPin6OutInvert]);
                }
                else if (ExportNodeParam[AttribLiterals.sPin6Func] == VerbLiterals.sPinInput)
                {
                    xePin6.SetAttribute(AttribLiterals.sPinInInvert, ExportNodeParam[AttribLiterals.sPin6InInvert]);
                }

                XmlElement xePin7 = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xePinSettings.AppendChild(xePin7);
                // Pin 7 is the last per-pin element. The group-wide entries that follow are
                // appended after it.
                xePin7.SetAttribute(AttribLiterals.sPin7Func, ExportNodeParam[AttribLiterals.sPin7Func]);
                if (ExportNodeParam[AttribLiterals.sPin7Func] == VerbLiterals.sPinOutput)
                {
                    xePin7.SetAttribute(AttribLiterals.sPinOutValue, ExportNodeParam[AttribLiterals.sPin7OutValue]);
                    xePin7.SetAttribute(AttribLiterals.sPinOutInvert, ExportNodeParam[AttribLiterals.sPin7OutInvert]);
                }
                else if (ExportNodeParam[AttribLiterals.sPin7Func] == VerbLiterals.sPinInput)
                {
                    xePin7.SetAttribute(AttribLiterals.sPinInInvert, ExportNodeParam[AttribLiterals.sPin7InInvert]);
                }

                // Drive strength and the pull settings apply to the whole pin group and are
                // written after all eight pins.
                XmlElement xePinDriveStrength = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                // Drive strength and the pull-up and pull-down values are single entries for the
                // whole group. They are copied from their own keys, not built from the per-pin
                // values.
                xePinSettings.AppendChild(xePinDriveStrength);
                xePinDriveStrength.SetAttribute(AttribLiterals.sPinDriveStrength, ExportNodeParam[AttribLiterals.sPinDriveStrength]);
                XmlElement xePinPullUp = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xePinSettings.AppendChild(xePinPullUp);
                xePinPullUp.SetAttribute(AttribLiterals.sPinPullUp, ExportNodeParam[AttribLiterals.sPinPullUp]);
                XmlElement xePinPullDown = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xePinSettings.AppendChild(xePinPullDown);
                xePinPullDown.SetAttribute(AttribLiterals.sPinPullDown, ExportNodeParam[AttribLiterals.sPinPullDown]);

                //Write clock output settings
                XmlElement xeClockSettings = xmlDoc.CreateElement(VerbLiterals.sClockSettings);
                // The clock output section is a direct child of the node element, placed after pin
                // settings.
                xeDevice.AppendChild(xeClockSettings);
                XmlElement xeClkOut1Enable = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeClockSettings.AppendChild(xeClkOut1Enable);
                // Each of the two outputs writes enable, divider, pre-divider and invert, in that
                // order. Dividers are copied as text, so a zero or non-numeric divider is exported
                // unchanged.
                xeClkOut1Enable.SetAttribute(AttribLiterals.sClkOut1Enable, ExportNodeParam[AttribLiterals.sClkOut1Enable]);
                XmlElement xeClkOut1Div = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeClockSettings.AppendChild(xeClkOut1Div);
                xeClkOut1Div.SetAttribute(AttribLiterals.sClkOut1Div, ExportNodeParam[AttribLiterals.sClkOut1Div]);
                XmlElement xeClkOut1PreDiv = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeClockSettings.AppendChild(xeClkOut1PreDiv);
                xeClkOut1PreDiv.SetAttribute(AttribLiterals.sClkOut1PreDiv, ExportNodeParam[AttribLiterals.sClkOut1PreDiv]);
                XmlElement xeClkOut1Invert = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeClockSettings.AppendChild(xeClkOut1Invert);
                xeClkOut1Invert.SetAttribute(AttribLiterals.sClkOut1Invert, ExportNodeParam[AttribLiterals.sClkOut1Invert]);
                XmlElement xeClkOut2Enable = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeClockSettings.AppendChild(xeClkOut2Enable);
                // The second output follows the same four-entry layout as the first, each entry
                // read from its own key.
                xeClkOut2Enable.SetAttribute(AttribLiterals.sClkOut2Enable, ExportNodeParam[AttribLiterals.sClkOut2Enable]);
                XmlElement xeClkOut2Div = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeClockSettings.AppendChild(xeClkOut2Div);
                xeClkOut2Div.SetAttribute(AttribLiterals.sClkOut2Div, ExportNodeParam[AttribLiterals.sClkOut2Div]);
                XmlElement xeClkOut2PreDiv = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeClockSettings.AppendChild(xeClkOut2PreDiv);
                xeClkOut2PreDiv.SetAttribute(AttribLiterals.sClkOut2PreDiv, ExportNodeParam[AttribLiterals.sClkOut2PreDiv]);
                XmlElement xeClkOut2Invert = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeClockSettings.AppendChild(xeClkOut2Invert);
                xeClkOut2Invert.SetAttribute(AttribLiterals.sClkOut2Invert, ExportNodeParam[AttribLiterals.sClkOut2Invert]);
                XmlElement xeClkSource = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeClockSettings.AppendChild(xeClkSource);
                // The clock source and PLL mode come after both outputs and close the clock
                // section.
                xeClkSource.SetAttribute(AttribLiterals.sClkSource, ExportNodeParam[AttribLiterals.sClkSource]);
                XmlElement xeClkPllMode = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeClockSettings.AppendChild(xeClkPllMode);
                xeClkPllMode.SetAttribute(AttribLiterals.sClkPllMode, ExportNodeParam[AttribLiterals.sClkPllMode]);

                //Write interrupt settings
                XmlElement xeInterruptSettings = xmlDoc.CreateElement(VerbLiterals.sInterruptSettings);
                // Each interrupt enable is a separate child entry read from its own key, fifteen
                // in all, in the order appended below.
                xeDevice.AppendChild(xeInterruptSettings);
                XmlElement xeIntHdCntErr = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeInterruptSettings.AppendChild(xeIntHdCntErr);
                xeIntHdCntErr.SetAttribute(AttribLiterals.sIntHdCntErr, ExportNodeParam[AttribLiterals.sIntHdCntErr]);
                XmlElement xeIntDdErr = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeInterruptSettings.AppendChild(xeIntDdErr);
                xeIntDdErr.SetAttribute(AttribLiterals.sIntDdErr, ExportNodeParam[AttribLiterals.sIntDdErr]);
                XmlElement xeIntCrcErr = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeInterruptSettings.AppendChild(xeIntCrcErr);
                xeIntCrcErr.SetAttribute(AttribLiterals.sIntCrcErr, ExportNodeParam[AttribLiterals.sIntCrcErr]);
                XmlElement xeIntDpErr = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeInterruptSettings.AppendChild(xeIntDpErr);
                xeIntDpErr.SetAttribute(AttribLiterals.sIntDpErr, ExportNodeParam[AttribLiterals.sIntDpErr]);
                XmlElement xeIntPwrErr = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeInterruptSettings.AppendChild(xeIntPwrErr);
                xeIntPwrErr.SetAttribute(AttribLiterals.sIntPwrErr, ExportNodeParam[AttribLiterals.sIntPwrErr]);
                XmlElement xeIntBecOvf = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeInterruptSettings.AppendChild(xeIntBecOvf);
                xeIntBecOvf.SetAttribute(AttribLiterals.sIntBecOvf, ExportNodeParam[AttribLiterals.sIntBecOvf]);
                XmlElement xeIntSrfMissErr = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeInterruptSettings.AppendChild(xeIntSrfMissErr);
                xeIntSrfMissErr.SetAttribute(AttribLiterals.sIntSrfMissErr, ExportNodeParam[AttribLiterals.sIntSrfMissErr]);
                XmlElement xeIntSrfCrcErr = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeInterruptSettings.AppendChild(xeIntSrfCrcErr);
                xeIntSrfCrcErr.SetAttribute(AttribLiterals.sIntSrfCrcErr, ExportNodeParam[AttribLiterals.sIntSrfCrcErr]);
                XmlElement xeIntIcrcErr = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeInterruptSettings.AppendChild(xeIntIcrcErr);
                xeIntIcrcErr.SetAttribute(AttribLiterals.sIntIcrcErr, ExportNodeParam[AttribLiterals.sIntIcrcErr]);
                XmlElement xeIntI2CErr = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeInterruptSettings.AppendChild(xeIntI2CErr);
                xeIntI2CErr.SetAttribute(AttribLiterals.sIntI2CErr, ExportNodeParam[AttribLiterals.sIntI2CErr]);
                XmlElement xeIntDscDone = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeInterruptSettings.AppendChild(xeIntDscDone);
                xeIntDscDone.SetAttribute(AttribLiterals.sIntDscDone, ExportNodeParam[AttribLiterals.sIntDscDone]);
                XmlElement xeIntSlaveIntReq = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeInterruptSettings.AppendChild(xeIntSlaveIntReq);
                xeIntSlaveIntReq.SetAttribute(AttribLiterals.sIntSlaveIntReq, ExportNodeParam[AttribLiterals.sIntSlaveIntReq]);
                // The four mailbox interrupt entries, full and empty for mailboxes 0 and 1, are
                // the last children of the interrupt section.
                XmlElement xeIntMbox0Full = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeInterruptSettings.AppendChild(xeIntMbox0Full);
                xeIntMbox0Full.SetAttribute(AttribLiterals.sIntMbox0Full, ExportNodeParam[AttribLiterals.sIntMbox0Full]);
                XmlElement xeIntMbox0Empty = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeInterruptSettings.AppendChild(xeIntMbox0Empty);
                xeIntMbox0Empty.SetAttribute(AttribLiterals.sIntMbox0Empty, ExportNodeParam[AttribLiterals.sIntMbox0Empty]);
                XmlElement xeIntMbox1Full = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeInterruptSettings.AppendChild(xeIntMbox1Full);
                xeIntMbox1Full.SetAttribute(AttribLiterals.sIntMbox1Full, ExportNodeParam[AttribLiterals.sIntMbox1Full]);
                XmlElement xeIntMbox1Empty = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeInterruptSettings.AppendChild(xeIntMbox1Empty);
                xeIntMbox1Empty.SetAttribute(AttribLiterals.sIntMbox1Empty, ExportNodeParam[AttribLiterals.sIntMbox1Empty]);

                //Write channel mapping
                XmlElement xeChannelMapping = xmlDoc.CreateElement(VerbLiterals.sChannelMapping);
                xeDevice.AppendChild(xeChannelMapping);
                // The mapping enable is an attribute on the container. All eight mapped channels
                // below are written whether or not mapping is enabled.
                xeChannelMapping.SetAttribute(AttribLiterals.sChannelMappingEnable, ExportNodeParam[AttribLiterals.sChannelMappingEnable]);
                // Exactly eight mapped channels are written. Each gets its own element, named by
                // the map prefix, the index and the id label, holding its value, its enable flag
                // and a source element.
                for (int nMap = 0; nMap < 8; nMap++)
                {
                    // Element names here and for the GPIOs are built by concatenation. If the
                    // combined text is not a valid XML name, CreateElement throws XmlException.
                    XmlElement xeMapChannel = xmlDoc.CreateElement(AttribLiterals.sMapChannel + nMap + VerbLiterals.sIdLbl);
                    // Each mapped channel element is appended to the mapping container before its
                    // children are built, so channel elements appear in index order from 0 to 7.
                    xeChannelMapping.AppendChild(xeMapChannel);
                    XmlElement xeMapChannelValue = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                    xeMapChannel.AppendChild(xeMapChannelValue);
                    // The value entry's attribute name and key are the map prefix followed only by
                    // the index, with no label. For nMap = 4 both are the map prefix followed by
                    // "4".
                    xeMapChannelValue.SetAttribute(AttribLiterals.sMapChannel + nMap, ExportNodeParam[AttribLiterals.sMapChannel + nMap]);
                    XmlElement xeMapChannelEnable = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                    xeMapChannel.AppendChild(xeMapChannelEnable);
                    // The enable entry adds the enable label after the index. For nMap = 4 both
                    // the name and the key are the map prefix, then "4", then the enable label.
                    xeMapChannelEnable.SetAttribute(AttribLiterals.sMapChannel + nMap + AttribLiterals.sMapChannelEnLbl, ExportNodeParam[AttribLiterals.sMapChannel + nMap + AttribLiterals.sMapChannelEnLbl]);
                    // The source container's name is built from the VerbLiterals map prefix and
                    // source label, a different constant group from the AttribLiterals prefix used
                    // to name the channel element above.
                    XmlElement xeMapSource = xmlDoc.CreateElement(VerbLiterals.sMapChannel + nMap + VerbLiterals.sMapSourceLbl);
                    xeMapChannel.AppendChild(xeMapSource);
                    XmlElement xeMapSourceValues = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                    xeMapSource.AppendChild(xeMapSourceValues);
                    // Each mapped channel lists eight sources. The keys combine the channel index
                    // and the source index, so channel 2, source 5 is read from prefix + "2" +
                    // source label + "5", which gives 64 keys in total.
                    for (int nSource = 0; nSource < 8; nSource++)
                    {
                        // Source attribute names and keys start with the same general channel
                        // prefix as the PDM configuration keys in the serial interface. The source
                        // label between the two indices is what separates the two key families in
                        // the map.
                        xeMapSourceValues.SetAttribute(AttribLiterals.sChannel + nMap + AttribLiterals.sSourceLbl + nSource, ExportNodeParam[AttribLiterals.sChannel + nMap + AttribLiterals.sSourceLbl + nSource]);
                    }
                }

                //Write mailbox settings
                XmlElement xeMailboxSettings = xmlDoc.CreateElement(VerbLiterals.sMailboxSettings);
                // The mailbox section writes enable, direction and length for mailbox 0 and then
                // for mailbox 1, each from its own key. Lengths are copied as text, not parsed.
                xeDevice.AppendChild(xeMailboxSettings);
                XmlElement xeMbox0Enable = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeMailboxSettings.AppendChild(xeMbox0Enable);
                xeMbox0Enable.SetAttribute(AttribLiterals.sMbox0Enable, ExportNodeParam[AttribLiterals.sMbox0Enable]);
                XmlElement xeMbox0Direction = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeMailboxSettings.AppendChild(xeMbox0Direction);
                xeMbox0Direction.SetAttribute(AttribLiterals.sMbox0Direction, ExportNodeParam[AttribLiterals.sMbox0Direction]);
                XmlElement xeMbox0Length = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeMailboxSettings.AppendChild(xeMbox0Length);
                xeMbox0Length.SetAttribute(AttribLiterals.sMbox0Length, ExportNodeParam[AttribLiterals.sMbox0Length]);
                XmlElement xeMbox1Enable = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeMailboxSettings.AppendChild(xeMbox1Enable);
                xeMbox1Enable.SetAttribute(AttribLiterals.sMbox1Enable, ExportNodeParam[AttribLiterals.sMbox1Enable]);
                XmlElement xeMbox1Direction = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeMailboxSettings.AppendChild(xeMbox1Direction);
                xeMbox1Direction.SetAttribute(AttribLiterals.sMbox1Direction, ExportNodeParam[AttribLiterals.sMbox1Direction]);
                XmlElement xeMbox1Length = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xeMailboxSettings.AppendChild(xeMbox1Length);
                xeMbox1Length.SetAttribute(AttribLiterals.sMbox1Length, ExportNodeParam[AttribLiterals.sMbox1Length]);

                //Write physical layer settings
                XmlElement xePhySettings = xmlDoc.CreateElement(VerbLiterals.sPhySettings);
                // The physical layer section is a direct child of the node element. It follows
                // mailbox settings and precedes the optional SPI section.
                xeDevice.AppendChild(xePhySettings);
                XmlElement xeTxLevel = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xePhySettings.AppendChild(xeTxLevel);
                // Transmit level, crosstalk, receive gain and equalization come first, each copied
                // as text from its own key.
                xeTxLevel.SetAttribute(AttribLiterals.sTxLevel, ExportNodeParam[AttribLiterals.sTxLevel]);
                XmlElement xeTxCrossTalk = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xePhySettings.AppendChild(xeTxCrossTalk);
                xeTxCrossTalk.SetAttribute(AttribLiterals.sTxCrossTalk, ExportNodeParam[AttribLiterals.sTxCrossTalk]);
                XmlElement xeRxGain = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xePhySettings.AppendChild(xeRxGain);
                xeRxGain.SetAttribute(AttribLiterals.sRxGain, ExportNodeParam[AttribLiterals.sRxGain]);
                XmlElement xeRxEq = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xePhySettings.AppendChild(xeRxEq);
                xeRxEq.SetAttribute(AttribLiterals.sRxEq, ExportNodeParam[AttribLiterals.sRxEq]);
                XmlElement xeDiffMode = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xePhySettings.AppendChild(xeDiffMode);
                xeDiffMode.SetAttribute(AttribLiterals.sDiffMode, ExportNodeParam[AttribLiterals.sDiffMode]);
                XmlElement xeVRegEn = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xePhySettings.AppendChild(xeVRegEn);
                // The regulator enable and level are written next to each other. The level is
                // exported even when the enable value would turn the regulator off, because
                // nothing here checks it.
                xeVRegEn.SetAttribute(AttribLiterals.sVRegEn, ExportNodeParam[AttribLiterals.sVRegEn]);
                XmlElement xeVRegLevel = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xePhySettings.AppendChild(xeVRegLevel);
                xeVRegLevel.SetAttribute(AttribLiterals.sVRegLevel, ExportNodeParam[AttribLiterals.sVRegLevel]);
                XmlElement xeBusyPoll = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xePhySettings.AppendChild(xeBusyPoll);
                xeBusyPoll.SetAttribute(AttribLiterals.sBusyPoll, ExportNodeParam[AttribLiterals.sBusyPoll]);
                XmlElement xeSwitchMode = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xePhySettings.AppendChild(xeSwitchMode);
                // The switch mode and the two diagnostic entries are copied as text, without
                // checking them against one another.
                xeSwitchMode.SetAttribute(AttribLiterals.sSwitchMode, ExportNodeParam[AttribLiterals.sSwitchMode]);
                XmlElement xeSwitchDiag = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xePhySettings.AppendChild(xeSwitchDiag);
                xeSwitchDiag.SetAttribute(AttribLiterals.sSwitchDiag, ExportNodeParam[AttribLiterals.sSwitchDiag]);
                XmlElement xeLineDiag = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xePhySettings.AppendChild(xeLineDiag);
                xeLineDiag.SetAttribute(AttribLiterals.sLineDiag, ExportNodeParam[AttribLiterals.sLineDiag]);
                XmlElement xeLineTermination = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xePhySettings.AppendChild(xeLineTermination);
                xeLineTermination.SetAttribute(AttribLiterals.sLineTermination, ExportNodeParam[AttribLiterals.sLineTermination]);
                XmlElement xeSpreadSpectrum = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xePhySettings.AppendChild(xeSpreadSpectrum);
                // Spread spectrum enable and rate are written next to each other, and the rate is
                // exported regardless of the enable value.
                xeSpreadSpectrum.SetAttribute(AttribLiterals.sSpreadSpectrum, ExportNodeParam[AttribLiterals.sSpreadSpectrum]);
                XmlElement xeSpreadRate = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xePhySettings.AppendChild(xeSpreadRate);
                xeSpreadRate.SetAttribute(AttribLiterals.sSpreadRate, ExportNodeParam[AttribLiterals.sSpreadRate]);
                XmlElement xePllBw = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xePhySettings.AppendChild(xePllBw);
                xePllBw.SetAttribute(AttribLiterals.sPllBw, ExportNodeParam[AttribLiterals.sPllBw]);
                XmlElement xeTestMode = xmlDoc.CreateElement(VerbLiterals.sNodeAttributeObj);
                xePhySettings.AppendChild(xeTestMode);
                // The test mode entry is the last child of the physical layer section.
                xeTestMode.SetAttribute(AttribLiterals.sTestMode, ExportNodeParam[AttribLiterals.sTestMode]);

                // SPI settings are written only when signal stacking is in use. Both the "no
                // stacking" and "unused" values skip the SPI section entirely, so a reader must
                // allow it to be absent.
                if (ExportNodeParam[AttribLiterals.sSigStackingMaxPos] != VerbLiterals.sNoSigStacking && ExportNodeParam[AttribLiterals.sSigStackingMaxPos] != VerbLiterals.sSigStackingUnused)
                {
                    // When the SPI helper runs, its output is appended to the node element right
                    // after the physical layer section. When it is skipped, the crossbar section
                    // comes directly after the physical layer section.
                    A2B.NodeProperties.ExportImportUtility.WriteSPISettingstoXML(ExportNodeParam, ref xmlDoc, xeDevice);
                }

                // The crossbar, voltage-meter and PWM sections are always written, regardless of
                // stacking or format.
                A2B.NodeProperties.ExportImportUtility.WriteXbarSettingsToXML(ExportNodeParam, ref xmlDoc, xeDevice);
                // The voltage meter section follows the crossbar section, and the PWM section
                // follows it, because each helper appends to the same node element in call order.
                A2B.NodeProperties.ExportImportUtility.WriteVmtrSettingsToXml(ExportNodeParam, ref xmlDoc, xeDevice);
                A2B.NodeProperties.ExportImportUtility.WritePwmSettingsToXml(ExportNodeParam, ref xmlDoc, xeDevice);

                // The GPIO count is stored as text with a two-character prefix that is dropped
                // before parsing as hex. For example "0x0A" gives 10, so ten GPIO child elements
                // are written. A value shorter than two characters throws
                // ArgumentOutOfRangeException, and non-hex digits throw FormatException.
                ushort totalGpioDetected = ushort.Parse(ExportNodeParam[AttribLiterals.sGPIOCount].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                // The count is parsed before this container is created. A parse failure therefore
                // leaves every earlier section attached but no GPIO container. A count of zero
                // still appends the container, with no children.
                XmlElement xeGPIO = xmlDoc.CreateElement(VerbLiterals.sGpios);
                xeDevice.AppendChild(xeGPIO);
                // The count attribute keeps the original prefixed text rather than the parsed
                // number.
                xeGPIO.SetAttribute(AttribLiterals.sGPIOCount, ExportNodeParam[AttribLiterals.sGPIOCount]);
                // Xml Export Create child objects for each GPIO
                for (int nGpioId = 0; nGpioId < totalGpioDetected; nGpioId++)
                {
                    // Each GPIO gets its own element, named with its index, so pin 3 becomes the
                    // GPIO prefix + "3" + the id label.
                    XmlElement xe = xmlDoc.CreateElement(VerbLiterals.sGpio + nGpioId + VerbLiterals.sIdLbl);
                    xeGPIO.AppendChild(xe);

                    // Xml Export Populate control attributes         
                    XmlElement xe_GPIO_Ctrl = xmlDoc.CreateElement(VerbLiterals.sGpioAttributeObj);
                    xe.AppendChild(xe_GPIO_Ctrl);
                    // For nGpioId = 3 the control key is the GPIO prefix, then "3", then the
                    // control label. The control, direction and value labels come from
                    // VerbLiterals, while the labels for the later GPIO entries come from
                    // AttribLiterals.
                    xe_GPIO_Ctrl.SetAttribute(AttribLiterals.sCtrlData, ExportNodeParam[AttribLiterals.sGpio + nGpioId + VerbLiterals.sCtrlDataLbl]);

                    // Xml Export Populate Direction attributes            
                    XmlElement xe_GPIO_Dir = xmlDoc.CreateElement(VerbLiterals.sGpioAttributeObj);
                    xe.AppendChild(xe_GPIO_Dir);
                    // The attribute names on these entries are fixed, the same for every GPIO.
                    // Only the enclosing element name, which carries the index, tells a reader
                    // which GPIO a value belongs to.
                    xe_GPIO_Dir.SetAttribute(AttribLiterals.sDirData, ExportNodeParam[AttribLiterals.sGpio + nGpioId + VerbLiterals.sDirDataLbl]);

                    // Xml Export Populate Datavalue attributes            
                    XmlElement xe_GpioOutval = xmlDoc.CreateElement(VerbLiterals.sGpioAttributeObj);
                    xe.AppendChild(xe_GpioOutval);
                    xe_GpioOutval.SetAttribute(AttribLiterals.sGpioValue, ExportNodeParam[AttribLiterals.sGpio + nGpioId + VerbLiterals.sGpioValLbl]);

                    XmlElement xe_GpioInEn = xmlDoc.CreateElement(VerbLiterals.sGpioAttributeObj);
                    xe.AppendChild(xe_GpioInEn);
                    // The input enable and output enable entries follow the value entry. Each key
                    // is the GPIO prefix, the index and its own label.
                    xe_GpioInEn.SetAttribute(AttribLiterals.sInEnData, ExportNodeParam[AttribLiterals.sGpio + nGpioId + AttribLiterals.sInEnLbl]);

                    XmlElement xe_GpioOutEn = xmlDoc.CreateElement(VerbLiterals.sGpioAttributeObj);
                    xe.AppendChild(xe_GpioOutEn);
                    xe_GpioOutEn.SetAttribute(AttribLiterals.sOutEnData, ExportNodeParam[AttribLiterals.sGpio + nGpioId + AttribLiterals.sOutEnLbl]);

                    XmlElement xe_GpioInv = xmlDoc.CreateElement(VerbLiterals.sGpioAttributeObj);
                    xe.AppendChild(xe_GpioInv);
                    xe_GpioInv.SetAttribute(AttribLiterals.sInvData, ExportNodeParam[AttribLiterals.sGpio + nGpioId + AttribLiterals.sInvLbl]);

                    XmlElement xe_GpioIntEn = xmlDoc.CreateElement(VerbLiterals.sGpioAttributeObj);
                    xe.AppendChild(xe_GpioIntEn);
                    // The interrupt enable and interrupt type entries are written for every GPIO,
                    // whatever its direction or function value.
                    xe_GpioIntEn.SetAttribute(AttribLiterals.sIntEnData, ExportNodeParam[AttribLiterals.sGpio + nGpioId + AttribLiterals.sIntEnLbl]);

                    XmlElement xe_GpioIntType = xmlDoc.CreateElement(VerbLiterals.sGpioAttributeObj);
                    xe.AppendChild(xe_GpioIntType);
                    xe_GpioIntType.SetAttribute(AttribLiterals.sIntTypeData, ExportNodeParam[AttribLiterals.sGpio + nGpioId + AttribLiterals.sIntTypeLbl]);

                    XmlElement xe_GpioPinCfg = xmlDoc.CreateElement(VerbLiterals.sGpioAttributeObj);
                    xe.AppendChild(xe_GpioPinCfg);
                    // The pin configuration, drive strength and pull entries are copied as text
                    // per GPIO. They are separate from the group-wide pin settings written
                    // earlier.
                    xe_GpioPinCfg.SetAttribute(AttribLiterals.sPinCfgData, ExportNodeParam[AttribLiterals.sGpio + nGpioId + AttribLiterals.sPinCfgLbl]);

                    XmlElement xe_GpioDrvStr = xmlDoc.CreateElement(VerbLiterals.sGpioAttributeObj);
                    xe.AppendChild(xe_GpioDrvStr);
                    xe_GpioDrvStr.SetAttribute(AttribLiterals.sDrvStrData, ExportNodeParam[AttribLiterals.sGpio + nGpioId + AttribLiterals.sDrvStrLbl]);

                    XmlElement xe_GpioPullUp = xmlDoc.CreateElement(VerbLiterals.sGpioAttributeObj);
                    xe.AppendChild(xe_GpioPullUp);
                    xe_GpioPullUp.SetAttribute(AttribLiterals.sPullUpData, ExportNodeParam[AttribLiterals.sGpio + nGpioId + AttribLiterals.sPullUpLbl]);

                    XmlElement xe_GpioPullDn = xmlDoc.CreateElement(VerbLiterals.sGpioAttributeObj);
                    xe.AppendChild(xe_GpioPullDn);
                    xe_GpioPullDn.SetAttribute(AttribLiterals.sPullDnData, ExportNodeParam[AttribLiterals.sGpio + nGpioId + AttribLiterals.sPullDnLbl]);

                    XmlElement xe_GpioOverDist = xmlDoc.CreateElement(VerbLiterals.sGpioAttributeObj);
                    xe.AppendChild(xe_GpioOverDist);
                    // The override entry is the last one written unconditionally before the
                    // function entries.
                    xe_GpioOverDist.SetAttribute(AttribLiterals.sOverDistData, ExportNodeParam[AttribLiterals.sGpio + nGpioId + AttribLiterals.sOverDistLbl]);

                    XmlElement xe_GpioFunc = xmlDoc.CreateElement(VerbLiterals.sGpioAttributeObj);
                    xe.AppendChild(xe_GpioFunc);
                    // The function value is read here and read again by the condition below. Both
                    // reads use the same key, so the written attribute and the decision always
                    // match.
                    xe_GpioFunc.SetAttribute(AttribLiterals.sFuncData, ExportNodeParam[AttribLiterals.sGpio + nGpioId + AttribLiterals.sFuncLbl]);

                    // The function-select attribute is written only when the GPIO function value
                    // equals the enable literal. Otherwise it is omitted and its key is never
                    // read.
                    if (ExportNodeParam[AttribLiterals.sGpio + nGpioId + AttribLiterals.sFuncLbl] == VerbLiterals.sEnable)
                    {
                        // When present, the function select entry is the last child of its GPIO
                        // element, because it is appended after all the unconditional entries.
                        XmlElement xe_GpioFuncSel = xmlDoc.CreateElement(VerbLiterals.sGpioAttributeObj);
                        xe.AppendChild(xe_GpioFuncSel);
                        xe_GpioFuncSel.SetAttribute(AttribLiterals.sFuncSelData, ExportNodeParam[AttribLiterals.sGpio + nGpioId + AttribLiterals.sFuncSelLbl]);
                    }
                }
            }
        }

    }
}
