
/*
 * When the base class finds this signature at a position, the record is wrapped as a
 * DeleteElementWrapper and added to the document.
 */
namespace RENLATIA.YJK.Slab
{
    /// <summary>
    /// Second drawing delete commands share the common delete wrapper.
    /// </summary>
    class SlabDrawing2DeleteFactory : CreateSlabPmElementFactory
    {
        public SlabDrawing2DeleteFactory(byte[] sign, byte[] data, YJKSlabPmVersion version) : base(sign, data, version)
        {
        }

        protected override ElementWrapper CreateSlabPmElement(int nPos, YJKSlabPmVersion version)
        {
            // The wrapper gets the start nPos together with Sign.Length, the signature's byte
            // count.
            return new DeleteElementWrapper(m_Data, nPos, this.Sign.Length, version);
        }

        protected override void AddToDocument(YjkSlabPmDocument doc, ElementWrapper ele)
        {
            doc.AddElement(ele);
            
        }
    }
}
