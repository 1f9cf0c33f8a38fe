/*
 * Identifies a file format version by three numbers that compare by value, so a separately built
 * new YJKBaseVersion(1, 8, 8) equals YJK188, hashes alike and prints as 1.8.8.
 */
namespace RENLATIA.YJK.Base
{
    /// <summary>
    /// Format version of a YJK foundation model file, as major.builder.revision.
    /// </summary>
    class YJKBaseVersion
    {
        public static readonly YJKBaseVersion YJK188 = new YJKBaseVersion(1, 8, 8);

        public int Major { get; }
        public int Builder { get; }
        public int Revision { get; }

        public YJKBaseVersion(int major, int builder, int revision)
        {
            Major = major;
            Builder = builder;
            Revision = revision;
        }

        public static bool operator ==(YJKBaseVersion a, YJKBaseVersion b)
        {
            // The same reference is equal, and this includes both sides being null; a null on one
            // side alone is unequal.
            if (ReferenceEquals(a, b))
                return true;
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
                return false;
            return a.Major == b.Major && a.Builder == b.Builder && a.Revision == b.Revision;
        }

        public static bool operator !=(YJKBaseVersion a, YJKBaseVersion b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return this == obj as YJKBaseVersion;
        }

        public override int GetHashCode()
        {
            // Packs the three numbers in decimal, so 1.8.8 gives 10808; parts of 100 or more can
            // collide, as 1.0.100 and 1.1.0 both give 10100.
            return (Major * 100 + Builder) * 100 + Revision;
        }

        public override string ToString()
        {
            return Major + "." + Builder + "." + Revision;
        }
    }
}
