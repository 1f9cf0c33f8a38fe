namespace RENLATIA.YJK.Slab
{
    /// <summary>
    /// Slab information record. The document sorts its records by this type; its fields are not read.
    /// </summary>
    class SlabInfoWrapper : ElementWrapper
    {
        public SlabInfoWrapper(byte[] data, int nStartPos, YJKSlabPmVersion version)
            : base(data, nStartPos, version)
        {
        }
    }
}
