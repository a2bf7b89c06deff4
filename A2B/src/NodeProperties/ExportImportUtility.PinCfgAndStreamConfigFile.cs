/*
 * Turns a node's exported pin settings, held as strings in a dictionary, into register bit fields,
 * and saves and loads stream configurations as XML. The pin parsers run in a fixed order on one
 * node, and where two of them write the same bit, the later write stands. Export writes a bare
 * root with XmlTextWriter, then reloads the file into an XmlDocument to add a version header and
 * two stream sections before saving it over the same file. Import reads those two sections back,
 * pairs their entries by position, and keeps only node IDs present in the graph. It then either
 * replaces the caller's list or merges into it. The master node is keyed as -1 in both the import
 * check and GetStreamSourceIdByName.
 */
using Analog.Logging;
using System;
using System.Collections;
using System.Collections.Generic;
using A2B.HelperClasses;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace A2B.NodeProperties
{
    // A2B.Constants (the node windows' holder) would hide this one inside namespace A2B.
    using Constants = A2B.HelperClasses.Constants;

    public static partial class ExportImportUtility
    {
        private static void ParseNonSioPinCfgFromDic(Dictionary<string, string> ExportNodeParam, ref ADI_A2B_NODE nNode)
        {
            // ADR runs last on purpose. The SPI Yes case clears CLK1CFG bit 7 and PWMCFG bit 3,
            // and the ADR0 cases can then set them again. Each parser reads its keys with the
            // dictionary indexer, so a missing key throws KeyNotFoundException.
            ParseGPIO7PinCfgFromDic(ExportNodeParam, ref nNode);
            ParseI2CPinCfgFromDic(ExportNodeParam, ref nNode);
            ParseSPIPinCfgFromDic(ExportNodeParam, ref nNode);
            ParseADRPinCfgFromDic(ExportNodeParam, ref nNode);
        }

        private static void ParseGPIO7PinCfgFromDic(Dictionary<string, string> ExportNodeParam, ref ADI_A2B_NODE nNode)
        {
            // The mask and shift pairs used here (16 with 4, 128 with 7, 8 with 3, 64 with 6) each
            // select one bit. In this method it is bit 4 of two registers. At most one of the two
            // bits ends up 1: control bus sets I2SRRCTL, PDM data sets PDMCTL2, and any other
            // value clears both.
            switch (ExportNodeParam[NodeExportTags.GPIO7_PIN])
            {
                case NodeExportTags.Tag_Control_Bus:
                    ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL, (ushort)1, 16, 4);
                    ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2, (ushort)0, 16, 4);
                    break;
                case NodeExportTags.Tag_PDM_Data:
                    ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL, (ushort)0, 16, 4);
                    ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2, (ushort)1, 16, 4);
                    break;
                default:
                    ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL, (ushort)0, 16, 4);
                    ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2, (ushort)0, 16, 4);
                    break;
            }
        }

        private static void ParseI2CPinCfgFromDic(Dictionary<string, string> ExportNodeParam, ref ADI_A2B_NODE nNode)
        {
            // Only the exact Tag_No value clears I2CCFG bit 7. Any other string, including an
            // unexpected one, sets it.
            if (ExportNodeParam[NodeExportTags.I2C_PIN] == NodeExportTags.Tag_No)
            {
                ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG, (ushort)0, 128, 7);
            }
            else
            {
                ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG, (ushort)1, 128, 7);
            }
        }

        private static void ParseSPIPinCfgFromDic(Dictionary<string, string> ExportNodeParam, ref ADI_A2B_NODE nNode)
        {
            // Both branches that write SPICFG assign this value first, so the starting 2 is never
            // written.
            ushort ss_ext_val = 2;
            switch (ExportNodeParam[NodeExportTags.SPI_PIN])
            {
                // Yes puts 0 in the two-bit SPICFG field (mask 3, shift 0). It also clears CLK1CFG
                // bit 7 and PWMCFG bit 3, which ParseADRPinCfgFromDic may set again afterwards.
                case NodeExportTags.Tag_Yes:
                    ss_ext_val = 0;
                    ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nSpiRegister.nREG_A2B_SPICFG, ss_ext_val, (ushort)3, 0);
                    ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG, (ushort)0, 128, (ushort)7);
                    ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nPwmRegister.nREG_A2B_PWMCFG, (ushort)0, 8, (ushort)3);
                    break;
                // SPI_No writes 1 into the same two-bit field and leaves the clock and PWM bits as
                // they were.
                case NodeExportTags.Tag_SPI_No:
                    ss_ext_val = 1;
                    ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nSpiRegister.nREG_A2B_SPICFG, ss_ext_val, (ushort)3, 0);
                    break;
                // Any other value drives PWMCFG bits 0, 1 and 2 from three separate keys. SPI_PIN2
                // and SPI_PIN3 are read only in this branch, so they need to exist only when it is
                // taken. For example, DsClock with UsDataOut and a non-CDCode third pin gives bits
                // 0 and 1 set and bit 2 cleared.
                default:
                    ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nPwmRegister.nREG_A2B_PWMCFG, ExportNodeParam[NodeExportTags.SPI_PIN] == NodeExportTags.Tag_DsClock ? (ushort)1 : (ushort)0, 1, 0);
                    ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nPwmRegister.nREG_A2B_PWMCFG, ExportNodeParam[NodeExportTags.SPI_PIN2] == NodeExportTags.Tag_UsDataOut ? (ushort)1 : (ushort)0, 2, 1);
                    ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nPwmRegister.nREG_A2B_PWMCFG, ExportNodeParam[NodeExportTags.SPI_PIN3] == NodeExportTags.Tag_CDCode ? (ushort)1 : (ushort)0, 4, 2);
                    break;
            }
        }

        private static void ParseADRPinCfgFromDic(Dictionary<string, string> ExportNodeParam, ref ADI_A2B_NODE nNode)
        {
            // For ADR0, Control_Clock sets CLK1CFG bit 7 and MuxIn_1 sets PWMCFG bit 3. GPIO4 sets
            // SPIPINCFG bit 4 only when the low-power pin is enabled, and otherwise changes
            // nothing. Every other value clears PWMCFG bit 3.
            switch (ExportNodeParam[NodeExportTags.ADR0_PIN])
            {
                case NodeExportTags.Tag_Control_Clock:
                    ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG, (ushort)1, 128, (ushort)7);
                    break;
                case NodeExportTags.Tag_GPIO4:
                    if (ExportNodeParam[NodeExportTags.A242_LowPowerPin] == NodeExportTags.Tag_Enabled)
                    {
                        ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nSpiRegister.nREG_A2B_SPIPINCFG, (ushort)1, 16, 4);
                    }
                    break;
                case NodeExportTags.Tag_MuxIn_1:
                    ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nPwmRegister.nREG_A2B_PWMCFG, (ushort)1, 8, 3);
                    break;
                default:
                    ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nPwmRegister.nREG_A2B_PWMCFG, (ushort)0, 8, 3);
                    break;
            }

            // For ADR1, GPIO6 sets SPIPINCFG bit 6 only with the low-power pin enabled, and
            // otherwise leaves it. Control_Clock2 sets CLK2CFG bit 7 without touching bit 6. Any
            // other value clears bit 6.
            switch (ExportNodeParam[NodeExportTags.ADR1_PIN])
            {
                case NodeExportTags.Tag_Control_Clock2:
                    ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG, (ushort)1, 128, (ushort)7);
                    break;
                case NodeExportTags.Tag_GPIO6:
                    if (ExportNodeParam[NodeExportTags.A242_LowPowerPin] == NodeExportTags.Tag_Enabled)
                    {
                        ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nSpiRegister.nREG_A2B_SPIPINCFG, (ushort)1, 64, 6);
                    }
                    break;
                default:
                    ADI_A2B_REG_UTILITY.SetRegField(ref nNode.oProperties.nSpiRegister.nREG_A2B_SPIPINCFG, (ushort)0, 64, 6);
                    break;
            }
        }
        private static void WriteStreamConfigToXML(List<RALDAREN_A2B_STREAM> StreamList, Dictionary<string, int> SourceIDByName, ref XmlDocument xmlDoc, XmlNode root)
        {
            // The file gets two sections built from the same list in the same order. Import relies
            // on that order, because it pairs the i-th source stream with the i-th TDM stream.
            // SourceIDByName is not read here.
            XmlElement StreamConfigs = xmlDoc.CreateElement(NodeExportTags.Tag_StreamConfigs);
            root.AppendChild(StreamConfigs);
            // The first section holds one element per stream with its format values: rate, width,
            // channel count and channel skip.
            for (int i = 0; i < StreamList.Count; i++)
            {
                XmlElement StreamElementChild = xmlDoc.CreateElement(NodeExportTags.Tag_SourceStream);
                StreamConfigs.AppendChild(StreamElementChild);
                StreamElementChild.SetAttribute(NodeExportTags.Attrib_StreamID, StreamList[i].StreamID.ToString());
                StreamElementChild.SetAttribute(NodeExportTags.Attrib_StreamName, StreamList[i].StreamName);
                StreamElementChild.SetAttribute(NodeExportTags.Attrib_SamplingRate, StreamList[i].SamplingRate.ToString());
                StreamElementChild.SetAttribute(NodeExportTags.Attrib_BitsPerSample, StreamList[i].nWidth.ToString());
                StreamElementChild.SetAttribute(NodeExportTags.Attrib_DM0ChannelSlot, StreamList[i].nNumCh.ToString());
                StreamElementChild.SetAttribute(NodeExportTags.Attrib_ChannelSkip, StreamList[i].nChnSkip.ToString());
            }
            XmlElement StreamMapping = xmlDoc.CreateElement(NodeExportTags.Tag_TDM_Stream_Map);
            root.AppendChild(StreamMapping);
            // The second section holds one element per stream with its routing: source, source
            // node ID and destination count. It also holds one name/ID attribute pair per
            // destination.
            for (int i = 0; i < StreamList.Count; i++)
            {
                XmlElement StreamElementChild = xmlDoc.CreateElement(NodeExportTags.Tag_TDM_Stream);
                StreamMapping.AppendChild(StreamElementChild);
                StreamElementChild.SetAttribute(NodeExportTags.Attrib_StreamID, StreamList[i].StreamID.ToString());
                StreamElementChild.SetAttribute(NodeExportTags.Attrib_StreamName, StreamList[i].StreamName);
                StreamElementChild.SetAttribute(NodeExportTags.Attrib_StreamSource, StreamList[i].StreamSource);
                StreamElementChild.SetAttribute(NodeExportTags.Attrib_StreamSourceNodeID, StreamList[i].StreamSourceNodeID.ToString());
                StreamElementChild.SetAttribute(NodeExportTags.Attrib_NumDestNodes, StreamList[i].DestID.Count.ToString());
                // Destination attributes are told apart by appending the index to the tag name, so
                // index 0 and index 1 give two distinct names. The j-th DestNode key is written
                // next to the j-th DestID. Both collections therefore need to have been filled in
                // the same order, as the import loop does.
                for (int j = 0; j < StreamList[i].DestID.Count; j++)
                {
                    int d_id = StreamList[i].DestID[j];
                    string dest_name = StreamList[i].DestNode.Keys.ElementAt(j);
                    StreamElementChild.SetAttribute(NodeExportTags.Attrib_DestNodeName + j, dest_name);
                    StreamElementChild.SetAttribute(NodeExportTags.Attrib_DestNodeID + j, StreamList[i].DestID[j].ToString());
                }
                // The negative-slot attribute is always written as Tag_False. Import reads it but
                // does not store it.
                StreamElementChild.SetAttribute(NodeExportTags.Tag_isNegativeSlotEnabled, NodeExportTags.Tag_False);

            }

        }
        public static bool ExportStreamConfigFile(string xmlFilename, List<RALDAREN_A2B_STREAM> StreamList, Dictionary<string, int> SourceIDByName)
        {
            XmlTextWriter writer = null;
            try
            {
                string sSQVersion = "";
                string xmlProdVersion = "";
                string xmlFileVersion = "";
                sSQVersion = VersionInfo.sGUIVersion;
                xmlProdVersion = GraphUtility.GetProductVersion(Constants.CONFIGURATOR_PRODUCT_NAME);
                xmlFileVersion = GraphUtility.GetFileVersion(Constants.CONFIGURATOR_FILE_NAME);
                // XmlTextWriter only writes the prolog and opens the root element. Close then ends
                // the root, leaving a well-formed file that XmlDocument.Load can parse, and the
                // rest is added through the DOM.
                writer = new XmlTextWriter(xmlFilename, System.Text.Encoding.UTF8);
                if (writer == null)
                {
                    SigmaMessageBox.Show(NodeExportTags.STREAM_SCCANNING_ERR_MSG + StreamImportErrorTags.FILENAME_MSG);
                    return false;
                }
                writer.Formatting = Formatting.Indented;
                writer.WriteProcessingInstruction(NodeExportTags.XML, NodeExportTags.Attrib_VERSION);
                writer.WriteStartElement(NodeExportTags.STREAM_DETAILS);
                writer.Close();
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(xmlFilename);
                XmlNode root = xDoc.DocumentElement;
                // The header carries three version strings, each stored in a value attribute of
                // its own child element.
                XmlElement BackupVersion = xDoc.CreateElement(NodeExportTags.HEADER);
                root.AppendChild(BackupVersion);
                XmlElement SQGUI_Version = xDoc.CreateElement(NodeExportTags.SQGUI_VERSION);
                BackupVersion.AppendChild(SQGUI_Version);
                SQGUI_Version.SetAttribute(NodeExportTags.Attrib_VALUE, sSQVersion);
                XmlElement XMLProdVersion = xDoc.CreateElement(NodeExportTags.XML_PROD_VERSION);
                BackupVersion.AppendChild(XMLProdVersion);
                XMLProdVersion.SetAttribute(NodeExportTags.Attrib_VALUE, xmlProdVersion);
                XmlElement XMLFileVersion = xDoc.CreateElement(NodeExportTags.XML_FILE_VERSION);
                BackupVersion.AppendChild(XMLFileVersion);
                XMLFileVersion.SetAttribute(NodeExportTags.Attrib_VALUE, xmlFileVersion);
                WriteStreamConfigToXML(StreamList, SourceIDByName, ref xDoc, root);
                // Saving overwrites the skeleton file written above. Any exception along the way
                // shows its message and returns false, so true means the file was fully written.
                xDoc.Save(xmlFilename);
            }
            catch (Exception ex)
            {
                SigmaMessageBox.Show(NodeExportUtility.SCANNING_FILE_ERR_STREAM + ex.Message);
                return false;
            }
            return true;
        }

        public static bool ImportStreamConfigFile(string xmlFilename, ref List<RALDAREN_A2B_STREAM> StreamList, ArrayList A2bGraph, bool popUp,bool bClear=true)
        {
            // Stays false unless at least one source or TDM stream element is read. A file without
            // them returns false even though nothing failed.
            bool imported = false;
            List<RALDAREN_A2B_STREAM> ImportList = new List<RALDAREN_A2B_STREAM>();
            if (xmlFilename == "")
            {
                SigmaMessageBox.Show(StreamImportErrorTags.INCORRECT_FILENAME_MSG, Utility.ErrorMessageType.Normal.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            XmlTextReader reader;
            try
            {
                // Setting XmlResolver to null stops the reader from fetching external resources
                // referenced by the file.
                reader = new XmlTextReader(xmlFilename);
                reader.XmlResolver = null;
            }
            catch (Exception)
            {
                SigmaMessageBox.Show(StreamImportErrorTags.READ_FILE_ERR_MSG + xmlFilename + StreamImportErrorTags.CLOSE_FILE_MSG,
                    Utility.ErrorMessageType.Normal.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            try
            {
                // Confirmation is asked only when a popup is allowed, the current list is
                // non-empty and the import would replace it. Answering No returns false before
                // anything is read.
                if (StreamList != null && popUp)
                {
                    if ((StreamList.Count > 0))
                    {
                        if(bClear)
                        {
                            DialogResult result = SigmaMessageBox.Show(
                            StreamImportErrorTags.REPLACE_CONFIG_MSG,
                            MessageBoxTags.CONFIRMATION,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning);
                            if (result == DialogResult.No)
                                return imported;
                        }                          
                    }
                }
                List<RALDAREN_A2B_STREAM> NewList = new List<RALDAREN_A2B_STREAM>();
                // Source-stream elements go to NewList and TDM-stream elements go to ImportList. A
                // Convert failure on an attribute, or a repeated destination name within one
                // element, throws into the outer catch, and the whole import is reported as badly
                // formatted.
                while (reader.Read())
                {
                    if (reader.Name == NodeExportTags.Tag_SourceStream)
                    {
                        imported = true;
                        RALDAREN_A2B_STREAM newStream = new RALDAREN_A2B_STREAM();
                        int streamID = Convert.ToInt32(reader.GetAttribute(NodeExportTags.Attrib_StreamID));
                        newStream.StreamID = streamID;
                        string streamName = reader.GetAttribute(NodeExportTags.Attrib_StreamName);
                        newStream.StreamName = streamName;
                        string value = reader.GetAttribute(NodeExportTags.Attrib_SamplingRate);
                        newStream.SamplingRate = Convert.ToInt32(value);
                        value = reader.GetAttribute(NodeExportTags.Attrib_BitsPerSample);
                        newStream.nWidth = Convert.ToInt32(value);
                        value = reader.GetAttribute(NodeExportTags.Attrib_DM0ChannelSlot);
                        newStream.nNumCh = Convert.ToInt32(value);
                        value = reader.GetAttribute(NodeExportTags.Attrib_ChannelSkip);
                        newStream.nChnSkip = Convert.ToInt32(value);
                        NewList.Add(newStream);
                    }
                    if (reader.Name == NodeExportTags.Tag_TDM_Stream)
                    {
                        RALDAREN_A2B_STREAM newStreamMapping = new RALDAREN_A2B_STREAM();
                        imported = true;
                        int streamID = Convert.ToInt32(reader.GetAttribute(NodeExportTags.Attrib_StreamID));
                        newStreamMapping.StreamID = streamID;
                        string streamName = reader.GetAttribute(NodeExportTags.Attrib_StreamName);
                        newStreamMapping.StreamName = streamName;
                        string StreamSource = reader.GetAttribute(NodeExportTags.Attrib_StreamSource);
                        newStreamMapping.StreamSource = StreamSource;
                        string value = reader.GetAttribute(NodeExportTags.Attrib_StreamSourceNodeID);
                        newStreamMapping.StreamSourceNodeID = Convert.ToInt32(value);
                        value = reader.GetAttribute(NodeExportTags.Attrib_NumDestNodes);
                        int NumberOfDestNodes = Convert.ToInt32(value);
                        // Reads attributes named by the same index scheme the export uses, from 0
                        // up to the stored destination count.
                        for (int i = 0; i < NumberOfDestNodes; i++)
                        {
                            string DestNodeName = reader.GetAttribute(NodeExportTags.Attrib_DestNodeName + i);
                            int DestNodeID = Convert.ToInt32(reader.GetAttribute(NodeExportTags.Attrib_DestNodeID + i));
                            newStreamMapping.DestID.Add(DestNodeID);
                            newStreamMapping.DestNode.Add(DestNodeName, DestNodeID);

                        }
                        try
                        {
                            value = reader.GetAttribute(NodeExportTags.Tag_isNegativeSlotEnabled);
                        }
                        catch
                        { }
                        ImportList.Add(newStreamMapping);
                    }
                }
                reader.Close();
                //We need to update the Stream details updated.Update details about the source enabled.
                Dictionary<int, string> nodeNames = new Dictionary<int, string>();
                // Maps node ID to name so imported IDs can be checked against the current graph.
                // The master is stored under -1, matching GetStreamSourceIdByName, and unnamed
                // nodes are skipped.
                for (int i = 0; i < A2bGraph.Count; i++)
                {
                    if (!(A2bGraph[i] is ADI_A2B_NODE)) continue;
                    ADI_A2B_NODE nNode = (ADI_A2B_NODE)(A2bGraph[i]);
                    if (nNode.NodeName == null) continue;
                    if (nNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                        nodeNames[-1] = nNode.NodeName;
                    else
                        nodeNames[nNode.nID] = nNode.NodeName;
                    
                }

                //Now we need to import Stream Map just by validating the Source and Destination nDodeNames
                for (int i = 0; i < ImportList.Count; i++)
                {

                    try
                    {
                        // Routing from the i-th TDM entry is copied onto the i-th source stream.
                        // If the source node ID is not in the graph, that stream keeps no source
                        // or destinations. Destinations whose IDs are absent are dropped one by
                        // one. An exception on one entry, such as more TDM entries than source
                        // streams, skips only that entry.
                        if (nodeNames.ContainsKey(ImportList[i].StreamSourceNodeID))
                        {
                            NewList[i].StreamSource = ImportList[i].StreamSource;
                            NewList[i].StreamSourceNodeID = ImportList[i].StreamSourceNodeID;
                            for (int j = 0; j < ImportList[i].DestID.Count; j++)
                            {
                                int DestNodeID = ImportList[i].DestID[j];
                                if (nodeNames.ContainsKey(DestNodeID))
                                {
                                    NewList[i].DestID.Add(DestNodeID);
                                    string destName = ImportList[i].DestNode.Keys.ElementAt(j);
                                    NewList[i].DestNode.Add(destName, DestNodeID);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
                // Replacing clears the old list object, so anyone else holding it sees it empty,
                // and then points the caller's ref at NewList.
                if(bClear)
                {
                    StreamList.Clear();
                    StreamList = NewList;
                }
                else
                {                        
                    foreach (var item in NewList)
                    {
                        // A name clash gets a numeric suffix. If "Mic" and "Mic(1)" already exist,
                        // the loop tries "Mic(1)", then "Mic(2)", and stops there.
                        if(StreamList.Any(b => b.StreamName == item.StreamName))
                        {
                            string name = item.StreamName;
                            int i = 1;
                            while (StreamList.Any(b => b.StreamName == name))
                            {
                                name = item.StreamName + "(" + i + ")";
                                i++;
                            }
                            item.StreamName = name;
                        }                           
                        // A clashing ID becomes the current maximum plus one. For IDs 0, 1 and 5
                        // the item gets 6. Each item is added before the next is checked, so later
                        // items see earlier ones.
                        if (StreamList.Any(b => b.StreamID == item.StreamID))
                        {
                            int id = StreamList.Select(b => b.StreamID).Max();
                            id++;
                            item.StreamID = id;
                        }

                        StreamList.Add(item);

                    }

                }
                
            }
            catch (Exception)
            {
                SigmaMessageBox.Show(StreamImportErrorTags.BAD_FORMAT_MSG_1 + xmlFilename + StreamImportErrorTags.CLOSE_FILE_MSG,
                    Utility.ErrorMessageType.Normal.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return imported;
        }
        //This method is to get the Streaming Source List from the existing Graph.
        public static Dictionary<string, int> GetStreamSourceIdByName(ArrayList A2BGraph)
        {
            // Uses the indexer rather than Add, so when two nodes share a name the later node's ID
            // wins. The master is recorded as -1, not its own ID.
            Dictionary<string, int> SourceIDbyName = new Dictionary<string, int>();
            for (int i = 0; i < A2BGraph.Count; i++)
            {
                if (A2BGraph[i] is ADI_A2B_NODE)
                {
                    ADI_A2B_NODE nNode = (ADI_A2B_NODE)(A2BGraph[i]);
                    if (nNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                        SourceIDbyName[nNode.NodeName] = -1;
                    else
                        SourceIDbyName[nNode.NodeName] = nNode.nID;
                }
            }
            return SourceIDbyName;
        }
        private static void WriteTunnelConfigToXML(List<RALDAREN_A2B_TUNNEL_STREAM> TunnelList, ref XmlDocument xmlDoc, XmlNode root)
        {
            // Each tunnel is appended directly under root with no wrapping section. Member
            // attributes use the same index-suffix scheme as stream destinations, pairing the j-th
            // memberNode key with the j-th memberNodeID.
            for (int i = 0; i < TunnelList.Count; i++)
            {
                XmlElement xmlTunnelElement = xmlDoc.CreateElement(NodeExportTags.Tag_Tunnel_Details);
                root.AppendChild(xmlTunnelElement);
                xmlTunnelElement.SetAttribute(NodeExportTags.Attrib_TunnelID, TunnelList[i].tunnelID.ToString());
                xmlTunnelElement.SetAttribute(NodeExportTags.Attrib_TunnelName, TunnelList[i].tunnelName);
                xmlTunnelElement.SetAttribute(NodeExportTags.Attrib_NumDwnSlot, TunnelList[i].numDwnSlots.ToString());
                xmlTunnelElement.SetAttribute(NodeExportTags.Attrib_NumUpSlot, TunnelList[i].numUpSlots.ToString());
                xmlTunnelElement.SetAttribute(NodeExportTags.Attrib_NumMemberNodes, TunnelList[i].memberNodeID.Count.ToString());
                for (int j = 0; j < TunnelList[i].memberNodeID.Count; j++)
                {
                    int d_id = TunnelList[i].memberNodeID[j];
                    string member_name = TunnelList[i].memberNode.Keys.ElementAt(j);
                    xmlTunnelElement.SetAttribute(NodeExportTags.Attrb_MemberNodeName + j, member_name);
                    xmlTunnelElement.SetAttribute(NodeExportTags.Attrb_MemberNodeID + j, TunnelList[i].memberNodeID[j].ToString());
                }
            }
        }
    }
}
