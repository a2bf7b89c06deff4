/*
 * Works out which GPIO pins of an A2B node are already taken by other pin functions, and adjusts a
 * node-properties form for AD2428-specific fields. updateGPIOPinMuxRestrictions reads the node's
 * pin I/O and I2C/I2S/PDM register values into the gpioMuxInfo masks. It can also clear the
 * alternate PDM clock bit in PDMCTL2. FixFunctionalityForGPIOs calls it on lclNode and uses the
 * masks to lock or trim the GPIO1 to GPIO7 combo boxes and their tooltips.
 * UpdateForAD2428SpecificFields is layout work: it shows chip ID and PDM controls, moves and
 * scales them by the form's CurrentAutoScaleDimensions, and inserts the analog tuning tab.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using A2B.utility;

namespace A2B
{
    public partial class zaltemex42xnodeproperties_win : Form
    {
        /// <summary>
        /// Rebuilds gpioMuxInfo from the node's register values, setting a mask to 1 for each pin
        /// function whose enable bit is set. It changes the node itself when the alternate PDM
        /// clock is on with no PDM channel. So callers see a mask state, and possibly a PDMCTL2
        /// value, that matches the registers as they stand now.
        /// </summary>
        private void updateGPIOPinMuxRestrictions(NodeProperties.ADI_A2B_NODE pNode)
        {
            // Starts from cleared masks so a bit cleared since the last call no longer reserves
            // its pin; without this, masks would only ever be added.
            pNode.gpioMuxInfo.clearAllMasks();

            // Bit 0x80 of each CLKxCFG register sets the matching clock-out mask, which later
            // locks GPIO1 or GPIO2.
            if ((pNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x80) != 0)
            {
                pNode.gpioMuxInfo.ClkOut1Mask = 1;
            }
            if ((pNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x80) != 0)
            {
                pNode.gpioMuxInfo.ClkOut2Mask = 1;
            }
            if ((pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x01) != 0)
            {
                pNode.gpioMuxInfo.Tx0Mask = 1;
            }
            if ((pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x02) != 0)
            {
                pNode.gpioMuxInfo.Tx1Mask = 1;
            }
            // Tx1Mask has two sources: I2SCFG bit 0x02 above, or I2SGCFG bit 0x08 here. Either one
            // alone is enough to set it.
            if ((pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x08) != 0)
            {
                pNode.gpioMuxInfo.Tx1Mask = 1;
            }
            // PDMCTL bit 0x01 marks PDM0 and bit 0x04 (below) marks PDM1;
            // UpdateForAD2428SpecificFields tests the same two bits to enable the alternate PDM
            // clock checkbox.
            if ((pNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x01) != 0)
            {
                pNode.gpioMuxInfo.PDM0Mask = 1;
            }

            if ((pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x10) != 0)
            {
                pNode.gpioMuxInfo.Rx0Mask = 1;
            }
            if ((pNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x04) != 0)
            {
                pNode.gpioMuxInfo.PDM1Mask = 1;
            }

            if ((pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x20) != 0)
            {
               pNode.gpioMuxInfo.Rx1Mask = 1;
            }

            //The AD2428W has a limitation that in order to use the alternative PDM clock function, at least one of
            //the PDM channels must be enabled.  If no PDM channels are enabled, then disable the alternative PDM
            //clock enable bit and clear the PDM_GPIO restriction.
            //If other checkbox changes in the tool, the properties must be written for these checkboxes
            //to effectuate accordingly the new code written here.
            if ((pNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0x10) != 0)
            {
                // Needs the PDM masks computed above, so this block must stay after the PDMCTL
                // checks.
                if((pNode.gpioMuxInfo.PDM0Mask == 1) || (pNode.gpioMuxInfo.PDM1Mask == 1) )
                {
                    // Alternate clock requested with at least one PDM channel on, so GPIO7 is
                    // reserved for it.
                    pNode.gpioMuxInfo.PDMAltClkMask = 1;
                }
                else
                {
                    // No PDM channel is on, so the alternate clock request is dropped in both the
                    // mask and the register itself.
                    pNode.gpioMuxInfo.PDMAltClkMask = 0;
                    // Masking with 0xEF clears only bit 0x10 in the low byte; for example PDMCTL2
                    // = 0x13 becomes 0x03.
                    pNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 &= 0xEF;
                }


            }
        }

        /// <summary>
        /// Refreshes the GPIO combo boxes and label tooltips from the current masks. It is meant to
        /// run again after register-related changes. Each pin is first reset to an empty tooltip
        /// and an enabled box, so a lock from an earlier run does not stick. Then a set mask
        /// disables the box with an explanatory tooltip, and a clear mask removes that function's
        /// entry from the list. Items.Remove does nothing when the entry is already gone, so repeat
        /// calls are harmless.
        /// </summary>
        private void FixFunctionalityForGPIOs()
        {
            string strError = "GPIO already used for. ";
            string strRequired = "Required for correct functionality.";

            // Must come first: every check below reads the masks this call rebuilds from lclNode.
            updateGPIOPinMuxRestrictions(lclNode);
            NodeProp_tooltip.SetToolTip(lb_GPIO1, "");
            CmbBx_GPIO1.Enabled = true;

            //First we set the tool tip, the erase the item in the combox list if the mask is set
            //in the logical node because it is no longer a selectable item.
            if (lclNode.gpioMuxInfo.ClkOut1Mask == 1)
            {

                NodeProp_tooltip.SetToolTip(lb_GPIO1, "Clock Out1 already enabled,  GPIO has no functionality.");
                CmbBx_GPIO1.Enabled = false;
            }
            else
            {
                CmbBx_GPIO1.Items.Remove("CLKOUT1");
            }

            NodeProp_tooltip.SetToolTip(lb_GPIO2, "");
            CmbBx_GPIO2.Enabled = true;
            if (lclNode.gpioMuxInfo.ClkOut2Mask == 1)
            {
                NodeProp_tooltip.SetToolTip(lb_GPIO2, "Clock Out2 already enabled,  GPIO has no functionality.");
                CmbBx_GPIO2.Enabled = false;
            }
            else
            {
                CmbBx_GPIO2.Items.Remove("CLKOUT1");
            }

            NodeProp_tooltip.SetToolTip(lb_GPIO3, "");
            CmbBx_GPIO3.Enabled = true;
            if (lclNode.gpioMuxInfo.Tx0Mask == 1)
            {
                NodeProp_tooltip.SetToolTip(lb_GPIO3, strError + "Tx0." + strRequired);
                CmbBx_GPIO3.Enabled = false;

            }
            else
            {
                CmbBx_GPIO3.Items.Remove("Tx0");
            }

            NodeProp_tooltip.SetToolTip(lb_GPIO4, "");
            CmbBx_GPIO4.Enabled = true;
            if (lclNode.gpioMuxInfo.Tx1Mask == 1)
            {
                NodeProp_tooltip.SetToolTip(lb_GPIO4, strError + "Tx1." + strRequired);
                CmbBx_GPIO4.Enabled = false;

            }
            else
            {
                CmbBx_GPIO4.Items.Remove("Tx1");
            }

            //  If Tx1 is used as external source, then it will be 
            if ((lclNode.gpioMuxInfo.Tx1Mask == 1))
            {
                NodeProp_tooltip.SetToolTip(lb_GPIO4, strError + "Tx1 Ext." + strRequired);
                CmbBx_GPIO4.Enabled = false;
            }

            NodeProp_tooltip.SetToolTip(lb_GPIO5, "");
            CmbBx_GPIO5.Enabled = true;
            if (lclNode.gpioMuxInfo.PDM0Mask == 1)
            {
                NodeProp_tooltip.SetToolTip(lb_GPIO5, strError + "PDM0." + strRequired);
                CmbBx_GPIO5.Enabled = false;
            }
            else
            {
                CmbBx_GPIO5.Items.Remove("PDM0");
            }


            // GPIO5 is shared by PDM0 and Rx0, and both checks run. If both masks are set, the
            // Rx0/PDM0 tooltip written here replaces the PDM0 one. Each unset mask removes only
            // its own list entry.
            if ((lclNode.gpioMuxInfo.Rx0Mask == 1))
            {
                NodeProp_tooltip.SetToolTip(lb_GPIO5, strError + "Rx0/PDM0." + strRequired);
                CmbBx_GPIO5.Enabled = false;
            }
            else
            {
                CmbBx_GPIO5.Items.Remove("Rx0");
            }

            NodeProp_tooltip.SetToolTip(lb_GPIO6, "");
            CmbBx_GPIO6.Enabled = true;
            if (lclNode.gpioMuxInfo.PDM1Mask == 1)
            {
                NodeProp_tooltip.SetToolTip(lb_GPIO6, strError + "PDM1" + strRequired);
                CmbBx_GPIO6.Enabled = false;
            }
            else
            {
                CmbBx_GPIO6.Items.Remove("PDM1");
            }

            // GPIO6 follows the same pattern for PDM1 and Rx1, and the Rx1/PDM1 tooltip wins when
            // both masks are set.
            if ((lclNode.gpioMuxInfo.Rx1Mask == 1))
            {
                NodeProp_tooltip.SetToolTip(lb_GPIO6, strError + "Rx1/PDM1." + strRequired);
                CmbBx_GPIO6.Enabled = false;
            }
            else
            {
                CmbBx_GPIO6.Items.Remove("Rx1");
            }

            //this region deals with the GPIO7 on the 2428 chip only, used for Alt PDM clock. Note, don't remove Alt PDM clk
            //from CmbBx_GPIO7 combo box because if PDM clock is enabled(by IPSDK via A2B master appln), it can't be unchecked due to that.
            NodeProp_tooltip.SetToolTip(lb_GPIO7, "");
            CmbBx_GPIO7.Enabled = true;
            // PDMAltClkMask is only 1 when a PDM mask is also 1 (see
            // updateGPIOPinMuxRestrictions), so with a fresh update the inner test passes whenever
            // this one does.
            if (lclNode.gpioMuxInfo.PDMAltClkMask == 1)
            {
                if((lclNode.gpioMuxInfo.PDM0Mask == 1) || (lclNode.gpioMuxInfo.PDM1Mask == 1) )
                {
                    NodeProp_tooltip.SetToolTip(lb_GPIO7, "Alt. PDM Clock disabled, no PDM channel enabled");
                    CmbBx_GPIO7.Enabled = false;
                }
            }
            else
            {
               // Only the "GPIO" entry is removed here; the alternate PDM clock entry stays in the
               // list.
               CmbBx_GPIO7.Items.Remove("GPIO");
            }
        }


        /// <summary>
        /// Shows and positions the AD2428-only controls and differs between slave and master nodes.
        /// Several positions are design-time points passed through
        /// ScaleCoordinates.ScaleLocCoordinates. Other controls are placed relative to controls
        /// already on the form. The Items.Remove, Items.Clear and TabPages.Contains checks keep
        /// repeat calls from duplicating entries or tab pages.
        /// </summary>
        private void UpdateForAD2428SpecificFields()
        {
            // One register row height: 26 design units scaled by the auto-scale height relative to
            // 96. For example, a height of 144 gives 144*26/96 = 39, and 120 gives 32.5, truncated
            // by the cast to 32.
            int nTabPageItemHeight = (int)(CurrentAutoScaleDimensions.Height * 26f/96);
            if (lclNode.eType == NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
            {
                // Only slave nodes move the spread-spectrum group; for a master it keeps its
                // existing location.
                grpBox_SpreadSpectrum.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(9, 182));
            }

            grpBox_SpreadSpectrum.Visible = true;
            // SS_DEMOD is taken out of the spread-spectrum mode choices shown for this node.
            cmboBox_SsMode.Items.Remove("SS_DEMOD");
            chkBxChipId0.Visible = true;
            lblChipId0.Visible = true;
            textBoxRegChipId0.Visible = true;

            chkBxChipId1.Visible = true;
            lblChipId1.Visible = true;
            textBoxRegChipId1.Visible = true;

            chkBxChipId2.Visible = true;
            lblChipId2.Visible = true;
            textBoxRegChipId2.Visible = true;

            chkBxChipId3.Visible = true;
            lblChipId3.Visible = true;
            textBoxRegChipId3.Visible = true;

            chkBxChipId4.Visible = true;
            lblChipId4.Visible = true;
            textBoxRegChipId4.Visible = true;

            chkBxChipId5.Visible = true;
            lblChipId5.Visible = true;
            textBoxRegChipId5.Visible = true;

            //GUI location changes for PDMCTL2 register where we have to move the label and 2 fields below
            //next register (I2SRRCTL or SUSCFG) by 26 (converted to screen locations for high dpi)
            if (lclNode.eType == NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
            {
                // For a slave, the PDMCTL2 label, checkbox and textbox sit one row below the
                // matching SUSCFG controls, lining up with their X positions.
                lblPDMCtl2CfgAddr.Location = new Point(lblSusCfgAddr.Location.X, lblSusCfgAddr.Location.Y + nTabPageItemHeight);
                chkBoxPDMCtl2Cfg.Location = new Point(chkBoxSusCfg.Location.X, chkBoxSusCfg.Location.Y + nTabPageItemHeight);
                textBoxRegPdmctl2.Location = new Point(textBoxRegSusCfg.Location.X, textBoxRegSusCfg.Location.Y + nTabPageItemHeight);
            }
            else
            {
                // For a master, the same three controls sit one row below the I2SRRCTL controls
                // instead.
                lblPDMCtl2CfgAddr.Location = new Point(lblI2srrctlAddr.Location.X, lblI2srrctlAddr.Location.Y + nTabPageItemHeight);
                chkBoxPDMCtl2Cfg.Location = new Point(chkBoxI2srrctl.Location.X, chkBoxI2srrctl.Location.Y + nTabPageItemHeight);
                textBoxRegPdmctl2.Location = new Point(textBoxRegI2srrctl.Location.X, textBoxRegI2srrctl.Location.Y + nTabPageItemHeight);
            }

            // Places the audio config panel 3 pixels left of the TDM slot size label and 5 pixels
            // below the bottom edge of the TX interleave button.
            panel_AudioConfig.Location = new Point(lb_TDMSlotSize.Location.X - 3, bt_TXInterleave.Location.Y + bt_TXInterleave.Size.Height + 5);
            // Clears the list before refilling it so each call leaves exactly these four entries.
            CmbBx_GPIO7.Items.Clear();
            CmbBx_GPIO7.Items.AddRange(new object[] {
                    "Alt PDMClk ",
                    "Data_Out0",
                    "Data_Out1",
                    "GPIO"});

            // Adding a control to the register group box makes that box its parent, taking it out
            // of any container it was in before.
            gpI2CI2SPDMRegs.Controls.Add(textBoxRegPdmctl2);
            gpI2CI2SPDMRegs.Controls.Add(lblPDMCtl2CfgAddr);
            gpI2CI2SPDMRegs.Controls.Add(chkBoxPDMCtl2Cfg);

            // Size is built from the scaled Point, so width and height are scaled the same way as
            // locations.
            gp_I2S.Size = new System.Drawing.Size(ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(484, 320)));
            cmBx_PDMRate.Location = ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(80, 18));
            cmBx_PDMRate.Size = new System.Drawing.Size(ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(56, 21)));

            cmBx_PDM0Slots.Location = ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(80, 48));
            cmBx_PDM0Slots.Size = new System.Drawing.Size(ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(56, 21)));

            bt_PDM0Polarity.Location = ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(143, 46));
            bt_PDM0Polarity.Size = new System.Drawing.Size(ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(75, 23)));
            ptBx_PDM0Polarity_rising.Location = ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(219, 50));
            ptBx_PDM0Polarity_rising.Size = new System.Drawing.Size(ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(41, 17)));
            // The falling-edge picture uses the same location and size as the rising-edge one, so
            // both take up the same spot next to the PDM0 polarity button.
            ptBx_PDM0Polarity_falling.Location = ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(219, 50));
            ptBx_PDM0Polarity_falling.Size = new System.Drawing.Size(ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(41, 17)));

            cmBx_PDM1Slots.Location = ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(80, 78));
            cmBx_PDM1Slots.Size = new System.Drawing.Size(ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(56, 21)));
            bt_PDM1Polarity.Location = ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(144, 76));
            bt_PDM1Polarity.Size = new System.Drawing.Size(ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(75, 23)));
            ptBx_PDM1Polarity_rising.Location = ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(220, 80));
            ptBx_PDM1Polarity_rising.Size = new System.Drawing.Size(ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(41, 17)));
            // PDM1's rising and falling pictures likewise share one spot, one unit right of
            // PDM0's.
            ptBx_PDM1Polarity_falling.Location = ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(220, 80));
            ptBx_PDM1Polarity_falling.Size = new System.Drawing.Size(ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(41, 17)));

            lb_PDMDataOut.Visible = true;
            cmbBox_PdmDest.Visible = true;

            NodeProp_tooltip.SetToolTip(chkBxAltPdmClock, "When selected, selects sigma-delta kernel " +
                "clock frequency. When not selected, the kernel clock frequency is programmable via the PDMRATE field in the DISCVRY1 register.");
            NodeProp_tooltip.SetToolTip(chkBxInvPdmClock, "Clock from the A2B controller inverts polarity when the bit is selected.");

            chkBxAltPdmClock.Visible = true;
            //the invert pdm clk is at different location for master node because of crowding in GUI
            if (lclNode.eType == NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
            {
                chkBxInvPdmClock.Visible = true;
            }

            //condition for making alt pdm clock checkbox's state dependant on pdm0/pdm1
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x01) != 0 ||
                (lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x04) != 0)
            {
                chkBxAltPdmClock.Enabled = true;
            }
            else
            {
                chkBxAltPdmClock.Enabled = false;
            }

            // Moves the PDM polarity, data-out and destination controls into the PDM group box
            // that was resized and laid out above.
            gp_PDM.Controls.Add(ptBx_PDM1Polarity_rising);
            gp_PDM.Controls.Add(bt_PDM1Polarity);
            gp_PDM.Controls.Add(ptBx_PDM0Polarity_rising);
            gp_PDM.Controls.Add(bt_PDM0Polarity);
            gp_PDM.Controls.Add(cmbBox_PdmDest);
            gp_PDM.Controls.Add(lb_PDMDataOut);
            gp_PDM.Controls.Add(ptBx_PDM0Polarity_falling);
            gp_PDM.Controls.Add(ptBx_PDM1Polarity_falling);

            //correct the location of these fields to go below PDMCTL2 (i.e by 26) in register window if it's given on screen
            gpAnalogTuningRegs.Size = new System.Drawing.Size(ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(484, 434)));
            lb_RegisterAddrHeader_AnalogTuning.Location = ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(205, 22));
            lb_RegisterHeader_AnalogTuning.Location = ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(82, 22));
            lb_RegisterValueHeader_AnalogTuning.Location = ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(331, 22));
           
            chkBxAnalogTuninggp.Location = ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(51, 411));
            chkBxTxbctl.Location = ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(51, 72));
            textBoxRegTxbctl.Location = ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(353, 74));
            textBoxRegTxbctl.Size = new System.Drawing.Size(ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, 
                new System.Drawing.Point(31, 20)));
            lblTxbctlAddr.Location = ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(226, 70));
            chkBxTxactl.Location = ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(51, 46));
            textBoxRegTxactl.Location = ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(353, 44));
            textBoxRegTxactl.Size = new System.Drawing.Size(ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, 
                new System.Drawing.Point(31, 20)));
            lblTxactlAddr.Location = ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(226, 48));

            //analog tuning tabpage common to master and slave, at the only allowed position after bitrate padding tabpage
            if (!tabControl2.TabPages.Contains(tbPg_AnalogTuning))
            {
                if (lclNode.eType == NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                {
                    // Slaves insert the tab at index 10 and masters at index 8, the slot right
                    // after the bit-rate padding tab for each node type.
                    tabControl2.TabPages.Insert(10, tbPg_AnalogTuning);
                }
                else
                {
                    tabControl2.TabPages.Insert(8, tbPg_AnalogTuning);                   
                }
            }
        }
    }
}
