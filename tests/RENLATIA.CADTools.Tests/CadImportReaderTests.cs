using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.CADTools.Utils;
using Xunit;

namespace RENLATIA.CADTools.Tests
{
    /// <summary>
    /// A command picks a linked drawing, picks a layer on it and reads that layer's texts and
    /// lines where the import places them; no layer or a missing file gives nothing.
    /// </summary>
    public class CadImportReaderTests
    {
        [Fact]
        public void APickedImportIsReadByTheLayersChosenOnIt()
        {
            var doc = new Document("a");
            using (var drawing = new LinkedCadDrawing()
                .Polyline("COLU", true, 0, 0, 2, 0, 2, 2, 0, 2)
                .Text("TEXT", 1, 1, "KZ1")
                .Text("AXIS", 5, 5, "A"))
            {
                var import = drawing.Link(doc, Transform.CreateTranslation(new XYZ(100, 0, 0)));
                Wall wall;
                using (var transaction = new Transaction(doc, "wall"))
                {
                    transaction.Start();
                    wall = doc.Add(new Wall(doc));
                    transaction.Commit();
                }
                // The wall is no drawing, so the pick passes over it to the import.
                var selection = new UIDocument(doc).Selection;
                selection.PendingPicks.Enqueue(new Reference(wall));
                selection.PendingPicks.Enqueue(new Reference(import));
                selection.PendingPicks.Enqueue(drawing.OnLayer("TEXT"));

                Assert.Same(import, XcRevitApiUtil.PickCadImport(doc, out string path, out Transform transform));
                var layer = XcRevitApiUtil.GetLayer(doc, import.Id, "柱编号");

                Assert.Equal(drawing.Path, path);
                Assert.Equal("TEXT", layer);
                var text = Assert.Single(XcCadUtils.GetDwgdbTextLayerInfo(path, new List<string> { layer }, transform));
                Assert.Equal("KZ1", text.Text);
                Assert.True(text.Position.IsAlmostEqualTo(new XYZ(101, 1, 0)));
                var lines = XcCadUtils.GetDwgLineLayerInfo(path, new List<string> { "COLU" }, transform);
                Assert.Equal(4, lines.Count);
                Assert.True(lines[1].GetEndPoint(1).IsAlmostEqualTo(new XYZ(102, 2, 0)));
            }
        }

        [Fact]
        public void AnyChosenLayerIsReadAndAMissingFileOrNoLayerGiveNothing()
        {
            using (var drawing = new LinkedCadDrawing().Polyline("A", false, 0, 0, 5, 5).Write())
            {
                // Layer A's open line of two points gives its segment there and back.
                Assert.Equal(2, XcCadUtils.GetDwgLineLayerInfo(drawing.Path, new List<string> { "A" }, Transform.Identity).Count);
                Assert.Empty(XcCadUtils.GetDwgLineLayerInfo(drawing.Path, new List<string>(), Transform.Identity));
                Assert.Empty(XcCadUtils.GetDwgLineLayerInfo(drawing.Path + ".none", new List<string> { "A" }, Transform.Identity));
            }
        }

        [Fact]
        public void CirclesAreReadOnlyFromTheChosenLayers()
        {
            // Two circles and two closed polylines of two vertices, one of each on layers A and B.
            var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "circles" + System.Guid.NewGuid().ToString("N") + ".dxf");
            System.IO.File.WriteAllLines(path, new[] { "0", "SECTION", "2", "ENTITIES",
                "0", "CIRCLE", "8", "A", "10", "0", "20", "0", "30", "0", "40", "1",
                "0", "CIRCLE", "8", "B", "10", "5", "20", "5", "30", "0", "40", "1",
                "0", "LWPOLYLINE", "8", "A", "90", "2", "70", "1", "10", "0", "20", "0", "42", "1", "10", "2", "20", "0", "42", "1",
                "0", "LWPOLYLINE", "8", "B", "90", "2", "70", "1", "10", "5", "20", "5", "42", "1", "10", "7", "20", "5", "42", "1",
                "0", "ENDSEC", "0", "EOF" });
            try
            {
                var layers = new List<string> { "A" };
                Assert.Equal("A", Assert.Single(XcCadUtils.GetDwgCircleLayerInfo(path, layers)).LayerName);
                Assert.Equal("A", Assert.Single(XcCadUtils.GetDwgPolylineLayerToCircleInfo(path, layers, Transform.Identity)).LayerName);
            }
            finally
            {
                System.IO.File.Delete(path);
            }
        }

        [Fact]
        public void AnOpenPolylineStaysOpenAndIsKept()
        {
            // Four vertices of an open polyline give three segments from the first vertex to the last.
            var polyline = new CADImport.CADPolyLine();
            foreach (var point in new[] { new CADImport.DPoint(0, 0, 0), new CADImport.DPoint(10, 0, 0), new CADImport.DPoint(10, 10, 0), new CADImport.DPoint(0, 10, 0) })
                polyline.Entities.Add(new CADImport.CADVertex { Point = point });

            var result = XcCadUtils.Cad2Revit(polyline, Transform.Identity);

            Assert.NotNull(result);
            Assert.Equal(4, result.NumberOfCoordinates);
            Assert.True(result.GetCoordinate(3).IsAlmostEqualTo(new XYZ(0, 10, 0)));
        }
    }
}
