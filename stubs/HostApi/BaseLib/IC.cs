// Stand-in for the host's Analog.BaseLib.IC namespace: the IC blocks of the hardware
// configuration, the interfaces the host finds on them and the attributes it reads. Written from
// the plug-in's calls; the IC writes and reads through the channel linked to it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using Analog.BaseLib.Channel;
using Analog.FixInt;

namespace Analog.BaseLib.IC
{
    /// <summary>The part number of an IC or driver class.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class PartNumberAttribute : Attribute
    {
        public PartNumberAttribute(string number)
        {
            Number = number;
        }

        public string Number { get; private set; }

        /// <summary>The part number of a class, or "" when it has none.</summary>
        public static string GetName(Type t)
        {
            PartNumberAttribute a = (PartNumberAttribute)GetCustomAttribute(t, typeof(PartNumberAttribute));
            return a == null ? "" : a.Number;
        }
    }

    /// <summary>How the host shows an IC block: colour, the algorithm interface it runs, and size.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class ICSupport : Attribute
    {
        public ICSupport(KnownColor color, Type supportedAlgIntf, int width, int height)
        {
            Color = color;
            SupportedAlgIntf = supportedAlgIntf;
            Width = width;
            Height = height;
        }

        public KnownColor Color { get; private set; }
        public Type SupportedAlgIntf { get; private set; }
        public int Width { get; private set; }
        public int Height { get; private set; }
    }

    /// <summary>An IC that takes a program download.</summary>
    public interface IProgramableIC
    {
        bool DownloadProgram();
        uint InitialProgramAddress { get; }
        int ProgramOpcodeLengthInBytes { get; }
        uint InitialOtherPackAddress { get; }
        int OtherPackWordLengthInBytes { get; }
        int ParamWordLengthInBytes { get; }
    }

    /// <summary>A sender that takes the result of a read.</summary>
    public interface IReadCallback
    {
        void DataReady(PackageReturn result);
    }

    /// <summary>
    /// An IC block: a node of the hardware configuration with one pin that links it to a channel.
    /// Writes and reads go through that channel; algorithms on the schematic run on it.
    /// </summary>
    [Serializable]
    public abstract class BaseIC : BaseHWBlock
    {
        /// <summary>The channel the IC's pin is linked to.</summary>
        [NonSerialized] protected BaseChannel _channel;

        /// <summary>The design document compiler output goes to.</summary>
        [NonSerialized] protected IDesignDoc _doc;

        [NonSerialized] private HWdriverKey _hwDriver = HWdriverKey.Empty;
        [NonSerialized] private RegisterGroup _registers = new RegisterGroup();

        protected BaseIC()
        {
        }

        protected BaseIC(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override Color BlockColor
        {
            get
            {
                ICSupport s = (ICSupport)Attribute.GetCustomAttribute(GetType(), typeof(ICSupport));
                return s == null ? base.BlockColor : Color.FromKnownColor(s.Color);
            }
        }

        protected override BaseHWPin.Side PinSide
        {
            get { return BaseHWPin.Side.Left; }
        }

        /// <summary>The part's name for users: its PartNumber attribute.</summary>
        public string TypeFriendlyName
        {
            get
            {
                string n = PartNumberAttribute.GetName(GetType());
                return n == "" ? GetType().Name : n;
            }
        }

        /// <summary>The channel driving the IC, or null.</summary>
        public BaseChannel Channel
        {
            get { return _channel; }
        }

        /// <summary>The IC's pin to the channel.</summary>
        public BaseHWPin HWPin
        {
            get { return pinarr.Count > 0 ? (BaseHWPin)pinarr[0] : null; }
        }

        /// <summary>The key of the driver the channel uses for this IC, or Empty.</summary>
        public HWdriverKey HWDriver
        {
            get { return _hwDriver; }
        }

        /// <summary>The IC's registers, handed to the driver's protocol set-up.</summary>
        public RegisterGroup Registers
        {
            get { return _registers; }
        }

        /// <summary>The design document the host gives the IC.</summary>
        public IDesignDoc DesignDoc
        {
            get { return _doc; }
            set { _doc = value; }
        }

        /// <summary>Called by the channel when it links or unlinks the IC.</summary>
        internal void SetChannel(BaseChannel channel, HWdriverKey key)
        {
            _channel = channel;
            _hwDriver = key ?? HWdriverKey.Empty;
        }

        protected override void DefinePins(int pinCount)
        {
            base.DefinePins(pinCount);
        }

        /// <summary>Called once a channel has a driver for the IC.</summary>
        public virtual void OnDriverInit()
        {
        }

        /// <summary>Downloads the IC's program; false by default.</summary>
        public virtual bool DownLoad()
        {
            return false;
        }

        /// <summary>The link-compile: the IC turns the schematic's algorithms into its program.</summary>
        public virtual void GenerateSchematicCfile(ArrayList AlgNodes)
        {
        }

        /// <summary>Called when the project window closes.</summary>
        public virtual void FrameClosing()
        {
        }

        public abstract void MutePart();

        public abstract void UnmutePart();

        public virtual uint InitialProgramAddress
        {
            get { return 0; }
        }

        public virtual int ProgramOpcodeLengthInBytes
        {
            get { return 1; }
        }

        public virtual uint InitialOtherPackAddress
        {
            get { return 0; }
        }

        public virtual int OtherPackWordLengthInBytes
        {
            get { return 1; }
        }

        public virtual int ParamWordLengthInBytes
        {
            get { return 1; }
        }

        public virtual int GetPackWordLengthForAddress(int address)
        {
            return 1;
        }

        public bool Write(Package pack)
        {
            return Write(pack, false);
        }

        public bool Write(Package[] packs)
        {
            return Write(packs, false);
        }

        /// <summary>Writes through the linked channel; false when there is none.</summary>
        public virtual bool Write(Package pack, bool forceAllowCommunication)
        {
            pack.chip = this;
            return _channel != null && _channel.Write(pack, HWPin);
        }

        public virtual bool Write(Package[] packs, bool forceAllowCommunication)
        {
            foreach (Package p in packs) p.chip = this;
            return _channel != null && _channel.Write(packs, HWPin);
        }

        /// <summary>Reads through the linked channel; false when there is none.</summary>
        public virtual bool Read(Package pack, bool forceAllowCommunication)
        {
            pack.chip = this;
            return _channel != null && _channel.Read(pack, HWPin);
        }

        public virtual bool Read(Package[] packs, bool forceAllowCommunication)
        {
            foreach (Package p in packs) p.chip = this;
            return _channel != null && _channel.Read(packs, HWPin);
        }
    }
}
