/*
 * A Windows Forms panel for a main transceiver node lets the user pick one of two part numbers,
 * tick the RX, TX, SIO4 and interface check boxes, and switch the interface between I2C and SPI by
 * clicking a label. The overridden properties read and write the controls themselves, so the base
 * class's state lives in the widgets and not in fields. A part choice, whether made in the
 * drop-down or through UpdateSelectedIndexfromPartNum, always passes through
 * cmbxPartNum_SelectedIndexChanged, which stores sPartNumber and then calls OnPartNumValueChanged.
 * An interface toggle passes through the a2bInterface setter, which writes the label and then
 * calls OnA2BinterfaceChanged. The constructor must build the controls before it wires handlers
 * and refills the part list.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;


using Analog.BaseLib;
using Analog.BaseLib.Cell;
using System.Windows.Forms;

using Analog.Data;

namespace A2B
{
    public partial class ad243x_slave_cell : ad242x_slave_cell
    {
        // Static per type and set once to empty by the static constructor. It is shared by all
        // instances.

        static ad243x_slave_cell()
        {
            exceptions = "";
        }

    }

    /// <summary>
    /// Main-transceiver panel for the AD2435/AD2433 parts. The properties below map the base
    /// class's abstract state directly onto control values.
    /// </summary>
    public class adi_a2b_masterAd243x_ctrl : adi_a2b_master_Base_ctrl
    {
        #region Member Variables
        protected Label lblRxCh;
        protected Label lblTxCh;
        /// <summary>
        /// Both channel boxes are read-only, with a 0 to 100 range, and start with the text 1. The
        /// count they show changes only through the RxCh and TxCh setters.
        /// </summary>
        public ParametricEQControl.NumericTextBox NumTextBoxRxCh;
        public ParametricEQControl.NumericTextBox NumTextBoxTxCh;
        public Label lblTx1;
        protected Label lblTx0;
        public Label lblRx1;
        public Label lblRx0;
        protected Label lblI2C_SPI;
        public CheckBox chkBxI2C;
        public CheckBox chkBxRx0;
        public CheckBox chkBxRx1;
        public CheckBox chkBxTx0;
        public CheckBox chkBxTx1;
        protected Label label6;
        public ComboBox cmbxPartNum;
        /// <summary>
        /// Both tooltips are created with components as their container, so Dispose releases them
        /// along with it.
        /// </summary>
        public ToolTip MasterCtrl_tooltip;
        public ToolTip MasterCtrlI2C_tooltip;
        /// <summary>
        /// Owns the two tooltips. It is created first in InitializeComponent and disposed in
        /// Dispose.
        /// </summary>
        private IContainer components;
        public CheckBox chkBxSIO4;
        public Label lblSIO4;
        #endregion 

        #region Constructor

        /// <summary>
        /// Runs in a fixed order: controls are built, check box handlers are attached, the part
        /// list is refilled and selected, the interface tooltip is set, and nRx and nTx are zeroed
        /// last.
        /// </summary>
        public adi_a2b_masterAd243x_ctrl()
        {
            // Every later line touches a control created here, so this call must stay first.
            InitializeComponent();

            // These handlers are attached in code, not in InitializeComponent. So the
            // designer-time Checked = true on chkBxI2C fires nothing during construction.
            chkBxI2C.CheckedChanged += new EventHandler(this.chkBxI2C_CheckedChanged);
            chkBxRx0.CheckedChanged += new EventHandler(this.chkBxRx0_CheckedChanged);
            chkBxRx1.CheckedChanged += new EventHandler(this.chkBxRx1_CheckedChanged);
            chkBxTx0.CheckedChanged += new EventHandler(this.chkBxTx0_CheckedChanged);
            chkBxTx1.CheckedChanged += new EventHandler(this.chkBxTx1_CheckedChanged);
            // From this point on, each check box raises its handler for user clicks and for
            // assignments through the Checked properties below alike.
            chkBxSIO4.CheckedChanged += new EventHandler(this.chkBxSIO4_CheckedChanged);

            // Designer code fills the list as AD2433, AD2435. It is cleared and refilled here so
            // that index 0 is AD2435 and index 1 is AD2433, which is the mapping both switch
            // statements rely on. If this list is reordered, those switches must change too.
            cmbxPartNum.Items.Clear();
            // Clears any text left over from the designer list before the new items go in.
            cmbxPartNum.ResetText();
            cmbxPartNum.Items.AddRange(new Object[] { "AD2435", "AD2433" });
            // Setting SelectedIndex here raises SelectedIndexChanged, because the designer already
            // wired that handler. So sPartNumber becomes "AD2435" and OnPartNumValueChanged runs
            // during construction, before nRx and nTx are set below.
            cmbxPartNum.SelectedIndex = 0; //AD2435
            cmbxPartNum.Enabled = true;

            // The first tooltip text matches the designer's initial label text I2C and names the
            // choice a click would make next. I2C_Click swaps the text afterwards.
            MasterCtrlI2C_tooltip.SetToolTip(this.lblI2C_SPI, "Please click on I2C to select SPI");

            // These lines run after the selection above and its notification. So zero is what nRx
            // and nTx hold when construction ends, whatever that notification set.
            nRx = 0; //AD2435 #def
            nTx = 0; //AD2435 #def
        }

        #endregion
        #region Event Handlers

        /// <summary>
        /// Part number ComboBox handler.
        /// </summary>
        protected override void cmbxPartNum_SelectedIndexChanged(object sender, EventArgs e)
        {
             // Any index other than 1, including -1 when nothing is selected, falls back to
             // AD2435.
             switch (cmbxPartNum.SelectedIndex)
             {
                 case 0://AD2435
                     sPartNumber = "AD2435";
                     break;
                 case 1://AD2433
                     sPartNumber = "AD2433";
                     break;
                 default:
                     sPartNumber = "AD2435";
                     break;
             }

            // The base class is notified only after sPartNumber holds the new part name.
            OnPartNumValueChanged();


        }

        #endregion

        /// <summary>
        /// Inverse of cmbxPartNum_SelectedIndexChanged. Setting SelectedIndex raises that handler,
        /// so this also updates sPartNumber and notifies. Unknown part types select AD2435.
        /// </summary>
        public override void UpdateSelectedIndexfromPartNum(A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE ePartNum)
        {
            // sPartNumber ends up derived from the combo box index, not from ePartNum directly. A
            // new part type therefore needs a case here and a matching case in the selection
            // handler, both using the same index.
            switch (ePartNum)
            {
                case A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2435:
                    cmbxPartNum.SelectedIndex = 0;
                    break;
                case A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2433:
                    cmbxPartNum.SelectedIndex = 1;
                    break;
                default:
                    cmbxPartNum.SelectedIndex = 0;
                    break;
            }
        }

                    #region Public members(Properties)
        public override bool I2CAdrChecked
        {
            // chkBxI2C starts checked from the designer.
            get { return chkBxI2C.Checked; }
            // Assigning a different value here raises CheckedChanged. The handlers attached in the
            // constructor therefore run for changes made in code as well as for clicks.
            set { chkBxI2C.Checked = value; }
        }
        public override bool Rx0Checked
        {
            get { return chkBxRx0.Checked; }
            set { chkBxRx0.Checked = value; }

        }
        public override bool Rx1Checked
        {
            get { return chkBxRx1.Checked; }
            set { chkBxRx1.Checked = value; }

        }
        public override bool Tx0Checked
        {
            get { return chkBxTx0.Checked; }
            set { chkBxTx0.Checked = value; }

        }
        public override bool Tx1Checked
        {
            get { return chkBxTx1.Checked; }
            set { chkBxTx1.Checked = value; }

        }

        public override bool SIO4Checked
        {
            get { return chkBxSIO4.Checked; }
            set { chkBxSIO4.Checked = value; }

        }
        /// <summary>
        /// Returns raw text. NumTextBoxRxCh is read-only, so the count shown is whatever was last
        /// set here.
        /// </summary>
        public override string RxCh
        {
            // The text is passed through unparsed in both directions. The box's Value is neither
            // read nor set here, so callers convert the count themselves.
            get { return this.NumTextBoxRxCh.Text; }
            set { this.NumTextBoxRxCh.Text = value; }

        }
        public override string TxCh
        {
            get { return this.NumTextBoxTxCh.Text; }
            set { this.NumTextBoxTxCh.Text = value; }

        }

        /// <summary>
        /// Left empty, so pin labels keep their designer text whatever part is chosen.
        /// </summary>
        public override void PinLabelUpdateFromPartNum(ref A2B.NodeProperties.ADI_A2B_NODE RefA2BNode)
        { 
        
        }

        #endregion
        #region I2C label click handler

        /// <summary>
        /// The label text itself holds the interface state. Any text other than "I2C" counts as
        /// SPI, so a click moves it to I2C.
        /// </summary>
        private void I2C_Click(object sender, EventArgs e)
        {
            if (this.a2bInterface == "I2C")
            {
                // Assigning a2bInterface writes the label and notifies the base class, so each
                // click produces exactly one change notification.
                this.a2bInterface = "SPI";

                // The tooltip names the option a click will pick next, so it is swapped on every
                // toggle.
                this.MasterCtrlI2C_tooltip.SetToolTip(this.lblI2C_SPI, "Please click on SPI to select I2C");


            }
            else
            {
                this.a2bInterface = "I2C";

                this.MasterCtrlI2C_tooltip.SetToolTip(this.lblI2C_SPI, "Please click on I2C to select SPI");


            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Backed directly by the label text rather than a field. Every set, including one to the
        /// current value, calls OnA2BinterfaceChanged.
        /// </summary>
        public override string a2bInterface
        {
            // There is no separate field. Anything that changes lblI2C_SPI.Text directly bypasses
            // OnA2BinterfaceChanged.
            get { return lblI2C_SPI.Text; }
            set
            {
                lblI2C_SPI.Text = value;
                // The label is written first, so any read of a2bInterface during the notification
                // already returns the new text.
                OnA2BinterfaceChanged();


            }
        }
        #endregion 

        /// <summary>
        /// Runs on every repaint of the label, so the border stays drawn after the text switches
        /// between I2C and SPI.
        /// </summary>
        private void lblI2C_SPI_Paint(object sender, PaintEventArgs e)
        {
            // Draws a border so the clickable label reads as a button.
            ControlPaint.DrawBorder(e.Graphics, lblI2C_SPI.DisplayRectangle, SystemColors.ControlText, ButtonBorderStyle.Solid);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the two tooltips. It is disposed only on an explicit Dispose call,
            // not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Disposal then continues up the class chain, which releases the child controls.
            base.Dispose(disposing);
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
            this.NumTextBoxRxCh = new global::ParametricEQControl.NumericTextBox();
            this.NumTextBoxTxCh = new global::ParametricEQControl.NumericTextBox();
            this.lblTx1 = new System.Windows.Forms.Label();
            this.lblTx0 = new System.Windows.Forms.Label();
            this.lblRx1 = new System.Windows.Forms.Label();
            this.lblRx0 = new System.Windows.Forms.Label();
            this.lblI2C_SPI = new System.Windows.Forms.Label();
            this.chkBxI2C = new System.Windows.Forms.CheckBox();
            this.chkBxRx0 = new System.Windows.Forms.CheckBox();
            this.chkBxRx1 = new System.Windows.Forms.CheckBox();
            this.chkBxTx0 = new System.Windows.Forms.CheckBox();
            this.chkBxTx1 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbxPartNum = new System.Windows.Forms.ComboBox();
            this.MasterCtrl_tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.MasterCtrlI2C_tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.chkBxSIO4 = new System.Windows.Forms.CheckBox();
            this.lblSIO4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblRxCh
            // 
            this.lblRxCh.AutoSize = true;
            this.lblRxCh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRxCh.Location = new System.Drawing.Point(42, 2);
            this.lblRxCh.Name = "lblRxCh";
            this.lblRxCh.Size = new System.Drawing.Size(42, 13);
            this.lblRxCh.TabIndex = 0;
            this.lblRxCh.Text = "RX Ch";
            // 
            // lblTxCh
            // 
            this.lblTxCh.AutoSize = true;
            this.lblTxCh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTxCh.Location = new System.Drawing.Point(41, 44);
            this.lblTxCh.Name = "lblTxCh";
            this.lblTxCh.Size = new System.Drawing.Size(42, 13);
            this.lblTxCh.TabIndex = 1;
            this.lblTxCh.Text = "TX Ch";
            // 
            // NumTextBoxRxCh
            // 
            this.NumTextBoxRxCh.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.NumTextBoxRxCh.Decimals = 0;
            this.NumTextBoxRxCh.Location = new System.Drawing.Point(54, 16);
            this.NumTextBoxRxCh.Maximum = 100;
            this.NumTextBoxRxCh.Minimum = 0;
            this.NumTextBoxRxCh.Name = "NumTextBoxRxCh";
            this.NumTextBoxRxCh.ReadOnly = true;
            this.NumTextBoxRxCh.ShowAsRatio = false;
            this.NumTextBoxRxCh.Size = new System.Drawing.Size(20, 20);
            this.NumTextBoxRxCh.Suffix = null;
            this.NumTextBoxRxCh.TabIndex = 2;
            this.NumTextBoxRxCh.Text = "1";
            this.NumTextBoxRxCh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxRxCh.Value = 0;
            // 
            // NumTextBoxTxCh
            // 
            this.NumTextBoxTxCh.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.NumTextBoxTxCh.Decimals = 0;
            this.NumTextBoxTxCh.Location = new System.Drawing.Point(54, 60);
            this.NumTextBoxTxCh.Maximum = 100;
            this.NumTextBoxTxCh.Minimum = 0;
            this.NumTextBoxTxCh.Name = "NumTextBoxTxCh";
            this.NumTextBoxTxCh.ReadOnly = true;
            this.NumTextBoxTxCh.ShowAsRatio = false;
            this.NumTextBoxTxCh.Size = new System.Drawing.Size(20, 20);
            this.NumTextBoxTxCh.Suffix = null;
            this.NumTextBoxTxCh.TabIndex = 3;
            this.NumTextBoxTxCh.Text = "1";
            this.NumTextBoxTxCh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxTxCh.Value = 0;
            // 
            // lblTx1
            // 
            this.lblTx1.AutoSize = true;
            this.lblTx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTx1.Location = new System.Drawing.Point(13, 76);
            this.lblTx1.Name = "lblTx1";
            this.lblTx1.Size = new System.Drawing.Size(26, 12);
            this.lblTx1.TabIndex = 14;
            this.lblTx1.Text = "TX1/";
            // 
            // lblTx0
            // 
            this.lblTx0.AutoSize = true;
            this.lblTx0.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTx0.Location = new System.Drawing.Point(13, 60);
            this.lblTx0.Name = "lblTx0";
            this.lblTx0.Size = new System.Drawing.Size(26, 12);
            this.lblTx0.TabIndex = 13;
            this.lblTx0.Text = "TX0/";
            // 
            // lblRx1
            // 
            this.lblRx1.AutoSize = true;
            this.lblRx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx1.Location = new System.Drawing.Point(13, 43);
            this.lblRx1.Name = "lblRx1";
            this.lblRx1.Size = new System.Drawing.Size(26, 12);
            this.lblRx1.TabIndex = 12;
            this.lblRx1.Text = "RX1/";
            // 
            // lblRx0
            // 
            this.lblRx0.AutoSize = true;
            this.lblRx0.BackColor = System.Drawing.Color.Transparent;
            this.lblRx0.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx0.Location = new System.Drawing.Point(13, 25);
            this.lblRx0.Name = "lblRx0";
            this.lblRx0.Size = new System.Drawing.Size(26, 12);
            this.lblRx0.TabIndex = 11;
            this.lblRx0.Text = "RX0/";
            // 
            // lblI2C_SPI
            // 
            this.lblI2C_SPI.AutoSize = true;
            this.lblI2C_SPI.BackColor = System.Drawing.Color.Transparent;
            this.lblI2C_SPI.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblI2C_SPI.Location = new System.Drawing.Point(15, 5);
            this.lblI2C_SPI.Name = "lblI2C_SPI";
            this.lblI2C_SPI.Size = new System.Drawing.Size(20, 12);
            this.lblI2C_SPI.TabIndex = 10;
            this.lblI2C_SPI.Text = "I2C";
            this.lblI2C_SPI.Click += new System.EventHandler(this.I2C_Click);
            this.lblI2C_SPI.Paint += new System.Windows.Forms.PaintEventHandler(this.lblI2C_SPI_Paint);
            // 
            // chkBxI2C
            // 
            this.chkBxI2C.AutoSize = true;
            this.chkBxI2C.Checked = true;
            this.chkBxI2C.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBxI2C.Location = new System.Drawing.Point(0, 5);
            this.chkBxI2C.Name = "chkBxI2C";
            this.chkBxI2C.Size = new System.Drawing.Size(15, 14);
            this.chkBxI2C.TabIndex = 15;
            this.chkBxI2C.UseVisualStyleBackColor = true;
            // 
            // chkBxRx0
            // 
            this.chkBxRx0.AutoSize = true;
            this.chkBxRx0.Location = new System.Drawing.Point(0, 24);
            this.chkBxRx0.Name = "chkBxRx0";
            this.chkBxRx0.Size = new System.Drawing.Size(15, 14);
            this.chkBxRx0.TabIndex = 16;
            this.chkBxRx0.UseVisualStyleBackColor = true;
            // 
            // chkBxRx1
            // 
            this.chkBxRx1.AutoSize = true;
            this.chkBxRx1.Location = new System.Drawing.Point(0, 42);
            this.chkBxRx1.Name = "chkBxRx1";
            this.chkBxRx1.Size = new System.Drawing.Size(15, 14);
            this.chkBxRx1.TabIndex = 17;
            this.chkBxRx1.UseVisualStyleBackColor = true;
            // 
            // chkBxTx0
            // 
            this.chkBxTx0.AutoSize = true;
            this.chkBxTx0.Location = new System.Drawing.Point(0, 59);
            this.chkBxTx0.Name = "chkBxTx0";
            this.chkBxTx0.Size = new System.Drawing.Size(15, 14);
            this.chkBxTx0.TabIndex = 18;
            this.chkBxTx0.UseVisualStyleBackColor = true;
            // 
            // chkBxTx1
            // 
            this.chkBxTx1.AutoSize = true;
            this.chkBxTx1.Location = new System.Drawing.Point(0, 75);
            this.chkBxTx1.Name = "chkBxTx1";
            this.chkBxTx1.Size = new System.Drawing.Size(15, 14);
            this.chkBxTx1.TabIndex = 19;
            this.chkBxTx1.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(89, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(11, 12);
            this.label6.TabIndex = 20;
            this.label6.Text = "▲";
            // 
            // cmbxPartNum
            // 
            this.cmbxPartNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxPartNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbxPartNum.FormattingEnabled = true;
            this.cmbxPartNum.ItemHeight = 12;
            this.cmbxPartNum.Items.AddRange(new object[] {
            "AD2433",
            "AD2435"});
            this.cmbxPartNum.Location = new System.Drawing.Point(41, 87);
            this.cmbxPartNum.Name = "cmbxPartNum";
            this.cmbxPartNum.Size = new System.Drawing.Size(59, 20);
            this.cmbxPartNum.TabIndex = 21;
            this.cmbxPartNum.SelectedIndexChanged += new System.EventHandler(this.cmbxPartNum_SelectedIndexChanged);
            // 
            // chkBxSIO4
            // 
            this.chkBxSIO4.AutoSize = true;
            this.chkBxSIO4.Location = new System.Drawing.Point(0, 93);
            this.chkBxSIO4.Name = "chkBxSIO4";
            this.chkBxSIO4.Size = new System.Drawing.Size(15, 14);
            this.chkBxSIO4.TabIndex = 19;
            this.chkBxSIO4.UseVisualStyleBackColor = true;
            // 
            // lblSIO4
            // 
            this.lblSIO4.AutoSize = true;
            this.lblSIO4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSIO4.Location = new System.Drawing.Point(13, 94);
            this.lblSIO4.Name = "lblSIO4";
            this.lblSIO4.Size = new System.Drawing.Size(26, 12);
            this.lblSIO4.TabIndex = 14;
            this.lblSIO4.Text = "SIO4";
            // 
            // adi_a2b_masterAd243x_ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblSIO4);
            this.Controls.Add(this.lblTx1);
            this.Controls.Add(this.lblRx1);
            this.Controls.Add(this.lblRx0);
            this.Controls.Add(this.cmbxPartNum);
            this.Controls.Add(this.chkBxSIO4);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.chkBxTx1);
            this.Controls.Add(this.chkBxTx0);
            this.Controls.Add(this.chkBxRx1);
            this.Controls.Add(this.chkBxRx0);
            this.Controls.Add(this.chkBxI2C);
            this.Controls.Add(this.lblTx0);
            this.Controls.Add(this.lblI2C_SPI);
            this.Controls.Add(this.NumTextBoxTxCh);
            this.Controls.Add(this.NumTextBoxRxCh);
            this.Controls.Add(this.lblTxCh);
            this.Controls.Add(this.lblRxCh);
            this.Name = "adi_a2b_masterAd243x_ctrl";
            this.Size = new System.Drawing.Size(100, 108);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }

}
