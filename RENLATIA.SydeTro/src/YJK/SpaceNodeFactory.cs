/*
 * Two factories wrap a space-node record at a byte position as a SpaceNodeWrapper and file it into
 * doc.SpaceNodes, one through AddDelete and the other through AddNormal.
 */
namespace RENLATIA.YJK
{
    internal class SpaceNodeDeleteFactory : CreateElementFactory
    {
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            return new SpaceNodeWrapper(_Data, nPos, version);
        }

        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {
            // The cast holds only while ele came from CreateElement above; any other wrapper type
            // throws InvalidCastException.
            doc.SpaceNodes.AddDelete((SpaceNodeWrapper)ele);
        }
    }

    internal class SpaceNodeFactory : CreateElementFactory
    {
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            return new SpaceNodeWrapper(_Data, nPos, version);
        }

        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {
            doc.SpaceNodes.AddNormal((SpaceNodeWrapper)ele);
        }
    }
}
