namespace RENLATIA.YJK.Slab
{
    /// <summary>
    /// Slab line record. The document sorts its records by this type; its fields are not read.
    /// </summary>
    class SlabLineWrapper : ElementWrapper
    {
        public SlabLineWrapper(byte[] data, int nStartPos, YJKSlabPmVersion version)
            : base(data, nStartPos, version)
        {
        }
    }
}
