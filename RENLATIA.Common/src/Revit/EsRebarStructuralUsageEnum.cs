namespace RENLATIA.Common.Revit
{
    /// <summary>
    /// 钢筋的结构用途
    /// </summary>
    public enum EsRebarStructuralUsageEnum
    {
        /// <summary>
        /// 结构钢筋
        /// </summary>
        StructRebar
    }
}
