using System;
using System.Collections.Generic;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.XcAnalysis.Model
{
    /// <summary>
    /// Look-up of point relations by position.
    /// </summary>
    public static class PointRelationListExtensions
    {
        /// <summary>
        /// The first relation whose point the comparison gives 0 against point, or null. The
        /// comparison only has to tell equal (0) from unequal, as AnalysisDocument's does, so every
        /// relation is tried in turn.
        /// </summary>
        public static T BinarySearch<T>(this List<T> list, GePoint3d point, Comparison<GePoint3d> comparison) where T : PointRelation
        {
            foreach (var item in list)
            {
                if (item != null && comparison(item.Point, point) == 0)
                {
                    return item;
                }
            }
            return null;
        }
    }
}
