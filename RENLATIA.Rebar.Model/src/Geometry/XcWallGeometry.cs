/*
 * Wall geometry adds thickness, height, bottom and top elevations, a real location line and a flag
 * for how it is found, plus the real height. Only Thickness and Height are set by the constructor,
 * both to 0; RealLocationLine stays null until assigned.
 */
using Autodesk.Revit.DB;
using RENLATIA.Common;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.Rebar.Model.Geometry
{
    public class XcWallGeometry : XcElemGeometry
    {
        public double Thickness
        {
            get;
            set;
        }
        public double Height
        {
            get;
            set;
        }
        /// <summary>
        /// 墙底标高
        /// </summary>
        public double BottomOfWall { get; set; }
        /// <summary>
        /// 墙顶标高
        /// </summary>
        public double TopOfWall { get; set; }
        /// <summary>
        /// 有顶梁和没有顶梁的且有高度值的前提下获取墙的真实定位线
        /// </summary>
        public Line RealLocationLine
        {
            get;
            set;
        }

        /// <summary>
        /// 是否有顶梁且从顶向下计算墙的高度并按此高度计算墙的顶部标高确定真实定位线
        /// </summary>
        public bool IsBottomRealLocation
        {
            get;
            set;
        }
        /// <summary>
        /// 墙的真实高度
        /// </summary>
        public double RealHeight
        {
            // Kept apart from Height, so the two values may differ for the same wall.
            get;
            set;
        }

        public XcWallGeometry() : base()
        {
            Thickness = 0;
            Height = 0;
           
        }
    }
}
