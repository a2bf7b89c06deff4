/*
 * Maps each GPIO combo-box choice and each interrupt button click onto single-bit edits of a
 * node's cached pin and I2S/PDM register bytes, then passes the changed bits to UpdateToRegister.
 * The combo handlers for GPIO3 through GPIO7 share the cached bytes in lclNode.oProperties
 * (nPINIORegister and nI2CI2SRegister), so each edit is a read-modify-write that clears or sets
 * only the bit owned by that pin and leaves the other pins' bits as they were. Each handler picks
 * a branch from the selected item's text and also shows or hides the pin's interrupt, polarity and
 * output controls. Only after the cache is updated does the handler call UpdateToRegister once per
 * touched register, passing the register id, the pin's one-bit mask and the masked cached value,
 * so the cache has to be written first. The interrupt buttons for GPIO0 through GPIO4 each toggle
 * one PINTEN bit and keep the button text and colour matched to that bit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A2B
{
    public partial class zaltemex42xnodeproperties_win : Form
    {
        #region GPIO_DAT<------------------>
        /// <summary>
        /// GPIO3 owns bit 3 (0x08) of GPIOIEN, GPIOOEN and GPIODAT, and bit 0 (0x01) of I2SCFG;
        /// every branch writes all of these bits so that the previous mode's bits are cleared. 0xF7
        /// is 0x08 inverted within a byte, so "&amp;= 0xF7" clears bit 3 only.
        /// </summary>
        private void CmbBx_GPIO3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The choice is matched by comparing the item's text with the PinName enum member
            // names. The branches are tested in order, and the final else catches any item that is
            // not INPUT, OUTPUT or DISABLE.
            if (CmbBx_GPIO3.Items[CmbBx_GPIO3.SelectedIndex].ToString() == PinName.INPUT.ToString())
            {
                // Input mode sets the input-enable bit and clears the output-enable bit. For
                // example, GPIOIEN 0x00 and GPIOOEN 0x08 become 0x08 and 0x00.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x08;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xF7;
                // Clearing I2SCFG bit 0 takes the pin back from the alternate function that the
                // final else branch turns on.
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFE;
                this.Btn_GPIO3_interrupt.Visible = this.Btn_GPIO3_polarity.Visible = true;
                // The polarity button's text decides which edge picture is raised. If the text is
                // neither "FALLING" nor "RISING", no edge picture is made visible here.
                if (this.Btn_GPIO3_polarity.Text == "FALLING")
                {
                    this.ptbx_GPIO3_falling.Visible = true;
                    this.ptbx_GPIO3_falling.BringToFront();
                }
                else if(this.Btn_GPIO3_polarity.Text == "RISING")
                {
                    this.ptbx_GPIO3_rising.Visible = true;
                    this.ptbx_GPIO3_rising.BringToFront();
                }
                // The output-level button is hidden because an input pin has no driven level.
                this.Btn_GPIO3_output.Visible = false;
            }
            else if (CmbBx_GPIO3.Items[CmbBx_GPIO3.SelectedIndex].ToString() == PinName.OUTPUT.ToString())
            {
                // Output mode is the mirror of input mode: IEN bit 3 is cleared, OEN bit 3 is set
                // and I2SCFG bit 0 is cleared.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xF7;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x08;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFE;
                // Both edge pictures are hidden together with the interrupt and polarity buttons,
                // because they only apply to an input pin.
                this.Btn_GPIO3_interrupt.Visible = this.Btn_GPIO3_polarity.Visible = false;
                this.ptbx_GPIO3_falling.Visible = this.ptbx_GPIO3_rising.Visible = false;
                this.Btn_GPIO3_output.Visible = true;
            }
            else if(CmbBx_GPIO3.Items[CmbBx_GPIO3.SelectedIndex].ToString() == PinName.DISABLE.ToString())
            {
                // Disable clears both direction bits, so the pin is neither input nor output.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xF7;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xF7;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFE;
                // Only the DISABLE branch clears the pin's GPIODAT bit; the other branches keep
                // whatever level was stored before.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xF7;
                this.Btn_GPIO3_interrupt.Visible = this.Btn_GPIO3_polarity.Visible = false;
                this.ptbx_GPIO3_falling.Visible = this.ptbx_GPIO3_rising.Visible = false;
                this.Btn_GPIO3_output.Visible = false;
            }
            else
            {
                // Any other item clears both GPIO direction bits and routes the pin to its I2SCFG
                // function instead.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xF7;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xF7;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFE;
                // The bit is cleared on the line above and then set here, so it ends up as 1
                // whatever its earlier value. For example, I2SCFG 0x00 becomes 0x01.
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x01;
                this.Btn_GPIO3_interrupt.Visible = this.Btn_GPIO3_polarity.Visible = false;
                this.ptbx_GPIO3_falling.Visible = this.ptbx_GPIO3_rising.Visible = false;
                this.Btn_GPIO3_output.Visible = false;
            }
            // The four writes run after all branches, so every register is sent even when its bit
            // did not change. The value is already masked, so only bit 3 (or bit 0 of I2SCFG) can
            // be non-zero. For example, GPIOIEN 0x5C sends the value 0x08 with the mask 0x08.
            UpdateToRegister((int)A2BRegister.A2B_REG_GPIOIEN, (byte)0x08, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x08), true);
            UpdateToRegister((int)A2BRegister.A2B_REG_GPIOOEN, (byte)0x08, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x08), true);
            UpdateToRegister((int)A2BRegister.A2B_REG_I2SCFG, (byte)0x01, (ushort)(this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x01), true);
            // GPIODAT is sent in every mode, which also sends the level that DISABLE cleared.
            UpdateToRegister((int)A2BRegister.A2B_REG_GPIODAT, (byte)0x08, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x08), true);
        }

        /// <summary>
        /// GPIO4 follows the same pattern on bit 4 (0x10) of GPIOIEN, GPIOOEN and GPIODAT, with
        /// I2SCFG bit 1 (0x02) as its alternate-function bit. 0xEF and 0xFD are those bits
        /// inverted.
        /// </summary>
        private void CmbBx_GPIO4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbBx_GPIO4.Items[CmbBx_GPIO4.SelectedIndex].ToString() == PinName.INPUT.ToString())
            {
                // Clearing the bit and then setting it leaves the bit at 1 whatever its earlier
                // value. For example, GPIOIEN 0x00 becomes 0x10.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xEF;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x10;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xEF;
                // Clearing I2SCFG bit 1 undoes the alternate function that the final else branch
                // selects.
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFD;
                this.Btn_GPIO4_interrupt.Visible = this.Btn_GPIO4_polarity.Visible = true;
                if (this.Btn_GPIO4_polarity.Text == "FALLING")
                {
                    this.ptbx_GPIO4_falling.Visible = true;
                    this.ptbx_GPIO4_falling.BringToFront();
                }
                else if (this.Btn_GPIO4_polarity.Text == "RISING")
                {
                    this.ptbx_GPIO4_rising.Visible = true;
                    this.ptbx_GPIO4_rising.BringToFront();
                }
                this.Btn_GPIO4_output.Visible = false;
            }
            else if (CmbBx_GPIO4.Items[CmbBx_GPIO4.SelectedIndex].ToString() == PinName.OUTPUT.ToString())
            {
                // Output mode clears IEN bit 4, sets OEN bit 4 and clears I2SCFG bit 1.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xEF;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xEF;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x10;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFD;
                this.Btn_GPIO4_interrupt.Visible = this.Btn_GPIO4_polarity.Visible = false;
                this.ptbx_GPIO4_falling.Visible = this.ptbx_GPIO4_rising.Visible = false;
                this.Btn_GPIO4_output.Visible = true;
            }
            else if (CmbBx_GPIO4.Items[CmbBx_GPIO4.SelectedIndex].ToString() == PinName.DISABLE.ToString())
            {
                // Disable clears both direction bits, the I2SCFG bit and the stored GPIODAT level
                // for bit 4.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xEF;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xEF;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFD;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xEF;
                this.Btn_GPIO4_interrupt.Visible = this.Btn_GPIO4_polarity.Visible = false;
                this.ptbx_GPIO4_falling.Visible = this.ptbx_GPIO4_rising.Visible = false;
                this.Btn_GPIO4_output.Visible = false;
            }
            else
            {
                // Any other item leaves both direction bits clear and sets I2SCFG bit 1 to 1.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xEF;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xEF;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFD;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x02;
                this.Btn_GPIO4_interrupt.Visible = this.Btn_GPIO4_polarity.Visible = false;
                this.ptbx_GPIO4_falling.Visible = this.ptbx_GPIO4_rising.Visible = false;
                this.Btn_GPIO4_output.Visible = false;
            }
            // The masks 0x10 and 0x02 limit each write to GPIO4's own bit. For example, GPIOOEN
            // 0x18 in output mode sends 0x10 with the mask 0x10.
            UpdateToRegister((int)A2BRegister.A2B_REG_GPIOIEN, (byte)0x10, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x10), true);
            UpdateToRegister((int)A2BRegister.A2B_REG_GPIOOEN, (byte)0x10, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x10), true);
            UpdateToRegister((int)A2BRegister.A2B_REG_I2SCFG, (byte)0x02, (ushort)(this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x02), true);
            UpdateToRegister((int)A2BRegister.A2B_REG_GPIODAT, (byte)0x10, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x10), true);
        }

        /// <summary>
        /// GPIO5 owns bit 5 (0x20) of the GPIO registers and has two alternate bits: I2SCFG bit 4
        /// (0x10) for PDMDATA and PDMCTL bit 0 (0x01) for the final else. Every branch clears both
        /// alternate bits first, so at most one of them ends up set.
        /// </summary>
        private void CmbBx_GPIO5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbBx_GPIO5.Items[CmbBx_GPIO5.SelectedIndex].ToString() == PinName.INPUT.ToString())
            {
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xDF;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x20;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xDF;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xEF;
                // PDMCTL bit 0 is cleared in every branch except the last one, which clears it and
                // then sets it again.
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFE;
                this.Btn_GPIO5_interrupt.Visible = this.Btn_GPIO5_polarity.Visible = true;
                if (this.Btn_GPIO5_polarity.Text == "FALLING")
                {
                    this.ptbx_GPIO5_falling.Visible = true;
                    this.ptbx_GPIO5_falling.BringToFront();
                }
                else if (this.Btn_GPIO5_polarity.Text == "RISING")
                {
                    this.ptbx_GPIO5_rising.Visible = true;
                    this.ptbx_GPIO5_rising.BringToFront();
                }
                this.Btn_GPIO5_output.Visible = false;
            }
            else if (CmbBx_GPIO5.Items[CmbBx_GPIO5.SelectedIndex].ToString() == PinName.OUTPUT.ToString())
            {
                // Output mode clears IEN bit 5, sets OEN bit 5 and clears both alternate bits.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xDF;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xDF;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x20;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xEF;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFE;
                this.Btn_GPIO5_interrupt.Visible = this.Btn_GPIO5_polarity.Visible = false;
                this.ptbx_GPIO5_falling.Visible = this.ptbx_GPIO5_rising.Visible = false;
                this.Btn_GPIO5_output.Visible = true;
            }
            else if (CmbBx_GPIO5.Items[CmbBx_GPIO5.SelectedIndex].ToString() == PinName.DISABLE.ToString())
            {
                // Disable clears both direction bits and both alternate bits, and it is the only
                // branch that clears GPIODAT bit 5.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xDF;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xDF;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xEF;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFE;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xDF;
                this.Btn_GPIO5_interrupt.Visible = this.Btn_GPIO5_polarity.Visible = false;
                this.ptbx_GPIO5_falling.Visible = this.ptbx_GPIO5_rising.Visible = false;
                this.Btn_GPIO5_output.Visible = false;
            }
            else if (CmbBx_GPIO5.Items[CmbBx_GPIO5.SelectedIndex].ToString() == PinName.PDMDATA.ToString())
            {
                // A PDMDATA choice clears the GPIO direction bits and then selects I2SCFG bit 4,
                // while PDMCTL bit 0 stays clear.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xDF;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xDF;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xEF;
                // The bit is cleared on the line above and then set here. For example, I2SCFG 0x01
                // becomes 0x11, which keeps GPIO3's bit 0.
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x10;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFE;
                this.Btn_GPIO5_interrupt.Visible = this.Btn_GPIO5_polarity.Visible = false;
                this.ptbx_GPIO5_falling.Visible = this.ptbx_GPIO5_rising.Visible = false;
                this.Btn_GPIO5_output.Visible = false;
            }
            else
            {
                // Any other item sets PDMCTL bit 0 and keeps I2SCFG bit 4 clear, the reverse of
                // the PDMDATA branch.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xDF;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xDF;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xEF;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFE;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x01;
                this.Btn_GPIO5_interrupt.Visible = this.Btn_GPIO5_polarity.Visible = false;
                this.ptbx_GPIO5_falling.Visible = this.ptbx_GPIO5_rising.Visible = false;
                this.Btn_GPIO5_output.Visible = false;
            }
            // Five registers are sent for GPIO5 because its state spans GPIO, I2SCFG and PDMCTL
            // bits.
            UpdateToRegister((int)A2BRegister.A2B_REG_GPIOIEN, (byte)0x20, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x20), true);
            UpdateToRegister((int)A2BRegister.A2B_REG_GPIOOEN, (byte)0x20, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x20), true);
            UpdateToRegister((int)A2BRegister.A2B_REG_I2SCFG, (byte)0x10, (ushort)(this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x10), true);
            // The PDMCTL write uses the mask 0x01, so PDMCTL bit 2, which the GPIO6 handler uses,
            // is not part of this write.
            UpdateToRegister((int)A2BRegister.A2B_REG_PDMCTL, (byte)0x01, (ushort)(this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x01), true);
            UpdateToRegister((int)A2BRegister.A2B_REG_GPIODAT, (byte)0x20, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x20), true);
        }

        /// <summary>
        /// GPIO6 owns bit 6 (0x40) of the GPIO registers, I2SCFG bit 5 (0x20) for PDMCLK and PDMCTL
        /// bit 2 (0x04) for the final else. 0xBF, 0xDF and 0xFB are those bits inverted.
        /// </summary>
        private void CmbBx_GPIO6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbBx_GPIO6.Items[CmbBx_GPIO6.SelectedIndex].ToString() == PinName.INPUT.ToString())
            {
                // The bit is cleared and then set, so IEN bit 6 ends up as 1. For example, 0x08
                // becomes 0x48.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xBF;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x40;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xBF;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xDF;
                // Both alternate bits are cleared so that input mode cannot stay routed to PDMCLK
                // or the PDMCTL function.
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFB;
                this.Btn_GPIO6_interrupt.Visible = this.Btn_GPIO6_polarity.Visible = true;
                if (this.Btn_GPIO6_polarity.Text == "FALLING")
                {
                    this.ptbx_GPIO6_falling.Visible = true;
                    this.ptbx_GPIO6_falling.BringToFront();
                }
                else if (this.Btn_GPIO6_polarity.Text == "RISING")
                {
                    this.ptbx_GPIO6_rising.Visible = true;
                    this.ptbx_GPIO6_rising.BringToFront();
                }
                this.Btn_GPIO6_output.Visible = false;
            }
            else if (CmbBx_GPIO6.Items[CmbBx_GPIO6.SelectedIndex].ToString() == PinName.OUTPUT.ToString())
            {
                // Output mode clears IEN bit 6 and both alternate bits, and sets OEN bit 6.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xBF;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xBF;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x40;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xDF;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFB;
                this.Btn_GPIO6_interrupt.Visible = this.Btn_GPIO6_polarity.Visible = false;
                this.ptbx_GPIO6_falling.Visible = this.ptbx_GPIO6_rising.Visible = false;
                this.Btn_GPIO6_output.Visible = true;
            }
            else if (CmbBx_GPIO6.Items[CmbBx_GPIO6.SelectedIndex].ToString() == PinName.DISABLE.ToString())
            {
                // Disable clears the direction bits, both alternate bits and the stored GPIODAT
                // bit 6.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xBF;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xBF;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xDF;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFB;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xBF;
                this.Btn_GPIO6_interrupt.Visible = this.Btn_GPIO6_polarity.Visible = false;
                this.ptbx_GPIO6_falling.Visible = this.ptbx_GPIO6_rising.Visible = false;
                this.Btn_GPIO6_output.Visible = false;
            }
            else if (CmbBx_GPIO6.Items[CmbBx_GPIO6.SelectedIndex].ToString() == PinName.PDMCLK.ToString())
            {
                // A PDMCLK choice selects I2SCFG bit 5 and keeps PDMCTL bit 2 clear.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xBF;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xBF;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xDF;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x20;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFB;
                this.Btn_GPIO6_interrupt.Visible = this.Btn_GPIO6_polarity.Visible = false;
                this.ptbx_GPIO6_falling.Visible = this.ptbx_GPIO6_rising.Visible = false;
                this.Btn_GPIO6_output.Visible = false;
            }
            else
            {
                // Any other item keeps I2SCFG bit 5 clear and sets PDMCTL bit 2. For example,
                // PDMCTL 0x01 becomes 0x05, which keeps GPIO5's bit 0.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xBF;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xBF;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xDF;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFB;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x04;
                this.Btn_GPIO6_interrupt.Visible = this.Btn_GPIO6_polarity.Visible = false;
                this.ptbx_GPIO6_falling.Visible = this.ptbx_GPIO6_rising.Visible = false;
                this.Btn_GPIO6_output.Visible = false;
            }
            // Each write uses GPIO6's mask (0x40, 0x20, 0x04), so bits owned by GPIO3 to GPIO5 in
            // the same registers are left out of these writes.
            UpdateToRegister((int)A2BRegister.A2B_REG_GPIOIEN, (byte)0x40, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x40), true);
            UpdateToRegister((int)A2BRegister.A2B_REG_GPIOOEN, (byte)0x40, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x40), true);
            UpdateToRegister((int)A2BRegister.A2B_REG_I2SCFG, (byte)0x20, (ushort)(this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x20), true);
            UpdateToRegister((int)A2BRegister.A2B_REG_PDMCTL, (byte)0x04, (ushort)(this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x04), true);
            UpdateToRegister((int)A2BRegister.A2B_REG_GPIODAT, (byte)0x40, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x40), true);
        }

        /// <summary>
        /// GPIO7 owns bit 7 (0x80) of the GPIO registers and PDMCTL2 bit 4 (0x10) for I2C_ADDR3.
        /// This handler has no final else, so an item matching none of the four names leaves the
        /// cache unchanged and still sends the current bits.
        /// </summary>
        private void CmbBx_GPIO7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbBx_GPIO7.Items[CmbBx_GPIO7.SelectedIndex].ToString() == PinName.INPUT.ToString())
            {
                // Bit 7 of GPIOIEN is set with a single OR, without clearing it first. The result
                // is the same, because OR already forces the bit to 1.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x80;
                // 0x7F is 0x80 inverted within a byte, so this clears only bit 7.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0x7F;
                // Clearing PDMCTL2 bit 4 takes the pin back from the I2C_ADDR3 function.
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 &= 0xEF;
                this.Btn_GPIO7_interrupt.Visible = this.Btn_GPIO7_polarity.Visible = true;
                if (this.Btn_GPIO7_polarity.Text == "FALLING")
                {
                    this.ptbx_GPIO7_falling.Visible = true;
                    this.ptbx_GPIO7_falling.BringToFront();
                }
                else if (this.Btn_GPIO7_polarity.Text == "RISING")
                {
                    this.ptbx_GPIO7_rising.Visible = true;
                    this.ptbx_GPIO7_rising.BringToFront();
                }
                this.Btn_GPIO7_output.Visible = false;
            }
            else if (CmbBx_GPIO7.Items[CmbBx_GPIO7.SelectedIndex].ToString() == PinName.OUTPUT.ToString())
            {
                // Output mode clears IEN bit 7, sets OEN bit 7 and clears PDMCTL2 bit 4.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0x7F;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x80;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 &= 0xEF;
                this.Btn_GPIO7_interrupt.Visible = this.Btn_GPIO7_polarity.Visible = false;
                this.ptbx_GPIO7_falling.Visible = this.ptbx_GPIO7_rising.Visible = false;
                this.Btn_GPIO7_output.Visible = true;
            }
            else if (CmbBx_GPIO7.Items[CmbBx_GPIO7.SelectedIndex].ToString() == PinName.DISABLE.ToString())
            {
                // Disable clears both direction bits, PDMCTL2 bit 4 and the stored GPIODAT bit 7.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0x7F;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0x7F;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 &= 0xEF;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0x7F;
                this.Btn_GPIO7_interrupt.Visible = this.Btn_GPIO7_polarity.Visible = false;
                this.ptbx_GPIO7_falling.Visible = this.ptbx_GPIO7_rising.Visible = false;
                this.Btn_GPIO7_output.Visible = false;
            }
            else if(CmbBx_GPIO7.Items[CmbBx_GPIO7.SelectedIndex].ToString() == PinName.I2C_ADDR3.ToString())
            {
                // I2C_ADDR3 clears both direction bits and sets PDMCTL2 bit 4. For example,
                // PDMCTL2 0x00 becomes 0x10. GPIODAT bit 7 is left as it was.
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0x7F;
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0x7F;
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= 0x10;
                this.Btn_GPIO7_interrupt.Visible = this.Btn_GPIO7_polarity.Visible = false;
                this.ptbx_GPIO7_falling.Visible = this.ptbx_GPIO7_rising.Visible = false;
                this.Btn_GPIO7_output.Visible = false;
            }

            // The writes use the masks 0x80 and 0x10. The masked values can only be 0x00 or the
            // mask itself, for example 0x80 when GPIO7 is an output.
            UpdateToRegister((int)A2BRegister.A2B_REG_GPIOIEN, (byte)0x80, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x80), true);
            UpdateToRegister((int)A2BRegister.A2B_REG_GPIOOEN, (byte)0x80, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x80), true);
            UpdateToRegister((int)A2BRegister.A2B_REG_PDMCTL2, (byte)0x10, (ushort)(this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0x10), true);
            UpdateToRegister((int)A2BRegister.A2B_REG_GPIODAT, (byte)0x80, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x80), true);
        }
        #endregion

        #region GPIO_INT_POLARITY<------------------>
        /// <summary>
        /// The button text mirrors PINTEN bit 0: "Enable" (green) means the bit is set and
        /// "Disable" (coral) means it is clear. Each click flips both the bit and the text.
        /// </summary>
        private void Btn_GPIO0_interrupt_Click(object sender, EventArgs e)
        {
            // If the text is neither word, neither branch runs, and the unchanged bit is still
            // sent below.
            if (Btn_GPIO0_interrupt.Text == "Enable")
            {
                // 0xfe clears bit 0 only. For example, PINTEN 0x07 becomes 0x06, and the button
                // then reads "Disable".
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xfe;
                Btn_GPIO0_interrupt.Text = "Disable";
                Btn_GPIO0_interrupt.BackColor = Color.LightCoral;
            }
            else if (Btn_GPIO0_interrupt.Text == "Disable")
            {
                // Setting bit 0 turns the interrupt on. For example, PINTEN 0x06 becomes 0x07, and
                // the label changes back to "Enable".
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x01;
                Btn_GPIO0_interrupt.Text = "Enable";
                Btn_GPIO0_interrupt.BackColor = Color.LightGreen;
            }
            // The write runs after either branch and sends only bit 0 through the mask 0x01, so
            // the interrupt bits of the other pins are not part of it.
            UpdateToRegister((int)A2BRegister.A2B_REG_PINTEN, (byte)0x01, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x01), true);
        }

        /// <summary>
        /// Works the same way as the GPIO0 button, using PINTEN bit 1 (mask 0x02, cleared with
        /// 0xFD).
        /// </summary>
        private void Btn_GPIO1_interrupt_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO1_interrupt.Text == "Enable")
            {
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xFD;
                Btn_GPIO1_interrupt.Text = "Disable";
                Btn_GPIO1_interrupt.BackColor = Color.LightCoral;
            }
            else if (Btn_GPIO1_interrupt.Text == "Disable")
            {
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x02;
                Btn_GPIO1_interrupt.Text = "Enable";
                Btn_GPIO1_interrupt.BackColor = Color.LightGreen;
            }
            UpdateToRegister((int)A2BRegister.A2B_REG_PINTEN, (byte)0x02, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x02), true);
        }

        /// <summary>
        /// Works the same way, using PINTEN bit 2 (mask 0x04, cleared with 0xFB).
        /// </summary>
        private void Btn_GPIO2_interrupt_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO2_interrupt.Text == "Enable")
            {
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xFB;
                Btn_GPIO2_interrupt.Text = "Disable";
                Btn_GPIO2_interrupt.BackColor = Color.LightCoral;
            }
            else if (Btn_GPIO2_interrupt.Text == "Disable")
            {
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x04;
                Btn_GPIO2_interrupt.Text = "Enable";
                Btn_GPIO2_interrupt.BackColor = Color.LightGreen;
            }
            UpdateToRegister((int)A2BRegister.A2B_REG_PINTEN, (byte)0x04, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x04), true);
        }

        /// <summary>
        /// Works the same way, using PINTEN bit 3 (mask 0x08, cleared with 0xF7), which is the same
        /// bit position that GPIO3 uses in GPIOIEN.
        /// </summary>
        private void Btn_GPIO3_interrupt_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO3_interrupt.Text == "Enable")
            {
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xF7;
                Btn_GPIO3_interrupt.Text = "Disable";
                Btn_GPIO3_interrupt.BackColor = Color.LightCoral;
            }
            else if (Btn_GPIO3_interrupt.Text == "Disable")
            {
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x08;
                Btn_GPIO3_interrupt.Text = "Enable";
                Btn_GPIO3_interrupt.BackColor = Color.LightGreen;
            }
            UpdateToRegister((int)A2BRegister.A2B_REG_PINTEN, (byte)0x08, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x08), true);
        }

        /// <summary>
        /// Works the same way, using PINTEN bit 4 (mask 0x10, cleared with 0xEF). For example,
        /// PINTEN 0x1F becomes 0x0F when the button reads "Enable".
        /// </summary>
        private void Btn_GPIO4_interrupt_Click(object sender, EventArgs e)
        {
            if (Btn_GPIO4_interrupt.Text == "Enable")
            {
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xEF;
                Btn_GPIO4_interrupt.Text = "Disable";
                Btn_GPIO4_interrupt.BackColor = Color.LightCoral;
            }
            else if (Btn_GPIO4_interrupt.Text == "Disable")
            {
                this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x10;
                Btn_GPIO4_interrupt.Text = "Enable";
                Btn_GPIO4_interrupt.BackColor = Color.LightGreen;
            }
            // The masked value is either 0x00 or 0x10, depending on which branch ran or on the
            // bit's earlier state.
            UpdateToRegister((int)A2BRegister.A2B_REG_PINTEN, (byte)0x10, (ushort)(this.lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x10), true);
        }
        #endregion
    }
}
