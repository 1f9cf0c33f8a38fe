/*
 * Creates bars at a node by splitting shape data into two clones near the edge line closest to the
 * bar's origin. The first is a piece 50 long that starts Height back along YVec, runs along that
 * line and is marked "ZT" in ZWT. The second keeps the origin, has the line's length minus 50
 * times the length of XVec, and gets ZWT set to that value plus 100. Two points on either side of
 * the origin are added to the second clone's points, and both clones are saved and created
 * together. Curve data is tagged with the wall id, saved and created.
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
    public class ZwtDistanceNode : XcBaseNode, IXcNode
    {
        private string _zwt;
        private string _lae;

        public ZwtDistanceNode() { }
        public ZwtDistanceNode(XcNodeInfo nodeInfo) : base(nodeInfo) { }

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

        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForCurve> datas)
        {
            foreach (RalvoZaDataForCurve data in datas)
            {
                Execute(baseElem, data);
            }
        }

        public void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
            // Keeps the value of the last "ZWT" entry; with none, _zwt keeps whatever value it had
            // before.
            foreach (var item in data.UserDefinedParams.Where(o => o.Key == "ZWT"))
            {
                _zwt = item.Value;
            }
            data.YVec = data.YVec.Normalize();

            // Lines opposite to XVec within tolerance are dropped and the rest are ordered nearest
            // first; a curve that is not a Line becomes null and throws on Direction.
            List<Line> curves = baseElem.AllCurves
                   .Select(o => o as Line)
                   .Where(o => !(Math.Abs(o.Direction.AngleTo(data.XVec) - Math.PI)
                          < RalvoZaManualHelper.Tolerances))
                   .OrderBy(o => o.Distance(data.Origin)).ToList();

            // Start of the short piece, Height back along YVec from the origin.
            XYZ ptf1 = data.Origin + data.YVec.Multiply(-data.Height);

            // The nearest line within tolerance; an empty list throws on curves[0].
            Line curve1 = curves.Where(o => Math.Abs(o.Distance(data.Origin) - curves[0].Distance(data.Origin))
                   < RalvoZaManualHelper.Tolerances).FirstOrDefault();

            XYZ direction = curve1.Direction;

            double ll = curve1.ApproximateLength - data.XVec.Multiply(50).GetLength();

            // The two points lie 50 times XVec on each side of the origin.
            List<XYZ> xyzs = new List<XYZ>() { data.Origin + data.XVec.Multiply(50), data.Origin + (data.XVec.Multiply(-50)) };

            List<RalvoZaDataForShape> datas = new List<RalvoZaDataForShape>();
            {
                // 复制
                XcBaseRebarData tempData = data.Clone() as XcBaseRebarData;

                // 修改尺寸
                tempData.Origin = ptf1;
                tempData.Height = 50;
                tempData.XVec = direction;
                tempData.UserDefinedParams = new List<KeyValuePair<string, string>>() { new KeyValuePair<string, string>("ZWT", "ZT") };

                datas.Add(tempData as RalvoZaDataForShape);
            }
            {
                // 复制
                XcBaseRebarData tempData = data.Clone() as XcBaseRebarData;

                // 修改尺寸
                tempData.Origin = tempData.Origin;
                tempData.Height = ll;

                // ZWT holds ll plus 100, so ll 950 gives "1050".
                tempData.UserDefinedParams = new List<KeyValuePair<string, string>>() { new KeyValuePair<string, string>("ZWT", "" + (ll + 100)) };

                datas.Add(tempData as RalvoZaDataForShape);
            }
            // 将3d点添加到第一段的每个3d点list中
            if (xyzs?.Count > 0)
            {
                try
                {
                    // Each point is added to the second clone; if its points list has fewer than
                    // two entries, the index on the next lines throws and the remaining points are
                    // skipped.
                    foreach (XYZ xyzt in xyzs)
                    {
                        XYZ temp;
                        if (XYZ.BasisZ.AngleTo(datas[1].Hook1Vec) < Math.PI / 2)
                        {
                            temp = datas[1].Points.Max(s => s.DistanceTo(xyzt)) == datas[1].Points.First().DistanceTo(xyzt) ? datas[1].Points.First() : datas[1].Points.OrderByDescending(s =>
                               s.DistanceTo(xyzt)).ToList()[1];
                        }
                        else
                        {
                            temp = datas[1].Points.Max(s => s.DistanceTo(xyzt)) == datas[1].Points.Last().DistanceTo(xyzt) ? datas[1].Points.Last() : datas[1].Points.OrderByDescending(s =>
                               s.DistanceTo(xyzt)).ToList()[1];
                        }
                        // The test point xyzt is added to Points and the list is re-sorted by
                        // distance from data.Origin. Exceptions here are swallowed and creation
                        // still runs.
                        datas[1].Points.Add(xyzt);
                        datas[1].Points.Sort(delegate (XYZ a, XYZ b)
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

        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas) { return; }
    }
}
