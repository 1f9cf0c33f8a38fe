/*
 * Extension helpers for Revit XYZ points and CAD DPoints. A Revit XYZ cannot be changed, so every
 * helper that alters coordinates returns a new point, whether it rounds, replaces or offsets one
 * axis, converts units, or finds a midpoint or a point along a direction. Direction tests build on
 * IsParallel with the 1e-6 tolerance from XcDoubleEx, and IsSameDirection and IsCollinear call it
 * in turn. GetCounterClockwise and ResortXYZ return new lists without touching the input. Polygon
 * vertices can therefore be oriented first and then rotated to start at the corner with the
 * largest X.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using RENLATIA.Common.Model;
using RENLATIA.Common.Revit;

namespace RENLATIA.Common.RevitEx
{
    public static class XcXYZEx
    {
        /// <summary>
        /// CAD点坐标转Revit坐标
        /// </summary>
        /// <param name="p_DPoint"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XYZ ToXYZ(this CADImport.DPoint p_DPoint)
        {
            // Copies the coordinates as they are, with no unit conversion.
            return new XYZ(p_DPoint.x, p_DPoint.y, p_DPoint.z);
        }

        /// <summary>
        /// 小数点后指定位数
        /// </summary>
        /// <param name="p"></param>
        /// <param name="p_PointNum"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XYZ Round(this XYZ p, int p_PointNum)
        {
            // Math.Round rounds halves to even here, so 0.125 with 2 digits gives 0.12, not 0.13.
            return new XYZ(Math.Round(p.X, p_PointNum), Math.Round(p.Y, p_PointNum), Math.Round(p.Z, p_PointNum));
        }

        /// <summary>
        /// 设置XYZ中的Z轴值
        /// </summary>
        /// <param name="p"></param>
        /// <param name="z"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XYZ SetValueOfZ(this XYZ p, double z)
        {
            return new XYZ(p.X, p.Y, z);
        }

        /// <summary>
        /// 设置XYZ中X轴值
        /// </summary>
        /// <param name="p"></param>
        /// <param name="x"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XYZ SetValueOfX(this XYZ p, double x)
        {
            return new XYZ(x, p.Y, p.Z);
        }

        /// <summary>
        /// 设置XYZ中Y轴值
        /// </summary>
        /// <param name="p"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XYZ SetValueOfY(this XYZ p, double y)
        {
            return new XYZ(p.X, y, p.Z);
        }

        /// <summary>
        /// 设置XYZ中X轴值
        /// </summary>
        /// <param name="p"></param>
        /// <param name="x"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XYZ AddX(this XYZ p, double x)
        {
            // Adds to X rather than replacing it, unlike SetValueOfX; AddY and AddZ below do the
            // same for their own axis.
            return new XYZ(p.X + x, p.Y, p.Z);
        }

        /// <summary>
        /// 设置XYZ中Y轴值
        /// </summary>
        /// <param name="p"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XYZ AddY(this XYZ p, double y)
        {
            return new XYZ(p.X, p.Y + y, p.Z);
        }

        /// <summary>
        /// 设置XYZ中Z轴值
        /// </summary>
        /// <param name="p"></param>
        /// <param name="z"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XYZ AddZ(this XYZ p, double z)
        {
            return new XYZ(p.X, p.Y, p.Z + z);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XYZ ConvertXYZ(this CADImport.DPoint p_DPoint)
        {
            //CAD转 英尺 转 mm
            XYZ returnXYZ = new XYZ();
            // Each coordinate is taken as internal feet and rounded to 3 decimals in decimal feet.
            returnXYZ = new XYZ(
                                Math.Round(UnitUtils.ConvertFromInternalUnits(p_DPoint.x, DisplayUnitType.DUT_DECIMAL_FEET), 3),
                                Math.Round(UnitUtils.ConvertFromInternalUnits(p_DPoint.y, DisplayUnitType.DUT_DECIMAL_FEET), 3),
                                Math.Round(UnitUtils.ConvertFromInternalUnits(p_DPoint.z, DisplayUnitType.DUT_DECIMAL_FEET), 3)
                                );
            return returnXYZ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XYZ ConvertFeetXYZ(this CADImport.DPoint p_DPoint)
        {
            //CAD转 英尺 转 mm
            XYZ returnXYZ = new XYZ();
            // Same conversion through the fractional-inches display unit, rounded to 3 decimals.
            returnXYZ = new XYZ(
                                 Math.Round(UnitUtils.ConvertFromInternalUnits(p_DPoint.x, DisplayUnitType.DUT_FEET_FRACTIONAL_INCHES), 3),
                                Math.Round(UnitUtils.ConvertFromInternalUnits(p_DPoint.y, DisplayUnitType.DUT_FEET_FRACTIONAL_INCHES), 3),
                                Math.Round(UnitUtils.ConvertFromInternalUnits(p_DPoint.z, DisplayUnitType.DUT_FEET_FRACTIONAL_INCHES), 3)
                                );
            return returnXYZ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XYZ GetMidXYZ(this Curve p_line)
        {
            XYZ midPoint = new XYZ();

            // Averages the two end points, so for an arc this is the chord midpoint and lies off
            // the curve; (0,0,0) and (2,4,6) give (1,2,3).
            midPoint = new XYZ(
                (p_line.GetEndPoint(0).X + p_line.GetEndPoint(1).X) / 2,
                (p_line.GetEndPoint(0).Y + p_line.GetEndPoint(1).Y) / 2,
                (p_line.GetEndPoint(0).Z + p_line.GetEndPoint(1).Z) / 2
                );

            return midPoint;
        }

        /// <summary>
        /// 小数点后指定位数
        /// </summary>
        /// <param name="p"></param>
        /// <param name="p_PointNum"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XYZ ConvertPoint(this XYZ p, int p_PointNum)
        {
            // Same rounding as Round; GetRestPlatform relies on 4 decimals.
            return new XYZ(Math.Round(p.X, p_PointNum), Math.Round(p.Y, p_PointNum), Math.Round(p.Z, p_PointNum));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XcXyz Convert(this XYZ xyz)
        {
            // Copies the three coordinates into a new XcXyz, so later changes to one do not affect
            // the other.
            return new XcXyz(xyz.X, xyz.Y, xyz.Z);
        }

        /// <summary>
        /// 从起点沿方向取指定距离的点
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XYZ GetPoint(XYZ direction, XYZ start, double distance)
        {
            // direction is normalised, so distance is the true offset: (3,0,0) from (1,1,0) with
            // distance 2 gives (3,1,0).
            return start + direction.Normalize() * distance;
        }

        /// <summary>
        /// 平行（同向或反向）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsParallel(this XYZ a, XYZ b)
        {
            // The cross product of two unit vectors has a length equal to the sine of the angle
            // between them, so vectors within about 1e-6 radians, pointing either way, count as
            // parallel.
            return a.Normalize().CrossProduct(b.Normalize()).GetLength().IsAlmostEqual(0);
        }

        /// <summary>
        /// 同向
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsSameDirection(this XYZ a, XYZ b)
        {
            // The positive dot product rules out the opposite directions that IsParallel accepts.
            return a.IsParallel(b) && a.DotProduct(b) > 0;
        }

        /// <summary>
        /// 三个不同的点在一条直线上；有重合点时为 false
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsCollinear(this XYZ p1, XYZ p2, XYZ p3)
        {
            // Any two points within 1e-6 feet of each other make the result false before the
            // direction test runs.
            if (p1.IsAlmostEqualTo(p2, XcDoubleEx.Precision) || p2.IsAlmostEqualTo(p3, XcDoubleEx.Precision) || p1.IsAlmostEqualTo(p3, XcDoubleEx.Precision))
                return false;
            // Both vectors start at p1, so p3 may lie before, between or beyond the other two.
            return (p2 - p1).IsParallel(p3 - p1);
        }

        /// <summary>
        /// 去除重复点（XcXyzComparer 的精度）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<XYZ> DistinctXYZ(this IEnumerable<XYZ> points)
        {
            // Distinct does its work only when the result is enumerated, and it keeps the first
            // point of each equal set in input order.
            return points.Distinct(new XcComparer.XcXyzComparer());
        }
        /// <summary>
        /// 各坐标由毫米转换为内部单位（英尺）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XYZ Convert2Inch(this XYZ p)
        {
            // Each coordinate goes through MmToFeet, so (304.8, 0, 0) becomes (1, 0, 0).
            return new XYZ(p.X.Convert2Inch(), p.Y.Convert2Inch(), p.Z.Convert2Inch());
        }

        /// <summary>
        /// 各坐标加上指定值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XYZ Add(this XYZ p, double x, double y, double z)
        {
            return new XYZ(p.X + x, p.Y + y, p.Z + z);
        }

        /// <summary>
        /// 以X,Y最小点为原点量取的点，放回实际位置
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XYZ LowPt(this XYZ p, double minX, double minY)
        {
            // Adds the offsets back to X and Y only; (100, 50, z) with minX 1000 and minY 2000
            // gives (1100, 2050, z).
            return new XYZ(p.X + minX, p.Y + minY, p.Z);
        }

        /// <summary>
        /// 按逆时针方向排列的多边形顶点：顺时针（有向面积为负）时倒序
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<XYZ> GetCounterClockwise(this List<XYZ> points)
        {
            // Shoelace sum over the XY projection with Z ignored: it is twice the signed area and
            // is positive for counter-clockwise order. For (0,0), (1,0), (1,1), (0,1) it comes to
            // 2, so the order is kept.
            double area = 0;
            for (int i = 0; i < points.Count; i++)
            {
                XYZ a = points[i], b = points[(i + 1) % points.Count];
                area += a.X * b.Y - b.X * a.Y;
            }
            // Works on a copy, so the caller's list is never reversed.
            var result = new List<XYZ>(points);
            // A zero sum, as with fewer than three points or with collinear points, keeps the
            // input order.
            if (area < 0)
                result.Reverse();
            return result;
        }

        /// <summary>
        /// 保持顺序，从X,Y最大的点（X最大，相同时Y最大）开始
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<XYZ> ResortXYZ(this List<XYZ> points)
        {
            if (points.Count == 0)
                return new List<XYZ>();
            // X is compared after rounding to 4 decimals through GetValue, so X values that round
            // alike tie and the larger Y decides; Y is compared exactly.
            XYZ first = points.OrderByDescending(o => o.X.GetValue(4)).ThenByDescending(o => o.Y).First();
            int start = points.IndexOf(first);
            // Rotates rather than sorts: for A, B, C, D with C chosen, the result is C, D, A, B.
            return points.Skip(start).Concat(points.Take(start)).ToList();
        }
    }
}
