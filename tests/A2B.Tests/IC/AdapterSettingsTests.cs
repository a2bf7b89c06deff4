using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using A2B.utility;
using Analog.BaseLib.Channel;
using Analog.BaseLib.Pin;
using Analog.Host;
using Devices;
using Northwoods.Go;
using TotalPhase;
using Xunit;

namespace A2B.Tests.IC
{
    /// <summary>
    /// The channel blocks' settings windows, opened the way the channel opens them, apply what
    /// is changed in them to the stand-in adapter.
    /// </summary>
    public class AdapterSettingsTests
    {
        /// <summary>
        /// Looks up a non-public instance method by name on the target's runtime type and invokes
        /// it. A name with no match leaves the lookup null, so the call fails.
        /// </summary>
        private static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        [Fact]
        public void AardvarkConfigWindowAppliesItsSettingsToTheAdapter()
        {
            HostProject project = new HostProject(new PluginCatalog(new[] { typeof(A2BPin).Assembly }));
            AD2410 ic = (AD2410)project.AddIC(typeof(AD2410), new PointF(300, 40));
            BaseChannel ch = project.AddChannel(typeof(A2BAardvarkInterface), new PointF(40, 40), new GoView());
            project.LinkHardware((BaseHWPin)ch.Pins[0], (BaseHWPin)ic.Pins[0]);

            // The channel is passed as the sender, as a real click would pass it; the handler
            // stores the window it opens in the field read next.
            Call(ch, "AardvarkConfig_Click", ch, EventArgs.Empty);
            ConfigAardvark win = (ConfigAardvark)typeof(A2BAardvarkInterface).GetField("a2bConfigAAWin", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ch);
            const BindingFlags priv = BindingFlags.NonPublic | BindingFlags.Instance;
            ((ComboBox)typeof(ConfigAardvark).GetField("cmbBxI2CRate", priv).GetValue(win)).SelectedIndex = 0;
            ((NumericUpDown)typeof(ConfigAardvark).GetField("nupSPIRate", priv).GetValue(win)).Value = 2000;
            // Each button is clicked once; the checks expect falling-rising polarity and
            // setup-sample phase afterwards.
            Call(win, "btnSpiCfgSpiCpol_Click", win, EventArgs.Empty);
            Call(win, "btnSpiCfgSpiCpha_Click", win, EventArgs.Empty);
            win.Close();

            AardvarkAdapter adapter = AardvarkAdapter.Plugged[0];
            Assert.Equal(100, adapter.I2CBitrateKhz);
            Assert.Equal(2000, adapter.SpiBitrateKhz);
            Assert.Equal(AardvarkSpiPolarity.AA_SPI_POL_FALLING_RISING, adapter.SpiPolarity);
            Assert.Equal(AardvarkSpiPhase.AA_SPI_PHASE_SETUP_SAMPLE, adapter.SpiPhase);
        }

        [Fact]
        public void NetworkSettingsWindowSetsTheUsbiChannelsRemoteRouting()
        {
            HostProject project = new HostProject(new PluginCatalog(new[] { typeof(A2BPin).Assembly }));
            AD2410 ic = (AD2410)project.AddIC(typeof(AD2410), new PointF(300, 40));
            A2BBaseChInterface ch = (A2BBaseChInterface)project.AddChannel(typeof(USBA2BInterface), new PointF(40, 40), new GoView());
            project.LinkHardware((BaseHWPin)ch.Pins[0], (BaseHWPin)ic.Pins[0]);
            A2BBus.Instance.Reset();
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // The channel's combo selects a remote "Control at" entry; the window opens for it.
                ch.CreateRemoteIClist();
                Call(ch, "A2BNetworkSettingsWnd_Click", ch, EventArgs.Empty);
                const BindingFlags priv = BindingFlags.NonPublic | BindingFlags.Instance;
                A2BNetworkSettingsWin win = (A2BNetworkSettingsWin)typeof(A2BBaseChInterface).GetField("a2bNetworkSettingsWin", priv).GetValue(ch);
                GroupBox nodes = (GroupBox)typeof(A2BNetworkSettingsWin).GetField("gpBxA2BNode", priv).GetValue(win);
                // The node text box is named after the IC with spaces removed; a name like "IC 1"
                // gives "txtBxIC1".
                nodes.Controls["txtBx" + ic.Name.Replace(" ", "")].Text = "1";
                win.Close();

                // The channel's remote programming routes the IC's writes by what the window held.
                RemoteIc remote = ch.aRemoteIClist.Single();
                // The node id comes from the text box; the master and slave addresses keep 0x68
                // and 0x69.
                Assert.Equal(1u, remote.nConnectedA2BNodeId);
                Assert.Equal(0x68u, remote.nMasterI2CAddr);
                Assert.Equal(0x69u, remote.nSlaveI2CAddr);
                // Reopened and closed, the window keeps the node id it shows, with no error box.
                Call(ch, "A2BNetworkSettingsWnd_Click", ch, EventArgs.Empty);
                ((Form)typeof(A2BBaseChInterface).GetField("a2bNetworkSettingsWin", priv).GetValue(ch)).Close();
                Assert.Equal(1u, remote.nConnectedA2BNodeId);
                Assert.Empty(boxes.Texts);
                // A master address cut short in the window closes it on the default address, with
                // a warning, and the channel lets the window go.
                Call(ch, "A2BNetworkSettingsWnd_Click", ch, EventArgs.Empty);
                // The field is read again because each click stores the window it opens there.
                win = (A2BNetworkSettingsWin)typeof(A2BBaseChInterface).GetField("a2bNetworkSettingsWin", priv).GetValue(ch);
                ((CheckBox)typeof(A2BNetworkSettingsWin).GetField("chkBxEditNwAddress", priv).GetValue(win)).Checked = true;
                ((TextBox)typeof(A2BNetworkSettingsWin).GetField("txtBxMasterI2CAddr", priv).GetValue(win)).Text = "6";
                // A single hex digit is too short for an address, so closing falls back to 0x68
                // and shows a warning.
                win.Close();
                Assert.Equal(0x68u, remote.nMasterI2CAddr);
                // A null field shows that the channel released the window after the failed close.
                Assert.Null(typeof(A2BBaseChInterface).GetField("a2bNetworkSettingsWin", priv).GetValue(ch));
                Assert.Contains(boxes.Texts, t => t.Contains("Using Default Master Address: 0x68"));
            }
        }
    }
}
