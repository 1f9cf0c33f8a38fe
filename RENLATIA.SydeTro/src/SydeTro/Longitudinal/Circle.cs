/*
 * Represents a full circle with a radius and a normal, where both Start and End hold the center
 * point. Arc.GetIntersect reads Center, Normal and DRadius from it to build the geometry circle.
 */
using System;

namespace RENLATIA.SydeTro.Longitudinal
{
    [Serializable]
    public class Circle : LongBase
    {
        private double _dRadius;
        private RENLATIA.XcGeometry.GeDirection3d _normal;
        public double DRadius
        {
            get { return this._dRadius; }
            set { this._dRadius = value; }
        }
        /// <summary>
        /// The center, held by Start.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Point Center
        {
            // The center is not a separate field. Moving Start moves the circle.
            get { return this.Start; }
        }
        public RENLATIA.XcGeometry.GeDirection3d Normal
        {
            get { return this._normal; }
            set { this._normal = value; }
        }
        public override string ToString()
        {
            return "";
        }
        public Circle():base()
        {
        }
        public Circle(Point center, double radius, RENLATIA.XcGeometry.GeDirection3d? normal = null)
        {
            this.Start = this.End = center;
            this.DRadius = radius;
            // With no normal given, the circle lies flat with a +Z normal.
            this.Normal = normal ?? RENLATIA.XcGeometry.GeDirection3d.ZAxis;
        }
        public override bool IsEquals(object obj)
        {
            return false;
        }

        public override LongBase Clone()
        {
            var result = new Circle();
            result.CopyFrom(this);
            // Circle has no CopyFrom of its own, so radius and normal are set here after the
            // shared state is copied.
            result.DRadius = this.DRadius;
            result.Normal = this.Normal;
            return result;
        }
    }
}
