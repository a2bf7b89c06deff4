/*
 * Lays out the node properties window for one A2B node, choosing which register rows, audio groups
 * and GPIO options appear from the node's type and part number. It first refreshes the register
 * values between RemoveCustomEvents and AssignCustomEvents. It then takes one of two large
 * branches, master or every other node type. Each branch hides the rows it does not use and stacks
 * the rest as a vertical chain, then numbers the tab order of the visible text boxes. The shared
 * tail sets the show-all-registers checkbox from bChckBxVisibilityStatus, calls
 * UpdateAutoFillRegsStatus and focuses the Read button. The layout steps depend on order, because
 * each control is placed relative to the current Location of the row above it.
 */
using System.Drawing;

namespace A2B
{
    public partial class adi_a2b_nodeproperties_win
    {

        /// <summary>
        /// Arranges the register fields and controls of the window
        /// according to the node type and part number.
        /// </summary>
        /// <param name="nNode">A2B node.</param>
        private void UpdateDevicePropertiesWin(ref NodeProperties.ADI_A2B_NODE nNode)
        {
            // Running tab index for the register text boxes. Each branch resets it to zero, hands
            // out consecutive values with post-increment, and ends by giving the next two values
            // to BtnRead and BtnWrite.
            int nTabindex = 0;

            //Update Register Value
            RemoveCustomEvents();
            // Register values are loaded while the custom events are detached and are reattached
            // right after. Any handler those two calls manage is therefore not attached while the
            // values are written. The node is passed by ref, so any change UpdateRegisterValue
            // makes to it reaches the caller's variable.
            UpdateRegisterValue(ref nNode);
            AssignCustomEvents();

            //Set the tab stop
            this.BtnRead.TabStop = true;
            // Both buttons are made tab stops here so that the TabIndex values given to them at
            // the end of either branch apply.
            this.BtnWrite.TabStop = true;

            // Row pitch for the register list: 26 units scaled by
            // CurrentAutoScaleDimensions.Height over 96. With a Height of 96 this is 26. With 120
            // it is 120*26/96 = 32.5, which the int cast truncates to 32.
            int nHeight = (int)(this.CurrentAutoScaleDimensions.Height * 26 / 96);
            // Vertical step between the IO buttons and labels in the master layout: 36 units
            // scaled the same way. A Height of 120 gives 45, and a Height of 96 gives 36.
            int nIncHeightValue = (int)(this.CurrentAutoScaleDimensions.Height * 36 / 96);

            // These locals only carry the value false through the chained visibility assignments
            // below. No branch in this method reads them to make a decision.
            bool block = false;
            bool block1 = false;
            bool block2 = false;
            bool block3 = false;
            bool flag = false;
            // Both sides are cast to int, so the master test compares the numeric enum values. Any
            // other node type, including one that is not a slave, takes the else branch.
            if ((int)nNode.eType == (int)NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                // In the master layout, auto-configure is hidden and the GPIO0 to GPIO2 combo
                // boxes are disabled.
                chkBxAutoConfigNode.Visible = false;
                CmbBx_GPIO0.Enabled = false;
                CmbBx_GPIO1.Enabled = false;
                CmbBx_GPIO2.Enabled = false;
                // The chained assignment works from the inside out, setting SelectedIndex to -1 on
                // GPIO0, then GPIO1, then GPIO2. This clears every selection before the Text lines
                // below fill each box with its GPIO name.
                CmbBx_GPIO2.SelectedIndex = (CmbBx_GPIO1.SelectedIndex = (CmbBx_GPIO0.SelectedIndex = -1));
                CmbBx_GPIO2.Text = "GPIO2";
                CmbBx_GPIO1.Text = "GPIO1";
                CmbBx_GPIO0.Text = "GPIO0";
                // The I2S group is stretched to 457 scaled units, which is 457 pixels when the
                // auto-scale Height is 96. The PDM group is hidden, so in this layout I2S is the
                // only audio group.
                gp_I2S.Height = (int)(this.CurrentAutoScaleDimensions.Height * 457 / 96);
                gp_PDM.Visible = false;
                // Shows the I2C error, discovery completion, interrupt frame CRC error and slave
                // interrupt indicators, each as a label and button pair.
                lb_I2CError.Visible = (bt_DiscoveryCompletion.Visible = (bt_I2CError.Visible = true));
                lb_InterruptFrameCRCError.Visible = (bt_SlaveInterrupt.Visible = (bt_InterruptFrameCRCError.Visible = true));
                lb_DiscoveryCompletion.Visible = (lb_SlaveInterrupt.Visible = true);
                // This run of chained assignments passes false from lb_IO2 down to bt_IO0, so the
                // labels and buttons for IO0 to IO2 are all hidden. Those three pins are the ones
                // whose combo boxes were disabled above.
                lb_IO2.Visible = (flag = false);
                bt_IO2.Visible = (block2 = flag);
                lb_IO1.Visible = (block3 = block2);
                bt_IO1.Visible = (block = block3);
                lb_IO0.Visible = (block1 = block);
                bt_IO0.Visible = block1;
                // IO3 anchors the IO column at a scaled position. IO4 to IO6 then step down by
                // nIncHeightValue, so with a step of 36 and an anchor Y of 24, IO6 sits at Y = 24
                // + 3*36 = 132.
                bt_IO3.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(354, 24));
                bt_IO4.Location = new Point(bt_IO3.Location.X, bt_IO3.Location.Y + nIncHeightValue);
                bt_IO5.Location = new Point(bt_IO4.Location.X, bt_IO4.Location.Y + nIncHeightValue);
                bt_IO6.Location = new Point(bt_IO5.Location.X, bt_IO5.Location.Y + nIncHeightValue);
                // The labels for IO3 to IO6 follow the same pattern as the buttons, anchored at
                // their own scaled point and spaced by the same nIncHeightValue step.
                lb_IO3.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(303, 29));
                lb_IO4.Location = new Point(lb_IO3.Location.X, lb_IO3.Location.Y + nIncHeightValue);
                lb_IO5.Location = new Point(lb_IO4.Location.X, lb_IO4.Location.Y + nIncHeightValue);
                lb_IO6.Location = new Point(lb_IO5.Location.X, lb_IO5.Location.Y + nIncHeightValue);
                // The audio config panel sits higher in the master layout (scaled Y of 115) than
                // in the other layout (165).
                panel_AudioConfig.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(5, 115));
                // The Tx and Rx offset labels, text boxes and track bars are placed relative to
                // the sync offset controls: the Tx controls sit 30 (or 27) pixels above them and
                // the Rx controls 29 below Tx. These offsets are fixed pixel values, not scaled
                // ones.
                lb_TxOffset.Location = new Point(lb_SyncOffset.Location.X, lb_SyncOffset.Location.Y - 30);
                lb_RxOffset.Location = new Point(lb_TxOffset.Location.X, lb_TxOffset.Location.Y + 29);
                txtBx_TxOffsetValue.Location = new Point(txtBx_SyncOffsetValue.Location.X, txtBx_SyncOffsetValue.Location.Y - 27);
                txtBx_RxOffsetValue.Location = new Point(txtBx_TxOffsetValue.Location.X, txtBx_TxOffsetValue.Location.Y + 29);
                trackBar_TxOffset.Location = new Point(trackBar_SyncOffset.Location.X, trackBar_SyncOffset.Location.Y - 30);
                trackBar_RxOffset.Location = new Point(trackBar_TxOffset.Location.X, trackBar_TxOffset.Location.Y + 29);
                // The TX tristate before/after label and button pair lines up with the early-sync
                // column. The buttons sit 6 pixels above their labels, and the after pair is 29
                // pixels below the before pair.
                lb_TXTristateBefore.Location = new Point(lb_EarlySync.Location.X, lb_TxOffset.Location.Y);
                lb_TXTristateAfter.Location = new Point(lb_TXTristateBefore.Location.X, lb_TXTristateBefore.Location.Y + 29);
                bt_TXTristateBefore.Location = new Point(btEarlySync.Location.X, lb_TXTristateBefore.Location.Y - 6);
                bt_TXTristateAfter.Location = new Point(btEarlySync.Location.X, bt_TXTristateBefore.Location.Y + 29);
                // The rows for Chip, Bcdnslots, Ldnslots, Lupslots, I2srate and Syncoffset are
                // hidden in the master layout. Each row is a checkbox, a register text box and an
                // address label, and the checkbox is also disabled.
                chkBxChip.Visible = false;
                chkBxChip.Enabled = false;
                textBoxRegChip.Visible = false;
                lblChipAddr.Visible = false;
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
                chkBxI2srate.Visible = false;
                chkBxI2srate.Enabled = false;
                textBoxRegI2srate.Visible = false;
                lblI2srateAddr.Visible = false;
                chkBxSyncoffset.Visible = false;
                chkBxSyncoffset.Enabled = false;
                textBoxRegSyncoffset.Visible = false;
                lblSyncoffsetAddr.Visible = false;
                // From here, register rows form a chain that starts under Swctl. Each label,
                // checkbox and text box takes its predecessor's X and its Y plus nHeight. A row
                // must be placed after the row it hangs from, or it picks up that row's old
                // position.
                lblDnslotsAddr.Location = new Point(lblSwctlAddr.Location.X, lblSwctlAddr.Location.Y + nHeight);
                chkBxDnslots.Location = new Point(chkBxSwctl.Location.X, chkBxSwctl.Location.Y + nHeight);
                textBoxRegDnslots.Location = new Point(textBoxRegSwctl.Location.X, textBoxRegSwctl.Location.Y + nHeight);
                lblUpslotsAddr.Location = new Point(lblDnslotsAddr.Location.X, lblDnslotsAddr.Location.Y + nHeight);
                chkBxUpslots.Location = new Point(chkBxDnslots.Location.X, chkBxDnslots.Location.Y + nHeight);
                textBoxRegUpslots.Location = new Point(textBoxRegDnslots.Location.X, textBoxRegDnslots.Location.Y + nHeight);
                lblRespcycsAddr.Location = new Point(lblUpslotsAddr.Location.X, lblUpslotsAddr.Location.Y + nHeight);
                chkBxRespcycs.Location = new Point(chkBxUpslots.Location.X, chkBxUpslots.Location.Y + nHeight);
                textBoxRegRespcycs.Location = new Point(textBoxRegUpslots.Location.X, textBoxRegUpslots.Location.Y + nHeight);
                lblSlotfmtAddr.Location = new Point(lblRespcycsAddr.Location.X, lblRespcycsAddr.Location.Y + nHeight);
                chkBxSlotfmt.Location = new Point(chkBxRespcycs.Location.X, chkBxRespcycs.Location.Y + nHeight);
                textBoxRegSlotfmt.Location = new Point(textBoxRegRespcycs.Location.X, textBoxRegRespcycs.Location.Y + nHeight);
                lblDatctlAddr.Location = new Point(lblSlotfmtAddr.Location.X, lblSlotfmtAddr.Location.Y + nHeight);
                chkBxDatctl.Location = new Point(chkBxSlotfmt.Location.X, chkBxSlotfmt.Location.Y + nHeight);
                textBoxRegDatctl.Location = new Point(textBoxRegSlotfmt.Location.X, textBoxRegSlotfmt.Location.Y + nHeight);
                lblControlAddr.Location = new Point(lblDatctlAddr.Location.X, lblDatctlAddr.Location.Y + nHeight);
                chkBxControl.Location = new Point(chkBxDatctl.Location.X, chkBxDatctl.Location.Y + nHeight);
                textBoxRegControl.Location = new Point(textBoxRegDatctl.Location.X, textBoxRegDatctl.Location.Y + nHeight);
                // Discvry ends the slot and control chain. With nHeight 26 it sits 8*26 = 208
                // pixels below Swctl (Dnslots, Upslots, Respcycs, Slotfmt, Datctl, Control and
                // Discvry are each one step further down).
                lblDiscvryAddr.Location = new Point(lblControlAddr.Location.X, lblControlAddr.Location.Y + nHeight);
                chkBxDiscvry.Location = new Point(chkBxControl.Location.X, chkBxControl.Location.Y + nHeight);
                textBoxRegDiscvry.Location = new Point(textBoxRegControl.Location.X, textBoxRegControl.Location.Y + nHeight);

                // Intstat anchors the interrupt column at scaled points: the label at x 225, the
                // checkbox at x 51 and the text box at x 353.
                lblIntstatAddr.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(225, 48));
                chkBxIntstat.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(51, 46));
                textBoxRegIntstat.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(353, 44));

                // Raise and Generr are hung from Becnt's current position, before Becnt itself is
                // moved further down. The same six assignments repeat after Becnt is placed, and
                // that later placement sets where they finally appear.
                lblRaiseAddr.Location = new Point(lblBecntAddr.Location.X, lblBecntAddr.Location.Y + nHeight);
                chkBxRaise.Location = new Point(chkBxBecnt.Location.X, chkBxBecnt.Location.Y + nHeight);
                textBoxRegRaise.Location = new Point(textBoxRegBecnt.Location.X, textBoxRegBecnt.Location.Y + nHeight);
                lblGenerrAddr.Location = new Point(lblRaiseAddr.Location.X, lblRaiseAddr.Location.Y + nHeight);
                chkBxGenerr.Location = new Point(chkBxRaise.Location.X, chkBxRaise.Location.Y + nHeight);
                textBoxRegGenerr.Location = new Point(textBoxRegRaise.Location.X, textBoxRegRaise.Location.Y + nHeight);

                // Intsrc goes directly under Intstat. Discstat takes the slot under the Node row,
                // which this method does not move.
                lblIntsrcAddr.Location = new Point(lblIntstatAddr.Location.X, lblIntstatAddr.Location.Y + nHeight);
                chkBxIntsrc.Location = new Point(chkBxIntstat.Location.X, chkBxIntstat.Location.Y + nHeight);
                textBoxRegIntsrc.Location = new Point(textBoxRegIntstat.Location.X, textBoxRegIntstat.Location.Y + nHeight);
                lblDiscstatAddr.Location = new Point(lblNodeAddr.Location.X, lblNodeAddr.Location.Y + nHeight);
                chkBxDiscstat.Location = new Point(chkBxNode.Location.X, chkBxNode.Location.Y + nHeight);
                textBoxRegDiscstat.Location = new Point(textBoxRegNode.Location.X, textBoxRegNode.Location.Y + nHeight);
                // The interrupt chain continues Inttype, Intpnd0 to 2, Intmsk0 to 2, Becctl and
                // Becnt, each one nHeight below the previous row. With an Intstat Y of 48 and
                // nHeight 26, Becnt ends at 48 + 10*26 = 308.
                lblInttypeAddr.Location = new Point(lblIntsrcAddr.Location.X, lblIntsrcAddr.Location.Y + nHeight);
                chkBxInttype.Location = new Point(chkBxIntsrc.Location.X, chkBxIntsrc.Location.Y + nHeight);
                textBoxRegInttype.Location = new Point(textBoxRegIntsrc.Location.X, textBoxRegIntsrc.Location.Y + nHeight);
                lblIntpnd0Addr.Location = new Point(lblInttypeAddr.Location.X, lblInttypeAddr.Location.Y + nHeight);
                chkBxIntpnd0.Location = new Point(chkBxInttype.Location.X, chkBxInttype.Location.Y + nHeight);
                textBoxRegIntpnd0.Location = new Point(textBoxRegInttype.Location.X, textBoxRegInttype.Location.Y + nHeight);
                lblIntpnd1Addr.Location = new Point(lblIntpnd0Addr.Location.X, lblIntpnd0Addr.Location.Y + nHeight);
                chkBxIntpnd1.Location = new Point(chkBxIntpnd0.Location.X, chkBxIntpnd0.Location.Y + nHeight);
                textBoxRegIntpnd1.Location = new Point(textBoxRegIntpnd0.Location.X, textBoxRegIntpnd0.Location.Y + nHeight);
                lblIntpnd2Addr.Location = new Point(lblIntpnd1Addr.Location.X, lblIntpnd1Addr.Location.Y + nHeight);
                chkBxIntpnd2.Location = new Point(chkBxIntpnd1.Location.X, chkBxIntpnd1.Location.Y + nHeight);
                textBoxRegIntpnd2.Location = new Point(textBoxRegIntpnd1.Location.X, textBoxRegIntpnd1.Location.Y + nHeight);
                lblIntmsk0Addr.Location = new Point(lblIntpnd2Addr.Location.X, lblIntpnd2Addr.Location.Y + nHeight);
                chkBxIntmsk0.Location = new Point(chkBxIntpnd2.Location.X, chkBxIntpnd2.Location.Y + nHeight);
                textBoxRegIntmsk0.Location = new Point(textBoxRegIntpnd2.Location.X, textBoxRegIntpnd2.Location.Y + nHeight);
                lblIntmsk1Addr.Location = new Point(lblIntmsk0Addr.Location.X, lblIntmsk0Addr.Location.Y + nHeight);
                chkBxIntmsk1.Location = new Point(chkBxIntmsk0.Location.X, chkBxIntmsk0.Location.Y + nHeight);
                textBoxRegIntmsk1.Location = new Point(textBoxRegIntmsk0.Location.X, textBoxRegIntmsk0.Location.Y + nHeight);
                lblIntmsk2Addr.Location = new Point(lblIntmsk1Addr.Location.X, lblIntmsk1Addr.Location.Y + nHeight);
                chkBxIntmsk2.Location = new Point(chkBxIntmsk1.Location.X, chkBxIntmsk1.Location.Y + nHeight);
                textBoxRegIntmsk2.Location = new Point(textBoxRegIntmsk1.Location.X, textBoxRegIntmsk1.Location.Y + nHeight);
                lblBecctlAddr.Location = new Point(lblIntmsk2Addr.Location.X, lblIntmsk2Addr.Location.Y + nHeight);
                chkBxBecctl.Location = new Point(chkBxIntmsk2.Location.X, chkBxIntmsk2.Location.Y + nHeight);
                textBoxRegBecctl.Location = new Point(textBoxRegIntmsk2.Location.X, textBoxRegIntmsk2.Location.Y + nHeight);
                lblBecntAddr.Location = new Point(lblBecctlAddr.Location.X, lblBecctlAddr.Location.Y + nHeight);
                chkBxBecnt.Location = new Point(chkBxBecctl.Location.X, chkBxBecctl.Location.Y + nHeight);
                textBoxRegBecnt.Location = new Point(textBoxRegBecctl.Location.X, textBoxRegBecctl.Location.Y + nHeight);
                // Final placement of Raise and Generr, one and two steps below the now
                // repositioned Becnt. This overrides the earlier provisional placement.
                lblRaiseAddr.Location = new Point(lblBecntAddr.Location.X, lblBecntAddr.Location.Y + nHeight);
                chkBxRaise.Location = new Point(chkBxBecnt.Location.X, chkBxBecnt.Location.Y + nHeight);
                textBoxRegRaise.Location = new Point(textBoxRegBecnt.Location.X, textBoxRegBecnt.Location.Y + nHeight);
                lblGenerrAddr.Location = new Point(lblRaiseAddr.Location.X, lblRaiseAddr.Location.Y + nHeight);
                chkBxGenerr.Location = new Point(chkBxRaise.Location.X, chkBxRaise.Location.Y + nHeight);
                textBoxRegGenerr.Location = new Point(textBoxRegRaise.Location.X, textBoxRegRaise.Location.Y + nHeight);

                // The I2ccfg row, whose text box is textBoxRegConfig, takes over the exact
                // location of the Chip row hidden above. That starts a chain of Pllctl, I2sgcfg,
                // I2scfg, I2stxoffset and I2srxoffset.
                lblI2ccfgAddr.Location = new Point(lblChipAddr.Location.X, lblChipAddr.Location.Y);
                chkBxI2ccfg.Location = new Point(chkBxChip.Location.X, chkBxChip.Location.Y);
                textBoxRegConfig.Location = new Point(textBoxRegChip.Location.X, textBoxRegChip.Location.Y);
                lblPllctlAddr.Location = new Point(lblI2ccfgAddr.Location.X, lblI2ccfgAddr.Location.Y + nHeight);
                chkBxPllctl.Location = new Point(chkBxI2ccfg.Location.X, chkBxI2ccfg.Location.Y + nHeight);
                textBoxRegPllctl.Location = new Point(textBoxRegConfig.Location.X, textBoxRegConfig.Location.Y + nHeight);
                lblI2sgcfgAddr.Location = new Point(lblPllctlAddr.Location.X, lblPllctlAddr.Location.Y + nHeight);
                chkBxI2sgcfg.Location = new Point(chkBxPllctl.Location.X, chkBxPllctl.Location.Y + nHeight);
                textBoxRegI2sgcfg.Location = new Point(textBoxRegPllctl.Location.X, textBoxRegPllctl.Location.Y + nHeight);
                lblI2scfgAddr.Location = new Point(lblI2sgcfgAddr.Location.X, lblI2sgcfgAddr.Location.Y + nHeight);
                chkBxI2scfg.Location = new Point(chkBxI2sgcfg.Location.X, chkBxI2sgcfg.Location.Y + nHeight);
                textBoxRegI2scfg.Location = new Point(textBoxRegI2sgcfg.Location.X, textBoxRegI2sgcfg.Location.Y + nHeight);
                lblI2stxoffsetAddr.Location = new Point(lblI2scfgAddr.Location.X, lblI2scfgAddr.Location.Y + nHeight);
                chkBxI2stxoffset.Location = new Point(chkBxI2scfg.Location.X, chkBxI2scfg.Location.Y + nHeight);
                textBoxRegI2stxoffset.Location = new Point(textBoxRegI2scfg.Location.X, textBoxRegI2scfg.Location.Y + nHeight);
                lblI2srxoffsetAddr.Location = new Point(lblI2stxoffsetAddr.Location.X, lblI2stxoffsetAddr.Location.Y + nHeight);
                chkBxI2srxoffset.Location = new Point(chkBxI2stxoffset.Location.X, chkBxI2stxoffset.Location.Y + nHeight);
                textBoxRegI2srxoffset.Location = new Point(textBoxRegI2stxoffset.Location.X, textBoxRegI2stxoffset.Location.Y + nHeight);
                // Only the AD2401 master shows a Pdmctl row, and it goes between I2srxoffset and
                // Errmgmt. Every other master part hides that row and moves Errmgmt up one step,
                // so I2stest placed after the branch follows Errmgmt in either case.
                if ((int)nNode.ePartNum == (int)NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2401)
                {
                    lblPdmctlAddr.Location = new Point(lblI2srxoffsetAddr.Location.X, lblI2srxoffsetAddr.Location.Y + nHeight);
                    chkBxPdmctl.Location = new Point(chkBxI2srxoffset.Location.X, chkBxI2srxoffset.Location.Y + nHeight);
                    textBoxRegPdmctl.Location = new Point(textBoxRegI2srxoffset.Location.X, textBoxRegI2srxoffset.Location.Y + nHeight);
                    lblErrmgmtAddr.Location = new Point(lblPdmctlAddr.Location.X, lblPdmctlAddr.Location.Y + nHeight);
                    chkBxErrmgmt.Location = new Point(chkBxPdmctl.Location.X, chkBxPdmctl.Location.Y + nHeight);
                    textBoxRegErrmgmt.Location = new Point(textBoxRegPdmctl.Location.X, textBoxRegPdmctl.Location.Y + nHeight);
                }
                else
                {
                    lblPdmctlAddr.Visible = false;
                    chkBxPdmctl.Visible = false;
                    chkBxPdmctl.Enabled = false;
                    textBoxRegPdmctl.Visible = false;
                    lblErrmgmtAddr.Location = new Point(lblI2srxoffsetAddr.Location.X, lblI2srxoffsetAddr.Location.Y + nHeight);
                    chkBxErrmgmt.Location = new Point(chkBxI2srxoffset.Location.X, chkBxI2srxoffset.Location.Y + nHeight);
                    textBoxRegErrmgmt.Location = new Point(textBoxRegI2srxoffset.Location.X, textBoxRegI2srxoffset.Location.Y + nHeight);
                }
                // I2stest closes the configuration chain under whichever Errmgmt position the part
                // check chose.
                lblI2stestAddr.Location = new Point(lblErrmgmtAddr.Location.X, lblErrmgmtAddr.Location.Y + nHeight);
                chkBxI2stest.Location = new Point(chkBxErrmgmt.Location.X, chkBxErrmgmt.Location.Y + nHeight);
                textBoxRegI2stest.Location = new Point(textBoxRegErrmgmt.Location.X, textBoxRegErrmgmt.Location.Y + nHeight);

                // Starts the master tab numbering again from zero.
                nTabindex = 0;

                // Master TabIndex
                textBoxRegNodeadr.TabStop = true;
                // The master's register text boxes are made tab stops. Pdmctl is included even
                // when hidden, and tab navigation skips invisible controls.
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
                textBoxRegPllctl.TabStop = true;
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

                // Tab order runs top to bottom: Nodeadr gets 0, Discstat gets 6, Config gets 17,
                // Pincfg gets 35, then Read gets 36 and Write gets 37. TabIndex orders a control
                // only among siblings in the same container.
                textBoxRegNodeadr.TabIndex = nTabindex++;
                textBoxRegSwctl.TabIndex = nTabindex++;
                textBoxRegRespcycs.TabIndex = nTabindex++;
                textBoxRegSlotfmt.TabIndex = nTabindex++;
                textBoxRegDatctl.TabIndex = nTabindex++;
                textBoxRegControl.TabIndex = nTabindex++;
                textBoxRegDiscstat.TabIndex = nTabindex++;
                textBoxRegIntpnd0.TabIndex = nTabindex++;
                textBoxRegIntpnd1.TabIndex = nTabindex++;
                textBoxRegIntpnd2.TabIndex = nTabindex++;
                textBoxRegIntmsk0.TabIndex = nTabindex++;
                textBoxRegIntmsk1.TabIndex = nTabindex++;
                textBoxRegIntmsk2.TabIndex = nTabindex++;
                textBoxRegBecctl.TabIndex = nTabindex++;
                textBoxRegBecnt.TabIndex = nTabindex++;
                textBoxRegRaise.TabIndex = nTabindex++;
                textBoxRegGenerr.TabIndex = nTabindex++;
                textBoxRegConfig.TabIndex = nTabindex++;
                textBoxRegPllctl.TabIndex = nTabindex++;
                textBoxRegI2sgcfg.TabIndex = nTabindex++;
                textBoxRegI2scfg.TabIndex = nTabindex++;
                textBoxRegI2stxoffset.TabIndex = nTabindex++;
                textBoxRegI2srxoffset.TabIndex = nTabindex++;
                textBoxRegPdmctl.TabIndex = nTabindex++;
                textBoxRegErrmgmt.TabIndex = nTabindex++;
                textBoxRegI2stest.TabIndex = nTabindex++;
                textBoxRegTestmode.TabIndex = nTabindex++;
                // Clkcfg is numbered in sequence here. It is not among the controls given TabStop
                // in the list above.
                textBoxRegClkcfg.TabIndex = nTabindex++;
                textBoxRegGpiodat.TabIndex = nTabindex++;
                textBoxRegGpiodatset.TabIndex = nTabindex++;
                textBoxRegGpiodatclr.TabIndex = nTabindex++;
                textBoxRegGpiooen.TabIndex = nTabindex++;
                textBoxRegGpioien.TabIndex = nTabindex++;
                textBoxRegPinten.TabIndex = nTabindex++;
                textBoxRegPintinv.TabIndex = nTabindex++;
                textBoxRegPincfg.TabIndex = nTabindex++;

                BtnRead.TabIndex = nTabindex++;
                BtnWrite.TabIndex = nTabindex++;

                // For an AD2403 master, GPIO5 and GPIO6 offer four choices. Every other master
                // part gets a fifth entry, TMU CLK on GPIO5 and NMU CLK on GPIO6. The lists are
                // cleared first, so calling this method again does not add the entries twice.
                if (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403)
                {
                    CmbBx_GPIO5.Items.Clear();
                    CmbBx_GPIO6.Items.Clear();
                    CmbBx_GPIO5.Items.AddRange(new object[] {
                            "NONE",
                            "CLK INVERT",
                            "SWITCH",
                            "I2STX 4CH"});
                    CmbBx_GPIO6.Items.AddRange(new object[] {
                            "NONE",
                            "CLK INVERT",
                            "SWITCH",
                            "I2SRX 4CH"});
                }
                else
                {
                    CmbBx_GPIO5.Items.Clear();
                    CmbBx_GPIO6.Items.Clear();
                    CmbBx_GPIO5.Items.AddRange(new object[] {
                            "NONE",
                            "CLK INVERT",
                            "SWITCH",
                            "I2STX 4CH",
                            "TMU CLK"});
                    CmbBx_GPIO6.Items.AddRange(new object[] {
                            "NONE",
                            "CLK INVERT",
                            "SWITCH",
                            "I2SRX 4CH",
                            "NMU CLK"});
                }
                // The master I2C address box is disabled and hidden. The bus I2C box is only
                // disabled, and its visibility is left unchanged.
                textBoxAdiA2bMasterI2C.Enabled = false;
                textBoxAdiA2bMasterI2C.Visible = false;
                textBoxAdiA2bBusI2C.Enabled = false;
            }

            else
            {
                // For a non-master node, the I2S rate, sync offset, reduce-retransmit and codec
                // clock rate controls are shown.
                lb_I2SRate.Visible = (cmBx_I2SRate.Visible = true);
                trackBar_SyncOffset.Visible = (lb_SyncOffset.Visible = true);
                txtBx_SyncOffsetValue.Visible = true;
                lb_ReduceRetransmit.Visible = (bt_ReduceRetransmit.Visible = true);
                lb_CodecClockRate.Visible = (cb_CodecClockRate.Visible = true);
                // The audio config panel moves to scaled Y 165. The sync offset controls are then
                // placed under the panel's bottom edge using fixed pixel offsets: the label 20
                // below it, the track bar 15 below it, and the text box 97 to the right of the
                // label and 2 above it. For a panel at Y 165 with height 200, the label lands at
                // 385.
                panel_AudioConfig.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(5, 165));
                lb_SyncOffset.Location = new Point(lb_I2SRate.Location.X, panel_AudioConfig.Location.Y + panel_AudioConfig.Size.Height + 20);
                trackBar_SyncOffset.Location = new Point(bt_SyncMode.Location.X + 1, panel_AudioConfig.Location.Y + panel_AudioConfig.Size.Height + 15);
                txtBx_SyncOffsetValue.Location = new Point(lb_SyncOffset.Location.X + 97, lb_SyncOffset.Location.Y - 2);
                // Per-direction Tx/Rx offset controls and the TX tristate pairs are hidden here.
                // This layout keeps only the single sync offset.
                txtBx_TxOffsetValue.Visible = (txtBx_RxOffsetValue.Visible = (trackBar_RxOffset.Visible = (trackBar_TxOffset.Visible = false)));
                lb_TXTristateAfter.Visible = (lb_TXTristateBefore.Visible = (lb_RxOffset.Visible = (lb_TxOffset.Visible = false)));
                bt_TXTristateAfter.Visible = (bt_TXTristateBefore.Visible = false);
                // The audio group depends on the part. AD2403 hides PDM and stretches I2S. AD2401
                // and AD2402 hide I2S and move PDM into its place. Any other part leaves both
                // groups' visibility as it is.
                if (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403)
                {
                    gp_PDM.Visible = false;
                    gp_I2S.Height = (int)(this.CurrentAutoScaleDimensions.Height * 457 / 96);
                }
                else if (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2401 || nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2402)
                {
                    gp_I2S.Visible = false;
                    // The Size is built from a scaled Point, and then Height is overwritten two
                    // lines later. Only the width scaled from 484 remains, and the height ends at
                    // 457 scaled units, the same as the I2S group in the other cases.
                    gp_PDM.Size = new Size(utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(484, 139)));
                    gp_PDM.Location = gp_I2S.Location;
                    gp_PDM.Height = (int)(this.CurrentAutoScaleDimensions.Height * 457 / 96);
                }


                // The node configuration group is relabelled and given the scaled 484 width. Its
                // height is raised to 457 scaled units further down.
                gp_ConfigNode.Text = "NODE Properties (R/W)";
                gp_ConfigNode.Size = new Size(utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(484, 139)));

                // I2C interface frequency and superframe rate take the place of BCLK rate and PLL
                // time base. The labels copy the hidden controls' locations, and the combos are
                // offset 30 pixels to the right of the hidden combos.
                lb_I2CInterfaceFrequency.Visible = (lb_SuperframeRate.Visible = true);
                cb_I2CInterfaceFrequency.Visible = (cb_SuperframeRate.Visible = true);


                lb_BroadCastDownstreamSlots.Visible = (nup_BroadcastDowstreamSlots.Visible = true);
                lbCableLength.Visible = (nup_CableLen.Visible = true);
                lb_BCLKRate.Visible = (lb_PLLTimeBase.Visible = false);
                cb_BCLKRate.Visible = (cb_PLLTimeBase.Visible = false);

                lb_I2CInterfaceFrequency.Location = lb_PLLTimeBase.Location;
                lb_SuperframeRate.Location = lb_BCLKRate.Location;
                cb_I2CInterfaceFrequency.Location = new Point(cb_PLLTimeBase.Location.X + 30, cb_PLLTimeBase.Location.Y);
                cb_SuperframeRate.Location = new Point(cb_BCLKRate.Location.X + 30, cb_BCLKRate.Location.Y);
                gp_ConfigNode.Height = (int)(this.CurrentAutoScaleDimensions.Height * 457 / 96);
                lblMasterRespcycs.Visible = true;
                // Adding these two controls to gp_ConfigNode makes it their parent, taking them
                // out of any other container. The Locations set just below are therefore measured
                // inside this group.
                gp_ConfigNode.Controls.Add(this.lblMasterRespcycs);
                gp_ConfigNode.Controls.Add(this.txtBxMasterRespCycs);

                // The chain hides the I2C early-ack pair and the gpRespCycs group. The master
                // response cycles field then replaces them, stacked 35 pixels under superframe
                // rate, with broadcast downstream slots 35 pixels below that.
                lb_I2CEarlyAck.Visible = (bt_I2CEarlyAck.Visible = (gpRespCycs.Visible = (block = false)));
                lblMasterRespcycs.Location = new Point(lb_SuperframeRate.Location.X, lb_SuperframeRate.Location.Y + 35);
                txtBxMasterRespCycs.Location = new Point(cb_SuperframeRate.Location.X, cb_SuperframeRate.Location.Y + 35);
                lb_BroadCastDownstreamSlots.Location = new Point(lblMasterRespcycs.Location.X, lblMasterRespcycs.Location.Y + 35);
                nup_BroadcastDowstreamSlots.Location = new Point(txtBxMasterRespCycs.Location.X, txtBxMasterRespCycs.Location.Y + 35);
                // The chained assignment hides the response multiplier, its M-minus and xN labels,
                // and both legends. The value false propagates through every link.
                lblMminus.Visible = (nupRespMulFactor.Visible = (lblxN.Visible = (block = (lblMasterRespLegend.Visible = (flag = (lblSlaveNodeIdxLegend.Visible = false))))));

                gp_ConfigCommon.Visible = false;
                // GPIO option lists depend on the part. AD2401 and AD2402 give GPIO3 and GPIO4
                // three entries and add TMU CLK or NMU CLK to GPIO5 and GPIO6. AD2403 adds IRQ
                // clock entries to GPIO3 and GPIO4 and 4-channel I2S entries to GPIO5 and GPIO6.
                // Any other part gets both kinds of extra entry.
                if (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2402 || nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2401)
                {
                    CmbBx_GPIO4.Items.Clear();
                    CmbBx_GPIO3.Items.Clear();
                    CmbBx_GPIO5.Items.Clear();
                    CmbBx_GPIO6.Items.Clear();
                    CmbBx_GPIO4.Items.AddRange(new object[] {
                            "NONE",
                            "CLK INVERT",
                            "SWITCH"});
                    CmbBx_GPIO3.Items.AddRange(new object[] {
                            "NONE",
                            "CLK INVERT",
                            "SWITCH"});
                    CmbBx_GPIO5.Items.AddRange(new object[] {
                            "NONE",
                            "CLK INVERT",
                            "SWITCH",
                            "TMU CLK"});
                    CmbBx_GPIO6.Items.AddRange(new object[] {
                            "NONE",
                            "CLK INVERT",
                            "SWITCH",
                            "NMU CLK"});
                }
                else if (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403)
                {
                    CmbBx_GPIO4.Items.Clear();
                    CmbBx_GPIO3.Items.Clear();
                    CmbBx_GPIO5.Items.Clear();
                    CmbBx_GPIO6.Items.Clear();
                    CmbBx_GPIO4.Items.AddRange(new object[] {
                            "NONE",
                            "CLK INVERT",
                            "SWITCH",
                            "IRQ TMU CLK"});
                    CmbBx_GPIO3.Items.AddRange(new object[] {
                            "NONE",
                            "CLK INVERT",
                            "SWITCH",
                            "IRQ NMU CLK"});
                    CmbBx_GPIO5.Items.AddRange(new object[] {
                            "NONE",
                            "CLK INVERT",
                            "SWITCH",
                            "I2STX 4CH"});
                    CmbBx_GPIO6.Items.AddRange(new object[] {
                            "NONE",
                            "CLK INVERT",
                            "SWITCH",
                            "I2SRX 4CH"});
                }
                else
                {
                    CmbBx_GPIO4.Items.Clear();
                    CmbBx_GPIO3.Items.Clear();
                    CmbBx_GPIO5.Items.Clear();
                    CmbBx_GPIO6.Items.Clear();
                    CmbBx_GPIO4.Items.AddRange(new object[] {
                            "NONE",
                            "CLK INVERT",
                            "SWITCH",
                            "IRQ TMU CLK"});
                    CmbBx_GPIO3.Items.AddRange(new object[] {
                            "NONE",
                            "CLK INVERT",
                            "SWITCH",
                            "IRQ NMU CLK"});
                    CmbBx_GPIO5.Items.AddRange(new object[] {
                            "NONE",
                            "CLK INVERT",
                            "SWITCH",
                            "I2STX 4CH",
                            "TMU CLK"});
                    CmbBx_GPIO6.Items.AddRange(new object[] {
                            "NONE",
                            "CLK INVERT",
                            "SWITCH",
                            "I2SRX 4CH",
                            "NMU CLK"});
                }
                // Rows used only in the master layout are hidden, and their checkboxes disabled:
                // Nodeadr, Slotfmt, Datctl, Control, Discvry, Discstat, Inttype, Intsrc, the third
                // pending and mask registers, and the Tx/Rx offsets.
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
                textBoxRegControl.Visible = false;
                chkBxControl.Visible = false;
                chkBxControl.Enabled = false;
                lblControlAddr.Visible = false;
                textBoxRegDiscvry.Visible = false;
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
                textBoxRegI2stxoffset.Visible = false;
                chkBxI2stxoffset.Visible = false;
                chkBxI2stxoffset.Enabled = false;
                lblI2stxoffsetAddr.Visible = false;
                textBoxRegI2srxoffset.Visible = false;
                chkBxI2srxoffset.Visible = false;
                chkBxI2srxoffset.Enabled = false;
                lblI2srxoffsetAddr.Visible = false;
                // The chained assignment disables both the master and the bus I2C address boxes.
                textBoxAdiA2bMasterI2C.Enabled = (textBoxAdiA2bBusI2C.Enabled = false);
                // For AD2401 and AD2402, the slot chain starts with Swctl at the scaled anchor and
                // runs Bcdnslots, Ldnslots, Lupslots, Dnslots, Upslots and Respcycs. With nHeight
                // 26, Respcycs is 6*26 = 156 pixels below Swctl.
                if ((int)nNode.ePartNum == (int)NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2401 || nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2402)
                {
                    lblSwctlAddr.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(225, 47));
                    chkBxSwctl.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(51, 45));
                    textBoxRegSwctl.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(352, 43));

                    lblBcdnslotsAddr.Location = new Point(lblSwctlAddr.Location.X, lblSwctlAddr.Location.Y + nHeight);
                    chkBxBcdnslots.Location = new Point(chkBxSwctl.Location.X, chkBxSwctl.Location.Y + nHeight);
                    textBoxRegBcdnslots.Location = new Point(textBoxRegSwctl.Location.X, textBoxRegSwctl.Location.Y + nHeight);
                    lblLdnslotsAddr.Location = new Point(lblBcdnslotsAddr.Location.X, lblBcdnslotsAddr.Location.Y + nHeight);
                    chkBxLdnslots.Location = new Point(chkBxBcdnslots.Location.X, chkBxBcdnslots.Location.Y + nHeight);
                    textBoxRegLdnslots.Location = new Point(textBoxRegBcdnslots.Location.X, textBoxRegBcdnslots.Location.Y + nHeight);
                    lblLupslotsAddr.Location = new Point(lblLdnslotsAddr.Location.X, lblLdnslotsAddr.Location.Y + nHeight);
                    chkBxLupslots.Location = new Point(chkBxLdnslots.Location.X, chkBxLdnslots.Location.Y + nHeight);
                    textBoxRegLupslots.Location = new Point(textBoxRegLdnslots.Location.X, textBoxRegLdnslots.Location.Y + nHeight);

                    lblDnslotsAddr.Location = new Point(lblLupslotsAddr.Location.X, lblLupslotsAddr.Location.Y + nHeight);
                    chkBxDnslots.Location = new Point(chkBxLupslots.Location.X, chkBxLupslots.Location.Y + nHeight);
                    textBoxRegDnslots.Location = new Point(textBoxRegLupslots.Location.X, textBoxRegLupslots.Location.Y + nHeight);
                    lblUpslotsAddr.Location = new Point(lblDnslotsAddr.Location.X, lblDnslotsAddr.Location.Y + nHeight);
                    chkBxUpslots.Location = new Point(chkBxDnslots.Location.X, chkBxDnslots.Location.Y + nHeight);
                    textBoxRegUpslots.Location = new Point(textBoxRegDnslots.Location.X, textBoxRegDnslots.Location.Y + nHeight);

                    lblRespcycsAddr.Location = new Point(lblUpslotsAddr.Location.X, lblUpslotsAddr.Location.Y + nHeight);
                    chkBxRespcycs.Location = new Point(chkBxUpslots.Location.X, chkBxUpslots.Location.Y + nHeight);
                    textBoxRegRespcycs.Location = new Point(textBoxRegUpslots.Location.X, textBoxRegUpslots.Location.Y + nHeight);
                }
                else
                {
                    // For other parts, Bcdnslots takes the anchor and Respcycs follows straight
                    // after Lupslots, three steps down. The Swctl, Dnslots and Upslots rows are
                    // hidden.
                    lblBcdnslotsAddr.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(225, 47));
                    chkBxBcdnslots.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(51, 45));
                    textBoxRegBcdnslots.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(352, 43));
                    lblLdnslotsAddr.Location = new Point(lblBcdnslotsAddr.Location.X, lblBcdnslotsAddr.Location.Y + nHeight);
                    chkBxLdnslots.Location = new Point(chkBxBcdnslots.Location.X, chkBxBcdnslots.Location.Y + nHeight);
                    textBoxRegLdnslots.Location = new Point(textBoxRegBcdnslots.Location.X, textBoxRegBcdnslots.Location.Y + nHeight);

                    lblLupslotsAddr.Location = new Point(lblLdnslotsAddr.Location.X, lblLdnslotsAddr.Location.Y + nHeight);
                    chkBxLupslots.Location = new Point(chkBxLdnslots.Location.X, chkBxLdnslots.Location.Y + nHeight);
                    textBoxRegLupslots.Location = new Point(textBoxRegLdnslots.Location.X, textBoxRegLdnslots.Location.Y + nHeight);
                    lblRespcycsAddr.Location = new Point(lblLupslotsAddr.Location.X, lblLupslotsAddr.Location.Y + nHeight);
                    chkBxRespcycs.Location = new Point(chkBxLupslots.Location.X, chkBxLupslots.Location.Y + nHeight);
                    textBoxRegRespcycs.Location = new Point(textBoxRegLupslots.Location.X, textBoxRegLupslots.Location.Y + nHeight);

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
                }


                // Intstat is anchored again for this layout, with its text box at x 352 instead of
                // 353.
                lblIntstatAddr.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(225, 48));
                chkBxIntstat.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(51, 46));
                textBoxRegIntstat.Location = utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(352, 44));

                // These text boxes become tab stops whether or not the part check hid them, and
                // hidden ones are skipped when tabbing.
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
                textBoxRegPllctl.TabStop = true;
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
                textBoxRegClkcfg.TabStop = true;
                textBoxRegGpiodat.TabStop = true;
                textBoxRegGpiodatset.TabStop = true;
                textBoxRegGpiodatclr.TabStop = true;
                textBoxRegGpiooen.TabStop = true;
                textBoxRegGpioien.TabStop = true;
                textBoxRegPinten.TabStop = true;
                textBoxRegPintinv.TabStop = true;
                textBoxRegPincfg.TabStop = true;

                // Tab numbering restarts. The slot registers take 0 to 6, from Swctl through
                // Respcycs.
                nTabindex = 0;
                textBoxRegSwctl.TabIndex = nTabindex++;
                textBoxRegBcdnslots.TabIndex = nTabindex++;
                textBoxRegLdnslots.TabIndex = nTabindex++;
                textBoxRegLupslots.TabIndex = nTabindex++;
                textBoxRegDnslots.TabIndex = nTabindex++;
                textBoxRegUpslots.TabIndex = nTabindex++;
                textBoxRegRespcycs.TabIndex = nTabindex++;

                // The interrupt chain under Intstat is shorter here: Intpnd0, Intpnd1, Intmsk0,
                // Intmsk1, Becctl, Becnt, Raise and Generr. If the Intstat Y is 48 and nHeight is
                // 26, Generr sits at 48 + 8*26 = 256.
                lblIntpnd0Addr.Location = new Point(lblIntstatAddr.Location.X, lblIntstatAddr.Location.Y + nHeight);
                chkBxIntpnd0.Location = new Point(chkBxIntstat.Location.X, chkBxIntstat.Location.Y + nHeight);
                textBoxRegIntpnd0.Location = new Point(textBoxRegIntstat.Location.X, textBoxRegIntstat.Location.Y + nHeight);
                lblIntpnd1Addr.Location = new Point(lblIntpnd0Addr.Location.X, lblIntpnd0Addr.Location.Y + nHeight);
                chkBxIntpnd1.Location = new Point(chkBxIntpnd0.Location.X, chkBxIntpnd0.Location.Y + nHeight);
                textBoxRegIntpnd1.Location = new Point(textBoxRegIntpnd0.Location.X, textBoxRegIntpnd0.Location.Y + nHeight);

                lblIntmsk0Addr.Location = new Point(lblIntpnd1Addr.Location.X, lblIntpnd1Addr.Location.Y + nHeight);
                chkBxIntmsk0.Location = new Point(chkBxIntpnd1.Location.X, chkBxIntpnd1.Location.Y + nHeight);
                textBoxRegIntmsk0.Location = new Point(textBoxRegIntpnd1.Location.X, textBoxRegIntpnd1.Location.Y + nHeight);
                lblIntmsk1Addr.Location = new Point(lblIntmsk0Addr.Location.X, lblIntmsk0Addr.Location.Y + nHeight);
                chkBxIntmsk1.Location = new Point(chkBxIntmsk0.Location.X, chkBxIntmsk0.Location.Y + nHeight);
                textBoxRegIntmsk1.Location = new Point(textBoxRegIntmsk0.Location.X, textBoxRegIntmsk0.Location.Y + nHeight);

                lblBecctlAddr.Location = new Point(lblIntmsk1Addr.Location.X, lblIntmsk1Addr.Location.Y + nHeight);
                chkBxBecctl.Location = new Point(chkBxIntmsk1.Location.X, chkBxIntmsk1.Location.Y + nHeight);
                textBoxRegBecctl.Location = new Point(textBoxRegIntmsk1.Location.X, textBoxRegIntmsk1.Location.Y + nHeight);
                lblBecntAddr.Location = new Point(lblBecctlAddr.Location.X, lblBecctlAddr.Location.Y + nHeight);
                chkBxBecnt.Location = new Point(chkBxBecctl.Location.X, chkBxBecctl.Location.Y + nHeight);
                textBoxRegBecnt.Location = new Point(textBoxRegBecctl.Location.X, textBoxRegBecctl.Location.Y + nHeight);

                lblRaiseAddr.Location = new Point(lblBecntAddr.Location.X, lblBecntAddr.Location.Y + nHeight);
                chkBxRaise.Location = new Point(chkBxBecnt.Location.X, chkBxBecnt.Location.Y + nHeight);
                textBoxRegRaise.Location = new Point(textBoxRegBecnt.Location.X, textBoxRegBecnt.Location.Y + nHeight);
                lblGenerrAddr.Location = new Point(lblRaiseAddr.Location.X, lblRaiseAddr.Location.Y + nHeight);
                chkBxGenerr.Location = new Point(chkBxRaise.Location.X, chkBxRaise.Location.Y + nHeight);
                textBoxRegGenerr.Location = new Point(textBoxRegRaise.Location.X, textBoxRegRaise.Location.Y + nHeight);

                // Pllctl hangs from the I2ccfg row, which this branch does not move, so that row
                // keeps whatever location it already has.
                lblPllctlAddr.Location = new Point(lblI2ccfgAddr.Location.X, lblI2ccfgAddr.Location.Y + nHeight);
                chkBxPllctl.Location = new Point(chkBxI2ccfg.Location.X, chkBxI2ccfg.Location.Y + nHeight);
                textBoxRegPllctl.Location = new Point(textBoxRegConfig.Location.X, textBoxRegConfig.Location.Y + nHeight);

                // AD2401 shows the full audio chain under Pllctl: I2sgcfg, I2scfg, I2srate,
                // Syncoffset, Pdmctl, Errmgmt and I2stest.
                if ((int)nNode.ePartNum == (int)NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2401)
                {
                    lblI2sgcfgAddr.Location = new Point(lblPllctlAddr.Location.X, lblPllctlAddr.Location.Y + nHeight);
                    chkBxI2sgcfg.Location = new Point(chkBxPllctl.Location.X, chkBxPllctl.Location.Y + nHeight);
                    textBoxRegI2sgcfg.Location = new Point(textBoxRegPllctl.Location.X, textBoxRegPllctl.Location.Y + nHeight);
                    lblI2scfgAddr.Location = new Point(lblI2sgcfgAddr.Location.X, lblI2sgcfgAddr.Location.Y + nHeight);
                    chkBxI2scfg.Location = new Point(chkBxI2sgcfg.Location.X, chkBxI2sgcfg.Location.Y + nHeight);
                    textBoxRegI2scfg.Location = new Point(textBoxRegI2sgcfg.Location.X, textBoxRegI2sgcfg.Location.Y + nHeight);
                    lblI2srateAddr.Location = new Point(lblI2scfgAddr.Location.X, lblI2scfgAddr.Location.Y + nHeight);
                    chkBxI2srate.Location = new Point(chkBxI2scfg.Location.X, chkBxI2scfg.Location.Y + nHeight);
                    textBoxRegI2srate.Location = new Point(textBoxRegI2scfg.Location.X, textBoxRegI2scfg.Location.Y + nHeight);
                    lblSyncoffsetAddr.Location = new Point(lblI2srateAddr.Location.X, lblI2srateAddr.Location.Y + nHeight);
                    chkBxSyncoffset.Location = new Point(chkBxI2srate.Location.X, chkBxI2srate.Location.Y + nHeight);
                    textBoxRegSyncoffset.Location = new Point(textBoxRegI2srate.Location.X, textBoxRegI2srate.Location.Y + nHeight);
                    lblPdmctlAddr.Location = new Point(lblSyncoffsetAddr.Location.X, lblSyncoffsetAddr.Location.Y + nHeight);
                    chkBxPdmctl.Location = new Point(chkBxSyncoffset.Location.X, chkBxSyncoffset.Location.Y + nHeight);
                    textBoxRegPdmctl.Location = new Point(textBoxRegSyncoffset.Location.X, textBoxRegSyncoffset.Location.Y + nHeight);
                    lblErrmgmtAddr.Location = new Point(lblPdmctlAddr.Location.X, lblPdmctlAddr.Location.Y + nHeight);
                    chkBxErrmgmt.Location = new Point(chkBxPdmctl.Location.X, chkBxPdmctl.Location.Y + nHeight);
                    textBoxRegErrmgmt.Location = new Point(textBoxRegPdmctl.Location.X, textBoxRegPdmctl.Location.Y + nHeight);
                    lblI2stestAddr.Location = new Point(lblErrmgmtAddr.Location.X, lblErrmgmtAddr.Location.Y + nHeight);
                    chkBxI2stest.Location = new Point(chkBxErrmgmt.Location.X, chkBxErrmgmt.Location.Y + nHeight);
                    textBoxRegI2stest.Location = new Point(textBoxRegErrmgmt.Location.X, textBoxRegErrmgmt.Location.Y + nHeight);
                }
                else if (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403)
                {
                    lblI2sgcfgAddr.Location = new Point(lblPllctlAddr.Location.X, lblPllctlAddr.Location.Y + nHeight);
                    chkBxI2sgcfg.Location = new Point(chkBxPllctl.Location.X, chkBxPllctl.Location.Y + nHeight);
                    textBoxRegI2sgcfg.Location = new Point(textBoxRegPllctl.Location.X, textBoxRegPllctl.Location.Y + nHeight);
                    lblI2scfgAddr.Location = new Point(lblI2sgcfgAddr.Location.X, lblI2sgcfgAddr.Location.Y + nHeight);
                    chkBxI2scfg.Location = new Point(chkBxI2sgcfg.Location.X, chkBxI2sgcfg.Location.Y + nHeight);
                    textBoxRegI2scfg.Location = new Point(textBoxRegI2sgcfg.Location.X, textBoxRegI2sgcfg.Location.Y + nHeight);
                    lblI2srateAddr.Location = new Point(lblI2scfgAddr.Location.X, lblI2scfgAddr.Location.Y + nHeight);
                    chkBxI2srate.Location = new Point(chkBxI2scfg.Location.X, chkBxI2scfg.Location.Y + nHeight);
                    textBoxRegI2srate.Location = new Point(textBoxRegI2scfg.Location.X, textBoxRegI2scfg.Location.Y + nHeight);
                    lblSyncoffsetAddr.Location = new Point(lblI2srateAddr.Location.X, lblI2srateAddr.Location.Y + nHeight);
                    chkBxSyncoffset.Location = new Point(chkBxI2srate.Location.X, chkBxI2srate.Location.Y + nHeight);
                    textBoxRegSyncoffset.Location = new Point(textBoxRegI2srate.Location.X, textBoxRegI2srate.Location.Y + nHeight);
                    lblErrmgmtAddr.Location = new Point(lblSyncoffsetAddr.Location.X, lblSyncoffsetAddr.Location.Y + nHeight);
                    chkBxErrmgmt.Location = new Point(chkBxSyncoffset.Location.X, chkBxSyncoffset.Location.Y + nHeight);
                    textBoxRegErrmgmt.Location = new Point(textBoxRegSyncoffset.Location.X, textBoxRegSyncoffset.Location.Y + nHeight);
                    lblI2stestAddr.Location = new Point(lblErrmgmtAddr.Location.X, lblErrmgmtAddr.Location.Y + nHeight);
                    chkBxI2stest.Location = new Point(chkBxErrmgmt.Location.X, chkBxErrmgmt.Location.Y + nHeight);
                    textBoxRegI2stest.Location = new Point(textBoxRegErrmgmt.Location.X, textBoxRegErrmgmt.Location.Y + nHeight);
                    lblPdmctlAddr.Visible = false;
                    chkBxPdmctl.Visible = false;
                    chkBxPdmctl.Enabled = false;
                    textBoxRegPdmctl.Visible = false;
                }
                else
                {
                    lblPdmctlAddr.Location = new Point(lblPllctlAddr.Location.X, lblPllctlAddr.Location.Y + nHeight);
                    chkBxPdmctl.Location = new Point(chkBxPllctl.Location.X, chkBxPllctl.Location.Y + nHeight);
                    textBoxRegPdmctl.Location = new Point(textBoxRegPllctl.Location.X, textBoxRegPllctl.Location.Y + nHeight);
                    lblErrmgmtAddr.Location = new Point(lblPdmctlAddr.Location.X, lblPdmctlAddr.Location.Y + nHeight);
                    chkBxErrmgmt.Location = new Point(chkBxPdmctl.Location.X, chkBxPdmctl.Location.Y + nHeight);
                    textBoxRegErrmgmt.Location = new Point(textBoxRegPdmctl.Location.X, textBoxRegPdmctl.Location.Y + nHeight);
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
                }
                // Numbering continues from 7. Intpnd0 gets 7, Config 13, Pincfg 31, Read 32 and
                // Write 33. Raise and Generr are made tab stops above but are not renumbered in
                // this branch.
                textBoxRegIntpnd0.TabIndex = nTabindex++;
                textBoxRegIntpnd1.TabIndex = nTabindex++;
                textBoxRegIntmsk0.TabIndex = nTabindex++;
                textBoxRegIntmsk1.TabIndex = nTabindex++;
                textBoxRegBecctl.TabIndex = nTabindex++;
                textBoxRegBecnt.TabIndex = nTabindex++;
                textBoxRegConfig.TabIndex = nTabindex++;
                textBoxRegPllctl.TabIndex = nTabindex++;
                textBoxRegI2sgcfg.TabIndex = nTabindex++;
                textBoxRegI2scfg.TabIndex = nTabindex++;
                textBoxRegI2srate.TabIndex = nTabindex++;
                textBoxRegSyncoffset.TabIndex = nTabindex++;
                textBoxRegPdmctl.TabIndex = nTabindex++;
                textBoxRegErrmgmt.TabIndex = nTabindex++;
                textBoxRegI2stest.TabIndex = nTabindex++;
                textBoxRegTestmode.TabIndex = nTabindex++;
                textBoxRegClkcfg.TabIndex = nTabindex++;
                textBoxRegGpiodat.TabIndex = nTabindex++;
                textBoxRegGpiodatset.TabIndex = nTabindex++;
                textBoxRegGpiodatclr.TabIndex = nTabindex++;
                textBoxRegGpiooen.TabIndex = nTabindex++;
                textBoxRegGpioien.TabIndex = nTabindex++;
                textBoxRegPinten.TabIndex = nTabindex++;
                textBoxRegPintinv.TabIndex = nTabindex++;
                textBoxRegPincfg.TabIndex = nTabindex++;

                BtnRead.TabIndex = nTabindex++;
                BtnWrite.TabIndex = nTabindex++;
                // The master address box is hidden and disabled for non-master nodes.
                this.MasterAddrBox.Visible = false;
                this.MasterAddrBox.Enabled = false;
            }

            // Show all registers
            if (bChckBxVisibilityStatus)
            {
                checkBxShwAllRegs.Visible = true;
            }
            else
            {
                checkBxShwAllRegs.Visible = false;
            }
            // Update auto fill registers status
            UpdateAutoFillRegsStatus();

            // Focus on READ button
            BtnRead.Focus();
        }

    }
}
