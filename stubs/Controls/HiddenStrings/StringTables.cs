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

        /// <summary>Its table by number under another name.</summary>
        public static string TK(int id)
        {
            return HiddenStringPlaceholder.FromId(id);
        }

        /// <summary>Its encoded-text form: the encoded text is its own placeholder.</summary>
        public static string gz(string encoded)
        {
            return encoded;
        }

        // Its hidden fields: each holds its own name as placeholder.
        public static readonly string swoOEzC5vgZ1LMv5Ine = "swoOEzC5vgZ1LMv5Ine";
        public static readonly string sY32xeLVVecBSZj63GH = "sY32xeLVVecBSZj63GH";
        public static readonly string V8DvOErrFesADNvCWx4 = "V8DvOErrFesADNvCWx4";
        public static readonly string X9TmglT8SBxsZNJ82g3 = "X9TmglT8SBxsZNJ82g3";
        public static readonly string I7EEm7xJMeqxILjWkeM = "I7EEm7xJMeqxILjWkeM";
        public static readonly string xtoxHiHA3O7E8raesN = "xtoxHiHA3O7E8raesN";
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
