/*
 * Runs SQL against a given connection string and keeps the text of the last statement prepared, so
 * that callers can read it through SqlCmd after a failure. The transactional ExecuteSqlTran is the
 * core: the list overloads here, in SqliteHelper and in XcSQLiteHelper feed it
 * statement-and-parameter items, and it either commits all of them or rolls back and rethrows.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace RENLATIA.DBHelper
{
    /// <summary>
    /// 按连接字符串执行SQL；出错时抛出异常，调用方记录 SqlCmd 的语句
    /// </summary>
    public static class SqlHelper
    {
        /// <summary>
        /// One static value for all callers; XcSQLiteHelper.CreateCommand and ExecuteSqlTran set it
        /// before each statement runs, so after an exception it holds the statement that failed.
        /// </summary>
        internal static string LastSql;

        /// <summary>
        /// 最近执行的命令（只带语句）
        /// </summary>
        public static SQLiteCommand SqlCmd => new SQLiteCommand(LastSql);

        public static DataTable GetDataTable(string sql, string connStr)
        {
            return new XcSQLiteHelper(connStr).ExecuteDataTable(sql);
        }

        public static object GetScalar(string sql, string connStr)
        {
            return new XcSQLiteHelper(connStr).ExecuteScalar(sql);
        }

        /// <summary>
        /// 把列表按 size 个一组分开
        /// </summary>
        public static List<List<T>> SplitIntoParts<T>(List<T> list, int size)
        {
            List<List<T>> parts = new List<List<T>>();
            // Size must be at least 1; a list of 5 with size 2 gives parts of 2, 2 and 1, the last
            // part taking what remains.
            for (int i = 0; i < list.Count; i += size)
            {
                parts.Add(list.GetRange(i, System.Math.Min(size, list.Count - i)));
            }
            return parts;
        }

        public static int ExecuteSqlTran(List<string> lstSql, string connStr)
        {
            // Each statement is wrapped without parameters.
            return ExecuteSqlTran(lstSql.Select(sql => new XcSqlAndParameter(sql, null)).ToList(), connStr);
        }

        /// <summary>
        /// 在一个事务中执行多条语句（空语句跳过），返回受影响的行数；出错时回滚并抛出异常
        /// </summary>
        public static int ExecuteSqlTran(List<XcSqlAndParameter> lstXcSqlAndParams, string connStr)
        {
            // A null connStr falls back to SqliteHelper.ConnectionString, and a plain file path is
            // turned into a connection string.
            using (SQLiteConnection conn = new SQLiteConnection(XcSQLiteHelper.ToConnectionString(connStr ?? SqliteHelper.ConnectionString)))
            {
                conn.Open();
                using (SQLiteTransaction trans = conn.BeginTransaction())
                using (SQLiteCommand cmd = new SQLiteCommand(conn))
                {
                    cmd.Transaction = trans;
                    try
                    {
                        int count = 0;
                        foreach (XcSqlAndParameter item in lstXcSqlAndParams)
                        {
                            // Blank statements are skipped and add nothing to the count.
                            if (string.IsNullOrWhiteSpace(item.Sql))
                            {
                                continue;
                            }
                            cmd.CommandText = LastSql = item.Sql;
                            // One command is reused for all statements, so the parameters are
                            // cleared to keep those of an earlier statement from being sent with
                            // the next one.
                            cmd.Parameters.Clear();
                            if (item.Parameters != null)
                            {
                                cmd.Parameters.AddRange(item.Parameters);
                            }
                            // The rows affected by each statement are summed, so two updates of 3
                            // and 2 rows return 5.
                            count += cmd.ExecuteNonQuery();
                        }
                        trans.Commit();
                        return count;
                    }
                    catch
                    {
                        // On any failure nothing from the list is kept, and the exception goes on
                        // to the caller unchanged.
                        trans.Rollback();
                        throw;
                    }
                }
            }
        }
    }
}
