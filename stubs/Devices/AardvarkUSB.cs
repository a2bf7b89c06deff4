// Stand-in for the AardvarkUSB wrapper that the plug-in's Aardvark driver (a2b_usbaa), its
// channel block (A2BAardvarkInterface) and the stack's SPI callback call: it opens the Aardvark
// adapters through the TotalPhase API, maps each IC to its adapter and carries I2C and SPI
// transfers. Built from those callers only.
using System.Collections.Generic;
using TotalPhase;

namespace A2B.AArdvark.aardvarkUSB
{
    /// <summary>Transfer formats; the names I2C and SPI are the part-protocol names the buffers are built for.</summary>
    public enum CommsFormat
    {
        I2C = 0,
        SPI = 1,
        CF_SPIM_1 = 2,
    }

    public static class AardvarkUSB
    {
        private const int MaxDevices = 16;
        private const string DevicePrefix = "AARDVARK_";

        /// <summary>Unique IDs of the adapters found, by port.</summary>
        public static uint[] uniqueIds = new uint[MaxDevices];

        // Open adapters by unique ID, and the adapter name ("AARDVARK_<id>") each IC uses.
        private static readonly Dictionary<uint, int> handles = new Dictionary<uint, int>();
        private static readonly Dictionary<string, string> icToDevice = new Dictionary<string, string>();

        /// <summary>Adapters already plugged in are opened when the wrapper is first used.</summary>
        static AardvarkUSB()
        {
            ConnectToggle();
        }

        public static bool IsDeivceConnected
        {
            get { return handles.Count > 0; }
        }

        /// <summary>Closes the open adapters, or opens the free ones; returns whether any is open afterwards.</summary>
        public static bool ConnectToggle()
        {
            if (handles.Count > 0)
            {
                foreach (int h in handles.Values)
                    AardvarkApi.aa_close(h);
                handles.Clear();
                return false;
            }
            ushort[] ports = new ushort[MaxDevices];
            int count = AardvarkApi.aa_find_devices_ext(MaxDevices, ports, MaxDevices, uniqueIds);
            for (int i = 0; i < count && i < MaxDevices; i++)
            {
                if ((ports[i] & AardvarkApi.AA_PORT_NOT_FREE) != 0)
                    continue;
                int h = AardvarkApi.aa_open(ports[i]);
                if (h <= 0)
                    continue;
                AardvarkApi.aa_configure(h, AardvarkConfig.AA_CONFIG_SPI_I2C);
                handles[uniqueIds[i]] = h;
            }
            return handles.Count > 0;
        }

        /// <summary>Routes the transfers of IC ICName through the adapter named sDevName ("AARDVARK_&lt;id&gt;").</summary>
        public static void CreateICtoIDHash(string sDevName, string ICName)
        {
            icToDevice[ICName] = sDevName;
        }

        /// <summary>Switches the target power of the open adapters; returns whether it is on.</summary>
        public static bool TargetPower(bool enable)
        {
            bool on = false;
            foreach (int h in handles.Values)
                on = AardvarkApi.aa_target_power(h, enable ? AardvarkApi.AA_TARGET_POWER_BOTH : AardvarkApi.AA_TARGET_POWER_NONE) == AardvarkApi.AA_TARGET_POWER_BOTH;
            return on;
        }

        /// <summary>Switches the I2C pull-ups of the open adapters; returns whether they are on.</summary>
        public static bool I2CPullUps(bool enable)
        {
            bool on = false;
            foreach (int h in handles.Values)
                on = AardvarkApi.aa_i2c_pullup(h, enable ? AardvarkApi.AA_I2C_PULLUP_BOTH : AardvarkApi.AA_I2C_PULLUP_NONE) == AardvarkApi.AA_I2C_PULLUP_BOTH;
            return on;
        }

        public static void SetBitRateSPI(string sIC, int rateKhz)
        {
            int h = HandleFor(sIC);
            if (h > 0)
                AardvarkApi.aa_spi_bitrate(h, rateKhz);
        }

        public static void SetBitrateI2C(string sIC, int rateKhz)
        {
            int h = HandleFor(sIC);
            if (h > 0)
                AardvarkApi.aa_i2c_bitrate(h, rateKhz);
        }

        public static void SetSpiPolarity(string sIC, AardvarkSpiPolarity polarity, AardvarkSpiPhase phase)
        {
            int h = HandleFor(sIC);
            if (h > 0)
                AardvarkApi.aa_spi_configure(h, polarity, phase, AardvarkSpiBitorder.AA_SPI_BITORDER_MSB);
        }

        /// <summary>
        /// Sends len bytes of buf to target (an 8-bit I2C address) over the IC's adapter; under SPI
        /// the bytes are clocked out.
        /// </summary>
        public static bool WriteData(ref byte[] buf, int len, int regByteLen, int target, CommsFormat format, string sIC, int IcType)
        {
            int h = HandleFor(sIC);
            if (h <= 0)
                return false;
            if (format == CommsFormat.I2C)
                return AardvarkApi.aa_i2c_write(h, (ushort)(target >> 1), AardvarkI2cFlags.AA_I2C_NO_FLAGS, (ushort)len, buf) == len;
            return AardvarkApi.aa_spi_write(h, (ushort)len, buf, 0, new byte[0]) >= 0;
        }

        /// <summary>
        /// Sends the address bytes to target, then reads len bytes into buf; under SPI the address
        /// bytes are clocked out and len bytes are clocked in.
        /// </summary>
        public static bool ReadData(ref byte[] buf, int len, ref byte[] address, int regByteLen, int target, CommsFormat format, string sIC, int IcType)
        {
            int h = HandleFor(sIC);
            if (h <= 0)
                return false;
            if (format != CommsFormat.I2C)
                return AardvarkApi.aa_spi_write(h, (ushort)address.Length, address, (ushort)len, buf) == len;
            ushort slave = (ushort)(target >> 1);
            if (address.Length > 0
                && AardvarkApi.aa_i2c_write(h, slave, AardvarkI2cFlags.AA_I2C_NO_STOP, (ushort)address.Length, address) != address.Length)
            {
                return false;
            }
            return AardvarkApi.aa_i2c_read(h, slave, AardvarkI2cFlags.AA_I2C_NO_FLAGS, (ushort)len, buf) == len;
        }

        // The adapter mapped to the IC, or the first open one.
        private static int HandleFor(string sIC)
        {
            string name;
            uint id;
            int h;
            if (sIC != null && icToDevice.TryGetValue(sIC, out name) && name.StartsWith(DevicePrefix)
                && uint.TryParse(name.Substring(DevicePrefix.Length), out id)
                && handles.TryGetValue(id, out h))
            {
                return h;
            }
            foreach (int first in handles.Values)
                return first;
            return 0;
        }
    }
}
