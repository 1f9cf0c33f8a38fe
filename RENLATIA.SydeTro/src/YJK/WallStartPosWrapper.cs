namespace RENLATIA.YJK
{
    /// <summary>
    /// The start block of a wall placement record.
    /// </summary>
    class WallStartPosWrapper : StartPosWrapper
    {
        public WallStartPosWrapper(byte[] data, int nStartPos, YJKVersion version)
            : base(data, nStartPos, version)
        {
        }
    }
}
