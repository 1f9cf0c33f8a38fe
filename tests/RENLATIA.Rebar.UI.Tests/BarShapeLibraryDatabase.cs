using System;
using System.IO;
using RENLATIA.Common;
using SqlSugar;

namespace RENLATIA.Rebar.UI.Tests
{
    /// <summary>
    /// Points DBSugar at a new database in the temporary folder for one test, and back after it.
    /// </summary>
    public abstract class BarShapeLibraryDatabase : IDisposable
    {
        private readonly string dbPath = Path.Combine(Path.GetTempPath(), "renlatia-sugar-" + Guid.NewGuid().ToString("N") + ".db3");
        private readonly SqlSugarClient oldDb = DBSugar._db;

        protected BarShapeLibraryDatabase()
        {
            DBSugar._db = new SqlSugarClient(new ConnectionConfig { ConnectionString = "Data Source=" + dbPath, DbType = DbType.Sqlite, IsAutoCloseConnection = true });
        }

        public void Dispose()
        {
            DBSugar._db = oldDb;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            File.Delete(dbPath);
        }
    }
}
