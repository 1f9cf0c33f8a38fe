using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.CADTools.Model;
using RENLATIA.Common.Model;
using Xunit;

namespace RENLATIA.CADTools.Tests
{
    /// <summary>
    /// The recognition rules: beam annotations grouped by name and matched to the framing.
    /// </summary>
    public class CadRecognitionTests
    {
        private readonly Document doc = new Document();

        private static XcText T(double x, double y, string text) => new XcText(new XYZ(x, y, 0), new XYZ(x, y, 0), text);

        private static Line L(double x1, double y1, double x2, double y2) => Line.CreateBound(new XYZ(x1, y1, 0), new XYZ(x2, y2, 0));

        private FamilyInstance Beam(double y)
        {
            var beam = new FamilyInstance(doc) { StructuralType = StructuralType.Beam, Location = new LocationCurve(Line.CreateBound(new XYZ(0, y, 10), new XYZ(20, y, 10))) };
            using (var t = new Transaction(doc, "add"))
            {
                t.Start();
                doc.Add(beam);
                t.Commit();
            }
            return beam;
        }

        [Fact]
        public void AnnotationsAreGroupedByNameAndGoToTheBeamTheirLeaderPointsAt()
        {
            // Beam A at y 0, beam C at y 8 just above the first name, beam B at y 30. The first
            // annotation's leader runs from beam A to its texts, so A gets it though C lies
            // nearer; the second has no leader and goes to the beam nearest its name. The
            // in-place text near B's end becomes B's right support bars.
            var beamA = Beam(0);
            var beamC = Beam(8);
            var beamB = Beam(30);
            var first = new XcInitBeamFirst(doc);

            var marks = first.ReadBeamMarks(
                new List<XcText> { T(5, 6, "KL1(2)"), T(5, 4.5, "C8@100(2)"), T(5, 26, "KL2(1) B250x500"), T(5, 24.5, "C10@200(2)"), T(5, 23, "2C20;3C22") },
                new List<Line> { L(5, 0, 5, 4) },
                new List<XcText> { T(18, 31, "4C22") },
                new List<FamilyInstance> { beamA, beamB, beamC });

            Assert.Equal(new Element[] { beamA, beamB }, marks.Keys.OrderBy(o => o.Id.IntegerValue));
            Assert.Equal("KL1(2)", first.BeamsWithName[beamA]);
            Assert.Equal("C8@100(2)", marks[beamA].StirrupRebar);
            Assert.Null(marks[beamA].UpLongRebar);
            Assert.Equal("KL2(1)", first.BeamsWithName[beamB]);
            Assert.Equal("C10@200(2)", marks[beamB].StirrupRebar);
            Assert.Equal("3C22", marks[beamB].DownLongRebar);
            Assert.Equal("4C22", marks[beamB].RightSupportRebar);
            Assert.Null(marks[beamB].LeftSupportRebar);
        }
    }
}
