using System.Windows.Media.Media3D;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Rebar.R3D
{
    /// <summary>
    /// Points of the model as the 3D view draws them.
    /// </summary>
    public static class R3DPointExtensions
    {
        public static Point3D To3d(this GePoint3d point)
        {
            return new Point3D(point.X, point.Y, point.Z);
        }
    }
}
