/*
 * Plain data holder for one indexed row: N, Vx, Vy, Ts and the paired Asvy and Asvy0 values.
 */
using System;

namespace RENLATIA.YJK
{
    class BraceInfoAsvy
    {
        public int Index { get; set; }
        public double N { get; set; }
        public double Vx { get; set; }
        public double Vy { get; set; }
        public double Ts { get; set; }
        public double Asvy { get; set; }
        public double Asvy0 { get; set; }
    }
}
