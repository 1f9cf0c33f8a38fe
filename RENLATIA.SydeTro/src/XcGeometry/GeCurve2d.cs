using System;

namespace RENLATIA.XcGeometry
{
    /// <summary>
    /// 2D曲线段: a straight segment between two points of one plane.
    /// </summary>
    [Serializable]
    public class GeCurve2d
    {
        public GePoint3d StartPoint { get; private set; }
        public GePoint3d EndPoint { get; private set; }

        public GeCurve2d(GePoint3d startPoint, GePoint3d endPoint)
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
        }
    }
}
