/*
 * Holds a beam or wall load with value 值q and parameter 参数X; ToString rounds each to two places,
 * labels them kN/m and m, then appends the base text.
 */
using System;

namespace RENLATIA.YJK
{
    class 左均布BeamWallLoadWrapper : BeamWallLoadWrapper
    {
        public double 值q
        {
            get;
            set;
        }
        public double 参数X
        {
            get;
            set;
        }

        public override string ToString()
        {
            return " 值q:" + Math.Round(值q, 2) + "kN/m" + " 参数X:" + Math.Round(参数X, 2) + "m" + base.ToString();
        }
    }
}
