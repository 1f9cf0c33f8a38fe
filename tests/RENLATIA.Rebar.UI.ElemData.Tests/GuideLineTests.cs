using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Xunit;

namespace RENLATIA.Rebar.UI.ElemData.Tests
{
    /// <summary>
    /// The crossings found among a column's guide lines.
    /// </summary>
    public class GuideLineTests
    {
        [Fact]
        public void LineEndingOnAnotherLineKeepsTheCrossingsFound()
        {
            // Two lines cross at (5, 0); a third starts on the first at (2, 0), a T-joint.
            var lines = new List<Line>
            {
                Line.CreateBound(new XYZ(0, 0, 0), new XYZ(8, 0, 0)),
                Line.CreateBound(new XYZ(5, -5, 0), new XYZ(5, 4, 0)),
                Line.CreateBound(new XYZ(2, 0, 0), new XYZ(2, 5, 0)),
            };

            var points = new AutoSetRebarCom().GetAllIntersectionPoints(lines, 800);

            Assert.True(new XYZ(5, 0, 0).IsAlmostEqualTo(Assert.Single(points.Keys)));
            Assert.Equal(3.0, points.Values.Single().Length, 6);
        }

        [Fact]
        public void PointsAndDirectionsAreJudgedByTheirOwnCoordinates()
        {
            var com = new AutoSetRebarCom();
            var square = new List<XYZ> { new XYZ(0.5, 0.5, 0), new XYZ(3.5, 0.5, 0), new XYZ(3.5, 3.5, 0), new XYZ(0.5, 3.5, 0) };
            Assert.True(com.IsContain(square, new XYZ(0.9, 2.2, 0)));
            Assert.False(com.IsContain(square, new XYZ(3.9, 2.2, 0)));

            // A line along +Y runs in the positive direction, one along -Y does not.
            bool alongX = true, positive = false;
            com.IsCheckDirection(XYZ.BasisY, ref alongX, ref positive);
            Assert.False(alongX);
            Assert.True(positive);
            com.IsCheckDirection(-XYZ.BasisY, ref alongX, ref positive);
            Assert.False(positive);
        }
    }
}
