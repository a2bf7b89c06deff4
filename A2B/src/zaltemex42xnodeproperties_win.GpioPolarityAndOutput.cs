/*
 * Toggles single bits in the node's cached pin-I/O and sustain-configuration register values from
 * clicks on the form's buttons, a checkbox and a combo box. Each button handler reads its own
 * caption to decide whether to clear or set one bit, then swaps the caption and colour to match
 * the new bit state. Every handler then calls UpdateToRegister with a register number, the bit
 * mask and the masked new value. Register 80 is used with PINTEN, 81 with PINTINV, 82 with PINCFG,
 * 74 with GPIODAT and 92 with SUSCFG. The checkbox handler drives the combo box's selection, and
 * that selection sets the sustain value.
 */
using ADICtrls;
using Aga.Controls.Tree;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Northwoods.Go;


namespace A2B
{
    public partial class zaltemex42xnodeproperties_win : Form
    {

        /// <summary>
        /// The caption is the only record of the current state here, so the caption and the cached
        /// PINTEN bit 5 must be kept in step for the toggle to go the right way.
        /// </summary>
        private void Btn_GPIO5_interrupt_Click(object sender, EventArgs e)
        {
            // If the caption is neither "Enable" nor "Disable", neither branch runs, but the
            // current bit is still passed to UpdateToRegister below.
            if (Btn_GPIO5_interrupt.Text == "Enable")
            {
                // 223 is 255 − 32, so only bit 5 is cleared and bits 0–4, 6 and 7 keep their
                // values. After this the caption reads "Disable", naming the state the bit is now
                // in.
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 223;   //clear GPIO5 enable bit
                Btn_GPIO5_interrupt.Text = "Disable";
                Btn_GPIO5_interrupt.BackColor = Color.LightCoral;
            }
            else if (Btn_GPIO5_interrupt.Text == "Disable")
            {
                // Setting the bit turns the caption back to "Enable" and the colour to green, so
                // the next click takes the clearing branch.
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 32;    //set GPIO5 enable bit
                Btn_GPIO5_interrupt.Text = "Enable";
                Btn_GPIO5_interrupt.BackColor = Color.LightGreen;

            }

            // The value is either 0 or 32 depending on the branch taken. Together with mask 32,
            // this limits the call to bit 5 of register 80.
            UpdateToRegister(80, 32, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & (32)), true);

        }

        /// <summary>
        /// Same toggle as GPIO5 but for PINTEN bit 6: 191 = 255 − 64 clears it, and OR with 64 sets
        /// it.
        /// </summary>
        private void Btn_GPIO6_interrupt_Click(object sender, EventArgs e)
        {

            if (Btn_GPIO6_interrupt.Text == "Enable")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 191;   //clear GPIO6 enable bit
                Btn_GPIO6_interrupt.Text = "Disable";
                Btn_GPIO6_interrupt.BackColor = Color.LightCoral;
            }
            else if (Btn_GPIO6_interrupt.Text == "Disable")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 64;    //set GPIO6 enable bit
                Btn_GPIO6_interrupt.Text = "Enable";
                Btn_GPIO6_interrupt.BackColor = Color.LightGreen;

            }

            // Passes register 80, mask 64 and a value of 0 or 64.
            UpdateToRegister(80, 64, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & (64)), true);
        }

        /// <summary>
        /// Same toggle for PINTEN bit 7: 127 = 255 − 128 clears it, and OR with 128 sets it.
        /// </summary>
        private void Btn_GPIO7_interrupt_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO7_interrupt.Text == "Enable")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 127;   //clear GPIO7 enable bit
                Btn_GPIO7_interrupt.Text = "Disable";
                Btn_GPIO7_interrupt.BackColor = Color.LightCoral;
            }
            else if (Btn_GPIO7_interrupt.Text == "Disable")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 128;    //set GPIO7 enable bit
                Btn_GPIO7_interrupt.Text = "Enable";
                Btn_GPIO7_interrupt.BackColor = Color.LightGreen;

            }

            UpdateToRegister(80, 128, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & (128)), true);
        }
        /// <summary>
        /// Polarity handlers work on PINTINV, which UpdateToRegister receives as register 81.
        /// Caption "Rising" clears the bit and caption "Falling" sets it, and the caption then
        /// shows the opposite word.
        /// </summary>
        private void Btn_GPIO0_polarity_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO0_polarity.Text == "Rising")
            {

                // 254 = 255 − 1, so only bit 0 is dropped.
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= 254;  //clear the bit 0 for GPIO0
                Btn_GPIO0_polarity.Text = "Falling";
                Btn_GPIO0_polarity.BackColor = SystemColors.GradientActiveCaption;
                // Only the matching picture box is made visible and brought to the front. The
                // other box is not hidden, so if both have been shown, z-order decides which one
                // is seen.
                ptbx_GPIO0_rising.Visible = true;
                ptbx_GPIO0_rising.BringToFront();

            }
            else if (Btn_GPIO0_polarity.Text == "Falling")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 1;    //set the bit 0 for GPIO0
                Btn_GPIO0_polarity.Text = "Rising";
                Btn_GPIO0_polarity.BackColor = Color.Transparent;
                ptbx_GPIO0_falling.Visible = true;
                ptbx_GPIO0_falling.BringToFront();

            }
            // Value is 0 or 1, with mask 1 on register 81.
            UpdateToRegister(81, 1, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & (1)), true);
        }

        /// <summary>
        /// GPIO1 polarity uses PINTINV bit 1: 253 = 255 − 2 clears it, and OR with 2 sets it.
        /// </summary>
        private void Btn_GPIO1_polarity_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO1_polarity.Text == "Rising")
            {

                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= 253;  //clear the bit 1 for GPIO1
                Btn_GPIO1_polarity.Text = "Falling";
                Btn_GPIO1_polarity.BackColor = SystemColors.GradientActiveCaption;
                ptbx_GPIO1_rising.Visible = true;
                ptbx_GPIO1_rising.BringToFront();

            }
            else if (Btn_GPIO1_polarity.Text == "Falling")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 2;    //set the bit 1 for GPIO1
                Btn_GPIO1_polarity.Text = "Rising";
                Btn_GPIO1_polarity.BackColor = Color.Transparent;
                ptbx_GPIO1_falling.Visible = true;
                ptbx_GPIO1_falling.BringToFront();

            }
            // Passes register 81, mask 2 and a value of 0 or 2.
            UpdateToRegister(81, 2, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & (2)), true);
        }

        /// <summary>
        /// GPIO2 polarity uses PINTINV bit 2: 251 = 255 − 4 clears it, and OR with 4 sets it.
        /// </summary>
        private void Btn_GPIO2_polarity_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO2_polarity.Text == "Rising")
            {

                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= 251;  //clear the bit 2 for GPIO2
                Btn_GPIO2_polarity.Text = "Falling";
                Btn_GPIO2_polarity.BackColor = SystemColors.GradientActiveCaption;
                ptbx_GPIO2_rising.Visible = true;
                ptbx_GPIO2_rising.BringToFront();

            }
            else if (Btn_GPIO2_polarity.Text == "Falling")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 4;    //set the bit 2 for GPIO2
                Btn_GPIO2_polarity.Text = "Rising";
                Btn_GPIO2_polarity.BackColor = Color.Transparent;
                ptbx_GPIO2_falling.Visible = true;
                ptbx_GPIO2_falling.BringToFront();

            }
            UpdateToRegister(81, 4, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & (4)), true);
        }

        /// <summary>
        /// GPIO3 polarity uses PINTINV bit 3: 247 = 255 − 8 clears it, and OR with 8 sets it.
        /// </summary>
        private void Btn_GPIO3_polarity_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO3_polarity.Text == "Rising")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= 247;  //clear the bit 3 for GPIO3
                Btn_GPIO3_polarity.Text = "Falling";
                Btn_GPIO3_polarity.BackColor = SystemColors.GradientActiveCaption;
                ptbx_GPIO3_rising.Visible = true;
                ptbx_GPIO3_rising.BringToFront();

            }
            else if (Btn_GPIO3_polarity.Text == "Falling")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 8;    //set the bit 3 for GPIO3
                Btn_GPIO3_polarity.Text = "Rising";
                Btn_GPIO3_polarity.BackColor = Color.Transparent;
                ptbx_GPIO3_falling.Visible = true;
                ptbx_GPIO3_falling.BringToFront();

            }
            UpdateToRegister(81, 8, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & (8)), true);
        }

        /// <summary>
        /// GPIO4 polarity uses PINTINV bit 4: 239 = 255 − 16 clears it, and OR with 16 sets it.
        /// </summary>
        private void Btn_GPIO4_polarity_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO4_polarity.Text == "Rising")
            {

                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= 239;  //clear the bit 4 for GPIO4
                Btn_GPIO4_polarity.Text = "Falling";
                Btn_GPIO4_polarity.BackColor = SystemColors.GradientActiveCaption;
                ptbx_GPIO4_rising.Visible = true;
                ptbx_GPIO4_rising.BringToFront();

            }
            else if (Btn_GPIO4_polarity.Text == "Falling")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 16;    //set the bit 4 for GPIO4
                Btn_GPIO4_polarity.Text = "Rising";
                Btn_GPIO4_polarity.BackColor = Color.Transparent;
                ptbx_GPIO4_falling.Visible = true;
                ptbx_GPIO4_falling.BringToFront();

            }
            UpdateToRegister(81, 16, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & (16)), true);
        }

        /// <summary>
        /// GPIO5 polarity uses PINTINV bit 5: 223 = 255 − 32 clears it, and OR with 32 sets it.
        /// </summary>
        private void Btn_GPIO5_polarity_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO5_polarity.Text == "Rising")
            {

                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= 223;  //clear the bit 5 for GPIO5
                Btn_GPIO5_polarity.Text = "Falling";
                Btn_GPIO5_polarity.BackColor = SystemColors.GradientActiveCaption;
                ptbx_GPIO5_rising.Visible = true;
                ptbx_GPIO5_rising.BringToFront();

            }
            else if (Btn_GPIO5_polarity.Text == "Falling")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 32;    //set the bit 5 for GPIO5
                Btn_GPIO5_polarity.Text = "Rising";
                Btn_GPIO5_polarity.BackColor = Color.Transparent;
                ptbx_GPIO5_falling.Visible = true;
                ptbx_GPIO5_falling.BringToFront();

            }
            UpdateToRegister(81, 32, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 32), true);
        }

        /// <summary>
        /// GPIO6 polarity uses PINTINV bit 6: 191 = 255 − 64 clears it, and OR with 64 sets it.
        /// </summary>
        private void Btn_GPIO6_polarity_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO6_polarity.Text == "Rising")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= 191;  //clear the bit 6 for GPIO6
                Btn_GPIO6_polarity.Text = "Falling";
                Btn_GPIO6_polarity.BackColor = SystemColors.GradientActiveCaption;
                ptbx_GPIO6_rising.Visible = true;
                ptbx_GPIO6_rising.BringToFront();

            }
            else if (Btn_GPIO6_polarity.Text == "Falling")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 64;    //set the bit 6 for GPIO6
                Btn_GPIO6_polarity.Text = "Rising";
                Btn_GPIO6_polarity.BackColor = Color.Transparent;
                ptbx_GPIO6_falling.Visible = true;
                ptbx_GPIO6_falling.BringToFront();

            }
            UpdateToRegister(81, 64, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 64), true);
        }

        /// <summary>
        /// GPIO7 polarity uses PINTINV bit 7: 127 = 255 − 128 clears it, and OR with 128 sets it.
        /// </summary>
        private void Btn_GPIO7_polarity_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO7_polarity.Text == "Rising")
            {

                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= 127;  //clear the bit 7 for GPIO7
                Btn_GPIO7_polarity.Text = "Falling";
                Btn_GPIO7_polarity.BackColor = SystemColors.GradientActiveCaption;
                ptbx_GPIO7_rising.Visible = true;
                ptbx_GPIO7_rising.BringToFront();

            }
            else if (Btn_GPIO7_polarity.Text == "Falling")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 128;    //set the bit 7 for GPIO7
                Btn_GPIO7_polarity.Text = "Rising";
                Btn_GPIO7_polarity.BackColor = Color.Transparent;
                ptbx_GPIO7_falling.Visible = true;
                ptbx_GPIO7_falling.BringToFront();

            }
            // Value is 0 or 128, with mask 128 on register 81.
            UpdateToRegister(81, 128, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 128), true);

        }

        /// <summary>
        /// Only enables or clears the combo box. The SUSCFG value is changed by the combo's
        /// SelectedIndexChanged handler, which fires when the assignments below change the selected
        /// index.
        /// </summary>
        private void chkBxSustainPLLonGPIO_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBxSustainPLLonGPIO.Checked)
            {
                CmbxSustainPLLonGPIO.Enabled = true;
                // Selecting index 0 raises SelectedIndexChanged when the index actually changes,
                // which sets SUSCFG to 0x10 and sends it.
                CmbxSustainPLLonGPIO.SelectedIndex = 0;
            }
            else
            {
                CmbxSustainPLLonGPIO.Text = "";
                // Index −1 takes the handler's else branch, so SUSCFG becomes 0. This happens
                // before the box is disabled.
                CmbxSustainPLLonGPIO.SelectedIndex = -1;
                CmbxSustainPLLonGPIO.Enabled = false;
            }
        }

        /// <summary>
        /// Builds SUSCFG from the selected index: bit 4 (0x10) marks sustain as on, and the index
        /// 0–7 fills the low three bits.
        /// </summary>
        private void CmbxSustainPLLonGPIO_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexes above 7 would spill past the three low bits into the 0x10 flag, so only 0–7
            // are accepted. Anything else, including −1 when nothing is selected, gives 0.
            if ((CmbxSustainPLLonGPIO.SelectedIndex >= 0) && (CmbxSustainPLLonGPIO.SelectedIndex <= 7))
            {
                // Zeroing first stops bits from an earlier index lingering. For example, moving
                // from index 5 to index 2 without this step would give 0x15 | 0x12 = 0x17 rather
                // than 0x12.
                lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG = 0;
                lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG |= 0x10;
                // For example, index 3 gives 0x10 | 3 = 0x13.
                lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG |= (ushort)(CmbxSustainPLLonGPIO.SelectedIndex);
            }
            else
            {
                lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG = 0;
            }
            // The mask is always 0x10, but the value carries the index bits as well. For index 3
            // the value is 0x13 & (0x10 | 3) = 0x13. For index −1, 0x10 | −1 is −1, so the value
            // is SUSCFG & −1 = 0.
            UpdateToRegister(92, 0x10, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG & (0x10 | (CmbxSustainPLLonGPIO.SelectedIndex))), true);
        }

        /// <summary>
        /// Toggles PINCFG bit 4 (register 82) through the same caption-driven scheme: "Rising"
        /// clears it and shows "Falling", and "Falling" sets it and shows "Rising".
        /// </summary>
        private void bt_IRQEdge_Click(object sender, EventArgs e)
        {
            if (bt_IRQEdge.Text == "Rising")
            {
                // 239 = 255 − 16 keeps every PINCFG bit except bit 4, including the bit 0 and bit
                // 5 settings made by the other handlers.
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG &= 239;  //clear the bit 4 for IRQ edge
                bt_IRQEdge.Text = "Falling";
                bt_IRQEdge.BackColor = SystemColors.GradientActiveCaption;

            }
            else if (bt_IRQEdge.Text == "Falling")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG |= 16;    //set the bit 4 for IRQ edge
                bt_IRQEdge.Text = "Rising";
                bt_IRQEdge.BackColor = Color.Transparent;

            }
            // Value is 0 or 16, with mask 16 on register 82.
            UpdateToRegister(82, 16, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & (16)), true);
        }

        /// <summary>
        /// Toggles PINCFG bit 5. The caption names the resulting state, so "On" goes with the bit
        /// set and a green colour, and "Off" with the bit cleared and a red colour.
        /// </summary>
        private void bt_IRQTriState_Click(object sender, EventArgs e)
        {
            if (bt_IRQTriState.Text == "Hi-Z State On")
            {
                // 223 = 255 − 32, so the edge bit 4 and the drive-strength bit 0 are left alone.
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG &= 223;  //clear the bit 5 for Hi-Z State
                bt_IRQTriState.Text = "Hi-Z State Off";
                bt_IRQTriState.BackColor = Color.LightCoral;
            }
            else if (bt_IRQTriState.Text == "Hi-Z State Off")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG |= 32;    //set the bit 5 for Hi-Z State
                bt_IRQTriState.Text = "Hi-Z State On";
                bt_IRQTriState.BackColor = Color.LightGreen;
            }
            // Value is 0 or 32, with mask 32 on register 82.
            UpdateToRegister(82, 32, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & (32)), true);
        }

        /// <summary>
        /// Toggles PINCFG bit 0. Caption "High" means the bit is currently set, so a click clears
        /// it and the caption reads "Low".
        /// </summary>
        private void btn_DigitalPinDriverStrength_Click(object sender, EventArgs e)
        {
            if (btn_DigitalPinDriverStrength.Text == "High")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG &= 254;  //clear the bit 0 for Digital pin driver strength selection (4mA/12mA)
                btn_DigitalPinDriverStrength.Text = "Low";
                btn_DigitalPinDriverStrength.BackColor = SystemColors.GradientActiveCaption;

            }
            else if (btn_DigitalPinDriverStrength.Text == "Low")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG |= 1;    //set the bit 0 for Digital pin driver strength selection (4mA/12mA)
                btn_DigitalPinDriverStrength.Text = "High";
                btn_DigitalPinDriverStrength.BackColor = Color.Transparent;

            }
            // Value is 0 or 1, with mask 1 on register 82. This shares the register with the IRQ
            // edge and Hi-Z handlers, but each touches only its own bit.
            UpdateToRegister(82, 1, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & (1)), true);
        }

        /// <summary>
        /// Output handlers toggle one bit each of GPIODAT, passed as register 74. Caption "High"
        /// clears the bit and shows "Low", and "Low" sets it and shows "High".
        /// </summary>
        private void Btn_GPIO0_output_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO0_output.Text == "High")
            {

                // 254 = 255 − 1, so the other seven output bits keep their levels.
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 254;  //clear the bit 0 for GPIO0
                Btn_GPIO0_output.Text = "Low";
                Btn_GPIO0_output.BackColor = SystemColors.GradientActiveCaption;

            }
            else if (Btn_GPIO0_output.Text == "Low")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 1;    //set the bit 0 for GPIO0
                Btn_GPIO0_output.Text = "High";
                Btn_GPIO0_output.BackColor = Color.Transparent;

            }
            // Value is 0 or 1, with mask 1 on register 74.
            UpdateToRegister(74, 1, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & (1)), true);
        }

        /// <summary>
        /// GPIO1 output uses GPIODAT bit 1: 253 = 255 − 2 clears it, and OR with 2 sets it.
        /// </summary>
        private void Btn_GPIO1_output_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO1_output.Text == "High")
            {

                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 253;  //clear the bit 1 for GPIO1
                Btn_GPIO1_output.Text = "Low";
                Btn_GPIO1_output.BackColor = SystemColors.GradientActiveCaption;

            }
            else if (Btn_GPIO1_output.Text == "Low")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 2;    //set the bit 1 for GPIO1
                Btn_GPIO1_output.Text = "High";
                Btn_GPIO1_output.BackColor = Color.Transparent;

            }
            UpdateToRegister(74, 2, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & (2)), true);
        }

        /// <summary>
        /// GPIO2 output uses GPIODAT bit 2: 251 = 255 − 4 clears it, and OR with 4 sets it.
        /// </summary>
        private void Btn_GPIO2_output_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO2_output.Text == "High")
            {

                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 251;  //clear the bit 2 for GPIO2
                Btn_GPIO2_output.Text = "Low";
                Btn_GPIO2_output.BackColor = SystemColors.GradientActiveCaption;

            }
            else if (Btn_GPIO2_output.Text == "Low")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 4;    //set the bit 2 for GPIO2
                Btn_GPIO2_output.Text = "High";
                Btn_GPIO2_output.BackColor = Color.Transparent;

            }
            UpdateToRegister(74, 4, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & (4)), true);
        }

        /// <summary>
        /// GPIO3 output uses GPIODAT bit 3: 247 = 255 − 8 clears it, and OR with 8 sets it.
        /// </summary>
        private void Btn_GPIO3_output_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO3_output.Text == "High")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 247;  //clear the bit 3 for GPIO3
                Btn_GPIO3_output.Text = "Low";
                Btn_GPIO3_output.BackColor = SystemColors.GradientActiveCaption;

            }
            else if (Btn_GPIO3_output.Text == "Low")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 8;    //set the bit 3 for GPIO3
                Btn_GPIO3_output.Text = "High";
                Btn_GPIO3_output.BackColor = Color.Transparent;

            }
            UpdateToRegister(74, 8, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & (8)), true);
        }

        /// <summary>
        /// GPIO4 output uses GPIODAT bit 4: 239 = 255 − 16 clears it, and OR with 16 sets it.
        /// </summary>
        private void Btn_GPIO4_output_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO4_output.Text == "High")
            {

                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 239;  //clear the bit 4 for GPIO4
                Btn_GPIO4_output.Text = "Low";
                Btn_GPIO4_output.BackColor = SystemColors.GradientActiveCaption;

            }
            else if (Btn_GPIO4_output.Text == "Low")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 16;    //set the bit 4 for GPIO4
                Btn_GPIO4_output.Text = "High";
                Btn_GPIO4_output.BackColor = Color.Transparent;

            }
            UpdateToRegister(74, 16, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & (16)), true);
        }

        /// <summary>
        /// GPIO5 output uses GPIODAT bit 5: 223 = 255 − 32 clears it, and OR with 32 sets it.
        /// </summary>
        private void Btn_GPIO5_output_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO5_output.Text == "High")
            {

                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 223;  //clear the bit 5 for GPIO5
                Btn_GPIO5_output.Text = "Low";
                Btn_GPIO5_output.BackColor = SystemColors.GradientActiveCaption;

            }
            else if (Btn_GPIO5_output.Text == "Low")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 32;    //set the bit 5 for GPIO5
                Btn_GPIO5_output.Text = "High";
                Btn_GPIO5_output.BackColor = Color.Transparent;

            }
            UpdateToRegister(74, 32, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & (32)), true);
        }

        /// <summary>
        /// GPIO6 output uses GPIODAT bit 6: 191 = 255 − 64 clears it, and OR with 64 sets it.
        /// </summary>
        private void Btn_GPIO6_output_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO6_output.Text == "High")
            {

                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 191;  //clear the bit 6 for GPIO6
                Btn_GPIO6_output.Text = "Low";
                Btn_GPIO6_output.BackColor = SystemColors.GradientActiveCaption;

            }
            else if (Btn_GPIO6_output.Text == "Low")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 64;    //set the bit 6 for GPIO6
                Btn_GPIO6_output.Text = "High";
                Btn_GPIO6_output.BackColor = Color.Transparent;

            }
            UpdateToRegister(74, 64, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & (64)), true);
        }

        /// <summary>
        /// GPIO7 output uses GPIODAT bit 7: 127 = 255 − 128 clears it, and OR with 128 sets it.
        /// </summary>
        private void Btn_GPIO7_output_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO7_output.Text == "High")
            {

                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 127;  //clear the bit 7 for GPIO7
                Btn_GPIO7_output.Text = "Low";
                Btn_GPIO7_output.BackColor = SystemColors.GradientActiveCaption;

            }
            else if (Btn_GPIO7_output.Text == "Low")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 128;    //set the bit 7 for GPIO7
                Btn_GPIO7_output.Text = "High";
                Btn_GPIO7_output.BackColor = Color.Transparent;

            }
            // Value is 0 or 128, with mask 128 on register 74. If the caption matched neither
            // word, the unchanged bit is passed.
            UpdateToRegister(74, 128, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & (128)), true);
        }
    }
}
