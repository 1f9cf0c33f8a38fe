/*
 * Extension methods that take a CAD polyline's vertices, as FindBy returns them, to visit, bound
 * or measure them, and that turn a CAD circle into a Revit curve.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using CADImport;

namespace RENLATIA.CADTools.Common
{
    /// <summary>
    /// CAD图元的顶点、范围与长度
    /// </summary>
    public static class XcCadEntityEx
    {
        /// <summary>
        /// 依次处理多段线的每个顶点
        /// </summary>
        public static void ForEach(this CADPolyLine polyLine, Action<CADVertex> action)
        {
            // The vertices are copied into a list before the action runs, so the action visits a
            // fixed set.
            polyLine.FindBy(typeof(CADVertex)).Cast<CADVertex>().ToList().ForEach(action);
        }

        /// <summary>
        /// 多段线顶点的范围框
        /// </summary>
        public static XcCadExtent GetRegionExtent(this CADPolyLine polyLine)
        {
            var points = polyLine.FindBy(typeof(CADVertex)).Cast<CADVertex>().Select(o => o.Point).ToList();
            // Each axis takes its own minimum and maximum, so the corners need not be vertices; a
            // polyline with no vertices makes Min throw.
            return new XcCadExtent
            {
                MinPoint = new DPoint(points.Min(o => o.x), points.Min(o => o.y), points.Min(o => o.z)),
                MaxPoint = new DPoint(points.Max(o => o.x), points.Max(o => o.y), points.Max(o => o.z))
            };
        }

        /// <summary>
        /// 多段线各段直线长度之和（闭合时含末点回到首点的一段）
        /// </summary>
        public static double GetLineLength(this CADPolyLine polyLine)
        {
            var points = polyLine.FindBy(typeof(CADVertex)).Cast<CADVertex>().Select(o => o.Point).ToList();
            double length = 0;
            for (int i = 1; i < points.Count; i++) length += DPoint.Distance(points[i - 1], points[i]);
            // The closing segment needs at least three points; e.g. a closed square 0,0 10,0 10,10
            // 0,10 gives 30 plus 10 back to the start, 40.
            if (polyLine.IsClosed && points.Count > 2) length += DPoint.Distance(points[points.Count - 1], points[0]);
            return length;
        }

        /// <summary>
        /// CAD的圆转为Revit的整圆（与点相同的单位换算）
        /// </summary>
        public static Curve ToRevitCurve(this CADCircle circle)
        {
            double radius = UnitUtils.ConvertFromInternalUnits(circle.Radius, DisplayUnitType.DUT_FEET_FRACTIONAL_INCHES);
            // Angles 0 to 2π, with the X and Y axes as references, give a whole circle in a plane
            // parallel to XY through the centre.
            return Arc.Create(RENLATIA.Common.RevitEx.XcXYZEx.ConvertFeetXYZ(circle.Point), radius, 0, 2 * Math.PI, XYZ.BasisX, XYZ.BasisY);
        }
    }
}
