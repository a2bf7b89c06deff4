using System;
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
    public class SchematicRedrawTests : IClassFixture<SchematicRedrawTests.Host>
    {
        /// <summary>
        /// One host window for the class: the plug-in takes the first open form as its scripting
        /// host once, when it first draws.
        /// </summary>
        public sealed class Host : IDisposable
        {
            public readonly HostForm Form = new HostForm(new PluginCatalog(new[] { typeof(A2BPin).Assembly }));

            public Host()
            {
                Form.Show();
            }

            public void Dispose()
            {
                Form.Dispose();
            }
        }

        private readonly HostForm host;

        public SchematicRedrawTests(Host fixture)
        {
            host = fixture.Form;
            host.NewProject();
        }

        /// <summary>The pin of a cell a link ends on, as "cell.pin".</summary>
        private static string End(IGoPort port)
        {
            BasePin pin = (BasePin)port;
            return pin.Algorithm.Cell.Text + "." + pin.Name;
        }

        private static string[] Links(HostProject project)
        {
            return project.Schematic.LinksLayer.OfType<IGoLink>().Select(l => End(l.FromPort) + ">" + End(l.ToPort)).ToArray();
        }

        /// <summary>A master of one generation and its chain of slaves, as an import reads them.</summary>
        private static ArrayList Chain(RALDAREN_A2B_PRODUCT_GEN gen, string master, params string[] slaves)
        {
            ArrayList graph = new ArrayList();
            graph.Add(new ADI_A2B_TARGET_PROPERTIES());
            graph.Add(new ADI_A2B_NODE(0, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER) { NodeName = master, nNumSlaveNodesContdToMaster = (ushort)slaves.Length });
            for (int i = 0; i < slaves.Length; i++)
                graph.Add(new ADI_A2B_NODE((uint)i, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE) { NodeName = slaves[i] });
            foreach (ADI_A2B_NODE node in graph.OfType<ADI_A2B_NODE>())
                node.eGen = gen;
            return graph;
        }

        [Fact]
        public void RedrawOverAnotherGenerationReplacesTheChain()
        {
            HostProject project = host.Project;
            BaseCell tp = project.Place(host.Catalog.FindType("a2b_tpnode_algo"), new PointF(20, 20));
            Assert.Equal(HResult.S_OK, host.ProjectLinkCompile());
            ArrayList drawn = Chain(RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES, "OldMaster", "OldSlave");
            DrawingUtility.DrawAndConnectA2BTrx(ADI_A2B_SharedObjects.A2BGraph, drawn, AD2410.algorithmarrayCopy, "I2C");
            Assert.Equal(new[] { "a2b_tp_cell", "a2b_master_cell", "a2b_slave_cell" }, project.Cells.Select(c => c.GetType().Name));

            // The drawn chain as the link-compile hands it back: its graph and the cells' algorithms.
            ArrayList algNodes = new ArrayList(project.Cells.Select(c => c.AlgStack[0]).ToList());
            ArrayList target = Chain(RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES, "Master", "Slave0", "Slave1");
            DrawingUtility.DrawAndConnectA2BTrx(drawn, target, algNodes, "I2C");

            Assert.Equal(new[] { "a2b_tp_cell", "ad242x_master_cell", "ad242x_slave_cell", "ad242x_slave_cell" }, project.Cells.Select(c => c.GetType().Name));
            Assert.Equal(new[] { tp.Text, "Master", "Slave0", "Slave1" }, project.Cells.Select(c => c.Text));
            Assert.Equal(new[] { tp.Text + ".I2C>Master.I2C", "Master.B>Slave0.A", "Slave0.B>Slave1.A" }, Links(project));
        }

        [Fact]
        public void ImportedNetworkIsRedrawnWithItsNodesAndLinks()
        {
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                HostProject project = host.Project;
                BaseCell tp = project.Place(host.Catalog.FindType("a2b_tpnode_algo"), new PointF(20, 20));
                Assert.Equal(HResult.S_OK, host.ProjectLinkCompile());

                // The graph an import reads from a file: an AD242x master and two slaves, an audio
                // host on the processor's I2C port and a sink on the second slave's I2C and Tx0 ports.
                ArrayList target = Chain(RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES, "Master", "Slave0", "Slave1");
                ADI_A2B_TARGET_PROPERTIES processor = (ADI_A2B_TARGET_PROPERTIES)target[0];
                processor.nConnectedTo[0].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_HOST;
                processor.nConnectedTo[0].bI2CInterfaceInUse = 1;
                processor.nConnectedToCount = 1;
                ADI_A2B_NODE slave1 = (ADI_A2B_NODE)target[3];
                slave1.nConnectedTo[0].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SINK;
                slave1.nConnectedTo[0].bI2CInterfaceInUse = 1;
                slave1.nConnectedTo[0].bRx0PinInUse = 1;
                slave1.nConnectedToCount = 1;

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
                             Links(project));
                Assert.Empty(boxes.Captions);
            }
        }
    }
}
