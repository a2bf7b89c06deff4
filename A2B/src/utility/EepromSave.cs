/*
 * A dialog that collects save options (CRC, long config block, peripheral config) and optional XML
 * and Dat dump paths, and shows a progress bar. Each dump checkbox enables or disables its own
 * path box, browse button and dump button together. The browse buttons fill the path boxes from a
 * save dialog. The Progress property repaints the bar at once. The stream-info checkbox writes its
 * state straight into GraphUtility.IsStreamInfotoDatEnabled rather than keeping it on the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace A2B.utility
{
    public class EepromSave : Form
    {
        /// <summary>
        /// Default file names offered by the browse dialogs; the custom constructor replaces the
        /// XML one with "A2BCustom_Nodes.xml".
        /// </summary>
        string FileNameXML        = "A2B_Nodes.xml";
        string FileNameDat        = "Stream_Info.dat";
        int _progress = 0;
        public bool SkipWriteToEeprom;

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.GroupBox gpAutoConfig;
        public System.Windows.Forms.CheckBox chkBxCRC;
        public System.Windows.Forms.CheckBox chkBxLongConfigBlock;
        public System.Windows.Forms.CheckBox chkBxDumpXML;
        public System.Windows.Forms.Button btnEepromSaveBrowse;
        public System.Windows.Forms.TextBox txtBxXMLfilePath;
        public System.Windows.Forms.CheckBox chkBxIncludePeri;
        public System.Windows.Forms.Button btnSaveEepromOK;
        public System.Windows.Forms.Button btnSaveEepromCancel;
        public System.Windows.Forms.GroupBox gpConfigOptions;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Button btnDumpXML;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.Button btnDumpDat;
        public System.Windows.Forms.CheckBox chkBxDumpDat;
        public System.Windows.Forms.Button btnEepromDatSaveBrowse;
        public System.Windows.Forms.TextBox txtBxDatfilePath;
        private System.Windows.Forms.CheckBox streaminfoCheckbox;

        public EepromSave()
        {
            InitializeComponent();
            btnEepromSaveBrowse.Click += new System.EventHandler(btnEepromSaveBrowse_Click);
        }

        /// <summary>
        /// When bCustom is true, the CRC and long-block options are hidden, the peripheral box
        /// moves into the CRC box's slot, and it is forced checked and locked.
        /// </summary>
        public EepromSave(bool bCustom)
        {
            InitializeComponent();
            if(bCustom)
            {
               chkBxLongConfigBlock.Visible = false; 
               chkBxCRC.Visible = false;
               chkBxIncludePeri.Location = chkBxCRC.Location;
               FileNameXML = "A2BCustom" + "_Nodes.xml";
               chkBxIncludePeri.Checked = true;
               chkBxIncludePeri.Enabled = false;
            }

            btnEepromSaveBrowse.Click += new System.EventHandler(btnEepromSaveBrowse_Click);
            btnEepromDatSaveBrowse.Click += new System.EventHandler(btnEepromDatSaveBrowse_Click);

        }

        /// <summary>
        /// If the dialog is cancelled, the path box keeps its old text. The suggested name comes
        /// from FileNameXML, so custom mode proposes the custom name.
        /// </summary>
        private void btnEepromSaveBrowse_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.AddExtension = true;
            saveDlg.Filter = "XML files (*.xml)|*.xml";
            saveDlg.Title = "Save XML File";
            saveDlg.FileName = FileNameXML;
            if (DialogResult.OK == saveDlg.ShowDialog())
            {
                txtBxXMLfilePath.Text = saveDlg.FileName;
                PeriConfigUtility.MoveToTextBoxEnd(txtBxXMLfilePath);
            }
        }

        /// <summary>
        /// Same flow as the XML browse, seeded with FileNameDat.
        /// </summary>
        private void btnEepromDatSaveBrowse_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.AddExtension = true;
            saveDlg.Filter = "Dat files (*.dat)|*.dat";
            saveDlg.Title = "Save XML File";
            saveDlg.FileName = FileNameDat;
            if (DialogResult.OK == saveDlg.ShowDialog())
            {
                txtBxDatfilePath.Text = saveDlg.FileName;
                PeriConfigUtility.MoveToTextBoxEnd(txtBxDatfilePath);
            }
        }

        /// <summary>
        /// The setter passes the value straight to the ProgressBar, which throws
        /// ArgumentOutOfRangeException outside its range (0 to 100 by default). Refresh and Update
        /// repaint at once, so the bar moves even while the caller keeps the UI thread busy.
        /// </summary>
        public int Progress
        {
            get
            {
                return _progress;
            }
            set
            {
                _progress = value;
                this.progressBar.Value = _progress;
                this.progressBar.Refresh();
                this.Update();
            }
        }

        /// <summary>
        /// The designer starts these three controls disabled, so this handler is the only thing
        /// that makes the XML path usable.
        /// </summary>
        private void chkBxDumpXML_CheckedChanged(object sender, EventArgs e)
        {
            txtBxXMLfilePath.Enabled = this.chkBxDumpXML.Checked;
            btnEepromSaveBrowse.Enabled = this.chkBxDumpXML.Checked;
            btnDumpXML.Enabled = this.chkBxDumpXML.Checked;
        }

        private void chkBxDumpDat_CheckedChanged(object sender, EventArgs e)
        {
            txtBxDatfilePath.Enabled = this.chkBxDumpDat.Checked;
            btnEepromDatSaveBrowse.Enabled = this.chkBxDumpDat.Checked;
            btnDumpDat.Enabled = this.chkBxDumpDat.Checked;
        }

        /// <summary>
        /// Every toggle writes straight through, so the setting takes effect even if the dialog is
        /// later cancelled.
        /// </summary>
        private void streaminfoCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            NodeProperties.GraphUtility.IsStreamInfotoDatEnabled = streaminfoCheckbox.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// gpConfigOptions and gpAutoConfig share the same origin. gpConfigOptions is added to the
        /// form first, so it sits above the top of gpAutoConfig in z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.gpAutoConfig = new System.Windows.Forms.GroupBox();
            this.btnDumpDat = new System.Windows.Forms.Button();
            this.chkBxDumpDat = new System.Windows.Forms.CheckBox();
            this.btnDumpXML = new System.Windows.Forms.Button();
            this.btnEepromDatSaveBrowse = new System.Windows.Forms.Button();
            this.chkBxDumpXML = new System.Windows.Forms.CheckBox();
            this.txtBxDatfilePath = new System.Windows.Forms.TextBox();
            this.btnEepromSaveBrowse = new System.Windows.Forms.Button();
            this.txtBxXMLfilePath = new System.Windows.Forms.TextBox();
            this.chkBxLongConfigBlock = new System.Windows.Forms.CheckBox();
            this.chkBxCRC = new System.Windows.Forms.CheckBox();
            this.chkBxIncludePeri = new System.Windows.Forms.CheckBox();
            this.btnSaveEepromOK = new System.Windows.Forms.Button();
            this.btnSaveEepromCancel = new System.Windows.Forms.Button();
            this.gpConfigOptions = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.streaminfoCheckbox = new System.Windows.Forms.CheckBox();
            this.gpAutoConfig.SuspendLayout();
            this.gpConfigOptions.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpAutoConfig
            // 
            this.gpAutoConfig.Controls.Add(this.streaminfoCheckbox);
            this.gpAutoConfig.Controls.Add(this.btnDumpDat);
            this.gpAutoConfig.Controls.Add(this.chkBxDumpDat);
            this.gpAutoConfig.Controls.Add(this.btnDumpXML);
            this.gpAutoConfig.Controls.Add(this.btnEepromDatSaveBrowse);
            this.gpAutoConfig.Controls.Add(this.chkBxDumpXML);
            this.gpAutoConfig.Controls.Add(this.txtBxDatfilePath);
            this.gpAutoConfig.Controls.Add(this.btnEepromSaveBrowse);
            this.gpAutoConfig.Controls.Add(this.txtBxXMLfilePath);
            this.gpAutoConfig.Location = new System.Drawing.Point(12, 12);
            this.gpAutoConfig.Name = "gpAutoConfig";
            this.gpAutoConfig.Size = new System.Drawing.Size(420, 260);
            this.gpAutoConfig.TabIndex = 0;
            this.gpAutoConfig.TabStop = false;
            // 
            // btnDumpDat
            // 
            this.btnDumpDat.Enabled = false;
            this.btnDumpDat.Location = new System.Drawing.Point(333, 231);
            this.btnDumpDat.Name = "btnDumpDat";
            this.btnDumpDat.Size = new System.Drawing.Size(75, 23);
            this.btnDumpDat.TabIndex = 10;
            this.btnDumpDat.Text = "Dump";
            this.btnDumpDat.UseVisualStyleBackColor = true;
            // 
            // chkBxDumpDat
            // 
            this.chkBxDumpDat.AutoSize = true;
            this.chkBxDumpDat.Location = new System.Drawing.Point(17, 170);
            this.chkBxDumpDat.Name = "chkBxDumpDat";
            this.chkBxDumpDat.Size = new System.Drawing.Size(91, 17);
            this.chkBxDumpDat.TabIndex = 7;
            this.chkBxDumpDat.Text = "Dump to Dat";
            this.chkBxDumpDat.UseVisualStyleBackColor = true;
            this.chkBxDumpDat.CheckedChanged += new System.EventHandler(this.chkBxDumpDat_CheckedChanged);
            // 
            // btnDumpXML
            // 
            this.btnDumpXML.Enabled = false;
            this.btnDumpXML.Location = new System.Drawing.Point(333, 160);
            this.btnDumpXML.Name = "btnDumpXML";
            this.btnDumpXML.Size = new System.Drawing.Size(75, 23);
            this.btnDumpXML.TabIndex = 10;
            this.btnDumpXML.Text = "Dump";
            this.btnDumpXML.UseVisualStyleBackColor = true;
            // 
            // btnEepromDatSaveBrowse
            // 
            this.btnEepromDatSaveBrowse.Enabled = false;
            this.btnEepromDatSaveBrowse.Location = new System.Drawing.Point(381, 193);
            this.btnEepromDatSaveBrowse.Name = "btnEepromDatSaveBrowse";
            this.btnEepromDatSaveBrowse.Size = new System.Drawing.Size(27, 23);
            this.btnEepromDatSaveBrowse.TabIndex = 8;
            this.btnEepromDatSaveBrowse.Text = "...";
            this.btnEepromDatSaveBrowse.UseVisualStyleBackColor = true;
            // 
            // chkBxDumpXML
            // 
            this.chkBxDumpXML.AutoSize = true;
            this.chkBxDumpXML.Location = new System.Drawing.Point(17, 99);
            this.chkBxDumpXML.Name = "chkBxDumpXML";
            this.chkBxDumpXML.Size = new System.Drawing.Size(93, 17);
            this.chkBxDumpXML.TabIndex = 7;
            this.chkBxDumpXML.Text = "Dump to XML";
            this.chkBxDumpXML.UseVisualStyleBackColor = true;
            this.chkBxDumpXML.CheckedChanged += new System.EventHandler(this.chkBxDumpXML_CheckedChanged);
            // 
            // txtBxDatfilePath
            // 
            this.txtBxDatfilePath.Enabled = false;
            this.txtBxDatfilePath.Location = new System.Drawing.Point(17, 195);
            this.txtBxDatfilePath.Name = "txtBxDatfilePath";
            this.txtBxDatfilePath.Size = new System.Drawing.Size(358, 20);
            this.txtBxDatfilePath.TabIndex = 9;
            // 
            // btnEepromSaveBrowse
            // 
            this.btnEepromSaveBrowse.Enabled = false;
            this.btnEepromSaveBrowse.Location = new System.Drawing.Point(381, 122);
            this.btnEepromSaveBrowse.Name = "btnEepromSaveBrowse";
            this.btnEepromSaveBrowse.Size = new System.Drawing.Size(27, 23);
            this.btnEepromSaveBrowse.TabIndex = 8;
            this.btnEepromSaveBrowse.Text = "...";
            this.btnEepromSaveBrowse.UseVisualStyleBackColor = true;
            // 
            // txtBxXMLfilePath
            // 
            this.txtBxXMLfilePath.Enabled = false;
            this.txtBxXMLfilePath.Location = new System.Drawing.Point(17, 124);
            this.txtBxXMLfilePath.Name = "txtBxXMLfilePath";
            this.txtBxXMLfilePath.Size = new System.Drawing.Size(358, 20);
            this.txtBxXMLfilePath.TabIndex = 9;
            // 
            // chkBxLongConfigBlock
            // 
            this.chkBxLongConfigBlock.AutoSize = true;
            this.chkBxLongConfigBlock.Location = new System.Drawing.Point(17, 56);
            this.chkBxLongConfigBlock.Name = "chkBxLongConfigBlock";
            this.chkBxLongConfigBlock.Size = new System.Drawing.Size(113, 17);
            this.chkBxLongConfigBlock.TabIndex = 1;
            this.chkBxLongConfigBlock.Text = "Long Config Block";
            this.chkBxLongConfigBlock.UseVisualStyleBackColor = true;
            // 
            // chkBxCRC
            // 
            this.chkBxCRC.AutoSize = true;
            this.chkBxCRC.Location = new System.Drawing.Point(17, 27);
            this.chkBxCRC.Name = "chkBxCRC";
            this.chkBxCRC.Size = new System.Drawing.Size(73, 17);
            this.chkBxCRC.TabIndex = 0;
            this.chkBxCRC.Text = "Add CRC";
            this.chkBxCRC.UseVisualStyleBackColor = true;
            // 
            // chkBxIncludePeri
            // 
            this.chkBxIncludePeri.AutoSize = true;
            this.chkBxIncludePeri.Location = new System.Drawing.Point(269, 56);
            this.chkBxIncludePeri.Name = "chkBxIncludePeri";
            this.chkBxIncludePeri.Size = new System.Drawing.Size(144, 17);
            this.chkBxIncludePeri.TabIndex = 2;
            this.chkBxIncludePeri.Text = "Include Peripheral Config";
            this.chkBxIncludePeri.UseVisualStyleBackColor = true;
            // 
            // btnSaveEepromOK
            // 
            this.btnSaveEepromOK.Location = new System.Drawing.Point(251, 333);
            this.btnSaveEepromOK.Name = "btnSaveEepromOK";
            this.btnSaveEepromOK.Size = new System.Drawing.Size(75, 23);
            this.btnSaveEepromOK.TabIndex = 4;
            this.btnSaveEepromOK.Text = "OK";
            this.btnSaveEepromOK.UseVisualStyleBackColor = true;
            // 
            // btnSaveEepromCancel
            // 
            this.btnSaveEepromCancel.Location = new System.Drawing.Point(345, 333);
            this.btnSaveEepromCancel.Name = "btnSaveEepromCancel";
            this.btnSaveEepromCancel.Size = new System.Drawing.Size(75, 23);
            this.btnSaveEepromCancel.TabIndex = 5;
            this.btnSaveEepromCancel.Text = "Cancel";
            this.btnSaveEepromCancel.UseVisualStyleBackColor = true;
            // 
            // gpConfigOptions
            // 
            this.gpConfigOptions.Controls.Add(this.label2);
            this.gpConfigOptions.Controls.Add(this.textBox1);
            this.gpConfigOptions.Controls.Add(this.chkBxIncludePeri);
            this.gpConfigOptions.Controls.Add(this.chkBxCRC);
            this.gpConfigOptions.Controls.Add(this.chkBxLongConfigBlock);
            this.gpConfigOptions.Location = new System.Drawing.Point(12, 12);
            this.gpConfigOptions.Name = "gpConfigOptions";
            this.gpConfigOptions.Size = new System.Drawing.Size(420, 85);
            this.gpConfigOptions.TabIndex = 10;
            this.gpConfigOptions.TabStop = false;
            this.gpConfigOptions.Text = "Config Options";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(269, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Config Blocks:";
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(383, 24);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(29, 20);
            this.textBox1.TabIndex = 4;
            this.textBox1.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Progress:";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(85, 20);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(323, 23);
            this.progressBar.TabIndex = 11;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.progressBar);
            this.groupBox1.Location = new System.Drawing.Point(12, 258);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(420, 62);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            // 
            // streaminfoCheckbox
            // 
            this.streaminfoCheckbox.AutoSize = true;
            this.streaminfoCheckbox.Location = new System.Drawing.Point(85, 231);
            this.streaminfoCheckbox.Name = "streaminfoCheckbox";
            this.streaminfoCheckbox.Size = new System.Drawing.Size(164, 17);
            this.streaminfoCheckbox.TabIndex = 11;
            this.streaminfoCheckbox.Text = "Include Stream Info in Dat";
            this.streaminfoCheckbox.UseVisualStyleBackColor = true;
            this.streaminfoCheckbox.CheckedChanged += new System.EventHandler(this.streaminfoCheckbox_CheckedChanged);
            // 
            // EepromSave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 361);
            this.Controls.Add(this.gpConfigOptions);
            this.Controls.Add(this.btnSaveEepromCancel);
            this.Controls.Add(this.btnSaveEepromOK);
            this.Controls.Add(this.gpAutoConfig);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(700, 400);
            this.MinimumSize = new System.Drawing.Size(460, 258);
            this.Name = "EepromSave";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.gpAutoConfig.ResumeLayout(false);
            this.gpAutoConfig.PerformLayout();
            this.gpConfigOptions.ResumeLayout(false);
            this.gpConfigOptions.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
