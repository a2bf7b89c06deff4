/*
 * Holds serializable property containers for a target processor, line diagnostics, per-node
 * configuration and an audio routing table, along with static state shared across the program.
 * Most types are plain field holders whose constructors fill in defaults.
 * ADI_A2B_TARGET_PROPERTIES also adjusts its processor ID whenever the stack interface is set.
 * ADI_A2B_SharedObjects and ADI_A2B_AUDIO_ROUTING_TABLE_PROP keep their data in static fields, so
 * constructing an instance resets state that every caller sees. The validation report window is
 * built from the master node found in the shared graph and, once it exists, is only refocused on
 * later calls.
 */
using System;
using Northwoods.Go;
using System.Collections;
using ADICtrls;
using A2B;
using System.Windows.Forms;
using System.Collections.Generic;
using System.CodeDom;
namespace A2B.NodeProperties
{
    [Serializable]
	public class ADI_A2B_TARGET_PROPERTIES
	{
		/// <summary>
		/// Starts as INVALID and may be rewritten by the eStackInterface setter, so read it only
		/// after the stack interface has been set.
		/// </summary>
		public RALDAREN_A2B_TARGET_PROCESSOR_ID nProcessorID;
        public RALDAREN_A2B_DISCOVERY_MODE eDsvryMode;
        public RALDAREN_A2B_NETWORK_CLK_SOURCE eNtwkClkSrc;
        public RALDAREN_A2B_TARGET_COMM_INTERFACE eCommInterface;
        public ADI_A2B_SYSTEM_DEBUG_SETTINGS oSysDbSettings;
        public ADI_A2B_LINE_FAULT_SETTINGS oLineFaultDbSettings;
        /// <summary>
        /// Always 16 slots, each filled with a new device object by the constructor, so entries are
        /// not null after construction; nConnectedToCount starts at 0 independently of the array
        /// length.
        /// </summary>
        public RALDAREN_A2B_CONNECTED_DEVICE[] nConnectedTo;
		public uint nConnectedToCount;
		public string sProgrammingFile;
        public bool bProgDuringDiscovery;
        /// <summary>
        /// Backing field for eStackInterface; assigning it directly skips the processor ID
        /// adjustment done in the setter.
        /// </summary>
        private RALDAREN_A2B_STACK_INTERFACE eStackInt;
        public RALDAREN_A2B_STACK_INTERFACE eStackInterface{
            get{
                return eStackInt;
            }
            // Stores the value, then changes nProcessorID only if it is INVALID or PC_UNIFIED:
            // LEGACY turns it into PC_LEGACY, any other interface turns it into PC_UNIFIED, and
            // every other processor ID is kept. Example: INVALID, set LEGACY gives PC_LEGACY;
            // setting UNIFIED afterwards leaves PC_LEGACY, because PC_LEGACY is not one of the two
            // matched values.
            set{
                eStackInt = value;
                if (eStackInt == RALDAREN_A2B_STACK_INTERFACE.LEGACY)
                {
                    if(nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID || nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED)
                    { 
                        nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_LEGACY;
                    } 
                }
                else if(nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID || nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED)
                {
                    nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED;
                }
            }
        }
        public ADI_A2B_STACK_DEBUG_SETTINGS oStackDebug;
        public string sTPName;
        public UInt16 nDiscoveryStartDelay;
        public string directPrmInterface;
        public bool bOverrideSelfDisc;
        public bool bEnXtalkFix;
        public UInt32 nRediscWaitTime;
        public bool bFrstTimeDisc;
        public bool bEnPartialDisc;
    
        public ADI_A2B_TARGET_PROPERTIES()
		{
            nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID;
            eDsvryMode = RALDAREN_A2B_DISCOVERY_MODE.A2B_SIMPLE_DISCOVERY;
            eNtwkClkSrc = RALDAREN_A2B_NETWORK_CLK_SOURCE.RALDAREN_A2B_CODEC;
            eCommInterface = RALDAREN_A2B_TARGET_COMM_INTERFACE.USBi;
             
            oSysDbSettings = new ADI_A2B_SYSTEM_DEBUG_SETTINGS();
            oLineFaultDbSettings = new ADI_A2B_LINE_FAULT_SETTINGS();
            // Goes through the property rather than the backing field and must come after
            // nProcessorID is set to INVALID above, so a new instance ends up with nProcessorID
            // equal to PC_UNIFIED.
            eStackInterface = RALDAREN_A2B_STACK_INTERFACE.UNIFIED;
            oStackDebug = new ADI_A2B_STACK_DEBUG_SETTINGS();
            // The array length and the loop bound below are both 16 and must change together, or
            // the loop either overruns the array or leaves null slots.
            nConnectedTo = new RALDAREN_A2B_CONNECTED_DEVICE[16];
			nConnectedToCount = 0;
			sProgrammingFile = "";
            bProgDuringDiscovery = false;
            for (int i=0; i < 16; i++)
			{
				nConnectedTo[i] = new RALDAREN_A2B_CONNECTED_DEVICE();
			}
            sTPName = "";
            nDiscoveryStartDelay = 25;
            directPrmInterface = "0x70";
            bOverrideSelfDisc = true;
            bEnXtalkFix = false;
            nRediscWaitTime = 25;
            bFrstTimeDisc = true;
            bEnPartialDisc = false;
        }

	}

    [Serializable]
    public class ADI_A2B_LINE_DIAG_RES
    {
        public byte bFaultFound;
        public UInt16 bNodeID;
        public RALDAREN_A2B_NODE_TYPE eNodeType;
        public byte bConcealedFault, bCriticalFault, nFaultCode, bDiagnosticMode;
        /// <summary>
        /// When bInitalize is true, bFaultFound, bCriticalFault and bNodeID are zeroed explicitly;
        /// every other field keeps the language default of zero, or the zero value of its enum.
        /// </summary>
        public ADI_A2B_LINE_DIAG_RES(bool bInitalize)
        {
            if(bInitalize)
            {
                bFaultFound = 0;
                bCriticalFault = 0;
                bNodeID = 0;
            }
        }
    }
    [Serializable]
    public class ADI_A2B_LINE_DIAG_STATUS
    {
        public byte nCurrentFaultCode;
        public byte bCurrrentFaultNodeID;
        public RALDAREN_A2B_NODE_TYPE bCurrentFaultNodeType;
        public byte bCurrentFaultNonLoc;
        public byte bCurrentFaultFound;
        public byte bPreviousFaultFound;
        public ADI_A2B_LINE_DIAG_STATUS(bool bInitalize)
        {
           
        }
    }

    [Serializable]
    public partial class ADI_A2B_SharedObjects
    {
        /// <summary>
        /// Static and shared program-wide; showValidationReport searches A2BGraph for the master
        /// node.
        /// </summary>
        public static ArrayList A2BGraph;
        public static ArrayList CPRegGraph;
        public static List<RALDAREN_A2B_STREAM> StreamInfo;
        public static List<RALDAREN_A2B_TUNNEL_STREAM> tunnelList;
        public static RALDAREN_A2B_STREAM_SETTINGS StreamSettings;
        public static List<FieldMonitor> fieldsToMonitor;
        public static A2B.utility.MSReportGen report;
        public static bool linkPopUpReport = true;
        public static ushort nUIDVal = 0x7001;
        public static bool I2Clock;
        /// <summary>
        /// Reassigns the static collections, so each new instance discards the previous graph,
        /// stream, tunnel and register data for every user. fieldsToMonitor becomes null and must
        /// be assigned before use. report and nUIDVal are left untouched.
        /// </summary>
        public ADI_A2B_SharedObjects()
        {
            A2BGraph = new ArrayList();
            CPRegGraph = new ArrayList();
            StreamInfo = new List<RALDAREN_A2B_STREAM>();
            tunnelList = new List<RALDAREN_A2B_TUNNEL_STREAM>();
            StreamSettings = new RALDAREN_A2B_STREAM_SETTINGS();
            fieldsToMonitor = null;
            I2Clock = false;
            linkPopUpReport = true;
        }
        /// <summary>
        /// Creates a report only while report is null, using the first master node (type MASTER,
        /// index 0) in A2BGraph. If no master node is found, nothing is shown and report stays
        /// null, so a later call tries again. Once a report exists it is only focused, and the
        /// schematicName and showFailedCaseOnly arguments of that call have no effect.
        /// </summary>
        public static void showValidationReport(string schematicName, bool showFailedCaseOnly)
        {
            if (report == null)
            {
                ADI_A2B_NODE masterNode = GraphUtility.raldaren_a2bGetNode(A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0);
                if (masterNode != null)
                {
                    report = new A2B.utility.MSReportGen(masterNode, schematicName, showFailedCaseOnly);
                    report.Show();
                }
            }
            else
            {
                report.Focus();
            }
        }
    }

    public class A2B_PIN_ASSIGNMENT
    {
        public A2B_PIN_FUNCTION eFunc;
        public A2B_PIN_IO_MAPPING eIoMapping;
        public byte nPinNum;

        public A2B_PIN_ASSIGNMENT()
        {

        }
    }


    public class A2B_PIN_ASSIGN_CONFIG
    {
        public A2B_PIN_ASSIGNMENT oSio0;
        public A2B_PIN_ASSIGNMENT oSio1;
        public A2B_PIN_ASSIGNMENT oSio2;
        public A2B_PIN_ASSIGNMENT oSio3;
        public A2B_PIN_ASSIGNMENT oSio4;
        public A2B_PIN_ASSIGNMENT oGPIO7;
        public A2B_PIN_ASSIGNMENT oSDA;
        public A2B_PIN_ASSIGNMENT oSCL;
        public A2B_PIN_ASSIGNMENT oMISO;
        public A2B_PIN_ASSIGNMENT oMOSI;
        public A2B_PIN_ASSIGNMENT oSCK;
        public A2B_PIN_ASSIGNMENT oADR1;
        public A2B_PIN_ASSIGNMENT oADR2;
        public byte nGpioMode;

        /// <summary>
        /// Every pin object is created before any nPinNum is assigned, since the assignments
        /// dereference them.
        /// </summary>
        public A2B_PIN_ASSIGN_CONFIG()
        {
            oSio0 = new A2B_PIN_ASSIGNMENT();
            oSio1 = new A2B_PIN_ASSIGNMENT();
            oSio2 = new A2B_PIN_ASSIGNMENT();
            oSio3 = new A2B_PIN_ASSIGNMENT();
            oSio4 = new A2B_PIN_ASSIGNMENT();
            oGPIO7 = new A2B_PIN_ASSIGNMENT();
            oSDA = new A2B_PIN_ASSIGNMENT();
            oSCL = new A2B_PIN_ASSIGNMENT();
            oMISO = new A2B_PIN_ASSIGNMENT();
            oMOSI = new A2B_PIN_ASSIGNMENT();
            oSCK = new A2B_PIN_ASSIGNMENT();
            oADR1 = new A2B_PIN_ASSIGNMENT();
            oADR2 = new A2B_PIN_ASSIGNMENT();


            // Indices run 0 to 12 in declaration order, so each index is the pin's position in
            // this set and not a GPIO number; oGPIO7, for example, gets 5.
            oSio0.nPinNum = 0;
            oSio1.nPinNum = 1;
            oSio2.nPinNum = 2;
            oSio3.nPinNum = 3;
            oSio4.nPinNum = 4;
            oGPIO7.nPinNum = 5;
            oSDA.nPinNum = 6;
            oSCL.nPinNum = 7;
            oMISO.nPinNum = 8;
            oMOSI.nPinNum = 9;
            oSCK.nPinNum = 10;
            oADR1.nPinNum = 11;
            oADR2.nPinNum = 12;
            nGpioMode = 0;


        }
       
    
    }

    public class ADI_A2B_SLAVE_NCD
    {
        public ushort nNodeID;
        public ushort nSrcNodeID;
        public RALDAREN_A2B_PART_NUM_TYPE ePartNum;
        public ushort bEnableAutoConfig;
        public ushort bLocalPowered;
        public ushort nHighPwrSwitchCfg;
        public A2B_NODE_AUTHENTICATION sAuthSettings;
        public A2B_CUSTOM_NODE_AUTHENTICATION sCustomNodeAuthSettings;
        public A2B_SLAVE_GPIO_SETTINGS sGPIOSettings;
        public A2B_SLAVE_I2S_SETTINGS sI2SSettings;
        public A2B_SLAVE_PDM_SETTINGS sPDMSettings;
        public A2B_SLAVE_CONFIG_CONTROL sConfigCtrlSettings;
        public A2B_SLAVE_INTERRUPT_SETTINGS sInterruptSettings;
        public A2B_AD242x_CLKOUT_CONFIG sClkOutSettings;
        public A2B_SLAVE_GPIOD_SETTINGS sGPIODSettings;
        public A2B_SLAVE_REGISTER_SETTINGS sRegSettings;
        public byte nNumPeriDevice;
        public A2B_PERIPHERAL_DEVICE_CONFIG[] apPeriConfig;
        public float nAsideCableLen;
        public RALDAREN_A2B_STREAM_SETTINGS sStreamSettings;
        public A2B_SPI_SETTINGS oSpiSettings;
        public List<byte> anTxXbarSettings;
        public List<byte> anRxXbarSettings;
        public A2B_VMTR_SETTINGS oVmtrSettings;
        public A2B_PWM_SETTINGS oPwmSettings;
        public A2B_PIN_ASSIGN_CONFIG oPinAssignSettings;
        /// <summary>
        /// Only the crossbar lists and the pin-assignment config are allocated here; every other
        /// member keeps its default value until assigned elsewhere.
        /// </summary>
        public ADI_A2B_SLAVE_NCD()
        {
            anTxXbarSettings = new List<byte>();
            anRxXbarSettings = new List<byte>();
            oPinAssignSettings = new A2B_PIN_ASSIGN_CONFIG();
        }

    }
    public class ADI_A2B_MASTER_NCD
    {
        public ushort nNodeID;
        public ushort nSrcNodeID;
        public RALDAREN_A2B_PART_NUM_TYPE ePartNum;
        public ushort bLocalPowered;
        public ushort nHighPwrSwitchCfg;
        public A2B_NODE_AUTHENTICATION sAuthSettings;
        public A2B_CUSTOM_NODE_AUTHENTICATION sCustomNodeAuthSettings;
        public A2B_MASTER_GPIO_SETTINGS sGPIOSettings;
        public A2B_MASTER_I2S_SETTINGS sI2SSettings;
        public A2B_MASTER_CONFIG_CONTROL sConfigCtrlSettings;
        public A2B_MASTER_INTERRUPT_SETTINGS sInterruptSettings;
        public A2B_MASTER_GPIOD_SETTINGS sGPIODSettings;
        public A2B_AD242x_CLKOUT_CONFIG sClkOutSettings;
        public A2B_MASTER_REGISTER_SETTINGS sRegSettings;
        public RALDAREN_A2B_STREAM_SETTINGS sStreamSettings;
        public A2B_SPI_SETTINGS oSpiSettings;
        public List<byte> anTxXbarSettings;
        public List<byte> anRxXbarSettings;
        public A2B_VMTR_SETTINGS oVmtrSettings;
        public A2B_PWM_SETTINGS oPwmSettings;        
        public A2B_PIN_ASSIGN_CONFIG oPinAssignSettings;

        /// <summary>
        /// As in the slave class, only the crossbar lists and the pin-assignment config are
        /// allocated; other members keep their defaults.
        /// </summary>
        public ADI_A2B_MASTER_NCD()
        {
            anTxXbarSettings = new List<byte>();
            anRxXbarSettings = new List<byte>();
            oPinAssignSettings = new A2B_PIN_ASSIGN_CONFIG();      
          }
    }

    //For Audio Routing Table -Begin 

    public class ADI_A2B_AUDIO_ROUTING_TABLE_PROP
    {
        /// <summary>
        /// All members are static, so every instance and caller reads and writes the same routing
        /// state.
        /// </summary>
        public static int[] aChannelMapping;
        public static int nMaxCh = 32;
        public static int nADCCh = 2;
        public static int nDACCh = 2;
        public static bool bTableInitialized = false;
        public static ArrayList aNodesAdded;
        public static ArrayList aNodesRemoved;
        public static List<ADI_A2B_ROUTING_TABLE> aAudioRoutingTableVals;
        public static int[] aNumSlotsUpstream;
        public static int[] aSlaveNodesCpyArray;
        public static List<ushort> aSlaveCpyUIDArray;
        public static int nSlavesConnectedtoMaster = 0;
        public static bool bSlaveToSlaveComm = false;
       

        /// <summary>
        /// Rebuilds the arrays and the table list and clears bSlaveToSlaveComm, but leaves
        /// bTableInitialized, nSlavesConnectedtoMaster, aNodesAdded and aNodesRemoved as they were.
        /// </summary>
        public ADI_A2B_AUDIO_ROUTING_TABLE_PROP()
        {
            // With nMaxCh at 32 this gives 40 entries, and changing nMaxCh later does not resize
            // arrays that are already built.
            aChannelMapping = new int[nMaxCh + 8];
            aAudioRoutingTableVals = new List<ADI_A2B_ROUTING_TABLE>();
            aSlaveCpyUIDArray = new List<ushort>();
            aSlaveNodesCpyArray = new int[nMaxCh];
            aNumSlotsUpstream = new int[nMaxCh];            
            // Entries 0 and 1 map to themselves, and each later pair maps to 2 and 3; for example,
            // index 5 gives 3 and index 6 gives 2.
            aChannelMapping[0] = 0;
            aChannelMapping[1] = 1;

            // Writes two entries per step starting at index 2, so nMaxCh + 8 must stay even; with
            // an odd length, i + 1 would run past the end of the array.
            for (int i = 2; i < nMaxCh + 8; i += 2)
            {
                aChannelMapping[i] = 2; aChannelMapping[i + 1] = 3;
            }

            bSlaveToSlaveComm = false;
        }
       

    }

    public class ADI_A2B_ROUTING_TABLE
    {
        public int nSinkSlaveID;
        public int nDwnStrSlotNum;
        public int nSrcSlaveID;
        public int nUpStrSlotNum;

        /// <summary>
        /// Every slot and ID starts at 0, so an unfilled row names slot 0 and node 0 in both
        /// directions.
        /// </summary>
        public ADI_A2B_ROUTING_TABLE()
        {
            nSinkSlaveID = 0;
            nDwnStrSlotNum = 0;
            nSrcSlaveID = 0;
            nUpStrSlotNum = 0;
        }
    }

    //For Audio Routing Table - End
}
