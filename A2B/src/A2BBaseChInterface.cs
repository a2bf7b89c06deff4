/*
 * Extends a base channel with one address combo box per pin, which selects how the linked IC is
 * reached: an I2C address, one of ten SPI chip-selects, or a "Control at 0x.." entry that routes
 * it over an A2B network. Picking an entry rebuilds that IC's hardware driver and refreshes
 * aRemoteIClist, the list of ICs reached remotely. It can also open A2BNetworkSettingsWin; when
 * that window closes, the master and slave I2C addresses and the per-IC node IDs are read back
 * into the list. Before a read or write is queued to hwManager, if remote ICs exist and the chip
 * has changed or the queue is empty, three setup writes are queued for the A2B master and slave,
 * and the package is pointed at the slave. Serialization stores the combo indexes, the remote list
 * and PCadapterSettings, and FinishDeserialization reapplies them once the controls exist.
 */
using A2B.NodeProperties;
using Analog.BaseLib;
using Analog.BaseLib.Channel;
using Analog.BaseLib.IC;
using Analog.BaseLib.Pin;
using Analog.Logging;
using Northwoods.Go;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace A2B
{
    public abstract class A2BBaseChInterface : BaseChannel
    {
        /// <summary>
        /// Hides the base class event of the same name; subscribers to this one are raised through
        /// OnErrorDriver.
        /// </summary>
        new public event ADICtrls.ProgressEventHandler ErrorDriver;
        /// <summary>
        /// One entry per IC whose combo has a remote entry selected, matched by sICname. It is null
        /// after a failed deserialization until CreateRemoteIClist recreates it.
        /// </summary>
        public List<RemoteIc> aRemoteIClist;
        /// <summary>
        /// Stored under the key "pcadapterSettings", and falls back to a new default instance if
        /// that key cannot be read.
        /// </summary>
        public PCadapterSettings channelSettings;

        /// <summary>
        /// These three flags are set to true in DefineHWDriverDefault when combo entries of each
        /// kind are added; nothing in this class clears them.
        /// </summary>
        protected bool _I2CDefined;
        protected bool _SPIDefined;
        protected bool _A2BDefined;
        /// <summary>
        /// Combo indexes read during deserialization. FinishDeserialization applies them and then
        /// sets this to null.
        /// </summary>
        protected List<int> _selAddressIxList = null;
       
        /// <summary>
        /// Controls whether a selection change opens the settings window. The deserialization
        /// constructor leaves it false, so the selections replayed in FinishDeserialization do not
        /// pop up the window; the flag is set to true afterwards.
        /// </summary>
        bool bEnableA2BSettingsWin;
        /// <summary>
        /// Holds at most one open window; it is null when no window is open and reset on
        /// FormClosed.
        /// </summary>
        private A2BNetworkSettingsWin a2bNetworkSettingsWin = null;
        /// <summary>
        /// Chip name from the previous SwitchToAnotherIC call, used to detect a change of target
        /// chip.
        /// </summary>
        string sPrevICName = "";

        #region Constructor &  Serialization Methods

        public A2BBaseChInterface()
        {
            bEnableA2BSettingsWin = true;
            channelSettings = new PCadapterSettings();
            aRemoteIClist = new List<RemoteIc>();
        }

        /// <summary>
        /// Restores the values written by GetObjectData. Each remote entry is read under keys built
        /// from "aRemoteIClist", a field tag and the index; for example, the name of entry 2 is
        /// under "aRemoteIClistsicname2". bIc and bLinkFound are not restored, so
        /// CreateRemoteIClist later fills them in for entries still linked and drops the others.
        /// </summary>
        public A2BBaseChInterface( SerializationInfo info, StreamingContext context) : base(info, context)
        {
            //Serialize ComboBox Current Values
            try
            {
                _selAddressIxList = (List<int>)info.GetValue("_selectedAddrIxList", typeof(List<int>));

                // restore A2B Node List completely.
                int a2bNodeListCount = info.GetInt32("a2bNodeListCount");
                if (aRemoteIClist == null)
                {
                    aRemoteIClist = new List<RemoteIc>();
                }
                else
                {
                    aRemoteIClist.Clear();
                }
                for (int index = 0; index < a2bNodeListCount; index++)
                {
                    RemoteIc oRecord = new RemoteIc();
                    oRecord.sICname = info.GetString("aRemoteIClist" + "sicname" + index.ToString());
                    oRecord.nI2Caddr = info.GetUInt32("aRemoteIClist" + "naddr" + index.ToString());
                    oRecord.nConnectedA2BNodeId = info.GetUInt32("aRemoteIClist" + "anodeid" + index.ToString());
                    oRecord.nMasterI2CAddr = info.GetUInt32("aRemoteIClist" + "masterI2Caddr" + index.ToString());
                    oRecord.nSlaveI2CAddr = info.GetUInt32("aRemoteIClist" + "slaveI2Caddr" + index.ToString());
                    aRemoteIClist.Add(oRecord);
                }

            }
            catch
            {
                // If any key is missing, both the indexes and the list become null.
                // FinishDeserialization then skips restoring selections, and CreateRemoteIClist
                // starts a fresh list.
                _selAddressIxList = null;
                aRemoteIClist = null;
            }
            
            try
            {
                // Uses its own try block so that a missing settings value falls back to defaults
                // without discarding the indexes and the list.
                channelSettings = (PCadapterSettings)info.GetValue("pcadapterSettings", typeof(PCadapterSettings));
            }
            catch
            {
                channelSettings = new PCadapterSettings();
            }
        }

        [System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = false, Feature = "renaming")]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            //Serialize ComboBox Current Values
            List<int> selAddressIx = new List<int>(ctrls.Length);
            // Stores one index per control, using 0 for non-combo controls and for combos that are
            // empty or have no selection, so that each position matches ctrls when
            // FinishDeserialization replays it.
            for (int i = 0; i < ctrls.Length; i++)
            {
                int curSelectedAddressIndex = 0;
                ComboBox addrCtrl = ctrls[i] as ComboBox;

                if ((addrCtrl != null) && (addrCtrl.Items.Count > 0) && (addrCtrl.SelectedIndex >= 0))
                {
                    curSelectedAddressIndex = addrCtrl.SelectedIndex;
                }

                selAddressIx.Add(curSelectedAddressIndex);
            }

            //Serialize ComboBox Selected Addresses
            info.AddValue("_selectedAddrIxList", selAddressIx);

            // Serialize A2B Node List 
            info.AddValue("a2bNodeListCount", aRemoteIClist.Count);
            // Writes bIc.Name, so every entry needs bIc set. CreateRemoteIClist sets it on each
            // entry it keeps.
            for (int i = 0;i < aRemoteIClist.Count;i++)
            {
                info.AddValue("aRemoteIClist" + "sicname" + i.ToString(), aRemoteIClist[i].bIc.Name);
                info.AddValue("aRemoteIClist" + "naddr" + i.ToString(), aRemoteIClist[i].nI2Caddr);
                info.AddValue("aRemoteIClist" + "anodeid" + i.ToString(), aRemoteIClist[i].nConnectedA2BNodeId);
                info.AddValue("aRemoteIClist" + "masterI2Caddr" + i.ToString(), aRemoteIClist[i].nMasterI2CAddr);
                info.AddValue("aRemoteIClist" + "slaveI2Caddr" + i.ToString(), aRemoteIClist[i].nSlaveI2CAddr);
            }

            // Serialize Channel Settings 
            info.AddValue("pcadapterSettings", channelSettings);

        }
        /// <summary>
        /// Replays the saved indexes only if there are at least as many controls as saved indexes.
        /// A combo is skipped if it is disabled or has too few items for its saved index.
        /// </summary>
        public override void FinishDeserialization()
        {

            //Set ComboBox Current Values
            if (_selAddressIxList != null && ctrls != null && ctrls.Length >= _selAddressIxList.Count)
            {
                for (int i = 0; i < _selAddressIxList.Count; i++)
                {
                    int addrIdx = _selAddressIxList[i];
                    ComboBox addrCrl = ctrls[i] as ComboBox;
                    if ((addrCrl != null) && (addrCrl.Items.Count > addrIdx) && addrCrl.Enabled)
                    {
                        addrCrl.SelectedIndex = addrIdx;
                        // Calls the handler directly, because setting SelectedIndex in code does
                        // not raise SelectionChangeCommitted. The handler rebuilds the IC's driver
                        // as if the user had chosen the entry.
                        combo_SelectionChangeCommitted(addrCrl, new EventArgs());
                    }
                    
                }
            }

            // The final rebuild marks entries whose IC is still linked with a remote selection and
            // drops the rest.
            CreateRemoteIClist();
            // The list is cleared so that a second call restores no selection. The settings window
            // is re-enabled once loading is done.
            _selAddressIxList = null;
            bEnableA2BSettingsWin = true;

            
        }
       
        /// <summary>
        /// Walks every pin, skipping "_" placeholder pins and ICs without a hardware driver. Where
        /// a combo shows a remote entry, the decimal address between the parentheses is parsed:
        /// "Control at 0x68 (104)" splits into "Control at 0x68 " and "104", giving 104. That
        /// address updates the entry with the same IC name, or a new entry is created. Where a
        /// combo shows any other entry, that IC's entry is removed.
        /// </summary>
        public void CreateRemoteIClist()
        {
            if (aRemoteIClist == null)
            {
                aRemoteIClist = new List<RemoteIc>();
            }
            for (int i = 0; i < pinarr.Count; i++)
            {
                BaseHWPin Pin = (BaseHWPin)(pinarr[i]);
                if (Pin.DspName == "_")
                    continue;
                else
                {
                    //skip ICs without a hardware driver
                    BaseIC otherDevice = (BaseIC)Pin.Link.GetOtherNode(this);
                    // An IC without a driver has no meaningful combo, so it takes no part in the
                    // list.
                    if (otherDevice.HWDriver == HWdriverKey.Empty)
                        continue;
                    ComboBox combo = ctrls[i] as ComboBox;
                    if (combo != null && combo.Items.Count > 0)
                    {
                        if (combo.SelectedItem.ToString().Contains("Control at 0x"))
                        {
                            string sel = (combo.SelectedItem.ToString());
                            string[] arr = sel.Split(new char[] { '(', ')' }, StringSplitOptions.RemoveEmptyEntries);
                            uint prefAddr = uint.Parse(arr[1]);
                            RemoteIc rIc;
                            if (aRemoteIClist.Exists(x => x.sICname == otherDevice.Name))
                            {
                                rIc = aRemoteIClist.Find(x => x.sICname == otherDevice.Name);
                            }
                            else
                            {
                                rIc = new RemoteIc();
                                aRemoteIClist.Add(rIc);
                                // 0xFF means no node is assigned, and
                                // EnableRemoteProgrammingOverA2B skips an IC with this value until
                                // the settings window stores a real node ID.
                                rIc.nConnectedA2BNodeId = 0xFF;
                            }
                            rIc.sICname = otherDevice.Name;
                            rIc.nI2Caddr = prefAddr;
                            rIc.bIc = otherDevice;
                            // Once set, bLinkFound stays true. Only entries that are never matched
                            // here, such as deserialized ones, are removed by the final RemoveAll.
                            rIc.bLinkFound = true;
                        }
                        else
                        {
                            //if not found in the A2BNetworkSettings Wnd, remove old designs
                            if (aRemoteIClist != null && aRemoteIClist.Exists(x => x.sICname == otherDevice.Name))
                            {
                                aRemoteIClist.RemoveAll(x => x.sICname == otherDevice.Name);
                            }
                        }
                    }

                }
            }
            //remove all links which were not found when deserialize,to avoid nullpointerexceptions
            //when link not found,means that a2bnetWindow was closed,and no more design available
            aRemoteIClist.RemoveAll(x => x.bLinkFound == false);

        }

        #endregion

        public override int AllowedIC
        {
            get
            {
                // Every channel derived from this class reports the same fixed value of 5.
                return 5;
            }
        }

        /// <summary>
        /// Index -1 is passed to the base class. Every other index gets an empty, disabled combo;
        /// DefineHWDriverDefault fills and enables it when a driver is assigned, and CleanHWDriver
        /// empties and disables it again.
        /// </summary>
        public override Control CreateCtrl(int i)
        {
            if (i == -1)
            {
               return base.CreateCtrl(i);
            }

            ComboBox coAddr = new ComboBox();
            coAddr.Font = new Font("Microsoft Sans Serif", 8);
            coAddr.Size = new Size(115, 25);
            coAddr.Location = new Point(1, 2);
            coAddr.SelectedText = "";
            coAddr.SelectionChangeCommitted += new EventHandler(combo_SelectionChangeCommitted);
            coAddr.Enabled = false;
            return coAddr;
        }
        /// <summary>
        /// The position of the sender in ctrls is also the index of its pin in pinarr. The handler
        /// clears the linked IC's old driver, passes the new index to an AD2410, and builds a
        /// driver for the protocol SelectedPCprotocol reports for that slot. It then refreshes the
        /// remote list and, if that is allowed, opens the settings window.
        /// </summary>
        void combo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            for (int i = 0; i < ctrls.Length; i++)
            {
                if(ctrls[i]==sender)
                {
                    BaseHWPin Pin = (BaseHWPin)(pinarr[i]);
                    BaseIC otherDevice = (BaseIC)Pin.Link.GetOtherNode(this);
                    if (otherDevice.HWDriver != HWdriverKey.Empty)
                    {
                        base.CleanHWDriver(otherDevice);
                    }
                    if(otherDevice is AD2410)
                    {
                        (otherDevice as AD2410).UpdateAddrFromCh((sender as ComboBox).SelectedIndex);
                    }
                    string HWProtocol = SelectedPCprotocol(i);
                    DefineHWDriver(HWProtocol, otherDevice, Pin);
                    CreateDriverID(i, otherDevice.Name);
                    break;
                }
            }
            // Runs even when the sender was not found in ctrls, so the list still reflects all
            // combos.
            CreateRemoteIClist();

            // The window opens only if some combo, not necessarily the sender, shows a remote
            // entry.
            if(bEnableA2BSettingsWin && IsA2BAddrSelected())
            {
                A2BNetworkSettingsWnd_Click(sender, e);
            }
        }
        /// <summary>
        /// Hook for derived channels, called with a combo index and the linked IC's name; it does
        /// nothing here.
        /// </summary>
        public virtual void CreateDriverID(int i, string ICName)
        {
        }
        /// <summary>
        /// Looks only at the first combo control. If its IC is an AD2410, that IC's address is
        /// updated from the combo's selected index; otherwise nothing happens.
        /// </summary>
        public void GetMasterAddr()
        {
            for (int i = 0; i < ctrls.Length; i++)
            {
                if ((ctrls[i] as ComboBox) != null)
                {
                    BaseHWPin Pin = (BaseHWPin)(pinarr[i]);
                    BaseIC otherDevice = (BaseIC)Pin.Link.GetOtherNode(this);
                    if (!(otherDevice is AD2410))
                        break;
                    (otherDevice as AD2410).UpdateAddrFromCh((ctrls[i] as ComboBox).SelectedIndex);
                    break;
                }
            }
        }
        /// <summary>
        /// Sets the index of the first combo only. Because this is a code change,
        /// SelectionChangeCommitted does not fire and the IC's driver is not rebuilt.
        /// </summary>
        public void UpdateMasterAddr(int SelIndex)
        {
            for (int i = 0; i < ctrls.Length; i++)
            {
                if ((ctrls[i] as ComboBox) != null)
                {
                    BaseHWPin Pin = (BaseHWPin)(pinarr[i]);
                    (ctrls[i] as ComboBox).SelectedIndex = SelIndex;
                    break;
                }
            }
        }

        /// <summary>
        /// Retrieve address of the selected device, also update partProtocol with the highested selected interface, since dynamically changed when serializing
        /// </summary>
        /// <param name="addressSupported">supported address of selected device</param>
        /// <param name="partProtocol">selected interface type of selected device, set by the function</param>
        /// <param name="cs">combo box index</param>
        /// <returns>protocol address</returns>
        protected override int ChipAddress(int[] addressSupported, ref string partProtocol, int cs)
        {
            // The combo to use is picked by cs. A null combo, an empty combo or one with no
            // selection leaves the index at 0 and keeps the caller's partProtocol.
            ComboBox cb = ctrls[cs] as ComboBox;
            int curSelectedAddressIndex = 0;

            if ((cb != null) && (cb.Items.Count > 0) && (cb.SelectedIndex >= 0))
            {
                curSelectedAddressIndex = cb.SelectedIndex;
                // Checks SPI first, then I2C, then the remote marker. If no text matches,
                // partProtocol keeps the value passed in.
                if (cb.SelectedItem.ToString().Contains(BaseHWdriver.partProtocolConsts.SPI))
                {
                    partProtocol = BaseHWdriver.partProtocolConsts.SPI;
                }
                else if (cb.SelectedItem.ToString().Contains(BaseHWdriver.partProtocolConsts.I2C))
                {
                    partProtocol = BaseHWdriver.partProtocolConsts.I2C;
                }
                else if (cb.SelectedItem.ToString().Contains("Control at 0x"))
                {
                    partProtocol = "A2B";
                }
            }
            //return real address board need to write in order to select addres
            if (partProtocol == BaseHWdriver.partProtocolConsts.I2C)
            {
                // I2C entries come first in the combo, so the selected index points straight into
                // addressSupported.
                return addressSupported[curSelectedAddressIndex];
            }
            else if (partProtocol == "A2B")
            {
                // Remote entries are the last addressSupported.Length entries of the combo: after
                // the I2C list and ten SPI entries for other parts, and alone for an AD2410. With
                // 4 addresses after 14 others, index 16 gives 16 - 14 = 2.
                return addressSupported[curSelectedAddressIndex - (cb.Items.Count - addressSupported.Length)];
            }

            // if I2C addresses are listed first then adjust cur selected address
            if (cb != null && cb.Items.Count > 0 && cb.Items[0].ToString().Contains(BaseHWdriver.partProtocolConsts.I2C))
            {
                // SPI entries follow the I2C list, so the count of I2C entries is subtracted. With
                // 4 addresses, "SPI 2.3" sits at index 4 + 7 = 11 and returns 11 - 4 = 7.
                return curSelectedAddressIndex - addressSupported.Length;
            }


            // If the list starts with SPI entries, "SPI 1.1" is index 0 and the index is used as
            // it stands.
            return curSelectedAddressIndex;
        }
        /// <summary>
        /// checks whether a remote address is selected
        /// </summary>
        /// <returns></returns>
        protected bool IsA2BAddrSelected()
        {
            bool retValue = false;
            for (int i = 0; i < pinarr.Count; i++)
            {
                BaseHWPin Pin = (BaseHWPin)(pinarr[i]);
                if (Pin.DspName == "_")
                    continue;
                BaseIC otherDevice = (BaseIC)Pin.Link.GetOtherNode(this);
                if (otherDevice.HWDriver != HWdriverKey.Empty)
                {
                    ComboBox addrCtrl = ctrls[i] as ComboBox;
                    if ((addrCtrl != null) && (addrCtrl.Items.Count > 0))
                    {
                        if (addrCtrl.SelectedItem.ToString().Contains("Control at 0x"))
                        {
                            retValue = true;
                            break;

                        }
                    }

                }
            }
            return retValue;

        }

        /// <summary>
        /// For each remote selection, adds a row for the IC with the decimal address parsed from
        /// between the parentheses. The first match creates the window; later matches in the same
        /// loop reach the else branch and add rows to the same window. The window is shown without
        /// blocking, so FormClosed runs later, when the user closes it.
        /// </summary>
        protected void A2BNetworkSettingsWnd_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < pinarr.Count; i++)
            {
                BaseHWPin Pin = (BaseHWPin)(pinarr[i]);
                if (Pin.DspName == "_")
                    continue;
                BaseIC otherDevice = (BaseIC)Pin.Link.GetOtherNode(this);
                if (otherDevice.HWDriver != HWdriverKey.Empty)
                {
                    ComboBox combo = ctrls[i] as ComboBox;
                    if (combo != null && combo.Items.Count > 0)
                    {
                        if (combo.SelectedItem.ToString().Contains("Control at 0x"))
                        {
                            string sel = (combo.SelectedItem.ToString());
                            string[] arr = sel.Split(new char[] { '(', ')' }, StringSplitOptions.RemoveEmptyEntries);
                            int prefAddr = int.Parse(arr[1]);

                            if (a2bNetworkSettingsWin == null)
                            {
                                a2bNetworkSettingsWin = new A2BNetworkSettingsWin();

                                a2bNetworkSettingsWin.AddICRow(otherDevice, prefAddr);
                                a2bNetworkSettingsWin.FormClosed += new FormClosedEventHandler(A2BNetworkSettingsWnd_FormClosed);
                                // Places the window 40 pixels to the left of and 160 pixels above
                                // the mouse cursor.
                                a2bNetworkSettingsWin.SetDesktopLocation(Cursor.Position.X - 40, Cursor.Position.Y - 160);
                                a2bNetworkSettingsWin.WindowState = FormWindowState.Normal;

                                // Current node IDs and addresses are loaded into the window only
                                // when there are entries to show.
                                if (aRemoteIClist.Count > 0)
                                {
                                    a2bNetworkSettingsWin.UpdateA2BNodeProperties(aRemoteIClist);
                                }
                                a2bNetworkSettingsWin.Show();



                            }
                            else
                            {
                                //this scenario is needed when Network Window lost focus and is behind the layout window
                                a2bNetworkSettingsWin.AddICRow(otherDevice, prefAddr);
                                a2bNetworkSettingsWin.WindowState = FormWindowState.Normal;
                                a2bNetworkSettingsWin.Show();

                                if (aRemoteIClist.Count > 0)
                                {
                                    a2bNetworkSettingsWin.UpdateA2BNodeProperties(aRemoteIClist);
                                }
                                a2bNetworkSettingsWin.BringToFront();
                            }



                        }
                    }
                }

            }
        }

        /// <summary>
        /// Reads values back from the closed window by control name. In "gpBxA2BNetworkAddrs" it
        /// reads the master and slave I2C addresses; in "gpBxA2BNode" it reads one node-ID text box
        /// per remote IC. It then stores the results in every entry, warns about any defaults used,
        /// and forgets the window.
        /// </summary>
        protected void A2BNetworkSettingsWnd_FormClosed(object sender, FormClosedEventArgs e)
        {
            // If a text box with the expected name is absent, its value stays 0 and that 0 is
            // written into every entry.
            UInt32 nMasterI2CAddr = 0;
            UInt32 nSlaveI2CAddr = 0;
           
            String sMasterSelectionErrorStr = "";
            String sSlaveSelectionErrorStr = "";
            
            
            for (int i = 0; i < a2bNetworkSettingsWin.Controls.Count; i++)
            {
                if(a2bNetworkSettingsWin.Controls[i] is GroupBox)
                {
                    if(((GroupBox)a2bNetworkSettingsWin.Controls[i]).Name=="gpBxA2BNetworkAddrs")
                    {
                        GroupBox mGBoxA2BMasters = (GroupBox)a2bNetworkSettingsWin.Controls[i];
                        for(int j = 0; j < mGBoxA2BMasters.Controls.Count;j++)
                        {
                            if(mGBoxA2BMasters.Controls[j] is TextBox)
                            {
                                if (((TextBox)mGBoxA2BMasters.Controls[j]).Name=="txtBxMasterI2CAddr")
                                {
                                    // Substring(2) drops a two-character prefix such as "0x"
                                    // before the text is parsed as hex. Text shorter than two
                                    // characters, or non-hex text, reads as 0, which takes the
                                    // default below.
                                    UInt32.TryParse(((TextBox)mGBoxA2BMasters.Controls[j]).Text.Substring(Math.Min(2, ((TextBox)mGBoxA2BMasters.Controls[j]).Text.Length)), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out nMasterI2CAddr);
                                    // Only 0x68, 0x6A, 0x6C and 0x6E are kept as the master
                                    // address; anything else becomes 0x68 with a warning. For
                                    // example, "0x6B" is replaced by 0x68.
                                    switch (nMasterI2CAddr)
                                    {
                                        case 0x68:
                                        case 0x6A:
                                        case 0x6C:
                                        case 0x6E:
                                            break;
                                        default:
                                            sMasterSelectionErrorStr = "Using Default Master Address: 0x68";
                                            nMasterI2CAddr = 0x68;
                                            break;
                                    
                                    }
                                    
                                }
                                else if (((TextBox)mGBoxA2BMasters.Controls[j]).Name == "txtBxSlaveI2CAddr")
                                {
                                    UInt32.TryParse(((TextBox)mGBoxA2BMasters.Controls[j]).Text.Substring(Math.Min(2, ((TextBox)mGBoxA2BMasters.Controls[j]).Text.Length)), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out nSlaveI2CAddr);
                                    // Only 0x69, 0x6B, 0x6D and 0x6F are kept as the slave
                                    // address. For example, "0x6D" stays as it is, while "0x70"
                                    // becomes 0x69.
                                    switch (nSlaveI2CAddr)
                                    {
                                        case 0x69:
                                        case 0x6B:
                                        case 0x6D:
                                        case 0x6F:
                                            break;
                                        default:
                                            sSlaveSelectionErrorStr = "Using Default Slave Address: 0x69";
                                            nSlaveI2CAddr = 0x69;
                                            break;
                                    
                                    }
                                }
                            }
                        }
                    }
                    else if (((GroupBox)a2bNetworkSettingsWin.Controls[i]).Name == "gpBxA2BNode")
                    {
                        GroupBox mGBoxA2BNode = (GroupBox)a2bNetworkSettingsWin.Controls[i];
                        for (int j = 0; j < mGBoxA2BNode.Controls.Count; j++)
                        {
                            if (mGBoxA2BNode.Controls[j] is TextBox)
                            {
                                // Each text box is matched to at most one entry; the loop stops at
                                // the first entry whose name matches.
                                for(int k=0;k < aRemoteIClist.Count;k++)
                                {
                                    // Text box names drop spaces from the IC name, as the window's AddICRow
                                    // names them.
                                    if(((TextBox)mGBoxA2BNode.Controls[j]).Name== "txtBx"+ aRemoteIClist[k].bIc.Name.Replace(" ",""))
                                    {
                                        try
                                        {
                                            TextBox mNodeIDTxt = (TextBox)mGBoxA2BNode.Controls[j];
                                            uint readID = 0;
                                            // Text with a 0x or 0X prefix is read as hex, and
                                            // other text as decimal: "0x1A" gives 26 and "3" gives
                                            // 3. Empty, invalid or overflowing text throws, which
                                            // sets 0xFF and so turns off remote programming for
                                            // that IC.
                                            if (mNodeIDTxt.Text.Contains("0x") == true || mNodeIDTxt.Text.Contains("0X") == true)
                                            {
                                                readID = UInt32.Parse(mNodeIDTxt.Text.Substring(2), NumberStyles.AllowHexSpecifier);
                                            }
                                            else
                                            {
                                                readID = UInt32.Parse(mNodeIDTxt.Text);
                                            }

                                            // The full value is stored, but
                                            // EnableRemoteProgrammingOverA2B writes only its low
                                            // byte to the bus.
                                            aRemoteIClist[k].nConnectedA2BNodeId = readID;
                                        }
                                        catch
                                        {
                                            aRemoteIClist[k].nConnectedA2BNodeId = 0xFF;
                                        }
                                        break;
                                    }
                                }

                                
                            }
                        }
                    }
                }
            }
            // Every remote IC shares the same master and slave addresses.
            for (int i = 0; i < aRemoteIClist.Count; i++)
            {
                aRemoteIClist[i].nMasterI2CAddr = nMasterI2CAddr;
                aRemoteIClist[i].nSlaveI2CAddr = nSlaveI2CAddr;
              
            }
            //Popup when master/slave set to default
            string selectionWarningMsg="";
            if (sMasterSelectionErrorStr !="")
            {
                selectionWarningMsg = selectionWarningMsg + sMasterSelectionErrorStr;
            }
            if (sSlaveSelectionErrorStr !="")
            {
                // When both warnings apply, they are joined by a newline in one message box.
                selectionWarningMsg = selectionWarningMsg + "\n" + sSlaveSelectionErrorStr;
            }
            if (selectionWarningMsg !="")
            {
                SigmaMessageBox.Show(selectionWarningMsg, "Address Selection Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            

            // Clearing this makes the next A2BNetworkSettingsWnd_Click create a new window.
            a2bNetworkSettingsWin = null;
        }

        #region addresses
        /// <summary>
        /// Fills the combo whose index is the IC driver's CS. An AD2410 gets only remote entries.
        /// Any other part whose protocol is I2C gets its I2C addresses, then ten SPI entries, then
        /// remote entries; for example, 4 addresses give 4 + 10 + 4 = 18 items, which is the layout
        /// ChipAddress expects. A part whose protocol is A2B gets I2C then remote entries, and an
        /// SPI part gets only SPI entries.
        /// </summary>
        protected override BaseHWdriver DefineHWDriverDefault(string pcProtocol, BaseHWPin pin)
        {
            BaseHWdriver driver = base.DefineHWDriverDefault(pcProtocol, pin);
     
            //first determine the setting for ic that drives the SPI interface
            if (pin.LinkedPin == null)
                throw new Exception("LinkedPin is null for pin " + pin.ToString());

            // Any exception while filling the combo is swallowed, leaving the combo as far as it
            // was filled.
            try
            {
                BaseIC deviceDriver = (BaseIC)pin.Link.GetOtherNode(this);
                int selAddressCtrlIx = deviceDriver.HWDriver.CS;
                ComboBox cbAddress = ctrls[selAddressCtrlIx] as ComboBox;
                if (cbAddress != null)
                {
                    cbAddress.Items.Clear();
                    cbAddress.Enabled = true;
                    string HWProtocol = driver.GetPartProtocol();


                    if (deviceDriver is AD2410)
                    {
                        _I2CDefined = true;
                        _SPIDefined = true;
                        foreach (int addr in driver.GetPartAddressSupported())
                        {
                            // An AD2410 is offered only remote-style entries, so ChipAddress maps
                            // its indexes straight onto the addresses.
                            cbAddress.Items.Add(string.Format("Control at 0x{0:X} ({0})", addr));
                        }
                    }
                    else
                    {
                        //I2C device connected to PC
                        if ((BaseHWdriver.partProtocolConsts.I2C == HWProtocol) || ("A2B" == HWProtocol))
                        {
                            _I2CDefined = true;
                            foreach (int addr in driver.GetPartAddressSupported())
                            {
                                cbAddress.Items.Add(string.Format("I2C {0:X}", addr));
                            }
                        }
                        //SPI device connected to PC
                        if ((BaseHWdriver.partProtocolConsts.I2C == HWProtocol) || (BaseHWdriver.partProtocolConsts.SPI == HWProtocol))
                        {
                            _SPIDefined = true;
                            for (int i = 0; i < 5; i++)
                            {
                                cbAddress.Items.Add(string.Format("SPI 1.{0}", i + 1));
                            }
                            for (int i = 0; i < 5; i++)
                            {
                                cbAddress.Items.Add(string.Format("SPI 2.{0}", i + 1));
                            }
                        }
                        //A2B 
                        //add support for multiple I2C nodes connected to the audio PC
                        if ((BaseHWdriver.partProtocolConsts.I2C == HWProtocol) || ("A2B" == HWProtocol))
                        {
                            _A2BDefined = true;
                            foreach (int addr in driver.GetPartAddressSupported())
                            {
                                cbAddress.Items.Add(string.Format("Control at 0x{0:X} ({0})", addr));
                            }
                        }

                    }


                    // Preselects the first item. For an I2C part whose default protocol is SPI, it
                    // moves to the first SPI entry, whose index equals the number of I2C
                    // addresses.
                    cbAddress.SelectedIndex = 0;
                    if ((BaseHWdriver.partProtocolConsts.I2C == HWProtocol) && (BaseHWdriver.partProtocolConsts.SPI == driver.GetDefaultProtocol()))
                    {
                        cbAddress.SelectedIndex = driver.GetPartAddressSupported().Length;
                    }

                    // Here CreateDriverID receives the preselected item index.
                    CreateDriverID(cbAddress.SelectedIndex, deviceDriver.Name);
                }
            }
            catch
            {
            }

            // The driver returned comes from a second base call; the first driver is used only to
            // read the protocol and the supported addresses.
            return base.DefineHWDriverDefault(pcProtocol, pin);
        }
        #endregion

        #region A2B programming
        /// <summary>
        /// Looks up the entry whose IC name matches the package's chip and does nothing if there is
        /// none or its node ID is 0xFF. Otherwise it queues three one-byte writes copied from pack,
        /// each logged to the capture window, and then points pack itself at the slave so the
        /// caller's request goes there. The return value reflects only the last queued write, and
        /// the callers ignore it.
        /// </summary>
        bool EnableRemoteProgrammingOverA2B(Package pack)
        {
            bool success = false;
            RemoteIc A2BNodeInterface = null;
            for (int i = 0; i < aRemoteIClist.Count; i++)
            {
                if (aRemoteIClist[i].bIc.Name == pack.chip.ToString())
                {
                    A2BNodeInterface = aRemoteIClist[i];
                    break;
                }
            }
            if (A2BNodeInterface != null)
            {
                if (A2BNodeInterface.nConnectedA2BNodeId != 0xFF)
                {

                    AD2410 a2dDevice = new AD2410();
                    // The node ID is passed as a 16-bit value only to build the display names
                    // appended to each parameterName.
                    String sMasterNodeStr = a2dDevice.getNodeNameFromID((UInt16)(A2BNodeInterface.nConnectedA2BNodeId), A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                    String sSlaveNodeStr = a2dDevice.getNodeNameFromID((UInt16)(A2BNodeInterface.nConnectedA2BNodeId), A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);

                    Package tempPack;

                    // 1. Write to Node I2C Addr from Master
                    tempPack = new Package(pack);
                    pack.CopyValueTo(tempPack);
                    // The 7-bit I2C address is shifted left one bit into the form the package
                    // uses; for example, 0x68 becomes 0xD0.
                    tempPack.deviceAddress = (int)((A2BNodeInterface.nMasterI2CAddr) << 1);
                    tempPack.RegisterByteLength = 0xFF;
                    tempPack.values = new byte[1];
                    tempPack.values[0] =(byte)((A2BNodeInterface.nConnectedA2BNodeId)&0xFF);
                    tempPack.address = 1; //subaddress
                    tempPack.parameterName = "Remote Programming from Master Node" + sMasterNodeStr;
                    tempPack.mode = 0;
                    tempPack.specialformat = "A2B";
                    WriteToCaptureWindow(tempPack);
                    success = hwManager.AddToQueue(new Package[1] { tempPack });
                    ShowCommunicationError(success);//Write

                    // 2. Write from Node to A2B Addr from Slave
                    tempPack = new Package(pack);
                    pack.CopyValueTo(tempPack);
                    tempPack.deviceAddress = (int)((A2BNodeInterface.nSlaveI2CAddr) << 1);
                    tempPack.RegisterByteLength = 0xFF;
                    tempPack.values = new byte[1];
                    // The IC's stored address is shifted right one bit; for example, 0x50 becomes
                    // 0x28.
                    tempPack.values[0] = (byte)((A2BNodeInterface.nI2Caddr) >> 1);
                    tempPack.address = 0;
                    tempPack.parameterName = "Remote Programming from Slave Node" + sSlaveNodeStr;
                    tempPack.mode = 0;
                    tempPack.specialformat = "A2B";
                    WriteToCaptureWindow(tempPack);
                    success = hwManager.AddToQueue(new Package[1] { tempPack });
                    ShowCommunicationError(success);// Write 

                    // 3. Revert back to Master I2C Addr
                    tempPack = new Package(pack);
                    pack.CopyValueTo(tempPack);
                    tempPack.deviceAddress = (int)((A2BNodeInterface.nMasterI2CAddr) << 1);
                    tempPack.RegisterByteLength = 0xFF;
                    tempPack.values = new byte[1];
                    // The AND binds before the OR, so node 3 gives 0x03 | 0x20 = 0x23.
                    tempPack.values[0] = (byte)((A2BNodeInterface.nConnectedA2BNodeId) & 0xFF | ((0x20)));
                    tempPack.address = 1; //subaddress
                    tempPack.parameterName = "Remote Programming from Master Node" + sMasterNodeStr;
                    tempPack.mode = 0;
                    tempPack.specialformat = "A2B";
                    WriteToCaptureWindow(tempPack);
                    success = hwManager.AddToQueue(new Package[1] { tempPack });
                    ShowCommunicationError(success);//Write
                    //4. Revert back slave A2B node I2C Addr
                    pack.specialformat = "A2B";
                    // Only pack's target changes here; the caller queues it after the three setup
                    // writes.
                    pack.deviceAddress = (int)((A2BNodeInterface.nSlaveI2CAddr) << 1);
                                        
                }
            }
            return success;
        }
        /// <summary>
        /// Returns true whenever any remote entry exists, even if this package's chip is not
        /// remote; EnableRemoteProgrammingOverA2B then filters by chip name.
        /// </summary>
        bool RemoteProgrammingOverA2BSelected()
        {
            if (aRemoteIClist.Count > 0)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region WRITE
        /// <summary>
        /// The remote setup writes are queued before pack, so they go ahead of it in the same
        /// queue.
        /// </summary>
        public override bool Write(Package pack, BaseHWPin pin)
        {
            bool success = false;
            if (IsActiveDriver(pack, pin))
            {
                if (RemoteProgrammingOverA2BSelected())
                {
                    if (SwitchToAnotherIC(pack))
                    {
                        EnableRemoteProgrammingOverA2B(pack);
                    }
                }
                WriteToCaptureWindow(pack);
                success = hwManager.AddToQueue(new Package[1] { pack });
                ShowCommunicationError(success);//Write
                return success;
            }
            return false;
        }

        /// <summary>
        /// The remote setup check uses only the first package, and every package has its protocol
        /// set to 0 before being queued.
        /// </summary>
        public override bool Write(Package[] packs, BaseHWPin pin)
        {
            if (IsActiveDriver(packs[0], pin))
            {
                if (RemoteProgrammingOverA2BSelected())
                {
                    if (SwitchToAnotherIC(packs[0]))
                    {
                        EnableRemoteProgrammingOverA2B(packs[0]);
                    }
                }

                foreach (Package pack in packs)
                {
                    WriteToCaptureWindow(pack);
                    pack.protocol = 0;
                }
                bool ret = hwManager.AddToQueue(packs);
                ShowCommunicationError(ret);//Write[]
                return ret;
            }
            return false;
        }
        #endregion

        #region READ
        /// <summary>
        /// Requires a non-empty parameterName, which identifies the register that receives the read
        /// data. The package is marked as a read with protocol 0 and is logged only if its capture
        /// flag is set.
        /// </summary>
        public override bool Read(Package pack, BaseHWPin pin)
        {
            if (IsActiveDriver(pack, pin))
            {
                if (RemoteProgrammingOverA2BSelected())
                {
                    if (SwitchToAnotherIC(pack))
                    {
                        EnableRemoteProgrammingOverA2B(pack);
                    }
                }
                if (pack.parameterName == "")
                {
                    throw new Exception("please specify a register name, so that it can be identified as a containter of read data");
                }
                pack.protocol = 0;
                pack.read = true;
                if (pack.capture)
                {
                    WriteToCaptureWindow(pack);
                }

                bool ret = hwManager.AddToQueue(new Package[1] { pack });
                ShowCommunicationError(ret);//Read
                return ret;
            }
            return false;
        }

       
        /// <summary>
        /// Unlike the other read and write methods, this one queues no remote setup writes. When
        /// the first package has capture set, each package is logged according to its own flag.
        /// </summary>
        public override bool ReadWrite(Package[] packs, BaseHWPin pin)
        {
            if (IsActiveDriver(packs[0], pin))
            {
                if (packs[0].capture)
                    foreach (Package pack in packs)
                    {
                        if (pack.capture)
                            WriteToCaptureWindow(pack);
                    }
                if (packs[0].parameterName == "")
                {
                    throw new Exception("please specify a register name, so that it can be identified as a containter of read data");
                }


                bool ret = hwManager.AddToQueue(packs);
                ShowCommunicationError(ret);//Read[]
                return ret;
            }
            return false;
        }

        /// <summary>
        /// When the first package has capture set, every package is logged whatever its own flag
        /// says. Only the first package's parameterName is checked.
        /// </summary>
        public override bool Read(Package[] packs, BaseHWPin pin)
        {
            if (IsActiveDriver(packs[0], pin))
            {
                if (RemoteProgrammingOverA2BSelected())
                {
                    if (SwitchToAnotherIC(packs[0]))
                    {
                        EnableRemoteProgrammingOverA2B(packs[0]);
                    }
                }
                if (packs[0].capture)
                    foreach (Package pack in packs)
                    {
                        WriteToCaptureWindow(pack);
                    }
                if (packs[0].parameterName == "")
                {
                    throw new Exception("please specify a register name, so that it can be identified as a containter of read data");
                }


                bool ret = hwManager.AddToQueue(packs);
                ShowCommunicationError(ret);//Read[]
                return ret;
            }
            return false;
        }

        /// <summary>
        /// Returns true if the chip differs from the previous call or the hardware queue is empty,
        /// and records the current chip in both cases. Two back-to-back writes to one chip with
        /// work still queued make the second call return false, so the setup is not repeated.
        /// </summary>
        bool SwitchToAnotherIC(Package pack)
        {
            bool retValue = false;
            if (pack.chip.ToString() != sPrevICName)
            {
                retValue = true;
            }

            if (hwManager.QueueLength == 0) //if there is no actions in the queue then enable the REmoteProgrammingOverA2B
            {
                retValue = true;
            }
            //if the queue is empty we need to do the A2B transaction

            sPrevICName = pack.chip.ToString();
            return retValue;
        }
        #endregion

        #region Error Handling
        protected internal virtual void OnErrorDriver(string action, object val)
        {
            // Wraps the values in ProgressEventArgs with -1 and an empty string.
            OnErrorDriver(new ADICtrls.ProgressEventArgs(action, -1, "", val));
        }

        protected internal virtual void OnErrorDriver(ADICtrls.ProgressEventArgs e)
        {
            // Nothing happens when no handler is subscribed.
            if (ErrorDriver != null)
            {
                ErrorDriver(this, e);
            }
        }
        #endregion

        /// <summary>
        /// A CS of -1 means no combo is tied to the IC. Otherwise that combo is emptied and
        /// disabled before the base cleanup runs, which the selection handler relies on before
        /// building a new driver.
        /// </summary>
        public override BaseHWdriver CleanHWDriver(BaseIC ic)
        {
            int cs = ic.HWDriver.CS;
            if (cs != -1)
            {
                ComboBox cbAddress = ctrls[cs] as ComboBox;
                if (cbAddress != null)
                {
                    cbAddress.Items.Clear();
                    cbAddress.Text = "";
                    cbAddress.Enabled = false;
                }
            }

            return base.CleanHWDriver(ic);
        }
    }
}
