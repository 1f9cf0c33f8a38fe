/*
 * Tests project settings built from a document's levels. Each instance points
 * FileUtils.ProjectSettingFile at a new temporary folder and AppOptionManager.LossTemplateFile at
 * the templates beside the tests. Dispose restores both static paths. Settings adds levels in a
 * transaction and builds the settings with XcSettingInfo.ReLoad. The tests check floor order and
 * storey heights, the round trip through SaveProjectSettingJson and ReadProjectSettingJson,
 * masonry values edited in the raw JSON, the XcSettingInfo.Instance path when no file exists, and
 * the hook grid rows converted both ways.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Newtonsoft.Json.Linq;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.UI.Model.损耗设置;
using RENLATIA.Rebar.UI.Utils;
using Xunit;

namespace RENLATIA.Rebar.UI.Tests
{
    /// <summary>
    /// The settings of a project hold one floor per level; the settings window saves them to the
    /// project settings file and reads them back from it when it opens or closes; its hook grid
    /// writes back into the hook settings.
    /// </summary>
    public class ProjectSettingFileTests : IDisposable
    {
        /// <summary>
        /// Not created here. The tests that save leave the folder behind, and Dispose removes it.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "i15c-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The original static paths, kept so Dispose can put them back. Leaving the redirect in
        /// place would send later tests to a deleted folder.
        /// </summary>
        private readonly string file = FileUtils.ProjectSettingFile;
        private readonly string lossTemplates = AppOptionManager.LossTemplateFile;

        public ProjectSettingFileTests()
        {
            // A Config subfolder of the new temporary folder.
            FileUtils.ProjectSettingFile = Path.Combine(folder, "Config", "ProjectSetting.json");
            // The shipped loss templates, copied beside the tests (the runner loads the assembly from a copy).
            AppOptionManager.LossTemplateFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LossTemplates.json");
        }

        public void Dispose()
        {
            FileUtils.ProjectSettingFile = file;
            AppOptionManager.LossTemplateFile = lossTemplates;
            // Tests that never save leave no folder, hence the existence check.
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        /// <summary>The settings of a new document with the levels F1 at 0, F2 at 10 and, where asked, F3 at 22.</summary>
        private static XcSettingInfo Settings(bool third = false)
        {
            // The document's name becomes ProjectInfo.ProjectName.
            var doc = new Document("Tower");
            using (var t = new Transaction(doc, "levels"))
            {
                t.Start();
                // F3 is added before F1 and F2, yet the floors come out as F1, F2, F3, so their
                // order follows elevation rather than insertion.
                if (third) doc.Add(new Level(doc) { Name = "F3", Elevation = 22 });
                doc.Add(new Level(doc) { Name = "F1", Elevation = 0 });
                doc.Add(new Level(doc) { Name = "F2", Elevation = 10 });
                t.Commit();
            }
            return XcSettingInfo.ReLoad(doc, true);
        }

        [Fact]
        public void FloorsFollowTheLevelsWithTheStoreyHeightToTheNextLevel()
        {
            XcSettingInfo info = Settings(true);

            Assert.Equal("Tower", info.ProjectInfo.ProjectName);
            Assert.Equal(new[] { "F1", "F2", "F3" }, info.FloorSettings.Select(o => o.Name));
            Assert.Equal(new[] { 1, 2, 3 }, info.FloorSettings.Select(o => o.Num));
            // Each storey is the rise to the next level: F1 0 to F2 10 gives 10, F2 10 to F3 22
            // gives 12, and the top level has no next level, so 0.
            Assert.Equal(new[] { 10.0, 12.0, 0.0 }, info.FloorSettings.Select(o => o.Stroey));
            // The first floor's column shares the calculation object held by CalProperty rather
            // than a copy.
            Assert.Same(info.CalProperty.CalculatorProperty, info.FloorSettings[0].Column.CalculatorProperty);
        }

        [Fact]
        public void SavedSettingsAreReadBackFromTheProjectSettingFile()
        {
            XcSettingInfo info = Settings();
            info.ProjectInfo.Seismic = "一级抗震";
            info.Proportion.DrawingProportion = 50;
            info.Hook.Stirrup135 = new KeyValuePair<double, double>(11.9, 5);
            info.XcColumnStirrup.Add(new XcColumnStirrup { Number = 403, HNum = 4, BNum = 3, BelongTo = "自定义" });
            info.XcLapSettings.Add(new XcLapSetting { Group = "HRB400", Diameter = "12~25", WallColumnVerSizing = 9000 });
            info.XcNodeSetting.XcNodeSetItemInfos.Add(new XcNodeSetItemInfo { NodeName = "柱顶", JoinNumber = 2 });
            info.CalProperty.XcCalWall.LongBarLapMiss = "50%";

            // Saving then reading gives a new object, so every value checked below came from the
            // file.
            FileUtils.SaveProjectSettingJson(info);
            XcSettingInfo read = FileUtils.ReadProjectSettingJson();

            Assert.True(FileUtils.ProjectSettingFileIsExists());
            Assert.NotSame(info, read);
            Assert.Equal("一级抗震", read.ProjectInfo.Seismic);
            Assert.Equal(50, read.Proportion.DrawingProportion);
            Assert.Equal(new KeyValuePair<double, double>(11.9, 5), read.Hook.Stirrup135);
            Assert.Equal(new[] { 403 }, read.XcColumnStirrup.Select(s => s.Number));
            Assert.Equal("自定义", read.XcColumnStirrup[0].BelongTo);
            Assert.Equal(9000, read.XcLapSettings.Single().WallColumnVerSizing);
            Assert.Equal(2, read.XcNodeSetting.XcNodeSetItemInfos.Single(i => i.NodeName == "柱顶").JoinNumber);
            Assert.Equal(new[] { "F1", "F2" }, read.FloorSettings.Select(f => f.Name));
            Assert.Equal("50%", read.CalProperty.XcCalWall.LongBarLapMiss);
            // The templates read back are just the one named by ProjectInfo.Loss.
            Assert.Equal(new[] { read.ProjectInfo.Loss }, read.Loss.WasteTemplateSetting.Select(t => t.Name));
        }

        /// <summary>
        /// The masonry lengths keep the written forms their descriptions give (a multiple of the
        /// anchorage length, the spacing less the cover); an older file's plain numbers still load.
        /// </summary>
        [Fact]
        public void MasonryLengthsWrittenAsFormulasAreReadBack()
        {
            FileUtils.SaveProjectSettingJson(Settings());
            // The file's JSON is edited directly so values can be written in forms other than the
            // ones the settings types would save.
            JObject json = JObject.Parse(File.ReadAllText(FileUtils.ProjectSettingFile));
            JToken masonry = json["CalProperty"]["XcCalMasonryStr"];
            var read = new List<object>();
            // Two passes: first formula strings, then a float 0.0 and an integer 0 of the kind an
            // older file holds.
            foreach (JToken[] values in new[] { new JToken[] { "1.2*lae", "s-bhc" }, new JToken[] { 0.0, 0 } })
            {
                masonry["QllcroxjbnLe"] = values[0];
                masonry["GzfrscrupdisfU"] = values[1];
                // The numeric tokens are read back as the strings "0.0" and "0", keeping the form
                // written in the JSON.
                File.WriteAllText(FileUtils.ProjectSettingFile, json.ToString());
                XcCalMasonryStr cal = FileUtils.ReadProjectSettingJson().CalProperty.XcCalMasonryStr;
                read.Add(cal.QllcroxjbnLe);
                read.Add(cal.GzfrscrupdisfU);
            }
            Assert.Equal(new object[] { "1.2*lae", "s-bhc", "0.0", "0" }, read);
        }

        /// <summary>
        /// The settings window opens on a document with no saved file: it loads the document's
        /// settings (XcSettingInfo.Instance) and reads them, the project's wastage template and the
        /// calculation groups included.
        /// </summary>
        [Fact]
        public void OnOpeningBeforeAnySaveTheDocumentsSettingsAreLoadedAndRead()
        {
            // With no saved file, ReadProjectSettingJson returns the very instance that Instance
            // made, as the Same check shows.
            XcSettingInfo info = XcSettingInfo.Instance(new Document("Tower"));
            XcSettingInfo read = FileUtils.ReadProjectSettingJson();

            Assert.False(FileUtils.ProjectSettingFileIsExists());
            Assert.Same(info, read);
            // The template whose name matches ProjectInfo.Loss must have both of its setting
            // lists.
            TemplateSetting template = read.Loss.WasteTemplateSetting.Single(t => t.Name == read.ProjectInfo.Loss);
            Assert.NotNull(template.WasteSettings);
            Assert.NotNull(template.OtherWasteSettings);
            XcCalProperty cal = read.CalProperty;
            Assert.All(new object[] { cal.XcCalColumnAndWallColumn, cal.XcCalWall, cal.XcCalFramBeam, cal.XcCalNoFramBeam, cal.XcCalSlab,
                cal.XcCalBase, cal.XcCalBaseMainBeam, cal.XcCalBaseNextBeam, cal.XcCalConnectBeam, cal.XcCalMasonryStr }, Assert.NotNull);
        }

        [Fact]
        public void HookRowsEditedInTheGridGoBackToTheirHooks()
        {
            var hook = new XcHook();
            // A default hook gives five grid rows; the 135 degree stirrup row reads My 10 and Yl
            // 3.
            List<RebarHelper.HookSettings> rows = RebarHelper.ConvertHookSetting(hook);
            Assert.Equal(5, rows.Count);
            Assert.Contains(rows, r => r.Key == "箍筋135度" && r.My == 10 && r.Yl == 3);

            // The edited row is built from 4 and 12, and the hook reads back as the pair (12, 4),
            // so the pair's key takes the second constructor value.
            var edited = rows.Select(r => r.Key == "箍筋135度" ? new RebarHelper.HookSettings(4, 12, r.Key) : r).ToList();
            RebarHelper.ConvertHookSetting(hook, edited);

            Assert.Equal(new KeyValuePair<double, double>(12, 4), hook.Stirrup135);
            // Rows left unedited keep their hooks, so the 90 degree stirrup stays (7.5, 3.0).
            Assert.Equal(new KeyValuePair<double, double>(7.5, 3.0), hook.Stirrup90);
        }
    }
}
