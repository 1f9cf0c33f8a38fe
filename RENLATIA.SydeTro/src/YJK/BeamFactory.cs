/*
 * Builds each record at nPos as a BeamNodeWrapper from the shared bytes and registers it in the
 * document's BeamFactory.
 */
using RENLATIA.SydeTro;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 梁图元工厂类
    /// </summary>
    class BeamFactory : CreateElementFactory
    {
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            return new BeamNodeWrapper(m_data, nPos, m_Index);
        }

        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {
            doc.BeamFactory.Add(ele);
        }
    }
}
