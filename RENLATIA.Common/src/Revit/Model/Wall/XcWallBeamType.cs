namespace RENLATIA.Common.Revit.Model.Wall
{
    /// <summary>
    /// 栏板类型
    /// </summary>
    public enum XcWallBeamType
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknow,

        /// <summary>
        /// 板块梁
        /// </summary>
        BKL,

        /// <summary>
        /// 暗梁或连梁
        /// </summary>
        ALOrLL
    }
}
