/*
 * Drives the plug-in's schematic cells through a HostProject built from a PluginCatalog: it places
 * every toolbox entry, sets block controls, links pins, saves and reopens projects, and clicks
 * context-menu items. xUnit builds a new instance for each test, so each test gets its own project
 * with one IC already added by the constructor. A Windows Forms timer closes modal windows so that
 * a blocking dialog cannot stall a test. The helpers Place, Pin, MenuItem and Click wrap the
 * common steps, and Click compares Application.OpenForms before and after a click to report what
 * opened. Some tests set or reset static state (the node UID counter, the routing-table flag, the
 * A2BBus instance), because that state outlives a test instance.
 */
using System;
using System.Collections.Generic;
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
        // Closes the message boxes and dialogs the cells show modally (a failed load reports one),
        // so a fault fails the test instead of waiting for a click; keeps each one's type and title.
        private readonly Timer _closer = new Timer { Interval = 50 };
        /// <summary>
        /// The timer tick appends to this list as "TypeName Title". Click clears it before each
        /// menu click, so its result holds only the modals that click raised.
        /// </summary>
        private readonly List<string> _modals = new List<string>();

        /// <summary>
        /// The catalog scans two assemblies: the one that holds A2BPin and the one loaded by the
        /// name A2BBF. Assembly.Load throws if that name cannot be resolved, so a missing assembly
        /// fails every test at construction.
        /// </summary>
        private readonly PluginCatalog _catalog = new PluginCatalog(new[] { typeof(A2BPin).Assembly, Assembly.Load("A2BBF") });
        /// <summary>
        /// Each test's own project. The ContextMenuItemsReachTheirWindows and
        /// DevicePropertiesOfARenamedNodeFocusesItsOpenWindow tests use the HostForm's project
        /// instead.
        /// </summary>
        private readonly HostProject _project;

        public CellJobTests()
        {
            _project = new HostProject(_catalog);
            // The first IC type in the catalog goes in before any cell, at (320, 40), away from
            // the (20, 20) point where Place puts cells.
            _project.AddIC(_catalog.ICTypes.First(), new PointF(320, 40));
            // Timer is the Windows Forms timer here, so Tick runs on the UI thread. A modal
            // ShowDialog keeps pumping messages, so the tick still fires while a dialog blocks a
            // test and can close it.
            _closer.Tick += delegate
            {
                // ToList snapshots the modal forms first, because Close removes a form from
                // Application.OpenForms and enumerating that collection while it changes would
                // throw.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    _modals.Add(box.GetType().Name + " " + box.Text);
                    box.Close();
                }
            };
            // Started in the constructor so that it is already running when a test's first modal
            // window appears.
            _closer.Start();
        }

        /// <summary>
        /// Stops and frees the timer. Temporary project files written by the tests are not deleted
        /// here.
        /// </summary>
        public void Dispose()
        {
            _closer.Dispose();
        }

        /// <summary>
        /// Looks the algorithm type up by name and places it at (20, 20). If the placed cell is not
        /// a T, the cast throws InvalidCastException, so a wrong cell class fails the test at once.
        /// </summary>
        private T Place<T>(string algorithm) where T : BaseCell
        {
            return (T)_project.Place(_catalog.FindType(algorithm), new PointF(20, 20));
        }

        /// <summary>
        /// Searches only the first algorithm in the cell's AlgStack. Single throws when no pin or
        /// several pins match, so an In pin and an Out pin with the same name are told apart by
        /// direction.
        /// </summary>
        private static BasePin Pin(BaseCell cell, string name, BasePin.PinDirection dir)
        {
            return cell.AlgStack[0].Pins.Single(p => p.Name == name && p.Direction == dir);
        }

        [Fact]
        public void EveryToolboxEntryPlacesItsCellWithPinsAndControl()
        {
            // All entries across both scanned assemblies; adding or removing a toolbox entry
            // changes this count.
            Assert.Equal(14, _catalog.Entries.Count);
            foreach (ToolboxEntry entry in _catalog.Entries)
            {
                BaseCell cell = _project.Place(entry.Algorithm, new PointF(20, 20));
                // The cell class's RequiredAlgIntfAttribute must accept the algorithm the entry
                // placed it from. entry.ToString() becomes the failure message, so a failure names
                // the entry.
                RequiredAlgIntfAttribute required = (RequiredAlgIntfAttribute)Attribute.GetCustomAttribute(cell.GetType(), typeof(RequiredAlgIntfAttribute));
                Assert.True(required.Accepts(entry.Algorithm), entry.ToString());
                PinNameAtt names = (PinNameAtt)Attribute.GetCustomAttribute(entry.Algorithm, typeof(PinNameAtt));
                // The expected pin order is every input name and then every output name from
                // PinNameAtt, with empty names dropped. Assert.Equal compares sequences in order,
                // so a reordered pin list fails.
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

            // Setting this property on the control must turn on the Rx0 Out pin and set bit 0x10
            // of the node's I2SCFG register value.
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
            // Checking only the Tx0 box must leave Rx0 inactive, and the node's Tx0-in-use flag
            // reads 1.
            sctrl.chkBxTx0Pin.Checked = true;
            Assert.True(Pin(ss, "Tx0", BasePin.PinDirection.Out).Active);
            Assert.False(Pin(ss, "Rx0", BasePin.PinDirection.Out).Active);
            Assert.Equal(1, ss.nConnectedTo.bTx0PinInUse);
            // The count box's text is taken into nNumLocalTx0Chnls; "3" gives 3.
            sctrl.NumTxtBoxTx0Ch.Text = "3";
            Assert.Equal(3, ss.nConnectedTo.nNumLocalTx0Chnls);
            sctrl.chkBxRx1Pin.Checked = true;
            Assert.True(Pin(ss, "Rx1", BasePin.PinDirection.Out).Active);
            Assert.Equal(1, ss.nConnectedTo.bRx1PinInUse);
        }

        // A host pasted as the host's paste does: the copy keeps each direction's channel count.
        [Fact]
        public void PastedHostKeepsItsChannelCounts()
        {
            a2b_pd_base_cell host = Place<a2b_pd_base_cell>("a2b_pdnode_ahost_algo");
            raldaren_a2b_peripheraldev_ahost_ctrl ctrl = (raldaren_a2b_peripheraldev_ahost_ctrl)host.controlarr[0];
            // Different counts for Tx0 (3) and Rx0 (5) show whether the copy mixes up the two
            // directions.
            ctrl.NumTxtBoxTx0Ch.Text = "3";
            ctrl.NumTxtBoxRx0Ch.Text = "5";
            a2b_pd_base_cell copy = Place<a2b_pd_base_cell>("a2b_pdnode_ahost_algo");
            // copyCellAttributes is non-public, so it is reached by reflection with the copy and
            // true as arguments. If the method were missing, GetMethod would return null and
            // Invoke would throw, which fails the test.
            host.GetType().GetMethod("copyCellAttributes", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(host, new object[] { copy, true });
            Assert.Equal(3, copy.nConnectedTo.nNumLocalTx0Chnls);
            Assert.Equal(5, copy.nConnectedTo.nNumLocalRx0Chnls);
        }

        // The target processor cell's settings (the cell class is internal to the plug-in).
        private static ADI_A2B_TARGET_PROPERTIES Target(BaseCell tp)
        {
            // GetField(string) finds only public fields. Writes such as Target(tp).nProcessorID =
            // … compile only because the returned type is a class, so they reach the cell's own
            // settings object.
            return (ADI_A2B_TARGET_PROPERTIES)tp.GetType().GetField("oTargetProperties").GetValue(tp);
        }

        [Fact]
        public void SavedProjectOpensWithTheSameNodes()
        {
            ad242x_master_cell master = Place<ad242x_master_cell>("ad242x_mnode_algo");
            ad242x_slave_cell slave1 = Place<ad242x_slave_cell>("ad242x_snode_algo");
            a2b_slave_cell slave2 = Place<a2b_slave_cell>("a2b_snode_algo");
            BaseCell tp = Place<BaseCell>("a2b_tpnode_algo");
            a2b_pd_base_cell ss = Place<a2b_pd_base_cell>("a2b_pdnode_ss_algo");
            ((adi_a2b_peripheraldev_ss_ctrl)ss.controlarr[0]).chkBxI2C.Checked = true;
            ((adi_a2b_peripheraldev_ss_ctrl)ss.controlarr[0]).chkBxTx0Pin.Checked = true;
            ((adi_a2b_peripheraldev_ss_ctrl)ss.controlarr[0]).NumTxtBoxTx0Ch.Text = "3";
            Target(tp).nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC;
            Target(tp).nDiscoveryStartDelay = 12;
            Assert.NotNull(_project.Link(Pin(master, "B", BasePin.PinDirection.In), Pin(slave1, "A", BasePin.PinDirection.Out)));
            Assert.NotNull(_project.Link(Pin(slave1, "B", BasePin.PinDirection.In), Pin(slave2, "A", BasePin.PinDirection.Out)));
            Assert.NotNull(_project.Link(Pin(slave1, "I2C", BasePin.PinDirection.In), Pin(ss, "I2C", BasePin.PinDirection.Out)));
            // Register values are chosen so that each one is distinct, which makes a value landing
            // in the wrong register detectable.
            master.nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = 0x77;
            master.nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG = 0x05;
            master.nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG = 0x42;
            slave1.nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = 5;
            slave1.nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = 0x81;
            slave2.nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = 0x33;
            slave2.nNode.nConnectedTo[2].nNumLocalTx0Chnls = 4;

            // GetTempFileName creates an empty file that Save overwrites. The file is left in
            // place afterwards.
            string file = Path.GetTempFileName();
            _project.Save(file);
            // Reopens into a fresh GoView, separate from the view of the saved project.
            HostProject opened = HostProject.Open(file, _catalog, new GoView());

            // Compares type name plus text for each cell in order, so the cells must come back in
            // the same order with the same names.
            Assert.Equal(_project.Cells.Select(c => c.GetType().Name + c.Text), opened.Cells.Select(c => c.GetType().Name + c.Text));
            ad242x_master_cell m = opened.Cells.OfType<ad242x_master_cell>().Single();
            ad242x_slave_cell s1 = opened.Cells.OfType<ad242x_slave_cell>().Single();
            // OfType also yields derived types, so the AD242x slave is filtered out to leave the
            // one plain a2b_slave_cell.
            a2b_slave_cell s2 = opened.Cells.OfType<a2b_slave_cell>().Single(c => !(c is ad242x_slave_cell));
            Assert.Equal(0x77, m.nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS);
            Assert.Equal(0x05, m.nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG);
            Assert.Equal(0x42, m.nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG);
            // Compared with the saved master's part rather than a constant, because the test never
            // chose one.
            Assert.Equal(master.nNode.ePartNum, m.nNode.ePartNum);
            Assert.Equal(5, s1.nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS);
            Assert.Equal(0x81, s1.nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG);
            Assert.Equal(0x33, s2.nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG);
            Assert.Equal(4, s2.nNode.nConnectedTo[2].nNumLocalTx0Chnls);
            a2b_pd_base_cell p = opened.Cells.OfType<a2b_pd_base_cell>().Single();
            Assert.True(((adi_a2b_peripheraldev_ss_ctrl)p.controlarr[0]).chkBxI2C.Checked);
            Assert.Equal(3, p.nConnectedTo.nNumLocalTx0Chnls);
            // Found by type name, because the class is internal to the plug-in.
            ADI_A2B_TARGET_PROPERTIES target = Target(opened.Cells.Single(c => c.GetType().Name == "a2b_tp_cell"));
            Assert.Equal(RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC, target.nProcessorID);
            Assert.Equal(12, target.nDiscoveryStartDelay);
            Assert.Equal(3, opened.Schematic.LinksLayer.Count());
        }

        // The shared node UID counter comes back with the project whatever the target processor,
        // so nodes added after opening do not reuse UIDs.
        [Fact]
        public void SavedProjectKeepsTheNodeUidCounter()
        {
            Place<BaseCell>("a2b_tpnode_algo");
            ADI_A2B_SharedObjects.nUIDVal = 0x7005;

            string file = Path.GetTempFileName();
            _project.Save(file);
            ADI_A2B_SharedObjects.nUIDVal = 0x7001;
            HostProject.Open(file, _catalog, new GoView());

            Assert.Equal(0x7005, ADI_A2B_SharedObjects.nUIDVal);
        }

        // The part chosen in a slave cell's part box is the node's part, with its product and
        // version registers, and a saved project shows it in the box again.
        [Fact]
        public void SlavePartBoxesGiveTheNodeThePartTheyShow()
        {
            // Resets the bus singleton before placing, because it is shared by every test in the
            // process.
            Devices.A2BBus.Instance.Reset();
            ad242x_slave_cell s242 = Place<ad242x_slave_cell>("ad242x_snode_algo");
            a2b_slave_cell s241 = Place<a2b_slave_cell>("a2b_snode_algo");
            ComboBox box242 = ((raldaren_a2b_slave242x_ctrl)s242.controlarr[0]).cmbxPartNum;
            ComboBox box241 = ((raldaren_a2b_slave_ctrl)s241.controlarr[0]).cmbxPartNum;
            // IndexOf returns -1 for an item that is not listed, and SelectedIndex = -1 clears the
            // selection, so a missing part name shows up as failures in the part asserts below.
            box242.SelectedIndex = box242.Items.IndexOf("AD2425");
            box241.SelectedIndex = box241.Items.IndexOf("AD2403");
            Assert.Equal(RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425, s242.nNode.ePartNum);
            // Choosing AD2425 must also give the node the product value 0x25 and the version value
            // 0x2 that the test expects.
            Assert.Equal(0x25, s242.nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT);
            Assert.Equal(0x2, s242.nNode.oProperties.nIDRegister.nREG_A2B_VERSION);
            Assert.Equal(RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403, s241.nNode.ePartNum);

            string file = Path.GetTempFileName();
            _project.Save(file);
            HostProject opened = HostProject.Open(file, _catalog, new GoView());
            ad242x_slave_cell o242 = opened.Cells.OfType<ad242x_slave_cell>().Single();
            a2b_slave_cell o241 = opened.Cells.OfType<a2b_slave_cell>().Single(c => !(c is ad242x_slave_cell));
            // After reopening, each box's visible text must name the part again, not just the
            // node's enum value.
            Assert.Equal("AD2425", ((raldaren_a2b_slave242x_ctrl)o242.controlarr[0]).cmbxPartNum.Text);
            Assert.Equal(0x25, o242.nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT);
            Assert.Equal("AD2403", ((raldaren_a2b_slave_ctrl)o241.controlarr[0]).cmbxPartNum.Text);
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

            // CalcBandwidth runs before UpdateA2BPinWithSlotInfo on each cell; the tooltips are
            // read only after both.
            master.CalcBandwidth();
            master.UpdateA2BPinWithSlotInfo();
            slave.CalcBandwidth();
            slave.UpdateA2BPinWithSlotInfo();

            // The master's B pin shows its UPSLOTS (4) and DNSLOTS (6) in the
            // upstream-then-downstream wording.
            Assert.Equal("Upstream Bandwidth: 4 slots. Downstream Bandwidth: 6", Pin(master, "B", BasePin.PinDirection.In).ToolTipName);
            // The slave's A pin shows 4 and 6, while its B pin on the next line shows 1 and 2, the
            // same figures as its own UPSLOTS and DNSLOTS.
            Assert.Equal("Rx 4-Tx 6", Pin(slave, "A", BasePin.PinDirection.Out).ToolTipName);
            Assert.Equal("Rx 1-Tx 2", Pin(slave, "B", BasePin.PinDirection.In).ToolTipName);
        }

        // Opens a cell's context menu as a right click would and returns the item with the text.
        private static MenuItem MenuItem(BaseCell cell, GoView view, string text)
        {
            // The menu is built straight from the cell with empty input arguments, with no real
            // right click.
            GoContextMenu menu = cell.BuildContextMenu(new GoInputEventArgs(), view);
            // Matches the exact text, so case and trailing spaces count; for example "Export Node
            // configuration ... " ends in a space. Single throws when no item or several items
            // match.
            return menu.MenuItems.Cast<MenuItem>().Single(m => m.Text == text);
        }

        // Clicks the item and returns the windows it opened: the type names of the modeless ones
        // (then closed), and the type and title of the modal ones the closer shut.
        private List<string> Click(BaseCell cell, GoView view, string text)
        {
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            _modals.Clear();
            // PerformClick raises the item's Click handler; a modal window opened by it is shut by
            // the timer and recorded in _modals.
            MenuItem(cell, view, text).PerformClick();
            // Processes queued messages so that windows shown after the handler returns are
            // counted too.
            Application.DoEvents();
            List<Form> opened = Application.OpenForms.Cast<Form>().Except(before).ToList();
            // Closes the modeless windows so that the next click starts from the same set of open
            // forms.
            opened.ForEach(f => f.Close());
            return opened.Select(f => f.GetType().Name).Concat(_modals).ToList();
        }

        [Fact]
        public void ContextMenuItemsReachTheirWindows()
        {
            // The plug-in finds the host as the first open form.
            using (HostForm host = new HostForm(_catalog))
            {
                // Shown so that the host is an open form before any menu is clicked.
                host.Show();
                HostProject project = host.Project;
                GoView view = host.SchematicView;
                // Places cells into the host's project, not into the test's own _project.
                Func<string, BaseCell> place = alg => project.Place(_catalog.FindType(alg), new PointF(20, 20));
                // A linked AD241x network on a SHARC, so the exports, the slave's EEPROM and the
                // audio routing have their processor; the other cells stand alone.
                BaseCell tp = place("a2b_tpnode_algo");
                a2b_master_cell master = (a2b_master_cell)place("a2b_mnode_algo");
                a2b_slave_cell slave = (a2b_slave_cell)place("a2b_snode_algo");
                Target(tp).nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC;
                // The tp cell's I2C In pin is linked to the master's I2C Out pin, and the master's
                // B pin to the slave's A pin, to form the linked network.
                Assert.NotNull(project.Link(Pin(tp, "I2C", BasePin.PinDirection.In), Pin(master, "I2C", BasePin.PinDirection.Out)));
                Assert.NotNull(project.Link(Pin(master, "B", BasePin.PinDirection.In), Pin(slave, "A", BasePin.PinDirection.Out)));
                ad242x_master_cell m242 = (ad242x_master_cell)place("ad242x_mnode_algo");
                ad242x_slave_cell s242 = (ad242x_slave_cell)place("ad242x_snode_algo");
                ad243x_master_cell m243 = (ad243x_master_cell)place("ad243x_mnode_algo");
                ad243x_slave_cell s243 = (ad243x_slave_cell)place("ad243x_snode_algo");
                BaseCell[] peripherals = new[] { "a2b_pdnode_ahost_algo", "a2b_pdnode_i2c_algo", "a2b_pdnode_src_algo", "a2b_pdnode_snk_algo", "a2b_pdnode_ss_algo" }.Select(place).ToArray();
                // The project is saved to a temporary file and then link-compiled through the
                // host's scripting call, which must return S_OK before any menu is checked.
                project.Save(Path.GetTempFileName());
                Assert.Equal(Analog.SStudioScripting.HResult.S_OK, host.ProjectLinkCompile());

                // Device Properties opens the node window of each family.
                Assert.Contains("adi_a2b_nodeproperties_win", Click(master, view, "Device Properties ..."));
                // Master and slave menus spell the same item differently ("Device Properties ..."
                // against "Device properties"), and MenuItem matches text exactly.
                Assert.Contains("adi_a2b_nodeproperties_win", Click(slave, view, "Device properties"));
                Assert.Contains("zaltemex42xnodeproperties_win", Click(m242, view, "Device Properties ..."));
                Assert.Contains("zaltemex42xnodeproperties_win", Click(s242, view, "Device properties"));
                Assert.Contains("zaltemex43xnodeproperties_win", Click(m243, view, "Device Properties ..."));
                Assert.Contains("zaltemex43xnodeproperties_win", Click(s243, view, "Device properties"));
                Assert.Contains("adi_a2b_calculate_properties", Click(master, view, "Configure Network Bandwidth/Slots"));
                // Node import opens its file dialog, export the node export window (their .ncf
                // files are a decided blocker); the slave saves in EEPROM through its editor (the item is
                // greyed until the node is found on the bus).
                Assert.Contains(Click(master, view, "Import Node configuration (.ncf) ..."), s => s.EndsWith(" Open"));
                Assert.Contains(Click(master, view, "Export Node configuration ... "), s => s.StartsWith("NodeExportWin"));
                Assert.Contains(Click(slave, view, "Import Properties ..."), s => s.Contains("Import Node Configuration File"));
                Assert.Contains(Click(slave, view, "Export Properties ..."), s => s.StartsWith("NodeExportWin"));
                Assert.Contains("EepromSave", Click(slave, view, "Save Configuration in EEPROM"));

                // Exclude and include flip the node in and out of the network (a master offers
                // them until the link gives it the master's ID).
                Click(m242, view, "Exclude Device");
                Click(slave, view, "Exclude this node in schematic");
                Assert.True(m242.nNode.bDisabled && slave.nNode.bDisabled);
                Click(m242, view, "Include Device");
                Click(slave, view, "Include this node in schematic");
                Assert.False(m242.nNode.bDisabled || slave.nNode.bDisabled);

                // A copied node's properties paste onto a node of the same kind only.
                m242.nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = 0x61;
                Click(m242, view, "Copy Device Properties");
                ad242x_master_cell m242b = (ad242x_master_cell)place("ad242x_mnode_algo");
                // Paste must be enabled on another AD242x master and disabled on the AD242x slave,
                // whose item is spelled in lower case.
                Assert.True(MenuItem(m242b, view, "Paste Device Properties").Enabled);
                Assert.False(MenuItem(s242, view, "Paste device properties").Enabled);
                Click(m242b, view, "Paste Device Properties");
                Assert.Equal(0x61, m242b.nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS);
                // The same copy and paste round trip is repeated for two AD242x slaves, with
                // DNSLOTS set to 7.
                s242.nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = 7;
                Click(s242, view, "Copy device properties");
                ad242x_slave_cell s242b = (ad242x_slave_cell)place("ad242x_snode_algo");
                Click(s242b, view, "Paste device properties");
                Assert.Equal(7, s242b.nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS);

                // The target processor's menu.
                Assert.Contains("adi_a2b_target_properties_win", Click(tp, view, "TargetProcessorNode Properties"));
                // The item must be enabled before it is clicked, because PerformClick on a
                // disabled item would open nothing.
                Assert.True(MenuItem(tp, view, "Audio Routing").Enabled);
                Assert.Contains("adi_a2b_audioroutingtab", Click(tp, view, "Audio Routing"));
                Assert.Contains("rennobex_stream_config", Click(tp, view, "Stream Configuration"));
                Assert.Contains(Click(tp, view, "Import Topology"), s => s.EndsWith(" Import"));
                Assert.Contains(Click(tp, view, "Export Topology"), s => s.StartsWith("raldaren_a2b_export_win"));
                Assert.Contains("MSReportGen", Click(tp, view, "View Report"));
                Assert.Contains("EepromSave", Click(tp, view, "Save in EEPROM"));

                // The peripherals' properties, once their I2C pin is on; the source swaps its Tx
                // ports to the other side (the host names that side In).
                foreach (BaseCell p in peripherals.Skip(2))
                {
                    ((CheckBox)((Control)p.controlarr[0]).Controls.Find("chkBxI2C", true).Single()).Checked = true;
                }
                Assert.Contains("adi_a2b_peripheralproperties_win", Click(peripherals[0], view, "View A2B Properties..."));
                Assert.Contains("adi_a2b_peripheralproperties_win", Click(peripherals[1], view, "Peripheral Device Properties..."));
                Assert.Contains("adi_a2b_peripheralproperties_win", Click(peripherals[2], view, "Source Properties"));
                Assert.Contains("adi_a2b_peripheralproperties_win", Click(peripherals[3], view, "Device Properties Editor..."));
                Assert.Contains("adi_a2b_peripheralproperties_win", Click(peripherals[4], view, "7-bit I2C Master address"));
                // After the swap, the source's Tx0 pin must be found with direction In.
                Click(peripherals[2], view, "Swap Tx ports");
                Assert.NotNull(Pin(peripherals[2], "Tx0", BasePin.PinDirection.In));
                // The link of a SHARC network marks the shared routing table built; later tests
                // start without one.
                ADI_A2B_AUDIO_ROUTING_TABLE_PROP.bTableInitialized = false;
            }
        }

        // A file with no node configuration in it is refused, and the node keeps its settings.
        [Fact]
        public void NodeFileWithoutItsConfigurationIsRefused()
        {
            ad242x_slave_cell slave = Place<ad242x_slave_cell>("ad242x_snode_algo");
            slave.nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = 7;
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<A2B />");
            // The node is passed by ref, so the import could replace it. The call must return
            // false, and DNSLOTS must still be 7 afterwards.
            Assert.False(slave.ImportSlaveConfigFile(file, ref slave.nNode));
            Assert.Equal(7, slave.nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS);
            // The temporary file is deleted only when both asserts pass.
            File.Delete(file);
        }

        // A node file's interrupt-request pins keep each PG attribute under its own key.
        [Fact]
        public void NodeFileKeepsEachRequestPinGroup()
        {
            ad242x_slave_cell slave = Place<ad242x_slave_cell>("ad242x_snode_algo");
            string file = Path.GetTempFileName();
            // A minimal node file with one interrupt-request pin entry that carries two PG
            // attributes, PG0 and PG1.
            File.WriteAllText(file, "<A2B><CONFIG TAG=\"CSS\" PARTNUM=\"AD2428W_MODE_0\" /><DeviceData Type=\"AD2428\" />"
                + "<DeviceData GeneratePSYNCTDM=\"1\" /><Node Count=\"0x00\" /><Node /><MISCELLANEOUS>"
                + "<SLAVE_EEPROM_CURRENT_INTERRUPT_REQUESTED_PINS Name=\"P\" Addr=\"0x1\" PG0=\"0x10\" PG1=\"0x20\" Valid=\"Yes\" />"
                + "</MISCELLANEOUS></A2B>");
            slave.ImportSlaveConfigFile(file, ref slave.nNode);
            // Keys take the form CurrOReqPin_<index>_<attribute>, and each value is kept as
            // written in the file, "0x10" and "0x20".
            Assert.Equal("0x10", slave.ExportNodeParam["CurrOReqPin_0_PG0"]);
            Assert.Equal("0x20", slave.ExportNodeParam["CurrOReqPin_0_PG1"]);
            File.Delete(file);
        }

        // The settings a master export gathers keep the data decoding error mask apart from the
        // discovery-done mask.
        [Fact]
        public void ExportedMasterSettingsKeepTheDataDecodingErrorMask()
        {
            a2b_master_cell master = Place<a2b_master_cell>("a2b_mnode_algo");
            // INTMSK0 has 0x02 set while INTMSK2 is zero, so the "dd" entry must read Enable from
            // INTMSK0 and not from INTMSK2.
            master.nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 = 0x02;
            master.nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 = 0x00;
            Dictionary<string, string> settings = new Dictionary<string, string>();
            // CreateDictionary fills the settings first, and GetMasterNCD then writes into the
            // same dictionary through ref.
            a2b_master_cell.CreateDictionary(ref settings);
            ADI_A2B_MASTER_NCD mncd = new ADI_A2B_MASTER_NCD();
            a2b_master_cell.GetMasterNCD(ref mncd, master.nNode, ref settings);
            Assert.Equal("Enable", settings["dd"]);
        }

        // The settings an AD243x slave export gathers give each GPIO-over-distance pin the enable
        // and invert flags its registers hold.
        [Fact]
        public void ExportedAD243xSlaveSettingsKeepTheGpioOverDistanceFlags()
        {
            ad243x_slave_cell slave = Place<ad243x_slave_cell>("ad243x_snode_algo");
            // GPIODEN 0x01 enables only pin 0, and GPIODINV 0x02 inverts only pin 1, so the four
            // asserts below check one bit per pin in each register.
            slave.nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN = 0x01;
            slave.nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV = 0x02;
            string file = Path.GetTempFileName();
            // The export fills ExportNodeParam as well as the file. The file is deleted before the
            // asserts, which read only the dictionary.
            slave.ExportSlaveNodeConfigFile(file, "1");
            File.Delete(file);
            Assert.Equal("TRUE", slave.ExportNodeParam["AD243X_GPIOD0"]);
            Assert.Equal("FALSE", slave.ExportNodeParam["AD243X_GPIOD1"]);
            Assert.Equal("FALSE", slave.ExportNodeParam["AD243X_GPIOD0SIGNAL_INVERT"]);
            Assert.Equal("TRUE", slave.ExportNodeParam["AD243X_GPIOD1SIGNAL_INVERT"]);
        }

        // A node renamed while its properties window is open: Device properties again brings
        // that window forward.
        [Fact]
        public void DevicePropertiesOfARenamedNodeFocusesItsOpenWindow()
        {
            using (HostForm host = new HostForm(_catalog))
            {
                host.Show();
                // Shared helper from the node-window tests: builds a master and slave in the host,
                // clicks the slave's "Device properties" item and returns both the opened window
                // and the slave cell.
                adi_a2b_nodeproperties_win win = NodeWindows.NodeWindowJobTests.OpenFromSlaveCell<adi_a2b_nodeproperties_win>(host, "a2b_mnode_algo", "a2b_snode_algo", "Device properties", null, out a2b_slave_cell slave);
                slave.Rename("Renamed slave");
                MenuItem(slave, host.SchematicView, "Device properties").PerformClick();
                // Exactly one such window must be open, and it must be the same instance as before
                // the rename.
                Assert.Same(win, Application.OpenForms.OfType<adi_a2b_nodeproperties_win>().Single());
                win.Close();
            }
        }
    }
}
