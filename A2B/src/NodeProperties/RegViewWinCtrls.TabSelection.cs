/*
 * Handles tab changes and check boxes in a node's register view. One shared set of row and
 * bit-field controls in TabPagesCtrls is moved onto whichever function-group tab is selected,
 * resized to that tab's register count, then filled from RegModel and lclNode. A tab change flows
 * through tabControl3_SelectedIndexChanged, HandleRegViewSelectedIndexChanged, UpdateControls for
 * layout and UpdatePropWindTabs for text and values. The state shared across these handlers is
 * nCurrSelTab and the per-tab, per-row selection flags in aCheckBoxSel. The check-box handlers
 * edit those flags or write register values through lclNode, then refresh the current tab.
 */
using A2BAnalyzer;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace A2B.NodeProperties
{
    #region Main Class
    public partial class RegViewWinCtrls
    {
        // Reg Tab Event Handlers  
        public event EventHandler NodePropRegViewTabCustomViewSelected;
        /// <summary>
        /// Raises NodePropRegViewTabIdxChanged with empty EventArgs; nothing happens when no
        /// handler is subscribed.
        /// </summary>
        protected virtual void OnNodePropRegViewTabIdxChanged()
        {
            EventArgs e = new EventArgs();
            if (NodePropRegViewTabIdxChanged != null)
                NodePropRegViewTabIdxChanged(this, e);
        }

        /// <summary>
        /// Raises NodePropRegViewOneGrpRegSelected once the row check boxes and selection flags of
        /// the current tab have been updated.
        /// </summary>
        protected virtual void OnNodePropRegViewOneGrpRegSelected()
        {
            EventArgs e = new EventArgs();
            if (NodePropRegViewOneGrpRegSelected != null)
                NodePropRegViewOneGrpRegSelected(this, e);
        }

        /// <summary>
        /// Raises NodePropRegViewTabCustomViewSelected; HandleRegViewSelectedIndexChanged calls it
        /// on every tab change, including function-group tabs.
        /// </summary>
        protected virtual void OnNodePropRegViewTabCustomViewSelected()
        {
            EventArgs e = new EventArgs();
            if (NodePropRegViewTabCustomViewSelected != null)
                NodePropRegViewTabCustomViewSelected(this, e);
        }
        #region check Box Functions
        /// <summary>
        /// Checking the group box selects only rows that are currently visible, because the shared
        /// pool also holds hidden rows left over from larger tabs. Unchecking clears every row,
        /// visible or not, in both the check boxes and aCheckBoxSel for nCurrSelTab.
        /// </summary>
        public void chkBoxOneGrpRegSelect(object sender, EventArgs e)   // Read single GRP Requested Registers Only
        {
            for (int i = 0; i < TabPagesCtrls.aTabRegs.schkboxName.Count(); i++)
            {
                if(((CheckBox)sender).Checked == true)
                {
                    if(TabPagesCtrls.aTabRegs.schkboxName[i].Visible == true)
                    {
                        TabPagesCtrls.aTabRegs.schkboxName[i].Checked = ((CheckBox)sender).Checked;
                        aCheckBoxSel[nCurrSelTab][i] = true;
                    }
                }else
                {
                    TabPagesCtrls.aTabRegs.schkboxName[i].Checked = ((CheckBox)sender).Checked;
                    aCheckBoxSel[nCurrSelTab][i] = false;
                }
            }
            OnNodePropRegViewOneGrpRegSelected();
        }

        /// <summary>
        /// Sets the selection flag of every register row in every tab to the sender's state. No
        /// visible check box is changed here; the boxes pick up these flags the next time
        /// UpdatePropWindTabs copies aCheckBoxSel into them.
        /// </summary>
        public void chkBxAllGrpRegSelect(object sender, EventArgs e) // Read all Requested Registers of all Groups
        {
            if (((CheckBox)sender).Checked == true)
            {
                for (int i = 0; i < CtrlModelBridge.Count(); i++)
                {
                    for (int j = 0; j < CtrlModelBridge[i].nTabRegIndex.Count; j++)
                    {
                        aCheckBoxSel[i][j] = true;
                    }
                }
            }            
            else
            {
                for (int i = 0; i < CtrlModelBridge.Count(); i++)
                {
                    for (int j = 0; j < CtrlModelBridge[i].nTabRegIndex.Count; j++)
                    {
                        aCheckBoxSel[i][j] = false;
                    }
                }
            }
        }

        #endregion
        #region Tab Control Event Handlers
        /// <summary>
        /// Both panels are scrolled back to the top before the shared controls are rebuilt for the
        /// new tab, so the new tab never opens at the old tab's scroll offset.
        /// </summary>
        private void tabControl3_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabControl c = (TabControl)sender;

            TabPagesCtrls.sTabPanels[0].VerticalScroll.Value = 0;
            TabPagesCtrls.sTabPanels[1].VerticalScroll.Value = 0;
            nCurrSelTab = c.SelectedIndex;

            HandleRegViewSelectedIndexChanged();
        }

        /// <summary>
        /// Master and slave nodes have different numbers of function-group tabs. For any other node
        /// type the count stays 0, so no tab is treated as a function group. Indices at or past the
        /// count get no layout or value update; only the custom-view event fires.
        /// </summary>
        private void HandleRegViewSelectedIndexChanged()
        {
            uint nNumOfFuncGrpTabs = 0;

            if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                nNumOfFuncGrpTabs = RegModel.MaxTabsMaster;
            else if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                nNumOfFuncGrpTabs = RegModel.MaxTabsSlave;

            if (nCurrSelTab < nNumOfFuncGrpTabs)
            {
                // Layout must run before values are filled, because UpdatePropWindTabs writes into
                // rows that UpdateControls has just made visible.
                UpdateControls(nCurrSelTab);
                OnNodePropRegViewTabIdxChanged();
                UpdatePropWindTabs(nCurrSelTab);
            }
            OnNodePropRegViewTabCustomViewSelected();
        }
        #endregion
        /// <summary>
        /// Shows exactly as many row controls as the tab has registers and hides the rest. For
        /// example, with 6 registers and a pool of 20 rows, rows 0 to 5 are shown and rows 6 to 19
        /// are hidden. RegIdx picks the register whose bit fields are shown.
        /// </summary>
        public void UpdateControls(int nTabIdx, int RegIdx = 0)
        {
            uint nNumOfFuncGrpTabs = 0;

            if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                nNumOfFuncGrpTabs = RegModel.MaxTabsMaster;
            else if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                nNumOfFuncGrpTabs = RegModel.MaxTabsSlave;

            // Do not circumnavigate the array boundary given the length of the 
            // dynamically created array. (dynamically created by the parser)

            if (nTabIdx < nNumOfFuncGrpTabs)
            {
                int nFirstRegIdx = CtrlModelBridge[nTabIdx].nTabRegIndex[0];

                int nitems = CtrlModelBridge[nTabIdx].nTabRegIndex.Count;

                Control.ControlCollection ctrlCollection = TabPagesCtrls.sTabPanels[1].Controls;
     
                // Each row is five parallel controls at the same index: check box, radio button,
                // name, address and value.
                for (int i = 0; i < nitems; i++)
                {
                        TabPagesCtrls.aTabRegs.schkboxName[i].Visible = true;
                        TabPagesCtrls.aTabRegs.sRbBtn[i].Visible = true;
                        TabPagesCtrls.aTabRegs.sRegName[i].Visible = true;
                        TabPagesCtrls.aTabRegs.sRegAddName[i].Visible = true;
                        TabPagesCtrls.aTabRegs.sRegValName[i].Visible = true;
                }
                for (int i = nitems; i < TabPagesCtrls.aTabRegs.schkboxName.Count; i++)
                {
                    TabPagesCtrls.aTabRegs.schkboxName[i].Visible = false;
                    TabPagesCtrls.aTabRegs.sRbBtn[i].Visible = false;
                    TabPagesCtrls.aTabRegs.sRegName[i].Visible = false;
                    TabPagesCtrls.aTabRegs.sRegAddName[i].Visible = false;
                    TabPagesCtrls.aTabRegs.sRegValName[i].Visible = false;
                }
                #region BitField Register Controls
                // Bit-field labels, the register picture, A2B_REG_WIDTH bit-field controls and the
                // description all go onto panel 1.
                ctrlCollection.AddRange(TabPagesCtrls.aTabRegBitFields.sBitFieldName.ToArray());
                TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.picBoxReg);

                for (int i = 0; i < A2B_REG_WIDTH; i++)
                {
                    TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sNewBitField[i]);
                }

                TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sRegDescr);
                #endregion

                #region Update Function Group Tabs
                // A WinForms control has a single parent, so adding the shared panels to this tab
                // takes them off the tab they were on before. Clearing first removes anything else
                // the page held.
                Tabs[nTabIdx].Controls.Clear();
                Control.ControlCollection col = Tabs[nTabIdx].Controls;
                col.AddRange(TabPagesCtrls.sTabPanels);
                #endregion

                UpdateSingleRegCntrl(nTabIdx, RegIdx);

                #region Ensure All Visible Items are Displayed
                // Ensure top Controls are displayed on all Tabs
                Control ctrl;

                // Scrolls each panel to its first control so the top rows are in view after the
                // rebuild.
                ctrl = TabPagesCtrls.sTabPanels[0].Controls[0];
                TabPagesCtrls.sTabPanels[0].ScrollControlIntoView(ctrl);
                TabPagesCtrls.sTabPanels[0].ScrollControlIntoView(ctrl);

                ctrl = TabPagesCtrls.sTabPanels[1].Controls[0];
                TabPagesCtrls.sTabPanels[1].ScrollControlIntoView(ctrl);
                #endregion
            }
        }
        #region Update Tab Panels
        /// <summary>
        /// Fills the visible rows from the tab's register list in RegModel. Only registers flagged
        /// isGrpReq whose notes differ from sNote get a row. nRegWinIdx counts just those, so the
        /// rows stay packed with no gaps. txtBoxColor optionally maps a register address to a value
        /// colour.
        /// </summary>
        public void UpdatePropWindTabs(int nTabIdx, int nRegIndx=0, Dictionary<uint,Color> txtBoxColor=null)
        {
            int nRegWinIdx = 0;
            int nFuncGrpIndx = 0;
            string sNote = "Not Present in SigmaDesigner";

            uint nNumOfFuncGrpTabs = 0;

            if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                nNumOfFuncGrpTabs = RegModel.MaxTabsMaster;
            else if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                nNumOfFuncGrpTabs = RegModel.MaxTabsSlave;

            if (nTabIdx < nNumOfFuncGrpTabs)
            {
                for (int i = 0; i < RegModel.RegDB[nTabIdx].aRegisters[nFuncGrpIndx].Count(); i++)
                {
                    aA2BRegsstruct t = RegModel.RegDB[nTabIdx].aRegisters[nFuncGrpIndx][i];

                    aRegGUIComp Winrg = TabPagesCtrls.aTabRegs;

                    if (t.isGrpReq == true  && t.sRegNotes != sNote)
                    {
                        Winrg.sRbBtn[nRegWinIdx].Text = TrimRegName(t.aReg);
                        Winrg.sRegName[nRegWinIdx].Text = "";
                        Winrg.sRegAddName[nRegWinIdx].Text = "Addr " + string.Format("0x{0:X2}", t.nRegAddr);
                        // The displayed value is the node's current register value, formatted as
                        // at least two hex digits, e.g. 0x0A.
                        Winrg.sRegValName[nRegWinIdx].Text = string.Format("0x{0:X2}", lclNode.a2b_getRegval(t.nRegAddr));
                         
                        if( txtBoxColor != null)
                        {
                            // The dictionary indexer throws when the address has no colour entry;
                            // the catch turns that into the default black.
                            try
                            {
                                Winrg.sRegValName[nRegWinIdx].ForeColor = txtBoxColor[t.nRegAddr];
                            }catch
                            {
                                Winrg.sRegValName[nRegWinIdx].ForeColor = Color.Black;
                            }
                        } else
                        {
                            Winrg.sRegValName[nRegWinIdx].ForeColor = Color.Black;
                        }

                        // The row handler is detached while Checked is set from aCheckBoxSel, so
                        // restoring the saved state does not run it as if the user had clicked.
                        Winrg.schkboxName[nRegWinIdx].CheckedChanged -= zaltemex44xcpnodeproperties_win_CheckedChanged;
                        Winrg.schkboxName[nRegWinIdx].Checked = aCheckBoxSel[nTabIdx][nRegWinIdx]; 
                        Winrg.schkboxName[nRegWinIdx].CheckedChanged += zaltemex44xcpnodeproperties_win_CheckedChanged;

                        if (RegModel.RegDB[nTabIdx].aRegisters[nFuncGrpIndx][i].isReadOnly == true)
                        {
                            Winrg.sRegValName[nRegWinIdx].Enabled = false;
                        }
                        else
                        {
                            Winrg.sRegValName[nRegWinIdx].Enabled = true;
                        }
                        Winrg.sRbBtn[nRegWinIdx].Enabled = true;
                        // nRegIndx counts packed rows, not positions in the register list, so it
                        // selects the nth row shown.
                        if (nRegWinIdx == nRegIndx)
                            Winrg.sRbBtn[nRegWinIdx].Checked = true;

                        nRegWinIdx++;
                    }

                }
            }
        
        }

        /// <summary>
        /// Drops the first five characters whenever the name contains the prefix anywhere, so
        /// "ADI_A2B_X" is shown as "A2B_X".
        /// </summary>
        private string TrimRegName(string RegName)
        {
            if (RegName.Contains("ADI_A2B"))
                RegName = RegName.Substring(5);
            return RegName;
        }

        /// <summary>
        /// Maps a tab index and a row index through CtrlModelBridge to a function group and
        /// register position in RegModel.RegDB. The register list at index 0 is always used.
        /// </summary>
        private aA2BRegsstruct a2b_getCurrRegDB(int nTabIdx, int nRegIdx)
        {
            int nFuncGrpIdx = CtrlModelBridge[nTabIdx].nTabFuncGrpIndex;
            int nFuncGrpRegCntrl = CtrlModelBridge[nTabIdx].nTabRegIndex[nRegIdx];
            int nFuncRegIndx = 0;
            return RegModel.RegDB[nFuncGrpIdx].aRegisters[nFuncRegIndx][nFuncGrpRegCntrl];
        }
        /// <summary>
        /// When checked, every writable register in every tab is set to a mask of all its public,
        /// non-reserved bit fields. When unchecked, every address in aA2BAddrRegValMap is reset.
        /// Either way the current tab is then redrawn.
        /// </summary>
        public void ChkBxLoadMaxValueForAllReg(object sender, EventArgs e)
        {
     
            uint nRegAddr = 0;
            uint nRegVal;
            int nValue = 0;
            if (((CheckBox)sender).Checked == true)
            {
                for (int nTabIdx = 0; nTabIdx < CtrlModelBridge.Count(); nTabIdx++)
                {
                    for (int nRegindx = 0; nRegindx < CtrlModelBridge[nTabIdx].nTabRegIndex.Count; nRegindx++)
                    {
                        aA2BRegsstruct a = a2b_getCurrRegDB(nTabIdx, nRegindx);
                        if (a.isReadOnly == false)
                        {
                            // The mask restarts at 0 for each register, so a register with no
                            // qualifying fields is written as 0.
                            nValue = 0;
                            nRegAddr = a.nRegAddr;
                            for(int RegFieldNum = 0; RegFieldNum< a.aBitFields.Count; RegFieldNum++)
                            {
                                if(a.aBitFields[RegFieldNum].isPublic == true)
                                {

                                    string BitfieldName = a.aBitFields[RegFieldNum].aBitField;
                                    int tmpnBitnum = a.aBitFields[RegFieldNum].nBitnum;
                                    int tmpBitnum = a.aBitFields[RegFieldNum].nWidth;

                                    int BitOffset_StartIdx = tmpnBitnum;
                                    // The field covers bits nBitnum through nBitnum+nWidth-1. For
                                    // example, nBitnum 2 and nWidth 3 set bits 2, 3 and 4, giving
                                    // 0x1C.
                                    int BitOffset_EndIdx = tmpnBitnum+tmpBitnum;

                                    // Fields with any of these reserved names add no bits to the
                                    // mask.
                                    if (BitfieldName != "RESERVED_DFLT_0")
                                        if (BitfieldName != "RESERVED_DFLT_1")
                                            if (BitfieldName != "RESERVED_0")
                                                if (BitfieldName != "RESERVED_DFLT_0_]")
                                                    if (BitfieldName != "RESERVED_DFLT_0_UPI")
                                                        if (BitfieldName != "RESERVED_DFLT_1_UPI")
                                                            if (BitfieldName != "RESERVED")
                                                                if (BitfieldName != "RESERVED_0_UPI")
                                                                    if (BitfieldName != "RESERVED_1_UPI")
                                                                        if (BitfieldName != "RESERVED_1_]")
                                                                            if (BitfieldName != "RESERVED_1")
                                                                                for (int BitIdx = BitOffset_StartIdx; BitIdx < BitOffset_EndIdx; BitIdx++)
                                                                                    nValue |= 1 << BitIdx;
                                }

                            }
                            // Keeps only the low eight bits, so any bit at position 8 or above is
                            // dropped before the value is written.
                            nRegVal = (uint)(0xFF & nValue);
                            lclNode.a2b_setRegval(nRegAddr, nRegVal);
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < lclNode.aA2BAddrRegValMap.Count; i++)
                {
                    uint nRegAdrInCluster = lclNode.aA2BAddrRegValMap.ElementAt(i).Key;
                    lclNode.a2b_ResetDbValues(nRegAdrInCluster);
                }
            }

            // Only the current tab is refreshed; other tabs show the new values when
            // UpdatePropWindTabs next runs for them.
            UpdatePropWindTabs(nCurrSelTab);

        }
        #endregion
    } 
    #endregion
}
