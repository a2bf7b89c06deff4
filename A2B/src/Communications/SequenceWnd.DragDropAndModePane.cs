/*
 * Handles the sequence tree and the mode pane of the sequence window: dropping capture nodes into
 * the tree, switching and editing modes, and downloading a mode's commands to a peripheral window.
 * Each item in _Modes carries a ROMGenerate.ROMInfo in its Tag, and _model holds the tree nodes
 * shown for the checked mode. Each of those nodes has a Tag that is a CommandInfo from that
 * ROMInfo. Drops change both the tree and the checked mode's Commands list, and checking a mode
 * clears the tree and rebuilds it from that mode's commands through AddText. The mode handlers
 * that test _bLoading do nothing while it is set, and every download ends by handing one ROMInfo
 * to aPeriProgWindow.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Infragistics.Shared;
using Infragistics.Win.UltraWinExplorerBar;
using A2B.Capture;


namespace Communications
{
    public partial class SequenceWnd : UserControl
    {
        #region TreePane Window

        /// <summary>
        /// Inserts or moves each dropped node at the root level of the tree and keeps the checked
        /// mode's command list in the same order. A drag inside the tree is either cloned or moved.
        /// A node from elsewhere is cloned and its address and data text are rewritten to this
        /// pane's hex and binary display settings. e.X and e.Y are screen coordinates of the drop
        /// point.
        /// </summary>
        public void SequencePane_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            TreeNodeAdv[] nodes;

            // With no data object the sender itself must be the node array, so the handler can be
            // called directly. Any other payload leaves nodes null and the drop is ignored.
            if (e.Data == null)
                nodes = sender as TreeNodeAdv[];
            else
                nodes = e.Data.GetData(typeof(TreeNodeAdv[])) as TreeNodeAdv[];

            if (nodes != null)
            {
                try
                {
                    // Redraw is suspended for the whole batch, and the finally block resumes it
                    // even when a conversion below throws.
                    SequencePane.BeginUpdate();

                    // Holds the last node inserted or moved, so the tree can scroll to it after
                    // the loop.
                    CaptureTreeNode theNode = null;

                    foreach (var nNode in nodes)
                    {
                        CaptureTreeNode node = nNode.Tag as CaptureTreeNode;

                        // A node without a CaptureTreeNode tag ends the whole drop, not only this
                        // item. Nodes placed earlier stay, and the IsModified and EnsureVisible
                        // steps after the loop are skipped.
                        if (null == node) return;

                        // Creates an unnamed mode when none exists, so that the drop has a ROMInfo
                        // to add to. If no mode ends up checked, the next test returns.
                        if (_Modes.Items.Count == 0)
                            addMode("", null);

                        // Get the Mode that is checked or currently being displayed in the TreeControl.
                        UltraExplorerBarItem selectedMode = this._Modes.CheckedItem;
                        if (null == selectedMode) return;

                        // The Tag property of the displayed Mode is actually the current 
                        // List of commands of the ROM.
                        // The TreeNode commands need to be added to that
                        // so that new ROM can created after the drop of the commands
                        ROMGenerate.ROMInfo romInfo = ((SubObjectBase)selectedMode).Tag as ROMGenerate.ROMInfo;

                        if (null == romInfo) return;

                        // Root nodes are at Level 1. Dropping on a child row uses its parent's
                        // index, so commands are only ever inserted among root nodes. For example,
                        // a drop on a data row under the third command gives index 2, and a drop
                        // on empty space keeps -1.
                        TreeNodeAdv ndeSel = this.SequencePane.GetNodeAt(this.SequencePane.PointToClient(new System.Drawing.Point(e.X, e.Y)));
                        int iDropIndex = -1;
                        if (null != ndeSel)
                        {
                            // A drop on a child row uses its parent's index, so the new command
                            // goes in before that command.
                            if (ndeSel.Level > 1)
                                iDropIndex = ndeSel.Parent.Index;
                            else
                                iDropIndex = ndeSel.Index;
                        }

                        // If the dropped command is already in the TreeControl
                        if (_model.Nodes.Contains(node))
                        {
                            // copy button pressed, then clone the node and add the new node as a root
                            if (e.Effect == DragDropEffects.Copy)
                            {
                                // Copy adds a clone. Its command is added to the mode after this
                                // block, because the clone is never the same object as node.
                                theNode = node.Clone() as CaptureTreeNode;
                                // inlist
                                if (iDropIndex >= 0 && iDropIndex < _model.Nodes.Count)
                                {
                                    _model.Nodes.Insert(iDropIndex, theNode);
                                }
                                else
                                {
                                    // Sets the index back to -1 when it is out of range, so that
                                    // addModeCommand appends in the same way the tree did. For
                                    // example, with 5 roots both 5 and -1 append.
                                    iDropIndex = -1;
                                    _model.Nodes.Add(theNode);
                                }

                            }
                            else // dragged
                            {
                                // The node is removed before the index is applied, so the index
                                // counts positions in the shortened list. With roots A B C D E,
                                // dragging B onto D removes B and inserts at 3, giving A C D B E.
                                // Dragging D onto B inserts at 1, giving A D B C E.
                                _model.Nodes.Remove(node);
                                if (iDropIndex >= 0 && iDropIndex < _model.Nodes.Count)
                                {
                                    _model.Nodes.Insert(iDropIndex, node);
                                }
                                else
                                {
                                    iDropIndex = -1;
                                    _model.Nodes.Add(node);
                                }
                                theNode = node;

                                // The command list gets the same remove-then-insert as the tree,
                                // with -1 meaning append, so the tree and the ROM keep the same
                                // order.
                                romInfo.Commands.Remove(node.Tag as ROMGenerate.ROMInfo.CommandInfo);

                                if (-1 != iDropIndex)
                                    romInfo.Commands.Insert(iDropIndex, node.Tag as ROMGenerate.ROMInfo.CommandInfo);
                                else
                                    romInfo.Commands.Add(node.Tag as ROMGenerate.ROMInfo.CommandInfo);
                            }
                        }
                        else // dropped node not in TreeControl
                        {
                            // This node was dragged in including whole mode or from the modes window
                            if (node.ModeText == "")
                            {
                                // We do nothing with put down mode today
                                continue;
                            }

                            // Only the clone is edited, so the source tree keeps its own text. All
                            // conversions below follow the current display flags of this pane.
                            theNode = node.Clone() as CaptureTreeNode;

                            // Check whether this node is marked as decimal but the setting is for hex
                            // Display
                            if (theNode.ParamAddress.Contains("0x") && !_bHexAddressDisplay)
                            {
                                // Every "0x" in the text is removed before it is read as base 16.
                                int iAddrValue = Convert.ToInt32(theNode.ParamAddress.Replace("0x", ""), 16);
                                theNode.ParamAddress = Convert.ToString(iAddrValue);
                            }
                            else if (theNode.ModeText != ("Delay") && _bHexAddressDisplay && !theNode.ParamAddress.Contains("0x"))
                            {
                                // this is decimal format convert it to hex
                                int rdAddr = Convert.ToInt32(theNode.ParamAddress);
                                // The width is in bytes, and the mask keeps only that many bytes.
                                // For example, width 1 with 300 masks to 0x2C. Width 4 uses no
                                // mask.
                                int rdWidth =  Convert.ToInt32(theNode.AddressWidthText);
                                if (1 == rdWidth)
                                    theNode.ParamAddress = string.Format("0x{0:X2}", rdAddr & 0xFF);
                                else if (2 == rdWidth)
                                    theNode.ParamAddress = string.Format("0x{0:X4}", rdAddr & 0xFFFF);
                                else if (3 == rdWidth)
                                    theNode.ParamAddress = string.Format("0x{0:X6}", rdAddr & 0xFFFFFF);
                                else if (4 == rdWidth)
                                    theNode.ParamAddress = string.Format("0x{0:X8}", rdAddr);
                                else
                                {
                                    theNode.ParamAddress = string.Format("0x{0:X4}", rdAddr & 0xFFFF);
                                }
                            }

                            // I2CAddress Write: Display decimal address if hex was not specified in dialog text
                            if (theNode.I2CAddress.Contains("0x") && !_bHexAddressDisplay)
                            {
                                int iAddrValue = Convert.ToInt32(theNode.I2CAddress.Replace("0x", ""), 16);
                                theNode.I2CAddress = Convert.ToString(iAddrValue);
                            }
                            else if (_bHexAddressDisplay && !theNode.I2CAddress.Contains("0x"))
                            {
                                // this is decimal format convert it to hex
                                int rdAddr = Convert.ToInt32(theNode.I2CAddress);
                                theNode.I2CAddress = string.Format("0x{0:X2}", rdAddr & 0xFF);
                            }


                            // Data Write: Display binary data if binary data was not specified in dialog text
                            if (theNode.DataText.Contains("0b") && !_bBinaryDataDisplay)
                            {
                                theNode.DataText = convertBinaryString(theNode.DataText, true);
                                foreach (CaptureTreeNode nodeDat in theNode.Nodes)
                                {
                                    nodeDat.DataText = convertBinaryString(nodeDat.DataText, true);
                                }
                            }
                            else if (_bBinaryDataDisplay && !theNode.DataText.Contains("0b"))
                            {
                                theNode.DataText = convertBinaryString(theNode.DataText, false);
                                foreach (CaptureTreeNode nodeDat in theNode.Nodes)
                                {
                                    nodeDat.DataText = convertBinaryString(nodeDat.DataText, false);
                                }
                            }

                            // The mode text is set from the read and write flags, and any other
                            // node keeps the text it came with.
                            if (theNode.IsRead)
                            {
                                theNode.ModeText = "Read";
                            }
                            else if (theNode.IsWrite)
                            {
                                theNode.ModeText = "Write";
                            }

                            // Insert into display Tree
                            if (iDropIndex >= 0 && iDropIndex < _model.Nodes.Count)
                            {
                                _model.Nodes.Insert(iDropIndex, theNode);
                            }
                            else
                            {
                                iDropIndex = -1;
                                _model.Nodes.Add(theNode);
                            }
                        }

                        // For a move within this tree, the ROM list was already updated above. Copy
                        // and external drops still need their command added to the mode at the same
                        // index as in the tree.
                        if (e.Effect != DragDropEffects.Move || theNode != node)
                        {
                            addModeCommand(theNode, iDropIndex);
                        }
                    }
                    // Marks unsaved changes and scrolls to the last placed node, which is found
                    // through its tag.
                    IsModified = true;
                    SequencePane.EndUpdate();
                    SequencePane.EnsureVisible(SequencePane.FindNodeByTag(theNode));
                }
                catch (Exception ex)
                {
                    // Any failure, such as a number that cannot be parsed, is shown as a message.
                    // Nodes placed before the failure stay in the tree.
                    Analog.Logging.SigmaMessageBox.Show(ex.Message);
                }
                finally
                {
                    SequencePane.EndUpdate();
                }
            }
        }

        /// <summary>
        /// DragDropEffects.All leaves the choice between Copy and Move to the drop side.
        /// SequencePane_DragDrop reads the payload back as TreeNodeAdv[].
        /// </summary>
        private void SequencePane_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (e.Item != null)
                SequencePane.DoDragDrop(e.Item, DragDropEffects.All);
        }


        #endregion TreePane Window

        /// <summary>
        /// When a mode becomes checked, the tree is cleared and rebuilt from that mode's
        /// ROMInfo.Commands with one AddText call per command. Unchecking does nothing, and nothing
        /// runs while _bLoading is set.
        /// </summary>
        private void ModePane_ItemCheckStateChanged(object sender, ItemEventArgs e)
        {
            // PRevent sideaffect when we are loading a new config or new mode
            if (_bLoading) return;

            UltraExplorerBarItem oItem = e.Item;
            if (null != oItem)
            {
                if (oItem.Checked)
                {
                    try
                    {
                        SequencePane.BeginUpdate();                        
                        
                        // First clear all the Commands 
                        _model.Nodes.Clear();                        

                        ROMGenerate.ROMInfo romInfo = ((SubObjectBase)oItem).Tag as ROMGenerate.ROMInfo;
                        
                        // Get the command from this particular mode
                        if (null != romInfo)
                        {
                            for (int i = 0; i < romInfo.Commands.Count; i++)
                            {
                                // Every text field starts as "", so any field that is not set, or
                                // whose read below throws, shows empty rather than null.
                                A2BCaptureText captureText = new A2BCaptureText();

                                captureText.mode = "";
                                captureText.time = "";
                                captureText.paramName = "";
                                captureText.paramAddress = "";
                                captureText.i2cAddress = "";
                                captureText.paramAddressWidth = "";
                                captureText.addrIncrement = "";
                                captureText.commInterface = "";
                                captureText.cellName = "";
                                captureText.paramValue = "";
                                captureText.paramDataWidth = "";
                                captureText.paramData = "";
                                captureText.numBytes = "";
                                captureText.spiCmd = "";
                                captureText.spiCmdWidth = "";

                                StringBuilder sbr = new StringBuilder();
                                StringBuilder baseValue = new StringBuilder();
                                var command = romInfo.Commands[i];

                                // Turns the command keyword into display text and a capture type.
                                // A keyword not listed keeps mode "" and the default type.
                                switch (command.Command)
                                {
                                    case "END":
                                        captureText.mode = "End";
                                        captureText.type = A2BCaptureText.CaptureType.End;
                                        break;
                                    case "ANON_WRITE":
                                        captureText.mode = "Anon Write";
                                        captureText.type = A2BCaptureText.CaptureType.Write;
                                        break;
                                    case "WRITE":
                                        captureText.mode = "Write";
                                        captureText.type = A2BCaptureText.CaptureType.Write;
                                        break;
                                    case "DELAY":
                                        captureText.mode = "Delay";
                                        captureText.type = A2BCaptureText.CaptureType.Delay;
                                        break;
                                    case "NOP":
                                        captureText.mode = "NOP";
                                        captureText.type = A2BCaptureText.CaptureType.Nop;
                                        break;
                                    case "WAIT":
                                        captureText.mode = "WAIT";
                                        captureText.type = A2BCaptureText.CaptureType.Wait;
                                        break;
                                    case "SINGLE_WRITE":
                                        captureText.mode = "SINGLE_WRITE";
                                        captureText.type = A2BCaptureText.CaptureType.SingleWrite;
                                        break;
                                    case "SAFE_LOAD":
                                        captureText.mode = "Safe Load";
                                        captureText.type = A2BCaptureText.CaptureType.SafeLoad;
                                        break;
                                    case "READ":
                                        captureText.mode = "Read";
                                        captureText.type = A2BCaptureText.CaptureType.Read;
                                        break;
                                }


                                // Try to put variable in -- order of the whole thing may not matter that much
                                // Once you declare it
                                try
                                {
                                    // Each field is read in its own try, so a property that throws
                                    // blanks only that field.
                                    captureText.cellName = command.CellName;
                                }
                                catch
                                {
                                }
                                try
                                {
                                    captureText.paramName = command.ParamName;
                                }
                                catch
                                {
                                }
                                try
                                {
                                    captureText.paramAddress = command.Address.ToString();
                                }
                                catch
                                {
                                }
                                try
                                {
                                    captureText.i2cAddress = command.I2CAddress.ToString();
                                }
                                catch
                                {
                                }
                                try
                                {
                                    // One try covers the byte formatting and all the width fields,
                                    // so a throw at any step leaves the later fields empty and sbr
                                    // possibly partial.
                                    int column = 0;

                                    // The data is split on spaces, "{", "[", "]" and ";", and
                                    // empty pieces are dropped. A token of odd length gets a
                                    // leading "0", and a token of even length gets "0x". Each is
                                    // right-aligned to 6 characters with ", " after it. A "]"
                                    // follows every sixth token and the end: "1A 5" becomes "
                                    // 0x1A,     05, ]".
                                    string[] byteArray = command.Data.Split(new String[] { " ", "{", "]", "[", ";" }, StringSplitOptions.RemoveEmptyEntries);
                                    foreach (var byteStr in byteArray)
                                    {
                                        string byteValue = byteStr;

                                        if ((byteValue.Length & 1) == 1)
                                        {
                                            byteValue = "0" + byteValue;
                                        }
                                        else
                                        {
                                            byteValue = "0x" + byteValue;
                                        }
                                        sbr.AppendFormat("{0,6}, ", byteValue);
                                        
                                        column = column + 1;
                                        if (column == 6)
                                        {
                                            sbr.Append("]");
                                            column = 0;
                                        }
                                    }
                                    sbr.Append("]");
                                    // Numbytes
                                    int myData = command.ByteLenght - command.AddressWidth;
                                    captureText.numBytes = myData.ToString();
                                    // Parameter Address Width
                                    captureText.paramAddressWidth = command.AddressWidth.ToString();
                                    // Data Width
                                    captureText.paramDataWidth = command.DataWidth.ToString();
                                    // Address Inc
                                    captureText.addrIncrement = command.AddressIncrement.ToString();
                                    // Comm Interface
                                    captureText.commInterface = command.CommInterface;
                                    // Spi Command
                                    uint hexValue = command.SpiCmd.GetCmdValue(ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY);
                                    captureText.spiCmd = hexValue.ToString();
                                    // Spi Command width
                                    hexValue = command.SpiCmd.GetCmdWidth(ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY);
                                    captureText.spiCmdWidth = hexValue.ToString();
                                }
                                catch
                                {
                                }

                                try
                                {
                                    // Read commands show no data bytes. Delay commands keep their
                                    // data but lose the address fields. End, Wait and Nop commands
                                    // lose both the data and the address fields.
                                    if (captureText.type != A2BCaptureText.CaptureType.Read)
                                    {
                                        captureText.paramData = sbr.ToString();
                                    }

                                    // Setting numbertes to blank because the the commands do not call for it.
                                    // This is send in through the data
                                    if (captureText.type == A2BCaptureText.CaptureType.Delay)
                                    {
                                        captureText.numBytes = "";
                                        captureText.paramAddress = "";
                                        captureText.paramAddressWidth = "";
                                        captureText.addrIncrement = "";
                                        captureText.commInterface = "";
                                    }
                                    else if (captureText.type == A2BCaptureText.CaptureType.End || captureText.type == A2BCaptureText.CaptureType.Wait || captureText.type == A2BCaptureText.CaptureType.Nop)
                                    {
                                        captureText.numBytes = "";
                                        captureText.paramData = "";
                                        captureText.paramAddress = "";
                                        captureText.paramAddressWidth = "";
                                        captureText.addrIncrement = "";
                                        captureText.commInterface = "";
                                    }
                                }
                                catch
                                {
                                }

                                // The new tree node is tagged with its CommandInfo, which the drop
                                // and download handlers read back later.
                                AddText(ref captureText).Tag = command;
                            }//for
                        }
                    }
                    finally
                    {
                        // only enabled download buttons if there is a non-empty ROM loaded
                        downloadButton.Enabled = (_model.Nodes.Count > 0);
                        // These buttons are on only while the tree has at least one node, and this
                        // is checked even if the rebuild threw.
                        LaunchButton.Enabled = (_model.Nodes.Count > 0);
                        exportToolStripButton.Enabled = (_model.Nodes.Count > 0);
                        
                        SequencePane.EndUpdate();
                    }
                }
            }
        }

        /// <summary>
        /// Double-click starts an in-place rename. ModePane_ItemExitedEditMode later copies the new
        /// text into the mode's ROMInfo. Errors are swallowed.
        /// </summary>
        private void ModePane_ItemDoubleClick(object sender, ItemEventArgs e)
        {
            try
            {
                UltraExplorerBarItem oItem = e.Item;

                if (null != oItem)
                {
                    oItem.Rename();
                    IsModified = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// A newly added item becomes the checked mode and the document is marked changed. This is
        /// skipped while _bLoading is set, so loading does not change which mode is checked.
        /// </summary>
        private void ModePane_ItemAdded(object sender, ItemEventArgs e)
        {
            // PRevent sideaffect when we are loading a new config or new mode
            if (_bLoading) return;

            UltraExplorerBarItem oItem = e.Item;

            if (null != oItem)
            {

                // Make the item checked that has been added.
                _Modes.CheckedItem = oItem;
                IsModified = true;
            }
        }

        /// <summary>
        /// When the removed item was checked, or no item is checked, the first remaining item is
        /// checked. With no items left, none is checked. IsModified is set even for a null item,
        /// but not while loading.
        /// </summary>
        private void ModePane_ItemRemoved(object sender, ItemEventArgs e)
        {
            if (_bLoading) return;

            UltraExplorerBarItem oItem = e.Item;
            if (null != oItem)
            {
                if (_Modes.CheckedItem == oItem || null == _Modes.CheckedItem)
                {
                    if (_Modes.Items.Count > 0)
                    {
                        // This currently make the selected item the first one in the list
                        _Modes.CheckedItem = _Modes.Items[0];
                    }
                }
            }
            IsModified = true;
        }

        /// <summary>
        /// Commits a rename by storing the item text as the ROMInfo's ModeType. CreateGUI names
        /// launch buttons from ModeType, and ModeDwnLoad_Click matches those names against item
        /// text.
        /// </summary>
        private void ModePane_ItemExitedEditMode(object sender, ItemEventArgs e)
        {
            UltraExplorerBarItem oItem = e.Item;
            if (null != oItem)
            {
                ROMGenerate.ROMInfo romInfo = ((SubObjectBase)oItem).Tag as ROMGenerate.ROMInfo;
                if (null != romInfo)
                {
                    romInfo.ModeType = oItem.Text;
                }
            }
            IsModified = true;
        }


        /// <summary>
        /// Only a copy drag creates a new mode, which gets an editable name and an empty ROMInfo
        /// named after its text. Other drags return before IsModified is set.
        /// </summary>
        private void ModePane_ItemDropped(object sender, ItemDroppedEventArgs e)
        {
            if (e.DragAction != ItemDragAction.Copy)
                return;

            // If it is a fresh mode set the association
            UltraExplorerBarItem oItem = e.Item;
            if (null != oItem)
            {
                oItem.Settings.AllowEdit = Infragistics.Win.DefaultableBoolean.True;
                // Add in the virternal a2b rom container here.
                ROMGenerate.ROMInfo romInfo = new ROMGenerate.ROMInfo();
                romInfo.ModeType = oItem.Text;
                ((SubObjectBase)oItem).Tag = romInfo;
            }
            IsModified = true;
        }

        /// <summary>
        /// The item menu's Tag is set to the clicked item. ModeRename_Click, ModeRemove_Click and
        /// ModeDwnLoad_Click read it back through MenuItem.Parent.Tag. A click on any other area
        /// cancels the menu.
        /// </summary>
        private void ModePane_ContextMenuInitializing(object sender, CancelableContextMenuInitializingEventArgs e)
        {
            // Check ClickArea of context menu. If user performs any other action
            // than right click, cancel opening context menu.
            if (e.ClickArea == Infragistics.Win.UltraWinExplorerBar.ClickArea.GroupHeader)
            {
                e.ContextMenu = this._rClickModeMenu;
            }
            else if (e.ClickArea == Infragistics.Win.UltraWinExplorerBar.ClickArea.Item)
            {
                this._rClickModeItemMenu.Tag = e.Item;
                e.ContextMenu = this._rClickModeItemMenu;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void ModeRename_Click(object o, EventArgs e)
        {
            try
            {
                // Casting the sender to MenuItem throws for any other sender, and the empty catch
                // swallows it.
                UltraExplorerBarItem oExpBarItem = ((MenuItem)o).Parent.Tag as UltraExplorerBarItem;

                // Get a ref to the explorer bar item
                if (null != oExpBarItem)
                {
                    oExpBarItem.Rename();
                }
            }
            catch { }
        }

        private void ModeAdd_Click(object o, EventArgs e)
        {
            // The name uses the count before the add, so with three modes the new one is "Mode 3".
            int num = _Modes.Items.Count;
            addMode(String.Format("Mode {0}", num), null);
        }

        private void ModeRemove_Click(object o, EventArgs e)
        {
            try
            {
                UltraExplorerBarItem oExpBarItem = ((MenuItem)o).Parent.Tag as UltraExplorerBarItem;

                // get a ref to the explorer bar item
                if (null != oExpBarItem)
                {
                    _Modes.Items.Remove(oExpBarItem);
                }
            }
            catch { }
        }

        /// <summary>
        /// Keeps one run window per peripheral window, found by the name "UI_" plus that window's
        /// Name. An open one is focused. Otherwise a new form is built with one button per mode in
        /// xmlROMimage.Filvals, and Launch stays disabled until it closes.
        /// </summary>
        private void LaunchWndw_Click(object o, EventArgs e)
        {
            if (null == xmlROMimage) return;

            bool bFound = false;
            string frmStr = "UI_" + ((Form)aPeriProgWindow).Name;

            foreach (Form form in Application.OpenForms)
            {              
                if (form.Name == frmStr)
                {
                    bFound = true;
                    form.Focus();
                    break;
                }
            }

            if (!bFound)
            {
                frm = new Form();

                // CreateGUI adds its panel to frm, so frm must be assigned before this call.
                CreateGUI(xmlROMimage.Filvals);
                frm.Text = System.IO.Path.GetFileName(_filename) + " Run Commands";
                frm.Name = frmStr;
                frm.FormClosing += new FormClosingEventHandler(frm_FormClosing);
                LaunchButton.Enabled = false;
                frm.Show();
            }
        }

        /// <summary>
        /// Re-enables Launch and clears frm, so the next launch builds a new window.
        /// </summary>
        void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            LaunchButton.Enabled = true;
            frm = null;
        }

        /// <summary>
        /// Lays out one button per mode in a grid three wide. The column runs 0, 1, 2 and then
        /// resets while the row increases, so the fourth mode goes to column 0, row 1. Each button
        /// name is ModeType plus "Btn", which ModeDwnLoad_Click strips to find the mode.
        /// </summary>
        private void CreateGUI(ArrayList theModes)
        {
            System.Windows.Forms.TableLayoutPanel tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();

            int column = 0;
            int row = 0;

            foreach (ROMGenerate.ROMInfo aMode in theModes)
            {
                System.Windows.Forms.Button button = new System.Windows.Forms.Button();
                button.Name = aMode.ModeType + "Btn";
                button.Text = aMode.ModeType;
                button.Size = new Size(83, 38);
                button.Click += new EventHandler(ModeBtn_Click);
                tableLayoutPanel1.Controls.Add(button, column, row);
                if (column == 2)
                {
                    column = -1;
                    row++;
                }
                column++;
            }

            tableLayoutPanel1.Dock = DockStyle.Fill;
            frm.Controls.Add(tableLayoutPanel1);
        }

        void ModeBtn_Click(object sender, EventArgs e)
        {
            // Passes the button on as sender, so the download handler picks the mode from the
            // button name.
            ModeDwnLoad_Click(sender, new EventArgs());
        }

        /// <summary>
        /// Picks the ROMInfo to download in steps. A button picks the mode named by it, and
        /// anything else picks the checked mode. A menu item picks the item stored in its parent's
        /// Tag. When the sender is not a button and tree nodes are selected, a new ROMInfo holding
        /// only their commands replaces the earlier choice. The wait cursor is restored in every
        /// case.
        /// </summary>
        private void ModeDwnLoad_Click(object o, EventArgs e)
        {
            bool multiDownLoad = false;
            Cursor cur = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // If selected nodes not empty,down and selected mode, else down current mode 
                if (!(o is Button))
                {
                    if (this.SequencePane.SelectedNodes.Count > 0)
                    { multiDownLoad = true; }
                }

                // Send the down load command for the mode
                ROMGenerate.ROMInfo romInfo;
                if (o is Button)
                {
                    string modename = "";
                    // For "Mode 2Btn", LastIndexOf returns 6, so modename is "Mode 2". When no
                    // item text matches, theMode stays 0 and the first mode is used.
                    int index = (o as Button).Name.LastIndexOf("Btn");
                    if (index > 0)
                    {
                        modename = (o as Button).Name.Substring(0, index);
                    }
                    int theMode = 0;
                    for (int i = 0; i < _Modes.Items.Count; i++)
                    {
                        if (_Modes.Items[i].Text == modename)
                        { theMode = i; break; }
                    }
                    romInfo = ((SubObjectBase)_Modes.Items[theMode]).Tag as ROMGenerate.ROMInfo;
                }
                else
                {
                    // With no checked mode, reading Tag throws, and the outer catch ends the
                    // handler without sending anything.
                    romInfo = ((SubObjectBase)_Modes.CheckedItem).Tag as ROMGenerate.ROMInfo;
                }

                if (o is MenuItem)
                {
                    UltraExplorerBarItem oExpBarItem = ((MenuItem)o).Parent.Tag as UltraExplorerBarItem;

                    // Get a ref to the explorer bar item
                    if (null != oExpBarItem)
                    {
                        romInfo = ((SubObjectBase)oExpBarItem).Tag as ROMGenerate.ROMInfo;
                    }
                }
                if (multiDownLoad)
                {
                    // Selected nodes are copied in selection order into an unnamed ROMInfo. Nodes
                    // whose Tag is not a CaptureTreeNode are left out.
                    romInfo = new ROMGenerate.ROMInfo();
                    romInfo.ModeType = "";
                    TreeNodeAdv[] selectedNodes = new TreeNodeAdv[this.SequencePane.SelectedNodes.Count];
                    this.SequencePane.SelectedNodes.CopyTo(selectedNodes, 0);

                    foreach (var nNode in selectedNodes)
                    {
                        CaptureTreeNode node = nNode.Tag as CaptureTreeNode;

                        if (null != node)
                        {
                            ROMGenerate.ROMInfo.CommandInfo cmd = node.Tag as ROMGenerate.ROMInfo.CommandInfo;

                            // Put command in - it will mode, data ...etc.
                            romInfo.Commands.Add(cmd);
                        }
                    }
                }

                try
                {
                    SequencePane.BeginUpdate();

                    // bConnectedWinRef decides which peripheral window type aPeriProgWindow is
                    // cast to; 2 is a node window, AD242x or AD243x. Values other than 0 to 2 send
                    // nothing.
                    if (0 == bConnectedWinRef)
                    {
                        ((A2B.adi_a2b_peripheralproperties_win)aPeriProgWindow).DownloadSequencerCommand(romInfo);
                    }
                    else if (1 == bConnectedWinRef)
                    {
                        ((A2B.adi_a2b_target_properties_win)aPeriProgWindow).DownloadSequencerCommand(romInfo);
                    }
                    else if (2 == bConnectedWinRef && aPeriProgWindow is A2B.zaltemex43xnodeproperties_win)
                    {
                        ((A2B.zaltemex43xnodeproperties_win)aPeriProgWindow).DownloadSequencerCommand(romInfo);
                    }
                    else if (2 == bConnectedWinRef)
                    {
                        ((A2B.zaltemex42xnodeproperties_win)aPeriProgWindow).DownloadSequencerCommand(romInfo);
                    }
                }
                catch
                { }
                finally
                {
                    // Errors from the peripheral window are swallowed here, and redraw is resumed.
                    SequencePane.EndUpdate();
                }
            }
            catch { return; }
            finally { Cursor.Current = cur; }
        }

        /// <summary>
        /// Stores subscribers in the delegate field cu, which OnDownloadeExecuted invokes.
        /// </summary>
        public event EventHandler DownloadExecuted
        {
            add { cu += value; }
            remove { cu -= value; }
        }

        /// <summary>
        /// Raises DownloadExecuted with empty arguments, and only when it has subscribers.
        /// </summary>
        protected virtual void OnDownloadeExecuted()
        {
            EventArgs eventArgs = new EventArgs();

            if (null != cu)
                cu(this, eventArgs);
        }

        #region Conversion Helpers

        /// <summary>
        /// Reads the text as hex milliseconds after removing spaces, then blocks the UI thread for
        /// that long: "01 F4" becomes 500 ms. Pending messages are processed once before the sleep.
        /// Zero, negative or non-hex text does nothing, and a null argument throws before the try.
        /// </summary>
        public void delay(string strHexDelay)
        {
            string Delay = strHexDelay.Replace(" ", "");
            try
            {
                int value = Convert.ToInt32(Delay, 16);
                if (value > 0)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(value); 
                }
            }
            catch  // Otherwise do nothing
            {
            }
        }

        /// <summary>
        /// Removes "0b", brackets and spaces, then regroups the digits in blocks of eight, with
        /// "0b" before the first block and a space between blocks. "0b1010 1010 [11110000]" becomes
        /// "0b10101010 11110000". Digits beyond a multiple of eight are dropped, and fewer than
        /// eight digits give "".
        /// </summary>
        public string FormatIntoEight(string value)
        {
            value = value.Replace("0b","");
            value = value.Replace("[", "");
            value = value.Replace("]", "");
            value = value.Replace(" ", "");

            // All spaces are already gone, so this split returns the whole string as its only
            // element.
            string[] splitValue = value.Split(' ');
            string myFormat = "";

            for (int i = 0; i < splitValue[0].Length / 8; i++)
            {
                if (i == 0)
                {
                    myFormat = myFormat + "0b";
                    myFormat = myFormat + value.Substring(i, 8);
                }
                else
                {
                    myFormat = myFormat + " ";
                    myFormat = myFormat + value.Substring(8 * i, 8);
                }
            }

            return myFormat;
        }

        #endregion

    }
}
