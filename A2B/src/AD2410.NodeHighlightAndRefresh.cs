/*
 * Replays a node's register configuration file as timed delays and single-byte register writes. It
 * also reacts to bus discovery by finding graph nodes by type and node ID, marking them active and
 * calling per-node hooks. After each discovery it compares the new slave UID list with a stored
 * copy to record added and removed slave addresses, then renumbers the UIDs. The rest recolors
 * master, slave and peripheral blocks for discovered, faulty or configured state, resets
 * line-fault records, reads bus addresses for the legacy stack, and reports slave ID-register
 * mismatches. Most methods share the static ADI_A2B_SharedObjects and
 * ADI_A2B_AUDIO_ROUTING_TABLE_PROP state and the algorithmarrayCopy list of diagram blocks.
 */
using Analog.BaseLib.IC;
using Analog.BaseLib.Algorithm;
using Analog.BaseLib.Channel;
using Analog.Logging;
using ADICtrls;
using System.Collections;
using System;
using System.Threading;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win;
using System.Collections.Generic;
using A2B;
using A2B.NodeProperties;
using Northwoods.Go;
using Communications;
using Analog.SStudioScripting;

namespace A2B
{
    public partial class AD2410 : BaseIC, IProgramableIC, IA2BScripted
    {
        /// <summary>
        /// Reads the configuration file for one node and replays its DELAY and WRITE commands in
        /// file order. Masters use their own I2C address, and slaves get one from slaveWritePrep;
        /// a slave whose preparation fails gets no write and false is returned. Otherwise the
        /// return value reflects the last write attempted, or the ReadConfigFile result when there
        /// are no writes.
        /// </summary>
        private bool ProgramA2BRegistersFromFile(string sProgrmgFileName, ADI_A2B_NODE nNode)                // Read contents of file into Commands and Filvals data structures.
        {
            // Starts as true and is later overwritten by slave preparation, by the file read and
            // then by each attempted write.
            bool retval = true;
            ROMGenerate ocRomWriterDataHolder = new ROMGenerate();
            UInt32 nMasterI2CAddress = 0x00;

            // A master writes with the I2C address stored in its own properties. Any other node
            // type takes the address returned by slaveWritePrep.
            if (nNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                nMasterI2CAddress = ((ADI_A2B_NODE)nNode).oProperties.nMasterI2CAddress;
            }
            else
            {
                // slaveWritePrep reports failure through the ref flag. A false value returns at
                // once, before the file is read.
                nMasterI2CAddress = slaveWritePrep(nNode, ref retval);
                if (retval == false)
                    return retval;
            }
            // If no single-byte WRITE follows, this ReadConfigFile result is the method's return
            // value. The command loop below still walks whatever Filvals holds.
            retval = ReadConfigFile(sProgrmgFileName, nMasterI2CAddress, nNode.NodeName, this.a2bInterface, ref ocRomWriterDataHolder);

            foreach (ROMGenerate.ROMInfo ocRomInfo in ocRomWriterDataHolder.Filvals)
            {
                foreach (ROMGenerate.ROMInfo.CommandInfo cnfg in ocRomInfo.Commands)
                {
                    string[] tempSPORTdata = new string[0];
                    // Data is split on spaces and commas, and empty entries are dropped, so "1A,
                    // 02" gives the tokens "1A" and "02".
                    tempSPORTdata = cnfg.Data.Split(new char[2] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
                    byte senddata = 0;

                    // Only one-byte commands have their data parsed. Only the first token is used,
                    // as hex, so "1A" gives 26. Wider commands leave senddata at 0.
                    if (cnfg.DataWidth == 1)
                    {
                        senddata = Convert.ToByte(tempSPORTdata[0], 16);
                    }

                    switch (cnfg.Command)
                    {
                        // Every 'x' is removed before parsing, so "0x0A" becomes "00A" and parses
                        // as hex 10.
                        case "DELAY":
                            // Only perform the commanded delay if the delay value is > 0.
                            string cmdText = cnfg.Data.Replace("x", "");
                            // A delay value that fails to parse is caught by the empty catch, and
                            // the command is skipped without changing retval.
                            try
                            {
                                Int32 delayValue = Convert.ToInt32(cmdText, 16);

                                if (delayValue > 0)
                                {
                                    // Thread.Sleep takes milliseconds and blocks the calling
                                    // thread. Only after the wait is the delay passed to Write as
                                    // a PackDelay carrying the parameter name and value.
                                    System.Threading.Thread.Sleep( delayValue );
                                    PackDelay temp = new PackDelay( this, this, cnfg.ParamName, delayValue );
                                    Write( temp );

                                }
                            }
                            catch { }
                            break;
                        case "WRITE":
                            // Only single-byte writes go to the bus. A WRITE with any other
                            // DataWidth does nothing.
                            if (cnfg.DataWidth == 1)
                            {
                                try
                                {
                                    // Each write's result replaces retval, so the returned value
                                    // belongs to the last write, not to all of them. An exception
                                    // only leaves the switch: retval keeps its previous value and
                                    // the next command still runs.
                                    retval = this.A2BWrite(nNode, nMasterI2CAddress, (ushort)cnfg.Address, (byte)senddata);
                                }
                                catch { break; }
                            }
                            break;
                        // Any other command name is ignored.
                        default:
                            break;
                    }
                }
            }
            return retval;
        }
        /// <summary>
        /// Searches the shared graph for the first node of the given type whose low ID byte equals
        /// nNodeID. For example, nID 0x0103 matches nNodeID 3. That node is marked active and the
        /// pre-peripheral hook's result is returned. The search stops at the first match, and the
        /// method returns true when nothing matches.
        /// </summary>
        public bool AfterNodeDiscoveryBeforePeripheralConfigXML(RALDAREN_A2B_NODE_TYPE eNodeType, UInt32 nNodeID)
        {

            bool bRetVal = true;
            for (int iLoop = 0; iLoop < ADI_A2B_SharedObjects.A2BGraph.Count; iLoop++)
            {
                if (ADI_A2B_SharedObjects.A2BGraph[iLoop] is ADI_A2B_NODE)
                {
                    ADI_A2B_NODE tNode = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[iLoop];
                    if (tNode.eType == eNodeType && (tNode.nID & 0x00ff) == nNodeID)
                    {
                        tNode.bActive = 1;
                        bRetVal = AfterNodeDiscoveryBeforePeriConfig(tNode);
                        break;
                    }
                }
            }
            return bRetVal;
        }
        /// <summary>
        /// Uses the same type and low-byte test as the pre-peripheral variant but does not break.
        /// Every matching node is marked active and hooked, and the returned value comes from the
        /// last match, or is true when none match.
        /// </summary>
        public bool AfterNodeDiscoveryAfterPeripheralConfigXML(RALDAREN_A2B_NODE_TYPE eNodeType, UInt32 nNodeID)
        {
            bool bRetVal = true;
            for (int iLoop = 0; iLoop < ADI_A2B_SharedObjects.A2BGraph.Count; iLoop++)
            {
                if (ADI_A2B_SharedObjects.A2BGraph[iLoop] is ADI_A2B_NODE)
                {
                    ADI_A2B_NODE tNode = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[iLoop];
                    if (tNode.eType == eNodeType && (tNode.nID & 0x00ff) == nNodeID)
                    {
                        tNode.bActive = 1;
                        bRetVal = AfterNodeDiscoveryAfterPeriConfig(tNode);
                    }
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Calls AfterAllNodeDiscovery only for nodes in the given list whose bActive is exactly 1.
        /// Those calls' results are not kept; the return value comes only from
        /// AfterNetworkDiscoveryConfig on the whole list.
        /// </summary>
        public bool AfterNetworkDiscoveryXML(System.Collections.ArrayList A2BNetwrkNodes)
        {
            for (int iLoop = 0; iLoop < A2BNetwrkNodes.Count; iLoop++)
            {
                if (A2BNetwrkNodes[iLoop] is ADI_A2B_NODE)
                {
                    ADI_A2B_NODE pNode = (ADI_A2B_NODE)A2BNetwrkNodes[iLoop];
                    if (pNode.bActive == 1)
                    {
                        AfterAllNodeDiscovery(pNode);
                    }
                }
            }
            return AfterNetworkDiscoveryConfig(A2BNetwrkNodes);
        }

        // to create ArrayList to store Slave placeholders which are part of Master.nNodesDiscoveredPfr ***
        public void GetAddedorRemovedNodesList()
        {
            // Any exception in the whole method is swallowed by the outer empty catch, leaving the
            // stored lists as far as they got.
            try
            {
                ADI_A2B_NODE pNode;
                // The master index is looked up for ID 0. If that graph entry is not a node, the
                // method returns without touching any stored list.
                int nMasterIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(ADI_A2B_SharedObjects.A2BGraph, 0);
                if (ADI_A2B_SharedObjects.A2BGraph[nMasterIndex] is ADI_A2B_NODE)
                {
                    pNode = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[nMasterIndex];
                }
                else
                {
                    return;
                }
                int nNumSlaves = pNode.nNumSlaveNodesContdToMaster;
                int[] nSlaveNodes = new int[nNumSlaves];
                List<ushort> aSlaveUIDs = new List<ushort>();
                int h = 0;
                // Builds two parallel lists in discovery order: the slave low-byte addresses in
                // nSlaveNodes and their current UIDs in aSlaveUIDs. Position i in one matches
                // position i in the other.
                for (int iLoop = 0; iLoop < nNumSlaves; iLoop++)
                {
                    int nSlaveIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(ADI_A2B_SharedObjects.A2BGraph, (ushort)iLoop);
                    pNode = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[nSlaveIndex];
                    nSlaveNodes[iLoop] = (pNode.nID & 0x00ff); // Getting back all node address in the order in which slaves are discovered.
                    aSlaveUIDs.Add(pNode.nUID);
                }
                // The added and removed lists are created only when missing. They are not cleared
                // here, so entries accumulate across calls until something else resets them.
                if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesAdded == null)
                {
                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesAdded = new ArrayList();
                }
                if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesRemoved == null)
                {
                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesRemoved = new ArrayList();
                }
                // If the comparison throws, the catch below still stores a new baseline, so the
                // next discovery has something to compare against.
                try
                {
                    // This is to create arraylist of deleted and added nodes
                    //if Discovery button is pressed without deleting any slave nodes, then the added nodes will be those newly discoverd slaves(looping through entire newly discovered list)
                    //if slaves are deleted followed by discovery option hit, the for loop below will take care of adding new and deleting old/missing slaves in back up list
                    if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aSlaveNodesCpyArray != null) // if the discovery is done for second time or more (back up slave node address and UID is added in the below codeblock )
                    {
                        // b stays 0, so each pass compares the heads of the new and stored UID
                        // lists and then removes what it consumed. z counts consumed positions in
                        // nSlaveNodes (new addresses), and k counts consumed positions in
                        // aSlaveNodesCpyArray (stored addresses).
                        int c = ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nSlavesConnectedtoMaster;
                        int b = 0;
                        int z = 0; int k = 0;
                        // The walk ends as soon as either list is empty. The two blocks after the
                        // loop handle whatever is left.
                        while (aSlaveUIDs.Count != 0 && ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aSlaveCpyUIDArray.Count != 0)
                        {
                            if (aSlaveUIDs[b] != ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aSlaveCpyUIDArray[b])
                            {
                                // The new head appears later in the stored list, so the stored
                                // entries before it are removed nodes. For stored [A,B,C] and new
                                // [C], h is 2: A and B's addresses are recorded as removed (k goes
                                // to 2), and then C is matched and dropped from both lists (z=1,
                                // k=3).
                                if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aSlaveCpyUIDArray.Contains(aSlaveUIDs[b]))
                                {

                                    h = ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aSlaveCpyUIDArray.IndexOf(aSlaveUIDs[b]);
                                    for (int i = 0; i < (h - b); i++)
                                    {
                                        ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesRemoved.Add(ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aSlaveNodesCpyArray[k]);
                                        ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aSlaveCpyUIDArray.RemoveAt(b);
                                        k++;
                                    }
                                    z = z + 1;
                                    aSlaveUIDs.RemoveAt(b);
                                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aSlaveCpyUIDArray.RemoveAt(b);
                                    k++;
                                }
                                else
                                {
                                    // The new head is unknown, so new entries up to the stored
                                    // head are recorded as added. IndexOf returns -1 when the
                                    // stored head is absent from the new list; then the stored
                                    // head is recorded as removed and the new head as added.
                                    h = aSlaveUIDs.IndexOf(ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aSlaveCpyUIDArray[b]);
                                    // For stored [A] and new [X,A], h is 1: X's address is
                                    // recorded as added and X is dropped. Then A is dropped from
                                    // both lists, leaving z=2 and k=1.
                                    for (int i = 0; i < (h - b); i++)
                                    {
                                        ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesAdded.Add(nSlaveNodes[z]);
                                        z = z + 1;
                                        aSlaveUIDs.RemoveAt(b);
                                    }
                                    if (h < 0)
                                    {
                                        ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesRemoved.Add(ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aSlaveNodesCpyArray[k]);
                                        ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesAdded.Add(nSlaveNodes[z]);
                                    }
                                    k = k + 1;
                                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aSlaveCpyUIDArray.RemoveAt(b);
                                    aSlaveUIDs.RemoveAt(b);
                                    z = z + 1;
                                }
                            }
                            else
                            {
                                // Matching heads mean the same slave sits in the same place. Both
                                // heads are dropped and both position counters advance without
                                // recording anything.
                                ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aSlaveCpyUIDArray.RemoveAt(b);
                                aSlaveUIDs.RemoveAt(b);
                                z = z + 1;
                                k = k + 1;
                            }

                        }
                        // Stored UIDs left after the new list runs out are removed nodes. Their
                        // addresses are read from position k onward in the stored address array.
                        if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aSlaveCpyUIDArray.Count != 0)
                        {
                            for (int i = 0; i < ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aSlaveCpyUIDArray.Count; i++)
                            {
                                ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesRemoved.Add(ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aSlaveNodesCpyArray[k]);
                                k = k + 1;
                            }

                        }
                        // New UIDs left after the stored list runs out are added nodes. Their
                        // addresses are read from position z onward in nSlaveNodes.
                        if (aSlaveUIDs.Count != 0)
                        {
                            for (int i = 0; i < aSlaveUIDs.Count; i++)
                            {
                                ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesAdded.Add(nSlaveNodes[z]);
                                z = z + 1;
                            }
                        }
                    }

                    // Every slave's UID is renumbered in discovery order from 0x7001, so three
                    // slaves get 0x7001, 0x7002 and 0x7003. These become the stored UID list that
                    // the next call compares against.
                    ADI_A2B_SharedObjects.nUIDVal = 0x7001;//do this before doing below lines only every time discovery is done to reset the resetting of UIDs again and agsin(to make UIDs persistant acrooss every discovery)
                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aSlaveCpyUIDArray = new List<ushort>();
                    for (int k = 0; k < nNumSlaves; k++)
                    {
                        pNode = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[GraphUtility.raldaren_a2b_getSlaveNodeIndex(ADI_A2B_SharedObjects.A2BGraph, (ushort)k)];
                        pNode.nUID = ADI_A2B_SharedObjects.nUIDVal++;
                        ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aSlaveCpyUIDArray.Add(pNode.nUID);
                    }
                    // The slave count and this call's address array become the baseline for the
                    // next comparison.
                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nSlavesConnectedtoMaster = nNumSlaves;
                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aSlaveNodesCpyArray = nSlaveNodes;
                }
                catch
                {
                    //This is a new discovery again, no other changes are called, just reset the UIDs that are used as back up UIDs.
                    ADI_A2B_SharedObjects.nUIDVal = 0x7001;//do this before doing below lines only every time discovery is done to reset the resetting of UIDs again and agsin(to make UIDs persistant acrooss every discovery)
                    // Uses the same renumbering and baseline storage as the end of the try block.
                    // Added or removed entries appended before the failure remain in their lists.
                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aSlaveCpyUIDArray = new List<ushort>();
                    for (int k = 0; k < nNumSlaves; k++)
                    {
                        int nSlaveIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(ADI_A2B_SharedObjects.A2BGraph, (ushort)k);
                        pNode = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[nSlaveIndex];
                        pNode.nUID = ADI_A2B_SharedObjects.nUIDVal++;
                        ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aSlaveCpyUIDArray.Add(pNode.nUID);
                    }
                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nSlavesConnectedtoMaster = nNumSlaves;
                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aSlaveNodesCpyArray = nSlaveNodes;
                }
            }
            catch { }
        }
        /// <summary>
        /// Each node overwrites the same flag, so the final value comes only from the last
        /// ADI_A2B_NODE in graph order. For example, a slot-enhanced node followed by one that is
        /// not leaves it false.
        /// </summary>
        public void SetRoutingTableProperty()
        {
            for (int iLoop = 0; iLoop < ADI_A2B_SharedObjects.A2BGraph.Count; iLoop++)
            {
                if (ADI_A2B_SharedObjects.A2BGraph[iLoop] is ADI_A2B_NODE)
                {
                    ADI_A2B_NODE pNode = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[iLoop];
                    if (CheckPartTypeForSlotEnhance(pNode.eGen))
                    {
                        ADI_A2B_AUDIO_ROUTING_TABLE_PROP.bSlaveToSlaveComm = true;
                    }
                    else
                    {
                        ADI_A2B_AUDIO_ROUTING_TABLE_PROP.bSlaveToSlaveComm = false;
                    }
                }
            }

        }

        /// <summary>
        /// Resets exactly four fault-result entries (indices 0 to 3) and the current/previous
        /// status, with the node type set to master and all codes and flags set to 0.
        /// </summary>
        private void InitLineFaultStatus()
        {
            for (byte i = 0; i < 4; i++)
            {
                oLineFaultRes[i].bFaultFound = 0;
                oLineFaultRes[i].bCriticalFault = 0;
                oLineFaultRes[i].bDiagnosticMode = 0;
                oLineFaultRes[i].bNodeID = 0;
                oLineFaultRes[i].eNodeType = RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER;
                oLineFaultRes[i].nFaultCode = 0;
                oLineFaultRes[i].bConcealedFault = 0;
            }
            oLineFaultStat.bCurrentFaultFound = 0;
            oLineFaultStat.bPreviousFaultFound = 0;
            oLineFaultStat.bCurrentFaultNonLoc = 0;
            oLineFaultStat.bCurrentFaultNodeType = RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER;
            oLineFaultStat.nCurrentFaultCode = 0;
        }

        /// <summary>
        /// Only master and slave blocks whose full nID (after a ushort cast of the fault ID) and
        /// type both match are painted brown. Other blocks keep their current color, so an earlier
        /// highlight stays until something repaints it.
        /// </summary>
        private void HighlightFaultNode(ArrayList algorithmarrayCopy, UInt32 bFaultNodeId, RALDAREN_A2B_NODE_TYPE nFaultNodeType)
        {
            // Walks from the last entry down to entry 0. The same bound is used by the other
            // highlight and lookup loops in this class.
            for (int index = algorithmarrayCopy.Count - 1; index >= 0; index--)
            {
                BaseAlgorithm blockEnable = (BaseAlgorithm)algorithmarrayCopy[(int)index];
                // The first entry of algcontrols is taken as the block's UI control, and its
                // runtime type decides whether the cell is a slave cell or a master cell.
                UserControl algoUI = (UserControl)blockEnable.algcontrols[0];
                if (algoUI is adi_a2b_slave_Base_ctrl)
                {
                    a2b_slave_cell pA2bSlave = (a2b_slave_cell)blockEnable.Cell;
                    if (((pA2bSlave.nNode.nID == (ushort)bFaultNodeId) && (pA2bSlave.nNode.eType == nFaultNodeType)))
                    {
                        algoUI.BackColor = System.Drawing.Color.Brown;
                    }
                }
                else if (algoUI is adi_a2b_master_Base_ctrl)
                {
                    a2b_master_cell pA2bMaster = (a2b_master_cell)blockEnable.Cell;
                    if ((pA2bMaster.nNode.nID == (ushort)bFaultNodeId) && (pA2bMaster.nNode.eType == nFaultNodeType))
                    {
                        algoUI.BackColor = System.Drawing.Color.Brown;
                    }
                }
            }
        }
        /// <summary>
        /// Reads the class field algorithmarrayCopy. Slaves must match on the full ID, while
        /// masters match on the high byte alone, so 0x0205 finds the master whose nID is 0x02xx.
        /// The matching block's label text is returned, or an empty string when nothing matches.
        /// </summary>
        public string getNodeNameFromID(ushort nNodeID, RALDAREN_A2B_NODE_TYPE eNodeType)
        {
            string strNodeName = "";
            try
            {
                for (int index = algorithmarrayCopy.Count - 1; index >= 0; index--)
                {
                    BaseAlgorithm blockEnable = (BaseAlgorithm)algorithmarrayCopy[(int)index];
                    UserControl algoUI = (UserControl)blockEnable.algcontrols[0];
                    if (algoUI is adi_a2b_slave_Base_ctrl)
                    {
                        a2b_slave_cell pA2bSlave = (a2b_slave_cell)blockEnable.Cell;
                        if ((pA2bSlave.nNode.eType == eNodeType) && (pA2bSlave.nNode.nID == nNodeID))
                        {
                            return pA2bSlave.Label.Text;
                        }
                    }
                    else if (algoUI is adi_a2b_master_Base_ctrl)
                    {
                        a2b_master_cell pA2bMaster = (a2b_master_cell)blockEnable.Cell;
                        if ((pA2bMaster.nNode.eType == eNodeType) && ((pA2bMaster.nNode.nID & 0xFF00) == (nNodeID & 0xFF00)))
                        {
                            return pA2bMaster.Label.Text;
                        }
                    }
                }
            }
            catch
            {
                // Only an exception during the search produces a generated name. Master ID 0x0200
                // gives "Master 2", 0x0005 gives "Master " with a trailing space, and slave 0x0103
                // gives "Slave 3".
                if (eNodeType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                {
                    if (((nNodeID & 0xFF00) >> 8) > 0)
                    {
                        strNodeName = "Master " + ((nNodeID & 0xFF00) >> 8);
                    }
                    else
                    {
                        strNodeName = "Master ";
                    }
                }
                else
                {
                    strNodeName = "Slave " + (nNodeID & 0x0ff);
                }
                return strNodeName;
            }
            return strNodeName;
        }
        /// <summary>
        /// Clears bActive on every master and slave node, and on each peripheral's connected node,
        /// and restores the default colors. This also resets the state that the other highlight
        /// methods read.
        /// </summary>
        private void DeHighlightNodes(ArrayList algorithmarrayCopy)
        {
            for (int index = algorithmarrayCopy.Count - 1; index >= 0; index--)
            {
                BaseAlgorithm blockEnable = (BaseAlgorithm)algorithmarrayCopy[(int)index];
                UserControl algoUI = (UserControl)blockEnable.algcontrols[0];
                if (algoUI is adi_a2b_slave_Base_ctrl)
                {
                    a2b_slave_cell pA2bSlave = (a2b_slave_cell)blockEnable.Cell;
                    pA2bSlave.nNode.bActive = 0;
                    algoUI.BackColor = SystemColors.ControlLight;
                }
                else if (algoUI is adi_a2b_master_Base_ctrl)
                {
                    a2b_master_cell pA2bMaster = (a2b_master_cell)blockEnable.Cell;
                    pA2bMaster.nNode.bActive = 0;
                    algoUI.BackColor = SystemColors.ControlDark;
                }
                else if (algoUI is adi_a2b_peripheraldev_base_ctrl)
                {
                    a2b_pd_base_cell pA2BPDControl = (a2b_pd_base_cell)blockEnable.Cell;
                    pA2BPDControl.nConnectedTo.bActive = 0;
                    algoUI.BackColor = System.Drawing.Color.PaleTurquoise;
                }
                // Update repaints the control's invalidated area immediately rather than waiting
                // for the next paint message.
                algoUI.Update();
            }
        }

        /// <summary>
        /// A peripheral's color follows its connected node: DarkTurquoise when bActive is 1,
        /// PaleVioletRed for any other non-zero value, and PaleTurquoise when bActive is 0 or
        /// bProgDuringDiscovery is false.
        /// </summary>
        private void HighlightConfiguredPeripheralNode(ArrayList algorithmarrayCopy)
        {
            for (int index = algorithmarrayCopy.Count - 1; index >= 0; index--)
            {
                BaseAlgorithm blockEnable = (BaseAlgorithm)algorithmarrayCopy[(int)index];
                UserControl algoUI = (UserControl)blockEnable.algcontrols[0];
                if (algoUI is adi_a2b_peripheraldev_base_ctrl)
                {
                    a2b_pd_base_cell pA2BPDControl = (a2b_pd_base_cell)blockEnable.Cell;
                    if (pA2BPDControl.nConnectedTo.bActive != 0 && pA2BPDControl.nConnectedTo.bProgDuringDiscovery == true)
                    {
                        if (pA2BPDControl.nConnectedTo.bActive == 1)
                        {
                            algoUI.BackColor = System.Drawing.Color.DarkTurquoise;
                        }
                        else
                        {
                            algoUI.BackColor = System.Drawing.Color.PaleVioletRed;
                        }

                    }
                    else
                    {
                        // no program commands were used for this node
                        algoUI.BackColor = System.Drawing.Color.PaleTurquoise;
                    }
                }
            }
        }
        /// <summary>
        /// Requests cancellation with CancelAsync and disposes the object straight away, without
        /// waiting for it to stop. The field is left pointing at the disposed object.
        /// </summary>
        public void StopA2BNotifyBusEventsTh_LegacyStack()
        {
            if (this.A2BNotifyBusEventsTh != null)
            {
                this.A2BNotifyBusEventsTh.CancelAsync(); this.A2BNotifyBusEventsTh.Dispose();
            }
        }
        /// <summary>
        /// Stack_PreDownload runs only while bAppTickEnabled is false. result stays 0, so the flag
        /// is set exactly when the pre-download succeeds; a failure leaves it false and the next
        /// call tries again. Once set, calls return true without doing anything.
        /// </summary>
        public bool Unified_Stack_Refresh()
        {
            bool retVal = true;
            int result = 0;
            if (false == bAppTickEnabled)
            {
                retVal = Stack_PreDownload(A2BGraphNodes, ADI_A2B_SharedObjects.CPRegGraph);

                if (retVal && 0 == result)
                {
                    bAppTickEnabled = true;
                }
            }
            return retVal;
        }
        #region Legacy Stack
        /// <summary>
        /// Takes the master and bus I2C addresses from the first master node and stops there.
        /// Target line-fault settings are read only if the target entry comes before that master in
        /// the list. The method always returns true.
        /// </summary>
        public bool Legacy_Stack_Refresh()
        {
            bool retval = true;
            for (int iLoop = 0; iLoop < A2BGraphNodes.Count; iLoop++)
            {
                if (A2BGraphNodes[iLoop] is ADI_A2B_NODE)
                {
                    ADI_A2B_NODE pNode = (ADI_A2B_NODE)A2BGraphNodes[iLoop];
                    if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                    {
                        nA2BMasterI2CAddress = ((ADI_A2B_NODE)pNode).oProperties.nMasterI2CAddress;
                        nA2BBusI2CAddress = ((ADI_A2B_NODE)pNode).oProperties.nBusI2CAddress;
                        break;
                    }
                }
                else if (A2BGraphNodes[iLoop] is ADI_A2B_TARGET_PROPERTIES)
                {
                    ADI_A2B_TARGET_PROPERTIES target = (ADI_A2B_TARGET_PROPERTIES)A2BGraphNodes[iLoop];
                    this.tLineFaultDbParams = target.oLineFaultDbSettings;
                }
            }
            return retval;
        }
        #endregion

        /// <summary>
        /// Highlighting is the same for every stack interface value and uses the class field
        /// algorithmarrayCopy.
        /// </summary>
        public void RefreshA2BNetwork(RALDAREN_A2B_STACK_INTERFACE eStackInterface)
        {
            HighlightDiscoveredNode(algorithmarrayCopy);
        }

        /// <summary>
        /// Active nodes (bActive == 1) turn green and all others get the default color. In
        /// optimized or advanced discovery, the full peripheral pass reruns once for every slave
        /// block met. In simple or modified discovery it runs once after the loop, and in any other
        /// mode peripherals are not recolored.
        /// </summary>
        private void HighlightDiscoveredNode(ArrayList algorithmarrayCopy)
        {
            for (int index = algorithmarrayCopy.Count - 1; index >= 0; index--)
            {
                BaseAlgorithm blockEnable = (BaseAlgorithm)algorithmarrayCopy[(int)index];
                UserControl algoUI = (UserControl)blockEnable.algcontrols[0];
                if (algoUI is adi_a2b_slave_Base_ctrl)
                {
                    a2b_slave_cell pA2bSlave = (a2b_slave_cell)blockEnable.Cell;
                    if (pA2bSlave.nNode.bActive == 1)
                    {
                        algoUI.BackColor = System.Drawing.Color.SpringGreen;
                    }
                    else
                    {
                        algoUI.BackColor = SystemColors.ControlLight;
                    }
                    if (eDiscoveryMode == RALDAREN_A2B_DISCOVERY_MODE.A2B_OPTIMIZED_DISCOVERY || eDiscoveryMode == RALDAREN_A2B_DISCOVERY_MODE.A2B_ADVANCED_DISCOVERY)
                    {
                        HighlightConfiguredPeripheralNode(algorithmarrayCopy);
                    }
                }
                else if (algoUI is adi_a2b_master_Base_ctrl)
                {
                    a2b_master_cell pA2bMaster = (a2b_master_cell)blockEnable.Cell;
                    if (pA2bMaster.nNode.bActive == 1)
                    {
                        algoUI.BackColor = System.Drawing.Color.DarkGreen;
                    }
                    else
                    {
                        algoUI.BackColor = SystemColors.ControlDark;
                    }
                }
            }
            if (eDiscoveryMode == RALDAREN_A2B_DISCOVERY_MODE.A2B_SIMPLE_DISCOVERY || eDiscoveryMode == RALDAREN_A2B_DISCOVERY_MODE.A2B_MODIFIED_DISCOVERY)
            {
                HighlightConfiguredPeripheralNode(algorithmarrayCopy);
            }
        }
        /// <summary>
        /// Applies only to slaves whose bActive is 0xFF00. For each of the vendor, product and
        /// version registers it compares the high and low bytes, shows the first mismatch (for
        /// example 0x1234 gives 0x12 against 0x34) and returns. A slave whose bActive is 0xEF00
        /// gets a separate message instead.
        /// </summary>
        private void CheckAuthenticationStatus(ref ADI_A2B_NODE pNode)
        {
            string string1 = "";
            string string2 = "";
            if ((pNode.bActive == (0xFF00 /*RALDAREN_A2B_NODE_STATUS_ACTIVE_MASK*/)) &&
                (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE))
            {
                byte MajorRev = (byte)((pNode.oProperties.nIDRegister.nREG_A2B_VERSION & 0xFF00) >> 0x08);
                byte MinorRev = (byte)(pNode.oProperties.nIDRegister.nREG_A2B_VERSION & 0x00FF);
                byte ProductH = (byte)((pNode.oProperties.nIDRegister.nREG_A2B_PRODUCT & 0xFF00) >> 0x08);
                byte ProducL = (byte)(pNode.oProperties.nIDRegister.nREG_A2B_PRODUCT & 0x00FF);
                byte VendorH = (byte)((pNode.oProperties.nIDRegister.nREG_A2B_VENDOR & 0xFF00) >> 0x08);
                byte VendorL = (byte)(pNode.oProperties.nIDRegister.nREG_A2B_VENDOR & 0x00FF);
                // The master is looked up by the slave's own nID, and that master's nA2BSrcNodeID
                // low byte is printed only when the slave's high ID byte is non-zero. For example,
                // slave 0x0102 is reported as "Slave m---2".
                int index = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes, ((ADI_A2B_NODE)pNode).nID);
                ushort MasterNodeId = ((ADI_A2B_NODE)A2BGraphNodes[index]).nA2BSrcNodeID;
                if (((pNode.nID & 0xFF00) >> 8) == 0)
                {
                    string1 = "Discovery Complete" + " for Slave " + (pNode.nID & (0xFF)) + ".\n";
                }
                else
                {
                    string1 = "Discovery Complete" + " for Slave " + (MasterNodeId & (0xFF)) + "---" + (pNode.nID & (0xFF)) + ".\n";
                }
                // Each revision byte is split into nibbles for display, so 0x12 gives 1 and 2.
                int MajorRevHi = (MajorRev & 0xF0) >> 4;
                int MajorRevLo = (MajorRev & 0x0F);
                int MinorRevHi = (MinorRev & 0xF0) >> 4;
                int MinorRevLo = (MinorRev & 0x0F);
                if (VendorH != VendorL)
                {
                    SigmaMessageBox.Show(string1 +
                      "VendorIDH is : " + "0x" + Convert.ToString(VendorH, 16) + ", "
                      + "VendorIDL is : " + "0x" + Convert.ToString(VendorL, 16), "Discovery Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                else if (ProductH != ProducL)
                {
                    SigmaMessageBox.Show(string1 +
                      "ProductH is : " + "0x" + Convert.ToString(ProductH, 16) + ", "
                      + "ProductL is : " + "0x" + Convert.ToString(ProducL, 16), "Discovery Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                else if (MajorRev != MinorRev)
                {
                    SigmaMessageBox.Show(string1 +
                      "ProductMajorH is : " + "0x" + Convert.ToString(MajorRevHi, 16) + ".\n" + Convert.ToString(MajorRevLo, 16) + ", "
                      + "ProductMinorL is : " + "0x" + Convert.ToString(MinorRevHi, 16) + ".\n" + Convert.ToString(MinorRevLo, 16), "Discovery Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            if ((pNode.bActive == (0xEF00)) &&
              (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE))
            {
                string1 = "Discovery Complete" + " for Slave " + (pNode.nID & (0xFF)) + ".\n";
                string2 = "Not an RALDAREN approved slave, device will not stream data, refer to \n" +
                          "device documentation for list of approved devices";
                // string2 takes the second argument position, which the other calls here use for
                // the "Discovery Error" title.
                SigmaMessageBox.Show(string1, string2, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
