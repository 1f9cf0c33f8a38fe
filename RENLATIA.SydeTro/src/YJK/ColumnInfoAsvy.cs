/*
 * Mirrors ColumnInfoAsvx, with Asvy and Asvy0 as its last two doubles; all seven auto-properties
 * are public and settable.
 */
using System;

namespace RENLATIA.YJK
{
    class ColumnInfoAsvy
    {
        #region 属性
        public int Index { get; set; }

        public double N { get; set; }

        public double Vx { get; set; }

        public double Vy { get; set; }

        public double Ts { get; set; }

        public double Asvy { get; set; }

        public double Asvy0 { get; set; }
        #endregion
    }
}
