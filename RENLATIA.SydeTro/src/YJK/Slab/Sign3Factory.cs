
/*
 * On a signature match, builds a Sign3Wrapper over the record and adds it to the document. The
 * wrapper is always given YJKVersion.YJK3try, whatever slab version is passed in.
 */
namespace RENLATIA.YJK.Slab
{
    class Sign3Factory : CreateSlabPmElementFactory
    {
        public Sign3Factory(byte[] sign, byte[] data, YJKSlabPmVersion version) : base(sign, data, version)
        {
        }

        protected override ElementWrapper CreateSlabPmElement(int nPos, YJKSlabPmVersion version)
        {
            return new Sign3Wrapper(m_Data, nPos, YJKVersion.YJK3try);
        }

        protected override void AddToDocument(YjkSlabPmDocument doc, ElementWrapper ele)
        {
            doc.AddElement(ele);
        }
    }
}
