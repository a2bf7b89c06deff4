/*
 * A Windows Forms dialog lets the user choose which node configuration outputs to export (an XML
 * node file, a C node file and a C stream file), their paths and a version string. A separate
 * method writes one node's stream setup as a C source file. The main constructor loads paths,
 * flags and version from a shared export-properties object, and most of the checkbox and browse
 * handlers write changes straight back into that object while enabling or disabling the matching
 * path controls. A second constructor hides the XML row and moves the C node row into its place,
 * and its name suffix feeds the default C file name. ExportStreamNodeConfigFileC reads none of the
 * form's controls: it builds a header, extern declarations, the node definition and one definition
 * per stream, then writes them in one call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Analog.Logging;
using A2B.NodeProperties;
using A2B.utility;


namespace A2B
{
    /// <summary>
    /// Summary description for NodeExportWin.
    /// </summary>
    public class NodeExportWin : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only the two node-configuration browse handlers read this, to choose between the Slave
        /// and Master default file names. The parameterless constructor leaves it at the enum's
        /// default value.
        /// </summary>
        private NodeProperties.RALDAREN_A2B_NODE_TYPE eNodeType;

        private System.Windows.Forms.Button btnBrowseExpNsf;
        private System.Windows.Forms.Label label4;
        private CheckBox checkBoxExpNsfC;
        public TextBox textBoxExpNsfC;
        protected Label label3;
        public TextBox textBoxVersion;
        protected Button button1;
        protected Button button2;

        /// <summary>
        /// Suffix placed between the base name and ".c" in the default C node file name. Only the
        /// C-file-only constructor sets it to something other than an empty string.
        /// </summary>
        String sSaveConfigCName = "";
        private Label lblNStreamQmark;
        private Label lblNcfCQmark;
        private Label lblNcfXmlQmark;

        /// <summary>
        /// Shared export settings. The main constructor reads from it, and the XML and stream
        /// checkbox and browse handlers write into it as the user makes changes. Those writes
        /// happen immediately, so pressing Cancel does not undo them.
        /// </summary>
        public adi_a2b_NodeExport_properties lclExportProps;
        protected GroupBox groupBox1;
        public TextBox textBoxExpNcf;
        protected Button btnBrowseExpNcf;
        protected ToolTip toolTip1;
        private IContainer components;
        public CheckBox checkBoxExpNcfC;
        protected Button btnBrowseExpNcfC;
        protected Label label2;
        public TextBox textBoxExpNcfC;
        protected Label label1;
        private CheckBox checkBoxExpNcfXml;

        /// <summary>
        /// Designer-only construction: the controls keep their designer defaults (version "2.3.0",
        /// XML box checked), and neither eNodeType nor lclExportProps is set here.
        /// </summary>
        public NodeExportWin()
        {
            //
            // Required for Windows Form Designer support
            //

            sSaveConfigCName = "";

            // initialize controls
            InitializeComponent();
        }
        
        /// <summary>
        /// lclExportProps is assigned before any checkbox is set, because InitializeComponent has
        /// already attached the CheckedChanged handlers. Setting Checked to a different value
        /// raises them, and two of them write into lclExportProps. For the same reason, forcing the
        /// XML box to true raises its handler when the stored flag was false, which re-enables the
        /// XML path controls and stores true back into the flag.
        /// </summary>
        public NodeExportWin(RALDAREN_A2B_NODE_TYPE nNodeType, String sVersion, ref adi_a2b_NodeExport_properties NodeExportProps)
        {
            sSaveConfigCName = "";
            // initialize controls
            InitializeComponent();

            this.eNodeType = nNodeType;
            this.textBoxVersion.Text = sVersion;

            // Export properties
            this.lclExportProps = NodeExportProps;

            // Only the XML and stream paths are restored. The C node path box is left as the
            // designer created it.
            this.textBoxExpNcf.Text = this.lclExportProps.sNCF_XML_file;
            this.textBoxExpNsfC.Text = this.lclExportProps.sNSCF_C_file;

            // copy flags
            this.checkBoxExpNcfXml.Checked = this.lclExportProps.bExportNodeConfigXMLChecked;
            this.checkBoxExpNsfC.Checked = this.lclExportProps.bExportStreamConfigChecked;
            // This flag is only read here. The C node checkbox handler does not write it back.
            this.checkBoxExpNcfC.Checked = this.lclExportProps.bExportNodeConfigCChecked;

            // This replaces the sVersion shown two steps earlier with the stored version.
            this.textBoxVersion.Text = this.lclExportProps.sVer;

            // The enabled states are taken from the stored flags before the XML box is forced on
            // below.
            this.textBoxExpNsfC.Enabled = this.checkBoxExpNsfC.Checked;
            // An enabled path box always has its Browse button enabled with it, both here and in
            // each CheckedChanged handler.
            textBoxExpNcf.Enabled = this.checkBoxExpNcfXml.Checked;
            textBoxExpNcfC.Enabled = this.checkBoxExpNcfC.Checked;
            btnBrowseExpNcfC.Enabled = this.checkBoxExpNcfC.Checked ;
            btnBrowseExpNsf.Enabled = this.checkBoxExpNsfC.Checked ;
            btnBrowseExpNcf.Enabled = this.checkBoxExpNcfXml.Checked;

            this.checkBoxExpNcfC.Visible = true ;

            // make sure the xml option is always checked
            this.checkBoxExpNcfXml.Checked = true;
            // This moves the caret to the end of the text so the file name part of a long path is
            // visible.
            PeriConfigUtility.MoveToTextBoxEnd(this.textBoxExpNcf);
            PeriConfigUtility.MoveToTextBoxEnd(this.textBoxExpNsfC);
        }

        /// <summary>
        /// This is the C-file-only layout. It hides the XML controls and moves the C controls into
        /// their places. It does not assign lclExportProps.
        /// </summary>
        public NodeExportWin(RALDAREN_A2B_NODE_TYPE nNodeType, String sVersion, bool isCFileOnly, String sConfigName)
        {
            // lclExportProps is not set in this layout. The XML checkbox handler, which writes
            // into it, is tied to a control that is hidden below.
            sSaveConfigCName = "";
            // initialize controls
            InitializeComponent();

            this.eNodeType = nNodeType;
            this.textBoxVersion.Text = sVersion;

            //*** make everything invisible that dosn't relevant to the current fuctionality
            textBoxExpNcf.Visible = false;
            // Hiding these four controls removes the whole XML row from view; they still exist and
            // keep their values.
            btnBrowseExpNcf.Visible = false;
            checkBoxExpNcfXml.Visible = false;
            label1.Visible = false;

            // make visible the new controls and assign to them the position of the old invisible controls
            textBoxExpNcfC.Visible = true;
            // The Location is copied from the hidden control so the C row takes the XML row's
            // place.
            textBoxExpNcfC.Location = textBoxExpNcf.Location;

            btnBrowseExpNcfC.Visible = true;
            btnBrowseExpNcfC.Location = btnBrowseExpNcf.Location;

            checkBoxExpNcfC.Visible = true;
            // The C checkbox takes the XML checkbox's position at the top of the group box.
            checkBoxExpNcfC.Location = checkBoxExpNcfXml.Location;

            // label2 is the description text under the C node checkbox.
            label2.Visible = true;

            // This suffix is inserted into the default C file name in btnBrowseExpNcfC_Click.
            sSaveConfigCName = sConfigName;
        
        }//---------------------------------------

        /// <summary>
        /// Opens a save dialog for the XML node file; the default name depends only on whether the
        /// node is a slave.
        /// </summary>
        protected void btnBrowseExpNcf_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog dlgOpenFile = new SaveFileDialog();
            dlgOpenFile.AddExtension = true;

            // Filter entries come in description|pattern pairs; the XML pair is listed first, so
            // it is the filter selected when the dialog opens.
            dlgOpenFile.Filter = "XML File (*.xml)|*.xml|All files (*.*)|*.*";
            dlgOpenFile.Title = "Node Configuration File";

            // Any node type other than slave gets the master default name.
            if (eNodeType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
            {
                dlgOpenFile.FileName = "SlaveNodeConfig.xml";
            }
            else
            {
                dlgOpenFile.FileName = "MasterNodeConfig.xml";
            }

            // On Cancel nothing changes: the text box and the stored path keep their previous
            // values.
            if (dlgOpenFile.ShowDialog() == DialogResult.OK)
            {
                textBoxExpNcf.Text = dlgOpenFile.FileName;
                // The chosen path is kept in the shared export properties as well as shown in the
                // box.
                this.lclExportProps.sNCF_XML_file = textBoxExpNcf.Text;
            }
        }



        /// <summary>
        /// Wired to button2, whose DialogResult is OK, so a caller using ShowDialog gets OK once
        /// this handler returns.
        /// </summary>
        protected void btnOk_Click(object sender, System.EventArgs e)
        {
            // verify version in requested format
            if (this.textBoxVersion.Text != "")
            {
                char[] delimiterChars = { '.', ',', ':' };
                string[] words = this.textBoxVersion.Text.Split(delimiterChars, 3);

                // These start at zero so that fields not reached before a parse failure show as 0
                // when the text box is rebuilt.
                int nMin = 0;
                int nMaj = 0;
                int nBuild = 0;

                // The raw text is stored before it is validated, so sVer keeps the input even when
                // parsing fails.
                this.lclExportProps.sVer = this.textBoxVersion.Text;


                try
                {
                    // The fields are parsed in order and the first failure stops the rest. Input
                    // "1.2" has only two parts, so reading words[2] throws, the bare catch handles
                    // it, and the box becomes "1.2.0".
                    nMin = Int32.Parse(words[0]);
                    nMaj = Int32.Parse(words[1]);
                    nBuild = Int32.Parse(words[2]);
                }
                catch
                {
                    // After the message, the rebuilt text is written only to the text box. sVer
                    // already holds the unparsed input.
                    SigmaMessageBox.Show("Bad version format. Valid format is min.maj.build (xx.xx.xx) where xx are digits", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // The box is rewritten from the fields that parsed before the failure. Input
                    // "2.x.1" becomes "2.0.0".
                    this.textBoxVersion.Text = nMin.ToString() + "." + nMaj.ToString() + "." + nBuild.ToString();
                }
            }

            // The dialog closes whether or not the version parsed. An empty version skips the
            // check entirely.
            Close();
        }

        /// <summary>
        /// Wired to button1, whose DialogResult is Cancel. It only closes the form and restores
        /// nothing.
        /// </summary>
        protected void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }





        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblNStreamQmark = new System.Windows.Forms.Label();
            this.lblNcfCQmark = new System.Windows.Forms.Label();
            this.lblNcfXmlQmark = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.btnBrowseExpNcfC = new System.Windows.Forms.Button();
            this.textBoxVersion = new System.Windows.Forms.TextBox();
            this.checkBoxExpNcfC = new System.Windows.Forms.CheckBox();
            this.textBoxExpNcfC = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnBrowseExpNsf = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBoxExpNsfC = new System.Windows.Forms.CheckBox();
            this.textBoxExpNsfC = new System.Windows.Forms.TextBox();
            this.checkBoxExpNcfXml = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxExpNcf = new System.Windows.Forms.TextBox();
            this.btnBrowseExpNcf = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblNStreamQmark);
            this.groupBox1.Controls.Add(this.lblNcfCQmark);
            this.groupBox1.Controls.Add(this.lblNcfXmlQmark);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.btnBrowseExpNcfC);
            this.groupBox1.Controls.Add(this.textBoxVersion);
            this.groupBox1.Controls.Add(this.checkBoxExpNcfC);
            this.groupBox1.Controls.Add(this.textBoxExpNcfC);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.btnBrowseExpNsf);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.checkBoxExpNsfC);
            this.groupBox1.Controls.Add(this.textBoxExpNsfC);
            this.groupBox1.Controls.Add(this.checkBoxExpNcfXml);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBoxExpNcf);
            this.groupBox1.Controls.Add(this.btnBrowseExpNcf);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(470, 322);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Node Configuration File";
            // 
            // lblNStreamQmark
            // 
            this.lblNStreamQmark.AutoSize = true;
            this.lblNStreamQmark.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNStreamQmark.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblNStreamQmark.Location = new System.Drawing.Point(197, 185);
            this.lblNStreamQmark.Name = "lblNStreamQmark";
            this.lblNStreamQmark.Size = new System.Drawing.Size(13, 13);
            this.lblNStreamQmark.TabIndex = 87;
            this.lblNStreamQmark.Text = "?";
            this.lblNStreamQmark.Visible = false;
            this.lblNStreamQmark.Click += new System.EventHandler(this.lblNStreamQmark_Click);
            // 
            // lblNcfCQmark
            // 
            this.lblNcfCQmark.AutoSize = true;
            this.lblNcfCQmark.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNcfCQmark.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblNcfCQmark.Location = new System.Drawing.Point(163, 105);
            this.lblNcfCQmark.Name = "lblNcfCQmark";
            this.lblNcfCQmark.Size = new System.Drawing.Size(13, 13);
            this.lblNcfCQmark.TabIndex = 87;
            this.lblNcfCQmark.Text = "?";
            this.lblNcfCQmark.Visible = false;
            this.lblNcfCQmark.Click += new System.EventHandler(this.lblNcfCQmark_Click);
            // 
            // lblNcfXmlQmark
            // 
            this.lblNcfXmlQmark.AutoSize = true;
            this.lblNcfXmlQmark.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNcfXmlQmark.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblNcfXmlQmark.Location = new System.Drawing.Point(176, 23);
            this.lblNcfXmlQmark.Name = "lblNcfXmlQmark";
            this.lblNcfXmlQmark.Size = new System.Drawing.Size(13, 13);
            this.lblNcfXmlQmark.TabIndex = 87;
            this.lblNcfXmlQmark.Text = "?";
            this.lblNcfXmlQmark.Visible = false;
            this.lblNcfXmlQmark.Click += new System.EventHandler(this.lblNcfXmlQmark_Click);
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(379, 279);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 23;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBrowseExpNcfC
            // 
            this.btnBrowseExpNcfC.Location = new System.Drawing.Point(394, 142);
            this.btnBrowseExpNcfC.Margin = new System.Windows.Forms.Padding(2);
            this.btnBrowseExpNcfC.Name = "btnBrowseExpNcfC";
            this.btnBrowseExpNcfC.Size = new System.Drawing.Size(59, 20);
            this.btnBrowseExpNcfC.TabIndex = 19;
            this.btnBrowseExpNcfC.Text = "Browse...";
            this.btnBrowseExpNcfC.UseVisualStyleBackColor = true;
            this.btnBrowseExpNcfC.Click += new System.EventHandler(this.btnBrowseExpNcfC_Click);
            // 
            // textBoxVersion
            // 
            this.textBoxVersion.Location = new System.Drawing.Point(55, 279);
            this.textBoxVersion.Name = "textBoxVersion";
            this.textBoxVersion.Size = new System.Drawing.Size(46, 20);
            this.textBoxVersion.TabIndex = 24;
            this.textBoxVersion.Text = "2.3.0";
            this.toolTip1.SetToolTip(this.textBoxVersion, "a To be written into the XML file as additional information");
            // 
            // checkBoxExpNcfC
            // 
            this.checkBoxExpNcfC.AutoSize = true;
            this.checkBoxExpNcfC.Location = new System.Drawing.Point(8, 105);
            this.checkBoxExpNcfC.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxExpNcfC.Name = "checkBoxExpNcfC";
            this.checkBoxExpNcfC.Size = new System.Drawing.Size(154, 17);
            this.checkBoxExpNcfC.TabIndex = 16;
            this.checkBoxExpNcfC.Text = "Export Node configuration";
            this.toolTip1.SetToolTip(this.checkBoxExpNcfC, "This export a C source file. This export function should be used for Uploading th" +
        "e bitstream to a connected A2B Node.");
            this.checkBoxExpNcfC.UseVisualStyleBackColor = true;
            this.checkBoxExpNcfC.CheckedChanged += new System.EventHandler(this.checkBoxExpNcfC_CheckedChanged);
            // 
            // textBoxExpNcfC
            // 
            this.textBoxExpNcfC.Location = new System.Drawing.Point(31, 142);
            this.textBoxExpNcfC.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxExpNcfC.Name = "textBoxExpNcfC";
            this.textBoxExpNcfC.Size = new System.Drawing.Size(357, 20);
            this.textBoxExpNcfC.TabIndex = 17;
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button2.Location = new System.Drawing.Point(289, 279);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 22;
            this.button2.Text = "OK";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 127);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(149, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "A source is generated to upload the node parameters to a connected node";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 284);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 13);
            this.label3.TabIndex = 25;
            this.label3.Text = "Version";
            // 
            // btnBrowseExpNsf
            // 
            this.btnBrowseExpNsf.Location = new System.Drawing.Point(394, 222);
            this.btnBrowseExpNsf.Name = "btnBrowseExpNsf";
            this.btnBrowseExpNsf.Size = new System.Drawing.Size(61, 20);
            this.btnBrowseExpNsf.TabIndex = 23;
            this.btnBrowseExpNsf.Text = "Browse...";
            this.btnBrowseExpNsf.UseVisualStyleBackColor = true;
            this.btnBrowseExpNsf.Click += new System.EventHandler(this.btnBrowseExpNsf_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(26, 204);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(149, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "A source is generated to upload the node parameters to a connected node";
            // 
            // checkBoxExpNsfC
            // 
            this.checkBoxExpNsfC.AutoSize = true;
            this.checkBoxExpNsfC.Location = new System.Drawing.Point(6, 184);
            this.checkBoxExpNsfC.Name = "checkBoxExpNsfC";
            this.checkBoxExpNsfC.Size = new System.Drawing.Size(190, 17);
            this.checkBoxExpNsfC.TabIndex = 21;
            this.checkBoxExpNsfC.Text = "Generate A2B Stream Config";
            this.toolTip1.SetToolTip(this.checkBoxExpNsfC, "This export a C source file. This export A2B Stream Configuration for all streams" +
        " and their associated nodes values");
            this.checkBoxExpNsfC.UseVisualStyleBackColor = true;
            this.checkBoxExpNsfC.CheckedChanged += new System.EventHandler(this.checkBoxExpNsfC_CheckedChanged);
            // 
            // textBoxExpNsfC
            // 
            this.textBoxExpNsfC.Enabled = false;
            this.textBoxExpNsfC.Location = new System.Drawing.Point(29, 223);
            this.textBoxExpNsfC.Name = "textBoxExpNsfC";
            this.textBoxExpNsfC.Size = new System.Drawing.Size(359, 20);
            this.textBoxExpNsfC.TabIndex = 20;
            // 
            // checkBoxExpNcfXml
            // 
            this.checkBoxExpNcfXml.AutoSize = true;
            this.checkBoxExpNcfXml.Checked = true;
            this.checkBoxExpNcfXml.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxExpNcfXml.Location = new System.Drawing.Point(8, 23);
            this.checkBoxExpNcfXml.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxExpNcfXml.Name = "checkBoxExpNcfXml";
            this.checkBoxExpNcfXml.Size = new System.Drawing.Size(167, 17);
            this.checkBoxExpNcfXml.TabIndex = 15;
            this.checkBoxExpNcfXml.Text = "Export Node configuration";
            this.toolTip1.SetToolTip(this.checkBoxExpNcfXml, "This export an XML file. This XML file can not be imported back. Assumption this f" +
        "ile will undergo further format change and will not be used directly by the user" +
        "");
            this.checkBoxExpNcfXml.UseVisualStyleBackColor = true;
            this.checkBoxExpNcfXml.CheckedChanged += new System.EventHandler(this.checkBoxExpNcfXml_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "A source is generated to upload the node parameters to a connected node";
            // 
            // textBoxExpNcf
            // 
            this.textBoxExpNcf.AccessibleDescription = "";
            this.textBoxExpNcf.Enabled = false;
            this.textBoxExpNcf.Location = new System.Drawing.Point(30, 62);
            this.textBoxExpNcf.Name = "textBoxExpNcf";
            this.textBoxExpNcf.Size = new System.Drawing.Size(357, 20);
            this.textBoxExpNcf.TabIndex = 13;
            // 
            // btnBrowseExpNcf
            // 
            this.btnBrowseExpNcf.Location = new System.Drawing.Point(392, 62);
            this.btnBrowseExpNcf.Name = "btnBrowseExpNcf";
            this.btnBrowseExpNcf.Size = new System.Drawing.Size(61, 20);
            this.btnBrowseExpNcf.TabIndex = 12;
            this.btnBrowseExpNcf.Text = "Browse...";
            this.toolTip1.SetToolTip(this.btnBrowseExpNcf, "Browse...");
            this.btnBrowseExpNcf.UseVisualStyleBackColor = true;
            this.btnBrowseExpNcf.Click += new System.EventHandler(this.btnBrowseExpNcf_Click);
            // 
            // NodeExportWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(486, 335);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(700, 500);
            this.MinimizeBox = false;
            this.Name = "NodeExportWin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Node parameters export";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Keeps the XML flag in lclExportProps in step with the box and enables the path box and
        /// Browse button only while it is checked.
        /// </summary>
        private void checkBoxExpNcfXml_CheckedChanged(object sender, System.EventArgs e)
        {
            // The flag is stored first, and the path controls then follow the checkbox state.
            this.lclExportProps.bExportNodeConfigXMLChecked = this.checkBoxExpNcfXml.Checked;
            if (this.checkBoxExpNcfXml.Checked)
            {
                this.textBoxExpNcf.Enabled = true;
                this.btnBrowseExpNcf.Enabled = true;
            }
            else
            {
                this.textBoxExpNcf.Enabled = false;
                this.btnBrowseExpNcf.Enabled = false;
            }

        }

        /// <summary>
        /// Unlike the other two checkbox handlers, this one only toggles the C node path controls
        /// and stores no flag.
        /// </summary>
        private void checkBoxExpNcfC_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.checkBoxExpNcfC.Checked)
            {
                this.textBoxExpNcfC.Enabled = true;
                this.btnBrowseExpNcfC.Enabled = true;
            }
            else
            {
                this.textBoxExpNcfC.Enabled = false;
                this.btnBrowseExpNcfC.Enabled = false;
            }
        }

        /// <summary>
        /// Opens a save dialog for the C node file. Example: with a slave node and sSaveConfigCName
        /// "_A", the default name is "SlaveNodeConfig_A.c".
        /// </summary>
        private void btnBrowseExpNcfC_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog dlgOpenFile = new SaveFileDialog();
            dlgOpenFile.AddExtension = true;

            // C files are the first filter, so they are offered by default.
            dlgOpenFile.Filter = "C File (*.c)|*.c|All files (*.*)|*.*";
            dlgOpenFile.Title = "Node Configuration File";

            if (eNodeType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
            {
                // When sSaveConfigCName is empty, the default name is "SlaveNodeConfig.c".
                dlgOpenFile.FileName = "SlaveNodeConfig" + sSaveConfigCName + ".c";
            }
            else
            {
                dlgOpenFile.FileName = "MasterNodeConfig" + sSaveConfigCName + ".c";
            }

            // Cancelling the dialog leaves the text box unchanged.
            if (dlgOpenFile.ShowDialog() == DialogResult.OK)
            {
                // Only the text box is updated here. Unlike the other browse buttons, no path is
                // stored in lclExportProps.
                textBoxExpNcfC.Text = dlgOpenFile.FileName;
            }

        }

        /// <summary>
        /// Opens a save dialog for the stream configuration file. There is no node-type choice
        /// here; the default name is fixed.
        /// </summary>
        private void btnBrowseExpNsf_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog dlgOpenFile = new SaveFileDialog();
            dlgOpenFile.AddExtension = true;

            dlgOpenFile.Filter = "C File (*.c)|*.c|All files (*.*)|*.*";
            dlgOpenFile.Title = "Stream Configuration File";
            dlgOpenFile.FileName = "StreamConfig.h";

            if (dlgOpenFile.ShowDialog() == DialogResult.OK)
            {
                // The box shows the full path returned by the dialog.
                textBoxExpNsfC.Text = dlgOpenFile.FileName;
                // The chosen path is stored in sNSCF_C_file, which the main constructor loads back
                // into the box.
                this.lclExportProps.sNSCF_C_file = textBoxExpNsfC.Text;
            }

        }

        /// <summary>
        /// Mirrors the stream checkbox into lclExportProps and enables the stream path box and
        /// Browse button only while it is checked.
        /// </summary>
        private void checkBoxExpNsfC_CheckedChanged(object sender, System.EventArgs e)
        {
            // The stream-config flag is kept in lclExportProps so the constructor can restore it
            // on the next open.
            this.lclExportProps.bExportStreamConfigChecked = this.checkBoxExpNsfC.Checked;
            if (this.checkBoxExpNsfC.Checked)
            {
                this.textBoxExpNsfC.Enabled = true;
                this.btnBrowseExpNsf.Enabled = true;
            }
            else
            {
                this.textBoxExpNsfC.Enabled = false;
                this.btnBrowseExpNsf.Enabled = false;
            }
        }


        /*
		 * Generate Node configuration in *.c file
		 */
        public bool ExportStreamNodeConfigFileC(ADI_A2B_NODE nNode, String cFileNameWithPath
                                            , String sVersion)
        {
            // verify the target processor ID before exporting the stream
            if( nNode.nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID )
            {
                // error of exporting stream
                SigmaMessageBox.Show("Error: can not export stream with an Invalid Target Processor assigned", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // get the version information
                String sGUIver     = GraphUtility.GetProductVersion("A2B GUI");
                // Both version strings are used only in the header banner.
                String sDLLVer     = GraphUtility.GetFileVersion("A2BAnalyzer.dll");

                // declare the local variables
                String sYear;
                // The output is built from three strings: sHeader (banner), sBodyH (extern
                // declarations, filled while the node's reference lists are written) and sBodyC
                // (the node and stream definitions). They are joined header, externs, body at the
                // end.
                String sHeader, sFileText, sBodyH, sBodyC, sFile;
                // nNumSlots counts sink streams, not channel slots. iOffset is the running start
                // slot, and iStreamIndex numbers the sink definitions.
                int nNumSlots, nNumOfSources, iOffset, iStreamIndex;

                // initialize the local variables with default values
                sYear =  DateTime.Now.Year.ToString() ;
                sHeader = "";
                sFileText = "";
                sBodyH = "";
                sBodyC = "";
                // Only the file name, without its directory, goes into the header banner.
                sFile = Path.GetFileName(cFileNameWithPath);

                // The year, the file name, the current date and time, and the version strings are
                // the only variable parts of the header.
                sHeader    = "/*****************************************************************************\n *\n";
                // The year comes from the local clock when the file is generated.
                sHeader += " *                Copyright ©, " + sYear + " Example Audio Corporation\n"; // variable inserted for the year
                sHeader += " *                       ALL RIGHTS RESERVED\n *\n";
                sHeader += " * This software is subject to the terms and conditions of the Example Audio\n";
                sHeader += " * Corporation software license agreement. Other company and product names mentioned\n * herein may be trademarks of their respective owners.\n *\n*****************************************************************************/\n\n/*****************************************************************************\n";

                sHeader += " * " + sFile + "\n"; // variable inserted for the <file>.c

                sHeader += " *\n * CHANGELOG==================================================================\n";
                sHeader += " * DATE              NAME             DESCRIPTION\n";

                // ToLongDateString and ToLongTimeString follow the current culture, so the wording
                // of this line depends on the machine's regional settings.
                sHeader += " * " + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString() + "\n"; // date and time inserted here
                sHeader += " * ..........         Version " + sVersion + "\n";  // version number variable inserted here, NOTE input file version (eg 2.1.7)
                sHeader += " * Tool Driven Changes ...............         Version " + VersionInfo.sGUIVersion + "\n"; // insert GUI Version (11.3.17)
                sHeader += " * Application BUILD number ......             Version " + sGUIver + "\n"; // get from DLL - build number (105)
                sHeader += " * DLL BUILD number .......                    Version " + sDLLVer + "\n"; // get from DLL - build number (2.1.111)
                sHeader += " * N/A ...............                         Date modified field when file is save. \n";
                sHeader += " *===========================================================================\n";
                sHeader += " */\n\n";
                sHeader += "/*\n";
                sHeader += " $Author (built by the export tool)\n";
                sHeader += " *\n";
                sHeader += " $Revision $\n";
                sHeader += " $Date $\n";
                sHeader += " *\n";
                sHeader += " */\n";
                sHeader += "\n";
                // The banner becomes the start of the file text, and the extern declarations and
                // body are added to it later.
                sFileText = sHeader;

                // Start of the file
                sBodyC += "/*\n * Header for Node parameters\n */\n#include <stdint.h>\n#include \"raldaren_a2b_nodedef.h\"\n#include \"raldaren_A2BNode_cfg.h\"\n\n/* Node Configuration Data */\n";
                // The node and stream definitions use designated initializers (.field = value), so
                // the generated file needs a C compiler that accepts that C99 form.
                sBodyC += "raldaren_a2b_NodeDef_t gRALDAREN_A2B_node = \n";
                sBodyC += "{\n";

                // number of sink streams on this node
                nNumSlots = 0 ;
                // A null list counts as zero streams. For example, 2 downstream and 3 upstream
                // sinks give nNumSlots 5.
                if( nNode.DwnSinkStreamList != null)
                    nNumSlots += nNode.DwnSinkStreamList.Count;
                if (nNode.UpSinkStreamList != null)
                    nNumSlots += nNode.UpSinkStreamList.Count;

                sBodyC +=     "    .nNumSlots = " + nNumSlots + ",\n";

                // count the connected source streams
                nNumOfSources = 0;
                // Only sources with at least one destination are counted. The same DestID test is
                // used again when the source definitions are written.
                if (nNode.SourceStreamList != null)
                {
                    for( int ii = 0 ; ii < nNode.SourceStreamList.Count ;  ii++ )
                    {
                        if( nNode.SourceStreamList[ii].DestID.Count != 0 )
                        {
                            nNumOfSources++;
                        }
                    }
                }

                sBodyC +=     "    .nNumSourceStreams = " + nNumOfSources + ",\n";

                // references to the sink streams
                sBodyC += "    .pSinkStreams = {";
                // Each reference needs a matching extern line in sBodyH and a matching SinkStream
                // definition written further down.
                for (int nn = 0; nn < nNumSlots; nn++)
                {
                    sBodyC += "&SinkStream" + nn;
                    // The extern declarations are collected separately and placed before the body,
                    // so they come ahead of the node definition that references them.
                    sBodyH += "extern raldaren_a2b_StreamDef_t SinkStream" + nn + ";\n";
                    // A comma goes between entries but not after the last one. For 3 streams the
                    // result is "&SinkStream0,&SinkStream1,&SinkStream2".
                    if (nn != nNumSlots - 1)
                        sBodyC += ",";
                }
                // An empty list is written as {NULL} rather than {}.
                if (nNumSlots == 0)
                    sBodyC += "NULL";
                sBodyC += "},\n";

                // references to the source streams
                sBodyC += "    .pSourceStreams = {";
                // Source references are numbered 0 to nNumOfSources-1, and each gets an extern
                // declaration like the sinks.
                for (int nn = 0; nn < nNumOfSources; nn++)
                {
                    sBodyC += "&SourceStream" + nn;
                    sBodyH += "extern raldaren_a2b_StreamDef_t SourceStream" + nn + ";\n";
                    if (nn != nNumOfSources - 1)
                        sBodyC += ",";
                }
                // With no connected sources the initializer becomes {NULL}.
                if (nNumOfSources == 0)
                    sBodyC += "NULL";
                sBodyC += "},\n";
                // The node initializer is closed here, before any stream definition is written.
                sBodyC += "}; \n\n";

                // iStreamIndex runs across both sink loops, so the SinkStream names match the
                // 0..nNumSlots-1 references written into pSinkStreams above.
                iOffset = 0;
                iStreamIndex = 0;

                //--------------------------- export all Downstream sink for this node ---------------
                if (nNode.DwnSinkStreamList != null)
                {
                    // ensure that the slots of the node are added in ascending order, otherwise mapping config error will occur
                    SortedDictionary<int, int> sd = new SortedDictionary<int, int>();
                    // Maps each stream's consume-slot index to its position in the list, so
                    // iterating the values visits the streams in ascending slot order.
                    for (int mm = 0; mm < nNode.DwnSinkStreamList.Count; mm++)
                    {
                        String sStreamName = nNode.DwnSinkStreamList[mm].StreamName;
                        // The slot index is looked up by stream name, so each downstream sink
                        // needs an entry in DwnConsumeSlotIndexByName under its StreamName.
                        int nSlotIndex = nNode.DwnConsumeSlotIndexByName[sStreamName];
                        // SortedDictionary.Add throws ArgumentException if two streams share a
                        // slot index, and the exception leaves this method before any file is
                        // written.
                        sd.Add(nSlotIndex, mm);
                    }

                    // retrive the data sorted by the SlotIndex hence the export will be always orderd
                    foreach (int mm in sd.Values)
                    {
                        // Example: sinks at slot indexes 5, 2 and 9 with nNumSlots 2, 1 and 3 are
                        // written in the order 2, 5, 9 as SinkStream0, 1 and 2, with
                        // nChanStartSlot values 0, 1 and 3.
                        sBodyC += "raldaren_a2b_StreamDef_t SinkStream" + iStreamIndex + " = \n";
                        sBodyC += "{\n";
                        sBodyC += "    /* sink stream " + iStreamIndex + " */\n";
                        sBodyC += "    .nStreamID = " + nNode.DwnSinkStreamList[mm].StreamID + ",\n";
                        sBodyC += "    .nSamplingRate = " + nNode.DwnSinkStreamList[mm].SamplingRate + ",\n";
                        sBodyC += "    .nWidth = " + nNode.DwnSinkStreamList[mm].nWidth + ",\n";
                        sBodyC += "    .nNumChannels = " + nNode.DwnSinkStreamList[mm].nNumCh + ",\n";
                        // nChanStartSlot is the running total of nNumSlots over the sinks already
                        // written. It is not the slot index used for sorting.
                        sBodyC += "    .nChanStartSlot = " + iOffset + ",\n";

                        // update the internal counter
                        iOffset += nNode.DwnSinkStreamList[mm].nNumSlots;

                        // StreamSourceNodeID is written as the crosspoint ID.
                        sBodyC += "    .nCrosspointID = " + nNode.DwnSinkStreamList[mm].StreamSourceNodeID + ",\n";
                        sBodyC += "    .pDestNodeIDs = {";
                        // Destination IDs are comma-separated with no trailing comma. An empty
                        // list produces "{}" here, not "{NULL}".
                        for (int ii = 0; ii < nNode.DwnSinkStreamList[mm].DestID.Count; ii++)
                        {
                            sBodyC += nNode.DwnSinkStreamList[mm].DestID[ii];
                            if (ii != (nNode.DwnSinkStreamList[mm].DestID.Count - 1))
                                sBodyC += ",";
                        }
                        sBodyC += "}\n";
                        sBodyC += "};\n\n";
                        iStreamIndex++;
                    }
                }

                //--------------------------- export all Upstream sink for this node ---------------
                if (nNode.UpSinkStreamList != null)
                {
                    // ensure that the slots of the node are added in ascending order, otherwise mapping config error will occur
                    SortedDictionary<int, int> sdA = new SortedDictionary<int, int>();
                    for (int mm = 0; mm < nNode.UpSinkStreamList.Count; mm++)
                    {
                        String sStreamName = nNode.UpSinkStreamList[mm].StreamName;
                        int nSlotIndex = nNode.UpConsumeSlotIndexByName[sStreamName];
                        // Same ordering rule as downstream, using UpConsumeSlotIndexByName. A
                        // duplicate slot index again throws from Add.
                        sdA.Add(nSlotIndex, mm);
                    }

                    // retrive the data sorted by the SlotIndex hence the export will be always orderd
                    foreach (int mm in sdA.Values)
                    {
                        // Upstream sinks continue both counters from the downstream loop. With 2
                        // downstream sinks, the first upstream one is SinkStream2, and its start
                        // slot follows the last downstream stream.
                        sBodyC += "raldaren_a2b_StreamDef_t SinkStream" + iStreamIndex + " = \n";
                        sBodyC += "{\n";
                        sBodyC += "    /* sink stream " + iStreamIndex + " */\n";
                        sBodyC += "    .nStreamID = " + nNode.UpSinkStreamList[mm].StreamID + ",\n";
                        sBodyC += "    .nSamplingRate = " + nNode.UpSinkStreamList[mm].SamplingRate + ",\n";
                        sBodyC += "    .nWidth = " + nNode.UpSinkStreamList[mm].nWidth + ",\n";
                        sBodyC += "    .nNumChannels = " + nNode.UpSinkStreamList[mm].nNumCh + ",\n";
                        sBodyC += "    .nChanStartSlot = " + iOffset + ",\n";

                        // update the internal counter
                        iOffset += nNode.UpSinkStreamList[mm].nNumSlots;

                        sBodyC += "    .nCrosspointID = " + nNode.UpSinkStreamList[mm].StreamSourceNodeID + ",\n";
                        sBodyC += "    .pDestNodeIDs = {";
                        for (int ii = 0; ii < nNode.UpSinkStreamList[mm].DestID.Count; ii++)
                        {
                            sBodyC += nNode.UpSinkStreamList[mm].DestID[ii];
                            if (ii != (nNode.UpSinkStreamList[mm].DestID.Count - 1))
                                sBodyC += ",";
                        }
                        sBodyC += "}\n";
                        sBodyC += "};\n\n";
                        iStreamIndex++;
                    }
                }

                //--------------------------- export all sources for this node ---------------
                iOffset = 0;
                // Source start slots are counted separately from the sinks, so iOffset begins
                // again at 0.
                if (nNode.SourceStreamList != null)
                {
                    for (int nn = 0; nn < nNode.SourceStreamList.Count; nn++)
                    {
                        // Export only source streams WITH connections
                        if (nNode.SourceStreamList[nn].DestID.Count != 0)
                        {
                            // The definition is named from its position in SourceStreamList (nn),
                            // while the references above are numbered from the count of connected
                            // sources.
                            sBodyC += "raldaren_a2b_StreamDef_t SourceStream" + nn + " = \n";
                            sBodyC += "{\n";
                            sBodyC += "    /* source stream " + nn + " */\n";
                            sBodyC += "    .nStreamID = " + nNode.SourceStreamList[nn].StreamID + ",\n";
                            sBodyC += "    .nSamplingRate = " + nNode.SourceStreamList[nn].SamplingRate + ",\n";
                            sBodyC += "    .nWidth = " + nNode.SourceStreamList[nn].nWidth + ",\n";
                            sBodyC += "    .nNumChannels = " + nNode.SourceStreamList[nn].nNumCh + ",\n";
                            // Only connected sources advance iOffset. Sources with nNumSlots 2 and
                            // 4 get start slots 0 and 2.
                            sBodyC += "    .nChanStartSlot = " + iOffset + ",\n";

                            // update the internal counter
                            iOffset += nNode.SourceStreamList[nn].nNumSlots;

                            sBodyC += "    .nCrosspointID = " + nNode.SourceStreamList[nn].StreamSourceNodeID + ",\n";
                            sBodyC += "    .pDestNodeIDs = {";
                            for (int ii = 0; ii < nNode.SourceStreamList[nn].DestID.Count; ii++)
                            {
                                sBodyC += nNode.SourceStreamList[nn].DestID[ii];
                                if (ii != (nNode.SourceStreamList[nn].DestID.Count - 1))
                                    sBodyC += ",";
                            }
                            // Each source definition is closed the same way as the sink
                            // definitions.
                            sBodyC += "} \n";
                            sBodyC += "};\n\n";
                        }
                    }
                }

                // End of the file
                sBodyC +=  "/***\n*\n*@}\n*/\n";

                // The output order is header, then extern declarations, then the node definition
                // and stream definitions.
                sFileText += sBodyH;
                sFileText += "\n";
                // The extern block comes before the body, so every name used in pSinkStreams and
                // pSourceStreams is declared before the node initializer refers to it.
                sFileText += sBodyC;
                // WriteAllText overwrites an existing file. An I/O failure throws out of this
                // method, so the return value is not reached.
                File.WriteAllText(cFileNameWithPath, sFileText);
            }

            // The result is true on both paths, including when the processor ID is INVALID and
            // nothing is written.
            return true;
        }

        /// <summary>
        /// The three "?" help labels are hidden by the designer, so these handlers run only if a
        /// label is made visible elsewhere. Each one shows a fixed message box.
        /// </summary>
        private void lblNcfXmlQmark_Click(object sender, EventArgs e)
        {
            SigmaMessageBox.Show("An engineering format file contains node definitions and all stream configuration information which will be needed for uploading and further processing.", "Export options", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void lblNcfCQmark_Click(object sender, EventArgs e)
        {
            SigmaMessageBox.Show("This selectable generates a C source file for uploading the Node design onto the A2B system.", "Export options", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The message for the stream option says it is deprecated, although its checkbox and
        /// Browse button stay active in this form.
        /// </summary>
        private void lblNStreamQmark_Click(object sender, EventArgs e)
        {
            SigmaMessageBox.Show("This selectable has been deprecated and is unsupported.", "Export options", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
   }
}
