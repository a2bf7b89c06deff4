/*
 * Reads an exported A2B bus configuration XML file and either builds new graph objects from it or
 * writes its values into the master, slave and target-properties objects already in A2BGraph. One
 * forward-only XmlTextReader walks the file in a fixed order. It reads the header and master count
 * first. Then, for each master, it reads the master element, the master's node element, its slave
 * node elements and its bus settings. Last come the target properties and their connected
 * peripherals. The AD243x readers instead reload the whole file as an XmlDocument and pick their
 * element by XPath, while the shared Mnemonics dictionary carries values from each per-generation
 * cell reader into the graph nodes. Errors come back as accumulated text or are shown in a message
 * box, and stream configuration is imported from the same file as the final step.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;
using Analog.Logging;
using A2BAnalyzer;
using Aga.Controls.Tree;
using A2B.utility;
using static A2B.NodeProperties.AD2410A;
using static A2B.NodeProperties.GraphUtility;
using System.Linq;
using System.Collections;
using Aga.Controls.Tree.NodeControls;
using System.Runtime;
using static A2B.NodeProperties.Ad2413xCtrlSpi;
using static A2B.NodeProperties.Preferences;
using static A2B.NodeProperties.ExportImportUtility;

namespace A2B.NodeProperties
{
    public static partial class ExportImportUtility
    {
        /// <summary>
        /// This function imports the input XML file into the A2B sigma studio.
        /// </summary>
        /// <param name="xmlFilename">input XML file name</param>
        /// <param name="A2BGraph">A2B graph</param>
        /// <param name="bFreshImport">fresh import flag, set to true if initial import after opening saved arc file / exported xml file, else need to update the graph node and edge object parameters with the imported values from xml file</param>
        /// <param name="a2bInterface">Used to pass back the fields from the files that application needs to know.  Currently just the A2B interface used</param>
        /// <returns>string "" on success, if any failure it returns an error message saying the reason of the failure</returns>
        public static string ImportBusConfigFile(string xmlFilename, ref ArrayList A2BGraph,
                                                    ref List<RALDAREN_A2B_STREAM> StreamList, bool bFreshImport, ref string a2bInterface, ref List<RALDAREN_A2B_TUNNEL_STREAM> TunnelList)
        {
            // sRetText collects the error text handed back to the caller; it stays empty unless a
            // check below appends a message, so exits that only show a message box also return an
            // empty string.
            String sRetText = "";

            // One dictionary is shared by the version entry and by every master and slave cell
            // reader below; each reader fills it from the XML before its values are copied into a
            // graph node.
            Dictionary<string, string> Mnemonics = new Dictionary<string, string>();

            string ncdVersion = "";

            // This check runs before the reader is created, so this exit has nothing to close and
            // returns the still-empty text after the message box.
            if (A2BGraph == null)
            {
                SigmaMessageBox.Show("Graph object is null", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return sRetText;
            }

            sRetText = "";
            UpdateSlavesConnectedToMaster(A2BGraph, false);

            UInt32 nSlaveNodeCount = 0, nMasterCount = 0;
            // Room for four master indexes; each master found by the scan below takes the next
            // slot in graph order, and nCountNodeInfo later walks the slots in that same order.
            int[] i32NodeIndex = new int[4];

            // collect the indexes of the master nodes
            for (int i = 0; i < A2BGraph.Count; i++)
            {
                // Only ADI_A2B_NODE objects whose eType is master are recorded; slaves, target
                // properties and any other objects in the ArrayList are passed over.
                if (A2BGraph[i] is ADI_A2B_NODE && ((ADI_A2B_NODE)A2BGraph[i]).eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                {
                    i32NodeIndex[nMasterCount++] = i;
                }
            }

            // The reader only moves forward, and each section below resumes where the previous one
            // stopped, so the sections in the file must come in the order the loops expect.
            // Setting XmlResolver to null stops it from fetching external DTDs or entities.
            XmlTextReader xmlReader = new XmlTextReader(xmlFilename);
            xmlReader.XmlResolver = null;
            byte nSlaveCountLocal = 0;

            try
            {
                // Header scan: it fails at once if the root identifier element is met, records the
                // tool version when seen, and ends at the first node-number element.
                while (xmlReader.Read())
                {
                    xmlReader.MoveToElement();
                    if (xmlReader.Name == XML_ROOT_IDENTIFIER)
                    {
                        sRetText += "Improper A2B Configuration File.";
                        return sRetText;
                    }
                    else if (xmlReader.Name == XML_START_ELEMENT)
                    {
                        if (xmlReader.NodeType == XmlNodeType.Element)
                        {
                            string filever = xmlReader.GetAttribute(XML_NODE_VERSION_ATTRIB);
                            if (filever == null)
                                continue;
                        }
                    }
                    else if (xmlReader.Name == VERSIONSTRING)
                    {
                        if (xmlReader.NodeType == XmlNodeType.Element)
                        {
                            if ((ncdVersion = xmlReader.GetAttribute(XML_NODE_VERSION_ATTRIB)) != null)
                            {
                                // Storing the version in Mnemonics before any cell reader runs
                                // puts it in the same dictionary the node readers receive.
                                Mnemonics[VERSIONSTRING] = ncdVersion;
                                EvaluateA2BPluginDLLVersion(ncdVersion);
                            }
                        }
                    }
                    else if (xmlReader.Name == XML_NODE_NUMBER)
                    {
                        // The end tag has the same Name as the opening tag but carries no
                        // attributes, so the NodeType test keeps it from being read as a second
                        // header.
                        if (xmlReader.NodeType == XmlNodeType.Element)
                        {
                            string filever = xmlReader.GetAttribute(XML_NUM_MASTERS_ATTRIB);
                            if (filever == null)
                            {
                                sRetText += "Node Version Info missing in the input xml file.";
                                return sRetText;
                            }
                            // nSlaveNodeCount takes the value of the masters-count attribute.
                            // Byte.Parse throws on text that is not a whole number from 0 to 255,
                            // and the outer catch turns that into a message box. A value of 0
                            // passes here and is rejected only in update mode.
                            nSlaveNodeCount = Byte.Parse(filever);
                            if (nSlaveNodeCount > 1)
                            {
                                sRetText += "There should be only one slave node present in the xml file.";
                                return sRetText;
                            }
                            filever = null;
                            // The slave-count attribute is only checked for presence here; the
                            // per-master slave count actually used is read later from the master
                            // element.
                            filever = xmlReader.GetAttribute(XML_NUM_SLAVES_ATTRIB);
                            if (filever == null)
                            {
                                sRetText += "Number of Slave info missing in the Master Node in the input xml file.";
                                return sRetText;
                            }
                            // Leaving here puts the reader just past the node-number element,
                            // which is where the per-master loop resumes reading.
                            break;
                        }
                    }
                }

                // Update mode: the file must describe at least one master and exactly as many as
                // the graph holds. A graph with one master accepts a file count of 1 and rejects
                // 0.
                if (bFreshImport == false)
                {
                    if (nSlaveNodeCount == 0 || nMasterCount != nSlaveNodeCount)
                    {
                        sRetText += "Number of Slaves in the input xml file is not same as the one present in the current sigma studio session.";
                        return sRetText;
                    }
                }
                else
                {
                    // Fresh import: the file's count alone decides how many masters are built,
                    // which the check above limits to 0 or 1.
                    nMasterCount = nSlaveNodeCount;
                }

                // ns100Value holds the text of whichever attribute the current else-if test found;
                // assigning inside each condition both tests for presence and keeps the text for
                // that branch.
                string ns100Value = null;
                // nCountNodeInfo counts master node elements handled so far. It indexes
                // i32NodeIndex when picking the graph master to update, and minus one when writing
                // that master back.
                UInt32 nCountNodeInfo = 0;
                UInt16 nSlaveNodeid = 0;

                for (int nMasterIdx = 0; nMasterIdx < nMasterCount; nMasterIdx++)
                {
                    // Finds the master element; its slave-count attribute sets how many slave node
                    // elements the loop below consumes for this master.
                    while (xmlReader.Read())
                    {
                        if (xmlReader.Name == XML_MASTER_NODE_ATTRIB && xmlReader.NodeType == XmlNodeType.Element)
                        {
                            String nodeid = xmlReader.GetAttribute(XML_NUM_SLAVES_ATTRIB);
                            if (nodeid == null)
                            {
                                sRetText += "Node id is missing for master node in the input xml file.";
                                return sRetText;
                            }
                            // Byte.Parse keeps the per-master slave count within 0 to 255;
                            // non-numeric text throws and ends the import through the outer catch.
                            nSlaveCountLocal = Byte.Parse(nodeid);
                            break;
                        }
                    }

                    ADI_A2B_NODE n0 = null;
                    ADI_A2B_NODE ic = null;

                    // In fresh mode a new master object is built here; in update mode n0 stays
                    // null until the node element below selects the existing graph master.
                    if (bFreshImport)
                    {
                        n0 = new ADI_A2B_NODE();
                        n0.eType = RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER;
                        n0.NodeName = "MASTER";
                    }

                    string currentMasterPartno = null;
                    // Reads forward to this master's node element; anything before it is skipped.
                    while (xmlReader.Read())
                    {
                        if (xmlReader.Name == XML_NODE_ELEMENT && xmlReader.NodeType == XmlNodeType.Element)
                        {
                            List<string> lSwapList = new List<string>();
                            RALDAREN_A2B_PRODUCT_GEN eGeneration;

                            if (bFreshImport == false)
                            {
                                // Graph masters are taken in the order the scan found them, so the
                                // first master in the file updates the first master in the graph.
                                n0 = (ADI_A2B_NODE)A2BGraph[i32NodeIndex[nCountNodeInfo++]];

                                // A node element whose role is not the master's means the file sequence
                                // differs from the session. Nothing from that element is applied.
                                if (xmlReader.GetAttribute(ncd.NODE_NAME) == null || xmlReader.GetAttribute(ncd.NODE_NAME) != MASTER_NODE_TYPE)
                                {
                                    sRetText = sRetText + "Node Sequence does not match for " + n0.nID.ToString() + ", Try importing after closing the current sigma session";
                                    return sRetText;
                                }

                                string portCombining = "";

                                // Builds the port label used only in the count-mismatch message. A
                                // zero high byte in nID gives "DNGL000" plus the low byte in
                                // decimal; otherwise it gives "USBi00" plus the low byte and "SN".
                                // Example: nID 0x000C gives "DNGL00012", and nID 0x0103 gives
                                // "USBi003SN".
                                if (((n0.nID & 0xFF00) >> 8) == 0x00) // dongle
                                    portCombining += "DNGL000" + (n0.nID & (0xFF));
                                else
                                    portCombining += "USBi00" + (n0.nID & (0xFF)) + "SN";
                                // In update mode the slave count in the file must equal the count
                                // stored on the graph master, otherwise no slave is matched at
                                // all.
                                if (nSlaveCountLocal != n0.nNumSlaveNodesContdToMaster)
                                {
                                    sRetText = sRetText + "Number of Slaves added under the MASTER SL241X0 for '" + portCombining + "' Mismatch with the Node Config. xml read";
                                    return sRetText;
                                }
                            }
                            else
                            {
                                // Node ids carry a two-character prefix before the hex digits.
                                // Substring(2) drops it and AllowHexSpecifier parses the rest, so
                                // "0x1A" becomes 26. A missing attribute makes Substring throw,
                                // which ends the import through the outer catch.
                                UInt16 nNodeId = UInt16.Parse(xmlReader.GetAttribute(XML_NODE_ID_ATTRIB).Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                                n0.nID = nNodeId;

                                UInt16 nSrcNodeId = UInt16.Parse(xmlReader.GetAttribute(XML_NODE_SRC_ID_ATTRIB).Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                                n0.nA2BSrcNodeID = nSrcNodeId;
                            }

                            // Only text equal to XML_TRUE turns local power on; a missing or
                            // different value stores 0.
                            n0.bLocalPowered = xmlReader.GetAttribute(ncd.MASTER_.LOCAL_POWER) == XML_TRUE ? (UInt16)1 : (UInt16)0;
                            // Convert.ToUInt16 of a null string returns 0, so an absent
                            // switch-config attribute stores 0; non-numeric text throws and ends
                            // the import through the outer catch.
                            n0.nHighPwrSwitchCfg = Convert.ToUInt16(xmlReader.GetAttribute(ncd.HIGH_PWR_SWITCH_CFG));
                            n0.sVersionNum = xmlReader.GetAttribute(XML_NODE_VERSION_ATTRIB);

                            // The part number decides both whether this element is accepted as a
                            // master and which generation reader handles the rest of its data.
                            currentMasterPartno = xmlReader.GetAttribute(ncd.MASTER_DEVICE_PART_NO);

                            // A name attribute, when present, replaces the default "MASTER" on a
                            // fresh node or the existing name on a session node.
                            if (xmlReader.GetAttribute(NODE_NAME) != null)
                            {
                                n0.NodeName = xmlReader.GetAttribute(NODE_NAME);
                            }
                            try
                            {
                                // A part the master check rejects stops the import after a message
                                // box; sRetText is still empty at that point.
                                if (CheckIfMasterCapable(currentMasterPartno))
                                {
                                    n0.ePartNum = GetPartFromString(currentMasterPartno);
                                    // Fresh import takes the generation from the part string and
                                    // stores it. Update keeps the graph master's generation, so
                                    // the test below compares the session against the file's part.
                                    if (bFreshImport)
                                    {
                                        eGeneration = GetGenFromPartString(currentMasterPartno);
                                        n0.eGen = eGeneration;
                                    }
                                    else
                                    {
                                        eGeneration = n0.eGen;
                                    }
                                }

                                else
                                {
                                    SigmaMessageBox.Show("Selected Master Part Type not supported, please select the Proper part", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return sRetText;
                                }

                                // In fresh mode both sides come from the same part string, so this
                                // always passes. In update mode it rejects a file whose master
                                // part belongs to a different generation than the session master.
                                if (eGeneration != GetGenFromPartString(currentMasterPartno))
                                {
                                    SigmaMessageBox.Show("Selected Master Part Type not supported, please select the Proper part", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return sRetText;
                                }

                                // The count from the master element is stored before the
                                // generation reader runs, so UpdateMasterNode sees it on n0.
                                n0.nNumSlaveNodesContdToMaster = nSlaveCountLocal;
                                // The generation picks the cell reader; a generation with no case
                                // leaves n0 with only the fields set above.
                                switch (eGeneration)
                                {
                                    case RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES:
                                        {
                                            // exceptions is cleared first, so a non-empty value
                                            // afterwards comes only from this read. When it is
                                            // set, the import returns without updating the node.
                                            // ReadMasterNCDFromXml reads from the shared reader,
                                            // so the slave loop resumes wherever it stops.
                                            a2b_master_cell.exceptions = "";
                                            a2b_master_cell.CreateDictionary(ref Mnemonics);
                                            a2b_master_cell.ReadMasterNCDFromXml(ref Mnemonics, ref xmlReader);
                                            if (a2b_master_cell.exceptions != "")
                                            {
                                                return sRetText;
                                            }

                                            var tempSlaveIDList = lSwapList.ToArray();
                                            a2b_master_cell.UpdateMasterNode(Mnemonics, ref n0);
                                            break;
                                        }

                                    case RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES:
                                        {
                                            // Same sequence as the AD241x case, using the AD242x
                                            // master cell and its exceptions field.
                                            ad242x_master_cell.exceptions = "";
                                            ad242x_master_cell.CreateDictionary(ref Mnemonics);
                                            ad242x_master_cell.ReadMasterNCDFromXml(ref Mnemonics, ref xmlReader);
                                            if (ad242x_master_cell.exceptions != "")
                                            {
                                                return sRetText;
                                            }

                                            var tempSlaveIDList = lSwapList.ToArray();
                                            ad242x_master_cell.UpdateMasterNode(Mnemonics, ref n0);
                                            break;
                                        }

                                    case RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD243X_SERIES:
                                        {
                                            A2b243xRegModel model = new A2b243xRegModel(ref n0.aA2BAddrRegValMap);

                                            ad243x_master_cell.exceptions = "";
                                            ad243x_master_cell.CreateDictionary(ref Mnemonics);
                                            // The AD243x reader does not consume the stream. It
                                            // reloads the whole file as an XmlDocument, with
                                            // external resolution off, and takes the master
                                            // element from ncd.MASTER_.XPATH. The stream reader
                                            // stays on the master node element, and the slave loop
                                            // reads on from there.
                                            XmlDocument xmlDoc = new XmlDocument();
                                            xmlDoc.XmlResolver = null;
                                            xmlDoc.Load(xmlFilename);
                                            XmlNode xNodeMasterInfo = xmlDoc.SelectSingleNode(ncd.MASTER_.XPATH);
                                            ad243x_master_cell.ReadMasterNCDFromXmlNode(ref Mnemonics, xNodeMasterInfo);
                                            ad243x_master_cell.UpdateMasterNode(Mnemonics, ref n0);
                                            break;
                                        }
                                }
                            }
                            catch (ArgumentException exc)
                            {
                                // An ArgumentException from the part lookup or from a generation
                                // reader is shown with the NOT_SUPPORTED prefix, and the import
                                // stops.
                                SigmaMessageBox.Show(NOT_SUPPORTED + exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return sRetText;
                            }

                            if (bFreshImport == false)
                            {
                                // Only session nodes are passed to AD2410.UpdateA2BNodeCtrlPartNum
                                // after their fields change; fresh nodes skip this call.
                                AD2410.UpdateA2BNodeCtrlPartNum(n0);
                            }
                            // One node element is taken per master, so leaving here ends the
                            // master scan.
                            break;
                        }
                    }

                    // Consumes exactly nSlaveCountLocal slave node elements, each being the next
                    // node element in the file after the previous one.
                    for (int x = 0; x < nSlaveCountLocal; x++)
                    {
                        if (bFreshImport)
                        {
                            ic = new ADI_A2B_NODE();
                            ic.eType = RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE;
                            // The default name is SLAVENODE followed by the loop index; for
                            // example, index 2 appends "2". A name attribute in the element
                            // replaces it below.
                            ic.NodeName = SLAVENODE + x;
                        }

                        while (xmlReader.Read())
                        {
                            if (xmlReader.Name == XML_NODE_ELEMENT && xmlReader.NodeType == XmlNodeType.Element)
                            {
                                List<string> SwapList = new List<string>();
                                // The id is parsed the same way as the master's, with the prefix
                                // dropped and hex digits read. Fresh import stores it, while
                                // update uses it to find the graph node.
                                UInt16 nNodeid = UInt16.Parse(xmlReader.GetAttribute(XML_NODE_ID_ATTRIB).Substring(2),
                                    System.Globalization.NumberStyles.AllowHexSpecifier);

                                if (bFreshImport == false)
                                {
                                    // In update mode the slave is found by its node id rather than
                                    // by position, and the lookup result is used directly as the
                                    // ArrayList index.
                                    nSlaveNodeid = (UInt16)raldaren_a2b_getSlaveNodeIndex(A2BGraph, nNodeid);
                                    ic = (ADI_A2B_NODE)A2BGraph[nSlaveNodeid];
                                }
                                else
                                {
                                    if (bFreshImport)
                                    {
                                        ic.nID = nNodeid;
                                        UInt16 nSrcNodeId = UInt16.Parse(xmlReader.GetAttribute(XML_NODE_SRC_ID_ATTRIB).Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                                        ic.nA2BSrcNodeID = nSrcNodeId;
                                    }
                                }

                                // These three fields are written before the role check below, so
                                // in update mode a role mismatch leaves them already changed on
                                // the graph node.
                                ic.bEnableAutoConfig = xmlReader.GetAttribute(ncd.SLAVE_.AUTO_CFG) == XML_TRUE ? (UInt16)1 : (UInt16)0;
                                ic.bLocalPowered = xmlReader.GetAttribute(ncd.MASTER_.LOCAL_POWER) == XML_TRUE ? (UInt16)1 : (UInt16)0;
                                ic.nHighPwrSwitchCfg = Convert.ToUInt16(xmlReader.GetAttribute(ncd.HIGH_PWR_SWITCH_CFG));

                                // An element whose role attribute is not the slave type means the
                                // file sequence differs from the expected order, and the import
                                // stops with the node's id in the message.
                                if (xmlReader.GetAttribute(ncd.NODE_NAME) == null || xmlReader.GetAttribute(ncd.NODE_NAME) != SLAVE_NODE_TYPE)
                                {
                                    sRetText = sRetText + "Node Sequence does not match for " + ic.nID.ToString() + ", Try importing after closing the current sigma session";
                                    return sRetText;
                                }
                                ic.sVersionNum = xmlReader.GetAttribute(XML_NODE_VERSION_ATTRIB);

                                if (xmlReader.GetAttribute(NODE_NAME) != null)
                                {
                                    ic.NodeName = xmlReader.GetAttribute(NODE_NAME);
                                }
                                // Slaves read their part from DEVICE_PART and, unlike the master,
                                // go through no master-capable check.
                                string ns_partno = xmlReader.GetAttribute(DEVICE_PART);

                                try
                                {
                                    ic.ePartNum = GetPartFromString(ns_partno);
                                    RALDAREN_A2B_PRODUCT_GEN eGeneration;
                                    // Fresh import takes the generation from the part string,
                                    // while update keeps the graph slave's generation; the
                                    // comparison below can only fail in update mode.
                                    if (bFreshImport)
                                    {
                                        eGeneration = GetGenFromPartString(ns_partno);
                                        ic.eGen = eGeneration;
                                    }
                                    else
                                    {
                                        eGeneration = ic.eGen;
                                    }

                                    if (eGeneration != GetGenFromPartString(ns_partno))
                                    {
                                        SigmaMessageBox.Show("Selected Master Part Type not supported, please select the Proper part",
                                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return sRetText;
                                    }

                                    switch (eGeneration)
                                    {
                                        case RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES:
                                            {
                                                // The mirror of the master path: it clears
                                                // exceptions, reads the slave data from the stream,
                                                // and returns if the reader recorded anything.
                                                // Otherwise it writes into ic, and bFreshImport
                                                // tells WriteSlaveToGraphNodes which mode is
                                                // running.
                                                a2b_slave_cell.exceptions = "";
                                                a2b_slave_cell.CreateDictionary(ref Mnemonics);
                                                a2b_slave_cell.ExtractSlaveNodeDataFrmXml(ref Mnemonics, ref xmlReader);
                                                if (a2b_slave_cell.exceptions != "")
                                                {
                                                    return sRetText;
                                                }

                                                a2b_slave_cell.WriteSlaveToGraphNodes(Mnemonics, ref ic, bFreshImport);
                                                break;
                                            }
                                        case RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES:
                                            {
                                                // Same sequence as the AD241x slave case, using the
                                                // AD242x slave cell.
                                                ad242x_slave_cell.exceptions = "";
                                                ad242x_slave_cell.CreateDictionary(ref Mnemonics);
                                                ad242x_slave_cell.ExtractSlaveNodeDataFrmXml(ref Mnemonics, ref xmlReader);
                                                if (ad242x_slave_cell.exceptions != "")
                                                {
                                                    return sRetText;
                                                }
                                                ad242x_slave_cell.WriteSlaveToGraphNodes(Mnemonics, ref ic, bFreshImport);
                                                break;
                                            }
                                        case RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD243X_SERIES:
                                            {
                                                A2b243xRegModel model = new A2b243xRegModel(ref ic.aA2BAddrRegValMap);

                                                ad243x_slave_cell.exceptions = "";
                                                ad243x_slave_cell.CreateDictionary(ref Mnemonics);
                                                // The AD243x path reloads the file rather than
                                                // reading the stream. Its XPath is ncd.SLAVE_.XPATH,
                                                // then INDEX_CONDITION formatted with x, then
                                                // CLOSE_BRACKET, so loop pass x reads the entry
                                                // selected by index x while the stream stays on the
                                                // slave node element.
                                                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                                                doc.XmlResolver = null;
                                                doc.Load(xmlFilename);

                                                System.Xml.XmlNode xNodeSlaveInfo = doc.SelectSingleNode(ncd.SLAVE_.XPATH + string.Format(ncd.SLAVE_.INDEX_CONDITION, x) + ncd.CLOSE_BRACKET);
                                                ad243x_slave_cell.ReadNCDFromXmlNode(ref Mnemonics, xNodeSlaveInfo);
                                                ad243x_slave_cell.WriteSlaveToGraphNodes(Mnemonics, ref ic, bFreshImport);
                                                break;
                                            }
                                    }
                                }
                                catch (ArgumentException exc)
                                {
                                    // As with the master, an ArgumentException from the part
                                    // lookup or the slave reader stops the import after the
                                    // NOT_SUPPORTED message.
                                    SigmaMessageBox.Show(NOT_SUPPORTED + exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return sRetText;
                                }

                                if (bFreshImport == false)
                                {
                                    // Only existing slaves get their part-number state refreshed
                                    // and the imported values pushed on to their peripherals.
                                    AD2410.UpdateA2BNodeCtrlPartNum(ic);
                                    AD2410.UpdateImportedDataToPeripherals(ic);
                                }
                                // One node element is taken per slave; leaving here moves on to
                                // the next slave or to the bus settings.
                                break;
                            }

                        }

                        // Fresh slaves are appended at the end in file order; their master is
                        // inserted at the front after the settings are read.
                        if (bFreshImport)
                        {
                            A2BGraph.Add(ic);
                        }
                    }

                    // Master bus settings
                    while (xmlReader.Read())
                    {
                        // Reads setting elements of either reference type until one carries the
                        // bus I2C address, which ends this master's settings. Each element is
                        // tested against the attributes in a fixed order, and only the first one
                        // present is applied.
                        if (xmlReader.Name == XML_STANDARD_NODE_TYPE_REF || xmlReader.Name == XML_TARGET_NODE_TYPE_REF)
                        {
                            if (xmlReader.NodeType == XmlNodeType.Element)
                            {
                                // The slot size text maps to a 3-bit code: SLOT_SIZE_8 gives 0,
                                // rising through SLOT_SIZE_28 to 5, and any other text gives 6.
                                // The downstream code replaces bits 0 to 2 of SLOTFMT; with
                                // SLOTFMT 0xFF and code 2, (0xFF & ~0x07) | 2 gives 0xFA.
                                if ((ns100Value = xmlReader.GetAttribute(DN_SLOT_SIZE_ATTRIB)) != null)
                                {
                                    UInt16 nDnSlotSize;
                                    if (ns100Value == SLOT_SIZE_8)
                                        nDnSlotSize = 0;
                                    else if (ns100Value == SLOT_SIZE_12)
                                        nDnSlotSize = 1;
                                    else if (ns100Value == SLOT_SIZE_16)
                                        nDnSlotSize = 2;
                                    else if (ns100Value == SLOT_SIZE_20)
                                        nDnSlotSize = 3;
                                    else if (ns100Value == SLOT_SIZE_24)
                                        nDnSlotSize = 4;
                                    else if (ns100Value == SLOT_SIZE_28)
                                        nDnSlotSize = 5;
                                    else
                                        nDnSlotSize = 6;
                                    n0.oProperties.nCTLRegister.nREG_A2B_SLOTFMT = (UInt16)((n0.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & ~0x07) | nDnSlotSize);
                                }
                                else if ((ns100Value = xmlReader.GetAttribute(UP_SLOT_SIZE_ATTRIB)) != null)
                                {
                                    UInt16 nUpSlotSize;
                                    if (ns100Value == SLOT_SIZE_8)
                                        nUpSlotSize = 0;
                                    else if (ns100Value == SLOT_SIZE_12)
                                        nUpSlotSize = 1;
                                    else if (ns100Value == SLOT_SIZE_16)
                                        nUpSlotSize = 2;
                                    else if (ns100Value == SLOT_SIZE_20)
                                        nUpSlotSize = 3;
                                    else if (ns100Value == SLOT_SIZE_24)
                                        nUpSlotSize = 4;
                                    else if (ns100Value == SLOT_SIZE_28)
                                        nUpSlotSize = 5;
                                    else
                                        nUpSlotSize = 6;
                                    // The upstream code goes into bits 4 to 6. With SLOTFMT 0xFA
                                    // and code 4, (0xFA & ~0x70) | 0x40 gives 0xCA, leaving the
                                    // downstream bits untouched.
                                    n0.oProperties.nCTLRegister.nREG_A2B_SLOTFMT = (UInt16)((n0.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & ~0x70) | (nUpSlotSize << 4));
                                }
                                else if ((ns100Value = xmlReader.GetAttribute(UP_SLOT_FORMAT_ATTRIB)) != null)
                                {
                                    // The upstream format flag is bit 7 of SLOTFMT and the
                                    // downstream flag below is bit 3; any text other than XML_TRUE
                                    // clears the bit.
                                    if (ns100Value == XML_TRUE)
                                        n0.oProperties.nCTLRegister.nREG_A2B_SLOTFMT = (UInt16)(n0.oProperties.nCTLRegister.nREG_A2B_SLOTFMT | 0x80);
                                    else
                                        n0.oProperties.nCTLRegister.nREG_A2B_SLOTFMT = (UInt16)(n0.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & ~0x80);
                                }
                                else if ((ns100Value = xmlReader.GetAttribute(DN_SLOT_FORMAT_ATTRIB)) != null)
                                {
                                    if (ns100Value == XML_TRUE)
                                        n0.oProperties.nCTLRegister.nREG_A2B_SLOTFMT = (UInt16)(n0.oProperties.nCTLRegister.nREG_A2B_SLOTFMT | 0x08);
                                    else
                                        n0.oProperties.nCTLRegister.nREG_A2B_SLOTFMT = (UInt16)(n0.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & ~0x08);
                                }
                                else if ((ns100Value = xmlReader.GetAttribute(UP_ENABLE_ATTRIB)) != null)
                                {
                                    // In DATCTL, bit 1 holds the upstream enable and bit 0 the
                                    // downstream enable; each is set only for XML_TRUE and cleared
                                    // otherwise.
                                    if (ns100Value == XML_TRUE)
                                        n0.oProperties.nCTLRegister.nREG_A2B_DATCTL = (UInt16)(n0.oProperties.nCTLRegister.nREG_A2B_DATCTL | 0x02);
                                    else
                                        n0.oProperties.nCTLRegister.nREG_A2B_DATCTL = (UInt16)(n0.oProperties.nCTLRegister.nREG_A2B_DATCTL & ~0x02);
                                }
                                else if ((ns100Value = xmlReader.GetAttribute(DN_ENABLE_ATTRIB)) != null)
                                {
                                    if (ns100Value == XML_TRUE)
                                        n0.oProperties.nCTLRegister.nREG_A2B_DATCTL = (UInt16)(n0.oProperties.nCTLRegister.nREG_A2B_DATCTL | 0x01);
                                    else
                                        n0.oProperties.nCTLRegister.nREG_A2B_DATCTL = (UInt16)(n0.oProperties.nCTLRegister.nREG_A2B_DATCTL & ~0x01);
                                }
                                else if ((ns100Value = xmlReader.GetAttribute(MASTER_I2C_ADDR_ATTRIB)) != null)
                                {
                                    // Addresses use the same two-character prefix and hex digits,
                                    // so "0x68" is stored as 104.
                                    n0.oProperties.nMasterI2CAddress = UInt16.Parse(ns100Value.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                                }
                                else if ((ns100Value = xmlReader.GetAttribute(BUS_I2C_ADDR_ATTRIB)) != null)
                                {
                                    // The bus address is the last setting of a master. If the file
                                    // never carries it, this loop reads to the end of the
                                    // document, and the target-properties loops then find nothing.
                                    n0.oProperties.nBusI2CAddress = UInt16.Parse(ns100Value.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                                    break;
                                }
                                else if (CheckIfPartTypeIsNotAD241x(n0.eGen))
                                {
                                    if ((ns100Value = xmlReader.GetAttribute(RR_VALID_ATTRIB)) != null)
                                    {
                                        // Keeps bits 0 to 6 and clears bit 7, the valid flag,
                                        // which is set again only when the text equals
                                        // XML_ENABLED.
                                        n0.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE &= 0x7F;
                                        if (ns100Value == XML_ENABLED)
                                        {
                                            n0.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE |= 0x80;
                                        }
                                    }
                                    else if ((ns100Value = xmlReader.GetAttribute(RR_RATE_ATTRIB)) != null)
                                    {
                                        int nReducedRate = Convert.ToInt32(ns100Value);
                                        // Keeps bits 6 and 7 and ORs the rate into the low bits
                                        // without masking it. With the register at 0x85 and a rate
                                        // of 3, the result is 0x80 | 3, which gives 0x83.
                                        n0.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE &= 0xC0;
                                        n0.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE |= (UInt16)nReducedRate;
                                    }
                                }
                            }
                        }
                    }

                    if (bFreshImport == false)
                    {
                        // In update mode the master object goes back into
                        // ADI_A2B_SharedObjects.A2BGraph at the index recorded for it;
                        // nCountNodeInfo minus one is the slot of the master just handled.
                        ADI_A2B_SharedObjects.A2BGraph.RemoveAt(i32NodeIndex[nCountNodeInfo - 1]);
                        ADI_A2B_SharedObjects.A2BGraph.Insert(i32NodeIndex[nCountNodeInfo - 1], n0);
                    }
                    else
                    {
                        // In fresh mode the master goes to index 0, ahead of the slaves appended
                        // earlier.
                        n0.nNumSlaveNodesContdToMaster = nSlaveCountLocal;
                        A2BGraph.Insert(0, n0);
                    }
                }

                int TargetPropIndex = 0;
                // In update mode t0 becomes the first target-properties object in the graph. If
                // the graph holds none, t0 stays null, so the first attribute write throws and the
                // outer catch reports it.
                ADI_A2B_TARGET_PROPERTIES t0 = null;
                // Target Properties
                if (bFreshImport == false)
                {
                    for (int i = 0; i < A2BGraph.Count; i++)
                    {
                        if (A2BGraph[i] is ADI_A2B_TARGET_PROPERTIES)
                        {
                            t0 = ((ADI_A2B_TARGET_PROPERTIES)A2BGraph[i]);
                            TargetPropIndex = i;
                            break;
                        }
                    }
                }
                if (bFreshImport)
                {
                    t0 = new ADI_A2B_TARGET_PROPERTIES();
                }

                // Filled from the maximum-node-count attribute, which also ends the
                // target-properties loop below.
                UInt16 nConnectedToCount = 0;
                while (xmlReader.Read())
                {
                    // The target-properties loop uses the same one-attribute-per-element pattern
                    // as the bus settings, but an element carrying none of the listed attributes
                    // fails the import.
                    if (xmlReader.Name == XML_STANDARD_NODE_TYPE_REF || xmlReader.Name == XML_TARGET_NODE_TYPE_REF)
                    {
                        if (xmlReader.NodeType == XmlNodeType.Element)
                        {

                            if ((ns100Value = xmlReader.GetAttribute(DISCOVERY_MODE_ATTRIB)) != null)
                            {
                                // SIMPLE_DISCOVERY_MODE holds the text the export writes for
                                // advanced discovery. The export writes simple discovery as
                                // basic, which no constant names, so it takes the last branch.
                                if (ns100Value == SIMPLE_DISCOVERY_MODE)
                                {
                                    t0.eDsvryMode = RALDAREN_A2B_DISCOVERY_MODE.A2B_ADVANCED_DISCOVERY;
                                }
                                else if (ns100Value == MODIFIED_DISCOVERY_MODE)
                                {
                                    t0.eDsvryMode = RALDAREN_A2B_DISCOVERY_MODE.A2B_MODIFIED_DISCOVERY;
                                }
                                else if (ns100Value == MAILBOX_DISCOVERY_MODE)
                                {
                                    t0.eDsvryMode = RALDAREN_A2B_DISCOVERY_MODE.A2B_OPTIMIZED_DISCOVERY;
                                }
                                else
                                {
                                    t0.eDsvryMode = RALDAREN_A2B_DISCOVERY_MODE.A2B_SIMPLE_DISCOVERY;
                                }
                            }
                            else if ((ns100Value = xmlReader.GetAttribute(DETECT_START_DELAY_ATTRIB)) != null)
                            {
                                // The delay carries the usual two-character prefix before its hex
                                // digits.
                                t0.nDiscoveryStartDelay = UInt16.Parse(ns100Value.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                            }
                            else if ((ns100Value = xmlReader.GetAttribute(ENABLE_FAULT_DIAG_ATTRIB)) != null)
                            {
                                // This flag and the ones below compare with TRUE_STRING, not
                                // XML_TRUE; any other text stores false.
                                if (ns100Value == TRUE_STRING)
                                {
                                    t0.oLineFaultDbSettings.bEnablePostDiscFaultDiag = true;
                                }
                                else
                                {
                                    t0.oLineFaultDbSettings.bEnablePostDiscFaultDiag = false;
                                }
                            }
                            else if ((ns100Value = xmlReader.GetAttribute(AUTO_DISC_FOR_IN_DISC_ATTRIB)) != null)
                            {
                                if (ns100Value == TRUE_STRING)
                                {
                                    t0.oLineFaultDbSettings.bAutoDiscforInDiscFault = true;
                                }
                                else
                                {
                                    t0.oLineFaultDbSettings.bAutoDiscforInDiscFault = false;
                                }
                            }
                            else if ((ns100Value = xmlReader.GetAttribute(NUM_ATTEMPTS_CRITICAL_ATTRIB)) != null)
                            {
                                // Parsed as hex after the prefix, so "0x0A" stores 10.
                                t0.oLineFaultDbSettings.nNumAttemptsCritical = int.Parse(ns100Value.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                            }
                            else if ((ns100Value = xmlReader.GetAttribute(AUTO_DISC_EN_ON_FAULT_ATTRIB)) != null)
                            {
                                if (ns100Value == TRUE_STRING)
                                {
                                    t0.oLineFaultDbSettings.bAutoDiscoveryOnPDFault = true;
                                }
                                else
                                {
                                    t0.oLineFaultDbSettings.bAutoDiscoveryOnPDFault = false;
                                }
                            }
                            else if ((ns100Value = xmlReader.GetAttribute(REDISC_INTERVAL_ATTRIB)) != null)
                            {
                                t0.oLineFaultDbSettings.RediscoveryInterval = int.Parse(ns100Value.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                            }
                            else if ((ns100Value = xmlReader.GetAttribute(EN_XTALK_FIX_ATTRIB)) != null)
                            {
                                t0.bEnXtalkFix = ns100Value == TRUE_STRING ? true : false;
                            }
                            else if ((ns100Value = xmlReader.GetAttribute(EN_PARTIAL_DISC_ATTRIB)) != null)
                            {
                                t0.bEnPartialDisc = ns100Value == TRUE_STRING ? true : false;
                            }
                            else if ((ns100Value = xmlReader.GetAttribute(A2B_INTERFACE_ATTRIB)) != null)
                            {
                                // The interface text is kept on the target and also passed back
                                // through the ref parameter; when the attribute is absent, the
                                // caller's value is left as it was.
                                t0.directPrmInterface = ns100Value;

                                a2bInterface = ns100Value;
                            }
                            else if ((ns100Value = xmlReader.GetAttribute(MAX_NODE_COUNT_ATTRIB)) != null)
                            {
                                // This attribute closes the section. The rediscovery wait time
                                // tested after it is still applied when it appears earlier in the
                                // file.
                                nConnectedToCount = UInt16.Parse(ns100Value.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                                break;
                            }
                            else if ((ns100Value = xmlReader.GetAttribute(DISCOVERY_REDISC_WAIT_TIME_ATTRIB)) != null)
                            {
                                t0.nRediscWaitTime = UInt16.Parse(ns100Value.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                            }
                            else
                            {
                                // An element of these types carrying none of the attributes above
                                // ends the whole import with this text.
                                sRetText += "Target Properties Node is not proper";
                                return sRetText;
                            }
                        }
                    }
                }

                if (bFreshImport == false)
                {
                    // Update mode requires the file's peripheral count to equal the session's,
                    // while fresh import takes the count from the file.
                    if (t0.nConnectedToCount != nConnectedToCount)
                    {
                        sRetText += "Number of Nodes to connect mentioned in the target node is not same as the one present in the Sigma Studio Session";
                        return sRetText;
                    }
                }
                else if (bFreshImport)
                {
                    t0.nConnectedToCount = nConnectedToCount;
                }

                // One pass runs per connected peripheral, and each pass ends at the element
                // carrying the file name, so every peripheral section must close with it. The
                // nConnectedTo array itself is sized outside this method.
                for (int idx = 0; idx < t0.nConnectedToCount; idx++)
                {
                    // The flag is reset before reading, so only a true I2C or SPI attribute sets
                    // it; the false branches OR in zero and leave the reset value.
                    t0.nConnectedTo[idx].bI2CInterfaceInUse = 0;
                    while (xmlReader.Read())
                    {
                        if (xmlReader.Name == XML_STANDARD_NODE_TYPE_REF || xmlReader.Name == XML_TARGET_NODE_TYPE_REF)
                        {
                            if (xmlReader.NodeType == XmlNodeType.Element)
                            {
                                if ((ns100Value = xmlReader.GetAttribute(USE_I2C_ATTRIB)) != null)
                                {
                                    if (ns100Value == XML_TRUE)
                                    {
                                        t0.nConnectedTo[idx].bI2CInterfaceInUse = 0x01;
                                        // I2C and SPI set the same in-use flag, and
                                        // ePeriDevInterface records which one was chosen. If both
                                        // are true, whichever comes later in the file decides the
                                        // interface.
                                        t0.nConnectedTo[idx].ePeriDevInterface = RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C;
                                    }
                                    else
                                    {
                                        t0.nConnectedTo[idx].bI2CInterfaceInUse |= 0x00;
                                    }
                                }
                                else if ((ns100Value = xmlReader.GetAttribute(I2C_ADDR_ATTRIB)) != null)
                                {
                                    t0.nConnectedTo[idx].nI2CAddress = UInt16.Parse(ns100Value.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                                }
                                else if ((ns100Value = xmlReader.GetAttribute(USE_SPI_ATTRIB)) != null)
                                {
                                    if (ns100Value == XML_TRUE)
                                    {
                                        t0.nConnectedTo[idx].bI2CInterfaceInUse = 0x01;
                                        t0.nConnectedTo[idx].ePeriDevInterface = RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI;
                                    }
                                    else
                                    {
                                        t0.nConnectedTo[idx].bI2CInterfaceInUse |= 0x00;
                                    }
                                }
                                else if ((ns100Value = xmlReader.GetAttribute(CSB_ADDR_ATTRIB)) != null)
                                {
                                    // The chip-select address is stored in the same nI2CAddress
                                    // field as the I2C address, so the later of the two in the
                                    // file is kept.
                                    t0.nConnectedTo[idx].nI2CAddress = UInt16.Parse(ns100Value.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                                }
                                else if ((ns100Value = xmlReader.GetAttribute(DEV_TYPE_ATTRIB)) != null)
                                {
                                    // The type held before this element is kept so that update
                                    // mode can detect a change.
                                    byte nUninitialized = (byte)t0.nConnectedTo[idx].eDeviceType;
                                    if (ns100Value == HOST_PERI_DEV_TYPE)
                                    {
                                        t0.nConnectedTo[idx].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_HOST;
                                    }
                                    else if (ns100Value == SOURCE_PERI_DEV_TYPE)
                                    {
                                        t0.nConnectedTo[idx].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE;
                                    }
                                    else if (ns100Value == SINK_PERI_DEV_TYPE)
                                    {
                                        t0.nConnectedTo[idx].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SINK;
                                    }
                                    else if (ns100Value == SOURCESINK_PERI_DEV_TYPE)
                                    {
                                        t0.nConnectedTo[idx].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE_SINK;
                                    }
                                    else if (ns100Value == UNSUPPORTED_PERI_DEV_TYPE)
                                    {
                                        t0.nConnectedTo[idx].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_UNKNOWN;
                                    }
                                    else
                                    {
                                        // Any text that matches none of the constants above is
                                        // taken as a generic I2C device.
                                        t0.nConnectedTo[idx].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_GENERIC_I2C_DEVICE;
                                    }
                                    if (bFreshImport == false)
                                    {
                                        // A changed type in update mode appends a message but does
                                        // not stop the loop, and the new type stays in t0. The
                                        // import runs on and returns the non-empty text, for
                                        // example "Peripheral type, 'X' can not be changed after
                                        // import. This change is required at instance, #1. ".
                                        if (nUninitialized != (byte)t0.nConnectedTo[idx].eDeviceType)
                                        {
                                            sRetText += "Peripheral type, '" + ns100Value + "' can not be changed after import";
                                            sRetText += ". This change is required at instance, #" + idx + ". ";
                                        }
                                    }
                                }
                                else if ((ns100Value = xmlReader.GetAttribute(TX0_PIN_ATTRIB)) != null)
                                {
                                    if (ns100Value == XML_TRUE)
                                    {
                                        // Each pin-use flag is 1 only when its text equals
                                        // XML_TRUE, and 0 otherwise.
                                        t0.nConnectedTo[idx].bTx0PinInUse = 0x01;
                                    }
                                    else
                                    {
                                        t0.nConnectedTo[idx].bTx0PinInUse = 0x00;
                                    }
                                }
                                else if ((ns100Value = xmlReader.GetAttribute(RX0_PIN_ATTRIB)) != null)
                                {
                                    if (ns100Value == XML_TRUE)
                                    {
                                        t0.nConnectedTo[idx].bRx0PinInUse = 0x01;
                                    }
                                    else
                                    {
                                        t0.nConnectedTo[idx].bRx0PinInUse = 0x00;
                                    }
                                }
                                else if ((ns100Value = xmlReader.GetAttribute(TX1_PIN_ATTRIB)) != null)
                                {
                                    if (ns100Value == XML_TRUE)
                                    {
                                        t0.nConnectedTo[idx].bTx1PinInUse = 0x01;
                                    }
                                    else
                                    {
                                        t0.nConnectedTo[idx].bTx1PinInUse = 0x00;
                                    }
                                }
                                else if ((ns100Value = xmlReader.GetAttribute(RX1_PIN_ATTRIB)) != null)
                                {
                                    if (ns100Value == XML_TRUE)
                                    {
                                        t0.nConnectedTo[idx].bRx1PinInUse = 0x01;
                                    }
                                    else
                                    {
                                        t0.nConnectedTo[idx].bRx1PinInUse = 0x00;
                                    }
                                }
                                else if ((ns100Value = xmlReader.GetAttribute(NUM_TX0_ATTRIB)) != null)
                                {
                                    // Channel counts are hex digits after the two-character
                                    // prefix, so "0x02" gives two channels.
                                    t0.nConnectedTo[idx].nNumLocalTx0Chnls = UInt16.Parse(ns100Value.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                                }
                                else if ((ns100Value = xmlReader.GetAttribute(NUM_RX0_ATTRIB)) != null)
                                {
                                    t0.nConnectedTo[idx].nNumLocalRx0Chnls = UInt16.Parse(ns100Value.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                                }
                                else if ((ns100Value = xmlReader.GetAttribute(NUM_TX1_ATTRIB)) != null)
                                {
                                    t0.nConnectedTo[idx].nNumLocalTx1Chnls = UInt16.Parse(ns100Value.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                                }
                                else if ((ns100Value = xmlReader.GetAttribute(NUM_RX1_ATTRIB)) != null)
                                {
                                    t0.nConnectedTo[idx].nNumLocalRx1Chnls = UInt16.Parse(ns100Value.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                                }
                                else if ((ns100Value = xmlReader.GetAttribute(PROG_ATTRIB)) != null)
                                {
                                    // The programming-during-discovery flag is read only on fresh
                                    // import; update mode keeps the session's value.
                                    if (bFreshImport)
                                    {
                                        if (ns100Value == XML_TRUE)
                                        {
                                            t0.nConnectedTo[idx].bProgDuringDiscovery = true;
                                        }
                                        else
                                        {
                                            t0.nConnectedTo[idx].bProgDuringDiscovery = false;
                                        }
                                    }
                                }
                                else if ((ns100Value = xmlReader.GetAttribute(FILE_NAME_ATTRIB)) != null)
                                {
                                    t0.nConnectedTo[idx].sProgrammingFile = ns100Value;
                                    // The file name is the last attribute of a peripheral section,
                                    // so this break moves on to the next peripheral.
                                    break;
                                }
                                else
                                {
                                    // As in the previous loop, an element carrying no recognized
                                    // attribute ends the import with this text.
                                    sRetText += "Target Properties Node is not proper";
                                    return sRetText;
                                }
                            }
                        }
                    }
                }

                if (bFreshImport == false)
                {
                    // In update mode the target object is put back at the index where it was
                    // found. Then every target-properties object in the graph has its imported
                    // data pushed to its peripherals.
                    A2BGraph.RemoveAt(TargetPropIndex);
                    A2BGraph.Insert(TargetPropIndex, t0);
                    if (bFreshImport == false)
                    {
                        for (int i = 0; i < A2BGraph.Count; i++)
                        {
                            if (A2BGraph[i] is ADI_A2B_TARGET_PROPERTIES)
                            {
                                AD2410.UpdateImportedDataToTPPeripherals((ADI_A2B_TARGET_PROPERTIES)A2BGraph[i]);
                            }
                        }
                    }
                }
                else if (bFreshImport)
                {
                    // In fresh mode the target goes to index 0, ahead of the master inserted
                    // earlier. Starting from an empty graph with one master and two slaves, the
                    // final order is target, master, slave 0, slave 1.
                    A2BGraph.Insert(0, t0);
                }

                // Now import the STREAM control.
                ImportStreamConfigFile(xmlFilename, ref StreamList, A2BGraph, false, true);
            }
            catch (Exception shot)
            {
                // Any other exception, such as a parse error, a missing attribute or malformed
                // XML, shows its full text and returns whatever error text had built up.
                SigmaMessageBox.Show(shot.ToString());
                return sRetText;
            }
            finally
            {
                // The finally block closes the reader on every exit inside the try, including each
                // early return with an error message.
                if (xmlReader != null) xmlReader.Close();
            }
            // An empty result means the import completed; in update mode the text may still hold
            // peripheral-type messages even though the graph was updated.
            return sRetText;
        }
    }
}
