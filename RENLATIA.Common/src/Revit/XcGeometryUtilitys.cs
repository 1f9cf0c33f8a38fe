/*
 * Point helpers on Revit geometry: dividing an arc evenly, finding the nearest other point, and
 * removing duplicate points in place.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace RENLATIA.Common.Revit
{
    /// <summary>
    /// 几何工具
    /// </summary>
    public class XcGeometryUtilitys
    {
        /// <summary>
        /// 把圆弧等分为 count 段，返回 count + 1 个等分点（含两端）
        /// </summary>
        public static List<XYZ> PointsDivideArc(Arc arc, int count)
        {
            var points = new List<XYZ>();
            for (int i = 0; i <= count; i++)
            {
                // The normalized parameter i/count runs from 0 to 1, so count 4 gives 0, 0.25,
                // 0.5, 0.75 and 1, which is five points.
                points.Add(arc.Evaluate((double)i / count, true));
            }
            return points;
        }

        /// <summary>
        /// 点集中离 xyz 最近的另一点
        /// </summary>
        public static XYZ GetCenterXyz(XYZ xyz, List<XYZ> pointList)
        {
            // Points almost equal to xyz are skipped, so xyz itself is never returned; when no
            // point is left the result is null.
            return pointList.Where(o => !o.IsAlmostEqualTo(xyz)).OrderBy(o => o.DistanceTo(xyz)).FirstOrDefault();
        }

        /// <summary>
        /// 从列表中删除重复的点，返回被删除的点
        /// </summary>
        public static List<XYZ> DeleteSameXyz(List<XYZ> points)
        {
            var comparer = new XcComparer.XcXyzComparer();
            var kept = new List<XYZ>();
            var deleted = new List<XYZ>();
            foreach (var point in points)
            {
                // The first occurrence is kept; equality uses the comparer's four-decimal
                // rounding, and each check scans the kept list.
                if (kept.Contains(point, comparer))
                    deleted.Add(point);
                else
                    kept.Add(point);
            }
            // The caller's list is rewritten in place, keeping first occurrences in their original
            // order.
            points.Clear();
            points.AddRange(kept);
            return deleted;
        }
    }
}
