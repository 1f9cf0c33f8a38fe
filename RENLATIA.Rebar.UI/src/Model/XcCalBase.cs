
/*
 * Holds the foundation rebar calculation settings as string properties shown by an Xceed WPF
 * PropertyGrid. The class-level CategoryOrder attributes fix the order of six categories. Each
 * property's Category, PropertyOrder, DisplayName and Description decide where its row sits and
 * what text it shows. Rows with an ItemsSource attribute get a drop-down filled from the named
 * source type, and the rest are edited as plain text. None of the string properties has an
 * initializer, so each starts as null until something assigns it, while the six setting-group
 * objects are built with the instance and hidden from the grid. This class does not parse or check
 * any entered string.
 */
using System;

using RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyIItemsSource;

using RENLATIA.Rebar.UI.Model.DataModel;

using cdf = System.ComponentModel;

namespace RENLATIA.Rebar.UI.Model
{

    /// <summary>
    /// 计算基类类
    /// </summary>
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.CategoryOrder("公共设置项", 0)]
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.CategoryOrder("条形基础", 1)]
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.CategoryOrder("独立基础", 2)]
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.CategoryOrder("筏形基础", 3)]
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.CategoryOrder("桩承台", 4)]
    [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.CategoryOrder("柱墩", 5)]
    public class XcCalBase : XcCalValueChange
    {
        /// <summary>
        /// The setting groups the settings window lists for this member type (not rows of the
        /// member type's own grid).
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public XcCommonRebarSetting XcCommonRebarSetting { get; set; } = new XcCommonRebarSetting();
        /// <summary>
        /// Browsable(false) keeps this group out of the grid's rows. Its initializer builds a fresh
        /// instance for every XcCalBase, so it is non-null after construction unless a caller later
        /// assigns null.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public XcDirectBaseSetting XcDirectBaseSetting { get; set; } = new XcDirectBaseSetting();
        /// <summary>
        /// Hidden from the grid the same way as the groups above it and created eagerly. Each
        /// XcCalBase owns its own instance, not a shared one.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public XcSeparateBaseSetting XcSeparateBaseSetting { get; set; } = new XcSeparateBaseSetting();
        /// <summary>
        /// Another hidden group object created with the instance. Replacing it through the public
        /// setter swaps the whole object rather than copying values into the old one.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public XcMatBaseSetting XcMatBaseSetting { get; set; } = new XcMatBaseSetting();
        /// <summary>
        /// Hidden group created with the instance. Because it is Browsable(false), its values never
        /// appear among the category rows declared below.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public XcCaissonBaseSetting XcCaissonBaseSetting { get; set; } = new XcCaissonBaseSetting();
        /// <summary>
        /// Last of the hidden group objects. Like the others it is created eagerly, so reading it
        /// right after construction needs no null check.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public XcColunmBaseSetting XcColunmBaseSetting { get; set; } = new XcColunmBaseSetting();


        /// <summary>
        /// 参数配置，公共设置项的
        /// 列表的Description里面添加值
        /// </summary>
        #region 公共设置项


        /// <summary>
        /// 纵筋搭接接头错开百分率,公共设置项
        /// </summary>
        [System.ComponentModel.Description("提供四种选择，修改此项会影响钢筋的搭接长度，选择0时按00G101计算。来源03G101-1第34页和00G101第25页。")]
        [System.ComponentModel.DisplayName("纵筋搭接接头错开百分率")]
        [System.ComponentModel.Editor(typeof(PercentItemsSource), typeof(PercentItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(PercentItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(0)]
        [System.ComponentModel.Category("公共设置项")]
        public String VbarlapPer { get; set; }


        #endregion


        /// <summary>
        /// Opens the 条形基础 category at PropertyOrder 0. The Category string must match a
        /// CategoryOrder string on the class exactly, or the grid cannot give the row its declared
        /// category position. The drop-down source is reused by the other three "first bar
        /// distance" rows, and the setter also accepts typed text such as the s-bhc form the
        /// Description lists.
        /// </summary>
        [System.ComponentModel.Description("提供三种选择也可以直接输入：s/数字（s为钢筋间距）或具体整数或bhc（bhc为保护层）" +
            "或s或s-bhc或s-[1,100]的整数。")]
        [System.ComponentModel.DisplayName("条形基础边缘第一根钢筋距基础边的距离")]
        [System.ComponentModel.Editor(typeof(SpbaegfrbardisbaEgItemsSource), typeof(SpbaegfrbardisbaEgItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(SpbaegfrbardisbaEgItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(0)]
        [System.ComponentModel.Category("条形基础")]
        public String SpbaegfrbardisbaEg { get; set; }

        /// <summary>
        /// No ItemsSource or Editor attribute, so the grid edits this as a plain string box. Its
        /// PropertyOrder of 1 places it between the first-bar distance row and the width-threshold
        /// row below.
        /// </summary>
        [cdf.DisplayName("条形基础受力筋长度计算设定值")]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(1)]
        [System.ComponentModel.Category("条形基础")]
        [System.ComponentModel.Description("构件说明暂无")]

        public String Txjcsljcdjssdz { get; set; }


        /// <summary>
        /// Pairs with the threshold value above: that row holds the width limit, and this drop-down
        /// picks the length rule applied when a width reaches it. The choices come from
        /// TxjckddysdzsslgjcdwItemsSource.
        /// </summary>
        [System.ComponentModel.Description("提供三种选择。来源《简明钢筋混凝土结构构造手册》第531页")]
        [System.ComponentModel.DisplayName("条形基础宽度≥设定值时，受力钢筋长度为")]
        [System.ComponentModel.Editor(typeof(TxjckddysdzsslgjcdwItemsSource), typeof(TxjckddysdzsslgjcdwItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(TxjckddysdzsslgjcdwItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(2)]
        [System.ComponentModel.Category("条形基础")]
        public String Txjckddysdzsslgjcdw { get; set; }

        /// <summary>
        /// Chooses how bars are laid out where two strip foundations of the same kind intersect.
        /// The choices come from XtlbtxjcxjsslgjdbzfwItemsSource, and the value is stored as the
        /// chosen text string.
        /// </summary>
        [System.ComponentModel.Description("提供三种选择，按照制图规则：纵向指平行于进深轴线的方向；横向指平行于开间轴向的方向。")]
        [System.ComponentModel.DisplayName("相同类别条形基础相交时、受力钢筋的布置范围")]
        [System.ComponentModel.Editor(typeof(XtlbtxjcxjsslgjdbzfwItemsSource), typeof(XtlbtxjcxjsslgjdbzfwItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(XtlbtxjcxjsslgjdbzfwItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(3)]
        [System.ComponentModel.Category("条形基础")]
        public String Xtlbtxjcxjsslgjdbzfw { get; set; }

        /// <summary>
        /// Free-text row. The Description's format reads ha/number or a plain number, where ha is
        /// the through strip's width, so "ha/2" with ha of 1200 would mean 600. That evaluation is
        /// not done in this class.
        /// </summary>
        [cdf.DisplayName("非贯通条基分布筋伸入贯通条基内的长度")]
        [System.ComponentModel.Description("输入格式：ha/数值或具体数值；ha为贯通条基的宽度。")]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(4)]
        [System.ComponentModel.Category("条形基础")]
        public String Fgttjfbjsrgttjndcd { get; set; }

        /// <summary>
        /// Same input format as the distribution-bar row above, but it is stored in a separate
        /// property, so the two lengths can differ.
        /// </summary>
        [cdf.DisplayName("非贯通条基受力筋伸入贯通条基内的长度")]
        [System.ComponentModel.Description("输入格式：ha/数值或具体数值；ha为贯通条基的宽度。")]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(5)]
        [System.ComponentModel.Category("条形基础")]
        public String Fgttjsljsrgttjndcd { get; set; }

        /// <summary>
        /// Uses TrueAndFalseItemsSource, the yes/no source shared by every two-choice row in this
        /// class. Changing that source's items changes all of those rows at once.
        /// </summary>
        [System.ComponentModel.Description("提供两种选择。")]
        [System.ComponentModel.DisplayName("条基与基础梁平行重叠部位是否布置条基分布钢筋")]
        [System.ComponentModel.Editor(typeof(TrueAndFalseItemsSource), typeof(TrueAndFalseItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(TrueAndFalseItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(6)]
        [System.ComponentModel.Category("条形基础")]
        public String Tjyjclpxcdbwsfbztjfbgj { get; set; }

        /// <summary>
        /// A yes/no drop-down. Per its Description, "是" makes distribution bars in both directions
        /// non-continuous at L-shaped joins, and "否" keeps one direction continuous.
        /// </summary>
        [System.ComponentModel.Description("提供两种选择。选择“是”时，两向条基分布筋均不贯通；选择“否”时，只有一向条基分布筋贯通")]
        [System.ComponentModel.DisplayName("L形相交时条基分布钢筋均不贯通")]
        [System.ComponentModel.Editor(typeof(TrueAndFalseItemsSource), typeof(TrueAndFalseItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(TrueAndFalseItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(7)]
        [System.ComponentModel.Category("条形基础")]
        public String Lxxjstjfbgjjbgt { get; set; }

        /// <summary>
        /// Count-rounding mode for the strip foundation. RoundItemsSource also feeds the
        /// count-method rows of the isolated, mat and pile-cap categories, so all of them offer the
        /// same choices.
        /// </summary>
        [System.ComponentModel.Description("提供六种选择。")]
        [System.ComponentModel.DisplayName("条形基础受力筋、分布筋根数计算方式")]
        [System.ComponentModel.Editor(typeof(RoundItemsSource), typeof(RoundItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(RoundItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(8)]
        [System.ComponentModel.Category("条形基础")]
        public String Txjcsljfbjgsjsfs { get; set; }


        /// <summary>
        /// Last row of the 条形基础 category at PropertyOrder 9. Its TxjcwjjbbdbgzItemsSource offers
        /// the two end-detail methods that the Description contrasts.
        /// </summary>
        [System.ComponentModel.Description("提供两种选择。选择“按照平法16G101-3计算”时，端部在条基宽度范围形成纵横向受力钢筋网片，分布筋与之搭接；来源16G101-3第77页；选择“按照常用施工做法计算”时，端部在条基宽度范围仅布置受力筋，条基分布钢筋伸至边缘。")]
        [System.ComponentModel.DisplayName("条形基础无交接底板端部构造")]
        [System.ComponentModel.Editor(typeof(TxjcwjjbbdbgzItemsSource), typeof(TxjcwjjbbdbgzItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(TxjcwjjbbdbgzItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(9)]
        [System.ComponentModel.Category("条形基础")]
        public String Txjcwjjbbdbgz { get; set; }



        /// <summary>
        /// Starts the 独立基础 category. PropertyOrder restarts at 0 because the grid orders rows only
        /// within their own category, so the same order value in different categories causes no
        /// clash.
        /// </summary>
        [System.ComponentModel.Description("提供三种选择也可以直接输入：s/数字（s为钢筋间距）或具体整数或bhc（bhc为保护层）或s或s-bhc或s-[1,100]的整数。来源16G101-3第67、68、69、70页。")]
        [System.ComponentModel.DisplayName("独立基础边缘第一根钢筋距基础边的距离")]
        [System.ComponentModel.Editor(typeof(SpbaegfrbardisbaEgItemsSource), typeof(SpbaegfrbardisbaEgItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(SpbaegfrbardisbaEgItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(0)]
        [System.ComponentModel.Category("独立基础")]
        public String Dljcbydyggjjjcbdjl { get; set; }

        /// <summary>
        /// Free-text threshold length for isolated foundations. It works together with the next
        /// row, which picks the bar length used when a side reaches this value.
        /// </summary>
        [cdf.DisplayName("独立受力筋长度计算设定值")]
        [System.ComponentModel.Description("输入格式：具体数值。来源16G101-3第70页。")]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(1)]
        [System.ComponentModel.Category("独立基础")]
        public String Dlsljcdjssdz { get; set; }

        /// <summary>
        /// The choices come from DxjckddysdzsslgjcdwItemsSource, not the strip-foundation source at
        /// the 82 row, so the two categories can offer different option lists. The Description
        /// states four here.
        /// </summary>
        [System.ComponentModel.Description("提供四种选择。来源16G101-3第70页。")]
        [System.ComponentModel.DisplayName("独立基础边长≥设定值时，受力钢筋长度为")]
        [System.ComponentModel.Editor(typeof(DxjckddysdzsslgjcdwItemsSource), typeof(DxjckddysdzsslgjcdwItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(DxjckddysdzsslgjcdwItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(2)]
        [System.ComponentModel.Category("独立基础")]
        public String Dxjckddysdzsslgjcdw { get; set; }

        /// <summary>
        /// Bar-count rounding for isolated foundations, drawn from the same shared RoundItemsSource
        /// as the other count-method rows.
        /// </summary>
        [System.ComponentModel.Description("提供六种选择。")]
        [System.ComponentModel.DisplayName("独立基础钢筋根数计算方式")]
        [System.ComponentModel.Editor(typeof(RoundItemsSource), typeof(RoundItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(RoundItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(3)]
        [System.ComponentModel.Category("独立基础")]
        public String Dljcgjgsjsfs { get; set; }

        /// <summary>
        /// Free text in the form integer*d or a plain integer. For example, "15*d" with a 20 mm bar
        /// would give 300 if read as the Description states. The string is stored unevaluated.
        /// </summary>
        [cdf.DisplayName("独立基础下部钢筋弯折长度")]
        [System.ComponentModel.Description("输入格式：整数*d（d为钢筋直径）或具体整数。")]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(4)]
        [System.ComponentModel.Category("独立基础")]
        public String Dljcxbgjwzcd { get; set; }

        /// <summary>
        /// The upper-bar counterpart of the row above. It is kept separate so the top and bottom
        /// bend lengths can be set independently.
        /// </summary>
        [cdf.DisplayName("独立基础上部钢筋弯折长度")]
        [System.ComponentModel.Description("输入格式：整数*d（d为钢筋直径）或具体整数。")]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(5)]
        [System.ComponentModel.Category("独立基础")]
        public String Dljcsbgjwzcd { get; set; }

        /// <summary>
        /// Yes/no switch for average-length calculation in isolated foundations. The mat and
        /// pile-cap categories each have their own switch of this kind.
        /// </summary>
        [System.ComponentModel.Description("提供两种选择。")]
        [System.ComponentModel.DisplayName("独基钢筋按平均长度计算")]
        [System.ComponentModel.Editor(typeof(TrueAndFalseItemsSource), typeof(TrueAndFalseItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(TrueAndFalseItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(6)]
        [System.ComponentModel.Category("独立基础")]
        public String Djgjapjcdjs { get; set; }

        /// <summary>
        /// Yes/no drop-down. Per the Description, choosing "否" places the isolated foundation bars
        /// s/2 from the beam edge, so a 200 spacing would give 100.
        /// </summary>
        [System.ComponentModel.Description("提供两种选择，选择“否”时，独立基础钢筋距基础梁边的距离为s/2。来源16G101-3第69页。")]
        [System.ComponentModel.DisplayName("独基与基础梁平行重叠部位是否布置独基钢筋")]
        [System.ComponentModel.Editor(typeof(TrueAndFalseItemsSource), typeof(TrueAndFalseItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(TrueAndFalseItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(7)]
        [System.ComponentModel.Category("独立基础")]
        public String Djyjclpxcdbwsfbzdjgj { get; set; }

        /// <summary>
        /// Free-text field whose Description asks for a whole number, a stirrup count. The
        /// auto-property accepts any string, including non-numeric text.
        /// </summary>
        [cdf.DisplayName("杯口短柱在基础锚固区内的箍筋数量")]
        [System.ComponentModel.Description("输入格式：具体整数。来源16G101-3第72页。")]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(8)]
        [System.ComponentModel.Category("独立基础")]
        public String Bkdzzjcmgqndgjsl { get; set; }

        /// <summary>
        /// Starts the 筏形基础 category, which has the most rows here, PropertyOrder 0 to 15. It shares
        /// the first-bar distance drop-down with the other categories.
        /// </summary>
        [System.ComponentModel.Description("提供三种选择也可以直接输入：s/数字（s为钢筋间距）或具体整数或bhc（bhc为保护层）或s或s-bhc或s-[1,100]的整数。来源16G101-3第88、89页。")]
        [System.ComponentModel.DisplayName("筏形基础边缘第一根钢筋距基础边、梁边的距离")]
        [System.ComponentModel.Editor(typeof(SpbaegfrbardisbaEgItemsSource), typeof(SpbaegfrbardisbaEgItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(SpbaegfrbardisbaEgItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(0)]
        [System.ComponentModel.Category("筏形基础")]
        public String Fxjcbydyggjjjcblbdjl { get; set; }


        /// <summary>
        /// Yes/no setting for breaking mat top bars at main and secondary foundation beams. The
        /// Description says the end-extension detail is not affected by it.
        /// </summary>
        [System.ComponentModel.Description("提供两种选择。来源16G101-3第88页。“端部外伸构造节点”不受本条计算设置影响。")]
        [System.ComponentModel.DisplayName("筏基上部钢筋遇基础主、次梁断开")]
        [System.ComponentModel.Editor(typeof(TrueAndFalseItemsSource), typeof(TrueAndFalseItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(TrueAndFalseItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(1)]
        [System.ComponentModel.Category("筏形基础")]
        public String Fjsbgjyjczcldk { get; set; }


        /// <summary>
        /// Yes/no row whose Description holds only the text "构件说明暂无", so the grid's description
        /// pane gives the user no extra guidance for it.
        /// </summary>
        [System.ComponentModel.Description("构件说明暂无")]
        [System.ComponentModel.DisplayName("筏基与基础梁平行重叠部位布置筏基底筋、板带受力钢筋")]
        [System.ComponentModel.Editor(typeof(TrueAndFalseItemsSource), typeof(TrueAndFalseItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(TrueAndFalseItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(2)]
        [System.ComponentModel.Category("筏形基础")]
        public String Fjyjclpxcdbwbzfjdjbdslgj { get; set; }


        /// <summary>
        /// Separate yes/no switch for the negative bars at mat and beam overlaps. It is independent
        /// of the bottom-bar and strip-bar switch above.
        /// </summary>
        [System.ComponentModel.Description("提供两种选择。来源16G101-3第88页。")]
        [System.ComponentModel.DisplayName("筏基与基础梁平行重叠部位是否布置筏基负筋")]
        [System.ComponentModel.Editor(typeof(TrueAndFalseItemsSource), typeof(TrueAndFalseItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(TrueAndFalseItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(3)]
        [System.ComponentModel.Category("筏形基础")]
        public String Fjyjclpxcdbwsfbzfjfj { get; set; }


        /// <summary>
        /// Annotated-length position for bars spanning the mat. KfbzjbzcdwzItemsSource also feeds
        /// the single-side annotation row below, so both rows always list the same items.
        /// </summary>
        [System.ComponentModel.Description("提供四种选择。")]
        [System.ComponentModel.DisplayName("跨筏板主筋标注长度位置")]
        [System.ComponentModel.Editor(typeof(KfbzjbzcdwzItemsSource), typeof(KfbzjbzcdwzItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(KfbzjbzcdwzItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(4)]
        [System.ComponentModel.Category("筏形基础")]
        public String Kfbzjbzcdwz { get; set; }


        /// <summary>
        /// Yes/no choice on whether the annotated extension length of added bottom bars includes
        /// the support.
        /// </summary>
        [System.ComponentModel.Description("提供两种选择。")]
        [System.ComponentModel.DisplayName("筏基底部附加非贯通筋伸入跨内的标注长度含支座")]
        [System.ComponentModel.Editor(typeof(TrueAndFalseItemsSource), typeof(TrueAndFalseItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(TrueAndFalseItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(5)]
        [System.ComponentModel.Category("筏形基础")]
        public String Kjdbfjfgtjsrkndbzcdhzz { get; set; }

        /// <summary>
        /// Uses the same KfbzjbzcdwzItemsSource as the 跨筏板 row, so its drop-down shows exactly that
        /// row's items, while the Description text is stored separately.
        /// </summary>
        [System.ComponentModel.Description("提供五种选择。")]
        [System.ComponentModel.DisplayName("单边标注支座非贯通筋标注长度位置")]
        [System.ComponentModel.Editor(typeof(KfbzjbzcdwzItemsSource), typeof(KfbzjbzcdwzItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(KfbzjbzcdwzItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(6)]
        [System.ComponentModel.Category("筏形基础")]
        public String Dbbzzzfgtjbzcdwz { get; set; }

        /// <summary>
        /// Average-length switch for mat and strip-band bars. It is the mat-category counterpart of
        /// the isolated foundation and pile-cap switches.
        /// </summary>
        [System.ComponentModel.Description("提供两种选择。")]
        [System.ComponentModel.DisplayName("筏基、板带钢筋按平均长度计算")]
        [System.ComponentModel.Editor(typeof(TrueAndFalseItemsSource), typeof(TrueAndFalseItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(TrueAndFalseItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(7)]
        [System.ComponentModel.Category("筏形基础")]
        public String Fjbdgjapjcdjs { get; set; }


        /// <summary>
        /// First of the mat's four count-rounding rows, PropertyOrder 8 to 11. Each keeps its own
        /// string, so main, negative, column-strip and middle-strip bars can round differently.
        /// </summary>
        [System.ComponentModel.Description("提供六种选择。")]
        [System.ComponentModel.DisplayName("筏基受力筋根数计算方式")]
        [System.ComponentModel.Editor(typeof(RoundItemsSource), typeof(RoundItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(RoundItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(8)]
        [System.ComponentModel.Category("筏形基础")]
        public String Fjsljgsjsfs { get; set; }


        /// <summary>
        /// Count rounding for mat negative bars, using the same shared RoundItemsSource options.
        /// </summary>
        [System.ComponentModel.Description("提供六种选择。")]
        [System.ComponentModel.DisplayName("筏基负筋根数计算方式")]
        [System.ComponentModel.Editor(typeof(RoundItemsSource), typeof(RoundItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(RoundItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(9)]
        [System.ComponentModel.Category("筏形基础")]
        public String Fjfjgsjsfs { get; set; }


        /// <summary>
        /// Count rounding for column-strip bars. Its PropertyOrder of 10 keeps it after the
        /// negative-bar row and before the middle-strip row.
        /// </summary>
        [System.ComponentModel.Description("提供六种选择。")]
        [System.ComponentModel.DisplayName("柱下板带受力筋根数计算方式")]
        [System.ComponentModel.Editor(typeof(RoundItemsSource), typeof(RoundItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(RoundItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(10)]
        [System.ComponentModel.Category("筏形基础")]
        public String Zxbdsljgsjsfs { get; set; }

        /// <summary>
        /// Count rounding for middle-strip bars, the last of the mat's drop-down rows.
        /// </summary>
        [System.ComponentModel.Description("提供六种选择。")]
        [System.ComponentModel.DisplayName("跨中板带受力筋根数计算方式")]
        [System.ComponentModel.Editor(typeof(RoundItemsSource), typeof(RoundItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(RoundItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(11)]
        [System.ComponentModel.Category("筏形基础")]
        public String Kzbdsljgsjsfs { get; set; }

        /// <summary>
        /// Free text. The Description's ranges, (0,200]*d, (0,5000] or (0,5]*Lae, are shown to the
        /// user only, because the auto-property stores whatever string is typed, including values
        /// outside those ranges.
        /// </summary>
        [System.ComponentModel.Description("输入格式：（0,200]之间的数值*d或（0,5000]之间的数值或数字（0,5]*Lae(Labe）或数字（0,5]*llE")]
        [System.ComponentModel.DisplayName("筏板、承台边部集水坑底筋在边缘弯折长度")]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(12)]
        [System.ComponentModel.Category("筏形基础")]
        public String Fbctbbjskdjzbywzcd { get; set; }

        /// <summary>
        /// Same format as the bottom-bar row above, held separately for the top bars of edge sump
        /// pits.
        /// </summary>
        [System.ComponentModel.Description("输入格式：（0,200]之间的数值*d或（0,5000]之间的数值或数字（0,5]*Lae(Labe）或数字（0,5]*llE")]
        [System.ComponentModel.DisplayName("筏板、承台边部集水坑面筋在边缘弯折长度")]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(13)]
        [System.ComponentModel.Category("筏形基础")]
        public String Fbctbbjskmjzbywzcd { get; set; }

        /// <summary>
        /// Same format family, for the sloped-face bars of a sump with a 90-degree slope edge. This
        /// Description writes the last token as lower-case lle, where the two rows above use llE.
        /// </summary>
        [System.ComponentModel.Description("输入格式：（0,200]之间的数值*d或（0,5000]之间的数值或数字（0,5]*Lae(Labe）或数字（0,5]*lle")]
        [System.ComponentModel.DisplayName("集水坑90度放坡边内斜面钢筋端部弯折长度")]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(14)]
        [System.ComponentModel.Category("筏形基础")]
        public String Jsk90dfpbnxmgjdbwzcd { get; set; }

        /// <summary>
        /// Last 筏形基础 row at PropertyOrder 15. It is plain free text with no drop-down, and its
        /// Description holds only "构件说明暂无".
        /// </summary>
        [System.ComponentModel.Description("构件说明暂无")]
        [System.ComponentModel.DisplayName("U形构造封边钢筋")]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(15)]
        [System.ComponentModel.Category("筏形基础")]
        public String Uxgzfbgj { get; set; }


        /// <summary>
        /// Opens the 桩承台 category, which is fourth in the class-level CategoryOrder list. It reuses
        /// the shared first-bar distance drop-down.
        /// </summary>
        [System.ComponentModel.Description("提供三种选择也可以直接输入：s/数字（s为钢筋间距）或具体整数或bhc（bhc为保护层）或s或s-bhc或s-[1,100]的整数。")]
        [System.ComponentModel.DisplayName("桩承台基础边缘第一根钢筋距基础边的距离")]
        [System.ComponentModel.Editor(typeof(SpbaegfrbardisbaEgItemsSource), typeof(SpbaegfrbardisbaEgItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(SpbaegfrbardisbaEgItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(0)]
        [System.ComponentModel.Category("桩承台")]
        public String Zctjcbydyggjjjcbdjl { get; set; }


        /// <summary>
        /// Free-text expression. Per the Description, the codes d, h, bhc and lae may be combined
        /// with + - * /, for example h-2*bhc. Nothing here evaluates the string.
        /// </summary>
        [System.ComponentModel.Description("输入格式：数值*d、具体数值或自定义表达式，支持输入函数：+、—、*、/运算符；支持代码：d：钢筋直径；h：承台厚度；bhc：承台保护层；lae：锚固长度。来源16G101-3第94～99页。")]
        [System.ComponentModel.DisplayName("承台下部钢筋弯折长度")]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(1)]
        [System.ComponentModel.Category("桩承台")]
        public String Ctxbgjwzcd { get; set; }

        /// <summary>
        /// Same expression format as the bottom bend row, kept as a separate value for the top bars
        /// of the pile cap.
        /// </summary>
        [System.ComponentModel.Description("输入格式：数值*d、具体数值或自定义表达式，支持输入函数：+、—、*、/运算符；支持代码：d：钢筋直径；h：承台厚度；bhc：承台保护层；lae：锚固长度。")]
        [System.ComponentModel.DisplayName("承台上部钢筋弯折长度")]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(2)]
        [System.ComponentModel.Category("桩承台")]
        public String Ctsbgjwzcd { get; set; }

        /// <summary>
        /// Same expression format again, for the pile cap's reinforcing bars.
        /// </summary>
        [System.ComponentModel.Description("输入格式：数值*d、具体数值或自定义表达式，支持输入函数：+、—、*、/运算符；支持代码：d：钢筋直径；h：承台厚度；bhc：承台保护层；lae：锚固长度。")]
        [System.ComponentModel.DisplayName("承台加强钢筋弯折长度")]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(3)]
        [System.ComponentModel.Category("桩承台")]
        public String Ctjqgjwzcd { get; set; }

        /// <summary>
        /// Average-length yes/no switch for pile-cap bars, from the shared TrueAndFalseItemsSource.
        /// </summary>
        [System.ComponentModel.Description("提供两种选择。")]
        [System.ComponentModel.DisplayName("承台钢筋按平均长度计算")]
        [System.ComponentModel.Editor(typeof(TrueAndFalseItemsSource), typeof(TrueAndFalseItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(TrueAndFalseItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(4)]
        [System.ComponentModel.Category("桩承台")]
        public String Ctgjapjcdjs { get; set; }

        /// <summary>
        /// Last 桩承台 row. Its count rounding uses the shared RoundItemsSource options.
        /// </summary>
        [System.ComponentModel.Description("提供六种选择。")]
        [System.ComponentModel.DisplayName("桩承台纵筋根数计算方式")]
        [System.ComponentModel.Editor(typeof(RoundItemsSource), typeof(RoundItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(RoundItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(5)]
        [System.ComponentModel.Category("桩承台")]
        public String Zctzjgsjsfs { get; set; }

        /// <summary>
        /// Opens the 柱墩 category, which is last in CategoryOrder. Unlike the first-bar distance
        /// rows, it has no ItemsSource, so the formats listed in its Description must be typed by
        /// hand.
        /// </summary>
        [System.ComponentModel.Description("具体整数或s（s为钢筋间距）或s-bhc（bhc为保护层）或s-[1,100]的整数。")]
        [System.ComponentModel.DisplayName("柱墩第一根箍筋起步")]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(0)]
        [System.ComponentModel.Category("柱墩")]
        public String Zddyggjqb { get; set; }


        /// <summary>
        /// Final row of the class. ZdyxgujdjcdItemsSource supplies the two listed choices, and the
        /// Description also allows typed forms such as 10*d or a plain number, which are stored as
        /// text.
        /// </summary>
        [System.ComponentModel.Description("提供两种选择，也可以直接输入：数字*d（d为纵筋直径）或具体数值或lae（labe）。来源03G101-1第40页。")]
        [System.ComponentModel.DisplayName("柱墩圆形箍筋的搭接长度")]
        [System.ComponentModel.Editor(typeof(ZdyxgujdjcdItemsSource), typeof(ZdyxgujdjcdItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(ZdyxgujdjcdItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrder(1)]
        [System.ComponentModel.Category("柱墩")]
        public String Zdyxgujdjcd { get; set; }
    }
}
