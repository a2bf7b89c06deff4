/*
 * A node-properties form copies an A2B node's settings into its controls and reports the target
 * connection with an icon. The detailed constructor works in order: it reads the processor ID,
 * opens the target interface or checks the AD2410's PC link, sets the master-only controls, and
 * fills the device and register views. It then enables Read/Write only for an active node.
 * Register text boxes share two handlers: entering selects the two characters after the prefix,
 * and leaving checks the text against regex formats. The leave handler then rewrites the text or
 * reports an error, recording the outcome in bErrorInRegField.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace A2B
{
    public partial class adi_a2b_nodeproperties_win : Form
    {
        /// <summary>
        /// Each accessor retries a compare-exchange on hf until no other thread has changed the
        /// field between the read and the swap, so concurrent subscribe or unsubscribe calls cannot
        /// drop each other's handlers.
        /// </summary>
        public event EventHandler RegisterView_Event
        {
            add
            {
                EventHandler eventHandler = this.hf;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref this.hf, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler eventHandler = this.hf;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref this.hf, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        public adi_a2b_nodeproperties_win()
        {
            this.nProcessorID = A2B.NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID;
            this.displayBanner = true;
            InitializeComponent();
            base.CenterToScreen();
            this.usb = new a2b_target_interface(this.Ad2410IC);
            usbStatus = this.usb.Connection();
        }

        public adi_a2b_nodeproperties_win(ref A2B.NodeProperties.ADI_A2B_NODE nNode, AD2410 ad2410)
        {
            this.nProcessorID = A2B.NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID;
            this.displayBanner = true;
            InitializeComponent();
            base.CenterToScreen();
            this.lclNode = nNode;
            this.Ad2410IC = ad2410;
            this.nProcessorID = this.lclNode.nProcessorID;
            if (this.nProcessorID != A2B.NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
            {
                // Only BF527 and SHARC open an a2b_target_interface. Other valid processors take
                // their status from the AD2410 PC link: the encoded status when the link is up,
                // otherwise an empty string. An INVALID ID leaves usbStatus untouched.
                if (this.nProcessorID == A2B.NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527 || this.nProcessorID == A2B.NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC)
                {
                    this.usb = new a2b_target_interface(this.Ad2410IC);
                    usbStatus = this.usb.Connection();
                }
                else if (this.Ad2410IC.GetPCComStatus())
                {
                    usbStatus = EncodedStrings.Get(24206);
                }
                else
                {
                    usbStatus = "";
                }
            }
            // Only a master node gets these controls enabled and loaded. The cycle text box is
            // editable only while auto-calculation is off, and the multiplier only while updating
            // all slaves is off.
            if (this.lclNode.eType == A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                this.chkBxUpdateRESPtoAllSlaves.Enabled = true;
                this.chkBxAutoCalcMasterRespCycs.Enabled = true;
                this.nupRespMulFactor.Value = (decimal)this.lclNode.RespCycsMulFactor;
                this.chkBxAutoCalcMasterRespCycs.Checked = this.lclNode.bAutoCalcMasterRespcycs;
                this.txtBxMasterRespCycs.Enabled = !this.chkBxAutoCalcMasterRespCycs.Checked;
                this.chkBxUpdateRESPtoAllSlaves.Checked = this.lclNode.bUpdateRespCycs;
                this.nupRespMulFactor.Enabled = !this.chkBxUpdateRESPtoAllSlaves.Checked;
            }
            this.chkBxAutoConfigNode.Checked = this.lclNode.bEnableAutoConfig != 0;
            prop_win.raldaren_a2b_nodePropUtility.UpdateChkBxLclPwrdBasedOnA2BNodeType(this.lclNode, this.chkBxLclPwrd);
            this.UpdateUSBconnectionStatus(usbStatus);
            this.UpdateDevicePropertiesWin(ref nNode);
            this.UpdateGeneralViewRegisters(ref this.lclNode);
            // An inactive node (bActive == 0) keeps both register buttons disabled, so no read or
            // write can be started from this form.
            if (this.lclNode.bActive == 0)
            {
                this.BtnWrite.Enabled = false;
                this.BtnRead.Enabled = false;
                return;
            }
            this.BtnWrite.Enabled = true;
            this.BtnRead.Enabled = true;
        }

        /// <summary>
        /// Picks the icon by comparing the status with one encoded status string. On a match, BF527
        /// or SHARC get usb_35x35_1 and other valid processors get usbi_35x35_1. Any mismatch gets
        /// usb_35x35_2. An INVALID processor with a matching status keeps the cleared, empty image.
        /// </summary>
        private void UpdateUSBconnectionStatus(string sUsbStatus)
        {
            this.pictureBox1.Image = null;
            if (this.nProcessorID != A2B.NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
            {
                if (this.nProcessorID == A2B.NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527 || this.nProcessorID == A2B.NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC)
                {
                    if (sUsbStatus == EncodedStrings.Get(24206))
                    {
                        this.pictureBox1.Image = A2B.Properties.Resources.usb_35x35_1;
                    }
                }
                else if (sUsbStatus == EncodedStrings.Get(24206))
                {
                    this.pictureBox1.Image = A2B.Properties.Resources.usbi_35x35_1;
                }
            }
            if (sUsbStatus != EncodedStrings.Get(24206))
            {
                this.pictureBox1.Image = A2B.Properties.Resources.usb_35x35_2;
            }
        }

        /// <summary>
        /// Drops the first two characters and parses the rest as hex, so a four-character text
        /// ending in "1F" gives 31. A remainder that is not hex throws FormatException.
        /// </summary>
        private uint ConverttoHex(string s)
        {
            return uint.Parse(s.Substring(2), NumberStyles.AllowHexSpecifier);
        }

        /// <summary>
        /// Selecting two characters from index 2 highlights the digits after the two-character
        /// prefix, so typing overwrites them directly.
        /// </summary>
        private void adi_a2b_RegTextBox_Enter(object sender, EventArgs e)
        {
            ((TextBoxBase)sender).Select(2, 2);
        }

        /// <summary>
        /// Returns 0 for text shorter than 3 characters or matching none of the four outer
        /// patterns. Otherwise 1 to 4 follow the order of the inner checks, so text matching both
        /// of the first two patterns gives 1. The last two inner checks use different patterns from
        /// the outer test, so text passing only the outer test still yields 0.
        /// </summary>
        private byte Validate(string text)
        {
            byte result = 0;
            if (text.Length >= 3)
            {
                if (Regex.IsMatch(text, EncodedStrings.Get(221792)) || Regex.IsMatch(text, EncodedStrings.Get(221828)) || Regex.IsMatch(text, EncodedStrings.Get(221884)) || Regex.IsMatch(text, EncodedStrings.Get(221916)))
                {
                    if (Regex.IsMatch(text, EncodedStrings.Get(221828)))
                    {
                        result = 1;
                    }
                    else if (Regex.IsMatch(text, EncodedStrings.Get(221792)))
                    {
                        result = 2;
                    }
                    else if (Regex.IsMatch(text, EncodedStrings.Get(221968)))
                    {
                        result = 3;
                    }
                    else if (Regex.IsMatch(text, EncodedStrings.Get(222002)))
                    {
                        result = 4;
                    }
                }
                else
                {
                    result = 0;
                }
            }
            return result;
        }

        /// <summary>
        /// Text shorter than 3 characters that differs from the encoded default is left as it is,
        /// and bErrorInRegField is not changed.
        /// </summary>
        private void adi_a2b_RegTextBox_Leave(object sender, EventArgs e)
        {
            byte nFormat = 0;
            if (((TextBoxBase)sender).Text == EncodedStrings.Get(162))
            {
                // The non-short-circuit & means MainTab.Focus() runs whenever the text matches,
                // and the else-if runs it a second time. Focus is moved away and then back to the
                // box before the flag is set.
                if (((TextBoxBase)sender).Text == EncodedStrings.Get(162) & !this.MainTab.Focus())
                {
                    Analog.Logging.SigmaMessageBox.Show(EncodedStrings.Get(58960), EncodedStrings.Get(984), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ((TextBoxBase)sender).Focus();
                    SendKeys.Send(EncodedStrings.Get(222056));
                    this.bErrorInRegField = true;
                }
                else if (((TextBoxBase)sender).Text == EncodedStrings.Get(162) & this.MainTab.Focus())
                {
                    ((TextBoxBase)sender).Focus();
                    this.bErrorInRegField = true;
                }
            }
            else if (((TextBoxBase)sender).Text.Length >= 3)
            {
                // Format 3 keeps only the last character behind a new encoded prefix. Format 4
                // replaces just the first character. Formats 1 and 2 keep the text as it is.
                nFormat = this.Validate(((TextBoxBase)sender).Text);
                if (nFormat > 0)
                {
                    if (nFormat == 3)
                    {
                        ((TextBoxBase)sender).Text = EncodedStrings.Get(7312) + ((TextBoxBase)sender).Text.Substring(((TextBoxBase)sender).Text.Length - 1);
                    }
                    else if (nFormat == 4)
                    {
                        ((TextBoxBase)sender).Text = EncodedStrings.Get(162) + ((TextBoxBase)sender).Text.Substring(1);
                    }
                    else
                    {
                        ((TextBoxBase)sender).Text = ((TextBoxBase)sender).Text;
                    }
                    this.bErrorInRegField = false;
                }
                else
                {
                    // Invalid text is reset to the encoded default and focus returns to the box.
                    // The flag is set so other code can tell the field still holds an error.
                    Analog.Logging.SigmaMessageBox.Show(EncodedStrings.Get(58960), EncodedStrings.Get(984), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ((TextBoxBase)sender).Text = EncodedStrings.Get(162);
                    ((TextBoxBase)sender).Focus();
                    SendKeys.Send(EncodedStrings.Get(222056));
                    this.bErrorInRegField = true;
                }
            }
        }
    }
}
