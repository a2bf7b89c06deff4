/*
 * Connects the form's register text boxes, the textBoxRaldarenA2bMasterI2C and
 * textBoxRaldarenA2bBusI2C boxes, the checkBxShwAllRegs check box and the BtnRead and BtnWrite
 * buttons to a small set of shared handlers. Text changes on the subscribed boxes go to
 * textBoxA2bProperty_TextChanged, and key presses go to a2b_textBox_KeyDown. Those two methods
 * therefore receive events from many controls and can tell them apart only through their sender
 * argument. The check box and the two buttons have their own CheckedChanged and Click handlers,
 * but they share the key handler with the text boxes. AssignCustomEvents must run after the
 * controls exist and, because += adds rather than replaces, only once per form instance.
 */
using System;
using System.Windows.Forms;

namespace A2B
{
    public partial class zaltemex42xnodeproperties_win : Form
    {
        /// <summary>
        /// Assignes all custom events, pressing ENTER or CHECKED = write value
        /// </summary>
        private void AssignCustomEvents()
        {
            #region Text boxes handling

            // Each += appends the handler to this control's invocation list. If AssignCustomEvents
            // were called a second time, every handler would run twice per event. TextChanged is
            // raised by code that assigns Text as well as by typing, so filling these boxes after
            // a read also reaches textBoxA2bProperty_TextChanged. Assigning "0x1F" over "0x00"
            // raises it once, while assigning the same string again raises nothing.
            textBoxRegVersion.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegCapability.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegVendor.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegProduct.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegDnslots.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            // Every box in this list shares one handler, so any per-register behaviour has to be
            // chosen inside textBoxA2bProperty_TextChanged from the sender, not by picking a
            // different handler here.
            textBoxRegLdnslots.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegDiscvry.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegNodeadr.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegBcdnslots.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegSlotfmt.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegUpslots.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegLupslots.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegTestmode.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            // A box listed here gets key handling only if it also appears in the KeyDown region
            // below. Its position there does not matter: textBoxRegPincfg is wired here, but its
            // KeyDown subscription comes later, after the GPIO data boxes.
            textBoxRegPincfg.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegRespcycs.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegDatctl.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegSwctl.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegControl.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegSwstat.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegNode.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegBecnt.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegRaise.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegGenerr.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegIntmsk2.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegBecctl.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegErrmgmt.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegI2stest.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            // If any control field referenced in this method is still null when it runs, that +=
            // throws NullReferenceException. No later subscription in the method then takes
            // effect, so every box after it is left without handlers.
            textBoxRegIntmsk0.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegIntmsk1.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegInttype.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegIntsrc.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegI2srate.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegPdmctl.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegPllctl.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegPdmctl2.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegTxactl.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegTxbctl.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegSyncoffset.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegI2stxoffset.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegI2srxoffset.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegI2sgcfg.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegI2scfg.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            // Subscription order across different controls has no effect on when handlers run,
            // because each control keeps its own invocation list. Lines can therefore be regrouped
            // freely as long as each box keeps both subscriptions.
            textBoxRegChip.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegConfig.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegPinten.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegPintinv.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegGpioien.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegGpioin.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegGpiooen.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegGpiodat.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);

            // These two boxes share the register boxes' TextChanged handler, so the handler sees
            // them as just another sender and must recognise them the same way it recognises a
            // register box.
            textBoxRaldarenA2bMasterI2C.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRaldarenA2bBusI2C.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);

            // CheckedChanged is raised on every toggle, both to checked and to unchecked.
            // checkBxShwAllRegs_UnCheckedChanged therefore runs in both directions and has to read
            // Checked itself to know which state was reached.
            checkBxShwAllRegs.CheckedChanged += new EventHandler(checkBxShwAllRegs_UnCheckedChanged);

            // Click is raised by a mouse click and also by keyboard activation of a focused
            // button. A key press on BtnRead or BtnWrite can thus reach both a2b_textBox_KeyDown
            // (subscribed below) and these Click handlers.
            BtnRead.Click += new EventHandler(BtnRead_Click);
            BtnWrite.Click += new EventHandler(BtnWrite_Click);

            // These boxes are listed after the buttons only by position in the source. They
            // receive the same TextChanged handler as the earlier register boxes.
            textBoxRegDiscstat.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegIntpnd2.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegIntpnd1.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegIntpnd0.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegIntstat.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);

            textBoxRegGpiodatclr.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegGpiodatset.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);

            // There is no loop over the form's controls: each box is named individually. A box
            // added to the designer gets no handler until lines are added here.
            textBoxRegGpiodEn.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegGpiod0Msk.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegGpiod1Msk.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegGpiod2Msk.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegGpiod3Msk.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegGpiod4Msk.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegGpiod5Msk.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegGpiod6Msk.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegGpiod7Msk.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegGpiodDat.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegGpiodInv.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);

            // The Mbox0 and Mbox1 groups are wired box by box, six each, in the same order as
            // their KeyDown lines further down. This makes it easy to check that each box in this
            // list appears in that one too.
            textBoxRegMbox0Ctl.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegMbox0Stat.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegMbox0B0.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegMbox0B1.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegMbox0B2.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegMbox0B3.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegMbox1Ctl.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegMbox1Stat.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegMbox1B0.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegMbox1B1.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegMbox1B2.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegMbox1B3.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);

            // The Upmask, Dnmask and offset boxes follow the same pattern. A name change in the
            // designer must be repeated on both of each box's lines here, or the method will not
            // compile.
            textBoxRegUpmask0.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegUpmask1.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegUpmask2.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegUpmask3.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegUpoffset.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegDnmask0.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegDnmask1.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegDnmask2.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegDnmask3.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegDnoffset.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegBmmCfg.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegLinttype.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);

            // From here to the end of the region, the TextChanged list closes with the I2srr,
            // SusCfg and clock configuration boxes.
            textBoxRegI2srrate.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegI2srrsoffs.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegI2srrctl.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegSusCfg.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegClk1cfg.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            textBoxRegClk2cfg.TextChanged += new EventHandler(textBoxA2bProperty_TextChanged);
            #endregion

            #region Controls handling

            // KeyDown passes a KeyEventArgs whose KeyCode identifies the key. It is raised only
            // for the control that has focus, and it repeats while a key is held down, so one long
            // press can call a2b_textBox_KeyDown several times.
            textBoxRegVersion.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegCapability.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegVendor.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegProduct.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegDnslots.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegLdnslots.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegDiscvry.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegNodeadr.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegBcdnslots.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegSlotfmt.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegUpslots.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegLupslots.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegTestmode.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegRespcycs.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegDatctl.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegSwctl.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegControl.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegSwstat.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegNode.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegBecnt.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegRaise.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegGenerr.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegIntmsk2.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegBecctl.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegErrmgmt.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegI2stest.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegIntmsk0.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegIntmsk1.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegInttype.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegIntsrc.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegI2srate.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegPdmctl.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegPllctl.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegPdmctl2.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegTxactl.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegTxbctl.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegSyncoffset.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegI2stxoffset.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegI2srxoffset.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegI2sgcfg.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegI2scfg.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegChip.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegConfig.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegPinten.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegPintinv.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegGpioien.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegGpioin.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegGpiooen.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegGpiodat.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            // textBoxRegClk1cfg is wired here, at the end of the first block, as well as in the
            // closing block of this region.
            textBoxRegClk1cfg.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);

            // These two boxes share the register boxes' key handler, so whatever
            // a2b_textBox_KeyDown does on a key press applies to them through the same
            // sender-based path.
            textBoxRaldarenA2bMasterI2C.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRaldarenA2bBusI2C.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);

            // Because the check box and the buttons also route KeyDown here, the sender in
            // a2b_textBox_KeyDown is not always a TextBox. Any handling that treats sender as a
            // TextBox must allow for a CheckBox or a Button arriving here.
            checkBxShwAllRegs.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);

            BtnRead.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            BtnWrite.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);

            // The Discstat, Intpnd and Intstat boxes get key handling here to match their
            // TextChanged subscriptions in the first region.
            textBoxRegDiscstat.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegIntpnd2.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegIntpnd1.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegIntpnd0.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegIntstat.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegGpiodatclr.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegGpiodatset.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            // textBoxRegPincfg's key subscription sits here rather than next to its neighbours
            // from the first list. What matters is that the box appears in both regions, not
            // where.
            textBoxRegPincfg.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);

            // The GPIOD boxes mirror the first region's GPIOD list one for one, including both
            // mask and data boxes.
            textBoxRegGpiodEn.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegGpiod0Msk.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegGpiod1Msk.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegGpiod2Msk.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegGpiod3Msk.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegGpiod4Msk.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegGpiod5Msk.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegGpiod6Msk.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegGpiod7Msk.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegGpiodDat.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegGpiodInv.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);

            // As in the first region, the two Mbox groups are wired box by box. A box dropped from
            // this block would still update through TextChanged but would ignore key presses.
            textBoxRegMbox0Ctl.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegMbox0Stat.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegMbox0B0.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegMbox0B1.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegMbox0B2.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegMbox0B3.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegMbox1Ctl.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegMbox1Stat.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegMbox1B0.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegMbox1B1.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegMbox1B2.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegMbox1B3.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);

            // The mask, offset, BmmCfg and Linttype boxes repeat the first region's list in the
            // same order.
            textBoxRegUpmask0.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegUpmask1.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegUpmask2.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegUpmask3.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegUpoffset.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegDnmask0.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegDnmask1.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegDnmask2.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegDnmask3.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegDnoffset.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegBmmCfg.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegLinttype.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);

            // This closing block pairs the last group of TextChanged subscriptions with key
            // handling.
            textBoxRegI2srrate.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegI2srrsoffs.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegI2srrctl.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegSusCfg.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            textBoxRegClk1cfg.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            // Nothing in this method detaches a handler. Once it returns, these subscriptions stay
            // in place for as long as the controls exist.
            textBoxRegClk2cfg.KeyDown += new KeyEventHandler(a2b_textBox_KeyDown);
            #endregion
        }
    }
}
