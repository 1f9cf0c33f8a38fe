/*
 * Creates BraceWrapper objects from the factory's element data and adds each one that is a
 * BraceWrapper to the document's Braces list.
 */
namespace RENLATIA.YJK
{
    class BraceFactory:CreateElementFactory
    {
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            return new BraceWrapper(m_elementData, nPos, m_nIndex, m_version);
        }

        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {
            if (ele as BraceWrapper != null)
            {
                doc.Braces.Add((BraceWrapper)ele);
            }
        }
    }
}
