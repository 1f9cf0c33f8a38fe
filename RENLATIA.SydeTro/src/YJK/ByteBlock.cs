namespace RENLATIA.YJK
{
    /// <summary>
    /// A copy of nCount bytes of the data, from nPos on.
    /// </summary>
    class ByteBlock
    {
        public byte[] Data { get; }

        public ByteBlock(byte[] data, int nPos, int nCount)
        {
            Data = data.Slice(nPos, nCount);
        }
    }
}
