namespace RENLATIA.YJK
{
    /// <summary>
    /// 330 地上梁/地下柱 布置: one beam placed on a grid line.
    /// </summary>
    class BeamPositionWrapper : ElementWrapper
    {
        public BeamPositionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }
}
