/*
 * Watches an A2B bus for discovery faults on a background worker, and when a critical one is found
 * it runs the graph download again and restarts the watch. NotifyBusEvents polls once per pass.
 * For BF527 or SHARC targets it uses a command and acknowledge exchange over usb; for other
 * selected processors it uses direct register reads and writes. It reports what it finds in
 * nBusErrorCode before it ends. The worker's completed handler reads that code and calls
 * DownloadProgram, whose retry loop ends with CreateNetworkFaultMonitoringThread on success, so
 * watching and downloading alternate while downloads succeed. The remaining methods pick one entry
 * from a comma or semicolon separated programming file list and pass it to the peripheral or
 * register programmer at a given stage.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

using Analog.BaseLib;
using Analog.BaseLib.IC;
using Analog.BaseLib.Channel;
using Analog.Logging;
using Aga.Controls.Tree;
using A2BAnalyzer;
using Analog.SStudioScripting;

using A2B.NodeProperties;
using A2B.utility;

namespace A2B
{
    public partial class AD2410 : BaseIC, IProgramableIC, IA2BScripted
    {
        /// <summary>
        /// Worker body for every processor other than PC_UNIFIED. Each pass checks for
        /// cancellation, runs one fault check when both line fault options are on and a processor
        /// is selected, then sleeps. The loop ends on cancellation, on a failed detection register
        /// read, or once a fault sets nBusErrorCode to 0x100; the completed handler then acts on
        /// that code.
        /// </summary>
        private void NotifyBusEvents(object sender, DoWorkEventArgs e)
        {
            {
                // Filled on each pass from the acknowledge words or the detection registers; the
                // I2C path zeroes them before it reads.
                byte nNodeID = 0;
                byte nTypeIndexAck = 0;
                byte nErrorHDMA0_23_16 = 0;
                string sMsg = "";
                // True whenever no usb exchange is under way: it is set false just before the
                // command write, and it is set true again by the read or at the end of the
                // exchange.
                bool bExitForLoop = true;

                while (true)
                {
                    // Cancellation is seen only here and at the two checks just before each
                    // exchange. After CancelAsync, the worker can run on for up to one sleep plus
                    // one exchange.
                    if (A2BNotifyBusEventsTh.CancellationPending)
                    {
                        // If the background thread is fetching the centeral notification register
                        // we should wait until it yeilds to exit gracefully
                        if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527 || nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC)
                        {
                            while (bExitForLoop == false)
                                System.Threading.Thread.Sleep(100);
                        }

                        bLineFaultThreadInProgress = false;
                        // Marks the result as cancelled for RunWorkerCompleted. nBusErrorCode
                        // keeps whatever value it has, and the completed handler switches on that
                        // field, not on this flag.
                        e.Cancel = true;
                        break;
                    }

                    // Cleared on every pass so that the flag is true only across the usb write and
                    // read below.
                    bLineFaultThreadInProgress = false;

                    // Both options must be on for any bus access; otherwise the pass only sleeps.
                    if ((tLineFaultDbParams.bEnableLineFaultDiag) && (tLineFaultDbParams.bEnablePostDiscFaultDiag))//Bug#7881
                    {
                        sMsg = "";
                        // With no processor selected, the pass does no I/O and goes straight to
                        // the sleep.
                        if (nProcessorID != RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
                        {
                            if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527 || nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC)
                            {
                                // Before reading ack buffer check for cancellationpending flag.
                                if (A2BNotifyBusEventsTh.CancellationPending)
                                    break;

                                // Only the first four of the 1500 command words are filled; the
                                // rest stay zero.
                                uint nCmdIndex = 0;
                                uint[] nCmdSeq = new uint[1500];
                                byte[] sBytes = new byte[4 * 1500];

                                nCmdIndex = 0;
                                nCmdSeq[nCmdIndex++] = 0x300E;
                                nCmdSeq[nCmdIndex++] = 0x800;
                                nCmdSeq[nCmdIndex++] = 0;
                                nCmdSeq[nCmdIndex++] = 0;
                                // nCmdIndex is 4 here, so word 1 becomes the number of words in
                                // the command and its first value 0x800 is replaced. The sequence
                                // sent is 0x300E, 4, 0, 0.
                                nCmdSeq[1] = nCmdIndex;

                                bLineFaultThreadInProgress = true;

                                // Although the protocol standard mentions that there exists minimal interference between
                                // write and read cmds. This is not true for 527 platform, we are seeing random read failures
                                // causing "SHARC ACK not using periodic semaphore, timed out" error message and
                                // also the polling threads start to misbehave.
                                bExitForLoop = false;

                                // The read is tried only after a successful write. A failed write
                                // skips to the flag reset below, and the loop polls again after
                                // the sleep.
                                if (usb.BackgroundWrite(nCmdSeq) == true)
                                {
                                    sBytes = usb.BackgroundRead(ref bExitForLoop);
                                    bLineFaultThreadInProgress = false;
                                    // BackgroundRead reports success through bExitForLoop; the
                                    // returned bytes are reinterpreted only then.
                                    if (bExitForLoop == true)
                                    {
                                        // The bytes are reinterpreted as 32-bit words: word 0 is
                                        // the status, word 2 the type index, word 3 the node id
                                        // and word 4 the error byte. The casts keep only the low
                                        // byte of words 2 to 4.
                                        uint[] returnbuffer = new uint[sBytes.Length / 4];
                                        Buffer.BlockCopy(sBytes, 0, returnbuffer, 0, sBytes.Length);
                                        uint retStatus = returnbuffer[0];
                                        nTypeIndexAck = (byte)(returnbuffer[2]);
                                        nNodeID = (byte)(returnbuffer[3]);
                                        nErrorHDMA0_23_16 = (byte)(returnbuffer[4]);
                                        nCmdIndex = 4;

                                        // Only a status of 0x400E together with type index 1
                                        // counts as a fault; any other reply leaves nBusErrorCode
                                        // unchanged.
                                        if (retStatus == 0x400E)
                                        {
                                            sMsg = "";
                                            if (nTypeIndexAck == 1)
                                            {
                                                sMsg = PD_SUPPORT_INDEX_MASTER;
                                                sMsg += ADD_DISC_SUPPORT_INDEX;

                                                // The slave count comes from the shared graph's
                                                // master node found with id 0, not from the reply.
                                                byte nTotalNumSlaves;
                                                ushort nMasterNodeId = 0;
                                                int nNodeIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(ADI_A2B_SharedObjects.A2BGraph, nMasterNodeId);
                                                ADI_A2B_NODE tNode = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[nNodeIndex];
                                                nTotalNumSlaves = (byte)tNode.nNumSlaveNodesContdToMaster;

                                                // With automatic discovery off and at least one
                                                // slave, the user decides. Yes sets 0x100 and ends
                                                // the loop so that the completed handler
                                                // re-downloads; No stores the error byte and polling
                                                // continues. With automatic discovery on, or with no
                                                // slaves, 0x100 is set without asking.
                                                if ((tLineFaultDbParams.bAutoDiscoveryOnPDFault == false) && (nTotalNumSlaves > 0))
                                                {
                                                    // Critical Fault
                                                    if (SigmaMessageBox.Show(sMsg, PACKAGE_PRODUCT, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                                                    {
                                                        nBusErrorCode = 0x100;
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        // A byte value is at most 0xFF, so it never equals
                                                        // 0x100 or 0x200 and causes no re-download when the
                                                        // worker later ends; the completed handler then
                                                        // resets it to 0.
                                                        nBusErrorCode = nErrorHDMA0_23_16;
                                                    }
                                                }
                                                else
                                                {
                                                    nBusErrorCode = 0x100;
                                                    break;
                                                }
                                            }
                                        }
                                    } // retstatus good
                                } // Bg Thread read string good

                                // Reached on every usb outcome except the two breaks above, so
                                // both flags are idle again for the next pass.
                                bLineFaultThreadInProgress = false;
                                bExitForLoop = true;
                            }
                            else // Master 361,521 etc
                            {
                                // For other processors each pass goes through the direct channel.
                                // When DoCommunicationInit fails, the pass does nothing and the
                                // loop sleeps.
                                if (oDirectCh.DoCommunicationInit() == true)
                                {
                                    // As on the usb path, leaving here does not set e.Cancel.
                                    if (A2BNotifyBusEventsTh.CancellationPending)
                                        break;

                                    Package tPackage = new Package(this, this);
                                    // Device addresses are the 7-bit I2C address shifted left one
                                    // bit, the usual 8-bit form; for example, 0x68 becomes 0xD0.
                                    tPackage.deviceAddress = (int)nA2BMasterI2CAddress << 1;

                                    // One package is reused for every access below, one byte per
                                    // register. Each step sets only the fields it changes, so a
                                    // new step must set the address, device address, mode and name
                                    // itself.
                                    tPackage.RegisterByteLength = 1;
                                    tPackage.values = new byte[1];
                                    byte nMasterHDPM0 = 0x00;
                                    nTypeIndexAck = 0x00;
                                    nErrorHDMA0_23_16 = 0x00;
                                    nNodeID = 0x00;

                                    // Names for id 0 are built into each parameterName below.
                                    string sMasterNodeName = getNodeNameFromID(0, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                                    string sSlaveNodeName = getNodeNameFromID(0, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);

                                    tPackage.address = 0x1;
                                    tPackage.parameterName = "Node_Addr_Setup_" + sMasterNodeName + "_Register";

                                    // Saves the master's current Node_Addr_Setup value so that it
                                    // can be restored after the trigger. If the read fails, 0 is
                                    // saved and later written back.
                                    if (Read(tPackage) != null)
                                        nMasterHDPM0 = tPackage.values[0];

                                    tPackage.deviceAddress = (int)nA2BMasterI2CAddress << 1;
                                    tPackage.address = 0x01;    // Mstr_Node_Addr_Setup
                                    tPackage.parameterName = "Node_Addr_Setup_" + sMasterNodeName + "_Register";
                                    tPackage.values[0] = (byte)0x80;   //Master Discovery Trigger bit[7] =1
                                    tPackage.mode = 0x00;
                                    base.Write(tPackage);

                                    // Writes 0xFF to NW_Psdu_Disc_Sts, first on the master and
                                    // then at the bus address, between the trigger write and the
                                    // restore.
                                    tPackage.deviceAddress = (int)nA2BMasterI2CAddress << 1;
                                    tPackage.address = 0x1f;    // NW_Psdu_Disc_Sts
                                    tPackage.parameterName = "NW_Psdu_Disc_Sts_" + sMasterNodeName + "_Register";
                                    tPackage.mode = 0x00;
                                    tPackage.values[0] = (byte)0xff;
                                    base.Write(tPackage);
                                    tPackage.deviceAddress = (int)nA2BBusI2CAddress << 1;
                                    tPackage.address = 0x1f;    // NW_Psdu_Disc_Sts
                                    tPackage.parameterName = "NW_Psdu_Disc_Sts_" + sSlaveNodeName + "_Register";
                                    tPackage.mode = 0x00;
                                    tPackage.values[0] = (byte)0xff;
                                    base.Write(tPackage);

                                    // Initialize Master_Node_Addr_Setup to initial settings
                                    tPackage.deviceAddress = (int)nA2BMasterI2CAddress << 1;
                                    tPackage.address = 0x1;    // Mstr_Node_Addr_Setup
                                    tPackage.parameterName = "Node_Addr_Setup_" + sMasterNodeName + "_Register";
                                    tPackage.mode = 0x00;
                                    tPackage.values[0] = nMasterHDPM0;
                                    base.Write(tPackage);

                                    tPackage.deviceAddress = (int)nA2BMasterI2CAddress << 1;
                                    tPackage.values[0] = (byte)0x0;

                                    // A failed read here, or at either of the next two reads, ends
                                    // the whole worker loop, not just this pass, and skips the
                                    // final restore write below.
                                    tPackage.address = 0x15;    // NW_Det_Sts
                                    tPackage.parameterName = "NW_Det_Sts_" + sMasterNodeName + "_Register";
                                    tPackage.mode = 0x00;
                                    if (Read(tPackage) == null)
                                        break;

                                    nTypeIndexAck = tPackage.values[0];

                                    // Only a detection status of 0x01 leads on to the node id and
                                    // error reads; any other value ends the check for this pass.
                                    if (nTypeIndexAck == 0x01)
                                    {
                                        tPackage.values[0] = (byte)0x0;
                                        tPackage.address = 0x16;    // NW_Det_Mstr_0
                                        tPackage.parameterName = "NW_Det_Mstr_0_" + sMasterNodeName + "_Register";
                                        if (Read(tPackage) == null)
                                            break;

                                        nNodeID = tPackage.values[0];
                                        tPackage.values[0] = (byte)0x0;
                                        tPackage.address = 0x17;    // NW_Det_Mstr_1
                                        tPackage.parameterName = "NW_Det_Mstr_1_" + sMasterNodeName + "_Register";
                                        if (Read(tPackage) == null)
                                            break;

                                        nErrorHDMA0_23_16 = tPackage.values[0];

                                        if (nTypeIndexAck == 0x01)
                                        {
                                            sMsg = "";

                                            // bug#8001,The discovery failures caused by nid error,fixed 525 and 526-(comparing against correct NID + All Error Codes)
                                            bool bNidError = false;
                                            // The counter of 0x05 re-reads, the last detection
                                            // status and the last NW_Det_Mstr_2 value start at
                                            // zero each time the check runs.
                                            int nNoOfTmesWrongerrInDisccount = 0;
                                            int nDiscStatus = 0;
                                            int nErrFoundDuringDisc = 0;
                                            // Any of these six error values counts as a node id
                                            // error at once and skips the per-slave walk and the
                                            // re-reads.
                                            if ((nErrorHDMA0_23_16 == 0x0F) || (nErrorHDMA0_23_16 == 0x0A) || (nErrorHDMA0_23_16 == 0x2A) || (nErrorHDMA0_23_16 == 0x04) || (nErrorHDMA0_23_16 == 0x80) || (nErrorHDMA0_23_16 == 0xFF))
                                                bNidError = true;
                                            else
                                            {
                                                // Otherwise NW_Det_Mstr_2 is read, and bit 6 turns
                                                // the error into 0x05. For example, 0x48 & 0x40 is
                                                // 0x40, which gives 0x05, while 0x08 leaves the
                                                // error as it is.
                                                tPackage.values[0] = (byte)0x0;
                                                tPackage.address = 0x18;    // NW_Det_Mstr_2
                                                tPackage.parameterName = "NW_Det_Mstr_2_" + sMasterNodeName + "_Register";
                                                if (Read(tPackage) != null)
                                                    nErrFoundDuringDisc = tPackage.values[0];

                                                if ((nErrFoundDuringDisc & 0x40) == 0x40) // Check for NidAcqFail.
                                                    nErrorHDMA0_23_16 = 0x05;

                                                // Error Code is not reported properly on 525\526,so compare from default list of errors.
                                                ADI_A2B_NODE tMasterNode;
                                                int nMNodeIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(ADI_A2B_SharedObjects.A2BGraph, 0);
                                                tMasterNode = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[nMNodeIndex];
                                                byte nTotalNumSlaves = (byte)tMasterNode.nNumSlaveNodesContdToMaster;
                                                int i = 0;

                                                // The master's key name labels every access in the
                                                // walk, including the reads made at the bus address.
                                                string sNodeKeyName = getNodeNameFromID(tMasterNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                                                // Walks slave indexes from 0 to the graph's slave
                                                // count minus one, writing each index into the
                                                // master's Node_Addr_Setup and then reading
                                                // NW_Det_Mstr_2. The walk stops at the start of the
                                                // next index once any read has set 0x05. For
                                                // example, with 3 slaves and bit 6 seen at index 1,
                                                // indexes 0 and 1 are written and the loop breaks at
                                                // 2. With no slaves, the body never runs.
                                                for (i = 0; i < nTotalNumSlaves; i++)
                                                {
                                                    if (nErrorHDMA0_23_16 == 0x05)
                                                        break;

                                                    tPackage.deviceAddress = (int)nA2BMasterI2CAddress << 1;
                                                    tPackage.address = 0x01;    // Mstr_Node_Addr_Setup
                                                    tPackage.parameterName = "Node_Addr_Setup_" + sNodeKeyName + "_Register";
                                                    tPackage.values[0] = (byte)i;
                                                    tPackage.mode = 0x00;
                                                    base.Write(tPackage);

                                                    sSlaveNodeName = getNodeNameFromID((UInt16)i, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);


                                                    // Each per-index status read goes to the bus
                                                    // address, not the master address just written.
                                                    tPackage.deviceAddress = (int)nA2BBusI2CAddress << 1;
                                                    tPackage.values[0] = (byte)0x0;

                                                    tPackage.address = 0x18;    // NW_Det_Mstr_2
                                                    tPackage.parameterName = "NW_Det_Mstr_2_" + sNodeKeyName + "_Register";
                                                    if (Read(tPackage) != null)
                                                        nErrFoundDuringDisc = tPackage.values[0];

                                                    if ((nErrFoundDuringDisc & 0x40) == 0x40) // Check for NidAcqFail.
                                                        nErrorHDMA0_23_16 = 0x05;

                                                }// endfor nTotalnumslaves

                                                if (nErrorHDMA0_23_16 == 0x05)
                                                {
                                                    // Re-reads the error code while it reads 0x05 and the
                                                    // status stays 0x01, up to ten 0x05 reads. Only
                                                    // 0x05 reads advance the counter, and there is no
                                                    // delay between reads. nDiscStatus starts at 0, so a
                                                    // failed status read on the first pass ends the loop
                                                    // after one pass.
                                                    do
                                                    {
                                                        tPackage.values[0] = (byte)0x0;
                                                        tPackage.address = 0x17;    // NW_Det_Mstr_1
                                                        tPackage.parameterName = "NW_Det_Mstr_1_" + sNodeKeyName + "_Register";

                                                        if (Read(tPackage) != null)
                                                            nErrorHDMA0_23_16 = tPackage.values[0];

                                                        if (nErrorHDMA0_23_16 == 0x05)
                                                            nNoOfTmesWrongerrInDisccount++;

                                                        if ((nErrorHDMA0_23_16 == 0x0F) || (nErrorHDMA0_23_16 == 0x0A) || (nErrorHDMA0_23_16 == 0x2A) || (nErrorHDMA0_23_16 == 0x04) || (nErrorHDMA0_23_16 == 0x80) || (nErrorHDMA0_23_16 == 0xFF))
                                                        {
                                                            bNidError = true;
                                                            break;
                                                        }

                                                        tPackage.values[0] = (byte)0x0;
                                                        tPackage.address = 0x15;    // NW_Det_Sts
                                                        tPackage.parameterName = "NW_Det_Sts_" + sNodeKeyName + "_Register";
                                                        if (Read(tPackage) != null)
                                                            nDiscStatus = tPackage.values[0];

                                                    } while ((nDiscStatus == 0x01) && (nNoOfTmesWrongerrInDisccount < 10) && (nErrorHDMA0_23_16 == 0x05));
                                                }
                                            }

                                            // Ten 0x05 reads or a node id error lead to the same
                                            // user decision as the usb path; after ten reads the
                                            // stored error is 0x05. A count below ten with no node
                                            // id error ends this pass quietly.
                                            if ((nNoOfTmesWrongerrInDisccount == 10) || (bNidError == true))
                                            {
                                                sMsg = PD_SUPPORT_INDEX_MASTER;
                                                sMsg += ADD_DISC_SUPPORT_INDEX;

                                                // bug#8001,The discovery failures caused by nid error,fixed 525 and 526-(comparing against correct NID + All Error Codes)
                                                ADI_A2B_NODE tMasterNode;
                                                int nMNodeIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(ADI_A2B_SharedObjects.A2BGraph, 0);
                                                tMasterNode = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[nMNodeIndex];
                                                byte nTotalNumSlaves = (byte)tMasterNode.nNumSlaveNodesContdToMaster;

                                                if ((tLineFaultDbParams.bAutoDiscoveryOnPDFault == false) && (nTotalNumSlaves > 0))
                                                {
                                                    //Critical Fault                                                    
                                                    if (SigmaMessageBox.Show(sMsg, PACKAGE_PRODUCT, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                                                    {
                                                        nBusErrorCode = 0x100;
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        nBusErrorCode = nErrorHDMA0_23_16;
                                                    }
                                                }
                                                else
                                                {
                                                    nBusErrorCode = 0x100;
                                                    break;
                                                }
                                            }
                                        }
                                    }

                                    // Restores the saved Node_Addr_Setup value, undoing the index
                                    // writes of the walk; this write is skipped when the loop was
                                    // left through a break.
                                    tPackage.deviceAddress = (int)nA2BMasterI2CAddress << 1;
                                    tPackage.address = 0x1; // Mstr_Node_Addr_Setup
                                    tPackage.parameterName = "Node_Addr_Setup_" + sMasterNodeName + "_Register";
                                    tPackage.mode = 0x00;
                                    tPackage.values[0] = nMasterHDPM0;
                                    base.Write(tPackage);
                                }
                            }

                        }
                    }

                    // BF527 and SHARC targets are polled every 2000 ms and others every 1000 ms;
                    // this sleep also runs on passes that did no I/O.
                    if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527 || nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC)
                    {
                        System.Threading.Thread.Sleep(2000);
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(1000);
                    }
                }

                // After the loop, only when nBusErrorCode is 0x100 and no processor is selected,
                // register 0x09 of the master gets 0, and the worker waits DiscInterval before it
                // ends.
                if ((nBusErrorCode == 0x100) && (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID))
                {
                    Package tPackage = new Package(this, this);
                    tPackage.deviceAddress = (int)nA2BMasterI2CAddress << 1;
                    tPackage.RegisterByteLength = 1;
                    tPackage.values = new byte[1];

                    string sMasterNodeName = getNodeNameFromID(0, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);

                    tPackage.deviceAddress = (int)nA2BMasterI2CAddress << 1;
                    tPackage.address = 0x09;
                    tPackage.parameterName = "Node_Addr_Setup_" + sMasterNodeName + "_Register";
                    tPackage.values[0] = (byte)0x00;
                    tPackage.mode = 0x00;
                    base.Write(tPackage);

                    // DiscInterval is the value DownloadProgram last copied from the rediscovery
                    // interval setting.
                    Thread.Sleep(DiscInterval);

                }
            }
        }

        /// <summary>
        /// Runs after the worker ends; BackgroundWorker raises it on the thread that started the
        /// worker when that thread has a synchronization context. Codes 0x100 and 0x200 trigger a
        /// re-download; on the PC stack, 0x100 first stops the stack and disposes its tick timer
        /// here, on the timer's thread. Any other value is ignored.
        /// </summary>
        private void A2BNotifyBusEventsTh_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // Go a re-download for Line and ADD Post Discovery fault, if one is available.
            switch (nBusErrorCode)
            {
                // In this code 0x100 is set by the fault checks in NotifyBusEvents; 0x200 is
                // handled the same way, and each code is passed on to DownloadProgram unchanged.
                case 0x100:
                    if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED)
                    {
                        stackTick.Enabled = false;
                        stackTick.Stop();
                        a2b_StopAppTick(ref A2B.NodeProperties.ADI_A2B_SharedObjects.A2BGraph);
                        stackTick.Dispose();
                    }
                    // DownloadProgram runs to completion here, including its retry sleeps. On
                    // success it starts a new monitoring worker before this handler resets the
                    // shared fault state below.
                    DownloadProgram(0x100);
                    break;
                case 0x200:
                    DownloadProgram(0x200);
                    break;
            }

            // Cleared only after the download returns, so DownloadProgram's retry loop still sees
            // bReDownloadCriticalFault as it was when the fault was reported. Any value, including
            // an unmatched byte code, is reset to 0.
            nBusErrorCode = 0;
            bReDownloadCriticalFault = false;
        }

        /// <summary>
        /// Replaces the monitoring worker. The old one is disposed, and a new one is wired to
        /// NotifyBusEvents, or to AckBusEvents on PC_UNIFIED, with the shared completed handler and
        /// then started. Each call builds a fresh BackgroundWorker, so this method never attaches
        /// handlers twice to one object.
        /// </summary>
        public void CreateNetworkFaultMonitoringThread()
        {
            if (A2BNotifyBusEventsTh != null)
                A2BNotifyBusEventsTh.Dispose();

            if (nProcessorID != RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED)
            {
                A2BNotifyBusEventsTh = new BackgroundWorker();
                A2BNotifyBusEventsTh.DoWork += new DoWorkEventHandler(NotifyBusEvents);
                A2BNotifyBusEventsTh.RunWorkerCompleted += new RunWorkerCompletedEventHandler(A2BNotifyBusEventsTh_RunWorkerCompleted);
                // Required because DownloadProgram calls CancelAsync, which throws
                // InvalidOperationException on a worker that does not support cancellation.
                A2BNotifyBusEventsTh.WorkerSupportsCancellation = true;
                A2BNotifyBusEventsTh.RunWorkerAsync();
            }
            else
            {
                A2BNotifyBusEventsTh = new BackgroundWorker();
                A2BNotifyBusEventsTh.DoWork += new DoWorkEventHandler(AckBusEvents);
                A2BNotifyBusEventsTh.RunWorkerCompleted += new RunWorkerCompletedEventHandler(A2BNotifyBusEventsTh_RunWorkerCompleted);
                A2BNotifyBusEventsTh.WorkerSupportsCancellation = true;
                A2BNotifyBusEventsTh.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Re-runs the graph download after a fault with the given code, retrying while
        /// bReDownloadCriticalFault stays true, and restarts monitoring when the last pass
        /// succeeds. It returns false when that last download fails.
        /// </summary>
        public bool DownloadProgram(uint nErrorcode)
        {
            bool bStatus = true;
            // A running download only produces a warning; this call still goes on and sets the
            // busy flag itself.
            if (bDownloadBusy == true)
                SigmaMessageBox.Show("Please wait.. Previous Download operation is running..", PACKAGE_PRODUCT, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            bDownloadBusy = true;

            try
            {

                // Stop the monitoring thread running.
                if (A2BNotifyBusEventsTh != null)
                    A2BNotifyBusEventsTh.CancelAsync();

                // Proceed with reload
                bool nStatus = true;

                bool bExcludeDisconnect = false;
                bool bEnumSlaves = false;
                // The pass budget is nNumAttemptsCritical plus one: 2 gives 3 and -1 gives 0.
                uint nNumReTriesDisc = (uint)(tLineFaultDbParams.nNumAttemptsCritical + 1);
                uint nDisDownCount = 0;
                // DiscInterval is shared with the worker, which also sleeps on it after its
                // post-loop write.
                DiscInterval = tLineFaultDbParams.RediscoveryInterval;

                // The value -1 with automatic discovery on selects exclusion mode for code 0x100,
                // or for 0x200 when partial discovery is enabled. Any other code keeps the budget
                // at 0, which still allows the single pass that a do-while always makes.
                if ((tLineFaultDbParams.nNumAttemptsCritical == -1) && tLineFaultDbParams.bAutoDiscforInDiscFault)
                {
                    if (nErrorcode == 0x100)
                    {
                        bExcludeDisconnect = true;
                        bEnumSlaves = true;
                        try
                        {
                            // Any exception from the auto-closing box is swallowed, so the
                            // rediscovery runs whether or not the message appears; the thread then
                            // pauses 500 ms.
                            A2B.utility.AutoClosingMessageBox.Show("Excluding disconnect fault node(s) from the network and rediscovering", PACKAGE_PRODUCT, 4000);
                            System.Threading.Thread.Sleep(500);
                        }
                        catch
                        {
                        }
                    }
                    else if ((nErrorcode == 0x200) && bEnPartialDiscoveryUponFault == true)
                    {
                        bExcludeDisconnect = true;
                        bEnumSlaves = true;
                        try
                        {
                            A2B.utility.AutoClosingMessageBox.Show("Rediscovering the bus with the nodes capable of building the network", PACKAGE_PRODUCT, 4000);
                            System.Threading.Thread.Sleep(500);
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        nNumReTriesDisc = 0;
                    }
                }


                // Each pass clears node highlighting, resets the slave counts, downloads (passing
                // false when exclusion mode is on), spends one unit of budget, counts itself and
                // waits DiscInterval. The loop repeats while bReDownloadCriticalFault is true and
                // either budget remains or exclusion mode is on. In exclusion mode only that flag
                // or a closed frame ends it. For example, a budget of 3 with the flag staying true
                // gives three downloads.
                do
                {
                    // If the frame is closed before the first pass, no download runs and nStatus
                    // keeps its initial true, so the success branch below still runs.
                    if (bFrameClosed == true) break;
                    DeHighlightNodes(algorithmarrayCopy);

                    GraphUtility.UpdateSlavesConnectedToMaster(A2BGraphNodes, false);

                    nStatus = ad_a2b_graph_download(!(bExcludeDisconnect));
                    // The budget never drops below zero, which matters because exclusion mode can
                    // run passes after it reaches zero.
                    if (nNumReTriesDisc > 0)
                        nNumReTriesDisc--;
                    nDisDownCount++;

                    System.Threading.Thread.Sleep(DiscInterval);
                }

                while ((bReDownloadCriticalFault == true) && ((nNumReTriesDisc > 0) || (bExcludeDisconnect == true)));

                // Only the last pass's result counts. On success the slave counts are rebuilt from
                // the graph, and a new monitoring worker replaces the cancelled one.
                if (nStatus == true)
                {

                    //Set the Num of Slaves connected for a Master
                    GraphUtility.UpdateSlavesConnectedToMaster(A2BGraphNodes, true);
                    // Start the fault monitoring thread after a succesfull discovery and graph download
                    CreateNetworkFaultMonitoringThread();
                    bStatus = true;

                }
                else
                {
                    // Failure is reported once, for the last pass, and false is returned.
                    SigmaMessageBox.Show("Connection failure. Please check the physical setup and also Interrupt (INTB) connections.", PACKAGE_PRODUCT, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    bStatus = false;
                }

                // The success note appears only in exclusion mode after more than one pass; for
                // example, nDisDownCount 3 reports 2 re-discovery attempts.
                if (((nStatus == true) && (nDisDownCount > 1)) && (bExcludeDisconnect == true))
                {
                    try
                    {
                        A2B.utility.AutoClosingMessageBox.Show(("Success after " + (nDisDownCount - 1) + " re-discovery attempt(s)"), PACKAGE_PRODUCT, 4000);
                    }
                    catch { }
                }
            }
            catch
            {
                SigmaMessageBox.Show("Error in connecting to the A2B network, Please check the A2B network connections.", PACKAGE_PRODUCT, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Cleared on both the normal and the exception path, since the catch above swallows
            // every exception.
            bDownloadBusy = false;

            return bStatus;
        }
        /// <summary>
        /// Download with no critical fault retries.
        /// </summary>
        /// <returns></returns>
        public bool DownloadProgram()
        {
            // Same steps as DownloadProgram(uint) without exclusion mode or messages about it.
            // nNumReTriesDisc is forced to 1 below, so the loop makes exactly one pass unless the
            // frame is closed. False is returned when that download fails or an exception is
            // caught.
            bool bStatus = true;
            if (bDownloadBusy == true)
            {
                SigmaMessageBox.Show("Please wait.. Previous Download operation is running..", PACKAGE_PRODUCT, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            bDownloadBusy = true;

            try
            {

                // Stop the monitoring thread running.
                if (A2BNotifyBusEventsTh != null)
                    A2BNotifyBusEventsTh.CancelAsync();

                // Proceed with reload
                bool nStatus = true;

                bool bEnumSlaves = false;
                uint nNumReTriesDisc = (uint)(tLineFaultDbParams.nNumAttemptsCritical + 1);
                uint nDisDownCount = 0;
                DiscInterval = tLineFaultDbParams.RediscoveryInterval;

                // No retries, normal download
                {
                    bEnumSlaves = false;
                    nNumReTriesDisc = 1;
                }

                do
                {
                    if (bFrameClosed == true)
                        break;

                    DeHighlightNodes(algorithmarrayCopy);
                    // bEnumSlaves is false here, so the download always receives true; unlike the
                    // other overload, the slave counts are not reset before it.
                    nStatus = ad_a2b_graph_download(!(bEnumSlaves));
                    // Starting from 1, this reaches 0 after the first pass, which ends the loop.
                    nNumReTriesDisc--;
                    nDisDownCount++;

                    System.Threading.Thread.Sleep(DiscInterval);
                }

                while (((bReDownloadCriticalFault == true) && (nNumReTriesDisc > 0)) || (bEnumSlaves == true));

                if (nStatus == true)
                {
                    //Set the Num of Slaves connected for a Master
                    GraphUtility.UpdateSlavesConnectedToMaster(A2BGraphNodes, true);
                    // Start the fault monitoring thread after a succesfull discovery and graph download
                    CreateNetworkFaultMonitoringThread();
                    bStatus = true;

                }
                else
                {
                    SigmaMessageBox.Show("Connection failure. Please check the physical setup and also Interrupt (INTB) connections.", PACKAGE_PRODUCT, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    bStatus = false;
                }

            }
            catch
            {
                SigmaMessageBox.Show("Error in connecting to the A2B network, Please check the A2B network connections.", PACKAGE_PRODUCT, MessageBoxButtons.OK, MessageBoxIcon.Error);
                bStatus = false;
            }

            bDownloadBusy = false;

            return bStatus;
        }

        /// <summary>
        /// Splits on semicolons and commas, then chooses a branch by the number of entries and by
        /// where the first semicolon sits. With two entries, "a;b" puts the semicolon at index 1,
        /// past position 0, so the first-entry branch is reached; "a,b" has no semicolon, IndexOf
        /// gives -1 and the second-entry branch is reached.
        /// </summary>
        void getFileName(string sFullFileNames)
        {
            string[] sName = sFullFileNames.Split(new char[] { ';', ',' });

            if (sName.Length == 0)
            {
                // No Files Specified in the tag
                // Do Nothing
            }
            else if (sName.Length == 1)
            {
                // We know only one file has been sent
                // This can be Master Register File or Peripheral File.
                string name = sName[0];
            }
            else if (sName.Length == 2)
            {
                int indexMaster = 0;
                int indexSlave = sFullFileNames.IndexOf(';');

                // We know two files have been sent
                if (indexMaster < indexSlave)
                {
                    // We know the first file is for the Master Node
                    // the second file is for the Slave Node.
                    sName[0].Trim();
                }
                else
                {
                    // We know the second file is for the Master Node
                    // the first file is for the Slave Node.
                    sName[1].Trim();
                }
            }
            else if (sName.Length == 3)
            {
                int indexMaster = 0;
                int indexSlave = sFullFileNames.IndexOf(';');
                // The search for a second semicolon starts just after the first. "a;b;c" gives 1
                // and 3 and the first branch; "a,b,c" gives -1 for both, so neither comparison
                // holds and the last branch is reached.
                int indexMAP = sFullFileNames.IndexOf(';', indexSlave + 1);

                if (indexMaster < indexSlave)
                {
                    // We know the first file is for the Master Node
                    // the second file is for the Slave Node
                    // the third file is the Peripheral Map file.
                    sName[0].Trim();
                }
                else if (indexMaster < indexMAP)
                {
                    // We know the second file is for the Master Node
                    // the first file is for the Slave Node
                    // the third file is the Peripheral Map file.
                    sName[1].Trim();
                }
                else
                {
                    // We know the second file is for the Master Node
                    // the third file is for the Slave Node
                    // the first file is the Peripheral Map file.
                    sName[2].Trim();
                }
            }

        }
        /// <summary>
        /// Programs the peripheral named in the third entry of the target's programming file list,
        /// before the host. True is returned with nothing done when peripherals are excluded, there
        /// is no target, it has no connections, the list is null or empty, programming during
        /// discovery is off, or the third entry is blank.
        /// </summary>
        public bool BeforeHostPeripheralConfigXML(ArrayList A2BNetwrkNodes)
        {
            if (bExcludePeri == true)
                return true;

            // Parse and program peripherals before programing the Host
            bool bStatus = true;
            ADI_A2B_TARGET_PROPERTIES tTargetProperties = GraphUtility.getTargetPropertiesObj(A2BNetwrkNodes);

            if ((tTargetProperties != null) && tTargetProperties.sProgrammingFile != null &&
                            tTargetProperties.nConnectedToCount > 0 &&
                            tTargetProperties.sProgrammingFile != "" && tTargetProperties.bProgDuringDiscovery)
            {
                // For example, "m.xml;s.xml;p.xml" splits into three entries and p.xml is
                // programmed, while "m.xml;s.xml" has only two and nothing is programmed.
                char[] splitter = { ',', ';' };
                string[] sName = tTargetProperties.sProgrammingFile.Split(splitter);
                if (sName.Length > 2)
                {
                    // file name exists
                    // check for specific file, host 0, peripheral 1
                    string testName = sName[2].TrimEnd(' ');
                    // An entry made only of spaces trims to empty and is skipped; leading spaces
                    // are removed before the name is passed on.
                    if (testName != "")
                    {
                        bStatus = ProgramPeripheral(sName[2].TrimStart(' '), 0xff, tTargetProperties.sTPName, -1, RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C, RALDAREN_A2B_PERI_PRM_MODE.ATOMIC);
                    }
                }
            }

            return bStatus;
        }

        /// <summary>
        /// Same checks as the method above, but it uses the second entry and runs after the host is
        /// programmed, so the list needs at least two entries.
        /// </summary>
        public bool AfterHostPeripheralConfigXML(ArrayList A2BNetwrkNodes)
        {
            if (bExcludePeri == true)
                return true;

            // Parse and program peripherals after programing the Host
            bool bStatus = true;
            ADI_A2B_TARGET_PROPERTIES tTargetProperties = GraphUtility.getTargetPropertiesObj(A2BNetwrkNodes);

            if ((tTargetProperties != null) && tTargetProperties.nConnectedToCount > 0 &&
                            tTargetProperties.sProgrammingFile != "" && tTargetProperties.bProgDuringDiscovery)
            {
                char[] splitter = { ',', ';' };
                string[] sName = tTargetProperties.sProgrammingFile.Split(splitter);
                if (sName.Length > 1)
                {
                    // file name exists
                    // check for specific file, host 0, peripheral 1
                    string testName = sName[1].TrimEnd(' ');
                    if (testName != "")
                    {
                        bStatus = ProgramPeripheral(sName[1].TrimStart(' '), 0xff, tTargetProperties.sTPName, -1, RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C, RALDAREN_A2B_PERI_PRM_MODE.ATOMIC);
                    }
                }
            }

            return bStatus;
        }
        /// <summary>
        /// Uses the first entry of the target's list after network discovery. A leading separator,
        /// as in ";s.xml", leaves that entry empty, so nothing is programmed.
        /// </summary>
        private bool AfterNetworkDiscoveryConfig(ArrayList A2BNetwrkNodes)
        {
            if (bExcludePeri == true)
                return true;

            // Parse and program A2B Networks Nodes Masters and Slaves
            // Before programming the A2B Network
            bool bStatus = true;
            ADI_A2B_TARGET_PROPERTIES tTargetProperties = GraphUtility.getTargetPropertiesObj(A2BNetwrkNodes);

            if ((tTargetProperties != null) && tTargetProperties.nConnectedToCount > 0 &&
                            tTargetProperties.sProgrammingFile != "" && tTargetProperties.bProgDuringDiscovery)
            {
                char[] splitter = { ',', ';' };
                string[] sName = tTargetProperties.sProgrammingFile.Split(splitter);
                if (sName.Length > 0)
                {
                    // file name exists
                    // check for specific file, host 0, peripheral 1
                    string testName = sName[0].TrimEnd(' ');
                    if (testName != "")
                    {
                        bStatus = ProgramPeripheral(sName[0].TrimStart(' '), 0xff, tTargetProperties.sTPName, -1, RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C, RALDAREN_A2B_PERI_PRM_MODE.ATOMIC);
                    }
                }
            }

            return bStatus;
        }
        /// <summary>
        /// The node's own list drives these register steps: its third entry is written into the
        /// node's A2B registers after the node is discovered and before its peripherals. Unlike the
        /// target methods, bExcludePeri is not checked.
        /// </summary>
        private bool AfterNodeDiscoveryBeforePeriConfig(ADI_A2B_NODE nNode)
        {
            // Parse and program A2B Networks Nodes Masters and Slaves
            // Before programming the A2B Network
            bool bStatus = true;

            if (nNode != null && nNode.sProgrammingFile != "" && nNode.bProgDuringDiscovery)
            {
                char[] splitter = { ',', ';' };
                string[] sName = nNode.sProgrammingFile.Split(splitter);
                if (sName.Length > 2)
                {
                    // file name exists
                    // check for specific file, host 0, peripheral 1
                    string testName = sName[2].TrimEnd(' ');
                    if (testName != "")
                    {
                        bStatus = ProgramA2BRegistersFromFile(sName[2].TrimStart(' '), nNode);
                    }
                }
            }

            return bStatus;
        }
        /// <summary>
        /// Uses the second entry of the node's list, after the node's peripherals; a list such as
        /// "a.txt;b.txt" gives b.txt here and nothing to the third-entry step.
        /// </summary>
        private bool AfterNodeDiscoveryAfterPeriConfig(ADI_A2B_NODE nNode)
        {
            // Parse and program A2B Networks Nodes Masters and Slaves
            // Before programming the A2B Network
            bool bStatus = true;

            if (nNode != null && nNode.sProgrammingFile != "" && nNode.bProgDuringDiscovery)
            {
                char[] splitter = { ',', ';' };
                string[] sName = nNode.sProgrammingFile.Split(splitter);
                if (sName.Length > 1)
                {
                    // file name exists
                    // check for specific file, host 0, peripheral 1
                    string testName = sName[1].TrimEnd(' ');
                    if (testName != "")
                    {
                        bStatus = ProgramA2BRegistersFromFile(sName[1].TrimStart(' '), nNode);
                    }
                }
            }
            return bStatus;
        }
        /// <summary>
        /// Uses the first entry of the node's list once all nodes are discovered. Together, the
        /// three node methods use entries 2, 1 and 0 of the same list.
        /// </summary>
        private bool AfterAllNodeDiscovery(ADI_A2B_NODE nNode)
        {
            // Parse and program A2B Networks Nodes Masters and Slaves
            // Before programming the A2B Network
            bool bStatus = true;

            Package tPackage = new Package(this, this);
            string sMasterNodeName = getNodeNameFromID(nNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);

            if (nNode != null && nNode.sProgrammingFile != "" && nNode.bProgDuringDiscovery)
            {
                char[] splitter = { ',', ';' };
                string[] sName = nNode.sProgrammingFile.Split(splitter);
                if (sName.Length > 0)
                {
                    // file name exists
                    // check for specific file, host 0, peripheral 1
                    string testName = sName[0].TrimEnd(' ');
                    if (testName != "")
                    {
                        bStatus = ProgramA2BRegistersFromFile(sName[0].TrimStart(' '), nNode);
                    }
                }
            }

            return bStatus;
        }
    }
}
