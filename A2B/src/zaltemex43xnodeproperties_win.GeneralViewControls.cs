/*
 * Fills the General View tab of the SE-Mono node properties form from a node's stored register
 * values, and formats 16-bit control register values into text boxes. PopulateGeneralViewControls
 * detaches the custom General View handlers, runs the configuration, slot, audio, GPIO and node-ID
 * helpers, and decodes the interrupt mask registers into ENABLED/DISABLED buttons. It also trims
 * the silicon-version list for the part number and selects the version matching the VERSION
 * register, then reattaches the handlers as its last step. Slave programming flags and the version
 * come from this.lclNode, while interrupt masks, node type and part number come from the nNode
 * argument. UpdateRegCtrlColor picks a text colour from a register's high byte and writes only its
 * low byte back and into the box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ADI_A2B_Analyzer;
using A2B.NodeProperties;
using A2B.prop_win;

namespace A2B
{
    /// <summary>
    /// Summary description for zaltemex43xnodeproperties_win.
    /// This form is used for configuration A2B SE-Mono NODES - AD2431, AD2432, AD2433 and AD2434
    /// </summary>
    public partial class zaltemex43xnodeproperties_win : Form
    {
        /// <summary>
        /// This method populates All A2B slave/master node(AD2431 to AD2434) tab controls - 
        /// GENERAL VIEW with the eFUSE programmed values
        /// </summary>
        /// <param name="nNode">pointer to A2B node to read register value</param>
        private void PopulateGeneralViewControls(ref ADI_A2B_NODE nNode)
        {
            // All control updates below run between this detach and the
            // AssignCustomEvents_GeneralView call at the end, so the custom handlers are off while
            // values are set here; an exception thrown before the end skips the reattachment.
            RemoveCustomEvents_GeneralView();
            PopulateAD243xGeneralView();

            // The four "programmed by slave" check boxes are set only for slave nodes, and from
            // this.lclNode rather than nNode; for other node types they keep their previous state.
            // A flag value of exactly 1 checks a box, and any other value, such as 0 or 2, clears
            // it.
            if (nNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
            {
                if (this.lclNode.oSlvPrgRegSettings.nI2SReg == 1)
                    chkbx_prgbyslvAud.Checked = true;
                else
                    chkbx_prgbyslvAud.Checked = false;

                if (this.lclNode.oSlvPrgRegSettings.nRateReg == 1)
                    chkbx_prgbyslv2.Checked = true;
                else
                    chkbx_prgbyslv2.Checked = false;

                if (this.lclNode.oSlvPrgRegSettings.nPinConfigReg == 1)
                    chkbx_prgbyslv3.Checked = true;
                else
                    chkbx_prgbyslv3.Checked = false;

                if (this.lclNode.oSlvPrgRegSettings.nGpioDConfigReg == 1)
                    chkbx_prgbyslv4.Checked = true;
                else
                    chkbx_prgbyslv4.Checked = false;
            }
            
            // These helpers run after the slave check boxes and before the interrupt buttons, so
            // their controls are filled by the time the mask decoding starts.
            updateConfigControlGV(ref nNode);
            populateSlotConfigGV();
            UpdateAudioConfig(ref nNode);

            //minutiae - update interrupt registers - mask registers
            //A2B_REG_INTMSK0 - Read register value
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x1) != 0x00)
            {
                // INTMSK0 is decoded one bit per button: a set bit shows ENABLED on light green, a
                // clear bit shows DISABLED on light coral. For example, a mask of 0x25 sets bits
                // 0, 2 and 5, enabling HeaderCountError, CRCError and BitErrorCountOverflowError
                // and disabling DataDecodingError, DataParityError, PowerError and SRFMiss.
                bt_HeaderCountError.Text = zaltemex43xnodeproperties_win.ENABLED;
                bt_HeaderCountError.BackColor = Color.LightGreen;
            }
            else
            {
                bt_HeaderCountError.Text = zaltemex43xnodeproperties_win.DISABLED;
                bt_HeaderCountError.BackColor = Color.LightCoral;
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x2) != 0x00)
            {
                bt_DataDecodingError.Text = zaltemex43xnodeproperties_win.ENABLED;
                bt_DataDecodingError.BackColor = Color.LightGreen;
            }
            else
            {
                bt_DataDecodingError.Text = zaltemex43xnodeproperties_win.DISABLED;
                bt_DataDecodingError.BackColor = Color.LightCoral;
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x4) != 0x00)
            {
                bt_CRCError.Text = zaltemex43xnodeproperties_win.ENABLED;
                bt_CRCError.BackColor = Color.LightGreen;
            }
            else
            {
                bt_CRCError.Text = zaltemex43xnodeproperties_win.DISABLED;
                bt_CRCError.BackColor = Color.LightCoral;
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x8) != 0x00)
            {
                bt_DataParityError.Text = zaltemex43xnodeproperties_win.ENABLED;
                bt_DataParityError.BackColor = Color.LightGreen;
            }
            else
            {
                bt_DataParityError.Text = zaltemex43xnodeproperties_win.DISABLED;
                bt_DataParityError.BackColor = Color.LightCoral;
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x10) != 0x00)
            {
                bt_PowerError.Text = zaltemex43xnodeproperties_win.ENABLED;
                bt_PowerError.BackColor = Color.LightGreen;
            }
            else
            {
                bt_PowerError.Text = zaltemex43xnodeproperties_win.DISABLED;
                bt_PowerError.BackColor = Color.LightCoral;
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x20) != 0x00)
            {
                bt_BitErrorCountOverflowError.Text = zaltemex43xnodeproperties_win.ENABLED;
                bt_BitErrorCountOverflowError.BackColor = Color.LightGreen;
            }
            else
            {
                bt_BitErrorCountOverflowError.Text = zaltemex43xnodeproperties_win.DISABLED;
                bt_BitErrorCountOverflowError.BackColor = Color.LightCoral;
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x40) != 0x00)
            {
                // Bit 6 is the last INTMSK0 bit decoded for every node type; bit 7 is shown
                // further down, only for nodes that are not masters.
                bt_SRFMiss.Text = zaltemex43xnodeproperties_win.ENABLED;
                bt_SRFMiss.BackColor = Color.LightGreen;
            }
            else
            {
                bt_SRFMiss.Text = zaltemex43xnodeproperties_win.DISABLED;
                bt_SRFMiss.BackColor = Color.LightCoral;
            }

            // Master nodes show INTMSK2 bits 0 to 3, while the else branch, taken for slaves and
            // any other non-master type, shows INTMSK0 bit 7. Buttons on the branch not taken are
            // not touched and keep whatever they last showed.
            if (nNode.eType==RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                /* minutiae - update interrupt registers - mask registers
               //A2B_REG_INTMSK2 - Read register value*/
                if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0x1) != 0x00)
                {
                    // With an INTMSK2 value of 0x09, bits 0 and 3 are set, so DiscoveryCompletion
                    // and SlaveInterrupt show ENABLED, while I2CError and InterruptFrameCRCError
                    // show DISABLED.
                    bt_DiscoveryCompletion.Text = zaltemex43xnodeproperties_win.ENABLED;
                    bt_DiscoveryCompletion.BackColor = Color.LightGreen;
                }
                else
                {
                    bt_DiscoveryCompletion.Text = zaltemex43xnodeproperties_win.DISABLED;
                    bt_DiscoveryCompletion.BackColor = Color.LightCoral;
                }

                if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0x2) != 0x00)
                {
                    bt_I2CError.Text = zaltemex43xnodeproperties_win.ENABLED;
                    bt_I2CError.BackColor = Color.LightGreen;
                }
                else
                {
                    bt_I2CError.Text = zaltemex43xnodeproperties_win.DISABLED;
                    bt_I2CError.BackColor = Color.LightCoral;
                }

                if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0x4) != 0x00)
                {
                    bt_InterruptFrameCRCError.Text = zaltemex43xnodeproperties_win.ENABLED;
                    bt_InterruptFrameCRCError.BackColor = Color.LightGreen;
                }
                else
                {
                    bt_InterruptFrameCRCError.Text = zaltemex43xnodeproperties_win.DISABLED;
                    bt_InterruptFrameCRCError.BackColor = Color.LightCoral;
                }

                if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0x8) != 0x00)
                {
                    bt_SlaveInterrupt.Text = zaltemex43xnodeproperties_win.ENABLED;
                    bt_SlaveInterrupt.BackColor = Color.LightGreen;
                }
                else
                {
                    bt_SlaveInterrupt.Text = zaltemex43xnodeproperties_win.DISABLED;
                    bt_SlaveInterrupt.BackColor = Color.LightCoral;
                }
            }
            /* minutiae - update interrupt registers - mask registers
            //A2B_REG_INTMSK0 - Read register value*/
            else
            {
                if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x80) != 0x00)
                {
                    // Bit 0x80 of INTMSK0 drives the SRF CRC error button only on this non-master
                    // path.
                    bt_SRFCRCError.Text = zaltemex43xnodeproperties_win.ENABLED;
                    bt_SRFCRCError.BackColor = Color.LightGreen;
                }
                else
                {
                    bt_SRFCRCError.Text = zaltemex43xnodeproperties_win.DISABLED;
                    bt_SRFCRCError.BackColor = Color.LightCoral;
                }
            }
            

            /*interrupt mask 1 update - this is same for slave/master */

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x0001) != 0x00)
            {
                // The low eight bits of INTMSK1 map in order to IO0 through IO7 for both masters
                // and slaves, and bits above 0x80 are not displayed. For example, a mask of 0x0081
                // enables IO0 and IO7 and disables IO1 to IO6.
                bt_IO0.Text = zaltemex43xnodeproperties_win.ENABLED;
                bt_IO0.BackColor = Color.LightGreen;
            }
            else
            {
                bt_IO0.Text = zaltemex43xnodeproperties_win.DISABLED;
                bt_IO0.BackColor = Color.LightCoral;
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x0002) != 0x00)
            {
                bt_IO1.Text = zaltemex43xnodeproperties_win.ENABLED;
                bt_IO1.BackColor = Color.LightGreen;
            }
            else
            {
                bt_IO1.Text = zaltemex43xnodeproperties_win.DISABLED;
                bt_IO1.BackColor = Color.LightCoral;
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x0004) != 0x00)
            {
                bt_IO2.Text = zaltemex43xnodeproperties_win.ENABLED;
                bt_IO2.BackColor = Color.LightGreen;
            }
            else
            {
                bt_IO2.Text = zaltemex43xnodeproperties_win.DISABLED;
                bt_IO2.BackColor = Color.LightCoral;
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x0008) != 0x00)
            {
                bt_IO3.Text = zaltemex43xnodeproperties_win.ENABLED;
                bt_IO3.BackColor = Color.LightGreen;
            }
            else
            {
                bt_IO3.Text = zaltemex43xnodeproperties_win.DISABLED;
                bt_IO3.BackColor = Color.LightCoral;
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x0010) != 0x00)
            {
                bt_IO4.Text = zaltemex43xnodeproperties_win.ENABLED;
                bt_IO4.BackColor = Color.LightGreen;
            }
            else
            {
                bt_IO4.Text = zaltemex43xnodeproperties_win.DISABLED;
                bt_IO4.BackColor = Color.LightCoral;
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x0020) != 0x00)
            {
                bt_IO5.Text = zaltemex43xnodeproperties_win.ENABLED;
                bt_IO5.BackColor = Color.LightGreen;
            }
            else
            {
                bt_IO5.Text = zaltemex43xnodeproperties_win.DISABLED;
                bt_IO5.BackColor = Color.LightCoral;
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x0040) != 0x00)
            {
                bt_IO6.Text = zaltemex43xnodeproperties_win.ENABLED;
                bt_IO6.BackColor = Color.LightGreen;
            }
            else
            {
                bt_IO6.Text = zaltemex43xnodeproperties_win.DISABLED;
                bt_IO6.BackColor = Color.LightCoral;
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x0080) != 0x00)
            {
                bt_IO7.Text = zaltemex43xnodeproperties_win.ENABLED;
                bt_IO7.BackColor = Color.LightGreen;
            }
            else
            {
                bt_IO7.Text = zaltemex43xnodeproperties_win.DISABLED;
                bt_IO7.BackColor = Color.LightCoral;
            }
            /*minutiae - update GPIO pin configuration */
            UpdateGPIOPinConfigGView();
            // The GPIO pin and GPIOD views are refreshed after the interrupt buttons and before
            // the version list is trimmed.
            UpdateGPIODGeneralView();
            /*Similar to AD2434 - this code is to remove silicon revision options which are not applicable to 
             * N1
             * AD2433-N1 and AD2431-N1 
             */
            cmBx_Version.Items.Remove(ADI_A2B_Analyzer.Constsettings.A2B_REG_VERSIONS[0]);
            // A2B_REG_VERSIONS[0] has just been removed from the version list for every part.
            // AD2431 and AD2433 also lose indexes 1 and 3, while AD2432 and the final branch keep
            // them.
            if (nNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2431)
            {
                txtBx_Product.Text = ADI_A2B_Analyzer.Constsettings.A2B_PART_NUM[ADI_A2B_Analyzer.Constsettings.AD2431_N0_OFFSET];
                // All four part branches set the same cable length maximum of 15, so this limit
                // does not depend on the part.
                this.nup_CableLen.Maximum = 15;
                cmBx_Version.Items.Remove(ADI_A2B_Analyzer.Constsettings.A2B_REG_VERSIONS[1]);
                cmBx_Version.Items.Remove(ADI_A2B_Analyzer.Constsettings.A2B_REG_VERSIONS[3]);
            }

            else if (nNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2432)
            {
                // The AD2432 branch changes only the product text and the cable limit; the version
                // list keeps every entry except index 0.
                txtBx_Product.Text = ADI_A2B_Analyzer.Constsettings.A2B_PART_NUM[ADI_A2B_Analyzer.Constsettings.AD2432_OFFSET];
                this.nup_CableLen.Maximum = 15;
                //Currently AD2432-N0/AD2432-N1 has same version numbers -No need to hide it.
            }
            else if (nNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2433)
            {
                txtBx_Product.Text = ADI_A2B_Analyzer.Constsettings.A2B_PART_NUM[ADI_A2B_Analyzer.Constsettings.AD2433_N0_OFFSET];
                this.nup_CableLen.Maximum = 15;
                cmBx_Version.Items.Remove(ADI_A2B_Analyzer.Constsettings.A2B_REG_VERSIONS[1]);
                cmBx_Version.Items.Remove(ADI_A2B_Analyzer.Constsettings.A2B_REG_VERSIONS[3]);
            }
            else
            {
                // This else catches every part number other than AD2431, AD2432 and AD2433, so any
                // such part shows the AD2434 product name.
                txtBx_Product.Text = ADI_A2B_Analyzer.Constsettings.A2B_PART_NUM[ADI_A2B_Analyzer.Constsettings.AD2434_OFFSET];
                this.nup_CableLen.Maximum = 15;
            }
            // Only the low byte of the stored VERSION register is compared. 0x10 to 0x13 select
            // A2B_VERSIONS[0] to [3], and 0x00 selects [4]. For example, 0x0112 masks to 0x12 and
            // selects A2B_VERSIONS[2]. Any other value leaves the current selection unchanged.
            if ((this.lclNode.oProperties.nIDRegister.nREG_A2B_VERSION & 0xFF) == 0x10)
            {
                cmBx_Version.SelectedItem = ADI_A2B_Analyzer.Constsettings.A2B_VERSIONS[0];
            }
            else if ((this.lclNode.oProperties.nIDRegister.nREG_A2B_VERSION & 0xFF) == 0x11)
            {
                cmBx_Version.SelectedItem = ADI_A2B_Analyzer.Constsettings.A2B_VERSIONS[1];
            }
            else if ((this.lclNode.oProperties.nIDRegister.nREG_A2B_VERSION & 0xFF) == 0x12)
            {
                cmBx_Version.SelectedItem = ADI_A2B_Analyzer.Constsettings.A2B_VERSIONS[2];
            }
            else if ((this.lclNode.oProperties.nIDRegister.nREG_A2B_VERSION & 0xFF) == 0x13)
            {
                cmBx_Version.SelectedItem = ADI_A2B_Analyzer.Constsettings.A2B_VERSIONS[3];
            }
            else if ((this.lclNode.oProperties.nIDRegister.nREG_A2B_VERSION & 0xFF) == 0x00)
            {
                cmBx_Version.SelectedItem = ADI_A2B_Analyzer.Constsettings.A2B_VERSIONS[4];
            }
            // AD2431 and AD2432 show a capability of "0"; every other part shows
            // A2B_REG_CAPABILITY[1].
            if (nNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2431 || nNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2432)
            {
                txtBx_Capability.Text = "0";
            }
            else
            {
                txtBx_Capability.Text = ADI_A2B_Analyzer.Constsettings.A2B_REG_CAPABILITY[1];
            }
            // The authentication check box mirrors the flag on this.lclNode, not on the nNode
            // argument.
            chkBox_IgnoreTranscvrAuth.Checked = this.lclNode.bIgnoreNodeAuthentication;
            // This helper is given cmBx_Version, so it runs after the version list has been
            // trimmed and its selection set above. Moving it earlier would hand it the previous
            // selection.
            A2B.prop_win.raldaren_a2b_nodePropUtility.UpdateHighPwrSwitchCfgBasedOnA2BNodeAndSiRev(lclNode, this.cmBx_Version, this.cmbBoxExpHpSwCfg);
            UpdateCustomNodeIdFields();
            UpdateRRCTLClkOutGV();
            // The GPIOD handler is invoked directly only when that tab is the one currently
            // selected, so its view is refreshed while the user is looking at it.
            if (tabCntrl_GeneralView.SelectedTab.Name == zaltemex43xnodeproperties_win.GPIOD_GENERAL_VIEW_TAB)
            {
            this.tb_GviewGPIOD_Click();
            }
            // Reattaching the handlers is the final step; every control value set above is already
            // in place before the handlers can respond to later changes.
            AssignCustomEvents_GeneralView();
        }

        /// <summary>
        /// This method Control Register background based on the data, if MSB is 0xFF - confiuration is disabled
        /// At initializing time - we need to check the control registers to set background colors with this message
        /// LessDelay - designated by color code AARRGGBB.AA - 255Hex, RR- FF Hex, GG-00, FF-00,; MSB- 0xFF- Less clock count
        /// MSB- 0xF0- higher Cable delay, ; 0x00- No LESS delay
        /// </summary>
        /// 
        /// <param name="Regval">16 bit register content to verify on message</param>
        /// <param name="txtBx">textbox pointer to update background color</param>
        private void UpdateRegCtrlColor(ref UInt16 Regval, ref TextBox txtBx)
        {
            // Only the high byte picks the text colour: 0xFF gives red, 0xF0 gives blue, and any
            // other high byte, including 0x00, gives black. The code sets ForeColor, not
            // BackColor.
            if (((Regval & 0xFF00) >> 8) == 0xFF)
            {
                txtBx.ForeColor = Color.Red;
            }
            else if (((Regval & 0xFF00) >> 8) == 0xF0)
            {
                txtBx.ForeColor = Color.Blue;
            }
            else
            {
                txtBx.ForeColor = Color.Black;
            }

            // Because Regval is passed by ref, the caller's variable keeps only the low byte after
            // this call. For example, 0xF03C turns the text blue, leaves Regval at 0x3C and shows
            // "0x3C". A value of 0x0005 shows "0x5" in black, since the format adds no leading
            // zeros.
            Regval = (UInt16)(Regval & 0x00FF);
            txtBx.Text = "0x" + string.Format("{0:X}", Regval);
        }
    }
}
