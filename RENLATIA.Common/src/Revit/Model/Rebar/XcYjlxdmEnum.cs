namespace RENLATIA.Common.Revit.Model.Rebar
{
    /// <summary>
    /// 钢筋的构件类型代码
    /// </summary>
    public enum XcYjlxdmEnum
    {
        /// <summary>
        /// 未指定
        /// </summary>
        None,

        /// <summary>
        /// 钢筋
        /// </summary>
        GJ
    }
}
