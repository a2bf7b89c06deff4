using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using A2B.NodeProperties;
using A2B.utility;
using Analog.BaseLib.Cell;
using Analog.BaseLib.Channel;
using Analog.BaseLib.Pin;
using Analog.SStudioScripting;
using Analog.Host;
using Devices;
using Northwoods.Go;
using Xunit;

namespace A2B.Tests.IC
{
    /// <summary>
    /// The IC's jobs from the host stand-in: an AD2410 on a USBi channel with a master and two
    /// AD2428 slaves in its graph, and the bus stand-in behind the adapter.
    /// </summary>
    public class ICJobTests
    {
        // A node at the stand-in's addresses; a slave expects the identity its bus slave reports.
        internal static ADI_A2B_NODE Node(ushort id, RALDAREN_A2B_NODE_TYPE type)
        {
            ADI_A2B_NODE n = new ADI_A2B_NODE(id, type) { NodeName = type + "_" + id };
            n.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428;
            n.eGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES;
            n.oProperties.nMasterI2CAddress = (ushort)A2BBus.Instance.MasterAddress;
            n.oProperties.nBusI2CAddress = (ushort)A2BBus.Instance.BusAddress;
            // The identity the AD242x cells give an AD2428 node.
            n.oProperties.nIDRegister.nREG_A2B_PRODUCT = 0x28;
            n.oProperties.nIDRegister.nREG_A2B_VERSION = 0;
            return n;
        }

        [Fact]
        public void DownloadRegisterAccessBitErrorsAndCommandList()
        {
            // The graph the link-compile leaves: the target's properties first, then the nodes.
            AD2410 ic = DownloadPathTests.Setup(typeof(USBA2BInterface), RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_LEGACY, out ADI_A2B_NODE master);

            string xml = Path.GetTempFileName(), h = Path.GetTempFileName();
            using (MessageBoxes boxes = new MessageBoxes())
            {
                try
                {
                    // Download from the PC: the register-level discovery finds both slaves.
                    Assert.True(ic.DownLoad());
                    Assert.Equal(2, A2BBus.Instance.DiscoveredSlaves);
                    Assert.Equal((byte)master.oProperties.nCTLRegister.nREG_A2B_RESPCYCS, A2BBus.Instance.Master[0x0F]);

                    // A slave register written through the IC reads back, on that slave only.
                    Assert.True(ic.A2BWrite(RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, 1, 0, 0x1B, 0x5A));
                    byte value = 0;
                    Assert.True(ic.A2BRead(RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, 1, 0, 0x1B, ref value));
                    Assert.Equal(0x5A, value);
                    Assert.Equal(0x5A, A2BBus.Instance.Slaves[1][0x1B]);
                    Assert.NotEqual(0x5A, A2BBus.Instance.Slaves[0][0x1B]);
                    // A master register read over SPI that is only logged into a command list
                    // counts as done, as a slave's does.
                    Communications.ROMGenerate.ROMInfo logged = new Communications.ROMGenerate.ROMInfo();
                    Assert.True(ic.A2BReadSPI(RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0, 0x02, ref value, "VENDOR", "Master", new a2bOpOverride(true, logged)));
                    Assert.Single(logged.Commands);

                    // The bit error count is the slave's counter.
                    Assert.True(ic.InitializeBERTest(A2BBus.Instance.MasterAddress, 0xFF, 0x01, true));
                    A2BBus.Instance.Slaves[1][0x1F] = 7;
                    Assert.Equal(7, ic.ReadBitErrorcount((byte)(A2BBus.Instance.MasterAddress << 1), (byte)(A2BBus.Instance.BusAddress << 1), 1, false));

                    // The I2C command list records the discovery's writes, reads and delays in the
                    // list's own forms, and the header file is written.
                    raldaren_a2b_export_properties props = new raldaren_a2b_export_properties { sI2CList_XML_file = xml, sI2CList_H_file = h, sI2ClistVersionNumber = "1.0", bI2CAddPeriI2Ccmmds = true };
                    ic.GenerateI2CCommandList(ADI_A2B_SharedObjects.A2BGraph, props);
                    string list = File.ReadAllText(xml);
                    Assert.Matches("instr=\"writeXbytes\"[^>]*addr=\"9\"[^>]*i2caddr=\"104\"", list);
                    Assert.Contains("instr=\"read\"", list);
                    Assert.Contains("instr=\"delay\"", list);
                    Assert.DoesNotMatch("instr=\"(PACKAGE|WRITE|READ|WriteReg|0x12C4|0x04|0x08|W|ChipSpecific)\"", list);
                    Assert.NotEqual(0, new FileInfo(h).Length);
                    // The self-boot header's three ROM defines each hold one row ID.
                    Assert.Equal(3, System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(h), @"#define A2B_COMMAND_(ROM_LOAD_START|ROM_LOAD_END|EMPTY_WRITE) +\( \d+ \) ").Count);
                    Assert.Empty(boxes.Texts);
                }
                finally
                {
                    File.Delete(xml);
                    File.Delete(h);
                }
            }
        }

        private static BasePin Pin(BaseCell cell, string name)
        {
            return cell.AlgStack[0].Pins.Single(p => p.Name == name);
        }

        [Fact]
        public void LinkCompileThroughTheHostBuildsTheGraphAndDownloads()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            using (HostForm host = new HostForm(new PluginCatalog(new[] { typeof(A2BPin).Assembly })))
            {
                HostProject project = host.Project;
                BaseCell tp = project.Place(host.Catalog.FindType("a2b_tpnode_algo"), new PointF(20, 20));
                ad242x_master_cell master = (ad242x_master_cell)project.Place(host.Catalog.FindType("ad242x_mnode_algo"), new PointF(120, 20));
                BaseCell slave0 = project.Place(host.Catalog.FindType("ad242x_snode_algo"), new PointF(220, 20));
                BaseCell slave1 = project.Place(host.Catalog.FindType("ad242x_snode_algo"), new PointF(320, 20));
                Assert.NotNull(project.Link(Pin(tp, "I2C"), Pin(master, "I2C")));
                Assert.NotNull(project.Link(Pin(master, "B"), Pin(slave0, "A")));
                Assert.NotNull(project.Link(Pin(slave0, "B"), Pin(slave1, "A")));

                // The processor chosen in the target's properties: the PC itself.
                ((ADI_A2B_TARGET_PROPERTIES)tp.GetType().GetField("oTargetProperties").GetValue(tp)).nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_LEGACY;
                Assert.Equal(HResult.S_OK, host.ProjectLinkCompile());
                AD2410 ic = project.ICs.OfType<AD2410>().Single();
                Assert.Equal(new[] { tp.Text, master.Text, slave0.Text, slave1.Text },
                    ic.A2BGraphNodes.Cast<object>().Select(n => n is ADI_A2B_NODE ? ((ADI_A2B_NODE)n).NodeName : ((ADI_A2B_TARGET_PROPERTIES)n).sTPName));
                Assert.Equal(2, master.nNode.nNumSlaveNodesContdToMaster);
                Assert.Equal(RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_LEGACY, master.nNode.nProcessorID);

                // The download over the USBi channel configures the bus stand-in.
                A2BBus.Instance.Reset();
                A2BBus.Instance.SlaveCount = 2;
                Assert.True(project.Download(), string.Join(" / ", boxes.Texts));
                Assert.Equal(2, A2BBus.Instance.DiscoveredSlaves);
                Assert.Equal((byte)master.nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS, A2BBus.Instance.Master[0x0F]);
            }
        }

        [Fact]
        public void LinkCompileRecordsTheDeletedSlavesAsRemoved()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            using (HostForm host = new HostForm(new PluginCatalog(new[] { typeof(A2BPin).Assembly })))
            {
                HostProject project = host.Project;
                BaseCell master = project.Place(host.Catalog.FindType("a2b_mnode_algo"), new PointF(120, 20));
                BaseCell[] slaves = Enumerable.Range(0, 3).Select(i => project.Place(host.Catalog.FindType("a2b_snode_algo"), new PointF(220 + 100 * i, 20))).ToArray();
                // The processor placed last: the graph holds the nodes ahead of its properties.
                BaseCell tp = project.Place(host.Catalog.FindType("a2b_tpnode_algo"), new PointF(20, 20));
                Assert.NotNull(project.Link(Pin(tp, "I2C"), Pin(master, "I2C")));
                Assert.NotNull(project.Link(Pin(master, "B"), Pin(slaves[0], "A")));
                Assert.NotNull(project.Link(Pin(slaves[0], "B"), Pin(slaves[1], "A")));
                Assert.NotNull(project.Link(Pin(slaves[1], "B"), Pin(slaves[2], "A")));
                Assert.Equal(HResult.S_OK, host.ProjectLinkCompile());

                // The last two slaves deleted: the next link-compile records both stored addresses
                // as removed.
                ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesRemoved.Clear();
                project.Remove(slaves[1]);
                project.Remove(slaves[2]);
                Assert.Equal(HResult.S_OK, host.ProjectLinkCompile());
                Assert.Equal(new object[] { 1, 2 }, ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesRemoved.Cast<object>());

                // Two slaves placed again: the next link-compile records both addresses as added.
                ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesAdded.Clear();
                BaseCell slave1 = project.Place(host.Catalog.FindType("a2b_snode_algo"), new PointF(320, 20));
                BaseCell slave2 = project.Place(host.Catalog.FindType("a2b_snode_algo"), new PointF(420, 20));
                Assert.NotNull(project.Link(Pin(slaves[0], "B"), Pin(slave1, "A")));
                Assert.NotNull(project.Link(Pin(slave1, "B"), Pin(slave2, "A")));
                Assert.Equal(HResult.S_OK, host.ProjectLinkCompile());
                Assert.Equal(new object[] { 1, 2 }, ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesAdded.Cast<object>());

                // Down to one slave, which is then replaced by a slave placed after another that
                // was deleted again: the old slave's address is recorded as removed and the new
                // one's as added.
                project.Remove(slave1);
                project.Remove(slave2);
                Assert.Equal(HResult.S_OK, host.ProjectLinkCompile());
                ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesAdded.Clear();
                ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesRemoved.Clear();
                project.Remove(slaves[0]);
                project.Remove(project.Place(host.Catalog.FindType("a2b_snode_algo"), new PointF(220, 20)));
                BaseCell slave = project.Place(host.Catalog.FindType("a2b_snode_algo"), new PointF(220, 20));
                Assert.NotNull(project.Link(Pin(master, "B"), Pin(slave, "A")));
                Assert.Equal(HResult.S_OK, host.ProjectLinkCompile());
                Assert.Equal(new object[] { 0 }, ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesRemoved.Cast<object>());
                Assert.Equal(new object[] { 0 }, ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesAdded.Cast<object>());
            }
        }
    }
}
