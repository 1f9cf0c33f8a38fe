/*
 * Checks the geometry library and the model's section and line helpers against small hand-worked
 * cases. The tests build their inputs from scratch and share no state. Three Near overloads
 * compare scalars, points and vectors within one absolute tolerance, not by exact equality,
 * because quarter turns and normalising leave rounding residue. The cases run from point
 * arithmetic, rotations, coordinate systems and transformations through plane coordinates, circle
 * intersection, section areas and arcs to the analysis model's line relations and their groups.
 */
using System;
using RENLATIA.SydeTro.Longitudinal;
using RENLATIA.SydeTro.Section;
using RENLATIA.SydeTro.XcAnalysis.Model;
using RENLATIA.XcGeometry;
using Xunit;

namespace RENLATIA.SydeTro.Tests
{
    /// <summary>
    /// The geometry rules the model's placement, offsets, outlines and intersections rest on.
    /// </summary>
    public class GeometryTests
    {
        /// <summary>
        /// One tolerance for all three Near overloads: a scalar difference, a point distance and a
        /// vector difference are each held to 1e-9.
        /// </summary>
        private const double Tol = 1e-9;

        /// <summary>
        /// Puts both values in the failure message, which Assert.True alone would not show.
        /// </summary>
        private static void Near(double expected, double actual)
        {
            Assert.True(Math.Abs(expected - actual) < Tol, "expected " + expected + " but got " + actual);
        }

        private static void Near(GePoint3d expected, GePoint3d actual)
        {
            Assert.True(expected.DistanceTo(actual) < Tol, "expected " + expected + " but got " + actual);
        }

        private static void Near(GeVector3d expected, GeVector3d actual)
        {
            Assert.True((expected - actual).Length() < Tol, "expected " + expected + " but got " + actual);
        }

        [Fact]
        public void PointAndVectorArithmetic()
        {
            // p and q differ by (3,4,0), a 3-4-5 triangle, so the distance and the length are both
            // 5.
            var p = new GePoint3d(1, 2, 3);
            var q = new GePoint3d(4, 6, 3);

            Near(5, p.DistanceTo(q));
            Near(5, (q - p).Length);
            Near(new GeVector3d(3, 4, 0), p.GetVectorTo(q));
            Near(q, p + p.GetVectorTo(q));
            // Right hand: X cross Y is Z.
            Near(GeVector3d.ZAxis, GeVector3d.XAxis.CrossProduct(GeVector3d.YAxis));
            // Normalize works on the variable itself.
            GeVector3d v = new GeVector3d(0, 3, 4);
            v.Normalize();
            Near(new GeVector3d(0, 0.6, 0.8), v);
        }

        [Fact]
        public void RotationTurnsAboutTheAxisThroughTheCentre()
        {
            var p = new GePoint3d(2, 1, 5);
            // Measured from the centre (1,1,0), the point sits at (1,0). A quarter turn about Z
            // takes that to (0,1), giving (1,2,5), with z unchanged.
            p.RotateBy(Math.PI / 2, GeVector3d.ZAxis, new GePoint3d(1, 1, 0));
            Near(new GePoint3d(1, 2, 5), p);

            var axis = new GeAxis3d(new GePoint3d(0, 0, 0), GeVector3d.ZAxis);
            // A system at (3,0,0) with X along world X, turned a quarter about the Z axis through
            // the origin, moves to (0,3,0) and its X turns to world Y.
            var x = new GeCoordinateSystem3d(new GePoint3d(3, 0, 0), GeDirection3d.AxisZ, GeDirection3d.AxisX).Rotated(axis, Math.PI / 2);
            Near(new GePoint3d(0, 3, 0), x.Location);
            Near(GeVector3d.YAxis, x.XDirection.GetAsVector3d());
        }

        [Fact]
        public void CoordinateSystemFromANormalIsRightHanded()
        {
            // One skew normal and one along a world axis. For both, the derived X and Y must be
            // unit length and perpendicular, and X cross Y must give the normal back.
            foreach (var n in new[] { new GeDirection3d(1, 1, 1), new GeDirection3d(1, 0, 0) })
            {
                var cs = new GeCoordinateSystem3d(new GePoint3d(1, 2, 3), n);
                GeVector3d x = cs.XDirection.GetAsVector3d();
                GeVector3d y = cs.YDirection.GetAsVector3d();
                Near(1, x.Length());
                Near(1, y.Length());
                Near(0, x.DotProduct(y));
                Near(n.GetAsVector3d(), x.CrossProduct(y));
            }
        }

        [Fact]
        public void TransformationCarriesOneSystemOntoAnother()
        {
            var from = new GeCoordinateSystem3d(new GePoint3d(1, 0, 0), GeDirection3d.AxisZ, GeDirection3d.AxisX);
            var to = new GeCoordinateSystem3d(new GePoint3d(0, 0, 10), GeDirection3d.AxisZ, GeDirection3d.AxisY);
            var t = new GeTransformation3d();
            // FromCS then ToCS: a point's coordinates in the first system become its coordinates
            // in the second.
            t.FromCS(from);
            t.ToCS(to);

            // (2,0,0) is one unit along the first system's X, so it lands one unit along the
            // second's X, which is world Y.
            Near(new GePoint3d(0, 1, 10), new GePoint3d(2, 0, 0).TransformBy(t));
            // A vector takes only the turn, not the move, so world X goes to world Y without the
            // offset (0,0,10).
            Near(new GeVector3d(0, 1, 0), t.TransformVector(GeVector3d.XAxis));
            Near(1, t.Scaling);
        }

        [Fact]
        public void ASystemTransformedIsCarriedWholeOntoTheTarget()
        {
            var from = new GeCoordinateSystem3d(new GePoint3d(1, 0, 0), GeDirection3d.AxisZ, GeDirection3d.AxisX);
            var to = new GeCoordinateSystem3d(new GePoint3d(0, 0, 10), GeDirection3d.AxisZ, GeDirection3d.AxisY);
            var t = new GeTransformation3d();
            t.FromCS(from);
            t.ToCS(to);

            // Moving the source system by the map onto the target must reproduce the target. X
            // becomes world Y, and Y, as Z cross X, becomes -X.
            GeCoordinateSystem3d moved = from.Transformed(t);
            Near(to.Location, moved.Location);
            Near(GeVector3d.YAxis, moved.XDirection.GetAsVector3d());
            Near(new GeVector3d(-1, 0, 0), moved.YDirection.GetAsVector3d());
            Near(GeVector3d.ZAxis, moved.Direction.GetAsVector3d());
        }

        [Fact]
        public void PlaneCoordinatesRoundTrip()
        {
            // Local X runs from the origin toward (3,4,0), which is (0.6,0.8,0) as a unit vector.
            // Local Y runs toward (0,0,2), which is world Z.
            var plane = new GePlane(new GePoint3d(0, 0, 0), new GePoint3d(3, 4, 0), new GePoint3d(0, 0, 2));
            var p = new GePoint3d(6, 8, 1.5);

            GePoint3d local = p.Convert2d(plane);
            // Local x is (6,8,1.5) dotted with (0.6,0.8,0): 3.6 + 6.4 = 10. Local y is the height
            // 1.5, and z is 0 because the point lies in the plane.
            Near(new GePoint3d(10, 1.5, 0), local);
            Near(p, local.Convert3d(plane));
            Assert.True(plane.IsOn(p));
            // The plane's normal is along (4,-3,0), and its dot with (0,1,0) is -3, not 0.
            Assert.False(plane.IsOn(new GePoint3d(0, 1, 0)));
        }

        [Fact]
        public void CirclesOfOnePlaneIntersect()
        {
            var a = new GeCircle3d(new GePoint3d(0, 0, 0), GeVector3d.ZAxis, 5);

            var crossing = new GePoint3dCollection();
            // Centres 8 apart with radii 5 cross at x = 4 and y = ±sqrt(25 - 16) = ±3. The
            // positive y point comes first.
            a.IntersectWith(new GeCircle3d(new GePoint3d(8, 0, 0), GeVector3d.ZAxis, 5), crossing, 0.001, 0.0);
            Assert.Equal(2, crossing.Count);
            Near(new GePoint3d(4, 3, 0), crossing[0]);
            Near(new GePoint3d(4, -3, 0), crossing[1]);

            var touching = new GePoint3dCollection();
            // Centres 10 apart, the sum of the radii, touch at one point, which is reported once.
            a.IntersectWith(new GeCircle3d(new GePoint3d(10, 0, 0), GeVector3d.ZAxis, 5), touching, 0.001, 0.0);
            Assert.Single(touching);
            Near(new GePoint3d(5, 0, 0), touching[0]);

            var apart = new GePoint3dCollection();
            // Centres 11 apart are too far apart to meet. The next circle is 8 apart but lies in
            // the parallel plane z = 1, so neither call adds a point.
            a.IntersectWith(new GeCircle3d(new GePoint3d(11, 0, 0), GeVector3d.ZAxis, 5), apart, 0.001, 0.0);
            a.IntersectWith(new GeCircle3d(new GePoint3d(8, 0, 1), GeVector3d.ZAxis, 5), apart, 0.001, 0.0);
            Assert.Empty(apart);
        }

        [Fact]
        public void ModelMatricesAndTheHorizontalNormal()
        {
            // The analysis model turns a horizontal direction to its normal with the transposed
            // quarter turn.
            Matrix3d m = Matrix3d.kIdentity;
            m.MatrixMultiply(new Matrix3d(ref Quaternion.kXToZInvert));
            m.Transpose();
            GeDirection3d d = GeDirection3d.AxisX;
            d.TransformBy(m);
            Near(GeVector3d.YAxis, d.GetAsVector3d());
            // The static AxisX is still world X after d was transformed.
            Near(GeVector3d.XAxis, GeDirection3d.AxisX.GetAsVector3d());

            var v = new Vector3d(1, 2, 3);
            // Premultiplying by the inverse and then postmultiplying by the matrix undo each
            // other, leaving (1,2,3).
            v.PreMultiplyByInverseOf(m);
            v.PostMultiplyBy(m);
            Near(new GeVector3d(1, 2, 3), v);
        }

        [Fact]
        public void AxisMovesAlongItsDirectionAndKeepsCoaxiality()
        {
            // The direction is given with length 2, yet Translated(5) moves the location by 5, not
            // 10, so the move runs along the unit direction. The source axis stays where it was.
            var axis = new GeAxis3d(new GePoint3d(1, 1, 1), new GeDirection3d(0, 0, 2));
            GeAxis3d moved = axis.Translated(5);

            Near(new GePoint3d(1, 1, 6), moved.Location);
            Near(new GePoint3d(1, 1, 1), axis.Location);
            Assert.True(axis.IsCoaxialTo(moved));
            // A sideways shift of 0.5 keeps the direction but leaves the line, so the axes are no
            // longer coaxial.
            Assert.False(axis.IsCoaxialTo(moved.Translated(new GeVector3d(0.5, 0, 0))));
        }

        [Fact]
        public void RegularPolygonHasTheGivenSide()
        {
            var rings = GeUtils.Polygon(300, 6);

            Assert.Single(rings);
            GePoint3d[] ring = rings[0];
            Assert.Equal(6, ring.Length);
            for (int i = 0; i < ring.Length; i++)
            {
                // The modulo also checks the closing side, from the last point back to the first.
                Near(300, ring[i].DistanceTo(ring[(i + 1) % ring.Length]));
            }
            // Equal Y at the first and last points means the closing side is horizontal.
            Near(ring[0].Y, ring[ring.Length - 1].Y);
        }

        [Fact]
        public void BoxSectionAreasCountEveryWall()
        {
            // A tube is its outer rectangle less the inner one; a welded box has two webs.
            Near(300 * 200 - 280 * 180, new SectionBoxRectangle { RHeight = 300, RWidth = 200, T = 10 }.GetArea());
            // Welded box: flanges of 2400 and 1500, plus two webs of height 400 - 12 - 10 = 378 at
            // thickness 8, 6048, total 9948. The tube above is 60000 - 50400 = 9600, its inner
            // rectangle 2T smaller each way.
            Near(200 * 12 + 150 * 10 + 2 * (400 - 12 - 10) * 8,
                new SectionBoxAsymmetricWeld { Hheight = 400, Bf1 = 200, Tf1 = 12, Bf2 = 150, Tf2 = 10, Tw = 8 }.GetArea());
        }

        [Fact]
        public void SectionSizesCountEveryPart()
        {
            // A slab's area is width by height; a Z counts its web; back-to-back channels are both
            // channels and the gap wide; a box-frame's steel takes the steel sizes; lipped angles,
            // Z's and channels count each leg and lip at its own thickness.
            Near(1000 * 200, new SectionSlab { RWidth = 1000, RHeight = 200, Thickness = 100 }.GetArea());
            Near(10 * 50 + 20 * 5 / 2 + 10 * 4 / 2,
                new SectionZ { Bwidth = 10, Hheight = 50, Dwidth = 30, Fheight = 5, Uwidth = 20, Theight = 4 }.GetArea());
            // Each leg counts at its own thickness, and the lip counts at both: 400 + 240 + 20 × 7
            // = 780.
            Near(100 * 4 + 80 * 3 + 20 * (4 + 3),
                new SectionLippedAngle { Hwidth = 100, Bwidth = 4, Dwidth = 80, Fwidth = 3, Cwidth = 20 }.GetArea());
            // 120 + 600 + 125 + 20 × 4.5 = 935. The U below takes the same sizes under other names
            // and must give the same area.
            Near(60 * 2 + 200 * 3 + 50 * 2.5 + 20 * (2 + 2.5),
                new SectionLippedZ { Uwidth = 60, Theight = 2, Hheight = 200, Bwidth = 3, Dwidth = 50, Fheight = 2.5, Cwidth = 20 }.GetArea());
            Near(60 * 2 + 200 * 3 + 50 * 2.5 + 20 * (2 + 2.5),
                new SectionLippedU { TopWidth = 60, TopHeight = 2, MidWidth = 3, Hheight = 200, BotWidth = 50, BotHeight = 2.5, Cwidth = 20 }.GetArea());
            // Both flange widths plus the gap give 220. MidWidth and Hheight don't enter it.
            Near(2 * 100 + 20, new SectionSteelChannelBackGroup { Wwidth = 100, MidWidth = 8, Hheight = 200, Distance = 20 }.Width);
            // The steel part's sizes come from Uwidth and Twidth, not from the outer B and H.
            SectionBase steel = new SectionDoubleFrame { B = 600, H = 800, Uwidth = 400, Twidth = 500, LRThickness = 20, DUThickness = 20 }.SteelSection;
            Near(400, steel.Width);
            Near(500, steel.Height);
        }

        [Fact]
        public void ArcFromTwoPointsAndASweepHasItsCentreOffTheChord()
        {
            // The chord's midpoint is (0.5,0.5,0). A quarter sweep puts the centre off it, at the
            // origin, with radius 1.
            Arc arc = Arc.CreateArc(new GePoint3d(1, 0, 0), new GePoint3d(0, 1, 0), Math.PI / 2);
            Near(new GePoint3d(0, 0, 0), arc.Center.ToPoint3d());
            Near(1, arc.Radius);
        }

        [Fact]
        public void ArcFromACentreAndAnglesLiesOnItsCircle()
        {
            // Centre (10,5), radius 2, angles 0 and π/2 from X about Z: the start is (12,5,0) and
            // the end (10,7,0).
            var arc = new Arc(new Point(10, 5, 0), GeDirection3d.AxisZ, 2, 0, Math.PI / 2);
            Near(new GePoint3d(12, 5, 0), arc.Start.ToPoint3d());
            Near(new GePoint3d(10, 7, 0), arc.End.ToPoint3d());

            // The ends of an arc lie on it, also away from the origin.
            var ge = GeArc3d.CreateArc3d(new GePoint3d(0, 0, 5), new GePoint3d(2, 0, 5), new GePoint3d(0, 2, 5));
            Assert.True(ge.IsOnArc(ge.StartPoint));
            Assert.True(ge.IsOnArc(ge.EndPoint));
        }

        [Fact]
        public void APointsDistanceToAnArcIsToItsNearestPoint()
        {
            // Inside the sweep the distance is off the circle; beyond it, to the nearer end.
            var quarter = new Arc(new Point(10, 0, 0), new Point(0, 10, 0), new Point(0, 0, 0), GeDirection3d.AxisZ);
            // Quarter arc of radius 10 about the origin: (3,4,0) is 5 from the centre, so 5 from
            // the circle, and (12,16,0) is 20 out, so 10.
            Near(5, quarter.GetProjectDistance(new GePoint3d(3, 4, 0)));
            Near(10, quarter.GetProjectDistance(new GePoint3d(12, 16, 0)));
            // (10,-5,0) lies past the start of the sweep, so it measures to the start point
            // (10,0,0).
            Near(5, quarter.GetProjectDistance(new GePoint3d(10, -5, 0)));
            // Counterclockwise from (10,0) to (0,-10), this arc passes (0,10) and (-10,0).
            var threeQuarters = new Arc(new Point(10, 0, 0), new Point(0, -10, 0), new Point(0, 0, 0), GeDirection3d.AxisZ);
            Near(5, threeQuarters.GetProjectDistance(new GePoint3d(-5, 0, 0)));
            // (10,-5,0) lies in the missing quarter. The start is 5 away and the end about 11.2
            // away, so the nearer end gives 5.
            Near(5, threeQuarters.GetProjectDistance(new GePoint3d(10, -5, 0)));
        }

        [Fact]
        public void APointsDistanceAlongALineRunsFromItsStart()
        {
            var line = new Line(new Point(5, 0, 0), new Point(5, 10, 0));
            // The result is the distance along the line from its start, not off it: (7,3) projects
            // to 3 along.
            Near(3, line.GetProjectDistance(new GePoint3d(7, 3, 0)));
            var slanted = new Line(new Point(5, 0, 0), new Point(11, 8, 0));
            // Direction (0.6,0.8): (8,4) is (3,4) from the start, and 1.8 + 3.2 = 5.
            Near(5, slanted.GetProjectDistance(new GePoint3d(8, 4, 0)));
        }

        /// <summary>
        /// An analysis document whose Sections is null, used only to carry a current layer.
        /// </summary>
        private class Document : AnalysisDocument
        {
            public override RENLATIA.SydeTro.Utils.ControledObservableCollection<AnSection> Sections { get { return null; } }
        }

        [Fact]
        public void AnalysisLinesKeepTheirRangeAndOffsets()
        {
            // A line along a floor's edge keeps that edge's range.
            var line = new LineRelation(new Line(new Point(0, 0, 0), new Point(10, 0, 0)), null);
            var floor = new STFloor();
            floor.Edges.Add(new STFloor.STFloorEdge(new Line(new Point(0, 0, 0), new Point(10, 0, 0))));
            line.ModelObject = floor;
            Near(0, line.StartDist);
            // Ranges are in hundredths of the line's length: the full edge gives 0 and just under
            // 100.
            Assert.InRange(line.EndDist, 99, 100);

            // A range with edges shared with another slab on both sides is dropped.
            var shared = new LineRelation(new Line(new Point(0, 0, 0), new Point(10, 0, 0)), null);
            var inner = new STFloor();
            inner.Edges.Add(new STFloor.STFloorEdge(new Line(new Point(1, 0, 0), new Point(10, 0, 0))));
            inner.Edges.Add(new STFloor.STFloorEdge(new Line(new Point(10, 0, 0), new Point(10, 5, 0))));
            foreach (var edge in inner.Edges)
                edge.Units.Add(new STFloor.STFloorEdgeUnit { LinkedFloorId = "next" });
            shared.ModelObject = inner;
            // -1 marks the dropped range.
            Near(-1, shared.StartDist);

            // A line on no floor yet takes an edge across it.
            var bare = new LineRelation(new Line(new Point(0, 0, 0), new Point(10, 0, 0)), null);
            bare.Add(new STFloor.STFloorEdge(new Line(new Point(2, 0, 0), new Point(8, 1, 0))));
            // The edge spans x from 2 to 8 of the line's 10, giving 20 and just under 80.
            Near(20, bare.StartDist);
            Assert.InRange(bare.EndDist, 79, 80);

            // A downward member clipped to its storey takes the end of its range from the clipped
            // end, not from the start.
            var doc = new Document { CurrentLayer = new AnLayer { Elevation = -10, Height = 30 } };
            var down = new LineRelation(new Line(new Point(0, 0, 0), new Point(0, 0, -4)), doc);
            down.ModelObject = new STGrid { Longitudinal = new Line(new Point(0, 0, 0), new Point(0, 0, -4)) };
            Assert.InRange(down.EndDist, -0.001, 0);

            // A group of a line along x keeps its start offsets as tolerances.
            var group = new ULineRelation(new Line(new Point(0, 5, 7), new Point(10, 5, 7)), null);
            // The line keeps y = 5 and z = 7 throughout, so the tolerances are those offsets.
            Near(7, group.ZTol);
            Near(5, group.YTol);
        }

        [Fact]
        public void LinesFromOneStartSortWithTheOneAlongTheGroupFirst()
        {
            var along = new Line(new Point(0, 0, 0), new Point(10, 0, 0));
            var group = new ULineRelation(along, null);
            group.Lines.Add(new LineRelation(new Line(new Point(0, 0, 0), new Point(-10, 0, 0)), null));
            group.Sort();
            // The group's own line comes first, although the opposite line was added after it.
            Assert.Same(along, group.Lines[0].curve);

            // Many equal lines sort without the sort finding the order inconsistent.
            for (int i = 0; i < 40; ++i)
                group.Lines.Add(new LineRelation(new Line(new Point(0, 0, 0), new Point(10, 0, 0)), null));
            // This passes if Sort returns; no order is asserted among the equal lines.
            group.Sort();
        }

        [Fact]
        public void AnAdjustedGroupTurnsByItsYOffsetAgainstTheLinesY()
        {
            // The y offset 5 and the line's fall of 3 in y have the same sign, so nothing turns.
            var group = new ULineRelation(new Line(new Point(0, 5, 0), new Point(10, 2, 0)), null);
            GeVector3d normal = group.Normal.GetAsVector3d();
            group.AdjustLine();
            Near(normal, group.Normal.GetAsVector3d());
        }
    }
}
