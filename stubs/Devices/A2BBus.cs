// Stand-in for the A2B bus hardware that the USB adapters reach: the master transceiver, the
// slave transceivers behind it, the I2C peripherals on the master's local bus and behind each
// slave, and the target processor on the adapter's I2C bus. It holds what was written and answers
// reads from it; it computes nothing the plug-in computes.
using System;
using System.Collections.Generic;

namespace Devices
{
    /// <summary>
    /// The one bus every adapter stand-in reaches (<see cref="Instance"/>). I2C transactions use
    /// 7-bit addresses. The master answers at <see cref="MasterAddress"/>; the bus address
    /// <see cref="BusAddress"/> reaches the slave (or, with the PERI bit, the peripheral behind
    /// the slave) that the master's NODEADR register selects, once that slave has been discovered.
    /// How many slaves answer discovery is <see cref="SlaveCount"/>.
    /// </summary>
    public sealed class A2BBus
    {
        // Registers the bus acts on.
        public const int REG_CHIP = 0x00;
        public const int REG_NODEADR = 0x01;
        public const int REG_VENDOR = 0x02;
        public const int REG_PRODUCT = 0x03;
        public const int REG_VERSION = 0x04;
        public const int REG_CAPABILITY = 0x05;
        public const int REG_SWCTL = 0x09;
        public const int REG_CONTROL = 0x12;
        public const int REG_DISCVRY = 0x13;
        public const int REG_SWSTAT = 0x14;
        public const int REG_INTSTAT = 0x15;
        public const int REG_INTSRC = 0x16;
        public const int REG_INTTYPE = 0x17;
        public const int REG_NODE = 0x29;

        public const byte NODEADR_BRCST = 0x80;
        public const byte NODEADR_PERI = 0x20;
        public const byte NODEADR_NODE = 0x0F;
        public const byte CONTROL_SOFTRST = 0x04;
        public const byte SWCTL_ENSW = 0x01;
        public const byte SWSTAT_FIN = 0x01;
        public const byte INTSTAT_IRQ = 0x01;
        public const byte INTSRC_MSTINT = 0x80;
        public const byte NODE_DISCVD = 0x20;
        public const byte INTTYPE_DSCDONE = 0x18;
        public const byte INTTYPE_MSTR_RUNNING = 0xFF;

        /// <summary>The bus the adapter stand-ins reach.</summary>
        public static A2BBus Instance { get; } = new A2BBus();

        private readonly object sync = new object();
        private readonly List<A2BNode> slaves = new List<A2BNode>();
        private readonly Dictionary<long, Peripheral> peripherals = new Dictionary<long, Peripheral>();
        private byte[] identity = new byte[4];

        public A2BBus()
        {
            Master = new A2BNode(-1);
            Target = new TargetProcessor();
            PeripheralWrites = new List<PeripheralWrite>();
            SpiTransfers = new List<byte[]>();
            int count;
            string setting = Environment.GetEnvironmentVariable("A2B_BUS_SLAVES");
            SlaveCount = (setting != null && int.TryParse(setting, out count)) ? count : 15;
            Reset();
        }

        /// <summary>7-bit I2C address of the master transceiver.</summary>
        public int MasterAddress { get; set; } = 0x68;

        /// <summary>7-bit I2C address through which the master reaches the slaves.</summary>
        public int BusAddress { get; set; } = 0x69;

        /// <summary>7-bit I2C address of the target processor on the adapter's I2C bus.</summary>
        public int TargetAddress { get; set; } = 0x00;

        /// <summary>
        /// How many slaves are on the bus and answer discovery (1 to 16; from the environment
        /// variable A2B_BUS_SLAVES when it is set).
        /// </summary>
        public int SlaveCount
        {
            get { return slaves.Count; }
            set
            {
                lock (sync)
                {
                    while (slaves.Count > value) slaves.RemoveAt(slaves.Count - 1);
                    while (slaves.Count < value)
                    {
                        slaves.Add(new A2BNode(slaves.Count));
                        slaves[slaves.Count - 1].SetIdentity(identity[0], identity[1], identity[2], identity[3]);
                    }
                    if (DiscoveredSlaves > value) DiscoveredSlaves = value;
                }
            }
        }

        /// <summary>False while the adapter holds the bus unpowered or in reset: nothing answers.</summary>
        public bool Powered { get; set; } = true;

        public A2BNode Master { get; }

        public IList<A2BNode> Slaves { get { return slaves.AsReadOnly(); } }

        /// <summary>How many slaves the master has discovered since its last soft reset.</summary>
        public int DiscoveredSlaves { get; private set; }

        public TargetProcessor Target { get; }

        /// <summary>Every write that reached a peripheral, in order.</summary>
        public List<PeripheralWrite> PeripheralWrites { get; }

        /// <summary>The bytes of every SPI transfer sent to the bus; no SPI device answers.</summary>
        public List<byte[]> SpiTransfers { get; }

        /// <summary>Sets the identification registers of the master and of every slave.</summary>
        public void SetIdentity(byte vendor, byte product, byte version, byte capability)
        {
            lock (sync)
            {
                identity = new[] { vendor, product, version, capability };
                Master.SetIdentity(vendor, product, version, capability);
                foreach (A2BNode slave in slaves)
                    slave.SetIdentity(vendor, product, version, capability);
            }
        }

        /// <summary>
        /// Every transceiver answers as the part "AD24xy", or "AD24xy:vv" with a version in hex
        /// (environment variable A2B_BUS_PART; by default AD2428, the part the AD242x cells place):
        /// vendor 0xAD, product 0xxy, version 0xvv (0 when not given).
        /// </summary>
        public void SetIdentity(string part)
        {
            string[] name = part.Split(':');
            byte product = Convert.ToByte(name[0].Substring(name[0].Length - 2), 16);
            SetIdentity(0xAD, product, name.Length > 1 ? Convert.ToByte(name[1], 16) : (byte)0, 0x01);
        }

        /// <summary>
        /// The peripheral at a 7-bit chip address behind a slave (slave -1: the master's local
        /// I2C bus). Every address answers, as a memory of <see cref="Peripheral.AddressWidth"/>
        /// address bytes.
        /// </summary>
        public Peripheral Peripheral(int slave, int chipAddress)
        {
            lock (sync)
            {
                long key = ((long)slave << 16) | (uint)chipAddress;
                Peripheral p;
                if (!peripherals.TryGetValue(key, out p))
                {
                    p = new Peripheral(slave, chipAddress);
                    peripherals.Add(key, p);
                }
                return p;
            }
        }

        /// <summary>
        /// The starting state: the identity of the part A2B_BUS_PART names, transceivers powered
        /// on, peripherals empty, nothing recorded.
        /// </summary>
        public void Reset()
        {
            lock (sync)
            {
                SetIdentity(Environment.GetEnvironmentVariable("A2B_BUS_PART") ?? "AD2428");
                PowerOn();
                peripherals.Clear();
                PeripheralWrites.Clear();
                SpiTransfers.Clear();
                Target.Reset();
            }
        }

        /// <summary>The transceivers restart: registers cleared, nothing discovered.</summary>
        public void PowerOn()
        {
            lock (sync)
            {
                Master.PowerOn();
                foreach (A2BNode slave in slaves)
                    slave.PowerOn();
                DiscoveredSlaves = 0;
            }
        }

        /// <summary>
        /// One I2C write transaction: the address bytes, then the data. Returns false when no
        /// device acknowledges the address.
        /// </summary>
        public bool Write(int address, byte[] data, int length)
        {
            lock (sync)
            {
                if (!Powered)
                    return false;
                if (address == MasterAddress)
                {
                    WriteNode(Master, data, length);
                    return true;
                }
                if (address == BusAddress)
                    return WriteThroughMaster(data, length);
                if (address == TargetAddress)
                {
                    Target.Write(data, length);
                    return true;
                }
                WritePeripheral(Peripheral(-1, address), data, length);
                return true;
            }
        }

        /// <summary>
        /// One I2C read transaction from the register the last write pointed at. Returns false
        /// when no device acknowledges the address.
        /// </summary>
        public bool Read(int address, byte[] buffer, int length)
        {
            lock (sync)
            {
                if (!Powered)
                    return false;
                if (address == MasterAddress)
                {
                    ReadNode(Master, buffer, length);
                    return true;
                }
                if (address == BusAddress)
                {
                    byte nodeAdr = Master[REG_NODEADR];
                    int node = nodeAdr & NODEADR_NODE;
                    if ((nodeAdr & NODEADR_BRCST) != 0 || node >= DiscoveredSlaves)
                        return false;
                    if ((nodeAdr & NODEADR_PERI) != 0)
                        Peripheral(node, slaves[node][REG_CHIP]).Read(buffer, length);
                    else
                        ReadNode(slaves[node], buffer, length);
                    return true;
                }
                if (address == TargetAddress)
                {
                    Target.Read(buffer, length);
                    return true;
                }
                Peripheral(-1, address).Read(buffer, length);
                return true;
            }
        }

        /// <summary>An SPI transfer: recorded; nothing drives the read line, so it reads zeros.</summary>
        public byte[] Spi(byte[] mosi, int length, int readLength)
        {
            lock (sync)
            {
                byte[] sent = new byte[length];
                Array.Copy(mosi, sent, length);
                SpiTransfers.Add(sent);
                return new byte[readLength];
            }
        }

        private bool WriteThroughMaster(byte[] data, int length)
        {
            byte nodeAdr = Master[REG_NODEADR];
            int node = nodeAdr & NODEADR_NODE;
            if ((nodeAdr & NODEADR_BRCST) != 0)
            {
                for (int i = 0; i < DiscoveredSlaves; i++)
                    WriteNode(slaves[i], data, length);
                return DiscoveredSlaves > 0;
            }
            if (node >= DiscoveredSlaves)
                return false;
            if ((nodeAdr & NODEADR_PERI) != 0)
                WritePeripheral(Peripheral(node, slaves[node][REG_CHIP]), data, length);
            else
                WriteNode(slaves[node], data, length);
            return true;
        }

        private void WritePeripheral(Peripheral peripheral, byte[] data, int length)
        {
            byte[] bytes = new byte[length];
            Array.Copy(data, bytes, length);
            PeripheralWrites.Add(new PeripheralWrite(peripheral.Slave, peripheral.ChipAddress, bytes));
            peripheral.Write(bytes);
        }

        private void WriteNode(A2BNode node, byte[] data, int length)
        {
            if (length == 0)
                return;
            node.Pointer = data[0];
            for (int i = 1; i < length; i++)
            {
                int register = node.Pointer;
                node[register] = data[i];
                RegisterWritten(node, register, data[i]);
                node.Pointer = (byte)(register + 1);
            }
        }

        private void ReadNode(A2BNode node, byte[] buffer, int length)
        {
            for (int i = 0; i < length; i++)
            {
                int register = node.Pointer;
                buffer[i] = node[register];
                // Reading the interrupt type hands the pending interrupt over and clears it.
                if (node == Master && register == REG_INTTYPE)
                    SetInterrupt(0);
                node.Pointer = (byte)(register + 1);
            }
        }

        private void RegisterWritten(A2BNode node, int register, byte value)
        {
            if (register == REG_SWCTL)
                node[REG_SWSTAT] = (byte)((node[REG_SWSTAT] & ~SWSTAT_FIN) | (value & SWCTL_ENSW));
            if (node != Master)
                return;
            if (register == REG_CONTROL && (value & CONTROL_SOFTRST) != 0)
            {
                // The master restarts the bus: the slaves lose power and their settings.
                foreach (A2BNode slave in slaves)
                    slave.PowerOn();
                DiscoveredSlaves = 0;
                SetInterrupt(INTTYPE_MSTR_RUNNING);
            }
            else if (register == REG_DISCVRY && DiscoveredSlaves < slaves.Count)
            {
                // The next slave down the line answers the discovery.
                A2BNode slave = slaves[DiscoveredSlaves];
                slave[REG_NODE] = (byte)(NODE_DISCVD | slave.Position);
                DiscoveredSlaves++;
                SetInterrupt(INTTYPE_DSCDONE);
            }
        }

        private void SetInterrupt(byte type)
        {
            Master[REG_INTSTAT] = (byte)(type != 0 ? INTSTAT_IRQ : 0);
            Master[REG_INTSRC] = (byte)(type != 0 ? INTSRC_MSTINT : 0);
            Master[REG_INTTYPE] = type;
        }
    }

    /// <summary>The register file of one transceiver (position -1: the master).</summary>
    public sealed class A2BNode
    {
        private readonly byte[] registers = new byte[256];
        private readonly byte[] identity = new byte[4];

        internal A2BNode(int position)
        {
            Position = position;
        }

        public int Position { get; }

        /// <summary>The register the next access of this node starts at.</summary>
        public byte Pointer { get; internal set; }

        public byte this[int register]
        {
            get { return registers[register & 0xFF]; }
            set { registers[register & 0xFF] = value; }
        }

        /// <summary>The identification registers (VENDOR, PRODUCT, VERSION, CAPABILITY) the node holds from power-on.</summary>
        public void SetIdentity(byte vendor, byte product, byte version, byte capability)
        {
            identity[0] = vendor;
            identity[1] = product;
            identity[2] = version;
            identity[3] = capability;
            Array.Copy(identity, 0, registers, A2BBus.REG_VENDOR, identity.Length);
        }

        internal void PowerOn()
        {
            Array.Clear(registers, 0, registers.Length);
            Array.Copy(identity, 0, registers, A2BBus.REG_VENDOR, identity.Length);
            Pointer = 0;
        }
    }

    /// <summary>An I2C peripheral: a memory addressed by AddressWidth bytes, big-endian.</summary>
    public sealed class Peripheral
    {
        private readonly Dictionary<int, byte> memory = new Dictionary<int, byte>();
        private int pointer;

        internal Peripheral(int slave, int chipAddress)
        {
            Slave = slave;
            ChipAddress = chipAddress;
        }

        /// <summary>The slave it sits behind; -1 for the master's local I2C bus.</summary>
        public int Slave { get; }

        public int ChipAddress { get; }

        public int AddressWidth { get; set; } = 1;

        public byte this[int address]
        {
            get { byte b; return memory.TryGetValue(address, out b) ? b : (byte)0; }
            set { memory[address] = value; }
        }

        internal void Write(byte[] bytes)
        {
            if (bytes.Length < AddressWidth)
                return;
            pointer = 0;
            for (int i = 0; i < AddressWidth; i++)
                pointer = (pointer << 8) | bytes[i];
            for (int i = AddressWidth; i < bytes.Length; i++)
                this[pointer++] = bytes[i];
        }

        internal void Read(byte[] buffer, int length)
        {
            for (int i = 0; i < length; i++)
                buffer[i] = this[pointer++];
        }
    }

    /// <summary>One write that reached a peripheral: its address bytes, then its data.</summary>
    public sealed class PeripheralWrite
    {
        public PeripheralWrite(int slave, int chipAddress, byte[] bytes)
        {
            Slave = slave;
            ChipAddress = chipAddress;
            Bytes = bytes;
        }

        /// <summary>The slave the write went through; -1 for the master's local I2C bus.</summary>
        public int Slave { get; }

        public int ChipAddress { get; }

        public byte[] Bytes { get; }
    }
}
