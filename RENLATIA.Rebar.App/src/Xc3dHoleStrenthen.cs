using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.Core;
using RENLATIA.Rebar.Factory;
using RENLATIA.Rebar.Model.Slab;
using RENLATIA.Rebar.UI.View;
using RENLATIA.Rebar.Utils;
using Line = Autodesk.Revit.DB.Line;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.UI.ElemData;

namespace RENLATIA.Rebar.App
{
    /// <summary>
    /// Command that adds strengthening bars around openings. Revit opens no transaction for it, so
    /// the command must open its own.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class Xc3dHoleStrenthen : XcBaseApp
    {
        /// <summary>
        /// The user picks a floor; one with no opening ends Failed with a message. The window takes
        /// the bar text, the lengths and the options; then CreateHoleRebar. Esc or closing the window
        /// ends Cancelled.
        /// </summary>
        public override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            base.Execute(commandData, ref message, elements);
            XcSlab slab = Xc3dFloorCornerRebar.PickSlab(_uiDoc);
            if (slab == null)
            {
                return Result.Cancelled;
            }
            if (slab.SlabCaveCurves.Count == 0)
            {
                message = "所选楼板没有洞口";
                return Result.Failed;
            }
            return OpenWindow(slab);
        }

        /// <summary>
        /// The window, then CreateHoleRebar with its outputs (apart from Execute, which loads no
        /// window type before a floor with an opening is picked).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Result OpenWindow(XcSlab slab)
        {
            var window = new FrmHoleStrengthen();
            if (window.ShowDialog() != true)
            {
                return Result.Cancelled;
            }
            return CreateHoleRebar(slab, window.RebarInfo, window.ExtendLeft, window.ExtendRight, window.IsTwoSideToSupport,
                window.IsCreateUpRebar, window.IsCreateDownRebar, window.IsCreateRebar, window.IsHide);
        }

        /// <summary>
        /// Along each edge of the slab's openings, in the top and in the bottom layer: the number of
        /// bars that rebarInfo gives (such as "2C12@100"), at its spacing (the diameter and 30 mm
        /// where it has none), the first cover and half a diameter out from the edge. A straight
        /// edge's bars reach extendLeft (mm) before its start and extendRight after its end, or, with
        /// isTwoSideToSupport, run to the slab's edges on both sides (less the same cover); with
        /// isCreateUpRebar (isCreateDownRebar) the top (bottom) layer's bars are U-bars whose ends
        /// turn down (up) to the other layer. A round opening's arcs get rings; other curves no bar.
        /// Made and recorded as Xc3dFloorCornerRebar.CreateRebars does.
        /// </summary>
        public Result CreateHoleRebar(XcSlab slab, string rebarInfo, int extendLeft, int extendRight, bool isTwoSideToSupport,
            bool isCreateUpRebar, bool isCreateDownRebar, bool isCreateRebar, bool isHide)
        {
            RalvoZaGeo geo = RebarBaseUtil.RevitBarInfo(rebarInfo);
            double offset = (slab.Cover + geo.Diameter / 2.0).MmToFeet(), spacing = (geo.Spacing > 0 ? geo.Spacing : geo.Diameter + 30).MmToFeet();
            double top = slab.TopFace.Origin.Z - offset, bottom = slab.BottomFace.Origin.Z + offset;
            var layers = new[] { (top, isCreateUpRebar ? bottom - top : 0), (bottom, isCreateDownRebar ? top - bottom : 0) };
            List<Curve> outline = Xc3dFloorCornerRebar.Outline(slab);
            var datas = new List<XcBaseRebarData>();
            foreach (Curve edge in slab.SlabCaveCurves.Where(o => o is Line || o is Arc))
            {
                XYZ n = edge is Line line ? Outward(slab.SlabCaveCurves, line, outline.Sum(o => o.Length)) : XYZ.BasisZ;
                for (int i = 0; i < geo.Number; i++)
                {
                    double distance = offset + spacing * i, left = extendLeft.MmToFeet(), right = extendRight.MmToFeet();
                    if (edge is Line straight && isTwoSideToSupport)
                    {
                        List<double> hits = Hits(outline, edge.GetEndPoint(0) + n * distance, straight.Direction);
                        left = -hits.Where(t => t <= 0).Max() - offset;
                        right = hits.Where(t => t >= edge.Length).Min() - edge.Length - offset;
                    }
                    foreach (var (z, leg) in layers)
                    {
                        datas.Add(new RalvoZaDataForCurve
                        {
                            Name = "洞口加强筋", HostId = slab.Id, BarType = geo, Count = 1, Normal = n,
                            RebarProfile = edge is Arc arc
                                ? new List<Curve> { Arc.Create(arc.Center.SetValueOfZ(z), arc.Radius + distance, arc.StartAngle, arc.EndAngle, arc.XDirection, arc.YDirection) }
                                : UBar(((Line)edge).Move(n, distance).Extend(left, right), z, leg)
                        });
                    }
                }
            }
            return Xc3dFloorCornerRebar.CreateRebars(slab.Doc, datas, isCreateRebar, isHide);
        }

        /// <summary>
        /// The bar along the line at height z; where leg is not 0, with both ends turned leg up (down
        /// where negative).
        /// </summary>
        private static List<Curve> UBar(Line line, double z, double leg)
        {
            XYZ start = line.GetEndPoint(0).SetValueOfZ(z), end = line.GetEndPoint(1).SetValueOfZ(z);
            var profile = new List<Curve> { Line.CreateBound(start, end) };
            if (leg != 0)
            {
                profile.Insert(0, Line.CreateBound(start + XYZ.BasisZ * leg, start));
                profile.Add(Line.CreateBound(end, end + XYZ.BasisZ * leg));
            }
            return profile;
        }

        /// <summary>
        /// The side of the edge away from its opening: a ray from beside the edge's middle, as long
        /// as the slab's outline, crosses the openings' curves an odd number of times where it starts
        /// inside an opening.
        /// </summary>
        private static XYZ Outward(List<Curve> caves, Line edge, double length)
        {
            XYZ n = edge.Direction.CrossProduct(XYZ.BasisZ).Normalize(), middle = edge.Evaluate(0.5, true);
            Line ray = Line.CreateBound(middle + n * 0.01, middle + n * length);
            int crossings = caves.Where(o => o != edge).Sum(o => o.Intersect(ray, out IntersectionResultArray results) == SetComparisonResult.Overlap ? results.Size : 0);
            return crossings % 2 == 1 ? n.Negate() : n;
        }

        /// <summary>
        /// Where the line through the point along the direction meets the outline, as distances
        /// from the point along the direction (taken at the outline's height).
        /// </summary>
        private static List<double> Hits(List<Curve> outline, XYZ point, XYZ direction)
        {
            XYZ origin = point.SetValueOfZ(outline[0].GetEndPoint(0).Z);
            var hits = new List<double>();
            foreach (Curve curve in outline)
            {
                if (curve.Intersect(Line.CreateUnbound(origin, direction), out IntersectionResultArray results) == SetComparisonResult.Overlap)
                {
                    hits.AddRange(results.Cast<IntersectionResult>().Select(o => (o.XYZPoint - origin).DotProduct(direction)));
                }
            }
            return hits;
        }
    }
}
