/*
 * Exercises SnapTracker, which turns a cursor point on screen into a drawing point and picks an
 * end, a middle or a point on an entity within reach, and the property pages that write grid edits
 * back to the CAD entity they wrap. The snap tests build an image or a search box of their own and
 * check both the returned point and SnapMode. The last test sets the static ObjEntity.cadImage
 * before making any page.
 */
using System.Drawing;
using CADImport;
using CADImport.FaceModule.SnapModule;
using EntityProperties;
using SnapTracking;
using Xunit;

namespace MetafileParsing.Tests
{
    /// <summary>
    /// Snapping the cursor to entities of a drawing, and edits made through the property pages.
    /// </summary>
    public class SnapAndPropertyTests
    {
        /// <summary>
        /// Every point lies in the plane z = 0. A non-zero z is used below only to make a search
        /// box three-dimensional.
        /// </summary>
        private static DPoint P(double x, double y) => new DPoint(x, y, 0);

        [Fact]
        public void CursorSnapsToEndsAndMiddlesOfTheLineUnderIt()
        {
            CADImage img = new CADImage();
            // Screen y points down from the drawing's y = 100.
            img.GDIPainter.Origin = new PointF(0, 100);
            img.MyEntities.Entities.Add(new CADLine { Point = P(10, 10), Point1 = P(50, 10) });
            SnapTracker snap = new SnapTracker();
            RectangleF rect = new RectangleF(0, 0, 200, 100);

            // Cursor (11, 91) is one pixel off on each axis from the start point's screen point
            // (10, 90), so it snaps to End, and ScreenPoint is the end itself.
            Assert.NotNull(snap.GetSnapObject(11, 91, img, rect));
            Assert.Equal(SnapMode.End, snap.SnapMode);
            Assert.Equal(P(10, 10), snap.RealPoint);
            Assert.Equal(new Point(10, 90), snap.ScreenPoint);

            // x = 30 is the middle of 10..50, so Middle is chosen over the line itself.
            snap.GetSnapObject(30, 89, img, rect);
            Assert.Equal(SnapMode.Middle, snap.SnapMode);
            Assert.Equal(P(30, 10), snap.RealPoint);

            // Far from both ends and from the middle, the cursor point is kept as it is rather
            // than projected onto the line: screen y 89 gives drawing y 100 - 89 = 11.
            snap.GetSnapObject(20, 89, img, rect);
            Assert.Equal(SnapMode.Object, snap.SnapMode);
            Assert.Equal(P(20, 11), snap.RealPoint);

            // Nothing lies near (100, 10), so null is returned, yet RealPoint still takes the
            // converted cursor (100, 100 - 10 = 90).
            Assert.Null(snap.GetSnapObject(100, 10, img, rect));
            Assert.False(snap.IsObject);
            Assert.Equal(P(100, 90), snap.RealPoint);

            // With snapping disabled, null is returned even at the end point that snapped above.
            snap.Enable = false;
            Assert.Null(snap.GetSnapObject(11, 91, img, rect));
        }

        [Fact]
        public void ClosedCurvesSnapOnTheClosingSegmentAnd3DIsLeftAlone()
        {
            CADPolylineBase square = new CADPolylineBase();
            square.PolyPoints.AddRange(new[] { P(0, 0), P(40, 0), P(40, 40), P(0, 40) });
            DRect box = DRect.BadRect;
            box.Expand(P(-3, 17));
            box.Expand(P(3, 23));
            SnapTracker snap = new SnapTracker();

            // While the square is open it has no edge along x = 0, so no middle is found there and
            // the point is kept, with mode Object.
            Assert.Equal(P(0, 21), snap.SetRealSnapPoint(square, P(0, 21), box));
            Assert.Equal(SnapMode.Object, snap.SnapMode);

            square.Closed = true;
            // Once closed, the edge from (0,40) to (0,0) counts, and its middle (0,20) lies in the
            // box.
            Assert.Equal(P(0, 20), snap.SetRealSnapPoint(square, P(0, 21), box));
            Assert.Equal(SnapMode.Middle, snap.SnapMode);

            box.Expand(new DPoint(0, 20, 5));
            // A box that reaches z = 5 is three-dimensional; the point then comes back unchanged
            // with mode None.
            Assert.Equal(P(0, 21), snap.SetRealSnapPoint(square, P(0, 21), box));
            Assert.Equal(SnapMode.None, snap.SnapMode);
        }

        [Fact]
        public void FlatPolylinesSnapOnTheirOwnEdges()
        {
            FlatPoly poly = new FlatPoly();
            // Points holds x, y pairs one after another, and a count of 3 makes them a single
            // figure of three points.
            poly.Points.AddRange(new double[] { 0, 0, 40, 0, 40, 40 });
            poly.Counts.Add(3);
            DRect box = DRect.BadRect;
            box.Expand(P(37, 17));
            box.Expand(P(43, 23));
            SnapTracker snap = new SnapTracker();

            // (41, 21) snaps to (40, 20), the middle of the edge from (40, 0) to (40, 40).
            Assert.Equal(P(40, 20), snap.SetRealSnapPoint(poly, P(41, 21), box));
            Assert.Equal(SnapMode.Middle, snap.SnapMode);
        }

        [Fact]
        public void PropertyPagesWriteEditsBackToTheEntity()
        {
            ObjEntity.cadImage = new CADImage();
            CADSolid solid = new CADSolid { Point = P(0, 0), Point1 = P(1, 0), Point2 = P(0, 1), Point3 = P(1, 1) };
            SolidProperties solidProps = new SolidProperties(solid);
            // Corner3 writes Point2, not Point3: the third corner moves while the fourth stays at
            // (1,1).
            solidProps.Corner3 = new Point3D(P(5, 6));
            Assert.Equal(P(5, 6), solid.Point2);
            Assert.Equal(P(1, 1), solid.Point3);

            CADArc arc = new CADArc { Point = P(1, 2), Radius = 3 };
            ArcProperties arcProps = new ArcProperties(arc);
            // The grid edits the shown copy of the center in place.
            arcProps.Center_point.X = 7;
            Assert.Equal(P(7, 2), arc.Point);
            arcProps.Radius = -1;
            // A negative radius is refused, and the old radius of 3 is kept.
            Assert.Equal(3, arc.Radius);

            CADDimension dim = new CADDimension { XDataBlock = new CADBlock() };
            dim.XDataBlock.Entities.Add(new CADLine());
            dim.XDataBlock.Entities.Add(new CADMText { Text = "12" });
            DimensionProperties dimProps = new DimensionProperties(dim);
            // The dimension's text is read from the CADMText in its XDataBlock, and Color is
            // written to the block's entities as well, as the line at index 0 shows.
            Assert.Equal("12", dimProps.Contents);
            dimProps.Contents = "15";
            Assert.Equal("15", ((CADMText)dim.XDataBlock.Entities[1]).Text);
            dimProps.Color = Color.Red;
            Assert.Equal(Color.Red, dim.XDataBlock.Entities[0].Color);
            // A dimension with no block gives an empty string rather than null.
            Assert.Equal("", new DimensionProperties(new CADDimension()).Contents);
        }
    }
}
