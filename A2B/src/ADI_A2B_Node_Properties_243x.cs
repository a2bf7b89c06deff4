/*
 * Backs part of a node properties dialog: two small records for pin function assignment and PWM
 * channel data, plus form handlers for slot auto-calculation, an "apply to other nodes" mode and
 * slave-programmed register flags. In apply mode, confirming the checkbox sets bApplyToAllNodes,
 * fills a checked list with one label per graph node and attaches the button and tab click
 * handlers, which the uncheck path removes again. The button toggles the list, and leaving it or
 * clicking the general tab hides it and updates the button icon. CheckNodeSelectedForWrite
 * rebuilds the same label format to test whether a node is checked, so every label builder must
 * stay in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Analog.Logging;

using A2B.NodeProperties;
using A2B.utility;

using System.Resources;

namespace A2B
{
    /// <summary>
    /// Per-pin function assignment: pin name and number, the selectable options, the chosen
    /// functionality and the IO numbers valid for it.
    /// </summary>
    public class FuncAssign
    {
        public string pinname;
        public string pinNumber;
        public List<string> Options;
        public string functionality;
        public List<string> IONumber; // 243x NOdes have different IO numbers depending on GPIO mode and pin. Store a list that is assigned on GPIO mode selection. 
    }

    /// <summary>
    /// Pin, channel name and phase for one PWM output.
    /// </summary>
    public class PwmInfo
    {
        public string pinname;
        public string chname;
        public string Phase;
    }

    public partial class zaltemex43xnodeproperties_win : Form
    {
        /// <summary>
        /// The checkbox is the inverse of bAutoSlotCalc, so checked means manual slots; with no
        /// StreamSettings the box changes but nothing else does.
        /// </summary>
        private void chkBxDisableSlotAutoCalc_CheckedChanged(object sender, EventArgs e)
        {
          if (ADI_A2B_SharedObjects.StreamSettings != null)
          {
            ADI_A2B_SharedObjects.StreamSettings.bAutoSlotCalc = !chkBxDisableSlotAutoCalc.Checked;
            // Runs after the flag is written, before the group boxes are switched.
            UpdateDtCtrlsForAutoCalc();
            // Manual mode unlocks both slot enhancement groups and tints the grid view to mark
            // that slots are edited by hand.
            if (chkBxDisableSlotAutoCalc.Checked)
            {
              gpBxDownSlotEnhance.Enabled = true;
              gpBxUpSlotEnhance.Enabled = true;
              tb_GviewSlotEnhance.BackColor = Color.MintCream;
            }
            else
            {
              gpBxDownSlotEnhance.Enabled = false;
              gpBxUpSlotEnhance.Enabled = false;
              tb_GviewSlotEnhance.BackColor = Color.White;
            }
          }
        }

        private void chkBxApplyToAllNodes_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBxApplyToAllNodes.Checked)
            {
                // Apply mode is entered only after the user answers Yes to the warning.
                if (SigmaMessageBox.Show(Sigmastudio_Resources.Strings.Warning_SDL_AllNodes_ChangesApplied, Sigmastudio_Resources.Strings.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    bApplyToAllNodes = true;
                    btnApplyToOtherNodes.Visible = true;
                    populateOtherNodesList();
                    // These subscriptions are paired with the removals in the uncheck branch,
                    // giving one subscription per on/off cycle.
                    btnApplyToOtherNodes.Click += btnApplyToOtherNodes_Click;

                    MainTab_GeneralView.Click += MainTab_GeneralView_Click;
                    MainTab_GeneralView.BackColor = Color.Bisque;
                }
                else
                {
                    // Detaching first stops the reset from re-entering this handler and running
                    // the uncheck branch, which would remove handlers that were never added.
                    chkBxApplyToAllNodes.CheckedChanged -= chkBxApplyToAllNodes_CheckedChanged;
                    chkBxApplyToAllNodes.Checked = false;
                    chkBxApplyToAllNodes.CheckedChanged += chkBxApplyToAllNodes_CheckedChanged;
                }
            }
            else
            {
                // Undoes every step of the enable branch and hides the node list if it was open.
                bApplyToAllNodes = false;
                btnApplyToOtherNodes.Visible = false;
                MainTab_GeneralView.BackColor = System.Drawing.SystemColors.Control;
                bOtherNodeListVisible = false;
                cklBxApplyToOtherNodes.Visible = false;
                btnApplyToOtherNodes.Click -= btnApplyToOtherNodes_Click;

                MainTab_GeneralView.Click -= MainTab_GeneralView_Click;
            }

        }

        /// <summary>
        /// Adds one entry per node in the graph, each initially checked; Contains stops duplicates
        /// when apply mode is enabled more than once.
        /// </summary>
        private void populateOtherNodesList()
        {
            for (int i = 0; i < ADI_A2B_SharedObjects.A2BGraph.Count; i++)
            {
                if (ADI_A2B_SharedObjects.A2BGraph[i] is ADI_A2B_NODE)
                {
                    ADI_A2B_NODE lclnode = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[i];

                    if (lclnode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                    {
                        // Only the low 8 bits of nID are shown, so nID 0x0103 gives "Slave 3 - "
                        // plus the node name.
                        string sNodeString = "Slave " + (lclnode.nID & 255) + " - " + lclnode.NodeName;
                        if(!cklBxApplyToOtherNodes.Items.Contains(sNodeString))
                        {
                            cklBxApplyToOtherNodes.Items.Add(sNodeString, true);
                        }
                    }
                    else
                    {
                        // Any node that is not a slave is labelled as master.
                        string sNodeString = "Master - " + lclnode.NodeName;
                        if (!cklBxApplyToOtherNodes.Items.Contains(sNodeString))
                        {
                            cklBxApplyToOtherNodes.Items.Add(sNodeString, true);
                        }
                    }
                }
            }

            // If all nodes listed, indicate this with tooltip text and change the button image to Select All
            if(cklBxApplyToOtherNodes.CheckedItems.Count == (ADI_A2B_SharedObjects.A2BGraph.Count - 1))
            {
                NodeProp_tooltip.SetToolTip(btnApplyToOtherNodes, "All other nodes listed. Click to see/change the selection");
                btnApplyToOtherNodes.BackgroundImage = A2B.Properties.Resources.OptionsAll;
            }
        }

        /// <summary>
        /// Each click flips visibility; showing sizes the list to its widest label plus 20 pixels
        /// of padding, but never narrower than 150.
        /// </summary>
        private void btnApplyToOtherNodes_Click(object sender, EventArgs e)
        {
            bOtherNodeListVisible = !bOtherNodeListVisible;
            if (bOtherNodeListVisible)
            {
                int numOfItems = cklBxApplyToOtherNodes.Items.Count;
                int width = 150;
                using (System.Drawing.Graphics graphics = cklBxApplyToOtherNodes.CreateGraphics())
                {
                    for (int i = 0; i < numOfItems; i++)
                    {
                        int itemWidth = Convert.ToInt32(graphics.MeasureString(Convert.ToString(cklBxApplyToOtherNodes.Items[i]),
                                                cklBxApplyToOtherNodes.Font).Width + 20); //add padding to the text width
                        width = Math.Max(width, itemWidth);
                    }
                }

                // The bottom edge stays fixed and the list grows upward: 4 items give a top at 516
                // - 3*16 = 468, scaled to the form's current DPI.
                cklBxApplyToOtherNodes.Location = ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(199, 516 - ((numOfItems - 1) * 16)));

                // Height allows 18 units per item before scaling, e.g. 72 for 4 items.
                cklBxApplyToOtherNodes.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new Point(width, numOfItems * 18)));

                cklBxApplyToOtherNodes.ItemCheck += cklBxApplyToOtherNodes_ItemCheck;
                cklBxApplyToOtherNodes.MouseLeave += cklBxApplyToOtherNodes_MouseLeave;

                cklBxApplyToOtherNodes.Visible = true;
            }
            else
            {
                cklBxApplyToOtherNodes.Visible = false;
            }
        }

        /// <summary>
        /// Rebuilds the label of the node this dialog edits; if the selected list item is that
        /// node, the new state is forced to Checked so it cannot be cleared.
        /// </summary>
        private void cklBxApplyToOtherNodes_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            string sNodeSelectedToApply = "";
            if(lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                sNodeSelectedToApply = "Master - ";
            }
            else
            {
                sNodeSelectedToApply = "Slave " + (lclNode.nID & 255) + " - ";
            }
            sNodeSelectedToApply += lclNode.NodeName;

            // Compares against SelectedItem, not the item at e.Index.
            string sfromListBox = Convert.ToString(cklBxApplyToOtherNodes.SelectedItem);
            if (sNodeSelectedToApply == sfromListBox)
            {
                e.NewValue = CheckState.Checked;
            }
        }

        /// <summary>
        /// Hides the list and picks the button image: fewer checked items than graph entries minus
        /// one means "some", otherwise "all".
        /// </summary>
        private void cklBxApplyToOtherNodes_MouseLeave(object sender, EventArgs e)
        {
            cklBxApplyToOtherNodes.Visible = false;
            bOtherNodeListVisible = false;

            if(cklBxApplyToOtherNodes.CheckedItems.Count < (ADI_A2B_SharedObjects.A2BGraph.Count - 1))
            {
                NodeProp_tooltip.SetToolTip(btnApplyToOtherNodes, "Some nodes listed. Click to see/change the selection");
                btnApplyToOtherNodes.BackgroundImage = A2B.Properties.Resources.OptionsSome;
            }
            else
            {
                NodeProp_tooltip.SetToolTip(btnApplyToOtherNodes, "All other nodes listed. Click to see/change the selection");
                btnApplyToOtherNodes.BackgroundImage = A2B.Properties.Resources.OptionsAll;
            }
        }

        /// <summary>
        /// Returns true only if a checked list item equals the label built here in the format
        /// populateOtherNodesList uses; any change to one format must be made to both, and an empty
        /// checked list returns false.
        /// </summary>
        private bool CheckNodeSelectedForWrite(RALDAREN_A2B_NODE_TYPE eNodeType, ushort nNodeId, string sNodeName)
        {
            string sNodeSelectedToApply = "";
            if (eNodeType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                sNodeSelectedToApply += "Master - ";
            }
            else
            {
                // The node ID is masked to its low byte, as in the list labels.
                sNodeSelectedToApply += "Slave " + (nNodeId&255) + " - ";
            }
            sNodeSelectedToApply += sNodeName;

            foreach (object checkItem in cklBxApplyToOtherNodes.CheckedItems)
            {
                string sfromListBox = Convert.ToString(checkItem);
                if (sNodeSelectedToApply == sfromListBox)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Clicking the general tab closes an open list through the mouse-leave handler, so the
        /// icon and tooltip are refreshed the same way.
        /// </summary>
        private void MainTab_GeneralView_Click(object sender, EventArgs e)
        {
            if(bOtherNodeListVisible)
            {
                cklBxApplyToOtherNodes_MouseLeave(sender, e);
            }
        }

        #region ___ A2B 3.0 Specific ___
        /// <summary>
        /// Stores 1 or 0 in nI2SReg; the CheckBox created first is replaced at once by the sender,
        /// which must be a CheckBox or the cast throws.
        /// </summary>
        private void chkbx_prgbyslv1_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox pgbylvx = new CheckBox();
            pgbylvx = (CheckBox)sender;
            if (pgbylvx.Checked)
            {
                // Checked = 1, Unchecked = 0
                lclNode.oSlvPrgRegSettings.nI2SReg = 1;
            }
            else
            {
                lclNode.oSlvPrgRegSettings.nI2SReg = 0;
            }
        }

        /// <summary>
        /// Same pattern as the other slave-programming checkboxes, writing nRateReg.
        /// </summary>
        private void chkbx_prgbyslv2_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox pgbylvx = new CheckBox();
            pgbylvx = (CheckBox)sender;
            if (pgbylvx.Checked)
            {
                // Checked = 1, Unchecked = 0
                lclNode.oSlvPrgRegSettings.nRateReg = 1;
            }
            else
            {
                lclNode.oSlvPrgRegSettings.nRateReg = 0;
            }
        }

        /// <summary>
        /// Same pattern, writing nPinConfigReg.
        /// </summary>
        private void chkbx_prgbyslv3_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox pgbylvx = new CheckBox();
            pgbylvx = (CheckBox)sender;
            if (pgbylvx.Checked)
            {
                // Checked = 1, Unchecked = 0
                lclNode.oSlvPrgRegSettings.nPinConfigReg = 1;
            }
            else
            {
                lclNode.oSlvPrgRegSettings.nPinConfigReg = 0;
            }
        }

        /// <summary>
        /// Same pattern, writing nGpioDConfigReg.
        /// </summary>
        private void chkbx_prgbyslv4_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox pgbylvx = new CheckBox();
            pgbylvx = (CheckBox)sender;
            if (pgbylvx.Checked)
            {
                // Checked = 1, Unchecked = 0
                lclNode.oSlvPrgRegSettings.nGpioDConfigReg = 1;
            }
            else
            {
                lclNode.oSlvPrgRegSettings.nGpioDConfigReg = 0;
            }
        }


        #endregion
    }
}
