/*
 * Holds a column load, 线荷载 and 荷载参数; ToString rounds both to two places, tags them kN/m and m,
 * then appends the base text.
 */
using System;

namespace RENLATIA.YJK
{
    class 底部ColumnLoadWrapper : ColumnLoadWrapper
    {
        public double 线荷载
        {
            get;
            set;
        }

        public double 荷载参数
        {
            get;
            set;
        }

        public override string ToString()
        {
            return " 线荷载" + Math.Round(线荷载, 2) + "kN/m" + " 荷载参数" + Math.Round(荷载参数, 2) + "m" + base.ToString();
        }
    }
}
