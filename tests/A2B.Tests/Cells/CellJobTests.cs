using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using A2B.NodeProperties;
using Analog.BaseLib.Algorithm;
using Analog.BaseLib.Cell;
using Analog.BaseLib.Pin;
using Analog.Host;
using Northwoods.Go;
using Xunit;

namespace A2B.Tests.Cells
{
    // The cells as the host stand-in places, links, saves and opens them. Out of the test build
    // until the cells come into A2B.dll (they wait for the IC and the TK/gz decoders).
    public class CellJobTests : IDisposable
    {
        // Closes the message boxes the cells show (a failed load reports one), so a fault fails
        // the test instead of waiting for a click.
        private readonly Timer _closer = new Timer { Interval = 50 };

        private readonly PluginCatalog _catalog = new PluginCatalog(new[] { typeof(A2BPin).Assembly, Assembly.Load("A2BBF") });
        private readonly HostProject _project;

        public CellJobTests()
        {
            _project = new HostProject(_catalog);
            _project.AddIC(_catalog.ICTypes.First(), new PointF(320, 40));
            _closer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    box.Close();
                }
            };
            _closer.Start();
        }

        public void Dispose()
        {
            _closer.Dispose();
        }

        private T Place<T>(string algorithm) where T : BaseCell
        {
            return (T)_project.Place(_catalog.FindType(algorithm), new PointF(20, 20));
        }

        private static BasePin Pin(BaseCell cell, string name, BasePin.PinDirection dir)
        {
            return cell.AlgStack[0].Pins.Single(p => p.Name == name && p.Direction == dir);
        }

        [Fact]
        public void EveryToolboxEntryPlacesItsCellWithPinsAndControl()
        {
            Assert.Equal(14, _catalog.Entries.Count);
            foreach (ToolboxEntry entry in _catalog.Entries)
            {
                BaseCell cell = _project.Place(entry.Algorithm, new PointF(20, 20));
                RequiredAlgIntfAttribute required = (RequiredAlgIntfAttribute)Attribute.GetCustomAttribute(cell.GetType(), typeof(RequiredAlgIntfAttribute));
                Assert.True(required.Accepts(entry.Algorithm), entry.ToString());
                PinNameAtt names = (PinNameAtt)Attribute.GetCustomAttribute(entry.Algorithm, typeof(PinNameAtt));
                Assert.Equal(names.Inputs.Concat(names.Outputs).Where(n => n != ""), cell.AlgStack[0].Pins.Select(p => p.Name));
                Assert.NotNull(cell.controlarr[0]);
            }
            // The BF71x master's control shows its one part, and the node keeps the BF71x part.
            ad242x_master_cell bf = (ad242x_master_cell)_project.Cells.Single(c => c.GetType().Name == "BF_ad242x_master_cell");
            adi_a2b_masterAd242x_ctrl ctrl = (adi_a2b_masterAd242x_ctrl)bf.controlarr[0];
            Assert.Equal(new object[] { "BF71x" }, ctrl.cmbxPartNum.Items.Cast<object>());
            Assert.False(ctrl.cmbxPartNum.Enabled);
            Assert.Equal(RALDAREN_A2B_PART_NUM_TYPE.BF71x_242x, bf.nNode.ePartNum);
        }

        [Fact]
        public void BlockControlsTurnPinsOnAndSetRegisterBits()
        {
            ad242x_master_cell master = Place<ad242x_master_cell>("ad242x_mnode_algo");
            ad242x_slave_cell slave = Place<ad242x_slave_cell>("ad242x_snode_algo");
            adi_a2b_master_Base_ctrl mctrl = (adi_a2b_master_Base_ctrl)master.controlarr[0];
            BasePin rx0 = Pin(master, "Rx0", BasePin.PinDirection.Out);

            mctrl.Rx0Checked = true;
            Assert.True(rx0.Active);
            Assert.Equal(0x10, master.nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x10);
            Assert.NotNull(_project.Link(Pin(slave, "Rx0", BasePin.PinDirection.In), rx0));
            mctrl.Rx0Checked = false;
            Assert.False(rx0.Active);
            Assert.Equal(0, master.nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x10);
            Assert.Equal(0, rx0.LinksCount);

            // The source-and-sink peripheral: its Tx0 box turns on pin Tx0 and its channel count.
            a2b_pd_base_cell ss = Place<a2b_pd_base_cell>("a2b_pdnode_ss_algo");
            adi_a2b_peripheraldev_ss_ctrl sctrl = (adi_a2b_peripheraldev_ss_ctrl)ss.controlarr[0];
            sctrl.chkBxTx0Pin.Checked = true;
            Assert.True(Pin(ss, "Tx0", BasePin.PinDirection.Out).Active);
            Assert.False(Pin(ss, "Rx0", BasePin.PinDirection.Out).Active);
            Assert.Equal(1, ss.nConnectedTo.bTx0PinInUse);
            sctrl.NumTxtBoxTx0Ch.Text = "3";
            Assert.Equal(3, ss.nConnectedTo.nNumLocalTx0Chnls);
            sctrl.chkBxRx1Pin.Checked = true;
            Assert.True(Pin(ss, "Rx1", BasePin.PinDirection.Out).Active);
            Assert.Equal(1, ss.nConnectedTo.bRx1PinInUse);
        }

        [Fact]
        public void SavedProjectOpensWithTheSameNodes()
        {
            ad242x_master_cell master = Place<ad242x_master_cell>("ad242x_mnode_algo");
            ad242x_slave_cell slave1 = Place<ad242x_slave_cell>("ad242x_snode_algo");
            a2b_slave_cell slave2 = Place<a2b_slave_cell>("a2b_snode_algo");
            Place<BaseCell>("a2b_tpnode_algo");
            a2b_pd_base_cell ss = Place<a2b_pd_base_cell>("a2b_pdnode_ss_algo");
            ((adi_a2b_peripheraldev_ss_ctrl)ss.controlarr[0]).chkBxI2C.Checked = true;
            Assert.NotNull(_project.Link(Pin(master, "B", BasePin.PinDirection.In), Pin(slave1, "A", BasePin.PinDirection.Out)));
            Assert.NotNull(_project.Link(Pin(slave1, "B", BasePin.PinDirection.In), Pin(slave2, "A", BasePin.PinDirection.Out)));
            Assert.NotNull(_project.Link(Pin(slave1, "I2C", BasePin.PinDirection.In), Pin(ss, "I2C", BasePin.PinDirection.Out)));
            master.nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = 0x77;
            master.nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG = 0x05;
            master.nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG = 0x42;
            slave1.nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = 5;
            slave1.nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = 0x81;
            slave2.nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = 0x33;
            slave2.nNode.nConnectedTo[2].nNumLocalTx0Chnls = 4;

            string file = Path.GetTempFileName();
            _project.Save(file);
            HostProject opened = HostProject.Open(file, _catalog, new GoView());

            Assert.Equal(_project.Cells.Select(c => c.GetType().Name + c.Text), opened.Cells.Select(c => c.GetType().Name + c.Text));
            ad242x_master_cell m = opened.Cells.OfType<ad242x_master_cell>().Single();
            ad242x_slave_cell s1 = opened.Cells.OfType<ad242x_slave_cell>().Single();
            a2b_slave_cell s2 = opened.Cells.OfType<a2b_slave_cell>().Single(c => !(c is ad242x_slave_cell));
            Assert.Equal(0x77, m.nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS);
            Assert.Equal(0x05, m.nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG);
            Assert.Equal(0x42, m.nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG);
            Assert.Equal(master.nNode.ePartNum, m.nNode.ePartNum);
            Assert.Equal(5, s1.nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS);
            Assert.Equal(0x81, s1.nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG);
            Assert.Equal(0x33, s2.nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG);
            Assert.Equal(4, s2.nNode.nConnectedTo[2].nNumLocalTx0Chnls);
            Assert.True(((adi_a2b_peripheraldev_ss_ctrl)opened.Cells.OfType<a2b_pd_base_cell>().Single().controlarr[0]).chkBxI2C.Checked);
            Assert.Equal(3, opened.Schematic.LinksLayer.Count());
        }

        [Fact]
        public void SlotCountsShowInThePinTooltips()
        {
            ad242x_master_cell master = Place<ad242x_master_cell>("ad242x_mnode_algo");
            ad242x_slave_cell slave = Place<ad242x_slave_cell>("ad242x_snode_algo");
            master.nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = 6;
            master.nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = 4;
            slave.nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = 2;
            slave.nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = 4;
            slave.nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = 1;
            slave.nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS = 3;

            master.CalcBandwidth();
            master.UpdateA2BPinWithSlotInfo();
            slave.CalcBandwidth();
            slave.UpdateA2BPinWithSlotInfo();

            Assert.Equal("Upstream Bandwidth: 4 slots. Downstream Bandwidth: 6", Pin(master, "B", BasePin.PinDirection.In).ToolTipName);
            Assert.Equal("Rx 4-Tx 6", Pin(slave, "A", BasePin.PinDirection.Out).ToolTipName);
            Assert.Equal("Rx 1-Tx 2", Pin(slave, "B", BasePin.PinDirection.In).ToolTipName);
        }

        // Opens a cell's context menu as a right click would and returns the item with the text.
        private static MenuItem MenuItem(BaseCell cell, GoView view, string text)
        {
            GoContextMenu menu = cell.BuildContextMenu(new GoInputEventArgs(), view);
            return menu.MenuItems.Cast<MenuItem>().Single(m => m.Text == text);
        }

        [Fact]
        public void ContextMenuItemsReachTheirWindows()
        {
            // The plug-in finds the host as the first open form.
            using (HostForm host = new HostForm(_catalog))
            {
                host.Show();
                HostProject project = host.Project;
                GoView view = host.SchematicView;
                Func<string, BaseCell> place = alg => project.Place(_catalog.FindType(alg), new PointF(20, 20));
                BaseCell tp = place("a2b_tpnode_algo");
                BaseCell ahost = place("a2b_pdnode_ahost_algo");
                BaseCell master = place("ad242x_mnode_algo");
                BaseCell slave = place("ad242x_snode_algo");
                project.Save(Path.GetTempFileName());

                MenuItem(tp, view, "TargetProcessorNode Properties").PerformClick();
                MenuItem(ahost, view, "View A2B Properties...").PerformClick();
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is adi_a2b_target_properties_win);
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.GetType().Name == "adi_a2b_peripheralproperties_win");
                foreach (string text in new[] { "Device Properties ...", "Configure Network Bandwidth/Slots", "Import Node configuration (.ncf) ...", "Exclude Device", "Copy Device Properties" })
                {
                    Assert.NotNull(MenuItem(master, view, text));
                }
                foreach (string text in new[] { "Device properties", "Import Properties ...", "Export Properties ...", "Save Configuration in EEPROM", "Copy device properties" })
                {
                    Assert.NotNull(MenuItem(slave, view, text));
                }
                // A copied node's properties paste onto a node of the same kind only.
                MenuItem(master, view, "Copy Device Properties").PerformClick();
                Assert.True(MenuItem(place("ad242x_mnode_algo"), view, "Paste Device Properties").Enabled);
                Assert.False(MenuItem(slave, view, "Paste device properties").Enabled);
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != host).ToList())
                {
                    f.Close();
                }
            }
        }
    }
}
