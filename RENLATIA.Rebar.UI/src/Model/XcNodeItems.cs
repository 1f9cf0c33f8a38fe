using System.Collections;
using System.Collections.Generic;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// The candidate drawings for one node, plus the name used to look them up; the node shown
    /// and its setting numbers are those of its saved choices.
    /// </summary>
    public class XcNodeItems : XcNodeSetItemInfo, IEnumerable<XcNodeInfo>
    {
        public XcNodeItems()
        {
        }

        /// <summary>
        /// Stores the list reference as given, without copying it.
        /// </summary>
        public XcNodeItems(string nodeEditName, List<XcNodeInfo> nodeInfos)
        {
            this.NodeEditName = nodeEditName;
            this.NodeInfos = nodeInfos;
        }
        /// <summary>
        /// 节点编辑名称
        /// </summary>
        public string NodeEditName { get; set; }

        /// <summary>
        /// 节点信息
        /// </summary>
        public List<XcNodeInfo> NodeInfos { get; set; }

        /// <summary>
        /// The node's drawings in order; none while NodeInfos is unset.
        /// </summary>
        public IEnumerator<XcNodeInfo> GetEnumerator()
        {
            return (NodeInfos ?? new List<XcNodeInfo>()).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
