/*
 * Holds the slab calculation rules as a set of attributed properties that an Xceed WPF
 * PropertyGrid reads by reflection to build its rows, with labels, help text, grouping and
 * ordering taken from the attributes. Most rules are strings. Those marked with both Editor and
 * ItemsSource give a drop-down filled by the named PropertyIItemsSource type, and the rest get a
 * plain text box so a formula such as max(lae, 数值) can be typed. Four setting-group objects are
 * hidden from the grid by Browsable(false). The shown code does no parsing or validation, so
 * anything entered is stored as typed.
 */
using System.ComponentModel;
using RENLATIA.Rebar.UI.ElemData;
using PropertyIItemsSource = RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyIItemsSource;
using RENLATIA.Rebar.UI.FenleVio;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
using System.Runtime.CompilerServices;
using RENLATIA.Rebar.UI.Model.DataModel;
using Xceed.Wpf.Toolkit.PropertyGrid.Editors;


namespace RENLATIA.Rebar.UI.Model
{
    [CategoryOrder("公共设置项", 0)]
    [CategoryOrder("受力筋", 1)]
    [CategoryOrder("负筋", 2)]
    [CategoryOrder("柱帽", 3)]
    public class XcCalSlab : XcCalValueChange
    {
        /// <summary>
        /// The setting groups the settings window lists for this member type (not rows of the
        /// member type's own grid).
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public XcCommonRebarSetting XcCommonRebarSetting { get; set; } = new XcCommonRebarSetting();
        /// <summary>
        /// Like the group above it, this is created with the object so it is non-null by default,
        /// and Browsable(false) keeps it off the member grid. A caller that replaces it with null
        /// will get that null back on later reads, because the setter accepts any value.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public XcPlatBarSetting XcPlatBarSetting { get; set; } = new XcPlatBarSetting();
        /// <summary>
        /// Starts as a fresh instance for each XcCalSlab, so two slab objects never share this
        /// group unless one is assigned to the other. It is hidden from this type's grid, so any
        /// editing of it has to go through some other view.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public XcMinusRebarSetting XcMinusRebarSetting { get; set; } = new XcMinusRebarSetting();
        /// <summary>
        /// Hidden and initialized in the same way as the other three groups. Its type name is kept
        /// exactly as declared, because any code that binds to this property does so by that name.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public XcColunmHeadSetting XcColunmHeadSetting { get; set; } = new XcColunmHeadSetting();

        /// <summary>
        /// 提供三种选项，还可输入格式：s（s为钢筋间距）或s-bhc（bhc为保护层）或s-[1,100]的整数。来源16G101-1第99页。
        /// </summary>
        [Description("提供三种选项，还可输入格式：s（s为钢筋间距）或s-bhc（bhc为保护层）或s-[1,100]的整数。来源16G101-1第99页。")]
        [DisplayName("起始受力钢筋，负筋距支座边距离")]
        [Editor(typeof(PropertyIItemsSource.StfbarubardisBearItemsSource), typeof(PropertyIItemsSource.StfbarubardisBearItemsSource))]
        [ItemsSource(typeof(PropertyIItemsSource.StfbarubardisBearItemsSource))]
        [PropertyOrder(0)]
        [Category("公共设置项")]
        public string StfbarubardisBear { get; set; }

        /// <summary>
        /// 分布钢筋配置
        /// </summary>
        [DisplayName("分布钢筋配置")]
        [Category("公共设置项"), Description("级别+直径@间距"), PropertyOrder(1)]
        public SlabSpreadRebarModel FbbarSet { get; set; }

        /// <summary>
        /// 分布钢筋长度计算
        /// </summary>
        [DisplayName("分布钢筋长度计算")]
        [Editor(typeof(PropertyIItemsSource.FbbarlesItemsSource), typeof(PropertyIItemsSource.FbbarlesItemsSource))]
        [ItemsSource(typeof(PropertyIItemsSource.FbbarlesItemsSource))]
        [Category("公共设置项"), Description("提供三种选择。"), PropertyOrder(2)]
        public string Fbbarles { get; set; }

        /// <summary>
        /// 分布筋与负筋（跨板受力筋）的搭接长度
        /// </summary>
        [DisplayName("分布筋与负筋（跨板受力筋）的搭接长度")]
        [PropertyOrder(3)]
        [Category("公共设置项"), Description("输入格式：具体数值或数值*d（d为钢筋直径)或max（lae（labe），数值）（lae为锚固，labe为基本锚固）。来源16G101-1第102页。")]
        public string FbandubarlapLe { get; set; }

        /// <summary>
        /// 温度筋与负筋（跨板受力筋）的搭接长度
        /// </summary>
        [DisplayName("温度筋与负筋（跨板受力筋）的搭接长度")]
        [PropertyOrder(4)]
        [Category("公共设置项"), Description("输入格式：具体数值或数值*d（d为钢筋直径)或数值*lae（labe）或ll（lle）（ll为非抗震搭接长度，lle为抗震搭接长度）或max（数值*lae（labe），数值）（lae为锚固，labe为基本锚固）。来源16G101-1第102页。")]
        public string TandubarlapLe { get; set; }

        /// <summary>
        /// 分布钢筋根数
        /// </summary>
        [DisplayName("分布钢筋根数计算公式")]
        [PropertyOrder(5)]
        [Editor(typeof(PropertyIItemsSource.RoundItemsSource), typeof(PropertyIItemsSource.RoundItemsSource))]
        [ItemsSource(typeof(PropertyIItemsSource.RoundItemsSource))]
        [Category("公共设置项"), Description("提供六种选择")]
        public string FbbarnumS { get; set; }

        /// <summary>
        /// 负筋（跨板受力筋）分布筋，温度筋是否带弯钩
        /// </summary>
        [DisplayName("负筋（跨板受力筋）分布筋，温度筋是否带弯钩")]
        [Category("公共设置项"), Description("提供两种选择。")]
        [Editor(typeof(PropertyIItemsSource.TrueAndFalseItemsSource), typeof(PropertyIItemsSource.TrueAndFalseItemsSource))]
        [ItemsSource(typeof(PropertyIItemsSource.TrueAndFalseItemsSource))]
        [PropertyOrder(6)]
        public string UfbbarhkOr { get; set; }

        /// <summary>
        /// 负筋-跨板受力筋在板内的弯折长度
        /// </summary>
        [DisplayName("负筋-跨板受力筋在板内的弯折长度")]
        [PropertyOrder(7)]
        [Category("公共设置项"), Description("提供两种选择。")]
        [Editor(typeof(PropertyIItemsSource.UbarinfloorbnLeItemsSource), typeof(PropertyIItemsSource.UbarinfloorbnLeItemsSource))]
        [ItemsSource(typeof(PropertyIItemsSource.UbarinfloorbnLeItemsSource))]
        public string UbarinfloorbnLe { get; set; }

        /// <summary>
        /// 纵筋搭接接头错开百分率
        /// </summary>
        [DisplayName("纵筋搭接接头错开百分率")]
        [PropertyOrder(8)]
        [Category("公共设置项"), Description("提供四种选择，修改此项会影响钢筋的搭接长度，选择0时按00G101计算。来源16G101-1第59页和00G101第25页。")]
        [Editor(typeof(PropertyIItemsSource.PercentItemsSource), typeof(PropertyIItemsSource.PercentItemsSource))]
        [ItemsSource(typeof(PropertyIItemsSource.PercentItemsSource))]
        public string VbarlapPer { get; set; }

         /// <summary>
        /// 温度筋起步距离
        /// </summary>
        [DisplayName("温度筋起步距离")]
        [PropertyOrder(9)]
        [Category("公共设置项"), Description("s/数值或具体数值或s-bhc（bhc为保护层）或s-[1,100]的整数")]
        public string TbarstDis { get; set; }

        /// <summary>
        /// 马凳筋数量规则
        /// </summary>
        [DisplayName("马凳筋数量规则")]
        [PropertyOrder(10)]
        [Editor(typeof(PropertyIItemsSource.RoundItemsSource), typeof(PropertyIItemsSource.RoundItemsSource))]
        [ItemsSource(typeof(PropertyIItemsSource.RoundItemsSource))]
        [Category("公共设置项"), Description("构件说明暂无")]
        public string HorseNumberRule { get; set; }

        /// <summary>
        /// 板底钢筋伸入支座的长度
        /// </summary>
        [DisplayName("板底钢筋伸入支座的长度")]
        [PropertyOrder(0)]
        [Editor(typeof(PropertyIItemsSource.FdbarinbearLeItemsSource), typeof(PropertyIItemsSource.FdbarinbearLeItemsSource))]
        [ItemsSource(typeof(PropertyIItemsSource.FdbarinbearLeItemsSource))]
        [Category("受力筋"), Description("提供十一种选择，支持输入函数为max、min及+、—、*、/运算符；支持代码：d：钢筋直径；Labe：基本锚固；lae：锚固；llE：搭接；h：板厚；ha：支座宽；bhc：保护层。来源16G101-1第99页。")]
        public string FdbarinbearLe { get; set; }

        /// <summary>
        /// 板受力筋-板带钢筋按平均长度计算
        /// </summary>
        [DisplayName("板受力筋-板带钢筋按平均长度计算")]
        [PropertyOrder(1)]
        [Editor(typeof(PropertyIItemsSource.TrueAndFalseItemsSource), typeof(PropertyIItemsSource.TrueAndFalseItemsSource))]
        [ItemsSource(typeof(PropertyIItemsSource.TrueAndFalseItemsSource))]
        [Category("受力筋"), Description("提供两种选择。")]
        public string FfandfbbarasavleS { get; set; }

        /// <summary>
        /// 面筋（单标注跨板受力筋）伸入支座的锚固长度
        /// </summary>
        [DisplayName("面筋（单标注跨板受力筋）伸入支座的锚固长度")]
        [PropertyOrder(2)]
        [Editor(typeof(PropertyIItemsSource.FbararinbearlaLeItemsSource), typeof(PropertyIItemsSource.FbararinbearlaLeItemsSource))]
        [ItemsSource(typeof(PropertyIItemsSource.FbararinbearlaLeItemsSource))]
        [Category("受力筋"), Description("提供十一种选择，支持输入函数为max、min及+、—、*、/运算符；支持代码：d：钢筋直径；Labe：基本锚固；lae：锚固；llE：搭接；h：板厚；ha：支座宽；bhc：保护层。来源16G101-1第99页。")]
        public string FbararinbearlaLe { get; set; }

        /// <summary>
        /// 受力筋根数
        /// </summary>
        [DisplayName("受力筋根数计算方式")]
        [PropertyOrder(3)]
        [Editor(typeof(PropertyIItemsSource.RoundItemsSource), typeof(PropertyIItemsSource.RoundItemsSource))]
        [ItemsSource(typeof(PropertyIItemsSource.RoundItemsSource))]
        [Category("受力筋"), Description("提供六种选择")]
        public string FbarnumS { get; set; }

        /// <summary>
        /// 受力筋遇洞口或端部无支座时的弯折长度
        /// </summary>
        [DisplayName("受力筋遇洞口或端部无支座时的弯折长度")]
        [PropertyOrder(4)]
        [Editor(typeof(PropertyIItemsSource.UbarinfloorbnLeItemsSource), typeof(PropertyIItemsSource.UbarinfloorbnLeItemsSource))]
        [ItemsSource(typeof(PropertyIItemsSource.UbarinfloorbnLeItemsSource))]
        [Category("受力筋"), Description("提供两种选择。")]
        public string FbarmethoornobearbnLe { get; set; }

        /// <summary>
        /// 板带暗梁下部受力筋伸入支座的长度
        /// </summary>
        [DisplayName("板带暗梁下部受力筋伸入支座的长度")]
        [PropertyOrder(5)]
        [Editor(typeof(PropertyIItemsSource.CbdanddkbdbarinbearLeItemsSource), typeof(PropertyIItemsSource.CbdanddkbdbarinbearLeItemsSource))]
        [ItemsSource(typeof(PropertyIItemsSource.CbdanddkbdbarinbearLeItemsSource))]
        [Category("受力筋"), Description("提供六种选择，支持输入函数为max、min及+、—、*、/运算符；支持代码：d：钢筋直径；Labe：基本锚固；lae：锚固；llE：搭接；h：板厚；ha：支座宽；bhc：保护层。")]
        public string CbdanddkbdbarinbearLe { get; set; }

        /// <summary>
        /// 板带暗梁上部受力筋伸入支座的长度
        /// </summary>
        [DisplayName("板带暗梁上部受力筋伸入支座的长度")]
        [PropertyOrder(6)]
        [Editor(typeof(PropertyIItemsSource.CbdanddkbdbarinbearLeItemsSource), typeof(PropertyIItemsSource.CbdanddkbdbarinbearLeItemsSource))]
        [ItemsSource(typeof(PropertyIItemsSource.CbdanddkbdbarinbearLeItemsSource))]
        [Category("受力筋"), Description("提供九种选择，支持输入函数为max、min及+、—、*、/运算符；支持代码：d：钢筋直径；Labe：基本锚固；lae：锚固；llE：搭接；h：板厚；ha：支座宽；bhc：保护层。来源16G101-1第105～106页。")]
        public string CbdanddkbubarinbearLe { get; set; }

        /// <summary>
        /// 跨中板带下部受力筋伸入支座的长度
        /// </summary>
        [DisplayName("跨中板带下部受力筋伸入支座的长度")]
        [PropertyOrder(7)]
        [Editor(typeof(PropertyIItemsSource.CbdanddkbdbarinbearLeItemsSource), typeof(PropertyIItemsSource.CbdanddkbdbarinbearLeItemsSource))]
        [ItemsSource(typeof(PropertyIItemsSource.CbdanddkbdbarinbearLeItemsSource))]
        [Category("受力筋"), Description("提供六种选择，支持输入函数为max、min及+、—、*、/运算符；支持代码：d：钢筋直径；Labe：基本锚固；lae：锚固；llE：搭接；h：板厚；ha：支座宽；bhc：保护层。来源16G101-1第105～106页。")]
        public string AcbddbarinbearLe { get; set; }

        /// <summary>
        /// 跨中板带上部受力筋伸入支座的长度
        /// </summary>
        [DisplayName("跨中板带上部受力筋伸入支座的长度")]
        [PropertyOrder(8)]
        [Editor(typeof(PropertyIItemsSource.AcbdbarinbearLeItemsSource), typeof(PropertyIItemsSource.AcbdbarinbearLeItemsSource))]
        [ItemsSource(typeof(PropertyIItemsSource.AcbdbarinbearLeItemsSource))]
        [Category("受力筋"), Description("提供九种选择，支持输入函数为max、min及+、—、*、/运算符；支持代码：d：钢筋直径；Labe：基本锚固；lae：锚固；llE：搭接；h：板厚；ha：支座宽；bhc：保护层。来源16G101-1第105～106页。")]
        public string AcbdbarinbearLe { get; set; }

        /// <summary>
        /// 柱上板带受力筋根数计算公式
        /// </summary>
        [DisplayName("柱上板带受力筋根数计算公式")]
        [PropertyOrder(9)]
        [Editor(typeof(PropertyIItemsSource.RoundItemsSource), typeof(PropertyIItemsSource.RoundItemsSource))]
        [ItemsSource(typeof(PropertyIItemsSource.RoundItemsSource))]
        [Category("受力筋"), Description("提供六种选择。")]
        public string CbdfbarnumS { get; set; }

        /// <summary>
        /// 跨中板带受力筋根数计算公式
        /// </summary>
        [DisplayName("跨中板带受力筋根数计算公式")]
        [PropertyOrder(10)]
        [Editor(typeof(PropertyIItemsSource.RoundItemsSource), typeof(PropertyIItemsSource.RoundItemsSource))]
        [ItemsSource(typeof(PropertyIItemsSource.RoundItemsSource))]
        [Category("受力筋"), Description("提供七种选择。")]
        public string AcbdfbarnumS { get; set; }

        /// <summary>
        /// 柱上板带-板带暗梁的箍筋起始位置
        /// </summary>
        [DisplayName("柱上板带-板带暗梁的箍筋起始位置")]
        [PropertyOrder(11)]
        [Editor(typeof(PropertyIItemsSource.CbdanddkscrupStItemsSource), typeof(PropertyIItemsSource.CbdanddkscrupStItemsSource))]
        [ItemsSource(typeof(PropertyIItemsSource.CbdanddkscrupStItemsSource))]
        [Category("受力筋"), Description("提供两种选择，s为加密间距。来源16G101-1第105页。")]
        public string CbdanddkscrupSt { get; set; }

        /// <summary>
        /// 柱上板带-板带暗梁的箍筋加密长度
        /// </summary>
        [DisplayName("柱上板带-板带暗梁的箍筋加密长度")]
        [PropertyOrder(12)]
        [Category("受力筋"), Description("该项数据考虑非标准设计情况；请按照设计者的指令输入；支持输入函数为max、min及+、—、*、/运算符；支持代码：L：跨长；Ln：净跨；h：板厚，初始默认为3h。来源16G101-1第105页。")]
        public string CbdanddkscrupcloLe { get; set; }

        /// <summary>
        /// 跨板受力筋标注长度方式
        /// </summary>
        [DisplayName("跨板受力筋标注长度位置")]
        [PropertyOrder(13)]
        [Editor(typeof(PropertyIItemsSource.FfbarmarkLetItemsSource), typeof(PropertyIItemsSource.FfbarmarkLetItemsSource))]
        [ItemsSource(typeof(PropertyIItemsSource.FfbarmarkLetItemsSource))]
        [Category("受力筋"), Description("提供四种选择。")]
        public string FfbarmarkLe { get; set; }

        /// <summary>
        /// 是否扣除平行板带钢筋
        /// </summary>
        [DisplayName("柱上板带暗梁部位是否扣除平行板带钢筋")]
        [PropertyOrder(14)]
        [Editor(typeof(PropertyIItemsSource.TrueAndFalseItemsSource), typeof(PropertyIItemsSource.TrueAndFalseItemsSource))]
        [ItemsSource(typeof(PropertyIItemsSource.TrueAndFalseItemsSource))]
        [Category("受力筋"), Description("提供两种选择。")]
        public string CbddkoutparbarOr { get; set; }

        /// <summary>
        /// 单标注负筋锚入支座的长度
        /// </summary>
        [DisplayName("单标注负筋锚入支座的长度")]
        [PropertyOrder(0)]
        [Editor(typeof(PropertyIItemsSource.FbararinbearlaLeItemsSource), typeof(PropertyIItemsSource.FbararinbearlaLeItemsSource))]
        [ItemsSource(typeof(PropertyIItemsSource.FbararinbearlaLeItemsSource))]
        [Category("负筋"), Description("提供十一种选择，支持输入函数为max、min及+、—、*、/运算符；支持代码：d：钢筋直径；Labe：基本锚固；lae：锚固；llE：搭接；h：板厚；ha：支座宽；bhc：保护层。来源16G101-1第99页。")]
        public string MarkubarlabearLe { get; set; }

        /// <summary>
        /// 板中间支座负筋标注是否含支座
        /// </summary>
        [DisplayName("板中间支座负筋标注是否含支座")]
        [PropertyOrder(1)]
        [Editor(typeof(PropertyIItemsSource.TrueAndFalseItemsSource), typeof(PropertyIItemsSource.TrueAndFalseItemsSource))]
        [ItemsSource(typeof(PropertyIItemsSource.TrueAndFalseItemsSource))]
        [Category("负筋"), Description("提供两种选择。")]
        public string FmidbearubarmarkconOr { get; set; }

        /// <summary>
        /// 单边标注支座负筋长度方式
        /// </summary>
        [DisplayName("单边标注支座负筋长度位置")]
        [PropertyOrder(2)]
        [Editor(typeof(PropertyIItemsSource.FfbarmarkLetItemsSource), typeof(PropertyIItemsSource.FfbarmarkLetItemsSource))]
        [ItemsSource(typeof(PropertyIItemsSource.FfbarmarkLetItemsSource))]
        [Category("负筋"), Description("提供五种选择。")]
        public string MarkubarLe { get; set; }

        /// <summary>
        /// 负筋根数
        /// </summary>
        [DisplayName("负筋根数计算公式")]
        [PropertyOrder(3)]
        [Editor(typeof(PropertyIItemsSource.RoundItemsSource), typeof(PropertyIItemsSource.RoundItemsSource))]
        [ItemsSource(typeof(PropertyIItemsSource.RoundItemsSource))]
        [Category("负筋"), Description("提供六种选择。")]
        public string FubarnumS { get; set; }

        /// <summary>
        /// 柱帽第一根箍筋起步
        /// </summary>
        [DisplayName("柱帽第一根箍筋起步")]
        [PropertyOrder(0)]
        [Category("柱帽"), Description("输入格式：具体整数或s（s为钢筋间距）或s-bhc（bhc为保护层）或s-[1,100]的整数。")]
        public string CcapfrscrupSt { get; set; }

        /// <summary>
        /// 柱帽圆形箍筋的搭接长度
        /// </summary>
        [DisplayName("柱帽圆形箍筋的搭接长度")]
        [PropertyOrder(1)]
        [Category("柱帽"), Description("提供两种选择也可以直接输入：数字d（d为纵筋直径）或具体数值lae（labe）。来源16G101-1第62页。")]
        public string CcapcirscruplapLe { get; set; }

        /// <summary>
        /// 柱帽水平箍筋在板内布置
        /// </summary>
        [DisplayName("柱帽水平箍筋在板内布置")]
        [PropertyOrder(2)]
        [Editor(typeof(PropertyIItemsSource.TrueAndFalseItemsSource), typeof(PropertyIItemsSource.TrueAndFalseItemsSource))]
        [ItemsSource(typeof(PropertyIItemsSource.TrueAndFalseItemsSource))]
        [Category("柱帽"), Description("提供两种选择。")]
        public string CcaphscrupinF { get; set; }

    }
}
