/*
 * Code-behind for the node properties form that ties the PWM grid, the transmit and receive
 * crossbar grids, the SPI settings and the discovery-mode controls to node register fields. All
 * writes go through SetRegfield(register, value, mask, shift, flag) and all reads through
 * GetRegfield and GetReg. The PWM logic converts in both directions: setPwmDutyCycReg turns a
 * percentage into a 16-bit value trimmed to the row's resolution, and PopulateDgvPwm turns
 * register contents back into grid text. The grids, the PwmResolution table and the register map
 * are shared by every handler here. CreateRxMasks must run before UpdateCrossbarRx, because the
 * rows need its eight columns.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using A2B.Properties;
using Analog.Logging;

#endregion

namespace A2B
{
    public partial class zaltemex43xnodeproperties_win : Form
    {
        #region Initialization

        /// <summary>
        /// Writes one PWM row's duty cycle from the grid into a low and high register pair. It
        /// reads the row's Resolution choice and the percentage text, scales the percentage to 16
        /// bits, and clears the bits below the resolution. PopulateDgvPwm does the reverse.
        /// </summary>
        private void setPwmDutyCycReg(int rowNum)
        {
            string s = (string)((DataGridViewComboBoxCell)DataGridPwm.Rows[rowNum].Cells[nameof(Resources.Resolution)]).Value;
            int selectionIdx = ((DataGridViewComboBoxCell)DataGridPwm.Rows[rowNum].Cells[nameof(Resources.Resolution)]).Items.IndexOf(s);



            double dDutyCyc = 0;
            // The duty-cycle text is read by column index 4, while the other cells are looked up
            // by column name.
            string PwmTxt = (string)((DataGridViewTextBoxCell)DataGridPwm.Rows[rowNum].Cells[4]).Value;
            // Without a resolution choice there is no mask to apply, so nothing is written.
            if (s == null)
                return;
            try
            {
                // TryParse does not throw and sets its out value to 0 on failure, so text that is
                // not a number is written as 0%.
                double.TryParse(PwmTxt, out dDutyCyc);
            }
            catch (Exception ex)
            {
                SigmaMessageBox.Show("Write values in the range 0% - 100% inclusive in the DutyCycle (%) field");
                return;
            }
            int resolution = PwmResolution[selectionIdx];

            // Out-of-range input is clamped to 0..100 rather than rejected.
            dDutyCyc = dDutyCyc > 100 ? 100 : dDutyCyc;
            dDutyCyc = dDutyCyc < 0 ? 0 : dDutyCyc;

            // Scales percent to a 16-bit fraction, for example 33.3% gives 0.333 * 65536 =
            // 21823.488, which rounds to 21823 (0x553F).
            int nDutyCyclereg = Convert.ToInt32(Math.Round((dDutyCyc / 100) * Math.Pow(2, 16), 0));
            // 100% scales to 65536, which needs 17 bits, so it is stepped down to 65535 (0xFFFF).
            nDutyCyclereg = dDutyCyc == 100 ? --nDutyCyclereg : nDutyCyclereg;
            // Keeps only the top 'resolution' bits. For resolution 8, (1 << 8) - 1 = 0xFF and the
            // mask is 0xFF00. The Int16 cast sign-extends when ANDed with an int, so bits 0..15 of
            // the result stay correct.
            Int16 i16Masking = (Int16)(0xffff ^ ((1 << (16 - resolution)) - 1));
            // With mask 0xFF00, 0x553F becomes 0x5500, giving LSB 0x00 and MSB 0x55.
            int ValueLSB = i16Masking & nDutyCyclereg & 0x000000ff;
            int ValueMSB = (i16Masking & nDutyCyclereg & 0x0000ff00) >> 8;

            // Rows 0..3 map to the register pairs 328/329 through 334/335, low byte first. Any
            // other row number writes nothing. Both writes pass false as the final flag.
            switch (rowNum)
            {
                case 0:
                    SetRegfield(328, ValueLSB, 0xff, 0, false); // PWM0 
                    SetRegfield(329, ValueMSB, 0xff, 0, false);
                    break;
                case 1:
                    SetRegfield(330, ValueLSB, 0xff, 0, false); // PWM1 
                    SetRegfield(331, ValueMSB, 0xff, 0, false);
                    break;
                case 2:
                    SetRegfield(332, ValueLSB, 0xff, 0, false); // PWM2 
                    SetRegfield(333, ValueMSB, 0xff, 0, false);
                    break;
                case 3:
                    SetRegfield(334, ValueLSB, 0xff, 0, false); // PWM3 
                    SetRegfield(335, ValueMSB, 0xff, 0, false);
                    break;
            }
        }

        /// <summary>
        /// Fills the PWM grid from register contents: status LEDs from pin function assignment,
        /// Blink and Resolution combo selections from bit fields, and duty-cycle percentages from
        /// 16-bit values masked by the chosen resolution.
        /// </summary>
        private void PopulateDgvPwm()
        {
            //Popluate DGV

            //declarations and assignments of register contents

            int nPWMEnable = GetRegfield(lclNode.oProperties.nPwmRegister.nREG_A2B_PWMFREQ,
                0x0f, 0);      //PWM PWMPINEN

            ushort nPWMOEPinCfg = GetRegfield(lclNode.oProperties.nPwmRegister.nREG_A2B_PWMCFG,
                0x0010, 4);      //PWM PWMOEPINCFG

            int nPWMOEEnable = GetRegfield(lclNode.oProperties.nPwmRegister.nREG_A2B_PWMCFG,
                0x20, 5);      //PWM PWMOE

            int nPWMPulseRate = GetRegfield(lclNode.oProperties.nPwmRegister.nREG_A2B_PWMFREQ,
                                0xf0, 4);      //PWM PWMCLKSEL for now

            //Blink/
            int nPWMBlink0Conf = GetRegfield(lclNode.oProperties.nPwmRegister.nREG_A2B_PWMBLINK1,
                0x07, 0);      //PWM BLINK0TIME

            int nPWMBlink1Conf = GetRegfield(lclNode.oProperties.nPwmRegister.nREG_A2B_PWMBLINK1,
                0x70, 4);      //PWM BLINK1TIME

            int nPWMBlink2Conf = GetRegfield(lclNode.oProperties.nPwmRegister.nREG_A2B_PWMBLINK2,
                0x07, 0);      //PWM BLINK2TIME

            int nPWMBlink3Conf = GetRegfield(lclNode.oProperties.nPwmRegister.nREG_A2B_PWMBLINK2,
                0x70, 4);      //PWM BLINK3TIME

            // The order of lst must match grid rows 0..3, because the final loop indexes it by row
            // number.
            List<int> lst = new List<int>();

            // Each 16-bit value is the high register shifted left 8 ORed with the low register.
            int nPWM0DutyCycle = (GetReg(lclNode.oProperties.nPwmRegister.nREG_A2B_PWM1VALH) << 8) | GetReg(lclNode.oProperties.nPwmRegister.nREG_A2B_PWM1VALL);
            int nPWM1DutyCycle = (GetReg(lclNode.oProperties.nPwmRegister.nREG_A2B_PWM2VALH) << 8) | GetReg(lclNode.oProperties.nPwmRegister.nREG_A2B_PWM2VALL);
            int nPWM2DutyCycle = (GetReg(lclNode.oProperties.nPwmRegister.nREG_A2B_PWM3VALH) << 8) | GetReg(lclNode.oProperties.nPwmRegister.nREG_A2B_PWM3VALL);
            int nPWMOEDutyCycle = (GetReg(lclNode.oProperties.nPwmRegister.nREG_A2B_PWMOEVALH) << 8) | GetReg(lclNode.oProperties.nPwmRegister.nREG_A2B_PWMOEVALL);

            lst.Add(nPWM0DutyCycle);
            lst.Add(nPWM1DutyCycle);
            lst.Add(nPWM2DutyCycle);
            lst.Add(nPWMOEDutyCycle);

            ((DataGridViewImageCell)DataGridPwm.Rows[0].Cells[nameof(Resources.Status)]).Value = GetFuncAssign("PWM").Contains("PWM0") ? A2B.Properties.Resources.Green_led : A2B.Properties.Resources.Red_led;
            ((DataGridViewImageCell)DataGridPwm.Rows[1].Cells[nameof(Resources.Status)]).Value = GetFuncAssign("PWM1").Contains("PWM1") ? A2B.Properties.Resources.Green_led : A2B.Properties.Resources.Red_led;
            ((DataGridViewImageCell)DataGridPwm.Rows[2].Cells[nameof(Resources.Status)]).Value = GetFuncAssign("PWM2").Contains("PWM2") ? A2B.Properties.Resources.Green_led : A2B.Properties.Resources.Red_led;
            ((DataGridViewImageCell)DataGridPwm.Rows[3].Cells[nameof(Resources.Status)]).Value = GetFuncAssign("PWMOE").Contains("PWMOE") ? A2B.Properties.Resources.Green_led : A2B.Properties.Resources.Red_led;

            // The blink fields are three bits wide (0..7) but are clamped to 4, so the Blink
            // combos must hold at least five items.
            nPWMBlink0Conf = nPWMBlink0Conf > 4 ? 4 : nPWMBlink0Conf;
            nPWMBlink1Conf = nPWMBlink1Conf > 4 ? 4 : nPWMBlink1Conf;
            nPWMBlink2Conf = nPWMBlink2Conf > 4 ? 4 : nPWMBlink2Conf;
            nPWMBlink3Conf = nPWMBlink3Conf > 4 ? 4 : nPWMBlink3Conf;

            ((DataGridViewComboBoxCell)DataGridPwm.Rows[0].Cells[nameof(Resources.Blink)]).Value = ((DataGridViewComboBoxCell)DataGridPwm.Rows[0].Cells[nameof(Resources.Blink)]).Items[nPWMBlink0Conf];
            ((DataGridViewComboBoxCell)DataGridPwm.Rows[1].Cells[nameof(Resources.Blink)]).Value = ((DataGridViewComboBoxCell)DataGridPwm.Rows[1].Cells[nameof(Resources.Blink)]).Items[nPWMBlink1Conf];
            ((DataGridViewComboBoxCell)DataGridPwm.Rows[2].Cells[nameof(Resources.Blink)]).Value = ((DataGridViewComboBoxCell)DataGridPwm.Rows[2].Cells[nameof(Resources.Blink)]).Items[nPWMBlink2Conf];
            ((DataGridViewComboBoxCell)DataGridPwm.Rows[3].Cells[nameof(Resources.Blink)]).Value = ((DataGridViewComboBoxCell)DataGridPwm.Rows[3].Cells[nameof(Resources.Blink)]).Items[nPWMBlink3Conf];

            // When the PWMCFG bit-4 field is set, rows 0..2 show "None" instead of a resolution
            // taken from the PWMFREQ low nibble.
            if (nPWMOEPinCfg != 0)
            {
                ((DataGridViewComboBoxCell)DataGridPwm.Rows[0].Cells[nameof(Resources.Resolution)]).Value = "None";
                ((DataGridViewComboBoxCell)DataGridPwm.Rows[1].Cells[nameof(Resources.Resolution)]).Value = "None";
                ((DataGridViewComboBoxCell)DataGridPwm.Rows[2].Cells[nameof(Resources.Resolution)]).Value = "None";
            }
            else
            {
                // The field value is capped at Items.Count - 2, so it never selects the last item.
                // Rows 1 and 2 take their item from row 0's list, so all three lists need the same
                // entries.
                nPWMEnable = nPWMEnable > (((DataGridViewComboBoxCell)DataGridPwm.Rows[0].Cells[nameof(Resources.Resolution)]).Items.Count - 2) ? ((DataGridViewComboBoxCell)DataGridPwm.Rows[0].Cells[nameof(Resources.Resolution)]).Items.Count - 2 : nPWMEnable;
                ((DataGridViewComboBoxCell)DataGridPwm.Rows[0].Cells[nameof(Resources.Resolution)]).Value = ((DataGridViewComboBoxCell)DataGridPwm.Rows[0].Cells[nameof(Resources.Resolution)]).Items[nPWMEnable];
                ((DataGridViewComboBoxCell)DataGridPwm.Rows[1].Cells[nameof(Resources.Resolution)]).Value = ((DataGridViewComboBoxCell)DataGridPwm.Rows[0].Cells[nameof(Resources.Resolution)]).Items[nPWMEnable];
                ((DataGridViewComboBoxCell)DataGridPwm.Rows[2].Cells[nameof(Resources.Resolution)]).Value = ((DataGridViewComboBoxCell)DataGridPwm.Rows[0].Cells[nameof(Resources.Resolution)]).Items[nPWMEnable];

            }
            // Row 3 follows the same rule, using the PWMCFG bit-5 field and the PWMFREQ high
            // nibble.
            if (nPWMOEEnable != 0)
            {
                ((DataGridViewComboBoxCell)DataGridPwm.Rows[3].Cells[nameof(Resources.Resolution)]).Value = "None";
            }
            else
            {
                nPWMPulseRate = nPWMPulseRate > (((DataGridViewComboBoxCell)DataGridPwm.Rows[3].Cells[nameof(Resources.Resolution)]).Items.Count - 2) ? ((DataGridViewComboBoxCell)DataGridPwm.Rows[3].Cells[nameof(Resources.Resolution)]).Items.Count - 2 : nPWMPulseRate;
                ((DataGridViewComboBoxCell)DataGridPwm.Rows[3].Cells[nameof(Resources.Resolution)]).Value = ((DataGridViewComboBoxCell)DataGridPwm.Rows[3].Cells[nameof(Resources.Resolution)]).Items[nPWMPulseRate];
            }

            // Reverses setPwmDutyCycReg for each row. The selected text must be one of the combo's
            // items, because its index goes straight into PwmResolution.
            for (int i = 0; i < 4; i++)
            {
                string s = (string)((DataGridViewComboBoxCell)DataGridPwm.Rows[i].Cells[nameof(Resources.Resolution)]).Value;
                int selectionIdx = ((DataGridViewComboBoxCell)DataGridPwm.Rows[i].Cells[nameof(Resources.Resolution)]).Items.IndexOf(s);
                int resolution = PwmResolution[selectionIdx];
                Int16 i16Masking = (Int16)(0xffff ^ ((1 << (16 - resolution)) - 1));
                // For 0x553F at resolution 8: 0x5500 = 21760, and 21760 * 100 / 65536 = 33.203125,
                // shown as 33.2031. The product stays within int range, at most 65535 * 100.
                double dPercentage = ((lst[i] & i16Masking) * 100) / (Math.Pow(2, 16));

                ((DataGridViewTextBoxCell)DataGridPwm.Rows[i].Cells[nameof(Resources.DutyCyclePercent)]).Value = Math.Round(dPercentage, 4).ToString();
            }
        }

        /// <summary>
        /// Detaches the four PWM grid handlers. With this and AddPWMTabEvents around code that
        /// fills cells, those handlers do not run for programmatic changes. Removing a handler that
        /// is not attached does nothing, but adding twice attaches twice, so calls should be
        /// paired.
        /// </summary>
        private void RemovePWMTabEvents()
        {
            DataGridPwm.CurrentCellDirtyStateChanged -= DataGridPwm_CellDirtyStateChanged;
            DataGridPwm.CellValueChanged -= DataGridPwm_CellValueChanged;
            DataGridPwm.CellClick -= DataGridPwm_CellClick;
            DataGridPwm.CellEnter -= DataGridPwm_CellEnter;

        }


        /// <summary>
        /// Reattaches the same four handlers that RemovePWMTabEvents detaches.
        /// </summary>
        private void AddPWMTabEvents()
        {

            DataGridPwm.CurrentCellDirtyStateChanged += DataGridPwm_CellDirtyStateChanged;
            DataGridPwm.CellValueChanged += DataGridPwm_CellValueChanged;
            DataGridPwm.CellClick += DataGridPwm_CellClick;
            DataGridPwm.CellEnter += DataGridPwm_CellEnter;
        }

        /// <summary>
        /// Builds the transmit crossbar as two 16-row grids covering slots 0..31. Each combo shares
        /// one list of the strings "0".."31" as its DataSource and starts at the identity mapping,
        /// so slot n selects n.
        /// </summary>
        private void CreateCrossbarTx()
        {
            DataGridXbarTx.Rows.Clear();
            DataGridXbarTx.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
            List<string> ComboXbarItems = new List<string>();
            for (int i = 0; i < 32; i++)
            {
                ComboXbarItems.Add(i.ToString());
            }

            // Slots 0..15 go to DataGridXbarTx at row i.
            for (int i = 0; i < 16; i++)
            {
                DataGridXbarTx.Rows.Add();
                ((DataGridViewTextBoxCell)DataGridXbarTx.Rows[i].Cells[0]).Value = "Slot " + i;
                ((DataGridViewComboBoxCell)DataGridXbarTx.Rows[i].Cells[1]).DataSource = ComboXbarItems;
                ((DataGridViewComboBoxCell)DataGridXbarTx.Rows[i].Cells[1]).Value = ComboXbarItems[i];
            }

            // Slots 16..31 go to DataGridXbarTx1 at row i - 16, for example slot 20 is row 4 with
            // value "20".
            for (int i = 16; i < 32; i++)
            {
                DataGridXbarTx1.Rows.Add();
                ((DataGridViewTextBoxCell)DataGridXbarTx1.Rows[i - 16].Cells[0]).Value = "Slot " + i;
                ((DataGridViewComboBoxCell)DataGridXbarTx1.Rows[i - 16].Cells[1]).DataSource = ComboXbarItems;
                ((DataGridViewComboBoxCell)DataGridXbarTx1.Rows[i - 16].Cells[1]).Value = ComboXbarItems[i];
            }
        }

        /// <summary>
        /// Rebuilds DataGridRxMask with eight frozen, read-only, flat, light-green button columns
        /// 40 pixels wide. Every column gets the same Name "Slot" and header "Ch".
        /// </summary>
        private void CreateRxMasks()
        {
            DataGridRxMask.Columns.Clear();

            for (int i = 0; i < 8; i++)
            {
                DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle
                {
                    Alignment = DataGridViewContentAlignment.MiddleLeft,
                    BackColor = Color.LightGreen,
                    Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0),
                    ForeColor = SystemColors.WindowText,
                    SelectionBackColor = Color.LightGreen,
                    SelectionForeColor = SystemColors.WindowText,
                    WrapMode = DataGridViewTriState.True
                };
                DataGridViewButtonColumn dataGridViewColumn = new DataGridViewButtonColumn
                {
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                    DataPropertyName = "Value",
                    DefaultCellStyle = dataGridViewCellStyle,
                    Frozen = true,
                    Name = "Slot",
                    ReadOnly = true,
                    Resizable = DataGridViewTriState.True,
                    Width = 40,
                    FlatStyle = FlatStyle.Flat,
                    UseColumnTextForButtonValue = false,
                    HeaderText = "Ch"
                };
                DataGridRxMask.Columns.Add(dataGridViewColumn);
            }
        }

        /// <summary>
        /// Fills an 8 x 8 button grid numbered row * 8 + column, giving 0..63; for example row 2,
        /// column 3 shows 19. It needs the eight columns created by CreateRxMasks.
        /// </summary>
        private void UpdateCrossbarRx()
        {
            DataGridRxMask.Rows.Clear();
            for (int i = 0; i < 8; i++)
            {
                DataGridRxMask.Rows.Add();
                for (int j = 0; j < 8; j++)
                {
                    ((DataGridViewButtonCell)DataGridRxMask.Rows[i].Cells[j]).Value = i * 8 + j;
                }
            }
        }


        private void txtBxSpiCfgSpiMode_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The button text is the stored state. Each click flips Low and High and writes bit 4 of
        /// register 176 (1 for High). Any other text leaves the register unchanged.
        /// </summary>
        private void btnSpiCfgSpiCpol_Click(object sender, EventArgs e)
        {
            if (btnSpiCfgSpiCpol.Text == "Low")
            {
                btnSpiCfgSpiCpol.Text = "High";
                btnSpiCfgSpiCpol.BackColor = Color.Transparent;
                SetRegfield(176, 1, 0x10, 4, true);
            }
            else if (btnSpiCfgSpiCpol.Text == "High")
            {
                btnSpiCfgSpiCpol.Text = "Low";
                btnSpiCfgSpiCpol.BackColor = SystemColors.GradientActiveCaption;
                SetRegfield(176, 0, 0x10, 4, true);
            }
        }

        /// <summary>
        /// Flips Leading and Trailing and writes bit 3 of register 176 (1 for Trailing).
        /// </summary>
        private void btnSpiCfgSpiCpha_Click(object sender, EventArgs e)
        {
            if (btnSpiCfgSpiCpha.Text == "Leading")
            {
                btnSpiCfgSpiCpha.Text = "Trailing";
                btnSpiCfgSpiCpha.BackColor = Color.Transparent;
                SetRegfield(176, 1, 0x08, 3, true);
            }
            else if (btnSpiCfgSpiCpha.Text == "Trailing")
            {
                btnSpiCfgSpiCpha.Text = "Leading";
                btnSpiCfgSpiCpha.BackColor = SystemColors.GradientActiveCaption;
                SetRegfield(176, 0, 0x08, 3, true);
            }
        }

        /// <summary>
        /// Flips the GPIO enable, writing bit 3 of register 181. The GPIO selector and the "via"
        /// label are shown and enabled only while this is Enabled.
        /// </summary>
        private void btnSpiPinCfgSpiGpioEn_Click(object sender, EventArgs e)
        {
            if (btnSpiPinCfgSpiGpioEn.Text == "Enabled")
            {
                btnSpiPinCfgSpiGpioEn.Text = "Disabled";
                cmbBxSpiPinCfgSpiGpioSel.Enabled = false;
                cmbBxSpiPinCfgSpiGpioSel.Visible = lblVia.Visible = false;
                btnSpiPinCfgSpiGpioEn.BackColor = Color.LightCoral;
                SetRegfield(181, 0x00, 0x08, 3, true);
            }
            else if (btnSpiPinCfgSpiGpioEn.Text == "Disabled")
            {
                btnSpiPinCfgSpiGpioEn.Text = "Enabled";
                cmbBxSpiPinCfgSpiGpioSel.Enabled = true;
                cmbBxSpiPinCfgSpiGpioSel.Visible = lblVia.Visible = true;
                btnSpiPinCfgSpiGpioEn.BackColor = Color.LightGreen;
                SetRegfield(181, 0x01, 0x08, 3, true);
            }
        }

        /// <summary>
        /// The selector's index is written directly into bits 2..0 of register 181, so item order
        /// must match field values 0..7.
        /// </summary>
        private void cmbBxSpiPinCfgSpiGpioSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetRegfield(181, cmbBxSpiPinCfgSpiGpioSel.SelectedIndex, 0x07, 0, true);
        }

        /// <summary>
        /// Shows 49.152 divided by the divider in MHz and stores divider - 1 in bits 5..0 of
        /// register 178. For example, a divider of 4 shows 12.288 MHz and writes 3.
        /// </summary>
        private void nupSpiDivCkDiv_ValueChanged(object sender, EventArgs e)
        {
            txtBxSpiFreq.Text =
                Math.Round(49.152 / (float)((float)nupSpiDivCkDiv.Value), 3).ToString() +
                " MHz";

            SetRegfield(178, (int)nupSpiDivCkDiv.Value - 1, 0x3f, 0, true);
        }

        /// <summary>
        /// The full byte of register 179 holds the spinner value as-is.
        /// </summary>
        private void numUpDwnSpiFdSizeFdSize_ValueChanged(object sender, EventArgs e)
        {
            SetRegfield(179, (int)numUpDwnSpiFdSizeFdSize.Value, 0xff, 0, true);
        }

        /// <summary>
        /// Broadcast sets bit 5 of register 180 and zeroes the node field. Otherwise bit 5 is
        /// cleared and bits 3..0 get SelectedIndex - 1, so the item at index 1 maps to node 0. Only
        /// the second write of each pair passes true as the final flag.
        /// </summary>
        private void cmbBxSpiFdTargNode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbBxSpiFdTargNode.SelectedItem.ToString() == "Broadcast")
            {
                SetRegfield(180, 1, 0x20, 5, false);
                SetRegfield(180, 0, 0x0f, 0, true);
            }
            else
            {
                SetRegfield(180, 0, 0x20, 5, false);
                SetRegfield(180, cmbBxSpiFdTargNode.SelectedIndex - 1, 0x0f, 0, true);
            }
        }

        /// <summary>
        /// Maps GSSEL0, GSSEL2 and GSSEL3 to 0, 1 and 2 in bits 7..6 of register 180. Any other
        /// text falls back to 0.
        /// </summary>
        private void cmbBxSpiFdTargSsel_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSlave;
            switch (cmbBxSpiFdTargSsel.SelectedItem.ToString())
            {
                case "GSSEL0":
                    iSlave = 0x00;
                    break;
                case "GSSEL2":
                    iSlave = 0x01;
                    break;
                case "GSSEL3":
                    iSlave = 0x02;
                    break;
                default:
                    iSlave = 0x00;
                    break;
            }

            SetRegfield(180, iSlave, 0xc0, 6, true);
        }

        /// <summary>
        /// Writes bits 7..6 of register 176: Disabled is 0, GSSEL0 is 1 and GSSEL2 is 2. The
        /// panRegFD panel is usable only when one of the GSSEL choices is active.
        /// </summary>
        private void cmbBxSpiCfgSpiFdSs_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iValue;

            switch (cmbBxSpiCfgSpiFdSs.SelectedItem.ToString())
            {
                case "Disabled":
                    iValue = 0;
                    panRegFD.Enabled = false;
                    panRegFD.BackColor = SystemColors.Control;
                    break;

                case "GSSEL0":
                    iValue = 1;
                    panRegFD.Enabled = true;
                    panRegFD.BackColor = Color.MintCream;
                    break;

                case "GSSEL2":
                    iValue = 2;
                    panRegFD.Enabled = true;
                    panRegFD.BackColor = Color.MintCream;
                    break;

                default:
                    iValue = 0;
                    // Changing SelectedIndex here can raise this handler again for item 0 before
                    // the outer call writes 0.
                    cmbBxSpiCfgSpiFdSs.SelectedIndex = 0;
                    break;
            }

            SetRegfield(176, iValue, 0xc0, 6, true);
        }

        /// <summary>
        /// Self writes 0 and Master writes 1 to bit 2 of register 176. Unknown text writes 0.
        /// </summary>
        private void cmbBxSpiCfgTnlOwner_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iValue;

            switch (cmbBxSpiCfgTnlOwner.SelectedItem.ToString())
            {
                case "Self":
                    iValue = 0;
                    break;

                case "Master":
                    iValue = 1;
                    break;

                default:
                    iValue = 0;
                    break;
            }
            SetRegfield(176, iValue, 0x04, 2, true);
        }
        #endregion

        #region Discovery/Master Tab Properties 

        /// <summary>
        /// User changes always pass true, so the final mode write carries the flag.
        /// </summary>
        private void cmbBxDtCfg_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDtcfg(true);
        }

        /// <summary>
        /// Update the Discovery Channel Control: Discovery, Program, SelfProgram
        /// </summary>
        /// <param name="bWrite">true - update bits and update screen,  false - update bits only</param>
        private void UpdateDtcfg(bool bWrite)
        {
            // clear both mode bits first
            SetRegfield(124, 0x00, 0x04, 2, false);
            // Clearing bits 2 and 1 first ensures Program and SelfProgram are never both set.
            // These clears pass false, so only the last write below uses bWrite. If the text
            // matches none of the three choices, both bits stay cleared and no write passes
            // bWrite.
            SetRegfield(124, 0x00, 0x02, 1, false);

            string itemSelected = cmbBxDtCfg.SelectedItem.ToString();

            if (itemSelected == "Discovery/none")
            {
                // Bits 2 and 1 are cleared again here only so that a write carrying bWrite happens
                // for this choice.
                SetRegfield(124, 0x00, 0x04, 2, false);
                SetRegfield(124, 0x00, 0x02, 1, bWrite);
            }
            else if (itemSelected == "Program")
            {
                // Program sets bit 1 and leaves bit 2 at 0.
                SetRegfield(124, 0x01, 0x02, 1, bWrite);
            }
            else if (itemSelected == "SelfProgram")
            {
                // SelfProgram sets bit 2 and leaves bit 1 at 0.
                SetRegfield(124, 0x01, 0x04, 2, bWrite);
            }
        }


        #endregion

        #region Master I2C and SPI interrupt cell-change event handlers
        /// <summary>
        /// Maps the list's SelectedIndex to one bit of register 183: index 0 is bit 6, down to
        /// index 6 as bit 0, and other indexes use bit 0. uiValue holds the mask and uiBitMask the
        /// shift, in SetRegfield's argument order.
        /// </summary>
        private void chkLstBxSpiInt_ItemChecked(object sender, ItemCheckEventArgs e)
        {
            uint uiValue;
            uint uiBitMask;


            // ItemCheckEventArgs arrives before the item's state changes, so the new state comes
            // from e.NewValue. Its CheckState becomes 0 for unchecked and 1 for checked.
            int NewlyCheckedState = (int)e.NewValue;

            switch (chkLstBxSpiInt.SelectedIndex)
            {
                case 0:  // MasterIrq
                    uiValue = 0x40;
                    uiBitMask = 6;
                    break;

                case 1:  // TriggerErr
                    uiValue = 0x20;
                    uiBitMask = 5;
                    break;

                case 2:  // TriggerDone
                    uiValue = 0x10;
                    uiBitMask = 4;
                    break;

                case 3:  // TxMasterErr
                    uiValue = 0x08;
                    uiBitMask = 3;
                    break;

                case 4:  // TxMasterDone
                    uiValue = 0x04;
                    uiBitMask = 2;
                    break;

                case 5:  // RxMasterErr
                    uiValue = 0x02;
                    uiBitMask = 1;
                    break;

                case 6:  // RxMasterDone
                    uiValue = 0x01;
                    uiBitMask = 0;
                    break;

                default:
                    uiValue = 0x01;
                    uiBitMask = 0;
                    break;
            }

            // The check state is written as the value of the chosen single-bit field.
            SetRegfield(183, NewlyCheckedState, uiValue, uiBitMask, true);
        }
        #endregion


      


        /// <summary>
        /// Flips Enabled and Disabled and writes bit 5 of register 176 (1 for Enabled). Text other
        /// than those two changes nothing.
        /// </summary>
        private void btnSpiCfgEnFdCs_Click(object sender, EventArgs e)
        {
            if (btnSpiCfgEnFdCs.Text == "Enabled")
            {
                btnSpiCfgEnFdCs.Text = "Disabled";
                btnSpiCfgEnFdCs.BackColor = Color.LightCoral;
                SetRegfield(176, 0, 0x20, 5, true);
            }
            else if (btnSpiCfgEnFdCs.Text == "Disabled")
            {
                btnSpiCfgEnFdCs.Text = "Enabled";
                btnSpiCfgEnFdCs.BackColor = Color.LightGreen;
                SetRegfield(176, 1, 0x20, 5, true);
            }
        }
        #region Manage Events

        /// <summary>
        /// The value returned by changeBtnProp for this button goes into bit 0 of register 124.
        /// </summary>
        private void btnDtCgfDtEn_Click(object sender, EventArgs e)
        {
            SetRegfield(124, changeBtnProp(ref btnDtCgfDtEn), 0x01, 0, true);
        }
        #endregion
    }
}
