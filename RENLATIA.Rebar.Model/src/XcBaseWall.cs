using Autodesk.Revit.DB;
using System.Collections.Generic;
using RENLATIA.Rebar.UI.ElemData;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.Model.Geometry;
using RENLATIA.Rebar.Model.Interface;

namespace RENLATIA.Rebar.Model
{
    /// <summary>
    /// 钢筋算量基础墙类
    /// </summary>
    public class XcBaseWall : XcBaseElem, IXcWall
    {
        #region 公共属性
        /// <summary>
        /// 当前墙
        /// </summary>
        public Wall Wall { get; set; }
        /// <summary>
        /// 墙对应的UI显示数据
        /// </summary>
        public XcUIWall UiWallInfo { get; set; }
        /// <summary>
        /// 墙的中心线
        /// </summary>
        public Curve LocationLine { get; set; }

        /// <summary>
        /// 墙的底部偏移量
        /// </summary>
        public double BottomOffset { get; set; }
        /// <summary>
        /// 墙的几何信息（未给出时按墙算出）
        /// </summary>
        public XcWallGeometry Gemotry
        {
            get => _gemotry ?? (_gemotry = GetGemotry());
            set => _gemotry = value;
        }

        private XcWallGeometry _gemotry;
        /// <summary>
        /// 墙的分段线段,这些线段可能在一条直线上
        /// </summary>
        public List<Line> lstSegmentLocalLine { get; set; }

        public string Category { get; set; }

        /// <summary>
        /// The bar info of a basement outer wall, which the basement-wall command gives; null for
        /// other walls.
        /// </summary>
        public BasementWallRebar BasementWallRebar { get; set; }
        #endregion


        #region 构造函数

        /// <summary>
        /// 基础墙类的构造函数
        /// </summary>
        /// <param name="elem">当前墙</param>
        public XcBaseWall(Element elem)
        {
            Wall = elem as Wall;
            Doc = elem.Document;
            Id = elem.Id;
            LocationLine = (elem.Location as LocationCurve)?.Curve;


            // The built-in parameters and the display names pair up by index. result[i] follows
            // that same order.
            var bbParamName = new BuiltInParameter[] { BuiltInParameter.ELEM_PARTITION_PARAM, BuiltInParameter.DOOR_NUMBER, BuiltInParameter.EDITED_BY, BuiltInParameter.WALL_STRUCTURAL_USAGE_PARAM, BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS };
            var strParamName = new string[] { "分区", "防火等级", "编辑者", "碱钢比", "保温系数" };
            var result = RENLATIA.Common.Revit.XcParameterUtilitys.GetStringParametersValue(elem, bbParamName, strParamName);

            // Only result[0] to result[3] are read here. The fifth value is fetched but not used
            // in this constructor.
            Name = result[0];
            Conc = result[1];
            Seismic = result[2];
            Cover = RENLATIA.Common.XcValidateEx.ToInt(result[3]);
            // Wall is null unless elem is a Wall, so any other element type throws here. The type
            // must also carry the named parameter.
            Category = Wall.WallType.LookupParameter("功能").AsValueString();
        }

        #endregion

        #region 钢筋算量使用

        /// <summary>
        /// 获取墙的几何尺寸
        /// </summary>
        /// <returns>墙的几何尺寸</returns>
        private XcWallGeometry GetGemotry()
        {

            // Bottom comes from the location line's start Z plus BottomOffset when a location line
            // is set. Otherwise it is the base constraint level's top elevation plus the wall base
            // offset.
            var geo = new XcWallGeometry
            {
                Thickness = Wall.Width,

                Height = Wall.get_Parameter(BuiltInParameter.WALL_USER_HEIGHT_PARAM).AsDouble(),
                BottomOfWall = LocationLine != null ? LocationLine.GetEndPoint(0).Z + BottomOffset : RENLATIA.Common.Revit.XcParameterUtilitys.GetParamValue<double>(Doc.GetElement(Wall.get_Parameter(BuiltInParameter.WALL_BASE_CONSTRAINT).AsElementId()), BuiltInParameter.ELEVATION_AT_TOP) + Wall.get_Parameter(BuiltInParameter.WALL_BASE_OFFSET).AsDouble(),
            };
            // Top is bottom plus the user height. For example, a bottom of 3.0 and a height of
            // 10.0 give a top of 13.0, in Revit internal feet.
            geo.TopOfWall = geo.BottomOfWall + geo.Height;
            return geo;
        }
        #endregion
    }
}
