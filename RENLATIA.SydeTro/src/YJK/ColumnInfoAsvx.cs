/*
 * Carries an int Index and six doubles as get/set auto-properties; its first five members have the
 * same names as those in ColumnInfoAsv.
 */
using System;

namespace RENLATIA.YJK
{
    class ColumnInfoAsvx
    {
        #region 属性
        public int Index { get; set; }

        public double N { get; set; }

        public double Vx { get; set; }

        public double Vy { get; set; }

        public double Ts { get; set; }

        public double Asvx { get; set; }

        public double Asvx0 { get; set; }
        #endregion
    }
}
