using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using RENLATIA.XcGeometry;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Utils;
using RENLATIA.SydeTro.XcAnalysis.Model;
namespace RENLATIA.SydeTro.Longitudinal
{
    /// <summary>
    /// Base for curves; the XmlInclude entries let XML serialization store the subtypes through a
    /// LongBase reference.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(Circle))]
    [System.Xml.Serialization.XmlInclude(typeof(Line))]
    [System.Xml.Serialization.XmlInclude(typeof(Arc))]
    [System.Xml.Serialization.XmlInclude(typeof(LongMuti))]
    [System.Xml.Serialization.XmlInclude(typeof(LongCurve))]
    [System.Xml.Serialization.XmlInclude(typeof(LongGrid))]
    [System.Xml.Serialization.XmlInclude(typeof(LongNull))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class LongBase : SynchronizeObject
    {

        protected Point _start;
        protected Point _end;
        /// <summary>
        /// Shared tolerance for all curve comparisons in these classes.
        /// </summary>
        protected static double TOL = 0.001;
        public virtual Point Start
        {
            get { return _start; }
            set { _start = value; }
        }
        public virtual Point End
        {
            get { return _end; }
            set { _end = value; }
        }

        /// <summary>
        /// The analysis points at the start and at the end, the first of each being the end point
        /// itself.
        /// </summary>
        [XmlIgnore]
        public PointRelationCollection StPoint
        {
            get { return new PointRelationCollection(this.Start); }
        }

        [XmlIgnore]
        public PointRelationCollection EdPoint
        {
            get { return new PointRelationCollection(this.End); }
        }

        /// <summary>
        /// Sum of the distances of the two end points from the origin.
        /// </summary>
        [XmlIgnore]
        public double SumNorm
        {
            get { return this.Start.ToPoint3d().Length + this.End.ToPoint3d().Length; }
        }

        [NonSerialized]
        private ControledObservableCollection<LongBase> _equalCountCollection;
        /// <summary>
        /// The curves that run on with this one along the same line; an analysis line group takes
        /// in those it lacks when the set changes.
        /// </summary>
        [XmlIgnore]
        public ControledObservableCollection<LongBase> EqualCountCollection
        {
            get
            {
                if (_equalCountCollection == null)
                    _equalCountCollection = new ControledObservableCollection<LongBase>();
                return _equalCountCollection;
            }
        }

        /// <summary>
        /// 标识: the SID of the member the curve was taken from, when it was taken from one.
        /// </summary>
        public string Id { get; set; }

        private GeDirection3d _normal = GeDirection3d.ZAxis;
        /// <summary>
        /// Normal of the plane the curve lies in; plan curves keep the Z axis.
        /// </summary>
        public GeDirection3d Normal
        {
            get { return _normal; }
            set { _normal = value; }
        }

        /// <summary>
        /// Box of the two endpoints, in world axes.
        /// </summary>
        public virtual LongBoundingBox GetBoundingBox()
        {
            return new LongBoundingBox(this.Start, this.End);
        }

        /// <summary>
        /// Straight distance from Start to End; subtypes may override it.
        /// </summary>
        public virtual double Length
        {
            get { return GePoint3d.Distance(this.Start, this.End); }
        }

        /// <summary>
        /// StartDist and EndDist both give the same chord length.
        /// </summary>
        public virtual double StartDist
        {
            get { return this.Start.DistanceTo(this.End); }
        }

        public virtual double EndDist
        {
            get { return this.End.DistanceTo(this.Start); }
        }

        /// <summary>
        /// True when this curve's bounding box lies within the other's, so the test is not
        /// symmetric.
        /// </summary>
        public virtual bool IsEquals(object obj)
        {
            if (obj is LongBase)
            {
                var box1 = this.GetBoundingBox();
                var box2 = ((LongBase)obj).GetBoundingBox();
                if (box1.Within(box2))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Value equality of two axes: the same kind, with endpoints that match within TOL.
        /// </summary>
        public virtual bool EqualsEx(LongBase other)
        {
            if (ReferenceEquals(this, other))
                return true;
            if (other == null || other.GetType() != this.GetType())
                return false;
            return SamePoint(this.Start, other.Start) && SamePoint(this.End, other.End);
        }

        private static bool SamePoint(Point a, Point b)
        {
            if (a == null || b == null)
                return a == null && b == null;
            return a.DistanceTo(b) < TOL;
        }

        /// <summary>
        /// Unit direction of the wire, from Start to End.
        /// </summary>
        public virtual Vector3d DirWire()
        {
            GeVector3d v = this.End - this.Start;
            v.Normalize();
            return new Vector3d(v);
        }

        /// <summary>
        /// Default X direction: from Start to End.
        /// </summary>
        public virtual GeDirection3d GetDefaultXDir()
        {
            GeVector3d v = this.End - this.Start;
            v.Normalize();
            return v;
        }

        /// <summary>
        /// Default Y direction: in the curve's plane, at right angles to the default X direction
        /// (Normal cross X).
        /// </summary>
        public virtual GeDirection3d GetDefaultYDir()
        {
            GeVector3d v = this.Normal.CrossProduct(this.GetDefaultXDir().GetValue());
            v.Normalize();
            return v;
        }

        /// <summary>
        /// Turns the curve round: Start and End change places.
        /// </summary>
        public virtual void ReverseCurve()
        {
            Point point = _start;
            _start = _end;
            _end = point;
        }

        public virtual bool IsSouldSwap()
        {
            return false;
        }
        public virtual void Swap()
        {

        }

        /// <summary>
        /// The endpoint points are changed in place; any other holder of these points sees the
        /// move.
        /// </summary>
        public virtual void Transform(GeVector3d offset)
        {
            this.Start.X += offset.X;
            this.Start.Y += offset.Y;
            this.Start.Z += offset.Z;

            this.End.X += offset.X;
            this.End.Y += offset.Y;
            this.End.Z += offset.Z;
        }

        /// <summary>
        /// The start gets Offset1 and the end gets Offset2.
        /// </summary>
        public virtual void SetOffset(GeVector3d offset1, GeVector3d offset2)
        {
            this.Start.Offset1 = offset1;
            this.End.Offset2 = offset2;
        }

        public virtual LongBase Clone()
        {
            return null;
        }

        public virtual void CopyFrom(LongBase longBase)
        {

        }

        public virtual LongBase GetCurve(double start, double end)
        {
            return null;
        }

        /// <summary>
        /// Large sentinel for curve types that have no projection.
        /// </summary>
        public virtual double GetProjectDistance(GePoint3d point)
        {
            return 99999999999;
        }

        public virtual bool Intersect(LongBase curve)
        {
            return false;
        }
        public virtual GePoint3d? GetIntersect(LongBase curve, bool bHeader)
        {
            return null;
        }
        /// <summary>
        /// Points where the line meets the arc's circle; a point is kept only if its distance along
        /// the line is above 0 and below the line length.
        /// </summary>
        protected GePoint3d[] GetIntersects(Line line, Arc arc)
        {
            List<GePoint3d> list = new List<GePoint3d>();
            GePoint3d center = arc.GetCenter();
            double radius = arc.Radius;
            GeVector3d line_e_s = line.End - line.Start;
            line_e_s.Normalize();
            GePoint3d start1 = line.Start;
            GeVector3d v = center - start1;
            double dDistance = v.Length();
            // Cosine of the angle between the line and the direction to the centre, divided by the
            // distance to the centre.
            double dCos = v.DotProduct(line_e_s) / dDistance / line_e_s.Length();
            // Only cosines strictly between about -0.7071 and 0.7071 are handled, that is angles
            // between 45 and 135 degrees; outside that range the result is empty.
            if (dCos < 0.7071068 && dCos > -0.7071068)
            {
                double dSin = Math.Sqrt(1 - dCos * dCos);
                double dDistToLine = Math.Abs(dSin * radius);
                double dTargetAngle = Math.Acos(dDistToLine / arc.Radius);

                Func<double, GePoint3d?> GetPoint = (number) =>
                {
                    if (number < 1)
                    {
                        double dAngle = Math.Atan2(number, dCos);
                        if (dAngle < dTargetAngle && dAngle > -dTargetAngle)
                        {
                            double dd = dDistance * Math.Cos(dAngle) + (number < 0 ? 1 : -1) * Math.Sqrt(radius * radius - (dDistance * dDistance - dDistance * dDistance * dCos * dCos));
                            if (dd < line.Length && dd > 0)
                            {
                                return line.Start + dd * line_e_s;
                            }
                        }
                    }
                    return null;
                };

                // A sine within TOL of zero is tried once; otherwise both signs are tried, and up
                // to two points come back.
                if (dSin < TOL && dSin > -TOL)
                {
                    var point = GetPoint(dSin);
                    if (point != null)
                        list.Add(point.Value);
                }
                else if (dSin > 0)
                {
                    var point = GetPoint(dSin);
                    if (point != null)
                        list.Add(point.Value);
                    point = GetPoint(-dSin);
                    if (point != null)
                        list.Add(point.Value);
                }
            }
            return list.ToArray();
        }

        public virtual double GetOffsetY(LongBase curve)
        {
            return 0;
        }
        /// <summary>
        /// Offset of this axis from the given curve; bNear and dDist pick the side and direction
        /// where a kind of axis needs them, the plain curves take the offset as it is.
        /// </summary>
        public virtual double GetOffsetY(LongBase curve, bool? bNear, double dDist)
        {
            return GetOffsetY(curve);
        }
        public virtual void SetOffsetY(double dy)
        {
        }

        public virtual bool CanCmbinate(LongBase curve)
        {
            return true;
        }
        public virtual GeDirection3d GetOffsetYDir()
        {
            GeVector3d v = this.End - this.Start;
            v.Normalize();
            GeVector3d v1 = this.Normal;
            GeVector3d vResult = v.CrossProduct(v1);
            vResult.Normalize();
            return vResult;
        }
    }
}
