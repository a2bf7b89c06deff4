/*
 * Builds the bandwidth tab. The constructor loads the three inputs from _bwParams. Run checks the
 * sample rate, writes the inputs back into _bwParams, runs a new BwCalc over the node list from
 * lclNode, and prints a colored verdict and a summary. Details opens one BwGraphics window over
 * the node and result data of the last BwCalc.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using A2B.NodeProperties;

namespace A2B.calc
{
    /// <summary>
    /// The bandwidth tab of the network window: the bandwidth parameters (cable delay, sample
    /// rate, conservative response cycles) kept in the IC's BwParams, a Run that computes the
    /// master's network bandwidth with BwCalc, its summary, and a details window (BwGraphics).
    /// </summary>
    public class BwCalcUsrCntrl : UserControl
    {
        ArrayList _a2bGraphNodes;
        ADI_A2B_NODE lclNode;
        BwParams _bwParams;
        /// <summary>
        /// _bwCalc always holds a BwCalc. The constructor makes an empty one, and each Run replaces
        /// it before computing, so Details reads the most recent run.
        /// </summary>
        BwCalc _bwCalc;
        /// <summary>
        /// _bwDetails is non-null only while a details window opened from here is still open,
        /// because its FormClosed handler sets the field back to null.
        /// </summary>
        BwGraphics _bwDetails;

        private GroupBox gpBwSettings;
        private Label lblCableDelay;
        private NumericUpDown nupCableDelay;
        private Label lblSampleRate;
        private ComboBox cmbxSampleRate;
        private CheckBox chkBxConservativeRespcyc;
        private Button btnBwRun;
        private Button btnBwDetails;
        private Label lblResults;
        private RichTextBox rchBoxBwResults;

        public BwCalcUsrCntrl(ArrayList A2BGraph, ADI_A2B_NODE pNodeMaster, BwParams bwParams)
        {
            InitializeComponent();
            _a2bGraphNodes = A2BGraph;
            lclNode = pNodeMaster;
            _bwParams = bwParams;
            _bwCalc = new BwCalc();

            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum (the default
            // 0) to Maximum (100), so a stored delay must lie within 0 to 100. The
            // double-to-decimal cast also throws for NaN.
            nupCableDelay.Value = (decimal)_bwParams.cableDelayns;
            // The combo box keeps its default editable style, so a stored rate shows as text even
            // when it is neither 44100 nor 48000.
            cmbxSampleRate.Text = _bwParams.SampleRateHz.ToString();
            chkBxConservativeRespcyc.Checked = _bwParams.ConservativeRespcyc;
        }

        /// <summary>
        /// Closes any open details window, which is not a child of this control.
        /// </summary>
        public void CleanUp()
        {
            if (_bwDetails != null)
                _bwDetails.Close();
        }

        /// <summary>
        /// Keeps the parameters in the IC's BwParams, computes the bandwidth of the master's
        /// network and shows the summary.
        /// </summary>
        private void btnBwRun_Click(object sender, EventArgs e)
        {
            int nSampleRate;
            // The box accepts typed text, so the rate is parsed here. "48000" passes, while "48k",
            // "" or "0" show the error and leave _bwParams and the shown results unchanged.
            if (!int.TryParse(cmbxSampleRate.Text, out nSampleRate) || nSampleRate <= 0)
            {
                MessageBox.Show("Enter the sample rate in Hz.", "Bandwidth", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            _bwParams.cableDelayns = (double)nupCableDelay.Value;
            _bwParams.SampleRateHz = nSampleRate;
            _bwParams.ConservativeRespcyc = chkBxConservativeRespcyc.Checked;

            // Clearing first puts the caret at the start, so the text inserted below through
            // SelectedText builds the report from the top.
            rchBoxBwResults.Text = "";
            GraphUtility.UpdateSlavesConnectedToMaster(_a2bGraphNodes, false);
            // A new BwCalc per run keeps no data from the previous run. SetBwParams must come
            // before ComputeBw so the run uses the delay and rate just stored.
            _bwCalc = new BwCalc();
            _bwCalc.SetBwParams(_bwParams.cableDelayns, _bwParams.SampleRateHz);
            _bwCalc.ComputeBw(_a2bGraphNodes, lclNode);

            NwBwResSummary summary = _bwCalc.BwSummary;
            NwBwResDetails details = _bwCalc.BwResDetails;
            // Setting SelectionColor and then SelectedText inserts the verdict at the caret in
            // that color and moves the caret past it. Black is set again before the summary, so
            // only the verdict is green or red.
            rchBoxBwResults.SelectionColor = summary.EnoughBw ? Color.Green : Color.Red;
            rchBoxBwResults.SelectedText = summary.EnoughBw ? "Enough bandwidth" : "Not enough bandwidth";
            rchBoxBwResults.SelectionColor = Color.Black;
            // Factors use "0.##", which gives at most two decimals with no trailing zeros: 37.456
            // gives "37.46" and 50 gives "50". The decimal mark follows the current culture.
            rchBoxBwResults.SelectedText =
                "\nSummary:" +
                "\n\t - Bandwidth used: " + summary.TotalBwUsed + " bits (" + summary.BwUtilFactor.ToString("0.##") + " %)" +
                "\n\t - Max bus activity: " + summary.MaxBusActivity + " bits (" + summary.MaxBusActivityFactor.ToString("0.##") + " %), " + details.MaxBusActivityVerbose +
                "\n\t - Required bus idle: " + summary.ReqBusIdle + " bits (" + summary.ReqBusIdleFactor.ToString("0.##") + " %)" +
                "\n\t - Actual idle: " + summary.ActualIdle + " bits (" + summary.ActualIdleFactor.ToString("0.##") + " %)" +
                "\n\t - Min downstream margin: " + details.MinDSMargin + " bits, " + details.MinDSMarginVerbose +
                "\n\t - Min upstream margin: " + details.MinUSMargin + " bits, " + details.MinUSMarginVerbose;
            // Details stays disabled until a Run gets this far, so it never opens over the empty
            // BwCalc the constructor made.
            btnBwDetails.Enabled = true;
        }

        /// <summary>
        /// Opens the per-port details of the last run.
        /// </summary>
        private void btnBwDetails_Click(object sender, EventArgs e)
        {
            // Only one details window exists at a time, and a second click calls Show on the same
            // window. A window left open across a new Run keeps the data it was built from. After
            // it closes, the next click builds a new one from the current _bwCalc.
            if (_bwDetails == null)
            {
                _bwDetails = new BwGraphics(_bwCalc.NodeInfoA, _bwCalc.NodeInfoB, _bwCalc.BwResDetails);
                _bwDetails.FormClosed += delegate { _bwDetails = null; };
            }
            _bwDetails.Show();
        }

        private void InitializeComponent()
        {
            this.gpBwSettings = new GroupBox();
            this.lblCableDelay = new Label();
            this.nupCableDelay = new NumericUpDown();
            this.lblSampleRate = new Label();
            this.cmbxSampleRate = new ComboBox();
            this.chkBxConservativeRespcyc = new CheckBox();
            this.btnBwRun = new Button();
            this.btnBwDetails = new Button();
            this.lblResults = new Label();
            this.rchBoxBwResults = new RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.nupCableDelay)).BeginInit();
            this.gpBwSettings.SuspendLayout();
            this.SuspendLayout();

            this.lblCableDelay.AutoSize = true;
            this.lblCableDelay.Location = new Point(9, 25);
            this.lblCableDelay.Text = "Cable delay (ns/m)";
            this.nupCableDelay.DecimalPlaces = 2;
            this.nupCableDelay.Increment = 0.1M;
            this.nupCableDelay.Maximum = 100;
            this.nupCableDelay.Location = new Point(150, 22);
            this.nupCableDelay.Name = "nupCableDelay";
            this.nupCableDelay.Size = new Size(80, 20);

            this.lblSampleRate.AutoSize = true;
            this.lblSampleRate.Location = new Point(9, 55);
            this.lblSampleRate.Text = "Sample rate (Hz)";
            this.cmbxSampleRate.Items.AddRange(new object[] { "44100", "48000" });
            this.cmbxSampleRate.Location = new Point(150, 52);
            this.cmbxSampleRate.Name = "cmbxSampleRate";
            this.cmbxSampleRate.Size = new Size(80, 21);

            this.chkBxConservativeRespcyc.AutoSize = true;
            this.chkBxConservativeRespcyc.Location = new Point(12, 85);
            this.chkBxConservativeRespcyc.Name = "chkBxConservativeRespcyc";
            this.chkBxConservativeRespcyc.Text = "Conservative response cycles";

            this.btnBwRun.Location = new Point(170, 115);
            this.btnBwRun.Name = "btnBwRun";
            this.btnBwRun.Size = new Size(79, 26);
            this.btnBwRun.Text = "Run";
            this.btnBwRun.Click += new EventHandler(this.btnBwRun_Click);

            this.btnBwDetails.Enabled = false;
            this.btnBwDetails.Location = new Point(272, 115);
            this.btnBwDetails.Name = "btnBwDetails";
            this.btnBwDetails.Size = new Size(79, 26);
            this.btnBwDetails.Text = "Details";
            this.btnBwDetails.Click += new EventHandler(this.btnBwDetails_Click);

            this.gpBwSettings.Controls.Add(this.lblCableDelay);
            this.gpBwSettings.Controls.Add(this.nupCableDelay);
            this.gpBwSettings.Controls.Add(this.lblSampleRate);
            this.gpBwSettings.Controls.Add(this.cmbxSampleRate);
            this.gpBwSettings.Controls.Add(this.chkBxConservativeRespcyc);
            this.gpBwSettings.Controls.Add(this.btnBwRun);
            this.gpBwSettings.Controls.Add(this.btnBwDetails);
            this.gpBwSettings.Location = new Point(5, 0);
            this.gpBwSettings.Size = new Size(467, 150);
            this.gpBwSettings.Text = "Settings";

            this.lblResults.AutoSize = true;
            this.lblResults.Font = new Font("Microsoft Sans Serif", 10.25F);
            this.lblResults.Location = new Point(10, 160);
            this.lblResults.Text = "Results";

            this.rchBoxBwResults.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rchBoxBwResults.BackColor = Color.White;
            this.rchBoxBwResults.Location = new Point(5, 182);
            this.rchBoxBwResults.Name = "rchBoxBwResults";
            this.rchBoxBwResults.ReadOnly = true;
            this.rchBoxBwResults.Size = new Size(467, 200);

            this.BackColor = Color.MintCream;
            this.Controls.Add(this.gpBwSettings);
            this.Controls.Add(this.lblResults);
            this.Controls.Add(this.rchBoxBwResults);
            this.Name = "BwCalcUsrCntrl";
            this.Size = new Size(475, 390);
            ((System.ComponentModel.ISupportInitialize)(this.nupCableDelay)).EndInit();
            this.gpBwSettings.ResumeLayout(false);
            this.gpBwSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
