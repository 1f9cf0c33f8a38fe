/*
 * Holds an int Index and four doubles as settable auto-properties, each defaulting to zero.
 */
using System;

namespace RENLATIA.YJK
{
    class ColumnInfoAsvjx
    {
        #region 属性
        public int Index { get; set; }

        public double N { get; set; }

        public double Vjx { get; set; }

        public double Asvjx { get; set; }

        public double Asvjxcal { get; set; }
        #endregion
    }
}
