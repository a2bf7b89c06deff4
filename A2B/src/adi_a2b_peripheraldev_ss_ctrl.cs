/*
 * Builds a fixed-layout panel of labels, checkboxes, one address text box and four channel-count
 * boxes, exposes their contents through the base-class overrides, and forwards every widget change
 * as one of this control's events. The constructor sets the MaxLength limits only after
 * InitializeComponent_ss, because the widgets exist only once it has run. The address box keeps a
 * 0x prefix by rewriting its own text while the static suspendTextChangedEvent flag is set, which
 * stops that rewrite from re-entering the handler. The events carry no data, so listeners read
 * values back through the overridden properties after an event fires.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Analog.Logging;

namespace A2B
{
    /// <summary>
    /// Block control of the audio source-and-sink peripheral: I2C address, two transmit and two
    /// receive channel counts, each with its pin checkbox. As on the source and sink panels, the
    /// Tx widgets raise the Rx-named events and the Rx widgets raise the Tx-named events; the
    /// handlers of a2b_pd_ss_cell are written to that pairing.
    /// </summary>
    public class adi_a2b_peripheraldev_ss_ctrl : adi_a2b_peripheraldev_base_ctrl
    {
        /// <summary>
        /// Being static, the flag is shared by every instance, so while one panel rewrites its
        /// address text, TextChanged on any other panel is ignored as well. It is set true only
        /// around the two programmatic Text assignments and cleared right after them.
        /// </summary>
        public static bool suspendTextChangedEvent = false;
        public event EventHandler I2CAddressChanged;
        public event EventHandler Rx0ValueChanged;
        public event EventHandler Rx1ValueChanged;
        public event EventHandler Tx0ValueChanged;
        public event EventHandler Tx1ValueChanged;
        public event EventHandler CheckBoxRx0CheckChanged;
        public event EventHandler CheckBoxRx1CheckChanged;
        public event EventHandler CheckBoxTx0CheckChanged;
        public event EventHandler CheckBoxTx1CheckChanged;
        public event EventHandler CheckBoxI2CCheckChanged;

        public adi_a2b_peripheraldev_ss_ctrl()
            : base()
        {
            InitializeComponent_ss();
            // Four characters hold the prefix plus two more, as in 0x3A; the channel boxes take
            // two digits, enough for the 0..32 range.
            TextBoxI2CAdr.MaxLength = 4;
            NumTxtBoxTx0Ch.MaxLength = 2;
            NumTxtBoxTx1Ch.MaxLength = 2;
            NumTxtBoxRx0Ch.MaxLength = 2;
            NumTxtBoxRx1Ch.MaxLength = 2;
        }

        private void TextBoxI2CAdr_TextChanged(object sender, EventArgs e)
        {
            if (!suspendTextChangedEvent)
            {
                TextBox box = (TextBox)sender;
                // A length of 2 (only the prefix left) or 0 (everything deleted) falls to the else
                // branch. A length of 1 gets the prefix put back, so typing 5 into a cleared box
                // gives 0x5. Any length of 3 or more raises I2CAddressChanged.
                if (box.Text.Length > 2 || box.Text.Length == 1)
                {
                    if (box.Text.Length == 1)
                    {
                        suspendTextChangedEvent = true;
                        box.Text = "0x" + box.Text;
                        // Index 3 is just past 0x and the one typed character, so further typing
                        // continues at the end of the text.
                        box.Select(3, 0);
                        suspendTextChangedEvent = false;
                    }
                    // Any exception thrown by a listener of I2CAddressChanged is caught here and
                    // reported in an error dialog. The channel and checkbox events below have no
                    // such guard.
                    try
                    {
                        Raise(I2CAddressChanged);
                    }
                    catch (Exception)
                    {
                        SigmaMessageBox.Show("Invalid Value!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    // The bare prefix is restored with the caret at its end. No event is raised,
                    // so listeners keep the last address that was three or more characters long.
                    suspendTextChangedEvent = true;
                    box.Text = "0x";
                    box.Select(2, 0);
                    suspendTextChangedEvent = false;
                }
            }
        }

        /// <summary>
        /// The null check covers events that have no subscribers. Every handler receives this
        /// control as sender and an empty EventArgs.
        /// </summary>
        private void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, new EventArgs());
            }
        }

        /// <summary>
        /// These forwarders ignore suspendTextChangedEvent and catch nothing, so an exception
        /// thrown by a listener propagates out of the widget's own event.
        /// </summary>
        private void NumTxtBoxTx0Ch_TextChanged(object sender, EventArgs e) { Raise(Rx0ValueChanged); }
        private void NumTxtBoxTx1Ch_TextChanged(object sender, EventArgs e) { Raise(Rx1ValueChanged); }
        private void NumTxtBoxRx0Ch_TextChanged(object sender, EventArgs e) { Raise(Tx0ValueChanged); }
        private void NumTxtBoxRx1Ch_TextChanged(object sender, EventArgs e) { Raise(Tx1ValueChanged); }
        private void chkBxTx0Pin_CheckedChanged(object sender, EventArgs e) { Raise(CheckBoxRx0CheckChanged); }
        private void chkBxTx1Pin_CheckedChanged(object sender, EventArgs e) { Raise(CheckBoxRx1CheckChanged); }
        private void chkBxRx0Pin_CheckedChanged(object sender, EventArgs e) { Raise(CheckBoxTx0CheckChanged); }
        private void chkBxRx1Pin_CheckedChanged(object sender, EventArgs e) { Raise(CheckBoxTx1CheckChanged); }
        private void chkBxI2C_CheckedChanged(object sender, EventArgs e) { Raise(CheckBoxI2CCheckChanged); }

        // An empty box reads as 99, outside the 0..32 channel range, as on the sibling panels.
        private static UInt16 ChVal(TextBox box)
        {
            // Non-empty text goes to UInt16.Parse, so text that it cannot read throws out of the
            // channel getters.
            return box.Text == "" ? (UInt16)99 : UInt16.Parse(box.Text);
        }

        /// <summary>
        /// Each channel property reads the box text through ChVal and writes the box's numeric
        /// Value. The Tx properties use the Tx boxes, even though those boxes raise the Rx-named
        /// events.
        /// </summary>
        public override UInt16 Tx0ChVal
        {
            get { return ChVal(NumTxtBoxTx0Ch); }
            set { NumTxtBoxTx0Ch.Value = (double)value; }
        }

        public override UInt16 Tx1ChVal
        {
            get { return ChVal(NumTxtBoxTx1Ch); }
            set { NumTxtBoxTx1Ch.Value = (double)value; }
        }

        public override UInt16 Rx0ChVal
        {
            get { return ChVal(NumTxtBoxRx0Ch); }
            set { NumTxtBoxRx0Ch.Value = (double)value; }
        }

        public override UInt16 Rx1ChVal
        {
            get { return ChVal(NumTxtBoxRx1Ch); }
            set { NumTxtBoxRx1Ch.Value = (double)value; }
        }

        public override string I2CAdr
        {
            // The address is returned exactly as typed, prefix included, as in 0x3A. Nothing is
            // parsed or checked here.
            get { return TextBoxI2CAdr.Text; }
            set { TextBoxI2CAdr.Text = value; }
        }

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

        public override bool Rx0Checked
        {
            get { return chkBxRx0Pin.Checked; }
            set { chkBxRx0Pin.Checked = value; }
        }

        public override bool Rx1Checked
        {
            get { return chkBxRx1Pin.Checked; }
            set { chkBxRx1Pin.Checked = value; }
        }

        /// <summary>
        /// Labels form a column at x 25. Callers pass y values 20 pixels apart, from 14 to 94.
        /// </summary>
        private Label NewLabel(string name, string text, int y)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbl.Location = new System.Drawing.Point(25, y);
            lbl.Name = name;
            lbl.Text = text;
            return lbl;
        }

        /// <summary>
        /// Checkboxes sit at x 5, left of the labels. The handler is attached here, so assigning
        /// Checked through the properties later raises the matching event just as a click does.
        /// </summary>
        private CheckBox NewCheckBox(string name, int y, EventHandler handler)
        {
            CheckBox chk = new CheckBox();
            chk.AutoSize = true;
            chk.Location = new System.Drawing.Point(5, y);
            chk.Name = name;
            chk.Size = new System.Drawing.Size(15, 14);
            chk.UseVisualStyleBackColor = true;
            chk.CheckedChanged += handler;
            return chk;
        }

        /// <summary>
        /// Channel boxes allow whole numbers from 0 to 32 and sit at x 79, in line with the right
        /// edge of the address box.
        /// </summary>
        private ParametricEQControl.NumericTextBox NewChBox(string name, int y, EventHandler handler)
        {
            ParametricEQControl.NumericTextBox box = new ParametricEQControl.NumericTextBox();
            box.Decimals = 0;
            box.Location = new System.Drawing.Point(79, y);
            box.Maximum = 32D;
            box.Minimum = 0D;
            box.Name = name;
            box.ShowAsRatio = false;
            box.Size = new System.Drawing.Size(20, 20);
            box.Suffix = null;
            box.Text = "-";
            box.Value = 0D;
            // The handler is attached after Text and Value are set, so those initial assignments
            // raise no event.
            box.TextChanged += handler;
            // Boxes start disabled and stay so until a caller sets Enabled, since this class never
            // enables them.
            box.Enabled = false;
            return box;
        }

        private void InitializeComponent_ss()
        {
            // Layout is suspended while sixteen controls are created and added, then resumed once
            // at the end.
            this.SuspendLayout();
            this.lblI2CAdr = NewLabel("lblI2CAdr", "I2C Adr:", 14);
            this.lblTx0Chnl = NewLabel("lblTx0Chnl", "TX Ch 0:", 34);
            this.lblTx1Chnl = NewLabel("lblTx1Chnl", "TX Ch 1:", 54);
            this.lblRx0Chnl = NewLabel("lblRx0Chnl", "RX Ch 0:", 74);
            this.lblRx1Chnl = NewLabel("lblRx1Chnl", "RX Ch 1:", 94);

            this.TextBoxI2CAdr = new System.Windows.Forms.TextBox();
            this.TextBoxI2CAdr.Location = new System.Drawing.Point(69, 8);
            this.TextBoxI2CAdr.Name = "TextBoxI2CAdr";
            this.TextBoxI2CAdr.Size = new System.Drawing.Size(30, 20);
            // The box starts with only the prefix. Its handler is attached on the next line, so
            // this assignment runs nothing.
            this.TextBoxI2CAdr.Text = "0x";
            this.TextBoxI2CAdr.TextChanged += new System.EventHandler(this.TextBoxI2CAdr_TextChanged);
            this.TextBoxI2CAdr.Enabled = false;

            this.lblInstNum = new System.Windows.Forms.Label();
            this.lblInstNum.AutoSize = true;
            this.lblInstNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstNum.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblInstNum.Location = new System.Drawing.Point(52, 2);
            this.lblInstNum.Name = "lblInstNum";
            this.lblInstNum.Text = "-";

            this.NumTxtBoxTx0Ch = NewChBox("NumTxtBoxTx0Ch", 31, this.NumTxtBoxTx0Ch_TextChanged);
            this.NumTxtBoxTx1Ch = NewChBox("NumTxtBoxTx1Ch", 52, this.NumTxtBoxTx1Ch_TextChanged);
            this.NumTxtBoxRx0Ch = NewChBox("NumTxtBoxRx0Ch", 72, this.NumTxtBoxRx0Ch_TextChanged);
            this.NumTxtBoxRx1Ch = NewChBox("NumTxtBoxRx1Ch", 92, this.NumTxtBoxRx1Ch_TextChanged);

            this.chkBxI2C = NewCheckBox("chkBxI2C", 14, this.chkBxI2C_CheckedChanged);
            this.chkBxTx0Pin = NewCheckBox("chkBxTx0Pin", 34, this.chkBxTx0Pin_CheckedChanged);
            this.chkBxTx1Pin = NewCheckBox("chkBxTx1Pin", 53, this.chkBxTx1Pin_CheckedChanged);
            this.chkBxRx0Pin = NewCheckBox("chkBxRx0Pin", 74, this.chkBxRx0Pin_CheckedChanged);
            this.chkBxRx1Pin = NewCheckBox("chkBxRx1Pin", 93, this.chkBxRx1Pin_CheckedChanged);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PaleTurquoise;
            // Add order sets the z-order: controls added earlier are drawn on top where bounds
            // overlap, which puts lblInstNum above the address box.
            this.Controls.Add(this.lblInstNum);
            this.Controls.Add(this.TextBoxI2CAdr);
            this.Controls.Add(this.chkBxI2C);
            this.Controls.Add(this.lblI2CAdr);
            this.Controls.Add(this.lblTx0Chnl);
            this.Controls.Add(this.lblTx1Chnl);
            this.Controls.Add(this.lblRx0Chnl);
            this.Controls.Add(this.lblRx1Chnl);
            this.Controls.Add(this.chkBxTx0Pin);
            this.Controls.Add(this.chkBxTx1Pin);
            this.Controls.Add(this.chkBxRx0Pin);
            this.Controls.Add(this.chkBxRx1Pin);
            this.Controls.Add(this.NumTxtBoxTx0Ch);
            this.Controls.Add(this.NumTxtBoxTx1Ch);
            this.Controls.Add(this.NumTxtBoxRx0Ch);
            this.Controls.Add(this.NumTxtBoxRx1Ch);
            this.Name = "adi_a2b_peripheraldev_ss_ctrl";
            // A height of 116 leaves room for the lowest row, the Rx Ch 1 box, which starts at y
            // 92 and is 20 pixels tall.
            this.Size = new System.Drawing.Size(108, 116);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The widgets are public fields, so holders of the control can also read and write them
        /// directly, bypassing the override properties and their ChVal conversion.
        /// </summary>
        public ParametricEQControl.NumericTextBox NumTxtBoxTx0Ch;
        public ParametricEQControl.NumericTextBox NumTxtBoxTx1Ch;
        public ParametricEQControl.NumericTextBox NumTxtBoxRx0Ch;
        public ParametricEQControl.NumericTextBox NumTxtBoxRx1Ch;
        private System.Windows.Forms.Label lblI2CAdr;
        private System.Windows.Forms.Label lblTx0Chnl;
        private System.Windows.Forms.Label lblTx1Chnl;
        private System.Windows.Forms.Label lblRx0Chnl;
        private System.Windows.Forms.Label lblRx1Chnl;
        public System.Windows.Forms.TextBox TextBoxI2CAdr;
        /// <summary>
        /// This label starts as a dash and this class never changes it afterwards; any other text
        /// comes from writing the public field.
        /// </summary>
        public System.Windows.Forms.Label lblInstNum;
        public System.Windows.Forms.CheckBox chkBxI2C;
        public System.Windows.Forms.CheckBox chkBxTx0Pin;
        public System.Windows.Forms.CheckBox chkBxTx1Pin;
        public System.Windows.Forms.CheckBox chkBxRx0Pin;
        public System.Windows.Forms.CheckBox chkBxRx1Pin;
    }
}
