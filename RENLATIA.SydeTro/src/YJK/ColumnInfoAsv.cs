/*
 * Mutable record of an int Index and six double auto-properties, each zero on a new instance until
 * a caller assigns it.
 */
using System;

namespace RENLATIA.YJK
{
    class ColumnInfoAsv
    {
        #region 属性
        public int Index { get; set; }

        public double N { get; set; }

        public double Vx { get; set; }

        public double Vy { get; set; }

        public double Ts { get; set; }

        public double Asv { get; set; }

        public double Asv0 { get; set; }
        #endregion
    }
}
