/*
 * Plain data holder for one indexed row: an integer Index and five doubles, Nu through Asc.
 */
using System;

namespace RENLATIA.YJK
{
    class BraceInfoAsc
    {
        public int Index { get; set; }
        public double Nu { get; set; }
        public double Uc { get; set; }
        public double Rs { get; set; }
        public double Rsv { get; set; }
        public double Asc { get; set; }
    }
}
