/*
 * Stair helpers for Revit. They choose a stair type from the landing platforms found below and
 * above, map stair types to and from their description strings, find a matching stringer symbol by
 * level, and build landing data (XcRestPlatform) from floors or beams. GetDownRestPlatform and
 * GetUpRestPlatform pick one end of the path line and pass it to GetRestPlatform. GetRestPlatform
 * collects candidate floors and beams around that point and converts each through
 * GetRestPlatformByFloor or GetRestPlatformByBeam. The remaining methods offset a path line, read
 * a beam's location line, intersect a line with planar faces, and return a fixed anchor angle.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using System.Runtime.CompilerServices;
using RENLATIA.Rebar.Model.Stair;
using RENLATIA.Rebar.Model.GlobalValue;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.Common.RENLATIA.Common.Revit
{
    public class XcStairUtils
    {
        /// <summary>
        /// 根据休息平台获取楼梯类型
        /// </summary>
        /// <param name="path"></param>
        /// <param name="downRestPlatform"></param>
        /// <param name="upRestPlatform"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XcStairType GetStairType(Line path, XcRestPlatform downRestPlatform, XcRestPlatform upRestPlatform) 
        {
            // hasSlope is true only when neither platform was found; in that case the Shorten
            // setting picks Type5 over Type3.
            bool hasSlope = downRestPlatform == null && upRestPlatform == null;

            if (hasSlope)
            {
                //没有休息平台 并且有斜板
                return RalvoZaConstValue.Instance.Stair.Shorten ? XcStairType.Type5 : XcStairType.Type3;
            }

            // Example: a landing only below (downRestPlatform set, upRestPlatform null) gives
            // hasSlope false and hasRestPlatform true. The inner test then evaluates hasSlope as
            // false, so the result is Type2.
            bool hasRestPlatform = !hasSlope && (downRestPlatform != null || upRestPlatform != null);
            if (hasRestPlatform)
            {
                //有休息平台
                return hasSlope
                    ? RalvoZaConstValue.Instance.Stair.Shorten ? XcStairType.Type5 : XcStairType.Type3
                    : XcStairType.Type2;
            }
          

            throw new System.Exception("未判断有效的楼梯休息平台类型");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XcStairType GetStairTypeByString(string stairType)
        {
            // Each enum value's Description() is compared exactly with the input trimmed of
            // surrounding spaces. The first match wins, and Unknow is returned when none matches.
            foreach (XcStairType item in System.Enum.GetValues(typeof(XcStairType)))
            {
                if (item.Description() == stairType.Trim())
                    return item;
            }
            return XcStairType.Unknow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetStairTypeStringByType(XcStairType stairType)
        {
            // A value not defined in XcStairType, such as a cast integer, matches no item and
            // falls through to Unknow's description.
            foreach (XcStairType item in System.Enum.GetValues(typeof(XcStairType)))
            {
                if (item == stairType)
                    return item.Description();
            }
            return XcStairType.Unknow.Description();
        }

        #region 楼梯

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Element GetStairSymbol(Element elem)
        {
            Element finalSymbol = null;

            FilteredElementCollector symboles = new FilteredElementCollector(elem.Document);
            // Only stringer-category elements named with the configured StairDetail name are
            // candidates. With fewer than three of them, the method returns null.
            symboles.OfCategory(BuiltInCategory.OST_StairsStringers);
            IEnumerable<Element> detailSymbols = symboles.ToElements().Where(a => a.Name == RalvoZaConstValue.RebarSymbolName.StairDetail);
            if(null == detailSymbols || detailSymbols?.Count() < 3)
            {
                return null;
            }
            // An element without a level gets null without any height check.
            if (null != elem.Level)
            {
                foreach (var sb in detailSymbols)
                {
                    // Both heights are rounded to whole millimetres. A symbol matches when its
                    // bounding-box bottom plus 10 equals the level elevation, for example a bottom
                    // at 2990 mm with a level at 3000 mm. The first match in collector order is
                    // returned.
                    var symbolBottomMm = Math.Round((double)sb.get_BoundingBox(null).Min.Z.FeetToMm(), 0);
                    var levelElevationMm = Math.Round((double)elem.Level.Elevation.FeetToMm(), 0);
                    if (symbolBottomMm+10== levelElevationMm)
                    {
                        return sb;
                    }
                }
            }
            return finalSymbol;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XcRestPlatform GetRestPlatformByFloor(Floor floor)
        {
            // A null floor gives null. Otherwise the plan extents and the top height come from
            // GetBoxRegion.
            if (floor == null) return null;

            XcRestPlatform rest = new XcRestPlatform();
            rest.BasePlatFormElementId = floor.Id.IntegerValue;

            double westing = 0, easting = 0, southing = 0, northing = 0;
            double width = 0, length = 0, heigthZ = 0;
            XcLocationUtils.GetBoxRegion(floor, out westing, out easting, out southing, out northing, out width, out length, out heigthZ);

            rest.Easting = easting;
            rest.Westing = westing;
            rest.Southing = southing;
            rest.Northing = northing;
            //楼板的标高取顶面标高
            rest.Elevation = heigthZ;
            // Thickness is the top height minus the lowest face Z from GetFaceMinZ, for example a
            // top at 10.5 and a bottom at 10.0 gives 0.5.
            rest.Thickness = heigthZ - XcLocationUtils.GetFaceMinZ(floor);

            return rest;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XcRestPlatform GetRestPlatformByBeam(FamilyInstance beam)
        {
            if (beam == null) return null;
            // Beams not placed by a curve give null; otherwise the curve is read as a Line.
            if (!(beam.Location is LocationCurve)) return null;

            var line = (beam.Location as LocationCurve).Curve as Line;
            XcRestPlatform rest = new XcRestPlatform();
            rest.BasePlatFormElementId = beam.Id.IntegerValue;

            // Width and thickness come from the type parameters and, like the plan extents and
            // Length, stay in feet.
            var width = beam.Symbol.LookupParameter("宽").AsDouble();
            var height = beam.Symbol.LookupParameter("高").AsDouble();
            // Extents are the minimum and maximum of the end points, whatever the line direction.
            rest.Easting = Math.Max(line.GetEndPoint(0).X, line.GetEndPoint(1).X);
            rest.Westing = Math.Min(line.GetEndPoint(0).X, line.GetEndPoint(1).X);
            rest.Southing = Math.Min(line.GetEndPoint(0).Y, line.GetEndPoint(1).Y);
            rest.Northing = Math.Max(line.GetEndPoint(0).Y, line.GetEndPoint(1).Y);
            // Elevation is taken from the Z of the curve's first end point only.
            rest.Elevation = line.GetEndPoint(0).Z;
            rest.Width = width;
            rest.Length = line.Length;
            rest.Thickness = height;
            return rest;
        }

        /// <summary>
        /// 获取楼梯最大范围的休息平台
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="center"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XcRestPlatform GetRestPlatform(Document doc, XYZ center, XYZ direction)
        {
            // Search box around the point: it starts at STAIR_DEFAULT_RANGE and grows by 500 each
            // pass until a platform is found or the box spans every floor and framing element.
            var box = new BoundingBoxXYZ();
            // maxSpan is the largest vertical distance from the point to the top or bottom of any
            // floor or framing bounding box in the document, or 0 when there are none. The loop
            // below stops once range exceeds it.
            double range = RalvoZaConstValue.STAIR_DEFAULT_RANGE;
            double maxSpan = new FilteredElementCollector(doc).WhereElementIsNotElementType()
                .WherePasses(new LogicalOrFilter(new ElementCategoryFilter(BuiltInCategory.OST_Floors), new ElementCategoryFilter(BuiltInCategory.OST_StructuralFraming)))
                .ToElements().Select(e => e.get_BoundingBox(null)).Where(b => b != null)
                .Select(b => Math.Max(Math.Abs(b.Min.Z - center.Z), Math.Abs(b.Max.Z - center.Z)))
                .DefaultIfEmpty(0).Max();

            bool retried = false;

            do
            {
                // Both corners share the same X and Y, so the outline is a vertical segment
                // through the point, reaching range below and above it. The filter then finds
                // elements whose bounding boxes cross that segment.
                box.Min = center.SetValueOfZ(center.Z - range).ConvertPoint(4);
                box.Max = new XYZ(box.Min.X, box.Min.Y, center.Z + range);

                var outline = new Outline(box.Min, box.Max);
                BoundingBoxIntersectsFilter filter = new BoundingBoxIntersectsFilter(outline);

                ElementCategoryFilter floorFilter = new ElementCategoryFilter(BuiltInCategory.OST_Floors);
                ElementCategoryFilter beamFilter = new ElementCategoryFilter(BuiltInCategory.OST_StructuralFraming);

                // A floor counts only when its 楼板层类型 parameter reads 层楼板; a missing parameter
                // gives null and fails the test.
                var restPlatformFloors = new FilteredElementCollector(doc).WherePasses(floorFilter).WherePasses(filter).ToElements().Where(l => l.LookupParameter("楼板层类型")?.AsString() == "层楼板").ToList();

                // A framing element counts only when its 族名 parameter is one of the configured
                // RestPlatformBeamFamilyNames.
                var restPlatformBeams = new FilteredElementCollector(doc).WherePasses(beamFilter).WherePasses(filter).ToElements().Cast<FamilyInstance>().Where(fi => RalvoZaConstValue.Instance.Stair.RestPlatformBeamFamilyNames.Contains(fi.LookupParameter("族名")?.AsString()))
                    .ToList();

                var result = new List<XcRestPlatform>();
                result.AddRange(restPlatformFloors.Select(m => GetRestPlatformByFloor(m as Floor)));
                result.AddRange(restPlatformBeams.Select(m => GetRestPlatformByBeam(m as FamilyInstance)));

                // Floors keep their plan region; a beam is kept only when its extent is degenerate
                // in X or Y, that is when its line lies along an axis.
                result = result.Where(l => doc.GetElement(new ElementId(l.BasePlatFormElementId)) is Floor || l.Westing == l.Easting || l.Southing == l.Northing).ToList();

                
                // This keeps platforms whose plan extents contain the point (edges included) and
                // whose elevation is at or below it, nearest elevation first. For example,
                // platforms at 3.0 and 6.0 under a point at 6.5 are ordered 6.0 then 3.0.
                result = result.Where(l => l.Westing <= center.X && l.Easting >= center.X
                                        && l.Southing <= center.Y && l.Northing >= center.Y
                                        && l.Elevation <= center.Z).OrderBy(l => Math.Abs(l.Elevation - center.Z)).ToList();

                // The nearest platform is returned only if its element has a Location. Otherwise
                // the loop runs once more with the same range, since continue skips the range
                // increase. After that retry the search ends whether or not a platform was found.
                if (result.Count > 0)
                {
                    var elem = doc.GetElement(new ElementId(result.First().BasePlatFormElementId));
                    if(null != elem.Location)
                    {
                        return result.First();
                    }
                    else if (!retried)
                    {
                        retried = true;
                        continue;
                    }
                }
                if (retried) break;
                // Range grows until it spans every floor and framing element vertically.
                if (range > maxSpan) break;
                range += 500;
            } while (true);
            // Null means no platform was found: either range passed maxSpan, or the single retry
            // ended the search.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XcRestPlatform GetDownRestPlatform(Element stair, Line path, XYZ direction)
        {
            // The search starts at path.Start() when direction matches the path direction,
            // otherwise at path.End(). GetUpRestPlatform uses the opposite end, so the down and up
            // searches always look at different ends of the same path.
            return GetRestPlatform(stair.Document, direction.IsAlmostEqualTo(((path).Direction)) ? path.Start() : path.End(), direction);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XcRestPlatform GetUpRestPlatform(Element stair, Line path, XYZ direction)
        {
            return GetRestPlatform(stair.Document, direction.IsAlmostEqualTo(((path).Direction)) ? path.End() : path.Start(), direction);
        }

        #endregion 楼梯

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Line GetLine(Line path, double thickness, double angle)
        {
            XYZ tempStartPoint = path.GetEndPoint(0);
            XYZ tempEndPoint = path.GetEndPoint(1);

            // Both end points move along Y by half the thickness times tan(angle), with angle in
            // radians. For example, thickness 0.4 and angle π/4 shift each point by 0.2.
            tempStartPoint = tempStartPoint.SetValueOfY(tempStartPoint.Y + thickness / 2 * Math.Tan(angle));
            tempEndPoint = tempEndPoint.SetValueOfY(tempEndPoint.Y + thickness / 2 * Math.Tan(angle));
            // The shifted start's Y is compared with the Y component of the path's unit direction;
            // when it is larger, the two ends are swapped before the line is built.
            if (tempStartPoint.Y > path.Direction.Y)
            {
                XYZ point = tempEndPoint;
                tempEndPoint = tempStartPoint;
                tempStartPoint = point;
            }

            return Line.CreateBound(tempStartPoint, tempEndPoint);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Line GetBeamLocationLine(Element elem)
        {
            // A location that is not a LocationCurve makes the property access throw. A curve that
            // is not a straight line yields null.
            return (elem.Location as LocationCurve).Curve as Line;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XYZ GetFaceIntersecLine(FaceArray faceArray, Line line, XYZ checkPoint)
        {
            // The hit nearest checkPoint is returned only when the line crosses at least two
            // faces; with zero or one hit the result is null.
            List<XYZ> points = GetFaceIntersecLine(faceArray, line);
            if (points.Count > 1)
            {
                return points.OrderBy(p => p.DistanceTo(checkPoint)).FirstOrDefault();
            }
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<XYZ> GetFaceIntersecLine(FaceArray faceArray, Line line)
        {
            List<XYZ> results = new List<XYZ>();
            IEnumerator faceArrayEnumerator = faceArray.GetEnumerator();
            while (faceArrayEnumerator.MoveNext())
            {
                // Only planar faces are tested. Each face the line overlaps adds just the first
                // point of its intersection result, so results holds at most one point per face,
                // in face order.
                if (faceArrayEnumerator.Current is PlanarFace)
                {
                    IntersectionResultArray iraResult;
                    PlanarFace face = faceArrayEnumerator.Current as PlanarFace;
                    if (SetComparisonResult.Overlap == face.Intersect(line, out iraResult))
                    {
                        results.Add(iraResult.get_Item(0).XYZPoint);
                    }
                }
            }
            return results;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetAnchorAngle(XYZ direction)
        {
            return 270;
        }
    }
    }
