/*
 * Holds two factories. HoistFactory produces null for any position. HoistPositionFactory wraps the
 * data at the position as a HoistPositionWrapper. Neither one adds its element to the YJKDoc.
 */
namespace RENLATIA.YJK
{
    class HoistFactory : CreateElementFactory
    {
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            return null;
        }

        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {
        }
    }

    class HoistPositionFactory : CreateElementFactory
    {
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            return new HoistPositionWrapper(m_Data, nPos, version);
        }

        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {

        }
    }
}
