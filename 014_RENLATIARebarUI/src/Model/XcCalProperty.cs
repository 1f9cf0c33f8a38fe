using System.ComponentModel;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// Root of the calculation options, with one child per member type. XcCalProperty.SetValue
    /// restores their defaults.
    /// </summary>
    public class XcCalProperty
    {
        /// <summary>
        /// Starts false, and SetValue never changes it.
        /// </summary>
        public bool ValueIsChanged = false;

        [DisplayName("柱、墙柱")]
        public XcCalColumnAndWallColumn ColumnAndWallColumn { get; set; }

        [DisplayName("砌体结构")]
        public XcCalMasonryStr MasonryStructure { get; set; }

        [DisplayName("楼板")]
        public XcCalSlab Slab { get; set; }

        [DisplayName("框架梁")]
        public XcCalFramBeam FramBeam { get; set; }

        [DisplayName("剪力墙")]
        public XcCalWall Wall { get; set; }

        [DisplayName("基础主梁、承台梁")]
        public XcCalBaseMainBeam BaseMainBeam { get; set; }

        [DisplayName("基础次梁")]
        public XcCalBaseNextBeam NextBeam { get; set; }

        [DisplayName("基础")]
        public XcCalBase Base { get; set; }

        [DisplayName("非框架梁")]
        public XcCalNoFramBeam NoFramBeam { get; set; }

        [DisplayName("连梁")]
        public XcCalConnectBeam ConnectBeam { get; set; }

        [DisplayName("计算参数")]
        public DataModel.Setting.XcCalculatorPropertyInfo CalculatorProperty { get; set; } = new DataModel.Setting.XcCalculatorPropertyInfo();

        [DisplayName("连梁公共设置")]
        public XcCalConnectBeamCommon ConnectBeamCommon { get; set; } = new XcCalConnectBeamCommon();

        [DisplayName("连梁侧面钢筋")]
        public XcCalConnectBeamSideBar ConnectBeamSideBar { get; set; } = new XcCalConnectBeamSideBar();

        [DisplayName("连梁箍筋")]
        public XcCalConnectBeamStirrup ConnectBeamStirrup { get; set; } = new XcCalConnectBeamStirrup();

        [DisplayName("连梁上部钢筋")]
        public XcCalConnectBeamUpRebar ConnectBeamUpRebar { get; set; } = new XcCalConnectBeamUpRebar();

        [DisplayName("连梁下部钢筋")]
        public XcCalConnectBeamDownRebar ConnectBeamDownRebar { get; set; } = new XcCalConnectBeamDownRebar();

        /// <summary>
        /// Each child must already be assigned, because a null child throws partway through the
        /// resets.
        /// </summary>
        public void SetValue()
        {
            ActiveSetting setting = ActiveSetting.GetSetting();
            ColumnAndWallColumn.SetValue();
            MasonryStructure.SetValue();
            Slab.SetValue();
            FramBeam.SetValue();
            Wall.SetValue();
            BaseMainBeam.SetValue();
            NextBeam.SetValue();
            Base.SetValue();
            NoFramBeam.SetValue();
            ConnectBeam.SetValue();
            // Runs only after all ten children are reset. It is skipped when GetSetting returned
            // null.
            setting?.GetCalSetting();
        }
    }
}
