/*
 * Two nodes that prepend a segment to the shape data and build it with the bottom accessor. Node1
 * intersects geometry curves created from the first and last entries, then takes the first
 * resulting curve's end points as the segment, ordered from start to end. Node2 draws a
 * three-point path back from the first point against the Options direction, with a bend at WT −
 * WT1 and the tip at WT.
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

namespace RENLATIA.Rebar.Core.RaftSlab._09_筏型基础端部无外伸上部钢筋遇梁构造
{
    /// <summary>
    /// 筏型基础端部无外伸上部钢筋遇梁构造节点Node1
    /// </summary>
    internal class XcFXJCDBWWSSBGJYLGZ_Node1 : XcRaftSlabNodeBase
    {
        public XcFXJCDBWWSSBGJYLGZ_Node1(XcNodeInfo nodeInfo, int endPoint) : base(nodeInfo, endPoint)
        {
        }

        public override void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
            var firstPoint = _rebarFacade.XyzOfSlab(data.First());
            var lastPoint = _rebarFacade.XyzOfSlab(data.Last());
            var options = _rebarFacade.Options(firstPoint);

            RalvoZaDataForShape rebarData = new RalvoZaDataForShape("横向1");

            var options2 = new GeometryCreationOptions
            {
                MaxDegreeOfDegeneracy = 70
            };

            // Both curves are created with the options from firstPoint.
            var levels = firstPoint.CreateGeometryCurve(options).Intersect(lastPoint.CreateGeometryCurve(options), options2);

            // First() throws InvalidOperationException when the intersection yields nothing, and
            // Cast throws if an item is not a Curve.
            var line0 = levels.Cast<Curve>().First();

            XYZ start = line0.GetEndPoint(0);
            XYZ end = line0.GetEndPoint(1);
            var point0 = end;

            var point1 = start;

            rebarData.AddCurve(point1, point0);

            data.Insert(0, rebarData);

            _build.Create(baseElem, data, new RebarShapeDrivenAccessorBottomData());
        }
    }
    /// <summary>
    /// 筏型基础端部无外伸上部钢筋遇梁构造节点Node2
    /// </summary>
    internal class XcFXJCDBWWSSBGJYLGZ_Node2 : XcRaftSlabNodeBase
    {
        private double _wT;
        private double _wT1;

        public XcFXJCDBWWSSBGJYLGZ_Node2(XcNodeInfo nodeInfo, int endPoint) : base(nodeInfo, endPoint)
        {
        }

        public override void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
            _wT1 = Convert.ToDouble(_formula.FirstOrDefault(o => "WT1".Equals(o.Key, StringComparison.OrdinalIgnoreCase)).Value);
            _wT = Convert.ToDouble(_formula.FirstOrDefault(o => "WT".Equals(o.Key, StringComparison.OrdinalIgnoreCase)).Value);

            var firstPoint = _rebarFacade.XyzOfSlab(data.First());
            var lastPoint = _rebarFacade.XyzOfSlab(data.Last());
            var options = _rebarFacade.Options(firstPoint);

            RalvoZaDataForShape rebarData = new RalvoZaDataForShape("横向1");

            var point0 = firstPoint;
           
            rebarData.AddCurve(point0);
            // Example: WT = 500 and WT1 = 150 give points p, p − 350·d and p − 500·d, so the last
            // leg is WT1 long.
            rebarData.AddCurve(point0 - (_wT - _wT1) * options.Item1);
            rebarData.AddCurve(point0 - _wT * options.Item1);

            // The points were computed from the original entries before this insert, so the
            // insertion does not shift firstPoint.
            data.Insert(0, rebarData);

            _build.Create(baseElem, data, new RebarShapeDrivenAccessorBottomData());
        }
    }
}
