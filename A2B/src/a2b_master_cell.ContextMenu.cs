/*
 * Builds the right-click menu for a master node cell on the schematic and handles each menu
 * command. CreateContextMenu creates a new GoContextMenu on every call and, when the cell can be
 * edited, calls the Add...Menu helpers in a fixed order; their handlers open the device properties
 * or bandwidth/slot windows, import or export node configuration files, toggle include/exclude,
 * and copy or paste register sets through the clipboard. The handlers share nNode (the node's
 * data), controlarr[0] (the cell's control, disabled while a window is open and re-enabled in
 * a_FormClosed), the bLinkDone flag on AlgStack[0] and the document's Modified flag. Several menu
 * builders link or compile the schematic first when bLinkDone is false, so the commands work on
 * current connectivity.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;
using System.Security;
using Analog.BaseLib;
using Analog.BaseLib.Cell;
using Analog.BaseLib.Algorithm;
using Analog.Data;
using Analog.Logging;
using Northwoods.Go;
using ADICtrls;
using A2B.NodeProperties;

namespace A2B
{
    public partial class a2b_master_cell : BaseCell, IA2BCell
    {
        #region Rendering
        /// <summary>
        /// Shows the upstream slot count as the control's RxCh and the downstream slot count as
        /// TxCh, both as decimal strings read from the CTL register; for example, UPSLOTS = 4 shows
        /// "4" as RxCh.
        /// </summary>
        protected override void maybeUpdateImage()
        {
            ((adi_a2b_master_Base_ctrl)this.controlarr[0]).RxCh = nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS.ToString();
            ((adi_a2b_master_Base_ctrl)this.controlarr[0]).TxCh = nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS.ToString();
        }
        #endregion

        #region Update Parameter Methods

        /// <summary>
        /// Does nothing for this cell; the override accepts the event and packs no parameters.
        /// </summary>
        public override void PackData(object sender, EventArgs evt)
        {
        }

        /// <summary>
        /// Reports whether the document has no unsaved changes: false whenever the design document
        /// is Modified, true otherwise.
        /// </summary>
        protected virtual bool CheckSaveDone()
        {
            bool bFileSaveDone = true;

            if ((this.Document as IDesignDoc).Modified)
            {
                bFileSaveDone = false;
            }

            return bFileSaveDone;
        }

        /// <summary>
        /// Reads the link state from the first algorithm, so AlgStack must hold at least one entry
        /// of type a2b_mnode_basealgo.
        /// </summary>
        protected virtual bool CheckLinkDone()
        {
            bool bSchematicLinkDone = true;
            if (((a2b_mnode_basealgo)this.AlgStack[0]).bLinkDone == false)
            {
                bSchematicLinkDone = false;
            }
            return bSchematicLinkDone;
        }

        protected virtual bool CheckLinkAndSaveDone()
        {
            bool bLinkAndSaveDone = true;

            // The non-short-circuit | evaluates both conditions; for example, Modified = false and
            // bLinkDone = false still gives true, so the method returns false.
            if (((this.Document as IDesignDoc).Modified | (((a2b_mnode_basealgo)this.AlgStack[0]).bLinkDone == false)) == true)
            {
                bLinkAndSaveDone = false;
            }

            return bLinkAndSaveDone;
        }

        /// <summary>
        /// Clearing the flag makes the next CheckLinkDone return false, which makes OpenProps and
        /// the menu builders link or compile the schematic again.
        /// </summary>
        protected virtual void DisableLinkDone()
        {
            ((a2b_mnode_basealgo)this.AlgStack[0]).bLinkDone = false;
        }
        #endregion

        #region Menu Handler

        /// <summary>
        /// Closes only the first open form whose Name matches, then stops the loop.
        /// </summary>
        private void closeForms(string formName)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f.Name == formName)
                {
                    f.Close();
                    break;
                }
            }
        }

        /// <summary>
        /// Form names are the document location plus the node text, the same keys OpenProps and
        /// OpenCalculateOptions give their windows, so only this node's windows in this document
        /// are closed.
        /// </summary>
        public override void CloseChildForms()
        {
            String currentLocation = (this.Document as IDesignDoc).Location;
            String strKey = currentLocation + ((GoNode)this).Text;
            closeForms(strKey);
            strKey = currentLocation + ((GoNode)this).Text + "_calculateProperties";
            closeForms(strKey);
        }

        /// <summary>
        /// Returns true on every path. The menu is rebuilt from nothing on each right-click, so
        /// item enabled states reflect the current link, clipboard and processor state.
        /// </summary>
        protected override bool CreateContextMenu(GoInputEventArgs evt, GoView view)
        {
            cm = new GoContextMenu(view);

            if (ControlEnable == true)
            {
                // On a missing layer, a non-editable layer or a frozen document, the method
                // returns with an empty menu and skips EnableCell below.
                if (this.Layer == null || this.Layer.AllowEdit == false || (this.Document as IDesignDoc).IsFrozen)
                {
                    return true;
                }

                if (this.CheckSaveDone() == false)
                {
                    // The save prompt comes before any items are added, because the property items
                    // below depend on saved connectivity.
                    GraphUtility.SaveSchematicOnResponse("Device Connectivity has changed. Please Save File for correct Device Properties configuration", this.Document);
                }

                AddDevicePropertiesMenu(evt, view);

                AddCalculateA2BMenu(evt, view);

                AddImportMenu(evt, view);

                AddExportMenu(evt, view);

                AddIncludeExcludeMenu(evt, view);

                AddCutCopyPasteMenuItems(evt, view);

                AddCopyPastePropertiesMenu(evt, view);
            }

            // The non-short-circuit & checks both conditions; EnableCell runs whenever the
            // document is not frozen and has no password, even when ControlEnable is false.
            if (((this.Document as IDesignDoc).IsFrozen == false) & ((this.Document as IDesignDoc).password == null))
            {
                EnableCell();
            }

            return true;
        }



        /// <summary>
        /// Disables the cell control, makes sure the schematic is linked (compiling if needed),
        /// recalculates bandwidth when a graph exists and opens a non-modal properties window that
        /// receives nNode by reference. For example, node text "Master0" with version "1.0" gives
        /// the title "Master0_properties for rev.1.0".
        /// </summary>
        public virtual void OpenProps(Object sender, EventArgs e)
        {
            String currentLocation = (this.Document as IDesignDoc).Location;
            string sName = currentLocation + ((GoNode)this).Text;
            string sTitle = ((GoNode)this).Text + @"_properties";
            string sTitleWithRev = sTitle + " " + @"for rev." + nNode.sVersionNum;
            ((adi_a2b_master_Base_ctrl)this.controlarr[0]).Enabled = false;
            // The as casts give null if the algorithm's Dsp is not an AD2410.
            AD2410 Dsp = (this.AlgStack[0] as BaseAlgorithm).Dsp as AD2410;
            if (WindowAlreadyOpen == false)
            {
                bool tmp_linkDone = true;
                if (this.CheckLinkDone() == false)
                {
                    // The compile result decides whether the window opens at all.
                    tmp_linkDone = utility.SchematicInfo.CompileCurrentSchematic();
                }
                if (tmp_linkDone == true)
                {
                    ((adi_a2b_master_Base_ctrl)this.controlarr[0]).Enabled = false; 
                    if (ADI_A2B_SharedObjects.A2BGraph != null)
                    {
                        CalcBandwidth();
                    }
                    // The node name is refreshed from the cell text before the window reads nNode.
                    nNode.NodeName = ((GoNode)this).Text;
                    adi_a2b_nodeproperties_win p_win = new adi_a2b_nodeproperties_win(ref nNode, Dsp);
                    p_win.Name = sName;
                    p_win.FormClosed += new System.Windows.Forms.FormClosedEventHandler(a_FormClosed);
                    p_win.RegisterView_Event += new System.EventHandler(this.nregisterValChanged);
                    if (nNode.sVersionNum == "")
                    {
                        p_win.Text = sTitle;
                    }
                    else
                    {
                        p_win.Text = sTitleWithRev;
                    }
                    p_win.Show();
                }
                else
                {
                    // No window was opened, so no FormClosed event will re-enable the control; it
                    // is re-enabled here.
                    SigmaMessageBox.Show("Please load the A2B schematic and build the properties",
                                            "ADI AD2410 Node",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ((adi_a2b_master_Base_ctrl)this.controlarr[0]).Enabled = true;
                }
            }
            else
            {
                // The existing window is found by the same location-plus-text name given to it
                // above.
                Application.OpenForms[sName].Focus();
            }
        }

        /// <summary>
        /// Handles FormClosed for both the properties and the calculate windows, restoring the
        /// control and clearing WindowAlreadyOpen.
        /// </summary>
        protected virtual void a_FormClosed(object sender, EventArgs e)
        {
            ((adi_a2b_master_Base_ctrl)this.controlarr[0]).Enabled = true;
            WindowAlreadyOpen = false;
        }


        /// <summary>
        /// Opens at most one bandwidth/slot calculator per node and document, reusing an open one
        /// by name. The control is disabled before the search, so when an existing window is only
        /// focused, the control stays disabled until that window closes.
        /// </summary>
        public void OpenCalculateOptions(Object sender, EventArgs e)
        {
            String pattern = "";
            bool bFormOpened = false;
            AD2410 Dsp = (this.AlgStack[0] as BaseAlgorithm).Dsp as AD2410;
            String currentLocation = (this.Document as IDesignDoc).Location;
            string sName = currentLocation + ((GoNode)this).Text + @"_calculateProperties";
            pattern = @" - calculate bandwidth and slot positions";
            ((adi_a2b_master_Base_ctrl)this.controlarr[0]).Enabled = false;
            FormCollection f = Application.OpenForms;
            // Walks backwards so closing a form, which can remove it from OpenForms, does not
            // shift forms not yet visited; index 0 is never examined because the loop stops at i >
            // 0.
            for (int i = (f.Count - 1); i > 0; i--)
            {
                // A window is closed only when its title contains the calculator pattern, the
                // title does not contain this document's location and its name is not this node's
                // key.
                if (f[i].Text.Contains(pattern) && (!f[i].Text.Contains(currentLocation)) && (f[i].Name != sName))
                {
                    f[i].Close();
                }
            }

            foreach (Form fs in f)
            {
                if (fs.Name == sName)
                {
                    bFormOpened = true;
                    fs.Focus();
                    break;
                }
            }
            if (bFormOpened == false)
            {

                adi_a2b_calculate_properties p_win = new adi_a2b_calculate_properties(nNode, Dsp);
                p_win.Name = sName;
                p_win.FormClosed += new System.Windows.Forms.FormClosedEventHandler(a_FormClosed);
                // The title is only the pattern, which is the text the closing loop above searches
                // for.
                p_win.Text = pattern;
                p_win.Show();
            }
        }

        protected void AddCalculateA2BMenu(GoInputEventArgs evt, GoView view)
        {
            // The item is enabled only when the node has a valid processor ID; it links the
            // schematic, rather than compiling it, when the link flag is clear.
            MenuItem calculateItem = new MenuItem("Configure Network Bandwidth/Slots", new System.EventHandler(this.OpenCalculateOptions));

            if (this.CheckLinkDone() == false)
            {
                utility.SchematicInfo.LinkCurrentSchematic();
            }

            if (this.nNode.nProcessorID != RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
            {
                calculateItem.Enabled = true;
            }
            else
            {
                calculateItem.Enabled = false;
            }
            this.cm.MenuItems.Add(calculateItem);
        }

        /// <summary>
        /// Event-handler wrapper that recalculates bandwidth when raised.
        /// </summary>
        protected virtual void ndlvlStreamView_CalcBandwidth(object sender, EventArgs e)
        {
            CalcBandwidth();
        }

        /// <summary>
        /// Assigns rather than ORs, so Modified takes whatever value the shared flag holds; the
        /// flag is then reset so each register change is reported once.
        /// </summary>
        protected virtual void nregisterValChanged(object sender, EventArgs e)
        {
            (this.Document as IDesignDoc).Modified = GraphUtility.IsRegValueChanged;
            GraphUtility.IsRegValueChanged = false;
        }



        /// <summary>
        /// Imports a .ncf file picked by the user. A file whose XML signature verifies is imported
        /// at once; otherwise the warning is shown and the file is imported only on Yes. Both paths
        /// then clear the link flag, refresh the I2S pin check boxes, prompt to save and relink.
        /// Any exception ends in an error message.
        /// </summary>
        public virtual void OpenImportProps(Object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog myDialog = new OpenFileDialog();
                myDialog.AddExtension = true;
                myDialog.Title = "Open";
                myDialog.Filter = "Configuration Files (.ncf)|*.ncf|All Files (*.*)|*.*";

                if (myDialog.ShowDialog() == DialogResult.OK)
                {
                    //Check if digital signature is present in the config file.
                    if (utility.XmlSign.VerifyXml(myDialog.FileName) == true)
                    {
                        ImportMasterNodeConfigFile(myDialog.FileName);
                        ((a2b_mnode_basealgo)this.AlgStack[0]).bLinkDone = false;
                        UpdateI2SPinCheckBoxStatus(this);
                        GraphUtility.SaveSchematicOnResponse("File Loaded! Please Link the Schematic and Save", this.Document);
                        utility.SchematicInfo.LinkCurrentSchematic();
                    }
                    else // show the warning message and let the user know about this and ask him does he really want to import the file?
                    {

                        DialogResult dr = SigmaMessageBox.Show(utility.XmlSign.WarningMsg, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if(dr == DialogResult.Yes)
                        {
                            ImportMasterNodeConfigFile(myDialog.FileName);
                            ((a2b_mnode_basealgo)this.AlgStack[0]).bLinkDone = false;
                            UpdateI2SPinCheckBoxStatus(this);
                            GraphUtility.SaveSchematicOnResponse("File Loaded! Please Link the Schematic and Save", this.Document);
                            utility.SchematicInfo.LinkCurrentSchematic();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                SigmaMessageBox.Show("Failed to Import New Parameters -> " + exception.Message);
            }
        }

        /// <summary>
        /// Refuses to export while the processor ID is INVALID. Otherwise a modal export window
        /// edits MasterExportProperties by reference and, on OK, writes each of three outputs
        /// (.ncf, its C form and the stream C form) only when its path box is non-empty, all using
        /// the same version text.
        /// </summary>
        public void OpenExportProps(Object sender, EventArgs e)
        {
            try
            {
                if (this.nNode.nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
                {
                    SigmaMessageBox.Show("Please select correct Master Node Part Number before exporting configuration",
                                        "ADI AD2410 Node",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    NodeExportWin win = new NodeExportWin(RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, this.nNode.sVersionNum, ref MasterExportProperties);

                    DialogResult result = win.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        if ((win.textBoxExpNcf.Text != null) && (win.textBoxExpNcf.Text.Length > 0))
                        {
                            ExportMasterNodeConfigFile(win.textBoxExpNcf.Text, win.textBoxVersion.Text);
                        }

                        if ((win.textBoxExpNcfC.Text != null) && (win.textBoxExpNcfC.Text.Length > 0))
                        {
                            ExportMasterNodeConfigFileC(this.nNode, win.textBoxExpNcfC.Text, win.textBoxVersion.Text);
                        }

                        if ((win.textBoxExpNsfC.Text != null) && (win.textBoxExpNsfC.Text.Length > 0))
                        {
                            win.ExportStreamNodeConfigFileC(this.nNode, win.textBoxExpNsfC.Text, win.textBoxVersion.Text);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                SigmaMessageBox.Show("Unknown exception encountered while exporting configurations -> " + exception.Message);
            }
        }

        /// <summary>
        /// Adds the Device Properties item first in the menu.
        /// </summary>
        protected void AddDevicePropertiesMenu(GoInputEventArgs evt, GoView view)
        {
            MenuItem slContextService = new MenuItem("Device Properties ...", new System.EventHandler(this.OpenProps));
            this.cm.MenuItems.Add(slContextService);
        }

        /// <summary>
        /// Appends a separator, Delete, another separator, then Cut, Copy and Paste; Cut is gated
        /// by CanDelete because cutting removes the cell.
        /// </summary>
        protected override void AddCutCopyPasteMenuItems(GoInputEventArgs evt, GoView view)
        {
            this.cm.MenuItems.Add(new MenuItem("-"));
            MenuItem Dr_item = new MenuItem(AnalogLanguage.Resources.Delete, new System.EventHandler(this.Delete_Command));
            if (this.CanDelete() == false)
            {
                Dr_item.Enabled = false;
            }
            this.cm.MenuItems.Add(Dr_item);

            this.cm.MenuItems.Add(new MenuItem("-"));
            MenuItem Cut_item = new MenuItem(AnalogLanguage.Resources.Cut, new System.EventHandler(this.Cut_Command));
            if (this.CanDelete() == false)
            {
                Cut_item.Enabled = false;
            }
            MenuItem Cp_item = new MenuItem(AnalogLanguage.Resources.Copy, new System.EventHandler(this.Copy_Command));
            if (this.CanCopy() == false)
            {
                Cp_item.Enabled = false;
            }
            MenuItem Ps_item = new MenuItem(AnalogLanguage.Resources.Paste, new System.EventHandler(this.Paste_Command));
            if (view.CanEditPaste() == false)
            {
                Ps_item.Enabled = false;
            }
            else
            {
                // Turns the click from view coordinates into scrolled coordinates by adding the
                // scroll offsets: a click at (100, 50) with horizontal scroll 200 gives (300, 50)
                // as the paste offset.
                Point pt = new Point(evt.ViewPoint.X + view.HorizontalScrollBar.Value, evt.ViewPoint.Y + view.VerticalScrollBar.Value);
                IDesignView dview = view as IDesignView;
                if (dview != null)
                {
                    dview.SetPasteOffset(pt);
                }
            }
            this.cm.MenuItems.Add(Cut_item);
            this.cm.MenuItems.Add(Cp_item);
            this.cm.MenuItems.Add(Ps_item);
        }

        /// <summary>
        /// Paste is enabled only when the clipboard holds "ADI_A2B_NODE" data that reads back as an
        /// ADI_A2B_NODE of the same eType as this node. Enabled is changed after the items are
        /// added, which still applies because the menu holds the same item objects.
        /// </summary>
        protected void AddCopyPastePropertiesMenu(GoInputEventArgs evt, GoView view)
        {
            MenuItem copyProperty_item = new MenuItem("Copy Device Properties", new System.EventHandler(this.CopyDeviceProperties));
            MenuItem pasteProperty_item = new MenuItem("Paste Device Properties", new System.EventHandler(this.PasteDeviceProperties));

            this.cm.MenuItems.Add(copyProperty_item);
            this.cm.MenuItems.Add(pasteProperty_item);

            if (Clipboard.ContainsData("ADI_A2B_NODE") == false)
            {
                pasteProperty_item.Enabled = false;
            }
            else
            {
                ADI_A2B_NODE data = Clipboard.GetData("ADI_A2B_NODE") as ADI_A2B_NODE;
                if (data == null)
                {
                    pasteProperty_item.Enabled = false;
                }
                else
                {
                    if (data.eType != this.nNode.eType)
                    {
                        pasteProperty_item.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Stores nNode on the clipboard under the "ADI_A2B_NODE" format that the paste item
        /// checks; any exception is swallowed silently.
        /// </summary>
        public void CopyDeviceProperties(Object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetData("ADI_A2B_NODE", nNode);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies twelve register groups from the clipboard node into this node when the eTypes
        /// match, asking first when the part numbers differ. Node ID, part number and name stay
        /// unchanged. Exceptions are swallowed silently.
        /// </summary>
        public virtual void PasteDeviceProperties(Object sender, EventArgs e)
        {
            try
            {
                if (Clipboard.ContainsData("ADI_A2B_NODE") == true)
                {
                    ADI_A2B_NODE data = Clipboard.GetData("ADI_A2B_NODE") as ADI_A2B_NODE;

                    if (data.ePartNum != this.nNode.ePartNum)
                    {
                        // The enum name prefix is stripped so the dialog shows only the part
                        // suffix.
                        string clipboardPart = data.ePartNum.ToString().Replace("ADI_AD241x_PART_NUM_", "");
                        string pastePart = this.nNode.ePartNum.ToString().Replace("ADI_AD241x_PART_NUM_", "");

                        if (SigmaMessageBox.Show("The part number don't match. The clipboard data part number (" + clipboardPart + ") doesn't match the paste destination node's part number(" + pastePart + "). \rAre you sure you want to paste the data?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
                    }

                    if (data.eType == this.nNode.eType)
                    {
                        this.nNode.oProperties.nCTLRegister = data.oProperties.nCTLRegister;
                        this.nNode.oProperties.nSTATRegister = data.oProperties.nSTATRegister;
                        this.nNode.oProperties.nINTRegister = data.oProperties.nINTRegister;
                        this.nNode.oProperties.nPRBSRegister = data.oProperties.nPRBSRegister;
                        this.nNode.oProperties.nGPIODRegister = data.oProperties.nGPIODRegister;
                        this.nNode.oProperties.nMailBoxRegister = data.oProperties.nMailBoxRegister;
                        this.nNode.oProperties.nTUNINGRegister = data.oProperties.nTUNINGRegister;
                        this.nNode.oProperties.nSHADOWRegister = data.oProperties.nSHADOWRegister;
                        this.nNode.oProperties.nI2CI2SRegister = data.oProperties.nI2CI2SRegister;
                        this.nNode.oProperties.nPINIORegister = data.oProperties.nPINIORegister;
                        this.nNode.oProperties.nCHIPTSTRegister = data.oProperties.nCHIPTSTRegister;
                        this.nNode.oProperties.nEFUSERegister = data.oProperties.nEFUSERegister;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Compiles the schematic, when it is not linked, before offering import.
        /// </summary>
        protected void AddImportMenu(GoInputEventArgs evt, GoView view)
        {
            MenuItem importItem = new MenuItem("Import Node configuration (.ncf) ...", new System.EventHandler(this.OpenImportProps));

            if (this.CheckLinkDone() == false)
            {
                utility.SchematicInfo.CompileCurrentSchematic();
            }

            this.cm.MenuItems.Add(importItem);
        }

        protected void AddExportMenu(GoInputEventArgs evt, GoView view)
        {
            MenuItem exportItem = new MenuItem("Export Node configuration ... ", new System.EventHandler(this.OpenExportProps));

            // Export also compiles when the document has unsaved changes, not only when the link
            // flag is clear.
            if (this.CheckLinkAndSaveDone() == false)
            {
                utility.SchematicInfo.CompileCurrentSchematic();
            }

            this.cm.MenuItems.Add(exportItem);
        }
        
        public void OpenExcludeProps(Object sender, EventArgs e)
        {
            nNode.bDisabled = true;
        }

        public void OpenIncludeProps(Object sender, EventArgs e)
        {
            nNode.bDisabled = false;
        }

        protected void AddIncludeExcludeMenu(GoInputEventArgs evt, GoView view)
        {
            // The item appears only when the high byte of nID is non-zero: 0x0003 & 0xff00 = 0
            // shows nothing, while the master ID 0xffff set in AutoCalcPropertyInit gives 0xff00
            // and shows it. The label reflects the current bDisabled state.
            if ((nNode.nID & 0xff00) != 0)
            {
                MenuItem item;
                
                if (nNode.bDisabled == true)
                {
                    item = new MenuItem("Include Device", new System.EventHandler(this.OpenIncludeProps));
                }
                else
                {
                    item = new MenuItem("Exclude Device", new System.EventHandler(this.OpenExcludeProps));
                }

                this.cm.MenuItems.Add(item);
            }
        }

        #endregion

        /// <summary>
        /// Returns true on every path. When pasting, the new cell gets a deep copy of nNode, shares
        /// the same a2bInterface reference, has its control selection set from the part number and
        /// its I2S check boxes refreshed. Otherwise it returns early when this cell has no
        /// algorithms.
        /// </summary>
        protected override bool copyCellAttributes(BaseCell cellNew, bool bPasting)
        {
            a2b_master_cell newCell = (a2b_master_cell)cellNew;

            if (bPasting == true)
            {
                newCell.nNode = utility.DeepCopier.Duplicate<ADI_A2B_NODE>(nNode);
                newCell.a2bInterface = a2bInterface;
                ((adi_a2b_master_Base_ctrl)cellNew.controlarr[0]).UpdateSelectedIndexfromPartNum(nNode.ePartNum);
                UpdateI2SPinCheckBoxStatus(newCell);
            }
            else
            {
                if (this.AlgStack.Count == 0)
                {
                    return true;
                }
                 
                newCell.nNode.nProcessorID = nNode.nProcessorID;

                newCell.a2bInterface = a2bInterface; 
                // The deep copy replaces the node object on which the processor ID was just set.
                newCell.nNode = utility.DeepCopier.Duplicate<ADI_A2B_NODE>(nNode);
            }

            return true;
        }        

        /// <summary>
        /// Resets the master node before auto-calculation: ID 0xffff, all four slot counts 0,
        /// processor ID INVALID and connection count 0. INVALID disables the calculate menu item
        /// and blocks export until a part is selected again.
        /// </summary>
        public virtual void AutoCalcPropertyInit()
        {
            // init masters node Id
            this.nNode.nID = 0xffff;
            this.nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS = 0;
            this.nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = 0;
            this.nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = 0;
            this.nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = 0;
            ( this.nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG) &= 0xcc;
            // Sets bit 0 of SWCTL and leaves the other bits unchanged.
            this.nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL |= 0x01; 
            this.nNode.nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID;
            this.nNode.nConnectedToCount = 0;            
        }
    }
}
