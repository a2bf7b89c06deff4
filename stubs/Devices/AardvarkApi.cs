// Stand-in for the TotalPhase Aardvark API (aardvark.net): the aa_* functions and enums that the
// plug-in and the AardvarkUSB wrapper call, working on the Aardvark adapter stand-ins.
using Devices;

namespace TotalPhase
{
    public enum AardvarkSpiPolarity
    {
        AA_SPI_POL_RISING_FALLING = 0,
        AA_SPI_POL_FALLING_RISING = 1,
    }

    public enum AardvarkSpiPhase
    {
        AA_SPI_PHASE_SAMPLE_SETUP = 0,
        AA_SPI_PHASE_SETUP_SAMPLE = 1,
    }

    public enum AardvarkSpiBitorder
    {
        AA_SPI_BITORDER_MSB = 0,
        AA_SPI_BITORDER_LSB = 1,
    }

    public enum AardvarkConfig
    {
        AA_CONFIG_GPIO_ONLY = 0x00,
        AA_CONFIG_SPI_GPIO = 0x01,
        AA_CONFIG_GPIO_I2C = 0x02,
        AA_CONFIG_SPI_I2C = 0x03,
    }

    public enum AardvarkI2cFlags
    {
        AA_I2C_NO_FLAGS = 0x00,
        AA_I2C_NO_STOP = 0x04,
    }

    public static class AardvarkApi
    {
        public const ushort AA_PORT_NOT_FREE = 0x8000;
        public const byte AA_TARGET_POWER_NONE = 0x00;
        public const byte AA_TARGET_POWER_BOTH = 0x03;
        public const byte AA_I2C_PULLUP_NONE = 0x00;
        public const byte AA_I2C_PULLUP_BOTH = 0x03;

        public const int AA_OK = 0;
        public const int AA_UNABLE_TO_OPEN = -7;
        public const int AA_INVALID_HANDLE = -9;
        public const int AA_I2C_SLAVE_ADDR_NACK = -102;

        /// <summary>
        /// Fills the port numbers (AA_PORT_NOT_FREE set when open) and unique IDs of the adapters
        /// plugged in; returns how many there are.
        /// </summary>
        public static int aa_find_devices_ext(int num_devices, ushort[] devices, int num_ids, uint[] unique_ids)
        {
            var plugged = AardvarkAdapter.Plugged;
            for (int i = 0; i < plugged.Count; i++)
            {
                if (i < num_devices)
                    devices[i] = (ushort)(i | (plugged[i].Open ? AA_PORT_NOT_FREE : 0));
                if (i < num_ids)
                    unique_ids[i] = plugged[i].UniqueId;
            }
            return plugged.Count;
        }

        /// <summary>Opens the adapter on a port; the handle is the port number plus one.</summary>
        public static int aa_open(int port_number)
        {
            var plugged = AardvarkAdapter.Plugged;
            if (port_number < 0 || port_number >= plugged.Count || plugged[port_number].Open)
                return AA_UNABLE_TO_OPEN;
            plugged[port_number].Open = true;
            return port_number + 1;
        }

        public static int aa_close(int aardvark)
        {
            AardvarkAdapter a = Find(aardvark);
            if (a == null)
                return AA_INVALID_HANDLE;
            a.Open = false;
            return 1;
        }

        public static int aa_configure(int aardvark, AardvarkConfig config)
        {
            return Find(aardvark) == null ? AA_INVALID_HANDLE : (int)config;
        }

        public static int aa_target_power(int aardvark, byte power_mask)
        {
            AardvarkAdapter a = Find(aardvark);
            if (a == null)
                return AA_INVALID_HANDLE;
            a.TargetPower = power_mask != AA_TARGET_POWER_NONE;
            return power_mask;
        }

        public static int aa_i2c_pullup(int aardvark, byte pullup_mask)
        {
            AardvarkAdapter a = Find(aardvark);
            if (a == null)
                return AA_INVALID_HANDLE;
            a.I2CPullups = pullup_mask != AA_I2C_PULLUP_NONE;
            return pullup_mask;
        }

        /// <summary>Sets the I2C bitrate; returns the bitrate set, in kHz.</summary>
        public static int aa_i2c_bitrate(int aardvark, int bitrate_khz)
        {
            // This stub stores and returns the requested rate unchanged, whereas the Aardvark
            // library returns the rate the adapter actually set, which can differ from the one
            // asked for.
            AardvarkAdapter a = Find(aardvark);
            if (a == null)
                return AA_INVALID_HANDLE;
            a.I2CBitrateKhz = bitrate_khz;
            return bitrate_khz;
        }

        /// <summary>Sets the SPI bitrate; returns the bitrate set, in kHz.</summary>
        public static int aa_spi_bitrate(int aardvark, int bitrate_khz)
        {
            AardvarkAdapter a = Find(aardvark);
            if (a == null)
                return AA_INVALID_HANDLE;
            a.SpiBitrateKhz = bitrate_khz;
            return bitrate_khz;
        }

        public static int aa_spi_configure(int aardvark, AardvarkSpiPolarity polarity, AardvarkSpiPhase phase, AardvarkSpiBitorder bitorder)
        {
            AardvarkAdapter a = Find(aardvark);
            if (a == null)
                return AA_INVALID_HANDLE;
            a.SpiPolarity = polarity;
            a.SpiPhase = phase;
            a.SpiBitorder = bitorder;
            return AA_OK;
        }

        /// <summary>Writes num_bytes to a 7-bit slave address; returns the bytes written.</summary>
        public static int aa_i2c_write(int aardvark, ushort slave_addr, AardvarkI2cFlags flags, ushort num_bytes, byte[] data_out)
        {
            // The flags argument is ignored here and in aa_i2c_read, so AA_I2C_NO_STOP has no
            // effect; the Aardvark library ends the transaction without a stop condition when that
            // flag is given.
            AardvarkAdapter a = Find(aardvark);
            if (a == null)
                return AA_INVALID_HANDLE;
            return a.Bus.Write(slave_addr, data_out, num_bytes) ? num_bytes : AA_I2C_SLAVE_ADDR_NACK;
        }

        /// <summary>Reads num_bytes from a 7-bit slave address; returns the bytes read.</summary>
        public static int aa_i2c_read(int aardvark, ushort slave_addr, AardvarkI2cFlags flags, ushort num_bytes, byte[] data_in)
        {
            AardvarkAdapter a = Find(aardvark);
            if (a == null)
                return AA_INVALID_HANDLE;
            return a.Bus.Read(slave_addr, data_in, num_bytes) ? num_bytes : AA_I2C_SLAVE_ADDR_NACK;
        }

        /// <summary>Clocks out out_num_bytes and reads in_num_bytes back; returns the bytes read.</summary>
        public static int aa_spi_write(int aardvark, ushort out_num_bytes, byte[] data_out, ushort in_num_bytes, byte[] data_in)
        {
            AardvarkAdapter a = Find(aardvark);
            if (a == null)
                return AA_INVALID_HANDLE;
            byte[] miso = a.Bus.Spi(data_out, out_num_bytes, in_num_bytes);
            System.Array.Copy(miso, data_in, in_num_bytes);
            return in_num_bytes;
        }

        private static AardvarkAdapter Find(int aardvark)
        {
            var plugged = AardvarkAdapter.Plugged;
            int port = aardvark - 1;
            if (port < 0 || port >= plugged.Count || !plugged[port].Open)
                return null;
            return plugged[port];
        }
    }
}
