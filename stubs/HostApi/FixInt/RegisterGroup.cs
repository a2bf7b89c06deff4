// Stand-in for the host's Analog.FixInt namespace: the register group of an IC, handed to a
// driver's protocol set-up.
using System.Collections.Generic;

namespace Analog.FixInt
{
    /// <summary>The named registers of an IC.</summary>
    public class RegisterGroup
    {
        private readonly Dictionary<string, uint> _values = new Dictionary<string, uint>();

        public IDictionary<string, uint> Values
        {
            get { return _values; }
        }
    }
}
