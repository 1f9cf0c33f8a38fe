/*
 * Reads wall reinforcement data from rebar_wall_info through the XcBaseDal helpers, adding query
 * overloads that collect named values from a caller-supplied callback into SQLite parameters.
 * GetModel loads one wall row by element id as XcUIWall, and a private check adds a missing column
 * after reading the table layout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using RENLATIA.Common;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.UI.ElemData
{
    public class XcWallInfoDal : XcBaseDal
    {
        public XcWallInfoDal(string p_strPath = null) : base(p_strPath)
        {
        }

        /// <summary>
        /// 判断字段是否存在
        /// </summary>
        /// <param name="fieldName"></param>
        private void checkField(string fieldName)
        {
            var sql = $@"PRAGMA table_info(rebar_wall_info)";
            var dataTable = QuerySql(sql);
            var fieldMissing = dataTable.IsEmptyTable() || dataTable.Select($" name='{fieldName}'").Length == 0;
            if (fieldMissing)
            {
                sql = $"alter table rebar_wall_info add column '{fieldName}'";
                ExecuteSqlTran(new List<string> { sql });
            }
        }

        // 将属性添加到数据表的最后一行
        public void InserField(string column1)
        {
            var lstSql = new List<string>();
            var fieldName = string.Empty;
            if (!fieldName.IsNullOrWhiteSpace())
            {
                checkField("");
                checkField("");
                checkField("");
                ExecuteSqlTran(lstSql);
            }
        }

        /// <summary>
        /// 查询单个值，参数由 addParams 按名称加入
        /// </summary>
        public object GetScalar(string sql, Action<Dictionary<string, object>> addParams)
        {
            return xcSqliteHelper.ExecuteScalar(sql, ToParameters(addParams));
        }

        /// <summary>
        /// 查询数据表，参数由 addParams 按名称加入
        /// </summary>
        public DataTable QueryData(string sql, Action<Dictionary<string, object>> addParams)
        {
            // Unlike QuerySql, this returns the helper's table directly, without replacing an
            // empty one by a new DataTable.
            return xcSqliteHelper.ExecuteDataTable(sql, ToParameters(addParams));
        }

        private static IDataParameter[] ToParameters(Action<Dictionary<string, object>> addParams)
        {
            // Keys are the parameter names, so a callback writing values["@ElemId"] = 5 binds
            // @ElemId; writing a key twice keeps only the last value.
            var values = new Dictionary<string, object>();
            // A null callback leaves the dictionary empty, giving an empty parameter array.
            addParams?.Invoke(values);
            return values.Select(p => (IDataParameter)new SQLiteParameter(p.Key, p.Value)).ToArray();
        }

        /// <summary>
        /// 获取图元
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override XcUIBaseElem GetModel(int id)
        {
            var sql = string.Format(SQL.GenerateBpImpl("rebar_wall_info", new string[0], new string[0], "ElemId= " + id));
            var dataTable = QuerySql(sql);
            if (!dataTable.IsEmpty())
            {
                return dataTable.ToModel<XcUIWall>();
            }

            return null;
        }
    }
}
