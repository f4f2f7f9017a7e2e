namespace CommonLib
{
    public static class CoStringSymbol
    {
        static readonly string[,] Symbols =
        {
            { "cm^2", "cm\u00B2" },
            { "<=", "\u2264" },
            { ">=", "\u2265" },
        };

        /// <summary>
        /// The glyph for a plain-text symbol ("cm^2" gives "cm²", "&lt;=" gives "≤"); other text comes back as it is.
        /// </summary>
        public static string GetSpecialSymbol(string text)
        {
            for (int i = 0; i < Symbols.GetLength(0); i++)
                if (Symbols[i, 0] == text)
                    return Symbols[i, 1];
            return text;
        }
    }
}
