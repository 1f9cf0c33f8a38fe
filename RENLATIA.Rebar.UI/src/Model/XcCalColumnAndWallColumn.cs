/*
 * A settings model for column and wall-column rebar calculation, shown in an Xceed WPF
 * PropertyGrid, where attributes set each row's category, caption, order and choice list.
 * Properties are grouped into common settings, structural column and concealed column; a fourth
 * category is ordered but holds no rows in this class. When the inherited FaBurName property
 * raises a change, a fixed table copies the entries returned by PropertyComboBoxHelper into up to
 * ten named properties, and SetValue runs the same copy on demand. Two plain classes mirror the
 * common and concealed-column groups, typing the choice fields as XcComBoxInfo instead of string.
 */
using System.Windows;
using System.ComponentModel;

using RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyIItemsSource;

using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

using RENLATIA.Rebar.UI.Model.DataModel;
using RENLATIA.Rebar.UI.ElemData.NewPropertyModel;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// Xceed sorts categories by these numbers rather than by where properties are declared, giving
    /// common settings, structural column, concealed column, then construction column.
    /// </summary>
    [CategoryOrder("公共设置项", 0)]
    [CategoryOrder("结构柱", 1)]
    [CategoryOrder("暗柱", 2)]
    [CategoryOrder("构造柱", 3)]

    public class XcCalColumnAndWallColumn : XcCalValueChange
    {
        /// <summary>
        /// The setting groups the settings window lists for this member type (not rows of the
        /// member type's own grid).
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public XcCommonRebarSetting XcCommonRebarSetting { get; set; } = new XcCommonRebarSetting();
        /// <summary>
        /// Browsable(false) keeps this group object and the two after it off the grid rows, and
        /// each starts as a new instance, so none is null after construction.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public XcConcealedColumn XcConcealedColumn { get; set; } = new XcConcealedColumn();
        [System.ComponentModel.Browsable(false)]
        public XcConstructionColumn XcConstructionColumn { get; set; } = new XcConstructionColumn();
        [System.ComponentModel.Browsable(false)]
        public XcStructuralColumn XcStructuralColumn { get; set; } = new XcStructuralColumn();

        /// <summary>
        /// The subscription made here lasts for the whole life of the instance, so a scheme change
        /// applies the mapping without callers having to call SetValue.
        /// </summary>
        public XcCalColumnAndWallColumn()
        {
            // The handler is attached to the event inherited from XcCalValueChange, which is
            // raised with the changed property's name.
            base.PropertyChanged += (s, e) =>
            {
                // Only a FaBurName change triggers the mapping, so the property assignments it
                // makes cannot trigger it again.
                switch (e.PropertyName)
                {
                    case "FaBurName"://方案
                        // The first argument is passed as the fixed value 1, and the returned
                        // collection is indexed by position in the switch below.
                        var caljg = RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyComboBox.PropertyComboBoxHelper.GetPropertyComboBoxInfo(1, FaBurName);
                        // The loop walks the names listed in jsonProperty.propertyComboboxInfos,
                        // so a property is updated only if its name appears there, and names with
                        // no case are ignored. For example, if the list holds only "LapMiss" and
                        // "Ljzdwgjd", LapMiss gets caljg[0], Ljzdwgjd gets caljg[3], and every
                        // other property keeps its value.
                        for (int i = 0; i < jsonProperty.propertyComboboxInfos.Count; i++)
                        {
                            switch (jsonProperty.propertyComboboxInfos[i].Name)
                            {
                                // Each name maps to a fixed position from 0 to 9. That position
                                // must exist in caljg whenever the name is listed, or the indexer
                                // fails.
                                case "LapMiss":
                                    LapMiss = caljg[0];
                                    break;
                                case "ColumnLapIsEnc":
                                    ColumnLapIsEnc = caljg[1];
                                    break;
                                case "Ljqdwgjd":
                                    Ljqdwgjd = caljg[2];
                                    break;
                                case "Ljzdwgjd":
                                    Ljzdwgjd = caljg[3];
                                    break;
                                // Positions 4 to 6 fill concealed-column properties, so one scheme
                                // lookup sets rows in both the common and concealed-column
                                // categories.
                                case "VerLongBarLapLenght":
                                    VerLongBarLapLenght = caljg[4];
                                    break;
                                case "LongBarLapStirrupDis_an":
                                    LongBarLapStirrupDis_an = caljg[5];
                                    break;
                                case "TopAncCalStartP":
                                    TopAncCalStartP = caljg[6];
                                    break;
                                case "ColumnStirrupCalType":
                                    ColumnStirrupCalType = caljg[7];
                                    break;
                                case "ColumnStirrupHookAngle":
                                    ColumnStirrupHookAngle = caljg[8];
                                    break;
                                // Position 9 fills the structural-column LapStirrupDis, a
                                // different property from the concealed-column
                                // LongBarLapStirrupDis_an at position 5.
                                case "LongBarLapStirrupDis":
                                    LongBarLapStirrupDis = caljg[9];
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                    default:
                        break;
                }
            };
        }

        /// <summary>
        /// Runs the same scheme-to-property copy as the FaBurName handler, for the current
        /// FaBurName, without waiting for a change. The handler does not call this method, so the
        /// name-to-position tables in the two copies must be kept identical.
        /// </summary>
        public void SetValue()
        {
            // Reads FaBurName as it is now, so the result depends on the scheme set before the
            // call.
            var caljg = RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyComboBox.PropertyComboBoxHelper.GetPropertyComboBoxInfo(1, FaBurName);
            for (int i = 0; i < jsonProperty.propertyComboboxInfos.Count; i++)
            {
                switch (jsonProperty.propertyComboboxInfos[i].Name)
                {
                    case "LapMiss":
                        LapMiss = caljg[0];
                        break;
                    case "ColumnLapIsEnc":
                        ColumnLapIsEnc = caljg[1];
                        break;
                    case "Ljqdwgjd":
                        Ljqdwgjd = caljg[2];
                        break;
                    case "Ljzdwgjd":
                        Ljzdwgjd = caljg[3];
                        break;
                    case "VerLongBarLapLenght":
                        VerLongBarLapLenght = caljg[4];
                        break;
                    case "LongBarLapStirrupDis_an":
                        LongBarLapStirrupDis_an = caljg[5];
                        break;
                    case "TopAncCalStartP":
                        TopAncCalStartP = caljg[6];
                        break;
                    case "ColumnStirrupCalType":
                        ColumnStirrupCalType = caljg[7];
                        break;
                    case "ColumnStirrupHookAngle":
                        ColumnStirrupHookAngle = caljg[8];
                        break;
                    case "LongBarLapStirrupDis":
                        LongBarLapStirrupDis = caljg[9];
                        break;
                    default:
                        break;
                }
            }
        }
        #region 公共设置项

        #region 精确位置框

        /// <summary>
        /// The same type is used for the property and its Editor, so the grid edits this row with
        /// XcColumnStirrupNum's own editor.
        /// </summary>
        [Category("公共设置项")]
        [DisplayName("柱-墙柱在基础插筋锚固区内的箍筋数量")]
        [Description("按指定根数排布输入格式：“根数”或“根数+级别+直径”，如4A10；按指定间距排布输入格式：“间距”" +
            "或“级别+直径+间距”，如A10@500；级别直径为空时取柱箍筋。来源16G101-3第66页。")]
        [Editor(typeof(XcColumnStirrupNum), typeof(XcColumnStirrupNum))]
        [PropertyOrder(0)]
        public XcColumnStirrupNum ColumnAncStirrupCount { get; set; }

        [Category("公共设置项")]
        [DisplayName("梁（板）上柱-墙柱在插筋锚固区内的箍筋数量")]
        [Description("按指定根数排布输入格式：“根数”或“根数+级别+直径”，如4A10；按指定间距排布输入格式：“间距”" +
            "或“级别+直径+间距”，如A10@500；级别直径为空时取柱箍筋。来源16G101-1第65页。")]
        [Editor(typeof(XcColumnStirrupNum), typeof(XcColumnStirrupNum))]
        [PropertyOrder(1)]
        public XcColumnStirrupNum BeamAncStirrupCount { get; set; }


        
        /// <summary>
        /// Kept as free text, so the input formats listed in Description are not checked by this
        /// model.
        /// </summary>
        [Category("公共设置项")]
        [DisplayName("柱-墙柱第一个箍筋距楼板面的距离")]
        [Description("输入格式：具体整数或s（s为加密间距）或s-bhc（bhc为保护层）或s-[1,100]整数。来源16G101-3第66页。")]
        [PropertyOrder(2)]
        public string ColumnFirstStirrupDis { get; set; }


        #endregion

        #region 图集选择框

        /// <summary>
        /// ItemsSource supplies this row's drop-down choices. The value is stored as a string and
        /// is also overwritten from scheme position 7.
        /// </summary>
        [Category("公共设置项")]
        [DisplayName("柱-墙柱箍筋根数计算方式")]
        [Description("构件说明暂无")]
        [Editor(typeof(RoundItemsSource), typeof(RoundItemsSource))]
        [PropertyOrder(3)]
        [ItemsSource(typeof(RoundItemsSource))]
        public string ColumnStirrupCalType { get; set; }

        [Category("公共设置项")]
        [DisplayName("柱-墙柱箍筋弯钩角度")]
        [Description("提供三种选择")]
        [Editor(typeof(DegreeItemsSource), typeof(DegreeItemsSource))]
        [PropertyOrder(4)]
        [ItemsSource(typeof(DegreeItemsSource))]
        public string ColumnStirrupHookAngle { get; set; }

        [Category("公共设置项")]
        [DisplayName("柱-墙柱纵筋搭接接头错开百分率")]
        [Description("提示：提供四种选择，修改此项会影响钢筋的搭接长度，选择0或者按00G101计算" +
            "。来源16G101-1第59页和来源00G101-1第25页。")]
        [Editor(typeof(PercentItemsSource), typeof(PercentItemsSource))]
        [PropertyOrder(5)]
        [ItemsSource(typeof(PercentItemsSource))]
        public string LapMiss { get; set; }

        [Category("公共设置项")]
        [DisplayName("柱-墙柱搭接部位箍筋加密")]
        [Description("提供两种选择")]
        [Editor(typeof(TrueAndFalseItemsSource), typeof(TrueAndFalseItemsSource))]
        [PropertyOrder(6)]
        [ItemsSource(typeof(TrueAndFalseItemsSource))]
        public string ColumnLapIsEnc { get; set; }


        [Category("公共设置项")]
        [DisplayName("柱-墙柱拉筋起点弯钩角度")]
        [Description("构件说明暂无")]
        [Editor(typeof(DegreeItemsSource), typeof(DegreeItemsSource))]
        [PropertyOrder(7)]
        [ItemsSource(typeof(DegreeItemsSource))]
        public string Ljqdwgjd { get; set; }


        [Category("公共设置项")]
        [DisplayName("柱-墙柱拉筋终点弯钩角度")]
        [Description("构件说明暂无")]
        [Editor(typeof(DegreeItemsSource), typeof(DegreeItemsSource))]
        [PropertyOrder(8)]
        [ItemsSource(typeof(DegreeItemsSource))]
        public string Ljzdwgjd { get; set; }

        /// <summary>
        /// Ljwgwz is missing from the scheme table, so a FaBurName change leaves this setting as it
        /// is.
        /// </summary>
        [Category("公共设置项")]
        [DisplayName("柱-墙柱拉筋弯钩位置")]
        [Description("设置拉筋弯钩的位置,提供两种选择：纵筋外皮、箍筋外皮")]
        [Editor(typeof(LajPositionItemsSource), typeof(LajPositionItemsSource))]
        [PropertyOrder(9)]
        [ItemsSource(typeof(LajPositionItemsSource))]
        public string Ljwgwz { get; set; }
        #endregion

        #endregion

        #region 结构柱相关

        #region 精确位置框

        /// <summary>
        /// This row has no Editor attribute, so how it is edited depends on the grid's handling of
        /// XcPopupBoxInfo.
        /// </summary>
        [Category("结构柱")]
        [DisplayName("柱基础插筋弯折长度")]
        [Description("输入格式：具体数值或数值*d（d为纵筋直径）或数值*lae（labe）。来源16G101-3第66页。该项也用于梁（板）" +
            "上柱的插筋计算设置。")]
        [PropertyOrder(1)]
        public XcPopupBoxInfo IntoBaseLenght { get; set; }

        [Category("结构柱")]
        [DisplayName("抗震柱纵筋露出长度")]
        [Description("输入格式：具体数值或数值*d（d为纵筋直径）或Hn/数值（Hn为层净高）。来源16G101-1第63页。")]
        [PropertyOrder(2)]
        public XcPopupBoxInfo SeiLongBarOutLenght { get; set; }

        /// <summary>
        /// This row has no ItemsSource, so it is typed freely in the grid. A scheme change still
        /// overwrites it from position 9.
        /// </summary>
        [Category("结构柱")]
        [DisplayName("纵筋搭接范围箍筋间距")]
        [Description("提供两种选择也可以直接输入，数值*d（d为纵筋直径）或具体数值或s/数值（s为加密间距）。来源16G101-1第59页。")]
        [PropertyOrder(3)]
        public string LongBarLapStirrupDis { get; set; }

        [Category("结构柱")]
        [DisplayName("不变截面上柱多出的钢筋锚固")]
        [Description("输入格式：数值*lae（labe）（lae为锚固长度，labe为基本锚固长度）或数值*d（单位纵筋直径）或具体数值。" +
            "来源16G101-1第63页）")]
        [PropertyOrder(4)]
        public string NoSecUpBarMoreBarAnc { get; set; }

        [Category("结构柱")]
        [DisplayName("不变截面下柱多出的钢筋锚固")]
        [Description("输入格式：数值*lae（labe）（lae为锚固长度，labe为基本锚固长度）或数值*d（单位纵筋直径）或具体数值。" +
            "来源16G101-1第63页")]
        [PropertyOrder(5)]
        public string NoSecDownBarMoreBarAnc { get; set; }

        #endregion

        #region 图集选择框

        /// <summary>
        /// PropertyOrder 0 places this row first in the structural-column category, even though it
        /// is declared after the properties ordered 1 to 5.
        /// </summary>
        [Category("结构柱")]
        [DisplayName("柱纵筋深入基础锚固形式")]
        [Description("该项设置仅针对矩形柱且基础插筋节点为节点一、节点二、节点三、节点四、节点六时有效。")]
        [Editor(typeof(ZzjsrjcmgxsItemsSource), typeof(ZzjsrjcmgxsItemsSource))]
        [PropertyOrder(0)]
        [ItemsSource(typeof(ZzjsrjcmgxsItemsSource))]
        public string IntoBaseType { get; set; }

        #endregion

        #region 弹框输入

        [Category("结构柱")]
        [DisplayName("箍筋加密区设置")]
        [Description("构件说明暂无")]
        [PropertyOrder(6)]
        public XcPopupBoxInfo StirrupEncSetting { get; set; }

        #endregion

        #region 扩展

        /// <summary>
        /// A string row whose choices come from TrueAndFalseItemsSource, like ColumnLapIsEnc in the
        /// common group.
        /// </summary>
        [Category("结构柱")]
        [DisplayName("核心箍是否加密")]
        [Description("构件说明暂无")]
        [Editor(typeof(TrueAndFalseItemsSource), typeof(TrueAndFalseItemsSource))]
        [ItemsSource(typeof(TrueAndFalseItemsSource))]
        [PropertyOrder(7)]
        public string Hxgsfjm { get; set; }


        [Category("结构柱")]
        [DisplayName("核心箍配筋信息")]
        [Description("构件说明暂无")]
        [PropertyOrder(8)]
        public string Hxgpjxx { get; set; }
        #endregion

        #endregion

        #region 暗柱

        #region 精确位置框

        /// <summary>
        /// The _an suffix separates this concealed-column setting from the structural-column
        /// IntoBaseLenght, which has the same shape and type.
        /// </summary>
        [Category("暗柱")]
        [DisplayName("暗柱、端柱基础插筋弯折长度")]
        [Description("输入格式：具体数值或数值*d（d为纵筋直径）或数值*lae（labe）。来源16G101-3第65页。")]
        [PropertyOrder(0)]
        public XcPopupBoxInfo IntoBaseLenght_an { get; set; }

        [Category("暗柱")]
        [DisplayName("抗震暗柱、端柱纵筋露出长度")]
        [Description("输入格式：具体数值或数值*d（d为纵筋直径）。来源16G101-1第73页")]
        [PropertyOrder(1)]
        public XcPopupBoxInfo SeiLongBarOutLenght_an { get; set; }
        #endregion

        #region 图集选择框

        /// <summary>
        /// Overwritten from scheme position 4 when FaBurName changes. Description gives the lap
        /// length and stagger distance that each choice implies.
        /// </summary>
        [Category("暗柱")]
        [DisplayName("暗柱-端柱垂直钢筋搭接长度")]
        [Description("当选择按墙柱计算（按搭接错开百分率计算时），搭接长度为lle，错开距离为0.3lle。来源于16G101-1第73页。当选择按墙身计算（按平法图集计算）时，搭接长度为1.2lae，错开距离为500。来源于16G101-1第73页。")]
        [Editor(typeof(AzdzczgjdjcdItemsSource), typeof(AzdzczgjdjcdItemsSource))]
        [ItemsSource(typeof(AzdzczgjdjcdItemsSource))]
        [PropertyOrder(2)]
        public string VerLongBarLapLenght { get; set; }

        [Category("暗柱")]
        [DisplayName("暗柱-纵筋搭接范围箍筋间距")]
        [Description("提供两种选择也可以直接输入，数值*d（d为纵筋直径）或具体数值或s/数值（s为加密间距）。来源16G101-1第59页。")]
        [Editor(typeof(AzzjdjfwgjjjItemsSource), typeof(AzzjdjfwgjjjItemsSource))]
        [ItemsSource(typeof(AzzjdjfwgjjjItemsSource))]
        [PropertyOrder(3)]
        public string LongBarLapStirrupDis_an { get; set; }


        [Category("暗柱")]
        [DisplayName("暗柱-端柱顶部锚固计算起点")]
        [Description("提供两种选择")]
        [Editor(typeof(AzdzdbmgjsqdItemsSource), typeof(AzdzdbmgjsqdItemsSource))]
        [ItemsSource(typeof(AzdzdbmgjsqdItemsSource))]
        [PropertyOrder(4)]
        public string TopAncCalStartP { get; set; }

        #endregion

        #endregion
    }

    /// <summary>
    /// Holds the common-settings fields without Category, Editor or ItemsSource attributes. It has
    /// no Ljwgwz and no link to the grid model, and nothing here copies values between the two
    /// classes.
    /// </summary>
    public class XcCalColumnAndWallColumnCommon
    {
        /// <summary>
        /// The constructor does nothing, so every property starts at its default and reference
        /// types start as null.
        /// </summary>
        public XcCalColumnAndWallColumnCommon()
        {
        }

        /// <summary>
        /// The body is empty, so calling it changes nothing.
        /// </summary>
        public void SetValue()
        {
        }

        #region 公共设置项

        #region 精确位置框

        /// <summary>
        /// The property types match the editable model, so stirrup counts carry over as
        /// XcColumnStirrupNum and the floor distance as string.
        /// </summary>
        [DisplayName("柱-墙柱在基础插筋锚固区内的箍筋数量")]
        public XcColumnStirrupNum ColumnAncStirrupCount { get; set; }

        [DisplayName("梁（板）上柱-墙柱在插筋锚固区内的箍筋数量")]
        public XcColumnStirrupNum BeamAncStirrupCount { get; set; }

        [DisplayName("柱-墙柱第一个箍筋距楼板面的距离")]
        public string ColumnFirstStirrupDis { get; set; }

        #endregion

        #region 图集选择框

        /// <summary>
        /// Choice fields here are XcComBoxInfo, whereas the grid model stores the same settings as
        /// plain strings.
        /// </summary>
        [DisplayName("柱-墙柱箍筋根数计算方式")]
        public XcComBoxInfo ColumnStirrupCalType { get; set; }

        [DisplayName("柱-墙柱箍筋弯钩角度")]
        public XcComBoxInfo ColumnStirrupHookAngle { get; set; }

        [DisplayName("柱-墙柱纵筋搭接接头错开百分率")]
        public XcComBoxInfo LapMiss { get; set; }

        [DisplayName("柱-墙柱搭接部位箍筋加密")]
        public XcComBoxInfo ColumnLapIsEnc { get; set; }


        [DisplayName("柱-墙柱拉筋起点弯钩角度")]
        public XcComBoxInfo Ljqdwgjd { get; set; }


        [DisplayName("柱-墙柱拉筋终点弯钩角度")]
        public XcComBoxInfo Ljzdwgjd { get; set; }

        #endregion

        #endregion

    }

    /// <summary>
    /// Mirrors the concealed-column group of XcCalColumnAndWallColumn, with the same property names
    /// and XcComBoxInfo in place of the string choice fields. Its constructor and SetValue are
    /// empty.
    /// </summary>
    public class XcCalWallColumn
    {
        public XcCalWallColumn()
        {
        }

        public void SetValue()
        {
        }

        #region 暗柱

        #region 精确位置框

        [DisplayName("暗柱、端柱基础插筋弯折长度")]
        public XcPopupBoxInfo IntoBaseLenght_an { get; set; }

        [DisplayName("抗震暗柱、端柱纵筋露出长度")]
        public XcPopupBoxInfo SeiLongBarOutLenght_an { get; set; }
        #endregion

        #region 图集选择框

        /// <summary>
        /// Carries the same DisplayName as the grid's VerLongBarLapLenght, so a row matched by
        /// caption pairs with the value that scheme position 4 fills there.
        /// </summary>
        [DisplayName("暗柱-端柱垂直钢筋搭接长度")]

        public XcComBoxInfo VerLongBarLapLenght { get; set; }

        [DisplayName("暗柱-纵筋搭接范围箍筋间距")]

        public XcComBoxInfo LongBarLapStirrupDis_an { get; set; }


        [DisplayName("暗柱-端柱顶部锚固计算起点")]

        public XcComBoxInfo TopAncCalStartP { get; set; }


        #endregion

        #endregion
    }

}
