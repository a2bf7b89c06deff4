/*
 * Draws a small settings panel for one bus node and keeps its pin labels in step with the chosen
 * part. Picking an item in cmbxPartNum sets sPartNumber and which pin labels are visible.
 * updateForAD24xxGenerics then sets the RX labels' text, position and enabled state, and only
 * after that is OnPartNumValueChanged raised. Clicking an RX label flips it between its A and B
 * form and raises OnRxPinChanged. PinLabelUpdateFromPartNum rebuilds the same labels from a node's
 * PDMCTL register bits. Rx0PinFunc and Rx1PinFunc read the label text back, so that text is the
 * state these paths share.
 */
using System;
using System.Windows.Forms;
using Slavebase = A2B.adi_a2b_slave_Base_ctrl;
using A2B.NodeProperties;
using A2B.utility;
using System.Drawing;
using System.ComponentModel;

namespace A2B
{
    /// <summary>
    /// The base type comes through the Slavebase alias. This class overrides its part-number,
    /// pin-label and TX1 click members.
    /// </summary>
    public class raldaren_a2b_slave_ctrl : Slavebase
    {
        // Member Variables

        #region "Labels"
        protected System.Windows.Forms.Label lblRxCh;
        protected System.Windows.Forms.Label lblTxCh;
        /// <summary>
        /// InitializeComponent makes both boxes read-only, with 0 decimals and a range of 0 to 100.
        /// Being public fields, they can be written from outside this control.
        /// </summary>
        public ParametricEQControl.NumericTextBox NumTextBoxRxCh;
        public ParametricEQControl.NumericTextBox NumTextBoxTxCh;
        protected System.Windows.Forms.Label lblI2C;
        /// <summary>
        /// The Text of lblRx0 and lblRx1 is the only place the chosen RX sub-channel is kept. Every
        /// path in this class sets it to RXA or RXB with the matching digit.
        /// </summary>
        public System.Windows.Forms.Label lblRx0;
        public System.Windows.Forms.Label lblRx1;
        public System.Windows.Forms.Label lblTx1;
        protected System.Windows.Forms.Label lblTx0;
        protected System.Windows.Forms.Label lblBpin;
        protected System.Windows.Forms.Label lblApin;
        #endregion

        #region "Tool Tips" 

        public ToolTip SlaveCtrl_tooltip;

		#endregion

        /// <summary>
        /// The item order set in InitializeComponent matters in two places: the switch in
        /// cmbxPartNum_SelectedIndexChanged, and the enum-to-index cast in
        /// UpdateSelectedIndexfromPartNum.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbxPartNum;

		#region "Component Designer generated code"

		public raldaren_a2b_slave_ctrl()
		{

			//This call is required by the Component Designer.
			InitializeComponent();
            // Setting index 0 raises SelectedIndexChanged here, so the part number and labels get
            // their AD2410 defaults before the tooltips are assigned.
            this.cmbxPartNum.SelectedIndex = 0;
            this.updateToolTipForRxLabels();
		}


        /// <summary>
        /// Returns exactly what lblRx0 shows, for example "RXB0" after one click on a default
        /// AD2410 panel.
        /// </summary>
        public override string Rx0PinFunc
        {
            get
            {
                return lblRx0.Text;
            }
        }


        public override string Rx1PinFunc
        {
            get
            {
                return lblRx1.Text; ;
            }
        }

        /// <summary>
        /// Once updateForAD24xxGenerics has disabled the label for AD2401, AD2402 or AD2403, the
        /// label does not receive mouse clicks, so this handler only runs while it is enabled.
        /// </summary>
        protected void lblRx0_Click(object sender, EventArgs e)
        {
            // The label flips between RXA0 and RXB0 on each click. On an AD2403 only the B-to-A
            // direction runs, so an RXA0 label stays as it is. The RXB label sits at x=57 and the
            // RXA label at x=65, so the longer text fits against the right edge.
            if (this.lblRx0.Text == "RXA0" && this.sPartNumber != "AD2403")
            {
                this.lblRx0.Text = "RXB0";
                // The literal points are design-space positions. They are passed with
                // CurrentAutoScaleDimensions instead of being assigned directly, unlike the raw
                // points in InitializeComponent.
                this.lblRx0.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(57, 26));
                SlaveCtrl_tooltip.SetToolTip(this.lblRx0, "Click to change active receiver sub-channel");
            }
            else if (this.lblRx0.Text == "RXB0")
            {
                this.lblRx0.Text = "RXA0";
                this.lblRx0.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(65, 26));
                SlaveCtrl_tooltip.SetToolTip(this.lblRx0, "Click to change active receiver sub-channel");
            }
            // This fires on every click, even when neither branch changed the label.
            OnRxPinChanged();
        }

        protected void lblRx1_Click(object sender, EventArgs e)
        {
            // This follows the same toggle rules as lblRx0_Click, one row lower (y=42).
            if (lblRx1.Text == "RXA1" && this.sPartNumber != "AD2403")
            {
                this.lblRx1.Text = "RXB1";
                this.lblRx1.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(57, 42));
                SlaveCtrl_tooltip.SetToolTip(this.lblRx1, "Click to change active receiver sub-channel");
            }
            else if (lblRx1.Text == "RXB1")
            {
                this.lblRx1.Text = "RXA1";
                this.lblRx1.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(65, 42));
                SlaveCtrl_tooltip.SetToolTip(this.lblRx1, "Click to change active receiver sub-channel");
            }
            // This keeps RX1 above its neighbours after it moves left to x=57.
            this.lblRx1.BringToFront();
            OnRxPinChanged();
        }

        /// <summary>
        /// Every branch overwrites both RX labels, so an RXB choice made by clicking is lost
        /// whenever this runs. For example, AD2401 or AD2402 forces RXB0/RXB1 and locks them.
        /// AD2403 forces RXA0/RXA1 and locks them. AD2410 or an empty part resets both to RXA and
        /// unlocks them. Tooltips are not touched here.
        /// </summary>
        protected override void updateForAD24xxGenerics()
        {
            if (sPartNumber == "AD2401" || sPartNumber == "AD2402")
            {
                this.lblRx0.Text = "RXB0";
                this.lblRx0.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(57, 26));
                this.lblRx1.Text = "RXB1";
                this.lblRx1.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(57, 42));
                this.lblRx0.Enabled = false;
                this.lblRx1.Enabled = false;
            }
            else if (sPartNumber == "AD2403")
            {
                
                this.lblRx0.Text = "RXA0";
                this.lblRx0.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(65, 26));
                this.lblRx1.Text = "RXA1";
                this.lblRx1.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(65, 42));
                this.lblRx0.Enabled = false;
                this.lblRx1.Enabled = false;

            }
            else
            {
                this.lblRx0.Text = "RXA0";
                this.lblRx0.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(65, 26));
                this.lblRx1.Text = "RXA1";
                this.lblRx1.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(65, 42));
                this.lblRx0.Enabled = true;
                this.lblRx1.Enabled = true;
            }
        }

        /// <summary>
        /// Every branch currently sets the same tooltip text. The branches only decide which labels
        /// get a tooltip: one whose text is neither RXA nor RXB keeps its old tooltip.
        /// </summary>
        protected void updateToolTipForRxLabels()
        {
            if (this.lblRx0.Text == "RXA0")
            {
                SlaveCtrl_tooltip.SetToolTip(this.lblRx0, "Click to change active receiver sub-channel");
            }
            else if (this.lblRx0.Text == "RXB0")
            {
                SlaveCtrl_tooltip.SetToolTip(this.lblRx0, "Click to change active receiver sub-channel");
            }
            if (this.lblRx1.Text == "RXA1")
            {
                SlaveCtrl_tooltip.SetToolTip(this.lblRx1, "Click to change active receiver sub-channel");
            }
            else if (this.lblRx1.Text == "RXB1")
            {
                SlaveCtrl_tooltip.SetToolTip(this.lblRx1, "Click to change active receiver sub-channel");
            }
        }


        /// <summary>
        /// This is left empty on purpose so that clicking TX1 does nothing on this control.
        /// </summary>
        protected override void lblTx1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raised by every change of SelectedIndex, including the one the constructor makes, since
        /// this handler is attached in InitializeComponent.
        /// </summary>
        protected override void cmbxPartNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cases must stay in the same order as the strings added to cmbxPartNum.Items in
            // InitializeComponent. Each index maps to its part string and to which pin labels are
            // visible.
            switch (this.cmbxPartNum.SelectedIndex)
            {
                case 0:
                    sPartNumber = "AD2410";
                    this.lblBpin.Visible = true;
                    this.lblTx0.Visible = true;
                    this.lblTx1.Visible = true;
                    break;
                case 1:
                    // AD2401 hides the B pin and both TX labels. Together with the locked RXB
                    // labels from updateForAD24xxGenerics, this leaves only receive labels on the
                    // B side.
                    sPartNumber = "AD2401";
                    this.lblBpin.Visible = false;
                    this.lblTx0.Visible = false;
                    this.lblTx1.Visible = false;
                    break;
                case 2:
                    sPartNumber = "AD2402";
                    this.lblBpin.Visible = true;
                    this.lblTx0.Visible = false;
                    this.lblTx1.Visible = false;
                    break;
                case 3:
                    sPartNumber = "AD2403";
                    this.lblBpin.Visible = false;
                    this.lblTx0.Visible = true;
                    this.lblTx1.Visible = true;
                    break;
                default:
                    // An index outside 0-3, such as -1 when the selection is cleared, leaves
                    // sPartNumber empty. The label visibility stays as it was, and the else branch
                    // of updateForAD24xxGenerics then runs.
                    sPartNumber = "";
                    break;
            }

            // The labels must be updated before the host is notified, so that the handler reads
            // the new Rx0PinFunc and Rx1PinFunc.
            updateForAD24xxGenerics();
            // This is raised for the default case as well, so a listener can see an empty part
            // number.
            OnPartNumValueChanged();
        }

        /// <summary>
        /// Setting SelectedIndex runs cmbxPartNum_SelectedIndexChanged at once. The catch therefore
        /// also catches any exception thrown from that handler chain and retries with index 0.
        /// </summary>
        public override void UpdateSelectedIndexfromPartNum(RALDAREN_A2B_PART_NUM_TYPE ePartNum)
        {
            try
            {
                // This cast relies on the enum values lining up with the combo item indexes.
                // Setting SelectedIndex out of range throws ArgumentOutOfRangeException, and that
                // falls back to index 0. A value equal to the current index raises no
                // SelectedIndexChanged.
                this.cmbxPartNum.SelectedIndex = ((int)ePartNum);
            }
            catch
            {
                // If this fallback assignment throws as well, nothing catches it here.
                this.cmbxPartNum.SelectedIndex = 0; // Default from CB Selection
            }
        }
        /// <summary>
        /// The node is only read: bit 0 of PDMCTL chooses RX0 and bit 2 (value 4) chooses RX1. For
        /// example, PDMCTL = 4 on an AD2403 gives RXA0 and RXB1, and PDMCTL = 5 gives RXB0 and RXB1
        /// on any part. Neither OnRxPinChanged nor Enabled is touched.
        /// </summary>
        public override void PinLabelUpdateFromPartNum(ref ADI_A2B_NODE RefA2BNode)
        {
            #region "Update Rx pin function"
            if ((RefA2BNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 1) == 1)
            {
                this.lblRx0.Text = "RXB0";
                this.lblRx0.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(57, 26));
                SlaveCtrl_tooltip.SetToolTip(this.lblRx0, "Click to change active receiver sub-channel");
            }
            else
            {
                // With bit 0 clear, only the AD2403 part or part number value 0 shows RXA0. Every
                // other part falls back to RXB0.
                if (RefA2BNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403 || (int)RefA2BNode.ePartNum == 0)
                {
                    this.lblRx0.Text = "RXA0";
                    this.lblRx0.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(65, 26));
                    SlaveCtrl_tooltip.SetToolTip(this.lblRx0, "Click to change active receiver sub-channel");
                }
                else
                {
                    this.lblRx0.Text = "RXB0";
                    this.lblRx0.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(57, 26));
                    SlaveCtrl_tooltip.SetToolTip(this.lblRx0, "Click to change active receiver sub-channel");
                }
            }
            // RX1 is tested on its own bit, independent of the RX0 result above, so the two labels
            // can end up on different sub-channels.
            if ((RefA2BNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 4) == 4)
            {
                this.lblRx1.Text = "RXB1";
                this.lblRx1.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(57, 42));
                SlaveCtrl_tooltip.SetToolTip(this.lblRx1, "Click to change active receiver sub-channel");
            }
            else
            {
                if (RefA2BNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403 || (int)RefA2BNode.ePartNum == 0)
                {
                    this.lblRx1.Text = "RXA1";
                    this.lblRx1.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(65, 42));
                    SlaveCtrl_tooltip.SetToolTip(this.lblRx1, "Click to change active receiver sub-channel");
                }
                else
                {
                    this.lblRx1.Text = "RXB1";
                    this.lblRx1.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(57, 42));
                    SlaveCtrl_tooltip.SetToolTip(this.lblRx1, "Click to change active receiver sub-channel");
                }
            }
            #endregion
        }

        //Required by the Component Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Component Designer
        //It can be modified using the Component Designer.  Do not modify it
        //using the code editor.
        protected override void Dispose(bool disposing)
        {
            // SlaveCtrl_tooltip was created inside components, so disposing the container here
            // also releases the tooltip.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while every child is created and placed, then resumed once at the
        /// end. The RX labels start as RXA0 and RXA1 at x=65, the same state the else branch of
        /// updateForAD24xxGenerics produces. lblTx1's Click goes to the empty override, so clicking
        /// it has no effect.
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
            this.lblRxCh.Text = "RX Ch:";
            this.SlaveCtrl_tooltip.SetToolTip(this.lblRxCh, "Number of active receiver sub-channels");
            // 
            // lblTxCh
            // 
            this.lblTxCh.AutoSize = true;
            this.lblTxCh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTxCh.Location = new System.Drawing.Point(19, 46);
            this.lblTxCh.Name = "lblTxCh";
            this.lblTxCh.Size = new System.Drawing.Size(40, 13);
            this.lblTxCh.TabIndex = 1;
            this.lblTxCh.Text = "TX Ch:";
            this.SlaveCtrl_tooltip.SetToolTip(this.lblTxCh, "Number of active transmitter sub-channels");
            // 
            // lblI2C
            // 
            this.lblI2C.AutoSize = true;
            this.lblI2C.BackColor = System.Drawing.Color.Transparent;
            this.lblI2C.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblI2C.ForeColor = System.Drawing.Color.Black;
            this.lblI2C.Location = new System.Drawing.Point(69, 12);
            this.lblI2C.Name = "lblI2C";
            this.lblI2C.Size = new System.Drawing.Size(20, 12);
            this.lblI2C.TabIndex = 4;
            this.lblI2C.Text = "I2C";
            // 
            // lblRx0
            // 
            this.lblRx0.AutoSize = true;
            this.lblRx0.BackColor = System.Drawing.Color.Transparent;
            this.lblRx0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRx0.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx0.Location = new System.Drawing.Point(65, 26);
            this.lblRx0.Name = "lblRx0";
            this.lblRx0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblRx0.Size = new System.Drawing.Size(24, 14);
            this.lblRx0.TabIndex = 5;
            this.lblRx0.Text = "RXA0";
            this.lblRx0.Click += new System.EventHandler(this.lblRx0_Click);
            // 
            // lblRx1
            // 
            this.lblRx1.AutoSize = true;
            this.lblRx1.BackColor = System.Drawing.Color.Transparent;
            this.lblRx1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRx1.Location = new System.Drawing.Point(65, 42);
            this.lblRx1.Name = "lblRx1";
            this.lblRx1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblRx1.Size = new System.Drawing.Size(24, 14);
            this.lblRx1.TabIndex = 6;
            this.lblRx1.Text = "RXA1";
            this.lblRx1.Click += new System.EventHandler(this.lblRx1_Click);
            // 
            // lblTx1
            // 
            this.lblTx1.AutoSize = true;
            this.lblTx1.BackColor = System.Drawing.Color.Transparent;
            this.lblTx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTx1.Location = new System.Drawing.Point(69, 75);
            this.lblTx1.Name = "lblTx1";
            this.lblTx1.Size = new System.Drawing.Size(20, 12);
            this.lblTx1.TabIndex = 8;
            this.lblTx1.Text = "TXB1";
            this.lblTx1.Click += new System.EventHandler(this.lblTx1_Click);
            // 
            // lblTx0
            // 
            this.lblTx0.AutoSize = true;
            this.lblTx0.BackColor = System.Drawing.Color.Transparent;
            this.lblTx0.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTx0.Location = new System.Drawing.Point(68, 60);
            this.lblTx0.Name = "lblTx0";
            this.lblTx0.Size = new System.Drawing.Size(20, 12);
            this.lblTx0.TabIndex = 7;
            this.lblTx0.Text = "TXA0";
            // 
            // lblBpin
            // 
            this.lblBpin.AutoSize = true;
            this.lblBpin.BackColor = System.Drawing.Color.Transparent;
            this.lblBpin.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBpin.ForeColor = System.Drawing.Color.Black;
            this.lblBpin.Location = new System.Drawing.Point(76, 91);
            this.lblBpin.Name = "lblBpin";
            this.lblBpin.Size = new System.Drawing.Size(11, 12);
            this.lblBpin.TabIndex = 9;
            this.lblBpin.Text = "B";
            // 
            // NumTextBoxTxCh
            // 
            this.NumTextBoxTxCh.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.NumTextBoxTxCh.Decimals = 0;
            this.NumTextBoxTxCh.Location = new System.Drawing.Point(28, 63);
            this.NumTextBoxTxCh.Maximum = 100D;
            this.NumTextBoxTxCh.Minimum = 0D;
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
            this.NumTextBoxRxCh.Decimals = 0;
            this.NumTextBoxRxCh.Location = new System.Drawing.Point(28, 22);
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
            "AD2410",
            "AD2401",
            "AD2402",
            "AD2403"});
            this.cmbxPartNum.Location = new System.Drawing.Point(-1, 87);
            this.cmbxPartNum.Name = "cmbxPartNum";
            this.cmbxPartNum.Size = new System.Drawing.Size(59, 20);
            this.cmbxPartNum.TabIndex = 22;
            this.cmbxPartNum.SelectedIndexChanged += new System.EventHandler(this.cmbxPartNum_SelectedIndexChanged);
            // 
            // raldaren_a2b_slave_ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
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
            this.Name = "raldaren_a2b_slave_ctrl";
            this.Size = new System.Drawing.Size(88, 108);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
