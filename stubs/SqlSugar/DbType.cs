// Stand-in of SqlSugar's DbType (the SqlSugar ORM is not served): the database kinds a
// connection names; this replacement works on SQLite alone.
namespace SqlSugar
{
    public enum DbType
    {
        MySql = 0,
        SqlServer = 1,
        Sqlite = 2,
        Oracle = 3,
        PostgreSQL = 4
    }
}
