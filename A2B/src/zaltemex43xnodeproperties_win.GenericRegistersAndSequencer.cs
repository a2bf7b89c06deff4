/*
 * Handles the generic register read and write buttons of the A2B node property window and hosts
 * the block-register sequence editor. For BF527 and SHARC processors, a read or write is a uint
 * packet sent through usb. The packet holds the command (0x3005 or 0x3006), a word count, the node
 * type, the node ID and a payload, and the reply's 0x4005 or 0x4006 command and node ID are
 * compared. For other processors, Ad2410IC prepares the node with slaveWritePrep and then calls
 * A2BRead or A2BWrite. openSequenceWindow shows a SequenceWnd in its own form; closing it writes
 * the edited file back into rchtextBxA2BRegFile and lclNode.sProgrammingFile, which
 * btnBrowse_Click also fills.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Communications;
using A2BAnalyzer;
using A2B.NodeProperties;
using A2B.utility;
using Analog.Logging;

namespace A2B
{
    public partial class zaltemex43xnodeproperties_win : Form
    {
        /// <summary>
        /// Reads the register at nGenTabRegAddrVal on the peripheral of node lclNode and shows the
        /// byte in textBoxGenRegData as "0x" plus two hex digits. An INVALID processor ID stops
        /// before any I/O; BF527 and SHARC take the usb packet path, every other processor the
        /// Ad2410IC path.
        /// </summary>
        private void btnGenRegRead_Click(object sender, EventArgs e)
        {
            if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
            {
                SigmaMessageBox.Show("Invalid device selected", "A2B Analyzer Device Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }
            if ((nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527) || (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC))
            {
                try
                {
                    // suspendTextChangedEvent is held true for the whole exchange, including while
                    // textBoxGenRegData.Text is written, and is set back to false at the end or in
                    // the catch. A click that arrives while it is already true does nothing.
                    if (!suspendTextChangedEvent)
                    {
                        suspendTextChangedEvent = true;
                        usbStatus = usb.Connection();
                        // Only "OK" is handled. Any other connection status skips the exchange,
                        // and afterwards only "No Write Data Response" (set below when usb.Write
                        // fails) produces a message.
                        switch (usbStatus)
                        {
                            case "OK":
                                // 65535 marks a node without a usable ID; that case closes this
                                // window instead of using the bus.
                                if (lclNode.nID != 65535)
                                {
                                    uint nIndex = 0, nOldIndex = 0;
                                    bool bReReadStatus = false;
                                    // Request layout, one uint per word: [0] command, [1] total
                                    // word count, [2] node type, [3] node ID, [4] register
                                    // address. With five words filled, buffer[1] ends up as 5,
                                    // replacing the 4 written first.
                                    uint[] buffer = new uint[1500];

                                    buffer[nIndex++] = 0x3005;  // I2C_PERIPHERAL_ON_BUS_READ
                                    buffer[nIndex++] = (uint)(4);
                                    buffer[nIndex++] = (uint)lclNode.eType;     /* Master or Slave  */
                                    buffer[nIndex++] = (uint)lclNode.nID;       /* Node ID - not zero */
                                    nOldIndex = nIndex;
                                    buffer[nIndex++] = nGenTabRegAddrVal;    /* Peripheral I2C Address - is 9 bits - supports both 7 and 10 bit address devices */
                                    buffer[1] = nIndex;
                                    if (buffer[1] > nOldIndex)
                                    {
                                        bool bWriteStatus = usb.Write(buffer);
                                        // The 6000-byte array is replaced by whatever usb.Read
                                        // returns when the write succeeds; bReReadStatus decides
                                        // whether a reply is parsed at all.
                                        byte[] bOutStatus = new byte[6000];
                                        if (bWriteStatus)
                                        {
                                            bOutStatus = usb.Read(ref bReReadStatus);
                                        }
                                        else
                                        {
                                            usbStatus = "No Write Data Response";
                                        }
                                        if (bReReadStatus)
                                        {
                                            bool bStatus = true;
                                            // Reply bytes are copied unchanged into uints in the
                                            // machine's byte order. Word [0] is the reply command,
                                            // [1] the word count including four header words, [3]
                                            // the node ID, and data words start at index 4.
                                            uint[] outputBuffer = new uint[bOutStatus.Length / 4];
                                            Buffer.BlockCopy(bOutStatus, 0, outputBuffer, 0, bOutStatus.Length);

                                            // Example: a reply of [0x4005, 5, type, nodeID,
                                            // 0x0000003C] gives bLen = 5 - 4 = 1, so one data word
                                            // is read and the text box shows "0x3C".
                                            uint bLen   = (outputBuffer[1] - 4);
                                            uint nodeAddr = outputBuffer[3];
                                            uint command  = outputBuffer[0];
                                            nIndex = 4;

                                            // A reply with another command or node ID skips the
                                            // data loop; the result line below is still shown.
                                            if ((command == 0x4005) && (lclNode.nID == nodeAddr))
                                            {
                                                for (int s = 0; s < bLen; s++)
                                                {
                                                    uint data = outputBuffer[nIndex];
                                                    uint lclData = (uint)((data) & 0xFFFF);
                                                    nIndex++;

                                                    // Only the low 16 bits are used. A high byte of 0xFF
                                                    // there means the peripheral gave no answer, e.g.
                                                    // 0x0000FF00 >> 8 = 0xFF. Otherwise the low byte is
                                                    // the data, and with several data words the text box
                                                    // keeps the last one.
                                                    if ((lclData >> 8) == 0xFF)
                                                    {
                                                        SigmaMessageBox.Show("No Response from A2B Peripheral Device", "A2B Analyzer Device Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        bStatus = false;
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        byte nDataLine = (byte)((lclData) & 0xFF);
                                                        String hexOutput = "";
                                                        hexOutput = String.Format("{0:X2}", nDataLine);
                                                        textBoxGenRegData.Text = "0x" + hexOutput;
                                                        bStatus = true;
                                                    }
                                                }

                                            }
                                            // Reported once a reply was read, with the address and
                                            // nGenTabRegDataVal formatted as two hex digits.
                                            Dispaly_Peripheral_Result("Read", string.Format("{0:X2}", nGenTabRegAddrVal), string.Format("{0:X2}", nGenTabRegDataVal), bStatus);

                                        }
                                    }
                                }
                                else
                                {
                                    SigmaMessageBox.Show("Invalid device selected", "A2B Analyzer Device Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    this.Close();
                                }
                                break;
                        }
                        if (usbStatus == "No Write Data Response")
                        {
                            SigmaMessageBox.Show("Error on SHARC USB Connection", "A2B Analyzer Device Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        suspendTextChangedEvent = false;
                    }
                }
                catch (Exception exc)
                {
                    // Resetting the flag here keeps an exception from leaving later clicks
                    // ignored.
                    suspendTextChangedEvent = false;
                    SigmaMessageBox.Show(exc.Message, "A2B Analyzer Device Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Other processors get their connection state from Ad2410IC.GetPCComStatus, mapped
                // to "OK" or an empty string.
                if (Ad2410IC.GetPCComStatus()) usbStatus = "OK";
                else usbStatus = "";

                if (usbStatus == "OK")
                {
                    if (lclNode.nID != 65535)
                    {
                        uint index;
                        bool bStatus = false;
                        AD2410 Ad2410ICRd = new AD2410();
                        string sMasterName = Ad2410ICRd.getNodeNameFromID(lclNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                        string sSlaveName = Ad2410ICRd.getNodeNameFromID(lclNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);

                        // slaveWritePrep readies the route to lclNode and returns the index
                        // A2BRead needs. If it leaves bStatus false, the read is skipped without a
                        // message.
                        index = Ad2410IC.slaveWritePrep(lclNode, ref bStatus);

                        if (bStatus)
                        {
                            byte nRdDevData = 0x00;
                            // nRdDevData starts at 0x00 and is shown whatever status A2BRead
                            // returns.
                            bStatus = Ad2410IC.A2BRead(lclNode, index, nGenTabRegAddrVal, ref nRdDevData);

                            String hexOutput00 = "";
                            hexOutput00 = String.Format("{0:X2}", nRdDevData);
                            textBoxGenRegData.Text = "0x" + hexOutput00;
                            Dispaly_Peripheral_Result("Read", string.Format("{0:X2}", nGenTabRegAddrVal), string.Format("{0:X2}", nGenTabRegDataVal), bStatus);
                            return;
                        }
                    }
                    else
                    {
                        SigmaMessageBox.Show("Invalid device selected", "A2B Analyzer Device Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Close();
                        return;
                    }
                }
                else
                {
                    SigmaMessageBox.Show(Ad2410IC.nCommInterface.ToString() + " Interface Not Available", "A2B Analyzer Device Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Writes nGenTabRegDataVal to register nGenTabRegAddrVal on the peripheral of node
        /// lclNode, with the same processor split as the read. Here the usb branch checks the
        /// connection first and reports any status other than "OK" as a SHARC USB connection error.
        /// </summary>
        private void btnGenRegWrite_Click(object sender, EventArgs e)
        {

            if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
            {
                SigmaMessageBox.Show("Invalid device ID selected!!!", "A2B Analyzer Device Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if ((nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527) || (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC))
            {
                usbStatus = usb.Connection();
                if (usbStatus == "OK")
                {
                    try
                    {
                        if (lclNode.nID != 65535)
                        {
                            bool bWriteStatus = true;
                            bool bReadStatus = false;
                            
                            uint nIndex = 0, nOldIndex = 0, index = 1;
                            uint[] buffer = new uint[1500];
                            byte[] bOutStatus = new byte[6000];

                            buffer[nIndex++] = 0x3006;  // I2C_PERIPHERAL_ON_BUS_WRITE
                            buffer[nIndex++] = (uint)(0);
                            buffer[nIndex++] = (uint)lclNode.eType;     /* Master or Slave  */
                            buffer[nIndex++] = (uint)lclNode.nID;       /* Node ID - not zero */
                            nOldIndex = nIndex;
                            // The address goes in the upper 16 bits and the data in the lower 16,
                            // so address 0x50 and data 0x0A give 0x0050000A. nIndex is not
                            // advanced past this word, so buffer[1] adds index (1) to count it: 4
                            // + 1 = 5.
                            buffer[nIndex] = (nGenTabRegAddrVal << 16) | (nGenTabRegDataVal);
                            buffer[1] = nIndex + index;
                            if (buffer[1] > nOldIndex)
                            {
                                bool bStatus = usb.Write(buffer);
                                if (bStatus)
                                {
                                    bOutStatus = usb.Read(ref bReadStatus);
                                }
                                else
                                {
                                    SigmaMessageBox.Show("No Write Data Response", "A2B Analyzer Device Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                // Without a readable reply, "No Read Data Response" is shown and
                                // no result is reported. After a failed write this follows the "No
                                // Write Data Response" message.
                                if (bReadStatus)
                                {
                                    uint[] outputBuffer = new uint[bOutStatus.Length / 4];
                                    Buffer.BlockCopy(bOutStatus, 0, outputBuffer, 0, bOutStatus.Length);

                                    uint bLen   = (outputBuffer[1] - 4);
                                    uint nodeAddr = outputBuffer[3];
                                    uint command  = outputBuffer[0];
                                    nIndex = 4;

                                    // Reply words are checked as in the read. Command 0x4006 and
                                    // the node ID must match, and a data word whose bits 8 to 15
                                    // are all ones clears bWriteStatus and ends the loop.
                                    if ((command == 0x4006) && (lclNode.nID == nodeAddr))
                                    {
                                        for (int s = 0; s < bLen; s++)
                                        {
                                            uint data = outputBuffer[nIndex];
                                            uint lclData = (uint)((data) & 0xFFFF);
                                            nIndex++;

                                            if ((lclData >> 8) == 0xFF)
                                            {
                                                bWriteStatus = false;
                                                SigmaMessageBox.Show("No Response from A2B Peripheral Device", "A2B Analyzer Device Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                break;
                                            }
                                            else
                                            {
                                                bWriteStatus = true;
                                            }
                                        }
                                    }

                                    Dispaly_Peripheral_Result("Write", string.Format("{0:X2}", nGenTabRegAddrVal), string.Format("{0:X2}", nGenTabRegDataVal), bWriteStatus);
                                }
                                else
                                {
                                    SigmaMessageBox.Show("No Read Data Response", "A2B Analyzer Device Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        else               
                        {
                            SigmaMessageBox.Show("Invalid device ID selected!!!", "A2B Analyzer Device Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    catch (Exception exc)
                    {
                        SigmaMessageBox.Show("Write to I2C Error:" + exc.Message, "A2B Analyzer Device Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    SigmaMessageBox.Show("Error on SHARC USB Connection", "A2B Analyzer Device Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                if (Ad2410IC.GetPCComStatus()) usbStatus = "OK";
                else usbStatus = "";

                if (usbStatus == "OK")
                {
                    if (lclNode.nID != 65535)
                    {
                        uint[] buffer = new uint[1500];
                        uint i = 1;
                        uint index;
                        bool bStatus = false;
                        AD2410 Ad2410ICWr = new AD2410();
                        string sMasterName = Ad2410ICWr.getNodeNameFromID(lclNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                        string sSlaveName = Ad2410ICWr.getNodeNameFromID(lclNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);

                        if (i > 0)
                        {
                            // slaveWritePrep must succeed before A2BWrite. If it fails, nothing is
                            // written and no message is shown.
                            index = Ad2410IC.slaveWritePrep(lclNode, ref bStatus);
                            if (bStatus)
                            {
                                // The cast keeps only the low 8 bits of nGenTabRegDataVal, so
                                // 0x1AB is written as 0xAB. The result line still formats the full
                                // value, giving "1AB".
                                bStatus = Ad2410IC.A2BWrite(lclNode, index, nGenTabRegAddrVal, (byte)nGenTabRegDataVal);

                                Dispaly_Peripheral_Result("Write", string.Format("{0:X2}", nGenTabRegAddrVal), string.Format("{0:X2}", nGenTabRegDataVal), bStatus);
                                return;
                            }
                        }
                    }
                    else
                    {
                        SigmaMessageBox.Show("Invalid device ID selected!!!", "A2B Analyzer Device Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                    SigmaMessageBox.Show(Ad2410IC.nCommInterface.ToString() + " Interface Not Available", "A2B Analyzer Device Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #region launch sequenc window in panel workspace (instead of popup)
        /// <summary>
        /// Runs as the hosted editor form starts closing, so SequenceWnd can ask whether to save
        /// its changes.
        /// </summary>
        public void Sequenc_Win_frm_FormClosing(object sender, EventArgs e)
        {
            sequence_window.PromptForSave();
        }

        /// <summary>
        /// Puts the file the editor ended with back into rchtextBxA2BRegFile and
        /// lclNode.sProgrammingFile, then re-enables the controls that openSequenceWindow disabled.
        /// </summary>
        private void Sequenc_Win_frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            string xmlAbsPath = sequence_window._filename;
            string relativepath;
            // With a project open, the path is made relative to the project file's folder; with
            // none, it stays sequence_window._filename.
            if (Ad2410IC.sProjectName != "")
            {
                string directoryPath;
                directoryPath = Path.GetDirectoryName(Ad2410IC.sProjectName);
                xmlAbsPath = SchematicInfo.GetRelativePath(sequence_window._filename, directoryPath);
            }

            relativepath = xmlAbsPath;
            // When a file was open in the editor (sCurrentOpenXMLFileName), only that entry of the
            // ';'-separated list is replaced, using sequence_window._filename unchanged, and the
            // other entries stay. The relative path above is used only when nothing was open.
            if (sCurrentOpenXMLFileName != "")
            {
                relativepath = rchtextBxA2BRegFile.Text.Replace(sCurrentOpenXMLFileName, sequence_window._filename);
            }
            PeriConfigUtility.AssignMultiColorText(rchtextBxA2BRegFile, relativepath);
            lclNode.sProgrammingFile = relativepath;
            PeriConfigUtility.MoveToTextBoxEnd(rchtextBxA2BRegFile);

            btnBrowse.Enabled = true;
            btnBlockRegEdit.Enabled = true;
            rchtextBxA2BRegFile.Enabled = true;

            // After the hosted form is closed by name, this window is raised and focus moves to
            // the program button.
            closeSequencerWin();
            this.BringToFront();

            btnBlockRegProgram.Focus();
        }

        /// <summary>
        /// The hosted editor form is found by name, using "pnlRaldaren_pvt_" plus this window's
        /// name. Only the first match is closed.
        /// </summary>
        private void closeSequencerWin()
        {
            string name = this.Name;
            string NewName = "pnlRaldaren_pvt_" + name;
            foreach (Form f in Application.OpenForms)
            {
                if (f.Name == NewName)
                {  // Name of Form you already created  
                    f.Close();
                    break;
                }
            }
        }
        /// <summary>
        /// Shows a SequenceWnd for the node's programming sequence in a new sizable form below the
        /// clicked button. Nothing happens when sender is null, and sender must be a Button because
        /// its location is read through a cast.
        /// </summary>
        public void openSequenceWindow(object sender, EventArgs e)
        {

            if (sender != null)
            {
                sequence_window = null;
                // Register addresses are set to one byte (8 bits), and the I2C address and
                // interface fields are locked against editing.
                window_comms = new RegisterReadWrite();
                window_comms.comm_info._NumRegAddrBytes = 1;
                window_comms.comm_info.RegAddress_Size = 8;
                window_comms.comm_info.IC_Name = "";
                sequence_window = new SequenceWnd(window_comms);
                sequence_window.I2CAddrFieldEdit(false);
                sequence_window.setPeripheralCommInterface(Ad2410IC.a2bInterface, false);
                sequence_window.CommInterfaceFieldEdit(false);

                // 0x68 is only the starting value; both node types replace it with
                // lclNode.oProperties.nBusI2CAddress.
                uint nPeripheralAddr = 0x68;

                if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                {
                    nPeripheralAddr = lclNode.oProperties.nBusI2CAddress;
                }
                else
                {
                    nPeripheralAddr = lclNode.oProperties.nBusI2CAddress;
                }
                sequence_window.setPeriperheralI2CAddress(nPeripheralAddr);
                sequence_window.setDefaultCommandParams(1, 1);
                sequence_window.setPeripheralProgrammngWinRef(2, this);

                Sequenc_Win_frm = new System.Windows.Forms.Form();
                Sequenc_Win_frm.Controls.Add(sequence_window);
                sequence_window.Dock = DockStyle.Fill;
                // The title is the file name from the first text line, or a fixed caption when no
                // file is listed.
                if (rchtextBxA2BRegFile.Text == "")
                {
                    Sequenc_Win_frm.Text = "A2B Block Register Config";
                }
                else
                {
                    Sequenc_Win_frm.Text = Path.GetFileName(rchtextBxA2BRegFile.Lines[0]);
                }

                Sequenc_Win_frm.FormBorderStyle = FormBorderStyle.Sizable;
                // The form is as wide as this window and 240 pixels high, placed at the button's X
                // and 145 pixels below its Y.
                Sequenc_Win_frm.Size = new System.Drawing.Size(this.Width, 240);
                Sequenc_Win_frm.StartPosition = FormStartPosition.Manual;
                Sequenc_Win_frm.Location = new System.Drawing.Point(((System.Windows.Forms.Button)sender).Location.X, ((System.Windows.Forms.Button)sender).Location.Y + 145);
                // Closing runs FormClosing (the save prompt) and then FormClosed (path write-back
                // and re-enabling).
                Sequenc_Win_frm.FormClosing += new FormClosingEventHandler(Sequenc_Win_frm_FormClosing);
                Sequenc_Win_frm.FormClosed += new FormClosedEventHandler(Sequenc_Win_frm_FormClosed);

                sequence_window.hideSequenerColumn(false);

                // Browse, Edit and the file box stay disabled while the editor is open, until
                // Sequenc_Win_frm_FormClosed enables them again.
                btnBrowse.Enabled = false;
                btnBlockRegEdit.Enabled = false;
                rchtextBxA2BRegFile.Enabled = false;
                Sequenc_Win_frm.Show();
                
            }

        }
        /// <summary>
        /// Replaces the node's programming file list with the files chosen in the dialog;
        /// cancelling leaves the current list as it was.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.AddExtension = true;
            openFileDialog.Title = "Select A2B Programming Sequence Files";
            // Multiple XML or CSV files may be chosen, but at most three are kept.
            openFileDialog.Filter = "|*.xml;*.csv";
            openFileDialog.Multiselect = true;
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The text box and lclNode.sProgrammingFile are both cleared first, so a selection
                // with no valid file leaves an empty list.
                this.rchtextBxA2BRegFile.Text = "";
                this.lclNode.sProgrammingFile = "";
                int cnt = 0;
                foreach (string sFile in openFileDialog.FileNames)
                {
                    string sFileType = PeriConfigUtility.CheckPeripheralSequenceFileType(sFile);
                    string filename = Path.GetFileName(sFile);
                    // Files that are not peripheral programming sequences (sequence XML or CSV,
                    // the two Block Reg Program reads) are reported and skipped. They do not count
                    // toward the three-file limit or take a colour.
                    if (sFileType != PeriConfigUtility.XML_SEQ_FILE_EXT && sFileType != PeriConfigUtility.SSEPORT_SEQ_FILE_EXT)
                    {
                        SigmaMessageBox.Show(filename + " is not Peripheral Programming File, please choose corret xml file!", "A2B Analyzer Device Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        string relativepath    = sFile;
                        string xmlAbsPath      = sFile;
                        // As in the editor write-back, each path is made relative to the project
                        // folder when a project is open.
                        if (Ad2410IC.sProjectName != "")
                        {
                            string directoryPath;
                            directoryPath = Path.GetDirectoryName(Ad2410IC.sProjectName);
                            xmlAbsPath = SchematicInfo.GetRelativePath(sFile, directoryPath);
                        }

                        // Each kept file gets a colour by its position: the first black, the
                        // second dark green, the third blue.
                        if (cnt == 0)
                        {
                            this.rchtextBxA2BRegFile.SelectionColor = Color.Black;
                        }
                        else if(cnt == 1)
                        {
                            this.rchtextBxA2BRegFile.SelectionColor = Color.DarkGreen;
                        }
                        else
                        {
                            this.rchtextBxA2BRegFile.SelectionColor = Color.Blue;
                        }
                        this.rchtextBxA2BRegFile.AppendText(xmlAbsPath);
                        this.lclNode.sProgrammingFile   += xmlAbsPath;

                        cnt++;
                        // A ';' (the separator Block Reg Program, Edit and discovery split on)
                        // goes between entries, but none follows the last one. The loop stops at
                        // the last chosen file or at the third valid file. If the final chosen
                        // file is rejected, the list ends with a trailing ';'.
                        if ((cnt == openFileDialog.FileNames.Length) || (cnt >= 3))
                        {
                            break;
                        }
                        this.rchtextBxA2BRegFile.AppendText(";");
                        this.lclNode.sProgrammingFile   += ";";

                    }

                }
                PeriConfigUtility.MoveToTextBoxEnd(this.rchtextBxA2BRegFile);
                // The text box ends as the source of the list: sProgrammingFile is reset to its
                // text, which holds the same entries and separators.
                this.lclNode.sProgrammingFile = rchtextBxA2BRegFile.Text;
                this.rchtextBxA2BRegFile.Refresh();
            }

        }
        #endregion
    }
}
