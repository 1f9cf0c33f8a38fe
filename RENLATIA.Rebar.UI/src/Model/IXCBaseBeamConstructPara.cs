/*
 * Defines the settings that an Xceed WPF property grid edits for foundation secondary beams in the
 * rebar UI. XcCalBaseNextBeam holds every setting in one flat object, split into five categories.
 * CategoryOrder fixes the order of those categories and PropertyOrder fixes the order within each
 * one. Choice settings there are plain strings whose allowed values come from the ItemsSource
 * types. The five small classes below repeat the same property names and display names, one class
 * per category, but hold choice settings as XcComBoxInfo instead of strings.
 */
using System.ComponentModel;
using RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyIItemsSource;
using RENLATIA.Rebar.UI.FenleVio;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// Indices 0–4 set the top-to-bottom order of the groups. Each category string here must match
    /// a property's Category text exactly, or that property forms a separate group outside this
    /// ordering.
    /// </summary>
    [CategoryOrder("公共设置项", 0)]
    [CategoryOrder("上部钢筋", 1)]
    [CategoryOrder("下部钢筋", 2)]
    [CategoryOrder("侧面钢筋-吊筋", 3)]
    [CategoryOrder("箍筋-拉筋", 4)]
    public class XcCalBaseNextBeam : XcCalBeamGroups
    {
        #region 数据定义

        /// <summary>
        /// PropertyOrder restarts at 0 in every category, so it only ranks properties inside their
        /// own group. ItemsSource turns the cell into a drop-down filled by PercentItemsSource,
        /// while the chosen value is stored as a string.
        /// </summary>
        [PropertyOrder(0), Category("公共设置项")]
        [DisplayName("纵筋搭接接头错开百分率(不考虑架立筋)")]
        [Description("提供四种选择，修改此项会影响钢筋的搭接长度，选择0时按00G101计算。来源16G101-3第62页和00G101第25页。"), Editor(typeof(PercentItemsSource), typeof(PercentItemsSource))]
        [ItemsSource(typeof(PercentItemsSource))]
        public string VbarlapPer { get; set; }
        /// <summary>
        /// Uses the same two-choice source as Sfjsldt, so both yes/no settings store the same pair
        /// of string values.
        /// </summary>
        [PropertyOrder(1), Category("公共设置项")]
        [DisplayName("宽高均相等的基础次梁L型、十字相交互为支座")]
        [Description("提供两种选择。"), Editor(typeof(TrueAndFalseItemsSource), typeof(TrueAndFalseItemsSource))]
        [ItemsSource(typeof(TrueAndFalseItemsSource))]
        public string EqbhbalcroasBear { get; set; }
        /// <summary>
        /// With no ItemsSource this is a free-text cell. Text such as B20@200 or 3B20 is kept as
        /// typed, and nothing in this class checks its format.
        /// </summary>
        [PropertyOrder(2), Category("公共设置项")]
        [DisplayName("U形构造封边筋")]
        [Description("输入格式：“级别+直径@间距”，如B20@200或“根数+级别+直径”，如3B20。与节点设置中“基础次梁端部外伸构造”节点二、节点四配合使用。")]
        public string Ubar { get; set; }

        [PropertyOrder(3), Category("公共设置项")]
        [DisplayName("梁垫铁计算设置")]
        [Description("每处垫铁不少于两根，来源于《广东省住宅工程质量通病防治措施二十条》P14")]
        public PopupImageModel BhornSet { get; set; }
        /// <summary>
        /// Its choices come from BmidbearfraddbarMthItemsSource, which is used only by this
        /// property in this file.
        /// </summary>
        [PropertyOrder(4), Category("公共设置项")]
        [DisplayName("梁中间支座处左右均有加腋时，加腋钢筋做法")]
        [Description("提供两种选择。"), Editor(typeof(BmidbearfraddbarMthItemsSource), typeof(BmidbearfraddbarMthItemsSource))]
        [ItemsSource(typeof(BmidbearfraddbarMthItemsSource))]
        public string BmidbearfraddbarMth { get; set; }
        [PropertyOrder(5), Category("公共设置项")]
        [DisplayName("是否计算梁垫铁")]
        [Description("构件说明暂无"), Editor(typeof(TrueAndFalseItemsSource), typeof(TrueAndFalseItemsSource))]
        [ItemsSource(typeof(TrueAndFalseItemsSource))]
        public string Sfjsldt { get; set; }
        /// <summary>
        /// UpbarmetbearMthItemsSource also feeds UpseatbarmetbearMth, SbarmetbeatMth and
        /// SseatbarMth, so all four settings offer the same three choices.
        /// </summary>
        [PropertyOrder(0), Category("上部钢筋")]
        [DisplayName("上部通长筋遇支座做法")]
        [Description("提供三种选择。"), Editor(typeof(UpbarmetbearMthItemsSource), typeof(UpbarmetbearMthItemsSource))]
        [ItemsSource(typeof(UpbarmetbearMthItemsSource))]
        public string UpbarmetbearMth { get; set; }
        [PropertyOrder(1), Category("上部钢筋")]
        [DisplayName("上部原位标注筋遇支座做法")]
        [Description("提供三种选择。"), Editor(typeof(UpbarmetbearMthItemsSource), typeof(UpbarmetbearMthItemsSource))]
        [ItemsSource(typeof(UpbarmetbearMthItemsSource))]
        public string UpseatbarmetbearMth { get; set; }
        /// <summary>
        /// The formula is kept as raw expression text. This class neither evaluates nor validates
        /// it, so a malformed expression is stored unchanged.
        /// </summary>
        [PropertyOrder(0), Category("下部钢筋")]
        [DisplayName("非外伸端下部非通长筋伸入跨内的长度")]
        [Description("支持输入函数为max、min及+、—、*、/运算符；支持代码：d：钢筋直径；la：锚固长度；lab：基本锚固；ll：搭接长度；hc：支座宽；ha：梁宽；hb：梁高；Ln：梁净跨长；L：梁跨长；bhc：保护层；a:1.2*la+hb+0.5*hc。来源16G101-3第85页。")]
        public string BaOutkldlpinacLe { get; set; }
        /// <summary>
        /// This is the other lower-bar length, but it is typed FormulaEditModel rather than string,
        /// so it is edited through that type and not through a plain text box.
        /// </summary>
        [PropertyOrder(1), Category("下部钢筋")]
        [DisplayName("基础主梁下部非通长筋伸入跨内的长度")]
        [Description("构件说明暂无")]
        public FormulaEditModel Jczjxbftcjsrkndcd { get; set; }

        [PropertyOrder(0), Category("侧面钢筋-吊筋")]
        [DisplayName("侧面通长筋遇支座做法")]
        [Description("提供三种选择。"), Editor(typeof(UpbarmetbearMthItemsSource), typeof(UpbarmetbearMthItemsSource))]
        [ItemsSource(typeof(UpbarmetbearMthItemsSource))]
        public string SbarmetbeatMth { get; set; }

        /// <summary>
        /// The order of attributes on a member has no effect. Placement comes only from Category
        /// and PropertyOrder, which put this second in its group, after SbarmetbeatMth.
        /// </summary>
        [ItemsSource(typeof(UpbarmetbearMthItemsSource))]
        [Description("提供三种选择。")]
        [Category("侧面钢筋-吊筋")]
        [Editor(typeof(UpbarmetbearMthItemsSource), typeof(UpbarmetbearMthItemsSource))]
        [DisplayName("侧面原位标注筋做法")]
        [PropertyOrder(1)]
        public string SseatbarMth { get; set; }
        /// <summary>
        /// Values such as 15*d keep d symbolic, so this must stay a string rather than a number.
        /// </summary>
        [Category("侧面钢筋-吊筋")]
        [DisplayName("侧面构造钢筋的锚固长度")]
        [Description("输入格式：具体数值或数值*d，d为钢筋直径。来源16G101-3第31页。")]
        [PropertyOrder(2)]
        public string SbarlaLe { get; set; }
        [PropertyOrder(3)]
        [Category("侧面钢筋-吊筋")]
        [Description("输入格式：具体数值或数值*d，d为钢筋直径。来源16G101-3第31页。")]
        [DisplayName("侧面构造筋的搭接长度")]
        public string SbarlapLe { get; set; }
        /// <summary>
        /// One of three XcPopupBoxInfo settings on this class; the other two are ScrupcloLe and
        /// LjSet.
        /// </summary>
        [PropertyOrder(4)]
        [DisplayName("附加（反扣）吊筋弯折角度")]
        [Description("输入具体的角度。来源16G101-3第79页。")]
        [Category("侧面钢筋-吊筋")]
        public XcPopupBoxInfo AntidjbnAn { get; set; }
        [Category("侧面钢筋-吊筋")]
        [DisplayName("附加（反扣）吊筋锚固长度")]
        [Description("输入格式：具体数值或数值*d，d为钢筋直径。来源16G101-3第79页。")]
        [PropertyOrder(5)]
        public string AntidjlaLe_an { get; set; }
        /// <summary>
        /// Although it holds a count, the value is a string, so the grid accepts non-numeric text
        /// here.
        /// </summary>
        [PropertyOrder(0)]
        [Category("箍筋-拉筋")]
        [Description("输入格式：具体数值。")]
        [DisplayName("次梁两侧共增加箍筋数量")]
        public string LtwosaddscrupNum { get; set; }
        /// <summary>
        /// Accepts symbolic forms such as s-bhc, which is why this is a string and not a numeric
        /// type.
        /// </summary>
        [Category("箍筋-拉筋")]
        [Description(@"输入格式：具体数值或s（s为钢筋间距）或s-bhc（bhc为保护层）或s-[1,100]的整数。来源16G101-3第85页。")]
        [DisplayName("起始箍筋距支座边距离")]
        [PropertyOrder(1)]
        public string StscrupdisBear { get; set; }

        [DisplayName("箍筋加密长度")]
        [Description(@"支持输入函数为max、min及+、—、*、/运算符；支持代码：d：钢筋直径；la：锚固长度；labe：基本锚固；ll：搭接长度；hc：支座宽；ha：梁宽；hb：梁高；Ln：梁净跨长；L：梁跨长；bhc：保护层；当非抗震等级区分加密与非加密时，取抗震等级≠1的数据。来源16G101-1第88页。")]
        [PropertyOrder(2)]
        [Category("箍筋-拉筋")]
        public XcPopupBoxInfo ScrupcloLe { get; set; }

        /// <summary>
        /// AddbscrupcloStItemsSource supplies the drop-down values, which are stored as the
        /// selected string.
        /// </summary>
        [PropertyOrder(3)]
        [DisplayName("加腋梁箍筋加密起始位置")]
        [Description("构件说明暂无"), Editor(typeof(AddbscrupcloStItemsSource), typeof(AddbscrupcloStItemsSource))]
        [ItemsSource(typeof(AddbscrupcloStItemsSource))]
        [Category("箍筋-拉筋")]
        public string AddbscrupcloSt { get; set; }

        [Category("箍筋-拉筋")]
        [Description("输入格式：级别+直径或级别+直径+间距。来源16G101-3第82页。")]
        [DisplayName("拉筋配置")]
        [PropertyOrder(4)]
        public XcPopupBoxInfo LjSet { get; set; }
        /// <summary>
        /// The stored value is the string picked from DegreeItemsSource, not a numeric angle.
        /// </summary>
        [Description("提供三种选择。")]
        [Editor(typeof(DegreeItemsSource), typeof(DegreeItemsSource))]
        [ItemsSource(typeof(DegreeItemsSource))]
        [DisplayName("箍筋弯钩角度")]
        [PropertyOrder(5)]
        [Category("箍筋-拉筋")]
        public string ScruphkAn { get; set; }
        /// <summary>
        /// Choices come from RoundItemsSource2, and this is the last entry, at index 6, in the
        /// 箍筋-拉筋 group.
        /// </summary>
        [PropertyOrder(6)]
        [DisplayName("箍筋-拉筋根数计算公式")]
        [Description("构件说明暂无"), Editor(typeof(RoundItemsSource2), typeof(RoundItemsSource2))]
        [ItemsSource(typeof(RoundItemsSource2))]
        [Category("箍筋-拉筋")]
        public string ScrupljnumS { get; set; }
        #endregion
    }

    /// <summary>
    /// Mirrors the 公共设置项 group property for property. Choice settings here are XcComBoxInfo where
    /// XcCalBaseNextBeam has strings, so moving values between the two shapes needs a per-property
    /// conversion.
    /// </summary>
    public class XcCalBaseNextBeamCommon
    {
        [DisplayName("纵筋搭接接头错开百分率(不考虑架立筋)")]
        public XcComBoxInfo VbarlapPer { get; set; }
        [DisplayName("宽高均相等的基础次梁L型、十字相交互为支座")]
        public XcComBoxInfo EqbhbalcroasBear { get; set; }
        [DisplayName("U形构造封边筋")]
        public string Ubar { get; set; }

        [DisplayName("梁垫铁计算设置")]
        public PopupImageModel BhornSet { get; set; }

        [DisplayName("梁中间支座处左右均有加腋时，加腋钢筋做法")]
        public XcComBoxInfo BmidbearfraddbarMth { get; set; }

        [DisplayName("是否计算梁垫铁")]
        public XcComBoxInfo Sfjsldt { get; set; }
    }

    /// <summary>
    /// Mirrors the 上部钢筋 group. Both of its choice settings are XcComBoxInfo.
    /// </summary>
    public class XcCalBaseNextBeamUpBar
    {
        [DisplayName("上部通长筋遇支座做法")]
        public XcComBoxInfo UpbarmetbearMth { get; set; }

        [DisplayName("上部原位标注筋遇支座做法")]
        public XcComBoxInfo UpseatbarmetbearMth { get; set; }
    }

    /// <summary>
    /// Mirrors the 下部钢筋 group with the same two member types as XcCalBaseNextBeam: one raw formula
    /// string and one FormulaEditModel.
    /// </summary>
    public class XcCalBaseNextBeamDownBar
    {
        [DisplayName("非外伸端下部非通长筋伸入跨内的长度")]
        public string BaOutkldlpinacLe { get; set; }
        [DisplayName("外伸端下部非通长筋伸入跨内的长度")]
        public FormulaEditModel Jczjxbftcjsrkndcd { get; set; }
    }

    /// <summary>
    /// Mirrors the 侧面钢筋-吊筋 group. The two method choices become XcComBoxInfo, while the length
    /// texts stay strings.
    /// </summary>
    public class XcCalBaseNextBeamSideBar
    {
        [DisplayName("侧面通长筋遇支座做法")]
        public XcComBoxInfo SbarmetbeatMth { get; set; }

        [DisplayName("侧面原位标注筋做法")]
        public XcComBoxInfo SseatbarMth { get; set; }

        [DisplayName("侧面构造钢筋的锚固长度")]
        public string SbarlaLe { get; set; }
        [DisplayName("侧面构造筋的搭接长度")]
        public string SbarlapLe { get; set; }
        [DisplayName("附加（反扣）吊筋弯折角度")]
        public XcPopupBoxInfo AntidjbnAn { get; set; }
        [DisplayName("附加（反扣）吊筋锚固长度")]
        public string AntidjlaLe_an { get; set; }
    }

    /// <summary>
    /// Mirrors the 箍筋-拉筋 group. Its three drop-down settings are XcComBoxInfo, and its two popup
    /// settings keep the XcPopupBoxInfo type used on XcCalBaseNextBeam.
    /// </summary>
    public class XcCalBaseNextBeamStirrup
    {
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
    }
}
