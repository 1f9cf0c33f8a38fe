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
        /// Reads the library on opening, into the same lists: its element rows; the tree, whose top
        /// nodes are the node rows without a parent, each holding its child node rows and, as
        /// nodes of their own ids and names, the elements of its type; and the bar rows.
        /// </summary>
        public static void Load()
        {
            ElemInfoDatas.Clear();
            ElemInfoDatas.AddRange(DBSugar._db.Queryable<ElementInfo>().ToList());
            var nodes = DBSugar._db.Queryable<PropertyNodeItem>().ToList();
            foreach (var node in nodes)
            {
                node.Children.AddRange(nodes.Where(a => a.ParentId == node.Id));
                node.Children.AddRange(ElemInfoDatas.Where(a => a.ElemTypeId == node.Id).OrderBy(a => a.Order)
                    .Select(a => new PropertyNodeItem { Id = a.Id, ParentId = node.Id, Name = a.ElemName, IsSingleElem = a.IsSingleElem, ChildId = a.ChildId }));
            }
            PropertyTreeNode.Clear();
            PropertyTreeNode.AddRange(nodes.Where(a => a.ParentId == System.Guid.Empty));
            UpdateRebarInfoDatas();
        }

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
