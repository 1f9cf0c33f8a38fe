/*
 * Builds a NodeColumnSignWrapper for each record. AddToDocument passes that wrapper and the
 * document to a per-column routine for every column in the outline, and the routine is chosen by
 * the document's version.
 */
using System.Linq;

namespace RENLATIA.YJK
{
    class NodeColumnSignFactory : CreateElementFactory
    {
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            return new NodeColumnSignWrapper(this._DataList, nPos, version);
        }

        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {
            NodeColumnSignWrapper owner = ele as NodeColumnSignWrapper;
            // Only versions 143, 152 and 160 attach column signs. Any other version string adds
            // nothing, and 143 and 152 share one routine.
            switch (doc.Gi.Ver)
            {
                case "143":
                    // ToList copies the columns into a list before the routine runs on each one.
                    doc.YJKOutLine.Columns.ToList().ForEach(column => this.AddSignToColumn_To143(column, doc, owner));
                    break;
                case "152":
                    doc.YJKOutLine.Columns.ToList().ForEach(column => this.AddSignToColumn_To143(column, doc, owner));
                    break;
                case "160":
                    // Version 160 uses the _2 variant of the routine.
                    doc.YJKOutLine.Columns.ToList().ForEach(column => this.AddSignToColumn_To143_2(column, doc, owner));
                    break;
            }           
        }
    }
}
