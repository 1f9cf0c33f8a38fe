namespace RENLATIA.Rebar.UI.Model {
    using global::System.ComponentModel;
    using global::Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
    using global::RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyIItemsSource;

    /// <summary>
    /// 框架梁钢筋属性
    /// </summary>
    [CategoryOrder("公共设置项", 0)]
    [CategoryOrder("上部钢筋", 1)]
    [CategoryOrder("下部钢筋", 2)]
    [CategoryOrder("侧面钢筋-吊筋", 3)]
    [CategoryOrder("箍筋-拉筋", 4)]
    [CategoryOrder("悬挑端", 5)]
    public class XcCalFramBeam : XcCalBeamGroups {
        /// <summary>
        /// The cantilever-end group the settings window lists beside the beam groups (not a row
        /// of the beam's own grid).
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public XcCantileverEndSetting xcCantileverEndSetting { get; set; } = new XcCantileverEndSetting();

        /// <summary>
        /// 纵筋搭接接头错开百分率（不考虑架立筋）
        /// </summary>
        [Description("提供四种选择，修改此项会影响钢筋的搭接长度，选择0时按00G101计算。来源16G101-1第84页。")]
        [Editor(typeof(PercentItemsSource), typeof(PercentItemsSource))]
        [ItemsSource(typeof(PercentItemsSource))]
        [PropertyOrder(0)]
        [Category("公共设置项")]
        [DisplayName("纵筋搭接接头错开百分率（不考虑架立筋）")]
        public string VbarLapPerNoStUpbar { get; set; }

        /// <summary>
        /// 截面小的框架是否以截面大的框架梁为支座
        /// </summary>
        [Description("提供两种选择。")]
        [Editor(typeof(TrueAndFalseItemsSource), typeof(TrueAndFalseItemsSource))]
        [ItemsSource(typeof(TrueAndFalseItemsSource))]
        [PropertyOrder(1)]
        [Category("公共设置项")]
        [DisplayName("截面小的框架是否以截面大的框架梁为支座")]
        public string SmBBearBgBOr { get; set; }

        /// <summary>
        /// 梁支座设置
        /// </summary>
        [Description("提供两种选择。")]
        [Editor(typeof(BeamSupportSettingItemsSource), typeof(BeamSupportSettingItemsSource))]
        [ItemsSource(typeof(BeamSupportSettingItemsSource))]
        [PropertyOrder(2)]
        [Category("公共设置项")]
        [DisplayName("梁支座设置")]
        public string Lzzsz { get; set; }

        /// <summary>
        /// 上部非通长筋与架立筋的搭接长度
        /// </summary>
        [Category("上部钢筋")]
        [Description("输入格式：具体数值或数值*d（d为钢筋直径）。来源16G101-1第84页。")]
        [PropertyOrder(0)]
        [DisplayName("上部非通长筋与架立筋的搭接长度")]
        public string UpLpbarUpbarLapLe { get; set; }

        /// <summary>
        /// 上部第一排非通长筋伸入跨内的长度
        /// </summary>
        [Category("上部钢筋")]
        [Description("支持输入函数为max、min及+、—、*、/运算符；支持代码：d：钢筋直径；lab：基本锚固长度；la：锚固长度；ll：搭接长度；hc：支座宽；ha：梁宽；hb：梁高；Ln：梁净跨长；L：梁跨长；bhc：保护层；初始值默认为Ln/3。来源16G101-1第84页。")]
        [PropertyOrder(1)]
        [DisplayName("上部第一排非通长筋伸入跨内的长度")]
        public string UpfrLpInAcLe { get; set; }

        /// <summary>
        /// 上部第二排非通长筋伸入跨内的长度
        /// </summary>
        [Category("上部钢筋")]
        [Description("支持输入函数为max、min及+、—、*、/运算符；支持代码：d：钢筋直径；lab：基本锚固长度；la：锚固长度；ll：搭接长度；hc：支座宽；ha：梁宽；hb：梁高；Ln：梁净跨长；L：梁跨长；bhc：保护层；初始值默认为Ln/4。来源16G101-1第84页。")]
        [PropertyOrder(2)]
        [DisplayName("上部第二排非通长筋伸入跨内长度")]
        public string UpseLpInAcLe { get; set; }

        /// <summary>
        /// 上部第三排非通长筋伸入跨内的长度
        /// </summary>
        [Category("上部钢筋")]
        [Description("支持输入函数为max、min及+、——、*、/运算符；支持代码：d：钢筋直径；lab：基本锚固长度；la：锚固长度；ll：搭接长度；hc：支座宽；ha：梁宽；hb：梁高；Ln：梁净跨长；L：梁跨长；bhc：保护层；初始值默认为Ln/5。")]
        [PropertyOrder(3)]
        [DisplayName("上部第三排非通长筋伸入跨内长度")]
        public string UpthLpInAcLe { get; set; }

        /// <summary>
        /// 当左右跨不等时，伸入小跨内负筋的L取值
        /// </summary>
        [Description("提供三种选择。来源16G101-1第84页。")]
        [Editor(typeof(dzykbdssrxknfjdlqzItemsSource), typeof(dzykbdssrxknfjdlqzItemsSource))]
        [ItemsSource(typeof(dzykbdssrxknfjdlqzItemsSource))]
        [PropertyOrder(4)]
        [Category("上部钢筋")]
        [DisplayName("当左右跨不等时，伸入小跨内负筋的L取值")]
        public string NoEqAcInSmAcUpbarL { get; set; }

        /// <summary>
        /// 不伸入支座的下部钢筋距支座边的距离
        /// </summary>
        [Category("下部钢筋")]
        [Description("输入格式：数值或数值*L（L为梁跨净长）。来源16G101-1第90页。")]
        [PropertyOrder(0)]
        [DisplayName("不伸入支座的下部钢筋距支座边的距离")]
        public string NoInAcDbar { get; set; }

        /// <summary>
        /// 下部原位标注钢筋做法
        /// </summary>
        [Description("提供三种选择。")]
        [Editor(typeof(lxbywbzzfItemsSource), typeof(lxbywbzzfItemsSource))]
        [ItemsSource(typeof(lxbywbzzfItemsSource))]
        [PropertyOrder(1)]
        [Category("下部钢筋")]
        [DisplayName("下部原位标注钢筋做法")]
        public string DseatbarMth { get; set; }

        /// <summary>
        /// 下部通长筋遇支座做法
        /// </summary>
        [Description("提供三种选择。")]
        [Editor(typeof(lxbywbzzfItemsSource), typeof(lxbywbzzfItemsSource))]
        [ItemsSource(typeof(lxbywbzzfItemsSource))]
        [PropertyOrder(2)]
        [Category("下部钢筋")]
        [DisplayName("下部通长筋遇支座做法")]
        public string DlpinbearMth { get; set; }


        /// <summary>
        /// 侧面构造筋的锚固长度
        /// </summary>
        [Category("侧面钢筋-吊筋")]
        [Description("提供两种输入格式：具体数值或数值*d（d为钢筋直径）。来源16G101-1第90页。")]
        [PropertyOrder(0)]
        [DisplayName("侧面构造筋的锚固长度")]
        public string SbarlaLe { get; set; }

        /// <summary>
        /// 侧面构造筋的搭接长度
        /// </summary>
        [Category("侧面钢筋-吊筋")]
        [Description("提供两种输入格式：具体数值或数值*d（d为钢筋直径）。来源16G101-1第90页。")]
        [PropertyOrder(1)]
        [DisplayName("侧面构造筋的搭接长度")]
        public string Sbarlaple { get; set; }

        /// <summary>
        /// 梁侧面原位标注筋做法
        /// </summary>
        [Description("提供三种选择。")]
        [Editor(typeof(lxbywbzzfItemsSource), typeof(lxbywbzzfItemsSource))]
        [ItemsSource(typeof(lxbywbzzfItemsSource))]
        [PropertyOrder(2)]
        [Category("侧面钢筋-吊筋")]
        [DisplayName("梁侧面原位标注筋做法")]
        public string BsseatbarMth { get; set; }

        /// <summary>
        /// 吊筋锚固长度
        /// </summary>
        [Category("侧面钢筋-吊筋")]
        [Description("输入格式：具体数值或数值*d（d为钢筋直径）。来源16G101-1第88页。")]
        [PropertyOrder(3)]
        [DisplayName("吊筋锚固长度")]
        public string DbarlaLe { get; set; }

        /// <summary>
        /// 吊筋弯折角度
        /// </summary>
        [Category("侧面钢筋-吊筋")]
        [Description("输入具体的角度。来源16G101-1第88页。")]
        [PropertyOrder(4)]
        [DisplayName("吊筋弯折角度")]
        public XcPopupBoxInfo DbarbnAn { get; set; }

        /// <summary>
        /// 次梁两侧共增加箍筋数量
        /// </summary>
        [Category("箍筋-拉筋")]
        [Description("输入格式：具体整数或整数+级别+直径（肢数），肢数为空默认与箍筋肢数相同。")]
        [PropertyOrder(0)]
        [DisplayName("次梁两侧共增加箍筋数量")]
        public string LtwosaddscrupNum { get; set; }

        /// <summary>
        /// 起始箍筋距支座边的距离
        /// </summary>
        [Category("箍筋-拉筋")]
        [Description("输入格式：具体整数或s（s为钢筋间距）或s-bhc（bhc为保护层）或s-[1,100]的整数，来源16G101-1第88页。")]
        [PropertyOrder(1)]
        [DisplayName("起始箍筋距支座边的距离")]
        public string SrscrupdisBear { get; set; }

        /// <summary>
        /// 框架梁箍筋加密长度
        /// </summary>
        [Category("箍筋-拉筋")]
        [Description("支持输入函数为max、min及+、—、*、/运算符；支持代码：d：钢筋直径；lab：基本锚固长度；la：锚固长度；ll：搭接长度；hc：支座宽；ha：梁宽；hb：梁高；Ln：梁净跨长；L：梁跨长；bhc：保护层；当非抗震等级区分加密与非加密时，取抗震等级≠1的数据。来源16G101-1第88页。")]
        [PropertyOrder(2)]
        [DisplayName("框架梁箍筋加密长度")]
        public XcPopupBoxInfo KlscrupcloLe { get; set; }

        /// <summary>
        /// 框支梁箍筋加密长度
        /// </summary>
        [Category("箍筋-拉筋")]
        [Description("支持输入函数为max、min及+、—、*、/运算符；支持代码：d：钢筋直径；lab：基本锚固长度；la：锚固长度；ll：搭接长度；hc：支座宽；ha：梁宽；hb：梁高；Ln：梁净跨长；L：梁跨长；bhc：保护层；当非抗震等级区分加密与非加密时，取抗震等级≠1的数据。来源16G101-1第96页。")]
        [PropertyOrder(3)]
        [DisplayName("框支梁箍筋加密长度")]
        public string KzlscrupcloLe { get; set; }

        /// <summary>
        /// 框架梁箍筋、拉筋根数计算方法
        /// </summary>
        [Description("提供六种选择。")]
        [Editor(typeof(RoundItemsSource), typeof(RoundItemsSource))]
        [ItemsSource(typeof(RoundItemsSource))]
        [PropertyOrder(4)]
        [Category("箍筋-拉筋")]
        [DisplayName("框架梁箍筋、拉筋根数计算方法")]
        public string KlscrupljnumS { get; set; }

        /// <summary>
        /// 箍筋弯钩角度
        /// </summary>
        [Description("提供三种选择。来源16G101-1第62页。")]
        [Editor(typeof(DegreeItemsSource), typeof(DegreeItemsSource))]
        [ItemsSource(typeof(DegreeItemsSource))]
        [PropertyOrder(5)]
        [Category("箍筋-拉筋")]
        [DisplayName("箍筋弯钩角度")]
        public string ScruphkAn { get; set; }

        /// <summary>
        /// 拉筋配置
        /// </summary>
        [Category("箍筋-拉筋")]
        [Description("输入格式：级别+直径或级别+直径+间距。来源16G101-1第86页。")]
        [PropertyOrder(6)]
        [DisplayName("拉筋配置")]
        public XcPopupBoxInfo LjSet { get; set; }

        /// <summary>
        /// 梁纵筋均分形式
        /// </summary>
        [Category("箍筋-拉筋")]
        [Description("下拉框三种选择1.以跨中面筋均分 2.以最多钢筋均分。3.以底筋钢筋均分  默认以最多钢筋均分")]
        [ItemsSource(typeof(BeamStirrupStyleItemsSource))]
        [Editor(typeof(BeamStirrupStyleItemsSource), typeof(BeamStirrupStyleItemsSource))]
        [PropertyOrder(7)]
        [DisplayName("梁纵筋均分形式")]
        public string Lzjjfxs { get; set; }

        /// <summary>
        /// 框架梁弯钩长度设置
        /// </summary>
        [Category("箍筋-拉筋")]
        [Description("默认值为：10d")]
        [PropertyOrder(8)]
        [DisplayName("框架梁弯钩长度设置")]
        public string Kjlwgcd { get; set; }
        /// <summary>
        /// 梁拉筋起点角度
        /// </summary>
        [Category("箍筋-拉筋")]
        [Description("构件说明暂无")]
        [ItemsSource(typeof(DegreeItemsSource))]
        [Editor(typeof(DegreeItemsSource), typeof(DegreeItemsSource))]
        [PropertyOrder(9)]
        [DisplayName("梁拉筋起点角度")]
        public string BeamLjqdwgjd { get; set; }

        /// <summary>
        /// 梁拉筋终点角度
        /// </summary>
        [Category("箍筋-拉筋")]
        [Description("构件说明暂无")]
        [ItemsSource(typeof(DegreeItemsSource))]
        [Editor(typeof(DegreeItemsSource), typeof(DegreeItemsSource))]
        [PropertyOrder(10)]
        [DisplayName("梁拉筋终点角度")]
        public string BeamLjzdwgjd { get; set; }
        /// <summary>
        /// 梁箍筋形式
        /// </summary>
        [Category("箍筋-拉筋")]
        [Description("下拉框两种选择1.内侧封闭箍，2.内侧开口箍 默认内侧封闭箍")]
        [ItemsSource(typeof(BeamStirrupItemsSource))]
        [Editor(typeof(BeamStirrupItemsSource), typeof(BeamStirrupItemsSource))]
        [PropertyOrder(11)]
        [DisplayName("梁箍筋形式")]
        public string Lgzxs { get; set; }
        /// <summary>
        /// 梁自定义箍筋加密区间
        /// </summary>
        [Category("箍筋-拉筋")]
        [Description(" 输入内容格式：100-200;400-600等（“-”横杠左端代表箍筋加密起始位置距离梁开端的距离，右端代表箍筋加密结束位置距离梁开端的距离，多个位置用“;”区分开）")]
        [PropertyOrder(12)]
        [DisplayName("梁自定义箍筋加密区间")]
        public string Lzdygjjmqj { get; set; }
        /// <summary>
        /// 梁自定义箍筋配置
        /// </summary>
        [Category("箍筋-拉筋")]
        [DisplayName("梁自定义箍筋配置")]
        [Description("输入格式：C8@100;C8@400等（多个箍筋配置用“;”区分开）")]
        [PropertyOrder(13)]
        public string Lzjygjpz { get; set; }

        /// <summary>
        /// 悬挑跨上部第一排纵筋伸至悬挑跨端部的弯折长度
        /// </summary>
        [Category("悬挑端")]
        [Description("提供两种选择。来源16G101-1第92页。")]
        [Editor(typeof(xtksbdypzjszxtkdbdwzcdItemsSource), typeof(xtksbdypzjszxtkdbdwzcdItemsSource))]
        [ItemsSource(typeof(xtksbdypzjszxtkdbdwzcdItemsSource))]
        [PropertyOrder(0)]
        [DisplayName("悬挑跨上部第一排纵筋伸至悬挑跨端部的弯折长度")]
        public string XlufrvbarinendacbnLe { get; set; }

        /// <summary>
        /// 悬挑跨上部第二排钢筋伸入跨内的长度
        /// </summary>
        [Category("悬挑端")]
        [Description("输入格式：具体数值或数值*L（L为悬挑端净跨长）来源16G101-1第92页。")]
        [PropertyOrder(1)]
        [DisplayName("悬挑跨上部第二排钢筋伸入跨内的长度")]
        public string XlusevbarinacLe { get; set; }

        /// <summary>
        /// 悬挑跨下部钢筋锚入支座的长度
        /// </summary>
        [Category("悬挑端")]
        [Description("输入格式：具体数值或数值*L（L为悬挑端净跨长）来源16G101-1第92页。")]
        [PropertyOrder(2)]
        [DisplayName("悬挑跨下部钢筋锚入支座的长度")]
        public XcPopupBoxInfo XldbarinbearLe { get; set; }

        /// <summary>
        /// 悬挑端第二排钢筋按弯起钢筋计算
        /// </summary>
        [Category("悬挑端")]
        [Description("提供两种选择。来源16G101-1第92页。")]
        [Editor(typeof(TrueAndFalseItemsSource), typeof(TrueAndFalseItemsSource))]
        [ItemsSource(typeof(TrueAndFalseItemsSource))]
        [PropertyOrder(3)]
        [DisplayName("悬挑端第二排钢筋按弯起钢筋计算")]
        public string XlsebarascurbarS { get; set; }
    }
}
