/*
 * Pair of CreateBaseElementFactory overrides: one builds an ElementWrapper from a position and
 * YJKBaseVersion, the other adds it to a YJKDocBase.
 */
namespace RENLATIA.YJK.Base
{
    class BeamBaseDefineFactory : CreateBaseElementFactory
    {

        protected override ElementWrapper CreateBaseElement(int nPos, YJKBaseVersion version)
        {
            throw new System.ApplicationException();
        }

        protected override void AddToDocument(YJKDocBase doc, ElementWrapper ele)
        {
            throw new System.ApplicationException();
        }
    }
}
