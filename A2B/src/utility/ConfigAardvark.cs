/*
 * Shows one adapter's settings in a small form and writes each edit straight back to the
 * PCadapterSettings object passed in, so the caller sees changes as they happen, with no OK or
 * Cancel step. The constructor fills the controls from that object with the change handlers
 * detached, then attaches them again. This keeps the initial values from being written back and
 * keeps each handler attached once. The I2C rate is shown as a two-entry list, the SPI rate as a
 * stepped number, CPOL and CPHA as buttons that toggle between "0" and "1", and the device ID as
 * read-only text.
 */
namespace A2B.utility
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ConfigAardvark : Form
    {
        /// <summary>
        /// The shared settings object; every handler writes into it, and the form holds no copy of
        /// its own.
        /// </summary>
        private PCadapterSettings cfgspiI2C;
        private IContainer components = null;
        private Label label1;
        private Label label2;
        private NumericUpDown nupSPIRate;
        private ComboBox cmbBxI2CRate;
        private Button btnSpiCfgSpiCpha;
        private Button btnSpiCfgSpiCpol;
        public Label label4;
        public Label label3;
        private Label label5;
        private TextBox txtBxDevID;

        public ConfigAardvark(PCadapterSettings adapterSettings)
        {
            this.InitializeComponent();
            this.cfgspiI2C = adapterSettings;
            // InitializeComponent has already attached these handlers. Removing them here means
            // the control assignments below cannot write back, and the += lines further down do
            // not attach a second copy.
            this.btnSpiCfgSpiCpol.Click -= new EventHandler(this.btnSpiCfgSpiCpol_Click);
            this.btnSpiCfgSpiCpha.Click -= new EventHandler(this.btnSpiCfgSpiCpha_Click);
            this.cmbBxI2CRate.SelectedIndexChanged -= new EventHandler(this.cmbBxI2CRate_SelectedIndexChanged);
            this.nupSPIRate.ValueChanged -= new EventHandler(this.nupSPIRate_ValueChanged);
            this.btnSpiCfgSpiCpol.Text = this.cfgspiI2C.cpol;
            this.btnSpiCfgSpiCpha.Text = this.cfgspiI2C.cpha;
            // The highlight colour marks a "1", matching the colours the click handlers use.
            this.btnSpiCfgSpiCpol.BackColor = (this.btnSpiCfgSpiCpol.Text == "1") ? SystemColors.GradientActiveCaption : SystemColors.Control;
            this.btnSpiCfgSpiCpha.BackColor = (this.btnSpiCfgSpiCpha.Text == "1") ? SystemColors.GradientActiveCaption : SystemColors.Control;

            // Any rate other than 100 selects "400 KHz" on screen, but the stored value is left as
            // it is until the user picks an entry.
            if (this.cfgspiI2C.I2CRate == 100)
            {
                this.cmbBxI2CRate.SelectedIndex = 0;
            }
            else
            {
                this.cmbBxI2CRate.SelectedIndex = 1;
            }

            this.txtBxDevID.Text = this.cfgspiI2C.DevID;
            // SPIRate must lie within the control's range of 100 to 8000, because NumericUpDown
            // rejects values outside Minimum and Maximum.
            this.nupSPIRate.Value = (decimal)this.cfgspiI2C.SPIRate;
            this.btnSpiCfgSpiCpol.Click += new EventHandler(this.btnSpiCfgSpiCpol_Click);
            this.btnSpiCfgSpiCpha.Click += new EventHandler(this.btnSpiCfgSpiCpha_Click);
            this.cmbBxI2CRate.SelectedIndexChanged += new EventHandler(this.cmbBxI2CRate_SelectedIndexChanged);
            this.nupSPIRate.ValueChanged += new EventHandler(this.nupSPIRate_ValueChanged);
        }

        /// <summary>
        /// Index 0 is "100 KHz" and anything else maps to 400, so only these two values are ever
        /// written.
        /// </summary>
        private void cmbBxI2CRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbBxI2CRate.SelectedIndex == 0)
            {
                this.cfgspiI2C.I2CRate = 100;
            }
            else
            {
                this.cfgspiI2C.I2CRate = 400;
            }
        }

        /// <summary>
        /// The Increment of 100 applies only to the arrows; a typed value such as 1250 is kept as
        /// it is and cast to int.
        /// </summary>
        private void nupSPIRate_ValueChanged(object sender, EventArgs e)
        {
            this.cfgspiI2C.SPIRate = (int)this.nupSPIRate.Value;
        }

        /// <summary>
        /// Flips "1" to "0" and "0" to "1" along with the colour. Any other text is left unchanged,
        /// but it is still written back below.
        /// </summary>
        private void btnSpiCfgSpiCpol_Click(object sender, EventArgs e)
        {
            if (this.btnSpiCfgSpiCpol.Text == "1")
            {
                this.btnSpiCfgSpiCpol.Text = "0";
                this.btnSpiCfgSpiCpol.BackColor = SystemColors.Control;
            }
            else if (this.btnSpiCfgSpiCpol.Text == "0")
            {
                this.btnSpiCfgSpiCpol.Text = "1";
                this.btnSpiCfgSpiCpol.BackColor = SystemColors.GradientActiveCaption;
            }

            this.cfgspiI2C.cpol = this.btnSpiCfgSpiCpol.Text;
        }

        /// <summary>
        /// Works the same way as the CPOL toggle, but for the CPHA setting.
        /// </summary>
        private void btnSpiCfgSpiCpha_Click(object sender, EventArgs e)
        {
            if (this.btnSpiCfgSpiCpha.Text == "1")
            {
                this.btnSpiCfgSpiCpha.Text = "0";
                this.btnSpiCfgSpiCpha.BackColor = SystemColors.Control;
            }
            else if (this.btnSpiCfgSpiCpha.Text == "0")
            {
                this.btnSpiCfgSpiCpha.Text = "1";
                this.btnSpiCfgSpiCpha.BackColor = SystemColors.GradientActiveCaption;
            }

            this.cfgspiI2C.cpha = this.btnSpiCfgSpiCpha.Text;
        }

        /// <summary>
        /// Disposes the designer's component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the SPI rate to a range of 100 to 8000 in steps of 100 with a default of 1000. Both
        /// buttons start at "1" with the highlight colour, and the constructor then replaces these
        /// values from the settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.nupSPIRate = new NumericUpDown();
            this.cmbBxI2CRate = new ComboBox();
            this.btnSpiCfgSpiCpha = new Button();
            this.btnSpiCfgSpiCpol = new Button();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label5 = new Label();
            this.txtBxDevID = new TextBox();
            this.nupSPIRate.BeginInit();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 0x34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x31, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "I2C_Rate";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x4e, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "SPI Rate (KHz)";
            this.nupSPIRate.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.nupSPIRate.Location = new System.Drawing.Point(0xb5, 88);
            int[] bits = new int[4];
            bits[0] = 0x1f40;
            this.nupSPIRate.Maximum = new decimal(bits);
            bits = new int[4];
            bits[0] = 100;
            this.nupSPIRate.Minimum = new decimal(bits);
            this.nupSPIRate.Name = "nupSPIRate";
            this.nupSPIRate.Size = new System.Drawing.Size(0x5b, 20);
            this.nupSPIRate.TabIndex = 1;
            bits = new int[4];
            bits[0] = 0x3e8;
            this.nupSPIRate.Value = new decimal(bits);
            this.nupSPIRate.ValueChanged += new EventHandler(this.nupSPIRate_ValueChanged);
            this.cmbBxI2CRate.FormattingEnabled = true;
            this.cmbBxI2CRate.Items.AddRange(new object[] { "100 KHz", "400 KHz" });
            this.cmbBxI2CRate.Location = new System.Drawing.Point(0xb5, 0x31);
            this.cmbBxI2CRate.Name = "cmbBxI2CRate";
            this.cmbBxI2CRate.Size = new System.Drawing.Size(0x5b, 0x15);
            this.cmbBxI2CRate.TabIndex = 2;
            this.cmbBxI2CRate.SelectedIndexChanged += new EventHandler(this.cmbBxI2CRate_SelectedIndexChanged);
            this.btnSpiCfgSpiCpha.BackColor = SystemColors.GradientActiveCaption;
            this.btnSpiCfgSpiCpha.Location = new System.Drawing.Point(0xb5, 0xa6);
            this.btnSpiCfgSpiCpha.Name = "btnSpiCfgSpiCpha";
            this.btnSpiCfgSpiCpha.Size = new System.Drawing.Size(0x5b, 0x17);
            this.btnSpiCfgSpiCpha.TabIndex = 0x4a;
            this.btnSpiCfgSpiCpha.Text = "1";
            this.btnSpiCfgSpiCpha.UseVisualStyleBackColor = false;
            this.btnSpiCfgSpiCpha.Click += new EventHandler(this.btnSpiCfgSpiCpha_Click);
            this.btnSpiCfgSpiCpol.BackColor = SystemColors.GradientActiveCaption;
            this.btnSpiCfgSpiCpol.Location = new System.Drawing.Point(0xb5, 0x7f);
            this.btnSpiCfgSpiCpol.Name = "btnSpiCfgSpiCpol";
            this.btnSpiCfgSpiCpol.Size = new System.Drawing.Size(0x5b, 0x17);
            this.btnSpiCfgSpiCpol.TabIndex = 0x49;
            this.btnSpiCfgSpiCpol.Text = "1";
            this.btnSpiCfgSpiCpol.UseVisualStyleBackColor = false;
            this.btnSpiCfgSpiCpol.Click += new EventHandler(this.btnSpiCfgSpiCpol_Click);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 0xab);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0x9a, 13);
            this.label4.TabIndex = 0x48;
            this.label4.Text = "Configure SPI CPHA (clock phase)";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 0x84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x8c, 13);
            this.label3.TabIndex = 0x47;
            this.label3.Text = "Configure SPI CPOL (clock polarity)";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 0x12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0x37, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Device ID";
            this.txtBxDevID.Location = new System.Drawing.Point(0xb5, 13);
            this.txtBxDevID.Name = "txtBxDevID";
            this.txtBxDevID.ReadOnly = true;
            this.txtBxDevID.Size = new System.Drawing.Size(0x5b, 20);
            this.txtBxDevID.TabIndex = 0x4b;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MintCream;
            base.ClientSize = new System.Drawing.Size(0x125, 0xcb);
            base.Controls.Add(this.txtBxDevID);
            base.Controls.Add(this.btnSpiCfgSpiCpha);
            base.Controls.Add(this.btnSpiCfgSpiCpol);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.cmbBxI2CRate);
            base.Controls.Add(this.nupSPIRate);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label1);
            base.Name = "ConfigAardvark";
            this.Text = "Configure Aardvark";
            this.nupSPIRate.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
