/*
 * Thin ADO.NET wrapper over one password-protected SQLite file. The constructor builds the
 * connection string once and opens and closes a connection to show the file can be opened. Every
 * later call creates its own connection and command. Reads fill a DataTable or DataSet through
 * SQLiteDataAdapter. Single statements run through ExecuteScalar or ExecuteNonQuery and rethrow on
 * failure. The two ExecuteSqlTran overloads run several statements in one transaction and report
 * failure as 0 instead of throwing.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using RENLATIA.DBHelper;
using System.Linq;
using Arthas.Geometry.Noach;

namespace RENLATIA.SoftAuthorize.UI.ElemData
{
    internal sealed class CKSQLiteHelper
    {

        /// <summary>
        /// Password placed in every connection string built here; it must match the password the
        /// file was set up with for its contents to be readable.
        /// </summary>
        private string psKey = "<DB_PASSWORD>";
        private byte[] bKey = new byte[0];
        private string connectionString;

        internal CKSQLiteHelper(string dbPath)
        {

            SQLiteConnectionStringBuilder s = new SQLiteConnectionStringBuilder();
            s.DataSource = dbPath;
            s.Password = psKey;
            this.connectionString = s.ToString();
            // Opening once here makes a path that cannot be opened throw from the constructor
            // instead of from the first query.
            using (SQLiteConnection conn = new SQLiteConnection(this.connectionString))
            {
                conn.Open();
            }
        }

        internal DataTable GetTableWithParams(string strSQL, params IDataParameter[] Params)
        {
            SQLiteConnection conn = new SQLiteConnection(this.connectionString);
            SQLiteCommand comm = new SQLiteCommand(strSQL, conn);
            if (Params != null && Params.Length > 0)
            {
                comm.Parameters.AddRange(Params);
            }

            DataTable receiver = new DataTable();
            using (SQLiteCommand cmd = comm)
            {
                // SQLiteDataAdapter.Fill opens the closed connection itself and closes it after
                // reading, so no explicit Open is needed; the command is disposed when the using
                // block ends.
                SQLiteDataAdapter helper = new SQLiteDataAdapter(cmd);
                helper.Fill(receiver);
            }
            return receiver;
        }
        /// <summary>
        /// Same pattern without parameters; a batch of several SELECT statements fills one
        /// DataTable each in the DataSet.
        /// </summary>
        internal DataSet GetDataSetWithParams(string strSQL)
        {
            SQLiteConnection conn = new SQLiteConnection(this.connectionString);
            SQLiteCommand cmd = new SQLiteCommand(strSQL, conn);
            DataSet receiver = new DataSet();
            SQLiteDataAdapter helper = new SQLiteDataAdapter(cmd);
            helper.Fill(receiver);
            return receiver;
        }

        internal object ExecuteScalar(string strSQL, params IDataParameter[] Params)
        {
            object result;
            SQLiteConnection conn = new SQLiteConnection(this.connectionString);
            SQLiteCommand cmd = new SQLiteCommand(strSQL, conn);
            if (Params != null && Params.Length > 0)
            {
                cmd.Parameters.AddRange(Params);
            }
            try
            {
                // The same cleanup runs on both paths: parameters are detached, the connection is
                // closed and both objects are disposed. On error the exception is then thrown
                // again to the caller.
                conn.Open();
                result = cmd.ExecuteScalar();
                cmd.Parameters.Clear();
                conn.Close();
                conn.Dispose();
                cmd.Dispose();
            }
            catch (Exception exception)
            {
                cmd.Parameters.Clear();
                conn.Close();
                conn.Dispose();
                cmd.Dispose();
                throw exception;
            }
            return result;
        }

        internal int ExecuteNonQuery(string strSQL, params IDataParameter[] Params)
        {
            int result;
            SQLiteConnection conn = new SQLiteConnection(this.connectionString);
            SQLiteCommand cmd = new SQLiteCommand(strSQL, conn);
            if (Params != null && Params.Length > 0)
            {
                cmd.Parameters.AddRange(Params);
            }
            try
            {
                conn.Open();
                // rows is the count SQLite reports as changed by the statement, for example 1 for
                // an update that matched one row.
                int rows = cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                result = rows;
                conn.Close();
                conn.Dispose();
                cmd.Dispose();
            }
            catch (Exception exception)
            {
                cmd.Parameters.Clear();
                conn.Close();
                conn.Dispose();
                cmd.Dispose();
                throw exception;
            }
            return result;
        }

        /// <summary>
        /// Runs each string as one statement inside a single ReadCommitted transaction, skipping
        /// entries whose trimmed length is 0 or 1 without counting them. For ["insert ...", " ",
        /// "update ..."], two statements run and 2 is returned. Any exception rolls back all of
        /// them and returns 0, the same value an all-blank list gives.
        /// </summary>
        internal int ExecuteSqlTran(List<string> SQLStringList)
        {
            using (SQLiteConnection conn = new SQLiteConnection(this.connectionString))
            {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    using (SQLiteTransaction trans = conn.BeginTransaction(IsolationLevel.ReadCommitted))
                    {
                        cmd.Connection = conn;
                        cmd.Transaction = trans;
                        try
                        {
                            int count = 0;
                            for (int n = 0; n < SQLStringList.Count; n++)
                            {
                                string strSQL = SQLStringList[n].ToString();
                                if (strSQL.Trim().Length <= 1)
                                {
                                    continue;
                                }
                                cmd.CommandText = strSQL;
                                cmd.ExecuteNonQuery();
                                count++;
                            }
                            trans.Commit();
                            return count;
                        }
                        catch (Exception)
                        {
                            trans.Rollback();
                            return 0;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// 执行多条SQL语句，实现数据库事务。
        /// </summary>
        /// <param name="lstXcSqlAndParams">多条SQL语句</param>		
        public int ExecuteSqlTran(List<XcSqlAndParameter> lstXcSqlAndParams)
        {
            // Collects each statement with its parameter values, joined through PipeLineMessage
            // with semicolons. The text is passed to Debug.Assert with a false condition, so debug
            // builds show it before running; release builds drop the assert call.
            StringBuilder errorInfo = new StringBuilder();
            foreach (var item in lstXcSqlAndParams)
            {
                errorInfo.AppendLine(item.Sql).AppendLine(item.Parameters.Select(o => o.Value).OfType<object>().PipeLineMessage(";"));
            }
            Debug.Assert(false, errorInfo.ToString());
            using (SQLiteConnection conn = new SQLiteConnection(this.connectionString))
            {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    using (SQLiteTransaction trans = conn.BeginTransaction(IsolationLevel.ReadCommitted))
                    {
                        cmd.Connection = conn;
                        cmd.Transaction = trans;
                        try
                        {
                            int count = 0;
                            for (int n = 0; n < lstXcSqlAndParams.Count; n++)
                            {
                                XcSqlAndParameter item = lstXcSqlAndParams[n];
                                string strSQL = item.Sql.ToString();
                                if (strSQL.Trim().Length <= 1)
                                {
                                    continue;
                                }
                                cmd.CommandText = strSQL;

                                // One command is reused for all statements, so the previous
                                // statement's parameters are cleared before the current item's are
                                // added; an item with null Parameters runs its SQL with none.
                                cmd.Parameters.Clear();
                                if (item.Parameters != null)
                                {
                                    cmd.Parameters.AddRange(item.Parameters);
                                }
                                cmd.ExecuteNonQuery();
                                count++;
                            }
                            // Commit happens only after every statement has run; count is the
                            // number executed, with blank entries skipped as in the string
                            // overload.
                            trans.Commit();
                            return count;
                        }
                        catch (Exception)
                        {
                            trans.Rollback();
                            return 0;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Fills param with num new empty SQLiteParameter objects; num = 3 gives three, while 0 or
        /// a negative num gives an empty array and the loop does not run.
        /// </summary>
        internal static void CreateParameters(int num, out IDataParameter[] param)
        {
            param = new IDataParameter[Math.Max(num, 0)];
            for (int i = 0; i < num; i++)
            {
                param[i] = new SQLiteParameter();
            }
        }
    }
}
