/*
 * Models a circular arc segment from a start point, an end point, a center and a normal. The
 * radius and sweep are not stored: Radius is the distance from Center to Start, and Angle, Length
 * and GetPointOnArc are worked out from the current points each time they are read. An arc is
 * built in one of three ways: from three points, where the normal defaults to a cross product of
 * the center-to-end vectors; from a chord plus a sweep angle through CreateArc; or from a center,
 * radius and plane angles mapped by Transformed. The override members implement the LongBase
 * contract, such as translation, cloning, sub-curve extraction, projection distance and circle
 * intersection, on top of these derived values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.XcGeometry;
using System.Diagnostics;

namespace RENLATIA.SydeTro.Longitudinal
{
    public class Arc : LongBase
    {
        /// <summary>
        /// Backing field for Center. The center-angle constructor and CopyFrom write it directly,
        /// so they raise none of the notifications the Center setter raises.
        /// </summary>
        private Point _Center;
        private GeDirection3d _Normal;
        [System.Xml.Serialization.XmlIgnore]
        public List<Point> Corner
        {
            // Builds a new two-item list on every read, center first and then start, so changing
            // the list does not change the arc.
            get { return new List<Point> { this.Center, this.Start }; }
        }
        public Point Center { get { return this._Center; } set { 
            // Only a real change notifies. Start and Edge listeners are told as well as Center
            // listeners.
            if (!Equals(_Center, value))
            {
                _Center = value;
                this.OnPropertyChanged("Start");
                this.OnPropertyChanged("Center");
                this.OnPropertyChanged("Edge"); 
            }
        } }
        /// <summary>
        /// The radius is measured from Center to Start only, so moving either point changes it and
        /// End plays no part. For example, center (0,0,0) and start (3,4,0) give 5.
        /// </summary>
        public double Radius { get { return (this.Start.ToPoint3d() - this.Center.ToPoint3d()).Length; } }
        public GeDirection3d Normal
        {
            get { return this._Normal; }
            set
            {
                // Compares before assigning, so setting the same direction raises no Normal
                // notification.
                if (value != this._Normal)
                {
                    this._Normal = value;
                    OnPropertyChanged("Normal");
                }
            }
        }
        /// <summary>
        /// Sweep from the start angle to the end angle about the normal, as a fraction of a full
        /// turn.
        /// </summary>
        public double Angle
        {
            get
            {
                double dStartAngle, dEndAngle;
                this.GetAngle(out dStartAngle, out dEndAngle);
                // The raw difference is negative when the arc crosses angle zero. For example,
                // start 3π/2 and end π/2 give −π, which NormalizeAngle turns into π, so Angle
                // returns 0.5. Equal start and end angles give 0, not a full turn.
                double sweep = dEndAngle - dStartAngle;
                NormalizeAngle(ref sweep);
                return sweep / (2 * Math.PI);
            }
        }
        /// <summary>
        /// The offsets held by the start and end points.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public GeVector3d Offset1 { get { return this.Start.Offset1; } set { this.Start.Offset1 = value; } }
        /// <summary>
        /// Unlike Offset1, this offset lives on End rather than Start.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public GeVector3d Offset2 { get { return this.End.Offset2; } set { this.End.Offset2 = value; } }
        public Point GetCenter()
        {
            return this.Center;
        }
        /// <summary>
        /// Brings an angle into 0..2π.
        /// </summary>
        private static void NormalizeAngle(ref double angle)
        {
            // C# % keeps the sign of the dividend, so −π/2 stays −π/2 here and the next step turns
            // it into 3π/2. Exactly 2π becomes 0.
            angle %= 2 * Math.PI;
            if (angle < 0)
                angle += 2 * Math.PI;
        }
        /// <summary>
        /// Box of the start, end and the point on the arc, in the axes the directions give.
        /// </summary>
        private LongBoundingBox GetExporterBox(params GeDirection3d[] directArr)
        {
            // Each coordinate becomes the dot product with the matching direction. Missing
            // directions fall back to the plain X, Y or Z, so an empty array leaves points
            // unchanged.
            Func<GePoint3d, GePoint3d> inAxes = (p) => new GePoint3d(
                directArr.Length > 0 ? directArr[0].DotProduct(p) : p.X,
                directArr.Length > 1 ? directArr[1].DotProduct(p) : p.Y,
                directArr.Length > 2 ? directArr[2].DotProduct(p) : p.Z);
            // The box spans only these three points: start, end and the point from GetPointOnArc.
            return new LongBoundingBox(inAxes(this.Start.ToPoint3d()), inAxes(this.End.ToPoint3d()), inAxes(this.GetPointOnArc()));
        }
        public override double Length
        {
            // Fraction of a turn × 2π gives the sweep in radians, and times the radius that gives
            // the arc length. For example, Angle 0.25 with radius 2 gives π.
            get { return this.Angle * 2 * Math.PI * this.Radius;; }
        }
        public Arc()
            : base()
        { }
        /// <summary>
        /// pt becomes the center and ps, pe the ends. r takes no part, and the ref points are left
        /// as passed.
        /// </summary>
        public static Arc CreateArcByPosT(GePoint3d pt, ref GePoint3d ps, ref GePoint3d pe, double r)
        {
            return new Arc(new Point(ps), new Point(pe), new Point(pt.X, pt.Y, pt.Z));
        }
        /// <summary>
        /// pt and r take no part. The sweep comes from the angle between the chord vector and ps,
        /// which is then handed to CreateArc.
        /// </summary>
        public static Arc CreateArcByPosT(GePoint3d pt, GePoint3d ps, GePoint3d pe, double r)
        {
            double angel = (pe - ps).AngleOnPlane(ps);
            return CreateArc(ps, pe, angel);
        }
        /// <summary>
        /// GetDefaultNormal reads Center, Start and End, so the default normal can only be taken
        /// after all three are set.
        /// </summary>
        public Arc(Point startPoint, Point endPoint, Point pointCenter, GeDirection3d? normal = null)
        {
            this.Start = startPoint;
            this.End = endPoint;
            this.Center = pointCenter;
            this.Normal = normal ?? GetDefaultNormal();

            // In debug builds, arcs are required to lie with their normal parallel to the Z axis.
            Debug.Assert(this.Normal.IsParallelTo(GeVector3d.ZAxis));
        }
        public static Arc CreateArc(GePoint3d start_point, GePoint3d end_point, double arcAngle)
        {
            //求出直线的一半   和   半个圆心
            
            //点中点
            var midle_point = start_point +(end_point - start_point)/ 2;
            
            //算出半圆的圆心
            var semi_center_point = GeUtils.Ref.polar(midle_point, (end_point - start_point).AngleFromXAxis() + Math.PI / 2, ((end_point - start_point).Length) * (1 - Math.Tan(arcAngle / 4) * Math.Tan(arcAngle / 4)) / Math.Tan(arcAngle / 4) / 4);

            // The center lies square to the chord, on its left, L·(1−t²)/(4t) from the chord
            // midpoint with t = tan(angle/4). For example, at angle π, t = 1 and the offset is 0,
            // so the center is the midpoint; at π/2 the offset is L/2.
            Point centerPoint = new Point(semi_center_point.X, semi_center_point.Y, semi_center_point.Z);
            

            // No normal is passed, so it comes from GetDefaultNormal. At a sweep of exactly π the
            // center-to-start and center-to-end vectors are opposite, and their cross product is
            // the zero vector.
            Arc arc = new Arc(new Point(start_point), new Point(end_point), centerPoint);

            return arc;
        }

        /// <summary>
        /// Center and normal go straight into the fields, with no notifications, and they must be
        /// set before Transformed, which reads both.
        /// </summary>
        public Arc(Point center, GeDirection3d normal, double radius, double startAngle, double endAngle)
        {
            Debug.Assert(normal.IsParallelTo(GeVector3d.ZAxis));
            this._Center = center;
            NormalizeAngle(ref startAngle);
            NormalizeAngle(ref endAngle);
            _Normal = normal;
            this.Start = this.Transformed(new GePoint3d(radius * Math.Cos(startAngle), radius * Math.Sin(startAngle), 0));
            this.End = this.Transformed(new GePoint3d(radius * Math.Cos(endAngle), radius * Math.Sin(endAngle), 0));
        }
        /// <summary>
        /// Maps a point given in the arc's local plane into model space. It first reorients the
        /// vector with a transform GeUtils builds from Normal, then shifts it by the center.
        /// </summary>
        private Point Transformed(GePoint3d p_obj)
        {
            var oa = GeUtils.Ref.GetCloneVectorToX((new GeVector3d(GeVector3d.XAxis)).TransformBy(GeUtils.Ref.ParseXY(this.Normal, new GeVector3d(p_obj.X, p_obj.Y, p_obj.Z))), new GeVector3d(p_obj.X, p_obj.Y, p_obj.Z));
            oa.TransformBy((new GeVector3d(GeVector3d.XAxis)).TransformBy(GeUtils.Ref.ParseXY(this.Normal, new GeVector3d(p_obj.X, p_obj.Y, p_obj.Z))));
            p_obj = new GePoint3d(oa.X, oa.Y, oa.Z);

            // The shift comes last, so the reorientation acts about the origin, which after the
            // shift is the center.
            var translate = GePoint3d.Origin.GetVectorTo(this._Center.ToPoint3d());
            p_obj += translate;

            return new Point(p_obj.X, p_obj.Y, p_obj.Z);
        }
        /// <summary>
        /// The order of the cross-product operands fixes the direction of the normal. With center
        /// at the origin, start (1,0,0) and end (0,1,0), the result is +Z. Swapping Start and End
        /// gives −Z.
        /// </summary>
        public GeDirection3d GetDefaultNormal()
        {
            var center = new GePoint3d(this.Center.X, this.Center.Y, this.Center.Z);
            return center.GetVectorTo(this.Start.ToPoint3d()).CrossProduct(
                center.GetVectorTo(this.End.ToPoint3d())).ToGeDir3d();
        }
        /// <summary>
        /// directArr needs at least two directions, because First and Skip(1).First() throw on
        /// fewer. The box's minimum corner is stored under the summed direction and its maximum
        /// corner under the opposite direction, and both are mapped through the same coordinate
        /// transform.
        /// </summary>
        private List<Point> GetCorner(double p_obj, params GeDirection3d[] directArr)
        {
            var box = this.GetExporterBox(directArr);

            var vecDir = GeVector3d.Origin;

            foreach(var direct in directArr)
                 vecDir += direct.GetProjectedVector(GeVector3d.ZAxis);

            vecDir.Normalize();
            var dic = new Dictionary<GeVector3d, Point>();

            dic[vecDir] = box.GetMinPoint().ToPoint3d().AsVector().Transform(
                GeUtils.GetCoordinateSystemToXYTransform(directArr.First(), directArr.Skip(1).First(), GeDirection3d.ZAxis)).ToPoint3d().ToPoint();
            vecDir = -vecDir;
            dic[vecDir] = box.GetMaxPoint().ToPoint3d().AsVector().Transform(
                GeUtils.GetCoordinateSystemToXYTransform(directArr.First(), directArr.Skip(1).First(), GeDirection3d.ZAxis)).ToPoint3d().ToPoint();
            return dic.Select(p => p.Value).ToList();
        }
        public GePoint3d GetPointOnArc()
        {
            var ps = this.Start.ToPoint3d() - this.Center.ToPoint3d();
            var ps_m = (ps.Mirror(new GePlane3d(GePoint3d.Origin, this.Normal)));
            var ang = 0d;
            ang = ps.AngleOnPlane(ps_m)/2;
            ps_m.TransformBy(GeMatrix3d.Rotation(ang, this.Normal, GePoint3d.Origin));
            // The vector was built relative to the center and turned about the origin, so adding
            // the center puts it back in model space.
            ps_m += this.Center.ToPoint3d();

            return ps_m;
        }
        /// <summary>
        /// The start and end angles are whatever GeArc reports for this arc, and Angle and GetCurve
        /// both depend on them.
        /// </summary>
        public void GetAngle(out double dStartAngle, out double dEndAngle)
        {
            var pc = GeArc.GetGeArcFrom(this);
            pc.GetAngles(out dStartAngle, out dEndAngle);
        }
        

        private Point GetPointAt(double p_obj, double p_offset)
        {
            return this.Start;
        }
        /// <summary>
        /// Because this is false, EdgeUnit.IsForward treats an uncached arc edge as running
        /// forward.
        /// </summary>
        public override bool IsSouldSwap()
        {
            return false;
        }
        public override void Swap()
        {
            base.Swap();
        }
        public override bool IsEquals(object obj)
        {
            // Any object that is not an Arc, null included, is unequal. For arcs, the base class
            // decides.
            if(obj is Arc)
                return base.IsEquals(obj);
            return false;
        }
        public override string ToString()
        {
            return this.GetType().Name + "{ Start = " + this.Start + ",End = " + this.End + ",Center = " + this.Center + ",Normal = " + this.Normal + " }";
        }

        #region MyRegion
        public override void Transform(GeVector3d offset)
        {
            // All three points move by the same vector. The normal is a direction, so a
            // translation leaves it alone.
            this.Center = new Point(this.Center.ToPoint3d()+offset);
            this.Start = new Point(this.Start.ToPoint3d()+offset);
            this.End = new Point(this.End.ToPoint3d()+offset);
        }
        public override GeDirection3d GetOffsetYDir()
        {
            return GeUtils.Ref.GetDirByPositiveAngle(this.Normal.GetPerpendicularVector(),
                this.GetPointOnArc().GetVectorTo(GetCenter().ToPoint3d()));
        }
        public override void SetOffset(GeVector3d offset1, GeVector3d offset2)
        {
            // Offset1 is stored on Start and Offset2 on End, through the properties above.
            this.Offset1 = offset1*this.Normal;
            this.Offset2 = offset2 * this.Normal;
        }
        public override LongBase Clone()
        {
            // The parameterless constructor leaves every field empty, so CopyFrom alone has to
            // carry the whole state.
            var result = new Arc();
            result.CopyFrom(this);
            return result;
        }
        public override void CopyFrom(LongBase longBase)
        {
            // The shared LongBase state is copied first. A source that is not an Arc stops after
            // that.
            base.CopyFrom(longBase);

            var arc = longBase as Arc;
            if (null == arc)
                return;

            var n = arc._Normal;
            this._Normal.X = n.X;
            this._Normal.Y = n.Y;
            this._Normal.Z = n.Z;

            // The clone gets its own Point object rather than the source's reference.
            this._Center = new Point(arc._Center);
        }
        /// <summary>
        /// Works in vectors relative to the center. The point is pushed out to the radius, and if
        /// that lands past the sweep, the nearer endpoint is used instead.
        /// </summary>
        public override double GetProjectDistance(GePoint3d point)
        {
            var c_s = this.Start.ToPoint3d() - this._Center.ToPoint3d();
            var c_e = this.End.ToPoint3d() - this._Center.ToPoint3d();
            var c_p = point - this._Center.ToPoint3d();

            double r = this.Radius;

            // 求投影
            var p_o = c_p.ToRadius(r);

            // A projection that turns from the start, about the normal, further than the end does
            // lies off the arc, and the nearer end is then the closest point.
            if (new Arc(this.Start, new Point(point), this._Center, this.Normal).Angle > this.Angle)
            {
                p_o = (c_s - c_p).Length < (c_e - c_p).Length ? c_s : c_e;
            }


            // p_o and c_p are both relative to the center, so their difference is the real
            // distance.
            return (p_o - c_p).Length;
        }
        public override LongBase GetCurve(double start, double end)
        {
            double p_start, p_end;
            this.GetAngle(out p_start, out p_end);
            var normal = this.Normal.GetValue();
            var normalerr = this.Normal.Negate().GetValue();
            // For example, start 350° and end 10°. The first branch flips the normal and swaps to
            // 10°/350°. The span of 340° exceeds π, so the second branch flips the normal back,
            // uses 20° and swaps back to 350°/10°.
            var p_dif = Math.Abs(p_end - p_start);
            if (p_end < p_start)
            {
                normal = normalerr;
                GeUtils.Swap(ref p_start, ref p_end);
            }
            if (p_dif > Math.PI)
            {
                normal = normalerr;
                p_dif = Math.PI * 2 - p_dif;
                GeUtils.Swap(ref p_start, ref p_end);
            }
            var ps = this._Center.ToPoint3d() + this._start.ToPoint3d().GetVectorTo(this._Center.ToPoint3d()) * start;
            var pe = this._Center.ToPoint3d() + this._start.ToPoint3d().GetVectorTo(this._Center.ToPoint3d()) * end;
            ps.RotateBy(p_start, normal, this._Center.ToPoint3d());
            pe.RotateBy(p_dif * end, normal, this._Center.ToPoint3d());
            // The result takes this.Normal, not the local normal chosen above.
            return new Arc(new Point(ps), new Point(pe), new Point(this._Center), this.Normal);
        }
        public override bool Intersect(LongBase curve)
        {
            var result = false;

            if (curve is Line)
            {
                throw new Exception("XXXXXXXXXXXXXXXXXXXX");
            }
            return result;
        }
        public override Nullable<GePoint3d> GetIntersect(LongBase curve, bool bHeader)
        {
            // Only circles are handled, and any other curve gives null.
            if (!(curve is Circle))
                return null;
            var circle = curve as Circle;
            GeCircle3d ci1 = new GeCircle3d(this.Center.ToPoint3d(),
                this.Normal.GetValue(), this.Radius);

            GeCircle3d ci2 = new GeCircle3d(circle.Center.ToPoint3d(), circle.Normal.GetValue(), circle.DRadius);
            GePoint3dCollection pts = new GePoint3dCollection();
            // The arc's full circle is intersected with a tolerance of 0.001, and only the first
            // point found is returned. bHeader is not read.
            ci1.IntersectWith(ci2, pts, 0.001, 0.0);
            if (pts.Count == 0)
                return null;
            var pt = pts[0];

            // Return point
            return pt;
        }

        public override double GetOffsetY(LongBase curve)
        {
            var point = this.GetIntersect(curve, true);
            // NaN marks "no intersection" for callers.
            if (null == point)
                return double.NaN;
            point = (point.Value - this._Center.ToPoint3d()).ToRadius(this.Radius) + this._Center.ToPoint3d();
            // This is the chord length from Start, not the arc length. On a radius of 1, a point a
            // quarter turn away gives √2.
            return (point.Value - this.Start.ToPoint3d()).Length;
        }
        public override void SetOffsetY(double dy)
        {

        }
        public override bool CanCmbinate(LongBase curve)
        {
            // Arcs combine only with arcs.
            return curve is Arc;
        }
        #endregion
    }
}
