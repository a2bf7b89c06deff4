/*
 * Handles the context-menu and toolbar commands of the capture sequence editor: adding write, read
 * and delay commands, cut, copy, paste, delete, moving commands up and down, changing a command's
 * mode, and new, open, save, resync and export. Each edit changes two parallel structures in step:
 * the tree model _model shown by SequencePane, and the command list of the ROMGenerate.ROMInfo
 * held in the Tag of the checked item in _Modes. Insert positions come from the node under
 * _ptMenuPosition. Cut and copy hand nodes to paste through the _ClipBoard property, which also
 * drives the paste button. Edits set IsModified, which PromptForSave checks before new and open
 * discard the sequence.
 */
namespace Communications
{
    using A2B.Capture;
    using Aga.Controls.Tree;
    using Analog.BaseLib.IC;
    using Analog.Logging;
    using Infragistics.Shared;
    using Infragistics.Win.UltraWinExplorerBar;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    public partial class SequenceWnd : UserControl
    {
        /// <summary>
        /// Inserts a blank WRITE command above the top-level command under the menu point. It
        /// appends the command instead when the point hits no row or the position is out of range.
        /// Every field of the capture text starts empty except the mode, the default widths and the
        /// address prefixes, so the user fills them in afterwards. Any exception is swallowed
        /// without a message.
        /// </summary>
        private void addwrite_Close(object o, EventArgs e)
        {
            try
            {
                // A node below level 1 stands in for its parent, so the new command lands before
                // that parent rather than inside it. For example, right-clicking a child of the
                // command at index 3 gives index 3: the new command becomes index 3 and the old
                // one moves to 4. A click on empty space leaves index at -1.
                TreeNodeAdv byPoint = this.SequencePane.GetNodeAt(_ptMenuPosition);
                int index = -1;
                if ((byPoint != null) && (byPoint.Level > 1))
                {
                    index = byPoint.Parent.Index;
                }
                else if (byPoint != null)
                {
                    index = byPoint.Index;
                }
                A2B.Capture.A2BCaptureText text = new A2B.Capture.A2BCaptureText
                {
                    mode = "WRITE",
                    type = A2B.Capture.A2BCaptureText.CaptureType.Write,
                    time = "",
                    paramName = "",
                    i2cAddress = this._bHexAddressDisplay ? "0x" : ""
                };
                // With a two-digit address width and decimal display the address gets the &H
                // prefix. Otherwise it gets 0x in hex display and nothing in decimal display.
                if (this.nDefaultAddressWidth == 2)
                {
                    text.paramAddress = this._bHexAddressDisplay ? "0x" : "&H";
                }
                else
                {
                    text.paramAddress = this._bHexAddressDisplay ? "0x" : "";
                }
                text.spiCmd = "";
                text.spiCmdWidth = this.nDefaultCmdWidth.ToString();
                text.paramAddressWidth = this.nDefaultAddressWidth.ToString();
                text.cellName = "";
                text.paramValue = "";
                text.paramData = "";
                text.paramDataWidth = "";
                text.addrIncrement = "";
                text.numBytes = "";
                text.paramValue = "";
                text.commInterface = "";
                CaptureTreeNode child = new CaptureTreeNode(text.mode, text.paramName, text.paramAddress, text.i2cAddress, text.paramAddressWidth, text.paramData, text.paramDataWidth, text.numBytes, text.addrIncrement, text.commInterface, text.spiCmd, text.spiCmdWidth);
                // The range check turns a -1 or out-of-range position into an append. In that case
                // index is reset to -1 so the value passed on below matches where the node
                // actually went.
                if ((index >= 0) && (index < this._model.Nodes.Count))
                {
                    this._model.Nodes.Insert(index, child);
                }
                else
                {
                    index = -1;
                    this._model.Nodes.Add(child);
                }
                // addModeCommand receives the same position used for the tree, or -1 after an
                // append. IsModified then marks the sequence as needing a save.
                this.addModeCommand(child, index);
                this.IsModified = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same steps as addwrite_Close, producing a blank READ command with type Read. The
        /// position, address prefix and append rules are identical.
        /// </summary>
        private void addRead_Close(object o, EventArgs e)
        {
            try
            {
                TreeNodeAdv byPoint = this.SequencePane.GetNodeAt(_ptMenuPosition);
                int index = -1;
                if ((byPoint != null) && (byPoint.Level > 1))
                {
                    index = byPoint.Parent.Index;
                }
                else if (byPoint != null)
                {
                    index = byPoint.Index;
                }
                A2B.Capture.A2BCaptureText text = new A2B.Capture.A2BCaptureText
                {
                    mode = "READ",
                    type = A2B.Capture.A2BCaptureText.CaptureType.Read,
                    time = "",
                    paramName = "",
                    i2cAddress = this._bHexAddressDisplay ? "0x" : ""
                };
                if (this.nDefaultAddressWidth == 2)
                {
                    text.paramAddress = this._bHexAddressDisplay ? "0x" : "&H";
                }
                else
                {
                    text.paramAddress = this._bHexAddressDisplay ? "0x" : "";
                }
                text.paramAddressWidth = this.nDefaultAddressWidth.ToString();
                text.spiCmd = "";
                text.spiCmdWidth = this.nDefaultCmdWidth.ToString();
                text.cellName = "";
                text.paramValue = "";
                text.paramData = "";
                text.paramDataWidth = "";
                text.addrIncrement = "";
                text.numBytes = "";
                text.paramValue = "";
                text.commInterface = "";
                CaptureTreeNode child = new CaptureTreeNode(text.mode, text.paramName, text.paramAddress, text.i2cAddress, text.paramAddressWidth, text.paramData, text.paramDataWidth, text.numBytes, text.addrIncrement, text.commInterface, text.spiCmd, text.spiCmdWidth);
                if ((index >= 0) && (index < this._model.Nodes.Count))
                {
                    this._model.Nodes.Insert(index, child);
                }
                else
                {
                    index = -1;
                    this._model.Nodes.Add(child);
                }
                this.addModeCommand(child, index);
                this.IsModified = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds a DELAY command the same way, but the parameter name holds the placeholder "[time
        /// in us]" for the user to replace. The address width is left empty, and the address prefix
        /// follows only the hex display flag, not the default width.
        /// </summary>
        private void addDelay_Close(object o, EventArgs e)
        {
            try
            {
                TreeNodeAdv byPoint = this.SequencePane.GetNodeAt(_ptMenuPosition);
                int index = -1;
                if ((byPoint != null) && (byPoint.Level > 1))
                {
                    index = byPoint.Parent.Index;
                }
                else if (byPoint != null)
                {
                    index = byPoint.Index;
                }
                A2B.Capture.A2BCaptureText text = new A2B.Capture.A2BCaptureText
                {
                    mode = "DELAY",
                    type = A2B.Capture.A2BCaptureText.CaptureType.Delay,
                    time = "",
                    paramName = "[time in us]",
                    i2cAddress = this._bHexAddressDisplay ? "0x" : ""
                };
                if (this._bHexAddressDisplay)
                {
                    text.paramAddress = "0x";
                }
                else
                {
                    text.paramAddress = "";
                }
                text.paramAddressWidth = "";
                text.spiCmd = "";
                text.spiCmdWidth = this.nDefaultCmdWidth.ToString();
                text.cellName = "";
                text.paramValue = "";
                text.paramData = "";
                text.addrIncrement = "";
                text.paramDataWidth = "";
                text.numBytes = "";
                text.paramValue = "";
                text.commInterface = "";
                CaptureTreeNode child = new CaptureTreeNode(text.mode, text.paramName, text.paramAddress, text.i2cAddress, text.paramAddressWidth, text.paramData, text.paramDataWidth, text.numBytes, text.addrIncrement, text.commInterface, text.spiCmd, text.spiCmdWidth);
                if ((index >= 0) && (index < this._model.Nodes.Count))
                {
                    this._model.Nodes.Insert(index, child);
                }
                else
                {
                    index = -1;
                    this._model.Nodes.Add(child);
                }
                this.addModeCommand(child, index);
                this.IsModified = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Removes every selected command from the tree and from the checked mode's command list,
        /// then keeps the removed TreeNodeAdv objects themselves as the clipboard. Paste clones
        /// their tags, so one cut can be pasted many times.
        /// </summary>
        private void CutData_Close(object o, EventArgs e)
        {
            if (this.SequencePane.SelectedNodes.Count > 0)
            {
                try
                {
                    this.SequencePane.BeginUpdate();
                    this.IsModified = true;
                    // The selection is copied into an array before any node is removed, so the
                    // loop walks a fixed list rather than SelectedNodes itself.
                    TreeNodeAdv[] selection = new TreeNodeAdv[this.SequencePane.SelectedNodes.Count];
                    this.SequencePane.SelectedNodes.CopyTo(selection, 0);
                    TreeNodeAdv nextNode = null;
                    foreach (TreeNodeAdv adv2 in selection)
                    {
                        CaptureTreeNode tag = adv2.Tag as CaptureTreeNode;
                        // A selected node without a CaptureTreeNode tag ends the cut at once.
                        // Nodes already removed stay removed and the clipboard is not replaced,
                        // while finally still ends the update.
                        if (tag == null)
                        {
                            return;
                        }
                        // The next sibling is read before removal. After the loop, the one taken
                        // from the last processed node gets the selection, so focus moves to the
                        // command that followed.
                        nextNode = adv2.NextNode;
                        this._model.Nodes.Remove(tag);
                        // The CommandInfo stored in the node's own Tag is removed from the checked
                        // mode's ROMInfo, keeping that list matching the tree.
                        ROMGenerate.ROMInfo info = ((SubObjectBase) this._Modes.CheckedItem).Tag as ROMGenerate.ROMInfo;
                        if (info != null)
                        {
                            info.Commands.Remove(tag.Tag as ROMGenerate.ROMInfo.CommandInfo);
                        }
                    }
                    if (nextNode != null)
                    {
                        nextNode.IsSelected = true;
                    }
                    this._ClipBoard = selection;
                    // Download, launch and export stay enabled only while the tree still holds at
                    // least one command.
                    this.downloadButton.Enabled = this._model.Nodes.Count > 0;
                    this.LaunchButton.Enabled = this._model.Nodes.Count > 0;
                    this.exportToolStripButton.Enabled = this._model.Nodes.Count > 0;
                }
                catch (Exception)
                {
                    // On any failure the clipboard is cleared, which also disables the paste
                    // button through the _ClipBoard setter.
                    this._ClipBoard = null;
                }
                finally
                {
                    this.SequencePane.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Does the same removal as CutData_Close, including selecting the following command and
        /// updating the buttons. It leaves the clipboard untouched and swallows any exception.
        /// </summary>
        private void delete()
        {
            if (this.SequencePane.SelectedNodes.Count > 0)
            {
                try
                {
                    this.SequencePane.BeginUpdate();
                    this.IsModified = true;
                    TreeNodeAdv[] selection = new TreeNodeAdv[this.SequencePane.SelectedNodes.Count];
                    this.SequencePane.SelectedNodes.CopyTo(selection, 0);
                    TreeNodeAdv nextNode = null;
                    foreach (TreeNodeAdv adv2 in selection)
                    {
                        CaptureTreeNode tag = adv2.Tag as CaptureTreeNode;
                        if (tag == null)
                        {
                            return;
                        }
                        nextNode = adv2.NextNode;
                        this._model.Nodes.Remove(tag);
                        ROMGenerate.ROMInfo info = ((SubObjectBase) this._Modes.CheckedItem).Tag as ROMGenerate.ROMInfo;
                        if (info != null)
                        {
                            info.Commands.Remove(tag.Tag as ROMGenerate.ROMInfo.CommandInfo);
                        }
                    }
                    if (nextNode != null)
                    {
                        nextNode.IsSelected = true;
                    }
                    this.downloadButton.Enabled = this._model.Nodes.Count > 0;
                    this.LaunchButton.Enabled = this._model.Nodes.Count > 0;
                    this.exportToolStripButton.Enabled = this._model.Nodes.Count > 0;
                }
                catch (Exception)
                {
                }
                finally
                {
                    this.SequencePane.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Fills the clipboard with new TreeNodeAdv wrappers around clones of each selected
        /// command, so later edits to the originals do not reach the copies. Nothing is removed, so
        /// IsModified is left alone.
        /// </summary>
        private void copyData_Close(object o, EventArgs e)
        {
            if (this.SequencePane.SelectedNodes.Count > 0)
            {
                try
                {
                    this.SequencePane.BeginUpdate();
                    TreeNodeAdv[] array = new TreeNodeAdv[this.SequencePane.SelectedNodes.Count];
                    this.SequencePane.SelectedNodes.CopyTo(array, 0);
                    // The loop reads SelectedNodes by index and overwrites each slot of the array
                    // copied above. A node without a CaptureTreeNode tag returns early and leaves
                    // the previous clipboard in place.
                    for (int i = 0; i < this.SequencePane.SelectedNodes.Count; i++)
                    {
                        CaptureTreeNode tag = this.SequencePane.SelectedNodes[i].Tag as CaptureTreeNode;
                        if (tag == null)
                        {
                            return;
                        }
                        CaptureTreeNode child = tag.Clone() as CaptureTreeNode;
                        array[i] = new TreeNodeAdv(child);
                    }
                    this._ClipBoard = array;
                }
                catch (Exception)
                {
                    this._ClipBoard = null;
                }
                finally
                {
                    this.SequencePane.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Inserts clones of every clipboard entry before the top-level command under the menu
        /// point, or at the end, using the same position rule as the add handlers. Cloning on each
        /// paste keeps the clipboard reusable and keeps every pasted command a separate object.
        /// </summary>
        private void PasteData_Close(object o, EventArgs e)
        {
            if (this._ClipBoard != null)
            {
                try
                {
                    this.SequencePane.BeginUpdate();
                    this.IsModified = true;
                    // _ptMenuPosition is the point where the context menu opened. A node below
                    // level 1 again gives way to its parent's index.
                    TreeNodeAdv byPoint = this.SequencePane.GetNodeAt(_ptMenuPosition);
                    int index = -1;
                    if ((byPoint != null) && (byPoint.Level > 1))
                    {
                        index = byPoint.Parent.Index;
                    }
                    else if (byPoint != null)
                    {
                        index = byPoint.Index;
                    }
                    // With three clipboard entries and a start index of 2, the entries go to
                    // positions 2, 3 and 4 in their clipboard order.
                    for (int i = 0; i < this._ClipBoard.Length; i++)
                    {
                        CaptureTreeNode tag = this._ClipBoard[i].Tag as CaptureTreeNode;
                        if (tag == null)
                        {
                            return;
                        }
                        CaptureTreeNode child = tag.Clone() as CaptureTreeNode;
                        // The index is advanced after each inserted item, so the pasted commands
                        // keep their order. Once one item is appended, the index becomes -1 and
                        // every later item is appended too.
                        if ((index >= 0) && (index < this._model.Nodes.Count))
                        {
                            this._model.Nodes.Insert(index, child);
                        }
                        else
                        {
                            index = -1;
                            this._model.Nodes.Add(child);
                        }
                        this.addModeCommand(child, index);
                        if (index >= 0)
                        {
                            index++;
                        }
                    }
                }
                catch (Exception)
                {
                    // A failure mid-paste keeps the commands already inserted and clears the
                    // clipboard, which disables paste.
                    this._ClipBoard = null;
                }
                finally
                {
                    this.SequencePane.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Moves each selected top-level command one place up in both the tree and the checked
        /// mode's command list, then reselects the moved commands. Child nodes, whose parent is a
        /// CaptureTreeNode, are skipped. There is no catch, so an exception reaches the caller
        /// after finally ends the update.
        /// </summary>
        private void moveup_handler(object o, EventArgs e)
        {
            if (this.SequencePane.SelectedNodes.Count > 0)
            {
                List<CaptureTreeNode> list = new List<CaptureTreeNode>();
                try
                {
                    this.SequencePane.BeginUpdate();
                    this.IsModified = true;
                    ArrayList selectedNodes = new ArrayList(this.SequencePane.SelectedNodes);
                    // The selection is ordered with NodeComparer before moving. movedown_handler
                    // passes true instead of false, so each direction walks the nodes in its own
                    // order.
                    selectedNodes.Sort(new NodeComparer(false));
                    foreach (TreeNodeAdv adv in selectedNodes)
                    {
                        CaptureTreeNode tag = adv.Tag as CaptureTreeNode;
                        if ((tag != null) && !(tag.Parent is CaptureTreeNode))
                        {
                            list.Add(tag);
                            // Remove, then insert at the old index minus one, moves the node up
                            // one place. With A, B, C and B at 1, removing gives A, C and
                            // inserting at 0 gives B, A, C. A command already at index 0 gets -1
                            // and stays put, but is still reselected.
                            int index = tag.Index;
                            index--;
                            if ((index >= 0) && (index < this._model.Nodes.Count))
                            {
                                this._model.Nodes.Remove(tag);
                                this._model.Nodes.Insert(index, tag);
                                ROMGenerate.ROMInfo info = ((SubObjectBase) this._Modes.CheckedItem).Tag as ROMGenerate.ROMInfo;
                                if (info != null)
                                {
                                    // The same remove and insert is applied to the ROMInfo command
                                    // list at the same index. This keeps the two lists aligned
                                    // only while that list is in the tree's order.
                                    info.Commands.Remove(tag.Tag as ROMGenerate.ROMInfo.CommandInfo);
                                    info.Commands.Insert(index, tag.Tag as ROMGenerate.ROMInfo.CommandInfo);
                                }
                            }
                        }
                    }
                    // Moved commands are found again among all view nodes by their CaptureTreeNode
                    // and reselected, so repeated clicks keep moving the same block.
                    foreach (TreeNodeAdv adv2 in this.SequencePane.AllNodes)
                    {
                        if (list.Contains(adv2.Tag as CaptureTreeNode))
                        {
                            adv2.IsSelected = true;
                        }
                    }
                }
                finally
                {
                    this.SequencePane.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Mirror of moveup_handler that moves each selected top-level command one place down. It
        /// skips child nodes, mirrors the ROMInfo list and reselects the moved commands in the same
        /// way.
        /// </summary>
        private void movedown_handler(object o, EventArgs e)
        {
            if (this.SequencePane.SelectedNodes.Count > 0)
            {
                List<CaptureTreeNode> list = new List<CaptureTreeNode>();
                try
                {
                    this.SequencePane.BeginUpdate();
                    this.IsModified = true;
                    ArrayList selectedNodes = new ArrayList(this.SequencePane.SelectedNodes);
                    selectedNodes.Sort(new NodeComparer(true));
                    foreach (TreeNodeAdv adv in selectedNodes)
                    {
                        CaptureTreeNode tag = adv.Tag as CaptureTreeNode;
                        if ((tag != null) && !(tag.Parent is CaptureTreeNode))
                        {
                            list.Add(tag);
                            // Removing first shrinks the list, so inserting at the old index plus
                            // one places the node after its former next sibling. With A, B, C and
                            // B at 1, removing gives A, C and inserting at 2 gives A, C, B. The
                            // last command gets an index equal to Count and stays put.
                            int index = tag.Index;
                            index++;
                            if ((index >= 0) && (index < this._model.Nodes.Count))
                            {
                                this._model.Nodes.Remove(tag);
                                this._model.Nodes.Insert(index, tag);
                                ROMGenerate.ROMInfo info = ((SubObjectBase) this._Modes.CheckedItem).Tag as ROMGenerate.ROMInfo;
                                if (info != null)
                                {
                                    info.Commands.Remove(tag.Tag as ROMGenerate.ROMInfo.CommandInfo);
                                    info.Commands.Insert(index, tag.Tag as ROMGenerate.ROMInfo.CommandInfo);
                                }
                            }
                        }
                    }
                    foreach (TreeNodeAdv adv2 in this.SequencePane.AllNodes)
                    {
                        if (list.Contains(adv2.Tag as CaptureTreeNode))
                        {
                            adv2.IsSelected = true;
                        }
                    }
                }
                finally
                {
                    this.SequencePane.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Starts an empty sequence once PromptForSave allows it: the file name is forgotten, the
        /// window title reset, the tree cleared and a single DEFAULT mode added. IsModified is
        /// cleared last, after those steps have run.
        /// </summary>
        private void new_Close(object o, EventArgs e)
        {
            if (this.PromptForSave())
            {
                this._filename = null;
                this.ParentForm.Text = "Capture Cell Sequencer";
                this.clear();
                this.addMode("DEFAULT", null);
                this.IsModified = false;
            }
        }

        /// <summary>
        /// Opening goes through DoOpen with no file name, and only when PromptForSave was not
        /// cancelled.
        /// </summary>
        private void open_Close(object o, EventArgs e)
        {
            if (this.PromptForSave())
            {
                this.DoOpen(null);
            }
        }

        /// <summary>
        /// Saves through DoSave with no file name; no prompt is shown here.
        /// </summary>
        private void save_Close(object o, EventArgs e)
        {
            this.DoSave(null);
        }

        /// <summary>
        /// After the user confirms, walks every mode's command list. For each command with a
        /// non-empty parameter name, it builds a Package from the stored address and a length of
        /// ByteLenght minus AddressWidth, sets the parameter name, and stores the package's address
        /// back into the command. For example, ByteLenght 6 with AddressWidth 2 gives the Package a
        /// length of 4. Finally, the check-state handler runs again for the item checked at the
        /// start, so it sees the updated lists.
        /// </summary>
        private void resyncButton_Click(object sender, EventArgs e)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("This will resynchronize all captures with");
            builder.AppendLine("the latest IC configuration.  Any changes");
            builder.AppendLine("you have made will be lost.  The files");
            builder.AppendLine("will be saved after they have been");
            builder.AppendLine("synchronized.");
            if (SigmaMessageBox.Show(this, builder.ToString(), "Resynchronize Captures", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                UltraExplorerBarItem checkedItem = this._Modes.CheckedItem;
                foreach (UltraExplorerBarItem item in this._Modes.Items)
                {
                    ROMGenerate.ROMInfo tag = item.Tag as ROMGenerate.ROMInfo;
                    if (tag != null)
                    {
                        foreach (ROMGenerate.ROMInfo.CommandInfo current in tag.Commands)
                        {
                            if ((current.ParamName != null) && (current.ParamName.Length != 0))
                            {
                                Package package = new Package(this, null, current.Address, current.ByteLenght - current.AddressWidth) {
                                    parameterName = current.ParamName
                                };
                                current.Address = package.address;
                            }
                        }
                    }
                }
                this.ModePane_ItemCheckStateChanged(this, new ItemEventArgs(checkedItem));
            }
        }

        /// <summary>
        /// Asks for a file name and writes all modes' command lists through one ROMGenerate, as XML
        /// for .xml or .txt and as CSV for .csv. A successful write clears IsModified, keeps the
        /// generator in xmlROMimage, and makes the chosen file the current one shown in the title.
        /// Any exception is swallowed.
        /// </summary>
        private void export_Close(object o, EventArgs e)
        {
            FileStream stream = null;
            StreamWriter writer = null;
            bool bSaved = false;
            try
            {
                // The default name joins the pieces of the IC name left after splitting on spaces,
                // punctuation, brackets, slashes and line breaks; for example "Chip X (rev.1)"
                // becomes "ChipXrev1". If nothing is left, the name falls back to A2BCaptureFile.
                string[] strArray = this._window_comms.comm_info.IC_Name.Split(new char[] { ' ', ',', '.', ':', '(', ')', '[', ']', '/', '\\', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                string baseName = "";
                for (int i = 0; i < strArray.Length; i++)
                {
                    baseName = baseName + strArray[i];
                }
                if (baseName == "")
                {
                    baseName = "A2BCaptureFile";
                }
                SaveFileDialog dialog = new SaveFileDialog
                {
                    AddExtension = true,
                    FileName = "Select File Name to Save " + baseName + ".xml"
                };
                dialog.Filter = "XML file (*.xml)|*.xml|Delimited .csv file (*.csv)|*.csv";
                // Cancel or an empty name leaves without writing; the finally block still runs.
                if ((dialog.ShowDialog() != DialogResult.OK) || (dialog.FileName == ""))
                {
                    return;
                }
                FileInfo info = new FileInfo(dialog.FileName);
                // FileInfo.Extension includes the leading dot and is upper-cased, so the checks
                // below compare against .XML, .TXT and .CSV regardless of how the user typed it.
                string upper = info.Extension.ToUpper();
                if ((dialog.FileName != null) && (dialog.FileName.Length > 0))
                {
                    ArrayList list = new ArrayList();
                    foreach (UltraExplorerBarItem item in this._Modes.Items)
                    {
                        if (item.Tag is ROMGenerate.ROMInfo)
                        {
                            list.Add(item.Tag as ROMGenerate.ROMInfo);
                        }
                    }
                    ROMGenerate generate = new ROMGenerate(list);
                    // Only these extensions are accepted. Any other extension shows a message,
                    // nothing is written, and the current file name and title stay unchanged.
                    if ((upper == ".XML") || (upper == ".TXT"))
                    {
                        this.IsModified = !generate.WriteXmlFile(dialog.FileName);
                        xmlROMimage = generate;
                        bSaved = !this.IsModified;
                    }
                    else if (upper == ".CSV")
                    {
                        this.IsModified = !generate.WriteCsvFile(dialog.FileName);
                        xmlROMimage = generate;
                        bSaved = !this.IsModified;
                    }
                    else
                    {
                        SigmaMessageBox.Show("Bad filename extension", "A2B", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        bSaved = false;
                    }
                }
                if (bSaved)
                {
                    this._filename = dialog.FileName;
                    this.ParentForm.Text = info.Name;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// Sets the mode text of every selected command to the text of the clicked MenuItem and
        /// updates the command name on its CommandInfo to match. For example, WRITE becomes
        /// WRITE_REG, READ becomes READ_REG, DELAY becomes SLEEP and READ_TO_CAPTURE becomes
        /// EXPECT_REG_RESPONSE.
        /// </summary>
        private void changeDataMode_Close(object o, EventArgs e)
        {
            if (this.SequencePane.SelectedNodes.Count > 0)
            {
                try
                {
                    string text = (o as MenuItem).Text;
                    this.SequencePane.BeginUpdate();
                    this.IsModified = true;
                    TreeNodeAdv[] selection = new TreeNodeAdv[this.SequencePane.SelectedNodes.Count];
                    this.SequencePane.SelectedNodes.CopyTo(selection, 0);
                    foreach (TreeNodeAdv adv in selection)
                    {
                        CaptureTreeNode tag = adv.Tag as CaptureTreeNode;
                        if (tag != null)
                        {
                            tag.ModeText = text;
                            ROMGenerate.ROMInfo.CommandInfo info = tag.Tag as ROMGenerate.ROMInfo.CommandInfo;
                            // The switch reads ModeText back from the node after setting it, not
                            // the menu text itself. A mode not listed leaves Command unchanged.
                            string modeText = tag.ModeText;
                            switch (modeText)
                            {
                                case "READ_TO_CAPTURE":
                                    info.Command = "EXPECT_REG_RESPONSE";
                                    break;

                                case "DELAY":
                                    info.Command = "SLEEP";
                                    break;

                                case "WRITE_MULTI":
                                    info.Command = "WRITE_MULTI";
                                    break;

                                case "READ_MULTI":
                                    info.Command = "READ_MULTI";
                                    break;

                                case "WRITE":
                                    info.Command = "WRITE_REG";
                                    break;

                                case "SEQ_START":
                                    info.Command = "SEQ_START";
                                    break;

                                case "SEQUENCE_SYNC":
                                    info.Command = "SEQ_SYNC";
                                    break;

                                case "READ":
                                    info.Command = "READ_REG";
                                    break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    this.SequencePane.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Returns false only when the user cancels. An unmodified sequence, one whose modes hold
        /// no commands, a No answer and a Yes answer all return true. After Yes the save runs
        /// through DoSave(null), and true is returned whatever that save does.
        /// </summary>
        public bool PromptForSave()
        {
            if (this.IsModified)
            {
                bool bHasCommands = false;
                foreach (UltraExplorerBarItem item in this._Modes.Items)
                {
                    ROMGenerate.ROMInfo tag = item.Tag as ROMGenerate.ROMInfo;
                    if ((tag != null) && (tag.Commands.Count > 0))
                    {
                        bHasCommands = true;
                        break;
                    }
                }
                if (!bHasCommands)
                {
                    return true;
                }
                DialogResult result = SigmaMessageBox.Show("Sequence contains commands. Would you like to save before continuing?", "Capture Cell Sequencer", MessageBoxButtons.YesNoCancel);
                if (result == DialogResult.Cancel)
                {
                    return false;
                }
                if (result == DialogResult.Yes)
                {
                    this.DoSave(null);
                }
            }
            return true;
        }

        /// <summary>
        /// Wraps the theClipBoard field so every assignment also updates the paste button. Paste is
        /// enabled only for a non-null, non-empty array, so clearing the clipboard after a failure
        /// also disables paste.
        /// </summary>
        private TreeNodeAdv[] _ClipBoard
        {
            get
            {
                return this.theClipBoard;
            }
            set
            {
                this.theClipBoard = value;
                this.pasteToolStripButton.Enabled = (this.theClipBoard != null) && (this.theClipBoard.Length != 0);
            }
        }
    }
}
