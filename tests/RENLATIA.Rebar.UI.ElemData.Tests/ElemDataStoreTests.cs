using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using RENLATIA.Common.Revit;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.Count.Bll;
using RENLATIA.Rebar.UI.ElemData;
using RENLATIA.Rebar.UI.ElemData.Model;
using Xunit;

namespace RENLATIA.Rebar.UI.ElemData.Tests
{
    /// <summary>
    /// The element data that the windows read and write, kept in a model file's SQLite database
    /// (a temporary file here).
    /// </summary>
    public class ElemDataStoreTests : IDisposable
    {
        private readonly string dbPath = Path.Combine(Path.GetTempPath(), "renlatia-elemdata-" + Guid.NewGuid().ToString("N") + ".db3");
        private readonly XcSQLiteHelper helper;

        public ElemDataStoreTests()
        {
            helper = new XcSQLiteHelper(dbPath);
        }

        public void Dispose()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            File.Delete(dbPath);
        }

        [Fact]
        public void AdditionalInfoIsWrittenToAndReadFromTheModelFile()
        {
            helper.ExecuteNonQuery("CREATE TABLE AdditionalInfo (uniqueID TEXT, Info1 TEXT, Info2 TEXT, Info3 TEXT)");
            helper.ExecuteNonQuery("INSERT INTO AdditionalInfo VALUES ('a-1', '', '', '')");
            var bll = new XcAdditionalInfoBll(dbPath);

            Assert.Equal(1, bll.Update(new XcAdditionalInfo { UniqueId = "a-1", Info1 = "C30", Info2 = "二级", Info3 = "25" }));

            var info = bll.GetAdditionalInfo("a-1");
            Assert.Equal(new[] { "a-1", "C30", "二级", "25" }, new[] { info.UniqueId, info.Info1, info.Info2, info.Info3 });
            Assert.Null(bll.GetAdditionalInfo("a'1"));
            Assert.Equal(0, bll.Update(new XcAdditionalInfo { UniqueId = "none" }));
        }

        [Fact]
        public void SlabDataIsReadBackIntoItsModel()
        {
            helper.ExecuteNonQuery("CREATE TABLE rebar_slab_info (ElemId INTEGER, Name TEXT, Cover INTEGER, XTempRebar TEXT)");
            helper.ExecuteNonQuery("INSERT INTO rebar_slab_info VALUES (7, 'B1', 15, 'C8@200')");

            var slab = (XcUISlab)new XcSlabInfoDal(dbPath).GetModel(7);

            Assert.Equal(new object[] { 7, "B1", 15, "C8@200" }, new object[] { slab.ElemId, slab.Name, slab.Cover, slab.XTempRebar });
            Assert.Null(new XcSlabInfoDal(dbPath).GetModel(8));
        }

        [Fact]
        public void SelectionAddsOnlyElementsNotYetStored()
        {
            helper.ExecuteNonQuery("CREATE TABLE rebar_base_info (ElemId INTEGER, Checked INTEGER)");
            helper.ExecuteNonQuery("INSERT INTO rebar_base_info VALUES (1, 0)");

            new XcSlabInfoDal(dbPath).InsertSelectID(new List<int> { 1, 2, 3 });

            var rows = helper.ExecuteDataTable("SELECT ElemId, Checked FROM rebar_base_info ORDER BY ElemId").Rows.Cast<DataRow>()
                .Select(r => Convert.ToInt32(r[0]) + ":" + Convert.ToInt32(r[1]));
            Assert.Equal(new[] { "1:0", "2:1", "3:1" }, rows);
        }

        [Fact]
        public void BusinessLayerRunsStatementsOnItsOwnModelFile()
        {
            helper.ExecuteNonQuery("CREATE TABLE rebar_wall_info (ElemId INTEGER)");
            var bll = new XcSlabInfoBll(dbPath);

            var statements = Enumerable.Range(1, 1001).Select(i => $"INSERT INTO rebar_wall_info VALUES ({i})").ToList();
            Assert.Equal(1, bll.ExecuteSqlTran(statements));

            Assert.Equal(1001L, Convert.ToInt64(bll.GetScalar("SELECT count(*) FROM rebar_wall_info")));
            Assert.Equal(0, bll.ExecuteSqlTran(new List<string> { "INSERT INTO no_such_table VALUES (1)" }));
        }

        [Fact]
        public void ColumnDataIsSavedReadBackAndItsBarLayoutUpdated()
        {
            helper.ExecuteNonQuery("CREATE TABLE rebar_column_info (ElemId INTEGER, MainBar TEXT, Stirrup TEXT, LongitudinalBarAdjustedUp TEXT, LongitudinalBarAdjustedBelow TEXT, " +
                "AnchoringOfReinforcingSteel TEXT, LapSettings TEXT, SpecialConstruction TEXT, ConstructionLabel TEXT, Stirrup2 TEXT, Stirrup3 TEXT, Stirrup4 TEXT, Stirrup5 TEXT, VerRebar TEXT)");
            var column = new XcUIBaseColumn { ElemId = 11, MainBar = "12C20", Stirrup = "A8@100/200", Stirrup3 = "A10@100" };

            Assert.Equal(1, new XcColumnDal(dbPath).Insert(new List<XcUIBaseElem> { column }));
            var read = (XcUIBaseColumn)new XcColumnDal(dbPath).GetModel(11);
            Assert.Equal(new[] { "12C20", "A8@100/200", "A10@100", null }, new[] { read.MainBar, read.Stirrup, read.Stirrup3, read.Stirrup2 });

            column.RebarJson = "{\"Bars\":12}";
            Assert.Equal(1, new XcColumnInfoBll(dbPath).UpdateRebarJson(column));
            Assert.Equal("{\"Bars\":12}", helper.ExecuteScalar("SELECT VerRebar FROM rebar_column_info WHERE ElemId = 11"));
        }

        [Fact]
        public void BeamStirrupsFromTheHoopingListAndWebBarsAreSaved()
        {
            helper.ExecuteNonQuery("CREATE TABLE rebar_beam_info (ElemId INTEGER, Stirrup TEXT, BendingWeb TEXT, TorsionalReinforcement TEXT)");
            helper.ExecuteNonQuery("INSERT INTO rebar_beam_info (ElemId) VALUES (21), (22)");
            var dal = new XcBeamInfoDal(dbPath);

            Assert.Equal(1, dal.UpdateStirrup(new List<XcBeamHoopingRebarInfo> { new XcBeamHoopingRebarInfo { Id = 22, HoopingInfo = "A8@100/200(2)" } }));
            Assert.Equal(1, dal.UpdateWebRebar(new List<XcUIBaseBeam> { new XcUIBaseBeam { ElemId = 21, BendingWeb = "G4C12", TorsionalReinforcement = "N2C14" } }));

            var rows = helper.ExecuteDataTable("SELECT ElemId, Stirrup, BendingWeb, TorsionalReinforcement FROM rebar_beam_info ORDER BY ElemId").Rows.Cast<DataRow>()
                .Select(r => string.Join("|", r.ItemArray));
            Assert.Equal(new[] { "21||G4C12|N2C14", "22|A8@100/200(2)||" }, rows);
        }

        [Fact]
        public void HostQuantitiesOfEveryHostGoIntoTheModelFile()
        {
            helper.ExecuteNonQuery("CREATE TABLE HostProperty (ID,构件类型,构件名称,构件ID,构件长度,构件高度,构件厚度,钢筋工程量,大芯模钢筋长度,大芯模钢筋规格,大芯模钢筋面积,大芯模钢筋根数,大芯模钢筋单位," +
                "面筋长度,面筋规格,面筋面积,面筋根数,面筋单位,异型长度,异型规格,异型面积,异型根数,异型单位,基础长度,基础规格,基础面积,基础根数,基础单位,板负筋根数,板负筋长度,板负筋规格,板负筋面积,板负筋单位," +
                "混凝土工程量,混凝土直径,模板工程量,构件用量工程量,标高,底部相对标高,所在楼层,二维坐标系构件长度系数)");
            var hosts = new List<XcHost>
            {
                new XcHost { m_ID = 1, m_strElementType = "墙", m_iElementID = 301, m_Spec_large = "C12" },
                new XcHost { m_ID = 2, m_strElementType = "板", m_iElementID = 302, m_FloorName = "F2" }
            };

            Assert.Equal(2, new XcHostBll(dbPath).Insert(hosts));

            var rows = helper.ExecuteDataTable("SELECT 构件ID, 构件类型, 大芯模钢筋规格, 板负筋规格, 所在楼层 FROM HostProperty ORDER BY ID").Rows.Cast<DataRow>()
                .Select(r => string.Join("|", r.ItemArray));
            Assert.Equal(new[] { "301|墙|C12|C12|", "302|板|||F2" }, rows);
        }
    }
}
