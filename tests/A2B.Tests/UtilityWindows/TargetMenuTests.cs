using System;
using System.Collections.Generic;
using System.Reflection;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using A2B.Field_Mon;
using A2B.NodeProperties;
using A2B.utility;
using Devices;
using Analog.BaseLib.Cell;
using Analog.BaseLib.Pin;
using Analog.Host;
using Northwoods.Go;
using Xunit;
using static A2B.Tests.NodeWindows.NodeWindowJobTests;

namespace A2B.Tests.UtilityWindows
{
    /// <summary>The target processor's menu in the host stand-in: a master, two slaves and the processor.</summary>
    [Collection("UtilityWindows")]
    public class TargetMenuTests
    {
        internal static MenuItem Item(BaseCell cell, GoView view, string text)
        {
            GoContextMenu menu = cell.BuildContextMenu(new GoInputEventArgs(), view);
            return menu.MenuItems.Cast<MenuItem>().Single(m => m.Text == text);
        }

        internal static BasePin Pin(BaseCell cell, string name, BasePin.PinDirection dir)
        {
            return cell.AlgStack[0].Pins.Single(p => p.Name == name && p.Direction == dir);
        }

        // A null processor leaves the one the placed processor node starts on.
        internal static BaseCell Network(HostForm host, RALDAREN_A2B_TARGET_PROCESSOR_ID? processor = null, string family = "ad242x")
        {
            PluginCatalog catalog = host.Catalog;
            HostProject project = host.Project;
            Func<string, BaseCell> place = alg => project.Place(catalog.FindType(alg), new PointF(20, 20));
            BaseCell tp = place("a2b_tpnode_algo");
            if (processor.HasValue)
                ((ADI_A2B_TARGET_PROPERTIES)tp.GetType().GetField("oTargetProperties").GetValue(tp)).nProcessorID = processor.Value;
            BaseCell master = place(family + "_mnode_algo");
            BaseCell slave0 = place(family + "_snode_algo");
            BaseCell slave1 = place(family + "_snode_algo");
            Assert.NotNull(project.Link(Pin(tp, "I2C", BasePin.PinDirection.In), Pin(master, "I2C", BasePin.PinDirection.Out)));
            Assert.NotNull(project.Link(Pin(master, "B", BasePin.PinDirection.In), Pin(slave0, "A", BasePin.PinDirection.Out)));
            Assert.NotNull(project.Link(Pin(slave0, "B", BasePin.PinDirection.In), Pin(slave1, "A", BasePin.PinDirection.Out)));
            project.Save(Path.GetTempFileName());
            Assert.Equal(Analog.SStudioScripting.HResult.S_OK, host.ProjectLinkCompile());
            return tp;
        }

        [Fact]
        public void SaveInEepromDumpsTheImage()
        {
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            using (HostForm host = new HostForm(new PluginCatalog(new[] { typeof(A2BPin).Assembly })))
            {
                host.Show();
                BaseCell tp = Network(host);
                Item(tp, host.SchematicView, "Save in EEPROM").PerformClick();
                EepromSave window = Application.OpenForms.OfType<EepromSave>().Single();
                string xml = Path.GetTempFileName();
                window.chkBxDumpXML.Checked = true;
                window.txtBxXMLfilePath.Text = xml;
                window.btnDumpXML.PerformClick();
                Assert.Contains("Success", boxes.Captions);
                Assert.True(new FileInfo(xml).Length > 0);
                window.Close();
            }
        }

        // A found slave's "Save Configuration in EEPROM" on a SHARC sends the slave's EEPROM block
        // to the target processor under the node-save command with the slave's ID (the dump
        // button takes the save's path on the dialog's own thread).
        [Fact]
        public void SlaveSavesItsEepromThroughTheTargetProcessor()
        {
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            using (HostForm host = new HostForm(new PluginCatalog(new[] { typeof(A2BPin).Assembly })))
            {
                host.Show();
                Network(host, RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC);
                a2b_slave_cell slave = host.Project.Cells.OfType<a2b_slave_cell>().First(c => c.nNode.nID == 1);
                slave.nNode.bActive = 1;
                Devices.A2BBus.Instance.Reset();
                // A target message is one 6001-byte transfer: the USBi's 64-byte split is off.
                host.Project.ICs.OfType<AD2410>().Single().EnableUsbiWorkaround(false);
                Item(slave, host.SchematicView, "Save Configuration in EEPROM").PerformClick();
                using (EepromSave window = Application.OpenForms.OfType<EepromSave>().Single())
                {
                    window.chkBxDumpXML.Checked = true;
                    window.txtBxXMLfilePath.Text = Path.GetTempFileName();
                    window.btnDumpXML.PerformClick();
                }
                Assert.Equal(new[] { "Success" }, boxes.Captions);
                // The command, the block's length in words, then the slave's ID.
                uint[] request = Devices.A2BBus.Instance.Target.Requests.Single();
                Assert.Equal(0x300Au, request[0]);
                Assert.Equal(1u, request[2]);
            }
        }

        // A download with the processor node on its default (the stack on the PC): the stack
        // discovers both slaves and writes the master's response cycles, the IC's discovery-status
        // request marks every node active, and no box shows.
        [Fact]
        public void DownloadOnTheDefaultProcessorDiscoversTheBus()
        {
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            using (HostForm host = new HostForm(new PluginCatalog(new[] { typeof(A2BPin).Assembly })))
            {
                host.Show();
                Network(host);
                A2BBus.Instance.Reset();
                A2BBus.Instance.SlaveCount = 2;
                Assert.True(host.Project.Download(), string.Join(" / ", boxes.Captions));
                Assert.Empty(boxes.Captions);
                Assert.Equal(2, A2BBus.Instance.DiscoveredSlaves);
                ADI_A2B_NODE[] nodes = ADI_A2B_SharedObjects.A2BGraph.OfType<ADI_A2B_NODE>().ToArray();
                ADI_A2B_NODE master = nodes.Single(n => n.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                Assert.Equal((byte)master.oProperties.nCTLRegister.nREG_A2B_RESPCYCS, A2BBus.Instance.Master[0x0F]);
                Assert.All(nodes, n => Assert.Equal(1, n.bActive));
            }
        }

        private static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        // The field-monitor job: a register of the second slave, imported into the target
        // window's grid, goes through the window's fields file and back onto the same slave (the
        // file's node number picks it from the slaves of the same address), and the window's
        // monitor reads it from that slave on the bus until stopped. Stopped and run again while
        // its loop sleeps between sweeps, the stopped loop ends, so the field is logged once a
        // second, not twice.
        [Fact]
        public void FieldImportedIntoTheWindowIsMonitoredFromTheBus()
        {
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            using (HostForm host = new HostForm(new PluginCatalog(new[] { typeof(A2BPin).Assembly })))
            {
                host.Show();
                BaseCell tp = Network(host);
                A2BBus.Instance.Reset();
                A2BBus.Instance.SlaveCount = 2;
                Assert.True(host.Project.Download(), string.Join(" / ", boxes.Captions));
                Item(tp, host.SchematicView, "TargetProcessorNode Properties").PerformClick();
                adi_a2b_target_properties_win window = Application.OpenForms.OfType<adi_a2b_target_properties_win>().Single();
                DataGridView grid = Field<DataGridView>(window, "dgvFieldMonitor");

                // The window's Add opens the field dialog with an operation the dialog compares
                // with a hidden string, so the field comes from a fields file.
                List<DeviceInfo> devices = new List<DeviceInfo>();
                Assert.Equal(3, FieldMonitorDef.loadActiveDevices(devices));
                DeviceInfo slave = devices.Single(d => d.nDeviceType == 1 && d.nConnectedNodeNum == 1);
                string slave1 = slave.sDeviceName;
                string file = Path.GetTempFileName();
                File.WriteAllText(file, string.Format("<FieldsMon><FieldMonitor FieldName=\"Probe\" FieldAddress=\"27\" RefreshInterval=\"1\" DeviceName=\"{0}\" DeviceType=\"1\" DeviceAddress=\"{1}\" AddressWidth=\"2\" DataWidth=\"1\" NodeAddress=\"1\" /></FieldsMon>", slave1, slave.nDeviceAddress));
                Field<TabControl>(window, "tabControl1").SelectedTab = Field<TabPage>(window, "tabPage3");
                using (FileDialogAnswerer.Answer(file))
                    Field<Button>(window, "btnFieldsMonImport").PerformClick();
                Assert.Equal(slave1, ADI_A2B_SharedObjects.fieldsToMonitor.Single().aDeviceInfo.sDeviceName);

                Call(window, "ExportMonitorFieldsFile", file);
                Assert.True((bool)Call(window, "ImportMonitorFieldsFile", file));
                FieldMonitor field = ADI_A2B_SharedObjects.fieldsToMonitor.Single();
                Assert.Equal(slave1, field.aDeviceInfo.sDeviceName);
                Assert.Equal(1, field.aDeviceInfo.nConnectedNodeNum);
                Assert.Equal(0x1Bu, field.nFieldAddress);
                Assert.Equal(1, grid.Rows.Count);

                A2BBus.Instance.Slaves[1][0x1B] = 0x5A;
                RichTextBox results = Field<RichTextBox>(window, "rchTxMonitorResults");
                Func<int> logged = () => results.Text.Split(new[] { "Probe" }, StringSplitOptions.None).Length - 1;
                Button run = Field<Button>(window, "btnFieldMonitorRun");
                run.PerformClick();
                try
                {
                    Assert.True(A2B.Tests.IC.FaultMonitoringTests.Pump(5000, () => results.Text.Contains("0x5A")));
                    run.PerformClick();
                    run.PerformClick();
                    int before = logged();
                    A2B.Tests.IC.FaultMonitoringTests.Pump(2500, () => false);
                    Assert.InRange(logged() - before, 1, 3);
                }
                finally
                {
                    run.PerformClick();
                    Assert.True(A2B.Tests.IC.FaultMonitoringTests.Pump(5000, () => field.nFieldDataValue == 0xF0F0F0F0), "the monitor did not stop");
                    window.Close();
                }
            }
        }
    }
}
