/*
 * Holds the configuration model for an A2B network: per-node settings, the devices wired to each
 * node, target processor settings, line-fault diagnostic results and routing-table state, with
 * most classes marked [Serializable]. Each constructor fills in defaults, and RALDAREN_A2B_NODE
 * and RALDAREN_A2B_TARGET_PROPERTIES each preallocate sixteen RALDAREN_A2B_CONNECTED_DEVICE
 * entries that carry their own defaults. GPIOMuxInfo turns per-function flags into register
 * values: each of its get methods takes a current register byte and returns it with the bits for
 * flagged functions set or cleared. The shared-objects and routing-table classes keep their data
 * in static fields that every new instance resets, so creating one affects all readers in the
 * process. RALDAREN_A2B_REG_NAME_ADDRESS maps register addresses to fixed-width names and falls
 * back to a generic name for unknown addresses.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace A2B.NodeProperties
{
    /// <summary>
    /// Describes one device attached to a node or to the target processor: its I2C placement, which
    /// serial pins it uses, how many local channels it has on each, and which files configure it.
    /// The pin fields hold 1 or 0 in a byte rather than a bool.
    /// </summary>
    [System.Serializable]
    public class RALDAREN_A2B_CONNECTED_DEVICE
    {
        /* I2C Address as defined in the hardware schematic */
        public UInt16 nI2CAddress;
        /* Device ID */
        public RALDAREN_A2B_DEVICE_ID eDeviceID;
        /* Device Type */
        public RALDAREN_A2B_DEVICE_TYPE eDeviceType;
        /* I2C interface in use 0-I2C1(HOST  Side), 1-I2C2(LINE Side) */
        public byte bI2CInterfaceInUse;
        /* TX0 Pin 1 - Used/0 - Not Used */
        public byte bTx0PinInUse;
        /* TX1 Pin 1 - Used/0 - Not Used */
        public byte bTx1PinInUse;
        /* RX0 Pin 1 - Used/0 - Not Used */
        public byte bRx0PinInUse;
        /* RX1 Pin 1 - Used/0 - Not Used */
        public byte bRx1PinInUse;
        /* No. of TX0 Channels */
        public UInt16 nNumLocalTx0Chnls;
        /* No. of RX0 Channels */
        public UInt16 nNumLocalRx0Chnls;
        /* No. of TX1 Channels */
        public UInt16 nNumLocalTx1Chnls;
        /* No. of RX1 Channels */
        public UInt16 nNumLocalRx1Chnls;
        /* Configuration Sequence File */
        public string sProgrammingFile;
        /* Schematic file for node connection*/
        public string sSchematicFile;
        /* Active */
        public UInt16 bActive;
        /*Config Seq  During  Discovery*/
        public bool bProgDuringDiscovery;
        /*Device Name*/
        public string sDeviceName;
        /*Interface (I2C1/I2C2)*/
        public RALDAREN_A2B_DEVICE_INTERFACE eInterface;

        /// <summary>
        /// Gives the fields a value so that a new entry in a node's sixteen-slot array is never
        /// null and reads as an inactive generic device at I2C address 0x50, with no pins and no
        /// channels. eInterface is not assigned here and keeps the enum value 0.
        /// </summary>
        public RALDAREN_A2B_CONNECTED_DEVICE()
        {
            /****Defaults****/
            nI2CAddress = 0x50;
            eDeviceID = RALDAREN_A2B_DEVICE_ID.GENERIC;
            eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_UNKNOWN;
            bI2CInterfaceInUse = 0;
            bTx0PinInUse = 0;
            bTx1PinInUse = 0;
            bRx0PinInUse = 0;
            bRx1PinInUse = 0;
            nNumLocalTx0Chnls = 0;
            nNumLocalRx0Chnls = 0;
            nNumLocalTx1Chnls = 0;
            nNumLocalRx1Chnls = 0;
            sProgrammingFile = ""; /* NULL Value */
            sSchematicFile = "";   /* NULL Value */
            bActive = 0;
            bProgDuringDiscovery = false;
            sDeviceName = "";
        }
    }
    /// <summary>
    /// Records for each pin function whether it is routed, using the flag value 1 for on. It
    /// converts those flags into register values. The get methods only read the flags: the caller
    /// passes the current register byte and writes back the result. Any flag value other than
    /// exactly 1 counts as off.
    /// </summary>
    [System.Serializable]
    public class GPIOMuxInfo
    {
        /// <summary>
        /// Backing fields for the flag properties. Each starts at 0, so every function is off until
        /// a setter is called.
        /// </summary>
        private Byte _Rx0Mask;
        private Byte _Rx1Mask;
        private Byte _Tx0Mask;
        private Byte _Tx1Mask;
        private Byte _PDM0Mask;
        private Byte _PDM1Mask;
        private Byte _ClkOut1Mask;
        private Byte _ClkOut2Mask;
        private Byte _PDMAltClkMask;


        /// <summary>
        /// Plain wrappers over the backing fields with no validation, so any byte can be stored
        /// even though only 1 turns a function on.
        /// </summary>
        public Byte Rx0Mask
        { get { return _Rx0Mask; } set { _Rx0Mask = value; } }
        public Byte Rx1Mask
        { get { return _Rx1Mask; } set { _Rx1Mask = value; } }
        public Byte Tx0Mask
        { get { return _Tx0Mask; } set { _Tx0Mask = value; } }
        public Byte Tx1Mask
        { get { return _Tx1Mask; } set { _Tx1Mask = value; } }
        public Byte PDM0Mask
        { get { return _PDM0Mask; } set { _PDM0Mask = value; } }
        public Byte PDM1Mask
        { get { return _PDM1Mask; } set { _PDM1Mask = value; } }
        public Byte ClkOut1Mask
        { get { return _ClkOut1Mask; } set { _ClkOut1Mask = value; } }
        public Byte ClkOut2Mask
        { get { return _ClkOut2Mask; } set { _ClkOut2Mask = value; } }
        public Byte PDMAltClkMask
        { get { return _PDMAltClkMask; } set { _PDMAltClkMask = value; } }

        /// <summary>
        /// Returns the I2S configuration byte with one bit set for each flag that is 1 and cleared
        /// otherwise: bit 4 for Rx0, bit 5 for Rx1, bit 0 for Tx0 and bit 1 for Tx1. All other bits
        /// pass through from the input. Example: input 0x00 with Rx0Mask and Tx1Mask at 1 gives
        /// 0x10 after the first step and 0x12 at the end.
        /// </summary>
        public Byte getI2SMuxValue(Byte nI2SCFGRegVal)
        {
            byte regValue = 0;
            // Because regValue starts at 0, OR-ing the first result makes it the input with only
            // bit 4 adjusted. The next three lines work on regValue and no longer on the
            // parameter, whose |= changes only the local copy.
            regValue |= (Rx0Mask == 1) ? (nI2SCFGRegVal |= Convert.ToByte(0x10)) : (byte)(nI2SCFGRegVal & 0xEF);
            regValue = (Rx1Mask == 1) ? (regValue |= Convert.ToByte(0x20)) : (byte)(regValue & 0xDF);
            regValue = (Tx0Mask == 1) ? (regValue |= Convert.ToByte(0x01)) : (byte)(regValue & 0xFE);
            regValue = (Tx1Mask == 1) ? (regValue |= Convert.ToByte(0x02)) : (byte)(regValue & 0xFD);
            return regValue;
        }

        /// <summary>
        /// Uses the same pattern for the PDM control byte: bit 0 follows PDM0Mask and bit 2 follows
        /// PDM1Mask. Example: input 0xFF with PDM0Mask 0 and PDM1Mask 1 gives 0xFE.
        /// </summary>
        public Byte getPDMMuxValue(Byte nPDMCTLRegVal)
        {
            byte regValue = 0;
            regValue |= (PDM0Mask == 1) ? (nPDMCTLRegVal |= Convert.ToByte(0x1)) : (byte)(nPDMCTLRegVal & 0xFE);
            regValue = (PDM1Mask == 1) ? (regValue |= Convert.ToByte(0x04)) : (byte)(regValue & 0xFB);
            return regValue;
        }

        /// <summary>
        /// Sets bit 7 of the clock-out 1 byte when ClkOut1Mask is 1 and clears it otherwise,
        /// leaving bits 0-6 as given. The int result never exceeds 0xFF, so the final cast loses
        /// nothing. Example: 0x05 with the flag on gives 0x85.
        /// </summary>
        public Byte getCLK1MuxValue(Byte nCLKOUT1RegVal)
        {
            int regValue = 0;
            regValue |= (ClkOut1Mask == 1) ? (nCLKOUT1RegVal |= Convert.ToByte(0x80)) : (byte)(nCLKOUT1RegVal & 0x7F);
            return (byte)(regValue);
        }
        /// <summary>
        /// Works like getCLK1MuxValue but is driven by ClkOut2Mask. Example: 0x85 with the flag off
        /// gives 0x05.
        /// </summary>
        public Byte getCLK2MuxValue(Byte nCLKOUT2RegVal)
        {
            int regValue = 0;
            regValue |= (ClkOut2Mask == 1) ? (nCLKOUT2RegVal |= Convert.ToByte(0x80)) : (byte)(nCLKOUT2RegVal & 0x7F);
            return (byte)(regValue);
        }
        /// <summary>
        /// Bit 4 of the second PDM control byte follows PDMAltClkMask, and the other bits pass
        /// through. Example: 0x13 with the flag off gives 0x03.
        /// </summary>
        public Byte getPDM2MuxValue(Byte nPDMCTL2RegVal)
        {
            int regValue = 0;
            regValue |= (PDMAltClkMask == 1) ? (nPDMCTL2RegVal |= Convert.ToByte(0x10)) : (byte)(nPDMCTL2RegVal & 0xEF);
            return (byte)(regValue);
        }

        /// <summary>
        /// Returns the GPIO register byte with one bit cleared for each flagged function. It never
        /// sets a bit. Tx0 clears bit 3 and Tx1 bit 4. Rx0 and PDM0 both clear bit 5, and Rx1 and
        /// PDM1 both clear bit 6. ClkOut1 clears bit 1, ClkOut2 bit 2 and PDMAltClk bit 7, while
        /// bit 0 is never touched. Example: input 0xFF with Tx0Mask and ClkOut1Mask at 1 gives
        /// masks 0xF7 and 0xFD, combined 0xF5, and the result is 0xF5.
        /// </summary>
        public byte getGPIOMuxValue(byte nGPIORegVal)
        {
            // Each mask starts at 0xFF, so a function whose flag is off has no effect on the AND
            // at the end.
            byte mask_I2S1GPIO0 = 0xFF;
            byte mask_I2S1GPIO1 = 0xFF;
            byte mask_I2S0GPIO0 = 0xFF;
            byte mask_I2S0GPIO1 = 0xFF;

            byte mask_PDMGPIO0 = 0xFF;
            byte mask_PDMGPIO1 = 0xFF;

            byte mask_ClkOut1 = 0xFF;
            byte mask_ClkOut2 = 0xFF;

            byte mask_ALT_PDMCLK = 0xFF;
            byte mask_All = 0xFF;

            if (Tx0Mask == 0x1)
            {
                mask_I2S1GPIO0 = (byte)(nGPIORegVal & 0xF7);
            }
            if (Tx1Mask == 0x1)
            {
                mask_I2S1GPIO1 = (byte)(nGPIORegVal & 0xEF);
            }
            if (Rx0Mask == 0x1)
            {
                mask_I2S0GPIO0 = (byte)(nGPIORegVal & 0xDF);
            }
            if (Rx1Mask == 0x1)
            {
                mask_I2S0GPIO1 = (byte)(nGPIORegVal & 0xBF);
            }
            if (PDM0Mask == 0x1)
            {
                mask_PDMGPIO0 = (byte)(nGPIORegVal & 0xDF);
            }
            if (PDM1Mask == 0x1)
            {
                mask_PDMGPIO1 = (byte)(nGPIORegVal & 0xBF);
            }
            if (ClkOut1Mask == 0x1)
            {
                mask_ClkOut1 = (byte)(nGPIORegVal & 0xFD);
            }
            if (ClkOut2Mask == 0x1)
            {
                mask_ClkOut2 = (byte)(nGPIORegVal & 0xFB);
            }
            if (PDMAltClkMask == 0x1)
            {
                mask_ALT_PDMCLK = (byte)(nGPIORegVal & 0x7F);
            }

            // Each active mask is the input with one bit cleared, so AND-ing them clears exactly
            // the union of those bits. With every flag off, mask_All stays 0xFF and the input
            // comes back unchanged.
            mask_All = (byte)(mask_I2S1GPIO0 & mask_I2S1GPIO1 & mask_I2S0GPIO0 & mask_I2S0GPIO1 & mask_PDMGPIO0 & mask_PDMGPIO1 & mask_ClkOut1 & mask_ClkOut2 & mask_ALT_PDMCLK);
            return (byte)(nGPIORegVal & mask_All);
        }

        /// <summary>
        /// Turns every function off. Afterwards getGPIOMuxValue returns its input unchanged, and
        /// each of the other get methods clears all the bits it controls.
        /// </summary>
        public void clearAllMasks()
        {
            Rx0Mask = 0;
            Rx1Mask = 0;
            Tx0Mask = 0;
            Tx1Mask = 0;
            PDM0Mask = 0;
            PDM1Mask = 0;
            ClkOut1Mask = 0;
            ClkOut2Mask = 0;
            PDMAltClkMask = 0;
        }
    }
    /// <summary>
    /// Describes one node of the A2B network: its identity and type, its part number and
    /// generation, the devices attached to it, the streams it sinks, sources or passes through, and
    /// slot values per stream, held in dictionaries keyed by stream name.
    /// </summary>
    [System.Serializable]
    public class RALDAREN_A2B_NODE
    {
        /* ID of the Node as per discovery sequence */
        public ushort nID;
        /* Number of Slave nodes this slave contains to */
        public ushort nNumSlaveNodesContdToMaster;
        /* Target Processor NID of this node */
        public RALDAREN_A2B_TARGET_PROCESSOR_ID nProcessorID;
        /* Type of the Node - Master/Slave */
        public RALDAREN_A2B_NODE_TYPE eType;
        /* Self-config registers in slave nodes 0x70-0x74 */
        public A2B_SLAVE_PROGRAMMABLE oSlvPrgRegSettings;
        /* Audio Properties of the node */
        public RALDAREN_A2B_NODE_PROPERTIES oProperties;
        /* Custom Node ID */
        public RALDAREN_A2B_NODE_SUPP_ID oCustomNodeID;
        /* Node Activity Status */
        public ushort bActive;
        /* Source Slave ID of A2B module in non daisy chain topology */
        public ushort nA2BSrcNodeID;
        /* Connected to Node Information */
        public RALDAREN_A2B_CONNECTED_DEVICE[] nConnectedTo;
        /* Count of connected devices */
        public ushort nConnectedToCount;
        /*Version Num*/
        public string sVersionNum;
        /* Disable Discovery */
        public bool bDisabled;
        /* Automode Response Cycle Calculation for Node */
        public bool bAutoCalcMasterRespcycs;
        /* Update Response Cycles for Node*/
        public bool bUpdateRespCycs;
        /* Response Cycle Multiplication factor */
        public ushort RespCycsMulFactor;
        /*Flag to enable the Automatic Configuration of devices connected to a Node*/
        public ushort bEnableAutoConfig;
        /* length of aside wire ( wire from mono amp/TX pin) in meters*/
        public float nAsideCableLen;
        /* Part No. : AD2410 or AD2420 */
        public RALDAREN_A2B_PART_NUM_TYPE ePartNum;
        /* UID - Valid on Chiron Slave Devices */
        public ushort nUID;
        public bool bAccessPrivateReg;
        /* Product Generation - AD241X */
        public RALDAREN_A2B_PRODUCT_GEN eGen;
        /* Human readable name */
        public string NodeName;
        /* Sink Streams connected to this node */
        public List<RALDAREN_A2B_STREAM> SinkStreamList;
        /* Downstream Sink Streams connected to this node */
        public List<RALDAREN_A2B_STREAM> DwnSinkStreamList;
        /* Upstream Sink Streams connected to this node */
        public List<RALDAREN_A2B_STREAM> UpSinkStreamList;
        /* Source Streams connected to this node */
        public List<RALDAREN_A2B_STREAM> SourceStreamList;
        /* Downstream Source Streams connected to this node */
        public List<RALDAREN_A2B_STREAM> DwnSourceStreamList;
        /* Upstream Source Streams connected to this node */
        public List<RALDAREN_A2B_STREAM> UpSourceStreamList;
        /* Downstream Passthrough streams */
        public List<RALDAREN_A2B_STREAM> PassDNStreamList;
        /* Upstream Passthrough streams */
        public List<RALDAREN_A2B_STREAM> PassUPStreamList;
        /* Bandwidth Info */
        public BW_Info BWInfo;
        /* Number of downstream slot(consumed) per stream*/
        public Dictionary<string, int> DwnConsumeSlotIndexByName;
        /* Number of Upstream slot(consumed) per stream*/
        public Dictionary<string, int> UpConsumeSlotIndexByName;
        /* Number of passed up stream slot(Pass through node) per node */
        public Dictionary<string, int> PassUpSlotIndexByName;
        /* Number of passed down stream slot(Pass through node) per node */
        public Dictionary<string, int> PassDwnSlotIndexByName;
        /* Number of Upstream(contributed) slot(master node) per streamn */
        public Dictionary<string, int> UpContributeSlotIndexByName;
        /* Number of Downstream(contributed) slot(master node) per stream */
        public Dictionary<string, int> DwnContributeSlotIndexByName;
        /* GPIO Muc info */
        public GPIOMuxInfo gpioMuxInfo;

        public bool bCommnSpreadSpectSettings;

        public bool bIgnoreNodeAuthentication;

        /*Configuration Seq File*/
        public string sProgrammingFile;

        /*Config Seq  During  Discovery*/
        public bool bProgDuringDiscovery;

        /// <summary>
        /// Sets the defaults: 0xFFFF for nID and nA2BSrcNodeID, an invalid type and processor, part
        /// AD2410 of the AD241X series, automatic response-cycle calculation with factor 4, a 4 m
        /// A-side cable, and empty stream lists and slot dictionaries. Because the part is AD2410,
        /// IsChiron returns false until ePartNum is changed.
        /// </summary>
        public RALDAREN_A2B_NODE()
        {
            nID = 0xFFFF;
            nNumSlaveNodesContdToMaster = 0;
            nAsideCableLen = 4f;
            nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID;
            eType = RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_INVALID;
            oProperties = new RALDAREN_A2B_NODE_PROPERTIES();
            oCustomNodeID = new RALDAREN_A2B_NODE_SUPP_ID();
            bActive = 0;
            nA2BSrcNodeID = 0xFFFF;
            // The array always has sixteen slots, whatever number of devices is actually present.
            // nConnectedToCount is set to 0 below and is kept separately from the array length.
            nConnectedTo = new RALDAREN_A2B_CONNECTED_DEVICE[16];
            nConnectedToCount = 0;
            bAccessPrivateReg = false;
            // Array creation only allocates null references, so without this loop every slot would
            // be null and field access on it would throw.
            for (int i = 0; i < 16; ++i)/*needs to initialize each*/
            {
                nConnectedTo[i] = new RALDAREN_A2B_CONNECTED_DEVICE();
            }
            sVersionNum = "";
            bDisabled = false;
            bAutoCalcMasterRespcycs = true;
            bUpdateRespCycs = true;
            RespCycsMulFactor = 4;
            bEnableAutoConfig = 0;
            ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410;
            eGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES;
            SinkStreamList = new List<RALDAREN_A2B_STREAM>();
            SourceStreamList = new List<RALDAREN_A2B_STREAM>();
            PassDNStreamList = new List<RALDAREN_A2B_STREAM>();
            PassUPStreamList = new List<RALDAREN_A2B_STREAM>();
            DwnConsumeSlotIndexByName = new Dictionary<string, int>();
            UpConsumeSlotIndexByName = new Dictionary<string, int>();
            PassUpSlotIndexByName = new Dictionary<string, int>();
            PassDwnSlotIndexByName = new Dictionary<string, int>();
            UpContributeSlotIndexByName = new Dictionary<string, int>();
            DwnContributeSlotIndexByName = new Dictionary<string, int>();
            BWInfo = new BW_Info();
            gpioMuxInfo = new GPIOMuxInfo();
            bCommnSpreadSpectSettings = false;
            bIgnoreNodeAuthentication = false;
            sProgrammingFile = "";
            bProgDuringDiscovery = false;
        }
        /// <summary>
        /// Runs the default constructor first and then overwrites only the ID and the type. The id
        /// is cast to ushort, so in the default unchecked context values above 0xFFFF wrap; for
        /// example, 0x10001 becomes 1.
        /// </summary>
        public RALDAREN_A2B_NODE(uint id, RALDAREN_A2B_NODE_TYPE type) : this()
        {
            nID = (ushort)id;
            eType = type;
        }

        /// <summary>
        /// Returns true only for five part numbers: AD2420, AD2426, AD2427, AD2428 and AD2429.
        /// Every other value, including the AD2410 default, gives false.
        /// </summary>
        public bool IsChiron()
        {
            if (this.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 || this.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2426 || this.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429 || this.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2420 || this.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2427)
            {
                return true;
            }
            else
                return false;
        }
    }
    /// <summary>
    /// Debug options of the target processor. The constructor turns each flag off and sets nI2CRate
    /// to 0.
    /// </summary>
    [System.Serializable]
    public class RALDAREN_A2B_SYSTEM_DEBUG_SETTINGS
    {
        public bool bBeepOnError;
        public bool bToggleOpticalSig;
        public bool bLED9;
        public bool bSaveInEEPROM;
        public int nI2CRate;

        public RALDAREN_A2B_SYSTEM_DEBUG_SETTINGS()
        {
            bBeepOnError = false;
            bToggleOpticalSig = false;
            bLED9 = false;
            bSaveInEEPROM = false;
            nI2CRate = 0;
        }
    }
    /// <summary>
    /// Line-fault diagnostic options. By default, diagnosis is on and settings are applied
    /// automatically. Post-discovery diagnosis and both automatic rediscovery options are off,
    /// RediscoveryInterval is 100, and the critical-attempt count is 0.
    /// </summary>
    [System.Serializable]
    public class RALDAREN_A2B_LINE_FAULT_SETTINGS
    {
        public bool bEnableLineFaultDiag;
        public bool bEnablePostDiscFaultDiag;
        public bool bAutoDiscoveryOnPDFault;
        public bool bAutoDiscforInDiscFault;
        public int nNumAttemptsCritical;
        public int RediscoveryInterval;
        public bool bAutoApplySettings;

        public RALDAREN_A2B_LINE_FAULT_SETTINGS()
        {
            bEnableLineFaultDiag = true;
            bEnablePostDiscFaultDiag = false;
            bAutoDiscoveryOnPDFault = false;
            bAutoDiscforInDiscFault = false;
            bAutoApplySettings = true;
            nNumAttemptsCritical = 0;
            RediscoveryInterval = 100;
        }
    }

    /// <summary>
    /// Software stack trace options. FilePath is not assigned by the constructor, so it stays null
    /// until set.
    /// </summary>
    [System.Serializable]
    public class RALDAREN_A2B_STACK_DEBUG_SETTINGS
    {
        public bool bTrace;
        public bool bSeqChart;
        public bool[] TraceLevel;
        public bool[] TraceDomain;
        public string FilePath;

        public RALDAREN_A2B_STACK_DEBUG_SETTINGS()
        {
            bTrace = false;
            bSeqChart = false;
            // 0xA gives ten entries, indexes 0 to 9, all false.
            TraceLevel = new bool[0xA];
            TraceDomain = new bool[0xA];
        }
    }
    /// <summary>
    /// Settings of the target processor that drives the network. They include its own sixteen-slot
    /// connected-device array, built as on RALDAREN_A2B_NODE, and the stack interface, whose setter
    /// can also change nProcessorID.
    /// </summary>
    [System.Serializable]
    public class RALDAREN_A2B_TARGET_PROPERTIES
    {
        /* Target Processor Node ID */
        public RALDAREN_A2B_TARGET_PROCESSOR_ID nProcessorID;
        /* Target Discovery Mode - SIMPLE/EXTENDED */
        public RALDAREN_A2B_DISCOVERY_MODE eDsvryMode;
        /* Target Processor Network Clock Source */
        public RALDAREN_A2B_NETWORK_CLK_SOURCE eNtwkClkSrc;
        /* Target Processor Communication Interface */
        public RALDAREN_A2B_TARGET_COMM_INTERFACE eCommInterface;
        /* Target Processor Debug Settings */
        public RALDAREN_A2B_SYSTEM_DEBUG_SETTINGS oSysDbSettings;
        /* Line Fault  Settings */
        public RALDAREN_A2B_LINE_FAULT_SETTINGS oLineFaultDbSettings;
        /* Connected Nodes Details */
        public RALDAREN_A2B_CONNECTED_DEVICE[] nConnectedTo;
        /* Connected Nodes Count */
        public UInt32 nConnectedToCount;
        /* Configuration Sequence File */
        public string sProgrammingFile;
        /*Config Seq  During  Discovery*/
        public bool bProgDuringDiscovery;
        /* Software Stack Interface */
        private RALDAREN_A2B_STACK_INTERFACE eStackInt;
        /// <summary>
        /// The backing field is private, so every change goes through the setter below, which can
        /// rewrite nProcessorID as a side effect.
        /// </summary>
        public RALDAREN_A2B_STACK_INTERFACE eStackInterface
        {
            get
            {
                return eStackInt;
            }
            // Selecting a stack interface replaces the processor ID only when it is still
            // RALDAREN_UNKNOWN or the PC ID of the other interface. Any other processor choice is
            // kept.
            set
            {
                eStackInt = value;
                // Example: with nProcessorID at PC_UNIFIED, switching to LEGACY turns it into
                // PC_LEGACY, and switching back restores PC_UNIFIED.
                if (eStackInt == RALDAREN_A2B_STACK_INTERFACE.LEGACY)
                {
                    if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.RALDAREN_UNKNOWN || nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED)
                        nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_LEGACY;
                }
                else
                {
                    // Every interface value other than LEGACY lands in this branch and is treated
                    // the same way.
                    if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.RALDAREN_UNKNOWN || nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_LEGACY)
                        nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED;
                }
            }
        }
        /* Stack Debug Settings */
        public RALDAREN_A2B_STACK_DEBUG_SETTINGS oStackDebug;
        /* Target Processor Name */
        public string sTPName;
        /* Discovery Startup Delay */
        public UInt16 nDiscoveryStartDelay;

        /// <summary>
        /// Sets the defaults: simple discovery, the codec as network clock source, USBi
        /// communication, default debug and line-fault settings, and a discovery start delay of 25.
        /// </summary>
        public RALDAREN_A2B_TARGET_PROPERTIES()
        {
            /****Defaults****/
            nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID;
            eDsvryMode = RALDAREN_A2B_DISCOVERY_MODE.A2B_SIMPLE_DISCOVERY;
            eNtwkClkSrc = RALDAREN_A2B_NETWORK_CLK_SOURCE.RALDAREN_A2B_CODEC;
            eCommInterface = RALDAREN_A2B_TARGET_COMM_INTERFACE.USBi;
            oSysDbSettings = new RALDAREN_A2B_SYSTEM_DEBUG_SETTINGS();
            oLineFaultDbSettings = new RALDAREN_A2B_LINE_FAULT_SETTINGS();
            // This assignment goes through the property, so the setter's processor-ID check runs
            // against the INVALID value set just above. If this line moved before that assignment,
            // the later line would overwrite whatever the setter chose.
            eStackInterface = RALDAREN_A2B_STACK_INTERFACE.UNIFIED;
            oStackDebug = new RALDAREN_A2B_STACK_DEBUG_SETTINGS();
            nConnectedTo = new RALDAREN_A2B_CONNECTED_DEVICE[16];
            // This count is a UInt32 here but a ushort on RALDAREN_A2B_NODE, so copying between
            // them needs a cast.
            nConnectedToCount = 0;
            sProgrammingFile = ""; /* NULL Value */
            bProgDuringDiscovery = false;
            // Fills all sixteen slots, as the node constructor does, so that no entry is null.
            for (int i = 0; i < 16; ++i)/*needs to initialize each*/
            {
                nConnectedTo[i] = new RALDAREN_A2B_CONNECTED_DEVICE();
            }
            sTPName = "";
            nDiscoveryStartDelay = 25;
        }
    }

    /// <summary>
    /// Outcome of one line diagnostic run: whether a fault was found, on which node it was found,
    /// and what kind of fault it is. The Byte flags use 1 for yes and 0 for no.
    /// </summary>
    [System.Serializable]
    public class RALDAREN_A2B_LINE_DIAG_RES
    {
        /* Fault Found 1 - Fault Detected / 0 - No Fault */
        public Byte bFaultFound;
        /* Node ID where fault is found */
        public UInt16 bNodeID;
        /* Node Type of the faulty node */
        public RALDAREN_A2B_NODE_TYPE eNodeType;
        /* Concealed Line Fault Found 1 - Concealed Fault Detected / 0 - No Concealed Fault Found */
        public Byte bConcealedFault;
        /* Critical Fault Found 1 - Critical(only in streaming) Fault Detected / 0 - Non-Critical Fault */
        public Byte bCriticalFault;
        /* Fault Code */
        public Byte nFaultCode;
        /* Diagnostic Mode running in node during fault found*/
        public Byte bDiagnosticMode;

        /// <summary>
        /// C# already zero-initializes fields, so whatever the flag is, every field starts at 0 or
        /// at enum value 0. The true branch only repeats this for three of them.
        /// </summary>
        public RALDAREN_A2B_LINE_DIAG_RES(Boolean bInitalize)
        {
            if (bInitalize)
            {
                bFaultFound = 0;
                bCriticalFault = 0;
                bNodeID = 0;
            }
        }
    }

    [System.Serializable]
    public class RALDAREN_A2B_LINE_DIAG_STATUS
    {
        /* Current Fault Code */
        public Byte nCurrentFaultCode;
        /* Node ID in which fault is currently present */
        public Byte bCurrrentFaultNodeID;
        public RALDAREN_A2B_NODE_TYPE bCurrentFaultNodeType;
        /* Current Fault Critical 1 - Critical / 2 - Non-Critical */
        public Byte bCurrentFaultNonLoc;
        /* Fault Present 1 - Fault found / 0 - No Fault */
        public Byte bCurrentFaultFound;
        /* Earlier Fault state to know whether fault found / restored (edge detection)*/
        public Byte bPreviousFaultFound;

        /// <summary>
        /// The argument is not read, and every field keeps its zero default.
        /// </summary>
        public RALDAREN_A2B_LINE_DIAG_STATUS(Boolean bInitalize)
        {

        }
    }

    /// <summary>
    /// Holds process-wide state in static fields: the network graph, the stream list, the stream
    /// settings and a flag. These fields are null until the first instance is created. Each later
    /// instance replaces them with empty objects, discarding whatever earlier code stored.
    /// </summary>
    [System.Serializable]
    public class RALDAREN_A2B_SharedObjects
    {
        /// <summary>
        /// ArrayList is untyped, so readers must cast the items they take from it.
        /// </summary>
        public static ArrayList A2BGraph;
        public static List<RALDAREN_A2B_STREAM> StreamInfo;
        public static RALDAREN_A2B_STREAM_SETTINGS StreamSettings;
        public static bool I2Clock;
        public RALDAREN_A2B_SharedObjects()
        {
            A2BGraph = new ArrayList();
            StreamInfo = new List<RALDAREN_A2B_STREAM>();
            StreamSettings = new RALDAREN_A2B_STREAM_SETTINGS();
            I2Clock = false;
        }
        /// <summary>
        /// This field is initialized once with the type and is not touched by the constructor, so
        /// creating a new instance leaves its current value in place.
        /// </summary>
        public static UInt16 nUIDVal = 0x7001;
    }

    /// <summary>
    /// Routing-table state kept in static fields, so all code sees one copy. The array sizes come
    /// from nMaxCh when an instance is constructed, so nMaxCh has to be changed before construction
    /// to take effect.
    /// </summary>
    public class RALDAREN_A2B_AUDIO_ROUTING_TABLE_PROP
    {
        public static int[] aChannelMapping;
        public static int nMaxCh = 32;
        public static int nADCCh = 2;
        public static int nDACCh = 2;
        public static Boolean bTableInitialized = false;
        public static ArrayList aNodesAdded;
        public static ArrayList aNodesRemoved;
        public static int nSlavesConnectedtoMaster = 0;
        public static List<RALDAREN_A2B_ROUTING_TABLE> aAudioRoutingTableVals;
        /// <summary>
        /// Both arrays get nMaxCh entries (32 by default) when an instance is constructed and are
        /// null before that.
        /// </summary>
        public static int[] aNumSlotsUpstream, aSlaveNodesCpyArray;
        public static List<UInt16> aSlaveCpyUIDArray;
        public static Boolean bSlaveToSlaveComm = false;
        /// <summary>
        /// Reallocates the channel map, the routing list, the UID list and the two per-channel
        /// arrays, replacing any earlier contents. bTableInitialized, nSlavesConnectedtoMaster,
        /// aNodesAdded and aNodesRemoved are not touched here.
        /// </summary>
        public RALDAREN_A2B_AUDIO_ROUTING_TABLE_PROP()
        {
            // With nMaxCh at 32, the map has 40 entries.
            aChannelMapping = new int[nMaxCh + 8];

            aAudioRoutingTableVals = new List<RALDAREN_A2B_ROUTING_TABLE>();

            aSlaveCpyUIDArray = new List<UInt16>();
            aSlaveNodesCpyArray = new int[nMaxCh];
            aNumSlotsUpstream = new int[nMaxCh];

            aChannelMapping[0] = 0;
            aChannelMapping[1] = 1;
            // Fills the map as 0, 1 and then repeats 2, 3, so index 4 gets 2 and index 39 gets 3.
            // Because the loop writes i + 1, the length nMaxCh + 8 must stay even. An odd length
            // would make the last pass index past the end and throw IndexOutOfRangeException.
            for (int i = 2; i < nMaxCh + 8; i += 2)
            {
                aChannelMapping[i] = 2;
                aChannelMapping[i + 1] = 3;
            }
            bSlaveToSlaveComm = false ;
        }
    }
    /// <summary>
    /// One routing entry that pairs a sink node and its downstream slot with a source node and its
    /// upstream slot. All four values start at 0.
    /// </summary>
    public class RALDAREN_A2B_ROUTING_TABLE
    {
        public int nSinkSlaveID, nDwnStrSlotNum, nSrcSlaveID, nUpStrSlotNum;
        public RALDAREN_A2B_ROUTING_TABLE()
        {
            nSinkSlaveID = 0;
            nDwnStrSlotNum = 0;
            nSrcSlaveID = 0;
            nUpStrSlotNum = 0;
        }

    }
    /// <summary>
    /// Turns register addresses into register names, using a static lookup table.
    /// </summary>
    public class RALDAREN_A2B_REG_NAME_ADDRESS
    {
        /// <summary>
        /// Looks nReg up in the table. A missing key throws, and the catch turns any exception into
        /// the unpadded name REG_A2B_GENERIC. Example: 0x42 gives the padded REG_A2B0_I2SCFG entry,
        /// while 0x06, which the table skips, and any negative value give REG_A2B_GENERIC.
        /// </summary>
        public static string a2b_getRegName(int nReg)
        {
            String pszRegName = null;
            try
            {
                pszRegName = dictionary[nReg].ToString();
            }
            catch
            {
                pszRegName = "REG_A2B_GENERIC";
            }
            return pszRegName;
        }

        /// <summary>
        /// Every name is padded with trailing spaces to 22 characters, so callers that compare
        /// names should trim them first. The keys need not be in order, but each must be unique. A
        /// duplicate in this initializer throws when the type is first used, which makes every
        /// lookup fail.
        /// </summary>
        private static Dictionary<int, string> dictionary =
                new Dictionary<int, string>()
                {
                { 0x00,  "REG_A2B0_CHIP         "},
                { 0x01,  "REG_A2B0_NODEADR      "},
                { 0x02,  "REG_A2B0_VENDOR       "},
                { 0x03,  "REG_A2B0_PRODUCT      "},
                { 0x04,  "REG_A2B0_VERSION      "},
                { 0x05,  "REG_A2B0_CAPABILITY   "},
                { 0x09,  "REG_A2B0_SWCTL        "},
                { 0x0A,  "REG_A2B0_BCDNSLOTS    "},
                { 0x0B,  "REG_A2B0_LDNSLOTS     "},
                { 0x0C,  "REG_A2B0_LUPSLOTS     "},
                { 0x0D,  "REG_A2B0_DNSLOTS      "},
                { 0x0E,  "REG_A2B0_UPSLOTS      "},
                { 0x0F,  "REG_A2B0_RESPCYCS     "},
                { 0x10,  "REG_A2B0_SLOTFMT      "},
                { 0x11,  "REG_A2B0_DATCTL       "},
                { 0x12,  "REG_A2B0_CONTROL      "},
                { 0x13,  "REG_A2B0_DISCVRY      "},
                { 0x14,  "REG_A2B0_SWSTAT       "},
                { 0x15,  "REG_A2B0_INTSTAT      "},
                { 0x16,  "REG_A2B0_INTSRC       "},
                { 0x17,  "REG_A2B0_INTTYPE      "},
                { 0x18,  "REG_A2B0_INTPND0      "},
                { 0x19,  "REG_A2B0_INTPND1      "},
                { 0x1A,  "REG_A2B0_INTPND2      "},
                { 0x1B,  "REG_A2B0_INTMSK0      "},
                { 0x1C,  "REG_A2B0_INTMSK1      "},
                { 0x1D,  "REG_A2B0_INTMSK2      "},
                { 0x1E,  "REG_A2B0_BECCTL       "},
                { 0x1F,  "REG_A2B0_BECNT        "},
                { 0x20,  "REG_A2B0_TESTMODE     "},
                { 0x21,  "REG_A2B0_ERRCNT0      "},
                { 0x22,  "REG_A2B0_ERRCNT1      "},
                { 0x23,  "REG_A2B0_ERRCNT2      "},
                { 0x24,  "REG_A2B0_ERRCNT3      "},
                { 0x25,  "REG_A2B0_SEED0        "},
                { 0x26,  "REG_A2B0_SEED1        "},
                { 0x27,  "REG_A2B0_SEED2        "},
                { 0x28,  "REG_A2B0_SEED3        "},
                { 0x29,  "REG_A2B0_NODE         "},
                { 0x2A,  "REG_A2B0_TRANSTAT     "},
                { 0x2B,  "REG_A2B0_DISCSTAT     "},
                { 0x2C,  "REG_A2B0_NSCURCNT     "},
                { 0x2D,  "REG_A2B0_VREGCTL      "},
                { 0x2E,  "REG_A2B0_TXACTL       "},
                { 0x2F,  "REG_A2B0_RXACTL       "},
                { 0x30,  "REG_A2B0_TXBCTL       "},
                { 0x31,  "REG_A2B0_RXBCTL       "},
                { 0x32,  "REG_A2B0_RESPCCC      "},
                { 0x33,  "REG_A2B0_DCTLCC       "},
                { 0x34,  "REG_A2B0_DNSCC        "},
                { 0x35,  "REG_A2B0_LDNSCC       "},
                { 0x36,  "REG_A2B0_UPSCC        "},
                { 0x37,  "REG_A2B0_LUPSCC       "},
                { 0x38,  "REG_A2B0_BCDNSCC      "},
                { 0x39,  "REG_A2B0_SFMTCC       "},
                { 0x3A,  "REG_A2B0_PTSTMODE     "},
                { 0x3B,  "REG_A2B0_STRAPVAL     "},
                { 0x3E,  "REG_AD242X0_LINTTYPE  "},
                { 0x3F,  "REG_A2B0_I2CCFG       "},
                { 0x40,  "REG_A2B0_PLLCTL       "},
                { 0x41,  "REG_A2B0_I2SGCFG      "},
                { 0x42,  "REG_A2B0_I2SCFG       "},
                { 0x43,  "REG_A2B0_I2SRATE      "},
                { 0x44,  "REG_A2B0_I2STXOFFSET  "},
                { 0x45,  "REG_A2B0_I2SRXOFFSET  "},
                { 0x46,  "REG_A2B0_SYNCOFFSET   "},
                { 0x47,  "REG_A2B0_PDMCTL       "},
                { 0x48,  "REG_A2B0_ERRMGMT      "},
                { 0x49,  "REG_A2B0_CLKCFG       "},
                { 0x4A,  "REG_A2B0_GPIODAT      "},
                { 0x4B,  "REG_A2B0_GPIODATSET   "},
                { 0x4C,  "REG_A2B0_GPIODATCLR   "},
                { 0x4D,  "REG_A2B0_GPIOOEN      "},
                { 0x4E,  "REG_A2B0_GPIOIEN      "},
                { 0x4F,  "REG_A2B0_GPIOIN       "},
                { 0x50,  "REG_A2B0_PINTEN       "},
                { 0x51,  "REG_A2B0_PINTINV      "},
                { 0x52,  "REG_A2B0_PINCFG       "},
                { 0x53,  "REG_A2B0_I2STEST      "},
                { 0x54,  "REG_A2B0_RAISE        "},
                { 0x55,  "REG_A2B0_GENERR       "},
                { 0x56,  "REG_AD242X0_I2SRRATE  "},
                { 0x57,  "REG_AD242X0_I2SRRCTL  "},
                { 0x58,  "REG_AD242X0_I2SRRSOFFS"},
                { 0x59,  "REG_AD242X0_CLK1CFG   "},
                { 0x5A,  "REG_AD242X0_CLK2CFG   "},
                { 0x5B,  "REG_AD242X0_BMMCFG    "},
                { 0x5C,  "REG_AD242X0_SUSCFG    "},
                { 0x5d,  "A2B_REG_PDMCTL2       "},
                { 0x60,  "REG_AD242X0_UPMASK0   "},
                { 0x61,  "REG_AD242X0_UPMASK1   "},
                { 0x62,  "REG_AD242X0_UPMASK2   "},
                { 0x63,  "REG_AD242X0_UPMASK3   "},
                { 0x64,  "REG_AD242X0_UPOFFSET  "},
                { 0x65,  "REG_AD242X0_DNMASK0   "},
                { 0x66,  "REG_AD242X0_DNMASK1   "},
                { 0x67,  "REG_AD242X0_DNMASK2   "},
                { 0x68,  "REG_AD242X0_DNMASK3   "},
                { 0x69,  "REG_AD242X0_DNOFFSET  "},
                { 0x6a,  "A2B_REG_CHIPID0       "},
                { 0x6b,  "A2B_REG_CHIPID1       "},
                { 0x6c,  "A2B_REG_CHIPID2       "},
                { 0x6d,  "A2B_REG_CHIPID3       "},
                { 0x6e,  "A2B_REG_CHIPID4       "},
                { 0x6f,  "A2B_REG_CHIPID5       "},
                { 0x70,  "REG_AD242X0_UMSK0CC   "},
                { 0x71,  "REG_AD242X0_UMSK1CC   "},
                { 0x72,  "REG_AD242X0_UMSK2CC   "},
                { 0x73,  "REG_AD242X0_UMSK3CC   "},
                { 0x74,  "REG_AD242X0_UOFFSCC   "},
                { 0x75,  "REG_AD242X0_DMSK0CC   "},
                { 0x76,  "REG_AD242X0_DMSK1CC   "},
                { 0x77,  "REG_AD242X0_DMSK2CC   "},
                { 0x78,  "REG_AD242X0_DMSK3CC   "},
                { 0x79,  "REG_AD242X0_DOFFSCC   "},
                { 0x80,  "REG_AD242X0_GPIODEN   "},
                { 0x81,  "REG_AD242X0_GPIOD0MSK "},
                { 0x82,  "REG_AD242X0_GPIOD1MSK "},
                { 0x83,  "REG_AD242X0_GPIOD2MSK "},
                { 0x84,  "REG_AD242X0_GPIOD3MSK "},
                { 0x85,  "REG_AD242X0_GPIOD4MSK "},
                { 0x86,  "REG_AD242X0_GPIOD5MSK "},
                { 0x87,  "REG_AD242X0_GPIOD6MSK "},
                { 0x88,  "REG_AD242X0_GPIOD7MSK "},
                { 0x89,  "REG_AD242X0_GPIODDAT  "},
                { 0x8A,  "REG_AD242X0_GPIODINV  "},
                { 0x90,  "REG_AD242X0_MBOX0CTL  "},
                { 0x91,  "REG_AD242X0_MBOX0STAT "},
                { 0x92,  "REG_AD242X0_MBOX0B0   "},
                { 0x93,  "REG_AD242X0_MBOX0B1   "},
                { 0x94,  "REG_AD242X0_MBOX0B2   "},
                { 0x95,  "REG_AD242X0_MBOX0B3   "},
                { 0x96,  "REG_AD242X0_MBOX1CTL  "},
                { 0x97,  "REG_AD242X0_MBOX1STAT "},
                { 0x98,  "REG_AD242X0_MBOX1B0   "},
                { 0x99,  "REG_AD242X0_MBOX1B1   "},
                { 0x9A,  "REG_AD242X0_MBOX1B2   "},
                { 0x9B,  "REG_AD242X0_MBOX1B3   "},
                { 0xF0,  "REG_A2B0_EFUSEADDR    "},
                { 0xF1,  "REG_A2B0_EFUSERDAT    "},
                { 0xA0,  "REG_AD242X0_AMSCTL0   "},
                { 0xA1,  "REG_AD242X0_AMSCTL1   "},
                { 0xA2,  "REG_AD242X0_AMSCTL2   "},
                { 0xA3,  "REG_AD242X0_AMSCTL3   "},
                { 0xA4,  "REG_AD242X0_AMSCTL4   "},
                { 0xA5,  "REG_AD242X0_AMSSTAT0  "},
                { 0xA6,  "REG_AD242X0_AMSSTAT1  "},
                { 0xA7,  "REG_AD242X0_AMSSTAT2  "},
                { 0xA8,  "REG_AD242X0_AMSSTAT3  "},
                { 0xA9,  "REG_AD242X0_AMSSTAT4  "},
                { 0xAA,  "REG_AD242X0_AMSCLR    "},
                { 0xF2,  "REG_A2B0_EFUSEWDAT    "},
                { 0xF3,  "REG_AD242X0_TM1KEY    "},
                { 0xF4,  "REG_AD242X0_TM3KEY    "}
           };
    }

}
