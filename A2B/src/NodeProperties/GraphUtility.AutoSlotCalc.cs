/*
 * Computes A2B slot counts, pass-through masks and slot offsets for each slave on the first
 * master's chain, using the streams configured on the nodes, and then sizes any data tunnels that
 * span those slaves. Each node's streams are first split into upstream and downstream source and
 * sink lists. Downstream pass lists are then built from the master outward, and upstream pass
 * lists from the last slave back toward the master. The summed slot counts become each slave's
 * DNSLOTS, UPSLOTS, local slot and offset register values. Slaves are looked up by the master's
 * nID plus their position, so index i in every per-slave list means slave i on the chain. Tunnels
 * are read from shared state last, and each one sized without error is flagged for scheduling; an
 * error shows a message box and returns at once.
 */
using Analog.Logging;
using Infragistics.Shared;
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using A2B;
using A2B.Properties;
using A2B.utility;

namespace A2B.NodeProperties
{
  public static partial class GraphUtility
  {
    /// <summary>
    /// Works in place on the ADI_A2B_NODE entries of the graph. With bApplyConfig false, the slot
    /// and offset registers and the slot-index dictionaries are still written, but the slaves'
    /// DN/UP pass masks and the tunnel members' mask updates are skipped.
    /// </summary>
    public static void AutoSlotCalcFromStream(ArrayList A2BGraph, bool bApplyConfig = true)
    {
      // One filter object serves every slave: its pSlaveNode field is reassigned before each use
      // and stands for the slave that was just looked up.
      var itemConstraint = new GraphUtility.SlaveStreamFilter();
      // Holds graph indices of master nodes, not node IDs, filled in graph order; masterCount
      // counts how many were found.
      var masterIDList = new uint[4];
      ADI_A2B_NODE masterNode;
      int slaveIndex;
      byte masterCount = 0;

      // Entries that are not ADI_A2B_NODE fail the as-cast and are skipped by the null check.
      for (int id = 0; id < A2BGraph.Count; id++)
      {
        var current = A2BGraph[id] as ADI_A2B_NODE;
        if (current != null)
        {
          if (current.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
          {
            masterIDList[masterCount] = (uint)id;
            masterCount++;
          }
        }
      }

      // A true result is treated as failure: the error box is shown and nothing below runs, so no
      // register is recalculated. Both arrays are passed by ref, so the call can change the master
      // list or count before the clamp below.
      if (CalcSlotFromChannel(ref A2BGraph, ref masterIDList, ref masterCount))
      {
        SigmaMessageBox.Show(Resources.ErrorMessageBoxMsg,
                Resources.ErrorMessageBoxTitle, MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        return;

      }

      // At most the first master found is processed; any other master is left as it was.
      if (masterCount > 1)
      {
        masterCount = 1;
      }

      for (int count = 0; count < masterCount; count++)
      {
        var nodeUtility = new GraphUtility.MasterStreamFilter();
        UInt16 slaveNodeID;
        var iMasterID = masterIDList[count];
        masterNode = (ADI_A2B_NODE)A2BGraph[((int)iMasterID)];

        int iSourceslots = masterNode.SourceStreamList.Sum(e => e.nNumSlots);
        int iSinkslots = masterNode.SinkStreamList.Sum(e => e.nNumSlots);

        List<int> slaveMasterDNSink = new List<int>();
        List<int> slaveMasterUPSink = new List<int>();
        List<int> SlaveMasterDNSrc = new List<int>();
        List<int> SlaveMasterUPSrc = new List<int>();
        List<int> passDNMask = new List<int>();
        List<int> passUPMask = new List<int>();
        List<int> DNSlotIndex = new List<int>();
        List<int> UPSlotIndex = new List<int>();

        // A master with no connected slaves gets no slot calculation at all, because all the
        // remaining work, tunnels included, sits inside this branch.
        if (masterNode.nNumSlaveNodesContdToMaster != 0)
        {
          nodeUtility.masterID = -1;
          // masterID is set to -1 before the master's own sink and source lists are filtered; the
          // tunnel code below also reads -1 as the master.
          masterNode.UpSinkStreamList = masterNode.SinkStreamList.Where(nodeUtility.masterFilterUpstreamSink).ToList();

          masterNode.DwnSourceStreamList = masterNode.SourceStreamList.Where(nodeUtility.masterFilterDwnstreamSource).ToList();
          GraphUtility.GetStreamSlotSizeFromStreamConfig(masterNode);
          int lastslaveNodeIndex;

          for (int i = 0; i < masterNode.nNumSlaveNodesContdToMaster; i++)
          {
            // Slave i is looked up by ID master nID + i, so slave 0 carries the same nID value as
            // the master. Every per-slave list is appended in this loop order.
            slaveNodeID = (UInt16)(masterNode.nID + i);
            slaveIndex = raldaren_a2b_getSlaveNodeIndex(A2BGraph, slaveNodeID);
            itemConstraint.pSlaveNode = (ADI_A2B_NODE)A2BGraph[slaveIndex];

            //Calculate dn/up sink/src slots
            slaveMasterDNSink.Add(itemConstraint.pSlaveNode.SinkStreamList.Where(itemConstraint.filterDwnstreamSink).Sum(e => e.nNumSlots));
            // Each direction is handled in two steps: the slots of the matching streams are summed
            // into a per-slave list, and the same filtered streams are stored on the node for the
            // pass and offset steps below.
            itemConstraint.pSlaveNode.DwnSinkStreamList = itemConstraint.pSlaveNode.SinkStreamList.Where(itemConstraint.filterDwnstreamSink).ToList();

            slaveMasterUPSink.Add(itemConstraint.pSlaveNode.SinkStreamList.Where(itemConstraint.filterUpstreamSink).Sum(e => e.nNumSlots));
            itemConstraint.pSlaveNode.UpSinkStreamList = itemConstraint.pSlaveNode.SinkStreamList.Where(itemConstraint.filterUpstreamSink).ToList();

            SlaveMasterDNSrc.Add(itemConstraint.pSlaveNode.SourceStreamList.Where(itemConstraint.filterDwnstreamSource).Sum(e => e.nNumSlots));
            itemConstraint.pSlaveNode.DwnSourceStreamList = itemConstraint.pSlaveNode.SourceStreamList.Where(itemConstraint.filterDwnstreamSource).ToList();

            SlaveMasterUPSrc.Add(itemConstraint.pSlaveNode.SourceStreamList.Where(itemConstraint.filterUpstreamSource).Sum(e => e.nNumSlots));
            itemConstraint.pSlaveNode.UpSourceStreamList = itemConstraint.pSlaveNode.SourceStreamList.Where(itemConstraint.filterUpstreamSource).ToList();

            // Called after the node's directional lists are stored, in the same way as for the
            // master above.
            GraphUtility.GetStreamSlotSizeFromStreamConfig(itemConstraint.pSlaveNode);

          }

          UpdateSlotFMtRegister(masterNode);

          //Calculating PASSDN , PASSUP , DnOffset & UpOffset and FLAGS for Master-Slave
          slaveNodeID = masterNode.nID;
          slaveIndex = raldaren_a2b_getSlaveNodeIndex(A2BGraph, slaveNodeID);
          itemConstraint.pSlaveNode = (ADI_A2B_NODE)A2BGraph[slaveIndex];
          // Downstream pass lists are built from the master outward; slave 0's list starts from
          // the master's downstream sources.
          itemConstraint.pSlaveNode.PassDNStreamList = masterNode.DwnSourceStreamList.Duplicate();
          // The same mask list is passed for every slave in chain order, and the register loop
          // later reads passDNMask[i] for slave i.
          a2b_PrunePassDNList(itemConstraint.pSlaveNode, ref passDNMask);

          UInt16 lastslaveNodeID;

          for (int i = 1; i < masterNode.nNumSlaveNodesContdToMaster; i++)
          {
            var nodeUtilitySlaveGraph = new GraphUtility.PassDownFilter();

            slaveNodeID = (UInt16)(masterNode.nID + i);
            slaveIndex = raldaren_a2b_getSlaveNodeIndex(A2BGraph, slaveNodeID);
            itemConstraint.pSlaveNode = (ADI_A2B_NODE)A2BGraph[slaveIndex];

            slaveNodeID = (UInt16)(masterNode.nID + i - 1);
            slaveIndex = raldaren_a2b_getSlaveNodeIndex(A2BGraph, slaveNodeID);
            nodeUtilitySlaveGraph.pSlaveNodeUp = (ADI_A2B_NODE)A2BGraph[slaveIndex];

            // Slave i inherits everything slave i-1 relays downstream, plus the qualifying
            // downstream sources that slave i-1 adds itself. The list therefore grows along the
            // chain before it is pruned.
            itemConstraint.pSlaveNode.PassDNStreamList = nodeUtilitySlaveGraph.pSlaveNodeUp.PassDNStreamList.Duplicate();
            itemConstraint.pSlaveNode.PassDNStreamList.AddRange(nodeUtilitySlaveGraph.pSlaveNodeUp.SourceStreamList.Where(nodeUtilitySlaveGraph.qualifyingSrcFilterDwnstreamSource));

            a2b_PrunePassDNList(itemConstraint.pSlaveNode, ref passDNMask);
          }

          // A zero mask is seeded for the last slave, whose upstream pass list is cleared because
          // no slave lies after it. The reverse loop then prunes slaves n-2 down to 0, and
          // passUPMask[i] is later read for slave i.
          passUPMask.Insert(0, 0);

          lastslaveNodeIndex = masterNode.nNumSlaveNodesContdToMaster - 1;
          lastslaveNodeID = (UInt16)(masterNode.nID + lastslaveNodeIndex);
          slaveIndex = raldaren_a2b_getSlaveNodeIndex(A2BGraph, lastslaveNodeID);
          itemConstraint.pSlaveNode = (ADI_A2B_NODE)A2BGraph[slaveIndex];
          itemConstraint.pSlaveNode.PassUPStreamList.Clear();

          // Upstream pass lists are built from the far end back toward the master: slave i takes
          // what slave i+1 relays upward, plus slave i+1's qualifying upstream sources.
          for (int i = masterNode.nNumSlaveNodesContdToMaster - 2; i >= 0; i--)
          {
            var nodeUtilitySlaveGraph = new GraphUtility.PassUpFilter();

            slaveNodeID = (UInt16)(masterNode.nID + i);
            slaveIndex = raldaren_a2b_getSlaveNodeIndex(A2BGraph, slaveNodeID);
            itemConstraint.pSlaveNode = (ADI_A2B_NODE)A2BGraph[slaveIndex];

            slaveNodeID = (UInt16)(masterNode.nID + i + 1);
            slaveIndex = raldaren_a2b_getSlaveNodeIndex(A2BGraph, slaveNodeID);
            nodeUtilitySlaveGraph.pSlaveNodeDN = (ADI_A2B_NODE)A2BGraph[slaveIndex];

            itemConstraint.pSlaveNode.PassUPStreamList = nodeUtilitySlaveGraph.pSlaveNodeDN.PassUPStreamList.Duplicate();
            itemConstraint.pSlaveNode.PassUPStreamList.AddRange(nodeUtilitySlaveGraph.pSlaveNodeDN.SourceStreamList.Where(nodeUtilitySlaveGraph.qualifyingSrcFilterUpstreamSource));

            a2b_PrunePassUPList(itemConstraint.pSlaveNode, ref passUPMask);
          }

          // After the loop the current node is always slave 0: with a single slave the loop never
          // runs, and the last slave is then slave 0. The master receives slave 0's relayed
          // upstream streams plus every enabled source of slave 0, not only its upstream ones.
          masterNode.PassUPStreamList = itemConstraint.pSlaveNode.PassUPStreamList.Duplicate();
          masterNode.PassUPStreamList.AddRange(itemConstraint.pSlaveNode.SourceStreamList.Where(e => e.bEnable));

          // DNSlotIndex[i] and UPSlotIndex[i] are the total slots that slave i relays in each
          // direction; for example, pass-down streams of 2 and 4 slots give 6.
          for (int i = 0; i < masterNode.nNumSlaveNodesContdToMaster; i++)
          {
            slaveNodeID = (UInt16)(masterNode.nID + i);
            slaveIndex = raldaren_a2b_getSlaveNodeIndex(A2BGraph, slaveNodeID);
            itemConstraint.pSlaveNode = (ADI_A2B_NODE)A2BGraph[slaveIndex];
            DNSlotIndex.Add(itemConstraint.pSlaveNode.PassDNStreamList.Sum(e => e.nNumSlots));
            UPSlotIndex.Add(itemConstraint.pSlaveNode.PassUPStreamList.Sum(e => e.nNumSlots));
          }

          for (int i = 0; i < masterNode.nNumSlaveNodesContdToMaster; i++)
          {
            slaveNodeID = (UInt16)(masterNode.nID + i);
            slaveIndex = raldaren_a2b_getSlaveNodeIndex((ArrayList)A2BGraph, slaveNodeID);
            itemConstraint.pSlaveNode = (ADI_A2B_NODE)A2BGraph[slaveIndex];

            itemConstraint.pSlaveNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = (UInt16)DNSlotIndex[i];
            itemConstraint.pSlaveNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = (UInt16)UPSlotIndex[i];
            itemConstraint.pSlaveNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = (UInt16)SlaveMasterDNSrc[i];
            // Bit 0x80 is ORed into the local downstream slot count after that count is stored, so
            // 3 local downstream source slots become 0x83.
            itemConstraint.pSlaveNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = (UInt16)(itemConstraint.pSlaveNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS | (UInt16)0x80);
            itemConstraint.pSlaveNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS = (UInt16)SlaveMasterUPSrc[i];

            // The masks are written only when applying the configuration; the register values
            // above are set in either case.
            if (bApplyConfig)
            {
              itemConstraint.pSlaveNode.SetDNMask(passDNMask[i]);
              itemConstraint.pSlaveNode.SetUPMask(passUPMask[i]);
            }
            
            // Only the downstream dictionary is checked for null; the upstream one is cleared or
            // created along with it.
            if (itemConstraint.pSlaveNode.DwnContributeSlotIndexByName != null)
            {
              itemConstraint.pSlaveNode.DwnContributeSlotIndexByName.Clear();
              itemConstraint.pSlaveNode.UpContributeSlotIndexByName.Clear();
            }
            else
            {
              itemConstraint.pSlaveNode.DwnContributeSlotIndexByName = new Dictionary<string, int>();
              itemConstraint.pSlaveNode.UpContributeSlotIndexByName = new Dictionary<string, int>();
            }

            // Each local downstream source is keyed by stream name at the slot where it starts.
            // The first starts at DNSlotIndex[i], after the slots the slave relays, and each later
            // one after the slots of all streams before it. For DNSlotIndex 4 and streams of 2, 3
            // and 1 slots, the starts are 4, 6 and 9. Dictionary.Add throws if two streams share a
            // name.
            if (itemConstraint.pSlaveNode.DwnSourceStreamList != null && itemConstraint.pSlaveNode.DwnSourceStreamList.Count > 0)
            {
              itemConstraint.pSlaveNode.DwnContributeSlotIndexByName.Add(itemConstraint.pSlaveNode.DwnSourceStreamList[0].StreamName, DNSlotIndex[i]);
              for (int j = 1; j < itemConstraint.pSlaveNode.DwnSourceStreamList.Count; j++)
              {
                int prevCumSum = itemConstraint.pSlaveNode.DwnSourceStreamList.Take(j).Sum(e => e.nNumSlots);

                itemConstraint.pSlaveNode.DwnContributeSlotIndexByName.Add(itemConstraint.pSlaveNode.DwnSourceStreamList[j].StreamName, prevCumSum + DNSlotIndex[i]);
              }
            }

            // Upstream sources use the same layout, starting after the UPSlotIndex[i] slots that
            // the slave relays upward.
            if (itemConstraint.pSlaveNode.UpSourceStreamList != null && itemConstraint.pSlaveNode.UpSourceStreamList.Count > 0)
            {
              itemConstraint.pSlaveNode.UpContributeSlotIndexByName.Add(itemConstraint.pSlaveNode.UpSourceStreamList[0].StreamName, UPSlotIndex[i]);
              for (int j = 1; j < itemConstraint.pSlaveNode.UpSourceStreamList.Count; j++)
              {
                int prevCumSum = itemConstraint.pSlaveNode.UpSourceStreamList.Take(j).Sum(e => e.nNumSlots);

                itemConstraint.pSlaveNode.UpContributeSlotIndexByName.Add(itemConstraint.pSlaveNode.UpSourceStreamList[j].StreamName, prevCumSum + UPSlotIndex[i]);
              }
            }

            if (itemConstraint.pSlaveNode.UpSourceStreamList != null && itemConstraint.pSlaveNode.UpSourceStreamList.Count > 0)
            {
              int index = 0;
              // The upstream offset is the slot count of every stream ahead of the first enabled
              // upstream source in the full source list, whatever their direction or enabled
              // state. With sources [downstream 2 slots, upstream 3 slots], the match is at
              // position 1 and the offset is 2. A match at position 0, or no match, leaves 0.
              var indexPosition = itemConstraint.pSlaveNode.SourceStreamList.FindIndex(e => e.IsUpstreamSource() && e.bEnable == true);

              if (indexPosition != -1 && indexPosition != 0)
              {
                index = itemConstraint.pSlaveNode.SourceStreamList.Take(indexPosition).Sum(e => e.nNumSlots);
              }

              itemConstraint.pSlaveNode.oProperties.nCTLRegister.nREG_AD242X0_UPOFFSET = (UInt16)index;
            }
            else
            {
              itemConstraint.pSlaveNode.oProperties.nCTLRegister.nREG_AD242X0_UPOFFSET = 0;
            }

            if (itemConstraint.pSlaveNode.DwnSourceStreamList != null && itemConstraint.pSlaveNode.DwnSourceStreamList.Count > 0)
            {
              int index = 0;
              // The downstream offset follows the same rule, except that an I2C-type stream cannot
              // be the match; such a stream is still counted if it comes before the match.
              var indexPosition = itemConstraint.pSlaveNode.SourceStreamList.FindIndex(e => e.IsDwnstreamSource() && e.bEnable == true && e.msgType != MessageType.I2C);
              if (indexPosition != -1 && indexPosition != 0)
              {
                index = itemConstraint.pSlaveNode.SourceStreamList.Take(indexPosition).Sum(e => e.nNumSlots);
              }

              itemConstraint.pSlaveNode.oProperties.nCTLRegister.nREG_AD242X0_DNOFFSET = (UInt16)index;
            }
            else
            {
              itemConstraint.pSlaveNode.oProperties.nCTLRegister.nREG_AD242X0_DNOFFSET = 0;
            }
            // The computed offsets are kept on the node before AdditionalUpOffset and
            // AdditionalDnOffset are added, so the automatic part stays readable on its own.
            itemConstraint.pSlaveNode.AutoCalcUpOffset = itemConstraint.pSlaveNode.oProperties.nCTLRegister.nREG_AD242X0_UPOFFSET;
            itemConstraint.pSlaveNode.AutoCalcDnOffset = itemConstraint.pSlaveNode.oProperties.nCTLRegister.nREG_AD242X0_DNOFFSET;
            itemConstraint.pSlaveNode.oProperties.nCTLRegister.nREG_AD242X0_UPOFFSET += (UInt16)itemConstraint.pSlaveNode.AdditionalUpOffset;
            itemConstraint.pSlaveNode.oProperties.nCTLRegister.nREG_AD242X0_DNOFFSET += (UInt16)itemConstraint.pSlaveNode.AdditionalDnOffset;

          }

          // Runs after every slave's registers and slot-index dictionaries are set.
          CalculateSlotIndexForMaster(masterNode);

          // Each tunnel with at least two member IDs is sized against the slot registers just
          // written. Member IDs are chain positions, and -1 stands for the master.
          if (ADI_A2B_SharedObjects.tunnelList != null)
          {
            for (int tunnelIndex = 0; tunnelIndex < ADI_A2B_SharedObjects.tunnelList.Count; tunnelIndex++)
            {
              if (ADI_A2B_SharedObjects.tunnelList[tunnelIndex].memberNodeID.Count >= 2)
              {
                int lastNodeIndex = ADI_A2B_SharedObjects.tunnelList[tunnelIndex].memberNodeID.Last();
                int firstNodeIndex = ADI_A2B_SharedObjects.tunnelList[tunnelIndex].memberNodeID.First();

                ADI_A2B_NODE lastnode;
                ADI_A2B_NODE firstNode;

                // The slot lists hold the slots each end node already carries, and the room lists
                // hold what each node along the tunnel can carry. The tunnel needs the largest
                // slot count and has to fit in the smallest room.
                List<int> totalDwnSlot = new List<int>();
                List<int> totalDwnRoom = new List<int>();
                List<int> totalupSlot = new List<int>();
                List<int> totalupRoom = new List<int>();

                bool getSlotsDwn = false;
                bool getSlotsUp = false;

                // When the tunnel starts at the master, the master adds zero need, and its room is
                // its current UPSLOTS and DNSLOTS register values.
                if (firstNodeIndex == -1)
                {
                  firstNode = masterNode;
                  totalDwnSlot.Add(0);
                  totalupSlot.Add(0);
                  totalupRoom.Add((int)masterNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS);
                  totalDwnRoom.Add((int)masterNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS);
                }
                else
                {
                  // A slave at the start adds its own slot registers as need, and the room
                  // reported by the InB helpers.
                  slaveNodeID = (UInt16)(masterNode.nID + firstNodeIndex);
                  firstNode = raldaren_a2bGetNode(A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, slaveNodeID);
                  totalDwnSlot.Add((int)firstNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS);
                  totalupSlot.Add((int)firstNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS);

                  int nextNodeUpSlot = getCurrNodeUpStreaminB(firstNode, A2BGraph);
                  int nexeNodeDwnSlot = getCurrNodeDwnStreaminB(firstNode, A2BGraph);

                  totalDwnRoom.Add(nexeNodeDwnSlot);
                  totalupRoom.Add(nextNodeUpSlot);
                }


                // For middle members, a passive node adds only its current slot registers as room.
                // Any other role adds zero need, plus room from both the InB and InA helpers.
                for (int activeNodeIndex = firstNodeIndex + 1; activeNodeIndex < lastNodeIndex; activeNodeIndex++)
                {
                  slaveNodeID = (UInt16)(masterNode.nID + activeNodeIndex);
                  itemConstraint.pSlaveNode = raldaren_a2bGetNode(A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, slaveNodeID);

                  if (itemConstraint.pSlaveNode.TunnelInfo.role == RALDAREN_A2B_TUNNEL_PARICIPENT.PASSIVE)
                  {
                    totalupRoom.Add(itemConstraint.pSlaveNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS);
                    totalDwnRoom.Add(itemConstraint.pSlaveNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS);
                  }
                  else
                  {
                    totalDwnSlot.Add(0);
                    totalupSlot.Add(0);

                    int nextNodeUpSlot = getCurrNodeUpStreaminB(itemConstraint.pSlaveNode, A2BGraph);
                    int nexeNodeDwnSlot = getCurrNodeDwnStreaminB(itemConstraint.pSlaveNode, A2BGraph);

                    int nextNodeUpSlot1 = getCurrNodeUpStreaminA(itemConstraint.pSlaveNode, A2BGraph);
                    int nexeNodeDwnSlot1 = getCurrNodeDwnStreaminA(itemConstraint.pSlaveNode, A2BGraph);

                    totalupRoom.Add(nextNodeUpSlot);
                    totalupRoom.Add(nextNodeUpSlot1);
                    totalDwnRoom.Add(nexeNodeDwnSlot);
                    totalDwnRoom.Add(nexeNodeDwnSlot1);
                  }
                }

                //Last Node
                slaveNodeID = (UInt16)(masterNode.nID + lastNodeIndex);
                // The last member adds its slot registers as need, and the room reported by the
                // InA helpers.
                lastnode = raldaren_a2bGetNode(A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, slaveNodeID);

                totalDwnSlot.Add((int)lastnode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS);
                totalupSlot.Add((int)lastnode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS);

                int nextNodeUpSlot2 = getCurrNodeUpStreaminA(lastnode, A2BGraph);
                int nexeNodeDwnSlot2 = getCurrNodeDwnStreaminA(lastnode, A2BGraph);

                totalupRoom.Add(nextNodeUpSlot2);
                totalDwnRoom.Add(nexeNodeDwnSlot2);

                //Now calculate the slots for the tunnel

                int calcDwnSlot = totalDwnSlot.Max();
                // Example: upstream needs [0, 6] and upstream rooms [8, 5] give calcUpSlot 6 and
                // calcUpRoom 5, so the need does not fit.
                int calcDwnRoom = totalDwnRoom.Min();

                int calcUpSlot = totalupSlot.Max();
                int calcUpRoom = totalupRoom.Min();

                int decidedUpSlot = 0;
                int decidedDwnSlot = 0;

                // If the largest need fits in the smallest room, that need becomes the tunnel's
                // upstream slot count.
                if (calcUpSlot <= calcUpRoom)
                {
                  decidedUpSlot = calcUpSlot;
                }
                else
                {
                  // Without the workaround, a shortfall shows an error and returns from the whole
                  // method: later tunnels are not processed, and this tunnel is not marked for
                  // scheduling. The upstream check runs first, so an upstream failure skips the
                  // downstream check.
                  if (!ADI_A2B_SharedObjects.StreamSettings.bApplyTunnelWorkAround)
                  {
                    SigmaMessageBox.Show("Not enough room in tunnel " + ADI_A2B_SharedObjects.tunnelList[tunnelIndex].tunnelName + " [" + Resources.NoAutoSlotsMsg + "]", Resources.ErrorMessageBoxTitle, MessageBoxButtons.OK,
                      MessageBoxIcon.Error);

                    return;
                  }
                  else
                  {
                    // With the workaround, the tunnel takes the whole smallest room as long as
                    // that room still covers the last node's upstream slots. In the example above,
                    // a last-node UPSLOTS of 4 gives decidedUpSlot 5, and getSlotsUp then triggers
                    // the upstream leak handling below.
                    if (calcUpRoom >= lastnode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS)
                    {
                      decidedUpSlot = calcUpRoom;
                    }
                    else
                    {
                      SigmaMessageBox.Show("Not enough room in tunnel " + ADI_A2B_SharedObjects.tunnelList[tunnelIndex].tunnelName + " [" + Resources.NotEnoughSlots
                          + "]", Resources.ErrorMessageBoxTitle, MessageBoxButtons.OK,
                          MessageBoxIcon.Error);

                      return;

                    }
                    getSlotsUp = true;
                  }
                }

                // Downstream is decided the same way, except that the workaround compares the room
                // with the first node's downstream slots.
                if (calcDwnSlot <= calcDwnRoom)
                {
                  decidedDwnSlot = calcDwnSlot;
                }
                else
                {
                  if (!ADI_A2B_SharedObjects.StreamSettings.bApplyTunnelWorkAround)
                  {
                    SigmaMessageBox.Show("Not enough room in tunnel " + ADI_A2B_SharedObjects.tunnelList[tunnelIndex].tunnelName + " [" + Resources.NoAutoSlotsMsg + "]",
                        Resources.ErrorMessageBoxTitle, MessageBoxButtons.OK,
                      MessageBoxIcon.Error);

                    return;
                  }
                  else
                  {
                    if (calcDwnRoom >= firstNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS)
                    {
                      decidedDwnSlot = calcDwnRoom;
                    }
                    else
                    {
                      SigmaMessageBox.Show("Not enough room in tunnel " + ADI_A2B_SharedObjects.tunnelList[tunnelIndex].tunnelName + " [" + Resources.NotEnoughSlots +
                      "]", Resources.ErrorMessageBoxTitle, MessageBoxButtons.OK,
                      MessageBoxIcon.Error);

                      return;
                    }
                    getSlotsDwn = true;
                  }
                }

                // The middle loop updates every member between first and last, passive or not,
                // with the same decided counts.
                if (bApplyConfig)
                {
                  //Update mask for first Node
                  a2b_UpdateMaskForDataTunnel(firstNode, decidedDwnSlot, decidedUpSlot, "firstNode");

                  // Update mask for passive node in between
                  for (int activeNodeIndex = firstNodeIndex + 1; activeNodeIndex < lastNodeIndex; activeNodeIndex++)
                  {
                    slaveNodeID = (UInt16)(masterNode.nID + activeNodeIndex);
                    itemConstraint.pSlaveNode = raldaren_a2bGetNode(A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, slaveNodeID);
                    a2b_UpdateMaskForDataTunnel(itemConstraint.pSlaveNode, decidedDwnSlot, decidedUpSlot, "MiddleNode");
                  }
                  //Update mask for lastNode
                  a2b_UpdateMaskForDataTunnel(lastnode, decidedDwnSlot, decidedUpSlot, "LastNode");
                }

                // When the downstream room was stretched, the tunnel stream is recorded as leaking
                // into each slave after the last member, moving away from the master, until the
                // update call returns true.
                if (getSlotsDwn)
                {
                  //Update Downstream
                  for (int activeNodeIndex = lastNodeIndex + 1; activeNodeIndex < masterNode.nNumSlaveNodesContdToMaster; activeNodeIndex++)
                  {
                    slaveNodeID = (UInt16)(masterNode.nID + activeNodeIndex);
                    itemConstraint.pSlaveNode = raldaren_a2bGetNode(A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, slaveNodeID);
                    itemConstraint.pSlaveNode.TunnelInfo.dwnstreamLeak.Add(lastnode.TunnelInfo.tunnelstream);

                    if (a2b_UpdateMaskForDataTunnelWADwn(itemConstraint.pSlaveNode, decidedDwnSlot, lastnode.TunnelInfo.tunnelstream))
                    {
                      break;
                    }

                  }
                }

                if (getSlotsUp)
                {
                  // When the upstream room was stretched, the slaves before the first member are
                  // walked back toward the master, and the leak is recorded on each until the
                  // update call returns true. If the tunnel starts at the master, the loop does
                  // not run.
                  bool flag = false;
                  //Update Upstream
                  for (int activeNodeIndex = firstNodeIndex - 1; activeNodeIndex >= 0; activeNodeIndex--)
                  {
                    slaveNodeID = (UInt16)(masterNode.nID + activeNodeIndex);
                    itemConstraint.pSlaveNode = raldaren_a2bGetNode(A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, slaveNodeID);
                    itemConstraint.pSlaveNode.TunnelInfo.UpstreamLeak.Add(lastnode.TunnelInfo.tunnelstream);

                    flag = a2b_UpdateMaskForDataTunnelWAUp(itemConstraint.pSlaveNode, decidedUpSlot, lastnode.TunnelInfo.tunnelstream);
                    if (flag)
                    {
                      break;
                    }
                  }

                  // If no slave stopped the leak, or there was none to walk, the leak reaches the
                  // master. Its leak list grows, its UPSLOTS grows by the tunnel's upstream slots
                  // only when it already exceeds decidedUpSlot, and its upstream consume
                  // dictionary is updated.
                  if (!flag)
                  {
                    masterNode.TunnelInfo.UpstreamLeak.Add(lastnode.TunnelInfo.tunnelstream);

                    if (masterNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS > decidedUpSlot)
                    {
                      masterNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS += (UInt16)lastnode.TunnelInfo.tunnelstream.numUpSlots;
                    }
                    a2b_UpdateSlotIndexDictionary(ref masterNode.UpConsumeSlotIndexByName, decidedUpSlot, lastnode.TunnelInfo.tunnelstream.numUpSlots);
                  }
                }

                // Set only after the tunnel was sized without error.
                ADI_A2B_SharedObjects.tunnelList[tunnelIndex].schedule = true;
              }
            }
          }
        }
      }
    }
  }
}
