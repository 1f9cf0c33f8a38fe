using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.CADTools.Utils;
using Xunit;

namespace RENLATIA.CADTools.Tests
{
    /// <summary>
    /// Reading the outlines and texts of a drawing's chosen layers.
    /// </summary>
    public class CadDrawingTests : IDisposable
    {
        private readonly string path = Path.Combine(Path.GetTempPath(), "cadtools" + Guid.NewGuid().ToString("N") + ".dxf");

        public CadDrawingTests()
        {
            // Layer XC (yellow) holds a closed 10 x 4 outline and a text; layer A holds another
            // outline.
            File.WriteAllLines(path, new[]
            {
                "0", "SECTION", "2", "TABLES", "0", "TABLE", "2", "LAYER",
                "0", "LAYER", "2", "XC", "62", "2", "0", "ENDTAB", "0", "ENDSEC",
                "0", "SECTION", "2", "ENTITIES",
                "0", "LWPOLYLINE", "8", "XC", "90", "4", "70", "1",
                "10", "0", "20", "0", "10", "10", "20", "0", "10", "10", "20", "4", "10", "0", "20", "4",
                "0", "LWPOLYLINE", "8", "A", "90", "2", "70", "0", "10", "0", "20", "0", "10", "5", "20", "5",
                "0", "TEXT", "8", "XC", "10", "2", "20", "3", "30", "0", "40", "1", "1", "KZ1",
                "0", "ENDSEC", "0", "EOF"
            });
        }

        public void Dispose() => File.Delete(path);

        [Fact]
        public void TheOutlinesOfTheChosenLayerBecomeClosedLoopsOfLines()
        {
            var lines = XcCadUtils.GetDwgLineLayerInfo(path, new List<string> { "XC" }, Transform.CreateTranslation(new XYZ(100, 0, 0)));

            Assert.Equal(4, lines.Count);
            Assert.True(lines[0].GetEndPoint(0).IsAlmostEqualTo(new XYZ(100, 0, 0)));
            Assert.True(lines[1].GetEndPoint(1).IsAlmostEqualTo(new XYZ(110, 4, 0)));
            Assert.True(lines[3].GetEndPoint(1).IsAlmostEqualTo(lines[0].GetEndPoint(0)));
            Assert.Equal(28, lines.Sum(o => o.Length), 6);
        }

        [Fact]
        public void AnyChosenLayerIsReadAndAMissingFileOrNoLayerGiveNothing()
        {
            // Layer A's open line of two points gives its segment there and back.
            Assert.Equal(2, XcCadUtils.GetDwgLineLayerInfo(path, new List<string> { "A" }, Transform.Identity).Count);
            Assert.Empty(XcCadUtils.GetDwgLineLayerInfo(path, new List<string>(), Transform.Identity));
            Assert.Empty(XcCadUtils.GetDwgLineLayerInfo(path + ".none", new List<string> { "XC" }, Transform.Identity));
        }

        [Fact]
        public void OutlinesBecomePolylinesAndTwoPointLinesAreDropped()
        {
            // A closed outline gives a polyline back to its start; an open line of two points
            // gives only two segments, too few for an outline.
            File.WriteAllLines(path, new[]
            {
                "0", "SECTION", "2", "ENTITIES",
                "0", "LWPOLYLINE", "8", "XC", "90", "3", "70", "1", "10", "0", "20", "0", "10", "6", "20", "0", "10", "6", "20", "8",
                "0", "LWPOLYLINE", "8", "XC", "90", "2", "70", "0", "10", "0", "20", "0", "10", "5", "20", "5",
                "0", "ENDSEC", "0", "EOF"
            });

            var polyLine = Assert.Single(XcCadUtils.GetDwgPolylineLayerInfo(path, new List<string> { "XC" }, Transform.Identity));

            Assert.Equal(4, polyLine.NumberOfCoordinates);
            Assert.True(polyLine.GetCoordinate(3).IsAlmostEqualTo(XYZ.Zero));
            Assert.True(polyLine.GetCoordinate(2).IsAlmostEqualTo(new XYZ(6, 8, 0)));
        }

        [Fact]
        public void TextsAreReadWithTheirLayer()
        {
            var texts = XcCadUtils.GetDwgdbTextLayerInfo(path, new List<string> { "XC" }, Transform.Identity);

            var text = Assert.Single(texts);
            Assert.Equal("KZ1", text.Text);
            Assert.Equal("XC", text.LayerName);
            Assert.True(text.Position.IsAlmostEqualTo(new XYZ(2, 3, 0)));
        }
    }
}
