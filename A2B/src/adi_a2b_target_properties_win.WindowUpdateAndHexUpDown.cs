/*
 * Fills the target-properties dialog's controls from the form's saved setting fields and, in the
 * overload, from a target-properties structure. It also defines a NumericUpDown that shows and
 * parses hexadecimal. Both update methods detach the custom change handlers first and reattach
 * them last, because setting Checked, Value or SelectedIndex raises the matching change event.
 * Detaching means those handlers do not run while the dialog is being filled. The processor ID
 * decides which clock-source and USB options stay enabled, and it can overwrite the saved index
 * fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;



namespace A2B
{
    public partial class adi_a2b_target_properties_win : System.Windows.Forms.Form
    {
        
        /// <summary>
        /// Each handler detached here must also be re-added in AssignCustomEvents, otherwise it
        /// stays off after the dialog is refreshed.
        /// </summary>
        private void RemoveCustomEvents()
        {
            this.chkBxSaveInEEPROM.CheckedChanged -= new EventHandler(chkBxSaveInEEPROM_CheckedChanged);
            this.chkBxLED9.CheckedChanged -= new EventHandler(chkBxLED9_CheckedChanged);
            this.chkBxOptical.CheckedChanged -= new EventHandler(chkBxOptical_CheckedChanged);
            this.chkBxBeep.CheckedChanged -= new EventHandler(chkBxBeep_CheckedChanged);
            this.cmbxI2CRate.SelectedIndexChanged -= new EventHandler(cmbxI2CRate_SelectedIndexChanged);
            this.rbTargetProcessor.CheckedChanged -= new EventHandler(rbTargetProcessor_CheckedChanged);
            this.rbMasterCodec.CheckedChanged -= new EventHandler(rbMasterCodec_CheckedChanged);
            this.nUpReDiscInterval.ValueChanged -= new EventHandler(ReDiscovery_interval_changed);
            this.rbUnified.CheckedChanged -= new EventHandler(rbUnified_CheckedChanged);
            this.rbLegacy.CheckedChanged -= new EventHandler(rbLegacy_CheckedChanged);
            this.chkBxTrace.CheckedChanged -= new EventHandler(chkBxTrace_Checked);
            this.ChkBxSeqChart.CheckedChanged -= new EventHandler(ChkBxSeqChart_Checked);
            this.chkListBxDomain.ItemCheck -= new ItemCheckEventHandler(ChkListBxDomain_ItemChecked);
            this.btSeqView.Enter -= new EventHandler(btSeqView_Click);
            this.ChkListBxTrace.ItemCheck -= new ItemCheckEventHandler(ChkListBxTrace_ItemChecked);
            this.chkBxEnXtalkFix.CheckedChanged -= new EventHandler(chkBxEnXtalkFix_CheckedChanged);
            this.cbOvrSelfDisc.CheckedChanged -= new EventHandler(cbOvrSelfDisc_CheckedChanged);
        }

        /// <summary>
        /// Each call adds every handler again, so it must stay paired with RemoveCustomEvents.
        /// Without that pairing, a handler would be attached twice and run twice per user change.
        /// </summary>
        private void AssignCustomEvents()
        {
            this.chkBxSaveInEEPROM.CheckedChanged += new EventHandler(chkBxSaveInEEPROM_CheckedChanged);
            this.chkBxLED9.CheckedChanged += new EventHandler(chkBxLED9_CheckedChanged);
            this.chkBxOptical.CheckedChanged += new EventHandler(chkBxOptical_CheckedChanged);
            this.chkBxBeep.CheckedChanged += new EventHandler(chkBxBeep_CheckedChanged);
            this.cmbxI2CRate.SelectedIndexChanged += new EventHandler(cmbxI2CRate_SelectedIndexChanged);
            this.rbTargetProcessor.CheckedChanged += new EventHandler(rbTargetProcessor_CheckedChanged);
            this.rbMasterCodec.CheckedChanged += new EventHandler(rbMasterCodec_CheckedChanged);
            this.nUpReDiscInterval.ValueChanged += new EventHandler(ReDiscovery_interval_changed);
            this.rbUnified.CheckedChanged += new EventHandler(rbUnified_CheckedChanged);
            this.rbLegacy.CheckedChanged += new EventHandler(rbLegacy_CheckedChanged);
            this.chkBxTrace.CheckedChanged += new EventHandler(chkBxTrace_Checked);
            this.ChkBxSeqChart.CheckedChanged += new EventHandler(ChkBxSeqChart_Checked);
            this.chkListBxDomain.ItemCheck += new ItemCheckEventHandler(ChkListBxDomain_ItemChecked);
            this.btSeqView.Enter += new EventHandler(btSeqView_Click);
            this.ChkListBxTrace.ItemCheck += new ItemCheckEventHandler(ChkListBxTrace_ItemChecked);
            this.chkBxEnXtalkFix.CheckedChanged += new EventHandler(chkBxEnXtalkFix_CheckedChanged);
            this.cbOvrSelfDisc.CheckedChanged += new EventHandler(cbOvrSelfDisc_CheckedChanged);
        }

        /// <summary>
        /// Refreshes the controls from the form's saved fields only; trace, sequence-chart,
        /// self-discovery and crosstalk settings are left as they are.
        /// </summary>
        private void UpdateTargetPropertiesWin()
        {
            this.btnWrite.Focus();

            // Must come before any control assignment below so those assignments do not reach the
            // change handlers.
            RemoveCustomEvents();

            // The width combos are reset to fixed indices on every refresh rather than restored
            // from saved state.
            cmbxAddrWidth.SelectedIndex = 1; // Default is 2 bytes for Address width
            cmbxDataWidth.SelectedIndex = 0; // Default is 1 bytes for Data width

            // A bStackInterface of 0 selects the unified interface with no scrolling on tabPage1;
            // any other value selects legacy and lets the page scroll.
            if (bStackInterface == 0)
            {
                rbUnified.Checked = true;
                tabPage1.AutoScroll = false;
            }
            else
            {
                rbLegacy.Checked = true;
                tabPage1.AutoScroll = true;
            }

            // A bDscvryIdx of 1, 2 or 3 picks the modified, optimized or advanced mode; 0 or any
            // other value falls back to simple mode.
            if (bDscvryIdx == 1)
            {
                rbModifiedMode.Checked = true;
            }
            else if (bDscvryIdx == 2)
            {
                rbOptimizedMode.Checked = true;
            }
            else if (bDscvryIdx == 3)
            {
                rbAdvancedMode.Checked = true;
            }
            else
            {
                rbSimpleMode.Checked = true;
            }

            // SHARC takes the target processor as clock source; other processors keep the saved choice.
            if (nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC)
            {
                // This writes the field itself, so the saved clock-source choice is replaced by 0,
                // and the clock block below picks the target processor. The four boxes are
                // disabled but can still be checked by the flags further down.
                bNwClkSrcIdx = 0;
                chkBxBeep.Enabled = false;
                chkBxLED9.Enabled = false;
                chkBxOptical.Enabled = false;
                chkBxSaveInEEPROM.Enabled = false;

            }


            // Set the clock source options
            if (bNwClkSrcIdx == 1)
            {
                lclTargetProperties.eNtwkClkSrc = NodeProperties.RALDAREN_A2B_NETWORK_CLK_SOURCE.RALDAREN_A2B_CODEC;
                rbMasterCodec.Checked = true;
                rbMasterCodec.Enabled = true;
                rbTargetProcessor.Checked = false;
                rbTargetProcessor.Enabled = false;
            }
            else
            {
                lclTargetProperties.eNtwkClkSrc = NodeProperties.RALDAREN_A2B_NETWORK_CLK_SOURCE.RALDAREN_A2B_TARGETPROCESSOR;
                rbTargetProcessor.Checked = true;
                rbTargetProcessor.Enabled = true;
                rbMasterCodec.Checked = false;
                rbMasterCodec.Enabled = false;
            }

            // Only BF527 picks between USBi (bTargetCommIdx 0) and bulk USB (any other value).
            // Other processors have bTargetCommIdx reset to 0 and the bulk button disabled.
            // Enabled on the bulk button is not set here in the BF527 branch.
            if (nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527)
            {
                if (bTargetCommIdx == 0)
                {
                    rbBulkUsb.Checked = false;
                    rbUsbi.Checked = true;
                }
                else
                {
                    rbBulkUsb.Checked = true;
                    rbUsbi.Checked = false;
                }
            }
            else
            {
                bTargetCommIdx = 0;
                rbBulkUsb.Checked = false;
                rbBulkUsb.Enabled = false;
                rbUsbi.Checked = true;
            }

            // These flags only ever check boxes; a false flag leaves the box's current state
            // unchanged.
            if (bBeepChkStatus == true)
            {
                chkBxBeep.Checked = true;
            }

            if (bOpticalChkStatus == true)
            {
                chkBxOptical.Checked = true;
            }

            if (bLED9ChkStatus == true)
            {
                chkBxLED9.Checked = true;
            }

            if (bEEPROMChkStatus == true)
            {
                chkBxSaveInEEPROM.Checked = true;
            }
            if (bAutoDiscoveryOnPDChkStatus == true)
                chkBxAutoDiscoveryOnPDFault.Checked = true;
            if (bEnableLineFaultChkStatus == true)
                chkBxEnableLineFaultDiag.Checked = true;
            if (bEnablePostDiscFaultChkStatus == true)
                chkBxPostDiscLineDiag.Checked = true;
            if (bAutoResetCriticalChkStatus == true)
                chBoxAutoResetCritical.Checked = true;
            // Each assigned value must lie within the control's Minimum and Maximum, or the Value
            // setter throws ArgumentOutOfRangeException.
            nupNumAttemptsFault.Value = nNumRediscoveryAttempts;
            nUpReDiscInterval.Value = RediscoveryInterval;
            nupDiscoveryStartDelay.Value = nDiscoveryStartDelay;

            // nI2CRate is used directly as the combo index, so it must be a valid item index.
            cmbxI2CRate.SelectedIndex = lclTargetProperties.oSysDbSettings.nI2CRate;

            this.chkBxAutoApplyRegSettings.ForeColor = System.Drawing.Color.Black;
            this.chkBxAutoApplyRegSettings.BackColor = System.Drawing.Color.Transparent;

            this.chBoxAutoResetCritical.ForeColor = System.Drawing.Color.Black;
            this.chBoxAutoResetCritical.BackColor = System.Drawing.Color.Transparent;

            this.chkBxAutoDiscoveryOnPDFault.ForeColor = System.Drawing.Color.Black;
            this.chkBxAutoDiscoveryOnPDFault.BackColor = System.Drawing.Color.Transparent;

            // Auto rediscovery can only be changed while post-discovery line diagnostics is
            // checked. The interval and attempt counts need that box both checked and enabled. For
            // example, with post-discovery unchecked and auto checked, the auto box is disabled
            // and both counts are disabled too.
            chkBxAutoDiscoveryOnPDFault.Enabled = chkBxPostDiscLineDiag.Checked;


            nUpReDiscInterval.Enabled = chkBxAutoDiscoveryOnPDFault.Checked && chkBxAutoDiscoveryOnPDFault.Enabled;
            nupNumAttemptsFault.Enabled = chkBxAutoDiscoveryOnPDFault.Checked && chkBxAutoDiscoveryOnPDFault.Enabled;

            // Reattached last so later user changes reach the handlers again.
            AssignCustomEvents();
        }

        /// <summary>
        /// Does the same as the parameterless overload and additionally sets the SPI command width
        /// and the debug trace and sequence-chart controls from oTargetProperties. It also sets the
        /// override-self-discovery and crosstalk boxes from it. The ref parameter is only read.
        /// </summary>
        private void UpdateTargetPropertiesWin(ref A2B.NodeProperties.ADI_A2B_TARGET_PROPERTIES oTargetProperties)
        {
            this.btnWrite.Focus();

            RemoveCustomEvents();

            cmbxAddrWidth.SelectedIndex = 1; // Default is 2 bytes for Address width
            cmbxSPICmdWidth.SelectedIndex = 0;
            cmbxDataWidth.SelectedIndex = 0; // Default is 1 bytes for Data width

            if (bStackInterface == 0)
            {
                rbUnified.Checked = true;
                tabPage1.AutoScroll = false;
            }
            else
            {
                rbLegacy.Checked = true;
                tabPage1.AutoScroll = true;
            }

            if (bDscvryIdx == 1)
            {
                rbModifiedMode.Checked = true;
            }
            else if (bDscvryIdx == 2)
            {
                rbOptimizedMode.Checked = true;
            }
            else if (bDscvryIdx == 3)
            {
                rbAdvancedMode.Checked = true;
            }
            else
            {
                rbSimpleMode.Checked = true;
            }

            if (nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC)
            {
                bNwClkSrcIdx = 0;
                chkBxBeep.Enabled = false;
                chkBxLED9.Enabled = false;
                chkBxOptical.Enabled = false;
                chkBxSaveInEEPROM.Enabled = false;
            }


            // Set the clock source options
            if (bNwClkSrcIdx == 1)
            {
                lclTargetProperties.eNtwkClkSrc = NodeProperties.RALDAREN_A2B_NETWORK_CLK_SOURCE.RALDAREN_A2B_CODEC;
                rbMasterCodec.Checked = true;
                rbMasterCodec.Enabled = true;
                rbTargetProcessor.Checked = false;
                rbTargetProcessor.Enabled = false;
            }
            else
            {
                lclTargetProperties.eNtwkClkSrc = NodeProperties.RALDAREN_A2B_NETWORK_CLK_SOURCE.RALDAREN_A2B_TARGETPROCESSOR;
                rbTargetProcessor.Checked = true;
                rbTargetProcessor.Enabled = true;
                rbMasterCodec.Checked = false;
                rbMasterCodec.Enabled = false;
            }

            if (nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527)
            {
                if (bTargetCommIdx == 0)
                {
                    rbBulkUsb.Checked = false;
                    rbUsbi.Checked = true;
                }
                else
                {
                    rbBulkUsb.Checked = true;
                    rbUsbi.Checked = false;
                }
            }
            else
            {
                bTargetCommIdx = 0;
                rbBulkUsb.Checked = false;
                rbBulkUsb.Enabled = false;
                rbUsbi.Checked = true;
            }

            if (bBeepChkStatus == true)
            {
                chkBxBeep.Checked = true;
            }

            if (bOpticalChkStatus == true)
            {
                chkBxOptical.Checked = true;
            }

            if (bLED9ChkStatus == true)
            {
                chkBxLED9.Checked = true;
            }

            if (bEEPROMChkStatus == true)
            {
                chkBxSaveInEEPROM.Checked = true;
            }

            if (bAutoDiscoveryOnPDChkStatus == true)
                chkBxAutoDiscoveryOnPDFault.Checked = true;
            if (bEnableLineFaultChkStatus == true)
                chkBxEnableLineFaultDiag.Checked = true;
            if (bEnablePostDiscFaultChkStatus == true)
                chkBxPostDiscLineDiag.Checked = true;
            if (bAutoResetCriticalChkStatus == true)
                chBoxAutoResetCritical.Checked = true;
            nupNumAttemptsFault.Value = nNumRediscoveryAttempts;
            nUpReDiscInterval.Value = RediscoveryInterval;
            nupDiscoveryStartDelay.Value = nDiscoveryStartDelay;

            cmbxI2CRate.SelectedIndex = lclTargetProperties.oSysDbSettings.nI2CRate;

            
            //SEQ CHART
            this.ChkBxSeqChart.Checked = oTargetProperties.oStackDebug.bSeqChart;
            //TEXT TRACE
            this.chkBxTrace.Checked = oTargetProperties.oStackDebug.bTrace;
            // The loop runs over the list's item count, so TraceLevel needs at least that many
            // entries; item i is checked exactly when TraceLevel[i] is true.
            for (int i = 0; i < ChkListBxTrace.Items.Count; i++)
            {
                if (oTargetProperties.oStackDebug.TraceLevel[i])
                {
                    ChkListBxTrace.SetItemCheckState(i, CheckState.Checked);
                }
                else
                {
                    ChkListBxTrace.SetItemCheckState(i, CheckState.Unchecked);
                }
            }
            // Same rule as the level list: TraceDomain needs at least as many entries as
            // chkListBxDomain has items.
            for (int i = 0; i < chkListBxDomain.Items.Count; i++)
            {
                if (oTargetProperties.oStackDebug.TraceDomain[i])
                {
                    chkListBxDomain.SetItemCheckState(i, CheckState.Checked);
                }
                else
                {
                    chkListBxDomain.SetItemCheckState(i, CheckState.Unchecked);
                }
            }

            // The level and domain lists can be edited only while text trace is on.
            ChkListBxTrace.Enabled = chkBxTrace.Checked;
            chkListBxDomain.Enabled = chkBxTrace.Checked;
            // FilePath is joined to the file name with no separator, so it must already end with
            // one. The view button is enabled only when trace.txt exists and trace is on.
            if (File.Exists(oTargetProperties.oStackDebug.FilePath + "trace.txt"))
            {
                btTraceView.Enabled = chkBxTrace.Checked;
            }
            else
            {
                btTraceView.Enabled = false;
            }            
            // Either output file is enough, but the button is enabled only when sequence chart is
            // also checked; otherwise it stays disabled.
            if (File.Exists(oTargetProperties.oStackDebug.FilePath + "seq_char.csv") || File.Exists(oTargetProperties.oStackDebug.FilePath + "seq_chart.jpg"))
            {
                btSeqView.Enabled = ChkBxSeqChart.Checked;
            }
            else
            {
                btSeqView.Enabled = false;
            }


            chkBxAutoDiscoveryOnPDFault.Enabled = chkBxPostDiscLineDiag.Checked;
            nUpReDiscInterval.Enabled = chkBxAutoDiscoveryOnPDFault.Checked && chkBxAutoDiscoveryOnPDFault.Enabled;
            nupNumAttemptsFault.Enabled = chkBxAutoDiscoveryOnPDFault.Checked && chkBxAutoDiscoveryOnPDFault.Enabled;

            // Set before AssignCustomEvents so their CheckedChanged handlers do not fire during
            // the refresh.
            cbOvrSelfDisc.Checked = oTargetProperties.bOverrideSelfDisc;
            chkBxEnXtalkFix.Checked = oTargetProperties.bEnXtalkFix;

            AssignCustomEvents();
        }


        #region "Decimal Hexadecimal Numeric UpDown"
        /// <summary>
        /// Displays Value as "0x" followed by at least m_nHexLength upper-case hex digits and
        /// parses typed text as base 16. The range runs from 0 to UInt32.MaxValue.
        /// </summary>
        public class HexNumericUpDown : System.Windows.Forms.NumericUpDown
        {
            public int m_nHexLength;
            public HexNumericUpDown()
            {
                m_nHexLength = 2;
                Hexadecimal = true;
                Minimum = 0;
                base.Maximum = UInt32.MaxValue;
            }

            /// <summary>
            /// Hidden from designer serialization, so designer-generated code does not write a
            /// Maximum that would replace the UInt32.MaxValue set in the constructor; get and set
            /// only pass through to the base.
            /// </summary>
            [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
            public new decimal Maximum
            {
                get { return base.Maximum; }
                set { base.Maximum = value; }
            }

            /// <summary>
            /// Typed text is parsed into Value first, then the text is rebuilt from Value. For
            /// example, Value 26 with length 2 gives "0x1A" and with length 4 gives "0x001A". Value
            /// 0x1234 with length 2 gives "0x1234", since X2 only sets a minimum width. An empty
            /// text box is left empty.
            /// </summary>
            protected override void UpdateEditText()
            {
                if (UserEdit == true)
                {
                    this.HexParseEditText();
                }

                if (!string.IsNullOrEmpty(base.Text))
                {
                    // Marks the text change as programmatic so the base control does not treat it
                    // as user editing.
                    this.ChangingText = true;
                    String newHex = System.Convert.ToInt64(Value).ToString("X" + m_nHexLength);
                    base.Text = "0x" + newHex;
                    // Places the caret at m_nHexLength + 2, the end of a padded value; when the
                    // value has more digits than m_nHexLength, the caret lands before the last
                    // ones.
                    Select(m_nHexLength + 2, 0);
                    base.ForeColor = System.Drawing.Color.Green;
                }
            }

            /// <summary>
            /// On validation the typed text is parsed and then shown again in the standard 0x form.
            /// </summary>
            protected override void ValidateEditText()
            {
                this.HexParseEditText();
                this.UpdateEditText();
            }

            /// <summary>
            /// Base-16 Convert.ToInt64 accepts an optional 0x prefix, so the displayed "0x1A"
            /// parses back to 26. Text that is not hex throws and is ignored, leaving Value
            /// unchanged. A value outside Minimum or Maximum makes the Value setter throw, which is
            /// also ignored.
            /// </summary>
            private void HexParseEditText()
            {
                try
                {
                    if (!string.IsNullOrEmpty(base.Text))
                    {
                        Value = System.Convert.ToInt64(base.Text, 16);
                    }
                    return;
                }
                catch
                {
                    return;
                }
                finally
                {
                    // UserEdit is cleared in every case, including a failed parse, so the same
                    // text is not parsed again on the next update.
                    UserEdit = false;
                }
            }

            /// <summary>
            /// Changing the length does not redraw the text; the new width shows on the next
            /// UpdateEditText.
            /// </summary>
            [DefaultValue(0x7FFFFFFFFFFFFFFF)]
            public Int32 HexLength
            {
                get
                {
                    return (m_nHexLength);
                }
                set
                {
                    m_nHexLength = value;
                }
            }
        }

        #endregion


    }
}
