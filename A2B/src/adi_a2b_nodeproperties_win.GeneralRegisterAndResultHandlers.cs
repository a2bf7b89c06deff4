/*
 * Writes one user-entered register value to the selected A2B node and logs the outcome in a
 * rich-text results pane. The Address and Data text-change handlers parse the boxes into
 * nGenTabRegAddrVal and nGenTabRegDataVal, and the Write button reads those two fields, so they
 * must be filled before the click. For BF527 or SHARC targets the value goes out as a word packet
 * over the usb object and the reply is parsed; for other processors it goes out as an I2C package
 * through Ad2410IC after the node's bus address is set up. Each outcome is appended through
 * Dispaly_Peripheral_Result, whose heading is printed once until the pane is cleared.
 */
using System;
using System.Windows.Forms;

using Analog.Logging;
using Analog.BaseLib.IC;

using A2B.NodeProperties;
using static A2B.NodeProperties.ADI_A2B_SharedObjects;
using static A2B.NodeProperties.GraphUtility;
using static SigmaStudioFW.UIConstants;

namespace A2B
{
    public partial class adi_a2b_nodeproperties_win : System.Windows.Forms.Form
    {
        /// <summary>
        /// Generic Register write event handler.
        /// Parses Address and Data fields and writes to generic register on click.
        /// </summary>
        private void btnGenRegWrite_Click(object sender, EventArgs e)
        {
            // Without a chosen target processor there is no transport to use, so the click stops
            // here before any connection check.
            if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
            {
                SigmaMessageBox.Show("Please select a valid node in the A2B Network view.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            // BF527 and SHARC use the framed USB word protocol below; any other valid processor
            // uses the Ad2410IC path in the else branch.
            if ((nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527) || (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC))
            {

                // The connection is re-queried on every click, and only the exact string
                // "Connected" lets the write proceed.
                usbStatus = usb.Connection();

                if (usbStatus == "Connected")
                {
                    // An ID of 65535 is treated as no node selected.
                    if (lclNode.nID != 65535)
                    {
                        try
                        {
                            bool bResult = true;
                            bool bSuccess = false, bDataCopied = false;
                            uint[] HexArr;
                            uint nRecArrLen = 0, nDataLen = 0;
                            // Request buffer of 1500 words and reply buffer of 6000 bytes; the
                            // reply buffer is replaced by whatever usb.Read returns.
                            HexArr = new uint[(500 * 3)];
                            byte[] rcvData = new byte[(500 * 3) * 4];

                            HexArr[nRecArrLen++] = 0x3006;                                                                  //Write register
                            HexArr[nRecArrLen++] = 0;                                                                       //Length (filled in below)
                            HexArr[nRecArrLen++] = (uint)lclNode.eType;                                                     //Node type
                            HexArr[nRecArrLen++] = lclNode.nID;                                                             //NodeID
                            // nDataLen remembers the header size (4 words) so the length check
                            // below can tell that a payload word follows the header.
                            nDataLen = nRecArrLen;
                            // Address goes in the upper 16 bits and data in the lower 16; for
                            // example address 0x0012 with data 0x0034 packs to 0x00120034.
                            HexArr[nRecArrLen] = (nGenTabRegAddrVal << 16) | nGenTabRegDataVal;                             //Address/Data

                            uint nPacketSize = 1;                                                                           //Single Address Data

                            // Length counts header plus payload: with four header words nRecArrLen
                            // is 4, so the length is 5, which exceeds nDataLen of 4 and lets the
                            // packet be sent.
                            HexArr[1] = nRecArrLen + nPacketSize;                                                           //Length in words

                            if (HexArr[1] > nDataLen)
                            {
                                if (usb.Write(HexArr) == true)
                                {
                                    // The node properties view is refreshed once the write is
                                    // accepted, before the reply's success flag is checked.
                                    rcvData = usb.Read(ref bSuccess);
                                    UpdateDevicePropertiesWin(ref lclNode);
                                }
                                else
                                {
                                    // A failed write leaves bSuccess false, so the "Bad data
                                    // received" message follows this one.
                                    SigmaMessageBox.Show("Device did not respond.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                }

                                if (bSuccess == true)
                                {
                                    // Reinterprets the received bytes as 32-bit words in machine
                                    // byte order. Any trailing bytes beyond a multiple of four are
                                    // dropped.
                                    uint[] rcvdByteArr = new uint[rcvData.Length / 4];
                                    // The reply uses the same layout as the request: word 0 access
                                    // mode, word 1 length, word 2 node type, word 3 node ID, then
                                    // payload.
                                    Buffer.BlockCopy(rcvData, 0, rcvdByteArr, 0, rcvdByteArr.Length * 4);

                                    // Payload count is the length minus the four header words; a
                                    // reply length of 5 gives one payload word.
                                    uint nNoOfElem = rcvdByteArr[1] - 4;
                                    uint nRcvdNodeID = rcvdByteArr[3];
                                    uint nRcvdAccessMode = rcvdByteArr[0];

                                    nDataLen = 4;    //Skip access mode, length, node type and node ID

                                    // The reply must carry access mode 0x4006 and the same node ID
                                    // as the request before its payload is inspected.
                                    if (nRcvdAccessMode == 0x4006)
                                    {
                                        if (lclNode.nID == nRcvdNodeID)
                                        {
                                            for (int i = 0; i < nNoOfElem; i++)
                                            {
                                                uint nAddr = rcvdByteArr[nDataLen];
                                                uint nData = rcvdByteArr[nDataLen] & 0xffff;
                                                nDataLen++;

                                                // A payload whose low 16 bits fall in 0xFF00 to
                                                // 0xFFFF marks failure; for example 0xFF12 shifted
                                                // right by 8 gives 0xFF, so the loop stops and the
                                                // write is logged as FAIL.
                                                if ((nData >> 8) == 0x00ff)
                                                {
                                                    bResult = false;
                                                    SigmaMessageBox.Show("R5 is not Alive.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); ;
                                                    break;
                                                }

                                                bResult = true;
                                            }
                                        }
                                    }
                                    // bResult starts true, so when the reply mode or node ID does
                                    // not match, the payload is skipped and the write is logged as
                                    // PASS.
                                    Dispaly_Peripheral_Result(MENU_WRITE, String.Format("0x{0:X4}", nGenTabRegAddrVal), String.Format("0x{0:X4}", nGenTabRegDataVal), bResult);
                                }
                                else
                                {
                                    SigmaMessageBox.Show("Bad data received. Make sure correct processor is selected among [BF527 / SHARC].", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Exceptions raised while building the packet, reading the reply or
                            // indexing into it end up here.
                            SigmaMessageBox.Show("Discovery_Packet_Error: " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        SigmaMessageBox.Show("Please select a valid node in the A2B Network view.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    SigmaMessageBox.Show("Target/USB not connected.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                // The AD2410 path maps its port status onto the same "Connected" string so the
                // check below mirrors the USB branch.
                if (Ad2410IC.GetPCComStatus() == true)
                {
                    usbStatus = "Connected";
                }
                else
                {
                    usbStatus = "";
                }
                if (usbStatus == "Connected")
                {
                    if (lclNode.nID != 65535)
                    {
                        // nArrLen is fixed at 1, so the following block runs for every valid node.
                        int nArrLen = 1;//always to one register

                        ushort deviceAddres = 0;
                        bool bISWriteSuccess = false;
                        AD2410 ad2410x = new AD2410();
                        int regLen = 1;

                        // Both master-type and slave-type names for the node are fetched; the
                        // node's own type later picks which one labels the log entry.
                        string sMasterIC = ad2410x.getNodeNameFromID(lclNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                        string sSlaveIC = ad2410x.getNodeNameFromID(lclNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);

                        if (nArrLen > 0)//always to one register
                        {
                            ad2410x = new AD2410();
                            if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                            {
                                // The discovery helper returns a 7-bit address, which is shifted
                                // left one bit into the 8-bit form the package expects.
                                deviceAddres = (ushort)(ad2410x.SetMasterAddressForDiscovery(ref lclNode, A2BGraph, Ad2410IC) << 1);
                                bISWriteSuccess = true;
                            }
                            else
                            {
                                uint nNodeAddr = lclNode.nID;
                                // Masking the node ID with 0xFF00 gives the ID of its master; for
                                // example node 0x0102 looks up master 0x0100.
                                int indexMaster = raldaren_a2b_getMasterNodeIndex(A2BGraph, (ushort)(nNodeAddr & 0xFF00));
                                // When the master's source node ID is 255, the slave is addressed
                                // by writing its ID to the master's register 1 and then talking to
                                // the bus I2C address; otherwise the discovery helper sets up the
                                // slave address.
                                if (((ADI_A2B_NODE)A2BGraph[indexMaster]).nA2BSrcNodeID == 255)
                                {
                                    bISWriteSuccess = true;
                                    deviceAddres = (ushort)(lclNode.oProperties.nBusI2CAddress << 1);
                                    //writing mNodeAdrr=(slave ID)
                                    Analog.BaseLib.IC.Package commandPackageForSlave = new Analog.BaseLib.IC.Package(this, Ad2410IC, null);
                                    // This setup write goes to the master's own I2C address, not
                                    // to the slave's bus address.
                                    commandPackageForSlave.deviceAddress = lclNode.oProperties.nMasterI2CAddress << 1;
                                    commandPackageForSlave.RegisterByteLength = 1;
                                    commandPackageForSlave.address = 1;
                                    commandPackageForSlave.parameterName = "Register Name for AD2410_MASTER_NODEADR" + " [" + sMasterIC + "]";
                                    commandPackageForSlave.mode = 0;
                                    commandPackageForSlave.values = new byte[1];
                                    // Only the low byte of the node ID is written; node 0x0102
                                    // writes 0x02.
                                    commandPackageForSlave.values[0] = (byte)(lclNode.nID & 0XFF);
                                    // If this setup write fails, bISWriteSuccess turns false and
                                    // the user's register write below is skipped with nothing
                                    // logged.
                                    bISWriteSuccess = Ad2410IC.Write(commandPackageForSlave);
                                }
                                else
                                {
                                    deviceAddres = (ushort)(ad2410x.SetSlaveAddressForDiscovery(ref lclNode, A2BGraph, Ad2410IC) << 1);
                                    bISWriteSuccess = true;
                                }
                            }
                            if (bISWriteSuccess == true)
                            {
                                Analog.BaseLib.IC.Package commandPackage = new Analog.BaseLib.IC.Package(this, Ad2410IC, null);
                                commandPackage.deviceAddress = deviceAddres;
                                commandPackage.RegisterByteLength = 1;
                                commandPackage.address = this.nGenTabRegAddrVal;
                                commandPackage.values = new byte[regLen];
                                // Only the low byte of the entered data is sent; 0x1234 becomes
                                // 0x34.
                                commandPackage.values[0] = (byte)this.nGenTabRegDataVal;
                                commandPackage.mode = 0;
                                if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                                {
                                    // parameterName labels the transaction with the register name
                                    // for the address and the node's IC name.
                                    commandPackage.parameterName = UpdateRegisterNameforAddr(lclNode.eType, commandPackage.address) + " [" + sMasterIC + "]";
                                }
                                else
                                {
                                    commandPackage.parameterName = UpdateRegisterNameforAddr(lclNode.eType, commandPackage.address) + " [" + sSlaveIC + "]";
                                }
                                bISWriteSuccess = Ad2410IC.Write(commandPackage);
                                // The logged address and data are the entered field values,
                                // formatted as four hex digits.
                                Dispaly_Peripheral_Result(MENU_WRITE, String.Format("0x{0:X4}", nGenTabRegAddrVal), String.Format("0x{0:X4}", nGenTabRegDataVal), bISWriteSuccess);
                            }
                        }
                    }
                    else
                    {
                        SigmaMessageBox.Show("Please select a valid node in the A2B Network view.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    // The message names the current communication interface so the user knows
                    // which port to check.
                    SigmaMessageBox.Show(Ad2410IC.nCommInterface.ToString() + " Error : Not Connected. Check COM Port!.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        private void textBoxGenRegAddress_Leave(object sender, EventArgs e)
        {
            byte nValidationStatus = 0;

            // Text equal to just the HEX constant means no address digits were entered, so the
            // field is marked in error.
            if (((TextBox)sender).Text == HEX)
            {
                // MainTab.Focus() both tests and moves focus; if the tab cannot take focus the
                // user is warned and the caret is put back at the end of the box.
                if (((TextBox)sender).Text == HEX && this.MainTab.Focus() == false)
                {
                    SigmaMessageBox.Show("Invalid Address. Enter Range[0x000 to 0xFFFF].", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    ((TextBox)sender).Focus();
                    SendKeys.Send("{End}");
                    bErrorInRegField = true;
                }
                else if (((TextBox)sender).Text == HEX && this.MainTab.Focus() == true)
                {
                    ((TextBox)sender).Focus();
                    bErrorInRegField = true;
                }
            }
            else if (((TextBox)sender).Text.Length >= 3)
            {
                // Texts shorter than three characters are left alone; longer ones are validated,
                // where status 0 rejects the text and statuses 3 and 4 rewrite it.
                nValidationStatus = Validate(((TextBox)sender).Text);
                if (nValidationStatus > 0)
                {
                    // Status 3 keeps only the last character behind a "0x0" prefix; for example
                    // "0x5" becomes "0x05".
                    if (nValidationStatus == 3)
                    {
                        ((TextBox)sender).Text = "0x0" + ((TextBox)sender).Text.Substring(((TextBox)sender).Text.Length - 1);
                    }
                    else if (nValidationStatus == 4)
                    {
                        ((TextBox)sender).Text = HEX + ((TextBox)sender).Text.Substring(1);
                    }
                    else
                    {
                        ((TextBox)sender).Text = ((TextBox)sender).Text;
                    }
                    // Clearing bErrorInRegField records that the address field now holds an
                    // accepted value.
                    bErrorInRegField = false;
                }
                else
                {
                    // Rejected input is reset to the bare HEX prefix and the caret placed after it
                    // so the user can retype.
                    SigmaMessageBox.Show("Invalid Address. Enter Range[0x000 to 0xFFFF].", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    ((TextBox)sender).Text = HEX;
                    ((TextBox)sender).Focus();
                    SendKeys.Send("{End}");
                    bErrorInRegField = true;
                }
                // Refreshes the register name shown for the address that the TextChanged handler
                // last parsed into nGenTabRegAddrVal.
                UpdateRegisterNameforAddr(lclNode.eType, nGenTabRegAddrVal);
            }
        }

        /// <summary>
        /// Two-character text is ignored, while one character or three or more is processed.
        /// </summary>
        private void textBoxAddress_TextChanged(object sender, EventArgs e)
        {
            // One typed character is expanded to "0x0" plus that character; for example "7"
            // becomes "0x07", and that assignment raises TextChanged again, which parses the
            // padded text.
            if (((TextBox)sender).Text.Length > 2 || (((TextBox)sender).Text.Length == 1 && ((TextBox)sender).Text != ""))
            {
                //incomplete adr ?
                if (((TextBox)sender).Text.Length == 1)
                {
                    ((TextBox)sender).Text = "0x0" + ((TextBox)sender).Text;
                    ((TextBox)sender).Select(3, 0);
                    ((TextBox)sender).Focus();
                    // SendKeys queues an End keystroke so the caret ends after the new prefix once
                    // the nested event finishes.
                    SendKeys.Send("{End}");
                    return; //return unchanged, the cursor hasn't moved yet (TextChanged() is called after this)

                }

                // Parsed address feeds both the shared nGenTabRegAddrVal used by the Write button
                // and the register name display.
                try
                {
                    //fill tmp coutner
                    nGenTabRegAddrVal = ConverttoHex(((TextBox)sender).Text);
                    UpdateRegisterNameforAddr(lclNode.eType, nGenTabRegAddrVal);
                }
                catch (FormatException nfe)
                {
                    // On unparsable text the box is reset to "0x0"; that assignment raises
                    // TextChanged again, so the reset text is parsed in its turn.
                    DialogResult dr = SigmaMessageBox.Show("Invalid Data. Enter Range[0x00 to 0xFF].", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    ((TextBox)sender).Text = "0x0";
                    ((TextBox)sender).Select(3, 0);
                    ((TextBox)sender).Focus();
                    SendKeys.Send("{End}");
                }
            }
        }

        /// <summary>
        /// Mirrors the address handler but stores into nGenTabRegDataVal and does not refresh any
        /// register name.
        /// </summary>
        private void textBoxData_TextChanged(object sender, EventArgs e)
        {
            // Same length filter as the address handler: one character or three or more.
            if (((TextBox)sender).Text.Length > 2 || (((TextBox)sender).Text.Length == 1 && ((TextBox)sender).Text != ""))
            {
                //incomplete adr ?
                if (((TextBox)sender).Text.Length == 1)
                {
                    ((TextBox)sender).Text = "0x0" + ((TextBox)sender).Text;
                    ((TextBox)sender).Select(3, 0);
                    ((TextBox)sender).Focus();
                    // Unlike the address handler there is no return here, so parsing below also
                    // runs after the nested TextChanged from the padding has parsed the padded
                    // text.
                    SendKeys.Send("{End}");
                }

                // The stored value is what the Write button packs or truncates to a byte.
                try
                {
                    //fill tmp coutner
                    nGenTabRegDataVal = ConverttoHex(((TextBox)sender).Text);
                }
                catch (FormatException nfe)
                {
                    // Reset works as in the address handler, with the nested event parsing "0x0".
                    DialogResult dr = SigmaMessageBox.Show("Invalid Data. Enter Range[0x00 to 0xFF].", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    ((TextBox)sender).Text = "0x0";
                    ((TextBox)sender).Select(3, 0);
                    ((TextBox)sender).Focus();
                    SendKeys.Send("{End}");
                }
            }
        }

        /// <summary>
        /// Appends one line per register access: a command label, the address and value strings
        /// behind "0x", then a coloured PASS or FAIL.
        /// </summary>
        private void Dispaly_Peripheral_Result(string Command, string rcvdRegAddr, string sHexVal, bool Result)
        {
            // Pieces of the line are collected here and inserted in one go so they share the black
            // colour.
            string rchBoxData = "";
            //Heading for the Rich Text Box
            if (displayBanner)
            {
                rchBoxNodeProgResults.SelectionColor = System.Drawing.Color.Blue;
                rchBoxNodeProgResults.SelectedText = "\r\n*---*---*---*---*--MAIN_DISP*---*---*---*---*---*";

                rchBoxNodeProgResults.SelectionColor = System.Drawing.Color.Blue;
                rchBoxNodeProgResults.SelectedText = "\r\nADDRESS     VALUE";

                rchBoxNodeProgResults.SelectionColor = System.Drawing.Color.Blue;
                rchBoxNodeProgResults.SelectedText = "\r\n*---*---*---*---*--MAIN_DISP*---*---*---*---*---*";
            }
            displayBanner = false;
            // Moving the selection to the end makes each SelectedText assignment append rather
            // than overwrite.
            rchBoxNodeProgResults.Select(rchBoxNodeProgResults.Text.Length, 0);
            // Command Type (Read/Write) Display
            rchBoxNodeProgResults.SelectionColor = System.Drawing.Color.Black;
            // A command that is neither READ nor MENU_WRITE gets blank padding of the same width,
            // keeping columns aligned.
            if (Command == READ)
            {
                rchBoxData += "\r\nREAD  ";
            }
            else if (Command == MENU_WRITE)
            {
                rchBoxData += "\r\nWRITE ";
            }
            else
            {
                rchBoxData += "\r\n      ";
            }
            rchBoxData += "0x" + (String)rcvdRegAddr + "   ";
            rchBoxData += "0x" + (String)sHexVal + "   ";
            rchBoxNodeProgResults.SelectedText = rchBoxData;

            // SelectionColor set before SelectedText colours only the inserted word, green for
            // pass and red for fail.
            if (Result == true)
            {
                rchBoxNodeProgResults.SelectionColor = System.Drawing.Color.Green;
                rchBoxNodeProgResults.SelectedText = "PASS";
            }
            else if (Result == false && Result != true)
            {
                rchBoxNodeProgResults.SelectionColor = System.Drawing.Color.Red;
                rchBoxNodeProgResults.SelectedText = "FAIL";
            }
            // Keeps the newest entry in view.
            rchBoxNodeProgResults.ScrollToCaret();
        }

        /// <summary>
        /// Clearing the text and re-arming displayBanner makes the next logged result start with a
        /// fresh heading.
        /// </summary>
        private void clearAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rchBoxNodeProgResults.Text = "";
            rchBoxNodeProgResults.Clear();
            displayBanner = true;
        }

        /// <summary>
        /// Focus is taken first so the selection is visible to the user.
        /// </summary>
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rchBoxNodeProgResults.Focus();
            rchBoxNodeProgResults.SelectAll();
        }

        /// <summary>
        /// Selects everything before copying, so the whole log is copied regardless of the user's
        /// selection.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rchBoxNodeProgResults.SelectAll();
            rchBoxNodeProgResults.Copy();
        }

        /// <summary>
        /// In non-debug mode, enables the auto-filled register boxes only while the edit checkbox
        /// is ticked; in debug mode their enabled state is left unchanged.
        /// </summary>
        private void UpdateAutoFillRegsStatus()
        {
            if (!bDebug)
            {
                // Master and slave nodes expose different registers: master adds Nodeadr, Control
                // and Discvry, slave adds Chip, Lupslots and Ldnslots, and both share the
                // remaining seven.
                if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                {
                    textBoxRegNodeadr.Enabled = chkBxEditAutoFillRegs.Checked;
                    textBoxRegSwctl.Enabled = chkBxEditAutoFillRegs.Checked;
                    textBoxRegDnslots.Enabled = chkBxEditAutoFillRegs.Checked;
                    textBoxRegUpslots.Enabled = chkBxEditAutoFillRegs.Checked;
                    textBoxRegControl.Enabled = chkBxEditAutoFillRegs.Checked;
                    textBoxRegDiscvry.Enabled = chkBxEditAutoFillRegs.Checked;
                    textBoxRegBecctl.Enabled = chkBxEditAutoFillRegs.Checked;
                    textBoxRegBecnt.Enabled = chkBxEditAutoFillRegs.Checked;
                    textBoxRegTestmode.Enabled = chkBxEditAutoFillRegs.Checked;
                    textBoxRegErrmgmt.Enabled = chkBxEditAutoFillRegs.Checked;
                }
                else
                {
                    textBoxRegChip.Enabled = chkBxEditAutoFillRegs.Checked;
                    textBoxRegSwctl.Enabled = chkBxEditAutoFillRegs.Checked;
                    textBoxRegDnslots.Enabled = chkBxEditAutoFillRegs.Checked;
                    textBoxRegUpslots.Enabled = chkBxEditAutoFillRegs.Checked;
                    textBoxRegLupslots.Enabled = chkBxEditAutoFillRegs.Checked;
                    textBoxRegLdnslots.Enabled = chkBxEditAutoFillRegs.Checked;
                    textBoxRegBecctl.Enabled = chkBxEditAutoFillRegs.Checked;
                    textBoxRegBecnt.Enabled = chkBxEditAutoFillRegs.Checked;
                    textBoxRegTestmode.Enabled = chkBxEditAutoFillRegs.Checked;
                    textBoxRegErrmgmt.Enabled = chkBxEditAutoFillRegs.Checked;
                }
            }
        }
    }
}
