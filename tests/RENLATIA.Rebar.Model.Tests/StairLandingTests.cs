using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using RENLATIA.Rebar.Model.Stair;
using Xunit;

namespace RENLATIA.Rebar.Model.Tests
{
    /// <summary>
    /// The landing model that the stair bars are laid out on.
    /// </summary>
    public class StairLandingTests
    {
        [Fact]
        public void LandingModelTakesFacesProfileSolidAndThicknessFromTheLanding()
        {
            var doc = new Document();
            var solid = new Solid(new XYZ(0, 0, 9.5), new XYZ(4, 2, 10));
            var landing = new StairsLanding(doc) { Thickness = 0.5 };
            landing.GeometryObjects.Add(solid);

            var model = new XcStairLanding(landing);

            Assert.Same(landing, model.StairLanding);
            Assert.Equal(6, model.Faces.Count);
            Assert.Equal(24, model.Profiles.Count);
            Assert.Contains(model.Profiles, l => l.GetEndPoint(0).IsAlmostEqualTo(new XYZ(4, 2, 10)) && l.GetEndPoint(1).IsAlmostEqualTo(new XYZ(0, 2, 10)));
            Assert.Same(solid, model.StairLandingSolid);
            Assert.Equal(0.5, model.Thickness);
        }

        [Fact]
        public void AnElementThatIsNoLandingKeepsOnlyTheElement()
        {
            var doc = new Document();
            var floor = new Floor(doc);
            floor.GeometryObjects.Add(new Solid(XYZ.Zero, new XYZ(1, 1, 1)));

            var model = new XcStairLanding(floor);

            Assert.Same(floor, model.StairLanding);
            Assert.Null(model.Faces);
            Assert.Null(model.Profiles);
            Assert.Null(model.StairLandingSolid);
            Assert.Equal(0.0, model.Thickness);
        }
    }
}
