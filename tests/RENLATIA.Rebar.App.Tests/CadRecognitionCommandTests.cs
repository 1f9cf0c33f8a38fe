/*
 * Runs the CAD recognition commands on a drawing that LinkedCadDrawing builds from texts and
 * polylines on named layers. It then checks what the commands wrote: element parameters, and rows
 * of the document's SQLite database read through Table. The beam-mark and slab tests link the
 * drawing into doc and pass layer-name lists. The hooping test seeds rows with XcBeamInfoDal and
 * hands the window's row objects straight to SaveRebar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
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
    /// The CAD recognition commands, from the window's outputs to the parameters and the rows of
    /// the document's database: beam marks, beam hooping, slab bars.
    /// </summary>
    public class CadRecognitionCommandTests : SavedModel
    {
        /// <summary>
        /// The beams and slabs are made on this level. Its name "1F" is the level name given to the
        /// beam-mark command and the level the slab rows report.
        /// </summary>
        private readonly Level level;

        public CadRecognitionCommandTests()
        {
            level = Add(new Level(doc) { Name = "1F" });
        }

        /// <summary>
        /// Makes a framing beam at height 10, from x 10 to x 30, at the given y, with an empty 梁编号
        /// parameter for the mark command to fill. Beam(0) and Beam(30) sit level with the
        /// drawing's KL1 and KL2 text groups.
        /// </summary>
        private FamilyInstance Beam(double y)
        {
            var beam = new FamilyInstance(doc)
            {
                StructuralType = StructuralType.Beam,
                Category = Category.GetCategory(doc, BuiltInCategory.OST_StructuralFraming),
                LevelId = level.Id,
                Location = new LocationCurve(Line.CreateBound(new XYZ(10, y, 10), new XYZ(30, y, 10)))
            };
            beam.AddParameter("梁编号");
            return Add(beam);
        }

        private DataTable Table(string sql) => new XcSQLiteHelper(XcRevitGlobleData.GetDBConnectString(doc)).ExecuteDataTable(sql);

        [Fact]
        public void BeamMarksGiveEachBeamItsNumberAndItsRowAndNoMarkFails()
        {
            var beamA = Beam(0);
            var beamB = Beam(30);
            // Each mark group is stacked 1.5 apart downwards: KL1 from y 6 to 1.5 with a short
            // polyline under it, KL2 at 26 and 24.5. The link shifts the support texts from x 1
            // and 19 to 11 and 29, near beamA's ends, and the assertion expects 4C25 as its left
            // and 6C25 as its right support bar.
            using (var drawing = new LinkedCadDrawing()
                .Text("BEAM-TEXT", 5, 6, "KL1(2) B300x600").Text("BEAM-TEXT", 5, 4.5, "C8@100/200(2)")
                .Text("BEAM-TEXT", 5, 3, "2C25+2C22;4C25").Text("BEAM-TEXT", 5, 1.5, "G4C12")
                .Polyline("BEAM-TEXT", false, 5, 0, 5, 1)
                .Text("BEAM-TEXT", 5, 26, "KL2(1)").Text("BEAM-TEXT", 5, 24.5, "C10@200(2)")
                .Text("BEAM-SUPPORT", 1, -1, "4C25").Text("BEAM-SUPPORT", 19, -1, "6C25"))
            {
                // The drawing is placed 10 ft to the right, where the beams are.
                var import = drawing.Link(doc, Transform.CreateTranslation(new XYZ(10, 0, 0)));
                string message = null;
                var command = new XcDiscemBeamMark();

                // A mark layer list that names no layer of the drawing makes the command return
                // Failed and set message.
                Assert.Equal(Result.Failed, command.DiscemBeamMark(doc, import, new List<string> { "NONE" }, new List<string>(), new List<string> { "1F" }, ref message));
                Assert.NotNull(message);
                Assert.Equal(Result.Succeeded, command.DiscemBeamMark(doc, import, new List<string> { "BEAM-TEXT" }, new List<string> { "BEAM-SUPPORT" }, new List<string> { "1F" }, ref message));
                // Recognised again, each beam keeps one row.
                Assert.Equal(Result.Succeeded, command.DiscemBeamMark(doc, import, new List<string> { "BEAM-TEXT" }, new List<string> { "BEAM-SUPPORT" }, new List<string> { "1F" }, ref message));

                Assert.Equal("KL1(2)", beamA.LookupParameter("梁编号").AsString());
                Assert.Equal("KL2(1)", beamB.LookupParameter("梁编号").AsString());
                // Joining ItemArray with '|' turns each empty column into an empty segment.
                // beamB's row, with only number and stirrup, therefore reads
                // "KL2(1)||||||C10@200(2)|".
                var rows = Table("SELECT ElemId, NumberName, SectionSize, UpLongBar, DownLongBar, LeftSupportBar, RightSupportBar, Stirrup, BendingWeb FROM rebar_beam_info ORDER BY ElemId").Rows.Cast<DataRow>()
                    .Select(r => string.Join("|", r.ItemArray)).ToArray();
                // "B300x600" yields SectionSize 300x600, and "2C25+2C22;4C25" splits at ';' into
                // UpLongBar and DownLongBar. There are only two rows, so the second run replaced
                // the rows rather than adding to them.
                Assert.Equal(new[] { beamA.Id + "|KL1(2)|300x600|2C25+2C22|4C25|4C25|6C25|C8@100/200(2)|G4C12", beamB.Id + "|KL2(1)||||||C10@200(2)|" }, rows);
            }
        }

        [Fact]
        public void HoopingWritesTheHoopParametersAndTheStirrupOfTheChosenLevel()
        {
            var beam = Beam(0);
            var grouped = Beam(15);
            var other = Beam(30);
            other.LevelId = Add(new Level(doc) { Name = "2F" }).Id;
            // All three beams get the four parameters, so a null on other afterwards means it was
            // skipped, not that the parameter was missing.
            foreach (var name in new[] { "Rebar_Qua", "RebarBarDiameter", "RebarBarSpace", "Rebar_Leg_Quan" })
            {
                beam.AddParameter(name);
                grouped.AddParameter(name);
                other.AddParameter(name);
            }
            var connection = XcRevitGlobleData.GetDBConnectString(doc);
            new XcBeamInfoDal(connection).Insert(new List<XcUIBaseElem> { new XcUIBaseBeam { ElemId = beam.Id.IntegerValue, NumberName = "KL1", Stirrup = "C10@100(4)" },
                new XcUIBaseBeam { ElemId = grouped.Id.IntegerValue, NumberName = "KL3", Stirrup = "C8@100/200(2)" }, new XcUIBaseBeam { ElemId = other.Id.IntegerValue, NumberName = "KL2", Stirrup = "C8@100/200(2)" } });
            // The hoop rows take beams[0], [1] and [2] as beam, grouped and other, so the test
            // relies on Get returning them in the order of these ids.
            var beams = XcUIBaseBeam.Get(doc, null, true, null, new List<int> { beam.Id.IntegerValue, grouped.Id.IntegerValue, other.Id.IntegerValue });
            // The window's rows, as its BeamGroup makes them: a single beam's, a group's of two, a single beam's.
            var hoops = new List<XcBeamHoopingRebarInfo> { new XcBeamHoopingRebarInfo(beams[0]), new XcBeamHoopingRebarInfo(beams[1], 2), new XcBeamHoopingRebarInfo(beams[2]) };

            // Only the beams of the current level are saved when the all-levels option is off.
            Assert.Equal(2, new XcSetBeamRebarHooping().SaveRebar(doc, hoops, false, level));

            // Reads the four hoop parameters in a fixed order. Worked: beam's "C10@100(4)" gives
            // 1, 10, 100, 4. grouped's "C8@100/200(2)", in a row built with 2, gives 2, 8, 100, 2,
            // keeping the first spacing of 100/200.
            string[] Hoop(FamilyInstance b) => new[] { "Rebar_Qua", "RebarBarDiameter", "RebarBarSpace", "Rebar_Leg_Quan" }.Select(n => b.LookupParameter(n).AsString()).ToArray();
            Assert.Equal(new[] { "1", "10", "100", "4" }, Hoop(beam));
            Assert.Equal(new[] { "2", "8", "100", "2" }, Hoop(grouped));
            Assert.Null(other.LookupParameter("Rebar_Qua").AsString());
            var rows = Table("SELECT NumberName, Stirrup FROM rebar_beam_info ORDER BY ElemId").Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
            Assert.Equal(new[] { "KL1|C10@100(4)", "KL3|C8@100/200(2)", "KL2|C8@100/200(2)" }, rows);
        }

        [Fact]
        public void SlabBarsGoIntoTheRowsOfTheirFloors()
        {
            // Slab makes a floor on 1F whose only geometry is a line from (x, 0) to (x + 20, 10).
            // So left covers x 0 to 20 and right covers x 20.5 to 40.5.
            Floor Slab(double x)
            {
                var floor = new Floor(doc) { LevelId = level.Id };
                floor.GeometryObjects.Add(Line.CreateBound(new XYZ(x, 0, 0), new XYZ(x + 20, 10, 0)));
                return Add(floor);
            }
            var left = Slab(0);
            var right = Slab(20.5);
            // Each bar is a polyline with its text beside it: a top bar along X inside left,
            // bottom bars along Y at x 12 (left) and x 30 (right), and a top bar beyond both
            // floors. A bar along X fills an X column and a bar along Y fills a Y column.
            using (var drawing = new LinkedCadDrawing()
                .Text("SLAB-TEXT", 5, 2.2, "C10@200").Polyline("SLAB-TOP", false, 2, 2, 10, 2)
                .Text("SLAB-TEXT", 12, 5, "C8@150").Polyline("SLAB-BOT", false, 12, 1, 12, 9)
                .Text("SLAB-TEXT", 30, 5, "C12@100").Polyline("SLAB-BOT", false, 30, 1, 30, 9)
                .Text("SLAB-TEXT", 60, 5, "C12@100").Polyline("SLAB-TOP", false, 55, 5, 65, 5))
            {
                var import = drawing.Link(doc, Transform.Identity);
                string message = null;

                Assert.Equal(Result.Succeeded, new XcDiscemSlab().DiscemSlab(new UIDocument(doc), import,
                    new List<string> { "SLAB-TEXT" }, new List<string> { "SLAB-TOP" }, new List<string> { "SLAB-BOT" }, new List<string>(), ref message));
                // A second run, of the negative bars, leaves the bottom bars of the first.
                Assert.Equal(Result.Succeeded, new XcDiscemSlab().DiscemSlab(new UIDocument(doc), import,
                    new List<string> { "SLAB-TEXT" }, new List<string>(), new List<string>(), new List<string> { "SLAB-TOP" }, ref message));

                // The text at x 60 lies outside both floors and is left out.
                var rows = Table("SELECT ElemId, Level, UpXRebar, UpYRebar, DownXRebar, DownYRebar FROM rebar_slab_info ORDER BY ElemId").Rows.Cast<DataRow>()
                    .Select(r => string.Join("|", r.ItemArray)).ToArray();
                // Each floor has a single row after both runs. UpYRebar and DownXRebar stay empty
                // because no bar line runs that way on either floor.
                Assert.Equal(new[] { left.Id + "|1F|C10@200|||C8@150", right.Id + "|1F||||C12@100" }, rows);
            }
        }

        [Fact]
        public void EscOnTheDrawingPickCancelsTheCommands()
        {
            // The three table commands are expected to end Cancelled through Run as well; the out
            // value is discarded.
            Assert.Equal(Result.Cancelled, Run(new XcDiscemBeamMark(), out _));
            Assert.Equal(Result.Cancelled, Run(new XcDiscemSlab(), out _));
            Assert.Equal(Result.Cancelled, Run(new XcSetBeamRebarByTable(), out _));
            Assert.Equal(Result.Cancelled, Run(new XcSetColumnRebarByTable(), out _));
            Assert.Equal(Result.Cancelled, Run(new XcSetWallRebarByTable(), out _));
        }
    }
}
