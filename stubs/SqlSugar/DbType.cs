// Stand-in of SqlSugar's DbType (the SqlSugar ORM is not served): the database kinds a
// connection names; this replacement works on SQLite alone.
namespace SqlSugar
{
    public enum DbType
    {
        Sqlite = 2
    }
}
