using System.Collections.Generic;
using System.Data;
using System.Linq;
using RENLATIA.Common;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.UI.ElemData
{
    /// <summary>
    /// Update and GetList are not overridden, so they keep the base results of 0 and null.
    /// </summary>
    public class XcColumnDal : XcBaseDal
    {
        public XcColumnDal(string p_strPath = null) : base(p_strPath)
        {
        }

        /// <summary>
        /// 判断字段是否存在
        /// </summary>
        /// <param name="fieldName"></param>
        private void checkField(string fieldName)
        {
            var sql = $"PRAGMA table_info(rebar_column_info)";
            var dataTable = QuerySql(sql);
            var fieldMissing = dataTable.IsEmptyTable() || dataTable.Select($" name='{fieldName}'").Length == 0;
            if (fieldMissing)
            {
                // ADD COLUMN with no type gives an untyped column, and existing rows read NULL in
                // it.
                sql = $"alter table rebar_column_info add column '{fieldName}'";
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
        /// 往数据库中插入数据
        /// </summary>
        /// <param name="lstModel"></param>
        /// <returns></returns>
        public override int Insert(List<XcUIBaseElem> lstModel)
        {
            var sql = string.Empty;
            var lstchar = new List<char> { '?' };
            var affectedRows = 0;
            var lst = new List<XcSqlAndParameter>();
            foreach (XcUIBaseElem model in lstModel)
            {
                // Each element must be an XcUIBaseColumn; another subtype throws
                // InvalidCastException when reached, after earlier columns were already written.
                XcUIBaseColumn xcUIBaseColumn = (XcUIBaseColumn)model;
                IDataParameter[] parameters = DBHelper.DBHelper.MakeInParam("@ElemId", xcUIBaseColumn.ElemId,
                    "@MainBar", xcUIBaseColumn.MainBar,
                    "@Stirrup", xcUIBaseColumn.Stirrup,
                    "@LongitudinalBarAdjustedUp", xcUIBaseColumn.LongitudinalBarAdjustedUp,
                    "@LongitudinalBarAdjustedBelow", xcUIBaseColumn.LongitudinalBarAdjustedBelow,
                    "@AnchoringOfReinforcingSteel", xcUIBaseColumn.AnchoringOfReinforcingSteel,
                    "@LapSettings", xcUIBaseColumn.LapSettings,
                    "@SpecialConstruction", xcUIBaseColumn.SpecialConstruction,
                    "@ConstructionLabel", xcUIBaseColumn.ConstructionLabel,
                    "@Stirrup2", xcUIBaseColumn.Stirrup2,
                    "@Stirrup3", xcUIBaseColumn.Stirrup3,
                    "@Stirrup4", xcUIBaseColumn.Stirrup4,
                    "@Stirrup5", xcUIBaseColumn.Stirrup5
                );
                sql = SQL.GenerateBpFiller("rebar_column_info", parameters);

                lst.Add(new XcSqlAndParameter { Sql = sql, Parameters = parameters });
                affectedRows = ((!string.IsNullOrEmpty(sql)) ? (affectedRows + ExecuteSqlTran(lst)) : affectedRows);
                // Clearing keeps one statement per transaction, so earlier columns are not run
                // again with the next one.
                lst.Clear();
            }

            return affectedRows;
        }

        public int UpdateRebarJson(XcUIBaseColumn col)
        {
            // Writes col.RebarJson into the VerRebar column of the row with col.ElemId.
            return UpdateRebarJson(col.RebarJson, col.ElemId);
        }

        public int UpdateRebarJson(string json, int id)
        {
            var parameters = DBHelper.DBHelper.MakeParam("@VerRebar", json);
            // The id is formatted into the WHERE text; the result is the affected-row count, 0
            // when no row has that ElemId.
            var sql = SQL.GenerateUpdateBpFiller("rebar_column_info", parameters, $"WHERE ElemId = {id}", true);
            return ExecuteSqlTran(new List<XcSqlAndParameter> { new XcSqlAndParameter { Sql = sql, Parameters = parameters } });
        }

        /// <summary>
        /// 删除该 ElemId 的行
        /// </summary>
        public override int Delete(int id)
        {
            return ExecuteSqlTran(new List<XcSqlAndParameter> { new XcSqlAndParameter { Sql = "DELETE FROM rebar_column_info WHERE ElemId = @ElemId", Parameters = DBHelper.DBHelper.MakeParam("@ElemId", id) } });
        }

        /// <summary>
        /// 获取图元
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override XcUIBaseElem GetModel(int id)
        {
            var sql = string.Format(SQL.GenerateBpImpl("rebar_column_info", new string[0], new string[0], "ElemId= " + id));
            var dataTable = QuerySql(sql);
            if (!dataTable.IsEmpty())
            {
                // The result is mapped to one XcUIBaseColumn; no matching row gives null.
                return dataTable.ToModel<XcUIBaseColumn>();
            }

            return null;
        }
    }
}
