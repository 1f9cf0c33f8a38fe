namespace RENLATIA.YJK
{
    /// <summary>
    /// The standard a material is classified by.
    /// </summary>
    enum 材料分类
    {
        /// <summary>
        /// Chinese standards.
        /// </summary>
        slChinese = 0
    }
}
