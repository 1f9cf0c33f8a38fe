/*
 * Holds the per-element count tasks of one host element.
 */
using System.Collections.Generic;

namespace RENLATIA.Common.Revit.Model.Rebar.Implements
{
    /// <summary>
    /// 一个主体构件的统计集合：每个图元一项
    /// </summary>
    public class RebarCountTaskCollection
    {
        /// <summary>
        /// Get-only and starts empty, so callers fill it in place.
        /// </summary>
        public List<RebarCountTask> Elements { get; } = new List<RebarCountTask>();
    }
}
