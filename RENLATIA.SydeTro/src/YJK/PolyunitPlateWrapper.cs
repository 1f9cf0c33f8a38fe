namespace RENLATIA.YJK
{
    /// <summary>
    /// 480 垫块: one cushion block.
    /// </summary>
    class PolyunitPlateWrapper : ElementWrapper
    {
        public PolyunitPlateWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }
}
