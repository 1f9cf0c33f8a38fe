// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System;

namespace Autodesk.Revit.DB
{
    public class UV
    {
        public UV(double u, double v) { U = u; V = v; }

        public double U { get; }
        public double V { get; }

        public double GetLength() => Math.Sqrt(U * U + V * V);
        public double DistanceTo(UV source) => (this - source).GetLength();

        public static UV operator +(UV left, UV right) => new UV(left.U + right.U, left.V + right.V);
        public static UV operator -(UV left, UV right) => new UV(left.U - right.U, left.V - right.V);
        public static UV operator *(UV left, double value) => new UV(left.U * value, left.V * value);
        public static UV operator /(UV left, double value) => new UV(left.U / value, left.V / value);

        public override string ToString() => $"({U}, {V})";
    }
}
