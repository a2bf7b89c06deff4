/*
 * Supplies the managed callbacks (SPI read, memory, timer, control-port write, delay logging) that
 * the native A2B stack calls, and runs the download sequence around them. On first use,
 * Stack_PreDownload creates two timers, fills the a2b_StackPal and a2b_AppEcbPal delegate tables
 * with this class's methods, builds the BDD network from the node list and initializes the native
 * stack. Otherwise it only rebuilds, checks and pushes the BDD. Stack_PostDownload then reports
 * stack status and master identity and sets bAppTickEnabled, after which stackTick drives
 * a2b_AppTick on the UI thread while sysTick advances nCurrentTime. a2b_StopAppTick undoes the
 * ticking and stops the native stack.
 */
using Analog.BaseLib.IC;
using Analog.Logging;
using A2B.NodeProperties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace A2B
{
    public partial class AD2410 : BaseIC, IProgramableIC, Analog.SStudioScripting.IA2BScripted
    {
        #region SPI PAL Functions

        /// <summary>
        /// Reads nRead bytes from the device at the given 7-bit address and copies them into the
        /// native buffer rBuf, which must hold at least nRead bytes. Returns 0 on success and 1
        /// when Read returns null, in which case rBuf is left untouched.
        /// </summary>
        public uint pal_SpiRead(IntPtr hnd, UInt16 addr, UInt16 nRead, IntPtr rBuf)
        {
            uint errorcode = 0;

            {
                //slave address is at 7 bits format, need to convert to 8 bit format.
                Package package = new Package(this, this, null);
                package.deviceAddress = addr << 1;
                package.RegisterByteLength = 1;
                package.values = new byte[nRead];
                package.address = 0;

                package.parameterName = "Resuming Bus Transfers";
                // The read starts at register address 0 with a one-byte register width; for
                // example, addr 0x34 targets device address 0x68. A null result is treated as a
                // failed transfer.
                var result = Read(package);
                if (result != null)
                {
                    // Copies package.values.Length bytes, which equals nRead, and only after a
                    // successful read.
                    Marshal.Copy(package.values, 0, rBuf, package.values.Length);
                }
                else
                {
                    errorcode = 1;
                }
            }
            return errorcode;

        }
        /// <summary>
        /// Holds no SPI resources to release, so it just reports success with 0.
        /// </summary>
        public uint pal_SpiShutdown(A2B.NodeProperties.a2b_Ecb ecb)
        {
            return 0;
        }

        #endregion

        #region MemMgr PAL Functions

        public uint pal_MemMgrInitFunc(ref A2B.NodeProperties.a2b_Ecb ecb)
        {
            return 0; ;
        }
        /// <summary>
        /// Ignores both arguments and hands back the existing gHeapPtr as the heap handle.
        /// </summary>
        public uint pal_MemMgrOpenFunc(byte heapptr, UInt32 heapSize)
        {
            return gHeapPtr;
        }
        /// <summary>
        /// Each block comes from the unmanaged process heap through AllocHGlobal and must be
        /// released through pal_MemMgrFreeFunc. hnd is not used, and size is cast to int before
        /// allocation.
        /// </summary>
        public IntPtr pal_MemMgrMallocFunc(IntPtr hnd, UInt32 size)
        {
            IntPtr retptr;
            retptr = Marshal.AllocHGlobal((int)size);
            return retptr;
        }
        /// <summary>
        /// Releases a block obtained from pal_MemMgrMallocFunc; p must come from AllocHGlobal.
        /// </summary>
        public void pal_MemMgrFreeFunc(IntPtr hnd, IntPtr p)
        {
            Marshal.FreeHGlobal(p);
        }

        public uint pal_MemMgrCloseFunc(IntPtr hnd)
        {
            return 0;
        }
        public uint pal_MemMgrShutdown(A2B.NodeProperties.a2b_Ecb ecb)
        {
            return 0;
        }
        #endregion

        #region Timer PAL functions

        /// <summary>
        /// Records the current Stopwatch timestamp as time zero for pal_TimerGetSysTimeFunc, so it
        /// must run first for readings to start near 0. It always returns 0.
        /// </summary>
        public uint pal_TimerInitFunc(A2B.NodeProperties.a2b_Ecb ecb)
        {
            int ret = 0;
            InitTime = Stopwatch.GetTimestamp();

            return (uint)ret;
        }
        public uint pal_TimerGetSysTimeFunc()
        {
            uint ret;
            // Converts elapsed ticks to milliseconds and truncates the result. For example, with
            // Stopwatch.Frequency at 10,000,000 and 25,000,000 ticks elapsed, 2.5 s gives 2500.
            ret = (uint)((Stopwatch.GetTimestamp() - InitTime) * (1.0 / Stopwatch.Frequency) * 1000);
            return ret;
        }

        public uint pal_TimerShutdownFunc(A2B.NodeProperties.a2b_Ecb ecb)
        {
            return 0;
        }

        #endregion

        #region CP PAL functions

        /// <summary>
        /// Forwards a control-port register write from the stack. wBuf must hold at least three
        /// bytes: p[0] and p[1] form the register address, high byte first, and p[2] is the value.
        /// Returns 0 on success and 0xFF when either the slave pre-command or the register write
        /// fails.
        /// </summary>
        public uint pal_cpSpiWrite(IntPtr hnd, UInt16 addr, UInt16 nWrite, IntPtr wBuf)
        {
            bool t_result = false;
            string DeviceName;
            byte[] p = new byte[nWrite];
            Marshal.Copy(wBuf, p, 0, (int)nWrite);
            // Both names are computed once and then used for routing the write and for the log
            // entry.
            string MasterNodeName = getNodeNameFromID(0, A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            string SlaveNodeName = getNodeNameFromID((UInt16)CurrentSlaveNodeID, A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
            ushort nodeIndex = 0;
            Package package = new Package(this, this, null);
            uint regaddr = 0;
            uint regval = '\0';
            uint spiaddr = addr;
            string spiRegName;
            int nodeIdx;
            A2B.NodeProperties.ADI_A2B_NODE node;
            // bSlave selects which graph node is looked up: the node matching CurrentSlaveNodeID
            // for a slave, or the node at master index 0 otherwise.
            if (bSlave)
            {
                nodeIdx = A2B.NodeProperties.GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2B.NodeProperties.ADI_A2B_SharedObjects.A2BGraph, (UInt16)CurrentSlaveNodeID);
                node = (A2B.NodeProperties.ADI_A2B_NODE)A2B.NodeProperties.ADI_A2B_SharedObjects.A2BGraph[nodeIdx];
                DeviceName = SlaveNodeName;
            }
            else
            {
                nodeIdx = A2B.NodeProperties.GraphUtility.raldaren_a2b_getMasterNodeIndex(A2B.NodeProperties.ADI_A2B_SharedObjects.A2BGraph, nodeIndex);
                node = (A2B.NodeProperties.ADI_A2B_NODE)A2B.NodeProperties.ADI_A2B_SharedObjects.A2BGraph[nodeIdx];
                DeviceName = MasterNodeName;
            }


            //For CP the address will be 12 bit address and value will be 8 bit value. COnvert it into the format used by the CP read write.
            regaddr |= (uint)(p[0] << 8) | p[1];
            // For example, bytes 0x01, 0x23 and 0x5A give register address 0x0123 and value 0x5A.
            regval = p[2];
            spiaddr = regaddr;
            // The register name serves only as the package and log label.
            spiRegName = A2B.NodeProperties.RALDAREN_A2B_CPREG_NAME_ADDRESS.CPa2b_getRegName((int)spiaddr);
            // When the device name matches the master's, the write goes directly to the fixed CP
            // address, and (0 << 3) leaves the register address unchanged.
            if (DeviceName.Contains(getNodeNameFromID(0, A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)))
            {
                package.deviceAddress = 0x06; //set CP i2c address.
                package.RegisterByteLength = 3;
                package.address = (0 << 3) | spiaddr;
                package.values = new byte[1];
                package.values[0] = (byte)regval;
                package.parameterName = spiRegName;
            }
            else
            {
                // The slave path first sends addr, the caller's original address argument
                // truncated to a byte, to the slave through A2BWriteSPI. If that fails, the
                // register write is never attempted.
                t_result = A2BWriteSPI(A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, node.nID, 0, (byte)addr, "Write CP cmd: " + "write CP:" + SlaveNodeName + "write CP:", SlaveNodeName);
                if (t_result == false)
                {
                    return 0xFF;
                }

                package.deviceAddress = 0x00;
                package.RegisterByteLength = 3;
                package.address = regaddr;
                package.values = new byte[1];
                package.values[0] = (byte)regval;
                package.spiCmdWidth = 1;
                package.parameterName = spiRegName;
                package.spiCmd = 7;
                regval = package.values[0];
            }

            // Both paths end in the same Write call. The log entry is added whether or not the
            // write succeeded, while the return code reflects the result.
            t_result = (Write(package));
            package.parameterName = A2B.NodeProperties.RALDAREN_A2B_CPREG_NAME_ADDRESS.CPa2b_getRegName((int)package.address);
            DeviceName = bSlave ? SlaveNodeName : MasterNodeName;
            if (bLogCommand)
            {
                commandInfo.AddCommand("Write", package, 1, DeviceName, currentInterface);
            }

            if (t_result == false)
            {
                return 0xFF;
            }
            return 0;
        }
        #endregion

        #region Delay PAL functions
        /// <summary>
        /// Records a delay of Time in the command log and, for scenarios 1, 2, 4 and 5, follows it
        /// with a read of register 0x17 on the master. Nothing happens unless bLogCommand is set,
        /// and the return value is always 0.
        /// </summary>
        public uint pal_DelayLog(int Time, int nodeAdr, int scenario)
        {
            if (bLogCommand)
            {
                Package package = new Package(this, this, null);
                string Name = "";
                // Both branches take their device address from the master node at index 0 in
                // A2BGraphNodes: its master I2C address for nodeAdr -1, and its bus I2C address
                // for a slave ID.
                int nodeIndex = A2B.NodeProperties.GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes, 0);
                A2B.NodeProperties.ADI_A2B_NODE node = (A2B.NodeProperties.ADI_A2B_NODE)A2BGraphNodes[nodeIndex];

                if (nodeAdr == -1)
                {
                    Name = getNodeNameFromID(0, A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                    package.deviceAddress = node.oProperties.nMasterI2CAddress << 1;
                }
                else
                {
                    Name = getNodeNameFromID((UInt16)nodeAdr, A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
                    package.deviceAddress = node.oProperties.nBusI2CAddress << 1;
                }
                package.parameterName = "Delay: ";
                package.values = new byte[1];
                package.values[0] = (byte)Time;
                // Time is cast to a byte for the log, so values above 255 wrap; for example, 300
                // is recorded as 44.
                commandInfo.AddCommand("Delay", package, 1, Name, currentInterface);
                // Any other scenario value adds nothing after the delay entry.
                switch (scenario)
                {
                    case 1:
                    case 2:
                    case 4:
                    case 5:
                        {
                            Name = getNodeNameFromID(0, A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                            package.deviceAddress = node.oProperties.nMasterI2CAddress << 1;
                            package.RegisterByteLength = 1;
                            
                            // Receives the value from A2BReadSPI; it is not used afterwards.
                            byte ldata = 0;
                            /* 1. Manager: send dummy read to Ps */
                            if (currentInterface == "DiscUpstream")
                            {
                                package.address = 0x17;
                                package.parameterName = "CETA_Upstrm_ADDR28_21 (0x17):";
                                // For the DiscUpstream interface the read is only logged. For
                                // other interfaces it is actually issued through A2BReadSPI.
                                commandInfo.AddCommand("Read", package, 1, Name, currentInterface);
                            }
                            else
                            {
                                byte regAddr = 0x17;

                                // The read targets CurrentSlaveNodeID but passes the master node's
                                // type.
                                A2BReadSPI(node.eType, (UInt32)CurrentSlaveNodeID, regAddr, ref ldata, "CETA_Upstrm_ADDR28_21 (0x17):", Name, null);
                            }
                        }
                        break;

                }

            }
            return 0;
        }

        #endregion

        #region Stack events
        /// <summary>
        /// Prepares the native stack before a download. When bOneTimeInitFlag is set and
        /// nBusErrorCode is not 512, it builds timers, callback tables and the BDD and initializes
        /// the stack. Otherwise it only rebuilds the BDD, checks each node's CP configuration and
        /// pushes the update. Returns false if an exception occurs or a CP check fails.
        /// </summary>
        private bool Stack_PreDownload(ArrayList A2BNodes, ArrayList CPRegGraph)

        {
            bool bRetVal = true;
            uint mask = 0x77;
            UInt32 chkbit  = 0x33;//checking for discovery enable in control for mater and slave.
            int nIndex =1;
            A2B.NodeProperties.ADI_A2B_TARGET_PROPERTIES       t_tprop = null;
            // Populate BDD and stack framework
            if (bOneTimeInitFlag && nBusErrorCode != 512)
            {
                
                // The stack is stopped and the old timers disposed before new ones are created, so
                // a previous pair stops raising events before the new pair starts.
                InitLineFaultStatus();
                a2b_StopAppTick(ref A2BNodes);


                if (stackTick != null)
                    stackTick.Dispose();

                if (sysTick != null)
                    sysTick.Dispose();



                // sysTick is a System.Timers.Timer whose Elapsed event runs on a thread-pool
                // thread. stackTick is a WinForms timer whose Tick event runs on the UI thread, so
                // native a2b_AppTick calls stay on that thread.
                sysTick = new System.Timers.Timer();
                sysTick.Elapsed += new ElapsedEventHandler(sysOnTimedEvent);
                sysTick.Interval = SysTickInteval;
                sysTick.Enabled = true;

                stackTick = new System.Windows.Forms.Timer();
                stackTick.Tick += new EventHandler(OnTimedEvent);
                stackTick.Interval = (int)StackTickInteval;
                stackTick.Enabled = true;

                // Get various preferences from host

                for (int ssi = 0; ssi < A2BNodes.Count; ssi += 1)
                {
                    // Only the first target-properties entry is used. A2BNodes must contain one,
                    // because t_tprop is dereferenced below without a null check.
                    if (A2BNodes[ssi] is A2B.NodeProperties.ADI_A2B_TARGET_PROPERTIES)
                    {
                        t_tprop = (A2B.NodeProperties.ADI_A2B_TARGET_PROPERTIES)A2BNodes[ssi];
                        tLineFaultDbParams = t_tprop.oLineFaultDbSettings;
                        eDiscoveryMode = t_tprop.eDsvryMode;
                        AudioHostInit(ref t_tprop);
                        break;
                    }
                }

                    currentInterface = a2bInterface;

                pal = new A2B.NodeProperties.a2b_StackPal();
                ecb = new A2B.NodeProperties.a2b_Ecb();
                ecb.baseEcb.heapSize = 100;
                AppPal = new A2B.NodeProperties.a2b_AppEcbPal();

                // PAL memory mapped functions
                AppPal.periConfigDuringDisc = new A2B.NodeProperties.a2b_DuringDiscPeriConfigFunc(pal_PeriConfigDuringDisc);
                AppPal.periConfigPostDisc = new A2B.NodeProperties.a2b_PostDiscPeriConfigFunc(pal_PericonfigPostDisc);
                AppPal.PreCustomNodeConfig = new A2B.NodeProperties.a2b_CustomNodeConfigBeforePeriFunc(pal_PreCustomNodeconfig);
                AppPal.PostCutsomNodeConfig = new A2B.NodeProperties.a2b_CustomNodeConfigAfterPeriFunc(pal_PostCustomNodeconfig);
                
               
                //Stack Debug settings

                AppPal.bSeqChart = Convert.ToUInt32(t_tprop.oStackDebug.bSeqChart);
                // Flags become 0 or 1. bTrace selects Trace.log under FilePath; without it, a
                // non-empty FilePath selects TraceSetting.log, and otherwise there is no trace
                // file.
                AppPal.bTrace = Convert.ToUInt32(t_tprop.oStackDebug.bTrace);

                //Log file path settings
                if (t_tprop.oStackDebug.bTrace)
                    AppPal.FilePathTrace = t_tprop.oStackDebug.FilePath + "\\Trace.log";
                else if (t_tprop.oStackDebug.FilePath != null && t_tprop.oStackDebug.FilePath != "")
                    AppPal.FilePathTrace = t_tprop.oStackDebug.FilePath + "\\TraceSetting.log";
                else
                    AppPal.FilePathTrace = null;


                 

                // A non-empty FilePath also selects SeqChart.log as the sequence-chart file.
                if (t_tprop.oStackDebug.FilePath != null && t_tprop.oStackDebug.FilePath != "")
                    AppPal.FilePathSeq = t_tprop.oStackDebug.FilePath + "\\SeqChart.log";
                else
                    AppPal.FilePathTrace = null;



                StackSettings = t_tprop.oStackDebug;

                //TraceLevels and trace domains

                for (int TraceLevel = 0; TraceLevel < 8; TraceLevel++)
                {
                    // Trace levels 0–7 occupy bits 0–7 and domains 0–6 occupy bits 12–18, all ORed
                    // into nTraceConfig. For example, levels 0 and 2 plus domain 1 set 0x1 | 0x4 |
                    // 0x2000 = 0x2005.
                    AppPal.nTraceConfig |= Convert.ToUInt32(t_tprop.oStackDebug.TraceLevel[TraceLevel]) << TraceLevel;
                }
                for (int Domain = 0; Domain < 7; Domain++)
                {
                    AppPal.nTraceConfig |= Convert.ToUInt32(t_tprop.oStackDebug.TraceDomain[Domain]) << (Domain + 12);
                }

               


                // PAL function structure
                pal.memMgrInit = new A2B.NodeProperties.a2b_MemMgrInitFunc(pal_MemMgrInitFunc);
                // These delegates are held by pal, which is passed to the native stack. Keeping
                // them referenced stops the garbage collector from reclaiming callbacks the stack
                // may still invoke.
                pal.memMgrOpen = new A2B.NodeProperties.a2b_MemMgrOpenFunc(pal_MemMgrOpenFunc);
                pal.memMgrMalloc = new A2B.NodeProperties.a2b_MemMgrMallocFunc(pal_MemMgrMallocFunc);
                pal.memMgrFree = new A2B.NodeProperties.a2b_MemMgrFreeFunc(pal_MemMgrFreeFunc);
                pal.memMgrClose = new A2B.NodeProperties.a2b_MemMgrCloseFunc(pal_MemMgrCloseFunc);
                pal.memMgrShutdown = new A2B.NodeProperties.a2b_MemMgrShutdown(pal_MemMgrShutdown);

                pal.i2cInit = new A2B.NodeProperties.a2b_I2cInitFunc(pal_I2cInitFunc);
                pal.i2cOpen = new A2B.NodeProperties.a2b_I2cOpenFunc(pal_I2cOpenFunc);
                pal.i2cClose = new A2B.NodeProperties.a2b_I2cCloseFunc(pal_I2cCloseFunc);
                pal.i2cRead = new A2B.NodeProperties.a2b_I2cReadFunc(pal_i2cRead);
                pal.i2cWrite = new A2B.NodeProperties.a2b_I2cWriteFunc(pal_i2cWrite);
                pal.i2cWriteRead = new A2B.NodeProperties.a2b_I2cWriteReadFunc(pal_i2cWriteRead);
                pal.i2cShutdown = new A2B.NodeProperties.a2b_I2cShutdownFunc(pal_i2cShutdown);

                pal.timerGetSysTime = new A2B.NodeProperties.a2b_TimerGetSysTimeFunc(pal_TimerGetSysTimeFunc);
                pal.timerInit = new A2B.NodeProperties.a2b_TimerInitFunc(pal_TimerInitFunc);
                pal.timerShutdown = new A2B.NodeProperties.a2b_TimerShutdownFunc(pal_TimerShutdownFunc);
                
                // The flag is cleared before the native calls, so a later call takes the
                // rebuild-only branch even if initialization below throws.
                bOneTimeInitFlag = false;

                // Slave-targeted callbacks such as pal_cpSpiWrite and pal_DelayLog read
                // CurrentSlaveNodeID, so they start at slave ID 0.
                CurrentSlaveNodeID = 0;

                try
                {
                    bdd_Graph = new A2B.NodeProperties.bdd_t_Network();
                    byte[] tmpBuf = new byte[9350];
                    GraphUtility.PopulateBDD(ref bdd_Graph, A2BNodes, a2bInterface, useAllReg);
                    if(CPRegGraph!=null)
                    {
                        PopulateCPGraph(ref tmpBuf, CPRegGraph);
                    }
                    // Order matters here: the stack is initialized with the callback tables and
                    // the new BDD, then the BDD is pushed, then overrides from
                    // GetOverridesForStack are applied.
                    UnsafeNativeA2BStackMethods.a2b_stack_init(pal, ecb, bdd_Graph, AppPal);
                    UnsafeNativeA2BStackMethods.a2b_update_bdd(bdd_Graph);
                    //Code gen overrides hook.
                    UnsafeNativeA2BStackMethods.a2bApp_ApplyOverride(GetOverridesForStack(A2BNodes));


                }
                catch (Exception e)
                {

                    // Exceptions are only written to debug output; the caller sees false.
                    Debug.Write(e);
                    bRetVal = false;
                }
            }
            else
            {
                try
                {
                    A2B.NodeProperties.bdd_t_Network pre_bdd_Graph = new A2B.NodeProperties.bdd_t_Network();
                    byte[] tmpBuf2 = new byte[9350];
                    // The rebuild passes 0 in place of useAllReg.
                    GraphUtility.PopulateBDD(ref pre_bdd_Graph, A2BNodes, a2bInterface, (Byte)0);
                    if(CPRegGraph!=null)
                    {
                        PopulateCPGraph(ref tmpBuf2, CPRegGraph);
                        // For each BDD node the CP model index nIndex starts at 1 and advances by
                        // two. Node 0 is checked against CPRegGraph[1], node 1 against
                        // CPRegGraph[3], and so on, so CPRegGraph needs that many entries.
                        for (int nIndex1 = 0; nIndex1 < pre_bdd_Graph.nodes_count; nIndex1++)
                        {
                            //enabled discovery in slave (P0,P1,P2,...)
                            if ((((CPRegModel)CPRegGraph[nIndex]).RegDB[0].aRegisters[0][0x12].nRegVal & chkbit) == chkbit)
                            {
                                //check if I2S enable is enabled in slave. if not raise error.
                                if ((pre_bdd_Graph.nodes[nIndex1].i2cI2sRegs.i2scfg & mask) != mask)
                                {
                                    // When all chkbit bits (0x33) are set in CP register 0x12,
                                    // every mask bit (0x77) must be set in the node's i2scfg. For
                                    // example, i2scfg 0x73 gives 0x73 & 0x77 = 0x73, which fails.
                                    // The first failing node aborts before the BDD is pushed.
                                    SigmaMessageBox.Show("CETA_Upstrm_ADDR28_21: " + nIndex1, "PreDownload Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return false;
                                }

                            }

                            nIndex += 2;
                                
                        }
                    }
                    // Pushes the rebuilt BDD to the already initialized stack without
                    // re-initializing it.
                    UnsafeNativeA2BStackMethods.a2b_update_bdd(pre_bdd_Graph);
                }
                catch (Exception e)
                {
                    Debug.Write(e);
                    bRetVal = false;
                }

            }
            return bRetVal;
        }

        /// <summary>
        /// Finishes a download by configuring host peripherals and finding the master node. When
        /// commands are not being logged, it also checks communication and stack status, reports to
        /// the document output and enables app ticking. Returns false on communication failure,
        /// non-zero stack status or an exception, and true when bLogCommand is set.
        /// </summary>
        private bool Stack_PostDownload(ArrayList A2BNodes)
        {
            // Get various preferences from host

            A2B.NodeProperties.ADI_A2B_TARGET_PROPERTIES t_tprop = null;
            for (int ssi = 0; ssi < A2BNodes.Count; ssi += 1)
            {
                if (A2BNodes[ssi] is A2B.NodeProperties.ADI_A2B_TARGET_PROPERTIES)
                {
                    t_tprop = (A2B.NodeProperties.ADI_A2B_TARGET_PROPERTIES)A2BNodes[ssi]; ;
                    PostDiscoveryHostConfig(ref t_tprop);
                    break;
                }
            }
            A2B.NodeProperties.ADI_A2B_NODE t_Node = null;
            // t_Node ends as the first master node. If there is none, it holds the last
            // ADI_A2B_NODE seen, or null.
            for (int ssi = 0; ssi < A2BNodes.Count; ssi += 1)
            {
                if (A2BNodes[ssi] is A2B.NodeProperties.ADI_A2B_NODE)
                {
                    t_Node = (A2B.NodeProperties.ADI_A2B_NODE)A2BNodes[ssi]; ;

                    if (t_Node.eType == NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                        break;
                }
            }
            if (!bLogCommand)
            {
                try
                {
                    int shret;
                    #region Print certfication to the console on success 
                    // Status is read first, but a failed communication init takes precedence over
                    // it.
                    shret = UnsafeNativeA2BStackMethods.a2b_stack_Status();
                    if (oDirectCh.DoCommunicationInit() == false)
                    {
                        // The message is chosen by comparing the interface string with the SPI
                        // name.
                        string sCommError = a2bInterface != RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI.ToString() ? "Unable to communicate via I2C" : "Unable to communicate via SPI";
                        SigmaMessageBox.Show(sCommError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        _doc.OutputError("Compiler Error");
                        compileroutput = new List<string>();
                        compileroutput.Add(sCommError);
                        _doc.SendCompilerOutputText(compileroutput);
                        return false;
                    }
                    else if (shret == 0)
                    {
                        _doc.OutputOK();
                        compileroutput = new List<string>();
                        compileroutput.Add("Bus discovered with no error");
                        string sinfo = "";
                        // Authentication runs only when status is 0. sInfo is set only by a
                        // product mismatch; vendor and version mismatches report through their own
                        // message boxes.
                        if (!CheckMasterNodeAuthentication(ref t_Node, ref sinfo))
                        {
                            compileroutput.Add(sinfo);
                        }
                        _doc.SendCompilerOutputText(compileroutput);
                    }
                    else
                    {
                        _doc.OutputError("Compiler Error");
                        compileroutput = new List<string>();
                        compileroutput.Add("Stack failure error");
                        _doc.SendCompilerOutputText(compileroutput);
                        return false;
                    }
                    #endregion
                }
                catch
                {
                    // Any exception above ends up here, including one from the document output.
                    // The nested try ignores a second failure while reporting this one.
                    SigmaMessageBox.Show("Stack Calculation failed", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _doc.OutputError("Compiler Error");
                    compileroutput = new List<string>();
                    compileroutput.Add("Stack Calculation failed");
                    try
                    {
                        _doc.SendCompilerOutputText(compileroutput);
                    }
                    catch { }
                    return false;
                }
                #region AppTick 
                try
                {
                    // Errors from refreshing the properties cell are ignored.
                    _tpCell.RefreshProps();
                }
                catch { }
                // Once this is set, OnTimedEvent starts calling a2b_AppTick on its next tick.
                bAppTickEnabled = true;
                #endregion
            }
            return true;
        }

        /// <summary>
        /// Programs each connected host peripheral that has a programming file set and
        /// bProgDuringDiscovery true. Nothing is done when bExcludePeri is set.
        /// </summary>
        private void PostDiscoveryHostConfig(ref A2B.NodeProperties.ADI_A2B_TARGET_PROPERTIES tprop)
		{
            if (bExcludePeri)
                return;

            if (tprop != null)
            {
                for (int ihst = 0; ihst < tprop.nConnectedToCount; ihst++)
                {
                    if (tprop.nConnectedTo[ihst].sProgrammingFile != "" && tprop.nConnectedTo[ihst].bProgDuringDiscovery)
                    {
                        char[] delimiterChars = {',',';'};
                        string[] fileName;
                        // Splits on ',' and ';' and drops empty parts; for example,
                        // "init.xml;post.xml" yields init.xml and post.xml.
                        fileName = tprop.nConnectedTo[ihst].sProgrammingFile.Split(delimiterChars,StringSplitOptions.RemoveEmptyEntries); 

                        // With cfgAfterBusSetup false the second file is programmed, so a
                        // single-entry list programs nothing. Otherwise the first file is
                        // programmed.
                        if (tprop.nConnectedTo[ihst].cfgAfterBusSetup == false)
                        {
                            if (fileName.Length > 1)
                                ProgramPeripheral(fileName[1], tprop.nConnectedTo[ihst].nI2CAddress, tprop.nConnectedTo[ihst].sDeviceName, -1, RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C, RALDAREN_A2B_PERI_PRM_MODE.ATOMIC, 0);

                        }
                        else
                            ProgramPeripheral(fileName[0], tprop.nConnectedTo[ihst].nI2CAddress, tprop.nConnectedTo[ihst].sDeviceName, -1, RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C, RALDAREN_A2B_PERI_PRM_MODE.ATOMIC, 0);
                    }
                }
            }
        }


        /// <summary>
        /// Reads registers 2, 3 and 4 from the master and compares them with the node's expected
        /// vendor, product and version. Comparisons are skipped when bLogCommand or
        /// bIgnoreNodeAuthentication is set. Returns false on a mismatch, or when slaveWritePrep
        /// sets retVal false.
        /// </summary>
        private bool CheckMasterNodeAuthentication(ref A2B.NodeProperties.ADI_A2B_NODE pNode, ref string sInfo)
        {
            byte vendor = 0;
            byte product = 0;
            byte version = 0;
            bool retVal = true;
            UInt32 didx;
            string DeviceName;
            bool tmpsuccess;
            Package package = new Package(this, this, null);

            DeviceName = getNodeNameFromID(pNode.nID, A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);

            //select apropriate i2c address to access node registers.
            didx = slaveWritePrep(pNode, ref retVal);

            // Each read overwrites tmpsuccess, so the check below reflects only the register-4
            // read.
            tmpsuccess = A2BRead(pNode, didx, 2, ref vendor);
            tmpsuccess = A2BRead(pNode, didx, 3, ref product);
            tmpsuccess = A2BRead(pNode, didx, 4, ref version);

            if (!bLogCommand)
            {
                #region Authentication
                if (tmpsuccess == false)
                {
                    SigmaMessageBox.Show("Unable to read CustomID CSR", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                if (pNode.bIgnoreNodeAuthentication != true)
                {
                    // The expected values are trimmed to their low byte in place on pNode before
                    // comparison with the byte read; for example, 0x1234 becomes 0x34.
                    pNode.oProperties.nIDRegister.nREG_A2B_VENDOR &= 0x00FF;
                    byte vend = (byte)pNode.oProperties.nIDRegister.nREG_A2B_VENDOR;
                    pNode.oProperties.nIDRegister.nREG_A2B_PRODUCT &= 0x00FF;
                    byte prod = (byte)pNode.oProperties.nIDRegister.nREG_A2B_PRODUCT;
                    pNode.oProperties.nIDRegister.nREG_A2B_VERSION &= 0x00FF;
                    byte ver = (byte)pNode.oProperties.nIDRegister.nREG_A2B_VERSION;

                    // The else-if chain checks vendor, then product, then version, so only the
                    // first mismatch is shown.
                    if (vendor != vend)
                    {
                        SigmaMessageBox.Show("Expected Vendor to be: " + vend.ToString("X") + "Did not match the value read from hardware: " + vendor.ToString("X"), "Bus Discovered with Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        retVal = false;
                    }
                    else if (product != prod)
                    {
                        sInfo = "Expected Product to be: " + prod.ToString("X") + "Did not match the value read from hardware: " + product.ToString("X");
                        // A product read of 0x29 extends the message text.
                        if (product == 0x29)
                            sInfo += "(or 0x29). " + prod.ToString("X");
                        SigmaMessageBox.Show(sInfo, "Bus Discovered with Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        retVal = false;
                    }
                    else if (version != ver)
                    {
                        SigmaMessageBox.Show("Expected version to be: " + ver.ToString("X") + " Did not match the value read from hardware: " + version.ToString("X"), "Bus Discovered with Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        retVal = false;
                    }
                }
                #endregion
            }
            return retVal;
        }
        #endregion

        #region Host Event handlers
        /// <summary>
        /// Runs on the UI thread for each stackTick. Outside the PC_UNIFIED and MESSAGE_FORMAT
        /// configuration, it disables stackTick on its first tick.
        /// </summary>
        private void OnTimedEvent(Object myObject, EventArgs myEventArgs)
        {
            if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED && (eReqActMethod == A2B.NodeProperties.RALDAREN_A2B_REQ_PROCESS_METHOD.MESSAGE_FORMAT))
            {
                try
                {
                    if (bAppTickEnabled)
                    {
                        try
                        {
                            // A throw from the native tick disables further ticks and shows one
                            // message.
                            UnsafeNativeA2BStackMethods.a2b_AppTick();
                        }
                        catch
                        {
                            bAppTickEnabled = false;
                            SigmaMessageBox.Show("Stack AppTick failed", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        bCaptureDisplayCount++;
                        // The counter cycles through 0 to 99.
                        if (bCaptureDisplayCount == 100)
                        {
                            bCaptureDisplayCount = 0;
                        }
                    }
                    // When PostDiscLineDiag returns true, both timers are disabled, which ends app
                    // ticking.
                    if (bAppTickEnabled && PostDiscLineDiag())
                    {
                        stackTick.Enabled = false;
                        sysTick.Enabled = false;
                        stackTick.Stop();
                    }
                }
                catch (Exception e)
                {
                    // Other exceptions are reported only through Debug.Fail, which is compiled
                    // into debug builds only.
                    Debug.Fail("AppTick Error inside timer tick event" + e.ToString());
                }
            }
            else
                stackTick.Enabled = false;
        }

        /// <summary>
        /// Runs on a thread-pool thread every SysTickInteval and advances nCurrentTime by that
        /// interval; a2b_StopAppTick resets it to 0.
        /// </summary>
        private void sysOnTimedEvent(Object source, ElapsedEventArgs e)
        {
            nCurrentTime += SysTickInteval;
        }

        /// <summary>
        /// Worker loop that polls nBusErrorCode once per second while line-fault diagnostics are
        /// enabled. Code 0x100 ends the worker, and its completion handler stops the stack and
        /// disposes the tick timer on the timer's own thread; code 0x200 ends the loop and leaves
        /// the tick running.
        /// </summary>
        private void AckBusEvents(object sender, DoWorkEventArgs e)
        {
            // Both flags are re-read on each pass, so clearing either one ends the worker.
            while (tLineFaultDbParams.bEnableLineFaultDiag && tLineFaultDbParams.bEnablePostDiscFaultDiag)
            {
                if (A2BNotifyBusEventsTh.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                if (nBusErrorCode == 0x100)
                {
                    return;

                }
                else if (nBusErrorCode == 0x200)
                    break;
                // With a one-second poll, cancellation and code changes can take up to a second to
                // be noticed.
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Does nothing unless stackTick is non-null. It then clears bFrstTimeDisc on the first
        /// target-properties entry, disables both timers, resets bCaptureDisplayCount and
        /// nCurrentTime, and stops the native stack. Exceptions are written to debug output and
        /// swallowed.
        /// </summary>
        private void a2b_StopAppTick(ref ArrayList A2BNodes)
        {
            try
            {
                if (stackTick != null)
                {
                    for (int ssi = 0; ssi < A2BNodes.Count; ssi += 1)
                    {
                        if (A2BNodes[ssi] is A2B.NodeProperties.ADI_A2B_TARGET_PROPERTIES)
                        {
                            ((A2B.NodeProperties.ADI_A2B_TARGET_PROPERTIES)A2BNodes[ssi]).bFrstTimeDisc = false;
                            break;
                        }
                    }
                    bAppTickEnabled = false;
                    stackTick.Enabled = false;
                    sysTick.Enabled = false;
                    bCaptureDisplayCount = 0;
                    // bAppTickEnabled and stackTick are cleared before this call, so later ticks
                    // do not call a2b_AppTick on the stopped stack.
                    UnsafeNativeA2BStackMethods.a2bapp_StopStack();
                    nCurrentTime = 0;

                }
            }
            catch (Exception ex)
            {
                Debug.Write(ex);
            }
        }

        #endregion
    }
}
