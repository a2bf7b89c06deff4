/*
 * Binds a tab control of register rows to one node's register values. Each row has a radio button,
 * a hex text box and a check box, and a strip of bit buttons shows the chosen register bit by bit.
 * RegviewSetup must run first: it stores the node and model, builds one check-box array per tab
 * and wires the handlers. Typed values and bit clicks are written through lclNode.a2b_setRegval,
 * and text boxes are refilled from a2b_getRegval with their handlers detached meanwhile. The
 * check-box states gathered in aCheckBoxSel decide which registers RegistersCheckedForWrite and
 * RegistersCheckedForRead pack into the caller's arrays.
 */
using Analog.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace A2B.NodeProperties
{
    [Serializable]
    public partial class RegViewWinCtrls
    {
        /// <summary>
        /// Register database, read by these methods as RegDB[group][sub-group][register] to reach
        /// each register's address.
        /// </summary>
        public A2b243xRegModel RegModel;
        /// <summary>
        /// Node whose register values every handler reads with a2b_getRegval and writes with
        /// a2b_setRegval.
        /// </summary>
        public ADI_A2B_NODE lclNode;

        /// <summary>
        /// Row count per tab, set from sRegName.Count in RegviewSetup; it sizes each bool array in
        /// aCheckBoxSel.
        /// </summary>
        public int nMaxRegTab;

        /// <summary>
        /// Row last picked by its radio button; TxtBoxReg_Selected_Val redraws the bit strip only
        /// when the edited row equals this index.
        /// </summary>
        public int nCurrRegIndSel = 0;
        /// <summary>
        /// Register width in bits: typed values must stay below 2^16 = 65536, and this many bit
        /// labels and buttons are laid out.
        /// </summary>
        private uint A2B_REG_WIDTH = 16;

        //USER SELECTED VALUES
        public List<bool[]> aCheckBoxSel = new List<bool[]>();
        /// <summary>
        /// One "Tab_&lt;group&gt;_Reg_&lt;reg&gt;_Group_&lt;n&gt;" tag per register queued by
        /// RegistersCheckedForRead, in the same order as the addresses it writes; this class only
        /// appends to it.
        /// </summary>
        public List<string> aReadRegSel = new List<string>();
        /// <summary>
        /// Set to true whenever a row is picked by its radio button.
        /// </summary>
        public bool bUpdateRegs;

        //EVENTS 
        public event EventHandler NodePropRegViewTabIdxChanged;
        public event EventHandler NodePropRegViewOneGrpRegSelected;

        //MODELS AND UPDATERS
        public aTabGUIComp TabPagesCtrls;
        /// <summary>
        /// One aCheckBoxSel entry is created per tab page in this array.
        /// </summary>
        public TabPage[] Tabs;
        /// <summary>
        /// Per tab, nTabFuncGrpIndex names the model group and nTabRegIndex[row] the model register
        /// index shown on that row.
        /// </summary>
        public CtrlToModelBridge[] CtrlModelBridge;
        public TabControl RegViewCtrl;

        /// <summary>
        /// Reading gives the tab control's selected index; setting it also calls
        /// HandleRegViewSelectedIndexChanged directly after changing the index.
        /// </summary>
        public int nCurrSelTab
        {
            get => RegViewCtrl.SelectedIndex;

            set
            {
                RegViewCtrl.SelectedIndex = value;
                HandleRegViewSelectedIndexChanged();

            }
        }

        /// <summary>
        /// Handlers are added with +=, so a second call would attach every handler twice;
        /// RegviewSetup calls this once, after the controls exist.
        /// </summary>
        public void UpdateEventHandlers()
        {
            for (int i = 0; i < TabPagesCtrls.aTabRegs.sRbBtn.Count; i++)
            {

                TabPagesCtrls.aTabRegs.sRbBtn[i].CheckedChanged += new EventHandler(RadioBtnReg_Selected_Val);

            }

            for (int i = 0; i < TabPagesCtrls.aTabRegs.sRegValName.Count; i++)
            {
                TabPagesCtrls.aTabRegs.sRegValName[i].TextChanged += new EventHandler(TxtBoxReg_Selected_Val);
                TabPagesCtrls.aTabRegs.sRegValName[i].Enter += new EventHandler(zaltemex44xcpnodeproperties_win_Enter);
                TabPagesCtrls.aTabRegs.sRegValName[i].Leave += new EventHandler(zaltemex44xcpnodeproperties_win_Leave);
            }

            for (int i = 0; i < TabPagesCtrls.aTabRegs.schkboxName.Count; i++)
            {
                TabPagesCtrls.aTabRegs.schkboxName[i].CheckedChanged += new EventHandler(zaltemex44xcpnodeproperties_win_CheckedChanged);
            }

            // Click handlers go on bit buttons 0 to 7 of sNewBitField.
            for (int i = 0; i < 8; i++)
            {
                TabPagesCtrls.aTabRegBitFields.sNewBitField[i].Click += new EventHandler(Bt_BitFld_Click);
            }
        }

        /// <summary>
        /// Selects the two characters after the "0x" prefix, e.g. "00" in "0x00FF", so typing
        /// replaces the high digits.
        /// </summary>
        private void zaltemex44xcpnodeproperties_win_Enter(object sender, EventArgs e)
        {
            ((TextBoxBase)sender).Select(2, 2);
        }

        private void zaltemex44xcpnodeproperties_win_Leave(object sender, EventArgs e)
        {
            // Validate's result: 0 rejects the text, 3 and 4 mark signed input rewritten below.
            byte mode = 0;

            if (((TextBoxBase)sender).Text == "0x")
            {
                // RegViewCtrl.Focus() is called inside the test itself, so evaluating it moves
                // focus; the error is shown only when the tab control cannot take focus, after
                // which the box takes focus back with the caret at the end.
                if ((((TextBoxBase)sender).Text == "0x") & !RegViewCtrl.Focus())
                {
                    SigmaMessageBox.Show("Wrong Hex Format", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ((TextBoxBase)sender).Focus();
                    SendKeys.Send("{END}");
                }
                else if ((((TextBoxBase)sender).Text == "0x") & RegViewCtrl.Focus())
                {
                    ((TextBoxBase)sender).Focus();
                }

            }
            else if (((TextBoxBase)sender).Text.Length >= 3)
            {

                mode = Validate(((TextBoxBase)sender).Text);
                if (mode > 0)
                {
                    // Mode 3 keeps only the last character after a new "0x", so "+1234" becomes
                    // "0x4"; mode 4 swaps the leading sign for "0x", so "-1234" becomes "0x1234".
                    if (mode == 3)
                    {
                        ((TextBoxBase)sender).Text = "0x" + ((TextBoxBase)sender).Text.Substring(((TextBoxBase)sender).Text.Length - 1);
                    }
                    else if (mode == 4)
                    {
                        ((TextBoxBase)sender).Text = "0x" + ((TextBoxBase)sender).Text.Substring(1);
                    }
                    else
                    {
                        ((TextBoxBase)sender).Text = ((TextBoxBase)sender).Text;
                    }


                }
                else
                {
                    SigmaMessageBox.Show("Wrong Hex Format", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ((TextBoxBase)sender).Text = "0x";
                    ((TextBoxBase)sender).Focus();
                    SendKeys.Send("{END}");
                }

            }

            // The register row on the current tab is the box's place in the row list (the names
            // "texBoxRegVal_0", "chkbox_0", "RB_reg0" carry no third token to read it from).
            string[] sVal = ((TextBoxBase)sender).Name.Split('_');
            // The row is the box's position in sRegValName; the stored value of that row's
            // register is then read back.
            int tabIdx = RegViewCtrl.SelectedIndex;
            int regIdx = TabPagesCtrls.aTabRegs.sRegValName.IndexOf((TextBox)sender);
            uint m_LclRegAddr = a2b_getCurrRegDB(tabIdx, regIdx).nRegAddr;
            uint m_LcldTempVal = lclNode.a2b_getRegval(m_LclRegAddr);

            // Detaching first keeps the Text assignment below from firing TxtBoxReg_Selected_Val
            // and writing the value back; -= with a new delegate works because delegates to the
            // same method on the same object compare equal.
            TabPagesCtrls.aTabRegs.sRegValName[regIdx].Enter -= new EventHandler(zaltemex44xcpnodeproperties_win_Enter);
            TabPagesCtrls.aTabRegs.sRegValName[regIdx].Leave -= new EventHandler(zaltemex44xcpnodeproperties_win_Leave);
            TabPagesCtrls.aTabRegs.sRegValName[regIdx].TextChanged -= new EventHandler(TxtBoxReg_Selected_Val);


            // Whatever was typed, the box ends up showing the stored value as four hex digits,
            // e.g. 0x1F shows as "0x001F".
            TabPagesCtrls.aTabRegs.sRegValName[regIdx].Text = "0x" + string.Format("{0:X4}", m_LcldTempVal);

            TabPagesCtrls.aTabRegs.sRegValName[regIdx].Enter += new EventHandler(zaltemex44xcpnodeproperties_win_Enter);
            TabPagesCtrls.aTabRegs.sRegValName[regIdx].Leave += new EventHandler(zaltemex44xcpnodeproperties_win_Leave);
            TabPagesCtrls.aTabRegs.sRegValName[regIdx].TextChanged += new EventHandler(TxtBoxReg_Selected_Val);
        }

        /// <summary>
        /// Returns 0 for text under three characters or not matching any full pattern. The mode
        /// tests after that are unanchored and tried in order, so a "0" followed by a hex digit
        /// anywhere gives mode 2 before any sign check. Traced: "0x1F" gives 1, "012" gives 2,
        /// "+123" gives 3, "-123" gives 4, and "+12" gives 0 because modes 3 and 4 need at least
        /// three digits after the sign.
        /// </summary>
        private byte Validate(string text)
        {
            byte mode = 0;
            if (text.Length >= 3)
            {
                // The whole text must match one of the patterns; "0x" prefixed input counts as
                // mode 1, a leading zero without x as mode 2, a signed value of at least four hex
                // digits after the sign as mode 3 or 4, and anything else as 0 (rejected).
                if (Regex.IsMatch(text, "^[0][-+0-9A-Fa-f]*[0-9A-Fa-f]$") || Regex.IsMatch(text, "^[0][xX][0-9A-Fa-f]*[0-9A-Fa-f]$")
                    || Regex.IsMatch(text, "^[+][0-9A-Fa-f]*[0-9A-Fa-f]$") || Regex.IsMatch(text, "^[-][-+0-9A-Fa-f]*[0-9A-Fa-f]$"))
                {
                    if (Regex.IsMatch(text, "[0][xX][0-9A-Fa-f]*[0-9A-Fa-f]"))
                    {
                        mode = 1;
                    }
                    else if (Regex.IsMatch(text, "[0][-+0-9A-Fa-f]*[0-9A-Fa-f]"))
                    {
                        mode = 2;
                    }
                    else if (Regex.IsMatch(text, "[+][0-9A-Fa-f][0-9A-Fa-f][0-9A-Fa-f]*[0-9A-Fa-f]"))
                    {
                        mode = 3;
                    }
                    else if (Regex.IsMatch(text, "[-][0-9A-Fa-f][0-9A-Fa-f][0-9A-Fa-f]*[0-9A-Fa-f]"))
                    {
                        mode = 4;
                    }
                }
                else
                {
                    mode = 0;
                }

            }
            return mode;
        }

        private void zaltemex44xcpnodeproperties_win_CheckedChanged(object sender, EventArgs e)
        {
            string[] sVal;
            int tabIdx = nCurrSelTab;
            CheckBox cb = (CheckBox)sender;

            sVal = cb.Name.Split('_');
            // Row is the check box's position in schkboxName; aCheckBoxSel[tab] must already hold
            // at least that many entries, which RegviewSetup provides.
            int regIdx = TabPagesCtrls.aTabRegs.schkboxName.IndexOf(cb);

            aCheckBoxSel[tabIdx][regIdx] = cb.Checked;

        }

        private void Bt_BitFld_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;

            string name = bt.Name;
            string ntag = bt.Tag.ToString();

            string[] sVal = name.Split('_');
            int tabIdx = RegViewCtrl.SelectedIndex;
            int mbitctrl, regIdx;

            // regIdx is the bit number here (the button's position in the bit list), not a row.
            regIdx = TabPagesCtrls.aTabRegBitFields.sNewBitField.IndexOf(bt);

            ntag = (string)bt.Tag;

            string[] sVal1 = ntag.Split('_');
            // The bit number is the button's place in the bit list (UpdateSingleRegCntrl shows bit
            // n on sNewBitField[n]); the register row is the second token of its Tag "Rg_<row>".
            mbitctrl = Convert.ToInt32(sVal1[1]);

            aRegGUIComp TabPropWinCntrl = TabPagesCtrls.aTabRegs;

            // The row in the Tag picks the register, and its stored value is the base that the
            // toggle is applied to.
            uint m_LclRegAddr = a2b_getCurrRegDB(tabIdx, mbitctrl).nRegAddr;
            uint m_LcldTempVal = lclNode.a2b_getRegval(m_LclRegAddr);

            // The button's text is the bit's shown state: "0" sets the bit, e.g. bit 3 on 0x0010
            // gives 0x0018.
            if (bt.Text == "0")
            {
                bt.Text = "1";
                m_LcldTempVal |= 1u << regIdx;
            }
            else
            {
                bt.Text = "0";
                // Clearing ANDs with 0xFFFF XOR the bit mask, so clearing bit 4 of 0x0018 gives
                // 0x0008, and any bits above bit 15 are dropped as well.
                m_LcldTempVal &= (0xFFFF) ^ (1u << regIdx);
            }

            // TextChanged is detached so the field masking in TxtBoxReg_Selected_Val does not run
            // on this value; the toggled value is stored unmasked below.
            TabPropWinCntrl.sRegValName[mbitctrl].TextChanged -= new EventHandler(TxtBoxReg_Selected_Val);

            TabPropWinCntrl.sRegValName[mbitctrl].Text = "0x" + string.Format("{0:X4}", m_LcldTempVal);

            TabPropWinCntrl.sRegValName[mbitctrl].TextChanged += new EventHandler(TxtBoxReg_Selected_Val);

            lclNode.a2b_setRegval(m_LclRegAddr, m_LcldTempVal, 0u);
        }

        private void UpdateSingleRegCntrl(int nTabIdx, int nRegIdx)
        {
            // Redraws the image, description and bit strip for one row's register. Each pass first
            // resets all 16 bit buttons, then fills only bits covered by shown fields.
            aA2BRegsstruct sREG = a2b_getCurrRegDB(nTabIdx, nRegIdx);

            uint m_LcldTempVal = lclNode.a2b_getRegval(sREG.nRegAddr);

            var regImgName = sREG.aRegUID;
            // A UID that starts with a digit gets a leading "_" before the resource lookup, e.g.
            // "12AB" becomes "_12AB"; ResourceManager.GetObject returns null for an unknown name,
            // which leaves the picture empty.
            switch (regImgName.Substring(0, 1))
            {
                case "0":
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                    regImgName = "_" + regImgName;
                    break;
            }

            TabPagesCtrls.picBoxReg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            TabPagesCtrls.picBoxReg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            TabPagesCtrls.picBoxReg.Image = (System.Drawing.Image)Properties.Resources.ResourceManager.GetObject(regImgName);

            TabPagesCtrls.picBoxReg.SendToBack();

            TabPagesCtrls.lblRegDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            TabPagesCtrls.lblRegDesc.Font = new System.Drawing.Font("Calibri", 10F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TabPagesCtrls.lblRegDesc.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            TabPagesCtrls.lblRegDesc.AutoEllipsis = true;
            TabPagesCtrls.lblRegDesc.Text = sREG.sRegDoc;

            // Every bit button starts blank, grey and disabled; bits outside a shown field keep
            // this look.
            for (int i = 0; i < A2B_REG_WIDTH; i++)
            {
                Label bLab = TabPagesCtrls.aTabRegBitFields.sBitFieldName[i];
                bLab.AutoSize = true;
                bLab.Name = "Bit_Label_" + nTabIdx + "_" + i;
                bLab.Visible = true;
                bLab.Text = i.ToString();
                // Set the font for the label.
                bLab.Font = new System.Drawing.Font("Calibri", 10F,
                    System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                Button bBit = TabPagesCtrls.aTabRegBitFields.sNewBitField[i];
                // Bt_BitFld_Click reads the row back from this "Rg_<row>" tag.
                bBit.Tag = "Rg_" + nRegIdx;

                bBit.Enabled = false;
                bBit.Text = "";
                bBit.ForeColor = System.Drawing.Color.Black;
                bBit.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                bBit.BackColor = System.Drawing.Color.LightSlateGray;
                bBit.Visible = true;
            }



            for (int i = 0; i < sREG.aBitFields.Count; i++)
            {
                if (sREG.aBitFields[i].isPublic)
                {
                    string sfield = sREG.aBitFields[i].aBitField;

                    // Fields named in this list get no bit buttons; TxtBoxReg_Selected_Val skips
                    // the same list when building its write mask.
                    if (sfield != "SIGN_EXTEND" &&
                            sfield != "START_ADDRESS" &&
                            sfield != "END_ADDRESS" &&
                            sfield != "BLOCK_LENGTH" &&
                            sfield != "RESET_MODE" &&
                            sfield != "STOP_SIGN_ABORT" &&
                            sfield != "MSTR_MODE" &&
                            sfield != "MSTR_CYCLE" &&
                            sfield != "MSTR_BR_MODE" &&
                            sfield != "MSTR_CAPABILITY" &&
                            sfield != "LINK_LOSS_TYPE"
                        )
                    {
                        // A field covers bits nBitnum to nBitnum+nWidth-1, e.g. nBitnum 4 and
                        // nWidth 3 fill buttons 4, 5 and 6.
                        int i1 = sREG.aBitFields[i].nBitnum;
                        int w1 = sREG.aBitFields[i].nWidth;
                        int ini = i1;
                        int end = i1 + w1;
                        for (int j = ini; j < end; j++)
                        {
                            // Each button shows 1 or 0 for its bit and is enabled unless the
                            // field's access is "R".
                            uint m_LcldTempVal_masked = m_LcldTempVal & (1u << j);
                            if (sREG.aBitFields[i].sAccess != "R")
                            {
                                TabPagesCtrls.aTabRegBitFields.sNewBitField[j].Enabled = true;
                            }
                            else
                            {
                                TabPagesCtrls.aTabRegBitFields.sNewBitField[j].Enabled = false;
                            }
                            TabPagesCtrls.aTabRegBitFields.sNewBitField[j].Text = ((m_LcldTempVal_masked > 0) ? 1 : 0).ToString();
                            TabPagesCtrls.aTabRegBitFields.sNewBitField[j].BackColor = System.Drawing.Color.White;
                        }
                    }
                }

            }

            //2. resolve control that requires update

            Control lstCntrl = TabPagesCtrls.sTabPanels[1].Controls[0];
            // Scrolls the second panel back to its first control after the refresh.
            TabPagesCtrls.sTabPanels[1].ScrollControlIntoView(lstCntrl);

        }

        /// <summary>
        /// Removes all tab pages from the tab control.
        /// </summary>
        public void Clear_RegisterTabElements()
        {
            RegViewCtrl.Controls.Clear();
        }

        private void TxtBoxReg_Selected_Val(object sender, EventArgs e)
        {
            // && binds tighter than ||, so the test is false only for exactly "0x" and every other
            // text goes on.
            if ((((TextBoxBase)sender).Text.Length > 2) || ((((TextBoxBase)sender).Text.Length == 1) && (((TextBoxBase)sender).Text != "") || ((TextBoxBase)sender).Text != "0x"))
            {
                var txtName = (TextBox)sender;
                string[] sVal = (txtName.Name).Split('_');
                int tabIdx = RegViewCtrl.SelectedIndex;
                int regIdx = TabPagesCtrls.aTabRegs.sRegValName.IndexOf(txtName);
                uint tmp, m_LclRegAddr = 0;

                aRegGUIComp TabPropWinCntrl = TabPagesCtrls.aTabRegs;


                // All three handlers are detached while the text is rewritten here and reattached
                // at the end, so the rewrites below do not re-enter this method or the Leave
                // handler.
                TabPropWinCntrl.sRegValName[regIdx].Enter -= new EventHandler(zaltemex44xcpnodeproperties_win_Enter);
                TabPropWinCntrl.sRegValName[regIdx].Leave -= new EventHandler(zaltemex44xcpnodeproperties_win_Leave);
                TabPropWinCntrl.sRegValName[regIdx].TextChanged -= new EventHandler(TxtBoxReg_Selected_Val);

                if (txtName.Text.Length <= 2)
                {
                    txtName.Text = "0x";
                    txtName.Select(3, 0);
                    txtName.Focus();
                    SendKeys.Send("{END}");
                }

                // Only a nonzero Validate mode leads to a write; anything else resets the box to
                // "0x".
                if (Validate(txtName.Text) > 0)
                {
                    TabPropWinCntrl.sRegValName[regIdx].Select(txtName.Text.Length, 0);
                    TabPropWinCntrl.sRegValName[regIdx].SelectionLength = 0;

                    uint m_LclnumR = A2B_REG_WIDTH;
                    uint m_LclMaxNumR = (uint)Math.Pow(2, m_LclnumR);

                    try
                    {

                        // The "0x" prefix is stripped before parsing in base 16; if that throws,
                        // the whole text is parsed again.
                        tmp = Convert.ToUInt32(txtName.Text.Replace("0x", ""), 16);

                    }
                    catch
                    {
                        tmp = Convert.ToUInt32(txtName.Text, 16);
                    }

                    aA2BRegsstruct sREG = a2b_getCurrRegDB(tabIdx, regIdx);
                    m_LclRegAddr = sREG.nRegAddr;

                    uint local_tmp;
                    // Values of 65536 or more are clamped to 0xFFFF, and the box is rewritten to
                    // "0xFFFF".
                    if (tmp < m_LclMaxNumR)
                    {
                        local_tmp = tmp;// this is the number
                    }
                    else
                    {
                        local_tmp = m_LclMaxNumR - 1;// this is the number
                        txtName.Text = "0x" + string.Format("{0:X4}", local_tmp);
                    }


                    //handle field
                    int mask_field = 0;
                    // The write mask is the OR of the bits of every public field not in the
                    // excluded list; only those bits are kept.
                    for (int i = 0; i < sREG.aBitFields.Count; i++)
                    {
                        if (sREG.aBitFields[i].isPublic)
                        {
                            string sfield = sREG.aBitFields[i].aBitField;

                            int ilocBitnum = sREG.aBitFields[i].nBitnum;
                            int iWidth = sREG.aBitFields[i].nWidth;
                            int ini = ilocBitnum;
                            int end = ilocBitnum + iWidth;


                            if (sfield != "SIGN_EXTEND" &&
                                sfield != "START_ADDRESS" &&
                                sfield != "END_ADDRESS" &&
                                sfield != "BLOCK_LENGTH" &&
                                sfield != "RESET_MODE" &&
                                sfield != "STOP_SIGN_ABORT" &&
                                sfield != "MSTR_MODE" &&
                                sfield != "MSTR_CYCLE" &&
                                sfield != "MSTR_BR_MODE" &&
                                sfield != "MSTR_CAPABILITY" &&
                                sfield != "LINK_LOSS_TYPE"

                                )
                            {
                                for (int mi = ini; mi < end; mi++)
                                {
                                    mask_field |= 1 << mi;
                                }

                            }
                        }
                    }

                    // Example: fields on bits 0-3 and bit 8 give mask 0x010F, so typing 0xFFFF
                    // stores 0x010F. The box keeps the typed text until the Leave handler refills
                    // it from the stored value.
                    local_tmp &= (uint)mask_field;
                    lclNode.a2b_setRegval(m_LclRegAddr, local_tmp, 0u);

                    // The bit strip is redrawn only when the edited row is the one picked by its
                    // radio button.
                    if (nCurrRegIndSel == regIdx)
                    {
                        UpdateSingleRegCntrl(tabIdx, regIdx);
                    }
                }
                else
                {
                    txtName.Text = "0x";
                    txtName.Select(3, 0);
                    txtName.Focus();
                    SendKeys.Send("{END}");
                }

                TabPropWinCntrl.sRegValName[regIdx].Enter += new EventHandler(zaltemex44xcpnodeproperties_win_Enter);
                TabPropWinCntrl.sRegValName[regIdx].Leave += new EventHandler(zaltemex44xcpnodeproperties_win_Leave);
                TabPropWinCntrl.sRegValName[regIdx].TextChanged += new EventHandler(TxtBoxReg_Selected_Val);

            }
        }

        private void RadioBtnReg_Selected_Val(object sender, EventArgs e)
        {
            var rbname = (RadioButton)sender;
            // CheckedChanged fires for the button losing the check as well as the one gaining it;
            // only the newly checked one is handled.
            if (rbname.Checked)
            {
                string[] sVal;

                sVal = rbname.Name.Split('_');
                int tabIdx = RegViewCtrl.SelectedIndex;
                int mbitctrl = TabPagesCtrls.aTabRegs.sRbBtn.IndexOf(rbname);

                nCurrRegIndSel = mbitctrl;
                TabPagesCtrls.aTabRegs.sRbBtn[mbitctrl].Checked = true;
                bUpdateRegs = true;

                UpdateSingleRegCntrl(tabIdx, mbitctrl);
            }
        }

        /// <summary>
        /// Each checked row yields one word holding the address in the upper 16 bits and the value
        /// in the lower, e.g. address 0x12 with value 0x00AB gives 0x001200AB. Words go from
        /// regData[offset] on, so the array needs offset plus the checked count slots; the return
        /// is the number written.
        /// </summary>
        public uint RegistersCheckedForWrite(ref uint[] regData, uint offset)
        {
            uint setupRegCount = offset;

            int nRegIdx = 0;
            int nCbIdx = 0;

            for (int i = 0; i < CtrlModelBridge.Count(); i++)
            {
                nCbIdx = 0;
                for (int j = 0; j < CtrlModelBridge[i].nTabRegIndex.Count; j++)
                {

                    nRegIdx = CtrlModelBridge[i].nTabRegIndex[j];

                    // Row j of tab i is included when its check box is set, through
                    // CtrlModelBridge[i].nTabRegIndex[j].
                    if (aCheckBoxSel[i][j])
                    {

                        // nCbIdx stays 0, so the lookup always uses sub-group 0 of group i, which
                        // is indexed by the tab position.
                        uint m_regaddr = RegModel.RegDB[i].aRegisters[nCbIdx][nRegIdx].nRegAddr;
                        uint m_regdata = lclNode.a2b_getRegval(m_regaddr);

                        regData[setupRegCount++] = (m_regaddr << 16) | m_regdata;

                    }
                }
            }

            return setupRegCount - offset;

        }

        public void ReadAllSelectedRegisters(uint[] regAddr, uint nRegCount, string[] regParam)
        {
        }

        /// <summary>
        /// Writes only addresses, from array[offset] on, and records a matching tag for each in
        /// aReadRegSel; the return is the count written.
        /// </summary>
        public uint RegistersCheckedForRead(ref uint[] array, uint offset)
        {
            uint readRegCount = offset;
            int nRegIdx = 0;
            string regParam = "";
            int nTabFuncIndex = 0;
            int nCbIdx = 0;


            for (int i = 0; i < CtrlModelBridge.Count(); i++)
            {

                nTabFuncIndex = CtrlModelBridge[i].nTabFuncGrpIndex;
                nCbIdx = 0;
                for (int j = 0; j < CtrlModelBridge[i].nTabRegIndex.Count; j++)
                {

                    nRegIdx = CtrlModelBridge[i].nTabRegIndex[j];

                    if (aCheckBoxSel[i][j]) //for slave read
                    {

                        // Unlike the write path, the model group is nTabFuncGrpIndex from the
                        // bridge, not the tab position.
                        uint m_regaddr = RegModel.RegDB[nTabFuncIndex].aRegisters[nCbIdx][nRegIdx].nRegAddr;
                        array[readRegCount++] = m_regaddr;

                        // Example tag for group 2, register 5: "Tab_2_Reg_5_Group_0".
                        regParam = "Tab_" + nTabFuncIndex + "_Reg_" + nRegIdx + "_Group_" + nCbIdx;
                        this.aReadRegSel.Add(regParam);

                    }
                }
            }

            return readRegCount - offset;
        }

        /// <summary>
        /// Collects the address of every mapped row, checked or not, tab by tab and row by row,
        /// from sub-group 0 of each tab's nTabFuncGrpIndex group.
        /// </summary>
        public List<uint> GetAllRegistersAddr()
        {
            List<uint> ret = new List<uint>();

            int nRegIdx = 0;
            int nRegCount = 0;
            int nTabFuncIndex = 0;
            for (int i = 0; i < CtrlModelBridge.Count(); i++)
            {

                nTabFuncIndex = CtrlModelBridge[i].nTabFuncGrpIndex;
                nRegCount = 0;
                for (int j = 0; j < CtrlModelBridge[i].nTabRegIndex.Count; j++)
                {

                    nRegIdx = CtrlModelBridge[i].nTabRegIndex[j];


                    uint m_regaddr = RegModel.RegDB[nTabFuncIndex].aRegisters[nRegCount][nRegIdx].nRegAddr;
                    ret.Add(m_regaddr);


                }
            }

            return ret;

        }

        /// <summary>
        /// Order matters: the node and model are stored first because the indexing, the tab
        /// building and every handler read them.
        /// </summary>
        public void RegviewSetup(ref ADI_A2B_NODE lclNode, ref A2b243xRegModel RegModel)
        {
            this.lclNode = lclNode;
            this.RegModel = RegModel;

            // The master node type gets its own row indexing; every other type uses the slave
            // indexing.
            if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                Master_TabRegIndexing();
            }
            else
            {
                Slave_TabRegIndexing();
            }


            nMaxRegTab = TabPagesCtrls.aTabRegs.sRegName.Count;

            // One all-false array of nMaxRegTab entries per tab page, indexed later as
            // aCheckBoxSel[tab][row].
            for (int i = 0; i < Tabs.Count(); i++)
            {
                bool[] bTmpCheckBoxReadWrite = new bool[nMaxRegTab];
                bTmpCheckBoxReadWrite = Enumerable.Repeat<bool>(false, nMaxRegTab).ToArray();
                aCheckBoxSel.Add(bTmpCheckBoxReadWrite);
            }

            // Handlers are wired before the first tab is built, and the tab-change handler is
            // attached only after UpdatePropWindTabs and UpdateControls, so any index change
            // raised during those calls does not reach tabControl3_SelectedIndexChanged.
            UpdateEventHandlers();
            UpdatePropWindTabs(0, 0, null);
            UpdateControls(0, 0);

            //to update the Reg Value window

            RegViewCtrl.SelectedIndexChanged += new EventHandler(tabControl3_SelectedIndexChanged);

            // Layout of the tab control resumes only after all tabs and handlers are in place.
            RegViewCtrl.ResumeLayout();
        }
    }
}
