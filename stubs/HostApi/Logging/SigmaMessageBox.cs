// Stand-in for the host's Analog.Logging namespace: the message box the plug-in reports through.
// It shows a Windows Forms message box and returns the user's answer.
using System.Windows.Forms;

namespace Analog.Logging
{
    public static class SigmaMessageBox
    {
        public static DialogResult Show(string message)
        {
            return MessageBox.Show(message);
        }

        public static DialogResult Show(string message, string caption)
        {
            return MessageBox.Show(message, caption);
        }

        public static DialogResult Show(IWin32Window owner, string message, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(owner, message, caption, buttons);
        }

        public static DialogResult Show(string message, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(message, caption, buttons);
        }

        public static DialogResult Show(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(message, caption, buttons, icon);
        }
    }
}
