/*
 * Splits the low 16 bits of a short or int into a high and a low byte by masking and shifting.
 */
using System.Runtime.CompilerServices;

namespace A2B.Utility
{
    public static class ShortToByte
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte GetMsb(short val)
        {
            return (byte)((val & 0xFF00) >> 8);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte GetLsb(short val)
        {
            return (byte)(val & 0x00FF);
        }

        /// <summary>
        /// Bits above 16 are dropped. For example, 0x12345678 gives MSB 0x56 and LSB 0x78.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte GetMsb(int val)
        {
            return (byte)((val & 0xFF00) >> 8);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte GetLsb(int val)
        {
            return (byte)(val & 0x00FF);
        }
    }
}
