namespace RENLATIA.Common.Basal
{
    /// <summary>
    /// 柱帽类型
    /// </summary>
    public enum XcColumnCapType
    {
        /// <summary>
        /// 柱帽加托板
        /// </summary>
        ColumnCapAndPlate,

        /// <summary>
        /// 单柱托
        /// </summary>
        OneColumnCap,

        /// <summary>
        /// 单区域板
        /// </summary>
        OnePlate,

        /// <summary>
        /// 双区域柱托
        /// </summary>
        TwoPlate
    }
}
