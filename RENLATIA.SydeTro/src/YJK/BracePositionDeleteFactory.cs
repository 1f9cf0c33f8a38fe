/*
 * Builds BracePositionDeleteWrapper objects from the factory's element data, passing the length of
 * Sign and the factory's version. It appends each one of that type to the document's
 * BracePositionDeletes list.
 */
namespace RENLATIA.YJK
{
    class BracePositionDeleteFactory : CreateElementFactory
    {
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            return new BracePositionDeleteWrapper(m_elementData, nPos, Sign.Length, m_version);
        }

        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {
            if (ele as BracePositionDeleteWrapper != null)
            {
                doc.BracePositionDeletes.Add((BracePositionDeleteWrapper)ele);
            }
        }
    }
}
