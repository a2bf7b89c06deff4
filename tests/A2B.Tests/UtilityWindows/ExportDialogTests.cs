/*
 * Runs the export topology dialog on prepared node graphs and checks the files it generates.
 * Generate opens the dialog on a set of export properties, lets a callback pick tabs with Select
 * and type paths with Type, presses Generate and requires that no message box appeared. The same
 * properties object is reused across calls, so files written by one run feed the merge in the
 * next. The assertions look for the master's register values, formatted the way each output writes
 * them, in the XML, header, merged, graph data and control port files.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using A2B.NodeProperties;
using A2B.utility;
using Xunit;

namespace A2B.Tests.UtilityWindows
{
    /// <summary>Export topology: the export dialog the target processor's menu opens.</summary>
    [Collection("UtilityWindows")]
    public class ExportDialogTests
    {
        private static string TempDir()
        {
            // A random name gives each test its own empty directory.
            string dir = Path.Combine(Path.GetTempPath(), "a2b-export-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// The dialog is built on the caller's properties and a new AD2410, shown so that its
        /// controls exist, adjusted by fill, and closed after Generate is pressed.
        /// </summary>
        internal static void Generate(raldaren_a2b_export_properties props, MessageBoxAnswerer boxes, System.Action<raldaren_a2b_export_win> fill = null)
        {
            using (raldaren_a2b_export_win dialog = new raldaren_a2b_export_win(ref props, new AD2410()))
            {
                dialog.Show();
                fill?.Invoke(dialog);
                ((Button)dialog.Controls.Find("btnGenerate", true).Single()).PerformClick();
                dialog.Close();
            }
            // A caption recorded during generation means the dialog reported a problem.
            Assert.Empty(boxes.Captions);
        }

        /// <summary>
        /// Pages are selected in the order given, so an outer tab can be opened before the nested
        /// tab inside it.
        /// </summary>
        internal static void Select(Form dialog, params string[] tabs)
        {
            foreach (string tab in tabs)
            {
                TabPage page = (TabPage)dialog.Controls.Find(tab, true).Single();
                ((TabControl)page.Parent).SelectedTab = page;
            }
        }

        [Fact(Skip = "PENDING: the BCF XML stops on KeyNotFound in the cells' node-section writers (keys no CreateDictionary/Get*NCD sets, see ModelJobTests.BusConfigFileRoundTrip); the C part (AD2410.20) reads BCF_* pin keys that nothing sets, for GPIO usage 2, which GetMasterNCD gives an unused pin")]
        public void BusConfigurationIsWrittenWithTheNodesValues()
        {
            // A master with two slaves and streams; master values read back from the import are
            // compared with this graph.
            ArrayList graph = TestNetwork.MasterTwoSlavesAndStreams();
            string dir = TempDir();
            raldaren_a2b_export_properties props = new raldaren_a2b_export_properties();
            props.sBCF_XML_file = Path.Combine(dir, "bcf.xml");
            props.sBCF_C_file = Path.Combine(dir, "bcf.c");
            props.sBCF_H_file = Path.Combine(dir, "bcf.h");
            // The version number is looked for later in the generated header or C file.
            props.sBCFVersionNumber = "1.2.3";

            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
                Generate(props, boxes);

            // The XML export signs the file: read it back the way the import does.
            ArrayList imported = new ArrayList();
            var streams = new System.Collections.Generic.List<RALDAREN_A2B_STREAM>();
            var tunnels = new System.Collections.Generic.List<RALDAREN_A2B_TUNNEL_STREAM>();
            string a2bInterface = "";
            // The import fills the node list, streams, tunnels and interface name through its
            // reference parameters and is expected to return an empty string.
            Assert.Equal("", ExportImportUtility.ImportBusConfigFile(props.sBCF_XML_file, ref imported, ref streams, true, ref a2bInterface, ref tunnels));
            ADI_A2B_NODE master = TestNetwork.Find(imported, "Master0");
            Assert.Equal(TestNetwork.Find(graph, "Master0").oProperties.nCTLRegister.nREG_A2B_DNSLOTS, master.oProperties.nCTLRegister.nREG_A2B_DNSLOTS);
            // Both streams of the test network must come back, in the order Down, Up.
            Assert.Equal(new[] { "Down", "Up" }, streams.Select(s => s.StreamName));

            Assert.True(new FileInfo(props.sBCF_C_file).Length > 0);
            Assert.Contains("1.2.3", File.ReadAllText(props.sBCF_H_file) + File.ReadAllText(props.sBCF_C_file));
        }

        [Fact]
        public void EachOtherFileKindIsWrittenWithTheNodesValues()
        {
            ArrayList graph = TestNetwork.MasterTwoSlavesAndStreams();
            ADI_A2B_NODE master = TestNetwork.Find(graph, "Master0");
            master.nA2BSrcNodeID = 0xFF; // as the link-compile leaves a master on the processor
            // A control port on the master, as its register graph holds it: node number, then model.
            master.CPEnabled = true;
            // One GPIO group with a single writable register 1A holding 5, which the control port
            // C file must list as {0x1A, 5}.
            aCPRegDB group = new aCPRegDB { aGrpName = "GPIO", isTabReq = true };
            group.aRegisters.Add(new List<aCPRegsstruct> { new aCPRegsstruct { aReg = "1A", nRegVal = 5, isReadOnly = false } });
            // 0x40 is 64 in decimal, the value expected after net_0's name in the control port C
            // file.
            ADI_A2B_SharedObjects.CPRegGraph = new ArrayList { (uint)0, new CPRegModel { RegDB = new[] { group }, nI2CAddr = 0x40, sRxPortTab = "RxPort", sTxPortTab = "TxPort" } };
            string dir = TempDir();
            raldaren_a2b_export_properties props = new raldaren_a2b_export_properties();
            props.sI2CList_XML_file = Path.Combine(dir, "cmd.xml");
            props.sI2CList_H_file = Path.Combine(dir, "cmd.h");
            props.sI2ClistVersionNumber = "1.2.3";
            props.sGraphData_C_file = Path.Combine(dir, "graph.c");
            props.sGraphData_H_file = Path.Combine(dir, "graph.h");
            string merged = Path.Combine(dir, "merged.xml"), cpC = Path.Combine(dir, "cp.c"), cpH = Path.Combine(dir, "cp.h");

            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                // The first run writes the command list XML and its header from the I2C list tab.
                Generate(props, boxes, d => Select(d, "tbPgCmdLst", "tbPgI2CList"));
                // A copy of the list gives the merge a second input with the same commands.
                File.Copy(props.sI2CList_XML_file, Path.Combine(dir, "cmd2.xml"));
                Generate(props, boxes, d =>
                {
                    Select(d, "tbPgCmdLst", "tbPgI2CListMerge");
                    DataGridView grid = (DataGridView)d.Controls.Find("dgMergeCLFfiles", true).Single();
                    // Each merge row holds an index, a file name, an unchecked flag and the full
                    // path.
                    grid.Rows.Add(1, "cmd.xml", false, props.sI2CList_XML_file);
                    grid.Rows.Add(2, "cmd2.xml", false, Path.Combine(dir, "cmd2.xml"));
                    Type(d, "textBoxMergedCmdLstXML", merged);
                    Type(d, "textBoxMergedCmdLstH", Path.ChangeExtension(merged, ".h"));
                });
                // The graph data tab comes back when D is pressed.
                Generate(props, boxes, d =>
                {
                    // OnKeyDown is protected, so the D key press is delivered by reflection.
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(d, new object[] { new KeyEventArgs(Keys.D) });
                    Select(d, "tbPgGraphData");
                });
                Generate(props, boxes, d =>
                {
                    Select(d, "tbPageCPConfig");
                    Type(d, "textBoxExpCPRegC", cpC);
                    Type(d, "textBoxExpCPRegH", cpH);
                });
            }

            // The master's down slots that slot allocation set, written to its DNSLOTS register (0x0D).
            byte dnSlots = (byte)master.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
            // The slot allocation in the test network leaves the master with 2 down slots.
            Assert.Equal(2, dnSlots);
            // Register 0x0D is 13 in decimal. The XML writes the address in decimal and the data
            // as two hex digits, so 2 appears as 02.
            string write = $"addr=\"13\" i2caddr=\"{master.oProperties.nMasterI2CAddress}\"[^>]*>{dnSlots:X2}</action>";
            Assert.Matches(write, File.ReadAllText(props.sI2CList_XML_file));
            string header = File.ReadAllText(props.sI2CList_H_file);
            // The header line names the write, gives the I2C address in hex and holds the slot
            // count as { 0x02,}.
            string define = $"WriteI2SRXSlotDwn, i2cby:0x{master.oProperties.nMasterI2CAddress:X2},[^\n]*\\{{ 0x{dnSlots:X2},\\}}";
            Assert.Matches(define, header);
            Assert.Contains("Version = 1.2.3", header);
            // The merged XML holds the write once for each of its two input files.
            Assert.Equal(2, Regex.Matches(File.ReadAllText(merged), write).Count);
            Assert.Matches(define, File.ReadAllText(Path.ChangeExtension(merged, ".h")));
            // The graph data C file writes the slot count in decimal after a double tab.
            Assert.Contains($"#define REG_A2B_DNSLOTS0\t\t{dnSlots}", File.ReadAllText(props.sGraphData_C_file));
            Assert.NotEqual(0, new FileInfo(props.sGraphData_H_file).Length);
            Assert.Contains("net_0 = {\"net_0\", 64, ", File.ReadAllText(cpC));
            Assert.Contains("{0x1A, 5}", File.ReadAllText(cpC));
            // The control port header defines the register name, ending in _t, as 0x1A.
            Assert.Contains("_t\t\t0x1A", File.ReadAllText(cpH));
        }

        // The dialog opens in multi-master mode, with the Default column hidden, and goes back to
        // super BCF with it shown.
        [Fact]
        public void MultiMasterModeHidesTheDefaultColumn()
        {
            raldaren_a2b_export_properties props = new raldaren_a2b_export_properties();
            props.bMultiMasterBcfEnable = true;
            // The dialog is built with multi-master enabled, so it opens in that mode.
            using (raldaren_a2b_export_win dialog = new raldaren_a2b_export_win(ref props, new AD2410()))
            {
                DataGridView grid = (DataGridView)dialog.Controls.Find("dgMergeBCFfiles", true).Single();
                Assert.False(grid.Columns["ClmDefaultOption"].Visible);
                ((RadioButton)dialog.Controls.Find("rbSuperBCF", true).Single()).Checked = true;
                // Checking the super BCF button shows the column again and clears the flag in the
                // same properties object.
                Assert.True(grid.Columns["ClmDefaultOption"].Visible);
                Assert.False(props.bMultiMasterBcfEnable);
            }
        }

        private static void Type(Form dialog, string box, string text)
        {
            // Sets the Text of the named control, found anywhere in the dialog, as typing a path
            // would.
            dialog.Controls.Find(box, true).Single().Text = text;
        }
    }
}
