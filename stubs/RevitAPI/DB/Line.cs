// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    public class Line : Curve
    {
        private readonly XYZ start;
        private readonly XYZ end;

        private Line(XYZ start, XYZ end, bool bound)
        {
            this.start = start;
            this.end = end;
            IsBound = bound;
        }

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            if (endpoint1.DistanceTo(endpoint2) < 1e-9)
                throw new Autodesk.Revit.Exceptions.ArgumentsInconsistentException("Curve length is too small.");
            return new Line(endpoint1, endpoint2, true);
        }

        public static Line CreateUnbound(XYZ origin, XYZ direction) => new Line(origin, origin + direction.Normalize(), false);

        public XYZ Origin => start;
        public XYZ Direction => (end - start).Normalize();
        public override double Length => start.DistanceTo(end);
        public override XYZ GetEndPoint(int index) => index == 0 ? start : end;
        protected override XYZ PointAt(double t) => start + (end - start) * t;

        protected override double NearestParameter(XYZ point)
        {
            XYZ span = end - start;
            double t = (point - start).DotProduct(span) / span.DotProduct(span);
            return IsBound ? System.Math.Max(0, System.Math.Min(1, t)) : t;
        }

        public override Curve CreateTransformed(Transform transform) =>
            new Line(transform.OfPoint(start), transform.OfPoint(end), IsBound);

        /// <summary>The line moved by offsetDist along Direction x referenceVector (outwards for a
        /// counter-clockwise loop about referenceVector).</summary>
        public Curve CreateOffset(double offsetDist, XYZ referenceVector) =>
            CreateTransformed(Transform.CreateTranslation(Direction.CrossProduct(referenceVector).Normalize() * offsetDist));
    }
}
