using System.Runtime.CompilerServices;

namespace RENLATIA.Common.Model
{
    /// <summary>
    /// 交接设置项
    /// </summary>
    public class XcJoinOption
    {
        /// <summary>
        /// 作为框架梁交接
        /// </summary>
        public bool JoinByBeam { get; set; }

        /// <summary>
        /// 作为墙交接
        /// </summary>
        public bool JoinByWall { get; set; }

        /// <summary>
        /// 作为楼板交接
        /// </summary>
        public bool JoinByFloor { get; set; }

        /// <summary>
        /// 作为框架柱交接
        /// </summary>
        public bool JoinByColumn { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcJoinOption()
        {
            // All joins are off by default.
            JoinByBeam = false;
            JoinByWall = false;
            JoinByFloor = false;
            JoinByColumn = false;
        }
    }
}
