namespace A2B
{
    partial class adi_a2b_slave243x_ctrl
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
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblRxCh = new System.Windows.Forms.Label();
            this.lblTxCh = new System.Windows.Forms.Label();
            this.lblI2C = new System.Windows.Forms.Label();
            this.lblRx0 = new System.Windows.Forms.Label();
            this.lblRx1 = new System.Windows.Forms.Label();
            this.lblTx1 = new System.Windows.Forms.Label();
            this.lblTx0 = new System.Windows.Forms.Label();
            this.lblBpin = new System.Windows.Forms.Label();
            this.SlaveCtrl_tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.NumTextBoxTxCh = new ParametricEQControl.NumericTextBox();
            this.NumTextBoxRxCh = new ParametricEQControl.NumericTextBox();
            this.lblApin = new System.Windows.Forms.Label();
            this.cmbxPartNum = new System.Windows.Forms.ComboBox();
            this.spiLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblRxCh
            // 
            this.lblRxCh.AutoSize = true;
            this.lblRxCh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRxCh.Location = new System.Drawing.Point(19, 5);
            this.lblRxCh.Name = "lblRxCh";
            this.lblRxCh.Size = new System.Drawing.Size(41, 13);
            this.lblRxCh.TabIndex = 0;
            this.lblRxCh.Text = "RxChannel";
            this.SlaveCtrl_tooltip.SetToolTip(this.lblRxCh, "Number of audio data channels that node is receiving from controller");
            // 
            // lblTxCh
            // 
            this.lblTxCh.AutoSize = true;
            this.lblTxCh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTxCh.Location = new System.Drawing.Point(19, 46);
            this.lblTxCh.Name = "lblTxCh";
            this.lblTxCh.Size = new System.Drawing.Size(40, 13);
            this.lblTxCh.TabIndex = 1;
            this.lblTxCh.Text = "TxChannel";
            this.SlaveCtrl_tooltip.SetToolTip(this.lblTxCh, "Number of audio data channels that node is transmiting");
            // 
            // lblI2C
            // 
            this.lblI2C.AutoSize = true;
            this.lblI2C.BackColor = System.Drawing.Color.Transparent;
            this.lblI2C.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblI2C.ForeColor = System.Drawing.Color.Black;
            this.lblI2C.Location = new System.Drawing.Point(69, 2);
            this.lblI2C.Name = "lblI2C";
            this.lblI2C.Size = new System.Drawing.Size(20, 12);
            this.lblI2C.TabIndex = 4;
            this.lblI2C.Text = "I2C";
            // 
            // lblRx0
            // 
            this.lblRx0.AutoSize = true;
            this.lblRx0.BackColor = System.Drawing.Color.Transparent;
            this.lblRx0.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx0.Location = new System.Drawing.Point(63, 29);
            this.lblRx0.Name = "lblRx0";
            this.lblRx0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblRx0.Size = new System.Drawing.Size(26, 12);
            this.lblRx0.TabIndex = 5;
            this.lblRx0.Text = "Rx0";
            // 
            // lblRx1
            // 
            this.lblRx1.AutoSize = true;
            this.lblRx1.BackColor = System.Drawing.Color.Transparent;
            this.lblRx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx1.Location = new System.Drawing.Point(63, 42);
            this.lblRx1.Name = "lblRx1";
            this.lblRx1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblRx1.Size = new System.Drawing.Size(26, 12);
            this.lblRx1.TabIndex = 6;
            this.lblRx1.Text = "Rx1";
            // 
            // lblTx1
            // 
            this.lblTx1.AutoSize = true;
            this.lblTx1.BackColor = System.Drawing.Color.Transparent;
            this.lblTx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTx1.Location = new System.Drawing.Point(63, 70);
            this.lblTx1.Name = "lblTx1";
            this.lblTx1.Size = new System.Drawing.Size(26, 12);
            this.lblTx1.TabIndex = 8;
            this.lblTx1.Text = "Tx1";
            this.lblTx1.Click += new System.EventHandler(this.lblTx1_Click);
            // 
            // lblTx0
            // 
            this.lblTx0.AutoSize = true;
            this.lblTx0.BackColor = System.Drawing.Color.Transparent;
            this.lblTx0.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTx0.Location = new System.Drawing.Point(63, 56);
            this.lblTx0.Name = "lblTx0";
            this.lblTx0.Size = new System.Drawing.Size(26, 12);
            this.lblTx0.TabIndex = 7;
            this.lblTx0.Text = "Tx0";
            // 
            // lblBpin
            // 
            this.lblBpin.AutoSize = true;
            this.lblBpin.BackColor = System.Drawing.Color.Transparent;
            this.lblBpin.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBpin.ForeColor = System.Drawing.Color.Black;
            this.lblBpin.Location = new System.Drawing.Point(78, 97);
            this.lblBpin.Name = "lblBpin";
            this.lblBpin.Size = new System.Drawing.Size(11, 12);
            this.lblBpin.TabIndex = 9;
            this.lblBpin.Text = "B";
            // 
            // NumTextBoxTxCh
            // 
            this.NumTextBoxTxCh.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.NumTextBoxTxCh.Decimals = ((uint)(0u));
            this.NumTextBoxTxCh.Location = new System.Drawing.Point(28, 63);
            this.NumTextBoxTxCh.Maximum = 100;
            this.NumTextBoxTxCh.Minimum = 0;
            this.NumTextBoxTxCh.Name = "NumTextBoxTxCh";
            this.NumTextBoxTxCh.ReadOnly = true;
            this.NumTextBoxTxCh.ShowAsRatio = false;
            this.NumTextBoxTxCh.Size = new System.Drawing.Size(19, 20);
            this.NumTextBoxTxCh.Suffix = null;
            this.NumTextBoxTxCh.TabIndex = 3;
            this.NumTextBoxTxCh.Text = "0";
            this.NumTextBoxTxCh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxTxCh.Value = 0D;
            // 
            // NumTextBoxRxCh
            // 
            this.NumTextBoxRxCh.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.NumTextBoxRxCh.Decimals = ((uint)(0u));
            this.NumTextBoxRxCh.Location = new System.Drawing.Point(28, 22);
            this.NumTextBoxRxCh.Maximum = 100;
            this.NumTextBoxRxCh.Minimum = 0;
            this.NumTextBoxRxCh.Name = "NumTextBoxRxCh";
            this.NumTextBoxRxCh.ReadOnly = true;
            this.NumTextBoxRxCh.ShowAsRatio = false;
            this.NumTextBoxRxCh.Size = new System.Drawing.Size(20, 20);
            this.NumTextBoxRxCh.Suffix = null;
            this.NumTextBoxRxCh.TabIndex = 2;
            this.NumTextBoxRxCh.Text = "0";
            this.NumTextBoxRxCh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxRxCh.Value = 0D;
            // 
            // lblApin
            // 
            this.lblApin.AutoSize = true;
            this.lblApin.BackColor = System.Drawing.Color.Transparent;
            this.lblApin.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApin.ForeColor = System.Drawing.Color.Black;
            this.lblApin.Location = new System.Drawing.Point(2, 50);
            this.lblApin.Name = "lblApin";
            this.lblApin.Size = new System.Drawing.Size(12, 12);
            this.lblApin.TabIndex = 9;
            this.lblApin.Text = "A";
            // 
            // cmbxPartNum
            // 
            this.cmbxPartNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxPartNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbxPartNum.FormattingEnabled = true;
            this.cmbxPartNum.ItemHeight = 12;
            this.cmbxPartNum.Items.AddRange(new object[] {
            "AD2435",
            "AD2433",
            "AD2431",
            "AD2432"});
            this.cmbxPartNum.Location = new System.Drawing.Point(-1, 94);
            this.cmbxPartNum.Name = "cmbxPartNum";
            this.cmbxPartNum.Size = new System.Drawing.Size(59, 20);
            this.cmbxPartNum.TabIndex = 22;
            this.cmbxPartNum.SelectedIndexChanged += new System.EventHandler(this.cmbxPartNum_SelectedIndexChanged);
            // 
            // spiLabel
            // 
            this.spiLabel.AutoSize = true;
            this.spiLabel.BackColor = System.Drawing.Color.Transparent;
            this.spiLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.spiLabel.ForeColor = System.Drawing.Color.Black;
            this.spiLabel.Location = new System.Drawing.Point(69, 15);
            this.spiLabel.Name = "spiLabel";
            this.spiLabel.Size = new System.Drawing.Size(20, 12);
            this.spiLabel.TabIndex = 23;
            this.spiLabel.Text = "SPI";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(63, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 12);
            this.label2.TabIndex = 24;
            this.label2.Text = "Rx1A";
            // 
            // adi_a2b_slave243x_ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.spiLabel);
            this.Controls.Add(this.cmbxPartNum);
            this.Controls.Add(this.lblRx1);
            this.Controls.Add(this.lblApin);
            this.Controls.Add(this.lblBpin);
            this.Controls.Add(this.lblTx1);
            this.Controls.Add(this.lblTx0);
            this.Controls.Add(this.lblRx0);
            this.Controls.Add(this.lblI2C);
            this.Controls.Add(this.NumTextBoxTxCh);
            this.Controls.Add(this.NumTextBoxRxCh);
            this.Controls.Add(this.lblTxCh);
            this.Controls.Add(this.lblRxCh);
            this.Name = "adi_a2b_slave243x_ctrl";
            this.Size = new System.Drawing.Size(88, 114);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Label lblRxCh;
        protected System.Windows.Forms.Label lblTxCh;
        public ParametricEQControl.NumericTextBox NumTextBoxRxCh;
        public ParametricEQControl.NumericTextBox NumTextBoxTxCh;
        protected System.Windows.Forms.Label lblI2C;
        public System.Windows.Forms.Label lblRx0;
        public System.Windows.Forms.Label lblRx1;
        public System.Windows.Forms.Label lblTx1;
        protected System.Windows.Forms.Label lblTx0;
        protected System.Windows.Forms.Label lblBpin;
        protected System.Windows.Forms.Label lblApin;
        public System.Windows.Forms.ToolTip SlaveCtrl_tooltip;
        public System.Windows.Forms.ComboBox cmbxPartNum;
        protected System.Windows.Forms.Label spiLabel;
        public System.Windows.Forms.Label label2;
    }
}
