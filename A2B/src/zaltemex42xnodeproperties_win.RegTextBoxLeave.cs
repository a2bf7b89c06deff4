/*
 * Checks a register text box when focus leaves it. Bare "0x" or text that Validate rejects shows
 * an error, refocuses the field and sets bErrorInRegField. Accepted text may be rewritten, and the
 * flag is cleared.
 */
using Analog.Logging;
using System;
using System.Windows.Forms;

namespace A2B
{
  public partial class zaltemex42xnodeproperties_win : Form
  {
    private void adi_a2b_RegTextBox_Leave(object sender, EventArgs e)
    {
      if (((TextBoxBase) sender).Text == "0x")
      {
        // The text test repeats the outer one, so MainTab.Focus() alone picks the branch. The
        // error shows only when that call returns false.
        if (((TextBoxBase) sender).Text == "0x" && !this.MainTab.Focus())
        {
          SigmaMessageBox.Show("The register field must include at least one character and begin with '0x'", "DortaTor", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          ((Control) sender).Focus();
          SendKeys.Send("{HOME}");
          this.bErrorInRegField = true;
        }
        else
        {
          if (((TextBoxBase) sender).Text != "0x" || !this.MainTab.Focus())
            return;
          ((Control) sender).Focus();
          this.bErrorInRegField = true;
        }
      }
      else if (((TextBoxBase) sender).Text.Length >= 3)
      {
        // Text shorter than three characters, other than exactly "0x", is left alone and the flag
        // is not changed.
        byte nValidateResult = this.Validate(((TextBoxBase) sender).Text);
        if (nValidateResult > 0)
        {
          // Result 3 keeps only the last character, so "0x5" becomes "0x05". Result 4 swaps the
          // first character for "0x", so "x1F" becomes "0x1F".
          if (nValidateResult == 3)
            ((TextBoxBase) sender).Text = "0x0" + ((TextBoxBase) sender).Text.Substring(((TextBoxBase) sender).Text.Length - 1);
          else if (nValidateResult == 4)
            ((TextBoxBase) sender).Text = "0x" + ((TextBoxBase) sender).Text.Substring(1);
          else
            ((TextBoxBase) sender).Text = ((TextBoxBase) sender).Text;
          this.bErrorInRegField = false;
        }
        else
        {
          // Rejected text is reset to "0x".
          SigmaMessageBox.Show("The register field must include at least one character and begin with '0x'", "DortaTor", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          ((Control) sender).Text = "0x";
          ((Control) sender).Focus();
          SendKeys.Send("{HOME}");
          this.bErrorInRegField = true;
        }
      }
    }
  }
}
