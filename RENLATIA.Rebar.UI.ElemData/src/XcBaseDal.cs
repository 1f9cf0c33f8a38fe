using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RENLATIA.Common;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.UI.ElemData
{
    /// <summary>
    /// 保存缓存数据
    /// </summary>
    public class XcBaseDal : SqliteHelper, IDAL<XcUIBaseElem>
    {
        /// <summary>
        /// Every query and transaction of this DAL goes through this single helper instance.
        /// </summary>
        internal XcSQLiteHelper xcSqliteHelper;

        public XcBaseDal(string p_strPath = null)
        {
            // When the path is null, the choice of database file is left to XcSQLiteHelper.
            xcSqliteHelper = new XcSQLiteHelper(p_strPath);
            connStr = p_strPath;
            if (p_strPath != null)
            {
                XcElemDataTables.Ensure(p_strPath);
            }
        }

        /// <summary>
        /// 指向模型文件的数据库（SqliteHelper 的静态方法也用它），缺少的元素数据表随之建立
        /// </summary>
        public void SetCnnString(string p_strPath)
        {
            xcSqliteHelper = new XcSQLiteHelper(p_strPath);
            ConnectionString = xcSqliteHelper.ConnectionString;
            XcElemDataTables.Ensure(ConnectionString);
        }

        /// <summary>
        /// 查询方法
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataTable QuerySql(string sql)
        {
            var dataTable = xcSqliteHelper.ExecuteDataTable(sql);
            // Callers never receive null here; a missing or empty result becomes a fresh DataTable
            // with no columns.
            return !dataTable.IsEmptyTable() ? dataTable : new DataTable();
        }

        /// <summary>
        /// Query a single result
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public object GetScalar(string sql)
        {
            return xcSqliteHelper.ExecuteScalar(sql);
        }

        /// <summary>
        /// Insert corresponding data according to the Model
        /// </summary>
        /// <param name="lstModel"></param>
        /// <returns></returns>
        public virtual int Insert(List<XcUIBaseElem> lstModel) => 0;

        /// <summary>
        /// The base versions return 0 or null, so they are no-ops until a subclass overrides them.
        /// </summary>
        public virtual int Insert(XcUIBaseElem model) => 0;

        /// <summary>
        /// Update according to the model
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public virtual int Update(XcUIBaseElem model) => 0;

        /// <summary>
        /// Delete the data in the datatable according to the model
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public virtual int Delete(int id) => 0;

        //
        // 摘要:
        //     Select the model according to the ID
        //
        // 参数:
        //   id:
        public virtual XcUIBaseElem GetModel(int id) => null;

        //
        // 摘要:
        //     Return all the data in the datatable of the current database
        //
        // 返回结果:
        //     数据表中所有的数据
        public virtual List<XcUIBaseElem> GetList() => null;

        //
        // 摘要:
        //     用于执行SQL更新,执行多条SQL
        //
        // 参数:
        //   lstSql:
        //     要执行的SQL列表
        //
        // 返回结果:
        //     执行成功返回受影响的行数，出错返回0
        public int ExecuteSqlTran(List<string> lstSql)
        {
            // Per the helper's contract, this returns the number of affected rows, or 0 on error.
            return xcSqliteHelper.ExecuteSqlTranLstStr(lstSql);
        }

        //
        // 摘要:
        //     更新
        //
        // 参数:
        //   lstXcSqlAndParams:
        //     参数和sql
        //
        // 返回结果:
        //     int
        public int ExecuteSqlTran(List<XcSqlAndParameter> lstXcSqlAndParams)
        {
            return xcSqliteHelper.ExecuteSqlTransLstModel(lstXcSqlAndParams);
        }

        /// <summary>
        /// 选中选择过滤使用
        /// </summary>
        public void InsertSelectID(List<int> selectedIDs)
        {
            // 存在的ID
            var strSql = $"SELECT ElemId FROM rebar_base_info where ElemId in ({string.Join(",", selectedIDs)})";
            // An empty selectedIDs list produces "in ()"; the insert that follows is skipped in
            // that case anyway.
            var lstExistId = QuerySql(strSql).Rows.Cast<DataRow>().Select(row => Convert.ToInt32(row[0])).ToList();

            // 新增的ID List<int> lstNewSelectedIDs
            var lstInsert = selectedIDs.Except(lstExistId).Select(p => $"( {p} , TRUE)").ToList();
            // Only ids not already in the table are inserted, all in one multi-row statement, so
            // existing rows keep their Checked value.
            if (lstInsert.Count > 0)
            {
                // The ids are ints, so building them into the SQL text cannot break the quoting.
                strSql = $"INSERT INTO rebar_base_info (ElemId, Checked) VALUES {string.Join(",", lstInsert)} ";
                ExecuteSqlTran(new List<string> { strSql });
            }


        }

        /// <summary>
        /// 选中选择过滤使用
        /// </summary>
        public void InsertSelectID(List<string> lstUniqueIds)
        {
            // 存在的ID
            var strSql = $"SELECT UniqueId FROM rebar_beam_info where UniqueId in ({lstUniqueIds.Select(p => $"'{p?.Replace("'", "''")}'").ToStrings(",")})";
            // Single quotes in each UniqueId are doubled so the string literals stay well formed,
            // for example a'b becomes 'a''b'.
            var table = QuerySql(strSql);
            var lstExistId = new List<string>();
            if (!table.IsEmptyTable())
            {
                foreach (DataRow row in table.Rows)
                {
                    var uniqueId = row[0] + "";
                    lstExistId.Add(uniqueId);
                }
            }

            // 新增的ID List<int> lstNewSelectedIDs
            var lstInsert = lstUniqueIds.Except(lstExistId).Select(p => $"( '{p?.Replace("'", "''")}' , TRUE)").ToList();
            // Every UniqueId not found in the table is inserted once with Checked set to TRUE; a
            // duplicate within the input list would be inserted twice.
            if (lstInsert.Count > 0)
            {
                strSql = $"INSERT INTO rebar_beam_info (UniqueId, Checked) VALUES {string.Join(",", lstInsert)} ";
                ExecuteSqlTran(new List<string> { strSql });
            }



        }
    }
}
