/*
 * Describes one stream as a sequential record whose name is an inline 16-character buffer, not a
 * reference.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace A2B.NodeProperties
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public unsafe struct bdd_Stream
    {
        public fixed char name[16];
        public uint sampleRate;
        public uint sampleRateMultiplier;
        public uint numChans;
    }
}
