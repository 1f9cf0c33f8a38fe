namespace RENLATIA.SydeTro.Rebar
{
    /// <summary>
    /// The grade symbol of a rebar level: 1 A (HPB), 2 B (HRB335), 3 C (HRB400), 4 D (RRB400),
    /// 5 E (HRB500); style _13 writes the letter, style _14 the Roman numeral.
    /// </summary>
    public static class Level_2_Symbol
    {
        public enum Style
        {
            _13 = 13,
            _14 = 14,
        }

        private static readonly string[] LETTERS = { "A", "B", "C", "D", "E" };
        private static readonly string[] NUMERALS = { "Ⅰ", "Ⅱ", "Ⅲ", "Ⅳ", "Ⅴ" };

        /// <summary>
        /// The symbol number of a level, 0 for a level without symbol.
        /// </summary>
        public static int ToSymbol(Level level)
        {
            switch (level)
            {
                case Level.HPB235:
                case Level.HPB300:
                    return 1;
                case Level.HRB335:
                case Level.HRBF335:
                    return 2;
                case Level.HRB400:
                case Level.HRBF400:
                    return 3;
                case Level.RRB400:
                case Level.R4:
                case Level.RR4:
                    return 4;
                case Level.HRB500:
                case Level.HRBF500:
                    return 5;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The symbol text of a level, null for a level without symbol.
        /// </summary>
        public static string ToString(Level level, Style style)
        {
            int symbol = ToSymbol(level);
            if (symbol == 0)
                return null;
            return (style == Style._14 ? NUMERALS : LETTERS)[symbol - 1];
        }

        /// <summary>
        /// The symbol number of a letter or numeral, 0 when it is none.
        /// </summary>
        public static int FromString(string text)
        {
            for (int i = 0; i < LETTERS.Length; i++)
            {
                if (string.Equals(text, LETTERS[i], System.StringComparison.OrdinalIgnoreCase) || text == NUMERALS[i])
                    return i + 1;
            }
            return 0;
        }
    }
}
