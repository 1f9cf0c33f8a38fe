namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 截面计算的配置值
    /// </summary>
    public static class XcConfig
    {
        /// <summary>
        /// 参与计算的最小值：更小的尺寸按 0 计
        /// </summary>
        public const double MinimumReckonValue = 0.001;
    }
}
