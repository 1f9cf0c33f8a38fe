namespace RENLATIA.YJK
{
    /// <summary>
    /// The start block of a wall section: the block's first two doubles are the section's
    /// reference point.
    /// </summary>
    class WallSectionStartPosWrapper : StartPosWrapper
    {
        public T009_010SelfPoint Point { get; }

        public WallSectionStartPosWrapper(byte[] data, int nStartPos, T009_010SelfPoint point, YJKVersion version)
            : base(data, nStartPos, version)
        {
            Point = point;
            if (data.Length - nStartPos >= 2 * sizeof(double))
            {
                point.X = System.BitConverter.ToDouble(data, nStartPos);
                point.Y = System.BitConverter.ToDouble(data, nStartPos + sizeof(double));
            }
        }
    }
}
