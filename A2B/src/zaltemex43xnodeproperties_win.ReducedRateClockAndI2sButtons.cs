/*
 * Event handlers for a node-properties form that turn each control change into a bit-field edit on
 * register shadow values held in lclNode.oProperties. Most handlers follow one pattern. They clear
 * a field in the shadow with an AND mask, OR in the new value, and then call UpdateToRegister with
 * a register number, a mask, the shadow ANDed with that same mask, and bWrite set. The rest call
 * SetRegfield with a register, value, mask and shift. Toggle buttons keep their state only in
 * their Text, which is compared with strings fetched from StringDecoder by id, and they recolour
 * on each click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A2B;

public partial class zaltemex43xnodeproperties_win : Form
{
	/// <summary>
	/// Toggles bit 7 of the I2SRATE shadow. Only the text under id 10014 counts as off, so any
	/// other text, including an unexpected one, takes the else branch and clears the bit. On a
	/// ushort, the 127 mask keeps bits 0–6 only.
	/// </summary>
	private void bt_ShareBusSlot_Click(object sender, EventArgs e)
	{
		if (bt_ShareBusSlot.Text == StringDecoder.Instance.GetString(10014))
		{
			lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 128;
			bt_ShareBusSlot.Text = StringDecoder.Instance.GetString(9814);
			bt_ShareBusSlot.BackColor = Color.LightGreen;
		}
		else
		{
			lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE &= 127;
			bt_ShareBusSlot.Text = StringDecoder.Instance.GetString(10014);
			bt_ShareBusSlot.BackColor = Color.LightCoral;
		}
		// Only bit 7 is passed, with 128 as the mask. The bit 6 field in the same shadow goes
		// through its own register 67 call in bt_ReduceRetransmit_Click.
		UpdateToRegister(67, 128, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x80), bWrite: true);
	}

	/// <summary>
	/// The selected index goes into bit 5. 0xDF clears that bit first so that choosing index 0
	/// again actually resets it.
	/// </summary>
	private void cb_StrobeDirection_SelectedIndexChanged(object sender, EventArgs e)
	{
		lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL &= 0xDF;
		lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= (ushort)(cb_StrobeDirection.SelectedIndex << 5);
		UpdateToRegister(87, 32, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x20), bWrite: true);
	}

	/// <summary>
	/// The low two bits take the selected index directly, and 252 keeps bits 2–7. For example,
	/// index 3 on a shadow of 0x04 gives 0x07, and 3 is sent with mask 3.
	/// </summary>
	private void Cb_RRSyncOffset_SelectedIndexChanged(object sender, EventArgs e)
	{
		lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRSOFFS &= 252;
		lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRSOFFS |= (ushort)Cb_RRSyncOffset.SelectedIndex;
		UpdateToRegister(88, 3, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRSOFFS & 3), bWrite: true);
	}

	/// <summary>
	/// Unlike the index-based combos, this value is parsed from the selected item's text, so the
	/// items must be integers that fit bits 0–5. Mask 192 preserves bits 6–7, including the bit 7
	/// that bt_RROnBus_Click toggles. For example, item "4" on a shadow of 0x80 gives 0x84, and
	/// 0x04 is sent with mask 63.
	/// </summary>
	private void cb_RRDIV_SelectedIndexChanged(object sender, EventArgs e)
	{
		lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE &= 192;
		lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE |= (ushort)Convert.ToInt32(cb_RRDIV.SelectedItem.ToString());
		UpdateToRegister(86, 63, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE & 0x3F), bWrite: true);
	}

	/// <summary>
	/// Same toggle scheme as bt_ShareBusSlot_Click, but on bit 7 of the I2SRRATE shadow and
	/// register 86. That byte also holds the divider field written by
	/// cb_RRDIV_SelectedIndexChanged.
	/// </summary>
	private void bt_RROnBus_Click(object sender, EventArgs e)
	{
		if (bt_RROnBus.Text == StringDecoder.Instance.GetString(10014))
		{
			lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE |= 128;
			bt_RROnBus.Text = StringDecoder.Instance.GetString(9814);
			bt_RROnBus.BackColor = Color.LightGreen;
		}
		else
		{
			lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE &= 127;
			bt_RROnBus.Text = StringDecoder.Instance.GetString(10014);
			bt_RROnBus.BackColor = Color.LightCoral;
		}
		UpdateToRegister(86, 128, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE & 0x80), bWrite: true);
	}

	/// <summary>
	/// Writes the pre-divider choice into bit 5 of CLK1CFG, register 89. It then recomputes the
	/// shown frequency from both combo boxes, so the text box stays in step whichever divider
	/// changes.
	/// </summary>
	private void cb_PreDivFactor1_SelectedIndexChanged(object sender, EventArgs e)
	{
		lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG &= 0xDF;
		lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG |= (ushort)(cb_PreDivFactor1.SelectedIndex << 5);
		UpdateToRegister(89, 32, (ushort)(lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x20), bWrite: true);
		// Divider = (pre index × 30 + 2) × (post index + 1) × 2. Pre 0 and post 0 give 2 × 1 × 2 =
		// 4, so 98304000 / 4 = 24576000. Pre 1 and post 3 give 32 × 4 × 2 = 256, so the result is
		// 384000. Integer division drops any remainder. A post combo with no selection (index -1)
		// makes the divider 0, and the division throws.
		int nDivider = (cb_PreDivFactor1.SelectedIndex * 30 + 2) * (cb_PostDivFactor1.SelectedIndex + 1) * 2;
		int nClkOutFreq = 98304000 / nDivider;
		txtBxClk1Out.Text = nClkOutFreq.ToString();
	}

	/// <summary>
	/// The post-divider index goes into bits 0–3 of CLK1CFG. Mask 240 keeps bits 4–7, so the
	/// pre-divider bit 5 and the invert bit 6 survive.
	/// </summary>
	private void cb_PostDivFactor1_SelectedIndexChanged(object sender, EventArgs e)
	{
		lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG &= 240;
		lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG |= (ushort)cb_PostDivFactor1.SelectedIndex;
		UpdateToRegister(89, 15, (ushort)(lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0xF), bWrite: true);
		int nDivider = (cb_PreDivFactor1.SelectedIndex * 30 + 2) * (cb_PostDivFactor1.SelectedIndex + 1) * 2;
		int nClkOutFreq = 98304000 / nDivider;
		txtBxClk1Out.Text = nClkOutFreq.ToString();
	}

	/// <summary>
	/// Same as cb_PreDivFactor1_SelectedIndexChanged, but for CLK2CFG, register 90, and
	/// txtBxClk2Out.
	/// </summary>
	private void cb_PreDivFactor2_SelectedIndexChanged(object sender, EventArgs e)
	{
		lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG &= 0xDF;
		lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= (ushort)(cb_PreDivFactor2.SelectedIndex << 5);
		UpdateToRegister(90, 32, (ushort)(lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x20), bWrite: true);
		int nDivider = (cb_PreDivFactor2.SelectedIndex * 30 + 2) * (cb_PostDivFactor2.SelectedIndex + 1) * 2;
		int nClkOutFreq = 98304000 / nDivider;
		txtBxClk2Out.Text = nClkOutFreq.ToString();
	}

	/// <summary>
	/// Same as cb_PostDivFactor1_SelectedIndexChanged, but for CLK2CFG, register 90, and the CLK2
	/// frequency box.
	/// </summary>
	private void cb_PostDivFactor2_SelectedIndexChanged(object sender, EventArgs e)
	{
		lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG &= 240;
		lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= (ushort)cb_PostDivFactor2.SelectedIndex;
		UpdateToRegister(90, 15, (ushort)(lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0xF), bWrite: true);
		int nDivider = (cb_PreDivFactor2.SelectedIndex * 30 + 2) * (cb_PostDivFactor2.SelectedIndex + 1) * 2;
		int nClkOutFreq = 98304000 / nDivider;
		txtBxClk2Out.Text = nClkOutFreq.ToString();
	}

	/// <summary>
	/// Toggles bit 6 of CLK1CFG, which both CLK1 divider handlers leave untouched. Mask 191 clears
	/// it, and register 89 receives just that bit.
	/// </summary>
	private void bt_Clk1Invert_Click(object sender, EventArgs e)
	{
		if (bt_Clk1Invert.Text == StringDecoder.Instance.GetString(10014))
		{
			bt_Clk1Invert.Text = StringDecoder.Instance.GetString(9814);
			bt_Clk1Invert.BackColor = Color.LightGreen;
			lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG |= 64;
		}
		else
		{
			bt_Clk1Invert.Text = StringDecoder.Instance.GetString(10014);
			lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG &= 191;
			bt_Clk1Invert.BackColor = Color.LightCoral;
		}
		UpdateToRegister(89, 64, (ushort)(lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x40), bWrite: true);
	}

	/// <summary>
	/// Mirror of bt_Clk1Invert_Click for CLK2CFG and register 90.
	/// </summary>
	private void bt_Clk2Invert_Click(object sender, EventArgs e)
	{
		if (bt_Clk2Invert.Text == StringDecoder.Instance.GetString(10014))
		{
			bt_Clk2Invert.Text = StringDecoder.Instance.GetString(9814);
			bt_Clk2Invert.BackColor = Color.LightGreen;
			lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= 64;
		}
		else
		{
			bt_Clk2Invert.Text = StringDecoder.Instance.GetString(10014);
			lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG &= 191;
			bt_Clk2Invert.BackColor = Color.LightCoral;
		}
		UpdateToRegister(90, 64, (ushort)(lclNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x40), bWrite: true);
	}

	/// <summary>
	/// The PDM rate index lands in bits 5–6, while &amp; 0x1F keeps bits 0–4, which include the
	/// slot bits 1 and 3 set by the two handlers below. For example, index 2 on a shadow of 0x0A
	/// gives 0x4A, and 0x40 is sent with mask 0x60.
	/// </summary>
	private void cmBx_PDMRate_SelectedIndexChanged(object sender, EventArgs e)
	{
		lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x1F | (cmBx_PDMRate.SelectedIndex << 5));
		UpdateToRegister(71, 96, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x60), bWrite: true);
	}

	/// <summary>
	/// Bit 1 of PDMCTL holds the PDM0 slot choice. 0xFD clears only that bit among the low eight
	/// before the index is shifted in.
	/// </summary>
	private void cmBx_PDM0Slots_SelectedIndexChanged(object sender, EventArgs e)
	{
		lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0xFD | (cmBx_PDM0Slots.SelectedIndex << 1));
		UpdateToRegister(71, 2, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 2), bWrite: true);
	}

	/// <summary>
	/// Same as cmBx_PDM0Slots_SelectedIndexChanged, but for bit 3, with 0xF7 clearing it.
	/// </summary>
	private void cmBx_PDM1Slots_SelectedIndexChanged(object sender, EventArgs e)
	{
		lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0xF7 | (cmBx_PDM1Slots.SelectedIndex << 3));
		UpdateToRegister(71, 8, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 8), bWrite: true);
	}

	/// <summary>
	/// Mask 192 with shift 6 describes bits 6–7 of register 93. The PDM polarity buttons write bits
	/// 2 and 3 of that same register number.
	/// </summary>
	private void cmbBxCornerFreq_SelectedIndexChanged(object sender, EventArgs e)
	{
		SetRegfield(93u, cmbBxCornerFreq.SelectedIndex, 192u, 6u, true);
	}

	/// <summary>
	/// Both states are matched explicitly here. Text equal to neither string leaves the shadow
	/// unchanged, yet bit 6 of register 65 is still sent. Switching the text to 9814 sets 0x40, and
	/// switching it to 10014 clears it.
	/// </summary>
	private void btEarlySync_Click(object sender, EventArgs e)
	{
		string sButtonText = btEarlySync.Text;
		if (sButtonText == StringDecoder.Instance.GetString(9814))
		{
			btEarlySync.Text = StringDecoder.Instance.GetString(10014);
			btEarlySync.BackColor = Color.LightCoral;
			lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0xBF);
		}
		else if (sButtonText == StringDecoder.Instance.GetString(10014))
		{
			btEarlySync.Text = StringDecoder.Instance.GetString(9814);
			btEarlySync.BackColor = Color.LightGreen;
			lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0xBF) | 0x40);
		}
		UpdateToRegister(65, 64, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x40), bWrite: true);
	}

	/// <summary>
	/// Writes 2 or 7 into bits 4–6 of register 66 through SetRegfield (mask 112 = 0x70, shift 4).
	/// It writes 7 when the text becomes 9814 and 2 when it becomes 10014.
	/// </summary>
	private void bt_RXInterleave_Click(object sender, EventArgs e)
	{
		string sButtonText = bt_RXInterleave.Text;
		if (sButtonText == StringDecoder.Instance.GetString(9814))
		{
			bt_RXInterleave.Text = StringDecoder.Instance.GetString(10014);
			bt_RXInterleave.BackColor = Color.LightCoral;
			SetRegfield(66u, 2, 112u, 4u, true);
		}
		else if (sButtonText == StringDecoder.Instance.GetString(10014))
		{
			bt_RXInterleave.Text = StringDecoder.Instance.GetString(9814);
			bt_RXInterleave.BackColor = Color.LightGreen;
			SetRegfield(66u, 7, 112u, 4u, true);
		}
		UpdateToRegister(66, 64, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x40), bWrite: true);
	}

	/// <summary>
	/// Same values as bt_RXInterleave_Click, 2 and 7, but into bits 0–2 of register 66 (mask 7,
	/// shift 0).
	/// </summary>
	private void bt_TXInterleave_Click(object sender, EventArgs e)
	{
		string sButtonText = bt_TXInterleave.Text;
		if (sButtonText == StringDecoder.Instance.GetString(9814))
		{
			bt_TXInterleave.Text = StringDecoder.Instance.GetString(10014);
			bt_TXInterleave.BackColor = Color.LightCoral;
			SetRegfield(66u, 2, 7u, 0u, true);
		}
		else if (sButtonText == StringDecoder.Instance.GetString(10014))
		{
			bt_TXInterleave.Text = StringDecoder.Instance.GetString(9814);
			bt_TXInterleave.BackColor = Color.LightGreen;
			SetRegfield(66u, 7, 7u, 0u, true);
		}
	}

	/// <summary>
	/// Bit 6 of the I2SRATE shadow, sharing register 67 with the bit 7 toggled by
	/// bt_ShareBusSlot_Click. Text 9814 means the bit is set.
	/// </summary>
	private void bt_ReduceRetransmit_Click(object sender, EventArgs e)
	{
		string sButtonText = bt_ReduceRetransmit.Text;
		if (sButtonText == StringDecoder.Instance.GetString(9814))
		{
			bt_ReduceRetransmit.Text = StringDecoder.Instance.GetString(10014);
			bt_ReduceRetransmit.BackColor = Color.LightCoral;
			lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE = (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0xBF);
		}
		else if (sButtonText == StringDecoder.Instance.GetString(10014))
		{
			bt_ReduceRetransmit.Text = StringDecoder.Instance.GetString(9814);
			bt_ReduceRetransmit.BackColor = Color.LightGreen;
			lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0xBF) | 0x40);
		}
		UpdateToRegister(67, 64, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x40), bWrite: true);
	}

	/// <summary>
	/// Bit 7 of I2STXOFFSET, register 68. 0x7F keeps bits 0–6, which include the bit 6 handled by
	/// bt_TXTristateAfter_Click.
	/// </summary>
	private void bt_TXTristateBefore_Click(object sender, EventArgs e)
	{
		string sButtonText = bt_TXTristateBefore.Text;
		if (sButtonText == StringDecoder.Instance.GetString(9814))
		{
			bt_TXTristateBefore.Text = StringDecoder.Instance.GetString(10014);
			bt_TXTristateBefore.BackColor = Color.LightCoral;
			lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0x7F);
		}
		else if (sButtonText == StringDecoder.Instance.GetString(10014))
		{
			bt_TXTristateBefore.Text = StringDecoder.Instance.GetString(9814);
			bt_TXTristateBefore.BackColor = Color.LightGreen;
			lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0x7F) | 0x80);
		}
		UpdateToRegister(68, 128, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0x80), bWrite: true);
	}

	/// <summary>
	/// Bit 6 of the same register 68. 0xBF keeps the bit 7 set by bt_TXTristateBefore_Click.
	/// </summary>
	private void bt_TXTristateAfter_Click(object sender, EventArgs e)
	{
		string sButtonText = bt_TXTristateAfter.Text;
		if (sButtonText == StringDecoder.Instance.GetString(9814))
		{
			bt_TXTristateAfter.Text = StringDecoder.Instance.GetString(10014);
			bt_TXTristateAfter.BackColor = Color.LightCoral;
			lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0xBF);
		}
		else if (sButtonText == StringDecoder.Instance.GetString(10014))
		{
			bt_TXTristateAfter.Text = StringDecoder.Instance.GetString(9814);
			bt_TXTristateAfter.BackColor = Color.LightGreen;
			lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0xBF) | 0x40);
		}
		UpdateToRegister(68, 64, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0x40), bWrite: true);
	}

	/// <summary>
	/// Reversed compared with the other toggles. Switching the text to 10014 (coral) sets bit 5 of
	/// SUSCFG, and switching it to 9814 (green) clears it before register 92 gets that bit.
	/// </summary>
	private void bt_ClockSustain_Click(object sender, EventArgs e)
	{
		string sButtonText = bt_ClockSustain.Text;
		if (sButtonText == StringDecoder.Instance.GetString(9814))
		{
			bt_ClockSustain.Text = StringDecoder.Instance.GetString(10014);
			bt_ClockSustain.BackColor = Color.LightCoral;
			lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG & 0x1F) | 0x20);
		}
		else if (sButtonText == StringDecoder.Instance.GetString(10014))
		{
			bt_ClockSustain.Text = StringDecoder.Instance.GetString(9814);
			bt_ClockSustain.BackColor = Color.LightGreen;
			lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG = (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG & 0x1F);
		}
		UpdateToRegister(92, 32, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG & 0x20), bWrite: true);
	}

	/// <summary>
	/// The corner-frequency combo is enabled only while this box is checked. The filter bit itself
	/// is bit 4 of register 71 (mask 16, shift 4), written as 1 or 0; register 71 is the same
	/// register number the PDM handlers use.
	/// </summary>
	private void ChkBxHighPassFilter_CheckedChanged(object sender, EventArgs e)
	{
		if (ChkBxHighPassFilter.Checked)
		{
			cmbBxCornerFreq.Enabled = true;
			SetRegfield(71u, 1, 16u, 4u, true);
		}
		else
		{
			cmbBxCornerFreq.Enabled = false;
			SetRegfield(71u, 0, 16u, 4u, true);
		}
	}

	/// <summary>
	/// Uses a different pair of texts, ids 14472 and 9672. Switching to 9672 sets bit 5 of I2SGCFG
	/// and makes the background transparent. Switching to 14472 clears the bit and uses the
	/// caption-gradient colour.
	/// </summary>
	private void bt_SyncMode_Click(object sender, EventArgs e)
	{
		string sButtonText = bt_SyncMode.Text;
		if (sButtonText == StringDecoder.Instance.GetString(14472))
		{
			bt_SyncMode.Text = StringDecoder.Instance.GetString(9672);
			bt_SyncMode.BackColor = Color.Transparent;
			lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0xDF) | 0x20);
		}
		else if (sButtonText == StringDecoder.Instance.GetString(9672))
		{
			bt_SyncMode.Text = StringDecoder.Instance.GetString(14472);
			bt_SyncMode.BackColor = SystemColors.GradientActiveCaption;
			lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0xDF);
		}
		UpdateToRegister(65, 32, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x20), bWrite: true);
	}

	/// <summary>
	/// Bit 7 of I2SGCFG, register 65, next to bit 6 (btEarlySync_Click) and bit 5
	/// (bt_SyncMode_Click). Text 9890 means cleared and 9736 means set. Neither picture box is
	/// hidden here; BringToFront puts the one for the new state on top.
	/// </summary>
	private void bt_INVSyncPolarity_Click(object sender, EventArgs e)
	{
		if (bt_INVSyncPolarity.Text == StringDecoder.Instance.GetString(9736))
		{
			bt_INVSyncPolarity.Text = StringDecoder.Instance.GetString(9890);
			bt_INVSyncPolarity.BackColor = SystemColors.GradientActiveCaption;
			ptBx_INVSyncPolarity_rising.Visible = true;
			ptBx_INVSyncPolarity_rising.BringToFront();
			lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x7F);
		}
		else if (bt_INVSyncPolarity.Text == StringDecoder.Instance.GetString(9890))
		{
			bt_INVSyncPolarity.Text = StringDecoder.Instance.GetString(9736);
			bt_INVSyncPolarity.BackColor = Color.Transparent;
			ptBx_INVSyncPolarity_falling.Visible = true;
			ptBx_INVSyncPolarity_falling.BringToFront();
			lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x7F) | 0x80);
		}
		UpdateToRegister(65, 128, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x80), bWrite: true);
	}

	/// <summary>
	/// Same scheme on bit 7 of I2SCFG, register 66, which also holds the interleave fields in bits
	/// 4–6 and 0–2.
	/// </summary>
	private void bt_RXBCLKPolarity_Click(object sender, EventArgs e)
	{
		if (bt_RXBCLKPolarity.Text == StringDecoder.Instance.GetString(9736))
		{
			bt_RXBCLKPolarity.Text = StringDecoder.Instance.GetString(9890);
			bt_RXBCLKPolarity.BackColor = SystemColors.GradientActiveCaption;
			ptBx_RXBCLKPolarity_rising.Visible = true;
			ptBx_RXBCLKPolarity_rising.BringToFront();
			lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x7F);
		}
		else if (bt_RXBCLKPolarity.Text == StringDecoder.Instance.GetString(9890))
		{
			bt_RXBCLKPolarity.Text = StringDecoder.Instance.GetString(9736);
			bt_RXBCLKPolarity.BackColor = Color.Transparent;
			ptBx_RXBCLKPolarity_falling.Visible = true;
			ptBx_RXBCLKPolarity_falling.BringToFront();
			lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x7F) | 0x80);
		}
		UpdateToRegister(66, 128, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x80), bWrite: true);
	}

	/// <summary>
	/// Bit 3 of I2SCFG: 0xF7 clears it and 8 sets it, and the register 66 call passes only that
	/// bit.
	/// </summary>
	private void bt_TXBCLKPolarity_Click(object sender, EventArgs e)
	{
		if (bt_TXBCLKPolarity.Text == StringDecoder.Instance.GetString(9736))
		{
			bt_TXBCLKPolarity.Text = StringDecoder.Instance.GetString(9890);
			bt_TXBCLKPolarity.BackColor = SystemColors.GradientActiveCaption;
			ptBx_TXBCLKPolarity_rising.Visible = true;
			ptBx_TXBCLKPolarity_rising.BringToFront();
			lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xF7);
		}
		else if (bt_TXBCLKPolarity.Text == StringDecoder.Instance.GetString(9890))
		{
			bt_TXBCLKPolarity.Text = StringDecoder.Instance.GetString(9736);
			bt_TXBCLKPolarity.BackColor = Color.Transparent;
			ptBx_TXBCLKPolarity_falling.Visible = true;
			ptBx_TXBCLKPolarity_falling.BringToFront();
			lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xF7) | 8);
		}
		UpdateToRegister(66, 8, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 8), bWrite: true);
	}

	/// <summary>
	/// Bit 2 of PDMCTL2, register 93. The AND works on the int-promoted value, and -5 is all ones
	/// except bit 2, so only that bit clears before the cast back to ushort.
	/// </summary>
	private void bt_PDM0Polarity_Click(object sender, EventArgs e)
	{
		if (bt_PDM0Polarity.Text == StringDecoder.Instance.GetString(9736))
		{
			bt_PDM0Polarity.Text = StringDecoder.Instance.GetString(9890);
			bt_PDM0Polarity.BackColor = SystemColors.GradientActiveCaption;
			ptBx_PDM0Polarity_rising.Visible = true;
			ptBx_PDM0Polarity_rising.BringToFront();
			lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 = (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & -5);
		}
		else if (bt_PDM0Polarity.Text == StringDecoder.Instance.GetString(9890))
		{
			bt_PDM0Polarity.Text = StringDecoder.Instance.GetString(9736);
			bt_PDM0Polarity.BackColor = Color.Transparent;
			ptBx_PDM0Polarity_falling.Visible = true;
			ptBx_PDM0Polarity_falling.BringToFront();
			lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= 4;
		}
		UpdateToRegister(93, 4, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 4), bWrite: true);
	}

	/// <summary>
	/// Bit 3 of PDMCTL2, register 93. -9 is all ones except bit 3, and the falling branch ORs 8
	/// back in.
	/// </summary>
	private void bt_PDM1Polarity_Click(object sender, EventArgs e)
	{
		if (bt_PDM1Polarity.Text == StringDecoder.Instance.GetString(9736))
		{
			bt_PDM1Polarity.Text = StringDecoder.Instance.GetString(9890);
			bt_PDM1Polarity.BackColor = SystemColors.GradientActiveCaption;
			ptBx_PDM1Polarity_rising.Visible = true;
			ptBx_PDM1Polarity_rising.BringToFront();
			lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 = (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & -9);
		}
		else if (bt_PDM1Polarity.Text == StringDecoder.Instance.GetString(9890))
		{
			bt_PDM1Polarity.Text = StringDecoder.Instance.GetString(9736);
			bt_PDM1Polarity.BackColor = Color.Transparent;
			ptBx_PDM1Polarity_falling.Visible = true;
			ptBx_PDM1Polarity_falling.BringToFront();
			lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= 8;
		}
		UpdateToRegister(93, 8, (ushort)(lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 8), bWrite: true);
	}
}
