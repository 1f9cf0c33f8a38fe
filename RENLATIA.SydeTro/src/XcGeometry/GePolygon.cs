using System;
using System.Collections.Generic;

namespace RENLATIA.XcGeometry
{
    /// <summary>
    /// 多边形: a closed outline of points.
    /// </summary>
    [Serializable]
    public class GePolygon
    {
        public List<GePoint3d> Points { get; } = new List<GePoint3d>();
    }
}
