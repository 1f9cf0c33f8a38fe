/*
 * Plain data holder of three result groups, each an integer index with two doubles whose names
 * differ only in letter case, such as F1 and f1.
 */
namespace RENLATIA.YJK
{
    class BemaSteelResult
    {
        public int F1Index { get; set; }
        public double F1 { get; set; }
        public double f1 { get; set; }
        public int F2Index { get; set; }
        public double F2 { get; set; }
        public double f2 { get; set; }
        public int F3Index { get; set; }
        public double F3 { get; set; }
        public double f3 { get; set; }
    }
}
