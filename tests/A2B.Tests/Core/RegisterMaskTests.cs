using A2B.NodeProperties;
using Xunit;

namespace A2B.Tests.Core
{
    public class RegisterMaskTests
    {
        // A value written to a register keeps only the bits the part lets be written: the AD242x
        // keeps the local-slot flag and the wider channel field that the AD241x drops, and the
        // master keeps fewer offset bits than a slave.
        [Fact]
        public void WritableBitsFollowPartAndNodeType()
        {
            var master = RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER;
            var slave = RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE;
            var ad2410 = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410;

            Assert.Equal(0x3F, GraphUtility.ApplyMasksToAD241xRegister((uint)REG_INDEX.LDNSLOTS, 0xFF, ad2410, slave, false));
            Assert.Equal(0xBF, GraphUtility.ApplyMasksToAD242xRegister((uint)REG_INDEX.LDNSLOTS, 0xFF, RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428, slave));

            Assert.Equal(0x78, GraphUtility.ApplyMasksToAD242xRegister((uint)REG_INDEX.MSTRSLAVE, 0xFF, RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428, slave));
            Assert.Equal(0x38, GraphUtility.ApplyMasksToAD242xRegister((uint)REG_INDEX.MSTRSLAVE, 0xFF, RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425, slave));
            Assert.Equal(0xFF, GraphUtility.ApplyMasksToAD241xRegister((uint)REG_INDEX.MSTRSLAVE, 0xFF, ad2410, slave, true));

            Assert.Equal(0x7E, GraphUtility.ApplyMasksToAD241xRegister((uint)REG_INDEX.I2SRXOFFS, 0xFF, ad2410, master, false));
            Assert.Equal(0x7F, GraphUtility.ApplyMasksToAD241xRegister((uint)REG_INDEX.I2SRXOFFS, 0xFF, ad2410, slave, false));
        }

        // A node on auto-configuration has its register marks cleared from the bus description,
        // so the stack supplies those registers; any other setting leaves the node untouched.
        [Fact]
        public void AutoConfigClearsTheBusDescriptionMarks()
        {
            var node = new bdd_Node();
            node.ctrlRegs.has_ldnslots = 1;
            node.i2cI2sRegs.has_pllctl = 1;
            node.pinIoRegs.has_pincfg = 1;

            Assert.Equal(1, GraphUtility.adi_a2b_CheckforAutoConfig(ref node, 2));
            Assert.Equal(1, node.ctrlRegs.has_ldnslots);

            Assert.Equal(0, GraphUtility.adi_a2b_CheckforAutoConfig(ref node, 1));
            Assert.Equal(0, node.ctrlRegs.has_ldnslots);
            Assert.Equal(0, node.i2cI2sRegs.has_pllctl);
            Assert.Equal(0, node.pinIoRegs.has_pincfg);
        }
    }
}
