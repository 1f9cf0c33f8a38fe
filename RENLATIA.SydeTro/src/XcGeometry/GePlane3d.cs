using System;

namespace RENLATIA.XcGeometry
{
    /// <summary>
    /// Plane given by a point and a normal; the same plane as GePlane.
    /// </summary>
    [Serializable]
    public class GePlane3d : GePlane
    {
        public GePlane3d(GePoint3d origin, GeDirection3d normal) : base(origin, normal)
        {
        }
    }
}
