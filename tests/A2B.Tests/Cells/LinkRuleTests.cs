using System.Drawing;
using System.Linq;
using Analog.BaseLib.Algorithm;
using Analog.BaseLib.Cell;
using Analog.BaseLib.Pin;
using Analog.Host;
using Xunit;

namespace A2B.Tests.Cells
{
    // Links go through the host stand-in's Link, which asks the first pin's own IsValidLink.
    public class LinkRuleTests
    {
        private readonly HostProject _project = new HostProject(new PluginCatalog(new[] { typeof(A2BPin).Assembly }));

        // A block of the given algorithm class on the schematic, with its pins.
        private BaseAlgorithm Block(string algorithm)
        {
            BaseAlgorithm alg = (BaseAlgorithm)PluginCatalog.Create(_project.Catalog.FindType(algorithm));
            BaseCell cell = new BaseCell();
            _project.Schematic.Add(cell);
            cell.AddAlgorithm(alg);
            return alg;
        }

        private static BasePin Pin(BaseAlgorithm alg, string name, BasePin.PinDirection dir)
        {
            return alg.Pins.Single(p => p.Name == name && p.Direction == dir);
        }

        // The source-and-sink peripheral with the block control its cell gives it.
        private BaseAlgorithm Peripheral(out adi_a2b_peripheraldev_ss_ctrl ctrl)
        {
            BaseAlgorithm ss = Block("a2b_pdnode_ss_algo");
            ctrl = new adi_a2b_peripheraldev_ss_ctrl();
            ss.algcontrols.Add(ctrl);
            foreach (BasePin p in ss.Pins) p.Active = true;
            return ss;
        }

        [Fact]
        public void BusJoinsBToAAndControlBusJoinsI2C()
        {
            BaseAlgorithm master = Block("a2b_mnode_algo");
            BaseAlgorithm slave1 = Block("a2b_snode_algo");
            BaseAlgorithm slave2 = Block("ad242x_snode_algo");
            adi_a2b_peripheraldev_ss_ctrl ctrl;
            BaseAlgorithm ss = Peripheral(out ctrl);

            Assert.NotNull(_project.Link(Pin(master, "B", BasePin.PinDirection.In), Pin(slave1, "A", BasePin.PinDirection.Out)));
            Assert.NotNull(_project.Link(Pin(slave2, "A", BasePin.PinDirection.Out), Pin(slave1, "B", BasePin.PinDirection.In)));
            Assert.NotNull(_project.Link(Pin(slave1, "I2C", BasePin.PinDirection.In), Pin(ss, "I2C", BasePin.PinDirection.Out)));
            adi_a2b_peripheraldev_ss_ctrl ctrl2;
            BaseAlgorithm ss2 = Peripheral(out ctrl2);
            Assert.NotNull(_project.Link(Pin(ss2, "I2C", BasePin.PinDirection.Out), Pin(slave2, "I2C", BasePin.PinDirection.In)));
            // A peripheral linked to a slave gets its channel counts unlocked.
            Assert.True(ctrl.NumTxtBoxRx1Ch.Enabled);
        }

        [Fact]
        public void WrongPairsAreRefused()
        {
            BaseAlgorithm master = Block("ad242x_mnode_algo");
            BaseAlgorithm slave = Block("ad242x_snode_algo");
            BaseAlgorithm slave2 = Block("a2b_snode_algo");
            adi_a2b_peripheraldev_ss_ctrl ctrl;
            BaseAlgorithm ss = Peripheral(out ctrl);
            BasePin masterRx0 = Pin(master, "Rx0", BasePin.PinDirection.Out);

            // The master's stream pins stay off until their checkbox turns them on.
            Assert.Null(_project.Link(Pin(slave, "Rx0", BasePin.PinDirection.In), masterRx0));
            masterRx0.Active = true;
            // I2C to a stream pin, from either end.
            Assert.Null(_project.Link(Pin(slave, "I2C", BasePin.PinDirection.In), masterRx0));
            Assert.Null(_project.Link(Pin(ss, "I2C", BasePin.PinDirection.Out), Pin(slave, "Tx0", BasePin.PinDirection.In)));
            // The bus ends meet nothing but each other.
            Assert.Null(_project.Link(Pin(slave2, "Tx1", BasePin.PinDirection.In), Pin(slave, "A", BasePin.PinDirection.Out)));
            Assert.Null(_project.Link(Pin(master, "B", BasePin.PinDirection.In), Pin(ss, "Rx0", BasePin.PinDirection.Out)));
            // A block never links to itself, and an output holds one link.
            Assert.Null(_project.Link(Pin(slave, "B", BasePin.PinDirection.In), Pin(slave, "A", BasePin.PinDirection.Out)));
            Assert.NotNull(_project.Link(Pin(master, "B", BasePin.PinDirection.In), Pin(slave, "A", BasePin.PinDirection.Out)));
            Assert.Null(_project.Link(Pin(slave2, "B", BasePin.PinDirection.In), Pin(slave, "A", BasePin.PinDirection.Out)));
        }
    }
}
