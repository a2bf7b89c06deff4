/*
 * Event handlers for the node property form keep lclNode's stored register values and custom node
 * ID settings in step with the controls. They cover the spread-spectrum fields of nREG_A2B_PLLCTL,
 * bits 0x01 and 0x02 of the GPIO enable and data registers, the silicon version, and where a
 * custom node ID is read from (memory, mailbox or GPIO pins). Register handlers clear a bit field,
 * OR in the chosen bits, then pass a fixed first argument, the field mask and the new field value
 * to UpdateToRegister. The node ID text box, the string/number radio buttons and the byte-array
 * formatters work as a loop: writing txtBox_NodeId.Text raises TextChanged, which parses the text
 * back into NodeId according to bStringNodeId, so that flag must be set before the text is
 * written.
 */
using Analog.Logging;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using A2B.NodeProperties;

namespace A2B

{
    public partial class zaltemex43xnodeproperties_win : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes the two-bit field 0xC0 of nREG_A2B_PLLCTL from the selected index. For example,
        /// index 2 clears the field and then ORs in 0x80, so a register holding 0xC3 becomes 0x83.
        /// Any other index, including -1 when nothing is selected, leaves the field at zero.
        /// </summary>
        private void cmboBox_SsMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ushort mask = 0;
            // Clearing the field first is what lets the OR below replace the old value; without
            // it, choosing 0x40 and then 0x80 would leave 0xC0.
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & ~(0xC0));
            switch (((ComboBox)sender).SelectedIndex)
            {
                case 0:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x00; mask = 0x00;
                    break;
                case 1:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x40; mask = 0x40;
                    break;
                case 2:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x80; mask = 0x80;
                    break;
                case 3:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0xC0; mask = 0xC0;
                    break;
                default:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x00; mask = 0x00;
                    break;
            }
            // Masking with the chosen bits passes only this field's new value. For index 0 the
            // mask is 0, so the value sent is 0, which matches the cleared field.
            UpdateToRegister(64, 0xC0, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & mask), false);
        }

        /// <summary>
        /// Uses the same clear-then-OR scheme for bits 0x03 of nREG_A2B_PLLCTL: index 3 gives 0x03
        /// and index 1 gives 0x01, while unexpected indexes leave both bits clear.
        /// </summary>
        private void cmboBox_SsFreq_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ushort mask = 0;
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & ~(0x03));
            switch (((ComboBox)sender).SelectedIndex)
            {
                case 0:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x00; mask = 0x00;
                    break;
                case 1:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x01; mask = 0x01;
                    break;
                case 2:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x02; mask = 0x02;
                    break;
                case 3:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x03; mask = 0x03;
                    break;
                default:
                    lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x00; mask = 0x00;
                    break;
            }
            // As in the mode handler, the value is already limited to the selected bits, so bits
            // outside 0x03 never reach UpdateToRegister.
            UpdateToRegister(64, 0x03, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & mask), false);
        }

        /// <summary>
        /// Clears bit 0x08 of nREG_A2B_PLLCTL; the OR with 0x00 changes nothing, so the value sent
        /// is 0. The handler does not test Checked, so it also runs when this button becomes
        /// unchecked.
        /// </summary>
        private void rdioBtn_SsDepthLow_CheckedChanged(object sender, System.EventArgs e)
        {
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & ~(0x08));
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x00;

            UpdateToRegister(64, 0x08, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0x08), false);
        }

        /// <summary>
        /// Sets bit 0x08 of nREG_A2B_PLLCTL and sends 0x08 under mask 0x08. Like the Low handler,
        /// it runs on any change of Checked, not only when the button becomes checked.
        /// </summary>
        private void rdioBtn_SsDepthHigh_CheckedChanged(object sender, System.EventArgs e)
        {
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & ~(0x08));
            lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x08;

            UpdateToRegister(64, 0x08, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0x08), false);
        }

        /// <summary>
        /// Stores the ignore-authentication flag on the node and disables cmBx_Version while it is
        /// set, so a revision can only be picked when authentication is not ignored. The following
        /// block runs only when gr is non-null; it sets GraphUtility.IsRegValueChanged and invokes
        /// gr with null arguments.
        /// </summary>
        private void chkBox_IgnoreTranscvrAuth_CheckedChanged(object sender, System.EventArgs e)
        {
            lclNode.bIgnoreNodeAuthentication = chkBox_IgnoreTranscvrAuth.Checked;
            cmBx_Version.Enabled = !chkBox_IgnoreTranscvrAuth.Checked;

            //Report as register modified.
            if (gr != null)
            {
                GraphUtility.IsRegValueChanged = true;
                gr(null, null);
            }

        }

        /// <summary>
        /// Sets GraphUtility.IsRegValueChanged and invokes gr (when non-null) before the version is
        /// stored. It then maps the displayed revision text to nREG_A2B_VERSION, so "Si Rev 1.2"
        /// gives 0x12. Text that matches no case leaves the previous version untouched. The
        /// high-power switch update runs last, so lclNode already carries the new version when it
        /// is passed.
        /// </summary>
        private void cmBx_Version_SelectedIndexChanged(object sender, System.EventArgs e)
        {
           
            if (gr != null)
            {
                GraphUtility.IsRegValueChanged = true;
                gr(null, null);
            }


            switch (cmBx_Version.SelectedItem.ToString())
            {
                case ("Custom/Other/Unknown"):
                    lclNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0x00;
                    break;
                case ("Si Rev 1.0"):
                    lclNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0x10;
                    break;
                case ("Si Rev 1.1"):
                    lclNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0x11;
                    break;
                case ("Si Rev 1.2"):
                    lclNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0x12;
                    break;
                case ("Si Rev 1.3"):
                    lclNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0x13;
                    break;
            }
            prop_win.raldaren_a2b_nodePropUtility.UpdateHighPwrSwitchCfgBasedOnA2BNodeAndSiRev(lclNode, cmBx_Version, cmbBoxExpHpSwCfg);
        }

        private void cmbBx_Capability_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Checking shows the custom node ID group and lblReadFrm, enables the node's custom ID and
        /// fills the fields via UpdateCustomNodeIdFields. Unchecking hides both and disables the
        /// custom ID without touching the other custom ID settings.
        /// </summary>
        private void chkBox_CutmNodeId_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkBox_CutmNodeId.Checked)
            {
                grpBox_CustomNodeId.Visible = true;
                lclNode.oCustomNodeID.bEnableNodeId = true;
                lblReadFrm.Visible = true;
                this.UpdateCustomNodeIdFields();
            }
            else
            {
                this.lblReadFrm.Visible = false;
                this.grpBox_CustomNodeId.Visible = false;
                lclNode.oCustomNodeID.bEnableNodeId = false;
            }
        }

        /// <summary>
        /// When checked, shows the memory group, marks the ID as read from memory and loads NodeId
        /// into the text box in the current format. Writing txtBox_NodeId.Text raises its
        /// TextChanged handler, so the shown text is parsed straight back into NodeId. When the
        /// stored ID yields no characters, the node name is shown and becomes the stored ID as
        /// ASCII bytes.
        /// </summary>
        private void radioBtn_Memory_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioBtn_Memory.Checked == true)
            {
                grpBox_NodeIdFrmMem.Visible = true;
                lclNode.oCustomNodeID.bReadFromMem = true;

                if (lclNode.oCustomNodeID.bStringNodeId == true)
                {
                    // GetByteArrayAsCharString drops zero bytes, so an empty NodeId, or one
                    // holding only zero bytes, yields "" and the node-name fallback below applies.
                    txtBox_NodeId.Text = GetByteArrayAsCharString(lclNode.oCustomNodeID.NodeId);
                    if (txtBox_NodeId.Text == "")
                    {
                        txtBox_NodeId.Text = lclNode.NodeName;
                    }

                    // Checking rdNodeIdString raises its CheckedChanged handler only if it was not
                    // already checked.
                    rdNodeIdString.Checked = true;
                }
                else
                {
                    // Number mode shows the bytes as decimal values separated by spaces, so {1, 2}
                    // appears as "1 2 ".
                    txtBox_NodeId.Text = GetByteArrayAsNumberString(lclNode.oCustomNodeID.NodeId);
                    rdNodeIdNumber.Checked = true;
                }
            }
            else
            {
                grpBox_NodeIdFrmMem.Visible = false;
                lclNode.oCustomNodeID.bReadFromMem = false;
            }
        }

        /// <summary>
        /// Checking shows the GPIO group at a fixed position and sets bReadFromGpio; unchecking
        /// hides the group and clears the flag.
        /// </summary>
        private void radioBtn_GpioPins_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioBtn_GpioPins.Checked == true)
            {
                grpBox_NodeIdFrmGPIO.Visible = true;
                grpBox_NodeIdFrmGPIO.Location = new System.Drawing.Point(21, 39);
                lclNode.oCustomNodeID.bReadFromGpio = true;
            }
            else
            {
                grpBox_NodeIdFrmGPIO.Visible = false;
                lclNode.oCustomNodeID.bReadFromGpio = false;
            }
        }

        /// <summary>
        /// Mailbox reading reuses grpBox_NodeIdFrmMem: the memory device and address controls and
        /// their labels are hidden, and the timeout controls are shown. Unchecking reverses every
        /// one of these visibility changes. Each branch also writes its own fixed pair of values to
        /// nREG_AD242X0_MBOX0CTL and nREG_AD242X0_MBOX1CTL.
        /// </summary>
        private void radioBtn_Mailbox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioBtn_Mailbox.Checked == true)
            {
                this.grpBox_NodeIdFrmMem.Visible = true;

                this.label68.Visible = false;
                this.label69.Visible = false;
                this.label74.Visible = false;
                this.label71.Visible = false;
                this.numUpDwn_RdMemDevAddr.Visible = false;
                this.cmbBox_RdMemAddrWidth.Visible = false;
                this.numUpDwn_RdMemAddr.Visible = false;
                this.lblRqMailbxTimeout.Visible = true;
                this.nup_MailBxTimeOut.Visible = true;
                this.lblQmarkTip.Visible = true;
                try
                {
                    // Assigning a Value outside the control's Minimum–Maximum range throws, so an
                    // out-of-range stored timeout falls back to 50, the default named in the help
                    // tip. If the value changes, ValueChanged stores it back into nMaxTimeOut, so
                    // the fallback also becomes the stored timeout.
                    this.nup_MailBxTimeOut.Value = (decimal)lclNode.oCustomNodeID.nMaxTimeOut;
                }
                catch
                {
                    this.nup_MailBxTimeOut.Value = 50;
                }

                lclNode.oCustomNodeID.bReadFromMailbox = true;

                lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0CTL = 0x3D;
                lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1CTL = 0x3F;
            }
            else
            {
                this.label68.Visible = true;
                this.label69.Visible = true;
                this.label74.Visible = true;
                this.label71.Visible = true;
                this.numUpDwn_RdMemDevAddr.Visible = true;
                this.cmbBox_RdMemAddrWidth.Visible = true;
                this.numUpDwn_RdMemAddr.Visible = true;
                this.lblRqMailbxTimeout.Visible = false;
                this.nup_MailBxTimeOut.Visible = false;
                this.lblQmarkTip.Visible = false;

                // Also hides the group box that the mailbox branch had shown.
                grpBox_NodeIdFrmMem.Visible = false;
                lclNode.oCustomNodeID.bReadFromMailbox = false;

                lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0CTL = 0x00;
                lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1CTL = 0x02;
            }
        }

        /// <summary>
        /// The selected index is both the stored address width and the number of address bytes. For
        /// example, index 3 gives 6 hex digits, a maximum of 0xFFFFFF and a caret at position 8,
        /// just after "0x" plus six digits. Index 0, or -1, sets both the maximum and the digit
        /// count to 0.
        /// </summary>
        private void cmbBox_RdMemAddrWidth_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int hexDigitsToSkip = 0;

            lclNode.oCustomNodeID.nMemDevAddrWidth = ((ComboBox)sender).SelectedIndex;
            hexDigitsToSkip = ((ComboBox)sender).SelectedIndex;

            string strdecValueToDisplay = "";
            int cboBoxSelctIndx = 4;

            switch (hexDigitsToSkip)
            {
                case 4:
                    cboBoxSelctIndx = 10;
                    numUpDwn_RdMemAddr.m_nHexLength = 8;
                    numUpDwn_RdMemAddr.Maximum = (decimal)0xFFFFFFFF;
                    break;
                case 3:
                    cboBoxSelctIndx = 8;
                    numUpDwn_RdMemAddr.m_nHexLength = 6;
                    numUpDwn_RdMemAddr.Maximum = (decimal)0xFFFFFF;
                    break;
                case 2:
                    cboBoxSelctIndx = 6;
                    numUpDwn_RdMemAddr.m_nHexLength = 4;
                    numUpDwn_RdMemAddr.Maximum = (decimal)0xFFFF;
                    break;
                case 1:
                    cboBoxSelctIndx = 4;
                    numUpDwn_RdMemAddr.m_nHexLength = 2;
                    numUpDwn_RdMemAddr.Maximum = (decimal)0xFF;
                    break;
                default:
                    cboBoxSelctIndx = 0;
                    numUpDwn_RdMemAddr.m_nHexLength = 0;
                    numUpDwn_RdMemAddr.Maximum = (decimal)0;
                    break;
            }

            // Redraws the current value as "0x" plus zero-padded upper-case hex, so 0x1A with four
            // digits shows "0x001A". With a digit count of 0, the format "X0" adds no padding.
            strdecValueToDisplay = Convert.ToInt64(numUpDwn_RdMemAddr.Value).ToString("X" + numUpDwn_RdMemAddr.m_nHexLength);
            numUpDwn_RdMemAddr.Text = "0x" + strdecValueToDisplay;
            numUpDwn_RdMemAddr.Select(cboBoxSelctIndx, 0);
        }

        private void numUpDwn_RdMemAddr_ValueChanged(object sender, System.EventArgs e)
        {
            // Stores the address as a uint. Convert.ToUInt32 rounds a fractional decimal and
            // throws above 0xFFFFFFFF, the largest maximum the width handler sets.
            lclNode.oCustomNodeID.nMemAddr = Convert.ToUInt32(numUpDwn_RdMemAddr.Value);
        }

        /// <summary>
        /// The device address is always one byte: two hex digits, a maximum of 0xFF and a caret at
        /// position 4, after "0x" plus two digits. For example, 80 shows "0x50". Convert.ToByte
        /// then stores the value and would throw above 255.
        /// </summary>
        private void numUpDwn_RdMemDevAddr_ValueChanged(object sender, System.EventArgs e)
        {
            string strdecValueToDisplay = "";
            int cboBoxSelctIndx = 4;

            numUpDwn_RdMemDevAddr.m_nHexLength = 2;
            numUpDwn_RdMemDevAddr.Maximum = (decimal)0xFF;

            strdecValueToDisplay = Convert.ToInt64(numUpDwn_RdMemDevAddr.Value).ToString("X" + numUpDwn_RdMemDevAddr.m_nHexLength);
            numUpDwn_RdMemDevAddr.Text = "0x" + strdecValueToDisplay;
            numUpDwn_RdMemDevAddr.Select(cboBoxSelctIndx, 0);
            lclNode.oCustomNodeID.nMemDevAddr = Convert.ToByte(numUpDwn_RdMemDevAddr.Value);
        }

        /// <summary>
        /// Parses a hex string two characters at a time. "ABC" has odd length, so it becomes "0ABC"
        /// and yields {0x0A, 0xBC}; "" yields an empty array. Any failure, such as a non-hex
        /// character or a null input, shows the exception message and returns null, so callers must
        /// test for null.
        /// </summary>
        public static byte[] StringToByteArray(string hexString) { 
            string newHexString = "";
            byte[] retByte = null;
            try
            {
                if (hexString.Length % 2 != 0)
                {
                    newHexString = "0" + hexString; // if odd length string then pad it with 0 as first char
                }
                else
                {
                    newHexString = hexString;
                }

                // Keeps only even start positions so that each Substring covers one pair of
                // digits. Convert.ToByte with base 16 accepts either letter case.
                retByte = Enumerable.Range(0, newHexString.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(newHexString.Substring(x, 2), 16)).ToArray();
            }
            catch (Exception e)
            {
                Analog.Logging.SigmaMessageBox.Show(e.Message);
            }
            return retByte;
        }

        /// <summary>
        /// In string mode, the text is stored as its ASCII bytes and their count. In number mode,
        /// "0x" and newline characters are stripped and the text is read as hex digits. A
        /// successful parse replaces NodeId and nNodeIdLen, while a null result puts the stored
        /// NodeId back in the box in decimal form. Each Text assignment here raises this handler
        /// again, and that call sees the already cleaned text.
        /// </summary>
        private void txtBox_NodeId_TextChanged(object sender, System.EventArgs e)
        {
            if (lclNode.oCustomNodeID.bStringNodeId == true)
            {
                lclNode.oCustomNodeID.NodeId = System.Text.Encoding.ASCII.GetBytes(txtBox_NodeId.Text);
                lclNode.oCustomNodeID.nNodeIdLen = System.Text.Encoding.ASCII.GetByteCount(txtBox_NodeId.Text);
            }
            else
            {
                if ((txtBox_NodeId.Text.Contains("0x")) == true)
                {
                    // Replace removes every occurrence, so "0x1A0x2B" becomes "1A2B".
                    txtBox_NodeId.Text = txtBox_NodeId.Text.Replace("0x", "");
                }

                if ((txtBox_NodeId.Text.Contains("\n")) == true)
                {
                    txtBox_NodeId.Text = txtBox_NodeId.Text.Replace("\n", "");
                }

                try
                {
                    byte[] retByte = StringToByteArray(txtBox_NodeId.Text);
                    if (retByte != null)
                    {
                        lclNode.oCustomNodeID.NodeId = retByte;
                        lclNode.oCustomNodeID.nNodeIdLen = retByte.Length;
                    }
                    else
                    {
                        // This branch is reached after StringToByteArray has already shown its
                        // error message.
                        txtBox_NodeId.Text = GetByteArrayAsNumberString(lclNode.oCustomNodeID.NodeId);
                    }
                }
                catch (Exception )
                {
                }
            }
        }

        /// <summary>
        /// The GPIO value combos share this handler. The last character of the control's name picks
        /// both the case and the array slot, so a name ending in 3 writes aGpioVal[3]. A non-"None"
        /// choice that clashes with an active mux mask builds a warning, and Cancel resets the
        /// combo to "None". The final index is then stored as a byte.
        /// </summary>
        private void cmbBox_Gpiox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (sender is ComboBox)
            {
                char comboInstance;

                ComboBox obj = new ComboBox();
                obj = (ComboBox)sender;
                // Items[SelectedIndex] needs a selection, because this indexer throws when
                // SelectedIndex is -1.
                object currCboBoxSelctdObj = obj.Items[obj.SelectedIndex];
                string strMsg = "";
                string strMsgSufix = "Note: This setting is applied when ClkMuxControl1/ClkMuxControl2 Reg is ORed (or gets updated in EEPROM)";
                               
                comboInstance = obj.Name[obj.Name.Length - 1];
                int comboNo = (int)Char.GetNumericValue(comboInstance);

                switch (comboNo)
                {
                    case 0:
                        break;
                    case 1:
                        if ((currCboBoxSelctdObj.ToString() != "None") && (lclNode.gpioMuxInfo.ClkOut1Mask == 1))
                        {
                            strMsg = "GPIO0 to ClkOut Capability will not be available as the following mux setting is active: " + System.Environment.NewLine + System.Environment.NewLine +
                                        "ClkMuxControl1, L:ClkOut1:0" + System.Environment.NewLine + System.Environment.NewLine;
                        }
                        break;
                    case 2:
                        // Unlike the other cases, this clash is reported only for a node whose
                        // eType is RALDAREN_A2B_SLAVE.
                        if ((currCboBoxSelctdObj.ToString() != "None") && (lclNode.gpioMuxInfo.ClkOut2Mask == 1) && (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE))
                        {
                            strMsg = "GPIO1 to ClkOut Capability will not be available as the following mux setting is active: " + System.Environment.NewLine + System.Environment.NewLine +
                                        "ClkMuxControl2, U:ClkOut2:0" + System.Environment.NewLine + System.Environment.NewLine;
                        }
                        break;
                    case 3:
                        if ((currCboBoxSelctdObj.ToString() != "None") && (lclNode.gpioMuxInfo.Tx0Mask == 1))
                        {
                            strMsg = "GPIO0 to TX Capability will not be available as the following mux setting is active: " + System.Environment.NewLine + System.Environment.NewLine +
                                        "ClkMuxControl1, L:Tx0:0" + System.Environment.NewLine + System.Environment.NewLine;
                        }
                        break;
                    case 4:
                        if ((currCboBoxSelctdObj.ToString() != "None"))
                        {
                            // Down-mix is read from bit 0x08 of nREG_A2B_I2SGCFG; when that bit is
                            // set, the message also lists the DNMIX_EN setting. nDownMix and
                            // isDownMix carry the same fact.
                            int nDownMix = ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x08) == 0 ? 0 : 1);
                            bool isDownMix = (nDownMix == 0 ? false : true);
                            
                            if ((lclNode.gpioMuxInfo.Tx1Mask == 1) && (isDownMix != false))
                            {
                                strMsg = "Tx1 / Rx1 to GPIO1 Capability will not be available as the following mux setting is active: " + System.Environment.NewLine + System.Environment.NewLine +
                                            "ClkMuxControl2, U:Tx1:0" + System.Environment.NewLine + "I2SGCFG, X:DNMIX_EN:0" + System.Environment.NewLine + System.Environment.NewLine;
                            }
                            else if (lclNode.gpioMuxInfo.Tx1Mask == 1)
                            {
                                strMsg = "Tx1 to GPIO1 Capability will not be available as the following mux setting is active: " + System.Environment.NewLine + System.Environment.NewLine +
                                            "ClkMuxControl2, U:Tx1:0" + System.Environment.NewLine + System.Environment.NewLine;
                            }
                        }
                        break;
                    case 5:
                        if ((currCboBoxSelctdObj.ToString() != "None"))
                        {
                            // Rx0Mask is checked first, so when both masks are 1 only the Rx0
                            // setting is reported.
                            if (lclNode.gpioMuxInfo.Rx0Mask == 1)
                            {
                                strMsg = "Rx0 to GPIO0 Capability will not be available as the following mux setting is active: " + System.Environment.NewLine + System.Environment.NewLine +
                                            "ClkMuxControl1, L:Rx0:0" + System.Environment.NewLine + System.Environment.NewLine;
                            }
                            else if (lclNode.gpioMuxInfo.PDM0Mask == 1)
                            {
                                strMsg = "Rx0 to GPIO0 Capability will not be available as the following mux setting is active: " + System.Environment.NewLine + System.Environment.NewLine +
                                            "ClkMuxControl1, L:PDM-in-0:0" + System.Environment.NewLine + System.Environment.NewLine;
                            }
                        }
                        break;
                    case 6:
                        if ((currCboBoxSelctdObj.ToString() != "None"))
                        {
                            if (lclNode.gpioMuxInfo.Rx0Mask == 1)
                            {
                                strMsg = "Rx0 to GPIO1 Capability will not be available as the following mux setting is active: " + System.Environment.NewLine + System.Environment.NewLine +
                                            "ClkMuxControl2, U:Rx0:0" + System.Environment.NewLine + System.Environment.NewLine;
                            }
                            else if (lclNode.gpioMuxInfo.PDM0Mask == 1)
                            {
                                strMsg = "Rx0 to GPIO1 Capability will not be available as the following mux setting is active: " + System.Environment.NewLine + System.Environment.NewLine +
                                            "ClkMuxControl2, U:PDM-in-0:0" + System.Environment.NewLine + System.Environment.NewLine;
                            }
                        }
                        break;
                    case 7:
                        if (((currCboBoxSelctdObj.ToString() != "None") && (lclNode.gpioMuxInfo.PDMAltClkMask == 1)))
                        {
                            strMsg = "PDMASYNCCLKOUT to GPIO1 Capability will not be available as the following mux setting is active: " + System.Environment.NewLine + System.Environment.NewLine +
                                        "ClkMuxControl1, L:No-pin-0:0" + System.Environment.NewLine + System.Environment.NewLine;
                        }
                        break;
                }
                if ((currCboBoxSelctdObj.ToString() != "None") && (strMsg != ""))
                {
                    string strDspMsg = strMsg + strMsgSufix;
                    if (Analog.Logging.SigmaMessageBox.Show(strDspMsg, "Config Clash", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                    {
                        // Setting SelectedIndex raises this handler again for "None". That nested
                        // call builds no message and stores the "None" index, and the line below
                        // then stores the same index again.
                        obj.SelectedIndex = obj.Items.IndexOf("None");
                    }
                }            
                // The stored value is the combo index, not the item text.
                lclNode.oCustomNodeID.aGpioVal[(int)Char.GetNumericValue(comboInstance)] = Convert.ToByte(obj.SelectedIndex);
            }
        }

        /// <summary>
        /// Renders each byte as a decimal value followed by a space, so {0x41, 0x0A} gives "65 10 "
        /// and an empty array gives "".
        /// </summary>
        private string GetByteArrayAsNumberString(byte[] byteArr)
        {
            string strRes = "";
            for (int i = 0; i < byteArr.Length; i++)
            {
                strRes += String.Format("{0} ", byteArr[i]);
            }
            return strRes;
        }

        /// <summary>
        /// Treats each non-zero byte as one character code and skips zero bytes, so {0x41, 0x00,
        /// 0x42} gives "AB".
        /// </summary>
        private string GetByteArrayAsCharString(byte[] byteArr)
        {
            string strRes = "";
            char chr = ' ';

            for (int i = 0; i < byteArr.Length; i++)
            {
                if (byteArr[i] != 0)
                {
                    chr = Convert.ToChar(byteArr[i]);
                    strRes += chr.ToString();
                }
            }

            return strRes;
        }

        /// <summary>
        /// The flag is written before the text, so the TextChanged handler raised by the assignment
        /// stores the new text as ASCII bytes. Non-empty text is first read as hex pairs, so "4142"
        /// shows "AB"; if that parse fails after its error message, the stored NodeId is shown
        /// instead. Empty text falls back to the stored ID and then to the node name. Unchecking
        /// only clears the flag.
        /// </summary>
        private void rdNodeIdString_CheckedChanged(object sender, System.EventArgs e)
        {
            lclNode.oCustomNodeID.bStringNodeId = rdNodeIdString.Checked;
            if (lclNode.oCustomNodeID.bStringNodeId == true)
            {
                if (txtBox_NodeId.Text != "")
                {
                    byte[] retByte = StringToByteArray(txtBox_NodeId.Text);
                    if (retByte == null)
                    {
                        retByte = lclNode.oCustomNodeID.NodeId;
                    }
                    txtBox_NodeId.Text = GetByteArrayAsCharString(retByte);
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
        }

        /// <summary>
        /// Clears bStringNodeId before rewriting the text, so the TextChanged handler raised by the
        /// assignment takes the number branch. Non-empty text is shown as the decimal codes of its
        /// ASCII bytes, so "AB" becomes "65 66 "; empty text shows the stored NodeId instead.
        /// </summary>
        private void rdNodeIdNumber_CheckedChanged(object sender, System.EventArgs e)
        {
            lclNode.oCustomNodeID.bStringNodeId = (rdNodeIdNumber.Checked == true) ? false : true;
            if (lclNode.oCustomNodeID.bStringNodeId == false)
            {
                if (txtBox_NodeId.Text != "")
                {
                    byte[] byteArr = System.Text.Encoding.ASCII.GetBytes(txtBox_NodeId.Text);
                    txtBox_NodeId.Text = GetByteArrayAsNumberString(byteArr);
                }
                else
                {
                    txtBox_NodeId.Text = GetByteArrayAsNumberString(lclNode.oCustomNodeID.NodeId);
                }
            }
        }

        /// <summary>
        /// Shows help text for the mailbox timeout. The MouseEnter and MouseLeave handlers below
        /// switch the form cursor between hand and default while the pointer is over the label.
        /// </summary>
        private void lblQmarkTip_Click(object sender, System.EventArgs e)
        {
            Analog.Logging.SigmaMessageBox.Show("Request Mailbox Timeout:" + System.Environment.NewLine + System.Environment.NewLine +
                                        "1. Specify the maximum number of seconds to wait for a response from the node to the request." + System.Environment.NewLine + System.Environment.NewLine +
                                        "2. Default value is 50 seconds.", "Action Taken", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void lblQmarkTip_MouseLeave(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void lblQmarkTip_MouseEnter(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// The (int) cast truncates any fractional part of the decimal value.
        /// </summary>
        private void nup_MailBxTimeOut_ValueChanged(object sender, System.EventArgs e)
        {
            lclNode.oCustomNodeID.nMaxTimeOut = (int)this.nup_MailBxTimeOut.Value;
        }

        /// <summary>
        /// The retry count uses the same truncating cast.
        /// </summary>
        private void nup_CustAuthRetryCnt_ValueChanged(object sender, System.EventArgs e)
        {
            lclNode.oCustomNodeID.nRetryCnt = (int)this.nup_CustAuthRetryCnt.Value;
        }

        /// <summary>
        /// Sets bit 0x01 of three GPIO registers from the item text. Input sets GPIOIEN and clears
        /// GPIOOEN, and Output does the reverse. None clears GPIOIEN, GPIOOEN and GPIODAT. Item
        /// text that matches none of the three changes no register, but the bits are still sent.
        /// </summary>
        private void CmbBx_GPIO0_SelectedIndexChanged(object sender, EventArgs e)
        {
            object currCboBoxSelctdObj = CmbBx_GPIO0.Items[CmbBx_GPIO0.SelectedIndex];

            // if GPIO0 is used for Input
            if (currCboBoxSelctdObj.ToString() == "Input")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x01;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFE;

                //show the Interrupt and polarity button but hide the output button.
                Btn_GPIO0_interrupt.Visible = Btn_GPIO0_polarity.Visible = true;

                // if polarity is set to falling , show the falling image and send it to the front. else show the rising image and send it to the front.
                if (Btn_GPIO0_polarity.Text == "Falling")
                {
                    ptbx_GPIO0_falling.Visible = true;
                    ptbx_GPIO0_falling.BringToFront();
                }
                else if (Btn_GPIO0_polarity.Text == "Rising")
                {
                    ptbx_GPIO0_rising.Visible = true;
                    ptbx_GPIO0_rising.BringToFront();
                }

                // hide the output button
                Btn_GPIO0_output.Visible = false;

            }

            //if GPIO0 is used for Output
            else if (currCboBoxSelctdObj.ToString() == "Output")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xFE;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x01;

                // show the output button and hide the interrupt and polarity buttons.
                Btn_GPIO0_interrupt.Visible = Btn_GPIO0_polarity.Visible = false;

                //Hide both the rising and falling edge images
                ptbx_GPIO0_falling.Visible = ptbx_GPIO0_rising.Visible = false;

                //show the output button
                Btn_GPIO0_output.Visible = true;

            }

            //if GPIO0 is unused then hide all the buttons
            else if (currCboBoxSelctdObj.ToString() == "None")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xFE;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFE;
                // Only the None branch touches GPIODAT, so choosing Input or Output keeps any
                // existing data bit.
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xFE;


                // hide both the interrupt and polairty button
                Btn_GPIO0_interrupt.Visible = Btn_GPIO0_polarity.Visible = false;

                //Hide both the rising and falling edge images
                ptbx_GPIO0_falling.Visible = ptbx_GPIO0_rising.Visible = false;

                // hide the output button.
                Btn_GPIO0_output.Visible = false;

            }

            // All three bits are sent after every change, even those this choice left as they
            // were. Each call gets mask 0x01 and the register value reduced to that bit.
            UpdateToRegister(78, 0x01, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & (0x01)), true);
            UpdateToRegister(77, 0x01, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & (0x01)), true);
            UpdateToRegister(74, 0x01, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & (0x01)), true);
        }

        /// <summary>
        /// Follows the same scheme as GPIO0, using bit 0x02 and 0xFD to clear it. For example,
        /// choosing Input when GPIOOEN is 0x03 leaves 0x01.
        /// </summary>
        private void CmbBx_GPIO1_SelectedIndexChanged(object sender, EventArgs e)
        {
            object currCboBoxSelctdObj = CmbBx_GPIO1.Items[CmbBx_GPIO1.SelectedIndex];

            // if GPIO1 is used for Input
            if (currCboBoxSelctdObj.ToString() == "Input")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x02;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFD;
                // show the Interrupt and polarity button but hide the output button.
                Btn_GPIO1_interrupt.Visible = Btn_GPIO1_polarity.Visible = true;

                // if polarity is set to falling , show the falling image and send it to the front. else show the rising image and send it to the front.
                if (Btn_GPIO1_polarity.Text == "Falling")
                {
                    ptbx_GPIO1_falling.Visible = true;
                    ptbx_GPIO1_falling.BringToFront();
                }
                else if (Btn_GPIO1_polarity.Text == "Rising")
                {
                    ptbx_GPIO1_rising.Visible = true;
                    ptbx_GPIO1_rising.BringToFront();
                }

                // hide the output button
                Btn_GPIO1_output.Visible = false;

            }

            //if GPIO1 is used for Output
            else if (currCboBoxSelctdObj.ToString() == "Output")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xFD;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x02;

                // show the output button and hide the interrupt and polarity buttons.
                Btn_GPIO1_interrupt.Visible = Btn_GPIO1_polarity.Visible = false;

                //Hide both the rising and falling edge images
                ptbx_GPIO1_falling.Visible = ptbx_GPIO1_rising.Visible = false;

                //show the output button
                Btn_GPIO1_output.Visible = true;

            }

            //if GPIO1 is unused then hide all the buttons
            else if (currCboBoxSelctdObj.ToString() == "None")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xFD;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFD;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xFD;

                // hide both the interrupt and polairty button
                Btn_GPIO1_interrupt.Visible = Btn_GPIO1_polarity.Visible = false;

                //Hide both the rising and falling edge images
                ptbx_GPIO1_falling.Visible = ptbx_GPIO1_rising.Visible = false;

                // hide the output button.
                Btn_GPIO1_output.Visible = false;

            }

            // As for GPIO0, all three bits are sent again, each with mask 0x02.
            UpdateToRegister(78, 0x02, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & (0x02)), true);
            UpdateToRegister(77, 0x02, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & (0x02)), true);
            UpdateToRegister(74, 0x02, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & (0x02)), true);

        }
    }
}
