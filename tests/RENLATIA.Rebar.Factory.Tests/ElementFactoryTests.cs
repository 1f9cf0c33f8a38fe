using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Beam;
using RENLATIA.Rebar.Model.Column;
using RENLATIA.Rebar.Model.ColumnCap;
using RENLATIA.Rebar.Model.RaftSlab;
using RENLATIA.Rebar.Model.Slab;
using RENLATIA.Rebar.UI.ViewModel;
using Xunit;

namespace RENLATIA.Rebar.Factory.Tests
{
    /// <summary>
    /// The factories of beams, columns, column caps, slabs, raft slabs and detail groups read the
    /// element into its bar model.
    /// </summary>
    public class ElementFactoryTests
    {
        private readonly Document doc = new Document();

        private T Add<T>(T element) where T : Element
        {
            using (var t = new Transaction(doc, "add"))
            {
                t.Start();
                doc.Add(element);
                t.Commit();
            }
            return element;
        }

        [Fact]
        public void BeamFactoryReadsTheBeamAndItsLocationCurve()
        {
            var curve = Line.CreateBound(new XYZ(0, 0, 10), new XYZ(20, 0, 10));
            var beam = new FamilyInstance(doc) { StructuralType = StructuralType.Beam, Location = new LocationCurve(curve) };
            beam.AddParameter(BuiltInParameter.ALL_MODEL_MARK).Set("KL1");
            beam.AddParameter(BuiltInParameter.STRUCTURAL_FIRE_RATING_PARAM).Set("C30");
            beam.AddParameter(BuiltInParameter.EDITED_BY).Set("一级");
            beam.AddParameter("碱钢比").Set("25mm");
            Add(beam);

            XcBaseBeam model = new XcBeamFactory().Create(beam);

            Assert.IsType<XcStructBeam>(model);
            Assert.Same(beam, model.Beam);
            Assert.Equal(beam.Id, model.Id);
            Assert.Same(curve, model.LocationCurve);
            Assert.Equal("KL1", model.Name);
            Assert.Equal("C30", model.Conc);
            Assert.Equal("一级", model.Seismic);
            Assert.Equal(25, model.Cover);
        }

        [Fact]
        public void ColumnFactoryReadsTheLevelsAndOffsetsOfTheColumn()
        {
            var bottom = Add(new Level(doc) { Elevation = 0 });
            var top = Add(new Level(doc) { Elevation = 10 });
            var column = new FamilyInstance(doc) { StructuralType = StructuralType.Column };
            column.AddParameter(BuiltInParameter.FAMILY_BASE_LEVEL_PARAM).Set(bottom.Id);
            column.AddParameter(BuiltInParameter.FAMILY_TOP_LEVEL_PARAM).Set(top.Id);
            column.AddParameter(BuiltInParameter.FAMILY_BASE_LEVEL_OFFSET_PARAM).Set(-2.0);
            column.AddParameter(BuiltInParameter.FAMILY_TOP_LEVEL_OFFSET_PARAM).Set(0.5);
            Add(column);

            XcBaseColumn model = new XcColumnFactory().Create(column);

            Assert.IsType<XcStructColumn>(model);
            Assert.Same(column, model.Column);
            Assert.Same(doc, model.Doc);
            Assert.Same(bottom, model.BottomLevel);
            Assert.Same(top, model.TopLevel);
            Assert.Equal(-2.0, model.BottomOffset);
            Assert.Equal(0.5, model.TopOffset);
        }

        [Fact]
        public void ColumnCapFactoryTakesOnlyStructuralColumns()
        {
            var cap = Add(new FamilyInstance(doc) { Category = new Category(new ElementId(BuiltInCategory.OST_StructuralColumns), "结构柱") });
            var floor = Add(new Floor(doc) { Category = new Category(new ElementId(BuiltInCategory.OST_Floors), "楼板") });

            XcBaseColumnCap model = new XcColumnCapFactory().Create(cap, null);

            Assert.IsType<XcStructColCap>(model);
            Assert.Same(cap, model.CurrentElemnt);
            Assert.Equal(cap.Id, model.Id);
            Assert.Null(new XcColumnCapFactory().Create(floor, null));
        }

        [Fact]
        public void SlabFactoryReadsTheFloorAndItsLevel()
        {
            var level = Add(new Level(doc) { Elevation = 3 });
            var floor = Add(new Floor(doc) { LevelId = level.Id });

            XcBaseSlab model = new XcSlabFactory().Create(floor);

            var slab = Assert.IsType<XcStructSlab>(model);
            Assert.Same(floor, slab.Slab);
            Assert.Same(level, slab.Level);
            Assert.Null(slab.Line);
        }

        [Fact]
        public void SlabFactoryKeepsTheLineAndSettingsOfEmittedBars()
        {
            var floor = Add(new Floor(doc));
            var line = Line.CreateBound(XYZ.Zero, new XYZ(5, 5, 0));
            var settings = new SlabEmitModel { LayoutStyle = "射筋" };

            var slab = (XcStructSlab)new XcSlabFactory().Create(floor, line, settings);

            Assert.Same(floor, slab.Slab);
            Assert.Same(line, slab.Line);
            Assert.Same(settings, slab.Model);
            Assert.Null(slab.Arc);
        }

        [Fact]
        public void RaftSlabFactoryReadsTheRaftIntoARaftSlab()
        {
            var level = Add(new Level(doc) { Elevation = -3 });
            var raft = Add(new Floor(doc) { LevelId = level.Id });

            XcBaseSlab model = new XcRaftSlabFactory().Create(raft);

            var raftSlab = Assert.IsAssignableFrom<XcRaftSlab>(model);
            Assert.IsType<XcStructRaftSlab>(model);
            Assert.Same(raft, raftSlab.CurrentElement);
            Assert.Same(level, raftSlab.Level);
            Assert.Equal(raft.Id, raftSlab.Id);
        }

        [Fact]
        public void DetailGroupFactoryTakesTheRangeLineFromTheGroupsLocation()
        {
            var rangeLine = Line.CreateBound(XYZ.Zero, new XYZ(0, 8, 0));
            var group = Add(new Group(doc, Add(new GroupType(doc)), new List<ElementId>()) { Location = new LocationCurve(rangeLine) });

            XcDetailGroup model = new XcSlabFactory().Create(group);

            Assert.Same(group, model.Group);
            Assert.Same(doc, model.Doc);
            Assert.Same(rangeLine, model.RangeLine);
        }
    }
}
