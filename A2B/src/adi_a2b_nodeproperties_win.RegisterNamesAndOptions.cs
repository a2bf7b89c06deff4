/*
 * Maps a register address to its display name on the generic register tab and sets the read and
 * write buttons from that match. It also handles the node-properties form's checkboxes, numeric
 * box, address combo and custom node-ID controls by copying each control's state into the shared
 * lclNode and enabling, disabling or hiding the controls that depend on it.
 * UpdateRegisterNameforAddr picks a name in comboBxRegisterName from four inputs: the address, the
 * node type, the part number in lclNode.ePartNum and the bDebug flag. It returns that name behind
 * a prefix string. The response-cycle handlers call GraphUtility only when their box is checked
 * and nProcessorID is not INVALID.
 */
using Aga.Controls.Tree;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;
using A2B.NodeProperties;

namespace A2B
{
    public partial class adi_a2b_nodeproperties_win : System.Windows.Forms.Form
    {
        /// <summary>
        /// Selects the display name for a register address in comboBxRegisterName and returns a
        /// prefix string joined with the selected item's text. Registers common to all node types
        /// are matched first. Any other address goes to a table chosen by node type (enum members
        /// for master nodes, raw addresses otherwise) and then, when bDebug is set, to a table of
        /// raw debug addresses. Read and write start enabled and are switched off for registers
        /// marked read-only here, or for addresses nothing matches.
        /// </summary>
        private string UpdateRegisterNameforAddr(RALDAREN_A2B_NODE_TYPE nodetype, uint address)
        {
            // bFound stays true unless a node-type table reaches its default, and it is only
            // tested in the outer default branch. Example: a slave node at address 0x25 with
            // bDebug false misses the slave table, so bFound becomes false and both buttons are
            // disabled. With bDebug true, the debug table names 0x25 and the buttons stay enabled
            // even though bFound is false.
            bool bFound = true;
            // Both buttons are reset to enabled on each call so a restriction left by the previous
            // address does not carry over; every case below only ever turns them off.
            btnGenRegRead.Enabled = true;
            btnGenRegWrite.Enabled = true;
            // The change handler is detached while the selection is set from code, so the
            // SelectedItem assignments below do not trigger it; it is reattached after the switch,
            // so any return added before that point would leave it detached.
            comboBxRegisterName.SelectedValueChanged -= new EventHandler(comboBxRegisterName_SelectedValueChanged);
            // The combo is filled for this node type when it is still empty, because choosing by
            // SelectedItem can only pick an entry already present in Items.
            if (this.comboBxRegisterName.Items.Count == 0)
            {
                this.UpdateRegViewGenericTab(nodetype);
            }
            // The outer switch holds registers shared by every node type; several of them pick a
            // real name only for certain part numbers and otherwise select the placeholder string,
            // which the check after the switch turns into two disabled buttons.
            switch (address)
            {
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_REG_DISCVRY:
                    // DISCVRY, LDDETECT, IODATA0_36 and SWCTL get their names only on an AD2402 or
                    // when no part number is set. Example: an AD2403 node at DISCVRY selects the
                    // placeholder, keeps bFound true, and still ends with read and write disabled
                    // by the check after the switch.
                    if (lclNode.ePartNum == A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2402 || lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.ADI_A2B_PART_NUM_NONE)
                    {
                        comboBxRegisterName.SelectedItem = FormMain.GetLangString(212510);
                    }
                    else
                    {
                        comboBxRegisterName.SelectedItem = FormMain.GetLangString(227002);
                    }
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_REG_LDDETECT:
                    if (lclNode.ePartNum == A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2402 || lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.ADI_A2B_PART_NUM_NONE)
                    {
                        comboBxRegisterName.SelectedItem = FormMain.GetLangString(215758);
                    }
                    else
                    {
                        comboBxRegisterName.SelectedItem = FormMain.GetLangString(227002);
                    }
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_REG_IODATA0_36:
                    if (lclNode.ePartNum == A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2402 || lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.ADI_A2B_PART_NUM_NONE)
                    {
                        comboBxRegisterName.SelectedItem = FormMain.GetLangString(215816);
                    }
                    else
                    {
                        comboBxRegisterName.SelectedItem = FormMain.GetLangString(227002);
                    }
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_REG_SWCTL:
                    if (lclNode.ePartNum == A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2402 || lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.ADI_A2B_PART_NUM_NONE)
                    {
                        comboBxRegisterName.SelectedItem = FormMain.GetLangString(215898);
                        // On the AD2402 path SWCTL is readable but not writable; on other parts
                        // the placeholder disables both buttons later anyway.
                        btnGenRegWrite.Enabled = false;
                    }
                    else
                    {
                        comboBxRegisterName.SelectedItem = FormMain.GetLangString(227002);
                    }
                    break;
                // From here, cases without a part-number test name the register for every part.
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_EEPROM_END:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(215470);
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_ADVSWCTL:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(211570);
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_IOSWCTL:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(212800);
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_GPIO_DATA:
                    // GPIO_DATA, GPIO_OEN and GENCTL use the reverse gate from the cases above: a
                    // name only on an AD2403 or with no part number set.
                    if (lclNode.ePartNum == A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403 || lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.ADI_A2B_PART_NUM_NONE)
                    {
                        comboBxRegisterName.SelectedItem = FormMain.GetLangString(213116);
                    }
                    else
                    {
                        comboBxRegisterName.SelectedItem = FormMain.GetLangString(227002);
                    }
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_GPIO_OEN:
                    if (lclNode.ePartNum == A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403 || lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.ADI_A2B_PART_NUM_NONE)
                    {
                        comboBxRegisterName.SelectedItem = FormMain.GetLangString(211772);
                    }
                    else
                    {
                        comboBxRegisterName.SelectedItem = FormMain.GetLangString(227002);
                    }
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_IRQMODE:
                    // IRQMODE only tests for inequality, so every part except the AD2403 gets the
                    // name, including the no-part-number case.
                    if (lclNode.ePartNum != A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403)
                    {
                        comboBxRegisterName.SelectedItem = FormMain.GetLangString(211826);
                    }
                    else
                    {
                        comboBxRegisterName.SelectedItem = FormMain.GetLangString(227002);
                    }
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_SWYCTL:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(211946);
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_GENCTL:
                    if (lclNode.ePartNum == A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403 || lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.ADI_A2B_PART_NUM_NONE)
                    {
                        comboBxRegisterName.SelectedItem = FormMain.GetLangString(226226);
                    }
                    else
                    {
                        comboBxRegisterName.SelectedItem = FormMain.GetLangString(227002);
                    }
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_PWRCTL:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(215914);
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_IOSTAT:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(225712);
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_I2SCLKTX:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(213232);
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_I2SDATCTL:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(213290);
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_PWMDTY1:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(212458);
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_SRFSIZE:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(225730);
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_SRCTL1:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(226244);
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_SRCTL2:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(226258);
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_PINCFG1:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(212002);
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_PINCFG2:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(212058);
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_GENFRM:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(226162);
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_SLOTFRMT:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(226186);
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_PDMCLKCTL:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(212116);
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_I2SCLKTRAN:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(212174);
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_I2SGCFG:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(226210);
                    // I2SGCFG stays readable but has write disabled.
                    btnGenRegWrite.Enabled = false;
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_TDM4ITXCTL:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(212230);
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_I2SRATE:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(212286);
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_BCDNSLOTS:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(212342);
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_I2SOFFSET:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(212400);
                    break;
                // The GPIODAT, slot and address registers from here down to SWSTAT all clear
                // btnGenRegWrite, so they can be read but not written from the generic tab.
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_GPIODAT64:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(225744);
                    btnGenRegWrite.Enabled = false;
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_GPIODAT72:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(225762);
                    btnGenRegWrite.Enabled = false;
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_GPIODAT80:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(225780);
                    btnGenRegWrite.Enabled = false;
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_GPIODAT88:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(225798);
                    btnGenRegWrite.Enabled = false;
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_MSTRSLOTS:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(215586);
                    btnGenRegWrite.Enabled = false;
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_MSTRADDR:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(215642);
                    btnGenRegWrite.Enabled = false;
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_SLADDR:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(215700);
                    btnGenRegWrite.Enabled = false;
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_SLOTINITCTL:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(225654);
                    btnGenRegWrite.Enabled = false;
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_DISVABLSLT:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(225872);
                    btnGenRegWrite.Enabled = false;
                    break;
                case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_SWSTAT:
                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(225678);
                    btnGenRegWrite.Enabled = false;
                    break;
                // Addresses not shared by all node types arrive here. They try a node-type table
                // first, then the debug table if bDebug is set. The bFound check then decides how
                // a miss is handled.
                default:
                    // Master nodes match the enum-named registers below; every other node type
                    // uses the raw-address table in the else branch.
                    if (nodetype == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                    {
                        switch (address)
                        {
                            case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_TUNE_RESPCYCS:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(67460);
                                break;
                            case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_REG_CNTRLDIS:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(212622);
                                break;
                            case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_REG_CNTRLREQ:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(212678);
                                break;
                            case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_REG_CNTRLALTRNT:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(212564);
                                break;
                            case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_REG_NODEADRCONFIG:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(215530);
                                break;
                            case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_REG_VSLOTCNTRL:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(211634);
                                break;
                            case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_REG_DNSLAVES:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(211708);
                                break;
                            case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_TDM4ISTAT:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(225696);
                                btnGenRegWrite.Enabled = false;
                                break;
                            // PD_CLK, TDM4ISTAT and PINTEST are read-only on master nodes, while
                            // PD_CTL and PU_CLK stay writable.
                            case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_PD_CLK:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(215240);
                                btnGenRegWrite.Enabled = false;
                                break;
                            case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_PD_CTL:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(215356);
                                break;
                            case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_PU_CLK:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(215298);
                                break;
                            case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_REG_PINTEST:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(225904);
                                btnGenRegWrite.Enabled = false;
                                break;
                            // A master miss is only recorded here; whether the buttons are
                            // disabled is decided after the debug table has been tried.
                            default:
                                bFound = false;
                                break;
                        }
                    }
                    else
                    {
                        // Non-master nodes match plain numeric addresses rather than enum members.
                        switch (address)
                        {
                            case 0x0a:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(212860);
                                break;
                            case 0x0b:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(212924);
                                break;
                            case 0x0c:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(212986);
                                break;
                            case 0x00:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(67478);
                                break;
                            case 0x43:
                                // 0x43 and 0x46 are named only on an AD2403 or with no part number
                                // set, the same gate as the GPIO registers above.
                                if (lclNode.ePartNum == A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403 || lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.ADI_A2B_PART_NUM_NONE)
                                {
                                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(213174);
                                }
                                else
                                {
                                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(227002);
                                }
                                break;
                            case 0x46:
                                if (lclNode.ePartNum == A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403 || lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.ADI_A2B_PART_NUM_NONE)
                                {
                                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(213052);
                                }
                                else
                                {
                                    comboBxRegisterName.SelectedItem = FormMain.GetLangString(227002);
                                }
                                break;
                            // As in the master table, the miss is only recorded and handled
                            // further down.
                            default:
                                bFound = false;
                                break;
                        }
                    }

                    // The debug table is tried even when a node-type table already matched. An
                    // address present in both would end with the debug name, because this
                    // assignment runs last, while any button state set earlier is kept.
                    if(bDebug)
                    { 
                        switch (address)
                        {
                            // Each debug case names the register without looking at bFound, so a
                            // match here overrides an earlier miss and leaves the buttons enabled
                            // unless the case clears write itself.
                            case 0x25:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(225816);
                                break;
                            case 0x26:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(225830);
                                break;
                            case 0x27:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(225844);
                                break;
                            case 0x28:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(225858);
                                break;
                            case 0x2c:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(225924);
                                btnGenRegWrite.Enabled = false;
                                break;
                            case 0x2d:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(225944);
                                break;
                            case 0x2e:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(215170);
                                break;
                            case 0x2f:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(225962);
                                break;
                            case 0x30:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(215224);
                                break;
                            case 0x31:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(225978);
                                break;
                            case 0x32:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(225994);
                                btnGenRegWrite.Enabled = false;
                                break;
                            case 0x33:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(226012);
                                btnGenRegWrite.Enabled = false;
                                break;
                            case 0x34:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(226028);
                                btnGenRegWrite.Enabled = false;
                                break;
                            case 0x35:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(226042);
                                btnGenRegWrite.Enabled = false;
                                break;
                            case 0x36:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(226058);
                                btnGenRegWrite.Enabled = false;
                                break;
                            case 0x37:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(226072);
                                btnGenRegWrite.Enabled = false;
                                break;
                            case 0x38:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(226088);
                                btnGenRegWrite.Enabled = false;
                                break;
                            case 0x39:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(226106);
                                btnGenRegWrite.Enabled = false;
                                break;
                            case 0x3a:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(226122);
                                break;
                            case 0x3b:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(226142);
                                btnGenRegWrite.Enabled = false;
                                break;
                            case 0xf0:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(226274);
                                break;
                            case 0xf1:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(226296);
                                btnGenRegWrite.Enabled = false;
                                break;
                            case 0xf2:
                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(226318);
                                break;
                            // An address missing from the debug table still gets the HSTAT check
                            // on master nodes, then falls through to the bFound test.
                            default:
                                if (nodetype == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                                {
                                    switch (address)
                                    {
                                        case (uint)ADI_A2B_I2C_REG_TYPES.ADI_A2B_REG_HSTAT:
                                            comboBxRegisterName.SelectedItem = FormMain.GetLangString(225884);
                                            btnGenRegWrite.Enabled = false;
                                            break;
                                        default:
                                            // If the master table matched earlier, bFound is true
                                            // and that selection is kept; only a miss in both
                                            // tables selects the placeholder and disables read and
                                            // write.
                                            if (!bFound)
                                            {
                                                comboBxRegisterName.SelectedItem = FormMain.GetLangString(227002);
                                                btnGenRegRead.Enabled = false;
                                                btnGenRegWrite.Enabled = false;
                                            }
                                            break;
                                    }
                                }
                                else
                                {
                                    // Non-master nodes have no HSTAT entry, so a miss in both the
                                    // slave table and the debug table goes straight to the
                                    // placeholder with both buttons disabled.
                                    if (!bFound)
                                    {
                                        comboBxRegisterName.SelectedItem = FormMain.GetLangString(227002);
                                        btnGenRegRead.Enabled = false;
                                        btnGenRegWrite.Enabled = false;
                                    }
                                }
                                break;
                        }
                    }
                    else
                    {
                        // Without bDebug the node-type table's result is final: a miss there
                        // selects the placeholder and disables both buttons.
                        if (!bFound)
                        {
                            comboBxRegisterName.SelectedItem = FormMain.GetLangString(227002);
                            btnGenRegRead.Enabled = false;
                            btnGenRegWrite.Enabled = false;
                        }
                    }
                    break;
            }
            // Reattached once all programmatic selection is done, so later changes the user makes
            // in the combo reach the handler again.
            comboBxRegisterName.SelectedValueChanged += new EventHandler(comboBxRegisterName_SelectedValueChanged);
            string strObj = "";
            // One read of the current selection gives the name for whichever branch above ran.
            strObj = this.comboBxRegisterName.SelectedItem.ToString();
            // This check catches placeholder selections made by the part-number gates, where
            // bFound stayed true, and disables both buttons for them as well.
            if (strObj == FormMain.GetLangString(227002))
            {
                btnGenRegRead.Enabled = false;
                btnGenRegWrite.Enabled = false;
            }
            // The returned text is another language string with the selected name appended.
            return FormMain.GetLangString(227022) + strObj;
        }
        /// <summary>
        /// Re-evaluates the auto-fill state through UpdateAutoFillRegsStatus on every toggle of the
        /// checkbox.
        /// </summary>
        private void chkBxEditAutoFillRegs_CheckedChanged(object sender, System.EventArgs e)
        {
            this.UpdateAutoFillRegsStatus();
        }
        /// <summary>
        /// Stores the update-to-all-slaves flag in lclNode and disables the multiplier box while
        /// the flag is set.
        /// </summary>
        private void chkBxUpdateRESPtoAllSlaves_CheckedChanged(object sender, System.EventArgs e)
        {
            lclNode.bUpdateRespCycs = chkBxUpdateRESPtoAllSlaves.Checked;
            nupRespMulFactor.Enabled = !chkBxUpdateRESPtoAllSlaves.Checked;
            // Slave response cycles are recalculated only when the box becomes checked and a
            // target processor is chosen; unchecking just stores the flag and re-enables the
            // multiplier, with no step that reverses an earlier recalculation.
            if ((chkBxUpdateRESPtoAllSlaves.CheckState == CheckState.Checked)  && (nProcessorID != RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID))
                {
                    GraphUtility.AutoCalculateSlaveRespCycs(lclNode);
                }
        }
        /// <summary>
        /// Copies the multiplier into lclNode and, under the same two conditions as the checkbox
        /// handler, recalculates slave response cycles with the new value.
        /// </summary>
        private void nupRespMulFactor_ValueChanged(object sender, EventArgs e)
        {
            // NumericUpDown.Value is a decimal, and the cast to UInt16 drops any fractional part,
            // so 3.7 would be stored as 3.
            lclNode.RespCycsMulFactor = (UInt16)nupRespMulFactor.Value;
            if ((chkBxUpdateRESPtoAllSlaves.CheckState == CheckState.Checked) && (nProcessorID != RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID))
            {
                GraphUtility.AutoCalculateSlaveRespCycs(lclNode);
            }
        }
        /// <summary>
        /// Stores the auto-calculate flag and lets the master response-cycle text box be edited
        /// only while automatic calculation is off.
        /// </summary>
        private void chkBxAutoCalcMasterRespCycs_CheckedChanged(object sender, EventArgs e)
        {
            lclNode.bAutoCalcMasterRespcycs = chkBxAutoCalcMasterRespCycs.Checked;            
            txtBxMasterRespCycs.Enabled = !chkBxAutoCalcMasterRespCycs.Checked;
            if ((chkBxAutoCalcMasterRespCycs.CheckState == CheckState.Checked) && (nProcessorID != RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID))
                {
                    // The calculator's boolean result only sets the box colour: red on failure,
                    // the normal window colour on success. In both cases the text is then
                    // refreshed from nREG_A2B_RESPCYCS, so whatever value the calculation left in
                    // lclNode is shown.
                    if (GraphUtility.AutoCalcMasterRespCycs_241x(lclNode))
                    {
                        txtBxMasterRespCycs.BackColor = System.Drawing.SystemColors.Window;
                    }
                    else
                    {
                        txtBxMasterRespCycs.BackColor = System.Drawing.Color.Red;
                    }
                    // The value is shown behind the sTabAppend prefix in general ("G") numeric
                    // format.
                    txtBxMasterRespCycs.Text = FormMain.sTabAppend + lclNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS.ToString("G");
                }
        }
        private void chkBxAutoConfigNode_CheckedChanged(object sender, System.EventArgs e)
        {
            // The flag is kept as a ushort rather than a bool: 1 when checked, 0 otherwise.
            lclNode.bEnableAutoConfig = (ushort)(chkBxAutoConfigNode.Checked ? 1 : 0);
        }
        /// <summary>
        /// Fills the master and bus I2C address boxes from a pair of FormMain strings chosen by the
        /// selected index, and sets the combo's own text to the first string of that pair.
        /// </summary>
        private void MasterAddrBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (MasterAddrBox.SelectedIndex == (int)A2BADDRESSES.MASTERI2CADDR)
            {
                textBoxAdiA2bMasterI2C.Text = FormMain.sI2CMasterAddr;
                textBoxAdiA2bBusI2C.Text = FormMain.sI2CAddr;
                
                MasterAddrBox.Text = FormMain.sI2CMasterAddr;
            }
            else if (MasterAddrBox.SelectedIndex == (int)A2BADDRESSES.SLAVEI2CADDR)
            {
                textBoxAdiA2bMasterI2C.Text = FormMain.s2403I2CMasterAddr;
                textBoxAdiA2bBusI2C.Text = FormMain.s2403I2CAddr;
                MasterAddrBox.Text = FormMain.s2403I2CMasterAddr;
            }
            else if (MasterAddrBox.SelectedIndex == (int)A2BADDRESSES.MASTER1I2CADDR)
            {
                textBoxAdiA2bMasterI2C.Text = FormMain.sI2CMaster1Addr;
                textBoxAdiA2bBusI2C.Text = FormMain.sI2CMaster1Addr2;
                MasterAddrBox.Text = FormMain.sI2CMaster1Addr;
            }
            else
            {
                // Any index not matched above, including -1 when nothing is selected, takes the
                // sI2CMaster2Addr pair.
                textBoxAdiA2bMasterI2C.Text = FormMain.sI2CMaster2Addr;
                textBoxAdiA2bBusI2C.Text = FormMain.sI2CMaster2Addr2;
                MasterAddrBox.Text = FormMain.sI2CMaster2Addr;
            }
        }
        /// <summary>
        /// Rebuilds the properties window first and then the general register view from lclNode;
        /// both calls take the field by reference, so either may replace the node the form holds
        /// before the next call sees it.
        /// </summary>
        public void btnRefresh_Click(object sender, EventArgs e)
        {
            UpdateDevicePropertiesWin(ref lclNode);
            UpdateGeneralViewRegisters(ref lclNode);
        }
        /// <summary>
        /// Shows or hides the custom node-ID group and lblReadFrm together, and mirrors the
        /// checkbox into lclNode.oCustomNodeID.bEnableNodeId.
        /// </summary>
        private void chkBox_CutmNodeId_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBox_CutmNodeId.Checked)
            {
                grpBox_CustomNodeId.Visible = true;
                lclNode.oCustomNodeID.bEnableNodeId = true;
                lblReadFrm.Visible = true;
                // The fields are refilled from the node only when the feature is switched on;
                // switching it off hides the group but leaves the stored node-ID settings as they
                // were.
                UpdateCustomNodeIdFields();
            }
            else
            {
                lblReadFrm.Visible = false;
                grpBox_CustomNodeId.Visible = false;
                lclNode.oCustomNodeID.bEnableNodeId = false;
            }
        }
        /// <summary>
        /// When reading the node ID from memory is selected, enables the memory-read controls and
        /// shows the stored ID; otherwise disables them, clears the text box and clears
        /// bReadFromMem.
        /// </summary>
        private void radioBtn_Memory_CheckedChanged(object sender, EventArgs e)
        {
            if (radioBtn_Memory.Checked)
            {
                txtBox_NodeId.Enabled = true;
                rdNodeIdString.Enabled = true;
                rdNodeIdNumber.Enabled = true;
                numUpDwn_RdMemDevAddr.Enabled = true;
                cmbBox_RdMemAddrWidth.Enabled = true;
                numUpDwn_RdMemAddr.Enabled = true;

                lclNode.oCustomNodeID.bReadFromMem = true;
                // bStringNodeId decides whether the stored bytes are shown as characters or as a
                // number, and the matching format radio button is checked to agree with it.
                if (lclNode.oCustomNodeID.bStringNodeId)
                {
                    txtBox_NodeId.Text = GetByteArrayAsCharString(lclNode.oCustomNodeID.NodeId);
                    // If the bytes turn into an empty character string, the text box shows
                    // lclNode.NodeName instead; only the box changes, not the stored NodeId.
                    if (txtBox_NodeId.Text == string.Empty)
                    {
                        txtBox_NodeId.Text = lclNode.NodeName;
                    }
                    rdNodeIdString.Checked = true;
                }
                else
                {
                    txtBox_NodeId.Text = GetByteArrayAsNumberString(lclNode.oCustomNodeID.NodeId);
                    rdNodeIdNumber.Checked = true;
                }
            }
            else
            {
                // Only the text box is cleared; lclNode.oCustomNodeID.NodeId keeps its bytes, so
                // choosing memory again shows them once more.
                txtBox_NodeId.Text = "";
                txtBox_NodeId.Enabled = false;
                rdNodeIdString.Enabled = false;
                rdNodeIdNumber.Enabled = false;
                numUpDwn_RdMemDevAddr.Enabled = false;
                cmbBox_RdMemAddrWidth.Enabled = false;
                numUpDwn_RdMemAddr.Enabled = false;
                lclNode.oCustomNodeID.bReadFromMem = false;
            }
        }
    }
}
