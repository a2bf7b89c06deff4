// Stand-in for the USBi adapter board: the firmware side of the vendor control requests that
// A2B.WelriRio.A2BUSBi sends through CyUSB. It turns them into I2C (and SPI) transactions on the
// A2B bus stand-in and reports each transfer's status the way the request protocol reads it.
using System;

namespace Devices
{
    public static class UsbiBoard
    {
        public const int VendorId = 0x0456;
        public const int ProductId = 0x7031;

        private const byte CMD_WRITE = 0xB2;
        private const byte CMD_WRITE_READ = 0xB3;
        private const byte CMD_READ = 0xB4;
        private const byte CMD_CHECK_WRITE = 0xB5;
        private const byte CMD_CHECK_READ = 0xB6;
        private const byte CMD_RESET = 0xB7;
        private const byte CMD_POWERBOARD = 0xB8;
        private const byte CMD_LED = 0xB9;
        private const byte CMD_RESET_TOGGLE = 0xBA;

        private const byte FORMAT_I2C = 0x00;

        // Transfer status codes of the request protocol.
        private const byte STATUS_SUCCESS = 0x01;
        private const byte STATUS_FAILED = 0x03;

        private static bool connected = true;
        private static byte writeStatus;
        private static byte readStatus;
        private static byte[] spiCommand = new byte[0];

        /// <summary>Raised with true when the board is plugged in and false when it is pulled.</summary>
        public static event Action<bool> ConnectionChanged;

        /// <summary>Whether the board is plugged in (it is, unless a test or the host pulls it).</summary>
        public static bool Connected
        {
            get { return connected; }
            set
            {
                if (connected == value)
                    return;
                connected = value;
                ConnectionChanged?.Invoke(value);
            }
        }

        /// <summary>The bus the board's I2C port reaches.</summary>
        public static A2BBus Bus { get; set; } = A2BBus.Instance;

        public static bool PowerEnabled { get; private set; } = true;

        public static bool ResetReleased { get; private set; } = true;

        public static bool LedEnabled { get; private set; }

        /// <summary>A control transfer from the host with a data stage of len bytes in buf.</summary>
        internal static bool ControlWrite(byte reqCode, ushort value, ushort index, byte[] buf, int len)
        {
            if (!connected)
                return false;
            bool i2c = (index & 0xFF) == FORMAT_I2C;
            switch (reqCode)
            {
                case CMD_WRITE:
                    if (i2c)
                    {
                        writeStatus = Bus.Write(value, buf, len) ? STATUS_SUCCESS : STATUS_FAILED;
                    }
                    else
                    {
                        // SPI: the first byte travels in wValue.
                        byte[] mosi = new byte[len + 1];
                        mosi[0] = (byte)value;
                        Array.Copy(buf, 0, mosi, 1, len);
                        Bus.Spi(mosi, mosi.Length, 0);
                        writeStatus = STATUS_SUCCESS;
                    }
                    return true;
                case CMD_WRITE_READ:
                    if (i2c)
                    {
                        writeStatus = Bus.Write(value, buf, len) ? STATUS_SUCCESS : STATUS_FAILED;
                    }
                    else
                    {
                        spiCommand = new byte[len + 1];
                        spiCommand[0] = (byte)value;
                        Array.Copy(buf, 0, spiCommand, 1, len);
                        writeStatus = STATUS_SUCCESS;
                    }
                    return true;
                case CMD_RESET:
                    Bus.PowerOn();
                    return true;
                case CMD_POWERBOARD:
                    PowerEnabled = value != 0;
                    ApplyBusPower();
                    return true;
                case CMD_LED:
                    LedEnabled = value != 0;
                    return true;
                case CMD_RESET_TOGGLE:
                    ResetReleased = value != 0;
                    ApplyBusPower();
                    return true;
            }
            return false;
        }

        /// <summary>A control transfer to the host: len bytes are returned in buf.</summary>
        internal static bool ControlRead(byte reqCode, ushort value, ushort index, byte[] buf, int len)
        {
            if (!connected)
                return false;
            switch (reqCode)
            {
                case CMD_READ:
                    if ((index & 0xFF) == FORMAT_I2C)
                    {
                        readStatus = Bus.Read(value, buf, len) ? STATUS_SUCCESS : STATUS_FAILED;
                    }
                    else
                    {
                        byte[] miso = Bus.Spi(spiCommand, spiCommand.Length, len);
                        Array.Copy(miso, buf, len);
                        readStatus = STATUS_SUCCESS;
                    }
                    return true;
                case CMD_CHECK_WRITE:
                    buf[0] = writeStatus;
                    return true;
                case CMD_CHECK_READ:
                    buf[0] = readStatus;
                    return true;
            }
            return false;
        }

        /// <summary>Pending transfers are dropped.</summary>
        internal static void Abort()
        {
            writeStatus = readStatus = 0;
        }

        // The bus answers only while the board powers it and does not hold it in reset; it
        // starts afresh when both come back.
        private static void ApplyBusPower()
        {
            bool was = Bus.Powered;
            Bus.Powered = PowerEnabled && ResetReleased;
            if (!was && Bus.Powered)
                Bus.PowerOn();
        }
    }
}
