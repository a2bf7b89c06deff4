// Stand-in for CustomRALDARENControls.MyCombo, the combo box the target-processor control uses;
// it adds nothing the callers use to the Windows Forms ComboBox.

using System.Windows.Forms;

namespace CustomRALDARENControls
{
    public class MyCombo : ComboBox
    {
    }
}
