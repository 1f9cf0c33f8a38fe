// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System;

namespace Autodesk.Revit.DB
{
    /// <summary>An affine transform: the images of the three basis vectors and the origin.</summary>
    public class Transform
    {
        private Transform() { }

        public XYZ BasisX { get; set; } = XYZ.BasisX;
        public XYZ BasisY { get; set; } = XYZ.BasisY;
        public XYZ BasisZ { get; set; } = XYZ.BasisZ;
        public XYZ Origin { get; set; } = XYZ.Zero;

        public static Transform Identity => new Transform();

        public static Transform CreateTranslation(XYZ vector) => new Transform { Origin = vector };

        /// <summary>A rotation by angle about the line through origin along axis (right-hand rule).</summary>
        public static Transform CreateRotationAtPoint(XYZ axis, double angle, XYZ origin)
        {
            Transform rotation = CreateRotation(axis, angle);
            rotation.Origin = origin - rotation.OfVector(origin);
            return rotation;
        }

        public static Transform CreateRotation(XYZ axis, double angle)
        {
            XYZ u = axis.Normalize();
            double c = Math.Cos(angle), s = Math.Sin(angle);
            XYZ Rotate(XYZ v) => v * c + u.CrossProduct(v) * s + u * (u.DotProduct(v) * (1 - c));
            return new Transform { BasisX = Rotate(XYZ.BasisX), BasisY = Rotate(XYZ.BasisY), BasisZ = Rotate(XYZ.BasisZ) };
        }

        public XYZ OfVector(XYZ vector) => BasisX * vector.X + BasisY * vector.Y + BasisZ * vector.Z;
        public XYZ OfPoint(XYZ point) => Origin + OfVector(point);

        public Transform Multiply(Transform right) => new Transform
        {
            BasisX = OfVector(right.BasisX),
            BasisY = OfVector(right.BasisY),
            BasisZ = OfVector(right.BasisZ),
            Origin = OfPoint(right.Origin)
        };

        public static Transform operator *(Transform left, Transform right) => left.Multiply(right);
    }
}
