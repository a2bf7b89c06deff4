using System.Collections.Generic;
using System.Linq;
using A2B.NodeProperties;
using Xunit;

namespace A2B.Tests.Core
{
    public class RegisterMapTests
    {
        // The AD243x model fills the node's address map with every register, each at its reset value.
        [Fact]
        public void Ad243xModelFillsTheNodeMapAndNamesFindTheirAddress()
        {
            var map = new Dictionary<uint, A2BRegNameValMap> { { 0x7777, new A2BRegNameValMap() } };
            var model = new A2b243xRegModel(ref map);

            Assert.False(map.ContainsKey(0x7777));
            Assert.Equal("CONTROL", map[0x1].sRegName);
            Assert.Equal(0x100u, map.Single(kv => kv.Value.sRegName == "IIRACOEF0").Key);
            Assert.All(map.Values, r => Assert.Equal(r.nResetRegVal, r.nCurrRegVal));
            Assert.Equal(0xEu, model.MaxTabsMaster);
        }

        // Name and address lookups of the register table, and the sentinel for an unknown address.
        [Fact]
        public void RegisterNamesAndAddressesMapBothWays()
        {
            int addr = RALDAREN_A2B_REG_NAME_ADDRESS.a2b_getRegAddr("CONFIG");
            Assert.Equal(0x02, addr);
            Assert.Equal("CONFIG", RALDAREN_A2B_REG_NAME_ADDRESS.a2b_getRegName(addr));
            Assert.Equal("ERROR", RALDAREN_A2B_REG_NAME_ADDRESS.a2b_getRegName(0x7FFF));
            Assert.Equal(-1, RALDAREN_A2B_REG_NAME_ADDRESS.a2b_getRegAddr(null));
            Assert.Equal("CP_TX_DETECT", RALDAREN_A2B_CPREG_NAME_ADDRESS.CPa2b_getRegName(0x8000));
        }

        // A field write clears the old field bits and leaves the rest of the register alone.
        [Fact]
        public void FieldWriteReplacesOnlyItsBits()
        {
            ushort reg = 0xFFFF;
            ADI_A2B_REG_UTILITY.SetRegField(ref reg, 0x5, 0x00F0, 4);
            Assert.Equal(0xFF5F, reg);
            Assert.Equal(0x5, ADI_A2B_REG_UTILITY.GetRegfield(reg, 0x00F0, 4));
        }
    }
}
