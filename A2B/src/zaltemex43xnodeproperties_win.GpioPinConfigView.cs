/*
 * Refreshes the GPIO section of this node properties form from the register values cached in
 * lclNode.oProperties; it reads those fields and never assigns them. For each of GPIO0 to GPIO7
 * that has an entry in ad243xPinAssign, a loop fills that pin's combo box. A pin assigned to
 * another function gets a locked list showing that function, while a pin assigned "GPIO" gets
 * INPUT, OUTPUT or GPIO selected from its output-enable and input-enable bits. Per-pin blocks then
 * turn bit n of the interrupt-enable, interrupt-inversion and data fields for GPIOn into button
 * captions, colours and picture boxes, showing some controls only when CmbBx_GPIOn has its first
 * or second entry selected. Three PINCFG bits and the SUSCFG sustain settings finish the refresh.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace A2B
{
    public partial class zaltemex43xnodeproperties_win : System.Windows.Forms.Form
    {
        #region GPIO GPIO GPIO GPIO GPIO GPIO GPIO GPIO GPIO GPIO GPIO GPIO GPIO GPIO GPIO GPIO
        /// <summary>
        /// Rebuilds every control on the pin configuration tab from the cached register fields, so
        /// calling it again after those fields change brings the tab back in line. EnableTab
        /// receives tbPinConfig with false before any control is touched and with true as the very
        /// last step, so all the updates fall between the two calls.
        /// </summary>
        private void UpdateGPIOPinConfigGView()
        {
            ///////////////////////////////////////////////////
            EnableTab(tbPinConfig, false);
            // Get pin assignments for each GPIO
            for (int i = 0; i < 8; i++)
            {
                // A pin that ad243xPinAssign does not hold as "GPIO0" through "GPIO7" is passed over.
                FuncAssign assign = this.ad243xPinAssign.Find(item => item.pinname == "GPIO" + i);
                if (assign == null) continue;
                // The pin's position in ad243xPinAssign, not the GPIO number i, is what
                // GetFuncAssign receives, so the lookup follows list order rather than pin number.
                int index = this.ad243xPinAssign.IndexOf(assign);
                ((gp_GPIO_Output.Controls.Find(this.PinConfigComboPrefix + i, true)[0] as Label)).Text = assign.pinname;
                // The combo box is found by the same kind of name lookup. A control that is not a
                // ComboBox gives null here, and the first member access below would then throw.
                ComboBox PinAssignCombo = (gp_GPIO_Output.Controls.Find(this.PinConfigCombo + i, true)[0] as ComboBox);

                // Only a pin whose function is "GPIO" gets a combo the user can change. Any other
                // function gets a read-only combo that shows that function.
                if (this.GetFuncAssign(index) != "GPIO")
                {
                    // Clearing first stops repeated refreshes from stacking duplicate entries in
                    // the list.
                    PinAssignCombo.Items.Clear();
                    PinAssignCombo.Items.AddRange(new object[] {
                            "INPUT",
                            "OUTPUT",
                            "GPIO"});
                    // The function name is appended as a fourth entry (index 3) and selected, so
                    // this combo's SelectedIndex is neither 0 nor 1. If the name equals one of the
                    // first three entries, SelectedItem picks the earlier match instead.
                    PinAssignCombo.Items.Add(this.GetFuncAssign(index));
                    PinAssignCombo.SelectedItem = this.GetFuncAssign(index);
                    // Disabling the combo keeps the user from moving this pin off its assigned
                    // function from this tab.
                    PinAssignCombo.Enabled = false;
                }
                else
                {
                    // Set the combo list for each  GPIO
                    PinAssignCombo.Items.Clear();
                    // This order fixes the indices that the rest of the method tests: INPUT is 0,
                    // OUTPUT is 1 and GPIO is 2.
                    PinAssignCombo.Items.AddRange(new object[] {
                            "INPUT",
                            "OUTPUT",
                            "GPIO"});

                    // Bit i of the output-enable field is tested first, so OUTPUT wins when both
                    // enable bits are set. Example with i = 3: the mask is 0x01 << 3 = 0x08, and
                    // GPIOOEN 0x08 gives OUTPUT whatever GPIOIEN holds.
                    if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & (0x01 << i)) == 0)
                    {

                        // This test is reached only when the output bit is clear; the input-enable
                        // bit then decides between INPUT and plain GPIO. Example with i = 3 and
                        // GPIOOEN 0x00: GPIOIEN 0x08 gives INPUT, and GPIOIEN 0x00 gives GPIO.
                        if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & (0x01 << i)) == 0)
                        {
                            // IndexOf on the list just built returns 2 here, which is the entry
                            // for a pin with neither enable bit set.
                            PinAssignCombo.SelectedIndex = PinAssignCombo.Items.IndexOf("GPIO");
                        }
                        else
                        {
                            PinAssignCombo.SelectedIndex = PinAssignCombo.Items.IndexOf("INPUT");
                        }
                    }
                    else
                    {
                        // The output bit alone decides this case, so IndexOf returns 1.
                        PinAssignCombo.SelectedIndex = PinAssignCombo.Items.IndexOf("OUTPUT");
                    }
                    // Re-enabling is needed because a previous refresh may have disabled this same
                    // combo through the locked branch above.
                    PinAssignCombo.Enabled = true;
                }

            }

            ///////////////////////////////////////////////////
            /**************************/
            if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x01) == 0x00)
            {
                // GPIO0's interrupt enable is bit 0 (mask 0x01) of PINTEN. A clear bit shows
                // "DISABLE" on coral and a set bit shows "ENABLE" on green. Each later block uses
                // the next mask, doubling up to 0x80 for GPIO7.
                Btn_GPIO0_interrupt.Text = "DISABLE";
                Btn_GPIO0_interrupt.BackColor = System.Drawing.Color.LightCoral;
            }
            else
            {
                Btn_GPIO0_interrupt.Text = "ENABLE";
                Btn_GPIO0_interrupt.BackColor = System.Drawing.Color.LightGreen;
            }

            // The interrupt button is shown only while CmbBx_GPIO0 has index 0 selected, the slot
            // where the loop puts "INPUT" in the lists it builds. Any other selection, including
            // none (-1), hides it. Caption and colour are set either way, so they are already
            // correct when the button appears.
            if (CmbBx_GPIO0.SelectedIndex == 0)
            {
                Btn_GPIO0_interrupt.Visible = true;
            }
            else
            {
                Btn_GPIO0_interrupt.Visible = false;
            }
            /**************************/
            if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x02) == 0x00)
            {
                // GPIO1 reads mask 0x02. Example: PINTEN 0x05 sets bits 0 and 2, so GPIO0 and
                // GPIO2 show "ENABLE" while GPIO1 shows "DISABLE".
                Btn_GPIO1_interrupt.Text = "DISABLE";
                Btn_GPIO1_interrupt.BackColor = System.Drawing.Color.LightCoral;
            }
            else
            {
                Btn_GPIO1_interrupt.Text = "ENABLE";
                Btn_GPIO1_interrupt.BackColor = System.Drawing.Color.LightGreen;
            }

            // Same rule as for GPIO0: the button is visible only when index 0 is selected,
            // whatever the PINTEN bit holds.
            if (CmbBx_GPIO1.SelectedIndex == 0)
            {
                Btn_GPIO1_interrupt.Visible = true;
            }
            else
            {
                Btn_GPIO1_interrupt.Visible = false;
            }
            /**************************/
            if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x04) == 0x00)
            {
                // GPIO2 uses mask 0x04, so PINTEN 0x04 on its own enables GPIO2 and no other pin.
                Btn_GPIO2_interrupt.Text = "DISABLE";
                Btn_GPIO2_interrupt.BackColor = System.Drawing.Color.LightCoral;
            }
            else
            {
                Btn_GPIO2_interrupt.Text = "ENABLE";
                Btn_GPIO2_interrupt.BackColor = System.Drawing.Color.LightGreen;
            }
            if (CmbBx_GPIO2.SelectedIndex == 0)
            {
                Btn_GPIO2_interrupt.Visible = true;
            }
            else
            {
                Btn_GPIO2_interrupt.Visible = false;
            }
            /**************************/
            if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x08) == 0x00)
            {
                // GPIO3 uses mask 0x08. PINTEN 0x0F sets bits 0 through 3, so GPIO0 to GPIO3 all
                // show "ENABLE".
                Btn_GPIO3_interrupt.Text = "DISABLE";
                Btn_GPIO3_interrupt.BackColor = System.Drawing.Color.LightCoral;
            }
            else
            {
                Btn_GPIO3_interrupt.Text = "ENABLE";
                Btn_GPIO3_interrupt.BackColor = System.Drawing.Color.LightGreen;
            }
            if (CmbBx_GPIO3.SelectedIndex == 0)
            {
                Btn_GPIO3_interrupt.Visible = true;
            }
            else
            {
                Btn_GPIO3_interrupt.Visible = false;
            }
            /**************************/
            if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x10) == 0x00)
            {
                // GPIO4 uses mask 0x10, the lowest bit of the upper nibble. PINTEN 0x0F leaves it
                // clear, so this pin shows "DISABLE".
                Btn_GPIO4_interrupt.Text = "DISABLE";
                Btn_GPIO4_interrupt.BackColor = System.Drawing.Color.LightCoral;
            }
            else
            {
                Btn_GPIO4_interrupt.Text = "ENABLE";
                Btn_GPIO4_interrupt.BackColor = System.Drawing.Color.LightGreen;
            }
            if (CmbBx_GPIO4.SelectedIndex == 0)
            {
                Btn_GPIO4_interrupt.Visible = true;
            }
            else
            {
                Btn_GPIO4_interrupt.Visible = false;
            }
            /**************************/
            if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x20) == 0x00)
            {
                // GPIO5 uses mask 0x20. PINTEN 0x30 enables GPIO4 and GPIO5 together.
                Btn_GPIO5_interrupt.Text = "DISABLE";
                Btn_GPIO5_interrupt.BackColor = System.Drawing.Color.LightCoral;
            }
            else
            {
                Btn_GPIO5_interrupt.Text = "ENABLE";
                Btn_GPIO5_interrupt.BackColor = System.Drawing.Color.LightGreen;
            }
            if (CmbBx_GPIO5.SelectedIndex == 0)
            {
                Btn_GPIO5_interrupt.Visible = true;
            }
            else
            {
                Btn_GPIO5_interrupt.Visible = false;
            }
            /**************************/
            if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x40) == 0x00)
            {
                // GPIO6 uses mask 0x40.
                Btn_GPIO6_interrupt.Text = "DISABLE";
                Btn_GPIO6_interrupt.BackColor = System.Drawing.Color.LightCoral;
            }
            else
            {
                Btn_GPIO6_interrupt.Text = "ENABLE";
                Btn_GPIO6_interrupt.BackColor = System.Drawing.Color.LightGreen;
            }
            if (CmbBx_GPIO6.SelectedIndex == 0)
            {
                Btn_GPIO6_interrupt.Visible = true;
            }
            else
            {
                Btn_GPIO6_interrupt.Visible = false;
            }
            /**************************/
            if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x80) == 0x00)
            {
                // GPIO7 uses mask 0x80, the top bit of the byte. PINTEN 0x80 shows "ENABLE" only
                // on this button.
                Btn_GPIO7_interrupt.Text = "DISABLE";
                Btn_GPIO7_interrupt.BackColor = System.Drawing.Color.LightCoral;
            }
            else
            {
                Btn_GPIO7_interrupt.Text = "ENABLE";
                Btn_GPIO7_interrupt.BackColor = System.Drawing.Color.LightGreen;
            }
            // This is the last interrupt visibility check. As with the others, it depends only on
            // CmbBx_GPIO7 having index 0 selected.
            if (CmbBx_GPIO7.SelectedIndex == 0)
            {
                Btn_GPIO7_interrupt.Visible = true;
            }
            else
            {
                Btn_GPIO7_interrupt.Visible = false;
            }


            /********************************************************/
            /********************************************************/
            /********************************************************/

            /////////REG_PINTINV \\\\\\\
            /////////REG_PINTINV \\\\\\\
            /////////REG_PINTINV \\\\\\\
            /**************************/
            if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x01) == 0x00)
            {
                // In PINTINV, a clear bit shows "Rising" with the GradientActiveCaption colour and
                // a set bit shows "Falling" on a transparent background. The bit layout matches
                // PINTEN: bit n belongs to GPIOn.
                Btn_GPIO0_polarity.Text = "Rising";
                Btn_GPIO0_polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                // The polarity button and its picture follow the same condition as the interrupt
                // button: index 0 of CmbBx_GPIO0.
                if (CmbBx_GPIO0.SelectedIndex == 0)
                {
                    Btn_GPIO0_polarity.Visible = true;
                    // Only the rising picture box is made visible here; the falling box keeps
                    // whatever visibility an earlier refresh gave it.
                    ptbx_GPIO0_rising.Visible = true;
                    // BringToFront places the rising picture above the falling one. The rising
                    // edge therefore shows even if the falling box is still visible from an
                    // earlier refresh.
                    ptbx_GPIO0_rising.BringToFront();
                }
                else
                {
                    // Both picture boxes are hidden here, not only the rising one, so no edge
                    // picture is left for a pin whose first combo entry is not selected.
                    Btn_GPIO0_polarity.Visible = false;
                    ptbx_GPIO0_rising.Visible = false;
                    ptbx_GPIO0_falling.Visible = false;
                }
            }
            else
            {
                // A set bit inverts the edge shown for GPIO0 to "Falling".
                Btn_GPIO0_polarity.Text = "Falling";
                Btn_GPIO0_polarity.BackColor = System.Drawing.Color.Transparent;
                if (CmbBx_GPIO0.SelectedIndex == 0)
                {
                    Btn_GPIO0_polarity.Visible = true;
                    ptbx_GPIO0_falling.Visible = true;
                    // This mirrors the rising case: the falling picture is raised above a rising
                    // box that may still be visible.
                    ptbx_GPIO0_falling.BringToFront();
                }
                else
                {
                    // Both pictures are hidden, matching the rising branch, so the result does not
                    // depend on which edge was shown last.
                    Btn_GPIO0_polarity.Visible = false;
                    ptbx_GPIO0_falling.Visible = false;
                    ptbx_GPIO0_rising.Visible = false;
                }
            }

            /**************************/
            if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x02) == 0x00)
            {
                // GPIO1 reads mask 0x02. With PINTINV 0x02, GPIO1 takes the "Falling" branch while
                // GPIO0, whose 0x01 bit is clear, stays "Rising".
                Btn_GPIO1_polarity.Text = "Rising";
                Btn_GPIO1_polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                if (CmbBx_GPIO1.SelectedIndex == 0)
                {
                    Btn_GPIO1_polarity.Visible = true;
                    ptbx_GPIO1_rising.Visible = true;
                    ptbx_GPIO1_rising.BringToFront();
                }
                else
                {
                    Btn_GPIO1_polarity.Visible = false;
                    ptbx_GPIO1_rising.Visible = false;
                    ptbx_GPIO1_falling.Visible = false;
                }
            }
            else
            {
                Btn_GPIO1_polarity.Text = "Falling";
                Btn_GPIO1_polarity.BackColor = System.Drawing.Color.Transparent;
                if (CmbBx_GPIO1.SelectedIndex == 0)
                {
                    Btn_GPIO1_polarity.Visible = true;
                    ptbx_GPIO1_falling.Visible = true;
                    ptbx_GPIO1_falling.BringToFront();
                }
                else
                {
                    Btn_GPIO1_polarity.Visible = false;
                    ptbx_GPIO1_falling.Visible = false;
                    ptbx_GPIO1_rising.Visible = false;
                }

            }
            /**************************/
            if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x04) == 0x00)
            {
                // GPIO2 reads mask 0x04; PINTINV 0x06 makes both GPIO1 and GPIO2 "Falling".
                Btn_GPIO2_polarity.Text = "Rising";
                Btn_GPIO2_polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                if (CmbBx_GPIO2.SelectedIndex == 0)
                {
                    Btn_GPIO2_polarity.Visible = true;
                    ptbx_GPIO2_rising.Visible = true;
                    ptbx_GPIO2_rising.BringToFront();
                }
                else
                {
                    Btn_GPIO2_polarity.Visible = false;
                    ptbx_GPIO2_rising.Visible = false;
                    ptbx_GPIO2_falling.Visible = false;
                }
            }
            else
            {
                Btn_GPIO2_polarity.Text = "Falling";
                Btn_GPIO2_polarity.BackColor = System.Drawing.Color.Transparent;
                if (CmbBx_GPIO2.SelectedIndex == 0)
                {
                    Btn_GPIO2_polarity.Visible = true;
                    ptbx_GPIO2_falling.Visible = true;
                    ptbx_GPIO2_falling.BringToFront();
                }
                else
                {
                    Btn_GPIO2_polarity.Visible = false;
                    ptbx_GPIO2_falling.Visible = false;
                    ptbx_GPIO2_rising.Visible = false;
                }
            }
            /**************************/
            if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x08) == 0x00)
            {
                // GPIO3 reads mask 0x08.
                Btn_GPIO3_polarity.Text = "Rising";
                Btn_GPIO3_polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                if (CmbBx_GPIO3.SelectedIndex == 0)
                {
                    Btn_GPIO3_polarity.Visible = true;
                    ptbx_GPIO3_rising.Visible = true;
                    ptbx_GPIO3_rising.BringToFront();
                }
                else
                {
                    Btn_GPIO3_polarity.Visible = false;
                    ptbx_GPIO3_rising.Visible = false;
                    ptbx_GPIO3_falling.Visible = false;
                }
            }
            else
            {
                Btn_GPIO3_polarity.Text = "Falling";
                Btn_GPIO3_polarity.BackColor = System.Drawing.Color.Transparent;
                if (CmbBx_GPIO3.SelectedIndex == 0)
                {
                    Btn_GPIO3_polarity.Visible = true;
                    ptbx_GPIO3_falling.Visible = true;
                    ptbx_GPIO3_falling.BringToFront();
                }
                else
                {
                    Btn_GPIO3_polarity.Visible = false;
                    ptbx_GPIO3_falling.Visible = false;
                    ptbx_GPIO3_rising.Visible = false;
                }

            }
            /**************************/
            if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x10) == 0x00)
            {
                // GPIO4 reads mask 0x10; PINTINV 0x0F leaves it clear, so GPIO4 shows "Rising".
                Btn_GPIO4_polarity.Text = "Rising";
                Btn_GPIO4_polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                if (CmbBx_GPIO4.SelectedIndex == 0)
                {
                    Btn_GPIO4_polarity.Visible = true;
                    ptbx_GPIO4_rising.Visible = true;
                    ptbx_GPIO4_rising.BringToFront();
                }
                else
                {
                    Btn_GPIO4_polarity.Visible = false;
                    ptbx_GPIO4_rising.Visible = false;
                    ptbx_GPIO4_falling.Visible = false;
                }
            }
            else
            {
                Btn_GPIO4_polarity.Text = "Falling";
                Btn_GPIO4_polarity.BackColor = System.Drawing.Color.Transparent;
                if (CmbBx_GPIO4.SelectedIndex == 0)
                {
                    Btn_GPIO4_polarity.Visible = true;
                    ptbx_GPIO4_falling.Visible = true;
                    ptbx_GPIO4_falling.BringToFront();
                }
                else
                {
                    Btn_GPIO4_polarity.Visible = false;
                    ptbx_GPIO4_falling.Visible = false;
                    ptbx_GPIO4_rising.Visible = false;
                }

            }
            /**************************/
            if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x20) == 0x00)
            {
                // GPIO5 reads mask 0x20.
                Btn_GPIO5_polarity.Text = "Rising";
                Btn_GPIO5_polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                if (CmbBx_GPIO5.SelectedIndex == 0)
                {
                    Btn_GPIO5_polarity.Visible = true;
                    ptbx_GPIO5_rising.Visible = true;
                    ptbx_GPIO5_rising.BringToFront();
                }
                else
                {
                    Btn_GPIO5_polarity.Visible = false;
                    ptbx_GPIO5_rising.Visible = false;
                    ptbx_GPIO5_falling.Visible = false;
                }
            }
            else
            {
                Btn_GPIO5_polarity.Text = "Falling";
                Btn_GPIO5_polarity.BackColor = System.Drawing.Color.Transparent;
                if (CmbBx_GPIO5.SelectedIndex == 0)
                {
                    Btn_GPIO5_polarity.Visible = true;
                    ptbx_GPIO5_falling.Visible = true;
                    ptbx_GPIO5_falling.BringToFront();
                }
                else
                {
                    Btn_GPIO5_polarity.Visible = false;
                    ptbx_GPIO5_falling.Visible = false;
                    ptbx_GPIO5_rising.Visible = false;
                }
            }
            /**************************/
            if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x40) == 0x00)
            {
                // GPIO6 reads mask 0x40.
                Btn_GPIO6_polarity.Text = "Rising";
                Btn_GPIO6_polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                if (CmbBx_GPIO6.SelectedIndex == 0)
                {
                    Btn_GPIO6_polarity.Visible = true;
                    ptbx_GPIO6_rising.Visible = true;
                    ptbx_GPIO6_rising.BringToFront();
                }
                else
                {
                    Btn_GPIO6_polarity.Visible = false;
                    ptbx_GPIO6_rising.Visible = false;
                    ptbx_GPIO6_falling.Visible = false;
                }
            }
            else
            {
                Btn_GPIO6_polarity.Text = "Falling";
                Btn_GPIO6_polarity.BackColor = System.Drawing.Color.Transparent;
                if (CmbBx_GPIO6.SelectedIndex == 0)
                {
                    Btn_GPIO6_polarity.Visible = true;
                    ptbx_GPIO6_falling.Visible = true;
                    ptbx_GPIO6_falling.BringToFront();
                }
                else
                {
                    Btn_GPIO6_polarity.Visible = false;
                    ptbx_GPIO6_falling.Visible = false;
                    ptbx_GPIO6_rising.Visible = false;
                }
            }
            /**************************/
            if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x80) == 0x00)
            {
                // GPIO7 reads mask 0x80. PINTINV 0xFF would put every pin in the "Falling" branch.
                Btn_GPIO7_polarity.Text = "Rising";
                Btn_GPIO7_polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                if (CmbBx_GPIO7.SelectedIndex == 0)
                {
                    Btn_GPIO7_polarity.Visible = true;
                    ptbx_GPIO7_rising.Visible = true;
                    ptbx_GPIO7_rising.BringToFront();
                }
                else
                {
                    Btn_GPIO7_polarity.Visible = false;
                    ptbx_GPIO7_rising.Visible = false;
                    ptbx_GPIO7_falling.Visible = false;
                }
            }
            else
            {
                Btn_GPIO7_polarity.Text = "Falling";
                Btn_GPIO7_polarity.BackColor = System.Drawing.Color.Transparent;
                if (CmbBx_GPIO7.SelectedIndex == 0)
                {
                    Btn_GPIO7_polarity.Visible = true;
                    ptbx_GPIO7_falling.Visible = true;
                    // This is the final raise of a falling picture over its rising partner, as in
                    // the earlier blocks.
                    ptbx_GPIO7_falling.BringToFront();
                }
                else
                {
                    Btn_GPIO7_polarity.Visible = false;
                    ptbx_GPIO7_falling.Visible = false;
                    ptbx_GPIO7_rising.Visible = false;
                }
            }
            /////////REG_GPIO_DAT \\\\\\\
            /////////REG_GPIO_DAT \\\\\\\
            /////////REG_GPIO_DAT \\\\\\\

            /**************************/
            /**************************/
            if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x01) == 0x00)
            {
                // GPIODAT bit n holds the level shown for GPIOn: a clear bit shows "LOW" on
                // GradientActiveCaption and a set bit shows "HIGH" transparent. Example: GPIODAT
                // 0x81 makes GPIO0 and GPIO7 show HIGH and the rest LOW.
                Btn_GPIO0_output.Text = "LOW";
                Btn_GPIO0_output.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            }
            else
            {
                Btn_GPIO0_output.Text = "HIGH";
                Btn_GPIO0_output.BackColor = System.Drawing.Color.Transparent;
            }
            // The level button shows only for index 1, the slot where the loop puts "OUTPUT". It
            // is never visible together with the interrupt and polarity controls, which need index
            // 0.
            if (CmbBx_GPIO0.SelectedIndex == 1)
            {
                Btn_GPIO0_output.Visible = true;
            }
            else
            {
                Btn_GPIO0_output.Visible = false;
            }
            /**************************/
            if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x02) == 0x00)
            {
                // GPIO1 reads mask 0x02; GPIODAT 0x81 leaves it clear, so it shows LOW.
                Btn_GPIO1_output.Text = "LOW";
                Btn_GPIO1_output.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            }
            else
            {
                Btn_GPIO1_output.Text = "HIGH";
                Btn_GPIO1_output.BackColor = System.Drawing.Color.Transparent;
            }
            if (CmbBx_GPIO1.SelectedIndex == 1)
            {
                Btn_GPIO1_output.Visible = true;
            }
            else
            {
                Btn_GPIO1_output.Visible = false;
            }
            /**************************/
            if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x04) == 0x00)
            {
                Btn_GPIO2_output.Text = "LOW";
                Btn_GPIO2_output.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            }
            else
            {
                Btn_GPIO2_output.Text = "HIGH";
                Btn_GPIO2_output.BackColor = System.Drawing.Color.Transparent;
            }
            if (CmbBx_GPIO2.SelectedIndex == 1)
            {
                Btn_GPIO2_output.Visible = true;
            }
            else
            {
                Btn_GPIO2_output.Visible = false;
            }
            /**************************/
            if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x08) == 0x00)
            {
                // GPIO3 reads mask 0x08.
                Btn_GPIO3_output.Text = "LOW";
                Btn_GPIO3_output.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            }
            else
            {
                Btn_GPIO3_output.Text = "HIGH";
                Btn_GPIO3_output.BackColor = System.Drawing.Color.Transparent;
            }
            if (CmbBx_GPIO3.SelectedIndex == 1)
            {
                Btn_GPIO3_output.Visible = true;
            }
            else
            {
                Btn_GPIO3_output.Visible = false;
            }
            /**************************/
            if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x10) == 0x00)
            {
                Btn_GPIO4_output.Text = "LOW";
                Btn_GPIO4_output.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            }
            else
            {
                Btn_GPIO4_output.Text = "HIGH";
                Btn_GPIO4_output.BackColor = System.Drawing.Color.Transparent;
            }
            if (CmbBx_GPIO4.SelectedIndex == 1)
            {
                Btn_GPIO4_output.Visible = true;
            }
            else
            {
                Btn_GPIO4_output.Visible = false;
            }
            /**************************/
            if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x20) == 0x00)
            {
                // GPIO5 reads mask 0x20.
                Btn_GPIO5_output.Text = "LOW";
                Btn_GPIO5_output.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            }
            else
            {
                Btn_GPIO5_output.Text = "HIGH";
                Btn_GPIO5_output.BackColor = System.Drawing.Color.Transparent;
            }
            if (CmbBx_GPIO5.SelectedIndex == 1)
            {
                Btn_GPIO5_output.Visible = true;
            }
            else
            {
                Btn_GPIO5_output.Visible = false;
            }
            /**************************/
            if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x40) == 0x00)
            {
                Btn_GPIO6_output.Text = "LOW";
                Btn_GPIO6_output.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            }
            else
            {
                Btn_GPIO6_output.Text = "HIGH";
                Btn_GPIO6_output.BackColor = System.Drawing.Color.Transparent;
            }
            if (CmbBx_GPIO6.SelectedIndex == 1)
            {
                Btn_GPIO6_output.Visible = true;
            }
            else
            {
                Btn_GPIO6_output.Visible = false;
            }
            /**************************/
            if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x80) == 0x00)
            {
                // GPIO7 reads mask 0x80; GPIODAT 0x81 sets it, so this block takes the HIGH
                // branch.
                Btn_GPIO7_output.Text = "LOW";
                Btn_GPIO7_output.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            }
            else
            {
                Btn_GPIO7_output.Text = "HIGH";
                Btn_GPIO7_output.BackColor = System.Drawing.Color.Transparent;
            }
            // As for the other level buttons, visibility depends only on index 1 of CmbBx_GPIO7,
            // not on the data bit.
            if (CmbBx_GPIO7.SelectedIndex == 1)
            {
                Btn_GPIO7_output.Visible = true;
            }
            else
            {
                Btn_GPIO7_output.Visible = false;
            }
            /////////REG_PINCFG \\\\\\\
            /////////REG_PINCFG \\\\\\\
            /////////REG_PINCFG \\\\\\\
            /**************************/
            if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0x01) == 0x00)
            {
                // Unlike the per-pin blocks, PINCFG is read as single bits for the whole node. Bit
                // 0 (0x01) drives this button, bit 4 (0x10) the IRQ edge button and bit 5 (0x20)
                // the IRQ tristate button. None of the three has a visibility condition.
                btn_DigitalPinDriverStrength.Text = "LOW";
                btn_DigitalPinDriverStrength.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            }
            else
            {
                btn_DigitalPinDriverStrength.Text = "HIGH";
                btn_DigitalPinDriverStrength.BackColor = System.Drawing.Color.Transparent;
            }
            /**************************/
            if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0x10) == 0x00)
            {
                // A clear bit 4 shows "Rising" and a set bit shows "Falling", using the same
                // colours as the per-pin polarity buttons. Example: PINCFG 0x11 gives HIGH
                // strength and "Falling".
                bt_IRQEdge.Text = "Rising";
                bt_IRQEdge.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            }
            else
            {
                bt_IRQEdge.Text = "Falling";
                bt_IRQEdge.BackColor = System.Drawing.Color.Transparent;
            }
            /**************************/
            if ((this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0x20) == 0x00)
            {
                // Bit 5 uses OFF and ON captions with the coral and green colours of the interrupt
                // buttons; PINCFG 0x20 shows "ON" here.
                bt_IRQTriState.Text = "OFF";
                bt_IRQTriState.BackColor = System.Drawing.Color.LightCoral;
            }
            else
            {
                bt_IRQTriState.Text = "ON";
                bt_IRQTriState.BackColor = System.Drawing.Color.LightGreen;
            }
            ///////////////////////////////////////////
            /////////REG_PLL_SUSCFG \\\\\\\
            /////////REG_PLL_SUSCFG \\\\\\\
            /////////REG_PLL_SUSCFG \\\\\\\
            if ((this.lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG & 0x20) == 0x00) // Not Locked

            {
                // This part reads SUSCFG from nI2CI2SRegister rather than from nPINIORegister like
                // the rest of the method. With bit 5 (0x20) clear, the checkbox can be changed.
                chkBxSustainPLLonGPIO.Enabled = true;

                // Bit 4 (written 0x010, which equals 0x10) decides whether the checkbox is ticked
                // and whether the GPIO selector can be used.
                if ((this.lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG & 0x010) == 0x00) //Not Checked
                {
                    chkBxSustainPLLonGPIO.Checked = false;
                    CmbxSustainPLLonGPIO.Enabled = false;
                    // SelectedIndex -1 leaves no entry selected, and Text is also cleared so the
                    // box shows empty.
                    CmbxSustainPLLonGPIO.SelectedIndex = -1;
                    CmbxSustainPLLonGPIO.Text = "";
                }
                else
                {
                    chkBxSustainPLLonGPIO.Checked = true;
                    CmbxSustainPLLonGPIO.Enabled = true;
                    // The low three bits (mask 0x07) give a value from 0 to 7 that is used
                    // directly as the combo index. The combo must hold more entries than that
                    // value, or the setter throws. Example: SUSCFG 0x13 has 0x20 clear and 0x10
                    // set, and 0x13 & 0x07 = 3, so index 3 is selected.
                    CmbxSustainPLLonGPIO.SelectedIndex = (this.lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG & 0x07);
                    // Text is built from the index just set, giving "GPIO3" for the example above.
                    CmbxSustainPLLonGPIO.Text = "GPIO" + CmbxSustainPLLonGPIO.SelectedIndex;
                }
            }
            else
            {
                // With bit 5 set, the checkbox is forced unticked and disabled and the selector is
                // disabled and blanked, whatever bits 4 and 0 to 2 hold.
                chkBxSustainPLLonGPIO.Checked = false;
                chkBxSustainPLLonGPIO.Enabled = false;
                CmbxSustainPLLonGPIO.Enabled = false;
                CmbxSustainPLLonGPIO.Text = "";
            }
            ///////////////////////////////////////////
            EnableTab(tbPinConfig, true);
        }
        #endregion
    }
}
