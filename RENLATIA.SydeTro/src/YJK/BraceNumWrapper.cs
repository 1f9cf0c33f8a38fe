/*
 * Exposes a record of read-only 4-byte integers read straight from m_data at fixed offsets, from
 * 12 up to 116 in steps of 4. The integer at offset 12 doubles as mCount, which sets Size: 24
 * bytes plus four per counted entry. Each getter reads through BinServer.ToInt on every call, so
 * no values are cached and a change to the underlying bytes shows up at once.
 */
namespace RENLATIA.YJK
{
    class BraceNumWrapper : RefElementWrapper
    {

        private ParaIntThreesWrapper _braceChild1s;

        public override int Size
        {
            get
            {
                // With the integer at offset 12 equal to 5, Size is 24 + 5 × 4 = 44.
                return 24 + mCount * 4;
            }
        }

        /// <summary>
        /// BinServer.ToInt throws ArgumentOutOfRangeException when m_data has fewer than offset + 4
        /// bytes, so this getter needs at least 16 bytes and U23 needs 120.
        /// </summary>
        public int version
        {
            get
            {
                return BinServer.ToInt(m_data,12);
            }
        }

        public int versionvalue
        {
            get
            {
                return BinServer.ToInt(m_data,16);
            }
        }
        public int FloorNum1
        {
            get { return BinServer.ToInt(m_data, 20); }
        }
        public int FloorNum2
        {
            get { return BinServer.ToInt(m_data, 24); }
        }
        public int LayerNum
        {
            get { return BinServer.ToInt(m_data, 28); }
        }
        public int U2
        {
            get { return BinServer.ToInt(m_data, 32); }
        }
        public int BraceNum
        {
            get { return BinServer.ToInt(m_data, 36); }
        }
        public int BraceId
        {
            get { return BinServer.ToInt(m_data, 40); }
        }
        public int U5
        {
            get { return BinServer.ToInt(m_data, 44); }
        }
        public int U6
        {
            get { return BinServer.ToInt(m_data, 48); }
        }
        public int U7
        {
            get { return BinServer.ToInt(m_data, 52); }
        }
        public int U8
        {
            get { return BinServer.ToInt(m_data, 56); }
        }
        public int U9
        {
            get { return BinServer.ToInt(m_data, 60); }
        }
        public int U10
        {
            get { return BinServer.ToInt(m_data, 64); }
        }
        public int U11
        {
            get { return BinServer.ToInt(m_data, 68); }
        }
        public int U12
        {
            get { return BinServer.ToInt(m_data, 72); }
        }
        public int U13
        {
            get { return BinServer.ToInt(m_data, 76); }
        }
        public int U14
        {
            get { return BinServer.ToInt(m_data, 80); }
        }
        public int U15
        {
            get { return BinServer.ToInt(m_data, 84); }
        }
        public int U16
        {
            get { return BinServer.ToInt(m_data, 88); }
        }
        public int U17
        {
            get { return BinServer.ToInt(m_data, 92); }
        }
        public int U18
        {
            get { return BinServer.ToInt(m_data, 96); }
        }
        public int U19
        {
            get { return BinServer.ToInt(m_data, 100); }
        }
        public int U20
        {
            get { return BinServer.ToInt(m_data, 104); }
        }
        public int U21
        {
            get { return BinServer.ToInt(m_data, 108); }
        }
        public int U22
        {
            get { return BinServer.ToInt(m_data, 112); }
        }
        public int U23
        {
            get { return BinServer.ToInt(m_data, 116); }
        }
        /// <summary>
        /// Reads through version, so it is whatever integer lies at offset 12; a negative value
        /// there makes Size smaller than 24.
        /// </summary>
        public int mCount { get { return version; } }
        /// <summary>
        /// Takes no count argument; the entry count comes from the data itself through mCount.
        /// </summary>
        public BraceNumWrapper(byte[] data, int nStartPos, int nIndex)
            : base(data, nStartPos, nIndex)
        {
        }

        public override string ToString()
        {
            return "";
        }
    }
}
