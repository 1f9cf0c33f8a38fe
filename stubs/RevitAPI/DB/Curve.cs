// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    /// <summary>A bounded curve: parameters run over [0, 1] of its length, as the normalized
    /// parameters of the host do; the raw parameter is the arc length from the start.</summary>
    public abstract class Curve : GeometryObject
    {
        public bool IsBound { get; protected set; } = true;
        public abstract double Length { get; }

        public abstract XYZ GetEndPoint(int index);

        /// <summary>The point at a parameter: normalized over [0, 1], or else the length from the start.</summary>
        public XYZ Evaluate(double parameter, bool normalized) => PointAt(normalized ? parameter : parameter / Length);

        /// <summary>
        /// Evaluate divides a raw parameter by Length, so a raw parameter here is a length along
        /// the curve; Revit's own raw parameter for an arc is an angle in radians, so the two
        /// disagree for arcs.
        /// </summary>
        protected abstract XYZ PointAt(double normalizedParameter);
        public abstract Curve CreateTransformed(Transform transform);

        /// <summary>Points along the curve from start to end: a line gives its two ends, other curves 16 equal steps.</summary>
        public System.Collections.Generic.IList<XYZ> Tessellate()
        {
            var points = new System.Collections.Generic.List<XYZ>();
            // Revit picks tessellation points for a curved curve to meet a display tolerance, so
            // their number and spacing follow its curvature; this stub always returns 17 evenly
            // spaced points for any curve other than a line.
            int steps = this is Line ? 1 : 16;
            for (int i = 0; i <= steps; i++) points.Add(PointAt((double)i / steps));
            return points;
        }

        /// <summary>The nearest point on the curve, found by a fine sampling refined by bisection.</summary>
        public XYZ Project(XYZ point) => PointAt(NearestParameter(point));

        public double Distance(XYZ point) => Project(point).DistanceTo(point);

        /// <summary>
        /// Revit's Curve.Project returns an IntersectionResult carrying the point, parameter and
        /// distance; this stub's Project returns only the XYZ point, which comes from this search.
        /// </summary>
        protected virtual double NearestParameter(XYZ point)
        {
            const int samples = 256;
            double best = 0, bestDistance = double.MaxValue;
            for (int i = 0; i <= samples; i++)
            {
                double distance = PointAt((double)i / samples).DistanceTo(point);
                if (distance < bestDistance) { bestDistance = distance; best = (double)i / samples; }
            }
            double step = 1.0 / samples;
            for (int i = 0; i < 40; i++)
            {
                step /= 2;
                double low = System.Math.Max(0, best - step), high = System.Math.Min(1, best + step);
                if (PointAt(low).DistanceTo(point) < PointAt(best).DistanceTo(point)) best = low;
                else if (PointAt(high).DistanceTo(point) < PointAt(best).DistanceTo(point)) best = high;
            }
            return best;
        }

        /// <summary>The points shared with another curve: lines and arcs exactly, other curves
        /// through fine chords. Collinear lines give Equal, Subset or Superset when one holds the
        /// other, else Overlap with the ends of the shared part.</summary>
        public SetComparisonResult Intersect(Curve curve, out IntersectionResultArray resultArray)
        {
            resultArray = new IntersectionResultArray();
            var points = new System.Collections.Generic.List<XYZ>();
            SetComparisonResult result = SetComparisonResult.Overlap;
            if (this is Line a && curve is Line b)
                result = IntersectLines(a, b, points);
            else if (this is Line line && curve is Arc arc)
                IntersectLineArc(line, arc, points);
            else if (this is Arc arc2 && curve is Line line2)
                IntersectLineArc(line2, arc2, points);
            else
                foreach (Line chord in Chords())
                    foreach (Line other in curve.Chords())
                        IntersectLines(chord, other, points);
            foreach (XYZ point in points)
            {
                if (resultArray.Size > 0 && point.IsAlmostEqualTo(resultArray.get_Item(resultArray.Size - 1).XYZPoint, Tolerance)) continue;
                double u = NearestParameter(point) * Length, v = curve.NearestFraction(point) * curve.Length;
                resultArray.Append(new IntersectionResult { XYZPoint = point, Parameter = u, UVPoint = new UV(u, v) });
            }
            if (result == SetComparisonResult.Overlap && resultArray.Size == 0) result = SetComparisonResult.Disjoint;
            if (result != SetComparisonResult.Overlap) resultArray = null;
            return result;
        }

        internal double NearestFraction(XYZ point) => NearestParameter(point);

        private const double Tolerance = 1e-6;

        private System.Collections.Generic.IEnumerable<Line> Chords()
        {
            const int count = 128;
            for (int i = 0; i < count; i++)
                yield return Line.CreateBound(PointAt((double)i / count), PointAt((double)(i + 1) / count));
        }

        private static SetComparisonResult IntersectLines(Line a, Line b, System.Collections.Generic.List<XYZ> points)
        {
            XYZ p = a.GetEndPoint(0), d = a.IsBound ? a.GetEndPoint(1) - p : a.Direction;
            XYZ q = b.GetEndPoint(0), e = b.IsBound ? b.GetEndPoint(1) - q : b.Direction;
            XYZ r = q - p, cross = d.CrossProduct(e);
            if (cross.GetLength() < 1e-9 * d.GetLength() * e.GetLength())
            {
                if (r.CrossProduct(d).GetLength() / d.GetLength() > Tolerance) return SetComparisonResult.Disjoint;
                // Collinear: the part of b on a, in a's parameter.
                double dd = d.DotProduct(d), t0 = r.DotProduct(d) / dd, t1 = (r + e).DotProduct(d) / dd;
                double low = System.Math.Min(t0, t1), high = System.Math.Max(t0, t1);
                if (!a.IsBound && !b.IsBound) return SetComparisonResult.Equal;
                double from = a.IsBound ? System.Math.Max(0, b.IsBound ? low : 0) : low, to = a.IsBound ? System.Math.Min(1, b.IsBound ? high : 1) : high;
                double eps = Tolerance / System.Math.Sqrt(dd);
                if (from > to + eps) return SetComparisonResult.Disjoint;
                bool aInB = !b.IsBound || (low <= eps && high >= 1 - eps), bInA = b.IsBound && a.IsBound && low >= -eps && high <= 1 + eps;
                if (to - from > eps && aInB && bInA) return SetComparisonResult.Equal;
                if (to - from > eps && aInB) return SetComparisonResult.Subset;
                if (to - from > eps && bInA) return SetComparisonResult.Superset;
                points.Add(p + d * from);
                if (to - from > eps) points.Add(p + d * to);
                return SetComparisonResult.Overlap;
            }
            if (System.Math.Abs(r.DotProduct(cross)) / cross.GetLength() > Tolerance) return SetComparisonResult.Disjoint;
            double cc = cross.DotProduct(cross);
            double t = r.CrossProduct(e).DotProduct(cross) / cc, s = r.CrossProduct(d).DotProduct(cross) / cc;
            double ta = Tolerance / d.GetLength(), tb = Tolerance / e.GetLength();
            if ((a.IsBound && (t < -ta || t > 1 + ta)) || (b.IsBound && (s < -tb || s > 1 + tb))) return SetComparisonResult.Disjoint;
            points.Add(p + d * t);
            return SetComparisonResult.Overlap;
        }

        private static void IntersectLineArc(Line line, Arc arc, System.Collections.Generic.List<XYZ> points)
        {
            XYZ normal = arc.Normal.Normalize(), p = line.GetEndPoint(0), d = line.IsBound ? line.GetEndPoint(1) - p : line.Direction;
            var candidates = new System.Collections.Generic.List<double>();
            double across = d.DotProduct(normal), height = (p - arc.Center).DotProduct(normal);
            if (System.Math.Abs(across) > 1e-9 * d.GetLength())
                candidates.Add(-height / across);
            else if (System.Math.Abs(height) <= Tolerance)
            {
                // In the arc's plane: |p + d t - c| = r.
                XYZ f = p - arc.Center;
                double qa = d.DotProduct(d), qb = 2 * f.DotProduct(d), qc = f.DotProduct(f) - arc.Radius * arc.Radius;
                double disc = qb * qb - 4 * qa * qc;
                if (disc >= 0)
                {
                    candidates.Add((-qb - System.Math.Sqrt(disc)) / (2 * qa));
                    if (disc > 0) candidates.Add((-qb + System.Math.Sqrt(disc)) / (2 * qa));
                }
            }
            foreach (double t in candidates)
            {
                if (line.IsBound && (t < -Tolerance / d.GetLength() || t > 1 + Tolerance / d.GetLength())) continue;
                XYZ point = p + d * t, offset = point - arc.Center;
                if (System.Math.Abs(offset.GetLength() - arc.Radius) > Tolerance || System.Math.Abs(offset.DotProduct(normal)) > Tolerance) continue;
                double angle = System.Math.Atan2(offset.DotProduct(arc.YDirection), offset.DotProduct(arc.XDirection));
                while (angle < arc.StartAngle - 1e-9) angle += 2 * System.Math.PI;
                while (angle > arc.StartAngle + 2 * System.Math.PI) angle -= 2 * System.Math.PI;
                if (!arc.IsBound || angle <= arc.EndAngle + Tolerance / arc.Radius || angle >= arc.StartAngle + 2 * System.Math.PI - Tolerance / arc.Radius)
                    points.Add(point);
            }
        }
    }
}
