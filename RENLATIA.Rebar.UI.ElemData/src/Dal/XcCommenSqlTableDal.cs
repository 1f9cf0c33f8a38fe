/*
 * Declares a SQLite-oriented data-access class with two path fields, a table-existence check,
 * table creation from a SQL string, and column insertion, each reporting its outcome as a bool.
 */
using System.Data.SQLite;

namespace RENLATIA.Rebar.UI.ElemData.Dal
{
    public class XcCommenSqlTableDal
    {
        /// <summary>
        /// Static, so one value is shared by every instance of this class and of any subclass, not
        /// held per object.
        /// </summary>
        protected static string mb_SqlPath;
        /// <summary>
        /// Static like mb_SqlPath, so it is shared by every instance rather than held per object.
        /// </summary>
        protected static string mx_SqlPath;
        public XcCommenSqlTableDal(string mb_sqlpath, string mx_sqlpath) { }



        /// <summary>
        /// 初始化的时候调用一次
        /// </summary>
        public bool CheckTableIsExist() { return false; }

        /// <summary>
        /// 创建表
        /// </summary>
        public bool CreateTable(string strSQL) { return false; }

        /// <summary>
        /// Takes the table name, the column name and its type as three separate strings and reports
        /// the outcome as a bool.
        /// </summary>
        public bool InserField(string table, string column1, string type) { return false; }


    }
}
