namespace RENLATIA.XcGeometry.ClipperLib
{
    /// <summary>
    /// Integer vertex of the clipper's paths.
    /// </summary>
    public struct IntPoint
    {
        public long X;
        public long Y;

        public IntPoint(long x, long y)
        {
            X = x;
            Y = y;
        }
    }
}
