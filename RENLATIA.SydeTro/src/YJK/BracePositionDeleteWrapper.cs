namespace RENLATIA.YJK
{
    /// <summary>
    /// A brace position delete command: the record is its signature alone.
    /// </summary>
    class BracePositionDeleteWrapper : DeleteElementWrapper
    {
        public BracePositionDeleteWrapper(byte[] data, int nStartPos, int nSignLength, YJKVersion version)
            : base(data, nStartPos, nSignLength, version)
        {
        }
    }
}
