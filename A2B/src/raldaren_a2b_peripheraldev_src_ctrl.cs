/*
 * A small WinForms panel for one peripheral device: an I2C address text box and two TX channel
 * number boxes, each row paired with a check box. The constructor builds the controls in
 * InitializeComponent_src and then caps how much the user can type. Changes on the child controls
 * are relayed to this panel's own public events, with the panel as sender, so subscribers never
 * see the inner control. The address box's TextChanged handler keeps the text in a "0x"-prefixed
 * form, using the static suspendTextChangedEvent flag to ignore the change events its own rewrites
 * cause. Overridden properties expose the child controls' values to callers that use the base
 * class.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Analog.Logging;

namespace A2B
{
    public class raldaren_a2b_peripheraldev_src_ctrl : adi_a2b_peripheraldev_base_ctrl
    {
        /// <summary>
        /// Static, so one flag is shared by every instance of this panel: while any instance
        /// rewrites its address text, TextChanged handling is skipped in all of them. It must go
        /// back to false after each rewrite, or the address box stops normalizing and stops raising
        /// I2CAddressChanged.
        /// </summary>
        public static bool suspendTextChangedEvent = false;
        public event EventHandler I2CAddressChanged;
        /// <summary>
        /// Rx0ValueChanged is raised by NumTxtBoxTx0Ch and Rx1ValueChanged by NumTxtBoxTx1Ch.
        /// CheckBoxRx0CheckChanged comes from chkBxTx0Pin and CheckBoxRx1CheckChanged from
        /// chkBxTx1Pin. Every subscriber gets this panel as sender and an empty EventArgs.
        /// </summary>
        public event EventHandler Rx0ValueChanged;
        public event EventHandler Rx1ValueChanged;
        public event EventHandler CheckBoxRx0CheckChanged;
        public event EventHandler CheckBoxRx1CheckChanged;
        public event EventHandler CheckBoxI2CCheckChanged;

        public raldaren_a2b_peripheraldev_src_ctrl()
            : base()
        {
            InitializeComponent_src();
            // MaxLength limits what the user types: four characters fit "0x" plus two more, and
            // two characters fit channel numbers up to 32.
            TextBoxI2CAdr.MaxLength = 4;
            NumTxtBoxTx0Ch.MaxLength = 2;
            NumTxtBoxTx1Ch.MaxLength = 2;

        }
        
        private void TextBoxI2CAdr_TextChanged(object sender, EventArgs e)
        {
            if (!suspendTextChangedEvent)
            {
                // Lengths 1, 3 and 4 pass this test; the != "" clause is already implied by length
                // 1. Length 0 or 2 takes the else branch. For example, typing "5" into an empty
                // box gives length 1, so the text is rewritten to "0x5" and the event is raised.
                // Erasing the text down to "0x" or to nothing restores "0x" and raises no event.
                if (((TextBox)sender).Text.Length > 2 || (((TextBox)sender).Text.Length == 1 && ((TextBox)sender).Text != ""))
                {

                    if (((TextBox)sender).Text.Length == 1)
                    {
                        // Setting Text inside this handler raises TextChanged again at once, and
                        // the flag makes that nested call do nothing. Select(3, 0) then puts the
                        // caret after the single typed character.
                        suspendTextChangedEvent = true;
                        ((TextBox)sender).Text = "0x" + ((TextBox)sender).Text;
                        ((TextBox)sender).Select(3, 0);
                        suspendTextChangedEvent = false;
                    }

                    // Any exception thrown by an I2CAddressChanged subscriber, whatever its type,
                    // is caught here and shown in a stop-icon message box, so it does not escape
                    // the TextChanged event.
                    try
                    {
                        OnI2CAddressChanged();
                    }
                    catch (Exception ex)
                    {
                        SigmaMessageBox.Show("num format exception", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }

                }
                else
                {
                    // Text of length 0 or 2 is replaced by the bare prefix with the caret at its
                    // end, and no I2CAddressChanged is raised for it.
                    suspendTextChangedEvent = true;
                    ((TextBox)sender).Text = "0x";
                    ((TextBox)sender).Select(2, 0);
                    suspendTextChangedEvent = false;
                }
            }
        }

        /// <summary>
        /// Raises I2CAddressChanged with this panel as sender and a new EventArgs. With no
        /// subscribers, nothing happens.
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
        /// Does not consult suspendTextChangedEvent, so every TextChanged raised by the TX 0 box
        /// becomes a Rx0ValueChanged event.
        /// </summary>
        private void NumTextBoxRx0Ch_TextChanged(object sender, EventArgs e)
        {
            OnRx0ChValueChanged();
        }

        protected virtual void OnRx0ChValueChanged()
        {
            EventArgs e = new EventArgs();
            if (Rx0ValueChanged != null)
            {
                Rx0ValueChanged(this, e);
            }
        }

        /// <summary>
        /// Same relay for the TX 1 box, again without checking the suspend flag.
        /// </summary>
        private void NumTextBoxRx1Ch_TextChanged(object sender, EventArgs e)
        {
            OnRx1ChValueChanged();
        }

        protected virtual void OnRx1ChValueChanged()
        {
            EventArgs e = new EventArgs();
            if (Rx1ValueChanged != null)
            {
                Rx1ValueChanged(this, e);
            }
        }

        /// <summary>
        /// Wired to chkBxTx0Pin. WinForms raises CheckedChanged only when Checked actually changes,
        /// and that includes changes made through Tx0Checked.
        /// </summary>
        private void chkBxRx0_CheckedChanged(object sender, EventArgs e)
        {
            OnCheckBoxRx0CheckChanged();
        }

        protected virtual void OnCheckBoxRx0CheckChanged()
        {
            EventArgs e = new EventArgs();
            if (CheckBoxRx0CheckChanged != null)
            {
                CheckBoxRx0CheckChanged(this, e);
            }
        }

        /// <summary>
        /// Wired to chkBxTx1Pin, so it also fires when Tx1Checked changes the state.
        /// </summary>
        private void chkBxRx1_CheckedChanged(object sender, EventArgs e)
        {
            OnCheckBoxRx1CheckChanged();
        }

        protected virtual void OnCheckBoxRx1CheckChanged()
        {
            EventArgs e = new EventArgs();
            if (CheckBoxRx1CheckChanged != null)
            {
                CheckBoxRx1CheckChanged(this, e);
            }
        }

        /// <summary>
        /// Wired to chkBxI2C, so it also fires when I2CAdrChecked changes the state.
        /// </summary>
        private void chkBxI2C_CheckedChanged(object sender, EventArgs e)
        {
            OnCheckBoxI2CCheckChanged();
        }

        protected virtual void OnCheckBoxI2CCheckChanged()
        {
            EventArgs e = new EventArgs();
            if (CheckBoxI2CCheckChanged != null)
            {
                CheckBoxI2CCheckChanged(this, e);
            }
        }
        
        /// <summary>
        /// Reads the channel from the box's text, not from its Value. Empty text gives 99 and "7"
        /// gives 7. Anything else, such as "-" or a number above 65535, makes UInt16.Parse throw.
        /// </summary>
        public override UInt16 Tx0ChVal
        {
            get { return NumTxtBoxTx0Ch.Text=="" ? (UInt16)99 : UInt16.Parse(NumTxtBoxTx0Ch.Text); }//handle if empty string exception
            // Writes through Value as a double. The box is configured for 0 to 32 with no
            // decimals.
            set { NumTxtBoxTx0Ch.Value = (double)value; }
        }

        public override UInt16 Tx1ChVal
        {
            get { return NumTxtBoxTx1Ch.Text == "" ? (UInt16)99 : UInt16.Parse(NumTxtBoxTx1Ch.Text); }//handle if empty string exception
            set { NumTxtBoxTx1Ch.Value = (double)value; }
        }

        /// <summary>
        /// Returns the text as shown, prefix included, for example "0x5". Setting it raises
        /// TextChanged, so "5" is normalized to "0x5" and I2CAddressChanged fires, unless
        /// suspendTextChangedEvent is set.
        /// </summary>
        public override string I2CAdr
        {
            get { return TextBoxI2CAdr.Text; }
            set { TextBoxI2CAdr.Text = value; }
        }

        /// <summary>
        /// Setting any of these check properties raises the matching relay event only when the
        /// value changes.
        /// </summary>
        public override bool I2CAdrChecked
        {
            get { return chkBxI2C.Checked; }
            set { chkBxI2C.Checked = value; }
        }

        public override bool Tx0Checked
        {
            get { return chkBxTx0Pin.Checked; }
            set { chkBxTx0Pin.Checked = value; }
        }

        public override bool Tx1Checked
        {
            get { return chkBxTx1Pin.Checked; }
            set { chkBxTx1Pin.Checked = value; }
        }
        
        /// <summary>
        /// Releases the components container only when called from Dispose(), not from a finalizer,
        /// then lets the base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the child controls are created and configured, and resumed
        /// once at the end. Each TextChanged handler is attached after the box's initial Text and
        /// Value are assigned, so construction raises no value events and skips the "0x"
        /// normalization.
        /// </summary>
        private void InitializeComponent_src()
        {
            this.lblTx0Chnl = new System.Windows.Forms.Label();
            this.lblTx1Chnl = new System.Windows.Forms.Label();
            this.lblI2CAdr = new System.Windows.Forms.Label();
            this.lblTxCh = new System.Windows.Forms.Label();
            this.TextBoxI2CAdr = new System.Windows.Forms.TextBox();
            this.lblInstNum = new System.Windows.Forms.Label();
            this.NumTxtBoxTx0Ch = new ParametricEQControl.NumericTextBox();
            this.NumTxtBoxTx1Ch = new ParametricEQControl.NumericTextBox();
            this.chkBxTx1Pin = new System.Windows.Forms.CheckBox();
            this.chkBxTx0Pin = new System.Windows.Forms.CheckBox();
            this.chkBxI2C = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();

            // lblTx0Chnl
            this.lblTx0Chnl.AutoSize = true;
            this.lblTx0Chnl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The rows sit at y of about 14, 34 and 53. In each row the check box is at x 5, the
            // label at x 25 and the input at x 69 or 79.
            this.lblTx0Chnl.Location = new System.Drawing.Point(25, 34);
            this.lblTx0Chnl.Name = "lblTx0Chnl";
            this.lblTx0Chnl.Size = new System.Drawing.Size(41, 13);
            this.lblTx0Chnl.TabIndex = 3;
            this.lblTx0Chnl.Text = "TX Ch 0:";

            // lblI2CAdr
            this.lblI2CAdr.AutoSize = true;
            this.lblI2CAdr.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblI2CAdr.Location = new System.Drawing.Point(25, 14);
            this.lblI2CAdr.Name = "lblI2CAdr";
            this.lblI2CAdr.Size = new System.Drawing.Size(42, 13);
            this.lblI2CAdr.TabIndex = 9;
            this.lblI2CAdr.Text = "I2C Adr:";

            // TextBoxI2CAdr
            this.TextBoxI2CAdr.Location = new System.Drawing.Point(69, 8);
            this.TextBoxI2CAdr.Name = "TextBoxI2CAdr";
            this.TextBoxI2CAdr.Size = new System.Drawing.Size(30, 20);
            this.TextBoxI2CAdr.TabIndex = 12;
            this.TextBoxI2CAdr.Text = "0x";
            this.TextBoxI2CAdr.TextChanged += new System.EventHandler(this.TextBoxI2CAdr_TextChanged);
            // The address and channel boxes start disabled; the check boxes do not.
            this.TextBoxI2CAdr.Enabled = false;

            // lblInstNum
            this.lblInstNum.AutoSize = true;
            this.lblInstNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstNum.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblInstNum.Location = new System.Drawing.Point(52, 2);
            this.lblInstNum.Name = "lblInstNum";
            this.lblInstNum.Size = new System.Drawing.Size(13, 13);
            this.lblInstNum.TabIndex = 15;
            this.lblInstNum.Text = "-";

            // NumTxtBoxTx0Ch
            this.NumTxtBoxTx0Ch.Decimals = 0;
            this.NumTxtBoxTx0Ch.Location = new System.Drawing.Point(79, 31);
            // A range of 0 to 32 with no decimals fits the two-character MaxLength set in the
            // constructor.
            this.NumTxtBoxTx0Ch.Maximum = 32D;
            this.NumTxtBoxTx0Ch.Minimum = 0D;
            this.NumTxtBoxTx0Ch.Name = "NumTxtBoxTx0Ch";
            this.NumTxtBoxTx0Ch.ShowAsRatio = false;
            this.NumTxtBoxTx0Ch.Size = new System.Drawing.Size(20, 20);
            this.NumTxtBoxTx0Ch.Suffix = null;
            this.NumTxtBoxTx0Ch.TabIndex = 6;
            this.NumTxtBoxTx0Ch.Text = "-";
            this.NumTxtBoxTx0Ch.Value = 0D;
            this.NumTxtBoxTx0Ch.TextChanged += new System.EventHandler(this.NumTextBoxRx0Ch_TextChanged);
            this.NumTxtBoxTx0Ch.Enabled = false;

            // chkBxTx1Pin
            this.chkBxTx1Pin.AutoSize = true;
            this.chkBxTx1Pin.Location = new System.Drawing.Point(5, 53);
            this.chkBxTx1Pin.Name = "chkBxTx1Pin";
            this.chkBxTx1Pin.Size = new System.Drawing.Size(15, 14);
            this.chkBxTx1Pin.TabIndex = 24;
            this.chkBxTx1Pin.UseVisualStyleBackColor = true;
            this.chkBxTx1Pin.CheckedChanged += new System.EventHandler(this.chkBxRx1_CheckedChanged);

            // chkBxTx0Pin
            this.chkBxTx0Pin.AutoSize = true;
            this.chkBxTx0Pin.Location = new System.Drawing.Point(5, 34);
            this.chkBxTx0Pin.Name = "chkBxTx0Pin";
            this.chkBxTx0Pin.Size = new System.Drawing.Size(15, 14);
            this.chkBxTx0Pin.TabIndex = 22;
            this.chkBxTx0Pin.UseVisualStyleBackColor = true;
            this.chkBxTx0Pin.CheckedChanged += new System.EventHandler(this.chkBxRx0_CheckedChanged);
            
            // chkBxI2C
            this.chkBxI2C.AutoSize = true;
            this.chkBxI2C.Location = new System.Drawing.Point(5, 14);
            this.chkBxI2C.Name = "chkBxI2C";
            this.chkBxI2C.Size = new System.Drawing.Size(15, 14);
            this.chkBxI2C.TabIndex = 21;
            this.chkBxI2C.UseVisualStyleBackColor = true;
            this.chkBxI2C.CheckedChanged += new System.EventHandler(this.chkBxI2C_CheckedChanged);

            // NumTxtBoxTx1Ch
            this.NumTxtBoxTx1Ch.Decimals = 0;
            this.NumTxtBoxTx1Ch.Location = new System.Drawing.Point(79, 52);
            this.NumTxtBoxTx1Ch.Maximum = 32D;
            this.NumTxtBoxTx1Ch.Minimum = 0D;
            this.NumTxtBoxTx1Ch.Name = "NumTxtBoxTx1Ch";
            this.NumTxtBoxTx1Ch.ShowAsRatio = false;
            this.NumTxtBoxTx1Ch.Size = new System.Drawing.Size(20, 20);
            this.NumTxtBoxTx1Ch.Suffix = null;
            this.NumTxtBoxTx1Ch.TabIndex = 28;
            this.NumTxtBoxTx1Ch.Text = "-";
            this.NumTxtBoxTx1Ch.Value = 0D;
            this.NumTxtBoxTx1Ch.TextChanged += new System.EventHandler(this.NumTextBoxRx1Ch_TextChanged);
            this.NumTxtBoxTx1Ch.Enabled = false;

            // lblTx1Chnl
            this.lblTx1Chnl.AutoSize = true;
            this.lblTx1Chnl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTx1Chnl.Location = new System.Drawing.Point(25, 54);
            this.lblTx1Chnl.Name = "lblTx1Chnl";
            this.lblTx1Chnl.Size = new System.Drawing.Size(41, 13);
            this.lblTx1Chnl.TabIndex = 26;
            this.lblTx1Chnl.Text = "TX Ch 1:";

            // raldaren_a2b_peripheraldev_src_ctrl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            // AutoScaleMode.Font rescales the 108 by 74 panel when the running font differs from
            // the 6 by 13 base given above.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PaleTurquoise;
            this.Controls.Add(this.lblInstNum);
            this.Controls.Add(this.TextBoxI2CAdr);
            this.Controls.Add(this.chkBxI2C);
            this.Controls.Add(this.lblTx0Chnl);
            this.Controls.Add(this.lblTx1Chnl);
            this.Controls.Add(this.chkBxTx0Pin);
            this.Controls.Add(this.chkBxTx1Pin);
            this.Controls.Add(this.lblI2CAdr);
            this.Controls.Add(this.NumTxtBoxTx0Ch);
            this.Controls.Add(this.NumTxtBoxTx1Ch);
            this.Name = "raldaren_a2b_peripheraldev_src_ctrl";
            this.Size = new System.Drawing.Size(108, 74);
            // ResumeLayout(false) skips an immediate layout pass, and PerformLayout then runs a
            // single pass for all the added controls.
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// These controls are public fields, so outside code may change them directly. Changes made
        /// that way still go through the wired handlers and raise the relay events.
        /// </summary>
        public ParametricEQControl.NumericTextBox NumTxtBoxTx1Ch;
        public ParametricEQControl.NumericTextBox NumTxtBoxTx0Ch;
        private System.Windows.Forms.Label lblTx0Chnl;
        private System.Windows.Forms.Label lblI2CAdr;
        private System.Windows.Forms.Label lblTxCh;
        public System.Windows.Forms.TextBox TextBoxI2CAdr;
        public System.Windows.Forms.Label lblInstNum;
        public System.Windows.Forms.CheckBox chkBxTx1Pin;
        public System.Windows.Forms.CheckBox chkBxTx0Pin;
        public System.Windows.Forms.CheckBox chkBxI2C;
        private System.Windows.Forms.Label lblTx1Chnl;
    }
}
