/*
 * A dialog that creates or edits entries in the shared list ADI_A2B_SharedObjects.fieldsToMonitor
 * and mirrors each entry as a row of a grid owned by the caller. The constructor chooses add or
 * edit mode from its operation string, fills the device combo from a device list, and preloads the
 * inputs; btnFieldAdd_Click then writes the inputs back to both the list and the grid. Row i of
 * the grid and element i of fieldsToMonitor must describe the same field, because both methods
 * index one by the other. The static loadActiveDevices builds such a device list from the shared
 * graph, and searchActiveDevices matches a stored device against it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using A2B.NodeProperties;
using l2vD8Fitdl8qSVEp19;

namespace A2B.Field_Mon
{
    public class FieldMonitorDef : Form
    {
        /// <summary>
        /// Caller's grid, kept by reference so rows added or changed here appear in the caller's
        /// view.
        /// </summary>
        private DataGridView tdgrid;

        /// <summary>
        /// Chooses add or edit behaviour in the constructor and the click handler; it stays empty
        /// with the parameterless constructor, so neither branch runs.
        /// </summary>
        private string tOperation;

        /// <summary>
        /// Same order as the items of cmbxFieldOnDevice, so a combo index also indexes this list;
        /// null with the parameterless constructor.
        /// </summary>
        private List<DeviceInfo> aConnectedDeviceList;

        private IContainer components;

        private Button btnFieldAdd;

        private GroupBox gbStream;

        private NumericUpDown nupdReadIntervals;

        private ComboBox cmbxFieldAddrWidth;

        private Label lblFieldReadInterval;

        private Label lblFieldAddr;

        private Label lblFieldAddrWidth;

        private TextBox txtBxFieldName;

        private Label lblFieldName;

        private ComboBox cmbxFieldOnDevice;

        private Label lblFieldOnDevice;

        /// <summary>
        /// Its Maximum and displayed hex length follow the selected address width.
        /// </summary>
        private global::A2B.adi_a2b_target_properties_win.HexNumericUpDown hexUpDownAddress;

        private ComboBox cmbxFieldDataWidth;

        private Label label1;

        public FieldMonitorDef()
        {
            tOperation = "";
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent wires the SelectedIndexChanged handlers, so every SelectedIndex
        /// assignment after it runs those handlers.
        /// </summary>
        public FieldMonitorDef(ref DataGridView dgrid, string Operation, List<DeviceInfo> aDeviceList)
        {
            tOperation = "";
            aConnectedDeviceList = aDeviceList;
            tdgrid = dgrid;
            InitializeComponent();
            tOperation = Operation;
            for (int i = 0; i < aDeviceList.Count; i++)
            {
                cmbxFieldOnDevice.Items.Add(aDeviceList[i].sDeviceName);
            }

            if (tOperation == mEqmoE9UxRmX9ogcto.qZdWvqGMnV(286602))
            {
                Text = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(328756);
                btnFieldAdd.Text = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(286602);
                btnFieldAdd.Enabled = true;
                // Default name is a string plus the current row count; with 3 rows the suffix is
                // 3.
                txtBxFieldName.Text = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(328800) + tdgrid.Rows.Count;
                // With no devices nothing is selected, and the click handler then returns without
                // adding.
                if (aDeviceList.Count > 0)
                {
                    cmbxFieldOnDevice.SelectedIndex = 0;
                }

                // Index 1 is a 2-byte address (width = index + 1), which sets the address limit to
                // 65535.
                cmbxFieldAddrWidth.SelectedIndex = 1;
                cmbxFieldDataWidth.SelectedIndex = 0;
            }
            else
            {
                // Any operation other than the two compared strings leaves the form with designer
                // defaults and an unchanged button.
                if (!(tOperation == mEqmoE9UxRmX9ogcto.qZdWvqGMnV(274248)))
                {
                    return;
                }

                Text = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(328816);
                // Row j is read from fieldsToMonitor[j], relying on the grid and list being kept
                // parallel; only the first selected row is loaded.
                for (int j = 0; j < tdgrid.Rows.Count; j++)
                {
                    if (!tdgrid.Rows[j].Selected)
                    {
                        continue;
                    }

                    txtBxFieldName.Text = ADI_A2B_SharedObjects.fieldsToMonitor[j].sFieldName;
                    // The device is selected before the widths because its handler resets address
                    // width to index 1 and data width to index 0; the next lines then restore the
                    // stored widths.
                    cmbxFieldOnDevice.SelectedIndex = cmbxFieldOnDevice.Items.IndexOf(ADI_A2B_SharedObjects.fieldsToMonitor[j].aDeviceInfo.sDeviceName);
                    cmbxFieldAddrWidth.SelectedIndex = ADI_A2B_SharedObjects.fieldsToMonitor[j].aDeviceInfo.nAddressWidth - 1;
                    // Set after the address width, whose handler sets the Maximum this address
                    // must fit. For example, 0x123456 needs the 3-byte maximum of 16777215.
                    hexUpDownAddress.Value = ADI_A2B_SharedObjects.fieldsToMonitor[j].nFieldAddress;
                    cmbxFieldDataWidth.SelectedIndex = ADI_A2B_SharedObjects.fieldsToMonitor[j].aDeviceInfo.nDataWidth - 1;
                    nupdReadIntervals.Value = ADI_A2B_SharedObjects.fieldsToMonitor[j].nFieldReadInterval;
                    btnFieldAdd.Text = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(33282);
                    btnFieldAdd.Enabled = true;
                    break;
                }
            }
        }

        /// <summary>
        /// In add mode the form stays open so several fields can be added in a row; in edit mode it
        /// closes after writing.
        /// </summary>
        private void btnFieldAdd_Click(object sender, EventArgs e)
        {
            string sFieldName = txtBxFieldName.Text;
            if (tOperation == mEqmoE9UxRmX9ogcto.qZdWvqGMnV(286602))
            {
                // An empty device selection, as when no devices were listed, adds nothing.
                if (!(cmbxFieldOnDevice.Text != ""))
                {
                    return;
                }

                // The shared list is created on first use, so the first add works even if nothing
                // was loaded before.
                if (ADI_A2B_SharedObjects.fieldsToMonitor == null)
                {
                    ADI_A2B_SharedObjects.fieldsToMonitor = new List<FieldMonitor>();
                }

                FieldMonitor fieldMonitor = new FieldMonitor();
                fieldMonitor.bFieldReadActive = true;
                fieldMonitor.sFieldName = sFieldName;
                fieldMonitor.aDeviceInfo.sDeviceName = cmbxFieldOnDevice.Text;
                fieldMonitor.nFieldAddress = (uint)hexUpDownAddress.Value;
                // The read interval control is limited to 1 to 32, so the byte cast cannot
                // overflow.
                fieldMonitor.nFieldReadInterval = (byte)nupdReadIntervals.Value;
                // Stored widths are combo index plus one: index 1 gives 2 bytes, and index 3 gives
                // 4.
                fieldMonitor.aDeviceInfo.nAddressWidth = (byte)(cmbxFieldAddrWidth.SelectedIndex + 1);
                fieldMonitor.aDeviceInfo.nDataWidth = (byte)(cmbxFieldDataWidth.SelectedIndex + 1);
                // SelectedIndex indexes aConnectedDeviceList directly because the combo was filled
                // in the same order.
                fieldMonitor.aDeviceInfo.nDeviceAddress = aConnectedDeviceList[cmbxFieldOnDevice.SelectedIndex].nDeviceAddress;
                fieldMonitor.aDeviceInfo.nDeviceType = aConnectedDeviceList[cmbxFieldOnDevice.SelectedIndex].nDeviceType;
                fieldMonitor.aDeviceInfo.nConnectedNodeNum = aConnectedDeviceList[cmbxFieldOnDevice.SelectedIndex].nConnectedNodeNum;
                fieldMonitor.aDeviceInfo.bIsActive = true;
                ADI_A2B_SharedObjects.fieldsToMonitor.Add(fieldMonitor);
                // The new row goes last, matching the element just appended to fieldsToMonitor,
                // which keeps both at equal counts.
                tdgrid.Rows.Add();
                // Column 0 is set true to match bFieldReadActive on the new entry.
                tdgrid.Rows[tdgrid.Rows.Count - 1].Cells[0].Value = true;
                tdgrid.Rows[tdgrid.Rows.Count - 1].Cells[1].Value = sFieldName;
                tdgrid.Rows[tdgrid.Rows.Count - 1].Cells[2].Value = cmbxFieldOnDevice.Text;
                // The decimal address is converted to Int64 and then formatted, because a numeric
                // format string applies to integers and not to decimals.
                tdgrid.Rows[tdgrid.Rows.Count - 1].Cells[3].Value = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(162) + Convert.ToInt64(hexUpDownAddress.Value).ToString(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1290));
                tdgrid.Rows[tdgrid.Rows.Count - 1].Cells[4].Value = nupdReadIntervals.Value;
                tdgrid.ClearSelection();
                // The row count already includes the new row, so the next default name takes the
                // next number.
                txtBxFieldName.Text = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(328800) + tdgrid.Rows.Count;
            }
            else
            {
                if (!(tOperation == mEqmoE9UxRmX9ogcto.qZdWvqGMnV(274248)))
                {
                    return;
                }

                // Each selected row is updated at the same index in fieldsToMonitor.
                // ClearSelection runs inside the loop, so later rows test as unselected and only
                // the first selected row changes.
                for (int i = 0; i < tdgrid.Rows.Count; i++)
                {
                    if (!tdgrid.Rows[i].Selected)
                    {
                        continue;
                    }

                    // Edit mode leaves bFieldReadActive and grid column 0 as they were.
                    ADI_A2B_SharedObjects.fieldsToMonitor[i].sFieldName = sFieldName;
                    ADI_A2B_SharedObjects.fieldsToMonitor[i].aDeviceInfo.sDeviceName = cmbxFieldOnDevice.Text;
                    ADI_A2B_SharedObjects.fieldsToMonitor[i].nFieldAddress = (uint)hexUpDownAddress.Value;
                    ADI_A2B_SharedObjects.fieldsToMonitor[i].aDeviceInfo.nAddressWidth = (byte)(cmbxFieldAddrWidth.SelectedIndex + 1);
                    ADI_A2B_SharedObjects.fieldsToMonitor[i].aDeviceInfo.nDataWidth = (byte)(cmbxFieldDataWidth.SelectedIndex + 1);
                    ADI_A2B_SharedObjects.fieldsToMonitor[i].nFieldReadInterval = (byte)nupdReadIntervals.Value;
                    ADI_A2B_SharedObjects.fieldsToMonitor[i].aDeviceInfo.nDeviceAddress = aConnectedDeviceList[cmbxFieldOnDevice.SelectedIndex].nDeviceAddress;
                    ADI_A2B_SharedObjects.fieldsToMonitor[i].aDeviceInfo.nDeviceType = aConnectedDeviceList[cmbxFieldOnDevice.SelectedIndex].nDeviceType;
                    ADI_A2B_SharedObjects.fieldsToMonitor[i].aDeviceInfo.nConnectedNodeNum = aConnectedDeviceList[cmbxFieldOnDevice.SelectedIndex].nConnectedNodeNum;
                    tdgrid.Rows[i].Cells[1].Value = sFieldName;
                    tdgrid.Rows[i].Cells[2].Value = cmbxFieldOnDevice.Text;
                    tdgrid.Rows[i].Cells[3].Value = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(162) + Convert.ToInt64(hexUpDownAddress.Value).ToString(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1290));
                    tdgrid.Rows[i].Cells[4].Value = nupdReadIntervals.Value.ToString();
                    tdgrid.ClearSelection();
                }

                Close();
            }
        }

        /// <summary>
        /// Empties the passed list first, then appends one DeviceInfo per qualifying graph entry
        /// and returns the new count, which is 0 when the graph is null. Device types are 0 for an
        /// active master, 1 for an active slave and 2 for a peripheral. Node entries give their low
        /// nID byte as node number, so nID 0x103 gives 3.
        /// </summary>
        public static int loadActiveDevices(List<DeviceInfo> aDeviceLst)
        {
            aDeviceLst.Clear();
            if (ADI_A2B_SharedObjects.A2BGraph != null)
            {
                for (int i = 0; i < ADI_A2B_SharedObjects.A2BGraph.Count; i++)
                {
                    if (ADI_A2B_SharedObjects.A2BGraph[i] is ADI_A2B_NODE node)
                    {
                        if (node.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER && node.bActive == 1)
                        {
                            DeviceInfo masterDevice = new DeviceInfo();
                            masterDevice.sDeviceName = node.NodeName;
                            // A master is listed under its own master I2C address, while a slave
                            // uses its bus I2C address.
                            masterDevice.nDeviceAddress = node.oProperties.nMasterI2CAddress;
                            masterDevice.nDeviceType = 0;
                            masterDevice.nAddressWidth = 1;
                            masterDevice.nDataWidth = 1;
                            masterDevice.nConnectedNodeNum = (byte)(node.nID & 0xFF);
                            masterDevice.nMasterI2CAddress = node.oProperties.nMasterI2CAddress;
                            masterDevice.bIsActive = true;
                            aDeviceLst.Add(masterDevice);
                        }
                        else if (node.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE && node.bActive == 1)
                        {
                            DeviceInfo slaveDevice = new DeviceInfo();
                            slaveDevice.sDeviceName = node.NodeName;
                            slaveDevice.nDeviceAddress = node.oProperties.nBusI2CAddress;
                            slaveDevice.nDeviceType = 1;
                            slaveDevice.nAddressWidth = 1;
                            slaveDevice.nDataWidth = 1;
                            slaveDevice.nConnectedNodeNum = (byte)(node.nID & 0xFF);
                            slaveDevice.nMasterI2CAddress = node.oProperties.nMasterI2CAddress;
                            slaveDevice.bIsActive = true;
                            aDeviceLst.Add(slaveDevice);
                        }

                        // Peripherals are read from every slave node, even one whose own bActive
                        // is not 1; only the peripheral's own name and bActive are checked.
                        if (node.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                        {
                            for (int j = 0; j < node.nConnectedToCount; j++)
                            {
                                if (!(node.nConnectedTo[j].sDeviceName != "") || node.nConnectedTo[j].bActive != 1)
                                {
                                    continue;
                                }

                                // Peripheral entries leave nAddressWidth and nDataWidth at their
                                // defaults, unlike node entries, which set both to 1.
                                DeviceInfo slavePeripheral = new DeviceInfo();
                                slavePeripheral.sDeviceName = node.nConnectedTo[j].sDeviceName;
                                slavePeripheral.nDeviceAddress = node.nConnectedTo[j].nI2CAddress;
                                slavePeripheral.nDeviceType = 2;
                                slavePeripheral.nConnectedNodeNum = (byte)(node.nID & 0xFF);
                                slavePeripheral.nMasterI2CAddress = node.oProperties.nMasterI2CAddress;
                                slavePeripheral.bIsActive = true;
                                aDeviceLst.Add(slavePeripheral);
                            }
                        }

                        continue;
                    }

                    // Graph entries that are neither nodes nor target properties are skipped.
                    if (!(ADI_A2B_SharedObjects.A2BGraph[i] is ADI_A2B_TARGET_PROPERTIES targetProperties))
                    {
                        continue;
                    }

                    for (int k = 0; k < targetProperties.nConnectedToCount; k++)
                    {
                        if (!(targetProperties.nConnectedTo[k].sDeviceName != "") || targetProperties.nConnectedTo[k].bActive != 1)
                        {
                            continue;
                        }

                        DeviceInfo targetPeripheral = new DeviceInfo();
                        targetPeripheral.sDeviceName = targetProperties.nConnectedTo[k].sDeviceName;
                        targetPeripheral.nDeviceAddress = targetProperties.nConnectedTo[k].nI2CAddress;
                        targetPeripheral.nDeviceType = 2;
                        // Peripherals of target properties use 255 as node number, which the
                        // low-byte mask of a node nID can also produce.
                        targetPeripheral.nConnectedNodeNum = byte.MaxValue;
                        targetPeripheral.bIsActive = true;
                        aDeviceLst.Add(targetPeripheral);
                    }
                }
            }

            return aDeviceLst.Count;
        }

        /// <summary>
        /// Returns true at the first match and fills in the missing half of devInfo. A name match
        /// must also agree on address and type, and it copies the node number. A name that matches
        /// while address or type differs skips that entry entirely. Entries with another name match
        /// on node number, address and type, and supply their name.
        /// </summary>
        public static bool searchActiveDevices(List<DeviceInfo> aDeviceLst, ref DeviceInfo devInfo)
        {
            bool result = false;
            for (int i = 0; i < aDeviceLst.Count; i++)
            {
                if (aDeviceLst[i].sDeviceName == devInfo.sDeviceName)
                {
                    if (aDeviceLst[i].nDeviceAddress == devInfo.nDeviceAddress && aDeviceLst[i].nDeviceType == devInfo.nDeviceType)
                    {
                        devInfo.nConnectedNodeNum = aDeviceLst[i].nConnectedNodeNum;
                        result = true;
                        break;
                    }

                    // This skips the node-number test below, so an entry with the same name never
                    // matches by number.
                    continue;
                }

                if (aDeviceLst[i].nConnectedNodeNum == devInfo.nConnectedNodeNum && aDeviceLst[i].nDeviceAddress == devInfo.nDeviceAddress && aDeviceLst[i].nDeviceType == devInfo.nDeviceType)
                {
                    devInfo.sDeviceName = aDeviceLst[i].sDeviceName;
                    result = true;
                    break;
                }
            }

            return result;
        }

        private void cmbxFieldOnDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is looked up by the shown text, which matches SelectedIndex because device
            // names are added in list order.
            int index = cmbxFieldOnDevice.Items.IndexOf(cmbxFieldOnDevice.Text);
            // The list is null when the form came from the parameterless constructor, so the
            // widths are left alone.
            if (aConnectedDeviceList != null)
            {
                // Node devices (types 0 and 1) get the widths fixed at a 2-byte address and 1-byte
                // data with the combos disabled; peripherals (type 2) get the same defaults but
                // may change them.
                if (aConnectedDeviceList[index].nDeviceType != 2)
                {
                    cmbxFieldAddrWidth.SelectedIndex = 1;
                    cmbxFieldAddrWidth.Enabled = false;
                    cmbxFieldDataWidth.SelectedIndex = 0;
                    cmbxFieldDataWidth.Enabled = false;
                }
                else
                {
                    cmbxFieldAddrWidth.SelectedIndex = 1;
                    cmbxFieldAddrWidth.Enabled = true;
                    cmbxFieldDataWidth.SelectedIndex = 0;
                    cmbxFieldDataWidth.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Width is index plus one. Each case sets the hex digit count to twice the width, and the
        /// caret position to that count plus 2. For width 3 that gives 6 digits, a maximum of
        /// 16777215 and the caret at 8. Any other index clears all three.
        /// </summary>
        private void cmbxFieldAddrWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            int addrWidth = ((ComboBox)sender).SelectedIndex + 1;
            string hexValue = "";
            int selectionStart = 4;
            switch (addrWidth)
            {
                case 4:
                    selectionStart = 10;
                    hexUpDownAddress.m_nHexLength = 8;
                    hexUpDownAddress.Maximum = uint.MaxValue;
                    break;
                case 3:
                    selectionStart = 8;
                    hexUpDownAddress.m_nHexLength = 6;
                    hexUpDownAddress.Maximum = 16777215m;
                    break;
                case 2:
                    selectionStart = 6;
                    hexUpDownAddress.m_nHexLength = 4;
                    hexUpDownAddress.Maximum = 65535m;
                    break;
                case 1:
                    selectionStart = 4;
                    hexUpDownAddress.m_nHexLength = 2;
                    hexUpDownAddress.Maximum = 255m;
                    break;
                default:
                    selectionStart = 0;
                    hexUpDownAddress.m_nHexLength = 0;
                    hexUpDownAddress.Maximum = 0m;
                    break;
            }

            // The current value is reformatted with the new digit count so the shown text is
            // padded to the new width.
            hexValue = Convert.ToInt64(hexUpDownAddress.Value).ToString(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1290) + hexUpDownAddress.m_nHexLength);
            hexUpDownAddress.Text = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(162) + hexValue;
            hexUpDownAddress.Select(selectionStart, 0);
        }

        /// <summary>
        /// The components container is disposed only when disposing from managed code and only when
        /// it exists; the base form then disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls. The read interval is limited to 1 to 32 with a
        /// starting value of 1, and the address box starts in hex with 2 digits. Both width combos
        /// get the same four items, so index + 1 means the same byte count for each. The button's
        /// Click event and both combos' SelectedIndexChanged events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            btnFieldAdd = new System.Windows.Forms.Button();
            gbStream = new System.Windows.Forms.GroupBox();
            cmbxFieldDataWidth = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            hexUpDownAddress = new adi_a2b_target_properties_win.HexNumericUpDown();
            cmbxFieldOnDevice = new System.Windows.Forms.ComboBox();
            lblFieldOnDevice = new System.Windows.Forms.Label();
            nupdReadIntervals = new System.Windows.Forms.NumericUpDown();
            cmbxFieldAddrWidth = new System.Windows.Forms.ComboBox();
            lblFieldReadInterval = new System.Windows.Forms.Label();
            lblFieldAddr = new System.Windows.Forms.Label();
            lblFieldAddrWidth = new System.Windows.Forms.Label();
            txtBxFieldName = new System.Windows.Forms.TextBox();
            lblFieldName = new System.Windows.Forms.Label();
            gbStream.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)hexUpDownAddress).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nupdReadIntervals).BeginInit();
            SuspendLayout();
            btnFieldAdd.Location = new System.Drawing.Point(303, 272);
            btnFieldAdd.Name = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(328862);
            btnFieldAdd.Size = new System.Drawing.Size(62, 23);
            btnFieldAdd.TabIndex = 18;
            btnFieldAdd.Text = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(33282);
            btnFieldAdd.UseVisualStyleBackColor = true;
            btnFieldAdd.Click += btnFieldAdd_Click;
            gbStream.Controls.Add(cmbxFieldDataWidth);
            gbStream.Controls.Add(label1);
            gbStream.Controls.Add(hexUpDownAddress);
            gbStream.Controls.Add(cmbxFieldOnDevice);
            gbStream.Controls.Add(lblFieldOnDevice);
            gbStream.Controls.Add(nupdReadIntervals);
            gbStream.Controls.Add(cmbxFieldAddrWidth);
            gbStream.Controls.Add(lblFieldReadInterval);
            gbStream.Controls.Add(lblFieldAddr);
            gbStream.Controls.Add(lblFieldAddrWidth);
            gbStream.Controls.Add(txtBxFieldName);
            gbStream.Controls.Add(lblFieldName);
            gbStream.Location = new System.Drawing.Point(12, 12);
            gbStream.Name = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(323460);
            gbStream.Size = new System.Drawing.Size(353, 254);
            gbStream.TabIndex = 17;
            gbStream.TabStop = false;
            gbStream.Text = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(328888);
            cmbxFieldDataWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbxFieldDataWidth.FormattingEnabled = true;
            cmbxFieldDataWidth.Items.AddRange(new object[4]
            {
                mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2822),
                mEqmoE9UxRmX9ogcto.qZdWvqGMnV(13144),
                mEqmoE9UxRmX9ogcto.qZdWvqGMnV(238538),
                mEqmoE9UxRmX9ogcto.qZdWvqGMnV(237422)
            });
            cmbxFieldDataWidth.Location = new System.Drawing.Point(131, 172);
            cmbxFieldDataWidth.Name = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(328924);
            cmbxFieldDataWidth.Size = new System.Drawing.Size(64, 21);
            cmbxFieldDataWidth.TabIndex = 18;
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(19, 175);
            label1.Name = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(7694);
            label1.Size = new System.Drawing.Size(96, 13);
            label1.TabIndex = 17;
            label1.Text = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(328964);
            hexUpDownAddress.ForeColor = System.Drawing.Color.Green;
            hexUpDownAddress.Hexadecimal = true;
            hexUpDownAddress.HexLength = 2;
            hexUpDownAddress.Location = new System.Drawing.Point(131, 132);
            hexUpDownAddress.Name = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(293512);
            hexUpDownAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
            hexUpDownAddress.Size = new System.Drawing.Size(83, 20);
            hexUpDownAddress.TabIndex = 16;
            hexUpDownAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cmbxFieldOnDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbxFieldOnDevice.FormattingEnabled = true;
            cmbxFieldOnDevice.Location = new System.Drawing.Point(130, 56);
            cmbxFieldOnDevice.Name = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(329004);
            cmbxFieldOnDevice.Size = new System.Drawing.Size(205, 21);
            cmbxFieldOnDevice.TabIndex = 14;
            cmbxFieldOnDevice.SelectedIndexChanged += cmbxFieldOnDevice_SelectedIndexChanged;
            lblFieldOnDevice.AutoSize = true;
            lblFieldOnDevice.Location = new System.Drawing.Point(19, 57);
            lblFieldOnDevice.Name = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(329042);
            lblFieldOnDevice.Size = new System.Drawing.Size(58, 13);
            lblFieldOnDevice.TabIndex = 13;
            lblFieldOnDevice.Text = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(310878);
            nupdReadIntervals.Location = new System.Drawing.Point(131, 215);
            nupdReadIntervals.Maximum = new decimal(new int[4] { 32, 0, 0, 0 });
            nupdReadIntervals.Minimum = new decimal(new int[4] { 1, 0, 0, 0 });
            nupdReadIntervals.Name = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(329078);
            nupdReadIntervals.Size = new System.Drawing.Size(40, 20);
            nupdReadIntervals.TabIndex = 12;
            nupdReadIntervals.Value = new decimal(new int[4] { 1, 0, 0, 0 });
            cmbxFieldAddrWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbxFieldAddrWidth.FormattingEnabled = true;
            cmbxFieldAddrWidth.Items.AddRange(new object[4]
            {
                mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2822),
                mEqmoE9UxRmX9ogcto.qZdWvqGMnV(13144),
                mEqmoE9UxRmX9ogcto.qZdWvqGMnV(238538),
                mEqmoE9UxRmX9ogcto.qZdWvqGMnV(237422)
            });
            cmbxFieldAddrWidth.Location = new System.Drawing.Point(131, 94);
            cmbxFieldAddrWidth.Name = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(329116);
            cmbxFieldAddrWidth.Size = new System.Drawing.Size(64, 21);
            cmbxFieldAddrWidth.TabIndex = 11;
            cmbxFieldAddrWidth.SelectedIndexChanged += cmbxFieldAddrWidth_SelectedIndexChanged;
            lblFieldReadInterval.AutoSize = true;
            lblFieldReadInterval.Location = new System.Drawing.Point(19, 217);
            lblFieldReadInterval.Name = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(329156);
            lblFieldReadInterval.Size = new System.Drawing.Size(85, 13);
            lblFieldReadInterval.TabIndex = 8;
            lblFieldReadInterval.Text = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(329200);
            lblFieldAddr.AutoSize = true;
            lblFieldAddr.Location = new System.Drawing.Point(19, 134);
            lblFieldAddr.Name = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(329238);
            lblFieldAddr.Size = new System.Drawing.Size(45, 13);
            lblFieldAddr.TabIndex = 6;
            lblFieldAddr.Text = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2468);
            lblFieldAddrWidth.AutoSize = true;
            lblFieldAddrWidth.Location = new System.Drawing.Point(19, 97);
            lblFieldAddrWidth.Name = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(329266);
            lblFieldAddrWidth.Size = new System.Drawing.Size(95, 13);
            lblFieldAddrWidth.TabIndex = 4;
            lblFieldAddrWidth.Text = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(329304);
            txtBxFieldName.Location = new System.Drawing.Point(131, 24);
            txtBxFieldName.Name = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(329344);
            txtBxFieldName.Size = new System.Drawing.Size(204, 20);
            txtBxFieldName.TabIndex = 3;
            lblFieldName.AutoSize = true;
            lblFieldName.Location = new System.Drawing.Point(19, 27);
            lblFieldName.Name = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(329376);
            lblFieldName.Size = new System.Drawing.Size(35, 13);
            lblFieldName.TabIndex = 2;
            lblFieldName.Text = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(45474);
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(378, 307);
            Controls.Add(btnFieldAdd);
            Controls.Add(gbStream);
            MaximizeBox = false;
            Name = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(299866);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(328756);
            gbStream.ResumeLayout(false);
            gbStream.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)hexUpDownAddress).EndInit();
            ((System.ComponentModel.ISupportInitialize)nupdReadIntervals).EndInit();
            ResumeLayout(false);
        }
    }
}
