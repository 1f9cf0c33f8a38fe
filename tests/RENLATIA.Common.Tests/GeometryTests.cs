/*
 * Checks the line, point and stair helpers on plan geometry built in feet. Each fact builds lines,
 * an arc or points, calls the helpers, and compares results with IsAlmostEqualTo and its
 * tolerance. The last fact builds a document with one floor solid, then asks which landing lies
 * below a stair end point.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common.RENLATIA.Common.Revit;
using RENLATIA.Common.Revit;
using RENLATIA.Common.RevitEx;
using Xunit;

namespace RENLATIA.Common.Tests
{
    /// <summary>
    /// The line and point helpers that bar layout rests on, on lines and points made here (feet).
    /// </summary>
    public class GeometryTests
    {
        /// <summary>
        /// Every point sits at z 0, so all lines and arcs lie in one plan.
        /// </summary>
        private static XYZ P(double x, double y) => new XYZ(x, y, 0);

        [Fact]
        public void IntersectionOfCrossingParallelAndApartLines()
        {
            Line a = Line.CreateBound(P(0, 0), P(10, 0));
            // The vertical segment crosses a at x 4, so the intersection is (4, 0).
            Assert.True(XcLineUtilitys.GetIntersection(a, Line.CreateBound(P(4, -1), P(4, 3))).IsAlmostEqualTo(P(4, 0)));
            Assert.Null(XcLineUtilitys.GetIntersection(a, Line.CreateBound(P(0, 1), P(10, 1))));
            // This segment lies on x 4 from y 1 to 3; its line would meet a at (4, 0), but that
            // point is outside the segment, so no intersection is reported.
            Assert.Null(XcLineUtilitys.GetIntersection(a, Line.CreateBound(P(4, 1), P(4, 3))));

            // The three points put the arc on a circle of radius 5 about the origin; only its top
            // half is drawn, so the vertical line meets it once, at (0, 5).
            Arc arc = Arc.Create(P(-5, 0), P(5, 0), P(0, 5));
            Assert.True(XcLineUtilitys.GetIntersection(Line.CreateBound(P(0, -1), P(0, 9)), arc, out XYZ top));
            Assert.True(top.IsAlmostEqualTo(P(0, 5), 1e-9));
        }

        [Fact]
        public void IntersectionPointsCountEdgesThatEndJustShort()
        {
            // The check line stops 5 mm short of the right edge: the 10 mm extension still finds it.
            var square = new List<Curve>
            {
                Line.CreateBound(P(0, 0), P(0, 4)),
                Line.CreateBound(P(4, 0), P(4, 4)),
                Line.CreateBound(P(0, 4), P(4, 4))
            };
            var points = XcLineUtilitys.GetIntersectionPoints(square, Line.CreateBound(P(-1, 2), P(4 - 5.0.MmToFeet(), 2)));

            Assert.Equal(2, points.Count);
            Assert.Contains(points, o => o.IsAlmostEqualTo(P(0, 2), 0.01));
            // The right edge point is checked only as X above 3.9, so the test does not fix where
            // the extended line meets it.
            Assert.Contains(points, o => o.X > 3.9);
        }

        [Fact]
        public void DuplicatePointsAndLinesAreDropped()
        {
            // The reversed copy of the first line counts as a duplicate, so three lines leave two.
            var lines = XcLineUtilitys.DistinctLines(new List<Line>
            {
                Line.CreateBound(P(0, 0), P(3, 0)),
                Line.CreateBound(P(3, 0), P(0, 0)),
                Line.CreateBound(P(0, 0), P(0, 3))
            });
            Assert.Equal(2, lines.Count);

            Assert.True(XcLineUtilitys.IsCreateLine(P(0, 0), P(1, 0)));
            // Two equal points cannot make a line.
            Assert.False(XcLineUtilitys.IsCreateLine(P(0, 0), P(0, 0)));

            // Points on one line with two others go; a triangle's corners stay.
            var left = XcLineUtilitys.RemoveSameLinePoint(new List<XYZ> { P(0, 0), P(2, 0), P(0, 2), P(1, 0) });
            // (0,0), (2,0) and (1,0) all lie on y 0, so all three go and only (0,2) is left.
            Assert.True(left.Single().IsAlmostEqualTo(P(0, 2)));
            Assert.Equal(3, XcLineUtilitys.RemoveSameLinePoint(new List<XYZ> { P(0, 0), P(1, 0), P(0, 1) }).Count);
        }

        [Fact]
        public void LinesExtendReverseAndStartFromAPoint()
        {
            Line line = Line.CreateBound(P(1, 0), P(3, 0));
            // Extend(2) adds 1 at each end: (1,0)-(3,0) becomes (0,0)-(4,0); Extend(1, 3) moves
            // the start back 1 and the end on 3.
            Line longer = line.Extend(2);
            Assert.True(longer.Start().IsAlmostEqualTo(P(0, 0)) && longer.End().IsAlmostEqualTo(P(4, 0)));
            Line both = line.Extend(1, 3);
            Assert.True(both.Start().IsAlmostEqualTo(P(0, 0)) && both.End().IsAlmostEqualTo(P(6, 0)));

            Assert.True(XcLineEx.Reverse(line).Start().IsAlmostEqualTo(P(3, 0)));
            Line made = XcLineEx.Create(-XYZ.BasisX, 2, P(3, 1));
            Assert.True(made.End().IsAlmostEqualTo(P(1, 1)));
            // The direction (0,2,0) has length 2, yet the point moves 3 from (1,1) to (1,4), so
            // the distance is taken along the unit direction.
            Assert.True(XcXYZEx.GetPoint(new XYZ(0, 2, 0), P(1, 1), 3).IsAlmostEqualTo(P(1, 4)));
        }

        [Fact]
        public void StairEndFindsTheLandingFloorBelowIt()
        {
            // A 10 x 5 ft landing slab with its top at 0; the stair ends 1 ft above its middle.
            var doc = new Document();
            Floor floor;
            using (var transaction = new Transaction(doc, "landing"))
            {
                transaction.Start();
                floor = doc.Add(new Floor(doc) { Location = new LocationPoint(XYZ.Zero) });
                transaction.Commit();
            }
            // The slab runs from z -0.5 to 0, so its top is at 0 and its 10 by 5 footprint
            // contains (5, 2).
            floor.GeometryObjects.Add(new Solid(new XYZ(0, 0, -0.5), new XYZ(10, 5, 0)));
            floor.AddParameter("楼板层类型").Set("层楼板");

            var landing = XcStairUtils.GetRestPlatform(doc, new XYZ(5, 2, 1), XYZ.BasisX);
            Assert.Equal(floor.Id.IntegerValue, landing?.BasePlatFormElementId);
            // The elevation is that of the slab top, 1 ft below the stair end.
            Assert.Equal(0, landing.Elevation);
        }
    }
}
