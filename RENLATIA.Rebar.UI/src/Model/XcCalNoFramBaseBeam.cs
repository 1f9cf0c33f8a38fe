/*
 * Holds three settings for non-frame foundation tie beams: top and bottom through-bar handling at
 * middle supports, and stirrup spacing inside caps.
 */
using System.ComponentModel;

namespace RENLATIA.Rebar.UI.Model
{
    #region 基础梁钢筋计算-非框架基础梁
    public class XcCalNoFramBaseBeam
    {
        #region   箍筋设置

        [DisplayName("多跨基础联系梁上部通长钢筋遇中间支座")]
        public XcComBoxInfo BabubarmetmidBear { get; set; }

        [DisplayName("多跨基础联系梁下部通长钢筋遇中间支座")]
        public XcComBoxInfo BabdbarmetmidBear { get; set; }

        [DisplayName("基础联系梁在承台、独基内的箍筋间距")]
        public string BabincapalnscrupSpa { get; set; }

        #endregion
    }
    #endregion
}
