namespace RENLATIA.SydeTro.Utils
{
    /// <summary>
    /// Tables shared by the whole model.
    /// </summary>
    public static class Global
    {
        /// <summary>
        /// 纵筋弯钩关键字表
        /// </summary>
        public static readonly JBPZSectionParser JBPZSectionParser = new JBPZSectionParser();

        /// <summary>
        /// 两个长度视为相等的容差(mm)
        /// </summary>
        public const double DoubleEqlTorlenrace = 1e-6;
    }
}
