/*
 * Represents a USBi adapter as a channel node on a diagram view, with a context menu for data
 * capture, board power, IC and channel reset, and the maximum write size sent to the USBi. That
 * size choice is the only state this class saves: its flag picks 64 or 6144 bytes and is reapplied
 * whenever the view is initialised. Cross-chip EEPROM reads and writes use the first EEPROM found
 * among driver keys 0 to 4, and a write also dumps the data to an E2Prom.txt file. Each instance
 * subscribes to the USBi plug-and-play event to refresh its warning state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;

using Northwoods.Go;
using Analog.BaseLib.Channel;
using Analog.BaseLib.Pin;
using static A2B.WelriRio.A2BUSBi;

using Analog.BaseLib;
using Analog.BaseLib.IC;
using ADICtrls;
using A2B.utility;


namespace A2B
{
    [Serializable]
    [Analog.BaseLib.Channel.PCprotocol("USBi")]
    [ToolboxBitmap(typeof(USBA2BInterface), "Icons.A2B_USB.ico"), Category("Channel"), System.ComponentModel.Description("A2B-USBi")]
    public class USBA2BInterface : A2BBaseChInterface, ICrossCommChips
    {
        /// <summary>
        /// True selects 64-byte writes and false 6144-byte writes. New nodes start at true, while
        /// nodes loaded from a stream without the saved value get false.
        /// </summary>
        public bool _usbiFixEnable = true;
        /// <summary>
        /// Both flags are kept locally without reading the hardware and start at true on every
        /// construction, so the first toggle sends false.
        /// </summary>
        private bool bDeviceEnabled;
        private bool bPowerEnabled;

        public USBA2BInterface() : base()
        {
            bDeviceEnabled = true;
            bPowerEnabled = true;
            // Every instance, new or loaded, adds its own handler to the USBi plug-and-play event.
            USBi.PnPCallbackEvent += new PnPCallback(USBi_PnPCallbackEvent);
        }
        /// <summary>
        /// this constructor is needed for serialization 
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public USBA2BInterface(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            bDeviceEnabled = true;
            bPowerEnabled = true;
            USBi.PnPCallbackEvent += new PnPCallback(USBi_PnPCallbackEvent);
            try
            {
                _usbiFixEnable = (bool)info.GetValue("usbiFixEnabled", typeof(bool));
            }
            catch
            {
                _usbiFixEnable = false;
            }
        }

        /// <summary>
        /// Stores the page-write choice under the same name the loading constructor reads.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("usbiFixEnabled", _usbiFixEnable);
        }

        protected override void PresetPCprototcolCtrl(TextBox ctrl, string pcProtocol)
        {
            ctrl.Text = "AARDVARK";
        }
        public override void InitializeChannelView(GoView currentView)
        {
            // A label restored from the stream is kept; only a missing one gets the default.
            if (this._labeltext == null)
                this._labeltext = "A2B-USBi";
            base.InitializeChannelView(currentView);
            string fileVersion = SchematicInfo.GetFileVersion("A2BAnalyzer.dll");

            // Setting the limit here means a loaded node reapplies its saved choice.
            if (!_usbiFixEnable)
            {
                USBi.ChangeMaxDataBytes(6144);
                return;

            }
            USBi.ChangeMaxDataBytes(64);
        }
        public override bool OnContextClick(GoInputEventArgs evt, GoView view)
        {
            GoContextMenu popup = new GoContextMenu(view);

            MenuItem miCmd;
            //capture settings
            miCmd = new MenuItem("Capture A2B Data", new EventHandler(CaptureData));
            popup.MenuItems.Add(miCmd);
            popup.MenuItems.Add(new MenuItem("-"));

            //Powerboard settings
            miCmd = new MenuItem("Toggle Power", new EventHandler(EnablePower_Click));

            popup.MenuItems.Add(miCmd);
            // USBi settings
            miCmd = new MenuItem("USBi Reset IC", new EventHandler(ResetICToggle_Click));
            popup.MenuItems.Add(miCmd);
            miCmd = new MenuItem("USBi Reset Channel", new EventHandler(ResetChannel_Click));
            popup.MenuItems.Add(miCmd);

            string fileVersion = SchematicInfo.GetFileVersion("A2BAnalyzer.dll");
            // The page-write entry is added once, and only when at least one control exists. Its
            // label names the current setting, and clicking it switches to the other.
            foreach (Control c in this.ctrls)
            {
                if (_usbiFixEnable)
                {
                    miCmd = new MenuItem("Page-Write Size Auto", new EventHandler(ChangeMaxWriteSize));
                    popup.MenuItems.Add(miCmd);
                }
                else
                {
                    miCmd = new MenuItem("Page-Write Size 64Bytes(need for old PB-16s)", new EventHandler(ChangeMaxWriteSize));
                    popup.MenuItems.Add(miCmd);
                }
                break;
            }
            if (IsA2BAddrSelected())
            {
                popup.MenuItems.Add(new MenuItem("-"));
                popup.MenuItems.Add(new MenuItem("Bus Topology Wizard", new EventHandler(A2BNetworkSettingsWnd_Click)));
            }

            popup.Show(view, evt.ViewPoint);
            return true;
        }

        private void ResetICs_Click(object sender, EventArgs e)
        {
            USBi.ResetDevice();
        }
        private void ResetICToggle_Click(object sender, EventArgs e)
        {
            this.bDeviceEnabled = !(this.bDeviceEnabled);
            USBi.ResetDeviceToggle(bDeviceEnabled);
        }
        private void ResetChannel_Click(object sender, EventArgs e)
        {
            USBi.Reset();
        }
        /// <summary>
        /// Flips between the two limits and keeps the flag in step; for example, from 64-byte mode
        /// it sets 6144 and clears the flag.
        /// </summary>
        private void ChangeMaxWriteSize(object sender, EventArgs e)
        {
            if (_usbiFixEnable == false)
            {

                USBi.ChangeMaxDataBytes(64);
                _usbiFixEnable = true;
            }
            else
            {
                USBi.ChangeMaxDataBytes(6144);
                _usbiFixEnable = false;
            }
        }
        private void EnablePower_Click(object sender, EventArgs e)
        {
            this.bPowerEnabled = !(this.bPowerEnabled);
            USBi.PowerBoard(bPowerEnabled);
        }

        /// <summary>
        /// Counts one device only when the protocol is USBi and the USBi reports itself connected.
        /// </summary>
        protected override int PCdevicesCount(string pcProtocol)
        {
            if (pcProtocol == "USBi")
            {
                if (USBi.IsDeivceConnected)
                    return 1;
            }
            return 0;
        }

        /// <summary>
        /// Five IC slots; this also bounds the EEPROM search in the cross-chip methods to keys 0 to
        /// 4.
        /// </summary>
        public override int AllowedIC
        {
            get
            {
                return 5;
            }
        }


        #region ICrossComms Members
        public void WriteCrossChip(int csSender, params Analog.BaseLib.IC.Package[] packs)
        {
            HWdriverKey epromHWKey;
            bool found = false;
            int i = 0;
            // Stops at the first key holding an EEPROM. If none does, the found flag stays false
            // and the key left over is the last one tried, 4.
            do
            {
                epromHWKey = new HWdriverKey(i);
                i++;
                if (this.GetIC(epromHWKey) is E2Prom)
                {
                    found = true;
                    break;
                }
            } while (i < this.AllowedIC);



            // The chip is written only with a device connected, but the file is still written
            // whenever an EEPROM exists.
            if (USBi.IsDeivceConnected & found)
            {
                this.WriteToOtherChip(epromHWKey, packs);
            }
            if (!found)
            {
                Analog.BaseLib.ShowError.DebugRelease("EEProm could no be written", false);
                return;
            }
            this.WriteE2PromFile(epromHWKey, packs);
        }

        /// <summary>
        /// Returns without writing when the key holds no EEPROM, or when packs or the EEPROM's
        /// document is null. Only the first package is written, split into pages, and exceptions
        /// are reported instead of thrown.
        /// </summary>
        public void WriteE2PromFile(HWdriverKey epromHWKey, Analog.BaseLib.IC.Package[] packs)
        {
            E2Prom e = null;
            BaseIC ie = this.GetIC(epromHWKey);
            if (ie is E2Prom)
            {
                e = (E2Prom)ie;
            }
            else
            {
                Analog.BaseLib.ShowError.DebugRelease("EEProm could no be written", false);
                return;
            }
            if ((e == null) || (packs == null))
                return;
            try
            {
                string name = e.Name;
                string currentFolder = System.IO.Directory.GetCurrentDirectory();
                string sep = @"\";
                FileStream st;
                StreamWriter w;
                string targetFolder = "";
                if (e.Document == null)
                    return;
                if (e.Document.Name != "")
                {
                    targetFolder = System.IO.Path.GetFileNameWithoutExtension(e.Document.Name) + @"\";
                }
                // At a root directory there is no parent, so the current directory stands in for
                // it.
                DirectoryInfo parentDir = System.IO.Directory.GetParent(currentFolder);
                string parentPath = "";
                if (parentDir == null)
                {
                    parentPath = currentFolder;
                }
                else
                {
                    parentPath = parentDir.FullName;
                }

                if (currentFolder == parentPath + sep + targetFolder + name)
                {
                    st = new FileStream(@"E2Prom.txt", FileMode.Create, FileAccess.Write);
                    string fullname = System.IO.Directory.GetCurrentDirectory();
                }
                else
                {
                    // The path is relative to the current directory with the document folder
                    // first; document "proj.dat" and EEPROM "EE" give proj\EE\E2Prom.txt, and an
                    // unnamed document gives EE\E2Prom.txt.
                    string folder = targetFolder + name;
                    System.IO.Directory.CreateDirectory(folder);// create target folder
                    st = new FileStream(folder + @"\E2Prom.txt", FileMode.Create, FileAccess.Write);
                    string fullname = System.IO.Directory.GetCurrentDirectory() + sep + folder;// store to another path
                }
                if (st == null)
                    return;


                w = new StreamWriter(st);

                Package[] pageArray = e.SliceInPages(packs[0]);
                int i = 0;
                if ((w == null) || (pageArray == null))
                    return;
                foreach (Package p in pageArray)
                {
                    i = 0;
                    if (p != null)
                    {
                        foreach (byte b in p.values)
                        {
                            w.Write("0x");
                            w.Write(b.ToString("X"));
                            i++;
                            // The comma test comes first here, so a 16-byte page ends its second
                            // line with a comma, while a 10-byte page ends with two values and a
                            // plain line break.
                            if ((i % 8) == 0)
                                w.WriteLine(",");
                            else if (i == p.values.Length)
                                w.WriteLine();
                            else
                                w.Write(", ");
                        }
                    }
                }
                w.Close();
                st.Close();
            }
            catch
            {
                Analog.BaseLib.ShowError.DebugRelease("Could not write E2ProomFile", false);
            }


        }

        /// <summary>
        /// Reads from the first EEPROM found among keys 0 to 4 and returns false when there is
        /// none.
        /// </summary>
        public bool ReadCrossChip(int csSender, params Analog.BaseLib.IC.Package[] packs)
        {
            HWdriverKey epromHWKey;
            int i = 0;
            do
            {
                epromHWKey = new HWdriverKey(i);
                i++;
                if (this.GetIC(epromHWKey) is E2Prom)
                {
                    return this.ReadFromOtherChip(epromHWKey, packs);
                }
            } while (i < this.AllowedIC);

            return false;
        }

        protected override void SetHWDriverAndIC(HWdriverKey key, BaseHWdriver driver, BaseIC ic)
        {
            base.SetHWDriverAndIC(key, driver, ic);
            if ((driver != null) && (ic != null))
            {
                driver.ProtocolInit(ic.Registers);
            }
            // For an EEPROM, the driver is treated as the USBi EEPROM driver, and its progress
            // events feed the EEPROM's progress handler.
            if ((ic is E2Prom) && (driver != null))
            {
                ((E2PromI2CEB_USBi)driver).Progress += new ProgressEventHandler(((E2Prom)ic).Progress);
            }
        }
        /// <summary>
        /// this function is called if a USB device appears or disappears
        ///  bDeviceConnected is TRUE if a device is found
        /// </summary>
        /// <param name="bDeviceConnected"></param>
        protected void USBi_PnPCallbackEvent(bool bDeviceConnected)
        {
            // Passes "no communication" as the inverse of the device flag and "no connection" when
            // key 0 has no driver.
            BaseHWdriver driver = this.GetHWDriver(0);
            this.WarningCom(-1, !(bDeviceConnected), (driver == null));
        }
        #endregion

    }
}
