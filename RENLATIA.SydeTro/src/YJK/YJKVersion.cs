/*
 * Wraps a file's format version number so it can be compared with the named constants and with
 * plain ints. Equality needs both the same runtime type and the same number. Ordering converts
 * both sides to int and compares only the numbers. Hashing uses the number, so equal versions hash
 * alike.
 */
using RENLATIA.YJK.Slab;

namespace RENLATIA.YJK
{
    /// <summary>
    /// Format version of a YJK file. A version is known by its number, which orders versions, so
    /// the wrappers compare it with the constants below and with plain ints.
    /// </summary>
    class YJKVersion
    {
        /// <summary>
        /// Versions order by number: Version_1_8_3 (183) &lt; YJK_V_4_1 (410) &lt; VERSION_570
        /// (570).
        /// </summary>
        public static readonly YJKVersion None = new YJKVersion(0);
        public static readonly YJKVersion YJK3try = new YJKVersion(3);
        public static readonly YJKVersion yjkpyV110 = new YJKVersion(110);
        public static readonly YJKVersion Version_1_6_2 = new YJKVersion(162);
        public static readonly YJKVersion Version_1_8_3 = new YJKVersion(183);
        public static readonly YJKVersion YJK_V_4_1 = new YJKVersion(410);
        public static readonly YJKVersion VERSION_570 = new YJKVersion(570);
        public static readonly YJKVersion VERSION_630 = new YJKVersion(630);
        public static readonly YJKVersion V1145 = new YJKVersion(1145);
        public static readonly YJKVersion V1900 = new YJKVersion(1900);
        public static readonly YJKVersion YJK1903 = new YJKVersion(1903);
        public static readonly YJKVersion YJK2021 = new YJKVersion(2021);

        /// <summary>
        /// The plain slab PM layout, which has no record markers of its own.
        /// </summary>
        public static readonly YJKSlabPmVersion YSPM = new YJKSlabPmVersion();

        public int Number { get; }

        /// <summary>
        /// The version number as text, e.g. "183".
        /// </summary>
        public string Ver => Number.ToString();

        /// <summary>
        /// Leaves Number at 0, the same number as None.
        /// </summary>
        public YJKVersion()
        {
        }

        public YJKVersion(int number)
        {
            Number = number;
        }

        /// <summary>
        /// A null version converts to 0, so the ordering operators treat null as None: null &lt;
        /// YJK3try is true.
        /// </summary>
        public static implicit operator int(YJKVersion version)
        {
            return version == null ? 0 : version.Number;
        }

        /// <summary>
        /// Each conversion builds a new instance. Because == compares numbers, (YJKVersion)410 ==
        /// YJK_V_4_1 still holds.
        /// </summary>
        public static implicit operator YJKVersion(int number)
        {
            return new YJKVersion(number);
        }

        public static bool operator ==(YJKVersion a, YJKVersion b)
        {
            if (ReferenceEquals(a, b))
                return true;
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
                return false;
            // The type check keeps an instance of a derived type from equalling a plain YJKVersion
            // with the same number. The ordering operators below ignore type, so for such a pair
            // both >= and <= are true while == is false.
            return a.GetType() == b.GetType() && a.Number == b.Number;
        }

        public static bool operator !=(YJKVersion a, YJKVersion b)
        {
            return !(a == b);
        }

        public static bool operator >(YJKVersion a, YJKVersion b) { return (int)a > (int)b; }
        public static bool operator <(YJKVersion a, YJKVersion b) { return (int)a < (int)b; }
        public static bool operator >=(YJKVersion a, YJKVersion b) { return (int)a >= (int)b; }
        public static bool operator <=(YJKVersion a, YJKVersion b) { return (int)a <= (int)b; }

        /// <summary>
        /// Anything that is not a YJKVersion becomes null through "as", so Equals returns false for
        /// it.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this == obj as YJKVersion;
        }

        public override int GetHashCode()
        {
            return Number;
        }
    }
}
