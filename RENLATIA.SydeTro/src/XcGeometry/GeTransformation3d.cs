using System;

namespace RENLATIA.XcGeometry
{
    /// <summary>
    /// 变换. An affine transform held as a GeMatrix3d; FromCS and ToCS build the transform that
    /// carries the first coordinate system onto the second.
    /// </summary>
    [Serializable]
    public class GeTransformation3d
    {
        public GeMatrix3d matrix = GeMatrix3d.Identity;

        private GeMatrix3d _from = GeMatrix3d.Identity;
        private GeMatrix3d _to = GeMatrix3d.Identity;

        public GeTransformation3d()
        {
        }

        public GeTransformation3d(GeMatrix3d m)
        {
            matrix = m;
        }

        /// <summary>
        /// The matrix of the transform.
        /// </summary>
        public GeMatrix3d Transform
        {
            get { return matrix; }
        }

        /// <summary>
        /// Uniform scale factor (the length of the transformed unit X vector).
        /// </summary>
        public double Scaling
        {
            get { return matrix.VectorizeX().Length(); }
        }

        private static GeMatrix3d Placement(GeCoordinateSystem3d cs)
        {
            return GeMatrix3d.AlignCoordSys(cs.Location, cs.XDirection.GetAsVector3d(), cs.YDirection.GetAsVector3d(), cs.Direction.GetAsVector3d());
        }

        /// <summary>
        /// Sets the system the transform starts from.
        /// </summary>
        public void FromCS(GeCoordinateSystem3d cs)
        {
            _from = Placement(cs).Inverse();
            matrix = _to * _from;
        }

        /// <summary>
        /// Sets the system the transform carries onto.
        /// </summary>
        public void ToCS(GeCoordinateSystem3d cs)
        {
            _to = Placement(cs);
            matrix = _to * _from;
        }

        public static GeTransformation3d CreateScale(GePoint3d P, double S)
        {
            return new GeTransformation3d(GeMatrix3d.Scaling(S, P));
        }

        public static GeTransformation3d CreateRotation(GeAxis3d A, double angle)
        {
            return new GeTransformation3d(GeMatrix3d.Rotation(angle, A.Direction, A.Location));
        }

        public GePoint3d TransformPoint(GePoint3d p)
        {
            return matrix.Apply(p);
        }

        public GeVector3d TransformVector(GeVector3d v)
        {
            return matrix.ApplyToVector(v);
        }

        public GeAxis3d TransformAxis(GeAxis3d a)
        {
            return new GeAxis3d(matrix.Apply(a.Location), new GeDirection3d(matrix.ApplyToVector(a.Direction.GetAsVector3d())));
        }
    }
}
