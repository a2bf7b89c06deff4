using A2BAnalyzer;
using System.Windows.Forms;
using System;
using System.Drawing;
using System.Reflection.Emit;


namespace A2B
{
    public partial class zaltemex43xnodeproperties_win : System.Windows.Forms.Form
    {
        //
        //  Method to handle the GPIO2 drop down box selections
        //

        private void CmbBx_GPIO2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Reads the item at SelectedIndex directly, so this handler assumes a selection
            // exists; an index of -1 (a cleared selection) would throw before any register is
            // touched.
            object selected = CmbBx_GPIO2.Items[CmbBx_GPIO2.SelectedIndex];

            // The options are matched by their display text, so renaming a combo box item silently
            // turns that choice into a no-op that still rewrites the three registers below with
            // their current cached values.
            if (selected.ToString() == "Output")
            {
                //Set Pin Properties to output
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x04;
                // Output here means the GPIOIEN bit for pin 2 is set (0x04) and the GPIOOEN bit is
                // cleared with mask 0xfb; Input below does the opposite. Keep the two masks
                // complementary, for example 0x04 | 0xfb = 0xff, or a neighbouring pin's bit gets
                // cleared.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xfb;

                //Buttons Visibility
                this.Btn_GPIO2_interrupt.Visible = this.Btn_GPIO2_polarity.Visible = true;
                // The edge picture shown is chosen from the polarity button's current caption, so
                // the caption must already reflect the cached PINTINV state when the pin switches
                // to Output.
                if (this.Btn_GPIO2_polarity.Text == "falling edge")
                {
                    this.ptbx_GPIO2_falling.Visible = true;
                    this.ptbx_GPIO2_falling.BringToFront();
                }
                else if (this.Btn_GPIO2_polarity.Text == "rising edge")
                {
                    this.ptbx_GPIO2_rising.Visible = true;
                    this.ptbx_GPIO2_rising.BringToFront();
                }

                // The output button is shown only in Input mode, so leaving Output must hide it.
                this.Btn_GPIO2_output.Visible = false;
            }

            else if (selected.ToString() == "Input")
            {
                //Set Pin Properties to input
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xfb;
                // Clearing GPIOIEN before setting GPIOOEN keeps the cached pin from ever having
                // both bits set at once for this bit.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x04;

                //Buttons Visibility
                this.Btn_GPIO2_interrupt.Visible = this.Btn_GPIO2_polarity.Visible = false;
                // Both edge pictures are hidden because neither interrupt button applies outside
                // Output mode.
                this.ptbx_GPIO2_falling.Visible = this.ptbx_GPIO2_rising.Visible = false;

                this.Btn_GPIO2_output.Visible = true;
            }

            else if (selected.ToString() == "Disabled")
            {
                //Set Pin Properties to disabled
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xfb;
                // Disabled clears the pin's bit in all three cached registers, including the data
                // bit, so a later switch back to Input or Output starts from a low data value.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xfb;
                // Only the Disabled branch touches GPIODAT; the Output and Input branches leave
                // the cached data bit as it was, and the write of register 74 below sends that
                // unchanged bit.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xfB;

                // Disabled hides every per-pin control, so the interrupt and polarity buttons keep
                // their last captions while hidden.
                this.Btn_GPIO2_interrupt.Visible = this.Btn_GPIO2_polarity.Visible = false;
                this.ptbx_GPIO2_falling.Visible = this.ptbx_GPIO2_rising.Visible = false;
                this.Btn_GPIO2_output.Visible = false;
            }

            //Program the register called GPIOIEN (78, 0x4E Address)
            this.UpdateToRegister(78, 4, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x04), true);

            //Program the register called GPIOOEN (77, 0x4D Address)
            this.UpdateToRegister(77, 4, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x04), true);

            //Program the register called GPIODAT (74, 0x4A Address)    
            this.UpdateToRegister(74, 4, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x04), true);
        }

        //
        //  Method to handle the GPIO3 drop down box selections
        //

        private void CmbBx_GPIO3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same selection lookup as GPIO2; a SelectedIndex of -1 would throw here.
            object selected = CmbBx_GPIO3.Items[CmbBx_GPIO3.SelectedIndex];

            // GPIO3 uses bit 0x08 and its clear mask 0xf7 (0x08 | 0xf7 = 0xff); every mask in this
            // handler must keep that pairing.
            if (selected.ToString() == "Output")
            {
                //Set Pin Properties to output
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x08;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xf7;

                //Buttons Visibility
                this.Btn_GPIO3_interrupt.Visible = this.Btn_GPIO3_polarity.Visible = true;
                // As for GPIO2, the visible edge picture follows the polarity button caption, not
                // the cached PINTINV bit.
                if (this.Btn_GPIO3_polarity.Text == "falling edge")
                {
                    this.ptbx_GPIO3_falling.Visible = true;
                    this.ptbx_GPIO3_falling.BringToFront();
                }
                else if (this.Btn_GPIO3_polarity.Text == "rising edge")
                {
                    this.ptbx_GPIO3_rising.Visible = true;
                    this.ptbx_GPIO3_rising.BringToFront();
                }

                // The output button is reserved for Input mode on this pin as well.
                this.Btn_GPIO3_output.Visible = false;

            }

            else if (selected.ToString() == "Input")
            {
                //Set Pin Properties to input
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xf7;
                // Input sets only the GPIOOEN bit for this pin, leaving its GPIOIEN bit cleared.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x08;

                //Buttons Visibility
                this.Btn_GPIO3_interrupt.Visible = this.Btn_GPIO3_polarity.Visible = false;
                // Edge pictures only make sense alongside the interrupt controls, which are hidden
                // here.
                this.ptbx_GPIO3_falling.Visible = this.ptbx_GPIO3_rising.Visible = false;

                this.Btn_GPIO3_output.Visible = true;
            }

            else if (selected.ToString() == "Disabled")
            {
                //Set Pin Properties to disabled
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xf7;
                // Disabled clears the pin's bit in GPIOIEN, GPIOOEN and GPIODAT alike.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xf7;
                // The data bit is reset only on Disabled, so the value written to register 74
                // below is otherwise whatever was cached before.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xF7;

                //Buttons Visibility
                this.Btn_GPIO3_interrupt.Visible = this.Btn_GPIO3_polarity.Visible = false;
                this.ptbx_GPIO3_falling.Visible = this.ptbx_GPIO3_rising.Visible = false;

                this.Btn_GPIO3_output.Visible = false;
            }

            else if (selected.ToString() == "MFP3")
            {
                //Set Pin Properties to MFP3
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xf7;
                // MFP3 clears both direction bits like Disabled but keeps the cached GPIODAT bit,
                // so the register 74 write below sends the previous data value for this pin.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xf7;

                //Buttons Visibility
                this.Btn_GPIO3_interrupt.Visible = this.Btn_GPIO3_polarity.Visible = false;
                // Pin 3 is the only pin in this file with an MFP3 choice; its controls are hidden
                // just as for Disabled.
                this.ptbx_GPIO3_falling.Visible = this.ptbx_GPIO3_rising.Visible = false;

                // The output button stays hidden because the pin is neither Input nor Output in
                // MFP3 mode.
                this.Btn_GPIO3_output.Visible = false;
            }

            //Program the register called GPIOIEN (78, 0x4E Address)
            this.UpdateToRegister(78, 8, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x08), true);

            //Program the register called GPIOOEN (77, 0x4D Address)
            this.UpdateToRegister(77, 8, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x08), true);

            //Program the register called GPIODAT (74, 0x4A Address)    
            this.UpdateToRegister(74, 8, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x08), true);
        }

        //
        //  Method to handle the GPIO4 drop down box selections
        //

        private void CmbBx_GPIO4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same selection lookup as the other pins; an empty selection would throw.
            object selected = CmbBx_GPIO4.Items[CmbBx_GPIO4.SelectedIndex];

            // GPIO4 uses bit 0x10 with clear mask 0xef (0x10 | 0xef = 0xff).
            if (selected.ToString() == "Output")
            {
                //Set Pin Properties to output
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xef;
                // The bit is cleared and then set again, which ends up as a plain set of 0x10 in
                // GPIOIEN; only the GPIOOEN clear on the next line changes the other register.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x10;
                // The Output branch leaves the cached GPIODAT bit untouched, so the register 74
                // write below sends its previous value.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xef;

                //Buttons Visibility
                this.Btn_GPIO4_interrupt.Visible = this.Btn_GPIO4_polarity.Visible = true;
                // The edge picture follows the polarity button caption.
                if (this.Btn_GPIO4_polarity.Text == "falling edge")
                {
                    this.ptbx_GPIO4_falling.Visible = true;
                    this.ptbx_GPIO4_falling.BringToFront();
                }
                else if (this.Btn_GPIO4_polarity.Text == "rising edge")
                {
                    this.ptbx_GPIO4_rising.Visible = true;
                    this.ptbx_GPIO4_rising.BringToFront();
                }

                // The output button is reserved for Input mode.
                this.Btn_GPIO4_output.Visible = false;

            }

            else if (selected.ToString() == "Input")
            {
                //Set Pin Properties to input
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xef;
                // Clearing and then setting the same GPIOOEN bit ends with 0x10 set; the clear has
                // no lasting effect.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xef;
                // After this line GPIOIEN bit 0x10 is clear and GPIOOEN bit 0x10 is set, the
                // opposite of the Output branch.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x10;

                //Buttons Visibility
                this.Btn_GPIO4_interrupt.Visible = this.Btn_GPIO4_polarity.Visible = false;
                // The edge pictures are hidden along with the interrupt controls.
                this.ptbx_GPIO4_falling.Visible = this.ptbx_GPIO4_rising.Visible = false;

                // Input is the only mode that shows this pin's output button.
                this.Btn_GPIO4_output.Visible = true;

            }

            else if (selected.ToString() == "Disabled")
            {
                //Set Pin Properties to disabled
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xef;
                // Disabled clears the pin's bit in both direction registers.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xef;
                // The data bit is reset as well, so a pin re-enabled later starts from a low data
                // value.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xef;

                //Buttons Visibility
                this.Btn_GPIO4_interrupt.Visible = this.Btn_GPIO4_polarity.Visible = false;
                // Every per-pin control is hidden for a disabled pin.
                this.ptbx_GPIO4_falling.Visible = this.ptbx_GPIO4_rising.Visible = false;

                // The output button is hidden here too, so none of the pin's buttons remain
                // visible.
                this.Btn_GPIO4_output.Visible = false;
            }

            //Program the register called GPIOIEN (78, 0x4E Address)
            this.UpdateToRegister(78, 16, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x10), true);

            //Program the register called GPIOOEN (77, 0x4D Address)
            this.UpdateToRegister(77, 16, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x10), true);

            //Program the register called GPIODAT (74, 0x4A Address)    
            this.UpdateToRegister(74, 16, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x10), true);
        }

        //
        //  Method to handle the GPIO5 drop down box selections
        //

        private void CmbBx_GPIO5_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same lookup; a SelectedIndex of -1 would throw.
            object selected = CmbBx_GPIO5.Items[CmbBx_GPIO5.SelectedIndex];

            // GPIO5 uses bit 0x20 with clear mask 0xdf (0x20 | 0xdf = 0xff).
            if (selected.ToString() == "Output")
            {
                //Set Pin Properties to output
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xdf;
                // As for GPIO4, clearing and then setting the same bit ends with 0x20 set in
                // GPIOIEN.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x20;
                // GPIODAT is left unchanged in Output mode and is still written below.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xdf;

                //Buttons Visibility
                this.Btn_GPIO5_interrupt.Visible = this.Btn_GPIO5_polarity.Visible = true;
                // The edge picture follows the polarity button caption.
                if (this.Btn_GPIO5_polarity.Text == "falling edge")
                {
                    this.ptbx_GPIO5_falling.Visible = true;
                    // BringToFront is needed because the rising and falling pictures can overlap
                    // and both may have been left visible.
                    this.ptbx_GPIO5_falling.BringToFront();
                }
                else if (this.Btn_GPIO5_polarity.Text == "rising edge")
                {
                    this.ptbx_GPIO5_rising.Visible = true;
                    this.ptbx_GPIO5_rising.BringToFront();
                }

                // The output button is reserved for Input mode.
                this.Btn_GPIO5_output.Visible = false;

            }

            else if (selected.ToString().Equals("Input"))
            {
                //Set Pin Properties to input
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xdf;
                // The clear followed by a set of the same GPIOOEN bit leaves 0x20 set.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xdf;
                // After this line the pin's GPIOIEN bit is clear and its GPIOOEN bit is set.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x20;

                //Buttons Visibility
                this.Btn_GPIO5_interrupt.Visible = this.Btn_GPIO5_polarity.Visible = false;
                // The interrupt-related pictures are hidden with their buttons.
                this.ptbx_GPIO5_falling.Visible = this.ptbx_GPIO5_rising.Visible = false;

                // Input is the only mode that shows the output button.
                this.Btn_GPIO5_output.Visible = true;

            }

            else if (selected.ToString().Equals("Disabled"))
            {
                //Set Pin Properties to disabled
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xdf;
                // Disabled clears the pin's bit in both direction registers.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xdf;
                // The data bit is also cleared before the three registers are written below.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xdf;

                //Buttons Visibility
                this.Btn_GPIO5_interrupt.Visible = this.Btn_GPIO5_polarity.Visible = false;
                // Every per-pin control is hidden for a disabled pin.
                this.ptbx_GPIO5_falling.Visible = this.ptbx_GPIO5_rising.Visible = false;

                // The output button is hidden too.
                this.Btn_GPIO5_output.Visible = false;
            }

            //Program the register called GPIOIEN (78, 0x4E Address)
            this.UpdateToRegister(78, 32, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x20), true);

            //Program the register called GPIOOEN (77, 0x4D Address)
            this.UpdateToRegister(77, 32, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x20), true);

            //Program the register called GPIODAT (74, 0x4A Address)
            this.UpdateToRegister(74, 32, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x20), true);
        }

        //
        //  Method to handle the GPIO6 drop down box selections
        //

        private void CmbBx_GPIO6_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same lookup; an empty selection would throw.
            object selected = CmbBx_GPIO6.Items[CmbBx_GPIO6.SelectedIndex];

            // GPIO6 uses bit 0x40 with clear mask 0xbf (0x40 | 0xbf = 0xff).
            if (selected.ToString() == "Output")
            {
                //Set Pin Properties to output
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xbf;
                // Clearing and then setting the bit ends with 0x40 set in GPIOIEN.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x40;
                // GPIODAT keeps its cached bit in Output mode.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xbf;

                //Buttons Visibility
                this.Btn_GPIO6_interrupt.Visible = this.Btn_GPIO6_polarity.Visible = true;
                // The edge picture follows the polarity button caption.
                if (this.Btn_GPIO6_polarity.Text == "falling edge")
                {
                    this.ptbx_GPIO6_falling.Visible = true;
                    this.ptbx_GPIO6_falling.BringToFront();
                }
                else if (this.Btn_GPIO6_polarity.Text == "rising edge")
                {
                    this.ptbx_GPIO6_rising.Visible = true;
                    this.ptbx_GPIO6_rising.BringToFront();
                }

                // The output button is reserved for Input mode.
                this.Btn_GPIO6_output.Visible = false;

            }

            else if (selected.ToString() == "Input")
            {
                //Set Pin Properties to input
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xbf;
                // The clear followed by a set of the same GPIOOEN bit leaves 0x40 set.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xbf;
                // After this line GPIOIEN is clear and GPIOOEN is set for this pin.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x40;

                //Buttons Visibility
                this.Btn_GPIO6_interrupt.Visible = this.Btn_GPIO6_polarity.Visible = false;
                // The edge pictures are hidden with the interrupt controls.
                this.ptbx_GPIO6_falling.Visible = this.ptbx_GPIO6_rising.Visible = false;

                // Only Input mode shows the output button.
                this.Btn_GPIO6_output.Visible = true;
            }

            else if (selected.ToString() == "Disabled")
            {
                //Set Pin Properties to disabled
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xbf;
                // Disabled clears the pin's bit in both direction registers.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xbf;
                // The data bit is cleared along with the direction bits.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xbf;

                //Buttons Visibility
                this.Btn_GPIO6_interrupt.Visible = this.Btn_GPIO6_polarity.Visible = false;
                // Every per-pin control is hidden for a disabled pin.
                this.ptbx_GPIO6_falling.Visible = this.ptbx_GPIO6_rising.Visible = false;

                // The output button is hidden too.
                this.Btn_GPIO6_output.Visible = false;
            }

            //Program the register called GPIOIEN (78, 0x4E Address)
            this.UpdateToRegister(78, 64, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x40), true);

            //Program the register called GPIOOEN (77, 0x4D Address)
            this.UpdateToRegister(77, 64, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x40), true);

            //Program the register called GPIODAT (74, 0x4A Address)    
            this.UpdateToRegister(74, 64, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x40), true);
        }

        /// <summary>
        /// Method to handle the GPIO7 drop down box selections
        /// </summary>        

        private void CmbBx_GPIO7_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same lookup; a SelectedIndex of -1 would throw.
            object selected = CmbBx_GPIO7.Items[CmbBx_GPIO7.SelectedIndex];

            // GPIO7 uses the top bit, 0x80, with clear mask 0x7f (0x80 | 0x7f = 0xff).
            if (selected.ToString() == "Output")
            {
                //Set Pin Properties to output
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x80;
                // Output sets GPIOIEN bit 0x80 and clears GPIOOEN bit 0x80, leaving GPIODAT as
                // cached.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0x7f;

                //Buttons Visibility
                this.Btn_GPIO7_interrupt.Visible = this.Btn_GPIO7_polarity.Visible = true;
                // The edge picture follows the polarity button caption.
                if (this.Btn_GPIO7_polarity.Text == "falling edge")
                {
                    this.ptbx_GPIO7_falling.Visible = true;
                    this.ptbx_GPIO7_falling.BringToFront();
                }
                else if (this.Btn_GPIO7_polarity.Text == "rising edge")
                {
                    this.ptbx_GPIO7_rising.Visible = true;
                    this.ptbx_GPIO7_rising.BringToFront();
                }

                // The output button is reserved for Input mode.
                this.Btn_GPIO7_output.Visible = false;

            }

            else if (selected.ToString() == "Input")
            {
                //Set Pin Properties to input
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0x7f;
                // Input is the mirror of Output: GPIOIEN bit 0x80 clear, GPIOOEN bit 0x80 set.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x80;

                //Buttons Visibility
                this.Btn_GPIO7_interrupt.Visible = this.Btn_GPIO7_polarity.Visible = false;
                // The edge pictures are hidden with the interrupt controls.
                this.ptbx_GPIO7_falling.Visible = this.ptbx_GPIO7_rising.Visible = false;

                // Only Input mode shows the output button.
                this.Btn_GPIO7_output.Visible = true;

            }

            else if (selected.ToString() == "Disabled")
            {
                //Set Pin Properties to disabled
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0x7f;
                // Disabled clears the pin's bit in both direction registers.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0x7f;
                // The data bit is cleared as well.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0x7f;

                //Buttons Visibility
                this.Btn_GPIO7_interrupt.Visible = this.Btn_GPIO7_polarity.Visible = false;
                // Every per-pin control is hidden for a disabled pin.
                this.ptbx_GPIO7_falling.Visible = this.ptbx_GPIO7_rising.Visible = false;
                // No button for this pin stays visible when it is disabled.
                this.Btn_GPIO7_output.Visible = false;
            }

            //Program the register called GPIOIEN (78, 0x4E Address)
            this.UpdateToRegister(78, 128, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x80), true);

            //Program the register called GPIOOEN (77, 0x4D Address)
            this.UpdateToRegister(77, 128, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x80), true);

            //Program the register called GPIODAT (74, 0x4A Address)    
            this.UpdateToRegister(74, 128, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x80), true);
        }


        /* For the following code sections, for the GPIO pin selected, the configuration for the interrupt and polarity are set.
            First we have the Pin interrupt mask, if interrupt is enabled (green), disable (red) when clicked and viceversa, same for polarity.
            After setting up the masks, we update the values in the corresponding registers 
            With this we ensure that the registers that get written correspond to only the GPIO selected, even if the mask is reset 
        */

        /// <summary>
        /// Method to handle the Pin Interrupt Enable for GPIO 0 pin
        /// </summary>  
        private void Btn_GPIO0_interrupt_Click(object sender, EventArgs e)
        {
            // The button caption is the only record of the toggle state here; a caption other than
            // "Enabled" or "Disabled" changes nothing, yet register 80 is still written with the
            // cached bit.
            if (this.Btn_GPIO0_interrupt.Text == "Enabled")
            {
                // Clearing with 0xfe touches only bit 0 of PINTEN and leaves the other pins'
                // interrupt enables as cached.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xfe;
                // The caption is flipped together with the bit, so the next click takes the
                // opposite branch.
                this.Btn_GPIO0_interrupt.Text = "Disabled";
                this.Btn_GPIO0_interrupt.BackColor = System.Drawing.Color.LightCoral;
            }
            else if (this.Btn_GPIO0_interrupt.Text == "Disabled")
            {
                // Sets only bit 0 of PINTEN, the counterpart of the 0xfe clear above.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x01;
                this.Btn_GPIO0_interrupt.Text = "Enabled";
                this.Btn_GPIO0_interrupt.BackColor = System.Drawing.Color.LightGreen;
            }
            //Program the register called PINTEN (80, 0x50 Address)
            this.UpdateToRegister(80, 1, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x01), true);
        }

        /// <summary>
        /// Method to handle the Pin Interrupt Enable for GPIO 1 pin
        /// </summary>  
        private void Btn_GPIO1_interrupt_Click(object sender, EventArgs e)
        {
            // Toggle for GPIO1: bit 0x02 with clear mask 0xfd.
            if (this.Btn_GPIO1_interrupt.Text == "Enabled")
            {
                // Clearing with 0xfd leaves every pin's enable bit except GPIO1 untouched.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xfd;
                this.Btn_GPIO1_interrupt.Text = "Disabled";
                this.Btn_GPIO1_interrupt.BackColor = System.Drawing.Color.LightCoral;
            }
            else if (this.Btn_GPIO1_interrupt.Text == "Disabled")
            {
                // Sets only bit 0x02 of PINTEN.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x02;
                this.Btn_GPIO1_interrupt.Text = "Enabled";
                this.Btn_GPIO1_interrupt.BackColor = System.Drawing.Color.LightGreen;
            }
            //Program the register called PINTEN (80, 0x50 Address)
            this.UpdateToRegister(80, 2, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x02), true);
        }

        /// <summary>
        /// Method to handle the Pin Interrupt Enable for GPIO 2 pin
        /// </summary> 
        private void Btn_GPIO2_interrupt_Click(object sender, EventArgs e)
        {
            // Toggle for GPIO2: bit 0x04 with clear mask 0xfb.
            if (this.Btn_GPIO2_interrupt.Text == "Enabled")
            {
                // Clears only this pin's enable bit.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xfb;
                this.Btn_GPIO2_interrupt.Text = "Disabled";
                this.Btn_GPIO2_interrupt.BackColor = System.Drawing.Color.LightCoral;
            }
            else if (this.Btn_GPIO2_interrupt.Text == "Disabled")
            {
                // Sets only bit 0x04 of PINTEN.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x04;
                this.Btn_GPIO2_interrupt.Text = "Enabled";
                this.Btn_GPIO2_interrupt.BackColor = System.Drawing.Color.LightGreen;
            }
            //Program the register called PINTEN (80, 0x50 Address)
            this.UpdateToRegister(80, 4, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x04), true);
        }

        /// <summary>
        /// Method to handle the Pin Interrupt Enable for GPIO 3 pin
        /// </summary> 
        private void Btn_GPIO3_interrupt_Click(object sender, EventArgs e)
        {
            // Toggle for GPIO3: bit 0x08 with clear mask 0xf7.
            if (this.Btn_GPIO3_interrupt.Text == "Enabled")
            {
                // Clears only this pin's enable bit.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xf7;
                this.Btn_GPIO3_interrupt.Text = "Disabled";
                this.Btn_GPIO3_interrupt.BackColor = System.Drawing.Color.LightCoral;
            }
            else if (this.Btn_GPIO3_interrupt.Text == "Disabled")
            {
                // Sets only bit 0x08 of PINTEN.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x08;
                this.Btn_GPIO3_interrupt.Text = "Enabled";
                this.Btn_GPIO3_interrupt.BackColor = System.Drawing.Color.LightGreen;
            }
            //Program the register called PINTEN (80, 0x50 Address)
            this.UpdateToRegister(80, 8, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x08), true);
        }

        /// <summary>
        /// Method to handle the Pin Interrupt Enable for GPIO 4 pin
        /// </summary> 
        private void Btn_GPIO4_interrupt_Click(object sender, EventArgs e)
        {
            // Toggle for GPIO4: bit 0x10 with clear mask 0xef.
            if (this.Btn_GPIO4_interrupt.Text == "Enabled")
            {
                // Clears only this pin's enable bit.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xef;
                this.Btn_GPIO4_interrupt.Text = "Disabled";
                this.Btn_GPIO4_interrupt.BackColor = System.Drawing.Color.LightCoral;
            }
            else if (this.Btn_GPIO4_interrupt.Text == "Disabled")
            {
                // Sets only bit 0x10 of PINTEN.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x10;
                this.Btn_GPIO4_interrupt.Text = "Enabled";
                this.Btn_GPIO4_interrupt.BackColor = System.Drawing.Color.LightGreen;
            }
            //Program the register called PINTEN (80, 0x50 Address)
            this.UpdateToRegister(80, 16, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x10), true);
        }

        /// <summary>
        /// Method to handle the Pin Interrupt Enable for GPIO 5 pin
        /// </summary> 
        private void Btn_GPIO5_interrupt_Click(object sender, EventArgs e)
        {
            // Toggle for GPIO5: bit 0x20 with clear mask 0xdf.
            if (this.Btn_GPIO5_interrupt.Text == "Enabled")
            {
                // Clears only this pin's enable bit.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xdf;
                this.Btn_GPIO5_interrupt.Text = "Disabled";
                this.Btn_GPIO5_interrupt.BackColor = System.Drawing.Color.LightCoral;
            }
            else if (this.Btn_GPIO5_interrupt.Text == "Disabled")
            {
                // Sets only bit 0x20 of PINTEN.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x20;
                this.Btn_GPIO5_interrupt.Text = "Enabled";
                this.Btn_GPIO5_interrupt.BackColor = System.Drawing.Color.LightGreen;
            }
            //Program the register called PINTEN (80, 0x50 Address)
            this.UpdateToRegister(80, 32, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x20), true);
        }

        /// <summary>
        /// Method to handle the Pin Interrupt Enable for GPIO 6 pin
        /// </summary> 
        private void Btn_GPIO6_interrupt_Click(object sender, EventArgs e)
        {
            // Toggle for GPIO6: bit 0x40 with clear mask 0xbf.
            if (this.Btn_GPIO6_interrupt.Text == "Enabled")
            {
                // Clears only this pin's enable bit.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xbf;
                this.Btn_GPIO6_interrupt.Text = "Disabled";
                this.Btn_GPIO6_interrupt.BackColor = System.Drawing.Color.LightCoral;
            }
            else if (this.Btn_GPIO6_interrupt.Text == "Disabled")
            {
                // Sets only bit 0x40 of PINTEN.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x40;
                this.Btn_GPIO6_interrupt.Text = "Enabled";
                this.Btn_GPIO6_interrupt.BackColor = System.Drawing.Color.LightGreen;
            }
            //Program the register called PINTEN (80, 0x50 Address)
            this.UpdateToRegister(80, 64, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x40), true);
        }

        /// <summary>
        /// Method to handle the Pin Interrupt Enable for GPIO 7 pin
        /// </summary> 
        private void Btn_GPIO7_interrupt_Click(object sender, EventArgs e)
        {
            // Toggle for GPIO7: bit 0x80 with clear mask 0x7f.
            if (this.Btn_GPIO7_interrupt.Text == "Enabled")
            {
                // Clears only this pin's enable bit.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0x7f;
                this.Btn_GPIO7_interrupt.Text = "Disabled";
                this.Btn_GPIO7_interrupt.BackColor = System.Drawing.Color.LightCoral;
            }
            else if (this.Btn_GPIO7_interrupt.Text == "Disabled")
            {
                // Sets only bit 0x80 of PINTEN.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x80;
                this.Btn_GPIO7_interrupt.Text = "Enabled";
                this.Btn_GPIO7_interrupt.BackColor = System.Drawing.Color.LightGreen;
            }
            //Program the register called PINTEN (80, 0x50 Address)
            this.UpdateToRegister(80, 128, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x80), true);
        }
        /// <summary>
        /// Method to handle the Pin Interrupt Polarity for GPIO 0 pin
        /// </summary> 
        private void Btn_GPIO0_polarity_Click(object sender, EventArgs e)
        {
            // Polarity is tracked by the caption: "falling edge" means the PINTINV bit is set, so
            // a click clears it and the caption becomes "rising edge".
            if (this.Btn_GPIO0_polarity.Text == "falling edge")
            {
                // Clearing with 0xfe changes only GPIO0's polarity bit; the other pins keep their
                // cached values.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= 0xfe;
                this.Btn_GPIO0_polarity.Text = "rising edge";
                this.Btn_GPIO0_polarity.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                // The falling picture is not hidden here; it only ends up behind, because
                // BringToFront puts the rising picture on top.
                this.ptbx_GPIO0_rising.Visible = true;
                // BringToFront decides which of the two overlapping pictures shows.
                this.ptbx_GPIO0_rising.BringToFront();
            }
            else if (this.Btn_GPIO0_polarity.Text == "rising edge")
            {
                // Setting bit 0x01 of PINTINV marks GPIO0 as falling edge, matching the new
                // caption.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x01;
                this.Btn_GPIO0_polarity.Text = "falling edge";
                this.Btn_GPIO0_polarity.BackColor = System.Drawing.Color.Transparent;
                // The rising picture stays visible underneath; BringToFront puts the falling one
                // on top.
                this.ptbx_GPIO0_falling.Visible = true;
                this.ptbx_GPIO0_falling.BringToFront();
            }
            //Program the register called PINTINV (81, 0x51 Address)
            this.UpdateToRegister(81, 1, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x01), true);

        }
    }
}
