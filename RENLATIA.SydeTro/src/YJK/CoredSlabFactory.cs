/*
 * Reads a cored slab record at a position in the main data, attaches its position list to it and
 * adds it to the document's CoredSlabs.
 */
using System;

namespace RENLATIA.YJK
{
    partial class CoredSlabFactory : CreateElementFactory
    {
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            byte[] data = new byte[m_Data.Length - nPos];
            Array.Copy(m_Data, nPos, data, 0, m_Data.Length - nPos);
            var section = new CoredSlabWrapper(data,0,version);

            CoredSlabPositionsWrapper coredSlabPositionsWrapper = new CoredSlabPositionsWrapper();
            // The bytes after the section's end are copied over the start of the same buffer, so
            // the position list is parsed from offset 0.
            Array.Copy(m_Data, nPos + section.GetCurPos(), data, 0, m_Data.Length - nPos - section.GetCurPos());
            coredSlabPositionsWrapper.Parse(data, 0);            

            section.AddRefElementWrapper(coredSlabPositionsWrapper);

            return section;
        }

        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {
            doc.CoredSlabs.Add((CoredSlabWrapper)ele);
        }
    }
}
