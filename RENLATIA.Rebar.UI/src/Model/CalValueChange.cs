/*
 * Defines a shear-wall rebar settings page for a Xceed WPF Toolkit PropertyGrid, plus two plainer
 * models that carry the same settings. XcCalWall exposes each setting as a property whose
 * DisplayName, Category, Description and PropertyOrder attributes set its label, group, help text
 * and place within the group. The class-level CategoryOrder attributes fix the groups in the order
 * 公共设置项, 连梁, 暗梁, 剪力墙. Settings with a fixed set of choices name the same items-source type in both
 * an Editor and an ItemsSource attribute, so the grid offers a drop-down; the rest take free text,
 * a popup-box value or a number. XcCalWallCommon holds the common settings and XcCalWallItem most
 * of the wall settings, using XcComBoxInfo wherever XcCalWall uses a plain string for a choice
 * list.
 */
using RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyIItemsSource;
using System.Windows.Ink;
using System.ComponentModel.Design;
using RENLATIA.Rebar.UI.ElemData.NewPropertyModel;
using System.Windows.Markup;
using System.Windows.Markup.Localizer;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
using System.ComponentModel;
using RENLATIA.Rebar.UI.Model.DataModel;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// 设置项对应内容
    /// </summary>
    [CategoryOrder("公共设置项", 0)]
    [CategoryOrder("连梁", 1)]
    [CategoryOrder("暗梁", 2)]
    [CategoryOrder("剪力墙", 3)]
    public class XcCalWall : XcCalValueChange
    {
        /// <summary>
        /// The setting groups the settings window lists for this member type (not rows of the
        /// member type's own grid).
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public XcCommonRebarSetting XcCommonRebarSetting { get; set; } = new XcCommonRebarSetting();
        /// <summary>
        /// Browsable(false) keeps this group object out of the grid, like the other three group
        /// objects. The inline initializer creates it together with each XcCalWall, so it is
        /// non-null until a caller replaces it through the public setter.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public XcJoinBeam XcJoinBeam { get; set; } = new XcJoinBeam();
        /// <summary>
        /// The 暗梁 rows the grid shows are this class's own auto-properties, and they hold their
        /// values apart from this object. In the grid, the 暗梁 category lists
        /// CenterDarkColumnHaveStirrup (order 0) and then StirrupAndPullBarCalType_AL (order 1).
        /// The category comes third because its CategoryOrder is 2.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public XcConcealedBeam XcConcealedBeam { get; set; } = new XcConcealedBeam();
        /// <summary>
        /// The same hidden, eagerly created pattern applies to the 剪力墙 group object. Changing one
        /// of the wall rows in the grid writes to this class's own property, not to this object.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public XcMainWall XcMainWall { get; set; } = new XcMainWall();

        /// <summary>
        /// Property initializers for the four group objects run before this body, so those objects
        /// already exist when SetValue is called. No other property has an initializer: the string,
        /// XcPopupBoxInfo and XcComBoxInfo-free settings stay null, and the two tie-bar lengths
        /// stay 0, unless SetValue or a caller assigns them.
        /// </summary>
        public XcCalWall()
        {
            // SetValue is public, so the state it leaves here is the same state a caller gets by
            // calling it again on an existing instance. Anything it assigns must tolerate the
            // group objects already being present.
            SetValue();
        }

        /// <summary>
        /// 设置默认值
        /// </summary>
        public void SetValue()
        {


        }


        #region  公共设置项
        /// <summary>
        /// LongBarLapMiss
        /// </summary>
        [DisplayName("纵筋搭接接头错开百分率"), Category("公共设置项")]
        [Description("提供四种选择，修改此项会影响钢筋的搭接长度，选择0时按00G101。来源16G101-1第59页和00G101第25页。当选择错开时，垂直筋露出长度的总长超过上层层高，剪力墙计算有分歧，请做相应检查。")]
        [Editor(typeof(PercentItemsSource), typeof(PercentItemsSource))]
        [ItemsSource(typeof(PercentItemsSource))]
        [PropertyOrder(0)]
        public string LongBarLapMiss { get; set; }

        /// <summary>
        /// HorBarLapMiss
        /// </summary>
        [DisplayName("水平筋搭接接头错开百分率"), Category("公共设置项")]
        [Description("提供四种选择，修改此项会影响钢筋的搭接长度，选择0时按00G101。来源16G101-1第59页和00G101第25页。")]
        [Editor(typeof(PercentItemsSource), typeof(PercentItemsSource))]
        [ItemsSource(typeof(PercentItemsSource))]
        [PropertyOrder(0)]
        public string HorBarLapMiss { get; set; }

        /// <summary>
        /// 暗梁连梁边框梁拉筋配置 BeamPullBarConfig
        /// </summary>
        [DisplayName("暗梁、连梁、边框梁拉筋配置"), Category("公共设置项")]
        [Description("输入格式：级别+直径或级别+直径+间距。来源16G101-1第79页。")]
        [PropertyOrder(1)]
        public XcPopupBoxInfo BeamPullBarConfig { get; set; }

        /// <summary>
        /// 暗梁、连梁、边框梁箍筋及拉筋弯钩角度
        /// BeamStirrupAndPullBarHookAngle
        /// </summary>
        [DisplayName("暗梁、连梁、边框梁箍筋及拉筋弯钩角度"), Category("公共设置项")]
        [Description("提供三种选择")]
        [Editor(typeof(DegreeItemsSource), typeof(DegreeItemsSource))]
        [ItemsSource(typeof(DegreeItemsSource))]
        [PropertyOrder(2)]
        public string BeamStirrupAndPullBarHookAngle { get; set; }
        #endregion

        #region 连梁 
        /// <summary>
        /// 楼层连梁两侧暗柱内是否布置连梁箍筋。DarkColumnIsStirrup
        /// </summary>
        [DisplayName("楼层连梁两侧暗柱内是否布置连梁箍筋"), Category("连梁")]
        [Description("提供两种选择。来源16G101-1第78页。")]
        [Editor(typeof(TrueAndFalseItemsSource), typeof(TrueAndFalseItemsSource))]
        [ItemsSource(typeof(TrueAndFalseItemsSource))]
        [PropertyOrder(0)]
        public string DarkColumnIsStirrup { get; set; }

        /// <summary>
        /// 楼层双洞口连梁时，两洞口之间是否设置连梁箍筋。 DoubleHoleHaveStirrup
        /// </summary>
        [DisplayName("楼层双洞口连梁时，两洞口之间是否设置连梁箍筋"), Category("连梁")]
        [Description("提供两种选择。来源16G101-1第78页。")]
        [Editor(typeof(TrueAndFalseItemsSource), typeof(TrueAndFalseItemsSource))]
        [ItemsSource(typeof(TrueAndFalseItemsSource))]
        [PropertyOrder(1)]
        public string DoubleHoleHaveStirrup { get; set; }

        /// <summary>
        /// 顶层连梁锚固区箍筋间距 TopStirrupDis
        /// </summary>
        [Description("输入格式：具体整数。来源16G101-1第78页。"), DisplayName("顶层连梁锚固区箍筋间距"), Category("连梁")]
        [PropertyOrder(2)]
        public string TopStirrupDis { get; set; }

        /// <summary>
        /// 连梁箍筋，拉筋根数计算方式 StirrupAndPullBarCalType
        /// </summary>
        [DisplayName("连梁箍筋，拉筋根数计算方式"), Category("连梁")]
        [Description("构件说明暂无")]
        [Editor(typeof(RoundItemsSource), typeof(RoundItemsSource))]
        [ItemsSource(typeof(RoundItemsSource))]
        [PropertyOrder(3)]
        public string StirrupAndPullBarCalType { get; set; }

        /// <summary>
        /// 连梁侧面纵筋根数计算方式 SideLongBarCalType
        /// </summary>
        [DisplayName("连梁侧面纵筋根数计算方式"), Category("连梁")]
        [Description("提供六种选择")]
        [Editor(typeof(RoundItemsSource), typeof(RoundItemsSource))]
        [ItemsSource(typeof(RoundItemsSource))]
        [PropertyOrder(4)]
        public string SideLongBarCalType { get; set; }

        /// <summary>
        /// 连梁交叉暗撑的箍筋加密区长度CrossStirrupEncLenght
        /// </summary>
        [DisplayName("连梁交叉暗撑的箍筋加密区长度"), Category("连梁")]
        [Description("输入格式：具体整数。")]
        [PropertyOrder(5)]
        public string CrossStirrupEncLenght { get; set; }

        /// <summary>
        /// 连梁交叉斜筋，集中对角斜筋，对角暗撑纵筋锚固长度 CrossAncLenght
        /// </summary>
        [DisplayName("连梁交叉斜筋，集中对角斜筋，对角暗撑纵筋锚固长度"), Category("连梁")]
        [Description("输入格式：数值*lae（lae为锚固长度）或数值d（d为钢筋直径）或具体数值。来源16G101-1第81页。")]
        [PropertyOrder(6)]
        public string CrossAncLenght { get; set; }

        /// <summary>
        /// 顶层连梁锚固区箍筋配置 Dcllmgqgjpz
        /// </summary>
        [DisplayName("顶层连梁锚固区箍筋配置"), Category("连梁")]
        [Description(" 默认同梁一致,手动输入只能输入C8类似的参数。")]
        [PropertyOrder(7)]
        public string Dcllmgqgjpz { get; set; }
        #endregion

        #region // 暗梁
        /// <summary>
        /// 暗梁-边框梁在中间暗柱内是否布置箍筋 CenterDarkColumnHaveStirrup
        /// </summary>
        [DisplayName("暗梁-边框梁在中间暗柱内是否布置箍筋"), Category("暗梁")]
        [Description("提供两种选择")]
        [Editor(typeof(TrueAndFalseItemsSource), typeof(TrueAndFalseItemsSource))]
        [ItemsSource(typeof(TrueAndFalseItemsSource))]
        [PropertyOrder(0)]
        public string CenterDarkColumnHaveStirrup { get; set; }

        /// <summary>
        /// 暗梁-边框梁箍筋，拉筋侧面纵筋根数计算方式 StirrupAndPullBarCalType_AL
        /// </summary>
        [DisplayName("暗梁-边框梁箍筋，拉筋侧面纵筋根数计算方式"), Category("暗梁")]
        [Description("提供六种选择")]
        [Editor(typeof(RoundItemsSource), typeof(RoundItemsSource))]
        [ItemsSource(typeof(RoundItemsSource))]
        [PropertyOrder(1)]
        public string StirrupAndPullBarCalType_AL { get; set; }
        #endregion

        #region // 剪力墙. 

        /// <summary>
        /// 起始水平分布钢筋距楼面距离StHbarDisF
        /// </summary>
        [DisplayName("起始水平分布钢筋距楼面距离"), Category("剪力墙")]
        [Description("输入格式：具体整数或s（s为水平分布钢筋间距）或s-bhc（bhc为保护层）或s-[1,100]整数。来源16G101-3第64页。")]
        [PropertyOrder(0)]
        public string StHbarDisF { get; set; }

        /// <summary>
        /// 起始竖向分布钢筋距暗柱边的距离StVbarDisC
        /// </summary>
        [DisplayName("起始竖向分布钢筋距暗柱边的距离"), Category("剪力墙")]
        [Description("输入格式：s/整数（s为竖向分布钢筋间距）或具体整数或s或s-bhc（bhc为保护层）或s-[1,100]整数。")]
        [PropertyOrder(1)]
        public string StVbarDisC { get; set; }

        /// <summary>
        /// 剪力墙纵筋露出长度WVbarExLe
        /// </summary>
        [DisplayName("剪力墙纵筋露出长度"), Category("剪力墙")]
        [Description("具体数值或数值*d（d为纵筋直径）。来源16G101-1第73页。在绘图输入界面修改此项设置时，需要修改上一层同位置图元的设置。")]
        [PropertyOrder(2)]
        public XcPopupBoxInfo WVbarExLe { get; set; }

        /// <summary>
        /// 剪力墙基础插筋弯折长度WBabarBnLe
        /// </summary>
        [DisplayName("剪力墙基础插筋弯折长度"), Category("剪力墙")]
        [Description("提示信息：输入格式：具体数值或数值*d（d为纵筋直径）或数值lae（labe）。来源16G101-3第64页。")]
        [PropertyOrder(3)]
        public XcPopupBoxInfo WBabarBnLe { get; set; }

        /// <summary>
        /// 水平钢筋根数计算公式HbarNumS
        /// </summary>
        [DisplayName("水平钢筋根数计算公式"), Category("剪力墙")]
        [Description("提供六种选择 ")]
        [Editor(typeof(RoundItemsSource), typeof(RoundItemsSource))]
        [ItemsSource(typeof(RoundItemsSource))]
        [PropertyOrder(4)]
        public string HbarNumS { get; set; }

        /// <summary>
        /// 垂直钢筋根数计算公式VbarNumS
        /// </summary>
        [DisplayName("垂直钢筋根数计算公式"), Category("剪力墙")]
        [Description("提供六种选择 ")]
        [Editor(typeof(RoundItemsSource), typeof(RoundItemsSource))]
        [ItemsSource(typeof(RoundItemsSource))]
        [PropertyOrder(5)]
        public string VbarNumS { get; set; }

        /// <summary>
        /// 墙体拉筋根数计算公式 WljbarNumS
        /// </summary>
        [DisplayName("墙体拉筋根数计算公式"), Category("剪力墙")]
        [Description("提供六种选择 ")]
        [Editor(typeof(RoundItemsSource), typeof(RoundItemsSource))]
        [ItemsSource(typeof(RoundItemsSource))]
        [PropertyOrder(6)]
        public string WljbarNumS { get; set; }

        /// <summary>
        /// 三四级抗震及非抗震时竖向一级钢筋的端部做法ThFoFrVbarEnd
        /// </summary>
        [DisplayName("三、四级抗震及非抗震时竖向一级钢筋的端部做法"), Category("剪力墙")]
        [Description("提供两种选择。选择“5*d直钩”，则根据平法计算，弯钩长度5*d；选择“180度弯钩”，则根据规范计算，弯钩长度6.25*d，来源03G101-1第48页。")]
        [ItemsSource(typeof(SsjkzjfkzssxyjgjddzfItemsSource))]
        [Editor(typeof(SsjkzjfkzssxyjgjddzfItemsSource), typeof(SsjkzjfkzssxyjgjddzfItemsSource))]
        [PropertyOrder(7)]
        public string ThFoFrVbarEnd { get; set; }

        /// <summary>
        /// 顶层墙身垂直筋锚固计算起点TopWVbarLaJst
        /// </summary>
        [DisplayName("顶层墙身垂直筋锚固计算起点"), Category("剪力墙")]
        [Description("提供两种选择，处理当前位置同时存在梁、板构件的情况。此项设置仅针对变截面及顶层锚固节点有效。来源16G101-1第74页。")]
        [ItemsSource(typeof(AzdzdbmgjsqdItemsSource))]
        [Editor(typeof(AzdzdbmgjsqdItemsSource), typeof(AzdzdbmgjsqdItemsSource))]
        [PropertyOrder(8)]
        public string TopWVbarLaJst { get; set; }

        /// <summary>
        /// 端柱满足直锚时，水平筋伸入端柱内的长度EnCDirHbarInLe
        /// </summary>
        [DisplayName("端柱满足直锚时，水平筋伸入端柱内的长度"), Category("剪力墙")]
        [Description("提供三种选择。此设置仅针对【水平钢筋丁字端柱节点】节点一、节点二，【水平钢筋拐角端柱内侧节点】节点一、节点二以及【水平钢筋端部端柱节点】节点一有效。来源16G101-1第72页。 ")]
        [ItemsSource(typeof(dzmzzmsspjsrdzndcdItemsSource))]
        [Editor(typeof(dzmzzmsspjsrdzndcdItemsSource), typeof(dzmzzmsspjsrdzndcdItemsSource))]
        [PropertyOrder(9)]
        public string EnCDirHbarInLe { get; set; }

        /// <summary>
        /// 拉筋弯钩位置LajWgwz
        /// </summary>
        [DisplayName("拉筋弯钩位置"), Category("剪力墙")]
        [Description("提供两种选择1.水平筋外皮，2.纵筋外皮")]
        [ItemsSource(typeof(LajWgPositionItemsSource))]
        [Editor(typeof(LajWgPositionItemsSource), typeof(LajWgPositionItemsSource))]
        [PropertyOrder(10)]
        public string LajWgwz { get; set; }

        /// <summary>
        /// 拉筋起始端加密长度Lajqsdjmcd
        /// </summary>
        [DisplayName("拉筋起始端加密长度"), Category("剪力墙")]
        [Description("默认为0")]
        [PropertyOrder(11)]
        public double Lajqsdjmcd { get; set; }

        /// <summary>
        /// 拉筋末端加密长度Lajmdjmcd
        /// </summary>
        [DisplayName("拉筋末端加密长度"), Category("剪力墙")]
        [Description("默认为0")]
        [PropertyOrder(12)]
        public double Lajmdjmcd { get; set; }
    }
    #endregion

    /// <summary>
    /// This is a plain holder for the four 公共设置项 settings. It carries only DisplayName attributes,
    /// with no category, order, editor or items-source metadata, so it is not laid out like
    /// XcCalWall in a grid. The two lap-stagger percentages and the hook angle are XcComBoxInfo
    /// values instead of strings. BeamPullBarConfig keeps the XcPopupBoxInfo type it has in
    /// XcCalWall.
    /// </summary>
    public class XcCalWallCommon
    {
        /// <summary>
        /// No property here has an initializer, so every setting starts null until SetValue or a
        /// caller fills it in. Code that reads these values needs to handle null for any setting
        /// left unset.
        /// </summary>
        public XcCalWallCommon()
        {
            // This follows the same construct-then-SetValue pattern as XcCalWall, so a new
            // instance and one reset through SetValue begin alike.
            SetValue();
        }

        /// <summary>
        /// 设置默认值
        /// </summary>
        public void SetValue()
        {

        }

        #region  公共设置项
        /// <summary>
        /// 纵筋搭接接头错开百分率
        /// </summary>
        [DisplayName("纵筋搭接接头错开百分率")]
        public XcComBoxInfo LongBarLapMiss { get; set; }

        /// <summary>
        /// 水平筋搭接接头错开百分率
        /// </summary>
        [DisplayName("水平筋搭接接头错开百分率")]
        public XcComBoxInfo HorBarLapMiss { get; set; }

        /// <summary>
        /// 暗梁、连梁、边框梁拉筋配置
        /// </summary>
        [DisplayName("暗梁、连梁、边框梁拉筋配置")]
        public XcPopupBoxInfo BeamPullBarConfig { get; set; }

        /// <summary>
        /// 暗梁、连梁、边框梁箍筋及拉筋弯钩角度
        /// </summary>
        [DisplayName("暗梁、连梁、边框梁箍筋及拉筋弯钩角度")]
        public XcComBoxInfo BeamStirrupAndPullBarHookAngle { get; set; }
        #endregion
    }

    /// <summary>
    /// This is a plain holder for ten 剪力墙 settings, from StHbarDisF through EnCDirHbarInLe. It does
    /// not have the tie-bar hook position or the two tie-bar densification lengths that XcCalWall
    /// adds. The two start-distance settings stay strings and the two length settings stay
    /// XcPopupBoxInfo, matching XcCalWall. The six choice-list settings become XcComBoxInfo.
    /// </summary>
    public class XcCalWallItem
    {
        /// <summary>
        /// As in XcCalWallCommon, nothing is initialized inline. StHbarDisF and StVbarDisC start
        /// null rather than empty, and so do the popup-box and combo-box values.
        /// </summary>
        public XcCalWallItem()
        {
            // SetValue is the one place that can give this holder its starting values, both at
            // construction and when a caller invokes it again.
            SetValue();
        }

        /// <summary>
        /// 设置默认值
        /// </summary>
        public void SetValue()
        {

        }

        #region  段
        /// <summary>
        /// 起始水平分布钢筋距楼面距离
        /// </summary>
        [DisplayName("起始水平分布钢筋距楼面距离")]
        public string StHbarDisF { get; set; }

        /// <summary>
        /// 起始竖向分布钢筋距暗柱边的距离
        /// </summary>
        [DisplayName("起始竖向分布钢筋距暗柱边的距离")]
        public string StVbarDisC { get; set; }

        /// <summary>
        /// 剪力墙纵筋露出长度
        /// </summary>
        [DisplayName("剪力墙纵筋露出长度")]
        public XcPopupBoxInfo WVbarExLe { get; set; }

        /// <summary>
        /// 剪力墙基础插筋弯折长度
        /// </summary>
        [DisplayName("剪力墙基础插筋弯折长度")]
        public XcPopupBoxInfo WBabarBnLe { get; set; }

        /// <summary>
        /// 水平钢筋根数计算公式
        /// </summary>
        [DisplayName("水平钢筋根数计算公式")]
        public XcComBoxInfo HbarNumS { get; set; }

        /// <summary>
        /// 垂直钢筋根数计算公式
        /// </summary>
        [DisplayName("垂直钢筋根数计算公式")]
        public XcComBoxInfo VbarNumS { get; set; }

        /// <summary>
        /// 墙体拉筋根数计算公式
        /// </summary>
        [DisplayName("墙体拉筋根数计算公式")]
        public XcComBoxInfo WljbarNumS { get; set; }

        /// <summary>
        /// 三、四级抗震及非抗震时竖向一级钢筋的端部做法
        /// </summary>
        [DisplayName("三、四级抗震及非抗震时竖向一级钢筋的端部做法")]
        public XcComBoxInfo ThFoFrVbarEnd { get; set; }

        /// <summary>
        /// 顶层墙身垂直筋锚固计算起点
        /// </summary>
        [DisplayName("顶层墙身垂直筋锚固计算起点")]
        public XcComBoxInfo TopWVbarLaJst { get; set; }

        /// <summary>
        /// 端柱满足直锚时，水平筋伸入端柱内的长度
        /// </summary>
        [DisplayName("端柱满足直锚时，水平筋伸入端柱内的长度")]
        public XcComBoxInfo EnCDirHbarInLe { get; set; }
        #endregion
    }
}
