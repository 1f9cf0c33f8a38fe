using System;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 截面轮廓用的圆弧和点列工具
    /// </summary>
    public static class XcTools
    {
        /// <summary>
        /// count points on the quarter arc from start to end, start and end left out. The arc's
        /// centre is the corner (end.X, start.Y) when centreBelowEnd is true, else (start.X, end.Y).
        /// </summary>
        public static IList<GePoint3d> GetArcPoints(GePoint3d start, GePoint3d end, int count, bool centreBelowEnd)
        {
            var c = centreBelowEnd ? new GePoint3d(end.X, start.Y, start.Z) : new GePoint3d(start.X, end.Y, start.Z);
            var points = new List<GePoint3d>();
            for (int i = 1; i <= count; i++)
            {
                double t = Math.PI / 2 * i / (count + 1);
                points.Add(new GePoint3d(c.X + (start.X - c.X) * Math.Cos(t) + (end.X - c.X) * Math.Sin(t),
                                         c.Y + (start.Y - c.Y) * Math.Cos(t) + (end.Y - c.Y) * Math.Sin(t),
                                         c.Z));
            }
            return points;
        }

        /// <summary>
        /// 点列转为轮廓环
        /// </summary>
        public static IList<GePoint3d[]> ReturnPS(List<List<GePoint3d>> lists)
        {
            return lists.Select(l => l.ToArray()).ToList();
        }
    }
}
