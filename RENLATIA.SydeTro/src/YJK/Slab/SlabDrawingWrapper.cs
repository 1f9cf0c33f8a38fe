namespace RENLATIA.YJK.Slab
{
    /// <summary>
    /// Drawing record; it is laid out as the second drawing record is.
    /// </summary>
    class SlabDrawingWrapper : SlabDrawing2Wrapper
    {
        public SlabDrawingWrapper(byte[] data, int nStartPos, YJKSlabPmVersion version)
            : base(data, nStartPos, version)
        {
        }
    }
}
