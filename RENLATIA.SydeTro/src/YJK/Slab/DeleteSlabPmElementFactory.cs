
/*
 * On a signature match, builds a DeleteElementWrapper over the record, passing it the signature
 * length and the requested version, and adds it to the document.
 */
namespace RENLATIA.YJK.Slab
{
    class DeleteSlabPmElementFactory :CreateSlabPmElementFactory
    {
        public DeleteSlabPmElementFactory(byte[] sign, byte[] data, YJKSlabPmVersion version) : base(sign, data, version)
        {
        }

        protected override ElementWrapper CreateSlabPmElement(int nPos, YJKSlabPmVersion version)
        {
            return new DeleteElementWrapper(m_Data, nPos, this.Sign.Length, version);  //删除命令类型统一处理
        }

        protected override void AddToDocument(YjkSlabPmDocument doc, ElementWrapper ele)
        {
            doc.AddElement(ele);
        }
    }
}
