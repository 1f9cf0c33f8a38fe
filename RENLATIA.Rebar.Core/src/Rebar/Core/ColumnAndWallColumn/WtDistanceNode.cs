/*
 * Creates column and wall-column bars for one node type. Curve data is tagged with the wall id,
 * saved with ForSaveRebarInfo and passed to XcColumnRebarService. Shape data is split into two
 * clones. The first takes its Height from the "WT" parameter minus 50, scaled by _zxycBili. The
 * second is a 50 * _zxycBili piece at the far end of the bar, turned along the edge line farthest
 * from the origin. One extra point is added to the first clone's points, and both clones are saved
 * and created together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.Revit.Service;
using RENLATIA.Common.Revit.Wrapper;
using RENLATIA.Rebar.Service;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.Model;

namespace RENLATIA.Rebar.Core.ColumnAndWallColumn
{
    public class WtDistanceNode : XcBaseNode, IXcNode
    {
        private string _wt;
        private string _lae;

        public WtDistanceNode() { }
        public WtDistanceNode(XcNodeInfo nodeInfo) : base(nodeInfo) { }
        /// <summary>
        ///     执行
        /// </summary>
        public void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        {
            // WallId is set before saving so that the saved record carries it.
            data.WallId = baseElem.WallId;
            ForSaveRebarInfo(baseElem, data);
            XcColumnRebarService rebarSvc = new XcColumnRebarService();
            rebarSvc.CreateRebar(data);
        }

        /// <summary>
        /// Each item goes through the single-item overload; an exception from one item stops the
        /// rest.
        /// </summary>
        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForCurve> datas)
        {
            foreach (RalvoZaDataForCurve data in datas)
            {
                Execute(baseElem, data);
            }
        }

        public void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
            // A missing "WT" entry gives a default pair whose Value is null, and double.Parse
            // later throws ArgumentNullException.
            _wt = data.UserDefinedParams.Where(o => o.Key == "WT").FirstOrDefault().Value;

            // Normalized so that multiplying by Height moves exactly Height.
            data.YVec = data.YVec.Normalize();

            // Each curve is cast to Line, so a curve of another type becomes null and throws on
            // Direction. Lines pointing opposite to XVec within the tolerance are dropped, and the
            // rest are ordered with the farthest from the origin first.
            List<Line> curves = baseElem.AllCurves
                   .Select(o => o as Line)
                   .Where(o => !(Math.Abs(o.Direction.AngleTo(data.XVec) - Math.PI)
                          < RalvoZaManualHelper.Tolerances))
                   .OrderByDescending(o => o.Distance(data.Origin)).ToList();

            // The bar's far end, Height along YVec from the origin.
            XYZ ptf1 = data.Origin + data.YVec.Multiply(data.Height);

            // First line at the farthest distance within tolerance; an empty list throws on
            // curves[0].
            Line curve1 = curves.Where(o => Math.Abs(o.Distance(data.Origin) - curves[0].Distance(data.Origin))
                   < RalvoZaManualHelper.Tolerances).FirstOrDefault();

            XYZ direction = curve1.Direction;

            double ll = curve1.ApproximateLength - 80 * _zxycBili;

            // The point reached by going ll along that line from the bar end; it is the one extra
            // point for the first clone.
            List<XYZ> xyzs = new List<XYZ>() { ptf1 + direction.Multiply(ll) };

            List<RalvoZaDataForShape> datas = new List<RalvoZaDataForShape>();
            {
                // 复制
                XcBaseRebarData tempData = data.Clone() as XcBaseRebarData;

                // 修改尺寸
                tempData.Origin = tempData.Origin;
                // WT 300 with _zxycBili at 1 gives a Height of 250, and that number also replaces
                // the "WT" parameter.
                tempData.Height = (double.Parse(_wt) - 50) * _zxycBili;

                tempData.UserDefinedParams = new List<KeyValuePair<string, string>>() { new KeyValuePair<string, string>("WT", (double.Parse(_wt) - 50) * _zxycBili + "") };

                datas.Add(tempData as RalvoZaDataForShape);
            }

            {
                // 复制
                XcBaseRebarData tempData = data.Clone() as XcBaseRebarData;

                // 修改尺寸
                tempData.Origin = ptf1;
                // The short piece starts at the bar end and runs along the edge line; it is marked
                // by the value "ZT" under "WT".
                tempData.Height = 50 * _zxycBili;
                tempData.XVec = direction;
                tempData.UserDefinedParams = new List<KeyValuePair<string, string>>() { new KeyValuePair<string, string>("WT", "ZT") };

                datas.Add(tempData as RalvoZaDataForShape);
            }
            // 将3d点添加到第一段的每个3d点list中
            if (xyzs?.Count > 0)
            {
                try
                {
                    foreach (XYZ xyzt in xyzs)
                    {
                        XYZ temp;
                        if (XYZ.BasisZ.AngleTo(datas[0].Hook1Vec) < Math.PI / 2)
                        {
                            temp = datas[0].Points.Max(s => s.DistanceTo(xyzt)) == datas[0].Points.First().DistanceTo(xyzt) ? datas[0].Points.First() : datas[0].Points.OrderByDescending(s =>
                               s.DistanceTo(xyzt)).ToList()[1];
                        }
                        else
                        {
                            temp = datas[0].Points.Max(s => s.DistanceTo(xyzt)) == datas[0].Points.Last().DistanceTo(xyzt) ? datas[0].Points.Last() : datas[0].Points.OrderByDescending(s =>
                               s.DistanceTo(xyzt)).ToList()[1];
                        }
                        // The test point xyzt is added and the list is re-sorted by distance
                        // from data.Origin. Points needs at least two entries for index [1]. Any
                        // exception is swallowed, and creation runs with the points as they stand.
                        datas[0].Points.Add(xyzt);
                        datas[0].Points.Sort(delegate (XYZ a, XYZ b)
                        {
                            return a.DistanceTo(data.Origin).CompareTo(b.DistanceTo(data.Origin));
                        });

                    }
                }
                catch
                {
                }
            }

            // Both clones are saved and created in one call.
            ForSaveRebarInfo(baseElem, datas);
            XcColumnRebarService rebarSvc = new XcColumnRebarService();
            rebarSvc.CreateRebar(datas);
        }

        /// <summary>
        /// For a list of shape data this overload does nothing.
        /// </summary>
        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas) { return; }
    }
}
