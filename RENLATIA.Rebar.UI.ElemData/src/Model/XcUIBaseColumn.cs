using System;
using Autodesk.Revit.DB;
using RENLATIA.Common.Model;

namespace RENLATIA.Rebar.UI.ElemData.Model
{
    /// <summary>
    ///     XC-柱模型属性
    /// </summary>
    public class XcUIBaseColumn : XcUIBaseElem
    {
        /// <summary>
        /// The column base has only a parameterless constructor.
        /// </summary>
        public XcUIBaseColumn()
        {
        }

        /// <summary>
        ///     沿柱高度方向钢筋
        /// </summary>
        public string RebarJson { get; set; }

        /// <summary>
        ///     顶部标高
        /// </summary>
        public string UpLevel { get; set; }

        /// <summary>
        ///     底部标高
        /// </summary>
        public string DownLevel { get; set; }

        /// <summary>
        ///     顶部标高偏移
        /// </summary>
        public double UpOffset { get; set; }

        /// <summary>
        ///     底部标高偏移
        /// </summary>
        public double DownOffset { get; set; }

        /// <summary>
        ///     截面箍筋
        /// </summary>
        public string Stirrup { get; set; }

        /// <summary>
        ///     其它箍筋
        /// </summary>
        public string OtherStirrup { get; set; }

        /// <summary>
        ///     短柱设置
        /// </summary>
        public XcUIStem Stem { get; set; }

        /// <summary>
        ///     节点区箍筋
        /// </summary>
        public string NodeStirrup { get; set; }

        /// <summary>
        ///     顶部加密范围
        /// </summary>
        public string UpEncRange { get; set; }

        /// <summary>
        ///     底部加密范围
        /// </summary>
        public string DownEncRange { get; set; }

        /// <summary>
        ///     柱类型编辑
        /// </summary>
        public XcListViewValue ColumnType { get; set; }

        /// <summary>
        ///     截面编辑
        /// </summary>
        public XcListViewValue SectionEdit { get; set; }

        /// <summary>
        ///     宽度(b边)
        /// </summary>
        public double SecBSide { get; set; }

        /// <summary>
        ///     高度(h边)
        /// </summary>
        public double SecHSide { get; set; }

        /// <summary>
        ///     直角边筋
        /// </summary>
        public string Horns { get; set; }

        /// <summary>
        ///     b边筋
        /// </summary>
        public string BLongBar { get; set; }

        /// <summary>
        ///     h边筋
        /// </summary>
        public string HLongBar { get; set; }

        /// <summary>
        ///     段数
        /// </summary>
        public string NumOfSeg { get; set; }

        /// <summary>
        ///     全部纵筋
        /// </summary>
        public string AllLongBar { get; set; }

        /// <summary>
        ///     截面形状(矩形取h / 圆形取D)
        /// </summary>
        public string SecShape { get; set; }

        /// <summary>
        ///     圆柱直径范围
        /// </summary>
        public double Diameter { get; set; }

        /// <summary>
        ///     箍筋类型
        /// </summary>
        public string StirrupType { get; set; }

        /// <summary>
        ///     与梁连接情况
        /// </summary>
        public XcListViewValue JoinBar { get; set; }

        /// <summary>
        ///     纵筋、纵筋上下调整、锚固、搭接、特殊构造、构造标注及第2至5道箍筋（柱表 rebar_column_info 的列）
        /// </summary>
        public string MainBar { get; set; }

        public string LongitudinalBarAdjustedUp { get; set; }

        public string LongitudinalBarAdjustedBelow { get; set; }

        public string AnchoringOfReinforcingSteel { get; set; }

        public string LapSettings { get; set; }

        public string SpecialConstruction { get; set; }

        public string ConstructionLabel { get; set; }

        public string Stirrup2 { get; set; }

        public string Stirrup3 { get; set; }

        public string Stirrup4 { get; set; }

        public string Stirrup5 { get; set; }

        /// <summary>
        ///     柱配筋详图
        /// </summary>
        public XcColumnDetail ColumnDetail { get; set; }

        /// <summary>
        ///     箍筋的长度方向与偏移方向
        /// </summary>
        public XYZ StirrupXVector { get; set; }

        public XYZ StirrupYVector { get; set; }

        /// <summary>
        ///     上部与侧面箍筋的弯钩设置
        /// </summary>
        public XcStirrupHookSetting Upbh { get; set; } = new XcStirrupHookSetting();

        public XcStirrupHookSetting Cwght { get; set; } = new XcStirrupHookSetting();
    }
}
