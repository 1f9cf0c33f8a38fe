namespace RENLATIA.XcGeometry.ClipperLib
{
    /// <summary>
    /// Edge of the clipper's scan, bounding a local minimum on its left or right.
    /// </summary>
    internal class TEdge
    {
    }
}
