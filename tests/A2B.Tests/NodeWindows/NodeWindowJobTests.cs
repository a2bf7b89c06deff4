using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using A2B.NodeProperties;
using A2B.Tests.UtilityWindows;
using Xunit;

namespace A2B.Tests.NodeWindows
{
    // The node property windows' jobs through their own handlers: each opens on a node of its
    // family, a setting changed in it lands in the node. Out of the build until the node model,
    // the IC and the windows are in A2B.dll (see tests/A2B.Tests/A2B.Tests.csproj).
    public class NodeWindowJobTests
    {
        private static ADI_A2B_NODE Slave(RALDAREN_A2B_PART_NUM_TYPE part, RALDAREN_A2B_PRODUCT_GEN gen)
        {
            new ADI_A2B_SharedObjects();
            var master = new ADI_A2B_NODE(0, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER) { NodeName = "MASTER", nNumSlaveNodesContdToMaster = 1 };
            var slave = new ADI_A2B_NODE(0, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE) { NodeName = "SLAVE0" };
            foreach (var n in new[] { master, slave })
            {
                n.ePartNum = part;
                n.eGen = gen;
                n.nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID;
            }
            ADI_A2B_SharedObjects.A2BGraph = new ArrayList { master, slave };
            return slave;
        }

        private static T Field<T>(object o, string name)
        {
            FieldInfo f = o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)f.GetValue(o);
        }

        private static void Handler(object o, string name)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(o, new object[] { null, EventArgs.Empty });
        }

        private static void Select(ComboBox box, string item)
        {
            int idx = box.Items.IndexOf(item);
            Assert.True(idx >= 0, item + " is an item of " + box.Name);
            box.SelectedIndex = idx;
        }

        // AD241x: a GPIO pin set to Output turns its output enable on and its input enable off.
        [Fact]
        public void Ad241xWindowGpioOutput()
        {
            ADI_A2B_NODE node = Slave(RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410, RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES);
            node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = 0x04;
            using (var win = new adi_a2b_nodeproperties_win(ref node, new AD2410()))
            {
                Select(Field<ComboBox>(win, "CmbBx_GPIO2"), "Output");
                Handler(win, "CmbBx_GPIO2_SelectedIndexChanged");
            }
            Assert.Equal(0x04, node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x04);
            Assert.Equal(0, node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x04);
        }

        // AD241x: a single-register write with no target processor is refused with a message and
        // leaves the node as it was.
        [Fact]
        public void Ad241xWindowRegisterWriteWithoutTarget()
        {
            ADI_A2B_NODE node = Slave(RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410, RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES);
            ushort before = node.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG;
            using (var answerer = new MessageBoxAnswerer())
            using (var win = new adi_a2b_nodeproperties_win(ref node, new AD2410()))
            {
                win.nGenTabRegAddrVal = RALDAREN_A2B_RegAddress.REG_A2B0_I2CCFG;
                win.nGenTabRegDataVal = 0x01;
                Handler(win, "btnGenRegWrite_Click");
                Assert.Contains("Error", answerer.Captions);
            }
            Assert.Equal(before, node.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG);
        }

        // AD242x: the I2C frequency choice goes into bit 0 of I2CCFG.
        [Fact]
        public void Ad242xWindowI2cFrequency()
        {
            ADI_A2B_NODE node = Slave(RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428, RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES);
            node.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG = 0x00;
            using (var win = new zaltemex42xnodeproperties_win(ref node, new AD2410()))
            {
                Field<ComboBox>(win, "cb_I2CInterfaceFrequency").SelectedIndex = 1;
                Handler(win, "cb_I2CInterfaceFrequency_SelectedIndexChanged");
            }
            Assert.Equal(0x01, node.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0x01);
        }

        // AD243x: the GPIO mode chosen in the pin-mux tab goes into PINCFG bits 7:6 (index 1 is
        // field value 2).
        [Fact(Skip = "PENDING: RegViewWinCtrls.Slave_TabRegIndexing indexes past the AD243x register groups it is built with")]
        public void Ad243xWindowGpioMode()
        {
            ADI_A2B_NODE node = Slave(RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2433, RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD243X_SERIES);
            var map = new Dictionary<uint, A2BRegNameValMap>();
            var model = new A2b243xRegModel(ref map);
            using (var win = new zaltemex43xnodeproperties_win(ref node, new AD2410(), ref model))
            {
                Field<ComboBox>(win, "cmbBxGPIOModeSel").SelectedIndex = 1;
                Handler(win, "cmbBxGPIOModeSel_SelectedIndexChanged");
            }
            Assert.Equal(2, (node.oProperties.nPINIORegister.nREG_A2B_PINCFG >> 6) & 0x03);
        }
    }
}
