using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace A2B.Tests.UtilityWindows
{
    /// <summary>
    /// Answers the message boxes the code under test shows on this thread (Yes, else OK) and keeps
    /// their captions, so a check that asks the user runs to its end.
    /// </summary>
    internal sealed class MessageBoxAnswerer : IDisposable
    {
        private readonly Timer timer = new Timer();

        public MessageBoxAnswerer()
        {
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Captions.Add(box.Text);
                    Button answer = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes")
                                    ?? box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "OK");
                    if (answer != null)
                        answer.PerformClick();
                    else
                        box.Close();
                }
            };
            timer.Start();
        }

        public List<string> Captions { get; } = new List<string>();

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
