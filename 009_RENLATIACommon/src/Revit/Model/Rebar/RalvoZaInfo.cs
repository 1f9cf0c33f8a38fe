using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RENLATIA.Common.Revit.Model.Rebar
{
    /// <summary>
    /// Bar information grouped with the number of bays it covers.
    /// </summary>
    public class RalvoZaInfo
    {
        public List<RalvoZaGeo> RebarGeos { get; set; }

        /// <summary>
        /// BayNum goes together with RalvoZaGeo.Bay.
        /// </summary>
        public int BayNum { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RalvoZaInfo()
        {
            RebarGeos = new List<RalvoZaGeo>();
            BayNum = 1;
        }

        /// <summary>
        /// 由一种钢筋的直径、根数、间距、原文和模型名称创建
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RalvoZaInfo(int diameter, int number, int spacing, string position, string modelName) : this()
        {
            RebarGeos.Add(new RalvoZaGeo { Diameter = diameter, Number = number, Spacing = spacing, Position = position, ModelName = modelName });
        }
    }
}
