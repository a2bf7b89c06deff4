using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Analog.Logging;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using l2vD8Fitdl8qSVEp19;



namespace Communications
{
    public partial class SequenceWnd : System.Windows.Forms.UserControl
    {
        #region TOOL STRIP

        #region Edit DataText
        private void onDataTextChange(object sender, EventArgs e)
        {
            IsModified = true;

            try
            {
                NodeTextBox t = sender as NodeTextBox;
                if (t != null && t.Parent.CurrentNode != null)
                {
                    CaptureTreeNode command = t.Parent.CurrentNode.Tag as CaptureTreeNode;
                    if (command == null) return;

                    CaptureTreeNode cmd = command;
                    bool bMulti = false;
                    if (command.Parent is CaptureTreeNode)
                    {
                        cmd = (CaptureTreeNode)command.Parent;
                        bMulti = true;
                    }
                    else if (cmd.Nodes.Count > 1) bMulti = true;

                    ROMGenerate.ROMInfo.CommandInfo ci = cmd.Tag as ROMGenerate.ROMInfo.CommandInfo;
                    if (ci == null) return;

                    string sdata = command.DataText;
                    // Binary mode is taken from the whole cell: a single "b" anywhere makes every
                    // token parse in base 2.
                    bool bbinary = sdata.Contains("b");

                    string[] tmp = new string[0];
                    tmp = sdata.Replace("\r", " ").Replace("\n", " ").Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);


                    //parse only properly formatted hex or binary input
                    String sChange = "";


                    for (int i = 0; i < tmp.Length; i++)
                    {
                        // The suffixes are stripped before matching, so "1Fh" and "101b" reach the
                        // pattern as bare digits. A token that fails the match is skipped, but it
                        // still counts toward the index check below. So when the first token is
                        // invalid, the output starts with a comma.
                        Match mtch = Regex.Match(tmp[i].Replace("b", "").Replace("h", ""), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(7186));
                        if (mtch.Length == 0)
                        {
                            continue;
                        }
                        else
                        {
                            if (i > 0) sChange += ",";
                            int iVal = 0;
                            // Convert.ToInt32 throws on a value outside the Int32 range or on
                            // digits that are invalid for the base. The outer empty catch then
                            // abandons the edit after IsModified is already set.
                            if (bbinary) iVal = Convert.ToInt32(mtch.Value, 2);
                            else iVal = Convert.ToInt32(mtch.Value, 16);

                            int DataWidth = ci.DataWidth;
                            // The value is masked to the command's DataWidth in bytes before
                            // formatting. For example, with width 2 the input 12345 becomes
                            // 0x2345. Any width outside 1..4 is treated as one byte.
                            if (DataWidth == 1) sChange += String.Format(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2702), (byte)(iVal & 0xFF));
                            else if (DataWidth == 2) sChange += String.Format(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2722), (UInt16)(iVal & 0xFFFF));
                            else if (DataWidth == 3) sChange += String.Format(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2742), (UInt32)(iVal & 0xFFFFFF));
                            else if (DataWidth == 4) sChange += String.Format(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2762), iVal);
                            else sChange += String.Format(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2702), (byte)(iVal & 0xFF));
                        }
                    }

                    // A child row that is not the last one keeps a trailing comma, so joining the
                    // rows later still gives one separator between rows.
                    if (bMulti && command.Index < cmd.Nodes.Count - 1) sChange += ",";

                    //update control's display text
                    if (_bBinaryDataDisplay) sChange = convertBinaryString(sChange, false);
                    // Setting DataText here can raise the change event again. The text written
                    // back is already normalized, so a second pass yields the same string.
                    command.DataText = sChange;

                    //////////////////////////////
                    // control line of data -
                    /////////////////////

                    //pull all data text
                    command = cmd;
                    string sLine = "";

                    if (_bBinaryDataDisplay)
                    {
                        sLine = convertBinaryString(command.DataText, true);
                        foreach (CaptureTreeNode child in command.Nodes)
                        {
                            // A comma is added only when the text built so far does not already
                            // end in one. This prevents an empty entry between rows whose text
                            // already ended with a separator.
                            if (!sLine.TrimEnd().EndsWith(",")) sLine += ",";
                            sLine += convertBinaryString(child.DataText, true);
                        }
                    }
                    else
                    {
                        // The trailing space is harmless, because all spaces are removed before
                        // the split below.
                        sLine = command.DataText + " ";
                        foreach (CaptureTreeNode child in command.Nodes)
                        {
                            if (!sLine.TrimEnd().EndsWith(",")) sLine += ",";
                            sLine += child.DataText;
                        }
                    }

                    //standardize return data - will parse 1...MAX bytes
                    sLine = sLine.TrimEnd(',');
                    sLine = sLine.Replace("\r", "");
                    sLine = sLine.Replace("\n", "");
                    sLine = sLine.Replace(" ", "");

                    tmp = sLine.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    //set data line as hex, this will work for either display mode (will know how to interpret again)
                    int bytesCount = 0;
                    sChange = "";

                    // Every merged entry is parsed as hex here, even in binary display mode: the
                    // binary text was already converted back through convertBinaryString(...,
                    // true) when the line was assembled above.
                    for (int i = 0; i < tmp.Length; i++)
                    {
                        Match mtch = Regex.Match(tmp[i].Replace("h", ""), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(7186));
                        if (mtch.Length == 0)
                        {
                            continue;
                        }

                        if (i > 0) sChange += ",";
                        int iVal = 0;

                        iVal = Convert.ToInt32(mtch.Value, 16);
                        try
                        {
                            int DataWidth = ci.DataWidth;
                            if (DataWidth == 1) sChange += String.Format(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2702), (byte)(iVal & 0xFF)); ///s8
                            else if (DataWidth == 2) sChange += String.Format(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2722), (UInt16)(iVal & 0xFFFF));//s16
                            else if (DataWidth == 3) sChange += String.Format(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2742), (UInt32)(iVal & 0xFFFFFF));//s24
                            else if (DataWidth == 4) sChange += String.Format(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2762), iVal);//s32
                            else sChange += String.Format(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2702), (byte)(iVal & 0xFF));
                        }
                        catch (Exception Ex)
                        {
                            // A formatting error shows a message, but the entry is still counted
                            // in bytesCount. The count therefore follows the number of valid
                            // tokens, not the number of successful formats.
                            SigmaMessageBox.Show(Ex.Message);
                        }

                        // bytesCount counts entries, not bytes. With DataWidth 2 and three
                        // entries, ByteText shows 3.
                        bytesCount += 1;
                    }

                    sChange = sChange.Replace("h", "");
                    // Data holds the formatted values joined together with no separators. Only the
                    // "h" suffix and the commas are removed, so any "0x" prefix produced by the
                    // format remains.
                    ci.Data = sChange.Replace(",", "");

                    //update count of I2C bytes
                    command.ByteText = bytesCount.ToString();

                    // ByteLenght includes the address bytes. The byte column shows only the data
                    // count, and onByteTextChange subtracts AddressWidth when it resets.
                    ci.ByteLenght = bytesCount + ci.AddressWidth;
                }
            }
            catch { }
        }

        // this function manages updating the number of bytes, after editing. (or reseting to default)
        private void onByteTextChange(object sender, EventArgs e)
        {
            try
            {
                NodeTextBox t = sender as NodeTextBox;
                if (t != null && t.Parent.CurrentNode != null)
                {
                    CaptureTreeNode command = t.Parent.CurrentNode.Tag as CaptureTreeNode;
                    if (command == null) return;

                    CaptureTreeNode cmd = command;
                    if (command.Parent is CaptureTreeNode) cmd = (CaptureTreeNode)command.Parent;

                    ROMGenerate.ROMInfo.CommandInfo ci = cmd.Tag as ROMGenerate.ROMInfo.CommandInfo;
                    if (ci == null) return;

                    string sLen = command.ByteText;
                    // Hex is assumed if the text has an "h" suffix or a "0x" prefix. Otherwise the
                    // count is parsed as decimal.
                    bool bHex = sLen.Contains("h") || (Regex.Matches(sLen, @"(0x)").Count > 0);
                    // Non-ASCII characters are removed first, so stray pasted symbols do not break
                    // the match.
                    sLen = Regex.Replace(sLen, @"[^\u0000-\u007F]", "");
                    sLen = sLen.Replace("h", "");
                    sLen = sLen.Replace("\r", "");
                    sLen = sLen.Replace("\n", "");
                    sLen = sLen.Replace(" ", "");

                    Match mtch = Regex.Match(sLen, mEqmoE9UxRmX9ogcto.qZdWvqGMnV(7186));

                    //reset to default byte count
                    if (mtch.Length == 0)
                    {
                        // Text that cannot be parsed restores the stored count instead of leaving
                        // the invalid text in place. This also raises the change event again, and
                        // the reset value then parses as decimal.
                        command.ByteText = (ci.ByteLenght - ci.AddressWidth).ToString();
                        return;
                    }

                    IsModified = true;

                    int iLen = ci.ByteLenght;
                    if (bHex) iLen = Convert.ToInt32(mtch.Value, 16);
                    else iLen = Convert.ToInt32(mtch.Value);
                    command.ByteText = iLen.ToString();
                    // The count typed by the user excludes the address bytes, so AddressWidth is
                    // added back when it is stored.
                    ci.ByteLenght = iLen + ci.AddressWidth;

                    //add or delete data text as necessary
                    string sDataText = "";
                    if (_bBinaryDataDisplay)
                    {
                        sDataText = convertBinaryString(command.DataText, true);
                        foreach (CaptureTreeNode child in command.Nodes)
                        {
                            if (!sDataText.TrimEnd().EndsWith(",")) sDataText += ",";
                            sDataText += convertBinaryString(child.DataText, true);
                        }
                    }
                    else
                    {
                        sDataText = command.DataText;
                        foreach (CaptureTreeNode child in command.Nodes)
                        {
                            if (!sDataText.TrimEnd().EndsWith(",")) sDataText += ",";
                            sDataText += child.DataText;
                        }
                    }
                    sDataText = sDataText.TrimEnd(',');

                    // sDef stays empty for a DataWidth outside 1..4, so padded entries then add
                    // only a comma.
                    String sDef = "";
                    try
                    {
                        int DataWidth = ci.DataWidth;
                        if (DataWidth == 1) sDef = "0x00";///s8
                        else if (DataWidth == 2) sDef = "0x0000";//s16
                        else if (DataWidth == 3) sDef = "0x000000";//s24
                        else if (DataWidth == 4) sDef = "0x00000000";//s32
                    }
                    catch (Exception) { }
                    // The existing values are padded with zeros or truncated so there are exactly
                    // iLen entries. For example, two values with a new count of 4 become the two
                    // values followed by two defaults.
                    String[] tmp = sDataText.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    sDataText = "";
                    for (int tk = 0; tk < iLen; tk++)
                    {
                        if (tk > 0) sDataText += ",";
                        string s = "";
                        if (tk < tmp.Length)
                        {
                            s = tmp[tk];
                            s = s.Replace("h", "");
                            s = s.Replace("\r", "");
                        }
                        Match mtc = Regex.Match(s, mEqmoE9UxRmX9ogcto.qZdWvqGMnV(7186));
                        if (mtc.Length == 0)
                        {
                            sDataText += sDef;
                        }
                        else
                        {
                            int iVal = Convert.ToInt32(mtc.Value, 16);
                            try
                            {
                                int DataWidth = ci.DataWidth;
                                if (DataWidth == 1) sDataText += String.Format(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2702), (byte)(iVal & 0xFF));//s8
                                else if (DataWidth == 2) sDataText += String.Format(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2722), (UInt16)(iVal & 0xFFFF));//s16
                                else if (DataWidth == 3) sDataText += String.Format(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2742), (UInt32)(iVal & 0xFFFFFF));//s24
                                else if (DataWidth == 4) sDataText += String.Format(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2762), iVal);//s32
                                else sDataText += String.Format(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2702), (byte)(iVal & 0xFF));
                            }
                            catch (Exception) { }
                        }
                    }

                    // Children are cleared because the whole data line is now held in the parent
                    // row's DataText.
                    if (command.Nodes.Count > 0)
                        command.Nodes.Clear();

                    //if mulitread - keep display in binary, if directed
                    if (_bBinaryDataDisplay) command.DataText = convertBinaryString(sDataText, false);
                    else command.DataText = sDataText;

                    //and change the data property string
                    sDataText = sDataText.Replace("h", "");
                    ci.Data = sDataText.Replace(",", "");
                }
            }
            catch { return; }
        }

        // edit handler that blocks editing of child nodes
        private void onEditorShowing(object sender, CancelEventArgs e)
        {
            try
            {
                NodeTextBox t = sender as NodeTextBox;
                if (t != null && t.Parent.CurrentNode != null)
                {
                    CaptureTreeNode command = t.Parent.CurrentNode.Tag as CaptureTreeNode;
                    if (command == null) return;

                    // Child rows are read-only. They are edited through the parent, where
                    // onDataTextChange and onByteTextChange rebuild the group.
                    if (command.Parent is CaptureTreeNode) e.Cancel = true;
                }
            }
            catch { e.Cancel = true; }
        }
        #endregion

        #region hidden by default column
        /// <summary>
        /// The column named by the first key is shown only when showAddrIncr is true. The second
        /// column is always hidden.
        /// </summary>
        public void hideSequenerColumn(bool showAddrIncr = false)
        {
            showHideColumn(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2642), showAddrIncr);
            showHideColumn(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2486), false);
        }
        #endregion

        #region mouse & key events

        private void treeViewAdv1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                //display custom column show/hide context menu
                if (sender == SequencePane)
                {
                    Point pt = e.Location;
                    // A right click within the top 18 pixels is treated as a click on the column
                    // header. It opens the column menu instead of the row menu.
                    if (pt.Y < 18)
                    {
                        _columnContextMenu.MenuItems.Clear();
                        MenuItem mi = new MenuItem(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2400), new EventHandler(showHideColumns_Close));
                        // A column is treated as visible when its width is greater than zero, so
                        // the check marks follow the current widths.
                        mi.Checked = i2caddressColumn.Width > 0;
                        _columnContextMenu.MenuItems.Add(mi);

                        mi = new MenuItem(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2424), new EventHandler(showHideColumns_Close));
                        mi.Checked = modeColumn.Width > 0;
                        _columnContextMenu.MenuItems.Add(mi);

                        mi = new MenuItem(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2486), new EventHandler(showHideColumns_Close));
                        mi.Checked = cellColumn.Width > 0;
                        _columnContextMenu.MenuItems.Add(mi);

                        mi = new MenuItem(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2436), new EventHandler(showHideColumns_Close));
                        mi.Checked = paramNameColumn.Width > 0;
                        _columnContextMenu.MenuItems.Add(mi);

                        mi = new MenuItem("Command size", new EventHandler(showHideColumns_Close));
                        mi.Checked = addressWidthColumn.Width > 0;
                        _columnContextMenu.MenuItems.Add(mi);

                        mi = new MenuItem("Address", new EventHandler(showHideColumns_Close));
                        mi.Checked = addressColumn.Width > 0;
                        _columnContextMenu.MenuItems.Add(mi);

                        mi = new MenuItem("Data size", new EventHandler(showHideColumns_Close));
                        mi.Checked = dataWidthColumn.Width > 0;
                        _columnContextMenu.MenuItems.Add(mi);

                        mi = new MenuItem("Address increment", new EventHandler(showHideColumns_Close));
                        mi.Checked = addrIncrColumn.Width > 0;
                        _columnContextMenu.MenuItems.Add(mi);

                        mi = new MenuItem(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2520), new EventHandler(showHideColumns_Close));
                        mi.Checked = bytesColumn.Width > 0;
                        _columnContextMenu.MenuItems.Add(mi);

                        mi = new MenuItem(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2508), new EventHandler(showHideColumns_Close));
                        mi.Checked = dataColumn.Width > 0;
                        _columnContextMenu.MenuItems.Add(mi);

                        mi = new MenuItem(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(556), new EventHandler(showHideColumns_Close));
                        mi.Checked = commInterfaceColumn.Width > 0;
                        _columnContextMenu.MenuItems.Add(mi);



                        //these two columns are always hdden
                        spiCmdColumn.Width = 0;
                        spiCmdWidthColumn.Width = 0;

                        _columnContextMenu.Show(this.SequencePane, e.Location);
                        return;
                    }
                }


                //turn on valid control options
                bool selected = this.SequencePane.SelectedNodes.Count > 0;
                // Menu entries are addressed by position, so the indices here depend on the order
                // in which _rClickMenu's items are built.
                _rClickMenu.MenuItems[3].Enabled =
                       selected;
                _rClickMenu.MenuItems[4].Enabled =
                        selected;

                _rClickMenu.MenuItems[5].Enabled = _ClipBoard != null;
                _rClickMenu.MenuItems[7].Enabled = selected;
                _rClickMenu.MenuItems[8].Enabled = selected;

                //hex address checked
                _rClickMenu.MenuItems[10].Checked = _bHexAddressDisplay;

                //binary data checked
                _rClickMenu.MenuItems[11].Checked = _bBinaryDataDisplay;

                //Verify on Download menu
                _rClickMenu.MenuItems[12].Checked = _bVerifyOnDownload;

                // The click position is saved so that menu actions can find the row that was under
                // the cursor.
                _ptMenuPosition = e.Location;

                _rClickMenu.Show(this.SequencePane, e.Location);
            }

        }

        private void treeViewAdv1_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete is not marked as handled, so the tree still receives the key as well.
            if (e.KeyCode == Keys.Delete) delete();

            if (e.Control)
            {
                if (e.KeyCode == Keys.C)
                {
                    copyData_Close(null, new EventArgs());
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.V)
                {
                    PasteData_Close(null, new EventArgs());
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Up) //move up node
                {
                    this.moveup_handler(this, new EventArgs());
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Down) //move down node
                {
                    this.movedown_handler(this, new EventArgs());
                    e.Handled = true;
                }
            }
        }
        #endregion

        #region common functions
        // tool strip button has being clicked
        private void ToolStripButton_Click(object sender, EventArgs e)
        {
            ToolStripItem strip = sender as ToolStripItem;
            if (strip == null) return;
            string s = strip.Name;
            // Buttons are dispatched by their Name property, so renaming a button in the designer
            // would stop its action from running.
            if (s == mEqmoE9UxRmX9ogcto.qZdWvqGMnV(5102)) new_Close(this, new EventArgs());
            else if (s == mEqmoE9UxRmX9ogcto.qZdWvqGMnV(5236)) open_Close(this, new EventArgs());
            else if (s == mEqmoE9UxRmX9ogcto.qZdWvqGMnV(5392)) save_Close(this, new EventArgs());
            else if (s == mEqmoE9UxRmX9ogcto.qZdWvqGMnV(5738)) CutData_Close(this, new EventArgs());
            else if (s == mEqmoE9UxRmX9ogcto.qZdWvqGMnV(5894)) copyData_Close(this, new EventArgs());
            else if (s == mEqmoE9UxRmX9ogcto.qZdWvqGMnV(6058)) PasteData_Close(this, new EventArgs());
            else if (s == mEqmoE9UxRmX9ogcto.qZdWvqGMnV(6196)) ModeDwnLoad_Click(this, new EventArgs());
            else if (s == mEqmoE9UxRmX9ogcto.qZdWvqGMnV(6356)) LaunchWndw_Click(this, new EventArgs());
        }

        // node has been seleted
        private void SequencePane_SelectionChanged(object sender, EventArgs e)
        {
            bool selected = this.SequencePane.SelectedNodes.Count > 0;
            cutToolStripButton.Enabled =
                copyToolStripButton.Enabled = selected;
            // Launch depends only on a ROM image being loaded, not on the selection.
            LaunchButton.Enabled = xmlROMimage != null;
        }

        private void hideButton_Click(object sender, EventArgs e)
        {
        }

        // drag and drop handlers

        private void SequencePane_DragOver(object sender, DragEventArgs e)
        {
            // if we don't have the right type, we definitely can't accept it
            e.Effect = DragDropEffects.None;
            // The effect is set to None first, so every early return refuses the drop.
            if (!e.Data.GetDataPresent(typeof(TreeNodeAdv[]))) return;

            try
            {
                TreeNodeAdv[] nodesList = e.Data.GetData(typeof(TreeNodeAdv[])) as TreeNodeAdv[];
                if (nodesList == null || nodesList.Length == 0) return;

                //copy when the key is held or the nodes come from another tree
                if (((e.KeyState & 8) != 0) || !_model.Nodes.Contains(nodesList[0].Tag as CaptureTreeNode))
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.Move;
                }
            }
            catch { }

        }
        #endregion

        #endregion
    }
}
