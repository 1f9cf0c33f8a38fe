/*
 * Base class for raft-slab rebar nodes. The constructor stores the node info and an end-point
 * index, and `_formula` exposes the node's key/value parameters. The four Execute overloads do
 * nothing by default, so a subclass overrides only the data form it handles. Every override shown
 * takes the single-shape overload.
 */
using System.Collections.Generic;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.RaftSlab;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.RaftSlab
{
    public class XcRaftSlabNodeBase : XcBaseNode, IXcNode
    {
        /// <summary>
        /// Holds the parameter list that `_formula` reads on each access. It is set once, by the
        /// constructor.
        /// </summary>
        protected XcNodeInfo NodeInfo;

        /// <summary>
        /// 点位置
        /// </summary>
        protected int EndPoint;

        protected XcRaftSlab RaftSlab;

        /// <summary>
        /// 节点参数（如 WRC、ZMC）
        /// </summary>
        protected List<KeyValuePair<string, string>> _formula => NodeInfo.Parameters;


        /// <summary>
        /// 筏板节点
        /// </summary>
        /// <param name="nodeInfo">节点信息</param>
        /// <param name="endPoint">点位置</param>
        public XcRaftSlabNodeBase(XcNodeInfo nodeInfo, int endPoint)
        {
            NodeInfo = nodeInfo;

            EndPoint = endPoint;
        }

        /// <summary>
        /// 默认实现IXcNode接口
        /// </summary>
        /// <param name="baseElem">集合</param>
        /// <param name="data">构件</param>
        public virtual void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        {
        }

        public virtual void Execute(XcBaseElem baseElem, List<RalvoZaDataForCurve> datas)
        {
        }

        /// <summary>
        /// Default does nothing: it leaves the data untouched and builds nothing. A subclass that
        /// does not override this overload therefore has no effect when run.
        /// </summary>
        public virtual void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
        }

        public virtual void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas)
        {
        }
    }
}
