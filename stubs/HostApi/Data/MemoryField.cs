// Stand-in for the host's Analog.Data memory description: one memory area of a part, as seen over
// SPI by the channel drivers.
namespace Analog.Data
{
    /// <summary>A memory area of a part, as seen over SPI.</summary>
    public class MemoryField
    {
        public MemoryField(uint start, uint size, int bytesWrite, bool readable)
        {
            Start = start;
            Size = size;
            BytesWrite = bytesWrite;
            IsReadable = readable;
        }

        public uint Start { get; private set; }
        public uint Size { get; private set; }
        public int BytesWrite { get; private set; }
        public bool IsReadable { get; private set; }

        public bool Contain(uint address)
        {
            return address >= Start && address < Start + Size;
        }
    }
}
