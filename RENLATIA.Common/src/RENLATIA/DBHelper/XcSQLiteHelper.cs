/*
 * Executes SQL on one SQLite database, opening a new connection for every call and recording each
 * statement in SqlHelper.LastSql. The query, scalar, non-query, insert and reader methods keep no
 * state; the transactional methods hand their lists to SqlHelper.ExecuteSqlTran and turn failures
 * into 0. GetListBySql works differently: it keeps an adapter and the filled DataSet in the
 * instance, and GetRecordByID and Update work on them, so GetListBySql must be called first, and
 * each new call replaces what they see.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace RENLATIA.DBHelper
{
    /// <summary>
    /// SQLite 数据库操作：每次操作打开一个连接，多条语句在一个事务中执行
    /// </summary>
    public class XcSQLiteHelper
    {
        /// <summary>
        /// Always a full connection string after the constructor has run, never a bare path.
        /// </summary>
        private readonly string connectionString;

        /// <summary>
        /// GetListBySql 读出的数据，GetRecordByID 和 Update 在其上操作
        /// </summary>
        private SQLiteDataAdapter listAdapter;
        private DataSet listDataSet;

        /// <summary>
        /// 由连接字符串（如 data source=mydb.db3）或数据库文件路径构造；为 null 时用 SqliteHelper.ConnectionString
        /// </summary>
        public XcSQLiteHelper(string connStrOrPath)
        {
            // Null falls back to the value SqliteHelper.ConnectionString has at this moment; a
            // later change of that property does not reach this instance.
            this.connectionString = ToConnectionString(connStrOrPath ?? SqliteHelper.ConnectionString);
        }

        public string ConnectionString => this.connectionString;

        /// <summary>
        /// 含“=”的是连接字符串，否则是文件路径
        /// </summary>
        internal static string ToConnectionString(string connStrOrPath)
        {
            // Any '=' marks a connection string, so a file path that contains '=' is also taken as
            // one.
            if (connStrOrPath.Contains("="))
            {
                return connStrOrPath;
            }
            // A bare path such as C:\db\a.db3 becomes a connection string with that path as its
            // Data Source.
            return new SQLiteConnectionStringBuilder { DataSource = connStrOrPath }.ToString();
        }

        private SQLiteCommand CreateCommand(SQLiteConnection conn, string sql, IDataParameter[] parameters)
        {
            SQLiteCommand cmd = new SQLiteCommand(sql, conn);
            if (parameters != null && parameters.Length > 0)
            {
                cmd.Parameters.AddRange(parameters);
            }
            // Recorded when the command is built, before it runs, so after a failure LastSql names
            // the statement that failed.
            SqlHelper.LastSql = sql;
            return cmd;
        }

        /// <summary>
        /// 查询，返回结果表；空语句返回空表
        /// </summary>
        public DataTable ExecuteDataTable(string sql, params IDataParameter[] parameters)
        {
            DataTable table = new DataTable();
            // Blank SQL returns an empty table without opening a connection or changing LastSql.
            if (string.IsNullOrWhiteSpace(sql))
            {
                return table;
            }
            using (SQLiteConnection conn = new SQLiteConnection(this.connectionString))
            using (SQLiteCommand cmd = this.CreateCommand(conn, sql, parameters))
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd))
            {
                // Fill opens the closed connection itself and closes it again afterwards.
                adapter.Fill(table);
            }
            return table;
        }

        public DataTable GetDataTableBySql(string sql, params IDataParameter[] parameters)
        {
            return this.ExecuteDataTable(sql, parameters);
        }

        /// <summary>
        /// 返回第一行第一列
        /// </summary>
        public object ExecuteScalar(string sql, params IDataParameter[] parameters)
        {
            using (SQLiteConnection conn = new SQLiteConnection(this.connectionString))
            using (SQLiteCommand cmd = this.CreateCommand(conn, sql, parameters))
            {
                conn.Open();
                // No row gives null, and a NULL in the first cell gives DBNull.
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// 执行一条语句，返回受影响的行数
        /// </summary>
        public int ExecuteNonQuery(string sql, params IDataParameter[] parameters)
        {
            using (SQLiteConnection conn = new SQLiteConnection(this.connectionString))
            using (SQLiteCommand cmd = this.CreateCommand(conn, sql, parameters))
            {
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行插入，返回新记录的 id
        /// </summary>
        public int InsertDataBySql(string sql, params IDataParameter[] parameters)
        {
            using (SQLiteConnection conn = new SQLiteConnection(this.connectionString))
            using (SQLiteCommand cmd = this.CreateCommand(conn, sql, parameters))
            {
                conn.Open();
                cmd.ExecuteNonQuery();
                // The rowid of the last insert on this new connection; it is 0 when the statement
                // inserted nothing, and the long value is narrowed to int.
                return (int)conn.LastInsertRowId;
            }
        }

        /// <summary>
        /// 返回读取器，读取器关闭时连接随之关闭
        /// </summary>
        public SQLiteDataReader GetReaderBySql(string sql, params IDataParameter[] parameters)
        {
            SQLiteConnection conn = new SQLiteConnection(this.connectionString);
            SQLiteCommand cmd = this.CreateCommand(conn, sql, parameters);
            conn.Open();
            // The caller owns the reader and must dispose it; CloseConnection then also closes the
            // connection opened here.
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// 执行多条SQL语句（一个事务），返回受影响的行数，出错时回滚并返回0
        /// </summary>
        public int ExecuteSqlTranLstStr(List<string> lstSql)
        {
            return this.ExecuteSqlTransLstModel(lstSql.Select(sql => new XcSqlAndParameter(sql, null)).ToList());
        }

        /// <summary>
        /// 执行多条带参数的SQL语句（一个事务），返回受影响的行数，出错时回滚并返回0
        /// </summary>
        public int ExecuteSqlTransLstModel(List<XcSqlAndParameter> lstXcSqlAndParams)
        {
            try
            {
                return SqlHelper.ExecuteSqlTran(lstXcSqlAndParams, this.connectionString);
            }
            catch (Exception)
            {
                // The rollback has already run inside ExecuteSqlTran and the exception is dropped
                // here, so 0 stands both for failure and for no rows changed.
                return 0;
            }
        }

        /// <summary>
        /// 查询并保留结果，供 GetRecordByID 和 Update 使用
        /// </summary>
        public DataSet GetListBySql(string sql)
        {
            SQLiteConnection conn = new SQLiteConnection(this.connectionString);
            this.listAdapter = new SQLiteDataAdapter(this.CreateCommand(conn, sql, null));
            // The builder attaches itself to the adapter and derives its INSERT, UPDATE and DELETE
            // commands from the SELECT; for UPDATE and DELETE the result needs a primary key or
            // unique column.
            new SQLiteCommandBuilder(this.listAdapter);
            this.listDataSet = new DataSet();
            // Fill opens and closes the connection; the adapter and the DataSet stay in the
            // instance and replace those of any earlier call.
            this.listAdapter.Fill(this.listDataSet);
            return this.listDataSet;
        }

        /// <summary>
        /// 在 GetListBySql 读出的数据中按 Id 取记录，无则返回 null
        /// </summary>
        public DataRow GetRecordByID(int id)
        {
            if (this.listDataSet == null || this.listDataSet.Tables.Count == 0)
            {
                return null;
            }
            // Only the first table is searched, and it needs an Id column; deleted rows are
            // skipped because their values can no longer be read.
            return this.listDataSet.Tables[0].Rows.Cast<DataRow>()
                .FirstOrDefault(row => row.RowState != DataRowState.Deleted && Convert.ToInt32(row["Id"]) == id);
        }

        /// <summary>
        /// 把修改过的记录写回数据库，返回写入的行数
        /// </summary>
        public int Update(DataRow row)
        {
            // Writes the row according to its RowState (added, modified or deleted) through the
            // adapter of the latest GetListBySql, which must have run first so that the adapter
            // exists.
            return this.listAdapter.Update(new[] { row });
        }
    }
}
