/*
 * Reads and writes one A2B node's registers from a WinForms properties form, saves and loads them
 * as text files, and shows per-register results. Read and write each take one of two routes chosen
 * by nProcessorID. For BF527 and SHARC, a request of 32-bit words goes out with usb.Write, and the
 * reply from usb.Read is checked for operation ID, node ID and per-entry error codes. For other
 * processors, each register goes through Ad2410IC using the address that slaveWritePrep returns.
 * RegsCntrl supplies which registers are checked and is refreshed through UpdatePropWindTabs after
 * per-register reads and uploads, while lclNode holds the cached values; node_displayBanner is
 * shared by the results display and its clear menu item, and suspendTextChangedEvent keeps the
 * framed read from running twice at once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using A2B.NodeProperties;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;

namespace A2B
{
    public partial class zaltemex43xnodeproperties_win : Form
    {
        /// <summary>
        /// Writes the registers that RegsCntrl reports as checked for write. An INVALID processor
        /// ID stops with an error. BF527 and SHARC send one framed request and check the framed
        /// reply, and every other ID writes register by register through Ad2410IC.
        /// </summary>
        private void BtnWrite_Click(object sender, EventArgs e)
        {

            if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
            {
                Analog.Logging.SigmaMessageBox.Show(Varmgr.someString11, Varmgr.someString13, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527 || nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC)
            {
                // Connection returns a status string, and only a result equal to
                // Varmgr.someString2 lets the write proceed; any other value shows the someString1
                // message instead.
                usbStatus = usb.Connection();
                if (usbStatus == Varmgr.someString2)
                {
                    try
                    {
                        // A node whose nID is 0xFFFF is refused with the someString11 message
                        // before any command is built.
                        if (lclNode.nID != 0xFFFF)
                        {
                            // Construct the Node Write request command and send it to the target..
                            bool nRetCode = false;
                            uint j = 0;
                            uint ByteLength = 0;
                            // The request is a run of 32-bit words: operation 0x3006, a slot later
                            // overwritten with the total word count, the node type and the node
                            // ID, followed by whatever RegistersCheckedForWrite appends from index
                            // 4.
                            uint[] nCmdBuf = new uint[1500];
                            byte[] Buffer = new byte[6000];
                            nCmdBuf[j++] = 0x3006u; //Opearation ID byte 0 and ID byte 1
                            nCmdBuf[j++] = 0x0000u; //Response code 0 byte and Reserved byte
                            nCmdBuf[j++] = (uint)lclNode.eType; //Target processor type
                            nCmdBuf[j++] = lclNode.nID; //Target processor ID
                            ByteLength = j;

                            // RegistersCheckedForWrite appends entries after the four header words
                            // and returns how many it added, and slot 1 then holds the total, e.g.
                            // 4 + 3 = 7 for three checked registers.
                            uint nAddedByteSize = RegsCntrl.RegistersCheckedForWrite(ref nCmdBuf, j);
                            nCmdBuf[1] = j + nAddedByteSize;

                            // With nothing checked the total stays at 4, equal to ByteLength, so
                            // no request is sent and no message appears.
                            if (nCmdBuf[1] > ByteLength)
                            {
                                // Sending the data out on the USB.
                                if (usb.Write(nCmdBuf))
                                {
                                    // Read sets nRetCode; if Write fails it stays false, so the
                                    // someString5 message below follows the someString9 one.
                                    Buffer = usb.Read(ref nRetCode);
                                }
                                else
                                {
                                    Analog.Logging.SigmaMessageBox.Show(Varmgr.someString9, Varmgr.someString13, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }

                                if (nRetCode == true)
                                {

                                    /* Store the return data */
                                    UInt32[] nBuffer = new UInt32[(Buffer.Length / 4)];

                                    // The reply bytes are reinterpreted as 32-bit words in the
                                    // machine's byte order: word 0 is the operation ID, word 1 the
                                    // total word count and word 3 the target ID, with entries
                                    // starting at word 4.
                                    System.Buffer.BlockCopy(Buffer, 0, nBuffer, 0, Buffer.Length);
                                    // Entry count is the total minus the four header words, e.g. a
                                    // reply with word 1 = 7 carries three entries at words 4, 5
                                    // and 6.
                                    uint nByteInMain = nBuffer[1] - 4;
                                    uint nTargetID = nBuffer[3];
                                    uint nOperationID = nBuffer[0];
                                    j = 4; // start of command data

                                    // Check if response command received is of the right Opearation ID and Response Code : Node Write Response : 0X4006

                                    if (nOperationID == 0x4006u)
                                    {
                                        // The reply only counts if the node is active and the
                                        // reply names this node's ID; otherwise both the Read and
                                        // Write buttons are disabled.
                                        if ((lclNode.bActive != 0) && (lclNode.nID == nTargetID))
                                        {
                                            this.BtnRead.Enabled = true;
                                            this.BtnWrite.Enabled = true;

                                            for (int i = 0; i < nByteInMain; i++)
                                            {
                                                /* Register Addr */

                                                uint temp1 = (nBuffer[j] & 0xffff0000) >> 16;
                                                // Each entry packs the register address in the upper
                                                // 16 bits and a status or data value in the lower
                                                // 16, e.g. 0x001B00A5 gives address 0x1B and 0x00A5.
                                                uint temp2 = (nBuffer[j] & 0x0000ffff);
                                                j++;

                                                // Check for error codes in the return data
                                                if ((temp2 & 0xff00) >> 8 == 0xff)
                                                {
                                                    // A high byte of 0xFF in the lower half, e.g.
                                                    // 0xFF03, marks a failed entry; the first one found
                                                    // ends the scan after a single message.
                                                    Analog.Logging.SigmaMessageBox.Show(Varmgr.someString6, Varmgr.someString13, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            this.BtnRead.Enabled = false;
                                            this.BtnWrite.Enabled = false;
                                        }
                                    }
                                }
                                else
                                {
                                    Analog.Logging.SigmaMessageBox.Show(Varmgr.someString5, Varmgr.someString13, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                // The form is repainted whether or not the reply was accepted.
                                Invalidate();
                            }

                        }
                        else
                        {
                            Analog.Logging.SigmaMessageBox.Show(Varmgr.someString11, Varmgr.someString13, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception from the USB exchange or the reply parsing ends up here,
                        // with its message appended to someString12.
                        Analog.Logging.SigmaMessageBox.Show(Varmgr.someString12 + ex.Message, Varmgr.someString13, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    Analog.Logging.SigmaMessageBox.Show(Varmgr.someString1, Varmgr.someString13, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // For other processors the comm status is a boolean, and it is mapped onto the
                // same status string so both routes share the someString2 check.
                if (Ad2410IC.GetPCComStatus())
                {
                    usbStatus = Varmgr.someString2;
                }
                else
                {
                    usbStatus = "";
                }

                if (usbStatus == Varmgr.someString2)
                {
                    if (lclNode.nID != 0xFFFF)
                    {
                        UInt32[] nToWrite = new UInt32[1500];
                        // Here the entries start at index 0, and the return value is used directly
                        // as the number of entries to send.
                        UInt32 nCount = RegsCntrl.RegistersCheckedForWrite(ref nToWrite, 0);
                        uint addr = 0;
                        bool sent = false;
                        if (nCount > 0)
                        {
                            // connect and send prep
                            addr = Ad2410IC.slaveWritePrep(lclNode, ref sent);

                            if (sent)
                            {
                                UInt32[] registers = new UInt32[nCount];
                                Byte[] ret_data = new Byte[nCount];

                                for (int i = 0; i < nCount; i++)
                                {
                                    // The upper 16 bits give the register and the lower half is
                                    // cast to a byte, e.g. 0x001B00A5 writes 0xA5 to register
                                    // 0x1B; only the low 8 bits of the data reach A2BWrite.
                                    registers[i] = (nToWrite[i] & 0xffff0000) >> 16;
                                    ret_data[i] = (byte)(nToWrite[i] & 0x0000ffff);

                                    Ad2410IC.A2BWrite(lclNode, addr, registers[i], ret_data[i]);

                                }
                                Invalidate();
                            }
                        }
                    }
                    else
                    {
                        Analog.Logging.SigmaMessageBox.Show(Varmgr.someString11, Varmgr.someString13, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // The message is prefixed with Ad2410IC.nCommInterface converted to text,
                    // followed by someString7.
                    Analog.Logging.SigmaMessageBox.Show(Ad2410IC.nCommInterface.ToString() + Varmgr.someString7, Varmgr.someString13, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// This is a Helper routine to read All Selected registers in the current tab.
        /// On return the databuffer is updated in temporary storage. The properties window 
        /// should be updated for all the current tabs using this data.
        /// </summary>
        /// <param name="regAddr"></param>
        /// <param name="nRegCount"></param>
        void ReadAllSelectedRegisters(UInt32[] regAddr, UInt32 nRegCount)
        {
            // addr comes from slaveWritePrep, and result first reports whether that prep
            // succeeded, then whether each single read succeeded.
            UInt32 addr = 0;
            bool result = false;
            // Maps each register read to its display colour: Blue when the device value differs
            // from the value cached in lclNode, Black when it matches. Registers whose read fails
            // get no entry.
            Dictionary<uint, Color> registerColors = new Dictionary<uint, Color>();

            try
            {
                // A count of zero does nothing, including no tab update.
                if (nRegCount > 0)
                {
                    addr = Ad2410IC.slaveWritePrep(lclNode, ref result);
                    if (result == true)
                    {
                        Byte data = 0;
                        for (int i = 0; i < nRegCount; i++)
                        {
                            // Reads go one register at a time, so regAddr must hold at least
                            // nRegCount addresses.
                            result = Ad2410IC.A2BRead(lclNode, addr, regAddr[i], ref data);
                            if (result == false)
                            {
                                continue;
                            }
                            if (lclNode.a2b_getRegval(regAddr[i]) != data)
                            {
                                // Add throws on a repeated address; the empty catch below then
                                // absorbs it and the tab update is skipped.
                                registerColors.Add(regAddr[i], Color.Blue);
                            }
                            else
                            {
                                registerColors.Add(regAddr[i], Color.Black);
                            }

                            // The cache is overwritten only after the comparison, so the colour
                            // reflects the value held before this read.
                            lclNode.a2b_setRegval(regAddr[i], data, 0);
                            // A 20 ms pause follows every successful read, so 50 registers take at
                            // least one second.
                            Thread.Sleep(20);
                        }

                        // Tabs are refreshed once after the loop with the colour map, using the
                        // currently selected tab and register index.
                        RegsCntrl.UpdatePropWindTabs(RegsCntrl.nCurrSelTab, RegsCntrl.nCurrRegIndSel, registerColors);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the registers checked for read in RegsCntrl and stores the results in lclNode. The
        /// routes match BtnWrite_Click: a framed request and reply for BF527 and SHARC, and
        /// per-register reads through ReadAllSelectedRegisters for the rest.
        /// </summary>
        private void BtnRead_Click(object sender, EventArgs e)
        {

            if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
            {
                Analog.Logging.SigmaMessageBox.Show(Varmgr.someString10, Varmgr.someString13, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527 || nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC)
            {
                try
                {
                    // suspendTextChangedEvent acts as a busy flag. While it is set a second call
                    // does nothing, and it is cleared both after the switch and in the catch.
                    if (suspendTextChangedEvent == false)
                    {
                        suspendTextChangedEvent = true;

                        usbStatus = usb.Connection();

                        // Only the someString2 status does anything; every other status leaves the
                        // switch without a message.
                        switch (usbStatus)
                        {
                            case Varmgr.someString2:
                                {
                                    // An nID of 0xFFFF shows someString10 and closes the form.
                                    if (lclNode.nID != 0xFFFF)
                                    {
                                        // Construct the Node Read request command and send it to the target..
                                        UInt32 j = 0;
                                        UInt32 ByteLength = 0;
                                        bool nRetCode = false;
                                        UInt32[] nCmdBuf = new UInt32[1500];
                                        // Same layout as the write request but with operation
                                        // 0x3005. Slot 1 starts at 4 and is replaced by the total
                                        // word count below.
                                        nCmdBuf[j++] = 0x3005u; //Opearation ID byte 0 and ID byte 1
                                        nCmdBuf[j++] = 0x0004u; //Response code 0 byte and Reserved byte
                                        nCmdBuf[j++] = (uint)lclNode.eType; //Target processor type
                                        nCmdBuf[j++] = lclNode.nID; //Target processor ID 
                                        ByteLength = j;

                                        // RegistersCheckedForRead appends the addresses to read
                                        // from index 4; with none, the total stays 4 and no
                                        // request goes out.
                                        UInt32 nAddedByteSize = RegsCntrl.RegistersCheckedForRead(ref nCmdBuf, j);
                                        nCmdBuf[1] = j + nAddedByteSize;

                                        if (nCmdBuf[1] > ByteLength)
                                        {
                                            // Sending the data out on the USB.
                                            if (usb.Write(nCmdBuf))
                                            {
                                                // A reply only counts when Read sets nRetCode; a
                                                // false value skips parsing with no message.
                                                Byte[] Buffer = usb.Read(ref nRetCode);

                                                if (nRetCode)
                                                {
                                                    /* 
                                                        * Extract the received buffer and push it to the graph status structure
                                                        * Format of Node Read  request is as follows 
                                                        * Operation ID 0xXXXX, Response Code 0xYY, Return Value 0xZZ,
                                                        * Number of Bytes 0xN, Target ID 0xm,
                                                        * Packet 1 of 4 bytes 0x1B<reg addr>< reg data >,
                                                        * Packet 1 of 4 bytes 0x1B<reg addr>< reg data >,.... Remaining packets.
                                                    */

                                                    UInt32[] nBuffer = new UInt32[(Buffer.Length / 4)];

                                                    System.Buffer.BlockCopy(Buffer, 0, nBuffer, 0, Buffer.Length);
                                                    // Word 1 minus the four header words gives the entry
                                                    // count, e.g. 9 yields five entries at words 4 to 8.
                                                    uint nByteInMain = nBuffer[1] - 4;
                                                    uint nTargetID = nBuffer[3];
                                                    uint nOperationID = nBuffer[0];
                                                    j = 4; // start of command data

                                                    // Check if response command received is of the right Opearation ID and Response Code : Node Read Response : 0X4005

                                                    if (nOperationID == 0x4005u)
                                                    {
                                                        // Same acceptance rule as the write reply: an active
                                                        // node and a matching target ID, else both buttons
                                                        // are disabled.
                                                        if ((lclNode.bActive != 0) && (lclNode.nID == nTargetID))
                                                        {
                                                            /* Update local node(master) items' contents */
                                                            this.BtnRead.Enabled = true;
                                                            this.BtnWrite.Enabled = true;

                                                            for (int i = 0; i < nByteInMain; i++)
                                                            {
                                                                /* Register Addr and Value */

                                                                uint temp1 = (nBuffer[j] & 0xffff0000) >> 16;
                                                                // The upper half is the register address and the
                                                                // lower half its value, e.g. 0x001B0042 assigns 0x42
                                                                // to register 0x1B.
                                                                uint temp2 = (nBuffer[j] & 0x0000ffff);
                                                                j++;

                                                                // Check for error codes in the return data
                                                                if ((temp2 & 0xff00) >> 8 == 0xff)
                                                                {
                                                                    // An entry whose high value byte is 0xFF marks the
                                                                    // node inactive, shows one message and stops;
                                                                    // entries before it have already been assigned.
                                                                    lclNode.bActive = 0;
                                                                    Analog.Logging.SigmaMessageBox.Show(Varmgr.someString3, Varmgr.someString13, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                    break;
                                                                }

                                                                // Values are applied one entry at a time through
                                                                // GraphUtility.AssignValueToRegister, with its last
                                                                // argument true.
                                                                GraphUtility.AssignValueToRegister(lclNode, temp1, temp2, true);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            /*Target/Host error*/
                                                            this.BtnRead.Enabled = false;
                                                            this.BtnWrite.Enabled = false;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // A failed USB write only records someString8 in
                                                // usbStatus; no message is shown here.
                                                usbStatus = Varmgr.someString8;
                                            }
                                            Invalidate();
                                        }
                                    }
                                    else
                                    {
                                        Analog.Logging.SigmaMessageBox.Show(Varmgr.someString10, Varmgr.someString13, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        this.Close();
                                    }
                                    break;
                                }
                        }

                        suspendTextChangedEvent = false;
                    }
                }
                catch (Exception ex)
                {
                    suspendTextChangedEvent = false;
                    // The busy flag is cleared before the exception is shown, so later clicks are
                    // not blocked.
                    Analog.Logging.SigmaMessageBox.Show(ex.Message, Varmgr.someString13, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else
            {
                // On the non-USB route, the boolean comm status is mapped onto the same status
                // string as in BtnWrite_Click.
                if (Ad2410IC.GetPCComStatus())
                {
                    usbStatus = Varmgr.someString2;
                }
                else
                {
                    usbStatus = "";
                }
                if (usbStatus == Varmgr.someString2)
                {
                    if (lclNode.nID != 0xFFFF)
                    {
                        UInt32[] nToWrite = new UInt32[1500];
                        // The checked addresses are collected from index 0 and handed with their
                        // count to ReadAllSelectedRegisters, which updates lclNode and the tabs.
                        UInt32 count = RegsCntrl.RegistersCheckedForRead(ref nToWrite, 0);
                        ReadAllSelectedRegisters(nToWrite, count);
                        Invalidate();
                    }
                    else
                    {
                        Analog.Logging.SigmaMessageBox.Show(Varmgr.someString10, Varmgr.someString13, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Close();
                    }
                }
                else
                {
                    Analog.Logging.SigmaMessageBox.Show(Varmgr.someString1, Varmgr.someString13, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Appends one register result to the results box: a blue banner the first time, then a
        /// black line naming the command, register and values, then a green PASS or red FAIL line.
        /// </summary>
        private void Dispaly_Peripheral_Result(string Command, string rcvdRegAddr, string sHexVal, bool Result)
        {
            String data = "";

            // node_displayBanner is cleared right after this block, so the banner appears once
            // until clearAllToolStripMenuItem_Click sets the flag again.
            if (node_displayBanner == true)
            {

                rchBoxNodeProgResults.SelectionColor = Color.Blue;
                rchBoxNodeProgResults.SelectedText = "#####################################################" + "\n";
                rchBoxNodeProgResults.SelectionColor = Color.Blue;
                rchBoxNodeProgResults.SelectedText = "        Sending Register Data" + "\n";
                rchBoxNodeProgResults.SelectionColor = Color.Blue;
                rchBoxNodeProgResults.SelectedText = "#####################################################" + "\n";
            }

            node_displayBanner = false;

            // Collapsing the selection to the end of the text makes each SelectedText assignment
            // append rather than replace.
            rchBoxNodeProgResults.Select(rchBoxNodeProgResults.Text.Length, 0);
            rchBoxNodeProgResults.SelectionColor = Color.Black;

            // Only Read, Random Read and Write put the command name in front; any other command
            // starts the line with plain Register.
            if (Command == "Read" || Command == "Random Read" || Command == "Write")
            {
                data += Command + " of Register ";
            }
            else
            {
                data += "Register ";
            }

            // Values may be separated by commas, spaces or both, and empty pieces are dropped, so
            // "0x01, 0x02" gives two values.
            String[] ss = sHexVal.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);

            data += "," + rcvdRegAddr + " { ";
            // Each value gets a leading comma and is separated from the next by a comma and space,
            // with a line break after every second value; e.g. 0x01 0x02 0x03 give ,0x01, ,0x02,
            // then a break, then ,0x03 before the closing brace.
            for (int i = 0; i < ss.Length; i++)
            {
                data += "," + ss[i];
                if (i + 1 < ss.Length)
                {
                    data += ", ";
                    if ((i + 1) % 2 == 0)
                    {
                        data += "\n";
                    }
                }
            }
            data += " }\n";

            rchBoxNodeProgResults.SelectedText = data;

            if (Result == true)
            {
                rchBoxNodeProgResults.SelectionColor = Color.Green;
                rchBoxNodeProgResults.SelectedText = "\n" + "     PASS. Close this box to continue.";
            }
            else if (Result == false && Result == false)
            {
                rchBoxNodeProgResults.SelectionColor = Color.Red;
                rchBoxNodeProgResults.SelectedText = "\n" + "     FAIL. Close this box to continue.";
            }

            // Scrolls the box so the newest result stays visible.
            rchBoxNodeProgResults.ScrollToCaret();
        }

        /// <summary>
        /// Saves every register address known to RegsCntrl to a pipe-separated .adinode text file,
        /// with the node's current value and a default value for each.
        /// </summary>
        private void btnDownloadRegisters_Click(object sender, EventArgs e)
        {
            StreamWriter streamWriter = null;

            try
            {
                SaveFileDialog saveDlg = new SaveFileDialog();
                saveDlg.AddExtension = true;
                saveDlg.Filter = "ADI A2B Node register files (*.adinode)|*.adinode";
                saveDlg.Title = "Save";
                // The default file name is the node name, or MASTER or SLAVE by node type when the
                // node has no name.
                if (lclNode.NodeName != null)
                {
                    saveDlg.FileName = lclNode.NodeName + ".adinode";
                }
                else if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                {
                    saveDlg.FileName = "MASTER.adinode";
                }
                else
                {
                    saveDlg.FileName = "SLAVE.adinode";
                }

                if (saveDlg.ShowDialog() == DialogResult.OK)
                {
                    // The generic tab is filled first when its register name list is empty, before
                    // the address list is taken from RegsCntrl.
                    if (this.comboBxRegisterName.Items.Count == 0)
                    {
                        UpdateRegViewGenericTab(lclNode.eType);
                    }

                    // Defaults come from a fresh node given the same product and version IDs. The
                    // model is built over that node's register map, a2b_LoadReg is called, and the
                    // resulting values fill the last column.
                    ADI_A2B_NODE tempNode = new ADI_A2B_NODE();
                    tempNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = lclNode.oProperties.nIDRegister.nREG_A2B_PRODUCT;
                    tempNode.oProperties.nIDRegister.nREG_A2B_VERSION = lclNode.oProperties.nIDRegister.nREG_A2B_VERSION;
                    A2b243xRegModel model = new A2b243xRegModel(ref tempNode.aA2BAddrRegValMap);
                    tempNode.a2b_LoadReg();

                    streamWriter = new StreamWriter(saveDlg.FileName);
                    // The header reads Node Type:Master or Slave, a pipe, then Device Part Number:
                    // and the part number; btnUploadRegisters_Click reads type and part number
                    // back by position.
                    String type = lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER ? "Master" : "Slave";
                    streamWriter.WriteLine("Node Type:" + type + "  |  Device Part Number:" + lclNode.ePartNum.ToString());
                    streamWriter.WriteLine("Address  |  Register Name   | Current Value      | Default Value");

                    List<uint> keys = RegsCntrl.GetAllRegistersAddr();
                    // Sorted ascending, so the file lists registers by address.
                    keys.Sort();
                    for (int i = 0; i < keys.Count; i++)
                    {
                        // Each row looks like " 0X1B | name | 0XA5 | 0X00"; X2 pads to at least
                        // two hex digits, so larger values take more.
                        uint key = keys[i];
                        // The indexer throws for an address missing from lclNode's map; the catch
                        // then shows the error and closes the writer.
                        string registerName = lclNode.aA2BAddrRegValMap[key].sRegName;
                        uint currentValue = lclNode.a2b_getRegval(key);
                        uint defaultValue = tempNode.a2b_getRegval(key);
                        //save the register address, Name and its value
                        streamWriter.WriteLine(" " + string.Format("0X{0:X2}", key) + " | " + registerName + " | " + string.Format("0X{0:X2}", currentValue) + " | " + string.Format("0X{0:X2}", defaultValue));
                    }
                    streamWriter.Close();
                }
            }
            catch (Exception ex)
            {
                Analog.Logging.SigmaMessageBox.Show("Error :  " + ex.Message);

                if (streamWriter != null)
                {
                    streamWriter.Close();
                }
            }
        }

        /// <summary>
        /// Loads register values from an .adinode file into lclNode, asking before going on if the
        /// node type or part number differ, then refreshes the tabs.
        /// </summary>
        private void btnUploadRegisters_Click(object sender, EventArgs e)
        {
            StreamReader streamReader = null;

            try
            {
                OpenFileDialog selectDlg = new OpenFileDialog();
                selectDlg.AddExtension = true;
                selectDlg.Filter = "ADI A2B Node register files (*.adinode)|*.adinode";
                selectDlg.Title = "Choose";

                if (selectDlg.ShowDialog() == DialogResult.OK)
                {
                    // FileShare.ReadWrite lets the file open even while another process has it
                    // open for writing; closing streamReader also closes this stream.
                    FileStream fStream = new FileStream(selectDlg.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    streamReader = new StreamReader(fStream);

                    string header = streamReader.ReadLine();
                    // The pattern used to split register rows is an escaped, literal pipe, since a
                    // bare pipe would mean alternation in a regular expression.
                    Regex regex = new Regex("\\|");
                    // Fields are taken by position after splitting on ':' and '|'. A header with
                    // fewer than four fields throws and is reported by the catch below.
                    string[] headerLine = Regex.Split(header, "[:|]");

                    // Splitting "Node Type:Master  |  Device Part Number:X" gives Node Type,
                    // Master, Device Part Number and X, so fields 1 and 3 hold the type and part
                    // number.
                    string nodeType = headerLine[1].Trim();
                    string partNum = headerLine[3].Trim();
                    // Any type text other than Master or Slave maps to INVALID, which differs from
                    // a Master or Slave node and so leads to the prompt.
                    var enumNodeType = (nodeType == "Master") ? RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER : ((nodeType == "Slave") ? RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE : RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_INVALID);

                    string lclType = lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER ? "Master" : "Slave";
                    // The part number is only compared when the types match; answering No leaves
                    // lclNode unchanged.
                    if (lclNode.eType != enumNodeType)
                    {
                        DialogResult ret = Analog.Logging.SigmaMessageBox.Show("Data types are not match: (FILE)" + nodeType + " - (GUI)" + lclType + "\n Do you want to continue?", "Register files uploading", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (ret == DialogResult.No)
                        {
                            return;
                        }
                    }
                    else if (lclNode.ePartNum.ToString() != partNum)
                    {
                        DialogResult ret = Analog.Logging.SigmaMessageBox.Show("Node part number are not match: (FILE)" + partNum + " - (GUI)" + lclNode.ePartNum.ToString() + "\n Do you want to continue?", "Register files uploading", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (ret == DialogResult.No)
                        {
                            return;
                        }
                    }

                    // line2: register address/name/value
                    header = streamReader.ReadLine();

                    //  lines of key-value pairs
                    while ((header = streamReader.ReadLine()) != null)
                    {
                        // split into key/value
                        string[] registerlines = regex.Split(header);
                        // Each row splits on pipes, with the address in field 0 and the current
                        // value in field 2, both hex; Convert accepts the 0X prefix, so " 0X1B "
                        // trimmed gives 0x1B. The default in field 3 is ignored.
                        uint address = Convert.ToUInt32(registerlines[0].Trim(), 16);
                        //note registerlines[1] is the register NAME.   It is redundant
                        uint value = Convert.ToUInt32(registerlines[2].Trim(), 16);

                        // Values are stored as each row is read, so a bad row raises an exception
                        // after earlier rows are already in lclNode.
                        lclNode.a2b_setRegval(address, value, 0);
                    }

                    // The reader is closed before the tabs are refreshed below with a null colour
                    // map.
                    streamReader.Close();

                    //update value
                    RegsCntrl.UpdatePropWindTabs(RegsCntrl.nCurrSelTab, RegsCntrl.nCurrRegIndSel, null);
                    Invalidate();
                }
            }
            catch (Exception ex)
            {
                Analog.Logging.SigmaMessageBox.Show("Error opening FILE!!! :  " + ex.Message, "Register Files Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                if (streamReader != null)
                {
                    streamReader.Close();
                }
            }
        }
        /// <summary>
        /// Handles key presses: Ctrl moves focus to chkBxAllGrpRegSelect, Escape closes the form,
        /// F2 runs a read and F3 a write.
        /// </summary>
        private void a2b_textBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key pressed with Ctrl held only moves focus, so Ctrl+F2 does not start a read.
            if (e.Control)
            {
                chkBxAllGrpRegSelect.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                chkBxAllGrpRegSelect.Focus();
                this.Close();
            }
            else if (e.KeyCode == Keys.F2)
            {
                BtnRead.Focus();
                // Calls the click handler directly, which runs it even when the button is
                // disabled.
                BtnRead_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F3)
            {
                BtnWrite.Focus();
                BtnWrite_Click(sender, e);
            }
        }

        private void clearAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rchBoxNodeProgResults.Text = "";
            rchBoxNodeProgResults.Clear();
            // Clearing also sets the banner flag again, so the next result starts with the banner.
            node_displayBanner = true;
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rchBoxNodeProgResults.Focus();
            rchBoxNodeProgResults.SelectAll();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // SelectAll runs first, so the whole results text is copied, not just the user's
            // selection.
            rchBoxNodeProgResults.SelectAll();
            rchBoxNodeProgResults.Copy();
        }

        /// <summary>
        /// Prefixes a single typed character with 0x and parses the text into nGenTabRegDataVal. A
        /// length of 2, such as a bare 0x, and an empty box are ignored.
        /// </summary>
        private void textBoxData_TextChanged(object sender, EventArgs e)
        {
            if (((TextBoxBase)sender).Text.Length > 2 || (((TextBoxBase)sender).Text.Length == 1 && ((TextBoxBase)sender).Text != ""))
            {
                // Typing 5 gives 0x5. Setting Text raises TextChanged again with length 3, so the
                // nested call parses it before this call does too. Select(3, 0) and the Right key
                // put the caret after the digit.
                if (((TextBoxBase)sender).Text.Length == 1)
                {
                    ((TextBoxBase)sender).Text = "0x" + ((TextBoxBase)sender).Text;
                    ((TextBoxBase)sender).Select(3, 0);
                    ((TextBoxBase)sender).Focus();
                    SendKeys.Send("{Right}");
                }

                try
                {
                    // If ConverttoHex throws FormatException, someString4 is shown and the box is
                    // reset to 0x, whose length of 2 the re-raised event ignores.
                    nGenTabRegDataVal = ConverttoHex(((TextBoxBase)sender).Text);
                }
                catch (FormatException)
                {
                    DialogResult dlgResult = Analog.Logging.SigmaMessageBox.Show(Varmgr.someString4, Varmgr.someString13, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ((TextBoxBase)sender).Text = "0x";
                    ((TextBoxBase)sender).Select(3, 0);
                    ((TextBoxBase)sender).Focus();
                    SendKeys.Send("{Right}");
                }
            }
        }
    }
}
