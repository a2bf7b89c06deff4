/*
 * Maps a register name picked in a combo box to its numeric address, stores that address in
 * nGenTabRegAddrVal and shows it in the address text box as hex. It also enables or disables the
 * read and write buttons to match the chosen register. The selection handler detaches
 * textBoxAddress_TextChanged while UpdateAddrForRegisterName rewrites the text box, then attaches
 * it again, so this programmatic edit does not reach that handler.
 */
using System;
using System.Windows.Forms;

namespace A2B
{
public partial class adi_a2b_nodeproperties_win : Form
{
private void comboBxRegisterName_SelectedValueChanged(object sender, EventArgs e)
{
	// The sender is cast directly, so this handler assumes it is attached only to a ComboBox.
	ComboBox comboBox = (ComboBox)sender;
	// Unsubscribing first keeps the Text assignment inside UpdateAddrForRegisterName from firing
	// textBoxAddress_TextChanged; the handler is re-added right after, so later typing in the box
	// still reaches it.
	this.textBoxGenRegAddress.TextChanged -= new System.EventHandler(this.textBoxAddress_TextChanged);
	// The displayed item text is the lookup key, and the returned address is not used here because
	// the method already stores it and shows it.
	UpdateAddrForRegisterName(comboBox.SelectedItem.ToString());
	this.textBoxGenRegAddress.TextChanged += new System.EventHandler(this.textBoxAddress_TextChanged);
}

// common fucntion to udpate all reg address
private uint UpdateAddrForRegisterName(string sRegisterName)
{
	// The result comes from one switch on the exact name, and the same value goes to the field,
	// the text box and the return value.
	uint nNewAddrVal = 0;
	// Both buttons are turned on before the switch, so a button disabled by an earlier selection
	// does not stay disabled; each case may only turn buttons off.
	this.btnGenRegRead.Enabled = true;
	this.btnGenRegWrite.Enabled = true;
	// Matching is exact and case-sensitive, so "sw_ctl" or a name with extra spaces falls through
	// to the default case.
	switch (sRegisterName)
	{
		case ("SW_CTL"):
			nNewAddrVal = 0x9;
			break;
		case ("SW_STAT"):
			nNewAddrVal = 0xd;
			break;
		case ("SW_INT_EN"):
			nNewAddrVal = 0x1f;
			break;
		case ("SW_STICKY"):
			nNewAddrVal = 0xe;
			break;
		case ("SW_GEN"):
			nNewAddrVal = 0xf;
			break;
		case ("SW_ADV_CTL"):
			nNewAddrVal = 0x3f;
			break;
		case ("SW_RNG_CTL"):
			nNewAddrVal = 0x40;
			break;
		case ("SW_PD_CTL"):
			nNewAddrVal = 0x41;
			break;
		case ("SW_TX_CTL"):
			nNewAddrVal = 0x42;
			break;
		case ("SW_STAT2"):
			nNewAddrVal = 0x53;
			break;
		case ("DN_TEST_STAT1"):
			nNewAddrVal = 0x26;
			break;
		case ("DN_TEST_STAT2"):
			nNewAddrVal = 0x27;
			break;
		case ("DN_TEST_STAT3"):
			nNewAddrVal = 0x28;
			break;
		case ("DN_TEST_STAT0"):
			nNewAddrVal = 0x25;
			break;
		case ("DN_INT_EN"):
			nNewAddrVal = 0x47;
			break;
		case ("DN_STAT0"):
			nNewAddrVal = 0x4c;
			break;
		case ("DN_STAT1"):
			nNewAddrVal = 0x4d;
			break;
		case ("DN_STAT2"):
			nNewAddrVal = 0x18;
			break;
		case ("DN_PD_TIMER"):
			nNewAddrVal = 0x48;
			break;
		case ("DN_ADV_CTL"):
			nNewAddrVal = 0x30;
			break;
		case ("DN_PD_CTL"):
			nNewAddrVal = 0x31;
			break;
		case ("DN_CM_NODE_ADDR"):
			nNewAddrVal = 0x10;
			break;
		case ("DN_CM_DEV_MODEL"):
			nNewAddrVal = 0x43;
			break;
		case ("DIAG_MISC"):
			nNewAddrVal = 0xb;
			break;
		case ("DIAG_TEST"):
			nNewAddrVal = 0x11;
			break;
		case ("DIAG_DN_STRESS"):
			nNewAddrVal = 0x51;
			break;
		case ("DIAG_DN_STATUS"):
			nNewAddrVal = 0x50;
			break;
		case ("DIAG_DN_XMTFRM"):
			nNewAddrVal = 0x20;
			break;
		case ("DIAG_UP_RETRY"):
			nNewAddrVal = 0x1b;
			break;
		case ("DIAG_UP_STATUS"):
			nNewAddrVal = 0x3b;
			// For this register only the write button is disabled, while read stays enabled; the
			// same pattern repeats for the other cases that set btnGenRegWrite.Enabled to false.
			this.btnGenRegWrite.Enabled = false;
			break;
		case ("DIAG_PHY_CTL"):
			nNewAddrVal = 0x3a;
			break;
		case ("DIAG_REJECT"):
			nNewAddrVal = 0x4a;
			break;
		case ("LINT_EN"):
			nNewAddrVal = 0x49;
			break;
		case ("LINT_STAT"):
			nNewAddrVal = 0x12;
			break;
		case ("LINT_SEL_ACK"):
			nNewAddrVal = 0x4f;
			this.btnGenRegWrite.Enabled = false;
			break;
		case ("LINT_SEL"):
			nNewAddrVal = 0x4e;
			break;
		case ("LINT_DAT"):
			nNewAddrVal = 0x52;
			break;
		case ("I2C_CTL"):
			nNewAddrVal = 0x21;
			this.btnGenRegWrite.Enabled = false;
			break;
		case ("I2C_STAT"):
			nNewAddrVal = 0x2f;
			break;
		case ("I2C_MSTADDR"):
			nNewAddrVal = 0x37;
			this.btnGenRegWrite.Enabled = false;
			break;
		case ("I2C_STADD1"):
			nNewAddrVal = 0x4;
			this.btnGenRegWrite.Enabled = false;
			break;
		case ("I2C_STAT_2"):
			nNewAddrVal = 0x2;
			this.btnGenRegWrite.Enabled = false;
			break;
		case ("I2C_TEST2"):
			nNewAddrVal = 0xf2;
			break;
		case ("I2C_BC_CNT"):
			nNewAddrVal = 0x33;
			this.btnGenRegWrite.Enabled = false;
			break;
		// The REG_ names carry their address in the name, and each of these cases assigns that
		// same hex value.
		case ("REG_0x19"):
			nNewAddrVal = 0x19;
			break;
		case ("REG_0x1c"):
			nNewAddrVal = 0x1c;
			break;
		case ("REG_0x1e"):
			nNewAddrVal = 0x1e;
			break;
		case ("REG_0x54"):
			nNewAddrVal = 0x54;
			break;
		case ("REG_0x55"):
			nNewAddrVal = 0x55;
			break;
		case ("REG_0x4b"):
			nNewAddrVal = 0x4b;
			break;
		case ("REG_0x22"):
			nNewAddrVal = 0x22;
			this.btnGenRegWrite.Enabled = false;
			break;
		case ("REG_0x23"):
			nNewAddrVal = 0x23;
			this.btnGenRegWrite.Enabled = false;
			break;
		case ("REG_0x24"):
			nNewAddrVal = 0x24;
			this.btnGenRegWrite.Enabled = false;
			break;
		case ("REG_0x14"):
			nNewAddrVal = 0x14;
			this.btnGenRegWrite.Enabled = false;
			break;
		case ("REG_0x3"):
			nNewAddrVal = 0x3;
			this.btnGenRegWrite.Enabled = false;
			break;
		case ("REG_0x5"):
			nNewAddrVal = 0x5;
			this.btnGenRegWrite.Enabled = false;
			break;
		case ("REG_0x1"):
			nNewAddrVal = 0x1;
			break;
		case ("REG_0x13"):
			nNewAddrVal = 0x13;
			break;
		case ("REG_0x44"):
			nNewAddrVal = 0x44;
			break;
		case ("REG_0x45"):
			nNewAddrVal = 0x45;
			break;
		case ("REG_0x16"):
			nNewAddrVal = 0x16;
			this.btnGenRegWrite.Enabled = false;
			break;
		case ("REG_0x17"):
			nNewAddrVal = 0x17;
			this.btnGenRegWrite.Enabled = false;
			break;
		case ("REG_0x1a"):
			nNewAddrVal = 0x1a;
			break;
		case ("REG_0x1d"):
			nNewAddrVal = 0x1d;
			break;
		case ("REG_0xa"):
			nNewAddrVal = 0xa;
			break;
		case ("REG_0xc"):
			nNewAddrVal = 0xc;
			break;
		case ("REG_0x0"):
			nNewAddrVal = 0x0;
			break;
		case ("REG_0x46"):
			nNewAddrVal = 0x46;
			break;
		case ("REG_0x15"):
			nNewAddrVal = 0x15;
			this.btnGenRegWrite.Enabled = false;
			break;
		case ("REG_0x29"):
			nNewAddrVal = 0x29;
			this.btnGenRegWrite.Enabled = false;
			break;
		case ("REG_0x2c"):
			nNewAddrVal = 0x2c;
			this.btnGenRegWrite.Enabled = false;
			break;
		case ("REG_0x2d"):
			nNewAddrVal = 0x2d;
			break;
		case ("REG_0x2e"):
			nNewAddrVal = 0x2e;
			break;
		case ("REG_0x32"):
			nNewAddrVal = 0x32;
			this.btnGenRegWrite.Enabled = false;
			break;
		case ("REG_0x34"):
			nNewAddrVal = 0x34;
			this.btnGenRegWrite.Enabled = false;
			break;
		case ("REG_0x35"):
			nNewAddrVal = 0x35;
			this.btnGenRegWrite.Enabled = false;
			break;
		case ("REG_0x36"):
			nNewAddrVal = 0x36;
			this.btnGenRegWrite.Enabled = false;
			break;
		case ("REG_0x38"):
			nNewAddrVal = 0x38;
			this.btnGenRegWrite.Enabled = false;
			break;
		case ("REG_0x39"):
			nNewAddrVal = 0x39;
			this.btnGenRegWrite.Enabled = false;
			break;
		case ("REG_0xf0"):
			nNewAddrVal = 0xf0;
			break;
		case ("REG_0xf1"):
			nNewAddrVal = 0xf1;
			this.btnGenRegWrite.Enabled = false;
			break;
		case ("REG_0x2a"):
			nNewAddrVal = 0x2a;
			this.btnGenRegWrite.Enabled = false;
			break;
		case ("REG_0x2b"):
			nNewAddrVal = 0x2b;
			this.btnGenRegWrite.Enabled = false;
			break;
	// Any name with no case gets 0xff and has both read and write disabled, so neither button can
	// act on that value.
	default:
		nNewAddrVal = 0xff;
		this.btnGenRegRead.Enabled = false;
		this.btnGenRegWrite.Enabled = false;
		break;	
	}
	// The field is how the rest of the form sees the current address; it is updated even for the
	// 0xff default.
	nGenTabRegAddrVal = nNewAddrVal;
	// Values up to 0xF get a padding zero so the text always shows at least two hex digits, for
	// example 0x9 becomes "0x09" while 0x3f becomes "0x3F", because {0:X} prints uppercase digits
	// with no padding.
	if (nNewAddrVal <= 0xf)
		this.textBoxGenRegAddress.Text = (("0x0") + (String.Format(("{0:X}"), nNewAddrVal)));
	else
		this.textBoxGenRegAddress.Text = (("0x") + (String.Format(("{0:X}"), nNewAddrVal)));
	// Callers get the same value that was just stored in nGenTabRegAddrVal, including 0xff for an
	// unknown name.
	return nNewAddrVal;
}
}
}
