namespace RENLATIA.YJK.Slab
{
    /// <summary>
    /// Slab U-shaped line record. The document sorts its records by this type; its fields are not read.
    /// </summary>
    class SlabULineWrapper : ElementWrapper
    {
        public SlabULineWrapper(byte[] data, int nStartPos, YJKSlabPmVersion version)
            : base(data, nStartPos, version)
        {
        }
    }
}
