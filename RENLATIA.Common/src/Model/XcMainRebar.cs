using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RENLATIA.Common.Model
{
    /// <summary>
    /// 主筋实体
    /// </summary>
    public class XcMainRebar
    {
        /// <summary>
        /// 钢筋符号
        /// </summary>
        public string RebarType { get; set; }

        /// <summary>
        /// 钢筋直径
        /// </summary>
        public int Diameter { get; set; }

        /// <summary>
        /// 钢筋根数
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// 钢筋描述
        /// </summary>
        public string Describ { get; set; }

        /// <summary>
        /// 钢筋全局坐标
        /// </summary>
        public List<XYZ> Points { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcMainRebar()
        {
            // Points start empty; the other fields keep their defaults.
            Points = new List<XYZ>();
        }
    }
}
