using System;
using System.Collections.Generic;

namespace RENLATIA.XcFramework.STConfig
{
    /// <summary>
    /// Project-wide settings of the configuration tree (Root.ST.Project).
    /// </summary>
    [Serializable]
    public class STProjectConf
    {
        /// <summary>
        /// 项目箍筋: hoop diameters in pairs, each pair read as two diameters (HoopTable.InitAsDefault).
        /// </summary>
        public List<int> Hoops { get; set; } = new List<int>();
    }
}
