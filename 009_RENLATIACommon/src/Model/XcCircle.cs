using Autodesk.Revit.DB;
using System.Runtime.CompilerServices;

namespace RENLATIA.Common.Model
{
    /// <summary>
    /// 圆类——存储系统族范圆
    /// </summary>
    public class XcCircle
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcCircle() { }
        /// <summary>
        /// 圆圆心坐标
        /// </summary>
        public XYZ Center { get; set; }
        /// <summary>
        /// 所在图层
        /// </summary>
        public string LayerName { get; set; }

        /// <summary>
        /// 半径
        /// </summary>
        public double Radius { get; set; }
    }
}
