/*
 * A serializable data holder for one load: an SID, a load type string, force components Fx, Fy and
 * Fz, and the load case it belongs to, with no behavior of its own.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Utils;
using RENLATIA.SydeTro.XcAttributes;

namespace RENLATIA.SydeTro.Load
{
    /// <summary>
    /// 荷载
    /// </summary>
    [Serializable]
    public class Load
    {
        public string SID { get; set; }
        public string LoadType { get; set; }
        public double Fx { get; set; }
        public double Fy { get; set; }
        public double Fz { get; set; }

        /// <summary>
        /// 荷载工况
        /// </summary>
        public LoadCase LoadCase { get; set; }
    }
}
