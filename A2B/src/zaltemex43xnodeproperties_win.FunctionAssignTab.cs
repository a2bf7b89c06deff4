/*
 * Drives the pin function-assignment part of the node properties form: it builds a grid with one
 * row per entry of ad243xPinAssign, fills it from the node's stored assignment and user notes, and
 * turns each user choice into register field writes plus matching changes on linked pin rows. Grid
 * and control handlers are detached while the grid is filled or while a change spreads to other
 * rows, then attached again, so programmatic edits don't re-enter them. Grid row index equals list
 * index in ad243xPinAssign, and the name-based lookups depend on that to find a pin's row. The PDM
 * pin counts, the SS-on-SIO2 box and the GPIO mode selector each write registers directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using A2BAnalyzer;
using System.Xml.Serialization;
using System.Linq;
using A2B.NodeProperties;


namespace A2B
{
    public partial class zaltemex43xnodeproperties_win : Form
    {
        /// <summary>
        /// Exposes the spinner as an int; the setter is not clamped, so NumericUpDown throws
        /// ArgumentOutOfRangeException for a value outside Minimum..Maximum.
        /// </summary>
        public int numPDMPins
        {
            get { return (int)nupPdmPins.Value; }
            set { nupPdmPins.Value = value; }
        }

        public int numTxPins
        {
            get { return (int)nupTxPins.Value; }
            // Only the upper bound is clamped: with Maximum 4, assigning 6 stores 4, while a value
            // below Minimum still throws.
            set { nupTxPins.Value = value < nupTxPins.Maximum ? value : nupTxPins.Maximum; }
        }
        public int numRxPins
        {
            get { return (int)nupRxPins.Value; }
            set { nupRxPins.Value = value < nupRxPins.Maximum ? value : nupRxPins.Maximum; }
        }

        /// <summary>
        /// Setting this while the tab's handlers are attached fires chkBxSSonSio2_CheckedChanged,
        /// which may rewrite GPIO2 and a register field.
        /// </summary>
        public bool SSonSio2
        {
            get { return chkBxSSonSio2.Checked; }
            set { chkBxSSonSio2.Checked = value; }
        }
        /// <summary>
        /// Reloads every general-view control from lclNode whenever the tab control is clicked, so
        /// edits made elsewhere show up.
        /// </summary>
        private void tabCntrl_GView_Click(object sender, EventArgs e)
        {
            PopulateGeneralViewControls(ref lclNode);
        }
        /// <summary>
        /// Builds the tab layout once: the crossbar Tx/Rx tabs are removed from the general view
        /// before the remaining tabs are created for this node type and part number. For a master
        /// node the response-cycles box is disabled and the two radio buttons mirror
        /// GraphUtility.IsConservative. Any nonzero bEnableAutoConfig checks the auto-config box.
        /// </summary>
        private void CreateAD243xGenView()
        {
            tabCntrl_GeneralView.Controls.Remove(tbXbarTx);
            tabCntrl_GeneralView.Controls.Remove(tbXBarRx);
            CustomizeLayoutGview(lclNode.eType, lclNode.ePartNum);
            CreateFuncAssignTab();
            CreateCrossbarTx();
            CreateRxMasks();
            CreateGPIODGView();
            UpdateCrossbarRx();
            CreatePwmCntrol();
            if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                txtBxMasterRespCycs.Enabled = false;
                rdbConservative.Checked = GraphUtility.IsConservative;
                rdbOptimized.Checked =! GraphUtility.IsConservative;
            }
            chkBxAutoConfigNode.Checked = lclNode.bEnableAutoConfig == 0 ? false : true;
        }
        /// <summary>
        /// Fills the controls from lclNode with bReadyToUpdate false throughout; each tab's
        /// handlers are removed before its controls are filled and added back afterwards, so
        /// filling doesn't trigger register writes.
        /// </summary>
        private void PopulateAD243xGeneralView()
        {
            bReadyToUpdate = false;
            EnableTab(tbFuncAssign, false);
            RemoveFuncAssignTabEvents();
            // The PDM/Tx/Rx counts are loaded before ValidatePins runs, and its result is passed
            // on to decide how the SIO rows are filled.
            PopulatePDMRxTxPinGView(); // Initialize PDM Tx and Rx, PDM Pins
            PopulateDgvFuncAssignSio(ValidatePins());
            PopulateDgvFuncAssignNonSio();
            PopulateDgvFuncAssignUserInfo();
            AddFuncAssignTabEvents();
            EnableTab(tbFuncAssign, true);
            RemovePWMTabEvents();
            PopulateDgvPwm();
            AddPWMTabEvents();
            RemoveSpiTabEvents();
            PopulateSpi();
            AddSpiTabEvents();
            bReadyToUpdate = true;
        }
        /// <summary>
        /// Must mirror AddFuncAssignTabEvents exactly; removing a delegate that isn't subscribed is
        /// a no-op, so calling this twice is harmless.
        /// </summary>
        private void RemoveFuncAssignTabEvents() {
            DataGridPinAssign.CurrentCellDirtyStateChanged -= new EventHandler(DataGridPinAssign_CellDirtyStateChanged);
            DataGridPinAssign.CellValueChanged             -= new DataGridViewCellEventHandler(DataGridPinAssign_CellValueChanged);
            DataGridPinAssign.CellClick                    -= new DataGridViewCellEventHandler(DataGridPinAssign_CellClick);
            DataGridPinAssign.CellEnter                    -= new DataGridViewCellEventHandler(DataGridPinAssign_CellEnter);
            chkBxSSonSio2.CheckedChanged                   -= new EventHandler(chkBxSSonSio2_CheckedChanged);
            nupTxPins.ValueChanged                         -= new EventHandler(nupPdmTxRxPins_ValueChanged);
            nupRxPins.ValueChanged                         -= new EventHandler(nupPdmTxRxPins_ValueChanged);
            nupPdmPins.ValueChanged                        -= new EventHandler(nupPdmTxRxPins_ValueChanged);
            rdbPdm0.CheckedChanged                         -= new EventHandler(rdbPdm0_CheckedChanged);
            rdbPdm1.CheckedChanged                         -= new EventHandler(rdbPdm1_CheckedChanged);
        }
        /// <summary>
        /// Each call adds another subscription, so calling it twice without
        /// RemoveFuncAssignTabEvents in between makes every handler run twice.
        /// </summary>
        private void AddFuncAssignTabEvents()
        {
            DataGridPinAssign.CurrentCellDirtyStateChanged += new EventHandler(DataGridPinAssign_CellDirtyStateChanged);
            DataGridPinAssign.CellValueChanged += new DataGridViewCellEventHandler(DataGridPinAssign_CellValueChanged);
            DataGridPinAssign.CellClick += new DataGridViewCellEventHandler(DataGridPinAssign_CellClick);
            DataGridPinAssign.CellEnter += new DataGridViewCellEventHandler(DataGridPinAssign_CellEnter);
            chkBxSSonSio2.CheckedChanged += new EventHandler(chkBxSSonSio2_CheckedChanged);
            nupTxPins.ValueChanged += new EventHandler(nupPdmTxRxPins_ValueChanged);
            nupRxPins.ValueChanged += new EventHandler(nupPdmTxRxPins_ValueChanged);
            nupPdmPins.ValueChanged += new EventHandler(nupPdmTxRxPins_ValueChanged);
            rdbPdm0.CheckedChanged += new EventHandler(rdbPdm0_CheckedChanged);
            rdbPdm1.CheckedChanged += new EventHandler(rdbPdm1_CheckedChanged);
        }

        /// <summary>
        /// Only the Function column (2) of rows 5 and up is editable; entering such a cell starts
        /// editing and drops the list down at once, unless the cell is read-only.
        /// </summary>
        private void DataGridPinAssign_CellEnter(object sender, DataGridViewCellEventArgs e) {
            // User started editing the pin functional cells
            if (e.ColumnIndex == 2 && e.RowIndex > 4)
            {
                var dgv = sender as DataGridView;
                dgv.BeginEdit(true);
                if (!(dgv[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell).ReadOnly)
                    ((ComboBox)dgv.EditingControl).DroppedDown = true;
            }
        }

        private void DataGridPinAssign_CellClick(object sender, DataGridViewCellEventArgs e) {
            (sender as DataGridView).ClearSelection();
        }

        /// <summary>
        /// Commits a combo choice as soon as it is made, so CellValueChanged fires on selection
        /// instead of when the cell loses focus.
        /// </summary>
        private void DataGridPinAssign_CellDirtyStateChanged(object sender, EventArgs e) {
            if (DataGridPinAssign.IsCurrentCellDirty)
                DataGridPinAssign.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Handlers are detached first because SetFuncAssign writes cells in other rows, which
        /// would fire this handler again for each of them; they are attached again at the end.
        /// </summary>
        private void DataGridPinAssign_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            var dgv = sender as DataGridView;
            dgv.ClearSelection();
            RemoveFuncAssignTabEvents();

            Convert.ToBoolean(GetRegfield(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2, 0b10000, 4));

            if (e.ColumnIndex == 2) // Functionality
            {
                string FuncAssign = (string)((DataGridViewComboBoxCell)dgv[e.ColumnIndex, e.RowIndex]).Value;
                // Check user selection for interdependent settings.
                switch (e.RowIndex) {
                    case 0: //GPIO0
                    case 1: //GPIO1
                    case 2: //PIN2
                    case 3: //PIN3
                    case 4: //PIN4
                        break; // Don't make these pins configurable
                    case 5: //PIN5
                        // PDMCLK writes 1 to the field with mask 0b10000 and shift 4 in both 0x57
                        // and 0x5D; any other choice writes 0 there. The choice is then copied to
                        // the GPIO0 row.
                        SetRegfield(0x57, FuncAssign == "PDMCLK" ? 1 : 0, 0b10000, 4, true); /// HPF left only
                        SetRegfield(0x5D, FuncAssign == "PDMCLK" ? 1 : 0, 0b10000, 4, true); /// HPF right  only
                        SetFuncAssign("GPIO0", FuncAssign);
                        break;
                    case 6: //PIN6 SDA
                    case 7: //PIN7 SCL
                        // SDA and SCL are paired: a choice on either row is applied to both. "I2C"
                        // writes 0 to the field with mask 0b10000000 and shift 7 of 0x3f, anything
                        // else writes 1.
                        SetFuncAssign("SDA", FuncAssign);
                        SetFuncAssign("SCL", FuncAssign);
                        int value = FuncAssign == "I2C" ? 0 : 1;
                        SetRegfield(0x3f, value, 0b10000000, 7, true);
                        break;
                    case 8: //PIN8 I2S_ACLK
                    case 9: //PIN9 WCLK
                    case 10://PIN10 SDOUT
                        // The I2S and TDM branches both break before the final write, so whenever
                        // that final write runs it stores 2, for example after a single-pin Hi-Z
                        // choice.
                        int I2S_TDM = 2; // 2: ?, 0: I2S, 1: TDM

                        // Choosing I2S on any of the three rows sets mode 0, moves all three rows
                        // to I2S and forces I2S_DATAIN0 to Hi-Z.
                        if (FuncAssign == "I2S")
                        {
                            I2S_TDM = 0; 
                            SetRegfield(176, I2S_TDM, 0b11, 0, true);
                            SetFuncAssign("I2S_ACLK", FuncAssign);
                            SetFuncAssign("I2S_WCLK", FuncAssign);
                            SetFuncAssign("SDOUT", FuncAssign);
                            SetFuncAssign("I2S_DATAIN0", "Hi-Z");
                            SetRegfield(0x59, 0, 0b10000000, 7, true); // I2S pins active
                            SetRegfield(0x140, 0x00, 0b1000, 3, true);  // I2S_SDOCH_OUT
                            break;
                        }
                        else if (FuncAssign == "TDM")
                        {
                            // TDM sets mode 1 and the three rows, but leaves I2S_DATAIN0, 0x59 and
                            // 0x140 as they were.
                            I2S_TDM = 1; 
                            SetRegfield(176, I2S_TDM, 0b11, 0, true);
                            SetFuncAssign("I2S_ACLK", FuncAssign);
                            SetFuncAssign("I2S_WCLK", FuncAssign);
                            SetFuncAssign("SDOUT", FuncAssign);
                            break;
                        }
                        else if (e.RowIndex == 8)
                        {
                            // Per-pin choices each own one field of 0x140: ACLK uses mask 0b1 (set
                            // on Hi-Z), WCLK mask 0b10 (set on Hi-Z), and SDOUT mask 0b100, which
                            // is set on GPIO_LOW rather than Hi-Z.
                            SetRegfield(0x140, FuncAssign == "Hi-Z" ? 1 : 0, 0b1, 0, true);
                            SetFuncAssign("I2S_ACLK", FuncAssign);
                        }
                        else if (e.RowIndex == 9)
                        {
                            SetRegfield(0x140, FuncAssign == "Hi-Z" ? 1 : 0, 0b10, 1, true);
                            SetFuncAssign("I2S_WCLK", FuncAssign);
                        }
                        else
                        {
                            SetRegfield(0x140, FuncAssign == GPIO_LOW ? 1 : 0, 0b100, 2, true);
                            SetFuncAssign("SDOUT", FuncAssign);
                        }
                        SetRegfield(176, I2S_TDM, 0b11, 0, true);
                        break;
                    case 11://PIN11 PDMDAT0
                        // Hi-Z sets the field with mask 0b10000000 of 0x59; GPIO_LOW sets the
                        // 0b10000 field of 0xB5 and the 0b1000 field of 0x140; any other choice
                        // clears all three.
                        SetRegfield(0x59, FuncAssign == "Hi-Z" ? 1 : 0, 0b10000000, 7, true);
                        SetRegfield(0xB5, FuncAssign == GPIO_LOW ? 1 : 0, 0b10000, 4, true);
                        SetRegfield(0x140, FuncAssign == GPIO_LOW ? 1 : 0, 0b1000, 3, true);
                        SetFuncAssign("PDMDAT0", FuncAssign);
                        break;
                    case 12://PIN12 DIAGPDMDAT1
                        // Hi-Z sets the 0b10000000 field of 0x5A, and DIAG sets the 0b1000000
                        // field of 0xB5; other choices write 0 to both.
                        SetRegfield(0x5A, FuncAssign == "Hi-Z" ? 1 : 0, 0b10000000, 7, true);
                        SetRegfield(0xB5, FuncAssign == "DIAG" ? 1 : 0, 0b1000000, 6, true);
                        SetFuncAssign("DIAGPDMDAT1", FuncAssign);
                        break;
                }
            }

            // Column 4 holds the free-text user note, which is copied into lclNode as it is typed.
            if (e.ColumnIndex == 4) // UserInfo
            {
                DataGridViewCell cell = dgv[e.ColumnIndex, e.RowIndex];
                storeDgvFuncAssignUserInfo(cell as DataGridViewTextBoxCell);
            }
            AddFuncAssignTabEvents();
        }

        /// <summary>
        /// UserInfo is indexed by grid row. When the row lies past its end, the list is padded with
        /// empty strings first: with Count 3 and row 6, the loop adds 6 - 3 + 1 = 4 entries
        /// (indices 3 to 6), then index 6 is set. A non-string cell value makes the cast throw; the
        /// catch then leaves the padding in place without storing a value.
        /// </summary>
        private void storeDgvFuncAssignUserInfo(DataGridViewTextBoxCell Cell)
        {
            try
            {
                if (Cell.RowIndex < lclNode.oAssignInfo.UserInfo.Count)
                {
                    lclNode.oAssignInfo.UserInfo[Cell.RowIndex] = (String)Cell.Value;
                }
                else // this happens when the user typed the value onto a field before changing the combobox value
                {
                    int start = lclNode.oAssignInfo.UserInfo.Count;
                    for (int i = 0; i < Cell.RowIndex - start + 1; i++)
                    {
                        lclNode.oAssignInfo.UserInfo.Add("");
                    }
                    lclNode.oAssignInfo.UserInfo[Cell.RowIndex] = (String)Cell.Value;
                }
            }
            catch { }

        }

        /// <summary>
        /// Copies the stored notes into column 4 for the first UserInfo.Count rows, which requires
        /// Count not to exceed the grid's row count.
        /// </summary>
        private void PopulateDgvFuncAssignUserInfo() {
            for (int i = 0; i < lclNode.oAssignInfo.UserInfo.Count; i++) {
                ((DataGridViewTextBoxCell)DataGridPinAssign.Rows[i].Cells[4]).Value = lclNode.oAssignInfo.UserInfo[i];
            }
        }

        /// <summary>
        /// Mode selects which entry of each pin's IONumber array is shown, so every row's I/O
        /// number switches together.
        /// </summary>
        private void PopulateDgvIONumber(int Mode)
        {
            for (int i = 0; i < DataGridPinAssign.RowCount; i++)
            {
                ((DataGridViewTextBoxCell)DataGridPinAssign.Rows[i].Cells[3]).Value = ad243xPinAssign[i].IONumber[Mode];
            }
        }

        /// <summary>
        /// The selector index both picks the I/O number column and is mapped through
        /// GpioModeToField to the value written into the two-bit field with mask 0xC0 and shift 6
        /// of 0x52.
        /// </summary>
        private void cmbBxGPIOModeSel_SelectedIndexChanged(object sender, EventArgs e) {
            PopulateDgvIONumber(cmbBxGPIOModeSel.SelectedIndex);
            int fieldValue = GpioModeToField[cmbBxGPIOModeSel.SelectedIndex];
            SetRegfield(0x52, fieldValue, 0xC0, 6, true);
        }

        /// <summary>
        /// The spinners and both PDM radio buttons share this rule: registers are written and the
        /// SIO rows rebuilt only when ValidatePins returns true; otherwise nothing changes.
        /// </summary>
        private void nupPdmTxRxPins_ValueChanged(object sender, EventArgs e) {
            if (ValidatePins()) {
                SetPDMRxTxPinsReg();
                PopulateDgvFuncAssignSio(true);
            }
        }

        private void rdbPdm0_CheckedChanged(object sender, EventArgs e) {
            if (ValidatePins()) {
                SetPDMRxTxPinsReg();
                PopulateDgvFuncAssignSio(true);
            }
        }

        private void rdbPdm1_CheckedChanged(object sender, EventArgs e) {
            if (ValidatePins()) {
                SetPDMRxTxPinsReg();
                PopulateDgvFuncAssignSio(true);
            }
        }

        private void chkBxSSonSio2_CheckedChanged(object sender, EventArgs e) {
            // GPIO2 is moved between GPIO_LOW and GPIO_HIGH only when it holds the opposite level;
            // any other GPIO2 function is left as it is.
            if (SSonSio2) {
                // set GPIO2 to GPIO_H if it is GPIO_L
                if (GetFuncAssign("GPIO2") == GPIO_LOW) {
                    SetFuncAssign("GPIO2", GPIO_HIGH);
                }
            } else {
                // set GPIO2 to GPIO_L if it is GPIO_H
                if (GetFuncAssign("GPIO2") == GPIO_HIGH) {
                    SetFuncAssign("GPIO2", GPIO_LOW);
                }
            }
            // Set SCLSTRETCH to 1 (enable I2C slave clock stretch) when SS on Sio2 is enabled and 0 when disabled
            SetRegfield(0xB5, Convert.ToInt32(SSonSio2), 0b100000, 5, true);
        }
        #region FuncAssignTab
        /// <summary>
        /// Rebuilds the grid from ad243xPinAssign after CreateFuncAssignInfo has filled that list.
        /// The first five rows are read-only and show no drop-down arrow. Every row starts at
        /// Options[0] and IONumber[0], the first GPIO mode.
        /// </summary>
        private void CreateFuncAssignTab() {
            CreateFuncAssignInfo();
            DataGridPinAssign.Rows.Clear();
            DataGridPinAssign.AlternatingRowsDefaultCellStyle.BackColor = SystemColors.Control;
            for (int i = 0; i < ad243xPinAssign.Count; i++) {
                DataGridPinAssign.Rows.Add();
                ((DataGridViewTextBoxCell)DataGridPinAssign.Rows[i].Cells[0]).Value = ad243xPinAssign[i].pinname; // Pin
                ((DataGridViewTextBoxCell)DataGridPinAssign.Rows[i].Cells[1]).Value = ad243xPinAssign[i].pinNumber; // GPIO
                ((DataGridViewComboBoxCell)DataGridPinAssign.Rows[i].Cells[2]).Items.Clear();
                ((DataGridViewComboBoxCell)DataGridPinAssign.Rows[i].Cells[2]).DataSource = ad243xPinAssign[i].Options; // Functionality
                if (i < 5) // Make GPIO0 through PIN4 read only with only one option
                {
                    ((DataGridViewComboBoxCell)DataGridPinAssign.Rows[i].Cells["Function"]).ReadOnly = true;
                    ((DataGridViewComboBoxCell)DataGridPinAssign.Rows[i].Cells["Function"]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                }

                ((DataGridViewComboBoxCell)DataGridPinAssign.Rows[i].Cells[2]).Value = ad243xPinAssign[i].Options[0];
                ((DataGridViewTextBoxCell)DataGridPinAssign.Rows[i].Cells[3]).Value = ad243xPinAssign[i].IONumber[0]; // ioNumber
            }
        }

        /// <summary>
        /// Returns "" when no pin has that name; otherwise it reads the Function cell of the row at
        /// the pin's list index.
        /// </summary>
        private string GetFuncAssign(string PinName) {
            FuncAssign result = ad243xPinAssign.Find(delegate (FuncAssign fa) {
                return fa.pinname == PinName;
            });
            if (result != null) {
                int rownum = ad243xPinAssign.IndexOf(result);

                return ((DataGridViewComboBoxCell)DataGridPinAssign["Function", rownum]).Value.ToString();
            } else {
                return "";
            }
        }

        /// <summary>
        /// Returns true whenever the pin name is found, even when funcAssign isn't one of the row's
        /// options; in that case only a message box appears and nothing changes. It returns false
        /// only for an unknown pin. The stored pinInfo entry is updated; when Find returns null,
        /// the member access throws and the catch adds a new PinInfo instead.
        /// </summary>
        private bool SetFuncAssign(string PinName, string funcAssign, bool bReadonly = false) {
            FuncAssign result = ad243xPinAssign.Find(delegate (FuncAssign fa) {
                return fa.pinname == PinName;
            });
            if (result != null) {
                int rownum = ad243xPinAssign.IndexOf(result);
                if (((DataGridViewComboBoxCell)DataGridPinAssign["Function", rownum]).Items.Contains(funcAssign)) {
                    ((DataGridViewComboBoxCell)DataGridPinAssign["Function", rownum]).Value = funcAssign;
                    ((DataGridViewComboBoxCell)DataGridPinAssign["Function", rownum]).ReadOnly = bReadonly;
                    try {
                        lclNode.oAssignInfo.pinInfo.Find(delegate (PinInfo Pin) { return Pin.PinName == PinName; }).Functionality = funcAssign;
                    } catch {
                        lclNode.oAssignInfo.pinInfo.Add(new PinInfo(PinName, funcAssign));
                    }
                } else {
                    MessageBox.Show("Invalid functionality Assignment");
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the Function cell of a row by index; the caller must pass a row that exists and
        /// whose value is set.
        /// </summary>
        private string GetFuncAssign(int rownum)
        {
            return ((DataGridViewComboBoxCell)DataGridPinAssign["Function", rownum]).Value.ToString();
        }
        #endregion FuncAssignTab
    }
}
