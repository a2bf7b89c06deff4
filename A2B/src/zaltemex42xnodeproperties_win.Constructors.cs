/*
 * Builds a node properties form for one bus node and derives what each of its eight GPIO pins is
 * used for. The main constructor copies in the node and its controller, works out a connection
 * status and shows it as an icon, then fills the controls from the node's register values. It also
 * adds a stream-view tab, restores a saved tab selection and checks a key file to decide whether
 * the analyzer button appears. The order matters: controls exist only after InitializeComponent,
 * and the analyzer button must exist before ValidateA2BLicenseFile touches it. The remaining
 * helpers parse and select hex text in register text boxes and classify a value's format prefix.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;

using System.IO;
using System.Security.Cryptography;

using A2B.NodeProperties;
using A2B.prop_win;
using A2B.utility;

namespace A2B
{

    public partial class zaltemex42xnodeproperties_win : System.Windows.Forms.Form
    {
        #region GPIO pin configuration view
        /// <summary>
        /// Labels each of the eight GPIO pins from the register values held in lclNode.oProperties,
        /// then allows the enable checkbox only for pins acting as GPIO. The txtGPIOPinCfg and
        /// ChkBoxGPIODEnable arrays need at least eight entries. For each pin, other uses are
        /// tested first in a fixed priority. Only then does GPIOOEN bit n choose between output and
        /// plain GPIO. For example, with GPIOOEN = 0x05 and neither CLK2CFG bit 7 set nor a master
        /// node, pins 0 and 2 read as GPIO outputs.
        /// </summary>
        private void tb_GviewGPIOD_Click()
        {
            // GPIO 0
            if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                txtGPIOPinCfg[0].Text = "<pin: master node>";
            else if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x01) != 0)
                txtGPIOPinCfg[0].Text = "<pin: gpio output>";
            else
                txtGPIOPinCfg[0].Text = "<pin: gpio>";

            // GPIO 1
            if ((lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x80) != 0)
                txtGPIOPinCfg[1].Text = "<pin: clock output>";
            else if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x02) != 0)
                txtGPIOPinCfg[1].Text = "<pin: gpio output>";
            else
                txtGPIOPinCfg[1].Text = "<pin: gpio>";

            // GPIO 2
            if ((lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x80) != 0)
                txtGPIOPinCfg[2].Text = "<pin: clock output>";
            else if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x04) != 0)
                txtGPIOPinCfg[2].Text = "<pin: gpio output>";
            else
                txtGPIOPinCfg[2].Text = "<pin: gpio>";

            // GPIO 7
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0x10) == 0)
            {
                // GPIO 7 counts as a plain GPIO while PDMCTL2 bit 4 is clear. When that bit
                // is set, the pin shows as PDM if PDMCTL bit 0 or bit 2 is set, else as GPIO.
                if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x80) != 0)
                    txtGPIOPinCfg[7].Text = "<pin: gpio output>";
                else
                    txtGPIOPinCfg[7].Text = "<pin: gpio>";
            }
            else if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x04) != 0 ||
                     (lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x01) != 0)
            {
                txtGPIOPinCfg[7].Text = "<pin: pdm>";
            }
            else if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x80) != 0)
                txtGPIOPinCfg[7].Text = "<pin: gpio output>";
            else
                txtGPIOPinCfg[7].Text = "<pin: gpio>";

            // GPIO 3 and 4
            if (lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425 ||
                lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423 ||
                lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 ||
                lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429)
            {
                // Only the AD2425, AD2423, AD2428 and AD2429 part numbers can give pins 3 and 4 an
                // I2S role here. Pin 3 shows the I2SCFG bit 0 role whenever that bit is set,
                // whatever GPIOOEN holds.
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x01) != 0)
                    txtGPIOPinCfg[3].Text = "<pin: I2SCFG bit 0>";
                else if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x08) != 0)
                    txtGPIOPinCfg[3].Text = "<pin: gpio output>";
                else
                    txtGPIOPinCfg[3].Text = "<pin: gpio>";

                // Pin 4 is GPIO only when I2SCFG bit 1 and I2SGCFG bit 3 are both clear. When both
                // bits are set, I2SGCFG bit 3 wins: I2SCFG = 0x02 with I2SGCFG = 0x08 gives the
                // I2SGCFG bit 3 label.
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x02) == 0 &&
                    (lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x08) == 0)
                {
                    if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x10) != 0)
                        txtGPIOPinCfg[4].Text = "<pin: gpio output>";
                    else
                        txtGPIOPinCfg[4].Text = "<pin: gpio>";
                }
                else if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x08) != 0)
                {
                    txtGPIOPinCfg[4].Text = "<pin: I2SGCFG bit 3>";
                }
                else
                {
                    txtGPIOPinCfg[4].Text = "<pin: I2SCFG bit 1>";
                }
            }
            else
            {
                // On every other part number, pins 3 and 4 are judged by GPIOOEN alone.
                if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x08) != 0)
                    txtGPIOPinCfg[3].Text = "<pin: gpio output>";
                else
                    txtGPIOPinCfg[3].Text = "<pin: gpio>";

                if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x10) != 0)
                    txtGPIOPinCfg[4].Text = "<pin: gpio output>";
                else
                    txtGPIOPinCfg[4].Text = "<pin: gpio>";
            }

            // GPIO 5 and 6
            if (lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425 ||
                lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 ||
                lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429)
            {
                // On the AD2425, AD2428 and AD2429, PDMCTL bit 0 outranks I2SCFG bit 4 for pin 5.
                // With both set, the pin shows the PDMCTL bit 0 label.
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x01) != 0)
                    txtGPIOPinCfg[5].Text = "<pin: PDMCTL bit 0>";
                else if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x10) != 0)
                    txtGPIOPinCfg[5].Text = "<pin: I2SCFG bit 4>";
                else if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x20) != 0)
                    txtGPIOPinCfg[5].Text = "<pin: gpio output>";
                else
                    txtGPIOPinCfg[5].Text = "<pin: gpio>";

                // Pin 6 follows the same priority as pin 5, using PDMCTL bit 2, then I2SCFG bit 5,
                // then GPIOOEN bit 6.
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x04) != 0)
                    txtGPIOPinCfg[6].Text = "<pin: PDMCTL bit 2>";
                else if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x20) != 0)
                    txtGPIOPinCfg[6].Text = "<pin: I2SCFG bit 5>";
                else if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x40) != 0)
                    txtGPIOPinCfg[6].Text = "<pin: gpio output>";
                else
                    txtGPIOPinCfg[6].Text = "<pin: gpio>";
            }
            else if (lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423)
            {
                // The AD2423 branch has no PDM check, so pins 5 and 6 can show only an I2SCFG role
                // or GPIO.
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x10) != 0)
                    txtGPIOPinCfg[5].Text = "<pin: I2SCFG bit 4>";
                else if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x20) != 0)
                    txtGPIOPinCfg[5].Text = "<pin: gpio output>";
                else
                    txtGPIOPinCfg[5].Text = "<pin: gpio>";

                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x20) != 0)
                    txtGPIOPinCfg[6].Text = "<pin: I2SCFG bit 5>";
                else if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x40) != 0)
                    txtGPIOPinCfg[6].Text = "<pin: gpio output>";
                else
                    txtGPIOPinCfg[6].Text = "<pin: gpio>";
            }
            else
            {
                // Part numbers not listed above get the PDM check but no I2SCFG check for pins 5
                // and 6.
                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x01) != 0)
                    txtGPIOPinCfg[5].Text = "<pin: PDMCTL bit 0>";
                else if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x20) != 0)
                    txtGPIOPinCfg[5].Text = "<pin: gpio output>";
                else
                    txtGPIOPinCfg[5].Text = "<pin: gpio>";

                if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x04) != 0)
                    txtGPIOPinCfg[6].Text = "<pin: PDMCTL bit 2>";
                else if ((lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x40) != 0)
                    txtGPIOPinCfg[6].Text = "<pin: gpio output>";
                else
                    txtGPIOPinCfg[6].Text = "<pin: gpio>";
            }

            // Only pins used as GPIO can be enabled
            for (int idx = 0; idx < 8; idx++)
            {
                // The labels are uppercased before the comparison below, so the GPIO tests only
                // have to match the uppercase forms. Every pin label is displayed in upper case as
                // a result.
                txtGPIOPinCfg[idx].Text = txtGPIOPinCfg[idx].Text.ToUpper();
                // Only the two exact GPIO labels unlock a pin. A label such as "<PIN: MASTER
                // NODE>" on pin 0 or "<PIN: PDM>" on pin 7 leaves the checkbox disabled.
                if (txtGPIOPinCfg[idx].Text == "<PIN: GPIO>" || txtGPIOPinCfg[idx].Text == "<PIN: GPIO OUTPUT>")
                {
                    txtGPIOPinCfg[idx].ForeColor = Color.Blue;
                    ChkBoxGPIODEnable[idx].ForeColor = SystemColors.ControlText;
                    ChkBoxGPIODEnable[idx].Enabled = true;
                }
                else
                {
                    // Pins given another role are greyed out and their checkbox disabled, so GPIO
                    // cannot be enabled on them from this view.
                    txtGPIOPinCfg[idx].ForeColor = Color.DimGray;
                    ChkBoxGPIODEnable[idx].ForeColor = Color.DimGray;
                    ChkBoxGPIODEnable[idx].Enabled = false;
                }
            }
        }
        #endregion


        #region Main zaltemex42xnodeproperties_win Constructor

        /// <summary>
        /// The parameterless constructor sets the banner flag and file-name defaults, builds the
        /// controls and opens a target interface over whatever Ad2410IC currently holds. It loads
        /// no node, so no node-specific control is filled in.
        /// </summary>
        public zaltemex42xnodeproperties_win()
        {
            node_displayBanner = true;
            sCurrentOpenXMLFileName = "";
            sDefaultA2BRegFileText = "<Click Add... button to add A2B Program File>";

            InitializeComponent();
            //
            // Center the Forms in the monitor
            //
            CenterToScreen();
            usb = new a2b_target_interface(Ad2410IC);
            usbStatus = usb.Connection();
        }

        /// <summary>
        /// The main constructor keeps a reference to the caller's node in lclNode, so later edits
        /// act on the same node object. The Update calls further down read lclNode and the form's
        /// controls, so they must come after InitializeComponent and after the node is assigned.
        /// </summary>
        public zaltemex42xnodeproperties_win(ref ADI_A2B_NODE nNode, AD2410 ad2410)
        {
            node_displayBanner = true;
            sCurrentOpenXMLFileName = "";
            sDefaultA2BRegFileText = "<Click Add... button to add A2B Program File>";

            InitializeComponent();
            //
            // Center the Forms in the monitor
            //
            CenterToScreen();

            lclNode = nNode;
            Ad2410IC = ad2410;
            nProcessorID = lclNode.nProcessorID;

            // Only BF527 and SHARC targets open a target interface and take its Connection result.
            // Any other valid processor reports "ok" when the controller's PC communication status
            // is true, and an empty string otherwise. For INVALID, usbStatus is not assigned here.
            if (nProcessorID != RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
            {
                if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527 || nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC)
                {
                    usb = new a2b_target_interface(Ad2410IC);
                    usbStatus = usb.Connection();
                }
                else
                {
                    if (Ad2410IC.GetPCComStatus())
                        usbStatus = "ok";
                    else
                        usbStatus = "";
                }
            }


            // For a master node, the master response cycles box is disabled and the
            // conservative/optimized choice mirrors the shared GraphUtility setting. The
            // analyzer-node checkbox is also hidden and disabled.
            if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {

                txtBxMasterRespCycs.Enabled = false;
                rdbConservative.Checked = GraphUtility.IsConservative;
                rdbOptimized.Checked = !GraphUtility.IsConservative;
                analyzerNodeCheckbox.Visible = false;
                analyzerNodeCheckbox.Enabled = false;

            }


            // A nonzero bEnableAutoConfig counts as enabled.
            chkBxAutoConfigNode.Checked = (lclNode.bEnableAutoConfig != 0);

            raldaren_a2b_nodePropUtility.UpdateChkBxLclPwrdBasedOnA2BNodeType(lclNode, chkBxLclPwrd);

            UpdateUSBconnectionStatus(usbStatus);
            UpdateComponent();
            UpdateDevicePropertiesWin(ref nNode);
            UpdateGeneralViewRegisters(ref lclNode);

            // Read and write are allowed only when the node is marked active (bActive nonzero).
            if (lclNode.bActive == 0)
            {
                BtnWrite.Enabled = false;
                BtnRead.Enabled = false;
            }
            else
            {
                BtnWrite.Enabled = true;
                BtnRead.Enabled = true;
            }

            // The stream page is built from the node passed in, and its panel is hosted in a new
            // tab appended to MainTab. The tab-restore code below selects that tab as index 2.
            node_stream_info = new adi_a2b_nodelevel_streaminfo_page(
                CurrentAutoScaleDimensions,
                nNode
                );

            TabPage Streams = new TabPage();
            Streams.Text = "Node Level StreamView";
            Streams.Controls.Add(node_stream_info.pnlNodeLevelStreamView);

            // The analyzer button is created only if it does not already exist, and it starts
            // hidden inside the stream tab. ValidateA2BLicenseFile, called last, sets its Visible
            // property, so the button must exist by then.
            if (btnAnalyzerConnect == null)
            {
                btnAnalyzerConnect = new System.Windows.Forms.Button();
                btnAnalyzerConnect.Text = "ADI Analyzer";
                btnAnalyzerConnect.AutoSize = true;
                btnAnalyzerConnect.Location = new Point(400, 520);
                btnAnalyzerConnect.Click += new System.EventHandler(btnAnalyzerConnect_Click);
                btnAnalyzerConnect.Visible = false;
                Streams.Controls.Add(btnAnalyzerConnect);
            }

            MainTab.TabPages.Add(Streams);

            PeriConfigUtility.AssignMultiColorText(rchtextBxA2BRegFile, nNode.sProgrammingFile);

            // The "program during discovery" box reflects the node's flag only when a programming
            // file name is set. With an empty name it is forced unchecked.
            chkbxPrgmDuringDscvry.Checked = ((nNode.sProgrammingFile != "") ? nNode.bProgDuringDiscovery : false);

            // Create Sync jitter slider
            int[] range = SharedGraphUtility.getSyncOffsetRange(lclNode.nID & 0xFF, lclNode.eGen, lclNode.ePartNum, lclNode.oProperties.nIDRegister.nREG_A2B_VERSION);
            // The sync offset slider limits come from the returned pair: element 0 is the minimum
            // and element 1 the maximum. That pair is computed from the low byte of the node ID,
            // its generation, part number and version register.
            trackBar_SyncOffset.Minimum = range[0];
            trackBar_SyncOffset.Maximum = range[1];

            // The saved main and sub tab names select the page shown on open. Any exception from
            // selecting a tab is swallowed, leaving whatever selection was already made.
            try
            {
                if (sMainTabpageText == "GeneralView")
                {
                    MainTab.SelectedIndex = 1;
                    tabControl2.SelectTab(sSubTabPageText);

                    // The generic register view is refreshed for the node type only when it is the
                    // tab being restored.
                    if (sSubTabPageText == "RegViewGeneric")
                        UpdateRegViewGenericTab(lclNode.eType);
                }
                else if (sMainTabpageText == "DeviceInfo")
                {
                    MainTab.SelectedIndex = 0;
                    tabControl1.SelectTab(sSubTabPageText);
                }
                else if (sMainTabpageText == "Node Level StreamView")
                {
                    MainTab.SelectedIndex = 2;
                }
            }
            catch
            { }

            // The return value is not used. Only the analyzer button's visibility is affected.
            ValidateA2BLicenseFile("ANALYZER_ENABLE_KEY_PLACEHOLDER");
        }
        #endregion
        //--------------------------------------------------------------------------------

        #region ADI Analyer
        private bool ValidateA2BLicenseFile(string sEnableKey)
        {
            bool bFeatureEnabled = false;

            // The key file is looked up as ADI\A2BAnalyzer.ads under the executable's directory.
            string sFilePath = Path.GetDirectoryName(Application.ExecutablePath) + @"\ADI\A2BAnalyzer.ads";
            if (File.Exists(sFilePath))
            {
                bFeatureEnabled = true;
                MD5 md5 = MD5.Create();
                md5.Initialize();
                // The key is hashed as UTF-8 with MD5, and each of the 16 hash bytes is written as
                // two uppercase hex digits. This gives a 32-character string; a byte 0x0A, for
                // instance, becomes "0A".
                md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(sEnableKey));
                byte[] sKey = md5.Hash;
                string keyText = "";
                for (int idx = 0; idx < sKey.Length; idx++)
                {
                    keyText = keyText + String.Format("{0:X2}", sKey[idx]);
                }
                string sLine = "";
                StreamReader file = new StreamReader(sFilePath);
                // Lines are compared exactly and case-sensitively against that hex string. The
                // first match shows the analyzer button and stops the scan; if no line matches,
                // the button's visibility is left as it was.
                while ((sLine = file.ReadLine()) != null)
                {
                    if (sLine == keyText)
                    {
                        bFeatureEnabled = true;
                        btnAnalyzerConnect.Visible = true;
                        break;
                    }
                }

                file.Close();
            }
            else
            {
                // A missing key file always hides the button.
                btnAnalyzerConnect.Visible = false;
            }

            return bFeatureEnabled;
        }
        #endregion

        #region  Update USB connection status
        /// <summary>
        /// The image is cleared first so a stale icon never survives. A BF527 or SHARC target with
        /// status "ok" gets the USB icon, and any other valid processor with "ok" gets the USBi
        /// icon. Any status other than "ok" ends on the disconnected icon. An INVALID processor
        /// with status "ok" is left with no image.
        /// </summary>
        private void UpdateUSBconnectionStatus(string sUsbStatus)
        {
            pictureBox1.Image = null;

            if (nProcessorID != RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
            {
                if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527 || nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC)
                {
                    if (sUsbStatus == "ok")
                        pictureBox1.Image = global::A2B.Properties.Resources.usb_35x35_1;
                }
                else
                { // using USBi
                    if (sUsbStatus == "ok")
                        pictureBox1.Image = global::A2B.Properties.Resources.usbi_35x35_1;
                }
            }


            if (sUsbStatus != "ok")
                pictureBox1.Image = global::A2B.Properties.Resources.usb_35x35_2;
         }
        #endregion

        #region Utility functions
        /// <summary>
        /// Drops the first two characters, the "0x" prefix, and parses the rest as hex, so "0x1F"
        /// gives 31. Input shorter than two characters, non-hex digits, or more than eight hex
        /// digits throws instead of returning.
        /// </summary>
        private uint ConverttoHex(string s)
        {
            return UInt32.Parse(s.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
        }

        /// <summary>
        /// On entering a register box, the two characters after the prefix are selected; for "0x1F"
        /// that highlights "1F".
        /// </summary>
        private void adi_a2b_RegTextBox_Enter(object sender, EventArgs e)
        {
            ((TextBoxBase)sender).Select(2, 2);
        }

        /// <summary>
        /// Maps the input's format prefix to a code: 1 for "dec:", 2 for "0x", 3 for "bin:", 4
        /// for "float:". Anything else, including text under three characters, returns 0. The
        /// prefixes are matched case-sensitively and only at the start.
        /// </summary>
        private byte Validate(string text)
        {
            byte result = 0;

            // The three-character minimum means a bare "0x" returns 0, while "0x5" passes on to
            // the prefix checks.
            if (text.Length >= 3)
            {
                if (Regex.IsMatch(text, @"^0x") ||
                    Regex.IsMatch(text, @"^dec:") ||
                    Regex.IsMatch(text, @"^bin:") ||
                    Regex.IsMatch(text, @"^float:"))
                {
                    // "dec:", "0x", "bin:" and "float:" cannot overlap at the start, so at most
                    // one of these checks can match and their order does not change the result.
                    if (Regex.IsMatch(text, @"^dec:")) result = 1;
                    else if (Regex.IsMatch(text, @"^0x")) result = 2;
                    else if (Regex.IsMatch(text, @"^bin:")) result = 3;
                    else if (Regex.IsMatch(text, @"^float:")) result = 4;
                }
                else result = 0;
            }
            return result;
        }
        #endregion
    }
}
