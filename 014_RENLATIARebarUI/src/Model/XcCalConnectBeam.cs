using System.ComponentModel;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// 连梁
    /// </summary>
    public class XcCalConnectBeam : DataModel.XcCalValueChange
    {
        /// <summary>
        /// The setting groups the settings window lists for this member type (not rows of the
        /// member type's own grid).
        /// </summary>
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

        /// <summary>
        /// None of the five groups is created here; each stays null until the caller assigns it.
        /// </summary>
        public XcCalConnectBeam()
        {
        }

        [DisplayName("公共设置项")]
        public XcCalConnectBeamCommon Common
        {
            get;
            set;
        }

        [DisplayName("上部钢筋")]
        public XcCalConnectBeamUpRebar LLUpRebar
        {
            get;
            set;
        }

        [DisplayName("下部钢筋")]
        public XcCalConnectBeamDownRebar LLDownRebar
        {
            get;
            set;
        }

        [DisplayName("侧边钢筋-吊筋")]
        public XcCalConnectBeamSideBar LLSideRebar
        {
            get;
            set;
        }

        [DisplayName("箍筋-拉筋")]
        public XcCalConnectBeamStirrup LLStirrupRebar
        {
            get;
            set;
        }



    }
}
