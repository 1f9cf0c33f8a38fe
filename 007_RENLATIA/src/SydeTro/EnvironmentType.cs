namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 混凝土环境类型
    /// </summary>
    public enum EnvironmentType
    {
        /// <summary>
        /// None=0 is the unset default. The values skip 4 and 7 to 9, and the last two jump to 10
        /// and 20. Do not step between classes by adding 1, and do not assume the values are
        /// contiguous.
        /// </summary>
        None = 0,

        /// <summary>
        /// 一
        /// </summary>
        A = 1,

        /// <summary>
        /// 二a
        /// </summary>
        Ba = 2,

        /// <summary>
        /// 二b
        /// </summary>
        Bb = 3,

        /// <summary>
        /// 三a
        /// </summary>
        Ca = 5,

        /// <summary>
        /// 三b
        /// </summary>
        Cb = 6,

        /// <summary>
        /// 四
        /// </summary>
        D = 10,

        /// <summary>
        /// 五
        /// </summary>
        E = 20
    }
}
