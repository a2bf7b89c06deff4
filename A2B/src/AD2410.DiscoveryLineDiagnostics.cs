/*
 * Runs A2B node discovery for the AD2410 and, when line-fault diagnostics are enabled, checks the
 * switch status of each newly discovered node for faults. EnableNodeDiscovery starts discovery in
 * one of four modes and queues the node's commands. It then hands off to
 * LineDiagnosticsDuringDiscovery, which reads the status through GetSwitchStat and may rerun
 * discovery along the chain through the non-local-fault init methods. Finally CheckNonLocFault and
 * HandleSwitchFault decide whether discovery continues. The shared fields oLineFaultStat (the last
 * decoded status) and oLineFaultRes (per-node results indexed by the high byte of a node ID) carry
 * state between these calls, so GetSwitchStat must run before the result table is updated. When
 * bLogCommand is set, most register accesses are recorded through commandInfo instead of being
 * sent to the device.
 */
using System;
using System.Windows.Forms;
using Analog.BaseLib.Channel;
using Analog.BaseLib.IC;
using System.Security;
using System.Linq;
using ADICtrls;
using Analog.SStudioScripting;
using static Communications.ROMGenerate;
using A2B.NodeProperties;

namespace A2B
{
    public partial class AD2410 : BaseIC, IProgramableIC, IA2BScripted
    {
        #region Local function

        /********************************************************************************

       *Function Name : EnableNodeDiscovery
       *Arguments     : 
                         pNodeDiscover -> Discovery Master Node
                         pNodeConfigure -> node to be configured 
       *Return        : bool
       *Description   : This function initiates the Discovery.

        ********************************************************************************/
        private bool EnableNodeDiscovery(ref ADI_A2B_NODE pNodeDiscover, ref ADI_A2B_NODE
            pNodeConfigure)
        {
            bool bRet = false;
            Analog.BaseLib.IC.Package pkg = new Package(this, this, null);
            pkg.RegisterByteLength = 1;
            pkg.values = new byte[1];
            ADI_A2B_NODE pConfigNodeMaster = null;
            // The master is looked up from the node being configured, not from pNodeDiscover, and
            // is only passed on to AddCommand.
            int tMasterIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes, pNodeConfigure.nID);

            pConfigNodeMaster = (ADI_A2B_NODE)A2BGraphNodes[tMasterIndex];
            // The response-cycle count comes from the discovering node's control register, not the
            // configured node's.
            UInt16 nDiscoveryCycles = pNodeDiscover.oProperties.nCTLRegister.
                nREG_A2B_RESPCYCS;

            //  Default Discovery method
            if (eDiscoveryMode == RALDAREN_A2B_DISCOVERY_MODE.A2B_SIMPLE_DISCOVERY)
            {
                // Simple mode only starts discovery; a failed start skips AddCommand and
                // diagnostics, and the method returns false.
                if (StartDiscovery(ref pNodeConfigure, nDiscoveryCycles))
                {
                }
                else
                {
                    goto bailOut;
                }
            }
            // Re-Discover Nodes
            else if (eDiscoveryMode == RALDAREN_A2B_DISCOVERY_MODE.A2B_MODIFIED_DISCOVERY)
            {
                // Modified mode configures the node before discovery is started, which is the
                // reverse of the optimized and advanced orders below.
                ConfigureNodeDuringDiscovery(ref pNodeDiscover, ref pNodeConfigure);
                if (StartDiscovery(ref pNodeConfigure, nDiscoveryCycles))
                {
                }
                else
                {
                    goto bailOut;
                }
            }
            // Optimized Discovery
            else if (eDiscoveryMode == RALDAREN_A2B_DISCOVERY_MODE.A2B_OPTIMIZED_DISCOVERY)
            {
                // Optimized mode configures the node only after discovery has started
                // successfully, then issues the combined discovery write.
                if (StartDiscovery(ref pNodeConfigure, nDiscoveryCycles))
                {
                    //Configure Node during Discovery
                    ConfigureNodeDuringDiscovery(ref pNodeDiscover, ref pNodeConfigure);
                    //Optimized Advanced Discovery Write
                    OptimizedAdvancedDiscoveryWrite(ref pNodeConfigure, nDiscoveryCycles);
                }
                else
                {
                    goto bailOut;
                }
            }
            //Advanced Discovery
            else if (eDiscoveryMode == RALDAREN_A2B_DISCOVERY_MODE.A2B_ADVANCED_DISCOVERY)
            {
                // Advanced mode follows the optimized order but uses the advanced configuration
                // step.
                if (StartDiscovery(ref pNodeConfigure, nDiscoveryCycles))
                {
                    //Configure NODE During Advanced Discovery
                    ConfigureNodeDuringAdvancedDisc(ref pNodeDiscover, ref pNodeConfigure);
                    //Advanced Discovery Write
                    OptimizedAdvancedDiscoveryWrite(ref pNodeConfigure, nDiscoveryCycles);
                }
                else
                {
                    goto bailOut;
                }
            }
            // This is reached after any mode that started successfully, and also when
            // eDiscoveryMode matches none of the four branches, in which case no discovery is
            // started.
            bRet = AddCommand(ref pNodeDiscover, ref pNodeConfigure, ref pConfigNodeMaster);
            //Line Fault dianostic during Discovery
            if (!bLogCommand)
            {
                // Diagnostics run only when commands are not being logged; when enabled, their
                // result replaces the AddCommand result, so the caller gets HandleSwitchFault's
                // verdict instead.
                if (tLineFaultDbParams.bEnableLineFaultDiag == true)
                    bRet = LineDiagnosticsDuringDiscovery(ref pNodeDiscover, ref pNodeConfigure);
            }
        // Every failed StartDiscovery call lands here with bRet still false.
        bailOut:
            ;
            return bRet;
        }

        /// <summary>
        /// Reads the configured node's switch status after discovery, records any fault in
        /// oLineFaultRes and returns HandleSwitchFault's verdict on whether discovery may continue.
        /// A fault that is both found and non-local, or a failed status read, triggers a
        /// rediscovery of the chain link by link.
        /// </summary>
        private bool LineDiagnosticsDuringDiscovery(ref ADI_A2B_NODE pNodeDiscover, ref ADI_A2B_NODE
            pNodeConfigure)
        {
            ADI_A2B_NODE pNodeMaster;

            byte bFaultCheckDone = 0;
            // The result slot is the high byte of the node ID; for example, nID 0x0302 uses
            // oLineFaultRes[3].
            byte nNodeNumber = (byte)((pNodeConfigure.nID & 0xFF00) >> 8);
            // Fills the shared oLineFaultStat field with the decoded status of pNodeConfigure.
            bool bRet = GetSwitchStat(ref pNodeConfigure, ref oLineFaultStat);
            byte bDiagnosticMode = (byte)((pNodeConfigure.oProperties.nCTLRegister.
                nREG_A2B_SWCTL >> 3) & 0x1);

            // Both flags must be 1 for the product to be 1, so a local fault alone does not start
            // the chain rediscovery.
            bFaultCheckDone = (byte)((byte)(oLineFaultStat.bCurrentFaultFound) &
                (byte)(oLineFaultStat.bCurrentFaultNonLoc));

            // A failed status read is treated like a found non-local fault.
            if (bRet == false)
                bFaultCheckDone = 1;

            // Once bConcealedFault is set here, the rediscovery cannot run again for the same
            // slot, because nothing in this file sets it back to 0 once it is 1.
            if (bFaultCheckDone == 1 && oLineFaultRes[nNodeNumber].bConcealedFault != 1)
            {

                bDiagnosticMode = 1;
                oLineFaultRes[nNodeNumber].bDiagnosticMode = bDiagnosticMode;
                oLineFaultRes[nNodeNumber].bConcealedFault = 1;

                int masterIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes,
                    pNodeDiscover.nID);
                pNodeMaster = (ADI_A2B_NODE)A2BGraphNodes[masterIndex];

                // The low byte of the discovering node's ID gives the number of links to walk; for
                // example, 0x0102 gives 2.
                UInt32 nNumSNs = (UInt32)(pNodeDiscover.nID & 0xFF);
                // Keeps the high byte and zeroes the low byte, so the first lookup finds the node
                // at position 0 of this chain.
                UInt16 nNodeAddr = (UInt16)(pNodeDiscover.nID & 0xFF00);

                //get the Node index of the slave node
                int nSlaveIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes,
                       nNodeAddr);

                //Get slave node from index
                ADI_A2B_NODE pCurrSlaveNode = (ADI_A2B_NODE)A2BGraphNodes[nSlaveIndex];
                // Initialize the Non local fault in master
                adi_a2b_InitNonLocFaultMaster(ref pCurrSlaveNode, ref pNodeMaster);

                // Before this loop, the node at position 0 is passed to
                // adi_a2b_InitNonLocFaultMaster together with the master, which powers down and
                // restarts discovery from the master. The loop then pairs each position i with
                // i+1, passing the downstream node first and the upstream node second; nNumSNs 2
                // rediscovers 0 to 1 and then 1 to 2.
                for (byte i = 0; i < nNumSNs; i++)
                {
                    nNodeAddr = (UInt16)((pNodeDiscover.nID & 0xFF00) | i);
                    //Get Master and slave index from graph
                    nSlaveIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes,
                        nNodeAddr);
                    //Get slave and master  nodes from index
                    ADI_A2B_NODE pCurrMasterNode = (ADI_A2B_NODE)
                        A2BGraphNodes[nSlaveIndex];
                    // Moves to the downstream neighbour of position i.
                    nNodeAddr++;

                    nSlaveIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes,
                        nNodeAddr);
                    pCurrSlaveNode = (ADI_A2B_NODE)A2BGraphNodes[nSlaveIndex];
                    // Initialize the Non local fault in slave
                    adi_a2b_InitNonLocFaultSlave(ref pCurrSlaveNode, ref pCurrMasterNode);
                }
                // Re-reads the status after the rediscovery so the checks below see the new flags;
                // its return value is not used.
                GetSwitchStat(ref pNodeConfigure, ref oLineFaultStat);
            }

            // A found fault is recorded as a plain result, with diagnostic mode cleared, only when
            // the concealed-fault latch is not set.
            if (oLineFaultStat.bCurrentFaultFound == 1 && oLineFaultRes[nNodeNumber].
                bConcealedFault == 0)
            {
                oLineFaultRes[nNodeNumber].bFaultFound = oLineFaultStat.bCurrentFaultFound;
                oLineFaultRes[nNodeNumber].bNodeID = pNodeConfigure.nID;
                oLineFaultRes[nNodeNumber].nFaultCode = oLineFaultStat.nCurrentFaultCode;
                oLineFaultRes[nNodeNumber].bConcealedFault = 0;
                oLineFaultRes[nNodeNumber].bDiagnosticMode = 0;
                oLineFaultRes[nNodeNumber].eNodeType = pNodeConfigure.eType;
            }

            // No fault flagged, no concealed fault and an inactive discovering node: fixed code
            // 245 is recorded, so this case still leaves an entry in the results.
            if ((UInt16)(oLineFaultStat.bCurrentFaultFound |
                        (byte)oLineFaultRes[nNodeNumber].bConcealedFault |
                        (byte)(pNodeDiscover.bActive)) == 0)
            {
                oLineFaultRes[nNodeNumber].bFaultFound = 1;
                oLineFaultRes[nNodeNumber].bNodeID = pNodeConfigure.nID;
                oLineFaultRes[nNodeNumber].nFaultCode = 245;
                oLineFaultRes[nNodeNumber].bConcealedFault = 0;
                oLineFaultRes[nNodeNumber].bDiagnosticMode = 0;
                oLineFaultRes[nNodeNumber].eNodeType = pNodeConfigure.eType;
            }

            if (oLineFaultRes[nNodeNumber].bConcealedFault == 1)
            {
                // This is 1 only when the discovering node is active and bit 0 of its SWCTL image
                // is set.
                bFaultCheckDone = (byte)((((byte)(pNodeDiscover.bActive)) &
                    (byte)(pNodeDiscover.oProperties.nCTLRegister.nREG_A2B_SWCTL & 0x1)));

                if (bFaultCheckDone == 1)
                {

                    // Clears bit 0 and sets bit 3, applies that value, then sets bit 0 again in
                    // the stored image only; the final bit 0 is not passed to ConfigNodePowerMode.
                    pNodeDiscover.oProperties.nCTLRegister.nREG_A2B_SWCTL &= 0xFE;
                    pNodeDiscover.oProperties.nCTLRegister.nREG_A2B_SWCTL |= 0x08;

                    ConfigNodePowerMode(ref pNodeDiscover,
                        (byte)pNodeDiscover.oProperties.nCTLRegister.nREG_A2B_SWCTL);

                    pNodeDiscover.oProperties.nCTLRegister.nREG_A2B_SWCTL |= 0x01;

                }
            }

            // CheckNonLocFault must run first because it may set bFaultFound, which
            // HandleSwitchFault reads when deciding whether a fault is critical.
            CheckNonLocFault(ref pNodeDiscover, ref pNodeConfigure);
            return HandleSwitchFault(ref pNodeDiscover, ref pNodeConfigure);

        }

        /********************************************************************************

         *Function Name : adi_a2b_InitNonLocFaultMaster
         *Arguments     : 
                         Node* pNodeDiscover -> node to be fault diganosed
                         Node* pNodeConfigure -> fault diagnosed node 
         *Return        : bool
         *Description   : 
                        This function sets master node for discovery during fault diagnosis

        ********************************************************************************/
        private bool adi_a2b_InitNonLocFaultMaster(ref ADI_A2B_NODE pNodeDiscover,
            ref ADI_A2B_NODE pNodeConfigure)
        {
            // Rediscovers the first link from the master. As called by
            // LineDiagnosticsDuringDiscovery, pNodeDiscover is the chain's first node and
            // pNodeConfigure is the master. The method writes the master's register 0x12, powers
            // the master's switch with mode 0, waits DiscInterval, reapplies switch control in two
            // steps, then restarts discovery and queues the node's commands.
            Analog.BaseLib.IC.Package pkg = new Package(this, this, null);
            // Sets the shared discovery timeout before StartDiscovery below; the field keeps this
            // value for later discoveries.
            gDiscTimeOut = 100;

            ushort nMasterAddr = SetMasterAddressForDiscovery(ref pNodeConfigure,
            A2BGraphNodes, this);
            string sMasterName = getNodeNameFromID(pNodeDiscover.nID, RALDAREN_A2B_NODE_TYPE.
                RALDAREN_A2B_MASTER);

            byte nSWCTLVal;
            nSWCTLVal = 0x02;

            // The 7-bit I2C address is shifted left one bit; for example, 0x40 becomes 0x80.
            pkg.deviceAddress = nMasterAddr << 1;
            pkg.RegisterByteLength = 1;
            pkg.values = new byte[1];
            // The value is 0x02 with bit 7 set, plus bits 3 and 4 copied from the CONTROL image;
            // for example, CONTROL 0x18 gives 0x9A.
            pkg.values[0] = (byte)(nSWCTLVal | 0x80);
            pkg.values[0] |= (byte)(pNodeConfigure.oProperties.nCTLRegister.
                nREG_A2B_CONTROL & 0x18);
            pkg.address = 0x12;
            pkg.parameterName = "Put SPI of " + sMasterName + " go to slave mode";
            pkg.mode = 0;

            // Unlike the other register accesses in this file, this write does not check
            // bLogCommand, and its result is ignored.
            base.Write(pkg);

            // Mode 0 first, then after the delay bit 0 is cleared and bit 3 set and applied,
            // before bit 0 is set and applied again; the slave variant repeats this staged
            // sequence without the mode 0 step.
            ConfigNodePowerMode(ref pNodeConfigure, 0);


            System.Threading.Thread.Sleep(DiscInterval);

            pNodeConfigure.oProperties.nCTLRegister.nREG_A2B_SWCTL &= 0xFE;

            pNodeConfigure.oProperties.nCTLRegister.nREG_A2B_SWCTL |= 0x08;

            //Configure power mode
            ConfigNodePowerMode(ref pNodeConfigure, (byte)pNodeConfigure.oProperties.
                nCTLRegister.nREG_A2B_SWCTL);

            pNodeConfigure.oProperties.nCTLRegister.nREG_A2B_SWCTL |= 0x01;

            //Configure power mode
            ConfigNodePowerMode(ref pNodeConfigure, (byte)pNodeConfigure.oProperties.
                nCTLRegister.nREG_A2B_SWCTL);
            // A fixed 50 ms settle before discovery is restarted.
            System.Threading.Thread.Sleep(50);
            //Start discovery
            UInt16 nDiscoveryCycles = pNodeDiscover.oProperties.nCTLRegister.
                nREG_A2B_RESPCYCS;

            // The StartDiscovery result is ignored; only the AddCommand result is returned.
            StartDiscovery(ref pNodeConfigure, nDiscoveryCycles);

            // The master is looked up from pNodeDiscover's ID, which here is the chain's first
            // node.
            int nMasterIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes,
                pNodeDiscover.nID);

            //Get pointer to parent node using the indices
            ADI_A2B_NODE pConfigNodeMaster = (ADI_A2B_NODE)A2BGraphNodes[
                nMasterIndex];

            return AddCommand(ref pNodeDiscover, ref pNodeConfigure, ref
                    pConfigNodeMaster);
        }

        /********************************************************************************

         *Function Name : adi_a2b_InitNonLocFaultSlave
         *Arguments     : 
                         Node* pNodeDiscover -> node to be fault diganosed
                         Node* pNodeConfigure -> fault diagnosed node 
         *Return        : bool
         *Description   : 
                        This function sets slave node for discovery during fault diagnosis

        ********************************************************************************/
        private bool adi_a2b_InitNonLocFaultSlave(ref ADI_A2B_NODE pNodeDiscover,
            ref ADI_A2B_NODE pNodeConfigure)
        {
            // Uses the same staged switch sequence as the master variant, without the register
            // 0x12 write, the mode 0 step and the DiscInterval wait. pNodeConfigure is the
            // upstream node whose switch is applied; pNodeDiscover is the downstream node whose
            // response-cycle count and master are used.
            pNodeConfigure.oProperties.nCTLRegister.nREG_A2B_SWCTL &= 0xFE;

            pNodeConfigure.oProperties.nCTLRegister.nREG_A2B_SWCTL |= 0x08;

            ConfigNodePowerMode(ref pNodeConfigure, (byte)pNodeConfigure.
                oProperties.nCTLRegister.nREG_A2B_SWCTL);

            pNodeConfigure.oProperties.nCTLRegister.nREG_A2B_SWCTL |= 0x01;

            ConfigNodePowerMode(ref pNodeConfigure, (byte)pNodeConfigure.
                oProperties.nCTLRegister.nREG_A2B_SWCTL);


            System.Threading.Thread.Sleep(50);
            //Start discovery
            UInt16 nDiscoveryCycles = pNodeDiscover.oProperties.nCTLRegister.
                nREG_A2B_RESPCYCS;

            // The discovery result is ignored; only the AddCommand result is returned.
            StartDiscovery(ref pNodeConfigure, nDiscoveryCycles);

            int nMasterIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes,
                pNodeDiscover.nID);
            //Get pointer to parent node using the indices
            ADI_A2B_NODE pConfigNodeMaster = (ADI_A2B_NODE)A2BGraphNodes[nMasterIndex];

            return AddCommand(ref pNodeDiscover, ref pNodeConfigure, ref
                    pConfigNodeMaster);
        }

        private void CheckNonLocFault(ref ADI_A2B_NODE pNodeDiscover, ref ADI_A2B_NODE
            pNodeConfigure)
        {
            // Updates the result slot of pNodeDiscover after a concealed-fault rediscovery,
            // reading the shared oLineFaultStat; it changes nothing while bConcealedFault is 0.
            byte nMasterIndex;

            // Unlike LineDiagnosticsDuringDiscovery, the slot comes from pNodeDiscover's ID, not
            // from pNodeConfigure's.
            byte nNodeNumber = (byte)((pNodeDiscover.nID & 0xFF00) >> 8);
            byte nHaloCount = (byte)(pNodeDiscover.bActive & 0xFF);
            nMasterIndex = (byte)GraphUtility.raldaren_a2b_getMasterNodeIndex(
                A2BGraphNodes, pNodeDiscover.nID);
            ADI_A2B_NODE pNodeMaster = (ADI_A2B_NODE)A2BGraphNodes[nMasterIndex];
            // The expected slave count is the low byte plus one; for example, nID 0x0102 expects
            // 3.
            UInt32 nExpNumSNs = (UInt32)(pNodeDiscover.nID & 0xFF) + 1;
            if (oLineFaultRes[nNodeNumber].bConcealedFault == 1)
            {
                if (oLineFaultStat.bCurrentFaultNonLoc == 1)
                {
                    oLineFaultRes[nNodeNumber].bNodeID = pNodeConfigure.nID;
                    oLineFaultRes[nNodeNumber].nFaultCode = oLineFaultStat.
                                                        nCurrentFaultCode;
                    oLineFaultRes[nNodeNumber].bDiagnosticMode = 1;
                    oLineFaultRes[nNodeNumber].eNodeType = pNodeConfigure.eType;
                }
                // The fault is marked found when the master counts all expected slaves, when the
                // discovering node is inactive, or when the previous status was non-local but the
                // current one is not.
                if (((pNodeMaster.nNumSlaveNodesContdToMaster) == nExpNumSNs) ||
                 (nHaloCount == 0) ||
                   ((oLineFaultStat.bPreviousFaultFound == 1) &&
                    (oLineFaultStat.bCurrentFaultNonLoc == 0)))
                {
                    oLineFaultRes[nNodeNumber].bFaultFound = 1;
                }
                // Saves the current non-local flag so the next call can compare against it.
                oLineFaultStat.bPreviousFaultFound = oLineFaultStat.
                                                        bCurrentFaultNonLoc;
            }
        }

        private bool GetSwitchStat(ref ADI_A2B_NODE pNode, ref ADI_A2B_LINE_DIAG_STATUS
            pLineStatus)
        {
            // Reads the switch status byte of pNode and clears its previous-fault record, then
            // decodes the byte into the shared oLineFaultStat field and the node's SWSTAT image;
            // the pLineStatus parameter itself is not used. Returns true only when the status read
            // succeeded. In log mode the accesses are only recorded, nStatus stays 0 and the
            // method returns false.
            Package pkg = new Package(this, this, null);
            bool bRet = false;
            ushort nAddress = SetMasterAddressForDiscovery(ref pNode, A2BGraphNodes, this);
            string sNodeName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.
                RALDAREN_A2B_MASTER);

            byte nStatus = 0;

            pkg.RegisterByteLength = 1;
            pkg.values = new byte[1];
            // A master is read directly at its own address; a slave is first selected through the
            // master's register 0x01 and then read at the slave address.
            if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {

                pkg.deviceAddress = nAddress << 1;
                pkg.values[0] = 0;
                pkg.address = 0x14;
                pkg.parameterName = "Config. " + sNodeName + ": Select cell node register";
                if (!bLogCommand)
                {
                    // A non-null result from Read means success; the status byte is then taken
                    // from pkg.values[0].
                    if (Read(pkg) != null)
                    {
                        nStatus = pkg.values[0];
                        bRet = true;
                    }
                }
                else
                {
                    pkg.parameterName = "Intermediate Slave Node";
                    commandInfo.AddCommand("Read", pkg, 1, sNodeName, "Finished");
                }

                if (!bLogCommand)
                {
                    pkg.address = 0x18;
                    pkg.parameterName = "Config. " + sNodeName + ": Clear previous fault";
                    pkg.mode = 0;
                    pkg.values[0] = 0x10;
                    base.Write(pkg);
                }
                else
                {
                    pkg.parameterName = "Clear Prev. Fault";
                    commandInfo.AddCommand("Write", pkg, 1, sNodeName, "Finished");


                }



            }
            else
            {
                //Select current node
                pkg.deviceAddress = nAddress << 1;
                pkg.values[0] = (byte)pNode.nID;
                pkg.address = 0x01;
                pkg.parameterName = "Config. " + sNodeName + ": Select current Node";
                pkg.mode = 0;
                if (!bLogCommand)
                {
                    // If selecting the node fails, every later step is skipped and a status of 0
                    // is decoded, so all fault flags come out 0.
                    if (base.Write(pkg))
                    {
                    }
                    else
                    {
                        goto bailOut;
                    }
                }
                else
                {
                    pkg.parameterName = "SEL_ALL_NODE";
                    commandInfo.AddCommand("Write", pkg, 1, sNodeName, "Finished");
                }

                //Select cell node register
                pkg.address = 0x14;
                pkg.parameterName = "Config. " + sNodeName + ": Select cell node register";
                if (!bLogCommand)
                {
                    //Select slave address
                    ushort nSlaveAddress = SetSlaveAddressForDiscovery(ref
                        pNode, A2BGraphNodes, this);
                    // The device address is switched to the slave only when not logging, so in
                    // live mode the following 0x18 write goes to the slave, while in log mode it
                    // stays the master address.
                    pkg.deviceAddress = nSlaveAddress << 1;
                    pkg.values[0] = 0;
                    if (Read(pkg) != null)
                    {
                        nStatus = pkg.values[0];
                        bRet = true;
                    }
                    else
                    {
                        bRet = false;
                    }
                }
                else
                {
                    pkg.parameterName = "Intermediate Slave Node";
                    commandInfo.AddCommand("Read", pkg, 1, sNodeName, "Finished");
                }

                if (!bLogCommand)
                {
                    pkg.address = 0x18;
                    pkg.parameterName = "Config. " + sNodeName + ": Clear previous fault";
                    pkg.mode = 0;
                    pkg.values[0] = 0x10;
                    base.Write(pkg);
                }
                else
                {
                    pkg.parameterName = "Clear Prev. Fault";
                    commandInfo.AddCommand("Write", pkg, 1, sNodeName, "Finished");
                }
                //Select master node
                if (!bLogCommand)
                {
                    ushort nMasterAddr = SetMasterAddressForDiscovery(ref pNode, A2BGraphNodes,
                        this);

                    // Switches back to the master and writes 0x08 to register 0x1A, then clears
                    // the master's previous fault as well.
                    pkg.deviceAddress = nMasterAddr << 1;
                    pkg.address = 0x1A;
                    pkg.parameterName = "Config. " + sNodeName + ": Select Node ";
                    pkg.mode = 0;
                    pkg.values[0] = 0x08;
                    base.Write(pkg);
                }
                else
                {
                    pkg.parameterName = "SEL_MASTER";
                    commandInfo.AddCommand("Write", pkg, 1, sNodeName, "Finished");
                }

                if (!bLogCommand)
                {
                    //Clear previous fault
                    pkg.address = 0x18;
                    pkg.parameterName = "Config. " + sNodeName + ": Clear previous fault";
                    pkg.mode = 0;
                    pkg.values[0] = 0x10;
                    base.Write(pkg);
                }
                else
                {
                    pkg.parameterName = "Clear Prev. Fault";
                    commandInfo.AddCommand("Write", pkg, 1, sNodeName, "Finished");
                }
            }
            bailOut:
            ;
            // Bit 1 is the fault-found flag, bits 4 to 6 the fault code and bit 7 the non-local
            // flag; for example, 0xA2 gives found 1, code 2 and non-local 1.
            pNode.oProperties.nSTATRegister.nREG_A2B_SWSTAT = nStatus;
            byte bFaultFound = (byte)((nStatus & 0x02) >> 1);
            byte bFaultNonloc = (byte)((nStatus & 0x80) >> 7);
            byte bFaultCode = (byte)((nStatus & 0x70) >> 4);
            oLineFaultStat.bCurrentFaultFound = bFaultFound;
            oLineFaultStat.bCurrentFaultNodeType = pNode.eType;
            oLineFaultStat.bCurrentFaultNonLoc = bFaultNonloc;
            // Only the low byte of the node ID is kept.
            oLineFaultStat.bCurrrentFaultNodeID = (byte)pNode.nID;
            oLineFaultStat.nCurrentFaultCode = bFaultCode;
            return bRet;
        }

        private bool HandleSwitchFault(ref ADI_A2B_NODE pNodeDiscover, ref ADI_A2B_NODE
            pNodeConfigure)
        {
            // Decides whether discovery may go on past pNodeConfigure. A critical fault marks the
            // whole chain inactive, and an inactive discovering node powers the configured node
            // with mode 0. Otherwise bits 4 and 5 of the configured node's switch control are set
            // to 10, unless its bit 3 is set.
            byte nMasterIndex;

            byte n_OCA_Flag;
            byte nNodeNumber = (byte)((pNodeConfigure.nID & 0xFF00) >> 8);
            byte nFaultCode = oLineFaultRes[nNodeNumber].nFaultCode;
            byte bDiagnosticMode = (byte)(((byte)pNodeConfigure.oProperties.nCTLRegister.
                nREG_A2B_SWCTL >> 3) & 0x1);
            bool bDiscoverNextSlave = true;
            Package pkg = new Package(this, this, null);

            pkg.RegisterByteLength = 1;
            pkg.values = new byte[1];
            if (oLineFaultRes[nNodeNumber].bFaultFound == 1)
            {
                //Check of critical fault exists
                if ((nFaultCode == 1) ||
                (nFaultCode == 2))
                {
                    oLineFaultRes[nNodeNumber].bCriticalFault = 1;

                }
            }

            if (oLineFaultRes[nNodeNumber].bCriticalFault == 1)
            {
                // The master is found from the chain's high byte with the low byte zeroed.
                nMasterIndex = (byte)GraphUtility.raldaren_a2b_getMasterNodeIndex(
                    A2BGraphNodes, (UInt16)(pNodeDiscover.nID & 0xFF00));
                ADI_A2B_NODE pNodeMaster = (ADI_A2B_NODE)A2BGraphNodes[nMasterIndex];

                // Clearing bit 3 changes only the stored image; the master's switch is then
                // powered with mode 0.
                pNodeMaster.oProperties.nCTLRegister.nREG_A2B_SWCTL &= 0xF7;

                ConfigNodePowerMode(ref pNodeMaster, 0);

                // Every slave counted on the master is marked inactive, and its connected nodes
                // follow, since ANDing with 0 clears their bActive. If the master counts no
                // slaves, the loop does not run and the method still returns true.
                for (byte tSlaveNodeCount = 0; tSlaveNodeCount <
                    pNodeMaster.nNumSlaveNodesContdToMaster; tSlaveNodeCount++)
                {


                    nMasterIndex = (byte)GraphUtility.raldaren_a2b_getMasterNodeIndex(
                        A2BGraphNodes, pNodeDiscover.nID);
                    // Slave IDs are the chain's high byte with the loop count as the low byte,
                    // starting at 0.
                    ushort tSlaveNodeID = (ushort)((pNodeDiscover.nID & 0xFF00)
                        | (tSlaveNodeCount));
                    byte tSlaveIndex = (byte)GraphUtility.raldaren_a2b_getSlaveNodeIndex(
                        A2BGraphNodes, tSlaveNodeID);
                    ADI_A2B_NODE pNodeSlave = (ADI_A2B_NODE)A2BGraphNodes[tSlaveIndex];

                    pNodeSlave.bActive = 0;
                    pNodeSlave.oProperties.nCTLRegister.nREG_A2B_SWCTL &= 0xF7;

                    for (byte l_ConnectedNodeCount = 0; l_ConnectedNodeCount < pNodeSlave.
                        nConnectedToCount; l_ConnectedNodeCount++)
                    {
                        pNodeSlave.nConnectedTo[l_ConnectedNodeCount].bActive &=
                        pNodeSlave.bActive;
                    }

                    bDiscoverNextSlave = false;
                }
            }
            else if (((byte)(pNodeDiscover.bActive) & 0xFF) == 0)
            {
                ConfigNodePowerMode(ref pNodeConfigure, 0);
                bDiscoverNextSlave = false;
            }
            else
            {
                if (bDiagnosticMode != 1)
                {
                    n_OCA_Flag = 0;

                    // Clears bits 4 and 5, then sets bit 5; for example, SWCTL 0x09 gives 0x29.
                    // Only the value passed to ConfigNodePowerMode changes, not the stored
                    // register.
                    n_OCA_Flag = (byte)((pNodeConfigure.oProperties.nCTLRegister.
                        nREG_A2B_SWCTL & (~0x30)) |
                        (0x20));

                    ConfigNodePowerMode(ref pNodeConfigure, n_OCA_Flag);
                }
                bDiscoverNextSlave = true;
            }
            return bDiscoverNextSlave;
        }

        //Write to A2B master register
        private bool WriteToA2BMasterReg(ushort nMasterI2CAddr, string sMastercellName,
            string sRegName, ushort nRegAddr, byte nRegVal)
        {
            // Writes one byte to a master register. When bLogCommand is set, the write is only
            // recorded and true is returned without touching the device.
            bool bStatus = true;
            Package pkg = new Package(this, this, null);
            pkg.deviceAddress = nMasterI2CAddr << 1;
            pkg.RegisterByteLength = 1;
            pkg.address = nRegAddr;
            pkg.parameterName = sRegName;
            pkg.mode = 0;
            pkg.values = new byte[1];
            pkg.values[0] = nRegVal;
            pkg.mode = 0;
            if (!bLogCommand)
            {
                // A failed write makes the method return false.
                bStatus = base.Write(pkg);
                if (!bStatus)
                {
                    goto bailOut;
                }
            }
            else
            {
                pkg.parameterName = sRegName;
                commandInfo.AddCommand("Write", pkg, 1, sMastercellName, "Finished");
            }
        bailOut:
            ;
            return bStatus;
        }

        //Write too slave node
        private bool WriteToA2BSlaveReg(ushort nMasterI2CAddr, string sMastercellName,
            string sSlavecellName, ushort nNodeId, string sRegName, ushort nRegAddr,
            byte nRegVal)
        {
            // Writes one byte to a slave register in two steps. It first selects the node by
            // writing the low byte of nNodeId to register 0x01 at the master address, then writes
            // the value at the next I2C address, nMasterI2CAddr + 1.
            bool bStatus = true;

            Package pkg = new Package(this, this, null);

            pkg.deviceAddress = nMasterI2CAddr << 1;
            pkg.RegisterByteLength = 1;
            pkg.address = nRegAddr;
            pkg.parameterName = sRegName;
            pkg.mode = 0;
            pkg.values = new byte[1];
            pkg.mode = 0;
            pkg.values[0] = (byte)nNodeId;
            // The register address and name set above are replaced here for the node-select write
            // and set again below.
            pkg.address = 0x01;
            pkg.parameterName = "Config. " + sMastercellName + ": Select current Node";
            pkg.mode = 0;

            if (!bLogCommand)
            {
                // This status is overwritten by the second write, so a failed select by itself
                // does not make the method return false.
                bStatus = base.Write(pkg);
            }
            else
            {
                pkg.parameterName = "SEL_ALL_NODE";
                commandInfo.AddCommand("Write", pkg, 1, sMastercellName, "Finished");

            }

            // For example, master address 0x40 gives device byte 0x82 for the slave access.
            pkg.deviceAddress = ((nMasterI2CAddr + 1) << 1);
            pkg.values[0] = nRegVal;
            // Cast to byte, so only the low 8 bits of nRegAddr are used.
            pkg.address = (byte)nRegAddr;
            pkg.parameterName = sRegName + " " + sSlavecellName;
            pkg.mode = 0;
            if (!bLogCommand)
            {
                bStatus = base.Write(pkg);
                if (!bStatus)
                {
                    goto bailOut;
                }
            }
            else
            {
                pkg.parameterName = sRegName;
                commandInfo.AddCommand("Write", pkg, 1, sSlavecellName, "Finished");
            }

        bailOut:
            ;
            return bStatus;
        }

        #endregion


    }
}
