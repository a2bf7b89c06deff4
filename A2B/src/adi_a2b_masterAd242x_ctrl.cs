using System;
using System.Windows.Forms;

namespace A2B
{
	/// <summary>
	/// Master control offering three part numbers; only AD2428 and AD2429 let the user click pin
	/// labels to switch their assignment.
	/// </summary>
	public class adi_a2b_masterAd242x_ctrl : adi_a2b_master_ctrl
	{
		public adi_a2b_masterAd242x_ctrl()
		{
			cmbxPartNum.Items.Clear();
			cmbxPartNum.ResetText();
			cmbxPartNum.Items.AddRange(new object[]
			{
				"AD2425",
				"AD2428",
				"AD2429"
			});
			// Setting the index here fires the overridden SelectedIndexChanged handler, so the
			// control starts as AD2428 with clickable labels and sPartNumber set.
			cmbxPartNum.SelectedIndex = 1;
			nRx = 0;
			nTx = 0;
		}
		protected override void cmbxPartNum_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Borders and tooltips are cleared first so that switching back to AD2425 leaves no
			// label looking clickable.
			lblRx0.BorderStyle = System.Windows.Forms.BorderStyle.None;
			MasterCtrl_tooltip.SetToolTip(lblRx0, "");
			lblRx1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			MasterCtrl_tooltip.SetToolTip(lblRx1, "");
			lblTx1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			MasterCtrl_tooltip.SetToolTip(lblTx1, "");
			switch (cmbxPartNum.SelectedIndex)
			{
				case 0://AD2425
					sPartNumber = "AD2425";
					// AD2425 gets fixed labels with no border or tooltip, and its label clicks
					// only raise the change events without toggling.
					lblRx0.Text = "PDMRBCK0"; lblRx1.Text = "PDMBCK0"; lblTx0.Text = "PDMDAT0"; lblTx1.Text = "PDMBCK1";
					break;
				case 1://AD2428
					sPartNumber = "AD2428";
					lblRx0.BorderStyle = BorderStyle.FixedSingle;
					MasterCtrl_tooltip.SetToolTip(lblRx0, "RxChn-0 Assignment, Click to Assign RxChn-0 to SYNC_OUT0 Pin");//Required for AD2428 and AD2429
					lblRx1.BorderStyle = BorderStyle.FixedSingle;
					MasterCtrl_tooltip.SetToolTip(lblRx1, "RxChn-1 Assignment, Click to Assign RxChn-1 to SYNC_OUT0 Pin");//Required for AD2428 and AD2429
					lblTx1.BorderStyle = BorderStyle.FixedSingle;
					MasterCtrl_tooltip.SetToolTip(lblTx1, "RxChn-1 Assignment, Click to Assign RxChn-1 to AD2Bus Pin");//Required for AD2428 and AD2429
					break;
				case 2://AD2429
					sPartNumber = "AD2429";
					lblRx0.BorderStyle = BorderStyle.FixedSingle; 
					MasterCtrl_tooltip.SetToolTip(lblRx0, "RxChn-0 Assignment, Click to Assign RxChn-0 to SYNC_OUT0 Pin");//Required for AD2428 and AD2429
					lblRx1.BorderStyle = BorderStyle.FixedSingle; 
					MasterCtrl_tooltip.SetToolTip(lblRx1, "RxChn-1 Assignment, Click to Assign RxChn-1 to SYNC_OUT0 Pin");//Required for AD2428 and AD2429
					lblTx1.BorderStyle = BorderStyle.FixedSingle; 
					MasterCtrl_tooltip.SetToolTip(lblTx1, "RxChn-1 Assignment, Click to Assign RxChn-1 to AD2Bus Pin");//Required for AD2428 and AD2429
					break;
				default:
					// Reached only when SelectedIndex is -1; the empty part number makes every
					// label click skip its toggle.
					sPartNumber = "";
					break;
			}

			// Raised for every selection, including the one made from the constructor.
			OnPartNumValueChanged();
		}
		/// <summary>
		/// Called for the BF71x master: its transceiver is a fixed AD2428, so the part number shows
		/// the BF71x part alone and cannot be changed. The handler is taken off first, so the cell
		/// keeps its BF71x part number and the AD2428 pin layout set by the constructor stays.
		/// </summary>
		public void raldaren_a2b_updateForBF71x()
		{
			ShowBF71xPart(cmbxPartNum, cmbxPartNum_SelectedIndexChanged);
		}

		/// <summary>The BF71x master's and slave's part list: the BF71x part alone, fixed.</summary>
		internal static void ShowBF71xPart(ComboBox partNum, EventHandler changed)
		{
			partNum.SelectedIndexChanged -= changed;
			partNum.Items.Clear();
			partNum.Items.Add("BF71x");
			partNum.SelectedIndex = 0;
			partNum.Enabled = false;
		}
		public override void UpdateSelectedIndexfromPartNum(A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE ePartNum)
		{
			if (ePartNum == A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425)
			{
				cmbxPartNum.SelectedIndex = 0;
			}
			else if (ePartNum == A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428)
			{
				// The count checks keep SelectedIndex inside the item list; when it is too short
				// the current selection stays unchanged.
				if (cmbxPartNum.Items.Count > 1)
					cmbxPartNum.SelectedIndex = 1;
			}
			else if (ePartNum == A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429)
			{
				if (cmbxPartNum.Items.Count > 2)
					cmbxPartNum.SelectedIndex = 2;
			}
			else
			{
				// Any part number not listed falls back to AD2425.
				cmbxPartNum.SelectedIndex = 0;
			}
		}

		protected override void lblRx0_Click(object sender, EventArgs e)
		{
			//Required for AD2428 and AD2429
			if (sPartNumber == "AD2428" || sPartNumber == "AD2429")
			{
				// Only the two known texts toggle; any other text stays as it is, while the event
				// below still fires.
				if (lblRx0.Text == "PDMTCK")
				{
					lblRx0.Text = "PDMRBCK0";
					MasterCtrl_tooltip.SetToolTip(lblRx0, "RxChn-0 Assignment, Click to Assign RxChn-0 to SYNC_OUT0 Pin");
				}
				else if (lblRx0.Text == "PDMRBCK0")
				{
					lblRx0.Text = "PDMTCK";
					MasterCtrl_tooltip.SetToolTip(lblRx0, "RxChn-0 Assignment, Click to Assign RxChn-0 to AD2Bus Pin");
				}
				// Raised even when the part number blocks the toggle, so listeners must not assume
				// the pin changed.
				lblRx0.BringToFront();
			}
			OnRxPinChanged();
		}
		protected override void lblRx1_Click(object sender, EventArgs e)
		{
			//Required for AD2428 and AD2429
			if (sPartNumber == "AD2428" || sPartNumber == "AD2429")
			{
				if (lblRx1.Text == "PDMTDAT")
				{
					lblRx1.Text = "PDMBCK0";
					MasterCtrl_tooltip.SetToolTip(lblRx1, "RxChn-1 Assignment, Click to Assign RxChn-1 to SYNC_OUT0 Pin");
				}
				else if (lblRx1.Text == "PDMBCK0")
				{
					lblRx1.Text = "PDMTDAT";
					MasterCtrl_tooltip.SetToolTip(lblRx1, "RxChn-1 Assignment, Click to Assign RxChn-1 to AD2Bus Pin");
				}
				lblRx1.BringToFront();
			}
			OnRxPinChanged();
		}
		protected override void lblTx1_Click(object sender, EventArgs e)
		{
			//Required for AD2428 and AD2429
			if (sPartNumber == "AD2428" || sPartNumber == "AD2429")
			{
				// PDMBCK1 means TxChn-1 on the AD2Bus pin and PDMDAT1 means SYNC_IN0, matching
				// I2SGCFG bit 3 as read in PinLabelUpdateFromPartNum.
				if (lblTx1.Text == "PDMBCK1")
				{
					lblTx1.Text = "PDMDAT1";
					MasterCtrl_tooltip.SetToolTip(lblTx1, "TxChn-1 Assignment, Click to Assign TxChn-1 to SYNC_IN0 Pin");
				}
				else if (lblTx1.Text == "PDMDAT1")
				{
					lblTx1.Text = "PDMBCK1";
					MasterCtrl_tooltip.SetToolTip(lblTx1, "TxChn-1 Assignment, Click to Assign TxChn-1 to AD2Bus Pin");
				}
				lblTx1.BringToFront();
			}
			OnTxPinChanged();
		}
		public event EventHandler TxPinChanged;
		protected virtual void OnTxPinChanged()
		{
			EventArgs e = new EventArgs();
			if (TxPinChanged != null)
			{
				TxPinChanged(this, e);
			}
		}
		public event EventHandler RxPinChanged;
		protected virtual void OnRxPinChanged()
		{
			EventArgs e = new EventArgs();
			if (RxPinChanged != null)
			{
				RxPinChanged(this, e);
			}
		}
		/// <summary>
		/// Rebuilds the labels from register bits. For example, PDMCTL 0x05 sets bits 0 and 2 and
		/// shows PDMTCK and PDMTDAT; I2SGCFG 0x08 shows PDMDAT1. Other parts leave the labels
		/// untouched.
		/// </summary>
		public override void PinLabelUpdateFromPartNum(ref A2B.NodeProperties.ADI_A2B_NODE RefA2BNode)
		{
			//Required for AD2428 and AD2429
			if (RefA2BNode.ePartNum == A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 ||
				RefA2BNode.ePartNum == A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429)
			{
				//PDMCTL 0 - Rx 0 Clock A2B or SYNC_OUT0, PDMRBCK0
				//PDMCTL 0 - Rx 0 Clock A2B            , PDMTCK
				if ((RefA2BNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x01) == 0x1)
				{
					lblRx0.Text = "PDMTCK";
					MasterCtrl_tooltip.SetToolTip(lblRx0, "RxChn-0 Assignment, Click to Assign RxChn-0 to AD2Bus Pin");
				}
				else
				{
					lblRx0.Text = "PDMRBCK0";
					MasterCtrl_tooltip.SetToolTip(lblRx0, "RxChn-0 Assignment, Click to Assign RxChn-0 to SYNC_OUT0 Pin");
				}
				//PDMCTL 2 - Rx 1 Data from A2B, PDMTDAT
				//PDMCTL 2 - Rx 1 Data from PDM , PDMBCK0
				if ((RefA2BNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x04) == 0x4)
				{
					lblRx1.Text = "PDMTDAT";
					MasterCtrl_tooltip.SetToolTip(lblRx1, "RxChn-1 Assignment, Click to Assign RxChn-1 to AD2Bus Pin");
				}
				else
				{
					lblRx1.Text = "PDMBCK0";
					MasterCtrl_tooltip.SetToolTip(lblRx1, "RxChn-1 Assignment, Click to Assign RxChn-1 to SYNC_OUT0 Pin");
				}

				//I2SGCFG 3 - Tx 1 Data from I2S,  PDMBCK1
				//I2SGCFG 3 - TX 1 Data from PDM,  PDMDAT1
				if ((RefA2BNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x08) == 0x8)
				{
					lblTx1.Text = "PDMDAT1";
					MasterCtrl_tooltip.SetToolTip(lblTx1, "TxChn-1 Assignment, Click to Assign TxChn-1 to SYNC_IN0 Pin");
				}
				else
				{
					lblTx1.Text = "PDMBCK1";
					MasterCtrl_tooltip.SetToolTip(lblTx1, "TxChn-1 Assignment, Click to Assign TxChn-1 to AD2Bus Pin");
				}
				// Only TxPinChanged is raised here, even though the Rx labels may also have
				// changed.
				OnTxPinChanged();
			}
		}
	}
}
