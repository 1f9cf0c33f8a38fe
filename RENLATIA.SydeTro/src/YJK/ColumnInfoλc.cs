/*
 * Holds an int Index and four doubles, M, V, My and λc, as settable auto-properties.
 */
using System;

namespace RENLATIA.YJK
{
    class ColumnInfoλc
    {
        #region 属性
        public int Index { get; set; }

        public double M { get; set; }

        public double V { get; set; }

        public double My { get; set; }

        public double λc { get; set; }
        #endregion
    }
}
