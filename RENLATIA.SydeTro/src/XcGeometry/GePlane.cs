using System;

namespace RENLATIA.XcGeometry
{
    /// <summary>
    /// 平面: an origin with unit X, Y and normal directions (normal = X cross Y).
    /// </summary>
    [Serializable]
    public class GePlane
    {
        public GePoint3d Origin { get; private set; }
        public GeDirection3d Normal { get; private set; }
        public GeDirection3d XDirection { get; private set; }
        public GeDirection3d YDirection { get; private set; }

        /// <summary>
        /// Plane through origin with the given normal; X and Y are chosen as in
        /// GeCoordinateSystem3d.
        /// </summary>
        public GePlane(GePoint3d origin, GeDirection3d normal)
        {
            GeCoordinateSystem3d cs = new GeCoordinateSystem3d(origin, normal);
            Origin = origin;
            Normal = normal;
            XDirection = cs.XDirection;
            YDirection = new GeDirection3d(normal.CrossProduct(cs.XDirection));
        }

        /// <summary>
        /// Plane through origin spanned by xAxis and yAxis; Y is made square to X.
        /// </summary>
        public GePlane(GePoint3d origin, GeDirection3d xAxis, GeDirection3d yAxis)
        {
            Origin = origin;
            XDirection = new GeDirection3d(xAxis.X, xAxis.Y, xAxis.Z);
            Normal = XDirection.CrossProduct(yAxis);
            YDirection = Normal.CrossProduct(XDirection);
        }

        /// <summary>
        /// Plane through three points: origin p1, X towards p2, p3 on the positive Y side.
        /// </summary>
        public GePlane(GePoint3d p1, GePoint3d p2, GePoint3d p3)
            : this(p1, new GeDirection3d(p1, p2), new GeDirection3d(p1, p3))
        {
        }

        /// <summary>
        /// The plane's own system: local coordinates to world.
        /// </summary>
        public GeTransformation3d AxisSystem
        {
            get
            {
                return new GeTransformation3d(GeMatrix3d.AlignCoordSys(Origin, XDirection.GetAsVector3d(), YDirection.GetAsVector3d(), Normal.GetAsVector3d()));
            }
        }

        /// <summary>
        /// Signed distance of p from the plane along the normal.
        /// </summary>
        public double DistanceTo(GePoint3d p)
        {
            return Origin.GetVectorTo(p).DotProduct(Normal.GetAsVector3d());
        }

        public bool IsOn(GePoint3d p)
        {
            return Math.Abs(DistanceTo(p)) <= GeTol.DTOL;
        }
    }
}
