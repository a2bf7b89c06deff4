/*
 * These handlers turn choices in a node's properties window into bit changes on the register
 * images in lclNode.oProperties, then push each affected byte out through UpdateToRegister. Each
 * GPIO combo handler (pins 2 to 6) reads the chosen entry text and puts the pin's bit in a set of
 * registers into one state. It also shows or hides the interrupt, polarity and output controls to
 * match. The interrupt buttons for pins 0 to 5 use their own caption as the enable state, flip one
 * PINTEN bit, and rewrite PINTEN. Every handler changes only its own pin's bits, but always writes
 * the whole byte.
 */
using System;

namespace A2B
{
    public partial class adi_a2b_nodeproperties_win : System.Windows.Forms.Form
    {
        /// <summary>
        /// Maps the GPIO2 entry onto bit 2 (mask 0x04, clear mask 0xFB) of GPIOIEN and GPIOOEN, and
        /// bit 0 of CLKCFG. At most one of these ends up set, chosen by the branch taken.
        /// </summary>
        private void CmbBx_GPIO2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexes Items with SelectedIndex directly, so an item must be selected when this
            // runs. The branches compare the item's ToString() text exactly, so it is case and
            // space sensitive.
            var oEntryValue = CmbBx_GPIO2.Items[CmbBx_GPIO2.SelectedIndex];
            if (oEntryValue.ToString() == "Interrupt")
            {
                // Sets only this pin's bit and keeps the other pins' bits. For example, GPIOIEN
                // 0x0B | 0x04 gives 0x0F. Clearing GPIOOEN bit 2 keeps the pin from being an input
                // and an output at once.
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x04;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFB;
                // CLKCFG bit 0 is set only by the Offset Trigger branch, so choosing any other
                // mode for GPIO2 clears it again.
                lclNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG &= 0xFE;

                //Show interrupt button
                Btn_GPIO2_interrupt.Visible = Btn_GPIO2_polarity.Visible = true;
                //Show Corresponding polarity types.
                if (Btn_GPIO2_polarity.Text == "Falling Edge")
                {
                    // Only the matching edge picture is made visible. The other one is not hidden
                    // here; BringToFront puts the chosen one on top of it. A caption other than
                    // the two edge texts shows neither picture.
                    ptbx_GPIO2_falling.Visible = true;
                    ptbx_GPIO2_falling.BringToFront();
                }
                else if (Btn_GPIO2_polarity.Text == "Rising Edge")
                {
                    ptbx_GPIO2_rising.Visible = true;
                    ptbx_GPIO2_rising.BringToFront();
                }
                Btn_GPIO2_output.Visible = false;
            }
            else if (oEntryValue.ToString() == "Output")
            {
                // Output is the mirror of Interrupt: bit 2 moves from GPIOIEN to GPIOOEN. For
                // example, GPIOIEN 0x0F & 0xFB gives 0x0B, while GPIOOEN gains 0x04.
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xFB;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x04;
                lclNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG &= 0xFE;
                Btn_GPIO2_interrupt.Visible = Btn_GPIO2_polarity.Visible = false;
                ptbx_GPIO2_falling.Visible = ptbx_GPIO2_rising.Visible = false;
                Btn_GPIO2_output.Visible = true;
            }
            else if (oEntryValue.ToString() == "Not Used")
            {
                // Not Used clears the pin's bit in all three registers, so it leaves no mode
                // selected.
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xFB;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFB;
                lclNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG &= 0xFE;
                Btn_GPIO2_interrupt.Visible = Btn_GPIO2_polarity.Visible = false;
                ptbx_GPIO2_falling.Visible = ptbx_GPIO2_rising.Visible = false;
                Btn_GPIO2_output.Visible = false;
            }
            else if (oEntryValue.ToString() == "Offset Trigger")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xFB;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFB;
                // Offset Trigger drops the pin out of both GPIO enable registers and sets CLKCFG
                // bit 0 instead.
                lclNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG |= 0x01;//0x01
                Btn_GPIO2_interrupt.Visible = Btn_GPIO2_polarity.Visible = false;
                ptbx_GPIO2_falling.Visible = ptbx_GPIO2_rising.Visible = false;
                Btn_GPIO2_output.Visible = false;
            }
            // All three registers are written on every call, even when the text matched no branch
            // and no field changed. Each write sends the whole byte, so the other pins' bits are
            // sent again unchanged.
            UpdateToRegister(ref lclNode, 0x4E, lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN);
            UpdateToRegister(ref lclNode, 0x4D, lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN);
            UpdateToRegister(ref lclNode, 0x49, lclNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG);
        }

        /// <summary>
        /// GPIO3 uses bit 3 (0x08, clear mask 0xF7) of GPIOIEN and GPIOOEN, and bit 0 of I2SCFG in
        /// the I2C/I2S register group. I2SCFG bit 0 is set only by the I2S Multiplex Pin entry. Any
        /// entry matching no branch leaves the fields as they were, but they are still written.
        /// </summary>
        private void CmbBx_GPIO3_SelectedIndexChanged(object sender, EventArgs e)
        {
            var oEntryValue = CmbBx_GPIO3.Items[CmbBx_GPIO3.SelectedIndex];
            if (oEntryValue.ToString() == "Interrupt")
            {
                // Interrupt and Output each set the pin's bit in one GPIO register and clear it in
                // the other, so the two bits stay mutually exclusive.
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x08;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xF7;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFE;
                Btn_GPIO3_interrupt.Visible = Btn_GPIO3_polarity.Visible = true;
                if (Btn_GPIO3_polarity.Text == "Falling Edge")
                {
                    ptbx_GPIO3_falling.Visible = true;
                    ptbx_GPIO3_falling.BringToFront();
                }
                else if (Btn_GPIO3_polarity.Text == "Rising Edge")
                {
                    ptbx_GPIO3_rising.Visible = true;
                    ptbx_GPIO3_rising.BringToFront();
                }
                Btn_GPIO3_output.Visible = false;
            }
            else if (oEntryValue.ToString() == "Output")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xF7;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x08;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFE;
                Btn_GPIO3_interrupt.Visible = Btn_GPIO3_polarity.Visible = false;
                ptbx_GPIO3_falling.Visible = ptbx_GPIO3_rising.Visible = false;
                Btn_GPIO3_output.Visible = true;
            }
            else if (oEntryValue.ToString() == "Not Used")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xF7;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xF7;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFE;
                Btn_GPIO3_interrupt.Visible = Btn_GPIO3_polarity.Visible = false;
                ptbx_GPIO3_falling.Visible = ptbx_GPIO3_rising.Visible = false;
                Btn_GPIO3_output.Visible = false;
            }
            else if (oEntryValue.ToString() == "I2S Multiplex Pin")
            {
                // The multiplex choice removes the pin from both GPIO enable registers before
                // claiming I2SCFG bit 0.
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xF7;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xF7;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFE;
                // This OR follows the AND above, so bit 0 ends up set whatever it was before. For
                // example, 0x00 & 0xFE | 0x01 gives 0x01.
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x01;  //0x01
                Btn_GPIO3_interrupt.Visible = Btn_GPIO3_polarity.Visible = false;
                ptbx_GPIO3_falling.Visible = ptbx_GPIO3_rising.Visible = false;
                Btn_GPIO3_output.Visible = false;
            }
            // I2SCFG is sent through UpdateToRegister with 0x42. This is unlike GPIO2, whose third
            // write is CLKCFG at 0x49.
            UpdateToRegister(ref lclNode, 0x4E, lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN);
            UpdateToRegister(ref lclNode, 0x4D, lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN);
            UpdateToRegister(ref lclNode, 0x42, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG);
        }

        /// <summary>
        /// GPIO4 uses bit 4 (0x10, clear mask 0xEF) of GPIOIEN and GPIOOEN, and bit 1 (0x02, clear
        /// mask 0xFD) of I2SCFG. Each branch clears the pin's bits first and then sets the one the
        /// chosen mode needs.
        /// </summary>
        private void CmbBx_GPIO4_SelectedIndexChanged(object sender, EventArgs e)
        {
            var oEntryValue = CmbBx_GPIO4.Items[CmbBx_GPIO4.SelectedIndex];
            if (oEntryValue.ToString() == "Interrupt")
            {
                // Clearing and then ORing the same bit leaves it set either way. For example, 0x00
                // becomes 0x10 and 0x10 stays 0x10.
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xEF;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x10;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xEF;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFD;
                Btn_GPIO4_interrupt.Visible = Btn_GPIO4_polarity.Visible = true;
                if (Btn_GPIO4_polarity.Text == "Falling Edge")
                {
                    ptbx_GPIO4_falling.Visible = true;
                    ptbx_GPIO4_falling.BringToFront();
                }
                else if (Btn_GPIO4_polarity.Text == "Rising Edge")
                {
                    ptbx_GPIO4_rising.Visible = true;
                    ptbx_GPIO4_rising.BringToFront();
                }
                Btn_GPIO4_output.Visible = false;
            }
            else if (oEntryValue.ToString() == "Output")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xEF;
                // The clear-then-set pair on GPIOOEN ends with bit 4 set, while GPIOIEN bit 4 ends
                // clear.
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xEF;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x10;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFD;
                Btn_GPIO4_interrupt.Visible = Btn_GPIO4_polarity.Visible = false;
                ptbx_GPIO4_falling.Visible = ptbx_GPIO4_rising.Visible = false;
                Btn_GPIO4_output.Visible = true;
            }
            else if (oEntryValue.ToString() == "Not Used")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xEF;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xEF;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFD;
                Btn_GPIO4_interrupt.Visible = Btn_GPIO4_polarity.Visible = false;
                ptbx_GPIO4_falling.Visible = ptbx_GPIO4_rising.Visible = false;
                Btn_GPIO4_output.Visible = false;
            }
            else if (oEntryValue.ToString() == "I2S Multiplex Pin")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xEF;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xEF;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFD;
                // Only this branch leaves I2SCFG bit 1 set; every other GPIO4 branch clears it.
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x02;//0x02
                Btn_GPIO4_interrupt.Visible = Btn_GPIO4_polarity.Visible = false;
                ptbx_GPIO4_falling.Visible = ptbx_GPIO4_rising.Visible = false;
                Btn_GPIO4_output.Visible = false;
            }
            // GPIOIEN, GPIOOEN and I2SCFG are written in this order on every call, each as a full
            // byte that includes the other pins' bits.
            UpdateToRegister(ref lclNode, 0x4E, lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN);
            UpdateToRegister(ref lclNode, 0x4D, lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN);
            UpdateToRegister(ref lclNode, 0x42, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG);
        }

        /// <summary>
        /// GPIO5 spans four registers: bit 5 (0x20, clear mask 0xDF) of GPIOIEN and GPIOOEN, bit 4
        /// (0x10, clear mask 0xEF) of I2SCFG, and bit 0 of PDMCTL. Each branch clears all four and
        /// sets at most one.
        /// </summary>
        private void CmbBx_GPIO5_SelectedIndexChanged(object sender, EventArgs e)
        {
            var oEntryValue = CmbBx_GPIO5.Items[CmbBx_GPIO5.SelectedIndex];
            if (oEntryValue.ToString() == "Interrupt")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xDF;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x20;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xDF;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xEF;
                // PDMCTL bit 0 is cleared for Interrupt because only the final else branch may set
                // it.
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFE;
                Btn_GPIO5_interrupt.Visible = Btn_GPIO5_polarity.Visible = true;
                if (Btn_GPIO5_polarity.Text == "Falling Edge")
                {
                    ptbx_GPIO5_falling.Visible = true;
                    ptbx_GPIO5_falling.BringToFront();
                }
                else if (Btn_GPIO5_polarity.Text == "Rising Edge")
                {
                    ptbx_GPIO5_rising.Visible = true;
                    ptbx_GPIO5_rising.BringToFront();
                }
                Btn_GPIO5_output.Visible = false;
            }
            else if (oEntryValue.ToString() == "Output")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xDF;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xDF;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x20;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xEF;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFE;
                Btn_GPIO5_interrupt.Visible = Btn_GPIO5_polarity.Visible = false;
                ptbx_GPIO5_falling.Visible = ptbx_GPIO5_rising.Visible = false;
                Btn_GPIO5_output.Visible = true;
            }
            else if (oEntryValue.ToString() == "Not Used")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xDF;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xDF;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xEF;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFE;
                Btn_GPIO5_interrupt.Visible = Btn_GPIO5_polarity.Visible = false;
                ptbx_GPIO5_falling.Visible = ptbx_GPIO5_rising.Visible = false;
                Btn_GPIO5_output.Visible = false;
            }
            else if (oEntryValue.ToString() == "I2S Multiplex Control")
            {
                // The multiplex control choice sets I2SCFG bit 4. For example, I2SCFG 0x03 becomes
                // 0x13, so GPIO3's and GPIO4's bits 0 and 1 are kept.
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xDF;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xDF;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xEF;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x10;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFE;
                Btn_GPIO5_interrupt.Visible = Btn_GPIO5_polarity.Visible = false;
                ptbx_GPIO5_falling.Visible = ptbx_GPIO5_rising.Visible = false;
                Btn_GPIO5_output.Visible = false;
            }
            else
            {
                // Unlike the GPIO2 to GPIO4 handlers, this one has an unconditional else. Any
                // entry text other than the four compared above takes this branch, which sets
                // PDMCTL bit 0.
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xDF;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xDF;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xEF;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFE;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x01; //0x01
                Btn_GPIO5_interrupt.Visible = Btn_GPIO5_polarity.Visible = false;
                ptbx_GPIO5_falling.Visible = ptbx_GPIO5_rising.Visible = false;
                Btn_GPIO5_output.Visible = false;
            }
            // The fourth write sends PDMCTL with 0x47. It happens after I2SCFG, so all four
            // register images are written on every selection.
            UpdateToRegister(ref lclNode, 0x4E, lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN);
            UpdateToRegister(ref lclNode, 0x4D, lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN);
            UpdateToRegister(ref lclNode, 0x42, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG);
            UpdateToRegister(ref lclNode, 0x47, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL);
        }

        /// <summary>
        /// GPIO6 follows the GPIO5 pattern one bit up: bit 6 (0x40, clear mask 0xBF) of the GPIO
        /// enables, bit 5 (0x20, clear mask 0xDF) of I2SCFG, and bit 2 (0x04, clear mask 0xFB) of
        /// PDMCTL.
        /// </summary>
        private void CmbBx_GPIO6_SelectedIndexChanged(object sender, EventArgs e)
        {
            var oEntryValue = CmbBx_GPIO6.Items[CmbBx_GPIO6.SelectedIndex];
            if (oEntryValue.ToString() == "Interrupt")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xBF;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x40;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xBF;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xDF;
                // Clearing PDMCTL bit 2 here leaves bit 0 alone, so a PDMCTL setting made by the
                // GPIO5 handler survives a GPIO6 change.
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFB;
                Btn_GPIO6_interrupt.Visible = Btn_GPIO6_polarity.Visible = true;
                if (Btn_GPIO6_polarity.Text == "Falling Edge")
                {
                    ptbx_GPIO6_falling.Visible = true;
                    ptbx_GPIO6_falling.BringToFront();
                }
                else if (Btn_GPIO6_polarity.Text == "Rising Edge")
                {
                    ptbx_GPIO6_rising.Visible = true;
                    ptbx_GPIO6_rising.BringToFront();
                }
                Btn_GPIO6_output.Visible = false;
            }
            else if (oEntryValue.ToString() == "Output")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xBF;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xBF;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x40;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xDF;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFB;
                Btn_GPIO6_interrupt.Visible = Btn_GPIO6_polarity.Visible = false;
                ptbx_GPIO6_falling.Visible = ptbx_GPIO6_rising.Visible = false;
                Btn_GPIO6_output.Visible = true;
            }
            else if (oEntryValue.ToString() == "Not Used")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xBF;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xBF;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xDF;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFB;
                Btn_GPIO6_interrupt.Visible = Btn_GPIO6_polarity.Visible = false;
                ptbx_GPIO6_falling.Visible = ptbx_GPIO6_rising.Visible = false;
                Btn_GPIO6_output.Visible = false;
            }
            else if (oEntryValue.ToString() == "I2S Multiplex Select")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xBF;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xBF;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xDF;
                // The multiplex select choice sets I2SCFG bit 5. For example, 0x13 becomes 0x33,
                // and GPIO5's bit 4 stays as it was.
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x20;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFB;
                Btn_GPIO6_interrupt.Visible = Btn_GPIO6_polarity.Visible = false;
                ptbx_GPIO6_falling.Visible = ptbx_GPIO6_rising.Visible = false;
                Btn_GPIO6_output.Visible = false;
            }
            else
            {
                // Catches every entry text not compared above. It sets PDMCTL bit 2 after clearing
                // all of the pin's other mode bits.
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xBF;
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xBF;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xDF;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFB;
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x04;
                Btn_GPIO6_interrupt.Visible = Btn_GPIO6_polarity.Visible = false;
                ptbx_GPIO6_falling.Visible = ptbx_GPIO6_rising.Visible = false;
                Btn_GPIO6_output.Visible = false;
            }
            // Same four writes as GPIO5, in the same order. PDMCTL is shared with GPIO5, so its
            // byte carries both pins' bits.
            UpdateToRegister(ref lclNode, 0x4E, lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN);
            UpdateToRegister(ref lclNode, 0x4D, lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN);
            UpdateToRegister(ref lclNode, 0x42, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG);
            UpdateToRegister(ref lclNode, 0x47, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL);
        }

        /// <summary>
        /// The button caption is the only record of the enable state. "Enabled" clears PINTEN bit 0
        /// and "Disabled" sets it, and the caption and colour flip to match.
        /// </summary>
        private void Btn_GPIO0_interrupt_Click(object sender, EventArgs e)
        {
            // If the caption is anything other than the two compared texts, neither branch runs.
            // PINTEN is left as it was but is still written below.
            if (Btn_GPIO0_interrupt.Text == "Enabled")
            {
                // The mask 0xFE clears only bit 0. For example, PINTEN 0x05 becomes 0x04, and the
                // other pins' interrupt enables are kept.
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xFE;
                Btn_GPIO0_interrupt.Text = "Disabled";
                Btn_GPIO0_interrupt.BackColor = System.Drawing.Color.LightCoral;
            }
            else if (Btn_GPIO0_interrupt.Text == "Disabled")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x01;
                Btn_GPIO0_interrupt.Text = "Enabled";
                Btn_GPIO0_interrupt.BackColor = System.Drawing.Color.LightGreen;
            }
            // The whole PINTEN byte goes through UpdateToRegister with 0x50, the same address
            // every interrupt button uses.
            UpdateToRegister(ref lclNode, 0x50, lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN);
        }

        /// <summary>
        /// Same toggle for PINTEN bit 1 (0x02, clear mask 0xFD). For example, 0x00 becomes 0x02
        /// when the caption was "Disabled".
        /// </summary>
        private void Btn_GPIO1_interrupt_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO1_interrupt.Text == "Enabled")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xFD;
                Btn_GPIO1_interrupt.Text = "Disabled";
                Btn_GPIO1_interrupt.BackColor = System.Drawing.Color.LightCoral;
            }
            else if (Btn_GPIO1_interrupt.Text == "Disabled")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x02;
                Btn_GPIO1_interrupt.Text = "Enabled";
                Btn_GPIO1_interrupt.BackColor = System.Drawing.Color.LightGreen;
            }
            UpdateToRegister(ref lclNode, 0x50, lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN);
        }

        /// <summary>
        /// Toggles PINTEN bit 2 (0x04, clear mask 0xFB). It changes only the enable bit, not
        /// GPIOIEN or the polarity shown by the GPIO2 combo handler.
        /// </summary>
        private void Btn_GPIO2_interrupt_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO2_interrupt.Text == "Enabled")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xFB;
                Btn_GPIO2_interrupt.Text = "Disabled";
                Btn_GPIO2_interrupt.BackColor = System.Drawing.Color.LightCoral;
            }
            else if (Btn_GPIO2_interrupt.Text == "Disabled")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x04;
                Btn_GPIO2_interrupt.Text = "Enabled";
                Btn_GPIO2_interrupt.BackColor = System.Drawing.Color.LightGreen;
            }
            UpdateToRegister(ref lclNode, 0x50, lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN);
        }

        /// <summary>
        /// Toggles PINTEN bit 3 (0x08, clear mask 0xF7), with the caption again standing in for the
        /// current state.
        /// </summary>
        private void Btn_GPIO3_interrupt_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO3_interrupt.Text == "Enabled")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xF7;
                Btn_GPIO3_interrupt.Text = "Disabled";
                Btn_GPIO3_interrupt.BackColor = System.Drawing.Color.LightCoral;
            }
            else if (Btn_GPIO3_interrupt.Text == "Disabled")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x08;
                Btn_GPIO3_interrupt.Text = "Enabled";
                Btn_GPIO3_interrupt.BackColor = System.Drawing.Color.LightGreen;
            }
            UpdateToRegister(ref lclNode, 0x50, lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN);
        }

        /// <summary>
        /// Toggles PINTEN bit 4 (0x10, clear mask 0xEF). For example, 0x1F becomes 0x0F when the
        /// caption was "Enabled".
        /// </summary>
        private void Btn_GPIO4_interrupt_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO4_interrupt.Text == "Enabled")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xEF;
                Btn_GPIO4_interrupt.Text = "Disabled";
                Btn_GPIO4_interrupt.BackColor = System.Drawing.Color.LightCoral;
            }
            else if (Btn_GPIO4_interrupt.Text == "Disabled")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x10;
                Btn_GPIO4_interrupt.Text = "Enabled";
                Btn_GPIO4_interrupt.BackColor = System.Drawing.Color.LightGreen;
            }
            UpdateToRegister(ref lclNode, 0x50, lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN);
        }

        /// <summary>
        /// Toggles PINTEN bit 5 (0x20, clear mask 0xDF). Like the others, it writes the whole byte
        /// afterwards even if the caption matched neither text.
        /// </summary>
        private void Btn_GPIO5_interrupt_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO5_interrupt.Text == "Enabled")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xDF;
                Btn_GPIO5_interrupt.Text = "Disabled";
                Btn_GPIO5_interrupt.BackColor = System.Drawing.Color.LightCoral;
            }
            else if (Btn_GPIO5_interrupt.Text == "Disabled")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x20;
                Btn_GPIO5_interrupt.Text = "Enabled";
                Btn_GPIO5_interrupt.BackColor = System.Drawing.Color.LightGreen;
            }
            UpdateToRegister(ref lclNode, 0x50, lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN);
        }
    }
}
