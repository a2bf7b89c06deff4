using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Threading;


using System.IO;

using Analog.BaseLib;
using Analog.Logging;
using Analog.BaseLib.IC;
using A2B.NodeProperties;
using A2B.Field_Mon;
using System.Runtime.CompilerServices;

namespace A2B
{
    public partial class adi_a2b_target_properties_win : Form
    {
        #region "Field Monitoring"

        #region DataGridView Events

        private void dgvFieldMonitor_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.btnFieldMonitorEdit_Click(sender, e);
        }

        private void dgvFieldMonitor_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // When first column cell is entered, enter edit mode, so clicking the cells checkbox doesn't require two click
            // entering edit mode and changing value.
            if (e.ColumnIndex == 0)
            {
                (sender as DataGridView).BeginEdit(true);
            }
        }

        private void dgvFieldMonitor_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have a negative row index, and indexing the grid with it would throw.
            if (e.RowIndex < 0)  // column header click
            {
                return;
            }

            DataGridView thisDGV = (DataGridView)sender;
            DataGridViewCell thisCell = thisDGV[e.ColumnIndex, e.RowIndex];
            if (e.ColumnIndex == 0)
            {
                // Toggles the checkbox by hand on a single click. This assumes column 0 always
                // holds a bool and never null.
                thisCell.Value = !(((bool)thisCell.Value));
            }
        }

        private void dgvFieldMonitor_CellDirtyStateChanged(object sender, EventArgs e)
        {
            // When first column cell is clicked the cell is entered for edit mode, but you haven't entered the check box yet.
            // So if the current column is 0 (checkbox), this commit tells the controller that the checkbox is current and set to checked/unchecked
            if (dgvFieldMonitor.IsCurrentCellDirty)
            {
                // Committing straight away makes CellValueChanged fire on the click itself and not
                // only when the cell loses focus.
                dgvFieldMonitor.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Monitors for a particular cell having its value changed.  If so, a new action results depending on what cell was changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvFieldMonitor_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView thisDGV = (DataGridView)sender;
            // Stops the clicked row from staying highlighted after the change.
            thisDGV.ClearSelection();

            // Error exit if RowIndex is out of bounds.
            if (e.RowIndex == -1)  // bad exit for a column header
            {
                return;
            }

            DataGridViewCell thisCell = thisDGV[e.ColumnIndex, e.RowIndex];

            // Handling the Checked box for each row
            if (e.ColumnIndex == 0)
            {
                if ((bool)thisCell.Value == true)
                {
                    // The grid rows are taken to line up one to one with fieldsToMonitor, which
                    // loadFieldsMonitorView adds in the same order.
                    ADI_A2B_SharedObjects.fieldsToMonitor[e.RowIndex].bFieldReadActive = true;
                }
                else
                {
                    ADI_A2B_SharedObjects.fieldsToMonitor[e.RowIndex].bFieldReadActive = false;
                }
            }
        }

        #endregion

        #region Main Monitoring Events

        /// <summary>
        /// Go through the fieldsToMonitor list, and for each list item, the deviceinfo is either active or not.
        /// This is an especially important step after relevant devices are reorganized by Device Discovery.
        /// </summary>
        private bool CheckForActiveDevices()
        {
            if ((ADI_A2B_SharedObjects.fieldsToMonitor == null) || (ADI_A2B_SharedObjects.fieldsToMonitor.Count == 0))
            {
                return false;
            }

            // There is no graph of discovered nodes to check the devices against, so the run is
            // refused with an error message.
            if ((ADI_A2B_SharedObjects.A2BGraph == null) || (ADI_A2B_SharedObjects.A2BGraph.Count == 0))
            {
                SigmaMessageBox.Show(Resources.Monitor_DVDOverHead, Resources.Error_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Get the active devices.
            List<DeviceInfo> activeDeviceList = new List<DeviceInfo>();
            FieldMonitorDef.loadActiveDevices(activeDeviceList);

            // For the fields monitored, set the appropriate device active flag.
            for (int fi = 0; fi < ADI_A2B_SharedObjects.fieldsToMonitor.Count; fi++)
            {
                string fieldMonitorDeviceName = ADI_A2B_SharedObjects.fieldsToMonitor[fi].aDeviceInfo.sDeviceName;

                // Reset active flag.
                ADI_A2B_SharedObjects.fieldsToMonitor[fi].aDeviceInfo.bIsActive = false;

                for (int ai = 0; ai < activeDeviceList.Count; ai++)
                {
                    string activeDeviceName = activeDeviceList[ai].sDeviceName;

                    if (fieldMonitorDeviceName == activeDeviceName)
                    {
                        ADI_A2B_SharedObjects.fieldsToMonitor[fi].aDeviceInfo.bIsActive = true;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Checks if Background device monitor is currently working.
        /// Starts if not working, and ends if currently monitoring devices.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFieldMonitorRun_Click(object sender, EventArgs e)
        {
            // Warn if attempting read on PC interface
            if (Ad2410IC.a2bInterface == Resources.PC_Interface)
            {
                SigmaMessageBox.Show(Resources.Sigma_Interface_Not_For_Reg_Access, Resources.Hardware_Configuration, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // This changes currentInterface while the test above reads a2bInterface, so the
                // warning can come up again on the next click.
                Ad2410IC.currentInterface = Resources.Sigma_Systems_2KFPGA;  // Sigma board, native interface setting.
            }

            // A new worker is made on every click. The worker it replaces is cancelled, and each
            // loop checks its own worker, so a loop still sleeping after Stop ends when Run starts
            // the next one.
            if (BackgroundMonitorTh != null)
            {
                BackgroundMonitorTh.CancelAsync();
                BackgroundMonitorTh.Dispose();
                BackgroundMonitorTh = null;
            }

            // Create background thread
            if (BackgroundMonitorTh == null)
            {
                BackgroundMonitorTh = new BackgroundWorker();
                BackgroundMonitorTh.DoWork += new DoWorkEventHandler(MonitorEvent);
                BackgroundMonitorTh.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundMonitorTh_RunWorkerCompleted);
                BackgroundMonitorTh.WorkerSupportsCancellation = true;
            }

            // Start new thread if not already runing
            if (btnFieldMonitorRun.Text == Resources.Run_Monitor)
            {
                if (CheckForActiveDevices())
                {
                    // Makes the next display call write the column headers before the first
                    // results of this run.
                    this.bDisplayResultBanner = true;
                    btnFieldMonitorRun.Text = Resources.Stop_Monitor;
                    BackgroundMonitorTh.RunWorkerAsync();
                }
            }
            else
            {
                btnFieldMonitorRun.Text = Resources.Run_Monitor;
                BackgroundMonitorTh.CancelAsync();
            }
        }

        private void BackgroundMonitorTh_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            // Marks every field as unread, so stale values from a stopped run are not shown as
            // data.
            for (int i = 0; i < ADI_A2B_SharedObjects.fieldsToMonitor.Count; i++)
            {
                ADI_A2B_SharedObjects.fieldsToMonitor[i].nFieldDataValue = 0xF0F0F0F0;
            }
        }

        /// <summary>
        /// Log the selected fields every second or /n seconds. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MonitorEvent(object sender, DoWorkEventArgs e)
        {
            // string deviceName is the active device.  Compare this to the next device in the list.  
            // If the next is the same nor not active, continue monitoring.  If it is different, switch the multiplexers.
            string deviceName = "";
            string lastDeviceName = "";
            bool bMuxActive = false;

            Package aPK = new Package(this, Ad2410IC);
            bool bWriteSucceed = true;
            int masterAddress = 0;

            while (true)
            {
                if (((BackgroundWorker)sender).CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                deviceName = "";
                lastDeviceName = "";

                for (int fi = 0; fi < ADI_A2B_SharedObjects.fieldsToMonitor.Count; fi++)
                {
                    FieldMonitor thisField = ADI_A2B_SharedObjects.fieldsToMonitor[fi];
                    if ((thisField.aDeviceInfo.bIsActive) &&
                        (thisField.bFieldReadActive) &&
                        ((nSecondCounter % thisField.nFieldReadInterval) == 0)) // Sample log at a predefined time interval
                    {
                        // Runs only while a node's mux is still switched on from an earlier read:
                        // on a change of device name, or before a device other than type 2, the
                        // open path is closed first. Otherwise the read would go through the wrong
                        // node. The next field read through the mux then switches it on again.
                        if (bMuxActive && ((lastDeviceName != deviceName) || (bMuxActive && (thisField.aDeviceInfo.nDeviceType != 2))))
                        {
                            // Deactivate slave, and turn off the bus controller mux (only for slave devices).
                            aPK.deviceAddress = masterAddress << 1;
                            aPK.RegisterByteLength = 1;
                            aPK.values = new byte[1];
                            aPK.values[0] = 0x0;
                            aPK.address = (UInt32)0x01;
                            aPK.parameterName = Resources.Phy_Reg;
                            aPK.mode = 0;
                            bWriteSucceed = Ad2410IC.Write(aPK);
                            bMuxActive = false;
                            lastDeviceName = "";
                        }

                        PackageReturn pR;
                        UInt32 nRetData;

                        if (thisField.aDeviceInfo.nDeviceType == (int)DeviceInfo.DEVICE_TYPE.Slave)
                        {
                            // A node number of 0xFF marks a slave that is addressed directly by
                            // its own I2C address, with no mux switching.
                            if (thisField.aDeviceInfo.nConnectedNodeNum != 0xFF)
                            {
                                deviceName = thisField.aDeviceInfo.sDeviceName;
                                masterAddress = thisField.aDeviceInfo.nMasterI2CAddress;
                                // The controller answers on two I2C addresses. The base address is
                                // used for its own registers, and base + 1 goes through to the
                                // remote node's peripheral, e.g. 0x68 and 0x69.
                                int muxAddr = masterAddress + 1;
                                int nodeNumber = thisField.aDeviceInfo.nConnectedNodeNum;

                                if ((lastDeviceName != deviceName))
                                {
                                    //////////////////////////////////////////////////////
                                    // Critical section start (Changing active device) //
                                    ////////////////////////////////////////////////////

                                    // You want to avoid this while loop unless it's for a high priority event.
                                    // This blocks it from executing for potentially several seconds potentially.
                                    // Checked and set under one lock, so only one thread takes the flag.
                                    lock (typeof(ADI_A2B_SharedObjects))
                                    {
                                        while (ADI_A2B_SharedObjects.I2Clock) { };
                                        ADI_A2B_SharedObjects.I2Clock = true;
                                    }

                                    // The node number is written to register 0x01 first so that
                                    // the following write to the base + 1 address reaches the
                                    // selected node's registers.
                                    aPK.deviceAddress = masterAddress << 1;
                                    aPK.RegisterByteLength = 1;
                                    aPK.values = new byte[1];
                                    aPK.values[0] = (byte)nodeNumber;
                                    aPK.address = (UInt32)0x01;
                                    aPK.parameterName = Resources.Phy_Reg;
                                    aPK.mode = 0;
                                    bWriteSucceed = Ad2410IC.Write(aPK);

                                    if (bWriteSucceed)
                                    {
                                        // Tells the chosen node which I2C address its peripheral
                                        // has, so later traffic on the base + 1 address is passed
                                        // to that device.
                                        aPK.deviceAddress = muxAddr << 1;
                                        aPK.RegisterByteLength = 1;
                                        aPK.values = new byte[1];
                                        aPK.values[0] = (byte)(thisField.aDeviceInfo.nDeviceAddress);
                                        aPK.address = (UInt32)0x00;
                                        aPK.parameterName = Resources.SlAddr_Reg;
                                        aPK.mode = 0;
                                        bWriteSucceed = Ad2410IC.Write(aPK);
                                    }

                                    // activate bus controller mux
                                    if (bWriteSucceed)
                                    {
                                        UInt32 channel;
                                        // Bit 5 turns the pass-through on, with the node number in
                                        // the low bits. For example, node 2 gives 0x22.
                                        channel = (UInt32)(thisField.aDeviceInfo.nConnectedNodeNum | (1 << 5));

                                        aPK.deviceAddress = masterAddress << 1;
                                        aPK.RegisterByteLength = 1;
                                        aPK.values = new byte[1];
                                        aPK.values[0] = (byte)channel;
                                        aPK.address = (UInt32)0x01;
                                        aPK.parameterName = Resources.Phy_Reg;
                                        aPK.mode = 0;
                                        bWriteSucceed = Ad2410IC.Write(aPK);
                                        // Set even if the write above failed, so the close-down
                                        // write still runs before the next device or at the end of
                                        // the sweep.
                                        bMuxActive = true;
                                    }

                                    // Released only on the normal path. An exception from a Write
                                    // between the set and this line leaves the lock held for
                                    // everyone.
                                    ADI_A2B_SharedObjects.I2Clock = false;
                                    ////////////////////////////////////////////////////
                                    // Critical section end (Changing active device) //
                                    //////////////////////////////////////////////////
                                }

                                // After a failed setup the package still holds the last setup
                                // write, so no read is sent: the field is marked unread.
                                if (bWriteSucceed)
                                {
                                    aPK.deviceAddress = muxAddr << 1;
                                    aPK.RegisterByteLength = thisField.aDeviceInfo.nAddressWidth;
                                    aPK.address = thisField.nFieldAddress;
                                    aPK.values = new byte[thisField.aDeviceInfo.nDataWidth];
                                    aPK.parameterName = thisField.sFieldName;
                                }
                                else
                                {
                                    thisField.nFieldDataValue = 0xF0F0F0F0;
                                    lastDeviceName = deviceName;
                                    continue;
                                }

                                // Updated only for slaves reached through the mux, so consecutive
                                // fields on the same node skip the whole switching sequence.
                                lastDeviceName = deviceName;
                            }
                            else	// slave in Fast mode
                            {
                                aPK.deviceAddress = thisField.aDeviceInfo.nDeviceAddress << 1;
                                aPK.RegisterByteLength = thisField.aDeviceInfo.nAddressWidth;
                                aPK.address = thisField.nFieldAddress;
                                aPK.values = new byte[thisField.aDeviceInfo.nDataWidth];
                                aPK.parameterName = thisField.sFieldName;
                            }
                        }
                        else if (thisField.aDeviceInfo.nDeviceType == (int)DeviceInfo.DEVICE_TYPE.Master)
                        {
                            // reset destination slave address to the master
                            masterAddress = thisField.aDeviceInfo.nDeviceAddress - 1;
                            int nodeNumber = thisField.aDeviceInfo.nConnectedNodeNum;
                            aPK.deviceAddress = masterAddress << 1;
                            aPK.RegisterByteLength = 1;
                            aPK.values = new byte[1];
                            aPK.values[0] = (byte)nodeNumber;
                            aPK.address = (UInt32)0x01;
                            aPK.parameterName = Resources.Phy_Reg;
                            aPK.mode = 0;
                            bWriteSucceed = Ad2410IC.Write(aPK);

                            // Check the 9th bit of the address to mean CCHN.  Set the appropriate Master SPorts here.  CCHN reads indirectly.
                            if ((thisField.nFieldAddress & 0x100) != 0)
                            {
                                // Set I2C->MST_SPORT in CR Reg.
                                Ad2410IC.A2BWriteI2C((uint)(thisField.aDeviceInfo.nDeviceAddress << 1),
                                                       (UInt32)0xE0,
                                                       1,
                                                       Resources.CR_Reg,
                                                       null);

                                aPK.deviceAddress = thisField.aDeviceInfo.nDeviceAddress << 1;
                                aPK.RegisterByteLength = 1;
                                aPK.address = (UInt32)thisField.nFieldAddress;
                                aPK.values = new byte[thisField.aDeviceInfo.nDataWidth];
                                aPK.parameterName = thisField.sFieldName;
                            }
                            else
                            {
                                aPK.deviceAddress = thisField.aDeviceInfo.nDeviceAddress << 1;
                                aPK.RegisterByteLength = 1;
                                aPK.address = thisField.nFieldAddress;
                                aPK.values = new byte[thisField.aDeviceInfo.nDataWidth];
                                aPK.parameterName = thisField.sFieldName;
                            }
                        }
                        else // others
                        {
                            if ((thisField.nFieldAddress & 0x100) != 0)
                            {
                                // Set I2C->MST_SPORT in CR Reg.
                                Ad2410IC.A2BWriteI2C((uint)(thisField.aDeviceInfo.nDeviceAddress << 1),
                                   (UInt32)0xE0,
                                     1,
                                     Resources.CR_Reg,
                                     null);

                                aPK.deviceAddress = thisField.aDeviceInfo.nDeviceAddress << 1;
                                aPK.RegisterByteLength = 1;
                                aPK.address = (UInt32)thisField.nFieldAddress;
                                aPK.values = new byte[thisField.aDeviceInfo.nDataWidth];
                                aPK.parameterName = thisField.sFieldName;
                            }
                            else
                            {
                                aPK.deviceAddress = thisField.aDeviceInfo.nDeviceAddress << 1;
                                aPK.RegisterByteLength = 1;
                                aPK.address = thisField.nFieldAddress;
                                aPK.values = new byte[thisField.aDeviceInfo.nDataWidth];
                                aPK.parameterName = thisField.sFieldName;
                            }
                        }

                        // Register reads...
                        pR = Ad2410IC.Read(aPK);
                        nRetData = 0;
                        if ((pR != null) && (pR.ReturnData != null))
                        {
                            // The bytes come most significant first, so the last byte lands in
                            // bits 0 to 7. For example, {0x12, 0x34} gives 0x1234. This works for
                            // a data width of up to 4 bytes only.
                            for (byte i = 0; i < thisField.aDeviceInfo.nDataWidth; i++)
                            {
                                // The data is taken from aPK.values and not from pR.ReturnData,
                                // which is only checked for null.
                                nRetData = (nRetData | ((UInt32)aPK.values[thisField.aDeviceInfo.nDataWidth - i - 1] << (8 * i)));
                            }

                            thisField.nFieldDataValue = nRetData;
                        }
                        else
                        {
                            // 0xF0F0F0F0 is the marker for "no valid read". The display shows an
                            // empty data cell for it, so a register that really holds this value
                            // looks like a failed read.
                            thisField.nFieldDataValue = 0xF0F0F0F0;
                        }

                        // Undoes the CR setting made before an indirect read. Type 0 devices only
                        // clear CR, while masters also select their node again first.
                        if ((thisField.nFieldAddress & 0x100) != 0)
                        {
                            // Set I2C->MST_SPORT back to zero.
                            if (thisField.aDeviceInfo.nDeviceType == 0)
                            {
                                Ad2410IC.A2BWriteI2C((uint)(thisField.aDeviceInfo.nDeviceAddress << 1),
                                                       (UInt32)0xE0,
                                                       0,
                                                       Resources.CR_Reg,
                                                       null);
                            }
                            else if (thisField.aDeviceInfo.nDeviceType == (int)DeviceInfo.DEVICE_TYPE.Master)
                            {
                                // reset destination slave address to the master
                                masterAddress = thisField.aDeviceInfo.nDeviceAddress - 1;
                                int nodeNumber = thisField.aDeviceInfo.nConnectedNodeNum;
                                aPK.deviceAddress = masterAddress << 1;
                                aPK.RegisterByteLength = 1;
                                aPK.values = new byte[1];
                                aPK.values[0] = (byte)nodeNumber;
                                aPK.address = (UInt32)0x01;
                                aPK.parameterName = Resources.Phy_Reg;
                                aPK.mode = 0;
                                bWriteSucceed = Ad2410IC.Write(aPK);

                                Ad2410IC.A2BWriteI2C((uint)(thisField.aDeviceInfo.nDeviceAddress << 1),
                                                      (UInt32)0xE0,
                                                      0,
                                                      Resources.CR_Reg,
                                                      null);
                            }
                        }
                    }
                }

                // deactivate remaining slave in Reg mode
                if (bMuxActive)
                {
                    // Deactivate slave, and turn off the bus controller mux.
                    aPK.deviceAddress = masterAddress << 1;
                    aPK.RegisterByteLength = 1;
                    aPK.values = new byte[1];
                    aPK.values[0] = 0x0;
                    aPK.address = (UInt32)0x01;
                    aPK.parameterName = Resources.Phy_Reg;
                    aPK.mode = 0;
                    bWriteSucceed = Ad2410IC.Write(aPK);
                }

                DisplayMonitorResults();
                // The timing is based on counted sleeps, so a sweep that takes a long time
                // stretches the real interval beyond nFieldReadInterval seconds.
                Thread.Sleep(1000);     // Sleep 1 seconds
                this.nSecondCounter++;  // 1 sec per count

                // Reset counter
                if (nSecondCounter > 50000)
                {
                    nSecondCounter = 1;
                }
            }
        }

        public delegate void SafeCallDelegate();

        public void DisplayMonitorResults()
        {
            // Called from the worker thread. Invoke runs the update on the UI thread and blocks
            // the worker until it has finished.
            if (this.InvokeRequired)
            {
                var d = new SafeCallDelegate(DisplayMonitorResults);
                this.Invoke(d, new object[] { });
                return;
            }

            string currLine = Resources.Monitor_Results_Line;

            if (this.bDisplayResultBanner)
            {
                // Banner
                this.rchTxMonitorResults.SelectionColor = Color.Blue;
                this.rchTxMonitorResults.SelectedText = currLine;
                this.rchTxMonitorResults.SelectionColor = Color.Blue;
                // Each += reads SelectedText back, and after the previous assignment it is empty,
                // so each header part replaces the one before it.
                this.rchTxMonitorResults.SelectedText += string.Format(Resources.HTML_Tag, Resources.Time);
                this.rchTxMonitorResults.SelectedText += string.Format(Resources.HTML_Tag2, Resources.Field);
                this.rchTxMonitorResults.SelectedText += string.Format(Resources.HTML_Tag3, Resources.Data);
                this.bDisplayResultBanner = false;
            }

            this.rchTxMonitorResults.SelectionColor = Color.Blue;
            this.rchTxMonitorResults.SelectedText = currLine;
            string s = DateTime.Now.ToString(Resources.MM_dd_yyyy_HH_mm_ss);

            for (int i = 0; i < ADI_A2B_SharedObjects.fieldsToMonitor.Count; i++)
            {
                FieldMonitor thisField = ADI_A2B_SharedObjects.fieldsToMonitor[i];
                // Fields of inactive devices are printed too, in gray.
                if ((thisField.bFieldReadActive) &&
                    ((nSecondCounter % thisField.nFieldReadInterval) == 0)) // Sample log at a predefined time interval
                {
                    if (thisField.aDeviceInfo.bIsActive)
                    {
                        this.rchTxMonitorResults.SelectionColor = Color.Black;
                    }
                    else
                    {
                        this.rchTxMonitorResults.SelectionColor = Color.Gray;
                    }

                    this.rchTxMonitorResults.SelectedText = string.Format(Resources.HTML_Tag, Resources.T + s + Resources.T2);
                    this.rchTxMonitorResults.SelectedText = string.Format(Resources.HTML_Tag2, Resources.T + thisField.sFieldName + Resources.T2);

                    if (thisField.nFieldDataValue != 0xF0F0F0F0)
                    {
                        this.rchTxMonitorResults.SelectedText = string.Format(Resources.HTML_Tag4, Resources.T0x_Data + thisField.nFieldDataValue.ToString(Resources.X) + Resources.T2);
                    }
                    else
                    {
                        this.rchTxMonitorResults.SelectedText = string.Format(Resources.HTML_Tag4, Resources.empty_string);
                    }

                    this.rchTxMonitorResults.SelectedText += Resources.NewLine;
                }
            }
            
            // Scroll to bottom of monitor output window.
            this.rchTxMonitorResults.ScrollToCaret();
        }

        #endregion

        /// <summary>
        /// Export monitoring results to a file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveFieldMonitor_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.AddExtension = true;
            saveFileDialog.Title = Resources.Monitor_File_Save;
            saveFileDialog.Filter = Resources.Filter_CSV;
            saveFileDialog.FileName = Resources.Monitor_CSV;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // If a write throws, the writer is never closed and the file stays locked
                    // until the writer is finalized.
                    StreamWriter sw = new StreamWriter(saveFileDialog.FileName);

                    // Rebuilds the CSV from the displayed text. Lines without the T marker, such
                    // as header and separator lines, are left out.
                    string[] allMonitorResultsByLines = rchTxMonitorResults.Text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int l = 0; l < allMonitorResultsByLines.Length; l++)
                    {
                        string line = allMonitorResultsByLines[l].Replace(Resources.NewLine, ""); // remove the line break

                        if (line.Contains(Resources.T))
                        {
                            // Splits on '<' to get the tagged cells of a line. Each cell is
                            // written followed by the T3 separator.
                            string[] items = line.Split(new[] { '<' }, StringSplitOptions.RemoveEmptyEntries);
                            for (int i = 0; i < items.Length; i++)
                            {
                                string data = items[i].Replace(Resources.T, "").Replace(Resources.arrow_rightside, "").Replace(Resources.T2, "");
                                sw.Write(data + Resources.T3);
                            }
                            sw.Write(Resources.NewLine);
                        }
                    }
                    sw.Close();
                }
                catch (Exception err )
                {
                    SigmaMessageBox.Show(Resources.Monitor_Output_Failed + err.Message);
                }
            }
        }

        /// <summary>
        /// Import Fields to Monitor File
        /// Read *.fieldsmon file in for use as Fields to Monitor definitions.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFieldsMonImport_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.AddExtension = true;
                fileDialog.Title = Resources.Fields_To_Monitor_Open;
                fileDialog.Filter = Resources.Filter_FieldsMon;

                // Read A2B Fields To Monitor File
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.ImportMonitorFieldsFile(fileDialog.FileName);
                }
            }
            catch (Exception err)
            {
                SigmaMessageBox.Show(Resources.Fields_Import_Failed + err.Message);
            }
        }

        /// <summary>
        /// Export Fields to Monitor File
        /// Create *.fieldsmon file to be Export for use as the Field Monitor definitions.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFieldsMonExport_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.AddExtension = true;
                saveFileDialog.Title = Resources.Fields_To_Monitor_Save;
                saveFileDialog.Filter = Resources.Filter_FieldsMon;
                saveFileDialog.FileName = Resources.NewLine2;
                
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.ExportMonitorFieldsFile(saveFileDialog.FileName);
                }
            }
            catch (Exception err)
            {
                SigmaMessageBox.Show(Resources.Fields_Export_Failed + err.Message);
            }
        }

        private void loadFieldsMonitorView(List<FieldMonitor> fieldsToMonitor)
        {
            // Load the new data
            for (int i = 0; i < fieldsToMonitor.Count; i++)
            {
                this.dgvFieldMonitor.Rows.Add();
                // New rows start checked. bFieldReadActive is not changed here, so the checkbox
                // and the field may disagree.
                this.dgvFieldMonitor.Rows[this.dgvFieldMonitor.Rows.Count - 1].Cells[0].Value = true;
                this.dgvFieldMonitor.Rows[this.dgvFieldMonitor.Rows.Count - 1].Cells[1].Value = fieldsToMonitor[i].sFieldName;
                this.dgvFieldMonitor.Rows[this.dgvFieldMonitor.Rows.Count - 1].Cells[2].Value = fieldsToMonitor[i].aDeviceInfo.sDeviceName;
                this.dgvFieldMonitor.Rows[this.dgvFieldMonitor.Rows.Count - 1].Cells[3].Value = Resources.T0x + fieldsToMonitor[i].nFieldAddress.ToString(Resources.X);
                this.dgvFieldMonitor.Rows[this.dgvFieldMonitor.Rows.Count - 1].Cells[4].Value = fieldsToMonitor[i].nFieldReadInterval;
                this.dgvFieldMonitor.ClearSelection();
            }
        }

        #endregion

    }
}
