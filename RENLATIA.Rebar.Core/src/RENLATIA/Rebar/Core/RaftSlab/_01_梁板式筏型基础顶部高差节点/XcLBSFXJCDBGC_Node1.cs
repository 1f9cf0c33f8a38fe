/*
 * On single-shape execution, this node parses its ZMC and ZMC1 parameters into fields and does
 * nothing else with the data.
 */
using System;
using System.Linq;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;
using Autodesk.Revit.DB.Structure;

namespace RENLATIA.Rebar.Core.RaftSlab._01_梁板式筏型基础顶部高差节点
{
    /// <summary>
    /// 梁板式筏型基础顶部高差节点节点Node1
    /// </summary>
    public class XcLBSFXJCDBGC_Node1 : XcRaftSlabNodeBase
    {
        private double _ZMC;
        private double _ZMC1;

        public XcLBSFXJCDBGC_Node1(XcNodeInfo nodeInfo, int endPoint) : base(nodeInfo, endPoint)
        {
        }

        public override void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
            _ZMC = Convert.ToDouble(_formula.FirstOrDefault(o => "ZMC".Equals(o.Key, StringComparison.OrdinalIgnoreCase)).Value);
            // ZMC1 is matched as its own key, so an entry keyed ZMC never satisfies this lookup.
            // An absent key yields 0.
            _ZMC1 = Convert.ToDouble(_formula.FirstOrDefault(o => "ZMC1".Equals(o.Key, StringComparison.OrdinalIgnoreCase)).Value);
        }
    }
}
