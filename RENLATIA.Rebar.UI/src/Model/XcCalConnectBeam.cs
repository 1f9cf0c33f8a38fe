/*
 * Groups the coupling beam (连梁) settings into five sections on top of XcCalBeamGroups: common
 * items, top bars, bottom bars, side bars with hangers, and stirrups with ties.
 */
using System.ComponentModel;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// 连梁
    /// </summary>
    public class XcCalConnectBeam : XcCalBeamGroups
    {
        /// <summary>
        /// Creates none of the five sections, so each one stays null until a caller assigns it.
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
