/*
 * Changes one column of the row whose ElemId matches, in the database named by
 * SqliteHelper.ConnectionString.
 */
using RENLATIA.DBHelper;

namespace RENLATIA.Common.Utils
{
    /// <summary>
    /// 构件数据表（SqliteHelper.ConnectionString 所指的数据库）的读写
    /// </summary>
    public class SQLite
    {
        /// <summary>
        /// 把构件（ElemId）一行的一列改为 value，返回受影响的行数
        /// </summary>
        public int UpdateData(string tableName, string columnName, string elemId, string value)
        {
            // The two ? placeholders are bound by position, value first and then elemId; the
            // result is 0 when no row has that ElemId.
            string sql = $"UPDATE [{tableName}] SET [{columnName}] = ? WHERE ElemId = ?";
            return SqliteHelper.ExecuteNonQuery(sql, SqliteHelper.GetSqliteParameters(value, elemId));
        }
    }
}
