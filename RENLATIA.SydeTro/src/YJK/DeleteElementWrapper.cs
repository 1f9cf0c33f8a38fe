namespace RENLATIA.YJK
{
    /// <summary>
    /// A delete command: the record is its signature alone, and the record that follows starts
    /// right after it.
    /// </summary>
    class DeleteElementWrapper : ElementWrapper
    {
        private readonly int m_nSignLength;

        public override int Size => m_nSignLength;

        public DeleteElementWrapper(byte[] data, int nStartPos, int nSignLength, YJKVersion version)
            : base(data, nStartPos, version)
        {
            m_nSignLength = nSignLength;
        }
    }
}
