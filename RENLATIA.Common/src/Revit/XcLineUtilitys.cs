/*
 * Static helpers for Revit Line and Curve geometry: intersection points from Curve.Intersect,
 * pairing of axis-aligned lines into center lines, merging of overlapping lines, division of a
 * line into equal steps, and grouping of lines that cross each other into connected sets that can
 * become PolyLine objects. The methods build on one another. GetIntersection drives the recursive
 * grouping in GetIntersectLineListRecursive, which GetIntersectLineList calls, and
 * GetAllCADPallerLines feeds it after joining touching pieces. GetAllCADLines then passes each
 * group through DistinctLines, CenterLines and JoinOverlapping. Several methods change the lists
 * passed to them (CenterLines, InOrderLines, RemoveSameLinePoint, GetAllCADPallerLines and the
 * recursive groupers), so callers that still need the input must pass a copy.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.Common.RevitEx;
using RENLATIA.Model;

namespace RENLATIA.Common.Revit
{
    /// <summary>
    /// Line工具（如Line相交、求方向、求中心线等功能）
    /// </summary>
    public class XcLineUtilitys
    {
        /// <summary>
        /// 由两点创建线
        /// </summary>
        /// <param name="pointA"></param>
        /// <param name="pointB"></param>
        /// <returns></returns>
        public static Line CreateLine(XYZ pointA, XYZ pointB)
        {
            // Line.CreateBound throws when the two points are closer than Revit's short-curve
            // tolerance, so the points must be distinct.
            return Line.CreateBound(pointA, pointB);
        }

        /// <summary>
        /// 判断一组曲线与所有曲线是否相交，返回第一个相交点
        /// </summary>
        /// <param name="curves2Intersect"></param>
        /// <returns></returns>
        public static List<XYZ> GetIntersectXyz(List<Curve> curves2Intersect)
        {
            XYZ pXyz;
            var xyzList = new List<XYZ>();
            // For each curve the inner scan runs over the whole list, including that same curve,
            // and the break keeps only the first hit, so the result holds at most one point per
            // input curve, in input order.
            foreach (var cv1 in curves2Intersect)
            {
                foreach (var cv2 in curves2Intersect)
                {
                    // This overload counts any comparison result other than Disjoint that carries
                    // at least one point, which is broader than the Overlap-only test in the
                    // single-point overloads.
                    if (GetIntersection(cv1, cv2, out pXyz))
                    {
                        xyzList.Add(pXyz);
                        break;
                    }
                }
            }
            return xyzList;
        }

        /// <summary>
        /// 取相交点
        /// </summary>
        /// <param name="c1"></param>
        /// <param name="c2"></param>
        /// <returns></returns>
        public static XYZ GetIntersectXyz(Curve c1, Curve c2)
        {
            var results = new IntersectionResultArray();
            var result = c1.Intersect(c2, out results);
            // Only SetComparisonResult.Overlap counts as a hit; every other result gives null, and
            // when several points come back only the first is used.
            if (result == SetComparisonResult.Overlap)
            {
                return results.get_Item(0).XYZPoint;
            }
            return null;
        }

        /// <summary>
        /// 点到线的方向
        /// </summary>
        /// <param name="line"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        public static XYZ GetDirection(Line line, XYZ point)
        {
            var point1 = RevitEx.XcLineEx.Start(line);
            var point2 = RevitEx.XcLineEx.End(line);
            // The result is the whole start-to-end vector, not normalized, pointing toward
            // whichever end is nearer to point; for line (0,0,0)-(10,0,0) and point (9,1,0) the
            // distances are about 9.06 and 1.41, so (10,0,0) is returned, and an exact tie points
            // toward the start.
            var oriDis = point.DistanceTo(point1);
            var endDis = point.DistanceTo(point2);
            return oriDis > endDis ? point2 - point1 : point1 - point2;
        }

        /// <summary>
        /// 获取两条线的中心线
        /// </summary>
        /// <param name="line1"></param>
        /// <param name="line2"></param>
        /// <returns></returns>
        public static Line CenterLine(Line line1, Line line2)
        {
            // Only the X and Y parts of the unit directions are compared, each within 0.01, so the
            // lines must run the same way in plan; opposite lines differ by about 2 and give null.
            if (!(Math.Abs(line1.Direction.X - line2.Direction.X) < 0.01 && Math.Abs(line1.Direction.Y - line2.Direction.Y) < 0.01))
            {
                return null;
            }
            // The heights pass if either the start Z values or the end Z values agree within 0.01;
            // the other pair may differ.
            if (!(Math.Abs(line1.GetEndPoint(0).Z - line2.GetEndPoint(0).Z) < 0.01 || Math.Abs(line1.GetEndPoint(1).Z - line2.GetEndPoint(1).Z) < 0.01))
            {
                return null;
            }
            // Start is averaged with start and end with end, so line1 (0,0,0)-(10,0,0) and line2
            // (0,2,0)-(10,2,0) give (0,1,0)-(10,1,0).
            XYZ startPoint = line1.GetEndPoint(0).Add(line2.GetEndPoint(0)).Divide(2d);
            XYZ endPoint = line1.GetEndPoint(1).Add(line2.GetEndPoint(1)).Divide(2d);
            return Line.CreateBound(startPoint, endPoint);
        }

        /// <summary>
        /// 得到线list中平行的线合并
        /// </summary>
        /// <param name="newlinelist"></param>
        /// <returns></returns>
        public static List<Line> CenterLines(List<Line> newlinelist, int width)
        {
            List<Line> linelistTemp = new List<Line>();
            double minLength = 1.3123359580052494;
            int index = 0;
            // Each line is paired with the first later line that passes both CheckDirection and
            // CenterLine; paired lines are removed from newlinelist, while unpaired lines stay
            // there and are not part of the returned list.
            while (index < newlinelist.Count - 1)
            {
                Line lineTemp1 = newlinelist[index];
                for (int j = index + 1; j < newlinelist.Count; j++)
                {
                    Line lineTemp2 = newlinelist[j];
                    if (CheckDirection(lineTemp1, lineTemp2, 2))
                    {
                        double length = lineTemp1.Length;
                        double length2 = lineTemp2.Length;
                        Line line = CenterLine(lineTemp1, lineTemp2);
                        if (line != null)
                        {
                            // When a source line is shorter than minLength, the center line is
                            // flattened to that line's start Z; if both are short, the second
                            // line's Z wins because its check runs last.
                            if (length < minLength)
                            {
                                line = SetZ(line, lineTemp1.GetEndPoint(0).Z);
                            }
                            if (length2 < minLength)
                            {
                                line = SetZ(line, lineTemp2.GetEndPoint(0).Z);
                            }
                            linelistTemp.Add(line);
                            // Both lines are removed, and index is decremented so that after index++
                            // the loop reads the same index again, which now holds the next
                            // remaining line.
                            newlinelist.Remove(lineTemp1);
                            newlinelist.Remove(lineTemp2);
                            index--;
                            break;
                        }
                    }
                }
                index++;
            }
            return linelistTemp;
        }

        /// <summary>
        /// 判断两条线是否为相同方向
        /// </summary>
        /// <param name="lineTemp1"></param>
        /// <param name="lineTemp2"></param>
        /// <param name="v"></param>
        /// <returns></returns>
        public static bool CheckDirection(Line lineTemp1, Line lineTemp2, int v)
        {
            var pointTemp11 = lineTemp1.GetEndPoint(0);
            var pointTemp12 = lineTemp1.GetEndPoint(1);
            var pointTemp21 = lineTemp2.GetEndPoint(0);
            var pointTemp22 = lineTemp2.GetEndPoint(1);
            // All three tests use the X-or-Y rule: each line's own endpoints share X or Y within
            // 0.08, and the two starts share X or Y within 0.08. Which axis each line runs along
            // is not compared, so lines (0,0)-(10,0) and (0,5)-(0,15) pass through their shared
            // start X of 0.
            if (CheckDirection(pointTemp11, pointTemp12, 2) && CheckDirection(pointTemp21, pointTemp22, 2) && CheckDirection(pointTemp11, pointTemp21, 2))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断两个点是否在同一方向
        /// </summary>
        /// <param name="pointTemp1"></param>
        /// <param name="pointTemp2"></param>
        /// <param name="v"></param>
        /// <returns></returns>
        public static bool CheckDirection(XYZ pointTemp1, XYZ pointTemp2, int v)
        {
            if (v == 2)
            {
                // With v equal to 2 the points match when either X or Y agrees within 0.08, so
                // (1,5,0) and (1.05,9,0) match on X; any other v compares only Z.
                return Math.Abs(pointTemp1.X - pointTemp2.X) < 0.08 || Math.Abs(pointTemp1.Y - pointTemp2.Y) < 0.08;
            }
            return Math.Abs(pointTemp1.Z - pointTemp2.Z) < 0.08;
        }

        /// <summary>
        /// 按照线的长短从低到高排序，返回一个List
        /// </summary>
        /// <param name="lineList"></param>
        /// <returns></returns>
        public static List<Line> LineSort(List<Line> lineList)
        {
            List<Line> retLines = new List<Line>(lineList);
            // The copy keeps the caller's list in its order; List.Sort is not stable, so lines of
            // equal length may come out in any order.
            retLines.Sort((Line x, Line y) => x.Length.CompareTo(y.Length));
            return retLines;
        }

        /// <summary>
        /// 线的延申
        ///  将每条线首尾相连成闭合线后重建成新的Line。
        /// </summary>
        /// <param name="loopLines"></param>
        /// <returns></returns>
        public static List<Line> JoinLines(List<Line> loopLines)
        {
            var resLines = new List<Line>();
            // An empty input gives null rather than an empty list.
            if (loopLines.Count < 1)
            {
                return null;
            }
            var points = new List<XYZ>();
            foreach (var line in loopLines)
            {
                var line1 = line;
                points.Add(line1.GetEndPoint(0));
                var cv = line1;
                points.Add(cv.GetEndPoint(1));
            }
            var count = points.Count;
            for (var i = 0; i < count; i += 2)
            {
                // Every line is rebuilt from its own endpoints except the last, which runs from
                // its start to the first line's start. Lines (0,0)-(10,0), (10,0)-(10,5) and
                // (10,5)-(0,5) become (0,0)-(10,0), (10,0)-(10,5) and (10,5)-(0,0).
                if (i == count - 2)
                {
                    resLines.Add(Line.CreateBound(points[count - 2], points[0]));
                }
                else
                {
                    resLines.Add(Line.CreateBound(points[i], points[i + 1]));
                }
            }
            return resLines;
        }

        /// <summary>
        /// 将头尾相连线段后重建成新线
        ///  将每条线首尾相连成闭合线后重建成新的Line。
        /// 将线段头尾相连
        /// </summary>
        /// <param name="lstPoint"></param>
        /// <returns></returns>
        public static List<Line> JoinLine(List<XYZ> lstPoint)
        {
            var resLines = new List<Line>();
            var count = lstPoint.Count;
            // Points are read in pairs, so the list needs an even count; the last pair's second
            // point is replaced by lstPoint[0], which closes the outline, and break stops the loop
            // there.
            for (var i = 0; i < count; i += 2)
            {
                if (i == count - 2)
                {
                    resLines.Add(Line.CreateBound(lstPoint[count - 2], lstPoint[0]));
                    break;
                }
                resLines.Add(Line.CreateBound(lstPoint[i], lstPoint[i + 1]));
            }
            return resLines;
        }

        /// <summary>
        /// 重合直线合并
        /// </summary>
        /// <param name="lstLine"></param>
        public static void JoinOverlapping(ref List<Line> lstLine)
        {
            if (lstLine.Count > 0)
            {
                // LineSort returns a copy, and lstLine is only reassigned at the end, so the
                // caller's original list object is never changed; an empty list leaves lstLine as
                // it is.
                List<Line> sortedLines = LineSort(lstLine);
                List<Line> keptLines = new List<Line>();
                // Lines are visited from longest to shortest, so a line can only be merged into a
                // kept line that is at least as long.
                for (int i = sortedLines.Count - 1; i > -1; i--)
                {
                    Line lineTemp = sortedLines[i];
                    // This match checks that the kept line is not more than the tolerance
                    // longer than the current one (the difference is signed, not absolute). Since
                    // kept lines are at least as long, this in effect finds the first kept line of
                    // near-equal length that lies on the same line.
                    int matchIndex = keptLines.FindIndex((Line o) => o.Length - lineTemp.Length < 0.16404199475065617 && o.Direction.IsParallel(lineTemp.Direction) && (lineTemp.GetEndPoint(0) - o.GetEndPoint(0)).CrossProduct(o.Direction).GetLength() < 0.16404199475065617);
                    if (matchIndex == -1)
                    {
                        matchIndex = keptLines.Count;
                    }
                    // A miss is turned into matchIndex equal to keptLines.Count so that one test
                    // decides between adding and merging.
                    if (matchIndex == keptLines.Count)
                    {
                        keptLines.Add(lineTemp);
                    }
                    else
                    {
                        var keptLine = keptLines[matchIndex];
                        if (lineTemp.Direction.IsParallel(keptLine.Direction))
                        {
                            // startPoint is the end of lineTemp that sits on the kept line's start
                            // side: lineTemp's start when both run the same way, its end
                            // otherwise.
                            var startPoint = lineTemp.GetEndPoint(((!keptLine.Direction.IsSameDirection(lineTemp.Direction)) ? 1 : 0));
                            var keptStart = keptLine.GetEndPoint(0);
                            var keptEnd = keptLine.GetEndPoint(1);
                            XYZ farEnd;
                            // Kept (0,0,0)-(10,0,0) and lineTemp (1,0,0)-(10.95,0,0) give
                            // startPoint (1,0,0); keptEnd is 9 away and keptStart 1 away, so
                            // farEnd is (10,0,0).
                            if (keptEnd.DistanceTo(startPoint) > keptStart.DistanceTo(startPoint))
                            {
                                farEnd = keptEnd;
                            }
                            else
                            {
                                farEnd = keptStart;
                            }
                            var replacementLine = Line.CreateBound(startPoint, farEnd);
                            // secondEnd is keptStart unless IsAlmost reports its distance as
                            // matching farEnd's, so it is the kept end not used as farEnd; in the
                            // example that is (0,0,0).
                            var secondEnd = (!keptStart.DistanceTo(startPoint).IsAlmost(farEnd.DistanceTo(startPoint))) ? keptStart : keptEnd;
                            var secondLine = Line.CreateBound(startPoint, secondEnd);
                            // The kept line is split at startPoint: the example leaves
                            // (1,0,0)-(10,0,0) in place and appends (1,0,0)-(0,0,0). If startPoint
                            // lies on a kept end, the second Line.CreateBound throws.
                            keptLines[matchIndex] = replacementLine;
                            keptLines.Add(secondLine);
                        }
                    }
                }
                lstLine = keptLines;
            }
        }

        /// <summary>
        /// 获取两条线相交点
        /// </summary>
        /// <param name="line"></param>
        /// <param name="line2"></param>
        /// <returns></returns>
        public static XYZ GetIntersection(Curve line, Curve line2)
        {
            IntersectionResultArray results;
            var result = line.Intersect(line2, out results);
            // Null comes back unless the result is Overlap with at least one point, so touching or
            // coincident results that carry no point count as no intersection.
            if (result != SetComparisonResult.Overlap || results == null || results.Size == 0)
                return null;

            return results.get_Item(0).XYZPoint;
        }

        /// <summary>
        /// 返回第二次相交的交点
        /// </summary>
        /// <param name="line"></param>
        /// <param name="line2"></param>
        /// <returns></returns>
        public static XYZ GetAnotherIntersection(Line line, Line line2)
        {
            IntersectionResultArray results;
            var result = line.Intersect(line2, out results);
            // Only the point at index 1 is returned, so null comes back whenever fewer than two
            // points were found.
            if (result == SetComparisonResult.Overlap && results != null && results.Size > 1)
            {
                return results.get_Item(1).XYZPoint;
            }
            return null;
        }

        /// <summary>
        /// 计算线的等分点
        /// </summary>
        /// <param name="baseLine"></param>
        /// <param name="distance"></param>
        /// <returns></returns>
        public static List<XYZ> EqualSegment(Line baseLine, double distance)
        {
            var xyzList = new List<XYZ>();
            xyzList.Add(baseLine.GetEndPoint(0));
            // The step count is floored. Length 10 with distance 3 gives 3 steps and points 0, 3,
            // 6, 9 plus the end at 10; length 9 gives 0, 3, 6, 9 without repeating the end; length
            // 5 gives one step, under 2, so only the two ends are returned.
            var stepCount = (int)Math.Floor(baseLine.Length / distance);
            if (stepCount < 2)
            {
                xyzList.Add(baseLine.GetEndPoint(1));
                return xyzList;
            }
            var step = baseLine.Direction * distance;
            var endPoint = baseLine.GetEndPoint(0);
            for (var i = 1; i <= stepCount; i++)
            {
                // Each new point is one full step from the previous point. For example, a
                // distance of 3 gives points 3, 6 and so on from the start.
                endPoint = endPoint + step;
                xyzList.Add(endPoint);
            }
            var remaining = endPoint.DistanceTo(baseLine.GetEndPoint(1));
            // The end point is left out when the last step already ends on it, or when the
            // remaining piece is longer than the line length minus half the distance.
            if (baseLine.Length - distance / 2.0 < remaining || remaining.IsAlmostEqual(0))
            {
                return xyzList;
            }
            xyzList.Add(baseLine.GetEndPoint(1));
            return xyzList;
        }

        /// <summary>
        /// 两条线交点
        /// </summary>
        /// <param name="line1"></param>
        /// <param name="line2"></param>
        /// <param name="pXyz"></param>
        /// <returns></returns>
        public static bool GetIntersection(Curve line1, Curve line2, out XYZ pXyz)
        {
            var results = new IntersectionResultArray();
            var result = line1 is Arc || line2 is Arc ? line1.Intersect(line2, out results) : line1.Intersect(line2, out results);
            // Subset, Superset, Equal and Overlap all count here as long as results holds a point,
            // and only the first point is passed out.
            if (result != SetComparisonResult.Disjoint && results != null && results.Size > 0)
            {
                pXyz = results.get_Item(0).XYZPoint;
                return true;
            }
            pXyz = null;
            return false;
        }

        /// <summary>
        /// 计算两条线的交点，返回List
        /// </summary>
        /// <param name="cv1"></param>
        /// <param name="cv2"></param>
        /// <returns></returns>
        public static List<XYZ> GetListIntesection(Curve cv1, Curve cv2)
        {
            var pXyz = default(XYZ);
            var points = new List<XYZ>();
            // The list holds at most one point, the first from GetIntersection, or none.
            if (points.Count == 0 && GetIntersection(cv1, cv2, out pXyz))
                points.Add(pXyz);
            return points;
        }

        /// <summary>
        /// 已知构成零碎面的线，得到相交线，返回相交线组成的列表
        /// </summary>
        /// <param name="lstXYZ"></param>
        /// <returns></returns>
        public static List<Line> GetCloseLines(List<XYZ> lstXYZ)
        {
            var nextIndex = 0;
            var lineList = new List<Line>();
            // With a single point nextIndex stays 0 and one line from that point to itself is requested.
            // An empty list throws on the index.
            for (var i = 0; i < lstXYZ.Count - 1; i++)
            {
                nextIndex = i + 1;
                lineList.Add(Line.CreateBound(lstXYZ[i], lstXYZ[nextIndex]));
            }
            // After the loop nextIndex is the last index, so this segment joins the last point
            // back to the first; four corner points give four lines.
            lineList.Add(Line.CreateBound(lstXYZ[nextIndex], lstXYZ[0]));
            return lineList;
        }

        /// <summary>
        /// 求出线线的交点，返回List，要求起点排序，即得到的端点起点相连即可组成多段线
        /// </summary>
        /// <param name="edges"></param>
        /// <param name="checkLine"></param>
        /// <returns></returns>
        public static List<XYZ> GetIntersectionPoints(List<Line> edges, Line checkLine)
        {
            XYZ tempIntersectPoint = null;
            var intersectPoints = new List<XYZ>();

            // The Where predicate writes tempIntersectPoint and the loop body runs right after it
            // for the same edge, so each added point belongs to the edge just tested, in edge
            // order.
            foreach (var line in edges.Where(o => GetIntersection(o, checkLine, out tempIntersectPoint)))
            {
                intersectPoints.Add(tempIntersectPoint);
            }

            return RemoveSameLinePoint(intersectPoints);
        }

        /// <summary>
        /// 求出突出线的交点，返回List，要求起点排序，即得到的端点起点相连即可组成多段线
        /// </summary>
        /// <param name="edges"></param>
        /// <param name="checkLine"></param>
        /// <returns></returns>
        public static List<XYZ> GetIntersectionPoints(List<Curve> edges, Curve checkLine)
        {
            XYZ tempIntersectPoint = null;
            var intersectPoints = new List<XYZ>();
            // Both curves are extended by 10.MmToFeet() only for the test, so edges that stop just
            // short of checkLine can still yield a point.
            foreach (var line in edges.Where(o => GetIntersection(o.Extend(10.MmToFeet()), checkLine.Extend(10.MmToFeet()), out tempIntersectPoint)))
            {
                intersectPoints.Add(tempIntersectPoint);
            }

            // The points pass through DistinctXYZ before RemoveSameLinePoint; the list handed on
            // is newly built here, so edges and checkLine are left unchanged.
            intersectPoints = intersectPoints.DistinctXYZ().ToList();
            return RemoveSameLinePoint(intersectPoints);
        }

        /// <summary>
        /// 设置线的Z
        /// </summary>
        /// <param name="line"></param>
        /// <param name="z"></param>
        /// <returns></returns>
        public static Line SetZ(Line line, double z)
        {
            var start = RevitEx.XcLineEx.Start(line);
            var end = RevitEx.XcLineEx.End(line);
            // X and Y of both ends are kept and only Z changes; a vertical line collapses to one
            // point here and Line.CreateBound throws.
            return Line.CreateBound(new XYZ(start.X, start.Y, z), new XYZ(end.X, end.Y, z));
        }

        /// <summary>
        /// 判断线的方向，x方向和y方向，以及正反
        /// </summary>
        /// <param name="lineDirection"></param>
        /// <param name="pBlnX"></param>
        /// <param name="pBlnPositiveDirection"></param>
        public static void CheckDirection(XYZ lineDirection, ref bool pBlnX, ref bool pBlnPositiveDirection)
        {
            // A direction of almost zero length leaves both ref flags as the caller set them.
            if (lineDirection.IsAlmostEqualTo(new XYZ(0.0, 0.0, 0.0), 0.000328084))
            {
                return;
            }

            var xyz = lineDirection.Normalize();
            // The cross product with BasisX is near zero only for vectors along X in either sign,
            // so pBlnX tells X from every other direction, not only from Y.
            pBlnX = xyz.CrossProduct(XYZ.BasisX).IsAlmostEqualTo(new XYZ(0.0, 0.0, 0.0), 0.000328084);
            if (pBlnX)
            {
                pBlnPositiveDirection = xyz.IsAlmostEqualTo(XYZ.BasisX);
                return;
            }
            // For a non-X direction the flag is true only for +Y: (0,-3,0) gives false and false,
            // a diagonal also gives false and false, and (5,0,0) gives true and true.
            pBlnPositiveDirection = xyz.IsAlmostEqualTo(XYZ.BasisY);
        }

        /// <summary>
        /// 外扩直钩平法筋
        /// </summary>
        /// <param name="lstInPoint"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public static List<XYZ> ExpandHookOutLine(List<XYZ> lstInPoint, double offset)
        {
            var inPoint = lstInPoint[0];
            var inPoint2 = lstInPoint[1];
            var inPoint3 = lstInPoint[2];
            var inPoint4 = lstInPoint[3];
            var isAlongX = false;
            var isPositive = false;
            // At least four points are needed; the axis and sign come from the vector from the
            // second point to the first.
            CheckDirection(inPoint - inPoint2, ref isAlongX, ref isPositive);
            // The offset acts on one axis only. With the first point at (10,0,0) and the second at
            // (0,0,0) the direction is +X, so offsetX is +offset and offsetY is 0; a diagonal or
            // zero vector leaves both flags false and falls to -offset on Y.
            var offsetX = isAlongX ? isPositive ? offset : -offset : 0;
            var offsetY = isAlongX ? 0 : isPositive ? offset : -offset;
            var xyz = new XYZ(inPoint.X + offsetX, inPoint.Y + offsetY, inPoint.Z);
            var xyz2 = new XYZ(inPoint2.X + offsetX, inPoint2.Y + offsetY, inPoint2.Z);
            // The last two points move the opposite way from the first two, so the two halves move
            // apart by offset each along the detected axis.
            var xyz3 = new XYZ(inPoint3.X - offsetX, inPoint3.Y - offsetY, inPoint3.Z);
            var xyz4 = new XYZ(inPoint4.X - offsetX, inPoint4.Y - offsetY, inPoint4.Z);
            return new List<XYZ>
            {
                xyz,
                xyz2,
                xyz3,
                xyz4
            };
        }

        /// <summary>
        /// 对圆弧进行缩放
        ///  将圆弧按比例缩小
        /// </summary>
        /// <param name="arc"></param>
        /// <param name="cover"></param>
        /// <returns></returns>
        public static Arc GetArcWithoutConver(Arc arc, int cover)
        {
            var endPoint = arc.GetEndPoint(0);
            var endPoint2 = arc.GetEndPoint(1);
            var midleEndPoint = arc.Evaluate(0.5, true);
            // Only the radius shrinks, by cover divided by SysConfigModel.NUMBER_FOOT; the center
            // stays the same.
            var radius = arc.Radius - cover / SysConfigModel.NUMBER_FOOT;
            var center = arc.Center;
            // Each end point and the point at normalized parameter 0.5 is pushed along its ray
            // from the center onto the smaller radius, so the sweep angle is kept.
            var newEndPoint = center + (endPoint - center).Normalize() * radius;
            var newEndPoint2 = center + (endPoint2 - center).Normalize() * radius;
            var newMidleEndPoint = center + (midleEndPoint - center).Normalize() * radius;
            // Arc.Create takes the two ends and then a point on the arc, which is why the middle
            // point is passed last.
            return Arc.Create(newEndPoint, newEndPoint2, newMidleEndPoint);
        }

        /// <summary>
        /// dividCount is passed on reduced by one, so a dividCount of 5 reaches
        /// XcGeometryUtilitys.PointsDivideArc as 4.
        /// </summary>
        public static List<XYZ> GetArcDividEqual(Arc arc, int dividCount)
        {
            return XcGeometryUtilitys.PointsDivideArc(arc, dividCount - 1);
        }

        /// <summary>
        /// 得到互相关联的，无序的线，按照相连的顺序排序
        /// </summary>
        /// <param name="linelist"></param>
        /// <returns></returns>
        public static List<Line> InOrderLines(List<Line> linelist)
        {
            List<Line> lstLine = new List<Line>();
            // A one-line list is returned as the same list object, and an empty list gives a new
            // empty list.
            if (linelist.Count == 1)
            {
                return linelist;
            }
            if (linelist.Count > 1)
            {
                List<Line> lstPaller = new List<Line>();
                List<XYZ> lstPoint = new List<XYZ>();
                foreach (Line line in linelist)
                {
                    // lstPoint collects distinct endpoints in the order met, treating points
                    // within 0.04 as one, so the first line's two ends usually take indices 0 and
                    // 1.
                    if (lstPoint.FindIndex((XYZ o) => o.DistanceTo(XcLineEx.Start(line)) <= 0.04) == -1)
                    {
                        lstPoint.Add(XcLineEx.Start(line));
                    }
                    if (lstPoint.FindIndex((XYZ o) => o.DistanceTo(XcLineEx.End(line)) <= 0.04) == -1)
                    {
                        lstPoint.Add(XcLineEx.End(line));
                    }
                }
                foreach (Line line2 in linelist)
                {
                    // A line goes into lstPaller when both of its endpoints match lstPoint entries
                    // at index 1 or lower and the two matches are different entries.
                    if (lstPoint.FindIndex((XYZ o) => o.DistanceTo(XcLineEx.Start(line2)) <= 0.04) <= 1 && lstPoint.FindIndex((XYZ o) => o.DistanceTo(XcLineEx.End(line2)) <= 0.04) <= 1 && lstPoint.FindIndex((XYZ o) => o.DistanceTo(XcLineEx.Start(line2)) <= 0.04) != lstPoint.FindIndex((XYZ o) => o.DistanceTo(XcLineEx.End(line2)) <= 0.04))
                    {
                        lstPaller.Add(line2);
                    }
                }
                // Ordering runs only when the starts of the first and last lstPaller lines match
                // different lstPoint entries above index 1; otherwise lstLine is returned empty
                // and linelist stays untouched.
                if (lstPaller.Count > 0 && lstPoint.FindIndex((XYZ o) => o.DistanceTo(XcLineEx.Start(lstPaller.First())) <= 0.04) > 1 && lstPoint.FindIndex((XYZ o) => o.DistanceTo(XcLineEx.Start(lstPaller.Last())) <= 0.04) > 1 && lstPoint.FindIndex((XYZ o) => o.DistanceTo(XcLineEx.Start(lstPaller.First())) <= 0.04) != lstPoint.FindIndex((XYZ o) => o.DistanceTo(XcLineEx.Start(lstPaller.Last())) <= 0.04))
                {
                    // From here the caller's list is consumed: its first line starts the chain and
                    // is removed.
                    lstLine.Add(linelist.First());
                    linelist.Remove(linelist.First());
                    foreach (Line line3 in lstPaller)
                    {
                        // The joint is the start of line3 when it runs the same way as the last
                        // ordered line, otherwise its end; the next line touching the joint within
                        // 0.04 is appended, passed through XcLineEx.Reverse when it touches with
                        // its end.
                        XYZ xyz = (line3.Direction.IsSameDirection(lstLine.Last().Direction) ? XcLineEx.Start(line3) : XcLineEx.End(line3));
                        lstLine.Add(line3);
                        // Removing from linelist does not disturb the loop, because the loop walks
                        // lstPaller, a separate list.
                        linelist.Remove(line3);
                        foreach (Line line4 in linelist)
                        {
                            if (xyz.DistanceTo(XcLineEx.Start(line4)) <= 0.04)
                            {
                                lstLine.Add(line4);
                                // The break right after each Remove is needed, because changing
                                // linelist while its foreach enumerator is still in use would
                                // throw InvalidOperationException.
                                linelist.Remove(line4);
                                break;
                            }
                            if (xyz.DistanceTo(XcLineEx.End(line4)) <= 0.04)
                            {
                                lstLine.Add(XcLineEx.Reverse(line4));
                                linelist.Remove(line4);
                                break;
                            }
                        }
                    }
                    // Lines the chain never reached are appended in their remaining order, and the
                    // caller's list is then cleared.
                    foreach (Line line5 in linelist)
                    {
                        lstLine.Add(line5);
                    }
                    linelist.Clear();
                }
            }
            return lstLine;
        }

        /// <summary>
        /// 转换线得到集合
        /// </summary>
        /// <param name="lstInLine"></param>
        /// <returns></returns>
        public static List<Line> GetMergeLine(List<Line> lstInLine)
        {
            var pointList = new List<XYZ>();
            var lineList = new List<Line>();
            foreach (var line in lstInLine)
            {
                pointList.Add(XcLineEx.Start(line));
                pointList.Add(XcLineEx.End(line));
            }
            // Distinct here uses the default equality of XYZ, with no distance tolerance.
            pointList = pointList.Distinct().ToList();
            foreach (var xyz in pointList)
            {
                // Each distinct endpoint gets one line to the point that
                // XcGeometryUtilitys.GetCenterXyz returns for it; if that point equals the
                // endpoint, Line.CreateBound throws.
                lineList.Add(Line.CreateBound(xyz, XcGeometryUtilitys.GetCenterXyz(xyz, pointList)));
            }
            return lineList;
        }

        /// <summary>
        /// 得到去重复且长度大于0的列表
        /// </summary>
        /// <param name="newlinelist"></param>
        /// <returns></returns>
        public static List<Line> DistinctLines(List<Line> newlinelist)
        {
            var lstLine = new List<Line>();
            // Which lines count as duplicates is decided by XcComparer.XcLineComparer; the length
            // filter after it drops only lines of length 0 or less.
            var lines = newlinelist.Distinct(new XcComparer.XcLineComparer()).ToList();
            foreach (var line in lines)
            {
                if (line.Length > 0)
                {
                    lstLine.Add(line);
                }
            }
            return lstLine;
        }

        /// <summary>
        /// 得到不重复的线集合
        ///  去掉重合线
        /// </summary>
        /// <param name="newlinelist"></param>
        /// <returns></returns>
        public static List<Line> DistinctAndConnectLine(List<Line> newlinelist)
        {
            var lstLine = new List<Line>();
            if (newlinelist.Count <= 0)
            {
                return lstLine;
            }
            // The default Distinct removes repeated references first, and DistinctLines then
            // applies the line comparer; lstPoint below is built from lines, the list before that
            // second pass.
            var lines = newlinelist.Distinct().ToList();
            lstLine = DistinctLines(lines);
            var lstPoint = new List<XYZ>();
            foreach (var line in lines)
            {
                if (lstPoint.FindIndex(o => o.DistanceTo(XcLineEx.Start(line)) <= 0.04) == -1)
                {
                    lstPoint.Add(XcLineEx.Start(line));
                }
                if (lstPoint.FindIndex(o => o.DistanceTo(XcLineEx.End(line)) <= 0.04) == -1)
                {
                    lstPoint.Add(XcLineEx.End(line));
                }
            }
            // When all lines share just two distinct endpoints (within 0.04), the result is
            // replaced by two halves through the midpoint: ends (0,0,0) and (10,0,0) become
            // (0,0,0)-(5,0,0) and (5,0,0)-(10,0,0).
            if (lstPoint.Count == 2)
            {
                lstPoint.Add((lstPoint.First() + lstPoint.Last()) / 2.0);
                // Only X is compared, so points with equal X keep whatever order List.Sort leaves
                // them in.
                lstPoint.Sort((XYZ a, XYZ b) => a.X.CompareTo(b.X));
                lstLine.Clear();
                lstLine.Add(Line.CreateBound(lstPoint[0], lstPoint[1]));
                lstLine.Add(Line.CreateBound(lstPoint[1], lstPoint[2]));
            }
            return lstLine;
        }

        /// <summary>
        /// 将需要平钢筋移动到基面上
        /// </summary>
        /// <param name="faceNormal"></param>
        /// <param name="lineToMove"></param>
        /// <param name="locationLine"></param>
        /// <param name="lineAfterMove"></param>
        /// <returns></returns>
        public static bool MoveLineByLocationLine(XYZ faceNormal, Line lineToMove, Line locationLine, ref Line lineAfterMove)
        {
            // The double cross product yields the part of faceNormal at right angles to the line;
            // it is zero when faceNormal runs along the line, and then false is returned with
            // lineAfterMove unchanged.
            var faceNormalToMove = lineToMove.Direction.CrossProduct(faceNormal.CrossProduct(lineToMove.Direction).Normalize());
            if (faceNormalToMove.IsZeroLength())
            {
                return false;
            }
            faceNormalToMove = faceNormalToMove.Normalize();
            var spot = lineToMove.GetEndPoint(0);
            // The line is shifted along that direction so it lies in the plane through
            // locationLine's start. A line along X at Z 0 with faceNormal (0,0,1) and locationLine
            // starting at (3,4,5) moves up by 5.
            var offset = faceNormalToMove * (locationLine.GetEndPoint(0) - spot).DotProduct(faceNormalToMove);
            lineAfterMove = Line.CreateBound(spot + offset, lineToMove.GetEndPoint(1) + offset);
            return true;
        }

        /// <summary>
        /// 得到线与线的相交线
        /// </summary>
        /// <param name="lstLine"></param>
        /// <returns></returns>
        public static List<List<Line>> GetIntersectLineList(List<Line> lstLine)
        {
            var lineList = new List<Line>();
            var lineLists = new List<List<Line>>();
            if (lstLine.Count == 0)
            {
                return lineLists;
            }
            // lstLine is passed by ref and shrinks, because the recursion removes every line it
            // reaches, so the first group holds the lines chained to the first line through
            // intersections.
            if (!GetIntersectLineListRecursive(ref lstLine, lstLine.First(), ref lineList))
            {
                lineLists.Add(lineList);
                lineList = new List<Line>();
            }
            // Each remaining line starts a further group, so every line left over is returned.
            while (lstLine.Count >= 1)
            {
                var firstLine = lstLine.First();
                // firstLine is removed after the recursion so the loop always moves on; a line
                // that meets nothing becomes a group of one.
                GetIntersectLineListRecursive(ref lstLine, firstLine, ref lineList);
                lstLine.Remove(firstLine);
                if (!lineList.Contains(firstLine))
                {
                    lineList.Add(firstLine);
                }
                lineLists.Add(lineList);
                lineList = new List<Line>();
            }
            if (lineList.Count > 0)
            {
                lineLists.Add(lineList);
            }
            return lineLists;
        }

        /// <summary>
        /// 得到所有相交的CAD线，只要一个点，线的方向无序时使用该方法
        /// </summary>
        /// <param name="lstLine"></param>
        /// <returns></returns>
        public static List<List<Line>> GetAllCADPallerLines(List<Line> lstLine)
        {
            // The caller's list is changed in place: lines are extended, duplicates are removed,
            // and GetIntersectLineList then empties it.
            for (var i = 0; i < lstLine.Count; i++)
            {
                for (var j = i + 1; j < lstLine.Count; j++)
                {
                    var pointTemp11 = lstLine[i].GetEndPoint(0);
                    var pointTemp12 = lstLine[i].GetEndPoint(1);
                    var pointTemp21 = lstLine[j].GetEndPoint(0);
                    var pointTemp22 = lstLine[j].GetEndPoint(1);
                    // A pair qualifies under the X-or-Y rule of CheckDirection, or when both lines
                    // and both starts agree in Z within 0.08, which admits any two lines at the
                    // same height whatever their directions.
                    if ((CheckDirection(pointTemp11, pointTemp12, 2) && CheckDirection(pointTemp21, pointTemp22, 2) && CheckDirection(pointTemp11, pointTemp21, 2)) || (CheckDirection(pointTemp11, pointTemp12, 1) && CheckDirection(pointTemp21, pointTemp22, 1) && CheckDirection(pointTemp11, pointTemp21, 1)))
                    {
                        // Endpoints within 0.012 count as touching; the check uses line i's
                        // current ends, so a line already extended by an earlier j keeps growing.
                        if (pointTemp11.DistanceTo(pointTemp21) <= 0.012 || pointTemp11.DistanceTo(pointTemp22) <= 0.012)
                        {
                            // Line i is rebuilt from its far end to the farther end of line j,
                            // while line j stays in the list. For i (0,0,0)-(5,0,0) and j
                            // (5,0,0)-(9,0,0), i's end touches j, so the second branch gives
                            // (0,0,0)-(9,0,0).
                            lstLine[i] = Line.CreateBound(pointTemp12, pointTemp21.DistanceTo(pointTemp12) >= pointTemp22.DistanceTo(pointTemp12) ? pointTemp21 : pointTemp22);
                        }
                        else if (pointTemp12.DistanceTo(pointTemp21) <= 0.012 || pointTemp12.DistanceTo(pointTemp22) <= 0.012)
                        {
                            lstLine[i] = Line.CreateBound(pointTemp11, pointTemp21.DistanceTo(pointTemp11) >= pointTemp22.DistanceTo(pointTemp11) ? pointTemp21 : pointTemp22);
                        }
                    }
                }
            }
            var lineComparer = new XcComparer.XcLineComparer();
            // RemoveAt followed by j-- makes the next pass read the entry that moved into slot j,
            // so no line is skipped after a removal.
            for (var i = 0; i < lstLine.Count - 1; i++)
            {
                for (var j = i + 1; j < lstLine.Count; j++)
                {
                    if (lineComparer.Equals(lstLine[i], lstLine[j]))
                    {
                        lstLine.RemoveAt(j);
                        j--;
                    }
                }
            }
            return GetIntersectLineList(lstLine);
        }

        /// <summary>
        /// 得到所有CAD线
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="linesLists"></param>
        /// <returns></returns>
        public static List<Line> GetAllCADLines(Document doc, List<List<Line>> linesLists)
        {
            var intersectLineList = new List<Line>();
            foreach (var lineList in linesLists)
            {
                // Each group is reduced by DistinctLines before anything else.
                var linesTemp = DistinctLines(lineList);
                if (linesTemp.Count >= 3)
                {
                    // CenterLines removes the lines it pairs from linesTemp, so the AddRange after
                    // it adds only the lines left unpaired, beside the new center lines; groups
                    // under three lines are added unchanged.
                    intersectLineList.AddRange(CenterLines(linesTemp, 0));
                }
                intersectLineList.AddRange(linesTemp);
            }
            // Overlapping lines are merged across all groups together, not per group.
            JoinOverlapping(ref intersectLineList);
            return intersectLineList;
        }

        /// <summary>
        /// 得到CAD线所在图层的位置
        /// </summary>
        /// <param name="lstLine"></param>
        /// <param name="lineToPaller"></param>
        /// <param name="pallerLineList"></param>
        /// <returns></returns>
        public static bool GetPallerLinesList(ref List<Line> lstLine, Line lineToPaller, ref List<Line> pallerLineList)
        {
            // Neighbours are lines that pass the X-or-Y CheckDirection test against lineToPaller
            // and share any endpoint with it within 0.05.
            var neighbours = lstLine.FindAll(o => CheckDirection(o, lineToPaller, 2) && (lineToPaller.GetEndPoint(0).DistanceTo(o.GetEndPoint(0)) <= 0.05 || lineToPaller.GetEndPoint(0).DistanceTo(o.GetEndPoint(1)) <= 0.05 || lineToPaller.GetEndPoint(1).DistanceTo(o.GetEndPoint(0)) <= 0.05 || lineToPaller.GetEndPoint(1).DistanceTo(o.GetEndPoint(1)) <= 0.05));
            pallerLineList.AddRange(neighbours);
            // Each neighbour is removed before the recursion grows the chain from it, so a removed
            // line is not matched again by deeper calls.
            foreach (var line in neighbours)
            {
                lstLine.Remove(line);
                if (GetPallerLinesList(ref lstLine, line, ref pallerLineList))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 将得到的多个竖直线组成了一个字母，统计成一个列表后转换为多段线
        /// </summary>
        /// <param name="listLLineList"></param>
        /// <returns></returns>
        public static List<PolyLine> ListLineToPolyLine(List<List<Line>> listLLineList)
        {
            var polyLinesToCreate = new List<PolyLine>();
            foreach (var lineList in listLLineList.Select((lineList, i) => new
            {
                lineList,
                i
            }).ToList())
            {
                // Group 0 is used as it is, while every other group is replaced by the center
                // lines CenterLines builds from a copy, so the caller's groups stay intact and
                // unpaired lines of those groups are left out.
                var lines = lineList.i != 0 ? CenterLines(new List<Line>(lineList.lineList), 0) : lineList.lineList;
                var xyzList = new List<XYZ>();
                foreach (var line in lines)
                {
                    // A point is added only if it is more than 0.0027 from every point already
                    // collected.
                    if (xyzList.All(o => o.DistanceTo(XcLineEx.Start(line)) > 0.0027))
                    {
                        xyzList.Add(XcLineEx.Start(line));
                    }
                    if (xyzList.All(o => o.DistanceTo(XcLineEx.End(line)) > 0.0027))
                    {
                        xyzList.Add(XcLineEx.End(line));
                    }
                }
                // The pass repeats once per point and swaps neighbours so that each next point is
                // the nearer of the next two: A at X 0, B at 10 and C at 5 become A, C, B.
                for (var i2 = 0; i2 < xyzList.Count; i2++)
                {
                    for (var j = 0; j < xyzList.Count - 2; j++)
                    {
                        if (xyzList[j].DistanceTo(xyzList[j + 1]) > xyzList[j].DistanceTo(xyzList[j + 2]))
                        {
                            var value = xyzList[j + 1];
                            xyzList[j + 1] = xyzList[j + 2];
                            xyzList[j + 2] = value;
                        }
                    }
                }
                // IsAlmostEqualTo uses Revit's default tolerance, and j-- keeps the scan on the
                // entry that moved into the freed slot.
                for (var i2 = 0; i2 < xyzList.Count - 1; i2++)
                {
                    for (var j = i2 + 1; j < xyzList.Count; j++)
                    {
                        if (xyzList[i2].IsAlmostEqualTo(xyzList[j]))
                        {
                            xyzList.RemoveAt(j);
                            j--;
                        }
                    }
                }
                // PolyLine.Create needs at least two points, so smaller groups produce no
                // polyline.
                if (xyzList.Count > 1)
                {
                    polyLinesToCreate.Add(PolyLine.Create(xyzList));
                }
            }
            return polyLinesToCreate;
        }

        /// <summary>
        /// 无洞口画多段线
        /// 得到快速排序的多段线
        /// 快速创建多段线
        /// </summary>
        /// <param name="listLLineList"></param>
        /// <returns></returns>
        public static List<PolyLine> NoLxListLineToPolyLine(List<List<Line>> listLLineList)
        {
            var polyLinesToCreate = new List<PolyLine>();
            var points = new List<XYZ>();
            // All groups feed one shared point list, so at most one PolyLine is returned, and the
            // lines are used as they are, without CenterLines.
            foreach (var lineList in listLLineList.Select((lineList, i) => new
            {
                lineList,
                i
            }).ToList())
            {
                if (lineList.lineList.Any())
                {
                    foreach (var line in lineList.lineList)
                    {
                        // Points exactly 0.0027 apart are treated as one here, unlike the strict
                        // test in ListLineToPolyLine.
                        if (points.All(o => o.DistanceTo(line.GetEndPoint(0)) >= 0.0027))
                        {
                            points.Add(line.GetEndPoint(0));
                        }
                        if (points.All(o => o.DistanceTo(line.GetEndPoint(1)) >= 0.0027))
                        {
                            points.Add(line.GetEndPoint(1));
                        }
                    }
                }
            }
            // The ordering and duplicate removal below work the same way as in ListLineToPolyLine.
            if (points.Any())
            {
                for (var i = 0; i < points.Count; i++)
                {
                    for (var j = 0; j < points.Count - 2; j++)
                    {
                        if (points[j].DistanceTo(points[j + 1]) > points[j].DistanceTo(points[j + 2]))
                        {
                            var value = points[j + 1];
                            points[j + 1] = points[j + 2];
                            points[j + 2] = value;
                        }
                    }
                }
                for (var i = 0; i < points.Count - 1; i++)
                {
                    for (var j = i + 1; j < points.Count; j++)
                    {
                        if (points[i].IsAlmostEqualTo(points[j]))
                        {
                            points.RemoveAt(j);
                            j--;
                        }
                    }
                }
                if (points.Count > 1)
                {
                    polyLinesToCreate.Add(PolyLine.Create(points));
                }
            }
            return polyLinesToCreate;
        }

        /// <summary>
        /// 得到相交线
        /// </summary>
        /// <param name="lstLine"></param>
        /// <param name="lineToIntersect"></param>
        /// <param name="intersectLineList"></param>
        /// <returns></returns>
        public static bool GetIntersectLineListRecursive(ref List<Line> lstLine, Line lineToIntersect, ref List<Line> intersectLineList)
        {
            XYZ tempIntersectPoint;
            // lineToLeaveOut uses the broader non-Disjoint test, while the loop below adds lines
            // by the Overlap-only test, so a line can be removed and recursed into without being
            // added at this level.
            List<Line> lineToLeaveOut = lstLine.FindAll((Line o) => GetIntersection(o, lineToIntersect, out tempIntersectPoint));
            for (int i = 0; i < lstLine.Count; i++)
            {
                Line line = lstLine[i];
                // lineToIntersect joins the group only when at least one line meets it, so a line
                // that meets nothing adds nothing here.
                if (GetIntersection(line, lineToIntersect) != null)
                {
                    if (!intersectLineList.Contains(line))
                    {
                        intersectLineList.Add(line);
                    }
                    if (!intersectLineList.Contains(lineToIntersect))
                    {
                        intersectLineList.Add(lineToIntersect);
                    }
                }
            }
            // The matched lines are removed before any recursion, so deeper calls cannot find them
            // again; this is what makes the recursion end.
            foreach (Line line in lineToLeaveOut)
            {
                lstLine.Remove(line);
            }
            // Each matched line becomes the next search line, so the group grows through chains of
            // intersections.
            foreach (Line line in lineToLeaveOut)
            {
                if (GetIntersectLineListRecursive(ref lstLine, line, ref intersectLineList))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 得到相交线
        /// </summary>
        /// <param name="lstLine"></param>
        /// <param name="lineToIntersect"></param>
        /// <param name="intersectLineList"></param>
        /// <returns></returns>
        public static bool GetIntersectLineListRecursive1(ref List<Line> lstLine, Line lineToIntersect, ref List<Line> intersectLineList)
        {
            XYZ tempIntersectPoint;
            // Both lines are extended by 10.MmToFeet() only for the test; the lines stored and
            // removed are the original ones.
            List<Line> lineToLeaveOut = lstLine.FindAll((Line o) => GetIntersection(o.Extend(10.MmToFeet()), lineToIntersect.Extend(10.MmToFeet()), out tempIntersectPoint));
            for (int i = 0; i < lstLine.Count; i++)
            {
                Line line = lstLine[i];
                // Unlike GetIntersectLineListRecursive, adding uses the same extended non-Disjoint
                // test as removal, so every removed line that meets lineToIntersect is also added.
                if (GetIntersection(line.Extend(10.MmToFeet()), lineToIntersect.Extend(10.MmToFeet()), out tempIntersectPoint))
                {
                    if (!intersectLineList.Contains(line))
                    {
                        intersectLineList.Add(line);
                    }
                    if (!intersectLineList.Contains(lineToIntersect))
                    {
                        intersectLineList.Add(lineToIntersect);
                    }
                }
            }
            foreach (Line line in lineToLeaveOut)
            {
                lstLine.Remove(line);
            }
            foreach (Line line in lineToLeaveOut)
            {
                if (GetIntersectLineListRecursive1(ref lstLine, line, ref intersectLineList))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 多段线转换为线
        /// </summary>
        /// <param name="pLine"></param>
        /// <returns></returns>
        public static List<Line> PolyLineToLines(PolyLine pLine)
        {
            var lineList = new List<Line>();
            // Points keep the polyline's own order, and each point is joined to the next one.
            var xyzList = pLine.GetCoordinates().ToList();
            // n points give n - 1 lines with no closing segment; two equal points in a row would
            // make Line.CreateBound throw.
            for (var i = 0; i < xyzList.Count; i++)
            {
                if (i < xyzList.Count - 1)
                {
                    lineList.Add(Line.CreateBound(xyzList[i], xyzList[i + 1]));
                }
            }
            return lineList;
        }

        /// <summary>
        /// 将线的方向统一为向上（起点不高于终点）
        /// </summary>
        /// <param name="linesToChange"></param>
        /// <returns></returns>
        public static List<Line> SetLinesUpwards(List<Line> linesToChange)
        {
            var result = new List<Line>();
            foreach (var line in linesToChange)
            {
                // Lines with equal end heights are kept as they are, and only lines whose start is
                // higher are rebuilt reversed.
                if (line.GetEndPoint(0).Z > line.GetEndPoint(1).Z)
                {
                    result.Add(CreateLine(line.GetEndPoint(1), line.GetEndPoint(0)));
                }
                else
                {
                    result.Add(line);
                }
            }
            return result;
        }

        /// <summary>
        /// 根据线得到点
        /// </summary>
        /// <param name="lines"></param>
        /// <returns></returns>
        public static List<XYZ> GetLinePoints(List<Line> lines)
        {
            var pointList = new List<XYZ>();
            foreach (var line in lines)
            {
                pointList.Add(XcLineEx.Start(line));
                pointList.Add(XcLineEx.End(line));
            }
            // Endpoints are collected start before end for each line in input order, then
            // de-duplicated with XcComparer.XcXyzComparer(2).
            pointList = pointList.Distinct(new XcComparer.XcXyzComparer(2)).ToList();
            return pointList;
        }

        /// <summary>
        /// 去除共线点
        /// 筛选得到可以插点的合理数据
        /// </summary>
        /// <param name="lstPt"></param>
        /// <returns></returns>
        public static List<XYZ> RemoveSameLinePoint(List<XYZ> lstPt)
        {
            var xyzList = new List<XYZ>();
            // Every ordered triple is tried, including triples that repeat the same point, and xyz
            // is recorded once for each triple IsCollinear accepts, so xyzList can hold one point
            // many times.
            foreach (var xyz in lstPt)
            {
                foreach (var xyz2 in lstPt)
                {
                    foreach (var xyz3 in lstPt)
                    {
                        if (xyz3.IsCollinear(xyz2, xyz))
                        {
                            xyzList.Add(xyz);
                        }
                    }
                }
            }
            if (xyzList.Count == 0)
            {
                return lstPt;
            }
            // result is the same list object as lstPt, so the removals change the caller's list;
            // each Remove takes out one matching entry and does nothing once the point is gone.
            var result = lstPt;
            foreach (var xyz in xyzList)
            {
                result.Remove(xyz);
            }
            return result;
        }

        /// <summary>
        /// 填充螺旋筋时，当为削尖的底或顶时不创建筋线
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static bool IsCreateLine(XYZ start, XYZ end)
        {
            return !XcGeometryUtilitys.DeleteSameXyz(new List<XYZ>
            {
                start,
                end
            }).IsValidItems();
        }

        /// <summary>
        /// 线上距起点 x 的点（x 为 0 时是起点，为线长时是终点）
        /// </summary>
        /// <param name="line"></param>
        /// <param name="x"></param>
        /// <returns></returns>
        public static XYZ XcCreatePointByX(Line line, double x)
        {
            // Direction is a unit vector, so x is a distance along the line: on (0,0,0)-(10,0,0),
            // x of 4 gives (4,0,0), and x of 12 gives (12,0,0), beyond the end.
            return line.GetEndPoint(0) + line.Direction * x;
        }

        /// <summary>
        /// 面所在平面的角点数：水平面（法向平行于 Z 轴）的上下边同长，为 1；
        /// 斜面的上下边不同长，为 2。returnpoint 为平面的原点
        /// </summary>
        /// <param name="origin">平面原点</param>
        /// <param name="normal">平面法向</param>
        /// <param name="xVector">平面的 X 方向</param>
        /// <param name="returnpoint">角点</param>
        /// <returns></returns>
        public static int XcGetPlanarFacePlaneAnglePointLoopCount(XYZ origin, XYZ normal, XYZ xVector, out XYZ returnpoint)
        {
            returnpoint = origin;
            // The count depends only on whether IsParallel holds between normal and XYZ.BasisZ,
            // and origin is passed back unchanged.
            return normal.IsParallel(XYZ.BasisZ) ? 1 : 2;
        }
    }
}
