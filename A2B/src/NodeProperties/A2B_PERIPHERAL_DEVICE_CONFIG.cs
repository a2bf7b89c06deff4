/*
 * Describes one peripheral device: I2C use and address, a device type byte, an enable and a
 * channel count for each of two transmit and two receive lines, a discovery flag and a config file
 * name.
 */
namespace A2B.NodeProperties
{
    public struct A2B_PERIPHERAL_DEVICE_CONFIG
    {
        public byte bI2CInterfaceInUse;
        public byte nI2Caddr;
        public byte eDeviceType;
        public byte bUseTx0;
        public byte bUseRx0;
        public byte bUseTx1;
        public byte bUseRx1;
        public byte nChTx0;
        public byte nChRx0;
        public byte nChTx1;
        public byte nChRx1;
        public byte bPgmDiscovery;
        public string sPeriConfigFileName;
    }
}
