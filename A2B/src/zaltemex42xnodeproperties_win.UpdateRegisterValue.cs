/*
 * Copies one node's register values into the properties form. For each register, the upper byte of
 * the stored value picks the text box colour. The stored value is then cut down to its low byte
 * and shown as "0x" plus two hex digits. The node comes in by ref, so the cut-down values are
 * written back into the caller's node, and each colour test has to run before that write, because
 * the write clears the byte the test reads. Most registers are handled inline, one block per
 * register, grouped by the oProperties sub-structure that holds them; a later set is passed to
 * UpdateRegCtrlColor together with its text box. The master and bus I2C address fields come last
 * and are shown as hex text only, with no colour choice and no trimming.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A2B
{
    public partial class zaltemex42xnodeproperties_win : Form
    {
        /// <summary>
        /// Refreshes every register text box from nNode in a fixed order: first the inline blocks
        /// for the ID, TUNING, CTL, STAT, INT, PRBS, I2CI2S and PINIO groups, then the helper
        /// calls, then the address boxes. Each inline block clears the upper byte of its register
        /// inside nNode. A second call on the same node therefore finds an upper byte of 0x00
        /// everywhere and paints every inline-handled box black, unless something has set the upper
        /// bytes again in between.
        /// </summary>
        private void UpdateRegisterValue(ref NodeProperties.ADI_A2B_NODE nNode)
        {
            // The mask keeps bits 8 to 15 and the shift moves them down, so 0xFF3A gives 0xFF and
            // 0x003A gives 0x00. Only the exact values 0xFF and 0xF0 are singled out; every other
            // upper byte, 0x00 included, falls through to the black case.
            if (((nNode.oProperties.nIDRegister.nREG_A2B_VENDOR & 0xFF00) >> 8) == 0xFF)
            {
                // Red is chosen only when the vendor value's upper byte equals 0xFF; for example,
                // 0xFF3A turns the box red, and after trimming it shows "0x3A".
                this.textBoxRegVendor.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nIDRegister.nREG_A2B_VENDOR & 0xFF00) >> 8) == 0xF0)
            {
                // This test runs only when the 0xFF test has failed, so a box can never qualify
                // for both colours; for example, 0xF03A ends up blue.
                this.textBoxRegVendor.ForeColor = Color.Blue;
            }
            else
            {
                // Black is set explicitly rather than left alone, because the same text box keeps
                // whatever colour an earlier call gave it; without this branch, a box that was red
                // for one node would stay red for the next.
                this.textBoxRegVendor.ForeColor = Color.Black;
            }
            // The trim must come after the colour tests, because it clears the upper byte they
            // read. It writes through nNode, so after 0xFF3A the caller's node holds 0x003A and no
            // longer carries the 0xFF upper byte.
            nNode.oProperties.nIDRegister.nREG_A2B_VENDOR = (UInt16)(nNode.oProperties.nIDRegister.nREG_A2B_VENDOR & 0xFF);
            // X2 pads to at least two uppercase hex digits, and the trimmed value is at most 0xFF,
            // so the box reads "0x" plus exactly two digits; for example, 7 is shown as "0x07".
            this.textBoxRegVendor.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nIDRegister.nREG_A2B_VENDOR);

            // The product register gets the same three-way test. With 0xF0C1 the upper byte is
            // 0xF0, so the 0xFF test fails, the second test matches and the box turns blue.
            if (((nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegProduct.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegProduct.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegProduct.ForeColor = Color.Black;
            }
            // Continuing the 0xF0C1 example, the stored product becomes 0x00C1 and the box reads
            // "0xC1".
            nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = (UInt16)(nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT & 0xFF);
            this.textBoxRegProduct.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT);

            // Only an exact upper byte of 0xF0 gives blue. A version value of 0xF100 has upper
            // byte 0xF1, so it is shown in black as "0x00".
            if (((nNode.oProperties.nIDRegister.nREG_A2B_VERSION & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegVersion.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nIDRegister.nREG_A2B_VERSION & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegVersion.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegVersion.ForeColor = Color.Black;
            }
            // Whatever the colour, the upper byte is thrown away here, so bits such as the 0x0100
            // in 0x0102 are lost from the node after this call.
            nNode.oProperties.nIDRegister.nREG_A2B_VERSION = (UInt16)(nNode.oProperties.nIDRegister.nREG_A2B_VERSION & 0xFF);
            this.textBoxRegVersion.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nIDRegister.nREG_A2B_VERSION);

            // With 0x0001 the upper byte is 0x00, so the box goes black and the trim leaves the
            // value unchanged at 0x0001, shown as "0x01".
            if (((nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegCapability.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegCapability.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegCapability.ForeColor = Color.Black;
            }
            nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY = (UInt16)(nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY & 0xFF);
            this.textBoxRegCapability.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY);

            // The six chip ID registers, CHIPID0 to CHIPID5, each have their own block and text
            // box. With 0xFFFF, CHIPID0 is red and shows "0xFF", because the low byte is kept in
            // full.
            if (((nNode.oProperties.nIDRegister.nREG_A2B_CHIPID0 & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegChipId0.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nIDRegister.nREG_A2B_CHIPID0 & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegChipId0.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegChipId0.ForeColor = Color.Black;
            }
            nNode.oProperties.nIDRegister.nREG_A2B_CHIPID0 = (UInt16)(nNode.oProperties.nIDRegister.nREG_A2B_CHIPID0 & 0xFF);
            this.textBoxRegChipId0.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nIDRegister.nREG_A2B_CHIPID0);

            // With 0x0FAB the upper byte is 0x0F, not 0xF0, so the nibble order matters: CHIPID1
            // is shown in black as "0xAB".
            if (((nNode.oProperties.nIDRegister.nREG_A2B_CHIPID1 & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegChipId1.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nIDRegister.nREG_A2B_CHIPID1 & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegChipId1.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegChipId1.ForeColor = Color.Black;
            }
            nNode.oProperties.nIDRegister.nREG_A2B_CHIPID1 = (UInt16)(nNode.oProperties.nIDRegister.nREG_A2B_CHIPID1 & 0xFF);
            this.textBoxRegChipId1.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nIDRegister.nREG_A2B_CHIPID1);

            // Each block decides its colour alone, so a red CHIPID1 box has no effect here. With
            // 0x1F20, CHIPID2 has upper byte 0x1F and is shown in black as "0x20".
            if (((nNode.oProperties.nIDRegister.nREG_A2B_CHIPID2 & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegChipId2.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nIDRegister.nREG_A2B_CHIPID2 & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegChipId2.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegChipId2.ForeColor = Color.Black;
            }
            nNode.oProperties.nIDRegister.nREG_A2B_CHIPID2 = (UInt16)(nNode.oProperties.nIDRegister.nREG_A2B_CHIPID2 & 0xFF);
            this.textBoxRegChipId2.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nIDRegister.nREG_A2B_CHIPID2);

            // A zero low byte is still displayed. With 0xFF00, CHIPID3 is red and reads "0x00",
            // and the node is left holding 0x0000.
            if (((nNode.oProperties.nIDRegister.nREG_A2B_CHIPID3 & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegChipId3.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nIDRegister.nREG_A2B_CHIPID3 & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegChipId3.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegChipId3.ForeColor = Color.Black;
            }
            nNode.oProperties.nIDRegister.nREG_A2B_CHIPID3 = (UInt16)(nNode.oProperties.nIDRegister.nREG_A2B_CHIPID3 & 0xFF);
            this.textBoxRegChipId3.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nIDRegister.nREG_A2B_CHIPID3);

            // With 0xF0FF, CHIPID4 is blue and reads "0xFF". The 0xFF in the low byte plays no
            // part in the colour choice.
            if (((nNode.oProperties.nIDRegister.nREG_A2B_CHIPID4 & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegChipId4.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nIDRegister.nREG_A2B_CHIPID4 & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegChipId4.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegChipId4.ForeColor = Color.Black;
            }
            nNode.oProperties.nIDRegister.nREG_A2B_CHIPID4 = (UInt16)(nNode.oProperties.nIDRegister.nREG_A2B_CHIPID4 & 0xFF);
            this.textBoxRegChipId4.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nIDRegister.nREG_A2B_CHIPID4);

            // CHIPID5 is the last ID register handled here. With 0x0080 it is black and reads
            // "0x80".
            if (((nNode.oProperties.nIDRegister.nREG_A2B_CHIPID5 & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegChipId5.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nIDRegister.nREG_A2B_CHIPID5 & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegChipId5.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegChipId5.ForeColor = Color.Black;
            }
            nNode.oProperties.nIDRegister.nREG_A2B_CHIPID5 = (UInt16)(nNode.oProperties.nIDRegister.nREG_A2B_CHIPID5 & 0xFF);
            this.textBoxRegChipId5.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nIDRegister.nREG_A2B_CHIPID5);

            // From here the values come from nTUNINGRegister instead of nIDRegister, but the test
            // and the trim are the same. With 0xFF05, TXACTL is red and reads "0x05".
            if (((nNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegTxactl.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegTxactl.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegTxactl.ForeColor = Color.Black;
            }
            nNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL = (UInt16)(nNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL & 0xFF);
            this.textBoxRegTxactl.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL);

            // X2 keeps the leading zero: with 0xF00A, TXBCTL is blue and reads "0x0A", not "0xA".
            if (((nNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegTxbctl.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegTxbctl.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegTxbctl.ForeColor = Color.Black;
            }
            nNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL = (UInt16)(nNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL & 0xFF);
            this.textBoxRegTxbctl.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL);

            // The nCTLRegister group starts here. With 0x0003, NODEADR has an upper byte of 0x00,
            // so it is black and reads "0x03".
            if (((nNode.oProperties.nCTLRegister.nREG_A2B_NODEADR & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegNodeadr.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nCTLRegister.nREG_A2B_NODEADR & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegNodeadr.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegNodeadr.ForeColor = Color.Black;
            }
            nNode.oProperties.nCTLRegister.nREG_A2B_NODEADR = (UInt16)(nNode.oProperties.nCTLRegister.nREG_A2B_NODEADR & 0xFF);
            this.textBoxRegNodeadr.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nCTLRegister.nREG_A2B_NODEADR);

            // With 0xFF81, SWCTL is red and reads "0x81"; the node keeps 0x0081.
            if (((nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegSwctl.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegSwctl.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegSwctl.ForeColor = Color.Black;
            }
            nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL = (UInt16)(nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL & 0xFF);
            this.textBoxRegSwctl.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL);

            // With 0x0010, BCDNSLOTS is black and reads "0x10". Because the upper byte is already
            // zero, the trim leaves the value unchanged.
            if (((nNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegBcdnslots.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegBcdnslots.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegBcdnslots.ForeColor = Color.Black;
            }
            nNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS = (UInt16)(nNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS & 0xFF);
            this.textBoxRegBcdnslots.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS);

            // With 0xF020, LDNSLOTS is blue and reads "0x20".
            if (((nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegLdnslots.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegLdnslots.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegLdnslots.ForeColor = Color.Black;
            }
            nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = (UInt16)(nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0xFF);
            this.textBoxRegLdnslots.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS);

            // With 0x7F04, LUPSLOTS has upper byte 0x7F, which matches neither special value, so
            // it is black and reads "0x04". The 0x7F is still cleared from the node.
            if (((nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegLupslots.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegLupslots.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegLupslots.ForeColor = Color.Black;
            }
            nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS = (UInt16)(nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS & 0xFF);
            this.textBoxRegLupslots.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS);

            // With 0xFF40, DNSLOTS is red and reads "0x40".
            if (((nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegDnslots.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegDnslots.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegDnslots.ForeColor = Color.Black;
            }
            nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = (UInt16)(nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS & 0xFF);
            this.textBoxRegDnslots.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS);

            // Bits in the upper byte are dropped even when the box is black: with 0x0100, UPSLOTS
            // is black and reads "0x00".
            if (((nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegUpslots.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegUpslots.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegUpslots.ForeColor = Color.Black;
            }
            nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = (UInt16)(nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS & 0xFF);
            this.textBoxRegUpslots.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS);

            // The 0xF0 test looks only at the upper byte. A RESPCYCS value of 0x00F0 therefore has
            // upper byte 0x00, is shown in black as "0xF0" and is not coloured blue.
            if (((nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegRespcycs.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegRespcycs.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegRespcycs.ForeColor = Color.Black;
            }
            // Continuing the 0x00F0 example, the trim leaves 0x00F0 unchanged, because its upper
            // byte is already zero.
            nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = (UInt16)(nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS & 0xFF);
            this.textBoxRegRespcycs.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS);

            // With 0xFE11, SLOTFMT has upper byte 0xFE, one short of 0xFF, so it is black and
            // reads "0x11".
            if (((nNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegSlotfmt.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegSlotfmt.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegSlotfmt.ForeColor = Color.Black;
            }
            nNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT = (UInt16)(nNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0xFF);
            this.textBoxRegSlotfmt.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT);

            // With 0xF003, DATCTL is blue and reads "0x03".
            if (((nNode.oProperties.nCTLRegister.nREG_A2B_DATCTL & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegDatctl.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nCTLRegister.nREG_A2B_DATCTL & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegDatctl.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegDatctl.ForeColor = Color.Black;
            }
            nNode.oProperties.nCTLRegister.nREG_A2B_DATCTL = (UInt16)(nNode.oProperties.nCTLRegister.nREG_A2B_DATCTL & 0xFF);
            this.textBoxRegDatctl.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nCTLRegister.nREG_A2B_DATCTL);

            // With 0xFF80, CONTROL is red and reads "0x80".
            if (((nNode.oProperties.nCTLRegister.nREG_A2B_CONTROL & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegControl.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nCTLRegister.nREG_A2B_CONTROL & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegControl.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegControl.ForeColor = Color.Black;
            }
            nNode.oProperties.nCTLRegister.nREG_A2B_CONTROL = (UInt16)(nNode.oProperties.nCTLRegister.nREG_A2B_CONTROL & 0xFF);
            this.textBoxRegControl.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nCTLRegister.nREG_A2B_CONTROL);

            // With 0x00FF, DISCVRY is black even though its text reads "0xFF", because only the
            // upper byte decides the colour.
            if (((nNode.oProperties.nCTLRegister.nREG_A2B_DISCVRY & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegDiscvry.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nCTLRegister.nREG_A2B_DISCVRY & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegDiscvry.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegDiscvry.ForeColor = Color.Black;
            }
            nNode.oProperties.nCTLRegister.nREG_A2B_DISCVRY = (UInt16)(nNode.oProperties.nCTLRegister.nREG_A2B_DISCVRY & 0xFF);
            this.textBoxRegDiscvry.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nCTLRegister.nREG_A2B_DISCVRY);

            // Values now come from nSTATRegister. With 0xF001, SWSTAT is blue and reads "0x01".
            if (((nNode.oProperties.nSTATRegister.nREG_A2B_SWSTAT & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegSwstat.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nSTATRegister.nREG_A2B_SWSTAT & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegSwstat.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegSwstat.ForeColor = Color.Black;
            }
            nNode.oProperties.nSTATRegister.nREG_A2B_SWSTAT = (UInt16)(nNode.oProperties.nSTATRegister.nREG_A2B_SWSTAT & 0xFF);
            this.textBoxRegSwstat.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nSTATRegister.nREG_A2B_SWSTAT);

            // With 0xFF0F, the NODE register is red and reads "0x0F".
            if (((nNode.oProperties.nSTATRegister.nREG_A2B_NODE & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegNode.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nSTATRegister.nREG_A2B_NODE & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegNode.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegNode.ForeColor = Color.Black;
            }
            nNode.oProperties.nSTATRegister.nREG_A2B_NODE = (UInt16)(nNode.oProperties.nSTATRegister.nREG_A2B_NODE & 0xFF);
            this.textBoxRegNode.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nSTATRegister.nREG_A2B_NODE);

            // With 0x8000, DISCSTAT has upper byte 0x80, so it is black and reads "0x00". The
            // single set bit is lost from the node by the trim below.
            if (((nNode.oProperties.nSTATRegister.nREG_A2B_DISCSTAT & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegDiscstat.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nSTATRegister.nREG_A2B_DISCSTAT & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegDiscstat.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegDiscstat.ForeColor = Color.Black;
            }
            nNode.oProperties.nSTATRegister.nREG_A2B_DISCSTAT = (UInt16)(nNode.oProperties.nSTATRegister.nREG_A2B_DISCSTAT & 0xFF);
            this.textBoxRegDiscstat.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nSTATRegister.nREG_A2B_DISCSTAT);

            // The nINTRegister group starts here and runs through GENERR. With 0xFF01, INTSTAT is
            // red and reads "0x01".
            if (((nNode.oProperties.nINTRegister.nREG_A2B_INTSTAT & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegIntstat.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nINTRegister.nREG_A2B_INTSTAT & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegIntstat.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegIntstat.ForeColor = Color.Black;
            }
            nNode.oProperties.nINTRegister.nREG_A2B_INTSTAT = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_INTSTAT & 0xFF);
            this.textBoxRegIntstat.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nINTRegister.nREG_A2B_INTSTAT);

            // With 0xF080, INTSRC is blue and reads "0x80".
            if (((nNode.oProperties.nINTRegister.nREG_A2B_INTSRC & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegIntsrc.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nINTRegister.nREG_A2B_INTSRC & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegIntsrc.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegIntsrc.ForeColor = Color.Black;
            }
            nNode.oProperties.nINTRegister.nREG_A2B_INTSRC = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_INTSRC & 0xFF);
            this.textBoxRegIntsrc.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nINTRegister.nREG_A2B_INTSRC);

            // With 0x0010, INTTYPE is black and reads "0x10".
            if (((nNode.oProperties.nINTRegister.nREG_A2B_INTTYPE & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegInttype.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nINTRegister.nREG_A2B_INTTYPE & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegInttype.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegInttype.ForeColor = Color.Black;
            }
            nNode.oProperties.nINTRegister.nREG_A2B_INTTYPE = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_INTTYPE & 0xFF);
            this.textBoxRegInttype.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nINTRegister.nREG_A2B_INTTYPE);

            // The three pending registers INTPND0 to INTPND2 each have their own box. With 0xFF02,
            // INTPND0 is red and reads "0x02".
            if (((nNode.oProperties.nINTRegister.nREG_A2B_INTPND0 & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegIntpnd0.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nINTRegister.nREG_A2B_INTPND0 & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegIntpnd0.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegIntpnd0.ForeColor = Color.Black;
            }
            nNode.oProperties.nINTRegister.nREG_A2B_INTPND0 = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_INTPND0 & 0xFF);
            this.textBoxRegIntpnd0.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nINTRegister.nREG_A2B_INTPND0);

            // With 0xE004, INTPND1 has upper byte 0xE0, which is neither 0xFF nor 0xF0, so it is
            // black and reads "0x04".
            if (((nNode.oProperties.nINTRegister.nREG_A2B_INTPND1 & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegIntpnd1.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nINTRegister.nREG_A2B_INTPND1 & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegIntpnd1.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegIntpnd1.ForeColor = Color.Black;
            }
            nNode.oProperties.nINTRegister.nREG_A2B_INTPND1 = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_INTPND1 & 0xFF);
            this.textBoxRegIntpnd1.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nINTRegister.nREG_A2B_INTPND1);

            // With 0xF000, INTPND2 is blue and reads "0x00"; the colour and the text come from
            // different bytes.
            if (((nNode.oProperties.nINTRegister.nREG_A2B_INTPND2 & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegIntpnd2.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nINTRegister.nREG_A2B_INTPND2 & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegIntpnd2.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegIntpnd2.ForeColor = Color.Black;
            }
            nNode.oProperties.nINTRegister.nREG_A2B_INTPND2 = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_INTPND2 & 0xFF);
            this.textBoxRegIntpnd2.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nINTRegister.nREG_A2B_INTPND2);

            // The three mask registers INTMSK0 to INTMSK2 follow the same pattern. With 0x00FE,
            // INTMSK0 is black and reads "0xFE".
            if (((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegIntmsk0.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegIntmsk0.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegIntmsk0.ForeColor = Color.Black;
            }
            nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0xFF);
            this.textBoxRegIntmsk0.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0);

            // With 0xFF7F, INTMSK1 is red and reads "0x7F".
            if (((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegIntmsk1.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegIntmsk1.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegIntmsk1.ForeColor = Color.Black;
            }
            nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0xFF);
            this.textBoxRegIntmsk1.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1);

            // With 0xF011, INTMSK2 is blue and reads "0x11".
            if (((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegIntmsk2.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegIntmsk2.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegIntmsk2.ForeColor = Color.Black;
            }
            nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0xFF);
            this.textBoxRegIntmsk2.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2);

            // With 0x0002, BECCTL is black and reads "0x02".
            if (((nNode.oProperties.nINTRegister.nREG_A2B_BECCTL & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegBecctl.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nINTRegister.nREG_A2B_BECCTL & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegBecctl.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegBecctl.ForeColor = Color.Black;
            }
            nNode.oProperties.nINTRegister.nREG_A2B_BECCTL = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_BECCTL & 0xFF);
            this.textBoxRegBecctl.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nINTRegister.nREG_A2B_BECCTL);

            // With 0xFF10, BECNT is red and reads "0x10". The node keeps only 0x0010 after this
            // call.
            if (((nNode.oProperties.nINTRegister.nREG_A2B_BECNT & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegBecnt.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nINTRegister.nREG_A2B_BECNT & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegBecnt.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegBecnt.ForeColor = Color.Black;
            }
            nNode.oProperties.nINTRegister.nREG_A2B_BECNT = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_BECNT & 0xFF);
            this.textBoxRegBecnt.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nINTRegister.nREG_A2B_BECNT);

            // With 0xF0A0, RAISE is blue and reads "0xA0".
            if (((nNode.oProperties.nINTRegister.nREG_A2B_RAISE & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegRaise.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nINTRegister.nREG_A2B_RAISE & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegRaise.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegRaise.ForeColor = Color.Black;
            }
            nNode.oProperties.nINTRegister.nREG_A2B_RAISE = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_RAISE & 0xFF);
            this.textBoxRegRaise.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nINTRegister.nREG_A2B_RAISE);

            // GENERR is the last register of the INT group handled inline. With 0x2001 its upper
            // byte is 0x20, so it is black and reads "0x01".
            if (((nNode.oProperties.nINTRegister.nREG_A2B_GENERR & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegGenerr.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nINTRegister.nREG_A2B_GENERR & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegGenerr.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegGenerr.ForeColor = Color.Black;
            }
            nNode.oProperties.nINTRegister.nREG_A2B_GENERR = (UInt16)(nNode.oProperties.nINTRegister.nREG_A2B_GENERR & 0xFF);
            this.textBoxRegGenerr.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nINTRegister.nREG_A2B_GENERR);

            // Values now come from nPRBSRegister. With 0xFF00, TESTMODE is red and reads "0x00",
            // and the node is left at zero.
            if (((nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegTestmode.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegTestmode.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegTestmode.ForeColor = Color.Black;
            }
            nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE = (UInt16)(nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE & 0xFF);
            this.textBoxRegTestmode.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE);

            // The four error count registers ERRCNT0 to ERRCNT3 are separate 16-bit fields, and
            // each keeps only its own low byte. With 0xF012, ERRCNT0 is blue and reads "0x12".
            if (((nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT0 & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegErrcnt0.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT0 & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegErrcnt0.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegErrcnt0.ForeColor = Color.Black;
            }
            nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT0 = (UInt16)(nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT0 & 0xFF);
            this.textBoxRegErrcnt0.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT0);

            // With 0x0034, ERRCNT1 is black and reads "0x34".
            if (((nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT1 & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegErrcnt1.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT1 & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegErrcnt1.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegErrcnt1.ForeColor = Color.Black;
            }
            nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT1 = (UInt16)(nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT1 & 0xFF);
            this.textBoxRegErrcnt1.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT1);

            // With 0xFF56, ERRCNT2 is red and reads "0x56".
            if (((nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT2 & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegErrcnt2.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT2 & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegErrcnt2.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegErrcnt2.ForeColor = Color.Black;
            }
            nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT2 = (UInt16)(nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT2 & 0xFF);
            this.textBoxRegErrcnt2.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT2);

            // With 0x0178, ERRCNT3 has upper byte 0x01, so it is black and reads "0x78"; the 0x01
            // is discarded.
            if (((nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT3 & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegErrcnt3.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT3 & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegErrcnt3.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegErrcnt3.ForeColor = Color.Black;
            }
            nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT3 = (UInt16)(nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT3 & 0xFF);
            this.textBoxRegErrcnt3.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT3);

            // The nI2CI2SRegister group starts here and runs through I2STEST. With 0xF050, the
            // CHIP register is blue and reads "0x50".
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_CHIP & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegChip.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_CHIP & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegChip.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegChip.ForeColor = Color.Black;
            }
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_CHIP = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_CHIP & 0xFF);
            this.textBoxRegChip.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nI2CI2SRegister.nREG_A2B_CHIP);

            // I2CCFG is shown in textBoxRegConfig, so that box's colour and text both come from
            // this field. With 0xFF01 it is red and reads "0x01".
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegConfig.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegConfig.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegConfig.ForeColor = Color.Black;
            }
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0xFF);
            this.textBoxRegConfig.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG);

            // With 0x0009, PLLCTL is black and reads "0x09".
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegPllctl.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegPllctl.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegPllctl.ForeColor = Color.Black;
            }
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0xFF);
            this.textBoxRegPllctl.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL);

            // With 0xF0C0, I2SGCFG is blue and reads "0xC0".
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegI2sgcfg.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegI2sgcfg.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegI2sgcfg.ForeColor = Color.Black;
            }
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0xFF);
            this.textBoxRegI2sgcfg.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG);

            // With 0xFF3C, I2SCFG is red and reads "0x3C".
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegI2scfg.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegI2scfg.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegI2scfg.ForeColor = Color.Black;
            }
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xFF);
            this.textBoxRegI2scfg.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG);

            // With 0x0A02, I2SRATE has upper byte 0x0A, so it is black and reads "0x02".
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegI2srate.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegI2srate.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegI2srate.ForeColor = Color.Black;
            }
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0xFF);
            this.textBoxRegI2srate.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE);

            // The TX offset, RX offset and SYNC offset registers each feed their own box. With
            // 0x00F1, I2STXOFFSET is black and reads "0xF1".
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegI2stxoffset.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegI2stxoffset.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegI2stxoffset.ForeColor = Color.Black;
            }
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0xFF);
            this.textBoxRegI2stxoffset.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET);

            // With 0xF03E, I2SRXOFFSET is blue and reads "0x3E".
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegI2srxoffset.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegI2srxoffset.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegI2srxoffset.ForeColor = Color.Black;
            }
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET & 0xFF);
            this.textBoxRegI2srxoffset.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET);

            // With 0xFF00, SYNCOFFSET is red and reads "0x00".
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegSyncoffset.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegSyncoffset.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegSyncoffset.ForeColor = Color.Black;
            }
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET & 0xFF);
            this.textBoxRegSyncoffset.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET);

            // With 0x0012, PDMCTL is black and reads "0x12".
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegPdmctl.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegPdmctl.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegPdmctl.ForeColor = Color.Black;
            }
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0xFF);
            this.textBoxRegPdmctl.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL);

            // PDMCTL2 has its own field and box, separate from PDMCTL. With 0xF001 it is blue and
            // reads "0x01".
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegPdmctl2.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegPdmctl2.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegPdmctl2.ForeColor = Color.Black;
            }
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0xFF);
            this.textBoxRegPdmctl2.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2);

            // With 0xFF06, ERRMGMT is red and reads "0x06".
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegErrmgmt.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegErrmgmt.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegErrmgmt.ForeColor = Color.Black;
            }
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT & 0xFF);
            this.textBoxRegErrmgmt.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT);

            // I2STEST is the last inline register of the I2CI2S group. With 0x3300 its upper byte
            // is 0x33, so it is black and reads "0x00".
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegI2stest.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegI2stest.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegI2stest.ForeColor = Color.Black;
            }
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST = (UInt16)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST & 0xFF);
            this.textBoxRegI2stest.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST);

            // The nPINIORegister group starts here. CLKCFG is written into textBoxRegClk1cfg, and
            // that same box is passed again to UpdateRegCtrlColor with nREG_AD242X0_CLK1CFG
            // further down. Whatever that later call does to the box happens after this block.
            if (((nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegClk1cfg.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegClk1cfg.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegClk1cfg.ForeColor = Color.Black;
            }
            // With 0xF0A1, CLKCFG is blue, the node keeps 0x00A1 and the box reads "0xA1", unless
            // the later helper call changes the box.
            nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG & 0xFF);
            this.textBoxRegClk1cfg.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG);

            // With 0x00FF, GPIODAT is black and reads "0xFF".
            if (((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegGpiodat.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegGpiodat.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegGpiodat.ForeColor = Color.Black;
            }
            nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0xFF);
            this.textBoxRegGpiodat.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT);

            // GPIODATSET and GPIODATCLR are separate fields, and each is trimmed only in its own
            // slot. With 0xFF04, GPIODATSET is red and reads "0x04".
            if (((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATSET & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegGpiodatset.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATSET & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegGpiodatset.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegGpiodatset.ForeColor = Color.Black;
            }
            nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATSET = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATSET & 0xFF);
            this.textBoxRegGpiodatset.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATSET);

            // With 0xF008, GPIODATCLR is blue and reads "0x08".
            if (((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATCLR & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegGpiodatclr.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATCLR & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegGpiodatclr.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegGpiodatclr.ForeColor = Color.Black;
            }
            nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATCLR = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATCLR & 0xFF);
            this.textBoxRegGpiodatclr.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATCLR);

            // With 0x0040, GPIOOEN is black and reads "0x40".
            if (((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegGpiooen.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegGpiooen.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegGpiooen.ForeColor = Color.Black;
            }
            nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0xFF);
            this.textBoxRegGpiooen.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN);

            // With 0xFF20, GPIOIEN is red and reads "0x20".
            if (((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegGpioien.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegGpioien.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegGpioien.ForeColor = Color.Black;
            }
            nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0xFF);
            this.textBoxRegGpioien.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN);

            // With 0xF100, GPIOIN has upper byte 0xF1, so it is black and reads "0x00"; only an
            // exact 0xF0 gives blue.
            if (((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIN & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegGpioin.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIN & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegGpioin.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegGpioin.ForeColor = Color.Black;
            }
            nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIN & 0xFF);
            this.textBoxRegGpioin.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIN);

            // With 0xF002, PINTEN is blue and reads "0x02".
            if (((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegPinten.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegPinten.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegPinten.ForeColor = Color.Black;
            }
            nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0xFF);
            this.textBoxRegPinten.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN);

            // With 0x0080, PINTINV is black and reads "0x80".
            if (((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegPintinv.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegPintinv.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegPintinv.ForeColor = Color.Black;
            }
            nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0xFF);
            this.textBoxRegPintinv.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV);

            // PINCFG is the last register handled inline. With 0xFF01 it is red and reads "0x01".
            // Every block above has now cleared its own field's upper byte in nNode.
            if (((nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0xFF00) >> 8) == 0xFF)
            {
                this.textBoxRegPincfg.ForeColor = Color.Red;
            }
            else if (((nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0xFF00) >> 8) == 0xF0)
            {
                this.textBoxRegPincfg.ForeColor = Color.Blue;
            }
            else
            {
                this.textBoxRegPincfg.ForeColor = Color.Black;
            }
            nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG = (UInt16)(nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0xFF);
            this.textBoxRegPincfg.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG);

            #region ****** AD242x Registers ******

            // The remaining registers are not tested inline. Each field and its text box are
            // passed by ref to UpdateRegCtrlColor, so any change the helper makes to either
            // reaches the node and the form field directly. Because this call comes after the
            // CLKCFG block, any text or colour it puts into textBoxRegClk1cfg replaces what that
            // block wrote.
            UpdateRegCtrlColor(ref nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG, ref this.textBoxRegClk1cfg);
            // CLK2CFG gets its own box, textBoxRegClk2cfg, which no inline block touches, so this
            // call is the only code in this method that updates that box.
            UpdateRegCtrlColor(ref nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG, ref this.textBoxRegClk2cfg);

            // The GPIOD fields come from nGPIODRegister, a group with no inline blocks in this
            // method. The enable, eight per-pin masks, data and invert fields each have a
            // dedicated box.
            UpdateRegCtrlColor(ref nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN, ref this.textBoxRegGpiodEn);
            UpdateRegCtrlColor(ref nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK, ref this.textBoxRegGpiod0Msk);
            UpdateRegCtrlColor(ref nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK, ref this.textBoxRegGpiod1Msk);
            UpdateRegCtrlColor(ref nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK, ref this.textBoxRegGpiod2Msk);
            UpdateRegCtrlColor(ref nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK, ref this.textBoxRegGpiod3Msk);
            UpdateRegCtrlColor(ref nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK, ref this.textBoxRegGpiod4Msk);
            UpdateRegCtrlColor(ref nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK, ref this.textBoxRegGpiod5Msk);
            UpdateRegCtrlColor(ref nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK, ref this.textBoxRegGpiod6Msk);
            // GPIOD7MSK is the last of the eight per-pin masks, numbered 0 to 7, and is paired
            // with textBoxRegGpiod7Msk.
            UpdateRegCtrlColor(ref nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK, ref this.textBoxRegGpiod7Msk);
            UpdateRegCtrlColor(ref nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODDAT, ref this.textBoxRegGpiodDat);
            UpdateRegCtrlColor(ref nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV, ref this.textBoxRegGpiodInv);

            // The mailbox fields come from nMailBoxRegister. Mailbox 0 and mailbox 1 each have a
            // control, a status and four byte fields, B0 to B3, for twelve calls in total.
            UpdateRegCtrlColor(ref nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0CTL, ref this.textBoxRegMbox0Ctl);
            UpdateRegCtrlColor(ref nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0STAT, ref this.textBoxRegMbox0Stat);
            UpdateRegCtrlColor(ref nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B0, ref this.textBoxRegMbox0B0);
            UpdateRegCtrlColor(ref nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B1, ref this.textBoxRegMbox0B1);
            UpdateRegCtrlColor(ref nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B2, ref this.textBoxRegMbox0B2);
            UpdateRegCtrlColor(ref nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B3, ref this.textBoxRegMbox0B3);
            // Mailbox 1 starts here. Its boxes are paired with the mailbox 1 fields in the same
            // order as mailbox 0 above.
            UpdateRegCtrlColor(ref nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1CTL, ref this.textBoxRegMbox1Ctl);
            UpdateRegCtrlColor(ref nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1STAT, ref this.textBoxRegMbox1Stat);
            UpdateRegCtrlColor(ref nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B0, ref this.textBoxRegMbox1B0);
            UpdateRegCtrlColor(ref nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B1, ref this.textBoxRegMbox1B1);
            UpdateRegCtrlColor(ref nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B2, ref this.textBoxRegMbox1B2);
            UpdateRegCtrlColor(ref nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B3, ref this.textBoxRegMbox1B3);

            // These fields live in nCTLRegister alongside the inline CTL registers, but they go
            // through the helper. Four up masks and an up offset come first, then four down masks
            // and a down offset.
            UpdateRegCtrlColor(ref nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK0, ref this.textBoxRegUpmask0);
            UpdateRegCtrlColor(ref nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK1, ref this.textBoxRegUpmask1);
            UpdateRegCtrlColor(ref nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK2, ref this.textBoxRegUpmask2);
            UpdateRegCtrlColor(ref nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK3, ref this.textBoxRegUpmask3);
            UpdateRegCtrlColor(ref nNode.oProperties.nCTLRegister.nREG_AD242X0_UPOFFSET, ref this.textBoxRegUpoffset);
            // The down-direction fields mirror the up-direction block: DNMASK0 to DNMASK3, then
            // DNOFFSET.
            UpdateRegCtrlColor(ref nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0, ref this.textBoxRegDnmask0);
            UpdateRegCtrlColor(ref nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1, ref this.textBoxRegDnmask1);
            UpdateRegCtrlColor(ref nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2, ref this.textBoxRegDnmask2);
            UpdateRegCtrlColor(ref nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3, ref this.textBoxRegDnmask3);
            UpdateRegCtrlColor(ref nNode.oProperties.nCTLRegister.nREG_AD242X0_DNOFFSET, ref this.textBoxRegDnoffset);

            // Four more nI2CI2SRegister fields are handled through the helper rather than inline,
            // each with its own box.
            UpdateRegCtrlColor(ref nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE, ref this.textBoxRegI2srrate);
            UpdateRegCtrlColor(ref nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRSOFFS, ref this.textBoxRegI2srrsoffs);
            UpdateRegCtrlColor(ref nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL, ref this.textBoxRegI2srrctl);
            UpdateRegCtrlColor(ref nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG, ref this.textBoxRegSusCfg);

            // BMMCFG is another nCTLRegister field shown through the helper.
            UpdateRegCtrlColor(ref nNode.oProperties.nCTLRegister.nREG_AD242X0_BMMCFG, ref this.textBoxRegBmmCfg);

            // LINTTYPE comes from nINTRegister. It is the last helper call, so the helper runs for
            // every listed field before the address boxes are filled.
            UpdateRegCtrlColor(ref nNode.oProperties.nINTRegister.nREG_AD242X0_LINTTYPE, ref this.textBoxRegLinttype);

            #endregion

            // The address fields get no colour test and no trim, and nothing is written back to
            // the node. X2 sets only a minimum width, so if any bits above the low byte are set
            // they appear as extra hex digits.
            this.textBoxAdiA2bMasterI2C.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nMasterI2CAddress);
            // The bus address is formatted the same way and is not changed in nNode.
            this.textBoxAdiA2bBusI2C.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nBusI2CAddress);
            // MasterAddrBox shows the same nMasterI2CAddress value as textBoxAdiA2bMasterI2C, so
            // after this call both boxes hold identical text.
            this.MasterAddrBox.Text = "0x" + string.Format("{0:X2}", nNode.oProperties.nMasterI2CAddress);
        }
    }
}
