using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using A2B.NodeProperties;
using A2B.Tests.IC;
using A2B.Tests.UtilityWindows;
using Analog.BaseLib.Cell;
using Analog.Host;
using Analog.SStudioScripting;
using Devices;
using Northwoods.Go;
using Xunit;

namespace A2B.Tests.NodeWindows
{
    // The node property windows' jobs through their own handlers: each opens on a node of its
    // family, a setting changed in it lands in the node. Out of the build until the node model,
    // the IC and the windows are in A2B.dll (see tests/A2B.Tests/A2B.Tests.csproj).
    public class NodeWindowJobTests
    {
        private static ADI_A2B_NODE Slave(RALDAREN_A2B_PART_NUM_TYPE part, RALDAREN_A2B_PRODUCT_GEN gen)
        {
            new ADI_A2B_SharedObjects();
            var master = new ADI_A2B_NODE(0, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER) { NodeName = "MASTER", nNumSlaveNodesContdToMaster = 1 };
            var slave = new ADI_A2B_NODE(0, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE) { NodeName = "SLAVE0" };
            foreach (var n in new[] { master, slave })
            {
                n.ePartNum = part;
                n.eGen = gen;
                n.nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID;
            }
            ADI_A2B_SharedObjects.A2BGraph = new ArrayList { master, slave };
            return slave;
        }

        internal static T Field<T>(object o, string name)
        {
            FieldInfo f = o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)f.GetValue(o);
        }

        internal static void Handler(object o, string name)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(o, new object[] { null, EventArgs.Empty });
        }

        private static void Select(ComboBox box, string item)
        {
            int idx = box.Items.IndexOf(item);
            Assert.True(idx >= 0, item + " is an item of " + box.Name);
            box.SelectedIndex = idx;
        }

        // Places a target processor, a master and a slave through the host stand-in, link-compiles
        // on the processor the placed node starts on, downloads over its USBi channel to the bus
        // stand-in (one slave) and opens the slave's window from the cell's context menu, as a
        // right click would. A null bus part leaves the bus's own identity.
        internal static T OpenFromSlaveCell<T>(HostForm host, string masterAlg, string slaveAlg, string menuText, string busPart, out a2b_slave_cell slave) where T : Form
        {
            HostProject project = host.Project;
            Func<string, BaseCell> place = alg => project.Place(host.Catalog.FindType(alg), new PointF(20, 20));
            BaseCell tp = place("a2b_tpnode_algo");
            BaseCell master = place(masterAlg);
            slave = (a2b_slave_cell)place(slaveAlg);
            Assert.NotNull(project.Link(tp.AlgStack[0].Pins.Single(p => p.Name == "I2C"), master.AlgStack[0].Pins.Single(p => p.Name == "I2C")));
            Assert.NotNull(project.Link(master.AlgStack[0].Pins.Single(p => p.Name == "B"), slave.AlgStack[0].Pins.Single(p => p.Name == "A")));
            Assert.Equal(HResult.S_OK, host.ProjectLinkCompile());

            A2BBus.Instance.Reset();
            A2BBus.Instance.SlaveCount = 1;
            if (busPart != null)
                A2BBus.Instance.SetIdentity(busPart);
            Assert.True(project.Download());
            Assert.Equal(1, A2BBus.Instance.DiscoveredSlaves);

            // An unsaved project would be saved through a file dialog when the menu is built.
            if (project.FilePath == null)
            {
                string file = System.IO.Path.GetTempFileName();
                Assert.Equal(HResult.S_OK, host.ProjectSaveAs(file));
                System.IO.File.Delete(file);
            }
            GoContextMenu menu = slave.BuildContextMenu(new GoInputEventArgs(), host.SchematicView);
            menu.MenuItems.Cast<MenuItem>().Single(m => m.Text == menuText).PerformClick();
            return Application.OpenForms.OfType<T>().Single();
        }

        // In the register view of the AD241x and AD242x windows: PINTEN typed in its Pin IO and
        // Interrupt group lands in the node; ticked, it is written to the slave through the IC and
        // read back into the node and the box, shown as the window formats it.
        private static void PintenWrittenAndReadBack(Form win, TabControl tabs, ADI_A2B_NODE node, string shown)
        {
            tabs.SelectedTab = tabs.TabPages["MainTab_RegisterView"];
            TabControl groups = Field<TabControl>(win, "tabControl2");
            groups.SelectedTab = groups.TabPages["tbPg_PinIOandInterrupt"];
            TextBox pinten = Field<TextBox>(win, "textBoxRegPinten");
            pinten.Text = "0x005A";
            Assert.Equal(0x5A, node.oProperties.nPINIORegister.nREG_A2B_PINTEN);
            Field<CheckBox>(win, "chkBxPinten").Checked = true;
            Handler(win, "BtnWrite_Click");
            Assert.Equal(0x5A, A2BBus.Instance.Slaves[0][(int)RALDAREN_A2B_RegAddress.REG_A2B0_PINTEN]);
            pinten.Text = "0x0000";
            Handler(win, "BtnRead_Click");
            Assert.Equal(0x5A, node.oProperties.nPINIORegister.nREG_A2B_PINTEN);
            Assert.Equal(shown, pinten.Text);
        }

        // AD241x, opened from its slave cell: a GPIO pin set to Output turns its output enable on
        // and its input enable off; a register typed and ticked in the register view is written to
        // the slave through the IC and read back from it; GPIOIEN typed there lands in the node.
        [Fact]
        public void Ad241xWindowGpioOutput()
        {
            using (var boxes = new MessageBoxes())
            using (HostForm host = new HostForm(new PluginCatalog(new[] { typeof(A2BPin).Assembly })))
            {
                host.Show();
                a2b_slave_cell cell;
                var win = OpenFromSlaveCell<adi_a2b_nodeproperties_win>(host, "a2b_mnode_algo", "a2b_snode_algo", "Device properties", "AD2410:10", out cell);
                ADI_A2B_NODE node = cell.nNode;
                TabControl tabs = Field<TabControl>(win, "MainTab");
                Assert.Equal(new[] { "MainTab_GeneralView", "MainTab_RegisterView" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Name));

                node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = 0x04;
                Select(Field<ComboBox>(win, "CmbBx_GPIO2"), "Output");
                Handler(win, "CmbBx_GPIO2_SelectedIndexChanged");
                Assert.Equal(0x04, node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x04);
                Assert.Equal(0, node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x04);

                PintenWrittenAndReadBack(win, tabs, node, "0x005A");
                // GPIOIEN typed in the same group keeps the input enables of pins that are no
                // output (pin 2 is).
                Field<TextBox>(win, "textBoxRegGpioien").Text = "0x0012";
                Assert.Equal(0x12, node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN);
                Assert.Empty(boxes.Texts);
                win.Close();
            }
        }

        // AD241x: a single-register write with no target processor is refused with a message and
        // leaves the node as it was.
        [Fact]
        public void Ad241xWindowRegisterWriteWithoutTarget()
        {
            ADI_A2B_NODE node = Slave(RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410, RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES);
            ushort before = node.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG;
            using (var answerer = new MessageBoxAnswerer())
            using (var win = new adi_a2b_nodeproperties_win(ref node, new AD2410()))
            {
                win.nGenTabRegAddrVal = RALDAREN_A2B_RegAddress.REG_A2B0_I2CCFG;
                win.nGenTabRegDataVal = 0x01;
                Handler(win, "btnGenRegWrite_Click");
                Assert.Contains("Error", answerer.Captions);
            }
            Assert.Equal(before, node.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG);
        }

        // AD241x: a node register file (.ANF), as the window's Download writes it, is loaded into
        // the node by Upload.
        [Fact]
        public void Ad241xWindowRegisterFileLoaded()
        {
            ADI_A2B_NODE node = Slave(RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410, RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES);
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".ANF");
            System.IO.File.WriteAllLines(file, new[] {
                "\"Type\",\"S\",\"Part ID\",\"RALDAREN_A2B_AD2410",
                "\"Addr\",\"Register\",\"Value A\",\"Value B\"",
                "0x" + ((uint)RALDAREN_A2B_RegAddress.REG_A2B0_PINTEN).ToString("X") + "\",\"PINTEN\",\"0x5A\",\"0x0" });
            using (var answerer = new MessageBoxAnswerer())
            using (var win = new adi_a2b_nodeproperties_win(ref node, new AD2410()))
            {
                try
                {
                    using (FileDialogAnswerer.Answer(file))
                        Handler(win, "btnUploadRegisters_Click");
                    Assert.Equal(0x5A, node.oProperties.nPINIORegister.nREG_A2B_PINTEN);
                    Assert.Empty(answerer.Captions);
                }
                finally
                {
                    System.IO.File.Delete(file);
                }
            }
        }

        // AD242x, opened from its slave cell with the processor node on its default (the stack on
        // the PC): the I2C frequency choice goes into bit 0 of I2CCFG;
        // a register typed and ticked in the register view is written to the slave through the
        // IC and read back from it; so is a register address and value typed in the Gen Reg tab,
        // and a mailbox register typed and ticked on the Mail Box page is written.
        [Fact]
        public void Ad242xWindowI2cFrequency()
        {
            using (var boxes = new MessageBoxes())
            using (HostForm host = new HostForm(new PluginCatalog(new[] { typeof(A2BPin).Assembly })))
            {
                host.Show();
                a2b_slave_cell cell;
                var win = OpenFromSlaveCell<zaltemex42xnodeproperties_win>(host, "ad242x_mnode_algo", "ad242x_snode_algo", "Device properties", null, out cell);
                ADI_A2B_NODE node = cell.nNode;
                TabControl tabs = Field<TabControl>(win, "MainTab");
                Assert.Equal(new[] { "MainTab_GeneralView", "MainTab_RegisterView" }, tabs.TabPages.Cast<TabPage>().Take(2).Select(t => t.Name));

                node.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG = 0x00;
                Field<ComboBox>(win, "cb_I2CInterfaceFrequency").SelectedIndex = 1;
                Handler(win, "cb_I2CInterfaceFrequency_SelectedIndexChanged");
                Assert.Equal(0x01, node.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0x01);

                PintenWrittenAndReadBack(win, tabs, node, "0x5A");
                // The register view's Write button, pressed as a user presses it, is in view there.
                Field<TextBox>(win, "textBoxRegPinten").Text = "0x0033";
                Field<Button>(win, "BtnWrite").PerformClick();
                Assert.Equal(0x33, A2BBus.Instance.Slaves[0][(int)RALDAREN_A2B_RegAddress.REG_A2B0_PINTEN]);

                // A click on the Gen Reg tab selects it and runs its Click handler, which rebuilds
                // the register-name list.
                TabControl groups = Field<TabControl>(win, "tabControl2");
                groups.SelectedTab = groups.TabPages["tbPg_GenReg"];
                Handler(win, "tabControl2_Click");
                TextBox genAddr = Field<TextBox>(win, "textBoxGenRegAddress");
                TextBox genData = Field<TextBox>(win, "textBoxGenRegData");
                genAddr.Text = "0x1B";
                genData.Text = "0x3C";
                Handler(win, "btnGenRegWrite_Click");
                Assert.Equal(0x3C, A2BBus.Instance.Slaves[0][(int)RALDAREN_A2B_RegAddress.REG_A2B0_INTMSK0]);
                genData.Text = "0x00";
                Handler(win, "btnGenRegRead_Click");
                Assert.Equal("0x3C", genData.Text);

                // Mail Box page: the box shows the node's mailbox register in hex; a value typed in
                // it is kept when the box is left, and ticked it is written to the slave.
                groups.SelectedTab = groups.TabPages["tbPg_MailBox"];
                TextBox mbox = Field<TextBox>(win, "textBoxRegMbox0B0");
                CheckBox tick = Field<CheckBox>(win, "chkbxMbox0B0");
                Assert.Equal("0x00", mbox.Text);
                mbox.Focus();
                mbox.Text = "0x12";
                tick.Focus();
                Assert.Equal("0x12", mbox.Text);
                tick.Checked = true;
                Field<Button>(win, "BtnWrite").PerformClick();
                Assert.Equal(0x12, A2BBus.Instance.Slaves[0][(int)RALDAREN_A2B_RegAddress.REG_AD242X0_MBOX0B0]);
                Assert.Empty(boxes.Texts);

                // Four files in the register-file box pick none: Block Reg Program reports the
                // file missing.
                tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(t => t.Text == "Other Settings");
                Field<RichTextBox>(win, "rchtextBxA2BRegFile").Text = "a.xml;b.xml;c.xml;d.xml";
                Field<Button>(win, "btnBlockRegProgram").PerformClick();
                Assert.Single(boxes.Texts);
                win.Close();
            }
        }

        // AD243x: on the stream view a double-click on a stream row (its first click selects the
        // row, which the view clears at once) opens that stream's definition.
        [Fact]
        public void Ad243xWindowStreamRowOpensItsDefinition()
        {
            ADI_A2B_NODE node = TestNetwork.Find(TestNetwork.MasterTwoSlavesAndStreams(), "Slave01");
            node.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2433;
            node.eGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD243X_SERIES;
            var map = new Dictionary<uint, A2BRegNameValMap>();
            var model = new A2b243xRegModel(ref map);
            using (var answerer = new MessageBoxAnswerer())
            using (var win = new zaltemex43xnodeproperties_win(ref node, new AD2410(), ref model))
            {
                win.Show();
                DataGridView grid = (DataGridView)win.Controls.Find("dgNodeLevelStreamView", true).Single();
                Assert.Equal("Down", grid[1, 0].Value);
                string opened = null;
                var timer = new Timer { Interval = 50 };
                timer.Tick += delegate
                {
                    StreamDef dlg = Application.OpenForms.OfType<StreamDef>().FirstOrDefault();
                    if (dlg == null) return;
                    timer.Stop();
                    opened = Field<TextBox>(dlg, "txtBxStreamName").Text;
                    dlg.Close();
                };
                timer.Start();
                grid.CurrentCell = grid[1, 0];
                typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, 0) });
                timer.Dispose();
                Assert.Equal("Down", opened);
                Assert.Empty(answerer.Captions);
            }
        }

        // AD243x, opened from its slave cell: its general, register and stream views show; a
        // register typed in the register view lands in the node, and ticked it is written to the
        // slave through the IC and read back from it; a bit button toggles that bit in the node.
        [Fact]
        public void Ad243xWindowRegisterView()
        {
            using (var boxes = new MessageBoxes())
            using (HostForm host = new HostForm(new PluginCatalog(new[] { typeof(A2BPin).Assembly })))
            {
                host.Show();
                a2b_slave_cell cell;
                var win = OpenFromSlaveCell<zaltemex43xnodeproperties_win>(host, "ad243x_mnode_algo", "ad243x_snode_algo", "Device properties", "AD2435:11", out cell);
                ADI_A2B_NODE node = cell.nNode;
                TabControl tabs = Field<TabControl>(win, "MainTab");
                Assert.Equal(new[] { "General View", "Register View", "Stream View" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));

                // A slave's register view has its 16 address-range tabs and the generic tab; the
                // first skips group positions 10 and 11, so its row 10 is register 0x0F.
                tabs.SelectedIndex = 1;
                RegViewWinCtrls regs = Field<RegViewWinCtrls>(win, "RegsCntrl");
                Assert.Equal(17, regs.RegViewCtrl.TabPages.Count);
                Assert.Equal("Addr 0x0F", regs.TabPagesCtrls.aTabRegs.sRegAddName[10].Text);
                TextBox value = regs.TabPagesCtrls.aTabRegs.sRegValName[10];
                value.Text = "0x5A";
                Assert.Equal(0x5Au, node.a2b_getRegval(0x0F));
                regs.TabPagesCtrls.aTabRegs.schkboxName[10].Checked = true;
                Field<Button>(win, "BtnWrite").PerformClick();
                Assert.Equal(0x5A, A2BBus.Instance.Slaves[0][0x0F]);
                value.Text = "0x00";
                Field<Button>(win, "BtnRead").PerformClick();
                Assert.Equal(0x5Au, node.a2b_getRegval(0x0F));
                Assert.Equal("0x5A", value.Text);

                // The row selected, the button of bit 2 sets bit 2 of that register in the node.
                regs.TabPagesCtrls.aTabRegs.sRbBtn[10].Checked = true;
                Button bit2 = regs.TabPagesCtrls.aTabRegBitFields.sNewBitField[2];
                Assert.Equal("0", bit2.Text);
                bit2.PerformClick();
                Assert.Equal(0x5Eu, node.a2b_getRegval(0x0F));
                Assert.Equal("1", bit2.Text);
                // A value past 16 bits is held at 0xFFFF: the register's bits are all set.
                value.Text = "0x10000";
                Assert.Equal(0xFFu, node.a2b_getRegval(0x0F));
                Assert.Equal("0x00FF", value.Text);
                // A non-hex character typed after the digits is refused: the box goes back to
                // its prefix and the register keeps its value.
                value.Text = "0x1G";
                Assert.Equal("0x", value.Text);
                Assert.Equal(0xFFu, node.a2b_getRegval(0x0F));

                // The General View, clicked after the Register View, is filled to its end: the ID
                // page shows the silicon revision that the node's VERSION register gives.
                tabs.SelectedIndex = 0;
                Handler(win, "MainTab_Click");
                Assert.Equal(0x11u, node.oProperties.nIDRegister.nREG_A2B_VERSION & 0xFFu);
                ComboBox version = Field<ComboBox>(win, "cmBx_Version");
                Assert.Equal("Si Rev 1.1", version.Text);
                // Another revision picked there sets VERSION and rebuilds the high-power switch list.
                Select(version, "Si Rev 1.3");
                Assert.Equal(0x13u, node.oProperties.nIDRegister.nREG_A2B_VERSION & 0xFFu);
                Assert.Equal("11 - LGP and SWDN_B are used", Field<ComboBox>(win, "cmbBoxExpHpSwCfg").Text);

                // On the Status page a register value typed with a '#' prefix is kept whole, as
                // hex, when its box is left.
                TabControl general = Field<TabControl>(win, "tabCntrl_GeneralView");
                general.SelectedTab = general.TabPages.Cast<TabPage>().Single(t => t.Text == "Status");
                TextBox txactl = Field<TextBox>(win, "textBoxRegTxactl");
                txactl.Focus();
                txactl.Text = "#12";
                Field<TextBox>(win, "textBoxRegTxbctl").Focus();
                Assert.Equal("0x12", txactl.Text);
                Assert.Empty(boxes.Texts);

                // Four files in the register-file box pick none: Block Reg Program reports the
                // file missing.
                general.SelectedTab = general.TabPages.Cast<TabPage>().Single(t => t.Text == "Other Settings");
                Field<RichTextBox>(win, "rchtextBxA2BRegFile").Text = "a.xml;b.xml;c.xml;d.xml";
                Field<Button>(win, "btnBlockRegProgram").PerformClick();
                Assert.Single(boxes.Texts);
                win.Close();
            }
        }

        // AD243x: the registers the window's Download saves to a node register file (.adinode)
        // are loaded back into the node by Upload.
        [Fact]
        public void Ad243xWindowRegisterFileSavedAndLoaded()
        {
            ADI_A2B_NODE node = Slave(RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2433, RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD243X_SERIES);
            var map = new Dictionary<uint, A2BRegNameValMap>();
            var model = new A2b243xRegModel(ref map);
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".adinode");
            using (var answerer = new MessageBoxAnswerer())
            using (var win = new zaltemex43xnodeproperties_win(ref node, new AD2410(), ref model))
            {
                try
                {
                    node.a2b_setRegval(0x0F, 0x5A, 0);
                    using (FileDialogAnswerer.Answer(file))
                        Handler(win, "btnDownloadRegisters_Click");
                    node.a2b_setRegval(0x0F, 0x00, 0);
                    using (FileDialogAnswerer.Answer(file))
                        Handler(win, "btnUploadRegisters_Click");
                    Assert.Equal(0x5Au, node.a2b_getRegval(0x0F));
                    Assert.Empty(answerer.Captions);
                }
                finally
                {
                    System.IO.File.Delete(file);
                }
            }
        }

        // AD243x, AD242x and AD241x windows on the first of five slaves (4, 15, 15, 4 and 1 m of
        // cable): 10 m there takes the bus past its 40 m; answered No, the warning comes once and
        // the node and the spinner are back at 4 m.
        [Fact]
        public void CableLengthRefusedAtTheLimitIsPutBack()
        {
            var parts = new[] { RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2433, RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428, RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410 };
            var gens = new[] { RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD243X_SERIES, RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES, RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES };
            for (int w = 0; w < parts.Length; w++)
            {
                ADI_A2B_NODE node = TestNetwork.Find(TestNetwork.Chains(new float[] { 4, 15, 15, 4, 1 }), "Slave00");
                node.ePartNum = parts[w];
                node.eGen = gens[w];
                var map = new Dictionary<uint, A2BRegNameValMap>();
                var model = new A2b243xRegModel(ref map);
                using (var boxes = new MessageBoxes())
                using (Form win = w == 0 ? new zaltemex43xnodeproperties_win(ref node, new AD2410(), ref model)
                    : w == 1 ? (Form)new zaltemex42xnodeproperties_win(ref node, new AD2410()) : new adi_a2b_nodeproperties_win(ref node, new AD2410()))
                {
                    Handler(win, "MainTab_Click");
                    NumericUpDown cable = Field<NumericUpDown>(win, "nup_CableLen");
                    cable.Value = 10;
                    Assert.Single(boxes.Texts);
                    Assert.Equal(4f, node.nAsideCableLen);
                    Assert.Equal(4m, cable.Value);
                }
            }
        }

        // AD243x: the GPIO mode chosen in the pin-mux tab goes into bits 7:6 of the node's
        // register 0x52 (index 1 is field value 2).
        [Fact]
        public void Ad243xWindowGpioMode()
        {
            ADI_A2B_NODE node = Slave(RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2433, RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD243X_SERIES);
            var map = new Dictionary<uint, A2BRegNameValMap>();
            var model = new A2b243xRegModel(ref map);
            using (var win = new zaltemex43xnodeproperties_win(ref node, new AD2410(), ref model))
            {
                Handler(win, "MainTab_Click");
                Field<ComboBox>(win, "cmbBxGPIOModeSel").SelectedIndex = 1;
                Assert.Equal(2u, (node.a2b_getRegval(0x52) >> 6) & 0x03);
            }
        }
    }
}
