namespace RENLATIA.SydeTro.Framework
{
    /// <summary>
    /// Names of the attributes of a structural member type.
    /// </summary>
    public enum enumStructArrtibute
    {
        /// <summary>
        /// 构件种类
        /// </summary>
        nkind,
        /// <summary>
        /// 抗震等级: 0 特一级, 1 一级, 2 二级, 3 三级, 4 四级, 5 非抗震
        /// </summary>
        ngrade,
    }
}
