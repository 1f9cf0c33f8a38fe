using System.Collections.Generic;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// The candidate drawings for one node, plus the name used to look them up.
    /// </summary>
    public class XcNodeItems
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
    }
}
