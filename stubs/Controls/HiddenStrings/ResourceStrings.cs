// Stand-in for the plug-in's resource-string decoder (A2B.ResourceStrings.Decoder). Nothing is
// decoded: GetstrValueFromID returns the number as text, the same placeholder the other hidden
// string tables give for that number.

namespace A2B.ResourceStrings
{
    public static class Decoder
    {
        public static string GetstrValueFromID(int id)
        {
            return HiddenStringPlaceholder.FromId(id);
        }
    }
}
