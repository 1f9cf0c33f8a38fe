/*
 * Converts grade text into a Level, and a Level into its RCSType class. FromString tries an enum
 * name first and falls back to the first letter of the text.
 */
using System;

namespace RENLATIA.SydeTro.Rebar.Outline
{
    /// <summary>
    /// The grade written before a diameter: a grade name ("HRB400") or its letter (A HPB300,
    /// B HRB335, C HRB400, D HRB500; Φ is HPB300).
    /// </summary>
    public static class LevelTextExtensions
    {
        public static Level FromString(this string text)
        {
            // Null or empty text gives Unknow instead of throwing.
            if (string.IsNullOrEmpty(text))
                return Level.Unknow;
            Level level;
            // TryParse also accepts numeric text such as "3", so IsDefined rejects numbers that
            // name no Level member.
            if (Enum.TryParse(text.Trim(), true, out level) && Enum.IsDefined(typeof(Level), level))
                return level;
            // The letter is upper-cased with the invariant culture, so "c" reads as C and gives
            // HRB400.
            switch (char.ToUpperInvariant(text.Trim()[0]))
            {
                case 'A':
                case 'Φ':
                case 'φ':
                    return Level.HPB300;
                case 'B':
                    return Level.HRB335;
                case 'C':
                    return Level.HRB400;
                case 'D':
                    return Level.HRB500;
                default:
                    return Level.Unknow;
            }
        }

        /// <summary>
        /// Any level not listed below, including HPB levels and Unknow, falls back to D1.
        /// </summary>
        public static RCSType ToSType(this Level level)
        {
            switch (level)
            {
                case Level.HRB335:
                case Level.HRBF335:
                    return RCSType.D2;
                case Level.HRB400:
                case Level.RRB400:
                case Level.HRBF400:
                    return RCSType.D3;
                case Level.HRB500:
                case Level.HRBF500:
                    return RCSType.D4;
                default:
                    return RCSType.D1;
            }
        }
    }
}
