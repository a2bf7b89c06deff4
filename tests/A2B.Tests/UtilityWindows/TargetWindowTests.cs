/*
 * Drives the target processor's windows inside a real HostForm whose catalog is built from the A2B
 * plugin assembly. Message boxes and file dialogs are answered by helpers, and private controls
 * are reached by field name through the statically imported Field helper. Each test places or
 * builds cells and opens a window through a schematic context-menu item, then takes the one open
 * form of that type. The tests share static state: A2BBus.Instance, ADI_A2B_SharedObjects and the
 * routing-table statics. Each test therefore resets or restores that state, and the xUnit
 * collection keeps these tests from running in parallel with each other.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using A2B.Field_Mon;
using A2B.NodeProperties;
using Analog.BaseLib.Cell;
using Analog.BaseLib.Pin;
using Analog.Host;
using Devices;
using Xunit;
using static A2B.Tests.NodeWindows.NodeWindowJobTests;

namespace A2B.Tests.UtilityWindows
{
    /// <summary>The target processor's windows in the host stand-in: its properties and the audio routing.</summary>
    [Collection("UtilityWindows")]
    public class TargetWindowTests
    {
        // A wrong I2C address gives one message box, after which the box holds an address the
        // handler takes; a typed digit gets the "0x" the handler parses after.
        [Fact]
        public void WrongI2CAddressIsReportedOnce()
        {
            // The bus is a shared singleton, so resetting it first keeps slaves or register values
            // written by an earlier test out of this one.
            A2BBus.Instance.Reset();
            // The answerer records the caption of every box shown while it lives. Because it is
            // the outer using, it is still active while the host is disposed.
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            using (HostForm host = new HostForm(new PluginCatalog(new[] { typeof(A2BPin).Assembly })))
            {
                host.Show();
                BaseCell tp = host.Project.Place(host.Catalog.FindType("a2b_tpnode_algo"), new PointF(20, 20));
                // The menu item is found by its text. Single() then throws if the click opened no
                // properties window or if one left over from another test is still open.
                TargetMenuTests.Item(tp, host.SchematicView, "TargetProcessorNode Properties").PerformClick();
                using (adi_a2b_target_properties_win window = Application.OpenForms.OfType<adi_a2b_target_properties_win>().Single())
                {
                    TextBox address = Field<TextBox>(window, "txtBxI2CAddr");
                    // Setting Text raises the window's handler at once, so the box and the reset
                    // to "0x0" can be checked right away.
                    address.Text = "0xZZ";
                    Assert.Single(boxes.Captions);
                    Assert.Equal("0x0", address.Text);
                    // The handler rewrites "5" to "0x5", which changes Text again; the second
                    // Single shows that this rewrite raises no second box.
                    address.Text = "5";
                    Assert.Equal("0x5", address.Text);
                    Assert.Single(boxes.Captions);
                }
            }
        }

        // The field monitor on a peripheral behind the first slave: a field of the second slave
        // between two fields of the peripheral closes the peripheral's path, and the second
        // peripheral field opens it again, so it reads the peripheral and not the slave.
        [Fact]
        public void PeripheralFieldAfterASlaveFieldIsReadFromThePeripheral()
        {
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            using (HostForm host = new HostForm(new PluginCatalog(new[] { typeof(A2BPin).Assembly })))
            {
                host.Show();
                BaseCell tp = TargetMenuTests.Network(host);
                // The first slave is picked by its node ID of 0, because the peripheral must hang
                // off it.
                BaseCell slave0 = host.Project.Cells.OfType<a2b_slave_cell>().First(c => c.nNode.nID == 0);
                BaseCell peripheral = host.Project.Place(host.Catalog.FindType("a2b_pdnode_i2c_algo"), new PointF(20, 20));
                // Linking the slave's I2C input to the peripheral's I2C output puts the peripheral
                // behind slave 0. Link returns null when the link is not made.
                Assert.NotNull(host.Project.Link(TargetMenuTests.Pin(slave0, "I2C", BasePin.PinDirection.In), TargetMenuTests.Pin(peripheral, "I2C", BasePin.PinDirection.Out)));
                Assert.Equal(Analog.SStudioScripting.HResult.S_OK, host.ProjectLinkCompile());
                // The bus is reset only after the link-compile and given two slaves, so the
                // download runs against a bus with both slaves present.
                A2BBus.Instance.Reset();
                A2BBus.Instance.SlaveCount = 2;
                // The failure message joins the captions of any boxes shown, so a failed download
                // reports what the IC complained about.
                Assert.True(host.Project.Download(), string.Join(" / ", boxes.Captions));
                TargetMenuTests.Item(tp, host.SchematicView, "TargetProcessorNode Properties").PerformClick();
                using (adi_a2b_target_properties_win window = Application.OpenForms.OfType<adi_a2b_target_properties_win>().Single())
                {
                    List<DeviceInfo> devices = new List<DeviceInfo>();
                    FieldMonitorDef.loadActiveDevices(devices);
                    // The single device of type 2 is the peripheral. The device of type 1 on
                    // connected node 1 is the second slave, whose field sits between the two
                    // peripheral fields.
                    DeviceInfo p = devices.Single(d => d.nDeviceType == 2), s = devices.Single(d => d.nDeviceType == 1 && d.nConnectedNodeNum == 1);
                    // FieldAddress 2 is the register the test later sets on the peripheral.
                    // NodeAddress is 0 for the peripheral fields (behind slave 0) and 1 for the
                    // slave field.
                    string field = "<FieldMonitor FieldName=\"{0}\" FieldAddress=\"2\" RefreshInterval=\"1\" DeviceName=\"{1}\" DeviceType=\"{2}\" DeviceAddress=\"{3}\" AddressWidth=\"1\" DataWidth=\"1\" NodeAddress=\"{4}\" />";
                    string file = Path.GetTempFileName();
                    File.WriteAllText(file, "<FieldsMon>" + string.Format(field, "P1", p.sDeviceName, 2, p.nDeviceAddress, 0) + string.Format(field, "S", s.sDeviceName, 1, s.nDeviceAddress, 1)
                        + string.Format(field, "P2", p.sDeviceName, 2, p.nDeviceAddress, 0) + "</FieldsMon>");
                    Field<TabControl>(window, "tabControl1").SelectedTab = Field<TabPage>(window, "tabPage3");
                    // While the using lasts, the import's file dialog is answered with the temp
                    // file just written.
                    using (FileDialogAnswerer.Answer(file))
                        Field<Button>(window, "btnFieldsMonImport").PerformClick();
                    Assert.Equal(3, ADI_A2B_SharedObjects.fieldsToMonitor.Count);
                    // Register 2 of the peripheral at node 0 gets 0x22 before the monitor starts,
                    // so the first read of P2 can already see it.
                    A2BBus.Instance.Peripheral(0, p.nDeviceAddress)[2] = 0x22;
                    // The test takes the last imported field as P2, the one read after the slave
                    // field.
                    FieldMonitor p2 = ADI_A2B_SharedObjects.fieldsToMonitor.Last();
                    Button run = Field<Button>(window, "btnFieldMonitorRun");
                    // The same button starts the monitor here and stops it in the finally.
                    run.PerformClick();
                    try
                    {
                        // The monitor updates the value in the background, so the test pumps until
                        // it leaves zero. It then checks the value is the peripheral's 0x22 and
                        // not a value read from the slave.
                        Assert.True(A2B.Tests.IC.FaultMonitoringTests.Pump(5000, () => p2.nFieldDataValue != 0));
                        Assert.Equal(0x22u, p2.nFieldDataValue);
                    }
                    finally
                    {
                        // Stopping the monitor in the finally means a failed assertion does not
                        // leave it running. The wait for 0xF0F0F0F0 is the value the test takes as
                        // the stopped state.
                        run.PerformClick();
                        Assert.True(A2B.Tests.IC.FaultMonitoringTests.Pump(5000, () => p2.nFieldDataValue == 0xF0F0F0F0), "the monitor did not stop");
                    }
                }
            }
        }

        // The audio routing of a linked AD241x network on a SHARC: after the DAC count changes in
        // the window, its write button writes the table with a line per converter DAC and slot.
        [Fact]
        public void AudioRoutingWritesTheTableWithTheNewChannelCounts()
        {
            A2BBus.Instance.Reset();
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            using (HostForm host = new HostForm(new PluginCatalog(new[] { typeof(A2BPin).Assembly })))
            {
                host.Show();
                // Every cell is placed at the same point; only the links between cells matter
                // here.
                Func<string, BaseCell> place = alg => host.Project.Place(host.Catalog.FindType(alg), new PointF(20, 20));
                BaseCell tp = place("a2b_tpnode_algo");
                BaseCell master = place("a2b_mnode_algo");
                BaseCell slave = place("a2b_snode_algo");
                ((ADI_A2B_TARGET_PROPERTIES)tp.GetType().GetField("oTargetProperties").GetValue(tp)).nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC;
                // The processor is set to SHARC before the link-compile, which is what marks the
                // shared routing table built (see the finally).
                Assert.NotNull(host.Project.Link(TargetMenuTests.Pin(tp, "I2C", BasePin.PinDirection.In), TargetMenuTests.Pin(master, "I2C", BasePin.PinDirection.Out)));
                // The master's B side is linked to the slave's A side, forming a one-slave chain.
                Assert.NotNull(host.Project.Link(TargetMenuTests.Pin(master, "B", BasePin.PinDirection.In), TargetMenuTests.Pin(slave, "A", BasePin.PinDirection.Out)));
                host.Project.Save(Path.GetTempFileName());
                Assert.Equal(Analog.SStudioScripting.HResult.S_OK, host.ProjectLinkCompile());
                // Only a name in the temp folder is made here; the write button creates the file,
                // and the finally deletes it.
                string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".h");
                try
                {
                    TargetMenuTests.Item(tp, host.SchematicView, "Audio Routing").PerformClick();
                    using (adi_a2b_audioroutingtab window = Application.OpenForms.OfType<adi_a2b_audioroutingtab>().Single())
                    using (FileDialogAnswerer.Answer(file))
                    {
                        // The counts are typed before the write, so the written table must use 4
                        // DACs and 3 ADCs rather than the defaults.
                        Field<TextBox>(window, "txtnDACCh").Text = "4";
                        Field<TextBox>(window, "txtnADCCh").Text = "3";
                        Field<Button>(window, "button1").PerformClick();
                    }
                    Assert.Empty(boxes.Captions);
                    string[] lines = File.ReadAllLines(file);
                    // With the DAC count at 4, the expected number of slot lines is nMaxCh plus 4.
                    Assert.Equal(ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nMaxCh + 4, lines.Count(l => l.EndsWith(" slot")));
                    // A DAC3 line cannot come from the default count of 2 restored below, so its
                    // presence shows the typed count was used.
                    Assert.Contains(lines, l => l.EndsWith("ADAU1952_DAC3 slot"));
                    Assert.Contains(lines, l => l.EndsWith("Node31 slot"));
                }
                finally
                {
                    // The file is removed even when an assertion fails.
                    File.Delete(file);
                    // The link of a SHARC network marks the shared routing table built; later
                    // tests start without one, and with the default channel counts.
                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.bTableInitialized = false;
                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nDACCh = ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nADCCh = 2;
                }
            }
        }
    }
}
