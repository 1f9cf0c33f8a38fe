/*
 * Shared data access for element attribute tables. Each derived class sets dal in its constructor
 * to a data access object for one database path; the methods here forward to dal or to SqlHelper
 * with dal.connStr, so dal must be set before any of them runs. Update and both ExecuteSqlTran
 * overloads catch failures, log the exception with SqlHelper.SqlCmd.CommandText and return 0,
 * while GetModel, QuerySql and GetScalar let exceptions reach the caller.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using RENLATIA.Common;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.UI.ElemData.Model;

#endregion

namespace RENLATIA.Rebar.UI.ElemData
{
    /// <summary>
    ///     构件属性专业基类
    /// </summary>
    public class XcBaseBll
    {
        /// <summary>
        /// Set by the derived constructors shown here; the base class itself leaves it null.
        /// </summary>
        protected XcBaseDal dal;

        /// <summary>
        ///     新增
        /// </summary>
        /// <param name="lstModel"></param>
        /// <returns></returns>
        public int Insert(List<XcUIBaseElem> lstModel)
        {
            return 0;
        }

        /// <summary>
        ///     新增
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Insert(XcUIBaseElem model)
        {
            return 0;
        }

        /// <summary>
        ///     修改
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Update(XcUIBaseElem model)
        {
            try
            {
                // Any exception from dal.Update is logged with SqlHelper's current command text
                // and reported as 0.
                return dal.Update(model);
            }
            catch (Exception e)
            {
                $@"{e.GetExceptionInfo()}{Environment.NewLine}{SqlHelper.SqlCmd.CommandText}".WriteLog();
                return 0;
            }
        }

        /// <summary>
        ///     删除
        /// </summary>
        /// <param name="id">主键id</param>
        /// <returns></returns>
        public int Delete(int id)
        {
            return 0;
        }

        /// <summary>
        ///     获取单个模型
        /// </summary>
        /// <param name="id">主键id</param>
        /// <returns></returns>
        public XcUIBaseElem GetModel(int id)
        {
            // No catch here, so a failing lookup throws to the caller.
            return dal.GetModel(id);
        }

        /// <summary>
        ///     获取整个列表
        /// </summary>
        /// <returns></returns>
        public List<XcUIBaseElem> GetList()
        {
            return null;
        }

        /// <summary>
        ///     查询数据库
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataTable QuerySql(string sql)
        {
            return SqlHelper.GetDataTable(sql, dal.connStr);
        }

        /// <summary>
        ///     查询数据库
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public object GetScalar(string sql)
        {
            return SqlHelper.GetScalar(sql, dal.connStr);
        }

        /// <summary>
        ///     批量修改
        /// </summary>
        /// <param name="lstSql"></param>
        /// <returns></returns>
        public int ExecuteSqlTran(List<string> lstSql)
        {
            try
            {
                // SplitIntoParts is called with 1000, and each part runs in its own ExecuteSqlTran
                // call, so when a later part fails the earlier calls have already run and 0 is
                // returned.
                var tempSql = SqlHelper.SplitIntoParts(lstSql, 1000);
                foreach (var o in tempSql)
                {
                    SqlHelper.ExecuteSqlTran(o, dal.connStr);
                }

                // 1 means every part ran without an exception; it is not a row count.
                return 1;
            }
            catch (Exception e)
            {
                $@"{e.GetExceptionInfo()}{Environment.NewLine}{SqlHelper.SqlCmd.CommandText}".WriteLog();
                return 0;
            }
        }

        /// <summary>
        ///     批量修改
        /// </summary>
        /// <param name="lstXcSqlAndParams"></param>
        /// <returns></returns>
        public int ExecuteSqlTran(List<XcSqlAndParameter> lstXcSqlAndParams)
        {
            try
            {
                // The same batching, for statements carried with their parameters.
                var tempSql = SqlHelper.SplitIntoParts(lstXcSqlAndParams, 1000);
                foreach (var o in tempSql)
                {
                    SqlHelper.ExecuteSqlTran(o, dal.connStr);
                }

                return 1;
            }
            catch (Exception e)
            {
                $@"{e.GetExceptionInfo()}{Environment.NewLine}{SqlHelper.SqlCmd.CommandText}".WriteLog();
                return 0;
            }
        }
    }
}
