using System;

using System.Windows.Forms;

namespace A2B.NodeProperties
{
    /// <summary>
    /// This class provides constants that are used in A2B properties.
    /// </summary>
    [Serializable()]
    public static class
        RALDAREN_A2B_PropertyConstants
    {
        // generic constants.

        //! The total numbers of A2B1.2 registers.
        public const int RALDAREN_A2B_TOTAL_REGISTERS = 104;

        /// <summary>
        /// The maximum slave node per A2B master node.
        /// </summary>
        public const int RALDAREN_A2B_MAX_SLAVE_NODES_PER_MASTER = 16;

        /// <summary>
        /// The maximum number of A2B master nodes.
        /// </summary>
        public const int RALDAREN_A2B_MAX_MASTER_NODES = 4;

        /// <summary>
        /// The total network A2B nodes (master + slave nodes).
        /// </summary>
        public const int RALDAREN_A2B_MAX_GRAPH_NODES = 24;

        /// <summary>
        /// Shares its name with RALDAREN_A2B_AUDIO_ROUTING_CONSTANTS.MAX_NUMBER_OF_CHANNELS, which
        /// is 32, so always qualify it with the class name. An unqualified reference picks
        /// whichever class is in scope.
        /// </summary>
        public const int MAX_NUMBER_OF_CHANNELS = 64;

        /// <summary>
        /// Equals MAX_USB_BUFFER_SIZE_BYTE (6000), so one peripheral configuration unit fits in one
        /// USB buffer. That buffer is 1500 uints or 3000 uint16 values.
        /// </summary>
        public const int RALDAREN_A2B_MAX_PERI_CONFIG_UNIT_SIZE = 6000;

        /// <summary>
        /// The maximum definitions in BCF file.
        /// </summary>
        public const int RALDAREN_A2B_MAX_BCF_DEF = 40;

        /// <summary>
        /// The maximum peripheral device per A2B device.
        /// </summary>
        public const int RALDAREN_A2B_MAX_DEVICES_PER_NODE = 16;

        //! The A2B node graph data length.
        public const int RALDAREN_A2B_GRAPH_DATA_LENGTH = 1024;

        /// <summary>
        /// The per-group register counts below size the arrays for each register set. Changing one
        /// changes the layout of every later group.
        /// </summary>
        public const int RALDAREN_A2B_MAX_REGISTER_SET = 12;

        public const int RALDAREN_A2B_MAX_CH_REGISTERS = 2;

        public const int RALDAREN_A2B_MAX_ID_REGISTERS = 4;

        public const int RALDAREN_A2B_MAX_CTL_REGISTERS = 23;

        public const int RALDAREN_A2B_MAX_STAT_REGISTERS = 5;

        public const int RALDAREN_A2B_MAX_INT_REGISTERS = 14;

        public const int RALDAREN_A2B_MAX_I2CI2S_REGISTERS = 17;

        public const int RALDAREN_A2B_MAX_PINIO_REGISTERS = 12;

        public const int RALDAREN_A2B_MAX_GPIOD_REGISTERS = 11;

        public const int RALDAREN_A2B_MAX_MBOX_REGISTERS = 12;

        public const int RALDAREN_A2B_MAX_PRBS_REGISTERS = 9;

        public const int RALDAREN_A2B_MAX_TUNING_REGISTERS = 5;

        public const int RALDAREN_A2B_MAX_CHIPTST_REGISTERS = 2;

        public const int RALDAREN_A2B_MAX_EFUSE_REGISTERS = 3;

        public const int RALDAREN_A2B_MAX_SHADOW_REGISTERS = 8;

        // USBi related definitions.
        //! USBi sync command key.
        public const int RALDAREN_A2B_USB_SYNC = 0x1000;


        //! USBi graph download command key.
        public const int RALDAREN_A2B_GRAPH_DOWNLOAD = 0x2000;

        /// <summary>
        /// Command to update an A2B node.
        /// </summary>
        public const int RALDAREN_A2B_UPDATE_NODE = 0x2001;

        //! USBi update graph command key.
        public const int RALDAREN_A2B_UPDATE_GRAPH = 0x2002;

        //! USBi update target properties command key. Subsequent message contains the target properties data.
        public const int RALDAREN_A2B_UPDATE_TARGET_PROPERTIES = 0x2003;

        /// <summary>
        /// Command keys are grouped by their high nibble: 0x1000 sync, 0x2000 download and update,
        /// 0x3000 requests, 0x4000 responses. Each response equals its request plus 0x1000, for
        /// example register read 0x3005 and 0x4005. Keep that pairing when adding a command.
        /// </summary>
        public const int RALDAREN_A2B_AUDIO_ROUTING_TABLE = 0x2006;

        //! USBi discovery status request command key.
        public const int RALDAREN_A2B_DISCOVERY_STATUS_REQUEST = 0x3000;

        //! USBi get all register values request command key.
        public const int RALDAREN_A2B_ALL_REGISTER_REQUEST = 0x3001;

        //! USBi get error status request command key.
        public const int RALDAREN_A2B_ERROR_STATUS_REQUEST = 0x3002;

        //! USBi get bert value request command key.
        public const int RALDAREN_A2B_CALCULATE_BERT_REQUEST = 0x3003;

        //! USBi stop bert request command key.
        public const int RALDAREN_A2B_STOP_BERT_REQUEST = 0x3004;

        //! USBi get read register value request command key.
        public const int RALDAREN_A2B_REGISTER_READ_REQUEST = 0x3005;

        //! USBi get write register value request command key.
        public const int RALDAREN_A2B_REGISTER_WRITE_REQUEST = 0x3006;

        //! USBi get register value request command key for a peri device.
        public const int RALDAREN_A2B_PERI_REGISTER_READ_REQUEST = 0x3007;

        //! USBi get write register value request command key for a peri device.
        public const int RALDAREN_A2B_PERI_REGISTER_WRITE_REQUEST = 0x3008;

        //! USBi get register block read value request command key (address auto increment).
        public const int RALDAREN_A2B_BLOCK_REGISTER_READ_REQUEST = 0x3009;

        //! USBi get register block write value request command key (address auto increment).
        public const int RALDAREN_A2B_BLOCK_REGISTER_WRITE_REQUEST = 0x300A;

        //! USBi get register block read value request command key (address auto increment) for peri device.
        public const int RALDAREN_A2B_TARGET_PERI_REGISTER_BLOCK_READ_REQUEST = 0x300B;

        //! USBi get register block write value request command key (address auto increment) for peri device.
        public const int RALDAREN_A2B_TARGET_PERI_REGISTER_BLOCK_WRITE_REQUEST = 0x300C;

        //! USBi get software version number request command key.
        public const int RALDAREN_A2B_SOFTWARE_VERSION_NUMBER_REQUEST = 0x300D;

        //! USBi get bus status request command key.
        public const int RALDAREN_A2B_BUS_STATUS_REQUEST = 0x300E;

        //! USBi discovery status response command key
        public const int RALDAREN_A2B_DISCOVERY_STATUS_RESPONSE = 0x4000;

        //! USBi get all register values response command key.
        public const int RALDAREN_A2B_ALL_REGISTER_RESPONSE = 0x4001;

        //! USBi get error status response command key.
        public const int RALDAREN_A2B_ERROR_STATUS_RESPONSE = 0x4002;

        //! USBi get bert value response command key.
        public const int RALDAREN_A2B_CALCULATE_BERT_RESPONSE = 0x4003;

        //! USBi get read register value response command key.
        public const int RALDAREN_A2B_REGISTER_READ_RESPONSE = 0x4005;

        //! USBi get write register value response command key.
        public const int RALDAREN_A2B_REGISTER_WRITE_RESPONSE = 0x4006;

        //! USBi get register value response command key for a peri device.
        public const int RALDAREN_A2B_PERI_REGISTER_READ_RESPONSE = 0x4007;

        //! USBi get write register value response command key for a peri device.
        public const int RALDAREN_A2B_PERI_REGISTER_WRITE_RESPONSE = 0x4008;

        //! USBi get register block read value response command key (address auto increment).
        public const int RALDAREN_A2B_BLOCK_REGISTER_READ_RESPONSE = 0x4009;

        //! USBi get register block write value response command key (address auto increment).
        public const int RALDAREN_A2B_BLOCK_REGISTER_WRITE_RESPONSE = 0x400A;

        //! USBi get register block read value response command key (address auto increment) for peri device.
        public const int RALDAREN_A2B_TARGET_PERI_REGISTER_BLOCK_READ_RESPONSE = 0x400B;

        //! USBi get register block write value response command key (address auto increment) for peri device.
        public const int RALDAREN_A2B_TARGET_PERI_REGISTER_BLOCK_WRITE_RESPONSE = 0x400C;

        //! USBi get software version number response command key.
        public const int RALDAREN_A2B_SOFTWARE_VERSION_NUMBER_RESPONSE = 0x400D;

        //! USBi get bus status response command key.
        public const int RALDAREN_A2B_BUS_STATUS_RESPONSE = 0x400E;

        //! Bytes in a USB buffer.
        public const int MAX_USB_BUFFER_SIZE_BYTE = 6000;

        //! Uint in a USB buffer.
        public const int MAX_USB_BUFFER_SIZE_UINT = (MAX_USB_BUFFER_SIZE_BYTE / 4);

        //! Uint16_t in a USB buffer.
        public const int MAX_USB_BUFFER_SIZE_UINT16 = (MAX_USB_BUFFER_SIZE_BYTE / 2);

        //! Global limit for the size of the power briev packets.
        public const int MAX_PB_BUFFER_SIZE_BYTE = 4096;

        // the max numbers of streams per node ,this really depels on the device
        public const int RALDAREN_A2B_STREAMS_PER_NODE = 32;

        //! MED or HIGH power mode rediscover waiting time in millisec.
        public const int RALDAREN_A2B_MEDHGPWR_REDISCWAIT_TIME_INMSEC = 250;

        //! NOR or STD power mode rediscover waiting time in millisec.
        public const int RALDAREN_A2B_STDPWR_REDISCWAIT_TIME_INMSEC = 25;

        //! Re-discover waiting time in millisec.
        public const int RALDAREN_A2B_REDISCWAIT_TIME_INMSEC = 100;

    } //  public static class RALDAREN_A2B_PropertyConstants
}
