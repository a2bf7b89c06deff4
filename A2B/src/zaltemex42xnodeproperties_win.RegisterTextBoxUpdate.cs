/*
 * Takes one register textbox from the node properties form, parses its text, masks the value for
 * the node's part number and node type, and stores the result in the matching register field of
 * lclNode.oProperties. When saveNode is set, it first raises GraphUtility.IsRegValueChanged and
 * invokes saveNode with null arguments. A chain of reference comparisons picks the branch, and the
 * first textbox equal to txtBox decides both the target field and the RegID passed to
 * ApplyMasksToAD242xRegister. The fields are spread over the ID, CTL, STAT, INT, PRBS, I2CI2S,
 * PINIO, GPIOD, MailBox and TUNING groups, so each branch names its group directly.
 */
using System;
using System.Windows.Forms;
using A2B;
using A2B.NodeProperties;

namespace A2B
{
    public partial class zaltemex42xnodeproperties_win : Form
    {
        // Function will apply mask to specified register type and update Node Value with given value
        private void UpdateRegisterValueFromTextBox(TextBox txtBox)
        {
            // The change is flagged and saveNode is called before any branch runs. This happens
            // even when txtBox matches none of the register boxes below, so a box not listed here
            // still marks the node as changed without storing anything.
            if (saveNode != null)
            {
                // The flag is set before saveNode runs so that the handler can read it during this
                // call. Swapping these two lines would make the handler see the flag's previous
                // value.
                GraphUtility.IsRegValueChanged = true;
                // This runs before the new register value is written, so anything saveNode reads
                // from lclNode still holds the register's previous contents.
                saveNode(null, null);
            }
            // Starts at 0 and is overwritten in whichever branch matches. If no branch matches, it
            // is never read.
            ushort lValue = 0;
            //Chip
            if (txtBox == textBoxRegChip)
            {
                // The cast to ushort keeps only the low 16 bits in the default unchecked context.
                // For example, 0x10005 becomes 0x0005. The masks below therefore only ever see a
                // 16-bit value.
                lValue = (ushort)ConverttoHex(textBoxRegChip.Text);
                // The stored value depends on the part number and the node type as well as the
                // typed text. The same entry, such as 0xFF, can be stored differently on another
                // part or role, so the textbox may not match what ends up in the node.
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_CHIP = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_CHIP, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Nodeadr
            else if (txtBox == textBoxRegNodeadr)
            {
                // ConverttoHex does all of the parsing, and this method adds no check of its own.
                // Whatever ConverttoHex returns for empty or malformed text is what gets truncated
                // and masked. If it throws, and saveNode is set, the change flag and the saveNode
                // call above have already taken effect.
                lValue = (ushort)ConverttoHex(textBoxRegNodeadr.Text);
                // Nodeadr is kept in the control register group, not the ID group, so edits here
                // must target nCTLRegister.
                lclNode.oProperties.nCTLRegister.nREG_A2B_NODEADR = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_NODEADR, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Vendor
            else if (txtBox == textBoxRegVendor)
            {
                // The branch reads textBoxRegVendor.Text, not txtBox.Text. The test above makes
                // them the same object here, so a copied branch must rename the textbox in both
                // places, or one box's text would be parsed into another box's register.
                lValue = (ushort)ConverttoHex(textBoxRegVendor.Text);
                // Vendor, Product, Version and Capability all share nIDRegister. Each branch
                // writes only its own field and leaves the other three unchanged.
                lclNode.oProperties.nIDRegister.nREG_A2B_VENDOR = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_VENDOR, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Product
            else if (txtBox == textBoxRegProduct)
            {
                // The == comparison on TextBox references tests identity, and the chain stops at
                // the first match, so at most one field is written per call. If the same textbox
                // reference appeared in two branches, only the earlier one would ever run.
                lValue = (ushort)ConverttoHex(textBoxRegProduct.Text);
                // The node's ePartNum and eType are read at the moment of this call, and only the
                // field being edited is masked. This method never revisits values stored earlier
                // for the same node.
                lclNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_PRODUCT, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Version
            else if (txtBox == textBoxRegVersion)
            {
                // Values up to 0xFFFF pass the cast unchanged, so 0x1FF stays 0x1FF here. Any
                // narrowing to the register's width can only happen inside
                // ApplyMasksToAD242xRegister.
                lValue = (ushort)ConverttoHex(textBoxRegVersion.Text);
                // The compiler checks that the field exists in nIDRegister, so a name placed in
                // the wrong group fails to build. It does not check the RegID, so pairing
                // A2B_VERSION with some other field would still build and apply the wrong mask.
                lclNode.oProperties.nIDRegister.nREG_A2B_VERSION = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_VERSION, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Capability
            else if (txtBox == textBoxRegCapability)
            {
                // A textbox holding spaces or a prefix is handed to ConverttoHex as it is, because
                // nothing here trims or normalises the text first.
                lValue = (ushort)ConverttoHex(textBoxRegCapability.Text);
                // In every branch the field is named nREG_ followed by the RegID member name, as
                // with nREG_A2B_CAPABILITY and RegID.A2B_CAPABILITY here. Keeping that pairing
                // when adding a branch is the quickest check that the mask matches the field.
                lclNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_CAPABILITY, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Swctl
            else if (txtBox == textBoxRegSwctl)
            {
                lValue = (ushort)ConverttoHex(textBoxRegSwctl.Text);
                // Swctl is written to nCTLRegister, the same group as Nodeadr. The chain lists ID
                // registers between them, so the group of each field has to be read from its own
                // branch.
                lclNode.oProperties.nCTLRegister.nREG_A2B_SWCTL = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_SWCTL, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Bcdnslots
            else if (txtBox == textBoxRegBcdnslots)
            {
                lValue = (ushort)ConverttoHex(textBoxRegBcdnslots.Text);
                // Bcdnslots, Ldnslots, Lupslots, Dnslots and Upslots are five independent fields.
                // No sum or comparison between them is made here, and each is masked using only
                // its own RegID, the part number and the node type.
                lclNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_BCDNSLOTS, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Ldnslots
            else if (txtBox == textBoxRegLdnslots)
            {
                lValue = (ushort)ConverttoHex(textBoxRegLdnslots.Text);
                // An edit to Ldnslots changes only nREG_A2B_LDNSLOTS. A related count such as
                // Dnslots keeps its old value until its own textbox is edited and this method runs
                // again for that box.
                lclNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_LDNSLOTS, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Lupslots
            else if (txtBox == textBoxRegLupslots)
            {
                lValue = (ushort)ConverttoHex(textBoxRegLupslots.Text);
                // Only one branch runs per call, so changing several slot counts takes one call
                // per textbox. Each of those calls sets the change flag and invokes saveNode
                // again.
                lclNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_LUPSLOTS, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Dnslots
            else if (txtBox == textBoxRegDnslots)
            {
                lValue = (ushort)ConverttoHex(textBoxRegDnslots.Text);
                // Dnslots and Upslots are stored in nCTLRegister beside Ldnslots and Lupslots, and
                // none of the four is derived from another in this method.
                lclNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_DNSLOTS, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Upslots
            else if (txtBox == textBoxRegUpslots)
            {
                lValue = (ushort)ConverttoHex(textBoxRegUpslots.Text);
                // Upslots is the last of the five slot-count branches. Like the others it is
                // written alone and does not cause Lupslots to be recalculated here.
                lclNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_UPSLOTS, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Respcycs
            else if (txtBox == textBoxRegRespcycs)
            {
                lValue = (ushort)ConverttoHex(textBoxRegRespcycs.Text);
                // Respcycs is masked and stored like the slot fields. This method applies no range
                // check beyond what the mask call imposes, so the typed value is stored exactly as
                // ApplyMasksToAD242xRegister returns it.
                lclNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_RESPCYCS, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Slotfmt
            else if (txtBox == textBoxRegSlotfmt)
            {
                lValue = (ushort)ConverttoHex(textBoxRegSlotfmt.Text);
                // The result of the mask call is stored without a further cast, so the field's
                // declared type must accept whatever ApplyMasksToAD242xRegister returns. A change
                // to that return type affects every branch at once.
                lclNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_SLOTFMT, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Datctl
            else if (txtBox == textBoxRegDatctl)
            {
                lValue = (ushort)ConverttoHex(textBoxRegDatctl.Text);
                // Datctl is stored like the fields around it, and no other register is recomputed
                // from it in this method.
                lclNode.oProperties.nCTLRegister.nREG_A2B_DATCTL = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_DATCTL, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Control
            else if (txtBox == textBoxRegControl)
            {
                lValue = (ushort)ConverttoHex(textBoxRegControl.Text);
                // Control, like every branch, is stored only in the node. Nothing in this method
                // sends the value anywhere else, so any further effect comes from code that reads
                // this field later.
                lclNode.oProperties.nCTLRegister.nREG_A2B_CONTROL = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_CONTROL, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Discvry
            else if (txtBox == textBoxRegDiscvry)
            {
                lValue = (ushort)ConverttoHex(textBoxRegDiscvry.Text);
                // Discvry is kept in nCTLRegister, while the Discstat branch further down stores
                // into nSTATRegister. The two are masked under different RegIDs and are never
                // written by the same call.
                lclNode.oProperties.nCTLRegister.nREG_A2B_DISCVRY = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_DISCVRY, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Swstat
            else if (txtBox == textBoxRegSwstat)
            {
                lValue = (ushort)ConverttoHex(textBoxRegSwstat.Text);
                // Swstat is stored in nSTATRegister, while its neighbour Swctl is stored in
                // nCTLRegister. The groups follow this split, not the order of the textboxes.
                lclNode.oProperties.nSTATRegister.nREG_A2B_SWSTAT = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_SWSTAT, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Intstat
            else if (txtBox == textBoxRegIntstat)
            {
                lValue = (ushort)ConverttoHex(textBoxRegIntstat.Text);
                // Intstat is typed, masked and stored like any writable register. This method
                // makes no distinction between status and control fields, so any such limit has to
                // come from the mask.
                lclNode.oProperties.nINTRegister.nREG_A2B_INTSTAT = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_INTSTAT, lValue, lclNode.ePartNum, lclNode.eType);

            }
            //Intsrc
            else if (txtBox == textBoxRegIntsrc)
            {
                lValue = (ushort)ConverttoHex(textBoxRegIntsrc.Text);
                // Intsrc is written from the typed text with A2B_INTSRC. Nothing here clears
                // Intstat or the pending bytes when Intsrc changes.
                lclNode.oProperties.nINTRegister.nREG_A2B_INTSRC = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_INTSRC, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Inttype
            else if (txtBox == textBoxRegInttype)
            {
                lValue = (ushort)ConverttoHex(textBoxRegInttype.Text);
                // Inttype and the AD242X0 Linttype further down are both stored in nINTRegister
                // but under different RegIDs, so each gets its own mask even though the names are
                // close.
                lclNode.oProperties.nINTRegister.nREG_A2B_INTTYPE = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_INTTYPE, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Intpnd0/MSB
            else if (txtBox == textBoxRegIntpnd0)
            {
                lValue = (ushort)ConverttoHex(textBoxRegIntpnd0.Text);
                // Intpnd0 is the MSB and Intpnd2 is the LSB. Each byte is stored in its own field
                // and masked on its own, so the bytes are never combined into one value here.
                lclNode.oProperties.nINTRegister.nREG_A2B_INTPND0 = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_INTPND0, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Intpnd1
            else if (txtBox == textBoxRegIntpnd1)
            {
                lValue = (ushort)ConverttoHex(textBoxRegIntpnd1.Text);
                // The middle byte Intpnd1 is edited through its own textbox. A value such as
                // 0x1234 typed here is not split across Intpnd0 and Intpnd2; it is passed whole to
                // the mask call for this field alone.
                lclNode.oProperties.nINTRegister.nREG_A2B_INTPND1 = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_INTPND1, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Intpnd2/LSB
            else if (txtBox == textBoxRegIntpnd2)
            {
                lValue = (ushort)ConverttoHex(textBoxRegIntpnd2.Text);
                lclNode.oProperties.nINTRegister.nREG_A2B_INTPND2 = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_INTPND2, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Intmsk0/MSB
            else if (txtBox == textBoxRegIntmsk0)
            {
                lValue = (ushort)ConverttoHex(textBoxRegIntmsk0.Text);
                // Intmsk0 through Intmsk2 are masked one at a time. Editing one byte leaves the
                // other two as they were.
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_INTMSK0, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Intmsk1
            else if (txtBox == textBoxRegIntmsk1)
            {
                lValue = (ushort)ConverttoHex(textBoxRegIntmsk1.Text);
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_INTMSK1, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Intmsk2
            else if (txtBox == textBoxRegIntmsk2)
            {
                lValue = (ushort)ConverttoHex(textBoxRegIntmsk2.Text);
                lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_INTMSK2, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Becctl
            else if (txtBox == textBoxRegBecctl)
            {
                lValue = (ushort)ConverttoHex(textBoxRegBecctl.Text);
                // Becctl and Becnt are stored in nINTRegister, not in nPRBSRegister with the error
                // counters. The target group of a new error-related field must therefore be taken
                // from the branches, not inferred from its name.
                lclNode.oProperties.nINTRegister.nREG_A2B_BECCTL = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_BECCTL, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Becnt
            else if (txtBox == textBoxRegBecnt)
            {
                lValue = (ushort)ConverttoHex(textBoxRegBecnt.Text);
                // Writing Becnt stores the masked text as given. Nothing here resets or increments
                // it, and editing Becctl does not touch it.
                lclNode.oProperties.nINTRegister.nREG_A2B_BECNT = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_BECNT, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Testmode
            else if (txtBox == textBoxRegTestmode)
            {
                lValue = (ushort)ConverttoHex(textBoxRegTestmode.Text);
                // Testmode is the only nPRBSRegister field in this method that is not one of the
                // four Errcnt bytes.
                lclNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_TESTMODE, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Errcnt0/MSB
            else if (txtBox == textBoxRegErrcnt0)
            {
                lValue = (ushort)ConverttoHex(textBoxRegErrcnt0.Text);
                // Errcnt0 is the MSB and Errcnt3 is the LSB. Each is stored separately in
                // nPRBSRegister, and a carry never passes between them.
                lclNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT0 = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_ERRCNT0, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Errcnt1
            else if (txtBox == textBoxRegErrcnt1)
            {
                lValue = (ushort)ConverttoHex(textBoxRegErrcnt1.Text);
                // To store a count of 0x00012345, the boxes would hold 0x00, 0x01, 0x23 and 0x45
                // from Errcnt0 to Errcnt3, each entered and stored by its own call.
                lclNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT1 = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_ERRCNT1, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Errcnt2
            else if (txtBox == textBoxRegErrcnt2)
            {
                lValue = (ushort)ConverttoHex(textBoxRegErrcnt2.Text);
                lclNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT2 = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_ERRCNT2, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Errcnt3/LSB
            else if (txtBox == textBoxRegErrcnt3)
            {
                lValue = (ushort)ConverttoHex(textBoxRegErrcnt3.Text);
                lclNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT3 = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_ERRCNT3, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Node
            else if (txtBox == textBoxRegNode)
            {
                // The Node value typed here is masked with A2B_NODE only, and it is not compared
                // with Nodeadr in the control group.
                lValue = (ushort)ConverttoHex(textBoxRegNode.Text);
                // Node and Discstat belong to nSTATRegister, the same group as Swstat, even though
                // they appear after the PRBS fields.
                lclNode.oProperties.nSTATRegister.nREG_A2B_NODE = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_NODE, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Discstat
            else if (txtBox == textBoxRegDiscstat)
            {
                lValue = (ushort)ConverttoHex(textBoxRegDiscstat.Text);
                // The Discstat value is stored as masked. It is not compared with Discvry in the
                // control group, which keeps whatever was last entered there.
                lclNode.oProperties.nSTATRegister.nREG_A2B_DISCSTAT = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_DISCSTAT, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Linttype
            else if (txtBox == textBoxRegLinttype)
            {
                lValue = (ushort)ConverttoHex(textBoxRegLinttype.Text);
                // This register uses an AD242X0 RegID, unlike most A2B IDs above, and the mask
                // lookup is keyed by that ID. The RegID passed must match the field being written.
                lclNode.oProperties.nINTRegister.nREG_AD242X0_LINTTYPE = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_LINTTYPE, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Config
            else if (txtBox == textBoxRegConfig)
            {
                // Chip, the first branch in the chain, writes to this same nI2CI2SRegister group,
                // so I2CCFG and Chip share a group even though the chain places them far apart.
                lValue = (ushort)ConverttoHex(textBoxRegConfig.Text);
                // The Config textbox writes the I2CCFG field. The textbox name and the register
                // name differ.
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_I2CCFG, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //I2sgcfg
            else if (txtBox == textBoxRegI2sgcfg)
            {
                lValue = (ushort)ConverttoHex(textBoxRegI2sgcfg.Text);
                // I2sgcfg, I2scfg, I2srate and the two I2S offsets are separate nI2CI2SRegister
                // fields. Editing I2sgcfg does not change I2scfg, which is written only by its own
                // branch.
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_I2SGCFG, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //I2scfg
            else if (txtBox == textBoxRegI2scfg)
            {
                lValue = (ushort)ConverttoHex(textBoxRegI2scfg.Text);
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_I2SCFG, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //I2srate
            else if (txtBox == textBoxRegI2srate)
            {
                lValue = (ushort)ConverttoHex(textBoxRegI2srate.Text);
                // I2srate and the AD242X0 I2srrate below are different fields with different
                // RegIDs. Their names differ by a single letter, so check the RegID in each branch
                // against the field name, not the textbox label.
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_I2SRATE, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //I2stxoffset
            else if (txtBox == textBoxRegI2stxoffset)
            {
                lValue = (ushort)ConverttoHex(textBoxRegI2stxoffset.Text);
                // The transmit and receive offsets are stored independently, so a value typed here
                // is not mirrored into I2srxoffset or Syncoffset.
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_I2STXOFFSET, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //I2srxoffset
            else if (txtBox == textBoxRegI2srxoffset)
            {
                lValue = (ushort)ConverttoHex(textBoxRegI2srxoffset.Text);
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_I2SRXOFFSET, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Syncoffset
            else if (txtBox == textBoxRegSyncoffset)
            {
                lValue = (ushort)ConverttoHex(textBoxRegSyncoffset.Text);
                // Syncoffset is a single field in nI2CI2SRegister, and its value is whatever the
                // mask call returns for the 16-bit result of the cast.
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_SYNCOFFSET, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Pdmctl
            else if (txtBox == textBoxRegPdmctl)
            {
                lValue = (ushort)ConverttoHex(textBoxRegPdmctl.Text);
                // Pdmctl keeps its own field. Pdmctl2, handled near the end of the chain, is
                // stored separately, so editing one leaves the other unchanged.
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_PDMCTL, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Errmgmt
            else if (txtBox == textBoxRegErrmgmt)
            {
                lValue = (ushort)ConverttoHex(textBoxRegErrmgmt.Text);
                // Errmgmt is grouped with the I2C/I2S fields, not with the interrupt or PRBS error
                // fields.
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_ERRMGMT, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Gpiodat
            else if (txtBox == textBoxRegGpiodat)
            {
                lValue = (ushort)ConverttoHex(textBoxRegGpiodat.Text);
                // Gpiodat is stored directly. The Gpiodatset and Gpiodatclr branches below write
                // their own fields and never set or clear bits of nREG_A2B_GPIODAT in this method.
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_GPIODAT, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //GPIODATSET
            else if (txtBox == textBoxRegGpiodatset)
            {
                lValue = (ushort)ConverttoHex(textBoxRegGpiodatset.Text);
                // Entering 0x05 here stores the masked 0x05 in nREG_A2B_GPIODATSET only, and
                // Gpiodat is not OR-ed with it by this code.
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODATSET = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_GPIODATSET, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //GPIODATCLR
            else if (txtBox == textBoxRegGpiodatclr)
            {
                lValue = (ushort)ConverttoHex(textBoxRegGpiodatclr.Text);
                // A value typed into Gpiodatclr is likewise stored as its own field, and Gpiodat
                // is not AND-ed with its complement here.
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIODATCLR = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_GPIODATCLR, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //GPIOOEN
            else if (txtBox == textBoxRegGpiooen)
            {
                lValue = (ushort)ConverttoHex(textBoxRegGpiooen.Text);
                // Gpiooen and Gpioien are stored separately in nPINIORegister. This method does
                // not check one against the other, since each branch sees only its own value.
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_GPIOOEN, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //GPIOIEN
            else if (txtBox == textBoxRegGpioien)
            {
                lValue = (ushort)ConverttoHex(textBoxRegGpioien.Text);
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_GPIOIEN, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //GPIOIN
            else if (txtBox == textBoxRegGpioin)
            {
                lValue = (ushort)ConverttoHex(textBoxRegGpioin.Text);
                // Gpioin accepts typed values like the other pin fields, and the masked result is
                // stored in the node.
                lclNode.oProperties.nPINIORegister.nREG_A2B_GPIOIN = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_GPIOIN, lValue, lclNode.ePartNum, lclNode.eType);
            }
            // Pinten
            else if (txtBox == textBoxRegPinten)
            {
                lValue = (ushort)ConverttoHex(textBoxRegPinten.Text);
                // A value typed into Pinten leaves nREG_A2B_PINTINV unchanged, since only the
                // Pintinv branch writes that field.
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTEN = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_PINTEN, lValue, lclNode.ePartNum, lclNode.eType);
            }
            // Pintinv
            else if (txtBox == textBoxRegPintinv)
            {
                lValue = (ushort)ConverttoHex(textBoxRegPintinv.Text);
                // Pintinv is stored as typed and masked, and the Pinten value is neither read nor
                // changed.
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_PINTINV, lValue, lclNode.ePartNum, lclNode.eType);
            }
            // Pincfg
            else if (txtBox == textBoxRegPincfg)
            {
                lValue = (ushort)ConverttoHex(textBoxRegPincfg.Text);
                lclNode.oProperties.nPINIORegister.nREG_A2B_PINCFG = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_PINCFG, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //I2stest
            else if (txtBox == textBoxRegI2stest)
            {
                lValue = (ushort)ConverttoHex(textBoxRegI2stest.Text);
                // I2stest sits late in the chain but is stored in nI2CI2SRegister with the other
                // I2S fields. Its place in the chain has no effect on which group receives it.
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_I2STEST, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Raise Reg
            else if (txtBox == textBoxRegRaise)
            {
                lValue = (ushort)ConverttoHex(textBoxRegRaise.Text);
                // Raise and Generr are stored in nINTRegister, next to the interrupt fields, not
                // in nPRBSRegister.
                lclNode.oProperties.nINTRegister.nREG_A2B_RAISE = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_RAISE, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Generr
            else if (txtBox == textBoxRegGenerr)
            {
                lValue = (ushort)ConverttoHex(textBoxRegGenerr.Text);
                // Generr is masked with its own RegID, and editing it leaves Raise and the
                // interrupt status fields in nINTRegister untouched.
                lclNode.oProperties.nINTRegister.nREG_A2B_GENERR = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_GENERR, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //I2srrate
            else if (txtBox == textBoxRegI2srrate)
            {
                lValue = (ushort)ConverttoHex(textBoxRegI2srrate.Text);
                // The RegID here is AD242X0_I2SRRATE, not an A2B ID. The mask comes from the
                // AD242x-specific entry.
                lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_I2SRRATE, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //I2srrctl
            else if (txtBox == textBoxRegI2srrctl)
            {
                lValue = (ushort)ConverttoHex(textBoxRegI2srrctl.Text);
                // I2srrate, I2srrctl and I2srrsoffs all use AD242X0 RegIDs and AD242X0-prefixed
                // fields in nI2CI2SRegister, and each is masked on its own.
                lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_I2SRRCTL, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //I2srrsoffs
            else if (txtBox == textBoxRegI2srrsoffs)
            {
                lValue = (ushort)ConverttoHex(textBoxRegI2srrsoffs.Text);
                lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRSOFFS = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_I2SRRSOFFS, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Clk1cfg
            else if (txtBox == textBoxRegClk1cfg)
            {
                lValue = (ushort)ConverttoHex(textBoxRegClk1cfg.Text);
                // Clk1cfg and Clk2cfg are stored in nPINIORegister, not in nI2CI2SRegister.
                lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_CLK1CFG, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Clk2cfg
            else if (txtBox == textBoxRegClk2cfg)
            {
                lValue = (ushort)ConverttoHex(textBoxRegClk2cfg.Text);
                // Clk1cfg and Clk2cfg are independent fields, so a value typed into one box is
                // never copied to the other field.
                lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_CLK2CFG, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Bmmcfg
            else if (txtBox == textBoxRegBmmCfg)
            {
                lValue = (ushort)ConverttoHex(textBoxRegBmmCfg.Text);
                // Bmmcfg is stored in the control group, while Suscfg, which follows it, is stored
                // in the I2C/I2S group.
                lclNode.oProperties.nCTLRegister.nREG_AD242X0_BMMCFG = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_BMMCFG, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Suscfg
            else if (txtBox == textBoxRegSusCfg)
            {
                lValue = (ushort)ConverttoHex(textBoxRegSusCfg.Text);
                // Suscfg uses an AD242X0 RegID but is stored in nI2CI2SRegister next to the A2B
                // I2S fields, so the prefix of a name does not tell which group holds it.
                lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_SUSCFG, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Upmask0
            else if (txtBox == textBoxRegUpmask0)
            {
                lValue = (ushort)ConverttoHex(textBoxRegUpmask0.Text);
                // Upmask0 through Upmask3 and Dnmask0 through Dnmask3 are four separate byte
                // fields each. They are masked and stored one at a time.
                lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK0 = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_UPMASK0, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Upmask1
            else if (txtBox == textBoxRegUpmask1)
            {
                lValue = (ushort)ConverttoHex(textBoxRegUpmask1.Text);
                // Upmask1 is written alone while the other three Upmask bytes keep their stored
                // values, so a partly edited set of four can exist between calls.
                lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK1 = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_UPMASK1, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Upmask2
            else if (txtBox == textBoxRegUpmask2)
            {
                lValue = (ushort)ConverttoHex(textBoxRegUpmask2.Text);
                lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK2 = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_UPMASK2, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Upmask3
            else if (txtBox == textBoxRegUpmask3)
            {
                lValue = (ushort)ConverttoHex(textBoxRegUpmask3.Text);
                lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK3 = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_UPMASK3, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Upoffset
            else if (txtBox == textBoxRegUpoffset)
            {
                lValue = (ushort)ConverttoHex(textBoxRegUpoffset.Text);
                // Upoffset is a single field in nCTLRegister, stored without reference to the four
                // Upmask bytes entered above.
                lclNode.oProperties.nCTLRegister.nREG_AD242X0_UPOFFSET = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_UPOFFSET, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Dnmask0
            else if (txtBox == textBoxRegDnmask0)
            {
                lValue = (ushort)ConverttoHex(textBoxRegDnmask0.Text);
                // The Dnmask branches match the Upmask branches one for one, each paired with its
                // own AD242X0 RegID in nCTLRegister.
                lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0 = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_DNMASK0, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Dnmask1
            else if (txtBox == textBoxRegDnmask1)
            {
                lValue = (ushort)ConverttoHex(textBoxRegDnmask1.Text);
                lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1 = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_DNMASK1, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Dnmask2
            else if (txtBox == textBoxRegDnmask2)
            {
                lValue = (ushort)ConverttoHex(textBoxRegDnmask2.Text);
                lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2 = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_DNMASK2, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Dnmask3
            else if (txtBox == textBoxRegDnmask3)
            {
                lValue = (ushort)ConverttoHex(textBoxRegDnmask3.Text);
                lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3 = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_DNMASK3, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Dnoffset
            else if (txtBox == textBoxRegDnoffset)
            {
                lValue = (ushort)ConverttoHex(textBoxRegDnoffset.Text);
                lclNode.oProperties.nCTLRegister.nREG_AD242X0_DNOFFSET = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_DNOFFSET, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //GPIODEN
            else if (txtBox == textBoxRegGpiodEn)
            {
                lValue = (ushort)ConverttoHex(textBoxRegGpiodEn.Text);
                // GPIODEN and the GPIOD mask and data fields all share nGPIODRegister.
                lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_GPIODEN, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //GPIODMSK0
            else if (txtBox == textBoxRegGpiod0Msk)
            {
                lValue = (ushort)ConverttoHex(textBoxRegGpiod0Msk.Text);
                // Each GPIOD mask index from 0 to 7 has its own textbox and its own field. Adding
                // an index needs a new branch with the matching RegID.
                lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_GPIOD0MSK, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //GPIODMSK1
            else if (txtBox == textBoxRegGpiod1Msk)
            {
                lValue = (ushort)ConverttoHex(textBoxRegGpiod1Msk.Text);
                lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_GPIOD1MSK, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //GPIODMSK2
            else if (txtBox == textBoxRegGpiod2Msk)
            {
                lValue = (ushort)ConverttoHex(textBoxRegGpiod2Msk.Text);
                lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_GPIOD2MSK, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //GPIODMSK3
            else if (txtBox == textBoxRegGpiod3Msk)
            {
                lValue = (ushort)ConverttoHex(textBoxRegGpiod3Msk.Text);
                lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_GPIOD3MSK, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //GPIODMSK4
            else if (txtBox == textBoxRegGpiod4Msk)
            {
                lValue = (ushort)ConverttoHex(textBoxRegGpiod4Msk.Text);
                lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_GPIOD4MSK, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //GPIODMSK5
            else if (txtBox == textBoxRegGpiod5Msk)
            {
                lValue = (ushort)ConverttoHex(textBoxRegGpiod5Msk.Text);
                lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_GPIOD5MSK, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //GPIODMSK6
            else if (txtBox == textBoxRegGpiod6Msk)
            {
                lValue = (ushort)ConverttoHex(textBoxRegGpiod6Msk.Text);
                lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_GPIOD6MSK, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //GPIODMSK7
            else if (txtBox == textBoxRegGpiod7Msk)
            {
                lValue = (ushort)ConverttoHex(textBoxRegGpiod7Msk.Text);
                // Gpiod7Msk is the last of the eight per-index mask branches. A value typed here
                // reaches nREG_AD242X0_GPIOD7MSK only and does not affect GPIODEN or GPIODDAT.
                lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_GPIOD7MSK, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //GPIODDAT
            else if (txtBox == textBoxRegGpiodDat)
            {
                lValue = (ushort)ConverttoHex(textBoxRegGpiodDat.Text);
                // GpiodDat and GpiodInv are stored as separate fields in nGPIODRegister. This
                // method does not combine them or apply the inversion to the data value.
                lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODDAT = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_GPIODDAT, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //GPIODINV
            else if (txtBox == textBoxRegGpiodInv)
            {
                lValue = (ushort)ConverttoHex(textBoxRegGpiodInv.Text);
                lclNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_GPIODINV, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Mbox0ctl
            else if (txtBox == textBoxRegMbox0Ctl)
            {
                lValue = (ushort)ConverttoHex(textBoxRegMbox0Ctl.Text);
                // The Mbox0 and Mbox1 ctl, stat and byte registers all share nMailBoxRegister.
                // Each byte B0 to B3 is stored separately.
                lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0CTL = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_MBOX0CTL, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Mbox0stat
            else if (txtBox == textBoxRegMbox0Stat)
            {
                lValue = (ushort)ConverttoHex(textBoxRegMbox0Stat.Text);
                // Mbox0stat is masked and stored from the typed text like Mbox0ctl, and editing it
                // does not alter the control field or any data byte.
                lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0STAT = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_MBOX0STAT, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Mbox0b0
            else if (txtBox == textBoxRegMbox0B0)
            {
                lValue = (ushort)ConverttoHex(textBoxRegMbox0B0.Text);
                // Each mailbox byte gets its own call. To store 0x11, 0x22, 0x33 and 0x44 in
                // Mbox0, the user edits B0 to B3 one at a time, and each edit sets the change flag
                // and calls saveNode again.
                lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B0 = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_MBOX0B0, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Mbox0b1
            else if (txtBox == textBoxRegMbox0B1)
            {
                lValue = (ushort)ConverttoHex(textBoxRegMbox0B1.Text);
                lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B1 = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_MBOX0B1, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Mbox0b2
            else if (txtBox == textBoxRegMbox0B2)
            {
                lValue = (ushort)ConverttoHex(textBoxRegMbox0B2.Text);
                lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B2 = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_MBOX0B2, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Mbox0b3
            else if (txtBox == textBoxRegMbox0B3)
            {
                lValue = (ushort)ConverttoHex(textBoxRegMbox0B3.Text);
                lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B3 = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_MBOX0B3, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Mbox1ctl
            else if (txtBox == textBoxRegMbox1Ctl)
            {
                lValue = (ushort)ConverttoHex(textBoxRegMbox1Ctl.Text);
                // Mbox1 uses its own fields and RegIDs throughout, so nothing typed into an Mbox1
                // box is written to an Mbox0 field.
                lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1CTL = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_MBOX1CTL, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Mbox1stat
            else if (txtBox == textBoxRegMbox1Stat)
            {
                lValue = (ushort)ConverttoHex(textBoxRegMbox1Stat.Text);
                lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1STAT = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_MBOX1STAT, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Mbox1b0
            else if (txtBox == textBoxRegMbox1B0)
            {
                lValue = (ushort)ConverttoHex(textBoxRegMbox1B0.Text);
                lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B0 = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_MBOX1B0, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Mbox1b1
            else if (txtBox == textBoxRegMbox1B1)
            {
                lValue = (ushort)ConverttoHex(textBoxRegMbox1B1.Text);
                lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B1 = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_MBOX1B1, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Mbox1b2
            else if (txtBox == textBoxRegMbox1B2)
            {
                lValue = (ushort)ConverttoHex(textBoxRegMbox1B2.Text);
                lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B2 = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_MBOX1B2, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Mbox1b3
            else if (txtBox == textBoxRegMbox1B3)
            {
                lValue = (ushort)ConverttoHex(textBoxRegMbox1B3.Text);
                // Mbox1B3 is the last mailbox byte branch, and each of the eight byte fields
                // across both mailboxes is reached only through its own textbox.
                lclNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B3 = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.AD242X0_MBOX1B3, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //Pdmctl2
            else if (txtBox == textBoxRegPdmctl2)
            {
                lValue = (ushort)ConverttoHex(textBoxRegPdmctl2.Text);
                // Pdmctl2 is stored in nI2CI2SRegister alongside Pdmctl, but it uses its own
                // RegID.
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_PDMCTL2, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //TXACTL
            else if (txtBox == textBoxRegTxactl)
            {
                lValue = (ushort)ConverttoHex(textBoxRegTxactl.Text);
                // TXACTL and TXBCTL are the only fields written to nTUNINGRegister.
                lclNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_TXACTL, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //TXBCTL
            else if (txtBox == textBoxRegTxbctl)
            {
                lValue = (ushort)ConverttoHex(textBoxRegTxbctl.Text);
                // Txbctl is masked under A2B_TXBCTL and stored beside Txactl in nTUNINGRegister,
                // and editing it leaves Txactl unchanged.
                lclNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_TXBCTL, lValue, lclNode.ePartNum, lclNode.eType);
            }
            //PLLCTL
            else if (txtBox == textBoxRegPllctl)
            {
                // PLLCTL is the final test. A textbox that fails it as well leaves the method with
                // no field written, and because the method returns void, a caller cannot tell from
                // the call whether any field changed.
                lValue = (ushort)ConverttoHex(textBoxRegPllctl.Text);
                // PLLCTL is stored in nI2CI2SRegister, not in nTUNINGRegister.
                lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = GraphUtility.ApplyMasksToAD242xRegister((int)RegID.A2B_PLLCTL, lValue, lclNode.ePartNum, lclNode.eType);
            }
        }
    }
}
