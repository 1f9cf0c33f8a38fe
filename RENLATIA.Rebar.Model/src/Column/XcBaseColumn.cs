using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Common.Model;
using RENLATIA.Common.Revit.Model.Column;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.Model.Geometry;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Model.Column
{
    /// <summary>
    /// Shared model for every column kind. The subclasses add only constructors, so state and
    /// behaviour live here.
    /// </summary>
    public class XcBaseColumn :XcBaseElem
    {
        public FamilyInstance Column { get; set; }//柱子族实例

        public string ColumnType { get; set; }//柱子类型

        public string RebarJson { get; set; }//柱子钢筋设置Json

        /// <summary>
        /// This is a public field rather than a property, so it is skipped by any reflection or
        /// binding that looks only at properties.
        /// </summary>
        public XcNodeColumnAndWallColumn CurrentColumnNode;//当期柱子构件计算节点设置

        public XcCalColumnAndWallColumn CurrentColumnCalSetting;//柱子计算设置

        public XcCalMasonryStr GZColumnCalSetting;

        public List<XcLapSetting> CurrentLapSetting;//柱子钢筋部位设置

        public XcSettingInfo SeetingInfo;//柱子钢筋部位设置
        public XYZ Location { get; set; }//定位点

        /// <summary>
        /// lastLevel and nextLevel are kept separately from TopLevel and BottomLevel, so updating
        /// one pair does not update the other.
        /// </summary>
        public Level lastLevel;//下top层

        public Level nextLevel; //上top层

        public Level TopLevel { get; set; }//顶部标高

        public Level BottomLevel { get; set; }//底部标高

        public XcColumnShape Shape { get; set; }//柱子截面类型（矩形，圆形，异形）

        /// <summary>
        /// Only the arrangement that matches Shape is expected to be meaningful. The other two may
        /// stay null.
        /// </summary>
        public XcCircleRebarInfo CricleRebarInfo { get; set; }//圆形钢筋布置体系

        public XcRectangleRebarInfo RectangleRebarInfo { get; set; }//矩形钢筋布置体系

        public XcStrangeRebarInfo StrangeRebarInfo { get; set; }//异形钢筋布置体系

        public double TopOffset { get; set; }//顶部偏移量（以顶部标高为参考）(默认值：顶部板厚）

        /// <summary>
        /// A negative bottom offset puts the column base below BottomLevel.
        /// </summary>
        public double BottomOffset { get; set; }//底部偏移量（以底部标高为参考）(默认值：-2000）

        public XcColumnStyle Style { get; set; }//判断当前构件是普通还是梯形 （默认true 普通构件）

        public XcColumnGeometry Gemotry { get; set; }//柱子几何信息

        public string Catagory { get; set; }//柱子类型

        public FamilyInstance UpJoinColumn { get; set; }//柱子顶部柱子

        public FamilyInstance DownJoinColumn { get; set; }//柱子底部柱子

        public XcColumnDownElemntInfo ColumnDownElementInfo { get; set; }//获得柱子底部构件信息
       
        public Solid upColumnFamilySolid { get; set; }//上面标高处柱族实例的solid

        public Solid downColumnFamilySolid { get; set; }//下面标高处柱族实例的solid

        public Solid upColumnSolid { get; set; }//获取当前构件上方实际面数据

        public Solid downColumnSolid { get; set; }//获取当前构件下方实际面数据

        public Element UpJoinBeamorFloor { get; set; }//与柱顶部梁

        public Element DownJoinBeamorFloor { get; set; }//与柱底部梁

        /// <summary>
        /// These flags tell whether the column face matches the joined element face above or below.
        /// </summary>
        public bool IsEaqulUpFace { get; set; }//是否与顶部相等

        public bool IsEaqulDownFace { get; set; }//是否与底部相等

        public XcJoinElems UpJoinElemnts { get; set; }//与柱顶部构件信息

        public XcJoinElems DownJoinElemnts { get; set; }//与柱底部构件信息

        /// <summary>
        /// These are the slabs actually joined, kept apart from the up and down join summaries.
        /// </summary>
        public List<Element> JoinElemnets { get; set; }//板实际连接

        /// <summary>
        /// Parameterless constructor, which subclass constructors without an explicit base call
        /// fall back to.
        /// </summary>
        public XcBaseColumn()
        {
        }

        /// <summary>
        /// 柱子基类
        /// </summary>
        /// <param name="column">柱子族的实例</param>
        /// <param name="myElem">柱子族的参数</param>
        public XcBaseColumn(FamilyInstance column, UI.ElemData.Model.XcUIBaseColumn myElem)
        {
            
        }

        /// <summary>
        /// 柱子基类
        /// </summary>
        /// <param name="elem">转换族的实例</param>
        /// <param name="myElem">柱子族的参数</param>
        public XcBaseColumn(Element elem,UI.ElemData.Model.XcUIBaseColumn myElem)
        {
            Column = elem as FamilyInstance;
            Doc = elem.Document;
            Id = elem.Id;
            BottomLevel = Doc.GetElement(elem.get_Parameter(BuiltInParameter.FAMILY_BASE_LEVEL_PARAM).AsElementId()) as Level;
            TopLevel = Doc.GetElement(elem.get_Parameter(BuiltInParameter.FAMILY_TOP_LEVEL_PARAM).AsElementId()) as Level;
            BottomOffset = elem.get_Parameter(BuiltInParameter.FAMILY_BASE_LEVEL_OFFSET_PARAM).AsDouble();
            TopOffset = elem.get_Parameter(BuiltInParameter.FAMILY_TOP_LEVEL_OFFSET_PARAM).AsDouble();
        }

        /// <summary>
        /// The column joined at one end: i = 1 the one below (DownJoinColumn), any other i the one
        /// above (UpJoinColumn), as the flag of the node readers. The joined columns are found when
        /// the model is filled, so the shape does not change which one is held.
        /// </summary>
        public FamilyInstance GetJoinColumn(int i, XcColumnShape shape)
        {
            return i == 1 ? DownJoinColumn : UpJoinColumn;
        }

        /// <summary>
        /// The elements joined at one end (i = 1 below, else above), as the model holds them.
        /// </summary>
        public XcJoinElems GetJoinElems(int i)
        {
            return i == 1 ? DownJoinElemnts : UpJoinElemnts;
        }

        /// <summary>
        /// IXcColumn's solid and section queries; no job calls them, so they stay unfilled.
        /// </summary>
        public XcJoinElems GetElemsBySolid(int i)
        {
            throw new ApplicationException();
        }

        public XcSectionChange GetSection(int i, out PlanarFace face)
        {
            throw new ApplicationException();
        }
    }
}
