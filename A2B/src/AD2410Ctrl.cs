/*
 * Configures and downloads an A2B network held in the graph node lists. It recomputes master and
 * slave response cycles and refreshes the master and slave cells' bandwidth and pin slot display.
 * It also runs the I2C write sequence that assigns addresses through a source node, and packs
 * 16-bit register data into 32-bit words. The download splits A2BGraphNodes into per-master lists
 * (optional target properties, the master, then its slaves), hands each list to a2b_download_graph
 * and then reads discovery status. Throughout, bLogCommand decides whether a Package is written to
 * hardware with Write or only recorded in commandInfo.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Analog.BaseLib.Channel;
using Analog.BaseLib.IC;
using Analog.BaseLib.Algorithm;
using System.Drawing.Design;
using Analog.SStudioScripting;
using Analog.Logging;
using ADICtrls;
using A2B.NodeProperties;
using static Communications.ROMGenerate;

namespace A2B
{
    public partial class AD2410 : BaseIC, IProgramableIC, IA2BScripted
    {
        /// <summary>
        /// Recomputes response cycles for the first master node found in A2BGraphNodes; the break
        /// after it means later masters in the list are not touched.
        /// </summary>
        void ApplyRespCycleToAllNode()
        {
            for (int i = 0; i < A2BGraphNodes.Count; i++)
            {
                if (A2BGraphNodes[i] is ADI_A2B_NODE)
                {
                    ADI_A2B_NODE node = ((ADI_A2B_NODE)(A2BGraphNodes[i]));
                    if (node.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                    {
                        if (node.bAutoCalcMasterRespcycs)
                        {
                            // AD241x-series masters use their own calculation; every other
                            // generation goes through the 242x routine with the conservative
                            // setting from BwCalcParameters.
                            if (node.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES)
                                GraphUtility.AutoCalcMasterRespCycs_241x(node);
                            else
                            {
                                GraphUtility.AutoCalcMasterRespCycs_242x(node, BwCalcParameters.ConservativeRespcyc);
                            }

                        }
                        // Slave response cycles are recalculated only when the master's
                        // bUpdateRespCycs flag is set, and always after any master calculation
                        // above.
                        if (node.bUpdateRespCycs)
                            GraphUtility.AutoCalculateSlaveRespCycs(node);
                        break;
                    }
                }
            }
        }

        #region Check If a2b Network using only 8950 client
        /// <summary>
        /// Scans the shared ADI_A2B_SharedObjects.A2BGraph rather than A2BGraphNodes and returns
        /// true at the first node whose generation is not the AD241x series; an empty graph or an
        /// all-241x graph gives false.
        /// </summary>
        private bool CheckForNetworkSlotEnhance()
        {
            for (int i = 0; i < ADI_A2B_SharedObjects.A2BGraph.Count; i++)
            {
                if (ADI_A2B_SharedObjects.A2BGraph[i] is ADI_A2B_NODE)
                {
                    ADI_A2B_NODE tNode = ((ADI_A2B_NODE)(ADI_A2B_SharedObjects.A2BGraph[i]));

                    if (CheckPartTypeForSlotEnhance(tNode.eGen))
                        return true;
                }
            }

            return false;
        }
        private bool CheckPartTypeForSlotEnhance(RALDAREN_A2B_PRODUCT_GEN eGen)
        {

            if (eGen != RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES)
            {
                return true;
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Walks the list from the end and casts every element to BaseAlgorithm, so any other
        /// element type throws; only the listed master, slave and peripheral algorithm types get
        /// their image and slot info refreshed.
        /// </summary>
        public void UpdateVisilbeCellProperties(ArrayList graphNodes)
        {
            for (int i = graphNodes.Count - 1; i >= 0; i--)
            {
                BaseAlgorithm node = ((BaseAlgorithm)graphNodes[i]);
                if ((node is a2b_mnode_basealgo) || (node is a2b_snode_basealgo) || (node is a2b_pdnode_ss_algo) || (node is a2b_pdnode_src_algo) || (node is a2b_pdnode_snk_algo) || (node is a2b_pdnode_ahost_algo) || (node is a2b_pdnode_i2c_algo))
                {
                    node.Cell.UpDateImage();
                    UpdateSlotInfoOnA2BPin(node);
                }
            }
        }
        /// <summary>
        /// Bandwidth is computed before the pin slot info is updated. An exception from the pin
        /// update is swallowed, leaving the computed bandwidth in place and letting the caller's
        /// loop go on, while one from CalcBandwidth still propagates.
        /// </summary>
        private void UpdateSlotInfoOnA2BPin(BaseAlgorithm oNode)
        {
            if (oNode.Cell is a2b_master_cell)
            {
                ((a2b_master_cell)oNode.Cell).CalcBandwidth();
                try
                {
                    ((a2b_master_cell)oNode.Cell).UpdateA2BPinWithSlotInfo();
                }
                catch
                {
                }
            }
            if (oNode.Cell is a2b_slave_cell)
            {
                ((a2b_slave_cell)oNode.Cell).CalcBandwidth();
                try
                {
                    ((a2b_slave_cell)oNode.Cell).UpdateA2BPinWithSlotInfo();
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Runs the address-assignment sequence for a node whose master sits behind a source node,
        /// and returns the source node's bus I2C address. When there is no source node it returns
        /// the node's own bus address without writing anything. A type other than master or slave
        /// returns 0. pNode is dereferenced before any check, so it must be non-null.
        /// </summary>
        public ushort SetSlaveAddressForDiscovery(ref ADI_A2B_NODE pNode, ArrayList aA2BGraph, AD2410 tAD2410)
        {
            // One Package is reused for all three writes; each step overwrites its device address,
            // register, value and name.
            Analog.BaseLib.IC.Package pckt = new Analog.BaseLib.IC.Package(this, tAD2410, null);
            ADI_A2B_NODE pPreNode = null;
            ushort nSlaveI2CAddress = 0;
            ushort nSrcSlaveI2CAddress = 0;
            ushort nSrcBusI2CAddress = 0;

            string nodeName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            string slaveName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
            bool isRepeater = false;
            if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
            {
                // A slave's master is found by keeping only the upper byte of its ID, e.g. slave
                // 0x0103 looks up master 0x0100.
                int index = GraphUtility.raldaren_a2b_getMasterNodeIndex(aA2BGraph, (ushort)(pNode.nID & 0xFF00));
                var srcNode = ((ADI_A2B_NODE)aA2BGraph[index]);
                // A source ID of 0xFF marks a master with no source node, so the node's own
                // addresses are used and no writes follow.
                if (srcNode.nA2BSrcNodeID == 0xFF)
                {
                    nSlaveI2CAddress = pNode.oProperties.nMasterI2CAddress;
                    nSrcSlaveI2CAddress = pNode.oProperties.nBusI2CAddress;
                    pPreNode = pNode;
                }
                else
                {
                    // The master's source node is a slave elsewhere in the graph; its master I2C
                    // address is used for the first and third writes, and its bus I2C address for
                    // the second.
                    var srcIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(aA2BGraph, srcNode.nA2BSrcNodeID);
                    pPreNode = (ADI_A2B_NODE)aA2BGraph[srcIndex];
                    nSlaveI2CAddress = pPreNode.oProperties.nMasterI2CAddress;
                    nSrcSlaveI2CAddress = pPreNode.oProperties.nBusI2CAddress;
                    nSrcBusI2CAddress = pNode.oProperties.nBusI2CAddress;
                    isRepeater = true;
                }
            }
            else if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                if (pNode.nA2BSrcNodeID == 0xFF)
                {
                    nSlaveI2CAddress = pNode.oProperties.nMasterI2CAddress;
                    nSrcSlaveI2CAddress = pNode.oProperties.nBusI2CAddress;
                    pPreNode = pNode;
                }
                else
                {
                    var srcIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(aA2BGraph, pNode.nA2BSrcNodeID);
                    pPreNode = (ADI_A2B_NODE)aA2BGraph[srcIndex];
                    nSlaveI2CAddress = pPreNode.oProperties.nMasterI2CAddress;
                    nSrcSlaveI2CAddress = pPreNode.oProperties.nBusI2CAddress;
                    nSrcBusI2CAddress = pNode.oProperties.nBusI2CAddress;
                    isRepeater = true;
                }
            }

            // The sequence has three steps: write the source node's ID low byte to register 1 at
            // its master I2C address, write this node's bus address to register 0 at the source's
            // bus address, then write register 1 again with 0x20 ORed in. For source ID 0x0102 the
            // first write sends 0x02 and the third sends 0x22.
            if (isRepeater)
            {
                pckt.RegisterByteLength = 1;
                pckt.values = new byte[1];
                // The 7-bit I2C address is shifted into the 8-bit device address form, e.g. 0x68
                // becomes 0xD0.
                pckt.deviceAddress = nSlaveI2CAddress << 1;
                pckt.values[0] = (byte)(pPreNode.nID & 0xFF);
                pckt.address = 1;
                pckt.parameterName = $"Assign node address for {nodeName}";
                pckt.mode = 0;
                // In hardware mode a failed write ends the sequence early with the source bus
                // address. In logging mode the command is recorded under a fixed parameter name
                // and the sequence always continues.
                if (!bLogCommand)
                {
                    if (!Write(pckt))
                    {
                        return nSrcSlaveI2CAddress;
                    }
                }
                else
                {
                    pckt.parameterName = "ASSIGN (Module Slave Address)";
                    commandInfo.AddCommand("Write", pckt, 1, nodeName, currentInterface);
                }
                pckt.deviceAddress = nSrcSlaveI2CAddress << 1;
                pckt.values[0] = (byte)nSrcBusI2CAddress;
                pckt.address = 0;
                pckt.parameterName = $"Assign Master's Address to {slaveName}";
                pckt.mode = 0;
                if (!bLogCommand)
                {
                    if (!Write(pckt))
                    {
                        return nSrcSlaveI2CAddress;
                    }
                }
                else
                {
                    pckt.parameterName = "ASSIGN (Master I2C Address)";
                    commandInfo.AddCommand("Write", pckt, 1, slaveName, currentInterface);
                }
                pckt.deviceAddress = nSlaveI2CAddress << 1;
                pckt.values[0] = (byte)(pPreNode.nID | 0x20);
                pckt.address = 1;
                pckt.parameterName = $"Last node marking for {nodeName}";
                pckt.mode = 0;
                if (!bLogCommand)
                {
                    // The result of the final write is ignored, so the function returns normally
                    // even if it fails.
                    if (!Write(pckt)) { }
                }
                else
                {
                    pckt.parameterName = "ASSIGN (Module Slave Address)";
                    commandInfo.AddCommand("Write", pckt, 1, nodeName, currentInterface);
                }
                nSlaveI2CAddress = nSrcSlaveI2CAddress;
            }
            return nSrcSlaveI2CAddress;
        }
        /// <summary>
        /// Uses the same three-write sequence as SetSlaveAddressForDiscovery, except that the
        /// second write carries this node's master I2C address instead of its bus address. The
        /// return value is the node's own master I2C address when there is no source node. After a
        /// complete sequence it is the source node's bus address, and after a failed write it is
        /// also the source bus address.
        /// </summary>
        public ushort SetMasterAddressForDiscovery(ref ADI_A2B_NODE pNode, ArrayList aA2BGraph, AD2410 tAD2410)
        {
            ADI_A2B_NODE pPreNode = null;
            ushort nSlaveI2CAddress = 0;
            ushort nSrcSlaveI2CAddress = 0;
            ushort nSrcBusI2CAddress = 0;

            string nodeName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            string slaveName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
            bool isRepeater = false;
            if (pNode != null)
            {
                if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                {
                    // A master without a source node leaves nSrcSlaveI2CAddress at 0, but that
                    // value is not returned on this path.
                    if (pNode.nA2BSrcNodeID == 0xFF)
                    {
                        nSlaveI2CAddress = pNode.oProperties.nMasterI2CAddress;
                        pPreNode = pNode;
                    }
                    else
                    {
                        var srcIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(aA2BGraph, pNode.nA2BSrcNodeID);
                        pPreNode = (ADI_A2B_NODE)aA2BGraph[srcIndex];
                        nSlaveI2CAddress = pPreNode.oProperties.nMasterI2CAddress;
                        nSrcSlaveI2CAddress = pPreNode.oProperties.nBusI2CAddress;
                        // The value sent in the second write is this master's own master I2C
                        // address, read from the node being assigned rather than the source node.
                        nSrcBusI2CAddress = pNode.oProperties.nMasterI2CAddress;
                        isRepeater = true;
                    }
                }
                else if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                {
                    // As above, masking the ID with 0xFF00 selects the owning master, whose source
                    // ID decides whether the writes are needed.
                    int index = GraphUtility.raldaren_a2b_getMasterNodeIndex(aA2BGraph, (ushort)(pNode.nID & 0xFF00));
                    var srcNode = ((ADI_A2B_NODE)aA2BGraph[index]);
                    if (srcNode.nA2BSrcNodeID == 0xFF)
                    {
                        nSlaveI2CAddress = pNode.oProperties.nMasterI2CAddress;
                        nSrcSlaveI2CAddress = pNode.oProperties.nBusI2CAddress;
                        pPreNode = pNode;
                    }
                    else
                    {
                        var srcIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(aA2BGraph, srcNode.nA2BSrcNodeID);
                        pPreNode = (ADI_A2B_NODE)aA2BGraph[srcIndex];
                        nSlaveI2CAddress = pPreNode.oProperties.nMasterI2CAddress;
                        nSrcSlaveI2CAddress = pPreNode.oProperties.nBusI2CAddress;
                        nSrcBusI2CAddress = pNode.oProperties.nMasterI2CAddress;
                        isRepeater = true;
                    }
                }
                if (isRepeater)
                {
                    Analog.BaseLib.IC.Package pckt = new Analog.BaseLib.IC.Package(this, tAD2410, null);
                    pckt.RegisterByteLength = 1;
                    pckt.values = new byte[1];
                    pckt.deviceAddress = nSlaveI2CAddress << 1;
                    pckt.values[0] = (byte)(pPreNode.nID & 0xFF);
                    pckt.address = 1;
                    pckt.parameterName = $"Assign node address for {nodeName}";
                    pckt.mode = 0;
                    if (!bLogCommand)
                    {
                        if (!Write(pckt))
                        {
                            return nSrcSlaveI2CAddress;
                        }
                    }
                    else
                    {
                        pckt.parameterName = "ASSIGN (Module Slave Address)";
                        commandInfo.AddCommand("Write", pckt, 1, nodeName, currentInterface);
                    }
                    pckt.deviceAddress = nSrcSlaveI2CAddress << 1;
                    pckt.values[0] = (byte)nSrcBusI2CAddress;
                    pckt.address = 0;
                    pckt.parameterName = $"Assign Master's Address to {slaveName}";
                    pckt.mode = 0;
                    if (!bLogCommand)
                    {
                        if (!Write(pckt))
                        {
                            return nSrcSlaveI2CAddress;
                        }
                    }
                    else
                    {
                        pckt.parameterName = "ASSIGN (Master I2C Address)";
                        commandInfo.AddCommand("Write", pckt, 1, slaveName, currentInterface);
                    }
                    pckt.deviceAddress = nSlaveI2CAddress << 1;
                    pckt.values[0] = (byte)(pPreNode.nID | 0x20);
                    pckt.address = 1;
                    pckt.parameterName = $"Last node marking for {nodeName}";
                    pckt.mode = 0;
                    if (!bLogCommand)
                    {
                        if (!Write(pckt)) { }
                    }
                    else
                    {
                        pckt.parameterName = "ASSIGN (Module Slave Address)";
                        commandInfo.AddCommand("Write", pckt, 1, nodeName, currentInterface);
                    }
                    // After a completed sequence the returned address switches to the source
                    // node's bus address, the same value this path returns on a failed write.
                    nSlaveI2CAddress = nSrcSlaveI2CAddress;
                }
            }
            return nSlaveI2CAddress;
        }
        /// <summary>
        /// Clears the assignment made by the discovery sequence. When the node's master has a
        /// source node, 0 is written to register 1 at the source node's master I2C address.
        /// Otherwise nothing is sent, and the write result is not checked.
        /// </summary>
        public void resetAddressing(ref ADI_A2B_NODE pNode, ArrayList aA2BGraph, AD2410 tAD2410)
        {
            Analog.BaseLib.IC.Package pckt = new Analog.BaseLib.IC.Package(this, tAD2410, null);
            ushort nSlaveI2CAddress = 0;
            string nodeName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            bool isRepeater = false;
            if (pNode != null)
            {
                if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                {
                    if (pNode.nA2BSrcNodeID == 0xFF)
                    {
                        nSlaveI2CAddress = pNode.oProperties.nMasterI2CAddress;
                    }
                    else
                    {
                        var srcIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(aA2BGraph, pNode.nA2BSrcNodeID);
                        var pPreNode = (ADI_A2B_NODE)aA2BGraph[srcIndex];
                        nSlaveI2CAddress = pPreNode.oProperties.nMasterI2CAddress;
                        isRepeater = true;
                    }
                }
                else if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                {
                    // Slaves resolve their source node through their master, found by masking the
                    // ID to its upper byte.
                    int index = GraphUtility.raldaren_a2b_getMasterNodeIndex(aA2BGraph, (ushort)(pNode.nID & 0xFF00));
                    var srcNode = ((ADI_A2B_NODE)aA2BGraph[index]);
                    if (srcNode.nA2BSrcNodeID == 0xFF)
                    {
                        nSlaveI2CAddress = pNode.oProperties.nMasterI2CAddress;
                    }
                    else
                    {
                        var srcIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(aA2BGraph, srcNode.nA2BSrcNodeID);
                        var pPreNode = (ADI_A2B_NODE)aA2BGraph[srcIndex];
                        nSlaveI2CAddress = pPreNode.oProperties.nMasterI2CAddress;
                        isRepeater = true;
                    }
                }
                if (isRepeater)
                {
                    pckt.RegisterByteLength = 1;
                    pckt.values = new byte[1];
                    pckt.deviceAddress = nSlaveI2CAddress << 1;
                    pckt.values[0] = 0;
                    pckt.address = 1;
                    pckt.parameterName = $"Assign node address for {nodeName}";
                    pckt.mode = 0;
                    if (!bLogCommand)
                    {
                        Write(pckt);
                    }
                    else
                    {
                        pckt.parameterName = "ASSIGN (Module Slave Address)";
                        commandInfo.AddCommand("Write", pckt, 1, nodeName, currentInterface);
                    }

                }
            }
        }
        /// <summary>
        /// Packs pairs of 16-bit entries into 32-bit words starting at reg32Buffer[nStartIndex],
        /// first entry as the low half and second as the high half; e.g. {0x1234, 0xABCD} becomes
        /// 0xABCD1234. nDataPackSize counts 16-bit entries, so each word consumes two.
        /// </summary>
        private void PackGraphDatainBuffer(UInt32[] reg32Buffer, uint nReg32BuffSize, UInt16[] reg16Buffer, uint nStartIndex, UInt32 nDataPackSize)
        {
            UInt32 j, i;
            UInt16 lsb = 0x0;
            UInt16 msb = 0x0;

            for (i = 0, j = nStartIndex; i < nDataPackSize; i += 2, j++)
            {
                lsb = (UInt16)(reg16Buffer[i] & 0xFFFF);
                msb = (UInt16)(reg16Buffer[i + 1] & 0xFFFF);
                reg32Buffer[j] = ((UInt32)msb << 16) | lsb;
                if (j >= nReg32BuffSize)
                    break;
            }
        }

        /// <summary>
        /// Downloads the graph one master at a time and returns the status of the last download
        /// attempted, or false if no master was reached.
        /// </summary>
        bool ad_a2b_graph_download(bool DisplayLineDiagMsg)
        {
            ADI_A2B_NODE pNode;
            bool bstatus = false;
            System.Collections.ArrayList pPreAddrArray = null;
            ADI_A2B_TARGET_PROPERTIES pTargetProperties = null;
            bOneTimeInitFlag = true;
            int arrSize = A2BGraphNodes.Count;
            // The node limit comes from the last ADI_A2B_NODE in the list, since each one
            // overwrites it: 17 when that node reports IsDemeter, otherwise 11.
            int numNodes = 11;
            for (int preAddrIndex = 0; preAddrIndex < arrSize; preAddrIndex++)
            {
                if (A2BGraphNodes[preAddrIndex] is ADI_A2B_NODE)
                {
                    pNode = (ADI_A2B_NODE)A2BGraphNodes[preAddrIndex];
                    if (pNode.IsDemeter() == true)
                        numNodes = 17;
                    else
                        numNodes = 11;
                }
            }
            // Entries beyond the first are compared with the limit. With 14 entries and a limit of
            // 11, 13 > 11 gives a warning quoting 10 nodes, and arrSize is set to 11 whatever the
            // limit was.
            if ((arrSize - 1  ) > numNodes)
            {
                SigmaMessageBox.Show("Not possible to process " + (numNodes - 1).ToString() + " Nodes in ADDR/RESPCYC Download ", "Node Count Exceeded",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                arrSize = 11;

            }
            // Target properties are captured only when reached, so they are prepended to a
            // master's list only if they come before that master in A2BGraphNodes.
            for (int preAddrIndex = 0; preAddrIndex < arrSize; preAddrIndex++)
            {
                if (A2BGraphNodes[preAddrIndex] is ADI_A2B_NODE)
                {
                    pNode = (ADI_A2B_NODE)A2BGraphNodes[preAddrIndex];
                    if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                    {
                        // These fields hold the addresses of the master currently being downloaded
                        // and are overwritten for each master.
                        nA2BMasterI2CAddress = pNode.oProperties.nMasterI2CAddress;
                        nA2BBusI2CAddress = pNode.oProperties.nBusI2CAddress;
                        pPreAddrArray = new System.Collections.ArrayList();
                        pPreAddrArray.Add(pNode);
                        int nSlaveCount = pNode.nNumSlaveNodesContdToMaster;
                        // At most 16 slaves are gathered per master, even if more are reported
                        // connected.
                        if (pNode.nNumSlaveNodesContdToMaster > 16)
                            nSlaveCount = 16;
                        for (ushort nSlaveCounter = 0; nSlaveCounter < nSlaveCount; nSlaveCounter++)
                        {
                            // Slave IDs follow the master ID in sequence, e.g. master 0x0100 with
                            // 3 slaves gives 0x0100, 0x0101 and 0x0102, each looked up by ID in
                            // A2BGraphNodes.
                            UInt16 nSlaveNodeID = (UInt16)(pNode.nID + nSlaveCounter);
                            ADI_A2B_NODE pSlaveNode;
                            byte byIndex = (byte)GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes, nSlaveNodeID);
                            pSlaveNode = (ADI_A2B_NODE)A2BGraphNodes[byIndex];
                            pPreAddrArray.Add(pSlaveNode);
                        }
                        if (pTargetProperties != null)
                            pPreAddrArray.Insert(0, pTargetProperties);

                        // The assembled list (optional target properties, master, slaves) is
                        // downloaded together with the shared CP register graph.
                        bstatus = a2b_download_graph(pPreAddrArray, ADI_A2B_SharedObjects.CPRegGraph);
                        // With the stack on the PC (PC_UNIFIED), discovery status is read for the
                        // whole graph, and only the first master is downloaded.
                        if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED)
                        {
                            ReadDiscoveryStatus(A2BGraphNodes, DisplayLineDiagMsg);
                            break;
                        }
                        else
                        {
                            // On other processors the first failed master download stops the loop;
                            // a success reads discovery status only for that master's list.
                            if (!bstatus)
                                break;
                            else
                                ReadDiscoveryStatus(pPreAddrArray, DisplayLineDiagMsg);
                        }
                    }
                }
                else if (A2BGraphNodes[preAddrIndex] is ADI_A2B_TARGET_PROPERTIES)
                {
                    pTargetProperties = ((ADI_A2B_TARGET_PROPERTIES)A2BGraphNodes[preAddrIndex]);
                }
            }
            // bstatus reflects only the final a2b_download_graph call, not the discovery reads.
            return bstatus;
        }
    }
}
