/*
 * A WinForms panel that collects power settings for a master node and the slaves connected to it,
 * runs a network power calculation, and reports pass or fail with summary figures. The constructor
 * builds the node list, the settings list and the tab pages in one shared order: index 0 is the
 * master and index i+1 is slave i. The Run button reads every tab back into its settings entry
 * before computing. The Details button opens a separate results window that is reused until it is
 * closed.
 */
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Win.UltraWinExplorerBar;
using A2B.NodeProperties;
using System;
using System.Drawing;
using System.IO;
using System.Linq;

namespace A2B.calc
{
    public class PwrCalcUsrCntrl : UserControl
    {

        /// <summary>
        /// Parallel to _a2bNodes and to the tab pages: entry 0 holds the master's settings and
        /// entry i+1 holds slave i's.
        /// </summary>
        List<PowerCalcParams> _powerCalcSettings;

        ArrayList _a2bGraphNodes;

        ADI_A2B_NODE lclNode;
        PwrCalc _pwrCalc;
        List<ADI_A2B_NODE> _a2bNodes;

        PwrResDetails _pwrDetails;

        private System.ComponentModel.IContainer components = null;
        private RichTextBox rchBoxPWRResults;
        private Button btnPWRReset;
        private Button btnPWRRun;
        private RadioButton rdbt_Normalmode;
        private GroupBox gp_Modes;
        private RadioButton rdbt_StandByMode;
        private GroupBox groupBox5;
        private Button btnSavePWRResults;
        private Label label7;
        private TabControl tabCtrlPowerSettings;
        private TabPage tbPageMaster;
        private Button btnPwrDetails;

        /// <summary>
        /// Each read first recomputes the slave count through GraphUtility. A loop condition such
        /// as i &lt; nNumSlaveNodes therefore repeats that update on every iteration.
        /// </summary>
        int nNumSlaveNodes
        {
            get
            {
                // Update the slaves count belonging to the master node
                GraphUtility.UpdateSlavesConnectedToMaster(_a2bGraphNodes, false);
                return lclNode.nNumSlaveNodesContdToMaster;
            }
        }

        public PwrCalcUsrCntrl(ArrayList A2BGraph, ADI_A2B_NODE pNodeMaster)
        {
            InitializeComponent();
            this._a2bGraphNodes = A2BGraph;
            this.lclNode = pNodeMaster;
 
            // Create a new Power calculator object
            _pwrCalc = new PwrCalc();

            // The master goes in first so that list positions line up with _powerCalcSettings and
            // the tabs.
            _a2bNodes = new List<ADI_A2B_NODE>();
            _a2bNodes.Add(lclNode);

            // Populate the node list
            for (int i = 0; i < nNumSlaveNodes; i++)
            {
                // Slave i is stored at position i+1.
                _a2bNodes.Add(GraphUtility.raldaren_a2bGetNode(A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, (ushort)i));
            }

            // Populate the power settings for each node
            PopulatePwrCalcParams();

            // Add tabs for each node and populate with the power settings
            updatePowerCalTab();
        }

        /// <summary>
        /// Closing the window raises FormClosed, whose handler clears _pwrDetails.
        /// </summary>
        public void CleanUp()
        {
            if (_pwrDetails != null)
                _pwrDetails.Close();
        }

        /// <summary>
        /// Computes the network power calculator
        /// </summary>
        private void btnPWRRun_Click(object sender, EventArgs e)
        {
            // To clear the previously run values
            rchBoxPWRResults.Text = "";

            // Get Node specific values entered via UI
            for (int i = 0; i < nNumSlaveNodes + 1; i++)
            {
                ((NodePwrUI)(tabCtrlPowerSettings.TabPages[i].Controls[0])).GetDataFromUI(_powerCalcSettings[i]);
            }

            // Run the power calculation
            _pwrCalc.ComputeNwPwr(_a2bGraphNodes, lclNode, _powerCalcSettings, rdbt_StandByMode.Checked);
            // Fills pwrSummary, which the display code below reads, so it must follow
            // ComputeNwPwr.
            _pwrCalc.PwrAnalysisSummary();

            // Display the results in the results box
            rchBoxPWRResults.Font = new Font("Cambria", 11, FontStyle.Regular, GraphicsUnit.Point, 0);
            // The box was just cleared, so each SelectedText assignment appends at the caret in
            // the colour most recently set.
            if (_pwrCalc.pwrSummary.PowStatus)
            {
                rchBoxPWRResults.SelectionColor = Color.Green;
                rchBoxPWRResults.SelectedText = "The Design PASSED  ";
            }
            else
            {
                rchBoxPWRResults.SelectionColor = Color.Red;
                rchBoxPWRResults.SelectedText = "The Design Failed";
            }

            rchBoxPWRResults.SelectionColor = Color.Black;
            rchBoxPWRResults.SelectedText = "\n Please Note:";

            // This colour stays in effect for all the summary lines that follow, so the figures
            // are green on a pass and red on a fail.
            rchBoxPWRResults.SelectionColor = _pwrCalc.pwrSummary.PowStatus ? Color.Green : Color.Red;
            rchBoxPWRResults.SelectedText = "\nSummary: \n\t - Maximum Power: ";

            rchBoxPWRResults.SelectedText = Convert.ToString(
                string.Format("{0}", _pwrCalc.pwrSummary.NodePwrMax));
            rchBoxPWRResults.SelectedText = " W";

            rchBoxPWRResults.SelectedText = "\n\t - Pwr. ANL margin: ";
            rchBoxPWRResults.SelectedText = Convert.ToString(
                string.Format("{0}", _pwrCalc.pwrSummary.PwrMargin));
            rchBoxPWRResults.SelectedText = " W";

            rchBoxPWRResults.SelectedText = "\n\t - Min. Operating Voltage: ";
            rchBoxPWRResults.SelectedText = Convert.ToString(
                string.Format("{0}", _pwrCalc.pwrSummary.VinMin));
            rchBoxPWRResults.SelectedText = " V";

            rchBoxPWRResults.SelectedText = "\n\t - Max Bus Current: ";
            // BusPower must hold at least one value, because LINQ Max throws on an empty sequence.
            rchBoxPWRResults.SelectedText = Convert.ToString(
               string.Format("{0}", _pwrCalc.pwrSummary.BusPower.Max()));
            rchBoxPWRResults.SelectedText = " A";
        }

        /// <summary>
        /// Clears the results
        /// </summary>
        private void btnPWRReset_Click(object sender, EventArgs e)
        {
            // Only the results text is cleared; the settings in the tabs keep their values.
            rchBoxPWRResults.Text = "";
        }

        /// <summary>
        /// The file receives plain text only, so the pass/fail colours are not saved.
        /// </summary>
        private void btnSavePWRResults_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.AddExtension = true;
            sfd.Title = "Save As";
            sfd.Filter = "TXT files (*.txt)|*.txt";
            sfd.FileName = "PowerAnalyzer_Results";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                File.WriteAllText(sfd.FileName, rchBoxPWRResults.Text);
            }
        }

        // Power Analyzer Tab
        private void updatePowerCalTab()
        {
            // Interface for New GUI
            PowerCalcParams pwrPrms = _powerCalcSettings[0];
            // The master's panel goes into the tab page created by the designer, and each slave
            // gets a new page below.
            NodePwrUI pwrUI = new NodePwrUI(pwrPrms);

            tabCtrlPowerSettings.TabPages[0].BackColor = Color.MintCream;
            tabCtrlPowerSettings.TabPages[0].Controls.Add(pwrUI);
 
            // Add tabs for slave nodes. Since the graphnode will always return a fixed number of slavenodes irrespective of 
            // number of slaves contributing to master bus, the nos of slave tab added will be as per the master calculated datas
            for (int i = 0; i < lclNode.nNumSlaveNodesContdToMaster; i++)
            {
              
                TabPage _tbpage1 = new TabPage();

                _tbpage1.Name = "tbPageNode" + i;
                _tbpage1.Text = "Node" + i;
                _tbpage1.BackColor = Color.MintCream;


                // Interface for New GUI
                pwrPrms = _powerCalcSettings[i + 1];
                pwrUI = new NodePwrUI(pwrPrms);

                // The panel must be the page's first control, because the Run handler casts
                // Controls[0] to NodePwrUI for each tab.
                _tbpage1.Controls.Add(pwrUI);
                tabCtrlPowerSettings.TabPages.Add(_tbpage1);
            }
        }

        // Function to Populate all the node related power info into the pwrParams list
        private void PopulatePwrCalcParams()
        {
            // Rebuilt from scratch, so the entry order follows _a2bNodes exactly.
            _powerCalcSettings = new List<PowerCalcParams>();
            PowerCalcParams pwrPrms;

            for (int i = 0; i < nNumSlaveNodes + 1; i++)
            {
                // Settings are seeded from the node's local-power flag, eGen value and A-side
                // cable length.
                pwrPrms = _a2bNodes[i].PwrCalcParams;
                pwrPrms.SetPwrCalcParams(_a2bNodes[i].bLocalPowered, _a2bNodes[i].eGen,
                    _a2bNodes[i].nAsideCableLen);

                // For example, i = 0 gives "Master" with nodeId -1, and i = 2 gives "Node1" with
                // nodeId 1.
                pwrPrms.nodeName = i == 0 ? "Master" : "Node" + (i - 1);
                pwrPrms.nodeId = i - 1;

                _powerCalcSettings.Add(pwrPrms);
            }
        }

        // Details button opens a new window with popup displaying all the intermediate results
        private void btnPwrDetails_Click(object sender, EventArgs e)
        {
            // A calculation runs only when no details window is open. It uses the settings as last
            // read by Run, or as populated at construction, without reading the tabs. Clicking
            // again while the window is open just shows the existing window.
            if (_pwrDetails == null)
            {
                _pwrCalc.ComputeNwPwr(_a2bGraphNodes, lclNode, _powerCalcSettings, rdbt_StandByMode.Checked);

                _pwrDetails = new PwrResDetails(_pwrCalc.pwrOut);
                _pwrDetails.FormClosed += new FormClosedEventHandler(_pwrDetails_FormClosed);
            }

            _pwrDetails.Show();
        }

        void _pwrDetails_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the reference makes the next Details click recompute and create a new
            // window.
            _pwrDetails = null;
        }

        /// <summary>
        /// Disposes the designer's component container before the base control cleans up.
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
        /// Designer layout. Normal mode starts checked, so the standby flag passed to ComputeNwPwr
        /// is false until the user picks Standby. The results box is anchored on all sides so that
        /// it grows with the control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PwrCalcUsrCntrl));
            this.rchBoxPWRResults = new RichTextBox();
            this.btnPWRReset = new Button();
            this.btnPWRRun = new Button();
            this.rdbt_Normalmode = new RadioButton();
            this.gp_Modes = new GroupBox();
            this.rdbt_StandByMode = new RadioButton();
            this.groupBox5 = new GroupBox();
            this.tabCtrlPowerSettings = new TabControl();
            this.tbPageMaster = new TabPage();
            this.label7 = new Label();
            this.btnSavePWRResults = new Button();
            this.btnPwrDetails = new Button();
            this.gp_Modes.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabCtrlPowerSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // rchBoxPWRResults
            // 
            this.rchBoxPWRResults.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rchBoxPWRResults.BackColor = Color.White;
            this.rchBoxPWRResults.Location = new Point(5, 367);
            this.rchBoxPWRResults.Name = "rchBoxPWRResults";
            this.rchBoxPWRResults.ReadOnly = true;
            this.rchBoxPWRResults.ScrollBars = RichTextBoxScrollBars.Vertical;
            this.rchBoxPWRResults.Size = new Size(467, 201);
            this.rchBoxPWRResults.TabIndex = 18;
            this.rchBoxPWRResults.TabStop = false;
            this.rchBoxPWRResults.Text = "";
            // 
            // btnPWRReset
            // 
            this.btnPWRReset.Location = new Point(272, 301);
            this.btnPWRReset.Name = "btnPWRReset";
            this.btnPWRReset.Size = new Size(79, 26);
            this.btnPWRReset.TabIndex = 16;
            this.btnPWRReset.TabStop = false;
            this.btnPWRReset.Text = "Reset";
            this.btnPWRReset.UseVisualStyleBackColor = true;
            this.btnPWRReset.Click += new EventHandler(this.btnPWRReset_Click);
            // 
            // btnPWRRun
            // 
            this.btnPWRRun.Location = new Point(170, 301);
            this.btnPWRRun.Name = "btnPWRRun";
            this.btnPWRRun.Size = new Size(79, 26);
            this.btnPWRRun.TabIndex = 15;
            this.btnPWRRun.TabStop = false;
            this.btnPWRRun.Text = "Run";
            this.btnPWRRun.UseVisualStyleBackColor = true;
            this.btnPWRRun.Click += new EventHandler(this.btnPWRRun_Click);
            // 
            // rdbt_Normalmode
            // 
            this.rdbt_Normalmode.AutoSize = true;
            this.rdbt_Normalmode.Checked = true;
            this.rdbt_Normalmode.Location = new Point(9, 15);
            this.rdbt_Normalmode.Name = "rdbt_Normalmode";
            this.rdbt_Normalmode.Size = new Size(61, 17);
            this.rdbt_Normalmode.TabIndex = 13;
            this.rdbt_Normalmode.TabStop = true;
            this.rdbt_Normalmode.Text = "Normal";
            this.rdbt_Normalmode.UseVisualStyleBackColor = true;
            // 
            // gp_Modes
            // 
            this.gp_Modes.Controls.Add(this.rdbt_StandByMode);
            this.gp_Modes.Controls.Add(this.rdbt_Normalmode);
            this.gp_Modes.Location = new Point(6, 293);
            this.gp_Modes.Name = "gp_Modes";
            this.gp_Modes.Size = new Size(138, 35);
            this.gp_Modes.TabIndex = 13;
            this.gp_Modes.TabStop = false;
            this.gp_Modes.Text = "Mode";
            // 
            // rdbt_StandByMode
            // 
            this.rdbt_StandByMode.AutoSize = true;
            this.rdbt_StandByMode.Location = new Point(68, 14);
            this.rdbt_StandByMode.Name = "rdbt_StandByMode";
            this.rdbt_StandByMode.Size = new Size(67, 17);
            this.rdbt_StandByMode.TabIndex = 14;
            this.rdbt_StandByMode.Text = "Standby";
            this.rdbt_StandByMode.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.tabCtrlPowerSettings);
            this.groupBox5.Controls.Add(this.gp_Modes);
            this.groupBox5.Controls.Add(this.btnPWRReset);
            this.groupBox5.Controls.Add(this.btnPWRRun);
            this.groupBox5.Location = new Point(5, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(467, 335);
            this.groupBox5.TabIndex = 19;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Settings";
            // 
            // tabCtrlPowerSettings
            // 
            this.tabCtrlPowerSettings.Controls.Add(this.tbPageMaster);
            this.tabCtrlPowerSettings.Location = new Point(6, 22);
            this.tabCtrlPowerSettings.Name = "tabCtrlPowerSettings";
            this.tabCtrlPowerSettings.SelectedIndex = 0;
            this.tabCtrlPowerSettings.Size = new Size(461, 269);
            this.tabCtrlPowerSettings.TabIndex = 17;
            // 
            // tbPageMaster
            // 
            this.tbPageMaster.Location = new Point(4, 22);
            this.tbPageMaster.Name = "tbPageMaster";
            this.tbPageMaster.Padding = new Padding(3);
            this.tbPageMaster.Size = new Size(453, 243);
            this.tbPageMaster.TabIndex = 0;
            this.tbPageMaster.Text = "Master";
            this.tbPageMaster.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label7.Location = new Point(10, 346);
            this.label7.Name = "label7";
            this.label7.Size = new Size(55, 17);
            this.label7.TabIndex = 20;
            this.label7.Text = "Results";
            // 
            // btnSavePWRResults
            // 
            this.btnSavePWRResults.Image = (Image)resources.GetObject("btnSavePWRResults.Image");
            this.btnSavePWRResults.Location = new Point(433, 337);
            this.btnSavePWRResults.Name = "btnSavePWRResults";
            this.btnSavePWRResults.Size = new Size(26, 26);
            this.btnSavePWRResults.TabIndex = 21;
            this.btnSavePWRResults.TabStop = false;
            this.btnSavePWRResults.UseVisualStyleBackColor = true;
            this.btnSavePWRResults.Click += new EventHandler(this.btnSavePWRResults_Click);
            // 
            // btnPwrDetails
            // 
            this.btnPwrDetails.Image = (Image)resources.GetObject("btnPwrDetails.Image");
            this.btnPwrDetails.Location = new Point(401, 337);
            this.btnPwrDetails.Name = "btnPwrDetails";
            this.btnPwrDetails.Size = new Size(26, 26);
            this.btnPwrDetails.TabIndex = 22;
            this.btnPwrDetails.UseVisualStyleBackColor = true;
            this.btnPwrDetails.Click += new EventHandler(this.btnPwrDetails_Click);
            // 
            // PwrCalcUsrCntrl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.MintCream;
            this.Controls.Add(this.btnPwrDetails);
            this.Controls.Add(this.rchBoxPWRResults);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.btnSavePWRResults);
            this.Controls.Add(this.label7);
            this.Name = "PwrCalcUsrCntrl";
            this.Size = new Size(475, 571);
            this.gp_Modes.ResumeLayout(false);
            this.gp_Modes.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.tabCtrlPowerSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
