/*
 * Shows a 16-bit register value in a text box, coloured by its high byte, with only the low byte
 * kept and shown as two hex digits.
 */
using System.Drawing;
using System.Windows.Forms;

namespace A2B
{
    public partial class zaltemex42xnodeproperties_win : Form
    {
        private void UpdateRegCtrlColor(ref ushort Regval, ref TextBox txtBx)
        {
            bool RegSupCstom = ((Regval & 0xff00) >> 8) == 0xFF;
            if (RegSupCstom) txtBx.ForeColor = Color.Red;
            else if (((Regval & 0xff00) >> 8) == 0xF0) txtBx.ForeColor = Color.Blue;

            else txtBx.ForeColor = Color.Black;
            // Clearing the high byte changes the caller's value through ref; for example, 0xFF3A
            // turns red, becomes 0x003A and displays "3A".
            Regval &= 0x00ff;
            txtBx.Text = Constants.hexNumberSymbol + string.Format("{0:X2}", Regval);
        }
    }
}
