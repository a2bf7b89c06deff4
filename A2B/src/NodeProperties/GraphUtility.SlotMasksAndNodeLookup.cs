/*
 * Computes the A2B time-slot layout for a graph held in an ArrayList of ADI_A2B_NODE objects. It
 * derives per-node upstream and downstream slot offsets from control registers, and opens
 * data-tunnel gaps in slot masks, register fields and slot-index dictionaries. It also builds slot
 * offsets from ordered stream lists, propagates pass-through stream lists along each master's
 * chain of slaves, and sets slot counts from channel counts and sampling rates. Every method works
 * by mutating the nodes in place, so the PassDNStreamList and PassUPStreamList that
 * AutoSlotCalcFromStreamAD241x writes onto slaves are the same fields the prune methods later
 * read. Nodes are found by linear scans on nID: slaves under a master are numbered from the
 * master's nID upward, so the first slave shares that nID. In the dictionary-building methods, a
 * stream's slot offset is the sum of nNumSlots over the entries before it in its list.
 */
using A2B.utility;
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;


namespace A2B.NodeProperties
{
    public static partial class GraphUtility
    {
        /// <summary>
        /// Returns the downstream slot position just past what this node places on its B side. A
        /// master contributes only its DNSLOTS count. A slave adds its local down slots, limited to
        /// the low 7 bits of LDNSLOTS. For example, DNSLOTS 4 with LDNSLOTS 0x83 gives 4 + 3 = 7.
        /// </summary>
        private static int getCurrNodeDwnStreaminB(ADI_A2B_NODE currNode, ArrayList A2BGraph)
        {
            int offset;
            // The master has no LDNSLOTS term here; only slaves add their masked local count.
            if (currNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                offset = currNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
            else
                offset = currNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS + (currNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x7f);
            return offset;
        }

        /// <summary>
        /// Returns where this node's downstream data begins on its A side, taken from the node
        /// directly upstream. A master starts at 0. Slave 0 reads the master's DNSLOTS. Any other
        /// slave reads the previous slave's DNSLOTS plus the low 7 bits of its LDNSLOTS, matching
        /// what getCurrNodeDwnStreaminB would return for that previous slave.
        /// </summary>
        private static int getCurrNodeDwnStreaminA(ADI_A2B_NODE currNode, ArrayList A2BGraph)
        {
            int offset;
            if (currNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                offset = 0;
            else
            {
                ushort nNodeID = currNode.nID;
                // Slave 0 sits next to the master, so the upstream neighbour is looked up as a
                // master rather than as slave -1.
                if (nNodeID == 0)
                {
                    // With nNodeID 0, the master lookup matches a master whose nID equals 0 &
                    // 0xFF00, that is 0.
                    ADI_A2B_NODE previousNode = GraphUtility.raldaren_a2bGetNode(A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, nNodeID);
                    offset = previousNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
                }
                else
                {
                    // Any other slave takes slave nID - 1 as its neighbour. If no such slave
                    // exists, raldaren_a2bGetNode yields whatever sits at graph index 0, or null
                    // if that lookup throws.
                    ADI_A2B_NODE previousNode = GraphUtility.raldaren_a2bGetNode(A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, (ushort)(nNodeID - 1));
                    offset = previousNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS + (previousNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x7f);
                }
            }

            return offset;
        }

        /// <summary>
        /// Upstream slot count seen on this node's A side: 0 for a master, otherwise this node's
        /// UPSLOTS plus LUPSLOTS. Unlike the downstream case, LUPSLOTS is added unmasked.
        /// </summary>
        private static int getCurrNodeUpStreaminA(ADI_A2B_NODE currNode, ArrayList A2BGraph)
        {
            if (currNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                return 0;
            return currNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS + currNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS;
        }

        /// <summary>
        /// Upstream slots arriving on this node's B side, taken from the next slave (nID + 1) as
        /// its UPSLOTS plus LUPSLOTS. The result is 0 when CheckForLastSlave reports this ID as the
        /// last one.
        /// </summary>
        private static int getCurrNodeUpStreaminB(ADI_A2B_NODE currNode, ArrayList A2BGraph)
        {
            int offset;
            ushort nNodeID = currNode.nID;
            // The last slave has no node behind it, so its B side carries nothing upstream.
            if (!CheckForLastSlave(nNodeID))
            {
                ADI_A2B_NODE nextNode = GraphUtility.raldaren_a2bGetNode(A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, (ushort)(nNodeID + 1));
                offset = nextNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS + nextNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS;
            }
            else
                offset = 0;
            return offset;
        }

        /// <summary>
        /// Opens a data-tunnel gap of numDwnSlots / numUpSlots at the given down and up offsets. It
        /// first stores both offsets on the node's tunnel stream. It then widens the down and/or up
        /// masks depending on position, and sets tunnel config bits for the two passthrough
        /// positions. A passive node has its slot count registers raised; an active one has its
        /// offset and slot registers written. Finally, every slot-index dictionary entry at or
        /// above the offsets is shifted, so named streams keep their positions after the gap.
        /// </summary>
        private static void a2b_UpdateMaskForDataTunnel(ADI_A2B_NODE pNode, int DtDownOffSetOpt, int DtUpOffSetOpt, string position)
        {
            int Mask = 0;
            pNode.TunnelInfo.tunnelstream.dwnOffset = DtDownOffSetOpt;
            pNode.TunnelInfo.tunnelstream.upOffset = DtUpOffSetOpt;

            RALDAREN_A2B_TUNNEL_STREAM tunnelstream = pNode.TunnelInfo.tunnelstream;
            int offsetdn;
            // "PASSTHRU" leaves the down mask alone; every other position, including
            // "PASSTHRUSRC", widens it.
            if (position != "PASSTHRU")
            {
                Mask = pNode.GetDNMask();
                // Keeps mask bits below the offset and shifts the rest up by the tunnel width,
                // leaving zero bits for the tunnel. Mask 0b1011 with offset 2 and numDwnSlots 3:
                // tmpMask = 0b11, then (0b1000 << 3) | 0b11 = 0b1000011.
                int tmpMask = Mask & ((int)Math.Pow(2.0, (double)DtDownOffSetOpt) - 1);
                Mask = (Mask - tmpMask) << tunnelstream.numDwnSlots | tmpMask;
                pNode.SetDNMask(Mask);
            }
            // Mirror of the down case: "PASSTHRUSRC" leaves the up mask alone, while every other
            // position inserts numUpSlots zero bits at DtUpOffSetOpt.
            if (position != "PASSTHRUSRC")
            {
                offsetdn = pNode.GetUPMask();
                int tmpMask = offsetdn & ((int)Math.Pow(2.0, (double)DtUpOffSetOpt) - 1);
                offsetdn = (offsetdn - tmpMask) << tunnelstream.numUpSlots | tmpMask;
                pNode.SetUPMask(offsetdn);
            }

            if (position == "PASSTHRU")
            {
                // Any earlier DTCFG value is discarded here, so "PASSTHRU" ends with bits 0 and 1
                // set (0x03).
                pNode.oProperties.nDataTunlRegister.nREG_A2B_DTCFG = 0x01;
                pNode.oProperties.nDataTunlRegister.nREG_A2B_DTCFG = (byte)(pNode.oProperties.nDataTunlRegister.nREG_A2B_DTCFG | (1 << 1));
                // Only a slave whose upstream count extends past the tunnel offset grows by the
                // tunnel width; slots wholly below the offset need no room.
                if (pNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS > DtUpOffSetOpt && pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                {
                    pNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS += (ushort)tunnelstream.numUpSlots;
                }
            }
            if (position == "PASSTHRUSRC")
            {
                // "PASSTHRUSRC" likewise overwrites DTCFG and ends with bits 0 and 2 set (0x05).
                pNode.oProperties.nDataTunlRegister.nREG_A2B_DTCFG = 0x01;
                pNode.oProperties.nDataTunlRegister.nREG_A2B_DTCFG = (byte)(pNode.oProperties.nDataTunlRegister.nREG_A2B_DTCFG | (1 << 2));
                // Down slots grow only when they reach beyond the down offset, regardless of node
                // type.
                if (pNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS > DtDownOffSetOpt)
                {
                    pNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS += (ushort)tunnelstream.numDwnSlots;
                }
            }

            // A passive node raises both counts unconditionally. This comes on top of any
            // passthrough increment above, so a passive "PASSTHRU" slave past the offset gains
            // numUpSlots twice.
            if (pNode.TunnelInfo.role == RALDAREN_A2B_TUNNEL_PARICIPENT.PASSIVE)
            {
                pNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS += (ushort)tunnelstream.numDwnSlots;
                pNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS += (ushort)tunnelstream.numUpSlots;

            }
            else
            { //active so need to update DT enable registers.
                // The active branch ORs bit 0 into DTCFG. For positions other than the two
                // passthrough ones, it keeps whatever bits DTCFG already held.
                pNode.oProperties.nDataTunlRegister.nREG_A2B_DTCFG = (byte)(pNode.oProperties.nDataTunlRegister.nREG_A2B_DTCFG | (1 << 0));
                pNode.oProperties.nDataTunlRegister.nREG_A2B_DTDNOFFS = (ushort)DtDownOffSetOpt;
                pNode.oProperties.nDataTunlRegister.nREG_A2B_DTUPOFFS = (ushort)DtUpOffSetOpt;
                // Packs the down count in the low nibble and the up count in the high nibble. Two
                // down and three up slots give 0x32. Each count is assumed to fit in 4 bits, since
                // a larger down count would spill into the up field.
                pNode.oProperties.nDataTunlRegister.nREG_A2B_DTSLOTS = (ushort)(tunnelstream.numDwnSlots | tunnelstream.numUpSlots << 4);
            }
            //Update index Dictionary
            a2b_UpdateSlotIndexDictionary(ref pNode.DwnConsumeSlotIndexByName, DtDownOffSetOpt, tunnelstream.numDwnSlots);
            // Together with the call above and the one below, these shift the three downstream
            // dictionaries by numDwnSlots for every entry at or past DtDownOffSetOpt.
            a2b_UpdateSlotIndexDictionary(ref pNode.PassDwnSlotIndexByName, DtDownOffSetOpt, tunnelstream.numDwnSlots);
            a2b_UpdateSlotIndexDictionary(ref pNode.DwnContributeSlotIndexByName, DtDownOffSetOpt, tunnelstream.numDwnSlots);

            // The upstream dictionaries shift by numUpSlots at DtUpOffSetOpt, independently of the
            // downstream side.
            a2b_UpdateSlotIndexDictionary(ref pNode.UpConsumeSlotIndexByName, DtUpOffSetOpt, tunnelstream.numUpSlots);
            a2b_UpdateSlotIndexDictionary(ref pNode.PassUpSlotIndexByName, DtUpOffSetOpt, tunnelstream.numUpSlots);
            a2b_UpdateSlotIndexDictionary(ref pNode.UpContributeSlotIndexByName, DtUpOffSetOpt, tunnelstream.numUpSlots);
        }

        /// <summary>
        /// Makes room downstream for a tunnel that passes this node. The consumed-slot mask and its
        /// dictionary shift only when GetMaxDwnSlotsFromMask returns a value above the offset. The
        /// DNSLOTS count and the pass/contribute dictionaries shift only when DNSLOTS exceeds the
        /// offset. Returns true exactly when DNSLOTS did not exceed the offset and so was left
        /// unchanged.
        /// </summary>
        private static bool a2b_UpdateMaskForDataTunnelWADwn(ADI_A2B_NODE pNode, int DtDownOffSetOpt, RALDAREN_A2B_TUNNEL_STREAM PassTunnel)
        {
            int Mask = 0;
            int maxDwnSlots = 0;
            bool bDwnConsumeOrContribute = false;

            // The consume side is tested against the mask's extent rather than DNSLOTS, so the
            // mask and the count can each be adjusted without the other.
            if (pNode.GetMaxDwnSlotsFromMask(ref maxDwnSlots) > DtDownOffSetOpt ) {
                    Mask = pNode.GetDNMask();
                   
                    int tmpMask = Mask & ((int)Math.Pow(2.0, (double)DtDownOffSetOpt) - 1);
                    // Same bit insertion as in a2b_UpdateMaskForDataTunnel: low bits stay, and
                    // bits at or above the offset move up by the passing tunnel's down width.
                    Mask = (Mask - tmpMask) << PassTunnel.numDwnSlots | tmpMask;
                    pNode.SetDNMask(Mask);
                    a2b_UpdateSlotIndexDictionary(ref pNode.DwnConsumeSlotIndexByName, DtDownOffSetOpt, PassTunnel.numDwnSlots);
                }
            // A node whose down slots all lie below the tunnel offset is untouched, and the caller
            // is told so via the true result.
            if (pNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS > DtDownOffSetOpt)
            {
                pNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS += (ushort)PassTunnel.numDwnSlots;
                //Update index dictionary
                a2b_UpdateSlotIndexDictionary(ref pNode.PassDwnSlotIndexByName, DtDownOffSetOpt, PassTunnel.numDwnSlots);
                a2b_UpdateSlotIndexDictionary(ref pNode.DwnContributeSlotIndexByName, DtDownOffSetOpt, PassTunnel.numDwnSlots);
                bDwnConsumeOrContribute = false;
            }
            else
            {
                bDwnConsumeOrContribute = true;                                      
            }
            
            
            return bDwnConsumeOrContribute;
        }

        /// <summary>
        /// Upstream counterpart of a2b_UpdateMaskForDataTunnelWADwn, with the same return rule
        /// applied to UPSLOTS. Here the consume-side test is whether the up mask has any bit at or
        /// above the offset.
        /// </summary>
        private static bool a2b_UpdateMaskForDataTunnelWAUp(ADI_A2B_NODE pNode, int DtUpOffSetOpt, RALDAREN_A2B_TUNNEL_STREAM PassTunnel)
        {
            int offsetdn;
            int maxDwnSlots = 0;
            bool bDwnConsumeOrContribute = false;


            // Shifting right by the offset leaves only the bits at or above it. Mask 0b0110 with
            // offset 3 gives 0, so a mask lying wholly below the tunnel is left as is.
            if ((pNode.GetUPMask() >> DtUpOffSetOpt) != 0) {

                offsetdn = pNode.GetUPMask();
                int tmpMask = offsetdn & ((int)Math.Pow(2.0, (double)DtUpOffSetOpt) - 1);
                offsetdn = (offsetdn - tmpMask) << PassTunnel.numUpSlots | tmpMask;
                pNode.SetUPMask(offsetdn);
                a2b_UpdateSlotIndexDictionary(ref pNode.UpConsumeSlotIndexByName, DtUpOffSetOpt, PassTunnel.numUpSlots);
                


            }
            // Count and pass/contribute dictionaries move only if upstream slots extend past the
            // offset; otherwise the method reports true.
            if (pNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS > DtUpOffSetOpt)
            {
                pNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS += (ushort)PassTunnel.numUpSlots;
                //Update index dictionary              
                a2b_UpdateSlotIndexDictionary(ref pNode.PassUpSlotIndexByName, DtUpOffSetOpt, PassTunnel.numUpSlots);
                a2b_UpdateSlotIndexDictionary(ref pNode.UpContributeSlotIndexByName, DtUpOffSetOpt, PassTunnel.numUpSlots);
                bDwnConsumeOrContribute = false;
            }
            else
            {
                bDwnConsumeOrContribute = true;
            }

            return bDwnConsumeOrContribute;
        }

        /// <summary>
        /// Adds Val to every slot index that is greater than or equal to Offset. For {A:0, B:4,
        /// C:6} with Offset 4 and Val 2, the result is {A:0, B:6, C:8}. An entry exactly at the
        /// offset moves too, because the gap is inserted before it.
        /// </summary>
        private static void a2b_UpdateSlotIndexDictionary(ref Dictionary<string, int> SlotIndexDictionary, int Offset, int Val)
        {
            for (int i = 0; i < SlotIndexDictionary.Count; i++)
            {
                // Only values of existing keys change, so Count and entry order stay fixed while
                // the loop indexes with ElementAt. Each ElementAt enumerates from the start, so
                // the loop is quadratic in the dictionary size.
                string key = SlotIndexDictionary.ElementAt(i).Key;
                int value = SlotIndexDictionary.ElementAt(i).Value;
                if (value >= Offset)
                {
                    SlotIndexDictionary[key] = value + Val;
                }
            }
        }
        //new graph stream offset calculation from stream list.
        public static void CalculateSlotIndexForMaster(ADI_A2B_NODE pNodeMaster)
        {
            // Rebuilds the master's downstream-contribute and upstream-consume slot indexes from
            // its stream lists, and sets DNSLOTS and UPSLOTS to match. The two dictionaries are
            // treated as a pair: only DwnContributeSlotIndexByName is null-checked before both are
            // cleared or created. Stream names must be unique within each list, because
            // Dictionary.Add throws on a repeated key.
            if (pNodeMaster.DwnContributeSlotIndexByName != null)
            {
                pNodeMaster.DwnContributeSlotIndexByName.Clear();
                pNodeMaster.UpConsumeSlotIndexByName.Clear();
            }
            else
            {
                pNodeMaster.DwnContributeSlotIndexByName = new Dictionary<string, int>();
                pNodeMaster.UpConsumeSlotIndexByName = new Dictionary<string, int>();
            }
            //Calculate downstream from master
            pNodeMaster.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = 0;//Initialize local down slot count before calculation
            // With no downstream source streams, the master keeps DNSLOTS 0 and an empty
            // contribute dictionary.
            if (pNodeMaster.DwnSourceStreamList != null && pNodeMaster.DwnSourceStreamList.Count > 0)
            {
                pNodeMaster.DwnContributeSlotIndexByName.Add(pNodeMaster.DwnSourceStreamList[0].StreamName, 0);
                for (int i = 1; i < pNodeMaster.DwnSourceStreamList.Count; i++)
                {
                    // A stream's offset is the slot total of the streams before it. Streams with
                    // 2, 4 and 1 slots land at 0, 2 and 6, and DNSLOTS becomes 7.
                    int GSO = pNodeMaster.DwnSourceStreamList.Take(i).Sum(item => item.nNumSlots);
                    pNodeMaster.DwnContributeSlotIndexByName.Add(pNodeMaster.DwnSourceStreamList[i].StreamName, GSO);
                }
                pNodeMaster.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = (ushort)(pNodeMaster.DwnSourceStreamList.Sum(item => item.nNumSlots));
            }
            //Calculate upstream from master.....
            for (int nIndex = 0; nIndex < pNodeMaster.UpSinkStreamList.Count; nIndex++)
            {
                //Find up trequest from sink
                //We need to find this link between src and sink
                int IndexPassUpStreamList = pNodeMaster.PassUPStreamList.FindIndex(item => item.StreamID == pNodeMaster.UpSinkStreamList[nIndex].StreamID);
                // An up sink whose StreamID does not appear in PassUPStreamList gets no dictionary
                // entry and is skipped silently.
                if (IndexPassUpStreamList != (-1))//If we really have this link betwwen src and sink
                {
                    if (IndexPassUpStreamList != 0)//and this is not the first Link
                    {
                        // The offset is the slot total of the PassUPStreamList entries ahead of
                        // the match, so a match at index 2 behind entries of 3 and 1 slots sits at
                        // 4.
                        int i = pNodeMaster.PassUPStreamList.Take(IndexPassUpStreamList).Sum(item => item.nNumSlots);//add addterior links numSlot
                        pNodeMaster.UpConsumeSlotIndexByName.Add(pNodeMaster.PassUPStreamList[IndexPassUpStreamList].StreamName, i);//trace it in dictionary
                    }
                    else
                    {//if this is the connection from master to src.
                        pNodeMaster.UpConsumeSlotIndexByName.Add(pNodeMaster.PassUPStreamList[IndexPassUpStreamList].StreamName, 0);//we don't have offset 
                    }
                }
                 
            }
             // UPSLOTS counts every stream passing up to the master, including those no up sink
             // matched.
             pNodeMaster.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = (ushort)pNodeMaster.PassUPStreamList.Sum(item => item.nNumSlots);

        }
        //new calculateStreamSlotng
        public static void AutoSlotCalcFromStreamAD241x(ArrayList A2BGraph)
        {
            // Propagates stream lists along each master's slave chain. For each master found among
            // the first 24 graph positions, each slave's PassUPStreamList becomes everything
            // sourced by slaves further down, farthest first. Each slave's PassDNStreamList starts
            // as a copy of the master's SourceStreamList. Along the way, per-slave slot totals are
            // gathered into local lists. There is room for four master indices.
            uint[] aMasterNodeIndex = new uint[4];
            ADI_A2B_NODE currNode, pNodeMaster;
            RALDAREN_A2B_NODE_TYPE type;
            int i = 0, j = 0;
            byte nNumMasterNodes = 0;
            ushort nNodeID;
            int nSlaveNodeIndex;

            // Positions past the end of the graph are filled with a fresh ADI_A2B_NODE, so only
            // real entries whose eType is master are recorded.
            for (i = 0; i < 24; i++)
            {
                if (i < A2BGraph.Count)
                    currNode = (ADI_A2B_NODE)A2BGraph[i];
                else
                    currNode = new ADI_A2B_NODE();
                type = currNode.eType;
                if (type == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                {
                    aMasterNodeIndex[nNumMasterNodes] = (uint)i;
                    nNumMasterNodes++;
                }
            }
            for (j = 0; j < nNumMasterNodes; j++)
            {
                uint nMasterNodeIndex;

                nMasterNodeIndex = aMasterNodeIndex[j];
                currNode = (ADI_A2B_NODE)A2BGraph[(int)nMasterNodeIndex];
                // Slot totals of the master's own source and sink streams, computed per master.
                int SrcPortsCNT = currNode.SourceStreamList.Sum(item => item.nNumSlots);
                int SnkPortsCNT = currNode.SinkStreamList.Sum(item => item.nNumSlots);
                List<int> NodeSrcChNUMList = new List<int>();
                List<int> uplinkMaskTMP = new List<int>();
                List<int> downlinkMaskTMP = new List<int>();
                List<int> NodeSimChNUMList = new List<int>();
                List<int> ModifiedNodeSrcChNUMList = new List<int>();
                List<int> ModifiedNodeSimChNUMList = new List<int>();
                // Slaves are addressed by ID master.nID + a, so a master with
                // nNumSlaveNodesContdToMaster 3 and nID 0 covers slave IDs 0, 1 and 2.
                for (int a = 0; a < currNode.nNumSlaveNodesContdToMaster; a++)
                {
                    nNodeID = (ushort)(currNode.nID + (ushort)a);
                    nSlaveNodeIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraph, nNodeID);
                    pNodeMaster = (ADI_A2B_NODE)A2BGraph[nSlaveNodeIndex];

                    // Despite its name, pNodeMaster here holds the slave. Its sink total goes to
                    // NodeSrcChNUMList and its source total to NodeSimChNUMList.
                    NodeSrcChNUMList.Add(pNodeMaster.SinkStreamList.Sum(item => item.nNumSlots));
                    NodeSimChNUMList.Add(pNodeMaster.SourceStreamList.Sum(item => item.nNumSlots));
                }

                //This portion of the code is to adjust PassUPStreamList
                for (int T1 = currNode.nNumSlaveNodesContdToMaster - 2; T1 >= 0; T1--)
                {
                    // Walks from the second-to-last slave back to the first, so each node copies a
                    // list its neighbour has already extended. With slaves 0, 1 and 2, slave 1
                    // gets slave 2's pass list plus slave 2's sources. Slave 0 then gets all of
                    // that plus slave 1's sources. The last slave's PassUPStreamList is left as it
                    // was.
                    nNodeID = (ushort)(currNode.nID + (ushort)T1);
                    nSlaveNodeIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraph, nNodeID);
                    pNodeMaster = (ADI_A2B_NODE)A2BGraph[nSlaveNodeIndex];

                    nNodeID = (ushort)(currNode.nID + (ushort)T1 + 1);
                    nSlaveNodeIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraph, nNodeID);
                    ADI_A2B_NODE nextNode = (ADI_A2B_NODE)A2BGraph[nSlaveNodeIndex];

                    // Duplicate gives this node its own list, so the following AddRange does not
                    // also grow the next node's PassUPStreamList.
                    pNodeMaster.PassUPStreamList = nextNode.PassUPStreamList.Duplicate();
                    pNodeMaster.PassUPStreamList.AddRange(nextNode.SourceStreamList);
                }

                // The first slave shares the master's nID, and its downstream pass list is seeded
                // from a copy of the master's sources.
                nNodeID = currNode.nID;
                nSlaveNodeIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraph, nNodeID);
                pNodeMaster = (ADI_A2B_NODE)A2BGraph[nSlaveNodeIndex];
                pNodeMaster.PassDNStreamList = currNode.SourceStreamList.Duplicate();


                //This portion of the code is to adjust PassDNStreamList
                for (int T1 = 1; T1 < currNode.nNumSlaveNodesContdToMaster; T1++)
                {

                    // Walks forward from the second slave, copying the previous slave's
                    // PassDNStreamList, so every slave starts from the master's source list.
                    nNodeID = (ushort)(currNode.nID + (ushort)T1);
                    nSlaveNodeIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraph, nNodeID);
                    pNodeMaster = (ADI_A2B_NODE)A2BGraph[nSlaveNodeIndex];


                    nNodeID = (ushort)(currNode.nID + (ushort)T1 - 1);
                    nSlaveNodeIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraph, nNodeID);
                    ADI_A2B_NODE previousNode = (ADI_A2B_NODE)A2BGraph[nSlaveNodeIndex];

                    pNodeMaster.PassDNStreamList = previousNode.PassDNStreamList.Duplicate();

                    a2b_PrunePassDNListAD241x(pNodeMaster);


                }

                // After propagation, records each slave's pass-down and pass-up slot totals in
                // chain order.
                for (int T2 = 0; T2 < currNode.nNumSlaveNodesContdToMaster; T2++)
                {
                    nNodeID = (ushort)(currNode.nID + (ushort)T2);
                    nSlaveNodeIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraph, nNodeID);
                    pNodeMaster = (ADI_A2B_NODE)A2BGraph[nSlaveNodeIndex];

                    ModifiedNodeSrcChNUMList.Add(pNodeMaster.PassDNStreamList.Sum(item => item.nNumSlots));
                    ModifiedNodeSimChNUMList.Add(pNodeMaster.PassUPStreamList.Sum(item => item.nNumSlots));
                }

            }

        }
       
        /// <summary>
        /// Rebuilds a slave's downstream consume and pass slot indexes. Each sink stream found in
        /// PassDNStreamList gets its slot offset recorded, and a bit mask of its slots is ORed in.
        /// The mask is appended to MaskDN, so calling this for slaves in order yields masks in node
        /// order. Trailing pass streams that end at this node are then dropped, and the pass
        /// dictionary is built from what remains.
        /// </summary>
        private static void a2b_PrunePassDNList(ADI_A2B_NODE pSlaveNode, ref List<int> MaskDN)
        {
            int MaskVDNTmp = 0;
            // Only DwnConsumeSlotIndexByName is null-checked; PassDwnSlotIndexByName is assumed to
            // exist whenever it does.
            if (pSlaveNode.DwnConsumeSlotIndexByName != null)
            {
                pSlaveNode.DwnConsumeSlotIndexByName.Clear();
                pSlaveNode.PassDwnSlotIndexByName.Clear();
            }
            else
            {
                pSlaveNode.DwnConsumeSlotIndexByName = new Dictionary<string, int>();
                pSlaveNode.PassDwnSlotIndexByName = new Dictionary<string, int>();

            }
            for (int nIndex = 0; nIndex < pSlaveNode.SinkStreamList.Count; nIndex++)
            {
                //Find passdn stream from NodeSRC
                //We need to find this link between src and sink
                int IndexPassDNStreamList = pSlaveNode.PassDNStreamList.FindIndex(item => item.StreamID == pSlaveNode.SinkStreamList[nIndex].StreamID);

                // Sinks with no matching StreamID in the pass list add neither a dictionary entry
                // nor mask bits.
                if (IndexPassDNStreamList != (-1))//If we really have this link betwwen src and sink
                {
                    if (IndexPassDNStreamList != 0)//and this is not the first Link
                    {
                        int i = pSlaveNode.PassDNStreamList.Take(IndexPassDNStreamList).Sum(item => item.nNumSlots);//add addterior links numSlot
                        pSlaveNode.DwnConsumeSlotIndexByName.Add(pSlaveNode.PassDNStreamList[IndexPassDNStreamList].StreamName, i);//trace it in dictionary
                        // The mask covers nNumSlots - nChnSkip slots starting at the stream's
                        // offset. A stream at offset 3 with 4 slots and nChnSkip 1 adds (2^3 - 1)
                        // << 3 = 0b111000.
                        MaskVDNTmp |= ((int)Math.Pow(2, (double)(pSlaveNode.SinkStreamList[nIndex].nNumSlots - pSlaveNode.SinkStreamList[nIndex].nChnSkip)) - (int)1) << i;

                    }
                    else
                    {//if this is the connection from master to src.
                        pSlaveNode.DwnConsumeSlotIndexByName.Add(pSlaveNode.PassDNStreamList[IndexPassDNStreamList].StreamName, 0);//we don't have offset 
                        MaskVDNTmp |= ((int)Math.Pow(2, (double)(pSlaveNode.SinkStreamList[nIndex].nNumSlots - pSlaveNode.SinkStreamList[nIndex].nChnSkip)) - (int)1);
                    }
                }
                
            }
            //update VDNMask
            MaskDN.Add(MaskVDNTmp);
            //We can still see some links pending from SRC to Sink, in that case we put 
            //this accumulated link value as PassDNStreamList
            while (pSlaveNode.PassDNStreamList.Count > 0)
            {
                // Drops streams from the end while every DestID is this node; an empty DestID also
                // counts, as Any is false on it. It stops at the first trailing stream with
                // another destination, so streams ending here that sit ahead of one still
                // travelling on are kept.
                if (pSlaveNode.PassDNStreamList[pSlaveNode.PassDNStreamList.Count - 1].DestID.Any(item => item != pSlaveNode.nID))
                    break;
                else
                {
                    pSlaveNode.PassDNStreamList.RemoveAt(pSlaveNode.PassDNStreamList.Count - 1);
                }
            }
            //Update Pass Dirctionary depending on these entries in these entries of streamlist
            if (pSlaveNode.PassDNStreamList.Count != 0)
            {
                // Pass offsets are recomputed from the trimmed list, starting at 0 for its first
                // entry.
                pSlaveNode.PassDwnSlotIndexByName.Add(pSlaveNode.PassDNStreamList[0].StreamName, 0);
                //calculate rest of the slot offsets from first and add
                for (int i = 1; i < pSlaveNode.PassDNStreamList.Count; i++)
                {
                    int GSO = pSlaveNode.PassDNStreamList.Take(i).Sum(item => item.nNumSlots);
                    pSlaveNode.PassDwnSlotIndexByName.Add(pSlaveNode.PassDNStreamList[i].StreamName, GSO);
                }
            }     
        }
        
        /// <summary>
        /// Upstream twin of a2b_PrunePassDNList, working on PassUPStreamList and the up
        /// dictionaries. Its mask is inserted at the front of MaskUP, so calling it from the
        /// farthest slave toward the master leaves MaskUP in node order.
        /// </summary>
        private static void a2b_PrunePassUPList(ADI_A2B_NODE pSlaveNode, ref List<int> MaskUP)
        {
            int MaskVUPTmp = 0;
            if (pSlaveNode.UpConsumeSlotIndexByName != null)
            {
                pSlaveNode.UpConsumeSlotIndexByName.Clear();
                pSlaveNode.PassUpSlotIndexByName.Clear();
            }
            else
            {
                pSlaveNode.UpConsumeSlotIndexByName = new Dictionary<string, int>();
                pSlaveNode.PassUpSlotIndexByName = new Dictionary<string, int>();
            }
            for (int nIndex = 0; nIndex < pSlaveNode.SinkStreamList.Count; nIndex++)
            {
                //Find up trequest from DNSRC
                //We need to find this link between src and sink
                int IndexPassUPStreamList = pSlaveNode.PassUPStreamList.FindIndex(item => item.StreamID == pSlaveNode.SinkStreamList[nIndex].StreamID);

                // As downstream: a sink with no matching StreamID in PassUPStreamList contributes
                // nothing; otherwise its offset is the slot sum of the entries ahead of it.
                if (IndexPassUPStreamList != (-1))//If we really have this link betwwen src and sink
                {
                    if (IndexPassUPStreamList != 0)//and this is not the first Link
                    {
                        int i = pSlaveNode.PassUPStreamList.Take(IndexPassUPStreamList).Sum(item => item.nNumSlots);//add addterior links numSlot
                        pSlaveNode.UpConsumeSlotIndexByName.Add(pSlaveNode.PassUPStreamList[IndexPassUPStreamList].StreamName, i);//trace it in dictionary
                        MaskVUPTmp |= ((int)Math.Pow(2, (double)(pSlaveNode.SinkStreamList[nIndex].nNumSlots - pSlaveNode.SinkStreamList[nIndex].nChnSkip)) - (int)1) << i;
                    }
                    else
                    {//if this is the connection from master to src.
                        pSlaveNode.UpConsumeSlotIndexByName.Add(pSlaveNode.PassUPStreamList[IndexPassUPStreamList].StreamName, 0);//we don't have offset 
                        MaskVUPTmp |= ((int)Math.Pow(2, (double)(pSlaveNode.SinkStreamList[nIndex].nNumSlots - pSlaveNode.SinkStreamList[nIndex].nChnSkip)) - (int)1);
                    }
                }
                 
            }
            //update VDNMask
            MaskUP.Insert(0, MaskVUPTmp);
            //We can still see some links pending from SRC to Sink, in that case we put 
            //this accumulated link value as PassUPStreamList
            while (pSlaveNode.PassUPStreamList.Count > 0)
            {
                // Same trailing trim: the last entries are removed while all their DestID values
                // equal this node, stopping at the first that goes elsewhere.
                if (pSlaveNode.PassUPStreamList[pSlaveNode.PassUPStreamList.Count - 1].DestID.Any(item => item != pSlaveNode.nID))
                    break;
                else
                {
                    pSlaveNode.PassUPStreamList.RemoveAt(pSlaveNode.PassUPStreamList.Count - 1);
                }
            }
            //Update Pass Dirctionary depending on these entries in these entries of streamlist
            if (pSlaveNode.PassUPStreamList.Count > 0)
            {
                pSlaveNode.PassUpSlotIndexByName.Add(pSlaveNode.PassUPStreamList[0].StreamName, 0);
                //calculate rest of the slot offsets from first and add
                for (int i = 1; i < pSlaveNode.PassUPStreamList.Count; i++)
                {
                    int GSO = pSlaveNode.PassUPStreamList.Take(i).Sum(item => item.nNumSlots);
                    pSlaveNode.PassUpSlotIndexByName.Add(pSlaveNode.PassUPStreamList[i].StreamName, GSO);
                }
            }
        }
        
        private static void a2b_PrunePassDNListAD241x(ADI_A2B_NODE pSlaveNode)
        {
        }


        /// <summary>
        /// Sets nNumSlots on source streams from channel count and sampling rate, for each master
        /// and its connected slaves. It returns true once any master source stream has SamplingRate
        /// / 48 above 1.
        /// </summary>
        private static bool CalcSlotFromChannel(ref ArrayList A2BGraph, ref uint[] aMasterNodeIndex, ref byte nNumMasterNode)
        {
            uint nMasterNodeIndex;
            ADI_A2B_NODE pNodeMaster;
            ADI_A2B_NODE pSlaveNode;
            int k;
            bool bI2SRateExceedsBCLKRate = false;

            for (int j = 0; j < nNumMasterNode; j++)
            {
                nMasterNodeIndex = aMasterNodeIndex[j];
                pNodeMaster = (ADI_A2B_NODE)A2BGraph[(int)nMasterNodeIndex];
                //max local channels are 8, but 2 or 3 can be DWONSTREAM and remaning UPSTREAM, but there
                //is no transit information available in masterproperties, so we have to loop through all local
                // SRC streams
                for (int a = 0; a < pNodeMaster.SourceStreamList.Count; a++)
                {
                    // On such a master stream, the remaining streams of that master are left as
                    // they were; the slaves and the other masters are still processed.
                    if(pNodeMaster.SourceStreamList[a].SamplingRate / 48 > 1f)
                    {
                        bI2SRateExceedsBCLKRate = true;
                        break;
                    }
                    // Master streams at 48 or below take one slot per channel.
                    pNodeMaster.SourceStreamList[a].nNumSlots = pNodeMaster.SourceStreamList[a].nNumCh;
                }
                //we dont have to do anything to master as of yet, we know its spitting out 48k all the time and 
                //important registers are  set accordingly=8 STREAMS 

                //continue on slave nodes
                for (int i = 0; i < pNodeMaster.nNumSlaveNodesContdToMaster; i++)
                {
                    // Slave IDs again run from the master's nID upward.
                    ushort nNodeID = (ushort)(pNodeMaster.nID + (ushort)i);
                    k = GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraph, nNodeID);
                    pSlaveNode = (ADI_A2B_NODE)A2BGraph[k];
                    //Every slave node can accodmodate up to 8 local channels and 2 Src and 2 Sink Streams.
                    //A Node unless is DDRC Source, all SRC channel must have same rate
                    for (int a = 0; a < pSlaveNode.SourceStreamList.Count; a++)
                    {
                        // Rate multiple relative to 48: a stream at 96 gives 2.
                        float ChannelSamplingRateMultiple = pSlaveNode.SourceStreamList[a].SamplingRate / 48;
						if (ChannelSamplingRateMultiple > 1)
						{
                            // Above 48, slots scale with the multiple only while bit 0x40 of
                            // I2SRATE is clear. For example, 2 channels at 96 take 4 slots; with
                            // the bit set they take 2.
                            if ((pSlaveNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x40) == 0)
                            {
                                pSlaveNode.SourceStreamList[a].nNumSlots = (int)(ChannelSamplingRateMultiple * pSlaveNode.SourceStreamList[a].nNumCh);
                            }
                            else
							    pSlaveNode.SourceStreamList[a].nNumSlots = pSlaveNode.SourceStreamList[a].nNumCh;
						}						                              
                        else if (ChannelSamplingRateMultiple < 1)
						{
							// Below 48, slots scale down only when bit 0x80 of I2SRATE is set. The
							// cast to int truncates any fraction.
							if ((pSlaveNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x80) > 0)
								pSlaveNode.SourceStreamList[a].nNumSlots = (int)(ChannelSamplingRateMultiple * pSlaveNode.SourceStreamList[a].nNumCh);
							else
							    pSlaveNode.SourceStreamList[a].nNumSlots = pSlaveNode.SourceStreamList[a].nNumCh;							
						}						
						else
						{
							// A multiple of exactly 1 maps channels to slots one to one.
							pSlaveNode.SourceStreamList[a].nNumSlots = pSlaveNode.SourceStreamList[a].nNumCh;														  
						}
						
                    }
                   

                }

            }
            return bI2SRateExceedsBCLKRate;
        }

        /// <summary>
        /// Returns the graph index of the first slave whose nID matches, skipping entries that are
        /// not ADI_A2B_NODE. When nothing matches it returns 0, which callers cannot tell apart
        /// from a match at index 0.
        /// </summary>
        public static int raldaren_a2b_getSlaveNodeIndex(ArrayList A2BGraph, ushort nNodeID)
        {
            int nNodeIndex = 0;
            ADI_A2B_NODE node = null;
            for (int i = 0; i < A2BGraph.Count; i++)
            {
                if (A2BGraph[i] is ADI_A2B_NODE)
                {
                    node = (ADI_A2B_NODE)A2BGraph[i];
                    if (node.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE && nNodeID == node.nID)
                    {
                        nNodeIndex = i;
                        break;
                    }
                }
            }
            return nNodeIndex;
        }

        /// <summary>
        /// Returns the index of the first master whose nID equals the requested ID with its low
        /// byte cleared, or 0 when none matches.
        /// </summary>
        public static int raldaren_a2b_getMasterNodeIndex(ArrayList A2BGraph, ushort nNodeID)
        {
            int nNodeIndex = 0;
            ADI_A2B_NODE node = null;
            for (int i = 0; i < A2BGraph.Count; i++)
            {
                if (A2BGraph[i] is ADI_A2B_NODE)
                {
                    node = (ADI_A2B_NODE)A2BGraph[i];
                    // Only the high byte of the requested ID is compared: 0x0103 looks for a
                    // master with nID 0x0100.
                    if (node.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER && ((nNodeID & 0xFF00) == node.nID))
                    {
                        nNodeIndex = i;
                        break;
                    }
                }
            }
            return nNodeIndex;
        }

        /// <summary>
        /// Fetches a master or slave by ID using the index lookups above. Because those return 0 on
        /// a miss, a miss yields the graph's first element. Any exception during lookup or cast,
        /// such as indexing an empty graph, is swallowed and null is returned.
        /// </summary>
        public static ADI_A2B_NODE raldaren_a2bGetNode(ArrayList A2BGraph, RALDAREN_A2B_NODE_TYPE eType, ushort nNodeID)
        {
            ADI_A2B_NODE node = null;

            try
            {
                if (eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                {
                    int nNodeIndex = raldaren_a2b_getMasterNodeIndex(A2BGraph, nNodeID);
                    node = (ADI_A2B_NODE)A2BGraph[nNodeIndex];
                }
                else
                {
                    int nNodeIndex = raldaren_a2b_getSlaveNodeIndex(A2BGraph, nNodeID);
                    node = (ADI_A2B_NODE)A2BGraph[nNodeIndex];
                }
            }
            catch (Exception)
            {
            }

            return node;
        }
    }
}
