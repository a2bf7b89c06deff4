/*
 * Reworks the node-properties form's controls for the AD2428 case: it removes choices from two
 * combo boxes, shows some hidden controls and moves PDM controls into the PDM group. It also sets
 * the positions and sizes of controls in the I2S, PDM and analog-tuning areas. Every position and
 * size is a design-time pixel point passed through ScaleLocCoordinates with the form's
 * CurrentAutoScaleDimensions. Apart from reading the node type from lclNode, the method only
 * changes controls the form already holds, so those controls must exist before it runs.
 */
using A2B;
using A2B.Properties;
using A2B.utility;

namespace A2B
{
    public partial class zaltemex43xnodeproperties_win : System.Windows.Forms.Form
    {
        private void UpdateForAD2428SpecificFields()
        {
            // Both values scale a design row height by Height/96; for example, a Height of 120
            // gives 26 × 120 / 96 = 32.5 for the first and 45 for the second.
            float lineHeight = CurrentAutoScaleDimensions.Height * 26F / 96F;
            float lineHeight2 = CurrentAutoScaleDimensions.Height * 36F / 96F;

            // The two extended-TDM version choices are taken out of the version list. ComboBox
            // item removal does nothing when the item is absent, so running this again leaves the
            // list as it is.
            if (cmBx_Version.Items.Contains(Resources.ADA2428_V0ExtendedTDM))
            {
                cmBx_Version.Items.Remove(Resources.ADA2428_V0ExtendedTDM);
            }

            if (cmBx_Version.Items.Contains(Resources.ADA2428_V0ExtendedTDM_BCLK))
            {
                cmBx_Version.Items.Remove(Resources.ADA2428_V0ExtendedTDM_BCLK);
            }

            // Only slave nodes have the spread-spectrum group moved to (9, 182) before scaling.
            // For other node types the group keeps its current location and is still made visible
            // below.
            if (lclNode.eType == A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
            {
                grpBox_SpreadSpectrum.Location = A2B.utility.ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(9, 182));
            }

            grpBox_SpreadSpectrum.Visible = true;
            // The pseudo-random mode is dropped from the spread-spectrum mode list. As above,
            // Remove does nothing if the item is already gone.
            cmboBox_SsMode.Items.Remove(Resources.SsModePseudoRandom);

            // The ScaleLocCoordinates result is a Point, so the Size(Point) constructor turns the
            // scaled width and height into a size.
            gp_I2S.Size = new System.Drawing.Size(A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(484, 320)));
            cmBx_PDMRate.Location = A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(80, 18));
            cmBx_PDMRate.Size = new System.Drawing.Size(A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(56, 21)));
            cmBx_PDM0Slots.Location = A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(80, 48));
            cmBx_PDM0Slots.Size = new System.Drawing.Size(A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(56, 21)));
            bt_PDM0Polarity.Location = A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(143, 46));
            bt_PDM0Polarity.Size = new System.Drawing.Size(A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(75, 23)));
            // The rising and falling polarity pictures for PDM0 get the same location and size, so
            // they sit in one spot. The same holds for the PDM1 pair below. Which one the user
            // sees depends on visibility or z-order set elsewhere.
            ptBx_PDM0Polarity_rising.Location = A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(219, 50));
            ptBx_PDM0Polarity_rising.Size = new System.Drawing.Size(A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(41, 17)));
            ptBx_PDM0Polarity_falling.Location = A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(219, 50));
            ptBx_PDM0Polarity_falling.Size = new System.Drawing.Size(A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(41, 17)));
            cmBx_PDM1Slots.Location = A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(80, 78));
            cmBx_PDM1Slots.Size = new System.Drawing.Size(A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(56, 21)));
            bt_PDM1Polarity.Location = A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(144, 76));
            bt_PDM1Polarity.Size = new System.Drawing.Size(A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(75, 23)));
            ptBx_PDM1Polarity_rising.Location = A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(220, 80));
            ptBx_PDM1Polarity_rising.Size = new System.Drawing.Size(A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(41, 17)));
            ptBx_PDM1Polarity_falling.Location = A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(220, 80));
            ptBx_PDM1Polarity_falling.Size = new System.Drawing.Size(A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(41, 17)));

            lb_PDMDataOut.Visible = true;
            cmbBox_PdmDest.Visible = true;

            // The inverted PDM clock checkbox is shown only for slave nodes. This code does not
            // hide it for other node types.
            if (lclNode.eType == A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
            {
                chkBxInvPdmClock.Visible = true;
            }

            // Adding a control to gp_PDM takes it out of any previous parent's collection, so
            // these controls end up inside the PDM group. Their locations set above are then
            // relative to that group.
            gp_PDM.Controls.Add(ptBx_PDM1Polarity_rising);
            gp_PDM.Controls.Add(bt_PDM1Polarity);
            gp_PDM.Controls.Add(ptBx_PDM0Polarity_rising);
            gp_PDM.Controls.Add(bt_PDM0Polarity);
            gp_PDM.Controls.Add(cmbBox_PdmDest);
            gp_PDM.Controls.Add(lb_PDMDataOut);
            gp_PDM.Controls.Add(ptBx_PDM0Polarity_falling);
            gp_PDM.Controls.Add(ptBx_PDM1Polarity_falling);

            // The analog-tuning group is resized to 484 × 434 before scaling. The column headers
            // for register name, address and value are then set at the same row, y = 22.
            gpAnalogTuningRegs.Size = new System.Drawing.Size(A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(484, 434)));
            lb_RegisterAddrHeader_AnalogTuning.Location = A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(205, 22));
            lb_RegisterHeader_AnalogTuning.Location = A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(82, 22));
            lb_RegisterValueHeader_AnalogTuning.Location = A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(331, 22));

            // The group checkbox sits at y = 411, near the bottom of the 434-high group. This
            // keeps it inside the group's new height.
            chkBxAnalogTuninggp.Location = A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(51, 411));
            chkBxTxbctl.Location = A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(51, 72));
            textBoxRegTxbctl.Location = A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(353, 74));
            textBoxRegTxbctl.Size = new System.Drawing.Size(A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(31, 20)));
            lblTxbctlAddr.Location = A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(226, 70));
            // The Txactl row is set at about y = 44–48, above the Txbctl row at y = 70–74. The
            // checkbox, address label and value textbox of each row share the x positions 51, 226
            // and 353.
            chkBxTxactl.Location = A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(51, 46));
            textBoxRegTxactl.Location = A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(353, 44));
            textBoxRegTxactl.Size = new System.Drawing.Size(A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(31, 20)));
            lblTxactlAddr.Location = A2B.utility.ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new System.Drawing.Point(226, 48));
        }
    }
}
