namespace A2B.calc
{
    partial class NodePwrUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabCtrlPowerSettings = new System.Windows.Forms.TabControl();
            this.lblRegVolt = new System.Windows.Forms.Label();
            this.lblCableLengthAside = new System.Windows.Forms.Label();
            this.lblRVSSN = new System.Windows.Forms.Label();
            this.lblIovdd = new System.Windows.Forms.Label();
            this.lblPeriCurrent1 = new System.Windows.Forms.Label();
            this.lblPeriCurrent2 = new System.Windows.Forms.Label();
            this.nupVReg = new System.Windows.Forms.NumericUpDown();
            this.nupNegBiasPmosSwitchOnR = new System.Windows.Forms.NumericUpDown();
            this.nupIiovdd_vout2 = new System.Windows.Forms.NumericUpDown();
            this.nupIvext1 = new System.Windows.Forms.NumericUpDown();
            this.nupIvext2 = new System.Windows.Forms.NumericUpDown();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.gpBxI = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.nupIiovdd_vout1 = new System.Windows.Forms.NumericUpDown();
            this.nupIvRegPeri = new System.Windows.Forms.NumericUpDown();
            this.gpBxR = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nupShortCircuitProtectR = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.nupInductorDcR = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.nupPosBiasPmosSwitchOnR = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.nupCableR = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.nupConnectionR = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.nupLoclPwrdApAnR = new System.Windows.Forms.NumericUpDown();
            this.gpBxV = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.nupVDoide3 = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.nupVDoide1 = new System.Windows.Forms.NumericUpDown();
            this.txtBxCableLen = new System.Windows.Forms.TextBox();
            this.txtBxPwrSrc = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.nupVReg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupNegBiasPmosSwitchOnR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupIiovdd_vout2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupIvext1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupIvext2)).BeginInit();
            this.gpBxI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupIiovdd_vout1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupIvRegPeri)).BeginInit();
            this.gpBxR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupShortCircuitProtectR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupInductorDcR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupPosBiasPmosSwitchOnR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupCableR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupConnectionR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupLoclPwrdApAnR)).BeginInit();
            this.gpBxV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupVDoide3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupVDoide1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabCtrlPowerSettings
            // 
            this.tabCtrlPowerSettings.Location = new System.Drawing.Point(6, 19);
            this.tabCtrlPowerSettings.Name = "tabCtrlPowerSettings";
            this.tabCtrlPowerSettings.SelectedIndex = 0;
            this.tabCtrlPowerSettings.Size = new System.Drawing.Size(240, 283);
            this.tabCtrlPowerSettings.TabIndex = 0;
            // 
            // lblRegVolt
            // 
            this.lblRegVolt.AutoSize = true;
            this.lblRegVolt.Location = new System.Drawing.Point(1, 26);
            this.lblRegVolt.Name = "lblRegVolt";
            this.lblRegVolt.Size = new System.Drawing.Size(53, 13);
            this.lblRegVolt.TabIndex = 1;
            this.lblRegVolt.Text = "VReg (V)";
            // 
            // lblCableLengthAside
            // 
            this.lblCableLengthAside.AutoSize = true;
            this.lblCableLengthAside.Location = new System.Drawing.Point(274, 10);
            this.lblCableLengthAside.Name = "lblCableLengthAside";
            this.lblCableLengthAside.Size = new System.Drawing.Size(105, 13);
            this.lblCableLengthAside.TabIndex = 2;
            this.lblCableLengthAside.Text = "Cable Length Aside";
            // 
            // lblRVSSN
            // 
            this.lblRVSSN.AutoSize = true;
            this.lblRVSSN.Location = new System.Drawing.Point(5, 116);
            this.lblRVSSN.Name = "lblRVSSN";
            this.lblRVSSN.Size = new System.Drawing.Size(85, 13);
            this.lblRVSSN.TabIndex = 3;
            this.lblRVSSN.Text = "R_NegBiasPMOS";
            // 
            // lblIovdd
            // 
            this.lblIovdd.AutoSize = true;
            this.lblIovdd.Location = new System.Drawing.Point(4, 116);
            this.lblIovdd.Name = "lblIovdd";
            this.lblIovdd.Size = new System.Drawing.Size(50, 13);
            this.lblIovdd.TabIndex = 4;
            this.lblIovdd.Text = "Iovdd_2 ";
            // 
            // lblPeriCurrent1
            // 
            this.lblPeriCurrent1.AutoSize = true;
            this.lblPeriCurrent1.Location = new System.Drawing.Point(4, 26);
            this.lblPeriCurrent1.Name = "lblPeriCurrent1";
            this.lblPeriCurrent1.Size = new System.Drawing.Size(69, 13);
            this.lblPeriCurrent1.TabIndex = 5;
            this.lblPeriCurrent1.Text = "Ivext_1 (mA)";
            // 
            // lblPeriCurrent2
            // 
            this.lblPeriCurrent2.AutoSize = true;
            this.lblPeriCurrent2.Location = new System.Drawing.Point(4, 55);
            this.lblPeriCurrent2.Name = "lblPeriCurrent2";
            this.lblPeriCurrent2.Size = new System.Drawing.Size(69, 13);
            this.lblPeriCurrent2.TabIndex = 6;
            this.lblPeriCurrent2.Text = "Ivext_2 (mA)";
            // 
            // nupVReg
            // 
            this.nupVReg.DecimalPlaces = 2;
            this.nupVReg.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nupVReg.Location = new System.Drawing.Point(73, 22);
            this.nupVReg.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.nupVReg.Minimum = new decimal(new int[] {
            370,
            0,
            0,
            131072});
            this.nupVReg.Name = "nupVReg";
            this.nupVReg.Size = new System.Drawing.Size(51, 20);
            this.nupVReg.TabIndex = 0;
            this.nupVReg.Value = new decimal(new int[] {
            840,
            0,
            0,
            131072});
            // 
            // nupNegBiasPmosSwitchOnR
            // 
            this.nupNegBiasPmosSwitchOnR.DecimalPlaces = 2;
            this.nupNegBiasPmosSwitchOnR.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nupNegBiasPmosSwitchOnR.Location = new System.Drawing.Point(99, 112);
            this.nupNegBiasPmosSwitchOnR.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nupNegBiasPmosSwitchOnR.Name = "nupNegBiasPmosSwitchOnR";
            this.nupNegBiasPmosSwitchOnR.Size = new System.Drawing.Size(51, 20);
            this.nupNegBiasPmosSwitchOnR.TabIndex = 0;
            this.nupNegBiasPmosSwitchOnR.Value = new decimal(new int[] {
            120,
            0,
            0,
            131072});
            // 
            // nupIiovdd_vout2
            // 
            this.nupIiovdd_vout2.DecimalPlaces = 2;
            this.nupIiovdd_vout2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nupIiovdd_vout2.Location = new System.Drawing.Point(84, 112);
            this.nupIiovdd_vout2.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.nupIiovdd_vout2.Name = "nupIiovdd_vout2";
            this.nupIiovdd_vout2.Size = new System.Drawing.Size(51, 20);
            this.nupIiovdd_vout2.TabIndex = 0;
            this.nupIiovdd_vout2.Value = new decimal(new int[] {
            7,
            0,
            0,
            65536});
            // 
            // nupIvext1
            // 
            this.nupIvext1.DecimalPlaces = 2;
            this.nupIvext1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nupIvext1.Location = new System.Drawing.Point(84, 22);
            this.nupIvext1.Name = "nupIvext1";
            this.nupIvext1.Size = new System.Drawing.Size(51, 20);
            this.nupIvext1.TabIndex = 0;
            // 
            // nupIvext2
            // 
            this.nupIvext2.DecimalPlaces = 2;
            this.nupIvext2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nupIvext2.Location = new System.Drawing.Point(84, 51);
            this.nupIvext2.Name = "nupIvext2";
            this.nupIvext2.Size = new System.Drawing.Size(51, 20);
            this.nupIvext2.TabIndex = 0;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "A2BCalc";
            this.notifyIcon1.Visible = true;
            // 
            // gpBxI
            // 
            this.gpBxI.Controls.Add(this.lblPeriCurrent1);
            this.gpBxI.Controls.Add(this.nupIvext2);
            this.gpBxI.Controls.Add(this.nupIvext1);
            this.gpBxI.Controls.Add(this.label8);
            this.gpBxI.Controls.Add(this.label10);
            this.gpBxI.Controls.Add(this.lblIovdd);
            this.gpBxI.Controls.Add(this.lblPeriCurrent2);
            this.gpBxI.Controls.Add(this.nupIiovdd_vout1);
            this.gpBxI.Controls.Add(this.nupIvRegPeri);
            this.gpBxI.Controls.Add(this.nupIiovdd_vout2);
            this.gpBxI.Location = new System.Drawing.Point(4, 35);
            this.gpBxI.Name = "gpBxI";
            this.gpBxI.Size = new System.Drawing.Size(139, 204);
            this.gpBxI.TabIndex = 8;
            this.gpBxI.TabStop = false;
            this.gpBxI.Text = "I (Base On Current : 1.07mA)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(4, 144);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(69, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Iovdd_RegPeri";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(4, 86);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(50, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "Iovdd_1 ";
            // 
            // nupIiovdd_vout1
            // 
            this.nupIiovdd_vout1.DecimalPlaces = 2;
            this.nupIiovdd_vout1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nupIiovdd_vout1.Location = new System.Drawing.Point(84, 82);
            this.nupIiovdd_vout1.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.nupIiovdd_vout1.Name = "nupIiovdd_vout1";
            this.nupIiovdd_vout1.Size = new System.Drawing.Size(51, 20);
            this.nupIiovdd_vout1.TabIndex = 0;
            this.nupIiovdd_vout1.Value = new decimal(new int[] {
            7,
            0,
            0,
            65536});
            // 
            // nupIvRegPeri
            // 
            this.nupIvRegPeri.DecimalPlaces = 2;
            this.nupIvRegPeri.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nupIvRegPeri.Location = new System.Drawing.Point(84, 140);
            this.nupIvRegPeri.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.nupIvRegPeri.Name = "nupIvRegPeri";
            this.nupIvRegPeri.Size = new System.Drawing.Size(51, 20);
            this.nupIvRegPeri.TabIndex = 0;
            this.nupIvRegPeri.Value = new decimal(new int[] {
            7,
            0,
            0,
            65536});
            // 
            // gpBxR
            // 
            this.gpBxR.Controls.Add(this.label2);
            this.gpBxR.Controls.Add(this.nupShortCircuitProtectR);
            this.gpBxR.Controls.Add(this.label1);
            this.gpBxR.Controls.Add(this.nupInductorDcR);
            this.gpBxR.Controls.Add(this.label3);
            this.gpBxR.Controls.Add(this.nupPosBiasPmosSwitchOnR);
            this.gpBxR.Controls.Add(this.label5);
            this.gpBxR.Controls.Add(this.nupCableR);
            this.gpBxR.Controls.Add(this.label4);
            this.gpBxR.Controls.Add(this.nupConnectionR);
            this.gpBxR.Controls.Add(this.lblRVSSN);
            this.gpBxR.Controls.Add(this.nupNegBiasPmosSwitchOnR);
            this.gpBxR.Location = new System.Drawing.Point(150, 36);
            this.gpBxR.Name = "gpBxR";
            this.gpBxR.Size = new System.Drawing.Size(156, 202);
            this.gpBxR.TabIndex = 9;
            this.gpBxR.TabStop = false;
            this.gpBxR.Text = "Resistance (ohm)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "ShortCircuitProtect";
            // 
            // nupShortCircuitProtectR
            // 
            this.nupShortCircuitProtectR.DecimalPlaces = 2;
            this.nupShortCircuitProtectR.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nupShortCircuitProtectR.Location = new System.Drawing.Point(99, 51);
            this.nupShortCircuitProtectR.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nupShortCircuitProtectR.Name = "nupShortCircuitProtectR";
            this.nupShortCircuitProtectR.Size = new System.Drawing.Size(51, 20);
            this.nupShortCircuitProtectR.TabIndex = 0;
            this.nupShortCircuitProtectR.Value = new decimal(new int[] {
            120,
            0,
            0,
            131072});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Inductor DC";
            // 
            // nupInductorDcR
            // 
            this.nupInductorDcR.DecimalPlaces = 2;
            this.nupInductorDcR.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nupInductorDcR.Location = new System.Drawing.Point(99, 22);
            this.nupInductorDcR.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nupInductorDcR.Name = "nupInductorDcR";
            this.nupInductorDcR.Size = new System.Drawing.Size(51, 20);
            this.nupInductorDcR.TabIndex = 0;
            this.nupInductorDcR.Value = new decimal(new int[] {
            120,
            0,
            0,
            131072});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "R_PosBiasPMOS";
            // 
            // nupPosBiasPmosSwitchOnR
            // 
            this.nupPosBiasPmosSwitchOnR.DecimalPlaces = 2;
            this.nupPosBiasPmosSwitchOnR.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nupPosBiasPmosSwitchOnR.Location = new System.Drawing.Point(99, 81);
            this.nupPosBiasPmosSwitchOnR.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nupPosBiasPmosSwitchOnR.Name = "nupPosBiasPmosSwitchOnR";
            this.nupPosBiasPmosSwitchOnR.Size = new System.Drawing.Size(51, 20);
            this.nupPosBiasPmosSwitchOnR.TabIndex = 0;
            this.nupPosBiasPmosSwitchOnR.Value = new decimal(new int[] {
            120,
            0,
            0,
            131072});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 172);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "cable";
            // 
            // nupCableR
            // 
            this.nupCableR.DecimalPlaces = 2;
            this.nupCableR.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nupCableR.Location = new System.Drawing.Point(99, 167);
            this.nupCableR.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nupCableR.Name = "nupCableR";
            this.nupCableR.Size = new System.Drawing.Size(51, 20);
            this.nupCableR.TabIndex = 0;
            this.nupCableR.Value = new decimal(new int[] {
            120,
            0,
            0,
            131072});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 144);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Connection";
            // 
            // nupConnectionR
            // 
            this.nupConnectionR.DecimalPlaces = 2;
            this.nupConnectionR.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nupConnectionR.Location = new System.Drawing.Point(99, 140);
            this.nupConnectionR.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nupConnectionR.Name = "nupConnectionR";
            this.nupConnectionR.Size = new System.Drawing.Size(51, 20);
            this.nupConnectionR.TabIndex = 0;
            this.nupConnectionR.Value = new decimal(new int[] {
            120,
            0,
            0,
            131072});
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 155);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(39, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "LocPwr";
            this.label9.Visible = false;
            // 
            // nupLoclPwrdApAnR
            // 
            this.nupLoclPwrdApAnR.DecimalPlaces = 2;
            this.nupLoclPwrdApAnR.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nupLoclPwrdApAnR.Location = new System.Drawing.Point(72, 153);
            this.nupLoclPwrdApAnR.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.nupLoclPwrdApAnR.Name = "nupLoclPwrdApAnR";
            this.nupLoclPwrdApAnR.Size = new System.Drawing.Size(51, 20);
            this.nupLoclPwrdApAnR.TabIndex = 0;
            this.nupLoclPwrdApAnR.Value = new decimal(new int[] {
            120,
            0,
            0,
            131072});
            this.nupLoclPwrdApAnR.Visible = false;
            // 
            // gpBxV
            // 
            this.gpBxV.Controls.Add(this.label7);
            this.gpBxV.Controls.Add(this.nupVDoide3);
            this.gpBxV.Controls.Add(this.label6);
            this.gpBxV.Controls.Add(this.nupVDoide1);
            this.gpBxV.Controls.Add(this.lblRegVolt);
            this.gpBxV.Controls.Add(this.nupVReg);
            this.gpBxV.Controls.Add(this.label9);
            this.gpBxV.Controls.Add(this.nupLoclPwrdApAnR);
            this.gpBxV.Location = new System.Drawing.Point(314, 37);
            this.gpBxV.Name = "gpBxV";
            this.gpBxV.Size = new System.Drawing.Size(131, 201);
            this.gpBxV.TabIndex = 10;
            this.gpBxV.TabStop = false;
            this.gpBxV.Text = "Voltage (V)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(1, 85);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "VDoide_NegB";
            // 
            // nupVDoide3
            // 
            this.nupVDoide3.DecimalPlaces = 2;
            this.nupVDoide3.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nupVDoide3.Location = new System.Drawing.Point(73, 81);
            this.nupVDoide3.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.nupVDoide3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nupVDoide3.Name = "nupVDoide3";
            this.nupVDoide3.Size = new System.Drawing.Size(51, 20);
            this.nupVDoide3.TabIndex = 0;
            this.nupVDoide3.Value = new decimal(new int[] {
            840,
            0,
            0,
            131072});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(1, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "VDoide_PosB";
            // 
            // nupVDoide1
            // 
            this.nupVDoide1.DecimalPlaces = 2;
            this.nupVDoide1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nupVDoide1.Location = new System.Drawing.Point(73, 51);
            this.nupVDoide1.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.nupVDoide1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nupVDoide1.Name = "nupVDoide1";
            this.nupVDoide1.Size = new System.Drawing.Size(51, 20);
            this.nupVDoide1.TabIndex = 0;
            this.nupVDoide1.Value = new decimal(new int[] {
            840,
            0,
            0,
            131072});
            // 
            // txtBxCableLen
            // 
            this.txtBxCableLen.BackColor = System.Drawing.SystemColors.Control;
            this.txtBxCableLen.Location = new System.Drawing.Point(385, 7);
            this.txtBxCableLen.Name = "txtBxCableLen";
            this.txtBxCableLen.ReadOnly = true;
            this.txtBxCableLen.Size = new System.Drawing.Size(37, 20);
            this.txtBxCableLen.TabIndex = 13;
            this.txtBxCableLen.Text = "0.5m";
            // 
            // txtBxPwrSrc
            // 
            this.txtBxPwrSrc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBxPwrSrc.Location = new System.Drawing.Point(4, 7);
            this.txtBxPwrSrc.Name = "txtBxPwrSrc";
            this.txtBxPwrSrc.ReadOnly = true;
            this.txtBxPwrSrc.Size = new System.Drawing.Size(139, 20);
            this.txtBxPwrSrc.TabIndex = 14;
            this.txtBxPwrSrc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // NodePwrUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtBxPwrSrc);
            this.Controls.Add(this.txtBxCableLen);
            this.Controls.Add(this.gpBxV);
            this.Controls.Add(this.gpBxR);
            this.Controls.Add(this.gpBxI);
            this.Controls.Add(this.lblCableLengthAside);
            this.Name = "NodePwrUI";
            this.Size = new System.Drawing.Size(450, 246);
            ((System.ComponentModel.ISupportInitialize)(this.nupVReg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupNegBiasPmosSwitchOnR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupIiovdd_vout2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupIvext1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupIvext2)).EndInit();
            this.gpBxI.ResumeLayout(false);
            this.gpBxI.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupIiovdd_vout1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupIvRegPeri)).EndInit();
            this.gpBxR.ResumeLayout(false);
            this.gpBxR.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupShortCircuitProtectR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupInductorDcR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupPosBiasPmosSwitchOnR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupCableR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupConnectionR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupLoclPwrdApAnR)).EndInit();
            this.gpBxV.ResumeLayout(false);
            this.gpBxV.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupVDoide3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupVDoide1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabCtrlPowerSettings;
        private System.Windows.Forms.Label lblRegVolt;
        private System.Windows.Forms.Label lblCableLengthAside;
        private System.Windows.Forms.Label lblRVSSN;
        private System.Windows.Forms.Label lblIovdd;
        private System.Windows.Forms.Label lblPeriCurrent1;
        private System.Windows.Forms.Label lblPeriCurrent2;
        private System.Windows.Forms.NumericUpDown nupVReg;
        private System.Windows.Forms.NumericUpDown nupNegBiasPmosSwitchOnR;
        private System.Windows.Forms.NumericUpDown nupIiovdd_vout2;
        private System.Windows.Forms.NumericUpDown nupIvext1;
        private System.Windows.Forms.NumericUpDown nupIvext2;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.GroupBox gpBxI;
        private System.Windows.Forms.GroupBox gpBxR;
        private System.Windows.Forms.GroupBox gpBxV;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nupShortCircuitProtectR;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nupInductorDcR;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nupPosBiasPmosSwitchOnR;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown nupCableR;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nupConnectionR;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nupVDoide3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nupVDoide1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown nupIvRegPeri;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown nupLoclPwrdApAnR;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown nupIiovdd_vout1;
        private System.Windows.Forms.TextBox txtBxCableLen;
        private System.Windows.Forms.TextBox txtBxPwrSrc;
    }
}
