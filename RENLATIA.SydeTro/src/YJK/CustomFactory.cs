/*
 * Reads a record at a position with the cored slab reader and stores in doc.Customs a new
 * CustomWrapper built from that record's buffer, start and version.
 */
using System;

namespace RENLATIA.YJK
{
    partial class CustomFactory : CreateElementFactory
    {
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            byte[] data = new byte[m_Data.Length - nPos ];
            Array.Copy(m_Data, nPos, data, 0, m_Data.Length - nPos );
            CoredSlabWrapper section = new CoredSlabWrapper(data,0,version);
           
            return section;
        }

        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {
            doc.Customs.Add(new CustomWrapper(ele.GetBuffer(), ele.Start, ele.Version));
        }
    }
}
