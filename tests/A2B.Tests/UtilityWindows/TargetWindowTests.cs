using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using A2B.Field_Mon;
using A2B.NodeProperties;
using A2B.Tests.IC;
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
            A2BBus.Instance.Reset();
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            using (HostForm host = new HostForm(new PluginCatalog(new[] { typeof(A2BPin).Assembly })))
            {
                host.Show();
                BaseCell tp = host.Project.Place(host.Catalog.FindType("a2b_tpnode_algo"), new PointF(20, 20));
                TargetMenuTests.Item(tp, host.SchematicView, "TargetProcessorNode Properties").PerformClick();
                using (adi_a2b_target_properties_win window = Application.OpenForms.OfType<adi_a2b_target_properties_win>().Single())
                {
                    TextBox address = Field<TextBox>(window, "txtBxI2CAddr");
                    address.Text = "0xZZ";
                    Assert.Single(boxes.Captions);
                    Assert.Equal("0x0", address.Text);
                    address.Text = "5";
                    Assert.Equal("0x5", address.Text);
                    Assert.Single(boxes.Captions);
                }
            }
        }

        // The field monitor stopped and run again while its loop sleeps between sweeps: the
        // stopped loop ends, so the one field is logged once a second, not twice.
        [Fact]
        public void FieldMonitorRunAgainAfterStopLogsOnceASecond()
        {
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            using (HostForm host = new HostForm(new PluginCatalog(new[] { typeof(A2BPin).Assembly })))
            {
                host.Show();
                BaseCell tp = TargetMenuTests.Network(host);
                A2BBus.Instance.Reset();
                A2BBus.Instance.SlaveCount = 2;
                Assert.True(host.Project.Download(), string.Join(" / ", boxes.Captions));
                List<DeviceInfo> devices = new List<DeviceInfo>();
                FieldMonitorDef.loadActiveDevices(devices);
                DeviceInfo slave = devices.Single(d => d.nDeviceType == 1 && d.nConnectedNodeNum == 1);
                string file = Path.GetTempFileName();
                File.WriteAllText(file, string.Format("<FieldsMon><FieldMonitor FieldName=\"Probe\" FieldAddress=\"27\" RefreshInterval=\"1\" DeviceName=\"{0}\" DeviceType=\"1\" DeviceAddress=\"{1}\" AddressWidth=\"2\" DataWidth=\"1\" NodeAddress=\"1\" /></FieldsMon>", slave.sDeviceName, slave.nDeviceAddress));
                TargetMenuTests.Item(tp, host.SchematicView, "TargetProcessorNode Properties").PerformClick();
                using (adi_a2b_target_properties_win window = Application.OpenForms.OfType<adi_a2b_target_properties_win>().Single())
                {
                    Field<TabControl>(window, "tabControl1").SelectedTab = Field<TabPage>(window, "tabPage3");
                    using (FileDialogAnswerer.Answer(file))
                        Field<Button>(window, "btnFieldsMonImport").PerformClick();
                    RichTextBox results = Field<RichTextBox>(window, "rchTxMonitorResults");
                    Func<int> logged = () => results.Text.Split(new[] { "Probe" }, StringSplitOptions.None).Length - 1;
                    Button run = Field<Button>(window, "btnFieldMonitorRun");
                    run.PerformClick();
                    Assert.True(FaultMonitoringTests.Pump(5000, () => logged() > 0));
                    run.PerformClick();
                    run.PerformClick();
                    int before = logged();
                    FaultMonitoringTests.Pump(2500, () => false);
                    int after = logged();
                    run.PerformClick();
                    Assert.True(FaultMonitoringTests.Pump(5000, () => ADI_A2B_SharedObjects.fieldsToMonitor.Single().nFieldDataValue == 0xF0F0F0F0), "the monitor did not stop");
                    Assert.InRange(after - before, 1, 3);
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
                Func<string, BaseCell> place = alg => host.Project.Place(host.Catalog.FindType(alg), new PointF(20, 20));
                BaseCell tp = place("a2b_tpnode_algo");
                BaseCell master = place("a2b_mnode_algo");
                BaseCell slave = place("a2b_snode_algo");
                ((ADI_A2B_TARGET_PROPERTIES)tp.GetType().GetField("oTargetProperties").GetValue(tp)).nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC;
                Assert.NotNull(host.Project.Link(TargetMenuTests.Pin(tp, "I2C", BasePin.PinDirection.In), TargetMenuTests.Pin(master, "I2C", BasePin.PinDirection.Out)));
                Assert.NotNull(host.Project.Link(TargetMenuTests.Pin(master, "B", BasePin.PinDirection.In), TargetMenuTests.Pin(slave, "A", BasePin.PinDirection.Out)));
                host.Project.Save(Path.GetTempFileName());
                Assert.Equal(Analog.SStudioScripting.HResult.S_OK, host.ProjectLinkCompile());
                string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".h");
                try
                {
                    TargetMenuTests.Item(tp, host.SchematicView, "Audio Routing").PerformClick();
                    using (adi_a2b_audioroutingtab window = Application.OpenForms.OfType<adi_a2b_audioroutingtab>().Single())
                    using (FileDialogAnswerer.Answer(file))
                    {
                        Field<TextBox>(window, "txtnDACCh").Text = "4";
                        Field<TextBox>(window, "txtnADCCh").Text = "3";
                        Field<Button>(window, "button1").PerformClick();
                    }
                    Assert.Empty(boxes.Captions);
                    string[] lines = File.ReadAllLines(file);
                    Assert.Equal(ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nMaxCh + 4, lines.Count(l => l.EndsWith(" slot")));
                    Assert.Contains(lines, l => l.EndsWith("ADAU1952_DAC3 slot"));
                    Assert.Contains(lines, l => l.EndsWith("Node31 slot"));
                }
                finally
                {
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
