/*
 * Builds SlabSectionWrapper records from the shared byte buffer at a given offset, and adds
 * nothing to the document.
 */
namespace RENLATIA.YJK
{
    class SlabSectionFactory : CreateElementFactory
    {
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            return new SlabSectionWrapper(dataBytes, nPos, version);
        }
        protected override void AddToDocument(YJKDoc doc,ElementWrapper ele)
        {
        }
        
    }
}
