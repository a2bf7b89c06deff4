/*
 * A user control for picking one of four part numbers from a drop-down list. Choosing an entry
 * sets the inherited sPartNumber, shows or hides the pin labels that fit that part, and then
 * raises PartNumValueChanged. UpdateSelectedIndexfromPartNum works the other way: it turns an
 * enumeration value into a list position, and that assignment runs the same selection handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace A2B
{
    public partial class adi_a2b_slave243x_ctrl : adi_a2b_slave_Base_ctrl
    {
        public adi_a2b_slave243x_ctrl()
        {
            InitializeComponent();
            // Each assignment that changes SelectedIndex runs cmbxPartNum_SelectedIndexChanged. So
            // by the end of the constructor the part number and labels are already set and the
            // change event has been raised, before any outside handler can subscribe.
            cmbxPartNum.SelectedIndex = 0;
            cmbxPartNum.Items.Clear();
            cmbxPartNum.ResetText();
            cmbxPartNum.Items.AddRange(new object[] { "AD2435", "AD2433", "AD2431", "AD2432" });
            cmbxPartNum.SelectedIndex = 0;
            cmbxPartNum.Enabled = true;
        }

        private void ShowPinLabels(bool bShowBpin, bool bShowTxPins)
        {
            lblBpin.Visible = bShowBpin;
            lblTx0.Visible = bShowTxPins;
            lblTx1.Visible = bShowTxPins;
            label2.Visible = bShowTxPins;
            spiLabel.Visible = bShowTxPins;
        }

        protected override void cmbxPartNum_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The Tx1 label's border and tooltip are reset on every part change, so nothing set on
            // it earlier carries over to the new part.
            lblTx1.BorderStyle = BorderStyle.None;
            SlaveCtrl_tooltip.SetToolTip(lblTx1, "");

            // Example: index 3 gives "AD2432", which shows the B label and hides Tx0, Tx1, Rx1A
            // and SPI. Any index outside 1..3, including -1 after the list is cleared, falls to
            // the "AD2435" case.
            switch (cmbxPartNum.SelectedIndex)
            {
                case 1:
                    sPartNumber = "AD2433";
                    ShowPinLabels(true, true);
                    break;
                case 2:
                    sPartNumber = "AD2431";
                    ShowPinLabels(false, false);
                    break;
                case 3:
                    sPartNumber = "AD2432";
                    ShowPinLabels(true, false);
                    break;
                case 0:
                default:
                    sPartNumber = "AD2435";
                    ShowPinLabels(true, true);
                    break;
            }

            // The hook runs after sPartNumber is set, and the event is raised last, so subscribers
            // read the new value.
            updateForAD24xxGenerics();
            OnPartNumValueChanged();
        }

        protected override void updateForAD24xxGenerics()
        {
        }

        public override void UpdateSelectedIndexfromPartNum(A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE ePartNum)
        {
            try
            {
                // An index outside 0..3 throws at this point and the catch selects entry 0.
                // Otherwise the switch below replaces this value.
                cmbxPartNum.SelectedIndex = (int)ePartNum - 13;
                switch (ePartNum)
                {
                    case A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2435:
                        cmbxPartNum.SelectedIndex = 0;
                        break;
                    case A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2433:
                        cmbxPartNum.SelectedIndex = 1;
                        break;
                    case A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2431:
                        cmbxPartNum.SelectedIndex = 2;
                        break;
                    case A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2432:
                        cmbxPartNum.SelectedIndex = 3;
                        break;
                    default:
                        cmbxPartNum.SelectedIndex = 0;
                        break;
                }
            }
            catch
            {
                cmbxPartNum.SelectedIndex = 0;
            }
        }

        public override void PinLabelUpdateFromPartNum(ref A2B.NodeProperties.ADI_A2B_NODE RefA2BNode)
        {
        }
    }
}
