using System.Collections;
using System.Drawing;
using System.Linq;
using A2B.NodeProperties;
using A2B.utility;
using Analog.BaseLib.Cell;
using Analog.BaseLib.Pin;
using Analog.Host;
using Analog.SStudioScripting;
using Northwoods.Go;
using Xunit;

namespace A2B.Tests.UtilityWindows
{
    /// <summary>
    /// Import topology: the imported graph is redrawn into the schematic through the host's
    /// scripting interface, which the plug-in finds as the first open form.
    /// </summary>
    [Collection("UtilityWindows")]
    public class SchematicRedrawTests
    {
        private static ADI_A2B_NODE Node(uint id, RALDAREN_A2B_NODE_TYPE type, string name, ushort slaves)
        {
            ADI_A2B_NODE node = new ADI_A2B_NODE(id, type);
            node.NodeName = name;
            node.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428;
            node.eGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES;
            node.nNumSlaveNodesContdToMaster = slaves;
            return node;
        }

        /// <summary>The pin of a cell a link ends on, as "cell.pin".</summary>
        private static string End(IGoPort port)
        {
            BasePin pin = (BasePin)port;
            return pin.Algorithm.Cell.Text + "." + pin.Name;
        }

        [Fact]
        public void ImportedNetworkIsRedrawnWithItsNodesAndLinks()
        {
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            using (HostForm host = new HostForm(new PluginCatalog(new[] { typeof(A2BPin).Assembly })))
            {
                host.Show();
                HostProject project = host.Project;
                BaseCell tp = project.Place(host.Catalog.FindType("a2b_tpnode_algo"), new PointF(20, 20));
                Assert.Equal(HResult.S_OK, host.ProjectLinkCompile());

                // The graph an import reads from a file: the processor with an audio host on its
                // I2C port, an AD242x master and two slaves, the second with a sink on its I2C and Tx0 ports.
                ArrayList target = new ArrayList();
                ADI_A2B_TARGET_PROPERTIES processor = new ADI_A2B_TARGET_PROPERTIES();
                processor.nConnectedTo[0].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_HOST;
                processor.nConnectedTo[0].bI2CInterfaceInUse = 1;
                processor.nConnectedToCount = 1;
                target.Add(processor);
                target.Add(Node(0, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, "Master", 2));
                target.Add(Node(0, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, "Slave0", 0));
                ADI_A2B_NODE slave1 = Node(1, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, "Slave1", 0);
                slave1.nConnectedTo[0].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SINK;
                slave1.nConnectedTo[0].bI2CInterfaceInUse = 1;
                slave1.nConnectedTo[0].bRx0PinInUse = 1;
                slave1.nConnectedToCount = 1;
                target.Add(slave1);

                // As the processor's import draws them: the transceivers, then its own peripherals.
                DrawingUtility.DrawAndConnectA2BTrx(ADI_A2B_SharedObjects.A2BGraph, target, AD2410.algorithmarrayCopy, "I2C");
                DrawingUtility.DrawAndConnectPeripheralForNode(tp, processor.nConnectedTo, (ushort)processor.nConnectedToCount);
                // As a slave's import draws its peripherals.
                BaseCell slave1Cell = project.FindCell("Slave1");
                DrawingUtility.InitSlvCellInfo(slave1.eGen, slave1Cell);
                DrawingUtility.DrawAndConnectPeripheralForNode(slave1Cell, slave1.nConnectedTo, slave1.nConnectedToCount);

                Assert.Equal(new[] { "a2b_tp_cell", "ad242x_master_cell", "ad242x_slave_cell", "ad242x_slave_cell", "a2b_pd_ahost_cell", "a2b_pd_snk_cell" },
                             project.Cells.Select(c => c.GetType().Name));
                string[] names = project.Cells.Select(c => c.Text).ToArray();
                Assert.Equal(new[] { tp.Text, "Master", "Slave0", "Slave1" }, names.Take(4));
                Assert.Equal(new[] { tp.Text + ".I2C>Master.I2C", "Master.B>Slave0.A", "Slave0.B>Slave1.A", tp.Text + ".I2C>" + names[4] + ".I2C", "Slave1.I2C>" + names[5] + ".I2C", "Slave1.Tx0>" + names[5] + ".Rx0" },
                             project.Schematic.LinksLayer.OfType<IGoLink>().Select(l => End(l.FromPort) + ">" + End(l.ToPort)));
                Assert.Empty(boxes.Captions);
            }
        }
    }
}
