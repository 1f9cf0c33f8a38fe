namespace RENLATIA.YJK
{
    /// <summary>
    /// One slab record; its length grows 4 bytes per mCount entry, e.g. mCount = 2 gives 36.
    /// </summary>
    class BlankWrapper : RefElementWrapper
    {
        public override int Size
        {
            get
            {
                return 28 + mCount * 4;
            }
        }
        public int U1
        {
            get
            {
                // Offsets are relative to the record start held by the base wrapper.
                return BinServer.ToInt(m_data, 18);
            }

            set
            {
                BinServer.Write(value, m_data, 18);
            }
        }
        public int U2
        {
            get
            {
                return BinServer.ToInt(m_data, 22);
            }
            set
            {
                BinServer.Write(value, m_data, 22);
            }
        }

        /// <summary>
        /// The 19th int of the run that U1 and U2 start, the number of 4-byte entries that
        /// follow the slab's fixed part.
        /// </summary>
        public int U19
        {
            get
            {
                return BinServer.ToInt(m_data, 18 + 18 * 4);
            }
        }

        public BlankWrapper(byte[] data, int nStartPos, int nIndex, int nCount) : base(data, nStartPos, nIndex, nCount)
        {
        }

        public override string ToString()
        {
            return "";
        }
    }
}
