/*
 * Adds one string for all of a round column's longitudinal bars to the base JSON data, since a
 * circle has no corners or sides to split them by.
 */
using System;
using System.Runtime.CompilerServices;

namespace RENLATIA.Common.Revit.Model.Column
{
    /// <summary>
    /// 圆柱钢筋配筋信息
    /// </summary>
    public class XcCircleRebarInfo : XcBaseRebarInfo
    {
        /// <summary>
        /// 所有纵筋的配筋
        /// </summary>
        public string AllLongBar { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcCircleRebarInfo()
        {
        }
    }
}
