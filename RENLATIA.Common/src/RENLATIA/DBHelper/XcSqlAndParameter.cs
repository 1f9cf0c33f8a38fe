/*
 * Carries one SQL text together with its parameter array. SqlStr and ParameterList have no storage
 * of their own: they read and write Sql and Parameters, so a value set under either name is read
 * back under the other.
 */
using System.Data;

namespace RENLATIA.DBHelper
{
    /// <summary>
    /// 一条SQL语句及其参数，用于事务中的批量执行
    /// </summary>
    public class XcSqlAndParameter
    {
        public XcSqlAndParameter()
        {
        }

        public XcSqlAndParameter(string sql, IDataParameter[] parameters)
        {
            this.Sql = sql;
            this.Parameters = parameters;
        }

        /// <summary>
        /// SQL语句
        /// </summary>
        public string Sql { get; set; }

        /// <summary>
        /// SQL语句的参数
        /// </summary>
        public IDataParameter[] Parameters { get; set; }

        /// <summary>
        /// 旧式DAL使用的名称，与 Sql 相同
        /// </summary>
        public string SqlStr
        {
            // Setting SqlStr replaces Sql, so both naming styles always see the same statement.
            get { return this.Sql; }
            set { this.Sql = value; }
        }

        /// <summary>
        /// 旧式DAL使用的名称，与 Parameters 相同
        /// </summary>
        public IDataParameter[] ParameterList
        {
            get { return this.Parameters; }
            set { this.Parameters = value; }
        }
    }
}
