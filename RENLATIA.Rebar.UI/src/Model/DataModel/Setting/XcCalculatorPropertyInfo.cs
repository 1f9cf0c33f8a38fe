namespace RENLATIA.Rebar.UI.Model.DataModel.Setting
{
    /// <summary>
    /// 计算参数：锚固长度的取值方式（基准层、基础层及其他各层）
    /// </summary>
    public class XcCalculatorPropertyInfo
    {
        /// <summary>
        /// 基准层钢筋支座弯锚
        /// </summary>
        public string JzcgjZcwmg { get; set; } = string.Empty;

        /// <summary>
        /// 基准层不同钢筋并列锚固长度
        /// </summary>
        public string JzcMuDifGjblmgcd { get; set; } = string.Empty;

        /// <summary>
        /// 基准层钢筋保护层锚固长度
        /// </summary>
        public string JzcgjBhdMgcd { get; set; } = string.Empty;

        /// <summary>
        /// 基准层
        /// </summary>
        public string JzcCen { get; set; } = string.Empty;

        /// <summary>
        /// 基础不同钢筋并列锚固长度
        /// </summary>
        public string JcMuDifGjblmgcd { get; set; } = string.Empty;

        /// <summary>
        /// 基础钢筋保护层锚固长度
        /// </summary>
        public string JcgjBhdMgcd { get; set; } = string.Empty;

        /// <summary>
        /// 不同钢筋并列锚固长度
        /// </summary>
        public string MuDifGjblmgcd { get; set; } = string.Empty;

        /// <summary>
        /// 钢筋保护层锚固长度
        /// </summary>
        public string GjBhdmgcd { get; set; } = string.Empty;
    }
}
