/*
 * Requests the discovery result from the connected target, decodes the reply onto the graph's node
 * objects, and then reports line faults. ReadDiscoveryStatus has two paths. In message-format mode
 * it sends a two-word request, waits (through DealyBeforeStausRead, except on PC_UNIFIED) and
 * decodes the reply into node activity, ID registers, link states and four line-fault records,
 * which it saves in oLineFaultRes. Any other request method skips the transfer and replays the
 * saved records. Both paths build a path string for each fault, pass it to ShowLineFaultMsg,
 * highlight the faulty node and set bReDownloadCriticalFault.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using Analog.BaseLib.IC;
using Analog.BaseLib.Channel;
using A2B.NodeProperties;
using ADICtrls;
using Analog.Logging;
using Analog.SStudioScripting;

namespace A2B
{
    public partial class AD2410
    {
        /// <summary>
        /// Blocks the calling thread for a time that grows with the size of the graph. It walks
        /// A2BGraphNodes once, counting master nodes and connected slots that carry a programming
        /// file, and then sleeps in stages. Example: with the I2C rate setting at 0, one master,
        /// three filled slots and five list entries, the wait is 500 + 400*3 + 100*5 = 2200 ms.
        /// Saving to EEPROM adds another 2000 ms first.
        /// </summary>
        private void DealyBeforeStausRead()
        {
            // Per-entry wait in milliseconds. It is doubled to 100 when nI2CRate is 0.
            int nAfterWrite = 50;
            int nMaster = 0;
            // Per-slave wait in milliseconds. It is doubled to 400 when nI2CRate is 0.
            int nAfterDownload = 200;
            ADI_A2B_TARGET_PROPERTIES oTargetPro = null;
            // Counts every entry in the list, including the target-properties entry, not only the
            // nodes.
            int NodesToProcess = A2BGraphNodes.Count;
            int nSlaves = 0;


            for (int index = 0; index < A2BGraphNodes.Count; index++)
            {
                // There is no break, so when the list has several target-properties entries the
                // last one wins.
                if (A2BGraphNodes[index] is ADI_A2B_TARGET_PROPERTIES)
                {
                    oTargetPro = (ADI_A2B_TARGET_PROPERTIES)A2BGraphNodes[index];
                }
                else if (A2BGraphNodes[index] is ADI_A2B_NODE)
                {

                    ADI_A2B_NODE a2b_node_item = (ADI_A2B_NODE)A2BGraphNodes[index];



                    if (a2b_node_item.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                    {
                        nMaster += 1;
                    }

                    // Each node is expected to have at least 16 nConnectedTo slots. A slot counts
                    // toward the slave delay only when its programming-file string is non-empty.
                    for (int node_count = 0; node_count < 16; node_count++)
                    {
                        if (a2b_node_item.nConnectedTo[node_count].sProgrammingFile != "")
                        {
                            nSlaves += 1;
                        }
                    }


                }
            }

            // The EEPROM wait runs before, and in addition to, the size-based sleeps below.
            if (oTargetPro.oSysDbSettings.bSaveInEEPROM == true)
            {

                System.Threading.Thread.Sleep(2000);
            }



            if (oTargetPro.oSysDbSettings.nI2CRate == 0)
            {
                nAfterWrite = 100;
                nAfterDownload = 400;
            }

            // The three sleeps run one after another, so the total is 500 ms per master, plus the
            // per-slave wait times the filled slots, plus the per-entry wait times all list
            // entries.
            System.Threading.Thread.Sleep(500 * nMaster);
            System.Threading.Thread.Sleep(nAfterDownload * nSlaves);
            System.Threading.Thread.Sleep(nAfterWrite * NodesToProcess);
        }

  
        /// <summary>
        /// Updates the nodes in A2BNetwrk from the target's discovery reply, or from saved fault
        /// records, and then reports faults. When no target processor is selected, it warns and
        /// returns without touching any state. In the message-format path, fault locations are
        /// looked up in the A2BGraphNodes field. In the replay path they are looked up in
        /// A2BNetwrk.
        /// </summary>
        private void ReadDiscoveryStatus(ArrayList A2BNetwrk, bool DisplayLineFaultMsg)
        {
            if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
            {
                SigmaMessageBox.Show("Target processor not selected!", "A2B Discovery", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }


            ADI_A2B_NODE a2b_node_item;

            // Only MESSAGE_FORMAT talks to the hardware. Every other method falls through to the
            // replay of oLineFaultRes at the end.
            if (eReqActMethod == RALDAREN_A2B_REQ_PROCESS_METHOD.MESSAGE_FORMAT)
            {


                bool scanchain = true;
                // A new interface object is created on every call and stored in the usb field,
                // replacing any earlier one.
                usb = new a2b_target_interface(this);

                // The connection counts as failed only when it returns this exact string. Any
                // other text is treated as connected.
                if (usb.Connection() != "IC Communication Setup Failed.")
                {

                    try
                    {

                        uint u32Index = 0;
                        uint u32DataIndex = 0;
                        // The buffer holds 1500 words but only the first two are filled. The whole
                        // array is handed to Write.
                        uint[] pu32Data = new uint[1500];
                        bool needToCheckResponse = false;
                        byte[] u32SysData = new byte[6000];

                        // The request is made of these two fixed words, in this order.
                        pu32Data[u32DataIndex++] = 12288;
                        pu32Data[u32DataIndex++] = 2048;




                        if (nProcessorID != RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED)
                        {

                            // Targets other than PC_UNIFIED get a 200 ms pause before the request
                            // is written.
                            System.Threading.Thread.Sleep(200);
                        }

                        if (usb.Write(pu32Data) == true)
                        {
                            if (nProcessorID != RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED)
                            {

                                // This waits long enough for the target to finish discovery before
                                // the read. The wait scales with the graph size computed in
                                // DealyBeforeStausRead.
                                DealyBeforeStausRead();

                            }

                            // Read reports through needToCheckResponse whether a reply arrived.
                            // When it is false, the nodes are left unchanged and a timeout message
                            // is shown.
                            u32SysData = usb.Read(ref needToCheckResponse);
                            if (needToCheckResponse == true)
                            {
                                // Each group of four reply bytes becomes one uint in platform byte
                                // order. Word 0 is the response code, word 1 is skipped, and word
                                // 2 is a count.
                                uint[] u32SysData32bit = new uint[u32SysData.Length / 4];
                                Buffer.BlockCopy(u32SysData, 0, u32SysData32bit, 0, u32SysData.Length);

                                uint u32Response = (uint)((u32SysData32bit[0]));
                                u32DataIndex = 2;

                                // Only response code 16384 is decoded. Any other code leaves every
                                // node and bReDownloadCriticalFault unchanged, and no message is
                                // shown.
                                if (u32Response == 16384)
                                {

                                    // This default object is replaced by the first
                                    // target-properties entry in A2BNetwrk, if one exists.
                                    ADI_A2B_TARGET_PROPERTIES oTargetPro = new ADI_A2B_TARGET_PROPERTIES();

                                    for (u32Index = 0; u32Index < A2BNetwrk.Count; u32Index++)
                                    {
                                        if (A2BNetwrk[(int)u32Index] is ADI_A2B_TARGET_PROPERTIES)
                                        {
                                            oTargetPro = (ADI_A2B_TARGET_PROPERTIES)A2BNetwrk[(int)u32Index];
                                            break;
                                        }
                                    }

                                    // Decoding stops when the count in word 2, plus one, exceeds
                                    // the list size. Example: a count of 3 with a four-entry list
                                    // gives 4 > 4, which is false, so decoding continues. The
                                    // ushort cast makes a count of 65535 wrap to 0.
                                    if (((ushort)(u32SysData32bit[u32DataIndex++] + 1)) > A2BNetwrk.Count)
                                    {
                                        return;

                                    }




                                    // One 22-word record is used for every ADI_A2B_NODE in list
                                    // order, whatever the reported count. The record holds the
                                    // node ID, the master/slave flag, active, vendor, product,
                                    // version and 16 link words. Every branch below advances the
                                    // index exactly 22 times so that later records stay aligned.
                                    for (u32Index = 0; u32Index < A2BNetwrk.Count; u32Index++)
                                    {


                                        if (A2BNetwrk[(int)u32Index] is ADI_A2B_NODE)
                                        {

                                            ushort nNodeID = (ushort)u32SysData32bit[u32DataIndex++];
                                            uint nMaster_Or_Slave = (uint)(u32SysData32bit[u32DataIndex++]);
                                            int a2bNodeIndex = 0;
                                            int nMsterNodeIndex = 0;
                                            // A flag of 0 marks a master record. Any other value
                                            // is decoded as a slave.
                                            if (nMaster_Or_Slave == 0)//master
                                            {
                                                // When the ID lookup returns the index of a
                                                // target-properties entry, scanchain is cleared and
                                                // the whole node loop ends. As a result, no fault
                                                // records are read and bReDownloadCriticalFault ends
                                                // up false.
                                                nMsterNodeIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BNetwrk, nNodeID);
                                                if (A2BNetwrk[nMsterNodeIndex] is ADI_A2B_TARGET_PROPERTIES)
                                                {
                                                    scanchain = false;
                                                    break;
                                                }
                                                else
                                                {

                                                    a2b_node_item = (ADI_A2B_NODE)A2BNetwrk[nMsterNodeIndex];
                                                }
                                                a2b_node_item.bActive = (ushort)u32SysData32bit[u32DataIndex++];
                                                ushort u16Vendor = (ushort)u32SysData32bit[u32DataIndex++];
                                                ushort u16Product = (ushort)u32SysData32bit[u32DataIndex++];
                                                ushort u16Version = (ushort)u32SysData32bit[u32DataIndex++];


                                                // ID registers are updated only for active nodes.
                                                // Inactive nodes keep their previous vendor, product
                                                // and version values.
                                                if (a2b_node_item.bActive != 0)
                                                {
                                                    a2b_node_item.oProperties.nIDRegister.nREG_A2B_VENDOR = u16Vendor;
                                                    a2b_node_item.oProperties.nIDRegister.nREG_A2B_PRODUCT = u16Product;
                                                    a2b_node_item.oProperties.nIDRegister.nREG_A2B_VERSION = u16Version;
                                                }


                                                for (int nCount = 0; nCount < 16; nCount++)
                                                {
                                                    // The 16 link words are written to the target's
                                                    // slots only for a master whose nA2BSrcNodeID is 255
                                                    // on a target other than PC_UNIFIED. Otherwise they
                                                    // are skipped, but the index still advances.
                                                    if ((a2b_node_item.nA2BSrcNodeID == 255) && (nProcessorID != RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED))
                                                    {

                                                        oTargetPro.nConnectedTo[nCount].bActive = (ushort)u32SysData32bit[u32DataIndex++];

                                                    }
                                                    else
                                                    {
                                                        u32DataIndex++;
                                                    }

                                                    // Slots with no programming file copy the master's
                                                    // own active flag.
                                                    if (a2b_node_item.nConnectedTo[nCount].sProgrammingFile == "")
                                                    {
                                                        a2b_node_item.nConnectedTo[nCount].bActive = a2b_node_item.bActive;

                                                    }


                                                }

                                            }
                                            else//slave
                                            {


                                                // The slave lookup follows the same rule as the
                                                // master one: hitting a target-properties entry
                                                // stops decoding.
                                                a2bNodeIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BNetwrk, nNodeID);

                                                if (A2BNetwrk[a2bNodeIndex] is ADI_A2B_TARGET_PROPERTIES)
                                                {
                                                    scanchain = false;
                                                    break;
                                                }
                                                else
                                                {

                                                    a2b_node_item = (ADI_A2B_NODE)A2BNetwrk[a2bNodeIndex];
                                                }

                                                a2b_node_item.bActive = (ushort)u32SysData32bit[u32DataIndex++];
                                                ushort u16Vendor = (ushort)u32SysData32bit[u32DataIndex++];
                                                ushort u16Product = (ushort)u32SysData32bit[u32DataIndex++];
                                                ushort u16Version = (ushort)u32SysData32bit[u32DataIndex++];



                                                if (a2b_node_item.bActive != 0)
                                                {
                                                    a2b_node_item.oProperties.nIDRegister.nREG_A2B_VENDOR = u16Vendor;
                                                    a2b_node_item.oProperties.nIDRegister.nREG_A2B_PRODUCT = u16Product;
                                                    a2b_node_item.oProperties.nIDRegister.nREG_A2B_VERSION = u16Version;
                                                }

                                                // Authentication is checked after the ID registers
                                                // are updated and before the link states are set.
                                                CheckAuthenticationStatus(ref a2b_node_item);
                                                for (int nCount = 0; nCount < 16; nCount++)
                                                {
                                                    if (nProcessorID != RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED)
                                                    {
                                                        // Only an active value of exactly 1 takes the reply
                                                        // word. Any other value forces the link to 0. The
                                                        // index advances in both cases.
                                                        if (a2b_node_item.bActive == 1)
                                                        {

                                                            a2b_node_item.nConnectedTo[nCount].bActive = (ushort)u32SysData32bit[u32DataIndex++];
                                                        }
                                                        else
                                                        {

                                                            a2b_node_item.nConnectedTo[nCount].bActive = 0;
                                                            u32DataIndex++;
                                                        }

                                                    }
                                                    else
                                                    {
                                                        // On PC_UNIFIED the slave link words are ignored.
                                                        u32DataIndex++;
                                                    }


                                                    // This runs after the reply word is applied, so the
                                                    // reply value survives only on slots that have a
                                                    // programming file. Unprogrammed slots end up with
                                                    // the low byte of the node's active flag.
                                                    if (a2b_node_item.nConnectedTo[nCount].sProgrammingFile == "")
                                                    {

                                                        a2b_node_item.nConnectedTo[nCount].bActive = (ushort)(a2b_node_item.bActive & 0xFF);
                                                    }
                                                }

                                            }
                                        }
                                    }

                                    uint bCriticalFault = 0, bFault = 0;
                                    uint nFaultCode = 0;
                                    uint bConcealedFault = 0;
                                    uint bDiagmode = 0;
                                    uint bNodeID = 0;
                                    uint CripeFaultArray = 0;
                                    uint FaultArray = 0;
                                    uint bThisNode = 0;

                                    // Fault records are read only when every node record was
                                    // matched. Highlighting discovered nodes first means fault
                                    // highlights are applied on top of it.
                                    if (scanchain == true)
                                    {
                                        HighlightDiscoveredNode(algorithmarrayCopy);

                                        // Four fault records of seven words each follow the node
                                        // records. Example: with three nodes, the node records
                                        // occupy words 3 to 68, so the faults occupy words 69 to
                                        // 96.
                                        for (int fault_node_index = 0; fault_node_index < 4; fault_node_index++)
                                        {

                                            bFault = u32SysData32bit[u32DataIndex++];
                                            bCriticalFault = u32SysData32bit[u32DataIndex++];
                                            nFaultCode = u32SysData32bit[u32DataIndex++];
                                            bConcealedFault = u32SysData32bit[u32DataIndex++];
                                            bDiagmode = u32SysData32bit[u32DataIndex++];
                                            bNodeID = u32SysData32bit[u32DataIndex++];
                                            bThisNode = u32SysData32bit[u32DataIndex++];

                                            // The decoded values are saved so that a later call
                                            // using a different request method can replay them.
                                            // Each field is narrowed to a byte.
                                            oLineFaultRes[fault_node_index].bFaultFound = (byte)bFault;
                                            oLineFaultRes[fault_node_index].bCriticalFault = (byte)bCriticalFault;
                                            oLineFaultRes[fault_node_index].nFaultCode = (byte)nFaultCode;
                                            oLineFaultRes[fault_node_index].bConcealedFault = (byte)bConcealedFault;
                                            oLineFaultRes[fault_node_index].bDiagnosticMode = (byte)bDiagmode;
                                            oLineFaultRes[fault_node_index].bNodeID = (byte)bNodeID;
                                            // A node-type word of 0 means master. Any other value
                                            // is recorded as slave.
                                            oLineFaultRes[fault_node_index].eNodeType = (bThisNode == 0) ? RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER : RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE;

                                            RALDAREN_A2B_NODE_TYPE LastFaultNodeType = RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER;
                                            string errorMessage = "";
                                            CripeFaultArray |= (bCriticalFault & bFault);
                                            // FaultArray is the bitwise OR of the four fault
                                            // flags. Example: flags 0, 1, 0, 0 give 1, which later
                                            // turns on the re-download check.
                                            FaultArray |= bFault;

                                            if (bThisNode == 0)
                                            {
                                                // The low byte of bNodeID is the node number. A
                                                // non-zero high byte selects the longer path text,
                                                // which includes the owning master number taken from
                                                // the graph node's nA2BSrcNodeID.
                                                int node_index = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes, (ushort)bNodeID);


                                                ushort masterNode = ((ADI_A2B_NODE)A2BGraphNodes[node_index]).nA2BSrcNodeID;

                                                string faultnodename = getNodeNameFromID((ushort)(bNodeID & 0xFF), RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                                                if (((bNodeID & 0xFF00) >> 8) == 0)
                                                {
                                                    errorMessage += "Target -> " + faultnodename + "'s";
                                                }
                                                else
                                                {

                                                    // Example: bNodeID 0x0102 gives "Target -> Master
                                                    // <src>/<name>'s", where src is the low byte of the
                                                    // found node's nA2BSrcNodeID.
                                                    errorMessage += "Target -> Master " + (masterNode & 0xFF) + "/" + faultnodename + "'s";
                                                }


                                                LastFaultNodeType = RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER;
                                            }
                                            else
                                            {
                                                // The slave branch also finds the owning node
                                                // through the master-index lookup on the full
                                                // bNodeID.
                                                int node_index = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes, (ushort)bNodeID);

                                                ushort masterNode = ((ADI_A2B_NODE)A2BGraphNodes[node_index]).nA2BSrcNodeID;

                                                string faultnodename = getNodeNameFromID((ushort)(bNodeID & 0xFF), RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
                                                if (((bNodeID & 0xFF00) >> 8) == 0)
                                                {
                                                    // Example: bNodeID 0x0003 gives "Target -> Slave
                                                    // 3/<name>'s".
                                                    errorMessage += "Target -> Slave " + (bNodeID & 0xFF) + "/" + faultnodename + "'s";
                                                }
                                                else
                                                {

                                                    errorMessage += "Target -> Master " + (masterNode & 0xFF) + "/Slave " + (bNodeID & 0xFF) + "/" + faultnodename + "'s";
                                                }


                                                LastFaultNodeType = RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE;
                                            }


                                            // Only a fault flag of exactly 1 is reported. The
                                            // message depends on DisplayLineFaultMsg, but the node
                                            // is highlighted either way.
                                            if (bFault == 1)
                                            {
                                                if (DisplayLineFaultMsg)
                                                {
                                                    ShowLineFaultMsg((uint)nFaultCode, bCriticalFault, bConcealedFault, errorMessage);
                                                }
                                                HighlightFaultNode(algorithmarrayCopy, bNodeID, LastFaultNodeType);

                                            }
                                        }
                                    }

                                    // A re-download is requested only when the combined fault flag
                                    // is 1 and the auto-discovery setting for in-discovery faults
                                    // is on. Every other outcome clears the flag.
                                    if (FaultArray == 1)
                                    {
                                        if (tLineFaultDbParams.bAutoDiscforInDiscFault)
                                        {
                                            bReDownloadCriticalFault = true;
                                        }
                                        else
                                        {
                                            bReDownloadCriticalFault = false;
                                        }

                                    }
                                    else
                                    {
                                        bReDownloadCriticalFault = false;
                                    }
                                }
                            }
                            else
                            {
                                SigmaMessageBox.Show("Reading discovery status Timeout.", "A2B Discovery", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // The write failed, so nothing was read and no node was changed.
                            SigmaMessageBox.Show("Read - Timeout before adding node status", "A2B Discovery", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        }
                    }
                    catch (Exception e)
                    {
                        // Any exception thrown while decoding, such as an index past the end of a
                        // short reply, is reported as a timeout with the exception text appended.
                        // Node updates made before the exception are kept.
                        SigmaMessageBox.Show("Reading discovery status Timeout." + e.Message, "A2B Discovery", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                }
                else
                {
                    SigmaMessageBox.Show("Target not connected.", "A2B Discovery", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }

            }
            else
            {

                // With no transfer, only authentication is re-checked for each node. The fault
                // report is then rebuilt from the records saved by the last decoded reply.
                for (int index3 = 0; index3 < A2BNetwrk.Count; index3++)
                {
                    if (A2BNetwrk[index3] is ADI_A2B_NODE)
                    {
                        a2b_node_item = (ADI_A2B_NODE)A2BNetwrk[index3];

                        CheckAuthenticationStatus(ref a2b_node_item);
                    }
                }

                HighlightDiscoveredNode(algorithmarrayCopy);
                uint bCriticalFault1 = 0, bFault1 = 0, nFaultCode1 = 0;
                uint bConcealedFault1 = 0, bDiagmode1 = 0, bNodeID1 = 0;

                RALDAREN_A2B_NODE_TYPE bThisNode1;
                uint CripeFaultArray = 0, FaultArray = 0;

                for (int fault_node_index = 0; fault_node_index < 4; fault_node_index++)
                {

                    bFault1 = oLineFaultRes[fault_node_index].bFaultFound;
                    bCriticalFault1 = oLineFaultRes[fault_node_index].bCriticalFault;
                    nFaultCode1 = oLineFaultRes[fault_node_index].nFaultCode;
                    bConcealedFault1 = oLineFaultRes[fault_node_index].bConcealedFault;
                    bDiagmode1 = oLineFaultRes[fault_node_index].bDiagnosticMode;
                    bNodeID1 = oLineFaultRes[fault_node_index].bNodeID;

                    bThisNode1 = oLineFaultRes[fault_node_index].eNodeType;
                    CripeFaultArray |= (bCriticalFault1 & bFault1);
                    FaultArray |= bFault1;


                    RALDAREN_A2B_NODE_TYPE LastFaultNodeType = RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER;
                    string errorMessage = "";
                    if (bThisNode1 == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                    {
                        int node_index = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BNetwrk, (ushort)bNodeID1);


                        ushort masterNode;
                        // When the lookup index is not a usable ADI_A2B_NODE, the catch falls back
                        // to master number 0, so the message can still be built.
                        try
                        {

                            masterNode = ((ADI_A2B_NODE)A2BNetwrk[node_index]).nA2BSrcNodeID;
                        }
                        catch
                        {
                            masterNode = 0;
                        }
                        string faultnodename = getNodeNameFromID((ushort)(bNodeID1 & 0xFF), RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                        if (((bNodeID1 & 0xFF00) >> 8) == 0)
                        {
                            errorMessage += "Target -> " + faultnodename + "'s";
                        }
                        else
                        {

                            errorMessage += "Target -> Master " + (masterNode & 0xFF) + "/" + faultnodename + "'s";
                        }


                        LastFaultNodeType = RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER;
                    }
                    else
                    {
                        // As in the master branch, a stored slave record whose owner is missing
                        // falls back to master number 0.
                        int node_index = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BNetwrk, (ushort)bNodeID1);

                        ushort masterNode;
                        try
                        {
                            masterNode = ((ADI_A2B_NODE)A2BNetwrk[node_index]).nA2BSrcNodeID;
                        }
                        catch
                        {
                            masterNode = 0;
                        }

                        string faultnodename = getNodeNameFromID((ushort)(bNodeID1 & 0xFF), RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
                        if (((bNodeID1 & 0xFF00) >> 8) == 0)
                        {
                            errorMessage += "Target -> Slave " + (bNodeID1 & 0xFF) + "/" + faultnodename + "'s";
                        }
                        else
                        {

                            errorMessage += "Target -> Master " + (masterNode & 0xFF) + "/Slave " + ((bNodeID1 & 0xFF)) + "/" + faultnodename + "'s";
                        }




                        LastFaultNodeType = RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE;
                    }


                    // As in the decoded path, a flag of exactly 1 triggers the optional message
                    // and always triggers the highlight.
                    if (bFault1 == 1)
                    {
                        if (DisplayLineFaultMsg)
                        {
                            ShowLineFaultMsg((uint)nFaultCode1, bCriticalFault1, bConcealedFault1, errorMessage);
                        }
                        HighlightFaultNode(algorithmarrayCopy, bNodeID1, LastFaultNodeType);

                    }
                }

                // This uses the same re-download rule as the decoded path, applied to the replayed
                // flags.
                if (FaultArray == 1)
                {
                    if (tLineFaultDbParams.bAutoDiscforInDiscFault)
                    {
                        bReDownloadCriticalFault = true;
                    }
                    else
                    {
                        bReDownloadCriticalFault = false;
                    }

                }
                else
                {
                    bReDownloadCriticalFault = false;
                }
            }
        }

  
        /// <summary>
        /// Chooses a fixed explanation from the critical flag and the fault code, and inserts the
        /// caller's path string. A combination that matches no branch, including a critical flag
        /// other than 0 or 1, shows nothing. The nNonLocalized argument picks the non-localized
        /// wording only for codes 1 and 2.
        /// </summary>
        private void ShowLineFaultMsg(uint nFaultcode, uint bCriticalFault, uint nNonLocalized, string message)
        {
            if (bCriticalFault == 1)
            {
                if (nFaultcode == 1)
                {
                    if (nNonLocalized == 0)
                    {
                        SigmaMessageBox.Show("Errant Node Critical Fault.\n\nThis error was spotted by node(s) " + message + "\n\n1. Short near first node (before the node identified).\n\n2. Missing node in-between nodes.\n\n3. Polarity swap (use DC coupling to verify).", "ADI", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                    else
                    {
                        SigmaMessageBox.Show("Errant Node Critical Fault (non-localized).\n\nThis error was spotted by node" + message + "\n\nOther node(s) may have detected this error.\n\n1. Short near first node (before the node identified).\n\n2. Missing node in-between nodes.\n\n3. Polarity swap (use DC coupling to verify).", "ADI", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }

                }
                else if (nFaultcode == 2)
                {
                    if (nNonLocalized == 0)
                    {
                        SigmaMessageBox.Show("Errant target connection with SCLK or SDAT to GND or VBAT (No more errors will be reported).\n\nNode(s) Identified --> " + message + "\n\nCheck for correct connections between middle and end nodes.\nRe-run discovery after fixing the problem.", "ADI", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                    else
                    {
                        SigmaMessageBox.Show("Errant target connection with SCLK or SDAT to GND or VBAT (No more errors will be reported).\n\nDefective node is non-localized (--> " + message + ")\n\nCheck for correct connections between middle and end nodes.\nRe-run discovery after fixing the problem.", "ADI", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }

                }
                else if (nFaultcode == 11)
                {
                    // Codes 11 and 12 describe a configuration problem, so their text leaves out
                    // the node path.
                    SigmaMessageBox.Show("Discovery failed.\n\nDIGITAL->CONFIG GPIOS for Interrupt are not programmed\n\nTip:\nEnable <INT> in <INT/GPIO Tab> and re-run discovery", "ADI", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                else if (nFaultcode == 12)
                {
                    SigmaMessageBox.Show("Discovery failed.\n\nDIGITAL->CONFIG processing of INT is turned OFF\n\nTip:\nEnable <Host processing of INT> checkbox in <INT GPIO Tab> and re-run discovery", "ADI", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
            else if (bCriticalFault == 0)
            {

                // Non-critical codes 3 to 10, 245 and 246 are handled here. Codes 1, 2, 11 and 12
                // show nothing when the critical flag is 0.
                if (nFaultcode == 3)
                {

                    SigmaMessageBox.Show("Node-to-node errant node critical fault.\n\nThis error was spotted by node " + message + "\n\n1. Short between the two nodes.\n\n2. Polarity swap (Verify using DC coupling).\n\n3. Node immediately downstream populated with firmware (downstream).", "ADI", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                else if (nFaultcode == 4)
                {
                    SigmaMessageBox.Show("Node-to-node errant node critical fault (non-localized).\n\nThis error was spotted by node " + message + "\n\nThere may be a different error that has caused the condition, this message is to identify the errant node.\nOther node(s) may have detected this error.\n\nCheck for a short between the identified node and an adjacent node.", "ADI", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                else if (nFaultcode == 5)
                {
                    SigmaMessageBox.Show("Node-to-node missing node critical fault.\n\nNode " + message + "\n\nCheck for:\n\n1. Loss of sync (check clock driving the master node).\n\n2. Expect value for number of nodes not matching actual value.\n\n3. Missing node(s).", "ADI", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                else if (nFaultcode == 6)
                {
                    SigmaMessageBox.Show("Node-to-node missing node critical fault (non-localized).\n\nNode -->" + message + "\n\nNodes identified after error cannot be trusted\nCheck for:\n\n1. Loss of sync (check clock driving the master node).\n\n2. Expect value for number of nodes not matching actual value.\n\n3. Missing node(s).", "ADI", MessageBoxButtons.OK, MessageBoxIcon.Error);


                }


                else if (nFaultcode == 245)
                {
                    string errorMessage1 = "Diagnostic request timeout (Slave device in downstream did not respond).";
                    // a2bInterface is compared as a string. "0" and "1" produce the same text, and
                    // any other value shows nothing.
                    if (a2bInterface == "0")
                    {
                        SigmaMessageBox.Show(errorMessage1 + "\n\nNode(s) Identified --> " + message + "\n\nCheck for one of the following:\r\nIncorrect number of nodes programmed in AWB\r\nSlave node does not have proper firmware", "ADI", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                    else if (a2bInterface == "1")
                    {
                        SigmaMessageBox.Show(errorMessage1 + "\n\nNode(s) Identified --> " + message + "\n\nCheck for one of the following:\r\nIncorrect number of nodes programmed in AWB\r\nSlave node does not have proper firmware", "ADI", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }

                }
                else if (nFaultcode == 7)
                {
                    SigmaMessageBox.Show("Missed discovery response critical fault.(SWU not received)\n\nNodes identified after error cannot be trusted\nNode(s) Identified -->" + message + "\n\nCheck for incorrect connection from middle to end nodes.", "ADI", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                else if (nFaultcode == 8)
                {
                    SigmaMessageBox.Show("Missed downstream termination discovery critical fault.(UPARB received in header filed).\n\nNodes identified after error cannot be trusted\nNode(s) Identified -->" + message + "\n\nCheck for incorrect connection from middle to end nodes.", "ADI", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                else if (nFaultcode == 9)
                {

                    // Code 9 ignores the path string.
                    SigmaMessageBox.Show("No heartbeat detected during discovery.\n\nHid need to re-run invcyle", "ADI", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                else if (nFaultcode == 10)
                {
                    SigmaMessageBox.Show("Duplicate nodes (node with IVN already populated)\n\nNode(s) Identified -->" + message + "\n\nCheck for incorrect connection from middle to end nodes.", "ADI", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (nFaultcode == 246)
                {

                    SigmaMessageBox.Show("Fault detected: Fault code =246, detected by Node " + message + "\n\nCheck for:\n\n1. Loss of sync\n\n2. Number of nodes do not match. \n\n", "ADI", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
        }

        #region IProgramableIC Members
        /// <summary>
        /// Returns the backing field as it stands, so the value depends on whatever last set
        /// _parametermemoryused.
        /// </summary>
        public int MaxParameterMemory
        {
            get { return _parametermemoryused; }
        }
        public int MaxDataMemory
        {
            // The remaining members of this region return fixed constants.
            get { return (0x400); }
        }
        public int InitialProgramAddress
        {
            get { return 0x400; }
        }
        public int InitialOtherPackAddress
        {
            get { return 99999; }
        }
        #endregion
    }

}
