namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 模型参数的缺省值
    /// </summary>
    public static class STParam
    {
        /// <summary>
        /// 标高比较的容差(mm)
        /// </summary>
        public const double Tol = 1.0;

        /// <summary>
        /// 新建层的构造标准层号
        /// </summary>
        public const string STD = "1";

        /// <summary>
        /// 新建层的配筋标准层号
        /// </summary>
        public const string STDRebar = "1";

        /// <summary>
        /// 标高的缺省名称:标准层
        /// </summary>
        public const string STD_FLOOR = "标准层";
    }
}
