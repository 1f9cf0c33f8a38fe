// Stand-in of the CAD import library's arc entity (the library is not served): only what the project calls.
using System;

namespace CADImport
{
    /// <summary>An arc from StartAngle to EndAngle (degrees, counter-clockwise) about Point.</summary>
    public class CADArc : CADCircle
    {
        public double StartAngle { get; set; }

        public double EndAngle { get; set; }

        public DPoint StartPoint
        {
            get { return PointAt(StartAngle); }
        }

        public DPoint EndPoint
        {
            get { return PointAt(EndAngle); }
        }

        private DPoint PointAt(double angle)
        {
            double a = angle * Math.PI / 180.0;
            return new DPoint(Point.x + Radius * Math.Cos(a), Point.y + Radius * Math.Sin(a), Point.z);
        }

        public override EntityType EntType
        {
            get { return EntityType.Arc; }
        }
    }
}
