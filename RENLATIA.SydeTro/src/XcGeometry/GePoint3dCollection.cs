using System;
using System.Collections.Generic;

namespace RENLATIA.XcGeometry
{
    /// <summary>
    /// 点集, filled by the intersection methods.
    /// </summary>
    [Serializable]
    public class GePoint3dCollection : List<GePoint3d>
    {
    }
}
