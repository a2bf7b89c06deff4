using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using A2B.Field_Mon;
using A2B.NodeProperties;
using Analog.Logging;


namespace A2B
{
    public partial class adi_a2b_target_properties_win : System.Windows.Forms.Form
    {
        #region Import/Export Monitor fields
        /*-------------------------------
        * Function: ImportMonitorFieldsFile
        * Description: Import the monitor fields file
        * INPUT:  xmlFilename - XML file to import
        * OUTPUT: true if at least one field monitor entry was read
        *------------------------------*/
        private bool ImportMonitorFieldsFile( string xmlFilename )
        {
            bool retVal = false;

            string xmlFieldName;		// FieldName
            string xmlDeviceName;		// DeviceName

            Boolean importStart = false;

            if (xmlFilename == "")
            {
                SigmaMessageBox.Show("No file specified", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            // load fields monitor file

            XmlTextReader fieldsSetReader;

            try
            {
                fieldsSetReader = new XmlTextReader(xmlFilename);
                // Prohibiting DTDs and clearing the resolver stops the reader from processing
                // document type declarations or fetching external resources named in the file.
                fieldsSetReader.DtdProcessing = DtdProcessing.Prohibit;
                fieldsSetReader.XmlResolver = null;
            }
            catch (Exception)
            {
                SigmaMessageBox.Show("Unable to open file " + xmlFilename + ".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            try
            {
                List<DeviceInfo> activeDevices = new List<DeviceInfo>();
                // The import goes ahead only if at least one active device is found. Each entry in
                // the file is matched against this list, and entries with no match are dropped.
                if (FieldMonitorDef.loadActiveDevices(activeDevices) > 0)
                {
                    if (ADI_A2B_SharedObjects.fieldsToMonitor != null)
                    {
                        if (ADI_A2B_SharedObjects.fieldsToMonitor.Count > 0)
                        {
                            // The current list is cleared only after the user confirms. Answering
                            // No returns false and leaves the existing list and grid unchanged.
                            if (SigmaMessageBox.Show("Override current fields monitor list?", "Override", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            {
                                return retVal;
                            }
                            ADI_A2B_SharedObjects.fieldsToMonitor.Clear();
                            dgvFieldMonitor.Rows.Clear();
                        }
                    }
                    else
                    {
                        // A null shared list is created here so the loop below can add to it. An
                        // empty list is kept without asking the user.
                        ADI_A2B_SharedObjects.fieldsToMonitor = new List<FieldMonitor>();
                    }
                }
                else
                {
                    SigmaMessageBox.Show("Unable to find devices from specified SPORT pair to read fields.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return retVal;
                }

                // The finally block closes the reader on every path, including the early returns
                // above.
                while (fieldsSetReader.Read())
                {
                    switch (fieldsSetReader.Name)
                    {
                        // Any node named FieldsMon, start or end tag, turns on the import.
                        // FieldMonitor elements that appear before it are ignored.
                        case "FieldsMon":
                            importStart = true;
                            break;

                        case "FieldMonitor":
                            if (importStart == true)
                            {
                                // The result is true once any FieldMonitor element is seen, even
                                // if its device is not found and nothing is added.
                                retVal = true;

                                FieldMonitor tmpMonitor = new FieldMonitor();

                                xmlFieldName = fieldsSetReader.GetAttribute("FieldName");
                                // Convert on a missing attribute gives 0, while a non-numeric or
                                // out-of-range value throws. That exception aborts the whole
                                // import with an error, and any entries already added stay in the
                                // list.
                                UInt32 fieldAddr = Convert.ToUInt32(fieldsSetReader.GetAttribute("FieldAddress"));
                                Byte nFieldReadInterval = Convert.ToByte(fieldsSetReader.GetAttribute("RefreshInterval"));
                                xmlDeviceName = fieldsSetReader.GetAttribute("DeviceName");
                                Byte nDeviceType = Convert.ToByte(fieldsSetReader.GetAttribute("DeviceType"));
                                Int32 nDeviceAddress = Convert.ToInt32(fieldsSetReader.GetAttribute("DeviceAddress"));
                                Byte nAddrWidth = Convert.ToByte(fieldsSetReader.GetAttribute("AddressWidth"));
                                Byte nDataWidth = Convert.ToByte(fieldsSetReader.GetAttribute("DataWidth"));
                                // The node number lets the search below tell apart devices of
                                // the same address and type on different nodes.
                                Byte nNodeAddress = Convert.ToByte(fieldsSetReader.GetAttribute("NodeAddress"));

                                DeviceInfo devInfo = new DeviceInfo();
                                devInfo.bIsActive = false;
                                // The address is read as a 32-bit value and narrowed to 16 bits,
                                // so anything above 0xFFFF wraps.
                                devInfo.nDeviceAddress = (UInt16)nDeviceAddress;
                                devInfo.nAddressWidth = nAddrWidth;
                                devInfo.nDataWidth = nDataWidth;
                                devInfo.sDeviceName = xmlDeviceName;
                                devInfo.nDeviceType = nDeviceType;
                                devInfo.nConnectedNodeNum = nNodeAddress;
                                devInfo.nMasterI2CAddress = 104;

                                // searchActiveDevices takes devInfo by reference, so the stored
                                // device info is whatever the search leaves in it.
                                if (FieldMonitorDef.searchActiveDevices(activeDevices, ref devInfo) == true)
                                {
                                    tmpMonitor.aDeviceInfo = devInfo;
                                    tmpMonitor.sFieldName = xmlFieldName;
                                    tmpMonitor.nFieldAddress = fieldAddr;
                                    tmpMonitor.nFieldReadInterval = nFieldReadInterval;
                                    tmpMonitor.bFieldReadActive = true;
                                    tmpMonitor.nFieldDataValue = 0;
                                    ADI_A2B_SharedObjects.fieldsToMonitor.Add(tmpMonitor);
                                }
                            }
                            break;
                    }
                }

                // The grid is rebuilt from the whole shared list after every entry has been read.
                if (ADI_A2B_SharedObjects.fieldsToMonitor != null)
                    loadFieldsMonitorView(ADI_A2B_SharedObjects.fieldsToMonitor);
            }
            catch (Exception)
            {
                SigmaMessageBox.Show("ERROR: Unable to import fields monitor from " + xmlFilename + ".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            finally
            {
                fieldsSetReader.Close();
            }

            return retVal;
        }

        /*-------------------------------
        * Function: ExportMonitorFieldsFileToXML
        * Description: Export the monitor fields file to an XML file (not Excel compatible)
        * INPUT:  xmlFilename - XML file to export
        * OUTPUT: true unless the export file could not be created
        *------------------------------*/
        private bool ExportMonitorFieldsFileToXML(string xmlFilename, List<FieldMonitor> fieldsToMonitor)
        {
            bool retVal = true;
            XmlTextWriter tmpXmlWriter = null;

            try
            {
                string guiVersion = "";
                string fileVerInfo = "";
                string prodVerInfo = "";

                // Get version numbers via special static class
                guiVersion = VersionInfo.sGUIVersion;

                // Get more version numbers via helper class
                prodVerInfo = GraphUtility.GetProductVersion("");
                fileVerInfo = GraphUtility.GetFileVersion("");

                // Create the XmlTextWriter and specify file name and encoding using an alternate constructor
                tmpXmlWriter = new XmlTextWriter(xmlFilename, System.Text.Encoding.UTF8);

                // Check if this worked
                if (tmpXmlWriter == null)
                {
                    // A constructor never returns null, so a failure to create the file shows up
                    // as an exception in the catch block, not here.
                    SigmaMessageBox.Show("Unable to write export file!");
                    return false;
                }

                // Set the text to indented mode
                tmpXmlWriter.Formatting = System.Xml.Formatting.Indented;

                // Write the <xml> processing instruction node
                tmpXmlWriter.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"UTF-8\"");

                // Write empty root element
                tmpXmlWriter.WriteStartElement("FieldsMon");

                // Close tmpXmlWriter
                tmpXmlWriter.Close();

                // Load the XmlDocument with the XML.
                XmlDocument xmlDoc = new XmlDocument();
                // The writer must be closed before this Load, or the file is still open and
                // incomplete.
                xmlDoc.Load(xmlFilename);

                // Walk through the XML document elements
                XmlNode rootNode = xmlDoc.DocumentElement;

                XmlElement verNode = xmlDoc.CreateElement("VersionInfo");
                rootNode.AppendChild(verNode);

                XmlElement prodVerNode = xmlDoc.CreateElement("ProductVersion");
                verNode.AppendChild(prodVerNode);
                prodVerNode.SetAttribute("value", guiVersion);

                XmlElement guiVerNode = xmlDoc.CreateElement("GUIVersion");
                verNode.AppendChild(guiVerNode);
                guiVerNode.SetAttribute("value", prodVerInfo);

                XmlElement fileVerNode = xmlDoc.CreateElement("FileVersion");
                verNode.AppendChild(fileVerNode);
                fileVerNode.SetAttribute("value", fileVerInfo);

                // Write fields monitor node
                XmlElement controlNode = xmlDoc.CreateElement("FieldsMon");
                rootNode.AppendChild(controlNode);

                //Write fields
                for (int i = 0; i < fieldsToMonitor.Count; i++)
                {
                    XmlElement tmpFieldMonNode = xmlDoc.CreateElement("FieldMonitor");
                    controlNode.AppendChild(tmpFieldMonNode);

                    tmpFieldMonNode.SetAttribute("FieldName", fieldsToMonitor[i].sFieldName);
                    tmpFieldMonNode.SetAttribute("FieldAddress", fieldsToMonitor[i].nFieldAddress.ToString());
                    tmpFieldMonNode.SetAttribute("RefreshInterval", fieldsToMonitor[i].nFieldReadInterval.ToString());
                    tmpFieldMonNode.SetAttribute("DeviceName", fieldsToMonitor[i].aDeviceInfo.sDeviceName);
                    tmpFieldMonNode.SetAttribute("DeviceType", fieldsToMonitor[i].aDeviceInfo.nDeviceType.ToString());
                    tmpFieldMonNode.SetAttribute("DeviceAddress", fieldsToMonitor[i].aDeviceInfo.nDeviceAddress.ToString());
                    tmpFieldMonNode.SetAttribute("AddressWidth", fieldsToMonitor[i].aDeviceInfo.nAddressWidth.ToString());
                    tmpFieldMonNode.SetAttribute("DataWidth", fieldsToMonitor[i].aDeviceInfo.nDataWidth.ToString());
                    // The order of these attributes does not matter to the importer, but the
                    // attribute names must match the names it reads.
                    tmpFieldMonNode.SetAttribute("NodeAddress", fieldsToMonitor[i].aDeviceInfo.nConnectedNodeNum.ToString());
                }

                // Save the XML doc
                xmlDoc.Save(xmlFilename);
            }
            catch (Exception ex)
            {
                // A failure here is only reported in a message box; the method still returns true.
                SigmaMessageBox.Show("Export Fields Monitor File Exception: " + ex.Message);
            }

            return retVal;
        }

        /*-------------------------------
        * Function: ExportMonitorFieldsFile
        * Description:  export the monitor fields file to XML.
        * INPUT:  filename - XML file to export
        * OUTPUT: None
        *------------------------------*/
        private void ExportMonitorFieldsFile(string filename)
        {
            try
            {
                // A null or empty name skips the export without showing a message.
                if (filename != null && filename.Length > 0)
                {
                    {
                        ExportMonitorFieldsFileToXML(filename, ADI_A2B_SharedObjects.fieldsToMonitor);
                    }
                }
            }
            catch (Exception ex)
            {
                SigmaMessageBox.Show(@"Error exporting fields file " + ex.Message);
            }
        }
        #endregion
        #region Control Callbacks
        /*-------------------------------
        * Function: directPrmInterface
        * Description:  select between SPI or I2C direct PRM interface
        * 
        * INPUT:  none
        * OUTPUT: N/A
        *------------------------------*/
        public string directPrmInterface
        {
            get
            {
                // Any state other than I2C checked, including neither button checked, reads as
                // SPI.
                if (rdbtnI2C.Checked == false)
                    return "SPI";
                else
                    return "I2C";
            }

            set
            {
                // Set graph object's properties
                lclTargetProperties.directPrmInterface = value;

                // Setting Checked below raises CheckedChanged, and the handler assigns this
                // property again. Detaching both buttons first stops that loop; the handlers are
                // reattached at the end, so the two lines must stay paired.
                this.rdbtnI2C.CheckedChanged -= new System.EventHandler(this.rdbtnSPI_I2C_CheckedChanged);
                this.rdbtnSPI.CheckedChanged -= new System.EventHandler(this.rdbtnSPI_I2C_CheckedChanged);

                // Only the exact text "SPI" selects SPI; every other value, including null, falls
                // through to I2C.
                if (value == "SPI")
                {
                    this.rdbtnI2C.Checked = false;
                    this.rdbtnSPI.Checked = true;
                    lblI2CAddr.Text = "SPI Command";
                    // Switching to SPI always overwrites the address box with this default
                    // command, so an earlier entry is lost.
                    this.txtBxI2CAddr.Text = "0x00640000";
                    cmbxSPICmdWidth.Enabled = true;
                    hexUpDownSPICmd.Enabled = true;
                }
                else
                {
                    // The I2C branch leaves the SPI width and command controls alone; the change
                    // handler disables them when the user switches.
                    this.rdbtnI2C.Checked = true;
                    this.rdbtnSPI.Checked = false;
                    lblI2CAddr.Text = "I2C Address";
                }

                this.rdbtnI2C.CheckedChanged += new System.EventHandler(this.rdbtnSPI_I2C_CheckedChanged);
                this.rdbtnSPI.CheckedChanged += new System.EventHandler(this.rdbtnSPI_I2C_CheckedChanged);
            }
        }

         /*-------------------------------
         * Function: rdbtnSPI_I2C_CheckedChanged
         * Description: change event handler for the radio button for direct slave accesses using SPI/I2C bus
         * 
         * INPUT: object as a radio button sender, and its data
         * OUTPUT: N/A
         *------------------------------*/
        private void rdbtnSPI_I2C_CheckedChanged(object sender, EventArgs e)
        {
            // The radio button's caption becomes the interface name, so the captions must read
            // exactly "SPI" and "I2C" for the setter and the check below to work. Both buttons
            // raise this event on a switch, and the last one to fire wins.
            directPrmInterface = ((RadioButton)sender).Text;
            if( directPrmInterface.Equals( "I2C" ) )
            {
                cmbxSPICmdWidth.Enabled = false;
                hexUpDownSPICmd.Enabled = false;
            }
            else
            {
                cmbxSPICmdWidth.Enabled = true;
                hexUpDownSPICmd.Enabled = true;
            }
        }

        /*-------------------------------
        * Function: cbOvrSelfDisc_CheckedChanged
        * Description: handle checked state changed for the checkbox for overriding self discovery
        * 
        * INPUT: object as a checkbox sender and its data
        * OUTPUT: N/A
        *------------------------------*/
        private void cbOvrSelfDisc_CheckedChanged(object sender, EventArgs e)
        {
            lclTargetProperties.bOverrideSelfDisc = cbOvrSelfDisc.Checked;
        }

        /*-------------------------------
         * Function: EnableDiscModeOptions
         * Description: Called to enable/disable the discovery mode option (property) based on the network under development
         * INPUT: bool indicateing whether to enable or disable discovery mode option
         * OUTPUT: N/A
         *------------------------------*/
        private void EnableDiscModeOptions(bool enable)
        {
            rbSimpleMode.Enabled = enable;
            rbModifiedMode.Enabled = enable;
            rbOptimizedMode.Enabled = enable;
            rbAdvancedMode.Enabled = enable;

            if (enable == true)     //mark as enabled (to reflect in the label)
            {
                rbSimpleMode.BackColor = Color.MintCream;
                rbModifiedMode.BackColor = Color.MintCream;
                rbOptimizedMode.BackColor = Color.MintCream;
                rbAdvancedMode.BackColor = Color.MintCream;
                lblMode.ForeColor = SystemColors.ControlText;
            }
            else
            {
                rbSimpleMode.BackColor = Color.Transparent;
                rbModifiedMode.BackColor = Color.Transparent;
                rbOptimizedMode.BackColor = Color.Transparent;
                rbAdvancedMode.BackColor = Color.Transparent;
                lblMode.ForeColor = SystemColors.ControlDark;
            }
        }

        /*-------------------------------
        * Function: EnableDiscModeOptionsAd243x
        * Description: enable/disable the discovery mode options for AD243x networks,
        *              where the advanced mode is not offered
        * INPUT: bool indicating whether to enable or disable discovery mode option
        * OUTPUT: N/A
        *------------------------------*/
        public void EnableDiscModeOptionsAd243x( bool enable )
        {
            rbSimpleMode.Enabled = enable;
            rbModifiedMode.Enabled = enable;
            rbOptimizedMode.Enabled = enable;
            // The advanced mode is always disabled and hidden here, whatever the argument.
            // EnableDiscModeOptions does not make it visible again.
            rbAdvancedMode.Enabled = false;
            rbAdvancedMode.Visible = false;

            if (enable == true)     //mark as enabled (to reflect in the label)
            {
                rbSimpleMode.BackColor = Color.MintCream;
                rbModifiedMode.BackColor = Color.MintCream;
                rbOptimizedMode.BackColor = Color.MintCream;
                rbAdvancedMode.BackColor = Color.MintCream;
                lblMode.ForeColor = SystemColors.ControlText;
            }
            else
            {
                rbSimpleMode.BackColor = Color.Transparent;
                rbModifiedMode.BackColor = Color.Transparent;
                rbOptimizedMode.BackColor = Color.Transparent;
                rbAdvancedMode.BackColor = Color.Transparent;
                lblMode.ForeColor = SystemColors.ControlDark;
            }
        }

        /*-------------------------------
        * Function: HideOvrSelfDiscCb
        * Description: hide the override self discovery checkbox, force the override on
        *              and enable the discovery mode options
        * INPUT: N/A
        * OUTPUT: N/A
        *------------------------------*/
        public void HideOvrSelfDiscCb()
        {
            cbOvrSelfDisc.Visible = false;
            // Setting Checked raises cbOvrSelfDisc_CheckedChanged, which also sets the flag. The
            // flag is set again directly so it ends up true whether or not that handler is
            // attached.
            cbOvrSelfDisc.Checked = true;
            lclTargetProperties.bOverrideSelfDisc = true;
            this.EnableDiscModeOptions(true);
        }

        /*-------------------------------
        * Function: EnableDisableLineDiag
        * Description: Called to enable/disable the line diagnostics option (property) based on the node present in the network under development
        * INPUT: bool indicateing whether to enable or disable line diagnostics option
        * OUTPUT: N/A
        *------------------------------*/
        private void EnableDisableLineDiag(bool enable )
        {
            chkBxPostDiscLineDiag.Enabled = enable;
            chkBxAutoDiscoveryOnPDFault.Enabled = enable;
            nupNumAttemptsFault.Enabled = enable;
            nUpReDiscInterval.Enabled = enable;

            // Disabling also unchecks both options, so a disabled option is never left on.
            // Enabling again does not restore their earlier state.
            if (enable == false)     //mark as unchecked (to reflect in the UI)
            {
                chkBxPostDiscLineDiag.Checked = false;
                chkBxAutoDiscoveryOnPDFault.Checked = false;
            }
        }

        /*-------------------------------
         * Function: cmbxSPICmdWidth_SelectedIndexChanged
         * Description: handle the selection index change for the dropdown to change the hexnumericupdown
         * width based on SPI command width for the downstream direct accesses using SPI
         * INPUT: object as combbox dropdown (sender) and its data
         * OUTPUT: N/A
         *------------------------------*/
        private void cmbxSPICmdWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            uint width = 0;
            // SelectedIndex is -1 when nothing is selected; width then stays 0 and the control is
            // reset to an empty range.
            if( ((ComboBox)sender).SelectedIndex >= 0 )
            {
                // The dropdown index is used directly as the command width in bytes, so the items
                // must stay in order: index 1 is one byte up to index 4 for four bytes.
                width = (uint)((ComboBox)sender).SelectedIndex;
            }
            SetHexUpDownWidth( hexUpDownSPICmd, width );
        }
        /*-------------------------------
         * Function: SetHexUpDownWidth
         * Description: sets the specified hex num ctrl width based on the width value
         * INPUT: hexnumeric update object to modify, and the width entered in the dropdown to adjust the ctrl width
         * OUTPUT: N/A
         *------------------------------*/
        private void SetHexUpDownWidth( HexNumericUpDown ctrl, uint width )
        {
            string formatString = "";
            // The caret position is two characters for the "0x" prefix plus the digit count. For
            // example, width 3 gives 6 hex digits and a caret at 8, after "0x" and six digits.
            int selectionLength = 4;
            switch( width )
            {
                case 4:
                    selectionLength = 10;
                    ctrl.m_nHexLength = 8;
                    // Four bytes uses the full 32-bit range, 0xFFFFFFFF.
                    ctrl.Maximum = UInt32.MaxValue;
                    break;
                case 3:
                    selectionLength = 8;
                    ctrl.m_nHexLength = 6;
                    ctrl.Maximum = 0xFFFFFF;
                    break;
                case 2:
                    selectionLength = 6;
                    ctrl.m_nHexLength = 4;
                    ctrl.Maximum = 0xFFFF;
                    break;
                case 1:
                    selectionLength = 4;
                    ctrl.m_nHexLength = 2;
                    ctrl.Maximum = 0xFF;
                    break;
                default:
                    // Width 0 or any unlisted value sets Maximum to 0, which limits the control to
                    // zero.
                    selectionLength = 0;
                    ctrl.m_nHexLength = 0;
                    ctrl.Maximum = 0;
                    break;
            }

            // The "x" format pads with leading zeros to the digit count. For example, value 0x1A
            // at width 3 shows as "0x00001a". A value wider than the digit count is printed in
            // full rather than cut off.
            formatString = Convert.ToInt64(ctrl.Value).ToString("x" + ctrl.m_nHexLength);
            ctrl.Text = "0x" + formatString;
            ctrl.Select( selectionLength, 0 );
        }

        /*-------------------------------
        * Function: chkBxEnXtalkFix_CheckedChanged
        * Description: handle the checked event state for enable X-talk fix checkbox
        * 
        * INPUT: object as an event sender, and its data
        * OUTPUT: N/A
        *------------------------------*/
        private void chkBxEnXtalkFix_CheckedChanged(object sender, EventArgs e)
        {
            lclTargetProperties.bEnXtalkFix = chkBxEnXtalkFix.Checked;
        }

        /*-------------------------------
        * Function: HideXtalkFixChkBx
        * Description: hide and clear the X-talk fix checkbox
        * 
        * INPUT: N/A
        * OUTPUT: N/A
        *------------------------------*/
        public void HideXtalkFixChkBx()
        {
            chkBxEnXtalkFix.Visible = false;
            // Clearing the box raises its handler, and the flag is also cleared directly so a
            // hidden fix always ends up off.
            chkBxEnXtalkFix.Checked = false;
            lclTargetProperties.bEnXtalkFix = false;
        }

        /*-------------------------------
        * Function: ShowXtalkFixChkBx
        * Description: show the X-talk fix checkbox at its default position
        * 
        * INPUT: N/A
        * OUTPUT: N/A
        *------------------------------*/
        public void ShowXtalkFixChkBx()
        {
            chkBxEnXtalkFix.Location = new Point(277, 29);
            chkBxEnXtalkFix.Visible = true;
        }

        /*-------------------------------
        * Function: ReaarangeAndShowXtalkFixChkBxAndOvrSelfDiscCb
        * Description: place and show both the override self discovery and X-talk fix checkboxes
        * 
        * INPUT: N/A
        * OUTPUT: N/A
        *------------------------------*/
        public void ReaarangeAndShowXtalkFixChkBxAndOvrSelfDiscCb()
        {
            cbOvrSelfDisc.Location = new Point(277, 20);
            cbOvrSelfDisc.Visible = true;
            // These positions place the two boxes one above the other. ShowXtalkFixChkBx uses a
            // different position for when the fix box is shown alone.
            chkBxEnXtalkFix.Location = new Point(277, 40);
            chkBxEnXtalkFix.Visible = true;
        }

        /*-------------------------------
        * Function: ShowRediscWaitTime
        * Description: show the rediscovery wait time only when the network has an AD243x node
        * 
        * INPUT: N/A
        * OUTPUT: N/A
        *------------------------------*/
        public void ShowRediscWaitTime()
        {
            if(GraphUtility.CheckIfNetworkHasAD243x())
            {
                lblRediscWaitTime.Visible = true;
                nUpDwnRediscWaitTime.Visible = true;
            }
            else
            {
                lblRediscWaitTime.Visible = false;
                nUpDwnRediscWaitTime.Visible = false;
            }
        }
        /*-------------------------------
        * Function: UpdateRediscWaitTime
        * Description: load the rediscovery wait time into the control, applying the minimum
        *              required by the nodes in the network
        * INPUT: N/A
        * OUTPUT: N/A
        *------------------------------*/
        public void UpdateRediscWaitTime()
        {
            if( GraphUtility.CheckIfMedOrHighPwrBusPwrdNodePresentInNetwrk() )
            {
                // Networks with a medium- or high-power bus-powered node need at least 250; others
                // need at least 25. Larger stored values are kept. For example, a stored 100 loads
                // as 250 in the first case and as 100 in the second.
                nUpDwnRediscWaitTime.Value = (lclTargetProperties.nRediscWaitTime > 250 ?
                                                  lclTargetProperties.nRediscWaitTime : 250 );
            }
            else
            {
                nUpDwnRediscWaitTime.Value = (lclTargetProperties.nRediscWaitTime > 25 ?
                                                  lclTargetProperties.nRediscWaitTime : 25 );
            }
        }

        /*-------------------------------
        * Function: ValidateRediscWaitTime
        * Description: clamp the entered rediscovery wait time to the minimum required by the network
        * 
        * INPUT: N/A
        * OUTPUT: the validated wait time
        *------------------------------*/
        public uint ValidateRediscWaitTime()
        {
            uint value;
            if( GraphUtility.CheckIfMedOrHighPwrBusPwrdNodePresentInNetwrk() )
            {
                // The same minimums as UpdateRediscWaitTime apply here, so the two methods must
                // change together. For example, an entry of 10 becomes 25, or 250 when such a node
                // is present.
                value = (uint)((nUpDwnRediscWaitTime.Value > 250 ) ? 
                    nUpDwnRediscWaitTime.Value : 250 );
            }
            else
            {
                value = (uint)((nUpDwnRediscWaitTime.Value > 25) ?
                    nUpDwnRediscWaitTime.Value : 25);
            }
            // Writing back to the control raises ValueChanged again, so the caller has to detach
            // its handler first.
            nUpDwnRediscWaitTime.Value = value;
            return value;
        }

        /*-------------------------------
         * Function: nUpDwnRediscWaitTime_ValueChanged
         * Description: validate and store the rediscovery wait time when it changes
         * 
         * INPUT: object as an event sender, and its data
         * OUTPUT: N/A
         *------------------------------*/
        private void nUpDwnRediscWaitTime_ValueChanged(object sender, EventArgs e)
        {
            // The handler is detached because ValidateRediscWaitTime writes to this control, which
            // would otherwise call this handler recursively.
            nUpDwnRediscWaitTime.ValueChanged -= new EventHandler(this.nUpDwnRediscWaitTime_ValueChanged);
            lclTargetProperties.nRediscWaitTime = ValidateRediscWaitTime();
            nUpDwnRediscWaitTime.ValueChanged += new EventHandler(this.nUpDwnRediscWaitTime_ValueChanged);
        }

        #endregion
        // Clean up any resources being used
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
