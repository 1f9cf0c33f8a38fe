using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.DB;
using RENLATIA.Common.Utility;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.BLL;
using RENLATIA.Rebar.UI.ElemData.Bll;
using RENLATIA.Rebar.UI.ElemData.Model.HorseSettings;
using RENLATIA.Rebar.UI.FenleVio;
using RENLATIA.Rebar.UI.Model.DataModel;
using Xunit;

namespace RENLATIA.Rebar.UI.Tests
{
    /// <summary>
    /// What the settings windows hand on when confirmed, below the windows.
    /// </summary>
    public class SettingsWindowsRulesTests
    {
        [Fact]
        public void SlabSpreadTextIsAllSpreadOrTheSingleSpreadText()
        {
            var model = new SlabSpreadRebarModel { AllSpreadProperty = (int)SlabSpreadRebarModel.SingleSpreadSetting.AllSpread, SingleSpreadProperty = "L宽" };
            model.AllSpreadPropertySetText();
            Assert.Equal("全部横跨", model.TextValue);

            model.AllSpreadProperty = (int)SlabSpreadRebarModel.SingleSpreadSetting.SingleSpread;
            model.AllSpreadPropertySetText();
            Assert.Equal("L宽", model.TextValue);
        }

        [Fact]
        public void TopBarOrderBecomesTheRowValueWithSectionsInPositionOrder()
        {
            var model = new BeamUpSortModel("梁", "上部钢筋排序", null);
            model.BeamUpSortSettingList.Add(new BeamUpSortSetting
            {
                LogRebarNumber = "1",
                UpSortCutingSettings = new List<UpSortCutingSetting>
                {
                    new UpSortCutingSetting { SectionPosition = 2, SectionOrder = 3 },
                    new UpSortCutingSetting { SectionPosition = 1, SectionOrder = 1 },
                },
            });
            model.BeamUpSortSettingList.Add(new BeamUpSortSetting { LogRebarNumber = "2" });

            model.GetUpBeamOrderString();

            Assert.Equal("1:1,3;2:", model.Value);
        }

        [Fact]
        public void HorseBarSettingIsKeptPerElementAndASecondSaveReplacesIt()
        {
            var oldConnection = SqliteHelper.ConnectionString;
            var dbPath = Path.Combine(Path.GetTempPath(), "renlatia-horse-" + Guid.NewGuid().ToString("N") + ".db3");
            SqliteHelper.ConnectionString = "Data Source=" + dbPath;
            try
            {
                var worker = new ElemBLL();
                worker.UpdateOrInsertSpecialParam("SlabHorse", new HorseSettings { ElemID = 7, TopString = "200" }, 7);
                worker.UpdateOrInsertSpecialParam("SlabHorse", new HorseSettingsII { ElemID = 7, TopString = "250", TopMessage = "II" }, 7);
                worker.UpdateOrInsertSpecialParam("SlabHorse", new HorseSettings { ElemID = 8, TopString = "300" }, 8);

                var rows = new XcSQLiteHelper(null).ExecuteDataTable("SELECT ElemId, Param FROM SlabHorse ORDER BY ElemId").Rows;
                Assert.Equal(2, rows.Count);
                var kept = Newtonsoft.Json.JsonConvert.DeserializeObject<HorseSettingsII>((string)rows[0]["Param"]);
                Assert.Equal("250", kept.TopString);
                Assert.Equal("II", kept.TopMessage);
            }
            finally
            {
                SqliteHelper.ConnectionString = oldConnection;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                File.Delete(dbPath);
            }
        }

        [Fact]
        public void PlanDirectionMeetsTheColumnAxisAtItsFootAndASlopedOneDoesNot()
        {
            var top = new XYZ(0, 0, 10);
            var foot = new XYZ(0, 0, 0);

            var plan = new XYZ(3, 4, 0);
            Assert.True(Math.Round(plan.Normalize().CrossPoint(top, foot, plan).GetLength(), 6).IsZero());

            var sloped = new XYZ(0, 3, 4);
            Assert.False(Math.Round(sloped.Normalize().CrossPoint(top, foot, plan).GetLength(), 6).IsZero());
        }

        [Fact]
        public void TickedNodesAreGroupedByTheTypeOfTheirElements()
        {
            var doc = new Document("Tower");
            var typeA = new ElementId(501);
            var typeB = new ElementId(502);
            Element a1, a2, b1;
            using (var t = new Transaction(doc, "columns"))
            {
                t.Start();
                a1 = doc.Add(new FamilyInstance(doc));
                a2 = doc.Add(new FamilyInstance(doc));
                b1 = doc.Add(new FamilyInstance(doc));
                t.Commit();
            }
            a1.ChangeTypeId(typeA);
            a2.ChangeTypeId(typeA);
            b1.ChangeTypeId(typeB);
            var oldApp = WpfProperties.TheAppliction;
            WpfProperties.TheAppliction = new Autodesk.Revit.UI.UIApplication(null) { ActiveUIDocument = new Autodesk.Revit.UI.UIDocument(doc) };
            try
            {
                var nodes = new List<XcElemNode>
                {
                    new XcElemNode { Id = a1.Id.IntegerValue, IsChecked = true },
                    new XcElemNode { Id = a2.Id.IntegerValue, IsChecked = true },
                    new XcElemNode { Id = b1.Id.IntegerValue, IsChecked = false },
                };
                Assert.Single(XcElemNodeBLL.GetTypeByType(nodes));

                nodes[2].IsChecked = true;
                Assert.Equal(new[] { a1.Id.IntegerValue, b1.Id.IntegerValue }, XcElemNodeBLL.GetTypeByType(nodes).ConvertAll(n => n.Id));
            }
            finally
            {
                WpfProperties.TheAppliction = oldApp;
            }
        }
    }
}
