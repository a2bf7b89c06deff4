/*
 * Writes one A2B bus configuration into an XML file, either as a whole file or as one of several
 * configurations built up over repeated calls. The pass with index 0 creates the file with its
 * root element, and every pass then loads the file and appends its sections. Those sections are
 * GUI version data, a master/slave header, per-master register settings, discovery and target
 * settings, and stream data. Register settings come from chip-family helper classes. Non-node
 * entries are taken out of the caller's graph while nodes are scanned and put back before the
 * discovery section is written. The final pass time-stamps and signs the document, and each pass
 * saves it back to the same path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Analog.Logging;

using A2B.NodeProperties;
using A2B.utility;
namespace A2B.NodeProperties
{
    /// <summary>
    /// Implements the ExportImportUtility class.
    /// </summary>
    public static partial class ExportImportUtility
    {
        #region functions

        /// <summary>
        /// Opens an XML file to write A2B Bus Configuration, given an ArrayList of the A2B Bus Network
        /// </summary>
        /// <returns>true if valid file</returns>
        public static bool ExportBusConfigXMLFile(string sProjectname, string xmlFileName, string sVersion, ArrayList A2BGraph, bool bSuperBCFEnable,
                                                  int nMaxBCF, int nCurrBCFIndex, int nDefaultIndex, ref string[] BCFs, List<RALDAREN_A2B_STREAM> StreamList, string a2bInterface, List<RALDAREN_A2B_TUNNEL_STREAM> TunnelList) 
        {
            // Only the first pass refreshes the graph's record of which slaves hang off each
            // master. Later passes of a multi-configuration export reuse that state.
            if (nCurrBCFIndex == 0)
            {
                GraphUtility.UpdateSlavesConnectedToMaster(A2BGraph, false);
            }
            // Three version strings are written under A2BGUIInfo: the one from VersionInfo, and
            // the product and file versions read from the running executable.
            string sProductVersion = VersionInfo.sGUIVersion;
            string sProdVer = GraphUtility.GetProductVersion(Application.ExecutablePath);
            string sFileVer = GraphUtility.GetFileVersion(Application.ExecutablePath);

            int nCount;
            // If no master is counted, sPorts keeps this "[" and that text becomes the header info
            // attribute. One to four masters replace it below.
            String sPorts = "";
            sPorts += "[";

            ADI_A2B_NODE NodeX;
            // Holds the graph index of each master found by the scan, in scan order. Up to four
            // are recorded.
            uint[] nMasterTablePosition = new uint[4];
            // Filled by the graph scan when a target properties entry is found. It supplies every
            // value in the A2BDiscovery section.
            ADI_A2B_TARGET_PROPERTIES oTargetProperties = null;
            // Records where the last non-node entry sat, so the target properties object can be
            // reinserted at that position.
            int nTargetPropertiesIndex = 0;
            // Used as a flag: set to 1 when this pass must add the time stamp and signature.
            int bTimeStamp = 0;
            // Declared outside the try block so the finally block can close it if opening
            // succeeded and a later step threw.
            XmlTextWriter textWriter = null;
            try
            {
                // The file is created only on the first pass. Later passes load what earlier
                // passes saved and append to it, so calls must start at index 0.
                if (nCurrBCFIndex == 0)
                {
                    // Opening the writer on this path truncates any existing file, so a new export
                    // starts from an empty document.
                    textWriter = new XmlTextWriter(xmlFileName, Encoding.UTF8);

                    // check for null
                    if (textWriter == null)
                    {
                        SigmaMessageBox.Show("failed to open file");
                        return false;
                    }

                    // Indented formatting only affects this small skeleton. Everything after this
                    // point is written through XmlDocument and saved by it.
                    textWriter.Formatting = Formatting.Indented;
                    // Writes the XML declaration as a processing instruction ahead of the root
                    // element.
                    textWriter.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8'");

                    // obligatory root element
                    if (bSuperBCFEnable)
                    {
                        // A multi-configuration file gets the plural root. Each configuration
                        // becomes a child A2BBusConfiguration element with its own index.
                        textWriter.WriteStartElement("A2BBusConfigurations");
                    }
                    else if (!bSuperBCFEnable)
                    {
                        textWriter.WriteStartElement("A2BBusConfiguration");
                    }

                    // The writer is closed before XmlDocument loads the same path below. This
                    // releases the file, and the root written here becomes the document element.
                    textWriter.Close();
                }

                // Both counts are rebuilt from scratch on every call.
                byte nMasterCnt = 0, nSlaveCnt = 0;

                // need to huronize slave and node info before exporting XML
                for (int i = 0; i < A2BGraph.Count; i++)
                {
                    // Any entry that is not a node is taken out of the graph, so the position scan
                    // and the casts below see only RALDAREN_A2B_NODE objects. The target properties
                    // entry is kept and its position recorded so it can be put back later.
                    if (!(A2BGraph[i] is ADI_A2B_NODE))
                    {
                        if(A2BGraph[i] is ADI_A2B_TARGET_PROPERTIES)
                        {
                            oTargetProperties = (ADI_A2B_TARGET_PROPERTIES)A2BGraph[i];
                        }
                        nTargetPropertiesIndex = i;
                        // The entry is removed from the caller's list itself, so the list stays
                        // altered until the insert after the master loop (or the catch below).
                        A2BGraph.RemoveAt(i);
                        // Stepping the index back is needed after RemoveAt, which shifts the
                        // following entries down one place. Without it, the entry that moved into
                        // position i would be skipped.
                        i--;
                    }
                }

                //the max array was already set, not nid, so need to remove all null entries in array,hopefully there is no [padding between nodes
                nCount = 24;

                //now huronize the tree, 4 max number of masters, remember the nNodePositions for the master
                nMasterCnt = 0;
                // The scan covers a fixed 24 positions rather than the list length. Positions past
                // the end of the list are read from freshly made nodes.
                nSlaveCnt = 0;

                // Because non-node entries were removed, position i here is the index in the
                // compacted list. The recorded master positions therefore index A2BGraph directly
                // in the master loop.
                for (int i = 0; i < nCount; i++)
                {
                    // A fresh ADI_A2B_NODE stands in for each position past the list end, so
                    // reading eType never indexes past the list.
                    if (i < A2BGraph.Count)
                        NodeX = (ADI_A2B_NODE)A2BGraph[i];
                    else
                        NodeX = new ADI_A2B_NODE();

                    // print def is the master, number of slaves , individual slave star/end information
                    if (NodeX.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                    {
                        // The position is stored before the count is incremented. The first master
                        // found goes to slot 0, the second to slot 1, and so on.
                        nMasterTablePosition[nMasterCnt] = (uint)i;
                        nMasterCnt++;
                    }

                    if (NodeX.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                        nSlaveCnt++;
                }
                //number of masters in the network
                if (nMasterCnt == 1)
                {
                    // The header info text repeats master="1" once per master. For example, two
                    // masters give <number master="1" master="1". SetAttribute stores it as an
                    // attribute value, so it is escaped in the saved file.
                    sPorts = "<number master=\"1\"";
                }
                else if (nMasterCnt == 2)
                {
                    sPorts = "<number master=\"1\" master=\"1\"";
                }
                else if (nMasterCnt == 3)
                {
                    sPorts = "<number master=\"1\" master=\"1\" master=\"1\"";
                }
                else if (nMasterCnt == 4)
                {
                    sPorts = "<number master=\"1\" master=\"1\" master=\"1\" master=\"1\"";
                }

                // Each pass builds its sections on the file as saved by earlier passes, including
                // the root written on the first pass.
                var doc = new XmlDocument();
                doc.Load(xmlFileName);
                XmlNode root = doc.DocumentElement;

                if (bSuperBCFEnable)
                {
                    //Write BCF stuff
                    if (nCurrBCFIndex == 0)
                    {
                        // The A2BBCFs element is added only on the first pass, so it is always
                        // child 0 of the root. It records the maximum configuration count and the
                        // default index.
                        XmlElement BCFNum = doc.CreateElement("A2BBCFs");
                        root.AppendChild(BCFNum);
                        BCFNum.SetAttribute("A2BMaximumBCFs", nMaxBCF.ToString());
                        BCFNum.SetAttribute("A2BDefaultBCFIndex", nDefaultIndex.ToString());
                    }
                    // Each pass appends its own A2BBusConfiguration element, tagged with the
                    // current index.
                    XmlElement BCFNode = doc.CreateElement("A2BBusConfiguration");
                    root.AppendChild(BCFNode);
                    BCFNode.SetAttribute("A2BBCFIndex", nCurrBCFIndex.ToString());

                    // Child 0 is A2BBCFs, so configuration k is child k+1. For example, on pass 2
                    // the root holds A2BBCFs, configuration 0, configuration 1 and configuration
                    // 2, and ChildNodes[3] selects the new one. All later sections of this pass go
                    // under that element.
                    root = root.ChildNodes[nCurrBCFIndex + 1];
                }
                // add the GUI version information
                XmlElement sGUIInfo = doc.CreateElement("A2BGUIInfo");
                // In single-configuration mode, root is still the document element, so these
                // sections sit directly under A2BBusConfiguration.
                root.AppendChild(sGUIInfo);

                XmlElement SolutionFileVersion = doc.CreateElement("A2BSolutionFileVersion");
                sGUIInfo.AppendChild(SolutionFileVersion);
                // The solution file version passed in by the caller is recorded next to the three
                // GUI version strings.
                SolutionFileVersion.SetAttribute("FileVersion", sVersion);

                XmlElement GUIVersionInfo = doc.CreateElement("A2BGUIVersion");
                sGUIInfo.AppendChild(GUIVersionInfo);
                GUIVersionInfo.SetAttribute("FileVersion", sProductVersion);

                XmlElement GUIProdVersionInfo = doc.CreateElement("A2BGUIProdVersion");
                sGUIInfo.AppendChild(GUIProdVersionInfo);
                GUIProdVersionInfo.SetAttribute("FileVersion", sProdVer);

                XmlElement GUIFileVersionInfo = doc.CreateElement("A2BGUIFileVersion");
                sGUIInfo.AppendChild(GUIFileVersionInfo);
                GUIFileVersionInfo.SetAttribute("FileVersion", sFileVer);

                // header information
                XmlElement MasterSlaveTree = doc.CreateElement("A2BMasterSlaveHeader");
                // The header carries the master and slave counts found by the 24-position scan.
                root.AppendChild(MasterSlaveTree);
                // The slave-count attribute holds the slave count only; masters are not included in it.
                MasterSlaveTree.SetAttribute(AD2410A.XML_NUM_MASTERS_ATTRIB, nMasterCnt.ToString());
                MasterSlaveTree.SetAttribute(AD2410A.XML_NUM_SLAVES_ATTRIB, nSlaveCnt.ToString());

                XmlElement MasterSlaveTreeHeader = doc.CreateElement("A2BMasterSlaveHeaderInfo");
                root.AppendChild(MasterSlaveTreeHeader);
                // Holds the master-count text built above.
                MasterSlaveTreeHeader.SetAttribute("A2BHeaderInfo", sPorts);

                // One A2BMasterInfo element is written per master found. Each holds that master's
                // register settings, its slaves' register settings and the common attributes
                // derived from the master's own registers.
                for (int i = 0; i < nMasterCnt; i++)
                {
                    XmlElement node = doc.CreateElement("A2BMasterInfo");
                    root.AppendChild(node);
                    node.SetAttribute("A2BMasterNumber", i.ToString());

                    uint nTablePosition = nMasterTablePosition[i];
                    // Reads the master at the position recorded by the scan. The target properties
                    // entry is still out of the list here, so the indexes stay valid.
                    NodeX = (ADI_A2B_NODE)A2BGraph[(int)nTablePosition];
                    ADI_A2B_MASTER_NCD MasterNCD = new ADI_A2B_MASTER_NCD();
                    ADI_A2B_SLAVE_NCD SlaveNCD = new ADI_A2B_SLAVE_NCD();
                    // The same dictionary object is passed, by ref, to the master's
                    // CreateDictionary call and to each slave's CreateDictionary call.
                    Dictionary<string, string> A2BSectionsInfo = new Dictionary<string, string>();


                    // The chip family picks the helper set: AD241x part numbers first, then Chiron
                    // or Balius, then Demeter. A master matching none of these writes no register
                    // section but still gets the attributes below.
                    if (NodeX.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                    {
                        // Create a dictionary of all the Master registers whose value will be changed
                        if (GraphUtility.CheckIfPartNumIsAD241x(NodeX.ePartNum))
                        {
                            a2b_master_cell.CreateDictionary(ref A2BSectionsInfo);
                            a2b_master_cell.GetMasterNCD(ref MasterNCD, NodeX, ref A2BSectionsInfo);

                            a2b_master_cell.WriteMasterNCDtoXML(A2BSectionsInfo, NodeX.sVersionNum, ref doc, node);
                        }
                        else if (NodeX.IsChiron() || NodeX.IsBalius())
                        {
                            ad242x_master_cell.CreateDictionary(ref A2BSectionsInfo);
                            ad242x_master_cell.GetMasterNCD(ref MasterNCD, NodeX, ref A2BSectionsInfo);

                            ad242x_master_cell.WriteMasterNCDtoXML(A2BSectionsInfo, NodeX.sVersionNum, ref doc, node);
                        }
                        else if (NodeX.IsDemeter())
                        {
                            ad243x_master_cell.CreateDictionary(ref A2BSectionsInfo);
                            // Only the Demeter helper takes the interface string, by ref. Any
                            // change it makes stays within this call, because a2bInterface is an
                            // ordinary parameter here.
                            ad243x_master_cell.GetMasterNCD(ref MasterNCD, NodeX, ref A2BSectionsInfo, ref a2bInterface);

                            ad243x_master_cell.WriteMasterNCDtoXML(A2BSectionsInfo, NodeX.sVersionNum, ref doc, node);
                        }
                    }

                    // The slave count stored on the master node, not the scan's count, decides how
                    // many slave sections follow.
                    node.SetAttribute("A2BNumberOfSlaves", NodeX.nNumSlaveNodesContdToMaster.ToString());

                    for (int l = 0; l < NodeX.nNumSlaveNodesContdToMaster; l++)
                    {
                        // Slave IDs are taken as consecutive, starting at the master's own nID.
                        // For example, a master with nID 0 and three slaves looks up IDs 0, 1 and
                        // 2.
                        ushort nID = (ushort)(NodeX.nID + l);

                        // The returned index is used directly to read the node from the graph.
                        int nSlaveNodeIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraph, nID);

                        // Save the Slave register info
                        ADI_A2B_NODE SlaveNode = (ADI_A2B_NODE)A2BGraph[(int)nSlaveNodeIndex];

                        // The chip-family choice is made per slave from the slave's own part
                        // number, so one master can list slaves of different families.
                        if (GraphUtility.CheckIfPartNumIsAD241x(SlaveNode.ePartNum))
                        {
                            a2b_slave_cell.CreateDictionary(ref A2BSectionsInfo);
                            a2b_slave_cell.GetSlaveNCD(ref SlaveNCD, SlaveNode, ref A2BSectionsInfo);

                            a2b_slave_cell.WriteSlaveNCDToXML(A2BSectionsInfo, SlaveNode.sVersionNum, ref doc, node);
                        }
                        else if (SlaveNode.IsChiron() || SlaveNode.IsBalius())
                        {
                            ad242x_slave_cell.CreateDictionary(ref A2BSectionsInfo);
                            ad242x_slave_cell.GetSlaveNCD(ref SlaveNCD, SlaveNode, ref A2BSectionsInfo);

                            ad242x_slave_cell.WriteSlaveNCDToXML(A2BSectionsInfo, SlaveNode.sVersionNum, ref doc, node);
                        }
                        else if (SlaveNode.IsDemeter())
                        {
                            ad243x_slave_cell.CreateDictionary(ref A2BSectionsInfo);
                            ad243x_slave_cell.GetSlaveNCD(ref SlaveNCD, SlaveNode, ref A2BSectionsInfo);

                            ad243x_slave_cell.WriteSlaveNCDToXML(A2BSectionsInfo, SlaveNode.sVersionNum, ref doc, node);
                        }
                    }

                    // These common settings come only from the master's registers, unpacked bit by
                    // bit from the slot format, data control and I2S rate registers.
                    RALDAREN_A2B_COMMON_CONFIG Props = new RALDAREN_A2B_COMMON_CONFIG();
                    // Bits 0–2 of SLOTFMT give the downstream size code. For example, SLOTFMT 0x23
                    // gives code 3, which is written as SLOT_SIZE_20.
                    Props.nDwnSlotSize = (byte)(NodeX.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 7);
                    // Bits 4–6 are masked but not shifted, so the upstream code is 0, 16, 32 and
                    // so on up to 112. With SLOTFMT 0x23 this gives 32, which the chain below
                    // writes as SLOT_SIZE_16.
                    Props.nUpSlotSize = (byte)(NodeX.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 112);

                    // Bit 7 of SLOTFMT is the upstream compression flag and bit 3 the downstream
                    // one. Each is shifted down to 0 or 1.
                    Props.bUpstreamCompression = (byte)((NodeX.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 128) >> 7);
                    Props.bDwnstreamCompression = (byte)((NodeX.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0x08) >> 3);
                    // Bit 1 of DATCTL enables upstream data and bit 0 enables downstream data.
                    Props.bEnableUpstream = (byte)((NodeX.oProperties.nCTLRegister.nREG_A2B_DATCTL & 2) >> 1);
                    Props.bEnableDwnstream = (byte)((NodeX.oProperties.nCTLRegister.nREG_A2B_DATCTL & 1));
                    // The low six bits of I2SRRATE give the rate division factor, so its range is
                    // 0–63. Bit 7 is the reduce-rate enable.
                    Props.nSysRateDivFactor = (byte)(NodeX.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE & 0x3F);
                    Props.bEnableReduceRate = (byte)((NodeX.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE & 0x80) >> 7);
                    // The casts keep only the low byte of each address.
                    Props.nMasterI2CAddr = (byte)NodeX.oProperties.nMasterI2CAddress;
                    Props.nBusI2CAddr = (byte)NodeX.oProperties.nBusI2CAddress;

                    XmlElement Attributes = doc.CreateElement("A2BCommonAttributes");
                    node.AppendChild(Attributes);

                    // Each setting goes in its own A2BField element under A2BCommonAttributes, in
                    // a fixed order.
                    XmlElement Field = doc.CreateElement("A2BField");
                    Attributes.AppendChild(Field);

                    // Codes 0–6 map to slot sizes of 8 through 32 in steps of 4. Code 7 matches no
                    // branch, so the A2BField element is left without an attribute.
                    if (Props.nDwnSlotSize == 0)
                    {
                        Field.SetAttribute(Preferences.DN_SLOT_SIZE_ATTRIB, Preferences.SLOT_SIZE_8);
                    }
                    else if (Props.nDwnSlotSize == 1)
                    {
                        Field.SetAttribute(Preferences.DN_SLOT_SIZE_ATTRIB, Preferences.SLOT_SIZE_12);
                    }
                    else if (Props.nDwnSlotSize == 2)
                    {
                        Field.SetAttribute(Preferences.DN_SLOT_SIZE_ATTRIB, Preferences.SLOT_SIZE_16);
                    }
                    else if (Props.nDwnSlotSize == 3)
                    {
                        Field.SetAttribute(Preferences.DN_SLOT_SIZE_ATTRIB, Preferences.SLOT_SIZE_20);
                    }
                    else if (Props.nDwnSlotSize == 4)
                    {
                        Field.SetAttribute(Preferences.DN_SLOT_SIZE_ATTRIB, Preferences.SLOT_SIZE_24);
                    }
                    else if (Props.nDwnSlotSize == 5)
                    {
                        Field.SetAttribute(Preferences.DN_SLOT_SIZE_ATTRIB, Preferences.SLOT_SIZE_28);
                    }
                    else if (Props.nDwnSlotSize == 6)
                    {
                        Field.SetAttribute(Preferences.DN_SLOT_SIZE_ATTRIB, Preferences.SLOT_SIZE_32);
                    }

                    XmlElement Field1 = doc.CreateElement("A2BField");
                    Attributes.AppendChild(Field1);

                    // Upstream codes are compared in their unshifted form, 16 apart. A value of
                    // 112 matches no branch and leaves this field empty.
                    if (Props.nUpSlotSize == 0)
                    {
                        Field1.SetAttribute(Preferences.UP_SLOT_SIZE_ATTRIB, Preferences.SLOT_SIZE_8);
                    }
                    else if (Props.nUpSlotSize == 16)
                    {
                        Field1.SetAttribute(Preferences.UP_SLOT_SIZE_ATTRIB, Preferences.SLOT_SIZE_12);
                    }
                    else if (Props.nUpSlotSize == 32)
                    {
                        Field1.SetAttribute(Preferences.UP_SLOT_SIZE_ATTRIB, Preferences.SLOT_SIZE_16);
                    }
                    else if (Props.nUpSlotSize == 48)
                    {
                        Field1.SetAttribute(Preferences.UP_SLOT_SIZE_ATTRIB, Preferences.SLOT_SIZE_20);
                    }
                    else if (Props.nUpSlotSize == 64)
                    {
                        Field1.SetAttribute(Preferences.UP_SLOT_SIZE_ATTRIB, Preferences.SLOT_SIZE_24);
                    }
                    else if (Props.nUpSlotSize == 80)
                    {
                        Field1.SetAttribute(Preferences.UP_SLOT_SIZE_ATTRIB, Preferences.SLOT_SIZE_28);
                    }
                    else if (Props.nUpSlotSize == 96)
                    {
                        Field1.SetAttribute(Preferences.UP_SLOT_SIZE_ATTRIB, Preferences.SLOT_SIZE_32);
                    }

                    XmlElement Field2 = doc.CreateElement("A2BField");
                    Attributes.AppendChild(Field2);

                    // The 0/1 bit becomes "yes" or "no". Only the value 1 gives "yes".
                    if (Props.bUpstreamCompression == 1)
                    {
                        Field2.SetAttribute("A2BUpstreamCompression", "yes");
                    }
                    else
                    {
                        Field2.SetAttribute("A2BUpstreamCompression", "no");
                    }

                    XmlElement Field3 = doc.CreateElement("A2BField");
                    Attributes.AppendChild(Field3);

                    if (Props.bDwnstreamCompression == 1)
                    {
                        Field3.SetAttribute("A2BDownstreamCompression", "yes");
                    }
                    else
                    {
                        Field3.SetAttribute("A2BDownstreamCompression", "no");
                    }

                    // The reduce-rate flag and the division factor are written only for AD242x
                    // part numbers. Other masters skip both fields.
                    if (GraphUtility.CheckIfPartNumIsAD242x(NodeX.ePartNum))
                    {
                        XmlElement Field4 = doc.CreateElement("A2BField");
                        Attributes.AppendChild(Field4);

                        if (Props.bEnableReduceRate == 1)
                        {
                            Field4.SetAttribute("A2BEnableReduceRate", "yes");
                        }
                        else
                        {
                            Field4.SetAttribute("A2BEnableReduceRate", "no");
                        }

                        XmlElement Field41 = doc.CreateElement("A2BField");
                        Attributes.AppendChild(Field41);
                        // The division factor is written in decimal, unlike the hex-formatted I2C
                        // addresses below.
                        Field41.SetAttribute("A2BSystemRateDivisionFactor", Props.nSysRateDivFactor.ToString());
                    }

                    XmlElement Field5 = doc.CreateElement("A2BField");
                    Attributes.AppendChild(Field5);

                    if (Props.bEnableUpstream == 1)
                    {
                        Field5.SetAttribute("A2BEnableUpStreamData", "yes");
                    }
                    else
                    {
                        Field5.SetAttribute("A2BEnableUpStreamData", "no");
                    }

                    XmlElement Field51 = doc.CreateElement("A2BField");
                    Attributes.AppendChild(Field51);

                    if (Props.bEnableDwnstream == 1)
                    {
                        Field51.SetAttribute("A2BEnableDownStreamData", "yes");
                    }
                    else
                    {
                        Field51.SetAttribute("A2BEnableDownStreamData", "no");
                    }

                    XmlElement Field6 = doc.CreateElement("A2BField");
                    Attributes.AppendChild(Field6);
                    // Hex is uppercase with no padding and a "0x" prefix. For example, 104 becomes
                    // "0x68" and 10 becomes "0xA".
                    Field6.SetAttribute("A2BMasterI2CAddress", "0x" + string.Format("{0:X}", Props.nMasterI2CAddr));

                    XmlElement Field7 = doc.CreateElement("A2BField");
                    Attributes.AppendChild(Field7);
                    Field7.SetAttribute("A2BBusI2CAddress", "0x" + string.Format("{0:X}", Props.nBusI2CAddr));
                }
                // Puts the removed target properties entry back where it was, restoring the
                // caller's list before the stream helper reads the graph. If no such entry was
                // found, this inserts null and the dereference below throws into the catch.
                A2BGraph.Insert(nTargetPropertiesIndex, oTargetProperties);
                
                // The discovery section is filled entirely from the target properties object, not
                // from the nodes.
                XmlElement Target = doc.CreateElement("A2BDiscovery");
                root.AppendChild(Target);

                XmlElement TargetAttributes = doc.CreateElement("A2BField");
                Target.AppendChild(TargetAttributes);
                // Advanced, modified and optimized modes are named explicitly. Any other mode
                // value is written as basic discovery.
                if(oTargetProperties.eDsvryMode == RALDAREN_A2B_DISCOVERY_MODE.A2B_ADVANCED_DISCOVERY)
                    TargetAttributes.SetAttribute("A2BDiscoveryMode", "A2B_ADVANCED_DISCOVERY");
                else if (oTargetProperties.eDsvryMode == RALDAREN_A2B_DISCOVERY_MODE.A2B_MODIFIED_DISCOVERY)
                    TargetAttributes.SetAttribute("A2BDiscoveryMode", "A2B_MODIFIED_DISCOVERY");
                else if (oTargetProperties.eDsvryMode == RALDAREN_A2B_DISCOVERY_MODE.A2B_OPTIMIZED_DISCOVERY)
                    TargetAttributes.SetAttribute("A2BDiscoveryMode", "A2B_OPTIMIZED_DISCOVERY");
                else
                    TargetAttributes.SetAttribute("A2BDiscoveryMode", "A2B_BASIC_DISCOVERY");

                XmlElement TargetAttributes1 = doc.CreateElement("A2BField");
                Target.AppendChild(TargetAttributes1);
                // The start delay is written as unpadded uppercase hex, like the other numeric
                // target fields.
                TargetAttributes1.SetAttribute("A2BDiscoveryStartDelay", "0x" + string.Format("{0:X}", oTargetProperties.nDiscoveryStartDelay));

                XmlElement TargetAttributes3 = doc.CreateElement("A2BField");
                Target.AppendChild(TargetAttributes3);

                // Post-discovery fault detection follows the line-fault settings flag.
                if (oTargetProperties.oLineFaultDbSettings.bEnablePostDiscFaultDiag)
                {
                    TargetAttributes3.SetAttribute("A2BPostDicoveryFaultDetection", "yes");
                }
                else
                {
                    TargetAttributes3.SetAttribute("A2BPostDicoveryFaultDetection", "no");
                }

                XmlElement TargetAttributes2 = doc.CreateElement("A2BField");
                Target.AppendChild(TargetAttributes2);

                // The in-discovery fault field is driven by the
                // auto-discovery-for-in-discovery-fault flag.
                if (oTargetProperties.oLineFaultDbSettings.bAutoDiscforInDiscFault)
                {
                    TargetAttributes2.SetAttribute("A2BInDiscoveryFaultDetection", "yes");
                }
                else
                {
                    TargetAttributes2.SetAttribute("A2BInDiscoveryFaultDetection", "no");
                }

                XmlElement TargetAttributes4 = doc.CreateElement("A2BField");
                Target.AppendChild(TargetAttributes4);

                // The critical attempt count is written as hex.
                TargetAttributes4.SetAttribute("A2BPostDiscoveryFaultDetectionCriticalAttempts", "0x" + string.Format("{0:X}", oTargetProperties.oLineFaultDbSettings.nNumAttemptsCritical));

                XmlElement TargetAttributes5 = doc.CreateElement("A2BField");
                Target.AppendChild(TargetAttributes5);

                if (oTargetProperties.oLineFaultDbSettings.bAutoDiscoveryOnPDFault)
                {
                    TargetAttributes5.SetAttribute("A2BAutoDiscoveryOnPDFault", "yes");
                }
                else
                {
                    TargetAttributes5.SetAttribute("A2BAutoDiscoveryOnPDFault", "no");
                }

                XmlElement TargetAttributes6 = doc.CreateElement("A2BField");
                Target.AppendChild(TargetAttributes6);
                // The rediscovery interval value is written in hex under this attribute name.
                TargetAttributes6.SetAttribute("A2BRediscoverySettingsEnable", "0x" + string.Format("{0:X}", oTargetProperties.oLineFaultDbSettings.RediscoveryInterval));
                // The crosstalk field is written only when the network has a node that the check
                // identifies. Otherwise the element is left out.
                if (GraphUtility.HasXTalkFixApplyNodeInNetwork())
                {
                    XmlElement TargetAttributes7 = doc.CreateElement("A2BField");
                    Target.AppendChild(TargetAttributes7);
                    TargetAttributes7.SetAttribute("A2BEnableXtalkFix", oTargetProperties.bEnXtalkFix ? "yes" : "no");
                }
                XmlElement TargetAttributes8 = doc.CreateElement("A2BField");
                Target.AppendChild(TargetAttributes8);
                // The count written here also bounds the loop below.
                TargetAttributes8.SetAttribute("A2BNumBusyI2C", "0x" + string.Format("{0:X}", oTargetProperties.nConnectedToCount));

                XmlElement fatherNode = doc.CreateElement("A2BBusyI2CInfos");
                Target.AppendChild(fatherNode);

                // One element per connected entry, named with its index, for example
                // A2BBusyI2C0Info and A2BBusyI2C1Info, all grouped under A2BBusyI2CInfos.
                for (int i = 0; i < oTargetProperties.nConnectedToCount; i++)
                {
                    XmlElement idx_node = doc.CreateElement("A2BBusyI2C" + i + "Info");
                    fatherNode.AppendChild(idx_node);

                    XmlElement oIsConnectedTo = doc.CreateElement("A2BField");
                    idx_node.AppendChild(oIsConnectedTo);
                    // "yes" requires both conditions: the interface is flagged in use, and its
                    // peripheral interface is the local-self I2C interface. Either one alone gives
                    // "no".
                    if (oTargetProperties.nConnectedTo[i].bI2CInterfaceInUse == 1 && (int)oTargetProperties.nConnectedTo[i].ePeriDevInterface == (int)RALDAREN_A2B_I2C_INTERFACE.A2B_I2C_INTFC_LOCAL_SELF)
                    {
                        oIsConnectedTo.SetAttribute("A2BBusyI2CInUse", "yes");
                    }
                    else
                    {
                        oIsConnectedTo.SetAttribute("A2BBusyI2CInUse", "no");
                    }

                    XmlElement oI2CAddress = doc.CreateElement("A2BField");
                    idx_node.AppendChild(oI2CAddress);
                    oI2CAddress.SetAttribute("A2BI2CAddress", "0x" + string.Format("{0:X}", oTargetProperties.nConnectedTo[i].nI2CAddress));

                    XmlElement oI2CPeriDevAddress = doc.CreateElement("A2BField");
                    idx_node.AppendChild(oI2CPeriDevAddress);
                    oI2CPeriDevAddress.SetAttribute("A2BI2CPeriDevAddress", "0x" + string.Format("{0:X}", oTargetProperties.nConnectedTo[i].nI2CAddress));

                    XmlElement oI2CPeriTransType = doc.CreateElement("A2BField");
                    idx_node.AppendChild(oI2CPeriTransType);
                    // Host, sink, none, source-sink and unknown are named explicitly. Any other
                    // device type is written as A2B_I2S_TRANSMITTER.
                    if(oTargetProperties.nConnectedTo[i].eDeviceType == RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_HOST)
                        oI2CPeriTransType.SetAttribute("A2BDeviceType", "A2B_AUDIO_HOST");
                    else if (oTargetProperties.nConnectedTo[i].eDeviceType == RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SINK)
                        oI2CPeriTransType.SetAttribute("A2BDeviceType", "A2B_AUDIO_SINK");
                    else if (oTargetProperties.nConnectedTo[i].eDeviceType == RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_NONE)
                        oI2CPeriTransType.SetAttribute("A2BDeviceType", "A2B_AUDIO_NONE");
                    else if (oTargetProperties.nConnectedTo[i].eDeviceType == RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE_SINK)
                        oI2CPeriTransType.SetAttribute("A2BDeviceType", "A2B_AUDIO_SOURCE_SINK");
                    else if (oTargetProperties.nConnectedTo[i].eDeviceType == RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_UNKNOWN)
                        oI2CPeriTransType.SetAttribute("A2BDeviceType", "A2B_AUDIO_UNKNOWN");
                    else
                        oI2CPeriTransType.SetAttribute("A2BDeviceType", "A2B_I2S_TRANSMITTER");

                    XmlElement oI2CTx0PinInUse = doc.CreateElement("A2BField");
                    idx_node.AppendChild(oI2CTx0PinInUse);
                    // Each of the four pin flags is written as "yes" only when it equals 1.
                    if (oTargetProperties.nConnectedTo[i].bTx0PinInUse == 1)
                    {
                        oI2CTx0PinInUse.SetAttribute("A2BTx0PinInUse", "yes");
                    }
                    else
                    {
                        oI2CTx0PinInUse.SetAttribute("A2BTx0PinInUse", "no");
                    }

                    XmlElement oI2CRx0PinInUse = doc.CreateElement("A2BField");
                    idx_node.AppendChild(oI2CRx0PinInUse);
                    if (oTargetProperties.nConnectedTo[i].bRx0PinInUse == 1)
                    {
                        oI2CRx0PinInUse.SetAttribute("A2BRx0PinInUse", "yes");
                    }
                    else
                    {
                        oI2CRx0PinInUse.SetAttribute("A2BRx0PinInUse", "no");
                    }

                    XmlElement oI2CTx1PinInUse = doc.CreateElement("A2BField");
                    idx_node.AppendChild(oI2CTx1PinInUse);
                    if (oTargetProperties.nConnectedTo[i].bTx1PinInUse == 1)
                    {
                        oI2CTx1PinInUse.SetAttribute("A2BTx1PinInUse", "yes");
                    }
                    else
                    {
                        oI2CTx1PinInUse.SetAttribute("A2BTx1PinInUse", "no");
                    }

                    XmlElement oI2CRx1PinInUse = doc.CreateElement("A2BField");
                    idx_node.AppendChild(oI2CRx1PinInUse);
                    if (oTargetProperties.nConnectedTo[i].bRx1PinInUse == 1)
                    {
                        oI2CRx1PinInUse.SetAttribute("A2BRx1PinInUse", "yes");
                    }
                    else
                    {
                        oI2CRx1PinInUse.SetAttribute("A2BRx1PinInUse", "no");
                    }

                    // The four local channel counts, transmit and receive for channels 0 and 1,
                    // are written as hex.
                    XmlElement oI2CNumTxLocalch0 = doc.CreateElement("A2BField");
                    idx_node.AppendChild(oI2CNumTxLocalch0);
                    oI2CNumTxLocalch0.SetAttribute("A2BI2CNumTxLocalch0", "0x" + string.Format("{0:X}", oTargetProperties.nConnectedTo[i].nNumLocalTx0Chnls));

                    XmlElement oI2CNumRxLocalch0 = doc.CreateElement("A2BField");
                    idx_node.AppendChild(oI2CNumRxLocalch0);
                    oI2CNumRxLocalch0.SetAttribute("A2BI2CNumRxLocalch0", "0x" + string.Format("{0:X}", oTargetProperties.nConnectedTo[i].nNumLocalRx0Chnls));

                    XmlElement oI2CNumTxLocalch1 = doc.CreateElement("A2BField");
                    idx_node.AppendChild(oI2CNumTxLocalch1);
                    oI2CNumTxLocalch1.SetAttribute("A2BI2CNumTxLocalch1", "0x" + string.Format("{0:X}", oTargetProperties.nConnectedTo[i].nNumLocalTx1Chnls));

                    XmlElement oI2CNumRxLocalch1 = doc.CreateElement("A2BField");
                    idx_node.AppendChild(oI2CNumRxLocalch1);
                    oI2CNumRxLocalch1.SetAttribute("A2BI2CNumRxLocalch1", "0x" + string.Format("{0:X}", oTargetProperties.nConnectedTo[i].nNumLocalRx1Chnls));

                    XmlElement oI2CProgramFileInclude = doc.CreateElement("A2BField");
                    idx_node.AppendChild(oI2CProgramFileInclude);

                    // The include flag can be "yes" only when a programming file is named. An
                    // empty name forces "no" whatever the program-during-discovery flag says.
                    if (oTargetProperties.nConnectedTo[i].sProgrammingFile != "")
                    {
                        oI2CProgramFileInclude.SetAttribute("A2BI2CProgramFileInclude", (oTargetProperties.nConnectedTo[i].bProgDuringDiscovery ? "yes" : "no"));
                    }
                    else
                    {
                        oI2CProgramFileInclude.SetAttribute("A2BI2CProgramFileInclude", "no");
                    }

                    XmlElement oI2CProgrammingFile = doc.CreateElement("A2BField");
                    idx_node.AppendChild(oI2CProgrammingFile);
                    // The programming file name is written as given, even when it is empty.
                    oI2CProgrammingFile.SetAttribute("A2BI2CProgrammingFile", oTargetProperties.nConnectedTo[i].sProgrammingFile);
                }

                XmlElement StreamInfo = doc.CreateElement("A2BStreamInfo");
                root.AppendChild(StreamInfo);
                // The stream section is filled by WriteStreamConfigToXML, using a source-ID
                // mapping taken from the graph, which by now holds the target properties entry
                // again.
                WriteStreamConfigToXML(StreamList, GetStreamSourceIdByName(A2BGraph), ref doc, StreamInfo);

                if (bSuperBCFEnable)
                {
                    // In multi-configuration mode, only the pass whose index is nMaxBCF − 1 stamps
                    // and signs. For example, with three configurations only pass 2 does it, once
                    // all are in the file.
                    if(nCurrBCFIndex == (nMaxBCF - 1))
                    {
                        bTimeStamp = 1;
                    }
                }
                else
                {
                    // A single configuration is complete after one pass, so it is always stamped
                    // and signed.
                    bTimeStamp = 1;
                }
                //write time stamp headers
                if (bTimeStamp == 1)
                {
                    // Only the file name part of the project path is kept. It is used for the
                    // single-configuration stamp.
                    string strWithoutPath = Path.GetFileName(sProjectname);
                    if (bSuperBCFEnable)
                    {
                        // The multi-configuration stamp uses the caller's BCFs array and the
                        // maximum count instead of the project name.
                        XmlSign.SBCFTimeStamp(doc, BCFs, nMaxBCF);
                    }
                    else
                    {
                        XmlSign.TimeStamp(doc, strWithoutPath);
                    }
                    // Signing comes after the stamp and is the last change made before the save.
                    XmlSign.SignXml(doc);
                }

                // Saving rewrites the whole file at the same path, so the next pass loads
                // everything written so far.
                doc.Save(xmlFileName);

                return true;
            }
            catch (Exception err)
            {
                // Any failure is reported in a message box and the method returns false. The file
                // may still hold whatever earlier passes saved. The target entry goes back into
                // the caller's graph if the failure came before the insert after the master loop.
                if (oTargetProperties != null && !A2BGraph.Contains(oTargetProperties))
                    A2BGraph.Insert(nTargetPropertiesIndex, oTargetProperties);
                // The full exception text is shown to the user, and the caller only receives
                // false.
                SigmaMessageBox.Show(err.ToString());
                return false;
            }
            finally
            {
                // Only the first pass creates a writer. On other passes this is null and nothing
                // is closed.
                if (textWriter != null)
                {
                    textWriter.Close();
                }
            }
        }

        #endregion
    }
}
