/*
 * Represents an Aardvark USB adapter as a channel node on a diagram view. The node colours its
 * status control by the adapter's connection state and offers a context menu that connects the
 * adapter, opens its I2C/SPI configuration window and toggles target power and pull-ups. Closing
 * that window pushes bit rates and SPI mode to the adapter for the IC on the first pin. A USB
 * device notification reconnects the adapter and rebuilds the driver for each active linked pin.
 * Cross-chip EEPROM traffic goes through driver key 1 and is also dumped as hex to an E2Prom.txt
 * file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using A2B;
using Northwoods.Go;
using Analog.BaseLib.Channel;
using Analog.BaseLib.Pin;
using Analog.BaseLib.IC;
using A2B.utility;

using TotalPhase;
using Ext = TotalPhase.AardvarkApi;
using ADICtrls;
using A2B.AArdvark.aardvarkUSB;

namespace A2B
{
    [Serializable]
    [Analog.BaseLib.Channel.PCprotocol("AARDVARK")]
    [ToolboxBitmap(typeof(A2BAardvarkInterface), "Icons.A2B_USB.ico"), Description("A2B-Aardvark"), Category("Channel")]
    public class A2BAardvarkInterface : A2BBaseChInterface, ICrossCommChips
    {
        /// <summary>
        /// The open configuration window, or null when none is open; the close handler clears it so
        /// the next menu click builds a new window.
        /// </summary>
        private A2B.utility.ConfigAardvark a2bConfigAAWin;
        /// <summary>
        /// Power and pull-up flags hold the last state returned by the adapter and set the menu
        /// tick marks; they are not read from serialized data, so both constructors start them at
        /// true.
        /// </summary>
        private bool bPowerEnabled;
        private bool bPullupsEnabled;


        public A2BAardvarkInterface() : base()
        {
            bPowerEnabled = true;
            bPullupsEnabled = true;
        }
        /// <summary>
        /// this constructor is needed for serialization 
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public A2BAardvarkInterface(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Power and pull-up state are not restored from the stream, so a loaded node starts
            // with both marked on, like a new one.
            bPowerEnabled = true;
            bPullupsEnabled = true;
        }
        protected override void PresetPCprototcolCtrl(TextBox ctrl, string pcProtocol)
        {
            ctrl.Text = "AARDVARK";
        }

        /// <summary>
        /// Initialize a view with this node.
        /// </summary>
        /// <param name="currentView">The view that this node will be added to.</param>
        public override void InitializeChannelView(GoView currentView)
        {
            base.InitializeChannelView(currentView);

            Label.Text = "A2B-Aardvark";
        }

        /// <summary>
        /// The arguments are ignored: the colour depends only on whether the adapter reports itself
        /// connected, green when it does and orange-red when it does not.
        /// </summary>
        protected override void WarningCom(int cs, bool noCom, bool noConnect)
        {
            bool connected = AardvarkUSB.IsDeivceConnected;

            if (connected)
            {
                if (this.commonCtrl != null)
                    commonCtrl.BackColor = Color.LightGreen;
            }
            else
            {
                if (this.commonCtrl != null)
                    commonCtrl.BackColor = Color.OrangeRed;
            }
        }

        /// <summary>
        /// Builds a fresh menu on each right-click and returns true so the click counts as handled.
        /// Any exception while connecting is swallowed; the configuration entry is then left out,
        /// but the rest of the menu still appears.
        /// </summary>
        public override bool OnContextClick(GoInputEventArgs evt, GoView view)
        {
            GoContextMenu popup = new GoContextMenu(view);

            MenuItem miCmd;
            try
            {
                string fileVersion = SchematicInfo.GetFileVersion("A2BAnalyzer.dll").Substring(0, 4);

                // Opening the menu connects the adapter only if it is not connected yet. The config entry
                // appears only if the adapter ends up connected.
                if (!AardvarkUSB.IsDeivceConnected)
                    AardvarkUSB.ConnectToggle();
                if (AardvarkUSB.IsDeivceConnected)
                {
                    miCmd = new MenuItem("Aardvark-I2C Config", new EventHandler(AardvarkConfig_Click));
                    popup.MenuItems.Add(miCmd);
                    popup.MenuItems.Add(new MenuItem("-"));
                }

            }
            catch { }


            miCmd = new MenuItem("Capture A2B Data", new EventHandler(CaptureData));
            popup.MenuItems.Add(miCmd);

            miCmd = new MenuItem("(Re)connect HWdriver", new EventHandler(Connect_Click));
            popup.MenuItems.Add(miCmd);

            // The click handlers read this Checked value to decide the new state, so the tick must
            // reflect the flag when the menu is built.
            MenuItem miPower = new MenuItem("Toggle Power", new EventHandler(EnablePower_Click));
            miPower.Checked = bPowerEnabled;
            popup.MenuItems.Add(miPower);

            MenuItem miPull = new MenuItem("Toggle Pull-ups", new EventHandler(EnablePullups_Click));
            miPull.Checked = bPullupsEnabled;
            popup.MenuItems.Add(miPull);

            if (IsA2BAddrSelected())
            {
                popup.MenuItems.Add(new MenuItem("-"));
                popup.MenuItems.Add(new MenuItem("Bus Topology Wizard", new EventHandler(A2BNetworkSettingsWnd_Click)));
            }
            popup.Show(view, evt.ViewPoint);
            return true;
        }

        #region Get Connectivity and Program description
        /// <summary>
        /// Keeps at most one configuration window; a second click brings the existing one forward
        /// instead of opening another.
        /// </summary>
        private void AardvarkConfig_Click(object sender, EventArgs e)
        {
            if (a2bConfigAAWin != null)
            {
                this.a2bConfigAAWin.Show();
                this.a2bConfigAAWin.Focus();
            }
            else
            {
                a2bConfigAAWin = new ConfigAardvark(channelSettings);
                this.a2bConfigAAWin.FormClosed += new FormClosedEventHandler(AardvarkConfig_closed);
                this.a2bConfigAAWin.Show();
            }
        }

        /// <summary>
        /// Edits made in the window are applied only when it closes, through the channelSettings
        /// object the window was given.
        /// </summary>
        void AardvarkConfig_closed(object sender, FormClosedEventArgs e)
        {
            this.ChangeAardavrksettings(channelSettings);
            this.a2bConfigAAWin = null;
        }
        private void Connect_Click(object sender, EventArgs e)
        {
            // Opening the menu leaves the adapter connected, so the first toggle closes it and
            // the second opens it again.
            if (!AardvarkUSB.ConnectToggle())
                AardvarkUSB.ConnectToggle();
            // Refresh the status colour right after reconnecting, instead of waiting for a plug event.
            this.WarningCom(-1, true, true);
        }

        private void EnablePower_Click(object sender, EventArgs e)
        {
            // Inverts the tick shown in the menu, so an entry ticked as on requests power off. The
            // flag then keeps whatever the adapter call returns, so a refused change leaves the
            // next menu showing the adapter's answer.
            this.bPowerEnabled = !(sender as MenuItem).Checked;
            this.bPowerEnabled = AardvarkUSB.TargetPower(this.bPowerEnabled);
        }

        private void EnablePullups_Click(object sender, EventArgs e)
        {
            this.bPullupsEnabled = !(sender as MenuItem).Checked;
            this.bPullupsEnabled = AardvarkUSB.I2CPullUps(this.bPullupsEnabled);
        }
        #endregion

        /// <summary>
        /// Does nothing unless the adapter is connected and the first pin is active and linked. The
        /// other node on that link is taken as the IC, and its name selects which adapter settings
        /// change. The result is true in every case.
        /// </summary>
        private bool ChangeAardavrksettings(PCadapterSettings chnlSettings)
        {
            if (AardvarkUSB.IsDeivceConnected)
            {
                BaseHWPin pin = (BaseHWPin)this.pinarr[0];
                if (pin.Active && pin.Link != null)
                {
                    BaseIC ic = pin.Link.GetOtherNode(this) as BaseIC;
                    AardvarkUSB.SetBitRateSPI(ic.Name, chnlSettings.SPIRate);
                    AardvarkUSB.SetBitrateI2C(ic.Name, chnlSettings.I2CRate);
                    // The settings hold "0" or "1": cpol "0" maps to rising/falling and "1" to
                    // falling/rising; cpha "0" maps to sample/setup and "1" to setup/sample.
                    AardvarkSpiPolarity cp = (chnlSettings.cpol == "0") ? AardvarkSpiPolarity.AA_SPI_POL_RISING_FALLING : AardvarkSpiPolarity.AA_SPI_POL_FALLING_RISING;
                    AardvarkSpiPhase ch = (chnlSettings.cpha == "0") ? AardvarkSpiPhase.AA_SPI_PHASE_SAMPLE_SETUP : AardvarkSpiPhase.AA_SPI_PHASE_SETUP_SAMPLE;
                    AardvarkUSB.SetSpiPolarity(ic.Name, cp, ch);
                }
            }
            return true;
        }

        /// <summary>
        /// Controls and pins share indices, so the index of the control that raised the event picks
        /// both the pin and the selected protocol. Any existing driver on the linked IC is cleaned
        /// before a new one is defined.
        /// </summary>
        void combo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            for (int i = 0; i < this.ctrls.Length; i++)
            {
                if (this.ctrls[i] == sender)
                {
                    // found the correct one
                    BaseHWPin pin = (BaseHWPin)this.pinarr[i];
                    BaseIC ic = pin.Link.GetOtherNode(this) as BaseIC;
                    if (!(ic.HWDriver == HWdriverKey.Empty))
                    {
                        this.CleanHWDriver(ic);
                    }
                    // found the IC which is altered
                    string pcProtocol = SelectedPCprotocol(i);
                    DefineHWDriver(pcProtocol, ic, pin);
                    break;
                }
            }
        }

        /// <summary>
        /// Reports one device for the AARDVARK protocol name and none for any other, whether or not
        /// an adapter is plugged in.
        /// </summary>
        protected override int PCdevicesCount(string pcProtocol)
        {
            if (pcProtocol == "AARDVARK")
                return 1;
            else return 0;
        }

        public override int AllowedIC
        {
            get
            {
                return 2;
            }
        }


        public void WriteCrossChip(int csSender, params Analog.BaseLib.IC.Package[] packs)
        {
            // The EEPROM is expected at driver key 1; reading uses the same key. The chip is
            // written first, then the file.
            Analog.BaseLib.Channel.HWdriverKey epromHWKey = new Analog.BaseLib.Channel.HWdriverKey(1);
            this.WriteToOtherChip(epromHWKey, packs);
            this.WriteE2PromFile(epromHWKey, packs);
        }

        /// <summary>
        /// Writes only the first package, split into EEPROM pages, and returns quietly if key 1
        /// holds no IC. The file is E2Prom.txt in a folder named after the EEPROM, with a subfolder
        /// named after the document when it has a name.
        /// </summary>
        public void WriteE2PromFile(Analog.BaseLib.Channel.HWdriverKey epromHWKey, Analog.BaseLib.IC.Package[] packs)
        {
            E2Prom e = (E2Prom)this.GetIC(epromHWKey);
            if (e == null)
                return;
            string name = e.Name;
            string currentFolder = System.IO.Directory.GetCurrentDirectory();
            string sep = @"\";
            FileStream st;
            StreamWriter w;
            string targetFolder = "";
            if (this.Document.Name != "")
            {
                targetFolder = @"\" + System.IO.Path.GetFileNameWithoutExtension(this.Document.Name);
            }
            // When the current directory already is that folder, the file goes straight into it.
            // Otherwise the folder is created relative to the current directory; for example,
            // EEPROM "EE" and document "proj.dat" give EE\proj\E2Prom.txt.
            if (currentFolder == System.IO.Directory.GetParent(currentFolder).FullName + sep + name + targetFolder)
            {
                st = new FileStream(@"E2Prom.txt", FileMode.Create, FileAccess.Write);
                string fullname = System.IO.Directory.GetCurrentDirectory();
            }
            else
            {
                string folder = name + targetFolder;
                System.IO.Directory.CreateDirectory(folder);// create target folder
                st = new FileStream(folder + @"\E2Prom.txt", FileMode.Create, FileAccess.Write);
                string fullname = System.IO.Directory.GetCurrentDirectory() + sep + folder;// store to another path
            }
            w = new StreamWriter(st);

            // Each byte is written as 0x plus uppercase hex without padding, so 5 becomes 0x5 and
            // 160 becomes 0xA0.
            Package[] pageArray = e.SliceInPages(packs[0]);
            // The count i is reset at the start of each page, so the line-end test
            // against p.values.Length holds on every page.
            int i = 0;
            foreach (Package p in pageArray)
            {
                i = 0;
                foreach (byte b in p.values)
                {
                    w.Write("0x");
                    w.Write(b.ToString("X"));
                    i++;
                    // The end-of-page test comes first. A 10-byte page prints eight values ending
                    // in a comma, then two values and a line break; a 16-byte page ends its second
                    // line with no comma.
                    if (i == p.values.Length)
                        w.WriteLine();
                    else if ((i % 8) == 0)
                        w.WriteLine(",");
                    else
                        w.Write(", ");
                }
            }
            w.Close();
            st.Close();


        }

        public bool ReadCrossChip(int csSender, params Analog.BaseLib.IC.Package[] packs)
        {
            Analog.BaseLib.Channel.HWdriverKey epromHWKey = new Analog.BaseLib.Channel.HWdriverKey(1);
            return this.ReadFromOtherChip(epromHWKey, packs);
        }

        protected override void SetHWDriverAndIC(HWdriverKey key, BaseHWdriver driver, BaseIC ic)
        {
            base.SetHWDriverAndIC(key, driver, ic);
            if ((driver != null) && (ic != null))
            {
                driver.ProtocolInit(ic.Registers);
            }
            // For an EEPROM, the driver is taken to be the Aardvark EEPROM driver type, and its
            // progress events are forwarded to the EEPROM's own progress handler.
            if ((ic is E2Prom) && (driver != null))
            {
                ((EEPROM.E2PromI2CEBUSBaa)driver).Progress += new ProgressEventHandler(((E2Prom)ic).Progress);
            }
        }
        #region PnP Related Events
        /// <summary>
        /// The argument is ignored, and the adapter is queried afresh for up to 16 devices. Nothing
        /// happens when the node has no status control.
        /// </summary>
        public override void UsbDeviceNotification(bool newDeviceFound)
        {
            ushort[] devices = new ushort[16];
            uint[] id = new uint[16];
            int netxDevicesCheck = 16;
            int numDevices = 0;

            numDevices = Ext.aa_find_devices_ext(netxDevicesCheck, devices, netxDevicesCheck, id);

            if (commonCtrl != null)
            {
                if (numDevices == 0)
                    commonCtrl.BackColor = Color.OrangeRed;
                else
                {
                    // Uses the same two-step reconnect as the menu command: when the first toggle
                    // returns false, it is called again.
                    if (!AardvarkUSB.ConnectToggle())
                        AardvarkUSB.ConnectToggle();
                    commonCtrl.BackColor = Color.LightGreen;
                    for (int i = 0; i < ctrls.Length; i++)
                    {
                        BaseHWPin pin = (BaseHWPin)this.pinarr[i];
                        if (pin.Active && (pin.Link != null))
                        {
                            BaseIC ic = pin.Link.GetOtherNode(this) as BaseIC;
                            string pcProtocol = this.SelectedPCprotocol(i);
                            this.DefineHWDriver(pcProtocol, ic, pin);
                            this.CreateDriverID(i, ic.Name);
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// The pin index also indexes the adapter's unique IDs. For example, an ID of 1234 becomes
        /// the channel device ID and maps "AARDVARK_1234" to the IC name.
        /// </summary>
        public override void CreateDriverID(int i, String ICName)
        {
            channelSettings.DevID = AardvarkUSB.uniqueIds[i].ToString();
            string sDevName = "AARDVARK_" + AardvarkUSB.uniqueIds[i];
            AardvarkUSB.CreateICtoIDHash(sDevName, ICName);
        }
    }
}
