// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System;

namespace Autodesk.Revit.DB
{
    /// <summary>A circular arc: centre, radius, the X and Y directions of its plane, and the
    /// start and end angles measured from X towards Y.</summary>
    public class Arc : Curve
    {
        private Arc(XYZ center, double radius, double startAngle, double endAngle, XYZ xAxis, XYZ yAxis)
        {
            Center = center;
            Radius = radius;
            StartAngle = startAngle;
            EndAngle = endAngle;
            XDirection = xAxis.Normalize();
            YDirection = yAxis.Normalize();
        }

        public XYZ Center { get; }
        public double Radius { get; }
        public XYZ XDirection { get; }
        public XYZ YDirection { get; }
        public XYZ Normal => XDirection.CrossProduct(YDirection);
        public double StartAngle { get; }
        public double EndAngle { get; }

        public static Arc Create(XYZ center, double radius, double startAngle, double endAngle, XYZ xAxis, XYZ yAxis) =>
            new Arc(center, radius, startAngle, endAngle, xAxis, yAxis);

        /// <summary>The arc from end0 to end1 through pointOnArc.</summary>
        public static Arc Create(XYZ end0, XYZ end1, XYZ pointOnArc)
        {
            XYZ a = end0 - pointOnArc, b = end1 - pointOnArc;
            XYZ normal = a.CrossProduct(b);
            if (normal.IsZeroLength())
                throw new Autodesk.Revit.Exceptions.ArgumentsInconsistentException("The points are collinear.");
            XYZ center = pointOnArc + (b * a.DotProduct(a) - a * b.DotProduct(b)).CrossProduct(normal) / (2 * normal.DotProduct(normal));
            double radius = center.DistanceTo(end0);
            XYZ x = (end0 - center).Normalize();
            XYZ n = normal.Normalize();
            // Orient the plane so that the arc runs counter-clockwise from end0 through pointOnArc to end1.
            if (x.AngleOnPlaneTo((pointOnArc - center), n) > x.AngleOnPlaneTo((end1 - center), n)) n = -n;
            XYZ y = n.CrossProduct(x);
            return new Arc(center, radius, 0, x.AngleOnPlaneTo(end1 - center, n), x, y);
        }

        public override double Length => Radius * (EndAngle - StartAngle);
        protected override XYZ PointAt(double t) => PointAtAngle(StartAngle + (EndAngle - StartAngle) * t);
        private XYZ PointAtAngle(double angle) => Center + XDirection * (Radius * Math.Cos(angle)) + YDirection * (Radius * Math.Sin(angle));
        public override XYZ GetEndPoint(int index) => PointAtAngle(index == 0 ? StartAngle : EndAngle);

        public override Curve CreateTransformed(Transform transform) =>
            new Arc(transform.OfPoint(Center), Radius, StartAngle, EndAngle, transform.OfVector(XDirection), transform.OfVector(YDirection));
    }
}
