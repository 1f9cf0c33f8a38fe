namespace RENLATIA.YJK
{
    /// <summary>
    /// 200 标准层信息: one record of the standard storey table.
    /// </summary>
    class StdLayerInfoWrapper : ElementWrapper
    {
        public StdLayerInfoWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }
}
