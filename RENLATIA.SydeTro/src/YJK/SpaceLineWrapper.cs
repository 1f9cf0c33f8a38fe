namespace RENLATIA.YJK
{
    /// <summary>
    /// 560 多塔空间组合模型 杆件: one member of the combined multi-tower model.
    /// </summary>
    class SpaceLineWrapper : ElementWrapper
    {
        public SpaceLineWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }
}
