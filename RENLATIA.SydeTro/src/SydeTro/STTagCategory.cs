namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 标注分类: the kind of a drawing tag.
    /// </summary>
    public enum STTagCategory
    {
        Unknow = 0,
    }
}
