using RENLATIA.DBHelper;
using SqlSugar;

namespace RENLATIA.Common
{
    /// <summary>
    /// Database access of the bar-shape library through SqlSugar: one table per entity class,
    /// made on first use.
    /// </summary>
    public static class DBSugar
    {
        /// <summary>
        /// Client on the project's database (SqliteHelper.ConnectionString, by default RENLATIA.db3
        /// beside the program).
        /// </summary>
        public static SqlSugarClient _db = new SqlSugarClient(new ConnectionConfig
        {
            ConnectionString = SqliteHelper.ConnectionString,
            DbType = DbType.Sqlite,
            IsAutoCloseConnection = true
        });
    }
}
