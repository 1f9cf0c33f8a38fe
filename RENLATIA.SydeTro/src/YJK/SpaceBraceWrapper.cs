namespace RENLATIA.YJK
{
    /// <summary>
    /// 580 多塔空间组合模型 冗余数据: one redundant record of the combined multi-tower model.
    /// </summary>
    class SpaceBraceWrapper : ElementWrapper
    {
        public SpaceBraceWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }
}
