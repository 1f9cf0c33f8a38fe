using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.UI.ElemData;
using Xunit;

namespace RENLATIA.Rebar.UI.ElemData.Tests
{
    /// <summary>
    /// The statements the element-data layer runs on a model file's SQLite database in one
    /// transaction (a temporary file here).
    /// </summary>
    public class ElemDataStoreTests : IDisposable
    {
        /// <summary>
        /// A new file for each test instance, so tests never share a database.
        /// </summary>
        private readonly string dbPath = Path.Combine(Path.GetTempPath(), "renlatia-elemdata-" + Guid.NewGuid().ToString("N") + ".db3");
        private readonly XcSQLiteHelper helper;

        public ElemDataStoreTests()
        {
            helper = new XcSQLiteHelper(dbPath);
        }

        public void Dispose()
        {
            // Lets connections left to finalizers release the file; deleting a file still open
            // fails on Windows.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            File.Delete(dbPath);
        }

        [Fact]
        public void BusinessLayerRunsStatementsOnItsOwnModelFile()
        {
            helper.ExecuteNonQuery("CREATE TABLE rebar_wall_info (ElemId INTEGER)");
            var bll = new XcSlabInfoBll(dbPath);

            var statements = Enumerable.Range(1, 1001).Select(i => $"INSERT INTO rebar_wall_info VALUES ({i})").ToList();
            // 1 means every statement committed. Failure gives 0, as at 463.
            Assert.Equal(1, bll.ExecuteSqlTran(statements));

            Assert.Equal(1001L, Convert.ToInt64(bll.GetScalar("SELECT count(*) FROM rebar_wall_info")));
            Assert.Equal(0, bll.ExecuteSqlTran(new List<string> { "INSERT INTO no_such_table VALUES (1)" }));
        }
    }
}
