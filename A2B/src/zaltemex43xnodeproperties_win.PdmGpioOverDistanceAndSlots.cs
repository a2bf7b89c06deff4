/*
 * Keeps a node's PDM, GPIO-over-distance and slot-routing register values in step with the
 * property-window controls. Each handler first updates the cached register value in
 * lclNode.oProperties, then passes the changed bits to UpdateToRegister, SetReg or SetRegfield.
 * CreateGPIODGView builds the 8×8 GPIO-over-distance grid. It must run before
 * UpdateGPIODGeneralView or any GPIOD handler, because they all index the arrays it fills. The
 * slot handlers then call the UpdateTxtBx… helpers, which derive the slot-count text boxes from
 * the cached CTL and data-tunnel values, the checked slot lists and the node's tunnel position.
 */
using ADICtrls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A2B
{
    public partial class zaltemex43xnodeproperties_win : Form
    {
        /// <summary>
        /// Sets or clears bit 5 (value 32) of the cached PDMCTL2 value, then writes only that bit
        /// to register 93. The same 32 goes in as the mask and the masked cached value as the data.
        /// </summary>
        private void chkBxInvPdmClock_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.chkBxInvPdmClock.Checked)
            {
                // 223 is 0xDF, so this clears bit 5 and keeps the other low bits; it also zeroes
                // bits 8–15 of the ushort.
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 &= 223;
            }
            else
            {
                this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= 32;
            }
            this.UpdateToRegister(93, 32, (ushort)((int)this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 32), true);
        }

        /// <summary>
        /// Stores the combo selection in bits 1:0 of PDMCTL2; for example, index 2 gives bits 1:0 =
        /// 10 (binary).
        /// </summary>
        private void cmbBox_PdmDest_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 65532 is 0xFFFC, which clears bits 1:0 before the new selection is ORed in, so an
            // earlier selection never leaves a stray bit behind.
            this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 &= 65532;
            switch (((ComboBox)sender).SelectedIndex)
            {
                case 0:
                    this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= 0;
                    break;
                case 1:
                    this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= 1;
                    break;
                case 2:
                    this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= 2;
                    break;
                // Any index other than 0–2, including −1 for no selection, leaves bits 1:0 cleared
                // in the cached value.
                default:
                    this.lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= 0;
                    break;
            }
            // The write takes the raw SelectedIndex, not the cached bits, with 3 as the field
            // mask.
            ushort wValue = (ushort)((ComboBox)sender).SelectedIndex;
            this.UpdateToRegister(93, 3, wValue, true);
        }

        /// <summary>
        /// Allocates and places the GPIO-over-distance controls. Rows j are GPIO pins 0–7; each row
        /// has eight mask boxes (columns i, one per mask bit), an enable box, a pin-mode label and
        /// an invert button. Positions use a 42-pixel row pitch and a 32-pixel column pitch, scaled
        /// by CurrentAutoScaleDimensions. Each control is stored in the arrays so the handlers can
        /// find a sender by reference. Calling it twice adds a second set of controls to the panels
        /// and replaces the arrays.
        /// </summary>
        public void CreateGPIODGView()
        {
            this.ChkBoxGPIODMask = new CheckBox[8, 8];
            this.ChkBoxGPIODEnable = new CheckBox[8];
            this.btGPIODSignalInvet = new Button[8];
            this.txtGPIOPinCfg = new Label[8];
            for (int j = 0; j < 8; j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    CheckBox chkBox = new CheckBox();
                    this.gp_GPIODMask.Controls.Add(chkBox);
                    chkBox.AutoSize = true;
                    // Mask rows start 5 pixels below label56. For example, row 2, column 3 sits at
                    // x = 18 + 96 = 114 and y = label bottom + 5 + 84, before scaling.
                    chkBox.Location = A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(18 + 32 * i, this.label56.Location.Y + this.label56.Size.Height + 5 + 42 * j));
                    chkBox.Name = "chk_GPIOD" + j.ToString() + "Msk_" + i.ToString();
                    chkBox.Size = new Size(15, 14);
                    chkBox.TabIndex = 51;
                    chkBox.UseVisualStyleBackColor = true;
                    chkBox.Checked = false;
                    // Mask boxes start disabled; UpdateGPIODGeneralView and the enable handler
                    // turn them on only when the row's GPIODEN bit is set.
                    chkBox.Enabled = false;
                    chkBox.CheckedChanged += new EventHandler(this.ChkBx_GPIODMask_CheckedChanged);
                    // Stored as [row j, column i]; ChkBx_GPIODMask_CheckedChanged relies on this
                    // order when it maps a sender back to its mask register and bit.
                    this.ChkBoxGPIODMask[j, i] = chkBox;
                }

                CheckBox chkBox2 = new CheckBox();
                chkBox2.BackColor = Color.Transparent;
                chkBox2.AutoSize = true;
                this.pl_GPIODEN.Controls.Add(chkBox2);
                chkBox2.Location = A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(10, 14 + 42 * j));
                chkBox2.Name = "chk_GPIOD" + j;
                chkBox2.Size = new Size(15, 14);
                chkBox2.TabIndex = 22;
                chkBox2.Text = "GPIO" + j;
                chkBox2.UseVisualStyleBackColor = true;
                chkBox2.Checked = false;
                chkBox2.CheckedChanged += new EventHandler(this.ChkBx_GPIODEnable_CheckedChanged);
                this.ChkBoxGPIODEnable[j] = chkBox2;

                // The label shows the pin's mode text. tb_GviewGPIOD_Click later overwrites it
                // from the matching combox_GPIO_ combo box and colors it.
                Label label = new Label();
                this.pl_GPIODEN.Controls.Add(label);
                label.Location = A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(85, 14 + 42 * j));
                label.Name = "label";
                label.Size = new Size(60, 20);
                label.TabIndex = 17;
                label.Text = "INPUT";
                label.Text = label.Text.ToUpper();
                this.txtGPIOPinCfg[j] = label;

                // The button text tracks the GPIODINV bit: "INV" means the bit is clear and
                // "NORMAL" means it is set. Bt_GPIODInv_Changed decides which way to toggle from
                // this text.
                Button button = new Button();
                this.pl_GPIODEN.Controls.Add(button);
                button.BackColor = Color.Transparent;
                button.Location = A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(145, 10 + 42 * j));
                button.Name = "bt_GPIOD" + j;
                button.Size = new Size(40, 23);
                button.TabIndex = 3;
                button.Text = "INV";
                button.UseVisualStyleBackColor = false;
                button.BackColor = SystemColors.GradientActiveCaption;
                button.Click += new EventHandler(this.Bt_GPIODInv_Changed);
                this.btGPIODSignalInvet[j] = button;
            }
        }

        /// <summary>
        /// Copies the cached GPIOD registers into the grid. Handlers are detached around each
        /// change, so setting Checked here does not write back to the device.
        /// </summary>
        private void UpdateGPIODGeneralView()
        {
            // Index j of this array is the mask register for GPIO row j; bit i of it drives column
            // i.
            ushort[] anMasks = new ushort[8]
            {
            this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK,
            this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK,
            this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK,
            this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK,
            this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK,
            this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK,
            this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK,
            this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK
            };
            for (int j = 0; j < 8; j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    CheckBox checkBox = this.ChkBoxGPIODMask[j, i];
                    // Without this detach, every programmatic Checked change would raise
                    // ChkBx_GPIODMask_CheckedChanged and re-send the bit.
                    checkBox.CheckedChanged -= this.ChkBx_GPIODMask_CheckedChanged;
                    // For example, a GPIOD2MSK value of 0x05 checks columns 0 and 2 of row 2.
                    if ((anMasks[j] >> i & 1) == 1)
                    {
                        checkBox.Checked = true;
                    }
                    else
                    {
                        checkBox.Checked = false;
                    }

                    // A row's mask boxes are editable only while that GPIO's bit in GPIODEN is
                    // set.
                    if ((this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN >> j & 1) == 1)
                    { checkBox.Enabled = true; }
                    else { checkBox.Enabled = false; }
                    checkBox.CheckedChanged += this.ChkBx_GPIODMask_CheckedChanged;
                }

                CheckBox checkBox2 = this.ChkBoxGPIODEnable[j];
                checkBox2.CheckedChanged -= this.ChkBx_GPIODEnable_CheckedChanged;
                if ((this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN >> j & 1) == 1)
                {
                    checkBox2.Checked = true;
                }
                else
                {
                    checkBox2.Checked = false;
                }

                checkBox2.CheckedChanged += this.ChkBx_GPIODEnable_CheckedChanged;
                Button button = this.btGPIODSignalInvet[j];
                // Same detach/reattach pattern as the check boxes; the button state comes only
                // from GPIODINV bit j.
                button.Click -= this.Bt_GPIODInv_Changed;
                // A set invert bit shows "NORMAL", the label the next click would switch to.
                if ((this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV >> j & 1) == 1)
                {
                    button.Text = "NORMAL";
                    button.BackColor = Color.Transparent;
                }
                else
                {
                    button.Text = "INV";
                    button.UseVisualStyleBackColor = false;
                    button.BackColor = SystemColors.GradientActiveCaption;
                }
                if ((this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN >> j & 1) == 1)
                { button.Enabled = true; }
                else { button.Enabled = false; }
                button.Click += this.Bt_GPIODInv_Changed;
            }
            // tb_GviewGPIOD_Click sets Enabled on each enable box; on the master node it disables
            // the GPIO0 enable box afterwards.
            this.tb_GviewGPIOD_Click();
        }

        /// <summary>
        /// Finds which mask box raised the event and updates bit j of mask register i. Only that
        /// bit is written to the device, at addresses 129–136 for rows 0–7. All eight cached masks
        /// are then stored back, with only the sender's entry changed.
        /// </summary>
        private void ChkBx_GPIODMask_CheckedChanged(object sender, EventArgs e)
        {
            ushort[] anMasks = new ushort[8];
            // Entry i is the register address for GPIO row i; it must stay parallel to anMasks.
            ushort[] anMaskRegAddrs = new ushort[8]
            {
                129,
                130,
                131,
                132,
                133,
                134,
                135,
                136
            };

            anMasks[0] = this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK;
            anMasks[1] = this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK;
            anMasks[2] = this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK;
            anMasks[3] = this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK;
            anMasks[4] = this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK;
            anMasks[5] = this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK;
            anMasks[6] = this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK;
            anMasks[7] = this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK;

            for (int j = 0; j < 8; j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    // Here i is the row and j the column, matching the [j, i] fill order in
                    // CreateGPIODGView.
                    CheckBox checkBox = this.ChkBoxGPIODMask[i, j];
                    if (sender == checkBox)
                    {
                        if (checkBox.Checked)
                        {
                            // For example, checking row 3, column 5 ORs 0x20 into anMasks[3].
                            anMasks[i] |= (ushort)(1 << j);
                        }
                        else
                        {
                            // << binds tighter than ^, so this is 255 ^ (1 << j), which clears bit
                            // j. For j = 5 the mask is 0xDF; bits 8–15 are zeroed as well.
                            anMasks[i] &= (ushort)(255 ^ 1 << j);
                        }
                        // The bit is passed as the mask and the masked value as the data, so only
                        // the one changed bit is written.
                        this.UpdateToRegister((ushort)anMaskRegAddrs[i], (ushort)(1 << j), (ushort)((int)anMasks[i] & 1 << j), true);
                        // This break leaves only the inner loop; the outer loop keeps going but
                        // finds no other match, since each box appears once.
                        break;
                    }
                }
            }

            this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK = anMasks[0];
            this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK = anMasks[1];
            this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK = anMasks[2];
            this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK = anMasks[3];
            this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK = anMasks[4];
            this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK = anMasks[5];
            this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK = anMasks[6];
            this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK = anMasks[7];
        }

        /// <summary>
        /// Sets or clears GPIODEN bit j for the sender's row and enables or disables that row's
        /// mask boxes and invert button to match.
        /// </summary>
        private void ChkBx_GPIODEnable_CheckedChanged(object sender, EventArgs e)
        {
            for (int j = 0; j < 8; j++)
            {
                CheckBox chkBox = this.ChkBoxGPIODEnable[j];
                if (sender == chkBox)
                {
                    if (chkBox.Checked == true)
                    { this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN |= (ushort)(1 << j); }
                    else
                    { this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN &= (ushort)(255 ^ (1 << j)); }

                    // When a row is disabled, its mask boxes are unchecked. Each one that was
                    // checked raises ChkBx_GPIODMask_CheckedChanged, which clears and writes its
                    // mask bit, so disabling a GPIO also empties its mask.
                    for (int i = 0; i < 8; i++)
                    {
                        CheckBox checkBox = this.ChkBoxGPIODMask[j, i];
                        checkBox.Enabled = chkBox.Checked;
                        if (chkBox.Checked == false)
                        { checkBox.Checked = false; }
                    }
                    this.btGPIODSignalInvet[j].Enabled = chkBox.Checked;

                    // Writes only bit j of register 128, using the updated cached GPIODEN.
                    this.UpdateToRegister(128, (ushort)(1 << j), (ushort)(this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN & (1 << j)), true);
                    break;
                }
            }
        }

        /// <summary>
        /// Toggles GPIODINV bit i for the clicked button. The direction comes from the button's
        /// current text, so the text and the cached bit must stay in agreement.
        /// </summary>
        private void Bt_GPIODInv_Changed(object sender, EventArgs e)
        {
            for (int i = 0; i < 8; i++)
            {
                if (sender == this.btGPIODSignalInvet[i])
                {
                    Button button = this.btGPIODSignalInvet[i];
                    // "INV" means the bit is currently clear, so the bit is set and the label
                    // flips to "NORMAL"; otherwise the bit is cleared.
                    if (button.Text == "INV")
                    {
                        this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV |= (ushort)(1 << i);
                        button.Text = "NORMAL";
                        button.BackColor = Color.Transparent;
                    }
                    else
                    {
                        this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV &= (ushort)(255 ^ 1 << i);
                        button.Text = "INV";
                        button.BackColor = SystemColors.GradientActiveCaption;

                    }
                    // Only bit i of register 138 is written, with the updated cached value masked
                    // to that bit.
                    this.UpdateToRegister(138, (ushort)(1 << i), (ushort)(this.lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV & (1 << i)), true);
                }
            }
        }


        /// <summary>
        /// Copies each GPIO's mode from its combo box into the grid labels, then enables a row's
        /// GPIOD enable box only for INPUT or INTERRUPT modes. The master-node check runs last, so
        /// GPIO0's enable box ends up disabled on a master whatever its mode.
        /// </summary>
        private void tb_GviewGPIOD_Click()
        {
            for (int i = 0; i < 8; i++)
            {
                // Needs a ComboBox named combox_GPIO_0 … combox_GPIO_7 somewhere under
                // gp_GPIO_Output. If the name is missing, [0] throws; if the control is not a
                // ComboBox, the as cast yields null and the Text read throws.
                ComboBox comboBox = (this.gp_GPIO_Output.Controls.Find("combox_GPIO_" + i, true)[0] as ComboBox);
                if (comboBox.Text != "")
                {
                    this.txtGPIOPinCfg[i].Text = comboBox.Text;
                }
                else
                {
                    this.txtGPIOPinCfg[i].Text = "INPUT";
                }
            }

            // Upper-casing first makes the comparison below independent of the case used in the
            // combo box text.
            for (int j = 0; j < 8; j++)
            {
                this.txtGPIOPinCfg[j].Text = this.txtGPIOPinCfg[j].Text.ToUpper();
                // Other modes gray out the label and lock the enable box. The box's Checked state
                // and GPIODEN are left as they are.
                if (this.txtGPIOPinCfg[j].Text == "INPUT" || this.txtGPIOPinCfg[j].Text == "INTERRUPT")
                {
                    this.txtGPIOPinCfg[j].ForeColor = Color.Blue;
                    this.ChkBoxGPIODEnable[j].ForeColor = SystemColors.ControlText;
                    this.ChkBoxGPIODEnable[j].Enabled = true;
                }
                else
                {
                    this.txtGPIOPinCfg[j].ForeColor = Color.DimGray;
                    this.ChkBoxGPIODEnable[j].ForeColor = Color.DimGray;
                    this.ChkBoxGPIODEnable[j].Enabled = false;
                }
            }
            if (this.lclNode.eType == RALDAREN_A2B_DISCOVERY_STRUCT._RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_NODE_TYPE_MASTER)
            {
                this.ChkBoxGPIODEnable[0].Enabled = false;
            }

        }

        /// <summary>
        /// Writes the down-slot count into the field of register 125 given by mask 15 and shift 0,
        /// then refreshes both down-slot totals that depend on it. Decimal-to-byte casts throw if
        /// the value is outside 0–255.
        /// </summary>
        private void nupDataTunnelDwnSlots_ValueChanged(object sender, EventArgs e)
        {
            this.SetRegfield(125u, (byte)this.nupDataTunnelDwnSlots.Value, 15u, 0u, true);
            this.UpdateTxtBxDownSlotsRxAtASlotConfig();
            this.UpdateTxtBxDownSlotsTxAtBSlotConfig();
        }

        /// <summary>
        /// Register 126 gets the whole byte, with no field mask.
        /// </summary>
        private void nupDataTunnelDwnOffset_ValueChanged(object sender, EventArgs e)
        {
            this.SetReg(126u, (byte)this.nupDataTunnelDwnOffset.Value, true);
        }

        private void nupDataTunnelUpOffset_ValueChanged(object sender, EventArgs e)
        {
            this.SetReg(127u, (byte)this.nupDataTunnelUpOffset.Value, true);
        }

        /// <summary>
        /// Shares register 125 with the down-slot count but uses mask 240 and shift 4, so the two
        /// values occupy separate nibbles of one register.
        /// </summary>
        private void nupDataTunnelUpSlots_ValueChanged(object sender, EventArgs e)
        {
            this.SetRegfield(125u, (byte)this.nupDataTunnelUpSlots.Value, 240u, 4u, true);
            this.UpdateTxtBxUpSlotsRxAtBSlotConfig();
            this.UpdateTxtBxUpSlotsTxAtASlotConfig();
        }

        /// <summary>
        /// Rebuilds the upstream consume masks from the checked slot numbers. Registers 96–99 are
        /// zeroed first; then, for each checked slot, one bit is set in the cached mask and
        /// written. Slots 0–7 go to UPMASK0, 8–15 to UPMASK1, 16–23 to UPMASK2 and the rest to
        /// UPMASK3. The display totals are refreshed before the registers are touched.
        /// </summary>
        private void chklbxUpslotsToConsume_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = this.chklbxUpslotsToConsume.SelectedIndex;
            this.UpdateTxtBxUpSlotsRxAtBSlotConfig();
            this.UpdateTxtBxUpSlotsTxAtASlotConfig();
            this.txtBxUpSlotsMax.Text = this.GetMaxCheckedUpslots().ToString();
            // With no selected row the count text is left unchanged; the max text is still
            // updated.
            if (selectedIndex != -1)
            {
                this.txtBxUpSlotsCount.Text = this.chklbxUpslotsToConsume.CheckedItems.Count.ToString();
            }
            // All four mask registers are cleared before the loop, so slots unchecked since the
            // last change do not stay set on the device.
            this.SetReg(96u, 0, true);
            this.SetReg(97u, 0, true);
            this.SetReg(98u, 0, true);
            this.SetReg(99u, 0, true);
            for (int i = 0; i < this.chklbxUpslotsToConsume.CheckedItems.Count; i++)
            {
                // Item text must parse as an integer; int.Parse throws on anything else.
                int nSlot = int.Parse(this.chklbxUpslotsToConsume.CheckedItems[i].ToString());
                if (nSlot < 8)
                {
                    // Keeps the bit position within the bank; for example, slot 13 falls in bank 1
                    // (13 < 16) and 13 % 8 = 5, so UPMASK1 bit 5 is set.
                    nSlot %= 8;
                    this.lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK0 |= (ushort)(1 << nSlot);
                    this.UpdateToRegister(96, (ushort)(1 << nSlot), (ushort)((int)this.lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK0 & 1 << nSlot), true);
                }
                else if (nSlot < 16)
                {
                    nSlot %= 8;
                    this.lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK1 |= (ushort)(1 << nSlot);
                    this.UpdateToRegister(97, (ushort)(1 << nSlot), (ushort)((int)this.lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK1 & 1 << nSlot), true);
                }
                else if (nSlot < 24)
                {
                    nSlot %= 8;
                    this.lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK2 |= (ushort)(1 << nSlot);
                    this.UpdateToRegister(98, (ushort)(1 << nSlot), (ushort)((int)this.lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK2 & 1 << nSlot), true);
                }
                else
                {
                    nSlot %= 8;
                    this.lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK3 |= (ushort)(1 << nSlot);
                    this.UpdateToRegister(99, (ushort)(1 << nSlot), (ushort)((int)this.lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK3 & 1 << nSlot), true);
                }
            }
        }

        /// <summary>
        /// Same rebuild as the upstream version, applied to DNMASK0–3 at registers 101–104. Here
        /// each write passes the whole cached mask value as data with the single slot bit as mask.
        /// Only the receive-at-A total is refreshed.
        /// </summary>
        private void chklbxDownslotsToConsume_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = this.chklbxDownslotsToConsume.SelectedIndex;
            this.UpdateTxtBxDownSlotsRxAtASlotConfig();
            this.txtBxDownSlotsMax.Text = this.GetMaxCheckedDwnslots().ToString();
            if (selectedIndex != -1)
            {
                this.txtBxDownSlotsCount.Text = this.chklbxDownslotsToConsume.CheckedItems.Count.ToString();
            }
            // Clears the four downstream mask registers so only the currently checked slots end up
            // set.
            this.SetReg(101u, 0, true);
            this.SetReg(102u, 0, true);
            this.SetReg(103u, 0, true);
            this.SetReg(104u, 0, true);
            for (int i = 0; i < this.chklbxDownslotsToConsume.CheckedItems.Count; i++)
            {
                int nSlot = int.Parse(this.chklbxDownslotsToConsume.CheckedItems[i].ToString());
                if (nSlot < 8)
                {
                    // For example, slot 20 gives 20 % 8 = 4 and sets DNMASK2 bit 4.
                    nSlot %= 8;
                    this.lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0 |= (ushort)(1 << nSlot);
                    this.UpdateToRegister(101, (ushort)(1 << nSlot), this.lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0, true);
                }
                else if (nSlot < 16)
                {
                    nSlot %= 8;
                    this.lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1 |= (ushort)(1 << nSlot);
                    this.UpdateToRegister(102, (ushort)(1 << nSlot), this.lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1, true);
                }
                else if (nSlot < 24)
                {
                    nSlot %= 8;
                    this.lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2 |= (ushort)(1 << nSlot);
                    this.UpdateToRegister(103, (ushort)(1 << nSlot), this.lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2, true);
                }
                else
                {
                    nSlot %= 8;
                    this.lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3 |= (ushort)(1 << nSlot);
                    this.UpdateToRegister(104, (ushort)(1 << nSlot), this.lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3, true);
                }
            }
        }

        /// <summary>
        /// The offset is stored whole and written with mask 65535, so every bit of register 100 is
        /// replaced.
        /// </summary>
        private void nudUpSlotsOffset_ValueChanged(object sender, EventArgs e)
        {
            this.lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPOFFSET = (ushort)this.nudUpSlotsOffset.Value;
            this.UpdateToRegister(100, 65535, this.lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPOFFSET, true);
        }

        private void nudDnSlotsOffset_ValueChanged(object sender, EventArgs e)
        {
            this.lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNOFFSET = (ushort)this.nudDnSlotsOffset.Value;
            this.UpdateToRegister(105, 65535, this.lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNOFFSET, true);
        }

        /// <summary>
        /// Pass-through upstream slot count; both upstream totals include it, so both are
        /// refreshed.
        /// </summary>
        private void nudPassUp_ValueChanged(object sender, EventArgs e)
        {
            this.lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = (ushort)this.nudPassUp.Value;
            this.UpdateToRegister(14, 65535, this.lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS, true);
            this.UpdateTxtBxUpSlotsRxAtBSlotConfig();
            this.UpdateTxtBxUpSlotsTxAtASlotConfig();
        }

        private void nudPassDn_ValueChanged(object sender, EventArgs e)
        {
            this.lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = (ushort)this.nudPassDn.Value;
            this.UpdateToRegister(13, 65535, this.lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS, true);
            this.UpdateTxtBxDownSlotsRxAtASlotConfig();
            this.UpdateTxtBxDownSlotsTxAtBSlotConfig();
        }

        /// <summary>
        /// Only the transmit-at-A total adds LUPSLOTS, so it is the only one refreshed.
        /// </summary>
        private void nudUpSlotContribute_ValueChanged(object sender, EventArgs e)
        {
            this.lclNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS = (ushort)this.nudUpSlotContribute.Value;
            this.UpdateToRegister(12, 65535, this.lclNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS, true);
            this.UpdateTxtBxUpSlotsTxAtASlotConfig();
        }

        /// <summary>
        /// LDNSLOTS holds the contribute count in bits 0–6 and the consume-via-mask flag in bit 7.
        /// For example, 0x85 with a new value of 3 becomes 0x80 | 3 = 0x83.
        /// </summary>
        private void nudDnSlotContribute_ValueChanged(object sender, EventArgs e)
        {
            // ANDing with 128 keeps only bit 7, so changing the count does not change the
            // consume-via-mask mode.
            this.lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS &= 128;
            this.lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS |= (ushort)this.nudDnSlotContribute.Value;
            this.UpdateToRegister(11, 65535, this.lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS, true);
            this.UpdateTxtBxDownSlotsRxAtASlotConfig();
            this.UpdateTxtBxDownSlotsTxAtBSlotConfig();
        }

        /// <summary>
        /// Switches the downstream slot mode between consuming the checked slots and contributing a
        /// slot count. Bit 7 of LDNSLOTS records the choice; the label and the enabled controls
        /// follow it.
        /// </summary>
        private void chkBxDnConsumeViaMask_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkBxDnConsumeViaMask.Checked)
            {
                // In mask mode the checked list is editable and the broadcast-slot input is
                // locked.
                this.lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS |= 128;
                this.lblDwnSlotsContributeORConsume.Text = "Downstream Slots To Consume";
                this.chklbxDownslotsToConsume.Enabled = true;
                this.chklbxDownslotsToConsume.BackColor = Color.White;
                this.nup_BroadcastDowstreamSlots.Enabled = false;
            }
            else
            {
                // 127 clears bit 7 and keeps the contribute count in bits 0–6.
                this.lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS &= 127;
                this.lblDwnSlotsContributeORConsume.Text = "Downstream Slots To Contribute";
                this.chklbxDownslotsToConsume.Enabled = false;
                this.chklbxDownslotsToConsume.BackColor = Color.LightGray;
                this.nup_BroadcastDowstreamSlots.Enabled = true;
            }
            // Only bit 7 of register 11 is written; the count bits on the device are left alone.
            this.UpdateToRegister(11, 128, (ushort)(this.lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 128), true);
            this.UpdateTxtBxDownSlotsRxAtASlotConfig();
            this.UpdateTxtBxDownSlotsTxAtBSlotConfig();
        }

        /// <summary>
        /// Upstream slots sent at side A = LUPSLOTS + UPSLOTS, plus the data-tunnel upstream field
        /// of DTSLOTS (mask 240, shift 4) when the tunnel position is "1_" or "M_". For example, 2
        /// + 4 + 3 = 9.
        /// </summary>
        private void UpdateTxtBxUpSlotsTxAtASlotConfig()
        {
            int regfield;
            regfield = (int)this.GetRegfield(this.lclNode.oProperties.nDataTunlRegister.nREG_A2B_DTSLOTS, 240u, 4u);
            int nUpSlotsTxAtA = this.lclNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS + this.lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS;
            string tunnelPosition;
            tunnelPosition = this.lclNode.GetTunnelPosition();
            if (tunnelPosition == "1_" || tunnelPosition == "M_")
            {
                nUpSlotsTxAtA += regfield;
            }
            this.txtBxUpSlotsTxAtA.Text = nUpSlotsTxAtA.ToString();
        }

        /// <summary>
        /// Downstream slots sent at side B. The tunnel field (mask 15) counts only for positions
        /// "1_" or "2_"; "M_" and any other position start from 0. DNSLOTS is then added, plus the
        /// low seven bits of LDNSLOTS when bit 7 is set.
        /// </summary>
        private void UpdateTxtBxDownSlotsTxAtBSlotConfig()
        {
            int regfield = this.GetRegfield(this.lclNode.oProperties.nDataTunlRegister.nREG_A2B_DTSLOTS, 15u, 0u);
            string tunnelPosition = this.lclNode.GetTunnelPosition();
            int nDownSlotsTxAtB = 0;
            if (tunnelPosition == "1_" || tunnelPosition == "2_")
            {
                nDownSlotsTxAtB = regfield;
            }
            else if (tunnelPosition == "M_")
            {
                nDownSlotsTxAtB = 0;
            }
            // For example, with bit 7 set, DNSLOTS = 4, LDNSLOTS = 0x83 and position "2_" with a
            // field of 2, the total is 2 + 4 + 3 = 9.
            if ((this.lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 128) == 0)
            {
                nDownSlotsTxAtB += (int)this.lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
            }
            else
            {
                nDownSlotsTxAtB += (int)this.lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS + ((int)this.lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 127);
            }
            this.txtBxDownSlotsTxAtB.Text = nDownSlotsTxAtB.ToString();
        }

        /// <summary>
        /// Returns the highest checked downstream slot number, or 0 if none are checked. Since 0
        /// also means "slot 0 checked", callers check CheckedItems.Count to tell the two apart.
        /// </summary>
        private int GetMaxCheckedDwnslots()
        {
            int result = 0;
            for (int i = 0; i < this.chklbxDownslotsToConsume.CheckedItems.Count; i++)
            {
                int nSlot = int.Parse(this.chklbxDownslotsToConsume.CheckedItems[i].ToString());
                if (result < nSlot)
                {
                    result = nSlot;
                }
            }
            return result;
        }

        /// <summary>
        /// Upstream version of the same scan; it shares the 0-for-empty rule and int.Parse's need
        /// for integer item text.
        /// </summary>
        private int GetMaxCheckedUpslots()
        {
            int result = 0;
            for (int i = 0; i < this.chklbxUpslotsToConsume.CheckedItems.Count; i++)
            {
                int nSlot = int.Parse(this.chklbxUpslotsToConsume.CheckedItems[i].ToString());
                if (result < nSlot)
                {
                    result = nSlot;
                }
            }
            return result;
        }

        /// <summary>
        /// Upstream slots received at side B: the highest checked slot plus one, but at least
        /// UPSLOTS. The tunnel field (mask 240, shift 4) is added for positions "1_" and "2_"
        /// unless IsDtUpOffsetPartOfMask returns true. For example, slots 3 and 10 give 11; UPSLOTS
        /// 8 leaves it at 11; a field of 2 makes 13.
        /// </summary>
        private void UpdateTxtBxUpSlotsRxAtBSlotConfig()
        {
            int maxCheckedUpslots = this.GetMaxCheckedUpslots();
            int nUpSlotsRxAtB = 0;
            nUpSlotsRxAtB = maxCheckedUpslots;
            // Adding one turns a 0-based slot number into a slot count. It is skipped when nothing
            // is checked, so an empty list gives 0 rather than 1.
            if (this.chklbxUpslotsToConsume.CheckedItems.Count > 0)
            {
                nUpSlotsRxAtB++;
            }
            // The pass-through count is a floor: the node receives at least as many slots as it
            // passes on.
            if (this.lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS > nUpSlotsRxAtB)
            {
                nUpSlotsRxAtB = (int)this.lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS;
            }
            int regfield = this.GetRegfield(this.lclNode.oProperties.nDataTunlRegister.nREG_A2B_DTSLOTS, 240u, 4u);
            string tunnelPosition = this.lclNode.GetTunnelPosition();
            if (tunnelPosition == "1_" || tunnelPosition == "2_")
            {
                if (!this.lclNode.IsDtUpOffsetPartOfMask())
                {
                    nUpSlotsRxAtB += regfield;
                }
            }
            this.txtBxUpSlotsRxAtB.Text = nUpSlotsRxAtB.ToString();
        }

        /// <summary>
        /// Downstream slots received at side A. In mask mode it is the highest checked slot plus
        /// one, but at least DNSLOTS. Otherwise it is DNSLOTS plus the contribute count in the low
        /// seven bits of LDNSLOTS. The tunnel field (mask 15) is added for positions "1_" and "M_"
        /// unless IsDtDnOffsetPartOfMask returns true.
        /// </summary>
        private void UpdateTxtBxDownSlotsRxAtASlotConfig()
        {
            int maxCheckedDwnslots = this.GetMaxCheckedDwnslots();
            int nConsumedDownSlots;
            int nDownSlotsRxAtA;
            // This reads the check box rather than bit 7 of LDNSLOTS;
            // chkBxDnConsumeViaMask_CheckedChanged keeps the two in step.
            if (this.chkBxDnConsumeViaMask.Checked)
            {
                nConsumedDownSlots = maxCheckedDwnslots;
                if (this.chklbxDownslotsToConsume.CheckedItems.Count > 0)
                {
                    nConsumedDownSlots++;
                }
                if (this.lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS > nConsumedDownSlots)
                {
                    nConsumedDownSlots = (int)this.lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
                }
                nDownSlotsRxAtA = nConsumedDownSlots;
            }
            else
            {
                nDownSlotsRxAtA = (int)this.lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS + ((int)this.lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 127);
            }
            int regfield = this.GetRegfield(this.lclNode.oProperties.nDataTunlRegister.nREG_A2B_DTSLOTS, 15u, 0u);
            string tunnelPosition = this.lclNode.GetTunnelPosition();
            if (tunnelPosition == "1_" || tunnelPosition == "M_")
            {
                if (!this.lclNode.IsDtDnOffsetPartOfMask())
                {
                    nDownSlotsRxAtA += regfield;
                }
            }
            this.txtBxDownSlotsRxAtA.Text = nDownSlotsRxAtA.ToString();
        }

        /// <summary>
        /// The broadcast downstream slot count is stored whole and written to every bit of register
        /// 10.
        /// </summary>
        private void nup_BroadcastDownStreamValueChanged(object sender, EventArgs e)
        {
            this.lclNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS = (ushort)this.nup_BroadcastDowstreamSlots.Value;
            this.UpdateToRegister(10, 65535, this.lclNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS, true);
        }
    }
}
