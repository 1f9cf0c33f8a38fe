using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Longitudinal
{
    /// <summary>
    /// Offsets between curves of different kinds.
    /// </summary>
    public static class OffsetHelper
    {
        /// <summary>
        /// Offset of the arc's middle point from the line, along the line's offset direction.
        /// </summary>
        public static double GetOffsetY(Line line, Arc arc)
        {
            GeVector3d err = arc.GetPointOnArc() - line.Start.ToPoint3d();
            return err.DotProduct(line.GetOffsetYDir());
        }
    }
}
