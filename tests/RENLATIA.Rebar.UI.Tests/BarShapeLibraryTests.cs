using System;
using System.Linq;
using RENLATIA.Common;
using Xunit;

namespace RENLATIA.Rebar.UI.Tests
{
    /// <summary>
    /// The bar-shape library editor's rows, kept through DBSugar in a temporary database.
    /// </summary>
    [Collection("DBSugar")]
    public class BarShapeLibraryTests : BarShapeLibraryDatabase
    {
        [Fact]
        public void ElementRowsAreInsertedUpdatedWhereAConditionHoldsAndDeleted()
        {
            var typeId = Guid.NewGuid();
            var shapeId = Guid.NewGuid();
            var rows = Enumerable.Range(1, 5).Select(i => new ElementInfo { Id = Guid.NewGuid(), Order = i, ElemTypeId = typeId, BarTypeShapeId = shapeId, ElemName = "梁" }).ToList();
            rows[4].IsReserve = true;
            rows[4].Order = null;
            Assert.Equal(5, DBSugar._db.Insertable(rows).ExecuteCommand());

            var reserved = DBSugar._db.Queryable<ElementInfo>().Where(p => p.IsReserve == true).ToList();
            Assert.Equal(rows[4].Id, Assert.Single(reserved).Id);
            Assert.Null(reserved[0].Order);
            Assert.Equal(shapeId, reserved[0].BarTypeShapeId);

            var renamed = rows[1];
            Assert.Equal(1, DBSugar._db.Updateable<ElementInfo>().SetColumns(a => a.ElemName == "框架梁").Where(a => a.Id == renamed.Id).ExecuteCommand());
            var all = DBSugar._db.Queryable<ElementInfo>().ToList();
            Assert.Equal("框架梁", all.Single(a => a.Id == renamed.Id).ElemName);
            Assert.Equal(4, all.Count(a => a.ElemName == "梁"));

            Assert.Equal(1, DBSugar._db.Deleteable(rows[0]).ExecuteCommand());
            Assert.True(DBSugar._db.Queryable<ElementInfo>().Any(a => a.ElemTypeId == typeId));
            Assert.Equal(4, DBSugar._db.Deleteable<ElementInfo>().Where(a => a.ElemTypeId == typeId).ExecuteCommand());
            Assert.False(DBSugar._db.Queryable<ElementInfo>().Any(a => a.ElemTypeId == typeId));
        }

        [Fact]
        public void ShapeIsFoundByItsNameWithoutTheShapeCharacterAndAWholeRowIsWrittenBack()
        {
            DBSugar._db.Insertable(new RebarShapeName { Id = Guid.NewGuid(), ShapeId = Guid.NewGuid(), ShapeName = "L形" }).ExecuteCommand();
            Assert.Equal("L形", DBSugar._db.Queryable<RebarShapeName>().Where(a => a.ShapeName.Replace("形", "").Equals("L")).First().ShapeName);
            Assert.Null(DBSugar._db.Queryable<RebarShapeName>().Where(a => a.ShapeName.Replace("形", "").Equals("U")).First());

            var library = new Rebarshapelibrary { Id = Guid.NewGuid(), ShapeJson = "{}" };
            DBSugar._db.Insertable(library).ExecuteCommand();
            library.ShapeJson = ObjDbSugar.OBJtoJson(new { Name = "XXXXX" });
            DBSugar._db.Updateable<Rebarshapelibrary>(library).ExecuteCommand();
            Assert.Equal("{\"Name\":\"XXXXX\"}", DBSugar._db.Queryable<Rebarshapelibrary>().First().ShapeJson);
        }
    }
}
