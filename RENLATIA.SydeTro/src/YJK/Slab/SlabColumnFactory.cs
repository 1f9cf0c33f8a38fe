
/*
 * On a signature match, builds a SlabColumnWrapper over the record and adds it to the document.
 * The wrapper is always given YSPM, whatever version is passed in.
 */
namespace RENLATIA.YJK.Slab
{
    class SlabColumnFactory : CreateSlabPmElementFactory
    {
        public SlabColumnFactory(byte[] sign, byte[] data, YJKSlabPmVersion version) : base(sign, data, version)
        {
        }

        protected override ElementWrapper CreateSlabPmElement(int nPos, YJKSlabPmVersion  version)
        {
            return new SlabColumnWrapper(m_Data, nPos, YJKSlabPmVersion.YSPM);
        }


        protected override void AddToDocument(YjkSlabPmDocument doc, ElementWrapper ele)
        {
            doc.AddElement(ele);
        }
    }
}
