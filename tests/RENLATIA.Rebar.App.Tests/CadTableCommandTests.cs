/*
 * Tests the bar-table commands end to end. Table writes a drawing whose texts form a grid, and
 * XcReadCadContentCmd reads it back through its Path into a DataTable. The rows become info
 * objects, which are paired with elements by number before the command runs. Results are read from
 * the database, or from parameters for walls. Each test has an element whose number has no table
 * row, and a table row whose number no element carries, to show both are left alone.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using RENLATIA.CADTools.Model;
using RENLATIA.CADTools.Read;
using RENLATIA.CADTools.Tests;
using RENLATIA.Common.Helper;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.App.CAD识别;
using RENLATIA.Rebar.UI.ElemData;
using RENLATIA.Rebar.UI.ElemData.Model;
using Xunit;

namespace RENLATIA.Rebar.App.Tests
{
    /// <summary>
    /// The bar table commands, from the table of a drawing as their windows read it and the rows the
    /// windows hand on (each element with the row of its number; a row numbering no element claims
    /// nothing) to the rows of the document's database and the walls' parameters.
    /// </summary>
    public class CadTableCommandTests : SavedModel
    {
        private readonly Level level;
        private readonly string connection;

        public CadTableCommandTests()
        {
            level = Add(new Level(doc) { Name = "1F" });
            connection = XcRevitGlobleData.GetDBConnectString(doc);
        }

        /// <summary>A drawing holding a table: each line's cells ('|' between) 100 apart, the lines 10 apart downwards.</summary>
        private static LinkedCadDrawing Table(params string[] lines)
        {
            // Worked: the third cell of lines[1] lands at (200, -10). Empty cells between '|'
            // place no text. The readers below open the returned drawing through drawing.Path.
            var drawing = new LinkedCadDrawing();
            for (int i = 0; i < lines.Length; i++)
            {
                string[] cells = lines[i].Split('|');
                for (int j = 0; j < cells.Length; j++)
                    if (cells[j] != "") drawing.Text("TABLE", 100 * j, -10 * i, cells[j]);
            }
            return drawing.Write();
        }

        /// <summary>
        /// Makes an element of the category on 1F whose only data is the number parameter, which
        /// Pair and the commands match on.
        /// </summary>
        private FamilyInstance Instance(BuiltInCategory category, string parameter, string number)
        {
            var instance = new FamilyInstance(doc) { Category = Category.GetCategory(doc, category), LevelId = level.Id };
            instance.AddParameter(parameter).Set(number);
            return Add(instance);
        }

        /// <summary>Each element paired with the first row of its number, as the windows pair them.</summary>
        private static Dictionary<Element, T> Pair<T>(List<T> rows, string parameter, params Element[] elements) where T : XcBaseRebarTableInfo =>
            elements.Where(e => rows.Any(r => r.Name == e.LookupParameter(parameter).AsString()))
                .ToDictionary(e => e, e => rows.First(r => r.Name == e.LookupParameter(parameter).AsString()));

        private string[] Rows(string sql) => new XcSQLiteHelper(connection).ExecuteDataTable(sql).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();

        [Fact]
        public void BeamTableRowsReplaceTheRowsOfTheirBeamsAndLeaveTheOthers()
        {
            var kl1 = Instance(BuiltInCategory.OST_StructuralFraming, "梁编号", "KL1(2)");
            var kl2 = Instance(BuiltInCategory.OST_StructuralFraming, "梁编号", "KL2(1)");
            // kl2 gets its own row before the command runs. The table has no KL2(1) line, so this
            // row must come through unchanged.
            new XcBeamInfoDal(connection).Insert(new List<XcUIBaseElem> { new XcUIBaseBeam { ElemId = kl2.Id.IntegerValue, NumberName = "KL2(1)", Stirrup = "A8@200(2)" } });
            using (var drawing = Table("编号|标高|截面|上部纵筋|下部纵筋|侧面纵筋|箍筋",
                "KL1(2)|1F|300x600|2C25|4C25|G4C12|C8@100/200(2)", "KL9(1)|1F|250x500|2C20|3C20||C8@200(2)"))
            {
                // The beam table goes in the first slot, the column slot is null, and the flags
                // choose beams only. The column test mirrors this with (null, table, false, true).
                var table = XcExcelHelper.InitDataTable();
                new XcReadCadContentCmd(drawing.Path).ExcuteReadContent(table, null, true, false);
                // Pair keeps kl1 only, since no table row carries KL2(1) and KL9(1) names no
                // element.
                var rows = Pair(XcExcelHelper.InitBeamRebarInfoList(table), "梁编号", kl1, kl2);
                var command = new XcSetBeamRebarByTable();

                Assert.Equal(Result.Succeeded, command.SetBeamRebar(doc, rows));
                // Recorded again, the beam keeps one row.
                Assert.Equal(Result.Succeeded, command.SetBeamRebar(doc, rows));

                // The headers map to columns: 上部纵筋 to UpLongBar, 下部纵筋 to DownLongBar, 箍筋 to
                // Stirrup and 侧面纵筋 to BendingWeb. kl2 keeps only its seeded stirrup.
                Assert.Equal(new[] { kl1.Id + "|KL1(2)|2C25|4C25|C8@100/200(2)|G4C12", kl2.Id + "|KL2(1)|||A8@200(2)|" },
                    Rows("SELECT ElemId, NumberName, UpLongBar, DownLongBar, Stirrup, BendingWeb FROM rebar_beam_info ORDER BY ElemId"));
            }
        }

        [Fact]
        public void ColumnTableRowsGiveTheirColumnsTheirBarsAndLeaveTheOthers()
        {
            var kz1 = Instance(BuiltInCategory.OST_StructuralColumns, "柱编号", "KZ1");
            var kz2 = Instance(BuiltInCategory.OST_StructuralColumns, "柱编号", "KZ2");
            new XcColumnDal(connection).Insert(new List<XcUIBaseElem> { new XcUIBaseColumn { ElemId = kz2.Id.IntegerValue, MainBar = "8C16", Stirrup = "A8@200" } });
            using (var drawing = Table("柱号编号|标高|bxh|全部纵筋|角筋|b边一侧中部筋|h边一侧中部筋|箍筋类型号|箍筋",
                "KZ1|-0.030~4.470|500x500|12C20|||||C8@100/200", "KZ9|-0.030~4.470|600x600|16C22|||||C10@100"))
            {
                var table = XcExcelHelper.InitDataTable();
                new XcReadCadContentCmd(drawing.Path).ExcuteReadContent(null, table, false, true);
                var rows = Pair(XcExcelHelper.InitColumnRebarInfoList(table), "柱编号", kz1, kz2);
                var command = new XcSetColumnRebarByTable();

                Assert.Equal(Result.Succeeded, command.SetColumnRebar(doc, rows));
                Assert.Equal(Result.Succeeded, command.SetColumnRebar(doc, rows));

                Assert.Equal(new[] { kz1.Id + "|12C20|C8@100/200", kz2.Id + "|8C16|A8@200" },
                    Rows("SELECT ElemId, MainBar, Stirrup FROM rebar_column_info ORDER BY ElemId"));
            }
        }

        [Fact]
        public void WallTableRowsGiveTheWallsOfTheirNumberAndLevelTheirBarsAndLeaveTheOthers()
        {
            // Every wall starts with all three parameters at "C8@200" before its number is set, so
            // any value the command writes shows against that text.
            Wall Wall(string number, Level on)
            {
                var wall = new Wall(doc) { LevelId = on.Id };
                foreach (var name in new[] { "墙编号", "水平分布筋", "垂直分布筋" }) wall.AddParameter(name).Set("C8@200");
                wall.LookupParameter("墙编号").Set(number);
                return Add(wall);
            }
            var q1 = Wall("Q1", level);
            var q1Above = Wall("Q1", Add(new Level(doc) { Name = "2F" }));
            var q2 = Wall("Q2", level);
            using (var drawing = Table("類型|標高|呼び|縦筋|横筋", "Q1|1F|D13|C12@200|", "Q9|1F|D10|C14@150|C12@150"))
            {
                // The window's table: its mark column, then 類型, 標高 ... 縦筋 (21), 横筋 (22).
                var table = new DataTable();
                // Twenty-three string columns, named "0" to "22". The rows below take number,
                // level and size from columns 1 to 3, and the two bar texts from 21 and 22.
                for (int i = 0; i < 23; i++) table.Columns.Add(i.ToString(), typeof(string));
                new XcReadCadContentCmd(drawing.Path).ExcuteReadWallContent(table);
                // 'as string' turns a DBNull cell into null where the (string) cast would throw,
                // so an empty 横筋 cell held as DBNull gives a null HorizontalMuscle.
                var rows = table.Rows.Cast<DataRow>().Select(r => new XcWallRebarInfo { WallNum = (string)r[1], Level = (string)r[2], StrekBarShortName = (string)r[3], VerticalReinforcement = r[21] as string, HorizontalMuscle = r[22] as string }).ToList();
                Assert.Equal(new[] { "Q1 1F D13", "Q9 1F D10" }, rows.Select(r => $"{r.WallNum} {r.Level} {r.StrekBarShortName}"));
                // Only q1 passes: q1Above has the right number but is on 2F, and q2 has no row.
                // The value lookup matches the number only, which suffices once Where has checked
                // the level.
                var walls = new[] { q1, q1Above, q2 }.Where(w => rows.Any(r => r.WallNum == w.LookupParameter("墙编号").AsString() && r.Level == doc.GetElement(w.LevelId).Name))
                    .ToDictionary(w => (Element)w, w => rows.First(r => r.WallNum == w.LookupParameter("墙编号").AsString()));

                // q1 gets 垂直分布筋 C12@200 from 縦筋 and keeps its starting horizontal text. The other
                // two walls keep both starting texts.
                Assert.Equal(Result.Succeeded, new XcSetWallRebarByTable().SetWallRebar(doc, walls));

                // The empty 横筋 of Q1 leaves its horizontal bars.
                Assert.Equal(new[] { "C8@200 C12@200", "C8@200 C8@200", "C8@200 C8@200" },
                    new[] { q1, q1Above, q2 }.Select(w => w.LookupParameter("水平分布筋").AsString() + " " + w.LookupParameter("垂直分布筋").AsString()));
            }
        }
    }
}
