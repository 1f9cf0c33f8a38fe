using Autodesk.Revit.DB;
using System.Runtime.CompilerServices;

namespace RENLATIA.Common.Model
{
    /// <summary>
    /// 图纸详图线端点
    /// </summary>
    public class XcDetailLinePoint
    {
        /// <summary>
        /// X坐标
        /// </summary>
        public double PointX { get; set; }
        /// <summary>
        /// Y坐标
        /// </summary>
        public double PointY { get; set; }
        /// <summary>
        /// Z坐标
        /// </summary>
        public double PointZ { get; set; }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcDetailLinePoint()
        {
        }
    }
}
