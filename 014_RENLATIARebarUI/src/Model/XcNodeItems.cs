using System.Collections;
using System.Collections.Generic;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// The candidate drawings for one node, plus the name used to look them up.
    /// </summary>
    public class XcNodeItems : IEnumerable<XcNodeInfo>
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
        /// 当前展示的节点名称
        /// </summary>
        public string NodeName { get; set; }

        /// <summary>
        /// 节点的设置编号：连接、单头单节点、变截面、最内层截面、端头与箍筋
        /// </summary>
        public int JoinNumber { get; set; }

        public int SingleNumber { get; set; }

        public int XsectionNumber { get; set; }

        public int InnerNumber { get; set; }

        public int HeadNumber { get; set; }

        public int StirrupNum { get; set; }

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
