using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common.Helper;
using RENLATIA.Common.Revit;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.Count.Bll;
using Xunit;

namespace RENLATIA.Rebar.UI.ElemData.Tests
{
    /// <summary>
    /// A document's element-data database: made beside the model file with its tables on first
    /// use, bar and host rows recorded there, and bar rows deleted again.
    /// </summary>
    public class DocumentDatabaseTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "renlatia-doc-" + Guid.NewGuid().ToString("N"));
        private readonly string connection;

        public DocumentDatabaseTests()
        {
            Directory.CreateDirectory(folder);
            connection = XcRevitGlobleData.GetDBConnectString(new Document("Tower") { PathName = Path.Combine(folder, "Tower.rvt") });
        }

        public void Dispose()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Directory.Delete(folder, true);
        }

        private static RalvoZaDB Row(int host, string name, string uniqueId) =>
            new RalvoZaDB { HostId = host, HostName = "Q" + host, RebarName = name, RebarDiameter = 12, RebarUniqeId = uniqueId, RebarCount = 5 };

        private string[] Rows() => new RalvoZaBll(connection).GetAllRebars().OrderBy(r => r.RebarUniqeId).Select(r => r.HostId + "|" + r.RebarName + "|" + r.RebarUniqeId).ToArray();

        [Fact]
        public void BarAndHostRowsGoIntoTheDatabaseBesideTheModel()
        {
            Assert.Equal(2, new RalvoZaBll(connection).Insert(null, new List<RalvoZaDB> { Row(301, "水平筋", "b-1"), Row(302, "竖向筋", "b-2") }));
            Assert.Equal(1, new XcHostBll(connection).Insert(new List<XcHost> { new XcHost { m_ID = 1, m_strElementType = "墙", m_iElementID = 301 } }));

            Assert.True(File.Exists(Path.Combine(folder, "Tower.db3")));
            Assert.Equal(new[] { "301|水平筋|b-1", "302|竖向筋|b-2" }, Rows());
            var read = new RalvoZaBll(connection).GetReportRebarData().Single(r => r.RebarUniqeId == "b-1");
            Assert.Equal(new object[] { "Q301", 12.0, 5 }, new object[] { read.HostName, read.RebarDiameter, read.RebarCount });
            Assert.Equal("301", new XcSQLiteHelper(connection).ExecuteScalar("SELECT 构件ID FROM HostProperty") + "");
        }

        [Fact]
        public void RowsAreReplacedByHostAndDeletedByBarUniqueId()
        {
            var bll = new RalvoZaBll(connection);
            bll.Insert(null, new List<RalvoZaDB> { Row(301, "水平筋", "b-1"), Row(301, "拉筋", "b-2"), Row(302, "竖向筋", "b-3") });

            // Saving host 301 again replaces its rows, and leaves the other host's.
            Assert.Equal(4, bll.Insert(new List<XcDelRebarDataModel> { new XcDelRebarDataModel { HostID = 301 } }, null));
            Assert.Equal(new[] { "302|竖向筋|b-3" }, Rows());

            bll.Insert(null, new List<RalvoZaDB> { Row(303, "竖向筋", "b-4"), Row(303, "竖向筋", "b-44") });
            Assert.Equal(2, bll.DeleteByRebarUniqueId(new List<string> { "b-3", "b-4" }));
            Assert.Equal(new[] { "303|竖向筋|b-44" }, Rows());
            Assert.Equal(0, bll.DeleteByRebarId(new List<int> { 7 }));
        }
    }
}
