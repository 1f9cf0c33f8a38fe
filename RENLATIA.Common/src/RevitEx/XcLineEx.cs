/*
 * Extension methods that build new Revit lines and curves from existing ones: extending, moving,
 * flattening to one Z, reversing, turning a PolyLine into segments and a CurveArray back into a
 * PolyLine, plus end-point shortcuts and geometric tests. The builders create a fresh Line, Arc or
 * PolyLine and leave the input unchanged. The point-on-line and direction tests rely on
 * IsAlmostEqual and IsParallel from the sibling extension classes and share their 1e-6 tolerance.
 * Extend on a Curve routes lines to the Line overload and handles any other curve as an arc.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RENLATIA.Common.RevitEx
{
    public static class XcLineEx
    {
        /// <summary>
        /// 延长线段
        /// </summary>
        /// <param name="line"></param>
        /// <param name="lengthL"></param>
        /// <param name="lengthR"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Line Extend(this Line line, double lengthL, double lengthR)
        {
            // Works in the line's own order; a zero-length line gives a zero direction after
            // Normalize.
            XYZ start = line.GetEndPoint(0);
            XYZ end = line.GetEndPoint(1);

            XYZ dir = (end - start).Normalize();

            // lengthL moves the start back along the line and lengthR moves the end forward; for
            // (0,0,0)-(10,0,0) with 2 and 3 the result runs (-2,0,0)-(13,0,0), and negative values
            // shorten the line instead.
            XYZ newStart = start - dir * lengthL;
            XYZ newEnd = end + dir * lengthR;

            if (line.IsBound)
                return Line.CreateBound(newStart, newEnd);
            else
                return Line.CreateUnbound(newStart, newEnd - newStart);
        }

        /// <summary>
        /// 延长线段
        /// </summary>
        /// <param name="line"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Line Extend(this Line line, double length)
        {
            XYZ start = line.GetEndPoint(0);
            XYZ end = line.GetEndPoint(1);

            XYZ dir = (end - start).Normalize();

            // The total length is split evenly between both ends, e.g. 2 adds 1 at each end.
            XYZ newStart = start - (dir * length / 2.0);
            XYZ newEnd = end + (dir * length / 2.0);

            if (line.IsBound)
                return Line.CreateBound(newStart, newEnd);
            else
                return Line.CreateUnbound(newStart, newEnd - newStart);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Line Move(this Line line, XYZ direction, double distance)
        {
            // Both ends shift by the same vector, so length and direction are kept.
            XYZ start = line.GetEndPoint(0);
            XYZ end = line.GetEndPoint(1);
            // Distance scales the direction as given, so a non-unit direction moves the line
            // farther than distance.
            XYZ newStart = start + (direction * distance);
            XYZ newEnd = end + (direction * distance);
            if (line.IsBound)
                return Line.CreateBound(newStart, newEnd);
            else
                return Line.CreateUnbound(newStart, newEnd - newStart);
        }

        /// <summary>
        /// 设置直线Z值
        /// </summary>
        /// <param name="p_line"></param>
        /// <param name="p_Z"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Line SetValueOfZ(this Line p_line, double p_Z)
        {
            // Both ends take p_Z, so a sloped line becomes its projection onto the horizontal
            // plane at that height.
            XYZ start = p_line.GetEndPoint(0);
            XYZ end = p_line.GetEndPoint(1);
            start = new XYZ(start.X, start.Y, p_Z);
            end = new XYZ(end.X, end.Y, p_Z);
            // Always returns a bound line, even for an unbound input, and throws if the ends
            // collapse to one point.
            return Line.CreateBound(start, end);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Line> ToLines(this PolyLine pLine)
        {
            IList<XYZ> points = pLine.GetCoordinates();
            List<Line> lines = new List<Line>();
            // n points give at most n - 1 lines, and fewer than two points give an empty list.
            for (int i = 0; i < points.Count - 1; i++)
            {
                // Skips repeated points, since CreateBound rejects zero-length segments.
                if (points[i].IsAlmostEqualTo(points[i + 1]))
                    continue;
                lines.Add(Line.CreateBound(points[i], points[i + 1]));
            }
            return lines;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XYZ Start(this Line line)
        {
            return line.GetEndPoint(0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XYZ End(this Line line)
        {
            return line.GetEndPoint(1);
        }

        /// <summary>
        /// 曲线的近似点（由起点至终点的细分点）
        /// </summary>
        public static IList<XYZ> ApproximateParams(this Curve curve)
        {
            // Returns points, not parameter values: the list Revit's Tessellate produces for the
            // curve.
            return curve.Tessellate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XYZ Start(this Curve line)
        {
            // Same as the Line overload; a Line argument picks that overload at compile time.
            return line.GetEndPoint(0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XYZ End(this Curve line)
        {
            return line.GetEndPoint(1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Curve SetValueOfZ(this Curve curve, double z)
        {
            XYZ start = curve.GetEndPoint(0);
            XYZ end = curve.GetEndPoint(1);
            start = new XYZ(start.X, start.Y, z);
            end = new XYZ(end.X, end.Y, z);
            // Any curve, an arc included, becomes a straight chord between its flattened end
            // points.
            return Line.CreateBound(start, end);
        }

        /// <summary>
        /// 反向
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Line Reverse(this Line line)
        {
            // Swaps the ends, so the new line covers the same points with its Direction flipped.
            return Line.CreateBound(line.GetEndPoint(1), line.GetEndPoint(0));
        }

        /// <summary>
        /// 由方向、起点和长度创建线
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Line Create(XYZ direction, XYZ start, double length)
        {
            // direction is normalised, so the line is exactly length long: direction (0,2,0) from
            // the origin with length 5 ends at (0,5,0).
            return Line.CreateBound(start, start + direction.Normalize() * length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Line Create(XYZ direction, double length, XYZ start)
        {
            // Same as the other Create, with the last two arguments swapped.
            return Create(direction, start, length);
        }

        /// <summary>
        /// 曲线的端点；无端点（无界）时为 null
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XYZ GetEndPointXyz(this Curve curve, int index)
        {
            return curve.IsBound ? curve.GetEndPoint(index) : null;
        }

        /// <summary>
        /// 首尾相接的曲线组成的多段线：第一条曲线的起点，再依次为各曲线的终点
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PolyLine CreatePolyLine(this CurveArray curves)
        {
            var points = new List<XYZ>();
            foreach (Curve curve in curves)
            {
                // Only the first curve contributes its start and every later curve contributes
                // only its end, so gaps between curves are not checked and arcs become straight
                // segments; A→B then B→C give the points A, B, C.
                if (points.Count == 0) points.Add(curve.GetEndPoint(0));
                points.Add(curve.GetEndPoint(1));
            }
            return PolyLine.Create(points);
        }

        /// <summary>
        /// 点在线段上
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Contains(this Line line, XYZ point)
        {
            // Passes when the distance from the point to the line is below 1e-6 feet.
            return line.Distance(point).IsAlmostEqual(0);
        }

        /// <summary>
        /// 线与方向平行（同向或反向）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckDirection(this Line line, XYZ direction)
        {
            // Compares unit directions through a cross product, so opposite directions also count
            // as parallel.
            return line.Direction.IsParallel(direction);
        }

        /// <summary>
        /// 延长曲线：直线两端各延长一半，圆弧两端各延长一半弧长
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Curve Extend(this Curve curve, double length)
        {
            if (curve is Line line)
                return line.Extend(length);
            // Any curve other than a Line is cast to Arc, so other curve types throw
            // InvalidCastException.
            Arc arc = (Arc)curve;
            // Half the length becomes an angle at each end: radius 2 and length 2 give 0.5 rad, so
            // the arc widens by 0.5 rad at start and end while keeping centre, radius and axes.
            double angle = length / 2.0 / arc.Radius;
            return Arc.Create(arc.Center, arc.Radius, arc.StartAngle - angle, arc.EndAngle + angle, arc.XDirection, arc.YDirection);
        }
    }
}
