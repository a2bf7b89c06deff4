/*
 * Click and change handlers on a node properties form that each flip one bit in the in-memory
 * register copies held under lclNode.oProperties and pass the change on through UpdateToRegister.
 * Each toggle button uses its own caption as its state. A click compares the caption with one of
 * two literal strings, sets or clears one bit with an OR or AND mask, then writes the opposite
 * caption and colour so the next click reverses it. Every handler ends with a single
 * UpdateToRegister call taking a register number, the bit's value as a mask, the register ANDed
 * with that mask, and true. The sustain checkbox drives its combo box, and the combo box's index
 * change rebuilds the whole SUSCFG value instead of editing one bit.
 */
using CyUSB;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A2B
{
    public partial class zaltemex43xnodeproperties_win : Form
    {
        
        /// <summary>
        /// Sets the GPIO1 interrupt polarity, bit 1 (0x02) of nREG_A2B_PINTINV. The caption shows
        /// the state before the click: "Falling" stands for the bit being set, so it is cleared,
        /// and "Rising" stands for it being clear, so it is set. If the caption matches neither
        /// string, the register is left alone, but the closing call still runs with the bit as it
        /// stands.
        /// </summary>
        private void Btn_GPIO1_polarity_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO1_polarity.Text == "Falling")
            {
                // 0xFD clears bit 1 and keeps the other seven low bits. Any bits above the low
                // byte are dropped, so the result fits in one byte. Example: 0x0F & 0xFD gives
                // 0x0D.
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0xFD);
                Btn_GPIO1_polarity.Text = "Rising";
                Btn_GPIO1_polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                // Only the matching picture box is made visible and raised. The other box is not
                // hidden, so z-order alone decides which picture shows on top.
                this.ptbx_GPIO1_rising.Visible = true;
                this.ptbx_GPIO1_rising.BringToFront();
            }
            else if (Btn_GPIO1_polarity.Text == "Rising")
            {
                // Continuing the example, 0x0D | 0x02 gives 0x0F. The other bits are unchanged, so
                // clicks on other GPIO buttons are not undone.
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV | 0x02);
                Btn_GPIO1_polarity.Text = "Falling";
                Btn_GPIO1_polarity.BackColor = System.Drawing.Color.Transparent;
                this.ptbx_GPIO1_falling.Visible = true;
                this.ptbx_GPIO1_falling.BringToFront();
            }
            // The call passes register number 81 with mask 2. The third argument is only the
            // isolated bit: 0 after a clear and 2 after a set, never the whole register value.
            UpdateToRegister(81, 2, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x02), true);
        }
        
        /// <summary>
        /// Same caption-driven toggle as GPIO1, applied to GPIO2 at bit 2. 0xFB clears the bit,
        /// 0x04 sets it, and 4 is passed as the mask.
        /// </summary>
        private void Btn_GPIO2_polarity_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO2_polarity.Text == "Falling")
            {
                // Example: PINTINV 0x07 & 0xFB gives 0x03, and the call then receives 0x03 & 0x04
                // = 0.
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0xFB);
                Btn_GPIO2_polarity.Text = "Rising";
                Btn_GPIO2_polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                this.ptbx_GPIO2_rising.Visible = true;
                this.ptbx_GPIO2_rising.BringToFront();
            }
            else if (Btn_GPIO2_polarity.Text == "Rising")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV | 0x04);
                Btn_GPIO2_polarity.Text = "Falling";
                Btn_GPIO2_polarity.BackColor = System.Drawing.Color.Transparent;
                this.ptbx_GPIO2_falling.Visible = true;
                this.ptbx_GPIO2_falling.BringToFront();
            }
            UpdateToRegister(81, 4, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x04), true);
        }
        
        /// <summary>
        /// GPIO3 polarity uses bit 3. 0xF7 clears it, 0x08 sets it, and 8 is passed as the mask to
        /// register 81.
        /// </summary>
        private void Btn_GPIO3_polarity_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO3_polarity.Text == "Falling")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0xF7);
                Btn_GPIO3_polarity.Text = "Rising";
                Btn_GPIO3_polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                this.ptbx_GPIO3_rising.Visible = true;
                this.ptbx_GPIO3_rising.BringToFront();
            }
            else if (Btn_GPIO3_polarity.Text == "Rising")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV | 0x08);
                Btn_GPIO3_polarity.Text = "Falling";
                Btn_GPIO3_polarity.BackColor = System.Drawing.Color.Transparent;
                this.ptbx_GPIO3_falling.Visible = true;
                this.ptbx_GPIO3_falling.BringToFront();
            }
            UpdateToRegister(81, 8, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x08), true);
        }
        
        /// <summary>
        /// GPIO4 polarity uses bit 4. 0xEF clears it, 0x10 sets it, and 16 is the mask.
        /// </summary>
        private void Btn_GPIO4_polarity_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO4_polarity.Text == "Falling")
            {

                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0xEF);
                Btn_GPIO4_polarity.Text = "Rising";
                Btn_GPIO4_polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                this.ptbx_GPIO4_rising.Visible = true;
                this.ptbx_GPIO4_rising.BringToFront();
            }
            else if (Btn_GPIO4_polarity.Text == "Rising")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV | 0x10);
                Btn_GPIO4_polarity.Text = "Falling";
                Btn_GPIO4_polarity.BackColor = System.Drawing.Color.Transparent;
                this.ptbx_GPIO4_falling.Visible = true;
                this.ptbx_GPIO4_falling.BringToFront();
            }
            UpdateToRegister(81, 16, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x10), true);
        }
        
        /// <summary>
        /// GPIO5 polarity uses bit 5. 0xDF clears it, 0x20 sets it, and 32 is the mask.
        /// </summary>
        private void Btn_GPIO5_polarity_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO5_polarity.Text == "Falling")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0xDF);
                Btn_GPIO5_polarity.Text = "Rising";
                Btn_GPIO5_polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                this.ptbx_GPIO5_rising.Visible = true;
                this.ptbx_GPIO5_rising.BringToFront();
            }
            else if (Btn_GPIO5_polarity.Text == "Rising")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV | 0x20);
                Btn_GPIO5_polarity.Text = "Falling";
                Btn_GPIO5_polarity.BackColor = System.Drawing.Color.Transparent;
                this.ptbx_GPIO5_falling.Visible = true;
                this.ptbx_GPIO5_falling.BringToFront();
            }
            UpdateToRegister(81, 32, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x20), true);
        }
        
        /// <summary>
        /// GPIO6 polarity uses bit 6. 0xBF clears it, 0x40 sets it, and 64 is the mask.
        /// </summary>
        private void Btn_GPIO6_polarity_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO6_polarity.Text == "Falling")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0xBF);
                Btn_GPIO6_polarity.Text = "Rising";
                Btn_GPIO6_polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                this.ptbx_GPIO6_rising.Visible = true;
                this.ptbx_GPIO6_rising.BringToFront();
            }
            else if (Btn_GPIO6_polarity.Text == "Rising")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV | 0x40);
                Btn_GPIO6_polarity.Text = "Falling";
                Btn_GPIO6_polarity.BackColor = System.Drawing.Color.Transparent;
                this.ptbx_GPIO6_falling.Visible = true;
                this.ptbx_GPIO6_falling.BringToFront();
            }
            UpdateToRegister(81, 64, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x40), true);
        }
        
        /// <summary>
        /// GPIO7 polarity uses bit 7, the top bit of the low byte. 0x7F clears it, 0x80 sets it,
        /// and 128 is the mask. All seven polarity handlers share nREG_A2B_PINTINV and each touches
        /// only its own low-byte bit, so the order of clicks does not matter.
        /// </summary>
        private void Btn_GPIO7_polarity_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO7_polarity.Text == "Falling")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x7F);
                Btn_GPIO7_polarity.Text = "Rising";
                Btn_GPIO7_polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                this.ptbx_GPIO7_rising.Visible = true;
                this.ptbx_GPIO7_rising.BringToFront();
            }
            else if (Btn_GPIO7_polarity.Text == "Rising")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV | 0x80);
                Btn_GPIO7_polarity.Text = "Falling";
                Btn_GPIO7_polarity.BackColor = System.Drawing.Color.Transparent;
                this.ptbx_GPIO7_falling.Visible = true;
                this.ptbx_GPIO7_falling.BringToFront();
            }
            UpdateToRegister(81, 128, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x80), true);
        }
        
        /// <summary>
        /// Checking the box enables the combo box and selects index 0. If that changes the index,
        /// WinForms raises SelectedIndexChanged, and the handler below writes 0x10 to SUSCFG.
        /// Unchecking clears the text and sets the index to -1 before disabling the box. The -1
        /// sends the handler to its else branch, which zeroes SUSCFG.
        /// </summary>
        private void chkBxSustainPLLonGPIO_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBxSustainPLLonGPIO.Checked == true)
            {
                CmbxSustainPLLonGPIO.Enabled = true;
                CmbxSustainPLLonGPIO.SelectedIndex = 0;
            }
            else if (chkBxSustainPLLonGPIO.Checked == false)
            {
                CmbxSustainPLLonGPIO.Text = "";
                CmbxSustainPLLonGPIO.SelectedIndex = -1;
                CmbxSustainPLLonGPIO.Enabled = false;
            }
        }
        
        /// <summary>
        /// SUSCFG is rebuilt from scratch on every selection. It is set to 0, then bit 4 (0x10) is
        /// ORed in, then the combo index 0 to 7, which fits in the low three bits. Example: index 5
        /// gives 0x10 | 5 = 0x15. Any index outside 0..7, including -1 for no selection, leaves the
        /// value at 0.
        /// </summary>
        private void CmbxSustainPLLonGPIO_SelectedIndexChanged(object sender, EventArgs e)
        {

            if ((CmbxSustainPLLonGPIO.SelectedIndex >= 0) && (CmbxSustainPLLonGPIO.SelectedIndex <= 7))
            {
                // Zeroing first clears the previous index bits. Without it, selecting 2 after 5
                // would leave 0x17 instead of 0x12.
                lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG = 0x00;
                lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG |= 0x10;
                lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG |= (ushort)(CmbxSustainPLLonGPIO.SelectedIndex);
            }
            else
            {
                lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG = 0x00;
            }
            // The call passes register 92 with mask 16. The value is SUSCFG ANDed with 16 | index,
            // taken as ints. Index 5: 0x15 & 0x15 gives 0x15. Index -1: 16 | -1 is -1 with all
            // bits set, and 0 & -1 gives 0.
            UpdateToRegister(92, 16, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG & (16 | CmbxSustainPLLonGPIO.SelectedIndex)), true);

        }
        
        /// <summary>
        /// The IRQ edge is bit 4 (0x10) of nREG_A2B_PINCFG. A "Falling" caption clears the bit and
        /// shows "Rising". A "Rising" caption sets it and shows "Falling". The bit is sent as
        /// register 82 with mask 16.
        /// </summary>
        private void bt_IRQEdge_Click(object sender, EventArgs e)
        {
            if (bt_IRQEdge.Text == "Falling")
            {
                // 0xEF keeps every low-byte bit except bit 4, so the tri-state and drive-strength
                // bits in the same field survive.
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0xEF);
                bt_IRQEdge.Text = "Rising";
                bt_IRQEdge.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            }
            else if (bt_IRQEdge.Text == "Rising")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG | 0x10);
                bt_IRQEdge.Text = "Falling";
                bt_IRQEdge.BackColor = System.Drawing.Color.Transparent;
            }
            UpdateToRegister(82, 16, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0x10), true);
        }
        
        /// <summary>
        /// The IRQ tri-state setting is bit 5 (0x20) of PINCFG. The comparisons use the exact
        /// strings "TriSate-Low" and "TriState-High", and each branch assigns the other string. If
        /// the designer caption matches neither, a click changes nothing and only resends the
        /// current bit. A cleared bit shows LightCoral and a set bit shows LightGreen.
        /// </summary>
        private void bt_IRQTriState_Click(object sender, EventArgs e)
        {
            if (bt_IRQTriState.Text == "TriSate-Low")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0xDF);
                bt_IRQTriState.Text = "TriState-High";
                bt_IRQTriState.BackColor = System.Drawing.Color.LightCoral;
            }
            else if (bt_IRQTriState.Text == "TriState-High")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG | 0x20);
                bt_IRQTriState.Text = "TriSate-Low";
                bt_IRQTriState.BackColor = System.Drawing.Color.LightGreen;
            }
            UpdateToRegister(82, 32, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0x20), true);
        }
        
        /// <summary>
        /// Digital pin drive strength is bit 0 of PINCFG. A "Full" caption clears the bit and shows
        /// "Half". A "Half" caption sets it and shows "Full". The bit goes to register 82 with mask
        /// 1.
        /// </summary>
        private void btn_DigitalPinDriverStrength_Click(object sender, EventArgs e)
        {
            if (btn_DigitalPinDriverStrength.Text == "Full")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0xFE);
                btn_DigitalPinDriverStrength.Text = "Half";
                btn_DigitalPinDriverStrength.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            }
            else if (btn_DigitalPinDriverStrength.Text == "Half")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG | 0x01);
                btn_DigitalPinDriverStrength.Text = "Full";
                btn_DigitalPinDriverStrength.BackColor = System.Drawing.Color.Transparent;
            }
            UpdateToRegister(82, 1, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0x01), true);
        }
        
        /// <summary>
        /// Sets the GPIO0 output level in nREG_A2B_GPIODAT, register 74. GPIOn uses bit n with mask
        /// 1 &lt;&lt; n throughout the output handlers. A "Logic High" caption clears the bit and
        /// shows "Logic Low". A "Logic Low" caption sets it and shows "Logic High".
        /// </summary>
        private void Btn_GPIO0_output_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO0_output.Text == "Logic High")
            {
                // 0xFE clears bit 0 and keeps the other GPIO output bits. Example: GPIODAT 0x81
                // becomes 0x80, and the call receives 0x80 & 0x01 = 0.
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0xFE);
                Btn_GPIO0_output.Text = "Logic Low";
                Btn_GPIO0_output.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            }
            else if (Btn_GPIO0_output.Text == "Logic Low")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT | 0x01);
                Btn_GPIO0_output.Text = "Logic High";
                Btn_GPIO0_output.BackColor = System.Drawing.Color.Transparent;
            }
            UpdateToRegister(74, 1, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x01), true);
        }
        
        /// <summary>
        /// GPIO1 output uses bit 1. 0xFD clears it, 0x02 sets it, and 2 is the mask.
        /// </summary>
        private void Btn_GPIO1_output_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO1_output.Text == "Logic High")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0xFD);
                Btn_GPIO1_output.Text = "Logic Low";
                Btn_GPIO1_output.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            }
            else if (Btn_GPIO1_output.Text == "Logic Low")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT | 0x02);
                Btn_GPIO1_output.Text = "Logic High";
                Btn_GPIO1_output.BackColor = System.Drawing.Color.Transparent;
            }
            UpdateToRegister(74, 2, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x02), true);
        }
        
        /// <summary>
        /// GPIO2 output uses bit 2. 0xFB clears it, 0x04 sets it, and 4 is the mask.
        /// </summary>
        private void Btn_GPIO2_output_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO2_output.Text == "Logic High")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0xFB);
                Btn_GPIO2_output.Text = "Logic Low";
                Btn_GPIO2_output.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            }
            else if (Btn_GPIO2_output.Text == "Logic Low")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT | 0x04);
                Btn_GPIO2_output.Text = "Logic High";
                Btn_GPIO2_output.BackColor = System.Drawing.Color.Transparent;
            }
            UpdateToRegister(74, 4, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x04), true);
        }
        
        /// <summary>
        /// GPIO3 output uses bit 3. 0xF7 clears it, 0x08 sets it, and 8 is the mask.
        /// </summary>
        private void Btn_GPIO3_output_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO3_output.Text == "Logic High")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0xF7);
                Btn_GPIO3_output.Text = "Logic Low";
                Btn_GPIO3_output.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            }
            else if (Btn_GPIO3_output.Text == "Logic Low")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT | 0x08);
                Btn_GPIO3_output.Text = "Logic High";
                Btn_GPIO3_output.BackColor = System.Drawing.Color.Transparent;
            }
            UpdateToRegister(74, 8, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x08), true);
        }
        
        /// <summary>
        /// GPIO4 output uses bit 4. 0xEF clears it, 0x10 sets it, and 16 is the mask.
        /// </summary>
        private void Btn_GPIO4_output_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO4_output.Text == "Logic High")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0xEF);
                Btn_GPIO4_output.Text = "Logic Low";
                Btn_GPIO4_output.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            }
            else if (Btn_GPIO4_output.Text == "Logic Low")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT | 0x10);
                Btn_GPIO4_output.Text = "Logic High";
                Btn_GPIO4_output.BackColor = System.Drawing.Color.Transparent;
            }
            UpdateToRegister(74, 16, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x10), true);
        }
        
        /// <summary>
        /// GPIO5 output uses bit 5. 0xDF clears it, 0x20 sets it, and 32 is the mask.
        /// </summary>
        private void Btn_GPIO5_output_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO5_output.Text == "Logic High")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0xDF);
                Btn_GPIO5_output.Text = "Logic Low";
                Btn_GPIO5_output.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            }
            else if (Btn_GPIO5_output.Text == "Logic Low")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT | 0x20);
                Btn_GPIO5_output.Text = "Logic High";
                Btn_GPIO5_output.BackColor = System.Drawing.Color.Transparent;
            }
            UpdateToRegister(74, 32, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x20), true);
        }
        
        /// <summary>
        /// GPIO6 output uses bit 6. 0xBF clears it, 0x40 sets it, and 64 is the mask.
        /// </summary>
        private void Btn_GPIO6_output_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO6_output.Text == "Logic High")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0xBF);
                Btn_GPIO6_output.Text = "Logic Low";
                Btn_GPIO6_output.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            }
            else if (Btn_GPIO6_output.Text == "Logic Low")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT | 0x40);
                Btn_GPIO6_output.Text = "Logic High";
                Btn_GPIO6_output.BackColor = System.Drawing.Color.Transparent;
            }
            UpdateToRegister(74, 64, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x40), true);
        }
        
        /// <summary>
        /// GPIO7 output uses bit 7. 0x7F clears it, 0x80 sets it, and 128 is the mask. Like the
        /// others, it leaves the remaining output bits as they were.
        /// </summary>
        private void Btn_GPIO7_output_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO7_output.Text == "Logic High")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x7F);
                Btn_GPIO7_output.Text = "Logic Low";
                Btn_GPIO7_output.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            }
            else if (Btn_GPIO7_output.Text == "Logic Low")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT | 0x80);
                Btn_GPIO7_output.Text = "Logic High";
                Btn_GPIO7_output.BackColor = System.Drawing.Color.Transparent;
            }
            UpdateToRegister(74, 128, (ushort)(lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x80), true);
        }
        
        /// <summary>
        /// Controls the CRC error interrupt through bit 2 (0x04) of nREG_A2B_INTMSK0, register 27.
        /// In all four mask handlers, a set bit is shown as "Unmasked" in LightGreen and a cleared
        /// bit as "Masked" in LightCoral. A click moves from one to the other.
        /// </summary>
        private void bt_CRCError_Click(object sender, EventArgs e)
        {
            if (bt_CRCError.Text == "Unmasked")
            {
                // Example: INTMSK0 0x1E & 0xFB gives 0x1A, and the call then receives 0x1A & 0x04
                // = 0.
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0xFB);
                bt_CRCError.Text = "Masked";
                bt_CRCError.BackColor = System.Drawing.Color.LightCoral;
            }
            else if (bt_CRCError.Text == "Masked")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 | 0x04);
                bt_CRCError.Text = "Unmasked";
                bt_CRCError.BackColor = System.Drawing.Color.LightGreen;
            }
            UpdateToRegister(27, 4, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x04), true);
        }
        
        /// <summary>
        /// The data decoding error interrupt uses bit 1 (0x02) of INTMSK0. 0xFD clears it, 0x02
        /// sets it, and 2 is the mask.
        /// </summary>
        private void bt_DataDecodingError_Click(object sender, EventArgs e)
        {
            if (bt_DataDecodingError.Text == "Unmasked")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0xFD);
                bt_DataDecodingError.Text = "Masked";
                bt_DataDecodingError.BackColor = System.Drawing.Color.LightCoral;
            }
            else if (bt_DataDecodingError.Text == "Masked")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 | 0x02);
                bt_DataDecodingError.Text = "Unmasked";
                bt_DataDecodingError.BackColor = System.Drawing.Color.LightGreen;
            }
            UpdateToRegister(27, 2, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x02), true);
        }
        
        /// <summary>
        /// The power error interrupt uses bit 4 (0x10) of INTMSK0. 0xEF clears it, 0x10 sets it,
        /// and 16 is the mask.
        /// </summary>
        private void bt_PowerError_Click(object sender, EventArgs e)
        {
            if (bt_PowerError.Text == "Unmasked")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0xEF);
                bt_PowerError.Text = "Masked";
                bt_PowerError.BackColor = System.Drawing.Color.LightCoral;
            }
            else if (bt_PowerError.Text == "Masked")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 | 0x10);
                bt_PowerError.Text = "Unmasked";
                bt_PowerError.BackColor = System.Drawing.Color.LightGreen;
            }
            UpdateToRegister(27, 16, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x10), true);
        }
        
        /// <summary>
        /// The data parity error interrupt uses bit 3 (0x08) of INTMSK0. 0xF7 clears it, 0x08 sets
        /// it, and 8 is the mask. The four mask handlers share this field and each changes only its
        /// own bit.
        /// </summary>
        private void bt_DataParityError_Click(object sender, EventArgs e)
        {
            if (bt_DataParityError.Text == "Unmasked")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0xF7);
                bt_DataParityError.Text = "Masked";
                bt_DataParityError.BackColor = System.Drawing.Color.LightCoral;
            }
            else if (bt_DataParityError.Text == "Masked")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 | 0x08);
                bt_DataParityError.Text = "Unmasked";
                bt_DataParityError.BackColor = System.Drawing.Color.LightGreen;
            }
            UpdateToRegister(27, 8, (ushort)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x08), true);
        }
    }
}
