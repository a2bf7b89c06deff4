/*
 * Shows a message box through SigmaMessageBox and arms a one-shot System.Threading.Timer that
 * closes the box by its caption when the timeout passes. The constructor does all the work and
 * Show only creates an instance. The timer callback runs on a thread-pool thread. On Win32NT it
 * finds the window with user32 FindWindow and posts a close. Elsewhere it closes a matching open
 * form.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using Analog.Logging;
using Analog.StringObfusactor;

namespace A2B.Utility
{
    /// <summary>
    /// The Class hides a message after certain time
    /// </summary>
    public class AutoClosingMessageBox
    {
        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        private System.Threading.Timer _timeoutTimer;
        private string _caption;


        [MethodImpl(MethodImplOptions.NoInlining)]
        private AutoClosingMessageBox(string text, string caption, int timeout)
        {
            ObfuscatorRuntime.Initialize();
            _caption = caption;
            // The due time is timeout milliseconds and the period is Infinite, so the callback
            // fires at most once. A timeout of 0 fires it at once, and -1 never fires it.
            _timeoutTimer = new System.Threading.Timer(OnTimerElapsed,
                null, timeout, System.Threading.Timeout.Infinite);
            // Disposing the timer when the show call returns cancels a callback that has not yet
            // fired, so a box closed early by the user is not searched for later.
            using (_timeoutTimer)
                SigmaMessageBox.Show(text, caption);
        }

        /// <summary>
        /// Displays Auto Closing Messgae Box
        /// </summary>
        /// <param name="text">Message</param>
        /// <param name="caption">Caption</param>
        /// <param name="timeout">Time After which Message Box will be Hided</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Show(string text, string caption, int timeout)
        {
            new AutoClosingMessageBox(text, caption, timeout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTimerElapsed(object state)
        {
           
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // No window matching the fixed class string and stored caption gives IntPtr.Zero,
                // and then nothing is sent.
                IntPtr mbWnd = FindWindow((string)ClearString.Clear(309800), _caption);
                // Message 16 is the Win32 WM_CLOSE code, which asks the window to close.
                if (mbWnd != IntPtr.Zero)
                    SendMessage(mbWnd, 16, IntPtr.Zero, IntPtr.Zero);
            }
            else
            {
                // Without user32 the box is found among the open forms by its caption.
                foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
                {
                    if (form.Text == _caption)
                    {
                        // BeginInvoke moves the Close onto the form's own UI thread. Only the
                        // first form whose caption matches is closed.
                        form.BeginInvoke(new Action(form.Close));
                        break;
                    }
                }
            }
            // This second Dispose, after the one in the constructor's using block, is harmless
            // because a Timer may be disposed more than once.
            _timeoutTimer.Dispose();
        }
    }
}
