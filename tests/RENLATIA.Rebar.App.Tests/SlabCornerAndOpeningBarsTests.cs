/*
 * Each test builds a 120 mm floor solid in the temporary model from SavedModel, may cut openings
 * in it, then builds the slab object from the floor and hands it to the corner-bar or opening-bar
 * generator. The generated bars are read back through their centre lines, written as millimetre
 * point strings, and the rows the generator records are read from the model's database. The slab
 * must be built only after the openings are added, so that it sees them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Model;
using RENLATIA.Rebar.Factory;
using RENLATIA.Rebar.Model.Slab;
using Xunit;
using Bar = Autodesk.Revit.DB.Structure.Rebar;

namespace RENLATIA.Rebar.App.Tests
{
    /// <summary>
    /// The slab corner bars and the opening bars, on a 6000 x 4000 mm floor 120 mm thick whose top
    /// is at 0 (cover 25 mm), with a 1000 x 600 mm opening.
    /// </summary>
    public class SlabCornerAndOpeningBarsTests : SavedModel
    {
        private readonly Floor floor;

        public SlabCornerAndOpeningBarsTests()
        {
            floor = Add(new Floor(doc));
            // The box runs from z = -120 to 0, so the top face is at 0 and the bottom at -120.
            floor.GeometryObjects.Add(new Solid(P(0, 0, -120), P(6000, 4000, 0)));
        }

        /// <summary>
        /// Converts millimetres to the model's internal units by dividing each coordinate by
        /// NUMBER_FOOT; Points converts back.
        /// </summary>
        private static XYZ P(double x, double y, double z) => new XYZ(x / SysConfigModel.NUMBER_FOOT, y / SysConfigModel.NUMBER_FOOT, z / SysConfigModel.NUMBER_FOOT);

        private void AddOpening(params Curve[] curves)
        {
            var boundary = new CurveArray();
            foreach (Curve curve in curves) boundary.Append(curve);
            Add(new Opening(doc, floor, boundary));
        }

        /// <summary>
        /// Four lines close a loop from 2000 to 3000 in X and 1500 to 2100 in Y, each starting
        /// where the previous one ends: the 1000 x 600 opening.
        /// </summary>
        private void AddRectangularOpening() => AddOpening(Line.CreateBound(P(2000, 1500, 0), P(3000, 1500, 0)), Line.CreateBound(P(3000, 1500, 0), P(3000, 2100, 0)),
            Line.CreateBound(P(3000, 2100, 0), P(2000, 2100, 0)), Line.CreateBound(P(2000, 2100, 0), P(2000, 1500, 0)));

        /// <summary>
        /// Builds a new slab object from the floor as it stands at the call, openings included.
        /// </summary>
        private XcSlab Slab() => (XcSlab)new XcSlabFactory().Create(floor);

        /// <summary>A bar's centre line as its points in whole millimetres.</summary>
        private static string Points(Bar bar)
        {
            // The path is the start point of each curve followed by the end point of the last one,
            // each rounded to whole millimetres, so an L-shaped bar gives three points and a
            // straight bar two.
            IList<Curve> curves = bar.GetCenterlineCurves(false, true, true);
            return string.Join(" ", curves.Select(o => o.GetEndPoint(0)).Concat(new[] { curves.Last().GetEndPoint(1) })
                .Select(p => $"{Math.Round(p.X * SysConfigModel.NUMBER_FOOT)},{Math.Round(p.Y * SysConfigModel.NUMBER_FOOT)},{Math.Round(p.Z * SysConfigModel.NUMBER_FOOT)}"));
        }

        [Fact]
        public void CornerBarsLieAlongTheChosenEdgeDirectionsAtEachCorner()
        {
            XcSlab slab = Slab();
            List<XYZ> directions = Xc3dFloorCornerRebar.GetFloorDirections(slab);
            var info = new RalvoZaInfo();
            info.RebarGeos.Add(new RalvoZaGeo("C", 10) { Spacing = 150 });

            Assert.Equal(2, directions.Count);
            Assert.Equal(Result.Succeeded, new Xc3dFloorCornerRebar().CreateCornerRebar(slab, directions, info, 1200, true, true));

            List<Bar> bars = Bars();
            Assert.Equal(8, bars.Count);
            // Every bar is hosted by the floor and has 9 positions over an array length of 1200
            // mm: 1200 / 150 spacing gives 8 gaps, so 9 bars.
            Assert.All(bars, o => Assert.Equal(new object[] { floor.Id, 9, 1200.0, true }, new object[] { o.GetHostId(), o.NumberOfBarPositions, Math.Round(o.ArrayLength * SysConfigModel.NUMBER_FOOT, 6), o.IsHidden(doc.ActiveView) }));
            // Cover and half a diameter in from the corner and the top; laid towards the other edge.
            Bar alongX = bars.Single(o => Points(o) == "30,30,-30 1230,30,-30");
            Assert.True(alongX.Normal.IsAlmostEqualTo(XYZ.BasisY));
            Assert.Contains(bars, o => Points(o) == "5970,3970,-30 5970,2770,-30");
            // The database holds one row per placed bar, each with the bar count 9 and the length
            // 1200.
            Assert.Equal(8, Rows().Count(o => o.RebarName == "板角钢筋" && o.RebarCount == 9 && o.RebarLength == 1200));

            // Only the directions left in the list; without creating, only the rows.
            new Xc3dFloorCornerRebar().CreateCornerRebar(slab, new List<XYZ> { XYZ.BasisX }, info, 1200, false, false);
            // The 12 rows are the earlier 8 plus 4 recorded by the call without bars.
            Assert.Equal(8, Bars().Count);
            Assert.Equal(12, Rows().Count);
        }

        [Fact]
        public void OpeningBarsRunAlongEachEdgeBeyondItsEndsWithTopUBars()
        {
            AddRectangularOpening();

            Assert.Equal(Result.Succeeded, new Xc3dHoleStrenthen().CreateHoleRebar(Slab(), "2C12@100", 300, 500, false, true, false, true, false));

            // 4 edges, 2 layers, 2 bars each: 31 and 131 mm out from the edge, top at -31, bottom at -89.
            List<Bar> bars = Bars();
            Assert.Equal(16, bars.Count);
            Assert.All(bars, o => Assert.Equal(floor.Id, o.GetHostId()));
            string[] paths = bars.Select(Points).ToArray();
            // For the edge at y = 1500: 1500 - 31 = 1469 and 1469 - 100 spacing = 1369. The bar
            // starts 300 before x = 2000 (at 1700) and ends 500 past x = 3000 (at 3500). The edge
            // at x = 3000 likewise runs from 1500 - 300 = 1200 to 2100 + 500 = 2600.
            Assert.Contains("1700,1469,-89 1700,1469,-31 3500,1469,-31 3500,1469,-89", paths);
            Assert.Contains("1700,1369,-89 3500,1369,-89", paths);
            Assert.Contains("3031,1200,-89 3031,2600,-89", paths);
            Assert.Equal(16, Rows().Count(o => o.RebarName == "洞口加强筋"));
        }

        [Fact]
        public void OpeningBarsRunToTheSlabEdgesAndRoundOpeningsGetRings()
        {
            AddRectangularOpening();
            // A circle of radius 300 mm centred at (4500, 3200), given as two half arcs.
            AddOpening(Arc.Create(P(4500, 3200, 0), 300 / SysConfigModel.NUMBER_FOOT, 0, Math.PI, XYZ.BasisX, XYZ.BasisY), Arc.Create(P(4500, 3200, 0), 300 / SysConfigModel.NUMBER_FOOT, Math.PI, 2 * Math.PI, XYZ.BasisX, XYZ.BasisY));
            XcSlab slab = Slab();

            Assert.True(slab.HasRoundCave);
            Assert.Equal(Result.Succeeded, new Xc3dHoleStrenthen().CreateHoleRebar(slab, "C12@100", 300, 500, true, false, false, true, false));

            string[] paths = Bars().Select(Points).ToArray();
            Assert.Equal(12, paths.Length);
            Assert.Contains("31,1469,-31 5969,1469,-31", paths);
            Assert.Contains("1969,3969,-89 1969,31,-89", paths);
            Arc[] rings = Bars().Select(o => o.GetCenterlineCurves(false, true, true).Single()).OfType<Arc>().ToArray();
            Assert.Equal(4, rings.Length);
            // The ring radius is the opening radius plus 31: 300 + 31 = 331.
            Assert.All(rings, o => Assert.Equal(331, Math.Round(o.Radius * SysConfigModel.NUMBER_FOOT, 6)));
        }

        [Fact]
        public void FloorWithoutAnOpeningEndsFailedBeforeTheWindow()
        {
            // The floor is queued as the user's pick; the command fails with its message and
            // places no bar.
            Assert.Equal(Result.Failed, Run(new Xc3dHoleStrenthen(), out string message, floor));
            Assert.Equal("所选楼板没有洞口", message);
            Assert.Empty(Bars());
        }
    }
}
