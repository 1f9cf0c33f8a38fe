/*
 * Creates NodeColumnSignWrapper elements and, when one is added to a YJKDoc, applies it through
 * AddSignToColumn_To183 to each column in a list copied from the outline's columns.
 */
using System.Linq;

namespace RENLATIA.YJK
{
    class NodeColumnSignFactory_183 : CreateElementFactory
    {
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            return new NodeColumnSignWrapper(this._DataList, nPos, version);
        }

        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {
            NodeColumnSignWrapper owner = ele as NodeColumnSignWrapper;
            doc.YJKOutLine.Columns.ToList().ForEach(column => this.AddSignToColumn_To183(column, doc, owner));
        }
    }
}
