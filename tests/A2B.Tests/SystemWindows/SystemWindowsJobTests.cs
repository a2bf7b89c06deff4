using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using A2B.NodeProperties;
using A2B.calc;
using A2B.Tests.UtilityWindows;
using Analog.BaseLib.Cell;
using Analog.BaseLib.Pin;
using Analog.Host;
using Devices;
using Xunit;
using static A2B.Tests.NodeWindows.NodeWindowJobTests;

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

        // Link-compile of a network whose processor node was placed after the nodes: the graph
        // holds the processor's properties after the last slave, and the compile goes through.
        [Fact]
        public void ProcessorPlacedLastLinkCompiles()
        {
            using (HostForm host = ShowHost())
            {
                Func<string, BaseCell> place = alg => host.Project.Place(host.Catalog.FindType(alg), new PointF(20, 20));
                BaseCell master = place("ad242x_mnode_algo");
                BaseCell slave = place("ad242x_snode_algo");
                BaseCell tp = place("a2b_tpnode_algo");
                Assert.NotNull(host.Project.Link(TargetMenuTests.Pin(tp, "I2C", BasePin.PinDirection.In), TargetMenuTests.Pin(master, "I2C", BasePin.PinDirection.Out)));
                Assert.NotNull(host.Project.Link(TargetMenuTests.Pin(master, "B", BasePin.PinDirection.In), TargetMenuTests.Pin(slave, "A", BasePin.PinDirection.Out)));
                Assert.Equal(Analog.SStudioScripting.HResult.S_OK, host.ProjectLinkCompile());
            }
        }

        // Audio routing: the window shows the codec channel counts and writes the routing header
        // with one line per converter DAC and network slot between its include guard; a route the
        // user sets (slave 1's first slot from slave 0's slot 3) is still there when it reopens,
        // and falls back to slave 1 once slave 0 has no upstream slots; slave to slave, it has a
        // row per downstream slot.
        [Fact]
        public void AudioRoutingWritesTheRoutingFile()
        {
            using (ShowHost())
            {
                ArrayList graph = MasterWithTwoSlaves();
                ((ADI_A2B_NODE)graph[0]).oProperties.nCTLRegister.nREG_A2B_DNSLOTS = 2;
                ((ADI_A2B_NODE)graph[0]).oProperties.nCTLRegister.nREG_A2B_UPSLOTS = 2;
                foreach (ADI_A2B_NODE n in graph)
                {
                    n.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = 2;
                    n.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS = 2;
                }
                new ADI_A2B_AUDIO_ROUTING_TABLE_PROP();
                // No nodes added or removed by an earlier link-compile, as in a fresh program.
                ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesAdded = ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesRemoved = null;
                ADI_A2B_AUDIO_ROUTING_TABLE_PROP.bTableInitialized = false;
                string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".h");
                try
                {
                    using (var win = new adi_a2b_audioroutingtab(new AD2410()))
                    {
                        Assert.Equal(ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nADCCh.ToString(), Field<TextBox>(win, "txtnADCCh").Text);
                        Assert.Equal(ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nDACCh.ToString(), Field<TextBox>(win, "txtnDACCh").Text);
                        Field<ComboBox>(win, "comboBoxSrc3").SelectedItem = "Slave 0";
                        Field<ComboBox>(win, "comboBoxRxSlot3").SelectedItem = 3;
                        win.WriteAudioRoutingTabFile(file);
                    }
                    using (var win = new adi_a2b_audioroutingtab(new AD2410()))
                    {
                        Assert.Equal("Slave 0", Field<ComboBox>(win, "comboBoxSrc3").SelectedItem);
                        Assert.Equal(3, Field<ComboBox>(win, "comboBoxRxSlot3").SelectedItem);
                    }
                    // Slave 0 then sends nothing upstream: the route falls back to slave 1.
                    ((ADI_A2B_NODE)graph[1]).oProperties.nCTLRegister.nREG_A2B_LUPSLOTS = 0;
                    using (var win = new adi_a2b_audioroutingtab(new AD2410()))
                    {
                        Assert.Equal("Slave 1", Field<ComboBox>(win, "comboBoxSrc3").SelectedItem);
                    }
                    // Slave to slave, the master taking four slots up and sending two down: a row
                    // per downstream slot.
                    ((ADI_A2B_NODE)graph[0]).oProperties.nCTLRegister.nREG_A2B_UPSLOTS = 4;
                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.bSlaveToSlaveComm = true;
                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.bTableInitialized = false;
                    using (new adi_a2b_audioroutingtab(new AD2410()))
                    {
                        Assert.Equal(ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nDACCh + 2, ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.Count);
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
                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.bSlaveToSlaveComm = false;
                }
            }
        }

        /// <summary>
        /// A user's choice in a grid cell, raised as the grid's own editing raises it: the cell
        /// becomes current (the source column's CellEnter opens its editor), the editor or the
        /// check box takes the value, the grid hears the cell is dirty, and the edit ends.
        /// </summary>
        private static void Choose(DataGridView grid, int column, int row, object value)
        {
            grid.CurrentCell = grid[column, row];
            ComboBox box = grid.EditingControl as ComboBox;
            if (box != null)
            {
                box.SelectedItem = value;
            }
            else
            {
                grid.BeginEdit(false);
                var cell = (IDataGridViewEditingCell)grid.CurrentCell;
                cell.EditingCellFormattedValue = value;
                cell.EditingCellValueChanged = true;
            }
            grid.NotifyCurrentCellDirty(true);
            grid.EndEdit();
        }

        /// <summary>
        /// A master and two slaves of the family placed, linked, link-compiled and downloaded
        /// through the host stand-in to a bus of two slaves (of busPart, when given), and the
        /// stream window opened from the processor's menu.
        /// </summary>
        private static rennobex_stream_config OpenStreams(HostForm host, string family, string busPart = null)
        {
            A2BBus.Instance.Reset();
            A2BBus.Instance.SlaveCount = 2;
            if (busPart != null)
            {
                A2BBus.Instance.SetIdentity(busPart);
            }
            BaseCell tp = TargetMenuTests.Network(host, family: family);
            Assert.True(host.Project.Download());
            TargetMenuTests.Item(tp, host.SchematicView, "Stream Configuration").PerformClick();
            return Application.OpenForms.OfType<rennobex_stream_config>().Single();
        }

        // Streams: two streams added through the window's Add dialog are assigned on the
        // Assignments tab as a user picks them (the source from the node list, which holds the
        // master and the placed slaves, the sinks ticked): one from the master to both slaves,
        // one from slave 0 to the master. Each keeps its source and sinks; Apply gives the nodes
        // the slots they need and the window's Download writes them to the bus.
        [Fact]
        public void StreamsAssignedInTheWindowGetTheirSlotsOnTheBus()
        {
            using (var boxes = new MessageBoxAnswerer())
            using (HostForm host = ShowHost())
            {
                rennobex_stream_config win = OpenStreams(host, "ad242x");
                foreach (int channels in new[] { 2, 4 })
                {
                    WithModal<StreamDef>(() => Field<Button>(win, "btnStreamAdd").PerformClick(), dlg =>
                    {
                        Field<NumericUpDown>(dlg, "nupdNumChn").Value = channels;
                        Field<Button>(dlg, "btnStreamAdd").PerformClick();
                    });
                }
                Field<TabControl>(win, "tbStreamConfiguration").SelectedTab = Field<TabPage>(win, "tbPageStreamAssign");
                // Columns: name, source, master, slave 0, slave 1, all in the grid's view.
                DataGridView grid = Field<DataGridView>(win, "DataGridStreamAssign");
                Application.DoEvents();
                Assert.True(grid.Columns.Cast<DataGridViewColumn>().All(c => c.Displayed));
                Choose(grid, 3, 0, true);
                Choose(grid, 4, 0, true);
                grid.CurrentCell = grid[1, 1];
                Assert.Equal(3, ((ComboBox)grid.EditingControl).Items.Count);
                Choose(grid, 1, 1, "Node 0");
                Choose(grid, 2, 1, true);
                // A look at the first stream's source leaves it as it was.
                grid.CurrentCell = grid[1, 0];
                grid.CurrentCell = grid[0, 0];

                List<RALDAREN_A2B_STREAM> streams = ADI_A2B_SharedObjects.StreamInfo;
                Assert.Equal(new[] { -1, 0 }, streams.Select(s => s.StreamSourceNodeID));
                Assert.Equal(new[] { 0, 1 }, streams[0].DestID.OrderBy(d => d));
                Assert.Equal(new[] { -1 }, streams[1].DestID);

                Field<Button>(win, "btSlotCalc").PerformClick();
                ADI_A2B_NODE[] nodes = ADI_A2B_SharedObjects.A2BGraph.OfType<ADI_A2B_NODE>().ToArray();
                Assert.Equal(2, nodes[0].oProperties.nCTLRegister.nREG_A2B_DNSLOTS);
                Assert.Equal(4, nodes[0].oProperties.nCTLRegister.nREG_A2B_UPSLOTS);
                Assert.Equal(4, nodes[1].oProperties.nCTLRegister.nREG_A2B_LUPSLOTS);

                Field<Button>(win, "btStreamDownload").PerformClick();
                Assert.Equal(2, A2BBus.Instance.Master[0x0D]);
                Assert.Equal(4, A2BBus.Instance.Master[0x0E]);
                Assert.Equal(2, A2BBus.Instance.Slaves[0][0x0D]);
                Assert.Equal(4, A2BBus.Instance.Slaves[0][0x0C]);
                win.Close();
                Assert.Empty(boxes.Captions);
            }
        }

        // Download with a stream that lists its own source, the master, as a sink: Cancel at the
        // invalid-source prompt writes none of the slots that Apply gave before to the bus.
        [Fact]
        public void DownloadCancelledAtTheInvalidSourcePromptWritesNoSlots()
        {
            using (HostForm host = ShowHost())
            {
                rennobex_stream_config win = OpenStreams(host, "ad242x");
                WithModal<StreamDef>(() => Field<Button>(win, "btnStreamAdd").PerformClick(), dlg => Field<Button>(dlg, "btnStreamAdd").PerformClick());
                Field<TabControl>(win, "tbStreamConfiguration").SelectedTab = Field<TabPage>(win, "tbPageStreamAssign");
                DataGridView grid = Field<DataGridView>(win, "DataGridStreamAssign");
                Choose(grid, 3, 0, true);
                Field<Button>(win, "btSlotCalc").PerformClick();
                Assert.Equal(1, ADI_A2B_SharedObjects.A2BGraph.OfType<ADI_A2B_NODE>().First().oProperties.nCTLRegister.nREG_A2B_DNSLOTS);
                byte before = A2BBus.Instance.Master[0x0D];
                Choose(grid, 2, 0, true);

                var cancel = new Timer { Interval = 50 };
                cancel.Tick += delegate
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    box?.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == "Cancel").PerformClick();
                };
                cancel.Start();
                Field<Button>(win, "btStreamDownload").PerformClick();
                cancel.Dispose();
                Assert.Equal(before, A2BBus.Instance.Master[0x0D]);
                Choose(grid, 2, 0, false);
                win.Close();
            }
        }

        // Data tunnels: on an AD243x master and two slaves the Tunnels tab opens; a tunnel added
        // there and ticked for the master and slave 1 lands in the graph when Apply runs (slave 0,
        // between them, passes it) and the window's Download writes its registers to the bus.
        [Fact]
        public void TunnelDefinedOnTheTunnelsTabReachesTheBus()
        {
            using (var boxes = new MessageBoxAnswerer())
            using (HostForm host = ShowHost())
            {
                rennobex_stream_config win = OpenStreams(host, "ad243x", "AD2435:11");
                Field<TabControl>(win, "tbStreamConfiguration").SelectedTab = Field<TabPage>(win, "tbPageDataTunnel");
                WithModal<TunnelDef>(() => Field<Button>(win, "btnTunnelAdd").PerformClick(), dlg =>
                {
                    Field<NumericUpDown>(dlg, "nupUpslots").Value = 3;
                    Field<Button>(dlg, "btnTunnelAdd").PerformClick();
                });
                // Columns: ID, name, down, up, master, slave 0, slave 1, all in the grid's view.
                DataGridView grid = Field<DataGridView>(win, "dataGridTunnel");
                Application.DoEvents();
                Assert.True(grid.Columns.Cast<DataGridViewColumn>().All(c => c.Displayed));
                Choose(grid, 4, 0, true);
                Choose(grid, 6, 0, true);
                Assert.Equal(new[] { -1, 1 }, ADI_A2B_SharedObjects.tunnelList.Single().memberNodeID);

                Field<Button>(win, "btSlotCalc").PerformClick();
                ADI_A2B_NODE[] nodes = ADI_A2B_SharedObjects.A2BGraph.OfType<ADI_A2B_NODE>().ToArray();
                Assert.Equal(new[] { "ACTIVE", "PASSIVE", "ACTIVE" }, nodes.Select(n => n.TunnelInfo.role.ToString()));
                // Two slots down and three up.
                Assert.Equal(0x32, nodes[0].oProperties.nDataTunlRegister.nREG_A2B_DTSLOTS);

                Field<Button>(win, "btStreamDownload").PerformClick();
                Assert.Equal(0x32, A2BBus.Instance.Master[0x7D]);
                Assert.Equal(nodes[0].oProperties.nDataTunlRegister.nREG_A2B_DTCFG, A2BBus.Instance.Master[0x7C]);
                Assert.Equal(0x32, A2BBus.Instance.Slaves[1][0x7D]);
                win.Close();
                Assert.Empty(boxes.Captions);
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

                // A second master's network gives the result its chain gives as the only one.
                var results = new List<string>();
                foreach (int m in new[] { 0, 1 })
                {
                    graph = m == 0 ? TestNetwork.Chains(new float[] { 4, 12 }) : TestNetwork.Chains(new float[] { 4, 4 }, new float[] { 4, 12 });
                    using (var win = new adi_a2b_calculate_properties(TestNetwork.Find(graph, "Master" + m), new AD2410()))
                    {
                        var bw = (BwCalcUsrCntrl)Field<TabPage>(win, "tabBandwidth").Controls[0];
                        Handler(bw, "btnBwRun_Click");
                        results.Add(Field<RichTextBox>(bw, "rchBoxBwResults").Text);
                    }
                }
                Assert.Equal(results[0], results[1]);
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
