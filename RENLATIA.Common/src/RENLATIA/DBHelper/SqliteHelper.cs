/*
 * Runs SQL against one current SQLite database whose connection string is held statically, with
 * parameters bound by position to ? placeholders. Each static call opens its own connection
 * through XcSQLiteHelper, and the methods that take several statements go through
 * SqlHelper.ExecuteSqlTran for a single transaction. The methods differ in how failures show: some
 * throw, while others turn an exception into 0 or false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;

namespace RENLATIA.DBHelper
{
    /// <summary>
    /// 旧式DAL的基类：在当前数据库（ConnectionString）上执行SQL，参数按“?”的顺序给出
    /// </summary>
    public class SqliteHelper
    {
        /// <summary>
        /// 当前数据库的连接字符串，默认为程序目录下的 RENLATIA.db3
        /// </summary>
        public static string ConnectionString { get; set; } = "Data Source=" +
            Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "RENLATIA.db3");

        private string _connStr;

        /// <summary>
        /// 本DAL的连接字符串，未设时为 ConnectionString
        /// </summary>
        public string connStr
        {
            // Setting null restores the fallback to the static ConnectionString; the static
            // methods of this class use ConnectionString, not this value.
            get { return this._connStr ?? ConnectionString; }
            set { this._connStr = value; }
        }

        /// <summary>
        /// 按顺序为“?”占位符构造参数
        /// </summary>
        public static IDataParameter[] GetSqliteParameters(params object[] values)
        {
            // The parameters have no names, so their order must match the ? placeholders; null
            // becomes DBNull and is stored as NULL.
            return values.Select(v => (IDataParameter)new SQLiteParameter { Value = v ?? DBNull.Value }).ToArray();
        }

        /// <summary>
        /// 同一语句（取自最近一个带语句的项）依次用每项的参数执行，一个事务；返回受影响的行数，出错时回滚并返回0
        /// </summary>
        public static int ExecuteSql(List<XcSqlAndParameter> lstSqlAndParameter)
        {
            string sql = null;
            List<XcSqlAndParameter> items = new List<XcSqlAndParameter>();
            foreach (XcSqlAndParameter item in lstSqlAndParameter)
            {
                // A blank SqlStr reuses the previous statement: items ("INSERT ...", p1), ("",
                // p2), ("", p3) run the INSERT three times, and blank items before any statement
                // stay null and are skipped.
                sql = string.IsNullOrWhiteSpace(item.SqlStr) ? sql : item.SqlStr;
                items.Add(new XcSqlAndParameter(sql, item.ParameterList));
            }
            try
            {
                return SqlHelper.ExecuteSqlTran(items, ConnectionString);
            }
            catch (Exception)
            {
                // A failure rolls back all items and returns 0, which cannot be told apart from a
                // run that changed no rows.
                return 0;
            }
        }

        public static DataTable GetDataTable(string sql)
        {
            return new XcSQLiteHelper(ConnectionString).ExecuteDataTable(sql);
        }

        public static DataSet GetDataSet(string sql)
        {
            DataSet dataSet = new DataSet();
            // The DataSet holds only this one result table.
            dataSet.Tables.Add(GetDataTable(sql));
            return dataSet;
        }

        /// <summary>
        /// 执行一条语句，返回受影响的行数
        /// </summary>
        public static int ExecuteSqlCommand(string sql, params IDataParameter[] parameters)
        {
            return new XcSQLiteHelper(ConnectionString).ExecuteNonQuery(sql, parameters);
        }

        public static int ExecuteNonQuery(string sql, params IDataParameter[] parameters)
        {
            return ExecuteSqlCommand(sql, parameters);
        }

        /// <summary>
        /// 执行一条语句，成功返回 true
        /// </summary>
        public static bool ExecuteDbCommand(string sql)
        {
            try
            {
                ExecuteSqlCommand(sql);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 依次执行多条语句，返回成功的条数
        /// </summary>
        public static int ExecuteDbCommands(List<string> lstSql)
        {
            // Each statement runs on its own, with no shared transaction; one that fails doesn't
            // stop the rest, and earlier successes stay.
            return lstSql.Count(ExecuteDbCommand);
        }

        /// <summary>
        /// 返回第一行第一列，无结果或为 DBNull 时返回 default(T)
        /// </summary>
        public static T ExecuteScalar<T>(string sql)
        {
            object value = new XcSQLiteHelper(ConnectionString).ExecuteScalar(sql);
            if (value == null || value is DBNull)
            {
                return default(T);
            }
            // SQLite returns integers as long, so a COUNT(*) of 7 converts to int 7 when T is int;
            // a value that cannot be converted throws.
            return (T)Convert.ChangeType(value, typeof(T));
        }
    }
}
