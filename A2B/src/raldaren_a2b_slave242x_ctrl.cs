/*
 * Drives the part-number choice and pin labels of a slave node cell for eight 242x transceivers.
 * AD2423 is offered only when a license file in the executable's folder holds the MD5 of that
 * part's key resource. The constructor fills the combo list, and the order of that list is what
 * the selection handler's switch relies on. The handler sets sPartNumber and which pin labels are
 * visible, then updateForAD24xxGenerics relabels the RX and TX1 pins before OnPartNumValueChanged
 * is raised. lblTx1_Click toggles TX1 between its Clock and AntiClock forms for AD2428 only, and
 * PinLabelUpdateFromPartNum relabels the pins from a node's PDMCTL and I2SGCFG register bits.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using A2B.NodeProperties;
using A2B.Properties;
using A2B.utility;
using System.IO;
using System.Drawing;

namespace A2B
{
    public class raldaren_a2b_slave242x_ctrl : raldaren_a2b_slave_ctrl
    {
        #region Custom - ValidateA2BLicenseFile
        /// <summary>
        /// Returns true only when A2B.lic exists in the executable's folder and one of its lines
        /// equals the lowercase hex MD5 of sEnableKey's UTF-8 bytes. A missing file, an empty file
        /// or no matching line gives false.
        /// </summary>
        private bool ValidateA2BLicenseFile(string sEnableKey)
        {
            bool bReturnVal = false;
            string sValidationFile = Path.GetDirectoryName(Application.ExecutablePath) + @"\A2B.lic";
            //If the license file is present then check for the key . If present then the key validation succeeds.
            if (File.Exists(sValidationFile))
            {
                MD5 md5Hash = System.Security.Cryptography.MD5.Create();
                md5Hash.Initialize();
                // ComputeHash fills md5Hash.Hash, which the next line reads, so the return value
                // itself is not needed.
                md5Hash.ComputeHash(Encoding.UTF8.GetBytes(sEnableKey));
                byte[] nHash = md5Hash.Hash;

                //Convert hashed byte array to String
                string sKeyMD5 = "";
                for (int i = 0; i < nHash.Length; i++)
                {
                    // The x2 format gives two lowercase hex digits per byte, so the 16-byte digest
                    // becomes a 32-character string. A license line must equal it exactly, letter
                    // case included and with no surrounding spaces.
                    sKeyMD5 += string.Format("{0:x2}", nHash[i]);
                }
                string sLine = "";
                StreamReader inputFile = new StreamReader(sValidationFile);
                // Lines are read in order and the loop stops at the first match.
                while ((sLine = inputFile.ReadLine()) != null)
                {
                    if (sLine == sKeyMD5)
                    {
                        //Key validation succeeds if the key present in license file matches with the pssed hash value
                        bReturnVal = true;
                        break;
                    }
                }
                inputFile.Close();
            }
            return bReturnVal;
        }
        #endregion //A2B.NodeCtrlLib.cs, Custom - ValidateA2BLicenseFile

        #region Custom - Constructor
        public raldaren_a2b_slave242x_ctrl() : base()
        {
            // The check runs before the list is built because its result decides whether the last
            // item is kept.
            bool bValidated = ValidateA2BLicenseFile(Resources.AD2423);

            cmbxPartNum.Items.Clear();
            cmbxPartNum.ResetText();
            // This item order is the index contract for cmbxPartNum_SelectedIndexChanged and
            // UpdateSelectedIndexfromPartNum: index 3 is AD2428, 6 is AD2420 and 7 is AD2423.
            // Reordering the list here means updating both of those methods.
            cmbxPartNum.Items.AddRange(new object[] {
                Resources.AD2425, 
                "AD2421", 
                "AD2422", 
                Resources.AD2428,
                "AD2426",
                Resources.AD2427,
                Resources.AD2420,
                Resources.AD2423}); 	// add 242x devices
            if (bValidated == false)
            {
                // Index 7 is the last entry, AD2423, so removing it keeps indices 0 to 6 unchanged
                // and leaves a seven-item list.
                cmbxPartNum.Items.RemoveAt(7);
            }
            cmbxPartNum.SelectedIndex = 3; // default to 2428
        }
        #endregion //A2B.NodeCtrlLib.cs, Custom - Constructor

        #region Override - lblTx1_Click
        /// <summary>
        /// For AD2428 each click swaps TX1 between the Clock and AntiClock texts at the scaled
        /// point (66,73) and sets the matching tooltip; TX1 then gets a single border and is
        /// brought to the front. For any other part the border is removed. OnTxPinChanged is raised
        /// in every case, even when the text matched neither form.
        /// </summary>
        protected override void lblTx1_Click(object sender, EventArgs e)
        {
            if (sPartNumber == Resources.AD2428) //2013 Mar 21 - The code will move clockwise circle TX2.
            {
                if(lblTx1.Text == Resources.Clock)
                {
                    lblTx1.Text = Resources.AntiClock;
                    lblTx1.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(66, 73));
                    // Only the switch to AntiClock widens the label to 26x12. Switching back keeps
                    // that width until updateForAD24xxGenerics sets 24x12 again.
                    lblTx1.Size = new System.Drawing.Size(26, 12);
                    this.SlaveCtrl_tooltip.SetToolTip(this.lblTx1, Resources.RALDAREN_A2B_SlaveCtrl_PdmDataTx2ClkPinToolTip);
                }
                else if (lblTx1.Text == Resources.AntiClock)
                {
                    lblTx1.Text = Resources.Clock;
                    lblTx1.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(66, 73));
                    this.SlaveCtrl_tooltip.SetToolTip(this.lblTx1, Resources.RALDAREN_A2B_SlaveCtrl_PdmDataTx2PinToolTip);
                }

                lblTx1.BorderStyle = BorderStyle.FixedSingle;
                lblTx1.BringToFront();
            }
            else
            {
                lblTx1.BorderStyle = BorderStyle.None;
            }

            OnTxPinChanged();
        }
        #endregion //A2B.NodeCtrlLib.cs, Override - lblTx1_Click

        #region Override - cmbxPartNum_SelectedIndexChanged
        /// <summary>
        /// TX1's border and tooltip are reset and RX1 is shown first, so each case sets only what
        /// differs. For AD2428, updateForAD24xxGenerics restores the border and tooltip afterwards.
        /// </summary>
        protected override void cmbxPartNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblTx1.BorderStyle = BorderStyle.None;
            this.SlaveCtrl_tooltip.SetToolTip(this.lblTx1, string.Empty);

            lblRx1.Visible = true;

            // Case numbers follow the item order set in the constructor. Without the license the
            // list has seven items, so case 7 cannot be reached.
            switch (cmbxPartNum.SelectedIndex)
            {
                case 0: //2425
                    sPartNumber = Resources.AD2425;
                    lblBpin.Visible = true;
                    lblTx0.Visible = true;
                    lblTx1.Visible = true;
                    break;
                case 1: //2421
                    sPartNumber = "AD2421";
                    lblBpin.Visible = false;
                    lblTx0.Visible = false;
                    lblTx1.Visible = false;
                    break;
                case 2: //2422
                    sPartNumber = "AD2422";
                    lblBpin.Visible = true;
                    lblTx0.Visible = false;
                    lblTx1.Visible = false;
                    break;
                case 3: //2428
                    sPartNumber = Resources.AD2428;
                    lblBpin.Visible = true;
                    lblTx0.Visible = true;
                    lblTx1.Visible = true;
                    break;
                case 4: //2426
                    sPartNumber = "AD2426";
                    lblBpin.Visible = false;
                    lblTx0.Visible = false;
                    lblTx1.Visible = false;
                    break;
                case 5: //2427
                    sPartNumber = Resources.AD2427;
                    lblBpin.Visible = true;
                    lblTx0.Visible = false;
                    lblTx1.Visible = false;
                    break;
                // AD2420 is the only part that also hides RX1.
                case 6: //2420, custom
                    sPartNumber = Resources.AD2420;
                    lblBpin.Visible = false;
                    lblRx1.Visible = false;
                    lblTx0.Visible = false;
                    lblTx1.Visible = false;
                    break;
                case 7: //2423, custom
                    sPartNumber = Resources.AD2423;
                    lblBpin.Visible = false;
                    lblTx0.Visible = true; //SDATA OUT lbl
                    lblTx1.Visible = true; //Since 2423 is a 2428 enhancement, and do not leave the pin not connected for TDM8
                    break;
                // Reached when SelectedIndex is -1, for example after the selection is cleared.
                // The empty part number then matches no branch of updateForAD24xxGenerics, which
                // leaves the labels as they were.
                default:
                    sPartNumber = string.Empty;
                    break;
            }

            // Labels are updated before OnPartNumValueChanged is raised, so listeners see the
            // final pin layout.
            updateForAD24xxGenerics();
            OnPartNumValueChanged();
        }
        #endregion //A2B.NodeCtrlLib.cs, Override - cmbxPartNum_SelectedIndexChanged
		
        /// <summary>
        /// Called for the BF71x slave: its transceiver is a fixed AD2428, so the part number shows
        /// the BF71x part alone and cannot be changed. The handler is taken off first, so the cell
        /// keeps its BF71x part number and the AD2428 pin layout set by the constructor stays.
        /// </summary>
        public void raldaren_a2b_updateForBF71x()
        {
            adi_a2b_masterAd242x_ctrl.ShowBF71xPart(cmbxPartNum, cmbxPartNum_SelectedIndexChanged);
        }

        #region Custom - updateForAD24xxGenerics
        protected override void updateForAD24xxGenerics()
        {
            // Branches on sPartNumber. The five parts listed here get Data/Data1 at x=57 with both
            // RX labels disabled and TX1 left untouched, while AD2423, AD2425 and AD2428 use
            // Data2/Data3 at x=65. An empty or unlisted part number changes nothing.
            if ((sPartNumber == "AD2426") ||
                (sPartNumber == Resources.AD2427) ||
                (sPartNumber == Resources.AD2420) ||
                (sPartNumber == "AD2422") ||
                (sPartNumber == "AD2421"))
            {
                lblRx0.Text = Resources.Data;
                lblRx0.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(57, 26)); //r571
                lblRx1.Text = Resources.Data1;
                lblRx1.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(57, 42)); //r571
                lblRx0.Enabled = false;
                lblRx1.Enabled = false;
            }
            else if (sPartNumber == Resources.AD2423)
            {
                // AD2423 uses the Data2/Data3 labels at x=65 but keeps RX disabled. Unlike AD2425
                // and AD2428, it does not reset TX1.
                lblRx0.Text = Resources.Data2;
                lblRx0.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(65, 26)); //r571
                lblRx1.Text = Resources.Data3;
                lblRx1.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(65, 42)); //r571
                lblRx0.Enabled = false;
                lblRx1.Enabled = false;
            }
            else if (sPartNumber == Resources.AD2425) //0
            {
                // AD2425 enables both RX labels and resets TX1 to Clock at the scaled point
                // (69,75) with width 24. It leaves TX1's Enabled flag and border as they were, so
                // the border stays off after the selection handler's reset.
                lblRx0.Text = Resources.Data2;
                lblRx0.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(65, 26)); //r571
                lblRx1.Text = Resources.Data3;
                lblRx1.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(65, 42)); //r571
                lblTx1.Text = Resources.Clock;
                lblTx1.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(69, 75));//r571
                lblTx1.Size = new Size(24, 12); // dcn22164
                lblRx0.Enabled = true;
                lblRx1.Enabled = true;
            }
            else if (sPartNumber == Resources.AD2428) //3
            {
                lblRx0.Text = Resources.Data2;
                lblRx0.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(65, 26));//r571
                lblRx1.Text = Resources.Data3;
                lblRx1.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(65, 42));//r571
                lblTx1.Text = Resources.Clock;
                // AD2428 places TX1 at (66,73), the same point lblTx1_Click uses, whereas AD2425
                // uses (69,75).
                lblTx1.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(66, 73));//r571
                lblTx1.Size = new Size(24, 12);
                lblRx0.Enabled = true;
                lblRx1.Enabled = true;
                lblTx1.Enabled = true;
                // The single border and the Tx2 pin tooltip match the Clock state that
                // lblTx1_Click toggles away from.
                lblTx1.BorderStyle = BorderStyle.FixedSingle;

                this.SlaveCtrl_tooltip.SetToolTip(this.lblTx1, Resources.RALDAREN_A2B_SlaveCtrl_PdmDataTx2PinToolTip);
            }

        }
        #endregion //A2B.NodeCtrlLib.cs, Custom - updateForAD24xxGenerics

        #region Override - UpdateSelectedIndexfromPartNum
        /// <summary>
        /// Maps the enum to a combo index as enum value minus 4 for AD2425 to AD2427. For example,
        /// an enum value of 7 gives index 3, which is AD2428.
        /// </summary>
        public override void UpdateSelectedIndexfromPartNum(RALDAREN_A2B_PART_NUM_TYPE ePartNum)
        {
            // Part values at or above AD2429 other than AD2420 and AD2423, AD2429 itself included,
            // match no branch and leave the selection unchanged.
            try
            {
                // AD2420 and AD2423 take the explicit checks (with a license, AD2420's enum value
                // minus 4 would be AD2423's index 7). Without a license, AD2423 asks for index 7
                // on a 7-item list, which throws.
                if (ePartNum < RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429)
                {
                    cmbxPartNum.SelectedIndex = (int)ePartNum - 4;
                }
                else if (ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2420)
                {
                    cmbxPartNum.SelectedIndex = 6;
                }
                else if (ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423)
                {
                    cmbxPartNum.SelectedIndex = 7;
                }
            }
            catch
            {
                // Any out-of-range index throws ArgumentOutOfRangeException from SelectedIndex,
                // including any value below -1. The control then falls back to the first item,
                // AD2425.
                cmbxPartNum.SelectedIndex = 0;
            }

        }
        #endregion //A2B.NodeCtrlLib.cs, Override - UpdateSelectedIndexfromPartNum

        #region Override - PinLabelUpdateFromPartNum
        public override void PinLabelUpdateFromPartNum(ref ADI_A2B_NODE RefA2BNode)
        {
            // Bit 0 of PDMCTL decides RX0's label. When the bit is set, RX0 shows Data at x=57
            // with the larger tooltip for any part. When it is clear, AD2423, AD2425 and AD2428
            // get Data2 at x=65 and other parts get Data at x=57. For example, PDMCTL 0x04 on an
            // AD2425 gives Data2 for RX0.
            if ((RefA2BNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x01) == 0x01)
            {
                lblRx0.Text = Resources.Data;
                lblRx0.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(57, 26)); //r571
                SlaveCtrl_tooltip.SetToolTip(this.lblRx0, Resources.RALDAREN_A2B_SlaveCtrl_PdmDataRx0LargerTooltip);
            }
            else
            {
                if ((RefA2BNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423) ||
                    (RefA2BNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425) ||
                    (RefA2BNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428))
                {
                    lblRx0.Text = Resources.Data2;
                    lblRx0.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(65, 26)); //r571
                    SlaveCtrl_tooltip.SetToolTip(this.lblRx0, Resources.RALDAREN_A2B_SlaveCtrl_AmpDataRx0SmallerTooltip_1);
                }
                else
                {
                    lblRx0.Text = Resources.Data;
                    lblRx0.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(57, 26)); //r571
                    SlaveCtrl_tooltip.SetToolTip(this.lblRx0, Resources.RALDAREN_A2B_SlaveCtrl_PdmDataRx0LargerTooltip);
                }
            }

            // Bit 2 of PDMCTL handles RX1 the same way, except that AD2429 also joins the Data3
            // group. With PDMCTL 0x05 both bits are set, so RX0 and RX1 show Data and Data1 at
            // x=57 for any part.
            if ((RefA2BNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x04) == 0x04)
            {
                lblRx1.Text = Resources.Data1;
                lblRx1.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(57, 42)); //r571
                SlaveCtrl_tooltip.SetToolTip(this.lblRx1, Resources.RALDAREN_A2B_SlaveCtrl_PdmDataRx1LargerTooltip);
            }
            else
            {
                if ((RefA2BNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423) ||
                    (RefA2BNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425) ||
                    (RefA2BNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428) ||
                    (RefA2BNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429))
                {
                    lblRx1.Text = Resources.Data3;
                    lblRx1.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(65, 42)); //r571
                    SlaveCtrl_tooltip.SetToolTip(this.lblRx1, Resources.RALDAREN_A2B_SlaveCtrl_AmpDataRx1SmallerTooltip);
                }
                else
                {
                    lblRx1.Text = Resources.Data1;
                    lblRx1.Location = ScaleCoordinates.ScaleLocCoordinates(this.CurrentAutoScaleDimensions, new Point(57, 42)); //r571
                    SlaveCtrl_tooltip.SetToolTip(this.lblRx1, Resources.RALDAREN_A2B_SlaveCtrl_PdmDataRx1LargerTooltip);
                }
            }
            // Only when bit 3 of I2SGCFG is set is TX1 relabelled and OnTxPinChanged raised; TX1's
            // location and size are not changed here. With the bit clear, TX1 keeps whatever text
            // it had.
            if ((RefA2BNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x08) == 0x08)
            {
                if (RefA2BNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428)
                {
                    lblTx1.Text = Resources.AntiClock; //2013 Mar 21 - move in anti-clock
                    SlaveCtrl_tooltip.SetToolTip(this.lblTx1, Resources.RALDAREN_A2B_SlaveCtrl_PdmDataTx2ClkPinToolTip);
                }
                else
                {
                    lblTx1.Text = Resources.Clock;
                    SlaveCtrl_tooltip.SetToolTip(this.lblTx1, Resources.RALDAREN_A2B_SlaveCtrl_PdmDataTxClkPinToolTip);
                }

                OnTxPinChanged();
            }
        }
        #endregion //A2B.NodeCtrlLib.cs, Override - PinLabelUpdateFromPartNum
    }
}
