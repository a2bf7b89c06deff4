/*
 * Builds a small Windows Forms panel for a master node. It holds five check boxes, two read-only
 * boxes that show receive and transmit channel counts, and a two-item part-number drop-down. The
 * running counts nRx and nTx come from the base class and change only by delta through the two
 * update methods. Those methods refuse any change that would push the combined total past 32.
 * Base-class properties read and write the controls directly. A drop-down selection turns into
 * sPartNumber and raises OnPartNumValueChanged. The constructor must build the controls before it
 * selects the first part, because that selection runs the handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace A2B {
    public class adi_a2b_master_ctrl : A2B.adi_a2b_master_Base_ctrl {

        /// <summary>
        /// The tooltip is created inside this container, so disposing the container also releases
        /// the tooltip.
        /// </summary>
        protected System.ComponentModel.IContainer components;       // Required designer variable.

        #region VisualStudio Generated code

        protected System.Windows.Forms.Label lblRxCh;
        protected System.Windows.Forms.Label lblTxCh;
        /// <summary>
        /// Both count boxes are created read-only with text "0". Their contents change only through
        /// the update methods or the RxCh and TxCh setters.
        /// </summary>
        public ParametricEQControl.NumericTextBox NumTextBoxRxCh;
        public ParametricEQControl.NumericTextBox NumTextBoxTxCh;
        public System.Windows.Forms.Label lblTx1;
        protected System.Windows.Forms.Label lblTx0;
        public System.Windows.Forms.Label lblRx1;
        public System.Windows.Forms.Label lblRx0;
        protected System.Windows.Forms.Label label1;
        public System.Windows.Forms.CheckBox chkBxI2C;
        public System.Windows.Forms.CheckBox chkBxRx0;
        public System.Windows.Forms.CheckBox chkBxRx1;
        public System.Windows.Forms.CheckBox chkBxTx0;
        public System.Windows.Forms.CheckBox chkBxTx1;
        protected System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox cmbxPartNum;
        public System.Windows.Forms.ToolTip MasterCtrl_tooltip;

        #endregion

        #region constructors

        public adi_a2b_master_ctrl() : base () {

            // Required for Windows.Forms Class Composition Designer support
            InitializeComponent();
            // InitializeComponent has already wired the change handler, so this selection runs it
            // and sets sPartNumber before the panel is used.
            cmbxPartNum.SelectedIndex = 0;

            // Starts at zero to match the "0" the read-only count boxes show.
            nRx = 0;
            nTx = 0;
        }

#endregion

        // returns true if nRx is valid, false if not
        public bool a2b_master_node_Rx_Update(uint prevRx, uint curRx)
        {
            // Applies the change as a delta. Swapping one selection from 2 to 6 channels removes 2
            // and adds 6, so the other entries already counted stay in nRx.
            nRx -= prevRx;
            nRx += curRx;

            // The limit covers both directions together. With nRx 20 and nTx 10, going from 2 to 6
            // gives 24 + 10 = 34, so the change is refused.
            if (nRx + nTx <= 32)
            {
                // The box shows the accepted total, not curRx.
                NumTextBoxRxCh.Text = nRx.ToString();
                
                // The caller uses true to know the new selection was accepted and nRx now includes
                // it.
                return true;
            }
            // Undoing the delta in reverse order brings nRx back to its value before this call, so
            // a refused change leaves the count untouched.
            nRx -= curRx;
            nRx += prevRx;
            // The box is rewritten even on refusal so the display matches the restored count.
            NumTextBoxRxCh.Text = nRx.ToString();

            Analog.Logging.SigmaMessageBox.Show("No more than 32 audio channels in total supported.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        // returns true if nTx is valid, false if not
        public bool a2b_master_node_Tx_Update(uint prevTx, uint curTx)
        {
            // Works the same way as the receive update but on nTx. The same 32-channel limit is
            // checked against the sum of both counts.
            nTx -= prevTx;
            nTx += curTx;


            if (nRx + nTx <= 32)
            {
                NumTextBoxTxCh.Text = nTx.ToString();
                return true;
            }
            // Reverses the delta so that a refused transmit change leaves nTx at its earlier
            // value.
            nTx -= curTx;
            nTx += prevTx;
            NumTextBoxTxCh.Text = nTx.ToString();
            Analog.Logging.SigmaMessageBox.Show("No more than 32 audio channels in total supported.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        #region properties
        /// <summary>
        /// Each check-box property reads or writes Checked directly. Writing a different value
        /// raises the CheckedChanged handler wired in InitializeComponent, just as a click would.
        /// </summary>
        public override bool I2CAdrChecked
        {
            get { return this.chkBxI2C.Checked; }
            set { this.chkBxI2C.Checked = value; }
        }

        public override bool Rx0Checked
        {
            get { return this.chkBxRx0.Checked; }
            set { this.chkBxRx0.Checked = value; }
        }

        public override bool Rx1Checked
        {
            get { return this.chkBxRx1.Checked; }
            set { this.chkBxRx1.Checked = value; }
        }

        public override bool Tx0Checked
        {
            get { return this.chkBxTx0.Checked; }
            set { this.chkBxTx0.Checked = value; }
        }

        public override bool Tx1Checked
        {
            get { return this.chkBxTx1.Checked; }
            set { this.chkBxTx1.Checked = value; }
        }

        /// <summary>
        /// Reads and writes only the box text. Setting it does not change nRx, so the 32-channel
        /// check does not see it.
        /// </summary>
        public override string RxCh
        {
            get { return NumTextBoxRxCh.Text; }
            set { NumTextBoxRxCh.Text = value; }

        }

        /// <summary>
        /// Like RxCh, this only touches the box text and never updates nTx.
        /// </summary>
        public override string TxCh
        {
            get { return NumTextBoxTxCh.Text; }
            set { NumTextBoxTxCh.Text = value; }
        }
        #endregion

        #region ComboBox of Part Num
        protected override void cmbxPartNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            // The cases follow the order of the items added to the drop-down, so the list and this
            // switch must change together.
            switch (cmbxPartNum.SelectedIndex)
            {
                case 0:
                    sPartNumber = "CYCLONE2_PS";
                    break;

                case 1:
                    sPartNumber = "ADUX1773";
                    break;

                // Reached when SelectedIndex is -1, meaning nothing is selected. The part number
                // then becomes an empty string, and listeners are still notified.
                default:
                    sPartNumber = "";
                    break;
            }
            // Runs on every selection change, including the one made in the constructor.
            OnPartNumValueChanged();

        }

        /// <summary>
        /// Setting SelectedIndex raises the selection handler when the index changes, which updates
        /// sPartNumber and raises OnPartNumValueChanged.
        /// </summary>
        public override void UpdateSelectedIndexfromPartNum(NodeProperties.RALDAREN_A2B_PART_NUM_TYPE ePartNum)
        {
            switch (ePartNum)
            {
                // Only this part number maps to the first drop-down entry. Every other value of
                // the enum selects the second entry.
                case NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410:
                    this.cmbxPartNum.SelectedIndex = 0;
                    break;

                default:
                    this.cmbxPartNum.SelectedIndex = 1;
                    break;
            }
        }
        #endregion


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The contained components, including the tooltip, are released only on an explicit
            // Dispose and not from a finalizer.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblRxCh = new System.Windows.Forms.Label();
            this.lblTxCh = new System.Windows.Forms.Label();
            this.NumTextBoxRxCh = new ParametricEQControl.NumericTextBox();
            this.NumTextBoxTxCh = new ParametricEQControl.NumericTextBox();
            this.lblTx1 = new System.Windows.Forms.Label();
            this.lblTx0 = new System.Windows.Forms.Label();
            this.lblRx1 = new System.Windows.Forms.Label();
            this.lblRx0 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkBxI2C = new System.Windows.Forms.CheckBox();
            this.chkBxRx0 = new System.Windows.Forms.CheckBox();
            this.chkBxRx1 = new System.Windows.Forms.CheckBox();
            this.chkBxTx0 = new System.Windows.Forms.CheckBox();
            this.chkBxTx1 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbxPartNum = new System.Windows.Forms.ComboBox();
            this.MasterCtrl_tooltip = new System.Windows.Forms.ToolTip(this.components);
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
            this.lblRxCh.Text = "Rx Ch.";
            // 
            // lblTxCh
            // 
            this.lblTxCh.AutoSize = true;
            this.lblTxCh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTxCh.Location = new System.Drawing.Point(41, 38);
            this.lblTxCh.Name = "lblTxCh";
            this.lblTxCh.Size = new System.Drawing.Size(42, 13);
            this.lblTxCh.TabIndex = 1;
            this.lblTxCh.Text = "Tx Ch.";
            // 
            // NumTextBoxRxCh
            // 
            this.NumTextBoxRxCh.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.NumTextBoxRxCh.Decimals = 0;
            this.NumTextBoxRxCh.Location = new System.Drawing.Point(54, 16);
            this.NumTextBoxRxCh.Maximum = 100D;
            this.NumTextBoxRxCh.Minimum = 0D;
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
            // NumTextBoxTxCh
            // 
            this.NumTextBoxTxCh.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.NumTextBoxTxCh.Decimals = 0;
            this.NumTextBoxTxCh.Location = new System.Drawing.Point(54, 54);
            this.NumTextBoxTxCh.Maximum = 100D;
            this.NumTextBoxTxCh.Minimum = 0D;
            this.NumTextBoxTxCh.Name = "NumTextBoxTxCh";
            this.NumTextBoxTxCh.ReadOnly = true;
            this.NumTextBoxTxCh.ShowAsRatio = false;
            this.NumTextBoxTxCh.Size = new System.Drawing.Size(20, 20);
            this.NumTextBoxTxCh.Suffix = null;
            this.NumTextBoxTxCh.TabIndex = 3;
            this.NumTextBoxTxCh.Text = "0";
            this.NumTextBoxTxCh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumTextBoxTxCh.Value = 0D;
            // 
            // lblTx1
            // 
            this.lblTx1.AutoSize = true;
            this.lblTx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTx1.Location = new System.Drawing.Point(13, 78);
            this.lblTx1.Name = "lblTx1";
            this.lblTx1.Size = new System.Drawing.Size(22, 12);
            this.lblTx1.TabIndex = 14;
            this.lblTx1.Text = "Tx1";
            this.lblTx1.Click += new System.EventHandler(this.lblTx1_Click);
            // 
            // lblTx0
            // 
            this.lblTx0.AutoSize = true;
            this.lblTx0.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTx0.Location = new System.Drawing.Point(13, 62);
            this.lblTx0.Name = "lblTx0";
            this.lblTx0.Size = new System.Drawing.Size(22, 12);
            this.lblTx0.TabIndex = 13;
            this.lblTx0.Text = "Tx0";
            // 
            // lblRx1
            // 
            this.lblRx1.AutoSize = true;
            this.lblRx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx1.Location = new System.Drawing.Point(13, 45);
            this.lblRx1.Name = "lblRx1";
            this.lblRx1.Size = new System.Drawing.Size(22, 12);
            this.lblRx1.TabIndex = 12;
            this.lblRx1.Text = "Rx1";
            this.lblRx1.Click += new System.EventHandler(this.lblRx1_Click);
            // 
            // lblRx0
            // 
            this.lblRx0.AutoSize = true;
            this.lblRx0.BackColor = System.Drawing.Color.Transparent;
            this.lblRx0.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx0.Location = new System.Drawing.Point(13, 29);
            this.lblRx0.Name = "lblRx0";
            this.lblRx0.Size = new System.Drawing.Size(22, 12);
            this.lblRx0.TabIndex = 11;
            this.lblRx0.Text = "Rx0";
            this.lblRx0.Click += new System.EventHandler(this.lblRx0_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(13, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "I2C";
            // 
            // chkBxI2C
            // 
            this.chkBxI2C.AutoSize = true;
            this.chkBxI2C.Checked = true;
            this.chkBxI2C.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBxI2C.Location = new System.Drawing.Point(0, 12);
            this.chkBxI2C.Name = "chkBxI2C";
            this.chkBxI2C.Size = new System.Drawing.Size(15, 14);
            this.chkBxI2C.TabIndex = 15;
            this.chkBxI2C.UseVisualStyleBackColor = true;
            this.chkBxI2C.CheckedChanged += new System.EventHandler(this.chkBxI2C_CheckedChanged);
            // 
            // chkBxRx0
            // 
            this.chkBxRx0.AutoSize = true;
            this.chkBxRx0.Location = new System.Drawing.Point(0, 29);
            this.chkBxRx0.Name = "chkBxRx0";
            this.chkBxRx0.Size = new System.Drawing.Size(15, 14);
            this.chkBxRx0.TabIndex = 16;
            this.chkBxRx0.UseVisualStyleBackColor = true;
            this.chkBxRx0.CheckedChanged += new System.EventHandler(this.chkBxRx0_CheckedChanged);
            // 
            // chkBxRx1
            // 
            this.chkBxRx1.AutoSize = true;
            this.chkBxRx1.Location = new System.Drawing.Point(0, 45);
            this.chkBxRx1.Name = "chkBxRx1";
            this.chkBxRx1.Size = new System.Drawing.Size(15, 14);
            this.chkBxRx1.TabIndex = 17;
            this.chkBxRx1.UseVisualStyleBackColor = true;
            this.chkBxRx1.CheckedChanged += new System.EventHandler(this.chkBxRx1_CheckedChanged);
            // 
            // chkBxTx0
            // 
            this.chkBxTx0.AutoSize = true;
            this.chkBxTx0.Location = new System.Drawing.Point(0, 61);
            this.chkBxTx0.Name = "chkBxTx0";
            this.chkBxTx0.Size = new System.Drawing.Size(15, 14);
            this.chkBxTx0.TabIndex = 18;
            this.chkBxTx0.UseVisualStyleBackColor = true;
            this.chkBxTx0.CheckedChanged += new System.EventHandler(this.chkBxTx0_CheckedChanged);
            // 
            // chkBxTx1
            // 
            this.chkBxTx1.AutoSize = true;
            this.chkBxTx1.Location = new System.Drawing.Point(0, 78);
            this.chkBxTx1.Name = "chkBxTx1";
            this.chkBxTx1.Size = new System.Drawing.Size(15, 14);
            this.chkBxTx1.TabIndex = 19;
            this.chkBxTx1.UseVisualStyleBackColor = true;
            this.chkBxTx1.CheckedChanged += new System.EventHandler(this.chkBxTx1_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(81, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(11, 12);
            this.label6.TabIndex = 20;
            this.label6.Text = "#";
            // 
            // cmbxPartNum
            // 
            this.cmbxPartNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxPartNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbxPartNum.FormattingEnabled = true;
            this.cmbxPartNum.ItemHeight = 12;
            this.cmbxPartNum.Items.AddRange(new object[] {
            "CYCLONE2_PS",
            "ADUX1773"});
            this.cmbxPartNum.Location = new System.Drawing.Point(33, 77);
            this.cmbxPartNum.Name = "cmbxPartNum";
            this.cmbxPartNum.Size = new System.Drawing.Size(59, 20);
            this.cmbxPartNum.TabIndex = 21;
            this.cmbxPartNum.SelectedIndexChanged += new System.EventHandler(this.cmbxPartNum_SelectedIndexChanged);
            // 
            // adi_a2b_master_ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblTx1);
            this.Controls.Add(this.lblRx1);
            this.Controls.Add(this.lblRx0);
            this.Controls.Add(this.cmbxPartNum);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.chkBxTx1);
            this.Controls.Add(this.chkBxTx0);
            this.Controls.Add(this.chkBxRx1);
            this.Controls.Add(this.chkBxRx0);
            this.Controls.Add(this.chkBxI2C);
            this.Controls.Add(this.lblTx0);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NumTextBoxTxCh);
            this.Controls.Add(this.NumTextBoxRxCh);
            this.Controls.Add(this.lblTxCh);
            this.Controls.Add(this.lblRxCh);
            this.Name = "adi_a2b_master_ctrl";
            this.Size = new System.Drawing.Size(91, 98);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
