using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Wall
{
    /// <summary>
    /// An end of a wall's axis.
    /// </summary>
    public sealed class STWallEnd
    {
        public STWallEnd(GePoint3d position)
        {
            Position = position;
        }

        /// <summary>
        /// 端点位置
        /// </summary>
        public GePoint3d Position { get; private set; }
    }
}
