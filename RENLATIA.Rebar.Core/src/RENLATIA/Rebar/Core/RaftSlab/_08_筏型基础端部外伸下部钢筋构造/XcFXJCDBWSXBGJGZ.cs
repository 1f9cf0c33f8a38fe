/*
 * Two nodes that add a WT-long straight segment to the shape data and build the list with the
 * bottom accessor. Node1 starts at the point from the last entry and appends the segment. Node2
 * starts at the point from the first entry and prepends it. In both, the segment runs against the
 * first direction returned by Options, so WT = 250 gives point0 to point0 − 250·d.
 */
using System;
using System.Linq;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Factory;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;
using RalvoZa = Autodesk.Revit.DB.Structure.Rebar;

namespace RENLATIA.Rebar.Core.RaftSlab._08_筏型基础端部外伸下部钢筋构造
{
    /// <summary>
    /// 筏型基础端部外伸下部钢筋构造节点Node1
    /// </summary>
    internal class XcFXJCDBWSXBGJGZ_Node1 : XcRaftSlabNodeBase
    {
        private double _wT;

        public XcFXJCDBWSXBGJGZ_Node1(XcNodeInfo nodeInfo, int endPoint) : base(nodeInfo, endPoint)
        {
        }

        public override void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
            // A missing WT gives 0, which yields a segment whose two points coincide.
            _wT = Convert.ToDouble(_formula.FirstOrDefault(o => "WT".Equals(o.Key, StringComparison.OrdinalIgnoreCase)).Value);


            var firstPoint = _rebarFacade.XyzOfSlab(data.First());
            var lastPoint = _rebarFacade.XyzOfSlab(data.Last());
            var options = _rebarFacade.Options(firstPoint);


            RalvoZaDataForShape rebarData = new RalvoZaDataForShape("横向l");

            var point0 = lastPoint;
            rebarData.AddCurve(point0);
            rebarData.AddCurve(point0 - _wT * options.Item1);

            // Added at the end, beside the entry lastPoint came from.
            data.Add(rebarData);


            _build.Create(baseElem, data, new RebarShapeDrivenAccessorBottomData());
        }
    }
    /// <summary>
    /// 筏型基础端部外伸下部钢筋构造节点Node2
    /// </summary>
    internal class XcFXJCDBWSXBGJGZ_Node2 : XcRaftSlabNodeBase
    {
        private double _wT;

        public XcFXJCDBWSXBGJGZ_Node2(XcNodeInfo nodeInfo, int endPoint) : base(nodeInfo, endPoint)
        {
        }

        public override void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
            _wT = Convert.ToDouble(_formula.FirstOrDefault(o => "WT".Equals(o.Key, StringComparison.OrdinalIgnoreCase)).Value);

            var firstPoint = _rebarFacade.XyzOfSlab(data.First());
            var lastPoint = _rebarFacade.XyzOfSlab(data.Last());
            var options = _rebarFacade.Options(firstPoint);

            RalvoZaDataForShape rebarData = new RalvoZaDataForShape("横向1");

            var point0 = firstPoint;

            rebarData.AddCurve(point0);
            rebarData.AddCurve(point0 - _wT * options.Item1);

            // Index 0 puts the segment ahead of the entry firstPoint was derived from.
            data.Insert(0, rebarData);


            _build.Create(baseElem, data, new RebarShapeDrivenAccessorBottomData());
        }
    }
}
