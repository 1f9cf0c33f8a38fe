using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Rebar.UI.Model;
using Xunit;

namespace RENLATIA.Rebar.UI.Tests
{
    /// <summary>
    /// The settings of a project hold one floor per level, numbered upward from the lowest.
    /// </summary>
    public class SettingInfoTests
    {
        [Fact]
        public void FloorsFollowTheLevelsWithTheStoreyHeightToTheNextLevel()
        {
            var doc = new Document("Tower");
            using (var t = new Transaction(doc, "levels"))
            {
                t.Start();
                doc.Add(new Level(doc) { Name = "F3", Elevation = 22 });
                doc.Add(new Level(doc) { Name = "F1", Elevation = 0 });
                doc.Add(new Level(doc) { Name = "F2", Elevation = 10 });
                t.Commit();
            }

            XcSettingInfo info = XcSettingInfo.ReLoad(doc, true);

            Assert.Equal("Tower", info.ProjectInfo.ProjectName);
            Assert.Equal(new[] { "F1", "F2", "F3" }, info.FloorSettings.Select(o => o.Name));
            Assert.Equal(new[] { 1, 2, 3 }, info.FloorSettings.Select(o => o.Num));
            Assert.Equal(new[] { 10.0, 12.0, 0.0 }, info.FloorSettings.Select(o => o.Stroey));
            Assert.Same(info.CalProperty.CalculatorProperty, info.FloorSettings[0].Column.CalculatorProperty);
        }
    }
}
