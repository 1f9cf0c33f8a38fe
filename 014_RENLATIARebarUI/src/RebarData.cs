using System.Collections.Generic;
using System.Linq;
using RENLATIA.Common;
using RENLATIA.Common.Utility;

namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// The bar-shape library editor's data in memory: the bar rows, the elements and the nodes
    /// of its tree.
    /// </summary>
    public static class RebarData
    {
        /// <summary>
        /// The library's bar rows, as UpdateRebarInfoDatas last read them.
        /// </summary>
        public static List<RebarinfoViewModel> RebarInfoDatas { get; set; } = new List<RebarinfoViewModel>();

        public static List<ElementInfo> ElemInfoDatas { get; set; } = new List<ElementInfo>();

        /// <summary>
        /// The nodes of the editor's element-type tree.
        /// </summary>
        public static List<PropertyNodeItem> PropertyTreeNode { get; set; } = new List<PropertyNodeItem>();

        /// <summary>
        /// Reads the bar rows again from the library, into the same list.
        /// </summary>
        public static void UpdateRebarInfoDatas()
        {
            var rows = DBSugar._db.Queryable<RebarInfo>().ToList();
            RebarInfoDatas.Clear();
            RebarInfoDatas.AddRange(rows.Select(AutoMapperHelper.CopyMapper<RebarinfoViewModel>));
        }
    }
}
