using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace RENLATIA.Rebar.UI.Tests
{
    /// <summary>
    /// The bar rows that the bar-shape library's main window writes through RebarInfoService and
    /// reads back through RebarData, in a temporary database.
    /// </summary>
    [Collection("DBSugar")]
    public class BarShapeEditorRowsTests : BarShapeLibraryDatabase
    {
        [Fact]
        public void APickedShapeBecomesARowAndACopyOfItTheNextRowWithTheSameShape()
        {
            // BtnAddRebarInfo_Click: the row of the picked shape, with no id of its own.
            var elemId = Guid.NewGuid();
            var shapeNum = Guid.NewGuid().ToString();
            RebarInfoService.Add(new RebarInfo { ElemId = elemId, ShapeFile = "L形", LabShapeNum = shapeNum, OrderNum = 1 });
            RebarData.UpdateRebarInfoDatas();
            var row = Assert.Single(RebarData.RebarInfoDatas);
            Assert.NotEqual(Guid.Empty, row.Id);
            Assert.Equal(shapeNum, row.LabShapeNum);

            // BtnDgCopy_Click: the row's id encrypted for the clipboard, then the row again
            // under a new id, last.
            var firstId = row.Id;
            Assert.NotEmpty(SecretHelper.AESAppEncrypt(row.Id.ToString(), SecretHelper.Key));
            row.Id = Guid.NewGuid();
            row.OrderNum = RebarData.RebarInfoDatas.OrderBy(a => a.OrderNum).LastOrDefault().OrderNum + 1;
            RebarInfoService.Add(row);
            RebarData.UpdateRebarInfoDatas();

            var rows = RebarData.RebarInfoDatas.OrderBy(a => a.OrderNum).ToList();
            Assert.Equal(new[] { firstId, row.Id }, rows.Select(a => a.Id));
            Assert.Equal(new[] { 1, 2 }, rows.Select(a => a.OrderNum));
            Assert.All(rows, a => Assert.Equal(shapeNum, a.LabShapeNum));
            Assert.All(rows, a => Assert.Equal(elemId, a.ElemId));
        }

        [Fact]
        public void TheValuesTypedOnARowsCanvasAreReadBackWithTheRow()
        {
            RebarInfoService.Add(new RebarInfo { ElemId = Guid.NewGuid(), LabShapeNum = "1", OrderNum = 1 });
            RebarData.UpdateRebarInfoDatas();

            // UpateCanvas: the row's parameters take the text box values and the row is written back.
            var data = RebarData.RebarInfoDatas.Single();
            data.ParameterList = new List<RebarParameter> { new RebarParameter { Key = "L1", Value = "300" }, new RebarParameter { Key = "L2", Value = "15d" } };
            RebarInfoService.Update(data);
            RebarData.UpdateRebarInfoDatas();

            var read = RebarData.RebarInfoDatas.Single().ParameterList;
            Assert.Equal(new[] { "L1", "L2" }, read.Select(a => a.Key));
            Assert.Equal(new[] { "300", "15d" }, read.Select(a => a.Value));
        }
    }
}
