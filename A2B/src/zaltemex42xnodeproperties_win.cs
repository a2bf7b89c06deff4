/*
 * Keeps a grid of GPIOD controls in step with the node's GPIOD registers. There are eight rows,
 * one per GPIO pin, and each row has eight mask-bit checkboxes, an enable checkbox, an input-type
 * label and an invert toggle button. UpdateComponent must run first, because it creates the
 * control arrays that every other method indexes. UpdateGPIODGeneralView copies register values
 * into the controls and detaches each control's handler while it changes that control's state. The
 * change handlers work the other way: they find the control that raised the event, change the
 * matching bit in lclNode's register fields, and report the bit through UpdateToRegister.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using A2B.utility;


namespace A2B
{
    public partial class zaltemex42xnodeproperties_win : System.Windows.Forms.Form
    {
        /// <summary>
        /// Subscribers added or removed through CalcBandwidth_Event are combined into this private
        /// delegate field.
        /// </summary>
        EventHandler CalcBandwidth_EventHandler;
        public event EventHandler CalcBandwidth_Event
        {
            add { CalcBandwidth_EventHandler += value; }
            remove { CalcBandwidth_EventHandler -= value; }
        }
        /// <summary>
        /// Subscribers to RegisterView_Event are combined into this private delegate field in the
        /// same way.
        /// </summary>
        EventHandler RegisterView_EventHandler;
        public event EventHandler RegisterView_Event
        {
            add { RegisterView_EventHandler += value; }
            remove { RegisterView_EventHandler -= value; }
        }

        // lclNode is used to keep track of the node to which we are pointing.
        private NodeProperties.ADI_A2B_NODE lclNode;

        /// <summary>
        /// The first index is the GPIO pin, and it picks the row and mask register. The second
        /// index is the bit within that pin's mask, and it picks the column. This array stays null
        /// until UpdateComponent runs.
        /// </summary>
        public System.Windows.Forms.CheckBox[,] ChkBoxGPIODMask;
        /// <summary>
        /// Each of these per-pin arrays holds eight entries, indexed by pin number, and each is
        /// filled by UpdateComponent.
        /// </summary>
        public System.Windows.Forms.CheckBox[] ChkBoxGPIODEnable;
        public System.Windows.Forms.Button[] btGPIODSignalInvet;
        public System.Windows.Forms.Label[] txtGPIOPinCfg;

        #region Code from Designer

        private System.Windows.Forms.GroupBox gpMailBoxReg;
        private System.Windows.Forms.GroupBox gpGpiodReg;
        private System.Windows.Forms.GroupBox gpSlotEnhance;
        private System.Windows.Forms.Panel gp_GPIODMask;
        private System.Windows.Forms.Label label56;
        private Panel pl_GPIODEN;

        /// <summary>
        /// Only TextBoxes placed directly inside the three group boxes get the Enter and Leave
        /// handlers, because Controls is not searched recursively. Calling this method twice would
        /// attach every handler twice and add a second set of generated controls on top of the
        /// first.
        /// </summary>
        public void UpdateComponent()
        {
            foreach (Control c in gpMailBoxReg.Controls)
            {
                if (c is TextBox)
                {
                    c.Enter += new System.EventHandler(adi_a2b_RegTextBox_Enter);
                    c.Leave += new System.EventHandler(adi_a2b_RegTextBox_Leave);
                }
            }

            foreach (Control c in gpGpiodReg.Controls)
            {
                if (c is TextBox)
                {
                    c.Enter += new System.EventHandler(adi_a2b_RegTextBox_Enter);
                    c.Leave += new System.EventHandler(adi_a2b_RegTextBox_Leave);
                }
            }
            foreach (Control c in gpSlotEnhance.Controls)
            {
                if (c is TextBox)
                {
                    c.Enter += new System.EventHandler(adi_a2b_RegTextBox_Enter);
                    c.Leave += new System.EventHandler(adi_a2b_RegTextBox_Leave);
                }
            }
            ChkBoxGPIODMask = new System.Windows.Forms.CheckBox[8, 8];
            ChkBoxGPIODEnable = new System.Windows.Forms.CheckBox[8];
            btGPIODSignalInvet = new System.Windows.Forms.Button[8];
            txtGPIOPinCfg = new System.Windows.Forms.Label[8];

            // Each pin row is 42 units tall in every panel, so the mask row and the enable, label
            // and button controls for pin i line up horizontally.
            for (int i = 0; i < 8; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    CheckBox c = new CheckBox();
                    gp_GPIODMask.Controls.Add(c);
                    c.AutoSize = true;
                    // For example, row i=2 and column j=3 give x = 18 + 96 = 114 and y = bottom of
                    // label56 + 5 + 84. That point is then passed through ScaleLocCoordinates with
                    // the form's current AutoScaleDimensions.
                    c.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions,
                        new System.Drawing.Point(18 + 32 * j, label56.Location.Y+ label56.Size.Height  + 5 + 42*i ));
                    c.Name = "chkGPIODMask" + i.ToString() + "_" + j.ToString();
                    c.Size = new System.Drawing.Size(15, 14);
                    c.TabIndex = 51;
                    c.UseVisualStyleBackColor = true;
                    c.Checked = false;
                    // Mask checkboxes start disabled and become enabled only when the pin's enable
                    // bit is set.
                    c.Enabled = false;

                    c.CheckedChanged += new System.EventHandler(ChkBx_GPIODMask_CheckedChanged);

                    ChkBoxGPIODMask[i, j] = c;
                }

                CheckBox chk = new CheckBox();
                chk.BackColor = System.Drawing.Color.Transparent;
                chk.AutoSize = true;
                pl_GPIODEN.Controls.Add(chk);
                chk.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions,
                    new System.Drawing.Point(10, 14 + 42 * i));
                chk.Name = "chk_GPIOD" + i;
                chk.Size = new System.Drawing.Size(15, 14);
                chk.TabIndex = 22;
                chk.Text = "GPIO" + i;
                chk.UseVisualStyleBackColor = true;
                chk.Checked = false;
                chk.CheckedChanged += new System.EventHandler(ChkBx_GPIODEnable_CheckedChanged);
                ChkBoxGPIODEnable[i] = chk;

                // After ToUpper each label reads "INPUT TYPE", and all eight labels share the name
                // "labInputType".
                Label lab1 = new Label();
                pl_GPIODEN.Controls.Add(lab1);
                lab1.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions,
                    new System.Drawing.Point(85, 14 + 42 * i));
                lab1.Name = "labInputType";
                lab1.Size = new System.Drawing.Size(60, 20);
                lab1.TabIndex = 17;
                lab1.Text = "Input Type";
                lab1.Text = lab1.Text.ToUpper();
                txtGPIOPinCfg[i] = lab1;

                Button btn = new Button();
                pl_GPIODEN.Controls.Add(btn);
                btn.BackColor = System.Drawing.Color.Transparent;
                btn.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions,
                    new System.Drawing.Point(145, 10 + 42 * i));
                btn.Name = "btGPIODInvert" + i;
                btn.Size = new System.Drawing.Size(40, 23);
                btn.TabIndex = 3;
                // The button text is the toggle state that Bt_GPIODInv_Changed reads, so "OFF"
                // here means the invert bit is treated as clear.
                btn.Text = "OFF";
                btn.UseVisualStyleBackColor = false;
                btn.BackColor = SystemColors.GradientActiveCaption;
                btn.Click += new System.EventHandler(Bt_GPIODInv_Changed);
                btGPIODSignalInvet[i] = btn;
            }
        }

        /// <summary>
        /// UpdateGPIODGeneralView(): Refresh the GPIOD enable, mask and signal invert controls from the node's registers
        /// </summary>
        private void UpdateGPIODGeneralView()
        {
            CheckBox CheckBoxTemp;
            // The eight mask register values are gathered into one array so that index i gives pin
            // i's mask.
            int[] GPIOD_X_MASK = new int[8] { lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK, lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK,
                                                  lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK, lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK,
                                                  lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK, lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK,
                                                  lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK, lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK
                                             };

            for (int i = 0; i < 8; i++)
            {
                Button btnTemp;

                for (int j = 0; j < 8; j++)
                {
                    CheckBoxTemp = ChkBoxGPIODMask[i, j];
                    // The handler is detached so that setting Checked below does not run
                    // ChkBx_GPIODMask_CheckedChanged and push the value back through
                    // UpdateToRegister.
                    CheckBoxTemp.CheckedChanged -= new System.EventHandler(ChkBx_GPIODMask_CheckedChanged);
                    // Bit j of pin i's mask drives column j. For example, a mask of 0x05 checks
                    // columns 0 and 2.
                    if (((GPIOD_X_MASK[i] >> j) & 1) == 0x01)
                    {
                        CheckBoxTemp.Checked = true;
                    }
                    else
                    {
                        CheckBoxTemp.Checked = false;
                    }

                    // Every mask checkbox in row i follows GPIODEN bit i. For example, GPIODEN =
                    // 0x03 leaves only rows 0 and 1 editable.
                    if (((lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN >> i) & 1) == 0x01)
                    {
                        CheckBoxTemp.Enabled = true;
                    }
                    else
                    {
                        CheckBoxTemp.Enabled = false;
                    }

                    CheckBoxTemp.CheckedChanged += new System.EventHandler(ChkBx_GPIODMask_CheckedChanged);
                }

                CheckBoxTemp = ChkBoxGPIODEnable[i];
                // The enable checkbox is refreshed with its handler detached, for the same reason
                // as the mask checkboxes.
                CheckBoxTemp.CheckedChanged -= new System.EventHandler(ChkBx_GPIODEnable_CheckedChanged);
                if (((lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN) >> i & 1) == 0x01)
                {
                    CheckBoxTemp.Checked = true;
                }
                else
                {
                    CheckBoxTemp.Checked = false;
                }
                CheckBoxTemp.CheckedChanged += new System.EventHandler(ChkBx_GPIODEnable_CheckedChanged);


                btnTemp = btGPIODSignalInvet[i];
                btnTemp.Click -= new System.EventHandler(Bt_GPIODInv_Changed);
                // An invert bit of 1 shows "ON" on a transparent background. An invert bit of 0
                // shows "OFF" on GradientActiveCaption, which matches how Bt_GPIODInv_Changed
                // reads the text.
                if (((lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV) >> i & 1) == 0x01)
                {
                    btnTemp.Text = "ON";
                    btnTemp.BackColor = System.Drawing.Color.Transparent;
                }
                else
                {
                    btnTemp.Text = "OFF";
                    btnTemp.UseVisualStyleBackColor = false;
                    btnTemp.BackColor = SystemColors.GradientActiveCaption;
                }

                if (((lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN) >> i & 1) == 0x01)
                {
                    btnTemp.Enabled = true;
                }
                else
                {
                    btnTemp.Enabled = false;
                }
                btnTemp.Click += new System.EventHandler(Bt_GPIODInv_Changed);
            }

            // For an invalid node type only the pin 0 enable checkbox is disabled, and the other
            // pins stay as set above.
            if (lclNode.eType == NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_INVALID)
            {
                ChkBoxGPIODEnable[0].Enabled = false;
            }

            tb_GviewGPIOD_Click();
        }

        /// <summary>
        /// The handler edits a local copy of all eight masks, changes the one bit that belongs to
        /// the sender, and then writes all eight back to the node. The result is the same whether
        /// this handler is raised by a click or by the enable handler clearing a row.
        /// </summary>
        private void ChkBx_GPIODMask_CheckedChanged(object sender, System.EventArgs e)
        {
            ushort[] GPIOD_X_MASK = new ushort[8] { lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK, lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK,
                                                  lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK, lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK,
                                                  lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK, lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK,
                                                  lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK, lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK
                                             };
            // One register address per pin, indexed the same way as GPIOD_X_MASK.
            ushort[] GPIOD_X_MASK_ID = new ushort[8] { 0x81,0x82,0x83,0x84,0x85,0x86,0x87,0x88 };
            for (int i = 0; i < 8; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    // Here j is the pin (row) and i is the bit (column), the reverse of the loop
                    // names elsewhere. For example, if the sender sits at row 3, column 5, then
                    // GPIOD3MSK |= 0x20 and UpdateToRegister(0x84, 0x20, 0x20, true) is called.
                    CheckBox chkTemp = ChkBoxGPIODMask[j, i];
                    if ((object)((CheckBox)sender) == (object)chkTemp)
                    {
                        if (chkTemp.Checked == true)
                        {
                            GPIOD_X_MASK[j] |= (ushort)(1 << i);
                        }
                        else
                        {
                            // The AND with 0xFF keeps the cleared value inside the low eight bits
                            // before the cast to ushort.
                            GPIOD_X_MASK[j] &= (ushort)((~(1 << i)) & 0xFF);
                        }
                        // The second argument selects the single bit. The third argument is that
                        // bit's new value, which is either 0 or the bit itself.
                        UpdateToRegister(GPIOD_X_MASK_ID[j], (ushort)(1 << i), (ushort)((GPIOD_X_MASK[j]) & (1 << i)), true);
                        // The break leaves only the inner loop. The outer loop keeps scanning, but
                        // the sender can match only one grid cell.
                        break;
                    }
                }
            }

            // All eight masks are stored back, including the seven that did not change.
            lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK = GPIOD_X_MASK[0];
            lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK = GPIOD_X_MASK[1];
            lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK = GPIOD_X_MASK[2];
            lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK = GPIOD_X_MASK[3];
            lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK = GPIOD_X_MASK[4];
            lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK = GPIOD_X_MASK[5];
            lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK = GPIOD_X_MASK[6];
            lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK = GPIOD_X_MASK[7];

        }

        /// <summary>
        /// Toggling pin i's enable sets or clears GPIODEN bit i, and it enables or disables that
        /// row's mask checkboxes and invert button to match.
        /// </summary>
        private void ChkBx_GPIODEnable_CheckedChanged(object sender, System.EventArgs e)
        {
            for (int i = 0; i < 8; i++)
            {
                CheckBox chkTemp = ChkBoxGPIODEnable[i];
                if ((object)((CheckBox)sender) == (object)chkTemp)
                {
                    if (chkTemp.Checked == true)
                    {
                        lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN |= (ushort)(1 << i);
                    }
                    else
                    {
                        lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN &= (ushort)((~(1 << i)) & 0xFF);
                    }

                    for (int j = 0; j < 8; j++)
                    {
                        CheckBox chkTemp1 = ChkBoxGPIODMask[i, j];
                        chkTemp1.Enabled = chkTemp.Checked;
                        // Clearing a checked mask box while its handler is attached raises
                        // ChkBx_GPIODMask_CheckedChanged, so disabling a pin also clears each of
                        // its set mask bits and reports each one through UpdateToRegister.
                        if (chkTemp.Checked == false)
                        {
                            chkTemp1.Checked = false;
                        }
                    }

                    btGPIODSignalInvet[i].Enabled = chkTemp.Checked;

                    // For example, with pin i=4 the call passes mask 0x10 to address 0x80, and the
                    // value is 0x10 when the pin is enabled or 0 when it is not.
                    UpdateToRegister(0x80, (ushort)(1 << i), (ushort)(lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN & (1 << i)), true);
                    break;
                }
            }
        }

        /// <summary>
        /// Bt_GPIODInv_Changed(): Invert Signal
        /// </summary>
        private void Bt_GPIODInv_Changed(object sender, System.EventArgs e)
        {
            // There is no break in this loop, but only one button can equal the sender, so exactly
            // one bit changes.
            for (int i = 0; i < 8; i++)
            {
                if ((object)((Button)sender) == (object)btGPIODSignalInvet[i])
                {
                    Button chkTemp = btGPIODSignalInvet[i];
                    
                    if (chkTemp.Text == "OFF")
                    {
                        lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV |= (ushort)(1 << i);
                        chkTemp.Text = "ON";
                        chkTemp.BackColor = System.Drawing.Color.Transparent;
                    }
                    else
                    {
                        lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV &= (ushort)((~(1 << i)) & 0xFF);
                        chkTemp.Text = "OFF";
                        chkTemp.BackColor = SystemColors.GradientActiveCaption;
                    }
                    // The changed invert bit is reported for address 0x8A, with 1 << i as the bit
                    // selector and that bit's new value as the data.
                    UpdateToRegister(0x8A, (ushort)(1 << i), (ushort)(lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV & (1 << i)), true);
                }
            }

        }
        #endregion
    }
}
