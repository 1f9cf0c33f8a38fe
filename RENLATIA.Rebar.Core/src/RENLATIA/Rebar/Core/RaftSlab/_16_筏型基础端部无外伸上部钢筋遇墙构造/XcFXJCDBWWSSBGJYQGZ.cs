/*
 * Two nodes that prepend a segment to the shape data and build the list with the bottom accessor,
 * using the project's 数据结构 helper for points and options. Node1 intersects curves created from the
 * first and last entries and uses the first resulting curve, from its start to its end point, as
 * the segment. Node2 adds a two-point segment that stays off the first point, lying between WT −
 * WT1 and WT back along the first Options direction.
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

namespace RENLATIA.Rebar.Core.RaftSlab._16_筏型基础端部无外伸上部钢筋遇墙构造
{
    /// <summary>
    /// 筏型基础端部无外伸上部钢筋遇墙构造节点Node1
    /// </summary>
    public class XcFXJCDBWWSSBGJYQGZ_Node1 : XcRaftSlabNodeBase
    {
        public XcFXJCDBWWSSBGJYQGZ_Node1(XcNodeInfo nodeInfo, int endPoint) : base(nodeInfo, endPoint)
        {
        }

        public override void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
            var firstPoint = _project.数据结构.Xyz(data.First());
            var lastPoint = _project.数据结构.Xyz(data.Last());
            var options = _project.数据结构.Options(firstPoint);

            RalvoZaDataForShape rebarData = new RalvoZaDataForShape("横向1");

            var options2 = new GeometryCreationOptions
            {
                MaxDegreeOfDegeneracy = 70
            };

            var levels = firstPoint.CreateGeometryCurve(options).Intersect(lastPoint.CreateGeometryCurve(options), options2);

            // Throws when the intersection returns no items, since First() has nothing to take.
            var line0 = levels.Cast<Curve>().First();

            XYZ start = line0.GetEndPoint(0);
            XYZ end = line0.GetEndPoint(1);
            var point0 = end;

            var point1 = start;

            // The segment keeps the intersection curve's start-to-end order.
            rebarData.AddCurve(point1, point0);


            data.Insert(0, rebarData);

            _build.Create(baseElem, data, new RebarShapeDrivenAccessorBottomData());
        }
    }
    /// <summary>
    /// 筏型基础端部无外伸上部钢筋遇墙构造节点Node2
    /// </summary>
    public class XcFXJCDBWWSSBGJYQGZ_Node2 : XcRaftSlabNodeBase
    {
        private double _wT;
        private double _wT1;

        public XcFXJCDBWWSSBGJYQGZ_Node2(XcNodeInfo nodeInfo, int endPoint) : base(nodeInfo, endPoint)
        {
        }

        public override void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
            _wT1 = Convert.ToDouble(_formula.FirstOrDefault(o => "WT1".Equals(o.Key, StringComparison.OrdinalIgnoreCase)).Value);
            _wT = Convert.ToDouble(_formula.FirstOrDefault(o => "WT".Equals(o.Key, StringComparison.OrdinalIgnoreCase)).Value);

            var firstPoint = _project.数据结构.Xyz(data.First());
            var lastPoint = _project.数据结构.Xyz(data.Last());
            var options = _project.数据结构.Options(firstPoint);

            RalvoZaDataForShape rebarData = new RalvoZaDataForShape("横向1");

            var point0 = firstPoint;

            rebarData.AddCurve(point0 - (_wT - _wT1) * options.Item1);
            // Example: WT = 500 and WT1 = 200 give a segment from p − 300·d to p − 500·d, 200
            // long. WT1 = 0 puts both points at p − WT·d.
            rebarData.AddCurve(point0 - _wT * options.Item1);


            data.Insert(0, rebarData);

            _build.Create(baseElem, data, new RebarShapeDrivenAccessorBottomData());
        }
    }
}
