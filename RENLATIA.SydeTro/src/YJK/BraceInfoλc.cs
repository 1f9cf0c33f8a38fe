/*
 * Plain data holder: an integer Index with M, V, My and λc values.
 */
using System;

namespace RENLATIA.YJK
{
    class BraceInfoλc
    {
        public int Index { get; set; }
        public double M { get; set; }
        public double V { get; set; }
        public double My { get; set; }
        public double λc { get; set; }
    }
}
