/*
 * Detaches and reattaches the same fixed set of event handlers on the general-view controls of the
 * node properties form. These cover combo boxes, buttons, numeric up-downs, track bars and text
 * boxes. RemoveCustomEvents_GeneralView unsubscribes every handler and
 * AssignCustomEvents_GeneralView subscribes it again, using matching lists in the same order. If
 * Remove runs before control values are set from code and Assign runs afterwards, those
 * programmatic changes raise no handler. Any handler added to one list must also be added to the
 * other, or it will outlive a Remove call or never be attached.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;

namespace A2B
{
    public partial class adi_a2b_nodeproperties_win : System.Windows.Forms.Form
    {
        /// <summary>
        /// Unsubscribes the general-view handlers. Each line builds a new EventHandler, and -=
        /// still removes the earlier subscription because delegates compare equal when they have
        /// the same target and method. Removing a handler that is not currently attached does
        /// nothing, so calling this twice in a row is harmless.
        /// </summary>
        private void RemoveCustomEvents_GeneralView()
        {
            // SelectedIndexChanged also fires when SelectedIndex is set from code, so removing
            // these handlers first keeps code-driven combo box updates from running user-change
            // logic.
            cb_PLLTimeBase.SelectedIndexChanged -= new EventHandler(this.cb_PLLTimeBase_SelectedIndexChanged);
            cb_BCLKRate.SelectedIndexChanged -= new EventHandler(this.cb_BCLKRate_SelectedIndexChanged);
            bt_I2CEarlyAck.Click -= new EventHandler(this.bt_I2CEarlyAck_Click);
            bt_downstreamEnable.Click -= new EventHandler(this.bt_downstreamEnable_Click);
            bt_upstreamEnable.Click -= new EventHandler(this.bt_upstreamEnable_Click);
            cb_upstreamslotSize.SelectedIndexChanged -= new EventHandler(this.cb_upstreamslotSize_SelectedIndexChanged);
            cb_downstreamslotSize.SelectedIndexChanged -= new EventHandler(this.cb_downstreamslotSize_SelectedIndexChanged);
            bt_upstreamConpression.Click -= new EventHandler(this.bt_upstreamConpression_Click);
            bt_downstreamConpression.Click -= new EventHandler(this.bt_downstreamConpression_Click);
            cb_I2CInterfaceFrequency.SelectedIndexChanged -= new EventHandler(this.cb_I2CInterfaceFrequency_SelectedIndexChanged);
            cb_SuperframeRate.SelectedIndexChanged -= new EventHandler(this.cb_SuperframeRate_SelectedIndexChanged);
            // TextChanged fires on every edit, including each keystroke and any assignment to
            // Text. With this handler detached, filling the box from code does not trigger it.
            txtBxMasterRespCycs.TextChanged -= new EventHandler(this.txtBx_MasterI2CAddress_TextChanged);
            // NumericUpDown.ValueChanged is raised for programmatic Value assignments too, so
            // these two handlers must be off while stored values are loaded.
            nup_BroadcastDowstreamSlots.ValueChanged -= new EventHandler(this.nup_BroadcastDowstreamSlots_ValueChanged);
            nup_CableLen.ValueChanged -= new EventHandler(this.nup_CableLen_ValueChanged);
            // The Tx, Rx and Sync track bars all share trackBar_Offset_Scroll. Removing it here
            // therefore detaches it from each of the three controls separately. Scroll fires only
            // for user-driven movement, not when Value is set from code.
            trackBar_TxOffset.Scroll -= new System.EventHandler(this.trackBar_Offset_Scroll);
            // The three offset text boxes likewise share txtBx_OffsetValue_Leave, which runs when
            // focus leaves the box rather than on each keystroke. The shared handler has to tell
            // the controls apart through its sender.
            txtBx_TxOffsetValue.Leave -= new EventHandler(this.txtBx_OffsetValue_Leave);
            trackBar_RxOffset.Scroll -= new System.EventHandler(this.trackBar_Offset_Scroll);
            txtBx_RxOffsetValue.Leave -= new EventHandler(this.txtBx_OffsetValue_Leave);
            bt_TXTristateBefore.Click -= new EventHandler(this.bt_TXTristateBefore_Click);
            bt_TXTristateAfter.Click -= new EventHandler(this.bt_TXTristateAfter_Click);
            cmBx_I2SRate.SelectedIndexChanged -= new System.EventHandler(this.cmBx_I2SRate_SelectedIndexChanged);
            cb_CodecClockRate.SelectedIndexChanged -= new EventHandler(this.cb_CodecClockRate_SelectedIndexChanged);
            bt_ReduceRetransmit.Click -= new System.EventHandler(this.bt_ReduceRetransmit_Click);
            trackBar_SyncOffset.Scroll -= new System.EventHandler(this.trackBar_Offset_Scroll);
            txtBx_SyncOffsetValue.Leave -= new EventHandler(this.txtBx_OffsetValue_Leave);
            cmBx_TDMMode.SelectedIndexChanged -= new EventHandler(this.cmBx_TDMMode_SelectedIndexChanged);
            cmBx_TDMSlotSize.SelectedIndexChanged -= new System.EventHandler(this.cmBx_TDMSlotSize_SelectedIndexChanged);
            btEarlySync.Click -= new System.EventHandler(this.btEarlySync_Click);
            // The button Click handlers are removed so that an unexpected PerformClick or repeated
            // Assign call leaves no stale or duplicate subscription once the pair is rerun.
            bt_RXInterleave.Click -= new System.EventHandler(this.bt_RXInterleave_Click);
            bt_SyncMode.Click -= new System.EventHandler(this.bt_SyncMode_Click);
            bt_TXInterleave.Click -= new System.EventHandler(this.bt_TXInterleave_Click);
            bt_INVSyncPolarity.Click -= new System.EventHandler(this.bt_INVSyncPolarity_Click);
            bt_RXBCLKPolarity.Click -= new System.EventHandler(this.bt_RXBCLKPolarity_Click);
            bt_TXBCLKPolarity.Click -= new System.EventHandler(this.bt_TXBCLKPolarity_Click);
            cmBx_HighPassFilterCutOff.SelectedIndexChanged -= new EventHandler(this.cmBx_HighPassFilterCutOff_SelectedIndexChanged);
            cmBx_PDM0Slots.SelectedIndexChanged -= new System.EventHandler(this.cmBx_PDM0Slots_SelectedIndexChanged);
            cmBx_PDM1Slots.SelectedIndexChanged -= new System.EventHandler(this.cmBx_PDM1Slots_SelectedIndexChanged);
            bt_HighPassFilter.Click -= new EventHandler(this.bt_HighPassFilter_Click);
            bt_HeaderCountError.Click -= new EventHandler(this.bt_HeaderCountError_Click);
            bt_DataDecodingError.Click -= new EventHandler(this.bt_DataDecodingError_Click);
            bt_CRCError.Click -= new EventHandler(this.bt_CRCError_Click);
            bt_DataParityError.Click -= new EventHandler(this.bt_DataParityError_Click);
            bt_PowerError.Click -= new EventHandler(this.bt_PowerError_Click);
            bt_BitErrorCountOverflowError.Click -= new EventHandler(this.bt_BitErrorCountOverflowError_Click);
            bt_SRFMiss.Click -= new EventHandler(this.bt_SRFMiss_Click);
            bt_DiscoveryCompletion.Click -= new EventHandler(this.bt_DiscoveryCompletion_Click);
            bt_I2CError.Click -= new EventHandler(this.bt_I2CError_Click);
            bt_InterruptFrameCRCError.Click -= new EventHandler(this.bt_InterruptFrameCRCError_Click);
            bt_SlaveInterrupt.Click -= new EventHandler(this.bt_SlaveInterrupt_Click);
            // The IO buttons and the GPIO interrupt, polarity, output and combo box controls come
            // in seven parallel rows for indexes 0 to 6. Each control has its own handler, so
            // adding a pin means adding a line to each row here and in the Assign method.
            bt_IO0.Click -= new EventHandler(this.bt_IO0_Click);
            bt_IO1.Click -= new EventHandler(this.bt_IO1_Click);
            bt_IO2.Click -= new EventHandler(this.bt_IO2_Click);
            bt_IO3.Click -= new EventHandler(this.bt_IO3_Click);
            bt_IO4.Click -= new EventHandler(this.bt_IO4_Click);
            bt_IO5.Click -= new EventHandler(this.bt_IO5_Click);
            bt_IO6.Click -= new EventHandler(this.bt_IO6_Click);
            Btn_GPIO0_interrupt.Click -= new EventHandler(this.Btn_GPIO0_interrupt_Click);
            Btn_GPIO1_interrupt.Click -= new EventHandler(this.Btn_GPIO1_interrupt_Click);
            Btn_GPIO2_interrupt.Click -= new EventHandler(this.Btn_GPIO2_interrupt_Click);
            Btn_GPIO3_interrupt.Click -= new EventHandler(this.Btn_GPIO3_interrupt_Click);
            Btn_GPIO4_interrupt.Click -= new EventHandler(this.Btn_GPIO4_interrupt_Click);
            Btn_GPIO5_interrupt.Click -= new EventHandler(this.Btn_GPIO5_interrupt_Click);
            Btn_GPIO6_interrupt.Click -= new EventHandler(this.Btn_GPIO6_interrupt_Click);
            Btn_GPIO0_polarity.Click -= new EventHandler(this.Btn_GPIO0_polarity_Click);
            Btn_GPIO1_polarity.Click -= new EventHandler(this.Btn_GPIO1_polarity_Click);
            Btn_GPIO2_polarity.Click -= new EventHandler(this.Btn_GPIO2_polarity_Click);
            Btn_GPIO3_polarity.Click -= new EventHandler(this.Btn_GPIO3_polarity_Click);
            Btn_GPIO4_polarity.Click -= new EventHandler(this.Btn_GPIO4_polarity_Click);
            Btn_GPIO5_polarity.Click -= new EventHandler(this.Btn_GPIO5_polarity_Click);
            Btn_GPIO6_polarity.Click -= new EventHandler(this.Btn_GPIO6_polarity_Click);
            Btn_GPIO0_output.Click -= new EventHandler(this.Btn_GPIO0_output_Click);
            Btn_GPIO1_output.Click -= new EventHandler(this.Btn_GPIO1_output_Click);
            Btn_GPIO2_output.Click -= new EventHandler(this.Btn_GPIO2_output_Click);
            Btn_GPIO3_output.Click -= new EventHandler(this.Btn_GPIO3_output_Click);
            Btn_GPIO4_output.Click -= new EventHandler(this.Btn_GPIO4_output_Click);
            Btn_GPIO5_output.Click -= new EventHandler(this.Btn_GPIO5_output_Click);
            Btn_GPIO6_output.Click -= new EventHandler(this.Btn_GPIO6_output_Click);
            // These GPIO combo boxes raise SelectedIndexChanged on programmatic selection, just
            // like the ones above.
            CmbBx_GPIO0.SelectedIndexChanged -= new EventHandler(this.CmbBx_GPIO0_SelectedIndexChanged);
            CmbBx_GPIO1.SelectedIndexChanged -= new EventHandler(this.CmbBx_GPIO1_SelectedIndexChanged);
            CmbBx_GPIO2.SelectedIndexChanged -= new EventHandler(this.CmbBx_GPIO2_SelectedIndexChanged);
            CmbBx_GPIO3.SelectedIndexChanged -= new EventHandler(this.CmbBx_GPIO3_SelectedIndexChanged);
            CmbBx_GPIO4.SelectedIndexChanged -= new EventHandler(this.CmbBx_GPIO4_SelectedIndexChanged);
            CmbBx_GPIO5.SelectedIndexChanged -= new EventHandler(this.CmbBx_GPIO5_SelectedIndexChanged);
            CmbBx_GPIO6.SelectedIndexChanged -= new EventHandler(this.CmbBx_GPIO6_SelectedIndexChanged);
            btn_DigitalPinDriverStrength.Click -= new System.EventHandler(this.btn_DigitalPinDriverStrength_Click);
            // The handler is named as a method group without "this.", which resolves to the same
            // instance method. It still matches the subscription made in Assign.
            cmBx_Version.SelectedIndexChanged -= new System.EventHandler(cmBx_Version_SelectedIndexChanged);
        }

        /// <summary>
        /// Subscribes the same handlers that RemoveCustomEvents_GeneralView removes. C# events
        /// accept duplicates, so calling this twice without a Remove in between attaches each
        /// handler twice and runs it twice per event. A single Remove would then leave one copy
        /// attached. Keep calls strictly paired, Remove before Assign.
        /// </summary>
        private void AssignCustomEvents_GeneralView()
        {
            // Once this runs, any later code-driven change to SelectedIndex on these combo boxes
            // runs the handler just as a user selection would.
            cb_PLLTimeBase.SelectedIndexChanged += new EventHandler(this.cb_PLLTimeBase_SelectedIndexChanged);
            cb_BCLKRate.SelectedIndexChanged += new EventHandler(this.cb_BCLKRate_SelectedIndexChanged);
            bt_I2CEarlyAck.Click += new EventHandler(this.bt_I2CEarlyAck_Click);
            bt_downstreamEnable.Click += new EventHandler(this.bt_downstreamEnable_Click);
            bt_upstreamEnable.Click += new EventHandler(this.bt_upstreamEnable_Click);
            cb_upstreamslotSize.SelectedIndexChanged += new EventHandler(this.cb_upstreamslotSize_SelectedIndexChanged);
            cb_downstreamslotSize.SelectedIndexChanged += new EventHandler(this.cb_downstreamslotSize_SelectedIndexChanged);
            bt_upstreamConpression.Click += new EventHandler(this.bt_upstreamConpression_Click);
            bt_downstreamConpression.Click += new EventHandler(this.bt_downstreamConpression_Click);
            cb_I2CInterfaceFrequency.SelectedIndexChanged += new EventHandler(this.cb_I2CInterfaceFrequency_SelectedIndexChanged);
            cb_SuperframeRate.SelectedIndexChanged += new EventHandler(this.cb_SuperframeRate_SelectedIndexChanged);
            // Reattached together with the other general-view handlers, so edits to this box's
            // text trigger its handler again.
            txtBxMasterRespCycs.TextChanged += new EventHandler(this.txtBx_MasterI2CAddress_TextChanged);
            nup_BroadcastDowstreamSlots.ValueChanged += new EventHandler(this.nup_BroadcastDowstreamSlots_ValueChanged);
            nup_CableLen.ValueChanged += new EventHandler(this.nup_CableLen_ValueChanged);
            // trackBar_Offset_Scroll is added once per track bar, to Tx, Rx and Sync, giving one
            // subscription on each control rather than three on one.
            trackBar_TxOffset.Scroll += new System.EventHandler(this.trackBar_Offset_Scroll);
            // Each offset text box gets its own Leave subscription to the shared handler, matching
            // the three removals in the Remove method.
            txtBx_TxOffsetValue.Leave += new EventHandler(this.txtBx_OffsetValue_Leave);
            trackBar_RxOffset.Scroll += new System.EventHandler(this.trackBar_Offset_Scroll);
            txtBx_RxOffsetValue.Leave += new EventHandler(this.txtBx_OffsetValue_Leave);
            bt_TXTristateBefore.Click += new EventHandler(this.bt_TXTristateBefore_Click);
            bt_TXTristateAfter.Click += new EventHandler(this.bt_TXTristateAfter_Click);
            cmBx_I2SRate.SelectedIndexChanged += new System.EventHandler(this.cmBx_I2SRate_SelectedIndexChanged);
            cb_CodecClockRate.SelectedIndexChanged += new EventHandler(this.cb_CodecClockRate_SelectedIndexChanged);
            bt_ReduceRetransmit.Click += new System.EventHandler(this.bt_ReduceRetransmit_Click);
            // The Sync offset pair is listed after the Tx and Rx pairs, in the same position as in
            // the Remove list.
            trackBar_SyncOffset.Scroll += new System.EventHandler(this.trackBar_Offset_Scroll);
            txtBx_SyncOffsetValue.Leave += new EventHandler(this.txtBx_OffsetValue_Leave);
            cmBx_TDMMode.SelectedIndexChanged += new EventHandler(this.cmBx_TDMMode_SelectedIndexChanged);
            cmBx_TDMSlotSize.SelectedIndexChanged += new System.EventHandler(this.cmBx_TDMSlotSize_SelectedIndexChanged);
            btEarlySync.Click += new System.EventHandler(this.btEarlySync_Click);
            bt_RXInterleave.Click += new System.EventHandler(this.bt_RXInterleave_Click);
            bt_SyncMode.Click += new System.EventHandler(this.bt_SyncMode_Click);
            bt_TXInterleave.Click += new System.EventHandler(this.bt_TXInterleave_Click);
            bt_INVSyncPolarity.Click += new System.EventHandler(this.bt_INVSyncPolarity_Click);
            bt_RXBCLKPolarity.Click += new System.EventHandler(this.bt_RXBCLKPolarity_Click);
            bt_TXBCLKPolarity.Click += new System.EventHandler(this.bt_TXBCLKPolarity_Click);
            cmBx_HighPassFilterCutOff.SelectedIndexChanged += new EventHandler(this.cmBx_HighPassFilterCutOff_SelectedIndexChanged);
            cmBx_PDM0Slots.SelectedIndexChanged += new System.EventHandler(this.cmBx_PDM0Slots_SelectedIndexChanged);
            cmBx_PDM1Slots.SelectedIndexChanged += new System.EventHandler(this.cmBx_PDM1Slots_SelectedIndexChanged);
            bt_HighPassFilter.Click += new EventHandler(this.bt_HighPassFilter_Click);
            // The error and interrupt-source buttons from here through bt_SlaveInterrupt each have
            // a dedicated Click handler. None of them is shared.
            bt_HeaderCountError.Click += new EventHandler(this.bt_HeaderCountError_Click);
            bt_DataDecodingError.Click += new EventHandler(this.bt_DataDecodingError_Click);
            bt_CRCError.Click += new EventHandler(this.bt_CRCError_Click);
            bt_DataParityError.Click += new EventHandler(this.bt_DataParityError_Click);
            bt_PowerError.Click += new EventHandler(this.bt_PowerError_Click);
            bt_BitErrorCountOverflowError.Click += new EventHandler(this.bt_BitErrorCountOverflowError_Click);
            bt_SRFMiss.Click += new EventHandler(this.bt_SRFMiss_Click);
            bt_DiscoveryCompletion.Click += new EventHandler(this.bt_DiscoveryCompletion_Click);
            bt_I2CError.Click += new EventHandler(this.bt_I2CError_Click);
            bt_InterruptFrameCRCError.Click += new EventHandler(this.bt_InterruptFrameCRCError_Click);
            bt_SlaveInterrupt.Click += new EventHandler(this.bt_SlaveInterrupt_Click);
            // The seven IO buttons, indexes 0 to 6, mirror the removal block entry for entry.
            bt_IO0.Click += new EventHandler(this.bt_IO0_Click);
            bt_IO1.Click += new EventHandler(this.bt_IO1_Click);
            bt_IO2.Click += new EventHandler(this.bt_IO2_Click);
            bt_IO3.Click += new EventHandler(this.bt_IO3_Click);
            bt_IO4.Click += new EventHandler(this.bt_IO4_Click);
            bt_IO5.Click += new EventHandler(this.bt_IO5_Click);
            bt_IO6.Click += new EventHandler(this.bt_IO6_Click);
            // The GPIO interrupt, polarity and output buttons are attached per pin. An extra pin
            // needs a new handler method as well as an entry in both lists.
            Btn_GPIO0_interrupt.Click += new EventHandler(this.Btn_GPIO0_interrupt_Click);
            Btn_GPIO1_interrupt.Click += new EventHandler(this.Btn_GPIO1_interrupt_Click);
            Btn_GPIO2_interrupt.Click += new EventHandler(this.Btn_GPIO2_interrupt_Click);
            Btn_GPIO3_interrupt.Click += new EventHandler(this.Btn_GPIO3_interrupt_Click);
            Btn_GPIO4_interrupt.Click += new EventHandler(this.Btn_GPIO4_interrupt_Click);
            Btn_GPIO5_interrupt.Click += new EventHandler(this.Btn_GPIO5_interrupt_Click);
            Btn_GPIO6_interrupt.Click += new EventHandler(this.Btn_GPIO6_interrupt_Click);
            Btn_GPIO0_polarity.Click += new EventHandler(this.Btn_GPIO0_polarity_Click);
            Btn_GPIO1_polarity.Click += new EventHandler(this.Btn_GPIO1_polarity_Click);
            Btn_GPIO2_polarity.Click += new EventHandler(this.Btn_GPIO2_polarity_Click);
            Btn_GPIO3_polarity.Click += new EventHandler(this.Btn_GPIO3_polarity_Click);
            Btn_GPIO4_polarity.Click += new EventHandler(this.Btn_GPIO4_polarity_Click);
            Btn_GPIO5_polarity.Click += new EventHandler(this.Btn_GPIO5_polarity_Click);
            Btn_GPIO6_polarity.Click += new EventHandler(this.Btn_GPIO6_polarity_Click);
            Btn_GPIO0_output.Click += new EventHandler(this.Btn_GPIO0_output_Click);
            Btn_GPIO1_output.Click += new EventHandler(this.Btn_GPIO1_output_Click);
            Btn_GPIO2_output.Click += new EventHandler(this.Btn_GPIO2_output_Click);
            Btn_GPIO3_output.Click += new EventHandler(this.Btn_GPIO3_output_Click);
            Btn_GPIO4_output.Click += new EventHandler(this.Btn_GPIO4_output_Click);
            Btn_GPIO5_output.Click += new EventHandler(this.Btn_GPIO5_output_Click);
            Btn_GPIO6_output.Click += new EventHandler(this.Btn_GPIO6_output_Click);
            // The GPIO combo boxes will raise their handlers for selections made from code once
            // this line has run.
            CmbBx_GPIO0.SelectedIndexChanged += new EventHandler(this.CmbBx_GPIO0_SelectedIndexChanged);
            CmbBx_GPIO1.SelectedIndexChanged += new EventHandler(this.CmbBx_GPIO1_SelectedIndexChanged);
            CmbBx_GPIO2.SelectedIndexChanged += new EventHandler(this.CmbBx_GPIO2_SelectedIndexChanged);
            CmbBx_GPIO3.SelectedIndexChanged += new EventHandler(this.CmbBx_GPIO3_SelectedIndexChanged);
            CmbBx_GPIO4.SelectedIndexChanged += new EventHandler(this.CmbBx_GPIO4_SelectedIndexChanged);
            CmbBx_GPIO5.SelectedIndexChanged += new EventHandler(this.CmbBx_GPIO5_SelectedIndexChanged);
            CmbBx_GPIO6.SelectedIndexChanged += new EventHandler(this.CmbBx_GPIO6_SelectedIndexChanged);
            btn_DigitalPinDriverStrength.Click += new System.EventHandler(this.btn_DigitalPinDriverStrength_Click);
            // The last subscription mirrors the last removal, so both lists end on the version
            // combo box and stay aligned entry for entry.
            cmBx_Version.SelectedIndexChanged += new System.EventHandler(cmBx_Version_SelectedIndexChanged);
        }
    }
}
