namespace RENLATIA.YJK
{
    /// <summary>
    /// One 80-byte entry of the Standard3 table.
    /// </summary>
    internal class Standard3Wrapper : RefElementWrapper
    {
        public override int Size => 80;

        public Standard3Wrapper(byte[] data, int nStartPos, int nIndex, int nCount) : base(data, nStartPos, nIndex, nCount)
        {
        }
    }
}
