// Stand-in for the host's Analog.FixInt namespace: an IC's registers, handed to a driver's
// protocol set-up and to register reads.
using System.Collections.Generic;

namespace Analog.FixInt
{
    /// <summary>One register of an IC.</summary>
    public class Register
    {
        public Register(string name, uint address, int byteLength)
        {
            Name = name;
            Address = address;
            ByteLength = byteLength;
        }

        public string Name { get; private set; }
        public uint Address { get; private set; }
        public int ByteLength { get; private set; }
        public uint Value { get; set; }
    }

    /// <summary>The registers of an IC.</summary>
    public class RegisterGroup : List<Register>
    {
        /// <summary>The register of a name, or null.</summary>
        public Register this[string name]
        {
            get { return Find(r => r.Name == name); }
        }
    }
}
