/*
 * Prepends a straight segment to the shape data and hands the whole list to the builder with the
 * mid accessor. The segment ends at the point derived from the first entry and starts WT along the
 * first Options direction. With WT = 300 it runs from firstPoint + 300·d back to firstPoint.
 */
using System;
using System.Linq;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Factory;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;
using Autodesk.Revit.DB.Structure;

namespace RENLATIA.Rebar.Core.RaftSlab._06_筏型基础端部中间层钢筋构造
{
    /// <summary>
    /// 筏型基础端部中间层钢筋构造节点Node1
    /// </summary>
    internal class XcFXJCDBZJCGJGZ_Node1 : XcRaftSlabNodeBase
    {
        private double _wT;

        public XcFXJCDBZJCGJGZ_Node1(XcNodeInfo nodeInfo, int endPoint) : base(nodeInfo, endPoint)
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

            rebarData.AddCurve(point0 + _wT * options.Item1);
            rebarData.AddCurve(point0);


            // Inserted at index 0 only after firstPoint was read, so the new segment leads the
            // list and the existing entries keep their order behind it.
            data.Insert(0, rebarData);

            _build.Create(baseElem, data, new RebarShapeDrivenAccessorMid());
        }
    }
}
