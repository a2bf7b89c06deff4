/*
 * Lays out the node properties window for one A2B node each time a node is shown. Register values
 * are loaded with the custom event handlers detached. Then either the master branch or the slave
 * branch hides, shows and moves register rows, GPIO indicators, audio groups and combo-box lists
 * according to the node type and part number. Row positions come from a few anchor rows placed at
 * scaled design coordinates, and each following row is offset by a pitch derived from the current
 * DPI, so a row's position depends on the rows assigned before it. Each branch numbers its own tab
 * order from zero. After the branch, shared steps set the show-all check box and read-only fields
 * from bDebug and bChckBxVisibilityStatus, call UpdateAutoFillRegsStatus, copy the shared
 * automatic slot calculation flag into the slot enhancement controls, apply the AD2428-family
 * overrides last and give the Read button focus.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace A2B
{
    public partial class zaltemex42xnodeproperties_win : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds the register, GPIO and audio layout of this window for the given node. The
        /// master and slave branches each place every row they show, so the result doesn't depend
        /// on which node was shown before. Most rows are placed relative to the row above, so the
        /// order of the assignments matters: moving one anchor row shifts every row chained below
        /// it.
        /// </summary>
        private void UpdateDevicePropertiesWin(ref NodeProperties.ADI_A2B_NODE nNode)
        {
            // Both branches use this counter for tab numbering. The slave branch numbers in two
            // blocks with layout code between them, and both blocks must draw from this one
            // counter so the indexes stay consecutive.
            Int32 iTempCounter = 0;

            /* Clear event handler to avoid redundant value assignments */
            RemoveCustomEvents();
            // Handlers are detached while the register values are loaded, so filling the text
            // boxes doesn't fire change events back into the node. They must be reattached before
            // any user edit.
            UpdateRegisterValue(ref nNode);
            // From here on the handlers are attached again. A later change in this method to a
            // control that AssignCustomEvents hooks, such as a SelectedIndex, Text or Checked
            // assignment, reaches that handler.
            AssignCustomEvents();
            // The Read and Write buttons always stay in the tab cycle. Both branches give them the
            // two highest tab indexes, after the last register box.
            BtnRead.TabStop = true;
            BtnWrite.TabStop = true;

            // y is the vertical pitch between register rows. yData is the larger pitch between
            // GPIO indicator rows and for the data-sniff row. Both are whole pixels for the
            // current DPI.
            Int32 y, yData;
            // Row pitches are scaled from 96 dpi design values. At 96 dpi y is 26 and yData is 36.
            // At 144 dpi they become 39 and 54. The cast truncates, so at 120 dpi y is 32 (from
            // 32.5).
            y = (Int32)(CurrentAutoScaleDimensions.Height * 26f / 96);
            yData = (Int32)(CurrentAutoScaleDimensions.Height * 36f / 96);

            /* Updates the Device fields per selected node */
            if (nNode.eType == NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                /* Disable mailbox for Master node */
                tabControl2.Controls.Remove(tbPg_MailBox);
                // The mailbox and slot enhancement pages are removed for the master. Remove on a
                // control collection does nothing for a page that isn't in it, so showing a second
                // master leaves the tabs unchanged.
                tabControl2.Controls.Remove(taPg_SlotEnhance);
                // The slot enhancement page in the other tab control is taken out as well, so
                // neither tab control offers slot enhancement for the master.
                tabControl1.Controls.Remove(tb_GviewSlotEnhance);

                /* Hide panel associating with RR fields, addreses from being shown */
                panel_RRSlaveOnly.Visible = false;
                // The RR sync offset label and combo box are hidden together with the slave-only
                // RR panel, so no label is left without its box and no box without its label.
                lb_RRSyncOffset.Visible = false;
                Cb_RRSyncOffset.Visible = false;

                // The RR control group moves to the top of its container because the slave-only RR
                // panel above it is hidden for the master.
                gp_RRCTL.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(3, 24));


                /* Hide Auto Configure Node check boxes if node is Master */
                chkBxAutoConfigNode.Visible = false;

                // GPIO0 is disabled for the master.
                CmbBx_GPIO0.Enabled = false;  // there is no GPIO0 in default sigmastudio

                /* clear possibly remaining node specific settings in the Combo-Box */
                CmbBx_GPIO0.SelectedIndex = -1;
                // SelectedIndex -1 clears a selection left over from a previously shown node
                // before the placeholder text is set. If the order were reversed, the text could
                // be replaced by the old selection.
                CmbBx_GPIO0.Text = EncodedStrings.StringTable.Get(221310);

                /* Reset I2S Group box height for PDM features */
                gp_I2S.Height = (int)(CurrentAutoScaleDimensions.Height * 457 / 96);

                // The PDM group is shown on the master only for the AD2428 and AD2429. Both
                // branches assign it, so switching nodes never leaves a stale visibility.
                if (((nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428) ||
                    (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429)))
                {
                    gp_PDM.Visible = true;
                } else {
                    gp_PDM.Visible = false;
                }

                /* Hide Audio Error and Clock Interrupt Button and Label for Master Node */
                bt_SRFCRCError.Visible = false;
                // The SRF CRC error label goes with its button. Both stay hidden for the master,
                // and the slave branch shows them again one yData step below SRF miss.
                lb_SRFCRCError.Visible = false;
                // The master shows its I2C error, interrupt frame CRC, discovery completion and
                // slave interrupt indicators. Each chained assignment sets all four buttons, then
                // all four labels, to true.
                bt_I2CError.Visible = bt_InterruptFrameCRCError.Visible = bt_DiscoveryCompletion.Visible = bt_SlaveInterrupt.Visible = true;
                lb_I2CError.Visible = lb_InterruptFrameCRCError.Visible = lb_DiscoveryCompletion.Visible = lb_SlaveInterrupt.Visible = true;

                /* Hide IRQ0 to be listed in the GUI for Master since there is no GPIO0 in the Master node */
                bt_IO0.Visible = lb_IO0.Visible = false;

                // With IO0 hidden, IO1 takes the top slot of the GPIO interrupt column at the
                // scaled design point (354, 24). Each later button is yData below the one before.
                // At 96 dpi IO2 is 36 px below IO1 and IO7 is 6 × 36 = 216 px below it, so moving
                // IO1 moves the whole column.
                bt_IO1.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(354, 24));
                bt_IO2.Location = new System.Drawing.Point(bt_IO1.Location.X, bt_IO1.Location.Y + yData);
                bt_IO3.Location = new System.Drawing.Point(bt_IO2.Location.X, bt_IO2.Location.Y + yData);
                bt_IO4.Location = new System.Drawing.Point(bt_IO3.Location.X, bt_IO3.Location.Y + yData);
                bt_IO5.Location = new System.Drawing.Point(bt_IO4.Location.X, bt_IO4.Location.Y + yData);
                bt_IO6.Location = new System.Drawing.Point(bt_IO5.Location.X, bt_IO5.Location.Y + yData);
                bt_IO7.Location = new System.Drawing.Point(bt_IO6.Location.X, bt_IO6.Location.Y + yData);

                // The labels form a parallel column anchored at design point (303, 29), 51 units
                // left of and 5 units below the button anchor. They step by the same yData, so
                // each label stays level with its button.
                lb_IO1.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(303, 29));
                lb_IO2.Location = new System.Drawing.Point(lb_IO1.Location.X, lb_IO1.Location.Y + yData);
                lb_IO3.Location = new System.Drawing.Point(lb_IO2.Location.X, lb_IO2.Location.Y + yData);
                lb_IO4.Location = new System.Drawing.Point(lb_IO3.Location.X, lb_IO3.Location.Y + yData);
                lb_IO5.Location = new System.Drawing.Point(lb_IO4.Location.X, lb_IO4.Location.Y + yData);
                lb_IO6.Location = new System.Drawing.Point(lb_IO5.Location.X, lb_IO5.Location.Y + yData);
                lb_IO7.Location = new System.Drawing.Point(lb_IO6.Location.X, lb_IO6.Location.Y + yData);

                // The audio panel is placed 5 px below the TX interleave button, so its top tracks
                // that button's scaled size.
                panel_AudioConfig.Location = new Point(lb_TDMSlotSize.Location.X - 3, bt_TXInterleave.Location.Y + bt_TXInterleave.Size.Height + 5);    // Shifts the panel so contents do not overlap
                // Data sniff is placed one yData step below I2C early ack, and depends on that
                // control's current location.
                lb_EnableDataSniff.Location = new Point(lb_I2CEarlyAck.Location.X, lb_I2CEarlyAck.Location.Y + yData);
                // Like the label above it, the data-sniff button is chained from the I2C early ack
                // button, so both share one row one yData step below that row. If the early ack
                // controls are moved, these two must be placed after them.
                bt_EnableDataSniff.Location = new Point(bt_I2CEarlyAck.Location.X, bt_I2CEarlyAck.Location.Y + yData);

                /* Hide chip specific item for the Master Node */
                {
                    // The chip row is hidden, but its Location is still read further down, where
                    // the I2ccfg row copies it. Its position must therefore stay meaningful even
                    // while it is invisible.
                    chkBxChip.Visible = false;
                    chkBxChip.Enabled = false;
                    textBoxRegChip.Visible = false;
                    lblChipAddr.Visible = false;
                }

                // The Bcdnslots, Ldnslots and Lupslots rows are hidden for the master. Each hidden
                // check box is also disabled, following the pattern used for the hidden register
                // rows in this method.
                chkBxBcdnslots.Visible = false;
                chkBxBcdnslots.Enabled = false;
                textBoxRegBcdnslots.Visible = false;
                lblBcdnslotsAddr.Visible = false;

                chkBxLdnslots.Visible = false;
                chkBxLdnslots.Enabled = false;
                textBoxRegLdnslots.Visible = false;
                lblLdnslotsAddr.Visible = false;

                chkBxLupslots.Visible = false;
                chkBxLupslots.Enabled = false;
                textBoxRegLupslots.Visible = false;
                lblLupslotsAddr.Visible = false;

                // The I2srate and Syncoffset rows are hidden on the master. The slave branch
                // places and shows them only for the parts that use them.
                chkBxI2srate.Visible = false;
                chkBxI2srate.Enabled = false;
                textBoxRegI2srate.Visible = false;
                lblI2srateAddr.Visible = false;

                chkBxSyncoffset.Visible = false;
                chkBxSyncoffset.Enabled = false;
                textBoxRegSyncoffset.Visible = false;
                lblSyncoffsetAddr.Visible = false;

                // Linttype is hidden for the master. On slaves it is chained below Generr.
                chkBoxLinttype.Visible = false;
                chkBoxLinttype.Enabled = false;
                textBoxRegLinttype.Visible = false;
                lblLinttypeAddr.Visible = false;

                // disable prgbyslv fields for T0
                {
                    // The four prgbyslv check boxes are hidden but not disabled.
                    chkbx_prgbyslvAud.Visible = false;
                    chkbx_prgbyslv2.Visible = false;
                    chkbx_prgbyslv3.Visible = false;
                    chkbx_prgbyslv4.Visible = false;
                }

                // Dnslots is chained below Swctl, which keeps its designer position for the
                // master.
                lblDnslotsAddr.Location = new System.Drawing.Point(lblSwctlAddr.Location.X, lblSwctlAddr.Location.Y + y);
                chkBxDnslots.Location = new System.Drawing.Point(chkBxSwctl.Location.X, chkBxSwctl.Location.Y + y);
                textBoxRegDnslots.Location = new System.Drawing.Point(textBoxRegSwctl.Location.X, textBoxRegSwctl.Location.Y + y);

                // Each row copies X from the row above and adds y to its Y, separately for the
                // label, check box and text box. At 96 dpi, counting from Swctl, Dnslots is at
                // +26, Upslots +52, Respcycs +78, Slotfmt +104, Datctl +130, Control +156, Discvry
                // +182 and BmmCfg +208 px.
                lblUpslotsAddr.Location = new System.Drawing.Point(lblDnslotsAddr.Location.X, lblDnslotsAddr.Location.Y + y);
                chkBxUpslots.Location = new System.Drawing.Point(chkBxDnslots.Location.X, chkBxDnslots.Location.Y + y);
                textBoxRegUpslots.Location = new System.Drawing.Point(textBoxRegDnslots.Location.X, textBoxRegDnslots.Location.Y + y);

                lblRespcycsAddr.Location = new System.Drawing.Point(lblUpslotsAddr.Location.X, lblUpslotsAddr.Location.Y + y);
                chkBxRespcycs.Location = new System.Drawing.Point(chkBxUpslots.Location.X, chkBxUpslots.Location.Y + y);
                textBoxRegRespcycs.Location = new System.Drawing.Point(textBoxRegUpslots.Location.X, textBoxRegUpslots.Location.Y + y);

                lblSlotfmtAddr.Location = new System.Drawing.Point(lblRespcycsAddr.Location.X, lblRespcycsAddr.Location.Y + y);
                chkBxSlotfmt.Location = new System.Drawing.Point(chkBxRespcycs.Location.X, chkBxRespcycs.Location.Y + y);
                textBoxRegSlotfmt.Location = new System.Drawing.Point(textBoxRegRespcycs.Location.X, textBoxRegRespcycs.Location.Y + y);

                lblDatctlAddr.Location = new System.Drawing.Point(lblSlotfmtAddr.Location.X, lblSlotfmtAddr.Location.Y + y);
                chkBxDatctl.Location = new System.Drawing.Point(chkBxSlotfmt.Location.X, chkBxSlotfmt.Location.Y + y);
                textBoxRegDatctl.Location = new System.Drawing.Point(textBoxRegSlotfmt.Location.X, textBoxRegSlotfmt.Location.Y + y);

                // Control and Discvry appear in the first column on the master. On slaves Discvry
                // is always hidden, and Control appears only on Chiron parts.
                lblControlAddr.Location = new System.Drawing.Point(lblDatctlAddr.Location.X, lblDatctlAddr.Location.Y + y);
                chkBxControl.Location = new System.Drawing.Point(chkBxDatctl.Location.X, chkBxDatctl.Location.Y + y);
                textBoxRegControl.Location = new System.Drawing.Point(textBoxRegDatctl.Location.X, textBoxRegDatctl.Location.Y + y);

                lblDiscvryAddr.Location = new System.Drawing.Point(lblControlAddr.Location.X, lblControlAddr.Location.Y + y);
                chkBxDiscvry.Location = new System.Drawing.Point(chkBxControl.Location.X, chkBxControl.Location.Y + y);
                textBoxRegDiscvry.Location = new System.Drawing.Point(textBoxRegControl.Location.X, textBoxRegControl.Location.Y + y);

                lblBmmCfg.Location = new System.Drawing.Point(lblDiscvryAddr.Location.X, lblDiscvryAddr.Location.Y + y);
                chkBoxBmmCfg.Location = new System.Drawing.Point(chkBxDiscvry.Location.X, chkBxDiscvry.Location.Y + y);
                textBoxRegBmmCfg.Location = new System.Drawing.Point(textBoxRegDiscvry.Location.X, textBoxRegDiscvry.Location.Y + y);

                // Intstat anchors the second register column at a fixed scaled position. The
                // interrupt, mask and bus-error rows below are chained from it.
                lblIntstatAddr.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(225, 48));
                // The check box and text box of the Intstat row get their own scaled points, (51,
                // 46) and (353, 44), instead of offsets from the label. If this row is changed,
                // all three must be moved together.
                chkBxIntstat.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(51, 46));
                textBoxRegIntstat.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(353, 44));

                lblRaiseAddr.Location = new System.Drawing.Point(lblBecntAddr.Location.X, lblBecntAddr.Location.Y + y);
                chkBxRaise.Location = new System.Drawing.Point(chkBxBecnt.Location.X, chkBxBecnt.Location.Y + y);
                textBoxRegRaise.Location = new System.Drawing.Point(textBoxRegBecnt.Location.X, textBoxRegBecnt.Location.Y + y);

                lblGenerrAddr.Location = new System.Drawing.Point(lblRaiseAddr.Location.X, lblRaiseAddr.Location.Y + y);
                chkBxGenerr.Location = new System.Drawing.Point(chkBxRaise.Location.X, chkBxRaise.Location.Y + y);
                textBoxRegGenerr.Location = new System.Drawing.Point(textBoxRegRaise.Location.X, textBoxRegRaise.Location.Y + y);

                // Intsrc is the first row below the Intstat anchor. At 96 dpi the chain puts
                // Intsrc at +26, Inttype +52, Intpnd0 +78, Intpnd1 +104, Intpnd2 +130, Intmsk0
                // +156, Intmsk1 +182, Intmsk2 +208, Becctl +234, Becnt +260, Raise +286 and Generr
                // +312 px below Intstat.
                lblIntsrcAddr.Location = new System.Drawing.Point(lblIntstatAddr.Location.X, lblIntstatAddr.Location.Y + y);
                chkBxIntsrc.Location = new System.Drawing.Point(chkBxIntstat.Location.X, chkBxIntstat.Location.Y + y);
                textBoxRegIntsrc.Location = new System.Drawing.Point(textBoxRegIntstat.Location.X, textBoxRegIntstat.Location.Y + y);

                // Discstat is chained below the Node row in the first column, not the interrupt
                // column.
                lblDiscstatAddr.Location = new System.Drawing.Point(lblNodeAddr.Location.X, lblNodeAddr.Location.Y + y);
                // The Node row itself is not moved in this method, so Discstat follows wherever
                // chkBxNode, lblNodeAddr and textBoxRegNode currently are.
                chkBxDiscstat.Location = new System.Drawing.Point(chkBxNode.Location.X, chkBxNode.Location.Y + y);
                textBoxRegDiscstat.Location = new System.Drawing.Point(textBoxRegNode.Location.X, textBoxRegNode.Location.Y + y);

                // Inttype continues the Intstat column from Intsrc. It is not chained from
                // Discstat, which sits in the other column.
                lblInttypeAddr.Location = new System.Drawing.Point(lblIntsrcAddr.Location.X, lblIntsrcAddr.Location.Y + y);
                chkBxInttype.Location = new System.Drawing.Point(chkBxIntsrc.Location.X, chkBxIntsrc.Location.Y + y);
                textBoxRegInttype.Location = new System.Drawing.Point(textBoxRegIntsrc.Location.X, textBoxRegIntsrc.Location.Y + y);

                // On the master the Intpnd rows and the Intmsk rows come in sets of three. Slaves
                // show only the first two of each.
                lblIntpnd0Addr.Location = new System.Drawing.Point(lblInttypeAddr.Location.X, lblInttypeAddr.Location.Y + y);
                chkBxIntpnd0.Location = new System.Drawing.Point(chkBxInttype.Location.X, chkBxInttype.Location.Y + y);
                textBoxRegIntpnd0.Location = new System.Drawing.Point(textBoxRegInttype.Location.X, textBoxRegInttype.Location.Y + y);

                lblIntpnd1Addr.Location = new System.Drawing.Point(lblIntpnd0Addr.Location.X, lblIntpnd0Addr.Location.Y + y);
                chkBxIntpnd1.Location = new System.Drawing.Point(chkBxIntpnd0.Location.X, chkBxIntpnd0.Location.Y + y);
                textBoxRegIntpnd1.Location = new System.Drawing.Point(textBoxRegIntpnd0.Location.X, textBoxRegIntpnd0.Location.Y + y);

                lblIntpnd2Addr.Location = new System.Drawing.Point(lblIntpnd1Addr.Location.X, lblIntpnd1Addr.Location.Y + y);
                chkBxIntpnd2.Location = new System.Drawing.Point(chkBxIntpnd1.Location.X, chkBxIntpnd1.Location.Y + y);
                textBoxRegIntpnd2.Location = new System.Drawing.Point(textBoxRegIntpnd1.Location.X, textBoxRegIntpnd1.Location.Y + y);

                lblIntmsk0Addr.Location = new System.Drawing.Point(lblIntpnd2Addr.Location.X, lblIntpnd2Addr.Location.Y + y);
                chkBxIntmsk0.Location = new System.Drawing.Point(chkBxIntpnd2.Location.X, chkBxIntpnd2.Location.Y + y);
                textBoxRegIntmsk0.Location = new System.Drawing.Point(textBoxRegIntpnd2.Location.X, textBoxRegIntpnd2.Location.Y + y);

                lblIntmsk1Addr.Location = new System.Drawing.Point(lblIntmsk0Addr.Location.X, lblIntmsk0Addr.Location.Y + y);
                chkBxIntmsk1.Location = new System.Drawing.Point(chkBxIntmsk0.Location.X, chkBxIntmsk0.Location.Y + y);
                textBoxRegIntmsk1.Location = new System.Drawing.Point(textBoxRegIntmsk0.Location.X, textBoxRegIntmsk0.Location.Y + y);

                lblIntmsk2Addr.Location = new System.Drawing.Point(lblIntmsk1Addr.Location.X, lblIntmsk1Addr.Location.Y + y);
                chkBxIntmsk2.Location = new System.Drawing.Point(chkBxIntmsk1.Location.X, chkBxIntmsk1.Location.Y + y);
                textBoxRegIntmsk2.Location = new System.Drawing.Point(textBoxRegIntmsk1.Location.X, textBoxRegIntmsk1.Location.Y + y);

                // Becctl and Becnt follow the three mask rows. At 96 dpi Becctl is 234 px and
                // Becnt 260 px below Intstat.
                lblBecctlAddr.Location = new System.Drawing.Point(lblIntmsk2Addr.Location.X, lblIntmsk2Addr.Location.Y + y);
                chkBxBecctl.Location = new System.Drawing.Point(chkBxIntmsk2.Location.X, chkBxIntmsk2.Location.Y + y);
                textBoxRegBecctl.Location = new System.Drawing.Point(textBoxRegIntmsk2.Location.X, textBoxRegIntmsk2.Location.Y + y);

                // Becnt gets its master position here from Becctl. Raise and Generr are chained
                // from Becnt just below, so they must be assigned after this row.
                lblBecntAddr.Location = new System.Drawing.Point(lblBecctlAddr.Location.X, lblBecctlAddr.Location.Y + y);
                chkBxBecnt.Location = new System.Drawing.Point(chkBxBecctl.Location.X, chkBxBecctl.Location.Y + y);
                textBoxRegBecnt.Location = new System.Drawing.Point(textBoxRegBecctl.Location.X, textBoxRegBecctl.Location.Y + y);

                lblRaiseAddr.Location = new System.Drawing.Point(lblBecntAddr.Location.X, lblBecntAddr.Location.Y + y);
                chkBxRaise.Location = new System.Drawing.Point(chkBxBecnt.Location.X, chkBxBecnt.Location.Y + y);
                textBoxRegRaise.Location = new System.Drawing.Point(textBoxRegBecnt.Location.X, textBoxRegBecnt.Location.Y + y);

                lblGenerrAddr.Location = new System.Drawing.Point(lblRaiseAddr.Location.X, lblRaiseAddr.Location.Y + y);
                chkBxGenerr.Location = new System.Drawing.Point(chkBxRaise.Location.X, chkBxRaise.Location.Y + y);
                textBoxRegGenerr.Location = new System.Drawing.Point(textBoxRegRaise.Location.X, textBoxRegRaise.Location.Y + y);

                // I2ccfg takes over the position of the hidden Chip row, so the audio rows chained
                // below it start where the chip row would have been.
                lblI2ccfgAddr.Location = new System.Drawing.Point(lblChipAddr.Location.X, lblChipAddr.Location.Y);
                chkBxI2ccfg.Location = new System.Drawing.Point(chkBxChip.Location.X, chkBxChip.Location.Y);
                // The text box of the I2ccfg row is textBoxRegConfig. It is the box numbered as
                // Config in the tab order below.
                textBoxRegConfig.Location = new System.Drawing.Point(textBoxRegChip.Location.X, textBoxRegChip.Location.Y);

                /* lblPllctlAddr, chkBxPllctl, textBoxRegPllctl belongs to Chiron registers only, hence are not assigned to 'Split Link' datasheet */
                if (lclNode.IsChiron())
                {
                    /* assign lblPllctlAddr, chkBxPllctl, textBoxRegPllctl for Chiron */
                    lblPllctlAddr.Location = new System.Drawing.Point(lblI2ccfgAddr.Location.X, lblI2ccfgAddr.Location.Y + y);
                    chkBxPllctl.Location = new System.Drawing.Point(chkBxI2ccfg.Location.X, chkBxI2ccfg.Location.Y + y);
                    textBoxRegPllctl.Location = new System.Drawing.Point(textBoxRegConfig.Location.X, textBoxRegConfig.Location.Y + y);

                    // Here I2sgcfg sits under Pllctl, one row lower than in the other arm. At 96
                    // dpi it is 52 px below I2ccfg on Chiron parts and 26 px below it otherwise,
                    // and every row chained after it shifts by the same amount.
                    lblI2sgcfgAddr.Location = new System.Drawing.Point(lblPllctlAddr.Location.X, lblPllctlAddr.Location.Y + y);
                    chkBxI2sgcfg.Location = new System.Drawing.Point(chkBxPllctl.Location.X, chkBxPllctl.Location.Y + y);
                    textBoxRegI2sgcfg.Location = new System.Drawing.Point(textBoxRegPllctl.Location.X, textBoxRegPllctl.Location.Y + y);

                }
                /* except for lblPllctlAddr, chkBxPllctl, textBoxRegPllctl belongs to Chiron registers only, hence are not assigned to 'Split Link' datasheet */
                else
                {
                    /* reassign lblI2sgcfgAddr, chkBxI2sgcfg, textBoxRegI2sgcfg for Split Link(ignoring lblPllctlAddr, chkBxPllctl, textBoxRegPllctl which are not needed) */
                    lblI2sgcfgAddr.Location = new System.Drawing.Point(lblI2ccfgAddr.Location.X, lblI2ccfgAddr.Location.Y + y);
                    chkBxI2sgcfg.Location = new System.Drawing.Point(chkBxI2ccfg.Location.X, chkBxI2ccfg.Location.Y + y);
                    textBoxRegI2sgcfg.Location = new System.Drawing.Point(textBoxRegConfig.Location.X, textBoxRegConfig.Location.Y + y);
                }

                // From I2scfg on, the chain no longer depends on the Chiron test. It simply
                // follows wherever I2sgcfg was placed.
                lblI2scfgAddr.Location = new System.Drawing.Point(lblI2sgcfgAddr.Location.X, lblI2sgcfgAddr.Location.Y + y);
                chkBxI2scfg.Location = new System.Drawing.Point(chkBxI2sgcfg.Location.X, chkBxI2sgcfg.Location.Y + y);
                textBoxRegI2scfg.Location = new System.Drawing.Point(textBoxRegI2sgcfg.Location.X, textBoxRegI2sgcfg.Location.Y + y);

                lblI2stxoffsetAddr.Location = new System.Drawing.Point(lblI2scfgAddr.Location.X, lblI2scfgAddr.Location.Y + y);
                chkBxI2stxoffset.Location = new System.Drawing.Point(chkBxI2scfg.Location.X, chkBxI2scfg.Location.Y + y);
                textBoxRegI2stxoffset.Location = new System.Drawing.Point(textBoxRegI2scfg.Location.X, textBoxRegI2scfg.Location.Y + y);

                // I2srxoffset is the last row before the Pdmctl decision, and both arms below
                // chain from it.
                lblI2srxoffsetAddr.Location = new System.Drawing.Point(lblI2stxoffsetAddr.Location.X, lblI2stxoffsetAddr.Location.Y + y);
                chkBxI2srxoffset.Location = new System.Drawing.Point(chkBxI2stxoffset.Location.X, chkBxI2stxoffset.Location.Y + y);
                textBoxRegI2srxoffset.Location = new System.Drawing.Point(textBoxRegI2stxoffset.Location.X, textBoxRegI2stxoffset.Location.Y + y);

                // Pdmctl is shown only for these parts. For the others it is hidden and Errmgmt
                // moves up into its place.
                if (((nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425) ||
                     (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428) ||
                     (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429)))
                {
                    // For these three parts Pdmctl follows I2srxoffset and Errmgmt follows Pdmctl.
                    // At 96 dpi Errmgmt ends up 52 px below I2srxoffset here, but only 26 px below
                    // it in the other arm.
                    lblPdmctlAddr.Location = new System.Drawing.Point(lblI2srxoffsetAddr.Location.X, lblI2srxoffsetAddr.Location.Y + y);
                    chkBxPdmctl.Location = new System.Drawing.Point(chkBxI2srxoffset.Location.X, chkBxI2srxoffset.Location.Y + y);
                    textBoxRegPdmctl.Location = new System.Drawing.Point(textBoxRegI2srxoffset.Location.X, textBoxRegI2srxoffset.Location.Y + y);

                    lblErrmgmtAddr.Location = new System.Drawing.Point(lblPdmctlAddr.Location.X, lblPdmctlAddr.Location.Y + y);
                    chkBxErrmgmt.Location = new System.Drawing.Point(chkBxPdmctl.Location.X, chkBxPdmctl.Location.Y + y);
                    textBoxRegErrmgmt.Location = new System.Drawing.Point(textBoxRegPdmctl.Location.X, textBoxRegPdmctl.Location.Y + y);

                } else {
                    // Hiding Pdmctl frees its row. Its Location is left as it was, because nothing
                    // below chains from it in this arm.
                    lblPdmctlAddr.Visible = false;
                    chkBxPdmctl.Visible = false;
                    chkBxPdmctl.Enabled = false;
                    textBoxRegPdmctl.Visible = false;

                    lblErrmgmtAddr.Location = new System.Drawing.Point(lblI2srxoffsetAddr.Location.X, lblI2srxoffsetAddr.Location.Y + y);
                    chkBxErrmgmt.Location = new System.Drawing.Point(chkBxI2srxoffset.Location.X, chkBxI2srxoffset.Location.Y + y);
                    textBoxRegErrmgmt.Location = new System.Drawing.Point(textBoxRegI2srxoffset.Location.X, textBoxRegI2srxoffset.Location.Y + y);
                }


                // I2stest follows Errmgmt, so it inherits the one-row shift produced by the Pdmctl
                // choice above.
                lblI2stestAddr.Location = new System.Drawing.Point(lblErrmgmtAddr.Location.X, lblErrmgmtAddr.Location.Y + y);
                chkBxI2stest.Location = new System.Drawing.Point(chkBxErrmgmt.Location.X, chkBxErrmgmt.Location.Y + y);
                textBoxRegI2stest.Location = new System.Drawing.Point(textBoxRegErrmgmt.Location.X, textBoxRegErrmgmt.Location.Y + y);

                lblI2stestAddr.Location = new System.Drawing.Point(lblErrmgmtAddr.Location.X, lblErrmgmtAddr.Location.Y + y);
                chkBxI2stest.Location = new System.Drawing.Point(chkBxErrmgmt.Location.X, chkBxErrmgmt.Location.Y + y);
                textBoxRegI2stest.Location = new System.Drawing.Point(textBoxRegErrmgmt.Location.X, textBoxRegErrmgmt.Location.Y + y);

                // I2srrate and I2srrctl continue the chain. The rows hidden just below are not
                // moved.
                lblI2srrateAddr.Location = new System.Drawing.Point(lblI2stestAddr.Location.X, lblI2stestAddr.Location.Y + y);
                chkBoxI2srrate.Location = new System.Drawing.Point(chkBxI2stest.Location.X, chkBxI2stest.Location.Y + y);
                textBoxRegI2srrate.Location = new System.Drawing.Point(textBoxRegI2stest.Location.X, textBoxRegI2stest.Location.Y + y);
                // I2srrctl closes the master register chain two y steps below I2stest, which is 52
                // px at 96 dpi.
                lblI2srrctlAddr.Location = new System.Drawing.Point(lblI2srrateAddr.Location.X, lblI2srrateAddr.Location.Y + y);
                chkBoxI2srrctl.Location = new System.Drawing.Point(chkBoxI2srrate.Location.X, chkBoxI2srrate.Location.Y + y);
                textBoxRegI2srrctl.Location = new System.Drawing.Point(textBoxRegI2srrate.Location.X, textBoxRegI2srrate.Location.Y + y);

                // The master has no I2srrsoffs or SusCfg rows. Disabling the check boxes as well
                // as hiding them keeps them out of any enabled-state handling.
                lblI2srrsoffsAddr.Visible = false;
                chkBoxI2srrsoffs.Visible = false;
                chkBoxI2srrsoffs.Enabled = false;
                textBoxRegI2srrsoffs.Visible = false;
                lblSusCfgAddr.Visible = false;
                chkBoxSusCfg.Visible = false;
                chkBoxSusCfg.Enabled = false;
                textBoxRegSusCfg.Visible = false;


                // Tab indexes are numbered from zero in the same order as the global event index.
                // Adding, removing or reordering a line here shifts every later index and breaks
                // that match.
                iTempCounter = 0;    // To keep accordance between global event index variable and tabIndex property

                    // Tab stops are switched on for every register box that takes part in the
                    // master tab order. Windows Forms tab navigation passes over hidden or
                    // disabled controls even when TabStop is set, so a box hidden for this part is
                    // skipped.
                    textBoxRegNodeadr.TabStop = true;
                    textBoxRegSwctl.TabStop = true;
                    textBoxRegRespcycs.TabStop = true;
                    textBoxRegSlotfmt.TabStop = true;
                    textBoxRegDatctl.TabStop = true;
                    textBoxRegControl.TabStop = true;
                    textBoxRegDiscstat.TabStop = true;
                    textBoxRegIntpnd0.TabStop = true;
                    textBoxRegIntpnd1.TabStop = true;
                    textBoxRegIntpnd2.TabStop = true;
                    textBoxRegIntmsk0.TabStop = true;
                    textBoxRegIntmsk1.TabStop = true;
                    textBoxRegIntmsk2.TabStop = true;
                    textBoxRegBecctl.TabStop = true;
                    textBoxRegBecnt.TabStop = true;
                    textBoxRegRaise.TabStop = true;
                    textBoxRegGenerr.TabStop = true;
                    textBoxRegConfig.TabStop = true;
                    textBoxRegI2sgcfg.TabStop = true;
                    textBoxRegI2scfg.TabStop = true;
                    textBoxRegI2stxoffset.TabStop = true;
                    textBoxRegI2srxoffset.TabStop = true;
                    textBoxRegPdmctl.TabStop = true;
                    textBoxRegErrmgmt.TabStop = true;
                    textBoxRegI2stest.TabStop = true;
                    textBoxRegTestmode.TabStop = true;
                    textBoxRegGpiodat.TabStop = true;
                    textBoxRegGpiodatset.TabStop = true;
                    textBoxRegGpiodatclr.TabStop = true;
                    textBoxRegGpiooen.TabStop = true;
                    textBoxRegGpioien.TabStop = true;
                    textBoxRegPinten.TabStop = true;
                    textBoxRegPintinv.TabStop = true;
                    textBoxRegPincfg.TabStop = true;

                // Numbered in order: Nodeadr gets 0, Generr 16, Config 17, Pdmctl 22, Clk1cfg 26
                // and Pincfg 34. The Read and Write buttons get 35 and 36, so they are reached
                // after all register boxes.
                textBoxRegNodeadr.TabIndex = iTempCounter++;
                textBoxRegSwctl.TabIndex = iTempCounter++;
                textBoxRegRespcycs.TabIndex = iTempCounter++;
                textBoxRegSlotfmt.TabIndex = iTempCounter++;
                textBoxRegDatctl.TabIndex = iTempCounter++;
                textBoxRegControl.TabIndex = iTempCounter++;
                textBoxRegDiscstat.TabIndex = iTempCounter++;
                textBoxRegIntpnd0.TabIndex = iTempCounter++;
                textBoxRegIntpnd1.TabIndex = iTempCounter++;
                textBoxRegIntpnd2.TabIndex = iTempCounter++;
                textBoxRegIntmsk0.TabIndex = iTempCounter++;
                textBoxRegIntmsk1.TabIndex = iTempCounter++;
                textBoxRegIntmsk2.TabIndex = iTempCounter++;
                textBoxRegBecctl.TabIndex = iTempCounter++;
                textBoxRegBecnt.TabIndex = iTempCounter++;
                textBoxRegRaise.TabIndex = iTempCounter++;
                textBoxRegGenerr.TabIndex = iTempCounter++;
                textBoxRegConfig.TabIndex = iTempCounter++;
                textBoxRegI2sgcfg.TabIndex = iTempCounter++;
                textBoxRegI2scfg.TabIndex = iTempCounter++;
                textBoxRegI2stxoffset.TabIndex = iTempCounter++;
                textBoxRegI2srxoffset.TabIndex = iTempCounter++;
                textBoxRegPdmctl.TabIndex = iTempCounter++;
                textBoxRegErrmgmt.TabIndex = iTempCounter++;
                textBoxRegI2stest.TabIndex = iTempCounter++;
                textBoxRegTestmode.TabIndex = iTempCounter++;
                textBoxRegClk1cfg.TabIndex = iTempCounter++;
                textBoxRegGpiodat.TabIndex = iTempCounter++;
                textBoxRegGpiodatset.TabIndex = iTempCounter++;
                textBoxRegGpiodatclr.TabIndex = iTempCounter++;
                textBoxRegGpiooen.TabIndex = iTempCounter++;
                textBoxRegGpioien.TabIndex = iTempCounter++;
                textBoxRegPinten.TabIndex = iTempCounter++;
                textBoxRegPintinv.TabIndex = iTempCounter++;
                textBoxRegPincfg.TabIndex = iTempCounter++;
                BtnRead.TabIndex = iTempCounter++;
                // BtnWrite takes the highest index, 36, so it is the last control reached with
                // Tab.
                BtnWrite.TabIndex = iTempCounter++;

                // The AD2423 master offers one clock option fewer on GPIO5 and GPIO6. The lists
                // are cleared first, so repeated calls don't append duplicates.
                if (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423)
                {
                    // Both arms clear the lists before adding to them, so the lists are rebuilt
                    // each time this runs. Clearing also removes whatever item was selected.
                    CmbBx_GPIO5.Items.Clear();
                    CmbBx_GPIO6.Items.Clear();

                    // The item order fixes each option's index. IRQ0EN0 is 0, IRQ1EN0 is 1 and
                    // DATA is 2 in every list built here, and the clock option follows at 3.
                    CmbBx_GPIO5.Items.AddRange(new object[] { "IRQ0EN0", "IRQ1EN0", "DATA", "PDM_CLK" });
                    CmbBx_GPIO6.Items.AddRange(new object[] { "IRQ0EN0", "IRQ1EN0", "DATA", "PC_CLK" });
                } else {
                    CmbBx_GPIO5.Items.Clear();
                    CmbBx_GPIO6.Items.Clear();

                    // For the other master parts, GPIO5 and GPIO6 get five entries each, so
                    // indexes 0 to 4 are valid.
                    CmbBx_GPIO5.Items.AddRange(new object[] { "IRQ0EN0", "IRQ1EN0", "DATA", "PDM_CLK", "PC_CLK" });
                    CmbBx_GPIO6.Items.AddRange(new object[] { "IRQ0EN0", "IRQ1EN0", "DATA", "PC_CLK", "PC_CLK" });
                }

                // The master I2C field is both disabled and hidden. The bus I2C field is only
                // disabled and stays visible.
                textBoxAdiA2bMasterI2C.Enabled = false;
                textBoxAdiA2bMasterI2C.Visible = false;   // the field description has been changed to 'Jumped to Addr :', hence shall be hidden
                textBoxAdiA2bBusI2C.Enabled = false;
            }
            else
            {
                /* Refreshing The Tdm Mode Combo Box To Normal Mode */
                {
                    // Removing an item that isn't in the list does nothing, so this is safe
                    // whether or not the master entries were added earlier.
                    cmBx_TDMMode.Items.Remove("TDM Mode = 4 TX Slot mode");
                    cmBx_TDMMode.Items.Remove("TDM16B Mode 4 channel Upstream");
                    cmBx_TDMMode.Items.Remove("TDM32B Mode 4 channel Upstream");
                }
                /* Resetting the visibility of below Regs */
                lb_I2SRate.Visible = cmBx_I2SRate.Visible = true;
                {
                    // The sync offset track bar, its label and its value box are shown for every
                    // slave and are placed below the audio panel further down.
                    trackBar_SyncOffset.Visible = lb_SyncOffset.Visible = true;
                    txtBx_SyncOffsetValue.Visible = true;

                    lb_ReduceRetransmit.Visible = bt_ReduceRetransmit.Visible = true; // reduce retransmit feature on the GUI
                }

                // The panel is placed as on the master: it starts 5 px below the bottom of the TX
                // interleave button, and its X is 3 px left of the TDM slot size label.
                panel_AudioConfig.Location = new Point(lb_TDMSlotSize.Location.X - 3, bt_TXInterleave.Location.Y + bt_TXInterleave.Size.Height + 5);  // Shifts the panel so contents do not overlap
                // The sync offset label and track bar follow the bottom of the audio panel, so the
                // panel must be placed first.
                lb_SyncOffset.Location = new Point(lb_I2SRate.Location.X, panel_AudioConfig.Location.Y + panel_AudioConfig.Size.Height + 20);
                // The track bar is 5 px higher than the label and 1 px right of the sync mode
                // button. For example, if the audio panel ends at Y 300, the label sits at 320,
                // the track bar at 315 and the value box at 318.
                trackBar_SyncOffset.Location = new Point(bt_SyncMode.Location.X + 1, panel_AudioConfig.Location.Y + panel_AudioConfig.Size.Height + 15);
                // The value box sits 97 px right of the label and 2 px higher. These offsets are
                // not scaled.
                txtBx_SyncOffsetValue.Location = new Point(lb_SyncOffset.Location.X + 97, lb_SyncOffset.Location.Y - 2);
                trackBar_TxOffset.Visible = trackBar_RxOffset.Visible = txtBx_RxOffsetValue.Visible = txtBx_TxOffsetValue.Visible = false;  // hide unused calibration offset tracking bars and values
                lb_TXTristateBefore.Visible = lb_TXTristateAfter.Visible = lb_TxOffset.Visible = lb_RxOffset.Visible = false;  // hide unused calibration offset status labels
                // The tristate buttons are hidden, but their locations are still read below to
                // place the clock sustain controls.
                bt_TXTristateAfter.Visible = bt_TXTristateBefore.Visible = false;
                // Clock sustain is shown for slaves. Its label and button move onto the tristate
                // slots next.
                lb_ClockSustain.Visible = bt_ClockSustain.Visible = true;

                // Clock sustain reuses the slots of the tristate controls, which are hidden just
                // above.
                lb_ClockSustain.Location = lb_TXTristateBefore.Location;
                bt_ClockSustain.Location = bt_TXTristateBefore.Location;

                // The PLL sustain check box and its GPIO combo box are made visible for every
                // slave part.
                chkBxSustainPLLonGPIO.Visible = true;
                CmbxSustainPLLonGPIO.Visible = true;

                // The AD2423 keeps the I2S group and drops PDM. The parts listed next get the
                // reverse: the PDM group takes the I2S position and the same scaled height.
                if ((nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423))
                {
                    // For the AD2423 the I2S group keeps its place and gets the same scaled height
                    // of 457 that the master uses. At 144 dpi that is 457 × 144 / 96 = 685.5,
                    // truncated to 685 px.
                    gp_PDM.Visible = false;
                    gp_I2S.Height = (int)(CurrentAutoScaleDimensions.Height * 457 / 96);
                }
                else if (((nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2421) ||
                    (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2422) ||
                    (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2426) ||
                    (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2427) ||
                    (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2420)))
                {
                    // The I2S group is hidden before its location is copied. A hidden control
                    // keeps its Location, so gp_PDM still lands where the I2S group was.
                    gp_I2S.Visible = false;
                    // The group size is scaled from 484×139 at 96 dpi. The height is then
                    // overridden to the scaled 457.
                    gp_PDM.Size = new Size(utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(484, 139)));
                    gp_PDM.Location = gp_I2S.Location;
                    gp_PDM.Height = (int)(CurrentAutoScaleDimensions.Height * 457 / 96);
                }

                // The Config Node group gets its slave caption from the string table.
                gp_ConfigNode.Text = EncodedStrings.StringTable.Get(277862);
                // The width and height come from the scaled 484 × 139 design size. The height is
                // replaced a few lines below.
                gp_ConfigNode.Size = new Size(utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(484, 139)));
                // The I2C interface frequency, superframe rate and cable length fields are shown
                // in the Config Node group for slaves.
                lb_I2CInterfaceFrequency.Visible = lb_SuperframeRate.Visible = true;
                cb_I2CInterfaceFrequency.Visible = cb_SuperframeRate.Visible = true;
                lbCableLength.Visible = nup_CableLen.Visible = true;
                // The height of 172 at 96 dpi makes room for the response cycles row that is added
                // to the group below.
                gp_ConfigNode.Height = (int)(CurrentAutoScaleDimensions.Height * 172 / 96);

                // The master response cycles label is shown and moved into the Config Node group,
                // where it sits under the superframe rate row.
                lblMasterRespcycs.Visible = true;
                // Adding the controls to the Config Node group reparents them, so the locations
                // set afterwards are relative to that group.
                gp_ConfigNode.Controls.Add(lblMasterRespcycs);
                gp_ConfigNode.Controls.Add(txtBxMasterRespCycs);

                lb_I2CEarlyAck.Visible = bt_I2CEarlyAck.Visible = gpRespCycs.Visible = false;  // this entire group box has been removed in V4 and merged its fields to Config Node GB
                // The data sniff controls are hidden along with the early ack controls. On the
                // master they are positioned from those controls.
                lb_EnableDataSniff.Visible = bt_EnableDataSniff.Visible = false;

                // The response cycles row is 35 px below the superframe rate row. This offset is
                // not scaled.
                lblMasterRespcycs.Location = new Point(lb_SuperframeRate.Location.X, lb_SuperframeRate.Location.Y + 35);
                // The text box lines up with the superframe rate combo box and the label with the
                // superframe rate label. For example, if the superframe rate label is at Y 80, the
                // response cycles label and box go to Y 115.
                txtBxMasterRespCycs.Location = new Point(cb_SuperframeRate.Location.X, cb_SuperframeRate.Location.Y + 35);

                // The common configuration and slot rate groups are hidden for slaves.
                gp_ConfigCommon.Visible = false;
                gp_SlotRate.Visible = false;

                /* temp update to eliminate sig fault */
                if (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2422 ||
                    nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2421 ||
                    nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2427 ||
                    nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2426)
                {
                    // The AD2422, AD2421, AD2427 and AD2426 offer no bit clock on GPIO4 and no
                    // frame clock on GPIO3, so those two lists end at DATA, index 2. Any index 3
                    // from a previous list is gone after Clear.
                    CmbBx_GPIO4.Items.Clear();
                    CmbBx_GPIO3.Items.Clear();
                    CmbBx_GPIO5.Items.Clear();
                    CmbBx_GPIO6.Items.Clear();

                    CmbBx_GPIO4.Items.AddRange(new object[] { "IRQ0EN0", "IRQ1EN0", "DATA" });
                    CmbBx_GPIO3.Items.AddRange(new object[] { "IRQ0EN0", "IRQ1EN0", "DATA" });
                    CmbBx_GPIO5.Items.AddRange(new object[] { "IRQ0EN0", "IRQ1EN0", "DATA", "PDM_CLK" });
                    CmbBx_GPIO6.Items.AddRange(new object[] { "IRQ0EN0", "IRQ1EN0", "DATA", "PC_CLK" });
                } else if (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423) {

                    // The AD2423 adds BCLK to GPIO4 and LRCLK to GPIO3 at index 3, while GPIO5 and
                    // GPIO6 keep one clock option each.
                    CmbBx_GPIO4.Items.Clear();
                    CmbBx_GPIO3.Items.Clear();
                    CmbBx_GPIO5.Items.Clear();
                    CmbBx_GPIO6.Items.Clear();

                    CmbBx_GPIO4.Items.AddRange(new object[] { "IRQ0EN0", "IRQ1EN0", "DATA", "BCLK" });
                    CmbBx_GPIO3.Items.AddRange(new object[] { "IRQ0EN0", "IRQ1EN0", "DATA", "LRCLK" });
                    CmbBx_GPIO5.Items.AddRange(new object[] { "IRQ0EN0", "IRQ1EN0", "DATA", "PDM_CLK" });
                    CmbBx_GPIO6.Items.AddRange(new object[] { "IRQ0EN0", "IRQ1EN0", "DATA", "PC_CLK" });
                } else {
                    // All other slave parts get the full lists: four entries on GPIO3 and GPIO4,
                    // and five on GPIO5 and GPIO6.
                    CmbBx_GPIO4.Items.Clear();
                    CmbBx_GPIO3.Items.Clear();
                    CmbBx_GPIO5.Items.Clear();
                    CmbBx_GPIO6.Items.Clear();

                    CmbBx_GPIO4.Items.AddRange(new object[] { "IRQ0EN0", "IRQ1EN0", "DATA", "BCLK" });
                    CmbBx_GPIO3.Items.AddRange(new object[] { "IRQ0EN0", "IRQ1EN0", "DATA", "LRCLK" });
                    CmbBx_GPIO5.Items.AddRange(new object[] { "IRQ0EN0", "IRQ1EN0", "DATA", "PDM_CLK", "PC_CLK" });
                    CmbBx_GPIO6.Items.AddRange(new object[] { "IRQ0EN0", "IRQ1EN0", "DATA", "PC_CLK", "PC_CLK" });
                }

                // The SRF CRC error indicator, hidden on the master, is shown again for slaves.
                bt_SRFCRCError.Visible = true;
                lb_SRFCRCError.Visible = true;
                // The SRF CRC error indicator is shown for slaves, one yData step below SRF miss.
                bt_SRFCRCError.Location = new System.Drawing.Point(bt_SRFMiss.Location.X, bt_SRFMiss.Location.Y + yData);
                lb_SRFCRCError.Location = new System.Drawing.Point(lb_SRFMiss.Location.X, lb_SRFMiss.Location.Y + yData);

                /* Hiding unused register fields for normal node */
                {
                    // The node address, slot format and data control rows are hidden for every
                    // slave, and their check boxes are disabled.
                    textBoxRegNodeadr.Visible = false;
                    chkBxNodeadr.Visible = false;
                    chkBxNodeadr.Enabled = false;
                    lblNodeadrAddr.Visible = false;

                    textBoxRegSlotfmt.Visible = false;
                    chkBxSlotfmt.Visible = false;
                    chkBxSlotfmt.Enabled = false;
                    lblSlotfmtAddr.Visible = false;

                    textBoxRegDatctl.Visible = false;
                    chkBxDatctl.Visible = false;
                    chkBxDatctl.Enabled = false;
                    lblDatctlAddr.Visible = false;

                    // The Control register is shown on slaves only for Chiron parts. Both branches
                    // set it, so a previous node's state doesn't carry over.
                    if (nNode.IsChiron())
                    {
                        // On Chiron slaves the Control row is shown and its check box enabled. Its
                        // position is set in the layout block below.
                        textBoxRegControl.Visible = true;
                        chkBxControl.Visible = true;
                        chkBxControl.Enabled = true;
                        lblControlAddr.Visible = true;
                    } else {
                        textBoxRegControl.Visible = false;
                        chkBxControl.Visible = false;
                        chkBxControl.Enabled = false;
                        lblControlAddr.Visible = false;

                    }

                    /* Enable only when Node is T0 */
                    textBoxRegDiscvry.Visible = false;
                    // Discvry is hidden for every slave, and its check box is disabled.
                    chkBxDiscvry.Visible = false;
                    chkBxDiscvry.Enabled = false;
                    lblDiscvryAddr.Visible = false;

                    textBoxRegIntpnd2.Visible = false;
                    chkBxIntpnd2.Visible = false;
                    chkBxIntpnd2.Enabled = false;
                    lblIntpnd2Addr.Visible = false;

                    textBoxRegIntmsk2.Visible = false;
                    chkBxIntmsk2.Visible = false;
                    chkBxIntmsk2.Enabled = false;
                    lblIntmsk2Addr.Visible = false;

                    textBoxRegDiscstat.Visible = false;
                    chkBxDiscstat.Visible = false;
                    chkBxDiscstat.Enabled = false;
                    lblDiscstatAddr.Visible = false;

                    textBoxRegInttype.Visible = false;
                    chkBxInttype.Visible = false;
                    chkBxInttype.Enabled = false;
                    lblInttypeAddr.Visible = false;

                    textBoxRegIntsrc.Visible = false;
                    chkBxIntsrc.Visible = false;
                    chkBxIntsrc.Enabled = false;
                    lblIntsrcAddr.Visible = false;

                    textBoxRegIntpnd2.Visible = false;
                    chkBxIntpnd2.Visible = false;
                    chkBxIntpnd2.Enabled = false;
                    lblIntpnd2Addr.Visible = false;

                    textBoxRegIntmsk2.Visible = false;
                    chkBxIntmsk2.Visible = false;
                    chkBxIntmsk2.Enabled = false;
                    lblIntmsk2Addr.Visible = false;

                    // The I2S TX and RX offset rows are hidden for all slaves. Where the slave
                    // chains below show I2S rows, they use I2srate and Syncoffset instead.
                    textBoxRegI2stxoffset.Visible = false;
                    chkBxI2stxoffset.Visible = false;
                    chkBxI2stxoffset.Enabled = false;
                    lblI2stxoffsetAddr.Visible = false;

                    textBoxRegI2srxoffset.Visible = false;
                    chkBxI2srxoffset.Visible = false;
                    chkBxI2srxoffset.Enabled = false;
                    lblI2srxoffsetAddr.Visible = false;

                    // Both I2C address boxes are disabled for slaves. The master branch also
                    // disables them, and it hides the master box as well.
                    textBoxAdiA2bMasterI2C.Enabled = textBoxAdiA2bBusI2C.Enabled = false;
                }

                /*
                 *  Slave specific fields are moved to the top position.
                 */
                if (((nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425) ||
                     (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2422) ||
                     (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428) ||
                     (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2427)))
                {
                    // For the AD2425, AD2422, AD2428 and AD2427, Swctl is the top row, at scaled
                    // design points (225, 47) for the label, (51, 45) for the check box and (352,
                    // 43) for the text box. At 96 dpi the chain puts Bcdnslots at +26, Ldnslots
                    // +52, Lupslots +78, Dnslots +104, Upslots +130 and Respcycs +156 px below
                    // Swctl.
                    lblSwctlAddr.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(225, 47));
                    chkBxSwctl.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(51, 45));
                    textBoxRegSwctl.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(352, 43));

                    lblBcdnslotsAddr.Location = new System.Drawing.Point(lblSwctlAddr.Location.X, lblSwctlAddr.Location.Y + y);
                    chkBxBcdnslots.Location = new System.Drawing.Point(chkBxSwctl.Location.X, chkBxSwctl.Location.Y + y);
                    textBoxRegBcdnslots.Location = new System.Drawing.Point(textBoxRegSwctl.Location.X, textBoxRegSwctl.Location.Y + y);

                    lblLdnslotsAddr.Location = new System.Drawing.Point(lblBcdnslotsAddr.Location.X, lblBcdnslotsAddr.Location.Y + y);
                    chkBxLdnslots.Location = new System.Drawing.Point(chkBxBcdnslots.Location.X, chkBxBcdnslots.Location.Y + y);
                    textBoxRegLdnslots.Location = new System.Drawing.Point(textBoxRegBcdnslots.Location.X, textBoxRegBcdnslots.Location.Y + y);

                    lblLupslotsAddr.Location = new System.Drawing.Point(lblLdnslotsAddr.Location.X, lblLdnslotsAddr.Location.Y + y);
                    chkBxLupslots.Location = new System.Drawing.Point(chkBxLdnslots.Location.X, chkBxLdnslots.Location.Y + y);
                    textBoxRegLupslots.Location = new System.Drawing.Point(textBoxRegLdnslots.Location.X, textBoxRegLdnslots.Location.Y + y);

                    lblDnslotsAddr.Location = new System.Drawing.Point(lblLupslotsAddr.Location.X, lblLupslotsAddr.Location.Y + y);
                    chkBxDnslots.Location = new System.Drawing.Point(chkBxLupslots.Location.X, chkBxLupslots.Location.Y + y);
                    textBoxRegDnslots.Location = new System.Drawing.Point(textBoxRegLupslots.Location.X, textBoxRegLupslots.Location.Y + y);

                    lblUpslotsAddr.Location = new System.Drawing.Point(lblDnslotsAddr.Location.X, lblDnslotsAddr.Location.Y + y);
                    chkBxUpslots.Location = new System.Drawing.Point(chkBxDnslots.Location.X, chkBxDnslots.Location.Y + y);
                    textBoxRegUpslots.Location = new System.Drawing.Point(textBoxRegDnslots.Location.X, textBoxRegDnslots.Location.Y + y);

                    lblRespcycsAddr.Location = new System.Drawing.Point(lblUpslotsAddr.Location.X, lblUpslotsAddr.Location.Y + y);
                    chkBxRespcycs.Location = new System.Drawing.Point(chkBxUpslots.Location.X, chkBxUpslots.Location.Y + y);
                    textBoxRegRespcycs.Location = new System.Drawing.Point(textBoxRegUpslots.Location.X, textBoxRegUpslots.Location.Y + y);

                    // On Chiron parts Control sits between Respcycs and BmmCfg. Otherwise BmmCfg
                    // follows Respcycs directly.
                    if (nNode.IsChiron())
                    {
                        /* SlaveResponseCycles & StreamControl control */
                        lblControlAddr.Location = new System.Drawing.Point(lblRespcycsAddr.Location.X, lblRespcycsAddr.Location.Y + y);
                        // At 96 dpi, on Chiron parts Control is 182 px and BmmCfg 208 px below
                        // Swctl. On other parts BmmCfg takes the 182 px slot.
                        chkBxControl.Location = new System.Drawing.Point(chkBxRespcycs.Location.X, chkBxRespcycs.Location.Y + y);
                        textBoxRegControl.Location = new System.Drawing.Point(textBoxRegRespcycs.Location.X, textBoxRegRespcycs.Location.Y + y);
                        // The Control text box is enabled here. In non-debug mode the later
                        // Enabled = IsChiron() assignment gives the same result for these nodes.
                        textBoxRegControl.Enabled = true;

                        lblBmmCfg.Location = new System.Drawing.Point(lblControlAddr.Location.X, lblControlAddr.Location.Y + y);
                        chkBoxBmmCfg.Location = new System.Drawing.Point(chkBxControl.Location.X, chkBxControl.Location.Y + y);
                        textBoxRegBmmCfg.Location = new System.Drawing.Point(textBoxRegControl.Location.X, textBoxRegControl.Location.Y + y);
                    } else {
                        /* SlaveResponseCycles & StreamControl control */
                        lblBmmCfg.Location = new System.Drawing.Point(lblRespcycsAddr.Location.X, lblRespcycsAddr.Location.Y + y);
                        chkBoxBmmCfg.Location = new System.Drawing.Point(chkBxRespcycs.Location.X, chkBxRespcycs.Location.Y + y);
                        textBoxRegBmmCfg.Location = new System.Drawing.Point(textBoxRegRespcycs.Location.X, textBoxRegRespcycs.Location.Y + y);
                    }

                    /* Enabling read write fields of List box */                                               
                    chklbxUpslotsToConsume.Enabled = true;
                    // The upslot list and the downslot offset are editable for these parts. The
                    // white background is set together with Enabled because the other arm greys
                    // the list out.
                    chklbxUpslotsToConsume.BackColor = System.Drawing.Color.White;
                    nudDnSlotsOffset.Enabled = true;

                } else {

                    // These parts have no switch control or Upslots/Dnslots rows, so Bcdnslots
                    // takes the top slot and those rows are hidden.
                    lblBcdnslotsAddr.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(225, 47));
                    // Bcdnslots takes the coordinates that Swctl uses in the other arm. At 96 dpi
                    // Ldnslots is 26 px, Lupslots 52 px and Respcycs 78 px below it. After that,
                    // Chiron parts put Control at 104 and BmmCfg at 130, and other parts put
                    // BmmCfg at 104.
                    chkBxBcdnslots.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(51, 45));
                    textBoxRegBcdnslots.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(352, 43));

                    lblLdnslotsAddr.Location = new System.Drawing.Point(lblBcdnslotsAddr.Location.X, lblBcdnslotsAddr.Location.Y + y);
                    chkBxLdnslots.Location = new System.Drawing.Point(chkBxBcdnslots.Location.X, chkBxBcdnslots.Location.Y + y);
                    textBoxRegLdnslots.Location = new System.Drawing.Point(textBoxRegBcdnslots.Location.X, textBoxRegBcdnslots.Location.Y + y);

                    lblLupslotsAddr.Location = new System.Drawing.Point(lblLdnslotsAddr.Location.X, lblLdnslotsAddr.Location.Y + y);
                    chkBxLupslots.Location = new System.Drawing.Point(chkBxLdnslots.Location.X, chkBxLdnslots.Location.Y + y);
                    textBoxRegLupslots.Location = new System.Drawing.Point(textBoxRegLdnslots.Location.X, textBoxRegLdnslots.Location.Y + y);

                    lblRespcycsAddr.Location = new System.Drawing.Point(lblLupslotsAddr.Location.X, lblLupslotsAddr.Location.Y + y);
                    chkBxRespcycs.Location = new System.Drawing.Point(chkBxLupslots.Location.X, chkBxLupslots.Location.Y + y);
                    textBoxRegRespcycs.Location = new System.Drawing.Point(textBoxRegLupslots.Location.X, textBoxRegLupslots.Location.Y + y);

                    // The Chiron test gives the same Control-then-BmmCfg order as in the other
                    // arm. Only the anchor row above differs.
                    if (nNode.IsChiron())
                    {
                        lblControlAddr.Location = new System.Drawing.Point(lblRespcycsAddr.Location.X, lblRespcycsAddr.Location.Y + y);
                        chkBxControl.Location = new System.Drawing.Point(chkBxRespcycs.Location.X, chkBxRespcycs.Location.Y + y);
                        textBoxRegControl.Location = new System.Drawing.Point(textBoxRegRespcycs.Location.X, textBoxRegRespcycs.Location.Y + y);
                        textBoxRegControl.Enabled = true;

                        lblBmmCfg.Location = new System.Drawing.Point(lblControlAddr.Location.X, lblControlAddr.Location.Y + y);
                        chkBoxBmmCfg.Location = new System.Drawing.Point(chkBxControl.Location.X, chkBxControl.Location.Y + y);
                        textBoxRegBmmCfg.Location = new System.Drawing.Point(textBoxRegControl.Location.X, textBoxRegControl.Location.Y + y);
                    } else {
                        lblBmmCfg.Location = new System.Drawing.Point(lblRespcycsAddr.Location.X, lblRespcycsAddr.Location.Y + y);
                        chkBoxBmmCfg.Location = new System.Drawing.Point(chkBxRespcycs.Location.X, chkBxRespcycs.Location.Y + y);
                        textBoxRegBmmCfg.Location = new System.Drawing.Point(textBoxRegRespcycs.Location.X, textBoxRegRespcycs.Location.Y + y);
                    }

                    // The Upslots, Dnslots and Swctl rows are hidden after the others are placed.
                    // Nothing in this arm chains from them.
                    lblUpslotsAddr.Visible = false;
                    chkBxUpslots.Visible = false;
                    chkBxUpslots.Enabled = false;
                    textBoxRegUpslots.Visible = false;

                    lblDnslotsAddr.Visible = false;
                    chkBxDnslots.Visible = false;
                    chkBxDnslots.Enabled = false;
                    textBoxRegDnslots.Visible = false;

                    lblSwctlAddr.Visible = false;
                    chkBxSwctl.Visible = false;
                    chkBxSwctl.Enabled = false;
                    textBoxRegSwctl.Visible = false;

                    // The four up-mask rows and the Dnoffset row are hidden. Their Locations stay
                    // as they are, and Upmask0's is reused next.
                    lblUpmask0.Visible = false;
                    chkBoxUpmask0.Visible = false;
                    textBoxRegUpmask0.Visible = false;

                    lblUpmask1.Visible = false;
                    chkBoxUpmask1.Visible = false;
                    textBoxRegUpmask1.Visible = false;

                    lblUpmask2.Visible = false;
                    chkBoxUpmask2.Visible = false;
                    textBoxRegUpmask2.Visible = false;

                    lblUpmask3.Visible = false;
                    chkBoxUpmask3.Visible = false;
                    textBoxRegUpmask3.Visible = false;

                    lblDnoffset.Visible = false;
                    chkBoxDnoffset.Visible = false;
                    textBoxRegDnoffset.Visible = false;

                    // Upoffset moves into the slot of the hidden Upmask0 row, and the down masks
                    // are chained below it.
                    lblUpoffset.Location = new System.Drawing.Point(lblUpmask0.Location.X, lblUpmask0.Location.Y);
                    chkBoxUpoffset.Location = new System.Drawing.Point(chkBoxUpmask0.Location.X, chkBoxUpmask0.Location.Y);
                    textBoxRegUpoffset.Location = new System.Drawing.Point(textBoxRegUpmask0.Location.X, textBoxRegUpmask0.Location.Y);

                    // The down masks step by y from Upoffset, so at 96 dpi Dnmask0 is 26 px,
                    // Dnmask1 52 px, Dnmask2 78 px and Dnmask3 104 px below the Upmask0 slot.
                    lblDnmask0.Location = new System.Drawing.Point(lblUpoffset.Location.X, lblUpoffset.Location.Y + y);
                    chkBoxDnmask0.Location = new System.Drawing.Point(chkBoxUpoffset.Location.X, chkBoxUpoffset.Location.Y + y);
                    textBoxRegDnmask0.Location = new System.Drawing.Point(textBoxRegUpoffset.Location.X, textBoxRegUpoffset.Location.Y + y);

                    lblDnmask1.Location = new System.Drawing.Point(lblDnmask0.Location.X, lblDnmask0.Location.Y + y);
                    chkBoxDnmask1.Location = new System.Drawing.Point(chkBoxDnmask0.Location.X, chkBoxDnmask0.Location.Y + y);
                    textBoxRegDnmask1.Location = new System.Drawing.Point(textBoxRegDnmask0.Location.X, textBoxRegDnmask0.Location.Y + y);

                    lblDnmask2.Location = new System.Drawing.Point(lblDnmask1.Location.X, lblDnmask1.Location.Y + y);
                    chkBoxDnmask2.Location = new System.Drawing.Point(chkBoxDnmask1.Location.X, chkBoxDnmask1.Location.Y + y);
                    textBoxRegDnmask2.Location = new System.Drawing.Point(textBoxRegDnmask1.Location.X, textBoxRegDnmask1.Location.Y + y);

                    lblDnmask3.Location = new System.Drawing.Point(lblDnmask2.Location.X, lblDnmask2.Location.Y + y);
                    chkBoxDnmask3.Location = new System.Drawing.Point(chkBoxDnmask2.Location.X, chkBoxDnmask2.Location.Y + y);
                    textBoxRegDnmask3.Location = new System.Drawing.Point(textBoxRegDnmask2.Location.X, textBoxRegDnmask2.Location.Y + y);

                    /* Disabling read write fields of List box */                                             
                    chklbxUpslotsToConsume.Enabled = false;
                    // LightGray marks the list as not editable. The other arm sets White when it
                    // enables the list, so the colour always matches the Enabled state.
                    chklbxUpslotsToConsume.BackColor = System.Drawing.Color.LightGray;

                    /* Disabling Down stream slots offset */                                                
                    nudDnSlotsOffset.Enabled = false;
                }

                // Intstat anchors the slave interrupt column. Its label and check box use the same
                // design points as on the master, so both layouts start the column at the same
                // height.
                lblIntstatAddr.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(225, 48));
                chkBxIntstat.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(51, 46));
                textBoxRegIntstat.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(352, 44));

                // Tab stops are switched on for every register box that can appear on a slave.
                // Boxes hidden for the current part are passed over by tab navigation anyway.
                textBoxRegSwctl.TabStop = true;
                textBoxRegBcdnslots.TabStop = true;
                textBoxRegLdnslots.TabStop = true;
                textBoxRegLupslots.TabStop = true;
                textBoxRegDnslots.TabStop = true;
                textBoxRegUpslots.TabStop = true;
                textBoxRegRespcycs.TabStop = true;
                textBoxRegIntpnd0.TabStop = true;
                textBoxRegIntpnd1.TabStop = true;
                textBoxRegIntmsk0.TabStop = true;
                textBoxRegIntmsk1.TabStop = true;
                textBoxRegBecctl.TabStop = true;
                textBoxRegBecnt.TabStop = true;
                textBoxRegRaise.TabStop = true;
                textBoxRegGenerr.TabStop = true;
                textBoxRegConfig.TabStop = true;
                textBoxRegI2sgcfg.TabStop = true;
                textBoxRegI2scfg.TabStop = true;
                textBoxRegI2srate.TabStop = true;
                textBoxRegI2stxoffset.TabStop = true;
                textBoxRegI2srxoffset.TabStop = true;
                textBoxRegSyncoffset.TabStop = true;
                textBoxRegPdmctl.TabStop = true;
                textBoxRegErrmgmt.TabStop = true;
                textBoxRegI2stest.TabStop = true;
                textBoxRegTestmode.TabStop = true;
                textBoxRegClk1cfg.TabStop = true;
                textBoxRegGpiodat.TabStop = true;
                textBoxRegGpiodatset.TabStop = true;
                textBoxRegGpiodatclr.TabStop = true;
                textBoxRegGpiooen.TabStop = true;
                textBoxRegGpioien.TabStop = true;
                textBoxRegPinten.TabStop = true;
                textBoxRegPintinv.TabStop = true;
                textBoxRegPincfg.TabStop = true;

                // The slave tab order restarts at zero with Swctl. It continues in the block
                // further down after the interrupt rows are placed, so those later assignments
                // must keep using this same counter.
                iTempCounter = 0;    // To keep accordance between global event index variable and tabIndex property
                // Numbered in order: Swctl 0, Bcdnslots 1, Ldnslots 2, Lupslots 3, Dnslots 4,
                // Upslots 5 and Respcycs 6. This leaves the counter at 7 for the block after the
                // register layout.
                textBoxRegSwctl.TabIndex = iTempCounter++;
                textBoxRegBcdnslots.TabIndex = iTempCounter++;
                textBoxRegLdnslots.TabIndex = iTempCounter++;
                textBoxRegLupslots.TabIndex = iTempCounter++;
                textBoxRegDnslots.TabIndex = iTempCounter++;
                textBoxRegUpslots.TabIndex = iTempCounter++;
                textBoxRegRespcycs.TabIndex = iTempCounter++;
                // The slave interrupt rows are chained below Intstat, skipping the hidden Intsrc,
                // Inttype, Intpnd2 and Intmsk2 rows.
                lblIntpnd0Addr.Location = new System.Drawing.Point(lblIntstatAddr.Location.X, lblIntstatAddr.Location.Y + y);
                // At 96 dpi the chain puts Intpnd0 at +26, Intpnd1 +52, Intmsk0 +78, Intmsk1 +104,
                // Becctl +130, Becnt +156, Raise +182 and Generr +208 px below Intstat.
                chkBxIntpnd0.Location = new System.Drawing.Point(chkBxIntstat.Location.X, chkBxIntstat.Location.Y + y);
                textBoxRegIntpnd0.Location = new System.Drawing.Point(textBoxRegIntstat.Location.X, textBoxRegIntstat.Location.Y + y);

                lblIntpnd1Addr.Location = new System.Drawing.Point(lblIntpnd0Addr.Location.X, lblIntpnd0Addr.Location.Y + y);
                chkBxIntpnd1.Location = new System.Drawing.Point(chkBxIntpnd0.Location.X, chkBxIntpnd0.Location.Y + y);
                textBoxRegIntpnd1.Location = new System.Drawing.Point(textBoxRegIntpnd0.Location.X, textBoxRegIntpnd0.Location.Y + y);

                lblIntmsk0Addr.Location = new System.Drawing.Point(lblIntpnd1Addr.Location.X, lblIntpnd1Addr.Location.Y + y);
                chkBxIntmsk0.Location = new System.Drawing.Point(chkBxIntpnd1.Location.X, chkBxIntpnd1.Location.Y + y);
                textBoxRegIntmsk0.Location = new System.Drawing.Point(textBoxRegIntpnd1.Location.X, textBoxRegIntpnd1.Location.Y + y);

                lblIntmsk1Addr.Location = new System.Drawing.Point(lblIntmsk0Addr.Location.X, lblIntmsk0Addr.Location.Y + y);
                chkBxIntmsk1.Location = new System.Drawing.Point(chkBxIntmsk0.Location.X, chkBxIntmsk0.Location.Y + y);
                textBoxRegIntmsk1.Location = new System.Drawing.Point(textBoxRegIntmsk0.Location.X, textBoxRegIntmsk0.Location.Y + y);

                lblBecctlAddr.Location = new System.Drawing.Point(lblIntmsk1Addr.Location.X, lblIntmsk1Addr.Location.Y + y);
                chkBxBecctl.Location = new System.Drawing.Point(chkBxIntmsk1.Location.X, chkBxIntmsk1.Location.Y + y);
                textBoxRegBecctl.Location = new System.Drawing.Point(textBoxRegIntmsk1.Location.X, textBoxRegIntmsk1.Location.Y + y);

                lblBecntAddr.Location = new System.Drawing.Point(lblBecctlAddr.Location.X, lblBecctlAddr.Location.Y + y);
                chkBxBecnt.Location = new System.Drawing.Point(chkBxBecctl.Location.X, chkBxBecctl.Location.Y + y);
                textBoxRegBecnt.Location = new System.Drawing.Point(textBoxRegBecctl.Location.X, textBoxRegBecctl.Location.Y + y);

                lblRaiseAddr.Location = new System.Drawing.Point(lblBecntAddr.Location.X, lblBecntAddr.Location.Y + y);
                chkBxRaise.Location = new System.Drawing.Point(chkBxBecnt.Location.X, chkBxBecnt.Location.Y + y);
                textBoxRegRaise.Location = new System.Drawing.Point(textBoxRegBecnt.Location.X, textBoxRegBecnt.Location.Y + y);

                lblGenerrAddr.Location = new System.Drawing.Point(lblRaiseAddr.Location.X, lblRaiseAddr.Location.Y + y);
                chkBxGenerr.Location = new System.Drawing.Point(chkBxRaise.Location.X, chkBxRaise.Location.Y + y);
                textBoxRegGenerr.Location = new System.Drawing.Point(textBoxRegRaise.Location.X, textBoxRegRaise.Location.Y + y);

                // Linttype follows Generr on slaves.
                lblLinttypeAddr.Location = new System.Drawing.Point(lblGenerrAddr.Location.X, lblGenerrAddr.Location.Y + y);
                // Linttype, hidden on the master, lands 234 px below Intstat at 96 dpi.
                chkBoxLinttype.Location = new System.Drawing.Point(chkBxGenerr.Location.X, chkBxGenerr.Location.Y + y);
                textBoxRegLinttype.Location = new System.Drawing.Point(textBoxRegGenerr.Location.X, textBoxRegGenerr.Location.Y + y);

                // The AD2425 and AD2428 show the full I2S register set. Pllctl is inserted after
                // I2ccfg only for the AD2428, and I2srrate is hidden.
                if ((nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425) ||
                     (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428))
                {
                    if (
                            (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428) ||
                            (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429)
                       )
                    {
                        // With Pllctl present, at 96 dpi I2sgcfg is 52 px below I2ccfg and SusCfg,
                        // the last row, is 286 px below it. Without Pllctl, every one of these
                        // offsets is 26 px smaller.
                        lblPllctlAddr.Location = new System.Drawing.Point(lblI2ccfgAddr.Location.X, lblI2ccfgAddr.Location.Y + y);
                        chkBxPllctl.Location = new System.Drawing.Point(chkBxI2ccfg.Location.X, chkBxI2ccfg.Location.Y + y);
                        textBoxRegPllctl.Location = new System.Drawing.Point(textBoxRegConfig.Location.X, textBoxRegConfig.Location.Y + y);

                        lblI2sgcfgAddr.Location = new System.Drawing.Point(lblPllctlAddr.Location.X, lblPllctlAddr.Location.Y + y);
                        chkBxI2sgcfg.Location = new System.Drawing.Point(chkBxPllctl.Location.X, chkBxPllctl.Location.Y + y);
                        textBoxRegI2sgcfg.Location = new System.Drawing.Point(textBoxRegPllctl.Location.X, textBoxRegPllctl.Location.Y + y);

                    } else {

                        lblI2sgcfgAddr.Location = new System.Drawing.Point(lblI2ccfgAddr.Location.X, lblI2ccfgAddr.Location.Y + y);
                        chkBxI2sgcfg.Location = new System.Drawing.Point(chkBxI2ccfg.Location.X, chkBxI2ccfg.Location.Y + y);
                        textBoxRegI2sgcfg.Location = new System.Drawing.Point(textBoxRegConfig.Location.X, textBoxRegConfig.Location.Y + y);
                    }

                    // The chain continues with I2scfg, I2srate, Syncoffset, Pdmctl, Errmgmt and
                    // I2stest, each one y below the last.
                    lblI2scfgAddr.Location = new System.Drawing.Point(lblI2sgcfgAddr.Location.X, lblI2sgcfgAddr.Location.Y + y);
                    chkBxI2scfg.Location = new System.Drawing.Point(chkBxI2sgcfg.Location.X, chkBxI2sgcfg.Location.Y + y);
                    textBoxRegI2scfg.Location = new System.Drawing.Point(textBoxRegI2sgcfg.Location.X, textBoxRegI2sgcfg.Location.Y + y);

                    lblI2srateAddr.Location = new System.Drawing.Point(lblI2scfgAddr.Location.X, lblI2scfgAddr.Location.Y + y);
                    chkBxI2srate.Location = new System.Drawing.Point(chkBxI2scfg.Location.X, chkBxI2scfg.Location.Y + y);
                    textBoxRegI2srate.Location = new System.Drawing.Point(textBoxRegI2scfg.Location.X, textBoxRegI2scfg.Location.Y + y);

                    lblSyncoffsetAddr.Location = new System.Drawing.Point(lblI2srateAddr.Location.X, lblI2srateAddr.Location.Y + y);
                    chkBxSyncoffset.Location = new System.Drawing.Point(chkBxI2srate.Location.X, chkBxI2srate.Location.Y + y);
                    textBoxRegSyncoffset.Location = new System.Drawing.Point(textBoxRegI2srate.Location.X, textBoxRegI2srate.Location.Y + y);

                    lblPdmctlAddr.Location = new System.Drawing.Point(lblSyncoffsetAddr.Location.X, lblSyncoffsetAddr.Location.Y + y);
                    chkBxPdmctl.Location = new System.Drawing.Point(chkBxSyncoffset.Location.X, chkBxSyncoffset.Location.Y + y);
                    textBoxRegPdmctl.Location = new System.Drawing.Point(textBoxRegSyncoffset.Location.X, textBoxRegSyncoffset.Location.Y + y);

                    lblErrmgmtAddr.Location = new System.Drawing.Point(lblPdmctlAddr.Location.X, lblPdmctlAddr.Location.Y + y);
                    chkBxErrmgmt.Location = new System.Drawing.Point(chkBxPdmctl.Location.X, chkBxPdmctl.Location.Y + y);
                    textBoxRegErrmgmt.Location = new System.Drawing.Point(textBoxRegPdmctl.Location.X, textBoxRegPdmctl.Location.Y + y);

                    lblI2stestAddr.Location = new System.Drawing.Point(lblErrmgmtAddr.Location.X, lblErrmgmtAddr.Location.Y + y);
                    chkBxI2stest.Location = new System.Drawing.Point(chkBxErrmgmt.Location.X, chkBxErrmgmt.Location.Y + y);
                    textBoxRegI2stest.Location = new System.Drawing.Point(textBoxRegErrmgmt.Location.X, textBoxRegErrmgmt.Location.Y + y);

                    // I2srrate is hidden for these parts, so I2srrctl is chained directly from
                    // I2stest instead of from I2srrate.
                    lblI2srrateAddr.Visible = false;
                    chkBoxI2srrate.Visible = false;
                    chkBoxI2srrate.Enabled = false;
                    textBoxRegI2srrate.Visible = false;

                    lblI2srrctlAddr.Location = new System.Drawing.Point(lblI2stestAddr.Location.X, lblI2stestAddr.Location.Y + y);
                    chkBoxI2srrctl.Location = new System.Drawing.Point(chkBxI2stest.Location.X, chkBxI2stest.Location.Y + y);
                    textBoxRegI2srrctl.Location = new System.Drawing.Point(textBoxRegI2stest.Location.X, textBoxRegI2stest.Location.Y + y);

                    // I2srrsoffs and SusCfg, hidden on the master, are placed at the end of the
                    // chain here.
                    lblI2srrsoffsAddr.Location = new System.Drawing.Point(lblI2srrctlAddr.Location.X, lblI2srrctlAddr.Location.Y + y);
                    chkBoxI2srrsoffs.Location = new System.Drawing.Point(chkBoxI2srrctl.Location.X, chkBoxI2srrctl.Location.Y + y);
                    textBoxRegI2srrsoffs.Location = new System.Drawing.Point(textBoxRegI2srrctl.Location.X, textBoxRegI2srrctl.Location.Y + y);

                    lblSusCfgAddr.Location = new System.Drawing.Point(lblI2srrsoffsAddr.Location.X, lblI2srrsoffsAddr.Location.Y + y);
                    chkBoxSusCfg.Location = new System.Drawing.Point(chkBoxI2srrsoffs.Location.X, chkBoxI2srrsoffs.Location.Y + y);
                    textBoxRegSusCfg.Location = new System.Drawing.Point(textBoxRegI2srrsoffs.Location.X, textBoxRegI2srrsoffs.Location.Y + y);

                } else if (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423) {
                    // The AD2423 has the I2S rows but no PDM control, so Errmgmt follows
                    // Syncoffset directly.
                    lblI2sgcfgAddr.Location = new System.Drawing.Point(lblI2ccfgAddr.Location.X, lblI2ccfgAddr.Location.Y + y);
                    chkBxI2sgcfg.Location = new System.Drawing.Point(chkBxI2ccfg.Location.X, chkBxI2ccfg.Location.Y + y);
                    textBoxRegI2sgcfg.Location = new System.Drawing.Point(textBoxRegConfig.Location.X, textBoxRegConfig.Location.Y + y);

                    lblI2scfgAddr.Location = new System.Drawing.Point(lblI2sgcfgAddr.Location.X, lblI2sgcfgAddr.Location.Y + y);
                    chkBxI2scfg.Location = new System.Drawing.Point(chkBxI2sgcfg.Location.X, chkBxI2sgcfg.Location.Y + y);
                    textBoxRegI2scfg.Location = new System.Drawing.Point(textBoxRegI2sgcfg.Location.X, textBoxRegI2sgcfg.Location.Y + y);

                    lblI2srateAddr.Location = new System.Drawing.Point(lblI2scfgAddr.Location.X, lblI2scfgAddr.Location.Y + y);
                    chkBxI2srate.Location = new System.Drawing.Point(chkBxI2scfg.Location.X, chkBxI2scfg.Location.Y + y);
                    textBoxRegI2srate.Location = new System.Drawing.Point(textBoxRegI2scfg.Location.X, textBoxRegI2scfg.Location.Y + y);

                    lblSyncoffsetAddr.Location = new System.Drawing.Point(lblI2srateAddr.Location.X, lblI2srateAddr.Location.Y + y);
                    chkBxSyncoffset.Location = new System.Drawing.Point(chkBxI2srate.Location.X, chkBxI2srate.Location.Y + y);
                    textBoxRegSyncoffset.Location = new System.Drawing.Point(textBoxRegI2srate.Location.X, textBoxRegI2srate.Location.Y + y);

                    lblErrmgmtAddr.Location = new System.Drawing.Point(lblSyncoffsetAddr.Location.X, lblSyncoffsetAddr.Location.Y + y);
                    chkBxErrmgmt.Location = new System.Drawing.Point(chkBxSyncoffset.Location.X, chkBxSyncoffset.Location.Y + y);
                    textBoxRegErrmgmt.Location = new System.Drawing.Point(textBoxRegSyncoffset.Location.X, textBoxRegSyncoffset.Location.Y + y);

                    lblI2stestAddr.Location = new System.Drawing.Point(lblErrmgmtAddr.Location.X, lblErrmgmtAddr.Location.Y + y);
                    chkBxI2stest.Location = new System.Drawing.Point(chkBxErrmgmt.Location.X, chkBxErrmgmt.Location.Y + y);
                    textBoxRegI2stest.Location = new System.Drawing.Point(textBoxRegErrmgmt.Location.X, textBoxRegErrmgmt.Location.Y + y);

                    // Pdmctl and I2srrate are hidden for the AD2423, and neither is part of the
                    // chain above.
                    lblPdmctlAddr.Visible = false;
                    chkBxPdmctl.Visible = false;
                    chkBxPdmctl.Enabled = false;
                    textBoxRegPdmctl.Visible = false;

                    lblI2srrateAddr.Visible = false;
                    chkBoxI2srrate.Visible = false;
                    chkBoxI2srrate.Enabled = false;
                    textBoxRegI2srrate.Visible = false;

                    // As for the AD2425 and AD2428, I2srrctl follows I2stest directly because
                    // I2srrate is hidden.
                    lblI2srrctlAddr.Location = new System.Drawing.Point(lblI2stestAddr.Location.X, lblI2stestAddr.Location.Y + y);
                    chkBoxI2srrctl.Location = new System.Drawing.Point(chkBxI2stest.Location.X, chkBxI2stest.Location.Y + y);
                    textBoxRegI2srrctl.Location = new System.Drawing.Point(textBoxRegI2stest.Location.X, textBoxRegI2stest.Location.Y + y);

                    lblI2srrsoffsAddr.Location = new System.Drawing.Point(lblI2srrctlAddr.Location.X, lblI2srrctlAddr.Location.Y + y);
                    chkBoxI2srrsoffs.Location = new System.Drawing.Point(chkBoxI2srrctl.Location.X, chkBoxI2srrctl.Location.Y + y);
                    textBoxRegI2srrsoffs.Location = new System.Drawing.Point(textBoxRegI2srrctl.Location.X, textBoxRegI2srrctl.Location.Y + y);

                    lblSusCfgAddr.Location = new System.Drawing.Point(lblI2srrsoffsAddr.Location.X, lblI2srrsoffsAddr.Location.Y + y);
                    chkBoxSusCfg.Location = new System.Drawing.Point(chkBoxI2srrsoffs.Location.X, chkBoxI2srrsoffs.Location.Y + y);
                    textBoxRegSusCfg.Location = new System.Drawing.Point(textBoxRegI2srrsoffs.Location.X, textBoxRegI2srrsoffs.Location.Y + y);

                } else if ((nNode.ePartNum != NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2422) ||
                     (nNode.ePartNum != NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2421) ||
                     (nNode.ePartNum != NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2427) ||
                     (nNode.ePartNum != NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2426))
                {
                    if (
                        (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2427) ||
                        (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2426) ||
                        (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2420)
                    )
                    {
                        // The AD2427, AD2426 and AD2420 get a Pllctl row before Pdmctl. The other
                        // parts here place Pdmctl straight after I2ccfg. The I2S rows are hidden
                        // and SusCfg is chained below Errmgmt.
                        lblPllctlAddr.Location = new System.Drawing.Point(lblI2ccfgAddr.Location.X, lblI2ccfgAddr.Location.Y + y);
                        chkBxPllctl.Location = new System.Drawing.Point(chkBxI2ccfg.Location.X, chkBxI2ccfg.Location.Y + y);
                        textBoxRegPllctl.Location = new System.Drawing.Point(textBoxRegConfig.Location.X, textBoxRegConfig.Location.Y + y);

                        lblPdmctlAddr.Location = new System.Drawing.Point(lblPllctlAddr.Location.X, lblPllctlAddr.Location.Y + y);
                        chkBxPdmctl.Location = new System.Drawing.Point(chkBxPllctl.Location.X, chkBxPllctl.Location.Y + y);
                        textBoxRegPdmctl.Location = new System.Drawing.Point(textBoxRegPllctl.Location.X, textBoxRegPllctl.Location.Y + y);

                    } else {

                        // Parts outside the three listed above, such as the AD2421, AD2422 and
                        // AD2429, reach this arm, where Pdmctl sits directly under I2ccfg.
                        lblPdmctlAddr.Location = new System.Drawing.Point(lblI2ccfgAddr.Location.X, lblI2ccfgAddr.Location.Y + y);
                        chkBxPdmctl.Location = new System.Drawing.Point(chkBxI2ccfg.Location.X, chkBxI2ccfg.Location.Y + y);
                        textBoxRegPdmctl.Location = new System.Drawing.Point(textBoxRegConfig.Location.X, textBoxRegConfig.Location.Y + y);
                    }

                    // Errmgmt ends the visible register chain. At 96 dpi it is 78 px below I2ccfg
                    // when Pllctl is present and 52 px below it otherwise, and SusCfg follows one
                    // y lower.
                    lblErrmgmtAddr.Location = new System.Drawing.Point(lblPdmctlAddr.Location.X, lblPdmctlAddr.Location.Y + y);
                    chkBxErrmgmt.Location = new System.Drawing.Point(chkBxPdmctl.Location.X, chkBxPdmctl.Location.Y + y);
                    textBoxRegErrmgmt.Location = new System.Drawing.Point(textBoxRegPdmctl.Location.X, textBoxRegPdmctl.Location.Y + y);

                    /* Unused registers */
                    {
                        // None of the I2S rows are shown for these parts, and each hidden check
                        // box is also disabled.
                        lblI2sgcfgAddr.Visible = false;
                        chkBxI2sgcfg.Visible = false;
                        chkBxI2sgcfg.Enabled = false;
                        textBoxRegI2sgcfg.Visible = false;

                        lblI2scfgAddr.Visible = false;
                        chkBxI2scfg.Visible = false;
                        chkBxI2scfg.Enabled = false;
                        textBoxRegI2scfg.Visible = false;

                        lblI2srateAddr.Visible = false;
                        chkBxI2srate.Visible = false;
                        chkBxI2srate.Enabled = false;
                        textBoxRegI2srate.Visible = false;

                        lblSyncoffsetAddr.Visible = false;
                        chkBxSyncoffset.Visible = false;
                        chkBxSyncoffset.Enabled = false;
                        textBoxRegSyncoffset.Visible = false;

                        lblI2stestAddr.Visible = false;
                        chkBxI2stest.Visible = false;
                        chkBxI2stest.Enabled = false;
                        textBoxRegI2stest.Visible = false;

                        lblI2srrateAddr.Visible = false;
                        chkBoxI2srrate.Visible = false;
                        chkBoxI2srrate.Enabled = false;
                        textBoxRegI2srrate.Visible = false;

                        lblI2srrctlAddr.Visible = false;
                        chkBoxI2srrctl.Visible = false;
                        chkBoxI2srrctl.Enabled = false;
                        textBoxRegI2srrctl.Visible = false;

                        lblI2srrsoffsAddr.Visible = false;
                        chkBoxI2srrsoffs.Visible = false;
                        chkBoxI2srrsoffs.Enabled = false;
                        textBoxRegI2srrsoffs.Visible = false;

                        // SusCfg stays visible for these parts and sits one row below Errmgmt, the
                        // last visible row of this chain.
                        lblSusCfgAddr.Location = new System.Drawing.Point(lblErrmgmtAddr.Location.X, lblErrmgmtAddr.Location.Y + y);
                        chkBoxSusCfg.Location = new System.Drawing.Point(chkBxErrmgmt.Location.X, chkBxErrmgmt.Location.Y + y);
                        textBoxRegSusCfg.Location = new System.Drawing.Point(textBoxRegErrmgmt.Location.X, textBoxRegErrmgmt.Location.Y + y);
                    }
                }

                    {
                        // Numbering continues from 7: Intpnd0 gets 7, Intmsk1 10, Becnt 12, Config
                        // 13, Syncoffset 17, Pdmctl 18, Errmgmt 19, Clk1cfg 22 and Pincfg 30. The
                        // Read and Write buttons get 31 and 32.
                        textBoxRegIntpnd0.TabIndex = iTempCounter++;
                        textBoxRegIntpnd1.TabIndex = iTempCounter++;
                        textBoxRegIntmsk0.TabIndex = iTempCounter++;
                        textBoxRegIntmsk1.TabIndex = iTempCounter++;
                        textBoxRegBecctl.TabIndex = iTempCounter++;
                        textBoxRegBecnt.TabIndex = iTempCounter++;
                        textBoxRegConfig.TabIndex = iTempCounter++;
                        textBoxRegI2sgcfg.TabIndex = iTempCounter++;
                        textBoxRegI2scfg.TabIndex = iTempCounter++;
                        textBoxRegI2srate.TabIndex = iTempCounter++;
                        textBoxRegSyncoffset.TabIndex = iTempCounter++;
                        textBoxRegPdmctl.TabIndex = iTempCounter++;
                        textBoxRegErrmgmt.TabIndex = iTempCounter++;
                        textBoxRegI2stest.TabIndex = iTempCounter++;
                        textBoxRegTestmode.TabIndex = iTempCounter++;
                        textBoxRegClk1cfg.TabIndex = iTempCounter++;
                        textBoxRegGpiodat.TabIndex = iTempCounter++;
                        textBoxRegGpiodatset.TabIndex = iTempCounter++;
                        textBoxRegGpiodatclr.TabIndex = iTempCounter++;
                        textBoxRegGpiooen.TabIndex = iTempCounter++;
                        textBoxRegGpioien.TabIndex = iTempCounter++;
                        textBoxRegPinten.TabIndex = iTempCounter++;
                        textBoxRegPintinv.TabIndex = iTempCounter++;
                        textBoxRegPincfg.TabIndex = iTempCounter++;
                        BtnRead.TabIndex = iTempCounter++;
                        BtnWrite.TabIndex = iTempCounter++;
                    }

                /* hide master specific MH fields from slave */

                MasterAddrBox.Visible = false;
                // The master address box is both hidden and disabled for slaves.
                MasterAddrBox.Enabled = false;
            }

            /* Setting Reg checkbox initial status */
            if (bDebug)
            {
                // In debug mode the window shows all registers and scrolls. Otherwise the listed
                // registers are read-only.
                checkBxShwAllRegs.Checked = true;
                checkBxShwAllRegs.CheckState = System.Windows.Forms.CheckState.Checked;
                AutoScroll = true; //shows all the register window //setting autoScroll to true enables the auto scroll property
            } else {
                {
                    // Outside debug mode these boxes are made read-only for every node type. In
                    // debug mode their Enabled state is left as the branch above set it.
                    textBoxRegTestmode.Enabled = false;
                    // Control is editable only on Chiron parts.
                    textBoxRegControl.Enabled = nNode.IsChiron();  // default setting of user control and data control register for T0
                    // Discvry, Nodeadr, the bus error control and count, and Chip become
                    // read-only, whether or not they are visible for this node.
                    textBoxRegDiscvry.Enabled = false;
                    textBoxRegNodeadr.Enabled = false;
                    textBoxRegBecctl.Enabled = false;
                    textBoxRegBecnt.Enabled = false;
                    textBoxRegChip.Enabled = false;
                }
                // Checked and CheckState are both set to unchecked, matching the debug arm, which
                // sets both to checked.
                checkBxShwAllRegs.Checked = false;
                checkBxShwAllRegs.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }


            /* Updates Reg checkbox visibility  */
            if (bChckBxVisibilityStatus)
            {
                // The show-all check box is shown only when the visibility flag is set.
                checkBxShwAllRegs.Visible = true;
            } else {
                checkBxShwAllRegs.Visible = false;
            }

            // This runs after the show-all check box has its final state.
            UpdateAutoFillRegsStatus();

            /* Assume to take latest enable/disable status while switching between devices()it may no be the best code practice, but it is required,
            since initial requirement was we should only change this state while configuring the entire node of changing node address  */
            if (NodeProperties.ADI_A2B_SharedObjects.StreamSettings != null)
            {
                // When StreamSettings is null, the slot enhancement controls keep whatever state
                // they had.
                if (NodeProperties.ADI_A2B_SharedObjects.StreamSettings.bAutoSlotCalc)
                {
                    // With automatic slot calculation on, both slot enhancement group boxes are
                    // disabled and the slot enhancement tab gets a white background.
                    gpBxDownSlotEnhance.Enabled = false;
                    gpBxUpSlotEnhance.Enabled = false;
                    tb_GviewSlotEnhance.BackColor = System.Drawing.Color.White;
                } else {
                    // With automatic calculation off, the groups become editable and the tab turns
                    // MintCream, so the tab colour tells the two states apart.
                    gpBxDownSlotEnhance.Enabled = true;
                    gpBxUpSlotEnhance.Enabled = true;
                    tb_GviewSlotEnhance.BackColor = System.Drawing.Color.MintCream;
                }



                // The check box shows the inverse of bAutoSlotCalc: checked means automatic slot
                // calculation is off.
                chkBxDisableSlotAutoCalc.Checked = !NodeProperties.ADI_A2B_SharedObjects.StreamSettings.bAutoSlotCalc;
            }


            /* Enable digital audio registers for AD2428 and related parts */
            if (lclNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 || lclNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2426
                || lclNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2427 || lclNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429 || lclNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2420) {

                // This runs after the generic layout, so any field it changes overrides the
                // placement and visibility set above.
                UpdateForAD2428SpecificFields();
            }

            /* this command puts data read/write button in front so we can easily got access to it using Enter key */
            BtnRead.Focus();
        }
    }
}
