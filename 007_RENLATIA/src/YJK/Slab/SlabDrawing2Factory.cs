using RENLATIA.Common;

namespace RENLATIA.YJK.Slab
{
    /// <summary>
    /// Always builds the wrapper as YSPM.
    /// </summary>
    class SlabDrawing2Factory : CreateSlabPmElementFactory
    {
        protected override ElementWrapper CreateSlabPmElement(int nPos, YJKSlabPmVersion version)
        {
            return new SlabDrawing2Wrapper(m_Data, nPos, YJKSlabPmVersion.YSPM);
        }

        protected override void AddToDocument(YjkSlabPmDocument doc, ElementWrapper ele)
        {
            doc.AddElement(ele);
        }
    }
}
