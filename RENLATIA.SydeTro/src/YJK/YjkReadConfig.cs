namespace RENLATIA.YJK
{
    /// <summary>
    /// The reading options of a YJK results folder, read from the Para table of its T.db.
    /// </summary>
    class YjkReadConfig
    {
        /// <summary>
        /// Whether the design report counts staggered floors (是否使用错层 = 1).
        /// </summary>
        public bool 配筋计算书是否计入错层 { get; set; }
    }
}
