/*
 * Matches a fixed byte signature at a position in a shared buffer and, on a match, has the
 * subclass build a wrapper over that record and add it to a document. If the bytes do not match,
 * it returns null and adds nothing.
 */
using System;

namespace RENLATIA.YJK.Slab
{
    abstract class CreateSlabPmElementFactory
    {
        private byte[] m_Sign;

        public byte[] Sign
        {
            get { return m_Sign; }
        }

        protected byte[] m_Data;

        public YJKSlabPmVersion Version
        {
            get { return m_version; }
        }

        protected YJKSlabPmVersion m_version;

        public CreateSlabPmElementFactory(byte[] sign, byte[] data, YJKSlabPmVersion version)
        {
            m_Sign = sign;
            m_Data = data;
            this.m_version = version;
        }

        /// <summary>
        /// Without a version argument, the factory defaults to YSPM.
        /// </summary>
        public CreateSlabPmElementFactory(byte[] sign, byte[] data)
        {
            m_Sign = sign;
            m_Data = data;
            this.m_version = YJKSlabPmVersion.YSPM;
        }

        public ElementWrapper CreateSlabPmElement(int nPos, YjkSlabPmDocument doc, YJKSlabPmVersion version)
        {
            if (!IsMacth(nPos))
                return null;

            // The element is built before it is added, so AddToDocument always receives the
            // wrapper this call just created.
            ElementWrapper ele = CreateSlabPmElement(nPos, version);
            AddToDocument(doc, ele);
            return ele;
        }

        protected abstract ElementWrapper CreateSlabPmElement(int nPos, YJKSlabPmVersion version);

        public bool IsMacth(int nPos)
        {
            return IsMacth(nPos, this.Sign);
        }

        protected bool IsMacth(int nPos, byte[] sign)
        {
            // Compares sign.Length bytes starting at nPos, so a 4-byte signature checks
            // m_Data[nPos] to m_Data[nPos+3]. An empty signature matches at any position. A
            // position closer than sign.Length to the end of m_Data throws
            // IndexOutOfRangeException.
            for (int i = 0; i < sign.Length; i++)
            {
                if (m_Data[nPos + i] != sign[i])
                    return false;
            }
            return true;
        }
        protected abstract void AddToDocument(YjkSlabPmDocument doc, ElementWrapper ele);
    }
}
