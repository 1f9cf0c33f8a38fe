namespace RENLATIA.Common.Revit.Model.Column
{
    /// <summary>
    ///     柱形状
    /// </summary>
    public enum XcColumnShape
    {
        /// <summary>
        ///     矩形
        /// </summary>
        Rectangle,

        /// <summary>
        ///     L形
        /// </summary>
        LShape,

        /// <summary>
        ///     T形
        /// </summary>
        TShape,

        /// <summary>
        ///     异形
        /// </summary>
        Shaped,

        /// <summary>
        ///     十字
        /// </summary>
        Cross,

        /// <summary>
        ///     圆形
        /// </summary>
        Cricle,

        /// <summary>
        ///     未知形状
        /// </summary>
        Unrecognized //未知形状
    }
}
