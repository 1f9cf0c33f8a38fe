namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 构件连接方式
    /// </summary>
    public enum STSupporting
    {
        /// <summary>
        /// Implicit values 0, 1, 2. Going by the inline notes, None means pinned rather than
        /// absent.
        /// </summary>
        None,//铰接
        Simple,//半刚接
        Fixed//刚接
    }
}
