using System;
using System.Drawing;
using System.Windows.Forms;

namespace A2B
{
    public partial class adi_a2b_target_properties_win : System.Windows.Forms.Form
    {
        private void btnWrite_Click(object sender, EventArgs e)
        {
            if (nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
            {
                Analog.Logging.SigmaMessageBox.Show(Strings_en_US.t_InvalidProcessor,
                    Strings_en_US.Information, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                //If processor is BF527 or SHARC; then:
                //Open board USB connection
                //Build commands array and send  to board
                //The processor takes care of write; so Host gets no error or response
                //So display the register written value, always						
                if (nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527 ||
                     nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC)
                {
                    //Ensure USB connection to the evaluation SW board
                    usbStatus = usb.Connection();
                    if (usbStatus != Strings_en_US.Connection)
                    {
                        Analog.Logging.SigmaMessageBox.Show(Strings_en_US.t_noDeviceFound,
                            Strings_en_US.Information, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    else
                    {
                        btnWrite.Enabled = false;
                        btnRead.Enabled = false;

                        string OutAddrStr = string.Format("{0:X" + nRegAddrWidth.ToString() + "}", nRegAddrVal);
                        //Display result and exit
                        uint nBytesRead = nRegDataWidth;
                        uint nReadCount = 1;
                        string resultStr = Strings_en_US.PendingOPs;
                        bool pbBackGroundTask = false;
                        uint n_A2B_PARAM_Index = 0;
                        uint[] A2B_PARAMS = new uint[1500];
                        uint[] A2B_RESPONSE;
                        byte[] buffer = new byte[6000];
                        A2B_PARAMS[n_A2B_PARAM_Index++] = (uint)USB_MSG_TYPE.SPI_TARGET_OPERATION;
                        A2B_PARAMS[n_A2B_PARAM_Index++] = 0;
                        A2B_PARAMS[n_A2B_PARAM_Index++] = (uint)nProcessorID;
                        A2B_PARAMS[n_A2B_PARAM_Index++] = nPeripheralI2CAddr;
                        A2B_PARAMS[n_A2B_PARAM_Index++] = nRegAddrWidth;
                        A2B_PARAMS[n_A2B_PARAM_Index++] = nRegAddrVal;
                        A2B_PARAMS[n_A2B_PARAM_Index++] = nRegDataWidth;
                        A2B_PARAMS[n_A2B_PARAM_Index++] = (uint)WRITE_MODE;
                        A2B_PARAMS[n_A2B_PARAM_Index++] = nRegDataVal;

                        A2B_PARAMS[1] = n_A2B_PARAM_Index; //length at 1

                        if (usb.Write(A2B_PARAMS))
                        {
                            //Read response
                            buffer = usb.Read(ref pbBackGroundTask);
                            if (pbBackGroundTask)
                            {
                                A2B_RESPONSE = new uint[(buffer.Length / 4)];
                                System.Buffer.BlockCopy(buffer, 0, A2B_RESPONSE, 0, buffer.Length);
                                uint wPktType = A2B_RESPONSE[0];
                                uint MxStatCnt = A2B_RESPONSE[1];
                                NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID MxPrcsr = (NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID)A2B_RESPONSE[2];
                                uint MxAddr = A2B_RESPONSE[4];
                                string OutAddr_stat = string.Format("{0:X" + nRegAddrWidth.ToString() + "}", A2B_RESPONSE[5]);
                                nBytesRead = A2B_RESPONSE[6];
                                nReadCount = A2B_RESPONSE[7];
                                //Check response packet and processor info
                                if (wPktType == 0x400C && MxPrcsr == nProcessorID)
                                {
                                    //Flag - operation successful or not						
                                    uint dFlag = A2B_RESPONSE[(MxStatCnt - 1)];
                                    resultStr = string.Format("{0:X" + nRegDataWidth.ToString() + "}", nRegDataVal);
                                    if (dFlag == 1)  //PASS
                                    {
                                        //Data written successfully
                                        SetTargetOpStatus = 0;  //DISPLAY
                                    }
                                    else
                                    {
                                        //Failed operation
                                        //To highlight the value and expected address fields
                                        txtBxRegData.ForeColor = Color.Blue;
                                        hexUpDownAddress.ForeColor = Color.Blue;
                                        SetTargetOpStatus = 1; //Dont display
                                    }
                                }
                            }
                            else
                            {
                                SetTargetOpStatus = 1; //Dont display; invalid response
                            }
                        }
                        else
                        {
                            SetTargetOpStatus = 1; //Dont display; invalid response
                        }
                        SetTargetOpMode = Strings_en_US.t_Comm_Prgm;

                        //Display results anyway for write command
                        Analog.BaseLib.IC.Package pkg = new Analog.BaseLib.IC.Package(this, Ad2410IC, null);
                        pkg.deviceAddress = (int)nPeripheralI2CAddr;
                        pkg.RegisterByteLength = (int)nRegAddrWidth;
                        pkg.address = nRegAddrVal;
                        pkg.values = new byte[nRegDataWidth];
                        pkg.spiCmd = SPICmdVal;
                        pkg.spiCmdWidth = SPICmdWidth;
                        uint nValue = nRegDataVal;
                        byte n = 0;
                        while (n < pkg.values.Length)
                        {
                            pkg.values[pkg.values.Length - 1 - n] =
                                (byte)(nValue & 0xff);
                            nValue = nValue >> 8;
                            n++;
                        }
                        Display_Peripheral_Result(pkg, nBytesRead, nReadCount, resultStr, directPrmInterface);
                        DirectI2CCommandInfo.AddCommand(Strings_en_US.t_Comm_Prgm, //Command
                                                         pkg, //Command Data 
                                                         (int)nRegDataWidth, //Number of register
                                                         "", //Result or format
                                                         directPrmInterface); //Operation type
                        Target_displayBanner = false;
                        btnWrite.Enabled = true;
                        btnRead.Enabled = true;
                        txtBxRegData.Select(0, 2);
                        btnWrite.Focus();
                        return;
                    }
                }
                //Else
                //Send command to FGUI - Comm interface
                if (Ad2410IC.GetPCComStatus())
                {
                    usbStatus = Strings_en_US.Connection;
                }
                else
                {
                    usbStatus = "";
                }


                if (usbStatus == Strings_en_US.Connection)  //<----DO NOT REMOVE
                {
                    uint n;
                    //Pack Package structure for transmission
                    Analog.BaseLib.IC.Package pkg = new Analog.BaseLib.IC.Package(this, Ad2410IC, null);
                    //DEVICE ADDRESS
                    pkg.deviceAddress = (int)nPeripheralI2CAddr << 1;
                    //DEVICE REGISTER BYTE LENGTH
                    pkg.RegisterByteLength = (int)nRegAddrWidth;
                    //SPI command width
                    pkg.spiCmdWidth = SPICmdWidth;
                    //SPI Read or Write command
                    pkg.spiCmd = SPICmdVal;
                    //DEVICE REGISTER ADDRESS
                    pkg.address = nRegAddrVal;
                    //WRITE MODE
                    pkg.mode = 0;
                    //DATA
                    pkg.values = new byte[nRegDataWidth];
                    pkg.parameterName = Strings_en_US.t_Comm_Prgm;

                    uint nValue = nRegDataVal;

                    for (n = 0; n < nRegDataWidth; n++)
                    {
                        pkg.values[nRegDataWidth - 1 - n] =
                            (byte)(nValue & 0xff);
                        nValue = nValue >> 8;
                    }
                    //Send it witin Register window only
                    Ad2410IC.currentInterface = directPrmInterface;

                    //Write to Register
                    Boolean Status = Ad2410IC.Write(pkg);
                    //Display result and exit
                    string resultStr = string.Format("{0:X" + nRegDataWidth.ToString() + "}", nRegDataVal);
                    String OutAddrStr = string.Format("{0:X" + nRegAddrWidth.ToString() + "}", nRegAddrVal);
                    SetTargetOpMode = Strings_en_US.t_Comm_Prgm;
                    if (Status)
                    {
                        SetTargetOpStatus = 0; //Display
                    }
                    else //display error to user
                    {
                        SetTargetOpStatus = 1; //Dont Display
                    }

                    //Display results anyway for writes
                    Display_Peripheral_Result(pkg, nRegDataWidth, 1, resultStr, directPrmInterface);
                    DirectI2CCommandInfo.AddCommand(Strings_en_US.t_Comm_Prgm, //Command
                                                     pkg, //Command Data 
                                                     (int)nRegDataWidth, //Number of register
                                                     "", //Result or format
                                                     directPrmInterface); //Operation type
                    Target_displayBanner = false;
                    //End of Write
                }
                else //NO USB CONNECTION
                {
                    String USBPort = "";
                    USBPort = (Ad2410IC.nCommInterface).ToString();
                    Analog.Logging.SigmaMessageBox.Show(USBPort + Strings_en_US.tinfoNoConnect,
                    Strings_en_US.Information, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        private void txtBxI2CAddr_TextChanged(object sender, EventArgs e)
        {
            //Check for length - check if user entered 0x before
            if (((TextBoxBase)sender).Text.Length > 2 ||
                (((TextBoxBase)sender).Text.Length == 1 && ((TextBoxBase)sender).Text != ""))
            {
                if (((TextBoxBase)sender).Text.Length == 1)
                {
                    ((TextBoxBase)sender).Text = "0x" + ((TextBoxBase)sender).Text;
                    ((TextBoxBase)sender).Select(3, 0);
                }
                try
                {
                    ((TextBoxBase)sender).ForeColor = Color.Green;
                    nPeripheralI2CAddr = ConverttoHex(((TextBoxBase)sender).Text);
                }
                catch (System.FormatException E)
                {
                    DialogResult message = Analog.Logging.SigmaMessageBox.Show(Strings_en_US.tErrI2CAddress + "\n\n" + E,
                                            Strings_en_US.Information, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    ((TextBoxBase)sender).Text = "0";
                    ((TextBoxBase)sender).Focus();
                }
            }
        }

        private void rbSimpleMode_CheckedChanged(object sender, EventArgs e)
        {
            bDscvryIdx = 5;
            if (rbSimpleMode.Checked)
            {
                bDscvryIdx = 0;
                lclTargetProperties.eDsvryMode = NodeProperties.RALDAREN_A2B_DISCOVERY_MODE.A2B_SIMPLE_DISCOVERY;
                if (PropertiesChanged != null)
                    PropertiesChanged(null, null);
            }
        }

        private void rbModifiedMode_CheckedChanged(object sender, EventArgs e)
        {
            bDscvryIdx = 5;
            if (rbModifiedMode.Checked)
            {
                bDscvryIdx = 1;
                lclTargetProperties.eDsvryMode = NodeProperties.RALDAREN_A2B_DISCOVERY_MODE.A2B_MODIFIED_DISCOVERY;
                if (PropertiesChanged != null)
                    PropertiesChanged(null, null);
            }
        }

        private void rbOptimizedMode_CheckedChanged(object sender, EventArgs e)
        {
            bDscvryIdx = 5;
            if (rbOptimizedMode.Checked)
            {
                bDscvryIdx = 2;
                lclTargetProperties.eDsvryMode = NodeProperties.RALDAREN_A2B_DISCOVERY_MODE.A2B_OPTIMIZED_DISCOVERY;
                if (PropertiesChanged != null)
                    PropertiesChanged(null, null);
            }
        }

        private void rbLegacy_CheckedChanged(object sender, EventArgs e)
        {
            if (rbLegacy.Checked)
            {
                bStackInterface = 1;
                lclTargetProperties.eStackInterface = NodeProperties.RALDAREN_A2B_STACK_INTERFACE.LEGACY;
            }
        }

        private void rbUnified_CheckedChanged(object sender, EventArgs e)
        {
            if (rbUnified.Checked)
            {
                bStackInterface = 0;
                lclTargetProperties.eStackInterface = NodeProperties.RALDAREN_A2B_STACK_INTERFACE.UNIFIED;
            }
        }

        private void rbAdvancedMode_CheckedChanged(object sender, EventArgs e)
        {
            bDscvryIdx = 5;
            if (rbAdvancedMode.Checked)
            {
                bDscvryIdx = 3;
                lclTargetProperties.eDsvryMode = NodeProperties.RALDAREN_A2B_DISCOVERY_MODE.A2B_ADVANCED_DISCOVERY;
                if (PropertiesChanged != null)
                    PropertiesChanged(null, null);
            }
        }

        private void rbTargetProcessor_CheckedChanged(object sender, EventArgs e)
        {
            if (rbTargetProcessor.Checked)
            {
                bNwClkSrcIdx = 0;
                lclTargetProperties.eNtwkClkSrc = NodeProperties.RALDAREN_A2B_NETWORK_CLK_SOURCE.RALDAREN_A2B_TARGETPROCESSOR;
            }
        }

        private void rbMasterCodec_CheckedChanged(object sender, EventArgs e)
        {
            if (rbMasterCodec.Checked)
            {
                bNwClkSrcIdx = 1;
                lclTargetProperties.eNtwkClkSrc = NodeProperties.RALDAREN_A2B_NETWORK_CLK_SOURCE.RALDAREN_A2B_CODEC;
            }
        }

        private void rbBulkUSB_CheckedChanged(object sender, EventArgs e)
        {
            if (rbBulkUsb.Checked)
            {
                bTargetCommIdx = 1;
                lclTargetProperties.eCommInterface = NodeProperties.RALDAREN_A2B_TARGET_COMM_INTERFACE.BULKUSB;
            }
        }

        private void rbUsbi_CheckedChanged(object sender, EventArgs e)
        {
            if (rbUsbi.Checked)
            {
                bTargetCommIdx = 0;
                lclTargetProperties.eCommInterface = NodeProperties.RALDAREN_A2B_TARGET_COMM_INTERFACE.USBi;
            }
        }


        private void downloadTargetProperties()
        {
            try
            {
                Form AdvTargetWindow = Application.OpenForms["adi_a2b_target_properties_win"];
                if (AdvTargetWindow.GetType().GetProperty("IsSequencerUpdating").GetValue(AdvTargetWindow, null).ToString() != "False")
                {
                    return;
                }
            }
            catch (Exception) { }
            if (nProcessorID != NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
            {
                if (nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527 ||
                    nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC ||
                    nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED)
                {
                    //Ensure USB connection to the evaluation SW board
                    usbStatus = usb.Connection();
                    if (usbStatus == Strings_en_US.Connection)
                    {
                        uint n_A2B_PARAM_Index = 0;
                        uint[] u_BF527_CMD = new uint[1500];
                        u_BF527_CMD[n_A2B_PARAM_Index++] = (uint)USB_MSG_TYPE.A2B_SET_TARGET_PROPERTIES;
                        u_BF527_CMD[n_A2B_PARAM_Index++] = (uint)PARAMETER_ADDRESS.A2B_PARAM_TARGET_PROPERTIES;
                        u_BF527_CMD[n_A2B_PARAM_Index++] = (uint)lclTargetProperties.eDsvryMode; /* A2B_NODE_DESCOVERY_MODE */
                        u_BF527_CMD[n_A2B_PARAM_Index++] = (uint)lclTargetProperties.eNtwkClkSrc; /* master source codec or target */
                        u_BF527_CMD[n_A2B_PARAM_Index++] = Convert.ToUInt32(lclTargetProperties.oSysDbSettings.bBeepOnError);  /* beep target on error */
                        u_BF527_CMD[n_A2B_PARAM_Index++] = Convert.ToUInt32(lclTargetProperties.oSysDbSettings.bToggleOpticalSig);  /* whether to flip twi direction in optical full duplex mode */
                        u_BF527_CMD[n_A2B_PARAM_Index++] = Convert.ToUInt32(lclTargetProperties.oSysDbSettings.bLED9);  /* Enable target LED9 for data activity */
                        u_BF527_CMD[n_A2B_PARAM_Index++] = Convert.ToUInt32(lclTargetProperties.oSysDbSettings.bSaveInEEPROM);  /* Save Settings in EEPROM for next target power cycle */
                        u_BF527_CMD[n_A2B_PARAM_Index++] = Convert.ToUInt32(lclTargetProperties.oLineFaultDbSettings.bAutoDiscoveryOnPDFault); /* Automatically reattempt discovery on powerdown */
                        u_BF527_CMD[n_A2B_PARAM_Index++] = Convert.ToUInt32(lclTargetProperties.oLineFaultDbSettings.bEnableLineFaultDiag); /* check for line faults on discovery */
                        u_BF527_CMD[n_A2B_PARAM_Index++] = Convert.ToUInt32(lclTargetProperties.oSysDbSettings.nI2CRate); /* I2C bus speed */
                        u_BF527_CMD[n_A2B_PARAM_Index++] = Convert.ToUInt32(lclTargetProperties.oLineFaultDbSettings.bEnablePostDiscFaultDiag); /* check for post discovery line faults on discovery */
                        u_BF527_CMD[1] = n_A2B_PARAM_Index; //length
                        if (!usb.Write(u_BF527_CMD))
                        {
                            Analog.Logging.SigmaMessageBox.Show(Strings_en_US.tinfoWriteFail, Strings_en_US.Information, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                    }
                    else
                    {
                        Analog.Logging.SigmaMessageBox.Show(Strings_en_US.tinfoOnlyFGUIDevSupported,
                                Strings_en_US.Information, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
            }
        }

        private void chkBxBeep_CheckedChanged(object sender, EventArgs e)
        {
            bBeepChkStatus = chkBxBeep.Checked;
            lclTargetProperties.oSysDbSettings.bBeepOnError = bBeepChkStatus;
            if (lclTargetProperties.nProcessorID != NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID && usbStatus == Strings_en_US.Connection)
            {
                //download the above to targetProcessor.
                downloadTargetProperties();
            }
        }

        private void chkBxOptical_CheckedChanged(object sender, EventArgs e)
        {
            bOpticalChkStatus = chkBxOptical.Checked;
            lclTargetProperties.oSysDbSettings.bToggleOpticalSig = bOpticalChkStatus;
            if (lclTargetProperties.nProcessorID != NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID && usbStatus == Strings_en_US.Connection)
            {
                //download the above to targetProcessor.
                downloadTargetProperties();
            }
        }

        private void chkBxLED9_CheckedChanged(object sender, EventArgs e)
        {
            bLED9ChkStatus = chkBxLED9.Checked;
            lclTargetProperties.oSysDbSettings.bLED9 = bLED9ChkStatus;
            if (lclTargetProperties.nProcessorID != NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID && usbStatus == Strings_en_US.Connection)
            {
                //download the above to targetProcessor.
                downloadTargetProperties();
            }
        }

        private void chkBxSaveInEEPROM_CheckedChanged(object sender, EventArgs e)
        {
            bEEPROMChkStatus = chkBxSaveInEEPROM.Checked;
            lclTargetProperties.oSysDbSettings.bSaveInEEPROM = bEEPROMChkStatus;
            if (lclTargetProperties.nProcessorID != NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID && usbStatus == Strings_en_US.Connection)
            {
                //download the above to targetProcessor.
                downloadTargetProperties();
            }
        }

        private void ComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back) e.SuppressKeyPress = true;
        }

        private void cmbxI2CRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            lclTargetProperties.oSysDbSettings.nI2CRate = cmbxI2CRate.SelectedIndex;
            if (lclTargetProperties.nProcessorID != NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID  && usbStatus == Strings_en_US.Connection)
            {
                //download the above to targetProcessor.
                downloadTargetProperties();
            }
        }

        private void chkBxEnableLineFaultDiag_CheckedChanged(object sender, EventArgs e)
        {
            bEnableLineFaultChkStatus = chkBxEnableLineFaultDiag.Checked;
            lclTargetProperties.oLineFaultDbSettings.bEnableLineFaultDiag = bEnableLineFaultChkStatus;
            if (bEnableLineFaultChkStatus)
            {
                chkBxAutoDiscoveryOnPDFault.Enabled = true;
                chBoxAutoResetCritical.Enabled = true;
                chkBxPostDiscLineDiag.Enabled = true;
                nUpReDiscInterval.Enabled = chkBxAutoDiscoveryOnPDFault.Checked;
                nUpReDiscInterval.Value = RediscoveryInterval;
                nupNumAttemptsFault.Enabled = chkBxAutoDiscoveryOnPDFault.Checked;
                nupNumAttemptsFault.Value = nNumRediscoveryAttempts;
                chkBxAutoApplyRegSettings.Enabled = true;

            }
            else
            {
                chkBxAutoDiscoveryOnPDFault.Enabled = false;
                chBoxAutoResetCritical.Enabled = false;
                chkBxPostDiscLineDiag.Enabled = false;
                nUpReDiscInterval.Enabled = false;
                nupNumAttemptsFault.Enabled = false;
                chkBxAutoApplyRegSettings.Enabled = false;
            }
            if (lclTargetProperties.nProcessorID != NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID && usbStatus == Strings_en_US.Connection)
            {
                //download the above to targetProcessor.
                downloadTargetProperties();
            }
        }

        private void chkBxEnablePostDiscLineFaultDiag_CheckedChanged(object sender, EventArgs e)
        {
            bEnablePostDiscFaultChkStatus = chkBxPostDiscLineDiag.Checked;
            lclTargetProperties.oLineFaultDbSettings.bEnablePostDiscFaultDiag = bEnablePostDiscFaultChkStatus;
            if (bEnablePostDiscFaultChkStatus)
            {
                chkBxAutoDiscoveryOnPDFault.Enabled = true;
                nUpReDiscInterval.Enabled = chkBxAutoDiscoveryOnPDFault.Checked;
                nUpReDiscInterval.Value = RediscoveryInterval;
                nupNumAttemptsFault.Enabled = chkBxAutoDiscoveryOnPDFault.Checked;
                nupNumAttemptsFault.Value = nNumRediscoveryAttempts;
                nupNumAttemptsFault.Enabled = chkBxAutoDiscoveryOnPDFault.Checked;
                nupNumAttemptsFault.Value = nNumRediscoveryAttempts;
            }
            else
            {
                chkBxAutoDiscoveryOnPDFault.ForeColor = System.Drawing.Color.Black;
                chkBxAutoDiscoveryOnPDFault.BackColor = System.Drawing.Color.Transparent;
                chkBxAutoDiscoveryOnPDFault.ForeColor = System.Drawing.Color.Black;
                chkBxAutoDiscoveryOnPDFault.BackColor = System.Drawing.Color.Transparent;
                chkBxAutoDiscoveryOnPDFault.Enabled = false;
                chBoxAutoResetCritical.Enabled = false;
                nupNumAttemptsFault.Enabled = false;
                nUpReDiscInterval.Enabled = false;
            }


            if (lclTargetProperties.nProcessorID != NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID && usbStatus == Strings_en_US.Connection)
            {
                //download the above to targetProcessor.
                downloadTargetProperties();
            }
            if (PropertiesChanged != null)
                PropertiesChanged(null, null);
        }

        private void chkBxAutoDiscoveryOnPDFault_CheckedChanged(object sender, EventArgs e)
        {
            lblNumAttempts.BackColor = System.Drawing.Color.Transparent;
            lblReDiscAttempt.BackColor = System.Drawing.Color.Transparent;
            if (chkBxAutoDiscoveryOnPDFault.Checked)
            {
                lblNumAttempts.ForeColor = SystemColors.ControlText;
                lblReDiscAttempt.ForeColor = SystemColors.ControlText;
                toolTip_Target.SetToolTip(rchtextBxPeripheralRegFile, Strings_en_US.tInfoSeqDuringReDiscovery);
            }
            else
            {
                lblNumAttempts.ForeColor = System.Drawing.Color.DimGray;
                lblReDiscAttempt.ForeColor = System.Drawing.Color.DimGray;
            }
            bAutoDiscoveryOnPDChkStatus = chkBxAutoDiscoveryOnPDFault.Checked;
            lclTargetProperties.oLineFaultDbSettings.bAutoDiscforInDiscFault = lclTargetProperties.oLineFaultDbSettings.bAutoDiscoveryOnPDFault = bAutoDiscoveryOnPDChkStatus;
            nupNumAttemptsFault.Enabled = chkBxAutoDiscoveryOnPDFault.Checked && chkBxEnableLineFaultDiag.Checked;
            nUpReDiscInterval.Enabled = chkBxAutoDiscoveryOnPDFault.Checked;

            if (PropertiesChanged != null)
                PropertiesChanged(null, null);

        }

        private void chkBxAutoResetCritical_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void nupNumAttemptsFault_ValueChanged(object sender, EventArgs e)
        {
            lclTargetProperties.oLineFaultDbSettings.nNumAttemptsCritical = Convert.ToInt16(nupNumAttemptsFault.Value);
            nNumRediscoveryAttempts = lclTargetProperties.oLineFaultDbSettings.nNumAttemptsCritical;
            if (PropertiesChanged != null)
                PropertiesChanged(null, null);
        }

        private void adi_a2b_target_properties_win_Load(object sender, EventArgs e)
        {
        }

        private void adi_a2b_target_properties_win_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!checkXMLFileValidity())
            {
                e.Cancel = true;
            }
            else
            {
                if (Sequenc_Win_frm != null)
                {
                    Sequenc_Win_frm.Close();
                    Sequenc_Win_frm = null;
                }
            }
        }
        private bool checkXMLFileValidity()
        {
            bool result = true;
            if (rchtextBxPeripheralRegFile.Text != "")
            {
                lclTargetProperties.sProgrammingFile = rchtextBxPeripheralRegFile.Text;
                string[] sFileList =
                rchtextBxPeripheralRegFile.Text.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string s in sFileList)
                {
                    string s1 = "";
                    string s2 = s.TrimEnd(' ');
                    s2 = s2.TrimStart(' ');
                    try
                    {
                        s1 = System.IO.Path.GetExtension(s2).ToUpper();
                    }
                    catch (Exception)
                    {
                    }
                    if (s1 == "")
                    {
                        Analog.Logging.SigmaMessageBox.Show(s2 + Strings_en_US.info_valid_perif_file,
                                            Strings_en_US.Information, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        rchtextBxPeripheralRegFile.Text = rchtextBxPeripheralRegFile.Text.Replace(s2, "");
                        utility.PeriConfigUtility.AssignMultiColorText(rchtextBxPeripheralRegFile,
                            rchtextBxPeripheralRegFile.Text);
                        lclTargetProperties.sProgrammingFile = rchtextBxPeripheralRegFile.Text;
                        if (chkbxPrgmDuringDscvry.Checked) { chkbxPrgmDuringDscvry.Checked = false; }
                        result = false;
                    }
                    else if (utility.PeriConfigUtility.CheckPeripheralSequenceFileType(s2) != Strings_en_US.tProgrammingFileName)
                    {
                        Analog.Logging.SigmaMessageBox.Show(s2 + Strings_en_US.info_perif_file_notmatch,
                                            Strings_en_US.Information, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        rchtextBxPeripheralRegFile.Text = rchtextBxPeripheralRegFile.Text.Replace(s2, "");
                        utility.PeriConfigUtility.AssignMultiColorText(rchtextBxPeripheralRegFile,
                            rchtextBxPeripheralRegFile.Text);
                        lclTargetProperties.sProgrammingFile = rchtextBxPeripheralRegFile.Text;
                        result = false;
                    }
                }
            }
            else
            {
                chkbxPrgmDuringDscvry.Checked = false;
                lclTargetProperties.sProgrammingFile = "";
            }
            return result;
        }
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab.Text == Strings_en_US.monitor)
            {
                rchTxMonitorResults.Focus();
                rchTxMonitorResults.SelectAll();
            }
            else
            {
                rchBxProgResults.Focus();
                rchBxProgResults.SelectAll();
            }
        }

        private void clearAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab.Text == Strings_en_US.monitor)
            {
                rchTxMonitorResults.Text = "";
                rchTxMonitorResults.Clear();
            }
            else
            {
                rchBxProgResults.Text = "";
                DirectI2CCommandInfo.Commands.Clear();
                rchBxProgResults.Clear();
                Target_displayBanner = true;
            }
        }

        private void copyAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab.Text == Strings_en_US.monitor)
            {
                rchTxMonitorResults.SelectAll();
                rchTxMonitorResults.Copy();
            }
            else
            {
                rchBxProgResults.SelectAll();
                rchBxProgResults.Copy();
            }
        }
    }
}
