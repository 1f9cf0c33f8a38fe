// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// CreateTransformed keeps both radii and renormalizes the axes, so a scaling transform leaves
    /// the size unchanged, unlike the host.
    /// </summary>
    public class Ellipse : Curve
    {
        private Ellipse(XYZ center, double radiusX, double radiusY, XYZ xDirection, XYZ yDirection, double startParameter, double endParameter)
        {
            Center = center;
            RadiusX = radiusX;
            RadiusY = radiusY;
            XDirection = xDirection.Normalize();
            YDirection = yDirection.Normalize();
            StartParameter = startParameter;
            EndParameter = endParameter;
        }

        public XYZ Center { get; }
        public double RadiusX { get; }
        public double RadiusY { get; }
        public XYZ XDirection { get; }
        public XYZ YDirection { get; }
        public double StartParameter { get; }
        public double EndParameter { get; }

        /// <summary>The form of the host's 2016 to 2018 releases.</summary>
        public static Ellipse Create(XYZ center, double xRadius, double yRadius, XYZ xAxis, XYZ yAxis, double startParameter, double endParameter) =>
            new Ellipse(center, xRadius, yRadius, xAxis, yAxis, startParameter, endParameter);

        /// <summary>The form of the host's 2019 and later releases.</summary>
        public static Curve CreateCurve(XYZ center, double xRadius, double yRadius, XYZ xAxis, XYZ yAxis, double startParameter, double endParameter) =>
            Create(center, xRadius, yRadius, xAxis, yAxis, startParameter, endParameter);

        private XYZ PointAtAngle(double angle) => Center + XDirection * (RadiusX * Math.Cos(angle)) + YDirection * (RadiusY * Math.Sin(angle));
        protected override XYZ PointAt(double t) => PointAtAngle(StartParameter + (EndParameter - StartParameter) * t);
        public override XYZ GetEndPoint(int index) => PointAtAngle(index == 0 ? StartParameter : EndParameter);

        public override double Length
        {
            get
            {
                double length = 0;
                XYZ previous = PointAt(0);
                // Sums 1000 chords, a little short of the exact length the host gives.
                for (int i = 1; i <= 1000; i++)
                {
                    XYZ next = PointAt(i / 1000.0);
                    length += previous.DistanceTo(next);
                    previous = next;
                }
                return length;
            }
        }

        public override Curve CreateTransformed(Transform transform) =>
            new Ellipse(transform.OfPoint(Center), RadiusX, RadiusY, transform.OfVector(XDirection), transform.OfVector(YDirection), StartParameter, EndParameter);
    }
}
