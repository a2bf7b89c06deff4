/*
 * Builds a small WinForms user control holding an interface label, a hex address box, a disabled
 * check box and four numeric boxes limited to 0 to 32, and exposes their values through overridden
 * base properties. Each box's TextChanged handler raises a matching public event, so a host can
 * react to edits without touching the child controls. The address handler keeps a "0x" prefix in
 * its box and uses a static flag to ignore the TextChanged events caused by its own rewrites. The
 * constructor must run InitializeComponent before anything else, because every child control is
 * created there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Analog.Logging;
using CheckBox = System.Windows.Forms.CheckBox;
using ComboBox = System.Windows.Forms.ComboBox;
using GroupBox = System.Windows.Forms.GroupBox;
using Label = System.Windows.Forms.Label;

namespace A2B
{

    /// <summary>
    /// Most members read or write one child control. Only the address box applies its own editing
    /// rules.
    /// </summary>
    public class raldaren_a2b_peripheraldev_ahost_ctrl : adi_a2b_peripheraldev_base_ctrl
    {
        /// <summary>
        /// Being public, any code can set it. While it is true, TextBoxI2CAdr_TextChanged ignores
        /// every change and raises no address event.
        /// </summary>
        public static bool suspendTextChangedEvent;

        /// <summary>
        /// Released in Dispose when it is not null.
        /// </summary>
        private IContainer components;
        public ParametricEQControl.NumericTextBox NumTxtBoxRx0Ch;
        public ParametricEQControl.NumericTextBox NumTxtBoxRx1Ch;
        public ParametricEQControl.NumericTextBox NumTxtBoxTx0Ch;
        public ParametricEQControl.NumericTextBox NumTxtBoxTx1Ch;
        private Label lblI2CAdr;
        public CheckBox chkBxI2C;
        public TextBox TextBoxI2CAdr;
        public Label lblInstNum;
        private Label lblTx0Chnl;
        private Label lblTx1Chnl;
        private Label lblRx0Chnl;
        private Label lblRx1Chnl;
        private Label lblI2C_SPI;

        public raldaren_a2b_peripheraldev_ahost_ctrl()
        {
            // Must come first, since the boxes set just below are still null until it creates
            // them.
            InitializeComponent();
            // Four characters fit "0x" plus two hex digits, e.g. "0x3A".
            TextBoxI2CAdr.MaxLength = 4;
            // Two digits are enough for the 0 to 32 range set on these boxes.
            NumTxtBoxTx0Ch.MaxLength = 2;
            NumTxtBoxTx1Ch.MaxLength = 2;
            NumTxtBoxRx0Ch.MaxLength = 2;
            NumTxtBoxRx1Ch.MaxLength = 2;
            // Detaches the toggle wired in InitializeComponent, so clicking the interface label
            // does not switch between I2C and SPI. PeriInterface changes only through its setter.
            lblI2C_SPI.Click -= new EventHandler(lblI2C_SPI_Click);
        }

        #region Public Events

        //first I2C Address change event
        public event EventHandler I2CAddressChanged;
        protected virtual void OnI2CAddressChanged()
        {
            EventArgs e = new EventArgs();
            //Checks if there is an event that has subscribed to this
            if (I2CAddressChanged != null)
                I2CAddressChanged(this, e);
        }

        /// <summary>
        /// Raised through NumTextBoxRx0Ch_TextChanged, which InitializeComponent hooks to
        /// NumTxtBoxTx0Ch, the same box Rx0ChVal reads.
        /// </summary>
        public event EventHandler Rx0ValueChanged;
        protected virtual void OnRx0ChValueChanged()
        {
            EventArgs e = new EventArgs();

            if (Rx0ValueChanged != null)
                Rx0ValueChanged(this, e);
        }

        public event EventHandler Rx1ValueChanged;
        protected virtual void OnRx1ChValueChanged()
        {
            EventArgs e = new EventArgs();

            if (Rx1ValueChanged != null)
                Rx1ValueChanged(this, e);
        }

        /// <summary>
        /// Raised for edits in NumTxtBoxRx0Ch, the box that backs Tx0ChVal.
        /// </summary>
        public event EventHandler Tx0ValueChanged;
        protected virtual void OnTx0ChValueChanged()
        {
            EventArgs e = new EventArgs();

            if (Tx0ValueChanged != null)
                Tx0ValueChanged(this, e);
        }

        public event EventHandler Tx1ValueChanged;
        protected virtual void OnTx1ChValueChanged()
        {
            EventArgs e = new EventArgs();

            if (Tx1ValueChanged != null)
                Tx1ValueChanged(this, e);
        }



        public event EventHandler CheckBoxI2CCheckChanged;
        protected virtual void OnCheckBoxI2CCheckChanged()
        {
            EventArgs e = new EventArgs();

            if (CheckBoxI2CCheckChanged != null)
                CheckBoxI2CCheckChanged(this, e);
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Backed by NumTxtBoxTx0Ch. Each of the four channel properties reads the box whose
        /// TextChanged raises its own event, so Rx0ChVal pairs with Rx0ValueChanged.
        /// </summary>
        public override UInt16 Rx0ChVal
        {
            get
            {
                // An empty box yields 0x63, which lies outside the box's 0 to 32 range. Text that
                // is not a number makes UInt16.Parse throw.
                return (NumTxtBoxTx0Ch.Text != "") ? UInt16.Parse(NumTxtBoxTx0Ch.Text) : (UInt16)0x63;
            }
            set
            {
                NumTxtBoxTx0Ch.Value = value;
            }
        }

        /// <summary>
        /// Backed by NumTxtBoxRx0Ch, the box whose edits raise Tx0ValueChanged.
        /// </summary>
        public override UInt16 Tx0ChVal
        {
            get
            {
                return (NumTxtBoxRx0Ch.Text != "") ? UInt16.Parse(NumTxtBoxRx0Ch.Text) : (UInt16)0x63;
            }
            set
            {
                NumTxtBoxRx0Ch.Value = value;
            }
        }

        public override UInt16 Rx1ChVal
        {
            get
            {
                return (NumTxtBoxTx1Ch.Text != "") ? UInt16.Parse(NumTxtBoxTx1Ch.Text) : (UInt16)0x63;
            }
            set
            {
                NumTxtBoxTx1Ch.Value = value;
            }
        }

        public override UInt16 Tx1ChVal
        {
            get
            {
                return (NumTxtBoxRx1Ch.Text != "") ? UInt16.Parse(NumTxtBoxRx1Ch.Text) : (UInt16)0x63;
            }
            set
            {
                NumTxtBoxRx1Ch.Value = value;
            }
        }

        /// <summary>
        /// Returns the raw text, prefix included, with no parsing. Setting it runs
        /// TextBoxI2CAdr_TextChanged unless the flag is raised. For example, "5" is rewritten to
        /// "0x5" and raises I2CAddressChanged, while "" becomes "0x" with no event.
        /// </summary>
        public override string I2CAdr
        {
            get
            {

                return TextBoxI2CAdr.Text;
            }
            set
            {
                TextBoxI2CAdr.Text = value;
            }
        }

        /// <summary>
        /// The check box is created disabled, so the user cannot toggle it. Setting a different
        /// value here still raises CheckedChanged and so CheckBoxI2CCheckChanged.
        /// </summary>
        public override bool I2CAdrChecked
        {
            get
            {
                return chkBxI2C.Checked;
            }
            set
            {
                chkBxI2C.Checked = value;
            }
        }

        /// <summary>
        /// The getter returns the label text as set. The setter accepts any string, and only the
        /// exact text "SPI" changes the address caption.
        /// </summary>
        public override string PeriInterface
        {
            get
            {
                return lblI2C_SPI.Text;
            }

            set
            {
                lblI2C_SPI.Text = value;
                // For SPI the address caption reads "SS". For any other value it reads "Adr".
                lblI2CAdr.Text = value == "SPI" ? "SS" : "Adr";
                // Raised after both labels are updated, so handlers see the new caption and
                // interface text.
                OnPeriInterfaceChanged();
            }

        }
        #endregion
        #region Event SubScribers
        private void TextBoxI2CAdr_TextChanged(object sender, EventArgs e)
        {
            if (!suspendTextChangedEvent)
            {
                // Text longer than two characters means something follows the "0x" prefix. A
                // single character means the prefix was overwritten by one keystroke. Any other
                // text, whether empty or two characters long, is reset to the bare prefix by the
                // else branch.
                if (((TextBox)sender).Text.Length > 2 ||
                    (((TextBox)sender).Text.Length == 1 && ((TextBox)sender).Text != ""))
                {
                    // Puts the prefix back in front of the typed character, e.g. "5" becomes
                    // "0x5". The caret then goes to index 3, after that digit, so typing continues
                    // at the end.
                    if (((TextBox)sender).Text.Length == 1)
                    {
                        // The flag is raised while the handler rewrites the text itself, so the
                        // nested TextChanged returns at once instead of re-running these rules or
                        // raising the address event. It is static, so every instance of this
                        // control shares it.
                        suspendTextChangedEvent = true;
                        ((TextBox)sender).Text = "0x" + ((TextBox)sender).Text;
                        ((TextBox)sender).Select(3, 0);
                        suspendTextChangedEvent = false;
                    }
                    // An exception thrown by any subscriber to I2CAddressChanged is reported to
                    // the user as an invalid address and is not propagated further.
                    try
                    {
                        // Text such as "0x3A" (length 4) is left as typed, so checking the hex
                        // digits is left to the subscribers.
                        OnI2CAddressChanged();
                    }
                    catch (Exception)
                    {
                        SigmaMessageBox.Show("I2C address is not valid", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // Keeps "0x" in the box at all times and parks the caret after it. No address
                    // event is raised for this text.
                    suspendTextChangedEvent = true;
                    ((TextBox)sender).Text = "0x";
                    ((TextBox)sender).Select(2, 0);
                    suspendTextChangedEvent = false;
                }
            }

        }

        /// <summary>
        /// Hooked to NumTxtBoxTx0Ch, not NumTxtBoxRx0Ch. The other three handlers are crossed the
        /// same way, which keeps each event paired with the box its property reads.
        /// </summary>
        private void NumTextBoxRx0Ch_TextChanged(object sender, EventArgs e)
        {
            OnRx0ChValueChanged();
        }

        private void NumTextBoxRx1Ch_TextChanged(object sender, EventArgs e)
        {
            OnRx1ChValueChanged();
        }

        private void NumTextBoxTx0Ch_TextChanged(object sender, EventArgs e)
        {
            OnTx0ChValueChanged();
        }

        private void NumTextBoxTx1Ch_TextChanged(object sender, EventArgs e)
        {
            OnTx1ChValueChanged();
        }

        /// <summary>
        /// The constructor detaches this handler, so a click does nothing unless it is attached
        /// again.
        /// </summary>
        private void lblI2C_SPI_Click(object sender, EventArgs e)
        {
            // Any text other than "I2C" switches to "I2C", so the label only ever alternates
            // between the two values.
            if (PeriInterface == "I2C")
            {
                PeriInterface = "SPI";
            }
            else
            {
                PeriInterface = "I2C";
            }
        }

        /// <summary>
        /// Fires only for changes made in code, since the check box is disabled and starts checked.
        /// </summary>
        private void chkBxI2C_CheckedChanged(object sender, EventArgs e)
        {
            OnCheckBoxI2CCheckChanged();
        }
        #endregion

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base release
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates all 13 child controls and adds every one of them to Controls, with layout
        /// suspended until the end. TextBoxI2CAdr gets its empty Text before its TextChanged
        /// handler is hooked, so the box starts empty rather than showing "0x". The prefix appears
        /// after the first edit.
        /// </summary>
        private void InitializeComponent()
        {
            lblTx0Chnl = new Label();
            lblRx0Chnl = new Label();
            lblTx1Chnl = new Label();
            lblRx1Chnl = new Label();
            lblI2CAdr = new Label();
            TextBoxI2CAdr = new TextBox();
            lblInstNum = new Label();
            NumTxtBoxTx0Ch = new ParametricEQControl.NumericTextBox();
            NumTxtBoxRx0Ch = new ParametricEQControl.NumericTextBox();
            NumTxtBoxTx1Ch = new ParametricEQControl.NumericTextBox();
            NumTxtBoxRx1Ch = new ParametricEQControl.NumericTextBox();
            chkBxI2C = new CheckBox();
            lblI2C_SPI = new Label();
            SuspendLayout();
            // 
            // lblTx0Chnl
            // 
            lblTx0Chnl.AutoSize = true;
            lblTx0Chnl.Font = new Font("", 7.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblTx0Chnl.Location = new Point(32, 40);
            lblTx0Chnl.Name = "lblTx0Chnl";
            lblTx0Chnl.Size = new Size(39, 13);
            lblTx0Chnl.TabIndex = 3;
            lblTx0Chnl.Text = "";
            // 
            // lblRx0Chnl
            // 
            lblRx0Chnl.AutoSize = true;
            lblRx0Chnl.Font = new Font("", 7.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblRx0Chnl.Location = new Point(32, 83);
            lblRx0Chnl.Name = "lblRx0Chnl";
            lblRx0Chnl.Size = new Size(41, 13);
            lblRx0Chnl.TabIndex = 11;
            lblRx0Chnl.Text = "";
            // 
            // lblTx1Chnl
            // 
            lblTx1Chnl.AutoSize = true;
            lblTx1Chnl.Font = new Font("", 7.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblTx1Chnl.Location = new Point(32, 61);
            lblTx1Chnl.Name = "lblTx1Chnl";
            lblTx1Chnl.Size = new Size(39, 13);
            lblTx1Chnl.TabIndex = 26;
            lblTx1Chnl.Text = "";
            // 
            // lblRx1Chnl
            // 
            lblRx1Chnl.AutoSize = true;
            lblRx1Chnl.Font = new Font("", 7.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblRx1Chnl.Location = new Point(32, 104);
            lblRx1Chnl.Name = "lblRx1Chnl";
            lblRx1Chnl.Size = new Size(41, 13);
            lblRx1Chnl.TabIndex = 29;
            lblRx1Chnl.Text = "";
            // 
            // lblI2CAdr
            // 
            lblI2CAdr.AutoSize = true;
            lblI2CAdr.Font = new Font("", 7.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblI2CAdr.Location = new Point(46, 19);
            lblI2CAdr.Name = "lblI2CAdr";
            lblI2CAdr.Size = new Size(23, 13);
            lblI2CAdr.TabIndex = 9;
            lblI2CAdr.Text = "Adr";
            // 
            // TextBoxI2CAdr
            // 
            TextBoxI2CAdr.Location = new Point(69, 14);
            TextBoxI2CAdr.Name = "TextBoxI2CAdr";
            TextBoxI2CAdr.Size = new Size(30, 20);
            TextBoxI2CAdr.TabIndex = 12;
            TextBoxI2CAdr.Text = "";
            TextBoxI2CAdr.TextChanged += new EventHandler(TextBoxI2CAdr_TextChanged);
            // 
            // lblInstNum
            // 
            lblInstNum.AutoSize = true;
            lblInstNum.Font = new Font("", 7.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblInstNum.ForeColor = SystemColors.ControlDarkDark;
            lblInstNum.Location = new Point(52, 2);
            lblInstNum.Name = "lblInstNum";
            lblInstNum.Size = new Size(14, 13);
            lblInstNum.TabIndex = 15;
            lblInstNum.Text = "";
            // 
            // NumTxtBoxTx0Ch
            // 
            NumTxtBoxTx0Ch.Decimals = 0;
            NumTxtBoxTx0Ch.Location = new Point(79, 36);
            NumTxtBoxTx0Ch.Maximum = 32D;
            NumTxtBoxTx0Ch.Minimum = 0D;
            NumTxtBoxTx0Ch.Name = "NumTxtBoxTx0Ch";
            NumTxtBoxTx0Ch.ShowAsRatio = false;
            NumTxtBoxTx0Ch.Size = new Size(20, 20);
            NumTxtBoxTx0Ch.Suffix = null;
            NumTxtBoxTx0Ch.TabIndex = 6;
            NumTxtBoxTx0Ch.Text = "";
            NumTxtBoxTx0Ch.Value = 0D;
            NumTxtBoxTx0Ch.TextChanged += new EventHandler(NumTextBoxRx0Ch_TextChanged);
            // 
            // NumTxtBoxRx0Ch
            // 
            NumTxtBoxRx0Ch.Decimals = 0;
            NumTxtBoxRx0Ch.Location = new Point(79, 80);
            NumTxtBoxRx0Ch.Maximum = 32D;
            NumTxtBoxRx0Ch.Minimum = 0D;
            NumTxtBoxRx0Ch.Name = "NumTxtBoxRx0Ch";
            NumTxtBoxRx0Ch.ShowAsRatio = false;
            NumTxtBoxRx0Ch.Size = new Size(20, 20);
            NumTxtBoxRx0Ch.Suffix = null;
            NumTxtBoxRx0Ch.TabIndex = 4;
            NumTxtBoxRx0Ch.Text = "";
            NumTxtBoxRx0Ch.Value = 0D;
            NumTxtBoxRx0Ch.TextChanged += new EventHandler(NumTextBoxTx0Ch_TextChanged);
            // 
            // NumTxtBoxTx1Ch
            // 
            NumTxtBoxTx1Ch.Decimals = 0;
            NumTxtBoxTx1Ch.Location = new Point(79, 58);
            NumTxtBoxTx1Ch.Maximum = 32D;
            NumTxtBoxTx1Ch.Minimum = 0D;
            NumTxtBoxTx1Ch.Name = "NumTxtBoxTx1Ch";
            NumTxtBoxTx1Ch.ShowAsRatio = false;
            NumTxtBoxTx1Ch.Size = new Size(20, 20);
            NumTxtBoxTx1Ch.Suffix = null;
            NumTxtBoxTx1Ch.TabIndex = 28;
            NumTxtBoxTx1Ch.Text = "";
            NumTxtBoxTx1Ch.Value = 0D;
            NumTxtBoxTx1Ch.TextChanged += new EventHandler(NumTextBoxRx1Ch_TextChanged);
            // 
            // NumTxtBoxRx1Ch
            // 
            NumTxtBoxRx1Ch.Decimals = 0;
            NumTxtBoxRx1Ch.Location = new Point(79, 102);
            NumTxtBoxRx1Ch.Maximum = 32D;
            NumTxtBoxRx1Ch.Minimum = 0D;
            NumTxtBoxRx1Ch.Name = "NumTxtBoxRx1Ch";
            NumTxtBoxRx1Ch.ShowAsRatio = false;
            NumTxtBoxRx1Ch.Size = new Size(20, 20);
            NumTxtBoxRx1Ch.Suffix = null;
            NumTxtBoxRx1Ch.TabIndex = 27;
            NumTxtBoxRx1Ch.Text = "";
            NumTxtBoxRx1Ch.Value = 0D;
            NumTxtBoxRx1Ch.TextChanged += new EventHandler(NumTextBoxTx1Ch_TextChanged);
            // 
            // chkBxI2C
            // 
            chkBxI2C.AutoSize = true;
            chkBxI2C.Checked = true;
            chkBxI2C.CheckState = CheckState.Checked;
            chkBxI2C.Enabled = false;
            chkBxI2C.Location = new Point(5, 20);
            chkBxI2C.Name = "chkBxI2C";
            chkBxI2C.Size = new Size(15, 14);
            chkBxI2C.TabIndex = 21;
            chkBxI2C.UseVisualStyleBackColor = true;
            chkBxI2C.CheckedChanged += new EventHandler(chkBxI2C_CheckedChanged);
            // 
            // lblI2C_SPI
            // 
            lblI2C_SPI.AutoSize = true;
            lblI2C_SPI.BackColor = Color.Transparent;
            lblI2C_SPI.BorderStyle = BorderStyle.FixedSingle;
            lblI2C_SPI.Font = new Font("", 6.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblI2C_SPI.Location = new Point(2, 60);
            lblI2C_SPI.Margin = new Padding(0);
            lblI2C_SPI.Name = "lblI2C_SPI";
            lblI2C_SPI.Size = new Size(22, 14);
            lblI2C_SPI.TabIndex = 9;
            lblI2C_SPI.Text = "I2C";
            lblI2C_SPI.Click += new EventHandler(lblI2C_SPI_Click);
            // 
            // raldaren_a2b_peripheraldev_ahost_ctrl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.PaleTurquoise;
            Controls.Add(chkBxI2C);
            Controls.Add(lblInstNum);
            Controls.Add(TextBoxI2CAdr);
            Controls.Add(lblI2C_SPI);
            Controls.Add(lblI2CAdr);
            Controls.Add(NumTxtBoxTx0Ch);
            Controls.Add(NumTxtBoxTx1Ch);
            Controls.Add(NumTxtBoxRx0Ch);
            Controls.Add(NumTxtBoxRx1Ch);
            Controls.Add(lblTx0Chnl);
            Controls.Add(lblTx1Chnl);
            Controls.Add(lblRx0Chnl);
            Controls.Add(lblRx1Chnl);
            Name = "raldaren_a2b_peripheraldev_ahost_ctrl";
            Size = new Size(108, 124);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
