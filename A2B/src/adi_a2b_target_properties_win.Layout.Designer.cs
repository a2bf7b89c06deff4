using System;
using System.Drawing;
using System.Windows.Forms;

namespace A2B
{
    partial class adi_a2b_target_properties_win
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(adi_a2b_target_properties_win));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gpNetworkClkSrc = new System.Windows.Forms.GroupBox();
            this.rbMasterCodec = new System.Windows.Forms.RadioButton();
            this.rbTargetProcessor = new System.Windows.Forms.RadioButton();
            this.gpDebugSettings = new System.Windows.Forms.GroupBox();
            this.cmbxI2CRate = new System.Windows.Forms.ComboBox();
            this.lblI2CRate = new System.Windows.Forms.Label();
            this.chkBxSaveInEEPROM = new System.Windows.Forms.CheckBox();
            this.chkBxLED9 = new System.Windows.Forms.CheckBox();
            this.chkBxOptical = new System.Windows.Forms.CheckBox();
            this.chkBxBeep = new System.Windows.Forms.CheckBox();
            this.gbStackInterface = new System.Windows.Forms.GroupBox();
            this.rbUnified = new System.Windows.Forms.RadioButton();
            this.rbLegacy = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkBxAutoApplyRegSettings = new System.Windows.Forms.CheckBox();
            this.nUpReDiscInterval = new System.Windows.Forms.NumericUpDown();
            this.lblNumAttempts = new System.Windows.Forms.Label();
            this.nupNumAttemptsFault = new System.Windows.Forms.NumericUpDown();
            this.lblReDiscAttempt = new System.Windows.Forms.Label();
            this.chkBxAutoDiscoveryOnPDFault = new System.Windows.Forms.CheckBox();
            this.chkBxPostDiscLineDiag = new System.Windows.Forms.CheckBox();
            this.chkBxEnableLineFaultDiag = new System.Windows.Forms.CheckBox();
            this.chBoxAutoResetCritical = new System.Windows.Forms.CheckBox();
            this.gpCommInterface = new System.Windows.Forms.GroupBox();
            this.rbBulkUsb = new System.Windows.Forms.RadioButton();
            this.rbUsbi = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btTraceView = new System.Windows.Forms.Button();
            this.btSeqView = new System.Windows.Forms.Button();
            this.ChkBxSeqChart = new System.Windows.Forms.CheckBox();
            this.chkBxTrace = new System.Windows.Forms.CheckBox();
            this.chkListBxDomain = new System.Windows.Forms.CheckedListBox();
            this.ChkListBxTrace = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gpDscvryMode = new System.Windows.Forms.GroupBox();
            this.chkBxEnXtalkFix = new System.Windows.Forms.CheckBox();
            this.cbOvrSelfDisc = new System.Windows.Forms.CheckBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.rbAdvancedMode = new System.Windows.Forms.RadioButton();
            this.rbModifiedMode = new System.Windows.Forms.RadioButton();
            this.nUpDwnRediscWaitTime = new System.Windows.Forms.NumericUpDown();
            this.nupDiscoveryStartDelay = new System.Windows.Forms.NumericUpDown();
            this.rbOptimizedMode = new System.Windows.Forms.RadioButton();
            this.rbSimpleMode = new System.Windows.Forms.RadioButton();
            this.lblRediscWaitTime = new System.Windows.Forms.Label();
            this.lblDiscoveryDelay = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnSaveI2Ccommands = new System.Windows.Forms.Button();
            this.gpBlockRegReadWrite = new System.Windows.Forms.GroupBox();
            this.rchtextBxPeripheralRegFile = new System.Windows.Forms.RichTextBox();
            this.ctxtTargetProgRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chkbxPrgmDuringDscvry = new System.Windows.Forms.CheckBox();
            this.lblPeriRegQmark = new System.Windows.Forms.Label();
            this.btnBlockRegEdit = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnBlockRegProgram = new System.Windows.Forms.Button();
            this.lblPeriprogfile = new System.Windows.Forms.Label();
            this.lblResults = new System.Windows.Forms.Label();
            this.gpRegReadWrite = new System.Windows.Forms.GroupBox();
            this.panelCommonRegOp = new System.Windows.Forms.Panel();
            this.hexUpDownAddress = new adi_a2b_target_properties_win.HexNumericUpDown();
            this.txtBxRegData = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblData = new System.Windows.Forms.Label();
            this.cmbxAddrWidth = new System.Windows.Forms.ComboBox();
            this.lblAddrWidth = new System.Windows.Forms.Label();
            this.cmbxDataWidth = new System.Windows.Forms.ComboBox();
            this.lblDataWidth = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbxSPICmdWidth = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.hexUpDownSPICmd = new adi_a2b_target_properties_win.HexNumericUpDown();
            this.rdbtnSPI = new System.Windows.Forms.RadioButton();
            this.lblI2CAddr = new System.Windows.Forms.Label();
            this.rdbtnI2C = new System.Windows.Forms.RadioButton();
            this.txtBxI2CAddr = new System.Windows.Forms.TextBox();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.rchBxProgResults = new System.Windows.Forms.RichTextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.btnFieldMonitorRun = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnFieldsMonImport = new System.Windows.Forms.Button();
            this.btnFieldsMonExport = new System.Windows.Forms.Button();
            this.btnFieldMonitorMoveUp = new System.Windows.Forms.Button();
            this.btnFieldMonitorMoveDown = new System.Windows.Forms.Button();
            this.btnFieldMonitorRemove = new System.Windows.Forms.Button();
            this.btnFieldMonitorEdit = new System.Windows.Forms.Button();
            this.btnFieldMonitorAdd = new System.Windows.Forms.Button();
            this.dgvFieldMonitor = new System.Windows.Forms.DataGridView();
            this.Column5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSaveFieldMonitor = new System.Windows.Forms.Button();
            this.lblFieldMonResults = new System.Windows.Forms.Label();
            this.rchTxMonitorResults = new System.Windows.Forms.RichTextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip_Target = new System.Windows.Forms.ToolTip(this.components);
            this.btnTpRefresh = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gpNetworkClkSrc.SuspendLayout();
            this.gpDebugSettings.SuspendLayout();
            this.gbStackInterface.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUpReDiscInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupNumAttemptsFault)).BeginInit();
            this.gpCommInterface.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gpDscvryMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUpDwnRediscWaitTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupDiscoveryStartDelay)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.gpBlockRegReadWrite.SuspendLayout();
            this.ctxtTargetProgRightClick.SuspendLayout();
            this.gpRegReadWrite.SuspendLayout();
            this.panelCommonRegOp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hexUpDownAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hexUpDownSPICmd)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFieldMonitor)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(9, 12);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.ShowToolTips = true;
            this.tabControl1.Size = new System.Drawing.Size(530, 568);
            this.tabControl1.TabIndex = 31;
            this.tabControl1.TabStop = false;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.MintCream;
            this.tabPage1.Controls.Add(this.gpNetworkClkSrc);
            this.tabPage1.Controls.Add(this.gpDebugSettings);
            this.tabPage1.Controls.Add(this.gbStackInterface);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.gpCommInterface);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.gpDscvryMode);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(522, 542);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Network";
            this.tabPage1.ToolTipText = "Target Network Configuration";
            // 
            // gpNetworkClkSrc
            // 
            this.gpNetworkClkSrc.Controls.Add(this.rbMasterCodec);
            this.gpNetworkClkSrc.Controls.Add(this.rbTargetProcessor);
            this.gpNetworkClkSrc.Enabled = false;
            this.gpNetworkClkSrc.Location = new System.Drawing.Point(14, 542);
            this.gpNetworkClkSrc.Name = "gpNetworkClkSrc";
            this.gpNetworkClkSrc.Size = new System.Drawing.Size(474, 51);
            this.gpNetworkClkSrc.TabIndex = 5;
            this.gpNetworkClkSrc.TabStop = false;
            this.gpNetworkClkSrc.Text = "Audio Clock";
            // 
            // rbMasterCodec
            // 
            this.rbMasterCodec.AutoSize = true;
            this.rbMasterCodec.Location = new System.Drawing.Point(274, 23);
            this.rbMasterCodec.Name = "rbMasterCodec";
            this.rbMasterCodec.Size = new System.Drawing.Size(91, 17);
            this.rbMasterCodec.TabIndex = 6;
            this.rbMasterCodec.TabStop = true;
            this.rbMasterCodec.Text = "Master Codec";
            this.rbMasterCodec.UseVisualStyleBackColor = true;
            this.rbMasterCodec.CheckedChanged += new System.EventHandler(this.rbMasterCodec_CheckedChanged);
            // 
            // rbTargetProcessor
            // 
            this.rbTargetProcessor.AutoSize = true;
            this.rbTargetProcessor.Location = new System.Drawing.Point(38, 23);
            this.rbTargetProcessor.Name = "rbTargetProcessor";
            this.rbTargetProcessor.Size = new System.Drawing.Size(106, 17);
            this.rbTargetProcessor.TabIndex = 5;
            this.rbTargetProcessor.TabStop = true;
            this.rbTargetProcessor.Text = "Target Processor";
            this.rbTargetProcessor.UseVisualStyleBackColor = true;
            this.rbTargetProcessor.CheckedChanged += new System.EventHandler(this.rbTargetProcessor_CheckedChanged);
            // 
            // gpDebugSettings
            // 
            this.gpDebugSettings.Controls.Add(this.cmbxI2CRate);
            this.gpDebugSettings.Controls.Add(this.lblI2CRate);
            this.gpDebugSettings.Controls.Add(this.chkBxSaveInEEPROM);
            this.gpDebugSettings.Controls.Add(this.chkBxLED9);
            this.gpDebugSettings.Controls.Add(this.chkBxOptical);
            this.gpDebugSettings.Controls.Add(this.chkBxBeep);
            this.gpDebugSettings.Location = new System.Drawing.Point(14, 434);
            this.gpDebugSettings.Name = "gpDebugSettings";
            this.gpDebugSettings.Size = new System.Drawing.Size(490, 97);
            this.gpDebugSettings.TabIndex = 7;
            this.gpDebugSettings.TabStop = false;
            this.gpDebugSettings.Text = "Power-On Self Test (POST)";
            this.gpDebugSettings.Visible = false;
            // 
            // cmbxI2CRate
            // 
            this.cmbxI2CRate.FormattingEnabled = true;
            this.cmbxI2CRate.Items.AddRange(new object[] {
            "I2C @ 400 kHz",
            "I2C @ 100 kHz"});
            this.cmbxI2CRate.Location = new System.Drawing.Point(174, 71);
            this.cmbxI2CRate.Name = "cmbxI2CRate";
            this.cmbxI2CRate.Size = new System.Drawing.Size(62, 21);
            this.cmbxI2CRate.TabIndex = 13;
            this.cmbxI2CRate.SelectedIndexChanged += new System.EventHandler(this.cmbxI2CRate_SelectedIndexChanged);
            this.cmbxI2CRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_KeyDown);
            // 
            // lblI2CRate
            // 
            this.lblI2CRate.AutoSize = true;
            this.lblI2CRate.BackColor = System.Drawing.Color.Transparent;
            this.lblI2CRate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblI2CRate.Location = new System.Drawing.Point(35, 72);
            this.lblI2CRate.Name = "lblI2CRate";
            this.lblI2CRate.Size = new System.Drawing.Size(99, 13);
            this.lblI2CRate.TabIndex = 11;
            this.lblI2CRate.Text = "Debug I2C Address";
            // 
            // chkBxSaveInEEPROM
            // 
            this.chkBxSaveInEEPROM.AutoSize = true;
            this.chkBxSaveInEEPROM.BackColor = System.Drawing.Color.Transparent;
            this.chkBxSaveInEEPROM.Location = new System.Drawing.Point(277, 18);
            this.chkBxSaveInEEPROM.Name = "chkBxSaveInEEPROM";
            this.chkBxSaveInEEPROM.Size = new System.Drawing.Size(164, 17);
            this.chkBxSaveInEEPROM.TabIndex = 8;
            this.chkBxSaveInEEPROM.Text = "Save In EEPROM After POST";
            this.toolTip_Target.SetToolTip(this.chkBxSaveInEEPROM, "Any change in POST will recall POST and save to EEPROM");
            this.chkBxSaveInEEPROM.UseVisualStyleBackColor = false;
            this.chkBxSaveInEEPROM.CheckedChanged += new System.EventHandler(this.chkBxSaveInEEPROM_CheckedChanged);
            // 
            // chkBxLED9
            // 
            this.chkBxLED9.AutoSize = true;
            this.chkBxLED9.BackColor = System.Drawing.Color.Transparent;
            this.chkBxLED9.Location = new System.Drawing.Point(277, 45);
            this.chkBxLED9.Name = "chkBxLED9";
            this.chkBxLED9.Size = new System.Drawing.Size(121, 17);
            this.chkBxLED9.TabIndex = 10;
            this.chkBxLED9.Text = "PORTT5 LED Init";
            this.toolTip_Target.SetToolTip(this.chkBxLED9, "T8UTC-AUDIO PAL Reset status LED flag");
            this.chkBxLED9.UseVisualStyleBackColor = false;
            this.chkBxLED9.CheckedChanged += new System.EventHandler(this.chkBxLED9_CheckedChanged);
            // 
            // chkBxOptical
            // 
            this.chkBxOptical.AutoSize = true;
            this.chkBxOptical.BackColor = System.Drawing.Color.Transparent;
            this.chkBxOptical.Location = new System.Drawing.Point(38, 44);
            this.chkBxOptical.Name = "chkBxOptical";
            this.chkBxOptical.Size = new System.Drawing.Size(182, 17);
            this.chkBxOptical.TabIndex = 9;
            this.chkBxOptical.Text = "POST HW Error Diag Cycling";
            this.toolTip_Target.SetToolTip(this.chkBxOptical, "Hardware Error diagnostic cycles PORTT outputs when hardware errors are detected");
            this.chkBxOptical.UseVisualStyleBackColor = false;
            this.chkBxOptical.CheckedChanged += new System.EventHandler(this.chkBxOptical_CheckedChanged);
            // 
            // chkBxBeep
            // 
            this.chkBxBeep.AutoSize = true;
            this.chkBxBeep.BackColor = System.Drawing.Color.Transparent;
            this.chkBxBeep.Location = new System.Drawing.Point(38, 18);
            this.chkBxBeep.Name = "chkBxBeep";
            this.chkBxBeep.Size = new System.Drawing.Size(106, 17);
            this.chkBxBeep.TabIndex = 7;
            this.chkBxBeep.Text = "Enable Full POST";
            this.toolTip_Target.SetToolTip(this.chkBxBeep, "Enable Full Power-on-self-test at ECU Boot");
            this.chkBxBeep.UseVisualStyleBackColor = false;
            this.chkBxBeep.CheckedChanged += new System.EventHandler(this.chkBxBeep_CheckedChanged);
            // 
            // gbStackInterface
            // 
            this.gbStackInterface.Controls.Add(this.rbUnified);
            this.gbStackInterface.Controls.Add(this.rbLegacy);
            this.gbStackInterface.Location = new System.Drawing.Point(14, 677);
            this.gbStackInterface.Name = "gbStackInterface";
            this.gbStackInterface.Size = new System.Drawing.Size(474, 51);
            this.gbStackInterface.TabIndex = 5;
            this.gbStackInterface.TabStop = false;
            this.gbStackInterface.Text = "Network Stack Interface";
            // 
            // rbUnified
            // 
            this.rbUnified.AutoSize = true;
            this.rbUnified.Location = new System.Drawing.Point(38, 19);
            this.rbUnified.Name = "rbUnified";
            this.rbUnified.Size = new System.Drawing.Size(58, 17);
            this.rbUnified.TabIndex = 6;
            this.rbUnified.TabStop = true;
            this.rbUnified.Text = "Unified";
            this.rbUnified.UseVisualStyleBackColor = true;
            this.rbUnified.CheckedChanged += new System.EventHandler(this.rbUnified_CheckedChanged);
            // 
            // rbLegacy
            // 
            this.rbLegacy.AutoSize = true;
            this.rbLegacy.Location = new System.Drawing.Point(274, 19);
            this.rbLegacy.Name = "rbLegacy";
            this.rbLegacy.Size = new System.Drawing.Size(60, 17);
            this.rbLegacy.TabIndex = 5;
            this.rbLegacy.TabStop = true;
            this.rbLegacy.Text = "Legacy";
            this.rbLegacy.UseVisualStyleBackColor = true;
            this.rbLegacy.CheckedChanged += new System.EventHandler(this.rbLegacy_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkBxAutoApplyRegSettings);
            this.groupBox1.Controls.Add(this.nUpReDiscInterval);
            this.groupBox1.Controls.Add(this.lblNumAttempts);
            this.groupBox1.Controls.Add(this.nupNumAttemptsFault);
            this.groupBox1.Controls.Add(this.lblReDiscAttempt);
            this.groupBox1.Controls.Add(this.chkBxAutoDiscoveryOnPDFault);
            this.groupBox1.Controls.Add(this.chkBxPostDiscLineDiag);
            this.groupBox1.Controls.Add(this.chkBxEnableLineFaultDiag);
            this.groupBox1.Controls.Add(this.chBoxAutoResetCritical);
            this.groupBox1.Location = new System.Drawing.Point(14, 116);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(490, 147);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Diagnostics";
            // 
            // chkBxAutoApplyRegSettings
            // 
            this.chkBxAutoApplyRegSettings.AutoSize = true;
            this.chkBxAutoApplyRegSettings.BackColor = System.Drawing.Color.Transparent;
            this.chkBxAutoApplyRegSettings.Checked = true;
            this.chkBxAutoApplyRegSettings.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBxAutoApplyRegSettings.Enabled = false;
            this.chkBxAutoApplyRegSettings.Location = new System.Drawing.Point(38, 86);
            this.chkBxAutoApplyRegSettings.Name = "chkBxAutoApplyRegSettings";
            this.chkBxAutoApplyRegSettings.Size = new System.Drawing.Size(153, 17);
            this.chkBxAutoApplyRegSettings.TabIndex = 15;
            this.chkBxAutoApplyRegSettings.Text = "Auto Apply Register Field";
            this.toolTip_Target.SetToolTip(this.chkBxAutoApplyRegSettings, "Checked to apply register settings in edit view right away.  Unchecked for batch " +
        "apply at end");
            this.chkBxAutoApplyRegSettings.UseVisualStyleBackColor = false;
            this.chkBxAutoApplyRegSettings.Visible = false;
            this.chkBxAutoApplyRegSettings.CheckedChanged += new System.EventHandler(this.chkBxAutoApplyRegSettings_CheckedChanged);
            // 
            // nUpReDiscInterval
            // 
            this.nUpReDiscInterval.Enabled = false;
            this.nUpReDiscInterval.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nUpReDiscInterval.Location = new System.Drawing.Point(410, 121);
            this.nUpReDiscInterval.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.nUpReDiscInterval.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nUpReDiscInterval.Name = "nUpReDiscInterval";
            this.nUpReDiscInterval.Size = new System.Drawing.Size(44, 20);
            this.nUpReDiscInterval.TabIndex = 14;
            this.nUpReDiscInterval.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nUpReDiscInterval.ValueChanged += new System.EventHandler(this.ReDiscovery_interval_changed);
            // 
            // lblNumAttempts
            // 
            this.lblNumAttempts.AutoSize = true;
            this.lblNumAttempts.BackColor = System.Drawing.Color.Transparent;
            this.lblNumAttempts.ForeColor = System.Drawing.Color.DimGray;
            this.lblNumAttempts.Location = new System.Drawing.Point(289, 93);
            this.lblNumAttempts.Name = "lblNumAttempts";
            this.lblNumAttempts.Size = new System.Drawing.Size(80, 13);
            this.lblNumAttempts.TabIndex = 11;
            this.lblNumAttempts.Text = "Num Attempts";
            this.toolTip_Target.SetToolTip(this.lblNumAttempts, "When at least one device in the network fails RX PLL diagnostics at power up, rit" +
        "\'s state changes to fault causing the master to reset the network to its unconfi" +
        "gured state.\r\n");
            // 
            // nupNumAttemptsFault
            // 
            this.nupNumAttemptsFault.Enabled = false;
            this.nupNumAttemptsFault.Location = new System.Drawing.Point(410, 91);
            this.nupNumAttemptsFault.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.nupNumAttemptsFault.Name = "nupNumAttemptsFault";
            this.nupNumAttemptsFault.Size = new System.Drawing.Size(44, 20);
            this.nupNumAttemptsFault.TabIndex = 13;
            this.toolTip_Target.SetToolTip(this.nupNumAttemptsFault, "Number of times diagnoses repeated before giving up");
            this.nupNumAttemptsFault.ValueChanged += new System.EventHandler(this.nupNumAttemptsFault_ValueChanged);
            // 
            // lblReDiscAttempt
            // 
            this.lblReDiscAttempt.AutoSize = true;
            this.lblReDiscAttempt.BackColor = System.Drawing.Color.Transparent;
            this.lblReDiscAttempt.ForeColor = System.Drawing.Color.DimGray;
            this.lblReDiscAttempt.Location = new System.Drawing.Point(289, 123);
            this.lblReDiscAttempt.Name = "lblReDiscAttempt";
            this.lblReDiscAttempt.Size = new System.Drawing.Size(114, 13);
            this.lblReDiscAttempt.TabIndex = 11;
            this.lblReDiscAttempt.Text = "Diag Wait Time (msec)";
            this.toolTip_Target.SetToolTip(this.lblReDiscAttempt, "Re-Discovery interval between network rediscovery attempts.  When fault is detect" +
        "ed in rediscovery, diagnostic interval decreases to 1/2 from previous interval (d" +
        "oubling the number of diagnostic attempts)");
            // 
            // chkBxAutoDiscoveryOnPDFault
            // 
            this.chkBxAutoDiscoveryOnPDFault.AutoSize = true;
            this.chkBxAutoDiscoveryOnPDFault.BackColor = System.Drawing.Color.Transparent;
            this.chkBxAutoDiscoveryOnPDFault.Enabled = false;
            this.chkBxAutoDiscoveryOnPDFault.Location = new System.Drawing.Point(277, 26);
            this.chkBxAutoDiscoveryOnPDFault.Name = "chkBxAutoDiscoveryOnPDFault";
            this.chkBxAutoDiscoveryOnPDFault.Size = new System.Drawing.Size(168, 17);
            this.chkBxAutoDiscoveryOnPDFault.TabIndex = 11;
            this.chkBxAutoDiscoveryOnPDFault.Text = "Rediscovery on PD Fault";
            this.toolTip_Target.SetToolTip(this.chkBxAutoDiscoveryOnPDFault, "Rediscovery on power discovery failure from faulting devices (beta for now) Enabl" +
        "es A2B Stack New PD Fault discovery mode");
            this.chkBxAutoDiscoveryOnPDFault.UseVisualStyleBackColor = false;
            this.chkBxAutoDiscoveryOnPDFault.CheckedChanged += new System.EventHandler(this.chkBxAutoDiscoveryOnPDFault_CheckedChanged);
            // 
            // chkBxPostDiscLineDiag
            // 
            this.chkBxPostDiscLineDiag.AutoSize = true;
            this.chkBxPostDiscLineDiag.BackColor = System.Drawing.Color.Transparent;
            this.chkBxPostDiscLineDiag.Location = new System.Drawing.Point(38, 26);
            this.chkBxPostDiscLineDiag.Name = "chkBxPostDiscLineDiag";
            this.chkBxPostDiscLineDiag.Size = new System.Drawing.Size(166, 17);
            this.chkBxPostDiscLineDiag.TabIndex = 10;
            this.chkBxPostDiscLineDiag.Text = "Line Diagnostics After Disc";
            this.toolTip_Target.SetToolTip(this.chkBxPostDiscLineDiag, "Enable post discovery line diagnostics (must be enabled for rediscovery on PD fa" +
        "ult to be available)");
            this.chkBxPostDiscLineDiag.UseVisualStyleBackColor = false;
            this.chkBxPostDiscLineDiag.CheckedChanged += new System.EventHandler(this.chkBxEnablePostDiscLineFaultDiag_CheckedChanged);
            // 
            // chkBxEnableLineFaultDiag
            // 
            this.chkBxEnableLineFaultDiag.AutoSize = true;
            this.chkBxEnableLineFaultDiag.Location = new System.Drawing.Point(38, 26);
            this.chkBxEnableLineFaultDiag.Name = "chkBxEnableLineFaultDiag";
            this.chkBxEnableLineFaultDiag.Size = new System.Drawing.Size(166, 17);
            this.chkBxEnableLineFaultDiag.TabIndex = 10;
            this.chkBxEnableLineFaultDiag.Text = "Line Diagnostics After Disc";
            this.toolTip_Target.SetToolTip(this.chkBxEnableLineFaultDiag, "Enable or disable line diagnostics after discovery");
            this.chkBxEnableLineFaultDiag.UseVisualStyleBackColor = true;
            this.chkBxEnableLineFaultDiag.Visible = false;
            this.chkBxEnableLineFaultDiag.CheckedChanged += new System.EventHandler(this.chkBxEnableLineFaultDiag_CheckedChanged);
            // 
            // chBoxAutoResetCritical
            // 
            this.chBoxAutoResetCritical.AutoSize = true;
            this.chBoxAutoResetCritical.BackColor = System.Drawing.Color.Transparent;
            this.chBoxAutoResetCritical.Enabled = false;
            this.chBoxAutoResetCritical.Location = new System.Drawing.Point(274, 3);
            this.chBoxAutoResetCritical.Name = "chBoxAutoResetCritical";
            this.chBoxAutoResetCritical.Size = new System.Drawing.Size(177, 17);
            this.chBoxAutoResetCritical.TabIndex = 12;
            this.chBoxAutoResetCritical.Text = "Auto re-discovery on PD fault";
            this.toolTip_Target.SetToolTip(this.chBoxAutoResetCritical, "PD Fault, discovery cycle reset when faults detected requiring reset by master.");
            this.chBoxAutoResetCritical.UseVisualStyleBackColor = false;
            this.chBoxAutoResetCritical.Visible = false;
            this.chBoxAutoResetCritical.CheckedChanged += new System.EventHandler(this.chkBxAutoResetCritical_CheckedChanged);
            // 
            // gpCommInterface
            // 
            this.gpCommInterface.Controls.Add(this.rbBulkUsb);
            this.gpCommInterface.Controls.Add(this.rbUsbi);
            this.gpCommInterface.Location = new System.Drawing.Point(14, 608);
            this.gpCommInterface.Name = "gpCommInterface";
            this.gpCommInterface.Size = new System.Drawing.Size(474, 51);
            this.gpCommInterface.TabIndex = 5;
            this.gpCommInterface.TabStop = false;
            this.gpCommInterface.Text = "USB Driver";
            // 
            // rbBulkUsb
            // 
            this.rbBulkUsb.AutoSize = true;
            this.rbBulkUsb.Location = new System.Drawing.Point(274, 23);
            this.rbBulkUsb.Name = "rbBulkUsb";
            this.rbBulkUsb.Size = new System.Drawing.Size(71, 17);
            this.rbBulkUsb.TabIndex = 6;
            this.rbBulkUsb.TabStop = true;
            this.rbBulkUsb.Text = "BULK USB";
            this.rbBulkUsb.UseVisualStyleBackColor = true;
            this.rbBulkUsb.CheckedChanged += new System.EventHandler(this.rbBulkUSB_CheckedChanged);
            // 
            // rbUsbi
            // 
            this.rbUsbi.AutoSize = true;
            this.rbUsbi.Location = new System.Drawing.Point(38, 23);
            this.rbUsbi.Name = "rbUsbi";
            this.rbUsbi.Size = new System.Drawing.Size(49, 17);
            this.rbUsbi.TabIndex = 5;
            this.rbUsbi.TabStop = true;
            this.rbUsbi.Text = "USBi";
            this.rbUsbi.UseVisualStyleBackColor = true;
            this.rbUsbi.CheckedChanged += new System.EventHandler(this.rbUsbi_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btTraceView);
            this.groupBox2.Controls.Add(this.btSeqView);
            this.groupBox2.Controls.Add(this.ChkBxSeqChart);
            this.groupBox2.Controls.Add(this.chkBxTrace);
            this.groupBox2.Controls.Add(this.chkListBxDomain);
            this.groupBox2.Controls.Add(this.ChkListBxTrace);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(14, 269);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(490, 161);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Instrumentation";
            // 
            // btTraceView
            // 
            this.btTraceView.BackColor = System.Drawing.Color.Transparent;
            this.btTraceView.Location = new System.Drawing.Point(179, 16);
            this.btTraceView.Name = "btTraceView";
            this.btTraceView.Size = new System.Drawing.Size(62, 23);
            this.btTraceView.TabIndex = 12;
            this.btTraceView.Text = "View";
            this.btTraceView.UseVisualStyleBackColor = false;
            this.btTraceView.Click += new System.EventHandler(this.btTraceView_Click);
            // 
            // btSeqView
            // 
            this.btSeqView.BackColor = System.Drawing.Color.Transparent;
            this.btSeqView.Location = new System.Drawing.Point(395, 18);
            this.btSeqView.Name = "btSeqView";
            this.btSeqView.Size = new System.Drawing.Size(62, 23);
            this.btSeqView.TabIndex = 12;
            this.btSeqView.Text = "View";
            this.btSeqView.UseVisualStyleBackColor = false;
            this.btSeqView.Click += new System.EventHandler(this.btSeqView_Click);
            // 
            // ChkBxSeqChart
            // 
            this.ChkBxSeqChart.AutoSize = true;
            this.ChkBxSeqChart.Location = new System.Drawing.Point(277, 22);
            this.ChkBxSeqChart.Name = "ChkBxSeqChart";
            this.ChkBxSeqChart.Size = new System.Drawing.Size(103, 17);
            this.ChkBxSeqChart.TabIndex = 2;
            this.ChkBxSeqChart.Text = "Sequence Chart";
            this.toolTip_Target.SetToolTip(this.ChkBxSeqChart, "Sequence chart data written to /sequencechart.log in the debug folder");
            this.ChkBxSeqChart.UseVisualStyleBackColor = true;
            this.ChkBxSeqChart.CheckedChanged += new System.EventHandler(this.ChkBxSeqChart_Checked);
            // 
            // chkBxTrace
            // 
            this.chkBxTrace.AutoSize = true;
            this.chkBxTrace.Location = new System.Drawing.Point(38, 20);
            this.chkBxTrace.Name = "chkBxTrace";
            this.chkBxTrace.Size = new System.Drawing.Size(62, 17);
            this.chkBxTrace.TabIndex = 2;
            this.chkBxTrace.Text = "Tracing";
            this.toolTip_Target.SetToolTip(this.chkBxTrace, "Trace information written to /logs in the debug folder");
            this.chkBxTrace.UseVisualStyleBackColor = true;
            this.chkBxTrace.CheckedChanged += new System.EventHandler(this.chkBxTrace_Checked);
            // 
            // chkListBxDomain
            // 
            this.chkListBxDomain.FormattingEnabled = true;
            this.chkListBxDomain.Items.AddRange(new object[] {
            "Init",
            "Discovery",
            "Config",
            "Sched",
            "Runtime",
            "I2C",
            "SPI"});
            this.chkListBxDomain.Location = new System.Drawing.Point(164, 60);
            this.chkListBxDomain.Name = "chkListBxDomain";
            this.chkListBxDomain.Size = new System.Drawing.Size(77, 79);
            this.chkListBxDomain.TabIndex = 1;
            this.chkListBxDomain.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ChkListBxDomain_ItemChecked);
            // 
            // ChkListBxTrace
            // 
            this.ChkListBxTrace.FormattingEnabled = true;
            this.ChkListBxTrace.HorizontalExtent = 1;
            this.ChkListBxTrace.HorizontalScrollbar = true;
            this.ChkListBxTrace.Items.AddRange(new object[] {
            "Domain",
            "Error",
            "Warning",
            "Notice",
            "Info",
            "Verbose",
            "Debug",
            "USB"});
            this.ChkListBxTrace.Location = new System.Drawing.Point(57, 60);
            this.ChkListBxTrace.Name = "ChkListBxTrace";
            this.ChkListBxTrace.Size = new System.Drawing.Size(77, 79);
            this.ChkListBxTrace.TabIndex = 1;
            this.ChkListBxTrace.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ChkListBxTrace_ItemChecked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(54, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Level";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(161, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Domain";
            // 
            // gpDscvryMode
            // 
            this.gpDscvryMode.Controls.Add(this.chkBxEnXtalkFix);
            this.gpDscvryMode.Controls.Add(this.cbOvrSelfDisc);
            this.gpDscvryMode.Controls.Add(this.lblMode);
            this.gpDscvryMode.Controls.Add(this.rbAdvancedMode);
            this.gpDscvryMode.Controls.Add(this.rbModifiedMode);
            this.gpDscvryMode.Controls.Add(this.nUpDwnRediscWaitTime);
            this.gpDscvryMode.Controls.Add(this.nupDiscoveryStartDelay);
            this.gpDscvryMode.Controls.Add(this.rbOptimizedMode);
            this.gpDscvryMode.Controls.Add(this.rbSimpleMode);
            this.gpDscvryMode.Controls.Add(this.lblRediscWaitTime);
            this.gpDscvryMode.Controls.Add(this.lblDiscoveryDelay);
            this.gpDscvryMode.Location = new System.Drawing.Point(14, 6);
            this.gpDscvryMode.Name = "gpDscvryMode";
            this.gpDscvryMode.Size = new System.Drawing.Size(490, 104);
            this.gpDscvryMode.TabIndex = 0;
            this.gpDscvryMode.TabStop = false;
            this.gpDscvryMode.Text = "Discovery Mode and Options";
            // 
            // chkBxEnXtalkFix
            // 
            this.chkBxEnXtalkFix.AutoSize = true;
            this.chkBxEnXtalkFix.Location = new System.Drawing.Point(277, 6);
            this.chkBxEnXtalkFix.Name = "chkBxEnXtalkFix";
            this.chkBxEnXtalkFix.Size = new System.Drawing.Size(121, 17);
            this.chkBxEnXtalkFix.TabIndex = 20;
            this.chkBxEnXtalkFix.Text = "Allow Cross-talk Fix";
            this.toolTip_Target.SetToolTip(this.chkBxEnXtalkFix, "Enable/disable ability for detecting cross-talk between neighbors.   If enabled a" +
        "nd detected, cross-talk is normalized.");
            this.chkBxEnXtalkFix.UseVisualStyleBackColor = true;
            this.chkBxEnXtalkFix.CheckedChanged += new System.EventHandler(this.chkBxEnXtalkFix_CheckedChanged);
            // 
            // cbOvrSelfDisc
            // 
            this.cbOvrSelfDisc.AutoSize = true;
            this.cbOvrSelfDisc.Location = new System.Drawing.Point(277, 29);
            this.cbOvrSelfDisc.Name = "cbOvrSelfDisc";
            this.cbOvrSelfDisc.Size = new System.Drawing.Size(158, 17);
            this.cbOvrSelfDisc.TabIndex = 19;
            this.cbOvrSelfDisc.Text = "Override Network Config";
            this.toolTip_Target.SetToolTip(this.cbOvrSelfDisc, "When checked configurationn information from target is used instead of XML file. " +
        "\r\n");
            this.cbOvrSelfDisc.UseVisualStyleBackColor = true;
            this.cbOvrSelfDisc.CheckedChanged += new System.EventHandler(this.cbOvrSelfDisc_CheckedChanged);
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point(38, 80);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(37, 13);
            this.lblMode.TabIndex = 18;
            this.lblMode.Text = "Mode:";
            // 
            // rbAdvancedMode
            // 
            this.rbAdvancedMode.AutoSize = true;
            this.rbAdvancedMode.Enabled = false;
            this.rbAdvancedMode.Location = new System.Drawing.Point(377, 78);
            this.rbAdvancedMode.Name = "rbAdvancedMode";
            this.rbAdvancedMode.Size = new System.Drawing.Size(74, 17);
            this.rbAdvancedMode.TabIndex = 4;
            this.rbAdvancedMode.Text = "Advanced";
            this.toolTip_Target.SetToolTip(this.rbAdvancedMode, "Sampling Clock Control with update of XML settings. \'Advanced Self-Discovery\'");
            this.rbAdvancedMode.UseVisualStyleBackColor = true;
            this.rbAdvancedMode.CheckedChanged += new System.EventHandler(this.rbAdvancedMode_CheckedChanged);
            // 
            // rbModifiedMode
            // 
            this.rbModifiedMode.AutoSize = true;
            this.rbModifiedMode.Enabled = false;
            this.rbModifiedMode.Location = new System.Drawing.Point(179, 78);
            this.rbModifiedMode.Name = "rbModifiedMode";
            this.rbModifiedMode.Size = new System.Drawing.Size(65, 17);
            this.rbModifiedMode.TabIndex = 2;
            this.rbModifiedMode.Text = "Modified";
            this.toolTip_Target.SetToolTip(this.rbModifiedMode, "Experimental.");
            this.rbModifiedMode.UseVisualStyleBackColor = true;
            this.rbModifiedMode.CheckedChanged += new System.EventHandler(this.rbModifiedMode_CheckedChanged);
            // 
            // nUpDwnRediscWaitTime
            // 
            this.nUpDwnRediscWaitTime.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nUpDwnRediscWaitTime.Location = new System.Drawing.Point(197, 50);
            this.nUpDwnRediscWaitTime.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.nUpDwnRediscWaitTime.Maximum = new decimal(new int[] {
            955,
            0,
            0,
            0});
            this.nUpDwnRediscWaitTime.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nUpDwnRediscWaitTime.Name = "nUpDwnRediscWaitTime";
            this.nUpDwnRediscWaitTime.Size = new System.Drawing.Size(44, 20);
            this.nUpDwnRediscWaitTime.TabIndex = 17;
            this.nUpDwnRediscWaitTime.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.nUpDwnRediscWaitTime.ValueChanged += new System.EventHandler(this.nUpDwnRediscWaitTime_ValueChanged);
            // 
            // nupDiscoveryStartDelay
            // 
            this.nupDiscoveryStartDelay.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nupDiscoveryStartDelay.Location = new System.Drawing.Point(197, 25);
            this.nupDiscoveryStartDelay.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nupDiscoveryStartDelay.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupDiscoveryStartDelay.Name = "nupDiscoveryStartDelay";
            this.nupDiscoveryStartDelay.Size = new System.Drawing.Size(44, 20);
            this.nupDiscoveryStartDelay.TabIndex = 17;
            this.nupDiscoveryStartDelay.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.nupDiscoveryStartDelay.ValueChanged += new System.EventHandler(this.nupDiscoveryStartDelay_ValueChanged);
            // 
            // rbOptimizedMode
            // 
            this.rbOptimizedMode.AutoSize = true;
            this.rbOptimizedMode.Enabled = false;
            this.rbOptimizedMode.Location = new System.Drawing.Point(277, 78);
            this.rbOptimizedMode.Name = "rbOptimizedMode";
            this.rbOptimizedMode.Size = new System.Drawing.Size(71, 17);
            this.rbOptimizedMode.TabIndex = 3;
            this.rbOptimizedMode.Text = "Optimized";
            this.toolTip_Target.SetToolTip(this.rbOptimizedMode, "Uses optimized combination of simple and advanced self-discovery");
            this.rbOptimizedMode.UseVisualStyleBackColor = true;
            this.rbOptimizedMode.CheckedChanged += new System.EventHandler(this.rbOptimizedMode_CheckedChanged);
            // 
            // rbSimpleMode
            // 
            this.rbSimpleMode.AutoSize = true;
            this.rbSimpleMode.Checked = true;
            this.rbSimpleMode.Enabled = false;
            this.rbSimpleMode.Location = new System.Drawing.Point(102, 78);
            this.rbSimpleMode.Name = "rbSimpleMode";
            this.rbSimpleMode.Size = new System.Drawing.Size(56, 17);
            this.rbSimpleMode.TabIndex = 1;
            this.rbSimpleMode.TabStop = true;
            this.rbSimpleMode.Text = "Simple";
            this.toolTip_Target.SetToolTip(this.rbSimpleMode, "Default master node clock setting, with 'Simple Self-Discovery\'");
            this.rbSimpleMode.UseVisualStyleBackColor = true;
            this.rbSimpleMode.CheckedChanged += new System.EventHandler(this.rbSimpleMode_CheckedChanged);
            // 
            // lblRediscWaitTime
            // 
            this.lblRediscWaitTime.AutoSize = true;
            this.lblRediscWaitTime.BackColor = System.Drawing.Color.Transparent;
            this.lblRediscWaitTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRediscWaitTime.Location = new System.Drawing.Point(35, 52);
            this.lblRediscWaitTime.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblRediscWaitTime.Name = "lblRediscWaitTime";
            this.lblRediscWaitTime.Size = new System.Drawing.Size(139, 13);
            this.lblRediscWaitTime.TabIndex = 16;
            this.lblRediscWaitTime.Text = "Rediscovery Wait Time (ms)";
            this.toolTip_Target.SetToolTip(this.lblRediscWaitTime, "Time between network rediscovery attempts.  When fault is detected in rediscovery" +
        ", wait time decreases to 1/2 from previous wait time.");
            // 
            // lblDiscoveryDelay
            // 
            this.lblDiscoveryDelay.AutoSize = true;
            this.lblDiscoveryDelay.BackColor = System.Drawing.Color.Transparent;
            this.lblDiscoveryDelay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDiscoveryDelay.Location = new System.Drawing.Point(35, 27);
            this.lblDiscoveryDelay.Name = "lblDiscoveryDelay";
            this.lblDiscoveryDelay.Size = new System.Drawing.Size(131, 13);
            this.lblDiscoveryDelay.TabIndex = 16;
            this.lblDiscoveryDelay.Text = "Discovery Start Delay (ms)";
            this.toolTip_Target.SetToolTip(this.lblDiscoveryDelay, "Delay from when the network is opened to negotiation in ms");
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.BackColor = System.Drawing.Color.MintCream;
            this.tabPage2.Controls.Add(this.btnSaveI2Ccommands);
            this.tabPage2.Controls.Add(this.gpBlockRegReadWrite);
            this.tabPage2.Controls.Add(this.lblResults);
            this.tabPage2.Controls.Add(this.gpRegReadWrite);
            this.tabPage2.Controls.Add(this.rchBxProgResults);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(522, 542);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Read/Write";
            // 
            // btnSaveI2Ccommands
            // 
            this.btnSaveI2Ccommands.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveI2Ccommands.Image")));
            this.btnSaveI2Ccommands.Location = new System.Drawing.Point(489, 279);
            this.btnSaveI2Ccommands.Name = "btnSaveI2Ccommands";
            this.btnSaveI2Ccommands.Size = new System.Drawing.Size(26, 26);
            this.btnSaveI2Ccommands.TabIndex = 11;
            this.toolTip_Target.SetToolTip(this.btnSaveI2Ccommands, "Export Results");
            this.btnSaveI2Ccommands.UseVisualStyleBackColor = true;
            this.btnSaveI2Ccommands.Click += new System.EventHandler(this.btnSaveI2Ccommands_Click);
            // 
            // gpBlockRegReadWrite
            // 
            this.gpBlockRegReadWrite.Controls.Add(this.rchtextBxPeripheralRegFile);
            this.gpBlockRegReadWrite.Controls.Add(this.chkbxPrgmDuringDscvry);
            this.gpBlockRegReadWrite.Controls.Add(this.lblPeriRegQmark);
            this.gpBlockRegReadWrite.Controls.Add(this.btnBlockRegEdit);
            this.gpBlockRegReadWrite.Controls.Add(this.btnBrowse);
            this.gpBlockRegReadWrite.Controls.Add(this.btnBlockRegProgram);
            this.gpBlockRegReadWrite.Controls.Add(this.lblPeriprogfile);
            this.gpBlockRegReadWrite.Location = new System.Drawing.Point(6, 12);
            this.gpBlockRegReadWrite.Name = "gpBlockRegReadWrite";
            this.gpBlockRegReadWrite.Size = new System.Drawing.Size(509, 119);
            this.gpBlockRegReadWrite.TabIndex = 1;
            this.gpBlockRegReadWrite.TabStop = false;
            this.gpBlockRegReadWrite.Text = "Peripheral Device Register File";
            // 
            // rchtextBxPeripheralRegFile
            // 
            this.rchtextBxPeripheralRegFile.BackColor = System.Drawing.Color.White;
            this.rchtextBxPeripheralRegFile.ContextMenuStrip = this.ctxtTargetProgRightClick;
            this.rchtextBxPeripheralRegFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rchtextBxPeripheralRegFile.Location = new System.Drawing.Point(176, 31);
            this.rchtextBxPeripheralRegFile.Multiline = false;
            this.rchtextBxPeripheralRegFile.Name = "rchtextBxPeripheralRegFile";
            this.rchtextBxPeripheralRegFile.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rchtextBxPeripheralRegFile.Size = new System.Drawing.Size(278, 23);
            this.rchtextBxPeripheralRegFile.TabIndex = 43;
            this.rchtextBxPeripheralRegFile.TabStop = false;
            this.rchtextBxPeripheralRegFile.Text = "";
            // 
            // ctxtTargetProgRightClick
            // 
            this.ctxtTargetProgRightClick.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ctxtTargetProgRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.clearAllToolStripMenuItem,
            this.copyAllToolStripMenuItem});
            this.ctxtTargetProgRightClick.Name = "contextMenuStrip1";
            this.ctxtTargetProgRightClick.Size = new System.Drawing.Size(123, 70);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // clearAllToolStripMenuItem
            // 
            this.clearAllToolStripMenuItem.Name = "clearAllToolStripMenuItem";
            this.clearAllToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.clearAllToolStripMenuItem.Text = "Clear All";
            this.clearAllToolStripMenuItem.Click += new System.EventHandler(this.clearAllToolStripMenuItem_Click);
            // 
            // copyAllToolStripMenuItem
            // 
            this.copyAllToolStripMenuItem.Name = "copyAllToolStripMenuItem";
            this.copyAllToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.copyAllToolStripMenuItem.Text = "Copy All";
            this.copyAllToolStripMenuItem.Click += new System.EventHandler(this.copyAllToolStripMenuItem_Click);
            // 
            // chkbxPrgmDuringDscvry
            // 
            this.chkbxPrgmDuringDscvry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkbxPrgmDuringDscvry.Location = new System.Drawing.Point(10, 74);
            this.chkbxPrgmDuringDscvry.Name = "chkbxPrgmDuringDscvry";
            this.chkbxPrgmDuringDscvry.Size = new System.Drawing.Size(155, 19);
            this.chkbxPrgmDuringDscvry.TabIndex = 87;
            this.chkbxPrgmDuringDscvry.Text = "Program During Discovery";
            this.chkbxPrgmDuringDscvry.UseVisualStyleBackColor = true;
            this.chkbxPrgmDuringDscvry.CheckedChanged += new System.EventHandler(this.chkbxPrgmDuringDscvry_CheckedChanged);
            // 
            // lblPeriRegQmark
            // 
            this.lblPeriRegQmark.AutoSize = true;
            this.lblPeriRegQmark.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriRegQmark.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblPeriRegQmark.Location = new System.Drawing.Point(490, 37);
            this.lblPeriRegQmark.Name = "lblPeriRegQmark";
            this.lblPeriRegQmark.Size = new System.Drawing.Size(13, 13);
            this.lblPeriRegQmark.TabIndex = 88;
            this.lblPeriRegQmark.Text = "?";
            this.lblPeriRegQmark.Visible = false;
            // 
            // btnBlockRegEdit
            // 
            this.btnBlockRegEdit.Location = new System.Drawing.Point(357, 74);
            this.btnBlockRegEdit.Name = "btnBlockRegEdit";
            this.btnBlockRegEdit.Size = new System.Drawing.Size(58, 23);
            this.btnBlockRegEdit.TabIndex = 2;
            this.btnBlockRegEdit.Text = "Edit";
            this.toolTip_Target.SetToolTip(this.btnBlockRegEdit, "Edit the file specified in the text box");
            this.btnBlockRegEdit.UseVisualStyleBackColor = true;
            this.btnBlockRegEdit.Click += new System.EventHandler(this.btnBlockRegEdit_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(459, 31);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(27, 23);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "...";
            this.toolTip_Target.SetToolTip(this.btnBrowse, "Select a file to read and program the register entries");
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnBlockRegProgram
            // 
            this.btnBlockRegProgram.Location = new System.Drawing.Point(428, 74);
            this.btnBlockRegProgram.Name = "btnBlockRegProgram";
            this.btnBlockRegProgram.Size = new System.Drawing.Size(58, 23);
            this.btnBlockRegProgram.TabIndex = 3;
            this.btnBlockRegProgram.Text = "Program";
            this.toolTip_Target.SetToolTip(this.btnBlockRegProgram, "Run the programming sequency");
            this.btnBlockRegProgram.UseVisualStyleBackColor = true;
            this.btnBlockRegProgram.Click += new System.EventHandler(this.btnBlockRegProgram_Click);
            // 
            // lblPeriprogfile
            // 
            this.lblPeriprogfile.AutoSize = true;
            this.lblPeriprogfile.Location = new System.Drawing.Point(8, 35);
            this.lblPeriprogfile.Name = "lblPeriprogfile";
            this.lblPeriprogfile.Size = new System.Drawing.Size(133, 13);
            this.lblPeriprogfile.TabIndex = 0;
            this.lblPeriprogfile.Text = "Program Register File (XML)";
            // 
            // lblResults
            // 
            this.lblResults.AutoSize = true;
            this.lblResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResults.Location = new System.Drawing.Point(3, 288);
            this.lblResults.Name = "lblResults";
            this.lblResults.Size = new System.Drawing.Size(55, 17);
            this.lblResults.TabIndex = 42;
            this.lblResults.Text = "Results";
            // 
            // gpRegReadWrite
            // 
            this.gpRegReadWrite.Controls.Add(this.panelCommonRegOp);
            this.gpRegReadWrite.Controls.Add(this.label3);
            this.gpRegReadWrite.Controls.Add(this.cmbxSPICmdWidth);
            this.gpRegReadWrite.Controls.Add(this.label4);
            this.gpRegReadWrite.Controls.Add(this.hexUpDownSPICmd);
            this.gpRegReadWrite.Controls.Add(this.rdbtnSPI);
            this.gpRegReadWrite.Controls.Add(this.lblI2CAddr);
            this.gpRegReadWrite.Controls.Add(this.rdbtnI2C);
            this.gpRegReadWrite.Controls.Add(this.txtBxI2CAddr);
            this.gpRegReadWrite.Controls.Add(this.btnWrite);
            this.gpRegReadWrite.Controls.Add(this.btnRead);
            this.gpRegReadWrite.Location = new System.Drawing.Point(5, 149);
            this.gpRegReadWrite.Name = "gpRegReadWrite";
            this.gpRegReadWrite.Size = new System.Drawing.Size(510, 123);
            this.gpRegReadWrite.TabIndex = 4;
            this.gpRegReadWrite.TabStop = false;
            this.gpRegReadWrite.Text = "Peripheral Register Read/Write";
            // 
            // panelCommonRegOp
            // 
            this.panelCommonRegOp.Controls.Add(this.hexUpDownAddress);
            this.panelCommonRegOp.Controls.Add(this.txtBxRegData);
            this.panelCommonRegOp.Controls.Add(this.lblAddress);
            this.panelCommonRegOp.Controls.Add(this.lblData);
            this.panelCommonRegOp.Controls.Add(this.cmbxAddrWidth);
            this.panelCommonRegOp.Controls.Add(this.lblAddrWidth);
            this.panelCommonRegOp.Controls.Add(this.cmbxDataWidth);
            this.panelCommonRegOp.Controls.Add(this.lblDataWidth);
            this.panelCommonRegOp.Location = new System.Drawing.Point(202, 19);
            this.panelCommonRegOp.Name = "panelCommonRegOp";
            this.panelCommonRegOp.Size = new System.Drawing.Size(302, 53);
            this.panelCommonRegOp.TabIndex = 48;
            // 
            // hexUpDownAddress
            // 
            this.hexUpDownAddress.ForeColor = System.Drawing.Color.Green;
            this.hexUpDownAddress.Hexadecimal = true;
            this.hexUpDownAddress.HexLength = 2;
            this.hexUpDownAddress.Location = new System.Drawing.Point(71, 30);
            this.hexUpDownAddress.Name = "hexUpDownAddress";
            this.hexUpDownAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.hexUpDownAddress.Size = new System.Drawing.Size(83, 20);
            this.hexUpDownAddress.TabIndex = 6;
            this.hexUpDownAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.hexUpDownAddress.ValueChanged += new System.EventHandler(this.hexUpDownAddress_ValueChanged);
            // 
            // txtBxRegData
            // 
            this.txtBxRegData.Location = new System.Drawing.Point(231, 30);
            this.txtBxRegData.MaxLength = 10;
            this.txtBxRegData.Name = "txtBxRegData";
            this.txtBxRegData.Size = new System.Drawing.Size(68, 20);
            this.txtBxRegData.TabIndex = 8;
            this.txtBxRegData.Text = "0";
            this.txtBxRegData.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip_Target.SetToolTip(this.txtBxRegData, "Data to be written, or data read");
            this.txtBxRegData.TextChanged += new System.EventHandler(this.txtBxRegData_TextChanged);
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(89, 8);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(45, 13);
            this.lblAddress.TabIndex = 26;
            this.lblAddress.Text = "Address";
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(248, 8);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(30, 13);
            this.lblData.TabIndex = 27;
            this.lblData.Text = "Data";
            // 
            // cmbxAddrWidth
            // 
            this.cmbxAddrWidth.FormattingEnabled = true;
            this.cmbxAddrWidth.Items.AddRange(new object[] {
            "8-bit",
            "16-bit",
            "24-bit",
            "Decimal",
            "Hex"});
            this.cmbxAddrWidth.Location = new System.Drawing.Point(5, 30);
            this.cmbxAddrWidth.Name = "cmbxAddrWidth";
            this.cmbxAddrWidth.Size = new System.Drawing.Size(56, 21);
            this.cmbxAddrWidth.TabIndex = 5;
            this.toolTip_Target.SetToolTip(this.cmbxAddrWidth, "Specify whether the entry represents the register address in Hex or  Decimal");
            this.cmbxAddrWidth.SelectedIndexChanged += new System.EventHandler(this.cmbxAddrWidth_SelectedIndexChanged);
            // 
            // lblAddrWidth
            // 
            this.lblAddrWidth.AutoSize = true;
            this.lblAddrWidth.Location = new System.Drawing.Point(5, 8);
            this.lblAddrWidth.Name = "lblAddrWidth";
            this.lblAddrWidth.Size = new System.Drawing.Size(60, 13);
            this.lblAddrWidth.TabIndex = 29;
            this.lblAddrWidth.Text = "Address Wd";
            // 
            // cmbxDataWidth
            // 
            this.cmbxDataWidth.FormattingEnabled = true;
            this.cmbxDataWidth.Items.AddRange(new object[] {
            "16-bit",
            "24-bit",
            "Hex"});
            this.cmbxDataWidth.Location = new System.Drawing.Point(164, 30);
            this.cmbxDataWidth.Name = "cmbxDataWidth";
            this.cmbxDataWidth.Size = new System.Drawing.Size(56, 21);
            this.cmbxDataWidth.TabIndex = 7;
            this.toolTip_Target.SetToolTip(this.cmbxDataWidth, "Specify whether the data write to, or read from the register is in hex or decimal" +
        " form.");
            this.cmbxDataWidth.SelectedIndexChanged += new System.EventHandler(this.cmbxDataWidth_SelectedIndexChanged);
            // 
            // lblDataWidth
            // 
            this.lblDataWidth.AutoSize = true;
            this.lblDataWidth.Location = new System.Drawing.Point(165, 8);
            this.lblDataWidth.Name = "lblDataWidth";
            this.lblDataWidth.Size = new System.Drawing.Size(61, 13);
            this.lblDataWidth.TabIndex = 31;
            this.lblDataWidth.Text = "Data Width";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(50, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 47;
            this.label3.Text = "SPI CMD(hex)";
            // 
            // cmbxSPICmdWidth
            // 
            this.cmbxSPICmdWidth.Enabled = false;
            this.cmbxSPICmdWidth.FormattingEnabled = true;
            this.cmbxSPICmdWidth.Items.AddRange(new object[] {
            "8-bit",
            "16-bit",
            "24-bit",
            "Decimal",
            "Hex"});
            this.cmbxSPICmdWidth.Location = new System.Drawing.Point(51, 51);
            this.cmbxSPICmdWidth.Name = "cmbxSPICmdWidth";
            this.cmbxSPICmdWidth.Size = new System.Drawing.Size(56, 21);
            this.cmbxSPICmdWidth.TabIndex = 44;
            this.toolTip_Target.SetToolTip(this.cmbxSPICmdWidth, "Specify whether the SPI Command (upto 4 bytes) is in Hex or Decimal form.");
            this.cmbxSPICmdWidth.SelectedIndexChanged += new System.EventHandler(this.cmbxSPICmdWidth_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(133, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 13);
            this.label4.TabIndex = 46;
            this.label4.Text = "I2C Addr";
            // 
            // hexUpDownSPICmd
            // 
            this.hexUpDownSPICmd.Enabled = false;
            this.hexUpDownSPICmd.ForeColor = System.Drawing.Color.Green;
            this.hexUpDownSPICmd.Hexadecimal = true;
            this.hexUpDownSPICmd.HexLength = 2;
            this.hexUpDownSPICmd.Location = new System.Drawing.Point(117, 51);
            this.hexUpDownSPICmd.Name = "hexUpDownSPICmd";
            this.hexUpDownSPICmd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.hexUpDownSPICmd.Size = new System.Drawing.Size(83, 20);
            this.hexUpDownSPICmd.TabIndex = 45;
            this.hexUpDownSPICmd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip_Target.SetToolTip(this.hexUpDownSPICmd, "For SPI operations (when SPI selected, upto 4 byte cmd sequence is issued and ena" +
        "bles GPIO for Frame sysnch signal");
            // 
            // rdbtnSPI
            // 
            this.rdbtnSPI.AutoSize = true;
            this.rdbtnSPI.Location = new System.Drawing.Point(113, 89);
            this.rdbtnSPI.Margin = new System.Windows.Forms.Padding(2);
            this.rdbtnSPI.Name = "rdbtnSPI";
            this.rdbtnSPI.Size = new System.Drawing.Size(42, 17);
            this.rdbtnSPI.TabIndex = 43;
            this.rdbtnSPI.Text = "SPI";
            this.rdbtnSPI.UseVisualStyleBackColor = true;
            this.rdbtnSPI.CheckedChanged += new System.EventHandler(this.rdbtnSPI_I2C_CheckedChanged);
            // 
            // lblI2CAddr
            // 
            this.lblI2CAddr.AutoSize = true;
            this.lblI2CAddr.Location = new System.Drawing.Point(0, 29);
            this.lblI2CAddr.Name = "lblI2CAddr";
            this.lblI2CAddr.Size = new System.Drawing.Size(51, 13);
            this.lblI2CAddr.TabIndex = 33;
            this.lblI2CAddr.Text = "I2C(hex)";
            // 
            // rdbtnI2C
            // 
            this.rdbtnI2C.AutoSize = true;
            this.rdbtnI2C.Checked = true;
            this.rdbtnI2C.Location = new System.Drawing.Point(9, 89);
            this.rdbtnI2C.Margin = new System.Windows.Forms.Padding(2);
            this.rdbtnI2C.Name = "rdbtnI2C";
            this.rdbtnI2C.Size = new System.Drawing.Size(41, 17);
            this.rdbtnI2C.TabIndex = 43;
            this.rdbtnI2C.TabStop = true;
            this.rdbtnI2C.Text = "I2C";
            this.rdbtnI2C.UseVisualStyleBackColor = true;
            this.rdbtnI2C.CheckedChanged += new System.EventHandler(this.rdbtnSPI_I2C_CheckedChanged);
            // 
            // txtBxI2CAddr
            // 
            this.txtBxI2CAddr.Location = new System.Drawing.Point(5, 51);
            this.txtBxI2CAddr.MaxLength = 4;
            this.txtBxI2CAddr.Name = "txtBxI2CAddr";
            this.txtBxI2CAddr.Size = new System.Drawing.Size(29, 20);
            this.txtBxI2CAddr.TabIndex = 4;
            this.txtBxI2CAddr.Text = "0";
            this.txtBxI2CAddr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip_Target.SetToolTip(this.txtBxI2CAddr, "7-bit I2C address for target slave device (in hex), must be even");
            this.txtBxI2CAddr.TextChanged += new System.EventHandler(this.txtBxI2CAddr_TextChanged);
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(429, 89);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(58, 23);
            this.btnWrite.TabIndex = 10;
            this.btnWrite.Text = "Write";
            this.toolTip_Target.SetToolTip(this.btnWrite, "Execute write register");
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(358, 89);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(58, 23);
            this.btnRead.TabIndex = 9;
            this.btnRead.Text = "Read";
            this.toolTip_Target.SetToolTip(this.btnRead, "Execute read register");
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // rchBxProgResults
            // 
            this.rchBxProgResults.BackColor = System.Drawing.Color.White;
            this.rchBxProgResults.ContextMenuStrip = this.ctxtTargetProgRightClick;
            this.rchBxProgResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rchBxProgResults.Location = new System.Drawing.Point(3, 309);
            this.rchBxProgResults.Name = "rchBxProgResults";
            this.rchBxProgResults.ReadOnly = true;
            this.rchBxProgResults.Size = new System.Drawing.Size(513, 227);
            this.rchBxProgResults.TabIndex = 32;
            this.rchBxProgResults.TabStop = false;
            this.rchBxProgResults.Text = "";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.MintCream;
            this.tabPage3.Controls.Add(this.btnFieldMonitorRun);
            this.tabPage3.Controls.Add(this.groupBox3);
            this.tabPage3.Controls.Add(this.btnSaveFieldMonitor);
            this.tabPage3.Controls.Add(this.lblFieldMonResults);
            this.tabPage3.Controls.Add(this.rchTxMonitorResults);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(522, 542);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Field Monitor";
            // 
            // btnFieldMonitorRun
            // 
            this.btnFieldMonitorRun.Location = new System.Drawing.Point(215, 265);
            this.btnFieldMonitorRun.Name = "btnFieldMonitorRun";
            this.btnFieldMonitorRun.Size = new System.Drawing.Size(83, 24);
            this.btnFieldMonitorRun.TabIndex = 47;
            this.btnFieldMonitorRun.Text = "Run";
            this.toolTip_Target.SetToolTip(this.btnFieldMonitorRun, "Execute read register");
            this.btnFieldMonitorRun.UseVisualStyleBackColor = true;
            this.btnFieldMonitorRun.Click += new System.EventHandler(this.btnFieldMonitorRun_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnFieldsMonImport);
            this.groupBox3.Controls.Add(this.btnFieldsMonExport);
            this.groupBox3.Controls.Add(this.btnFieldMonitorMoveUp);
            this.groupBox3.Controls.Add(this.btnFieldMonitorMoveDown);
            this.groupBox3.Controls.Add(this.btnFieldMonitorRemove);
            this.groupBox3.Controls.Add(this.btnFieldMonitorEdit);
            this.groupBox3.Controls.Add(this.btnFieldMonitorAdd);
            this.groupBox3.Controls.Add(this.dgvFieldMonitor);
            this.groupBox3.Location = new System.Drawing.Point(6, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(510, 254);
            this.groupBox3.TabIndex = 46;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Target Register List";
            // 
            // btnFieldsMonImport
            // 
            this.btnFieldsMonImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFieldsMonImport.Image = ((System.Drawing.Image)(resources.GetObject("btnFieldsMonImport.Image")));
            this.btnFieldsMonImport.Location = new System.Drawing.Point(434, 9);
            this.btnFieldsMonImport.Name = "btnFieldsMonImport";
            this.btnFieldsMonImport.Size = new System.Drawing.Size(28, 28);
            this.btnFieldsMonImport.TabIndex = 49;
            this.btnFieldsMonImport.UseVisualStyleBackColor = true;
            this.btnFieldsMonImport.Click += new System.EventHandler(this.btnFieldsMonImport_Click);
            // 
            // btnFieldsMonExport
            // 
            this.btnFieldsMonExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFieldsMonExport.Image = ((System.Drawing.Image)(resources.GetObject("btnFieldsMonExport.Image")));
            this.btnFieldsMonExport.Location = new System.Drawing.Point(466, 9);
            this.btnFieldsMonExport.Name = "btnFieldsMonExport";
            this.btnFieldsMonExport.Size = new System.Drawing.Size(28, 28);
            this.btnFieldsMonExport.TabIndex = 48;
            this.btnFieldsMonExport.UseVisualStyleBackColor = true;
            this.btnFieldsMonExport.Click += new System.EventHandler(this.btnFieldsMonExport_Click);
            // 
            // btnFieldMonitorMoveUp
            // 
            this.btnFieldMonitorMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFieldMonitorMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("btnFieldMonitorMoveUp.Image")));
            this.btnFieldMonitorMoveUp.Location = new System.Drawing.Point(371, 12);
            this.btnFieldMonitorMoveUp.Name = "btnFieldMonitorMoveUp";
            this.btnFieldMonitorMoveUp.Size = new System.Drawing.Size(24, 24);
            this.btnFieldMonitorMoveUp.TabIndex = 47;
            this.btnFieldMonitorMoveUp.Text = "x";
            this.btnFieldMonitorMoveUp.UseVisualStyleBackColor = true;
            this.btnFieldMonitorMoveUp.Click += new System.EventHandler(this.btnFieldMonitorMoveUp_Click);
            // 
            // btnFieldMonitorMoveDown
            // 
            this.btnFieldMonitorMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFieldMonitorMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("btnFieldMonitorMoveDown.Image")));
            this.btnFieldMonitorMoveDown.Location = new System.Drawing.Point(400, 12);
            this.btnFieldMonitorMoveDown.Name = "btnFieldMonitorMoveDown";
            this.btnFieldMonitorMoveDown.Size = new System.Drawing.Size(24, 24);
            this.btnFieldMonitorMoveDown.TabIndex = 46;
            this.btnFieldMonitorMoveDown.UseVisualStyleBackColor = true;
            this.btnFieldMonitorMoveDown.Click += new System.EventHandler(this.btnFieldMonitorMoveDown_Click);
            // 
            // btnFieldMonitorRemove
            // 
            this.btnFieldMonitorRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFieldMonitorRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnFieldMonitorRemove.Image")));
            this.btnFieldMonitorRemove.Location = new System.Drawing.Point(313, 12);
            this.btnFieldMonitorRemove.Name = "btnFieldMonitorRemove";
            this.btnFieldMonitorRemove.Size = new System.Drawing.Size(24, 24);
            this.btnFieldMonitorRemove.TabIndex = 45;
            this.btnFieldMonitorRemove.Text = "x";
            this.btnFieldMonitorRemove.UseVisualStyleBackColor = true;
            this.btnFieldMonitorRemove.Click += new System.EventHandler(this.btnFieldMonitorRemove_Click);
            // 
            // btnFieldMonitorEdit
            // 
            this.btnFieldMonitorEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFieldMonitorEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnFieldMonitorEdit.Image")));
            this.btnFieldMonitorEdit.Location = new System.Drawing.Point(342, 12);
            this.btnFieldMonitorEdit.Name = "btnFieldMonitorEdit";
            this.btnFieldMonitorEdit.Size = new System.Drawing.Size(24, 24);
            this.btnFieldMonitorEdit.TabIndex = 44;
            this.btnFieldMonitorEdit.UseVisualStyleBackColor = true;
            this.btnFieldMonitorEdit.Click += new System.EventHandler(this.btnFieldMonitorEdit_Click);
            // 
            // btnFieldMonitorAdd
            // 
            this.btnFieldMonitorAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFieldMonitorAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnFieldMonitorAdd.Image")));
            this.btnFieldMonitorAdd.Location = new System.Drawing.Point(284, 12);
            this.btnFieldMonitorAdd.Name = "btnFieldMonitorAdd";
            this.btnFieldMonitorAdd.Size = new System.Drawing.Size(24, 24);
            this.btnFieldMonitorAdd.TabIndex = 43;
            this.btnFieldMonitorAdd.UseVisualStyleBackColor = true;
            this.btnFieldMonitorAdd.Click += new System.EventHandler(this.btnFieldMonitorAdd_Click);
            // 
            // dgvFieldMonitor
            // 
            this.dgvFieldMonitor.AllowUserToAddRows = false;
            this.dgvFieldMonitor.AllowUserToDeleteRows = false;
            this.dgvFieldMonitor.AllowUserToResizeRows = false;
            this.dgvFieldMonitor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvFieldMonitor.BackgroundColor = System.Drawing.Color.MintCream;
            this.dgvFieldMonitor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFieldMonitor.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvFieldMonitor.ColumnHeadersHeight = 28;
            this.dgvFieldMonitor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFieldMonitor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column5,
            this.Column2,
            this.Column1,
            this.Column3,
            this.Column4});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFieldMonitor.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvFieldMonitor.Location = new System.Drawing.Point(6, 39);
            this.dgvFieldMonitor.Name = "dgvFieldMonitor";
            this.dgvFieldMonitor.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFieldMonitor.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvFieldMonitor.RowHeadersVisible = false;
            this.dgvFieldMonitor.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFieldMonitor.Size = new System.Drawing.Size(500, 210);
            this.dgvFieldMonitor.TabIndex = 42;
            this.dgvFieldMonitor.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFieldMonitor_CellDoubleClick);
            // 
            // Column5
            // 
            this.Column5.HeaderText = "En";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column5.Width = 40;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Reg Name";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 175;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "TARGET LABEL";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 130;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Address";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 80;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Results";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 60;
            // 
            // btnSaveFieldMonitor
            // 
            this.btnSaveFieldMonitor.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveFieldMonitor.Image")));
            this.btnSaveFieldMonitor.Location = new System.Drawing.Point(490, 291);
            this.btnSaveFieldMonitor.Name = "btnSaveFieldMonitor";
            this.btnSaveFieldMonitor.Size = new System.Drawing.Size(26, 26);
            this.btnSaveFieldMonitor.TabIndex = 43;
            this.toolTip_Target.SetToolTip(this.btnSaveFieldMonitor, "Export Results");
            this.btnSaveFieldMonitor.UseVisualStyleBackColor = true;
            this.btnSaveFieldMonitor.Click += new System.EventHandler(this.btnSaveFieldMonitor_Click);
            // 
            // lblFieldMonResults
            // 
            this.lblFieldMonResults.AutoSize = true;
            this.lblFieldMonResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFieldMonResults.Location = new System.Drawing.Point(3, 295);
            this.lblFieldMonResults.Name = "lblFieldMonResults";
            this.lblFieldMonResults.Size = new System.Drawing.Size(55, 17);
            this.lblFieldMonResults.TabIndex = 45;
            this.lblFieldMonResults.Text = "Results";
            // 
            // rchTxMonitorResults
            // 
            this.rchTxMonitorResults.BackColor = System.Drawing.Color.White;
            this.rchTxMonitorResults.ContextMenuStrip = this.ctxtTargetProgRightClick;
            this.rchTxMonitorResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rchTxMonitorResults.Location = new System.Drawing.Point(3, 320);
            this.rchTxMonitorResults.Name = "rchTxMonitorResults";
            this.rchTxMonitorResults.ReadOnly = true;
            this.rchTxMonitorResults.Size = new System.Drawing.Size(513, 216);
            this.rchTxMonitorResults.TabIndex = 44;
            this.rchTxMonitorResults.TabStop = false;
            this.rchTxMonitorResults.Text = "";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Text Files (*.xml)|*.xml|Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
            this.openFileDialog1.Title = "Open";
            // 
            // btnTpRefresh
            // 
            this.btnTpRefresh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTpRefresh.BackgroundImage")));
            this.btnTpRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTpRefresh.Location = new System.Drawing.Point(504, 9);
            this.btnTpRefresh.Name = "btnTpRefresh";
            this.btnTpRefresh.Size = new System.Drawing.Size(34, 21);
            this.btnTpRefresh.TabIndex = 32;
            this.toolTip_Target.SetToolTip(this.btnTpRefresh, "refresh");
            this.btnTpRefresh.UseVisualStyleBackColor = true;
            this.btnTpRefresh.Click += new System.EventHandler(this.btnTpRefresh_Click);
            // 
            // adi_a2b_target_properties_win
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(544, 588);
            this.Controls.Add(this.btnTpRefresh);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(560, 799);
            this.MinimumSize = new System.Drawing.Size(560, 570);
            this.Name = "adi_a2b_target_properties_win";
            this.Text = "Target Settings";
            this.Load += new System.EventHandler(this.adi_a2b_target_properties_win_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.adi_a2b_target_properties_win_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.adi_a2b_target_properties_win_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gpNetworkClkSrc.ResumeLayout(false);
            this.gpNetworkClkSrc.PerformLayout();
            this.gpDebugSettings.ResumeLayout(false);
            this.gpDebugSettings.PerformLayout();
            this.gbStackInterface.ResumeLayout(false);
            this.gbStackInterface.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUpReDiscInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupNumAttemptsFault)).EndInit();
            this.gpCommInterface.ResumeLayout(false);
            this.gpCommInterface.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gpDscvryMode.ResumeLayout(false);
            this.gpDscvryMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUpDwnRediscWaitTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupDiscoveryStartDelay)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.gpBlockRegReadWrite.ResumeLayout(false);
            this.gpBlockRegReadWrite.PerformLayout();
            this.ctxtTargetProgRightClick.ResumeLayout(false);
            this.gpRegReadWrite.ResumeLayout(false);
            this.gpRegReadWrite.PerformLayout();
            this.panelCommonRegOp.ResumeLayout(false);
            this.panelCommonRegOp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hexUpDownAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hexUpDownSPICmd)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFieldMonitor)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
