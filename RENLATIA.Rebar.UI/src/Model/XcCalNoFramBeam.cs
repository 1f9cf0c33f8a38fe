/*
 * Holds the user-editable calculation settings for non-frame beams as a model for an Xceed
 * PropertyGrid, adding them to what the class inherits from XcCalBeamGroups. The grid reads each
 * property's attributes to show its label, help text, group and row position, and fills drop-downs
 * from the ItemsSource and Editor types. Most settings are strings, holding either a drop-down
 * choice or typed text such as a length, a count or a formula like Ln/3. A few settings use
 * XcPopupBoxInfo and are edited in a popup. Only the cantilever-end group has an initializer, so
 * the other properties start as null until other code sets them.
 */
using RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyIItemsSource;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
using System.ComponentModel;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// The seven CategoryOrder attributes set the order of the groups in the grid, from the common
    /// settings at 0 to the foundation tie beams at 6. A property's Category string must match one
    /// of these names exactly for this ordering to place it. Inside a group, PropertyOrder sets the
    /// row position of each property.
    /// </summary>
    [CategoryOrder("公共设置项", 0)]
    [CategoryOrder("上部钢筋", 1)]
    [CategoryOrder("下部钢筋", 2)]
    [CategoryOrder("侧面钢筋-吊筋", 3)]
    [CategoryOrder("箍筋-拉筋", 4)]
    [CategoryOrder("悬挑端", 5)]
    [CategoryOrder("基础联系梁", 6)]
    public class XcCalNoFramBeam : XcCalBeamGroups
    {
        /// <summary>
        /// The cantilever-end group the settings window lists beside the beam groups (not a row
        /// of the beam's own grid).
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public XcCantileverEndSetting xcCantileverEndSetting { get; set; } = new XcCantileverEndSetting();

        #region 公共设置项
        // 1.
        /// <summary>
        /// 纵筋搭接接头错开百分率（不考虑架立筋）
        /// </summary>.
        [Description("提供四种选择，修改此项会影响钢筋的搭接长度，选择0时按00G101计算。来源16G101-1第89页。")]
        [DisplayName("纵筋搭接接头错开百分率（不考虑架立筋）")]
        [ItemsSource(typeof(PercentItemsSource))]
        [Editor(typeof(PercentItemsSource), typeof(PercentItemsSource))]
        [Category("公共设置项")]
        [PropertyOrder(0)]
        public string VbarlapPerNoStUpbar { get; set; }
        // 2.
        /// <summary>
        /// 宽高均相等的非框架梁L型、十字相交互为支座
        /// </summary>.
        [Description("提供两种选择。")]
        [DisplayName("宽高均相等的非框架梁L型、十字相交互为支座")]
        [ItemsSource(typeof(TrueAndFalseItemsSource))]
        [Editor(typeof(TrueAndFalseItemsSource), typeof(TrueAndFalseItemsSource))]
        [Category("公共设置项")]
        [PropertyOrder(1)]
        public string EqbhlcroasBear { get; set; }
        // 3.
        /// <summary>
        /// 截面小的非框架梁是否以截面大的非框架梁为支座
        /// </summary>.
        [Description("提供两种选择。")]
        [DisplayName("截面小的非框架梁是否以截面大的非框架梁为支座")]
        [ItemsSource(typeof(TrueAndFalseItemsSource))]
        [Editor(typeof(TrueAndFalseItemsSource), typeof(TrueAndFalseItemsSource))]
        [Category("公共设置项")]
        [PropertyOrder(2)]
        public string SmlasbglbearOr { get; set; }
        // 4.
        /// <summary>
        /// 梁以平行相交的墙为支座
        /// </summary>.
        [Description("梁与墙端部相切时不受此设置项的影响")]
        [DisplayName("梁以平行相交的墙为支座")]
        [ItemsSource(typeof(TrueAndFalseItemsSource))]
        [Editor(typeof(TrueAndFalseItemsSource), typeof(TrueAndFalseItemsSource))]
        [Category("公共设置项")]
        [PropertyOrder(3)]
        public string BasparwBear { get; set; }
        // 5.
        /// <summary>
        /// 梁垫铁计算设置
        /// </summary>.
        [Description("每处垫铁不少于2根，来源于《广东省住宅工程质量通病防治技术措施二十条》P14")]
        [DisplayName("梁垫铁计算设置")]
        [Category("公共设置项")]
        [PropertyOrder(4)]
        public XcPopupBoxInfo BhornSet { get; set; }

        // 6.
        /// <summary>
        /// 中间支座左右均有加腋时，加腋钢筋做法
        /// </summary>.
        [Description("提供两种选择。")]
        [DisplayName("梁中间支座处左右均有加腋时，加腋钢筋做法")]
        [ItemsSource(typeof(TrueAndFalseItemsSource))]
        [Editor(typeof(TrueAndFalseItemsSource), typeof(TrueAndFalseItemsSource))]
        [Category("公共设置项")]
        [PropertyOrder(5)]
        public string BmidbearfraddbarMth { get; set; }
        // 7.
        /// <summary>
        /// 梁支座设置
        /// </summary>.
        [Description("提供两种选择。")]
        [DisplayName("梁支座设置")]
        [ItemsSource(typeof(BeamSupportSettingItemsSource))]
        [Editor(typeof(BeamSupportSettingItemsSource), typeof(BeamSupportSettingItemsSource))]
        [Category("公共设置项")]
        [PropertyOrder(2)]
        public string NoBeamLzzsz { get; set; }
        #endregion

        #region 上部钢筋
        // 1.
        /// <summary>
        /// 非通长筋与架立钢筋的搭接长度
        /// </summary>.
        [Description("输入格式：具体数值或数值*d（d为钢筋直径）。来源16G101-1第89页。")]
        [DisplayName("非通长筋与架立钢筋的搭接长度")]
        [Category("上部钢筋")]
        [PropertyOrder(0)]
        public string LplapstupbarLe { get; set; }
        // 2.
        /// <summary>
        /// 上部中间支座第一排非通长筋伸入跨内的长度
        /// </summary>.
        [Description("支持输入函数为max、min及+、—、*、/运算符；支持代码：d：钢筋直径；lab：基本锚固长度；la：锚固长度；ll：搭接长度；hc：支座宽；ha：梁宽；hb：梁高；Ln：梁净跨长；L：梁跨长；bhc：保护层；初始值默认为Ln/3。来源16G101-1第89页。端支座负筋多排时，第一排伸入跨内的长度取改项设置。")]
        [DisplayName("上部中间支座第一排非通长筋伸入跨内的长度")]
        [Category("上部钢筋")]
        [PropertyOrder(1)]
        public string UmidbearfrlpinacLe { get; set; }
        // 3.
        /// <summary>
        /// 上部第二排非通长筋伸入跨内的长度
        /// </summary>.
        [Description("支持输入函数为max、min及+、—、*、/运算符；支持代码：d：钢筋直径；lab：基本锚固长度；la：锚固长度；ll：搭接长度；hc：支座宽；ha：梁宽；hb：梁高；Ln：梁净跨长；L：梁跨长；bhc：保护层；初始值默认为Ln/4。")]
        [DisplayName("上部第二排非通长筋伸入跨内的长度")]
        [Category("上部钢筋")]
        [PropertyOrder(2)]
        public string UselpinacLe { get; set; }
        // 4.
        /// <summary>
        /// 上部第三排非通长筋伸入跨内的长度
        /// </summary>.
        [Description("支持输入函数为max、min及+、——、*、/运算符；支持代码：d：钢筋直径；lab：基本锚固长度；la：锚固长度；ll：搭接长度；hc：支座宽；ha：梁宽；hb：梁高；Ln：梁净跨长；L：梁跨长；bhc：保护层；初始值默认为Ln/5。")]
        [DisplayName("上部第三排非通长筋伸入跨内的长度")]
        [Category("上部钢筋")]
        [PropertyOrder(3)]
        public string UthlpinacLe { get; set; }
        // 5.
        /// <summary>
        /// 当左右跨不等时，伸入小跨内负筋的L取值
        /// </summary>.
        [Description("提供三种选择。来源16G101-1第89页。")]
        [DisplayName("当左右跨不等时，伸入小跨内负筋的L取值")]
        [ItemsSource(typeof(dzykbdssrxknfjdlqzItemsSource))]
        [Editor(typeof(dzykbdssrxknfjdlqzItemsSource), typeof(dzykbdssrxknfjdlqzItemsSource))]
        [Category("上部钢筋")]
        [PropertyOrder(4)]
        public string DifacinsmacubarL { get; set; }
        // 6.
        /// <summary>
        /// 直形非框架梁上部端支座负筋伸入跨内的长度
        /// </summary>.
        [Description("构件说明暂无")]
        [DisplayName("直形非框架梁上部端支座负筋伸入跨内的长度")]
        [Category("上部钢筋")]
        [PropertyOrder(5)]
        public string LupbearinacLe { get; set; }
        #endregion

        #region 下部钢筋
        // 1.
        /// <summary>
        /// 不伸入支座的下部钢筋距支座边的距离
        /// </summary>.
        [Description("输入格式：具体数值或数值*L（L为梁跨净长）。来源16G101-1第90页。")]
        [DisplayName("不伸入支座的下部钢筋距支座边的距离")]
        [Category("下部钢筋")]
        [PropertyOrder(0)]
        public string OutbearbardisBear { get; set; }
        // 2.
        /// <summary>
        /// 直形非框架梁下部钢筋锚入支座的长度
        /// </summary>.
        [Description("构件说明暂无")]
        [DisplayName("直形非框架梁下部钢筋锚入支座的长度")]
        [Category("下部钢筋")]
        [PropertyOrder(1)]
        public XcPopupBoxInfo LdbarlaLe { get; set; }
        // 3.
        /// <summary>
        /// 下部通长筋遇支座做法
        /// </summary>.
        [Description("提供三种选择。")]
        [DisplayName("下部通长筋遇支座做法")]
        [ItemsSource(typeof(lxbywbzzfItemsSource))]
        [Editor(typeof(lxbywbzzfItemsSource), typeof(lxbywbzzfItemsSource))]
        [Category("下部钢筋")]
        [PropertyOrder(2)]
        public string DbarmetbearMth { get; set; }
        // 4.
        /// <summary>
        /// 下部纵筋遇加腋梁加腋钢筋做法
        /// </summary>.
        [Description("提供两种选择。")]
        [DisplayName("下部纵筋遇加腋做法")]
        [ItemsSource(typeof(xbzjyjyzfItemsSource))]
        [Editor(typeof(xbzjyjyzfItemsSource), typeof(xbzjyjyzfItemsSource))]
        [Category("下部钢筋")]
        [PropertyOrder(3)]
        public string DbarmetaddMth { get; set; }
        // 5.
        /// <summary>
        /// 下部原位标注钢筋做法
        /// </summary>.
        [Description("提供三种选择。")]
        [DisplayName("下部原位标注钢筋做法")]
        [ItemsSource(typeof(lxbywbzzfItemsSource))]
        [Editor(typeof(lxbywbzzfItemsSource), typeof(lxbywbzzfItemsSource))]
        [Category("下部钢筋")]
        [PropertyOrder(4)]
        public string DseatbarMth { get; set; }
        #endregion

        #region 侧面钢筋-吊筋
        // 1.
        /// <summary>
        /// 侧面构造筋的锚固长度
        /// </summary>.
        [Description("提供两种输入格式：具体数值或数值*d（d为钢筋直径）。来源16G101-1第90页。")]
        [DisplayName("侧面构造筋的锚固长度")]
        [Category("侧面钢筋-吊筋")]
        [PropertyOrder(0)]
        public string SbarlaLe { get; set; }
        // 2.
        /// <summary>
        /// 侧面通长筋遇支座做法
        /// </summary>.
        [Description("提供三种选择。")]
        [DisplayName("侧面通长筋遇支座做法")]
        [ItemsSource(typeof(lxbywbzzfItemsSource))]
        [Editor(typeof(lxbywbzzfItemsSource), typeof(lxbywbzzfItemsSource))]
        [PropertyOrder(1)]
        [Category("侧面钢筋-吊筋")]
        public string SbarmetbeatMth { get; set; }
        // 3.
        /// <summary>
        /// 侧面构造筋的搭接长度
        /// </summary>.
        [Description("提供两种输入格式：具体数值或数值*d（d为钢筋直径）。来源16G101-1第90页。")]
        [DisplayName("侧面构造筋的搭接长度")]
        [Category("侧面钢筋-吊筋")]
        [PropertyOrder(2)]
        public string SbarlapLe { get; set; }
        // 4.
        /// <summary>
        /// 梁侧面原位标注筋做法
        /// </summary>.
        [Description("提供三种选择。")]
        [DisplayName("梁侧面原位标注筋做法")]
        [ItemsSource(typeof(lxbywbzzfItemsSource))]
        [Editor(typeof(lxbywbzzfItemsSource), typeof(lxbywbzzfItemsSource))]
        [PropertyOrder(3)]
        [Category("侧面钢筋-吊筋")]
        public string BsseatbarMth { get; set; }
        // 5.
        /// <summary>
        /// 吊筋锚固长度
        /// </summary>.
        [Description("输入格式：具体数值或数值*d（d为钢筋直径）。来源16G101-1第90页。")]
        [DisplayName("吊筋锚固长度")]
        [Category("侧面钢筋-吊筋")]
        [PropertyOrder(4)]
        public string DbarlaLe { get; set; }
        // 6.
        /// <summary>
        /// 吊筋弯折角度
        /// </summary>.
        [Description("输入具体的角度。来源16G101-1第88页。")]
        [DisplayName("吊筋弯折角度")]
        [Category("侧面钢筋-吊筋")]
        [PropertyOrder(5)]
        public XcPopupBoxInfo DbarbnLe { get; set; }
        #endregion

        #region 箍筋-拉筋
        // 1.
        /// <summary>
        /// 次梁两侧共增加箍筋数量
        /// </summary>.
        [Description("输入格式：具体整数或整数+级别+直径（肢数），肢数为空默认与箍筋肢数相同。")]
        [DisplayName("次梁两侧共增加箍筋数量")]
        [Category("箍筋-拉筋")]
        [PropertyOrder(0)]
        public string LtwosaddscrupNum { get; set; }
        // 2.
        /// <summary>
        /// 起始箍筋距支座边的距离
        /// </summary>.
        [Description("输入格式：具体整数或s（s为钢筋间距）或s-bhc（bhc为保护层）或s-[1,100]的整数，来源16G101-1第88页。")]
        [DisplayName("起始箍筋距支座边的距离")]
        [Category("箍筋-拉筋")]
        [PropertyOrder(1)]
        public string SrscrupdisBear { get; set; }
        // 3.
        /// <summary>
        /// 箍筋加密长度
        /// </summary>.
        [Description("支持输入函数为max、min及+、—、*、/运算符；支持代码：d：钢筋直径；lab：基本锚固长度；la：锚固长度；ll：搭接长度；hc：支座宽；ha：梁宽；hb：梁高；Ln：梁净跨长；L：梁跨长；bhc：保护层；当非抗震等级区分加密与非加密时，取抗震等级≠1的数据。来源16G101-1第88页。")]
        [DisplayName("箍筋加密长度")]
        [Category("箍筋-拉筋")]
        [PropertyOrder(2)]
        public XcPopupBoxInfo ScrupcloLe { get; set; }
        // 4.
        /// <summary>
        /// 箍筋弯钩角度
        /// </summary>.
        [Description("提供三种选择。来源16G101-1第62页。")]
        [DisplayName("箍筋弯钩角度")]
        [ItemsSource(typeof(DegreeItemsSource))]
        [Editor(typeof(DegreeItemsSource), typeof(DegreeItemsSource))]
        [Category("箍筋-拉筋")]
        [PropertyOrder(3)]
        public string ScruphkAn { get; set; }
        // 5.
        /// <summary>
        /// 加腋梁箍筋是否区分加密起始位置
        /// </summary>.
        [Description("提供两种选择，来源16G101-1第86页。")]
        [DisplayName("加腋梁箍筋加密起始位置")]
        [ItemsSource(typeof(AddbscrupcloStItemsSource))]
        [Editor(typeof(AddbscrupcloStItemsSource), typeof(AddbscrupcloStItemsSource))]
        [Category("箍筋-拉筋")]
        [PropertyOrder(4)]
        public string AddbscrupcloSt { get; set; }
        // 6.
        /// <summary>
        /// 井字梁相交时箍筋贯通设置
        /// </summary>.
        [Description("提供两种选择。按照制图规则：纵向指平行与进深轴线的方向，横向指平行与开间轴线的方向。此项也用于非框架梁相交互不为支座的情况下")]
        [Editor(typeof(JlcroscrupThrItemsSource), typeof(JlcroscrupThrItemsSource))]
        [Category("箍筋-拉筋")]
        [PropertyOrder(5)]
        [DisplayName("井字梁相交时箍筋贯通设置")]
        [ItemsSource(typeof(JlcroscrupThrItemsSource))]
        public string JlcroscrupThr { get; set; }
        // 7.
        /// <summary>
        /// 非框架梁箍筋，拉筋根数计算方式
        /// </summary>.
        [Description("构件说明暂无")]
        [Editor(typeof(RoundItemsSource), typeof(RoundItemsSource))]
        [Category("箍筋-拉筋")]
        [PropertyOrder(6)]
        [DisplayName("非框架梁箍筋，拉筋根数计算方式")]
        [ItemsSource(typeof(RoundItemsSource))]
        public string LscrupljnumS { get; set; }
        // 8.
        /// <summary>
        /// 拉筋配置
        /// </summary>.
        [Description("输入格式：级别+直径或级别+直径+间距。来源16G101-1第90页。")]
        [DisplayName("拉筋配置")]
        [Category("箍筋-拉筋")]
        [PropertyOrder(7)]
        public XcPopupBoxInfo LjSet { get; set; }
        // 9.
        /// <summary>
        /// 梁纵筋均分形式
        /// </summary>.
        [Description("下拉框三种选择1.以跨中面筋均分 2.以最多钢筋均分。3.以底筋钢筋均分  默认以最多钢筋均分")]
        [Editor(typeof(BeamStirrupStyleItemsSource), typeof(BeamStirrupStyleItemsSource))]
        [Category("箍筋-拉筋")]
        [PropertyOrder(8)]
        [DisplayName("梁纵筋均分形式")]
        [ItemsSource(typeof(BeamStirrupStyleItemsSource))]
        public string NoBeamLzjjfxs { get; set; }
        // 10.
        /// <summary>
        /// 框架梁弯钩长度设置
        /// </summary>.
        [Description("默认值为：5d")]
        [Category("箍筋-拉筋")]
        [PropertyOrder(9)]
        [DisplayName("框架梁弯钩长度设置")]
        public string NoBeamKjlwgcd { get; set; }
        // 11.
        /// <summary>
        /// 非框架梁以梁为支座端的箍筋是否加密
        /// </summary>.
        [Description("下拉框两种选择1.否，2.是 默认否")]
        [Editor(typeof(TrueAndFalseItemsSource), typeof(TrueAndFalseItemsSource))]
        [Category("箍筋-拉筋")]
        [PropertyOrder(10)]
        [DisplayName("非框架梁以梁为支座端的箍筋是否加密")]
        [ItemsSource(typeof(TrueAndFalseItemsSource))]
        public string NoBeamYlwzzddgusfjm { get; set; }
        // 12.
        /// <summary>
        /// 非框架梁以梁为支座端箍筋配筋信息
        /// </summary>.
        [Description("")]
        [Category("箍筋-拉筋")]
        [PropertyOrder(11)]
        [DisplayName("非框架梁以梁为支座端箍筋配筋信息")]
        public string NoBeamylwzzdgjpjxx { get; set; }
        // 13.
        /// <summary>
        /// 非框架梁拉筋起点弯钩角度
        /// </summary>.
        [Description("构件说明暂无")]
        [Editor(typeof(DegreeItemsSource), typeof(DegreeItemsSource))]
        [Category("箍筋-拉筋")]
        [PropertyOrder(11)]
        [DisplayName("梁拉筋起点弯钩角度")]
        [ItemsSource(typeof(DegreeItemsSource))]
        public string NoBeamLjqdwgjd { get; set; }
        // 14.
        /// <summary>
        /// 非框架梁拉筋终点弯钩角度
        /// </summary>.
        [Description("构件说明暂无")]
        [Editor(typeof(DegreeItemsSource), typeof(DegreeItemsSource))]
        [Category("箍筋-拉筋")]
        [PropertyOrder(12)]
        [DisplayName("梁拉筋终点弯钩角度")]
        [ItemsSource(typeof(DegreeItemsSource))]
        public string NoBeamLjzdwgjd { get; set; }
        // 15.
        /// <summary>
        /// 非框架梁箍筋形式
        /// </summary>.
        [Description("下拉框两种选择1.内侧封闭箍，2.内侧开口箍 默认内侧封闭箍")]
        [Editor(typeof(BeamStirrupItemsSource), typeof(BeamStirrupItemsSource))]
        [Category("箍筋-拉筋")]
        [PropertyOrder(13)]
        [DisplayName("梁箍筋形式")]
        [ItemsSource(typeof(BeamStirrupItemsSource))]
        public string NoBeamLgzxs { get; set; }
        // 16.
        /// <summary>
        /// 非框架梁自定义箍筋加密区间
        /// </summary>.
        [Description(" 输入内容格式：100-200;400-600等（“-”横杠左端代表箍筋加密起始位置距离梁开端的距离，右端代表箍筋加密结束位置距离梁开端的距离，多个位置用“;”区分开）")]
        [Category("箍筋-拉筋")]
        [PropertyOrder(14)]
        [DisplayName("梁自定义箍筋加密区间")]
        public string NoBeamLzdygjjmqj { get; set; }
        // 17.
        /// <summary>
        /// 非框架梁自定义箍筋配置
        /// </summary>.
        [Description("输入格式：C8@100;C8@400等（多个箍筋配置用“;”区分开）")]
        [Category("箍筋-拉筋")]
        [PropertyOrder(15)]
        [DisplayName("梁自定义箍筋配置")]
        public string NoBeamLzjygjpz { get; set; }
        #endregion

        #region 悬挑端
        // 1.
        /// <summary>
        /// 悬挑跨上部第一排纵筋伸至悬挑跨端部的弯折长度
        /// </summary>.
        [Description("提供两种选择。来源16G101-1第92页。")]
        [DisplayName("悬挑跨上部第一排纵筋伸至悬挑跨端部的弯折长度")]
        [Category("悬挑端")]
        [PropertyOrder(0)]
        public string XlufrvbarinendacbnLe { get; set; }
        // 2.
        /// <summary>
        /// 悬挑跨上部第二排钢筋伸入跨内的长度
        /// </summary>.
        [Description("输入格式：具体数值或数值*L（L为悬挑端净跨长）来源16G101-1第92页。")]
        [DisplayName("悬挑跨上部第二排钢筋伸入跨内的长度")]
        [Category("悬挑端")]
        [PropertyOrder(1)]
        public string XlusevbarinacLe { get; set; }
        // 3.
        /// <summary>
        /// 悬挑跨下部钢筋锚入支座的长度
        /// </summary>.
        [Description("输入格式：具体数值或数值*L（L为悬挑端净跨长）来源16G101-1第92页。")]
        [DisplayName("悬挑跨下部钢筋锚入支座的长度")]
        [Category("悬挑端")]
        [PropertyOrder(2)]
        public XcPopupBoxInfo XldbarinbearLe { get; set; }
        // 4.
        /// <summary>
        /// 悬挑端第二排钢筋按弯起钢筋计算
        /// </summary>.
        [Description("提供两种选择。来源16G101-1第92页。")]
        [DisplayName("悬挑端第二排钢筋按弯起钢筋计算")]
        [ItemsSource(typeof(TrueAndFalseItemsSource))]
        [Editor(typeof(TrueAndFalseItemsSource), typeof(TrueAndFalseItemsSource))]
        [Category("悬挑端")]
        [PropertyOrder(3)]
        public string XlsebarascurbarS { get; set; }
        #endregion

        #region 基础联系梁
        // 1.
        /// <summary>
        /// 多跨基础联系梁上部通长钢筋遇中间支座
        /// </summary>.
        [Description("提供三种选择。选择“锚入承台、独基内lae”时，独基承台内的箍筋间距取计算设置第46项。")]
        [DisplayName("多跨基础联系梁上部通长钢筋遇中间支座")]
        [ItemsSource(typeof(BabubarmetmidBearItemsSource))]
        [Editor(typeof(BabubarmetmidBearItemsSource), typeof(BabubarmetmidBearItemsSource))]
        [Category("基础联系梁")]
        [PropertyOrder(0)]
        public string BabubarmetmidBear { get; set; }
        // 2.
        /// <summary>
        /// 多跨基础联系梁下部通长钢筋遇中间支座
        /// </summary>.
        [Description("提供三种选择。选择“锚入承台、独基内lae”时，独基承台内的箍筋间距取计算设置第46项。")]
        [DisplayName("多跨基础联系梁下部通长钢筋遇中间支座")]
        [ItemsSource(typeof(BabubarmetmidBearItemsSource))]
        [Editor(typeof(BabubarmetmidBearItemsSource), typeof(BabubarmetmidBearItemsSource))]
        [Category("基础联系梁")]
        [PropertyOrder(1)]
        public string BabdbarmetmidBear { get; set; }
        // 3.
        /// <summary>
        /// 基础联系梁在承台、独基内的箍筋间距
        /// </summary>.
        [Description("输入格式：[0,5000]之间的整数。基础连系梁锚入承台、独基时，此项有效。")]
        [DisplayName("基础联系梁在承台、独基内的箍筋间距")]
        [Category("基础联系梁")]
        [PropertyOrder(2)]
        public string BabincapalnscrupSpa { get; set; }
        #endregion
    }
}
