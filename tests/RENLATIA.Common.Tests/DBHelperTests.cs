/*
 * Tests the database helpers against a fresh SQLite file for each test, holding one log table
 * built in the constructor with an autoincrement Id, ElemId, State and a Processed flag defaulting
 * to 0. Count reads that table's row total for the assertions, and Dispose runs pending finalizers
 * before deleting the file. The tests cover rollback of a failed batch, parameters keeping quotes
 * as data, the helper with a static connection string, and writing back a fetched row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using RENLATIA.DBHelper;
using Xunit;

namespace RENLATIA.Common.Tests
{
    /// <summary>
    /// The RENLATIA.DBHelper layer on a temporary SQLite file.
    /// </summary>
    public class DBHelperTests : IDisposable
    {
        private readonly string dbPath = Path.Combine(Path.GetTempPath(), "renlatia-" + Guid.NewGuid().ToString("N") + ".db3");
        private readonly XcSQLiteHelper helper;

        public DBHelperTests()
        {
            helper = new XcSQLiteHelper(dbPath);
            helper.ExecuteNonQuery("CREATE TABLE T_XcProgramlog (Id INTEGER PRIMARY KEY AUTOINCREMENT, ElemId TEXT, State TEXT, Processed INTEGER DEFAULT 0)");
        }

        public void Dispose()
        {
            // Finalizers run first, so any connection object left for finalization is finalized
            // before the file is deleted.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            File.Delete(dbPath);
        }

        private long Count() => Convert.ToInt64(helper.ExecuteScalar("SELECT count(*) FROM T_XcProgramlog"));

        [Fact]
        public void FailedTransactionWritesNothing()
        {
            var ok = DBHelper.DBHelper.MakeInParam("@ElemId", "1", "@State", "未处理");
            var lst = new List<XcSqlAndParameter>
            {
                new XcSqlAndParameter(SQL.GenerateBpFiller("T_XcProgramlog", ok), ok),
                new XcSqlAndParameter("INSERT INTO NoSuchTable (A) VALUES (1)", null)
            };

            // The second statement names a missing table, so the batch returns 0 and the first
            // insert is rolled back.
            Assert.Equal(0, helper.ExecuteSqlTransLstModel(lst));
            Assert.Equal(0L, Count());
            // This helper throws on the same batch rather than returning 0, and again leaves no
            // row.
            Assert.Throws<System.Data.SQLite.SQLiteException>(() => SqlHelper.ExecuteSqlTran(lst, dbPath));
            Assert.Equal(0L, Count());

            lst.RemoveAt(1);
            // With the failing statement removed, the same list commits its one insert.
            Assert.Equal(1, helper.ExecuteSqlTransLstModel(lst));
            Assert.Equal(1L, Count());
        }

        [Fact]
        public void ParametersKeepQuotesSafe()
        {
            // Quotes, a closing parenthesis and a second statement, all to be stored as plain
            // data.
            const string text = "a'b\"); DROP TABLE T_XcProgramlog; --";
            var parameters = DBHelper.DBHelper.MakeInParam("@ElemId", text, "@State", "未处理");
            int id = helper.InsertDataBySql(SQL.GenerateBpFiller("T_XcProgramlog", parameters), parameters);

            var update = DBHelper.DBHelper.MakeParam("@State", "x'y");
            Assert.Equal(1, helper.ExecuteNonQuery(SQL.GenerateUpdateBpFiller("T_XcProgramlog", update, $"WHERE Id = {id}", true), update));

            DataTable table = helper.ExecuteDataTable(SQL.GenerateBpImpl("T_XcProgramlog", new string[0], new string[0], "Id= " + id));
            // The value comes back unchanged and the table still exists, so it was bound as a
            // parameter rather than spliced into the SQL.
            Assert.Equal(text, table.Rows[0]["ElemId"]);
            Assert.Equal("x'y", table.Rows[0]["State"]);
        }

        [Fact]
        public void OldStyleDalRunsOneStatementWithEachParameterSet()
        {
            // The connection string is static, so every SqliteHelper call below uses this file.
            SqliteHelper.ConnectionString = "Data Source=" + dbPath;
            var lst = new List<XcSqlAndParameter>
            {
                new XcSqlAndParameter { SqlStr = "insert into T_XcProgramlog (ElemId, State) values (?, ?)", ParameterList = SqliteHelper.GetSqliteParameters("1", "it's") },
                new XcSqlAndParameter { ParameterList = SqliteHelper.GetSqliteParameters("2", null) }
            };

            // The second item has no statement of its own and runs the first one with its
            // parameters, so two rows go in; its null State is stored as NULL.
            Assert.Equal(2, SqliteHelper.ExecuteSql(lst));
            Assert.Equal("it's", SqliteHelper.ExecuteScalar<string>("select State from T_XcProgramlog where ElemId = '1'"));
            Assert.Null(SqliteHelper.ExecuteScalar<string>("select State from T_XcProgramlog where ElemId = '2'"));
        }

        [Fact]
        public void LogWindowMarksARecordProcessed()
        {
            helper.ExecuteSqlTranLstStr(new List<string> { "INSERT INTO T_XcProgramlog (ElemId, State) VALUES ('7', '未处理')" });
            var ds = helper.GetListBySql("select * from T_XcProgramlog");
            int id = Convert.ToInt32(ds.Tables[0].Rows[0]["Id"]);

            var row = helper.GetRecordByID(id);
            row["Processed"] = 1;
            // The row fetched by Id is written back with Processed changed, touching one row.
            Assert.Equal(1, helper.Update(row));

            // SQLite returns integers as Int64, hence 1L.
            Assert.Equal(1L, helper.ExecuteScalar("select Processed from T_XcProgramlog where Id = @id", new System.Data.SQLite.SQLiteParameter("@id", id)));
        }
    }
}
