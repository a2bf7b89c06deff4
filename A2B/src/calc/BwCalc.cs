/*
 * Estimates how much of a bus frame of SF (1024) bits the downstream and upstream traffic of a
 * daisy chain of slave nodes uses, and how many idle bits remain at each transceiver port.
 * BwCalc.ComputeBw first turns each slave's cable length into a delay in bits. It then walks the
 * chain forward for downstream and backward for upstream, writing delays and margins into each
 * node's BWInfo. StoreResults copies those values into per-port NodeBwDetail lists, and ComputeBw
 * takes the minimum margins to fill an NwBwResSummary and an NwBwResDetails. CablePropDelay and
 * SamplingRate, whether set by SetBwParams or left at their defaults, must be in place before
 * ComputeBw, and all bit counts come from the static BwCalcConsts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using A2B.NodeProperties;
using System.Collections;

namespace A2B.calc
{
    /// <summary>
    /// Holds the inputs and outputs of one bandwidth computation; each ComputeBw call overwrites
    /// the public results and modifies the node BWInfo objects in the graph in place.
    /// </summary>
    public class BwCalc
    {

        #region "Public Members"

        //These are the numbers we post in the GUI.
        public NwBwResSummary BwSummary;
        public NwBwResDetails BwResDetails;

        //These numbers serve more as a point to debug / pass on values to other functions,
        // for any future purposes.
        public List<NodeBwDetail> NodeInfoA;
        public List<NodeBwDetail> NodeInfoB;

        /// <summary>
        /// Cable delay of each slave in bits, in chain order; its sum is the one-way delay to the
        /// last slave used for upstream timing.
        /// </summary>
        public List<int> nCableDelay;

        /// <summary>
        /// Multiplied by the frame bit rate and each slave's cable length to give that slave's
        /// cable delay.
        /// </summary>
        public double CablePropDelay;
        public int SamplingRate;

        #endregion

        #region "Public Functions"

        public BwCalc()
        {
            CablePropDelay = 6.5;
            SamplingRate = 48000;
            BwSummary = new NwBwResSummary();
            BwResDetails = new NwBwResDetails();
            NodeInfoA = new List<NodeBwDetail>();
            NodeInfoB = new List<NodeBwDetail>();
            nCableDelay = new List<int>();
        }

        /// <summary>
        /// Fills BwSummary and BwResDetails for the chain under pNodeMaster; margins must be
        /// written into BWInfo before StoreResults reads them.
        /// </summary>
        public void ComputeBw(ArrayList A2BGraph, ADI_A2B_NODE pNodeMaster)
        {
            CalcDSUSMargin(A2BGraph, pNodeMaster, GraphUtility.GetDwnStreamDataWidth(),
                GraphUtility.GetUpStreamDataWidth());

            // Update Idle info for all nodes.
            StoreResults(A2BGraph, pNodeMaster);

            // The concatenated order is A[0..n], then B[0..n]; the port and node labels below
            // decode positions in this order.
            List<NodeBwDetail> TotalNodeInfoList = new List<NodeBwDetail>();
            TotalNodeInfoList.AddRange(NodeInfoA);
            TotalNodeInfoList.AddRange(NodeInfoB);

            //Remove the two nodes (contains two ports) of Master. We don't
            // want the possible Negative Margin case to create a disturbance
            TotalNodeInfoList.RemoveAt(0);
            // The first entry is the zeroed master port A placeholder and the last is the entry
            // added for the last slave's port B; removing the first shifts every index down by
            // one, which the +1 below undoes. Min throws InvalidOperationException if nothing
            // remains.
            TotalNodeInfoList.RemoveAt(TotalNodeInfoList.Count - 1);

            //Sort ports on Min of Total DS and US Idle positions.
            BwResDetails.MinDSMargin = TotalNodeInfoList.Select(x => x.DsIdle).Min();
            BwResDetails.MinUSMargin = TotalNodeInfoList.Select(x => x.UsIdle).Min();
            // Smallest combined DS+US idle on a single port; that port is reported as having the
            // most bus activity.
            int MinTotalBitLimit = TotalNodeInfoList.Select(x => x.UsIdle + x.DsIdle).Min();
            // IndexOf returns the first port holding the minimum, so ties go to the earlier port.
            int MinDSMarginPort = TotalNodeInfoList.Select(x => x.DsIdle).ToList().IndexOf(BwResDetails.MinDSMargin) + 1;

            //Get Port and Node Label
            BwResDetails.MinDSMarginPort = MinDSMarginPort >= NodeInfoA.Count ? "B" : "A";
            // Example with 3 slaves (4 entries per list): trimmed index 0 becomes 1, port A, node
            // 1 % 4 - 1 = 0; trimmed index 3 becomes 4, port B, node -1, which the verbose strings
            // show as Master; trimmed index 4 becomes 5, port B, node 0.
            BwResDetails.MinDSMarginNode = MinDSMarginPort % NodeInfoA.Count - 1;
            int MinUSMarginPort = TotalNodeInfoList.Select(x => x.UsIdle).ToList().IndexOf(BwResDetails.MinUSMargin) + 1;

            //Get Port and Node Label
            BwResDetails.MinUSMarginPort = MinUSMarginPort >= NodeInfoA.Count ? "B" : "A";
            BwResDetails.MinUSMarginNode = MinUSMarginPort % NodeInfoA.Count - 1;
            int MinBusBitLimit = TotalNodeInfoList.Select(x => x.UsIdle + x.DsIdle).ToList().IndexOf(MinTotalBitLimit) + 1;

            BwResDetails.MaxBusActivityPort = MinBusBitLimit >= NodeInfoA.Count ? "B" : "A";
            BwResDetails.MaxBusActivityNode = MinBusBitLimit % NodeInfoA.Count - 1;

            // For example, a smallest total idle of 300 bits gives 1024 - 300 = 724 active bits.
            BwSummary.MaxBusActivity = BwCalcConsts.SF - MinTotalBitLimit;
            // A negative margin is reported as use beyond the frame: MinDSMargin -20 gives
            // TotalBwUsed 1044, so EnoughBw becomes false. DS is checked first, so when both
            // margins are negative only the DS one counts.
            if (BwResDetails.MinDSMargin < 0)
            {
                BwSummary.TotalBwUsed = BwCalcConsts.SF - BwResDetails.MinDSMargin;
            }
            else if (BwResDetails.MinUSMargin < 0)
            {
                BwSummary.TotalBwUsed = BwCalcConsts.SF - BwResDetails.MinUSMargin;
            }
            else
            {
                // The two minimums can come from different ports, so their sum may be smaller than
                // MinTotalBitLimit.
                BwSummary.TotalBwUsed = BwCalcConsts.SF - (BwResDetails.MinDSMargin + BwResDetails.MinUSMargin);
            }
            // This equals MinTotalBitLimit, since MaxBusActivity was SF minus it.
            BwSummary.ActualIdle = BwCalcConsts.SF - BwSummary.MaxBusActivity;
            // Never negative, because every port's DS and US idle are at least the two minimums;
            // it is zero when a single port holds both minimums.
            BwSummary.ReqBusIdle = MinTotalBitLimit - (BwResDetails.MinDSMargin + BwResDetails.MinUSMargin);
        }

        #endregion

        #region "Private Functions"

        /// <summary>
        /// Simulates one frame as bit positions. Downstream positions grow from the master through
        /// each slave, with Scf bits before the payload and each hop adding the slave's cable delay
        /// plus nTRXAtoBDelay. Upstream positions run from the last slave back toward the master,
        /// with Srf bits before each payload. Each margin is the gap between a payload's end and
        /// the next timing edge, minus TT, and ports without a neighbour get the full SF. Slaves
        /// are looked up as pNodeMaster.nID plus an offset.
        /// </summary>
        private void CalcDSUSMargin(ArrayList A2BGraph, ADI_A2B_NODE pNodeMaster, int nDSDataWidth, int nUSDataWidth)
        {
            //Compute Cable delay first
            ComputeCableDelay(A2BGraph, pNodeMaster);

            int nIndex, nDSDelayAAcc1;
            // Running downstream delay at a node's port B; it starts at 1 so the first hop counts
            // from bit 1.
            int nDSDelayAAcc = 1;

            // Running position just before the downstream B payload, starting after the Scf bits
            // at the master.
            int nDSMarginAStart = BwCalcConsts.Scf;
            int TotalPropDelay, nUSMarginBStart2, nDSMarginBStart;

            //Find DS PayloadB from Master:
            int nDSDataBStart, nDSDataBEnd;
            // With no downstream slots on port B the payload takes no bits, and its start and end
            // both collapse to Scf.
            if (pNodeMaster.BWInfo.nTotalDN_B > 0)
            {
                nDSDataBStart = BwCalcConsts.Scf + 1;
                // Example with width 32 and 2 slots: the data runs from bit 65 to 64 + 64 = 128.
                nDSDataBEnd = BwCalcConsts.Scf + nDSDataWidth * pNodeMaster.BWInfo.nTotalDN_B;
            }
            else
            {
                nDSDataBStart = nDSDataBEnd = BwCalcConsts.Scf;
            }

            int nUSDataAStart, nUSDataAEnd, nUSMarginBStart;
            UInt16 nNodeID = pNodeMaster.nID;
            int nUSMarginAStart;

            // The first slave is looked up by the master's own nID. The master's DS B margin below
            // is that slave's cable delay counted out and back, plus RESPCYCS × 4 + 7 response
            // bits, minus the payload end and TT.
            ADI_A2B_NODE pNode = GraphUtility.raldaren_a2bGetNode(A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, nNodeID);
            //Compute Margin at Trailing edge of DSPayloadB of Master
            pNodeMaster.BWInfo.nDSMarginB = pNode.BWInfo.CableDelayBwBits
                                           + (pNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS *
                                              BwCalcConsts.nbitRESPCYC + BwCalcConsts.ofsTRXRESCYC) +
                                              pNode.BWInfo.CableDelayBwBits - nDSDataBEnd - BwCalcConsts.TT;

            //Accounting for Scf at Leading Edge of DSPayloadA of Master
            pNodeMaster.BWInfo.nDSMarginA = BwCalcConsts.SF;
            //Starting TRX at node 0 is at delay of 0 from facility frame for 
            //node 0. Instead we will use B to A delay of node 1 in computations ahead
            pNodeMaster.BWInfo.nDSDelayB = 1;

            // The last slave is nNumSlaveNodesContdToMaster - 1 ids past the master, and upstream
            // timing starts there.
            nNodeID = (UInt16)(pNodeMaster.nID + pNodeMaster.nNumSlaveNodesContdToMaster - 1);
            //Get the last node id in B to master, this would be a node on port A of its node object
            pNode = GraphUtility.raldaren_a2bGetNode(A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, nNodeID);

            //Compute Margin at Leading edge of ResponseCycle of Last node
            nUSMarginAStart = System.Linq.Enumerable.Sum(nCableDelay) +
                              (pNodeMaster.nNumSlaveNodesContdToMaster - 1) * BwCalcConsts.nTRXAtoBDelay + 1;

            // Example: cable delays 2 and 3 with two slaves give a start of 5 + 9 + 1 = 15; with
            // RESPCYCS 10 this is 40 + 7 + 15 = 62, so the Srf bits end at 62 + 64 - 1 = 125.
            TotalPropDelay = pNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS * BwCalcConsts.nbitRESPCYC +
                             BwCalcConsts.ofsTRXRESCYC + nUSMarginAStart;

            //Set the start of PayloadA bits of the last node
            nUSMarginBStart2 = TotalPropDelay + BwCalcConsts.Srf - 1;

            // With no upstream slots from port A the payload is empty and ends where the Srf bits
            // end.
            if (pNode.BWInfo.nTotalUP_A > 0)
            {
                nUSDataAStart = nUSMarginBStart2 + 1;
                nUSDataAEnd = nUSDataAStart + pNode.BWInfo.nTotalUP_A * nUSDataWidth;
            }
            else
            {
                nUSDataAStart = nUSDataAEnd = nUSMarginBStart2;
            }

            pNode.BWInfo.nUSMarginB = BwCalcConsts.SF;
            // Whatever is left of the frame after the payload end and TT; for example, an end at
            // 189 leaves 1024 - 189 - 10 = 825.
            pNode.BWInfo.nUSMarginA = BwCalcConsts.SF - nUSDataAEnd - BwCalcConsts.TT;

            ADI_A2B_NODE pNode_Temp;
            // These two carry the upstream walk: the next node back starts its window one cable
            // delay and one nTRXAtoBDelay earlier.
            int nPrevCableDelay = pNode.BWInfo.CableDelayBwBits;
            nUSMarginAStart -= pNode.BWInfo.CableDelayBwBits;

            // Each pass handles two different slaves, nIndex going down the chain for downstream
            // and count - (nIndex + 2) coming back for upstream. The last slave is handled before
            // and after the loop.
            for (nIndex = 0; nIndex < pNodeMaster.nNumSlaveNodesContdToMaster - 1; nIndex++)
            {
                nNodeID = (UInt16)(pNodeMaster.nID + nIndex);
                pNode = GraphUtility.raldaren_a2bGetNode(A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, nNodeID);

                //Delay at first node is 0, hence a constant has to be added
                nDSDelayAAcc1 = nDSDelayAAcc + pNode.BWInfo.CableDelayBwBits;

                //Cable delay computation
                int nDSDelayAAcc2 = nDSMarginAStart + pNode.BWInfo.CableDelayBwBits;

                //Keep updating for the next hop
                nDSDelayAAcc = nDSDelayAAcc1 + BwCalcConsts.nTRXAtoBDelay;
                nDSMarginAStart = nDSDelayAAcc2 + BwCalcConsts.nTRXAtoBDelay;

                //Store Margin at Leading Edge of DSPayload B
                nDSMarginBStart = nDSDataBEnd + pNode.BWInfo.CableDelayBwBits;
                // nDSMarginBStart above has to use the previous payload end, so it is taken before
                // nDSDataBEnd is replaced with this slave's port B payload.
                if (pNode.BWInfo.nTotalDN_B > 0)
                {
                    nDSDataBStart = nDSMarginAStart + 1;
                    nDSDataBEnd = nDSMarginAStart + pNode.BWInfo.nTotalDN_B * nDSDataWidth;
                }
                else
                {
                    nDSDataBStart = nDSDataBEnd = nDSMarginAStart;
                }

                //Store the node DS delay data
                pNode.BWInfo.nDSDelayA = nDSDelayAAcc1;
                // DelayA is the arrival at port A; DelayB adds nTRXAtoBDelay for passing through
                // to port B.
                pNode.BWInfo.nDSDelayB = nDSDelayAAcc;

                // Time until this slave's response is due (delay plus response bits), minus where
                // the incoming B payload ends, TT and one bit.
                pNode.BWInfo.nDSMarginA = nDSDelayAAcc1 +
                                (pNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS * BwCalcConsts.nbitRESPCYC +
                                 BwCalcConsts.ofsTRXRESCYC) -
                                 nDSMarginBStart - BwCalcConsts.TT - 1;

                //Get margin at trailing edge of DSPayloadB using the next node
                nNodeID = (UInt16)(pNodeMaster.nID + nIndex + 1);
                // The next slave down the chain supplies the round trip for this slave's B margin;
                // it always exists because the loop stops one short of the last slave.
                pNode_Temp = GraphUtility.raldaren_a2bGetNode(A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, nNodeID);

                pNode.BWInfo.nDSMarginB = nDSDelayAAcc + pNode_Temp.BWInfo.CableDelayBwBits + (pNode_Temp.oProperties.nCTLRegister.nREG_A2B_RESPCYCS * BwCalcConsts.nbitRESPCYC + BwCalcConsts.ofsTRXRESCYC) +
                                            pNode_Temp.BWInfo.CableDelayBwBits - nDSDataBEnd - BwCalcConsts.TT - 1;

                //Compute US Margin: nodes are walked in reverse order, from the end of the chain towards the master
                nNodeID = (UInt16)(pNodeMaster.nID + pNodeMaster.nNumSlaveNodesContdToMaster - (nIndex + 2));
                pNode = GraphUtility.raldaren_a2bGetNode(A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, nNodeID);
                // Payload from the node further down reaches this node's port B that node's cable
                // delay after it ended.
                nUSMarginBStart = nUSDataAEnd + nPrevCableDelay;

                // For example, an AccurateRespOffset of 200 gives 1024 - 4 × 200 = 224 idle bits.
                pNode.BWInfo.nUSTDMIdleB = BwCalcConsts.SF - (BwCalcConsts.nbitRESPCYC * pNode.BWInfo.AccurateRespOffset);
                pNode.BWInfo.nUSMarginB = BwCalcConsts.SF - (nUSMarginBStart) - pNode.BWInfo.nUSTDMIdleB;

                nUSMarginAStart -= BwCalcConsts.nTRXAtoBDelay;

                TotalPropDelay = nUSMarginAStart + (pNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS * BwCalcConsts.nbitRESPCYC +
                                 BwCalcConsts.ofsTRXRESCYC);

                //Set the start of PayloadA bits
                nUSMarginBStart2 = TotalPropDelay + BwCalcConsts.Srf - 1;

                if (pNode.BWInfo.nTotalUP_A > 0)
                {
                    nUSDataAStart = nUSMarginBStart2 + 1;
                    nUSDataAEnd = nUSMarginBStart2 + pNode.BWInfo.nTotalUP_A * nUSDataWidth;
                }
                else
                {
                    nUSDataAStart = nUSDataAEnd = nUSMarginBStart2;
                }

                pNode.BWInfo.nUSMarginA = BwCalcConsts.SF - nUSDataAEnd - BwCalcConsts.TT;

                //Keep updating for the next hop
                nPrevCableDelay = pNode.BWInfo.CableDelayBwBits;
                // Stepping back past this node's cable leaves the position for the next node
                // toward the master.
                nUSMarginAStart -= pNode.BWInfo.CableDelayBwBits;
            }

            //Manage the remaining Master's info
            nNodeID = pNodeMaster.nID;
            pNode = GraphUtility.raldaren_a2bGetNode(A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, nNodeID);

            //===== Compute the Upstream data for master ====

            pNodeMaster.BWInfo.nUSTDMIdleB = BwCalcConsts.SF - (BwCalcConsts.nbitRESPCYC * pNodeMaster.BWInfo.AccurateRespOffset);
            // The master's US B margin is the first slave's A margin minus its cable delay and the
            // master's idle span; TT is added back because that A margin already subtracted it.
            pNodeMaster.BWInfo.nUSMarginB = pNode.BWInfo.nUSMarginA - pNode.BWInfo.CableDelayBwBits - pNodeMaster.BWInfo.nUSTDMIdleB + BwCalcConsts.TT;

            pNodeMaster.BWInfo.nUSMarginA = BwCalcConsts.SF;

            //===================

            //Compute the downstream data for the last node
            nNodeID = (UInt16)(pNodeMaster.nID + pNodeMaster.nNumSlaveNodesContdToMaster - 1);
            pNode = GraphUtility.raldaren_a2bGetNode(A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, nNodeID);
            // nDSDelayAAcc now holds the delay at the second-to-last slave's port B, or 1 with a
            // single slave, so adding the last cable delay gives the arrival at the last slave.
            nDSDelayAAcc1 = nDSDelayAAcc + pNode.BWInfo.CableDelayBwBits;
            pNode.BWInfo.nDSDelayA = nDSDelayAAcc1;
            pNode.BWInfo.nDSMarginB = BwCalcConsts.SF;
            // Same form as the in-loop A margin, using the B payload end left by the loop.
            pNode.BWInfo.nDSMarginA = nDSDelayAAcc1 +
                  (pNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS * BwCalcConsts.nbitRESPCYC +
                   BwCalcConsts.ofsTRXRESCYC) -
                  (nDSDataBEnd + pNode.BWInfo.CableDelayBwBits + BwCalcConsts.TT) - 1;
            //===================
        }

        /// <summary>
        /// Rebuilds both per-port lists from the BWInfo values just computed, one entry for the
        /// master plus one per slave, aligned by node.
        /// </summary>
        private void StoreResults(ArrayList A2BGraph, ADI_A2B_NODE pNodeMaster)
        {
            NodeInfoA.Clear();
            NodeInfoB.Clear();

            // Master port A has no link, so its placeholder keeps data and idle values of 0.
            NodeInfoA.Add(new NodeBwDetail(true));
            NodeInfoB.Add(GetBwSplit(pNodeMaster, "B"));

            for (int i = 0; i < pNodeMaster.nNumSlaveNodesContdToMaster; i++)
            {
                UInt16 nNodeID = (UInt16)(pNodeMaster.nID + i);
                ADI_A2B_NODE pNode = GraphUtility.raldaren_a2bGetNode(A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, nNodeID);
                NodeInfoA.Add(GetBwSplit(pNode, "A"));

                //Add B only for the first N-1 nodes as there is no Port B data for the final node.
                if (!(GraphUtility.CheckForLastSlave(nNodeID)))
                {
                    NodeInfoB.Add(GetBwSplit(pNode, "B"));
                }
                else
                {
                    // A slave that CheckForLastSlave reports as last gets a zeroed placeholder
                    // instead of its B values.
                    NodeInfoB.Add(new NodeBwDetail(true));
                }
            }
        }

        /// <summary>
        /// Any port string other than "A" is treated as B, and only B copies USTDMIdleB.
        /// </summary>
        private NodeBwDetail GetBwSplit(ADI_A2B_NODE pNode, string port)
        {
            NodeBwDetail bwDetail = new NodeBwDetail();

            if (port == "A")
            {
                bwDetail.DsData = pNode.BWInfo.nDSDataA;
                bwDetail.DsDelay = pNode.BWInfo.nDSDelayA;
                bwDetail.DsIdle = pNode.BWInfo.nDSMarginA;
                bwDetail.UsData = pNode.BWInfo.nUSDataA;
                bwDetail.UsIdle = pNode.BWInfo.nUSMarginA;
            }
            else
            {
                bwDetail.DsData = pNode.BWInfo.nDSDataB;
                bwDetail.DsDelay = pNode.BWInfo.nDSDelayB;
                bwDetail.DsIdle = pNode.BWInfo.nDSMarginB;
                bwDetail.UsData = pNode.BWInfo.nUSDataB;
                bwDetail.UsIdle = pNode.BWInfo.nUSMarginB;
                bwDetail.USTDMIdleB = pNode.BWInfo.nUSTDMIdleB;

            }
            return bwDetail;
        }

        /// <summary>
        /// Takes effect on the next ComputeBw or ComputeCableDelay call.
        /// </summary>
        public void SetBwParams(double cablePropDelay, int sampleRate)
        {
            this.CablePropDelay = cablePropDelay;
            this.SamplingRate = sampleRate;
        }

        /// <summary>
        /// Converts each slave's A-side cable length into a whole number of bit times, rounding up,
        /// and stores the results in BWInfo and nCableDelay in chain order.
        /// </summary>
        public void ComputeCableDelay(ArrayList A2BGraph, ADI_A2B_NODE pNodeMaster)
        {
            //Get the System Frame Rate (GHz) 48 Khz * 1024 bits
            Double sysFrameRate = SamplingRate * BwCalcConsts.SF / 1e9;
            // Cleared so that repeated runs do not append to old values, since CalcDSUSMargin sums
            // this list.
            nCableDelay.Clear();

            // Example at 48000: 48000 × 1024 / 1e9 = 0.049152, and 6.5 × 0.049152 × 5 ≈ 1.60
            // rounds up to 2 bits. SamplingRate × SF is an int product, so rates above 2,097,151
            // overflow before the division.
            for (int i = 0; i < pNodeMaster.nNumSlaveNodesContdToMaster; i++)
            {
                // Slave ids count on from the master's id.
                ADI_A2B_NODE pNode = GraphUtility.raldaren_a2bGetNode(A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, (UInt16)(pNodeMaster.nID + i));

                //Use a formula 
                pNode.BWInfo.CableDelayBwBits =
                    (int)Math.Ceiling(CablePropDelay * sysFrameRate * pNode.nAsideCableLen);

                //This can be referenced as t[x] in converting into bits

                nCableDelay.Add(pNode.BWInfo.CableDelayBwBits);
            }
        }

        #endregion

    }

    /// <summary>
    /// Frame totals in bits, with percentages of SF; for example, a TotalBwUsed of 768 gives a
    /// BwUtilFactor of 75.0.
    /// </summary>
    public class NwBwResSummary
    {
        public int MaxBusActivity;
        public int ReqBusIdle;
        public int ActualIdle;
        public int TotalBwUsed;

        /// <summary>
        /// False once usage reaches all 1024 bits, which includes every negative-margin case.
        /// </summary>
        public bool EnoughBw => TotalBwUsed < BwCalcConsts.SF;
        public double BwUtilFactor => TotalBwUsed * 100.0 / BwCalcConsts.SF;
        public double MaxBusActivityFactor => MaxBusActivity * 100.0 / BwCalcConsts.SF;
        public double ReqBusIdleFactor => ReqBusIdle * 100.0 / BwCalcConsts.SF;
        public double ActualIdleFactor => ActualIdle * 100.0 / BwCalcConsts.SF;
    }

    /// <summary>
    /// Where the worst margins occur; node -1 is the master, and other nodes count from 0 in chain
    /// order.
    /// </summary>
    public class NwBwResDetails
    {
        public int MaxBusActivityNode;
        public string MaxBusActivityPort;
        public int MinDSMarginNode;
        public string MinDSMarginPort;
        public int MinUSMarginNode;
        public string MinUSMarginPort;
        public int MinDSMargin;
        public int MinUSMargin;
        public string MaxBusActivityVerbose => (this.MaxBusActivityNode == -1 ? "Master" :"Node " + this.MaxBusActivityNode) + " : Port " + this.MaxBusActivityPort;
        public string MinDSMarginVerbose => (this.MinDSMarginNode == -1 ? "Master" : "Node " + this.MinDSMarginNode) + " : Port " + this.MinDSMarginPort;
        public string MinUSMarginVerbose => (this.MinUSMarginNode == -1 ? "Master" : "Node " + this.MinUSMarginNode) + " : Port " + this.MinUSMarginPort;
    }

    /// <summary>
    /// One port's timing figures in bits; Scf, Srf and TT come from BwCalcConsts unless zeroed for
    /// a placeholder.
    /// </summary>
    public class NodeBwDetail
    {
        public int DsDelay;
        public int Scf;
        public int DsData;
        public int DsTT;
        public int DsIdle;
        public int Srf;
        public int UsData;
        public int UsTT;
        public int UsIdle;
        public int USTDMIdleB;

        public NodeBwDetail()
        {
            Scf = BwCalcConsts.Scf;
            Srf = BwCalcConsts.Srf;
            DsTT = BwCalcConsts.TT;
            UsTT = BwCalcConsts.TT;
        }
        /// <summary>
        /// ClearAll true zeroes the overheads for unlinked ports; false behaves like the
        /// parameterless constructor.
        /// </summary>
        public NodeBwDetail(bool ClearAll)
        {
            if (ClearAll)
            {
                Scf = 0;
                Srf = 0;
                DsTT = 0;
                UsTT = 0;
            }
            else
            {
                Scf = BwCalcConsts.Scf;
                Srf = BwCalcConsts.Srf;
                DsTT = BwCalcConsts.TT;
                UsTT = BwCalcConsts.TT;
            }
        }
    }

    /// <summary>
    /// Bit counts for the timing model: SF is the frame length, and the others are overheads and
    /// per-hop delays. Because these are mutable static fields, a change affects every later
    /// calculation.
    /// </summary>
    public static class BwCalcConsts
    {
        public static int TT = 10;
        public static int Scf = 64;
        public static int Srf = 64;
        public static double BitWidth = 20.35;
        public static int nTRXAtoBDelay = 9;
        public static int nTRXBtoADelay = 11;
        public static int SF = 1024;
        public static int nbitRESPCYC = 4;
        public static int ofsTRXRESCYC = 7;
    }
}
