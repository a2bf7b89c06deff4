/*
 * Helpers that keep an A2B node graph and its audio stream and tunnel lists in step. The graph is
 * an ArrayList whose master node is found by type. Node names and node IDs are then mapped to each
 * other, so that the graph can fill per-node source, sink and tunnel data from the lists, and the
 * lists can be re-keyed from node names after the graph changes. A second group works on the
 * SLOTFMT control register. UpSlotSize and DwnSlotSize hold the widest configured up and down
 * stream width, and the register's slot-size fields are raised to fit them or set from a combo box
 * selection. The current slot widths are also read back from the register. These static fields are
 * shared state, and the register update runs only once IsStreamConfigFrmClose has been set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace A2B.NodeProperties
{
    public static partial class GraphUtility
    {
        public static bool IsConservative;
        /// <summary>
        /// Widest upstream width found by GetStreamSlotSizeFromStreamConfig. It is compared against
        /// the register and combo selections when upstream slot bits are written.
        /// </summary>
        public static byte UpSlotSize;
        /// <summary>
        /// Widest downstream width, the downstream counterpart of UpSlotSize.
        /// </summary>
        public static byte DwnSlotSize;
        /// <summary>
        /// One-shot gate for UpdateSlotFMtRegister, which clears it after acting.
        /// </summary>
        public static bool IsStreamConfigFrmClose;
        public static bool IsStreamInfotoDatEnabled=false;
        public static bool BAutoSaveWarningsEnabled = false;
        public static bool IsRegValueChanged;

        /// <summary>
        /// Rebuilds every node's SourceStreamList and SinkStreamList from StreamList and refreshes
        /// each stream's StreamSource name and DestNode map. Stream IDs of -1 stand for the master.
        /// Any other ID is added to the master's nID to locate the slave, and is used unchanged as
        /// a key into the ID-to-name map. An ID with no map entry throws KeyNotFoundException.
        /// </summary>
        public static void GraphUpdateFromStreamInfo(ref List<RALDAREN_A2B_STREAM> StreamList, ref ArrayList A2BGraph, bool bClrDstNodes = true)
        {
            // Master positions are collected into a four-slot array, and only the first master is
            // processed afterwards.
            byte newnegNodeCnt = 0;                            // negotiated node count -not gonna be more than 1
            uint[] arrNegNodeIdx = new uint[4];    //indexes of master nodes
            ADI_A2B_NODE lclNode = null;
            AD2410 lclA2B = new AD2410();
            ADI_A2B_NODE lclNodeSlave;
            int idx;
            ushort cnt;

            Dictionary<int, string> LocalNodeDict = new Dictionary<int, string>();

            if (StreamList == null) return;
            for (ushort i = 0; i < A2BGraph.Count; i++)
            {

                # region Frame the List of AD2410/AD2410R Nodes- for the Optimization Purpose
                if (A2BGraph[i] is ADI_A2B_NODE)
                {
                    lclNode = (ADI_A2B_NODE)A2BGraph[i];
                    if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                    {
                        arrNegNodeIdx[newnegNodeCnt] = i;
                        newnegNodeCnt++;
                    }
                }
                # endregion
            }
            // Any extra masters are ignored from here on.
            if (newnegNodeCnt > 1) newnegNodeCnt = 1;
            if (newnegNodeCnt == 0) return;

            for (int cntr = 0; cntr < newnegNodeCnt; cntr++)
            {
                uint negNodeIdx = arrNegNodeIdx[cntr];    //indexes of master nodes

                lclNode = (ADI_A2B_NODE)A2BGraph[(int)negNodeIdx];

                // The master is keyed as nID - 1, so a stream ID of -1 resolves to the master's
                // name only when that key equals -1. A duplicate key here or for a slave throws
                // ArgumentException.
                LocalNodeDict.Add(lclNode.nID - 1, lclNode.NodeName);
                lclNode.SourceStreamList.Clear();
                lclNode.SinkStreamList.Clear();

                // Slaves are found at master nID + 0, +1, and so on, up to the number of connected
                // slaves. Their old stream lists are cleared before being refilled below.
                for (int j = 0; j < lclNode.nNumSlaveNodesContdToMaster; j++)
                {
                    cnt = (ushort)(lclNode.nID + (ushort)j);
                    idx = raldaren_a2b_getSlaveNodeIndex(A2BGraph, cnt);
                    lclNodeSlave = (ADI_A2B_NODE)A2BGraph[idx];
                    LocalNodeDict.Add(lclNodeSlave.nID, lclNodeSlave.NodeName);
                    lclNodeSlave.SourceStreamList.Clear();
                    lclNodeSlave.SinkStreamList.Clear();
                }

                for (int j = 0; j < StreamList.Count; j++)
                {
                    if (StreamList[j].StreamSourceNodeID == -1)
                    {
                        lclNode.SourceStreamList.Add(StreamList[j]);
                    }
                    else
                    {
                        // Only the low byte of the source ID is used as the offset from the
                        // master's ID.
                        cnt = (ushort)(lclNode.nID + (ushort)(StreamList[j].StreamSourceNodeID & 0xFF));
                        idx = raldaren_a2b_getSlaveNodeIndex(A2BGraph, cnt);
                        lclNodeSlave = (ADI_A2B_NODE)A2BGraph[idx];
                        lclNodeSlave.SourceStreamList.Add(StreamList[j]);
                    }
                    StreamList[j].StreamSource = LocalNodeDict[StreamList[j].StreamSourceNodeID];

                    //if null then create else clear and regenerate
                    if (StreamList[j].DestNode != null)
                    {
                         // With bClrDstNodes false, an existing DestNode map is kept as is and is
                         // not refilled below. A null one is still replaced by an empty map.
                         if (bClrDstNodes==true)
                            StreamList[j].DestNode.Clear();
                    }
                    else StreamList[j].DestNode = new Dictionary<string, int>();

                    // Each destination ID adds the stream to that node's sink list, so a stream
                    // with three destinations appears in three sink lists.
                    for (int k = 0; k < StreamList[j].DestID.Count; k++)
                    {
                        if (StreamList[j].DestID[k] == -1)
                        {
                            lclNode.SinkStreamList.Add(StreamList[j]);
                        }
                        else
                        {
                            cnt = (ushort)(lclNode.nID + (ushort)(StreamList[j].DestID[k] & 0xFF));
                            idx = raldaren_a2b_getSlaveNodeIndex(A2BGraph, cnt);
                            lclNodeSlave = (ADI_A2B_NODE)A2BGraph[idx];
                            lclNodeSlave.SinkStreamList.Add(StreamList[j]);
                        }
                        if (bClrDstNodes==true)
                        {
                            string nodeName = LocalNodeDict[StreamList[j].DestID[k]];
                            StreamList[j].DestNode.Add(nodeName, StreamList[j].DestID[k]);
                        }
                    }
                }
            }
    
        }

        /// <summary>
        /// Sorts streams by source node ID, then by first destination ID ascending. For two streams
        /// from source 2 with first destinations 1 and 3, the one to 1 comes first. A stream with
        /// an empty DestID makes First() throw InvalidOperationException.
        /// </summary>
        public static void OptimizeStream(ref List<RALDAREN_A2B_STREAM> StreamList)
        {
            StreamList.Sort((stream1, stream2) => {
                var value = stream1.StreamSourceNodeID.CompareTo(stream2.StreamSourceNodeID);
                return value != 0 ? value : stream1.DestID.First().CompareTo(stream2.DestID.First());
            });
        }
        /// <summary>
        /// Same ordering as OptimizeStream, except that ties on the source are broken by first
        /// destination in descending order. Streams from source 2 to 1 and to 3 come out as 3 then
        /// 1.
        /// </summary>
        public static void DefaultStream(ref List<RALDAREN_A2B_STREAM> StreamList)
        {
            StreamList.Sort((stream1, stream2) => {
                var value = stream1.StreamSourceNodeID.CompareTo(stream2.StreamSourceNodeID);
                if (value == 0)
                    value = -stream1.DestID.First().CompareTo(stream2.DestID.First());
                return value;
            });
        }
        /// <summary>
        /// Stores the largest nWidth of the node's downstream and upstream source streams. An empty
        /// list leaves the previous static value in place, so values can carry over from an earlier
        /// node.
        /// </summary>
        static void GetStreamSlotSizeFromStreamConfig(ADI_A2B_NODE pNode)
        {
            if (pNode.DwnSourceStreamList.Count != 0)
                DwnSlotSize = (byte)pNode.DwnSourceStreamList.Max(x => (int)x.nWidth);
            if (pNode.UpSourceStreamList.Count != 0)
                UpSlotSize = (byte)pNode.UpSourceStreamList.Max(x => (int)x.nWidth);
        }

        /// <summary>
        /// Reads SLOTFMT as bits 2:0 for the downstream size code, bit 3 as a downstream flag, bits
        /// 6:4 for the upstream size code and bit 7 as an upstream flag. It warns when a flag is
        /// set, then raises a size code to fit the stored slot width only while that direction's
        /// flag is clear.
        /// </summary>
        static void UpdateSlotFMtRegister(ADI_A2B_NODE pNodeMaster)
        {
            if (IsStreamConfigFrmClose == true)
            {
                byte AMSLOT = (byte)((pNodeMaster.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0x70) >> 4);
                byte DMSLOT = (byte)((pNodeMaster.oProperties.nCTLRegister.nREG_A2B_SLOTFMT) & 0x7);
                bool Savailable = ((pNodeMaster.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0x80) >> 7) == 1;
                bool Davailable = ((pNodeMaster.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0x08) >> 3) == 1;

                byte lslot = 0;
                if (Davailable && Savailable) {
                    // Both flags set gives the combined warning. Otherwise the single-direction
                    // warning for whichever flag is set is shown.
                    Analog.Logging.SigmaMessageBox.Show(Resources.NoDataBandwdthAlloc, Resources.A2BTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (Davailable) {
                    Analog.Logging.SigmaMessageBox.Show(Resources.NoDwnBandwdthAlloc, Resources.A2BTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (Savailable) {
                    Analog.Logging.SigmaMessageBox.Show(Resources.NoUpBandwdthAlloc, Resources.A2BTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                if (DwnSlotSize != 0 && !Davailable)   //only changing D field when we have DS to propagate
                {
                    // A width is turned into a size code as (width - 8) / 4, so 24 gives 4. A code
                    // is only ever raised, never lowered: with a current code of 5, a width of 24
                    // leaves the register unchanged.
                    lslot = (byte)((DwnSlotSize - 8) >> 2);
                    if (lslot > DMSLOT)
                    {
                        // Masking with 0xF8 clears only the downstream code bits before the new
                        // code is ORed in.
                        pNodeMaster.oProperties.nCTLRegister.nREG_A2B_SLOTFMT &= 0xF8;
                        pNodeMaster.oProperties.nCTLRegister.nREG_A2B_SLOTFMT |= (lslot);
                    }
                }
                if (UpSlotSize != 0 && !Savailable)
                {
                    // Upstream uses the same conversion. For example, 32 gives 6, which is shifted
                    // to 0x60 inside bits 6:4 after 0x8F has cleared them.
                    lslot = (byte)((UpSlotSize - 8) >> 2);
                    if (lslot > AMSLOT)
                    {
                        pNodeMaster.oProperties.nCTLRegister.nREG_A2B_SLOTFMT &= 0x8F;
                        pNodeMaster.oProperties.nCTLRegister.nREG_A2B_SLOTFMT |= (byte)(lslot << 4);
                    }
                }
                // Cleared so that the register is adjusted once per close of the stream
                // configuration form.
                IsStreamConfigFrmClose = false;
            }
        }
        /// <summary>
        /// Maps a combo box index n from 0 to 6 to a slot width of 8 + 4n, the inverse of the size
        /// code used in UpdateSlotFMtRegister. Any other index, including -1 for no selection,
        /// gives 32.
        /// </summary>
        public static byte getSlotSizeFromSelectedIndex(int indx)
        {
            byte hdr=0;
            switch (indx)
            {
                case 0:
                    hdr = 8;
                    break;
                case 1:
                    hdr = 12;
                    break;
                case 2:
                    hdr = 16;
                    break;
                case 3:
                    hdr = 20;
                    break;
                case 4:
                    hdr = 24;
                    break;
                case 5:
                    hdr = 28;
                    break;
                case 6:
                    hdr = 32;
                    break;
                default:
                    hdr = 32;
                    break;
            }
            return hdr;
        }
        /// <summary>
        /// Writes a chosen upstream slot index into SLOTFMT. The sender must be a ComboBox, or the
        /// cast throws. When the selected width is below UpSlotSize, _upStrmCompText decides the
        /// outcome: "No" shows a warning and writes nothing, "Yes" writes anyway, and any other
        /// text does nothing. A width at or above UpSlotSize is always written.
        /// </summary>
        public static void SlotFMTUpstreamBitsPropagation(object sender, ADI_A2B_NODE lclNode, byte nMaskUpStreamBits, string _upStrmCompText, int _upstreamSlotIndex)
        {
            if (getSlotSizeFromSelectedIndex(((ComboBox)sender).SelectedIndex) < UpSlotSize)
            {
                if (_upStrmCompText == "No")
                {
                    Analog.Logging.SigmaMessageBox.Show(Resources.UpAllocationWarning, Resources.A2BTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (_upStrmCompText == "Yes")
                {
                    // The caller's mask chooses which bits are cleared before the index is ORed in
                    // at bit 4 and up.
                    lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT &= (byte)(nMaskUpStreamBits);
                    lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT |= (ushort)(_upstreamSlotIndex << 4);
                }
            }
            else
            {
                lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT &= (byte)(nMaskUpStreamBits);
                lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT |= (ushort)(_upstreamSlotIndex << 4);
            }
        }
        /// <summary>
        /// Downstream counterpart of SlotFMTUpstreamBitsPropagation, compared against DwnSlotSize.
        /// The index is ORed in at bit 0 after the caller's mask is applied.
        /// </summary>
        public static void SlotFMTDownstreamBitsPropagation(object sender, ADI_A2B_NODE lclNode, byte nMaskDwnStreamBits, string _downStrmCompText, int _downstreamSlotIndex)
        {
            if (getSlotSizeFromSelectedIndex(((ComboBox)sender).SelectedIndex) < DwnSlotSize)
            {
                if (_downStrmCompText == "No")
                {
                    Analog.Logging.SigmaMessageBox.Show(Resources.DwnAllocationWarning, Resources.A2BTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (_downStrmCompText == "Yes")
                {
                    lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT &= (byte)(nMaskDwnStreamBits);
                    lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT |= (ushort)(_downstreamSlotIndex);
                }
            }
            else
            {
                lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT &= (byte)(nMaskDwnStreamBits);
                lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT |= (ushort)(_downstreamSlotIndex);
            }
        }
        /// <summary>
        /// Clears tunnel data on the master and its slaves, then marks tunnel members ACTIVE and
        /// nodes lying between members PASSIVE. Master positions come from the shared graph but are
        /// used to index the A2BGraph argument, so both must hold nodes at the same positions. A
        /// null tunnelList still performs the reset.
        /// </summary>
        public static void GraphUpdateFromTunnelInfo(ref List<RALDAREN_A2B_TUNNEL_STREAM> tunnelList, ref ArrayList A2BGraph, bool bAutoSlotCalc)
        {
            uint[] arrNegNodeIdx = new uint[4];  //indexes of master nodes
            int negcount = SharedGraphUtility.getAlltheMasters(ADI_A2B_SharedObjects.A2BGraph, ref arrNegNodeIdx);
            ADI_A2B_NODE lclNode = null;
            ADI_A2B_NODE lclNodeSlave;
            int idx;
            Dictionary<int, string> LocalNodeDict = new Dictionary<int, string>();
            if (negcount > 1)
            {
                negcount = 1;
            }
            if (negcount == 0)
            {
                return;
            }
            ushort cnt;
            for (int cntr = 0; cntr < negcount; cntr++)
            {
                uint negNodeIdx = arrNegNodeIdx[cntr];    //indexes of master nodes

                lclNode = (ADI_A2B_NODE)A2BGraph[(int)negNodeIdx];

                LocalNodeDict.Add(lclNode.nID - 1, lclNode.NodeName);
                lclNode.TunnelInfo.tunnelstream = null;
                lclNode.TunnelInfo.role = RALDAREN_A2B_TUNNEL_PARICIPENT.NON_PARTICIPATION;
                lclNode.TunnelInfo.dwnstreamLeak.Clear();
                lclNode.TunnelInfo.UpstreamLeak.Clear();
                // With automatic slot calculation, the data tunnel slot, config and offset
                // registers start from zero on every node.
                if (bAutoSlotCalc == true)
                {
                    lclNode.oProperties.nDataTunlRegister.nREG_A2B_DTSLOTS = 0;
                    lclNode.oProperties.nDataTunlRegister.nREG_A2B_DTCFG = 0;
                    lclNode.oProperties.nDataTunlRegister.nREG_A2B_DTDNOFFS = 0;
                    lclNode.oProperties.nDataTunlRegister.nREG_A2B_DTUPOFFS = 0;
                }
                for (int j = 0; j < lclNode.nNumSlaveNodesContdToMaster; j++)
                {
                    cnt = (ushort)(lclNode.nID + (ushort)j);
                    idx = raldaren_a2b_getSlaveNodeIndex(A2BGraph, cnt);
                    lclNodeSlave = (ADI_A2B_NODE)A2BGraph[idx];
                    if (bAutoSlotCalc == true)
                    {
                        lclNodeSlave.oProperties.nDataTunlRegister.nREG_A2B_DTSLOTS = 0;
                        lclNodeSlave.oProperties.nDataTunlRegister.nREG_A2B_DTCFG = 0;
                        lclNodeSlave.oProperties.nDataTunlRegister.nREG_A2B_DTDNOFFS = 0;
                        lclNodeSlave.oProperties.nDataTunlRegister.nREG_A2B_DTUPOFFS = 0;
                    }
                    LocalNodeDict.Add(lclNodeSlave.nID, lclNodeSlave.NodeName);
                    lclNodeSlave.TunnelInfo.tunnelstream = null;
                    lclNodeSlave.TunnelInfo.role = RALDAREN_A2B_TUNNEL_PARICIPENT.NON_PARTICIPATION;
                    lclNodeSlave.TunnelInfo.dwnstreamLeak.Clear();
                    lclNodeSlave.TunnelInfo.UpstreamLeak.Clear();
                }

            }
            if (tunnelList == null)
            {
                return;
            }
            // For a node that falls in several tunnels, a later tunnel overwrites the tunnel and
            // role set by an earlier one.
            for (int j = 0; j < tunnelList.Count; j++)
            {
                if (tunnelList[j].memberNode != null)
                {
                    tunnelList[j].memberNode.Clear();
                }
                else
                {
                    tunnelList[j].memberNode = new Dictionary<string, int>();
                }
                // Walks every ID from the first to the last member ID inclusive, which assumes
                // memberNodeID is in ascending order. An empty list makes First() throw. Members
                // {0, 3} make nodes 0 and 3 ACTIVE and nodes 1 and 2 PASSIVE.
                for (int k = tunnelList[j].memberNodeID.First(); k <= tunnelList[j].memberNodeID.Last(); k++)
                {

                    tunnelList[j].schedule = false;

                    // ID -1 stands for the master. lclNode still refers to the master processed
                    // above.
                    if (tunnelList[j].memberNodeID.Contains(k) && k == -1)
                    {
                        lclNode.TunnelInfo.tunnelstream = tunnelList[j];
                        lclNode.TunnelInfo.role = RALDAREN_A2B_TUNNEL_PARICIPENT.ACTIVE;

                        string nodeName1 = LocalNodeDict[k];
                        tunnelList[j].memberNode.Add(nodeName1, k);
                    }
                    else  if  (tunnelList[j].memberNodeID.Contains(k))
                    {
                        cnt = (ushort)(lclNode.nID + (ushort)k);
                        // Slaves are found by type and by master nID + k, and only ACTIVE members
                        // are entered in memberNode.
                        lclNodeSlave = raldaren_a2bGetNode(A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, cnt);
                        lclNodeSlave.TunnelInfo.tunnelstream = tunnelList[j];
                        lclNodeSlave.TunnelInfo.role = RALDAREN_A2B_TUNNEL_PARICIPENT.ACTIVE;
                        string nodeName = LocalNodeDict[k];
                        tunnelList[j].memberNode.Add(nodeName, k);
                    }
                    else
                    {
                        cnt = (ushort)(lclNode.nID + (ushort)k);
                        lclNodeSlave = raldaren_a2bGetNode(A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, cnt);
                        lclNodeSlave.TunnelInfo.tunnelstream = tunnelList[j];
                        lclNodeSlave.TunnelInfo.role = RALDAREN_A2B_TUNNEL_PARICIPENT.PASSIVE;

                    }
                }
            }
        }
    
        /// <summary>
        /// Renames a node in every stream's source name and DestNode keys, keeping the mapped ID.
        /// DestNode must not be null. Removing before adding lets an unchanged name pass. A newName
        /// already present under another entry makes Add throw.
        /// </summary>
        public static void ReplaceNodeNameInStreamList(ref List<RALDAREN_A2B_STREAM> StreamList, string oldName, string newName)
        {
            if (StreamList == null)
            {
                return;
            }
            for (int j = 0; j < StreamList.Count; j++)
            {
                if (StreamList[j].StreamSource == oldName)
                {
                    StreamList[j].StreamSource = newName;
                }
                if (StreamList[j].DestNode.ContainsKey(oldName))
                {
                    int val = StreamList[j].DestNode[oldName];
                    StreamList[j].DestNode.Remove(oldName);
                    StreamList[j].DestNode.Add(newName, val);
                }
            }
        }
        /// <summary>
        /// Renames a node among tunnel member names and keeps its ID. It does nothing for a null
        /// list or an empty old or new name.
        /// </summary>
        public static void ReplaceNodeNameInTunnelList(ref List<RALDAREN_A2B_TUNNEL_STREAM> tunnelList, string oldName, string newName)
        {
            if (tunnelList == null||oldName==""||newName=="")
            {
                return;
            }
            for (int j = 0; j < tunnelList.Count; j++)
            {
                if (tunnelList[j].memberNode.ContainsKey(oldName))
                {
                    int val = tunnelList[j].memberNode[oldName];
                    tunnelList[j].memberNode.Remove(oldName);
                    tunnelList[j].memberNode.Add(newName, val);
                }
            }
        }
        /// <summary>
        /// Works in the reverse direction to GraphUpdateFromStreamInfo, rebuilding stream IDs from
        /// node names through a name-to-ID map. Tunnels whose member names no longer match their
        /// IDs are dropped. Tunnels are only checked when StreamList is non-null and a master
        /// exists, because of the early returns.
        /// </summary>
        public static void StreamGraphSync(ref List<RALDAREN_A2B_STREAM> StreamList, ref ArrayList A2BGraph, ref List<RALDAREN_A2B_TUNNEL_STREAM> tunnelList)
        {           
            byte newnegNodeCnt = 0;                            // negotiated node count -not gonna be more than 1
            uint[] arrNegNodeIdx = new uint[4];    //indexes of master nodes
            ADI_A2B_NODE lclNode = null;
            AD2410 lclA2B = new AD2410();
            ADI_A2B_NODE lclNodeSlave;
            int idx;
            ushort cnt;

            Dictionary<string, int> LocalNodeDict = new Dictionary<string, int>();

            if (StreamList == null) return;
            for (ushort i = 0; i < A2BGraph.Count; i++)
            {

                # region Frame the List of AD2410/AD2410R Nodes- for the Optimization Purpose
                if (A2BGraph[i] is ADI_A2B_NODE)
                {
                    lclNode = (ADI_A2B_NODE)A2BGraph[i];
                    if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                    {
                        arrNegNodeIdx[newnegNodeCnt] = i;
                        newnegNodeCnt++;
                    }
                }
                # endregion
            }
            if (newnegNodeCnt > 1) newnegNodeCnt = 1;
            if (newnegNodeCnt == 0) return;

            for (int cntr = 0; cntr < newnegNodeCnt; cntr++)
            {
                uint negNodeIdx = arrNegNodeIdx[cntr];    //indexes of master nodes

                lclNode = (ADI_A2B_NODE)A2BGraph[(int)negNodeIdx];

                // The master is entered first, with ID nID - 1, matching the key used in
                // GraphUpdateFromStreamInfo.
                LocalNodeDict.Add(lclNode.NodeName, (lclNode.nID - 1));

                for (int j = 0; j < lclNode.nNumSlaveNodesContdToMaster; j++)
                {
                    cnt = (ushort)(lclNode.nID + (ushort)j);
                    idx = raldaren_a2b_getSlaveNodeIndex(A2BGraph, cnt);
                    lclNodeSlave = (ADI_A2B_NODE)A2BGraph[idx];
                    LocalNodeDict.Add(lclNodeSlave.NodeName, lclNodeSlave.nID);
                }

                for (int j = 0; j < StreamList.Count; j++)
                {
                    if (StreamList[j].StreamSource != null)
                    {
                        StreamList[j].DestID.Clear();
                        // System .Source ID of -1 means, StreamSource is Audio System.source port.
                        if (LocalNodeDict.ContainsKey(StreamList[j].StreamSource))
                            StreamList[j].StreamSourceNodeID = LocalNodeDict[StreamList[j].StreamSource];
                        else
                        {
                            StreamList[j].StreamSourceNodeID = -1;
                            // A source name not in the graph becomes ID -1 under the first name
                            // the map enumerates. DestID is left empty for that stream because of
                            // the continue.
                            StreamList[j].StreamSource = LocalNodeDict.ElementAt(0).Key;
                            continue;
                        }
                        // Destination names no longer in the graph are dropped from DestID, while
                        // DestNode keeps them.
                        List<string> sinkList = new List<string>(StreamList[j].DestNode.Keys);
                        for (int k = 0; k < sinkList.Count; k++)
                        {
                            if (LocalNodeDict.ContainsKey(sinkList[k]))
                            {
                                StreamList[j].DestID.Add(LocalNodeDict[sinkList[k]]);
                            }
                        }
                    }
                }
            }
            if (tunnelList != null)
            {
                List<RALDAREN_A2B_TUNNEL_STREAM> aTunnelRemove = new List<RALDAREN_A2B_TUNNEL_STREAM>();
                for (int j = 0; j < tunnelList.Count; j++)
                {
                    if (tunnelList[j].memberNodeID.Count >= 1)
                    {
                        // Pairs memberNode keys with memberNodeID by position, so the enumeration
                        // order of the keys must match the ID list. A missing name adds the tunnel
                        // without breaking, so a tunnel can be listed more than once. RemoveAll
                        // removes it once regardless.
                        List<string> memberNodes = new List<string>(tunnelList[j].memberNode.Keys);
                        for (int k = 0; k < memberNodes.Count; k++)
                        {
                            if (LocalNodeDict.ContainsKey(memberNodes[k]))
                            {
                                if (LocalNodeDict[memberNodes[k]] != tunnelList[j].memberNodeID[k])
                                {
                                    aTunnelRemove.Add(tunnelList[j]);
                                    break;
                                }
                            }
                            else
                            {
                                aTunnelRemove.Add(tunnelList[j]);
                            }
                        }

                    }
                }
                tunnelList.RemoveAll(x => { return aTunnelRemove.Contains(x); });
            }
        }

        /// <summary>
        /// Returns the upstream width implied by bits 6:4 of the first node found among the first
        /// 24 graph entries. That is the slot width plus 1, or plus 6 for code 4 and plus 7 for
        /// code 6 when bit 7 is set. For example, code 2 gives 17, and code 4 with bit 7 set gives
        /// 30. A null graph, no node, code 7 or any exception gives 24.
        /// </summary>
        public static int GetUpStreamDataWidth()
        {
            int retVal = 24;

            try
            {
                if (ADI_A2B_SharedObjects.A2BGraph != null)
                {
                    for (int i = 0; i < 24; i++)
                    {
                        if ((i < ADI_A2B_SharedObjects.A2BGraph.Count) && (ADI_A2B_SharedObjects.A2BGraph[i] is ADI_A2B_NODE))
                        {
                            ADI_A2B_NODE node = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[i];
                            ushort nMask = (ushort)((node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0x70) >> 4);
                            bool bUpPortEnabled = (node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0x80) == 0;

                            if (nMask == 0)
                            {
                                retVal = 8 + 1;
                            }
                            else if (nMask == 1)
                            {
                                retVal = 12 + 1;
                            }
                            else if (nMask == 2)
                            {
                                retVal = 16 + 1;
                            }
                            else if (nMask == 3)
                            {
                                retVal = 20 + 1;
                            }
                            else if (nMask == 4)
                            {
                                retVal = bUpPortEnabled ? 24 + 1 : 24 + 6;
                            }
                            else if (nMask == 5)
                            {
                                retVal = 28 + 1;
                            }
                            else if (nMask == 6)
                            {
                                retVal = bUpPortEnabled ? 32 + 1 : 32 + 7;
                            }

                            // Only the first node reached is decoded, since the method returns
                            // from inside the loop.
                            return retVal;
                        }
                    }
                }
            }
            catch
            {
            }

            return retVal;
        }

        /// <summary>
        /// Downstream counterpart of GetUpStreamDataWidth, using bits 2:0 for the code and bit 3 in
        /// place of bit 7. For example, code 6 with bit 3 set gives 39, and with bit 3 clear gives
        /// 33.
        /// </summary>
        public static int GetDwnStreamDataWidth()
        {
            int retVal = 24;


            try
            {
                if (ADI_A2B_SharedObjects.A2BGraph != null)
                {
                    for (int i = 0; i < 24; i++)
                    {
                        if ((i < ADI_A2B_SharedObjects.A2BGraph.Count) && (ADI_A2B_SharedObjects.A2BGraph[i] is ADI_A2B_NODE))
                        {
                            ADI_A2B_NODE node = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[i];
                            ushort nMask = (ushort)(node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0x07);
                            bool bDwnPortEnabled = (node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0x08) == 0;

                            if (nMask == 0)
                            {
                                retVal = 8 + 1;
                            }
                            else if (nMask == 1)
                            {
                                retVal = 12 + 1;
                            }
                            else if (nMask == 2)
                            {
                                retVal = 16 + 1;
                            }
                            else if (nMask == 3)
                            {
                                retVal = 20 + 1;
                            }
                            else if (nMask == 4)
                            {
                                retVal = bDwnPortEnabled ? 24 + 1 : 24 + 6;
                            }
                            else if (nMask == 5)
                            {
                                retVal = 28 + 1;
                            }
                            else if (nMask == 6)
                            {
                                retVal = bDwnPortEnabled ? 32 + 1 : 32 + 7;
                            }

                            return retVal;
                        }
                    }
                }
            }
            catch
            {
            }

            return retVal;
        }
    }
}
