/*
 * Holds two combo-box calculation options; SetValue writes their defaults, giving each the value
 * string "true" at index 0.
 */
using System.ComponentModel;

namespace RENLATIA.Rebar.UI.Model
{
    public class XcCalAL
    {
        [DisplayName("暗梁-边框梁在中间暗柱内是否布置箍筋")]
        public XcComBoxInfo CenterDarkColumnHaveStirrup { get; set; }

        [DisplayName("暗梁-边框梁箍筋，拉筋侧面纵筋根数计算方式")]
        public XcComBoxInfo StirrupAndPullBarCalType_AL { get; set; }

        /// <summary>
        /// Neither property has an initializer, so both must be assigned before this runs or it
        /// throws NullReferenceException.
        /// </summary>
        public void SetValue()
        {
            CenterDarkColumnHaveStirrup.SelectedValue = "true";
            CenterDarkColumnHaveStirrup.SelectedIndex = 0;

            StirrupAndPullBarCalType_AL.SelectedValue = "true";
            StirrupAndPullBarCalType_AL.SelectedIndex = 0;


        }
    }
}
