/*
 * Same shape as ColumnInfoAsvjx, with Vjy, Asvjy and Asvjycal: an int Index plus four settable
 * doubles.
 */
using System;

namespace RENLATIA.YJK
{
    class ColumnInfoAsvjy
    {
        #region 属性
        public int Index { get; set; }

        public double N { get; set; }

        public double Vjy { get; set; }

        public double Asvjy { get; set; }

        public double Asvjycal { get; set; }
        #endregion
    }
}
