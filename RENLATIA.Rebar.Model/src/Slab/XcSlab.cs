using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.Model.Geometry;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Model.Slab
{
    /// <summary>
    /// 生成板配筋板对象
    /// </summary>
   public  class XcSlab: XcBaseSlab
    {
        /// <summary>
        /// 板图元
        /// </summary>
        public Floor Slab { get; set; }

        /// <summary>
        /// X方向暗梁标注
        /// </summary>
        public string XTempRebar { get; set; }

        /// <summary>
        /// Y方向暗梁标注
        /// </summary>
        public string YTempRebar { get; set; }
        /// <summary>
        /// 板马凳设置
        /// </summary>
        public string HorseStool { get; set; }
        /// <summary>
        /// 板拉筋设置
        /// </summary>
        public string SlabLaj { get; set; }

        /// <summary>
        /// 板计算配筋对象
        /// </summary>
        public XcCalSlab CalSettingInfo { get; set; }

        /// <summary>
        /// 板碰到的支座图元
        /// </summary>
        public List<Element> SupportElements { get; set; }

        /// <summary>
        /// 板的支座上表面集合
        /// </summary>
        public List<PlanarFace> AllSupportTopFaces { get; set; }

        /// <summary>
        /// 板节点计算配筋对象
        /// </summary>
        public XcNodeSlab NodeSettingInfo { get; set; }

        /// <summary>
        /// 板如果被包在圈梁或者柱子里面，那么忽略板内图元
        /// </summary>
        public Element SupportInSideSlab { get; set; }

        /// <summary>
        /// 板的洞口边线
        /// </summary>
        public List<Curve> SlabCaveCurves { get; set; }

        /// <summary>
        /// 生成板配筋板对象的构造函数
        /// </summary>
        public XcSlab()
        {
        }

        /// <summary>
        /// 生成板配筋板对象的构造函数
        /// </summary>
        /// <param name="elem">板图元</param>
        public XcSlab(Element elem) : base(elem)
        {
            Slab = elem as Floor;
            // The cover is the slab's 保护层厚度, 25 where it has none; the solid's faces up and down
            // are its top and bottom; its openings are those cut through it.
            Cover = elem.LookupParameter("保护层厚度")?.HasValue == true ? elem.LookupParameter("保护层厚度").AsInteger() : 25;
            ElemSolid = elem.GetSolid();
            TopFace = ElemSolid == null ? null : XcPlanUtilitys.GetTopFace(ElemSolid.Faces);
            BottomFace = ElemSolid == null ? null : XcPlanUtilitys.GetBottomFace(ElemSolid.Faces);
            SlabCaveCurves = new FilteredElementCollector(Doc).OfClass(typeof(Opening)).Cast<Opening>().Where(o => o.Host?.Id == Id)
                .SelectMany(o => o.BoundaryCurves.Cast<Curve>()).ToList();
            HasRoundCave = SlabCaveCurves.Any(o => o is Arc);
        }
    }
}
