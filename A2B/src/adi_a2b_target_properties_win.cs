using System;
using System.Collections;

namespace A2B
{
	/// <summary>
	/// Program initialization, and set up for the properties tab window.
	/// This is the configuration the A2B Master Node with changed in the
	/// parameter tab window.
	/// </summary>
	/// 
	public partial class adi_a2b_target_properties_win : System.Windows.Forms.Form
	{
		/// <summary>
		/// Event that is fired off when the system-wide settings
		/// are changed by the user. This event is consumed by any objects
		/// that need to know when the system-wide settings have changed.
		/// </summary>
		public event System.EventHandler eTargetProcSystemSettings_Event
		{
			// Custom accessors store subscribers in the private delegate hm, so raising the event
			// means invoking hm.
			add { hm += value; }
			remove { hm -= value; }
		}

		/// <summary>
		/// The width of the register data.
		/// </summary>
		public uint nRegDataWidth;

		/// <summary>
		/// The width of the register addresss.
		/// </summary>
		public uint nRegAddrWidth;

		/// <summary>
		/// The value of the register data.
		/// </summary>
		public uint nRegDataVal;

		/// <summary>
		/// The value of the register address.
		/// </summary>
		public uint nRegAddrVal;

		public uint nRegDataCount;

		/// <summary>
		/// The I2C address of the peripheral (not the the A2B bus).
		/// </summary>
		public uint nPeripheralI2CAddr;

		/// <summary>
		/// The processor ID on the A2B bus.
		/// </summary>
		public A2B.NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID nProcessorID = A2B.NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID;

		/// <summary>
		/// The Auto Discovery index
		/// </summary>
		internal static byte bDscvryIdx;

		/// <summary>
		/// The Network Clock Source index
		/// </summary>
		internal static byte bNwClkSrcIdx;

		/// <summary>
		/// The Target Communication index
		/// </summary>
		internal static byte bTargetCommIdx;

		/// <summary>
		/// Flag status for the generation of beeps when an error occurs
		/// </summary>
		internal static bool bBeepChkStatus;

		/// <summary>
		/// Flag that denotes whether to save the current state in EEPROM
		/// </summary>
		internal static bool bEEPROMChkStatus;

		/// <summary>
		/// A status that indicates whether the Optical Signaling is ON or OFF.
		/// If this is true then the optical signaling is on, if it is false
		/// then the optical signaling is off.
		/// </summary>
		internal static bool bOpticalChkStatus;

        internal static bool bLED9ChkStatus;

		/// <summary>
		/// Flag that denotes whether to perform and auto discovery on a power-down fault
		/// The status is true if the automatic discovery on Power Down Fault condition is
		/// set.
		/// </summary>
		internal static bool bAutoDiscoveryOnPDChkStatus;

		/// <summary>
		/// Flag that denotes whether to enable Line Diagnostic Fault information
		/// Any value stored in this flag indicates that line diagnostics has been enabled.
		/// </summary>
		internal static bool bEnableLineFaultChkStatus;

		/// <summary>
		/// Flag that denotes whether perform triggered post-discovery fault diagnostics
		/// Any value stored in this flag indicates that this feature has been enabled.
		/// </summary>
		internal static bool bEnablePostDiscFaultChkStatus;

		/// <summary>
		/// Flag that denotes wheter to perform an automatic re-discovery when a critical fault occurs
		/// </summary>
		internal static bool bAutoResetCriticalChkStatus;

		/// <summary>
		/// The toal number of automatic attempts to do when a falut has occured
		/// </summary>
		internal static int nNumRediscoveryAttempts;

		/// <summary>
		/// re-discovery interval
		/// </summary>
		internal static int RediscoveryInterval;

		internal static ushort nDiscoveryStartDelay;

		internal static byte bStackInterface;

		/// <summary>
		/// Backing delegate for eTargetProcSystemSettings_Event.
		/// </summary>
		private System.EventHandler hm;

		/// <summary>
		/// The window that displays the registers to the user.
		/// </summary>
		private Communications.RegisterReadWrite window_comms;

		/// <summary>
		/// The sequence window.
		/// </summary>
		public Communications.SequenceWnd sequence_window;

		/// <summary>
		/// String that describes the USB interface status
		/// </summary>
		private static String usbStatus;

		/// <summary>
		/// Interface to the target
		/// </summary>
		private a2b_target_interface usb;

		/// <summary>
		/// High-level control interface to the IC
		/// </summary>
		private AD2410 Ad2410IC;

		/// <summary>
		/// Information about the optimized I2C command, their widths, etc.
		/// </summary>
		private Communications.ROMGenerate.ROMInfo DirectI2CCommandInfo;

		/// <summary>
		/// A variable holding the status of the most recently completed setting
		/// </summary>
		private int SetTargetOpStatus;

		/// <summary>
		/// Local store of the Target Dialog Box settings.
		/// </summary>
		private A2B.NodeProperties.ADI_A2B_TARGET_PROPERTIES lclTargetProperties;

		/// <summary>
		/// Flag that indicates whether to display the banner.
		/// </summary>
		private bool Target_displayBanner = true;

		/// <summary>
		/// A string that describes the most recent set operation.
		/// </summary>
		private String SetTargetOpMode = "";

		/// <summary>
		/// The Sequence Window.
		/// </summary>
		private System.Windows.Forms.Form Sequenc_Win_frm;

        /// <summary>
        /// When opening/saving a configuration file, we put the path here.
        /// </summary>
        string sCurrentOpenXMLFileName = "";

		private System.ComponentModel.BackgroundWorker BackgroundMonitorTh;
		private uint nSecondCounter = 1;
		private bool bDisplayResultBanner = true;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.GroupBox gpNetworkClkSrc;
		private System.Windows.Forms.RadioButton rbMasterCodec;
		private System.Windows.Forms.RadioButton rbTargetProcessor;
		private System.Windows.Forms.GroupBox gpDscvryMode;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.GroupBox gpRegReadWrite;
		private System.Windows.Forms.Label lblI2CAddr;
		private System.Windows.Forms.TextBox txtBxI2CAddr;
		private System.Windows.Forms.Label lblDataWidth;
		private System.Windows.Forms.ComboBox cmbxDataWidth;
		private System.Windows.Forms.Label lblAddrWidth;
		private System.Windows.Forms.ComboBox cmbxAddrWidth;
		private System.Windows.Forms.Label lblData;
		private System.Windows.Forms.Label lblAddress;
		private HexNumericUpDown hexUpDownAddress;
		private System.Windows.Forms.Button btnWrite;
		private System.Windows.Forms.Button btnRead;
		private System.Windows.Forms.TextBox txtBxRegData;
		private System.Windows.Forms.GroupBox gpDebugSettings;
		private System.Windows.Forms.CheckBox chkBxLED9;
		private System.Windows.Forms.CheckBox chkBxOptical;
		private System.Windows.Forms.CheckBox chkBxBeep;
		private System.Windows.Forms.Label lblResults;
		private System.Windows.Forms.ContextMenuStrip ctxtTargetProgRightClick;
		private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem clearAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyAllToolStripMenuItem;
		private System.Windows.Forms.ToolTip toolTip_Target;
		private System.Windows.Forms.RichTextBox rchBxProgResults;
		private System.Windows.Forms.CheckBox chkBxSaveInEEPROM;
		private System.Windows.Forms.CheckBox chkBxAutoDiscoveryOnPDFault;
		private System.Windows.Forms.CheckBox chkBxEnableLineFaultDiag;
		private System.Windows.Forms.GroupBox gpBlockRegReadWrite;
		private System.Windows.Forms.Button btnBlockRegEdit;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Button btnBlockRegProgram;
		private System.Windows.Forms.Label lblPeriprogfile;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Button btnSaveI2Ccommands;
		private System.Windows.Forms.CheckBox chBoxAutoResetCritical;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblNumAttempts;
		private System.Windows.Forms.NumericUpDown nupNumAttemptsFault;
		private System.Windows.Forms.Label lblI2CRate;
		private System.Windows.Forms.ComboBox cmbxI2CRate;
		private System.Windows.Forms.GroupBox gpCommInterface;
		private System.Windows.Forms.RadioButton rbBulkUsb;
		private System.Windows.Forms.RadioButton rbUsbi;
		private System.Windows.Forms.NumericUpDown nUpReDiscInterval;
		private System.Windows.Forms.Label lblReDiscAttempt;
		private System.Windows.Forms.GroupBox gbStackInterface;
		private System.Windows.Forms.RadioButton rbUnified;
		private System.Windows.Forms.RadioButton rbLegacy;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckedListBox ChkListBxTrace;
		private System.Windows.Forms.CheckBox chkBxTrace;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btSeqView;
		private System.Windows.Forms.CheckBox ChkBxSeqChart;
		private System.Windows.Forms.CheckedListBox chkListBxDomain;
		private System.Windows.Forms.Button btTraceView;
		private System.Windows.Forms.CheckBox chkBxAutoApplyRegSettings;
		private System.Windows.Forms.Button btnTpRefresh;
		private System.Windows.Forms.CheckBox chkbxPrgmDuringDscvry;
		private System.Windows.Forms.Label lblPeriRegQmark;
		private System.Windows.Forms.CheckBox chkBxPostDiscLineDiag;
		private System.Windows.Forms.RichTextBox rchtextBxPeripheralRegFile;
		private System.Windows.Forms.NumericUpDown nupDiscoveryStartDelay;
		private System.Windows.Forms.Label lblDiscoveryDelay;
		private System.Windows.Forms.Label lblMode;
		private System.Windows.Forms.RadioButton rbAdvancedMode;
		private System.Windows.Forms.RadioButton rbModifiedMode;
		private System.Windows.Forms.RadioButton rbOptimizedMode;
		private System.Windows.Forms.RadioButton rbSimpleMode;
		private System.Windows.Forms.Label lblFieldMonResults;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.Button btnFieldMonitorRun;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button btnSaveFieldMonitor;
		private System.Windows.Forms.RichTextBox rchTxMonitorResults;
		private System.Windows.Forms.DataGridView dgvFieldMonitor;
		private System.Windows.Forms.Button btnFieldMonitorMoveUp;
		private System.Windows.Forms.Button btnFieldMonitorMoveDown;
		private System.Windows.Forms.Button btnFieldMonitorRemove;
		private System.Windows.Forms.Button btnFieldMonitorEdit;
		private System.Windows.Forms.Button btnFieldMonitorAdd;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Column5;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
		private System.Windows.Forms.Button btnFieldsMonImport;
		private System.Windows.Forms.Button btnFieldsMonExport;
		private System.Windows.Forms.RadioButton rdbtnSPI;
		private System.Windows.Forms.RadioButton rdbtnI2C;
		private System.Windows.Forms.CheckBox cbOvrSelfDisc;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cmbxSPICmdWidth;
		private System.Windows.Forms.Label label4;
		private HexNumericUpDown hexUpDownSPICmd;
		private System.Windows.Forms.CheckBox chkBxEnXtalkFix;
		private System.Windows.Forms.NumericUpDown nUpDwnRediscWaitTime;
		private System.Windows.Forms.Label lblRediscWaitTime;
		private System.Windows.Forms.Panel panelCommonRegOp;

        public int SPICmdWidth
        {
            get
            {
                // SelectedIndex is -1 when nothing is selected. That case is reported as 0, so
                // callers never see a negative width.
                if (cmbxSPICmdWidth.SelectedIndex < 0)
                    return 0;
                else
                    return cmbxSPICmdWidth.SelectedIndex;
            }
            set
            {
                cmbxSPICmdWidth.SelectedIndex = value;
            }
        }
        public uint SPICmdVal
        {
            // Convert.ToUInt32 rounds the decimal value of the control. It throws
            // OverflowException if the value lies outside the uint range.
            get { return Convert.ToUInt32(hexUpDownSPICmd.Value); }
            set { hexUpDownSPICmd.Value = value; }
        }

		/// <summary>
		/// Default constructor.
		/// </summary>
		public adi_a2b_target_properties_win()
		{
			// With the processor ID left INVALID, btnRead_Click refuses every read made from a
			// dialog built by this constructor.
			nProcessorID = A2B.NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID;
			SetTargetOpMode = "";

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Position the window.
			//
			CenterToScreen();

			// Add the interface for USB communications to the target.
			//
			usb = new a2b_target_interface(Ad2410IC);
			// usbStatus is static, so this connection result is shared by every instance of the
			// dialog.
			usbStatus = usb.Connection();

			// Build up the initial state.
			DirectI2CCommandInfo = new Communications.ROMGenerate.ROMInfo();
			// Starts an empty command list with no mode type. Reads append to it, and the list is
			// later written out as XML.
			DirectI2CCommandInfo.ModeType = Analog.BaseLib.IC.INFO_TYPE.NONE;

			// Update the AD2410 dll with the current state of the dialog box
			UpdateTargetPropertiesWin();
		}

		/// <summary>
		/// Adds the local copy of the Target Properties and passes the AD2410 IC to the
		/// Target Properties Dialog box.
		/// </summary>
		/// <param name="oTargetProperties">A local copy of the current Target Properties</param>
		/// <param name="ad2410">Access to the IC.</param>
		/// <returns>No return</returns>
		public adi_a2b_target_properties_win(ref A2B.NodeProperties.ADI_A2B_TARGET_PROPERTIES oTargetProperties, AD2410 ad2410)
		{
			lclTargetProperties = oTargetProperties;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Position the window in the middle of the screen
			//
			CenterToScreen();

			Ad2410IC = ad2410;

			// This interface is later assigned to Ad2410IC.currentInterface before each non-SHARC
			// read, and it is passed with every saved command.
			directPrmInterface = lclTargetProperties.directPrmInterface;

			nProcessorID = oTargetProperties.nProcessorID;

			//
			// Check for a specific processor ID
			//
			if (nProcessorID != A2B.NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
			{
				// Only BF527 and SHARC get a fresh target interface and the debug checkboxes.
				// Every other valid ID relies on the PC connection status reported by Ad2410IC.
				if ((nProcessorID == A2B.NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527) ||
					(nProcessorID == A2B.NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC))
				{
					// If the processor is a Blackfin or SHARC
					//
					usb = new a2b_target_interface(Ad2410IC);
					usbStatus = usb.Connection();

					// Build up the initial state.
					DirectI2CCommandInfo = new Communications.ROMGenerate.ROMInfo();
					DirectI2CCommandInfo.ModeType = Analog.BaseLib.IC.INFO_TYPE.NONE;

					// Note the modified state.
					//
					chkBxAutoDiscoveryOnPDFault.Enabled = false;
					chkBxBeep.Enabled = true;
					chkBxLED9.Enabled = true;
					chkBxOptical.Enabled = true;
					chkBxSaveInEEPROM.Enabled = true;
					lblI2CRate.Enabled = true;
					cmbxI2CRate.Enabled = true;
				}
				else
				{
					// This call requires ad2410 to be non-null for any valid ID other than BF527
					// or SHARC.
					if (Ad2410IC.GetPCComStatus() == true)
					{
						// The literal "UP" is the only value that the read handler treats as
						// connected. Any other string counts as disconnected.
						usbStatus = "UP";

						// Build up the initial state.
						DirectI2CCommandInfo = new Communications.ROMGenerate.ROMInfo();
						DirectI2CCommandInfo.ModeType = Analog.BaseLib.IC.INFO_TYPE.NONE;
					}
					else
					{
						usbStatus = "";
					}

					// Note the modified state.
					//
					chkBxAutoDiscoveryOnPDFault.Enabled = false;
					chkBxBeep.Enabled = false;
					chkBxLED9.Enabled = false;
					chkBxOptical.Enabled = false;
					chkBxSaveInEEPROM.Enabled = false;
					lblI2CRate.ForeColor = System.Drawing.Color.DimGray;
					cmbxI2CRate.Enabled = false;
				}
			}

            //
            // Check for a specific processor ID; "USB specific, it's PC connection
            //
            if (nProcessorID == A2B.NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED)
            {
                    // PC_UNIFIED also passes through the else branch above, so the enable states
                    // are set twice. This block additionally creates a target interface.
                    usb = new a2b_target_interface(Ad2410IC);
                    usbStatus = usb.Connection();

                    // Build up the initial state.
                    DirectI2CCommandInfo = new Communications.ROMGenerate.ROMInfo();
                    DirectI2CCommandInfo.ModeType = Analog.BaseLib.IC.INFO_TYPE.NONE;

                // If the processor is a PC_UNIFIED
                if (Ad2410IC.GetPCComStatus() == true)
                {
                    usbStatus = "UP";

                    // Build up the initial state.
                    DirectI2CCommandInfo = new Communications.ROMGenerate.ROMInfo();
                    DirectI2CCommandInfo.ModeType = Analog.BaseLib.IC.INFO_TYPE.NONE;
                }
                else
                {
                    usbStatus = "";
                }

                // Note the modified state.
                //
                chkBxAutoDiscoveryOnPDFault.Enabled = false;
                chkBxBeep.Enabled = false;
                chkBxLED9.Enabled = false;
                chkBxOptical.Enabled = false;
                chkBxSaveInEEPROM.Enabled = false;
                cmbxI2CRate.Enabled = false;
            }


            //
            // Load up all the saved settings, put them in locals that can be accessed
            // by other parts of the code.  Don't use a property since we may want to
            // change the settings, but not actually apply them to the target.
            //
            bDscvryIdx = (byte)oTargetProperties.eDsvryMode;
			// These static indices keep the saved settings separate from the target, so they can
			// be edited without being applied.
			bNwClkSrcIdx = (byte)oTargetProperties.eNtwkClkSrc;
			bStackInterface = (byte)oTargetProperties.eStackInterface;
            bTargetCommIdx = (byte)oTargetProperties.eCommInterface;

			bBeepChkStatus   = oTargetProperties.oSysDbSettings.bBeepOnError;
			bOpticalChkStatus = oTargetProperties.oSysDbSettings.bToggleOpticalSig;
            bLED9ChkStatus = oTargetProperties.oSysDbSettings.bLED9;
			bEEPROMChkStatus  = oTargetProperties.oSysDbSettings.bSaveInEEPROM;

			//
			// Set the line diag. parameters
			//
			bEnableLineFaultChkStatus = oTargetProperties.oLineFaultDbSettings.bEnableLineFaultDiag;
			bEnablePostDiscFaultChkStatus = oTargetProperties.oLineFaultDbSettings.bEnablePostDiscFaultDiag;
			// This runs once both line-diagnostic flags are loaded.
			EnableDisableLineDiag(bEnableLineFaultChkStatus);
			bAutoDiscoveryOnPDChkStatus = oTargetProperties.oLineFaultDbSettings.bAutoDiscoveryOnPDFault;

			//
			// Set the auto discovery if fault parameters
			//
			bAutoResetCriticalChkStatus = oTargetProperties.oLineFaultDbSettings.bAutoDiscforInDiscFault;
			nNumRediscoveryAttempts = oTargetProperties.oLineFaultDbSettings.nNumAttemptsCritical;
			RediscoveryInterval = oTargetProperties.oLineFaultDbSettings.RediscoveryInterval;

			//
			// Set the automatic substitution parameters.
			//
			chkBxAutoApplyRegSettings.Checked = oTargetProperties.oLineFaultDbSettings.bAutoApplySettings;

			// This checkbox can be overridden just below: without a programming file, programming
			// during discovery is forced off.
			chkbxPrgmDuringDscvry.Checked = lclTargetProperties.bProgDuringDiscovery;

			// A null sProgrammingFile also takes the first branch, because only the empty string
			// is compared here.
			if (lclTargetProperties.sProgrammingFile != "")
			{
				utility.PeriConfigUtility.AssignMultiColorText(rchtextBxPeripheralRegFile, lclTargetProperties.sProgrammingFile);
			}
			else
			{
				rchtextBxPeripheralRegFile.Text = "";
				chkbxPrgmDuringDscvry.Checked = false;
			}

			nDiscoveryStartDelay = oTargetProperties.nDiscoveryStartDelay;

			// Update the IC with current state of the target class.
			//
			UpdateTargetPropertiesWin(ref oTargetProperties);

			///Added for viewSequence change.
			this.tabControl1.Click += new EventHandler(tabControl1_Click);
			// These grid and tab handlers are attached only in this constructor, never in the
			// default one.
			this.dgvFieldMonitor.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvFieldMonitor_CellDirtyStateChanged);
			this.dgvFieldMonitor.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFieldMonitor_CellValueChanged);
			this.dgvFieldMonitor.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFieldMonitor_CellClick);
			this.dgvFieldMonitor.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFieldMonitor_CellEnter);
		}

		/// <summary>
		/// When the Addr Bits pulldown changes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbxAddrWidth_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//
			// Figure out which item is selected and respond appropriately
			if (((System.Windows.Forms.ComboBox) sender).SelectedIndex == (int)Analog.GUI.Address_Width.WIDTH_0BITS)
			{
				// Each index maps straight to the enum value of the same position. Any other index
				// falls back to 0 bits.
				nRegAddrWidth = (uint)Analog.GUI.Address_Width.WIDTH_0BITS;
			}
			else if (((System.Windows.Forms.ComboBox) sender).SelectedIndex == (int) Analog.GUI.Address_Width.WIDTH_8BITS)
			{
				nRegAddrWidth = (uint)Analog.GUI.Address_Width.WIDTH_8BITS;
			}
			else if (((System.Windows.Forms.ComboBox) sender).SelectedIndex == (int)Analog.GUI.Address_Width.WIDTH_16BITS)
			{
				nRegAddrWidth = (uint)Analog.GUI.Address_Width.WIDTH_16BITS;
			}
			else if (((System.Windows.Forms.ComboBox) sender).SelectedIndex == (int)Analog.GUI.Address_Width.WIDTH_24BITS)
			{
				nRegAddrWidth = (uint)Analog.GUI.Address_Width.WIDTH_24BITS;
			}
			else if (((System.Windows.Forms.ComboBox) sender).SelectedIndex == (int)Analog.GUI.Address_Width.WIDTH_32BITS)
			{
				nRegAddrWidth = (uint)Analog.GUI.Address_Width.WIDTH_32BITS;
			}
			else
			{
				// should never get here!!!
				nRegAddrWidth = (uint)Analog.GUI.Address_Width.WIDTH_0BITS;
			}
			// Resizes the address control so it matches the chosen address width.
			SetHexUpDownWidth(this.hexUpDownAddress, nRegAddrWidth);
		}

		/// <summary>
		/// When the data bits pulldown changes.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbxDataWidth_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//
			// Figure out which item is selected and respond appropriately
			if (((System.Windows.Forms.ComboBox) sender).SelectedIndex == 0)
			{
				// MaxLength is 2 + 2 × bytes, allowing the "0x" prefix plus two hex digits per
				// byte. For example, 1 byte gives 4 and 4 bytes give 10.
				nRegDataWidth = 1;
				txtBxRegData.MaxLength = 4;
				// The text is reset to a zero of full width whenever its length does not match the
				// new mask, so stale longer values are not kept.
				if (txtBxRegData.Text.Length != 4)
				{
					txtBxRegData.Text = "0x0";
				}
			}
			else if (((System.Windows.Forms.ComboBox) sender).SelectedIndex == 1)
			{
				nRegDataWidth = 2;
				txtBxRegData.MaxLength = 6;
				if (txtBxRegData.Text.Length != 6)
				{
					txtBxRegData.Text = "0x0000";
				}
			}
			else if (((System.Windows.Forms.ComboBox) sender).SelectedIndex == 2)
			{
				nRegDataWidth = 4;
				txtBxRegData.MaxLength = 10;
				if (txtBxRegData.Text.Length != 10)
				{
					txtBxRegData.Text = "0x00000000";
				}
			}
			else
			{
				// should never get here!!!
				nRegDataWidth = 0;
			}
		}

		/// <summary>
		/// Converts a hex string with a two-character prefix into a number.
		/// </summary>
		/// <param name="s">The string of hex values</param>
		/// <returns>Returns the decimal value represented by the hex string</returns>
		private uint ConverttoHex(String s)
		{
			// The string must be at least two characters long. The first two are dropped as the
			// prefix, for example "0x1F" gives 31. A bare "0x" leaves an empty string, which
			// raises FormatException.
			uint nVal = uint.Parse((s).Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
			return nVal;
		}

		/// <summary>
		/// Times when the text in the register data definition
		/// is changed.
		/// </summary>
		/// <param name="sender">Reference to the textbox</param>
		/// <param name="e">EventArgs</param>
		private void txtBxRegData_TextChanged(object sender, System.EventArgs e)
		{
			// Length 2 (the bare "0x") is skipped, so an empty hex part is never parsed. When the
			// length is 1, the second test is always true.
			if (((System.Windows.Forms.TextBox)sender).Text.Length > 2 || (((System.Windows.Forms.TextBox)sender).Text.Length == 1 && ((System.Windows.Forms.TextBox)sender).Text != ""))
			{
				// A single typed digit gets the "0x" prefix and the caret is placed after it.
				// Setting Text fires this handler again, now with length 3.
				if (((System.Windows.Forms.TextBox)sender).Text.Length == 1)
				{
					((System.Windows.Forms.TextBox)sender).Text = "0x" + ((System.Windows.Forms.TextBox)sender).Text;
					((System.Windows.Forms.TextBox)sender).Select(3, 0);
				}
				try
				{
					((System.Windows.Forms.TextBox)sender).ForeColor = System.Drawing.Color.Green;
					nRegDataVal = ConverttoHex(((System.Windows.Forms.TextBox)sender).Text);
				}
				catch (FormatException)
				{
				// After an invalid entry the box is reset to "0x", which the length test above
				// then skips.
				System.Windows.Forms.DialogResult result = Analog.Logging.SigmaMessageBox.Show("The value entered is not a valid hexadecimal number.", "FormatException Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					((System.Windows.Forms.TextBox)sender).Text = "0x";
					((System.Windows.Forms.TextBox)sender).Focus();
				}
			}

		}

		/// <summary>
		/// When the read button is clicked, depending on which
		/// processor is currently selected, via a communications
		/// interface read the value at the address specified
		/// in the main address field.
		/// </summary>
		/// <param name="sender">Reference to the Read button</param>
		/// <param name="e">Event arguments.</param>
		private void btnRead_Click(object sender, System.EventArgs e)
		{
			// With no valid processor, nothing is sent and no command is recorded.
			if (nProcessorID == A2B.NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID) 
			{
				Analog.Logging.SigmaMessageBox.Show("Cannot read until a valid processor has been selected.", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				return;
			}

			if ((nProcessorID == A2B.NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527) ||
				(nProcessorID == A2B.NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC))
			{
				// The connection is re-queried on every read, so a dropped link is noticed before
				// the request is built.
				usbStatus = usb.Connection();
				if (usbStatus == Strings_en_US.Connection)
				{
					SetTargetOpMode = "Read: 0x";

					// Both buttons are disabled while the blocking transfer runs, which prevents a
					// second request overlapping this one.
					this.btnWrite.Enabled = false;
					this.btnRead.Enabled = false;

					uint nOutDataWidth = nRegDataWidth;
					uint nReadCount = 1;
					string sRBuf = "";

					// Build a read request datagram
					uint j = 0;
					bool status = false;

					// Only the first 9 words are used by the request. The rest of the buffer is
					// sent zeroed.
					uint[] SharcBuffer = new uint[1500];
					SharcBuffer[j++] = 12299;
					// Placeholder. Word 1 is overwritten with the final word count once the
					// request is built.
					SharcBuffer[j++] = 4;

					// The processor to read from
					SharcBuffer[j++] = (uint) nProcessorID;

					// The I2C address of the peripheral
					SharcBuffer[j++] = nPeripheralI2CAddr;

					//
					// The register width and address
					//
					SharcBuffer[j++] = nRegAddrWidth;
					SharcBuffer[j++] = nRegAddrVal;

					//
					// The data width, count and value
					//
					SharcBuffer[j++] = nRegDataWidth;
					// The read count is fixed at one register per request.
					SharcBuffer[j++] = 1;
					SharcBuffer[j++] = nRegDataVal;

					// Fill in the datagram length and write to target.
					SharcBuffer[1] = j;

					// If the write fails, status stays false and the read is marked INVALID below.
					bool bWriteStat = usb.Write(SharcBuffer);

					byte[] cbSharcBuffer = new byte[6000];

					// Check that bytes are waiting to be read.
					if (bWriteStat == true)
					{
						cbSharcBuffer = usb.Read(ref status);
					}

					uint [] nRbuf;
					if (status == true) // Read all the way through, but is it valid data?
					{
						//
						// Allocate a new array for the 32-bit datapile.
						//
						nRbuf = new uint[(cbSharcBuffer.Length / 4)];

						// Copy the data into the new array.
						System.Buffer.BlockCopy(cbSharcBuffer, 0, nRbuf, 0, cbSharcBuffer.Length);

						// Word 1 of the reply holds its length in words, and the last word
						// (nLength - 1) carries the success flag.
						uint nLength = nRbuf[1];
						A2B.NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID nProcID =
							(A2B.NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID) nRbuf[2];

						// Decode the datagram.
						uint nOpcode = nRbuf[0];

						// The width and count echoed in the reply replace the requested values
						// when the result is displayed.
						nOutDataWidth = nRbuf[6];
						nReadCount = nRbuf[7];

						// The reply is accepted only if its opcode matches and it echoes the
						// requested processor ID. Otherwise SetTargetOpStatus keeps its earlier
						// value.
						if ((nOpcode == 16395) &&
							(nProcID == nProcessorID))
						{
							// The value 1 in the last reply word marks a successful read. Any
							// other value leaves sRBuf empty and marks the status INVALID.
							if (nRbuf[nLength - 1] == 1)
							{
								sRBuf = string.Format("0x{0:x}", nRbuf[8]);

								txtBxRegData.Text = sRBuf;
								SetTargetOpStatus = (int)Analog.BaseLib.IC.DEVICE.STATUS.VALID;
								txtBxRegData.ForeColor = System.Drawing.Color.Blue;
								hexUpDownAddress.ForeColor = System.Drawing.Color.Blue;
							}
							else
							{
								sRBuf = "";
								SetTargetOpStatus = (int)Analog.BaseLib.IC.DEVICE.STATUS.INVALID;
							}
						}
					}
					else
					{
						SetTargetOpStatus = (int)Analog.BaseLib.IC.DEVICE.STATUS.INVALID;
					}

					//
					// Enter in the command for saving
					//
					Analog.BaseLib.IC.Package oPackage = new Analog.BaseLib.IC.Package(this, Ad2410IC, null);
					// On this path the peripheral address goes into the package unshifted. Compare
					// the shifted form used for the PC path below.
					oPackage.deviceAddress = (int)nPeripheralI2CAddr;

					// Register Address width.
					oPackage.RegisterByteLength = (int)nRegAddrWidth;

					// Register Address.
					oPackage.address = nRegAddrVal;

					// Build up a data structure for the data bytes.
					oPackage.values = new byte[nRegDataWidth];

					// SPI
					oPackage.spiCmdWidth = SPICmdWidth;
					oPackage.spiCmd = SPICmdVal;

					// Save command in I2C list
					DirectI2CCommandInfo.AddCommand(SetTargetOpMode, oPackage, (int)nRegDataWidth, "",directPrmInterface);

					//
					// Send the result to the program results window
					//
					Display_Peripheral_Result(oPackage, nOutDataWidth, nReadCount, sRBuf,directPrmInterface);

					// Clearing this flag means that later results are shown without the banner.
					Target_displayBanner = false;

					// The buttons are re-enabled and focus returns to Read, so repeated reads need
					// only the keyboard.
					this.btnWrite.Enabled = true;
					this.btnRead.Enabled = true;
					this.btnRead.Focus();
				}
				else
				{
					Analog.Logging.SigmaMessageBox.Show("Need to Connect to Hardware", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
			else
			{
				// Update the status on the USB from ADModelDLL
				if (Ad2410IC.GetPCComStatus() == true)
				{
					usbStatus = "UP";
				}
				else
				{
					usbStatus = "";
				}

				// Now go ahead and read the register.
				//
				if (usbStatus == "UP")
				{
					// Convert the passed parameters to a package and do the optimized read operation.
					Analog.BaseLib.IC.Package oPackage = new Analog.BaseLib.IC.Package(this, Ad2410IC, null);
					// The 7-bit address is shifted into the upper bits of the byte. For example,
					// 0x50 becomes 0xA0.
					oPackage.deviceAddress = (int)nPeripheralI2CAddr << 1;
					oPackage.RegisterByteLength = (int)nRegAddrWidth;
					oPackage.address = nRegAddrVal;
					oPackage.spiCmdWidth = SPICmdWidth;
					oPackage.spiCmd = SPICmdVal;
					oPackage.values = new byte[nRegDataWidth];
					oPackage.parameterName = "PeripheralRegRead";

					// The interface must be set before Read, because the IC uses it to route the
					// transfer.
					Ad2410IC.currentInterface = directPrmInterface;

					// Read the register
					Analog.BaseLib.IC.PackageReturn oPacketReturn = Ad2410IC.Read(oPackage);

					// Set the value of the data and build a package to call the direct I2C Interface
					String sRBuf = "";
					uint rd_val = 0;
					// Success depends only on a non-null return with ReturnData present. The value
					// itself is assembled from oPackage.values.
					if (oPacketReturn != null && oPacketReturn.ReturnData != null)
                    {
                        for (byte value = 0; value < nRegDataWidth; value++)
                        {
                            // values[0] is the most significant byte. For a width of 2, {0x12,
                            // 0x34} gives 0x1234.
                            rd_val |= ((uint)oPackage.values[nRegDataWidth - 1 - value] << (8 * value));
                        }

						sRBuf = string.Format("0x{0:x}", rd_val);
						txtBxRegData.Text = sRBuf;
						SetTargetOpStatus = (int)Analog.BaseLib.IC.DEVICE.STATUS.VALID;
					}
					else
					{
						SetTargetOpStatus = (int)Analog.BaseLib.IC.DEVICE.STATUS.INVALID;
					}

					SetTargetOpMode = "Read: 0x";

					//
					// Send the result to the program results window
					//
					Display_Peripheral_Result(oPackage, nRegDataWidth, 1, sRBuf,directPrmInterface);
					// As on the SHARC path, the command is logged even when the read failed.
					DirectI2CCommandInfo.AddCommand(SetTargetOpMode, oPackage, (int)nRegDataWidth, "",directPrmInterface);

					Target_displayBanner = false;
				}
				else
				{
					// The message names the current communication interface, so the user can see
					// which link is down.
					Analog.Logging.SigmaMessageBox.Show(Ad2410IC.nCommInterface + " - Need to Connect to Hardware", "Notification", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Save the command list as an XML File.
		/// </summary>
		private void saveI2ClistAsXMLfile()
		{
			String sCurrentFileName = "";

			try
			{
				System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
				saveFileDialog.AddExtension = true;
				saveFileDialog.Filter = "XML (*.xdc)|*.xdc";
				// If the dialog is cancelled, nothing is written and the command list is kept.
				if (saveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
				{
					return;
				}
				sCurrentFileName = saveFileDialog.FileName;

				// This check keeps an empty path from reaching the XML writer.
				if (sCurrentFileName != null && sCurrentFileName.Length > 0)
				{
					// Create the X-tree ROM generator object.
					//
					ArrayList SharcI2CCommandInfo = new ArrayList();
					// The single command list is wrapped in a one-element list, the form this
					// generator is constructed from.
					SharcI2CCommandInfo.Add(DirectI2CCommandInfo);

					Communications.ROMGenerate sharcROMGenerate =
						new Communications.ROMGenerate(SharcI2CCommandInfo);

					// Write the XML File(s)
					sharcROMGenerate.WriteXmlFile(sCurrentFileName);
				}
			}
			catch(Exception e)
			{
				// Any failure, from the dialog or from writing, is shown to the user. The file may
				// then be missing or only partly written.
				Analog.Logging.SigmaMessageBox.Show("Exception !!!" + e.Message);
				return;
			}
		}
	}
}
