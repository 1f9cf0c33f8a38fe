namespace RENLATIA.YJK
{
    /// <summary>
    /// 390 墙洞口截面: one wall opening size.
    /// </summary>
    class WallHoleSectionWrapper : ElementWrapper
    {
        public WallHoleSectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }
}
