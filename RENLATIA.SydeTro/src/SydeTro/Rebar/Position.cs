namespace RENLATIA.SydeTro.Rebar
{
    /// <summary>
    /// Values run in tens by dimension. The B variants are 110 to 112, so all width positions fall
    /// between 110 and 119.
    /// </summary>
    public enum Position
    {
        Unknow = 0,
        /// <summary>
        /// 常规方向“沿构件长度方向布置”
        /// </summary>
        Normal = 1,
        /// <summary>
        /// 高
        /// </summary>
        H = 100,
        /// <summary>
        /// 宽
        /// </summary>
        B = 110,
        /// <summary>
        /// 上部宽“梁或者翼缘宽度的上部位置”
        /// </summary>
        BTop = 111,

        /// <summary>
        /// 下部宽“梁或者翼缘宽度的下部位置”
        /// </summary>
        BBot = 112,

        /// <summary>
        /// 角筋
        /// </summary>
        Corner = 120,
    }
}
