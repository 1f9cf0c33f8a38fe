/*
 * Keeps a static map from host element id to its rebar count collection and looks collections up
 * by id.
 */
using System.Collections.Generic;

namespace RENLATIA.Common.Revit.Model.Rebar.Implements
{
    /// <summary>
    /// 钢筋数量统计任务：按主体构件ID保存的统计集合
    /// </summary>
    public static class RalvoZaCountInformation
    {
        /// <summary>
        /// Static, so it lasts the whole session and is shared by every caller.
        /// </summary>
        private static readonly Dictionary<int, RebarCountTaskCollection> _collections = new Dictionary<int, RebarCountTaskCollection>();

        /// <summary>
        /// 主体构件的统计集合，未统计时为 null
        /// </summary>
        public static RebarCountTaskCollection GetRebarCountTaskCollection(int hostId)
        {
            RebarCountTaskCollection collection;
            // A missing id gives null instead of throwing or adding an entry.
            return _collections.TryGetValue(hostId, out collection) ? collection : null;
        }
    }
}
