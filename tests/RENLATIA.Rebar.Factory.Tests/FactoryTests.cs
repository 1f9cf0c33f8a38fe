using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Stair;
using Xunit;

namespace RENLATIA.Rebar.Factory.Tests
{
    /// <summary>
    /// The factories build the bar models of walls and stairs from the elements' data.
    /// </summary>
    public class FactoryTests
    {
        [Fact]
        public void WallFactoryReadsTheWallsDataIntoTheModel()
        {
            var doc = new Document();
            Wall wall;
            using (var t = new Transaction(doc, "wall"))
            {
                t.Start();
                var type = doc.Add(new WallType(doc));
                type.AddParameter("功能").Set("外部");
                wall = doc.Add(new Wall(doc) { Width = 0.8 });
                wall.WallType = type;
                wall.AddParameter(BuiltInParameter.ELEM_PARTITION_PARAM).Set("Q1");
                wall.AddParameter("防火等级").Set("C35");
                wall.AddParameter(BuiltInParameter.EDITED_BY).Set("二级");
                wall.AddParameter(BuiltInParameter.WALL_STRUCTURAL_USAGE_PARAM).Set("15");
                t.Commit();
            }

            XcBaseWall model = new XcWallFactory().Create(wall);

            Assert.IsType<XcStructWall>(model);
            Assert.Same(wall, model.Wall);
            Assert.Same(doc, model.Doc);
            Assert.Equal(wall.Id, model.Id);
            Assert.Equal("Q1", model.Name);
            Assert.Equal("C35", model.Conc);
            Assert.Equal("二级", model.Seismic);
            Assert.Equal(15, model.Cover);
            Assert.Equal("外部", model.Category);
        }

        [Fact]
        public void WallFactoryFailsForAnElementThatIsNoWall()
        {
            var doc = new Document();
            var floor = new Floor(doc);

            Assert.Throws<NullReferenceException>(() => new XcWallFactory().Create(floor));
        }

        [Fact]
        public void StairFactoryReadsTheStairsDataAndDropsTheCoversUnit()
        {
            var doc = new Document();
            Stairs stairs;
            using (var t = new Transaction(doc, "stairs"))
            {
                t.Start();
                stairs = doc.Add(new Stairs(doc));
                stairs.AddParameter(BuiltInParameter.DOOR_NUMBER).Set("AT1");
                stairs.AddParameter(BuiltInParameter.EDITED_BY).Set("C30");
                stairs.AddParameter("碱钢比").Set("20mm");
                stairs.AddParameter(BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS).Set("三级");
                t.Commit();
            }

            XcBaseStair model = new XcStairFactory().Create(stairs);

            Assert.IsType<XcStructStair>(model);
            Assert.Same(stairs, model.CurrentElement);
            Assert.Equal(stairs.Id, model.Id);
            Assert.Equal("AT1", model.Name);
            Assert.Equal("C30", model.Conc);
            Assert.Equal(20, model.Cover);
            Assert.Equal("三级", model.Seismic);
            Assert.Null(model.CurrentSolid);
        }

        [Fact]
        public void StairFactoryKeepsOnlyTheDocumentOfAnElementThatIsNoStairs()
        {
            var doc = new Document();
            var floor = new Floor(doc);
            floor.AddParameter(BuiltInParameter.DOOR_NUMBER).Set("B1");

            XcBaseStair model = new XcStairFactory().Create(floor);

            Assert.Same(floor, model.CurrentElement);
            Assert.Same(doc, model.Doc);
            Assert.Null(model.Id);
            Assert.Null(model.Name);
            Assert.Equal(0, model.Cover);
        }
    }
}
