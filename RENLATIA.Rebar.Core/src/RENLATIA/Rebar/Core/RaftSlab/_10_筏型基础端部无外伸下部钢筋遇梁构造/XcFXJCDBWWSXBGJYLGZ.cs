/*
 * Node1 appends a three-point path to the shape data, starting at the point from the last entry.
 * The path steps back against the first Options direction, first by WT − WT1 and then to WT, and
 * the list is built with the bottom accessor. Node2 only stores its constructor arguments and
 * inherits the empty Execute.
 */
using System;
using System.Linq;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Factory;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;
using RalvoZa = Autodesk.Revit.DB.Structure.Rebar;

namespace RENLATIA.Rebar.Core.RaftSlab._10_筏型基础端部无外伸下部钢筋遇梁构造
{
    /// <summary>
    /// 筏型基础端部无外伸下部钢筋遇梁构造节点Node1
    /// </summary>
    internal class XcFXJCDBWWSXBGJYLGZ_Node1 : XcRaftSlabNodeBase
    {
        private double _wT;
        private double _wT1;

        public XcFXJCDBWWSXBGJYLGZ_Node1(XcNodeInfo nodeInfo, int endPoint) : base(nodeInfo, endPoint)
        {
        }

        public override void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
            _wT = Convert.ToDouble(_formula.FirstOrDefault(o => "WT".Equals(o.Key, StringComparison.OrdinalIgnoreCase)).Value);
            _wT1 = Convert.ToDouble(_formula.FirstOrDefault(o => "WT1".Equals(o.Key, StringComparison.OrdinalIgnoreCase)).Value);


            var firstPoint = _rebarFacade.XyzOfSlab(data.First());
            var lastPoint = _rebarFacade.XyzOfSlab(data.Last());
            var options = _rebarFacade.Options(firstPoint);


            RalvoZaDataForShape rebarData = new RalvoZaDataForShape("横向l");

            var point0 = lastPoint;
            rebarData.AddCurve(point0);
            rebarData.AddCurve(point0 - (_wT - _wT1) * options.Item1);
            // With WT = 600 and WT1 = 200 the points are lastPoint, lastPoint − 400·d and
            // lastPoint − 600·d. If WT1 exceeds WT, the middle point lies ahead of lastPoint along
            // d.
            rebarData.AddCurve(point0 - _wT * options.Item1);

            data.Add(rebarData);

            _build.Create(baseElem, data, new RebarShapeDrivenAccessorBottomData());

        }
    }
    /// <summary>
    /// 筏型基础端部无外伸下部钢筋遇梁构造节点Node2
    /// </summary>
    internal class XcFXJCDBWWSXBGJYLGZ_Node2 : XcRaftSlabNodeBase
    {
        private double _wT;
        private double _wT1;

        public XcFXJCDBWWSXBGJYLGZ_Node2(XcNodeInfo nodeInfo, int endPoint) : base(nodeInfo, endPoint)
        {
        }
    }
}
