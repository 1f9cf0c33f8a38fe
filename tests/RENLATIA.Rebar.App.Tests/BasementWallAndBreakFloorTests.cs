using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.Common.Helper;
using RENLATIA.DBHelper;
using RENLATIA.Model;
using RENLATIA.Rebar.UI.ElemData;
using Xunit;
using Bar = Autodesk.Revit.DB.Structure.Rebar;

namespace RENLATIA.Rebar.App.Tests
{
    /// <summary>
    /// The basement-wall and break-floor commands below their windows: a wall and its bar texts in,
    /// bars of their kinds and counts out, hosted within their hosts' boxes and recorded.
    /// </summary>
    public class BasementWallAndBreakFloorTests : SavedModel
    {
        private const double Mm = 1 / SysConfigModel.NUMBER_FOOT;
        private readonly string connection;

        public BasementWallAndBreakFloorTests()
        {
            doc.ActiveView = new View(new Document());
            connection = XcRevitGlobleData.GetDBConnectString(doc);
        }

        /// <summary>
        /// A wall 3000 long along X, 300 thick and 3000 high on a level at -3000 (mm; its location
        /// line drawn at 0), its type's function set; with a row of rebar_wall_info where the texts
        /// are given.
        /// </summary>
        private Wall AddWall(string verRebar = null, string horRebar = null, string pullBar = null, string other = null)
        {
            WallType type = Add(new WallType(doc));
            type.AddParameter("功能").Set("外部");
            Level level = Add(new Level(doc) { Elevation = -3000 * Mm });
            Wall wall = Add(new Wall(doc) { Width = 300 * Mm, LevelId = level.Id, Location = new LocationCurve(Line.CreateBound(XYZ.Zero, new XYZ(3000 * Mm, 0, 0))) });
            wall.WallType = type;
            wall.AddParameter(BuiltInParameter.WALL_USER_HEIGHT_PARAM).Set(3000 * Mm);
            wall.GeometryObjects.Add(new Solid(new XYZ(0, -150 * Mm, -3000 * Mm), new XYZ(3000 * Mm, 150 * Mm, 0)));
            if (verRebar != null)
            {
                new XcWallInfoBll(connection);
                new XcSQLiteHelper(connection).ExecuteNonQuery($"INSERT INTO rebar_wall_info (ElemId, VerRebar, HorRebar, PullBar, OtherStirrup) VALUES ({wall.Id.IntegerValue}, '{verRebar}', '{horRebar}', '{pullBar}', '{other}')");
            }
            return wall;
        }

        /// <summary>The recorded rows: each kind with the bar counts of its sets, in order.</summary>
        private string Kinds() =>
            string.Join(" ", Rows().GroupBy(o => o.RebarName).Select(g => g.Key + ":" + string.Join(",", g.Select(o => o.RebarCount))));

        private static string Points(Curve curve) => string.Join(" ", new[] { curve.GetEndPoint(0), curve.GetEndPoint(1) }.Select(p => $"({Math.Round(p.X / Mm)},{Math.Round(p.Y / Mm)},{Math.Round(p.Z / Mm)})"));

        [Theory]
        [InlineData("A", false, "(15,135,-2985) (15,135,-15)")]
        [InlineData("D", true, "(15,135,-2985) (15,135,-15)|(15,135,-15) (15,-135,-15)")]
        public void BasementWallBarsComeFromItsTextsWidthAndBaseHeight(string type, bool hide, string outerBar)
        {
            Wall wall = AddWall("C14@200", "C12@200", "A6@600", "2C16");
            var command = new Xc3dRebarBasementWall();
            BasementWallRebar info = command.GetBasementWallRebar(doc, wall);
            info.ElemType = type;
            info.blnHideRebar = hide;

            Assert.Equal(Result.Succeeded, command.CreateBasementWallRebar(doc, wall, info));

            List<Bar> bars = Bars();
            Assert.Equal("外侧纵筋:16 内侧纵筋:16 水平筋:16,16 拉钩筋:6,6,6,6,6,6 加固钢筋:2", Kinds());
            Assert.All(bars, o => Assert.Equal(wall.Id, o.GetHostId()));
            Assert.All(bars.SelectMany(Ends), o => Assert.True(Within(o, wall.get_BoundingBox(null))));
            Assert.All(bars, o => Assert.Equal(hide, o.IsHidden(doc.ActiveView)));
            var rows = Rows();
            Assert.Equal(bars.Select(o => o.UniqueId).OrderBy(o => o), rows.Select(o => o.RebarUniqeId).OrderBy(o => o));
            Bar outer = bars.Single(o => o.UniqueId == rows.First(r => r.RebarName == "外侧纵筋").RebarUniqeId);
            Assert.Equal(outerBar, string.Join("|", outer.GetCenterlineCurves(false, true, true).Select(Points)));
            Assert.Equal(14, ((Autodesk.Revit.DB.Structure.RebarBarType)doc.GetElement(outer.GetTypeId())).BarDiameter / Mm, 6);
        }

        /// <summary>A floor of the box between the corners (mm).</summary>
        private Floor AddFloor(double x0, double y0, double z0, double x1, double y1, double z1)
        {
            Floor floor = Add(new Floor(doc));
            floor.GeometryObjects.Add(new Solid(new XYZ(x0 * Mm, y0 * Mm, z0 * Mm), new XYZ(x1 * Mm, y1 * Mm, z1 * Mm)));
            return floor;
        }

        private Element Host(string kind) => doc.GetElement(new ElementId(Rows().First(o => o.RebarName == kind).HostId));

        /// <summary>The first and the last bar of the set: its curves, and them moved over its array.</summary>
        private static IEnumerable<XYZ> Ends(Bar bar)
        {
            XYZ shift = bar.NumberOfBarPositions > 1 ? bar.Normal * bar.ArrayLength * (bar.BarsOnNormalSide ? 1 : -1) : XYZ.Zero;
            return bar.GetCenterlineCurves(false, true, true).SelectMany(o => new[] { o.GetEndPoint(0), o.GetEndPoint(1) }).SelectMany(o => new[] { o, o + shift });
        }

        private static bool Within(XYZ p, BoundingBoxXYZ box) =>
            p.X > box.Min.X - 1e-6 && p.Y > box.Min.Y - 1e-6 && p.Z > box.Min.Z - 1e-6 && p.X < box.Max.X + 1e-6 && p.Y < box.Max.Y + 1e-6 && p.Z < box.Max.Z + 1e-6;

        [Theory]
        [InlineData(false, "竖向筋:15", "")]
        [InlineData(true, "竖向筋:15,15,15", "竖向筋 ")]
        public void BreakFloorBarsLieInTheirHostsWhereTheirStartsAllow(bool fourWall, string verticalBars, string verticalOutside)
        {
            // The upper floor's top meets the wall's top on one side, the lower floor's top its foot on the other.
            Wall wall = AddWall("C12@200", "C8@200", "A6@600");
            Floor upFloor = AddFloor(0, 150, -150, 3000, 3150, 0);
            Floor downFloor = AddFloor(0, -3150, -3150, 3000, -150, -3000);
            var corners = new RENLATIA.Rebar.Model.BreakFloor.XcBaseFourWallRebar { IsLeftDown = true, IsRightDown = true, IsRightUp = true };
            var floorType = fourWall ? RENLATIA.Rebar.Core.BreakFloor.BreakFloorType.FourWall : RENLATIA.Rebar.Core.BreakFloor.BreakFloorType.OneWall;

            Assert.Equal(Result.Succeeded, new Xc3dBreakFloorRebar().CreateBreakFloorRebar(doc, wall, upFloor, downFloor, floorType, corners, false));

            Assert.Equal(verticalBars + " 拉筋:5,5,5,5,5 上板上层纵筋:15 上板下层纵筋:15 上板上层分布筋:16 上板下层分布筋:16 下板上层纵筋:15 下板下层纵筋:15 下板上层分布筋:14 下板下层分布筋:14", Kinds());
            Assert.Equal(new Element[] { wall, wall, upFloor, downFloor }, new[] { "竖向筋", "拉筋", "上板下层分布筋", "下板上层纵筋" }.Select(Host));
            // Every set lies within its host's box but those whose services' own start points no input
            // brings there (README): the four-wall service's upper verticals, the upper floor's bars and
            // the lower floor's lower longitudinal bars.
            var rows = Rows();
            Assert.Equal(verticalOutside + "上板上层纵筋 上板下层纵筋 上板上层分布筋 上板下层分布筋 下板下层纵筋", string.Join(" ", Bars()
                .Where(o => !Ends(o).All(p => Within(p, doc.GetElement(o.GetHostId()).get_BoundingBox(null)))).Select(o => rows.Single(r => r.RebarUniqeId == o.UniqueId).RebarName)));
            // The ties at their text's 600 along the wall, in rows 600 apart up it.
            Bar[] ties = Bars().Where(o => rows.Single(r => r.RebarUniqeId == o.UniqueId).RebarName == "拉筋").ToArray();
            Assert.Equal("-2985 -2385 -1785 -1185 -585", string.Join(" ", ties.Select(o => Math.Round(o.GetCenterlineCurves(false, true, true)[0].GetEndPoint(0).Z / Mm))));
            Assert.All(ties, o => Assert.Equal(2400, Math.Round(o.ArrayLength / Mm)));
        }

        [Fact]
        public void CommandsEndWithoutBarsWhereThePickIsCancelledOrTheWallHasNoText()
        {
            Wall wall = AddWall();

            Assert.Equal(Result.Cancelled, Run(new Xc3dRebarBasementWall(), out _));
            Assert.Equal(Result.Cancelled, Run(new Xc3dBreakFloorRebar(), out _));
            Assert.Equal(Result.Failed, Run(new Xc3dRebarBasementWall(), out string message, wall));
            Assert.NotEmpty(message);
            Floor floor = AddFloor(0, 150, -200, 3000, 4150, 0);
            Assert.Equal(Result.Failed, new Xc3dBreakFloorRebar().CreateBreakFloorRebar(doc, wall, floor, floor, RENLATIA.Rebar.Core.BreakFloor.BreakFloorType.OneWall, null, false));
            Assert.Empty(Bars());
        }
    }
}
