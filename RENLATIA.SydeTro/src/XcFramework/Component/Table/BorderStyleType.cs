namespace RENLATIA.XcFramework.Component.Table
{
    /// <summary>
    /// 边线样式: how a table cell's edge is drawn.
    /// </summary>
    public enum BorderStyleType
    {
        /// <summary>不画</summary>
        None,
        /// <summary>实线</summary>
        Solid
    }
}
