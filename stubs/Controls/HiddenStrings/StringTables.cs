// Stand-in for the hidden-string decoders that the plug-in's files call (the obfuscator's string
// tables: l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto, StringProtection.StringTable, EncodedStrings,
// StringDecoder). Nothing is decoded here: each call returns a placeholder made from its argument,
// the number as text, so the code runs and different keys stay distinct. The same number gives the
// same text whichever table is asked.

namespace l2vD8Fitdl8qSVEp19
{
    public static class mEqmoE9UxRmX9ogcto
    {
        public static string qZdWvqGMnV(int id)
        {
            return HiddenStringPlaceholder.FromId(id);
        }
    }
}

namespace ADICtrls.l2vD8Fitdl8qSVEp19
{
    /// <summary>The same table reached through the control library's namespace.</summary>
    public static class mEqmoE9UxRmX9ogcto
    {
        public static string qZdWvqGMnV(int id)
        {
            return global::l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(id);
        }
    }
}

namespace StringProtection
{
    public static class StringTable
    {
        public static string Get(int id)
        {
            return HiddenStringPlaceholder.FromId(id);
        }
    }
}

public static class EncodedStrings
{
    public static string Get(int id)
    {
        return HiddenStringPlaceholder.FromId(id);
    }

    public static class Decoder
    {
        public static string Decode(int id)
        {
            return HiddenStringPlaceholder.FromId(id);
        }
    }

    public static class StringTable
    {
        public static string Get(int id)
        {
            return HiddenStringPlaceholder.FromId(id);
        }
    }
}

public sealed class StringDecoder
{
    private static readonly StringDecoder instance = new StringDecoder();

    public static StringDecoder Instance
    {
        get { return instance; }
    }

    public string GetString(int id)
    {
        return HiddenStringPlaceholder.FromId(id);
    }
}

/// <summary>The one place that makes the placeholder text for a hidden string's number.</summary>
internal static class HiddenStringPlaceholder
{
    internal static string FromId(int id)
    {
        return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
