using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Rebar.Model;
using Xunit;

namespace RENLATIA.Rebar.Model.Tests
{
    /// <summary>
    /// How the elements joined to a member are sorted for the bar rules.
    /// </summary>
    public class JoinElemsTests
    {
        [Fact]
        public void JoinedElementsAreSortedByKindAndStructuralType()
        {
            var doc = new Document();
            var wall = new Wall(doc);
            var column = new FamilyInstance(doc) { StructuralType = StructuralType.Column };
            var beam = new FamilyInstance(doc) { StructuralType = StructuralType.Beam };
            var footing = new FamilyInstance(doc) { StructuralType = StructuralType.Footing };
            var floor = new Floor(doc);

            var joined = new XcJoinElems(new Element[] { footing, beam, wall, floor, column });

            Assert.Equal(new[] { wall }, joined.Walls);
            Assert.Equal(new[] { column }, joined.Columns);
            Assert.Equal(new[] { beam }, joined.Beams);
            Assert.Equal(new[] { floor }, joined.Slabs);
            Assert.Equal(new Element[] { footing }, joined.Cts);
        }
    }
}
