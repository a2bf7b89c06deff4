/*
 * Event handlers for a node properties form that edit the node held in lclNode and keep the form's
 * controls in step with it. Most handlers change one part of the node: GPIO pin use, node ID
 * format and mailbox settings, slave-programming flags, spread-spectrum bits of nREG_A2B_PLLCTL,
 * or the apply-to-other-nodes mode. Many then set GraphUtility.IsRegValueChanged and call
 * RegisterView_EventHandler, so a register view can refresh. The save and load buttons share one
 * text format. It has a node-type and part-number line, a column-header line, then one
 * tab-separated row per register with address, name, current value and default value.
 */
using System.Linq;

namespace A2B
{
    public partial class zaltemex42xnodeproperties_win : System.Windows.Forms.Form
    {
        /// <summary>
        /// Derives the GPIO number from the last character of the ComboBox's name, so
        /// "cmbBox_Gpio5" gives 5. When that pin is being given a use while a conflicting function
        /// already claims it, the handler warns the user. It then stores the chosen item index in
        /// lclNode.oCustomNodeID.aGpioVal at that GPIO number.
        /// </summary>
        private void cmbBox_Gpiox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (sender is System.Windows.Forms.ComboBox)
            {
                System.Char aChar;

                System.Windows.Forms.ComboBox comboBox = new System.Windows.Forms.ComboBox();

                comboBox = (System.Windows.Forms.ComboBox)sender;

                string lclStr = comboBox.Name;

                aChar = lclStr[lclStr.Length - 1];

                // Char.GetNumericValue returns a double, so '5' becomes 5.0 and the cast gives 5;
                // only a single trailing digit is read, so names must end in 0 to 7.
                int nIndex = (int)System.Char.GetNumericValue(aChar);

                object selectedItem = comboBox.Items[comboBox.SelectedIndex];

                // Stays empty unless a case below finds a conflict; the warning after the switch
                // fires only when this holds a message.
                string lclConflictMessage = "";

                // Appended after the conflict text so the warning carries both the pin-specific
                // reason and this shared message.
                string lclMsg = Sigmastudio_Resources.Strings.ADI_SEQ_CNTL_CLOSING;

                switch (nIndex)
                {
                    case 1:
                        if (selectedItem.ToString() != GPIO_UNUSED && lclNode.gpioMuxInfo.ClkOut1Mask == 1)
                        { lclConflictMessage = Sigmastudio_Resources.Strings.ADI_GPIO1_IN_USE; }

                        break;
                    case 2:
                        // The ClkOut2 conflict is only reported for slave nodes; on other node
                        // types GPIO2 never raises a warning here.
                        if (selectedItem.ToString() != GPIO_UNUSED && lclNode.gpioMuxInfo.ClkOut2Mask == 1 && lclNode.eType == A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                        { lclConflictMessage = Sigmastudio_Resources.Strings.ADI_GPIO2_IN_USE; }

                        break;
                    case 3:
                        if (selectedItem.ToString() != GPIO_UNUSED && lclNode.gpioMuxInfo.Tx0Mask == 1)
                        { lclConflictMessage = Sigmastudio_Resources.Strings.ADI_GPIO3_IN_USE; }
                        break;
                    case 4:
                        if (selectedItem.ToString() != GPIO_UNUSED)
                        {
                            // Bit 0x08 of nREG_A2B_I2SGCFG picks which GPIO4 warning is shown; for
                            // example, I2SGCFG 0x0C has the bit set and gives ADI_GPIO4_IN_USE,
                            // while 0x04 gives the I2S-mode message.
                            bool bCheckValue = (lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x08) == 0x08 ? true : false;

                            if (lclNode.gpioMuxInfo.Tx1Mask == 1 && bCheckValue == true)
                            {
                                lclConflictMessage = Sigmastudio_Resources.Strings.ADI_GPIO4_IN_USE;
                            }
                            else if (lclNode.gpioMuxInfo.Tx1Mask == 1)
                            {
                                lclConflictMessage = Sigmastudio_Resources.Strings.ADI_GPIO4_I2SMODE_IN_USE;
                            }
                        }
                        break;
                    case 5:
                        if (selectedItem.ToString() != GPIO_UNUSED)
                        {
                            // Rx0 is checked before PDM0, so when both masks are 1 only the Rx0
                            // message appears; GPIO6 below follows the same order.
                            if (lclNode.gpioMuxInfo.Rx0Mask == 1)
                            { lclConflictMessage = Sigmastudio_Resources.Strings.ADI_GPIO5_IN_USE; }
                            else if (lclNode.gpioMuxInfo.PDM0Mask == 1)
                            { lclConflictMessage = Sigmastudio_Resources.Strings.ADI_GPIO5_PDM0_IN_USE; }
                        }

                        break;
                    case 6:
                        if (selectedItem.ToString() != GPIO_UNUSED)
                        {
                            if (lclNode.gpioMuxInfo.Rx0Mask == 1)
                            { lclConflictMessage = Sigmastudio_Resources.Strings.ADI_GPIO6_IN_USE; }
                            else if (lclNode.gpioMuxInfo.PDM0Mask == 1)
                            { lclConflictMessage = Sigmastudio_Resources.Strings.ADI_GPIO6_PDM0_IN_USE; }
                        }

                        break;
                    case 7:
                        // GPIO7 has a conflict check only on nodes where IsChiron() is true; on
                        // other parts any selection passes without a warning.
                        if (lclNode.IsChiron())
                        {
                            if (selectedItem.ToString() != GPIO_UNUSED && lclNode.gpioMuxInfo.PDMAltClkMask == 1)
                            { lclConflictMessage = Sigmastudio_Resources.Strings.ADI_GPIO7_PDMALT_IN_USE; }
                        }
                        break;
                    // GPIO0 has no conflicting function here, so its choice is always stored
                    // without a prompt.
                    case 0:
                        break;
                }

                if (selectedItem.ToString() != GPIO_UNUSED && lclConflictMessage != "")
                {
                    System.Windows.Forms.DialogResult lclMsgRes = Analog.Logging.SigmaMessageBox.Show( lclConflictMessage + lclMsg,
                        Sigmastudio_Resources.Strings.ADI_WARNING_MSG_CAPTION,
                        System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    // Cancel moves the selection back to the GPIO_UNUSED entry. Setting
                    // SelectedIndex raises this handler again, and that nested call sees
                    // GPIO_UNUSED, so it raises no prompt. On OK the conflicting choice is kept.
                    if (lclMsgRes == System.Windows.Forms.DialogResult.Cancel)
                    { comboBox.SelectedIndex = comboBox.Items.IndexOf(GPIO_UNUSED); }
                }

                // The stored value is the item's index in the list, not its text, and it is read
                // after any Cancel reset, so a cancelled choice is saved as the GPIO_UNUSED index.
                lclNode.oCustomNodeID.aGpioVal[(int)System.Char.GetNumericValue(aChar)] = System.Convert.ToByte(comboBox.SelectedIndex);
                if (RegisterView_EventHandler != null)
                {
                    // The flag is set before RegisterView_EventHandler is invoked so the listener sees the register state
                    // as changed.
                    A2B.NodeProperties.GraphUtility.IsRegValueChanged = true;
                    RegisterView_EventHandler(null, null);
                }
            }
        }

        /// <summary>
        /// Renders each byte as two upper-case hex digits with no separators. For example, {0x41,
        /// 0x0A} gives "410A", and an empty array gives "".
        /// </summary>
        public static string GetByteArrayAsNumberString(byte[] byteArr)
        {
            string strMacAddress = "";
            for (int i = 0; i < byteArr.Length; i++)
            {
                strMacAddress += string.Format("{0:X2}", byteArr[i]);
            }
            return strMacAddress;
        }

        /// <summary>
        /// Turns each non-zero byte into the character with that code and skips zero bytes. For
        /// example, {0x41, 0x00, 0x42} gives "AB", so zero padding in a fixed-size ID does not
        /// appear in the text.
        /// </summary>
        private string GetByteArrayAsCharString(byte[] byteArr)
        {
            string strMacAddress = "";
            char aChar = ' ';
            for (int i = 0; i < byteArr.Length; i++)
            {
                if (byteArr[i] != 0)
                {
                    aChar = System.Convert.ToChar(byteArr[i]);
                    strMacAddress += aChar.ToString();
                }
            }
            return strMacAddress;
        }

        /// <summary>
        /// Switches the node ID text box to character form. Existing text is first converted to
        /// bytes by StringToByteArray and shown as characters.
        /// </summary>
        private void rdNodeIdString_CheckedChanged(object sender, System.EventArgs e)
        {
            lclNode.oCustomNodeID.bStringNodeId = rdNodeIdString.Checked;
            if (lclNode.oCustomNodeID.bStringNodeId == true)
            {
                if (txtBox_NodeId.Text != "")
                {
                    byte[] lclNodeIDbytes = StringToByteArray(txtBox_NodeId.Text);
                    txtBox_NodeId.Text = GetByteArrayAsCharString(lclNodeIDbytes);
                }
                else
                {
                    txtBox_NodeId.Text = GetByteArrayAsCharString(lclNode.oCustomNodeID.NodeId);
                    if (txtBox_NodeId.Text == "")
                    {
                        txtBox_NodeId.Text = lclNode.NodeName;
                    }
                }
            }
            if (RegisterView_EventHandler != null)
            {
                A2B.NodeProperties.GraphUtility.IsRegValueChanged = true;
                RegisterView_EventHandler(null, null);
            }
        }

        /// <summary>
        /// Switches the node ID text box to hex form. The flag is stored inverted because
        /// bStringNodeId is true for string IDs.
        /// </summary>
        private void rdNodeIdNumber_CheckedChanged(object sender, System.EventArgs e)
        {
            lclNode.oCustomNodeID.bStringNodeId = !rdNodeIdNumber.Checked;
            if (lclNode.oCustomNodeID.bStringNodeId == false)
            {
                if (txtBox_NodeId.Text != "")
                {
                    // ASCII encoding gives one byte per character, so "AB" becomes {0x41, 0x42}
                    // and is shown as "4142". Characters outside ASCII are encoded as '?' (0x3F).
                    byte[] lclNodeIDbytes = System.Text.Encoding.ASCII.GetBytes(txtBox_NodeId.Text);
                    txtBox_NodeId.Text = GetByteArrayAsNumberString(lclNodeIDbytes);
                }
                else
                {
                    txtBox_NodeId.Text = GetByteArrayAsNumberString(lclNode.oCustomNodeID.NodeId);
                }
            }
            if (RegisterView_EventHandler != null)
            {
                A2B.NodeProperties.GraphUtility.IsRegValueChanged = true;
                RegisterView_EventHandler(null, null);
            }
        }

        /// <summary>
        /// Writes the node's registers to a text file. The first line names the node type and part
        /// number, followed by a column-header line and one row per named register sorted by
        /// address. Any exception, including failures creating the file, is caught and its message
        /// shown.
        /// </summary>
        private void btnDownloadRegisters_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.SaveFileDialog lclSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
                lclSaveFileDialog.AddExtension = true;
                lclSaveFileDialog.Filter =  Sigmastudio_Resources.Strings.ADI_A2B_REG_VIEW_DLG_FILTER;
                lclSaveFileDialog.Title = Sigmastudio_Resources.Strings.ADI_A2B_REG_VIEW_DLG_TITLE;

                // The suggested file name uses the node's name when it has one; otherwise it falls
                // back to the master or slave label.
                if (lclNode.NodeName != null)
                { lclSaveFileDialog.FileName = lclNode.NodeName + Sigmastudio_Resources.Strings.ADI_A2B_REG_VIEW_FILE_TYPE; }
                else if (lclNode.eType == A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                { lclSaveFileDialog.FileName = Sigmastudio_Resources.Strings.ADI_MASTER_NODE + Sigmastudio_Resources.Strings.ADI_A2B_REG_VIEW_FILE_TYPE; }
                else
                { lclSaveFileDialog.FileName = Sigmastudio_Resources.Strings.ADI_SLAVE_NODE + Sigmastudio_Resources.Strings.ADI_A2B_REG_VIEW_FILE_TYPE; }

                if (lclSaveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // When the register name list is empty, UpdateRegViewGenericTab is called for
                    // the node's type before the list below is read.
                    if (comboBxRegisterName.Items.Count == 0)
                    {
                        this.UpdateRegViewGenericTab(lclNode.eType);
                    }

                    // A new properties object supplies the default-value column. Product and
                    // version are copied from the node so the defaults are looked up with the same
                    // identity values as the live registers.
                    A2B.NodeProperties.RALDAREN_A2B_NODE_PROPERTIES lclNodeProps = new A2B.NodeProperties.RALDAREN_A2B_NODE_PROPERTIES();
                    lclNodeProps.nIDRegister.nREG_A2B_PRODUCT = lclNode.oProperties.nIDRegister.nREG_A2B_PRODUCT;
                    lclNodeProps.nIDRegister.nREG_A2B_VERSION = lclNode.oProperties.nIDRegister.nREG_A2B_VERSION;

                    System.IO.StreamWriter lclStreamWriter = new System.IO.StreamWriter(lclSaveFileDialog.FileName);
                    string lclNodeType = (lclNode.eType == A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER ? Sigmastudio_Resources.Strings.ADI_NODE_TYPE_MASTER : Sigmastudio_Resources.Strings.ADI_NODE_TYPE_SLAVE);
                    lclStreamWriter.WriteLine(Sigmastudio_Resources.Strings.ADI_NODE_TYPE_HDR + lclNodeType + Sigmastudio_Resources.Strings.ADI_PART_NO_HDR + lclNode.ePartNum.ToString());
                    lclStreamWriter.WriteLine(Sigmastudio_Resources.Strings.ADI_REG_ADDRESS_HDR);
                    System.Collections.Generic.Dictionary<string, uint> unsortedDict = new System.Collections.Generic.Dictionary<string, uint>();
                    for (int i = 0; i < comboBxRegisterName.Items.Count; i++)
                    {
                        string strKey = (string)comboBxRegisterName.Items[i];
                        uint uAddrValue = this.UpdateAddrForRegisterName(strKey);

                        // Names whose address comes back as 0xFF are left out of the file. Each
                        // remaining name becomes a dictionary key, so a repeated name would throw
                        // ArgumentException, which the catch reports.
                        if (uAddrValue != 0xFF)
                        {
                            unsortedDict.Add(strKey, uAddrValue);
                        }
                    }

                    // Rows come out in ascending address order whatever order the names had in the
                    // ComboBox.
                    foreach(System.Collections.Generic.KeyValuePair<string, uint> pair in unsortedDict.OrderBy((System.Collections.Generic.KeyValuePair<string, uint> regPair) => regPair.Value).ToList())
                    {
                        string strKey = pair.Key;
                        uint uAddrValue = pair.Value;

                        uint regValue = A2B.NodeProperties.GraphUtility.GetRegisterValue(lclNode.oProperties, uAddrValue);
                        uint lclDefaultRegValue = A2B.NodeProperties.GraphUtility.GetRegisterValue(lclNodeProps, uAddrValue);
                        // Row layout is tab, address, name, current value, default value, each
                        // number in hex with at least two digits. For example, address 0x1A with
                        // value 5 and default 0 writes "\t1A\tNAME\t05\t00".
                        lclStreamWriter.WriteLine("\t" + string.Format("{0:X2}", uAddrValue) + "\t" + strKey + "\t" + string.Format("{0:X2}", regValue) + "\t" + string.Format("{0:X2}", lclDefaultRegValue));
                    }

                    lclStreamWriter.Close();
                }
            }
            catch (System.Exception ex)
            {
                Analog.Logging.SigmaMessageBox.Show(Sigmastudio_Resources.Strings.ADI_A2B_REG_VIEW_ERROR_WRITING + ex.Message);
            }
        }

        /// <summary>
        /// Loads a register file written by the save button and applies each row to the node. It
        /// first compares the file's node type, or its part number, with the current node and lets
        /// the user stop on a mismatch. Any read or parse exception is caught and shown in an error
        /// box.
        /// </summary>
        private void btnUploadRegisters_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.OpenFileDialog lclOpenFileDialog = new System.Windows.Forms.OpenFileDialog();

                lclOpenFileDialog.AddExtension = true;
                lclOpenFileDialog.Filter = Sigmastudio_Resources.Strings.ADI_A2B_REG_VIEW_DLG_FILTER;
                lclOpenFileDialog.Title = Sigmastudio_Resources.Strings.ADI_A2B_READ_DUMP_DLG_TITLE;
                if (lclOpenFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    System.IO.StreamReader lclStreamReader = new System.IO.StreamReader(lclOpenFileDialog.FileName);

                    System.String line = lclStreamReader.ReadLine();
                    System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(Sigmastudio_Resources.Strings.ADI_A2B_REG_VIEW_REGEX);
                    // The first line is split with the resource regex; element 1 must hold the
                    // node type text and element 3 the part number. An empty file makes ReadLine
                    // return null, and Split then throws into the catch.
                    string[] strList = regex.Split(line);
                    string lclNodeTypeStr = strList[1];
                    string lclPartNoStr = strList[3];

                    // Any node type text other than the master or slave strings maps to
                    // RALDAREN_A2B_INVALID. That never equals the node's type, so it always
                    // triggers the mismatch prompt.
                    A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE lclNodeType = (A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE)(lclNodeTypeStr == Sigmastudio_Resources.Strings.ADI_NODE_TYPE_MASTER ?
                        A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER : (lclNodeTypeStr == Sigmastudio_Resources.Strings.ADI_NODE_TYPE_SLAVE) ? A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE : A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_INVALID);

                    string lclCurNodeType = (lclNode.eType == A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER ? Sigmastudio_Resources.Strings.ADI_NODE_TYPE_MASTER : Sigmastudio_Resources.Strings.ADI_NODE_TYPE_SLAVE);
                    // The part number is compared only when the node types match; a type mismatch
                    // the user accepts skips the part-number check.
                    if (lclNode.eType != lclNodeType )
                    {
                        System.Windows.Forms.DialogResult lclMsgRes = Analog.Logging.SigmaMessageBox.Show( Sigmastudio_Resources.Strings.ADI_A2B_INVALID_REG_FILE_1 + lclNodeTypeStr + 
                            Sigmastudio_Resources.Strings.ADI_A2B_INVALID_REG_FILE_2 + lclCurNodeType + Sigmastudio_Resources.Strings.ADI_A2B_INVALID_REG_FILE_3,
                            Sigmastudio_Resources.Strings.ADI_A2B_INVALID_REG_FILE_QUESTION, 
                            System.Windows.Forms.MessageBoxButtons.YesNo,
                            System.Windows.Forms.MessageBoxIcon.Exclamation);
                        if (lclMsgRes == System.Windows.Forms.DialogResult.No)
                        { return; }
                    }
                    else
                    {
                        if(lclNode.ePartNum.ToString() != lclPartNoStr )
                        {
                            System.Windows.Forms.DialogResult lclMsgRes = Analog.Logging.SigmaMessageBox.Show(Sigmastudio_Resources.Strings.ADI_A2B_INVALID_REG_FILE_1 + lclPartNoStr +
                                Sigmastudio_Resources.Strings.ADI_A2B_INVALID_REG_FILE_2 + lclNode.ePartNum.ToString() + Sigmastudio_Resources.Strings.ADI_A2B_INVALID_REG_FILE_3,
                                Sigmastudio_Resources.Strings.ADI_A2B_INVALID_REG_FILE_QUESTION,
                                System.Windows.Forms.MessageBoxButtons.YesNo,
                                System.Windows.Forms.MessageBoxIcon.Exclamation);
                            if (lclMsgRes == System.Windows.Forms.DialogResult.No)
                            { return; }
                        }
                    }

                    // Discards the column-header line so the loop sees only register rows.
                    line = lclStreamReader.ReadLine();

                    while ((line = lclStreamReader.ReadLine()) != null)
                    {
                        string[] tokenList = regex.Split(line);

                        // Tokens 0 and 2 of each row are parsed as hex address and value. A
                        // malformed row throws into the catch, and rows read before it have
                        // already been applied to the node.
                        System.UInt32 lclRegister = System.Convert.ToUInt32(tokenList[0].Trim(), 16);
                        System.UInt32 lclValue = System.Convert.ToUInt32(tokenList[2].Trim(), 16);

                        // The file's value goes through ApplyMasksToAD242xRegister for this node's
                        // part and type before AssignValueToRegister stores it.
                        uint regValue = A2B.NodeProperties.GraphUtility.ApplyMasksToAD242xRegister(lclRegister, (int)lclValue, lclNode.ePartNum, lclNode.eType);

                        A2B.NodeProperties.GraphUtility.AssignValueToRegister(lclNode, lclRegister,regValue , false);
                    }
                    lclStreamReader.Close();
                    // The form is refreshed from the node only after every row has been applied.
                    UpdateDevicePropertiesWin(ref lclNode);
                    this.Invalidate();
                }
            }
            catch (System.Exception ex)
            {
                Analog.Logging.SigmaMessageBox.Show( Sigmastudio_Resources.Strings.ADI_A2B_REG_VIEW_ERROR_READING + ex.Message,
                    Sigmastudio_Resources.Strings.ADI_A2B_REG_VIEW_UPLOAD,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The four slave-programming check boxes each map their state to 1 or 0 in one
        /// lclNode.oSlvPrgRegSettings field. Unlike the node ID handlers, they do not raise
        /// RegisterView_EventHandler.
        /// </summary>
        private void chkbx_prgbyslv1_CheckedChanged(object sender, System.EventArgs e)
        {
            new System.Windows.Forms.CheckBox();

            System.Windows.Forms.CheckBox lclCheckBox = (System.Windows.Forms.CheckBox)sender;

            bool lclChecked = lclCheckBox.Checked;

            if (lclChecked)
            {
                lclNode.oSlvPrgRegSettings.nI2SReg = 1;
            }
            else
            {
                lclNode.oSlvPrgRegSettings.nI2SReg = 0;
            }
        }

        private void chkbx_prgbyslv2_CheckedChanged(object sender, System.EventArgs e)
        {
            new System.Windows.Forms.CheckBox();

            System.Windows.Forms.CheckBox lclCheckBox = (System.Windows.Forms.CheckBox)sender;

            bool lclChecked = lclCheckBox.Checked;

            if (lclChecked)
            {
                lclNode.oSlvPrgRegSettings.nRateReg = 1;
            }
            else
            {
                lclNode.oSlvPrgRegSettings.nRateReg = 0;
            }
        }

        private void chkbx_prgbyslv3_CheckedChanged(object sender, System.EventArgs e)
        {
            new System.Windows.Forms.CheckBox();

            System.Windows.Forms.CheckBox lclCheckBox = (System.Windows.Forms.CheckBox)sender;

            bool lclChecked = lclCheckBox.Checked;

            if (lclChecked)
            {
                lclNode.oSlvPrgRegSettings.nPinConfigReg = 1;
            }
            else
            {
                lclNode.oSlvPrgRegSettings.nPinConfigReg = 0;
            }
        }

        private void chkbx_prgbyslv4_CheckedChanged(object sender, System.EventArgs e)
        {
            new System.Windows.Forms.CheckBox();

            System.Windows.Forms.CheckBox lclCheckBox = (System.Windows.Forms.CheckBox)sender;

            bool lclChecked = lclCheckBox.Checked;

            if (lclChecked)
            {
                lclNode.oSlvPrgRegSettings.nGpioDConfigReg = 1;
            }
            else
            {
                lclNode.oSlvPrgRegSettings.nGpioDConfigReg = 0;
            }
        }

        /// <summary>
        /// Writes the spread-spectrum mode into bits 6 and 7 (mask 0xC0) of nREG_A2B_PLLCTL. It
        /// first clears those bits with 0xFFFF - 0xC0 = 0xFF3F, so the old mode never mixes with
        /// the new one.
        /// </summary>
        private void cmboBox_SsMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ComboBox lclComboBox = (System.Windows.Forms.ComboBox)sender;

            ushort uRegMaskValue = 0, uVal = 0;

            // Clear before writing the value
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL &= 0xFFFF - 0xC0;

            // Index 2, for example, ORs in 0x80, and uVal below is PLLCTL & 0x80 = 0x80. Index 0
            // and any index outside 0 to 3 leave both bits clear.
            switch (lclComboBox.SelectedIndex)
            {
                case 0:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x00;
                    uRegMaskValue = 0x00;
                    break;
                case 1:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x40;
                    uRegMaskValue = 0x40;
                    break;
                case 2:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x80;
                    uRegMaskValue = 0x80;
                    break;
                case 3:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0xC0;
                    uRegMaskValue = 0xC0;
                    break;
                default:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x00;
                    uRegMaskValue = 0x00;
                    break;
            }

            // UpdateToRegister receives the full field mask 0xC0 with the masked value. For index
            // 0, uVal is 0, so the mode bits are written as cleared.
            uVal = (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & uRegMaskValue);
            UpdateToRegister(0x40,
                            0xC0, uVal, false);
        }

        /// <summary>
        /// Same clear-then-set steps as the mode handler, but for the spread-spectrum frequency in
        /// bits 0 and 1 (mask 0x03). For example, index 3 clears with 0xFFFC and sets 0x03.
        /// </summary>
        private void cmboBox_SsFreq_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ComboBox lclComboBox = (System.Windows.Forms.ComboBox)sender;

            ushort uRegMaskValue = 0, uVal = 0;

            // Clear before writing the value
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL &= 0xFFFF - 0x03;

            switch (lclComboBox.SelectedIndex)
            {
                case 0:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x00;
                    uRegMaskValue = 0x00;
                    break;
                case 1:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x01;
                    uRegMaskValue = 0x01;
                    break;
                case 2:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x02;
                    uRegMaskValue = 0x02;
                    break;
                case 3:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x03;
                    uRegMaskValue = 0x03;
                    break;
                default:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x00;
                    uRegMaskValue = 0x00;
                    break;
            }

            uVal = (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & uRegMaskValue);
            UpdateToRegister(0x40,
                            0x03, uVal, false);
        }

        /// <summary>
        /// Clears bit 3 (0x08) of nREG_A2B_PLLCTL for low depth. The OR with 0 leaves it clear, so
        /// uVal is always 0 here.
        /// </summary>
        private void rdioBtn_SsDepthLow_CheckedChanged(object sender, System.EventArgs e)
        {
            ushort uRegMaskValue = 0x08, uVal = 0;

            // Clear before writing the value
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL &= 0xFFFF - 0x08;


            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x00;


            uVal = (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & uRegMaskValue);
            UpdateToRegister(0x40,
                            uRegMaskValue, uVal, false);
        }

        /// <summary>
        /// Clears then sets bit 3 (0x08) of nREG_A2B_PLLCTL for high depth, so uVal is always 0x08
        /// and UpdateToRegister gets mask 0x08, value 0x08.
        /// </summary>
        private void rdioBtn_SsDepthHigh_CheckedChanged(object sender, System.EventArgs e)
        {
            ushort uRegMaskValue = 0x08, uVal = 0;

            // Clear before writing the value
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL &= 0xFFFF - 0x08;


            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x08;


            uVal = (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & uRegMaskValue);
            UpdateToRegister(0x40,
                            uRegMaskValue, uVal, false);
        }

        /// <summary>
        /// While node authentication is ignored, the version ComboBox is disabled, and it is
        /// enabled again when the box is cleared.
        /// </summary>
        private void chkBox_IgnoreTranscvrAuth_CheckedChanged(object sender, System.EventArgs e)
        {
            lclNode.bIgnoreNodeAuthentication = chkBox_IgnoreTranscvrAuth.Checked;
            cmBx_Version.Enabled = !chkBox_IgnoreTranscvrAuth.Checked;
            if (RegisterView_EventHandler != null)
            {
                A2B.NodeProperties.GraphUtility.IsRegValueChanged = true;
                RegisterView_EventHandler(null, null);
            }
        }

        /// <summary>
        /// Opens at most one analyzer window per node. bAnlyzrWinOpenStat is set before the window
        /// is shown and cleared only by Anlyzr_OnAnalyzerWinClosed, so further clicks do nothing
        /// while a window is open.
        /// </summary>
        private void btnAnalyzerConnect_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!lclNode.bAnlyzrWinOpenStat)
                {
                    A2BAnalyzer.A2BAnalyzerWin lclAnlyzrWin = new A2BAnalyzer.A2BAnalyzerWin();
                    lclAnlyzrWin.OnAnalyzerWinClosed += new System.EventHandler(Anlyzr_OnAnalyzerWinClosed);

                    lclNode.bAnlyzrWinOpenStat = true;
                    if (this.lclNode.eType == A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                    {
                        // A slave's master is looked up from the upper byte of its nID; for
                        // example, nID 0x0103 searches with 0x0100.
                        int lclMasterNodeId = A2B.NodeProperties.GraphUtility.raldaren_a2b_getMasterNodeIndex(A2B.NodeProperties.ADI_A2B_SharedObjects.A2BGraph, (ushort)(this.lclNode.nID & 0xff00));

                        A2B.NodeProperties.ADI_A2B_NODE lclMasterNode = (A2B.NodeProperties.ADI_A2B_NODE)A2B.NodeProperties.ADI_A2B_SharedObjects.A2BGraph[lclMasterNodeId];

                        // The master's slot format is copied into the slave before
                        // SetAnalyzerNode, so the analyzer is set up with the master's slot
                        // format.
                        this.lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT = lclMasterNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT;
                    }

                    lclAnlyzrWin.SetAnalyzerNode(lclNode);

                    lclAnlyzrWin.Show();
                }
            }
            catch (System.Exception ex)
            {
                Analog.Logging.SigmaMessageBox.Show(Sigmastudio_Resources.Strings.ADI_ANLYZR_CLICK_FAILED_PREFIX + ex.Message, Sigmastudio_Resources.Strings.ADI_ANLYZR_CLICK_FAILED_POSTFIX,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Subscribed to the analyzer window's close event; clearing the flag lets the connect
        /// button open a new window.
        /// </summary>
        private void Anlyzr_OnAnalyzerWinClosed(object sender, System.EventArgs e)
        {
            lclNode.bAnlyzrWinOpenStat = false;
        }

        private void lblQmarkTip_Click(object sender, System.EventArgs e)
        {
            Analog.Logging.SigmaMessageBox.Show(Sigmastudio_Resources.Strings.ADI_WHAT_IS_NODEID,Sigmastudio_Resources.Strings.ADI_INFO_MSG_CAPTION,
                                         System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        private void lblQmarkTip_MouseLeave(object sender, System.EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void lblQmarkTip_MouseEnter(object sender, System.EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        /// <summary>
        /// Mailbox timeout and retry count below are copied from their up-down controls into
        /// oCustomNodeID as ints, and the register view is notified each time.
        /// </summary>
        private void nup_MailBxTimeOut_ValueChanged(object sender, System.EventArgs e)
        {
            lclNode.oCustomNodeID.nMaxTimeOut = (int)nup_MailBxTimeOut.Value;
            if (RegisterView_EventHandler != null)
            {
                A2B.NodeProperties.GraphUtility.IsRegValueChanged = true;
                RegisterView_EventHandler(null, null);
            }
        }

        private void nup_CustAuthRetryCnt_ValueChanged(object sender, System.EventArgs e)
        {
            lclNode.oCustomNodeID.nRetryCnt = (int)nup_CustAuthRetryCnt.Value;
            if (RegisterView_EventHandler != null)
            {
                A2B.NodeProperties.GraphUtility.IsRegValueChanged = true;
                RegisterView_EventHandler(null, null);
            }
        }

        /// <summary>
        /// Turns apply-to-other-nodes mode on or off. Turning it on needs a Yes to the
        /// confirmation. It shows the apply button, fills the node list, hooks the click handlers
        /// and tints the general tab.
        /// </summary>
        private void chkBxApplyToAllNodes_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkBxApplyToAllNodes.Checked)
            {
                if ( Analog.Logging.SigmaMessageBox.Show(Sigmastudio_Resources.Strings.ADI_A2B_ZM_TAB_APPLYTO_ALLNODES,Sigmastudio_Resources.Strings.ADI_INFO_MSG_CAPTION, System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                {
                    bApplyToAllNodes = true;
                    btnApplyToOtherNodes.Visible = true;
                    this.populateOtherNodesList();
                    btnApplyToOtherNodes.Click += new System.EventHandler(this.btnApplyToOtherNodes_Click);
                    MainTab_GeneralView.Click += new System.EventHandler(MainTab_GeneralView_Click);
                    MainTab_GeneralView.BackColor = System.Drawing.Color.Bisque;
                }
                else
                {
                    // On No, this handler is unhooked before the box is unchecked and rehooked
                    // after. Without that, unchecking would re-enter and run the turn-off path.
                    chkBxApplyToAllNodes.CheckedChanged -= new System.EventHandler(chkBxApplyToAllNodes_CheckedChanged);
                    chkBxApplyToAllNodes.Checked = false;
                    chkBxApplyToAllNodes.CheckedChanged += new System.EventHandler(chkBxApplyToAllNodes_CheckedChanged);
                }
            }
            else
            {
                bApplyToAllNodes = false;
                btnApplyToOtherNodes.Visible = false;
                MainTab_GeneralView.BackColor = System.Drawing.SystemColors.Control;
                bOtherNodeListVisible = false;
                cklBxApplyToOtherNodes.Visible = false;
                // Removing a new delegate for the same method and target detaches the one added
                // when the mode was turned on, so repeated on/off cycles do not stack click
                // handlers.
                btnApplyToOtherNodes.Click -= new System.EventHandler(this.btnApplyToOtherNodes_Click);
                MainTab_GeneralView.Click -= new System.EventHandler(MainTab_GeneralView_Click);
            }
        }

        /// <summary>
        /// Adds every ADI_A2B_NODE in the shared graph to the checked list, each pre-checked. The
        /// Contains test keeps repeat calls from adding an entry twice, and the local lclNode here
        /// hides the form's field.
        /// </summary>
        void populateOtherNodesList()
        {
            for (int i = 0; i < A2B.NodeProperties.ADI_A2B_SharedObjects.A2BGraph.Count; i++)
            {
                if (A2B.NodeProperties.ADI_A2B_SharedObjects.A2BGraph[i] is A2B.NodeProperties.ADI_A2B_NODE)
                {
                    A2B.NodeProperties.ADI_A2B_NODE lclNode = (A2B.NodeProperties.ADI_A2B_NODE)A2B.NodeProperties.ADI_A2B_SharedObjects.A2BGraph[i];
                    if (lclNode.eType == A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                    {
                        // Slave entries show the low byte of nID; for example, nID 0x0103 gives
                        // the list prefix followed by "3 - " and the name.
                        string lclStr = Sigmastudio_Resources.Strings.ADI_SLAVE_NODE_LIST_STR + (lclNode.nID & 0xff) + " - " + lclNode.NodeName;
                        if (!cklBxApplyToOtherNodes.Items.Contains(lclStr))
                        {
                            cklBxApplyToOtherNodes.Items.Add(lclStr, true);
                        }
                    }
                    else
                    {
                        string lclStr = Sigmastudio_Resources.Strings.ADI_MASTER_NODE_LIST_STR + lclNode.NodeName;
                        if (!cklBxApplyToOtherNodes.Items.Contains(lclStr))
                        {
                            cklBxApplyToOtherNodes.Items.Add(lclStr, true);
                        }
                    }
                }
            }

            // When the number of checked entries equals the graph's item count minus one, the
            // button gets the "all nodes" tooltip and image.
            if (cklBxApplyToOtherNodes.CheckedItems.Count == A2B.NodeProperties.ADI_A2B_SharedObjects.A2BGraph.Count - 1)
            {
                NodeProp_tooltip.SetToolTip(this.btnApplyToOtherNodes, Sigmastudio_Resources.Strings.ADI_APPLY_ALL_TOOLTIP_ALL);
                btnApplyToOtherNodes.BackgroundImage = Properties.Resources.OptionsAll;
            }
        }
    }
}
