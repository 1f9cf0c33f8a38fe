
/*
 * Builds the second drawing wrapper after the base class confirms the signature match, then adds
 * it to the document in that order.
 */
namespace RENLATIA.YJK.Slab
{
    /// <summary>
    /// Always builds the wrapper as YSPM.
    /// </summary>
    class SlabDrawing2Factory : CreateSlabPmElementFactory
    {
        public SlabDrawing2Factory(byte[] sign, byte[] data, YJKSlabPmVersion version) : base(sign, data, version)
        {
        }

        protected override ElementWrapper CreateSlabPmElement(int nPos, YJKSlabPmVersion version)
        {
            // The caller's version argument and m_version both go unused here.
            return new SlabDrawing2Wrapper(m_Data, nPos, YJKSlabPmVersion.YSPM);
        }

        protected override void AddToDocument(YjkSlabPmDocument doc, ElementWrapper ele)
        {
            doc.AddElement(ele);
        }
    }
}
