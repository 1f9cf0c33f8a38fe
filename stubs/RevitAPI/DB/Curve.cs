// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    /// <summary>A bounded curve: parameters run over [0, 1] of its length, as the normalized
    /// parameters of the host do; the raw parameter is the arc length from the start.</summary>
    public abstract class Curve : GeometryObject
    {
        public bool IsBound { get; protected set; } = true;
        public abstract double Length { get; }
        public double ApproximateLength => Length;

        public abstract XYZ GetEndPoint(int index);

        /// <summary>The point at a parameter: normalized over [0, 1], or else the length from the start.</summary>
        public XYZ Evaluate(double parameter, bool normalized) => PointAt(normalized ? parameter : parameter / Length);

        protected abstract XYZ PointAt(double normalizedParameter);
        public abstract Curve CreateTransformed(Transform transform);
        public abstract Curve CreateReversed();

        public double GetEndParameter(int index) => index == 0 ? 0 : Length;

        /// <summary>The nearest point on the curve, found by a fine sampling refined by bisection.</summary>
        public XYZ Project(XYZ point) => PointAt(NearestParameter(point));

        public double Distance(XYZ point) => Project(point).DistanceTo(point);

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
    }
}
