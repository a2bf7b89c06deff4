/*
 * Turns a node's register fields into pin-function labels and a four-row PWM grid on this form,
 * and writes the user's pin and PWM choices back into register fields. PopulateDgvFuncAssignNonSio
 * reads slave, PDM, SPI and PWM configuration bits and labels each shared pin through
 * SetFuncAssign. Where it finds no function, it keeps one already stored in lclNode.oAssignInfo.
 * PopulatePDMRxTxPinGView loads numPDMPins, numTxPins, numRxPins and the PDM radio buttons from
 * registers, and SetPDMRxTxPinsReg later writes those fields back. CreatePwmCntrol fills the grid
 * from CreatePWmInfo's list, and the grid handlers turn each combo choice's list position into
 * fields of registers 0x140 to 0x143, then refresh duty cycles through setPwmDutyCycReg.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win;
using System.Drawing;
using System.Collections.Generic;

namespace A2B
{
    public partial class zaltemex43xnodeproperties_win : Form
    {
        #region PopulateDataGrid
        /// <summary>
        /// Picks one label per pin from register fields, each read by mask and shift. Fixed labels
        /// apply when the node type is RALDAREN_A2B_INVALID and Ad2410IC names the interface. Those
        /// calls pass true as the last SetFuncAssign argument, while register-derived labels pass
        /// false.
        /// </summary>
        private void PopulateDgvFuncAssignNonSio()
        {
            bool slave = Convert.ToBoolean(GetRegfield(lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL, 0x10,4));

            bool pdm = Convert.ToBoolean(GetRegfield(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2, 0x10, 4));

            // A two-bit field, so it holds 0 to 3. The switch below handles only 0, 1 and 2. For
            // 3, SCLK1, SNFS1 and SCLK2 get no assignment here, and SCLK3 goes through the "---"
            // fallback.
            int nngdemuxclksel = GetRegfield(lclNode.oProperties.nSpiRegister.nREG_A2B_SPICFG, 0x03,0);

            bool spissfall = Convert.ToBoolean(GetRegfield(lclNode.oProperties.nSpiRegister.nREG_A2B_SPIPINCFG, 0x10,4));

            bool spidisoutd = Convert.ToBoolean(GetRegfield(lclNode.oProperties.nSpiRegister.nREG_A2B_SPIPINCFG, 0x40,6));

            //PWM Config Bits
            bool pwm0OutputEn = Convert.ToBoolean(GetRegfield(lclNode.oProperties.nPwmRegister.nREG_A2B_PWMCFG, 0x01, 0));

            bool pwm1OutputEn = Convert.ToBoolean(GetRegfield(lclNode.oProperties.nPwmRegister.nREG_A2B_PWMCFG, 0x02, 1));

            bool pwm2OutputEn = Convert.ToBoolean(GetRegfield(lclNode.oProperties.nPwmRegister.nREG_A2B_PWMCFG, 0x04, 2));

            bool pwm3OutputEn = Convert.ToBoolean(GetRegfield(lclNode.oProperties.nPwmRegister.nREG_A2B_PWMCFG, 0x08, 3));

            bool clk1bitrateenable = Convert.ToBoolean(GetRegfield(lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG, 0x80, 7));

            bool clk2bitrateenable = Convert.ToBoolean(GetRegfield(lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG, 0x80, 7));

            string strPin1;
            string strPin2;

            // Slave mode is tested first, so it wins over PDM when both bits are set.
            if (slave == true)
            {
                this.SetFuncAssign("SDAT/DSDA1", "SLV CLK", false);
            }
            else if (pdm == true)
            {
                this.SetFuncAssign("SDAT/DSDA1", "PDM", false);
            }
            else
            {
                this.SetFuncAssign("SDAT/DSDA1", "---", false);
            }

            // For an invalid node type on a PDM interface, both pins are forced to PDM and bit 7
            // of register 0x3F is cleared, whatever I2CCFG holds.
            if (this.lclNode.eType == NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_INVALID && this.Ad2410IC.a2bInterface == "PDM")
            {
                this.SetFuncAssign("SCLK/DSCL", "PDM", true);

                this.SetFuncAssign("SNFS/CTRL_DATA", "PDM", true);

                SetRegfield(0x3F, 0, 0x80, 7, true);
            }
            else
            {
                try
                {
                    // Bit 7 of I2CCFG set means both pins show "---". Any exception while reading
                    // falls into the catch, which labels them PDM, the same as a clear bit.
                    int SpiPinSharingConfig = GetRegfield(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG, 0x80, 7);

                    if (SpiPinSharingConfig == 1)
                    {
                        this.SetFuncAssign("SCLK/DSCL", "---", false);
                        this.SetFuncAssign("SNFS/CTRL_DATA", "---", false);
                    }
                    else
                    {
                        this.SetFuncAssign("SCLK/DSCL", "PDM", false);
                        this.SetFuncAssign("SNFS/CTRL_DATA", "PDM", false);
                    }
                }
                catch
                {
                    this.SetFuncAssign("SCLK/DSCL", "PDM", false);
                    this.SetFuncAssign("SNFS/CTRL_DATA", "PDM", false);
                }
            }
            // Set before the branches so that an unmatched switch value (3) reaches SCLK3 as "---"
            // and triggers the stored-label fallback.
            strPin2 = "---";
            if (this.lclNode.eType == NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_INVALID && this.Ad2410IC.a2bInterface == "I2C")
            {
                this.SetFuncAssign("SCLK1", "SCLK", true);
                this.SetFuncAssign("SNFS1", "SCLK", true);
                this.SetFuncAssign("SCLK2", "SCLK", true);
                this.SetFuncAssign("SCLK3", "SCLKG", true);
            }
            else
            {
                // Each SPICFG value sets a function for SCLK1, SNFS1 and SCLK2, and decides in
                // strPin2 what SCLK3 shows.
                switch (nngdemuxclksel)
                {
                    case 0x0:
                        this.SetFuncAssign("SCLK1", "SCLK", false);
                        this.SetFuncAssign("SNFS1", "SCLK", false);
                        this.SetFuncAssign("SCLK2", "SCLK", false);
                        this.SetFuncAssign("SCLK3", "SCLKG", false);

                        strPin2 = "SCLKG";
                        break;

                    case 0x1:
                        this.SetFuncAssign("SCLK1", "SSYNC", false);
                        this.SetFuncAssign("SNFS1", "SSYNC", false);
                        this.SetFuncAssign("SCLK2", "SSYNC", false);

                        // Example: SPICFG field 1 with the SS-fall bit clear and CLK1CFG bit 7 set
                        // gives SSYNC on three pins and NGD_CLK1 on SCLK3.
                        strPin2 = spissfall ? "SCLKG" :
                            clk1bitrateenable ? "NGD_CLK1" : "---";
                        break;

                    case 0x02:
                        // Each PWM pin shows its channel only when its PWMCFG enable bit is set.
                        // SCLK3 falls back to NGD_CLK1 when PWM3 is off.
                        strPin1 = pwm0OutputEn ? "PWM0" : "---";

                        this.SetFuncAssign("SCLK1", strPin1, false);

                        strPin1 = pwm1OutputEn ? "PWM1" : "---";

                        this.SetFuncAssign("SNFS1", strPin1, false);

                        strPin1 = pwm2OutputEn ? "PWM2" : "---";

                        this.SetFuncAssign("SCLK2", strPin1, false);

                        strPin2 = pwm3OutputEn ? "PWM3" :
                        clk1bitrateenable ? "NGD_CLK1" : "---";

                        break;
                }

                // With nothing derived, the function stored for pin SCLKG is kept if it is "RV
                // CLK1". If the lookup throws, the empty catch leaves "---".
                if(strPin2 == "---")
                {
                    try
                    {
                        string Func = lclNode.oAssignInfo.pinInfo.Find(z => z.PinName == "SCLKG").Functionality;

                        if (Func == "RV CLK1")
                        {
                            strPin2 = Func;
                        }
                    }
                    catch { }
                }
                this.SetFuncAssign("SCLK3", strPin2, false);

            }
            // This runs for every node, whatever branch was taken above. SS-fall takes priority
            // over the CLK2 bit-rate enable.
            strPin1 = spissfall == true ? "SSFALL1" :
                        clk2bitrateenable ? "NGD_CLK2" :"---";

            // An earlier stored NGD_CLK2 or SSFALL1 for SNFSG survives when neither register bit
            // is set. Other stored values are replaced by "---".
            if (strPin1 == "---")
            {

                try {
                    string Func = lclNode.oAssignInfo.pinInfo.Find(z => z.PinName == "SNFSG").Functionality;

                    if (Func == "NGD_CLK2" || Func == "SSFALL1")
                    {
                        strPin1 = Func;
                    }
                }
                catch { }


            }
            this.SetFuncAssign("SNFSG", strPin1, false);
        }

        /// <summary>
        /// Writes numTxPins, numRxPins and numPDMPins into register fields. It expects
        /// PopulatePDMRxTxPinGView to have set these counts first.
        /// </summary>
        private void SetPDMRxTxPinsReg()
        {
            ushort txpin = GetRegfield(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG, 0x07, 0);
            int rxpin = GetRegfield(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG, 0x70, 4);

            // A stored field value of 7 is displayed as 2 pins, so when the count is still 2 the
            // write is skipped and 7 is kept. Example: field 7 with count 2 means no write, while
            // count 1 writes 1.
            if ((txpin == 0x07) & (this.numTxPins == 2))
            {

            }
            else
            {
                SetRegfield(0x42, this.numTxPins, 0x07, 0, true);
            }

            if ((rxpin == 0x07) & (this.numRxPins == 2))
            {

            }
            else
            {
                SetRegfield(0x42, this.numRxPins, 0x70, 4, true);
            }
            // With one PDM pin, the radio buttons pick which of bits 0 and 2 in register 0x47 is
            // set. The other bit is cleared.
            if (this.numPDMPins == 1)
            {
                rdbPdm0.Visible = true;
                rdbPdm1.Visible = true;
                if (rdbPdm0.Checked)
                {
                    SetRegfield(0x47, 0x01, 0x01, 0, true);
                    SetRegfield(0x47, 0x00, 0x04, 2, true);
                }
                else
                {
                    SetRegfield(0x47, 0x00, 0x01, 0, true);
                    SetRegfield(0x47, 0x01, 0x04, 2, true);
                }
            }
            else
            {
                // Two pins set both bits. Any other count clears both. In either case there is no
                // choice to offer, so the radios are hidden.
                if (this.numPDMPins == 2)
                {
                    SetRegfield(0x47, 0x01, 0x01, 0, true);
                    SetRegfield(0x47, 0x01, 0x04, 2, true);
                    rdbPdm0.Visible = false;
                    rdbPdm1.Visible = false;
                }
                else
                {
                    SetRegfield(0x47, 0x00, 0x04, 2, true);
                    SetRegfield(0x47, 0x00, 0x01, 0, true);
                    rdbPdm0.Visible = false;
                    rdbPdm1.Visible = false;
                }
            }
        }

        /// <summary>
        /// Loads form state from registers as the inverse of SetPDMRxTxPinsReg.
        /// </summary>
        private void PopulatePDMRxTxPinGView()
        {
            ushort pdmPin1 = GetRegfield(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL, 0x01, 0);
            ushort pdmPin2 = GetRegfield(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL, 0x04, 2);


            // Exactly one of PDMCTL bits 0 and 2 set selects the matching radio button. Both set
            // or both clear hides the radios.
            if (((pdmPin1 == 0) & (pdmPin2 == 1)))
            {
                rdbPdm0.Checked = false;
                rdbPdm1.Checked = true;

            }
            else if ((pdmPin1 == 1) & (pdmPin2 == 0))
            {
                rdbPdm0.Checked = true; 
                rdbPdm1.Checked = false;
            }
            else
            {
                this.rdbPdm0.Visible = false;
                this.rdbPdm1.Visible = false;
            }
            // Each bit is 0 or 1, so the count is 0, 1 or 2. Example: both bits set gives 2.
            numPDMPins = pdmPin2 + pdmPin1;

            int txpin = GetRegfield(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG, 0x07, 0);

            // The field value 7 is shown as 2 pins. Other values are used as the count directly.
            if (txpin == 7)
            {
                numTxPins = 2;
            }
            else
            {
                numTxPins = txpin;
            }

            int rxpin = GetRegfield(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG, 0x70, 4);

            if (rxpin == 7)
            {
                numRxPins = 2;
            }
            else
            {
                numRxPins = rxpin;
            }

            int GpioSel = GetRegfield(lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG, 0xC0, 6);


            // The two-bit field maps 0 to index 0, 2 to index 1 and 3 to index 2. A value of 1
            // leaves the current selection unchanged.
            if (GpioSel == 0)
            {
                cmbBxGPIOModeSel.SelectedIndex = 0;
            }
            else if (GpioSel == 2)
            {
                cmbBxGPIOModeSel.SelectedIndex = 1;
            }
            else if (GpioSel != 1)
            {
                cmbBxGPIOModeSel.SelectedIndex = 2;
            }

            //SSonSio2
            SSonSio2 = Convert.ToBoolean(GetRegfield(lclNode.oProperties.nSpiRegister.nREG_A2B_SPIPINCFG, 0x20, 0x20));

        }

        /// <summary>
        /// List position is the grid row: CreatePwmCntrol reads entries 0 to 3 as rows 0 to 3, so
        /// the order must match the row-to-register mapping in DataGridPwm_CellValueChanged.
        /// </summary>
        private void CreatePWmInfo()
        {
            ad243xPwmInfo = new System.Collections.Generic.List<PwmInfo>();

            PwmInfo pwmInfo = new PwmInfo();
            //1

            pwmInfo.pinname = "SCLK1";
            pwmInfo.chname = "PWM0";
            pwmInfo.Phase = "00";


            ad243xPwmInfo.Add(pwmInfo);

            //2
            pwmInfo = new PwmInfo();

            pwmInfo.pinname = "SNFS1";
            pwmInfo.chname = "PWM1";
            pwmInfo.Phase = "01";

            ad243xPwmInfo.Add(pwmInfo);

            //3
            pwmInfo = new PwmInfo();

            pwmInfo.pinname = "SCLK2";
            pwmInfo.chname = "PWM2";
            pwmInfo.Phase = "10";

            ad243xPwmInfo.Add(pwmInfo);

            //4
            pwmInfo = new PwmInfo();

            pwmInfo.pinname = "SCLK3";
            pwmInfo.chname = "PWM3";
            pwmInfo.Phase = "0";

            ad243xPwmInfo.Add(pwmInfo);
        }
        /// <summary>
        /// Rebuilds the PWM grid from scratch. Rows are cleared before the four rows are added, so
        /// repeated calls do not stack rows.
        /// </summary>
        private void CreatePwmCntrol()
        {
            this.CreatePWmInfo();

            this.DataGridPwm.Rows.Clear();

            // Source choices for Column3. Apart from PDM_CLKIN1, which is handled by name, a
            // choice's index in the cell's Items is written as the source select value. Reordering
            // this list changes what reaches the registers.
            System.Collections.Generic.List<String> strPins = new System.Collections.Generic.List<string>(new String[] { 
                "SCLKG", "SNFSG", "CONFIG_IO", "GPIO3", "GPIO4", "GPIO5", 
                "GPIO6", "GPIO7", "IRQB", "NONE_IO", "PDM_CLKIN1","PDM_CLKIN1" });

            // Function choices for Column4. Their index (0 to 4) is written into three-bit fields
            // of registers 0x142 and 0x143.
            System.Collections.Generic.List<String> strfuncs = new System.Collections.Generic.List<string>(
                new String[] { "NONE", "SCLK", "SNFS", "SSYNC", "SSFALL" });

            ((System.Windows.Forms.DataGridViewComboBoxColumn)(this.DataGridPwm.Columns["Column3"])).
                FlatStyle = System.Windows.Forms.FlatStyle.Flat;

            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 =
    new System.Windows.Forms.DataGridViewCellStyle();

            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;

            ((System.Windows.Forms.DataGridViewComboBoxColumn)(this.DataGridPwm.Columns["Column3"])).DefaultCellStyle = dataGridViewCellStyle1;

            ((System.Windows.Forms.DataGridViewComboBoxColumn)(this.DataGridPwm.Columns["Column4"])).DefaultCellStyle = dataGridViewCellStyle1;

            ((System.Windows.Forms.DataGridViewComboBoxColumn)(this.DataGridPwm.Columns["Column4"])).
                FlatStyle = System.Windows.Forms.FlatStyle.Flat;


            ((System.Windows.Forms.DataGridViewComboBoxColumn)(this.DataGridPwm.Columns["Column3"])).DataSource = strPins;

            ((System.Windows.Forms.DataGridViewComboBoxColumn)(this.DataGridPwm.Columns["Column4"])).DataSource = strfuncs;

            // Each row starts with the first source and function, a duty value of "0", its
            // channel's phase and a green LED image.
            for (int nR = 0; nR < 4; nR++)
            {

                this.DataGridPwm.Rows.Add();

                ((System.Windows.Forms.DataGridViewTextBoxCell)(this.DataGridPwm.Rows[nR].Cells["Column1"])).
                    Value = this.ad243xPwmInfo[nR].chname;

                ((System.Windows.Forms.DataGridViewTextBoxCell)(this.DataGridPwm.Rows[nR].Cells["Column2"])).
                    Value = this.ad243xPwmInfo[nR].pinname;

                ((System.Windows.Forms.DataGridViewComboBoxCell)(this.DataGridPwm.Rows[nR].Cells["Column3"])).
                    Value = strPins[0];
                ((System.Windows.Forms.DataGridViewComboBoxCell)(this.DataGridPwm.Rows[nR].Cells["Column4"])).
                    Value = strfuncs[0];
                ((System.Windows.Forms.DataGridViewTextBoxCell)(this.DataGridPwm.Rows[nR].Cells["Column5"])).
                    Value = "0";

                        ((System.Windows.Forms.DataGridViewTextBoxCell)(this.DataGridPwm.Rows[nR].Cells["Column6"])).
                            Value = this.ad243xPwmInfo[nR].Phase;


                ((System.Windows.Forms.DataGridViewImageCell)(this.DataGridPwm.Rows[nR].Cells["Column8"])).Value =
                    A2B.Properties.Resources.Green_led;
            }
        }

        /// <summary>
        /// Entering column index 2 or 3 (the combo columns) starts editing and opens the dropdown
        /// at once, unless the cell is read-only.
        /// </summary>
        private void DataGridPwm_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
            {
                var dgv = sender as DataGridView;

                dgv.BeginEdit(true);

                if (!(dgv[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell).ReadOnly)
                {
                    (dgv.EditingControl as ComboBox).DroppedDown = true;
                }
            }
        }

        /// <summary>
        /// Clears selection so clicked cells are not left highlighted.
        /// </summary>
        private void DataGridPwm_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).ClearSelection();
        }

       
        /// <summary>
        /// Commits combo edits as soon as they change, so CellValueChanged fires on each pick and
        /// not only when the cell is left.
        /// </summary>
        private void DataGridPwm_CellDirtyStateChanged(object sender, EventArgs e)
        {
            if (DataGridPwm.IsCurrentCellDirty)
            {
                DataGridPwm.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Turns one edited cell into register writes. Column index 2 is the source, 3 the function
        /// and 4 the duty cycle, and the row picks the register field.
        /// </summary>
        private void DataGridPwm_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            var dgv = ((DataGridView)sender);

            dgv.ClearSelection();

            var dgvCell = dgv[e.ColumnIndex, e.RowIndex];

            int colIndex = e.ColumnIndex;

            int rwIndex = e.RowIndex;

            if (colIndex == 2)
            {
                string selText = (string)((DataGridViewComboBoxCell)dgvCell).Value;

                // Rows 0 to 2 share one source field, so a choice in any of them is copied to all
                // three rows.
                if (rwIndex >= 0 && rwIndex < 3)
                {
                    ((DataGridViewComboBoxCell)(this.DataGridPwm.Rows[0].Cells["Column3"])).
                                Value = selText;

                    ((DataGridViewComboBoxCell)(this.DataGridPwm.Rows[1].Cells["Column3"])).
                                Value = selText;

                    ((DataGridViewComboBoxCell)(this.DataGridPwm.Rows[2].Cells["Column3"])).
                                Value = selText;

                    // PDM_CLKIN1 sets the 0x10 bit of register 0x140 rather than a select value in
                    // 0x141. That bit is cleared here when another source is chosen later.
                    if (selText == "PDM_CLKIN1")
                    {
                        SetRegfield(0x140, 0x01, 0x10, 0x04, true);
                    }
                    else
                    {
                        // The index comes from row 0's Items. Example: if Items follows strPins
                        // order, GPIO3 writes 3 into the low nibble of 0x141.
                        int effSrcSel = ((DataGridViewComboBoxCell)(this.DataGridPwm.Rows[0].Cells["Column3"])).
                            Items.IndexOf(selText);

                        SetRegfield(0x140, 0x00, 0x10, 0x04, true);
                        SetRegfield(0x141, effSrcSel, 0x0F, 0x00, true);
                    }

                    // The three channels sharing this source have their duty-cycle registers
                    // rewritten after it changes.
                    this.setPwmDutyCycReg(0);
                    this.setPwmDutyCycReg(1);
                    this.setPwmDutyCycReg(2);
                    return;
                }

                // Rows beyond 3 have no source field and return without writing.
                if (rwIndex != 3)
                {
                    return;
                }

                ((DataGridViewComboBoxCell)(this.DataGridPwm.Rows[3].Cells["Column3"])).
                                Value = selText;

                // Row 3 has its own source, using bit 5 of 0x140 and the high nibble of 0x141
                // instead of bit 4 and the low nibble.
                if (selText == "PDM_CLKIN1")
                {
                    SetRegfield(0x140, 0x01, 0x20, 0x05, true);
                }
                else
                {
                    int effSrcSel = ((DataGridViewComboBoxCell)(this.DataGridPwm.Rows[3].Cells["Column3"])).
                        Items.IndexOf(selText);

                    SetRegfield(0x140, 0x00, 0x20, 0x05, true);
                    SetRegfield(0x141, effSrcSel, 0xF0, 0x04, true);
                }

                this.setPwmDutyCycReg(3);
                return;
            }
            if (colIndex == 3)
            {
                string selText = (string)((DataGridViewComboBoxCell)dgvCell).Value;

                // Each row's function goes to its own three-bit field: rows 0 and 1 use bits 0 to
                // 2 and 4 to 6 of 0x142, and rows 2 and 3 the same fields of 0x143.
                switch (rwIndex)
                {
                    case 0:

                        int regPin0Sel = ((DataGridViewComboBoxCell)(this.DataGridPwm.Rows[0].Cells["Column4"])).
                                        Items.IndexOf(selText);

                        SetRegfield(0x142, regPin0Sel, 0x07, 0x00, true);
                        break;

                    case 1:

                        int regPin1Sel = ((DataGridViewComboBoxCell)(this.DataGridPwm.Rows[1].Cells["Column4"])).
                                        Items.IndexOf(selText);

                        SetRegfield(0x142, regPin1Sel, 0x70, 0x04, true);
                        break;

                    case 2:

                        int regPin2Sel = ((DataGridViewComboBoxCell)(this.DataGridPwm.Rows[2].Cells["Column4"])).
                                        Items.IndexOf(selText);

                        SetRegfield(0x143, regPin2Sel, 0x07, 0x00, true);
                        break;

                    case 3:

                        int regPin3Sel = ((DataGridViewComboBoxCell)(this.DataGridPwm.Rows[3].Cells["Column4"])).
                                        Items.IndexOf(selText);

                        SetRegfield(0x143, regPin3Sel, 0x70, 0x04, true);
                        break;
                    default: return;
                }
            }
            // A duty-cycle edit rewrites only the register of the row that changed.
            if(colIndex == 4)
            { 
                this.setPwmDutyCycReg(rwIndex);
            }
        }

        #endregion PopulateDataGrid       
    }
}
