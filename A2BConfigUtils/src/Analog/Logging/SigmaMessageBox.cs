/*
 * Writes messages to the console in place of a dialog; the four-argument form prefixes the
 * category and returns DialogResult.Yes whatever buttons are passed.
 */
namespace Analog.Logging
{
    using System;
    using A2BConfigUtils;

    internal static class SigmaMessageBox
    {
        public static void Show(string Message)
        {
            Console.WriteLine(Message);
        }

        public static DialogResult Show(string Message, string Category, MessageBoxButtons button, MessageBoxIcon Icon)
        {
            Console.WriteLine(Category + ": " + Message);
            return DialogResult.Yes;
        }
    }
}
