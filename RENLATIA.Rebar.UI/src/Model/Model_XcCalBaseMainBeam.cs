/*
 * Defines foundation main-beam calculation settings in two shapes. XcCalBaseMainBeam is the
 * editable form for an Xceed WPF PropertyGrid. Category places each property in one of five
 * groups, CategoryOrder sorts the groups, and PropertyOrder sorts properties within a group.
 * Description supplies help text, and ItemsSource with Editor attaches the option list, so those
 * choices are held as strings. The other classes split the same settings by group into plain
 * holders whose list choices are XcComBoxInfo; they correspond to the grid class by property name.
 */
using System.ComponentModel;
using RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyIItemsSource;
using RENLATIA.Rebar.UI.FenleVio;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// Groups appear in the numbered sequence, 0 first. These strings must match the Category text
    /// on the properties exactly for the ordering to apply.
    /// </summary>
    [CategoryOrder("公共设置项", 0)]
    [CategoryOrder("上部钢筋", 1)]
    [CategoryOrder("下部钢筋", 2)]
    [CategoryOrder("侧面钢筋-吊筋", 3)]
    [CategoryOrder("箍筋-拉筋", 4)]
    public class XcCalBaseMainBeam : XcCalBeamGroups
    {
        #region 公共设置项

        /// <summary>
        /// Options come from PercentItemsSource. Per its description, the choice changes the
        /// computed lap lengths.
        /// </summary>
        [DisplayName("纵筋搭接接头错开百分率(不考虑架立筋)")]
        [Category("公共设置项")]
        [PropertyOrder(0)]
        [Description("提供四种选择，修改此项会影响钢筋的搭接长度，选择0时按00G101计算。" +
                     "来源16G101-3第62页和00G101第25页。")]
        [ItemsSource(typeof(PercentItemsSource))]
        [Editor(typeof(PercentItemsSource), typeof(PercentItemsSource))]
        public string VbarlapPer { get; set; }


        [DisplayName("梁垫铁计算设置")]
        [Category("公共设置项")]
        [PropertyOrder(1)]
        [Description("每处垫铁不少于两根，来源于《广东省住宅工程质量通病防治措施二十条》P14")]
        public PopupImageModel BhornSet { get; set; }




        [DisplayName("梁中间支座处左右均有加腋时，加腋钢筋做法")]
        [Category("公共设置项")]
        [PropertyOrder(2)]
        [Description("提供两种选择。")]
        [ItemsSource(typeof(BmidbearfraddbarMthItemsSource))]
        [Editor(typeof(BmidbearfraddbarMthItemsSource), typeof(BmidbearfraddbarMthItemsSource))]
        public string BmidbearfraddbarMth { get; set; }


        /// <summary>
        /// Yes/no choice from TrueAndFalseItemsSource stored as text; it is a separate setting from
        /// BhornSet above.
        /// </summary>
        [DisplayName("是否计算梁垫铁")]
        [Category("公共设置项")]
        [PropertyOrder(3)]
        [Description("构件说明暂无")]
        [ItemsSource(typeof(TrueAndFalseItemsSource))]
        [Editor(typeof(TrueAndFalseItemsSource), typeof(TrueAndFalseItemsSource))]
        public string Sfjsldt { get; set; }


        #endregion

        #region 上部钢筋

        [DisplayName("上部通长筋遇支座做法")]
        [Category("上部钢筋")]
        [PropertyOrder(0)]
        [Description("提供三种选择。")]
        [ItemsSource(typeof(UpbarmetbearMthItemsSource))]
        [Editor(typeof(UpbarmetbearMthItemsSource), typeof(UpbarmetbearMthItemsSource))]
        public string UpbarmetbearMth { get; set; }


        /// <summary>
        /// Reuses UpbarmetbearMthItemsSource, so both top-bar settings and both side-bar practice
        /// settings offer the same option list.
        /// </summary>
        [DisplayName("上部原位标注筋遇支座做法")]
        [Category("上部钢筋")]
        [PropertyOrder(1)]
        [Description("提供三种选择。")]
        [ItemsSource(typeof(UpbarmetbearMthItemsSource))]
        [Editor(typeof(UpbarmetbearMthItemsSource), typeof(UpbarmetbearMthItemsSource))]
        public string UpseatbarmetbearMth { get; set; }


        #endregion
        #region 下部钢筋

        /// <summary>
        /// Stored as raw formula text; this class does not parse it. The help text defines code a
        /// as 1.2*la+hb+0.5*hc, so la = 500, hb = 600 and hc = 400 give 600 + 600 + 200 = 1400.
        /// </summary>
        [DisplayName("基础主梁非外伸端下部非通长筋伸入跨内的长度")]
        [Category("下部钢筋")]
        [PropertyOrder(0)]
        [Description("支持输入函数为max、min及+、—、*、/运算符；" +
                     "支持代码：d：钢筋直径；la：锚固长度；lab：基本锚固；ll：搭接长度；" +
                     "hc：支座宽；ha：梁宽；hb：梁高；Ln：梁净跨长；L：梁跨长；bhc：保护层；a:1.2*la+hb+0.5*hc。" +
                     "来源16G101-3第79页。")]
        public string BaOutkldlpinacLe { get; set; }


        /// <summary>
        /// Typed FormulaEditModel rather than string, and it has no help text yet.
        /// </summary>
        [DisplayName("基础主梁下部非通长筋伸入跨内的长度")]
        [Category("下部钢筋")]
        [PropertyOrder(1)]
        [Description("构件说明暂无")]
        public FormulaEditModel Jczjxbftcjsrkndcd { get; set; }



        #endregion
        #region 侧面钢筋-吊筋

        [DisplayName("侧面通长筋遇支座做法")]
        [Category("侧面钢筋-吊筋")]
        [PropertyOrder(0)]
        [Description("提供三种选择。")]
        [ItemsSource(typeof(UpbarmetbearMthItemsSource))]
        [Editor(typeof(UpbarmetbearMthItemsSource), typeof(UpbarmetbearMthItemsSource))]
        public string SbarmetbeatMth { get; set; }


        [DisplayName("侧面原位标注筋做法")]
        [Category("侧面钢筋-吊筋")]
        [PropertyOrder(1)]
        [Description("提供三种选择。")]
        [ItemsSource(typeof(UpbarmetbearMthItemsSource))]
        [Editor(typeof(UpbarmetbearMthItemsSource), typeof(UpbarmetbearMthItemsSource))]
        public string SseatbarMth { get; set; }


        /// <summary>
        /// Accepts a number or a multiple of d; for example, 15*d with d = 12 means 180.
        /// </summary>
        [DisplayName("侧面构造钢筋的锚固长度")]
        [Category("侧面钢筋-吊筋")]
        [PropertyOrder(2)]
        [Description("输入格式：具体数值或数值*d，d为钢筋直径。来源16G101-3第31页。")]
        public FormulaEditModel SbarlaLe { get; set; }


        [DisplayName("侧面构造筋的搭接长度")]
        [Category("侧面钢筋-吊筋")]
        [PropertyOrder(3)]
        [Description("输入格式：具体数值或数值*d，d为钢筋直径。来源16G101-3第31页。")]
        public FormulaEditModel SbarlapLe { get; set; }


        /// <summary>
        /// Entered as a concrete angle through an XcPopupBoxInfo rather than a fixed option list.
        /// </summary>
        [DisplayName("附加（反扣）吊筋弯折角度")]
        [Category("侧面钢筋-吊筋")]
        [PropertyOrder(4)]
        [Description("输入具体的角度。来源16G101-3第79页。")]
        public XcPopupBoxInfo AntidjbnAn { get; set; }


        [DisplayName("附加（反扣）吊筋锚固长度")]
        [Category("侧面钢筋-吊筋")]
        [PropertyOrder(5)]
        [Description("输入格式：具体数值或数值*d，d为钢筋直径。来源16G101-3第79页。")]
        public FormulaEditModel AntidjlaLe { get; set; }


        #endregion
        #region 箍筋-拉筋

        /// <summary>
        /// Plain number stored as text, counting the added stirrups for both sides together.
        /// </summary>
        [DisplayName("次梁两侧共增加箍筋数量")]
        [Category("箍筋-拉筋")]
        [PropertyOrder(0)]
        [Description("输入格式：具体数值。")]
        public string LtwosaddscrupNum { get; set; }


        /// <summary>
        /// Accepted forms are a number, s, s-bhc, or s minus an integer from 1 to 100. With s = 100
        /// and bhc = 25, s-bhc means 75.
        /// </summary>
        [DisplayName("起始箍筋距支座边距离")]
        [Category("箍筋-拉筋")]
        [PropertyOrder(1)]
        [Description("输入格式：具体数值或s（s为钢筋间距）" +
                     "或s-bhc（bhc为保护层）或s-[1,100]的整数。" +
                     "来源16G101-3第79页。")]
        public string StscrupdisBear { get; set; }


        /// <summary>
        /// Formula text using the same codes as the bottom-bar length. Where non-seismic design
        /// separates dense and normal zones, data for seismic grade other than 1 is taken.
        /// </summary>
        [DisplayName("箍筋加密长度")]
        [Category("箍筋-拉筋")]
        [PropertyOrder(2)]
        [Description("支持输入函数为max、min及+、—、*、/运算符；" +
                     "支持代码：d：钢筋直径；la：锚固长度；labe：基本锚固；" +
                     "ll：搭接长度；hc：支座宽；ha：梁宽；hb：梁高；Ln：梁净跨长；L：梁跨长；" +
                     "bhc：保护层；当非抗震等级区分加密与非加密时，取抗震等级≠1的数据。" +
                     "来源16G101-1第88页。")]
        public XcPopupBoxInfo ScrupcloLe { get; set; }


        [DisplayName("加腋梁箍筋加密起始位置")]
        [Category("箍筋-拉筋")]
        [PropertyOrder(3)]
        [Description("提供两种选择。")]
        [ItemsSource(typeof(AddbscrupcloStItemsSource))]
        [Editor(typeof(AddbscrupcloStItemsSource), typeof(AddbscrupcloStItemsSource))]
        public string AddbscrupcloSt { get; set; }


        /// <summary>
        /// Text as bar grade plus diameter, optionally followed by spacing.
        /// </summary>
        [DisplayName("拉筋配置")]
        [Category("箍筋-拉筋")]
        [PropertyOrder(4)]
        [Description("输入格式：级别+直径或级别+直径+间距。" +
                     "来源16G101-3第82页。")]
        public XcPopupBoxInfo LjSet { get; set; }


        [DisplayName("箍筋弯钩角度")]
        [Category("箍筋-拉筋")]
        [PropertyOrder(5)]
        [Description("提供三种选择。")]
        [ItemsSource(typeof(DegreeItemsSource))]
        [Editor(typeof(DegreeItemsSource), typeof(DegreeItemsSource))]
        public string ScruphkAn { get; set; }


        /// <summary>
        /// Option list from RoundItemsSource, edited as a string like the other choices.
        /// </summary>
        [DisplayName("箍筋-拉筋根数计算公式")]
        [Category("箍筋-拉筋")]
        [PropertyOrder(5)]
        [Description("构件说明暂无")]
        [ItemsSource(typeof(RoundItemsSource))]
        [Editor(typeof(RoundItemsSource), typeof(RoundItemsSource))]
        public string ScrupljnumS { get; set; }


        /// <summary>
        /// Whole number as text; per the description it feeds the stirrup length of pile-cap beams.
        /// </summary>
        [DisplayName("桩顶嵌入承台梁内的长度")]
        [Category("箍筋-拉筋")]
        [PropertyOrder(6)]
        [Description("输入格式：具体整数。此项设置影响承台梁箍筋长度的计算。")]
        public string Zdqrctlndcd { get; set; }


        #endregion
    }

    /// <summary>
    /// Plain counterpart of the grid's common group: list choices become XcComBoxInfo, while
    /// BhornSet keeps PopupImageModel. It has only DisplayName, so it carries no grouping, ordering
    /// or option lists.
    /// </summary>
    public class XcCalBaseMainBeamCommon
    {
        #region 公共设置项

        [DisplayName("纵筋搭接接头错开百分率(不考虑架立筋)")]
        public XcComBoxInfo VbarlapPer { get; set; }


        [DisplayName("梁垫铁计算设置")]
        public PopupImageModel BhornSet { get; set; }




        [DisplayName("梁中间支座处左右均有加腋时，加腋钢筋做法")]
        public XcComBoxInfo BmidbearfraddbarMth { get; set; }



        [DisplayName("是否计算梁垫铁")]
        public XcComBoxInfo Sfjsldt { get; set; }



        #endregion

    }

    /// <summary>
    /// Counterpart of the bottom-bar group; both properties keep the same types as in the grid
    /// class.
    /// </summary>
    public class XcCalBaseMainBeamDownBar
    {
        #region 下部钢筋

        [DisplayName("基础主梁非外伸端下部非通长筋伸入跨内的长度")]
        public string BaOutkldlpinacLe { get; set; }


        [DisplayName("基础主梁外伸下部非通长筋伸入跨内的长度")]

        public FormulaEditModel Jczjxbftcjsrkndcd { get; set; }



        #endregion

       
    }

    /// <summary>
    /// Counterpart of the side-bar group. Only the two practice choices change type to
    /// XcComBoxInfo; formula and angle properties keep their grid types.
    /// </summary>
    public class XcCalBaseMainBeamSideBar
    {
        #region 侧面钢筋-吊筋

        [DisplayName("侧面通长筋遇支座做法")]

        public XcComBoxInfo SbarmetbeatMth { get; set; }


        [DisplayName("侧面原位标注筋做法")]

        public XcComBoxInfo SseatbarMth { get; set; }


        [DisplayName("侧面构造钢筋的锚固长度")]

        public FormulaEditModel SbarlaLe { get; set; }


        [DisplayName("侧面构造筋的搭接长度")]

        public FormulaEditModel SbarlapLe { get; set; }


        [DisplayName("附加（反扣）吊筋弯折角度")]

        public XcPopupBoxInfo AntidjbnAn { get; set; }


        [DisplayName("附加（反扣）吊筋锚固长度")]

        public FormulaEditModel AntidjlaLe { get; set; }


        #endregion
    }

    /// <summary>
    /// Counterpart of the stirrup group: count, start distance and pile embedment stay strings, and
    /// the three list choices become XcComBoxInfo.
    /// </summary>
    public class XcCalBaseMainBeamStirrup
    {
        #region 箍筋-拉筋

        [DisplayName("次梁两侧共增加箍筋数量")]

        public string LtwosaddscrupNum { get; set; }


        [DisplayName("起始箍筋距支座边距离")]

        public string StscrupdisBear { get; set; }


        [DisplayName("箍筋加密长度")]

        public XcPopupBoxInfo ScrupcloLe { get; set; }


        [DisplayName("加腋梁箍筋加密起始位置")]

        public XcComBoxInfo AddbscrupcloSt { get; set; }


        [DisplayName("拉筋配置")]

        public XcPopupBoxInfo LjSet { get; set; }


        [DisplayName("箍筋弯钩角度")]

        public XcComBoxInfo ScruphkAn { get; set; }


        [DisplayName("箍筋-拉筋根数计算公式")]

        public XcComBoxInfo ScrupljnumS { get; set; }


        [DisplayName("桩顶嵌入承台梁内的长度")]

        public string Zdqrctlndcd { get; set; }


        #endregion
    }
    /// <summary>
    /// Counterpart of the top-bar group, with both practice choices held as XcComBoxInfo.
    /// </summary>
    public class XcCalBaseMainBeamUpBar
    {
        #region 上部钢筋

        [DisplayName("上部通长筋遇支座做法")]

        public XcComBoxInfo UpbarmetbearMth { get; set; }


        [DisplayName("上部原位标注筋遇支座做法")]

        public XcComBoxInfo UpseatbarmetbearMth { get; set; }


        #endregion

    }


}
