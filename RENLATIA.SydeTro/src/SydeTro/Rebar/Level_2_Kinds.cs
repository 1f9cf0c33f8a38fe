namespace RENLATIA.SydeTro.Rebar
{
    /// <summary>
    /// The kind of a rebar level and the suffix letter it is written with.
    /// </summary>
    public static class Level_2_Kinds
    {
        public static Kind ToKind(Level level)
        {
            switch (level)
            {
                case Level.HRBF335:
                case Level.HRBF400:
                case Level.HRBF500:
                    return Kind.F;
                case Level.RR4:
                    return Kind.W;
                default:
                    return Kind.Normal;
            }
        }

        /// <summary>
        /// The suffix of a kind; a plain bar has none.
        /// </summary>
        public static string ToString(Kind kind)
        {
            return kind == Kind.Normal ? string.Empty : kind.ToString();
        }

        public static Kind FromChar(char value)
        {
            switch (char.ToUpperInvariant(value))
            {
                case 'F':
                    return Kind.F;
                case 'W':
                    return Kind.W;
                default:
                    return Kind.Normal;
            }
        }

        /// <summary>
        /// The kind's place within the levels of one symbol.
        /// </summary>
        public static Level ToLevel(this Kind kind)
        {
            return (Level)(int)kind;
        }
    }
}
