/*
 * Root object of the calculation settings: it owns one sub-object per member category, each
 * created when the root is built, and shows them under display names. SetValue resets ten of these
 * sub-objects to their defaults. Then, if an active setting exists, it calls that setting's
 * GetCalSetting, so that call runs only after all the defaults are in place.
 */
using System.ComponentModel;

namespace RENLATIA.Rebar.UI.Model
{
    public class XcCalProperty
    {
        /// <summary>
        /// Public field that starts false; SetValue does not touch it, so resetting the defaults
        /// leaves its value as it was.
        /// </summary>
        public bool ValueIsChanged = false;

        /// <summary>
        /// Whether the settings window is editing these options; the window clears it on opening.
        /// </summary>
        public bool IsSetting { get; set; }

        /// <summary>
        /// 钢筋等级、抗震等级：the settings table keeps them in columns of these names.
        /// </summary>
        public string RebarGrade { get; set; }

        public string SeismicGrade { get; set; }

        [DisplayName("柱、墙柱")]
        public XcCalColumnAndWallColumn XcCalColumnAndWallColumn { get; set; } = new XcCalColumnAndWallColumn();

        [DisplayName("砌体结构")]
        public XcCalMasonryStr XcCalMasonryStr { get; set; } = new XcCalMasonryStr();

        [DisplayName("楼板")]
        public XcCalSlab XcCalSlab { get; set; } = new XcCalSlab();

        [DisplayName("框架梁")]
        public XcCalFramBeam XcCalFramBeam { get; set; } = new XcCalFramBeam();

        [DisplayName("剪力墙")]
        public XcCalWall XcCalWall { get; set; } = new XcCalWall();

        [DisplayName("基础主梁、承台梁")]
        public XcCalBaseMainBeam XcCalBaseMainBeam { get; set; } = new XcCalBaseMainBeam();

        [DisplayName("基础次梁")]
        public XcCalBaseNextBeam XcCalBaseNextBeam { get; set; } = new XcCalBaseNextBeam();

        [DisplayName("基础")]
        public XcCalBase XcCalBase { get; set; } = new XcCalBase();

        [DisplayName("非框架梁")]
        public XcCalNoFramBeam XcCalNoFramBeam { get; set; } = new XcCalNoFramBeam();

        [DisplayName("连梁")]
        public XcCalConnectBeam XcCalConnectBeam { get; set; } = new XcCalConnectBeam();

        /// <summary>
        /// CalculatorProperty and the five ConnectBeam groups below are created here but are not
        /// among the objects SetValue resets.
        /// </summary>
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

        public void SetValue()
        {
            // The active setting is fetched before the resets but used only at the end.
            ActiveSetting setting = ActiveSetting.GetSetting();
            XcCalColumnAndWallColumn.SetValue();
            XcCalMasonryStr.SetValue();
            XcCalSlab.SetValue();
            XcCalFramBeam.SetValue();
            XcCalWall.SetValue();
            XcCalBaseMainBeam.SetValue();
            XcCalBaseNextBeam.SetValue();
            XcCalBase.SetValue();
            XcCalNoFramBeam.SetValue();
            XcCalConnectBeam.SetValue();
            // Runs last, so every default is already written when it is called; when GetSetting
            // returns null the call is skipped and the defaults remain.
            setting?.GetCalSetting();
        }
    }
}
