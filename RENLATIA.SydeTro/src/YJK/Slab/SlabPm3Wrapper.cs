namespace RENLATIA.YJK.Slab
{
    /// <summary>
    /// Slab PM3 record. The document sorts its records by this type; its fields are not read.
    /// </summary>
    class SlabPm3Wrapper : ElementWrapper
    {
        public SlabPm3Wrapper(byte[] data, int nStartPos, YJKSlabPmVersion version)
            : base(data, nStartPos, version)
        {
        }
    }
}
