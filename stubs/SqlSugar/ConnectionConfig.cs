// Stand-in of SqlSugar's ConnectionConfig (the SqlSugar ORM is not served): where the database
// is and how connections are kept.
namespace SqlSugar
{
    public class ConnectionConfig
    {
        /// <summary>The SQLite connection string, e.g. "Data Source=RENLATIA.db3".</summary>
        public string ConnectionString { get; set; }

        public DbType DbType { get; set; } = DbType.Sqlite;

        /// <summary>Each command opens its own connection and closes it when done.</summary>
        public bool IsAutoCloseConnection { get; set; } = true;
    }
}
