using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using log4net;
using log4net.Appender;
using log4net.Repository.Hierarchy;
using RENLATIA.Common;
using RENLATIA.Common.Helper;
using RENLATIA.Common.RevitEx;
using RENLATIA.DBHelper;
using RENLATIA.Model;
using RENLATIA.Rebar.UI.ElemData;
using RENLATIA.Rebar.UI.ElemData.Model;
using Xunit;
using Bar = Autodesk.Revit.DB.Structure.Rebar;

namespace RENLATIA.Rebar.App.Tests
{
    /// <summary>
    /// 布置钢筋 (RalvoZaLay) below its window: the walls, columns, beams and slabs of the chosen
    /// levels get their bars from their bar text, recorded in the model's database.
    /// </summary>
    public class RalvoZaLayTests : SavedModel
    {
        private readonly string connection;
        private readonly Level level;
        private readonly Level upper;

        public RalvoZaLayTests()
        {
            connection = XcRevitGlobleData.GetDBConnectString(doc);
            level = Make(() => Level.Create(doc, 0));
            upper = Make(() => Level.Create(doc, 3000.0.MmToFeet()));
        }

        /// <summary>A 3000 mm long, 3000 mm high, 200 mm thick wall along X on the level, with the given bar texts.</summary>
        private Wall AddWall(Level on, params string[] texts)
        {
            return Make(() =>
            {
                var type = doc.Add(new WallType(doc));
                type.AddParameter("功能").Set("外部");
                var wall = doc.Add(new Wall(doc) { Width = 200.0.MmToFeet(), LevelId = on.Id, Location = new LocationCurve(Line.CreateBound(new XYZ(0, 0, on.Elevation), new XYZ(3000.0.MmToFeet(), 0, on.Elevation))) });
                wall.WallType = type;
                wall.AddParameter(BuiltInParameter.WALL_USER_HEIGHT_PARAM).Set(3000.0.MmToFeet());
                string[] names = { "水平分布筋", "垂直分布筋", "拉筋" };
                for (int i = 0; i < texts.Length; i++) wall.AddParameter(names[i]).Set(texts[i]);
                return wall;
            });
        }

        /// <summary>A family instance of the category on the level, its solid the box between the corners (mm).</summary>
        private FamilyInstance AddInstance(BuiltInCategory category, XYZ min, XYZ max, Location location = null)
        {
            return Make(() =>
            {
                var instance = doc.Add(new FamilyInstance(doc) { Category = Category.GetCategory(doc, category), LevelId = level.Id, Location = location });
                instance.GeometryObjects.Add(new Solid(min / SysConfigModel.NUMBER_FOOT, max / SysConfigModel.NUMBER_FOOT));
                return instance;
            });
        }

        /// <summary>A 500 x 500 mm column from the level to the one above.</summary>
        private FamilyInstance AddColumn()
        {
            var column = AddInstance(BuiltInCategory.OST_StructuralColumns, new XYZ(5000, 0, 0), new XYZ(5500, 500, 3000));
            column.AddParameter(BuiltInParameter.FAMILY_BASE_LEVEL_PARAM).Set(level.Id);
            column.AddParameter(BuiltInParameter.FAMILY_TOP_LEVEL_PARAM).Set(upper.Id);
            column.AddParameter(BuiltInParameter.FAMILY_BASE_LEVEL_OFFSET_PARAM).Set(0.0);
            column.AddParameter(BuiltInParameter.FAMILY_TOP_LEVEL_OFFSET_PARAM).Set(0.0);
            return column;
        }

        private Result Lay(RalvoZaLay command, bool isDeleteDB = false) => command.LayRebar(doc, new List<Level> { level }, isDeleteDB);

        private List<Bar> Bars(Element host) => Bars().Where(o => o.GetHostId() == host.Id).ToList();

        /// <summary>Each bar set as "count x diameter @ spacing" (mm), with how many such sets.</summary>
        private string[] BarSets(Element host) => Bars(host)
            .Select(o => $"{o.NumberOfBarPositions}x{Math.Round(((RebarBarType)doc.GetElement(o.GetTypeId())).BarDiameter * SysConfigModel.NUMBER_FOOT)}@{Math.Round(o.MaxSpacing * SysConfigModel.NUMBER_FOOT)}")
            .GroupBy(o => o).Select(g => g.Key + " *" + g.Count()).OrderBy(o => o).ToArray();

        /// <summary>Each row of the host as "name count x diameter @ spacing", with how many such rows.</summary>
        private string[] Rows(Element host) => Rows().Where(o => o.HostId == host.Id.IntegerValue)
            .Select(o => $"{o.RebarName} {o.RebarCount}x{o.RebarDiameter}@{o.RebarSpace}")
            .GroupBy(o => o).Select(g => g.Key + " *" + g.Count()).OrderBy(o => o).ToArray();

        /// <summary>How many HostProperty rows the host has.</summary>
        private long HostRows(Element host) => (long)new XcSQLiteHelper(connection).ExecuteScalar("SELECT COUNT(*) FROM HostProperty WHERE 构件ID = ?", SqliteHelper.GetSqliteParameters(host.Id.IntegerValue));

        [Fact]
        public void WallGetsBothFacesOfDistributionBarsAndItsTies()
        {
            Wall wall = AddWall(level, "C10@200", "C12@200", "A6@600x600");

            Assert.Equal(Result.Succeeded, Lay(new RalvoZaLay()));

            // 2970 mm between the covers: 16 bars at 198 mm, 6 rows of 6 ties at 594 mm.
            Assert.Equal(new[] { "16x10@198 *2", "16x12@198 *2", "6x6@594 *6" }, BarSets(wall));
            Assert.Equal(new[] { "垂直分布筋 16x12@200 *2", "拉筋 6x6@600 *6", "水平分布筋 16x10@200 *2" }, Rows(wall));
            // The horizontal bars lie outermost, 15 mm cover plus half the bar from each face.
            Assert.Equal(new[] { -80.0, 80.0 }, Bars(wall).Where(o => o.Normal.IsAlmostEqualTo(XYZ.BasisZ))
                .Select(o => Math.Round(o.GetCenterlineCurves(false, false, false)[0].GetEndPoint(0).Y * SysConfigModel.NUMBER_FOOT, 6)).OrderBy(o => o));
        }

        [Fact]
        public void ColumnGetsItsLongitudinalBarsRoundTheSectionAndItsStirrups()
        {
            var column = AddColumn();
            new XcColumnDal(connection).Insert(new List<XcUIBaseElem> { new XcUIBaseColumn { ElemId = column.Id.IntegerValue, MainBar = "12C20", Stirrup = "A8@100" } });

            Assert.Equal(Result.Succeeded, Lay(new RalvoZaLay()));

            // 12 bars: 4 on each b side (corners included), 2 between the corners on each h side,
            // 424 mm between the outer bar centres; stirrups over 2960 mm.
            Assert.Equal(new[] { "2x20@141 *2", "31x8@99 *1", "4x20@141 *2" }, BarSets(column));
            Assert.Equal(new[] { "箍筋 31x8@100 *1", "纵筋 2x20@0 *2", "纵筋 4x20@0 *2" }, Rows(column));
        }

        [Fact]
        public void BeamGetsTopBottomAndSideBarsAndItsStirrupsFromTheRecognisedRow()
        {
            var beam = AddInstance(BuiltInCategory.OST_StructuralFraming, new XYZ(0, -125, 2400), new XYZ(6000, 125, 3000),
                new LocationCurve(Line.CreateBound(new XYZ(0, 0, 3000.0.MmToFeet()), new XYZ(6000.0.MmToFeet(), 0, 3000.0.MmToFeet()))));
            // The row as the beam recognition writes it: long bars, stirrup, G side bars; and a
            // node whose rule logs its run.
            var dal = new XcBeamInfoDal(connection);
            dal.Insert(new List<XcUIBaseElem> { new XcUIBaseBeam
            {
                ElemId = beam.Id.IntegerValue, NumberName = "KL1(2)", UpLongBar = "2C25", DownLongBar = "4C25", Stirrup = "A8@100/200(2)", BendingWeb = "G4C12"
            } });
            dal.ExecuteSqlTran(new List<string> { $"UPDATE rebar_beam_info SET NodeSetting = 'NoFramedBeamSplitNode' WHERE ElemId = {beam.Id.IntegerValue}" });
            var log = new MemoryAppender();
            var logRoot = ((Hierarchy)LogManager.GetRepository(typeof(Log4NetHelper).Assembly)).Root;
            logRoot.AddAppender(log);

            Assert.Equal(Result.Succeeded, Lay(new RalvoZaLay()));

            logRoot.RemoveAppender(log);
            Assert.Equal(new[] { "2x12@181 *2", "2x25@169 *1", "4x25@56 *1", "61x8@99 *1" }, BarSets(beam));
            Assert.Equal(new[] { "上部纵筋 2x25@0 *1", "下部纵筋 4x25@0 *1", "箍筋 61x8@100 *1", "腰筋 2x12@0 *2" }, Rows(beam));
            // The node is the beam's start and end: its rule runs once.
            Assert.Single(log.GetEvents(), o => o.RenderedMessage.Contains("通长筋区域"));
        }

        [Fact]
        public void SlabGetsItsBottomAndTopBarsBothWays()
        {
            var floor = Make(() =>
            {
                var made = doc.Add(new Floor(doc) { LevelId = level.Id });
                made.GeometryObjects.Add(new Solid(new XYZ(0, 0, (-120.0).MmToFeet()), new XYZ(4000.0.MmToFeet(), 3000.0.MmToFeet(), 0)));
                return made;
            });
            new XcSlabInfoDal(connection).ExecuteSqlTran(new List<string>
            {
                $"INSERT INTO rebar_slab_info (ElemId, DownXRebar, DownYRebar, UpXRebar) VALUES ({floor.Id.IntegerValue}, 'C10@150', 'C10@150', 'C8@200')"
            });

            Assert.Equal(Result.Succeeded, Lay(new RalvoZaLay()));

            // X bars spread over 2950 mm along Y, Y bars over 3950 mm along X (25 mm cover); no top Y text, no top Y bars.
            Assert.Equal(new[] { "16x8@197 *1", "21x10@148 *1", "28x10@146 *1" }, BarSets(floor));
            Assert.Equal(new[] { "底部X方向钢筋 21x10@150 *1", "底部Y方向钢筋 28x10@150 *1", "顶部X方向钢筋 16x8@200 *1" }, Rows(floor));
        }

        [Fact]
        public void ElementsWithoutBarTextAreListedAndOtherLevelsLeftAlone()
        {
            Wall bare = AddWall(level);
            var column = AddColumn();
            Wall above = AddWall(upper, "C10@200");
            var command = new RalvoZaLay();

            Assert.Equal(Result.Succeeded, Lay(command));

            Assert.Equal(new[] { "墙 " + bare.Id, "柱 " + column.Id }, command.NoRebarElems.Select(o => o.CategoryName + " " + o.ElemId));
            Assert.Empty(Bars());
            Assert.Empty(Rows());
            Assert.Empty(Bars(above));
        }

        [Fact]
        public void DeleteDBReplacesTheElementsEarlierBarsAndRows()
        {
            Wall wall = AddWall(level, "C10@200", "C12@200");
            Lay(new RalvoZaLay());
            List<Bar> earlier = Bars(wall);

            Lay(new RalvoZaLay());
            Assert.Equal(8, Bars(wall).Count);
            Assert.Equal(new[] { "垂直分布筋 16x12@200 *4", "水平分布筋 16x10@200 *4" }, Rows(wall));
            Assert.Equal(2L, HostRows(wall));

            Assert.Equal(Result.Succeeded, Lay(new RalvoZaLay(), true));
            Assert.Equal(4, Bars(wall).Count);
            Assert.All(earlier, o => Assert.False(o.IsValidObject));
            Assert.Equal(new[] { "垂直分布筋 16x12@200 *2", "水平分布筋 16x10@200 *2" }, Rows(wall));
            Assert.Equal(1L, HostRows(wall));
        }
    }
}
