namespace RENLATIA.XcGeometry
{
    /// <summary>
    /// Rotates the point (x, y, z) about the axis of info and writes the result into info.
    /// </summary>
    public class XCRotate
    {
        public XCRotate(ref XCRotateInfo info, double x, double y, double z)
        {
            GePoint3d p = GeMatrix3d.Rotation(info.Angle, info.AxisDir, info.AxisPoint).Apply(new GePoint3d(x, y, z));
            info.X = p.X;
            info.Y = p.Y;
            info.Z = p.Z;
        }
    }
}
