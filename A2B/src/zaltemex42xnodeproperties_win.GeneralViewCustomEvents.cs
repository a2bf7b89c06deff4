/*
 * Attaches and detaches, as one set, the event handlers behind the controls on the General tab of
 * the zaltemex42xnodeproperties_win form. AssignCustomEvents_GeneralView subscribes each control
 * event to its handler with +=. RemoveCustomEvents_GeneralView takes the same control and handler
 * pairs off again with -=, in the same order. After a call to the remove method and before the
 * next call to the assign method, neither user input nor changes made in code reach any of these
 * handlers. The assign method never checks what is already attached, so the two calls only stay
 * balanced when they alternate.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;



namespace A2B
{
    public partial class zaltemex42xnodeproperties_win : Form
    {

        //event subscribers of General tab (GT)
        private void AssignCustomEvents_GeneralView()
        {
            // Adding a handler that is already attached attaches it again, so it then runs twice
            // per event. Call this method only while the handlers are detached, for example after
            // RemoveCustomEvents_GeneralView, or each setting change will be handled twice.
            bt_I2CEarlyAck.Click += new EventHandler(bt_I2CEarlyAck_Click);
            // A Button raises Click for PerformClick as well as for a mouse click or the Enter or
            // Space key. Any code that calls PerformClick on one of these buttons therefore runs
            // its handler while the set is attached.
            bt_EnableDataSniff.Click += new EventHandler(bt_EnableDataSniff_Click);
            // The downstream and upstream enable buttons have separate handlers. Toggling one
            // direction raises only that direction's Click and leaves the other handler idle.
            bt_downstreamEnable.Click += new EventHandler(bt_downstreamEnable_Click);
            bt_upstreamEnable.Click += new EventHandler(bt_upstreamEnable_Click);
            // A ComboBox raises SelectedIndexChanged when SelectedIndex or SelectedItem is set in
            // code, not only when the user picks an item. Loading values into these slot size
            // boxes while the set is attached therefore runs their handlers.
            cb_upstreamslotSize.SelectedIndexChanged += new EventHandler(cb_upstreamslotSize_SelectedIndexChanged);
            cb_downstreamslotSize.SelectedIndexChanged += new EventHandler(cb_downstreamslotSize_SelectedIndexChanged);
            // The handlers for both compression buttons are named bt_upstreamConpression_Click and
            // bt_downstreamConpression_Click. The removal lines name the same methods, so a rename
            // has to change both places, or the -= no longer matches.
            bt_upstreamCompression.Click += new EventHandler(bt_upstreamConpression_Click);
            bt_downstreamCompression.Click += new EventHandler(bt_downstreamConpression_Click);
            // Each of these two combo boxes gets its own handler. As with the slot size boxes, an
            // index set in code while attached is handled just like a user pick.
            cb_I2CInterfaceFrequency.SelectedIndexChanged += new EventHandler(cb_I2CInterfaceFrequency_SelectedIndexChanged);
            cb_SuperframeRate.SelectedIndexChanged += new EventHandler(cb_SuperframeRate_SelectedIndexChanged);
            // The text box for master response cycles reports to the handler named
            // txtBx_MasterI2CAddress_TextChanged. Keep the same pairing in
            // RemoveCustomEvents_GeneralView, or this subscription is never removed.
            txtBxMasterRespCycs.TextChanged += new EventHandler(txtBx_MasterI2CAddress_TextChanged);
            // nup_BroadcastDowstreamSlots has a second ValueChanged handler further down. Both run
            // on each change, in the order they were added, so this one always runs before
            // nup_BroadcastDownStreamValueChanged.
            nup_BroadcastDowstreamSlots.ValueChanged += new EventHandler(nup_BroadcastDowstreamSlots_ValueChanged);
            // NumericUpDown raises ValueChanged when Value is set in code as well as by the user,
            // but only when the new value differs from the old one. Setting nup_CableLen to the
            // number it already shows calls no handler.
            nup_CableLen.ValueChanged += new EventHandler(nup_CableLen_ValueChanged);
            // SelectedIndexChanged on a CheckedListBox follows the highlighted row, not the check
            // state. Checking a box by keyboard, or in code, does not raise this event unless the
            // selection also moves.
            chklbxUpslotsToConsume.SelectedIndexChanged += new EventHandler(chklbxUpslotsToConsume_SelectedIndexChanged);
            // The down list has its own handler, independent of the one on the up list above.
            chklbxDownslotsToConsume.SelectedIndexChanged += new EventHandler(chklbxDownslotsToConsume_SelectedIndexChanged);
            // The up and down slot offsets, pass counts and contribute counts are six
            // NumericUpDown controls, each with its own handler. A change to one never runs the
            // handler of its opposite direction.
            nudUpSlotsOffset.ValueChanged += new EventHandler(nudUpSlotsOffset_ValueChanged);
            nudDnSlotsOffset.ValueChanged += new EventHandler(nudDnSlotsOffset_ValueChanged);
            nudPassUp.ValueChanged += new EventHandler(nudPassUp_ValueChanged);
            nudPassDn.ValueChanged += new EventHandler(nudPassDn_ValueChanged);
            // CheckBox raises CheckedChanged whenever Checked changes, from a click or from code.
            // Assigning the value it already has raises nothing.
            chkBxDnConsumeViaMask.CheckedChanged += new EventHandler(chkBxDnConsumeViaMask_CheckedChanged);
            nudDnSlotContribute.ValueChanged += new EventHandler(nudDnSlotContribute_ValueChanged);
            nudUpSlotContribute.ValueChanged += new EventHandler(nudUpSlotContribute_ValueChanged);
            // This is the second subscriber on nup_BroadcastDowstreamSlots. It runs after
            // nup_BroadcastDowstreamSlots_ValueChanged has already handled the same change.
            nup_BroadcastDowstreamSlots.ValueChanged += new EventHandler(nup_BroadcastDownStreamValueChanged);

            // One Scroll handler serves the Tx, Rx and Sync track bars. It has to tell them apart
            // by sender, so a new offset track bar wired here also needs a case in
            // trackBar_Offset_Scroll.
            trackBar_TxOffset.Scroll += new EventHandler(trackBar_Offset_Scroll);
            // The offset text boxes are read on Leave rather than on TextChanged, so a typed value
            // only takes effect once focus moves away. One handler serves all three boxes and
            // distinguishes them by sender.
            txtBx_TxOffsetValue.Leave += new EventHandler(txtBx_OffsetValue_Leave);
            // TrackBar raises Scroll only for movement made with the mouse or keyboard. Setting
            // Value in code raises ValueChanged instead, which nothing here subscribes to, so
            // positioning the Rx bar from code never calls trackBar_Offset_Scroll.
            trackBar_RxOffset.Scroll += new EventHandler(trackBar_Offset_Scroll);
            // Setting Text on an offset box from code does not raise Leave. Text loaded into these
            // boxes is therefore not read back through txtBx_OffsetValue_Leave until the user has
            // focused the box and left it.
            txtBx_RxOffsetValue.Leave += new EventHandler(txtBx_OffsetValue_Leave);

            // The two TX tristate buttons have separate handlers, one for before and one for
            // after. The removal method detaches them as the same pair.
            bt_TXTristateBefore.Click += new EventHandler(bt_TXTristateBefore_Click);
            bt_TXTristateAfter.Click += new EventHandler(bt_TXTristateAfter_Click);

            bt_ClockSustain.Click += new EventHandler(bt_ClockSustain_Click);

            // cmBx_I2SRate is a combo box, so selecting an item from code while attached runs
            // cmBx_I2SRate_SelectedIndexChanged just as a user choice would.
            cmBx_I2SRate.SelectedIndexChanged += new EventHandler(cmBx_I2SRate_SelectedIndexChanged);
            bt_ReduceRetransmit.Click += new EventHandler(bt_ReduceRetransmit_Click);


            // The sync offset pair shares the same two handlers as the Tx and Rx offsets.
            trackBar_SyncOffset.Scroll += new EventHandler(trackBar_Offset_Scroll);
            txtBx_SyncOffsetValue.Leave += new EventHandler(txtBx_OffsetValue_Leave);

            // From cmBx_TDMMode to bt_TXBCLKPolarity, two combo boxes and seven buttons each get a
            // handler of their own. Within this wiring each of these handlers receives events from
            // just one control.
            cmBx_TDMMode.SelectedIndexChanged += new EventHandler(cmBx_TDMMode_SelectedIndexChanged);
            cmBx_TDMSlotSize.SelectedIndexChanged += new EventHandler(cmBx_TDMSlotSize_SelectedIndexChanged);
            btEarlySync.Click += new EventHandler(btEarlySync_Click);
            bt_RXInterleave.Click += new EventHandler(bt_RXInterleave_Click);
            bt_SyncMode.Click += new EventHandler(bt_SyncMode_Click);
            bt_TXInterleave.Click += new EventHandler(bt_TXInterleave_Click);
            bt_INVSyncPolarity.Click += new EventHandler(bt_INVSyncPolarity_Click);
            bt_RXBCLKPolarity.Click += new EventHandler(bt_RXBCLKPolarity_Click);
            bt_TXBCLKPolarity.Click += new EventHandler(bt_TXBCLKPolarity_Click);

            // The PDM settings use three combo boxes, three buttons and two check boxes, followed
            // by cmbBox_PdmDest. Every one of them has its own handler.
            cmBx_PDMRate.SelectedIndexChanged += new EventHandler(cmBx_PDMRate_SelectedIndexChanged);
            cmBx_PDM0Slots.SelectedIndexChanged += new EventHandler(cmBx_PDM0Slots_SelectedIndexChanged);
            cmBx_PDM1Slots.SelectedIndexChanged += new EventHandler(cmBx_PDM1Slots_SelectedIndexChanged);
            bt_HighPassFilter.Click += new EventHandler(bt_HighPassFilter_Click);
            bt_PDM0Polarity.Click += new EventHandler(bt_PDM0Polarity_Click);
            bt_PDM1Polarity.Click += new EventHandler(bt_PDM1Polarity_Click);
            // The two PDM clock check boxes raise CheckedChanged independently. Changing both in
            // code runs both handlers, one after the other, in the order the assignments are made.
            chkBxAltPdmClock.CheckedChanged += new EventHandler(chkBxAltPdmClock_CheckedChanged);
            chkBxInvPdmClock.CheckedChanged += new EventHandler(chkBxInvPdmClock_CheckedChanged);
            cmbBox_PdmDest.SelectedIndexChanged += new EventHandler(cmbBox_PdmDest_SelectedIndexChanged);


            // cmboBox_SsMode and cmboBox_SsFreq each have a SelectedIndexChanged handler, separate
            // from the two depth radio buttons wired below.
            cmboBox_SsMode.SelectedIndexChanged += new EventHandler(cmboBox_SsMode_SelectedIndexChanged);
            cmboBox_SsFreq.SelectedIndexChanged += new EventHandler(cmboBox_SsFreq_SelectedIndexChanged);
            // Both depth radio buttons raise CheckedChanged when the choice moves between them:
            // one for being cleared and one for being set. Each handler therefore sees two events
            // per user click across the pair.
            rdioBtn_SsDepthLow.CheckedChanged += new EventHandler(rdioBtn_SsDepthLow_CheckedChanged);
            rdioBtn_SsDepthHigh.CheckedChanged += new EventHandler(rdioBtn_SsDepthHigh_CheckedChanged);

            // The twelve buttons from bt_HeaderCountError to bt_SlaveInterrupt each map one-to-one
            // to a handler. The removal method lists the same twelve in the same order.
            bt_HeaderCountError.Click += new EventHandler(bt_HeaderCountError_Click);
            bt_DataDecodingError.Click += new EventHandler(bt_DataDecodingError_Click);
            bt_CRCError.Click += new EventHandler(bt_CRCError_Click);
            bt_DataParityError.Click += new EventHandler(bt_DataParityError_Click);
            bt_PowerError.Click += new EventHandler(bt_PowerError_Click);
            bt_BitErrorCountOverflowError.Click += new EventHandler(bt_BitErrorCountOverflowError_Click);
            bt_SRFMiss.Click += new EventHandler(bt_SRFMiss_Click);
            bt_SRFCRCError.Click += new EventHandler(bt_SRFCRCError_Click);
            bt_DiscoveryCompletion.Click += new EventHandler(bt_DiscoveryCompletion_Click);
            bt_I2CError.Click += new EventHandler(bt_I2CError_Click);
            bt_InterruptFrameCRCError.Click += new EventHandler(bt_InterruptFrameCRCError_Click);
            bt_SlaveInterrupt.Click += new EventHandler(bt_SlaveInterrupt_Click);

            // The eight IO buttons, and the GPIO interrupt, polarity, output and combo box groups
            // below, are wired one handler per pin (0 to 7). Adding a pin means adding it to every
            // group here and in RemoveCustomEvents_GeneralView.
            bt_IO0.Click += new EventHandler(bt_IO0_Click);
            bt_IO1.Click += new EventHandler(bt_IO1_Click);
            bt_IO2.Click += new EventHandler(bt_IO2_Click);
            bt_IO3.Click += new EventHandler(bt_IO3_Click);
            bt_IO4.Click += new EventHandler(bt_IO4_Click);
            bt_IO5.Click += new EventHandler(bt_IO5_Click);
            bt_IO6.Click += new EventHandler(bt_IO6_Click);
            bt_IO7.Click += new EventHandler(bt_IO7_Click);

            // Each GPIO interrupt button has its own Click handler, numbered to match the pin in
            // its name, so Btn_GPIO3_interrupt goes to Btn_GPIO3_interrupt_Click, and so on.
            Btn_GPIO0_interrupt.Click += new EventHandler(Btn_GPIO0_interrupt_Click);
            Btn_GPIO1_interrupt.Click += new EventHandler(Btn_GPIO1_interrupt_Click);
            Btn_GPIO2_interrupt.Click += new EventHandler(Btn_GPIO2_interrupt_Click);
            Btn_GPIO3_interrupt.Click += new EventHandler(Btn_GPIO3_interrupt_Click);
            Btn_GPIO4_interrupt.Click += new EventHandler(Btn_GPIO4_interrupt_Click);
            Btn_GPIO5_interrupt.Click += new EventHandler(Btn_GPIO5_interrupt_Click);
            Btn_GPIO6_interrupt.Click += new EventHandler(Btn_GPIO6_interrupt_Click);
            Btn_GPIO7_interrupt.Click += new EventHandler(Btn_GPIO7_interrupt_Click);

            // The polarity buttons follow the same pin-for-pin numbering as the interrupt buttons
            // above.
            Btn_GPIO0_polarity.Click += new EventHandler(Btn_GPIO0_polarity_Click);
            Btn_GPIO1_polarity.Click += new EventHandler(Btn_GPIO1_polarity_Click);
            Btn_GPIO2_polarity.Click += new EventHandler(Btn_GPIO2_polarity_Click);
            Btn_GPIO3_polarity.Click += new EventHandler(Btn_GPIO3_polarity_Click);
            Btn_GPIO4_polarity.Click += new EventHandler(Btn_GPIO4_polarity_Click);
            Btn_GPIO5_polarity.Click += new EventHandler(Btn_GPIO5_polarity_Click);
            Btn_GPIO6_polarity.Click += new EventHandler(Btn_GPIO6_polarity_Click);
            Btn_GPIO7_polarity.Click += new EventHandler(Btn_GPIO7_polarity_Click);

            // The check box and the combo box for sustaining the PLL on GPIO each have their own
            // handler. Changing either one alone raises only that control's event.
            chkBxSustainPLLonGPIO.CheckedChanged += new EventHandler(chkBxSustainPLLonGPIO_CheckedChanged);
            CmbxSustainPLLonGPIO.SelectedIndexChanged += new EventHandler(CmbxSustainPLLonGPIO_SelectedIndexChanged);
            // The output buttons use the same one-handler-per-pin numbering. They are listed after
            // the PLL controls, and the removal method keeps them in that same position.
            Btn_GPIO0_output.Click += new EventHandler(Btn_GPIO0_output_Click);
            Btn_GPIO1_output.Click += new EventHandler(Btn_GPIO1_output_Click);
            Btn_GPIO2_output.Click += new EventHandler(Btn_GPIO2_output_Click);
            Btn_GPIO3_output.Click += new EventHandler(Btn_GPIO3_output_Click);
            Btn_GPIO4_output.Click += new EventHandler(Btn_GPIO4_output_Click);
            Btn_GPIO5_output.Click += new EventHandler(Btn_GPIO5_output_Click);
            Btn_GPIO6_output.Click += new EventHandler(Btn_GPIO6_output_Click);
            Btn_GPIO7_output.Click += new EventHandler(Btn_GPIO7_output_Click);

            // The eight GPIO combo boxes raise SelectedIndexChanged when an index is set in code.
            // Filling all eight while attached runs all eight handlers, one per box.
            CmbBx_GPIO0.SelectedIndexChanged += new EventHandler(CmbBx_GPIO0_SelectedIndexChanged);
            CmbBx_GPIO1.SelectedIndexChanged += new EventHandler(CmbBx_GPIO1_SelectedIndexChanged);
            CmbBx_GPIO2.SelectedIndexChanged += new EventHandler(CmbBx_GPIO2_SelectedIndexChanged);
            CmbBx_GPIO3.SelectedIndexChanged += new EventHandler(CmbBx_GPIO3_SelectedIndexChanged);
            CmbBx_GPIO4.SelectedIndexChanged += new EventHandler(CmbBx_GPIO4_SelectedIndexChanged);
            CmbBx_GPIO5.SelectedIndexChanged += new EventHandler(CmbBx_GPIO5_SelectedIndexChanged);
            CmbBx_GPIO6.SelectedIndexChanged += new EventHandler(CmbBx_GPIO6_SelectedIndexChanged);
            CmbBx_GPIO7.SelectedIndexChanged += new EventHandler(CmbBx_GPIO7_SelectedIndexChanged);


            // bt_IRQEdge and bt_IRQTriState have separate Click handlers, so each reacts only to
            // its own button.
            bt_IRQEdge.Click += new EventHandler(bt_IRQEdge_Click);
            bt_IRQTriState.Click += new EventHandler(bt_IRQTriState_Click);


            btn_DigitalPinDriverStrength.Click += new EventHandler(btn_DigitalPinDriverStrength_Click);

            // Changing the version selection runs its handler immediately. If that handler sets
            // other controls on this tab while the handlers are attached, their handlers run as
            // well.
            cmBx_Version.SelectedIndexChanged += new EventHandler(cmBx_Version_SelectedIndexChanged);

            // chkBox_IgnoreTranscvrAuth raises CheckedChanged whether the box is clicked or
            // Checked is set in code.
            chkBox_IgnoreTranscvrAuth.CheckedChanged += new EventHandler(chkBox_IgnoreTranscvrAuth_CheckedChanged);

            // The analyzer node check box is wired to ChkBox_AnalyzerNode_CheckChanged, a name
            // that does not follow the control's own. The removal line uses the same method, so
            // the pair still matches.
            analyzerNodeCheckbox.CheckedChanged += new EventHandler(ChkBox_AnalyzerNode_CheckChanged);


            bt_StrobeinI01.Click += new EventHandler(bt_StrobeinI01_Click);

            bt_ShareBusSlot.Click += new EventHandler(bt_ShareBusSlot_Click);

            // The controls from ChkBox_RRValidExtraBit to bt_RROnBus mix two check boxes, three
            // combo boxes and one button, each with its own handler.
            ChkBox_RRValidExtraBit.CheckedChanged += new EventHandler(ChkBox_RRValidExtraBit_CheckedChanged);
            Cb_RRSyncOffset.SelectedIndexChanged += new EventHandler(Cb_RRSyncOffset_SelectedIndexChanged);
            cb_StrobeDirection.SelectedIndexChanged += new EventHandler(cb_StrobeDirection_SelectedIndexChanged);
            chkBox_RRValidLSB.CheckedChanged += new EventHandler(chkBox_RRValidLSB_CheckedChanged);

            cb_RRDIV.SelectedIndexChanged += new EventHandler(cb_RRDIV_SelectedIndexChanged);

            bt_RROnBus.Click += new EventHandler(bt_RROnBus_Click);

            // The two clock outputs each have an enable, a pre-divider, a post-divider and an
            // invert control, wired in parallel. Keep both sets, and the matching removals, in
            // step.
            chkBx_Clkout1Enable.CheckedChanged += new EventHandler(chkBx_Clkout1Enable_CheckedChanged);
            // The controls for clock outputs 1 and 2 are interleaved here rather than grouped by
            // output. Both enables come first, then both divider pairs, then both invert buttons.
            chkBx_Clkout2Enable.CheckedChanged += new EventHandler(chkBx_Clkout2Enable_CheckedChanged);
            cb_PreDivFactor1.SelectedIndexChanged += new EventHandler(cb_PreDivFactor1_SelectedIndexChanged);
            cb_PostDivFactor1.SelectedIndexChanged += new EventHandler(cb_PostDivFactor1_SelectedIndexChanged);
            cb_PreDivFactor2.SelectedIndexChanged += new EventHandler(cb_PreDivFactor2_SelectedIndexChanged);
            cb_PostDivFactor2.SelectedIndexChanged += new EventHandler(cb_PostDivFactor2_SelectedIndexChanged);
            bt_Clk1Invert.Click += new EventHandler(bt_Clk1Invert_Click);
            bt_Clk2Invert.Click += new EventHandler(bt_Clk2Invert_Click);

        }

        /// <summary>
        /// Detaches every General tab handler that AssignCustomEvents_GeneralView attaches.
        /// </summary>
        private void RemoveCustomEvents_GeneralView()
        {
            // This mirrors AssignCustomEvents_GeneralView line for line and must stay in step with
            // it. Any control that is wired there but left out here keeps its handler running
            // while the rest are detached.
            bt_I2CEarlyAck.Click -= new EventHandler(bt_I2CEarlyAck_Click);
            // Each -= builds a new delegate, yet it still removes the one added earlier. Two
            // delegates are equal when they point to the same method on the same form instance.
            bt_EnableDataSniff.Click -= new EventHandler(bt_EnableDataSniff_Click);
            bt_downstreamEnable.Click -= new EventHandler(bt_downstreamEnable_Click);
            bt_upstreamEnable.Click -= new EventHandler(bt_upstreamEnable_Click);
            // Removing a handler that is not attached does nothing and throws nothing. Calling
            // this method twice in a row, or before any assign, has no further effect.
            cb_upstreamslotSize.SelectedIndexChanged -= new EventHandler(cb_upstreamslotSize_SelectedIndexChanged);
            cb_downstreamslotSize.SelectedIndexChanged -= new EventHandler(cb_downstreamslotSize_SelectedIndexChanged);
            bt_upstreamCompression.Click -= new EventHandler(bt_upstreamConpression_Click);
            bt_downstreamCompression.Click -= new EventHandler(bt_downstreamConpression_Click);
            cb_I2CInterfaceFrequency.SelectedIndexChanged -= new EventHandler(cb_I2CInterfaceFrequency_SelectedIndexChanged);
            cb_SuperframeRate.SelectedIndexChanged -= new EventHandler(cb_SuperframeRate_SelectedIndexChanged);
            txtBxMasterRespCycs.TextChanged -= new EventHandler(txtBx_MasterI2CAddress_TextChanged);
            // If AssignCustomEvents_GeneralView ran twice, each handler is attached twice, and one
            // -= removes only the last copy added. A single call here then leaves one copy of
            // every handler still running.
            nup_BroadcastDowstreamSlots.ValueChanged -= new EventHandler(nup_BroadcastDowstreamSlots_ValueChanged);
            nup_CableLen.ValueChanged -= new EventHandler(nup_CableLen_ValueChanged);
            chklbxUpslotsToConsume.SelectedIndexChanged -= new EventHandler(chklbxUpslotsToConsume_SelectedIndexChanged);
            chklbxDownslotsToConsume.SelectedIndexChanged -= new EventHandler(chklbxDownslotsToConsume_SelectedIndexChanged);
            // Once these six NumericUpDown handlers are detached, Value can be set on the offset,
            // pass and contribute controls in code without calling them.
            nudUpSlotsOffset.ValueChanged -= new EventHandler(nudUpSlotsOffset_ValueChanged);
            nudDnSlotsOffset.ValueChanged -= new EventHandler(nudDnSlotsOffset_ValueChanged);
            nudPassUp.ValueChanged -= new EventHandler(nudPassUp_ValueChanged);
            nudPassDn.ValueChanged -= new EventHandler(nudPassDn_ValueChanged);
            chkBxDnConsumeViaMask.CheckedChanged -= new EventHandler(chkBxDnConsumeViaMask_CheckedChanged);
            nudDnSlotContribute.ValueChanged -= new EventHandler(nudDnSlotContribute_ValueChanged);
            nudUpSlotContribute.ValueChanged -= new EventHandler(nudUpSlotContribute_ValueChanged);
            // The second nup_BroadcastDowstreamSlots handler is detached on its own line. Removing
            // nup_BroadcastDowstreamSlots_ValueChanged above has no effect on this one.
            nup_BroadcastDowstreamSlots.ValueChanged -= new EventHandler(nup_BroadcastDownStreamValueChanged);

            // trackBar_Offset_Scroll is removed from each track bar on its own line. Detaching it
            // from the Tx bar leaves the Rx and Sync bars still calling it until their lines run.
            trackBar_TxOffset.Scroll -= new EventHandler(trackBar_Offset_Scroll);
            txtBx_TxOffsetValue.Leave -= new EventHandler(txtBx_OffsetValue_Leave);
            trackBar_RxOffset.Scroll -= new EventHandler(trackBar_Offset_Scroll);
            txtBx_RxOffsetValue.Leave -= new EventHandler(txtBx_OffsetValue_Leave);

            bt_TXTristateBefore.Click -= new EventHandler(bt_TXTristateBefore_Click);
            bt_TXTristateAfter.Click -= new EventHandler(bt_TXTristateAfter_Click);

            bt_ClockSustain.Click -= new EventHandler(bt_ClockSustain_Click);

            cmBx_I2SRate.SelectedIndexChanged -= new EventHandler(cmBx_I2SRate_SelectedIndexChanged);
            bt_ReduceRetransmit.Click -= new EventHandler(bt_ReduceRetransmit_Click);


            // The sync pair comes off after the I2S rate and retransmit controls, the same
            // position it has in the assign method.
            trackBar_SyncOffset.Scroll -= new EventHandler(trackBar_Offset_Scroll);
            txtBx_SyncOffsetValue.Leave -= new EventHandler(txtBx_OffsetValue_Leave);

            // The remaining groups are removed in the order they were added. The order does not
            // change the result, but keeping it makes the two lists easy to compare.
            cmBx_TDMMode.SelectedIndexChanged -= new EventHandler(cmBx_TDMMode_SelectedIndexChanged);
            cmBx_TDMSlotSize.SelectedIndexChanged -= new EventHandler(cmBx_TDMSlotSize_SelectedIndexChanged);
            btEarlySync.Click -= new EventHandler(btEarlySync_Click);
            bt_RXInterleave.Click -= new EventHandler(bt_RXInterleave_Click);
            bt_SyncMode.Click -= new EventHandler(bt_SyncMode_Click);
            bt_TXInterleave.Click -= new EventHandler(bt_TXInterleave_Click);
            bt_INVSyncPolarity.Click -= new EventHandler(bt_INVSyncPolarity_Click);
            bt_RXBCLKPolarity.Click -= new EventHandler(bt_RXBCLKPolarity_Click);
            bt_TXBCLKPolarity.Click -= new EventHandler(bt_TXBCLKPolarity_Click);

            // The PDM controls come off in the same sequence of combo boxes, buttons and check
            // boxes as they went on.
            cmBx_PDMRate.SelectedIndexChanged -= new EventHandler(cmBx_PDMRate_SelectedIndexChanged);
            cmBx_PDM0Slots.SelectedIndexChanged -= new EventHandler(cmBx_PDM0Slots_SelectedIndexChanged);
            cmBx_PDM1Slots.SelectedIndexChanged -= new EventHandler(cmBx_PDM1Slots_SelectedIndexChanged);
            bt_HighPassFilter.Click -= new EventHandler(bt_HighPassFilter_Click);
            bt_PDM0Polarity.Click -= new EventHandler(bt_PDM0Polarity_Click);
            bt_PDM1Polarity.Click -= new EventHandler(bt_PDM1Polarity_Click);
            chkBxAltPdmClock.CheckedChanged -= new EventHandler(chkBxAltPdmClock_CheckedChanged);
            chkBxInvPdmClock.CheckedChanged -= new EventHandler(chkBxInvPdmClock_CheckedChanged);
            cmbBox_PdmDest.SelectedIndexChanged -= new EventHandler(cmbBox_PdmDest_SelectedIndexChanged);


            // Both depth radio buttons are detached. While they stay detached, neither of the two
            // CheckedChanged events raised by a depth change reaches a handler.
            cmboBox_SsMode.SelectedIndexChanged -= new EventHandler(cmboBox_SsMode_SelectedIndexChanged);
            cmboBox_SsFreq.SelectedIndexChanged -= new EventHandler(cmboBox_SsFreq_SelectedIndexChanged);
            rdioBtn_SsDepthLow.CheckedChanged -= new EventHandler(rdioBtn_SsDepthLow_CheckedChanged);
            rdioBtn_SsDepthHigh.CheckedChanged -= new EventHandler(rdioBtn_SsDepthHigh_CheckedChanged);

            // All twelve error and interrupt buttons come off together, matching the block in the
            // assign method.
            bt_HeaderCountError.Click -= new EventHandler(bt_HeaderCountError_Click);
            bt_DataDecodingError.Click -= new EventHandler(bt_DataDecodingError_Click);
            bt_CRCError.Click -= new EventHandler(bt_CRCError_Click);
            bt_DataParityError.Click -= new EventHandler(bt_DataParityError_Click);
            bt_PowerError.Click -= new EventHandler(bt_PowerError_Click);
            bt_BitErrorCountOverflowError.Click -= new EventHandler(bt_BitErrorCountOverflowError_Click);
            bt_SRFMiss.Click -= new EventHandler(bt_SRFMiss_Click);
            bt_SRFCRCError.Click -= new EventHandler(bt_SRFCRCError_Click);
            bt_DiscoveryCompletion.Click -= new EventHandler(bt_DiscoveryCompletion_Click);
            bt_I2CError.Click -= new EventHandler(bt_I2CError_Click);
            bt_InterruptFrameCRCError.Click -= new EventHandler(bt_InterruptFrameCRCError_Click);
            bt_SlaveInterrupt.Click -= new EventHandler(bt_SlaveInterrupt_Click);

            bt_IO0.Click -= new EventHandler(bt_IO0_Click);
            bt_IO1.Click -= new EventHandler(bt_IO1_Click);
            bt_IO2.Click -= new EventHandler(bt_IO2_Click);
            bt_IO3.Click -= new EventHandler(bt_IO3_Click);
            bt_IO4.Click -= new EventHandler(bt_IO4_Click);
            bt_IO5.Click -= new EventHandler(bt_IO5_Click);
            bt_IO6.Click -= new EventHandler(bt_IO6_Click);
            bt_IO7.Click -= new EventHandler(bt_IO7_Click);

            // Each GPIO removal names the same pin number as its control. Pairing
            // Btn_GPIO2_interrupt with the Btn_GPIO3 handler, for example, would remove nothing
            // and leave the real handler attached.
            Btn_GPIO0_interrupt.Click -= new EventHandler(Btn_GPIO0_interrupt_Click);
            Btn_GPIO1_interrupt.Click -= new EventHandler(Btn_GPIO1_interrupt_Click);
            Btn_GPIO2_interrupt.Click -= new EventHandler(Btn_GPIO2_interrupt_Click);
            Btn_GPIO3_interrupt.Click -= new EventHandler(Btn_GPIO3_interrupt_Click);
            Btn_GPIO4_interrupt.Click -= new EventHandler(Btn_GPIO4_interrupt_Click);
            Btn_GPIO5_interrupt.Click -= new EventHandler(Btn_GPIO5_interrupt_Click);
            Btn_GPIO6_interrupt.Click -= new EventHandler(Btn_GPIO6_interrupt_Click);
            Btn_GPIO7_interrupt.Click -= new EventHandler(Btn_GPIO7_interrupt_Click);

            Btn_GPIO0_polarity.Click -= new EventHandler(Btn_GPIO0_polarity_Click);
            Btn_GPIO1_polarity.Click -= new EventHandler(Btn_GPIO1_polarity_Click);
            Btn_GPIO2_polarity.Click -= new EventHandler(Btn_GPIO2_polarity_Click);
            Btn_GPIO3_polarity.Click -= new EventHandler(Btn_GPIO3_polarity_Click);
            Btn_GPIO4_polarity.Click -= new EventHandler(Btn_GPIO4_polarity_Click);
            Btn_GPIO5_polarity.Click -= new EventHandler(Btn_GPIO5_polarity_Click);
            Btn_GPIO6_polarity.Click -= new EventHandler(Btn_GPIO6_polarity_Click);
            Btn_GPIO7_polarity.Click -= new EventHandler(Btn_GPIO7_polarity_Click);

            // The PLL check box and combo box are detached separately, as they were attached.
            chkBxSustainPLLonGPIO.CheckedChanged -= new EventHandler(chkBxSustainPLLonGPIO_CheckedChanged);
            CmbxSustainPLLonGPIO.SelectedIndexChanged -= new EventHandler(CmbxSustainPLLonGPIO_SelectedIndexChanged);
            Btn_GPIO0_output.Click -= new EventHandler(Btn_GPIO0_output_Click);
            Btn_GPIO1_output.Click -= new EventHandler(Btn_GPIO1_output_Click);
            Btn_GPIO2_output.Click -= new EventHandler(Btn_GPIO2_output_Click);
            Btn_GPIO3_output.Click -= new EventHandler(Btn_GPIO3_output_Click);
            Btn_GPIO4_output.Click -= new EventHandler(Btn_GPIO4_output_Click);
            Btn_GPIO5_output.Click -= new EventHandler(Btn_GPIO5_output_Click);
            Btn_GPIO6_output.Click -= new EventHandler(Btn_GPIO6_output_Click);
            Btn_GPIO7_output.Click -= new EventHandler(Btn_GPIO7_output_Click);

            // With the GPIO combo boxes detached, their indexes can be set in code without any of
            // the eight handlers running.
            CmbBx_GPIO0.SelectedIndexChanged -= new EventHandler(CmbBx_GPIO0_SelectedIndexChanged);
            CmbBx_GPIO1.SelectedIndexChanged -= new EventHandler(CmbBx_GPIO1_SelectedIndexChanged);
            CmbBx_GPIO2.SelectedIndexChanged -= new EventHandler(CmbBx_GPIO2_SelectedIndexChanged);
            CmbBx_GPIO3.SelectedIndexChanged -= new EventHandler(CmbBx_GPIO3_SelectedIndexChanged);
            CmbBx_GPIO4.SelectedIndexChanged -= new EventHandler(CmbBx_GPIO4_SelectedIndexChanged);
            CmbBx_GPIO5.SelectedIndexChanged -= new EventHandler(CmbBx_GPIO5_SelectedIndexChanged);
            CmbBx_GPIO6.SelectedIndexChanged -= new EventHandler(CmbBx_GPIO6_SelectedIndexChanged);
            CmbBx_GPIO7.SelectedIndexChanged -= new EventHandler(CmbBx_GPIO7_SelectedIndexChanged);

            bt_IRQEdge.Click -= new EventHandler(bt_IRQEdge_Click);
            bt_IRQTriState.Click -= new EventHandler(bt_IRQTriState_Click);


            btn_DigitalPinDriverStrength.Click -= new EventHandler(btn_DigitalPinDriverStrength_Click);

            // Once this line has run, setting the index of cmBx_Version from code raises no
            // handler from this list.
            cmBx_Version.SelectedIndexChanged -= new EventHandler(cmBx_Version_SelectedIndexChanged);

            chkBox_IgnoreTranscvrAuth.CheckedChanged -= new EventHandler(chkBox_IgnoreTranscvrAuth_CheckedChanged);

            analyzerNodeCheckbox.CheckedChanged -= new EventHandler(ChkBox_AnalyzerNode_CheckChanged);


            // bt_StrobeinI01 and bt_ShareBusSlot are detached here in the same pair as they are
            // attached.
            bt_StrobeinI01.Click -= new EventHandler(bt_StrobeinI01_Click);
            bt_ShareBusSlot.Click -= new EventHandler(bt_ShareBusSlot_Click);


            ChkBox_RRValidExtraBit.CheckedChanged -= new EventHandler(ChkBox_RRValidExtraBit_CheckedChanged);
            Cb_RRSyncOffset.SelectedIndexChanged -= new EventHandler(Cb_RRSyncOffset_SelectedIndexChanged);
            cb_StrobeDirection.SelectedIndexChanged -= new EventHandler(cb_StrobeDirection_SelectedIndexChanged);
            chkBox_RRValidLSB.CheckedChanged -= new EventHandler(chkBox_RRValidLSB_CheckedChanged);
            cb_RRDIV.SelectedIndexChanged -= new EventHandler(cb_RRDIV_SelectedIndexChanged);
            bt_RROnBus.Click -= new EventHandler(bt_RROnBus_Click);

            // Both clock outputs are detached in the same interleaved order in which they were
            // attached.
            chkBx_Clkout1Enable.CheckedChanged -= new EventHandler(chkBx_Clkout1Enable_CheckedChanged);
            chkBx_Clkout2Enable.CheckedChanged -= new EventHandler(chkBx_Clkout2Enable_CheckedChanged);
            cb_PreDivFactor1.SelectedIndexChanged -= new EventHandler(cb_PreDivFactor1_SelectedIndexChanged);
            cb_PostDivFactor1.SelectedIndexChanged -= new EventHandler(cb_PostDivFactor1_SelectedIndexChanged);
            cb_PreDivFactor2.SelectedIndexChanged -= new EventHandler(cb_PreDivFactor2_SelectedIndexChanged);
            cb_PostDivFactor2.SelectedIndexChanged -= new EventHandler(cb_PostDivFactor2_SelectedIndexChanged);
            bt_Clk1Invert.Click -= new EventHandler(bt_Clk1Invert_Click);
            // This is the last detachment. After the method returns, provided each handler was
            // attached once, no control in the assign list calls any of these handlers until
            // AssignCustomEvents_GeneralView runs again.
            bt_Clk2Invert.Click -= new EventHandler(bt_Clk2Invert_Click);

        }
    }
}
