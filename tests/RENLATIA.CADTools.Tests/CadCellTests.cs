using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.CADTools.Utils;
using Xunit;

namespace RENLATIA.CADTools.Tests
{
    /// <summary>
    /// The rules that trim and sort the lines read from a drawing's table cells.
    /// </summary>
    public class CadCellTests
    {
        private static Line L(double x1, double y1, double x2, double y2) => Line.CreateBound(new XYZ(x1, y1, 0), new XYZ(x2, y2, 0));

        [Fact]
        public void LinesAreCutAtTheCuttersThatHoldTheirEnds()
        {
            // A line whose ends lie on two cutting lines starts at the first cutter's origin and
            // ends at the second's; lines whose ends touch no cutter stay as they are.
            var cutFirst = L(1, -5, 1, 5);
            var cutSecond = L(9, -5, 9, 5);
            var lines = XcCadCellUtils.CuttingLines(new List<Line> { L(1, 2, 9, 2), L(3, 1, 6, 1) }, cutFirst, cutSecond);

            Assert.Equal(2, lines.Count);
            Assert.True(lines[0].GetEndPoint(0).IsAlmostEqualTo(cutFirst.Origin));
            Assert.True(lines[0].GetEndPoint(1).IsAlmostEqualTo(cutSecond.Origin));
            Assert.True(lines[1].GetEndPoint(0).IsAlmostEqualTo(new XYZ(3, 1, 0)));
            Assert.True(lines[1].GetEndPoint(1).IsAlmostEqualTo(new XYZ(6, 1, 0)));
        }

        [Fact]
        public void LinesAreGroupedByDirection()
        {
            var horizontal = L(0, 0, 5, 0);
            var reversed = L(5, 3, 0, 3);
            var vertical = L(0, 0, 0, 5);
            var all = new List<Line> { horizontal, vertical, reversed };

            Assert.Equal(new[] { horizontal, reversed }, XcCadCellUtils.GroupByLines(all, XYZ.BasisX, 0));
            Assert.Equal(new[] { vertical }, XcCadCellUtils.GroupByLines(all, XYZ.BasisX, 1));
            Assert.Empty(XcCadCellUtils.GroupByLines(all, null, 0));
            Assert.Empty(XcCadCellUtils.GroupByLines(all, XYZ.BasisX, 2));
        }

        [Fact]
        public void EndPointsAreListedStartThenEndForEachLine()
        {
            var points = XcCadCellUtils.GetLineEndPoints(new List<Line> { L(0, 0, 1, 0), L(1, 0, 1, 1) });

            Assert.Equal(4, points.Count);
            Assert.True(points[1].IsAlmostEqualTo(points[2]));
            Assert.True(points[3].IsAlmostEqualTo(new XYZ(1, 1, 0)));
        }
    }
}
