namespace RENLATIA.Common.Revit.Model.Rebar
{
    /// <summary>
    /// 节点规则给钢筋定的类型代码（写入 RalvoZaDataForShape.RebarType）
    /// </summary>
    public enum RalvoZaTypeEnum
    {
        /// <summary>
        /// 未指定
        /// </summary>
        None,

        RWZ,

        RWZZ,

        RPX
    }
}
