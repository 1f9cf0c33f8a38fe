/*
 * On single-shape execution, this node parses its WRC and ZMC parameters from the node's list into
 * fields; it adds no segments and builds no rebar.
 */
using System;
using System.Linq;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.RaftSlab._00_平板式筏型基础顶部高差节点
{
    /// <summary>
    /// 平板式筏型基础顶部高差节点节点Node1
    /// </summary>
    public class XcPBSFXJCDBGC_Node1 : XcRaftSlabNodeBase
    {
        private double _WRC;
        private double _ZMC;

        public XcPBSFXJCDBGC_Node1(XcNodeInfo nodeInfo, int endPoint) : base(nodeInfo, endPoint)
        {
        }

        public override void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
            _WRC = Convert.ToDouble(_formula.FirstOrDefault(o => "WRC".Equals(o.Key, StringComparison.OrdinalIgnoreCase)).Value);
            _ZMC = Convert.ToDouble(_formula.FirstOrDefault(o => "ZMC".Equals(o.Key, StringComparison.OrdinalIgnoreCase)).Value);
        }
    }
}
