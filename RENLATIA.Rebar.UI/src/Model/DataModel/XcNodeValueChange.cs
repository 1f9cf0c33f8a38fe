/*
 * Gives derived node-setting models each node's candidate practices, looked up by node name in the
 * node library. Init and SetNode build a new XcNodeItems, while SetDockInfo refreshes existing
 * items in place.
 */
using System.Collections.Generic;

namespace RENLATIA.Rebar.UI.Model.DataModel
{
    /// <summary>
    /// 节点设置值改变：按节点名从节点库取出各节点的候选做法
    /// </summary>
    public class XcNodeValueChange : NotifyPropertyBase
    {
        /// <summary>
        /// 节点名对应的候选做法
        /// </summary>
        protected XcNodeItems SetNode(string nodeName)
        {
            return new XcNodeItems(nodeName, Common.Get节点设置(nodeName));
        }

        /// <summary>
        /// 节点名对应的候选做法
        /// </summary>
        protected XcNodeItems Init(string nodeName)
        {
            return SetNode(nodeName);
        }

        /// <summary>
        /// 各节点重新取回节点库中的候选做法
        /// </summary>
        protected void SetDockInfo(XcNodeItems[] nodes)
        {
            foreach (var node in nodes)
            {
                // Only NodeInfos is replaced, so each item keeps its name and any other state.
                node.NodeInfos = SetNode(node.NodeEditName).NodeInfos;
            }
        }
    }
}
