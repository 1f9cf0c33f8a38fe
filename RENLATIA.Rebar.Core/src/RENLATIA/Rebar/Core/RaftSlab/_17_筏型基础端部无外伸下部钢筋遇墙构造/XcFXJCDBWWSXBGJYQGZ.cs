/*
 * Node1 prepends a two-point segment behind the point from the first entry, spanning from WT − WT1
 * to WT against the first Options direction, and builds the list with the bottom accessor. Node2
 * only passes its arguments to the base and inherits the empty Execute, so running it does
 * nothing.
 */
using System;
using System.Linq;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Factory;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.RaftSlab._17_筏型基础端部无外伸下部钢筋遇墙构造
{
    /// <summary>
    /// 筏型基础端部无外伸下部钢筋遇墙构造节点Node1
    /// </summary>
    public class XcFXJCDBWWSXBGJYQGZ_Node1 : XcRaftSlabNodeBase
    {
        private double _wT;
        private double _wT1;

        public XcFXJCDBWWSXBGJYQGZ_Node1(XcNodeInfo nodeInfo, int endPoint) : base(nodeInfo, endPoint)
        {
        }

        public override void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
            _wT = Convert.ToDouble(_formula.FirstOrDefault(o => "WT".Equals(o.Key, StringComparison.OrdinalIgnoreCase)).Value);
            _wT1 = Convert.ToDouble(_formula.FirstOrDefault(o => "WT1".Equals(o.Key, StringComparison.OrdinalIgnoreCase)).Value);

            var firstPoint = _project.数据结构.Xyz(data.First());
            var lastPoint = _project.数据结构.Xyz(data.Last());
            var options = _project.数据结构.Options(firstPoint);

            RalvoZaDataForShape rebarData = new RalvoZaDataForShape("横向1");

            var point0 = firstPoint;

            rebarData.AddCurve(point0 - (_wT - _wT1) * options.Item1);
            // With WT = 800 and WT1 = 300 the segment runs from p − 500·d to p − 800·d, so its
            // length equals WT1.
            rebarData.AddCurve(point0 - _wT * options.Item1);


            data.Insert(0, rebarData);

            _build.Create(baseElem, data, new RebarShapeDrivenAccessorBottomData());
        }
    }

    /// <summary>
    /// 筏型基础端部无外伸下部钢筋遇墙构造节点Node2
    /// </summary>
    public class XcFXJCDBWWSXBGJYQGZ_Node2 : XcRaftSlabNodeBase
    {
        private double _wT;
        private double _wT1;

        public XcFXJCDBWWSXBGJYQGZ_Node2(XcNodeInfo nodeInfo, int endPoint) : base(nodeInfo, endPoint)
        {
        }
    }
}
