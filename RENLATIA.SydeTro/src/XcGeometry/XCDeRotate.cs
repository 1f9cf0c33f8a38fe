namespace RENLATIA.XcGeometry
{
    /// <summary>
    /// Rotates the direction (x, y, z) by the angle of info about its axis direction (the axis
    /// point does not apply to a direction) and writes the result into info.
    /// </summary>
    public class XCDeRotate
    {
        public XCDeRotate(ref XCRotateInfo info, double x, double y, double z)
        {
            GeVector3d v = GeMatrix3d.Rotation(info.Angle, info.AxisDir, GePoint3d.Origin).ApplyToVector(new GeVector3d(x, y, z));
            info.X = v.X;
            info.Y = v.Y;
            info.Z = v.Z;
        }
    }
}
