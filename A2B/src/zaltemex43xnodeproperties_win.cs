/*
 * Shows and edits one A2B node's properties in a form with general, register and stream tabs. The
 * constructor reads the node's USB status, builds the register and stream views, and then reopens
 * the tab that was saved when the form last closed (sMainTabpageText and sSubTabPageText). Refresh
 * and tab clicks reload the node's registers before the controls are filled again. Register-view
 * checkbox state is kept per group tab in two arrays that the tab-change handler reads back. A
 * register field error (bErrorInRegField) blocks both switching tabs and closing the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using A2B.NodeProperties;
using A2B.prop_win;
using A2B.utility;

namespace A2B
{
    public partial class zaltemex43xnodeproperties_win : Form
    {
        #region Instance Variables
        /// <summary>
        /// Explicit accessors store subscribers in the delegate gq. The form raises it directly
        /// with null sender and args just before each stream view reload, so that subscribers run
        /// before loadNodeLevelStreamView.
        /// </summary>
        public event EventHandler CalcBandwidth_Event
        {
            add { gq += value; }
            remove { gq -= value; }
        }

        /// <summary>
        /// Subscribers are stored in the delegate gr.
        /// </summary>
        public event EventHandler RegisterView_Event
        {
            add { gr += value; }
            remove { gr -= value; }
        }
        #endregion

        public zaltemex43xnodeproperties_win(ref ADI_A2B_NODE nNode, AD2410 ad2410, ref A2b243xRegModel RegModel)
        {
            // Starts from INVALID so the processor ID has a defined value before
            // UpdateConnectionStatus copies the node's own ID over it.
            nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID;
            
            InitializeComponent();
            CenterToScreen();

            /* Setup local variables */
            this.lclNode = nNode;
            Ad2410IC = ad2410;

            /* Update the status of the USB connection */
            UpdateConnectionStatus();

            // The order matters: the register view must exist before PopulateMainFormControls and
            // the tab restore below use RegsCntrl. The stream page is appended after the register
            // tab, so the "Stream View" restore selects index 2.
            CreateAD243xGenView();
            CreateRegView(ref RegModel);
            CreateStreamView();
            PopulateMainFormControls();

            // Any exception while restoring the last view is swallowed, so the form still opens on
            // whatever tab is current.
            try
            {
                if (sMainTabpageText == "Register View")
                {
                    MainTab.SelectedIndex = 1;
                    /* Now that the A2B Register Map setup, need to refresh the view */
                    PopulateRegView();
                }
                else if (sMainTabpageText == "General View")
                {
                    MainTab.SelectedIndex = 0;
                    /* Refresh general view with latest info */
                    PopulateGeneralViewControls(ref lclNode);
                    /* Set the tab based on general view tabs */
                    tabCntrl_GeneralView.SelectTab(sSubTabPageText);
                }
                else if (sMainTabpageText == "Stream View")
                {
                    MainTab.SelectedIndex = 2;
                    gq(null, null);
                    node_stream_info.loadNodeLevelStreamView(lclNode);
                }
            }
            catch
            {
                /* error loading the stream view */
            }
        }

        public void a2b_node_properties_win_load(System.Object sender, System.EventArgs e)
        {

        }


        private void a2b_node_properties_win_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            /* save tab view and selection for next open */
            try
            {
                // Saves the main tab caption and a sub-tab key so the next instance can reopen the
                // same view. The key is a group name or "ADI_A2B_INFO" for the register view, and
                // a page name for the general view.
                sMainTabpageText = MainTab.SelectedTab.Text;

                if (MainTab.SelectedTab.Text == "Register View")
                {
                    // The limit stays 0 for a node that is neither master nor slave.
                    uint maxTabs = 0;
                    sSubTabPageText = RegsCntrl.RegViewCtrl.SelectedIndex.ToString();

                    if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                        maxTabs = RegsCntrl.RegModel.MaxTabsMaster;
                    else if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                        maxTabs = RegsCntrl.RegModel.MaxTabsSlave;

                    // This turns the selected register sub-tab index into a saved key. For
                    // example, with maxTabs 12, index 12 is greater than 11 and is saved as
                    // "ADI_A2B_INFO", while index 3 saves the group name of RegDB[nCurrSelTab].
                    if (Convert.ToInt16(sSubTabPageText) > maxTabs - 1)
                        sSubTabPageText = "ADI_A2B_INFO";
                    else
                        sSubTabPageText = RegsCntrl.RegModel.RegDB[RegsCntrl.nCurrSelTab].aGrpName;
                }
                else if (MainTab.SelectedTab.Text == "General View")
                {
                    //save last selected tab
                    sSubTabPageText = tabCntrl_GeneralView.SelectedTab.Name;
                }
            }
            catch
            {
                /* error in saving tab view and selection for next open */
                //not a big deal
            }

            // A pending register field error keeps the form open. The steps below still run even
            // when the close is cancelled.
            if (bErrorInRegField == true)
            {
                e.Cancel = true;
            }
            else
            {
                usbStatus = "";
                e.Cancel = false;
            }
            // Runs the register-file box's Leave handler while closing, passing the closing
            // arguments through as plain EventArgs.
            rchtextBxA2BRegFile_Leave(sender, e);
            /* check if group register window is opened and close it*/
            if (Sequenc_Win_frm != null)
            {
                Sequenc_Win_frm.Close();
                Sequenc_Win_frm = null;
            }

            if (this.crossbarView != null)
            {
                this.crossbarView.Close();
            }
        }

        /* Update the status of the USB connection in GIU */
        private void UpdateConnectionStatus()
        {
            // Reads the processor ID from the node. For INVALID nothing below runs, so usbStatus
            // keeps its previous value.
            nProcessorID = lclNode.nProcessorID;
            if (nProcessorID != RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
            {
                /* check if target interface windows needs to be opened */
                if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527 || nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC)
                {
                    usb = new a2b_target_interface(Ad2410IC);
                    usbStatus = usb.Connection();
                }
                /* debugger itself is the target interface */
                else
                {
                    if (Ad2410IC.GetPCComStatus() == true)
                    {
                        usbStatus = "DEBUGGER ONBOARD";
                    }
                    else
                    {
                        usbStatus = "";
                    }
                }
            }
        }

        #region MainTabPage

        /* Perform Initial setup */
        private void PopulateMainFormControls()
        {
            UpdateUSBconnectionStatus(usbStatus);
            // Places the refresh button at the narrow-layout position, scaled to the current
            // AutoScale dimensions. PopulateRegView moves it to 672 for the wider register layout.
            btnRefresh.Location = ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(497, 0));

            /* setup generic values */
            textBoxAdiA2bMasterI2C.Text = "0x" + string.Format("{0:x2}", lclNode.oProperties.nMasterI2CAddress);
            // "{0:x2}" gives two lowercase hex digits, so an address of 5 shows as "0x05".
            textBoxAdiA2bBusI2C.Text = "0x" + string.Format("{0:x2}", lclNode.oProperties.nBusI2CAddress);
            MasterAddrBox.Text = "0x" + string.Format("{0:x2}", lclNode.oProperties.nMasterI2CAddress);

            // Clamps the cable length to the spinner's Maximum. On overflow the clamped value is
            // also written back to the node, so the model and the control agree.
            if ((decimal)lclNode.nAsideCableLen <= nup_CableLen.Maximum)
            {
                nup_CableLen.Value = new System.Decimal(lclNode.nAsideCableLen);
            }
            else
            {
                nup_CableLen.Value = nup_CableLen.Maximum;
                lclNode.nAsideCableLen = (float)nup_CableLen.Maximum;
            }

            // Cable length is only shown for non-master nodes.
            if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                lbCableLength.Visible = nup_CableLen.Visible = false;
            }
        }

        /* Update UI section of when tab is clicked */
        private void MainTab_Click(Object sender, System.EventArgs e)
        {
            // Every tab click first resets the refresh button to the narrow layout. The register
            // branch then moves it again through PopulateRegView.
            btnRefresh.Location = ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(497, 0));
            /* Populate data based on updated info */
            if (MainTab.SelectedTab.Text == "Register View")
            {
                PopulateRegView();
            }
            else if (MainTab.SelectedTab.Text == "General View")
            {
                // The general, stream and other tabs restore the 554 by 705 window that
                // PopulateRegView widens to 725 for registers.
                ChkBxLoadMaxValueForAllReg.Visible = false;
                this.MainTab.Width = 524;
                this.MainTab.Height = 577;
                this.Width = 554;
                this.Height = 705;
                PopulateGeneralViewControls(ref lclNode);
            }
            else if (MainTab.SelectedTab.Text == "Stream View")
            {
                this.MainTab.Width = 524;
                this.MainTab.Height = 577;
                this.Width = 554;
                this.Height = 705;
                // Raises CalcBandwidth_Event before the stream page reloads from the node.
                gq(null, null);
                node_stream_info.loadNodeLevelStreamView(lclNode);
                ChkBxLoadMaxValueForAllReg.Visible = false;
            }
            /* we are in 242 general tab */
            else
            {
                /* refresh banner */
                UpdateRegViewGenericTab(lclNode.eType);
                this.MainTab.Width = 524;
                this.MainTab.Height = 577;
                this.Width = 554;
                this.Height = 705;
                ChkBxLoadMaxValueForAllReg.Visible = false;
            }
        }

        public void RefreshNodePropertiesWin(string sProjectName, ADI_A2B_NODE pNode)
        {
            // Finds the open properties form whose Name is the project name followed by the node
            // name and triggers its refresh. The 241, 242 and 243 form types are each handled.
            FormCollection open_forms = Application.OpenForms;
            int nFormCount = 0;

            /* find the form we want to refresh */
            foreach (Form frm in open_forms)
            {
                if (frm.Name == sProjectName + pNode.NodeName)
                {
                    /* for 241 node props */
                    if (frm is adi_a2b_nodeproperties_win)
                    {
                        adi_a2b_nodeproperties_win f1 = (adi_a2b_nodeproperties_win)frm;
                        f1.btnRefresh_Click(null, null);
                        return;
                    }
                    /* for 242 node props */
                    else if (frm is zaltemex42xnodeproperties_win)
                    {
                        zaltemex42xnodeproperties_win f1 = (zaltemex42xnodeproperties_win)frm;
                        f1.btnRefresh_Click(null, null);
                        return;
                    }
                    /* for 243 node props */
                    else if (frm is zaltemex43xnodeproperties_win)
                    {
                        zaltemex43xnodeproperties_win f1 = (zaltemex43xnodeproperties_win)frm;
                        f1.btnRefresh_Click(null, null);
                        return;
                    }
                }
                /* protects against infinite loop in event form disappears before whileloop detects */
                nFormCount++;
                // Stops after 25 forms have been examined without a match. A matching form of a
                // type not listed above also counts toward this limit.
                if (nFormCount >= 25)
                    return;
            }
        }

        public void btnRefresh_Click(object sender, System.EventArgs e)
        {
            // Reloads the node's register values before the general controls are filled, so they
            // show the reloaded data. The bandwidth event is then raised ahead of the stream view
            // reload.
            lclNode.a2b_LoadReg();
            /* Populate data based on updated info */
            PopulateGeneralViewControls(ref lclNode);
            gq(null, null);
            node_stream_info.loadNodeLevelStreamView(lclNode);
        }

        private void MainTab_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Keeps the user on the current tab while a register field holds an error.
            if (bErrorInRegField == true)
            {
                e.Cancel = true;
                return;
            }
            else e.Cancel = false;
        }

        private void MainTab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void MasterAddrBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each list index sets a fixed pair of master and bus I2C address strings. Any other
            // index, including -1 when nothing is selected, falls to the last pair.
            if (MasterAddrBox.SelectedIndex == 0)
            {
                textBoxAdiA2bMasterI2C.Text = "0x20";
                textBoxAdiA2bBusI2C.Text = "0x28";
                MasterAddrBox.Text = "0x20";
            }
            else if (MasterAddrBox.SelectedIndex == 1)
            {
                textBoxAdiA2bMasterI2C.Text = "0x14";
                textBoxAdiA2bBusI2C.Text = "0x1A";
                MasterAddrBox.Text = "0x14";
            }
            else if (MasterAddrBox.SelectedIndex == 2)
            {
                textBoxAdiA2bMasterI2C.Text = "0x18";
                textBoxAdiA2bBusI2C.Text = "0x98";
                MasterAddrBox.Text = "0x18";
            }
            else
            {
                textBoxAdiA2bMasterI2C.Text = "0x1C";
                textBoxAdiA2bBusI2C.Text = "0x10";
                MasterAddrBox.Text = "0x1C";
            }

            // The displayed hex strings are converted back with ConverttoHex and stored on the
            // node. The master address is then passed to Ad2410IC.UpdateAddrToCh.
            lclNode.oProperties.nMasterI2CAddress = (ushort)(ConverttoHex(textBoxAdiA2bMasterI2C.Text));
            lclNode.oProperties.nBusI2CAddress = (ushort)(ConverttoHex(textBoxAdiA2bBusI2C.Text));

            Ad2410IC.UpdateAddrToCh(lclNode.oProperties.nMasterI2CAddress);
        }
        #endregion

        #region StreamViewTab
        private void CreateStreamView()
        {
            // Wraps the node-level stream panel in a new "Stream View" tab page appended to
            // MainTab.
            node_stream_info = new adi_a2b_nodelevel_streaminfo_page(CurrentAutoScaleDimensions, lclNode);
            TabPage tbPg_streamView = new TabPage();
            tbPg_streamView.Text = "Stream View";
            tbPg_streamView.Controls.Add(node_stream_info.pnlNodeLevelStreamView);
            MainTab.TabPages.Add(tbPg_streamView);
        }
        #endregion

        #region RegViewTab

        /* Function to add content and control to RegView Tab */
        private void PopulateRegView()
        {
            // Reloads the node's registers and redraws the currently selected group tab. The
            // window is then widened so the register grid fits.
            lclNode.a2b_LoadReg();
            RegsCntrl.UpdateControls(RegsCntrl.nCurrSelTab, 0);
            /* needed to show checkbox */
            RegsCntrl.UpdatePropWindTabs(RegsCntrl.nCurrSelTab, 0, null);
            /* open it up so that the address view window is bigger */
            this.Width = 725;
            this.Height = 705;
            this.MainTab.Width = 700;
            this.MainTab.Height = 577;
            ChkBxLoadMaxValueForAllReg.Visible = false;
            btnRefresh.Location = ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(672, 0));
        }

        /* main setup for register view tab */
        private void CreateRegView(ref A2b243xRegModel RegModel)
        {

            // Read and write are only enabled when bActive is nonzero.
            if (lclNode.bActive == 0)
            {
                this.BtnWrite.Enabled = false;
                this.BtnRead.Enabled = false;
            }
            else
            {
                this.BtnWrite.Enabled = true;
                this.BtnRead.Enabled = true;
            }

            /* Configure A2B registers for Master or Slave */
            RegModel = new A2b243xRegModel(ref lclNode.aA2BAddrRegValMap);
            string sHWType = ""; // reset hardware type
            if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                RegModel.Configure_Master_Reg();
                sHWType = "AD2430";
            }
            else if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
            {
                RegModel.Configure_Slave_Reg();
                sHWType = "AD2433";
            }

            lclNode.a2b_LoadReg();

            /* Create A2B control tabs */
            RegsCntrl = new RegViewWinCtrls(RegModel.RegDB, sHWType);

            /* register events */
            RegsCntrl.NodePropRegViewTabIdxChanged += new EventHandler(RegsCntrl_NodePropRegViewTabIdxChanged);
            RegsCntrl.NodePropRegViewOneGrpRegSelected += new EventHandler(RegsCntrl_NodePropRegViewOneGrpRegSelected);
            RegsCntrl.NodePropRegViewTabCustomViewSelected += new EventHandler(RegsCntrl_NodePropRegViewTabCustomViewSelected);

            /* Setup which register view style to show */
            RegsCntrl.RegviewSetup(ref lclNode, ref RegModel);

            //for a slave, if we are AD2431 or AD2432, disable the spi tab
            if (this.lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
            {
                // AD2431 and AD2432 slaves get both the register view's "ADI_A2B_SPICNFG" tab and
                // tbSPIConfig disabled; every other slave gets them enabled. Controls.Owner is the
                // control that owns the collection, so the tab page itself is disabled. Masters
                // are left untouched.
                if (lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2431 ||
                    lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2432)
                {
                    //slave has tabs, search for SPI tab
                    foreach (TabPage tabPg in RegsCntrl.Tabs)
                    {
                        if (tabPg.Text == "ADI_A2B_SPICNFG")
                        {
                            tabPg.Controls.Owner.Enabled = false;
                            break;
                        }
                    }

                    this.tbSPIConfig.Controls.Owner.Enabled = false;
                }
                else
                {
                    //slave has tabs, search for SPI tab
                    foreach (TabPage tabPg in RegsCntrl.Tabs)
                    {
                        if (tabPg.Text == "ADI_A2B_SPICNFG")
                        {
                            tabPg.Controls.Owner.Enabled = true;
                            break;
                        }
                    }

                    this.tbSPIConfig.Controls.Owner.Enabled = true;
                }
            }

            /* Add Reg view to Register Tab View Control*/
            this.MainTab.TabPages[1].Controls.Add(RegsCntrl.RegViewCtrl);
            RegsCntrl.RegViewCtrl.TabPages.Add(tbPg_GenReg);

            /* load paths for file */
            PeriConfigUtility.AssignMultiColorText(rchtextBxA2BRegFile, lclNode.sProgrammingFile);
            // "Program during discovery" can only show as checked when a programming file path is
            // set.
            chkbxPrgmDuringDscvry.Checked = (lclNode.sProgrammingFile != "" ? lclNode.bProgDuringDiscovery : false);

            /* Initialize tab selection */
            if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                // Restores the selected register group from the saved sub-tab key, bounded by the
                // master or slave tab count.
                RegsCntrl.nCurrSelTab = (int)(GetRegViewFuncGrpTabIdx(sSubTabPageText, RegModel.MaxTabsMaster));
            }
            else if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
            {
                RegsCntrl.nCurrSelTab = (int)(GetRegViewFuncGrpTabIdx(sSubTabPageText, RegModel.MaxTabsSlave));
            }

            ChkBxLoadMaxValueForAllReg.Visible = false;

            raldaren_a2b_nodePropUtility.UpdateChkBxLclPwrdBasedOnA2BNodeType(lclNode, this.chkBxLclPwrd);
        }

        private void chkBoxOneGrpRegSelect_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            RegsCntrl.chkBoxOneGrpRegSelect(sender, e);
        }

        private void chkBxAllGrpRegSelect_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Ticking "all groups" also forces and locks "one group" and marks every tab in both
            // per-tab arrays. The loops assume both arrays hold at least 20 entries.
            RegsCntrl.chkBxAllGrpRegSelect(sender, e);

            if (chkBxAllGrpRegSelect.Checked)
            {
                chkBoxOneGrpRegSelect.Checked = true;
                chkBoxOneGrpRegSelect.Enabled = false;

                for (int i = 0; i < 20; i++)
                {
                    NodePropRegViewChkBoxAllGrpRegSelect[i] = true;
                    NodePropRegViewChkBoxOneGrpRegSelect[i] = true;
                }
            }
            else
            {
                chkBoxOneGrpRegSelect.Checked = false;
                chkBoxOneGrpRegSelect.Enabled = true;

                for (int i = 0; i < 20; i++)
                {
                    NodePropRegViewChkBoxAllGrpRegSelect[i] = false;
                    NodePropRegViewChkBoxOneGrpRegSelect[i] = false;
                }
            }
        }

        /* Occurs when checkbox state is changed */
        private void RegsCntrl_NodePropRegViewOneGrpRegSelected(System.Object sender, System.EventArgs e)
        {
            // Records the one-group checkbox state for the group tab now shown. nCurrSelTab must
            // be below the array length.
            int nCurrSelTab = ((RegViewWinCtrls)sender).nCurrSelTab;
            NodePropRegViewChkBoxOneGrpRegSelect[nCurrSelTab] = chkBoxOneGrpRegSelect.Checked;
        }

        /* Occurs when tab selection is changed */
        private void RegsCntrl_NodePropRegViewTabIdxChanged(System.Object sender, System.EventArgs e)
        {
            Boolean chkBxAllStatus = false;
            Boolean chkBxStatus = false;

            // Restores both checkboxes from the per-tab memory of the newly selected group. "One
            // group" is locked while "all groups" is set. Both flags true behaves the same as
            // "all" alone.
            int nCurrSelTab = ((RegViewWinCtrls)sender).nCurrSelTab;
            chkBxAllStatus = NodePropRegViewChkBoxAllGrpRegSelect[nCurrSelTab];
            chkBxStatus = NodePropRegViewChkBoxOneGrpRegSelect[nCurrSelTab];

            //both not selected
            if (chkBxAllStatus == false && chkBxStatus == false)
            {
                chkBxAllGrpRegSelect.Checked = false;
                chkBoxOneGrpRegSelect.Checked = false;
                chkBoxOneGrpRegSelect.Enabled = true;
            }
            //one register group selected
            else if (chkBxAllStatus == false && chkBxStatus != false)
            {
                chkBxAllGrpRegSelect.Checked = false;
                chkBoxOneGrpRegSelect.Checked = true;
                chkBoxOneGrpRegSelect.Enabled = true;
            }
            //all register group selected
            else if (chkBxAllStatus == true && chkBxStatus == false)
            {
                chkBxAllGrpRegSelect.Checked = true;
                chkBoxOneGrpRegSelect.Checked = true;
                chkBoxOneGrpRegSelect.Enabled = false;


            }
            else if (chkBxAllStatus == true)
            {
                if (chkBxStatus == true)
                {
                    chkBxAllGrpRegSelect.Checked = true;
                    chkBoxOneGrpRegSelect.Checked = true;
                    chkBoxOneGrpRegSelect.Enabled = false;
                }
            }

            RegViewWinCtrls rvw = (RegViewWinCtrls)sender;
            // Labels the one-group checkbox with the name of the selected register group.
            chkBoxOneGrpRegSelect.Text = "Group:• " + rvw.RegModel.RegDB[nCurrSelTab].aGrpName;
        }

        /* Occurs Tab Custom view is selected */
        private void RegsCntrl_NodePropRegViewTabCustomViewSelected(System.Object sender, System.EventArgs e)
        {

            // On the general register page the per-group read, write, dump and selection controls
            // are hidden. Block programming is enabled only when the interface string is "USB".
            if (RegsCntrl.RegViewCtrl.SelectedTab.Name == "General_TabPage")
            {
                chkBoxOneGrpRegSelect.Visible = false;
                chkBxAllGrpRegSelect.Visible = false;
                BtnRead.Visible = false;
                BtnWrite.Visible = false;
                lblDumpRegisters.Visible = false;
                btnDownloadRegisters.Visible = false;
                btnUploadRegisters.Visible = false;

                if (Ad2410IC.a2bInterface == "USB")
                    btnBlockRegProgram.Enabled = true;
                else
                    btnBlockRegProgram.Enabled = false;

                // Refreshes the general tab banner for the node's type.
                UpdateRegViewGenericTab(lclNode.eType);
            }
            else
            {
                chkBoxOneGrpRegSelect.Visible = true;
                chkBxAllGrpRegSelect.Visible = true;
                BtnRead.Visible = true;
                BtnWrite.Visible = true;
                lblDumpRegisters.Visible = true;
                btnDownloadRegisters.Visible = true;
                btnUploadRegisters.Visible = true;
            }
        }

        /* Occurs when LoadMaxvalueForAllReg CheckBox is selected */
        private void ChkBxLoadMaxValueForAllReg_CheckedChanged(object sender, EventArgs e)
        {
            RegsCntrl.ChkBxLoadMaxValueForAllReg(sender, e);
        }
        #endregion


    }
}
