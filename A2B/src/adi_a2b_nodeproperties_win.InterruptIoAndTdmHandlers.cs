/*
 * Turns clicks, slider moves, text edits and list choices on a node properties form into bit edits
 * on the node's cached register values, and sends each edited value on through UpdateToRegister.
 * Toggle buttons hold their state only in their caption text: a click matches the caption against
 * two fixed strings, flips one bit, swaps caption and colour, then writes the register. Every
 * field edit masks out its own bits and ORs in the new value, so handlers sharing one register do
 * not disturb each other's bits. Each offset slider and its text box edit the same register and
 * keep each other in step.
 */
using A2B.NodeProperties;
using System;
using System.Drawing;
using System.Windows.Forms;


namespace A2B
{
	public partial class adi_a2b_nodeproperties_win : Form
	{
		/// <summary>
		/// Toggles bit 2 (value 4) of INTMSK2; a set bit shows the green "CORRECTABLE ERR INT"
		/// caption, a cleared bit the coral "NO ..." caption.
		/// </summary>
		private void bt_InterruptFrameCRCError_Click(object sender, EventArgs e)
		{
			// The caption is the only record of the toggle state, so renaming it in the designer
			// without changing these strings stops the bit from ever flipping.
			if (bt_InterruptFrameCRCError.Text == "CORRECTABLE ERR INT")
			{
				// Masking with 0xFB clears bit 2 only. The byte cast is needed because the AND
				// yields an int; in the else branch, ORing with a uint does the same.
				lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 = (byte)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0xFB);
				bt_InterruptFrameCRCError.Text = "NO CORRECTABLE ERR INT";
				bt_InterruptFrameCRCError.BackColor = Color.LightCoral;
			}
			else if (bt_InterruptFrameCRCError.Text == "NO CORRECTABLE ERR INT")
			{
				lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 = (byte)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 | 4u);
				bt_InterruptFrameCRCError.Text = "CORRECTABLE ERR INT";
				bt_InterruptFrameCRCError.BackColor = Color.LightGreen;
			}
			// Runs even when the caption matches neither string, which resends the unchanged mask
			// value.
			UpdateToRegister(ref lclNode, 29, lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2);
		}

		/// <summary>
		/// Same toggle pattern on bit 0 of INTMSK2: 0xFE clears it and OR 1 sets it.
		/// </summary>
		private void bt_DiscoveryCompletion_Click(object sender, EventArgs e)
		{
			if (bt_DiscoveryCompletion.Text == "DISCOVERY INTERRUPT")
			{
				lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 = (byte)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0xFE);
				bt_DiscoveryCompletion.Text = "NO DISCOVERY INTERRUPT";
				bt_DiscoveryCompletion.BackColor = Color.LightCoral;
			}
			else if (bt_DiscoveryCompletion.Text == "NO DISCOVERY INTERRUPT")
			{
				lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 = (byte)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 | 1u);
				bt_DiscoveryCompletion.Text = "DISCOVERY INTERRUPT";
				bt_DiscoveryCompletion.BackColor = Color.LightGreen;
			}
			UpdateToRegister(ref lclNode, 29, lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2);
		}

		/// <summary>
		/// Same toggle pattern on bit 3 of INTMSK2: 0xF7 clears it and OR 8 sets it.
		/// </summary>
		private void bt_SlaveInterrupt_Click(object sender, EventArgs e)
		{
			if (bt_SlaveInterrupt.Text == "SLAVE INTERRUPT")
			{
				lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 = (byte)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0xF7);
				bt_SlaveInterrupt.Text = "NO SLAVE INTERRUPT";
				bt_SlaveInterrupt.BackColor = Color.LightCoral;
			}
			else if (bt_SlaveInterrupt.Text == "NO SLAVE INTERRUPT")
			{
				lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 = (byte)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 | 8u);
				bt_SlaveInterrupt.Text = "SLAVE INTERRUPT";
				bt_SlaveInterrupt.BackColor = Color.LightGreen;
			}
			UpdateToRegister(ref lclNode, 29, lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK2);
		}

		/// <summary>
		/// IO0 through IO6 each own one bit of INTMSK1, bits 0 to 6 in order, and all write with 28
		/// instead of 29.
		/// </summary>
		private void bt_IO0_Click(object sender, EventArgs e)
		{
			if (bt_IO0.Text == "IO0 INT")
			{
				// For example, a mask of 0x7F becomes 0x7E here, and the other IO bits are
				// unchanged.
				lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (byte)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0xFE);
				bt_IO0.Text = "NO IO0 INT";
				bt_IO0.BackColor = Color.LightCoral;
			}
			else if (bt_IO0.Text == "NO IO0 INT")
			{
				lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (byte)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 | 1u);
				bt_IO0.Text = "IO0 INT";
				bt_IO0.BackColor = Color.LightGreen;
			}
			UpdateToRegister(ref lclNode, 28, lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1);
		}

		/// <summary>
		/// Bit 1 of INTMSK1: 0xFD clears it and OR 2 sets it.
		/// </summary>
		private void bt_IO1_Click(object sender, EventArgs e)
		{
			if (bt_IO1.Text == "IO1 INT")
			{
				lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (byte)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0xFD);
				bt_IO1.Text = "NO IO1 INT";
				bt_IO1.BackColor = Color.LightCoral;
			}
			else if (bt_IO1.Text == "NO IO1 INT")
			{
				lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (byte)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 | 2u);
				bt_IO1.Text = "IO1 INT";
				bt_IO1.BackColor = Color.LightGreen;
			}
			UpdateToRegister(ref lclNode, 28, lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1);
		}

		/// <summary>
		/// Bit 2 of INTMSK1: 0xFB clears it and OR 4 sets it.
		/// </summary>
		private void bt_IO2_Click(object sender, EventArgs e)
		{
			if (bt_IO2.Text == "IO2 INT")
			{
				lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (byte)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0xFB);
				bt_IO2.Text = "NO IO2 INT";
				bt_IO2.BackColor = Color.LightCoral;
			}
			else if (bt_IO2.Text == "NO IO2 INT")
			{
				lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (byte)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 | 4u);
				bt_IO2.Text = "IO2 INT";
				bt_IO2.BackColor = Color.LightGreen;
			}
			UpdateToRegister(ref lclNode, 28, lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1);
		}

		/// <summary>
		/// Bit 3 of INTMSK1: 0xF7 clears it and OR 8 sets it.
		/// </summary>
		private void bt_IO3_Click(object sender, EventArgs e)
		{
			if (bt_IO3.Text == "IO3 INT")
			{
				lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (byte)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0xF7);
				bt_IO3.Text = "NO IO3 INT";
				bt_IO3.BackColor = Color.LightCoral;
			}
			else if (bt_IO3.Text == "NO IO3 INT")
			{
				lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (byte)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 | 8u);
				bt_IO3.Text = "IO3 INT";
				bt_IO3.BackColor = Color.LightGreen;
			}
			UpdateToRegister(ref lclNode, 28, lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1);
		}

		/// <summary>
		/// Bit 4 of INTMSK1: 0xEF clears it and OR 0x10 sets it.
		/// </summary>
		private void bt_IO4_Click(object sender, EventArgs e)
		{
			if (bt_IO4.Text == "IO4 INT")
			{
				lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (byte)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0xEF);
				bt_IO4.Text = "NO IO4 INT";
				bt_IO4.BackColor = Color.LightCoral;
			}
			else if (bt_IO4.Text == "NO IO4 INT")
			{
				lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (byte)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 | 0x10u);
				bt_IO4.Text = "IO4 INT";
				bt_IO4.BackColor = Color.LightGreen;
			}
			UpdateToRegister(ref lclNode, 28, lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1);
		}

		/// <summary>
		/// Bit 5 of INTMSK1: 0xDF clears it and OR 0x20 sets it.
		/// </summary>
		private void bt_IO5_Click(object sender, EventArgs e)
		{
			if (bt_IO5.Text == "IO5 INT")
			{
				lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (byte)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0xDF);
				bt_IO5.Text = "NO IO5 INT";
				bt_IO5.BackColor = Color.LightCoral;
			}
			else if (bt_IO5.Text == "NO IO5 INT")
			{
				lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (byte)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 | 0x20u);
				bt_IO5.Text = "IO5 INT";
				bt_IO5.BackColor = Color.LightGreen;
			}
			UpdateToRegister(ref lclNode, 28, lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1);
		}

		/// <summary>
		/// Bit 6 of INTMSK1: 0xBF clears it and OR 0x40 sets it; bit 7 is not touched by any
		/// handler here.
		/// </summary>
		private void bt_IO6_Click(object sender, EventArgs e)
		{
			if (bt_IO6.Text == "IO6 INT")
			{
				lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (byte)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0xBF);
				bt_IO6.Text = "NO IO6 INT";
				bt_IO6.BackColor = Color.LightCoral;
			}
			else if (bt_IO6.Text == "NO IO6 INT")
			{
				lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (byte)(lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 | 0x40u);
				bt_IO6.Text = "IO6 INT";
				bt_IO6.BackColor = Color.LightGreen;
			}
			UpdateToRegister(ref lclNode, 28, lclNode.oProperties.nINTRegister.nREG_A2B_INTMSK1);
		}

		/// <summary>
		/// One Scroll handler is shared by three trackbars and picks the register from the sender's
		/// Name. A sender with any other name does nothing and writes nothing.
		/// </summary>
		private void trackBar_Offset_Scroll(object sender, EventArgs e)
		{
			// The cast throws if the handler is ever attached to a control that is not a TrackBar.
			switch (((TrackBar)sender).Name)
			{
			case "trackBar_TxOffset":
				// Copies the slider value into the paired text box so both controls show the same
				// number.
				txtBx_TxOffsetValue.Text = Convert.ToString(trackBar_TxOffset.Value);
				// Keeps bits 6 and 7 (which include the tristate bit set by bt_TXTristateBefore)
				// and places the slider value in the low six bits; for example, register 0x80 with
				// value 5 gives 0x85.
				lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0xC0) | trackBar_TxOffset.Value);
				UpdateToRegister(ref lclNode, 68, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET);
				break;
			case "trackBar_RxOffset":
				txtBx_RxOffsetValue.Text = Convert.ToString(trackBar_RxOffset.Value);
				// Same six-bit placement for the RX offset, keeping bits 6 and 7.
				lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET & 0xC0) | trackBar_RxOffset.Value);
				UpdateToRegister(ref lclNode, 69, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET);
				break;
			case "trackBar_SyncOffset":
				txtBx_SyncOffsetValue.Text = Convert.ToString(trackBar_SyncOffset.Value);
				// The sync offset can be negative, but the register holds an unsigned byte, so
				// negatives are stored in two's complement form.
				if (trackBar_SyncOffset.Value >= 0)
				{
					lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET = (ushort)trackBar_SyncOffset.Value;
				}
				else if (trackBar_SyncOffset.Value < 0)
				{
					// For example, -3 becomes 256 - 3 = 253 (0xFD), and -127 becomes 129.
					lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET = (ushort)(256 + trackBar_SyncOffset.Value);
				}
				UpdateToRegister(ref lclNode, 70, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET);
				break;
			}
		}

		/// <summary>
		/// Leave handler shared by the three offset text boxes. It validates the typed value, moves
		/// the matching slider to it and writes the same register the slider handler writes.
		/// </summary>
		private void txtBx_OffsetValue_Leave(object sender, EventArgs e)
		{
			switch (((TextBox)sender).Name)
			{
			case "txtBx_TxOffsetValue":
				int txValue;
				// Empty, non-numeric, negative or above 63 input resets both the box and the
				// slider to 0 instead of keeping the previous value; 0 is then still written to
				// the register.
				if (txtBx_TxOffsetValue.Text == "" || !int.TryParse(txtBx_TxOffsetValue.Text, out txValue) || txValue < 0 || txValue > 63)
				{
					txtBx_TxOffsetValue.Text = "0";
					trackBar_TxOffset.Value = 0;
				}
				else
				{
					// The text already parsed within 0 to 63 above, so this conversion cannot
					// fail.
					trackBar_TxOffset.Value = Convert.ToInt32(txtBx_TxOffsetValue.Text);
				}
				// Uses the slider value rather than the text, so the write matches the slider
				// after a reset to 0.
				lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0xC0) | trackBar_TxOffset.Value);
				UpdateToRegister(ref lclNode, 68, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET);
				break;
			case "txtBx_RxOffsetValue":
				int rxValue;
				if (txtBx_RxOffsetValue.Text == "" || !int.TryParse(txtBx_RxOffsetValue.Text, out rxValue) || rxValue < 0 || rxValue > 63)
				{
					txtBx_RxOffsetValue.Text = "0";
					trackBar_RxOffset.Value = 0;
				}
				else
				{
					trackBar_RxOffset.Value = Convert.ToInt32(txtBx_RxOffsetValue.Text);
				}
				lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET & 0xC0) | trackBar_RxOffset.Value);
				UpdateToRegister(ref lclNode, 69, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET);
				break;
			case "txtBx_SyncOffsetValue":
				int syncValue;
				// The sync offset allows -127 to 127; anything else, including -128, resets both
				// controls to 0.
				if (txtBx_SyncOffsetValue.Text == "" || !int.TryParse(txtBx_SyncOffsetValue.Text, out syncValue) || syncValue < -127 || syncValue > 127)
				{
					txtBx_SyncOffsetValue.Text = "0";
					trackBar_SyncOffset.Value = 0;
				}
				else
				{
					trackBar_SyncOffset.Value = Convert.ToInt32(txtBx_SyncOffsetValue.Text);
				}
				// Same two's complement conversion as the slider path, so typed and slid negatives
				// store the same byte.
				if (trackBar_SyncOffset.Value >= 0)
				{
					lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET = (ushort)trackBar_SyncOffset.Value;
				}
				else if (trackBar_SyncOffset.Value < 0)
				{
					lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET = (ushort)(256 + trackBar_SyncOffset.Value);
				}
				UpdateToRegister(ref lclNode, 70, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET);
				break;
			}
		}

		/// <summary>
		/// The selected list index goes straight into the low three bits of I2SGCFG, so the list
		/// order must match the bit codes. For example, index 2 with register 0x10 gives 0x12.
		/// </summary>
		private void cmBx_TDMMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0xF8) | cmBx_TDMMode.SelectedIndex);
			// Only for slave nodes: choosing TDM1, TDM2 or TDM4 shades the box light grey and any
			// other item turns it white. This changes only the look; the register is written the
			// same either way.
			if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
			{
				if ((string)cmBx_TDMMode.SelectedItem == "TDM1" || (string)cmBx_TDMMode.SelectedItem == "TDM2" || (string)cmBx_TDMMode.SelectedItem == "TDM4")
				{
					cmBx_TDMMode.BackColor = Color.LightGray;
				}
				else
				{
					cmBx_TDMMode.BackColor = Color.White;
				}
			}
			UpdateToRegister(ref lclNode, 65, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG);
		}

		/// <summary>
		/// Bit 4 holds the inverse of the index: index 0 writes 0x10 into the cleared bit and index
		/// 1 writes 0.
		/// </summary>
		private void cmBx_TDMSlotSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0xEF) | ((cmBx_TDMSlotSize.SelectedIndex ^ 1) << 4));
			UpdateToRegister(ref lclNode, 65, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG);
		}

		/// <summary>
		/// Maps the three list positions to low three-bit codes 0, 5 and 6, keeping bits 3 to 7
		/// (bit 6 belongs to bt_ReduceRetransmit). Any other index, such as -1 with nothing
		/// selected, leaves the value as it is but still writes it.
		/// </summary>
		private void cmBx_I2SRate_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (cmBx_I2SRate.SelectedIndex)
			{
			case 0:
				lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0xF8) | 0);
				break;
			case 1:
				lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0xF8) | 5);
				break;
			case 2:
				lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0xF8) | 6);
				break;
			}
			UpdateToRegister(ref lclNode, 67, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE);
		}

		private void cb_CodecClockRate_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Mask 0xFD frees bit 1 only; index 1 sets it and index 0 clears it, with the rest of
			// CLKCFG kept.
			lclNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG = (ushort)((lclNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG & 0xFD) | (cb_CodecClockRate.SelectedIndex << 1));
			UpdateToRegister(ref lclNode, 73, lclNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG);
		}

		/// <summary>
		/// Keeps the low five bits and shifts the index into bits 5 and up; for example, index 3
		/// ORs in 0x60.
		/// </summary>
		private void cmBx_HighPassFilterCutOff_SelectedIndexChanged(object sender, EventArgs e)
		{
			lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x1F) | (uint)(cmBx_HighPassFilterCutOff.SelectedIndex << 5));
			UpdateToRegister(ref lclNode, 71, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL);
		}

		/// <summary>
		/// Index 0 or 1 goes into bit 1 of PDMCTL, which is freed by 0xFD.
		/// </summary>
		private void cmBx_PDM0Slots_SelectedIndexChanged(object sender, EventArgs e)
		{
			lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0xFD) | (uint)(cmBx_PDM0Slots.SelectedIndex << 1));
			UpdateToRegister(ref lclNode, 71, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL);
		}

		/// <summary>
		/// Index 0 or 1 goes into bit 3 of PDMCTL, which is freed by 0xF7; the PDM0 and filter
		/// fields are untouched.
		/// </summary>
		private void cmBx_PDM1Slots_SelectedIndexChanged(object sender, EventArgs e)
		{
			lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0xF7) | (uint)(cmBx_PDM1Slots.SelectedIndex << 3));
			UpdateToRegister(ref lclNode, 71, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL);
		}

		/// <summary>
		/// Toggles bit 6 of I2SGCFG. When the caption reads "Early Sync OFF", a click clears the
		/// bit and shows coral "Early Sync ON"; the other caption sets the bit and shows green
		/// "Early Sync OFF".
		/// </summary>
		private void btEarlySync_Click(object sender, EventArgs e)
		{
			switch (btEarlySync.Text)
			{
			case "Early Sync OFF":
				btEarlySync.Text = "Early Sync ON";
				btEarlySync.BackColor = Color.LightCoral;
				// Clearing only bit 6 keeps the TDM mode bits 0 to 2 and the slot size bit 4
				// written by the combo box handlers.
				lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (byte)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0xBF);
				break;
			case "Early Sync ON":
				btEarlySync.Text = "Early Sync OFF";
				btEarlySync.BackColor = Color.LightGreen;
				lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (byte)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0xBF) | 0x40u);
				break;
			}
			UpdateToRegister(ref lclNode, 65, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG);
		}

		/// <summary>
		/// Toggles bit 6 of I2SCFG. The caption "RX NON INTERLEAVE" leads to clearing the bit and a
		/// coral "RX INTERLEAVE" caption, and the reverse sets it.
		/// </summary>
		private void bt_RXInterleave_Click(object sender, EventArgs e)
		{
			switch (bt_RXInterleave.Text)
			{
			case "RX NON INTERLEAVE":
				bt_RXInterleave.Text = "RX INTERLEAVE";
				bt_RXInterleave.BackColor = Color.LightCoral;
				lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (byte)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xBF);
				break;
			case "RX INTERLEAVE":
				bt_RXInterleave.Text = "RX NON INTERLEAVE";
				bt_RXInterleave.BackColor = Color.LightGreen;
				lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (byte)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xBF) | 0x40u);
				break;
			}
			UpdateToRegister(ref lclNode, 66, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG);
		}

		/// <summary>
		/// Toggles bit 2 of I2SCFG, the same register as the RX button, so each masks only its own
		/// bit.
		/// </summary>
		private void bt_TXInterleave_Click(object sender, EventArgs e)
		{
			switch (bt_TXInterleave.Text)
			{
			case "TX NON INTERLEAVE":
				bt_TXInterleave.Text = "TX INTERLEAVE";
				bt_TXInterleave.BackColor = Color.LightCoral;
				lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (byte)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xFB);
				break;
			case "TX INTERLEAVE":
				bt_TXInterleave.Text = "TX NON INTERLEAVE";
				bt_TXInterleave.BackColor = Color.LightGreen;
				lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (byte)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xFB) | 4u);
				break;
			}
			UpdateToRegister(ref lclNode, 66, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG);
		}

		/// <summary>
		/// Toggles bit 6 of I2SRATE. The rate combo box replaces only bits 0 to 2, so the two
		/// controls do not overwrite each other.
		/// </summary>
		private void bt_ReduceRetransmit_Click(object sender, EventArgs e)
		{
			switch (bt_ReduceRetransmit.Text)
			{
			case "REDUCE RETRANSMIT":
				bt_ReduceRetransmit.Text = "INCREASE RETRANSMIT";
				bt_ReduceRetransmit.BackColor = Color.LightCoral;
				lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE = (byte)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0xBF);
				break;
			case "INCREASE RETRANSMIT":
				bt_ReduceRetransmit.Text = "REDUCE RETRANSMIT";
				bt_ReduceRetransmit.BackColor = Color.LightGreen;
				lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE = (byte)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0xBF) | 0x40u);
				break;
			}
			UpdateToRegister(ref lclNode, 67, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE);
		}

		/// <summary>
		/// Toggles bit 7 of I2STXOFFSET. The TX offset handlers keep bits 6 and 7 when they replace
		/// the low six bits, so this flag survives later offset changes.
		/// </summary>
		private void bt_TXTristateBefore_Click(object sender, EventArgs e)
		{
			switch (bt_TXTristateBefore.Text)
			{
			case "TRISTATE BEFORE":
				bt_TXTristateBefore.Text = "TRISTATE AFTER";
				bt_TXTristateBefore.BackColor = Color.LightCoral;
				// Masking with 0x7F clears bit 7 and keeps the offset in bits 0 to 5; the byte
				// cast is safe because the result is at most 0xFF.
				lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = (byte)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0x7F);
				break;
			case "TRISTATE AFTER":
				bt_TXTristateBefore.Text = "TRISTATE BEFORE";
				bt_TXTristateBefore.BackColor = Color.LightGreen;
				lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = (byte)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0x7F) | 0x80u);
				break;
			}
			UpdateToRegister(ref lclNode, 68, lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET);
		}
	}
}
