/*
 * Reads WT, WT1, ZMC and ZMC1, then builds a three-point path around an anchor below the midpoint
 * of the first and last entries. It prepends the path, reverses the list and builds it with the
 * bottom accessor. The anchor sits ZMC down along Z and WT1 along the first Options direction from
 * the midpoint.
 */
using Autodesk.Revit.DB;
using System;
using System.Linq;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Factory;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;
using RalvoZa = Autodesk.Revit.DB.Structure.Rebar;

namespace RENLATIA.Rebar.Core.RaftSlab._13_筏型基础钢筋锚入相邻筏板构造
{
    /// <summary>
    /// 筏型基础钢筋锚入相邻筏板构造节点Node1
    /// </summary>
    internal class XcFXJCGJMRXLFB_Node1 : XcRaftSlabNodeBase
    {
        private double _wT;
        private double _wT1;
        private double _zmc;
        private double _zmc1;

        public XcFXJCGJMRXLFB_Node1(XcNodeInfo nodeInfo, int endPoint) : base(nodeInfo, endPoint)
        {
        }

        public override void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
            _wT = Convert.ToDouble(_formula.FirstOrDefault(o => "WT".Equals(o.Key, StringComparison.OrdinalIgnoreCase)).Value);
            _wT1 = Convert.ToDouble(_formula.FirstOrDefault(o => "WT1".Equals(o.Key, StringComparison.OrdinalIgnoreCase)).Value);
            _zmc = Convert.ToDouble(_formula.FirstOrDefault(o => "ZMC".Equals(o.Key, StringComparison.OrdinalIgnoreCase)).Value);
            _zmc1 = Convert.ToDouble(_formula.FirstOrDefault(o => "ZMC1".Equals(o.Key, StringComparison.OrdinalIgnoreCase)).Value);

            var firstPoint = _project.数据结构.Xyz(data.First());
            var lastPoint = _project.数据结构.Xyz(data.Last());
            var options = _project.数据结构.Options(firstPoint);

            RalvoZaDataForShape rebarData = new RalvoZaDataForShape("横向1");

            // Example with endpoints (0,0,0) and (10,0,0), d = (1,0,0), ZMC = 5 and WT1 = 4:
            // anchor = (5,0,0) − (0,0,5) + (4,0,0) = (9,0,−5).
            var point1 = (firstPoint + lastPoint) / 2 - _zmc * XYZ.BasisZ + _wT1 * options.Item1;
            rebarData.AddCurve(point1 - _wT1 / 2 * options.Item1);
            rebarData.AddCurve(point1 - 22 * XYZ.BasisZ + _wT * options.Item1);
            rebarData.AddCurve(point1);

            data.Insert(0, rebarData);
            // Reversal runs after the insert, so the new segment ends up last and the original
            // entries come out in reverse order before building.
            data.Reverse();
            _build.Create(baseElem, data, new RebarShapeDrivenAccessorBottomData());
        }
    }
}
