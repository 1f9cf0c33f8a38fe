/*
 * Plan geometry helpers for laying out rebar around element outlines. GetguideLines closes an
 * outline with ReSortGj, offsets each edge through GetLines, merges nearby lines with ConnectLine
 * and adds stub lines at interior crossings found by GetAllIntersectionPoints. GetOutLine takes
 * each element's top-face corners from GetOutPoint, keeps the edge pieces that bound the union of
 * those outlines, chains them into one loop and drops collinear points, using InPolygon for its
 * side tests. Many methods catch exceptions and hand back a fallback result (the input, an empty
 * list, null or false) instead of throwing.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common;
using RENLATIA.Common.Model;
using RENLATIA.Common.Revit;
using RENLATIA.Model;

#endregion

namespace RENLATIA.Rebar.UI.ElemData
{
    /// <summary>
    ///     自动布置类
    /// </summary>
    public class AutoSetRebarCom
    {
        /// <summary>
        ///     保护层厚度
        /// </summary>
        public double Cover { get; set; }

        /// <summary>
        ///     当前柱底部的基本高度
        /// </summary>
        public BaseCurrentHeight Basecurrentheight { get; set; } = new BaseCurrentHeight();

        /// <summary>
        ///     层类型（箍筋详细按它存放）
        /// </summary>
        public int Clxs { get; set; }

        /// <summary>
        ///     获取辅助线
        /// </summary>
        /// <param name="_lstOutPoint"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public List<Line> GetguideLines(List<XYZ> _lstOutPoint, double offset)
        {
            // The outline points are closed into a loop and each edge is offset by offset feet;
            // these raw lines are also what is returned if a later step throws.
            var tempLines = GetLines(_lstOutPoint, offset);
            try
            {
                // Pairs whose merged line stays within 800 mm (about 2.62 ft after MMToFeet) are
                // replaced by that line before crossings are searched.
                var result = ConnectLine(tempLines, 800);
                var dicPoints = GetAllIntersectionPoints(result, 800);
                var points = new List<XYZ>();
                // Start points of the current lines, flattened to Z = 0, used to recognise
                // crossings that already sit at a line's start.
                result.ForEach(o => points.Add(o.GetEndPoint(0) - XYZ.BasisZ * o.GetEndPoint(0).Z));
                foreach (var point in dicPoints.Keys)
                {
                    if (points.Any(a => a.DistanceTo(point) <= 0.01))
                    {
                        continue;
                    }

                    // Otherwise the stub from the crossing to the nearer end of the line it was
                    // found on is appended.
                    result.Add(dicPoints[point]);
                }

                return result;
            }
            catch (Exception e)
            {
                return tempLines;
            }
        }

        /// <summary>
        ///     获取角度辅助线
        /// </summary>
        /// <param name="_lstOutPoint"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public List<Line> GetLines(List<XYZ> _lstOutPoint, double offset)
        {
            var ycConnectionLines = new List<Line>();
            try
            {
                // ReSortGj starts with the last point and repeats it at the end, so for A, B, C, D
                // this loop sees D, A, B, C, D and builds the closing edges D-A, A-B, B-C and C-D.
                var points = ReSortGj(_lstOutPoint);
                for (var i = 0; i < points.Count - 1; i++)
                {
                    // Each edge is moved sideways on its own and keeps its length, so neighbouring
                    // guide lines need not meet at a shared corner; CreateBound on two coinciding
                    // points throws into the catch below.
                    ycConnectionLines.Add((Line) Line.CreateBound(points[i], points[i + 1])
                        .CreateOffset(offset, XYZ.BasisZ));
                }

                return ycConnectionLines;
            }
            catch (Exception e)
            {
                // If ReSortGj fails it returns null, points.Count then throws, and the lines built
                // so far (here none) are returned.
                return ycConnectionLines;
            }
        }

        /// <summary>
        ///     判断指定的点是否在多边形内
        /// </summary>
        /// <param name="xyzList"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        public bool IsContain(List<XYZ> xyzList, XYZ point)
        {
            try
            {
                // A new GraphicsPath uses the alternate fill mode, so in a self-overlapping
                // outline an area covered twice counts as outside.
                var gp = new GraphicsPath();
                var pts = new PointF[xyzList.Count];
                for (var i = 0; i < xyzList.Count; i++)
                {
                    // The region counts whole units, so the test runs in millimetres. Coordinates
                    // are cast to float, so very large model coordinates lose precision.
                    pts[i] = new PointF((float) (xyzList[i].X * SysConfigModel.NUMBER_FOOT), (float) (xyzList[i].Y * SysConfigModel.NUMBER_FOOT));
                }

                gp.AddPolygon(pts);
                var r = new System.Drawing.Region(gp);
                // The test point is taken to millimetres like the polygon's points.
                var p = new PointF((float) (point.X * SysConfigModel.NUMBER_FOOT), (float) (point.Y * SysConfigModel.NUMBER_FOOT));
                // Any failure, such as a null point list, gives false.
                return r.IsVisible(p);
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        ///     连接断线
        /// </summary>
        /// <param name="newlinelist"></param>
        /// <param name="maxLength"></param>
        /// <returns></returns>
        public List<Line> ConnectLine(List<Line> newlinelist, int maxLength)
        {
            try
            {
                // result starts as a copy; merged lines replace pairs in it while both loops keep
                // walking the unchanged input, so a line already removed from result can still be
                // paired again.
                var result = new List<Line>();
                result.AddRange(newlinelist);
                foreach (var line in newlinelist)
                {
                    newlinelist.ForEach(o =>
                    {
                        // Because && binds tighter than ||, a pair is skipped when o has line's
                        // direction and starts where line ends, or whenever o ends where line
                        // ends, which includes o being line itself.
                        if (o.Direction.IsAlmostEqualTo(line.Direction) &&
                            o.GetEndPoint(0).IsAlmostEqualTo(line.GetEndPoint(1)) ||
                            o.GetEndPoint(1).IsAlmostEqualTo(line.GetEndPoint(1)))
                        {
                            return;
                        }

                        // Only pairs that XcPublicUtilitys.CheckDirection accepts are merged; the
                        // merge compares X coordinates alone.
                        if (XcPublicUtilitys.CheckDirection(o.Direction, line.Direction))
                        {
                            var tempLines = new List<Line>();
                            tempLines.Add(o);
                            tempLines.Add(line);
                            var ls = new List<Line>();
                            var points = new List<XcNewXYZ>();
                            tempLines.ForEach(a =>
                            {
                                points.Add(new XcNewXYZ {Point = a.GetEndPoint(0)});
                                points.Add(new XcNewXYZ {Point = a.GetEndPoint(1)});
                            });

                            // The four end X values in ascending order; the new end's X is picked
                            // from them, while its Y comes from line's or o's end.
                            var tempData = points.OrderBy(a => a.Point.X).Select(a => a.Point.X).ToList();
                            var tempFirst = line.GetEndPoint(1).X;
                            // For line (0,0)-(1,0) and o (1.5,0)-(2,0) the sorted X values are 0,
                            // 1, 1.5, 2; line ends at the second, and since 2 > 1.5 the new line
                            // runs from (0,0) to (1.5,0).
                            if (Math.Abs(tempFirst - tempData[1]) < 0.001)
                            {
                                ls.Add(Line.CreateBound(line.GetEndPoint(0), tempData[3] > tempData[2]
                                    ? new XYZ(tempData[2], line.GetEndPoint(1).Y, line.GetEndPoint(1).Z)
                                    : new XYZ(tempData[3], o.GetEndPoint(1).Y, line.GetEndPoint(1).Z)));
                            }
                            else
                            {
                                ls.Add(Line.CreateBound(line.GetEndPoint(0), tempData[1] > tempData[0]
                                    ? new XYZ(tempData[0], line.GetEndPoint(1).Y, line.GetEndPoint(1).Z)
                                    : new XYZ(tempData[1], o.GetEndPoint(1).Y, line.GetEndPoint(1).Z)));
                            }

                            // The merge is refused only when CheckDirection also accepts the new
                            // line against line and its length exceeds maxLength millimetres; in
                            // the example 1.5 ft is about 457 mm, under 800, so it is kept.
                            var isTrue = true;
                            ls.ForEach(a =>
                            {
                                if (XcPublicUtilitys.CheckDirection(a.Direction, line.Direction))
                                {
                                    if (a.Length > UtilityManager.MMToFeet(maxLength))
                                    {
                                        isTrue = false;
                                    }
                                }
                            });
                            if (isTrue)
                            {
                                // Both orientations of line and of o are removed from result
                                // before the merged line is added.
                                result = result.Where(b =>
                                        !(b.GetEndPoint(0).IsAlmostEqualTo(line.GetEndPoint(0)) &&
                                          b.GetEndPoint(1).IsAlmostEqualTo(line.GetEndPoint(1))))
                                    .ToList();
                                result = result.Where(b =>
                                        !(b.GetEndPoint(0).IsAlmostEqualTo(line.GetEndPoint(1)) &&
                                          b.GetEndPoint(1).IsAlmostEqualTo(line.GetEndPoint(0))))
                                    .ToList();
                                result = result.Where(b =>
                                        !(b.GetEndPoint(0).IsAlmostEqualTo(o.GetEndPoint(0)) &&
                                          b.GetEndPoint(1).IsAlmostEqualTo(o.GetEndPoint(1))))
                                    .ToList();
                                result = result.Where(b =>
                                        !(b.GetEndPoint(0).IsAlmostEqualTo(o.GetEndPoint(1)) &&
                                          b.GetEndPoint(1).IsAlmostEqualTo(o.GetEndPoint(0))))
                                    .ToList();
                                result.AddRange(ls);
                            }
                        }
                    });
                }

                return result;
            }
            catch (Exception e)
            {
                // A failure here, for example CreateBound on two coinciding points, returns the
                // input lines unchanged.
                return newlinelist;
            }
        }

        /// <summary>
        ///     获取所有交点
        /// </summary>
        /// <param name="linelist"></param>
        /// <param name="maxLength"></param>
        /// <returns></returns>
        public Dictionary<XYZ, Line> GetAllIntersectionPoints(List<Line> linelist, int maxLength)
        {
            try
            {
                // Each crossing maps to the line it was found on; both loops visit every ordered
                // pair, so a crossing is met once per line and the first one stored wins.
                var result = new Dictionary<XYZ, Line>();
                foreach (var line in linelist)
                {
                    foreach (var n in linelist)
                    {
                        if (line.Intersect(n, out var resultArray) ==
                            SetComparisonResult.Overlap)
                        {
                            // For two lines crossing at a point, Intersect reports Overlap and the
                            // point is the first item of resultArray.
                            var intersectionPoint = resultArray.get_Item(0).XYZPoint;
                            if (intersectionPoint.IsAlmostEqualTo(n.GetEndPoint(0)) ||
                                intersectionPoint.IsAlmostEqualTo(n.GetEndPoint(1)) ||
                                intersectionPoint.IsAlmostEqualTo(line.GetEndPoint(0)) ||
                                intersectionPoint.IsAlmostEqualTo(line.GetEndPoint(1)))
                            {
                                // Crossings at an end of either line are corners or T-joints, not
                                // interior crossings, so they are ignored.
                                continue;
                            }

                            // Keys are compared by distance, so a crossing within 0.01 ft of one
                            // already stored is dropped.
                            if (result.Keys.Any(a => a.DistanceTo(intersectionPoint) <= 0.01))
                            {
                                continue;
                            }

                            result.Add(resultArray.get_Item(0).XYZPoint, line);
                        }
                    }
                }

                foreach (var key in result.Keys.ToList())
                {
                    var line = result[key];
                    // Each value becomes the stub from the crossing to the nearer end of its line:
                    // for (0,0)-(10,0) crossed at (3,0) the ends lie 3 and 7 away, so the stub is
                    // (3,0)-(0,0); on a tie end 0 is used.
                    result[key] = Line.CreateBound(key,
                        line.GetEndPoint(1)
                            .DistanceTo(key) <
                        line.GetEndPoint(0).DistanceTo(key)
                            ? line.GetEndPoint(1)
                            : line.GetEndPoint(0));
                }

                return result;
            }
            catch (Exception e)
            {
                // Any failure drops all crossings, so GetguideLines then adds no stubs.
                return new Dictionary<XYZ, Line>();
            }
        }

        /// <summary>
        ///     过滤短边，并将短边旋转90
        /// </summary>
        /// <param name="lstJjPoints"></param>
        /// <param name="lstShortLine"></param>
        /// <param name="lstInner"></param>
        public void GetShortLine(List<XYZ> lstJjPoints, ref List<Line> lstShortLine, List<Line> lstInner)
        {
            try
            {
                // Lines of lstInner that pass farther than 0.001 ft from every point of
                // lstJjPoints are appended to the caller's lstShortLine.
                foreach (var o in lstInner)
                {
                    if (!lstJjPoints.Any(p => o.Distance(p) < 0.001))
                    {
                        lstShortLine.Add(o);
                    }
                }

                var lstLine = new List<Line>();
                foreach (var l in lstShortLine)
                {
                    // Direction crossed with -Z turns the line by 90 degrees in plan: direction
                    // (1,0,0) gives (0,1,0).
                    var dirZ = l.Direction.Normalize().CrossProduct(-XYZ.BasisZ);
                    var midPoint = (l.GetEndPoint(0) + l.GetEndPoint(1)) / 2;
                    // The turned line keeps the original midpoint and length, so (0,0)-(2,0)
                    // becomes (1,-1)-(1,1).
                    var newGjStartPoint = midPoint - dirZ.Normalize() * l.Length / 2;
                    var newGjEndPoint = midPoint + dirZ.Normalize() * l.Length / 2;
                    lstLine.Add(Line.CreateBound(newGjStartPoint, newGjEndPoint));
                }

                // The caller's variable now holds a new list of turned lines only, including any
                // that were in lstShortLine on entry.
                lstShortLine = lstLine;
            }
            catch (Exception e)
            {
                // On failure the caller's variable is not reassigned, though lines appended by the
                // first loop stay in its list; the error is logged and rethrown.
                e.GetLogInfo().WriteLog();
                throw;
            }
        }

        /// <summary>
        ///     获得与当前线最近的线
        /// </summary>
        /// <returns></returns>
        public Line GetNearestLine2(List<Line> p_lstLine, Line line, double distance)
        {
            try
            {
                // Evaluate with normalized parameter 0.5 gives the line's midpoint.
                var pt = line.Evaluate(0.5, true);
                // Candidates are the lines XcLineUtilitys.CheckDirection accepts against line's
                // direction with argument 2, nearest to that midpoint first; if line itself is in
                // p_lstLine and accepted, its distance is 0 and it is returned.
                var lineDirections1 = p_lstLine
                    .Where(l => XcLineUtilitys.CheckDirection(line.Direction, l.Direction, 2))
                    .OrderBy(l => l.Distance(pt))
                    .ToList();
                return lineDirections1[0];
            }
            catch (Exception e)
            {
                // With no candidate, indexing the empty result throws and the first line of
                // p_lstLine is returned; an empty p_lstLine makes this throw as well.
                return p_lstLine[0];
            }
        }

        /// <summary>
        ///     判断当前线在垂直于z的平面上是否垂直或者平行于XY轴
        /// </summary>
        /// <param name="p_lineDirection"></param>
        /// <param name="p_blnX"></param>
        /// <param name="p_blnPositiveDirection"></param>
        public void IsCheckDirection(XYZ p_lineDirection, ref bool p_blnX, ref bool p_blnPositiveDirection)
        {
            // Its sign gives the line's sense along X when blnHorizontal is chosen.
            var tempHasFlag = p_lineDirection.DotProduct(XYZ.BasisX.Normalize());

            var blnVertical = XcPublicUtilitys.CheckAngle(XYZ.BasisX, p_lineDirection, 90);
            var blnHorizontal = XcPublicUtilitys.CheckAngle(XYZ.BasisX, p_lineDirection, 180);
            // The refs are written only when CheckAngle accepts 90 or 180 against X, otherwise
            // they keep the caller's values; when blnHorizontal is false the sense comes from the
            // Y component, so (0,-1,0) gives p_blnX false and p_blnPositiveDirection false.
            if (blnVertical || blnHorizontal)
            {
                p_blnX = blnHorizontal;
                p_blnPositiveDirection = (blnHorizontal ? tempHasFlag : p_lineDirection.DotProduct(XYZ.BasisY)) > 0;
            }
        }

        /// <summary>
        ///     重新排序，求钢筋位置
        /// </summary>
        /// <param name="lstPs"></param>
        /// <returns></returns>
        public List<XYZ> ReSortGj1(List<XYZ> lstPs)
        {
            var lstTempOrder = new List<XYZ>();
            var lstResult = new List<XYZ>();
            lstPs.ForEach(o => lstTempOrder.Add(o));
            //x
            var lstTempOrderX = lstTempOrder.OrderBy(o => o.X).Select(o => o.X).ToList();

            // Kept points need X strictly between the smallest and second-smallest X; fewer than
            // two points makes the index throw, as this method has no catch.
            var lstInnerPoints = lstPs.Where(m => lstTempOrderX[0] < m.X && lstTempOrderX[1] > m.X).ToList();

            //是否单排
            if (lstTempOrderX[0].DbEquals(lstTempOrderX[1]))
            {
                // When the two smallest X values are equal under DbEquals, the upper bound becomes
                // the third-smallest X, which needs at least three points.
                lstInnerPoints = lstPs.Where(m => lstTempOrderX[2] > m.X && lstTempOrderX[0] < m.X).ToList();
            }

            for (var i = 0; i < lstPs.Count; i++)
            {
                var ppPoint = lstPs[i];

                // Both branches apply the same test; a list of two or fewer points gives an empty
                // result.
                if (lstTempOrderX.Count == 4)
                {
                    if (lstInnerPoints.Any(p => p.DistanceTo(ppPoint) < 0.1) &&
                        !lstResult.Any(s => s.DistanceTo(ppPoint) < 0.1))
                    {
                        // A point is added once; one within 0.1 ft already in lstResult blocks it.
                        lstResult.Add(ppPoint);
                    }
                }
                else if (lstTempOrderX.Count > 2)
                {
                    if (lstInnerPoints.Any(p => p.DistanceTo(ppPoint) < 0.1) &&
                        !lstResult.Any(s => s.DistanceTo(ppPoint) < 0.1))
                    {
                        lstResult.Add(ppPoint);
                    }
                }
            }

            return lstResult;
        }

        /// <summary>
        ///     重新排序，求钢筋位置
        /// </summary>
        /// <param name="lstPs"></param>
        /// <returns></returns>
        public List<XYZ> ReSortGj(List<XYZ> lstPs)
        {
            try
            {
                var lstTempOrder = new List<XYZ>();

                var loopEdges = new List<Line>();
                // Each edge runs from the previous point to the current one, the first closing
                // from the last point, so the edge starts are the input rotated by one: A, B, C, D
                // gives D, A, B, C.
                for (var i = 0; i < lstPs.Count; i++)
                {
                    var pPoint = lstPs[i];
                    XYZ ppPoint;
                    if (i == 0)
                    {
                        ppPoint = lstPs[lstPs.Count - 1];
                    }
                    else
                    {
                        ppPoint = lstPs[i - 1];
                    }

                    loopEdges.Add(Line.CreateBound(ppPoint, pPoint));
                }

                loopEdges.ForEach(o => lstTempOrder.Add(o.GetEndPoint(0)));

                var firstPoint = lstTempOrder.First();
                // Points within 0.027 ft of that first start are appended, which always includes
                // the point itself, so the result ends where it began: D, A, B, C, D.
                var pointsNearFirst = lstPs.Where(n => n.DistanceTo(firstPoint) <= 0.027);
                foreach (var item in pointsNearFirst)
                {
                    lstTempOrder.Add(item);
                }

                return lstTempOrder;
            }
            catch (Exception e)
            {
                e.GetLogInfo().WriteLog();
                // Coinciding neighbours make CreateBound throw; the error is logged and null
                // returned, which GetLines turns into an empty list.
                return null;
            }
        }

        /// <summary>
        ///     获取外部点
        /// </summary>
        /// <returns></returns>
        public List<XYZ> GetOutPoint(List<Element> lstEts)
        {
            try
            {
                var points = new List<XYZ>();
                var lines = new List<Line>();
                lstEts.ForEach(g =>
                {
                    var solid = g.GetSolid();
                    // Only upward planar faces are used (a wall's side faces can be larger than its
                    // top); non-planar faces are skipped.
                    var face = solid.Faces.OfType<PlanarFace>().Where(o => o.FaceNormal.Z > 0);
                    // FirstOrDefault gives null for an element with no upward planar face;
                    // EdgeLoops then throws and the whole call returns an empty list.
                    var edges = face.OrderByDescending(o => o.Area).FirstOrDefault().EdgeLoops;
                    foreach (EdgeArray n in edges)
                    {
                        foreach (Edge o in n)
                        {
                            // Only straight edges are collected, so arc edges contribute no point.
                            if (o.AsCurve() is Line line)
                            {
                                lines.Add(line);
                            }
                        }
                    }
                });
                // Each line's start, flattened to Z = 0, stands for one corner; points of several
                // elements and of every loop of the face, holes included, are concatenated.
                lines.ForEach(o => points.Add(o.GetEndPoint(0) - XYZ.BasisZ * o.GetEndPoint(0).Z));
                return points;
            }
            catch (Exception e)
            {
                return new List<XYZ>();
            }
        }
        /// <summary>
        ///     获取外轮廓：各图元顶面（GetOutPoint）合起来的外轮廓点，Z = 0，逆时针，同一直线上的点只留两端
        /// </summary>
        /// <param name="lstEts"></param>
        /// <returns></returns>
        public List<XYZ> GetOutLine(List<Element> lstEts)
        {
            const double tolerance = 1e-4;
            // Each element becomes its own outline, reordered by GetCounterClockwise; outlines
            // with fewer than three points are left out. The side test below treats the left of
            // each edge as the interior.
            var polygons = lstEts.Select(o => RENLATIA.Common.RevitEx.XcXYZEx.GetCounterClockwise(GetOutPoint(new List<Element> { o })))
                .Where(o => o.Count > 2).ToList();
            // The pieces of the edges that have the union on their left and nothing on their right.
            var segments = new List<Line>();
            foreach (var polygon in polygons)
            {
                for (var i = 0; i < polygon.Count; i++)
                {
                    // d is the edge vector; a parameter t runs from 0 at a to 1 at b.
                    XYZ a = polygon[i], b = polygon[(i + 1) % polygon.Count], d = b - a;
                    // Cut parameters along this edge; values outside 0..1 are discarded after
                    // collection.
                    var cuts = new List<double> { 0, 1 };
                    foreach (var other in polygons.Where(o => o != polygon))
                    {
                        for (var j = 0; j < other.Count; j++)
                        {
                            XYZ c = other[j], f = other[(j + 1) % other.Count] - c, r = c - a;
                            // Corners of the other outline that lie on this edge cut it.
                            if (Math.Abs(d.X * r.Y - d.Y * r.X) / d.GetLength() < tolerance)
                            {
                                // t is r projected onto d: for a edge from (0,0) to (2,0) and c at
                                // (1,0), t = 2 / 4 = 0.5.
                                cuts.Add(r.DotProduct(d) / d.DotProduct(d));
                            }
                            // So do the edges that cross it.
                            var denominator = d.X * f.Y - d.Y * f.X;
                            // A near-zero 2D cross product means parallel edges, skipped here;
                            // collinear overlaps are cut by the corner test above.
                            if (Math.Abs(denominator) > 1e-12)
                            {
                                // Solving a + t*d = c + u*f with 2D cross products gives t on this
                                // edge and u on the other; u must lie in 0..1 for the crossing to
                                // be on the other edge, while t is range-checked later.
                                double t = (r.X * f.Y - r.Y * f.X) / denominator, u = (r.X * d.Y - r.Y * d.X) / denominator;
                                if (u >= 0 && u <= 1)
                                {
                                    cuts.Add(t);
                                }
                            }
                        }
                    }

                    // Sorted cuts split the edge into pieces; repeated values give zero-length
                    // pieces that are skipped below.
                    var ts = cuts.Where(t => t >= 0 && t <= 1).OrderBy(t => t).ToList();
                    // Unit left normal scaled to 0.001 ft, used to probe just off each piece.
                    var side = new XYZ(-d.Y, d.X, 0).Normalize() * (tolerance * 10);
                    for (var k = 1; k < ts.Count; k++)
                    {
                        XYZ p = a + d * ts[k - 1], q = a + d * ts[k], mid = (p + q) / 2;
                        // A piece is kept only when the point just left of its middle lies in some
                        // outline, the point just right lies in none, and no equal piece was kept
                        // before; with unit squares at x 0..1 and 1..2 the shared edge at x = 1
                        // has outlines on both sides and is dropped.
                        if (p.DistanceTo(q) < tolerance || !polygons.Any(o => InPolygon(o, mid + side)) ||
                            polygons.Any(o => InPolygon(o, mid - side)) ||
                            segments.Any(o => o.GetEndPoint(0).DistanceTo(p) < tolerance && o.GetEndPoint(1).DistanceTo(q) < tolerance))
                        {
                            continue;
                        }

                        segments.Add(Line.CreateBound(p, q));
                    }
                }
            }

            // The pieces joined end to start, from the first round to where it closes.
            var result = new List<XYZ>();
            // Only the loop through the first kept piece is followed; pieces of other loops, such
            // as holes or separate islands, are not returned.
            var current = segments.FirstOrDefault();
            // The count limit ends the walk after as many points as there are pieces, so a chain
            // that never returns to its start cannot loop forever.
            while (current != null && result.Count < segments.Count)
            {
                result.Add(current.GetEndPoint(0));
                var end = current.GetEndPoint(1);
                // The first piece starting at the current end continues the chain; if none does,
                // the walk stops with the points gathered so far.
                current = segments.FirstOrDefault(o => o.GetEndPoint(0).DistanceTo(end) < tolerance);
                if (current != null && current.GetEndPoint(0).DistanceTo(result[0]) < tolerance)
                {
                    break;
                }
            }

            // A point is removed when IsCollinear accepts it with its neighbours, wrapping round
            // the ends; i stays put after a removal so the point moved into place is checked too,
            // and removal stops once three points remain.
            for (var i = 0; i < result.Count && result.Count > 3;)
            {
                if (RENLATIA.Common.RevitEx.XcXYZEx.IsCollinear(result[(i + result.Count - 1) % result.Count], result[i], result[(i + 1) % result.Count]))
                {
                    result.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }

            return result;
        }

        /// <summary>
        ///     点是否在多边形内（XY 平面）
        /// </summary>
        private static bool InPolygon(List<XYZ> polygon, XYZ point)
        {
            // Even-odd ray cast towards +X: each edge straddling the point's Y and crossing to its
            // right flips inside. The straddle test runs first, so the division only happens when
            // a.Y and b.Y differ. A point exactly on an edge may land on either side, which
            // GetOutLine avoids by probing 0.001 ft off the edge.
            var inside = false;
            for (int i = 0, j = polygon.Count - 1; i < polygon.Count; j = i++)
            {
                XYZ a = polygon[i], b = polygon[j];
                if ((a.Y > point.Y) != (b.Y > point.Y) && point.X < (b.X - a.X) * (point.Y - a.Y) / (b.Y - a.Y) + a.X)
                {
                    inside = !inside;
                }
            }

            return inside;
        }
    }
}
