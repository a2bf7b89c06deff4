namespace A2B.NodeProperties
{
    /// <summary>
    /// The network definition structure for target device.
    /// </summary>
    public struct RALDAREN_A2B_NETWORK_CONFIG 
    {
        /// <summary>
        /// The discovery mode, holding an RALDAREN_A2B_DISCOVERY_MODE value.
        /// Enter simple discovery with bLineDiagnostics set to false if you do not expect peripheral devices and
        /// need a fast boot/rediscovery.
        /// </summary>
        public byte eDiscoveryMode;

        /// <summary>
        /// Set this to true to enable line diagnostics to occur during discovery.
        /// Set this to false to specify that no line diagnostics will be performed.
        /// </summary>
        public byte bLineDiagnostics;

        /// <summary>
        /// Mode to attempt automatic discovery on detection of a critical fault on the network.
        /// </summary>
        public byte bAutoDiscCriticalFault;

        /// <summary>
        /// Number of re-discovery attempts to be performed before fault is reported.
        /// </summary>
        public byte nAttemptsCriticalFault;

        /// <summary>
        /// Mode to attempt automatic discovery on detection of a User Specified fault on the network.
        /// </summary>
        public byte bAutoRediscOnFault;

        /// <summary>
        /// Total number of peripheral devices in the target network.
        /// </summary>
        public byte nNumPeriDevice;

        /// <summary>
        /// Network Peripheral device configuration list. Each element in this list 
        /// points to the configuration details on a given A2B peripheral device.
        /// </summary>
        public A2B_PERIPHERAL_DEVICE_CONFIG[] apPeriConfig;
    } // struct RALDAREN_A2B_NETWORK_CONFIG


    /// <summary>
    /// The BCF definition structure for DSP and A2B BCFs.
    /// </summary>
    public struct RALDAREN_A2B_BCD
    {
        /// <summary>
        /// Total number of A2B master nodes in the network.
        /// </summary>
        public byte nNumMasterNode;

        /// <summary>
        /// Master - slave node network configuration for each exiting A2B master.
        /// </summary>
        public RALDAREN_A2B_MASTER_SLAVE_CONFIG[] aNetworkconfig;

        /// <summary>
        /// Network definitions of A2B target device.
        /// </summary>
        public RALDAREN_A2B_NETWORK_CONFIG sTargetProperties;
    } // struct RALDAREN_A2B_BCD


    /// <summary>
    /// A2B master and associated slave nodes network config definition structure.
    /// </summary>
    public struct RALDAREN_A2B_MASTER_SLAVE_CONFIG
    {
        /// <summary>
        /// Number of slaves under this master.
        /// </summary>
        public byte nNumSlaveNode;

        /// <summary>
        /// A2B Master node definition details.
        /// </summary>
        public ADI_A2B_MASTER_NCD pMasterConfig;

        /// <summary>
        /// A2B Slave node definition details.
        /// </summary>
        public ADI_A2B_SLAVE_NCD[] aSlaveConfig;

        /// <summary>
        /// Common definitions under this all A2B master and associated slaves.
        /// </summary>
        public RALDAREN_A2B_COMMON_CONFIG sCommonSetting;
    } // struct RALDAREN_A2B_MASTER_SLAVE_CONFIG

    /// <summary>
    /// The common network definitions like number of downstream, upstream frames, sample rate, etc under an A2B master.
    /// </summary>
    public struct RALDAREN_A2B_COMMON_CONFIG
    {
        /// <summary>
        /// Downstream payload slot size.
        /// </summary>
        public byte nDwnSlotSize;

        /// <summary>
        /// Upstream payload slot size.
        /// </summary>
        public byte nUpSlotSize;

        /// <summary>
        /// Upstream data compression.
        /// </summary>
        public byte bUpstreamCompression;

        /// <summary>
        /// Downstream data compression.
        /// </summary>
        public byte bDwnstreamCompression;

        /// <summary>
        /// Upstream enable.
        /// </summary>
        public byte bEnableUpstream;

        /// <summary>
        /// Downstream enable.
        /// </summary>
        public byte bEnableDwnstream;

        /// <summary>
        /// Reduced-rate enable flag, stored as 0 or 1 like the other byte flags in this struct.
        /// </summary>
        public byte bEnableReduceRate;

        /// <summary>
        /// System Rate divider setting.
        /// </summary>
        public byte nSysRateDivFactor;

        /// <summary>
        /// Master I2C/SPI communication address (in 7-bit format).
        /// </summary>
        public byte nMasterI2CAddr;

        /// <summary>
        /// I2C/SPI bus address range (7 - 11 bit I2C format).
        /// </summary>
        public byte nBusI2CAddr;
    }  //  struct RALDAREN_A2B_COMMON_CONFIG
}
