/*
 * A straight axis segment from Start to End, with a plane normal inherited from LongBase. It fills
 * in the LongBase hooks for a line: ordering its ends, equality within TOL, cloning, taking a
 * sub-segment by distance, projecting a point, intersecting with lines and arcs, and the signed
 * sideways offset to another curve. GetOffsetYDir (direction × Normal) drives GetIntersect,
 * GetOffsetY and SetOffsetY. CanCmbinate may swap the curve it is given.
 */
using System;
using System.Linq;
using RENLATIA.XcGeometry;
namespace RENLATIA.SydeTro.Longitudinal
{
    [Serializable]
    public class Line : LongBase
    {
        public static Line CreateEmpty()
        {
            return new Line();
        }

        public override string ToString()
        {
            // Only X and Y of each end are printed, so Z does not appear in the text.
            return string.Format("({0},{1})-({2},{3})", _start.GetX(), _start.GetY(), _end.GetX(), _end.GetY());
        }

        public Line()
            : base()
        { }

        public Line(Point start, Point end)
        {
            this.Start = start;
            this.End = end;
        }
        public override bool IsSouldSwap()
        {
            // Lines are put in order from left to right, or from bottom to top when the X values
            // lie within TOL. For example, Start (5,0) to End (1,0) gives 4 > 0.001, so the line
            // is swapped; Start (1,2) to End (1.0005,1) has an X gap under TOL and Start is
            // higher, so it is swapped too.
            if (this.Start.X - this.End.X > TOL)
                return true;
            else if (Math.Abs(this.Start.X - this.End.X) < TOL && this.Start.Y - this.End.Y > TOL)
                return true;
            else
                return false;
        }

        public override void Swap()
        {
            Point point = this.Start;
            this.Start = this.End;
            this.End = point;
        }
        public override bool IsEquals(object obj)
        {
            if (base.IsEquals(obj))
            {
                // After the box test, X and Y of each end are compared within TOL, end to end; Z
                // is ignored, and a line with its ends reversed does not match.
                if (Math.Abs(this.Start.X - ((Line)obj).Start.X) < TOL
                    && Math.Abs(this.Start.Y - ((Line)obj).Start.Y) < TOL
                        && Math.Abs(this.End.X - ((Line)obj).End.X) < TOL
                    && Math.Abs(this.End.Y - ((Line)obj).End.Y) < TOL)
                    return true;
            }
            return false;
        }

        public override LongBase Clone()
        {
            // The clone gets Start, End and Normal; Id is not set.
            return new Line(this.Start, this.End) { Normal = this.Normal };
        }

        public override void CopyFrom(LongBase longBase)
        {
            if (longBase is Line)
            {
                // Only Start and End are taken; Normal and Id stay as they were. Any other
                // LongBase kind throws.
                this.Start = longBase.Start;
                this.End = longBase.End;
            }
            else
            {
                throw new Exception("LongBase比较出错，类型不是Line!");
            }
        }

        public override LongBase GetCurve(double start, double end)
        {
            // start and end are distances from Start along the unit direction. For example,
            // (0,0)-(10,0) with (2,5) gives (2,0)-(5,0); a value past the length or below zero
            // lands beyond an end. The new line's Normal is the default.
            GeVector3d v = this.End - this.Start;
            v.Normalize();
            return new Line(this.Start + v * start, this.Start + v * end);
        }

        /// <summary>
        /// The projection runs along the line itself from Start, whether or not the X values of the
        /// ends differ by more than 0.1.
        /// </summary>
        public override double GetProjectDistance(GePoint3d point)
        {
            GeVector3d startPoint2 = point - this.Start;

            GeVector3d endPoint2 = new GeVector3d(1, 1, 1);

            if (Math.Abs(this.Start.GetX() - this.End.GetX()) <= 0.1)
            {
                endPoint2 = this.End - this.Start;
            }
            else
            {
                endPoint2 = this.End - this.Start;
            }

            // This is the signed distance from Start to the point's foot on the line. For example,
            // Start (0,0) to End (4,0) with point (3,5) gives (4,0)·(3,5)/4 = 3; a point behind
            // Start gives a negative value.
            return endPoint2.DotProduct(startPoint2) / endPoint2.Length();
        }
        public override bool Intersect(LongBase curve)
        {
            // A Line counts as hit when GetIntersect with bHeader false returns a point, an Arc
            // when at least one point is found, and any other kind never does.
            if (curve is Line)
                return GetIntersect(curve, false) != null;
            else if (curve is Arc)
                return GetIntersects(this, (Arc)curve).Length > 0;
            return false;
        }
        public override GePoint3d? GetIntersect(LongBase curve, bool bHeader)
        {
            // For an arc the first point found by GetIntersects is returned.
            if (curve is Arc)
                return GetIntersects(this, (Arc)curve).FirstOrDefault();
            Line line1 = (Line)curve;
            GeVector3d v = this.End - this.Start;
            v.Normalize();
            GeVector3d v1 = line1.End - line1.Start;
            v1.Normalize();
            double dDot = v.DotProduct(v1);
            double dLen = this.Length;
            double dLen1 = line1.Length;
            // Near-parallel lines, where the dot product is within TOL of plus or minus one, give
            // no point.
            if (Math.Abs(dDot) > 1 - TOL)
                return null;
            double l;
            double l1;
            if (Math.Abs(dDot) > 1)
                l = 1;
            else
                l = v.DotProduct(line1.Start - this.Start);
            // l is the distance along this line to the foot of line1.Start, and l1 is the same
            // offset measured along line1. v2 is built from them and the angle between the lines,
            // normalised, and the result is Start moved by l along v2.
            l1 = v1.DotProduct(line1.Start - this.Start);
            var v2 = new RENLATIA.XcGeometry.GeVector3d(l1 - l * dDot, l * Math.Sqrt(1 - dDot * dDot), 0);
            v2.Normalize();
            var offset = line1.GetOffsetYDir();
            // With bHeader set, the point is kept only when v2 leans more than 0.1 toward line1's
            // offset Y direction; otherwise it is kept only when it leans less than that.
            if(bHeader)
            {
                if (v2.DotProduct(offset) - 0.1 > 0)
                {
                    return this.Start + l * v2;
                }
            }
            else
            {
                if(v2.DotProduct(offset) - 0.1 < 0)
                {
                    return this.Start + l * v2;
                }
            }
            return null;
        }
        public override GeDirection3d GetOffsetYDir()
        {
            GeVector3d v = this.End - this.Start;
            v.Normalize();
            GeVector3d v1 = this.Normal;
            // v × Normal points to the right of travel: (1,0,0) × (0,0,1) = (0,-1,0). This is the
            // opposite side to LongBase.GetDefaultYDir, which uses Normal × X.
            GeVector3d vResult = v.CrossProduct(v1);
            vResult.Normalize();
            return vResult;
        }
        public override double GetOffsetY(LongBase curve)
        {
            if (curve is Line)
            {
                Line line1 = (Line)curve;
                GeVector3d v = this.End - this.Start;
                v.Normalize();
                GeVector3d v1 = line1.End - line1.Start;
                v1.Normalize();
                var dDot = v.DotProduct(v1);
                var err = curve.Start - this.Start;
                // This is the distance of curve.Start from this line when the lines are parallel
                // (dDot 1). The sign shows whether the two lines' offset Y directions agree, not
                // which side the curve is on. For example, (0,0)-(10,0) against (2,3)-(8,3) gives
                // err (2,3), 13 − 2² = 9, dy 3, and the sign is + because both directions are
                // (0,-1).
                var dy = Math.Sqrt(err.DotProduct(err) - Math.Pow(dDot * err.DotProduct(v), 2));
                var normal = this.GetOffsetYDir();
                var yDir = line1.GetOffsetYDir();
                if (yDir.DotProduct(normal) > 0)
                    return dy;
                else
                    return -dy;
            }
            else if (curve is Arc)
            {
                return OffsetHelper.GetOffsetY(this, (Arc)curve);
            }
            else
                return 0;
        }
        public override void SetOffsetY(double dy)
        {
            var dir = this.GetOffsetYDir();
            dir.Normalize();
            RENLATIA.XcGeometry.GeVector3d offset = dir * Math.Abs(dy);
            // Both ends move by dy along GetOffsetYDir, so a negative dy moves them the other way.
            // For example, (0,0)-(10,0) with a Z normal and dy 2 moves to y = -2.
            if (dy > 0)
            {
                this.Start = this.Start + offset;
                this.End = this.End + offset;
            }
            else
            {
                this.Start = this.Start - offset;
                this.End = this.End - offset;
            }
        }

        public override bool CanCmbinate(LongBase curve)
        {
            var dDot = Math.Abs(this.Normal.DotProduct(curve.Normal));
            if (dDot < RENLATIA.XcGeometry.GeometryUtils.TOL)
                return false;
            // When the normals are not nearly equal, for example Z against -Z, the argument curve
            // itself is swapped. For a Line this exchanges its Start and End, and the change stays
            // after this method returns.
            if (!this.Normal.NearlyEquals(curve.Normal))
                curve.Swap();
            RENLATIA.XcGeometry.GeVector3d v = this.End - this.Start;
            RENLATIA.XcGeometry.GeVector3d v1 = curve.End - curve.Start;
            // Pairs whose direction cosine differs from 1 by more than TOL are rejected.
            if(Math.Abs(v.DotProduct(v1) / v.Length() / v1.Length() - 1) > TOL)
                return false;
            v.Normalize();
            // After the same-sense test, only the in-plane distance of curve.End from this line is
            // checked, so a collinear curve with a gap still passes. For example, (0,0)-(5,0) and
            // (5,0)-(9,0) give v2 (0,1,0) and dy 0, which returns true.
            var v2 = this.Normal.CrossProduct(v);
            var err = curve.End - this.Start;
            double dy = err.DotProduct(v2) / v2.Length();
            if (Math.Abs(dy)  > TOL)
                return false;
            else
                return true;
        }
    }
}
