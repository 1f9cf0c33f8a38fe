/*
 * Two nodes for one construction. Node1 only forwards its constructor arguments and inherits the
 * empty Execute, so running it changes nothing. Node2 appends a segment that starts at the point
 * from the last entry and runs WT back against the Options direction, then builds the list with
 * the top accessor.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;
using System.Linq;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Factory;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;
using Rebar = Autodesk.Revit.DB.Structure.Rebar;

namespace RENLATIA.Rebar.Core.RaftSlab._07_筏型基础端部外伸上部钢筋构造

{
    /// <summary>
    /// 筏型基础端部外伸上部钢筋构造节点Node1
    /// </summary>
    internal class XcFXJCDBWSSBGJGZ_Node1 : XcRaftSlabNodeBase
    {
        private double _wT;

        public XcFXJCDBWSSBGJGZ_Node1(XcNodeInfo nodeInfo, int endPoint) : base(nodeInfo, endPoint)
        {
        }
    }
    /// <summary>
    /// 筏型基础端部外伸上部钢筋构造节点Node2
    /// </summary>
    internal class XcFXJCDBWSSBGJGZ_Node2 : XcRaftSlabNodeBase
    {
        private double _wT;

        public XcFXJCDBWSSBGJGZ_Node2(XcNodeInfo nodeInfo, int endPoint) : base(nodeInfo, endPoint)
        {
        }

        public override void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
            _wT = Convert.ToDouble(_formula.FirstOrDefault(o => "WT".Equals(o.Key, StringComparison.OrdinalIgnoreCase)).Value);


            var firstPoint = _rebarFacade.XyzOfSlab(data.First());
            var lastPoint = _rebarFacade.XyzOfSlab(data.Last());
            var options = _rebarFacade.Options(firstPoint);


            RalvoZaDataForShape rebarData = new RalvoZaDataForShape("横向l");

            var point0 = lastPoint;
            rebarData.AddCurve(point0);
            // With WT = 400 the segment goes from lastPoint to lastPoint − 400·d, where the
            // direction d comes from the options of the first point.
            rebarData.AddCurve(point0 - _wT * options.Item1);

            // Appended, so the new segment follows all existing entries.
            data.Add(rebarData);


            _build.Create(baseElem, data, new RebarShapeDrivenAccessorTop());
        }
    }
}
