using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Xunit;

namespace RENLATIA.Rebar.UI.ElemData.Tests
{
    /// <summary>
    /// The stirrup guide lines that a column's outline gives.
    /// </summary>
    public class ColumnOutlineTests
    {
        [Fact]
        public void OutlineEdgesAreMovedInsideByTheCover()
        {
            var outline = new List<XYZ> { new XYZ(0, 0, 0), new XYZ(2, 0, 0), new XYZ(2, 1, 0), new XYZ(0, 1, 0) };

            var lines = new AutoSetRebarCom().GetLines(outline, -0.1);

            var edges = lines.Select(l => $"{l.GetEndPoint(0).X:0.0},{l.GetEndPoint(0).Y:0.0}>{l.GetEndPoint(1).X:0.0},{l.GetEndPoint(1).Y:0.0}");
            Assert.Equal(new[] { "0.1,1.0>0.1,0.0", "0.0,0.1>2.0,0.1", "1.9,0.0>1.9,1.0", "2.0,0.9>0.0,0.9" }, edges);
        }

        [Theory]
        [InlineData(0, 1, false, false)]
        [InlineData(-1, 0, true, false)]
        [InlineData(1, 1, null, null)]
        public void LineDirectionIsClassifiedAlongTheAxes(double x, double y, bool? alongX, bool? positive)
        {
            bool blnX = true, blnPositive = true;

            new AutoSetRebarCom().IsCheckDirection(new XYZ(x, y, 0), ref blnX, ref blnPositive);

            Assert.Equal(alongX ?? true, blnX);
            Assert.Equal(positive ?? true, blnPositive);
        }
    }
}
