// Stand-in for the CyUSB .NET library (the Cypress USB driver API) with the members
// A2B.WelriRio.A2BUSBi calls. The device list holds the USBi board stand-in while it is plugged
// in, and its control endpoint carries the vendor requests to that board.
using System;
using System.Collections.Generic;
using Devices;

namespace CyUSB
{
    public delegate void App_PnP_Callback(IntPtr pnpEvent, IntPtr hRemovedDevice);

    public static class CyConst
    {
        public const byte DEVICES_CYUSB = 0x01;
        public static readonly IntPtr DBT_DEVICEARRIVAL = new IntPtr(0x8000);
        public static readonly IntPtr DBT_DEVICEREMOVECOMPLETE = new IntPtr(0x8004);
    }

    public class USBDevice
    {
        internal USBDevice(int vendorId, int productId, IntPtr handle)
        {
            VendorID = vendorId;
            ProductID = productId;
            Handle = handle;
        }

        public int VendorID { get; }

        public int ProductID { get; }

        internal IntPtr Handle { get; }
    }

    public class CyUSBDevice : USBDevice
    {
        internal CyUSBDevice(int vendorId, int productId, IntPtr handle)
            : base(vendorId, productId, handle)
        {
            ControlEndPt = new CyControlEndPoint();
        }

        public CyControlEndPoint ControlEndPt { get; }

        public bool Reset()
        {
            return UsbiBoard.Connected;
        }
    }

    public class CyControlEndPoint
    {
        public byte Target { get; set; }

        public byte ReqType { get; set; }

        public byte ReqCode { get; set; }

        public ushort Value { get; set; }

        public ushort Index { get; set; }

        /// <summary>Milliseconds each transfer may take.</summary>
        public uint TimeOut { get; set; }

        /// <summary>Sends len bytes of buf as the data stage of the request set up in the properties.</summary>
        public bool Write(ref byte[] buf, ref int len)
        {
            return UsbiBoard.ControlWrite(ReqCode, Value, Index, buf, len);
        }

        /// <summary>Receives len bytes into buf for the request set up in the properties.</summary>
        public bool Read(ref byte[] buf, ref int len)
        {
            return UsbiBoard.ControlRead(ReqCode, Value, Index, buf, len);
        }

        public bool Abort()
        {
            UsbiBoard.Abort();
            return true;
        }

        public bool Reset()
        {
            return UsbiBoard.Connected;
        }
    }

    /// <summary>
    /// The USB devices of the classes asked for that are plugged in; the PnP callback is told when
    /// the USBi board stand-in comes or goes.
    /// </summary>
    public class USBDeviceList : IDisposable
    {
        private static readonly IntPtr BoardHandle = new IntPtr(1);
        private readonly List<USBDevice> devices = new List<USBDevice>();
        private readonly App_PnP_Callback callback;

        public USBDeviceList(byte deviceMask, App_PnP_Callback fnCallBack)
        {
            callback = fnCallBack;
            if ((deviceMask & CyConst.DEVICES_CYUSB) != 0)
            {
                Add();
                UsbiBoard.ConnectionChanged += OnConnectionChanged;
            }
        }

        public int Count
        {
            get { return devices.Count; }
        }

        public USBDevice this[int vendorId, int productId]
        {
            get { return devices.Find(d => d.VendorID == vendorId && d.ProductID == productId); }
        }

        /// <summary>Adds the devices that have arrived since the list was built.</summary>
        public void Add()
        {
            if (UsbiBoard.Connected && devices.Count == 0)
                devices.Add(new CyUSBDevice(UsbiBoard.VendorId, UsbiBoard.ProductId, BoardHandle));
        }

        public bool Remove(IntPtr hDevice)
        {
            return devices.RemoveAll(d => d.Handle == hDevice) > 0;
        }

        public void Dispose()
        {
            UsbiBoard.ConnectionChanged -= OnConnectionChanged;
            devices.Clear();
        }

        private void OnConnectionChanged(bool connected)
        {
            if (callback == null)
                return;
            if (connected)
                callback(CyConst.DBT_DEVICEARRIVAL, IntPtr.Zero);
            else
                callback(CyConst.DBT_DEVICEREMOVECOMPLETE, BoardHandle);
        }
    }
}
