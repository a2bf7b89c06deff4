/*
 * Keeps node-property controls consistent with a node's fields. The local-power checkbox follows
 * the node type and bLocalPowered. The high-power switch list is rebuilt from the part number and
 * the selected silicon revision, then reselected from nHighPwrSwitchCfg. Two inverse lookups
 * convert TDM mode names to and from codes 0 to 7.
 */
using A2B.NodeProperties;
using System.Windows.Forms;

namespace A2B.prop_win
{
    /// <summary>
    /// Static helpers that keep node property controls in step with an RALDAREN_A2B_NODE: the
    /// local-power checkbox, the high-power switch list and the TDM mode name/value translation.
    /// </summary>
    internal static class raldaren_a2b_nodePropUtility
    {
        /// <summary>
        /// Master nodes lock the checkbox and slave nodes unlock it; other node types leave Enabled
        /// as it was. Either way, the last line sets Checked from bLocalPowered.
        /// </summary>
        public static void UpdateChkBxLclPwrdBasedOnA2BNodeType(ADI_A2B_NODE lclNode, CheckBox chkBxLclPwrd)
        {
            if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                chkBxLclPwrd.Checked = true;
                chkBxLclPwrd.Enabled = false;
            }
            else if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
            {
                chkBxLclPwrd.Checked = false;
                chkBxLclPwrd.Enabled = true;
            }

            chkBxLclPwrd.Checked = (lclNode.bLocalPowered != 0);
        }

        /// <summary>
        /// cmbBoxVersion must have a selected item, since its text is read in each branch. The list
        /// is cleared and refilled by the branch matching the part and revision. For AD2431 and
        /// AD2433, the strings "Si Rev 1.1" and "Si Rev 1.3" match no branch and leave the list
        /// empty, as does any unrecognised revision text.
        /// </summary>
        public static void UpdateHighPwrSwitchCfgBasedOnA2BNodeAndSiRev(ADI_A2B_NODE lclNode, ComboBox cmbBoxVersion, ComboBox cmbBoxExpHpSwCfg)
        {
            // Clears the list in one step, which raises no SelectedIndexChanged; under Mono,
            // removing the selected item alone raises it with nothing selected.
            cmbBoxExpHpSwCfg.Items.Clear();

            switch (lclNode.ePartNum)
            {
                case RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2431:
                case RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2433:
                    // no Si Rev 1.1 for AD2431/AD2433
                    if (cmbBoxVersion.SelectedItem.ToString() == "Si Rev 1.0")
                    {
                        AddCfgForRev10(lclNode, cmbBoxExpHpSwCfg);
                    }
                    else if (cmbBoxVersion.SelectedItem.ToString() == "Si Rev 1.2")
                    {
                        AddCfgForRev12(lclNode, cmbBoxExpHpSwCfg);
                    }
                    else if (cmbBoxVersion.SelectedItem.ToString() == "Custom/Other/Unknown")
                    {
                        AddCfgForRev00(lclNode, cmbBoxExpHpSwCfg);
                    }
                    break;

                case RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2432:
                case RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2435:
                default:
                    if (cmbBoxVersion.SelectedItem.ToString() == "Si Rev 1.0")
                    {
                        AddCfgForRev10(lclNode, cmbBoxExpHpSwCfg);
                    }
                    else if (cmbBoxVersion.SelectedItem.ToString() == "Si Rev 1.1")
                    {
                        AddCfgForRev11(lclNode, cmbBoxExpHpSwCfg);
                    }
                    else if (cmbBoxVersion.SelectedItem.ToString() == "Si Rev 1.2")
                    {
                        AddCfgForRev12(lclNode, cmbBoxExpHpSwCfg);
                    }
                    else if (cmbBoxVersion.SelectedItem.ToString() == "Si Rev 1.3")
                    {
                        AddCfgForRev13(lclNode, cmbBoxExpHpSwCfg);
                    }
                    else if (cmbBoxVersion.SelectedItem.ToString() == "Custom/Other/Unknown")
                    {
                        AddCfgForRev00(lclNode, cmbBoxExpHpSwCfg);
                    }
                    break;
            }

            // Codes 0, 1 and 4 name a list item; codes 2, 3 and others leave the selection as the
            // revision helper set it. Example: code 4 with Si Rev 1.0 is rewritten to 1, which
            // selects the "01" text, but that item is not in the list, so nothing is selected.
            string switchCfgItem = null;
            switch (lclNode.nHighPwrSwitchCfg)
            {
                case 0: switchCfgItem = @"00 - High-Power Switch pins unconnected (11V)"; break;
                case 1: switchCfgItem = @"01 - LGP output pin unused"; break;
                case 2:
                case 3: break;
                case 4: switchCfgItem = @"11 - LGP and SWDN_B are used"; break;
            }
            if (switchCfgItem != null && cmbBoxExpHpSwCfg.Items.Contains(switchCfgItem))
            {
                cmbBoxExpHpSwCfg.SelectedItem = switchCfgItem;
            }
        }

        /// <summary>
        /// Besides filling the list, this writes back to the node, turning code 4 into 1.
        /// </summary>
        public static void AddCfgForRev10(ADI_A2B_NODE lclNode, ComboBox cmbBoxExpHpSwCfg)
        {
            cmbBoxExpHpSwCfg.Items.Add(@"00 - High-Power Switch pins unconnected (11V)");

            if (lclNode.nHighPwrSwitchCfg == 4)
            {
                lclNode.nHighPwrSwitchCfg = 1;
            }
        }
        /// <summary>
        /// Selects the only item it adds; the node's code is not changed here.
        /// </summary>
        public static void AddCfgForRev11(ADI_A2B_NODE lclNode, ComboBox cmbBoxExpHpSwCfg)
        {
            cmbBoxExpHpSwCfg.Items.Add(@"11 - LGP and SWDN_B are used");
            cmbBoxExpHpSwCfg.SelectedItem = @"11 - LGP and SWDN_B are used";
        }
        public static void AddCfgForRev12(ADI_A2B_NODE lclNode, ComboBox cmbBoxExpHpSwCfg)
        {
            cmbBoxExpHpSwCfg.Items.Add(@"00 - High-Power Switch pins unconnected (11V)");

            if (lclNode.nHighPwrSwitchCfg == 4)
            {
                lclNode.nHighPwrSwitchCfg = 1;
            }
        }
        public static void AddCfgForRev13(ADI_A2B_NODE lclNode, ComboBox cmbBoxExpHpSwCfg)
        {
            cmbBoxExpHpSwCfg.Items.Add(@"11 - LGP and SWDN_B are used");
            cmbBoxExpHpSwCfg.SelectedItem = @"11 - LGP and SWDN_B are used";
        }
        /// <summary>
        /// Offers all three choices and selects none, leaving selection to the code lookup in the
        /// caller.
        /// </summary>
        public static void AddCfgForRev00(ADI_A2B_NODE lclNode, ComboBox cmbBoxExpHpSwCfg)
        {
            cmbBoxExpHpSwCfg.Items.Add(@"00 - High-Power Switch pins unconnected (11V)");
            cmbBoxExpHpSwCfg.Items.Add(@"01 - LGP output pin unused");
            cmbBoxExpHpSwCfg.Items.Add(@"11 - LGP and SWDN_B are used");
        }

        /// <summary>
        /// Matching is exact and case-sensitive; any unknown name returns 0, the same code as
        /// "Stereo I2S".
        /// </summary>
        public static int TdmBitBifeldForSelectedItem(string TdmMode)
        {
            int retVal = 0;

            switch (TdmMode)
            {
                case @"Stereo I2S":
                    retVal = 0;
                    break;
                case @"TDM2":
                    retVal = 1;
                    break;
                case @"TDM4":
                    retVal = 2;
                    break;
                case @"TDM8":
                    retVal = 3;
                    break;
                case @"TDM16":
                    retVal = 4;
                    break;
                case @"TDM32":
                    retVal = 5;
                    break;
                case @"TDM32 Mirror":
                    retVal = 6;
                    break;
                case @"TDM48":
                    retVal = 7;
                    break;
                default:
                    retVal = 0;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Inverse of TdmBitBifeldForSelectedItem for 0 to 7, so each name converts to a code and
        /// back unchanged. Any other code returns an empty string.
        /// </summary>
        public static string SelectedItemForTDMMode(int TdmMode)
        {
            string retVal = "";

            switch (TdmMode)
            {
                case 0:
                    retVal = "Stereo I2S";
                    break;
                case 1:
                    retVal = "TDM2";
                    break;
                case 2:
                    retVal = "TDM4";
                    break;
                case 3:
                    retVal = "TDM8";
                    break;
                case 4:
                    retVal = "TDM16";
                    break;
                case 5:
                    retVal = "TDM32";
                    break;
                case 6:
                    retVal = "TDM32 Mirror";
                    break;
                case 7:
                    retVal = "TDM48";
                    break;
                default:
                    retVal = "";
                    break;
            }

            return retVal;
        }        
    }
}
