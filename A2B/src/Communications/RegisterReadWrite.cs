/*
 * Holds the connection settings for one IC in comm_info, a struct giving the bus protocol,
 * register address sizes, I2C address and IC name. It also exposes CommError and CommEstablished
 * events. The protected On methods raise these events and are virtual, so subclasses can change
 * how they fire.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;

using Analog.FixInt;
using Analog.BaseLib;
using Analog.BaseLib.Capture;
using Analog.BaseLib.IC;

namespace Communications
{
    public class RegisterReadWrite
    {
        public IC_Info comm_info;

        public enum communication_type
        {
            I2C,            // I2C protocol with 1 bytes of register address
            SPI,            // default SPI protocol
            SPI_L,          // SPI protocol with length
            SPI_M           // SPI protocol with MICKEY
        }
        /// <summary>
        /// As a struct, comm_info is held by value: copying it into a local copies the settings, so
        /// changes must be made on comm_info itself.
        /// </summary>
        public struct IC_Info
        {
            public int _NumRegAddrBytes;
            public communication_type _communication;
            public int _I2C_Address;
            public int RegAddress_Size; // count in bytes
            public string IC_Name;
        }

        #region Events

        public event EventHandler CommError;
        protected virtual void OnCommError()
        {
            EventArgs e = new EventArgs();
            // The null check skips raising the event when no handler is attached, since invoking a
            // null delegate throws NullReferenceException.
            if (CommError != null)
            {
                CommError(this, e);
            }
        }

        public event EventHandler CommEstablished;
        protected virtual void OnCommEstablished()
        {
            EventArgs e = new EventArgs();
            if (CommEstablished != null)
            {
                CommEstablished(this, e);
            }
        }

        #endregion

        public void DataChanged(object sender, System.EventArgs e)
        {
        }
        
        public void Write(ref byte[] writebuf, int Length, int regSize, int address)
        {
        }

        public void Read(ref byte[] readBuf, int readbackcount, ref byte[] readAddress, Analog.BaseLib.IC.Package pack, Analog.FixInt.Register reg)
        {

        }

        public void ReadBack(object sender, System.EventArgs e)
        {
        }

        public bool _error_displayed = false;
    }
}
