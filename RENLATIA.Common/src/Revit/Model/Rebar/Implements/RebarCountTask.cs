/*
 * Holds one element's count as groups of rebar ids.
 */
using System.Collections.Generic;

namespace RENLATIA.Common.Revit.Model.Rebar.Implements
{
    /// <summary>
    /// 一个图元的统计：每组钢筋一项，组内为钢筋的ID
    /// </summary>
    public class RebarCountTask
    {
        /// <summary>
        /// Each inner list is one group, and the list starts empty.
        /// </summary>
        public List<List<int>> Collection { get; } = new List<List<int>>();
    }
}
