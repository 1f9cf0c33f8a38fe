/*
 * Reads and rewrites rows of the AdditionalInfo table keyed by uniqueID, converting between a row
 * and an XcAdditionalInfo.
 */
using System.Collections.Generic;
using System.Data;
using RENLATIA.DBHelper;

namespace RENLATIA.Rebar.UI.ElemData
{
    public class XcAdditionalInfoDal : XcBaseDal
    {
        /// <summary>
        /// 获取统一的设置信息
        /// </summary>
        /// <returns></returns>
        public XcAdditionalInfo GetAdditionalInfo(string uniqueid)
        {
            // Single quotes in the id are doubled so the value stays one SQL literal; for example,
            // a'b becomes 'a''b'.
            string strSql = "SELECT * FROM AdditionalInfo where uniqueID ='" + (uniqueid + "").Replace("'", "''") + "';";
            DataTable dt = SqliteHelper.GetDataTable(strSql);
            if (dt == null || dt.Rows.Count == 0)
            {
                return null;
            }

            XcAdditionalInfo info = new XcAdditionalInfo();
            // Fields are read by position, so the table's first four columns must be the id and
            // Info1 to Info3 in that order. DBNull cells become empty strings, and only the first
            // matching row is used.
            info.UniqueId = dt.Rows[0][0] + "";
            info.Info1 = dt.Rows[0][1]+"";
            info.Info2 = dt.Rows[0][2]+"";
            info.Info3 = dt.Rows[0][3]+"";
            return info;
        }

        /// <summary>
        /// 插入数据库
        /// </summary>
        /// <returns></returns>
        public int Update(XcAdditionalInfo info)
        {
            // This is an UPDATE only, so an id with no row changes nothing and no row is created.
            string strSql = "update  AdditionalInfo set  Info1=?,Info2=?,Info3=? where uniqueID =? ";
            List<XcSqlAndParameter> dicSql = new List<XcSqlAndParameter>();

            IDataParameter[] ldp =  GetSqliteParameters(info.Info1, info.Info2, info.Info3, info.UniqueId);


            XcSqlAndParameter gr = new XcSqlAndParameter();
            gr.ParameterList = ldp;
            dicSql.Add(gr);

            if (dicSql.Count > 0)
            {
                dicSql[0].SqlStr = strSql;
                return SqliteHelper.ExecuteSql(dicSql);

            }

            return 0;
        }
    }
}
