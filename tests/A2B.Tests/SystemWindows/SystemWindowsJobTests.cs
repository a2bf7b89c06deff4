using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using A2B.NodeProperties;
using A2B.calc;
using Analog.Host;
using Xunit;

namespace A2B.Tests.SystemWindows
{
    // The system windows' jobs through their own handlers. Out of the build until the node model,
    // the IC and the host stand-in are in A2B.dll (see tests/A2B.Tests/A2B.Tests.csproj).
    public class SystemWindowsJobTests
    {
        private static ArrayList MasterWithTwoSlaves()
        {
            new ADI_A2B_SharedObjects();
            ADI_A2B_SharedObjects.StreamSettings.bAutoSlotCalc = true;
            var graph = new ArrayList
            {
                new ADI_A2B_NODE(0, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER) { NodeName = "MASTER", nNumSlaveNodesContdToMaster = 2, bLocalPowered = 1 },
                new ADI_A2B_NODE(0, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE) { NodeName = "SLAVE0" },
                new ADI_A2B_NODE(1, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE) { NodeName = "SLAVE1" },
            };
            foreach (ADI_A2B_NODE n in graph)
            {
                n.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428;
                n.eGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES;
                n.bActive = 1;
            }
            ADI_A2B_SharedObjects.A2BGraph = graph;
            return graph;
        }

        /// <summary>The host stand-in's main window, which the plug-in finds as OpenForms[0].</summary>
        private static HostForm ShowHost()
        {
            var host = new HostForm(new PluginCatalog(new[] { typeof(AD2410).Assembly }));
            host.Show();
            return host;
        }

        private static T Field<T>(object o, string name)
        {
            FieldInfo f = o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)f.GetValue(o);
        }

        private static void Handler(object o, string name)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Runs a handler that opens a modal dialog of type T and lets act work it.</summary>
        private static void WithModal<T>(Action open, Action<T> act) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                T dlg = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (dlg == null) return;
                timer.Stop();
                act(dlg);
                dlg.Close();
            };
            timer.Start();
            open();
            timer.Dispose();
        }

        // Network settings: a discovery mode chosen in the window goes into the target properties
        // and raises the settings event the target cell listens to; a saved clock source stays; a
        // checked trace level is the one clicked, not the one selected.
        [Fact]
        public void TargetWindowNetworkSettings()
        {
            using (ShowHost())
            {
                MasterWithTwoSlaves();
                var props = new ADI_A2B_TARGET_PROPERTIES();
                props.nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID;
                props.eNtwkClkSrc = RALDAREN_A2B_NETWORK_CLK_SOURCE.RALDAREN_A2B_TARGETPROCESSOR;
                using (var win = new adi_a2b_target_properties_win(ref props, new AD2410()))
                {
                    int raised = 0;
                    win.eTargetProcSystemSettings_Event += delegate { raised++; };

                    Field<RadioButton>(win, "rbModifiedMode").Checked = true;
                    Assert.Equal(RALDAREN_A2B_DISCOVERY_MODE.A2B_MODIFIED_DISCOVERY, props.eDsvryMode);
                    Assert.Equal(1, raised);

                    Assert.Equal(RALDAREN_A2B_NETWORK_CLK_SOURCE.RALDAREN_A2B_TARGETPROCESSOR, props.eNtwkClkSrc);
                    Assert.True(Field<RadioButton>(win, "rbTargetProcessor").Checked);

                    CheckedListBox trace = Field<CheckedListBox>(win, "ChkListBxTrace");
                    trace.SelectedIndex = 0;
                    trace.SetItemChecked(1, true);
                    Assert.True(props.oStackDebug.TraceLevel[1]);
                    Assert.False(props.oStackDebug.TraceLevel[0]);
                }
            }
        }

        // Audio routing: the window shows the codec channel counts and writes the routing header
        // with one line per converter DAC and network slot between its include guard.
        [Fact]
        public void AudioRoutingWritesTheRoutingFile()
        {
            using (ShowHost())
            {
                ArrayList graph = MasterWithTwoSlaves();
                ((ADI_A2B_NODE)graph[0]).oProperties.nCTLRegister.nREG_A2B_DNSLOTS = 2;
                ((ADI_A2B_NODE)graph[0]).oProperties.nCTLRegister.nREG_A2B_UPSLOTS = 2;
                new ADI_A2B_AUDIO_ROUTING_TABLE_PROP();
                string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".h");
                try
                {
                    using (var win = new adi_a2b_audioroutingtab(new AD2410()))
                    {
                        Assert.Equal(ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nADCCh.ToString(), Field<TextBox>(win, "txtnADCCh").Text);
                        Assert.Equal(ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nDACCh.ToString(), Field<TextBox>(win, "txtnDACCh").Text);
                        win.WriteAudioRoutingTabFile(file);
                    }
                    string[] lines = File.ReadAllLines(file);
                    Assert.Contains("#ifndef ADI_AUDIO_ROUTING_TABLE_H_", lines);
                    Assert.Contains("#endif", lines);
                    Assert.Equal(ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nMaxCh + ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nDACCh, lines.Count(l => l.EndsWith(" slot")));
                    Assert.Contains(lines, l => l.EndsWith("ADAU1952_DAC0 slot"));
                }
                finally
                {
                    File.Delete(file);
                }
            }
        }

        // Streams: a stream added through the window's Add dialog, sent from the master to the
        // last slave, gets its downstream slots when Apply runs.
        [Fact]
        public void StreamAddedInTheWindowGetsItsSlots()
        {
            using (ShowHost())
            {
                ArrayList graph = MasterWithTwoSlaves();
                List<RALDAREN_A2B_STREAM> streams = ADI_A2B_SharedObjects.StreamInfo;
                List<RALDAREN_A2B_TUNNEL_STREAM> tunnels = ADI_A2B_SharedObjects.tunnelList;
                using (var win = new rennobex_stream_config(ref streams, ref tunnels, ref graph, new AD2410()))
                {
                    WithModal<StreamDef>(() => Handler(win, "btnStreamAdd_Click"), dlg =>
                    {
                        Field<NumericUpDown>(dlg, "nupdNumChn").Value = 2;
                        Handler(dlg, "btnStreamAdd_Click");
                    });
                    Assert.Single(streams);
                    Assert.Equal(2, streams[0].nNumCh);

                    streams[0].StreamSourceNodeID = -1;
                    streams[0].DestID.Add(1);
                    Handler(win, "btSlotCalc_Click");
                }
                var master = (ADI_A2B_NODE)graph[0];
                Assert.Equal(2, master.oProperties.nCTLRegister.nREG_A2B_DNSLOTS);
                Assert.Equal(2, ((ADI_A2B_NODE)graph[1]).oProperties.nCTLRegister.nREG_A2B_DNSLOTS);
            }
        }

        // Tunnels: the window's Add dialog takes the operation the window hands it and proposes
        // the first free ID; a second add with the same ID gets the next one.
        [Fact]
        public void TunnelAddedInTheWindow()
        {
            using (ShowHost())
            {
                ArrayList graph = MasterWithTwoSlaves();
                List<RALDAREN_A2B_STREAM> streams = ADI_A2B_SharedObjects.StreamInfo;
                List<RALDAREN_A2B_TUNNEL_STREAM> tunnels = ADI_A2B_SharedObjects.tunnelList;
                using (var win = new rennobex_stream_config(ref streams, ref tunnels, ref graph, new AD2410()))
                {
                    WithModal<TunnelDef>(() => Handler(win, "btnTunnelAdd_Click"), dlg =>
                    {
                        Assert.Equal("0", Field<TextBox>(dlg, "txtBxtunnelID").Text);
                        Handler(dlg, "btnStreamAdd_Click");
                        Field<TextBox>(dlg, "txtBxtunnelID").Text = "0";
                        Handler(dlg, "btnStreamAdd_Click");
                    });
                }
                Assert.Equal(new[] { 0, 1 }, ADI_A2B_SharedObjects.tunnelList.Select(t => t.tunnelID));
            }
        }

        // Network bandwidth and power: the calculation window's tabs compute from the graph and
        // show their summaries; the bandwidth details open only once there is a result.
        [Fact]
        public void NetworkBandwidthAndPowerFromTheGraph()
        {
            using (ShowHost())
            {
                ArrayList graph = MasterWithTwoSlaves();
                var master = (ADI_A2B_NODE)graph[0];
                using (var win = new adi_a2b_calculate_properties(master, new AD2410()))
                {
                    var bw = (BwCalcUsrCntrl)Field<TabPage>(win, "tabBandwidth").Controls[0];
                    Assert.False(Field<Button>(bw, "btnBwDetails").Enabled);
                    Handler(bw, "btnBwRun_Click");
                    Assert.Contains("Bandwidth used: ", Field<RichTextBox>(bw, "rchBoxBwResults").Text);
                    Assert.True(Field<Button>(bw, "btnBwDetails").Enabled);

                    var pwr = (PwrCalcUsrCntrl)Field<TabPage>(win, "tabPower").Controls[0];
                    Handler(pwr, "btnPWRRun_Click");
                    Assert.Contains("Maximum Power", Field<RichTextBox>(pwr, "rchBoxPWRResults").Text);
                }
            }
        }

        // Node export: OK keeps the version typed in the export properties, and the stream
        // configuration is written as C.
        [Fact]
        public void NodeExportKeepsTheSettingsAndWritesTheStreamConfig()
        {
            using (ShowHost())
            {
                ArrayList graph = MasterWithTwoSlaves();
                ((ADI_A2B_NODE)graph[0]).nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC;
                var props = new adi_a2b_NodeExport_properties();
                string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".c");
                try
                {
                    using (var win = new NodeExportWin(RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, "1.2.3", ref props))
                    {
                        win.textBoxVersion.Text = "1.2.3";
                        Handler(win, "btnOk_Click");
                        Assert.Equal("1.2.3", props.sVer);
                        Assert.True(win.ExportStreamNodeConfigFileC((ADI_A2B_NODE)graph[0], file, "1.2.3"));
                    }
                    Assert.True(new FileInfo(file).Length > 0);
                }
                finally
                {
                    File.Delete(file);
                }
            }
        }

        // Peripheral properties: a sequence file typed into the programming file box is checked
        // when the box is left and becomes the device's programming file.
        [Fact]
        public void PeripheralTakesAValidProgrammingFile()
        {
            using (ShowHost())
            {
                ArrayList graph = MasterWithTwoSlaves();
                string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                Directory.CreateDirectory(dir);
                string seq = Path.Combine(dir, "peri.xml");
                File.WriteAllText(seq, "<PeriConfigSequenceList><implementation><desc>codec</desc></implementation></PeriConfigSequenceList>");
                try
                {
                    var dev = new RALDAREN_A2B_CONNECTED_DEVICE { nI2CAddress = 0x50, sProgrammingFile = "", sSchematicFile = "" };
                    using (var win = new adi_a2b_peripheralproperties_win((ADI_A2B_NODE)graph[1], 0, ref dev,
                        RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID, 0x68, new AD2410(), null, Path.Combine(dir, "schematic.dspproj")))
                    {
                        Field<TextBox>(win, "textBxPeripheralRegFile").Text = seq;
                        Handler(win, "textBxPeripheralRegFile_LostFocus");
                    }
                    Assert.Equal(seq, dev.sProgrammingFile);
                }
                finally
                {
                    Directory.Delete(dir, true);
                }
            }
        }
    }
}
