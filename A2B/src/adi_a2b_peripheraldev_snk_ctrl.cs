/*
 * A small WinForms panel, built on the peripheral-device base control, that holds an I2C address
 * box, two receive-channel number boxes and three check boxes. Each child control's change handler
 * forwards to a protected virtual On… method, and that method raises a matching public event, so
 * the owner reacts to edits without touching the controls. The overriding properties read and
 * write the child controls directly, and writes made through them fire the same change events. A
 * static flag shared by all instances stops the address handler from reacting to its own rewrites
 * of the text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Analog.Logging;

namespace A2B
{
    /// <summary>
    /// panel to update peripheraal device i2c address
    /// </summary>
    /// 
    public class adi_a2b_peripheraldev_snk_ctrl : adi_a2b_peripheraldev_base_ctrl
    {
        /// <summary>
        /// Static, so one flag covers every panel instance; it is set true only around programmatic
        /// writes to the address text, so the TextChanged those writes trigger returns at once
        /// instead of reprocessing or re-raising.
        /// </summary>
        public static bool suspendTextChangedEvent = false;

        #region Constructor
        public adi_a2b_peripheraldev_snk_ctrl()
        {
            // Child controls must exist before the MaxLength limits below can be applied to them.
            InitializeComponent_snk();
            // Four characters hold the "0x" prefix plus two hex digits, as in the default "0x36";
            // MaxLength limits what the user types, not text assigned in code.
            TextBoxI2CAdr.MaxLength = 4;
            // Two digits cover the numeric boxes' 0–32 range.
            NumTextBoxRx0Ch.MaxLength = 2;
            NumTextBoxRx1Ch.MaxLength = 2;
        }
        #endregion


        //Event handler for I2C Address TextChanged
        private void TextBoxI2CAdr_TextChanged(object sender, EventArgs e)
        {
            if (suspendTextChangedEvent == false)
            {
                TextBox TemTextBox = (TextBox)sender;

                // By length: 0 or 2 characters go to the reset branch, 1 character gets a prefix
                // and is reported, 3 or 4 characters are reported as they are; the != "" test
                // always holds when the length is 1.
                if (TemTextBox.Text.Length > 2 || (TemTextBox.Text.Length == 1 && TemTextBox.Text != ""))
                {


                    // A single typed character such as "5" becomes "0x5" with the caret after it,
                    // then still falls through to raise the change event.
                    if (TemTextBox.Text.Length == 1)
                    {
                        suspendTextChangedEvent = true;
                        TemTextBox.Text = "0x" + TemTextBox.Text;
                        TemTextBox.Select(3, 0);
                        suspendTextChangedEvent = false;
                    }

                    // An exception thrown by any I2CAddressChanged subscriber is caught and shown
                    // as an error box; the text is left as typed.
                    try
                    {
                        OnI2CAddressChanged();
                    }
                    catch (Exception)
                    {
                        SigmaMessageBox.Show("Invalid Value!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    // Empty or two-character text, e.g. after deleting back to "0x", is reset to
                    // "0x" with the caret placed after the prefix, and no change event is raised.
                    suspendTextChangedEvent = true;
                    TemTextBox.Text = "0x";
                    TemTextBox.Select(2, 0);
                    suspendTextChangedEvent = false;
                }

            }
        }
        /// <summary>
        /// Raised after the address text is kept or prefixed; the sender is this panel, so handlers
        /// read I2CAdr to get the value.
        /// </summary>
        public event EventHandler I2CAddressChanged;
        /// <summary>
        /// The null check lets the panel work with no subscribers attached; the same pattern is
        /// used for every event below.
        /// </summary>
        protected virtual void OnI2CAddressChanged()
        {
            EventArgs e = new EventArgs();
            if (I2CAddressChanged != null)
            {
                I2CAddressChanged(this, e);
            }
        }
        /// <summary>
        /// Wired to NumTextBoxRx0Ch. Unlike the address box it has no suspend check, so every text
        /// change, including one made in code, raises Tx0ValueChanged.
        /// </summary>
        private void NumTextBoxTx0Ch_TextChanged(object sender, EventArgs e)
        {
            OnTx0ChValueChanged();
        }
        public event EventHandler Tx0ValueChanged;
        protected virtual void OnTx0ChValueChanged()
        {
            EventArgs e = new EventArgs();
            if (Tx0ValueChanged != null)
            {
                Tx0ValueChanged(this, e);
            }
        }
        /// <summary>
        /// Wired to NumTextBoxRx1Ch and raises Tx1ValueChanged on every text change.
        /// </summary>
        private void NumTextBoxTx1Ch_TextChanged(object sender, EventArgs e)
        {
            OnTx1ChValueChanged();
        }
        public event EventHandler Tx1ValueChanged;
        protected virtual void OnTx1ChValueChanged()
        {
            EventArgs e = new EventArgs();
            if (Tx1ValueChanged != null)
            {
                Tx1ValueChanged(this, e);
            }
        }
        /// <summary>
        /// Wired to chkBxRx0Pin's CheckedChanged.
        /// </summary>
        private void chkBxTx0_CheckedChanged(object sender, EventArgs e)
        {
            OnCheckBoxTx0CheckChanged();
        }
        public event EventHandler CheckBoxTx0CheckChanged;
        protected virtual void OnCheckBoxTx0CheckChanged()
        {
            EventArgs e = new EventArgs();
            if (CheckBoxTx0CheckChanged != null)
            {
                CheckBoxTx0CheckChanged(this, e);
            }
        }
        /// <summary>
        /// Wired to chkBxRx1Pin's CheckedChanged.
        /// </summary>
        private void chkBxTx1_CheckedChanged(object sender, EventArgs e)
        {
            OnCheckBoxTx1CheckChanged();
        }
        public event EventHandler CheckBoxTx1CheckChanged;
        protected virtual void OnCheckBoxTx1CheckChanged()
        {
            EventArgs e = new EventArgs();
            if (CheckBoxTx1CheckChanged != null)
            {
                CheckBoxTx1CheckChanged(this, e);
            }
        }
        /// <summary>
        /// Wired to chkBxI2C's CheckedChanged.
        /// </summary>
        private void chkBxI2C_CheckedChanged(object sender, EventArgs e)
        {
            OnCheckBoxI2CCheckChanged();
        }
        public event EventHandler CheckBoxI2CCheckChanged;
        protected virtual void OnCheckBoxI2CCheckChanged()
        {
            EventArgs e = new EventArgs();
            if (CheckBoxI2CCheckChanged != null)
            {
                CheckBoxI2CCheckChanged(this, e);
            }
        }
        /// <summary>
        /// The getter parses the box's text, while the setter goes through the numeric box's Value.
        /// </summary>
        public override ushort Rx0ChVal
        {
            get
            {
                // Empty text returns 99, which lies outside the box's 0–32 range; any other text
                // that is not an unsigned integer makes ushort.Parse throw.
                if (this.NumTextBoxRx0Ch.Text != "")
                    return ushort.Parse(this.NumTextBoxRx0Ch.Text);
                else
                    return 99;
            }
            set { this.NumTextBoxRx0Ch.Value = value; }
        }
        /// <summary>
        /// Same as Rx0ChVal but for the second channel box, with the same 99 result for empty text.
        /// </summary>
        public override ushort Rx1ChVal
        {
            get
            {
                if (this.NumTextBoxRx1Ch.Text != "")
                    return ushort.Parse(this.NumTextBoxRx1Ch.Text);
                else
                    return 99;
            }
            set { this.NumTextBoxRx1Ch.Value = value; }
        }
        /// <summary>
        /// Setting this fires TextBoxI2CAdr_TextChanged. Unless suspendTextChangedEvent is set,
        /// assigning "0x50" raises I2CAddressChanged, and assigning "" is rewritten to "0x".
        /// </summary>
        public override string I2CAdr
        {
            get { return this.TextBoxI2CAdr.Text; }
            set { this.TextBoxI2CAdr.Text = value; }
        }
        /// <summary>
        /// Pass-through to the check box; assigning a different value fires CheckedChanged and so
        /// raises CheckBoxI2CCheckChanged.
        /// </summary>
        public override bool I2CAdrChecked
        {
            get { return this.chkBxI2C.Checked; }
            set { this.chkBxI2C.Checked = value; }
        }
        public override bool Rx0Checked
        {
            get { return this.chkBxRx0Pin.Checked; }
            set { this.chkBxRx0Pin.Checked = value; }
        }
        public override bool Rx1Checked
        {
            get { return this.chkBxRx1Pin.Checked; }
            set { this.chkBxRx1Pin.Checked = value; }
        }


        #region Clean up any resources being used.
        /// <summary>
        /// Releases the designer container, if one was created, before the base control's own
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// 
        private void InitializeComponent_snk()
        {
            // Called once from the constructor; it creates every child control, sets its layout
            // and wires its handlers.
            this.lblI2CAdr = new System.Windows.Forms.Label();
            this.lblRx0Chnl = new System.Windows.Forms.Label();
            this.TextBoxI2CAdr = new System.Windows.Forms.TextBox();
            this.lblInstNum = new System.Windows.Forms.Label();
            this.NumTextBoxRx0Ch = new global::ParametricEQControl.NumericTextBox();
            this.NumTextBoxRx1Ch = new global::ParametricEQControl.NumericTextBox();
            this.chkBxRx0Pin = new System.Windows.Forms.CheckBox();
            this.chkBxRx1Pin = new System.Windows.Forms.CheckBox();
            this.chkBxI2C = new System.Windows.Forms.CheckBox();
            this.lblRx1Chnl = new System.Windows.Forms.Label();
            // Layout is suspended while the controls are configured and resumed at the end, so the
            // panel lays out once rather than after each property set.
            this.SuspendLayout();
            // 
            // lblI2CAdr
            // 
            this.lblI2CAdr.AutoSize = true;
            this.lblI2CAdr.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
            this.lblI2CAdr.Location = new System.Drawing.Point(25, 14);
            this.lblI2CAdr.Name = "lblI2CAdr";
            this.lblI2CAdr.Size = new System.Drawing.Size(42, 13);
            this.lblI2CAdr.TabIndex = 9;
            this.lblI2CAdr.Text = "I2C Adr";
            // 
            // lblRx0Chnl
            // 
            this.lblRx0Chnl.AutoSize = true;
            this.lblRx0Chnl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
            this.lblRx0Chnl.Location = new System.Drawing.Point(25, 34);
            this.lblRx0Chnl.Name = "lblRx0Chnl";
            this.lblRx0Chnl.Size = new System.Drawing.Size(39, 13);
            this.lblRx0Chnl.TabIndex = 11;
            this.lblRx0Chnl.Text = "Rx0 Ch";
            // 
            // TextBoxI2CAdr
            // 
            this.TextBoxI2CAdr.Location = new System.Drawing.Point(69, 8);
            this.TextBoxI2CAdr.Name = "TextBoxI2CAdr";
            this.TextBoxI2CAdr.Size = new System.Drawing.Size(30, 20);
            this.TextBoxI2CAdr.TabIndex = 12;
            // The default address is assigned before the handler is attached on the next line, so
            // it raises no I2CAddressChanged at construction.
            this.TextBoxI2CAdr.Text = "0x36";
            this.TextBoxI2CAdr.TextChanged += new System.EventHandler(this.TextBoxI2CAdr_TextChanged);
            // Starts disabled, so the user can't edit the address until Enabled is set true.
            this.TextBoxI2CAdr.Enabled = false;
            // 
            // lblInstNum
            // 
            this.lblInstNum.AutoSize = true;
            this.lblInstNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Bold);
            this.lblInstNum.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblInstNum.Location = new System.Drawing.Point(52, 2);
            this.lblInstNum.Name = "lblInstNum";
            this.lblInstNum.Size = new System.Drawing.Size(13, 13);
            this.lblInstNum.TabIndex = 15;
            this.lblInstNum.Text = "1";
            // 
            // NumTextBoxRx0Ch
            // 
            this.NumTextBoxRx0Ch.Decimals = ((byte)(0));
            this.NumTextBoxRx0Ch.Location = new System.Drawing.Point(79, 31);
            this.NumTextBoxRx0Ch.Maximum = 32D;
            this.NumTextBoxRx0Ch.Minimum = 0D;
            this.NumTextBoxRx0Ch.Name = "NumTextBoxRx0Ch";
            this.NumTextBoxRx0Ch.ShowAsRatio = false;
            this.NumTextBoxRx0Ch.Size = new System.Drawing.Size(20, 20);
            this.NumTextBoxRx0Ch.Suffix = null;
            this.NumTextBoxRx0Ch.TabIndex = 4;
            this.NumTextBoxRx0Ch.Text = "1";
            this.NumTextBoxRx0Ch.Value = 0;
            // Attached after the initial Text and Value assignments, so those do not raise
            // Tx0ValueChanged during construction.
            this.NumTextBoxRx0Ch.TextChanged += new System.EventHandler(this.NumTextBoxTx0Ch_TextChanged);
            // Both channel boxes start disabled like the address box.
            this.NumTextBoxRx0Ch.Enabled = false;
            // 
            // NumTextBoxRx1Ch
            // 
            this.NumTextBoxRx1Ch.Decimals = ((byte)(0));
            this.NumTextBoxRx1Ch.Location = new System.Drawing.Point(79, 52);
            this.NumTextBoxRx1Ch.Maximum = 32D;
            this.NumTextBoxRx1Ch.Minimum = 0D;
            this.NumTextBoxRx1Ch.Name = "NumTextBoxRx1Ch";
            this.NumTextBoxRx1Ch.ShowAsRatio = false;
            this.NumTextBoxRx1Ch.Size = new System.Drawing.Size(20, 20);
            this.NumTextBoxRx1Ch.Suffix = null;
            this.NumTextBoxRx1Ch.TabIndex = 28;
            this.NumTextBoxRx1Ch.Text = "1";
            this.NumTextBoxRx1Ch.Value = 0;
            this.NumTextBoxRx1Ch.TextChanged += new System.EventHandler(this.NumTextBoxTx1Ch_TextChanged);
            this.NumTextBoxRx1Ch.Enabled = false;
            // 
            // chkBxRx1Pin
            // 
            this.chkBxRx1Pin.AutoSize = true;
            this.chkBxRx1Pin.Location = new System.Drawing.Point(5, 53);
            this.chkBxRx1Pin.Name = "chkBxRx1Pin";
            this.chkBxRx1Pin.Size = new System.Drawing.Size(15, 14);
            this.chkBxRx1Pin.TabIndex = 25;
            this.chkBxRx1Pin.UseVisualStyleBackColor = true;
            // The Rx1 check box raises CheckBoxTx1CheckChanged.
            this.chkBxRx1Pin.CheckedChanged += new System.EventHandler(this.chkBxTx1_CheckedChanged);
            // 
            // chkBxRx0Pin
            // 
            this.chkBxRx0Pin.AutoSize = true;
            this.chkBxRx0Pin.Location = new System.Drawing.Point(5, 34);
            this.chkBxRx0Pin.Name = "chkBxRx0Pin";
            this.chkBxRx0Pin.Size = new System.Drawing.Size(15, 14);
            this.chkBxRx0Pin.TabIndex = 23;
            this.chkBxRx0Pin.UseVisualStyleBackColor = true;
            // The Rx0 check box raises CheckBoxTx0CheckChanged.
            this.chkBxRx0Pin.CheckedChanged += new System.EventHandler(this.chkBxTx0_CheckedChanged);
            // 
            // chkBxI2C
            // 
            this.chkBxI2C.AutoSize = true;
            this.chkBxI2C.Location = new System.Drawing.Point(5, 14);
            this.chkBxI2C.Name = "chkBxI2C";
            this.chkBxI2C.Size = new System.Drawing.Size(15, 14);
            this.chkBxI2C.TabIndex = 21;
            this.chkBxI2C.UseVisualStyleBackColor = true;
            this.chkBxI2C.CheckedChanged += new System.EventHandler(this.chkBxI2C_CheckedChanged);
            // 
            // lblRx1Chnl
            // 
            this.lblRx1Chnl.AutoSize = true;
            this.lblRx1Chnl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
            this.lblRx1Chnl.Location = new System.Drawing.Point(26, 54);
            this.lblRx1Chnl.Name = "lblRx1Chnl";
            this.lblRx1Chnl.Size = new System.Drawing.Size(39, 13);
            this.lblRx1Chnl.TabIndex = 29;
            this.lblRx1Chnl.Text = "Rx1 Ch";
            // 
            // adi_a2b_peripheraldev_snk_ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PaleTurquoise;
            this.Controls.Add(this.lblRx0Chnl);
            this.Controls.Add(this.lblRx1Chnl);
            this.Controls.Add(this.NumTextBoxRx0Ch);
            this.Controls.Add(this.NumTextBoxRx1Ch);
            this.Controls.Add(this.chkBxRx0Pin);
            this.Controls.Add(this.chkBxRx1Pin);
            this.Controls.Add(this.chkBxI2C);
            this.Controls.Add(this.lblInstNum);
            this.Controls.Add(this.TextBoxI2CAdr);
            this.Controls.Add(this.lblI2CAdr);
            this.Name = "adi_a2b_peripheraldev_snk_ctrl";
            // Sized to fit the lowest control, the Rx1 box at y 52 with height 20.
            this.Size = new System.Drawing.Size(108, 74);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region "GUI Code can be put here - so that the InitializeComponent function does not get Bloated..."
        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The public fields let owning code reach child controls directly; writing their Text or
        /// Checked still fires the handlers above.
        /// </summary>
        public System.Windows.Forms.Label lblInstNum;
        private System.Windows.Forms.Label lblI2CAdr;
        public System.Windows.Forms.TextBox TextBoxI2CAdr;
        private System.Windows.Forms.Label lblRx0Chnl;
        public ParametricEQControl.NumericTextBox NumTextBoxRx0Ch;
        public ParametricEQControl.NumericTextBox NumTextBoxRx1Ch;
        public System.Windows.Forms.CheckBox chkBxI2C;
        public System.Windows.Forms.CheckBox chkBxRx0Pin;
        public System.Windows.Forms.CheckBox chkBxRx1Pin;
        private System.Windows.Forms.Label lblRx1Chnl;

        #endregion
    }
}
