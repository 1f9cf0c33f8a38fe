/*
 * A Revit XYZ that also serves as a comparer, ordering points by X, then Y, then Z with exact
 * double comparison. It carries an extra Point property that none of its constructors set.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RENLATIA.Common.Model
{
    public class XcNewXYZ : XYZ, IComparer<XcNewXYZ>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcNewXYZ() : base()
        {
        }

        /// <summary>
        /// Copies the coordinates of p; Point stays null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcNewXYZ(XYZ p) : base(p.X, p.Y, p.Z)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcNewXYZ(double x, double y, double z) : base(x, y, z)
        {
        }

        /// <summary>
        /// 所代表的点（按坐标排序时使用）
        /// </summary>
        public XYZ Point { get; set; }

        /// <summary>
        /// Reads only its two arguments, not this instance; for example (1,2,0) against (1,3,-5)
        /// ties on X and returns a negative value from Y.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Compare(XcNewXYZ xyz1, XcNewXYZ xyz2)
        {
            // Exact equality gives 0; every other pair is ordered by X, then Y, then Z.
            if (xyz1.X == xyz2.X && xyz1.Y == xyz2.Y && xyz1.Z == xyz2.Z)
                return 0;
            else if (xyz1.X != xyz2.X)
                return xyz1.X.CompareTo(xyz2.X);
            else if (xyz1.Y != xyz2.Y)
                return xyz1.Y.CompareTo(xyz2.Y);
            else
                return xyz1.Z.CompareTo(xyz2.Z);
        }
    }
}
