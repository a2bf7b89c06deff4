using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using A2B.NodeProperties;
using Analog.BaseLib.Channel;
using Analog.BaseLib.Pin;
using Analog.Host;
using Communications;
using Devices;
using Northwoods.Go;
using Infragistics.Win.UltraWinExplorerBar;
using Xunit;
using static A2B.Tests.NodeWindows.NodeWindowJobTests;

namespace A2B.Tests.IC
{
    /// <summary>
    /// The sequence window as the node window opens it: a list built from its menus and cells,
    /// saved and opened again in a new window, and a mode downloaded through its owner.
    /// </summary>
    public class SequenceWindowTests
    {
        // The window in its own form, set up as the AD242x node window's editor button does.
        private static SequenceWnd Open(Form frm)
        {
            RegisterReadWrite comms = new RegisterReadWrite();
            comms.comm_info._NumRegAddrBytes = 1;
            comms.comm_info.RegAddress_Size = 8;
            comms.comm_info.IC_Name = "";
            SequenceWnd w = new SequenceWnd(comms);
            w.I2CAddrFieldEdit(false);
            w.setPeriperheralI2CAddress(0x68);
            w.setDefaultCommandParams(1, 1);
            frm.Controls.Add(w);
            w.Dock = DockStyle.Fill;
            w.setPeripheralCommInterface("I2C", true);
            frm.Show();
            return w;
        }

        internal static ROMGenerate.ROMInfo Mode(SequenceWnd w)
        {
            return (ROMGenerate.ROMInfo)Field<UltraExplorerBarGroup>(w, "_Modes").CheckedItem.Tag;
        }

        private static object[] Entry(ROMGenerate.ROMInfo.CommandInfo c)
        {
            return new object[] { c.Command, c.Address, c.I2CAddress, c.AddressWidth, c.DataWidth, c.ByteLenght };
        }

        [Fact]
        public void ListSavedAndReopenedGivesTheSameEntries()
        {
            string file = Path.Combine(Path.GetTempPath(), "seq_" + Path.GetRandomFileName() + ".xml");
            using (MessageBoxes boxes = new MessageBoxes())
            using (Form frm = new Form())
            using (Form frm2 = new Form())
            {
                try
                {
                    SequenceWnd w = Open(frm);
                    MenuItem add = Field<ContextMenu>(w, "_rClickMenu").MenuItems[0];
                    add.MenuItems[0].PerformClick();
                    add.MenuItems[1].PerformClick();
                    add.MenuItems[2].PerformClick();
                    TreeViewAdv pane = Field<TreeViewAdv>(w, "SequencePane");
                    TreeNodeAdv[] rows = pane.AllNodes.ToArray();
                    // Address width, data width and address typed into the write's and the read's cells.
                    foreach (TreeNodeAdv row in rows.Take(2))
                    {
                        pane.SelectedNode = row;
                        Field<NodeTextBox>(w, "nodeTextBox9").SetLabel(row, "1");
                        Field<NodeTextBox>(w, "nodeTextBox10").SetLabel(row, "1");
                        Field<NodeTextBox>(w, "nodeTextBox5").SetLabel(row, row.Index == 0 ? "0x12" : "0x13");
                    }
                    // The data cell parses with hidden patterns, so the data goes into the commands.
                    ROMGenerate.ROMInfo list = Mode(w);
                    list.Commands[0].Data = "5A";
                    list.Commands[2].Data = "0A";
                    Assert.Equal(new[] { "WRITE", "READ", "DELAY" }, list.Commands.Select(c => c.Command));

                    w._filename = file;
                    w.DoSave(file);
                    SequenceWnd w2 = Open(frm2);
                    w2.DoOpen(file);

                    ROMGenerate.ROMInfo back = Mode(w2);
                    Assert.Equal(list.ModeType, back.ModeType);
                    Assert.Equal(list.Commands.Take(2).Select(Entry), back.Commands.Take(2).Select(Entry));
                    Assert.Equal(new[] { "5A", "0A" }, new[] { back.Commands[0].Data, back.Commands[2].Data });
                    Assert.Equal("DELAY", back.Commands[2].Command);
                    // The new window lists the same three rows at the same addresses.
                    Assert.Equal(new[] { "WRITE 12", "READ 13", "DELAY " }, Field<TreeViewAdv>(w2, "SequencePane").AllNodes.Select(n =>
                        Field<NodeTextBox>(w2, "nodeTextBox1").GetLabel(n).ToUpper() + " " + Field<NodeTextBox>(w2, "nodeTextBox5").GetLabel(n)));
                    Assert.Empty(boxes.Texts);

                    // A write whose address is not typed yet, dragged into the new window shown in
                    // decimal: the drop says it could not take the row.
                    add.MenuItems[0].PerformClick();
                    Field<ContextMenu>(w2, "_rClickMenu").MenuItems.Cast<MenuItem>().Single(m => m.Text == "Hex Value Address Display").PerformClick();
                    w2.SequencePane_DragDrop(Field<TreeViewAdv>(w2, "SequencePane"), new DragEventArgs(new DataObject(new[] { pane.AllNodes.Except(rows).Single() }), 0, 0, 0, DragDropEffects.All, DragDropEffects.Copy));
                    Assert.Single(boxes.Texts);
                }
                finally
                {
                    File.Delete(file);
                }
            }
        }

        // Copied rows pasted on a row go in before it in the order they were copied.
        [Fact]
        public void PastedRowsKeepTheirOrder()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            using (Form frm = new Form())
            {
                SequenceWnd w = Open(frm);
                ContextMenu menu = Field<ContextMenu>(w, "_rClickMenu");
                menu.MenuItems[0].MenuItems[0].PerformClick();
                menu.MenuItems[0].MenuItems[1].PerformClick();
                menu.MenuItems[0].MenuItems[2].PerformClick();
                TreeViewAdv pane = Field<TreeViewAdv>(w, "SequencePane");
                TreeNodeAdv[] rows = pane.AllNodes.ToArray();
                pane.SelectedNode = rows[0];
                rows[1].IsSelected = true;
                menu.MenuItems[4].PerformClick();
                // The menu was opened on the delay row.
                Point onDelay = Enumerable.Range(0, pane.Height).Select(y => new Point(5, y)).First(p => pane.GetNodeAt(p) == rows[2]);
                typeof(SequenceWnd).GetField("_ptMenuPosition", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(w, onDelay);
                menu.MenuItems[5].PerformClick();

                Assert.Equal(new[] { "WRITE", "READ", "WRITE", "READ", "DELAY" }, Mode(w).Commands.Select(c => c.Command));
                Assert.Equal(new[] { "WRITE", "READ", "WRITE", "READ", "DELAY" }, pane.AllNodes.Select(n => Field<NodeTextBox>(w, "nodeTextBox1").GetLabel(n).ToUpper()));
                Assert.Empty(boxes.Texts);
            }
        }

        [Fact]
        public void ModeDownloadedThroughTheNodeWindowReachesTheBus()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            {
                AD2410 ic = DownloadPathTests.Setup(typeof(USBA2BInterface), RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_LEGACY, out _);
                ADI_A2B_NODE slave = (ADI_A2B_NODE)ic.A2BGraphNodes[3];
                Assert.True(ic.DownLoad(), string.Join(" / ", boxes.Texts));

                using (zaltemex42xnodeproperties_win win = new zaltemex42xnodeproperties_win(ref slave, ic))
                {
                    win.openSequenceWindow(new Button(), EventArgs.Empty);
                    SequenceWnd w = (SequenceWnd)win.GetType().GetField("sequence_window", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(win);
                    try
                    {
                        Field<ContextMenu>(w, "_rClickMenu").MenuItems[0].MenuItems[0].PerformClick();
                        TreeViewAdv pane = Field<TreeViewAdv>(w, "SequencePane");
                        TreeNodeAdv row = pane.AllNodes.Single();
                        pane.SelectedNode = row;
                        Field<NodeTextBox>(w, "nodeTextBox9").SetLabel(row, "1");
                        Field<NodeTextBox>(w, "nodeTextBox10").SetLabel(row, "1");
                        Field<NodeTextBox>(w, "nodeTextBox5").SetLabel(row, "0x19");
                        // The data cell parses with hidden patterns: data and count go into the command.
                        ROMGenerate.ROMInfo.CommandInfo write = Mode(w).Commands.Single();
                        write.Data = "5A";
                        write.ByteLenght = write.AddressWidth + 1;

                        // "Write/Read This Group" on the mode's item: the node window selects its
                        // slave and writes the slave's register 0x19.
                        ContextMenu itemMenu = Field<ContextMenu>(w, "_rClickModeItemMenu");
                        itemMenu.Tag = Field<UltraExplorerBarGroup>(w, "_Modes").CheckedItem;
                        pane.ClearSelection();
                        itemMenu.MenuItems[4].PerformClick();
                        Assert.Equal(0x5A, A2BBus.Instance.Slaves[1][0x19]);
                        Assert.NotEqual(0x5A, A2BBus.Instance.Slaves[0][0x19]);
                    }
                    finally
                    {
                        w.ParentForm.Dispose();
                    }
                }
            }
        }
    }
}
