/*
 * Plain data holder for one indexed row: N, Vx, Vy, Ts and the paired Asvx and Asvx0 values.
 */
using System;

namespace RENLATIA.YJK
{
    class BraceInfoAsvx
    {
        public int Index { get; set; }
        public double N { get; set; }
        public double Vx { get; set; }
        public double Vy { get; set; }
        public double Ts { get; set; }
        public double Asvx { get; set; }
        public double Asvx0 { get; set; }
    }
}
