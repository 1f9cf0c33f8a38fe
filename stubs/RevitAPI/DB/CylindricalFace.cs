// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System;

namespace Autodesk.Revit.DB
{
    /// <summary>Part of a cylinder: u is the angle about Axis from the X radius, v the height
    /// along Axis from Origin; the face spans the given angle and height ranges.</summary>
    public class CylindricalFace : Face
    {
        private readonly double startAngle, endAngle, bottom, top;
        private readonly XYZ xRadius, yRadius;

        public CylindricalFace(XYZ origin, XYZ axis, XYZ xDirection, double radius, double startAngle, double endAngle, double bottom, double top)
        {
            Origin = origin;
            Axis = axis.Normalize();
            xRadius = xDirection.Normalize() * radius;
            yRadius = Axis.CrossProduct(xDirection.Normalize()) * radius;
            this.startAngle = startAngle; this.endAngle = endAngle; this.bottom = bottom; this.top = top;
        }

        public XYZ Origin { get; }
        public XYZ Axis { get; }

        /// <summary>The radius vectors: 0 along u = 0, 1 along u = π/2.</summary>
        public XYZ get_Radius(int index) => index == 0 ? xRadius : yRadius;

        public override XYZ Evaluate(UV @params) => Origin + xRadius * Math.Cos(@params.U) + yRadius * Math.Sin(@params.U) + Axis * @params.V;

        public override BoundingBoxUV GetBoundingBox() => new BoundingBoxUV(startAngle, bottom, endAngle, top);

        public override IntersectionResult Project(XYZ point)
        {
            XYZ offset = point - Origin;
            double v = Math.Max(bottom, Math.Min(top, offset.DotProduct(Axis)));
            double u = Math.Atan2(offset.DotProduct(yRadius.Normalize()), offset.DotProduct(xRadius.Normalize()));
            while (u < startAngle) u += 2 * Math.PI;
            while (u >= startAngle + 2 * Math.PI) u -= 2 * Math.PI;
            if (u > endAngle)
                u = (u - endAngle) < (startAngle + 2 * Math.PI - u) ? endAngle : startAngle;
            var uv = new UV(u, v);
            XYZ onFace = Evaluate(uv);
            return new IntersectionResult { XYZPoint = onFace, UVPoint = uv, Distance = onFace.DistanceTo(point) };
        }
    }
}
