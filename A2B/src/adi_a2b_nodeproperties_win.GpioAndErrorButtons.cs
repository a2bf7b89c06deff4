/*
 * Click handlers on the node-properties form each toggle one bit in the local node's copy of a
 * pin-I/O or interrupt-mask register, then show the new state on the clicked button. Each handler
 * reads the button's current Text to pick a direction. One label clears the bit with an AND mask,
 * and the other sets it with an OR mask. The label and colour then flip to the opposite state.
 * After either branch, every handler passes the whole updated field and a fixed address to
 * UpdateToRegister, with lclNode by reference. The button Text is the only state these handlers
 * read, so the label and the stored bit must be kept in step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A2B
{
    public partial class adi_a2b_nodeproperties_win : Form
    {
        /// <summary>
        /// Toggles bit 6 (mask 0x40) of the PINTEN copy. With PINTEN at 0x7F and the button reading
        /// Enabled, 0x7F &amp; 0xBF gives 0x3F. A second click gives 0x3F | 0x40 = 0x7F again.
        /// </summary>
        private void Btn_GPIO6_interrupt_Click(object sender, EventArgs e)
        {
            // A label of "Enabled" clears the bit, and the button then reads "Disabled", as on the
            // GPIO0 to GPIO5 interrupt buttons and the error-interrupt buttons further down.
            if (Btn_GPIO6_interrupt.Text == "Enabled")
            {
                // 0xBF is the complement of 0x40 within a byte, so only bit 6 is cleared; bits 0
                // to 5 and bit 7 keep their values.
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xbf;
                Btn_GPIO6_interrupt.Text = "Disabled";
                Btn_GPIO6_interrupt.BackColor = System.Drawing.Color.LightCoral;
            }
            else if (Btn_GPIO6_interrupt.Text == "Disabled")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x40;
                Btn_GPIO6_interrupt.Text = "Enabled";
                Btn_GPIO6_interrupt.BackColor = System.Drawing.Color.LightGreen;
            }
            // This call runs after both branches. A label other than the two expected ones leaves
            // PINTEN unchanged, but the value is still sent with 0x50.
            UpdateToRegister(ref lclNode, 0x50, lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN);
        }

        /// <summary>
        /// The polarity handlers for GPIO0 to GPIO6 share PINTINV and the address 0x51; GPIOn uses
        /// mask 1 &lt;&lt; n. Here that is 0x01, with AND mask 0xFE. A label of Falling goes with a
        /// set bit; clicking clears it and switches the button to Rising.
        /// </summary>
        private void Btn_GPIO0_polarity_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO0_polarity.Text == "Falling")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= 0xfe;
                Btn_GPIO0_polarity.Text = "Rising";
                Btn_GPIO0_polarity.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.GradientActiveCaption);
                // The falling picture box is not hidden here. BringToFront only raises the rising
                // one in z-order, and the Rising branch below does the reverse with the falling
                // box.
                ptbx_GPIO0_rising.Visible = true;
                ptbx_GPIO0_rising.BringToFront();
            }
            else if (Btn_GPIO0_polarity.Text == "Rising")
            {
                // OR-ing 0x01 into, for example, a PINTINV of 0x00 gives 0x01, which matches the
                // Falling label set just below.
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x1;
                Btn_GPIO0_polarity.Text = "Falling";
                Btn_GPIO0_polarity.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Transparent);
                ptbx_GPIO0_falling.Visible = true;
                ptbx_GPIO0_falling.BringToFront();
            }
            // Sends the whole PINTINV byte, so the bits set by the other six polarity buttons are
            // written again along with bit 0.
            UpdateToRegister(ref lclNode, 0x51, lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV);
        }

        /// <summary>
        /// Same pattern for bit 1: 0xFD clears it and 0x02 sets it. For example, PINTINV 0x03 &amp;
        /// 0xFD = 0x01 after a click on Falling.
        /// </summary>
        private void Btn_GPIO1_polarity_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO1_polarity.Text == "Falling")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= 0xfd;
                Btn_GPIO1_polarity.Text = "Rising";
                Btn_GPIO1_polarity.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.GradientActiveCaption);
                ptbx_GPIO1_rising.Visible = true;
                ptbx_GPIO1_rising.BringToFront();
            }
            else if (Btn_GPIO1_polarity.Text == "Rising")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x2;
                Btn_GPIO1_polarity.Text = "Falling";
                Btn_GPIO1_polarity.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Transparent);
                ptbx_GPIO1_falling.Visible = true;
                ptbx_GPIO1_falling.BringToFront();
            }
            UpdateToRegister(ref lclNode, 0x51, lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV);
        }

        /// <summary>
        /// Bit 2 of PINTINV: 0xFB clears and 0x04 sets. For example, 0x07 &amp; 0xFB = 0x03 when
        /// the button read Falling.
        /// </summary>
        private void Btn_GPIO2_polarity_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO2_polarity.Text == "Falling")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= 0xfb;
                Btn_GPIO2_polarity.Text = "Rising";
                Btn_GPIO2_polarity.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.GradientActiveCaption);
                ptbx_GPIO2_rising.Visible = true;
                ptbx_GPIO2_rising.BringToFront();
            }
            else if (Btn_GPIO2_polarity.Text == "Rising")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x4;
                Btn_GPIO2_polarity.Text = "Falling";
                Btn_GPIO2_polarity.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Transparent);
                ptbx_GPIO2_falling.Visible = true;
                ptbx_GPIO2_falling.BringToFront();
            }
            UpdateToRegister(ref lclNode, 0x51, lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV);
        }

        /// <summary>
        /// Bit 3 of PINTINV: 0xF7 clears and 0x08 sets. For example, 0x00 | 0x08 = 0x08 after a
        /// click on Rising.
        /// </summary>
        private void Btn_GPIO3_polarity_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO3_polarity.Text == "Falling")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= 0xf7;
                Btn_GPIO3_polarity.Text = "Rising";
                Btn_GPIO3_polarity.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.GradientActiveCaption);
                ptbx_GPIO3_rising.Visible = true;
                ptbx_GPIO3_rising.BringToFront();
            }
            else if (Btn_GPIO3_polarity.Text == "Rising")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x8;
                Btn_GPIO3_polarity.Text = "Falling";
                Btn_GPIO3_polarity.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Transparent);
                ptbx_GPIO3_falling.Visible = true;
                ptbx_GPIO3_falling.BringToFront();
            }
            UpdateToRegister(ref lclNode, 0x51, lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV);
        }

        /// <summary>
        /// Bit 4 of PINTINV: 0xEF clears and 0x10 sets. For example, 0x1F &amp; 0xEF = 0x0F after a
        /// click on Falling.
        /// </summary>
        private void Btn_GPIO4_polarity_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO4_polarity.Text == "Falling")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= 0xef;
                Btn_GPIO4_polarity.Text = "Rising";
                Btn_GPIO4_polarity.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.GradientActiveCaption);
                ptbx_GPIO4_rising.Visible = true;
                ptbx_GPIO4_rising.BringToFront();
            }
            else if (Btn_GPIO4_polarity.Text == "Rising")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x10;
                Btn_GPIO4_polarity.Text = "Falling";
                Btn_GPIO4_polarity.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Transparent);
                ptbx_GPIO4_falling.Visible = true;
                ptbx_GPIO4_falling.BringToFront();
            }
            UpdateToRegister(ref lclNode, 0x51, lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV);
        }

        /// <summary>
        /// Bit 5 of PINTINV: 0xDF clears and 0x20 sets. For example, 0x0F | 0x20 = 0x2F after a
        /// click on Rising.
        /// </summary>
        private void Btn_GPIO5_polarity_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO5_polarity.Text == "Falling")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= 0xdf;
                Btn_GPIO5_polarity.Text = "Rising";
                Btn_GPIO5_polarity.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.GradientActiveCaption);
                ptbx_GPIO5_rising.Visible = true;
                ptbx_GPIO5_rising.BringToFront();
            }
            else if (Btn_GPIO5_polarity.Text == "Rising")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x20;
                Btn_GPIO5_polarity.Text = "Falling";
                Btn_GPIO5_polarity.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Transparent);
                ptbx_GPIO5_falling.Visible = true;
                ptbx_GPIO5_falling.BringToFront();
            }
            UpdateToRegister(ref lclNode, 0x51, lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV);
        }

        /// <summary>
        /// Bit 6 uses the same masks, 0xBF and 0x40, as the GPIO6 interrupt button, but works on
        /// PINTINV rather than PINTEN. The two buttons therefore never change each other's field.
        /// </summary>
        private void Btn_GPIO6_polarity_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO6_polarity.Text == "Falling")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= 0xbf;
                Btn_GPIO6_polarity.Text = "Rising";
                Btn_GPIO6_polarity.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.GradientActiveCaption);
                ptbx_GPIO6_rising.Visible = true;
                ptbx_GPIO6_rising.BringToFront();
            }
            else if (Btn_GPIO6_polarity.Text == "Rising")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x40;
                Btn_GPIO6_polarity.Text = "Falling";
                Btn_GPIO6_polarity.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Transparent);
                ptbx_GPIO6_falling.Visible = true;
                ptbx_GPIO6_falling.BringToFront();
            }
            UpdateToRegister(ref lclNode, 0x51, lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV);
        }

        /// <summary>
        /// Toggles bit 0 of PINCFG and sends it with 0x52. Here a set bit pairs with the Weak label
        /// and a clear bit with Strong. For example, PINCFG 0x01 &amp; 0xFE = 0x00 after a click on
        /// Weak.
        /// </summary>
        private void btn_DigitalPinDriverStrength_Click(object sender, EventArgs e)
        {
            if (btn_DigitalPinDriverStrength.Text == "Weak")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG &= 0xfe;
                btn_DigitalPinDriverStrength.Text = "Strong";
                btn_DigitalPinDriverStrength.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.GradientActiveCaption);
            }
            else if (btn_DigitalPinDriverStrength.Text == "Strong")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG |= 0x1;
                btn_DigitalPinDriverStrength.Text = "Weak";
                btn_DigitalPinDriverStrength.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Transparent);
            }
            UpdateToRegister(ref lclNode, 0x52, lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG);
        }

        /// <summary>
        /// The output handlers for GPIO0 to GPIO6 toggle bit n of GPIODAT, and all of them send it
        /// with 0x4A. They reuse the Weak/Strong labels, with Weak paired to a set bit. Here that
        /// is bit 0: 0xFE clears it and 0x01 sets it.
        /// </summary>
        private void Btn_GPIO0_output_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO0_output.Text == "Weak")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xfe;
                Btn_GPIO0_output.Text = "Strong";
                Btn_GPIO0_output.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.GradientActiveCaption);
            }
            else if (Btn_GPIO0_output.Text == "Strong")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x1;
                Btn_GPIO0_output.Text = "Weak";
                Btn_GPIO0_output.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Transparent);
            }
            // Each click writes the full GPIODAT byte, so the other six output bits are sent
            // unchanged alongside the toggled one.
            UpdateToRegister(ref lclNode, 0x4a, lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT);
        }

        /// <summary>
        /// Bit 1 of GPIODAT: 0xFD clears and 0x02 sets. For example, GPIODAT 0x00 | 0x02 = 0x02
        /// after a click on Strong.
        /// </summary>
        private void Btn_GPIO1_output_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO1_output.Text == "Weak")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xfd;
                Btn_GPIO1_output.Text = "Strong";
                Btn_GPIO1_output.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.GradientActiveCaption);
            }
            else if (Btn_GPIO1_output.Text == "Strong")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x2;
                Btn_GPIO1_output.Text = "Weak";
                Btn_GPIO1_output.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Transparent);
            }
            UpdateToRegister(ref lclNode, 0x4a, lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT);
        }

        /// <summary>
        /// Bit 2 of GPIODAT: 0xFB clears and 0x04 sets. For example, 0x06 &amp; 0xFB = 0x02 after a
        /// click on Weak.
        /// </summary>
        private void Btn_GPIO2_output_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO2_output.Text == "Weak")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xfb;
                Btn_GPIO2_output.Text = "Strong";
                Btn_GPIO2_output.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.GradientActiveCaption);
            }
            else if (Btn_GPIO2_output.Text == "Strong")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x4;
                Btn_GPIO2_output.Text = "Weak";
                Btn_GPIO2_output.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Transparent);
            }
            UpdateToRegister(ref lclNode, 0x4a, lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT);
        }

        /// <summary>
        /// Bit 3 of GPIODAT: 0xF7 clears and 0x08 sets. For example, 0x02 | 0x08 = 0x0A after a
        /// click on Strong.
        /// </summary>
        private void Btn_GPIO3_output_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO3_output.Text == "Weak")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xf7;
                Btn_GPIO3_output.Text = "Strong";
                Btn_GPIO3_output.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.GradientActiveCaption);
            }
            else if (Btn_GPIO3_output.Text == "Strong")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x8;
                Btn_GPIO3_output.Text = "Weak";
                Btn_GPIO3_output.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Transparent);
            }
            UpdateToRegister(ref lclNode, 0x4a, lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT);
        }

        /// <summary>
        /// Bit 4 of GPIODAT: 0xEF clears and 0x10 sets. For example, 0x1A &amp; 0xEF = 0x0A after a
        /// click on Weak.
        /// </summary>
        private void Btn_GPIO4_output_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO4_output.Text == "Weak")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xef;
                Btn_GPIO4_output.Text = "Strong";
                Btn_GPIO4_output.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.GradientActiveCaption);
            }
            else if (Btn_GPIO4_output.Text == "Strong")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x10;
                Btn_GPIO4_output.Text = "Weak";
                Btn_GPIO4_output.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Transparent);
            }
            UpdateToRegister(ref lclNode, 0x4a, lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT);
        }

        /// <summary>
        /// Bit 5 of GPIODAT: 0xDF clears and 0x20 sets. For example, 0x0A | 0x20 = 0x2A after a
        /// click on Strong.
        /// </summary>
        private void Btn_GPIO5_output_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO5_output.Text == "Weak")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xdf;
                Btn_GPIO5_output.Text = "Strong";
                Btn_GPIO5_output.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.GradientActiveCaption);
            }
            else if (Btn_GPIO5_output.Text == "Strong")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x20;
                Btn_GPIO5_output.Text = "Weak";
                Btn_GPIO5_output.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Transparent);
            }
            UpdateToRegister(ref lclNode, 0x4a, lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT);
        }

        /// <summary>
        /// Bit 6 of GPIODAT: 0xBF clears and 0x40 sets, the highest bit any GPIO button here
        /// touches. For example, 0x7F &amp; 0xBF = 0x3F after a click on Weak.
        /// </summary>
        private void Btn_GPIO6_output_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO6_output.Text == "Weak")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xbf;
                Btn_GPIO6_output.Text = "Strong";
                Btn_GPIO6_output.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.GradientActiveCaption);
            }
            else if (Btn_GPIO6_output.Text == "Strong")
            {
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x40;
                Btn_GPIO6_output.Text = "Weak";
                Btn_GPIO6_output.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Transparent);
            }
            UpdateToRegister(ref lclNode, 0x4a, lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT);
        }

        /// <summary>
        /// Each error-interrupt handler owns one bit of INTMSK0, and all of them send it with 0x1B.
        /// The bits are: header count 0x01, data decoding 0x02, CRC 0x04, data parity 0x08, power
        /// 0x10, bit-error-count overflow 0x20 and SRF miss 0x40; none of them uses 0x80. This
        /// handler flips 0x04, so an INTMSK0 of 0x7F becomes 0x7B when disabled.
        /// </summary>
        private void bt_CRCError_Click(object sender, EventArgs e)
        {
            if (bt_CRCError.Text == "Enabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= 0xfb;
                bt_CRCError.Text = "Disabled";
                bt_CRCError.BackColor = System.Drawing.Color.LightCoral;
            }
            else if (bt_CRCError.Text == "Disabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x4;
                bt_CRCError.Text = "Enabled";
                bt_CRCError.BackColor = System.Drawing.Color.LightGreen;
            }
            // All seven error buttons write the same INTMSK0 byte, so each click sends the current
            // states of the other six again.
            UpdateToRegister(ref lclNode, 0x1b, lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0);
        }

        /// <summary>
        /// Flips bit 0x02 of INTMSK0. For example, 0x7F &amp; 0xFD = 0x7D on disable and 0x7D |
        /// 0x02 = 0x7F on enable.
        /// </summary>
        private void bt_DataDecodingError_Click(object sender, EventArgs e)
        {
            if (bt_DataDecodingError.Text == "Enabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= 0xfd;
                bt_DataDecodingError.Text = "Disabled";
                bt_DataDecodingError.BackColor = System.Drawing.Color.LightCoral;
            }
            else if (bt_DataDecodingError.Text == "Disabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x2;
                bt_DataDecodingError.Text = "Enabled";
                bt_DataDecodingError.BackColor = System.Drawing.Color.LightGreen;
            }
            UpdateToRegister(ref lclNode, 0x1b, lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0);
        }

        /// <summary>
        /// Flips bit 0x10 of INTMSK0. For example, 0x7F &amp; 0xEF = 0x6F on disable, leaving the
        /// neighbouring 0x08 and 0x20 bits as they were.
        /// </summary>
        private void bt_PowerError_Click(object sender, EventArgs e)
        {
            if (bt_PowerError.Text == "Enabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= 0xef;
                bt_PowerError.Text = "Disabled";
                bt_PowerError.BackColor = System.Drawing.Color.LightCoral;
            }
            else if (bt_PowerError.Text == "Disabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x10;
                bt_PowerError.Text = "Enabled";
                bt_PowerError.BackColor = System.Drawing.Color.LightGreen;
            }
            UpdateToRegister(ref lclNode, 0x1b, lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0);
        }

        /// <summary>
        /// Flips bit 0x08 of INTMSK0. For example, 0x7F &amp; 0xF7 = 0x77 on disable and 0x77 |
        /// 0x08 = 0x7F on enable.
        /// </summary>
        private void bt_DataParityError_Click(object sender, EventArgs e)
        {
            if (bt_DataParityError.Text == "Enabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= 0xf7;
                bt_DataParityError.Text = "Disabled";
                bt_DataParityError.BackColor = System.Drawing.Color.LightCoral;
            }
            else if (bt_DataParityError.Text == "Disabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x8;
                bt_DataParityError.Text = "Enabled";
                bt_DataParityError.BackColor = System.Drawing.Color.LightGreen;
            }
            UpdateToRegister(ref lclNode, 0x1b, lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0);
        }

        /// <summary>
        /// Flips bit 0x01 of INTMSK0, the lowest mask bit. For example, 0x00 | 0x01 = 0x01 when the
        /// button read Disabled.
        /// </summary>
        private void bt_HeaderCountError_Click(object sender, EventArgs e)
        {
            if (bt_HeaderCountError.Text == "Enabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= 0xfe;
                bt_HeaderCountError.Text = "Disabled";
                bt_HeaderCountError.BackColor = System.Drawing.Color.LightCoral;
            }
            else if (bt_HeaderCountError.Text == "Disabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x1;
                bt_HeaderCountError.Text = "Enabled";
                bt_HeaderCountError.BackColor = System.Drawing.Color.LightGreen;
            }
            UpdateToRegister(ref lclNode, 0x1b, lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0);
        }

        /// <summary>
        /// Flips bit 0x20 of INTMSK0. Unlike the handlers above, this one changes the label and
        /// colour before the field. The order makes no difference, because the field is read for
        /// UpdateToRegister only after the branch has finished.
        /// </summary>
        private void bt_BitErrorCountOverflowError_Click(object sender, EventArgs e)
        {
            if (bt_BitErrorCountOverflowError.Text == "Enabled")
            {
                bt_BitErrorCountOverflowError.Text = "Disabled";
                bt_BitErrorCountOverflowError.BackColor = System.Drawing.Color.LightCoral;
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= 0xdf;
            }
            else if (bt_BitErrorCountOverflowError.Text == "Disabled")
            {
                bt_BitErrorCountOverflowError.Text = "Enabled";
                bt_BitErrorCountOverflowError.BackColor = System.Drawing.Color.LightGreen;
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x20;
            }
            UpdateToRegister(ref lclNode, 0x1b, lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0);
        }

        /// <summary>
        /// Flips bit 0x40 of INTMSK0, with the same label-first order as the previous handler. For
        /// example, 0x3F | 0x40 = 0x7F on enable.
        /// </summary>
        private void bt_SRFMiss_Click(object sender, EventArgs e)
        {
            if (bt_SRFMiss.Text == "Enabled")
            {
                bt_SRFMiss.Text = "Disabled";
                bt_SRFMiss.BackColor = System.Drawing.Color.LightCoral;
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= 0xbf;
            }
            else if (bt_SRFMiss.Text == "Disabled")
            {
                bt_SRFMiss.Text = "Enabled";
                bt_SRFMiss.BackColor = System.Drawing.Color.LightGreen;
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x40;
            }
            UpdateToRegister(ref lclNode, 0x1b, lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0);
        }

        /// <summary>
        /// The only handler here that works on INTMSK2; it toggles bit 0x02 and sends the value
        /// with 0x1D instead of 0x1B. It therefore never disturbs the INTMSK0 bits owned by the
        /// buttons above.
        /// </summary>
        private void bt_I2CError_Click(object sender, EventArgs e)
        {
            if (bt_I2CError.Text == "Enabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= 0xfd;
                bt_I2CError.Text = "Disabled";
                bt_I2CError.BackColor = System.Drawing.Color.LightCoral;
            }
            else if (bt_I2CError.Text == "Disabled")
            {
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= 0x2;
                bt_I2CError.Text = "Enabled";
                bt_I2CError.BackColor = System.Drawing.Color.LightGreen;
            }
            // The field and the address must match. Passing INTMSK0 with 0x1D, or INTMSK2 with
            // 0x1B, would send one mask's bits under the other's address.
            UpdateToRegister(ref lclNode, 0x1d, lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2);
        }
    }
}
