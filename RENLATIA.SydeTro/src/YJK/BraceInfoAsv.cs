/*
 * Plain data holder for one indexed row: N, Vx, Vy, Ts and the paired Asv and Asv0 values.
 */
using System;

namespace RENLATIA.YJK
{
    class BraceInfoAsv
    {
        public int Index { get; set; }
        public double N { get; set; }
        public double Vx { get; set; }
        public double Vy { get; set; }
        public double Ts { get; set; }
        public double Asv { get; set; }
        public double Asv0 { get; set; }
    }
}
