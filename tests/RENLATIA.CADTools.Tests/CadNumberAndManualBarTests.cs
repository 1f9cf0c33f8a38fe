using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.CADTools.Model;
using RENLATIA.CADTools.UI;
using RENLATIA.Common.Helper;
using RENLATIA.Rebar.UI.ElemData;
using RENLATIA.Rebar.UI.ElemData.Model;
using Xunit;

namespace RENLATIA.CADTools.Tests
{
    /// <summary>
    /// The CAD number commands (columns, walls, floors from a linked drawing's texts) and the
    /// manual wall number and wall bar tables, through their services with the windows' outputs.
    /// </summary>
    public class CadNumberAndManualBarTests : IDisposable
    {
        /// <summary>
        /// Unique per test instance; only the slab test creates it, and Dispose deletes it with
        /// everything under it.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "cadnum" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Every test wall gets these, empty. They are the wall number, then the three bar texts a
        /// manual row fills in its constructor's order (horizontal, vertical, tie), one the tests
        /// leave alone, and the top and bottom level adjustments.
        /// </summary>
        private static readonly string[] WallParameters = { "墙编号", "水平分布筋", "垂直分布筋", "拉筋", "不平齐系数", "顶部标高调整(mm)", "底部标高调整（mm）" };

        private readonly Document doc = new Document("a");
        private readonly Level level1;
        private readonly Level level2;
        /// <summary>
        /// Started in the constructor and left open, so setup needs no transaction of its own; it
        /// must be committed once, by Read or by the test, before the service under test runs.
        /// </summary>
        private readonly Transaction transaction;

        public void Dispose()
        {
            // Pending finalizers run before the folder is deleted, so objects left for
            // finalization are finalized first.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        public CadNumberAndManualBarTests()
        {
            transaction = new Transaction(doc, "model");
            transaction.Start();
            level1 = doc.Add(new Level(doc) { Name = "1F" });
            level2 = doc.Add(new Level(doc) { Name = "2F" });
        }

        /// <summary>
        /// The solid box from (x0, y0, 0) to (x1, y1, 3) is the element's outline for matching, and
        /// the named parameter starts empty for the command to write. Column(level1, 100, 0, 102,
        /// 2) spans X 100 to 102, which holds a drawing text at (1, 1) once the link adds 100 to X.
        /// </summary>
        private T Add<T>(T element, Level level, string parameter, double x0, double y0, double x1, double y1) where T : Element
        {
            doc.Add(element);
            element.LevelId = level.Id;
            element.AddParameter(parameter);
            element.GeometryObjects.Add(new Solid(new XYZ(x0, y0, 0), new XYZ(x1, y1, 3)));
            return element;
        }

        private FamilyInstance Column(Level level, double x0, double y0, double x1, double y1) =>
            Add(new FamilyInstance(doc) { Category = Category.GetCategory(doc, BuiltInCategory.OST_StructuralColumns) }, level, "柱编号", x0, y0, x1, y1);

        /// <summary>
        /// Each wall gets its own type whose thickness parameter equals the wall width in feet; 200
        /// / 304.8 gives a 200 mm wall. The location line runs at height 0 from (x0, y0) to (x1,
        /// y1).
        /// </summary>
        private Wall Wall(Level level, double x0, double y0, double x1, double y1, string number = null, double thickness = 0.6)
        {
            var type = doc.Add(new WallType(doc));
            type.AddParameter("厚度").Set(thickness);
            var wall = doc.Add(new Wall(doc) { LevelId = level.Id, Width = thickness, Location = new LocationCurve(Line.CreateBound(new XYZ(x0, y0, 0), new XYZ(x1, y1, 0))), WallType = type });
            foreach (var name in WallParameters) wall.AddParameter(name);
            if (number != null) wall.LookupParameter("墙编号").Set(number);
            return wall;
        }

        /// <summary>Links the drawing, placed 100 feet along X, and reads its layer on level 1F.</summary>
        private Result Read(LinkedCadDrawing drawing, string layer, System.Func<string, Transform, List<string>, List<string>, Result> work)
        {
            // Link runs its own transaction, so the constructor's one is committed first; a test
            // can therefore call Read only once.
            transaction.Commit();
            drawing.Link(doc, Transform.CreateTranslation(new XYZ(100, 0, 0)));
            // The import's transform is the 100-along-X translation, so the service maps drawing
            // points onto model coordinates with it.
            return work(drawing.Path, drawing.Import.GetTransform(), new List<string> { layer }, new List<string> { "1F" });
        }

        /// <summary>
        /// An element whose parameter was never set gives null.
        /// </summary>
        private static string[] Numbers(string parameter, params Element[] elements) =>
            elements.Select(o => o.LookupParameter(parameter).AsString()).ToArray();

        [Fact]
        public void ColumnsOnTheChosenLevelsTakeTheColumnNameInsideOrNearestTheirOutline()
        {
            var inside = Column(level1, 100, 0, 102, 2);
            var apart = Column(level1, 110, 0, 112, 2);
            var upper = Column(level2, 100, 0, 102, 2);
            // Q1 lies in the second column's outline but is no column name.
            using (var drawing = new LinkedCadDrawing().Text("COLU", 1, 1, "KZ1").Text("COLU", 13.5, 1, " kz2 ").Text("COLU", 11, 1, "Q1"))
            {
                Assert.Equal(Result.Succeeded, Read(drawing, "COLU", new XcSetColumnNum(doc).SetColumnNum));
            }

            // KZ1 at drawing (1, 1) lands at (101, 1) inside the first column. kz2 lands at
            // (113.5, 1), outside every outline and nearest the second, and comes back trimmed
            // with its case kept. The 2F column is off the chosen level.
            Assert.Equal(new[] { "KZ1", "kz2", null }, Numbers("柱编号", inside, apart, upper));
        }

        [Fact]
        public void ALayerWithoutAColumnNameFailsAndChangesNothing()
        {
            var column = Column(level1, 100, 0, 102, 2);
            using (var drawing = new LinkedCadDrawing().Text("COLU", 1, 1, "Q1").Text("AXIS", 1, 1, "KZ1"))
            {
                // Only Q1 is on COLU and it is no column name; KZ1 sits on AXIS, which is not
                // read.
                Assert.Equal(Result.Failed, Read(drawing, "COLU", new XcSetColumnNum(doc).SetColumnNum));
            }

            Assert.Null(column.LookupParameter("柱编号").AsString());
        }

        [Fact]
        public void WallsTakeTheNumberAtTheirLeaderOrTheNearestWithinTheTextDistance()
        {
            var near = Wall(level1, 100, 0, 110, 0);
            var led = Wall(level1, 100, 20, 110, 20);
            var far = Wall(level1, 100, 50, 110, 50);
            // Q9 is nearer the second wall than its leader's Q2; the leader wins.
            using (var drawing = new LinkedCadDrawing()
                .Text("WALL", 5, 1.5, "Q1").Text("WALL", 2, 21, "Q9").Text("WALL", 5.5, 30.5, "Q2")
                .Polyline("WALL", false, 5, 20, 5, 30))
            {
                Assert.Equal(Result.Succeeded, Read(drawing, "WALL", (path, transform, layers, levels) => new XcSetWallNum(doc).SetWallNum(path, transform, layers, levels, 1000, true)));
            }

            // Q1 lies 1.5 from the first wall at Y 0. The leader from (105, 20) to (105, 30)
            // starts on the second wall and ends by Q2 at (105.5, 30.5), so Q2 wins over Q9, which
            // is only 1 away. The third wall at Y 50 gets no number.
            Assert.Equal(new[] { "Q1", "Q2", null }, Numbers("墙编号", near, led, far));
        }

        [Fact]
        public void FloorsTakeTheNumberInsideTheirOutline()
        {
            var first = Add(new Floor(doc), level1, "板编号", 100, 0, 110, 10);
            var second = Add(new Floor(doc), level1, "板编号", 120, 0, 130, 10);
            var other = Add(new Floor(doc), level2, "板编号", 100, 0, 110, 10);
            using (var drawing = new LinkedCadDrawing().Text("SLAB", 5, 5, "LB1").Text("SLAB", 25, 5, "LB2").Text("SLAB", 50, 5, "LB3"))
            {
                Assert.Equal(Result.Succeeded, Read(drawing, "SLAB", new XcSetSlabNum(doc).SetSlabNum));
            }

            // LB1 at (105, 5) and LB2 at (125, 5) each fall inside one 1F outline; LB3 at (150, 5)
            // falls in none, and the 2F floor is off the chosen level.
            Assert.Equal(new[] { "LB1", "LB2", null }, Numbers("板编号", first, second, other));
        }

        [Fact]
        public void AManualWallNumberRowGivesBarsToItsWallsAndItsNumberToUnnumberedWallsOfItsThickness()
        {
            var numbered = Wall(level1, 0, 0, 10, 0, "Q1", 200 / 304.8);
            var unnumbered = Wall(level2, 0, 5, 10, 5, null, 200 / 304.8);
            var thicker = Wall(level1, 0, 10, 10, 10, null, 300 / 304.8);
            transaction.Commit();
            var row = new XcWallRebarInfo("Q1", "C8@200", null, null) { WallWidth = "200", TopAdjust = "50" };

            // With false the row reaches walls on every level; the empty second row changes none
            // of the walls checked.
            new XcInitWallRebarByManual(doc).SetWallNumByManual(new List<XcWallRebarInfo> { row, new XcWallRebarInfo() }, false, "1F");

            Assert.Equal("C8@200", numbered.LookupParameter("水平分布筋").AsString());
            Assert.Equal(50, numbered.LookupParameter("顶部标高调整(mm)").AsInteger());
            // The unnumbered 200 mm wall on 2F takes Q1 and the top adjustment but not the row's
            // horizontal bar, while the 300 mm wall matches no row width and stays unnumbered.
            Assert.Equal("Q1", unnumbered.LookupParameter("墙编号").AsString());
            Assert.Null(unnumbered.LookupParameter("水平分布筋").AsString());
            Assert.Equal(50, unnumbered.LookupParameter("顶部标高调整(mm)").AsInteger());
            Assert.Null(thicker.LookupParameter("墙编号").AsString());

            // On the current level only: the walls numbered Q1 now lie on 1F and 2F.
            new XcInitWallRebarByManual(doc).SetWallNumByManual(new List<XcWallRebarInfo> { new XcWallRebarInfo("Q1", null, "C12@150", null) { WallWidth = "200" } }, true, "1F");

            // Both walls are now Q1, but with true only the 1F one takes the vertical bar.
            Assert.Equal("C12@150", numbered.LookupParameter("垂直分布筋").AsString());
            Assert.Null(unnumbered.LookupParameter("垂直分布筋").AsString());
        }

        [Fact]
        public void ManualWallBarsGoToTheWallsOfTheRowsNumberOnTheCurrentLevel()
        {
            var current = Wall(level1, 0, 0, 10, 0, "Q1");
            var upper = Wall(level2, 0, 0, 10, 0, "Q1");
            var other = Wall(level1, 0, 5, 10, 5, "Q2");
            transaction.Commit();
            var rows = new List<XcWallRebarInfo> { new XcWallRebarInfo(" Q1", "C10@200", "C12@150", "A6@@600*600") };

            // The count is of walls written: only the 1F wall numbered Q1 matches, the row's
            // leading space being ignored, and the tie text is stored as given.
            Assert.Equal(1, new XcInitWallRebarByManual(doc).SetWallRebar(rows, true, "1F"));

            Assert.Equal("C10@200", current.LookupParameter("水平分布筋").AsString());
            Assert.Equal("C12@150", current.LookupParameter("垂直分布筋").AsString());
            Assert.Equal("A6@@600*600", current.LookupParameter("拉筋").AsString());
            Assert.Null(upper.LookupParameter("水平分布筋").AsString());
            Assert.Null(other.LookupParameter("水平分布筋").AsString());
        }

        [Fact]
        public void ManualSlabBarsAreRecordedForTheFloorsOfTheRowsNumberAndLevel()
        {
            // The document path is set inside this folder, which must exist first; the bars are
            // read back through the connection string this document gives.
            Directory.CreateDirectory(folder);
            doc.PathName = Path.Combine(folder, "Tower.rvt");
            var lower = Add(new Floor(doc), level1, "板编号", 0, 0, 10, 10);
            var upper = Add(new Floor(doc), level2, "板编号", 0, 0, 10, 10);
            lower.LookupParameter("板编号").Set("LB1");
            upper.LookupParameter("板编号").Set("LB1");
            transaction.Commit();
            var service = new XcInitSlabRebarByManual(doc);

            // BySlabNum writes one row for each floor numbered LB1 on any level, so two.
            Assert.Equal(2, service.SetSlabRebar(new List<XcSlab> { new XcSlab { SlabNum = "LB1", UpXRebar = "C8@200", DownYRebar = "C10@150" } }, SetSlabRebarType.BySlabNum));
            // By level, only the 1F floor's row is written again, and only the bars the row gives.
            Assert.Equal(1, service.SetSlabRebar(new List<XcSlab> { new XcSlab { SlabNum = "LB1", Level = "1F", UpXRebar = "C12@100" } }, SetSlabRebarType.BySlabLevel));

            var bll = new XcSlabInfoBll(XcRevitGlobleData.GetDBConnectString(doc));
            var lowerRow = (XcUISlab)bll.GetModel(lower.Id.IntegerValue);
            var upperRow = (XcUISlab)bll.GetModel(upper.Id.IntegerValue);
            // The 1F row keeps C10@150 from the first call beside the new C12@100, and the 2F row
            // still holds the first call's bars.
            Assert.Equal(new[] { "LB1", "C12@100", "C10@150" }, new[] { lowerRow.NumberName, lowerRow.UpXRebar, lowerRow.DownYRebar });
            Assert.Equal(new[] { "C8@200", "C10@150" }, new[] { upperRow.UpXRebar, upperRow.DownYRebar });
        }
    }
}
