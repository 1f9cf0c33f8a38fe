using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model.Geometry;

namespace RENLATIA.Rebar.Model
{
    /// <summary>
    /// 钢筋算量梁几何信息类
    /// </summary>
    public class XcBeamGeometry : XcElemGeometry
    {
        #region 公共属性
        /// <summary>
        /// 梁的截面高度
        /// </summary>
        public double H1 { get; set; }
        /// <summary>
        /// 梁的截面真高度
        /// </summary>
        public double H { get; set; }
        /// <summary>
        /// 梁的截面宽度
        /// </summary>
        public double B { get; set; }
        /// <summary>
        /// 梁的长度
        /// </summary>
        public double Length { get; set; }
        /// <summary>
        /// 梁的方向
        /// </summary>
        public XYZ Direction { get; set; }
        /// <summary>
        /// 梁的Y方向【如果是垂直构件，就是垂直方向】
        /// </summary>
        public XYZ DirectionOfY { get; set; }
        /// <summary>
        /// 梁的Z方向【如果是垂直构件，表示水平方向】
        /// </summary>
        public XYZ DirectionOfZ { get; set; }
        /// <summary>
        /// 梁的实际起点
        /// </summary>
        public XYZ RealStartPoint { get; set; }
        /// <summary>
        /// 梁的实际终点
        /// </summary>
        public XYZ RealEndPoint { get; set; }
        #endregion

    }
}
