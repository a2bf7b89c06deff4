// Stand-in for the host's string obfuscator (Analog.StringObfusactor.ClearString). Nothing is
// decoded: Clear returns the number as text, the same placeholder the other hidden string tables
// give for that number.

namespace Analog.StringObfusactor
{
    public static class ClearString
    {
        public static string Clear(int id)
        {
            return HiddenStringPlaceholder.FromId(id);
        }

        /// <summary>
        /// A hidden flag is not decoded either; false is its placeholder, so the code that the flag
        /// guards runs.
        /// </summary>
        public static bool ClearBool(int id)
        {
            return false;
        }
    }
}
