namespace RENLATIA.Common.RevitEx
{
    /// <summary>
    /// The Add values pair a rounding mode with a minimum length, as the comments on the values
    /// note.
    /// </summary>
    public enum XcRoundingType
    {
        /// <summary>
        /// 向上取整
        /// </summary>
        RoundUp,

        /// <summary>
        /// 向下取整
        /// </summary>
        RoundDown,

        /// <summary>
        /// 向上取整，大于XX长度
        /// </summary>
        RoundUpAdd,

        /// <summary>
        /// 向下取整，大于XX长度
        /// </summary>
        RoundDownAdd,

        /// <summary>
        /// 四舍五入
        /// </summary>
        Rounding,

        /// <summary>
        /// 四舍五入，大于XX长度
        /// </summary>
        RoundingAdd
    }
}
