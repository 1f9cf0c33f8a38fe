// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>A flat face bounded by one loop of points, which runs counter-clockwise about the
    /// outward normal. (u, v) are the lengths along XVector and YVector from Origin, the first point.</summary>
    public class PlanarFace : Face
    {
        private const double Tolerance = 1e-6;
        private readonly List<XYZ> loop;

        public PlanarFace(IList<XYZ> loop)
        {
            this.loop = new List<XYZ>(loop);
            XYZ normal = XYZ.Zero;
            for (int i = 0; i < loop.Count; i++)
                normal += loop[i].CrossProduct(loop[(i + 1) % loop.Count]);
            FaceNormal = normal.Normalize();
            Origin = loop[0];
            XVector = (loop[1] - loop[0]).Normalize();
            YVector = FaceNormal.CrossProduct(XVector);
        }

        public XYZ Origin { get; }
        public XYZ XVector { get; }
        public XYZ YVector { get; }
        public XYZ FaceNormal { get; }
        /// <summary>The name of the host's releases before 2016.</summary>
        public XYZ Normal => FaceNormal;

        /// <summary>The corner points of the loop.</summary>
        public IList<XYZ> GetLoop() => new List<XYZ>(loop);

        /// <summary>The face's one boundary loop, an edge from each corner to the next.</summary>
        public EdgeArrayArray EdgeLoops
        {
            get
            {
                var edges = new EdgeArray();
                for (int i = 0; i < loop.Count; i++)
                    edges.Append(new Edge(Line.CreateBound(loop[i], loop[(i + 1) % loop.Count])));
                var loops = new EdgeArrayArray();
                loops.Append(edges);
                return loops;
            }
        }

        /// <summary>The face's one boundary loop as a curve loop, a line from each corner to the next.</summary>
        public IList<CurveLoop> GetEdgesAsCurveLoops()
        {
            var curveLoop = new CurveLoop();
            for (int i = 0; i < loop.Count; i++)
                curveLoop.Append(Line.CreateBound(loop[i], loop[(i + 1) % loop.Count]));
            return new List<CurveLoop> { curveLoop };
        }

        public double Area
        {
            get
            {
                XYZ sum = XYZ.Zero;
                for (int i = 0; i < loop.Count; i++)
                    sum += loop[i].CrossProduct(loop[(i + 1) % loop.Count]);
                return sum.GetLength() / 2;
            }
        }

        private UV ToUV(XYZ point) => new UV((point - Origin).DotProduct(XVector), (point - Origin).DotProduct(YVector));

        public override XYZ Evaluate(UV @params) => Origin + XVector * @params.U + YVector * @params.V;

        public override BoundingBoxUV GetBoundingBox()
        {
            List<UV> uvs = loop.Select(ToUV).ToList();
            return new BoundingBoxUV(uvs.Min(p => p.U), uvs.Min(p => p.V), uvs.Max(p => p.U), uvs.Max(p => p.V));
        }

        /// <summary>Whether (u, v) lies inside the loop or on its edges.</summary>
        public override bool IsInside(UV point)
        {
            List<UV> uvs = loop.Select(ToUV).ToList();
            bool inside = false;
            for (int i = 0, j = uvs.Count - 1; i < uvs.Count; j = i++)
            {
                UV a = uvs[i], b = uvs[j];
                if (NearestOnSegment(point, a, b).DistanceTo(point) <= Tolerance) return true;
                if ((a.V > point.V) != (b.V > point.V) && point.U < (b.U - a.U) * (point.V - a.V) / (b.V - a.V) + a.U)
                    inside = !inside;
            }
            return inside;
        }

        private static UV NearestOnSegment(UV point, UV a, UV b)
        {
            UV ab = b - a;
            double lengthSquared = ab.U * ab.U + ab.V * ab.V;
            double t = lengthSquared == 0 ? 0 : ((point.U - a.U) * ab.U + (point.V - a.V) * ab.V) / lengthSquared;
            return a + ab * Math.Max(0, Math.Min(1, t));
        }

        /// <summary>The foot of the point on the plane when it falls inside the loop, else the nearest point of the edges.</summary>
        public override IntersectionResult Project(XYZ point)
        {
            UV uv = ToUV(point);
            if (!IsInside(uv))
            {
                List<UV> uvs = loop.Select(ToUV).ToList();
                uv = Enumerable.Range(0, uvs.Count).Select(i => NearestOnSegment(uv, uvs[i], uvs[(i + 1) % uvs.Count])).OrderBy(p => p.DistanceTo(uv)).First();
            }
            XYZ onFace = Evaluate(uv);
            return new IntersectionResult { XYZPoint = onFace, UVPoint = uv, Distance = onFace.DistanceTo(point) };
        }

        /// <summary>Overlap with the point where the curve crosses the face; Subset when a line lies
        /// in the face; else Disjoint. Curves other than lines are followed by fine chords.</summary>
        public SetComparisonResult Intersect(Curve curve, out IntersectionResultArray results)
        {
            results = new IntersectionResultArray();
            if (curve is Line line)
                return IntersectLine(line, results, 0, line.Length);
            const int count = 128;
            for (int i = 0; i < count; i++)
            {
                XYZ a = curve.Evaluate((double)i / count, true), b = curve.Evaluate((double)(i + 1) / count, true);
                var chordResults = new IntersectionResultArray();
                if (IntersectLine(Line.CreateBound(a, b), chordResults, curve.Length * i / count, curve.Length / count) == SetComparisonResult.Overlap)
                {
                    IntersectionResult found = chordResults.get_Item(0);
                    if (results.Size == 0 || !results.get_Item(results.Size - 1).XYZPoint.IsAlmostEqualTo(found.XYZPoint, Tolerance))
                        results.Append(found);
                }
            }
            if (results.Size > 0) return SetComparisonResult.Overlap;
            results = null;
            return SetComparisonResult.Disjoint;
        }

        private SetComparisonResult IntersectLine(Line line, IntersectionResultArray results, double parameterStart, double length)
        {
            XYZ start = line.GetEndPoint(0), direction = line.IsBound ? line.GetEndPoint(1) - start : line.Direction;
            double across = direction.DotProduct(FaceNormal), height = (Origin - start).DotProduct(FaceNormal);
            if (Math.Abs(across) < 1e-9 * direction.GetLength())
            {
                if (Math.Abs(height) <= Tolerance && IsInside(ToUV(start + direction * 0.5)))
                    return SetComparisonResult.Subset;
                return SetComparisonResult.Disjoint;
            }
            double t = height / across;
            double slack = Tolerance / direction.GetLength();
            if (line.IsBound && (t < -slack || t > 1 + slack)) return SetComparisonResult.Disjoint;
            XYZ point = start + direction * t;
            UV uv = ToUV(point);
            if (!IsInside(uv)) return SetComparisonResult.Disjoint;
            results.Append(new IntersectionResult { XYZPoint = point, UVPoint = uv, Parameter = parameterStart + t * length });
            return SetComparisonResult.Overlap;
        }
    }
}
