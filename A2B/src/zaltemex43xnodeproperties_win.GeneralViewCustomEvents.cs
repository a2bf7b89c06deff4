/*
 * Attaches and detaches the event handlers of the general-view controls on this node properties
 * form as one matched set. AssignCustomEvents_GeneralView subscribes each handler with +=.
 * RemoveCustomEvents_GeneralView unsubscribes exactly the same control, event and handler pairs
 * with -=. While the handlers are detached, code can set combo box indexes, numeric values, check
 * states and text without any of these handlers running. The two methods have to alternate: a
 * second Assign with no Remove in between subscribes every handler again, and each later click or
 * value change then runs it twice.
 */
using System;
using System.Windows.Forms;

namespace A2B
{
    public partial class zaltemex43xnodeproperties_win : Form
    {
        /// <summary>
        /// Detaches each handler that AssignCustomEvents_GeneralView attaches. Each -= builds a new
        /// delegate, which still finds the earlier subscription because delegates compare equal
        /// when they share the same target object and method. Removing a handler that is not
        /// attached changes nothing and raises no error, so calling this twice in a row, or before
        /// any Assign, is harmless. Each -= takes off only one subscription, though, so a handler
        /// that was attached twice needs two removals before it stops firing.
        /// </summary>
        private void RemoveCustomEvents_GeneralView()
        {
            // A removal only works if control, event and handler all match the line in
            // AssignCustomEvents_GeneralView. If one side is edited and the other is not, the old
            // handler stays attached.
            this.bt_I2CEarlyAck.Click                    -= new System.EventHandler(this.bt_I2CEarlyAck_Click);
            this.bt_EnableDataSniff.Click                -= new System.EventHandler(this.bt_EnableDataSniff_Click);

            this.bt_downstreamEnable.Click               -= new System.EventHandler(this.bt_downstreamEnable_Click);
            this.bt_upstreamEnable.Click                 -= new System.EventHandler(this.bt_upstreamEnable_Click);

            // Combo box handlers fire on SelectedIndexChanged, which also fires when code sets
            // SelectedIndex. Detaching them here is what lets those indexes be set without running
            // the handlers.
            this.cb_upstreamslotSize.SelectedIndexChanged -= new System.EventHandler(this.cb_upstreamslotSize_SelectedIndexChanged);
            this.cb_downstreamslotSize.SelectedIndexChanged -= new System.EventHandler(this.cb_downstreamslotSize_SelectedIndexChanged);

            // The handlers here are bt_upstreamConpression_Click and
            // bt_downstreamConpression_Click, written the same way in both methods. Renaming
            // either one means changing it in both places.
            this.bt_upstreamCompression.Click           -= new System.EventHandler(this.bt_upstreamConpression_Click);
            this.bt_downstreamCompression.Click         -= new System.EventHandler(this.bt_downstreamConpression_Click);

            this.cb_I2CInterfaceFrequency.SelectedIndexChanged -= new System.EventHandler(this.cb_I2CInterfaceFrequency_SelectedIndexChanged);
            this.cb_SuperframeRate.SelectedIndexChanged -= new System.EventHandler(this.cb_SuperframeRate_SelectedIndexChanged);

            // The text box txtBxMasterRespCycs is paired with txtBx_MasterI2CAddress_TextChanged,
            // and the same pairing appears in AssignCustomEvents_GeneralView, so this removal
            // matches that subscription.
            this.txtBxMasterRespCycs.TextChanged -= new System.EventHandler(this.txtBx_MasterI2CAddress_TextChanged);

            // nup_BroadcastDowstreamSlots carries two separate ValueChanged handlers. This line
            // removes the first one, and a later line removes nup_BroadcastDownStreamValueChanged.
            // Both have to go, or the one left keeps firing on every value change.
            this.nup_BroadcastDowstreamSlots.ValueChanged   -= new System.EventHandler(this.nup_BroadcastDowstreamSlots_ValueChanged);
            this.nup_CableLen.ValueChanged -= new System.EventHandler(this.nup_CableLen_ValueChanged);

            this.btnSwitchOverride.Click -= new System.EventHandler(this.btnSwitchOverride_Click);
            this.chklbxUpslotsToConsume.SelectedIndexChanged -= new EventHandler(this.chklbxUpslotsToConsume_SelectedIndexChanged);
            this.chklbxDownslotsToConsume.SelectedIndexChanged -= new EventHandler(this.chklbxDownslotsToConsume_SelectedIndexChanged);
            this.nudUpSlotsOffset.ValueChanged -= new EventHandler(this.nudUpSlotsOffset_ValueChanged);
            this.nudDnSlotsOffset.ValueChanged -= new EventHandler(this.nudDnSlotsOffset_ValueChanged);
            this.nudPassUp.ValueChanged -= new EventHandler(this.nudPassUp_ValueChanged);
            this.nudPassDn.ValueChanged -= new EventHandler(this.nudPassDn_ValueChanged);
            this.chkBxDnConsumeViaMask.CheckedChanged -= new EventHandler(this.chkBxDnConsumeViaMask_CheckedChanged);
            this.nudDnSlotContribute.ValueChanged -= new EventHandler(this.nudDnSlotContribute_ValueChanged);
            this.nudUpSlotContribute.ValueChanged -= new EventHandler(this.nudUpSlotContribute_ValueChanged);

            // Second handler on the same numeric control. It is named without this., which still
            // refers to the same instance method, so the delegate matches the one added in
            // AssignCustomEvents_GeneralView.
            this.nup_BroadcastDowstreamSlots.ValueChanged -= new EventHandler(nup_BroadcastDownStreamValueChanged);

            this.nupDataTunnelDwnSlots.ValueChanged -= new EventHandler(this.nupDataTunnelDwnSlots_ValueChanged);
            this.nupDataTunnelDwnOffset.ValueChanged -= new EventHandler(this.nupDataTunnelDwnOffset_ValueChanged);
            this.nupDataTunnelUpOffset.ValueChanged -= new EventHandler(this.nupDataTunnelUpOffset_ValueChanged);
            this.nupDataTunnelUpSlots.ValueChanged -= new EventHandler(this.nupDataTunnelUpSlots_ValueChanged);
            // trackBar_Offset_Scroll serves the Tx, Rx and Sync track bars, and
            // txtBx_OffsetValue_Leave serves the three matching text boxes. Each control holds its
            // own subscription, so each of the three pairs needs its own removal. Removing the
            // handler from one track bar leaves the other two still attached.
            this.trackBar_TxOffset.Scroll -= new EventHandler(this.trackBar_Offset_Scroll);
            this.txtBx_TxOffsetValue.Leave -= new EventHandler(this.txtBx_OffsetValue_Leave);
            this.trackBar_RxOffset.Scroll -= new EventHandler(this.trackBar_Offset_Scroll);
            this.txtBx_RxOffsetValue.Leave -= new EventHandler(this.txtBx_OffsetValue_Leave);

            // Buttons with one Click handler each. Button clicks only come from the user or from
            // PerformClick, so setting control values from code would not trigger these. They are
            // detached with the rest so the whole view is inert between the two calls.
            this.bt_TXTristateBefore.Click -= new EventHandler(this.bt_TXTristateBefore_Click);
            this.bt_TXTristateAfter.Click -= new EventHandler(this.bt_TXTristateAfter_Click);

            this.bt_ClockSustain.Click -= new EventHandler(this.bt_ClockSustain_Click);
            this.cmBx_I2SRate.SelectedIndexChanged -= new EventHandler(this.cmBx_I2SRate_SelectedIndexChanged);
            this.bt_ReduceRetransmit.Click -= new EventHandler(this.bt_ReduceRetransmit_Click);
            // Third user of the shared offset handlers, after the Tx and Rx pairs above.
            this.trackBar_SyncOffset.Scroll -= new EventHandler(this.trackBar_Offset_Scroll);
            this.txtBx_SyncOffsetValue.Leave -= new EventHandler(this.txtBx_OffsetValue_Leave);
            this.cmBx_TDMMode.SelectedIndexChanged -= new System.EventHandler(this.cmBx_TDMMode_SelectedIndexChanged);
            this.cmBx_TDMSlotSize.SelectedIndexChanged -= new System.EventHandler(this.cmBx_TDMSlotSize_SelectedIndexChanged);
            this.btEarlySync.Click -= new System.EventHandler(this.btEarlySync_Click);
            this.bt_RXInterleave.Click -= new System.EventHandler(this.bt_RXInterleave_Click);
            this.bt_SyncMode.Click -= new EventHandler(this.bt_SyncMode_Click);
            this.bt_TXInterleave.Click -= new System.EventHandler(this.bt_TXInterleave_Click);
            this.bt_INVSyncPolarity.Click -= new System.EventHandler(this.bt_INVSyncPolarity_Click);
            this.bt_RXBCLKPolarity.Click -= new System.EventHandler(this.bt_RXBCLKPolarity_Click);
            this.bt_TXBCLKPolarity.Click -= new System.EventHandler(this.bt_TXBCLKPolarity_Click);

            // PDM controls: three combo boxes, two polarity buttons and two check boxes. Each has
            // its own handler.
            this.cmBx_PDMRate.SelectedIndexChanged -= new System.EventHandler(this.cmBx_PDMRate_SelectedIndexChanged);
            this.cmBx_PDM0Slots.SelectedIndexChanged -= new System.EventHandler(this.cmBx_PDM0Slots_SelectedIndexChanged);
            this.cmBx_PDM1Slots.SelectedIndexChanged -= new System.EventHandler(this.cmBx_PDM1Slots_SelectedIndexChanged);
            this.ChkBxHighPassFilter.CheckedChanged -= new System.EventHandler(this.ChkBxHighPassFilter_CheckedChanged);
            this.cmbBxCornerFreq.SelectedIndexChanged -= new System.EventHandler(this.cmbBxCornerFreq_SelectedIndexChanged);
            this.cmbBxI2SInterface.SelectedIndexChanged -= new System.EventHandler(this.cmbBxI2SInterface_SelectedIndexChanged);
            this.btnSyncDisable.Click -= new System.EventHandler(this.btnSyncDisable_Click);
            this.bt_PDM0Polarity.Click -= new System.EventHandler(this.bt_PDM0Polarity_Click);
            this.bt_PDM1Polarity.Click -= new System.EventHandler(this.bt_PDM1Polarity_Click);
            this.chkBxInvPdmClock.CheckedChanged -= new System.EventHandler(this.chkBxInvPdmClock_CheckedChanged);
            this.cmbBox_PdmDest.SelectedIndexChanged -= new System.EventHandler(this.cmbBox_PdmDest_SelectedIndexChanged);

            // Spread-related combo boxes and radio buttons. Radio button CheckedChanged also fires
            // when code sets Checked, so these must be detached before code selects a depth.
            this.cmboBox_SsMode.SelectedIndexChanged -= new System.EventHandler(this.cmboBox_SsMode_SelectedIndexChanged);
            this.cmboBox_SsFreq.SelectedIndexChanged -= new System.EventHandler(this.cmboBox_SsFreq_SelectedIndexChanged);
            this.rdioBtn_SsDepthLow.CheckedChanged -= new System.EventHandler(this.rdioBtn_SsDepthLow_CheckedChanged);
            this.rdioBtn_SsDepthHigh.CheckedChanged -= new System.EventHandler(this.rdioBtn_SsDepthHigh_CheckedChanged);

            // Twelve buttons with one handler each, matched one for one with the list in
            // AssignCustomEvents_GeneralView.
            this.bt_HeaderCountError.Click -= new EventHandler(this.bt_HeaderCountError_Click);
            this.bt_DataDecodingError.Click -= new EventHandler(this.bt_DataDecodingError_Click);
            this.bt_CRCError.Click -= new EventHandler(this.bt_CRCError_Click);
            this.bt_DataParityError.Click -= new EventHandler(this.bt_DataParityError_Click);
            this.bt_PowerError.Click -= new EventHandler(this.bt_PowerError_Click);
            this.bt_BitErrorCountOverflowError.Click -= new EventHandler(this.bt_BitErrorCountOverflowError_Click);
            this.bt_SRFMiss.Click -= new EventHandler(this.bt_SRFMiss_Click);
            this.bt_SRFCRCError.Click -= new EventHandler(this.bt_SRFCRCError_Click);
            this.bt_DiscoveryCompletion.Click -= new EventHandler(this.bt_DiscoveryCompletion_Click);
            this.bt_I2CError.Click -= new EventHandler(this.bt_I2CError_Click);
            this.bt_InterruptFrameCRCError.Click -= new EventHandler(this.bt_InterruptFrameCRCError_Click);
            this.bt_SlaveInterrupt.Click -= new EventHandler(this.bt_SlaveInterrupt_Click);

            // Controls numbered 0 to 7 come in five rows: the IO buttons here, then the interrupt,
            // polarity and output buttons, then the CmbBx_GPIO combo boxes. That makes forty
            // per-pin subscriptions. Each control has its own numbered handler, so a row can't be
            // shortened to one shared handler without changing both methods.
            this.bt_IO0.Click -= new System.EventHandler(this.bt_IO0_Click);
            this.bt_IO1.Click -= new System.EventHandler(this.bt_IO1_Click);
            this.bt_IO2.Click -= new System.EventHandler(this.bt_IO2_Click);
            this.bt_IO3.Click -= new System.EventHandler(this.bt_IO3_Click);
            this.bt_IO4.Click -= new System.EventHandler(this.bt_IO4_Click);
            this.bt_IO5.Click -= new System.EventHandler(this.bt_IO5_Click);
            this.bt_IO6.Click -= new System.EventHandler(this.bt_IO6_Click);
            this.bt_IO7.Click -= new System.EventHandler(this.bt_IO7_Click);
            this.Btn_GPIO0_interrupt.Click -= new EventHandler(this.Btn_GPIO0_interrupt_Click);
            this.Btn_GPIO1_interrupt.Click -= new EventHandler(this.Btn_GPIO1_interrupt_Click);
            this.Btn_GPIO2_interrupt.Click -= new EventHandler(this.Btn_GPIO2_interrupt_Click);
            this.Btn_GPIO3_interrupt.Click -= new EventHandler(this.Btn_GPIO3_interrupt_Click);
            this.Btn_GPIO4_interrupt.Click -= new EventHandler(this.Btn_GPIO4_interrupt_Click);
            this.Btn_GPIO5_interrupt.Click -= new EventHandler(this.Btn_GPIO5_interrupt_Click);
            this.Btn_GPIO6_interrupt.Click -= new EventHandler(this.Btn_GPIO6_interrupt_Click);
            this.Btn_GPIO7_interrupt.Click -= new EventHandler(this.Btn_GPIO7_interrupt_Click);
            this.Btn_GPIO0_polarity.Click -= new System.EventHandler(this.Btn_GPIO0_polarity_Click);
            this.Btn_GPIO1_polarity.Click -= new System.EventHandler(this.Btn_GPIO1_polarity_Click);
            this.Btn_GPIO2_polarity.Click -= new System.EventHandler(this.Btn_GPIO2_polarity_Click);
            this.Btn_GPIO3_polarity.Click -= new System.EventHandler(this.Btn_GPIO3_polarity_Click);
            this.Btn_GPIO4_polarity.Click -= new System.EventHandler(this.Btn_GPIO4_polarity_Click);
            this.Btn_GPIO5_polarity.Click -= new System.EventHandler(this.Btn_GPIO5_polarity_Click);
            this.Btn_GPIO6_polarity.Click -= new System.EventHandler(this.Btn_GPIO6_polarity_Click);
            this.Btn_GPIO7_polarity.Click -= new System.EventHandler(this.Btn_GPIO7_polarity_Click);
            // The sustain-PLL check box and combo box sit between the polarity and output rows.
            // They are a separate pair and not part of the 0 to 7 numbering.
            this.chkBxSustainPLLonGPIO.CheckedChanged -= new System.EventHandler(this.chkBxSustainPLLonGPIO_CheckedChanged);
            this.CmbxSustainPLLonGPIO.SelectedIndexChanged -= new System.EventHandler(this.CmbxSustainPLLonGPIO_SelectedIndexChanged);
            this.Btn_GPIO0_output.Click -= new System.EventHandler(this.Btn_GPIO0_output_Click);
            this.Btn_GPIO1_output.Click -= new System.EventHandler(this.Btn_GPIO1_output_Click);
            this.Btn_GPIO2_output.Click -= new System.EventHandler(this.Btn_GPIO2_output_Click);
            this.Btn_GPIO3_output.Click -= new System.EventHandler(this.Btn_GPIO3_output_Click);
            this.Btn_GPIO4_output.Click -= new System.EventHandler(this.Btn_GPIO4_output_Click);
            this.Btn_GPIO5_output.Click -= new System.EventHandler(this.Btn_GPIO5_output_Click);
            this.Btn_GPIO6_output.Click -= new System.EventHandler(this.Btn_GPIO6_output_Click);
            this.Btn_GPIO7_output.Click -= new System.EventHandler(this.Btn_GPIO7_output_Click);
            this.CmbBx_GPIO0.SelectedIndexChanged -= new EventHandler(this.CmbBx_GPIO0_SelectedIndexChanged);
            this.CmbBx_GPIO1.SelectedIndexChanged -= new EventHandler(this.CmbBx_GPIO1_SelectedIndexChanged);
            this.CmbBx_GPIO2.SelectedIndexChanged -= new EventHandler(this.CmbBx_GPIO2_SelectedIndexChanged);
            this.CmbBx_GPIO3.SelectedIndexChanged -= new EventHandler(this.CmbBx_GPIO3_SelectedIndexChanged);
            this.CmbBx_GPIO4.SelectedIndexChanged -= new EventHandler(this.CmbBx_GPIO4_SelectedIndexChanged);
            this.CmbBx_GPIO5.SelectedIndexChanged -= new EventHandler(this.CmbBx_GPIO5_SelectedIndexChanged);
            this.CmbBx_GPIO6.SelectedIndexChanged -= new EventHandler(this.CmbBx_GPIO6_SelectedIndexChanged);
            this.CmbBx_GPIO7.SelectedIndexChanged -= new EventHandler(this.CmbBx_GPIO7_SelectedIndexChanged);

            this.bt_IRQEdge.Click -= new System.EventHandler(this.bt_IRQEdge_Click);
            this.bt_IRQTriState.Click -= new EventHandler(this.bt_IRQTriState_Click);

            this.btn_DigitalPinDriverStrength.Click -= new EventHandler(this.btn_DigitalPinDriverStrength_Click);

            this.bt_ShareBusSlot.Click -= new System.EventHandler(this.bt_ShareBusSlot_Click);

            // The RR controls, two pre/post divider pairs numbered 1 and 2, and two clock-invert
            // buttons. Every divider combo box has its own handler.
            this.ChkBox_RRValidExtraBit.CheckedChanged -= new EventHandler(this.ChkBox_RRValidExtraBit_CheckedChanged);
            this.Cb_RRSyncOffset.SelectedIndexChanged -= new EventHandler(this.Cb_RRSyncOffset_SelectedIndexChanged);
            this.cb_StrobeDirection.SelectedIndexChanged -= new EventHandler(this.cb_StrobeDirection_SelectedIndexChanged);
            this.chkBox_RRValidLSB.CheckedChanged -= new EventHandler(this.chkBox_RRValidLSB_CheckedChanged);
            this.cb_RRDIV.SelectedIndexChanged -= new EventHandler(this.cb_RRDIV_SelectedIndexChanged);
            this.bt_RROnBus.Click -= new EventHandler(this.bt_RROnBus_Click);
            this.cb_PreDivFactor1.SelectedIndexChanged -= new EventHandler(this.cb_PreDivFactor1_SelectedIndexChanged);
            this.cb_PostDivFactor1.SelectedIndexChanged -= new EventHandler(this.cb_PostDivFactor1_SelectedIndexChanged);
            this.cb_PreDivFactor2.SelectedIndexChanged -= new EventHandler(this.cb_PreDivFactor2_SelectedIndexChanged);
            this.cb_PostDivFactor2.SelectedIndexChanged -= new EventHandler(this.cb_PostDivFactor2_SelectedIndexChanged);
            this.bt_Clk1Invert.Click -= new EventHandler(this.bt_Clk1Invert_Click);
            this.bt_Clk2Invert.Click -= new EventHandler(this.bt_Clk2Invert_Click);
            // In this method the version combo box and the transceiver check box are detached
            // last, while AssignCustomEvents_GeneralView attaches them before bt_ShareBusSlot. The
            // order across different controls has no effect on either subscribing or
            // unsubscribing.
            this.cmBx_Version.SelectedIndexChanged -= new EventHandler(this.cmBx_Version_SelectedIndexChanged);
            this.chkBox_IgnoreTranscvrAuth.CheckedChanged -= new EventHandler(this.chkBox_IgnoreTranscvrAuth_CheckedChanged);
        }
        /// <summary>
        /// Attaches the same handlers that RemoveCustomEvents_GeneralView detaches, with one += for
        /// each control event. Each call adds a new subscription even if an equal one is already
        /// present. So this has to be the first call or follow a Remove, and must never run twice
        /// back to back. Where one event gets two handlers, they are called in the order they are
        /// added here.
        /// </summary>
        private void AssignCustomEvents_GeneralView()
        {
            // Toggle buttons for early acknowledge and data sniffing. A click runs the handler
            // once for each time it was added.
            this.bt_I2CEarlyAck.Click                    += new System.EventHandler(this.bt_I2CEarlyAck_Click);
            this.bt_EnableDataSniff.Click                += new System.EventHandler(this.bt_EnableDataSniff_Click);

            this.bt_downstreamEnable.Click               += new System.EventHandler(this.bt_downstreamEnable_Click);
            this.bt_upstreamEnable.Click                 += new System.EventHandler(this.bt_upstreamEnable_Click);

            // Once attached, the slot-size combo box handlers also run when code changes
            // SelectedIndex, not only when the user picks an item.
            this.cb_upstreamslotSize.SelectedIndexChanged += new System.EventHandler(this.cb_upstreamslotSize_SelectedIndexChanged);
            this.cb_downstreamslotSize.SelectedIndexChanged += new System.EventHandler(this.cb_downstreamslotSize_SelectedIndexChanged);

            this.bt_upstreamCompression.Click           += new System.EventHandler(this.bt_upstreamConpression_Click);
            this.bt_downstreamCompression.Click         += new System.EventHandler(this.bt_downstreamConpression_Click);

            this.cb_I2CInterfaceFrequency.SelectedIndexChanged += new System.EventHandler(this.cb_I2CInterfaceFrequency_SelectedIndexChanged);
            this.cb_SuperframeRate.SelectedIndexChanged += new System.EventHandler(this.cb_SuperframeRate_SelectedIndexChanged);

            // TextChanged fires on each change of the text, so typing a value runs the handler
            // once per keystroke. Assigning Text from code also runs it while the handler is
            // attached.
            this.txtBxMasterRespCycs.TextChanged  += new System.EventHandler(this.txtBx_MasterI2CAddress_TextChanged);

            // Added before nup_BroadcastDownStreamValueChanged further down. On each value change
            // this handler therefore runs first and the second one after it.
            this.nup_BroadcastDowstreamSlots.ValueChanged   += new System.EventHandler(this.nup_BroadcastDowstreamSlots_ValueChanged);
            // NumericUpDown ValueChanged also fires when code assigns Value, for this and every
            // numeric control below.
            this.nup_CableLen.ValueChanged                  += new System.EventHandler(this.nup_CableLen_ValueChanged);

            this.btnSwitchOverride.Click                    += new System.EventHandler(this.btnSwitchOverride_Click);
            // The up/down slot-consume list boxes, offsets, pass counts and contribute counts each
            // get their own handler. The consume-via-mask check box has one only for the
            // downstream side.
            this.chklbxUpslotsToConsume.SelectedIndexChanged += new EventHandler(this.chklbxUpslotsToConsume_SelectedIndexChanged);
            this.chklbxDownslotsToConsume.SelectedIndexChanged += new EventHandler(this.chklbxDownslotsToConsume_SelectedIndexChanged);
            this.nudUpSlotsOffset.ValueChanged += new EventHandler(this.nudUpSlotsOffset_ValueChanged);
            this.nudDnSlotsOffset.ValueChanged += new EventHandler(this.nudDnSlotsOffset_ValueChanged);
            this.nudPassUp.ValueChanged += new EventHandler(this.nudPassUp_ValueChanged);
            this.nudPassDn.ValueChanged += new EventHandler(this.nudPassDn_ValueChanged);
            this.chkBxDnConsumeViaMask.CheckedChanged += new EventHandler(this.chkBxDnConsumeViaMask_CheckedChanged);
            this.nudDnSlotContribute.ValueChanged += new EventHandler(this.nudDnSlotContribute_ValueChanged);
            this.nudUpSlotContribute.ValueChanged += new EventHandler(this.nudUpSlotContribute_ValueChanged);

            // Second ValueChanged handler on the broadcast downstream control. It is called after
            // nup_BroadcastDowstreamSlots_ValueChanged because it is added later.
            this.nup_BroadcastDowstreamSlots.ValueChanged += new EventHandler(nup_BroadcastDownStreamValueChanged);

            // Four data-tunnel numeric controls, with slots and offset in each direction, each
            // with its own handler.
            this.nupDataTunnelDwnSlots.ValueChanged         += new EventHandler(this.nupDataTunnelDwnSlots_ValueChanged);
            this.nupDataTunnelDwnOffset.ValueChanged        += new EventHandler(this.nupDataTunnelDwnOffset_ValueChanged);
            this.nupDataTunnelUpOffset.ValueChanged         += new EventHandler(this.nupDataTunnelUpOffset_ValueChanged);
            this.nupDataTunnelUpSlots.ValueChanged          += new EventHandler(this.nupDataTunnelUpSlots_ValueChanged);
            // Scroll is raised when the user moves a track bar with mouse or keyboard, not when
            // code sets its Value. Leave is raised when focus moves away from the text box. A
            // typed offset therefore reaches txtBx_OffsetValue_Leave only after the user tabs or
            // clicks elsewhere. The same two handlers are attached to the Rx and Sync pairs below,
            // and they receive the control that raised the event as sender.
            this.trackBar_TxOffset.Scroll                   += new EventHandler(this.trackBar_Offset_Scroll);
            this.txtBx_TxOffsetValue.Leave                  += new EventHandler(this.txtBx_OffsetValue_Leave);
            this.trackBar_RxOffset.Scroll                   += new EventHandler(this.trackBar_Offset_Scroll);
            this.txtBx_RxOffsetValue.Leave                  += new EventHandler(this.txtBx_OffsetValue_Leave);

            // Tristate buttons for before and after, each with its own Click handler.
            this.bt_TXTristateBefore.Click                  += new EventHandler(this.bt_TXTristateBefore_Click);
            this.bt_TXTristateAfter.Click += new EventHandler(this.bt_TXTristateAfter_Click);

            // Clock-sustain and reduce-retransmit buttons, with the I2S rate combo box between
            // them.
            this.bt_ClockSustain.Click += new EventHandler(this.bt_ClockSustain_Click);
            this.cmBx_I2SRate.SelectedIndexChanged += new EventHandler(this.cmBx_I2SRate_SelectedIndexChanged);
            this.bt_ReduceRetransmit.Click += new EventHandler(this.bt_ReduceRetransmit_Click);
            // Third pair on the shared offset handlers. Without these two lines the Sync track bar
            // and text box would stay silent while the Tx and Rx ones work.
            this.trackBar_SyncOffset.Scroll += new EventHandler(this.trackBar_Offset_Scroll);
            this.txtBx_SyncOffsetValue.Leave += new EventHandler(this.txtBx_OffsetValue_Leave);
                        // The TDM mode and slot-size combo boxes, followed by seven buttons for
                        // early sync, interleave, sync mode and the sync and bit-clock polarities.
                        this.cmBx_TDMMode.SelectedIndexChanged          += new EventHandler(this.cmBx_TDMMode_SelectedIndexChanged);
            this.cmBx_TDMSlotSize.SelectedIndexChanged += new EventHandler(this.cmBx_TDMSlotSize_SelectedIndexChanged);
            this.btEarlySync.Click                          += new System.EventHandler(this.btEarlySync_Click);
            this.bt_RXInterleave.Click += new EventHandler(this.bt_RXInterleave_Click);
            this.bt_SyncMode.Click += new EventHandler(this.bt_SyncMode_Click);
            this.bt_TXInterleave.Click += new EventHandler(this.bt_TXInterleave_Click);
            this.bt_INVSyncPolarity.Click += new EventHandler(this.bt_INVSyncPolarity_Click);
            this.bt_RXBCLKPolarity.Click += new EventHandler(this.bt_RXBCLKPolarity_Click);
            this.bt_TXBCLKPolarity.Click += new EventHandler(this.bt_TXBCLKPolarity_Click);
                        // PDM and I2S interface controls. The two check boxes fire CheckedChanged
                        // on every toggle, whether it comes from the user or from code.
                        this.cmBx_PDMRate.SelectedIndexChanged += new EventHandler(this.cmBx_PDMRate_SelectedIndexChanged);
            this.cmBx_PDM0Slots.SelectedIndexChanged        += new EventHandler(this.cmBx_PDM0Slots_SelectedIndexChanged);
            this.cmBx_PDM1Slots.SelectedIndexChanged        += new EventHandler(this.cmBx_PDM1Slots_SelectedIndexChanged);
            this.ChkBxHighPassFilter.CheckedChanged         += new EventHandler(this.ChkBxHighPassFilter_CheckedChanged);
            this.cmbBxCornerFreq.SelectedIndexChanged += new EventHandler(this.cmbBxCornerFreq_SelectedIndexChanged);
            this.cmbBxI2SInterface.SelectedIndexChanged += new EventHandler(this.cmbBxI2SInterface_SelectedIndexChanged);
            this.btnSyncDisable.Click += new EventHandler(this.btnSyncDisable_Click);
            this.bt_PDM0Polarity.Click += new EventHandler(this.bt_PDM0Polarity_Click);
            this.bt_PDM1Polarity.Click += new EventHandler(this.bt_PDM1Polarity_Click);
            this.chkBxInvPdmClock.CheckedChanged += new EventHandler(this.chkBxInvPdmClock_CheckedChanged);
            this.cmbBox_PdmDest.SelectedIndexChanged += new EventHandler(this.cmbBox_PdmDest_SelectedIndexChanged);

            // Spread mode and frequency combo boxes, then the low and high depth radio buttons. If
            // both buttons sit in the same container with AutoCheck on, one click changes both of
            // them and can run both handlers.
            this.cmboBox_SsMode.SelectedIndexChanged        += new EventHandler(this.cmboBox_SsMode_SelectedIndexChanged);
            this.cmboBox_SsFreq.SelectedIndexChanged        += new EventHandler(this.cmboBox_SsFreq_SelectedIndexChanged);
            this.rdioBtn_SsDepthLow.CheckedChanged          += new EventHandler(this.rdioBtn_SsDepthLow_CheckedChanged);
            this.rdioBtn_SsDepthHigh.CheckedChanged         += new EventHandler(this.rdioBtn_SsDepthHigh_CheckedChanged);

            // The twelve buttons in the same grouping as in RemoveCustomEvents_GeneralView, each
            // with its own Click handler.
            this.bt_HeaderCountError.Click                  += new EventHandler(this.bt_HeaderCountError_Click);
            this.bt_DataDecodingError.Click                 += new EventHandler(this.bt_DataDecodingError_Click);
            this.bt_CRCError.Click                          += new EventHandler(this.bt_CRCError_Click);
            this.bt_DataParityError.Click                   += new EventHandler(this.bt_DataParityError_Click);
            this.bt_PowerError.Click                        += new EventHandler(this.bt_PowerError_Click);
            this.bt_BitErrorCountOverflowError.Click        += new EventHandler(this.bt_BitErrorCountOverflowError_Click);
            this.bt_SRFMiss.Click                           += new EventHandler(this.bt_SRFMiss_Click);
            this.bt_SRFCRCError.Click                       += new EventHandler(this.bt_SRFCRCError_Click);
            this.bt_DiscoveryCompletion.Click               += new EventHandler(this.bt_DiscoveryCompletion_Click);
            this.bt_I2CError.Click                          += new EventHandler(this.bt_I2CError_Click);
            this.bt_InterruptFrameCRCError.Click            += new EventHandler(this.bt_InterruptFrameCRCError_Click);
            this.bt_SlaveInterrupt.Click                    += new EventHandler(this.bt_SlaveInterrupt_Click);

            // The forty numbered per-pin subscriptions, in the same order as the removals, with
            // the two sustain-PLL controls in the middle.
            this.bt_IO0.Click += new System.EventHandler(this.bt_IO0_Click);
            this.bt_IO1.Click += new System.EventHandler(this.bt_IO1_Click);
            this.bt_IO2.Click += new System.EventHandler(this.bt_IO2_Click);
            this.bt_IO3.Click += new System.EventHandler(this.bt_IO3_Click);
            this.bt_IO4.Click += new System.EventHandler(this.bt_IO4_Click);
            this.bt_IO5.Click += new System.EventHandler(this.bt_IO5_Click);
            this.bt_IO6.Click += new System.EventHandler(this.bt_IO6_Click);
            this.bt_IO7.Click += new System.EventHandler(this.bt_IO7_Click);
            this.Btn_GPIO0_interrupt.Click += new EventHandler(this.Btn_GPIO0_interrupt_Click);
            this.Btn_GPIO1_interrupt.Click += new EventHandler(this.Btn_GPIO1_interrupt_Click);
            this.Btn_GPIO2_interrupt.Click += new EventHandler(this.Btn_GPIO2_interrupt_Click);
            this.Btn_GPIO3_interrupt.Click += new EventHandler(this.Btn_GPIO3_interrupt_Click);
            this.Btn_GPIO4_interrupt.Click += new EventHandler(this.Btn_GPIO4_interrupt_Click);
            this.Btn_GPIO5_interrupt.Click += new EventHandler(this.Btn_GPIO5_interrupt_Click);
            this.Btn_GPIO6_interrupt.Click += new EventHandler(this.Btn_GPIO6_interrupt_Click);
            this.Btn_GPIO7_interrupt.Click += new EventHandler(this.Btn_GPIO7_interrupt_Click);
            this.Btn_GPIO0_polarity.Click += new System.EventHandler(this.Btn_GPIO0_polarity_Click);
            this.Btn_GPIO1_polarity.Click += new System.EventHandler(this.Btn_GPIO1_polarity_Click);
            this.Btn_GPIO2_polarity.Click += new System.EventHandler(this.Btn_GPIO2_polarity_Click);
            this.Btn_GPIO3_polarity.Click += new System.EventHandler(this.Btn_GPIO3_polarity_Click);
            this.Btn_GPIO4_polarity.Click += new System.EventHandler(this.Btn_GPIO4_polarity_Click);
            this.Btn_GPIO5_polarity.Click += new System.EventHandler(this.Btn_GPIO5_polarity_Click);
            this.Btn_GPIO6_polarity.Click += new System.EventHandler(this.Btn_GPIO6_polarity_Click);
            this.Btn_GPIO7_polarity.Click += new System.EventHandler(this.Btn_GPIO7_polarity_Click);
            this.chkBxSustainPLLonGPIO.CheckedChanged += new System.EventHandler(this.chkBxSustainPLLonGPIO_CheckedChanged);
            this.CmbxSustainPLLonGPIO.SelectedIndexChanged += new System.EventHandler(this.CmbxSustainPLLonGPIO_SelectedIndexChanged);
            this.Btn_GPIO0_output.Click += new System.EventHandler(this.Btn_GPIO0_output_Click);
            this.Btn_GPIO1_output.Click += new System.EventHandler(this.Btn_GPIO1_output_Click);
            this.Btn_GPIO2_output.Click += new System.EventHandler(this.Btn_GPIO2_output_Click);
            this.Btn_GPIO3_output.Click += new System.EventHandler(this.Btn_GPIO3_output_Click);
            this.Btn_GPIO4_output.Click += new System.EventHandler(this.Btn_GPIO4_output_Click);
            this.Btn_GPIO5_output.Click += new System.EventHandler(this.Btn_GPIO5_output_Click);
            this.Btn_GPIO6_output.Click += new System.EventHandler(this.Btn_GPIO6_output_Click);
            this.Btn_GPIO7_output.Click += new System.EventHandler(this.Btn_GPIO7_output_Click);
            this.CmbBx_GPIO0.SelectedIndexChanged += new EventHandler(this.CmbBx_GPIO0_SelectedIndexChanged);
            this.CmbBx_GPIO1.SelectedIndexChanged += new EventHandler(this.CmbBx_GPIO1_SelectedIndexChanged);
            this.CmbBx_GPIO2.SelectedIndexChanged += new EventHandler(this.CmbBx_GPIO2_SelectedIndexChanged);
            this.CmbBx_GPIO3.SelectedIndexChanged += new EventHandler(this.CmbBx_GPIO3_SelectedIndexChanged);
            this.CmbBx_GPIO4.SelectedIndexChanged += new EventHandler(this.CmbBx_GPIO4_SelectedIndexChanged);
            this.CmbBx_GPIO5.SelectedIndexChanged += new EventHandler(this.CmbBx_GPIO5_SelectedIndexChanged);
            this.CmbBx_GPIO6.SelectedIndexChanged += new EventHandler(this.CmbBx_GPIO6_SelectedIndexChanged);
            this.CmbBx_GPIO7.SelectedIndexChanged += new EventHandler(this.CmbBx_GPIO7_SelectedIndexChanged);

            // IRQ edge and tristate buttons, then the digital-pin driver-strength button, each
            // with one handler.
            this.bt_IRQEdge.Click                           += new System.EventHandler(this.bt_IRQEdge_Click);
            this.bt_IRQTriState.Click += new EventHandler(this.bt_IRQTriState_Click);

            this.btn_DigitalPinDriverStrength.Click += new EventHandler(this.btn_DigitalPinDriverStrength_Click);

            // Attached here, earlier than their place in RemoveCustomEvents_GeneralView. This is
            // harmless because they are separate controls.
            this.cmBx_Version.SelectedIndexChanged += new EventHandler(this.cmBx_Version_SelectedIndexChanged);
            this.chkBox_IgnoreTranscvrAuth.CheckedChanged += new EventHandler(this.chkBox_IgnoreTranscvrAuth_CheckedChanged);

            // Share-bus-slot button, attached with the same method reference that
            // RemoveCustomEvents_GeneralView removes.
            this.bt_ShareBusSlot.Click += new System.EventHandler(this.bt_ShareBusSlot_Click);

            // The RR check boxes and combo boxes, the bus button, the two pre/post divider pairs
            // and the two clock-invert buttons. This is the same set detached at the end of
            // RemoveCustomEvents_GeneralView.
            this.ChkBox_RRValidExtraBit.CheckedChanged += new EventHandler(this.ChkBox_RRValidExtraBit_CheckedChanged);
            this.Cb_RRSyncOffset.SelectedIndexChanged += new EventHandler(this.Cb_RRSyncOffset_SelectedIndexChanged);
            this.cb_StrobeDirection.SelectedIndexChanged += new EventHandler(this.cb_StrobeDirection_SelectedIndexChanged);
            this.chkBox_RRValidLSB.CheckedChanged += new EventHandler(this.chkBox_RRValidLSB_CheckedChanged);
            this.cb_RRDIV.SelectedIndexChanged += new EventHandler(this.cb_RRDIV_SelectedIndexChanged);
            this.bt_RROnBus.Click += new EventHandler(this.bt_RROnBus_Click);
            this.cb_PreDivFactor1.SelectedIndexChanged += new EventHandler(this.cb_PreDivFactor1_SelectedIndexChanged);
            this.cb_PostDivFactor1.SelectedIndexChanged += new EventHandler(this.cb_PostDivFactor1_SelectedIndexChanged);
            this.cb_PreDivFactor2.SelectedIndexChanged += new EventHandler(this.cb_PreDivFactor2_SelectedIndexChanged);
            this.cb_PostDivFactor2.SelectedIndexChanged += new EventHandler(this.cb_PostDivFactor2_SelectedIndexChanged);
            this.bt_Clk1Invert.Click += new EventHandler(this.bt_Clk1Invert_Click);
            this.bt_Clk2Invert.Click += new EventHandler(this.bt_Clk2Invert_Click);
        }
    }
}
