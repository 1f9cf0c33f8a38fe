using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.Common.Revit;
using RENLATIA.Common.RevitEx;
using DbStructure = Autodesk.Revit.DB.Structure;

namespace RENLATIA.Rebar.Model.Stair
{
    /// <summary>
    /// 钢筋算量楼梯平台类
    /// </summary>
    public class XcStairLanding
    {
        #region 公共属性

        /// <summary>
        /// 楼梯平台图元
        /// </summary>
        public Element StairLanding { get; set; }
         
        /// <summary>
        /// 楼梯平台面集合
        /// </summary>
        public List<PlanarFace> Faces { get; set; }
        /// <summary>
        /// 楼梯平台外轮廓集合
        /// </summary>
        public List<Line> Profiles { get; set; }
        /// <summary>
        /// 楼梯平台几何体
        /// </summary>
        public Solid StairLandingSolid { get; set; }
        /// <summary>
        /// 楼梯平台厚度
        /// </summary>
        public double Thickness { get; set; }

        #endregion

        #region 构造函数

        /// <summary>
        /// 钢筋算量楼梯平台类的构造函数
        /// </summary>
        /// <param name="element">楼梯平台图元</param>
        public XcStairLanding(Element element)
        {
            StairLanding = element;
            // For an element that is not a StairsLanding, only StairLanding is set. Faces,
            // Profiles and the solid stay null and Thickness stays 0.
            if (element is Autodesk.Revit.DB.Architecture.StairsLanding)
            {
                // Every geometry object is cast to Solid. Only planar faces whose normal passes
                // CheckDirection against BasisZ with mode 2 are kept.
                Faces = element.GetGeometryElement().SelectMany(o => ((Solid)o).Faces.OfType<PlanarFace>()).Where(o => XcLineUtilitys.CheckDirection(o.FaceNormal, XYZ.BasisZ, 2)).ToList();
                // Each edge curve of those faces is taken as Line; an edge that is not straight is
                // split into lines between the points of its tessellation.
                Profiles = Faces.Select(o => o.GetEdgesAsCurveLoops()).SelectMany(o => o.ToList()).SelectMany(o => o.SelectMany(l => l is Line ln ? new List<Line> { ln } : l.Tessellate().Zip(l.Tessellate().Skip(1), (p, q) => Line.CreateBound(p, q)).ToList()).ToList()).ToList();
                StairLandingSolid = element.GetSolidOfStairsLanding();
                Thickness = XcBuShiStair.GetStadLandThick((Autodesk.Revit.DB.Architecture.StairsLanding)element);
            }
        }
        #endregion

    }
}
