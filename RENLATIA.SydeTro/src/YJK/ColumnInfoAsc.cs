/*
 * Plain data holder with auto-properties: an int Index and five doubles, all defaulting to 0 until
 * set.
 */
using System;

namespace RENLATIA.YJK
{
    class ColumnInfoAsc
    {
        #region 属性
        public int Index { get; set; }

        public double Nu { get; set; }

        public double Uc { get; set; }

        public double Rs { get; set; }

        public double Rsv { get; set; }

        public double Asc { get; set; }
        #endregion
    }
}
