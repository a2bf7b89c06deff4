/*
 * Defines a schematic IC part that turns the design's algorithm nodes into graph node lists,
 * validates them and reports the outcome to the design document. It also picks and starts a PC
 * communication channel and saves its interface choice and bandwidth parameters with the design.
 * Compile and GenerateSchematicCfile run much the same sequence. First PopulateA2BGraphInfo fills
 * A2BGraphNodes, then routing, node-list, visible-property and response-cycle updates run, and
 * then slave links and validation are refreshed. Other code sees this state through the static
 * members of ADI_A2B_SharedObjects and the static algorithmarrayCopy, which
 * updateCurrentSchematicObjects and the constructors write.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.ComponentModel;
using Analog.BaseLib;
using Analog.BaseLib.Channel;
using Analog.BaseLib.IC;
using Analog.BaseLib.Pin;
using Analog.Logging;
using Analog.SStudioScripting;
using A2B.NodeProperties;
using A2B.calc;


namespace A2B
{
    [Serializable()]
    [ToolboxBitmap(typeof(AD2410), "Icons.A2B.ico")]
    [PartNumber("AD2410")]
    [ICSupport(KnownColor.Bisque, typeof(ADICtrls.IA2BDevice), 32, 32)]
    [System.ComponentModel.Description("AD24xx")]
    [Category("IC")]
    public partial class AD2410: BaseIC, IProgramableIC, IA2BScripted
    {
        /// <summary>
        /// Graph nodes built from the schematic by PopulateA2BGraphInfo; they are published to
        /// ADI_A2B_SharedObjects.A2BGraph by updateCurrentSchematicObjects.
        /// </summary>
        public ArrayList A2BGraphNodes;
            /// <summary>
            /// Replaced with a new empty list at the start of every Compile and
            /// GenerateSchematicCfile call, so entries never carry over between runs.
            /// </summary>
            public ArrayList A2BCPRegGraphNodes;
            /// <summary>
            /// Static, so it is shared by every instance and holds whatever array the most recent
            /// Compile or GenerateSchematicCfile call received, from any part.
            /// </summary>
            public static ArrayList algorithmarrayCopy;
            RALDAREN_A2B_TARGET_PROCESSOR_ID nProcID;
            /// <summary>
            /// Setting the processor also picks how requests are processed. PC_LEGACY uses direct
            /// action, and every other processor uses message format.
            /// </summary>
            public RALDAREN_A2B_TARGET_PROCESSOR_ID nProcessorID
            {
                get { return this.nProcID; }
                set
                {
                    this.nProcID = value;
                    if (nProcID == RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_LEGACY)
                    {
                        this.eReqActMethod = RALDAREN_A2B_REQ_PROCESS_METHOD.DIRECT_ACTION;
                    }
                    else
                    {
                        this.eReqActMethod = RALDAREN_A2B_REQ_PROCESS_METHOD.MESSAGE_FORMAT;
                    }
                }
            }
            public bool bAutoSlotCalc
            {
                // Reads the setting from the shared stream settings rather than from this
                // instance; it reports false until updateCurrentSchematicObjects or other code has
                // published stream settings.
                get
                {
                    if (ADI_A2B_SharedObjects.StreamSettings == null)
                    {
                        return false;
                    }

                    return ADI_A2B_SharedObjects.StreamSettings.bAutoSlotCalc;
                }
                set
                {
                }
            }
            RALDAREN_A2B_DISCOVERY_MODE eDiscoveryMode;
            public ADI_A2B_LINE_FAULT_SETTINGS tLineFaultDbParams;
            /// <summary>
            /// One diagnostic result slot per entry; both constructors allocate four and fill every
            /// slot, so indexing 0 to 3 never meets a null.
            /// </summary>
            ADI_A2B_LINE_DIAG_RES[] oLineFaultRes;
            ADI_A2B_LINE_DIAG_STATUS oLineFaultStat;
            RALDAREN_A2B_REQ_PROCESS_METHOD eReqActMethod;

            ushort gDiscTimeOut;
            int DiscInterval;
            private List<string> compileroutput;

            private a2b_tp_cell _tpCell;
            a2b_target_interface usb;
            a2b_pc_interface oDirectCh;
            public RALDAREN_A2B_PC_A2B_COMM_INTERFACE nCommInterface;
            public string sProjectName;
            public BwParams BwCalcParameters;

            /// <summary>
            /// Static and volatile, so a single flag is seen by all instances and across threads.
            /// </summary>
            public static volatile bool bLineFaultThreadInProgress;
            BackgroundWorker A2BNotifyBusEventsTh;
            uint nBusErrorCode;
            bool bReDownloadCriticalFault;
            bool bEnPartialDiscoveryUponFault;
            uint nA2BMasterI2CAddress;
            uint nA2BBusI2CAddress;
            Communications.ROMGenerate.ROMInfo commandInfo;
            public bool bLogCommand;
            public bool bExcludePeri;
            bool bDownloadBusy;
            bool bFrameClosed;
            int _parametermemoryused;
            /// <summary>
            /// Static, so the flag is shared by all parts in the process rather than kept per part.
            /// </summary>
            static bool USBiSpiWarningShown;
            string _a2binterface;
            string _currentInterface;
            RALDAREN_A2B_IC_TYPE _currentICType;
            public System.Windows.Forms.Timer stackTick;
            public System.Timers.Timer sysTick;
            a2b_StackPal pal;
            a2b_Ecb ecb;
            a2b_AppEcbPal AppPal;
            ADI_A2B_STACK_DEBUG_SETTINGS StackSettings;
            bdd_t_Network bdd_Graph;
            byte useAllReg;
            uint nCurrentTime;
            long InitTime;
            bool bAppTickEnabled;
            int bCaptureDisplayCount;
            /// <summary>
            /// Starts true for every new instance and is not reset by either constructor.
            /// </summary>
            bool bOneTimeInitFlag = true;
            public readonly uint TickInteval = 25;
            public readonly uint StackTickInteval = 25;
            public readonly uint SysTickInteval = 25;
            public readonly uint PostDiscAppTickInterval = 25;
            public readonly uint LineDiagTickInterval = 25;
            public int CurrentSlaveNodeID;
            public int ReadyforDiscovery;
            public int ReadyForMasterRunningInt;
            public int MMRpage;
            public int regAddr;
            string a2bOperation;
            bool bSlave;
            static uint gHeapPtr;
            int A2BRegAddrWidth = 1;

            public AD2410()
		    {
                // Fresh diagnostic state is built before anything else, so the fault fields below
                // start from known values.
                tLineFaultDbParams = new ADI_A2B_LINE_FAULT_SETTINGS();
                oLineFaultRes = new ADI_A2B_LINE_DIAG_RES[4];
                oLineFaultStat = new ADI_A2B_LINE_DIAG_STATUS(true);
                gDiscTimeOut = 50;
                DiscInterval = 100;
                sProjectName = "";
                // New parts start with the Aardvark interface name for both the configured and the
                // current interface.
                _a2binterface = A2BInterfaceAardvark;
                _currentInterface = A2BInterfaceAardvark;
            A2BGraphNodes = new ArrayList();
            A2BCPRegGraphNodes = new ArrayList();
            // The PC interface object gets a reference to this part while the constructor is still
            // running; OnDriverInit later replaces it.
            oDirectCh = new a2b_pc_interface(this);

			    this.commandInfo = new Communications.ROMGenerate.ROMInfo();
                this.commandInfo.ModeType = "Burst";
                for (byte i = 0; i < 4; i++)
                {
                    oLineFaultRes[i] = new ADI_A2B_LINE_DIAG_RES(true);
                }

                // Clears fault tracking so no current or previous fault is reported and the
                // faulting node type defaults to the master.
                oLineFaultStat.bCurrentFaultFound = 0;
                oLineFaultStat.bPreviousFaultFound = 0;
                oLineFaultStat.bCurrentFaultNonLoc = 0;
                oLineFaultStat.bCurrentFaultNodeType = RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER;
                oLineFaultStat.nCurrentFaultCode = 0;

                // Assigns a shared static, so constructing any new part resets the value for every
                // part; the deserialization constructor does not touch it.
                ADI_A2B_SharedObjects.nUIDVal = 0x7001;
                BwCalcParameters = new BwParams();
        }

		/// <summary>
		/// Restores a saved part with the same defaults as the other constructor, then overlays the
		/// two values written by GetObjectData.
		/// </summary>
		public AD2410(SerializationInfo info, StreamingContext context):base(info, context)
	    {
            tLineFaultDbParams = new ADI_A2B_LINE_FAULT_SETTINGS();
            oLineFaultRes = new ADI_A2B_LINE_DIAG_RES[4];
            oLineFaultStat = new ADI_A2B_LINE_DIAG_STATUS(true);
            gDiscTimeOut = 50;
            DiscInterval = 100;
            sProjectName = "";
            _a2binterface = A2BInterfaceAardvark;
            _currentInterface = A2BInterfaceAardvark;
            A2BGraphNodes = new ArrayList();
            A2BCPRegGraphNodes = new ArrayList();
            oDirectCh = new a2b_pc_interface(this);

            this.commandInfo = new Communications.ROMGenerate.ROMInfo();
            this.commandInfo.ModeType = "Burst";
            for (byte i = 0; i < 4; i++)
            {
                oLineFaultRes[i] = new ADI_A2B_LINE_DIAG_RES(true);
            }

            oLineFaultStat.bCurrentFaultFound = 0;
            oLineFaultStat.bPreviousFaultFound = 0;
            oLineFaultStat.bCurrentFaultNonLoc = 0;
            oLineFaultStat.bCurrentFaultNodeType = RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER;
            oLineFaultStat.nCurrentFaultCode = 0;
            // If the stored interface value is missing or cannot be read, USBi is used, so older
            // saved designs without this entry still load.
            try
            {
                nCommInterface = (RALDAREN_A2B_PC_A2B_COMM_INTERFACE)info.GetUInt16("ADI_A2B_COMM_INTERFACE");
            }
            catch
            {
                nCommInterface = RALDAREN_A2B_PC_A2B_COMM_INTERFACE.USBi;
            }

            // A missing or unreadable entry gets default bandwidth parameters instead of a failed
            // load.
            try
            {
                BwCalcParameters = (BwParams)info.GetValue("BwCalcParams", typeof(A2B.NodeProperties.BwParams));
            }
            catch
            {
                BwCalcParameters = new A2B.NodeProperties.BwParams();
            }
        }

            /// <summary>
            /// Publishes this part's graph lists and tp cell data into the shared static holders.
            /// </summary>
            public void updateCurrentSchematicObjects()
            {
                if (A2BGraphNodes != null)
                {
                    ADI_A2B_SharedObjects.A2BGraph = A2BGraphNodes;
                    ADI_A2B_SharedObjects.CPRegGraph = A2BCPRegGraphNodes;
                }

                // Each list is copied only when it is non-null, so a null list keeps the
                // previously published shared value rather than clearing it.
                if (_tpCell != null)
                {

                    if(_tpCell.aStreamList!=null)
                    {
                        ADI_A2B_SharedObjects.StreamInfo = _tpCell.aStreamList;
                    }

                    if (_tpCell.aStreamSettings != null)
                    {
                        ADI_A2B_SharedObjects.StreamSettings = _tpCell.aStreamSettings;
                    }
                    
                    if(_tpCell.tunnelList!=null)
                    {
                        ADI_A2B_SharedObjects.tunnelList = _tpCell.tunnelList;
                    }
            }
            }

            public override bool DownLoad()
            {
                // Downloading is refused for the generic USB and plain Aardvark channels; every
                // other channel goes through the IProgramableIC download path.
                if (this.Channel is ADICtrls.USBGenInterface || this.Channel is AArdvark.AArdvarkUSB)
                {
                    SigmaMessageBox.Show("Can not Load Programs. PC COMM Interface Not Selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return ((IProgramableIC)this).DownloadProgram();
            }

        #region Graph And Schematic File Generation

            public override void GenerateSchematicCfile(ArrayList AlgNodes)
            {

            // Cleared and rebuilt each time, so references to the old CP register list held
            // elsewhere go stale.
            algorithmarrayCopy = AlgNodes;
            A2BCPRegGraphNodes = new ArrayList();
                // The populate result decides, at the end of this method, whether the app tick is
                // stopped and the nodes de-highlighted.
                bool bAppPresent = PopulateA2BGraphInfo(AlgNodes, this.A2BGraphNodes);
                SetRoutingTableProperty();
                // The added or removed node list is gathered only when slave-to-slave
                // communication is off in the routing table properties set just above.
                if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.bSlaveToSlaveComm == false)
                {
                    GetAddedorRemovedNodesList();
                }

                UpdateVisilbeCellProperties(AlgNodes);
                ApplyRespCycleToAllNode();
                GraphUtility.UpdateSlavesConnectedToMaster(A2BGraphNodes, false);
                utility.schematicValidation.dispValidationReport(Document.Name, false);
                if (bAppPresent)
                {
                    a2b_StopAppTick(ref this.A2BGraphNodes);
                    DeHighlightNodes(AlgNodes);
                }
            }
            #endregion

        #region Abstract Members
        protected override void DefinePins(int pinCount)
		    {
			    base.DefinePins(pinCount);
			    (pinarr[0] as BaseHWPin).Visible=true;
		    }
            /// <summary>
            /// Maps the attached channel type to a comm interface, but only the USBA2BInterface and
            /// A2BAardvarkInterface channels go on to set up communication.
            /// </summary>
            public override void OnDriverInit()
            {
                // A2B PC Communication setup. Check Channel type to get the interface. 
                if (_channel is USBA2BInterface)
                {
                    nCommInterface = RALDAREN_A2B_PC_A2B_COMM_INTERFACE.USBi;
                }
                else if (_channel is A2BAardvarkInterface)
                {
                    nCommInterface = RALDAREN_A2B_PC_A2B_COMM_INTERFACE.AARDVARK;
                }
                else if (_channel is ADICtrls.USBGenInterface)
                {
                    // These two channel types still get an interface value, but the check below
                    // sends them to the error message rather than to communication setup.
                    nCommInterface = RALDAREN_A2B_PC_A2B_COMM_INTERFACE.USBi;
                }
                else if(_channel is AArdvark.AArdvarkUSB)
                {
                    nCommInterface = RALDAREN_A2B_PC_A2B_COMM_INTERFACE.AARDVARK;
                }
                else
                {
                    nCommInterface = RALDAREN_A2B_PC_A2B_COMM_INTERFACE.USBi;
                }

                // A new PC interface is created on every driver init, and the part's control turns
                // light green or light gray to show whether initialization succeeded.
                if ((_channel is USBA2BInterface) || (_channel is A2BAardvarkInterface))
                {
                    (_channel as A2BBaseChInterface).GetMasterAddr();
                    oDirectCh = new a2b_pc_interface(this);
                    if (oDirectCh.DoCommunicationInit())
                    {
                        commonCtrl.BackColor = Color.LightGreen;
                    }
                    else
                    {
                        commonCtrl.BackColor = Color.LightGray;
                    }
                }
                else
                {
                    SigmaMessageBox.Show("Unsupported Target games Detected. Change target to use PC as communication option", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            /// <summary>
            /// Gets the PC communication interface status
            /// </summary>
            /// <returns>Success or Failure</returns>
            public bool GetPCComStatus()
            {
                // Returns false when no PC interface exists; otherwise it runs communication
                // initialization again and reports that result, so every status check
                // re-initializes.
                if (this.oDirectCh == null)
                {
                    return false;
                }
                return this.oDirectCh.DoCommunicationInit();
            }

            /// <summary>
            /// Turns a channel index into I2C addresses two apart, with the bus address one above
            /// the master address; for example, i = 1 gives master 0x6A and bus 0x6B.
            /// </summary>
            public void UpdateAddrFromCh(int i)
            {
                nA2BMasterI2CAddress = 0x68 + ((uint)i * 2);
                nA2BBusI2CAddress = nA2BMasterI2CAddress + 1;
            }

            /// <summary>
            /// Does the reverse of UpdateAddrFromCh: it takes a master address and sends the
            /// channel index on to the channel; for example, 0x6A gives master 0x6A, bus 0x6B and
            /// index (0x6A - 0x68) / 2 = 1.
            /// </summary>
            public void UpdateAddrToCh(int i)
            {
                nA2BMasterI2CAddress = (uint) i;
                nA2BBusI2CAddress = (uint) i + 1;

                // The channel index is passed on only when the attached channel is an A2B base
                // channel; other channels keep their own addressing.
                if (this._channel != null && this._channel is A2BBaseChInterface)
                {
                    (this._channel as A2BBaseChInterface).UpdateMasterAddr((i - 0x68)/2);
                }
            }

            public override void MutePart()
            {
            }

            public override void UnmutePart()
            {
            }
            public override int ParamWordLengthInBytes
            {
                get { return 100; }
            }
            public override int GetPackWordLengthForAddress(int address)
            {
                return 1;
            }


            /// <summary>
            /// Writes the two keys that the deserialization constructor reads back, on top of the
            /// base part's data.
            /// </summary>
            public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            {
                base.GetObjectData(info, context);
                info.AddValue("ADI_A2B_COMM_INTERFACE", nCommInterface);
                info.AddValue("BwCalcParams", BwCalcParameters);
            }

        /// <summary>
        /// Updates the compiler output window with the version info
        /// </summary>
        private void UpdateVersionInfo()
        {
            // Appends to the list created by Compile, so it must run after that list is set;
            // called before it, compileroutput may still be null.
            compileroutput.Add("C File Generator version: " + VersionInfo.sGUIVersion);
            string lib = GraphUtility.GetProductVersion("A2B.Device");
            compileroutput.Add("Device Library version: " + lib);
        }

        #endregion


        /// <summary>
        /// Returns false and reports "Conversion Failed" when PopulateA2BGraphInfo fails. In that
        /// case none of the routing, bandwidth or validation steps run, although the output list
        /// still goes to the document.
        /// </summary>
        public bool Compile(ArrayList algorithmarray)
        {
            algorithmarrayCopy = algorithmarray;
            A2BCPRegGraphNodes = new ArrayList();

            compileroutput = new List<string>();
            bool retval = true;

            retval = PopulateA2BGraphInfo(algorithmarray, A2BGraphNodes);

            if (retval == true)
            {
    #region Updating Version Info
                UpdateVersionInfo();
    #endregion
                // Unlike GenerateSchematicCfile, every successful populate stops the app tick
                // here, before routing properties are set.
                this.a2b_StopAppTick(ref A2BGraphNodes);
                SetRoutingTableProperty();
                if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.bSlaveToSlaveComm == false)
                {
                    GetAddedorRemovedNodesList();
                }
                UpdateVisilbeCellProperties(algorithmarray);
                ApplyRespCycleToAllNode();
                GraphUtility.UpdateSlavesConnectedToMaster(A2BGraphNodes, false);

                //************ Compute Bandwidth Here *****************************//
                BwCalc bwCalculator = new BwCalc();
                
                // First get the Master Node CurrentA2BMasterSlotFormatData Look Up Table
                for (int i = 0; i < this.A2BGraphNodes.Count; i++)
                {
                    // Bandwidth is computed for the first master node found and the loop then
                    // stops; if the graph has no master, no bandwidth is computed.
                    if (this.A2BGraphNodes[i] is ADI_A2B_NODE)
                    {
                        ADI_A2B_NODE curr = (ADI_A2B_NODE)this.A2BGraphNodes[i];
                        if (curr.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                        {
                            bwCalculator.ComputeBw(this.A2BGraphNodes, curr);
                            break;
                        }
                    }
                }

                // The validation report is shown before the success message is added, and only on
                // the success path.
                utility.schematicValidation.dispValidationReport(Document.Name, false);

            }

            if (retval == false)
            {
                compileroutput.Add("Conversion Failed");
                ((IDesignDoc)(object)this._doc).SendCompilerOutputText(compileroutput);
                return false;
            }
            else
            {
                compileroutput.Add("Conversion Success");
                ((IDesignDoc)(object)this._doc).SendCompilerOutputText(compileroutput);
                return true;
            }
        }

    }

}
