using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Newtonsoft.Json;
using RENLATIA.Common.Helper;
using RENLATIA.Common.Model;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.ViewModel.DrawCommon;
using Xunit;

namespace RENLATIA.Rebar.App.Tests
{
    /// <summary>
    /// The wall-to-column command: the junction of the picked walls drawn in its window, and a
    /// column of that outline placed on the level and recorded with its bar layout.
    /// </summary>
    public class WallConvertColumnTests : SavedModel
    {
        private readonly Level level;

        public WallConvertColumnTests()
        {
            level = Make(() => Level.Create(doc, 10));
            doc.ActiveView.LevelId = level.Id;
            Add(new FamilySymbol(doc) { Name = "矩形柱", Category = Category.GetCategory(doc, BuiltInCategory.OST_StructuralColumns) });
        }

        /// <summary>A wall on the level, 10 ft high, over the plan box between the two corners.</summary>
        private Wall AddWall(Level on, double x0, double y0, double x1, double y1)
        {
            var wall = Add(new Wall(doc) { LevelId = on.Id });
            wall.GeometryObjects.Add(new Solid(new XYZ(x0, y0, 10), new XYZ(x1, y1, 20)));
            return wall;
        }

        [Theory]
        [InlineData(0.0)]
        [InlineData(1.0)]
        public void TwoWallsInAnLGiveOneColumnOfTheirOutlineWithItsRowAndBars(double overlap)
        {
            // The second wall starts where the first ends, or overlaps it by its width.
            var walls = new List<Element> { AddWall(level, 0, 0, 6, 1), AddWall(level, 0, 1 - overlap, 1, 5) };
            var command = new XcWallConvertColumn();

            Dictionary<string, List<XYZ>> drawData = command.GetDrawData(walls);
            var model = new XcWallColumnDrawModel(drawData, 0.1, 0.65);
            model.AutoMatch();
            XcColumnDetail detail = model.GetGroupDetail();
            var colModel = new XcUIBaseColumn { RebarJson = JsonConvert.SerializeObject(detail) };

            Assert.Equal(Result.Succeeded, command.CreateWallColumn(doc, level, colModel, detail));

            var column = Assert.Single(new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>());
            Assert.Equal(StructuralType.Column, column.StructuralType);
            Assert.Equal(level.Id, column.LevelId);
            Assert.True(new XYZ(3, 2.5, 10).IsAlmostEqualTo(((LocationPoint)column.Location).Point));
            var json = new XcSQLiteHelper(XcRevitGlobleData.GetDBConnectString(doc)).ExecuteScalar($"SELECT VerRebar FROM rebar_column_info WHERE ElemId = {column.Id.IntegerValue}") as string;
            var saved = JsonConvert.DeserializeObject<XcColumnDetail>(json);
            // The L's six corners, counter-clockwise from the one of largest X and Y.
            Assert.Equal(new[] { "6,1", "1,1", "1,5", "0,5", "0,0", "6,0" }, saved.OutEndPoints.Select(o => Math.Round(o.X, 6) + "," + Math.Round(o.Y, 6)));
            Assert.Equal(6, saved.JJ.LongBarInfos.Count);
            Assert.Equal(model.Rebars.Count - 6, saved.BMJ.LongBarInfos.Count);
            Assert.Equal(6, Assert.Single(saved.Stirrups).Locations.Count);
        }

        [Fact]
        public void WithNoWallPickedOnTheViewsLevelTheCommandEndsCancelledAndPlacesNothing()
        {
            Level other = Make(() => Level.Create(doc, 20));

            Assert.Equal(Result.Cancelled, Run(new XcWallConvertColumn(), out _, AddWall(other, 0, 0, 6, 1)));
            Assert.Empty(new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)));
        }
    }
}
