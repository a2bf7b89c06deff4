using System;
using System.Windows.Forms;


namespace A2B
{
    /// <summary>
    /// Serializable, so it can be stored together with FieldMonitor records.
    /// </summary>
    [global::System.Serializable]
    public class DeviceInfo
    {
        public bool bIsActive = false;
        public string sDeviceName = "";
        /// <summary>
        /// 0xFF is the starting address until one is assigned.
        /// </summary>
        public ushort nDeviceAddress = 0xFF;
        public byte nAddressWidth =  2;
        public byte nDataWidth = 1;
        public byte nDeviceType = 2;
        public byte nConnectedNodeNum;
        public ushort nMasterI2CAddress = 0x68;

        /// <summary>
        /// nDeviceType values the field monitor reads by name: 1 is a slave node, reached through
        /// its master; 2 is a peripheral on a node (0 is the master node itself).
        /// </summary>
        public enum DEVICE_TYPE
        {
            Master = 1,
            Slave = 2
        }
    }

    /// <summary>
    /// One monitored register field. nFieldAddress and nFieldDataValue are 32-bit, and
    /// nFieldReadInterval starts at 1.
    /// </summary>
    [global::System.Serializable]
    public class FieldMonitor
    {
        public DeviceInfo aDeviceInfo = new DeviceInfo();
        public string sFieldName = "";
        public UInt32 nFieldAddress = 0x00;
        public byte nFieldReadInterval = 1;
        public bool bFieldReadActive = true;
        public UInt32 nFieldDataValue = 0x0;
    }
}
