using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// 属性窗体的节点一
    /// </summary>
    [Serializable]
    public class PropertyNodeItem
    {
        public Guid Id { get; set; }

        public Guid ParentId { get; set; }

        public string Name { get; set; }

        public string Icon { get; set; }

        public string DisplayName { get; set; }

        public int NodeOrder { get; set; }

        public int Level { get; set; }
        public bool IsSelected { get; set; }

        public bool IsExpanded { get; set; }

        public List<PropertyNodeItem> Children { get; set; } = new List<PropertyNodeItem>();

        /// <summary>
        /// The node's element type, which its bar rows' ElemType must match.
        /// </summary>
        public string ElemType { get; set; }

        /// <summary>
        /// A single element (one upright bar): its rows need no order.
        /// </summary>
        public bool IsSingleElem { get; set; }

        /// <summary>
        /// Nodes and element rows of one ChildId belong together: deleting a node drops the nodes of
        /// its ChildId once no element row carries it.
        /// </summary>
        public Guid ChildId { get; set; }

        public bool IsChecked { get; set; }

        /// <summary>
        /// The children moved out of Children, so the tree starts with its nodes folded.
        /// </summary>
        public List<PropertyNodeItem> ChildrenItems { get; set; }

        /// <summary>
        /// When Node.xml is missing, NodePath shows a warning and returns its message text. That
        /// text is not an existing file, so this returns null.
        /// </summary>
        public static List<PropertyNodeItem> GetDataSources()
        {
            return DataSerializabler.XmlToObject<List<PropertyNodeItem>>(CommonUtils.NodePath);
        }
    }
}
