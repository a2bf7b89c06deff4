// Stand-in for the host's Analog.BaseLib.IC packages: the units of data the host's ICs write to
// and read from the hardware through a channel. Shapes taken from A2BConfigUtils'
// Analog/BaseLib/IC (PackageEnums.cs, Package.cs), which keeps its own copy, and from A2B's calls.
using System;

namespace Analog.BaseLib.IC
{
    /// <summary>Delegate for "Read" requests: the read data with its status; true if read.</summary>
    public delegate bool ReadReturn(Package[] packs);

    /// <summary>Priorities for handling commands.</summary>
    public enum PriorityLevel
    {
        High = 0,
        Medium = 1,
        Low = 2
    }

    /// <summary>Feature(s) specific to the IC.</summary>
    public enum SpecialFormat
    {
        SIGMASTUDIO_SLEW,
        A2B,
        BYTE_ADDRESSABLE,
        NONE
    }

    /// <summary>How a package's data is written.</summary>
    public enum PackMode
    {
        Default = -1,
        MemWrite = 0,
        Safeload = 1,
        Custom = 2,
        NonModulo = 3
    }

    /// <summary>Status of a <see cref="Package"/> on its way to the hardware.</summary>
    public enum ComStatus
    {
        None = 0,
        ToBeSend = 1,
        Sent = 2,
        Error = 3,
        /// <summary>Handed to a remote driver, which changed it on the way.</summary>
        MODIFIED_REMOTELY = 4
    }

    /// <summary>A block of bytes for one address of one chip.</summary>
    [Serializable]
    public class Package
    {
        public object sender;
        public object chip;
        public int mode;
        public int waitTime;
        public PriorityLevel priority;
        public string specialformat;
        public bool isstatic;
        public bool read;
        public bool readwrite;
        public string FriendlyName;
        public string parameterName;
        public uint address;
        public byte[] values;
        public bool capture = true;
        public int deviceAddress = -1;
        public bool export = true;
        private bool _is_lower_memory = true;
        public int addrWidth = 2;
        public int ReadBackAddress;
        public object data;
        public ComStatus status;
        public int RegisterByteLength;
        public int SplitDelay;
        public int coreid;
        public int protocol;
        public int algbaseaddress = -1;
        public int algbaseaddressoffset = -1;
        public int repnumber = -1;
        /// <summary>SPI command sent before the data, <see cref="spiCmdWidth"/> bytes wide.</summary>
        public uint spiCmd;
        public int spiCmdWidth;

        public Package(object sender_, object chip_)
            : this(sender_, chip_, "")
        {
        }

        public Package(object sender_, object chip_, string parameterName_)
        {
            sender = sender_;
            chip = chip_;
            mode = -1;
            protocol = -1;
            waitTime = -1;
            priority = PriorityLevel.Medium;
            parameterName = parameterName_;
            address = 0;
            values = null; data = null;
            status = ComStatus.None;
            capture = true;
        }

        public Package(object sender_, object chip_, string parameterName_, int repeaternumber_)
            : this(sender_, chip_, parameterName_)
        {
            repnumber = repeaternumber_;
        }

        public Package(object sender_, object chip_, uint address, int byteLength)
            : this(sender_, chip_, address)
        {
            values = new byte[byteLength];
        }

        public Package(object sender_, object chip_, uint address)
            : this(sender_, chip_, "")
        {
            this.address = address;
        }

        public Package(Package packFrom)
        {
            sender = packFrom.sender;
            chip = packFrom.chip;
            mode = packFrom.mode;
            protocol = packFrom.protocol;
            waitTime = packFrom.waitTime;
            priority = packFrom.priority;
            FriendlyName = packFrom.FriendlyName;
            parameterName = packFrom.parameterName;
            address = packFrom.address;
            deviceAddress = packFrom.deviceAddress;
            RegisterByteLength = packFrom.RegisterByteLength;
            spiCmd = packFrom.spiCmd;
            spiCmdWidth = packFrom.spiCmdWidth;
            if (packFrom.values != null) packFrom.CopyValueTo(this);
            data = null;
            read = packFrom.read; readwrite = packFrom.readwrite;
            status = ComStatus.None;
            capture = true;
        }

        public object GetSender()
        {
            return sender;
        }

        /// <summary>Called with the bytes read back for this package.</summary>
        public virtual void ChipCallback(byte[] source, int offsetSource, int atIndex)
        {
            if (source == null) return;
            if (values == null) values = new byte[source.Length - offsetSource];
            int n = Math.Min(values.Length - atIndex, source.Length - offsetSource);
            if (n > 0) Array.Copy(source, offsetSource, values, atIndex, n);
        }

        public bool Export
        {
            get { return export; }
            set { export = value; }
        }

        public bool Is_Lower_Memory
        {
            get { return _is_lower_memory; }
            set { _is_lower_memory = value; }
        }

        public void CopyValueTo(Package pack)
        {
            pack.values = new byte[this.values.Length];
            this.values.CopyTo(pack.values, 0);
        }
    }

    /// <summary>What a read gives back.</summary>
    public class PackageReturn
    {
        public uint ReadAddress;

        public PackageReturn()
        {
        }

        public PackageReturn(string name, Array data)
        {
            Name = name;
            ReturnData = data;
        }

        public Array ReturnData { get; set; }
        public Array ReturnBytes { get; set; }
        public string Name { get; set; }
    }

    /// <summary>A wait of some milliseconds between packages.</summary>
    public class PackDelay : Package
    {
        public PackDelay(object sender, object chip, string parameter_name, int wait_ms)
            : base(sender, chip, parameter_name, wait_ms)
        {
            waitTime = wait_ms;
            parameterName = sender + "." + parameter_name;
            values = new byte[] { (byte)(wait_ms >> 8), (byte)(wait_ms & 0xFF) };
            address = 0;
            mode = 0;
        }
    }

    /// <summary>One fixed-point 32-bit value.</summary>
    public class FixInt32Package : Package
    {
        public FixInt32Package(object sender, object chip, string parameterName)
            : base(sender, chip, parameterName)
        {
        }

        /// <summary>The raw big-endian bytes of the value.</summary>
        public byte[] Values
        {
            get { return values; }
            set { values = value; }
        }

        /// <summary>The value as a number.</summary>
        public double TruncatedValue
        {
            get { return FromBytes(values, 0); }
        }

        internal static double FromBytes(byte[] b, int at)
        {
            if (b == null || b.Length < at + 4) return 0;
            return (b[at] << 24) | (b[at + 1] << 16) | (b[at + 2] << 8) | b[at + 3];
        }
    }

    /// <summary>Several fixed-point 32-bit values.</summary>
    public class FixInt32ArrayPackage : Package
    {
        public FixInt32ArrayPackage(object sender, object chip, string parameterName)
            : base(sender, chip, parameterName)
        {
        }

        public double[] TruncatedValues
        {
            get
            {
                int n = values == null ? 0 : values.Length / 4;
                double[] r = new double[n];
                for (int i = 0; i < n; i++) r[i] = FixInt32Package.FromBytes(values, 4 * i);
                return r;
            }
        }
    }

    /// <summary>One floating-point value.</summary>
    public class FloatPackage : Package
    {
        public FloatPackage(object sender, object chip, string parameterName)
            : base(sender, chip, parameterName)
        {
        }

        public double DoubleValue
        {
            get { return values == null || values.Length < 4 ? 0 : BitConverter.ToSingle(values, 0); }
        }
    }

    /// <summary>Several floating-point values.</summary>
    public class FloatArrayPackage : Package
    {
        public FloatArrayPackage(object sender, object chip, string parameterName)
            : base(sender, chip, parameterName)
        {
        }

        public double[] DoubleValues
        {
            get
            {
                int n = values == null ? 0 : values.Length / 4;
                double[] r = new double[n];
                for (int i = 0; i < n; i++) r[i] = BitConverter.ToSingle(values, 4 * i);
                return r;
            }
        }
    }

    /// <summary>The package modes of register access.</summary>
    public static class ReadWrite
    {
        /// <summary>A plain register access, the mode a new package has.</summary>
        public const int MODE_REG = 0;
    }

    /// <summary>The mode types a command list can be recorded under.</summary>
    public static class INFO_TYPE
    {
        /// <summary>No mode: the commands are not grouped under a mode.</summary>
        public const string NONE = "";
    }

    /// <summary>Device-level values.</summary>
    public static class DEVICE
    {
        /// <summary>Whether a target operation is valid.</summary>
        public enum STATUS
        {
            INVALID = 0,
            VALID = 1
        }
    }
}
