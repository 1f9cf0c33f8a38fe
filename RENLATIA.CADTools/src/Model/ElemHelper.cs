namespace RENLATIA.CADTools.Model
{
    /// <summary>
    /// 构件参数名：与构件属性界面的名称相同
    /// </summary>
    public static class ElemHelper
    {
        /// <summary>
        /// 板的X方向温度筋
        /// </summary>
        public const string RENLATIA_SlabXTempRebar = "X方向温度筋";

        /// <summary>
        /// 板的Y方向温度筋
        /// </summary>
        public const string RENLATIA_SlabYTempRebar = "Y方向温度筋";

        /// <summary>
        /// 板的马凳筋设置
        /// </summary>
        public const string RENLATIA_HorseStool = "马凳筋设置";
    }
}
