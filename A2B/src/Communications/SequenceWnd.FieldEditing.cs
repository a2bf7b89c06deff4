/*
 * Turns in-place edits of the sequence tree's text cells into updates on the command model, and
 * turns field-editing options for this control on or off. Each text-change handler follows the
 * same path: it marks the control modified, finds the tree's current node, and reads the
 * CaptureTreeNode stored in that node's Tag and the CommandInfo stored in its Tag in turn. Numeric
 * fields are cleaned and parsed as hex or decimal, limited to a width, written to the CommandInfo,
 * and written back into the cell as normalised text. The width handlers also redraw dependent
 * cells, the address text and the SPI command text, so those cells follow the new width. Every
 * handler swallows exceptions, so a failed parse leaves the cell text as typed.
 */
using System;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using static Communications.ROMGenerate;
using static Communications.ROMGenerate.ROMInfo;
using Communications;
using System.IO.Ports;

namespace Communications
{
    public partial class SequenceWnd : UserControl
    {
        /// <summary>
        /// Copies the edited cell text of the current row into the CellName of the CommandInfo held
        /// by that row's CaptureTreeNode. It returns quietly when the row carries no
        /// CaptureTreeNode or no CommandInfo.
        /// </summary>
        private void onCellTextChange(object sender, EventArgs e)
        {
            // Set before any check, so even an edit that is later ignored or fails still marks the
            // control as modified.
            IsModified = true;
            try
            {
                NodeTextBox tb = sender as NodeTextBox;
                if (tb != null)
                {
                    // The tree's current node is the row being edited. Its Tag holds the
                    // CaptureTreeNode, and that node's Tag holds the command model.
                    if (tb.Parent.CurrentNode != null)
                    {
                        CaptureTreeNode node = tb.Parent.CurrentNode.Tag as CaptureTreeNode;

                        if (node == null)
                        {
                            return;
                        }
                        ROMGenerate.ROMInfo.CommandInfo rootNode = node.Tag as ROMGenerate.ROMInfo.CommandInfo;
                        if (rootNode == null)
                        {
                            return;
                        }
                        // The text is read from the CaptureTreeNode, which the text box has
                        // already updated, rather than from the text box itself.
                        rootNode.CellName = (string)node.CellText;


                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Same lookup as onCellTextChange, but copies the row's ParamName text into the
        /// CommandInfo's ParamName.
        /// </summary>
        private void onParamTextChange(object sender, EventArgs e)
        {
            IsModified = true;
            try
            {
                NodeTextBox tb = sender as NodeTextBox;
                if (tb != null)
                {
                    if (tb.Parent.CurrentNode != null)
                    {
                        CaptureTreeNode node = tb.Parent.CurrentNode.Tag as CaptureTreeNode;

                        if (node == null)
                        {
                            return;
                        }

                        ROMGenerate.ROMInfo.CommandInfo rootNode = node.Tag as ROMGenerate.ROMInfo.CommandInfo;
                        if (rootNode == null)
                        {
                            return;
                        }
                        rootNode.ParamName = (string)node.ParamName;

                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Turns editing of the I2C address column on or off and shows or hides the column to
        /// match.
        /// </summary>
        public void I2CAddrFieldEdit(bool bEnable)
        {
            if (bEnable)
            {
                nodeTextBox11.EditOnDblClick = true;
                // The column width is set to zero before showHideColumn is called with true, so
                // the width the column ends up with is whatever that call applies.
                i2caddressColumn.Width = 0;
                showHideColumn("I2CAddress", true);
            }
            else
            {
                // Disabling turns off editing through EditEnabled as well as hiding the column.
                nodeTextBox11.EditEnabled = false;
                showHideColumn("I2CAddress", false);
            }
        }

        /// <summary>
        /// Turns double-click editing of the communication interface column on or off.
        /// </summary>
        public void CommInterfaceFieldEdit(bool bEnable)
        {
            if (bEnable)
            {
                nodeTextBox2.EditOnDblClick = true;
                showHideColumn("CommInterface", true);
            }
            else
            {
                nodeTextBox2.EditEnabled = false;
                showHideColumn("CommInterface", true);
            }
        }

        /// <summary>
        /// Upper limit used when clamping a typed SPI command width, and used to choose the display
        /// format of the SPI command text.
        /// </summary>
        public int MaxSpiCmdWidth
        {
            get { return _maxSpiCmdWidth; }
            set { _maxSpiCmdWidth = value; }
        }

        /// <summary>
        /// Stores the flag in gReadCommInterfaceFieldFromXml. The value is assigned directly from
        /// bEnable, with no other side effect here.
        /// </summary>
        public void ReadCommInterfaceFieldFromXml(bool bEnable)
        {
            if (bEnable)
            {
                gReadCommInterfaceFieldFromXml = true;
            }
            else
            {
                gReadCommInterfaceFieldFromXml = false;
            }
        }

        /// <summary>
        /// Parses the typed register address, stores it in the CommandInfo, and rewrites the cell
        /// as fixed-width hex or as plain decimal, depending on the display mode.
        /// </summary>
        private void onAddressTextChange(object sender, EventArgs e)
        {
            IsModified = true;
            try
            {
                NodeTextBox tb = sender as NodeTextBox;
                if (tb != null)
                {
                    if (tb.Parent.CurrentNode != null)
                    {
                        CaptureTreeNode node = tb.Parent.CurrentNode.Tag as CaptureTreeNode;
                        if (node == null)
                        {
                            return;
                        }
                        
                        CommandInfo rootNode = node.Tag as CommandInfo;
                        if(rootNode == null)
                        {
                            return;
                        }

                        // The radix has to be found from the raw text, because the stripping below
                        // removes the 'x' that marks hex.
                        string tmpText = node.ParamAddress;
                        // Text counts as hex when it contains "0x", or when it holds a word that
                        // begins with "2" or "0b" followed by hex digits or underscores. For
                        // example, "0x20" counts as hex and "16" counts as decimal.
                        bool IsRadixConverted = tmpText.Contains("0x") || Regex.Matches(tmpText, @"\b((2|0b)[0-9a-fA-F_]+)\b").Count > 0;
                        /* Only allow hex or decimal values */
                        tmpText = System.Text.RegularExpressions.Regex.Replace(tmpText, @"[^0-9a-fA-F]", "");

                        // At this point only hex-digit characters remain, so "0x" can no longer
                        // occur. "0b" can still occur and is removed here together with any other
                        // listed pair.
                        tmpText = tmpText.Replace("0x", "");
                        tmpText = tmpText.Replace("0b", "");
                        tmpText = tmpText.Replace("0p", "");
                        tmpText = tmpText.Replace("0P", "");

                        // Takes the first run of decimal digits in the cleaned text. Hex letters
                        // that follow that run are not part of the parsed value.
                        Match match = Regex.Match(tmpText, @"[0-9]+[\.]?[0-9]*");
                        // No digits at all, for example an empty cell or "zz", undoes the edit by
                        // writing the stored address back into the cell.
                        if(match.Length == 0)
                        {
                            node.ParamAddress = rootNode.Address.ToString();
                            return;
                        }

                        // This starting value is always overwritten by one of the two conversions
                        // below.
                        int addressVal = (int)(rootNode.Address);

                        /* For backward compatibility for XML files ADDRESS as decimal 
                         * AND NEW XML files in hex as decimal to be compatible with XML files as decimal */
                        if (IsRadixConverted==true)
                        {
                            // Worked case: "0x20" is cleaned to "020", matches "020" and parses as
                            // 32. A result too large for Int32 throws, and the empty catch then
                            // leaves the model unchanged.
                            addressVal = Convert.ToInt32(match.Value, 16); //From hex text to int
                        }
                        else
                        {
                            addressVal = Convert.ToInt32(match.Value); //From Decimal text to int
                        }

                        // The model stores the full parsed value. Only the displayed text below is
                        // masked, except for width 0, which also clears the model.
                        rootNode.Address = (UInt32)addressVal;
                        
                        int addrWidth = rootNode.AddressWidth;
                        if (_bHexAddressDisplay)
                        {
                            // Address width 0 means the command has no address, so both the
                            // display and the stored address become 0.
                            if (addrWidth == 0)
                            {
                                node.ParamAddress = String.Format("{0:X}", (addressVal & 0));
                                rootNode.Address = 0;
                            }
                            else if (addrWidth == 1)
                            {
                                // The text is masked and zero-padded to two hex digits per address
                                // byte. For example, 0x1234 with width 1 is shown as "34".
                                node.ParamAddress = String.Format("{0:X2}", (addressVal & 0xFF));
                            }
                            else if (addrWidth == 2)
                            {
                                node.ParamAddress = String.Format("{0:X4}", (addressVal & 0xFFFF));
                            }
                            else if (addrWidth == 3)
                            {
                                node.ParamAddress = String.Format("{0:X6}", (addressVal & 0xFFFFFF));
                            }
                            else if (addrWidth == 4)
                            {
                                node.ParamAddress = String.Format("{0:X8}", (addressVal));
                            }
                            else
                            {
                                // Any other width, such as 5 from older data, falls back to the
                                // two-byte format.
                                node.ParamAddress = String.Format("{0:X4}", (addressVal & 0xFFFF));
                            }
                        }
                        else
                        {
                            // In decimal mode the full value is shown without masking.
                            node.ParamAddress = Convert.ToString(addressVal);
                        }
                    }
                }
            }
            catch {}
        }

        /// <summary>
        /// Parses the typed SPI command value, stores it as the custom command value, and redraws
        /// the cell in a width-dependent format.
        /// </summary>
        private void onSpiCmdTextChange(object sender, EventArgs e)
        {
            IsModified = true;
            try
            {
                NodeTextBox tb = sender as NodeTextBox;
                if (tb != null)
                {
                    if (tb.Parent.CurrentNode != null)
                    {
                        CaptureTreeNode node = tb.Parent.CurrentNode.Tag as CaptureTreeNode;
                        if (node == null)
                        {
                            return;
                        }

                        CommandInfo rootNode = node.Tag as CommandInfo;
                        if (rootNode == null)
                        {
                            return;
                        }

                        string tmpText = node.SpiCmdText;
                        bool IsRadixConverted = tmpText.Contains("0x") || Regex.Matches(tmpText, @"\b((2|0b)[0-9a-fA-F_]+)\b").Count > 0;
                        /* Only allow hex or decimal values */
                        tmpText = System.Text.RegularExpressions.Regex.Replace(tmpText, @"[^0-9a-fA-F]", "");

                        tmpText = tmpText.Replace("0x", "");
                        tmpText = tmpText.Replace("0b", "");
                        tmpText = tmpText.Replace("0p", "");
                        tmpText = tmpText.Replace("0P", "");

                        Match match = Regex.Match(tmpText, @"[0-9]+[\.]?[0-9]*");
                        if (match.Length == 0)
                        {
                            // When no digits are found, the stored custom command value is written
                            // back into the cell as decimal text, whatever the display mode.
                            node.SpiCmdText = rootNode.SpiCmd.GetCmdValue(ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY).ToString();
                            return;
                        }

                        // This starting value is always replaced by the parse below.
                        int cmdVal = (int)rootNode.SpiCmd.GetCmdValue(ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY);

                        /* For backward compatibility for XML files ADDRESS as decimal 
                         * AND NEW XML files in hex as decimal to be compatible with XML files as decimal */
                        if (IsRadixConverted == true)
                        {
                            // Same radix rule as the address handler. For example, "0x30" gives
                            // 48.
                            cmdVal = Convert.ToInt32(match.Value, 16);
                        }
                        else
                        {
                            cmdVal = Convert.ToInt32(match.Value);
                        }

                        // Only the CMD_TYPE_CUSTOM_ONLY part of the SPI command is written. The
                        // width is left unchanged.
                        rootNode.SpiCmd.SetCmdValue((ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY), (UInt32)cmdVal);

                        // The stored command width, not MaxSpiCmdWidth, selects the number of hex
                        // digits, except when MaxSpiCmdWidth is 1.
                        int spiCmdWidth = (int)rootNode.SpiCmd.GetCmdWidth(ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY);
                        if (_bHexAddressDisplay)
                        {
                            // With a one-byte maximum, any nonzero width is shown as two hex
                            // digits. For example, 0x1234 is shown as "34".
                            if (MaxSpiCmdWidth == 1)
                            {
                                if (spiCmdWidth == 0)
                                {
                                    // Width 0 always shows "0", but unlike the address handler it
                                    // does not clear the stored command value.
                                    node.SpiCmdText = String.Format("{0:X}", (cmdVal & 0));
                                }
                                else
                                {
                                    node.SpiCmdText = String.Format("{0:X2}", (cmdVal & 0xFF));
                                }
                            }
                            else
                            {
                                // For larger maxima the digit count follows the width: 1 gives 2
                                // digits, 2 gives 4, 3 gives 6 and 4 gives 8. Other widths fall
                                // back to 4 digits.
                                if (spiCmdWidth == 0)
                                {
                                    node.SpiCmdText = String.Format("{0:X}", (cmdVal & 0));
                                }
                                else if (spiCmdWidth == 1)
                                {
                                    node.SpiCmdText = String.Format("{0:X2}", (cmdVal & 0xFF));
                                }
                                else if (spiCmdWidth == 2)
                                {
                                    node.SpiCmdText = String.Format("{0:X4}", (cmdVal & 0xFFFF));
                                }
                                else if (spiCmdWidth == 3)
                                {
                                    node.SpiCmdText = String.Format("{0:X6}", (cmdVal & 0xFFFFFF));
                                }
                                else if (spiCmdWidth == 4)
                                {
                                    node.SpiCmdText = String.Format("{0:X8}", (cmdVal));
                                }
                                else
                                {
                                    node.SpiCmdText = String.Format("{0:X4}", (cmdVal & 0xFFFF));
                                }
                            }
                        }
                        else
                        {
                            // Decimal mode shows the full value without masking.
                            node.SpiCmdText = Convert.ToString(cmdVal);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Parses the typed I2C address, stores it on the CommandInfo, and redraws the cell.
        /// </summary>
        private void onI2CAddressTextChange(object sender, EventArgs e)
        {
            IsModified = true;
            try
            {
                NodeTextBox tb = sender as NodeTextBox;
                if (tb != null)
                {
                    if (tb.Parent.CurrentNode != null)
                    {
                        CaptureTreeNode node = tb.Parent.CurrentNode.Tag as CaptureTreeNode;
                        if (node == null)
                        {
                            return;
                        }
                        
                        CommandInfo rootNode = node.Tag as CommandInfo;
                        if (rootNode == null)
                        {
                            return;
                        }
                        
                        string tmpText = node.I2CAddress;
                        bool IsRadixConverted = tmpText.Contains("0x") || Regex.Matches(tmpText, @"\b((2|0b)[0-9a-fA-F_]+)\b").Count > 0;
                        /* Only allow hex or decimal values */
                        tmpText = System.Text.RegularExpressions.Regex.Replace(tmpText, @"[^0-9a-fA-F]", "");

                        tmpText = tmpText.Replace("0x", "");
                        tmpText = tmpText.Replace("0b", "");
                        tmpText = tmpText.Replace("0p", "");
                        tmpText = tmpText.Replace("0P", "");

                        Match match = Regex.Match(tmpText, @"[0-9]+[\.]?[0-9]*");
                        if (match.Length == 0)
                        {
                            // Empty or non-numeric input puts the stored I2C address back into the
                            // cell.
                            node.I2CAddress = rootNode.I2CAddress.ToString();
                            return;
                        }

                        int i2cAdd = (int)rootNode.I2CAddress;

                        /* For backward compatibility for XML files ADDRESS as decimal 
                         * AND NEW XML files in hex as decimal to be compatible with XML files as decimal */
                        if (IsRadixConverted == true)
                        {
                            i2cAdd = Convert.ToInt32(match.Value, 16);
                        }
                        else
                        {
                            i2cAdd = Convert.ToInt32(match.Value);
                        }
                        // The full parsed value is stored. For example, "0x150" is cleaned to
                        // "0150" and stored as 336.
                        rootNode.I2CAddress = (UInt32)i2cAdd;
                        if (_bHexAddressDisplay)
                        {
                            // Hex mode always shows just the low byte as two digits, so 336 is
                            // shown as "50" while the model keeps 336.
                            node.I2CAddress = String.Format("{0:X2}", (i2cAdd & 0xFF));
                        }
                        else
                        {
                            node.I2CAddress = Convert.ToString(i2cAdd);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Parses the typed data width, limits it to 1 through 4 bytes, and stores it on the
        /// command. It then re-runs the byte-text handler so that cell follows the new width.
        /// </summary>
        private void onDataWidthTextChange(object sender, EventArgs e)
        {
            IsModified = true;
            try
            {
                NodeTextBox tb = sender as NodeTextBox;
                if (tb != null)
                {
                    if (tb.Parent.CurrentNode != null)
                    {
                        CaptureTreeNode node = tb.Parent.CurrentNode.Tag as CaptureTreeNode;
                        if (node == null)
                        {
                            return;
                        }

                        // Width edits can come from a child row. In that case the command model is
                        // read from the parent CaptureTreeNode, while the text is still read from
                        // and written to the edited row.
                        CaptureTreeNode currNode = node;
                        if (node.Parent is CaptureTreeNode)
                        {
                            currNode = node.Parent as CaptureTreeNode;
                        }
                        
                        CommandInfo rootNode = currNode.Tag as CommandInfo;
                        if (rootNode == null)
                        {
                            return;
                        }

                        string tmpText = node.DataWidthText;
                        bool IsRadixConverted = tmpText.Contains("0x") || Regex.Matches(tmpText, @"\b((2|0b)[0-9a-fA-F_]+)\b").Count > 0;
                        /* Only allow hex or decimal values */
                        tmpText = System.Text.RegularExpressions.Regex.Replace(tmpText, @"[^0-9a-fA-F]", "");

                        tmpText = tmpText.Replace("0x", "");
                        tmpText = tmpText.Replace("0b", "");
                        tmpText = tmpText.Replace("0p", "");
                        tmpText = tmpText.Replace("0P", "");

                        Match match = Regex.Match(tmpText, @"[0-9]+[\.]?[0-9]*");
                        if (match.Length == 0)
                        {
                            node.DataWidthText = rootNode.DataWidth.ToString();
                            return;
                        }
                        // Marked modified a second time, after the input is known to hold digits.
                        IsModified = true;
                        int dataWidth = rootNode.DataWidth;

                        /* For backward compatibility for XML files ADDRESS as decimal 
                         * AND NEW XML files in hex as decimal to be compatible with XML files as decimal */
                        if (IsRadixConverted == true)
                        {
                            dataWidth = Convert.ToInt32(match.Value, 16);
                        }
                        else
                        {
                            dataWidth = Convert.ToInt32(match.Value);
                        }

                        // The width is limited to the range 1 through 4. For example, "0" becomes
                        // 1 and "9" becomes 4.
                        if(dataWidth < 1)
                        {
                            dataWidth = 1;
                        }
                        else if(dataWidth > 4)
                        {
                            dataWidth = 4;
                        }
                        // The cell always shows the limited value in decimal, even when the input
                        // was hex.
                        node.DataWidthText = dataWidth.ToString();
                        rootNode.DataWidth = dataWidth;
                        
                        // Calls the byte-text handler directly with nodeTextBox8 as sender and no
                        // event arguments, so that handler runs against the same current tree row
                        // after DataWidth has changed.
                        onByteTextChange(nodeTextBox8, null);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Copies the typed communication interface text, without any parsing, onto the command.
        /// Edits on a child row go to the parent row's command.
        /// </summary>
        private void onCommInterfaceTextChange(object sender, EventArgs e)
        {
            IsModified = true;
            try
            {
                NodeTextBox tb = sender as NodeTextBox;
                if (tb != null)
                {
                    if (tb.Parent.CurrentNode != null)
                    {
                        CaptureTreeNode node = tb.Parent.CurrentNode.Tag as CaptureTreeNode;
                        
                        if (node == null)
                        {
                            return;
                        }
                        // Starts from the edited row and moves up to its parent when that parent
                        // is a CaptureTreeNode, as the width handlers also do.
                        CaptureTreeNode currNode = node;
                        
                        if (node.Parent is CaptureTreeNode)
                        {
                            currNode = node.Parent as CaptureTreeNode;
                        }

                        CommandInfo rootNode = currNode.Tag as CommandInfo;
                        if (rootNode == null)
                        {
                            return;
                        }

                        // The text is taken from the edited row, not from currNode.
                        rootNode.CommInterface = node.CommInterfaceText;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Parses the typed address increment, limits it to 0 through 4, and stores it on the
        /// command of the row or of its parent row.
        /// </summary>
        private void onAddressIncrementTextChange(object sender, EventArgs e)
        {
            IsModified = true;
            try
            {
                NodeTextBox tb = sender as NodeTextBox;
                if (tb != null)
                {
                    if (tb.Parent.CurrentNode != null)
                    {
                        CaptureTreeNode node = tb.Parent.CurrentNode.Tag as CaptureTreeNode;
                        if (node == null)
                        {
                            return;
                        }

                        CaptureTreeNode currNode = node;
                        if (node.Parent is CaptureTreeNode)
                        {
                            currNode = node.Parent as CaptureTreeNode;
                        }

                        CommandInfo rootNode = currNode.Tag as CommandInfo;
                        if (rootNode == null)
                        {
                            return;
                        }
                        
                        string tmpText = node.AddressIncrementText;
                        
                        bool IsRadixConverted = tmpText.Contains("0x") || Regex.Matches(tmpText, @"\b((2|0b)[0-9a-fA-F_]+)\b").Count > 0;

                        /* Only allow hex or decimal values */
                        tmpText = System.Text.RegularExpressions.Regex.Replace(tmpText, @"[^0-9a-fA-F]", "");

                        tmpText = tmpText.Replace("0x", "");
                        tmpText = tmpText.Replace("0b", "");
                        tmpText = tmpText.Replace("0p", "");
                        tmpText = tmpText.Replace("0P", "");

                        Match match = Regex.Match(tmpText, @"[0-9]+[\.]?[0-9]*");
                        if (match.Length == 0)
                        {
                            // Input with no digits puts the stored increment back into the cell.
                            node.AddressIncrementText = rootNode.AddressIncrement.ToString();
                            return;
                        }
                        IsModified = true;
                        int addrIncr = (int)rootNode.AddressIncrement;

                        /* For backward compatibility for XML files ADDRESS as decimal 
                         * AND NEW XML files in hex as decimal to be compatible with XML files as decimal */
                        if (IsRadixConverted == true)
                        {
                            addrIncr = Convert.ToInt32(match.Value, 16);
                        }
                        else
                        {
                            addrIncr = Convert.ToInt32(match.Value);
                        }

                        // Zero is kept as zero. Digit-only input cannot be negative, so in
                        // practice only values above 4 change, and they are capped at 4. For
                        // example, "6" becomes 4.
                        if (addrIncr == 0)
                        {
                            addrIncr = 0;
                        }
                        else if (addrIncr < 1)
                        {
                            addrIncr = 1;
                        }
                        else if (addrIncr > 4)
                        {
                            addrIncr = 4;
                        }
                        // The cell is rewritten in decimal with the limited value before the model
                        // is updated.
                        node.AddressIncrementText = addrIncr.ToString();
                        rootNode.AddressIncrement = (UInt32)addrIncr;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Parses a new address width from 0 to 4 bytes. It then adjusts the command's total byte
        /// length, the byte-count cell and the stored address so they all match the new width.
        /// </summary>
        private void onAddressWidthTextChange(object sender, EventArgs e)
        {
            IsModified = true;
            try
            {
                NodeTextBox tb = sender as NodeTextBox;
                if (tb != null)
                {
                    if (tb.Parent.CurrentNode != null)
                    {
                        CaptureTreeNode node = tb.Parent.CurrentNode.Tag as CaptureTreeNode;

                        if (node == null)
                        {
                            return;
                        }
                        CaptureTreeNode currNode = node;

                        if (node.Parent is CaptureTreeNode)
                        {
                            currNode = node.Parent as CaptureTreeNode;
                        }

                        CommandInfo rootNode = currNode.Tag as CommandInfo;
                        if (rootNode == null)
                        {
                            return;
                        }
                       
                        string tmpText = node.AddressWidthText;
                        bool IsRadixConverted = tmpText.Contains("0x") || Regex.Matches(tmpText, @"\b((2|0b)[0-9a-fA-F_]+)\b").Count > 0;

                        /* Only allow hex or decimal values */
                        tmpText = System.Text.RegularExpressions.Regex.Replace(tmpText, @"[^0-9a-fA-F]", "");

                        tmpText = tmpText.Replace("0x", "");
                        tmpText = tmpText.Replace("0b", "");
                        tmpText = tmpText.Replace("0p", "");
                        tmpText = tmpText.Replace("0P", "");

                        Match match = Regex.Match(tmpText, @"[0-9]+[\.]?[0-9]*");
                        if (match.Length == 0)
                        {
                            node.AddressWidthText = rootNode.AddressWidth.ToString();
                            return;
                        }
                        IsModified = true;
                        int addrWidth = rootNode.AddressWidth;

                        /* For backward compatibility for XML files ADDRESS as decimal 
                         * AND NEW XML files in hex as decimal to be compatible with XML files as decimal */
                        if (IsRadixConverted == true)
                        {
                            addrWidth = Convert.ToInt32(match.Value, 16);
                        }
                        else
                        {
                            addrWidth = Convert.ToInt32(match.Value);
                        }

                        // Width 0 is allowed and means no address. Values above 4 are capped at 4.
                        if (addrWidth == 0)
                        {
                            addrWidth = 0;
                        }
                        else if(addrWidth < 1)
                        {
                            addrWidth = 1;
                        }
                        else if(addrWidth > 4)
                        {
                            addrWidth = 4;
                        }
                        node.AddressWidthText = addrWidth.ToString();
                        
                        // The old address width is taken out of the total length and the new one
                        // added. For example, ByteLenght 6 with old width 2 and new width 3
                        // becomes 7.
                        rootNode.ByteLenght -= rootNode.AddressWidth;
                        rootNode.ByteLenght += addrWidth;
                        
                        // AddressWidth has to be updated after the length adjustment, because that
                        // adjustment reads the old width from it.
                        rootNode.AddressWidth = addrWidth;
                        
                        // The byte cell shows the total length minus the address bytes. Continuing
                        // the example, 7 - 3 = 4.
                        node.ByteText = ((int)(rootNode.ByteLenght - addrWidth)).ToString();
                        
                        // The current stored address is re-fitted to the new width below.
                        int addressVal = (int)rootNode.Address;
                        if (_bHexAddressDisplay)
                        {
                            if (addrWidth == 0)
                            {
                                // With no address bytes, the stored address is cleared and the
                                // cell shows "0".
                                node.ParamAddress = String.Format("{0:X}", (addressVal & 0));
                                rootNode.Address = 0;
                            }
                            else if (addrWidth == 1)
                            {
                                // Shrinking the width truncates the stored address itself, not
                                // just its display. For example, 0x1234 with width 1 is stored as
                                // 0x34 and shown as "34".
                                rootNode.Address = (UInt32)(addressVal & 0xFF);
                                node.ParamAddress = String.Format("{0:X2}", (addressVal & 0xFF));
                            }
                            else if (addrWidth == 2)
                            {
                                rootNode.Address = (UInt32)(addressVal & 0xFFFF);
                                node.ParamAddress = String.Format("{0:X4}", (addressVal & 0xFFFF));
                            }
                            else if (addrWidth == 3)
                            {
                                rootNode.Address = (UInt32)(addressVal & 0xFFFFFF);
                                node.ParamAddress = String.Format("{0:X6}", (addressVal & 0xFFFFFF));
                            }
                            else if (addrWidth == 4)
                            {
                                rootNode.Address = (UInt32)(addressVal);
                                node.ParamAddress = String.Format("{0:X8}", (addressVal));
                            }
                            else
                            {
                                // Any width not handled above keeps the low 16 bits.
                                rootNode.Address = (UInt32)(addressVal & 0xFFFF);
                                node.ParamAddress = String.Format("{0:X4}", (addressVal & 0xFFFF));
                            }
                        }
                        else
                        {
                            // In decimal mode the stored address is neither masked nor truncated,
                            // even when the width shrinks.
                            node.ParamAddress = Convert.ToString(addressVal);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Parses a new SPI command width, limits it to 0 through MaxSpiCmdWidth, stores it in two
        /// places on the command, and redraws the SPI command cell for that width.
        /// </summary>
        private void onSpiCmdWidthTextChange(object sender, EventArgs e)
        {
            IsModified = true;
            try
            {
                NodeTextBox tb = sender as NodeTextBox;
                if (tb != null)
                {
                    if (tb.Parent.CurrentNode != null)
                    {
                        CaptureTreeNode node = tb.Parent.CurrentNode.Tag as CaptureTreeNode;
                        
                        if (node == null)
                        {
                            return;
                        }
                        CaptureTreeNode currNode = node;
                        if (node.Parent is CaptureTreeNode)
                        {
                            currNode = node.Parent as CaptureTreeNode;
                        }

                        CommandInfo rootNode = currNode.Tag as CommandInfo;
                        if (rootNode == null)
                        {
                            return;
                        }

                        string tmpText = node.SpiCmdWidthText;
                        bool IsRadixConverted = tmpText.Contains("0x") || Regex.Matches(tmpText, @"\b((2|0b)[0-9a-fA-F_]+)\b").Count > 0;

                        /* Only allow hex or decimal values */
                        tmpText = System.Text.RegularExpressions.Regex.Replace(tmpText, @"[^0-9a-fA-F]", "");

                        tmpText = tmpText.Replace("0x", "");
                        tmpText = tmpText.Replace("0b", "");
                        tmpText = tmpText.Replace("0p", "");
                        tmpText = tmpText.Replace("0P", "");

                        Match match = Regex.Match(tmpText, @"[0-9]+[\.]?[0-9]*");
                        if (match.Length == 0)
                        {
                            // Input with no digits puts the stored custom command width back into
                            // the cell.
                            node.SpiCmdWidthText = rootNode.SpiCmd.GetCmdWidth(ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY).ToString();
                            return;
                        }
                        IsModified = true;
                        int spiCmdWidth = (int)rootNode.SpiCmd.GetCmdWidth(ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY);

                        /* For backward compatibility for XML files ADDRESS as decimal 
                         * AND NEW XML files in hex as decimal to be compatible with XML files as decimal */
                        if (IsRadixConverted == true)
                        {
                            spiCmdWidth = Convert.ToInt32(match.Value, 16);
                        }
                        else
                        {
                            spiCmdWidth = Convert.ToInt32(match.Value);
                        }

                        // Zero stays zero, and anything above MaxSpiCmdWidth is capped. For
                        // example, "4" with a maximum of 2 becomes 2.
                        if (spiCmdWidth == 0)
                        {
                            spiCmdWidth = 0;
                        }
                        else if (spiCmdWidth < 1)
                        {
                            spiCmdWidth = 1;
                        }
                        else if (spiCmdWidth > MaxSpiCmdWidth)
                        {
                            spiCmdWidth = MaxSpiCmdWidth;
                        }
                        node.SpiCmdWidthText = spiCmdWidth.ToString();
                        // The width is kept both on the command and inside its SPI command object,
                        // so both must be set together.
                        rootNode.SpiCmdWidth = spiCmdWidth;
                        rootNode.SpiCmd.SetCmdWidth(ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY, (UInt32)spiCmdWidth);

                        // The stored command value is read back so its text can be redrawn at the
                        // new width.
                        int spiCmd = (int)rootNode.SpiCmd.GetCmdValue(ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY);
                        if (_bHexAddressDisplay)
                        {
                            // 1 to 4 bytes give 2, 4, 6 or 8 hex digits, with the value masked to
                            // that many bytes. The stored value itself is not changed.
                            if (spiCmdWidth == 1)
                            {
                                node.SpiCmdText = String.Format("{0:X2}", (spiCmd & 0xFF));
                            }
                            else if (spiCmdWidth == 2)
                            {
                                node.SpiCmdText = String.Format("{0:X4}", (spiCmd & 0xFFFF));
                            }
                            else if (spiCmdWidth == 3)
                            {
                                node.SpiCmdText = String.Format("{0:X6}", (spiCmd & 0xFFFFFF));
                            }
                            else if (spiCmdWidth == 4)
                            {
                                node.SpiCmdText = String.Format("{0:X8}", (spiCmd));
                            }
                            else
                            {
                                // Width 0, and any other width, shows four hex digits. For
                                // example, value 0x5 with width 0 is shown as "0005".
                                node.SpiCmdText = String.Format("{0:X4}", (spiCmd & 0xFFFF));
                            }
                        }
                        else
                        {
                            node.SpiCmdText = Convert.ToString(spiCmd);
                        }
                    }
                }
            }
            catch { }
        }
    }
}
