// Stand-in of the CAD import library's hit test of screen points (the library is not served): only what the project calls.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace CADImport
{
    /// <summary>Tells which entity lies under a screen point.</summary>
    public class CADHitMatrix
    {
        private readonly CADImage image;

        /// <summary>How near (in pixels) an entity must pass to be hit.</summary>
        public int Precision = 3;

        /// <summary>The screen point of the last hit test.</summary>
        public Point dzq;

        public CADHitMatrix(CADImage image)
        {
            this.image = image;
        }

        /// <summary>
        /// The entity that passes within Precision pixels of the screen point (the one added last
        /// when several do), or null.
        /// </summary>
        public object GetMatrix(int x, int y, bool entities)
        {
            dzq = new Point(x, y);
            DPoint p = image.GetCADCoords(x, y);
            double tolerance = Precision / image.GDIPainter.Scale;
            List<CADEntity> list = image.MyEntities.Entities;
            for (int i = list.Count - 1; i >= 0; i--)
                if (Distance(list[i], p) <= tolerance)
                    return list[i];
            return null;
        }

        private static double Distance(CADEntity ent, DPoint p)
        {
            double d = double.MaxValue;
            if (ent is CADLine line)
                d = SegmentDistance(line.Point, line.Point1, p);
            else if (ent is CADSolid solid)
            {
                d = Math.Min(SegmentDistance(solid.Point, solid.Point1, p), SegmentDistance(solid.Point1, solid.Point3, p));
                d = Math.Min(d, Math.Min(SegmentDistance(solid.Point3, solid.Point2, p), SegmentDistance(solid.Point2, solid.Point, p)));
            }
            else if (ent is CADPolylineBase poly)
            {
                List<DPoint> pts = poly.PolyPoints;
                for (int i = 0; i + 1 < pts.Count; i++)
                    d = Math.Min(d, SegmentDistance(pts[i], pts[i + 1], p));
                if (poly.Closed && pts.Count > 1)
                    d = Math.Min(d, SegmentDistance(pts[pts.Count - 1], pts[0], p));
            }
            return d;
        }

        private static double SegmentDistance(DPoint a, DPoint b, DPoint p)
        {
            double dx = b.x - a.x, dy = b.y - a.y;
            double len = dx * dx + dy * dy;
            double t = len == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.x - a.x) * dx + (p.y - a.y) * dy) / len));
            double ex = a.x + t * dx - p.x, ey = a.y + t * dy - p.y;
            return Math.Sqrt(ex * ex + ey * ey);
        }
    }
}
