/*
 * A WinForms tile for a peripheral device, showing an interface label, a prefix label and a text
 * box that holds a hexadecimal address. Edits to the box pass through TextBoxI2CAdr_TextChanged,
 * which rebuilds the "0x" prefix for very short text and raises I2CAddressChanged for subscribers.
 * The I2CAdr property reads and writes that same text. PeriInterface updates both labels and then
 * calls the base class's OnPeriInterfaceChanged. A static flag, shared by every instance, mutes
 * the text handler while the handler rewrites the box itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace A2B
{
    public class adi_a2b_peripheraldev_i2c_ctrl : adi_a2b_peripheraldev_base_ctrl
    {
        /// <summary>
        /// This must go back to false after each rewrite; if it stays true, no tile reacts to
        /// typing.
        /// </summary>
        public static Boolean suspendTextChangedEvent = false;

        private EventHandler _I2CAddressChanged;
        public event EventHandler I2CAddressChanged
        {
            add
            {
                EventHandler handler = _I2CAddressChanged;
                EventHandler eventHandler;
                // Lock-free add: retries until no other thread replaced the delegate between the
                // read and the swap.
                do
                {
                    eventHandler = handler;
                    EventHandler updated = (EventHandler)Delegate.Combine(eventHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _I2CAddressChanged, updated, eventHandler);
                }
                while ((object)handler != eventHandler);
            }
            // This works like add but uses Delegate.Remove; removing a handler that was never
            // added leaves the list as it was.
            remove
            {
                EventHandler handler = _I2CAddressChanged;
                EventHandler eventHandler;
                do
                {
                    eventHandler = handler;
                    EventHandler updated = (EventHandler)Delegate.Remove(eventHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _I2CAddressChanged, updated, eventHandler);
                }
                while ((object)handler != (object)eventHandler);
            }
        }

        protected virtual void OnI2CAddressChanged()
        {
            EventArgs e = new EventArgs();
            // Raises nothing when there are no subscribers.
            if (_I2CAddressChanged != null)
            {
                _I2CAddressChanged(this, e);
            }
        }

        private System.ComponentModel.IContainer components;
        private Label lblI2CAdr;
        public TextBox TextBoxI2CAdr;
        public Label lblInstNum;
        private Label lblI2C_SPI;

        public adi_a2b_peripheraldev_i2c_ctrl()
        {
            InitializeComponent();
            // Four characters hold "0x" plus two hex digits, for example "0x3F".
            TextBoxI2CAdr.MaxLength = 4;
            // Detaches the click handler wired in InitializeComponent, so the interface label no
            // longer toggles between I2C and SPI.
            lblI2C_SPI.Click -= new System.EventHandler(this.lblI2C_SPI_Click); //added to make non-clickable
        }

        // Properties

        public override String I2CAdr
        {
            // Writing the text fires TextChanged unless the flag is set, so assigning "0x3F"
            // (length 4) raises I2CAddressChanged, while assigning "" resets the box to "0x".
            set { TextBoxI2CAdr.Text = value; }
            get { return TextBoxI2CAdr.Text; }
        }

        private void TextBoxI2CAdr_TextChanged(object sender, EventArgs e)
        {
            if (suspendTextChangedEvent == false)
            {
                // Only a single character or more than two characters reach the event; a length of
                // 0 or 2 resets the box to "0x", so deleting the prefix puts it back.
                if (((TextBox)sender).Text.Length > 2 || ((TextBox)sender).Text.Length == 1 && ((TextBox)sender).Text != "")
                {
                    // Typing "5" into an emptied box gives "0x5", and Select(3, 0) puts the caret
                    // after the digit.
                    if (((TextBox)sender).Text.Length == 1)
                    {
                        // The flag is static, so it silences this handler on every instance of the
                        // tile while the text is rewritten here.
                        suspendTextChangedEvent = true;
                        ((TextBox)sender).Text = "0x" + ((TextBox)sender).Text;
                        ((TextBox)sender).Select(3, 0);
                        suspendTextChangedEvent = false;
                    }
                    // Listeners parse the text; any exception they throw is shown as an invalid
                    // hexadecimal value instead of escaping the text-changed event.
                    try
                    {
                        OnI2CAddressChanged();
                    }
                    catch (Exception)
                    {
                        Analog.Logging.SigmaMessageBox.Show("Invalid hexadecimal value!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    suspendTextChangedEvent = true;
                    ((TextBox)sender).Text = "0x";
                    ((TextBox)sender).Select(2, 0);
                    suspendTextChangedEvent = false;
                }
            }
        }

        public override String PeriInterface
        {
            set
            {
                lblI2C_SPI.Text = value;
                // For SPI the prefix label reads "CS"; any other value, including "I2C", shows
                // "0x".
                lblI2CAdr.Text = (value == "SPI") ? "CS" : "0x";
                // This runs after both labels change, so listeners see the new interface and
                // prefix together.
                OnPeriInterfaceChanged();
            }
            get { return lblI2C_SPI.Text; }
        }

        /// <summary>
        /// The toggle goes from "I2C" to "SPI"; any other current value, SPI included, goes back to
        /// "I2C".
        /// </summary>
        private void lblI2C_SPI_Click(object sender, EventArgs e)
        {
            if (this.PeriInterface == "I2C")
                this.PeriInterface = "SPI";
            else
                this.PeriInterface = "I2C";
        }

        /// <summary>
        /// The designer container is disposed only when disposing is true, not on a finalizer call;
        /// base.Dispose then releases the child controls.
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
        /// This lays out an 83x38 tile. The text box starts as "0x", the interface label as "I2C"
        /// and the instance label as "x1", and the text box's TextChanged handler is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblI2CAdr = new System.Windows.Forms.Label();
            this.TextBoxI2CAdr = new System.Windows.Forms.TextBox();
            this.lblInstNum = new System.Windows.Forms.Label();
            this.lblI2C_SPI = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblI2CAdr
            // 
            this.lblI2CAdr.AutoSize = true;
            this.lblI2CAdr.BackColor = System.Drawing.Color.Transparent;
            this.lblI2CAdr.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblI2CAdr.Location = new System.Drawing.Point(27, 18);
            this.lblI2CAdr.Name = "lblI2CAdr";
            this.lblI2CAdr.Size = new System.Drawing.Size(23, 13);
            this.lblI2CAdr.TabIndex = 9;
            this.lblI2CAdr.Text = "0x";
            // 
            // TextBoxI2CAdr
            // 
            this.TextBoxI2CAdr.Location = new System.Drawing.Point(48, 14);
            this.TextBoxI2CAdr.Name = "TextBoxI2CAdr";
            this.TextBoxI2CAdr.Size = new System.Drawing.Size(30, 20);
            this.TextBoxI2CAdr.TabIndex = 12;
            this.TextBoxI2CAdr.Text = "0x";
            this.TextBoxI2CAdr.TextChanged += new System.EventHandler(this.TextBoxI2CAdr_TextChanged);
            // 
            // lblInstNum
            // 
            this.lblInstNum.AutoSize = true;
            this.lblInstNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstNum.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblInstNum.Location = new System.Drawing.Point(36, 2);
            this.lblInstNum.Name = "lblInstNum";
            this.lblInstNum.Size = new System.Drawing.Size(14, 13);
            this.lblInstNum.TabIndex = 15;
            this.lblInstNum.Text = "x1";
            // 
            // lblI2C_SPI
            // 
            this.lblI2C_SPI.AutoSize = true;
            this.lblI2C_SPI.BackColor = System.Drawing.Color.Transparent;
            this.lblI2C_SPI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblI2C_SPI.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblI2C_SPI.Location = new System.Drawing.Point(3, 18);
            this.lblI2C_SPI.Name = "lblI2C_SPI";
            this.lblI2C_SPI.Size = new System.Drawing.Size(22, 14);
            this.lblI2C_SPI.TabIndex = 16;
            this.lblI2C_SPI.Text = "I2C";
            this.lblI2C_SPI.Click += new System.EventHandler(this.lblI2C_SPI_Click);
            // 
            // adi_a2b_peripheraldev_i2c_ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PaleTurquoise;
            this.Controls.Add(this.lblI2C_SPI);
            this.Controls.Add(this.lblInstNum);
            this.Controls.Add(this.TextBoxI2CAdr);
            this.Controls.Add(this.lblI2CAdr);
            this.Name = "adi_a2b_peripheraldev_i2c_ctrl";
            this.Size = new System.Drawing.Size(83, 38);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
