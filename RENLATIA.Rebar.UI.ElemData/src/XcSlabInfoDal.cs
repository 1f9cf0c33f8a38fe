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
    public class XcSlabInfoDal : XcBaseDal
    {
        public XcSlabInfoDal(string p_strPath = null) : base(p_strPath)
        {
        }

        /// <summary>
        /// 判断字段是否存在
        /// </summary>
        /// <param name="fieldName"></param>
        private void checkField(string fieldName)
        {
            // A table that returns no layout rows is treated as missing the field as well.
            var sql = $@"PRAGMA table_info(rebar_slab_info)";
            var dataTable = QuerySql(sql);
            var fieldMissing = dataTable.IsEmptyTable() || dataTable.Select($" name='{fieldName}'").Length == 0;
            if (fieldMissing)
            {
                sql = $"alter table rebar_slab_info add column '{fieldName}'";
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
        /// 往数据库中记入楼板的编号、标高与顶层、底层 X、Y 向钢筋：楼板已有行时只改写其中给出（不为 null）的列，
        /// 没有时新增一行；返回记入的块数
        /// </summary>
        public override int Insert(List<XcUIBaseElem> lstModel)
        {
            var affectedRows = 0;
            // The foreach casts each element to XcUIBaseSlab, so any other subtype in the list
            // throws when reached.
            foreach (XcUIBaseSlab slab in lstModel)
            {
                // ElemId has to survive this filter, because the update's WHERE clause binds
                // @ElemId from the same array.
                IDataParameter[] parameters = DBHelper.DBHelper.MakeInParam("@ElemId", slab.ElemId,
                    "@NumberName", slab.NumberName,
                    "@Level", slab.Level,
                    "@UpXRebar", slab.UpXRebar,
                    "@UpYRebar", slab.UpYRebar,
                    "@DownXRebar", slab.DownXRebar,
                    "@DownYRebar", slab.DownYRebar).Where(o => o.Value != System.DBNull.Value).ToArray();
                // For a slab with no row yet the update affects 0 rows, which triggers the insert
                // on the next line; a slab that already has a row adds the update count instead,
                // e.g. 1.
                var updated = ExecuteSqlTran(new List<XcSqlAndParameter> { new XcSqlAndParameter { Sql = SQL.GenerateUpdateBpFiller("rebar_slab_info", parameters, "ElemId = @ElemId", true), Parameters = parameters } });
                affectedRows += updated > 0 ? updated : ExecuteSqlTran(new List<XcSqlAndParameter> { new XcSqlAndParameter { Sql = SQL.GenerateBpFiller("rebar_slab_info", parameters), Parameters = parameters } });
            }
            return affectedRows;
        }

        /// <summary>
        /// 获取图元
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override XcUIBaseElem GetModel(int id)
        {
            var sql = string.Format(SQL.GenerateBpImpl("rebar_slab_info", new string[0], new string[0], "ElemId= " + id));
            var dataTable = QuerySql(sql);
            if (!dataTable.IsEmpty())
            {
                // The row is mapped to XcUISlab; no matching row gives null.
                return dataTable.ToModel<XcUISlab>();
            }

            return null;
        }
    }
}
