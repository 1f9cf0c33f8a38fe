using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RENLATIA.Common;
using Xunit;

namespace RENLATIA.Rebar.UI.Tests
{
    /// <summary>
    /// The bar rows that the bar-shape library's main window writes through RebarInfoService and
    /// reads back through RebarData, in a temporary database.
    /// </summary>
    public class BarShapeEditorRowsTests : BarShapeLibraryDatabase
    {
        [Fact]
        public void OnOpeningTheLibraryIsReadIntoTheTreeAndTheRowsAndSaveWritesTheEditedRow()
        {
            // A node with a child node and an element of its type, the element with bars of two shapes.
            var node = new PropertyNodeItem { Id = Guid.NewGuid(), Name = "柱" };
            DBSugar._db.Insertable(new List<PropertyNodeItem> { node, new PropertyNodeItem { Id = Guid.NewGuid(), ParentId = node.Id, Name = "节点" } }).ExecuteCommand();
            var elem = new ElementInfo { Id = Guid.NewGuid(), ElemTypeId = node.Id, ElemName = "KZ1", Order = 1 };
            DBSugar._db.Insertable(elem).ExecuteCommand();
            RebarInfoService.Add(new RebarInfo { ElemId = elem.Id, RebarName = "纵筋", LabShapeNum = "1", OrderNum = 1 });
            RebarInfoService.Add(new RebarInfo { ElemId = elem.Id, RebarName = "箍筋", LabShapeNum = "2", OrderNum = 2 });

            // RebarMainWindow's constructor.
            RebarData.Load();
            var top = Assert.Single(RebarData.PropertyTreeNode);
            Assert.Equal(new[] { "节点", "KZ1" }, top.Children.Select(a => a.Name));
            Assert.Equal(elem.Id, top.Children[1].Id);
            Assert.Equal(elem.Id, Assert.Single(RebarData.ElemInfoDatas).Id);
            var rows = RebarData.RebarInfoDatas.Where(a => a.ElemId == elem.Id).OrderBy(a => a.OrderNum).ToList();
            Assert.Equal(new[] { "1", "2" }, rows.Select(a => a.LabShapeNum));

            // BtnSave_Click: the edited row's name goes into the full set, which is written back.
            var viewModel = new RebarMainViewModel { AllRebardatas = RebarData.RebarInfoDatas, Rebarinfos = new ObservableCollection<RebarinfoViewModel> { new RebarinfoViewModel { Id = rows[0].Id, RebarName = "加强筋" } } };
            Assert.Equal(2, viewModel.Save());
            var saved = RebarInfoService.Where(a => a.ElemId == elem.Id).OrderBy(a => a.OrderNum).ToList();
            Assert.Equal(new[] { "加强筋", "箍筋" }, saved.Select(a => a.RebarName));
            Assert.Equal("1", saved[0].LabShapeNum);
        }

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
