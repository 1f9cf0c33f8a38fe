using System;
using RENLATIA.SydeTro.Rebar.Outline;

namespace RENLATIA.SydeTro.Beam.Round
{
    /// <summary>
    /// 圆形截面梁的配筋输入
    /// </summary>
    [Serializable]
    public class STBeamCRoundRIn : BeamRInput
    {
        /// <summary>
        /// 箍筋输入(直径与肢数)
        /// </summary>
        public OHoop HoopIn { get; set; }
    }
}
