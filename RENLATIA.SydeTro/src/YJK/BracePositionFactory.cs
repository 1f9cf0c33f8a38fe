/*
 * Wraps the shared element data at each given position as a brace position and stores it in the
 * document's brace position list.
 */
namespace RENLATIA.YJK
{
    class BracePositionFactory:CreateElementFactory
    {
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            // Unlike the delete factory, this factory passes no sign length to the wrapper.
            return new BracePositionWrapper(m_elementData, nPos, m_version);
        }

        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {
            // Records of any other wrapper type are silently ignored.
            if (ele as BracePositionWrapper != null)
            {
                doc.BracePositions.Add((BracePositionWrapper)ele);
            }
        }
    }
}
