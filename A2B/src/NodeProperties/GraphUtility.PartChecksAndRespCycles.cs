using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Analog.Logging;
using System.Windows.Forms;

namespace A2B.NodeProperties
{
    public static partial class GraphUtility
    {
        // return the Node Index in the A2BGraph by given the master I2C address.
        public static int raldaren_a2b_getMasterNodeIndexByI2CAddr(ArrayList A2BGraph, int nMasterI2CAddr)
        {
            // If no master matches, the result is 0, which cannot be told apart from a match at
            // index 0.
            int nNodeIndex = 0;

            ADI_A2B_NODE tmp = null;
            for (int i = 0; i < A2BGraph.Count; ++i)
            {
                if (A2BGraph[i] is ADI_A2B_NODE)
                {
                    tmp = (ADI_A2B_NODE)A2BGraph[i];

                    if (tmp.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER &&
                        tmp.oProperties.nMasterI2CAddress == nMasterI2CAddr)
                    {
                        nNodeIndex = i;
                        break;
                    }
                }
            }
            return nNodeIndex;
        }

        /// <summary>
        /// calculate the branch index by given a master node's device address
        /// </summary>
        public static int getBranchIndexByMstrI2CAddr(ArrayList A2BGraph, int nMasterI2CAddr)
        {
            // If no master matches, the result is branch 0.
            int nBranchIndex = 0;

            // iterate through the graph and find a master node which matches the i2c address 
            // calculate the branch index by shifting out the device index from the node ID.
            ADI_A2B_NODE tmp = null;
            for (int i = 0; i < A2BGraph.Count; ++i)
            {
                if (A2BGraph[i] is ADI_A2B_NODE)
                {
                    tmp = (ADI_A2B_NODE)A2BGraph[i];

                    if (tmp.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER &&
                        tmp.oProperties.nMasterI2CAddress == nMasterI2CAddr)
                    {
                        // The upper byte of nID is the branch. Example: 0x0203 gives branch 2.
                        nBranchIndex = (tmp.nID & 0xFF00) >> 8;
                        break;
                    }
                }
            }
            return nBranchIndex;
        }

        /// <summary>
        /// check if a given part number is any of the parts AD241x
        /// </summary>
        public static bool CheckIfPartNumIsAD241x(RALDAREN_A2B_PART_NUM_TYPE ePart)
        {
            if ((ePart == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410) ||
                (ePart == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2402) ||
                (ePart == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403) ||
                (ePart == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2401))
                return true;

            return false;
        }

        /// <summary>
        /// check if a given part number is any of the parts AD242x
        /// </summary>
        public static bool CheckIfPartNumIsAD242x(RALDAREN_A2B_PART_NUM_TYPE ePart)
        {
            // This relies on the enum member name containing "242". Renaming members changes the
            // result.
            return ePart.ToString().Contains("242");
        }

        public static bool CheckIfPartNumIsAD243x(RALDAREN_A2B_PART_NUM_TYPE ePart)
        {
            return ePart.ToString().Contains("243");
        }

        public static bool CheckIfPartNumIsAD242xOnwards(RALDAREN_A2B_PART_NUM_TYPE ePart)
        {
            return CheckIfPartNumIsAD242x(ePart) || CheckIfPartNumIsAD243x(ePart);
        }


        /// <summary>
        /// The AD241x part strings, with or without a W suffix, as CheckIfPartNumIsAD241x.
        /// </summary>
        public static bool CheckIfPartStringIsAD241x(string sPartNum)
        {
            if(sPartNum == "AD2401" || sPartNum == "AD2401W" || sPartNum == "AD2403" || sPartNum == "AD2403W" ||
               sPartNum == "AD2402" || sPartNum == "AD2402W" || sPartNum == "AD2410" || sPartNum == "AD2410W")
                return true;

            return false;
        }

        public static bool CheckIfPartTypeIsNotAD241x(RALDAREN_A2B_PRODUCT_GEN eGen)
        {
            if (eGen != RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES)
                return true;

            return false;
        }

        public static bool CheckIfNetworkHasAD241x()
        {
            try
            {
                for (int i = 0; i < ADI_A2B_SharedObjects.A2BGraph.Count; i++)
                {
                    if ((ADI_A2B_SharedObjects.A2BGraph[i] is ADI_A2B_NODE) &&
                        (CheckIfPartNumIsAD241x(((ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[i]).ePartNum)))
                    {
                        return true;
                    }
                }
            }
            catch { }

            return false;
        }

        public static bool CheckIfNetworkHasAD243x()
        {
            try
            {
                for (int i = 0; i < ADI_A2B_SharedObjects.A2BGraph.Count; i++)
                {
                    if ((ADI_A2B_SharedObjects.A2BGraph[i] is ADI_A2B_NODE) &&
                        (CheckIfPartNumIsAD243x(((ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[i]).ePartNum)))
                    {
                        return true;
                    }
                }
            }
            catch { }

            return false;
        }

        public static bool CheckIfNwHasMasterAD243x()
        {
            bool retval = false;

            try
            {
                for (int i = 0; i < ADI_A2B_SharedObjects.A2BGraph.Count; i++)
                {
                    if (ADI_A2B_SharedObjects.A2BGraph[i] is ADI_A2B_NODE)
                    {
                        ADI_A2B_NODE lclNode = ((ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[i]);
                        if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER && CheckIfPartNumIsAD243x(lclNode.ePartNum))
                        {
                            retval = true;
                            break;
                        }
                    }
                }
            }
            catch { }

            return retval;
        }


        public static bool CheckIfMedOrHighPwrBusPwrdNodePresentInNetwrk()
        {
            bool retval = false;

            for (int i = 0; i < ADI_A2B_SharedObjects.A2BGraph.Count - 1; i++)
            {
                if (ADI_A2B_SharedObjects.A2BGraph[i] is ADI_A2B_NODE)
                {
                    ADI_A2B_NODE tmpNode = ((ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[i]);
                    ADI_A2B_NODE nextNode = ADI_A2B_SharedObjects.A2BGraph[i + 1] as ADI_A2B_NODE;

                    // This relies on graph order: the element right after a powering node is the
                    // one it feeds, and a non-node entry there feeds nothing. The last element is
                    // never checked as the powering node.
                    if (tmpNode.IsDemeter() && tmpNode.nHighPwrSwitchCfg != 0 && nextNode != null && nextNode.bLocalPowered == 0)
                    {
                        retval = true;
                        break;
                    }
                }
            }

            return retval;
        }


        /// <summary>
        /// Function to check if control pass is enabled for any node in the network
        /// </summary>
        public static bool CheckIfNetworkHasCP()
        {
            try
            {

                for (int i = 0; i < ADI_A2B_SharedObjects.A2BGraph.Count; i++)
                {
                    if (ADI_A2B_SharedObjects.A2BGraph[i] is ADI_A2B_NODE &&
                        (((ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[i]).CPEnabled))
                    {
                        return true;
                    }
                }
            }
            catch { }

            return false;
        }


        /// <summary>
        /// Function to check if data tunnel is enabled for any node in the network
        /// </summary>
        public static bool CheckIfNetworkHasDataTunnels()
        {
            try
            {
                for (int i = 0; i < ADI_A2B_SharedObjects.A2BGraph.Count; i++)
                {
                    if (ADI_A2B_SharedObjects.A2BGraph[i] is ADI_A2B_NODE)
                    {
                        ADI_A2B_NODE tempnode = ((ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[i]);
                        // Bit 0 of DTCFG marks the data tunnel as enabled.
                        if (tempnode.IsDemeter() &&
                            (tempnode.oProperties.nDataTunlRegister.nREG_A2B_DTCFG & 1) != 0)
                        {
                            return true;
                        }
                    }
                }
            }
            catch { }

            return false;
        }

        /// <summary>
        /// This function will count the number of slave node connected per master node and 
        /// the respective slave node instances will store this value
        /// </summary>
        public static void UpdateSlavesConnectedToMaster(ArrayList NodeArr, bool bCheckActiveSlaves)
        {
            ADI_A2B_NODE mstrNode, slvNode;
            ushort nNumConctdSlvs = 0;

            for (int i = 0; i < NodeArr.Count; i++)
            {
                if (NodeArr[i] is ADI_A2B_NODE)
                {
                    mstrNode = ((ADI_A2B_NODE)NodeArr[i]);
                    // Every node's count is reset, so slaves also end with 0 and only masters get
                    // a total.
                    mstrNode.nNumSlaveNodesContdToMaster = 0;
                    nNumConctdSlvs = 0;

                    if (mstrNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                    {
                        //get the branch ID
                        ushort nmasterBranchAndDevID = (ushort)(mstrNode.nID & 0xFF00);

                        for (int j = 0; j < NodeArr.Count; j++)
                        {
                            if (NodeArr[j] is ADI_A2B_NODE)
                            {
                                slvNode = ((ADI_A2B_NODE)NodeArr[j]);
                                if (slvNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                                {
                                    //get the branch ID
                                    ushort nBranchAndDevID = (ushort)(slvNode.nID & 0xFF00);

                                    //Check for slave nodes, which are all connected to same master
                                    if (nBranchAndDevID == nmasterBranchAndDevID)
                                    {
                                        if (bCheckActiveSlaves)
                                        {
                                            //Check for active nodes
                                            if (slvNode.bActive == 1)
                                                nNumConctdSlvs++;
                                        }
                                        else
                                        {
                                            nNumConctdSlvs++;
                                        }
                                    }
                                }
                            }
                        }

                        mstrNode.nNumSlaveNodesContdToMaster = nNumConctdSlvs;
                    }
                }
            }
        }


        public static bool CheckForLastSlave(ushort nNodeID)
        {
            try
            {
                //if the returned index is zero, then node ID does not exist in the next posn,
                //in other words, this node is last connected slave
                if (GraphUtility.raldaren_a2b_getSlaveNodeIndex(ADI_A2B_SharedObjects.A2BGraph, (ushort)(nNodeID + 1)) == 0)
                {
                    return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }


        public static bool HasXTalkFixApplyNodeInNetwork()
        {
            for (int i = 0; i < ADI_A2B_SharedObjects.A2BGraph.Count; i++)
            {
                if (ADI_A2B_SharedObjects.A2BGraph[i] is ADI_A2B_NODE &&
                    ((ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[i]).IsXTalkFixApply())
                {
                    return true;
                }
            }

            return false;
        }

        public static bool AutoCalcMasterRespCycs_242x(ADI_A2B_NODE lclNode, bool conservative)
        {
            int masterDataSlots = 0;
            int upStreamSlots = 0;
            List<int> lowerBoundAL = new List<int>();
            List<int> upperBoundAL = new List<int>();

            masterDataSlots = GetDwnStreamDataWidth();
            upStreamSlots = GetUpStreamDataWidth();
            // The response offsets must be set before BWInfo offsets are read below.
            lclNode.SetRespOffset();
            UpdateSlavesConnectedToMaster(ADI_A2B_SharedObjects.A2BGraph, false);

            if (lclNode.nNumSlaveNodesContdToMaster == 0)
            {
                // A master with no slaves gets a fixed 128 and counts as success.
                lclNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = 128;
                return true;
            }

            // loop over each slave connected directly to this master
            for (int j = 0; j < lclNode.nNumSlaveNodesContdToMaster; ++j)
            {
                // calculate lower bound and upper bound limits for this slave
                ushort lclNodeId = (ushort)(lclNode.nID + j);
                byte lclNodeIndex = (byte)GraphUtility.raldaren_a2b_getSlaveNodeIndex(
                    ADI_A2B_SharedObjects.A2BGraph,
                    lclNodeId
                );
                ADI_A2B_NODE lclSlaveNode = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[lclNodeIndex];
                lclSlaveNode.SetRespOffset();
                int lclDataSlotsDn = Math.Max(lclSlaveNode.BWInfo.nTotalDN_A, lclSlaveNode.BWInfo.nTotalDN_B) * masterDataSlots;
                int lclDataSlotsUp = Math.Max(lclSlaveNode.BWInfo.nTotalUP_A, lclSlaveNode.BWInfo.nTotalUP_B) * upStreamSlots;
                // required bits for the times the master penetrates the Dn and Up zones
                lowerBoundAL.Add((lclDataSlotsDn + 64) / 4 + j * 4 + 2);
                int t0 = conservative ? lclSlaveNode.BWInfo.ConservRespOffset : lclSlaveNode.BWInfo.AccurateRespOffset;
                // Upper bound is the slave's response offset less its upstream zone. Example: an
                // offset of 200 and 64 upstream bits give 200 - (128 / 4 + 1) = 167.
                upperBoundAL.Add(t0 - ((lclDataSlotsUp + 64) / 4 + 1));
            }

            // The tightest pair wins: the largest lower bound and the smallest upper bound over
            // all direct slaves.
            int lowerBound = lowerBoundAL.Max();
            int upperBound = upperBoundAL.Min();

            // If no value fits, the lower bound is still written so the register holds a value,
            // and false tells the caller the range was empty.
            if (upperBound < lowerBound)
            {
                SigmaMessageBox.Show("Node Response Cycles is not in the valid range", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                lclNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = (ushort)lowerBound;
                return false;
            }

            // A valid range takes its midpoint, rounded up. Example: bounds 38 and 167 give 103.
            int rc = (int)Math.Ceiling((upperBound + lowerBound) / 2.0);
            lclNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = (ushort)rc;
            return true;
        }

        /// <summary>
        /// This function is used to calculate the response cycles for master
        /// </summary>
        public static bool AutoCalcMasterRespCycs_241x(ADI_A2B_NODE lclNode)
        {
            int nRespCycMaster = 0;
            int masterDataSlots = 0;
            int slaveDataSlots = 0;

            int upStreamSlots = 0;
            int downStreamSlots = 0;

            int nTimingBudget = 1024;

            int downBits = 0;
            int upBits = 0;

            masterDataSlots = GetDwnStreamDataWidth();
            slaveDataSlots = GetUpStreamDataWidth();

            //Obtain the data slots from the register
            downStreamSlots = lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
            upStreamSlots = lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS;

            //Calculate slots required by mastert DS window
            downBits = masterDataSlots * downStreamSlots;
            downBits = downBits + 64;
            //Calculate slots required by mastert US window
            upBits = slaveDataSlots * upStreamSlots;
            upBits = upBits + 64;

            //Calculate the master RespCycs
            nRespCycMaster = (int)(((nTimingBudget - (downBits + upBits)) / 2) + downBits + 3) / 4;

            UpdateSlavesConnectedToMaster(ADI_A2B_SharedObjects.A2BGraph, false);

            // The lower limit sits past the master's downstream window plus 4 cycles for each
            // further slave. Example: downBits 128 and 3 slaves give 32 + 1 + 8 = 41, and the next
            // line raises it to 42.
            int RespcycsMaster = (int)Math.Ceiling(downBits / 4.0) + 1 + ((lclNode.nNumSlaveNodesContdToMaster - 1) * 4);
            RespcycsMaster = RespcycsMaster + 1;

            int RespcycsMax = 221;

            //Calculate the maximum value of the response cycles
            uint ChainingMode = (uint)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 7);
            // The low 3 bits of I2SGCFG select the chaining mode. Setting bit 4 lowers the ceiling
            // in modes 0 to 4.
            switch (ChainingMode)
            {
                //Half cycle & I2S mode
                case 0:
                    RespcycsMax = ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 16) == 0) ? 236 : 221;
                    break;
                //1 cycle delay & I2S mode
                case 1:
                    RespcycsMax = ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 16) == 0) ? 245 : 236;
                    break;
                //Half cycle & TDM mode
                case 2:
                    RespcycsMax = ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 16) == 0) ? 248 : 245;
                    break;
                //1 cycle delay & TDM mode
                case 3:
                    RespcycsMax = ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 16) == 0) ? 249 : 247;
                    break;
                //2 cycle delay & TDM mode
                case 4:
                    RespcycsMax = ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 16) == 0) ? 249 : 248;
                    break;
                //DS 3 cycle delay & TDM mode
                case 5:
                    RespcycsMax = 249;
                    break;
                //US 1 cycle delay & TDM mode
                case 6:
                    RespcycsMax = 249;
                    break;
                //US 3 cycle delay & TDM mode
                case 7:
                    RespcycsMax = 249;
                    break;
            }

            //Calculate the slots required by Master US window
            double tUS = (double)((upStreamSlots * slaveDataSlots) + 64) / 4;
            RespcycsMax = RespcycsMax - (int)Math.Ceiling(tUS);

            RespcycsMax = RespcycsMax - 1;//as last slave US window will end at respcycs(max) and not exactly at respcycs(max) meaning responsecycs value will reach upto respcysmax+any partial value

            // When the limits cross, the unclamped budget value is written and false is returned.
            if (RespcycsMax < RespcycsMaster)
            {
                SigmaMessageBox.Show("Node Response Cycles is not in the valid range", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                lclNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = (ushort)nRespCycMaster;
                return false;
            }

            if (nRespCycMaster > RespcycsMax)
            {
                nRespCycMaster = RespcycsMax;
            }

            if (nRespCycMaster < RespcycsMaster)
            {
                nRespCycMaster = RespcycsMaster;
            }

            // The value written is the midpoint of the two limits, rounded up, not the clamped
            // nRespCycMaster. Example: limits 42 and 203 give 123.
            int avg = (int)Math.Ceiling((RespcycsMax + RespcycsMaster) / 2.0);
            lclNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = (ushort)avg;
            return true;
        }

        /// <summary>
        /// This function is used to calculate the response cycles for direct slaves of Master
        /// </summary>
        public static void AutoCalculateSlaveRespCycs(ADI_A2B_NODE lclNode)
        {
            ADI_A2B_NODE tmpSlvNode;
            int nIndxFound = 0, nCycDecrSlave = 4;

            //Gets the number of connected slaves to masternode from left to right
            ushort nTmpConctdSlvNum = lclNode.nNumSlaveNodesContdToMaster;

            AD2410 AD241Graph = new AD2410();
            // The recount includes inactive slaves, so every slave on the branch gets a value.
            UpdateSlavesConnectedToMaster(ADI_A2B_SharedObjects.A2BGraph, false);

            int nSlvCnct = lclNode.nNumSlaveNodesContdToMaster;

            uint nRespCycs = lclNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS;

            try
            {
                int curslvrespOff = 0;

                curslvrespOff = (int)(nRespCycs);

                // Only master values from 17 to 254 are accepted; anything else shows a message
                // and leaves the slaves unchanged.
                if (nRespCycs > 16 && nRespCycs < 255)
                {
                    ushort lclSlvID = lclNode.nID;
                    lclNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = (ushort)curslvrespOff;

                    //How many slaves are connected to master node currently we are reading from right to left
                    for (int slvCnt = 0; slvCnt < nSlvCnct; slvCnt++)
                    {
                        nIndxFound = GraphUtility.raldaren_a2b_getSlaveNodeIndex(ADI_A2B_SharedObjects.A2BGraph, lclSlvID);
                        tmpSlvNode = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[nIndxFound];

                        //calculate the delta. It depends upon the length

                        if (tmpSlvNode.nAsideCableLen > 12)
                            nCycDecrSlave = 6;
                        else if (tmpSlvNode.nAsideCableLen > 5)
                            nCycDecrSlave = 5;
                        else
                            nCycDecrSlave = 4;

                        // The first slave copies the master value. Each later slave is its
                        // predecessor's value minus its own decrement. Example: 120 and a cable of
                        // 8 give 115.
                        if (slvCnt == 0)
                        {
                            tmpSlvNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = (ushort)curslvrespOff;
                        }
                        else
                        {
                            tmpSlvNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = (ushort)(curslvrespOff - nCycDecrSlave);
                        }


                        // Later slaves chain from the value just written, so the decrements add up
                        // along the branch.
                        curslvrespOff = tmpSlvNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS;
                        lclSlvID = (ushort)(lclSlvID + 1);
                    }
                }
                else
                {
                    SigmaMessageBox.Show("Master Node Response Cycles is not in the valid range. Please first automap master before calling slave response cycles auto calculation", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                SigmaMessageBox.Show("Exception occurred during auto calculation of Slave Response Cycs" + ex, "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            // The count saved on entry is put back, undoing the recount over all slaves done
            // above.
            lclNode.nNumSlaveNodesContdToMaster = nTmpConctdSlvNum;
        }
    }
}
