using System.Linq;
using System.Windows.Forms;

namespace A2B.Tests.UtilityWindows
{
    /// <summary>Answers the file dialogs the windows open, as a user does.</summary>
    internal static class FileDialogAnswerer
    {
        /// <summary>
        /// Answers the next file dialog (Open or Save): types the path into its file-name box and
        /// presses its button, again while it stays open; presses Cancel after 5 s, so a dialog
        /// that refuses the path ends the test instead of holding it. Dispose it once the dialog
        /// is done.
        /// </summary>
        public static Timer Answer(string path)
        {
            int ticks = 0;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible);
                if (dialog == null) return;
                if (++ticks > 50)
                {
                    ((Button)dialog.CancelButton).PerformClick();
                    return;
                }
                // The file-name box: the one plain editable combo (the folder box is a subclass).
                Control[] all = dialog.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).ToArray();
                all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)dialog.AcceptButton).PerformClick();
            };
            timer.Start();
            return timer;
        }
    }
}
