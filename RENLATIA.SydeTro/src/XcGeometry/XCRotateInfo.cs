using System;

namespace RENLATIA.XcGeometry
{
    /// <summary>
    /// Rotation about an axis (angle, a point of the axis, its direction), with the last result
    /// that XCRotate or XCDeRotate wrote into it.
    /// </summary>
    [Serializable]
    public struct XCRotateInfo
    {
        public double Angle;
        public GePoint3d AxisPoint;
        public GeDirection3d AxisDir;
        public double X;
        public double Y;
        public double Z;

        public XCRotateInfo(double angle, GePoint3d axisPoint, GeDirection3d axisDir)
        {
            Angle = angle;
            AxisPoint = axisPoint;
            AxisDir = axisDir;
            X = 0;
            Y = 0;
            Z = 0;
        }
    }
}
