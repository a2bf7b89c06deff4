/*
 * Takes captured text entries and adds them to a tree model, one top row per entry with child rows
 * for any extra lines, reformatting data as binary and addresses as hex when those display flags
 * are set. It opens XML or CSV sequence files into a ROMGenerate image and rebuilds the mode list
 * from it, one explorer-bar item per ROMInfo. addModeCommand turns a tree node back into a
 * command, converting binary data to hex and resolving the address, I2C address and interface. It
 * then stores the command in the checked mode's ROMInfo. The methods share _model, _Modes,
 * IsModified, the display flags, xmlROMimage, nPeripheralI2CAddress and gCommInterface.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using Infragistics.Win.UltraWinExplorerBar;
using System.Xml.Serialization;
using Analog.Logging;

namespace Communications
{
    public partial class SequenceWnd : UserControl
    {
        #region Write To SEQ File

        /// <summary>
        /// Rewrites fields of the passed capture in place (paramData, paramValue, paramAddress,
        /// spiCmd, i2cAddress) before building nodes from them. It returns the new top-row node, or
        /// null if any step throws.
        /// </summary>
        internal CaptureTreeNode AddText(ref A2B.Capture.A2BCaptureText A2BCaptureText)
        {
            if (this.InvokeRequired)
            {
                // Called off the UI thread, the same method is re-run on the control's thread
                // through Invoke. The boxed result is cast with "as", so anything other than a
                // CaptureTreeNode comes back as null.
                AddTextDelegate myInDelegate = new AddTextDelegate(AddText);
                return (this.Invoke(myInDelegate, new object[] { A2BCaptureText })) as CaptureTreeNode;
            }
            else
            {
                try
                {
                    // Repainting stays suspended until EndUpdate, which both the normal path and
                    // the catch block reach, so the pane is not left frozen.
                    SequencePane.BeginUpdate();

                    // Only the first line stays on the capture for the top row, but rows keeps
                    // every line including rows[0], which is why the child loop later starts at
                    // index 1. Example: "01,02\n03,04" leaves paramData "01,02" and rows
                    // ["01,02","03,04"].
                    string[] rows = new string[0];
                    if (A2BCaptureText.paramData.Contains("\n"))
                    {
                        rows = A2BCaptureText.paramData.Split('\n');
                        if (rows.Length > 0)
                        {
                            A2BCaptureText.paramData = rows[0];
                        }
                    }
                    string[] rowsVal = new string[0];
                    if (A2BCaptureText.paramValue.Contains("\n"))
                    {
                        rowsVal = A2BCaptureText.paramValue.Split('\n');
                        if (rowsVal.Length > 0)
                        {
                            A2BCaptureText.paramValue = rowsVal[0];
                        }
                    }
                    string[] datas = new string[0];
                    string data, val;
                    // Each comma field is read as hex and written as at least eight binary digits
                    // plus a comma. Example: "0x1F,0x02" becomes "0b00011111,00000010,", and the
                    // trailing comma is trimmed further down. A field that fails to parse is
                    // appended as stripped text with no comma. A value above 0xFF gives more than
                    // eight digits, because PadLeft only pads.
                    if (_bBinaryDataDisplay)
                    {
                        datas = A2BCaptureText.paramData.Split(',');
                        A2BCaptureText.paramData = "0b";
                        for (int i = 0; i < datas.Length; i++)
                        {
                            string d = datas[i];
                            d = d.Replace("0x", "");
                            d = d.Replace("0X", "");
                            d = d.Replace("\n", "");
                            d = d.Replace(",", ""); //remove commas

                            if (d.Length > 0)
                            {
                                try
                                {
                                    d = Convert.ToString(Convert.ToInt32(d, 16), 2);
                                    d = d.PadLeft(8, '0') + ","; //get up to 8bits add padding from left 
                                }
                                catch { }
                                A2BCaptureText.paramData += d;
                            }
                        
                        }
                    }

                    // The whole block shares one try, so a parse failure on the address also skips
                    // the SPI command and I2C address conversions, leaving them as they came in.
                    if (_bHexAddressDisplay)
                    {
                        try
                        {
                            if (A2BCaptureText.paramAddress != string.Empty)
                            {
                                // The address text is read as decimal. The width picks the digit
                                // count: 1 gives 2 hex digits, 2 gives 4, 3 gives 6, 4 gives 8,
                                // and any other nonzero width gives 4. Example: "4660" with width
                                // 2 becomes "1234".
                                int val1 = Convert.ToInt32(A2BCaptureText.paramAddress);
                                int width = Convert.ToInt32(A2BCaptureText.paramAddressWidth);
                                if (width == 0)
                                {
                                    A2BCaptureText.paramAddress = string.Format("0x{0:X}", val1 & 0);
                                }
                                else if (width == 1)
                                {
                                    A2BCaptureText.paramAddress = string.Format("{0:X2}", val1 & 0xFF);
                                }
                                else if (width == 2)
                                {
                                    A2BCaptureText.paramAddress = string.Format("{0:X4}", val1 & 0xFFFF);
                                }
                                else if (width == 3)
                                {
                                    A2BCaptureText.paramAddress = string.Format("{0:X6}", val1 & 0xFFFFFF);
                                }
                                else if (width == 4)
                                {
                                    A2BCaptureText.paramAddress = string.Format("{0:X8}", val1);
                                }
                                else
                                {
                                    A2BCaptureText.paramAddress = string.Format("{0:X4}", val1 & 0xFFFF);
                                }
                            }

                            if (A2BCaptureText.spiCmd != string.Empty)
                            {
                                int iuint = Convert.ToInt32(A2BCaptureText.spiCmd);
                                int widthSpiReg = Convert.ToInt32(A2BCaptureText.spiCmdWidth);
                                // When MaxSpiCmdWidth is 1, any nonzero command width gives two
                                // hex digits. Otherwise the same width table as the address
                                // applies.
                                if (MaxSpiCmdWidth == 1)
                                {
                                    if (widthSpiReg == 0)
                                    {
                                        A2BCaptureText.spiCmd = string.Format("0x{0:X}", iuint & 0);
                                    }
                                    else
                                    {
                                        A2BCaptureText.spiCmd = string.Format("{0:X2}", iuint & 0xFF);
                                    }
                                }
                                else
                                {
                                    if (widthSpiReg == 0)
                                    {
                                        A2BCaptureText.spiCmd = string.Format("0x{0:X}", iuint & 0);
                                    }
                                    else if (widthSpiReg == 1)
                                    {
                                        A2BCaptureText.spiCmd = string.Format("{0:X2}", iuint & 0xFF);
                                    }
                                    else if (widthSpiReg == 2)
                                    {
                                        A2BCaptureText.spiCmd = string.Format("{0:X4}", iuint & 0xFFFF);
                                    }
                                    else if (widthSpiReg == 3)
                                    {
                                        A2BCaptureText.spiCmd = string.Format("{0:X6}", iuint & 0xFFFFFF);
                                    }
                                    else if (widthSpiReg == 4)
                                    {
                                        A2BCaptureText.spiCmd = string.Format("{0:X8}", iuint );
                                    }
                                    else
                                    {
                                        A2BCaptureText.spiCmd = string.Format("{0:X4}", iuint & 0xFFFF);
                                    }
                                }
                            }

                            if (A2BCaptureText.i2cAddress != string.Empty)
                            {
                                // Always two hex digits from the low byte. Example: "80" becomes
                                // "50".
                                int val1 = Convert.ToInt32(A2BCaptureText.i2cAddress);
                                A2BCaptureText.i2cAddress = string.Format("{0:X2}", val1 & 0xFF);
                            }

                            if (A2BCaptureText.commInterface != string.Empty)
                            {
                                var comm = A2BCaptureText.commInterface;
                                A2BCaptureText.commInterface = comm;
                            }
                        }
                        catch { }
                    }

                    // Trailing separators left by the binary conversion or by the split are
                    // removed. Spaces are trimmed from the data only, not from the value.
                    data = A2BCaptureText.paramData.TrimEnd(new char[] { '\n', '\t', ' ',',' });
                    val = A2BCaptureText.paramValue.TrimEnd(new char[] { '\n', '\t', ','});
                    // The top row carries all the metadata columns for the capture. Child rows
                    // added below carry only data.
                    CaptureTreeNode topRowNode = new CaptureTreeNode(A2BCaptureText.mode,
                        A2BCaptureText.paramName,
                        A2BCaptureText.paramAddress,
                        A2BCaptureText.i2cAddress,
                        A2BCaptureText.paramAddressWidth,
                        data,
                        A2BCaptureText.paramDataWidth,
                        A2BCaptureText.numBytes,
                        A2BCaptureText.addrIncrement,
                        A2BCaptureText.commInterface,
                        A2BCaptureText.spiCmd,
                        A2BCaptureText.spiCmdWidth);
                    _model.Nodes.Add(topRowNode);

                    //Populate the Data Rows Column
                    List<string> dataList = new List<string>();
                    // Starts at 1 because rows[0] already went into the top row. Empty lines, such
                    // as the one after a trailing "\n", are skipped, and each remaining line gets
                    // the same binary conversion as the first.
                    for (int i = 1; i < rows.Length; i++)
                    {
                        data = rows[i].TrimEnd(new char[] { '\n', '\t', ',' });
                        if (data.Length > 0)
                        {
                            datas = new string[0];
                            if (_bBinaryDataDisplay)
                            {
                                datas = data.Split(',');
                                data = "0b";
                                for (int j = 0; j < datas.Length; j++)
                                {
                                    string d = datas[j];
                                    d = d.Replace("0x", "");
                                    d = d.Replace("0X", "");
                                    d = d.Replace("\n", "");
                                    d = d.Replace(",", ""); //remove commas

                                    if (d.Length > 0)
                                    {
                                        try
                                        {
                                            d = Convert.ToString(Convert.ToInt32(d, 16), 2);
                                            d = d.PadLeft(8, '0') + ","; //get up to 8bits add padding from left 
                                        }
                                        catch { }
                                        data += d;
                                    }
                                }
                            }
                            dataList.Add(data);
                        }
                    }

                    //Populate the Value Column
                    List<string> valList = new List<string>();
                    for (int i = 1; i < rowsVal.Length; i++)
                    {
                        val = rowsVal[i].TrimEnd(new char[] { '\n', '\t', ',' });
                        if (val.Length > 0)
                        {
                            valList.Add(val);
                        }
                    }

                    // One child is added per index up to the longer list. With 3 data lines and 5
                    // value lines, 5 children are created, and the last 2 have empty data.
                    int max = Math.Max(dataList.Count, valList.Count);
                    for (int i = 0; i < max; i++)
                    {
                        string tempData = "";
                        string tempVal = "";

                        if (dataList.Count > i)
                        {
                            tempData = dataList[i];
                        }
                        if (valList.Count > i)
                        {
                            tempVal = valList[i];
                        }
                        // Only the data column is filled; every other column of a child row is an
                        // empty string.
                        CaptureTreeNode childRowNode = new CaptureTreeNode("", "", "", "", "", tempData, "", "", "", "", "", "");
                        topRowNode.Nodes.Add(childRowNode);
                    }

                    // When an exception occurs above, the catch below ends the update before it
                    // returns null.
                    SequencePane.EndUpdate();

                    // Scrolls the pane to the new row, looked up through the model node used as
                    // its tag.
                    SequencePane.EnsureVisible(SequencePane.FindNodeByTag(topRowNode));

                    return topRowNode;
                }
                catch { SequencePane.EndUpdate(); return null; }
            }
        }

        /// <summary>
        /// Raised by clear() after the tree and mode list have been emptied.
        /// </summary>
        public event EventHandler SequenceWndCleared;

        /// <summary>
        /// Marks the window modified even when called from DoOpen, which sets IsModified back to
        /// false when it finishes.
        /// </summary>
        private void clear()
        {
            _model.Nodes.Clear();
            _Modes.Items.Clear();
            IsModified = true;
            
            // fire the clear event
            if(SequenceWndCleared != null)
                SequenceWndCleared(this, EventArgs.Empty);
        }

        public void Clear()
        {
            clear();
        }
        #endregion

        #region Handler functions. Buttons, DragDrop, etc
        /// <summary>
        /// A null filename shows the file dialog. On Cancel the method returns at once, skipping
        /// the IsModified reset at the end.
        /// </summary>
        public void DoOpen(string filename)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.AddExtension = true;
                openFileDialog.Filter =
                    "XML Files|*.xml|Legacy XML Files|*.Seq.xml|Legacy BIN files|*.bin|CSV Files|*.csv|All Files|*.*";

                DialogResult open = DialogResult.Cancel;

                if (filename == null)
                {
                    open = openFileDialog.ShowDialog();
                    if (open != DialogResult.OK)
                        return;
                    filename = openFileDialog.FileName;
                }
                else
                {
                    // The passed name is stored in the dialog so later lines can read
                    // openFileDialog.FileName the same way in both paths. The dialog is not shown
                    // in this case.
                    openFileDialog.FileName = filename;
                }

                FileInfo fileInfo = new FileInfo(filename);
                // FileInfo.Extension holds only the text after the last dot, so a ".Seq.xml" file
                // matches through ".XML". Extensions such as ".bin" call neither reader, but the
                // tree is still cleared and rebuilt from the new image.
                string ext = fileInfo.Extension.ToUpper();

                // Holds whenever reached, because filename is non-null here, either passed in or
                // taken from the dialog.
                if ((open == DialogResult.OK) || (filename != null) )
                {
                    xmlROMimage = new ROMGenerate();
                    if (ext == ".XML" || ext == ".SEQ.XML")
                    {
                        bool bLegacyFormat = true;
                        xmlROMimage.ReadXmlFile(openFileDialog.FileName, nPeripheralI2CAddress, ref bLegacyFormat, gCommInterface, gReadCommInterfaceFieldFromXml);
                    }
                    else if (ext == ".CSV")
                    {
                        xmlROMimage.ReadCsvFile(openFileDialog.FileName, nPeripheralI2CAddress);
                    }

                    // Clearing comes after the read, so a reader exception jumps to the outer
                    // catch and leaves the current tree and modes untouched.
                    clear();

                    try
                    {
                        SequencePane.BeginUpdate();
                        // The flag marks the window as loading while modes are rebuilt. The
                        // finally block resets it even if population throws.
                        _bLoading = true;

                        // populate the tree
                        foreach (ROMGenerate.ROMInfo ri in xmlROMimage.Filvals)
                        {
                            // One mode item per ROMInfo, each tagged with its ROMInfo so later
                            // code can reach its command list.
                            this.addMode(ri.ModeType, ri);
                        }

                        _bLoading = false;
                        // The first mode is checked, so addModeCommand has a target right after a
                        // load.
                        if (_Modes.Items.Count > 0)
                            _Modes.CheckedItem = _Modes.Items[0];

                        LaunchButton.Enabled = xmlROMimage != null;
                        this.ParentForm.Text = Path.GetFileName(openFileDialog.FileName);
                    }
                    catch
                    {
                        // A failure while populating drops the image, but the finally block still
                        // records the filename and ends the update.
                        xmlROMimage = null;
                    }
                    finally
                    {
                        _filename = filename;
                        _bLoading = false;

                        SequencePane.EndUpdate();
                    }
                }

            }
            catch (Exception e)
            {
                // Any error before population, including a reader failure, is shown as a message.
                // Afterwards the window is marked unmodified regardless.
                SigmaMessageBox.Show(e.Message);
            }
            IsModified = false;
        }

        #endregion

        #region Utility functions

        /// <summary>
        /// With bIsBinary true, space-separated "0b" groups become comma-joined hex. Example:
        /// "0b00011111, 0b00000010" splits on spaces and gives "1F,02". With it false,
        /// comma-separated hex becomes "0b" binary in the same form AddText produces. Any parse
        /// failure returns the input unchanged.
        /// </summary>
        private string convertBinaryString(string nodeData, bool bIsBinary)
        {
            try
            {
                string returnString = string.Empty;
                if (bIsBinary)
                {
                    string [] binary = new string[0];
                    binary = nodeData.Split(' ');
                    returnString = "";
                    for (int i = 0; i < binary.Length; i++)
                    {
                        string bin = binary[i];
                        bin = bin.Replace("0b", "");
                        bin = bin.Replace(",", ""); //remove commas

                        if (bin.Length > 0)
                        {
                            // A comma is written before every non-empty group except the first
                            // piece, so hex bytes stay separated in order.
                            if (i > 0)
                            {
                                returnString += ",";
                            }
                            int val1 = Convert.ToInt32(bin, 2);
                            bin = string.Format("{0:X2}", val1);

                            returnString += bin;
                        }

                    }

                }
                else
                {
                    string [] hexa = new string[0];
                    hexa = nodeData.Split(',');
                    returnString = "0b";
                    for (int i = 0; i < hexa.Length; i++)
                    {
                        string hx = hexa[i];
                        hx = hx.Replace("0x", "");
                        hx = hx.Replace("0X", "");
                        hx = hx.Replace("\n", "");
                        hx = hx.Replace(",", ""); //remove commas

                        if (hx.Length > 0)
                        {
                            hx = Convert.ToString(Convert.ToInt32(hx, 16), 2);
                            hx = hx.PadLeft(8, '0') + ",";

                            returnString += hx;
                        }

                    }
                }
                    

                return returnString;
            }
            catch
            {
                return nodeData;
            }
        }

        /// <summary>
        /// Picks the text colour from the node's flags in priority order: read is purple, safe-load
        /// green, special maroon, anything else blue. A selected row also gets a light gray
        /// background. The node tag is expected to be a CaptureTreeNode.
        /// </summary>
        void nodeTextBox_DrawText(object sender, DrawEventArgs e)
        {
            if ((e.Node.Tag as CaptureTreeNode).IsRead)
                e.TextColor = Color.Purple;
            else if ((e.Node.Tag as CaptureTreeNode).IsSafeLoad)
                e.TextColor = Color.Green;
            else if ((e.Node.Tag as CaptureTreeNode).IsSpecial)
                e.TextColor = Color.Maroon;
            else
                e.TextColor = Color.Blue;

            if (e.Node.IsSelected)
                e.BackgroundBrush = Brushes.LightGray;
        }
        #endregion

        /// <summary>
        /// Writes C-style text for each mode item tagged with a ROMInfo: an array header named
        /// after the mode, then per command the comment lines and an initializer with address,
        /// payload length and data bytes. Doubled braces in the format strings produce literal
        /// braces.
        /// </summary>
        private StringBuilder getSequenceWndText()
        {
            List<CaptureTreeNode> topRows = new List<CaptureTreeNode>();

            StringBuilder sb = new StringBuilder();

            foreach (UltraExplorerBarItem item in _Modes.Items)
            {
                ROMGenerate.ROMInfo ri = item.Tag as ROMGenerate.ROMInfo;
                
                if (ri != null)
                {
                    sb.Append(string.Format("    const RALDAREN_A2B_MODE_COMMAND_T {0}_comms[] = {{\n", ri.ModeType, ri.Commands.Count));
                    
                    foreach (ROMGenerate.ROMInfo.CommandInfo ci in ri.Commands)
                    {
                        if (ci != null)
                        {
                            sb.Append(string.Format("\n                //{0}\n", ci.Command));

                            if (ci.CellName != null)
                                sb.Append(string.Format("                // Cell: {0}\n", ci.CellName));
                            if (ci.ParamName != null)
                                sb.Append(string.Format("                // Parameter: {0}\n", ci.ParamName));

                            sb.Append(string.Format("                {{ {0},\n", ci.Address));
                            // The printed length is the byte length minus the address width.
                            // Example: ByteLenght 6 with AddressWidth 2 prints 4, the count of
                            // data bytes.
                            sb.Append(string.Format("                   {0},\n", ci.ByteLenght - ci.AddressWidth));
                            sb.Append(string.Format("                   (uint8_t[]){{ {0} }}\n", ci.Data));
                            sb.Append("                },\n");
                        }
                    }
                }
            }
            return sb;
        }

        #region Command Handler

        /// <summary>
        /// Creates an editable mode item and tags it with the given ROMInfo. If ri is null, a new
        /// ROMInfo named after the mode is created. Every call marks the window modified.
        /// </summary>
        private UltraExplorerBarItem addMode(string modeName, ROMGenerate.ROMInfo ri)
        {
            UltraExplorerBarItem uebi = new UltraExplorerBarItem();
            uebi.Settings.AllowEdit = Infragistics.Win.DefaultableBoolean.True;
            uebi.Text = modeName;
            _Modes.Items.Add(uebi);

            if (ri == null)
            {
                ri = new ROMGenerate.ROMInfo();
                ri.ModeType = modeName;
            }

            uebi.Tag = ri;
            IsModified = true;
            return uebi;
        }

        /// <summary>
        /// Dots and spaces become underscores, the text is uppercased, and only A-Z, 0-9 and
        /// underscore are kept. Example: "Boot mode.1" becomes "BOOT_MODE_1". The "__" collapse
        /// runs once and before spaces are replaced, so "a. b" still gives "A__B".
        /// </summary>
        public static string CFormattedString(string strName)
        {
            strName = strName.Replace('.', '_');
            strName = strName.Replace("__", "_");
            System.Text.RegularExpressions.MatchCollection theMatches = System.Text.RegularExpressions.Regex.Matches(strName.Replace(' ', '_').ToUpper(), @"([A-Z0-9_])");

            string newName = "";
            foreach (System.Text.RegularExpressions.Match m in theMatches)
            {
                newName += m.ToString();
            }
            
            return newName;
        }

        // handles the actual mode menu items (Boot, Operating, etc)
        private void addModeCommand(CaptureTreeNode treeNode, int index)
        {
            if (_Modes.CheckedItem == null)
                return;

            ROMGenerate.ROMInfo ri = _Modes.CheckedItem.Tag as ROMGenerate.ROMInfo;
            if (ri == null)
                return;

            if (treeNode == null)
                return;

            //++ Generate ROM Command from grid data
            ROMGenerate.ROMInfo.CommandInfo ci = new ROMGenerate.ROMInfo.CommandInfo(treeNode.ModeText);
            try
            {
                ci.CellName = treeNode.CellText;
                ci.ParamName = treeNode.ParamName;
                ci.CommInterface = treeNode.CommInterfaceText;
                ci.ByteLenght = 0;
                ci.AddressWidth = 0;

                string data = treeNode.DataText;

                // Binary text is turned back into hex first. Then each child's data is appended
                // after a comma. Example: top row "01,02" and child "03" give "01,02,03".
                if (data.Contains("0b"))
                {
                    data = convertBinaryString(data, true);
                }
                foreach (CaptureTreeNode child in treeNode.Nodes)
                {
                    string childData = child.DataText;
                    if (childData.Contains("0b"))
                    {
                        childData = convertBinaryString(childData, true);
                    }
                    data += "," + childData;
                }

                data = data.Replace("0x", "");
                data = data.Replace("0X", "");

                // An empty field is dropped by turning ",," into ",", so "01,,02" becomes "01,02"
                // and the byte boundary stays.
                ci.Data = data.Replace(",,", ","); //remove double commas

                try
                {
                    //address adjust 
                    if (treeNode.ParamAddress.Contains("0x"))
                    {
                        string addr = treeNode.ParamAddress.Replace("0x", "");
                        ci.Address = (uint)Convert.ToInt32(addr, 16);
                    }
                    else
                    {
                        ci.Address = (uint)Convert.ToInt32(treeNode.ParamAddress);
                    }
                }
                catch { }

                try
                {
                    // A configured address of 0xFF means the node's own I2C address is used, and a
                    // node value of 0 falls back to 0xFF. Any other configured value overrides the
                    // node.
                    if (nPeripheralI2CAddress == 0xFF)
                    {
                        if (treeNode.I2CAddress.Contains("0x"))
                        {
                            string addr = treeNode.I2CAddress.Replace("0x", "");
                            ci.I2CAddress = (uint)Convert.ToInt32(addr, 16);
                        }
                        else
                        {
                            ci.I2CAddress = (uint)Convert.ToInt32(treeNode.I2CAddress);
                        }
                        ci.I2CAddress = ci.I2CAddress == 0 ? nPeripheralI2CAddress : ci.I2CAddress;
                    }
                    else
                    {
                        ci.I2CAddress = nPeripheralI2CAddress;
                    }
                    // The node text is rewritten from the resolved value. Example: 80 shows as
                    // "0x50" in hex display, or "80" otherwise.
                    if (_bHexAddressDisplay)
                    {
                        treeNode.I2CAddress = "0x" + ci.I2CAddress.ToString("X2");
                    }
                    else
                    {
                        treeNode.I2CAddress = ci.I2CAddress.ToString();
                    }
                }
                catch { }

                try
                {
                    // Any gCommInterface other than "I2C" becomes "SPI". This replaces the
                    // interface copied from the node above, and the node is updated to match.
                    ci.CommInterface = gCommInterface == "I2C" ? "I2C" : "SPI";
                    treeNode.CommInterfaceText = ci.CommInterface;
                }
                catch { }

                // The mode text selects the command name, and TWAIT maps to "WAIT". Page and CRC
                // modes also read widths. ByteLenght is the byte count plus the address width, so
                // ByteText 4 with AddressWidthText 2 gives 6. Other modes keep zero widths. A
                // parse failure here throws.
                switch (treeNode.ModeText)
                {
                    // Software SafeLoad command
                    case "TTSLM":
                        ci.Command = "TTSLM";
                        break;

                    case "TARG":
                        ci.Command = "TARG";
                        break;

                    case "TWAIT":
                        ci.Command = "WAIT";
                        break;

                    case "TPAGE":
                        ci.Command = "TPAGE";
                        ci.AddressWidth = Convert.ToInt32(treeNode.AddressWidthText);
                        ci.ByteLenght = Convert.ToInt32(treeNode.ByteText) + ci.AddressWidth;
                        ci.DataWidth = Convert.ToInt32(treeNode.DataWidthText);
                        ci.AddressIncrement = Convert.ToUInt32(treeNode.AddressIncrementText);
                        break;

                    // Hw Page command
                    case "TPHYICAL_PAGE":
                        ci.Command = "THPG";
                        ci.AddressWidth = Convert.ToInt32(treeNode.AddressWidthText);
                        ci.ByteLenght = Convert.ToInt32(treeNode.ByteText) + ci.AddressWidth;
                        ci.DataWidth = Convert.ToInt32(treeNode.DataWidthText);
                        ci.AddressIncrement = Convert.ToUInt32(treeNode.AddressIncrementText);
                        break;

                    // CRC command
                    case "TCRC":
                        ci.Command = "TCRC";
                        ci.AddressWidth = Convert.ToInt32(treeNode.AddressWidthText);
                        ci.ByteLenght = Convert.ToInt32(treeNode.ByteText) + ci.AddressWidth;
                        ci.DataWidth = Convert.ToInt32(treeNode.DataWidthText);
                        ci.AddressIncrement = Convert.ToUInt32(treeNode.AddressIncrementText);
                        break;
                    // logical page +2
                    case "TTLPAGE2":
                        ci.Command = "TTLPAGE2";
                        ci.AddressWidth = Convert.ToInt32(treeNode.AddressWidthText);
                        ci.ByteLenght = Convert.ToInt32(treeNode.ByteText) + ci.AddressWidth;
                        ci.DataWidth = Convert.ToInt32(treeNode.DataWidthText);
                        ci.AddressIncrement = Convert.ToUInt32(treeNode.AddressIncrementText);
                        break;

                    // logic page +3
                    case "TTLPAGE3":
                        ci.Command = "TTLPAGE3";
                        ci.AddressWidth = Convert.ToInt32(treeNode.AddressWidthText);
                        ci.ByteLenght = Convert.ToInt32(treeNode.ByteText) + ci.AddressWidth;
                        ci.DataWidth = Convert.ToInt32(treeNode.DataWidthText);
                        ci.AddressIncrement = Convert.ToUInt32(treeNode.AddressIncrementText);
                        break;

                    default:
                        break;
                }

                // Download, launch and export are enabled only while the model holds at least one
                // node.
                treeNode.Tag = ci;
                downloadButton.Enabled = _model.Nodes.Count > 0;
                LaunchButton.Enabled = _model.Nodes.Count > 0;
                exportToolStripButton.Enabled = _model.Nodes.Count > 0;

            }
            finally
            {
                // Runs even if a step above threw, so a partly filled command is still added
                // before the exception leaves. An index other than -1 must be within the list, or
                // Insert throws.
                if (-1 != index)
                    ri.Commands.Insert(index, ci);
                else
                    ri.Commands.Add(ci);
            }

        }

        #endregion
    }
}
