/*
 * Tests the element-data layer against a SQLite file in the temporary folder. XcSQLiteHelper
 * creates the tables and seeds the rows each test needs. XcSlabInfoBll, and XcContext through its
 * static connection string, then run statements on that file, and the helper reads the result
 * back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENLATIA.Common.Model;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.UI.ElemData;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.UI.ElemData.Sqlite3;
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
        /// A unique file name per instance. xUnit creates one instance per test, so no test sees
        /// another's tables.
        /// </summary>
        private readonly string dbPath = Path.Combine(Path.GetTempPath(), "renlatia-elemdata-" + Guid.NewGuid().ToString("N") + ".db3");
        private readonly XcSQLiteHelper helper;

        public ElemDataStoreTests()
        {
            helper = new XcSQLiteHelper(dbPath);
        }

        public void Dispose()
        {
            // Collecting first lets connection objects still awaiting finalization release the
            // file before it is deleted.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            File.Delete(dbPath);
        }

        [Fact]
        public void BusinessLayerRunsStatementsOnItsOwnModelFile()
        {
            helper.ExecuteNonQuery("CREATE TABLE rebar_wall_info (ElemId INTEGER)");
            var bll = new XcSlabInfoBll(dbPath);

            // 1001 single-row inserts, all run in one transaction.
            var statements = Enumerable.Range(1, 1001).Select(i => $"INSERT INTO rebar_wall_info VALUES ({i})").ToList();
            // ExecuteSqlTran returns 1 when every statement succeeds. A failing statement makes it
            // return 0, as the next check shows.
            Assert.Equal(1, bll.ExecuteSqlTran(statements));

            // count(*) comes back boxed, so it is converted before comparing.
            Assert.Equal(1001L, Convert.ToInt64(bll.GetScalar("SELECT count(*) FROM rebar_wall_info")));
            Assert.Equal(0, bll.ExecuteSqlTran(new List<string> { "INSERT INTO no_such_table VALUES (1)" }));
        }

        /// <summary>A bridge element row; the context takes its table from the type's name.</summary>
        private class XcUIBridgeColumn : XcUIBaseElem { }

        [Fact]
        public void DeleteAfterSetRemovesTheBridgeRowAndItsBars()
        {
            helper.ExecuteNonQuery("CREATE TABLE RebarInfo (ElemId INTEGER, SqlName TEXT)");
            // XcContext reads its file from this static field, so each test sets it before making
            // a context.
            XcContext._connStr = dbPath;
            var context = new XcContext();
            var column = new XcUIBridgeColumn { ElemId = 7 };
            // Set comes before Add here; the context takes the table name from the row's type.
            context.Set(column);
            int id = context.Add(column);
            // The bar row links the returned id to the type name. Delete removes it along with the
            // bridge row.
            helper.ExecuteNonQuery($"INSERT INTO RebarInfo VALUES ({id}, 'XcUIBridgeColumn')");

            Assert.Equal(1, context.Delete(id));
            Assert.Null(context.Select("XcUIBridgeColumn", id));
            Assert.Equal(0L, Convert.ToInt64(helper.ExecuteScalar("SELECT count(*) FROM RebarInfo")));
        }

        [Fact]
        public void UpdatingAColumnBarGroupRemovesItsLongBarRows()
        {
            helper.ExecuteNonQuery("CREATE TABLE CColumnInfoBg (Id INTEGER PRIMARY KEY, ElemId, Name, NumberName, Cover, CalSetting, NodeSetting, LapSetting)");
            helper.ExecuteNonQuery("CREATE TABLE XcLongBarInfo (Id INTEGER PRIMARY KEY)");
            helper.ExecuteNonQuery("INSERT INTO XcLongBarInfo VALUES (1), (2), (3)");
            XcContext._connStr = dbPath;
            var context = new XcContext();
            context.Set(new XcUIBridgeColumn());
            var group = new CColumnInfoBg { Id = 5 };
            group.AllLongBarInfos.Add(new XcLongBarInfo { Id = 1 });
            group.AllLongBarInfos.Add(new XcLongBarInfo { Id = 2 });
            // A stirrup's id names no long bar row.
            group.AllStirrupInfos.Add(new XcStirrupInfo { Id = 3 });

            // Update deletes the XcLongBarInfo rows whose ids are in AllLongBarInfos (1 and 2) and
            // leaves row 3.
            context.Update(group);

            Assert.Equal("3", helper.ExecuteScalar("SELECT group_concat(Id) FROM XcLongBarInfo") + "");
        }
    }
}
