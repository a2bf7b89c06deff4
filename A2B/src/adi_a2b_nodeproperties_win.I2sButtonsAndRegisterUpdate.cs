/*
 * Toggles individual bits of a node's locally stored I2S and PDM register values from
 * caption-driven buttons, then pushes the whole register byte to the target through
 * UpdateToRegister. It also reads one arbitrary register for the general tab and shows the result.
 * Both the write and the read branch on nProcessorID. The BF527 and SHARC targets use a packed
 * uint command over the usb object and check the reply's command code, node ID and status word.
 * The PC targets go through Ad2410IC, and a read first sets up the node's bus address. The tab
 * handlers gate tab changes and the Read/Write buttons on bErrorInRegField and on whether the node
 * is active.
 */
using Analog.Logging;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Analog.BaseLib;
using A2B.NodeProperties;

namespace A2B 
{
    public partial class adi_a2b_nodeproperties_win : Form
    {
        /// <summary>
        /// Flips one bit of the stored I2STXOFFSET value, using the button caption as the current
        /// state ("0" or "1") with green or coral to match, then writes the full register to
        /// address 0x44.
        /// </summary>
        private void bt_TXTristateAfter_Click(object sender, EventArgs e)
        {
            // Only the captions "0" and "1" change anything; any other caption leaves the value as
            // it is, but the write below still sends it.
            switch (bt_TXTristateAfter.Text)
            {
                case "0":
                    {
                        bt_TXTristateAfter.Text = "1";
                        bt_TXTristateAfter.BackColor = Color.LightGreen;
                        // The 0xbf mask clears bit 6 and keeps bits 0-5 and 7, then 0x40 sets bit
                        // 6; for a stored 0x35 this gives 0x35 & 0xbf = 0x35, then 0x75. Bits
                        // above 7 of the ushort are also cleared, so the result always fits in one
                        // byte.
                        lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0xbf) | 0x40);
                    }
                    break;
                case "1":
                    {
                        bt_TXTristateAfter.Text = "0";
                        bt_TXTristateAfter.BackColor = Color.LightCoral;
                        // Same mask with nothing ORed back, so bit 6 ends up 0; 0x75 becomes 0x35.
                        lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0xbf) | 0x00);
                    }
                    break;
            }
            // Runs after either branch, so the register is written on every click, even when the
            // caption matched neither case.
            UpdateToRegister(ref lclNode, 0x44, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET);
        }

        /// <summary>
        /// Toggles bit 4 (0x10) of the stored PDMCTL value by the same caption scheme, then writes
        /// it to register 0x47.
        /// </summary>
        private void bt_HighPassFilter_Click(object sender, EventArgs e)
        {
            switch (bt_HighPassFilter.Text)
            {
                case "0":
                    {
                        bt_HighPassFilter.Text = "1";
                        bt_HighPassFilter.BackColor = Color.LightGreen;
                        // 0xef clears only bit 4 within the low byte before 0x10 sets it; for
                        // example 0x03 becomes 0x13.
                        lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0xef) | 0x10);
                    }
                    break;
                case "1":
                    {
                        bt_HighPassFilter.Text = "0";
                        bt_HighPassFilter.BackColor = Color.LightCoral;
                        lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0xef) | 0x00);
                    }
                    break;
            }
            UpdateToRegister(ref lclNode, 0x47, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL);
        }

        /// <summary>
        /// Swaps the caption between "Master" and "Slave" and sets bit 5 (0x20) of I2SGCFG when the
        /// caption becomes "Slave" and clears it when it becomes "Master", then writes register
        /// 0x41.
        /// </summary>
        private void bt_SyncMode_Click(object sender, EventArgs e)
        {
            switch (bt_SyncMode.Text)
            {
                case "Master":
                    {
                        bt_SyncMode.Text = "Slave";
                        bt_SyncMode.BackColor = Color.Transparent;
                        // 0xdf keeps every low-byte bit except bit 5, so the other I2SGCFG
                        // settings held in the stored value are sent unchanged.
                        lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0xdf) | 0x20);
                    }
                    break;
                case "Slave":
                    {
                        bt_SyncMode.Text = "Master";
                        bt_SyncMode.BackColor = SystemColors.GradientActiveCaption;
                        lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0xdf) | 0x00);
                    }
                    break;
            }
            UpdateToRegister(ref lclNode, 0x41, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG);
        }

        /// <summary>
        /// Works on bit 7 of the same I2SGCFG value that bt_SyncMode_Click edits, so each handler
        /// sends the other's current bit with it. "Rising" clears the bit and "Falling" sets it to
        /// 0x80, and the matching picture box is shown and raised above the other.
        /// </summary>
        private void bt_INVSyncPolarity_Click(object sender, EventArgs e)
        {
            if (bt_INVSyncPolarity.Text == "Falling")
            {
                bt_INVSyncPolarity.Text = "Rising";
                bt_INVSyncPolarity.BackColor = SystemColors.GradientActiveCaption;

                ptBx_INVSyncPolarity_rising.Visible = true;
                ptBx_INVSyncPolarity_rising.BringToFront();

                // 0x7f clears bit 7 and keeps bits 0-6; 0xA0 becomes 0x20.
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x7f) | 0x00);
            }
            else if (bt_INVSyncPolarity.Text == "Rising")
            {
                bt_INVSyncPolarity.Text = "Falling";
                bt_INVSyncPolarity.BackColor = Color.Transparent;

                ptBx_INVSyncPolarity_falling.Visible = true;
                ptBx_INVSyncPolarity_falling.BringToFront();
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x7f) | 0x80);
            }
            UpdateToRegister(ref lclNode, 0x41, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG);
        }

        /// <summary>
        /// Same scheme as the sync polarity handler, but for bit 7 of I2SCFG, written to register
        /// 0x42.
        /// </summary>
        private void bt_RXBCLKPolarity_Click(object sender, EventArgs e)
        {
            if (bt_RXBCLKPolarity.Text == "Falling")
            {
                bt_RXBCLKPolarity.Text = "Rising";
                bt_RXBCLKPolarity.BackColor = SystemColors.GradientActiveCaption;

                ptBx_RXBCLKPolarity_rising.Visible = true;
                ptBx_RXBCLKPolarity_rising.BringToFront();

                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x7f) | 0x00);
            }
            else if (bt_RXBCLKPolarity.Text == "Rising")
            {
                bt_RXBCLKPolarity.Text = "Falling";
                bt_RXBCLKPolarity.BackColor = Color.Transparent;

                ptBx_RXBCLKPolarity_falling.Visible = true;
                ptBx_RXBCLKPolarity_falling.BringToFront();
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x7f) | 0x80);
            }
            UpdateToRegister(ref lclNode, 0x42, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG);

        }

        /// <summary>
        /// Toggles bit 3 (0x08) of the I2SCFG value that the RX handler also edits: "Rising" clears
        /// it and "Falling" sets it. Both handlers write the full byte to 0x42, so each write
        /// carries the other handler's bit as currently stored.
        /// </summary>
        private void bt_TXBCLKPolarity_Click(object sender, EventArgs e)
        {
            if (bt_TXBCLKPolarity.Text == "Falling")
            {
                bt_TXBCLKPolarity.Text = "Rising";
                bt_TXBCLKPolarity.BackColor = SystemColors.GradientActiveCaption;

                ptBx_TXBCLKPolarity_rising.Visible = true;
                ptBx_TXBCLKPolarity_rising.BringToFront();

                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xf7) | 0x00);
            }
            else if(bt_TXBCLKPolarity.Text == "Rising")
            {
                bt_TXBCLKPolarity.Text = "Falling";
                bt_TXBCLKPolarity.BackColor = Color.Transparent;

                ptBx_TXBCLKPolarity_falling.Visible = true;
                ptBx_TXBCLKPolarity_falling.BringToFront();
                // 0xf7 clears bit 3 before 0x08 sets it; 0x80 becomes 0x88.
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xf7) | 0x08);
            }
            UpdateToRegister(ref lclNode, 0x42, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG);
        }

        /// <summary>
        /// Marks Backspace as handled with SuppressKeyPress, so the control never processes that
        /// key.
        /// </summary>
        void ComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Sends one register write to the node. It does nothing when the node is inactive. BF527
        /// and SHARC targets get a packed USB command whose reply status is checked. PC targets
        /// write the low byte through Ad2410IC. Only bActive is read from pNode; the packet fields
        /// come from lclNode, which every caller in this file passes as pNode. Any other processor
        /// ID falls through both branches without a message.
        /// </summary>
        private void UpdateToRegister(ref ADI_A2B_NODE pNode, ushort nRegAddr, ushort nVal)
        {
            // Any bActive value other than 1 skips the write silently, so the in-memory value
            // stays updated while the hardware is left as it was.
            if (pNode.bActive != 1) 
                return;

            if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527|| nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC)
            {
                // The connection is queried on every write, and only the exact string "Connection"
                // lets the command be built.
                usbStatus = usb.Connection();
                if (usbStatus == "Connection")
                {
                    try
                    {
                        bool bSuccess = false;
                        uint i = 0;
                        uint[] Out_Cmd1 = new uint[1500]; ;
                        byte[] In_Cmd_new = new byte[6000]; ;

                        // Packet layout by index: 0 is the command code, 1 is a length patched in
                        // below, 2 is the node type, 3 is the node ID, and 4 holds the address and
                        // value.
                        Out_Cmd1[i++] = 0x3006;

                        Out_Cmd1[i++] = 0x00;
                        Out_Cmd1[i++] = (uint)lclNode.eType;
                        Out_Cmd1[i++] = lclNode.nID;
                        // Address and value share one word, with the address in the upper 16 bits;
                        // address 0x44 with value 0x75 packs to 0x00440075.
                        Out_Cmd1[i++] = (((uint)(nRegAddr << (int)0x10)) | nVal);

                        // After five words i is 5, so the length written into index 1 is 6.
                        uint nU8Length = (i + (uint)1);
                        Out_Cmd1[1] = nU8Length;

                        if (usb.Write(Out_Cmd1))
                        {
                            In_Cmd_new = usb.Read(ref bSuccess);
                        }
                        else
                        {
                            // After a failed write no read is made, so bSuccess stays false and
                            // the second error message below is shown as well.
                            SigmaMessageBox.Show(@"Error with writing in USB interface....... 1
New *BF527 Interface:Comm Type USB
Comm State:Connected.....
Encountered Error Writing node Property.....", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        if (bSuccess)
                        {
                            // The reply bytes are reinterpreted as uint words so the same indexes
                            // as the request can be used.
                            uint [] In_Cmd = new uint[In_Cmd_new.Length/4];
                            Buffer.BlockCopy(In_Cmd_new, 0, In_Cmd, 0, In_Cmd_new.Length);
                            uint lengthU8 = In_Cmd[1];
                            uint nodeID = In_Cmd[3];
                            uint command = In_Cmd[0];
                            i = 0x4;
                            // The reply counts only when its command is 0x4006, the node is
                            // active, and the node ID in word 3 matches this node; any other reply
                            // is ignored without a message.
                            if ((command == 0x4006) &&
                                    (lclNode.bActive != (int)0)
                                     && (lclNode.nID == nodeID))
                            {
                                // A matching reply enables the Read and Write buttons again.
                                BtnRead.Enabled = true;
                                BtnWrite.Enabled = true;

                                uint pTempData = 0;
                                pTempData = In_Cmd[i];
                                // Only the low 16 bits of word 4 are the status; if their upper
                                // byte is 0xFF, as in 0xFF00 >> 8 = 0xFF, the write is reported as
                                // failed.
                                uint statusInfo = (uint)(pTempData & 0xffff);
                                i++;
                                /* error check */
                                if ((uint)(statusInfo >> (int)0x8) == 0xFF)
                                {
                                    SigmaMessageBox.Show(@"Error 
Node Register not WRITTEN ", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        else
                        {
                            SigmaMessageBox.Show(@"Error with writing in USB interface....... 3
New *BF527 Interface:Comm Type USB:
Comm State:Connected.....
Encountered Error Writing node register properties.....", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // The form is repainted after every attempt through this path, successful
                        // or not.
                        Invalidate();
                    }
                    catch (Exception e)
                    {
                        // Any exception raised while building, sending or parsing the packet is
                        // caught here and shown with its message.
                        SigmaMessageBox.Show(@"Error with writing in USB interface ......4 
Read with I2C/HPATH:Target Transaction Failed........
Encountered Error Writing node register properties.....
" + e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
				}
				else
                {
                    SigmaMessageBox.Show(@"Error with establishing USB interface.....
New *BF527 Interface:Comm Type USB:
Comm State:Not Connected.....
Can not read node register properties.....", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // No USB connection ends the method after the message, with nothing sent.
                    return;
                }
            }
            else if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_LEGACY || nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED)
            {
				// For PC targets the status string is built from GetPCComStatus, so the same
				// "Connection" test can be used as on the USB path.
				if (Ad2410IC.GetPCComStatus() == true)
				{
					usbStatus = "Connection";
				}
				else
				{
					usbStatus = "";
				}
				if (usbStatus == "Connection")
                {
                    // A node ID of 65535 means the ID is not set, so no write is attempted and an
                    // error is shown.
                    if (lclNode.nID != 65535)
                    {
                        bool bAck = false;
                        // slaveWritePrep runs first to obtain the device ID used for the write.
                        uint deviceId = Ad2410IC.slaveWritePrep(lclNode, ref bAck);
                        // Only the low byte of nVal is sent; the ack it returns is stored in bAck
                        // but not checked.
                        bAck = Ad2410IC.A2BWrite(lclNode, deviceId, nRegAddr, (byte)nVal);

                        Invalidate();
                        return;
                    }
                    else
                    {

                        SigmaMessageBox.Show(@"Error
" + "Can not update regiter.... Node ID Not set" + "",
                                                                     Application.ProductName,
                                                                     MessageBoxButtons.OK,
                                                                     MessageBoxIcon.Error);
                    }

                }
                else
                {
                    // Reports the interface and the current status string, which here is always
                    // empty.
                    SigmaMessageBox.Show(Ad2410IC.nCommInterface.ToString() + @" Comm State:" + usbStatus + "Can not update regiter....",
                                                 Application.ProductName,
                                                 MessageBoxButtons.OK,
                                                 MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// While bErrorInRegField is true the main tab cannot change, so the user has to correct
        /// the bad register field first.
        /// </summary>
        private void MainTab_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (bErrorInRegField == true)
            {
                e.Cancel = true;
                return;
            }
            e.Cancel = false;
        }

        /// <summary>
        /// Read and Write are disabled whenever the page keyed "I2C" is the selected tab. Otherwise
        /// they are enabled only for an active node, so an inactive node keeps them in whatever
        /// state they had.
        /// </summary>
        private void tabControl2_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (tabControl2.SelectedTab == tabControl2.TabPages["I2C"])
            {
                BtnWrite.Enabled = false;
                BtnRead.Enabled = false;
            }
            else
            {
                if (lclNode.bActive == (int)ADI_A2B_NODE_ACTIVE.NODE_ACTIVE)
                {
                    BtnWrite.Enabled = true;
                    BtnRead.Enabled = true;
                }
            }
        }


        /// <summary>
        /// Reads the register whose address is in nGenTabRegAddrVal and shows the byte in
        /// textBoxGenRegData. It uses the USB command path for BF527 and SHARC, and Ad2410IC for
        /// every other valid processor. The result is passed to Dispaly_Peripheral_Result as an
        /// "I2C" entry.
        /// </summary>
        private void btnGenRegRead_Click(object sender, EventArgs e)
        {
            if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
            {
                // An INVALID processor ID stops the read before any interface is touched.
                SigmaMessageBox.Show(@"Error
Can not read node register properties.....", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }

            if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527 ||
                nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC)
            {
                /* Interface Type and state is CyUSB */
                try
                {
                    // This static flag blocks a second read from starting while one is in
                    // progress. It is shared by every open dialog. It is cleared at the end of
                    // this block, or in the handler below when an exception is thrown.
                    if (suspendTextChangedEvent == false)
                    {
                        suspendTextChangedEvent = true;
                        // Only the exact string "Connection" leads to the read; "Not Connected"
                        // triggers the message further down, and any other value is ignored.
                        usbStatus = usb.Connection();
                        //
                        // Connection established.
                        //
                        if (usbStatus == "Connection")
                        {
                            if (lclNode.nID != 65535)
                            {
                                uint i = 0;
                                uint command = 0;
                                bool bSuccess = false;

                                uint[] Out_Cmd1 = new uint[1500];

                                // Read request layout: 0x3005 command, a length word, node type,
                                // node ID, then the register address at index 4.
                                Out_Cmd1[i++] = 0x3005;
                                Out_Cmd1[i++] = 4;
                                Out_Cmd1[i++] = (uint)lclNode.eType;
                                Out_Cmd1[i++] = lclNode.nID;
                                command = i;
                                Out_Cmd1[i] = nGenTabRegAddrVal;
                                // With four header words i is 4, so the length is 5; it replaces
                                // the 4 written above, and the check below compares 5 with 4.
                                uint nU8Length = (i + (uint)1);
                                Out_Cmd1[1] = nU8Length;
                                if (nU8Length > command)
                                {
                                    bool bWriteSucess = usb.Write(Out_Cmd1);
                                    byte[] arrInData = new byte[6000];
                                    if (bWriteSucess)
                                    {
                                        arrInData = usb.Read(ref bSuccess);
                                    }
                                    else
                                    {
                                        // A failed write changes the status to "Not Connected" so
                                        // that the connection error message below is shown for it.
                                        usbStatus = "Not Connected";
                                    }
                                    if (bSuccess == true)
                                    {
                                        bool bFlag = true;
                                        uint[] In_Cmd = new uint[arrInData.Length / 4];
                                        Buffer.BlockCopy(arrInData, 0, In_Cmd, 0, arrInData.Length);
                                        // The reply length minus 4 is the number of status words
                                        // after the header; a length of 5 gives one word, read
                                        // from index 4.
                                        uint nStatusLength = In_Cmd[1] - (uint)4;
                                        uint nNodeID = In_Cmd[3];
                                        uint nCommand = In_Cmd[0];
                                        i = 4;
                                        // A reply whose command is not 0x4005 or whose node ID
                                        // differs is skipped, and bFlag stays true for the result
                                        // display.
                                        if (nCommand == 0x4005 && lclNode.nID == nNodeID)
                                        {
                                            for (int nLoopStatus = 0; nLoopStatus < nStatusLength; nLoopStatus++)
                                            {
                                                uint statusInfo;
                                                uint pTempData;

                                                pTempData = In_Cmd[i];
                                                statusInfo = (uint)(pTempData & 0xffff);
                                                i++;
                                                // A status word whose upper byte is 0xFF stops the
                                                // loop and marks the read as failed.
                                                if ((uint)(statusInfo >> 0x8) == 0xFF)
                                                {
                                                    SigmaMessageBox.Show(@"Error
Node not present", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    bFlag = false;
                                                    break;
                                                }
                                                else
                                                {
                                                    // Otherwise the low byte is the register data; a
                                                    // status of 0x003A shows as "0x3A". With several
                                                    // status words the text box keeps the last one.
                                                    byte l_data = (byte)(statusInfo & byte.MaxValue);
                                                    string tempVal = "";
                                                    tempVal = String.Format("0x{0:X2}", l_data);
                                                    textBoxGenRegData.Text = tempVal;
                                                    bFlag = true;
                                                }
                                            }
                                        }
                                        // Runs after every successful USB read, whether or not the
                                        // reply matched this node.
                                        Dispaly_Peripheral_Result("I2C",
                                               String.Format("0x{0:X2}", nGenTabRegAddrVal),
                                               String.Format("0x{0:X2}", nGenTabRegDataVal),
                                               bFlag);
                                    }
                                }
                            }
                            else
                            {
                                SigmaMessageBox.Show(@"Error
Can not read node register properties.....", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // A node without an ID gets the error and the whole dialog is
                                // closed.
                                this.Close();
                            }
                        }
                        //
                        // Connection Error
                        //
                        if (usbStatus == "Not Connected")
                        {
                            SigmaMessageBox.Show(@"Error with establishing USB interface.....
New *BF527 Interface:Comm Type USB:
Comm State:Not Connected.....
Can not read node register properties.....", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // The flag is cleared only along this path and in the handler below, so a
                        // second click while a read is in progress does nothing.
                        suspendTextChangedEvent = false;
                    }
                }
                catch (Exception ex)
                {
                    suspendTextChangedEvent = false;
                    SigmaMessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
				// The PC path builds the same status string from GetPCComStatus; any result other
				// than "Connection" goes to the default case.
				if (Ad2410IC.GetPCComStatus() == true)
				{
					usbStatus = "Connection";
				}
				else
				{
					usbStatus = "";
				}
				switch (usbStatus)
                {
                    //
                    // Connection Established
                    //
                    case "Connection":
                        {
                            if (lclNode.nID != 65535)
                            {
                                // retVal is fixed at 1, so the block below always runs.
                                int retVal = 1;
                                ushort deviceAddress = 0;
                                bool bSuccess = false;
                                Analog.BaseLib.IC.Package package;

                                AD2410 ic = new AD2410();
                                string masterNodeName = ic.getNodeNameFromID(lclNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                                string slaveNodeName = ic.getNodeNameFromID(lclNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);

                                if (retVal > 0)
                                {
                                    //
                                    // Set VBUS address.
                                    //
                                    if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                                    {
                                        // The address returned by SetMasterAddressForDiscovery is
                                        // shifted left by one before it is used as the device
                                        // address; 0x10 becomes 0x20.
                                        deviceAddress = (ushort)(ic.SetMasterAddressForDiscovery(ref lclNode, ADI_A2B_SharedObjects.A2BGraph, Ad2410IC) << 1);
                                        bSuccess = true;
                                    }
                                    else
                                    {
                                        /* Slave I2C address is required */
                                        int master_nodeIndex;
                                        ADI_A2B_NODE masterNode;
                                        int nodeID = (int)lclNode.nID;
                                        // The master is looked up by the upper byte of the node
                                        // ID; ID 0x0102 searches with 0x0100.
                                        master_nodeIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(ADI_A2B_SharedObjects.A2BGraph, (ushort)(nodeID & 0xFF00));
                                        masterNode = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[master_nodeIndex];
                                        if (0xFF == masterNode.nA2BSrcNodeID)  //master;
                                        {
                                            bSuccess = true;
                                            // When the master is its own source (0xFF), the slave
                                            // is reached at its own bus I2C address. The master is
                                            // first told which node to address by writing the low
                                            // byte of the node ID to register 1 at the master's
                                            // address.
                                            deviceAddress = (ushort)(lclNode.oProperties.nBusI2CAddress << 1);
                                            //
                                            // Get Master I2C Device address
                                            //
                                            package = new Analog.BaseLib.IC.Package(this, Ad2410IC, null)
                                            {
                                                deviceAddress = lclNode.oProperties.nMasterI2CAddress << 1,
                                                RegisterByteLength = 1,
                                                address = 1,
                                                parameterName = "SetSlaveAddressForDiscovery Address: " + masterNodeName + " 0x" + " ",
                                                mode = 0,
                                                values = new byte[1]
                                            };

                                            package.values[0] = (byte)(lclNode.nID & 0xFF);
                                            //
                                            // Set Master address as discovered address
                                            // This will assure that master node will be
                                            // detected during downstream power-up.
                                            //
                                            bSuccess = Ad2410IC.Write(package);
                                        }
                                        else
                                        {
                                            // For any other source node,
                                            // SetSlaveAddressForDiscovery supplies the address,
                                            // shifted the same way.
                                            deviceAddress = (ushort)(ic.SetSlaveAddressForDiscovery(ref lclNode, ADI_A2B_SharedObjects.A2BGraph, Ad2410IC) << 1);
                                            bSuccess = true;
                                        }
                                    }

                                    // If the addressing write to the master fails, nothing is read
                                    // or reported and control reaches the break below.
                                    if (bSuccess)
                                    {
                                        uint l_data = 0;
                                        package = new Analog.BaseLib.IC.Package(this, Ad2410IC, null)
                                        {
                                            deviceAddress = deviceAddress,
                                            RegisterByteLength = 1,
                                            address = nGenTabRegAddrVal
                                        };

                                        if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                                        {
                                            package.parameterName = UpdateRegisterNameforAddr(lclNode.eType, package.address) +" Address: "
                                                                         + masterNodeName
                                                                         + " 0x" + " ";
                                        }
                                        else
                                        {
                                            package.parameterName = UpdateRegisterNameforAddr(lclNode.eType, package.address) + " Address: "
                                                                         + slaveNodeName
                                                                         + " 0x" + " ";
                                        }
                                        package.values = new byte[1];
                                        // Waits 20 ms between the addressing step and the register
                                        // read.
                                        System.Threading.Thread.Sleep(20);
                                        if (Ad2410IC.Read(package) != null)
                                        {
                                            // A non-null result from Read means package.values
                                            // holds the byte, which is shown in two-digit hex.
                                            l_data = (uint)(package.values[0]);
                                            string tempVal = "";
                                            tempVal = String.Format("0x{0:X2}", l_data);
                                            textBoxGenRegData.Text = tempVal;
                                            bSuccess = true;
                                        }
                                        else
                                        {
                                            bSuccess = false;
                                        }

                                        // Reports success or failure for the read and returns so
                                        // the break below is not reached.
                                        Dispaly_Peripheral_Result("I2C",
                                                                   String.Format("0x{0:X2}", nGenTabRegAddrVal),
                                                                   String.Format("0x{0:X2}", nGenTabRegDataVal),
                                                                   bSuccess);
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                //
                                //Error in arg
                                //
                                SigmaMessageBox.Show(@"Error
Can not read node register properties.....", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // As on the USB path, a node without an ID closes the dialog.
                                this.Close();
                                return;
                            }
                            break;
                        }
                    //
                    // Undefined Communication Port status
                    //
                    default:
                        {
                            // Reached for any status other than "Connection"; the message shows
                            // the interface and the status string.
                            SigmaMessageBox.Show(Ad2410IC.nCommInterface + " Comm State:" + usbStatus + "Can not update regiter....", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                }
            }
        }
    }
}
