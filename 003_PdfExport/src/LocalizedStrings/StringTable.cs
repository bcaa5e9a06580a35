namespace LocalizedStrings
{
    /// <summary>
    /// Stand-in for the converter's string table, whose text is hidden and is not decoded here.
    /// Every lookup returns a placeholder naming the index, never the text, so matching of
    /// extensions and options against table entries does not meet real values.
    /// </summary>
    internal static class StringTable
    {
        public static string iG7R3X4dwu(int index) { return "[hidden string " + index + "]"; }
        public static string GetString(int index) { return iG7R3X4dwu(index); }
        public static object GetText(int index) { return iG7R3X4dwu(index); }
        public static object Get(int index) { return iG7R3X4dwu(index); }
    }
}
