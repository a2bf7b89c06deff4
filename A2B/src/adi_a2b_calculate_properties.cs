/*
 * Runs bit error rate testing (BERT) for one A2B master node and its slaves, and hosts separate
 * bandwidth and power calculator controls on two other tabs. The Start button checks the chosen
 * method with CheckForBertSelection. InitBERTCalculation then builds the BECCTL and TESTMODE
 * values, stores them on the node, computes expected bits per second per node and sends the setup
 * to the device. While the test runs, timer1 reads one error counter per node on each tick, can
 * turn the readings into per-tick differences, feeds the graph and the results text, and can apply
 * trigger writes and periodic re-arming. Per-node arrays of 17 entries (master at 0, slaves after
 * it) are shared by all these steps. Static fields keep the user's choices from one dialog
 * instance to the next, and BF527 and SHARC targets take a separate USB path for connecting and
 * stopping.
 */
#pragma warning disable 612, 618

using System;
using System.Threading;
using System.Globalization;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Analog.BaseLib;
using Analog.BaseLib.IC;

using NodeProperties = A2B.NodeProperties;
using Logging = Analog.Logging;
using A2BAnalyzer;
using A2B.calc;
using BERGraph;
using System.Xml.XPath;



namespace A2B
{
    public class adi_a2b_calculate_properties : Form
    {
        /// <summary>
        /// Public static flag that the methods shown here neither set nor read.
        /// </summary>
        public static bool suspendTextChangedEvent = false;
        /// <summary>
        /// Static connection status. The code compares it with the literal "Connected" and, on the
        /// USB path, with the failure text returned by Connection, and it is emptied when the
        /// dialog closes.
        /// </summary>
        private static string usbStatus = "";
        /// <summary>
        /// Target interface used for BF527 and SHARC processors. On those targets, Stop sends a
        /// command buffer through its Write method.
        /// </summary>
        private A2B.a2b_target_interface usb;
        /// <summary>
        /// Picks the transport. While it is INVALID, the start, stop and tick code does nothing,
        /// because every branch checks for INVALID first.
        /// </summary>
        public NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID nProcessorID = NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID;
        /// <summary>
        /// Graph control fed on every tick. BERTStart disposes it and builds it again, and
        /// BERT_Window_Initialise creates it on demand.
        /// </summary>
        BERGraph.BERTGraph berGraph = null;
        /// <summary>
        /// One graph window per dialog instance. It is created on first use and shown again on
        /// later clicks.
        /// </summary>
        Form BERT_graph = null;

        /// <summary>
        /// Flag to indicate if a rediscovery was triggered
        /// </summary>
        public static bool bRediscoveryTriggered = false;

        /// <summary>
        /// The node given to the constructor. Its register fields carry BECCTL and TESTMODE between
        /// InitBERTCalculation and timer1_Tick, and its nNumSlaveNodesContdToMaster is read after
        /// each graph update.
        /// </summary>
        NodeProperties.ADI_A2B_NODE lclNode;
        /// <summary>
        /// Active slave count, refreshed from the graph before every start, trigger and tick. Loops
        /// run from 0 to this value inclusive, so it must stay at or below 16 for the 17-entry
        /// arrays.
        /// </summary>
        uint nNumActiveSlaveNodes;
        /// <summary>
        /// Count of all slaves behind the master, active or not. It is used only to build the
        /// trigger node list.
        /// </summary>
        uint nNumSlaveNodes;
        AD2410 Ad2410IC;


        #region BERT Parameters
        /// <summary>
        /// Eight-entry integer array that the methods shown here neither fill nor read.
        /// </summary>
        int[] GraphDataArray = new int[8];

        /// <summary>
        /// BECNT error count per node as shown for the current tick. In difference mode it holds
        /// the change since the previous tick.
        /// </summary>
        uint[] nBCNTErr = new uint[17];
        /// <summary>
        /// PRBS error count per node, handled the same way as nBCNTErr.
        /// </summary>
        uint[] nBERTErr = new uint[17];
        /// <summary>
        /// Raw BECNT reading from the previous tick, used to compute the difference.
        /// clearBertResults zeroes it.
        /// </summary>
        uint[] nPrevBCNTErr = new uint[17];
        /// <summary>
        /// Raw PRBS reading from the previous tick, with the same role and reset as nPrevBCNTErr.
        /// </summary>
        uint[] nPrevBERTErr = new uint[17];

        /// <summary>
        /// Expected bits per second for each node, split by error method and by PRBS direction.
        /// ComputeIncomingBitsForAllNodes fills it, and the rate display and rate graph divide by
        /// it.
        /// </summary>
        ANALYZEDBITS[] nBERTAnalyseCnt = new ANALYZEDBITS[17];
        /// <summary>
        /// Graph mode: false plots raw error counts, true plots error counts divided by the
        /// expected bits. It is static, so the choice outlives the dialog, but
        /// adi_a2b_updateCalcPropertiesWin sets it back to false.
        /// </summary>
        static bool bBERGraphMode = false;
        /// <summary>
        /// Update period in seconds. BERTStart turns it into the timer interval and
        /// BERT_Window_Initialise uses it as the graph's X spacing.
        /// </summary>
        static decimal dUpdateRate = 1.0M;
        /// <summary>
        /// Auto-reset interval in seconds, kept in step with nupBERAutoReset by the radio-button
        /// and update-rate handlers.
        /// </summary>
        static decimal dAutoRestInterval = 1.0M;
        /// <summary>
        /// Node-to-node PRBS setting. When false, only the last active slave's PRBS counter is read
        /// and shown.
        /// </summary>
        static bool bN2NMode = true;
        /// <summary>
        /// Read in a loop by the beep thread, so setting it false ends beeping after the current
        /// tone. It is an instance field written from the UI thread.
        /// </summary>
        bool bPlaySoundOnBitError = false;
        /// <summary>
        /// Static copy of the beep checkbox, restored into the control when the dialog is built.
        /// </summary>
        static bool bBeepOnBitError = false;
        /// <summary>
        /// Beep pitch in Hz, passed straight to Console.Beep.
        /// </summary>
        static Int32 nBeepFrequency = 1000;
        /// <summary>
        /// Beep length in milliseconds. The control shows it in seconds, so 1000 appears as 1.0.
        /// </summary>
        static Int32 nBeepDuration = 1000;
        /// <summary>
        /// The four static flags for the BECNT methods mirror their checkboxes through the
        /// CheckedChanged handlers. ComputeIncomingBitsForAllNodes uses them to decide which
        /// expected bit totals count, and the CSV heading lists the names of the ones that are set.
        /// </summary>
        static bool bDDERR = false;
        static bool bDPERR = false;
        static bool bDCRCERR = false;
        static bool bICRCERR = false;
        /// <summary>
        /// Static mode flags. bPRBS follows rdPRBS and bAudioBitStream follows rdAudioBitStream,
        /// and the tick loop uses bAudioBitStream to pick which counter to read.
        /// </summary>
        static bool bPRBS = false;
        static bool bAudioBitStream = false;
        /// <summary>
        /// Static copy of the auto-reset checkbox. The radio handlers write it, and the window
        /// restores it into the checkbox.
        /// </summary>
        static bool bAutoReset = false;
        /// <summary>
        /// Number of ticks between automatic re-arms. It is always at least 1 so the modulo test in
        /// the tick never divides by zero.
        /// </summary>
        static uint nUpdateResetCount = 1;
        /// <summary>
        /// Ticks since the last reset or clear. It is shared by the trigger test and the auto-reset
        /// test, and both take a modulo of it.
        /// </summary>
        static uint nCurrUpdateCount = 0;
        /// <summary>
        /// Stored PRBS direction, read when the window is restored.
        /// </summary>
        static byte nPRBSDirection = 0;
        /// <summary>
        /// When true, each tick shows the change since the previous raw reading instead of the
        /// running counter value.
        /// </summary>
        static bool bShowErrorDiff = true;
        /// <summary>
        /// Set by clearBertResults and cleared after the header is written, so each result set gets
        /// one header.
        /// </summary>
        bool bDisplayResultBanner = true;

        /// <summary>
        /// At most one live beep thread is kept here; PlaySoundOnError checks IsAlive before
        /// starting another.
        /// </summary>
        Thread BeepThread;
        /// <summary>
        /// Static guard that is true only while the USB stop command is being written.
        /// </summary>
        static bool bUSBTransInProgress = false;
        #endregion BERT Parameters
        private System.Windows.Forms.TabControl tabCtrlCalculate;
        private System.Windows.Forms.TabPage tabBERT;
        private System.Windows.Forms.TabPage tabPower;

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnBERTReset;
        private System.Windows.Forms.Button btnBERTRun;
        private System.Windows.Forms.GroupBox gpErrorsToCount;
        private System.Windows.Forms.CheckBox chkBxICRCERR;
        private System.Windows.Forms.CheckBox chkBxDCRCERR;
        private System.Windows.Forms.CheckBox chkBxDPERR;
        private System.Windows.Forms.CheckBox chkBxDDERR;


        /// <summary>
        /// Drives the polling. The tick runs on the UI thread, so it never overlaps with button
        /// handlers.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        private System.Windows.Forms.Button btnSaveBERTResults;
        private System.Windows.Forms.ToolTip Calculate_tooltip;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip CtxtCalculateRightClick;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearAllToolStripMenuItem;
        /// <summary>
        /// Results text in a bracketed column format. The save, copy and select-all handlers work
        /// from its Text.
        /// </summary>
        private System.Windows.Forms.RichTextBox rchBoxBERTResults;
        private System.Windows.Forms.CheckBox chkBxPRBSN2N;
        private System.Windows.Forms.Button btnBertGraph;
        private System.Windows.Forms.RadioButton rdPRBS;
        private System.Windows.Forms.RadioButton rdAudioBitStream;
        private System.Windows.Forms.Label lblPRBSDirection;
        /// <summary>
        /// Index 0 is "All Nodes" and maps to PRBS select 3. Other indices are used as the select
        /// value.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbxPRBSdirection;

        /// <summary>
        /// Builds the dialog without a node or IC object: it restores the static settings into the
        /// controls, opens the target interface and creates the per-node counter records.
        /// </summary>
        public adi_a2b_calculate_properties()
        {
            // Must come first, because every control used below is created here.
            InitializeComponent();
            CenterToScreen();

            // Reads only static fields and controls, so it can run before any node is known.
            adi_a2b_updateCalcPropertiesWin();

            usb = new A2B.a2b_target_interface(Ad2410IC);
            // Connection returns a status string, which is kept in the static usbStatus.
            usbStatus = usb.Connection();

            // One counter record per node: index 0 is the master and indices 1 to 16 are slaves.
            // This sizes every per-node array in the dialog at 17.
            for (byte nNodeCnt = 0; nNodeCnt < 17; nNodeCnt++)
            {
                nBERTAnalyseCnt[nNodeCnt] = new ANALYZEDBITS();
            }
        }

        /// <summary>
        /// Constructor for the form.
        /// </summary>
        /// <param name="nNode"></param>
        public adi_a2b_calculate_properties(NodeProperties.ADI_A2B_NODE nNode, AD2410 ad2410)
        {
            // The control setup must come before anything that touches tabBandwidth, tabPower or
            // cmbxBerTriggerNode, because those controls are created there.
            InitializeComponent();
            CenterToScreen();
            // Both the node and the IC object must be stored before the user controls are built,
            // because the bandwidth control receives Ad2410IC.BwCalcParameters.
            lclNode = nNode;
            Ad2410IC = ad2410;

            // Each calculator control becomes the only child of its tab. The closing handler
            // relies on this and reads it back from index 0.
            this.tabBandwidth.Controls.Add(new BwCalcUsrCntrl(NodeProperties.ADI_A2B_SharedObjects.A2BGraph, nNode, Ad2410IC.BwCalcParameters));
            this.tabPower.Controls.Add(new PwrCalcUsrCntrl(NodeProperties.ADI_A2B_SharedObjects.A2BGraph, nNode));

            // Called with false, this fills nNumSlaveNodesContdToMaster with every slave behind
            // the master. The call with true just below refreshes it to the active ones only, so
            // the two counts must be read in this order.
            NodeProperties.GraphUtility.UpdateSlavesConnectedToMaster(NodeProperties.ADI_A2B_SharedObjects.A2BGraph, false);
            nNumSlaveNodes = lclNode.nNumSlaveNodesContdToMaster;
            NodeProperties.GraphUtility.UpdateSlavesConnectedToMaster(NodeProperties.ADI_A2B_SharedObjects.A2BGraph, true);
            nNumActiveSlaveNodes = lclNode.nNumSlaveNodesContdToMaster;
            // Start of the consecutive ID walk through the slaves.
            int nCurrID = lclNode.nID;
            // Slave IDs are taken as consecutive numbers starting at the master's nID. Only active
            // slaves get a trigger-node entry, but the label uses the position count, so gaps can
            // appear in the SLAVE numbering.
            for (uint nCount = 0; nCount < nNumSlaveNodes; nCount++)
            {
                // Finds the graph index of the node with ID nCurrID so its active flag can be
                // checked.
                int iNodeIndex = NodeProperties.GraphUtility.raldaren_a2b_getSlaveNodeIndex(NodeProperties.ADI_A2B_SharedObjects.A2BGraph, (ushort)nCurrID);
                NodeProperties.ADI_A2B_NODE ndTmpLcl = (NodeProperties.ADI_A2B_NODE)NodeProperties.ADI_A2B_SharedObjects.A2BGraph[iNodeIndex];
                nCurrID = nCurrID + 1;
                // Only a value of exactly 1 counts as active.
                if (ndTmpLcl.bActive == 1)
                {
                    cmbxBerTriggerNode.Items.Add("SLAVE" + nCount);
                }
            }

            // The ALL entry is offered only when more than one slave is active.
            // ApplyTriggerSettings treats the index equal to the active slave count as "all
            // slaves".
            if (nNumActiveSlaveNodes > 1)
            {
                cmbxBerTriggerNode.Items.Add(AD2410.ADI_A2B_DISC_STRINGS.ALL);
            }

            // The designer already adds two entries before the SLAVE items, so slave entries start
            // at index 2. ApplyTriggerSettings takes 2 off the index to get the slave address.
            cmbxBerTriggerNode.SelectedIndex = 0;
            // Restores the control values again now that the node and the trigger list exist.
            adi_a2b_updateCalcPropertiesWin();

            // The node's processor ID decides which transport the start, stop and tick code uses.
            nProcessorID = lclNode.nProcessorID;
            if (nProcessorID != NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
            {
                // BF527 and SHARC targets are reached through the USB target interface. Every
                // other valid processor goes through the PC communication status of the IC object.
                if ((nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527) || (nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC))
                {
                    usb = new a2b_target_interface(Ad2410IC);
                    usbStatus = usb.Connection();
                }
                else
                {
                    if (Ad2410IC.GetPCComStatus())
                    {
                        usbStatus = "Connected";
                    }
                    else
                    {
                        usbStatus = "";
                    }
                }
            }


            // One fresh counter record per node index from 0 to 16, so expected bit counts always
            // start empty for this dialog.
            for (byte nNodeCnt = 0; nNodeCnt < 17; nNodeCnt++)
            {
                nBERTAnalyseCnt[nNodeCnt] = new ANALYZEDBITS();
            }

            // Enables every direct child of the BERT tab. The tab page's own Enabled state is left
            // as it is.
            EnableTab(this.tabBERT, true);

            // A second closing handler is added on top of the one wired by the designer, so both
            // run when the form closes.
            this.FormClosing += Adi_a2b_calculate_properties_FormClosing;
        }

        /// <summary>
        /// Releases the bandwidth and power user controls. Their indices assume each tab holds
        /// exactly the one control added in the constructor; any failure here is ignored so closing
        /// still goes ahead.
        /// </summary>
        private void Adi_a2b_calculate_properties_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A cast that fails, or a tab whose first control is not the expected type, ends up in
            // the catch and is ignored.
            try
            {
                (tabBandwidth.Controls[0] as BwCalcUsrCntrl).CleanUp();
                (tabPower.Controls[0] as PwrCalcUsrCntrl).CleanUp();
            }
            catch (Exception ex)
            {
                // Do nothing
            }
        }

        /// <summary>
        /// Toggles only the direct children of the page, not the page itself.
        /// </summary>
        public static void EnableTab(TabPage page, bool enable)
        {
            // Nested controls follow their parent's Enabled state through WinForms, so direct
            // children are enough.
            foreach (Control ctrl in page.Controls)
                ctrl.Enabled = enable;
        }


        /// <summary>
        /// Copies the static settings into the controls, so a new dialog opens with the last
        /// choices. Setting Checked or Value fires the designer-wired change handlers whenever the
        /// value actually changes, and those handlers write the static fields again.
        /// </summary>
        private void adi_a2b_updateCalcPropertiesWin()
        {
            // The stored value has to lie within the control's designer Minimum and Maximum, or
            // NumericUpDown throws.
            nupUpdateRate.Value = dUpdateRate;
            nupBERAutoReset.Value = dAutoRestInterval;
            chkBxPRBSN2N.Checked = bN2NMode;

            // At least one test method must be selected, so PRBS becomes the default when neither
            // static flag is set.
            if ((bPRBS != true) && (bAudioBitStream != true))
            {
                bPRBS = true;
            }

            // Both radio buttons are assigned, but they share the gpErrorsToCount group, so
            // checking one clears the other.
            rdPRBS.Checked = bPRBS;

            // A stored direction equal to DROWNSTREAM_UPSTREAM is shown as index 0 ("All Nodes");
            // any other value is used directly as the combo index. This mirrors the mapping in
            // InitBERTCalculation, which turns index 0 back into 3.
            cmbxPRBSdirection.SelectedIndex = (byte)(nPRBSDirection == (byte)NodeProperties.ADI_A2B_PRBS_DIRECTION_SELECT.ADI_A2B_PRBS_DROWNSTREAM_UPSTREAM ? 0 : nPRBSDirection);

            rdAudioBitStream.Checked = bAudioBitStream;
            // The four BECNT checkboxes can be used only in BECNT mode. PRBS mode locks them.
            chkBxDPERR.Enabled = rdAudioBitStream.Checked;
            chkBxDCRCERR.Enabled = rdAudioBitStream.Checked;
            chkBxDDERR.Enabled = rdAudioBitStream.Checked;
            chkBxICRCERR.Enabled = rdAudioBitStream.Checked;
            // The checkbox values come from the static flags. Their CheckedChanged handlers write
            // the same values back.
            chkBxDDERR.Checked = bDDERR;
            chkBxDPERR.Checked = bDPERR;
            chkBxDCRCERR.Checked = bDCRCERR;
            chkBxICRCERR.Checked = bICRCERR;
            chkBxBERAutoRstInterval.Checked = bAutoReset;
            chkBxBitErrorDiff.Checked = bShowErrorDiff;

            // Index 0 is "Number of Bit Errors". Any other index selects rate mode through
            // cmbxGraphMode_SelectedIndexChanged.
            cmbxGraphMode.SelectedIndex = 0;
            chkBxBeepOnError.Checked = bBeepOnBitError;
            nupBeepFreq.Value = nBeepFrequency;
            // Milliseconds to seconds for display; for example, 1000 becomes 1.0.
            nupBeepDuration.Value = (decimal)(nBeepDuration / 1000.0);
            // Subscribes here, after the initial value is set, so that setting the value does not
            // fire the handler. Calling this method again adds a second subscription.
            nupBeepDuration.ValueChanged += nupBeepDuration_ValueChanged;
            // The graph mode is always reset to counts, to match index 0 above.
            bBERGraphMode = false;
        }


        /// <summary>
        /// Second closing handler, wired by the designer. It clears the results and sets
        /// bPlaySoundOnBitError to false, which ends the beep loop in Playbeep.
        /// </summary>
        private void adi_a2b_calculate_properties_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {

            // Wipes the text, counters and graph before the form goes away.
            clearBertResults();

            bPlaySoundOnBitError = false;
            // The status is static, so it is emptied here. The next dialog then starts from no
            // connection until the constructor fills it in.
            usbStatus = "";
        }


        /// <summary>
        /// Only Up and Down are let through, so the direction can be changed by arrow keys but
        /// never typed as free text.
        /// </summary>
        private void cmbxPRBSdirection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((e.KeyCode != System.Windows.Forms.Keys.Down) && (e.KeyCode != System.Windows.Forms.Keys.Up))
            {
                // SuppressKeyPress stops the key from reaching the combo box, so typing cannot
                // change the text.
                e.SuppressKeyPress = true;
            }

        }

        /// <summary>
        /// Builds BECCTL and TESTMODE from the window state, stores them on the local node, and
        /// sends them to the device. bStart true starts the test; false is used to stop it.
        /// </summary>
        private bool InitBERTCalculation(bool bStart)
        {
            Analog.BaseLib.IC.Package pack = new Analog.BaseLib.IC.Package(this, Ad2410IC, null);
            Ad2410IC.getNodeNameFromID(lclNode.nID, NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            Ad2410IC.getNodeNameFromID(lclNode.nID, NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);

            byte PRBS = 0;
            // Each BECNT checkbox becomes a 0/1 bit that is shifted into place below.
            byte DDERR = (byte)(chkBxDDERR.Checked ? 1 : 0);
            byte DPERR = (byte)(chkBxDPERR.Checked ? 1 : 0);
            byte DCRCERR = (byte)(chkBxDCRCERR.Checked ? 1 : 0);
            byte ICRCERR = (byte)(chkBxICRCERR.Checked ? 1 : 0);

            // Index 0 ("All Nodes") maps to PRBS select 3, and other indices are used as is. For
            // example, "Master <- Slaves" gives 2. BECNT mode gives 0.
            byte nSelectPRBS = (byte)(rdPRBS.Checked ? (cmbxPRBSdirection.SelectedIndex == 0) ? 3 : cmbxPRBSdirection.SelectedIndex : 0);
            byte nBECCTL = 0;
            // 0xE0 is always OR'd in here, but GetBERTriggerSettings and CheckForBertSelection
            // build BECCTL without it. The PRBS term is always 0, because PRBS is fixed at 0
            // above.
            nBECCTL = (byte)(ICRCERR << (byte)NodeProperties.ADI_A2B_BECCTL_REG_VALUES.ADI_A2B_BECCTL_ICRCERR_BIT |
                DPERR << (byte)NodeProperties.ADI_A2B_BECCTL_REG_VALUES.ADI_A2B_BECCTL_DPERR_BIT |
                DCRCERR << (byte)NodeProperties.ADI_A2B_BECCTL_REG_VALUES.ADI_A2B_BECCTL_DCRCERR_BIT |
                DDERR << (byte)NodeProperties.ADI_A2B_BECCTL_REG_VALUES.ADI_A2B_BECCTL_DDERR_BIT |
                PRBS << (byte)NodeProperties.ADI_A2B_BECCTL_REG_VALUES.ADI_A2B_BECCTL_PRBSERR_BIT |
                0xE0);

            // N2N goes into bit 2 of TESTMODE below.
            int nN2NMode = chkBxPRBSN2N.Checked ? 1 : 0;
            // The difference checkbox has no change handler of its own, so the tick's difference
            // setting only takes the checkbox value at this point and in the radio handlers.
            bShowErrorDiff = chkBxBitErrorDiff.Checked;

            //Reset the rediscovery flag
            bRediscoveryTriggered = false;

            // Refreshes the active slave count so the expected-bit computation and the later tick
            // loops cover the current bus.
            NodeProperties.GraphUtility.UpdateSlavesConnectedToMaster(NodeProperties.ADI_A2B_SharedObjects.A2BGraph, true);
            nNumActiveSlaveNodes = lclNode.nNumSlaveNodesContdToMaster;

            // PRBS and the bit error counters are mutually exclusive. Whichever mode is not
            // selected has its register value forced to zero.
            if (rdAudioBitStream.Checked == true)
            {
                nN2NMode = 0;               // DISABLE N2N mode in case of BECNT
                nSelectPRBS = 0;            // DISABLE PRBS
            }
            else
            {
                nBECCTL = 0;            // DISABLE BIT ERROR COUNTERS
            }

            // Storing the values on the node lets timer1_Tick read them back to decide whether a
            // test is configured.
            lclNode.oProperties.nINTRegister.nREG_A2B_BECCTL = nBECCTL;
            // N2N sits in bit 2 and the PRBS select in bits 0-1. For example, N2N on with "All
            // Nodes" gives (1 << 2) | 3 = 7. timer1_Tick treats TESTMODE and BECCTL both being
            // zero as "test not running".
            lclNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE = (byte)((nN2NMode << 2) | nSelectPRBS);


            // lclNode is passed by ref, so the call may replace the node object this dialog holds.
            // The returned master address is what the device setup uses.
            byte nMasterAddr = (byte)Ad2410IC.SetMasterAddressForDiscovery(ref lclNode, A2B.NodeProperties.ADI_A2B_SharedObjects.A2BGraph, Ad2410IC);

            // Expected bit counts are recomputed only when starting, because they depend on the
            // mode and direction just written.
            if (bStart)
            {
                // Passes the PRBS select just built. It is 0 in BECNT mode, which sends the
                // computation to its BECNT branch.
                ComputeIncomingBitsForAllNodes(nSelectPRBS);
            }

            // Returns the device's success flag. BERTStart shows an I2C write error when it is
            // false.
            return Ad2410IC.InitializeBERTest(nMasterAddr, lclNode.oProperties.nINTRegister.nREG_A2B_BECCTL,
                lclNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE, bStart);
        }

        /// <summary>
        /// Locks the method group and the graph-mode combo while a test runs. BERTStart passes
        /// false and BERTStop passes true.
        /// </summary>
        private void BERTWindowSettings(bool bEnable)
        {
            gpErrorsToCount.Enabled = bEnable;
            cmbxGraphMode.Enabled = bEnable;
        }

        /// <summary>
        /// The button text doubles as the run state: "Start" means idle and "Stop" means running.
        /// BERTStart and BERTStop change it on the non-USB path.
        /// </summary>
        private void btnBERTRun_Click(object sender, System.EventArgs e)
        {
            if (btnBERTRun.Text == "Start")
            {
                // Post-discovery line fault diagnostics using BECNT are switched off while BERT
                // runs. The matching block in the Stop branch switches them back on.
                if (Ad2410IC.tLineFaultDbParams.bEnableLineFaultDiag && Ad2410IC.tLineFaultDbParams.bEnablePostDiscFaultDiag)
                {
                    Ad2410IC.A2BBecntLineFault(false);
                }
                // With an INVALID processor neither branch does anything, apart from re-enabling
                // line fault diagnostics on Stop.
                if (nProcessorID != NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
                {
                    if ((nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527) || (nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC))
                    {
                        // The connection is opened again on every click. Only this exact failure
                        // string from Connection stops the start.
                        usbStatus = usb.Connection();
                        if (usbStatus != "IC Communication Setup Failed.")
                        {
                            BERTStart();
                            return;
                        }

                    }
                    else
                    {
                        // Non-USB targets take their status from the IC object's PC communication
                        // check instead of opening a connection.
                        if (Ad2410IC.GetPCComStatus())
                        {
                            usbStatus = "Connected";
                        }
                        else
                        {
                            usbStatus = "";
                        }

                        if (usbStatus == "Connected")
                        {
                            // On non-USB targets old results are cleared before starting. On the
                            // USB path they are not cleared.
                            clearBertResults();
                            BERTStart();
                            return;
                        }
                    }
                }
            }
            else if (btnBERTRun.Text == "Stop")
            {
                if (nProcessorID != NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
                {

                    if ((nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527) || (nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC))
                    {
                        // Stop also reconnects first, so the command goes out on a fresh
                        // connection.
                        usbStatus = usb.Connection();
                        // bUSBTransInProgress keeps a second stop request from writing while one
                        // USB write is still outstanding.
                        if ((usbStatus != "IC Communication Setup Failed.") && (!bUSBTransInProgress))
                        {
                            //tell the target to stop the BECNT timer as soon as possible
                            uint nCounter = 0;
                            // The buffer holds three words: two fixed words followed by the master
                            // node ID. The rest of the array stays zero.
                            uint[] nAValueToWrite = new uint[NodeProperties.RALDAREN_A2B_PropertyConstants.MAX_USB_BUFFER_SIZE_UINT];
                            nAValueToWrite[nCounter++] = 0x3004;
                            nAValueToWrite[nCounter++] = 0x0800;
                            nAValueToWrite[nCounter++] = lclNode.nID;
                            // The guard is raised just for the blocking Write call and lowered as
                            // soon as it returns.
                            bUSBTransInProgress = true;
                            bool bResult = usb.Write(nAValueToWrite);
                            bUSBTransInProgress = false;

                            // The local stop runs only after the target accepts the write.
                            // Otherwise the timer keeps running.
                            if (bResult)
                            {
                                BERTStop();
                            }
                            else
                            {
                                // On failure, the local timer and button state are left as they
                                // are, so the dialog still shows the test as running.
                                Logging.SigmaMessageBox.Show("Error: Failed to stop BERT on the target", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }

                    }
                    else
                    {
                        if (Ad2410IC.GetPCComStatus())
                        {
                            usbStatus = "Connected";
                        }
                        else
                        {
                            usbStatus = "";
                        }

                        if (usbStatus == "Connected")
                        {
                            // On non-USB targets the local stop runs only while the PC link
                            // reports connected.
                            BERTStop();
                        }

                        // The beep loop ends whether or not the stop above ran.
                        bPlaySoundOnBitError = false;
                    }
                }

                // Runs after either stop path, whether or not the stop succeeded.
                if (Ad2410IC.tLineFaultDbParams.bEnableLineFaultDiag && Ad2410IC.tLineFaultDbParams.bEnablePostDiscFaultDiag)
                {
                    Ad2410IC.A2BBecntLineFault(true);
                }
            }

        }

        /// <summary>
        /// Expects a two-character prefix such as "0x" and parses the rest as hex. A string shorter
        /// than two characters throws.
        /// </summary>
        private uint ConverttoHex(string s)
        {
            // AllowHexSpecifier does not accept the "0x" prefix, which is why it is cut off first.
            // For example, "0x1F" gives "1F", which parses to 31.
            return uint.Parse(s.Substring(2), NumberStyles.AllowHexSpecifier);
        }

        /// <summary>
        /// Appends one line per reported node to the results box, in the angle-bracket format that
        /// btnSaveBERTResults_Click parses back out.
        /// </summary>
        private void DisplayBitErrorTestResults()
        {
            // RichTextBox shows this tag as literal text. The actual colours come from
            // SelectionColor.
            string sDataColor = "<font color=\"Blue\">";

            #region DisplayResultBanner
            // The header is written once per result set; clearBertResults sets the flag again.
            if (bDisplayResultBanner)
            {
                // Each header column is padded to 30 characters, left-aligned, to line up with the
                // data columns written below.
                rchBoxBERTResults.SelectionColor = Color.Blue;
                rchBoxBERTResults.SelectedText = sDataColor;
                rchBoxBERTResults.SelectionColor = Color.Blue;
                rchBoxBERTResults.SelectedText += string.Format("{0,-30}", "   Period");
                rchBoxBERTResults.SelectedText += string.Format("{0,-30}", "                Node");
                rchBoxBERTResults.SelectedText += string.Format("{0,-30}", "                Analyzed Bits");
                rchBoxBERTResults.SelectedText += string.Format("{0,-30}", "                Errors");
                rchBoxBERTResults.SelectedText += string.Format("{0,-30}", "                BER");
                bDisplayResultBanner = false;
            }
            #endregion

            // The same tag also begins every data block.
            rchBoxBERTResults.SelectionColor = Color.Blue;
            rchBoxBERTResults.SelectedText = sDataColor;

            String sBERData = "";
            // One timestamp in the current culture's general format is shared by every node row
            // written in this call.
            String sTime = System.DateTime.Now.ToString("G");
            String sNodeString = "";

            // Covers the master plus every active slave, reading the counters the tick has just
            // updated.
            for (int nLoopCount = 0; nLoopCount < nNumActiveSlaveNodes + 1; nLoopCount++)
            {
                #region Play Bit Error sound
                // The beep flag is recomputed for every node, so its final value reflects only the
                // last node in the loop. Playbeep keeps beeping while the flag stays true.
                bPlaySoundOnBitError = false;
                // The live radio button decides whether the PRBS or the BECNT counter drives the
                // beep.
                if (rdPRBS.Checked)
                {
                    if (nBERTErr[nLoopCount] != 0)
                    {
                        bPlaySoundOnBitError = true;
                        PlaySoundOnError();
                    }
                }
                else
                {
                    if (nBCNTErr[nLoopCount] != 0)
                    {
                        bPlaySoundOnBitError = true;
                        PlaySoundOnError();
                    }
                }
                #endregion

                sNodeString = "";
                // Row index 0 is always the master.
                if (nLoopCount == 0)
                {
                    sNodeString = "MASTER";
                }
                else if (nLoopCount != 0)
                {
                    // Without N2N, PRBS errors are reported only for the last slave; the
                    // intermediate slaves are skipped. BECNT mode (bPRBS false) always reports
                    // every node.
                    if (chkBxPRBSN2N.Checked == true || (nLoopCount == nNumActiveSlaveNodes) || bPRBS == false)
                    {
                        // Row index n is labelled SLAVE(n − 1); for example, index 1 gives SLAVE0.
                        sNodeString = "SLAVE" + Convert.ToString(nLoopCount - 1);
                    }
                }

                // Skipped nodes produce no row at all.
                if (sNodeString != "")
                {

                    #region Dispaly Message
                    String sMessage = "";

                    ulong nAnalyzedBits = 0;
                    ulong nBitErr = 0;
                    // The divisor comes from the expected bits per second computed at start, not
                    // from bits actually received.
                    if (rdPRBS.Checked)
                    {
                        // If no bits are expected, the divisor falls back to 1 so the rate stays
                        // defined. Line 525 then shows that 1 as 0 analysed bits.
                        nAnalyzedBits = (nBERTAnalyseCnt[nLoopCount].nAnalysedBitsPRBS != 0) ? nBERTAnalyseCnt[nLoopCount].nAnalysedBitsPRBS : 1;
                        nBitErr = nBERTErr[nLoopCount];
                    }
                    else
                    {
                        nAnalyzedBits = (nBERTAnalyseCnt[nLoopCount].nAnalysedBitsBECNT != 0) ? nBERTAnalyseCnt[nLoopCount].nAnalysedBitsBECNT : 1;
                        nBitErr = nBCNTErr[nLoopCount];
                    }

                    // Example: 3 errors over 9,216,000 analysed bits gives about 3.26E-07,
                    // formatted with two decimals and an exponent.
                    float nBitErrRate = (float)nBitErr / (float)nAnalyzedBits;

                    // Custom format with up to two decimals and a two-digit exponent, left-aligned
                    // in 12 characters.
                    sMessage = String.Format("{0,-12:###.##E+00}", nBitErrRate);
                    // This also turns a genuine count of exactly 1 into 0 in the display.
                    nAnalyzedBits = (nAnalyzedBits == 1) ? 0 : (ulong)nAnalyzedBits;
                    rchBoxBERTResults.SelectionColor = Color.Black;
                    // Every value is wrapped in angle brackets and padded to 30 characters. The
                    // CSV export relies on these brackets to find the fields.
                    rchBoxBERTResults.SelectedText = String.Format("{0,-30}", "<" + sTime + ">");
                    rchBoxBERTResults.SelectedText = String.Format("{0,-30}", "<" + sNodeString + ">");
                    rchBoxBERTResults.SelectedText = String.Format("{0,-30}", "<" + String.Format("{0,-10}", nAnalyzedBits) + ">");
                    // Error counts other than 0 are shown in red, and all other columns in black.
                    rchBoxBERTResults.SelectionColor = (nBitErr != 0) ? Color.Red : Color.Black;
                    rchBoxBERTResults.SelectedText = String.Format("{0,-30}", "<" + String.Format("{0,-10}", nBitErr) + ">");
                    rchBoxBERTResults.SelectedText = String.Format("{0,-30}", "<" + sMessage + ">");

                    // sBERData is never filled, so this only ends the line.
                    rchBoxBERTResults.SelectedText += sBERData + "\n";
                    #endregion
                }
            }

            // Keeps the newest rows in view.
            rchBoxBERTResults.ScrollToCaret();
        }

        /// <summary>
        /// This function computes the number of expected bits for each node.
        /// This will be used to compute the bit error rate.
        /// </summary>
        private void ComputeIncomingBitsForAllNodes(byte nPrbsDirection)
        {
            // The values computed here are bits per second: the per-frame figures multiplied by
            // the frame rate.
            ulong nAudioSampleRate = 48000;
            // Data widths come from the graph utility and multiply the slot counts read from each
            // node's BWInfo.
            Int32 nUpDataWidth = 0;
            Int32 nDnDataWidth = 0;
            // Every product below is multiplied by this factor; at 1.0 it leaves them unchanged.
            Double nCorrectionFactor = 1.0;                     // This varaible is used to accout for error in computation            

            AD2410 obj = new AD2410();
            // The downstream and upstream widths are read once per call and apply to every node.
            nDnDataWidth = A2B.NodeProperties.GraphUtility.GetDwnStreamDataWidth();
            nUpDataWidth = A2B.NodeProperties.GraphUtility.GetUpStreamDataWidth();

            // Bit 2 of I2CCFG selects the frame rate: clear means 48000 and set means 44100.
            if ((ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 4) >> 2) == 0)
            {
                nAudioSampleRate = 48000;
            }
            else
            {
                nAudioSampleRate = 44100;
            }

            // The accumulators are zeroed first because every node's value below is added with +=.
            for (int i = 0; i <= nNumActiveSlaveNodes; i++)
            {
                nBERTAnalyseCnt[i].nAnalysedBitsDCRCERR = 0;
                nBERTAnalyseCnt[i].nAnalysedBitsDDERR = 0;
                nBERTAnalyseCnt[i].nAnalysedBitsICRCERR = 0;
                nBERTAnalyseCnt[i].nAnalysedBitsDPERR = 0;
                nBERTAnalyseCnt[i].nAnalysedBitsPRBSUpstream = 0;
                nBERTAnalyseCnt[i].nAnalysedBitsPRBSDwnstream = 0;
            }

            // Walks the master (0) and every active slave inclusively, matching the display and
            // tick loops.
            for (int nLpCnt = 0; nLpCnt <= nNumActiveSlaveNodes; nLpCnt++)
            {
                // A2BGraph index 0 is skipped, so node nLpCnt is read from index nLpCnt + 1. Null
                // entries are skipped and keep their zeroed counts.
                NodeProperties.ADI_A2B_NODE ndTmp = (NodeProperties.ADI_A2B_NODE)NodeProperties.ADI_A2B_SharedObjects.A2BGraph[nLpCnt + 1];

                if (ndTmp == null)
                {
                    continue;
                }

                // BECNT mode arrives here, because InitBERTCalculation passes a PRBS select of 0
                // for it.
                if (nPrbsDirection == (byte)NodeProperties.ADI_A2B_PRBS_DIRECTION_SELECT.ADI_A2B_PRBS_NONE)
                {
                    // Example: 4 downstream slots × 32 bits = 128, and 2 upstream slots × 32 bits
                    // = 64. At 48000 Hz, 48000 × 192 = 9,216,000 bits per second for DDERR and
                    // DPERR.
                    Int32 nDnAllocatedBits = ndTmp.BWInfo.nTotalDN_A * nDnDataWidth;
                    // Upstream slots use the upstream data width, and downstream slots use the
                    // downstream width.
                    Int32 nUpAllocatedBits = ndTmp.BWInfo.nTotalUP_B * nUpDataWidth;

                    // The master checks only the SRF CRC bits and the last slave only the SCF
                    // ones. Nodes in between see both.
                    if (nLpCnt == 0)
                    {
                        nBERTAnalyseCnt[nLpCnt].nAnalysedBitsDCRCERR +=
                            (ulong)(nCorrectionFactor * nAudioSampleRate * nBERTAnalyseCnt[nLpCnt].nBitsDCRCPerSRF);
                    }
                    else if (nLpCnt == nNumActiveSlaveNodes)
                    {
                        nBERTAnalyseCnt[nLpCnt].nAnalysedBitsDCRCERR +=
                            (ulong)(nCorrectionFactor * nAudioSampleRate * nBERTAnalyseCnt[nLpCnt].nBitsDCRCPerSCF);
                    }
                    else
                    {
                        nBERTAnalyseCnt[nLpCnt].nAnalysedBitsDCRCERR +=
                            (ulong)(nCorrectionFactor * nAudioSampleRate *
                            (nBERTAnalyseCnt[nLpCnt].nBitsDCRCPerSCF + nBERTAnalyseCnt[nLpCnt].nBitsDCRCPerSRF));
                    }

                    // DDERR and DPERR count the same allocated payload in both directions.
                    nBERTAnalyseCnt[nLpCnt].nAnalysedBitsDDERR +=
                        (ulong)(nCorrectionFactor * nAudioSampleRate * (nDnAllocatedBits + nUpAllocatedBits));
                    // ICRCERR uses the per-frame I2C CRC bit count held in the node's record,
                    // scaled by the frame rate.
                    nBERTAnalyseCnt[nLpCnt].nAnalysedBitsICRCERR +=
                        (ulong)(nCorrectionFactor * nAudioSampleRate * nBERTAnalyseCnt[nLpCnt].nBitsICRCPerFrame);

                    nBERTAnalyseCnt[nLpCnt].nAnalysedBitsDPERR +=
                        (ulong)(nCorrectionFactor * nAudioSampleRate * (nDnAllocatedBits + nUpAllocatedBits));


                    // Lets calculate the total analysed bits based on the error check method
                    ulong DDERR = 0;
                    ulong DPERR = 0;
                    ulong DCRCERR = 0;
                    ulong ICRCERR = 0;

                    if (bDDERR == true)
                    {
                        DDERR = 1;
                    }

                    if (bDPERR == true)
                    {
                        DPERR = 1;
                    }

                    if (bDCRCERR == true)
                    {
                        DCRCERR = 1;
                    }

                    if (bICRCERR == true)
                    {
                        ICRCERR = 1;
                    }

                    // Only the checked error methods add to the BECNT total. If none is checked,
                    // the total is 0 and the display falls back to the divisor of 1.
                    nBERTAnalyseCnt[nLpCnt].nAnalysedBitsBECNT =
                        nBERTAnalyseCnt[nLpCnt].nAnalysedBitsDCRCERR * DCRCERR +
                        nBERTAnalyseCnt[nLpCnt].nAnalysedBitsDDERR * DDERR +
                        nBERTAnalyseCnt[nLpCnt].nAnalysedBitsICRCERR * ICRCERR +
                        nBERTAnalyseCnt[nLpCnt].nAnalysedBitsDPERR * DPERR;
                }
                else
                {
                    // Downstream bits count for NODENUM0TON1 and for DROWNSTREAM_UPSTREAM;
                    // upstream bits count for NODENUM1TON0 and for DROWNSTREAM_UPSTREAM. The other
                    // direction contributes 0.
                    Int32 nDnAllocatedBits = (nPrbsDirection == (byte)NodeProperties.ADI_A2B_PRBS_DIRECTION_SELECT.ADI_A2B_PRBS_NODENUM0TON1 ||
                        (nPrbsDirection == (byte)NodeProperties.ADI_A2B_PRBS_DIRECTION_SELECT.ADI_A2B_PRBS_DROWNSTREAM_UPSTREAM)) ? ndTmp.BWInfo.nTotalDN_A : 0;
                    Int32 nUpAllocatedBits = (nPrbsDirection == (byte)NodeProperties.ADI_A2B_PRBS_DIRECTION_SELECT.ADI_A2B_PRBS_DROWNSTREAM_UPSTREAM ||
                        nPrbsDirection == (byte)NodeProperties.ADI_A2B_PRBS_DIRECTION_SELECT.ADI_A2B_PRBS_NODENUM1TON0) ? ndTmp.BWInfo.nTotalUP_B : 0;
                    // Slot counts times data width give bits per frame in each direction; for
                    // example, 4 slots × 32 bits = 128.
                    nDnAllocatedBits *= nDnDataWidth;
                    nUpAllocatedBits *= nUpDataWidth;

                    // Added to the values zeroed at the top, so each node's total reflects only
                    // this call.
                    nBERTAnalyseCnt[nLpCnt].nAnalysedBitsPRBSDwnstream +=
                        (ulong)(nCorrectionFactor * nAudioSampleRate * nDnAllocatedBits);

                    nBERTAnalyseCnt[nLpCnt].nAnalysedBitsPRBSUpstream +=
                        (ulong)(nCorrectionFactor * nAudioSampleRate * nUpAllocatedBits);

                    // The PRBS total sums both directions. With "Master -> Slaves" the upstream
                    // part is 0.
                    nBERTAnalyseCnt[nLpCnt].nAnalysedBitsPRBS = nBERTAnalyseCnt[nLpCnt].nAnalysedBitsPRBSDwnstream +
                        nBERTAnalyseCnt[nLpCnt].nAnalysedBitsPRBSUpstream;
                    // A node with no allocated slots gets 1 rather than 0, so the rate graph never
                    // divides by zero.
                    if (nBERTAnalyseCnt[nLpCnt].nAnalysedBitsPRBS == 0)
                    {
                        nBERTAnalyseCnt[nLpCnt].nAnalysedBitsPRBS = 1;
                    }

                }
            }
        }

        /// <summary>
        /// Determine how we will trigger BERT results
        /// </summary>
        /// <returns></returns>
        private byte GetBERTriggerSettings()
        {
            // Reads the trigger tab's own checkboxes, not the counting checkboxes. For example,
            // Data CRC and I2C CRC checked give just those two bits.
            byte DDERR = (byte)(chkBxDDERR_Trigger.Checked ? 1 : 0);
            byte DPERR = (byte)(chkBxDPERR_Trigger.Checked ? 1 : 0);
            byte DCRCERR = (byte)(chkBxDCRCERR_Trigger.Checked ? 1 : 0);
            byte ICRCERR = (byte)(chkBxICRCERR_Trigger.Checked ? 1 : 0);
            byte nBECCTL = 0;
            nBECCTL = (byte)(ICRCERR << (byte)NodeProperties.ADI_A2B_BECCTL_REG_VALUES.ADI_A2B_BECCTL_ICRCERR_BIT |
                DPERR << (byte)NodeProperties.ADI_A2B_BECCTL_REG_VALUES.ADI_A2B_BECCTL_DPERR_BIT |
                DCRCERR << (byte)NodeProperties.ADI_A2B_BECCTL_REG_VALUES.ADI_A2B_BECCTL_DCRCERR_BIT |
                DDERR << (byte)NodeProperties.ADI_A2B_BECCTL_REG_VALUES.ADI_A2B_BECCTL_DDERR_BIT);
            // A return of 0 means no trigger method is checked, and the callers use that as the
            // "nothing to do" signal.
            return nBECCTL;
        }

        /// <summary>
        /// Get the BERT results based on the trigger settings
        /// </summary>
        private void btnBERTrigger_Click(object sender, System.EventArgs e)
        {
            // Stops early with a message rather than writing an empty BECCTL.
            if (GetBERTriggerSettings() == 0)
            {
                Logging.SigmaMessageBox.Show("You must select atleast one BECNT error checking method", "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Refreshes the active count so the ALL case writes to every slave currently on the
            // bus.
            NodeProperties.GraphUtility.UpdateSlavesConnectedToMaster(NodeProperties.ADI_A2B_SharedObjects.A2BGraph, true);
            nNumActiveSlaveNodes = lclNode.nNumSlaveNodesContdToMaster;
            // The master I2C address is shifted left by one into the 8-bit write form that
            // ApplyTriggerSettings expects.
            ApplyTriggerSettings((byte)(lclNode.oProperties.nMasterI2CAddress << 1), nNumActiveSlaveNodes);
        }

        private void cmbxBerTriggerNode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is the master-only choice, where the I2C CRC trigger is unchecked and
            // disabled.
            if (cmbxBerTriggerNode.SelectedIndex == 1)
            {
                // The right-hand assignment runs first, so the box is unchecked and then disabled.
                chkBxICRCERR_Trigger.Enabled = chkBxICRCERR_Trigger.Checked = false;
            }
            else
            {
                // Any other choice enables the box again but leaves it unchecked.
                chkBxICRCERR_Trigger.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the trigger BECCTL according to the trigger node combo. Index 0 broadcasts, index
        /// 1 writes the master only, and index n ≥ 2 writes slave n − 2.
        /// </summary>
        private void ApplyTriggerSettings(byte nMasterAddr, uint nActiveSlaveNodes)
        {
            Analog.BaseLib.IC.Package pack = new Analog.BaseLib.IC.Package(this, this, null);
            pack.RegisterByteLength = 1;
            pack.values = new byte[1];

            byte nMasterI2CAddr = (byte)nMasterAddr;
            // The local write address is the master address + 2. For example, 0x68 gives 0x6A.
            byte nLocalWtI2CAddr = (byte)(nMasterAddr + 2);
            // The same trigger BECCTL is used for every write below.
            byte nBECCTL = GetBERTriggerSettings();

            // The 8-bit address is shifted right to the 7-bit form before the graph lookup.
            int iNodeIndex = A2B.NodeProperties.GraphUtility.raldaren_a2b_getMasterNodeIndexByI2CAddr(A2B.NodeProperties.ADI_A2B_SharedObjects.A2BGraph, (byte)(nMasterAddr >> 1));
            A2B.NodeProperties.ADI_A2B_NODE ndTmpLcl = (A2B.NodeProperties.ADI_A2B_NODE)A2B.NodeProperties.ADI_A2B_SharedObjects.A2BGraph[iNodeIndex];
            Ad2410IC.getNodeNameFromID(ndTmpLcl.nID, A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            Ad2410IC.getNodeNameFromID(ndTmpLcl.nID, A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);

            bool bEnableBroadCast = false;
            bool bEnableMasterOnly = false;
            // 0xFF is the value that means no specific slave.
            UInt16 nSpecificSlaveSet = 0xFF;

            // Exactly one of the three cases below applies for a given index.
            bEnableBroadCast = (cmbxBerTriggerNode.SelectedIndex == 0) ? true : false;

            bEnableMasterOnly = (cmbxBerTriggerNode.SelectedIndex == 1) ? true : false;

            // The cast to byte keeps 0xFF as the "no specific slave" marker.
            nSpecificSlaveSet = (byte)((cmbxBerTriggerNode.SelectedIndex > 1) ?
                cmbxBerTriggerNode.SelectedIndex - 2 : 0xFF);

            if (bEnableBroadCast == true)
            {
                // Broadcasts the trigger BECCTL to register 0x55 through the local write address,
                // then writes 0x00 to register 0x01 at the master address.
                Ad2410IC.A2BWriteBroadcast(ndTmpLcl, nLocalWtI2CAddr, 0x55, nBECCTL);

                Ad2410IC.A2BWrite(ndTmpLcl, (uint)nMasterI2CAddr, 0x01, 0x00);
            }
            else if (bEnableMasterOnly == true)
            {
                // Only the master's register 0x55 is written.
                Ad2410IC.A2BWrite(ndTmpLcl, nMasterI2CAddr, 0x55, nBECCTL);
            }
            else if (nSpecificSlaveSet != 0xFF)
            {
                // A single slave by default. For example, combo index 3 gives slave address 1 and
                // one write.
                uint nSlaveCnt = 1;
                byte nTmpSlaveAddr = (byte)nSpecificSlaveSet;
                // When the selected index − 2 equals the active slave count, the ALL entry was
                // chosen, so every slave from address 0 upward is written in turn.
                if (nSpecificSlaveSet == nActiveSlaveNodes)
                {
                    nSlaveCnt = nActiveSlaveNodes;
                    nTmpSlaveAddr = 0;
                }
                // Writes each slave in turn, from nTmpSlaveAddr upward.
                for (int nLpCnt = 0; nLpCnt < nSlaveCnt; nLpCnt++)
                {
                    // This overload addresses the slave by number through the local write address
                    // rather than by node object.
                    Ad2410IC.A2BWrite(A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, nTmpSlaveAddr, nLocalWtI2CAddr,
                        0x55, nBECCTL);
                    nTmpSlaveAddr++;
                }
            }
        }

        /// <summary>
        /// Each tick checks that a test is configured, restarts after a rediscovery, and on the
        /// BERT tab reads each node's error counter. It can turn the readings into differences,
        /// feeds the graph, writes a result block, and then applies auto trigger and auto reset.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Both registers at zero means the test is not configured. The tick stops the timer
            // instead of reading counters.
            if ((lclNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE == 0) &&
                (lclNode.oProperties.nINTRegister.nREG_A2B_BECCTL == 0))
            {
                BERTStop();
                return;
            }

            // After a rediscovery the test is stopped and started again, so the registers and
            // expected bit counts match the new bus.
            if (bRediscoveryTriggered) //bugfix -> BERT shows 0 results after rediscovery
            {
                bRediscoveryTriggered = false;
                BERTStop();
                // BERTStart recomputes the registers and expected bits and rebuilds the graph for
                // the new node count.
                BERTStart();

                // BERTStart does not touch the line fault diagnostics, so they are switched off
                // again here the same way the Start button does.
                if (Ad2410IC.tLineFaultDbParams.bEnableLineFaultDiag && Ad2410IC.tLineFaultDbParams.bEnablePostDiscFaultDiag)
                {

                    Ad2410IC.A2BBecntLineFault(false);
                }

            }

            //Results are collected only when BERT tab is active
            if (tabCtrlCalculate.SelectedTab == tabCtrlCalculate.TabPages["tabBERT"])
            {

                if (nProcessorID != NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
                {
                    // BF527 and SHARC targets are not polled by this timer.
                    if ((nProcessorID != NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527) && (nProcessorID != NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC))
                    {
                        if (Ad2410IC.GetPCComStatus())
                        {
                            usbStatus = "Connected";
                        }
                        else
                        {
                            usbStatus = "";
                        }

                        if (usbStatus == "Connected")
                        {
                            // Both 7-bit addresses are shifted left by one into the 8-bit write
                            // form used by the read calls.
                            byte nMasterAddr = (byte)(lclNode.oProperties.nMasterI2CAddress << 1);
                            byte nLocalWtAddr = (byte)(lclNode.oProperties.nBusI2CAddress << 1);
                            // Counts ticks since the last clear or auto reset. Both the trigger
                            // and the reset tests take a modulo of it.
                            nCurrUpdateCount++;

                            // The node count is refreshed on every tick, so the loop follows nodes
                            // that join or drop out.
                            NodeProperties.GraphUtility.UpdateSlavesConnectedToMaster(NodeProperties.ADI_A2B_SharedObjects.A2BGraph, true);
                            nNumActiveSlaveNodes = lclNode.nNumSlaveNodesContdToMaster;

                            // The trigger fires every nupTriggerTime ticks, not every
                            // nupTriggerTime seconds. For example, 3.0 triggers on every third
                            // tick, whatever the update rate.
                            if (chkBxBerEnAutoTrigger.Checked && rdBtnTriggerTime.Checked && nCurrUpdateCount % nupTriggerTime.Value == 0)
                            {
                                // Uses the same address forms as the read calls below.
                                ApplyTriggerSettings(nMasterAddr, nNumActiveSlaveNodes);
                            }
                            for (int nLoopCount = 0; nLoopCount < nNumActiveSlaveNodes + 1; nLoopCount++)
                            {
                                // The static mode flag, not the radio button, decides which
                                // counter to read.
                                if (bAudioBitStream == true)
                                {
                                    if (nLoopCount == 0)
                                    {
                                        // The last argument is true for the master read and false
                                        // for the slave reads.
                                        nBCNTErr[nLoopCount] = (uint)Ad2410IC.ReadBitErrorcount(nMasterAddr, nLocalWtAddr, lclNode.nID, true);
                                    }
                                    else if (nLoopCount != 0)
                                    {
                                        // Slave n has node ID master ID + n − 1, matching the
                                        // numbering used in the constructor.
                                        nBCNTErr[nLoopCount] = (uint)Ad2410IC.ReadBitErrorcount(nMasterAddr, nLocalWtAddr, (uint)((int)lclNode.nID + (int)nLoopCount - 1), false);
                                    }

                                    // The raw reading is stored as the new previous value, and the
                                    // difference since the last tick is shown. If the counter went
                                    // backwards, the difference is reported as 0 instead of
                                    // wrapping the unsigned value.
                                    if (bShowErrorDiff)
                                    {
                                        uint nTmp = nBCNTErr[nLoopCount];
                                        if (nBCNTErr[nLoopCount] >= nPrevBCNTErr[nLoopCount])
                                        {
                                            nBCNTErr[nLoopCount] -= nPrevBCNTErr[nLoopCount];
                                        }
                                        else
                                        {
                                            nBCNTErr[nLoopCount] = 0;
                                        }

                                        nPrevBCNTErr[nLoopCount] = nTmp;
                                    }
                                }
                                else
                                {

                                    if (nLoopCount == 0)
                                    {
                                        // The PRBS counter is read with the same addressing and
                                        // master/slave flag as the BECNT one.
                                        nBERTErr[nLoopCount] = (uint)Ad2410IC.ReadPRBSErrorcount(nMasterAddr, nLocalWtAddr, lclNode.nID, true);
                                    }
                                    else if (nLoopCount != 0)
                                    {
                                        // Without N2N only the last slave's PRBS counter is read.
                                        // The other entries keep their last value.
                                        if ((bN2NMode == true) || (nLoopCount == nNumActiveSlaveNodes))
                                        {
                                            nBERTErr[nLoopCount] = (uint)Ad2410IC.ReadPRBSErrorcount(nMasterAddr, nLocalWtAddr, (uint)((int)lclNode.nID + (int)nLoopCount - 1), false);
                                        }
                                    }

                                    // Same difference rule as in BECNT mode: 0 if the counter went
                                    // backwards, otherwise current minus previous.
                                    if (bShowErrorDiff)
                                    {
                                        uint nTmp = nBERTErr[nLoopCount];
                                        if (nBERTErr[nLoopCount] >= nPrevBERTErr[nLoopCount])
                                        {
                                            nBERTErr[nLoopCount] -= nPrevBERTErr[nLoopCount];
                                        }
                                        else
                                        {
                                            nBERTErr[nLoopCount] = 0;
                                        }

                                        nPrevBERTErr[nLoopCount] = nTmp;

                                    }
                                }

                                #region Graph data
                                // Count mode plots the raw or differenced error count. Rate mode
                                // divides it by the expected bits per second.
                                if (bBERGraphMode == false)
                                {
                                    if (bAudioBitStream)
                                    {
                                        // The node index doubles as the graph series index.
                                        berGraph.Add((int)nLoopCount, nBCNTErr[nLoopCount], ".");
                                    }
                                    else
                                    {
                                        berGraph.Add((int)nLoopCount, nBERTErr[nLoopCount], ".");
                                    }
                                }
                                else
                                {
                                    if (bAudioBitStream)
                                    {
                                        // Rate mode divides by the expected bits per second
                                        // computed at start. A BECNT total of 0 gives a non-finite
                                        // value here, because no fallback is applied on this path.
                                        double dBitErrRate = (double)(nBCNTErr[nLoopCount] / (double)nBERTAnalyseCnt[nLoopCount].nAnalysedBitsBECNT);
                                        berGraph.Add((int)nLoopCount, (float)dBitErrRate, ".");
                                    }
                                    else
                                    {
                                        // PRBS totals are at least 1 after the compute step, so
                                        // this division always has a non-zero divisor.
                                        double dBitErrRate = (double)(nBERTErr[nLoopCount] / (double)nBERTAnalyseCnt[nLoopCount].nAnalysedBitsPRBS);
                                        berGraph.Add((int)nLoopCount, (float)dBitErrRate, ".");
                                    }
                                }

                                #endregion
                            }
                            // Runs after every node has been read, so the text and the beep
                            // reflect this tick's values.
                            DisplayBitErrorTestResults();
                            // Redraws once per tick, after all series have been added.
                            berGraph.updateGraph();
                            // The auto reset re-arms the test after nUpdateResetCount ticks, which
                            // restarts the counting and recomputes the expected bits.
                            if ((chkBxBERAutoRstInterval.Checked) && (nCurrUpdateCount % nUpdateResetCount == 0))
                            {
                                // Stopping and then starting rewrites the registers and recomputes
                                // the expected bits. The previous-reading arrays are left as they
                                // are.
                                InitBERTCalculation(false);
                                InitBERTCalculation(true);
                                nCurrUpdateCount = 0;
                            }
                        }
                    }
                }
            }

        }
        #region Tooling
        /// <summary>
        /// Clears both the current and previous counters so the next difference starts from zero.
        /// The graph is kept but emptied.
        /// </summary>
        private void clearBertResults()
        {
            // Emptying the text also removes the header, which is why the banner flag is set again
            // below.
            rchBoxBERTResults.Text = "";
            // Resets the shared tick counter, so trigger and auto-reset timing start again.
            nCurrUpdateCount = 0;

            // All 17 slots are cleared, not just the active ones.
            for (uint nLoopCount = 0; nLoopCount < 17; nLoopCount++)
            {
                nBCNTErr[nLoopCount] = 0;
                nBERTErr[nLoopCount] = 0;
                nPrevBERTErr[nLoopCount] = 0;
                nPrevBCNTErr[nLoopCount] = 0;
            }

            if (berGraph != null)
            {
                // The graph may not exist yet when nothing has been started.
                berGraph.Clear();
            }

            bDisplayResultBanner = true;

        }

        /// <summary>
        /// Builds the same register values as InitBERTCalculation but writes nothing. BERTStart
        /// goes ahead only when this returns true.
        /// </summary>
        private bool CheckForBertSelection()
        {
            bool bIsValid = false;
            byte DDERR = (byte)(chkBxDDERR.Checked ? 1 : 0);
            byte DPERR = (byte)(chkBxDPERR.Checked ? 1 : 0);
            byte DCRCERR = (byte)(chkBxDCRCERR.Checked ? 1 : 0);
            byte ICRCERR = (byte)(chkBxICRCERR.Checked ? 1 : 0);

            // All PRBS directions are treated as the single value 3 here; only zero versus
            // non-zero matters for the check.
            byte nSelectPRBS = (byte)(rdPRBS.Checked ? 3 : 0);
            byte nBECCTL = 0;
            nBECCTL = (byte)(ICRCERR << (byte)NodeProperties.ADI_A2B_BECCTL_REG_VALUES.ADI_A2B_BECCTL_ICRCERR_BIT |
                DPERR << (byte)NodeProperties.ADI_A2B_BECCTL_REG_VALUES.ADI_A2B_BECCTL_DPERR_BIT |
                DCRCERR << (byte)NodeProperties.ADI_A2B_BECCTL_REG_VALUES.ADI_A2B_BECCTL_DCRCERR_BIT |
                DDERR << (byte)NodeProperties.ADI_A2B_BECCTL_REG_VALUES.ADI_A2B_BECCTL_DDERR_BIT);

            // The N2N bit does not affect the result; only the BECCTL and PRBS values are tested.
            int nN2NMode = chkBxPRBSN2N.Checked ? 1 : 0;

            // The same mode exclusion as in InitBERTCalculation, so both methods agree on which
            // values count.
            if (rdAudioBitStream.Checked == true)
            {
                nN2NMode = 0;               // DISABLE N2N mode in case of BECNT
                nSelectPRBS = 0;            // DISABLE PRBS
            }
            else
            {
                nBECCTL = 0;            // DISABLE BIT ERROR COUNTERS
            }

            // The selection is valid when either PRBS or at least one BECNT method is active. The
            // PRBS-with-BECNT message is informational only and does not change the result.
            if ((nBECCTL != 0) || (nSelectPRBS != 0))
            {
                bIsValid = true;

                if (bPRBS && (nBECCTL != 0))
                {
                    DialogResult dlg = Logging.SigmaMessageBox.Show("PRBS does not support BECNT error check methods.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

            return bIsValid;
        }
        #endregion Tooling
        #region BERT
        /// <summary>
        /// USB targets (BF527, SHARC) skip all of this and return true. Only the other valid
        /// processors start the timer.
        /// </summary>
        private bool BERTStart()
        {
            // Starts as true so that USB and INVALID targets report success without doing
            // anything.
            bool bResult = true;

            if (nProcessorID != NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
            {
                if ((nProcessorID != NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527) && (nProcessorID != NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC))
                {
                    // An invalid selection shows the "at least one BECNT method" error and leaves
                    // the timer off.
                    bResult = CheckForBertSelection();
                    if (bResult)
                    {
                        // Writes the registers and computes the expected bits; the timer starts
                        // only after that succeeds.
                        bResult = InitBERTCalculation(true);
                        if (bResult)
                        {

                            // The update rate is in seconds; for example, 1.5 gives a 1500 ms
                            // interval.
                            timer1.Interval = (int)(dUpdateRate * 1000);
                            timer1.Enabled = true;
                            // The button text now means running, which both the Stop branch and
                            // the reset handler check.
                            btnBERTRun.Text = "Stop";
                            Calculate_tooltip.SetToolTip(btnBERTRun, "Disable PRBS Check");

                            if (berGraph != null)
                            {
                                // The old graph is emptied and disposed before the reference is
                                // dropped.
                                berGraph.Clear();
                                berGraph.Dispose();
                            }

                            // The graph is always rebuilt, so its series count matches the current
                            // number of active slaves.
                            berGraph = null;
                            if (berGraph == null)
                            {
                                // The graph's series count comes from the active slave count
                                // refreshed in InitBERTCalculation.
                                berGraph = new BERTGraph(nNumActiveSlaveNodes);
                            }

                            // Hands the N2N and graph-mode settings in force at start to the new
                            // graph.
                            berGraph.updateGraphSettings(bN2NMode, bBERGraphMode);

                            // Locks the method and graph-mode controls while running.
                            BERTWindowSettings(false);
                        }
                        else
                        {
                            Logging.SigmaMessageBox.Show("Error: Failed to write to device through I2C", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        Logging.SigmaMessageBox.Show("You must check atleast one BECNT error check method", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }

            return bResult;
        }

        private bool BERTStop()
        {
            // USB and INVALID targets return true, because only the expected-bit reset and the
            // beep stop apply to them.
            bool bResult = true;
            // Counts from index 0 up to the active slave count, which leaves the last active
            // node's record as it was. ComputeIncomingBitsForAllNodes zeroes all of them again on
            // the next start.
            for (uint nCount = 0; nCount < nNumActiveSlaveNodes; nCount++)
            {
                nBERTAnalyseCnt[nCount].nAnalysedBitsDCRCERR = 0;
                nBERTAnalyseCnt[nCount].nAnalysedBitsDDERR = 0;
                nBERTAnalyseCnt[nCount].nAnalysedBitsICRCERR = 0;
                nBERTAnalyseCnt[nCount].nAnalysedBitsDPERR = 0;
                nBERTAnalyseCnt[nCount].nAnalysedBitsPRBSUpstream = 0;
                nBERTAnalyseCnt[nCount].nAnalysedBitsPRBSDwnstream = 0;
            }

            if (nProcessorID != NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
            {
                if ((nProcessorID != NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527) && (nProcessorID != NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC))
                {
                    // The timer is disabled first, so no later tick reads counters for a stopped
                    // test.
                    timer1.Enabled = false;
                    btnBERTRun.Text = "Start";
                    Calculate_tooltip.SetToolTip(btnBERTRun, "Disable PRBS Check");
                    // InitBERTCalculation(false) rebuilds the register values from the window and
                    // sends them with bStart false. The expected bits are not recomputed.
                    bResult = InitBERTCalculation(false);
                    // Unlocks the method and graph-mode controls.
                    BERTWindowSettings(true);
                }
            }

            // Ends any beep loop on every target type.
            bPlaySoundOnBitError = false;

            return bResult;
        }

        private void btnBERTReset_Click(object sender, System.EventArgs e)
        {
            // Clears first, so a restart begins with empty counters and a fresh header.
            clearBertResults();
            bool bResult = BERTStop();
            if (bResult == false)
            {
                Logging.SigmaMessageBox.Show("Error: Failed to stop BERT properly", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            // The run button still reads "Stop" only if BERTStop did not reset it, so the test is
            // restarted only in that case.
            if (btnBERTRun.Text == "Stop")
            {
                // A restart writes the registers again and recomputes the expected bits.
                bResult = BERTStart();
            }

            if (bResult == false)
            {
                Logging.SigmaMessageBox.Show("Error: Failed to stop BERT properly", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void nupUpdateRate_ValueChanged(object sender, EventArgs e)
        {
            // new decimal(0, 0, 0, false, 1) is 0.0 and new decimal(10, 0, 0, false, 1) is 1.0. A
            // zero update rate is replaced by 1 second so the timer interval never becomes 0.
            decimal nMinVal = (decimal)(new decimal(0, 0, 0, false, 1));
            // Stores the new rate before the zero check, so a zero rate is first stored here and
            // then replaced when the value is reset just below.
            dUpdateRate = nupUpdateRate.Value;
            // Changing the update rate makes the auto-reset interval equal to it and resets the
            // tick count to 1.
            dAutoRestInterval = nupBERAutoReset.Value = nupUpdateRate.Value;
            // With the interval equal to the update rate, the test re-arms on every tick.
            nUpdateResetCount = 1;

            if (nupUpdateRate.Value == nMinVal)
            {
                nupUpdateRate.Value = (decimal)(new decimal(10, 0, 0, false, 1));
            }

            // Applied straight away, so a running test changes its period without restarting.
            timer1.Interval = (int)(nupUpdateRate.Value * 1000);
        }

        private void chkBxPRBSN2N_CheckedChanged(object sender, EventArgs e)
        {
            // Read by the tick loop and handed to the graph at start.
            bN2NMode = (chkBxPRBSN2N.Checked == true) ? true : false;
        }

        private void chkBxDDERR_CheckedChanged(object sender, EventArgs e)
        {
            bDDERR = (chkBxDDERR.Checked == true) ? true : false;
        }

        private void chkBxDPERR_CheckedChanged(object sender, EventArgs e)
        {
            // The flag follows the box before the warning, so cancelling has to clear both.
            bDPERR = (chkBxDPERR.Checked == true) ? true : false;

            if (bDPERR)
            {
                // Cancelling the warning unchecks the box again, which re-enters this handler with
                // Checked false.
                if (Logging.SigmaMessageBox.Show("Enabling I2S trasmitter error reports FAIL & BER even if there are no hardware errors with targets that do not support this feature.",
                                        "Message", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                {
                    chkBxDPERR.Checked = false;
                    bDPERR = false;
                }
            }
        }

        private void chkBxDCRCERR_CheckedChanged(object sender, EventArgs e)
        {
            bDCRCERR = (chkBxDCRCERR.Checked == true) ? true : false;
        }

        private void chkBxICRCERR_CheckedChanged(object sender, EventArgs e)
        {
            bICRCERR = (chkBxICRCERR.Checked == true) ? true : false;
        }

        private void btnSaveBERTResults_Click(object sender, System.EventArgs e)
        {
            // The dialog offers a .csv name, and AddExtension appends the extension when the user
            // leaves it out.
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.AddExtension = true;
            saveDialog.Title = "Save BERT results";
            saveDialog.Filter = "Excel Worksheet(*.csv)|*.csv";
            saveDialog.FileName = "BERT_Results.csv";

            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Each enabled BECNT method adds its name followed by a comma, and only
                    // BECNT-mode headings use this text.
                    string error = bDPERR ? "DPERR, " : "";
                    error += bDDERR ? "DDERR, " : "";
                    error += bDCRCERR ? "DCRCERR, " : "";
                    error += bICRCERR ? "ICRCERR, " : "";

                    // StreamWriter on a path replaces any existing file at that name.
                    StreamWriter objStream = new StreamWriter(saveDialog.FileName);
                    // In PRBS mode the heading names the PRBS columns and the N2N setting. In
                    // BECNT mode it lists the enabled counter methods instead.
                    string sHeading = "TIME, " + (bPRBS == true ? "ANALYSED BITS, DATA LOSSES, BER, " : "");
                    if (bPRBS == true)
                    {
                        sHeading = sHeading + "PRBS MODE, " + (bN2NMode == true ? "PRBS N2N SETTING" : "PRBS SLAVE2MASTER SETTING");
                    }
                    else
                    {
                        sHeading += error;
                    }
                    objStream.WriteLine(sHeading);
                    
                    
                    //parse the stuff in the rtb into a csv that excel likes
                    string[] lines = rchBoxBERTResults.Text.Split(new [] {"\n"}, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string line in lines)
                    {
                        string tmpLine = line.Replace("\n", "");
                        // Only lines that contain a bracketed field are exported.
                        if (tmpLine.Contains("<"))
                        {
                            // Splitting on "<" leaves pieces such as "MASTER>" followed by
                            // padding.
                            string[] dataV = tmpLine.Split(new [] {"<"}, StringSplitOptions.RemoveEmptyEntries);
                            foreach (var value in dataV)
                            { 
                                // Removes brackets and all spaces. For example, "<MASTER>" becomes
                                // "MASTER"; spaces inside a timestamp are removed too.
                                string parsedValue = value.Replace("<", "").Replace(" ", "").Replace(">", "");
                                
                                // Every field is followed by ", ", so each row ends with a
                                // trailing separator.
                                objStream.Write(parsedValue + ", ");
                                }
                            objStream.Write("\n");
                        }
                    }
                   
                    // Close flushes the buffered text to the file.
                    objStream.Close();
                }
                catch (Exception ex)
                {
                    // Any error while writing is shown with the exception text and otherwise
                    // ignored.
                    Logging.SigmaMessageBox.Show("Error writing BERT results to file" + ex.Message);
                }
            }
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The context menu acts only while the BERT tab is showing.
            if (tabCtrlCalculate.SelectedTab == tabCtrlCalculate.TabPages["tabBERT"])
            {
                rchBoxBERTResults.Focus();
                rchBoxBERTResults.SelectAll();
            }
        }

        private void clearAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tabCtrlCalculate.SelectedTab == tabCtrlCalculate.TabPages["tabBERT"])
            {
                rchBoxBERTResults.Text = "";
                // Clears only the text. Counters and the banner flag are left as they are.
                rchBoxBERTResults.Clear();
            }
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tabCtrlCalculate.SelectedTab == tabCtrlCalculate.TabPages["tabBERT"])
            {
                // Copies all of the text to the clipboard, including the bracket and tag markup.
                rchBoxBERTResults.SelectAll();
                rchBoxBERTResults.Copy();
            }
        }
        //This is for closing form using Escape Key
        private void adi_a2b_calculate_properties_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so the form sees Escape even when a child control
            // has focus.
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// The graph window is fixed size and stays on top. The graph settings are refreshed each
        /// time it opens, so a mode change takes effect.
        /// </summary>
        private void BERT_Window_Initialise(Form BertForm)
        {
            // The graph may not exist before the first start. It is then built for the current
            // active slave count.
            if (berGraph == null)
            {
                berGraph = new BERTGraph(nNumActiveSlaveNodes);
            }
            berGraph.updateGraphSettings(bN2NMode, bBERGraphMode);
            // The graph is told to take updates while its window is open.
            berGraph.isGraphUpdate = true;
            // The X spacing matches the update period, so each tick's point sits one period apart.
            berGraph.XValueDisplayInterval = dUpdateRate;
            // The same graph control is placed on the window each time it is opened.
            BertForm.Controls.Add(berGraph);

            // The following layout and size settings are applied in one batch.
            BertForm.SuspendLayout();
            BertForm.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            BertForm.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BertForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            BertForm.TopMost = true;
            BertForm.Name = "BERT";
            BertForm.MaximizeBox = false;
            BertForm.ClientSize = new System.Drawing.Size(780, 480);
            BertForm.MaximumSize = new System.Drawing.Size(800, 530);
            BertForm.MinimumSize = new System.Drawing.Size(800, 530);
            berGraph.Size = new System.Drawing.Size(755, 471);
            BertForm.Text = "BERT visualisation";

            // Resumes layout on BERT_graph, which is the same form passed in by
            // btnBertGraph_Click.
            BERT_graph.ResumeLayout(false);
        }
        #endregion BERT
        private void btnBertGraph_Click(object sender, EventArgs e)
        {
            // The graph window is built once per dialog and reused by later clicks.
            if (BERT_graph == null)
            {
                BERT_graph = new Form();
            }
            BERT_Window_Initialise(BERT_graph);
            // ShowDialog blocks this handler until the graph window closes. The WinForms timer
            // keeps ticking meanwhile, because the modal loop still processes messages.
            BERT_graph.ShowDialog();
        }

        private void cmbxGraphMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is counts, and every other index is rate mode.
            if (cmbxGraphMode.SelectedIndex == 0)
            {
                bBERGraphMode = false;
            }
            else
            {
                bBERGraphMode = true;
            }
        }

        /// <summary>
        /// Switching to PRBS clears all BECNT checkboxes. It sets auto reset off, error difference
        /// on, and the auto-reset interval to 1.0 s.
        /// </summary>
        private void rdPRBS_CheckedChanged(object sender, EventArgs e)
        {

            // The handler runs both when PRBS is checked and when it is unchecked as BECNT is
            // chosen, so every step below depends on the new state.
            bPRBS = rdPRBS.Checked;
            // Each uncheck fires that checkbox's handler, which sets its static flag to false.
            chkBxDPERR.Checked = false;
            chkBxDCRCERR.Checked = false;
            chkBxDDERR.Checked = false;
            chkBxICRCERR.Checked = false;

            cmbxPRBSdirection.Enabled = rdPRBS.Checked;
            chkBxPRBSN2N.Enabled = rdPRBS.Checked;
            // Entering PRBS mode turns N2N on, which in turn updates bN2NMode through its handler.
            chkBxPRBSN2N.Checked = rdPRBS.Checked ? true : false;

            lblPRBSDirection.Enabled = rdPRBS.Checked;
            // Leaving PRBS sets the direction back to "All Nodes".
            if (!bPRBS)
            {
                cmbxPRBSdirection.SelectedIndex = 0;
            }

            // The chained assignments update both the static flag and the control.
            chkBxBERAutoRstInterval.Checked = bAutoReset = false;
            chkBxBitErrorDiff.Checked = bShowErrorDiff = true;
            nupBERAutoReset.Enabled = false;
            // Setting the value also runs nupBERAutoReset_ValueChanged, which raises it to the
            // update rate if it is lower.
            nupBERAutoReset.Value = dAutoRestInterval = (decimal)(new decimal(10, 0, 0, false, 1));
        }

        private void rdAudioBitStream_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on both checking and unchecking, so every control below follows the new state.
            bAudioBitStream = rdAudioBitStream.Checked;

            chkBxDPERR.Enabled = rdAudioBitStream.Checked;
            // DPERR stays unchecked here, so changing modes never brings up its warning.
            chkBxDPERR.Checked = false;
            // Assignment works right to left: Enabled is set first and Checked second, and the
            // Checked change updates the static flag.
            chkBxDCRCERR.Checked = chkBxDCRCERR.Enabled = rdAudioBitStream.Checked;
            chkBxDDERR.Checked = chkBxDDERR.Enabled = rdAudioBitStream.Checked;
            chkBxICRCERR.Checked = chkBxICRCERR.Enabled = rdAudioBitStream.Checked;

            // BECNT defaults: auto reset on every 5.0 s (new decimal(50, 0, 0, false, 1)), error
            // difference off, and every counter method checked except DPERR.
            chkBxBERAutoRstInterval.Checked = bAutoReset = true;
            chkBxBitErrorDiff.Checked = bShowErrorDiff = false;
            nupBERAutoReset.Enabled = true;
            // Setting the value runs nupBERAutoReset_ValueChanged, which works out the new tick
            // count.
            nupBERAutoReset.Value = dAutoRestInterval = (decimal)(new decimal(50, 0, 0, false, 1));
        }

        private void chkBxBeepOnError_CheckedChanged(object sender, EventArgs e)
        {
            // Only the static flag and which controls are enabled change here. PlaySoundOnError
            // reads the checkbox itself.
            bBeepOnBitError = chkBxBeepOnError.Checked;
            lblBeepFreq.Enabled = chkBxBeepOnError.Checked;
            lblBeepDuration.Enabled = chkBxBeepOnError.Checked;
            nupBeepFreq.Enabled = chkBxBeepOnError.Checked;
            nupBeepDuration.Enabled = chkBxBeepOnError.Checked;
        }

        private void nupBeepFreq_ValueChanged(object sender, EventArgs e)
        {
            // Decimal to whole Hz; the control's Increment is 10.
            nBeepFrequency = (Int32)nupBeepFreq.Value;
        }

        private void nupBeepDuration_ValueChanged(object sender, EventArgs e)
        {
            // The control holds seconds while Console.Beep takes milliseconds; for example, 0.5
            // gives 500.
            nBeepDuration = (Int32)(nupBeepDuration.Value * (decimal)1000);
        }

        /// <summary>
        /// Runs on its own thread and keeps beeping until bPlaySoundOnBitError turns false. Each
        /// beep blocks for nBeepDuration, so a stop takes effect only after the current beep ends.
        /// </summary>
        private void Playbeep(object args)
        {
            while (bPlaySoundOnBitError == true)
            {
                // Console.Beep blocks for the whole duration, so each pass of the loop lasts one
                // tone.
                Console.Beep(nBeepFrequency, nBeepDuration);
            }
        }

        private void PlaySoundOnError()
        {
            // The live checkbox decides whether any sound is played.
            if (chkBxBeepOnError.Checked)
            {
                // Update the variables to reflect the window settings
                nBeepFrequency = (Int32)nupBeepFreq.Value;
                nBeepDuration = (Int32)(nupBeepDuration.Value * (decimal)1000);

                // At most one beep thread runs at a time. A new one starts only after the previous
                // loop has ended.
                if ((BeepThread == null) || (BeepThread.IsAlive == false))
                {
                    BeepThread = new Thread(Playbeep);
                    BeepThread.Start();
                }
            }
        }

        private void chkBxBERAutoRstInterval_CheckedChanged(object sender, EventArgs e)
        {
            // Only the input's Enabled state changes; bAutoReset is written elsewhere.
            nupBERAutoReset.Enabled = chkBxBERAutoRstInterval.Checked;
        }

        private void nupBERAutoReset_ValueChanged(object sender, EventArgs e)
        {
            // Zero with one decimal place, compared by value with the update rate.
            decimal nMinVal = (decimal)(new decimal(0, 0, 0, false, 1));

            // A zero update rate is replaced by 1.0 before dividing, which keeps the division
            // below from failing.
            if (nupUpdateRate.Value == nMinVal)
            {
                nupUpdateRate.Value = (decimal)(new decimal(10, 0, 0, false, 1));
            }

            // The auto-reset interval may not be shorter than the update rate, so at least one
            // tick happens between resets.
            if (nupBERAutoReset.Value < nupUpdateRate.Value)
            {
                dAutoRestInterval = nupBERAutoReset.Value = nupUpdateRate.Value;
            }

            try
            {
                // Whole ticks per reset, with the remainder truncated. For example, 5.0 / 1.5
                // gives 3.
                nUpdateResetCount = (uint)(nupBERAutoReset.Value / nupUpdateRate.Value);
            }
            catch (Exception ex)
            {
                // Falls back to re-arming on every tick if the division or the conversion throws.
                nUpdateResetCount = 1;
            }
        }

        private void chkBxBerEnAutoTrigger_CheckedChanged(object sender, EventArgs e)
        {
            // The manual Trigger button and the automatic trigger controls are enabled in turn,
            // one or the other.
            btnBERTrigger.Enabled = !chkBxBerEnAutoTrigger.Checked;
            rdBtnTriggerTime.Enabled = chkBxBerEnAutoTrigger.Checked;
            nupTriggerTime.Enabled = chkBxBerEnAutoTrigger.Checked;
            rdBtnTriggerBits.Enabled = chkBxBerEnAutoTrigger.Checked;
            nupTriggerBits.Enabled = chkBxBerEnAutoTrigger.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the timer, tooltip and context menu, so disposing it releases them
            // together.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form then releases its child controls.
            base.Dispose(disposing);
        }
        #region Designer
        private System.Windows.Forms.Label lblBeepFreq;
        private System.Windows.Forms.Label lblBeepDuration;
        private System.Windows.Forms.NumericUpDown nupBeepDuration;
        private System.Windows.Forms.NumericUpDown nupBeepFreq;
        private System.Windows.Forms.CheckBox chkBxBeepOnError;
        private System.Windows.Forms.ComboBox cmbxGraphMode;
        private System.Windows.Forms.Label lblGraphMode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nupUpdateRate;
        private System.Windows.Forms.TabPage tabBandwidth;
        private System.Windows.Forms.TabPage tbPgBerDisplay;
        private System.Windows.Forms.CheckBox chkBxBitErrorDiff;
        private System.Windows.Forms.CheckBox chkBxBERAutoRstInterval;
        private System.Windows.Forms.NumericUpDown nupBERAutoReset;
        private System.Windows.Forms.TabControl tbCtrlBERDispSettings;
        private System.Windows.Forms.TabPage tbPgBerTrigger;
        private System.Windows.Forms.Button btnBERTrigger;
        private System.Windows.Forms.CheckBox chkBxICRCERR_Trigger;
        private System.Windows.Forms.CheckBox chkBxDCRCERR_Trigger;
        private System.Windows.Forms.CheckBox chkBxDPERR_Trigger;
        private System.Windows.Forms.CheckBox chkBxDDERR_Trigger;
        private System.Windows.Forms.Label lblBerTriggerNode;
        /// <summary>
        /// Index 0 broadcasts the trigger and index 1 writes only the master. Higher indices hold
        /// the SLAVE entries and possibly ALL.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbxBerTriggerNode;
        /// <summary>
        /// In the tick, the number of ticks between automatic triggers is the remainder divisor
        /// taken from this value.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nupTriggerTime;
        private System.Windows.Forms.RadioButton rdBtnTriggerBits;
        private System.Windows.Forms.RadioButton rdBtnTriggerTime;
        private System.Windows.Forms.CheckBox chkBxBerEnAutoTrigger;
        private NumericUpDown nupTriggerBits;
        /// <summary>
        /// Builds every control, sets its layout and tooltips, and wires all event handlers. It
        /// must run before any code reads a control, which is why both constructors call it first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(adi_a2b_calculate_properties));
            this.tabCtrlCalculate = new System.Windows.Forms.TabControl();
            this.tabBERT = new System.Windows.Forms.TabPage();
            this.btnBertGraph = new System.Windows.Forms.Button();
            this.btnSaveBERTResults = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbCtrlBERDispSettings = new System.Windows.Forms.TabControl();
            this.tbPgBerDisplay = new System.Windows.Forms.TabPage();
            this.nupBERAutoReset = new System.Windows.Forms.NumericUpDown();
            this.chkBxBERAutoRstInterval = new System.Windows.Forms.CheckBox();
            this.chkBxBitErrorDiff = new System.Windows.Forms.CheckBox();
            this.lblBeepFreq = new System.Windows.Forms.Label();
            this.lblBeepDuration = new System.Windows.Forms.Label();
            this.nupBeepDuration = new System.Windows.Forms.NumericUpDown();
            this.nupBeepFreq = new System.Windows.Forms.NumericUpDown();
            this.chkBxBeepOnError = new System.Windows.Forms.CheckBox();
            this.cmbxGraphMode = new System.Windows.Forms.ComboBox();
            this.lblGraphMode = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.nupUpdateRate = new System.Windows.Forms.NumericUpDown();
            this.tbPgBerTrigger = new System.Windows.Forms.TabPage();
            this.nupTriggerBits = new System.Windows.Forms.NumericUpDown();
            this.lblBerTriggerNode = new System.Windows.Forms.Label();
            this.cmbxBerTriggerNode = new System.Windows.Forms.ComboBox();
            this.nupTriggerTime = new System.Windows.Forms.NumericUpDown();
            this.rdBtnTriggerBits = new System.Windows.Forms.RadioButton();
            this.rdBtnTriggerTime = new System.Windows.Forms.RadioButton();
            this.chkBxBerEnAutoTrigger = new System.Windows.Forms.CheckBox();
            this.btnBERTrigger = new System.Windows.Forms.Button();
            this.chkBxICRCERR_Trigger = new System.Windows.Forms.CheckBox();
            this.chkBxDCRCERR_Trigger = new System.Windows.Forms.CheckBox();
            this.chkBxDPERR_Trigger = new System.Windows.Forms.CheckBox();
            this.chkBxDDERR_Trigger = new System.Windows.Forms.CheckBox();
            this.gpErrorsToCount = new System.Windows.Forms.GroupBox();
            this.lblPRBSDirection = new System.Windows.Forms.Label();
            this.cmbxPRBSdirection = new System.Windows.Forms.ComboBox();
            this.rdPRBS = new System.Windows.Forms.RadioButton();
            this.rdAudioBitStream = new System.Windows.Forms.RadioButton();
            this.chkBxPRBSN2N = new System.Windows.Forms.CheckBox();
            this.chkBxICRCERR = new System.Windows.Forms.CheckBox();
            this.chkBxDCRCERR = new System.Windows.Forms.CheckBox();
            this.chkBxDPERR = new System.Windows.Forms.CheckBox();
            this.chkBxDDERR = new System.Windows.Forms.CheckBox();
            this.btnBERTReset = new System.Windows.Forms.Button();
            this.btnBERTRun = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.rchBoxBERTResults = new System.Windows.Forms.RichTextBox();
            this.CtxtCalculateRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabBandwidth = new System.Windows.Forms.TabPage();
            this.tabPower = new System.Windows.Forms.TabPage();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Calculate_tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.tabCtrlCalculate.SuspendLayout();
            this.tabBERT.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tbCtrlBERDispSettings.SuspendLayout();
            this.tbPgBerDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupBERAutoReset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupBeepDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupBeepFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupUpdateRate)).BeginInit();
            this.tbPgBerTrigger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupTriggerBits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupTriggerTime)).BeginInit();
            this.gpErrorsToCount.SuspendLayout();
            this.CtxtCalculateRightClick.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtrlCalculate
            // 
            this.tabCtrlCalculate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtrlCalculate.Controls.Add(this.tabBERT);
            this.tabCtrlCalculate.Controls.Add(this.tabBandwidth);
            this.tabCtrlCalculate.Controls.Add(this.tabPower);
            this.tabCtrlCalculate.Location = new System.Drawing.Point(12, 12);
            this.tabCtrlCalculate.Name = "tabCtrlCalculate";
            this.tabCtrlCalculate.SelectedIndex = 0;
            this.tabCtrlCalculate.Size = new System.Drawing.Size(486, 606);
            this.tabCtrlCalculate.TabIndex = 0;
            // 
            // tabBERT
            // 
            this.tabBERT.Controls.Add(this.btnBertGraph);
            this.tabBERT.Controls.Add(this.btnSaveBERTResults);
            this.tabBERT.Controls.Add(this.groupBox1);
            this.tabBERT.Controls.Add(this.label2);
            this.tabBERT.Controls.Add(this.rchBoxBERTResults);
            this.tabBERT.Location = new System.Drawing.Point(4, 22);
            this.tabBERT.Name = "tabBERT";
            this.tabBERT.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tabBERT.Size = new System.Drawing.Size(478, 580);
            this.tabBERT.TabIndex = 0;
            this.tabBERT.Text = "   BERT   ";
            this.tabBERT.UseVisualStyleBackColor = true;
            // 
            // btnBertGraph
            // 
            this.btnBertGraph.Image = ((System.Drawing.Image)(resources.GetObject("btnBertGraph.Image")));
            this.btnBertGraph.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBertGraph.Location = new System.Drawing.Point(407, 343);
            this.btnBertGraph.Name = "btnBertGraph";
            this.btnBertGraph.Size = new System.Drawing.Size(26, 26);
            this.btnBertGraph.TabIndex = 12;
            this.Calculate_tooltip.SetToolTip(this.btnBertGraph, "Show BERT Graph");
            this.btnBertGraph.UseVisualStyleBackColor = true;
            this.btnBertGraph.Click += new System.EventHandler(this.btnBertGraph_Click);
            // 
            // btnSaveBERTResults
            // 
            this.btnSaveBERTResults.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveBERTResults.Image")));
            this.btnSaveBERTResults.Location = new System.Drawing.Point(439, 343);
            this.btnSaveBERTResults.Name = "btnSaveBERTResults";
            this.btnSaveBERTResults.Size = new System.Drawing.Size(26, 26);
            this.btnSaveBERTResults.TabIndex = 13;
            this.Calculate_tooltip.SetToolTip(this.btnSaveBERTResults, "Export BERT Results to \".csv\" format");
            this.btnSaveBERTResults.UseVisualStyleBackColor = true;
            this.btnSaveBERTResults.Click += new System.EventHandler(this.btnSaveBERTResults_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbCtrlBERDispSettings);
            this.groupBox1.Controls.Add(this.gpErrorsToCount);
            this.groupBox1.Controls.Add(this.btnBERTReset);
            this.groupBox1.Controls.Add(this.btnBERTRun);
            this.groupBox1.Location = new System.Drawing.Point(12, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(454, 334);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Settings";
            // 
            // tbCtrlBERDispSettings
            // 
            this.tbCtrlBERDispSettings.Controls.Add(this.tbPgBerDisplay);
            this.tbCtrlBERDispSettings.Controls.Add(this.tbPgBerTrigger);
            this.tbCtrlBERDispSettings.Location = new System.Drawing.Point(5, 121);
            this.tbCtrlBERDispSettings.Name = "tbCtrlBERDispSettings";
            this.tbCtrlBERDispSettings.SelectedIndex = 0;
            this.tbCtrlBERDispSettings.Size = new System.Drawing.Size(447, 175);
            this.tbCtrlBERDispSettings.TabIndex = 12;
            // 
            // tbPgBerDisplay
            // 
            this.tbPgBerDisplay.Controls.Add(this.nupBERAutoReset);
            this.tbPgBerDisplay.Controls.Add(this.chkBxBERAutoRstInterval);
            this.tbPgBerDisplay.Controls.Add(this.chkBxBitErrorDiff);
            this.tbPgBerDisplay.Controls.Add(this.lblBeepFreq);
            this.tbPgBerDisplay.Controls.Add(this.lblBeepDuration);
            this.tbPgBerDisplay.Controls.Add(this.nupBeepDuration);
            this.tbPgBerDisplay.Controls.Add(this.nupBeepFreq);
            this.tbPgBerDisplay.Controls.Add(this.chkBxBeepOnError);
            this.tbPgBerDisplay.Controls.Add(this.cmbxGraphMode);
            this.tbPgBerDisplay.Controls.Add(this.lblGraphMode);
            this.tbPgBerDisplay.Controls.Add(this.label4);
            this.tbPgBerDisplay.Controls.Add(this.nupUpdateRate);
            this.tbPgBerDisplay.Location = new System.Drawing.Point(4, 22);
            this.tbPgBerDisplay.Name = "tbPgBerDisplay";
            this.tbPgBerDisplay.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgBerDisplay.Size = new System.Drawing.Size(439, 149);
            this.tbPgBerDisplay.TabIndex = 0;
            this.tbPgBerDisplay.Text = "Bit Error Display";
            this.tbPgBerDisplay.UseVisualStyleBackColor = true;
            // 
            // nupBERAutoReset
            // 
            this.nupBERAutoReset.DecimalPlaces = 1;
            this.nupBERAutoReset.Enabled = false;
            this.nupBERAutoReset.Location = new System.Drawing.Point(171, 41);
            this.nupBERAutoReset.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.nupBERAutoReset.Name = "nupBERAutoReset";
            this.nupBERAutoReset.ReadOnly = true;
            this.nupBERAutoReset.Size = new System.Drawing.Size(48, 20);
            this.nupBERAutoReset.TabIndex = 33;
            this.Calculate_tooltip.SetToolTip(this.nupBERAutoReset, "Sets Auto-Reset interval (seconds)");
            this.nupBERAutoReset.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.nupBERAutoReset.ValueChanged += new System.EventHandler(this.nupBERAutoReset_ValueChanged);
            // 
            // chkBxBERAutoRstInterval
            // 
            this.chkBxBERAutoRstInterval.AutoSize = true;
            this.chkBxBERAutoRstInterval.Location = new System.Drawing.Point(27, 42);
            this.chkBxBERAutoRstInterval.Name = "chkBxBERAutoRstInterval";
            this.chkBxBERAutoRstInterval.Size = new System.Drawing.Size(131, 17);
            this.chkBxBERAutoRstInterval.TabIndex = 32;
            this.chkBxBERAutoRstInterval.Text = "BER auto-reset interval";
            this.Calculate_tooltip.SetToolTip(this.chkBxBERAutoRstInterval, "Enables periodic Auto-Reset of BER calcualation");
            this.chkBxBERAutoRstInterval.UseVisualStyleBackColor = true;
            this.chkBxBERAutoRstInterval.CheckedChanged += new System.EventHandler(this.chkBxBERAutoRstInterval_CheckedChanged);
            // 
            // chkBxBitErrorDiff
            // 
            this.chkBxBitErrorDiff.AutoSize = true;
            this.chkBxBitErrorDiff.Location = new System.Drawing.Point(27, 71);
            this.chkBxBitErrorDiff.Name = "chkBxBitErrorDiff";
            this.chkBxBitErrorDiff.Size = new System.Drawing.Size(128, 17);
            this.chkBxBitErrorDiff.TabIndex = 31;
            this.chkBxBitErrorDiff.Text = "Show bit error difference";
            this.Calculate_tooltip.SetToolTip(this.chkBxBitErrorDiff, "Deracts the latest bit error count from current bit error count");
            this.chkBxBitErrorDiff.UseVisualStyleBackColor = true;
            // 
            // lblBeepFreq
            // 
            this.lblBeepFreq.AutoSize = true;
            this.lblBeepFreq.Enabled = false;
            this.lblBeepFreq.Location = new System.Drawing.Point(265, 41);
            this.lblBeepFreq.Name = "lblBeepFreq";
            this.lblBeepFreq.Size = new System.Drawing.Size(79, 13);
            this.lblBeepFreq.TabIndex = 30;
            this.lblBeepFreq.Text = "Frequency (Hz)";
            // 
            // lblBeepDuration
            // 
            this.lblBeepDuration.AutoSize = true;
            this.lblBeepDuration.Enabled = false;
            this.lblBeepDuration.Location = new System.Drawing.Point(265, 70);
            this.lblBeepDuration.Name = "lblBeepDuration";
            this.lblBeepDuration.Size = new System.Drawing.Size(61, 13);
            this.lblBeepDuration.TabIndex = 29;
            this.lblBeepDuration.Text = "Duration (s)";
            // 
            // nupBeepDuration
            // 
            this.nupBeepDuration.DecimalPlaces = 1;
            this.nupBeepDuration.Enabled = false;
            this.nupBeepDuration.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nupBeepDuration.Location = new System.Drawing.Point(363, 68);
            this.nupBeepDuration.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupBeepDuration.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nupBeepDuration.Name = "nupBeepDuration";
            this.nupBeepDuration.ReadOnly = true;
            this.nupBeepDuration.Size = new System.Drawing.Size(52, 20);
            this.nupBeepDuration.TabIndex = 28;
            this.Calculate_tooltip.SetToolTip(this.nupBeepDuration, "Sets the duration of sound output");
            this.nupBeepDuration.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nupBeepFreq
            // 
            this.nupBeepFreq.Enabled = false;
            this.nupBeepFreq.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupBeepFreq.Location = new System.Drawing.Point(363, 39);
            this.nupBeepFreq.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.nupBeepFreq.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nupBeepFreq.Name = "nupBeepFreq";
            this.nupBeepFreq.Size = new System.Drawing.Size(52, 20);
            this.nupBeepFreq.TabIndex = 27;
            this.Calculate_tooltip.SetToolTip(this.nupBeepFreq, "Sets the frequency of notification sound");
            this.nupBeepFreq.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nupBeepFreq.ValueChanged += new System.EventHandler(this.nupBeepFreq_ValueChanged);
            // 
            // chkBxBeepOnError
            // 
            this.chkBxBeepOnError.AutoSize = true;
            this.chkBxBeepOnError.Location = new System.Drawing.Point(250, 15);
            this.chkBxBeepOnError.Name = "chkBxBeepOnError";
            this.chkBxBeepOnError.Size = new System.Drawing.Size(106, 17);
            this.chkBxBeepOnError.TabIndex = 26;
            this.chkBxBeepOnError.Text = "Play sound ON";
            this.Calculate_tooltip.SetToolTip(this.chkBxBeepOnError, "Plays sound upon error");
            this.chkBxBeepOnError.UseVisualStyleBackColor = true;
            this.chkBxBeepOnError.CheckedChanged += new System.EventHandler(this.chkBxBeepOnError_CheckedChanged);
            // 
            // cmbxGraphMode
            // 
            this.cmbxGraphMode.FormattingEnabled = true;
            this.cmbxGraphMode.Items.AddRange(new object[] {
            "Number of Bit Errors",
            "Bit Error Rate"});
            this.cmbxGraphMode.Location = new System.Drawing.Point(144, 113);
            this.cmbxGraphMode.Name = "cmbxGraphMode";
            this.cmbxGraphMode.Size = new System.Drawing.Size(75, 21);
            this.cmbxGraphMode.TabIndex = 24;
            this.Calculate_tooltip.SetToolTip(this.cmbxGraphMode, "Determines how the BERT graph will be represented");
            this.cmbxGraphMode.SelectedIndexChanged += new System.EventHandler(this.cmbxGraphMode_SelectedIndexChanged);
            // 
            // lblGraphMode
            // 
            this.lblGraphMode.AutoSize = true;
            this.lblGraphMode.Location = new System.Drawing.Point(24, 116);
            this.lblGraphMode.Name = "lblGraphMode";
            this.lblGraphMode.Size = new System.Drawing.Size(103, 13);
            this.lblGraphMode.TabIndex = 25;
            this.lblGraphMode.Text = "BER Visualization:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(119, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "Bit Error Update Rate:";
            // 
            // nupUpdateRate
            // 
            this.nupUpdateRate.DecimalPlaces = 1;
            this.nupUpdateRate.Location = new System.Drawing.Point(171, 14);
            this.nupUpdateRate.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nupUpdateRate.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.nupUpdateRate.Name = "nupUpdateRate";
            this.nupUpdateRate.ReadOnly = true;
            this.nupUpdateRate.Size = new System.Drawing.Size(48, 20);
            this.nupUpdateRate.TabIndex = 23;
            this.nupUpdateRate.ValueChanged += new System.EventHandler(this.nupUpdateRate_ValueChanged);
            this.Calculate_tooltip.SetToolTip(this.nupUpdateRate, "Sets Auto-Reset interval (seconds)");
            this.nupUpdateRate.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            // 
            // tbPgBerTrigger
            // 
            this.tbPgBerTrigger.Controls.Add(this.nupTriggerBits);
            this.tbPgBerTrigger.Controls.Add(this.lblBerTriggerNode);
            this.tbPgBerTrigger.Controls.Add(this.cmbxBerTriggerNode);
            this.tbPgBerTrigger.Controls.Add(this.nupTriggerTime);
            this.tbPgBerTrigger.Controls.Add(this.rdBtnTriggerBits);
            this.tbPgBerTrigger.Controls.Add(this.rdBtnTriggerTime);
            this.tbPgBerTrigger.Controls.Add(this.chkBxBerEnAutoTrigger);
            this.tbPgBerTrigger.Controls.Add(this.btnBERTrigger);
            this.tbPgBerTrigger.Controls.Add(this.chkBxICRCERR_Trigger);
            this.tbPgBerTrigger.Controls.Add(this.chkBxDCRCERR_Trigger);
            this.tbPgBerTrigger.Controls.Add(this.chkBxDPERR_Trigger);
            this.tbPgBerTrigger.Controls.Add(this.chkBxDDERR_Trigger);
            this.tbPgBerTrigger.Location = new System.Drawing.Point(4, 22);
            this.tbPgBerTrigger.Name = "tbPgBerTrigger";
            this.tbPgBerTrigger.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgBerTrigger.Size = new System.Drawing.Size(439, 149);
            this.tbPgBerTrigger.TabIndex = 1;
            this.tbPgBerTrigger.Text = "Bit Error Trigger";
            this.tbPgBerTrigger.UseVisualStyleBackColor = true;
            // 
            // nupTriggerBits
            // 
            this.nupTriggerBits.Location = new System.Drawing.Point(326, 70);
            this.nupTriggerBits.Maximum = new decimal(new int[] {
            -727379969,
            232,
            0,
            0});
            this.nupTriggerBits.Name = "nupTriggerBits";
            this.nupTriggerBits.Size = new System.Drawing.Size(99, 20);
            this.nupTriggerBits.TabIndex = 40;
            this.nupTriggerBits.Value = new decimal(new int[] {
            96000,
            0,
            0,
            0});
            this.nupTriggerBits.Visible = false;
            // 
            // lblBerTriggerNode
            // 
            this.lblBerTriggerNode.AutoSize = true;
            this.lblBerTriggerNode.Location = new System.Drawing.Point(30, 18);
            this.lblBerTriggerNode.Name = "lblBerTriggerNode";
            this.lblBerTriggerNode.Size = new System.Drawing.Size(66, 13);
            this.lblBerTriggerNode.TabIndex = 21;
            this.lblBerTriggerNode.Text = "Trigger Node";
            // 
            // cmbxBerTriggerNode
            // 
            this.cmbxBerTriggerNode.FormattingEnabled = true;
            this.cmbxBerTriggerNode.Items.AddRange(new object[] {
            "Master",
            "Slaves"});
            this.cmbxBerTriggerNode.Location = new System.Drawing.Point(131, 15);
            this.cmbxBerTriggerNode.Name = "cmbxBerTriggerNode";
            this.cmbxBerTriggerNode.Size = new System.Drawing.Size(76, 21);
            this.cmbxBerTriggerNode.TabIndex = 22;
            this.cmbxBerTriggerNode.Text = "Master";
            this.Calculate_tooltip.SetToolTip(this.cmbxBerTriggerNode, "Selects the node to trigger BERT on");
            this.cmbxBerTriggerNode.SelectedIndexChanged += new System.EventHandler(this.cmbxBerTriggerNode_SelectedIndexChanged);
            // 
            // nupTriggerTime
            // 
            this.nupTriggerTime.DecimalPlaces = 1;
            this.nupTriggerTime.Enabled = false;
            this.nupTriggerTime.Location = new System.Drawing.Point(377, 43);
            this.nupTriggerTime.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.nupTriggerTime.Name = "nupTriggerTime";
            this.nupTriggerTime.ReadOnly = true;
            this.nupTriggerTime.Size = new System.Drawing.Size(48, 20);
            this.nupTriggerTime.TabIndex = 39;
            this.Calculate_tooltip.SetToolTip(this.nupTriggerTime, "Sets Auto-Reset interval (seconds)");
            this.nupTriggerTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            // 
            // rdBtnTriggerBits
            // 
            this.rdBtnTriggerBits.AutoSize = true;
            this.rdBtnTriggerBits.Location = new System.Drawing.Point(256, 71);
            this.rdBtnTriggerBits.Name = "rdBtnTriggerBits";
            this.rdBtnTriggerBits.Size = new System.Drawing.Size(42, 17);
            this.rdBtnTriggerBits.TabIndex = 36;
            this.rdBtnTriggerBits.Text = "Bits";
            this.Calculate_tooltip.SetToolTip(this.rdBtnTriggerBits, "Performs PRBS BERT on locked nodes");
            this.rdBtnTriggerBits.UseVisualStyleBackColor = true;
            this.rdBtnTriggerBits.Visible = false;
            // 
            // rdBtnTriggerTime
            // 
            this.rdBtnTriggerTime.AutoSize = true;
            this.rdBtnTriggerTime.Checked = true;
            this.rdBtnTriggerTime.Enabled = false;
            this.rdBtnTriggerTime.Location = new System.Drawing.Point(256, 44);
            this.rdBtnTriggerTime.Name = "rdBtnTriggerTime";
            this.rdBtnTriggerTime.Size = new System.Drawing.Size(62, 17);
            this.rdBtnTriggerTime.TabIndex = 37;
            this.rdBtnTriggerTime.TabStop = true;
            this.rdBtnTriggerTime.Text = "Seconds";
            this.Calculate_tooltip.SetToolTip(this.rdBtnTriggerTime, "Triggers every specified seconds");
            this.rdBtnTriggerTime.UseVisualStyleBackColor = true;
            // 
            // chkBxBerEnAutoTrigger
            // 
            this.chkBxBerEnAutoTrigger.AutoSize = true;
            this.chkBxBerEnAutoTrigger.Location = new System.Drawing.Point(238, 19);
            this.chkBxBerEnAutoTrigger.Name = "chkBxBerEnAutoTrigger";
            this.chkBxBerEnAutoTrigger.Size = new System.Drawing.Size(146, 17);
            this.chkBxBerEnAutoTrigger.TabIndex = 34;
            this.chkBxBerEnAutoTrigger.Text = "Enable Automatic Triggers";
            this.Calculate_tooltip.SetToolTip(this.chkBxBerEnAutoTrigger, "Enables automatic triggering of BERT using triggered conditions");
            this.chkBxBerEnAutoTrigger.UseVisualStyleBackColor = true;
            this.chkBxBerEnAutoTrigger.CheckedChanged += new System.EventHandler(this.chkBxBerEnAutoTrigger_CheckedChanged);
            // 
            // btnBERTrigger
            // 
            this.btnBERTrigger.Location = new System.Drawing.Point(174, 114);
            this.btnBERTrigger.Name = "btnBERTrigger";
            this.btnBERTrigger.Size = new System.Drawing.Size(60, 25);
            this.btnBERTrigger.TabIndex = 13;
            this.btnBERTrigger.Text = "Trigger";
            this.Calculate_tooltip.SetToolTip(this.btnBERTrigger, "Perform error detection - Important");
            this.btnBERTrigger.UseVisualStyleBackColor = true;
            this.btnBERTrigger.Click += new System.EventHandler(this.btnBERTrigger_Click);
            // 
            // chkBxICRCERR_Trigger
            // 
            this.chkBxICRCERR_Trigger.AutoSize = true;
            this.chkBxICRCERR_Trigger.Location = new System.Drawing.Point(133, 44);
            this.chkBxICRCERR_Trigger.Name = "chkBxICRCERR_Trigger";
            this.chkBxICRCERR_Trigger.Size = new System.Drawing.Size(74, 17);
            this.chkBxICRCERR_Trigger.TabIndex = 9;
            this.chkBxICRCERR_Trigger.Text = "I2C CRC";
            this.Calculate_tooltip.SetToolTip(this.chkBxICRCERR_Trigger, "Trigger BERT on Incorrect I2C response from targets.");
            this.chkBxICRCERR_Trigger.UseVisualStyleBackColor = true;
            // 
            // chkBxDCRCERR_Trigger
            // 
            this.chkBxDCRCERR_Trigger.AutoSize = true;
            this.chkBxDCRCERR_Trigger.Location = new System.Drawing.Point(33, 44);
            this.chkBxDCRCERR_Trigger.Name = "chkBxDCRCERR_Trigger";
            this.chkBxDCRCERR_Trigger.Size = new System.Drawing.Size(79, 17);
            this.chkBxDCRCERR_Trigger.TabIndex = 7;
            this.chkBxDCRCERR_Trigger.Text = "Data CRC";
            this.Calculate_tooltip.SetToolTip(this.chkBxDCRCERR_Trigger, "Enable trigger BERT on Data CRC error");
            this.chkBxDCRCERR_Trigger.UseVisualStyleBackColor = true;
            // 
            // chkBxDPERR_Trigger
            // 
            this.chkBxDPERR_Trigger.AutoSize = true;
            this.chkBxDPERR_Trigger.Location = new System.Drawing.Point(133, 71);
            this.chkBxDPERR_Trigger.Name = "chkBxDPERR_Trigger";
            this.chkBxDPERR_Trigger.Size = new System.Drawing.Size(64, 17);
            this.chkBxDPERR_Trigger.TabIndex = 6;
            this.chkBxDPERR_Trigger.Text = "I2S Tx*";
            this.Calculate_tooltip.SetToolTip(this.chkBxDPERR_Trigger, "Trigger BERT on Check BECNT errors on the target.");
            this.chkBxDPERR_Trigger.UseVisualStyleBackColor = true;
            // 
            // chkBxDDERR_Trigger
            // 
            this.chkBxDDERR_Trigger.AutoSize = true;
            this.chkBxDDERR_Trigger.Location = new System.Drawing.Point(33, 71);
            this.chkBxDDERR_Trigger.Name = "chkBxDDERR_Trigger";
            this.chkBxDDERR_Trigger.Size = new System.Drawing.Size(65, 17);
            this.chkBxDDERR_Trigger.TabIndex = 8;
            this.chkBxDDERR_Trigger.Text = "Data DE";
            this.Calculate_tooltip.SetToolTip(this.chkBxDDERR_Trigger, "Trigger BERT on Data DE error");
            this.chkBxDDERR_Trigger.UseVisualStyleBackColor = true;
            // 
            // gpErrorsToCount
            // 
            this.gpErrorsToCount.Controls.Add(this.lblPRBSDirection);
            this.gpErrorsToCount.Controls.Add(this.cmbxPRBSdirection);
            this.gpErrorsToCount.Controls.Add(this.rdPRBS);
            this.gpErrorsToCount.Controls.Add(this.rdAudioBitStream);
            this.gpErrorsToCount.Controls.Add(this.chkBxPRBSN2N);
            this.gpErrorsToCount.Controls.Add(this.chkBxICRCERR);
            this.gpErrorsToCount.Controls.Add(this.chkBxDCRCERR);
            this.gpErrorsToCount.Controls.Add(this.chkBxDPERR);
            this.gpErrorsToCount.Controls.Add(this.chkBxDDERR);
            this.gpErrorsToCount.Location = new System.Drawing.Point(6, 16);
            this.gpErrorsToCount.Name = "gpErrorsToCount";
            this.gpErrorsToCount.Size = new System.Drawing.Size(442, 101);
            this.gpErrorsToCount.TabIndex = 2;
            this.gpErrorsToCount.TabStop = false;
            this.gpErrorsToCount.Text = "Error Testing Methods";
            // 
            // lblPRBSDirection
            // 
            this.lblPRBSDirection.AutoSize = true;
            this.lblPRBSDirection.Location = new System.Drawing.Point(35, 71);
            this.lblPRBSDirection.Name = "lblPRBSDirection";
            this.lblPRBSDirection.Size = new System.Drawing.Size(73, 13);
            this.lblPRBSDirection.TabIndex = 20;
            this.lblPRBSDirection.Text = "PRBS Source";
            this.Calculate_tooltip.SetToolTip(this.lblPRBSDirection, "’Master to Node #n’ or ‘Node #n to Master’ or ‘Master to End-node’");
            this.lblPRBSDirection.Visible = false;
            // 
            // cmbxPRBSdirection
            // 
            this.cmbxPRBSdirection.FormattingEnabled = true;
            this.cmbxPRBSdirection.Items.AddRange(new object[] {
            "All Nodes",
            "Master -> Slaves",
            "Master <- Slaves"});
            this.cmbxPRBSdirection.Location = new System.Drawing.Point(141, 68);
            this.cmbxPRBSdirection.Name = "cmbxPRBSdirection";
            this.cmbxPRBSdirection.Size = new System.Drawing.Size(81, 21);
            this.cmbxPRBSdirection.TabIndex = 20;
            this.cmbxPRBSdirection.Text = "All Nodes";
            this.Calculate_tooltip.SetToolTip(this.cmbxPRBSdirection, "Select the PRBS Direction");
            this.cmbxPRBSdirection.Visible = false;
            this.cmbxPRBSdirection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbxPRBSdirection_KeyDown);
            // 
            // rdPRBS
            // 
            this.rdPRBS.AutoSize = true;
            this.rdPRBS.Checked = true;
            this.rdPRBS.Location = new System.Drawing.Point(19, 19);
            this.rdPRBS.Name = "rdPRBS";
            this.rdPRBS.Size = new System.Drawing.Size(104, 17);
            this.rdPRBS.TabIndex = 0;
            this.rdPRBS.TabStop = true;
            this.rdPRBS.Text = "Nodes locked on";
            this.Calculate_tooltip.SetToolTip(this.rdPRBS, "Performs PRBS BERT on locked nodes");
            this.rdPRBS.UseVisualStyleBackColor = true;
            this.rdPRBS.CheckedChanged += new System.EventHandler(this.rdPRBS_CheckedChanged);
            // 
            // rdAudioBitStream
            // 
            this.rdAudioBitStream.AutoSize = true;
            this.rdAudioBitStream.Location = new System.Drawing.Point(242, 19);
            this.rdAudioBitStream.Name = "rdAudioBitStream";
            this.rdAudioBitStream.Size = new System.Drawing.Size(52, 17);
            this.rdAudioBitStream.TabIndex = 1;
            this.rdAudioBitStream.Text = "BECNT";
            this.Calculate_tooltip.SetToolTip(this.rdAudioBitStream, "Perform Bit Error Count on Audio Bit Stream (Contoso method)");
            this.rdAudioBitStream.UseVisualStyleBackColor = true;
            this.rdAudioBitStream.CheckedChanged += new System.EventHandler(this.rdAudioBitStream_CheckedChanged);
            // 
            // chkBxPRBSN2N
            // 
            this.chkBxPRBSN2N.AutoSize = true;
            this.chkBxPRBSN2N.Checked = true;
            this.chkBxPRBSN2N.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBxPRBSN2N.Location = new System.Drawing.Point(38, 43);
            this.chkBxPRBSN2N.Name = "chkBxPRBSN2N";
            this.chkBxPRBSN2N.Size = new System.Drawing.Size(141, 17);
            this.chkBxPRBSN2N.TabIndex = 11;
            this.chkBxPRBSN2N.Text = "Node to node _(N2N)";
            this.Calculate_tooltip.SetToolTip(this.chkBxPRBSN2N, "Performs PRBS Check on Node to Node");
            this.chkBxPRBSN2N.UseVisualStyleBackColor = true;
            this.chkBxPRBSN2N.CheckedChanged += new System.EventHandler(this.chkBxPRBSN2N_CheckedChanged);
            // 
            // chkBxICRCERR
            // 
            this.chkBxICRCERR.AutoSize = true;
            this.chkBxICRCERR.Location = new System.Drawing.Point(355, 43);
            this.chkBxICRCERR.Name = "chkBxICRCERR";
            this.chkBxICRCERR.Size = new System.Drawing.Size(74, 17);
            this.chkBxICRCERR.TabIndex = 5;
            this.chkBxICRCERR.Text = "I2C CRC";
            this.Calculate_tooltip.SetToolTip(this.chkBxICRCERR, "Perform I2C CRC Check and record FAIL errors.");
            this.chkBxICRCERR.UseVisualStyleBackColor = true;
            this.chkBxICRCERR.CheckedChanged += new System.EventHandler(this.chkBxICRCERR_CheckedChanged);
            // 
            // chkBxDCRCERR
            // 
            this.chkBxDCRCERR.AutoSize = true;
            this.chkBxDCRCERR.Location = new System.Drawing.Point(260, 43);
            this.chkBxDCRCERR.Name = "chkBxDCRCERR";
            this.chkBxDCRCERR.Size = new System.Drawing.Size(79, 17);
            this.chkBxDCRCERR.TabIndex = 3;
            this.chkBxDCRCERR.Text = "Data CRC";
            this.Calculate_tooltip.SetToolTip(this.chkBxDCRCERR, "Perform Data CRC Check on Bit Error Count");
            this.chkBxDCRCERR.UseVisualStyleBackColor = true;
            this.chkBxDCRCERR.CheckedChanged += new System.EventHandler(this.chkBxDCRCERR_CheckedChanged);
            // 
            // chkBxDPERR
            // 
            this.chkBxDPERR.AutoSize = true;
            this.chkBxDPERR.Enabled = false;
            this.chkBxDPERR.Location = new System.Drawing.Point(355, 70);
            this.chkBxDPERR.Name = "chkBxDPERR";
            this.chkBxDPERR.Size = new System.Drawing.Size(64, 17);
            this.chkBxDPERR.TabIndex = 2;
            this.chkBxDPERR.Text = "I2S Tx*";
            this.Calculate_tooltip.SetToolTip(this.chkBxDPERR, "Perform I2S Tx Parity Check on Bit Error Count (Only for certain targets)");
            this.chkBxDPERR.UseVisualStyleBackColor = true;
            this.chkBxDPERR.CheckedChanged += new System.EventHandler(this.chkBxDPERR_CheckedChanged);
            // 
            // chkBxDDERR
            // 
            this.chkBxDDERR.AutoSize = true;
            this.chkBxDDERR.Location = new System.Drawing.Point(260, 70);
            this.chkBxDDERR.Name = "chkBxDDERR";
            this.chkBxDDERR.Size = new System.Drawing.Size(65, 17);
            this.chkBxDDERR.TabIndex = 4;
            this.chkBxDDERR.Text = "Data DE";
            this.Calculate_tooltip.SetToolTip(this.chkBxDDERR, "Performs Data DE Check on Bit Error Count");
            this.chkBxDDERR.UseVisualStyleBackColor = true;
            this.chkBxDDERR.CheckedChanged += new System.EventHandler(this.chkBxDDERR_CheckedChanged);
            // 
            // btnBERTReset
            // 
            this.btnBERTReset.Location = new System.Drawing.Point(222, 302);
            this.btnBERTReset.Name = "btnBERTReset";
            this.btnBERTReset.Size = new System.Drawing.Size(79, 26);
            this.btnBERTReset.TabIndex = 11;
            this.btnBERTReset.Text = "Reset Results";
            this.Calculate_tooltip.SetToolTip(this.btnBERTReset, "Resets the Bit Error Counter");
            this.btnBERTReset.UseVisualStyleBackColor = true;
            this.btnBERTReset.Click += new System.EventHandler(this.btnBERTReset_Click);
            // 
            // btnBERTRun
            // 
            this.btnBERTRun.Location = new System.Drawing.Point(121, 302);
            this.btnBERTRun.Name = "btnBERTRun";
            this.btnBERTRun.Size = new System.Drawing.Size(79, 26);
            this.btnBERTRun.TabIndex = 10;
            this.btnBERTRun.Text = "Start";
            this.Calculate_tooltip.SetToolTip(this.btnBERTRun, "Perform error detection - Important");
            this.btnBERTRun.UseVisualStyleBackColor = true;
            this.btnBERTRun.Click += new System.EventHandler(this.btnBERTRun_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(10, 349);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "Results";
            // 
            // rchBoxBERTResults
            // 
            this.rchBoxBERTResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rchBoxBERTResults.BackColor = System.Drawing.Color.White;
            this.rchBoxBERTResults.ContextMenuStrip = this.CtxtCalculateRightClick;
            this.rchBoxBERTResults.Location = new System.Drawing.Point(12, 375);
            this.rchBoxBERTResults.Name = "rchBoxBERTResults";
            this.rchBoxBERTResults.ReadOnly = true;
            this.rchBoxBERTResults.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rchBoxBERTResults.Size = new System.Drawing.Size(454, 195);
            this.rchBoxBERTResults.TabIndex = 1;
            this.rchBoxBERTResults.TabStop = false;
            this.rchBoxBERTResults.Text = "";
            // 
            // CtxtCalculateRightClick
            // 
            this.CtxtCalculateRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.clearAllToolStripMenuItem,
            this.copyToolStripMenuItem});
            this.CtxtCalculateRightClick.Name = "CtxtCalculateRightClick";
            this.CtxtCalculateRightClick.Size = new System.Drawing.Size(123, 70);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // clearAllToolStripMenuItem
            // 
            this.clearAllToolStripMenuItem.Name = "clearAllToolStripMenuItem";
            this.clearAllToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.clearAllToolStripMenuItem.Text = "Clear Results";
            this.clearAllToolStripMenuItem.Click += new System.EventHandler(this.clearAllToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // tabBandwidth
            // 
            this.tabBandwidth.Location = new System.Drawing.Point(4, 22);
            this.tabBandwidth.Name = "tabBandwidth";
            this.tabBandwidth.Padding = new System.Windows.Forms.Padding(3);
            this.tabBandwidth.Size = new System.Drawing.Size(478, 580);
            this.tabBandwidth.TabIndex = 1;
            this.tabBandwidth.Text = "Bandwidth requirements";
            this.tabBandwidth.UseVisualStyleBackColor = true;
            // 
            // tabPower
            // 
            this.tabPower.Location = new System.Drawing.Point(4, 22);
            this.tabPower.Name = "tabPower";
            this.tabPower.Padding = new System.Windows.Forms.Padding(3);
            this.tabPower.Size = new System.Drawing.Size(478, 580);
            this.tabPower.TabIndex = 2;
            this.tabPower.Text = "Power requirements";
            this.tabPower.UseVisualStyleBackColor = true;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // adi_a2b_calculate_properties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 630);
            this.Controls.Add(this.tabCtrlCalculate);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(529, 1000);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(529, 668);
            this.Name = "adi_a2b_calculate_properties";
            this.Text = "Calculate Properties";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.adi_a2b_calculate_properties_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.adi_a2b_calculate_properties_KeyDown);
            this.tabCtrlCalculate.ResumeLayout(false);
            this.tabBERT.ResumeLayout(false);
            this.tabBERT.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tbCtrlBERDispSettings.ResumeLayout(false);
            this.tbPgBerDisplay.ResumeLayout(false);
            this.tbPgBerDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupBERAutoReset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupBeepDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupBeepFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupUpdateRate)).EndInit();
            this.tbPgBerTrigger.ResumeLayout(false);
            this.tbPgBerTrigger.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupTriggerBits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupTriggerTime)).EndInit();
            this.gpErrorsToCount.ResumeLayout(false);
            this.gpErrorsToCount.PerformLayout();
            this.CtxtCalculateRightClick.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
#pragma warning restore 612, 618
