/*
 * Lets a user set up and test one peripheral attached to an A2B node. The user links a programming
 * file and a schematic to the device record, sets program-during-discovery and the SPI mode, and
 * runs single register reads and writes or whole command sequences. Each action picks a transport
 * by processor ID. The BF527 and SHARC IDs build word frames that go through a2b_target_interface,
 * and the code checks the reply code and echoed ID. Other IDs go through the AD2410 object over
 * the PC link. Every action sets SetPeripheralOpMode and SetPeripheralOpStatus, calls
 * Dispaly_Peripheral_Result to append a fixed-column line to the results box, and records a
 * command in i2cPeriResultsCommandInfo for saving as XML. Edits are written straight into
 * lclConnectedDev, so the parameterised constructor must run before any handler that reads it.
 */
#pragma warning disable 414, 108

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Analog.BaseLib;
using Analog.BaseLib.IC;
using Analog.Logging;
using Analog.SStudioScripting;
using Communications;
using A2B.NodeProperties;
using A2B.utility;


namespace A2B
{
    #region adi_a2b_peripheralproperties_win
    /// <summary>
    /// Most state lives in fields rather than parameters: the widths, address and data of the
    /// single-access row, the two file paths, the device and node records, and the two command
    /// lists. The click handlers read and write these fields, so their values carry over from one
    /// click to the next and from one handler to another.
    /// </summary>
    public class adi_a2b_peripheralproperties_win : Form
    {
        #region Global Variables

        #region  New Variables
        //peripheral
        public bool suspendCheckChangedEvent = false;
        public bool bPropertiesModified = false;
        /// <summary>
        /// Bytes per value for the single read/write row. cmbxDataWidth_SelectedIndexChanged sets
        /// it to 1, 2 or 4, or to 0 when nothing is selected. It goes into frame word 6 and sizes
        /// the value buffer of every logged package, so 0 gives an empty buffer.
        /// </summary>
        public uint nRegDataWidth = 0;
        /// <summary>
        /// Register address width in bytes, 0 to 4, taken straight from the address-width combo
        /// index. It goes into frame word 4 and also sets the digit count and upper limit of the
        /// hex address field.
        /// </summary>
        public uint nRegAddrWidth = 0;
        /// <summary>
        /// Holds the data field's value. textBoxData_TextChanged parses it from the "0x"-prefixed
        /// text, so a successful read that writes its result into the box also updates this field.
        /// It is sent as the last word of both single-read and single-write frames.
        /// </summary>
        public uint nRegDataVal = 0;
        /// <summary>
        /// Tracks hexUpDownAddress through its ValueChanged handler. When the address width drops,
        /// the up-down clamps its value and this field follows.
        /// </summary>
        public uint nRegAddrVal = 0;
        public uint nRegDataCount = 0;
        /// <summary>
        /// 0xFFFF marks a window with no configured node, and every action button then shows a
        /// message and closes the window. 255 selects the processor-side frames (0x300B/0x300C).
        /// Any other value is a node ID whose low byte is the node number.
        /// </summary>
        public uint nConnectedNodeID = 0xFFFF;
        /// <summary>
        /// 7-bit I2C address copied from the device record. Frames send it as is. Logged packages
        /// and PC-link transfers often use it shifted left by one, for example 0x38 becomes 0x70.
        /// </summary>
        public uint nPeripheralI2CAddr = 0;
        /// <summary>
        /// Set to true only when the device record says program-during-discovery. No other shown
        /// code reads it.
        /// </summary>
        public bool bBlockRegChecked = false;
        /// <summary>
        /// Master I2C address as passed by the caller. The bus address below is derived from it.
        /// For example, a master of 0x68 gives a bus address of 0x69.
        /// </summary>
        public uint nA2BMasterI2CAddr = 0;
        public uint nA2BBusI2CAddr = 0; 
        #endregion New Variables

        //peripheral
        private IScripted mainForm = null;
        /// <summary>
        /// Chip object handed in by the creator. It serves all PC-link transfers, bus preparation
        /// and config file reading, and it is passed into every Package built here.
        /// </summary>
        private AD2410 Ad2410IC;
        /// <summary>
        /// Editor control created by openSequenceWindow. The FormClosing and FormClosed handlers
        /// read it back, the first to prompt for a save and the second to take its file name.
        /// </summary>
        public SequenceWnd sequence_window = null;
        /// <summary>
        /// Register access settings given to the sequence editor: 1 address byte of 8 bits and the
        /// device name.
        /// </summary>
        RegisterReadWrite window_comms = null;
        /// <summary>
        /// Programming file path as shown in the text box. UpdateProgrammingFilePath rewrites it to
        /// relative or absolute form and then copies it into the device record.
        /// </summary>
        internal string PeripheralRegFullFileName = "";
        internal string PeripheralSchematicFileName = "";
        private bool _bProgrmDuringDscvry = false;
        /// <summary>
        /// Folder that holds the A2B design, taken from the parent of the path given to the
        /// constructor. It stays empty when that path has no parent. Several methods make it the
        /// process working directory before resolving relative paths.
        /// </summary>
        internal string A2BSchematicFolder = "";
        internal string A2BSchematicPath = "";
        /// <summary>
        /// Static, so every instance of this window shares one connection status. Only
        /// MsgGenerator.OblFinishingPacketNew counts as connected, and any other string, including
        /// "", is treated as not connected.
        /// </summary>
        static string usbStatus = "";
        /// <summary>
        /// Adapter link used only by the BF527 and SHARC paths for framed Write and Read calls.
        /// </summary>
        private a2b_target_interface usb;
        /// <summary>
        /// Accumulates one command per read, write or sequence step so the results can be saved as
        /// XML. Clear All empties it, and the constructors recreate it when the link is found.
        /// </summary>
        ROMGenerate.ROMInfo i2cPeriResultsCommandInfo = new ROMGenerate.ROMInfo() { ModeType = "WRITE" };
        /// <summary>
        /// Filled only by ConvertSSEportXMLtoSequnceXML and written out by savePeriI2CFile. It
        /// stays null until the converter has run once.
        /// </summary>
        ROMGenerate.ROMInfo i2cPeriXMLCommandInfo;
        /// <summary>
        /// INVALID means no processor was given, and each action button then only warns. BF527 and
        /// SHARC pick the adapter-frame path, and any other value uses the chip object's PC link.
        /// </summary>
        public RALDAREN_A2B_TARGET_PROCESSOR_ID nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID;

        /// <summary>
        /// Device record edited in place by the file, checkbox, radio-button and SPI-mode handlers.
        /// Its interface, I2C address, progMode and file paths drive every transfer.
        /// </summary>
        private RALDAREN_A2B_CONNECTED_DEVICE lclConnectedDev;
        /// <summary>
        /// Node record from the constructor. A null node disables the SPI mode combo and makes
        /// PROGRAM build an ATOMIC command list with node -1.
        /// </summary>
        private ADI_A2B_NODE lclA2BNode;

        /// <summary>
        /// True until the first result line after opening or after Clear All.
        /// Dispaly_Peripheral_Result prints the header only while it is true and then clears it.
        /// </summary>
        private bool Peripheral_displayBanner = true;

        /// <summary>
        /// Status of the operation about to be logged: 0 prints Pass, 1 prints Fail, and any other
        /// value prints the third label. Each action sets it before calling
        /// Dispaly_Peripheral_Result. Some paths leave it unchanged when a reply does not match, so
        /// it may carry over from the previous operation.
        /// </summary>
        int SetPeripheralOpStatus;
        /// <summary>
        /// Operation label for the next log line: "READ", "BurstWrite" or "WRITE". Any other
        /// string, including "", prints "NA".
        /// </summary>
        string SetPeripheralOpMode = "";

        /// <summary>
        /// Host form around the sequence editor. FormClosing closes it so no editor outlives this
        /// window.
        /// </summary>
        private Form Sequenc_Win_frm = null; 

        /// <summary>
        /// Designer container for the notify icon, context menu and tooltip. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gpGenericRegReadWrite;
        private System.Windows.Forms.Label lblDataWidth;
        private System.Windows.Forms.ComboBox cmbxDataWidth;
        private System.Windows.Forms.Label lblAddrWidth;
        private System.Windows.Forms.ComboBox cmbxAddrWidth;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.Label lblAddress;
        private HexNumericUpDown hexUpDownAddress;
        private System.Windows.Forms.Button btnGenRegWrite;
        private System.Windows.Forms.Button btnGenRegRead;
        private System.Windows.Forms.TextBox textBoxData;
        private System.Windows.Forms.Label lblRegister;
        private System.Windows.Forms.GroupBox gpPeriProgram;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox textBxPeripheralRegFile;
        private System.Windows.Forms.Button btnBlockRegProgram;
        private System.Windows.Forms.Label lblPeriprogfile;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.CheckBox chkbxPrgmDuringDscvry;
        private System.Windows.Forms.Button btnSavePeriProgResults;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnBlockRegEdit;
        private System.Windows.Forms.ContextMenuStrip ctxtPeriProgRightClick;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip_peripheral;
        private System.Windows.Forms.RichTextBox rchBoxPeriProgResults;
        private System.Windows.Forms.Button btnBrowseSchematic;
        private System.Windows.Forms.TextBox txtBxPeriSchematic;
        private System.Windows.Forms.Button btnSchematicOpen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnUpdateXml;
        private System.Windows.Forms.CheckBox chkBxPathRedSchematic;
        private System.Windows.Forms.CheckBox chkBxPathRedPrg;
        private System.Windows.Forms.Panel pnlPeripheral;
        private System.Windows.Forms.Label lblSpiPrmMode;
        private System.Windows.Forms.ComboBox cmbBxSpiPrmMode;
        private System.Windows.Forms.Panel pnlCfgTiming;
        private System.Windows.Forms.RadioButton rbAfterBus;
        private System.Windows.Forms.RadioButton rbBeforeBus;

        /// <summary>
        /// Wraps the flag so that every assignment also enables or disables the timing panel. That
        /// keeps the panel usable only while program-during-discovery is on.
        /// </summary>
        private bool bProgrmDuringDscvry
        {
            get { return _bProgrmDuringDscvry; }
            set
            {
                _bProgrmDuringDscvry = value;
                pnlCfgTiming.Enabled = _bProgrmDuringDscvry;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Builds the controls and probes the adapter link only. No device record, node or chip
        /// object is assigned here, so handlers that read lclConnectedDev or Ad2410IC need the
        /// parameterised constructor.
        /// </summary>
        public adi_a2b_peripheralproperties_win()
        {
            InitializeComponent();
            usb = new a2b_target_interface(Ad2410IC);
            usbStatus = usb.Connection();
            // Recreating the results list only on a successful connection starts the log empty.
            // Otherwise the field initialiser's list, also in WRITE mode, stays in place.
            if (usbStatus == SigmaStudioFW.Msg.MsgGenerator.OblFinishingPacketNew)
            {
                i2cPeriResultsCommandInfo = new ROMGenerate.ROMInfo();
                i2cPeriResultsCommandInfo.ModeType = "WRITE";
            }
        }

        /// <summary>
        /// Copies node, device and addresses into the form, sets up paths and flags, then probes
        /// the link for the target. nA2BBusI2CAddr is taken as the master address + 1.
        /// </summary>
        public adi_a2b_peripheralproperties_win(ADI_A2B_NODE nNode, uint nNodeID, ref RALDAREN_A2B_CONNECTED_DEVICE nConnectedDev, RALDAREN_A2B_TARGET_PROCESSOR_ID nProcId,
                                                    uint nMasterI2CAddr, AD2410 ad2410, IScripted _app, string A2BPath)
        {
            // The controls must exist before any of the steps below, since they set check states,
            // visibility and text.
            InitializeComponent();

            nConnectedNodeID = nNodeID;
            nPeripheralI2CAddr = nConnectedDev.nI2CAddress;
            nProcessorID = nProcId;
            lclConnectedDev = nConnectedDev;

            nA2BMasterI2CAddr = nMasterI2CAddr;
            nA2BBusI2CAddr = nMasterI2CAddr + 1;

            lclA2BNode = nNode;

            Ad2410IC = ad2410;

            try
            {
                // If the A2B path has no parent folder, path redirect and export are disabled,
                // since both need that folder.
                A2BSchematicFolder = Directory.GetParent(A2BPath).FullName;
                A2BSchematicPath = A2BPath;
            }
            catch
            {
                // Directory.GetParent throws on an empty or malformed path and returns null for a
                // root path, whose FullName then throws. Both end here, with A2BSchematicFolder
                // left "".
                chkBxPathRedSchematic.Checked = false;
                chkBxPathRedSchematic.Enabled = false;
                chkBxPathRedPrg.Checked = false;
                chkBxPathRedPrg.Enabled = false;
                btnUpdateXml.Enabled = false;
            }

            // The saved discovery flag is shown on screen here. Whether it was set or not, later
            // handlers keep lclConnectedDev.bProgDuringDiscovery in step with the checkbox.
            if (nConnectedDev.bProgDuringDiscovery)
            {
                bBlockRegChecked = true;
                bProgrmDuringDscvry = true;

                // The event is suspended so loading the saved state does not rewrite the device or
                // re-run the file check.
                suspendCheckChangedEvent = true;
                chkbxPrgmDuringDscvry.CheckState = CheckState.Checked;
                suspendCheckChangedEvent = false;
            }
            else
            {
                bProgrmDuringDscvry = false;
            }

            // Setting both radio buttons fires their CheckedChanged handlers, which write the same
            // value back into cfgAfterBusSetup, so the record is unchanged.
            rbBeforeBus.Checked = !nConnectedDev.cfgAfterBusSetup;
            rbAfterBus.Checked = nConnectedDev.cfgAfterBusSetup;
            // The timing panel is hidden whatever the discovery setting. bProgrmDuringDscvry only
            // enables or disables it.
            pnlCfgTiming.Visible = false;
            if (nConnectedDev.ePeriDevInterface == RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C)
            {
                lblSpiPrmMode.Visible = false;
                cmbBxSpiPrmMode.Visible = false;
                // On I2C the SPI mode row is hidden and the group moves up 15 pixels to close the
                // gap.
                gpPeriProgram.Location = new System.Drawing.Point(gpPeriProgram.Location.X, gpPeriProgram.Location.Y - 15);
            }

            // The stored file paths fill both text boxes before the path helpers below rewrite
            // them to relative or absolute form.
            this.PeripheralRegFullFileName = nConnectedDev.sProgrammingFile;
            textBxPeripheralRegFile.Text = this.PeripheralRegFullFileName;

            this.PeripheralSchematicFileName = nConnectedDev.sSchematicFile;
            txtBxPeriSchematic.Text = nConnectedDev.sSchematicFile;

            // Because the checkbox already matches the flag by this point, setting it again does
            // not change its state. The call mainly sets the default 1-byte address and data
            // widths.
            UpdatePeriperalPropertiesWin();

            // The designer checks both redirect boxes, so these calls turn the stored paths into
            // paths relative to the design folder. They do so unless the catch above unchecked the
            // boxes, and then the paths are made absolute.
            UpdateProgrammingFilePath();

            UpdateSchematicFilePath();


            // The link status is checked only for a known processor. With INVALID, usbStatus keeps
            // whatever another window or the default constructor left in it.
            if (nProcessorID != RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
            {
                // BF527 and SHARC get an adapter connection. Other processors take the PC link
                // status, and results are only collected when the link is up.
                if ((nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527) || (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC))
                {
                    usb = new a2b_target_interface(Ad2410IC);
                    usbStatus = usb.Connection();
                    if (usbStatus == SigmaStudioFW.Msg.MsgGenerator.OblFinishingPacketNew)
                    {
                        i2cPeriResultsCommandInfo = new ROMGenerate.ROMInfo();
                        i2cPeriResultsCommandInfo.ModeType = "WRITE";
                    }
                }
                else if (Ad2410IC.GetPCComStatus())
                {
                    usbStatus = SigmaStudioFW.Msg.MsgGenerator.OblFinishingPacketNew;
                    i2cPeriResultsCommandInfo = new ROMGenerate.ROMInfo();
                    i2cPeriResultsCommandInfo.ModeType = "WRITE";
                }
                else
                {
                    usbStatus = "";
                }
            }

            try
            {
                // The host interface is kept for the schematic buttons, which open, activate,
                // compile, export, save and close projects through it.
                this.mainForm = _app;
                // The handler is detached while the saved mode is loaded, so loading does not
                // write it back to the device.
                cmbBxSpiPrmMode.SelectedIndexChanged -= cmbBxSpiPrmMode_SelectedIndexChanged;
                // The SPI mode applies only to an SPI peripheral on a known node. Otherwise the
                // combo shows "N/A".
                if ((lclConnectedDev.ePeriDevInterface == RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI) && lclA2BNode != null)
                {
                    cmbBxSpiPrmMode.SelectedIndex = (int)lclConnectedDev.progMode;
                    // ContrlUpdateForPrgMode is called directly because the SelectedIndexChanged
                    // handler is detached at this point and will not run.
                    ContrlUpdateForPrgMode();
                }
                else
                {
                    // An empty SelectedIndex followed by Text "N/A" leaves the combo showing that
                    // text without selecting any listed mode.
                    cmbBxSpiPrmMode.Enabled = false;
                    cmbBxSpiPrmMode.SelectedIndex = -1;
                    cmbBxSpiPrmMode.Text = "N/A";
                }
                cmbBxSpiPrmMode.SelectedIndexChanged += cmbBxSpiPrmMode_SelectedIndexChanged;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enables buttons by programming mode. Single reads need ATOMIC or an unlisted mode, and
        /// FULL_DUPLEX_REG disables all three actions.
        /// </summary>
        private void ContrlUpdateForPrgMode()
        {
            switch (lclConnectedDev.progMode)
            {
                case RALDAREN_A2B_PERI_PRM_MODE.ATOMIC:
                    {
                        btnBlockRegProgram.Enabled = true;
                        btnGenRegRead.Enabled = true;
                        btnGenRegWrite.Enabled = true;
                        break;
                    }
                // In the bulk modes single reads are disabled, while single writes and PROGRAM
                // stay available.
                case RALDAREN_A2B_PERI_PRM_MODE.BULK:
                case RALDAREN_A2B_PERI_PRM_MODE.BULK_EXTENDED:
                    {
                        btnBlockRegProgram.Enabled = true;
                        btnGenRegRead.Enabled = false;
                        btnGenRegWrite.Enabled = true;
                        break;
                    }
                // The full-duplex command modes enable the same buttons as the bulk modes.
                case RALDAREN_A2B_PERI_PRM_MODE.FULL_DUPLEX_CMD:
                case RALDAREN_A2B_PERI_PRM_MODE.FULL_DUPLEX_CMD_EXTENDED:
                    {
                        btnBlockRegProgram.Enabled = true;
                        btnGenRegRead.Enabled = false;
                        btnGenRegWrite.Enabled = true;
                        break;
                    }
                case RALDAREN_A2B_PERI_PRM_MODE.FULL_DUPLEX_REG:
                    {
                        btnBlockRegProgram.Enabled = false;
                        btnGenRegRead.Enabled = false;
                        btnGenRegWrite.Enabled = false;
                        break;
                    }
                // Values outside the listed modes enable all three buttons, as ATOMIC does.
                default:
                    {
                        btnBlockRegProgram.Enabled = true;
                        btnGenRegRead.Enabled = true;
                        btnGenRegWrite.Enabled = true;
                        break;
                    }
            }
        }
        #endregion Constructors

        #region Add New Methodes
        /// <summary>
        /// Reads a SigmaStudio export XML and rebuilds i2cPeriXMLCommandInfo as a WRITE /
        /// BurstWrite command list. It returns false only when the file does not exist.
        /// </summary>
        bool ConvertSSEportXMLtoSequnceXML(string sInputXMLFileName)
        {
            // Doubles as the stop flag for the reading loop. Once a "REGISTER" element sets it,
            // the loop condition ends the scan.
            bool bStatus = false;

            if (File.Exists(sInputXMLFileName))
            {

                // Setting XmlResolver to null stops the reader from fetching external resources
                // that the file may reference.
                XmlTextReader reader = new XmlTextReader(sInputXMLFileName);
                reader.XmlResolver = null;
                string sNodeName, sTextVal;

                // Index of the most recent parent package. It starts at -1 until the first
                // "Register" or "PROGRAM" element is seen.
                int nParaCnt = -1;
                // A new ROMInfo replaces any list from an earlier conversion, so each call's
                // output holds only this file's commands.
                i2cPeriXMLCommandInfo = new ROMGenerate.ROMInfo();
                i2cPeriXMLCommandInfo.ModeType = "WRITE";
                // Collects one Package per parent element. Only packages that reach a Data element
                // are turned into commands.
                List<Package> pPackageInfo = new List<Package>();
                

                // Reading stops at the first "REGISTER" element. Whether or not that element is
                // found, the method still returns true once the file has been read.
                while (reader.Read() && !bStatus)
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element: // The node is an element.
                            {
                                sNodeName = reader.Name;

                                if (sNodeName == "REGISTER")
                                {
                                    bStatus = true;
                                } 
                                else
                                {
                                    // Each "Register" or "PROGRAM" element starts a new package.
                                    // Child fields are then written into the most recent one, so
                                    // they must come after their parent.
                                    if (sNodeName == "Register" || sNodeName == "PROGRAM")
                                    {
                                        nParaCnt++;
                                        pPackageInfo.Add(new Package(this, Ad2410IC,null));
                                    }

                                    // NAME is accepted only after a parent element exists.
                                    // Address, NBYTE, Value and Data assume one exists and would
                                    // index -1 otherwise.
                                    if (sNodeName == "NAME" && nParaCnt >= 0)
                                    {
                                        // The extra Read moves from the element to its text node,
                                        // whose Value holds the content.
                                        reader.Read();
                                        sTextVal = reader.Value;
                                        pPackageInfo[nParaCnt].parameterName = sTextVal;
                                    }

                                    if (sNodeName == "Address")
                                    {
                                        reader.Read();
                                        sTextVal = reader.Value;
                                        // The address is parsed as a decimal number. Text that is
                                        // not decimal, such as "0x10", throws FormatException out
                                        // of this method.
                                        pPackageInfo[nParaCnt].address = System.Convert.ToUInt32(sTextVal);
                                    }

                                    if (sNodeName == "NBYTE")
                                    {
                                        reader.Read();
                                        sTextVal = reader.Value;
                                        // NBYTE sizes the value buffer, so it must appear before
                                        // Data. Data with more entries than NBYTE would overrun
                                        // the buffer.
                                        pPackageInfo[nParaCnt].values = new byte[System.Convert.ToUInt32(sTextVal)];
                                    }

                                    if (sNodeName == "Value")
                                    {
                                        reader.Read();
                                        sTextVal = reader.Value;
                                        // Value is stored as ReadBackAddress, again as a decimal
                                        // integer.
                                        pPackageInfo[nParaCnt].ReadBackAddress = System.Convert.ToInt32(sTextVal);
                                    }

                                    if (sNodeName == "Data")
                                    {
                                        reader.Read();
                                        sTextVal = reader.Value;

                                        // For example, "0x1A, 0x2B," splits into "0x1A", " 0x2B"
                                        // and an empty last entry.
                                        string[] sDataBytes = sTextVal.Split(',');

                                        // A leading space is added to the first entry so every
                                        // entry has the same shape as those after a ", " split.
                                        // Characters 3–4 are then the two hex digits. For example,
                                        // " 0x1A" gives "1A".
                                        sDataBytes[0] = " " + sDataBytes[0];

                                        // The last split entry is skipped, which assumes the Data
                                        // text ends with a trailing comma.
                                        for (int i = 0; i < sDataBytes.Length - 1; i++)
                                        {
                                            // An entry shorter than five characters after the
                                            // added space makes Substring throw
                                            // ArgumentOutOfRangeException.
                                            string s = (sDataBytes[i].Substring(3, 2));
                                            pPackageInfo[nParaCnt].values[i] = System.Convert.ToByte(s, 16);
                                        }

                                        // Every converted register is given a fixed 2-byte
                                        // register address length.
                                        pPackageInfo[nParaCnt].RegisterByteLength = 2;

                                        // The device address is stored in 8-bit form, the 7-bit
                                        // I2C address shifted left by one.
                                        pPackageInfo[nParaCnt].deviceAddress = lclConnectedDev.nI2CAddress << 1;

                                        // A WRITE entry at address 0 stays a plain WRITE. Other
                                        // non-READ entries become BurstWrite with a 1-byte SPI
                                        // command of 0, and READ entries are dropped.
                                        if (pPackageInfo[nParaCnt].parameterName.Contains("WRITE") && pPackageInfo[nParaCnt].address == 0)
                                        {
                                            // The WRITE entry is added with a count of 1 and
                                            // tagged with the device name and "peri".
                                            i2cPeriXMLCommandInfo.AddCommand("WRITE", pPackageInfo[nParaCnt], 1, lclConnectedDev.sDeviceName, "peri");
                                        }
                                        else
                                        {
                                            if (!pPackageInfo[nParaCnt].parameterName.Contains("READ"))
                                            {
                                                pPackageInfo[nParaCnt].spiCmd = 0;
                                                pPackageInfo[nParaCnt].spiCmdWidth = 1;
                                                i2cPeriXMLCommandInfo.AddCommand("BurstWrite", pPackageInfo[nParaCnt], 1, lclConnectedDev.sDeviceName, "peri");
                                            }

                                        }
                                    }
                                }
                                break;
                            }
                        case XmlNodeType.Text: //Display the text in each element.
                            {
                                sNodeName = System.Convert.ToString(reader.Value);
                                break;
                            }
                        case XmlNodeType.EndElement: //Display the end of the element.
                            {
                                break;
                            }
                    }
                }


                bStatus = true;

                while (reader.Read()) ;
                reader.Close();
            }

            return bStatus;

        }
        
        /// <summary>
        /// Decides how a chosen programming file is accepted, based on the type PeriConfigUtility
        /// reports. Sequence files and XML sequence files pass unchanged. An export XML is
        /// converted only if the user agrees, and the original is kept as ".bak". Any other type
        /// fails with a message. The caller clears the path on false.
        /// </summary>
        public bool ValidatePeripheralFile(string sFileName)
        {
            bool bStatus = true;
            string sFileType = A2B.utility.PeriConfigUtility.CheckPeripheralSequenceFileType(sFileName);

            if (sFileType == A2B.utility.PeriConfigUtility.SSEPORT_SEQ_FILE_EXT)
            {
                bStatus = true;
            }
            else if (sFileType == A2B.utility.PeriConfigUtility.SSEPORT_XML_FILE_EXT)
            {
                // Answering No ends validation with a failure and a second message, and the file
                // is left untouched.
                if (SigmaMessageBox.Show("Peripheral will be programed using Sequence Programing,\n\nBut seequence Programming return value is \n'zero' will not be avalibale on Register Read back Utility\n\nConvert SigmaStudio.XML to .dtf XML formate", "Error!", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    bStatus = ConvertSSEportXMLtoSequnceXML(sFileName);

                    if (bStatus)
                    {
                        // File.Copy without overwrite throws when the target exists, so an old
                        // backup is removed first.
                        if (File.Exists(sFileName + ".bak"))
                        {
                            File.Delete(sFileName + ".bak");
                        }
                        File.Copy(sFileName, sFileName + ".bak");
                       
                        // The converted commands overwrite the chosen file itself.
                        bStatus = savePeriI2CFile(sFileName);

                        if (bStatus)
                        {
                            textBxPeripheralRegFile.ForeColor = System.Drawing.Color.Green;
                            SigmaMessageBox.Show("Peripheral File Validation Passed!\n\n1", "Peripheral File Validation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                    }
                    else
                    {
                        // The converter returns false only when the file is missing, so this
                        // message appears when the file disappeared after it was chosen.
                        bStatus = false;
                        SigmaMessageBox.Show("Peripheral File Validation reported error with obtained info!\n2", "Peripheral File Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                else
                {
                    bStatus = false;
                    SigmaMessageBox.Show("Auto Conversion of Registers Read Back return will not be possible!", "Peripheral File Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else if (sFileType == A2B.utility.PeriConfigUtility.XML_SEQ_FILE_EXT)
            {
                bStatus = true;
            }
            else 
            {
                // Unknown types fail validation here. Both callers then clear the text box and
                // turn off program-during-discovery.
                bStatus = false;
                SigmaMessageBox.Show("Peripheral File Validation reported error with selected file! Register save will not be possible.!\n3", "Peripheral File Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
            return bStatus;
        }

        #endregion

        #region GUI Buttons

        /// <summary>
        /// Lets the user pick a programming file, shows it, validates it, and only then stores it
        /// in the device record in its normalised form.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            openFileDialog1.AddExtension = true;
            openFileDialog1.Title = "Open Peripheral Register File";
            // The filter lists configuration, export XML and sequence file extensions. The file
            // type is still checked again by ValidatePeripheralFile.
            openFileDialog1.Filter = "Peripheral config or sequence files (*.cfg *.SSEport.xml *.dtf)|*.cfg;*.SSEport.xml;*.dtf";

            // The file name is cleared so the dialog does not preselect the previous choice.
            openFileDialog1.FileName = "";
            // The dialog opens in the folder of the current programming file. If there is none, it
            // opens in the schematic folder, and a bad path is ignored.
            if (lclConnectedDev.sProgrammingFile != null && lclConnectedDev.sProgrammingFile != "")
            {
                try
                {
                    // GetFullPath resolves a relative path against the process working directory,
                    // which the path helpers set to the design folder.
                    openFileDialog1.InitialDirectory = Directory.GetParent(Path.GetFullPath(lclConnectedDev.sProgrammingFile)).ToString();
                }
                catch (Exception)
                { }
            }
            else if ((A2BSchematicFolder != "") && (A2BSchematicFolder != null))
            {
                openFileDialog1.InitialDirectory = A2BSchematicFolder;
            }

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                //Get the path of specified file
                PeripheralRegFullFileName = openFileDialog1.FileName;
                this.textBxPeripheralRegFile.Text = this.PeripheralRegFullFileName;
                // The text box is scrolled so the file name at the end of a long path stays
                // visible.
                PeriConfigUtility.MoveToTextBoxEnd(this.textBxPeripheralRegFile);
                // A file that fails validation clears the path and unchecks
                // program-during-discovery, so discovery never points at a rejected file.
                if (!ValidatePeripheralFile(openFileDialog1.FileName))
                {
                    this.PeripheralRegFullFileName = "";
                    this.textBxPeripheralRegFile.Text = "";
                    this.chkbxPrgmDuringDscvry.Checked = false;
                }
                else
                {
                    // Only a validated file is written back to the device object, and it is then
                    // rewritten in relative or absolute form.
                    lclConnectedDev.sProgrammingFile = this.PeripheralRegFullFileName;
                    UpdateProgrammingFilePath();
                    // The schematic path is normalised again here too, so both fields follow the
                    // current redirect setting.
                    UpdateSchematicFilePath();
                }
            }

        }

        /// <summary>
        /// Each index from 0 to 4 maps to the same number of address bytes. No selection, index -1,
        /// gives 0.
        /// </summary>
        private void cmbxAddrWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)sender).SelectedIndex == 0)
            {
                nRegAddrWidth = 0;
            }
            else if (((ComboBox)sender).SelectedIndex == 1)
            {
                nRegAddrWidth = 1;
            }
            else if (((ComboBox)sender).SelectedIndex == 2)
            {
                nRegAddrWidth = 2;
            }
            else if (((ComboBox)sender).SelectedIndex == 3)
            {
                nRegAddrWidth = 3;
            }
            else if (((ComboBox)sender).SelectedIndex == 4)
            {
                nRegAddrWidth = 4;
            }
            else
            {
                nRegAddrWidth = 0;
            }

            string temp = "";
            // Counts the characters of the formatted text, "0x" plus the hex digits, and is used
            // only to place the caret.
            int nMaxNumberOfDigits = 4;

            // The address width sets the hex digit count and the upper limit. Width 0 limits the
            // address to 0. For example, width 2 gives 4 digits, a maximum of 0xFFFF and the caret
            // at position 6.
            switch (nRegAddrWidth)
            {
                case 4:
                    // With 4 bytes the field allows 8 hex digits, up to UInt32.MaxValue, and the
                    // caret goes after 10 characters.
                    nMaxNumberOfDigits = 10;
                    hexUpDownAddress.m_nHexLength = 8;
                    hexUpDownAddress.Maximum = UInt32.MaxValue;
                    break;
                case 3:
                    nMaxNumberOfDigits = 8;
                    hexUpDownAddress.m_nHexLength = 6;
                    hexUpDownAddress.Maximum = 0xFFFFFF;
                    break;
                case 2:
                    nMaxNumberOfDigits = 6;
                    hexUpDownAddress.m_nHexLength = 4;
                    hexUpDownAddress.Maximum = 0xFFFF;
                    break;
                case 1:
                    nMaxNumberOfDigits = 4;
                    hexUpDownAddress.m_nHexLength = 2;
                    hexUpDownAddress.Maximum = 0xFF;
                    break;
                default:
                    // Lowering NumericUpDown.Maximum below the current value also lowers the
                    // value, so width 0 forces the address to 0. ValueChanged then sets
                    // nRegAddrVal to 0 as well.
                    nMaxNumberOfDigits = 0;
                    hexUpDownAddress.m_nHexLength = 0;
                    hexUpDownAddress.Maximum = 0;
                    break;
            }

            // The value is reformatted at the new width at once, so the field shows, say, "0x0012"
            // after switching from 1 to 2 bytes.
            temp = Convert.ToInt64(hexUpDownAddress.Value).ToString("X" + hexUpDownAddress.m_nHexLength);

            hexUpDownAddress.Text = "0x" + temp;
            // The caret is placed after the last digit so typing continues at the end of the
            // value.
            hexUpDownAddress.Select(nMaxNumberOfDigits, 0);
        }

        /// <summary>
        /// Combo indexes 0, 1 and 2 map to widths 1, 2 and 4 bytes. The data box length is "0x"
        /// plus two digits per byte.
        /// </summary>
        private void cmbxDataWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The MaxLength values 4, 6 and 10 allow "0x" plus 2, 4 or 8 digits, so typed text
            // cannot exceed the chosen width.
            if (((ComboBox)sender).SelectedIndex == 0)
            {
                nRegDataWidth = 1;
                textBoxData.MaxLength = 4;
                // The text is reset only when its length does not fit the new width, so a value
                // that already has the right length is kept.
                if (textBoxData.Text.Length != 4)
                {
                    textBoxData.Text = "0x00";
                }
            }
            else if (((ComboBox)sender).SelectedIndex == 1)
            {
                nRegDataWidth = 2;
                textBoxData.MaxLength = 6;
                if (textBoxData.Text.Length != 6)
                {
                    textBoxData.Text = "0x0000";
                }
            }
            else if (((ComboBox)sender).SelectedIndex == 2)
            {
                nRegDataWidth = 4;
                textBoxData.MaxLength = 10;
                if (textBoxData.Text.Length != 10)
                {
                    textBoxData.Text = "0x00000000";
                }
            }
            else
            {
                // No selection sets width 0 and leaves MaxLength and the text as they were.
                nRegDataWidth = 0;
            }
        }
        /// <summary>
        /// For example, "0x1A" parses to 0x1A. Text without the prefix loses its first two digits,
        /// so "1234" parses to 0x34, and "0x" alone throws FormatException.
        /// </summary>
        private uint ConverttoHex(string s)
        {
            // The first two characters ("0x") are dropped before parsing as hex. Text shorter than
            // 2 throws ArgumentOutOfRange, not FormatException.
            return UInt32.Parse(s.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
        }

        /// <summary>
        /// Runs when the programming file box loses focus and applies typed paths the way the
        /// browse button applies chosen ones.
        /// </summary>
        private void textBxPeripheralRegFile_LostFocus(object sender, EventArgs e)
        {
            if (this.textBxPeripheralRegFile.Text != "")
            {
                // A name without an extension is rejected outright before any file validation.
                if (Path.GetExtension(this.textBxPeripheralRegFile.Text).ToUpper() == "")
                {
                    SigmaMessageBox.Show(" Peripheral file type not recognized.\n", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.textBxPeripheralRegFile.Text = "";
                    if (chkbxPrgmDuringDscvry.Checked)
                    {
                        chkbxPrgmDuringDscvry.Checked = false;
                    }
                }
                else
                {
                    if (!this.ValidatePeripheralFile(this.textBxPeripheralRegFile.Text))
                    {
                        this.textBxPeripheralRegFile.Text = "";
                        this.chkbxPrgmDuringDscvry.Checked = false;
                    }
                    // This runs even when validation failed, so the cleared path is then stored to
                    // the device.
                    this.PeripheralRegFullFileName = this.textBxPeripheralRegFile.Text;
                    lclConnectedDev.sProgrammingFile = this.PeripheralRegFullFileName;
                }
            }
            else
            {
                // With an empty box the checkbox is turned off before the stored path is cleared.
                // Unchecking it re-enters its handler, which clears the discovery flag in the
                // record.
                if (chkbxPrgmDuringDscvry.Checked)
                {
                    chkbxPrgmDuringDscvry.Checked = false;
                    SigmaMessageBox.Show(" Set Window In System Knows already!\n", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // An empty box clears the stored programming file and turns off
                // program-during-discovery.
                lclConnectedDev.sProgrammingFile = this.PeripheralRegFullFileName = "";
            }

        }

        /// <summary>
        /// Applies a typed schematic path when the box loses focus. Only .dspproj paths are
        /// accepted.
        /// </summary>
        private void textBxPeripheralSchematicFile_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // The last accepted schematic path is written back first, so an unrecognised
                // extension leaves the previous value in the device.
                lclConnectedDev.sSchematicFile = this.PeripheralSchematicFileName;
                
                if (this.txtBxPeriSchematic.Text != "")
                {
                    // The extension check is case-sensitive, so ".DSPPROJ" is rejected as well.
                    if (Path.GetExtension(this.txtBxPeriSchematic.Text) != ".dspproj")
                    {
                        SigmaMessageBox.Show(" Peripheral file type not recognized.\n", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        lclConnectedDev.sSchematicFile = this.PeripheralSchematicFileName = this.txtBxPeriSchematic.Text;
                    }
                }
                else
                {
                    // An empty box clears the stored schematic link.
                    lclConnectedDev.sSchematicFile = this.PeripheralSchematicFileName = this.txtBxPeriSchematic.Text;
                }
            }
            catch
            { }
        }


        /// <summary>
        /// suspendCheckChangedEvent lets code set the checkbox without this handler rewriting the
        /// device object.
        /// </summary>
        private void chkbxPrgmDuringDscvry_CheckedChanged(object sender, EventArgs e)
        {
            if (!suspendCheckChangedEvent)
            {
                if (chkbxPrgmDuringDscvry.Checked == true)
                {
                    string sFileName = this.textBxPeripheralRegFile.Text;
                    // The panel is disabled until a file is confirmed, so a rejected request never
                    // enables it.
                    bProgrmDuringDscvry = false;
                    // Program-during-discovery needs a programming file. Without one the box is
                    // unchecked again, and that recursive call records false in the device.
                    if (sFileName == "")
                    {
                        SigmaMessageBox.Show(" Set Window In System Knows already!\n", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Unchecking here re-enters this handler, and its else branch clears the
                        // record's discovery flag.
                        chkbxPrgmDuringDscvry.Checked = false;
                    }
                    else
                    {
                        // The normalised path field is stored, not the raw text, so the record
                        // matches the relative or absolute form in use.
                        lclConnectedDev.sProgrammingFile = this.PeripheralRegFullFileName;
                        lclConnectedDev.bProgDuringDiscovery = true;
                        bProgrmDuringDscvry = true;
                    }
                }
                else
                {
                    // Turning the box off clears both the panel and the record flag, and the file
                    // path itself is kept.
                    bProgrmDuringDscvry = false;
                    lclConnectedDev.bProgDuringDiscovery = false;
                }
            }
        }

        /// <summary>
        /// Keeps the data box in "0x…" form and nRegDataVal in sync with it. For example, typing
        /// "5" into an empty box becomes "0x5" with the caret at 3. That assignment re-fires this
        /// handler, which parses 5.
        /// </summary>
        private void textBoxData_TextChanged(object sender, EventArgs e)
        {
            // The handler runs on a single character or on text longer than "0x". A single digit
            // is prefixed with "0x" and the caret is placed after it.
            if ((((TextBoxBase)sender).Text.Length > 2) || ((((TextBoxBase)sender).Text.Length == 1) && (((TextBoxBase)sender).Text != "")))
            {
                if (((TextBoxBase)sender).Text.Length == 1)
                {
                    ((TextBoxBase)sender).Text = "0x" + ((TextBoxBase)sender).Text;
                    ((TextBoxBase)sender).Select(3, 0);
                }

                try
                {
                    ((TextBoxBase)sender).ForeColor = System.Drawing.Color.Green;
                    nRegDataVal = ConverttoHex(((TextBoxBase)sender).Text);
                }// try
                catch (FormatException)
                {
                    // The value is reset to "0x" after an error, which stops the handler
                    // re-firing, because a length of 2 is skipped.
                    DialogResult sResult = SigmaMessageBox.Show(" Invalid Data value. Enter valid HEX value.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ((TextBoxBase)sender).Text = "0x";
                    ((TextBoxBase)sender).Focus();
                }// catch
            }// if
        }

        /// <summary>
        /// Writes one fixed-column result line: mode, address width, zero-padded address, data
        /// width, count, data and Pass/Fail/Disable. The banner is printed only before the first
        /// line after a clear.
        /// </summary>
        private void Dispaly_Peripheral_Result(uint rcvdAddrWidth, string rcvdRegAddr, uint rcvdDataWidth,
                                                   uint rcvdDataCount, string sHexVal)
        {
            // Each part is added in order: label, address width, address, data width, count, data.
            // The status word is written last, in its own colour.
            string sPrgmResults = "";

            // The header is three blue lines, with the title line repeated after the rule.
            if (Peripheral_displayBanner == true)
            {
                rchBoxPeriProgResults.SelectionColor = Color.Blue;
                rchBoxPeriProgResults.SelectedText = " Peripheral I2C Program Results \n";
                rchBoxPeriProgResults.SelectionColor = Color.Blue;
                rchBoxPeriProgResults.SelectedText = "===========================================\n";
                rchBoxPeriProgResults.SelectionColor = Color.Blue;
                rchBoxPeriProgResults.SelectedText = " Peripheral I2C Program Results \n";
            }

            Peripheral_displayBanner = false;
            // The selection is moved to the end so each SelectedText assignment appends instead of
            // replacing text.
            rchBoxPeriProgResults.Select(rchBoxPeriProgResults.Text.Length, 0);
            rchBoxPeriProgResults.SelectionColor = Color.Black;

            // Every label is padded to 11 characters so the following columns line up.
            if (SetPeripheralOpMode == "READ")
            {
                sPrgmResults += "Read       ";
            }
            else if (SetPeripheralOpMode == "BurstWrite")
            {
                sPrgmResults += "BurstWrite ";
            }
            else if (SetPeripheralOpMode == "WRITE")
            {
                sPrgmResults += "Write      ";
            }
            else
            {
                sPrgmResults += "NA         ";
            }

            sPrgmResults += Convert.ToString(rcvdAddrWidth);
            sPrgmResults += "           ";

            string sTmp = "";
            // The address is padded with zeros to two hex digits per byte and right-aligned in 8
            // columns. For example, width 2 with "0x1A" gives "001A" behind spaces.
            if (rcvdRegAddr.Length < (rcvdAddrWidth * 2))
            {
                for (uint i = 0; i < (rcvdAddrWidth * 2) - rcvdRegAddr.Length; i++)
                {
                    sTmp += "0";
                }
            }
            sTmp += rcvdRegAddr;
            if (sTmp.Length < 8)
            {
                // The pad count is 8 minus the padded address length. For example, "001A" gets 4
                // leading spaces before its "0x".
                for (int i = 0; i < (8 - sTmp.Length); i++)
                {
                    sPrgmResults += " ";
                }
            }

            sPrgmResults += "0x" + sTmp + "       ";
            sPrgmResults += Convert.ToString(rcvdDataWidth);

            sPrgmResults += "       ";
            // Counts under six digits are followed by 7 spaces and longer ones by 1, so the data
            // column starts near the same place.
            if (Convert.ToString(rcvdDataCount).Length < 6)
            {
                sPrgmResults += Convert.ToString(rcvdDataCount) + "       ";
            }
            else
            {
                sPrgmResults += Convert.ToString(rcvdDataCount) + " ";
            }
            // Multi-value data is split on commas and spaces, and each value is padded to two
            // digits per byte of data width.
            if (rcvdDataCount > 1)
            {
                // Splitting on commas and spaces with empty entries removed turns "0x12, 0x34"
                // into two values.
                string[] splitter = { ",", ",", " ", " " };
                string[] split = sHexVal.Split(splitter, StringSplitOptions.RemoveEmptyEntries);
                string sVal = "";

                int nCnt = split.Count();
                for (int nLoop = 0; nLoop < nCnt; nLoop++)
                {
                    string s = "";
                    sVal = split[nLoop];
                    // For example, with data width 2 the value "34" becomes "0034" before its "0x"
                    // is added.
                    if (sVal.Length < (rcvdDataWidth * 2))
                    {
                        for (uint i = 0; i < (rcvdDataWidth * 2) - sVal.Length; i++)
                        {
                            s += "0";
                        }
                    }
                    s += sVal;
                    // Failed reads and status values above 1 put each value in its own 8-column
                    // field. Short values are otherwise packed two per line, and wider ones go one
                    // per line.
                    if ((SetPeripheralOpStatus > 1) || (SetPeripheralOpStatus == 1 && SetPeripheralOpMode == "READ"))
                    {
                        for (int i = 0; i < (8 - s.Length); i++)
                        {
                            sPrgmResults += " ";
                        }
                        sPrgmResults += "0x" + s;
                    }
                    else if (s.Length < 4)
                    {
                        if (nLoop == 0)
                        {
                            sPrgmResults += " ";
                        }
                        sPrgmResults += "0x" + s;
                        if (nLoop < nCnt - 1)
                        {
                            sPrgmResults += ",";
                            if (((nLoop + 1) % 2) == 0)
                            {
                                sPrgmResults += "                              ";
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < (8 - s.Length); i++)
                        {
                            sPrgmResults += " ";
                        }
                        sPrgmResults += "0x" + s;
                        if (nLoop < nCnt - 1)
                        {
                            sPrgmResults += "\n                                                          ";
                        }
                    }
                }
                // An odd number of 1-byte values leaves the last line half-filled, so a new line
                // indent is added before the status.
                if (((nCnt & 0x1) == 1) && (rcvdDataWidth < 2))
                {
                    if (SetPeripheralOpStatus < 2)
                    {
                        if (SetPeripheralOpStatus != 1 || !(SetPeripheralOpMode == "READ"))
                        {
                            rchBoxPeriProgResults.SelectedText = sPrgmResults + "\n                                     ";
                        }
                        else
                        {
                            rchBoxPeriProgResults.SelectedText = sPrgmResults + "       ";
                        }

                    }
                    else
                    {
                        rchBoxPeriProgResults.SelectedText = sPrgmResults + "       ";
                    }
                }
                else
                {
                    // The padding that ends the value column depends on the count and width, so
                    // the Pass/Fail word lands after the data either way.
                    rchBoxPeriProgResults.SelectedText = sPrgmResults + "       ";
                }
            }
            else
            {
                // A single value is padded to the data width and then right-aligned in 8 columns.
                // For example, width 1 with "5" gives "      0x05".
                string sTmp1 = "";
                if (sHexVal.Length < (rcvdDataWidth * 2))
                {
                    for (uint i = 0; i < (rcvdDataWidth * 2) - sHexVal.Length; i++)
                    {
                        sTmp1 += "0";
                    }
                }
                sTmp1 += sHexVal;
                if (sTmp1.Length < 8)
                {
                    for (int i = 0; i < (8 - sTmp1.Length); i++)
                    {
                        sPrgmResults += " ";
                    }
                }
                sPrgmResults += "0x" + sTmp1 + "       ";

                rchBoxPeriProgResults.SelectedText = sPrgmResults;
            }

            // Status 0 prints Pass, 1 prints Fail and any other value prints Disable.
            if (SetPeripheralOpStatus == 0)
            {
                rchBoxPeriProgResults.SelectionColor = Color.Green;
                rchBoxPeriProgResults.SelectedText = "Pass\n";
            }
            else if (SetPeripheralOpStatus != 0)
            {
                if (SetPeripheralOpStatus == 1)
                {
                    rchBoxPeriProgResults.SelectionColor = Color.Red;
                    rchBoxPeriProgResults.SelectedText = "Fail\n";
                }
                else
                {
                    rchBoxPeriProgResults.SelectionColor = Color.Brown;
                    rchBoxPeriProgResults.SelectedText = "Diasble\n";
                }

            }
            // The box is scrolled so the newest result stays in view.
            rchBoxPeriProgResults.ScrollToCaret();
        }

        /// <summary>
        /// Reads one register at the address and widths in the row. It shows the value in the data
        /// box, logs a line, and adds a READ command to the results list.
        /// </summary>
        private void btnGenRegRead_Click(object sender, EventArgs e)
        {
            // 0xFFFF is the "not connected" marker from the field initialiser. Such a window only
            // shows a message and closes.
            if (this.nConnectedNodeID != 0xFFFF)
            {
                #region BF527 or Sharc device I2C operation
                // Without a processor ID neither transport can be chosen, so only a warning is
                // shown.
                if (this.nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
                {
                    SigmaMessageBox.Show("What processor connected to No de? BF527 or SHARC?", "Error!",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // BF527 and SHARC targets talk to the adapter through framed commands. Other
                    // processors go through the chip object over the PC link.
                    if ((this.nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527) ||
                        (this.nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC))
                    {
                        // The connection is re-checked on every click, since the adapter may have
                        // been unplugged since the window opened.
                        usbStatus = usb.Connection();

                        if (usbStatus == SigmaStudioFW.Msg.MsgGenerator.OblFinishingPacketNew)
                        {
                            // Both single-access buttons stay disabled while the frame is sent and
                            // the reply read, and are re-enabled after logging.
                            btnGenRegWrite.Enabled = false;

                            btnGenRegRead.Enabled = false;
                            uint nRegAddrWidth = this.nRegAddrWidth;
                            // "X2" sets a minimum of two digits. For example, 0x5 gives "0x05" and
                            // 0x1234 gives "0x1234".
                            string sRegAddrVal = String.Format("0x{0:X2}", this.nRegAddrVal);
                            uint nRegDataWidth = this.nRegDataWidth;
                            uint nCnt = 1;
                            // "0" is what the log shows when no valid reply arrives.
                            string sReadBackValLog = "0";
                            int nLclDatIdx = 0;
                            bool bOpStatus = false;
                            uint[] nCmd4PrgmPeripheral = new uint[RALDAREN_A2B_PropertyConstants.MAX_USB_BUFFER_SIZE_UINT];

                            // Node ID 255 addresses a peripheral on the processor itself. That
                            // frame carries the processor ID and a value count of 1 where the node
                            // frame has the node ID.
                            if (this.nConnectedNodeID == 255)
                            {
                                nCmd4PrgmPeripheral[nLclDatIdx++] = 0x300B;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = 4;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = (uint)nProcessorID;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = this.nPeripheralI2CAddr;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = this.nRegAddrWidth;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = this.nRegAddrVal;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = this.nRegDataWidth;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = 1;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = this.nRegDataVal;
                            }
                            else
                            {
                                // Node frames carry, one value per word: command code, length,
                                // node ID, 7-bit peripheral address, address width, register
                                // address, data width and the data-field value. A read sends the
                                // current data value as well, so the frame has the same shape as a
                                // write.
                                nCmd4PrgmPeripheral[nLclDatIdx++] = 0x3007;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = 4;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = this.nConnectedNodeID;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = this.nPeripheralI2CAddr;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = this.nRegAddrWidth;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = this.nRegAddrVal;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = this.nRegDataWidth;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = this.nRegDataVal;
                            }

                            // Word 1 is rewritten with the real number of words filled in, so the
                            // receiver sees the true frame length. Here that is 9 for node 255 and
                            // 8 otherwise, not the 4 placed there first.
                            nCmd4PrgmPeripheral[1] = (uint)nLclDatIdx;

                            // Write returns a bool. On false, no reply is read.
                            bool bStatus1 = usb.Write(nCmd4PrgmPeripheral);
                            byte[] readBytes = new byte[RALDAREN_A2B_PropertyConstants.MAX_USB_BUFFER_SIZE_BYTE];

                            if (bStatus1)
                            {
                                // The 50 ms pause is fixed whatever the widths, before the reply
                                // is collected.
                                Thread.Sleep(50);

                                // The reply is read only if the write succeeded. If the write
                                // fails, bOpStatus stays false and the operation is logged as
                                // Fail.
                                readBytes = usb.Read(ref bOpStatus);

                            }

                            if (bOpStatus)
                            {
                                // The reply bytes are reinterpreted as 32-bit words. For example,
                                // a 40-byte reply becomes 10 words, and any trailing bytes past a
                                // multiple of 4 are dropped.
                                uint[] nReplyPayload = new uint[(readBytes.Length / 4)];
                                System.Buffer.BlockCopy(readBytes, 0, nReplyPayload, 0, readBytes.Length);

                                // Word 0 carries the reply code, word 1 the length and word 2 the
                                // node or processor ID. The last word, at index nLen - 1, holds
                                // the status.
                                uint nLen = nReplyPayload[1];
                                uint nASnrsp = nReplyPayload[2];
                                // In each reply check the expected code is the command code plus
                                // 0x1000, so 0x3007 expects 0x4007.
                                uint nProcID = nReplyPayload[0];

                                // The widths and address echoed in the reply are used for the log,
                                // not the values from the form.
                                nRegAddrWidth = nReplyPayload[4];
                                sRegAddrVal = String.Format("0x{0:X2}", nReplyPayload[5]);
                                nRegDataWidth = nReplyPayload[6];

                                // If the echoed widths differ from the requested ones, only a
                                // message is shown. Processing and logging continue.
                                if ((nRegAddrWidth != this.nRegAddrWidth) || nRegDataWidth != this.nRegDataWidth)
                                {
                                    SigmaMessageBox.Show("Please Check Whether USBi-600 is connected!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                uint nAdrsOf;
                                nLclDatIdx = 4;

                                if (nConnectedNodeID == 255)
                                {
                                    // On the processor path the value count comes from reply word
                                    // 7. The node path fixes it at 1.
                                    nCnt = nReplyPayload[7];
                                    RALDAREN_A2B_TARGET_PROCESSOR_ID nProcId = (RALDAREN_A2B_TARGET_PROCESSOR_ID)(int)nASnrsp;
                                    // A reply is accepted only when its code matches the command
                                    // sent (0x300B expects 0x400B) and it comes from this
                                    // processor. Otherwise SetPeripheralOpStatus keeps its
                                    // previous value.
                                    if (nProcID == 0x400B && nProcId == nProcessorID)
                                    {
                                        nAdrsOf = nReplyPayload[(nLen - 1)];
                                        if (nAdrsOf == 1)
                                        {
                                            // On the processor path the read value sits at word 8,
                                            // one word later than on the node path, because the
                                            // frame carries the extra count word.
                                            sReadBackValLog = String.Format("0x{0:X2}", nReplyPayload[0x8]);
                                            // Setting the text runs textBoxData_TextChanged, which
                                            // parses the read value into nRegDataVal. A WRITE
                                            // right after therefore sends the value just read.
                                            this.textBoxData.Text = sReadBackValLog;
                                            SetPeripheralOpStatus = 0;
                                            this.textBoxData.ForeColor = System.Drawing.Color.Blue;
                                            this.hexUpDownAddress.ForeColor = System.Drawing.Color.Blue;
                                        }
                                        else
                                        {
                                            SetPeripheralOpStatus = 1;
                                        }
                                    }
                                }
                                else
                                {
                                    nCnt = 1;
                                    // On the node path the reply code must be 0x4007 and the
                                    // echoed ID must equal this node.
                                    if (nProcID == 0x4007 && nASnrsp == nConnectedNodeID)
                                    {
                                        nAdrsOf = nReplyPayload[(nLen - 1)];
                                        if (nAdrsOf == 1)
                                        {
                                            sReadBackValLog = String.Format("0x{0:X2}", nReplyPayload[0x7]);
                                            this.textBoxData.Text = sReadBackValLog;
                                            SetPeripheralOpStatus = 0;
                                            this.textBoxData.ForeColor = System.Drawing.Color.Blue;
                                            this.hexUpDownAddress.ForeColor = System.Drawing.Color.Blue;
                                        }
                                        else
                                        {
                                            SetPeripheralOpStatus = 1;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                SetPeripheralOpStatus = 1;
                            }
                            // The label is set after the reply handling, and the status was set
                            // above, so the log line shows both for this read.
                            SetPeripheralOpMode = "READ";

                            // The log uses the widths and address echoed in the reply, or the form
                            // values when no valid reply arrived.
                            Dispaly_Peripheral_Result(nRegAddrWidth, sRegAddrVal, nRegDataWidth, nCnt, sReadBackValLog);

                            // The log package keeps the unshifted 7-bit peripheral address. The
                            // PC-link paths below store it shifted left by one.
                            Package Pkg = new Package(this,Ad2410IC,null);
                            Pkg.deviceAddress = (int)this.nPeripheralI2CAddr;
                            Pkg.RegisterByteLength = (int)this.nRegAddrWidth;
                            Pkg.address = this.nRegAddrVal;
                            Pkg.values = new byte[this.nRegDataWidth];

                            // Reads are stored with a zero-filled value buffer of the data width.
                            i2cPeriResultsCommandInfo.AddCommand("READ", Pkg, (int)this.nRegDataWidth, lclConnectedDev.sDeviceName, "peri");

                            Peripheral_displayBanner = false;

                            btnGenRegWrite.Enabled = true;

                            btnGenRegRead.Enabled = true;
                            
                            // Focus goes back to READ so pressing Enter repeats the read.
                            btnGenRegRead.Focus();

                        }
                        else
                        {
                            SigmaMessageBox.Show("Please Check Whether USBi-600 is connected!", "Error!", 
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        // PC-link targets take the chip's communication status on every click
                        // instead of a stored connection.
                        if (Ad2410IC.GetPCComStatus())
                        {
                            usbStatus = SigmaStudioFW.Msg.MsgGenerator.OblFinishingPacketNew;
                        }
                        else
                        {
                            usbStatus = "";
                        }

                        if (usbStatus == SigmaStudioFW.Msg.MsgGenerator.OblFinishingPacketNew)
                        {
                            Package pkForCommandRead = new Package(this, Ad2410IC, null);
                            UInt32 nReadIcData = 0;
                            bool bStatus = true;


                            UInt32 nDeviceI2CAddr = this.nA2BMasterI2CAddr;
                            UInt32 nLocalI2CAddr = this.nA2BBusI2CAddr;
                            UInt32 nPeriphIcAddr = 0;

                            // The bus is prepared before the read, and the prep call returns the
                            // address used to reach the peripheral. If prep fails, no read is
                            // issued, the value stays 0 and the result is logged as Fail.
                            bStatus = Ad2410IC.A2BPeriWritePrep(lclA2BNode, lclConnectedDev, ref nPeriphIcAddr, this.nConnectedNodeID);

                            if (bStatus)
                            {
                                pkForCommandRead.deviceAddress = (int)nPeriphIcAddr;
                                pkForCommandRead.RegisterByteLength = (int)this.nRegAddrWidth;
                                pkForCommandRead.address = this.nRegAddrVal;
                                pkForCommandRead.values = new byte[this.nRegDataWidth];
                                pkForCommandRead.parameterName = "ReadResults";

                                // This read always uses ATOMIC mode, whatever progMode is set. The
                                // I2C address is cast to a byte, so only its low 8 bits are
                                // passed.
                                bStatus = Ad2410IC.A2BPeriRead(pkForCommandRead, lclConnectedDev.ePeriDevInterface, this.nConnectedNodeID, (byte)lclConnectedDev.nI2CAddress,
                                                                RALDAREN_A2B_PERI_PRM_MODE.ATOMIC, null);

                                if (bStatus)
                                {
                                    nReadIcData = 0;
                                    // The loop runs once per byte of data width. A width of 0
                                    // leaves the result 0.
                                    for (byte index = 0; index < pkForCommandRead.values.Length; index++)
                                    {
                                        // The bytes are assembled big-endian. For example, with
                                        // width 2 and values {0x12, 0x34}, the result is 0x12 << 8
                                        // | 0x34 = 0x1234.
                                        nReadIcData |= ((UInt32)(pkForCommandRead.values[index] << (byte)(this.nRegDataWidth - (index + 1)) * 8));
                                    }
                                }

                                // After the read, the package address is changed to the 8-bit form
                                // (7-bit address << 1) before it is stored in the results.
                                pkForCommandRead.deviceAddress = (int)this.nPeripheralI2CAddr << 1;

                                // Only reads whose preparation succeeded are added to the results
                                // list. Failed reads still get a log line.
                                i2cPeriResultsCommandInfo.AddCommand("READ", pkForCommandRead, (int)this.nRegDataWidth, lclConnectedDev.sDeviceName, "peri");
                            }

                            string sReadBackValLog = "";
                            string sRegAddrVal = String.Format("0x{0:X2}", this.nRegAddrVal);

                            // The read value is logged even when the read failed, and in that case
                            // it is 0.
                            sReadBackValLog = String.Format("0x{0:X2}", nReadIcData);
                            // Putting the value in the box updates nRegDataVal through
                            // TextChanged, as on the adapter path.
                            textBoxData.Text = sReadBackValLog;

                            if (bStatus)
                            {
                                SetPeripheralOpStatus = 0;
                            }
                            else
                            {
                                SetPeripheralOpStatus = 1;
                            }

                            SetPeripheralOpMode = "READ";
                            // The count is fixed at 1 and the form's own widths are logged, since
                            // there is no echoed reply on this path.
                            Dispaly_Peripheral_Result(this.nRegAddrWidth, sRegAddrVal, this.nRegDataWidth, 1, sReadBackValLog);
                            Peripheral_displayBanner = false;

                        }
                        else
                        {
                            SigmaMessageBox.Show(Ad2410IC.nCommInterface.ToString() + " Not Installed!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                } 
                #endregion
            }
            else
            {
                // A window without a node cannot do anything, so it is closed after the message.
                SigmaMessageBox.Show("Configure A2B Node Connected to NO_DE NODE!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
            }

        }// end read reg func

        /// <summary>
        /// Writes the accumulated result commands as XML. A cancelled dialog returns silently, and
        /// any failure is only shown as a message.
        /// </summary>
        private void savePeriProgramResultsAsXMLfile()
        {
            // Writes the accumulated results list, not the text shown in the box, so the file
            // holds commands rather than formatted lines.
            string sWritePath = "";

            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();

                saveFileDialog1.AddExtension = true;

                saveFileDialog1.Filter = "xml files (*.xml)|*.xml";

                // Cancel returns at once, without writing or showing a message.
                if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                sWritePath = saveFileDialog1.FileName;

                if ((sWritePath != null) && (sWritePath.Length > 0))
                {
                    // The results are wrapped in a one-element list because ROMGenerate takes a
                    // collection of ROMInfo blocks.
                    ROMGenerate outfile = new ROMGenerate(
                            new ArrayList(new ROMGenerate.ROMInfo[] { i2cPeriResultsCommandInfo })
                            );
                    outfile.WriteXmlFile(sWritePath);

                }
            }
            catch (Exception Ex)
            {                           
                SigmaMessageBox.Show("Could not save result to file:\n" + Ex.Message);
            }

        }

        /// <summary>
        /// Runs a sequence's commands one by one, with the same transport rules as the Program
        /// button. It is public so the sequence editor can drive it through this window.
        /// </summary>
        public void DownloadSequencerCommand(ROMGenerate.ROMInfo Rominfo)
        {
            // Builds the comma-separated value text for the current command's log line. It is
            // reset after every command.
            string sData = "";

            // Nothing happens when the node is not connected. Unlike the buttons, no message is
            // shown and the window stays open.
            if (this.nConnectedNodeID != 0xFFFF)
            {
                #region Processor I2C operation
                if (this.nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
                {
                    SigmaMessageBox.Show("What processor connected to No de? BF527 or SHARC?", "Error!",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    if ((this.nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527) ||
                        (this.nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC))
                    {
                        usbStatus = usb.Connection();
                        if (usbStatus == SigmaStudioFW.Msg.MsgGenerator.OblFinishingPacketNew)
                        {
                            // Each command is handled on its own: WRITE frames, DELAY sleeps, and
                            // anything else becomes a read. Each command ends with one log line
                            // and one results entry.
                            foreach (ROMGenerate.ROMInfo.CommandInfo info in Rominfo.Commands)
                            {
                                #region Now depends
                                // These defaults describe the command as given and are used in the
                                // log if no valid reply replaces them.
                                uint nRegAddrWidth = (uint)info.AddressWidth;
                                string sRegAddrVal = String.Format("0x{0:X2}", info.Address);
                                uint nRegDataWidth = (uint)info.DataWidth;
                                // The data byte count is the total length minus the address bytes.
                                // For example, a 2-byte address with 6 bytes in total gives 4 data
                                // bytes.
                                uint nDataCnt = (uint)(info.ByteLenght - info.AddressWidth);
                                if (info.Command == "WRITE")
                                {
                                    SetPeripheralOpMode = "BurstWrite";

                                    string[] data = new string[0];
                                    // The data is space-separated hex tokens, for example "12 34
                                    // 56" gives three bytes.
                                    data = info.Data.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                    // The offset lives outside the frame loop, so each new frame
                                    // continues where the previous one stopped.
                                    uint nDataOffset = 0;
                                    uint nDataCntIdx = 0;
                                    uint[] nCmd4PrgmPeripheral = new uint[RALDAREN_A2B_PropertyConstants.MAX_USB_BUFFER_SIZE_UINT];
                                    byte[] readBytes = new byte[RALDAREN_A2B_PropertyConstants.MAX_USB_BUFFER_SIZE_BYTE];
                                    // Adds up the byte counts of every frame sent for this
                                    // command.
                                    uint nReplyCnt = 0;

                                    do
                                    {
                                        // The status, index, byte count and overflow flag are
                                        // reset for each frame, while the offset and reply total
                                        // carry over.
                                        bool bOpStatus = false;

                                        uint nLclDatIdx = 0;
                                        uint nDataByteCnt = 0;
                                        bool bPacketSizeOverFlow = false;

                                        // Processor frames use code 0x300C with the processor ID
                                        // in word 2. Node frames use 0x300A with the node ID. Word
                                        // 1 is a placeholder patched after the data is placed.
                                        if (this.nConnectedNodeID == 255)
                                        {
                                            nCmd4PrgmPeripheral[nLclDatIdx++] = 0x300C;
                                            nCmd4PrgmPeripheral[nLclDatIdx++] = 0;
                                            nCmd4PrgmPeripheral[nLclDatIdx++] = (uint)nProcessorID;
                                        }
                                        else
                                        {
                                            nCmd4PrgmPeripheral[nLclDatIdx++] = 0x300A;
                                            nCmd4PrgmPeripheral[nLclDatIdx++] = 0;
                                            nCmd4PrgmPeripheral[nLclDatIdx++] = this.nConnectedNodeID;
                                        }
                                        nCmd4PrgmPeripheral[nLclDatIdx++] = this.nPeripheralI2CAddr;
                                        nCmd4PrgmPeripheral[nLclDatIdx++] = (uint)info.AddressWidth;
                                        nCmd4PrgmPeripheral[nLclDatIdx++] = (uint)info.Address;
                                        nCmd4PrgmPeripheral[nLclDatIdx++] = (uint)info.DataWidth;
                                        // Remembers word 7, the count word, so it can be rewritten
                                        // with this frame's real byte count.
                                        nDataCntIdx = nLclDatIdx;
                                        nCmd4PrgmPeripheral[nLclDatIdx++] = (uint)(info.ByteLenght - info.AddressWidth);
                                        // The data bytes are streamed into the frame. When the
                                        // frame reaches 1492 words it is sent, and the outer
                                        // do/while resends from nDataOffset until all bytes are
                                        // out.
                                        while (nDataOffset < (info.ByteLenght - info.AddressWidth))
                                        {
                                            String texdate;

                                            try
                                            {
                                                // When the text has fewer tokens than the byte
                                                // count, the missing bytes become 0 instead of
                                                // throwing.
                                                texdate = data[nDataOffset];
                                            }
                                            catch
                                            {
                                                texdate = "0";
                                            }

                                            uint texdatneww = 0;
                                            try
                                            {
                                                // Each token is parsed as hex, and anything
                                                // unparsable is sent as 0.
                                                texdatneww = Convert.ToUInt32(texdate, 16);
                                            }
                                            catch
                                            {
                                                texdatneww = 0;
                                            }

                                            nCmd4PrgmPeripheral[nLclDatIdx++] = texdatneww;
                                            sData += String.Format("0x{0:X2}", texdatneww);
                                            // A comma follows every value except the one at
                                            // position total-1 within the frame. For example, 3
                                            // bytes log "0x12,0x34,0x56".
                                            if (nDataByteCnt != (info.ByteLenght - info.AddressWidth - 1))
                                            {
                                                sData += ",";
                                            }

                                            // Index 1492 is the split point. The byte just written
                                            // is counted, the frame is marked as overflowed, and
                                            // the rest goes in the next pass. For example, 8
                                            // header words plus 1484 data bytes reach 1492.
                                            if (nLclDatIdx == (1492))
                                            {
                                                nDataOffset++;
                                                nDataByteCnt++;
                                                bPacketSizeOverFlow = true;
                                                break;
                                            }
                                            nDataOffset++;
                                            nDataByteCnt++;
                                        }

                                        // Word 1 gets the number of words used. For example, 8
                                        // header words plus 3 bytes gives 11.
                                        nCmd4PrgmPeripheral[1] = nLclDatIdx;
                                        // The count word is patched to the bytes actually placed
                                        // in this frame, which is smaller than the total when the
                                        // data is split.
                                        nCmd4PrgmPeripheral[nDataCntIdx] = nDataByteCnt;

                                        nDataCnt = (uint)(info.ByteLenght - info.AddressWidth);
                                        // On a failed Write no reply is read and the status
                                        // becomes Fail. The outer loop still moves on if all bytes
                                        // were placed.
                                        bool bStatus1 = usb.Write(nCmd4PrgmPeripheral);
                                        if (bStatus1)
                                        {
                                            // The wait before reading the reply grows with the
                                            // payload, 1 ms per byte here, for example 100 ms for
                                            // 100 bytes.
                                            Thread.Sleep((int)(nDataByteCnt));
                                            readBytes = usb.Read(ref bOpStatus);

                                            if (bOpStatus)
                                            {
                                                uint[] nReplyPayload = new uint[(readBytes.Length / 4)];
                                                System.Buffer.BlockCopy(readBytes, 0, nReplyPayload, 0, readBytes.Length);

                                                uint nLen = nReplyPayload[1];
                                                uint nASnrsp = nReplyPayload[2];
                                                uint nProcID = nReplyPayload[0];

                                                // The log values come from the frame just sent,
                                                // because a write reply is not read for them.
                                                nRegAddrWidth = nCmd4PrgmPeripheral[4];
                                                sRegAddrVal = String.Format("0x{0:X2}", nCmd4PrgmPeripheral[5]);
                                                nRegDataWidth = nCmd4PrgmPeripheral[6];
                                                nDataCnt = nCmd4PrgmPeripheral[7];

                                                // nReplyCnt sums the bytes across split frames, so
                                                // the logged count is the total for the whole
                                                // command.
                                                nReplyCnt += nDataCnt;
                                                nDataCnt = nReplyCnt;

                                                if (this.nConnectedNodeID == 255)
                                                {
                                                    RALDAREN_A2B_TARGET_PROCESSOR_ID nProcId = (RALDAREN_A2B_TARGET_PROCESSOR_ID)(int)nASnrsp;
                                                    // Reply code 0x400C pairs with command 0x300C, and
                                                    // the echoed processor ID must match this window's.
                                                    if (nProcID == 0x400C && nProcId == this.nProcessorID)
                                                    {
                                                        uint nRetVal = nReplyPayload[(nLen - 1)];

                                                        // Pass or Fail is decided only on the final frame.
                                                        // Status words from intermediate overflowed frames
                                                        // are ignored.
                                                        if (!bPacketSizeOverFlow)
                                                        {
                                                            // For writes, a status word of 0 means failure and
                                                            // any non-zero value means success.
                                                            if (nRetVal == 0)
                                                            {
                                                                SetPeripheralOpStatus = 1;
                                                            }
                                                            else
                                                            {
                                                                SetPeripheralOpStatus = 0;
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // On the node path the reply code must be 0x400A and
                                                    // the echoed ID must be this node.
                                                    if (nProcID == 0x400A && nASnrsp == this.nConnectedNodeID)
                                                    {
                                                        uint nRetVal = nReplyPayload[(nLen - 1)];

                                                        if (!bPacketSizeOverFlow)
                                                        {
                                                            if (nRetVal == 0)
                                                            {
                                                                SetPeripheralOpStatus = 1;
                                                            }
                                                            else
                                                            {
                                                                SetPeripheralOpStatus = 0;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // A failed reply read counts as Fail for this frame.
                                                // A later frame's result may replace it.
                                                SetPeripheralOpStatus = 1;
                                            }
                                        }
                                        else
                                        {
                                            SetPeripheralOpStatus = 1;
                                        }
                                    }
                                    while (nDataOffset != (info.ByteLenght - info.AddressWidth));
                                }
                                else if (info.Command == "DELAY")
                                {
                                    // For a DELAY, the data tokens are joined and read as one hex
                                    // number of milliseconds. For example, "01 F4" becomes 0x01F4,
                                    // which is 500 ms.
                                    if (info.Data != "")
                                    {
                                        int nDelay = 0;
                                        string sDelayInHex = info.Data.Replace(" ", "");

                                        try
                                        {
                                            // The joined tokens are parsed as a signed 32-bit hex
                                            // value. For example, "FFFFFFFF" becomes -1, so no
                                            // sleep happens but Pass is still logged.
                                            nDelay = System.Convert.ToInt32(sDelayInHex, 16);
                                            if (nDelay > 0)
                                            {
                                                // Pending UI messages are pumped once before the
                                                // blocking sleep, so the log drawn so far is
                                                // painted.
                                                Application.DoEvents();
                                                Thread.Sleep(nDelay);
                                            }
                                            // A delay is logged as Pass under the "WRITE" label,
                                            // whether or not it slept.
                                            SetPeripheralOpStatus = 0;
                                            this.SetPeripheralOpMode = "WRITE";

                                            string[] data = new string[0];
                                            data = info.Data.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                            // The delay tokens are copied into the log text in the
                                            // same "0x.." form as write data.
                                            for (int i = 0; i < data.Length; i++)
                                            {
                                                String texdate;

                                                try
                                                {
                                                    texdate = data[i];
                                                }
                                                catch
                                                {
                                                    texdate = "0";
                                                }

                                                uint texdatneww = 0;
                                                try
                                                {
                                                    texdatneww = Convert.ToUInt32(texdate, 16);
                                                }
                                                catch
                                                {
                                                    texdatneww = 0;
                                                }

                                                sData += String.Format("0x{0:X2}", texdatneww);
                                                if (i != (data.Length - 1))
                                                {
                                                    sData += ",";
                                                }
                                            }
                                            // The logged count is the number of delay tokens, not
                                            // a byte length.
                                            nDataCnt = (uint)data.Length;
                                        }// try
                                        catch
                                        {
                                        }// catch
                                    }// if
                                }
                                else
                                {
                                    // Every command other than WRITE or DELAY is treated as a
                                    // read.
                                    this.SetPeripheralOpMode = "READ";
                                    // Read state mirrors the write branch: the offset carries
                                    // across frames and nReplyCnt sums the counts each reply
                                    // returns.
                                    uint nDataOffset = 0;
                                    uint nDataCntIdx = 0;
                                    uint[] nCmd4PrgmPeripheral = new uint[RALDAREN_A2B_PropertyConstants.MAX_USB_BUFFER_SIZE_UINT];
                                    byte[] readBytes = new byte[RALDAREN_A2B_PropertyConstants.MAX_USB_BUFFER_SIZE_BYTE];
                                    uint nReplyCnt = 0;

                                    do
                                    {
                                        bool bOpStatus = false;

                                        uint nLclDatIdx = 0;
                                        uint nRealDataByteCnt = 0;
                                        bool bPacketSizeOverFlow = false;

                                        // Reads use 0x300B for the processor and 0x3009 for a
                                        // node. The expected replies are 0x400B and 0x4009.
                                        if (this.nConnectedNodeID == 255)
                                        {
                                            nCmd4PrgmPeripheral[nLclDatIdx++] = 0x300B;
                                            nCmd4PrgmPeripheral[nLclDatIdx++] = 0;
                                            nCmd4PrgmPeripheral[nLclDatIdx++] = (uint)this.nProcessorID;
                                        }
                                        else
                                        {
                                            nCmd4PrgmPeripheral[nLclDatIdx++] = 0x3009;
                                            nCmd4PrgmPeripheral[nLclDatIdx++] = 0;
                                            nCmd4PrgmPeripheral[nLclDatIdx++] = this.nConnectedNodeID;
                                        }
                                        nCmd4PrgmPeripheral[nLclDatIdx++] = this.nPeripheralI2CAddr;
                                        nCmd4PrgmPeripheral[nLclDatIdx++] = (uint)info.AddressWidth;
                                        nCmd4PrgmPeripheral[nLclDatIdx++] = (uint)info.Address;
                                        nCmd4PrgmPeripheral[nLclDatIdx++] = (uint)info.DataWidth;
                                        nDataCntIdx = nLclDatIdx;
                                        nCmd4PrgmPeripheral[nLclDatIdx++] = (uint)(info.ByteLenght - info.AddressWidth);
                                        // nRealDataByteCnt marks where the header ends. For a
                                        // read, the frame only reserves slots up to 1492, and the
                                        // difference is the number of bytes requested.
                                        nRealDataByteCnt = nLclDatIdx;
                                        // No data is written for a read. The loop only advances
                                        // the index to reserve one slot per requested byte. For
                                        // example, 10 bytes after an 8-word header end at index 18
                                        // with count 10.
                                        while (nDataOffset < (info.ByteLenght - info.AddressWidth))
                                        {
                                            if (nLclDatIdx == (1492))
                                            {
                                                bPacketSizeOverFlow = true;
                                                break;
                                            }
                                            nDataOffset++;
                                            nLclDatIdx++;
                                        }

                                        nCmd4PrgmPeripheral[1] = nLclDatIdx;
                                        nCmd4PrgmPeripheral[nDataCntIdx] = nLclDatIdx - nRealDataByteCnt;

                                        // A frame with no bytes requested is not sent and is
                                        // logged as N/A / Fail.
                                        if ((nLclDatIdx - nRealDataByteCnt) > 0)
                                        {
                                            if (usb.Write(nCmd4PrgmPeripheral))
                                            {
                                                // Unlike the write branch, the reply is read at once
                                                // without a timed pause.
                                                readBytes = usb.Read(ref bOpStatus);

                                                if (bOpStatus)
                                                {
                                                    uint[] nReplyPayload = new uint[(readBytes.Length / 4)];
                                                    System.Buffer.BlockCopy(readBytes, 0, nReplyPayload, 0, readBytes.Length);

                                                    uint nLen = nReplyPayload[1];
                                                    uint nASnrsp = nReplyPayload[2];
                                                    uint nProcID = nReplyPayload[0];

                                                    nRegAddrWidth = nReplyPayload[4];
                                                    sRegAddrVal = String.Format("0x{0:X2}", nReplyPayload[5]);
                                                    nRegDataWidth = nReplyPayload[6];
                                                    // The count and widths come from the reply, so the
                                                    // log shows what the target says it returned.
                                                    nDataCnt = nReplyPayload[7];

                                                    nReplyCnt += nDataCnt;

                                                    if (this.nConnectedNodeID == 255)
                                                    {
                                                        RALDAREN_A2B_TARGET_PROCESSOR_ID nProcId = (RALDAREN_A2B_TARGET_PROCESSOR_ID)(int)nASnrsp;
                                                        if (nProcID == 0x400B && nProcId == this.nProcessorID)
                                                        {
                                                            uint nRetVal = nReplyPayload[(nLen - 1)];

                                                            // For reads, success is a status word of exactly 1.
                                                            // Any other value is a failure.
                                                            if (nRetVal == 1)
                                                            {
                                                                // On the processor path, sData is reset to "0x00"
                                                                // before each chunk's values are appended. Only the
                                                                // first chunk, when nReplyCnt == nDataCnt, starts
                                                                // empty.
                                                                sData = "0x00";
                                                                if (nReplyCnt == nDataCnt)
                                                                {
                                                                    sData = "";
                                                                }
                                                                // Returned values start at word 8 and are
                                                                // zero-padded to the data width. For example, width
                                                                // 2 with value 0x34 gives "0x0034".
                                                                for (int i = 0; i < nDataCnt; i++)
                                                                {
                                                                    // Each returned value takes one reply word, starting
                                                                    // after the eight header words.
                                                                    uint nVal = nReplyPayload[8 + i];
                                                                    string sVal = String.Format("0x{0:X2}", nReplyPayload[8 + i]);

                                                                    if (nRegDataWidth == 1)
                                                                    {
                                                                        sData += String.Format("0x{0:X2}", nVal);
                                                                    }
                                                                    else if (nRegDataWidth == 2)
                                                                    {
                                                                        sData += String.Format("0x{0:X4}", nVal);
                                                                    }
                                                                    else if (nRegDataWidth == 3)
                                                                    {
                                                                        sData += String.Format("0x{0:X6}", nVal);
                                                                    }
                                                                    else if (nRegDataWidth == 4)
                                                                    {
                                                                        sData += String.Format("0x{0:X8}", nVal);
                                                                    }

                                                                    // Commas separate values within one reply but not
                                                                    // the end of one frame from the start of the next.
                                                                    if (i < (nDataCnt - 1))
                                                                    {
                                                                        sData += ",";
                                                                    }
                                                                }

                                                                // A reply with a count of 0 is logged as N/A even
                                                                // though the status word was 1.
                                                                if (nDataCnt == 0)
                                                                {
                                                                    sData = "N/A";
                                                                }

                                                                // The total count and the Pass status are set only
                                                                // after the last frame.
                                                                if (!bPacketSizeOverFlow)
                                                                {
                                                                    nDataCnt = nReplyCnt;
                                                                    SetPeripheralOpStatus = 0;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (!bPacketSizeOverFlow)
                                                                {
                                                                    nDataCnt = nReplyCnt;
                                                                    SetPeripheralOpStatus = 1;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The node read reply is accepted only with code
                                                        // 0x4009 and this node's ID.
                                                        if (nProcID == 0x4009 && nASnrsp == this.nConnectedNodeID)
                                                        {
                                                            uint nRetVal = nReplyPayload[(nLen - 1)];

                                                            if (nRetVal == 1)
                                                            {
                                                                // Unlike the processor path, the node path keeps
                                                                // appending across chunks without inserting a
                                                                // separator between them.
                                                                if (nReplyCnt == nDataCnt)
                                                                {
                                                                    sData = "";
                                                                }
                                                                for (int i = 0; i < nDataCnt; i++)
                                                                {
                                                                    uint nVal = nReplyPayload[8 + i];
                                                                    string sVal = String.Format("0x{0:X2}", nReplyPayload[8 + i]);

                                                                    if (nRegDataWidth == 1)
                                                                    {
                                                                        sData += String.Format("0x{0:X2}", nVal);
                                                                    }
                                                                    else if (nRegDataWidth == 2)
                                                                    {
                                                                        sData += String.Format("0x{0:X4}", nVal);
                                                                    }
                                                                    else if (nRegDataWidth == 3)
                                                                    {
                                                                        sData += String.Format("0x{0:X6}", nVal);
                                                                    }
                                                                    else if (nRegDataWidth == 4)
                                                                    {
                                                                        sData += String.Format("0x{0:X8}", nVal);
                                                                    }

                                                                    if (i < (nDataCnt - 1))
                                                                    {
                                                                        sData += ",";
                                                                    }
                                                                }

                                                                if (nDataCnt == 0)
                                                                {
                                                                    sData = "N/A";
                                                                }

                                                                if (!bPacketSizeOverFlow)
                                                                {
                                                                    nDataCnt = nReplyCnt;
                                                                    SetPeripheralOpStatus = 0;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (!bPacketSizeOverFlow)
                                                                {
                                                                    nDataCnt = nReplyCnt;
                                                                    sData = "N/A";
                                                                    SetPeripheralOpStatus = 1;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A failed reply read, a failed Write or an empty
                                                    // request all log "N/A" with Fail.
                                                    sData = "N/A";
                                                    SetPeripheralOpStatus = 1;
                                                }
                                            }
                                            else
                                            {
                                                sData = "N/A";
                                                SetPeripheralOpStatus = 1;
                                            }
                                        }
                                        else
                                        {
                                            sData = "N/A";
                                            SetPeripheralOpStatus = 1;
                                        }
                                    } while (nDataOffset != (info.ByteLenght - info.AddressWidth));
                                }

                                // One log line is written per command, after all of its frames,
                                // using the widths and address from the last reply.
                                Dispaly_Peripheral_Result(nRegAddrWidth, sRegAddrVal, nRegDataWidth, nDataCnt, sData);
                                // The original command object is added to the results, not the
                                // reply data.
                                i2cPeriResultsCommandInfo.Commands.Add(info);
                                Peripheral_displayBanner = false;
                                // The value text is cleared so the next command's log starts
                                // empty.
                                sData = "";
                                #endregion
                            }
                        }
                        else
                        {
                            SigmaMessageBox.Show("Please Check Whether USBi-600 is connected!", "Error!",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        // PC-link targets run the sequence through the chip object instead of
                        // frames.
                        if (Ad2410IC.GetPCComStatus())
                        {
                            usbStatus = SigmaStudioFW.Msg.MsgGenerator.OblFinishingPacketNew;
                        }
                        else
                        {
                            usbStatus = "";
                        }

                        if (usbStatus == SigmaStudioFW.Msg.MsgGenerator.OblFinishingPacketNew)
                        {
                            // 0xff is kept only if neither branch below sets an address.
                            UInt32 nPeripheralAddress = 0xff;
                            // The mask keeps the high byte of the node ID, which selects the
                            // master entry in the graph. The low byte is the node number on that
                            // master.
                            ushort nMasterNodeID = (ushort)(this.nConnectedNodeID & 0xFF00);
                            // The master node is looked up in the shared A2B graph by the masked
                            // ID, and its stored interrupt mask is used for the save and restore
                            // writes.
                            int nMasterNodeIdx = GraphUtility.raldaren_a2b_getMasterNodeIndex(ADI_A2B_SharedObjects.A2BGraph, nMasterNodeID);
                            ADI_A2B_NODE oMasterNode = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[nMasterNodeIdx];
                            Package PreparePackageInfo = new Package(this,Ad2410IC,null);

                            bool bStatus1 = true;

                            if (this.nConnectedNodeID == 255)
                            {
                                // Node 255 gets no setup writes. Its commands go to the 8-bit
                                // peripheral address, while the restore writes after the loop
                                // still run.
                                nPeripheralAddress = this.nPeripheralI2CAddr << 1;
                            }
                            else
                            {
                                // This and the following writes select the target node through the
                                // master before programming. Addresses are converted to 8-bit form
                                // with << 1.
                                PreparePackageInfo.deviceAddress = (int)(Ad2410IC.SetMasterAddressForDiscovery(ref oMasterNode, ADI_A2B_SharedObjects.A2BGraph, Ad2410IC)) << 1;
                                PreparePackageInfo.RegisterByteLength = 1;
                                PreparePackageInfo.values = new byte[1];
                                // INTMSK2 is written with bit 3 cleared for the duration of the
                                // sequence. The original value is written back at the end.
                                PreparePackageInfo.values[0] = (byte)(oMasterNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & (~(1 << 3)));
                                PreparePackageInfo.address = 29;
                                PreparePackageInfo.parameterName = "WRITE";
                                PreparePackageInfo.mode = 0;
                                // The result of this first write is overwritten by the next one,
                                // so only the register 1 write decides whether the later steps
                                // run.
                                bStatus1 = Ad2410IC.Write(PreparePackageInfo);

                                PreparePackageInfo.RegisterByteLength = 1;
                                PreparePackageInfo.values = new byte[1];
                                // Register 1 receives the node number, here with bit 5 clear, so
                                // the next access reaches the node itself.
                                PreparePackageInfo.values[0] = (byte)(this.nConnectedNodeID & 0xff);
                                PreparePackageInfo.address = 1;
                                PreparePackageInfo.parameterName = "WRITE";
                                PreparePackageInfo.mode = 0;

                                // Each step runs only if the previous write succeeded. A failure
                                // leaves the bus partly set up, yet the commands are still issued.
                                bStatus1 = Ad2410IC.Write(PreparePackageInfo);

                                if (bStatus1)
                                {
                                    // The slave address helper returns the address used to reach
                                    // the node, shifted to 8-bit form.
                                    PreparePackageInfo.deviceAddress = (int)(Ad2410IC.SetSlaveAddressForDiscovery(ref oMasterNode, ADI_A2B_SharedObjects.A2BGraph, Ad2410IC)) << 1;
                                    PreparePackageInfo.RegisterByteLength = 1;
                                    PreparePackageInfo.values = new byte[1];
                                    // The peripheral's 7-bit I2C address is written to register 0
                                    // of the node.
                                    PreparePackageInfo.values[0] = (byte)(this.nPeripheralI2CAddr);
                                    PreparePackageInfo.address = 0;
                                    PreparePackageInfo.parameterName = "WRITE";
                                    PreparePackageInfo.mode = 0;

                                    bStatus1 = Ad2410IC.Write(PreparePackageInfo);
                                }

                                if (bStatus1)
                                {
                                    // Bit 5 (0x20) is set in register 1 on top of the node number,
                                    // so accesses then reach the peripheral. For example, node 2
                                    // gives 0x22.
                                    UInt32 nNodeIdWithPeriBit = ((this.nConnectedNodeID & 0xff) | 0x20);
                                    PreparePackageInfo.deviceAddress = (int)(Ad2410IC.SetMasterAddressForDiscovery(ref oMasterNode, ADI_A2B_SharedObjects.A2BGraph, Ad2410IC)) << 1;
                                    PreparePackageInfo.RegisterByteLength = 1;
                                    PreparePackageInfo.values = new byte[1];
                                    PreparePackageInfo.values[0] = (byte)nNodeIdWithPeriBit;
                                    PreparePackageInfo.address = 1;
                                    PreparePackageInfo.parameterName = "WRITE";
                                    PreparePackageInfo.mode = 0;

                                    bStatus1 = Ad2410IC.Write(PreparePackageInfo);
                                }

                                // Commands below go to the slave address the helper returns.
                                nPeripheralAddress = (uint)(Ad2410IC.SetSlaveAddressForDiscovery(ref oMasterNode, ADI_A2B_SharedObjects.A2BGraph, Ad2410IC)) << 1;
                            }

                            foreach (ROMGenerate.ROMInfo.CommandInfo NewComadInfo in Rominfo.Commands)
                            {
                                string sRetVal = "";
                                // Every command is redirected to the address chosen above,
                                // overriding the address read from the file.
                                NewComadInfo.I2CAddress = nPeripheralAddress;
                                // The call returns the status and fills sRetVal with the text
                                // logged as data.
                                bStatus1 = Ad2410IC.ProgramPeripheralXMLCommand(NewComadInfo, out sRetVal);
                                SetPeripheralOpStatus = bStatus1 ? 0 : 1;
                                // WRITE is logged as BurstWrite, READ as READ and DELAY under the
                                // WRITE label. Any other command gets "" and prints "NA".
                                SetPeripheralOpMode = NewComadInfo.Command == "WRITE" ? "BurstWrite" : NewComadInfo.Command == "READ" ? "READ" :
                                                        NewComadInfo.Command == "DELAY" ? "WRITE" : "";
                                // A DELAY with a byte length of 0 is given a length of 4 so the
                                // logged count is not negative or zero.
                                if (NewComadInfo.Command == "DELAY" && NewComadInfo.ByteLenght == 0)
                                {
                                    NewComadInfo.ByteLenght = 4;
                                }
                                uint nRegAddrWidth1 = (uint)NewComadInfo.AddressWidth;
                                string sRegAddrVal1 = String.Format("0x{0:X2}", NewComadInfo.Address);
                                uint nRegDataWidth1 = (uint)NewComadInfo.DataWidth;
                                // For example, a byte length of 6 with a 2-byte address gives 4. A
                                // DELAY padded to 4 with no address width gives 4.
                                uint nDataCnt1 = (uint)(NewComadInfo.ByteLenght - NewComadInfo.AddressWidth);
                                // When no byte count can be derived, the number of data tokens is
                                // used instead.
                                if ((nDataCnt1 == 0) || (NewComadInfo.ByteLenght == 0))
                                {
                                    string[] data = new string[0];
                                    data = NewComadInfo.Data.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                    nDataCnt1 = (uint)data.Length;
                                    nDataCnt1 = (uint)(data.Length);
                                }
                                Dispaly_Peripheral_Result(nRegAddrWidth1, sRegAddrVal1, nRegDataWidth1, nDataCnt1, sRetVal);
                                // The command object is added after its I2C address was
                                // redirected, so the saved results show the address actually used.
                                i2cPeriResultsCommandInfo.Commands.Add(NewComadInfo);
                                Peripheral_displayBanner = false;
                            }

                            // After the sequence, register 1 is reset to the node number and
                            // INTMSK2 to its saved value. The helper then restores addressing, and
                            // this happens even if commands failed.
                            PreparePackageInfo.deviceAddress = (int)(Ad2410IC.SetMasterAddressForDiscovery(ref oMasterNode, ADI_A2B_SharedObjects.A2BGraph, Ad2410IC)) << 1;

                            PreparePackageInfo.RegisterByteLength = 1;
                            PreparePackageInfo.values = new byte[1];
                            PreparePackageInfo.values[0] = (byte)(this.nConnectedNodeID & 0xff);
                            PreparePackageInfo.address = 1;
                            PreparePackageInfo.parameterName = "WRITE";
                            PreparePackageInfo.mode = 0;

                            // The restore writes use the same shape as the setup writes, and their
                            // results are not checked.
                            bStatus1 = Ad2410IC.Write(PreparePackageInfo);

                            PreparePackageInfo.RegisterByteLength = 1;
                            PreparePackageInfo.values = new byte[1];
                            PreparePackageInfo.values[0] = (byte)(oMasterNode.oProperties.nINTRegister.nREG_A2B_INTMSK2);
                            PreparePackageInfo.address = 29;
                            PreparePackageInfo.parameterName = "WRITE";
                            PreparePackageInfo.mode = 0;

                            bStatus1 = Ad2410IC.Write(PreparePackageInfo);

                            // This runs after the interrupt mask is restored, so discovery
                            // addressing is undone last.
                            Ad2410IC.resetAddressing(ref oMasterNode, ADI_A2B_SharedObjects.A2BGraph, Ad2410IC);

                        }
                        else
                        {
                            SigmaMessageBox.Show(Ad2410IC.nCommInterface.ToString() + " Not Installed!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Writes the data field to one register, logs the line and adds a BurstWrite command with
        /// the value split into bytes to the results list.
        /// </summary>
        private void btnGenRegWrite_Click(object sender, EventArgs e)
        {
            #region Code Block
            if (this.nConnectedNodeID != 0xFFFF)
            {
                #region BF527 or Sharc device I2C operation
                if (this.nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
                {
                    SigmaMessageBox.Show("What processor connected to No de? BF527 or SHARC?", "Error!",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    if ((this.nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527) ||
                        (this.nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC))
                    {
                        usbStatus = usb.Connection();

                        if (usbStatus == SigmaStudioFW.Msg.MsgGenerator.OblFinishingPacketNew)
                        {
                            // Both buttons are disabled during the round trip, so a second click
                            // cannot start an overlapping transfer.
                            btnGenRegWrite.Enabled = false;

                            btnGenRegRead.Enabled = false;
                            uint nRegAddrWidth = this.nRegAddrWidth;
                            string sRegAddrVal = String.Format("0x{0:X2}", this.nRegAddrVal);
                            uint nRegDataWidth = this.nRegDataWidth;
                            uint nCnt = 1;
                            string sReadBackValLog = "0";

                            bool bOpStatus = false;
                            uint nLclDatIdx = 0;
                            uint[] nCmd4PrgmPeripheral = new uint[RALDAREN_A2B_PropertyConstants.MAX_USB_BUFFER_SIZE_UINT];
                            byte[] readBytes = new byte[RALDAREN_A2B_PropertyConstants.MAX_USB_BUFFER_SIZE_BYTE];

                            // Single writes use 0x300C for the processor and 0x3008 for a node,
                            // with the same word layout as the read frames.
                            if (this.nConnectedNodeID == 255)
                            {
                                nCmd4PrgmPeripheral[nLclDatIdx++] = 0x300C;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = 4;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = (uint)nProcessorID;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = this.nPeripheralI2CAddr;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = this.nRegAddrWidth;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = this.nRegAddrVal;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = this.nRegDataWidth;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = 1;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = this.nRegDataVal;
                            }
                            else
                            {
                                nCmd4PrgmPeripheral[nLclDatIdx++] = 0x3008;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = 4;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = this.nConnectedNodeID;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = this.nPeripheralI2CAddr;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = this.nRegAddrWidth;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = this.nRegAddrVal;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = this.nRegDataWidth;
                                nCmd4PrgmPeripheral[nLclDatIdx++] = this.nRegDataVal;
                            }
                            nCmd4PrgmPeripheral[1] = nLclDatIdx;

                            // No pause is made before reading the reply, unlike the 50 ms in the
                            // read handler.
                            if (usb.Write(nCmd4PrgmPeripheral))
                            {
                                readBytes = usb.Read(ref bOpStatus);
                            }

                            if (bOpStatus)
                            {
                                uint[] nReplyPayload = new uint[(readBytes.Length / 4)];
                                System.Buffer.BlockCopy(readBytes, 0, nReplyPayload, 0, readBytes.Length);

                                uint nLen = nReplyPayload[1];
                                // For writes, the node or processor ID is taken from the sent
                                // frame, not from the reply.
                                uint nASnrsp = nCmd4PrgmPeripheral[2];
                                uint nProcID = nReplyPayload[0];

                                // The write log uses the widths, address and count as sent, since
                                // the reply does not echo them.
                                nRegAddrWidth = nCmd4PrgmPeripheral[4];
                                sRegAddrVal = String.Format("0x{0:X2}", nCmd4PrgmPeripheral[5]);
                                nRegDataWidth = nCmd4PrgmPeripheral[6];

                                if (this.nConnectedNodeID == 255)
                                {
                                    nCnt = nCmd4PrgmPeripheral[7];
                                    RALDAREN_A2B_TARGET_PROCESSOR_ID nProcId = (RALDAREN_A2B_TARGET_PROCESSOR_ID)(int)nASnrsp;
                                    if (nProcID == 0x400C && nProcId == nProcessorID)
                                    {
                                        uint nAdrsOf = nReplyPayload[(nLen - 1)];

                                        // The log shows the value that was sent, since a write
                                        // reply has no data to show.
                                        sReadBackValLog = String.Format("0x{0:X2}", this.nRegDataVal);
                                        // A status word of 0 means the write failed.
                                        if (nAdrsOf == 0)
                                        {
                                            SetPeripheralOpStatus = 1;
                                        }
                                        else
                                        {
                                            textBoxData.ForeColor = System.Drawing.Color.Blue;
                                            hexUpDownAddress.ForeColor = System.Drawing.Color.Blue;
                                            SetPeripheralOpStatus = 0;
                                        }
                                    }
                                }
                                else
                                {
                                    nCnt = 1;
                                    // Reply code 0x4008 pairs with command 0x3008, and the node ID
                                    // is compared with the one that was sent.
                                    if (nProcID == 0x4008 && nASnrsp == nConnectedNodeID)
                                    {
                                        uint nAdrsOf = nReplyPayload[(nLen - 1)];

                                        sReadBackValLog = String.Format("0x{0:X2}", this.nRegDataVal);
                                        if (nAdrsOf == 0)
                                        {
                                            SetPeripheralOpStatus = 1;
                                        }
                                        else
                                        {
                                            textBoxData.ForeColor = System.Drawing.Color.Blue;
                                            hexUpDownAddress.ForeColor = System.Drawing.Color.Blue;
                                            SetPeripheralOpStatus = 0;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                SetPeripheralOpStatus = 1;
                            }
                            // Every single write is logged as BurstWrite, on both transports.
                            SetPeripheralOpMode = "BurstWrite";

                            Dispaly_Peripheral_Result(nRegAddrWidth, sRegAddrVal, nRegDataWidth, nCnt, sReadBackValLog);


                            // As in the read handler, the logged package keeps the 7-bit address.
                            Package Pkg = new Package(this,Ad2410IC, null);
                            Pkg.deviceAddress = (int)this.nPeripheralI2CAddr;
                            Pkg.RegisterByteLength = (int)this.nRegAddrWidth;
                            Pkg.address = this.nRegAddrVal;
                            Pkg.values = new byte[this.nRegDataWidth];
                            uint nTmp = this.nRegDataVal;
                            for (byte index = 0; index < Pkg.values.Length; index++)
                            {
                                // The value is split big-endian into the width's bytes. For
                                // example, 0x1234 with width 2 gives values[0]=0x12 and
                                // values[1]=0x34.
                                Pkg.values[this.nRegDataWidth - (uint)(index + 1)] = (byte)(nTmp & 0xff);
                                nTmp >>= 8;
                            }

                            i2cPeriResultsCommandInfo.AddCommand("BurstWrite", Pkg, (int)this.nRegDataWidth, lclConnectedDev.sDeviceName, "peri");

                            Peripheral_displayBanner = false;

                            btnGenRegWrite.Enabled = true;

                            btnGenRegRead.Enabled = true;

                            // Selecting the "0x" prefix lets the next typed digits replace it, and
                            // TextChanged then adds the prefix back for a single digit.
                            this.textBoxData.Select(0, 2);

                            btnGenRegWrite.Focus();

                        }
                        else
                        {
                            SigmaMessageBox.Show("Please Check Whether USBi-600 is connected!", "Error!",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        #region command write
                        if (Ad2410IC.GetPCComStatus())
                        {
                            usbStatus = SigmaStudioFW.Msg.MsgGenerator.OblFinishingPacketNew;
                        }
                        else
                        {
                            usbStatus = "";
                        }

                        if (usbStatus == SigmaStudioFW.Msg.MsgGenerator.OblFinishingPacketNew)
                        {
                            Package pkForCommandRead = new Package(this, Ad2410IC, null);
                            bool bStatus = true;

                            UInt32 nPeriphIcAddr = 0;

                            // If the bus cannot be prepared, the write is skipped, nothing is
                            // added to the results and Fail is logged.
                            bStatus = Ad2410IC.A2BPeriWritePrep(lclA2BNode, lclConnectedDev, ref nPeriphIcAddr, this.nConnectedNodeID);

                            if (bStatus)
                            {
                                pkForCommandRead.deviceAddress = (int)nPeriphIcAddr;
                                pkForCommandRead.RegisterByteLength = (int)this.nRegAddrWidth;
                                pkForCommandRead.address = this.nRegAddrVal;
                                pkForCommandRead.values = new byte[this.nRegDataWidth];
                                // Mode 0 is set on this package, unlike the read package, which
                                // leaves mode at its default.
                                pkForCommandRead.mode = 0;
                                pkForCommandRead.parameterName = "ReadResults";
                                uint nTmp = this.nRegDataVal;
                                for (byte index = 0; index < pkForCommandRead.values.Length; index++)
                                {
                                    pkForCommandRead.values[this.nRegDataWidth - (uint)(index + 1)] = (byte)(nTmp & 0xff);
                                    nTmp >>= 8;
                                }

                                // The Pass or Fail shown reflects the prep step and the write.
                                bStatus = Ad2410IC.A2BPeriWrite(pkForCommandRead, lclConnectedDev.ePeriDevInterface, this.nConnectedNodeID, (byte)lclConnectedDev.nI2CAddress,
                                                                lclConnectedDev.progMode, null);

                                // Same as the read path: the result is stored with the 8-bit
                                // shifted address.
                                pkForCommandRead.deviceAddress = (int)this.nPeripheralI2CAddr << 1;
                                // Only attempted writes reach the results list, and they carry the
                                // 8-bit address.
                                i2cPeriResultsCommandInfo.AddCommand("BurstWrite", pkForCommandRead, (int)this.nRegDataWidth, lclConnectedDev.sDeviceName, "peri");
                            }

                            // The logged value is the form's data value, as sent.
                            string sDataLog = String.Format("0x{0:X2}", this.nRegDataVal);
                            string sRegAddrVal = String.Format("0x{0:X2}", this.nRegAddrVal);

                            if (bStatus)
                            {
                                SetPeripheralOpStatus = 0;
                            }
                            else
                            {
                                SetPeripheralOpStatus = 1;
                            }

                            SetPeripheralOpMode = "BurstWrite";
                            // The count is fixed at 1 and the form's own widths are used.
                            Dispaly_Peripheral_Result(this.nRegAddrWidth, sRegAddrVal, this.nRegDataWidth, 1, sDataLog);
                            Peripheral_displayBanner = false;

                        }
                        else
                        {
                            SigmaMessageBox.Show(Ad2410IC.nCommInterface.ToString() + " Not Installed!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        #endregion
                    }
                } 
                #endregion
            }
            else
            {
                SigmaMessageBox.Show("Configure A2B Node Connected to NO_DE NODE!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
            #endregion //code block
        }

        /// <summary>
        /// Clearing usbStatus forces the next window to re-check the connection. A sequence editor
        /// still open is closed with this window.
        /// </summary>
        private void adi_a2b_peripheralproperties_win_FormClosing(object sender, FormClosingEventArgs e)
        {
            usbStatus = "";
            if (Sequenc_Win_frm != null)
            {
                Sequenc_Win_frm.Close();
                Sequenc_Win_frm = null;
            }
        }

        /// <summary>
        /// Registered in the designer as the Load handler. It has no body.
        /// </summary>
        public void adi_a2b_peripheralproperties_win_Load(object sender, EventArgs e)
        {

        }

        #endregion

        #region Block Register
        /// <summary>
        /// The editor is asked to save after the matching form closes.
        /// </summary>
        public void Sequenc_Win_frm_FormClosing(object sender, EventArgs e)
        {
            // The first open form whose caption equals the given text is closed.
            closeA2BSequenceWindow("A2B PERIPHERAL SEQUENCE FILE");
            // After closing, the editor is asked to prompt for saving its contents.
            sequence_window.PromptForSave();
        }

        private void closeA2BSequenceWindow(string formName)
        {
            // Returning right after Close means the OpenForms collection is never enumerated after
            // it changes.
            foreach (Form openForm in Application.OpenForms)
            {
                if (openForm.Text == formName)
                {
                    openForm.Close();
                    return;
                }
            }
        }

        /// <summary>
        /// Builds the sequence editor in its own form, locked to this peripheral's address and
        /// interface. File browsing and editing here stay disabled until it closes.
        /// </summary>
        public void openSequenceWindow(object sender, EventArgs e)
        {
            // A null sender does nothing, because the editor's position is taken from the sender
            // button below.
            if (sender != null)
            {
                sequence_window = null;

                window_comms = new RegisterReadWrite();
                // The register settings are fixed at one 8-bit address byte.
                window_comms.comm_info._NumRegAddrBytes = 1;
                window_comms.comm_info.RegAddress_Size = 8;
                window_comms.comm_info.IC_Name = lclConnectedDev.sDeviceName;

                sequence_window = new SequenceWnd(window_comms);
                // The I2C address and interface cannot be edited, the SPI command width is 1, and
                // the editor receives this peripheral's address, this window's reference and the
                // device interface.
                sequence_window.I2CAddrFieldEdit(false);
                sequence_window.CommInterfaceFieldEdit(false);
                sequence_window.MaxSpiCmdWidth = 1;
                sequence_window.ReadCommInterfaceFieldFromXml(false);
                sequence_window.setPeriperheralI2CAddress(this.nPeripheralI2CAddr);
                sequence_window.setPeripheralProgrammngWinRef(0, this);
                sequence_window.setPeripheralCommInterface(lclConnectedDev.ePeriDevInterface.ToString(), true);

                // This Name is the string the FormClosing handler passes to
                // closeA2BSequenceWindow.
                Sequenc_Win_frm = new Form() { Name = "A2B PERIPHERAL SEQUENCE FILE" };
                Sequenc_Win_frm.Controls.Add(sequence_window);
                sequence_window.Dock = DockStyle.Fill;

                if (this.textBxPeripheralRegFile.Text == "")
                {
                    // Without a linked file the caption shows a default new-file name. Otherwise
                    // it shows the file name without its folder.
                    Sequenc_Win_frm.Text = "NewProgram.seq";
                }
                else
                {
                    Sequenc_Win_frm.Text = Path.GetFileName(this.textBxPeripheralRegFile.Text);
                }

                Sequenc_Win_frm.FormBorderStyle = FormBorderStyle.Sizable;
                // The editor matches this window's width and is 240 pixels tall.
                Sequenc_Win_frm.Size = new System.Drawing.Size(this.Width, 240);
                Sequenc_Win_frm.StartPosition = FormStartPosition.Manual;
                // The sender must be a Button, because its position sets where the editor appears.
                Sequenc_Win_frm.Location = new System.Drawing.Point((sender as System.Windows.Forms.Button).Location.X, (sender as System.Windows.Forms.Button).Location.Y + 145);

                Sequenc_Win_frm.FormClosing += Sequenc_Win_frm_FormClosing;

                Sequenc_Win_frm.FormClosed += Sequenc_Win_frm_FormClosed;

                sequence_window.hideSequenerColumn(true);

                // Browse, Edit and the file box stay disabled until the editor form closes, so the
                // path cannot change underneath it.
                btnBrowse.Enabled = false;

                btnBlockRegEdit.Enabled = false;

                this.textBxPeripheralRegFile.Enabled = false;

                Sequenc_Win_frm.Show();
            }
        }

        /// <summary>
        /// Whatever file the editor last held replaces this window's programming path, even if it
        /// is empty.
        /// </summary>
        void Sequenc_Win_frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.textBxPeripheralRegFile.Text = sequence_window._filename;
            lclConnectedDev.sProgrammingFile = sequence_window._filename;
            this.PeripheralRegFullFileName = sequence_window._filename;
            PeriConfigUtility.MoveToTextBoxEnd(this.textBxPeripheralRegFile);
            btnBrowse.Enabled = true;
            btnBlockRegEdit.Enabled = true;

            this.textBxPeripheralRegFile.Enabled = true;

            // This also closes any form named "SequenceWindow" followed by this window's name.
            closeSequencerWin();

            this.BringToFront();

            btnBlockRegProgram.Focus();
        }

        /// <summary>
        /// Close the SequencerWin
        /// </summary>
        private void closeSequencerWin()
        {

            // The name to search for is built from this window's Name property.
            string window_name = this.Name;
            string sq_window_name = "SequenceWindow" + window_name;

            foreach (Form openForm in Application.OpenForms)
            {
                if (openForm.Name == sq_window_name)
                {
                    openForm.Close();
                    return;
                }
            }
        }

        /// <summary>
        /// Reuses an open editor when its name matches. Otherwise it sets the working directory to
        /// the schematic folder so relative paths resolve, then opens the first listed file or
        /// offers a new one.
        /// </summary>
        private void btnBlockRegEdit_Click(object sender, EventArgs e)
        {
            bool bWindowExist = false;

            // The search looks for a form named with this prefix followed by this window's Name.
            // If one exists, it is focused instead of opening another.
            string sq_window_name = "A2B PERIPHERAL SEQUENCE FILE" + this.Name;

            foreach (Form openForm in Application.OpenForms)
            {
                if (openForm.Name == sq_window_name)
                {
                    bWindowExist = true;
                    openForm.Focus();
                    break;
                }
            }

            if (!bWindowExist)
            {
                try
                {
                    // Any error while changing directory is ignored, and relative paths then
                    // resolve against the current directory.
                    if (A2BSchematicFolder != "")
                    {
                        Directory.SetCurrentDirectory(A2BSchematicFolder);
                    }
                }
                catch
                { }

                string fileName = "";
                string sFileName = "";

                try
                {
                    // A stored path may list several files separated by commas or semicolons. Only
                    // the first is opened.
                    char[] delimiterChars = { ',', ';' };

                    string[] splitResults = PeripheralRegFullFileName.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);

                    if (splitResults.Length > 0)
                    {
                        fileName = splitResults[0];
                    }

                    sFileName = Path.GetFileName(fileName);
                }
                catch
                { }

                // With no file, the user may still open the editor empty to write a new sequence.
                if (sFileName == "")
                {
                    if (SigmaMessageBox.Show("IC Register Programming Sequence file Not Selected! To Edit a newly defined sequence file click 'Yes' else 'No'", "Error!", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        this.openSequenceWindow(sender, e);
                    }
                }
                else
                {
                    sequence_window = null;
                    this.openSequenceWindow(sender, e);
                    // This runs after openSequenceWindow, which sets sequence_window when the
                    // sender is not null.
                    sequence_window.DoOpen(fileName);
                }

            }
        }

        /// <summary>
        /// Saves the accumulated results list through the same dialog as any other save.
        /// </summary>
        private void btnSavePeriProgResults_Click(object sender, EventArgs e)
        {
            savePeriProgramResultsAsXMLfile();
        }

        #region Program All Register 
        /// <summary>
        /// Programs every command from the linked file. BF527/SHARC targets use the adapter
        /// framing, and other targets use the chip object's command list built for the interface
        /// and SPI mode.
        /// </summary>
        private void btnBlockRegProgram_Click(object sender, EventArgs e)
        {
            // Only commas separate entries here, unlike Edit, which also accepts semicolons.
            char[] delimiterChars = { ',' };

            string[] splitResults = this.textBxPeripheralRegFile.Text.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
            string fileName = "";
            if (splitResults.Length > 0)
            {
                fileName = splitResults[0];
            }

            string sWriteFile = this.textBxPeripheralRegFile.Text;
            string sCmdLog = "";

            // An empty file box stops the method with a message before the node or processor is
            // checked.
            if (sWriteFile == "")
            {
                SigmaMessageBox.Show(" Select Valid Peripheral Config file!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            if (this.nConnectedNodeID != 0xFFFF)
            {
                #region BF527 or Sharc device I2C operation
                if (this.nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
                {
                    SigmaMessageBox.Show("What processor connected to No de? BF527 or SHARC?", "Error!",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    if ((this.nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527) ||
                        (this.nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC))
                    {
                        usbStatus = usb.Connection();
                        if (usbStatus == SigmaStudioFW.Msg.MsgGenerator.OblFinishingPacketNew)
                        {
                            // The file is read into a ROMGenerate whose Filvals hold one or more
                            // command blocks.
                            ROMGenerate fd = new ROMGenerate();
                            bool bCurrentStatus = true;
                            // Only the first comma-separated entry of the stored path is read.
                            fd.ReadXmlFile(fileName, this.nPeripheralI2CAddr, ref bCurrentStatus, "", false);

                            // If the file read failed while the USBi workaround is on, the user
                            // may turn it off and continue. Choosing No abandons programming, and
                            // closing the dialog continues with the workaround left on.
                            if (Ad2410IC.CheckForUsbiWorkaround() & !bCurrentStatus)
                            {
                                // Cancel is the starting value, so closing the dialog falls
                                // through and programming continues.
                                DialogResult myDiaologResult = DialogResult.Cancel;

                                myDiaologResult = SigmaMessageBox.Show("IC : " + lclConnectedDev.sDeviceName + " Programming seems to be faild. \nWorkaround is enabled \n\n Do you want to disable workarount & try again?",
                                                                  "Warning!",
                                                                  MessageBoxButtons.YesNo,
                                                                  MessageBoxIcon.Warning);

                                if (myDiaologResult == DialogResult.Yes)
                                {
                                    Ad2410IC.EnableUsbiWorkaround(false);
                                }
                                else if (myDiaologResult == DialogResult.No)
                                {
                                    return;
                                }
                            }

                            // The button stays disabled until every command has run. An exception
                            // here would leave it disabled.
                            this.btnBlockRegProgram.Enabled = false;
                            // Every block from the file and every command in it runs in order,
                            // each producing one log line.
                            foreach (ROMGenerate.ROMInfo info in fd.Filvals)
                            {
                                foreach (ROMGenerate.ROMInfo.CommandInfo info1 in info.Commands)
                                {
                                    #region Now depends
                                    uint nRegAddrWidth = (uint)info1.AddressWidth;
                                    string sRegAddrVal = String.Format("0x{0:X2}", info1.Address);
                                    uint nRegDataWidth = (uint)info1.DataWidth;
                                    // The data count is the byte length minus the address width,
                                    // as in the sequencer.
                                    uint nDataCnt = (uint)(info1.ByteLenght - info1.AddressWidth);
                                    if (info1.Command == "WRITE")
                                    {
                                        SetPeripheralOpMode = "BurstWrite";

                                        string[] data = new string[0];
                                        data = info1.Data.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                        uint nDataOffset = 0;
                                        uint nDataCntIdx = 0;
                                        uint[] nCmd4PrgmPeripheral = new uint[RALDAREN_A2B_PropertyConstants.MAX_USB_BUFFER_SIZE_UINT];
                                        byte[] readBytes = new byte[RALDAREN_A2B_PropertyConstants.MAX_USB_BUFFER_SIZE_BYTE];
                                        uint nReplyCnt = 0;

                                        // Writes are split into frames exactly as in
                                        // DownloadSequencerCommand, but every successful frame
                                        // here also turns the address and data fields blue.
                                        do
                                        {
                                            bool bOpStatus = false;

                                            uint nLclDatIdx = 0;
                                            uint nDataByteCnt = 0;
                                            bool bPacketSizeOverFlow = false;

                                            if (this.nConnectedNodeID == 255)
                                            {
                                                nCmd4PrgmPeripheral[nLclDatIdx++] = 0x300C;
                                                nCmd4PrgmPeripheral[nLclDatIdx++] = 0;
                                                nCmd4PrgmPeripheral[nLclDatIdx++] = (uint)nProcessorID;
                                            }
                                            else
                                            {
                                                nCmd4PrgmPeripheral[nLclDatIdx++] = 0x300A;
                                                nCmd4PrgmPeripheral[nLclDatIdx++] = 0;
                                                nCmd4PrgmPeripheral[nLclDatIdx++] = this.nConnectedNodeID;
                                            }
                                            nCmd4PrgmPeripheral[nLclDatIdx++] = this.nPeripheralI2CAddr;
                                            nCmd4PrgmPeripheral[nLclDatIdx++] = (uint)info1.AddressWidth;
                                            nCmd4PrgmPeripheral[nLclDatIdx++] = info1.Address;
                                            nCmd4PrgmPeripheral[nLclDatIdx++] = (uint)info1.DataWidth;
                                            nDataCntIdx = nLclDatIdx;
                                            nCmd4PrgmPeripheral[nLclDatIdx++] = (uint)(info1.ByteLenght - info1.AddressWidth);
                                            while (nDataOffset < (info1.ByteLenght - info1.AddressWidth))
                                            {
                                                String texdate;

                                                try
                                                {
                                                    texdate = data[nDataOffset];
                                                }
                                                catch
                                                {
                                                    texdate = "0";
                                                }

                                                uint texdatneww = 0;
                                                try
                                                {
                                                    texdatneww = Convert.ToUInt32(texdate, 16);
                                                }
                                                catch
                                                {
                                                    texdatneww = 0;
                                                }


                                                nCmd4PrgmPeripheral[nLclDatIdx++] = texdatneww;
                                                sCmdLog += String.Format("0x{0:X2}", texdatneww);
                                                if (nDataByteCnt != (info1.ByteLenght - info1.AddressWidth - 1))
                                                {
                                                    sCmdLog += ",";
                                                }

                                                if (nLclDatIdx == (1492))
                                                {
                                                    nDataOffset++;
                                                    nDataByteCnt++;
                                                    bPacketSizeOverFlow = true;
                                                    break;
                                                }
                                                nDataOffset++;
                                                nDataByteCnt++;
                                            }

                                            nCmd4PrgmPeripheral[1] = nLclDatIdx;
                                            nCmd4PrgmPeripheral[nDataCntIdx] = nDataByteCnt;
                                            // The full byte count is restored here. If a reply
                                            // arrives, it is replaced by the running total.
                                            nDataCnt = (uint)(info1.ByteLenght - info1.AddressWidth);

                                            if (usb.Write(nCmd4PrgmPeripheral))
                                            {
                                                // The wait before reading the reply is 2 ms per data
                                                // byte on this path, twice that of the sequencer
                                                // path.
                                                Thread.Sleep((int)nDataByteCnt * 2);
                                                readBytes = usb.Read(ref bOpStatus);

                                                if (bOpStatus)
                                                {
                                                    uint[] nReplyPayload = new uint[(readBytes.Length / 4)];
                                                    System.Buffer.BlockCopy(readBytes, 0, nReplyPayload, 0, readBytes.Length);

                                                    uint nLen = nReplyPayload[1];
                                                    uint nASnrsp = nReplyPayload[2];
                                                    uint nProcID = nReplyPayload[0];

                                                    nRegAddrWidth = nCmd4PrgmPeripheral[4];
                                                    sRegAddrVal = String.Format("0x{0:X2}", nCmd4PrgmPeripheral[5]);
                                                    nRegDataWidth = nCmd4PrgmPeripheral[6];
                                                    nDataCnt = nCmd4PrgmPeripheral[7];

                                                    nReplyCnt += nDataCnt;
                                                    nDataCnt = nReplyCnt;

                                                    if (this.nConnectedNodeID == 255)
                                                    {
                                                        RALDAREN_A2B_TARGET_PROCESSOR_ID nProcId = (RALDAREN_A2B_TARGET_PROCESSOR_ID)(int)nASnrsp;
                                                        if (nProcID == 0x400C && nProcId == nProcessorID)
                                                        {
                                                            uint nRetVal = nReplyPayload[(nLen - 1)];

                                                            if (!bPacketSizeOverFlow)
                                                            {
                                                                if (nRetVal == 0)
                                                                {
                                                                    SetPeripheralOpStatus = 1;
                                                                }
                                                                else
                                                                {
                                                                    SetPeripheralOpStatus = 0;
                                                                    // The address and data fields turn blue only when
                                                                    // the final frame of a write succeeds.
                                                                    this.textBoxData.ForeColor = System.Drawing.Color.Blue;
                                                                    this.hexUpDownAddress.ForeColor = System.Drawing.Color.Blue;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (nProcID == 0x400A && nASnrsp == this.nConnectedNodeID)
                                                        {
                                                            uint nRetVal = nReplyPayload[(nLen - 1)];

                                                            if (!bPacketSizeOverFlow)
                                                            {
                                                                if (nRetVal == 0)
                                                                {
                                                                    SetPeripheralOpStatus = 1;
                                                                }
                                                                else
                                                                {
                                                                    SetPeripheralOpStatus = 0;
                                                                    this.textBoxData.ForeColor = System.Drawing.Color.Blue;
                                                                    this.hexUpDownAddress.ForeColor = System.Drawing.Color.Blue;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    SetPeripheralOpStatus = 1;
                                                }
                                            }
                                            else
                                            {
                                                SetPeripheralOpStatus = 1;
                                            }
                                        } while (nDataOffset != (info1.ByteLenght - info1.AddressWidth));
                                    }
                                    else if (info1.Command == "DELAY")
                                    {
                                        if (info1.Data != "")
                                        {
                                            int nDelay = 0;
                                            string sDelayInHex = info1.Data.Replace(" ", "");

                                            try
                                            {
                                                // Delays behave as in the sequencer: the hex tokens
                                                // are joined into milliseconds and logged as Pass
                                                // under the WRITE label.
                                                nDelay = System.Convert.ToInt32(sDelayInHex, 16);
                                                if (nDelay > 0)
                                                {
                                                    Application.DoEvents();
                                                    Thread.Sleep(nDelay);
                                                }
                                                SetPeripheralOpStatus = 0;
                                                this.SetPeripheralOpMode = "WRITE";

                                                string[] data = new string[0];
                                                data = info1.Data.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                                for (int i = 0; i < data.Length; i++)
                                                {
                                                    String texdate;

                                                    try
                                                    {
                                                        texdate = data[i];
                                                    }
                                                    catch
                                                    {
                                                        texdate = "0";
                                                    }

                                                    uint texdatneww = 0;
                                                    try
                                                    {
                                                        texdatneww = Convert.ToUInt32(texdate, 16);
                                                    }
                                                    catch
                                                    {
                                                        texdatneww = 0;
                                                    }

                                                    sCmdLog += String.Format("0x{0:X2}", texdatneww);
                                                    if (i != (data.Length -1))
                                                    {
                                                        sCmdLog += ",";
                                                    }

                                                }
                                                nDataCnt = (uint)(data.Length);
                                            }// try
                                            catch
                                            {
                                            }// catch

                                        }// if
                                    }
                                    else
                                    {
                                        this.SetPeripheralOpMode = "READ";
                                        uint nDataOffset = 0;
                                        uint nDataCntIdx = 0;
                                        uint[] nCmd4PrgmPeripheral = new uint[RALDAREN_A2B_PropertyConstants.MAX_USB_BUFFER_SIZE_UINT];
                                        byte[] readBytes = new byte[RALDAREN_A2B_PropertyConstants.MAX_USB_BUFFER_SIZE_BYTE];
                                        uint nReplyCnt = 0;

                                        // Reads are split into frames and logged as in the
                                        // sequencer, using sCmdLog for the value text.
                                        do
                                        {
                                            bool bOpStatus = false;

                                            uint nLclDatIdx = 0;
                                            uint nRealDataByteCnt = 0;
                                            bool bPacketSizeOverFlow = false;

                                            if (this.nConnectedNodeID == 255)
                                            {
                                                nCmd4PrgmPeripheral[nLclDatIdx++] = 0x300B;
                                                nCmd4PrgmPeripheral[nLclDatIdx++] = 0;
                                                nCmd4PrgmPeripheral[nLclDatIdx++] = (uint)this.nProcessorID;
                                            }
                                            else
                                            {
                                                nCmd4PrgmPeripheral[nLclDatIdx++] = 0x3009;
                                                nCmd4PrgmPeripheral[nLclDatIdx++] = 0;
                                                nCmd4PrgmPeripheral[nLclDatIdx++] = this.nConnectedNodeID;
                                            }
                                            nCmd4PrgmPeripheral[nLclDatIdx++] = this.nPeripheralI2CAddr;
                                            nCmd4PrgmPeripheral[nLclDatIdx++] = (uint)info1.AddressWidth;
                                            nCmd4PrgmPeripheral[nLclDatIdx++] = (uint)info1.Address;
                                            nCmd4PrgmPeripheral[nLclDatIdx++] = (uint)info1.DataWidth;
                                            nDataCntIdx = nLclDatIdx;
                                            nCmd4PrgmPeripheral[nLclDatIdx++] = (uint)(info1.ByteLenght - info1.AddressWidth);
                                            nRealDataByteCnt = nLclDatIdx;
                                            while (nDataOffset < (info1.ByteLenght - info1.AddressWidth))
                                            {
                                                if (nLclDatIdx == (1492))
                                                {
                                                    bPacketSizeOverFlow = true;
                                                    break;
                                                }
                                                nDataOffset++;
                                                nLclDatIdx++;
                                            }

                                            nCmd4PrgmPeripheral[1] = nLclDatIdx;
                                            nCmd4PrgmPeripheral[nDataCntIdx] = nLclDatIdx - nRealDataByteCnt;

                                            if ((nLclDatIdx - nRealDataByteCnt) > 0)
                                            {
                                                if (usb.Write(nCmd4PrgmPeripheral))
                                                {
                                                    readBytes = usb.Read(ref bOpStatus);

                                                    if (bOpStatus)
                                                    {
                                                        uint[] nReplyPayload = new uint[(readBytes.Length / 4)];
                                                        System.Buffer.BlockCopy(readBytes, 0, nReplyPayload, 0, readBytes.Length);

                                                        uint nLen = nReplyPayload[1];
                                                        uint nASnrsp = nReplyPayload[2];
                                                        uint nProcID = nReplyPayload[0];

                                                        nRegAddrWidth = nReplyPayload[4];
                                                        sRegAddrVal = String.Format("0x{0:X2}", nReplyPayload[5]);
                                                        nRegDataWidth = nReplyPayload[6];
                                                        nDataCnt = nReplyPayload[7];

                                                        nReplyCnt += nDataCnt;

                                                        if (this.nConnectedNodeID == 255)
                                                        {
                                                            RALDAREN_A2B_TARGET_PROCESSOR_ID nProcId = (RALDAREN_A2B_TARGET_PROCESSOR_ID)(int)nASnrsp;
                                                            if (nProcID == 0x400B && nProcId == this.nProcessorID)
                                                            {
                                                                uint nRetVal = nReplyPayload[(nLen - 1)];

                                                                if (nRetVal == 1)
                                                                {
                                                                    // See 1551: chunk values after the first are
                                                                    // appended after a "0x00" prefix on the processor
                                                                    // path.
                                                                    sCmdLog = "0x00";
                                                                    if (nReplyCnt == nDataCnt)
                                                                    {
                                                                        sCmdLog = "";
                                                                    }
                                                                    for (int i = 0; i < nDataCnt; i++)
                                                                    {
                                                                        uint nVal = nReplyPayload[8 + i];
                                                                        string sVal = String.Format("0x{0:X2}", nReplyPayload[8 + i]);

                                                                        if (nRegDataWidth == 1)
                                                                        {
                                                                            sCmdLog += String.Format("0x{0:X2}", nVal);
                                                                        }
                                                                        else if (nRegDataWidth == 2)
                                                                        {
                                                                            sCmdLog += String.Format("0x{0:X4}", nVal);
                                                                        }
                                                                        else if (nRegDataWidth == 3)
                                                                        {
                                                                            sCmdLog += String.Format("0x{0:X6}", nVal);
                                                                        }
                                                                        else if (nRegDataWidth == 4)
                                                                        {
                                                                            sCmdLog += String.Format("0x{0:X8}", nVal);
                                                                        }

                                                                        if (i < (nDataCnt - 1))
                                                                        {
                                                                            sCmdLog += ",";
                                                                        }
                                                                    }

                                                                    if (nDataCnt == 0)
                                                                    {
                                                                        sCmdLog = "N/A";
                                                                    }

                                                                    if (!bPacketSizeOverFlow)
                                                                    {
                                                                        nDataCnt = nReplyCnt;
                                                                        SetPeripheralOpStatus = 0;
                                                                    }
                                                                    // The address and data fields turn blue on any
                                                                    // successful read in the sequence.
                                                                    this.textBoxData.ForeColor = System.Drawing.Color.Blue;
                                                                    this.hexUpDownAddress.ForeColor = System.Drawing.Color.Blue;
                                                                }
                                                                else
                                                                {
                                                                    if (!bPacketSizeOverFlow)
                                                                    {
                                                                        nDataCnt = nReplyCnt;
                                                                        SetPeripheralOpStatus = 1;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (nProcID == 0x4009 && nASnrsp == this.nConnectedNodeID)
                                                            {
                                                                uint nRetVal = nReplyPayload[(nLen - 1)];

                                                                if (nRetVal == 1)
                                                                {
                                                                    if (nReplyCnt == nDataCnt)
                                                                    {
                                                                        sCmdLog = "";
                                                                    }
                                                                    for (int i = 0; i < nDataCnt; i++)
                                                                    {
                                                                        uint nVal = nReplyPayload[8 + i];
                                                                        string sVal = String.Format("0x{0:X2}", nReplyPayload[8 + i]);

                                                                        if (nRegDataWidth == 1)
                                                                        {
                                                                            sCmdLog += String.Format("0x{0:X2}", nVal);
                                                                        }
                                                                        else if (nRegDataWidth == 2)
                                                                        {
                                                                            sCmdLog += String.Format("0x{0:X4}", nVal);
                                                                        }
                                                                        else if (nRegDataWidth == 3)
                                                                        {
                                                                            sCmdLog += String.Format("0x{0:X6}", nVal);
                                                                        }
                                                                        else if (nRegDataWidth == 4)
                                                                        {
                                                                            sCmdLog += String.Format("0x{0:X8}", nVal);
                                                                        }

                                                                        if (i < (nDataCnt - 1))
                                                                        {
                                                                            sCmdLog += ",";
                                                                        }
                                                                    }

                                                                    if (nDataCnt == 0)
                                                                    {
                                                                        sCmdLog = "N/A";
                                                                    }

                                                                    if (!bPacketSizeOverFlow)
                                                                    {
                                                                        nDataCnt = nReplyCnt;
                                                                        SetPeripheralOpStatus = 0;
                                                                    }
                                                                    this.textBoxData.ForeColor = System.Drawing.Color.Blue;
                                                                    this.hexUpDownAddress.ForeColor = System.Drawing.Color.Blue;
                                                                }
                                                                else
                                                                {
                                                                    if (!bPacketSizeOverFlow)
                                                                    {
                                                                        nDataCnt = nReplyCnt;
                                                                        sCmdLog = "N/A";
                                                                        SetPeripheralOpStatus = 1;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        sCmdLog = "N/A";
                                                        SetPeripheralOpStatus = 1;
                                                    }
                                                }
                                                else
                                                {
                                                    sCmdLog = "N/A";
                                                    SetPeripheralOpStatus = 1;
                                                }
                                            }
                                            else
                                            {
                                                sCmdLog = "N/A";
                                                SetPeripheralOpStatus = 1;
                                            }
                                        } while (nDataOffset != (info1.ByteLenght - info1.AddressWidth));
                                    }

                                    Dispaly_Peripheral_Result(nRegAddrWidth, sRegAddrVal, nRegDataWidth, nDataCnt, sCmdLog);
                                    i2cPeriResultsCommandInfo.Commands.Add(info1);
                                    Peripheral_displayBanner = false;
                                    // The command log is cleared after each line so the next
                                    // command starts empty.
                                    sCmdLog = "";
                                    #endregion
                                }
                            }

                            // PROGRAM is enabled again only after the last command.
                            this.btnBlockRegProgram.Enabled = true;

                            btnBlockRegProgram.Focus();

                        }
                        else
                        {
                            SigmaMessageBox.Show("Please Check Whether USBi-600 is connected!", "Error!",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        #region command write
                        if (Ad2410IC.GetPCComStatus())
                        {
                            usbStatus = SigmaStudioFW.Msg.MsgGenerator.OblFinishingPacketNew;
                        }
                        else
                        {
                            usbStatus = "";
                        }

                        if (usbStatus == SigmaStudioFW.Msg.MsgGenerator.OblFinishingPacketNew)
                        {
                            // 0xFF stays in place only if prep does not set an address.
                            UInt32 nPeriphIcAddr = 0xFF;
                            Package PreparePackageInfo = new Package(this,Ad2410IC, null);
                            bool bStatus1 = true;

                            ROMGenerate fd = new ROMGenerate();
                            // The config file is parsed into fd for this peripheral's address,
                            // device name and interface.
                            bStatus1 = Ad2410IC.ReadConfigFile(fileName, this.nPeripheralI2CAddr, lclConnectedDev.sDeviceName,
                                                                lclConnectedDev.ePeriDevInterface.ToString(), ref fd);

                            // If the config file cannot be read, the method stops without any
                            // message here.
                            if (bStatus1 == false)
                            {
                                return;
                            }

                            ROMGenerate.ROMInfo romInfo = new ROMGenerate.ROMInfo();
                            // With a node present, the bus is prepared and the list is built for
                            // the node's SPI mode. Without one, ATOMIC mode is used with the 8-bit
                            // peripheral address and node -1.
                            if (lclA2BNode != null)
                            {
                                // Preparation here uses the node record's own ID rather than
                                // nConnectedNodeID. Its result is overwritten by the next
                                // assignment, so a failed preparation does not stop programming.
                                bStatus1 = Ad2410IC.A2BPeriWritePrep(lclA2BNode, lclConnectedDev, ref nPeriphIcAddr, this.lclA2BNode.nID);
                                romInfo = Ad2410IC.GetInterfaceSpecificCmdList(fd, nPeriphIcAddr, this.lclA2BNode.nID, lclConnectedDev.progMode,
                                                                    (byte)lclConnectedDev.nI2CAddress);
                            }
                            else
                            {
                                // With no node, the chip object is told the interface directly
                                // before the list is built.
                                Ad2410IC.currentInterface = lclConnectedDev.ePeriDevInterface.ToString();
                                romInfo = Ad2410IC.GetInterfaceSpecificCmdList(fd, (this.nPeripheralI2CAddr << 1), -1, RALDAREN_A2B_PERI_PRM_MODE.ATOMIC,
                                                                    (byte)lclConnectedDev.nI2CAddress);
                            }

                            this.btnBlockRegProgram.Enabled = false;
                            foreach (ROMGenerate.ROMInfo.CommandInfo NewComadInfo in romInfo.Commands)
                            {
                                string sRetVal = "";

                                // Each command from the interface-specific list runs through the
                                // chip object, which returns its status and the value text for the
                                // log.
                                bStatus1 = Ad2410IC.ProgramPeripheralXMLCommand(NewComadInfo, out sRetVal);


                                if (this.lclA2BNode != null)
                                {
                                    // The busy-wait applies only with a node present and only when
                                    // the chip reports an "SPI" interface.
                                    if (Ad2410IC.a2bInterface == "SPI")
                                    {
                                        // On an SPI-controlled bus this busy-waits after each
                                        // command until the helper reports idle. There is no
                                        // timeout.
                                        while (Ad2410IC.A2BCheckSpiBusy(null, "AD242X"))
                                        { 
                                        } 
                                    }
                                }

                                SetPeripheralOpStatus = bStatus1 ? 0 : 1;
                                SetPeripheralOpMode = NewComadInfo.Command == "WRITE" ? "BurstWrite" : NewComadInfo.Command == "READ" ? "READ" :
                                                        NewComadInfo.Command == "DELAY" ? "WRITE" : "";
                                if (NewComadInfo.Command == "DELAY" && NewComadInfo.ByteLenght == 0)
                                {
                                    NewComadInfo.ByteLenght = 4;
                                }
                                uint nRegAddrWidth1 = (uint)NewComadInfo.AddressWidth;
                                string sRegAddrVal1 = String.Format("0x{0:X2}", NewComadInfo.Address);
                                uint nRegDataWidth1 = (uint)NewComadInfo.DataWidth;
                                uint nDataCnt1 = (uint)(NewComadInfo.ByteLenght - NewComadInfo.AddressWidth);

                                if ((nDataCnt1 == 0) || (NewComadInfo.ByteLenght == 0))
                                {
                                    string[] data = new string[0];
                                    data = NewComadInfo.Data.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                    nDataCnt1 = (uint)data.Length;
                                    nDataCnt1 = (uint)(data.Length);
                                }

                                Dispaly_Peripheral_Result(nRegAddrWidth1, sRegAddrVal1, nRegDataWidth1, nDataCnt1, sRetVal);
                                i2cPeriResultsCommandInfo.Commands.Add(NewComadInfo);
                                Peripheral_displayBanner = false;
                            }

                            // The button is enabled again after the loop and takes focus so it can
                            // be pressed again.
                            this.btnBlockRegProgram.Enabled = true;

                            btnBlockRegProgram.Focus();

                        }
                        else
                        {
                            SigmaMessageBox.Show(Ad2410IC.nCommInterface.ToString() + " Not Installed!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        #endregion command write
                    }
                } 
                #endregion
            }
            else
            {
                // As with the other action buttons, a window with no node shows an error and
                // closes.
                SigmaMessageBox.Show("Configure A2B Node Connected to NO_DE NODE!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        #endregion

        #endregion

        #region RCM Menu
        /// <summary>
        /// The command list is cleared with the text, so a saved result file matches what is shown.
        /// The banner is printed again on the next line.
        /// </summary>
        private void clearAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both the Text assignment and Clear empty the box. The list is cleared only when it
            // exists.
            rchBoxPeriProgResults.Text = "";
            rchBoxPeriProgResults.Clear();
            if (i2cPeriResultsCommandInfo != null)
            {
                i2cPeriResultsCommandInfo.Commands.Clear();
            }
            Peripheral_displayBanner = true;
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Focus is moved first so the selection shows in the read-only box.
            rchBoxPeriProgResults.Focus();
            rchBoxPeriProgResults.SelectAll();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copy always takes the whole log, not the current selection.
            rchBoxPeriProgResults.SelectAll();
            rchBoxPeriProgResults.Copy();
        }

        #endregion

        private void adi_a2b_peripheralproperties_win_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on in the designer, so Escape closes the window even when a child
            // control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void hexnumericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // The decimal value from the up-down is converted to UInt32. The width handler limits
            // it to at most UInt32.MaxValue.
            nRegAddrVal = Convert.ToUInt32(this.hexUpDownAddress.Value);
        }

        /// <summary>
        /// Lets the user pick a .dspproj schematic. The choice is stored straight in the device
        /// record and then normalised to relative or absolute form.
        /// </summary>
        private void btnBrowseSchematic_Click(object sender, EventArgs e)
        {
            openFileDialog1.AddExtension = true;
            openFileDialog1.Title = "Open SigmaStudio Schematic File";
            openFileDialog1.Filter = "SigmaStudio Project files (*.dspproj)|*.dspproj";

            openFileDialog1.FileName = "";
            if (lclConnectedDev.sSchematicFile != null && lclConnectedDev.sSchematicFile != "")
            {
                try
                {
                    openFileDialog1.InitialDirectory = Directory.GetParent(Path.GetFullPath(lclConnectedDev.sSchematicFile)).ToString();
                }
                catch (Exception)
                { }
            }
            else if ((A2BSchematicFolder != "") && (A2BSchematicFolder != null))
            {
                openFileDialog1.InitialDirectory = A2BSchematicFolder;
            }

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                //Get the path of specified file
                PeripheralSchematicFileName = openFileDialog1.FileName;
                this.txtBxPeriSchematic.Text = PeripheralSchematicFileName;
                PeriConfigUtility.MoveToTextBoxEnd(this.txtBxPeriSchematic);
                lclConnectedDev.sSchematicFile = PeripheralSchematicFileName;
                // The same helper also updates the text box and the record.
                UpdateSchematicFilePath();
            }
        }

        /// <summary>
        /// Relative schematic paths are resolved against the A2B schematic folder. A project
        /// already open is activated instead of reopened.
        /// </summary>
        private void btnSchematicOpen_Click(object sender, EventArgs e)
        {
            // Opens or activates the linked schematic in the host application. UpdateXml also
            // calls it with null arguments.
            string sSchematicFile = lclConnectedDev.sSchematicFile;
            String sFilePath = "";
            try
            {
                sFilePath = sSchematicFile;
                if (A2BSchematicFolder != "")
                {
                    // The design folder becomes the working directory so a relative link resolves
                    // against it. With no folder, the stored path is used as it is.
                    Directory.SetCurrentDirectory(A2BSchematicFolder);
                    sFilePath = Path.GetFullPath(sSchematicFile);
                }
                if (sFilePath != "")
                {
                    // Activation is tried first, and the project is opened only when that does not
                    // return S_OK.
                    if (mainForm.ProjectSetActive(sFilePath) != HResult.S_OK)
                    {
                        mainForm.ProjectOpen(sFilePath);
                    }
                }
                else
                {
                    SigmaMessageBox.Show("Schematic file not Linked with Peripheral Configuration! Use Browse Button To link.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
                SigmaMessageBox.Show("Schematic file not Linked with Peripheral Configuration! Use Browse Button To link.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Compiles the linked schematic and exports its system files next to the programming file.
        /// It converts the exported .cfg into the sequence file, then deletes only the .log, .cfg
        /// and .xml files that the export newly created in that folder.
        /// </summary>
        private void btnUpdateXml_Click(object sender, EventArgs e)
        {
            // This throws if the schematic folder is empty. The constructor disables the button
            // when no folder could be derived.
            Directory.SetCurrentDirectory(A2BSchematicFolder);
            string sPathTmpSchematic = "";
            try
            {
                // A schematic link that GetFullPath cannot resolve ends the method here.
                sPathTmpSchematic = Path.GetFullPath(lclConnectedDev.sSchematicFile);
            }
            catch
            {
                SigmaMessageBox.Show("SigmaStudio Schematic not linked! Schematic file not valid!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string sPathTmpPeriIc;

            if (lclConnectedDev.sProgrammingFile != "")
            {
                sPathTmpPeriIc = Path.GetFullPath(lclConnectedDev.sProgrammingFile); 
            }
            else
            {
                // The PeriConfig check uses the design folder, and the working directory is
                // already that folder, so the relative path that follows resolves inside it.
                if (Directory.Exists(A2BSchematicFolder + @"\PeriConfig"))
                {
                    // With no programming file set, one named after the schematic is created,
                    // under .\PeriConfig when that folder exists.
                    sPathTmpPeriIc = Path.GetFullPath(@".\PeriConfig\" + Path.GetFileNameWithoutExtension(sPathTmpSchematic) + ".cfg");
                }
                else
                {
                    sPathTmpPeriIc = Path.GetFullPath(Path.GetFileNameWithoutExtension(sPathTmpSchematic) + ".cfg");
                }
                lclConnectedDev.sProgrammingFile = sPathTmpPeriIc;
                PeripheralRegFullFileName = sPathTmpPeriIc;
                // The new path is normalised at once so the box and record show it in the current
                // form.
                UpdateProgrammingFilePath();
            }
        
            // The export goes into an "output" folder beside the programming file. The cleanup
            // below works on that file's folder.
            string sOutXmlpath = Directory.GetParent(sPathTmpPeriIc).FullName;

            string sCheckDir = sOutXmlpath;
            // Files present before the export are recorded so the cleanup only removes new ones.
            String[] oldFiles = Directory.GetFiles(sCheckDir);

            sOutXmlpath += "\\output\\";

            bool bProjectLinked = false;

            try
            {
                // A project that does not compile directly is opened and compiled. bProjectLinked
                // then makes sure it is saved and closed afterwards.
                if (this.mainForm.ProjectLinkCompile(sPathTmpSchematic) != HResult.S_OK)
                {
                    // The flag records that the project had to be opened here, so it is saved and
                    // closed afterwards.
                    bProjectLinked = true;
                    btnSchematicOpen_Click(null, null);
                    
                    this.mainForm.ProjectSetActive(sPathTmpSchematic);
                    this.mainForm.ProjectLinkCompile(sPathTmpSchematic);
                }

                // A failed export only shows a message. The code still checks for the exported
                // file and cleans up.
                if (this.mainForm.ProjectExportSystemFiles(sOutXmlpath, sPathTmpSchematic) != HResult.S_OK)
                {
                    SigmaMessageBox.Show("ProjectExportSystemFiles Failed!\n", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // The exported file is named ".cfg" inside the output folder, for example
                // "<folder>\output\.cfg".
                string sOrgPeriXmlFile = sOutXmlpath + ".cfg";
                if (File.Exists(sOrgPeriXmlFile))
                {
                    // The converter returns true for any existing file, so this branch runs
                    // whenever the export file exists.
                    if (ConvertSSEportXMLtoSequnceXML(sOrgPeriXmlFile))
                    {
                        if (bProjectLinked)
                        {
                            this.mainForm.ProjectSave(sPathTmpSchematic);
                            this.mainForm.ProjectClose(sPathTmpSchematic);
                        }

                        // The A2B project is made active again so the main design stays in front.
                        this.mainForm.ProjectSetActive(A2BSchematicPath);
                        this.Focus();

                        // The converted commands are written over the programming file, or into
                        // the file named after the schematic when none was set.
                        savePeriI2CFile(sPathTmpPeriIc);
                        this.textBxPeripheralRegFile.ForeColor = System.Drawing.Color.Green;
                    }

                }
                else
                {
                    if (bProjectLinked)
                    {
                        this.mainForm.ProjectSave(sPathTmpSchematic);
                        this.mainForm.ProjectClose(sPathTmpSchematic);
                    }

                    this.mainForm.ProjectSetActive(A2BSchematicPath);
                    this.Focus();
                    SigmaMessageBox.Show("SigmaStudio.SSEport XML not created by SigmaStudio Tool! Peripheral Configuration will not be accessible.", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Each pattern is matched only in the programming file's folder, and only files
                // missing from the list taken before export are deleted. Failures here are
                // ignored.
                try
                {
                    string[] files;
                    string pattern;

                    pattern = "*.log";
                    files = Directory.GetFiles(sCheckDir, pattern);
                    // Delete log files
                    foreach (string fn in files)
                    {
                        if (!oldFiles.Contains<string>(fn))
                        {
                            File.Delete(fn);
                        }
                    }

                    pattern = "*.cfg";
                    files = Directory.GetFiles(sCheckDir, pattern);
                    // Delete cfg files
                    foreach (string fn in files)
                    {
                        if (!oldFiles.Contains<string>(fn))
                        {
                            File.Delete(fn);
                        }
                    }

                    pattern = "*.xml";
                    files = Directory.GetFiles(sCheckDir, pattern);
                    // Delete .xml files
                    foreach (string fn in files)
                    {
                        if (!oldFiles.Contains<string>(fn))
                        {
                            File.Delete(fn);
                        }
                    }

                    if (File.Exists(sCheckDir + "SigmaStudio_RAM_Switch.bat"))
                    {
                        if (!oldFiles.Contains<string>(sCheckDir + "SigmaStudio_RAM_Switch.bat"))
                        {
                            File.Delete(sCheckDir + "SigmaStudio_RAM_Switch.bat");
                        }
                    }
                }
                catch
                { }
            }
            catch (Exception ex)
            {
                SigmaMessageBox.Show("Update & Export XML Failed! " + ex.Message);
            }
        }

        /// <summary>
        /// Writes i2cPeriXMLCommandInfo, which only the converter sets. An empty name writes
        /// nothing but still returns true.
        /// </summary>
        private bool savePeriI2CFile(string sXMLfilename)
        {
            // The status stays true unless writing throws. The error is then shown and false is
            // returned.
            bool bStatus = true; 
            try
            {
                ROMGenerate outfile = new ROMGenerate(
                        new ArrayList(new ROMGenerate.ROMInfo[] { i2cPeriXMLCommandInfo })
                        );

                if ((sXMLfilename != "") && (sXMLfilename.Length > 0))
                {
                    outfile.WriteXmlFile(sXMLfilename);
                }
            }// try
            catch (Exception Ex)
            {
                bStatus = false;
                SigmaMessageBox.Show("Could not save result to file:\n" + Ex.Message);
            }
            return bStatus;
        }

        /// <summary>
        /// Toggling redirect rewrites the stored programming path in the new form at once.
        /// </summary>
        private void ChkBxPathRedPrgFile_CheckedChanged(object sender, EventArgs e)
        {
            UpdateProgrammingFilePath();
        }

        /// <summary>
        /// Stores the programming path relative to the schematic folder when redirect is on,
        /// otherwise as an absolute path resolved from that folder. Any error leaves the values
        /// unchanged.
        /// </summary>
        private void UpdateProgrammingFilePath()
        {
            try
            {
                // GetRelativePath expresses the path relative to the design folder.
                if (chkBxPathRedPrg.Checked)
                {
                    PeripheralRegFullFileName = SchematicInfo.GetRelativePath(PeripheralRegFullFileName, A2BSchematicFolder);
                }
                else
                {
                    // Relative paths are resolved against the schematic folder by making it the
                    // process working directory, which affects every later relative path in the
                    // process.
                    Directory.SetCurrentDirectory(A2BSchematicFolder);
                    PeripheralRegFullFileName = Path.GetFullPath(this.PeripheralRegFullFileName);
                }
                // The box and record are updated only after the conversion succeeds, since a throw
                // skips these lines.
                this.textBxPeripheralRegFile.Text = this.PeripheralRegFullFileName;
                PeriConfigUtility.MoveToTextBoxEnd(this.textBxPeripheralRegFile);
                lclConnectedDev.sProgrammingFile = PeripheralRegFullFileName;
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Converts the schematic path in the same way as the programming path, using its own
        /// redirect checkbox.
        /// </summary>
        private void UpdateSchematicFilePath()
        {
            try
            {
                if (chkBxPathRedSchematic.Checked)
                {
                    PeripheralSchematicFileName = SchematicInfo.GetRelativePath(PeripheralSchematicFileName, A2BSchematicFolder);
                }
                else
                {
                    Directory.SetCurrentDirectory(A2BSchematicFolder);
                    PeripheralSchematicFileName = Path.GetFullPath(this.PeripheralSchematicFileName);
                }
                this.txtBxPeriSchematic.Text = this.PeripheralSchematicFileName;
                PeriConfigUtility.MoveToTextBoxEnd(this.txtBxPeriSchematic);
                lclConnectedDev.sSchematicFile = PeripheralSchematicFileName;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Toggling schematic redirect rewrites the stored schematic path at once.
        /// </summary>
        private void chkBxPathRedSchematic_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSchematicFilePath();
        }


        private void cmbBxSpiPrmMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Combo indexes map directly to ADI_A2B_PERI_PRM_MODE values, so the item order must
            // match the enum.
            lclConnectedDev.progMode = (RALDAREN_A2B_PERI_PRM_MODE)cmbBxSpiPrmMode.SelectedIndex;
            // The buttons are enabled again to suit the newly chosen mode.
            ContrlUpdateForPrgMode();
        }

        private void rbBeforeBus_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons write the same flag, so either event leaves it consistent.
            lclConnectedDev.cfgAfterBusSetup = !rbBeforeBus.Checked;
        }

        private void rbAfterBus_CheckedChanged(object sender, EventArgs e)
        {
            // Either radio button's event writes the same flag. When one turns on and the other
            // off, both events leave it at the same value.
            lclConnectedDev.cfgAfterBusSetup = rbAfterBus.Checked;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not from a
            // finaliser.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer-built layout. The address combo lists widths 0 to 4 and the data combo 1, 2 and
        /// 4. The SPI mode items must stay in enum order. Both redirect checkboxes start checked
        /// but hidden. The hex address field starts at 2 digits. Every handler in this class that
        /// reacts to a control is attached here, except the SPI mode handler, which the constructor
        /// detaches and reattaches.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gpGenericRegReadWrite = new System.Windows.Forms.GroupBox();
            this.lblDataWidth = new System.Windows.Forms.Label();
            this.cmbxDataWidth = new System.Windows.Forms.ComboBox();
            this.lblAddrWidth = new System.Windows.Forms.Label();
            this.cmbxAddrWidth = new System.Windows.Forms.ComboBox();
            this.lblData = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.hexUpDownAddress = new HexNumericUpDown();
            this.btnGenRegWrite = new System.Windows.Forms.Button();
            this.btnGenRegRead = new System.Windows.Forms.Button();
            this.textBoxData = new System.Windows.Forms.TextBox();
            this.lblRegister = new System.Windows.Forms.Label();
            this.gpPeriProgram = new System.Windows.Forms.GroupBox();
            this.pnlCfgTiming = new System.Windows.Forms.Panel();
            this.rbBeforeBus = new System.Windows.Forms.RadioButton();
            this.rbAfterBus = new System.Windows.Forms.RadioButton();
            this.chkBxPathRedSchematic = new System.Windows.Forms.CheckBox();
            this.btnSchematicOpen = new System.Windows.Forms.Button();
            this.btnBrowseSchematic = new System.Windows.Forms.Button();
            this.lblPeriprogfile = new System.Windows.Forms.Label();
            this.btnBlockRegEdit = new System.Windows.Forms.Button();
            this.btnBlockRegProgram = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBxPeripheralRegFile = new System.Windows.Forms.TextBox();
            this.txtBxPeriSchematic = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnUpdateXml = new System.Windows.Forms.Button();
            this.chkbxPrgmDuringDscvry = new System.Windows.Forms.CheckBox();
            this.chkBxPathRedPrg = new System.Windows.Forms.CheckBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.btnSavePeriProgResults = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.ctxtPeriProgRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip_peripheral = new System.Windows.Forms.ToolTip(this.components);
            this.cmbBxSpiPrmMode = new System.Windows.Forms.ComboBox();
            this.rchBoxPeriProgResults = new System.Windows.Forms.RichTextBox();
            this.pnlPeripheral = new System.Windows.Forms.Panel();
            this.lblSpiPrmMode = new System.Windows.Forms.Label();
            this.gpGenericRegReadWrite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hexUpDownAddress)).BeginInit();
            this.gpPeriProgram.SuspendLayout();
            this.pnlCfgTiming.SuspendLayout();
            this.ctxtPeriProgRightClick.SuspendLayout();
            this.pnlPeripheral.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpGenericRegReadWrite
            // 
            this.gpGenericRegReadWrite.BackColor = System.Drawing.Color.MintCream;
            this.gpGenericRegReadWrite.Controls.Add(this.lblDataWidth);
            this.gpGenericRegReadWrite.Controls.Add(this.cmbxDataWidth);
            this.gpGenericRegReadWrite.Controls.Add(this.lblAddrWidth);
            this.gpGenericRegReadWrite.Controls.Add(this.cmbxAddrWidth);
            this.gpGenericRegReadWrite.Controls.Add(this.lblData);
            this.gpGenericRegReadWrite.Controls.Add(this.lblAddress);
            this.gpGenericRegReadWrite.Controls.Add(this.hexUpDownAddress);
            this.gpGenericRegReadWrite.Controls.Add(this.btnGenRegWrite);
            this.gpGenericRegReadWrite.Controls.Add(this.btnGenRegRead);
            this.gpGenericRegReadWrite.Controls.Add(this.textBoxData);
            this.gpGenericRegReadWrite.Controls.Add(this.lblRegister);
            this.gpGenericRegReadWrite.Location = new System.Drawing.Point(29, 489);
            this.gpGenericRegReadWrite.Name = "gpGenericRegReadWrite";
            this.gpGenericRegReadWrite.Size = new System.Drawing.Size(1306, 186);
            this.gpGenericRegReadWrite.TabIndex = 29;
            this.gpGenericRegReadWrite.TabStop = false;
            this.gpGenericRegReadWrite.Text = "CFG Register Read/Write";
            // 
            // lblDataWidth
            // 
            this.lblDataWidth.AutoSize = true;
            this.lblDataWidth.Location = new System.Drawing.Point(539, 57);
            this.lblDataWidth.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblDataWidth.Name = "lblDataWidth";
            this.lblDataWidth.Size = new System.Drawing.Size(155, 32);
            this.lblDataWidth.TabIndex = 31;
            this.lblDataWidth.Text = "Data Width";
            // 
            // cmbxDataWidth
            // 
            this.cmbxDataWidth.FormattingEnabled = true;
            this.cmbxDataWidth.Items.AddRange(new object[] {
            "1",
            "2",
            "4"});
            this.cmbxDataWidth.Location = new System.Drawing.Point(555, 114);
            this.cmbxDataWidth.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.cmbxDataWidth.Name = "cmbxDataWidth";
            this.cmbxDataWidth.Size = new System.Drawing.Size(105, 39);
            this.cmbxDataWidth.TabIndex = 7;
            this.toolTip_peripheral.SetToolTip(this.cmbxDataWidth, "Size of Read/Write Peripheral Data field in Bytes");
            this.cmbxDataWidth.SelectedIndexChanged += new System.EventHandler(this.cmbxDataWidth_SelectedIndexChanged);
            // 
            // lblAddrWidth
            // 
            this.lblAddrWidth.AutoSize = true;
            this.lblAddrWidth.Location = new System.Drawing.Point(131, 57);
            this.lblAddrWidth.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblAddrWidth.Name = "lblAddrWidth";
            this.lblAddrWidth.Size = new System.Drawing.Size(155, 32);
            this.lblAddrWidth.TabIndex = 29;
            this.lblAddrWidth.Text = "Addr Width";
            // 
            // cmbxAddrWidth
            // 
            this.cmbxAddrWidth.FormattingEnabled = true;
            this.cmbxAddrWidth.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4"});
            this.cmbxAddrWidth.Location = new System.Drawing.Point(147, 114);
            this.cmbxAddrWidth.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.cmbxAddrWidth.Name = "cmbxAddrWidth";
            this.cmbxAddrWidth.Size = new System.Drawing.Size(111, 39);
            this.cmbxAddrWidth.TabIndex = 5;
            this.toolTip_peripheral.SetToolTip(this.cmbxAddrWidth, "Size of Read/Write Peripheral Address field in Bytes");
            this.cmbxAddrWidth.SelectedIndexChanged += new System.EventHandler(this.cmbxAddrWidth_SelectedIndexChanged);
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(757, 57);
            this.lblData.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(75, 32);
            this.lblData.TabIndex = 27;
            this.lblData.Text = "Data";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(352, 57);
            this.lblAddress.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(119, 32);
            this.lblAddress.TabIndex = 26;
            this.lblAddress.Text = "Address";
            // 
            // hexUpDownAddress
            // 
            this.hexUpDownAddress.ForeColor = System.Drawing.Color.Green;
            this.hexUpDownAddress.Hexadecimal = true;
            this.hexUpDownAddress.HexLength = 2;
            this.hexUpDownAddress.Location = new System.Drawing.Point(307, 114);
            this.hexUpDownAddress.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.hexUpDownAddress.Name = "hexUpDownAddress";
            this.hexUpDownAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.hexUpDownAddress.Size = new System.Drawing.Size(221, 38);
            this.hexUpDownAddress.TabIndex = 6;
            this.hexUpDownAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.hexUpDownAddress.ValueChanged += new System.EventHandler(this.hexnumericUpDown1_ValueChanged);
            // 
            // btnGenRegWrite
            // 
            this.btnGenRegWrite.Location = new System.Drawing.Point(1112, 112);
            this.btnGenRegWrite.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.btnGenRegWrite.Name = "btnGenRegWrite";
            this.btnGenRegWrite.Size = new System.Drawing.Size(155, 55);
            this.btnGenRegWrite.TabIndex = 10;
            this.btnGenRegWrite.Text = "WRITE";
            this.toolTip_peripheral.SetToolTip(this.btnGenRegWrite, "Click to Write Value in register address! ");
            this.btnGenRegWrite.UseVisualStyleBackColor = true;
            this.btnGenRegWrite.Click += new System.EventHandler(this.btnGenRegWrite_Click);
            // 
            // btnGenRegRead
            // 
            this.btnGenRegRead.Location = new System.Drawing.Point(928, 112);
            this.btnGenRegRead.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.btnGenRegRead.Name = "btnGenRegRead";
            this.btnGenRegRead.Size = new System.Drawing.Size(155, 55);
            this.btnGenRegRead.TabIndex = 9;
            this.btnGenRegRead.Text = "READ";
            this.toolTip_peripheral.SetToolTip(this.btnGenRegRead, "Read value form register address");
            this.btnGenRegRead.UseVisualStyleBackColor = true;
            this.btnGenRegRead.Click += new System.EventHandler(this.btnGenRegRead_Click);
            // 
            // textBoxData
            // 
            this.textBoxData.Location = new System.Drawing.Point(712, 114);
            this.textBoxData.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.textBoxData.MaxLength = 10;
            this.textBoxData.Name = "textBoxData";
            this.textBoxData.Size = new System.Drawing.Size(175, 38);
            this.textBoxData.TabIndex = 8;
            this.textBoxData.Text = "0x00";
            this.textBoxData.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip_peripheral.SetToolTip(this.textBoxData, "Value obtain via read/write opeartion");
            this.textBoxData.TextChanged += new System.EventHandler(this.textBoxData_TextChanged);
            // 
            // lblRegister
            // 
            this.lblRegister.AutoSize = true;
            this.lblRegister.Location = new System.Drawing.Point(8, 124);
            this.lblRegister.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblRegister.Name = "lblRegister";
            this.lblRegister.Size = new System.Drawing.Size(121, 32);
            this.lblRegister.TabIndex = 0;
            this.lblRegister.Text = "Register";
            // 
            // gpPeriProgram
            // 
            this.gpPeriProgram.BackColor = System.Drawing.Color.MintCream;
            this.gpPeriProgram.Controls.Add(this.pnlCfgTiming);
            this.gpPeriProgram.Controls.Add(this.chkBxPathRedSchematic);
            this.gpPeriProgram.Controls.Add(this.btnSchematicOpen);
            this.gpPeriProgram.Controls.Add(this.btnBrowseSchematic);
            this.gpPeriProgram.Controls.Add(this.lblPeriprogfile);
            this.gpPeriProgram.Controls.Add(this.btnBlockRegEdit);
            this.gpPeriProgram.Controls.Add(this.btnBlockRegProgram);
            this.gpPeriProgram.Controls.Add(this.label1);
            this.gpPeriProgram.Controls.Add(this.textBxPeripheralRegFile);
            this.gpPeriProgram.Controls.Add(this.txtBxPeriSchematic);
            this.gpPeriProgram.Controls.Add(this.btnBrowse);
            this.gpPeriProgram.Controls.Add(this.btnUpdateXml);
            this.gpPeriProgram.Controls.Add(this.chkbxPrgmDuringDscvry);
            this.gpPeriProgram.Controls.Add(this.chkBxPathRedPrg);
            this.gpPeriProgram.Location = new System.Drawing.Point(29, 88);
            this.gpPeriProgram.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.gpPeriProgram.Name = "gpPeriProgram";
            this.gpPeriProgram.Padding = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.gpPeriProgram.Size = new System.Drawing.Size(1306, 386);
            this.gpPeriProgram.TabIndex = 28;
            this.gpPeriProgram.TabStop = false;
            this.gpPeriProgram.Text = "Field CFG Setting";
            // 
            // pnlCfgTiming
            // 
            this.pnlCfgTiming.Controls.Add(this.rbBeforeBus);
            this.pnlCfgTiming.Controls.Add(this.rbAfterBus);
            this.pnlCfgTiming.Location = new System.Drawing.Point(32, 161);
            this.pnlCfgTiming.Name = "pnlCfgTiming";
            this.pnlCfgTiming.Size = new System.Drawing.Size(800, 51);
            this.pnlCfgTiming.TabIndex = 5;
            // 
            // rbBeforeBus
            // 
            this.rbBeforeBus.AutoSize = true;
            this.rbBeforeBus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.1F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbBeforeBus.Location = new System.Drawing.Point(3, 9);
            this.rbBeforeBus.Name = "rbBeforeBus";
            this.rbBeforeBus.Size = new System.Drawing.Size(274, 36);
            this.rbBeforeBus.TabIndex = 0;
            this.rbBeforeBus.TabStop = true;
            this.rbBeforeBus.Text = "Program before bus setup";
            this.rbBeforeBus.UseVisualStyleBackColor = true;
            this.rbBeforeBus.CheckedChanged += new System.EventHandler(this.rbBeforeBus_CheckedChanged);
            // 
            // rbAfterBus
            // 
            this.rbAfterBus.AutoSize = true;
            this.rbAfterBus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.1F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAfterBus.Location = new System.Drawing.Point(447, 9);
            this.rbAfterBus.Name = "rbAfterBus";
            this.rbAfterBus.Size = new System.Drawing.Size(250, 36);
            this.rbAfterBus.TabIndex = 0;
            this.rbAfterBus.TabStop = true;
            this.rbAfterBus.Text = "Program after bus setup";
            this.rbAfterBus.UseVisualStyleBackColor = true;
            this.rbAfterBus.CheckedChanged += new System.EventHandler(this.rbAfterBus_CheckedChanged);
            // 
            // chkBxPathRedSchematic
            // 
            this.chkBxPathRedSchematic.Checked = true;
            this.chkBxPathRedSchematic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBxPathRedSchematic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxPathRedSchematic.Location = new System.Drawing.Point(555, 319);
            this.chkBxPathRedSchematic.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.chkBxPathRedSchematic.Name = "chkBxPathRedSchematic";
            this.chkBxPathRedSchematic.Size = new System.Drawing.Size(283, 45);
            this.chkBxPathRedSchematic.TabIndex = 2;
            this.chkBxPathRedSchematic.Text = "Path redirect";
            this.chkBxPathRedSchematic.UseVisualStyleBackColor = true;
            this.chkBxPathRedSchematic.Visible = false;
            this.chkBxPathRedSchematic.CheckedChanged += new System.EventHandler(this.chkBxPathRedSchematic_CheckedChanged);
            // 
            // btnSchematicOpen
            // 
            this.btnSchematicOpen.Location = new System.Drawing.Point(859, 312);
            this.btnSchematicOpen.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.btnSchematicOpen.Name = "btnSchematicOpen";
            this.btnSchematicOpen.Size = new System.Drawing.Size(155, 55);
            this.btnSchematicOpen.TabIndex = 4;
            this.btnSchematicOpen.Text = "Open";
            this.toolTip_peripheral.SetToolTip(this.btnSchematicOpen, "Open file path given above");
            this.btnSchematicOpen.UseVisualStyleBackColor = true;
            this.btnSchematicOpen.Click += new System.EventHandler(this.btnSchematicOpen_Click);
            // 
            // btnBrowseSchematic
            // 
            this.btnBrowseSchematic.Location = new System.Drawing.Point(1195, 231);
            this.btnBrowseSchematic.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.btnBrowseSchematic.Name = "btnBrowseSchematic";
            this.btnBrowseSchematic.Size = new System.Drawing.Size(72, 55);
            this.btnBrowseSchematic.TabIndex = 1;
            this.btnBrowseSchematic.Text = "...";
            this.btnBrowseSchematic.UseVisualStyleBackColor = true;
            this.btnBrowseSchematic.Click += new System.EventHandler(this.btnBrowseSchematic_Click);
            // 
            // lblPeriprogfile
            // 
            this.lblPeriprogfile.AutoSize = true;
            this.lblPeriprogfile.Location = new System.Drawing.Point(26, 58);
            this.lblPeriprogfile.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblPeriprogfile.Name = "lblPeriprogfile";
            this.lblPeriprogfile.Size = new System.Drawing.Size(365, 32);
            this.lblPeriprogfile.TabIndex = 0;
            this.lblPeriprogfile.Text = "Peripheral configuration File Location(cfg)";
            // 
            // btnBlockRegEdit
            // 
            this.btnBlockRegEdit.Location = new System.Drawing.Point(858, 142);
            this.btnBlockRegEdit.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.btnBlockRegEdit.Name = "btnBlockRegEdit";
            this.btnBlockRegEdit.Size = new System.Drawing.Size(155, 55);
            this.btnBlockRegEdit.TabIndex = 3;
            this.btnBlockRegEdit.Text = "EDIT";
            this.toolTip_peripheral.SetToolTip(this.btnBlockRegEdit, "Click to Edit peripheral register configuratrion! ");
            this.btnBlockRegEdit.UseVisualStyleBackColor = true;
            this.btnBlockRegEdit.Click += new System.EventHandler(this.btnBlockRegEdit_Click);
            // 
            // btnBlockRegProgram
            // 
            this.btnBlockRegProgram.Location = new System.Drawing.Point(1030, 142);
            this.btnBlockRegProgram.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.btnBlockRegProgram.Name = "btnBlockRegProgram";
            this.btnBlockRegProgram.Size = new System.Drawing.Size(237, 55);
            this.btnBlockRegProgram.TabIndex = 4;
            this.btnBlockRegProgram.Text = "PROGRAM";
            this.toolTip_peripheral.SetToolTip(this.btnBlockRegProgram, "Click to program peripheral using configuration declared in above! ");
            this.btnBlockRegProgram.UseVisualStyleBackColor = true;
            this.btnBlockRegProgram.Click += new System.EventHandler(this.btnBlockRegProgram_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 237);
            this.label1.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(419, 32);
            this.label1.TabIndex = 0;
            this.label1.Text = "SchematicPath (File Extention : .dspproj) OR Unto4677Series.cfg";
            // 
            // textBxPeripheralRegFile
            // 
            this.textBxPeripheralRegFile.Location = new System.Drawing.Point(479, 52);
            this.textBxPeripheralRegFile.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.textBxPeripheralRegFile.Name = "textBxPeripheralRegFile";
            this.textBxPeripheralRegFile.Size = new System.Drawing.Size(687, 38);
            this.textBxPeripheralRegFile.TabIndex = 0;
            this.textBxPeripheralRegFile.LostFocus += new System.EventHandler(this.textBxPeripheralRegFile_LostFocus);
            // 
            // txtBxPeriSchematic
            // 
            this.txtBxPeriSchematic.Location = new System.Drawing.Point(479, 237);
            this.txtBxPeriSchematic.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.txtBxPeriSchematic.Name = "txtBxPeriSchematic";
            this.txtBxPeriSchematic.Size = new System.Drawing.Size(687, 38);
            this.txtBxPeriSchematic.TabIndex = 0;
            this.txtBxPeriSchematic.LostFocus += new System.EventHandler(this.textBxPeripheralSchematicFile_LostFocus);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(1195, 43);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(72, 55);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "...";
            this.toolTip_peripheral.SetToolTip(this.btnBrowse, "Browse to set path of peripheral configuration file! (use the path readback utili" +
        "ty) ");
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnUpdateXml
            // 
            this.btnUpdateXml.Location = new System.Drawing.Point(1029, 312);
            this.btnUpdateXml.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.btnUpdateXml.Name = "btnUpdateXml";
            this.btnUpdateXml.Size = new System.Drawing.Size(245, 55);
            this.btnUpdateXml.TabIndex = 4;
            this.btnUpdateXml.Text = "Abradge";
            this.toolTip_peripheral.SetToolTip(this.btnUpdateXml, "A feature which might not be implemented! ");
            this.btnUpdateXml.UseVisualStyleBackColor = true;
            this.btnUpdateXml.Click += new System.EventHandler(this.btnUpdateXml_Click);
            // 
            // chkbxPrgmDuringDscvry
            // 
            this.chkbxPrgmDuringDscvry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkbxPrgmDuringDscvry.Location = new System.Drawing.Point(32, 118);
            this.chkbxPrgmDuringDscvry.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.chkbxPrgmDuringDscvry.Name = "chkbxPrgmDuringDscvry";
            this.chkbxPrgmDuringDscvry.Size = new System.Drawing.Size(413, 45);
            this.chkbxPrgmDuringDscvry.TabIndex = 2;
            this.chkbxPrgmDuringDscvry.Text = "Program During Discovery";
            this.toolTip_peripheral.SetToolTip(this.chkbxPrgmDuringDscvry, "Key peripheral program file path &  confuration during discovery and no need to p" +
        "rogram again from here.");
            this.chkbxPrgmDuringDscvry.UseVisualStyleBackColor = true;
            this.chkbxPrgmDuringDscvry.CheckedChanged += new System.EventHandler(this.chkbxPrgmDuringDscvry_CheckedChanged);
            // 
            // chkBxPathRedPrg
            // 
            this.chkBxPathRedPrg.Checked = true;
            this.chkBxPathRedPrg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBxPathRedPrg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxPathRedPrg.Location = new System.Drawing.Point(479, 106);
            this.chkBxPathRedPrg.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.chkBxPathRedPrg.Name = "chkBxPathRedPrg";
            this.chkBxPathRedPrg.Size = new System.Drawing.Size(283, 45);
            this.chkBxPathRedPrg.TabIndex = 2;
            this.chkBxPathRedPrg.Text = "Path redirect";
            this.chkBxPathRedPrg.UseVisualStyleBackColor = true;
            this.chkBxPathRedPrg.Visible = false;
            this.chkBxPathRedPrg.CheckedChanged += new System.EventHandler(this.ChkBxPathRedPrgFile_CheckedChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "*.*|*.*";
            this.openFileDialog1.RestoreDirectory = true;
            this.openFileDialog1.Title = "Open Peripheral Register File";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "Peripheral Configuration";
            this.notifyIcon1.Visible = true;
            // 
            // btnSavePeriProgResults
            // 
            this.btnSavePeriProgResults.Image = global::A2B.Properties.Resources.SaveResults;
            this.btnSavePeriProgResults.Location = new System.Drawing.Point(1293, 715);
            this.btnSavePeriProgResults.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.btnSavePeriProgResults.Name = "btnSavePeriProgResults";
            this.btnSavePeriProgResults.Size = new System.Drawing.Size(69, 62);
            this.btnSavePeriProgResults.TabIndex = 11;
            this.toolTip_peripheral.SetToolTip(this.btnSavePeriProgResults, "Save register read back results in XML Format");
            this.btnSavePeriProgResults.UseVisualStyleBackColor = true;
            this.btnSavePeriProgResults.Click += new System.EventHandler(this.btnSavePeriProgResults_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(32, 727);
            this.label2.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(134, 39);
            this.label2.TabIndex = 36;
            this.label2.Text = "Prog Results";
            // 
            // ctxtPeriProgRightClick
            // 
            this.ctxtPeriProgRightClick.ImageScalingSize = new System.Drawing.Size(40, 40);
            this.ctxtPeriProgRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.clearAllToolStripMenuItem,
            this.copyToolStripMenuItem});
            this.ctxtPeriProgRightClick.Name = "ctxtPeriProgRightClick";
            this.ctxtPeriProgRightClick.Size = new System.Drawing.Size(217, 142);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(216, 46);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // clearAllToolStripMenuItem
            // 
            this.clearAllToolStripMenuItem.Name = "clearAllToolStripMenuItem";
            this.clearAllToolStripMenuItem.Size = new System.Drawing.Size(216, 46);
            this.clearAllToolStripMenuItem.Text = "Clear All";
            this.clearAllToolStripMenuItem.Click += new System.EventHandler(this.clearAllToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(216, 46);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // cmbBxSpiPrmMode
            // 
            this.cmbBxSpiPrmMode.FormattingEnabled = true;
            this.cmbBxSpiPrmMode.Items.AddRange(new object[] {
            "Atomic",
            "Bulk",
            "Full Dublex Command",
            "Bulk Extended",
            "Full Dublex Command Extend",
            "Full Dublex Register"});
            this.cmbBxSpiPrmMode.Location = new System.Drawing.Point(508, 26);
            this.cmbBxSpiPrmMode.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.cmbBxSpiPrmMode.Name = "cmbBxSpiPrmMode";
            this.cmbBxSpiPrmMode.Size = new System.Drawing.Size(375, 60);
            this.cmbBxSpiPrmMode.TabIndex = 7;
            this.cmbBxSpiPrmMode.Text = "Atomic";
            this.toolTip_peripheral.SetToolTip(this.cmbBxSpiPrmMode, "Speacify SPI programming mode when S/w is SPI");
            this.cmbBxSpiPrmMode.SelectedIndexChanged += new System.EventHandler(this.cmbBxSpiPrmMode_SelectedIndexChanged);
            // 
            // rchBoxPeriProgResults
            // 
            this.rchBoxPeriProgResults.BackColor = System.Drawing.Color.White;
            this.rchBoxPeriProgResults.ContextMenuStrip = this.ctxtPeriProgRightClick;
            this.rchBoxPeriProgResults.EnableAutoDragDrop = true;
            this.rchBoxPeriProgResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rchBoxPeriProgResults.Location = new System.Drawing.Point(32, 777);
            this.rchBoxPeriProgResults.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.rchBoxPeriProgResults.Name = "rchBoxPeriProgResults";
            this.rchBoxPeriProgResults.ReadOnly = true;
            this.rchBoxPeriProgResults.Size = new System.Drawing.Size(1348, 517);
            this.rchBoxPeriProgResults.TabIndex = 38;
            this.rchBoxPeriProgResults.TabStop = false;
            this.rchBoxPeriProgResults.Text = "";
            // 
            // pnlPeripheral
            // 
            this.pnlPeripheral.BackColor = System.Drawing.Color.MintCream;
            this.pnlPeripheral.Controls.Add(this.lblSpiPrmMode);
            this.pnlPeripheral.Controls.Add(this.cmbBxSpiPrmMode);
            this.pnlPeripheral.Controls.Add(this.gpPeriProgram);
            this.pnlPeripheral.Controls.Add(this.gpGenericRegReadWrite);
            this.pnlPeripheral.Location = new System.Drawing.Point(27, 10);
            this.pnlPeripheral.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.pnlPeripheral.Name = "pnlPeripheral";
            this.pnlPeripheral.Size = new System.Drawing.Size(1355, 692);
            this.pnlPeripheral.TabIndex = 39;
            // 
            // lblSpiPrmMode
            // 
            this.lblSpiPrmMode.AutoSize = true;
            this.lblSpiPrmMode.Location = new System.Drawing.Point(33, 26);
            this.lblSpiPrmMode.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblSpiPrmMode.Name = "lblSpiPrmMode";
            this.lblSpiPrmMode.Size = new System.Drawing.Size(448, 32);
            this.lblSpiPrmMode.TabIndex = 31;
            this.lblSpiPrmMode.Text = "CFG SPI programming & Read Back Mode";
            // 
            // adi_a2b_peripheralproperties_win
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(16F, 31F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1390, 1303);
            this.Controls.Add(this.pnlPeripheral);
            this.Controls.Add(this.btnSavePeriProgResults);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.rchBoxPeriProgResults);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "adi_a2b_peripheralproperties_win";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Peripheral Edit";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.adi_a2b_peripheralproperties_win_FormClosing);
            this.Load += new System.EventHandler(this.adi_a2b_peripheralproperties_win_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.adi_a2b_peripheralproperties_win_KeyDown);
            this.gpGenericRegReadWrite.ResumeLayout(false);
            this.gpGenericRegReadWrite.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hexUpDownAddress)).EndInit();
            this.gpPeriProgram.ResumeLayout(false);
            this.gpPeriProgram.PerformLayout();
            this.pnlCfgTiming.ResumeLayout(false);
            this.pnlCfgTiming.PerformLayout();
            this.ctxtPeriProgRightClick.ResumeLayout(false);
            this.pnlPeripheral.ResumeLayout(false);
            this.pnlPeripheral.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Local Call Methodes
        /// <summary>
        /// Sets the controls to defaults after the constructor has loaded the device record.
        /// </summary>
        private void UpdatePeriperalPropertiesWin()
        {

            if (bProgrmDuringDscvry)
            {
                // Setting the checkbox to the value it already has raises no CheckedChanged event.
                chkbxPrgmDuringDscvry.Checked = true;
            }
            else
            {
                chkbxPrgmDuringDscvry.Checked = false;                
            }

            // Defaults are an address width of 1 byte and a data width of 1 byte. Setting them
            // fires the width handlers, which format the fields.
            cmbxAddrWidth.SelectedIndex = 1;

            // Index 0 is a 1-byte data width. Its handler sets MaxLength 4 and keeps "0x00"
            // because the text already has that length.
            cmbxDataWidth.SelectedIndex = 0;
        }

        #endregion 

        #region HexNumericUpDown for Register Address
        /// <summary>
        /// Hex input for address field
        /// </summary>
        public class HexNumericUpDown : NumericUpDown
        {
            /// <summary>
            /// A NumericUpDown that shows and accepts hexadecimal with a "0x" prefix and a chosen
            /// digit count.
            /// </summary>
            public HexNumericUpDown()
            {
                // Starts at 2 digits with the full UInt32 range. The address-width handler narrows
                // both later.
                m_nHexLength = 2;
                this.Hexadecimal = true;
                Minimum = 0;
                Maximum = System.UInt32.MaxValue;
            }

            /// <summary>
            /// Hidden from designer serialization so the designer does not persist a limit, and the
            /// width handler sets it at run time.
            /// </summary>
            [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
            public new decimal Maximum
            {
                get { return base.Maximum; }
                set { base.Maximum = value; }
            }

            /// <summary>
            /// Shows the value as "0x" plus m_nHexLength upper-case digits, with the caret at the
            /// end. For example, 0x1A at length 4 shows "0x001A".
            /// </summary>
            protected override void UpdateEditText()
            {
                // Text typed by the user is parsed first, so the display is rebuilt from the new
                // value.
                if (UserEdit) HexParseEditText();

                // An empty text box is left empty instead of showing "0x" plus zeros.
                if (!string.IsNullOrEmpty(this.Text))
                {
                    // ChangingText tells the base class that the following Text change is internal
                    // and not a user edit.
                    ChangingText = true;

                    // For example, value 26 with length 4 gives "001A", and the field shows
                    // "0x001A".
                    string sHex = Convert.ToInt64(this.Value).ToString("X" + m_nHexLength);
                    this.Text = "0x" + sHex;
                    Select(m_nHexLength + 2, 0);
                    // Each redraw turns the field green, which replaces the blue set after a
                    // successful transfer.
                    this.ForeColor = System.Drawing.Color.Green;
                }
            }

            /// <summary>
            /// Parses any typed text into Value and then redraws it in the padded hex format.
            /// </summary>
            protected override void ValidateEditText()
            {
                HexParseEditText();
                UpdateEditText();
            }

            void HexParseEditText()
            {
                try
                {
                    // Input is parsed as hex, and "0x" is accepted by Convert. Bad input keeps the
                    // previous value, and a value outside Minimum..Maximum throws inside the try
                    // and is ignored.
                    if (!string.IsNullOrEmpty(this.Text)) Value = Convert.ToInt64(this.Text, 16);
                }
                catch
                {
                    // Ignore
                }
                finally
                {
                    // UserEdit is cleared whether parsing worked or not, so the next redraw does
                    // not parse the same text again.
                    UserEdit = false;
                }
            }

            /// <summary>
            /// An int never equals this Int64 default, so the designer always writes HexLength out.
            /// The InitializeComponent code that sets it to 2 comes from this.
            /// </summary>
            [DefaultValue(System.Int64.MaxValue)]
            public int HexLength
            {
                get { return m_nHexLength; }
                set { m_nHexLength = value; }
            }
            /// <summary>
            /// Read by UpdateEditText for the digit count. The address-width handler in the window
            /// sets it directly.
            /// </summary>
            public int m_nHexLength;
        }
        #endregion HexNumericUpDown for Register Address
    }
    #endregion

}
