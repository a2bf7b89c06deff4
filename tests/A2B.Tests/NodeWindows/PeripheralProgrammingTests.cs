using System.IO;
using System.Linq;
using System.Windows.Forms;
using A2B.NodeProperties;
using A2B.Tests.IC;
using A2B.Tests.UtilityWindows;
using Analog.BaseLib.Pin;
using Analog.Host;
using Analog.SStudioScripting;
using Communications;
using Devices;
using Infragistics.Win.UltraWinExplorerBar;
using Xunit;
using static A2B.Tests.NodeWindows.NodeWindowJobTests;

namespace A2B.Tests.NodeWindows
{
    // The peripheral-programming part of a slave's node window: a file chosen with Browse, then
    // Block Reg Program and Block Reg Edit.
    public class PeripheralProgrammingTests
    {
        // AD243x slave window, its project saved beside the files: a command-list XML and a CSV,
        // each chosen with Browse, become the node's programming file by the name relative to the
        // project's folder and Block Reg Program writes their commands through the bus
        // stand-in; Block Reg Edit opens the sequence window on the CSV, whose group download
        // writes its row to the slave; closing the window keeps the node's file.
        [Fact]
        public void FilesChosenWithBrowseProgrammedAndEdited()
        {
            A2BBus.Instance.Reset();
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string xml = Path.Combine(dir, "codec.xml");
            string csv = Path.Combine(dir, "amp.csv");
            // The plug-in's command list (ROMGenerate.ReadXmlFile) and its CSV (ReadCsvFile).
            File.WriteAllText(xml, "<ROM Address_byte_length=\"1\"><page modetype=\"Mode 0\"><action instr=\"writeXbytes\" i2caddr=\"81\" addr=\"18\" AddrIncr=\"0\">AB CD</action></page></ROM>");
            File.WriteAllText(csv, A2BCmdInfo.sConst.CsvHeader + "\n0x52,Write,1,0x20,Gain,1,1,0x66,0\n");
            string cwd = Directory.GetCurrentDirectory();
            using (var answerer = new MessageBoxAnswerer())
            using (HostForm host = new HostForm(new PluginCatalog(new[] { typeof(A2BPin).Assembly })))
            {
                try
                {
                    host.Show();
                    Assert.Equal(HResult.S_OK, host.ProjectSaveAs(Path.Combine(dir, "net.a2bproj")));
                    a2b_slave_cell cell;
                    var win = OpenFromSlaveCell<zaltemex43xnodeproperties_win>(host, "ad243x_mnode_algo", "ad243x_snode_algo", "Device properties", "AD2435:11", out cell);
                    // General View, Other Settings: the window reopens on the pages last shown.
                    TabControl main = Field<TabControl>(win, "MainTab");
                    main.SelectedTab = main.TabPages.Cast<TabPage>().Single(t => t.Text == "General View");
                    TabControl general = Field<TabControl>(win, "tabCntrl_GeneralView");
                    general.SelectedTab = general.TabPages.Cast<TabPage>().Single(t => t.Text == "Other Settings");
                    foreach (string file in new[] { xml, csv })
                    {
                        using (FileDialogAnswerer.Answer(file))
                            Field<Button>(win, "btnBrowse").PerformClick();
                        Assert.Equal(Path.GetFileName(file), Field<RichTextBox>(win, "rchtextBxA2BRegFile").Text);
                        Assert.Equal(Path.GetFileName(file), cell.nNode.sProgrammingFile);
                        Field<Button>(win, "btnBlockRegProgram").PerformClick();
                    }
                    Assert.Equal(new[] { "51: 12 AB CD", "52: 20 66" }, A2BBus.Instance.PeripheralWrites.Select(w =>
                        w.ChipAddress.ToString("X") + ": " + string.Join(" ", w.Bytes.Select(b => b.ToString("X2")))));

                    Field<Button>(win, "btnBlockRegEdit").PerformClick();
                    SequenceWnd seq = Field<SequenceWnd>(win, "sequence_window");
                    ROMGenerate.ROMInfo.CommandInfo row = SequenceWindowTests.Mode(seq).Commands.Single();
                    Assert.Equal(new object[] { 0x20u, "66" }, new object[] { row.Address, row.Data });
                    // "Write/Read This Group" on the group's item, as its right click offers it.
                    ContextMenu itemMenu = Field<ContextMenu>(seq, "_rClickModeItemMenu");
                    itemMenu.Tag = Field<UltraExplorerBarGroup>(seq, "_Modes").CheckedItem;
                    itemMenu.MenuItems[4].PerformClick();
                    Assert.Equal(0x66, A2BBus.Instance.Slaves[0][0x20]);
                    // Closing the window checks the box's files again and keeps the node's file.
                    win.Close();
                    Assert.Equal("amp.csv", cell.nNode.sProgrammingFile);
                    Assert.Empty(answerer.Captions);
                }
                finally
                {
                    Directory.SetCurrentDirectory(cwd);
                    Directory.Delete(dir, true);
                }
            }
        }

        // The scripting API's I2C register write and read on a slave's peripheral: a chip address
        // that no peripheral of the node has fails and reaches nothing; the node's own one is written.
        [Fact]
        public void ScriptedPeripheralWriteReachesOnlyTheChipAsked()
        {
            AD2410 ic = DownloadPathTests.Setup(typeof(USBA2BInterface), RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_LEGACY, out _);
            ADI_A2B_NODE slave = (ADI_A2B_NODE)ic.A2BGraphNodes[2];
            slave.nConnectedTo[0].nI2CAddress = 0x50;
            slave.nConnectedToCount = 1;
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Assert.True(ic.DownLoad());
                Assert.False(ic.A2BPeriI2CRegWrite243x(0, 0x51, 0x10, new byte[] { 0x34 }));
                Assert.Null(ic.A2BPeriI2CRegRead243x(0, 0x51, 0x10));
                Assert.True(ic.A2BPeriI2CRegWrite243x(0, 0x50, 0x10, new byte[] { 0x12 }));
                Assert.Equal(new[] { "50: 10 12" }, A2BBus.Instance.PeripheralWrites.Select(w =>
                    w.ChipAddress.ToString("X") + ": " + string.Join(" ", w.Bytes.Select(b => b.ToString("X2")))));
            }
        }
    }
}
