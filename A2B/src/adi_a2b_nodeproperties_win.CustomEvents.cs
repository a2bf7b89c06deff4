/*
 * Connects and disconnects the node properties form's register text boxes, the show-all-registers
 * check box and the Read and Write buttons to handler methods of the same partial class.
 * AssignCustomEvents sends every register box's TextChanged to one shared text handler and its
 * KeyDown to one shared key handler. It also hooks the check box's CheckedChanged and the buttons'
 * Click, and sends KeyDown from the check box and both buttons to the same key handler.
 * RemoveCustomEvents detaches that same set of subscriptions, control for control, using -=. C#
 * events keep a multicast list, so the two calls must stay paired: each Assign adds one more
 * invocation per event, and each Remove takes one away.
 */
using System;
using System.Windows.Forms;

namespace A2B
{
    /// <summary>
    /// A2B node properties window - shows A2B node detailed information and register settings.
    /// </summary>
    public partial class adi_a2b_nodeproperties_win : System.Windows.Forms.Form
    {
        #region "Event Code"

        /// <summary>
        /// Remove custom events for the controls
        /// </summary>
        private void RemoveCustomEvents()
        {
            // Each -= builds a fresh delegate, and it still removes the earlier subscription
            // because delegates for the same instance method on the same target compare equal. If
            // the box has no such subscription, the removal does nothing and throws nothing, so
            // this method can run before AssignCustomEvents or twice in a row without error. One
            // removal drops only one copy: after two Assign calls, a single Remove call still
            // leaves the handler firing once per text change.
            textBoxRegVersion.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegCapability.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegVendor.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegProduct.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegDnslots.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegLdnslots.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegDiscvry.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegNodeadr.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegBcdnslots.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegSlotfmt.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegUpslots.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegLupslots.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegTestmode.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegSeed0.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegSeed1.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegSeed2.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegSeed3.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegPincfg.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegPllctl.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);

            // This group and the ones below detach the same shared text handler. The grouping does
            // not change behaviour, because every box in every group points to one method. A box
            // added to the form needs a line here and a matching line in AssignCustomEvents, or
            // its handler stays attached after this method returns.
            textBoxRegRespcycs.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegDatctl.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegSwctl.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegControl.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegSwstat.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);

            // While these TextChanged subscriptions are detached, setting a box's Text from code
            // changes the shown value without running textBoxA2bProperty_TextChanged through this
            // subscription. The exception is a box that was subscribed more than once, which keeps
            // one call per extra copy.
            textBoxRegNode.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegBecnt.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegRaise.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegGenerr.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegIntmsk2.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegBecctl.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegErrmgmt.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegI2stest.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegIntmsk0.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegIntmsk1.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegInttype.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegIntsrc.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegI2srate.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegPdmctl.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegSyncoffset.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegI2stxoffset.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegI2srxoffset.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegI2sgcfg.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegI2scfg.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);

            // The Chip through Clkcfg boxes follow the same pattern. The shared handler can tell
            // one register box from another only through its sender argument, since the
            // EventHandler signature carries nothing else that identifies the box.
            textBoxRegChip.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegConfig.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegPinten.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegPintinv.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegGpioien.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegGpioin.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegGpiooen.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegGpiodat.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxRegClkcfg.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);

            // The two I2C address boxes are detached from the same text handler as the register
            // boxes. While attached, any logic in that handler that runs for register edits runs
            // for these boxes too, unless it checks the sender.
            textBoxAdiA2bMasterI2C.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            textBoxAdiA2bBusI2C.TextChanged -= new EventHandler(this.textBoxA2bProperty_TextChanged);
            // CheckedChanged fires on every change of Checked, in either direction, so this one
            // removal stops checkBxShwAllRegs_UnCheckedChanged from running for both checking and
            // unchecking, whether the change comes from a click or from code.
            checkBxShwAllRegs.CheckedChanged -= new EventHandler(this.checkBxShwAllRegs_UnCheckedChanged);

            // With the Click handlers removed, pressing Read or Write reaches neither
            // BtnRead_Click nor BtnWrite_Click until AssignCustomEvents runs again. A click made
            // in that time is not queued for later.
            BtnRead.Click -= new EventHandler(this.BtnRead_Click);
            BtnWrite.Click -= new EventHandler(this.BtnWrite_Click);

            // These status and interrupt boxes share the same text handler as the register boxes
            // above. They are written with this. here and without it above, which makes no
            // difference to which field is meant.
            this.textBoxRegDiscstat.TextChanged -= new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegIntpnd2.TextChanged -= new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegIntpnd1.TextChanged -= new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegIntpnd0.TextChanged -= new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegIntstat.TextChanged -= new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegGpiodatclr.TextChanged -= new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegGpiodatset.TextChanged -= new System.EventHandler(this.textBoxA2bProperty_TextChanged);

            // KeyDown removal starts here and covers the same boxes whose TextChanged was detached
            // above, one line per box. After this method returns, neither a key press nor a text
            // change in these boxes reaches a2b_textBox_KeyDown or textBoxA2bProperty_TextChanged
            // through these subscriptions.
            this.textBoxRegVersion.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegCapability.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegVendor.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegProduct.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegDnslots.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegLdnslots.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegDiscvry.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegNodeadr.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegBcdnslots.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegSlotfmt.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegUpslots.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegLupslots.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegTestmode.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegPllctl.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegRespcycs.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegDatctl.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegSwctl.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegControl.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegSwstat.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegNode.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegBecnt.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegRaise.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegGenerr.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegIntmsk2.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegBecctl.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegErrmgmt.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegI2stest.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegIntmsk0.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegIntmsk1.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegInttype.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            // As with TextChanged, a KeyDown removal is silent when no matching subscription
            // exists, so these lines never throw. Each box simply ends with one fewer subscription
            // to a2b_textBox_KeyDown, or with none.
            this.textBoxRegIntsrc.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegI2srate.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegPdmctl.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegSyncoffset.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegI2stxoffset.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegI2srxoffset.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegI2sgcfg.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegI2scfg.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegChip.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegConfig.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegPinten.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegPintinv.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegGpioien.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegGpioin.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegGpiooen.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegGpiodat.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegClkcfg.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxAdiA2bMasterI2C.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxAdiA2bBusI2C.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            // The check box shares the text boxes' key handler, so a2b_textBox_KeyDown cannot rely
            // on its sender being a TextBox. That subscription is removed here along with the
            // rest.
            this.checkBxShwAllRegs.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);

            // The status and interrupt boxes lose their key handler here, in the same order they
            // were subscribed in AssignCustomEvents. The order of removals has no effect on the
            // result, because each line removes a separate subscription from a separate control.
            this.textBoxRegDiscstat.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegIntpnd2.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegIntpnd1.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegIntpnd0.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegIntstat.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegGpiodatclr.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegGpiodatset.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            // The Seed and Pincfg boxes come last in the KeyDown lists, although they sit in the
            // first group for TextChanged. Each still has both its subscriptions detached by the
            // end of this method.
            this.textBoxRegSeed0.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegSeed1.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegSeed2.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegSeed3.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegPincfg.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);

            // The Read and Write buttons have the key handler as well as their Click handlers, so
            // detaching them here stops key presses on a focused button from reaching
            // a2b_textBox_KeyDown.
            this.BtnRead.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.BtnWrite.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
        }

        /// <summary>
        /// Assign custom events for the controls
        /// </summary>
        private void AssignCustomEvents()
        {
            // Each += appends one invocation to the box's TextChanged list, so this method is not
            // idempotent: a second call without RemoveCustomEvents in between makes
            // textBoxA2bProperty_TextChanged run twice for one edit. For example, after Assign,
            // Assign, Remove, one typed character in textBoxRegVersion still runs the handler
            // once; after Assign, Remove, it runs zero times.
            this.textBoxRegVersion.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegCapability.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegVendor.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegProduct.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegDnslots.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegLdnslots.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegDiscvry.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegNodeadr.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegBcdnslots.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegSlotfmt.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegUpslots.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegLupslots.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegTestmode.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            // Seed0 through Seed3 and Pincfg are subscribed in this first group for TextChanged
            // but near the end of the KeyDown list below. Both sequences still reach every box
            // once.
            this.textBoxRegSeed0.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegSeed1.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegSeed2.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegSeed3.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegPincfg.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegPllctl.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);

            // Once these subscriptions exist, any code that sets Text on one of these boxes raises
            // TextChanged, not only user typing. Filling the boxes from code after this call
            // therefore runs the shared handler once for each box whose text actually changes.
            this.textBoxRegRespcycs.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegDatctl.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegSwctl.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegControl.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegSwstat.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);

            // This group covers the Node through I2scfg boxes. All of them share
            // textBoxA2bProperty_TextChanged, so any per-box behaviour has to come from inspecting
            // the sender inside that handler.
            this.textBoxRegNode.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegBecnt.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegRaise.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegGenerr.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegIntmsk2.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegBecctl.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegErrmgmt.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegI2stest.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegIntmsk0.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegIntmsk1.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegInttype.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegIntsrc.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegI2srate.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegPdmctl.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegSyncoffset.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegI2stxoffset.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegI2srxoffset.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegI2sgcfg.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegI2scfg.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);

            // Chip through Clkcfg are subscribed the same way. The matching -= lines in
            // RemoveCustomEvents list these boxes in the same order, so the two methods can be
            // compared line for line when a box is added or removed.
            this.textBoxRegChip.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegConfig.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegPinten.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegPintinv.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegGpioien.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegGpioin.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegGpiooen.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegGpiodat.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegClkcfg.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);

            // The master and bus I2C boxes feed the same text handler as the register boxes, so an
            // edit to either one reaches textBoxA2bProperty_TextChanged with that box as sender.
            this.textBoxAdiA2bMasterI2C.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxAdiA2bBusI2C.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            // CheckedChanged fires whenever Checked flips, whether the user clicks the box or code
            // assigns the property. Setting Checked from code after this line therefore also runs
            // checkBxShwAllRegs_UnCheckedChanged.
            this.checkBxShwAllRegs.CheckedChanged += new System.EventHandler(this.checkBxShwAllRegs_UnCheckedChanged);

            // Read and Write get their Click handlers only here. Before this method runs, or after
            // RemoveCustomEvents, pressing either button reaches neither BtnRead_Click nor
            // BtnWrite_Click through these subscriptions.
            this.BtnRead.Click += new System.EventHandler(this.BtnRead_Click);
            this.BtnWrite.Click += new System.EventHandler(this.BtnWrite_Click);

            // These status and interrupt boxes are subscribed after the buttons rather than with
            // the other register boxes. The order of += across different controls has no effect,
            // because each control keeps its own invocation list.
            this.textBoxRegDiscstat.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegIntpnd2.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegIntpnd1.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegIntpnd0.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged); 
            this.textBoxRegIntstat.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegGpiodatclr.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);
            this.textBoxRegGpiodatset.TextChanged += new System.EventHandler(this.textBoxA2bProperty_TextChanged);

            // KeyDown subscriptions start here and cover every text box that received the text
            // handler above. a2b_textBox_KeyDown learns the key from KeyEventArgs and the control
            // from sender.
            this.textBoxRegVersion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegCapability.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegVendor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegProduct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegDnslots.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegLdnslots.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegDiscvry.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegNodeadr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegBcdnslots.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegSlotfmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegUpslots.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegLupslots.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegTestmode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegPllctl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegRespcycs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegDatctl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegSwctl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegSwstat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegNode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegBecnt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegRaise.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegGenerr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegIntmsk2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegBecctl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegErrmgmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegI2stest.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegIntmsk0.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegIntmsk1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegInttype.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegIntsrc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            // Each KeyDown += is separate from the TextChanged += for the same box, so a box can
            // hold one without the other. For a typed key, KeyDown is raised before the text
            // change it causes, so the key handler runs ahead of the text handler.
            this.textBoxRegI2srate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegPdmctl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegSyncoffset.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegI2stxoffset.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegI2srxoffset.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegI2sgcfg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegI2scfg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegChip.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegConfig.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegPinten.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegPintinv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegGpioien.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegGpioin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegGpiooen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegGpiodat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegClkcfg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxAdiA2bMasterI2C.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxAdiA2bBusI2C.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            // The check box shares the text boxes' key handler, so a2b_textBox_KeyDown can receive
            // a CheckBox as sender and not only a TextBox.
            this.checkBxShwAllRegs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);

            // The status, interrupt, Seed and Pincfg boxes get the key handler in this last block.
            // A box added to the form needs both its TextChanged and KeyDown lines here and in
            // RemoveCustomEvents, or it will respond to one event and not the other.
            this.textBoxRegDiscstat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegIntpnd2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegIntpnd1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegIntpnd0.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegIntstat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegGpiodatclr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegGpiodatset.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegSeed0.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegSeed1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegSeed2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegSeed3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.textBoxRegPincfg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);

            // The buttons are subscribed to the key handler as well, so a key pressed while Read
            // or Write has focus also reaches a2b_textBox_KeyDown, in addition to whatever the
            // button does with that key itself.
            this.BtnRead.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
            this.BtnWrite.KeyDown += new System.Windows.Forms.KeyEventHandler(this.a2b_textBox_KeyDown);
        }

        #endregion
    }
}
