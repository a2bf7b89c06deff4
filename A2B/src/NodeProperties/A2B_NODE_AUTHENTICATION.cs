/*
 * Defines two structs for node identity checks. The first holds six bytes for vendor, version,
 * product and capability matching. The second describes a custom ID check, read from memory or
 * from GPIO pins, with timeout and retry counts.
 */
using System;

namespace A2B.NodeProperties
{
    public struct A2B_NODE_AUTHENTICATION
    {
        public Byte nVendorID;
        public Byte nVersionID;
        public Byte nProductID;
        public Byte nCapability;
        public Byte bTransceiverAuth;
        public Byte bAnalyzerNode;
    }

    public struct A2B_CUSTOM_NODE_AUTHENTICATION
    {
        public Byte bCustomNodeIdAuth;
        public Byte bReadFrmMemory;
        public Byte nDeviceAddr;
        public Byte nNodeIdFormat;
        /// <summary>
        /// The array and nNodeIdLength are separate fields; nothing here keeps the count equal to
        /// the array's length, and the array is null by default.
        /// </summary>
        public Byte[] nNodeId;
        public Int32 nNodeIdLength;
        public Int32 nReadMemAddrWidth;
        public UInt32 nReadMemAddr;
        public Byte bReadGpioPins;
        public Byte[] aGpio;
        public Int32 nMaxTimeOut;
        public Int32 nRetryCnt;
    }
}
