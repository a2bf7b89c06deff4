/*
 * Provides a small panel with a drop-down of three processor entries, created disabled, and raises
 * TargetProcessorChanged whenever the selected entry changes. The selection is read and written as
 * a plain index through TargetProcessorName, and indices past the end fall back to the first
 * entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace A2B
{
    public class raldaren_a2b_targetproc_ctrl : System.Windows.Forms.UserControl
    {
        #region Constructors

        public raldaren_a2b_targetproc_ctrl()
        {
            InitializeComponent();
        }
        #endregion //A2B.NodeCtrlLib.cs, Constructors

        #region Private Handlers

        private void cmbxTargetProcessorName_SelectedIndexChanged(object sender, EventArgs e)
        {

            OnTargetProcessorChanged();
        }
        #endregion //A2B.NodeCtrlLib.cs, Private Handlers

        #region Protected Event Triggers

        //Target Processor Changed is the target for this event. It actually means the
        //combo box has been changed.
        public event EventHandler TargetProcessorChanged;
        /// <summary>
        /// Raises the event with empty arguments; when nothing is subscribed, the null check makes
        /// the call do nothing.
        /// </summary>
        protected virtual void OnTargetProcessorChanged()
        {
            EventArgs e = new EventArgs();
            if (TargetProcessorChanged != null)
            {
                TargetProcessorChanged(this, e);
            }
        }
        #endregion //A2B.NodeCtrlLib.cs, Protected Event Triggers

        #region Public Properties

        //There is no corresponding part number for target processor. Hence
        //using a designated int property to pass over the selected item index.
        public int TargetProcessorName
        {
            // Returns -1 when nothing is selected.
            get
            {
                return cmbxTargetProcessorName.SelectedIndex;
            }
            // Indices at or beyond the item count select entry 0, so with three items 5 gives
            // Processor 1 and 2 gives Processor 3. A value of -1 clears the selection, and lower
            // values make SelectedIndex throw.
            set
            {
                // default to the first processor
                if (value >= cmbxTargetProcessorName.Items.Count)
                {
                    cmbxTargetProcessorName.SelectedIndex = 0;
                }
                else
                {
                    cmbxTargetProcessorName.SelectedIndex = value;
                }
            }
        }
        #endregion //A2B.NodeCtrlLib.cs, Public Properties

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Entry 0 is selected before the SelectedIndexChanged handler is attached, so construction
        /// raises no TargetProcessorChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbxTargetProcessorName = new CustomRALDARENControls.MyCombo();
            this.lblI2C = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmbxTargetProcessorName
            // 
            this.cmbxTargetProcessorName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxTargetProcessorName.Enabled = false;
            this.cmbxTargetProcessorName.FormattingEnabled = true;
            this.cmbxTargetProcessorName.Items.AddRange(new object[] {
                "Processor 1",
                "Processor 2",
                "Processor 3"});
            this.cmbxTargetProcessorName.Location = new System.Drawing.Point(3, 5);
            this.cmbxTargetProcessorName.Name = "cmbxTargetProcessorName";
            this.cmbxTargetProcessorName.Size = new System.Drawing.Size(72, 21);
            this.cmbxTargetProcessorName.TabIndex = 0;
            this.cmbxTargetProcessorName.SelectedIndex = 0;
            this.cmbxTargetProcessorName.SelectedIndexChanged += new System.EventHandler(this.cmbxTargetProcessorName_SelectedIndexChanged);
            // 
            // lblI2C
            // 
            this.lblI2C.AutoSize = true;
            this.lblI2C.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily.Name, 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblI2C.Location = new System.Drawing.Point(79, 2);
            this.lblI2C.Name = "lblI2C";
            this.lblI2C.Size = new System.Drawing.Size(20, 12);
            this.lblI2C.TabIndex = 15;
            this.lblI2C.Text = "I2C";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily.Name, 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(79, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 12);
            this.label1.TabIndex = 15;
            this.label1.Text = "label1";
            // 
            // raldaren_a2b_targetproc_ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.NavajoWhite;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblI2C);
            this.Controls.Add(this.cmbxTargetProcessorName);
            this.Name = "raldaren_a2b_targetproc_ctrl";
            this.Size = new System.Drawing.Size(98, 31);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// The combo is public, so code outside this control can reach it directly.
        /// </summary>
        public CustomRALDARENControls.MyCombo cmbxTargetProcessorName;
        private System.Windows.Forms.Label lblI2C;
        private System.Windows.Forms.Label label1;
    }
}
