/*
 * Refreshes a node-properties form from one node's register values and rewrites those values in
 * the node as it goes. Each register field follows the same fixed steps. First, the field's high
 * byte sets the text colour of its own text box: 0xFF gives red, 0xF0 gives blue, and any other
 * value gives black. Next, the high byte is cleared in the node itself. Last, the remaining low
 * byte is shown as "0x" plus four hex digits. The node is passed by ref, so the caller's node
 * keeps the cleared values, and a second call colours every box black unless other code sets the
 * high bytes again. The method ends by showing the master and bus I2C addresses without colouring
 * or masking them.
 */
using System;
using System.Windows.Forms;

namespace A2B
{
    public partial class adi_a2b_nodeproperties_win : Form

    {
        #region

        /// <summary>
        /// Returns nothing: every result is a side effect, either on the form's text boxes or on
        /// nNode through the ref parameter. The register blocks below are independent of each
        /// other, so whole blocks can be reordered freely. The steps inside a block cannot be
        /// reordered: the colour test must read the field before the mask clears it. Each block
        /// reads, tests, masks and prints exactly one field of one register group inside
        /// nNode.oProperties.
        /// </summary>
        private void UpdateRegisterValue(ref NodeProperties.ADI_A2B_NODE nNode)
        {

            // (value & 0xFF00) >> 8 keeps only bits 8 to 15 and moves them down, giving a number
            // from 0 to 255. C# promotes the ushort to int, so this is an int comparison against
            // 0xFF. Example: if nREG_A2B_VENDOR is 0xFF2A, then 0xFF2A & 0xFF00 = 0xFF00, and
            // shifting right by 8 gives 0xFF, so the vendor box turns red.
            if (((nNode.oProperties.nIDRegister.nREG_A2B_VENDOR & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegVendor.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nIDRegister.nREG_A2B_VENDOR & 0xFF00) >> 8) == 0xF0)
            {
                // This branch is reached only when the high byte is exactly 0xF0. A near value
                // such as 0xF1 or 0xE0 falls through to black, because the test compares the whole
                // byte and not single bits. Example: a vendor value of 0xF005 gives a high byte of
                // 0xF0 and a blue box.
                textBoxRegVendor.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                // Any other high byte lands here, including 0x00 for a value that already fits in
                // one byte. Setting black explicitly matters: it clears a red or blue colour left
                // on this box by an earlier call. Without it, a box would keep its old colour
                // after the value changed.
                textBoxRegVendor.ForeColor = System.Drawing.Color.Black;
            }
            // The mask runs after the colour test, and it must stay there. Once the high byte is
            // cleared, the test above could only ever see 0x00. The (ushort) cast is needed
            // because & on a ushort yields int in C#. Example: 0xFF2A becomes 0x002A, and because
            // nNode is a ref parameter, the caller's node now holds 0x002A.
            nNode.oProperties.nIDRegister.nREG_A2B_VENDOR = (ushort)(nNode.oProperties.nIDRegister.nREG_A2B_VENDOR & 0x00FF);
            // {0:X4} prints at least four upper-case hex digits. The value is now at most 0xFF, so
            // the first two digits are always 00. For example, 0x002A prints as "0x002A" and zero
            // prints as "0x0000". The high byte that picked the colour is never part of the
            // displayed text.
            textBoxRegVendor.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nIDRegister.nREG_A2B_VENDOR);

            // The product register follows the same rule. Example: 0xF0C3 has a high byte of 0xF0,
            // so this first test fails and the next one sets the product box blue. The stored
            // value then becomes 0x00C3 and the box shows "0x00C3".
            if (((nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegProduct.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegProduct.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegProduct.ForeColor = System.Drawing.Color.Black;
            }
            // Because the node is cleared in place, calling this method twice on the same node
            // shows PRODUCT in black the second time, even if it was red or blue the first time.
            // The high byte is gone from the node after the first call.
            nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = (ushort)(nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT & 0x00FF);
            textBoxRegProduct.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT);

            // The version register shows the black case. Example: 0x1234 has a high byte of 0x12,
            // which is neither 0xFF nor 0xF0, so the box is black. The mask then stores 0x0034,
            // and the 0x12 is discarded without any notice on screen.
            if (((nNode.oProperties.nIDRegister.nREG_A2B_VERSION & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegVersion.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nIDRegister.nREG_A2B_VERSION & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegVersion.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegVersion.ForeColor = System.Drawing.Color.Black;
            }
            // After this line the node's VERSION field holds only the low byte. Any later code
            // that reads the field sees the masked value, not the value it had before this method
            // ran.
            nNode.oProperties.nIDRegister.nREG_A2B_VERSION = (ushort)(nNode.oProperties.nIDRegister.nREG_A2B_VERSION & 0x00FF);
            textBoxRegVersion.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nIDRegister.nREG_A2B_VERSION);

            // Only the high byte is tested; the low byte never affects the colour. Example: 0x00FF
            // has a high byte of 0x00, so the box is black, even though its low byte is 0xFF. It
            // displays as "0x00FF".
            if (((nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegCapability.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegCapability.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegCapability.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY = (ushort)(nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY & 0x00FF);
            // This is the last field of the nIDRegister group. The blocks that follow apply the
            // identical rule to the fields of nCTLRegister.
            textBoxRegCapability.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY);

            // The control group starts here. Each block pairs one field with one text box. Adding
            // a register means adding a whole matching block: both tests, all three colour lines,
            // the mask and the text line, all naming the same field and box.
            if (((nNode.oProperties.nCTLRegister.nREG_A2B_NODEADR & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegNodeadr.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nCTLRegister.nREG_A2B_NODEADR & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegNodeadr.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegNodeadr.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nCTLRegister.nREG_A2B_NODEADR = (ushort)(nNode.oProperties.nCTLRegister.nREG_A2B_NODEADR & 0x00FF);
            // The node-address box shows only the low byte. For example, a stored 0xF00A appears
            // as "0x000A", and the 0xF0 survives only as the box's blue colour.
            textBoxRegNodeadr.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nCTLRegister.nREG_A2B_NODEADR);

            // Example with both bytes set: 0xFFFF has a high byte of 0xFF, so the box is red. The
            // mask leaves 0x00FF, and the box shows "0x00FF" in red.
            if (((nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegSwctl.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegSwctl.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegSwctl.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL = (ushort)(nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL & 0x00FF);
            textBoxRegSwctl.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL);

            // A coloured zero can appear. Example: 0xF000 has a high byte of 0xF0, so the box is
            // blue. The mask leaves 0x0000, so the box shows "0x0000" in blue. The colour comes
            // from the byte that is about to be cleared, not from the value displayed.
            if (((nNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegBcdnslots.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegBcdnslots.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegBcdnslots.ForeColor = System.Drawing.Color.Black;
            }
            // Masking with 0x00FF clears bits 8 to 15 whatever they hold. It does not matter
            // whether they matched 0xFF, 0xF0 or neither, so every field ends this method as a
            // value from 0 to 255.
            nNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS = (ushort)(nNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS & 0x00FF);
            textBoxRegBcdnslots.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS);

            // The comparison is an equality test on the whole byte, not a bit test. Example: high
            // bytes of 0xFE or 0x0F give black, although each shares bits with 0xFF or 0xF0.
            if (((nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegLdnslots.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegLdnslots.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegLdnslots.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = (ushort)(nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x00FF);
            textBoxRegLdnslots.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS);

            // When copying a block to make a new one, check every line. Both tests, the mask and
            // the text line must name the same field, and all three colour lines must name the
            // same box. If they don't, one register's colour appears beside another register's
            // value.
            if (((nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegLupslots.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegLupslots.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegLupslots.ForeColor = System.Drawing.Color.Black;
            }
            // Written back through nNode: after this line the caller's LUPSLOTS holds the low byte
            // only.
            nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS = (ushort)(nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS & 0x00FF);
            textBoxRegLupslots.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS);

            // The two tests each compute the high byte separately, and the second runs only when
            // the first fails. The field does not change between them, so at most one of red and
            // blue can apply.
            if (((nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegDnslots.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegDnslots.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegDnslots.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = (ushort)(nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS & 0x00FF);
            textBoxRegDnslots.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS);

            // Example: 0xF07F has a high byte of 0xF0, so the box is blue. The field is stored
            // back as 0x007F and the box shows "0x007F".
            if (((nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegUpslots.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegUpslots.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegUpslots.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = (ushort)(nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS & 0x00FF);
            textBoxRegUpslots.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS);

            // Example of bits lost without any sign: 0x0100 has a high byte of 0x01, so the box is
            // black. The mask stores 0x0000 and the box shows "0x0000". Nothing on screen shows
            // that bit 8 was set.
            if (((nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegRespcycs.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegRespcycs.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegRespcycs.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = (ushort)(nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS & 0x00FF);
            // The displayed text is always six characters here: "0x" followed by four digits. This
            // holds because the masked value never needs more than two significant hex digits.
            textBoxRegRespcycs.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS);

            // Example: SLOTFMT = 0xFF44 gives a red box showing "0x0044", and the node keeps
            // 0x0044.
            if (((nNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegSlotfmt.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegSlotfmt.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegSlotfmt.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT = (ushort)(nNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0x00FF);
            textBoxRegSlotfmt.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT);

            // Same rule for DATCTL: a high byte of 0xFF gives red, 0xF0 gives blue, and anything
            // else gives black. The decision is made before the mask on the next lines clears that
            // byte.
            if (((nNode.oProperties.nCTLRegister.nREG_A2B_DATCTL & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegDatctl.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nCTLRegister.nREG_A2B_DATCTL & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegDatctl.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegDatctl.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nCTLRegister.nREG_A2B_DATCTL = (ushort)(nNode.oProperties.nCTLRegister.nREG_A2B_DATCTL & 0x00FF);
            textBoxRegDatctl.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nCTLRegister.nREG_A2B_DATCTL);

            // Example: CONTROL = 0x0080 has a high byte of 0x00, so the box is black. The mask
            // leaves 0x0080 unchanged and the box shows "0x0080".
            if (((nNode.oProperties.nCTLRegister.nREG_A2B_CONTROL & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegControl.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nCTLRegister.nREG_A2B_CONTROL & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegControl.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegControl.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nCTLRegister.nREG_A2B_CONTROL = (ushort)(nNode.oProperties.nCTLRegister.nREG_A2B_CONTROL & 0x00FF);
            textBoxRegControl.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nCTLRegister.nREG_A2B_CONTROL);

            // The DISCVRY block is the last one in the nCTLRegister group. After it, the same
            // pattern moves on to nSTATRegister.
            if (((nNode.oProperties.nCTLRegister.nREG_A2B_DISCVRY & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegDiscvry.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nCTLRegister.nREG_A2B_DISCVRY & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegDiscvry.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegDiscvry.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nCTLRegister.nREG_A2B_DISCVRY = (ushort)(nNode.oProperties.nCTLRegister.nREG_A2B_DISCVRY & 0x00FF);
            textBoxRegDiscvry.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nCTLRegister.nREG_A2B_DISCVRY);

            // The status group starts here, reading nSTATRegister. The steps and their order
            // within each block are the same as above.
            if (((nNode.oProperties.nSTATRegister.nREG_A2B_SWSTAT & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegSwstat.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nSTATRegister.nREG_A2B_SWSTAT & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegSwstat.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegSwstat.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nSTATRegister.nREG_A2B_SWSTAT = (ushort)(nNode.oProperties.nSTATRegister.nREG_A2B_SWSTAT & 0x00FF);
            // Example: SWSTAT = 0xF011 appears blue as "0x0011", and 0x0011 is stored back into
            // the node's status group.
            textBoxRegSwstat.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nSTATRegister.nREG_A2B_SWSTAT);

            // The NODE field is a member of nSTATRegister and is unrelated to the nNode parameter
            // itself. Only its high byte picks the colour of textBoxRegNode.
            if (((nNode.oProperties.nSTATRegister.nREG_A2B_NODE & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegNode.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nSTATRegister.nREG_A2B_NODE & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegNode.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegNode.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nSTATRegister.nREG_A2B_NODE = (ushort)(nNode.oProperties.nSTATRegister.nREG_A2B_NODE & 0x00FF);
            textBoxRegNode.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nSTATRegister.nREG_A2B_NODE);

            // Example: DISCSTAT = 0xFF00 gives a red box. The mask leaves zero, so the box shows
            // "0x0000" in red.
            if (((nNode.oProperties.nSTATRegister.nREG_A2B_DISCSTAT & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegDiscstat.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nSTATRegister.nREG_A2B_DISCSTAT & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegDiscstat.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegDiscstat.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nSTATRegister.nREG_A2B_DISCSTAT = (ushort)(nNode.oProperties.nSTATRegister.nREG_A2B_DISCSTAT & 0x00FF);
            textBoxRegDiscstat.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nSTATRegister.nREG_A2B_DISCSTAT);

            // The interrupt group starts here, reading nINTRegister. Each of its fields is tested,
            // masked and printed in the same three steps as above.
            if (((nNode.oProperties.nINTRegister.nREG_A2B_INTSTAT & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegIntstat.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nINTRegister.nREG_A2B_INTSTAT & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegIntstat.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegIntstat.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nINTRegister.nREG_A2B_INTSTAT = (ushort)(nNode.oProperties.nINTRegister.nREG_A2B_INTSTAT & 0x00FF);
            // Once this line runs, INTSTAT in the node has already lost its high byte. Any code
            // that needs the full 16-bit value must read it before calling this method.
            textBoxRegIntstat.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nINTRegister.nREG_A2B_INTSTAT);

            // Example: INTSRC = 0x0A05 has a high byte of 0x0A, so the box is black. The node
            // keeps 0x0005 and the box shows "0x0005".
            if (((nNode.oProperties.nINTRegister.nREG_A2B_INTSRC & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegIntsrc.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nINTRegister.nREG_A2B_INTSRC & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegIntsrc.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegIntsrc.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nINTRegister.nREG_A2B_INTSRC = (ushort)(nNode.oProperties.nINTRegister.nREG_A2B_INTSRC & 0x00FF);
            textBoxRegIntsrc.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nINTRegister.nREG_A2B_INTSRC);

            if (((nNode.oProperties.nINTRegister.nREG_A2B_INTTYPE & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegInttype.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nINTRegister.nREG_A2B_INTTYPE & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegInttype.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegInttype.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nINTRegister.nREG_A2B_INTTYPE = (ushort)(nNode.oProperties.nINTRegister.nREG_A2B_INTTYPE & 0x00FF);
            textBoxRegInttype.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nINTRegister.nREG_A2B_INTTYPE);

            // The numbered pending fields INTPND0, INTPND1 and INTPND2 each have their own box and
            // their own block. Each box's colour depends only on its own field's high byte.
            if (((nNode.oProperties.nINTRegister.nREG_A2B_INTPND0 & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegIntpnd0.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nINTRegister.nREG_A2B_INTPND0 & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegIntpnd0.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegIntpnd0.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nINTRegister.nREG_A2B_INTPND0 = (ushort)(nNode.oProperties.nINTRegister.nREG_A2B_INTPND0 & 0x00FF);
            textBoxRegIntpnd0.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nINTRegister.nREG_A2B_INTPND0);

            // Example: INTPND1 = 0xFF80 shows "0x0080" in red. INTPND0 and INTPND2 are unaffected,
            // because each block reads only its own field.
            if (((nNode.oProperties.nINTRegister.nREG_A2B_INTPND1 & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegIntpnd1.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nINTRegister.nREG_A2B_INTPND1 & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegIntpnd1.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegIntpnd1.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nINTRegister.nREG_A2B_INTPND1 = (ushort)(nNode.oProperties.nINTRegister.nREG_A2B_INTPND1 & 0x00FF);
            textBoxRegIntpnd1.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nINTRegister.nREG_A2B_INTPND1);

            if (((nNode.oProperties.nINTRegister.nREG_A2B_INTPND2 & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegIntpnd2.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nINTRegister.nREG_A2B_INTPND2 & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegIntpnd2.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegIntpnd2.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nINTRegister.nREG_A2B_INTPND2 = (ushort)(nNode.oProperties.nINTRegister.nREG_A2B_INTPND2 & 0x00FF);
            textBoxRegIntpnd2.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nINTRegister.nREG_A2B_INTPND2);

            // The three mask fields follow the same one-to-one pattern as the pending fields:
            // INTMSK0, INTMSK1 and INTMSK2 each map to the box with the matching digit.
            if (((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegIntmsk0.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegIntmsk0.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegIntmsk0.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x00FF);
            textBoxRegIntmsk0.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0);

            if (((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegIntmsk1.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegIntmsk1.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegIntmsk1.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (ushort)(nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x00FF);
            textBoxRegIntmsk1.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1);

            // Example: INTMSK2 = 0xF0F0 has a high byte of 0xF0, so the box is blue. The mask
            // keeps the low 0xF0 and the box shows "0x00F0". The low byte is never used for the
            // colour, even when it equals one of the tested values.
            if (((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegIntmsk2.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegIntmsk2.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegIntmsk2.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 = (ushort)(nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0x00FF);
            textBoxRegIntmsk2.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2);

            // BECCTL is still read from nINTRegister, not from a separate group, so its high byte
            // is cleared in that same interrupt group.
            if (((nNode.oProperties.nINTRegister.nREG_A2B_BECCTL & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegBecctl.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nINTRegister.nREG_A2B_BECCTL & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegBecctl.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegBecctl.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nINTRegister.nREG_A2B_BECCTL = (ushort)(nNode.oProperties.nINTRegister.nREG_A2B_BECCTL & 0x00FF);
            textBoxRegBecctl.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nINTRegister.nREG_A2B_BECCTL);

            // Example: BECNT = 0x01FF has a high byte of 0x01, so the box is black. The node
            // stores 0x00FF and the box shows "0x00FF".
            if (((nNode.oProperties.nINTRegister.nREG_A2B_BECNT & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegBecnt.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nINTRegister.nREG_A2B_BECNT & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegBecnt.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegBecnt.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nINTRegister.nREG_A2B_BECNT = (ushort)(nNode.oProperties.nINTRegister.nREG_A2B_BECNT & 0x00FF);
            textBoxRegBecnt.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nINTRegister.nREG_A2B_BECNT);

            // RAISE follows the same steps: test the high byte, clear it in the node, then show
            // the low byte.
            if (((nNode.oProperties.nINTRegister.nREG_A2B_RAISE & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegRaise.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nINTRegister.nREG_A2B_RAISE & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegRaise.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegRaise.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nINTRegister.nREG_A2B_RAISE = (ushort)(nNode.oProperties.nINTRegister.nREG_A2B_RAISE & 0x00FF);
            textBoxRegRaise.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nINTRegister.nREG_A2B_RAISE);

            // GENERR is the last field of nINTRegister. The blank line after this block only
            // separates it from the next group.
            if (((nNode.oProperties.nINTRegister.nREG_A2B_GENERR & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegGenerr.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nINTRegister.nREG_A2B_GENERR & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegGenerr.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegGenerr.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nINTRegister.nREG_A2B_GENERR = (ushort)(nNode.oProperties.nINTRegister.nREG_A2B_GENERR & 0x00FF);
            textBoxRegGenerr.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nINTRegister.nREG_A2B_GENERR);


            // The group reading nPRBSRegister starts here, beginning with TESTMODE. The steps are
            // the same and the order within each block is unchanged.
            if (((nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegTestmode.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegTestmode.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegTestmode.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE = (ushort)(nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE & 0x00FF);
            textBoxRegTestmode.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE);

            // The four error-count fields each get their own block and box. Each field is masked
            // to one byte on its own. Example: ERRCNT0 = 0xFF03 shows "0x0003" in red.
            if (((nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT0 & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegErrcnt0.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT0 & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegErrcnt0.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegErrcnt0.ForeColor = System.Drawing.Color.Black;
            }
            // This mask runs on ERRCNT0 by itself. ERRCNT1 to ERRCNT3 keep their high bytes until
            // their own blocks run below.
            nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT0 = (ushort)(nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT0 & 0x00FF);
            textBoxRegErrcnt0.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT0);

            if (((nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT1 & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegErrcnt1.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT1 & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegErrcnt1.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegErrcnt1.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT1 = (ushort)(nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT1 & 0x00FF);
            textBoxRegErrcnt1.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT1);

            // Example: ERRCNT2 = 0x0203 has a high byte of 0x02, so the box is black. The node
            // keeps 0x0003, and the 0x02 is lost after this call.
            if (((nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT2 & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegErrcnt2.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT2 & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegErrcnt2.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegErrcnt2.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT2 = (ushort)(nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT2 & 0x00FF);
            textBoxRegErrcnt2.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT2);

            if (((nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT3 & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegErrcnt3.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT3 & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegErrcnt3.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegErrcnt3.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT3 = (ushort)(nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT3 & 0x00FF);
            textBoxRegErrcnt3.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT3);

            // The four seed fields are handled in the same way, one field per box. Example: SEED0
            // = 0xF0AA shows "0x00AA" in blue.
            if (((nNode.oProperties.nPRBSRegister.nREG_A2B_SEED0 & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegSeed0.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nPRBSRegister.nREG_A2B_SEED0 & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegSeed0.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegSeed0.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nPRBSRegister.nREG_A2B_SEED0 = (ushort)(nNode.oProperties.nPRBSRegister.nREG_A2B_SEED0 & 0x00FF);
            textBoxRegSeed0.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nPRBSRegister.nREG_A2B_SEED0);

            if (((nNode.oProperties.nPRBSRegister.nREG_A2B_SEED1 & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegSeed1.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nPRBSRegister.nREG_A2B_SEED1 & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegSeed1.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegSeed1.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nPRBSRegister.nREG_A2B_SEED1 = (ushort)(nNode.oProperties.nPRBSRegister.nREG_A2B_SEED1 & 0x00FF);
            textBoxRegSeed1.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nPRBSRegister.nREG_A2B_SEED1);

            // Example: SEED2 = 0x00F0 has a high byte of 0x00, so the box is black. Only bits 8 to
            // 15 are compared, so the 0xF0 in the low byte does not make it blue.
            if (((nNode.oProperties.nPRBSRegister.nREG_A2B_SEED2 & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegSeed2.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nPRBSRegister.nREG_A2B_SEED2 & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegSeed2.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegSeed2.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nPRBSRegister.nREG_A2B_SEED2 = (ushort)(nNode.oProperties.nPRBSRegister.nREG_A2B_SEED2 & 0x00FF);
            textBoxRegSeed2.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nPRBSRegister.nREG_A2B_SEED2);

            if (((nNode.oProperties.nPRBSRegister.nREG_A2B_SEED3 & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegSeed3.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nPRBSRegister.nREG_A2B_SEED3 & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegSeed3.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegSeed3.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nPRBSRegister.nREG_A2B_SEED3 = (ushort)(nNode.oProperties.nPRBSRegister.nREG_A2B_SEED3 & 0x00FF);
            // SEED3 is the last field of nPRBSRegister. The I2C and I2S group read from
            // nI2CI2SRegister follows.
            textBoxRegSeed3.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nPRBSRegister.nREG_A2B_SEED3);

            // The group reading nI2CI2SRegister starts here, with CHIP shown in textBoxRegChip.
            // Example: 0xFF50 shows "0x0050" in red.
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_CHIP & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegChip.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_CHIP & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegChip.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegChip.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_CHIP = (ushort)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_CHIP & 0x00FF);
            textBoxRegChip.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nI2CI2SRegister.nREG_A2B_CHIP);

            // The I2CCFG field is shown in textBoxRegConfig. Box names do not always repeat the
            // field name, so match fields to boxes by reading this code, not by name.
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegConfig.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegConfig.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegConfig.ForeColor = System.Drawing.Color.Black;
            }
            // Masked and printed exactly like the others: I2CCFG = 0xF011 is stored as 0x0011 and
            // shown as "0x0011" in textBoxRegConfig.
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG = (ushort)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0x00FF);
            textBoxRegConfig.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG);

            // Example: PLLCTL = 0x0321 has a high byte of 0x03, so the box is black. The node
            // stores 0x0021 and the box shows "0x0021".
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegPllctl.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegPllctl.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegPllctl.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = (ushort)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0x00FF);
            textBoxRegPllctl.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL);

            // I2SGCFG and I2SCFG sit in neighbouring blocks but write to different boxes. Each
            // one's colour depends only on its own field.
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegI2sgcfg.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegI2sgcfg.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegI2sgcfg.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x00FF);
            textBoxRegI2sgcfg.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG);

            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegI2scfg.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegI2scfg.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegI2scfg.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x00FF);
            textBoxRegI2scfg.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG);

            // Example: I2SRATE = 0xFF01 shows "0x0001" in red, and the node keeps 0x0001.
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegI2srate.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegI2srate.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegI2srate.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE = (ushort)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x00FF);
            textBoxRegI2srate.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE);

            // The TX and RX offset fields each have their own block. A high byte of 0xF0 in the TX
            // field colours only textBoxRegI2stxoffset blue.
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegI2stxoffset.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegI2stxoffset.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegI2stxoffset.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = (ushort)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0x00FF);
            textBoxRegI2stxoffset.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET);

            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegI2srxoffset.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegI2srxoffset.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegI2srxoffset.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET = (ushort)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET & 0x00FF);
            textBoxRegI2srxoffset.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET);

            // Example: SYNCOFFSET = 0xF0FF shows "0x00FF" in blue, and the node keeps 0x00FF.
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegSyncoffset.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegSyncoffset.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegSyncoffset.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET = (ushort)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET & 0x00FF);
            textBoxRegSyncoffset.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET);

            // PDMCTL follows the same steps: colour from the high byte first, then the mask, then
            // the text.
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegPdmctl.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegPdmctl.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegPdmctl.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x00FF);
            textBoxRegPdmctl.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL);

            // Example: ERRMGMT = 0x1000 has a high byte of 0x10, so the box is black. The mask
            // leaves zero and the box shows "0x0000".
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegErrmgmt.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegErrmgmt.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegErrmgmt.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT = (ushort)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT & 0x00FF);
            textBoxRegErrmgmt.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT);

            // I2STEST is the last field of nI2CI2SRegister. After it the pattern moves to
            // nPINIORegister.
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegI2stest.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegI2stest.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegI2stest.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST = (ushort)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST & 0x00FF);
            textBoxRegI2stest.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST);

            // The group reading nPINIORegister starts here, with CLKCFG. Example: 0xFF02 shows
            // "0x0002" in red.
            if (((nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegClkcfg.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegClkcfg.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegClkcfg.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG = (ushort)(nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG & 0x00FF);
            textBoxRegClkcfg.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG);

            // The GPIO data, set and clear fields are three separate fields with three separate
            // boxes. Each is tested and masked on its own.
            if (((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegGpiodat.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegGpiodat.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegGpiodat.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x00FF);
            textBoxRegGpiodat.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT);

            // Example: GPIODATSET = 0xF008 shows "0x0008" in blue. GPIODAT and GPIODATCLR are
            // untouched by this block.
            if (((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATSET & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegGpiodatset.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATSET & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegGpiodatset.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegGpiodatset.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATSET = (ushort)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATSET & 0x00FF);
            textBoxRegGpiodatset.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATSET);

            if (((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATCLR & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegGpiodatclr.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATCLR & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegGpiodatclr.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegGpiodatclr.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATCLR = (ushort)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATCLR & 0x00FF);
            textBoxRegGpiodatclr.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATCLR);

            // Example: GPIOOEN = 0x00C0 has a high byte of 0x00, so the box is black. The mask
            // leaves the value unchanged and the box shows "0x00C0".
            if (((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegGpiooen.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegGpiooen.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegGpiooen.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x00FF);
            textBoxRegGpiooen.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN);

            // GPIOIEN and GPIOIN have similar names but are different fields shown in different
            // boxes: textBoxRegGpioien and textBoxRegGpioin.
            if (((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegGpioien.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegGpioien.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegGpioien.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x00FF);
            textBoxRegGpioien.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN);

            if (((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIN & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegGpioin.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIN & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegGpioin.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegGpioin.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIN = (ushort)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIN & 0x00FF);
            textBoxRegGpioin.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIN);

            // Example: PINTEN = 0xFFFE shows "0x00FE" in red, and the node keeps 0x00FE.
            if (((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegPinten.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegPinten.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegPinten.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN = (ushort)(nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x00FF);
            textBoxRegPinten.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN);

            // PINTINV follows the same steps: the high byte chooses the colour, then it is cleared
            // in the node, then the low byte is shown.
            if (((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegPintinv.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegPintinv.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegPintinv.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x00FF);
            textBoxRegPintinv.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV);

            // PINCFG is the last register block. After it, only the I2C address boxes remain, and
            // they follow a different rule.
            if (((nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0xFF00) >> 8) == 0xFF)
            {
                textBoxRegPincfg.ForeColor = System.Drawing.Color.Red;
            }
            else if (((nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0xFF00) >> 8) == 0xF0)
            {
                textBoxRegPincfg.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                textBoxRegPincfg.ForeColor = System.Drawing.Color.Black;
            }
            nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG = (ushort)(nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0x00FF);
            // This is the last register field to be masked. From here on, no line writes to nNode.
            textBoxRegPincfg.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG);
            // Unlike the register fields, the master I2C address gets no colour test and no mask,
            // and it is not written back. Its full value is shown, so 0x1234 appears as "0x1234".
            // X4 only sets a minimum of four digits; a wider value prints more digits.
            textBoxAdiA2bMasterI2C.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nMasterI2CAddress);
            // The bus I2C address is shown the same way, unmasked and unchanged in the node. For
            // example, a value of 0x50 prints as "0x0050".
            textBoxAdiA2bBusI2C.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nBusI2CAddress);
            // MasterAddrBox gets the same text as textBoxAdiA2bMasterI2C because both are built
            // from nMasterI2CAddress. Refreshing both here keeps the two boxes showing the same
            // value after every call.
            MasterAddrBox.Text = "0x" + String.Format("{0:X4}", nNode.oProperties.nMasterI2CAddress);
        }
        #endregion
    }
}
