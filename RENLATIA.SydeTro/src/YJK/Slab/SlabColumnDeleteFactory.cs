
/*
 * Wraps a record in the shared DeleteElementWrapper once the base class has matched this factory's
 * signature, and then adds it to the document.
 */
namespace RENLATIA.YJK.Slab
{
    /// <summary>
    /// Column delete commands share the common delete wrapper.
    /// </summary>
    class SlabColumnDeleteFactory : CreateSlabPmElementFactory
    {
        public SlabColumnDeleteFactory(byte[] sign, byte[] data, YJKSlabPmVersion version) : base(sign, data, version)
        {
        }

        protected override ElementWrapper CreateSlabPmElement(int nPos, YJKSlabPmVersion version)
        {
            // Unlike the building factories, this forwards the caller's version instead of a fixed
            // one.
            return new DeleteElementWrapper(m_Data, nPos, this.Sign.Length, version);
        }

        protected override void AddToDocument(YjkSlabPmDocument doc, ElementWrapper ele)
        {
            doc.AddElement(ele);
        }
    }
}
