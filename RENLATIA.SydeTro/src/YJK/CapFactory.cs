/*
 * Creates a CapWrapper from the factory's shared data buffer at each requested offset and version.
 */
namespace RENLATIA.YJK
{
    class CapFactory : CreateElementFactory
    {
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            return new CapWrapper(this._Data, nPos, version);
        }

        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {
        }
    }
}
