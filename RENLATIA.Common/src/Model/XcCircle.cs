/*
 * Holds a circle read from a drawing as a centre point, a radius and the name of its layer, set
 * either through the constructors or through the public setters.
 */
using Autodesk.Revit.DB;
using System.Runtime.CompilerServices;

namespace RENLATIA.Common.Model
{
    /// <summary>
    /// 圆类——存储系统族范圆
    /// </summary>
    public class XcCircle
    {
        /// <summary>
        /// Leaves Center and LayerName null and Radius 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcCircle() { }

        /// <summary>
        /// 由图纸中的圆创建：圆心（英尺）、半径与图层；图纸与其后两个数圆不保存
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcCircle(XYZ center, double radius, CADImport.CADPenTableItem layer, CADImport.CADImage cadImage, int number1, int number2)
        {
            Center = center;
            Radius = radius;
            // A null layer leaves LayerName null instead of throwing.
            LayerName = layer?.Name;
        }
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
