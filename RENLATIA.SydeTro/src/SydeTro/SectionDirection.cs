using System;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 截面方向: how an edge of a slab runs, across (T) or along (L) the slab.
    /// </summary>
    public static class SectionDirection
    {
        /// <summary>横向</summary>
        public const int T = 1;

        /// <summary>纵向</summary>
        public const int L = 2;

        /// <summary>
        /// L when the edge runs more along X than along Y, T otherwise; center is the slab's
        /// centre, which does not change the answer for a straight edge.
        /// </summary>
        public static int Get(STLineSegment edge, GePoint3d center)
        {
            var v = new GeVector3d(edge.StartPoint, edge.EndPoint);
            return Math.Abs(v.X) >= Math.Abs(v.Y) ? L : T;
        }
    }
}
