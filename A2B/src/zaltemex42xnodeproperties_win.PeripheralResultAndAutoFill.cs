/*
 * Writes programming results into a rich text box as a colour-coded log and handles that log's
 * menu actions. Each result is appended at the end of the text: a blue banner printed only while
 * node_displayBanner is set, a command and address header, the hex values, and a green OK or red
 * NOK line. Clearing the log sets node_displayBanner again, so the next result starts with a new
 * banner. UpdateAutoFillRegsStatus enables or disables register text boxes from the edit checkbox,
 * with a different set for master and non-master nodes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace A2B
{
	public partial class zaltemex42xnodeproperties_win : Form
	{
		void Dispaly_Peripheral_Result(string Command, string rcvdRegAddr, string sHexVal, bool Result)
		{
			string dispString = "";
			if (true == node_displayBanner)
			{
				// Print the banner
				this.rchBoxNodeProgResults.SelectionColor = Color.Blue;
				this.rchBoxNodeProgResults.SelectedText = "========================================\r\n";
				this.rchBoxNodeProgResults.SelectionColor = Color.Blue;
				this.rchBoxNodeProgResults.SelectedText = "|              PROGRAMMING DETAILS             |\r\n";
				this.rchBoxNodeProgResults.SelectionColor = Color.Blue;
				this.rchBoxNodeProgResults.SelectedText = "========================================\r\n";
			}
			// Cleared after the first result, so the banner appears only once per log until
			// clearAllToolStripMenuItem_Click resets it.
			node_displayBanner = false;
			// Puts the caret at the end so that SelectedText appends instead of replacing a
			// selection, and the colour applies only to the new text.
			this.rchBoxNodeProgResults.Select(this.rchBoxNodeProgResults.Text.Length, 0);
			this.rchBoxNodeProgResults.SelectionColor = Color.Black;
			// Start
			if (Command == "ReadNode" || Command == "ReadReg" || Command == "WriteReg")
				dispString += Command + ".";
			else
				dispString += "Program";
			dispString += "[0x";
			dispString += rcvdRegAddr;
			dispString += "]\r\n";
			// Data
			dispString += "[";
			// Commas and spaces both separate values and empty entries are dropped, so an empty
			// sHexVal gives "[]".
			string[] sSplitString = sHexVal.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
			for (int z = 0; z < sSplitString.Length; z++)
			{
				dispString += "0x" + sSplitString[z];
				if ((z + 1) < sSplitString.Length)
				{
					dispString += ", ";
					// Adds a line break after every second value, so "12, 34 56" becomes "[0x12,
					// 0x34, \r\n0x56]".
					if (0 == ((z + 1) % 2))
						dispString += "\r\n";
				}
			}
			dispString += "]\r\n";
			this.rchBoxNodeProgResults.SelectedText = dispString;
			// Inform of OK/NOK status.
			if (Result == true)
			{
				this.rchBoxNodeProgResults.SelectionColor = Color.Green;
				this.rchBoxNodeProgResults.SelectedText = "  => OK\r\n";
			}
			else if (Result == false)
			{
				this.rchBoxNodeProgResults.SelectionColor = Color.Red;
				this.rchBoxNodeProgResults.SelectedText = "  => NOK\r\n";
			}
			// Keeps the newest entry in view.
			this.rchBoxNodeProgResults.ScrollToCaret();
		}

		void clearAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.rchBoxNodeProgResults.Text = "";
			this.rchBoxNodeProgResults.Clear();
			// The next result prints the banner again.
			node_displayBanner = true;
		}

		void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.rchBoxNodeProgResults.Focus();
			this.rchBoxNodeProgResults.SelectAll();
		}

		/// <summary>
		/// Copies the whole log rather than only the current selection.
		/// </summary>
		void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//Select all text in the RichTextBox
			this.rchBoxNodeProgResults.SelectAll();
			//Copy selected text to the clipboard
			this.rchBoxNodeProgResults.Copy();
		}

		private void UpdateAutoFillRegsStatus()
		{
			if (A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER == this.lclNode.eType)
			{
				this.textBoxRegPllctl.Enabled = chkBxEditAutoFillRegs.Checked;
				this.textBoxRegNodeadr.Enabled = chkBxEditAutoFillRegs.Checked;
				this.textBoxRegSwctl.Enabled = chkBxEditAutoFillRegs.Checked;
				// On a Chiron master the control register box stays enabled whatever the checkbox
				// state.
				if (!this.lclNode.IsChiron())
					this.textBoxRegControl.Enabled = chkBxEditAutoFillRegs.Checked;
				else
					this.textBoxRegControl.Enabled = true;
				this.textBoxRegDiscvry.Enabled = chkBxEditAutoFillRegs.Checked;
				this.textBoxRegBecctl.Enabled = chkBxEditAutoFillRegs.Checked;
				this.textBoxRegBecnt.Enabled = chkBxEditAutoFillRegs.Checked;
				this.textBoxRegTestmode.Enabled = chkBxEditAutoFillRegs.Checked;
			}
			else
			{
				// Non-master nodes use the chip box instead of the node address, control and
				// discovery boxes.
				this.textBoxRegPllctl.Enabled = chkBxEditAutoFillRegs.Checked;
				this.textBoxRegChip.Enabled = chkBxEditAutoFillRegs.Checked;
				this.textBoxRegSwctl.Enabled = chkBxEditAutoFillRegs.Checked;
				this.textBoxRegBecctl.Enabled = chkBxEditAutoFillRegs.Checked;
				this.textBoxRegBecnt.Enabled = chkBxEditAutoFillRegs.Checked;
				this.textBoxRegTestmode.Enabled = chkBxEditAutoFillRegs.Checked;
			}
		}
	}	// End of Class zaltemex42xnodeproperties_win : Form
}	// End of namespace A2B
