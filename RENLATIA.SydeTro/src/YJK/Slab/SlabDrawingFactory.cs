
/*
 * On a signature match, builds a SlabDrawingWrapper over the record and adds it to the document.
 * The wrapper is always given YSPM, whatever version is passed in.
 */
namespace RENLATIA.YJK.Slab
{
    class SlabDrawingFactory : CreateSlabPmElementFactory
    {
        public SlabDrawingFactory(byte[] sign, byte[] data, YJKSlabPmVersion version) : base(sign, data, version)
        {
        }

        protected override ElementWrapper CreateSlabPmElement(int nPos, YJKSlabPmVersion version)
        {
            return new SlabDrawingWrapper(m_Data, nPos, YJKSlabPmVersion.YSPM);
        }


        protected override void AddToDocument(YjkSlabPmDocument doc, ElementWrapper ele)
        {
            doc.AddElement(ele);
           
        }
    }
}
