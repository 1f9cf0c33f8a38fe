using System.Collections.Generic;

namespace RENLATIA.YJK
{
    /// <summary>
    /// Reads the rows of the beam number table.
    /// </summary>
    class BeamNumFactory
    {
        private byte[] m_data;
        private int m_nPos;
        private int m_nCount;

        /// <summary>
        /// The rows read by Create, in table order.
        /// </summary>
        public List<BeamNumRow> BeamNumbers { get; } = new List<BeamNumRow>();

        /// <summary>
        /// The table of nCount rows that starts at nPos of data.
        /// </summary>
        public void Initialize(byte[] data, int nPos, int nCount)
        {
            m_data = data;
            m_nPos = nPos;
            m_nCount = nCount;
        }

        /// <summary>
        /// Reads the rows of the table of the given document; returns the offset after the last.
        /// </summary>
        public int Create(Base.FileDocument doc)
        {
            int nPos = m_nPos;
            BeamNumbers.Clear();
            for (int nIndex = 0; nIndex < m_nCount; nIndex++)
            {
                var wrapper = new BeamNumWrapper(m_data, nPos, nIndex);
                BeamNumbers.Add(new BeamNumRow(wrapper));
                nPos += wrapper.Size;
            }
            return nPos;
        }
    }
}
