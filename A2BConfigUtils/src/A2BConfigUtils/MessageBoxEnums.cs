/*
 * Enumerations for message box choices: dialog results, button sets and icon kinds.
 */
using System.Runtime.CompilerServices;
using Google.FlatBuffers;

namespace A2BConfigUtils
{
    public enum DialogResult
    {
        /// <summary>
        /// Cancel is the first member, so an unset DialogResult defaults to Cancel.
        /// </summary>
        Cancel,
        Yes,
        No,
    }

    enum MessageBoxButtons
    {
        OK = 0,
        YesNo = 1,
    }

    enum MessageBoxIcon
    {
        Exclamation,
        Error,
        Warning,
    }
}
