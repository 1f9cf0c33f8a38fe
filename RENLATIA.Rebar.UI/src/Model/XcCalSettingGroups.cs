namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// The setting groups the settings window lists for every beam type (not rows of the beam
    /// type's own grid).
    /// </summary>
    public class XcCalBeamGroups : DataModel.XcCalValueChange
    {
        [System.ComponentModel.Browsable(false)]
        public XcCommonRebarSetting XcCommonRebarSetting { get; set; } = new XcCommonRebarSetting();
        [System.ComponentModel.Browsable(false)]
        public XcUpBarRebarSetting XcUpBarRebarSetting { get; set; } = new XcUpBarRebarSetting();
        [System.ComponentModel.Browsable(false)]
        public XcLowBarRebarSetting XcLowBarRebarSetting { get; set; } = new XcLowBarRebarSetting();
        [System.ComponentModel.Browsable(false)]
        public XcSidebarRebarSetting xcSidebarRebarSetting { get; set; } = new XcSidebarRebarSetting();
        [System.ComponentModel.Browsable(false)]
        public XcGirdleReinforceSetting xcGirdleReinforceSetting { get; set; } = new XcGirdleReinforceSetting();
    }

    // The groups of a member type's calculation settings that the settings window lists, one
    // property-grid group each. The window reads a group's public properties as its rows; these
    // groups carry none of their own yet, so each shows as an empty group.

    /// <summary>
    /// 公共设置
    /// </summary>
    public class XcCommonRebarSetting
    {
    }

    /// <summary>
    /// 暗柱
    /// </summary>
    public class XcConcealedColumn
    {
    }

    /// <summary>
    /// 构造柱
    /// </summary>
    public class XcConstructionColumn
    {
    }

    /// <summary>
    /// 结构柱
    /// </summary>
    public class XcStructuralColumn
    {
    }

    /// <summary>
    /// 连梁
    /// </summary>
    public class XcJoinBeam
    {
    }

    /// <summary>
    /// 暗梁
    /// </summary>
    public class XcConcealedBeam
    {
    }

    /// <summary>
    /// 剪力墙
    /// </summary>
    public class XcMainWall
    {
    }

    /// <summary>
    /// 上部钢筋
    /// </summary>
    public class XcUpBarRebarSetting
    {
    }

    /// <summary>
    /// 下部钢筋
    /// </summary>
    public class XcLowBarRebarSetting
    {
    }

    /// <summary>
    /// 侧面钢筋
    /// </summary>
    public class XcSidebarRebarSetting
    {
    }

    /// <summary>
    /// 箍筋拉筋
    /// </summary>
    public class XcGirdleReinforceSetting
    {
    }

    /// <summary>
    /// 悬挑端
    /// </summary>
    public class XcCantileverEndSetting
    {
    }

    /// <summary>
    /// 受力筋
    /// </summary>
    public class XcPlatBarSetting
    {
    }

    /// <summary>
    /// 负筋
    /// </summary>
    public class XcMinusRebarSetting
    {
    }

    /// <summary>
    /// 柱帽钢筋设置
    /// </summary>
    public class XcColunmHeadSetting
    {
    }

    /// <summary>
    /// 条形基础
    /// </summary>
    public class XcDirectBaseSetting
    {
    }

    /// <summary>
    /// 独立基础
    /// </summary>
    public class XcSeparateBaseSetting
    {
    }

    /// <summary>
    /// 筏形基础
    /// </summary>
    public class XcMatBaseSetting
    {
    }

    /// <summary>
    /// 桩承台
    /// </summary>
    public class XcCaissonBaseSetting
    {
    }

    /// <summary>
    /// 柱墩钢筋
    /// </summary>
    public class XcColunmBaseSetting
    {
    }

    /// <summary>
    /// 砌体结构的构造柱
    /// </summary>
    public class XcStructColumn
    {
    }

    /// <summary>
    /// 圈梁
    /// </summary>
    public class XcCircleBeam
    {
    }

    /// <summary>
    /// 砌体加筋
    /// </summary>
    public class XcReevesRebar
    {
    }

    /// <summary>
    /// 过梁
    /// </summary>
    public class XcOverBeam
    {
    }
}
