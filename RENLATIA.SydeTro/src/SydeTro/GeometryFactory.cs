using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 几何服务的入口
    /// </summary>
    public static class GeometryFactory
    {
        /// <summary>
        /// Points along the axis of a linear member.
        /// </summary>
        public static STBeamAnalysisService InstanceSTBeamAnalysisService { get; } = new STBeamAnalysisService();
    }

    /// <summary>
    /// Points along the axis of a linear member.
    /// </summary>
    public sealed class STBeamAnalysisService
    {
        /// <summary>
        /// The point at distance along the member's axis from its start, moved offsetY to the left
        /// of the axis in plan and offsetZ upwards.
        /// </summary>
        public GePoint3d GetLineSegment(STModelObject member, double distance, double offsetY, double offsetZ)
        {
            GePoint3d start = member.Longitudinal.Start;
            GePoint3d end = member.Longitudinal.End;
            var dir = new GeVector3d(start, end).Normalize();
            var side = new GeVector3d(-dir.Y, dir.X, 0).Normalize();
            return start + dir * distance + side * offsetY + GeVector3d.ZAxis * offsetZ;
        }
    }
}
