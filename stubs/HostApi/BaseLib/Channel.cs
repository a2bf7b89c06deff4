// Stand-in for the host's Analog.BaseLib.Channel namespace: the channel blocks (the PC adapters of
// the hardware configuration), their pins, the drivers they make for the ICs linked to them, and
// the attributes the host reads from driver and channel classes. Written from the plug-in's calls;
// the hardware the drivers reach is outside the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Analog.BaseLib.Capture;
using Analog.BaseLib.IC;
using Analog.Data;
using Analog.FixInt;
using Northwoods.Go;

namespace Analog.BaseLib.Channel
{
    /// <summary>The PC adapter protocol a channel or driver class serves ("USBi", "AARDVARK").</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class PCprotocol : Attribute
    {
        public PCprotocol(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>The protocol a class names, or "" when it names none.</summary>
        public static string GetName(Type t)
        {
            PCprotocol a = (PCprotocol)GetCustomAttribute(t, typeof(PCprotocol));
            return a == null ? "" : a.Name;
        }
    }

    /// <summary>The bus protocol a driver talks to its part with ("I2C", "SPI", "All").</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class PartProtocol : Attribute
    {
        private static readonly string[] Names = { "All", BaseHWdriver.partProtocolConsts.I2C, BaseHWdriver.partProtocolConsts.SPI, "A2B" };

        public PartProtocol(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>The number of a protocol name; unknown names count as "All" (0).</summary>
        public static int GetNum(string name)
        {
            int i = Array.IndexOf(Names, name);
            return i < 0 ? 0 : i;
        }

        /// <summary>The name of a protocol number.</summary>
        public static string GetName(int num)
        {
            return num >= 0 && num < Names.Length ? Names[num] : Names[0];
        }

        public static PartProtocol GetAttr(Type t)
        {
            return (PartProtocol)GetCustomAttribute(t, typeof(PartProtocol));
        }
    }

    /// <summary>The bus addresses a driver's part answers on.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class PartAddresses : Attribute
    {
        public PartAddresses(int[] addresses)
        {
            Addresses = addresses ?? new int[0];
        }

        public int[] Addresses { get; private set; }

        public static PartAddresses GetAttr(Type t)
        {
            return (PartAddresses)GetCustomAttribute(t, typeof(PartAddresses));
        }
    }

    /// <summary>How many bytes a register address of the driver's part takes.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class AddressByteLength : Attribute
    {
        public AddressByteLength(int length)
        {
            AddressLength = length;
        }

        public int AddressLength { get; private set; }

        /// <summary>The attribute of a class; a length of 2 when the class has none.</summary>
        public static AddressByteLength GetAttr(Type t)
        {
            return (AddressByteLength)GetCustomAttribute(t, typeof(AddressByteLength)) ?? new AddressByteLength(2);
        }
    }

    /// <summary>Identifies the driver a channel made for one of its pins (the pin's chip select).</summary>
    [Serializable]
    public class HWdriverKey
    {
        /// <summary>No driver.</summary>
        public static readonly HWdriverKey Empty = new HWdriverKey(-1);

        public HWdriverKey(int cs)
        {
            CS = cs;
        }

        public int CS { get; private set; }

        public override bool Equals(object obj)
        {
            HWdriverKey k = obj as HWdriverKey;
            return k != null && k.CS == CS;
        }

        public override int GetHashCode()
        {
            return CS;
        }

        public static bool operator ==(HWdriverKey a, HWdriverKey b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(HWdriverKey a, HWdriverKey b)
        {
            return !(a == b);
        }

        public override string ToString()
        {
            return "CS" + CS;
        }
    }

    /// <summary>A pin of a hardware block: links a channel to an IC.</summary>
    [Serializable]
    public class BaseHWPin : GoPort
    {
        public enum Side
        {
            Left,
            Right
        }

        [NonSerialized] private readonly BaseHWBlock _block;

        public BaseHWPin(BaseHWBlock block, int index)
        {
            _block = block;
            Index = index;
            Active = true;
        }

        /// <summary>The block the pin is on.</summary>
        public BaseHWBlock Block
        {
            get { return _block; }
        }

        /// <summary>The pin's index on its block (the chip select for a channel).</summary>
        public int Index { get; private set; }

        public bool Active { get; set; }

        /// <summary>The first link on the pin, or null.</summary>
        public IGoLink Link
        {
            get { return Links.First; }
        }

        /// <summary>The pin at the other end, or null.</summary>
        public BaseHWPin LinkedPin
        {
            get
            {
                IGoLink l = Link;
                return l == null ? null : l.GetOtherPort(this) as BaseHWPin;
            }
        }

        /// <summary>The name of the block at the other end, or "_" when unlinked.</summary>
        public string DspName
        {
            get
            {
                BaseHWPin other = LinkedPin;
                return other == null || other.Block == null ? "_" : other.Block.Name;
            }
        }

        /// <summary>A channel pin links to one IC pin, and the reverse.</summary>
        public override bool IsValidLink(IGoPort to)
        {
            BaseHWPin other = to as BaseHWPin;
            if (other == null || other == this || !Active || !other.Active) return false;
            if (LinksCount > 0 || other.LinksCount > 0) return false;
            return (_block is BaseChannel && other.Block is BaseIC) || (_block is BaseIC && other.Block is BaseChannel);
        }

        public override string ToString()
        {
            return (_block == null ? "" : _block.Name) + "." + Index;
        }
    }

    /// <summary>A channel that can hand packages from one of its ICs to another.</summary>
    public interface ICrossCommChips
    {
        void WriteCrossChip(int csSender, params Package[] packs);
        bool ReadCrossChip(int csSender, params Package[] packs);
    }

    /// <summary>The memory map of a part over SPI.</summary>
    public class SpiSpecMap
    {
        private readonly List<MemoryField> _fields = new List<MemoryField>();

        public MemoryField ParameterRam { get; set; }

        public void AddField(MemoryField f)
        {
            _fields.Add(f);
        }

        /// <summary>The field holding an address; an unreadable empty field when none does.</summary>
        public MemoryField GetMemoryField(uint address)
        {
            foreach (MemoryField f in _fields)
            {
                if (f.Contain(address)) return f;
            }
            if (ParameterRam != null && ParameterRam.Contain(address)) return ParameterRam;
            return new MemoryField(address, 0, 1, false);
        }
    }

    /// <summary>The memory map of a SigmaDSP part, with its safe-load registers.</summary>
    public class SigmaSpiSpecMap : SpiSpecMap
    {
        public MemoryField SafeLoadDataRegs { get; set; }
        public MemoryField SafeLoadAddressRegs { get; set; }
    }

    /// <summary>The memory map of an ADAU1940-style part, with its target RAM.</summary>
    public class SpiSpecMap1940 : SigmaSpiSpecMap
    {
        public MemoryField TargetRam { get; set; }
    }

    /// <summary>
    /// A driver: how a channel talks to one IC over a PC adapter. Subclasses do the transfers; the
    /// base keeps the addressing the channel sets up.
    /// </summary>
    public abstract class BaseHWdriver
    {
        /// <summary>The part protocol names.</summary>
        public static class partProtocolConsts
        {
            public const string I2C = "I2C";
            public const string SPI = "SPI";
        }

        /// <summary>The low and high byte of a 16-bit count.</summary>
        public static readonly BitVector32.Section byte0 = BitVector32.CreateSection(0xFF);
        public static readonly BitVector32.Section byte1 = BitVector32.CreateSection(0xFF, byte0);

        protected int portAddress;
        protected int portNumber;
        protected string _pcProtocol = "";
        protected int _chipAddress;
        protected int _address_byte_length = 2;
        protected int _partProtocol;
        protected SpiSpecMap spiSpecMap;
        private Package[] _preserved = new Package[0];

        /// <summary>The chip select (pin index on the channel) the driver serves.</summary>
        public int CS { get; set; }

        /// <summary>Sets the port, the protocols and the address length from the class's attributes.</summary>
        public virtual void InitChannel(int portAddr, int portNum, int chipAddress, string protocol, params Package[] registersToPreserve)
        {
            portAddress = portAddr;
            portNumber = portNum;
            _pcProtocol = PCprotocol.GetName(GetType());
            _chipAddress = chipAddress;
            _address_byte_length = AddressByteLength.GetAttr(GetType()).AddressLength;
            _partProtocol = PartProtocol.GetNum(protocol);
            DefinePreservedRegValues(registersToPreserve);
        }

        /// <summary>Keeps the registers whose values the driver must not change.</summary>
        protected void DefinePreservedRegValues(Package[] registersToPreserve)
        {
            _preserved = registersToPreserve ?? new Package[0];
        }

        /// <summary>The registers kept by <see cref="DefinePreservedRegValues"/>.</summary>
        protected Package[] PreservedRegisters
        {
            get { return _preserved; }
        }

        /// <summary>Stamps the driver's part protocol on a package.</summary>
        protected void SetPackPartProtocol(Package pack)
        {
            if (pack != null) pack.protocol = _partProtocol;
        }

        protected void SetPackPartProtocol(Package[] packs)
        {
            if (packs == null) return;
            foreach (Package p in packs) SetPackPartProtocol(p);
        }

        /// <summary>Sets the part up from its registers.</summary>
        public virtual void ProtocolInit(RegisterGroup reg)
        {
        }

        /// <summary>Opens the adapter; false when none can be opened.</summary>
        public virtual bool DoCommunicationInit()
        {
            return false;
        }

        public virtual bool Write(Package pack)
        {
            return Write(new[] { pack });
        }

        /// <summary>Writes the packages; the base has no adapter and writes nothing.</summary>
        public virtual bool Write(Package[] packs)
        {
            return false;
        }

        /// <summary>Reads one package; the base has no adapter and reads nothing.</summary>
        public virtual PackageReturn Read(Package pack)
        {
            return null;
        }

        public virtual PackageReturn Read(Package[] packs)
        {
            PackageReturn last = null;
            foreach (Package p in packs)
            {
                last = Read(p);
                if (last == null) return null;
            }
            return last;
        }

        /// <summary>Writes a package with the part's safe-load mechanism.</summary>
        protected virtual bool SafeLoad(Package pack)
        {
            return Write(pack);
        }

        /// <summary>Loads one page of safe-load data.</summary>
        protected virtual bool WriteSafeLoad(int pageNum, int numWordinPage, int zeroPading, byte[] addresses, params Package[] packs)
        {
            return false;
        }

        /// <summary>
        /// The 16-bit target addresses of consecutive words of a package, high byte first: count
        /// entries of two bytes, one for each word (or page when byPage).
        /// </summary>
        protected byte[] GetAddresses(Package pack, int count, bool byPage)
        {
            int step = 1;
            if (byPage && spiSpecMap is SigmaSpiSpecMap && ((SigmaSpiSpecMap)spiSpecMap).SafeLoadDataRegs != null)
            {
                step = (int)((SigmaSpiSpecMap)spiSpecMap).SafeLoadDataRegs.Size;
            }
            byte[] r = new byte[count * 2];
            for (int i = 0; i < count; i++)
            {
                uint a = (uint)(pack.address + i * step);
                r[2 * i] = (byte)(a >> 8);
                r[2 * i + 1] = (byte)a;
            }
            return r;
        }

        /// <summary>The part protocol name the driver's class declares.</summary>
        public string GetPartProtocol()
        {
            PartProtocol p = PartProtocol.GetAttr(GetType());
            return p == null ? PartProtocol.GetName(_partProtocol) : p.Name;
        }

        /// <summary>The protocol the driver uses when nothing else is chosen.</summary>
        public string GetDefaultProtocol()
        {
            string p = GetPartProtocol();
            return p == "All" ? partProtocolConsts.I2C : p;
        }

        /// <summary>The bus addresses the driver's part answers on.</summary>
        public int[] GetPartAddressSupported()
        {
            PartAddresses a = PartAddresses.GetAttr(GetType());
            return a == null ? new int[0] : a.Addresses;
        }
    }

    /// <summary>A driver for parts reached through the USBi adapter.</summary>
    [PCprotocol("USBi")]
    public abstract class USBiHWDriver : BaseHWdriver
    {
        /// <summary>Opens the USBi: true when the board is plugged in.</summary>
        public override bool DoCommunicationInit()
        {
            return Devices.UsbiBoard.Connected;
        }

        /// <summary>Writes bytes at an address through the driver's own <see cref="BaseHWdriver.Write(Package)"/>.</summary>
        protected bool WriteData(int address, int addrIncrement, byte[] data, int length)
        {
            Package pack = new Package(this, null, (uint)address, length);
            Array.Copy(data, pack.values, Math.Min(length, data.Length));
            pack.deviceAddress = _chipAddress;
            pack.RegisterByteLength = _address_byte_length;
            pack.ReadBackAddress = addrIncrement;
            return Write(pack);
        }
    }

    /// <summary>A driver for parts reached through the Aardvark adapter.</summary>
    [PCprotocol("AARDVARK")]
    public abstract class AardvarkHWDriver : BaseHWdriver
    {
    }

    /// <summary>
    /// Sends a channel's packages to the drivers of their ICs, one after the other as they come.
    /// </summary>
    public class HWManager
    {
        private readonly BaseChannel _channel;

        public HWManager(BaseChannel channel)
        {
            _channel = channel;
        }

        /// <summary>Packages waiting; none, as each is sent when added.</summary>
        public int QueueLength
        {
            get { return 0; }
        }

        /// <summary>Sends each package to the driver of its chip; false when one fails.</summary>
        public bool AddToQueue(Package[] packs)
        {
            bool ok = true;
            foreach (Package pack in packs)
            {
                BaseIC ic = pack.chip as BaseIC;
                BaseHWdriver driver = ic == null ? null : _channel.GetHWDriver(ic.HWDriver.CS);
                if (driver == null) return false;
                if (pack.read)
                {
                    PackageReturn r = driver.Read(pack);
                    if (r == null) ok = false;
                    else if (r.ReturnBytes is byte[]) pack.ChipCallback((byte[])r.ReturnBytes, 0, 0);
                }
                else if (!driver.Write(pack))
                {
                    ok = false;
                }
            }
            return ok;
        }
    }

    /// <summary>
    /// A channel block: the PC adapter of the hardware configuration. Its pins link to ICs; for
    /// each linked IC it makes the driver its class and the IC's part number call for, and hands
    /// the IC's packages to that driver.
    /// </summary>
    [Serializable]
    public abstract class BaseChannel : BaseHWBlock
    {
        /// <summary>Sends the packages to the drivers.</summary>
        [NonSerialized] protected HWManager hwManager;

        [NonSerialized] private readonly Dictionary<int, BaseHWdriver> _drivers = new Dictionary<int, BaseHWdriver>();
        [NonSerialized] private readonly Dictionary<int, BaseIC> _ics = new Dictionary<int, BaseIC>();

        protected BaseChannel()
        {
            hwManager = new HWManager(this);
        }

        protected BaseChannel(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            hwManager = new HWManager(this);
        }

        protected override BaseHWPin.Side PinSide
        {
            get { return BaseHWPin.Side.Right; }
        }

        /// <summary>Sets the block up in a view; the host calls this when the block is placed.</summary>
        public virtual void InitializeChannelView(GoView currentView)
        {
            if (string.IsNullOrEmpty(Text)) Text = _labeltext ?? GetType().Name;
            if (pinarr.Count == 0) CreatePins();
            UsbDeviceNotification(PCdevicesCount(PCprotocol.GetName(GetType())) > 0);
        }

        /// <summary>Shows the adapter's state in the common control.</summary>
        public virtual void UsbDeviceNotification(bool newDeviceFound)
        {
            if (commonCtrl != null) commonCtrl.BackColor = newDeviceFound ? Color.LightGreen : Color.OrangeRed;
        }

        /// <summary>Shows a communication warning for a pin (or the whole block for cs == -1).</summary>
        protected virtual void WarningCom(int cs, bool noCom, bool noConnect)
        {
            if (commonCtrl != null) commonCtrl.BackColor = (noCom || noConnect) ? Color.OrangeRed : Color.LightGreen;
        }

        /// <summary>How many adapters of a protocol are connected.</summary>
        protected virtual int PCdevicesCount(string pcProtocol)
        {
            return 0;
        }

        /// <summary>Puts the PC protocol's name in a text control.</summary>
        protected virtual void PresetPCprototcolCtrl(TextBox ctrl, string pcProtocol)
        {
            ctrl.Text = pcProtocol;
        }

        /// <summary>The PC protocol pin i uses: the channel class's own.</summary>
        protected string SelectedPCprotocol(int i)
        {
            return PCprotocol.GetName(GetType());
        }

        /// <summary>The bus address pin cs's IC is reached at, from the addresses its part supports.</summary>
        protected virtual int ChipAddress(int[] addressSupported, ref string partProtocol, int cs)
        {
            return addressSupported.Length > 0 ? addressSupported[0] : 0;
        }

        /// <summary>
        /// Makes the driver for the IC at the other end of a pin: the BaseHWdriver class in the IC's
        /// assembly whose PartNumber is the IC's and whose PCprotocol is the channel's.
        /// </summary>
        protected virtual BaseHWdriver DefineHWDriverDefault(string pcProtocol, BaseHWPin pin)
        {
            BaseIC ic = pin.LinkedPin == null ? null : pin.LinkedPin.Block as BaseIC;
            if (ic == null) return null;
            string part = PartNumberAttribute.GetName(ic.GetType());
            Type driverType = ic.GetType().Assembly.GetTypes().FirstOrDefault(t =>
                typeof(BaseHWdriver).IsAssignableFrom(t) && !t.IsAbstract
                && PartNumberAttribute.GetName(t) == part && PCprotocol.GetName(t) == pcProtocol
                && t.GetConstructor(Type.EmptyTypes) != null);
            if (driverType == null) return null;
            BaseHWdriver driver = (BaseHWdriver)Activator.CreateInstance(driverType);
            string partProtocol = driver.GetDefaultProtocol();
            int address = ChipAddress(driver.GetPartAddressSupported(), ref partProtocol, pin.Index);
            driver.CS = pin.Index;
            driver.InitChannel(0, pin.Index, address, partProtocol);
            return driver;
        }

        /// <summary>Makes and registers the driver for the IC on a pin.</summary>
        protected void DefineHWDriver(string pcProtocol, BaseIC ic, BaseHWPin pin)
        {
            HWdriverKey key = new HWdriverKey(pin.Index);
            _ics[pin.Index] = ic;
            ic.SetChannel(this, key);
            BaseHWdriver driver = DefineHWDriverDefault(pcProtocol, pin);
            SetHWDriverAndIC(key, driver, ic);
            ic.OnDriverInit();
        }

        /// <summary>Registers the driver and the IC of a key.</summary>
        protected virtual void SetHWDriverAndIC(HWdriverKey key, BaseHWdriver driver, BaseIC ic)
        {
            if (driver == null) _drivers.Remove(key.CS);
            else _drivers[key.CS] = driver;
            if (ic == null) _ics.Remove(key.CS);
            else _ics[key.CS] = ic;
        }

        /// <summary>Drops the driver of an IC; returns it.</summary>
        public virtual BaseHWdriver CleanHWDriver(BaseIC ic)
        {
            int cs = ic.HWDriver.CS;
            BaseHWdriver driver = GetHWDriver(cs);
            _drivers.Remove(cs);
            _ics.Remove(cs);
            ic.SetChannel(null, HWdriverKey.Empty);
            return driver;
        }

        /// <summary>Called by the host when an IC is linked to one of the channel's pins.</summary>
        public void LinkIC(BaseHWPin pin, BaseIC ic)
        {
            DefineHWDriver(SelectedPCprotocol(pin.Index), ic, pin);
        }

        /// <summary>Called by the host when an IC's link to the channel goes.</summary>
        public void UnlinkIC(BaseIC ic)
        {
            if (ic.Channel == this) CleanHWDriver(ic);
        }

        public BaseHWdriver GetHWDriver(int cs)
        {
            BaseHWdriver d;
            return _drivers.TryGetValue(cs, out d) ? d : null;
        }

        public BaseIC GetIC(HWdriverKey key)
        {
            BaseIC ic;
            return key != null && _ics.TryGetValue(key.CS, out ic) ? ic : null;
        }

        /// <summary>Whether the package's IC is the one linked to the pin, with a driver.</summary>
        protected bool IsActiveDriver(Package pack, BaseHWPin pin)
        {
            if (pin == null || !pin.Active) return false;
            BaseIC ic = pack.chip as BaseIC;
            return ic != null && ic.Channel == this && GetHWDriver(ic.HWDriver.CS) != null;
        }

        /// <summary>Sends packages to the IC of another key.</summary>
        protected bool WriteToOtherChip(HWdriverKey key, Package[] packs)
        {
            BaseIC ic = GetIC(key);
            if (ic == null) return false;
            foreach (Package p in packs) p.chip = ic;
            return hwManager.AddToQueue(packs);
        }

        protected bool ReadFromOtherChip(HWdriverKey key, Package[] packs)
        {
            BaseIC ic = GetIC(key);
            if (ic == null) return false;
            foreach (Package p in packs)
            {
                p.chip = ic;
                p.read = true;
            }
            return hwManager.AddToQueue(packs);
        }

        [NonSerialized] private bool _capture;

        /// <summary>Whether transfers are shown in the capture window.</summary>
        public bool CaptureEnabled
        {
            get { return _capture; }
            set { _capture = value; }
        }

        /// <summary>Menu handler: switches the capture of transfers on or off.</summary>
        protected void CaptureData(object sender, EventArgs e)
        {
            _capture = !_capture;
            MenuItem item = sender as MenuItem;
            if (item != null) item.Checked = _capture;
        }

        /// <summary>Shows the package in the capture window of the IC's document.</summary>
        protected void WriteToCaptureWindow(Package pack)
        {
            if (!_capture) return;
            BaseIC ic = pack.chip as BaseIC;
            ICaptureOutput output = ic == null ? null : ic.Document as ICaptureOutput;
            if (output == null || !pack.capture) return;
            CaptureText ct = CaptureText.FromPackage(pack);
            output.AddOutputText(ref ct, pack.RegisterByteLength);
        }

        /// <summary>Warns when a transfer failed.</summary>
        protected void ShowCommunicationError(bool success)
        {
            WarningCom(-1, !success, false);
        }

        public virtual bool Write(Package pack, BaseHWPin pin)
        {
            return IsActiveDriver(pack, pin) && hwManager.AddToQueue(new[] { pack });
        }

        public virtual bool Write(Package[] packs, BaseHWPin pin)
        {
            return packs.Length > 0 && IsActiveDriver(packs[0], pin) && hwManager.AddToQueue(packs);
        }

        public virtual bool Read(Package pack, BaseHWPin pin)
        {
            pack.read = true;
            return IsActiveDriver(pack, pin) && hwManager.AddToQueue(new[] { pack });
        }

        public virtual bool Read(Package[] packs, BaseHWPin pin)
        {
            foreach (Package p in packs) p.read = true;
            return packs.Length > 0 && IsActiveDriver(packs[0], pin) && hwManager.AddToQueue(packs);
        }

        public virtual bool ReadWrite(Package[] packs, BaseHWPin pin)
        {
            return packs.Length > 0 && IsActiveDriver(packs[0], pin) && hwManager.AddToQueue(packs);
        }
    }
}
