/*
 * Groups seven calculation options: four combo boxes and three free-text values. SetValue writes a
 * fixed default into every one of them.
 */
using System.ComponentModel;
using RENLATIA.Common;

namespace RENLATIA.Rebar.UI.Model
{
    public class XcCalLL
    {
        [DisplayName("楼层连梁两侧暗柱内是否布置连梁箍筋")]
        public XcComBoxInfo DarkColumnIsStirrup { get; set; }

        [DisplayName("楼层双洞口连梁时，两洞口之间是否设置连梁箍筋")]
        public XcComBoxInfo DoubleHoleHaveStirrup { get; set; }

        /// <summary>
        /// Kept as a string, not a number; SetValue's default is "100".
        /// </summary>
        [DisplayName("顶层连梁锚固区箍筋间距")]
        public string TopStirrupDis { get; set; }

        [DisplayName("连梁箍筋，拉筋根数计算方式")]
        public XcComBoxInfo StirrupAndPullBarCalType { get; set; }

        [DisplayName("连梁侧面纵筋根数计算方式")]
        public XcComBoxInfo SideLongBarCalType { get; set; }

        [DisplayName("连梁交叉暗撑的箍筋加密区长度")]
        public string CrossStirrupEncLenght { get; set; }

        [DisplayName("连梁交叉斜筋，集中对角斜筋，对角暗撑纵筋锚固长度")]
        public string CrossAncLenght { get; set; }

        /// <summary>
        /// Like the other option classes, the combo properties have no initializer and must be
        /// assigned before this call.
        /// </summary>
        public void SetValue()
        {
            // Each combo gets a value string and an index as a pair: "false" goes with index 1,
            // while the other combos pair "true" or "1" with index 0.
            DarkColumnIsStirrup.SelectedValue = "false";
            DarkColumnIsStirrup.SelectedIndex = 1;

            DoubleHoleHaveStirrup.SelectedValue = "true";
            DoubleHoleHaveStirrup.SelectedIndex = 0;

            TopStirrupDis = "100";
            // The text defaults are stored as they are, including formula-like text such as
            // "max(500,hb-30)"; nothing here evaluates them.
            CrossAncLenght = "lae";
            CrossStirrupEncLenght = "max(500,hb-30)";

            StirrupAndPullBarCalType.SelectedValue = "1";
            StirrupAndPullBarCalType.SelectedIndex = 0;

            SideLongBarCalType.SelectedValue = "1";
            SideLongBarCalType.SelectedIndex = 0;
        }
    }
}
