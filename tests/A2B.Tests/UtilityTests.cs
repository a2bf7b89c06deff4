/*
 * Checks ShortToByte on 0x12345: bit 16 is dropped, giving MSB 0x23 and LSB 0x45.
 */
using A2B.utility;
using Xunit;

namespace A2B.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void ShortToByteSplitsTheLow16Bits()
        {
            Assert.Equal(0x23, ShortToByte.GetMsb(0x12345));
            Assert.Equal(0x45, ShortToByte.GetLsb(0x12345));
        }
    }
}
