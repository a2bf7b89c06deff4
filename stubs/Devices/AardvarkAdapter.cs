// Stand-in for the Aardvark I2C/SPI host adapters plugged into the PC: their ports, unique IDs
// and settings. Their I2C and SPI ports reach the A2B bus stand-in.
using System.Collections.Generic;

namespace Devices
{
    public sealed class AardvarkAdapter
    {
        private static readonly List<AardvarkAdapter> plugged = new List<AardvarkAdapter>
        {
            new AardvarkAdapter(2237000001u),
        };

        public AardvarkAdapter(uint uniqueId)
        {
            UniqueId = uniqueId;
        }

        /// <summary>The adapters plugged in, by port number (one unless a test or the host changes it).</summary>
        public static List<AardvarkAdapter> Plugged
        {
            get { return plugged; }
        }

        public uint UniqueId { get; }

        /// <summary>The bus its I2C and SPI ports reach.</summary>
        public A2BBus Bus { get; set; } = A2BBus.Instance;

        public bool Open { get; internal set; }

        public bool TargetPower { get; internal set; }

        public bool I2CPullups { get; internal set; }

        public int I2CBitrateKhz { get; internal set; } = 100;

        public int SpiBitrateKhz { get; internal set; } = 1000;

        public TotalPhase.AardvarkSpiPolarity SpiPolarity { get; internal set; }

        public TotalPhase.AardvarkSpiPhase SpiPhase { get; internal set; }

        public TotalPhase.AardvarkSpiBitorder SpiBitorder { get; internal set; }
    }
}
