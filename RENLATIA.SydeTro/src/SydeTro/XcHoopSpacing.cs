using System;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.SydeTro.Rebar.Outline;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 箍筋间距的取得
    /// </summary>
    public static class XcHoopSpacing
    {
        /// <summary>
        /// 筏板: spacing from the layers of the two directions.
        /// </summary>
        public static class STRaftSpacing
        {
            /// <summary>
            /// The spacings of the given layers (missing layers left out): the smallest is the
            /// compact spacing and the largest the normal one, 0 when there is no layer.
            /// arrSpaceCompact and arrSpace list the spacings found, smallest and largest first.
            /// </summary>
            public static void GetSpace(OCHoop x, OCHoop y, out int spaceCompact, out int space, out int[] arrSpaceCompact, out int[] arrSpace)
            {
                var spaces = new List<int>();
                foreach (var layer in new[] { x, y })
                {
                    if (layer != null && layer.IsNotNull)
                        spaces.Add(layer.Space);
                }
                arrSpaceCompact = spaces.OrderBy(s => s).ToArray();
                arrSpace = spaces.OrderByDescending(s => s).ToArray();
                spaceCompact = arrSpaceCompact.Length == 0 ? 0 : arrSpaceCompact[0];
                space = arrSpace.Length == 0 ? 0 : arrSpace[0];
            }
        }
    }
}
