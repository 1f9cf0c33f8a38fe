/*
 * Holds the placement and outline of a Gz column as settable members: the joined elements and
 * beams at top and bottom, section points, height, bottom face, levels with offsets and cover. It
 * does not derive from XcBaseElem, unlike XcBaseColumn, so it keeps its own doc field in place of
 * the inherited Doc and Id.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.Rebar.UI.ElemData.Dal;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Model.Column
{
    public class XcBaseGzColumn
    {
        public Document doc;//文档
        public XcJoinElems UpJoinElemnts { get; set; }//与柱顶部构件信息
        public XcJoinElems DownJoinElemnts { get; set; }//与柱底部构件信息
        public FamilyInstance UpJoinBeam { get; set; }//与柱顶部梁
        public FamilyInstance DownJoinBeam { get; set; }//与柱底部梁
        public List<XYZ> InnerPoints { get; set; }//轮廓线
        public double Height { get; set; }//高度
        public PlanarFace bottomFace { get; set; }//底部面
        public Level TopLevel { get; set; }//顶部标高
        public Level BottomLevel { get; set; }//底部标高

        public double TopOffset { get; set; }//顶部偏移量（以顶部标高为参考）(默认值：顶部板厚）
        public double BottomOffset { get; set; }//底部偏移量（以底部标高为参考）(默认值：-2000）

        public List<XYZ> SecEndPoints { get; set; }//截面端点
        public XYZ Location { get; set; }//定位点
        public double CoverThinck { get; set; }//保护层

        public XcBaseGzColumn(Element elem, XcUIBaseColumn myElem)
        {
            
        }
    }
}
