/*
 * Holds the node-discovery helpers of the AD2410 class. They program the nodes of the A2B graph
 * (A2BGraphNodes) one byte register at a time. Each helper fills a Package, sets its device
 * address from SetMasterAddressForDiscovery or SetSlaveAddressForDiscovery shifted left by one,
 * and then either calls Write/Read at once or, when bLogCommand is set, records the access through
 * commandInfo.AddCommand under a fixed parameter name. CheckAuthentication sends a node its
 * address through the master and compares the vendor, product and version bytes it reads back. The
 * ConfigureNode* helpers choose between master and slave setup, and the slot helpers write slot
 * counts to registers 13 and 14. ConfigNetworkPowerMode uses the shared line-fault state before it
 * sets power modes.
 */
using Analog.BaseLib.IC;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Analog.BaseLib;
using Analog.BaseLib.Channel;
using Analog.SStudioScripting;
using A2B.NodeProperties;
using ADICtrls;
using Communications;

namespace A2B
{
    public partial class AD2410
    {

        #region Node Discovery Utility functions

        /// <summary>
        /// Check and Confirm if the Network authentication during Node Discovery
        /// </summary>
        /// <param name="pNode"></param>
        /// <returns></returns>
        bool CheckAuthentication(ref ADI_A2B_NODE pNode)
        {
            // These stay zero if a Read returns null. In logging mode they are never read back and
            // never compared.
            byte acVendorID = 0;
            byte acProducuctID = 0;
            byte acVersionID = 0;

            bool bStatus = true;
            // The same nID yields two display names: the master-style name labels the NodeAddr
            // write and the slave-style name labels the ID reads.
            string strMNodeName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            string strNodeName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);

            Package pkg = new Package(this, this);
            //Send the node ID through the Master
            ushort nMCVal = SetMasterAddressForDiscovery(ref pNode, A2BGraphNodes, this);
            // The address returned by the helper is shifted left one bit, so bit 0 of
            // deviceAddress is always clear.
            pkg.deviceAddress = nMCVal << 1;

            // A single one-byte buffer is set up here and reused by every later read and write in
            // this method.
            pkg.RegisterByteLength = 1;
            pkg.values = new byte[1];

            // Only the low byte of nID is sent; for example, nID 0x0102 writes 0x02 to register 1.
            pkg.values[0] = (byte)pNode.nID;
            pkg.address = 1;
            pkg.parameterName = "[" + strMNodeName + "] NodeAddr";
            pkg.mode = 0;
            // In live mode a failed address write ends authentication at once and returns false.
            // In logging mode the write is only queued and the reads below are queued as well.
            if (!bLogCommand)
            {
                //After Node_Discovery, assigned master sends node id as broadcast -- for slaves behind master with same branch id
                bStatus = this.Write(pkg);
                if (!bStatus)
                    return bStatus;
            }
            else
            {
                // Logged commands carry a fixed parameter name in place of the bracketed display
                // name.
                pkg.parameterName = "NodeAddrNonBroadcast";
                commandInfo.AddCommand("Write", pkg, 1, strMNodeName, "8");

            }


            // From here on the accesses target the slave address instead of the master address.
            ushort nSCVal = SetSlaveAddressForDiscovery(ref pNode, A2BGraphNodes, this);
            pkg.deviceAddress = nSCVal << 1;

            #region Do Authentication
            // Registers 2, 3 and 4 are read in turn into the same buffer, which is cleared before
            // each read. The byte is kept only when Read returns non-null.
            pkg.values[0] = 0;
            pkg.address = 2;
            pkg.parameterName = "[" + strNodeName + "] VendorID";
            if (!bLogCommand)
            {
                if (Read(pkg) != null)
                    acVendorID = pkg.values[0];
            }
            else
            {
                pkg.parameterName = "SlaveReadVendorID";
                commandInfo.AddCommand("Read", pkg, 1, strNodeName, "8");
            }

            pkg.values[0] = 0;
            pkg.address = 3;
            pkg.parameterName = "[" + strNodeName + "] ProductID";
            if (!bLogCommand)
            {
                if (Read(pkg) != null)
                    acProducuctID = pkg.values[0];
            }
            else
            {
                pkg.parameterName = "SlaveReadProductID";
                commandInfo.AddCommand("Read", pkg, 1, strNodeName, "8");
            }

            pkg.values[0] = 0;
            pkg.address = 4;
            pkg.parameterName = "[" + strNodeName + "] Version";
            if (!bLogCommand)
            {
                if (Read(pkg) != null)
                    acVersionID = pkg.values[0];
            }
            else
            {
                pkg.parameterName = "SlaveReadVersion";
                commandInfo.AddCommand("Read", pkg, 1, strNodeName, "8");
            }

            // The identity check runs only in live mode, so in logging mode bStatus stays true
            // unless something else changed it.
            if (!bLogCommand)
            {
                // Each stored ID register is first cut to its low byte, which holds the expected
                // value. A0, D0 and E0 take copies of those expected bytes.
                pNode.oProperties.nIDRegister.nREG_A2B_VENDOR = (ushort)(pNode.oProperties.nIDRegister.nREG_A2B_VENDOR & 0x00FF);
                ushort A0 = (byte)pNode.oProperties.nIDRegister.nREG_A2B_VENDOR;
                pNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = (ushort)(pNode.oProperties.nIDRegister.nREG_A2B_PRODUCT & 0x00FF);
                ushort D0 = (byte)pNode.oProperties.nIDRegister.nREG_A2B_PRODUCT;
                pNode.oProperties.nIDRegister.nREG_A2B_VERSION = (ushort)(pNode.oProperties.nIDRegister.nREG_A2B_VERSION & 0x00FF);
                ushort E0 = (byte)pNode.oProperties.nIDRegister.nREG_A2B_VERSION;
                // On a mismatch, all three read-back bytes go into the high bytes of the stored
                // registers and the result becomes false. For example, expected vendor 0xAD with
                // 0x12 read gives 0x12AD. If several IDs differ, the OR sets the same bits again,
                // so the stored values come out the same.
                if (acVendorID != A0)
                {
                    pNode.oProperties.nIDRegister.nREG_A2B_VENDOR = (ushort)(pNode.oProperties.nIDRegister.nREG_A2B_VENDOR | (acVendorID << 8));
                    pNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = (ushort)(pNode.oProperties.nIDRegister.nREG_A2B_PRODUCT | (acProducuctID << 8));
                    pNode.oProperties.nIDRegister.nREG_A2B_VERSION = (ushort)(pNode.oProperties.nIDRegister.nREG_A2B_VERSION | (acVersionID << 8));
                    bStatus = false;
                }

                if (acProducuctID != D0)
                {
                    pNode.oProperties.nIDRegister.nREG_A2B_VENDOR = (ushort)(pNode.oProperties.nIDRegister.nREG_A2B_VENDOR | (acVendorID << 8));
                    pNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = (ushort)(pNode.oProperties.nIDRegister.nREG_A2B_PRODUCT | (acProducuctID << 8));
                    pNode.oProperties.nIDRegister.nREG_A2B_VERSION = (ushort)(pNode.oProperties.nIDRegister.nREG_A2B_VERSION | (acVersionID << 8));
                    bStatus = false;
                }

                if (acVersionID != E0)
                {
                    pNode.oProperties.nIDRegister.nREG_A2B_VENDOR = (ushort)(pNode.oProperties.nIDRegister.nREG_A2B_VENDOR | (acVendorID << 8));
                    pNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = (ushort)(pNode.oProperties.nIDRegister.nREG_A2B_PRODUCT | (acProducuctID << 8));
                    pNode.oProperties.nIDRegister.nREG_A2B_VERSION = (ushort)(pNode.oProperties.nIDRegister.nREG_A2B_VERSION | (acVersionID << 8));
                    bStatus = false;
                }
            }
            #endregion
            // The TM1 key goes to register 243 only for nodes with private-register access whose
            // generation is not the AD241X series. The Write result is not checked, so it never
            // changes the returned status.
            if (pNode.bAccessPrivateReg == true && pNode.eGen != RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES)
            {
                pkg.values[0] = (byte)pNode.oProperties.nKeyRegister.nREG_A2B_TM1KEY;
                pkg.address = 243;
                pkg.mode = 0;
                pkg.parameterName = "[" + strNodeName + "] TM1Key";
                if (!bLogCommand)
                {
                    this.Write(pkg);
                }
                else
                {
                    pkg.parameterName = "SlaveTM1Key";
                    commandInfo.AddCommand("Write", pkg, 1, strNodeName, "8");
                }
            }

            // In live mode this is true only when the address write succeeded and all three ID
            // bytes matched. In logging mode it is true.
            return bStatus;
        }

        /// <summary>
        /// Intermediate configurations during node discovery.
        /// </summary>
        /// <param name="pNodeDiscover"></param>
        /// <param name="pNodeConfigure"></param>
        void ConfigureNodeDuringDiscovery(ref ADI_A2B_NODE pNodeDiscover, ref ADI_A2B_NODE pNodeConfigure)
        {
            // A zero low byte in the discovering node's ID selects the master path. Any other
            // value configures pNodeConfigure as a slave.
            if ((pNodeDiscover.nID & 0xFF) == 0)
            {
                //Find the Master Node
                int nIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes, pNodeConfigure.nID);
                // The master is found from pNodeConfigure's ID, not pNodeDiscover's. It is looked
                // up only in this branch.
                ADI_A2B_NODE pMNode = (ADI_A2B_NODE)A2BGraphNodes[nIndex];

                //For Master Nodes
                MasterConfig(ref pMNode);
            }
            else
            {
                //Do Configure during Node Discovery
                ConfigureNode(ref pNodeConfigure);

            }

        }

        /// <summary>
        /// Intermediate configurations during advanced discovery
        /// </summary>
        /// <param name="pNodeDiscover"></param>
        /// <param name="pNodeConfigure"></param>
        void ConfigureNodeDuringAdvancedDisc(ref ADI_A2B_NODE pNodeDiscover, ref ADI_A2B_NODE pNodeConfigure)
        {
            //Find the Master Node
            int nIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes, pNodeConfigure.nID);
            // The master is looked up before the branch because the slave path also needs it, for
            // EnableDataFlow.
            ADI_A2B_NODE pMNode = (ADI_A2B_NODE)A2BGraphNodes[nIndex];

            // For a slave, the order is ConfigureNode, then the slot rewrite, then enabling data
            // flow on the master, so the slot registers are written before data flow starts. The
            // slot rewrite's status is ignored.
            if ((pNodeDiscover.nID & 0xFF) == 0)
            {
                //For Master Nodes
                MasterConfig(ref pMNode);

            }
            else
            {
                //Slave Node - Configure with its required Register Values
                ConfigureNode(ref pNodeConfigure);

                //Allot the new slot values and reconfigure required nodes
                ReConfigSlotAdvanced(ref pNodeConfigure, true);
                //Enable dataflow for the given Master
                EnableDataFlow(ref pMNode);
            }

        }

        /// <summary>
        /// Reconfigures Slot during Advanced Discovery
        /// </summary>
        /// <param name="pNode"></param>
        /// <param name="bSlotCalc"></param>
        bool ReConfigSlotAdvanced(ref ADI_A2B_NODE pNode, bool bSlotCalc)
        {
            int nIndex;
            ADI_A2B_NODE pMNode, pSNode;
            ushort nReg_SlotAddr;

            Package pkg = new Package(this, this);
            ushort acSlot_Up = 0;
            ushort acSlot_Down = 0;
            // Each Write overwrites bStatus, so the value returned is the result of the last live
            // write that ran.
            bool bStatus = true;
            string strMNodeName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            string strNodeName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);

            //Get Master Node - Find the Master Node
            nIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes, pNode.nID);
            pMNode = (ADI_A2B_NODE)A2BGraphNodes[nIndex];

            // num is the node's low ID byte plus one. It equals 1 only when that byte is zero (for
            // example, nID 0x0100), and only then are the master's slot registers rewritten below.
            ushort num = (ushort)((pNode.nID & 0xFF) + 1);
            //Current Node			
            ushort nSlaveId = pNode.nID;

            //Get Slave Node from the Id
            nIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes, nSlaveId);
            // The slave is fetched from the graph by the same ID as pNode, and its stored
            // properties are used from here on rather than pNode's.
            pSNode = (ADI_A2B_NODE)A2BGraphNodes[nIndex];

            //Get full name for Slave
            strNodeName = getNodeNameFromID(pSNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
            // An inactive slave is skipped completely, but the master step after this block still
            // runs.
            if (pSNode.bActive == 1)
            {
                //Send Broadcast ID to current node
                nReg_SlotAddr = SetMasterAddressForDiscovery(ref pSNode, this.A2BGraphNodes, this);
                // The node ID goes to register 1 through the master address before the
                // slave-addressed slot writes that follow.
                pkg.deviceAddress = nReg_SlotAddr << 1;
                pkg.RegisterByteLength = 1;
                pkg.values = new byte[1];

                pkg.values[0] = (byte)pSNode.nID;
                pkg.address = 1;
                pkg.parameterName = "[" + strMNodeName + "] NodeAddr";
                pkg.mode = 0;

                if (!bLogCommand)
                    bStatus = this.Write(pkg);
                else
                {
                    pkg.parameterName = "NodeAddrNonBroadcast";
                    commandInfo.AddCommand("Write", pkg, 1, strMNodeName, "8");

                }

                //Now configure the slots with new values
                nReg_SlotAddr = SetSlaveAddressForDiscovery(ref pSNode, this.A2BGraphNodes, this);
                //Update Slave Values
                acSlot_Down = pSNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
                // Unlike ReConfigSlot, nothing is summed here: the slave's stored DNSLOTS and
                // UPSLOTS are written as they are, cut to one byte.
                acSlot_Up = pSNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS;

                //Update Slots
                pkg.deviceAddress = nReg_SlotAddr << 1;
                pkg.RegisterByteLength = 1;
                pkg.values = new byte[1];
                pkg.values[0] = (byte)acSlot_Down;
                // Register 13 takes the downstream slot count and register 14 the upstream count,
                // both on the slave address.
                pkg.address = 13;
                pkg.parameterName = "[" + strNodeName + "] I2S Rx Dwn Slot Cfg";
                pkg.mode = 0;

                if (!bLogCommand)
                    bStatus = this.Write(pkg);
                else
                {
                    pkg.parameterName = "WriteI2SRXSlotDwn";
                    commandInfo.AddCommand("Write", pkg, 1, strNodeName, "8");

                }

                //Update Slots			
                pkg.deviceAddress = nReg_SlotAddr << 1;
                pkg.RegisterByteLength = 1;
                pkg.values = new byte[1];
                pkg.values[0] = (byte)acSlot_Up;
                pkg.address = 14;
                pkg.parameterName = "[" + strNodeName + "] I2S Rx Up Slot Cfg";
                pkg.mode = 0;

                if (!bLogCommand)
                    bStatus = this.Write(pkg);
                else
                {
                    pkg.parameterName = "WriteI2SRXSlotUp";
                    commandInfo.AddCommand("Write", pkg, 1, strNodeName, "8");

                }
            }

            //Update Master Slave		
            nReg_SlotAddr = SetMasterAddressForDiscovery(ref pMNode, this.A2BGraphNodes, this);
            //Send Broadcast ID to current node
            if (num == 1)
            {
                // This runs only when num is 1. The master's stored DNSLOTS and UPSLOTS are
                // written to its own registers 13 and 14 through the master address.
                pkg.deviceAddress = nReg_SlotAddr << 1;
                pkg.RegisterByteLength = 1;
                pkg.values = new byte[1];
                pkg.values[0] = (byte)pMNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
                pkg.address = 13;
                pkg.parameterName = "[" + strMNodeName + "] I2S Rx Dwn Slot Cfg";
                pkg.mode = 0;

                if (!bLogCommand)
                    bStatus = this.Write(pkg);
                else
                {
                    pkg.parameterName = "WriteI2SRXSlotDwn";
                    commandInfo.AddCommand("Write", pkg, 1, strMNodeName, "8");

                }
                pkg.deviceAddress = nReg_SlotAddr << 1;
                pkg.RegisterByteLength = 1;
                pkg.values = new byte[1];
                pkg.values[0] = (byte)pMNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS;
                pkg.address = 14;
                pkg.parameterName = "[" + strMNodeName + "] I2S Rx Up Slot Cfg";
                pkg.mode = 0;

                if (!bLogCommand)
                    bStatus = this.Write(pkg);
                else
                {
                    pkg.parameterName = "WriteI2SRXSlotUp";
                    commandInfo.AddCommand("Write", pkg, 1, strMNodeName, "8");

                }
            }
            // Returns true when no write was made, as in logging mode; otherwise the status of the
            // last live write.
            return bStatus;
        }


        /// <summary>
        /// Reconfigure Slots after intermediate ID sent during Node Discovery
        /// </summary>
        /// <param name="pNode"></param>
        /// <param name="bSlotCalc"></param>
        bool ReConfigSlot(ref ADI_A2B_NODE pNode, bool bSlotCalc)
        {
            int nIndex;
            ADI_A2B_NODE pMNode, pSNode;
            ushort nSlaveId, nReg_SlotAddr;

            Package pkg = new Package(this, this);
            // acSlot_Down and acSlot_Up are running totals of local slots. acBCSlot_Down tracks
            // the largest broadcast downstream slot count seen.
            ushort acSlot_Down = 0;
            ushort acSlot_Up = 0;
            ushort acBCSlot_Down = 0;
            bool bStatus = true;
            string strMNodeName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            string strNodeName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);

            //Get Master Node - Find the Master Node
            nIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes, pNode.nID);
            pMNode = (ADI_A2B_NODE)A2BGraphNodes[nIndex];


            // num minus one equals the node's low ID byte, so the loop visits that many nodes
            // below it. For example, nID 0x0103 gives num 4 and visits 0x0102, 0x0101 and 0x0100.
            ushort num = (ushort)((pNode.nID & 0xFF) + 1);
            //Current Node

            if (pNode.bActive == 1)
            {
                // When the starting node is active, the totals begin with its own local slot
                // counts; otherwise they begin at zero. The starting node's registers are not
                // written here.
                acSlot_Up = pNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS;
                acSlot_Down = pNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS;
            }
            //Now do for rest of the nodes
            nSlaveId = pNode.nID;
            // The walk starts at the next lower ID. When the low byte is zero the loop does not
            // run and only the master is written.
            --nSlaveId;

            ushort uIndex;
            for (uIndex = 0; uIndex < (num - 1); uIndex++)
            {
                //Get Slave Node from the Id			
                nIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes, nSlaveId);
                //Decrement next one
                --nSlaveId;
                // The lookup above used the ID before it was decremented, so pSNode is the node
                // for that earlier ID.
                pSNode = (ADI_A2B_NODE)A2BGraphNodes[nIndex];
                //Get full name for Slave
                strNodeName = getNodeNameFromID(pSNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
                // Inactive nodes get no writes and add nothing to the totals.
                if (pSNode.bActive == 1)
                {
                    //Send Broadcast ID to current node
                    nReg_SlotAddr = SetMasterAddressForDiscovery(ref pSNode, this.A2BGraphNodes, this);
                    pkg.deviceAddress = nReg_SlotAddr << 1;
                    pkg.RegisterByteLength = 1;
                    pkg.values = new byte[1];

                    pkg.values[0] = (byte)pSNode.nID;
                    pkg.address = 1;
                    pkg.parameterName = "[" + strMNodeName + "] NodeAddr";
                    pkg.mode = 0;

                    if (!bLogCommand)
                        bStatus = this.Write(pkg);
                    else
                    {
                        pkg.parameterName = "NodeAddrNonBroadcast";
                        commandInfo.AddCommand("Write", pkg, 1, strMNodeName, "8");

                    }

                    //Now configure the slots with new values
                    nReg_SlotAddr = SetSlaveAddressForDiscovery(ref pSNode, this.A2BGraphNodes, this);
                    // With slot calculation on, each node is written with the totals gathered so
                    // far and then adds its own local counts. Example: start node LDN 2, then
                    // 0x0101 with LDN 3 and 0x0100 with LDN 1; 0x0101 gets 2, 0x0100 gets 5, and
                    // the final total is 6.
                    if (bSlotCalc)
                    {
                        //Update Slaves
                        pkg.deviceAddress = nReg_SlotAddr << 1;
                        pkg.RegisterByteLength = 1;
                        pkg.values = new byte[1];
                        pkg.values[0] = (byte)acSlot_Down;
                        pkg.address = 13;
                        pkg.parameterName = "[" + strNodeName + "] I2S Rx Dwn Slot Cfg";
                        pkg.mode = 0;

                        if (!bLogCommand)
                            bStatus = this.Write(pkg);
                        else
                        {
                            pkg.parameterName = "WriteI2SRXSlotDwn";
                            commandInfo.AddCommand("Write", pkg, 1, strNodeName, "8");

                        }
                        pkg.deviceAddress = nReg_SlotAddr << 1;
                        pkg.RegisterByteLength = 1;
                        pkg.values = new byte[1];
                        pkg.values[0] = (byte)acSlot_Up;
                        pkg.address = 14;
                        pkg.parameterName = "[" + strNodeName + "] I2S Rx Up Slot Cfg";
                        pkg.mode = 0;

                        if (!bLogCommand)
                            bStatus = this.Write(pkg);
                        else
                        {
                            pkg.parameterName = "WriteI2SRXSlotUp";
                            commandInfo.AddCommand("Write", pkg, 1, strNodeName, "8");

                        }
                        acSlot_Up = (ushort)(acSlot_Up + pSNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS);
                        acSlot_Down = (ushort)(acSlot_Down + pSNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS);

                        // Broadcast downstream slots are not summed; only the largest value among
                        // visited nodes is kept, and it is added once to the master's downstream
                        // count.
                        if (acBCSlot_Down < pSNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS)
                            acBCSlot_Down = pSNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS;
                    }
                    else
                    {
                        // Without slot calculation, each node is rewritten with its own stored
                        // UPSLOTS and DNSLOTS. The totals are later replaced by the master's
                        // stored values, so the loop's values are not carried forward.
                        acSlot_Up = pSNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS;
                        acSlot_Down = pSNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
                        //Update Slaves
                        pkg.deviceAddress = nReg_SlotAddr << 1;
                        pkg.RegisterByteLength = 1;
                        pkg.values = new byte[1];
                        pkg.values[0] = (byte)acSlot_Down;
                        pkg.address = 13;
                        pkg.parameterName = "[" + strNodeName + "] I2S Rx Dwn Slot Cfg";
                        pkg.mode = 0;

                        if (!bLogCommand)
                            bStatus = this.Write(pkg);
                        else
                        {
                            pkg.parameterName = "WriteI2SRXSlotDwn";
                            commandInfo.AddCommand("Write", pkg, 1, strNodeName, "8");

                        }
                        pkg.deviceAddress = nReg_SlotAddr << 1;
                        pkg.RegisterByteLength = 1;
                        pkg.values = new byte[1];
                        pkg.values[0] = (byte)acSlot_Up;
                        pkg.address = 14;
                        pkg.parameterName = "[" + strNodeName + "] I2S Rx Up Slot Cfg";
                        pkg.mode = 0;

                        if (!bLogCommand)
                            bStatus = this.Write(pkg);
                        else
                        {
                            pkg.parameterName = "WriteI2SRXSlotUp";
                            commandInfo.AddCommand("Write", pkg, 1, strNodeName, "8");

                        }
                    }
                }
            }

            //Update Master Slaves
            if (bSlotCalc)
            {
                // Example: local down total 6 and largest broadcast value 2 give a master
                // downstream count of 8. Both counts are stored in pMNode's control register
                // properties before they are written.
                acSlot_Down = (ushort)(acSlot_Down + acBCSlot_Down);
                pMNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = acSlot_Down;
                pMNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = acSlot_Up;
            }
            else
            {
                // Without slot calculation the master keeps its stored counts, and they are
                // written back as they are.
                acSlot_Up = pMNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS;
                acSlot_Down = pMNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
            }


            // The master's registers 13 and 14 are written on every call, whatever the node's
            // activity or position.
            nReg_SlotAddr = SetMasterAddressForDiscovery(ref pMNode, this.A2BGraphNodes, this);
            pkg.deviceAddress = nReg_SlotAddr << 1;
            pkg.RegisterByteLength = 1;
            pkg.values = new byte[1];
            pkg.values[0] = (byte)acSlot_Down;
            pkg.address = 13;
            pkg.parameterName = "[" + strMNodeName + "] I2S Rx Dwn Slot Cfg";
            pkg.mode = 0;

            if (!bLogCommand)
                bStatus = this.Write(pkg);
            else
            {
                pkg.parameterName = "WriteI2SRXSlotDwn";
                commandInfo.AddCommand("Write", pkg, 1, strMNodeName, "8");

            }
            //Update Master
            pkg.deviceAddress = nReg_SlotAddr << 1;
            pkg.RegisterByteLength = 1;
            pkg.values = new byte[1];
            pkg.values[0] = (byte)acSlot_Up;
            pkg.address = 14;
            pkg.parameterName = "[" + strMNodeName + "] I2S Rx Up Slot Cfg";
            pkg.mode = 0;

            if (!bLogCommand)
                bStatus = this.Write(pkg);
            else
            {
                pkg.parameterName = "WriteI2SRXSlotUp";
                commandInfo.AddCommand("Write", pkg, 1, strMNodeName, "8");

            }
            // As in the other slot helper, this reports only the last live write's result, or true
            // in logging mode.
            return bStatus;

        }

        /// <summary>
        /// Configure power mode during Node Discovery
        /// </summary>
        void ConfigNetworkPowerMode(ref ADI_A2B_NODE pNode)
        {
            int nIndex;
            ADI_A2B_NODE pMNode, pSNode;
            ushort nNumSlaves;

            //Find the Master Node
            nIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes, pNode.nID);
            pMNode = (ADI_A2B_NODE)A2BGraphNodes[nIndex];
            // The slave count comes from the master, so the walk covers every slave on that
            // master, not just pNode.
            nNumSlaves = pMNode.nNumSlaveNodesContdToMaster;

            // With zero or one slave the loop is skipped and only the master's power mode is
            // considered.
            if (nNumSlaves > 1)
            {
                //Start from One node below the slave
                ushort nSNodeID = (ushort)(pMNode.nID & 0xFF00);
                // The start ID is the master's high byte plus the slave count minus 2, which is
                // the next-to-last slave. Example: master 0x0200 with 4 slaves starts at 0x0202;
                // the loop visits 0x0202, 0x0201 and 0x0200, each paired with the ID one higher.
                nSNodeID = (ushort)(nSNodeID + nNumSlaves);
                nSNodeID -= 2;

                ushort i;
                // nNumSlaves minus one passes are made. The last slave is only ever used as the
                // "next" node and is never configured itself.
                for (i = 0; i < nNumSlaves - 1; i++)
                {
                    //Get Slave Node from the Id
                    nIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes, nSNodeID);
                    pSNode = (ADI_A2B_NODE)A2BGraphNodes[nIndex];

                    nIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes, (ushort)(nSNodeID + 1));
                    ADI_A2B_NODE pSNextNode = (ADI_A2B_NODE)A2BGraphNodes[nIndex];

                    //Decrement for next use
                    --nSNodeID;

                    //Clear bit 3 of the switch control register
                    pSNode.oProperties.nCTLRegister.nREG_A2B_SWCTL = (ushort)(pSNode.oProperties.nCTLRegister.nREG_A2B_SWCTL & 0xF7);
                    // Masking with 0xF7 clears bit 3, and also any bits above 7, in the stored
                    // SWCTL for every visited slave. The power mode is applied only when both this
                    // slave and the next one are active.
                    if (pSNode.bActive == 1 & pSNextNode.bActive == 1)
                    {
                        //Configure Power Mode
                        byte reg_SWCTL = (byte)pSNode.oProperties.nCTLRegister.nREG_A2B_SWCTL;
                        ConfigNodePowerMode(ref pSNode, reg_SWCTL);
                    }
                }
            }

            // The master's high ID byte is the index into the line-fault results.
            byte reg_SlotAddr = (byte)((pMNode.nID & 0xFF00) >> 8);

            // The check passes when there is no critical fault and either no fault was found or
            // the fault is not on a master-type node.
            bool bLineFaultEnabled = (oLineFaultRes[reg_SlotAddr].bCriticalFault != 1) &&
                                                        ((oLineFaultRes[reg_SlotAddr].bFaultFound != 1) ||
                                                        (oLineFaultRes[reg_SlotAddr].eNodeType != RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER));

            // Bit 3 of the master's stored SWCTL is always cleared. The power mode is applied when
            // the line-fault check passes, or whenever line-fault diagnostics are disabled.
            pMNode.oProperties.nCTLRegister.nREG_A2B_SWCTL = (ushort)(pMNode.oProperties.nCTLRegister.nREG_A2B_SWCTL & 0xF7);
            if (bLineFaultEnabled || !tLineFaultDbParams.bEnableLineFaultDiag)
            {
                //Configure Power Mode
                byte reg_SWCTL = (byte)pMNode.oProperties.nCTLRegister.nREG_A2B_SWCTL;
                ConfigNodePowerMode(ref pMNode, reg_SWCTL);
            }

        }

        #endregion


        bool CheckNodeDiscovery(ref ADI_A2B_NODE pNode, ushort TimeOutVal)
        {
            Package pkg = new Package(this, this);

            //Send Broadcast to all Slaves
            ushort nMCVal = SetMasterAddressForDiscovery(ref pNode, this.A2BGraphNodes, this);
            // The same master address is used for the logged search-enable entry and for the
            // interrupt read.
            pkg.deviceAddress = nMCVal << 1;

            string strMNodeName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);

            pkg.RegisterByteLength = 1;
            pkg.values = new byte[1];

            //Wait for Node Discovery
            System.Threading.Thread.Sleep(TimeOutVal);

            // After waiting TimeOutVal milliseconds, its low byte goes into the buffer for
            // register 0 (for example, 300 becomes 44). This value is only recorded in logging
            // mode; in live mode register 0 is not written here.
            pkg.values[0] = (byte)TimeOutVal;
            pkg.address = 0;
            pkg.parameterName = "[" + strMNodeName + "] Search En";

            if (bLogCommand)
            {
                pkg.parameterName = "DiscoveryEnable";
                commandInfo.AddCommand("Write", pkg, 1, strMNodeName, "8");
            }

            //Check And Read the Intrrupt Flag
            if (bLogCommand == false)
            {
                // In live mode register 0x17 is read through the master address, and the value
                // read is not used.
                pkg.values[0] = 0;
                pkg.address = 0x17;
                pkg.parameterName = "[" + strMNodeName + "] Master Interrupt";
                Read(pkg);
            }
            else
            {
                pkg.values[0] = 0;
                pkg.address = 0x17;
                pkg.parameterName = "MasterInterrupt";
                commandInfo.AddCommand("Read", pkg, 1, strMNodeName, "8");
            }

            // Returns true whatever the read or logging produced.
            return true;
        }

    }
}
