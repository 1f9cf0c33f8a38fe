/*
 * Reads and writes beam reinforcement rows in the rebar_beam_info table, using the query and
 * transaction helpers inherited from XcBaseDal. Writes turn each beam into a named-parameter
 * array, let the SQL generator helpers build the statement from it, and run it, summing the
 * affected-row counts. Reads build a SELECT on the table, map rows to XcUIBaseBeam and, for the
 * stirrup queries, keep in memory only beams that have a number name but a blank stirrup.
 * GetEmptyHoopingIds first writes rows for the given ids in batches of 999, then reads the table
 * back.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RENLATIA.Common;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.UI.ElemData
{
    /// <summary>
    /// Overrides Insert, Delete and GetModel; Update, GetList and the single-model Insert keep the
    /// base results of 0 or null.
    /// </summary>
    public class XcBeamInfoDal : XcBaseDal
    {
        /// <summary>
        /// With a path the base constructor creates any missing element tables in that database;
        /// with null it skips that, and SetCnnString on the base does both steps later.
        /// </summary>
        public XcBeamInfoDal(string p_strPath = null) : base(p_strPath)
        {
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
            // Each model is cast to XcUIBaseBeam, so another XcUIBaseElem subtype throws
            // InvalidCastException when reached, after the beams before it were already written.
            foreach (XcUIBaseElem model in lstModel)
            {
                XcUIBaseBeam xcUIBaseBeam = (XcUIBaseBeam)model;
                // The nullable Adjust values pass through ?.ToString(), so a missing value stays
                // null instead of becoming text, while BendingWeb and TorsionalReinforcement go
                // through the ToString1 extension.
                IDataParameter[] parameters = DBHelper.DBHelper.MakeInParam("@ElemId", xcUIBaseBeam.ElemId,
                    "@NumberName", xcUIBaseBeam.NumberName,
                    "@SectionSize", xcUIBaseBeam.SectionSize,
                    "@UpLongBar", xcUIBaseBeam.UpLongBar,
                    "@DownLongBar", xcUIBaseBeam.DownLongBar,
                    "@LeftSupportBar", xcUIBaseBeam.LeftSupportBar,
                    "@RightSupportBar", xcUIBaseBeam.RightSupportBar,
                    "@AdjustTopFirst", xcUIBaseBeam.AdjustTopFirst?.ToString(),
                    "@AdjustTopLast", xcUIBaseBeam.AdjustTopLast?.ToString(),
                    "@AdjustBottomFirst", xcUIBaseBeam.AdjustBottomFirst?.ToString(),
                    "@AdjustBottomLast", xcUIBaseBeam.AdjustBottomLast?.ToString(),
                    "@BendingWeb", xcUIBaseBeam.BendingWeb.ToString1(),
                    "@TorsionalReinforcement", xcUIBaseBeam.TorsionalReinforcement.ToString1(),
                    "@Stirrup", xcUIBaseBeam.Stirrup,
                    "@StirrupRow", xcUIBaseBeam.StirrupRow,
                    "@NodeHooking", xcUIBaseBeam.NodeHooking,
                    "@Anchor", xcUIBaseBeam.Anchor,
                    "@LapConnection", xcUIBaseBeam.LapConnection,
                    "@LapConnectName", xcUIBaseBeam.LapConnectName,
                    "@LapJointSettings", xcUIBaseBeam.LapJointSettings,
                    "@SpecialConstruction", xcUIBaseBeam.SpecialConstruction,
                    "@ConstructionLabel", xcUIBaseBeam.ConstructionLabel,
                    "@Stirrup2", xcUIBaseBeam.Stirrup2,
                    "@Stirrup3", xcUIBaseBeam.Stirrup3,
                    "@Stirrup4", xcUIBaseBeam.Stirrup4,
                    "@Stirrup5", xcUIBaseBeam.Stirrup5,
                    "@Stirrup6", xcUIBaseBeam.Stirrup6,
                    "@Stirrup7", xcUIBaseBeam.Stirrup7,
                    "@Stirrup8", xcUIBaseBeam.Stirrup8,
                    "@Stirrup9", xcUIBaseBeam.Stirrup9,
                    "@Stirrup10", xcUIBaseBeam.Stirrup10,
                    "@Stirrup11", xcUIBaseBeam.Stirrup11,
                    "@Stirrup12", xcUIBaseBeam.Stirrup12,
                    "@Stirrup13", xcUIBaseBeam.Stirrup13,
                    "@Stirrup14", xcUIBaseBeam.Stirrup14,
                    "@Stirrup15", xcUIBaseBeam.Stirrup15,
                    "@Stirrup16", xcUIBaseBeam.Stirrup16,
                    "@Stirrup17", xcUIBaseBeam.Stirrup17,
                    "@Stirrup18", xcUIBaseBeam.Stirrup18,
                    "@Stirrup19", xcUIBaseBeam.Stirrup19,
                    "@Stirrup20", xcUIBaseBeam.Stirrup20
                );
                // The statement is built from the parameter names, so each name here has to match
                // a rebar_beam_info column.
                sql = SQL.GenerateBpFiller("rebar_beam_info", parameters);

                lst.Add(new XcSqlAndParameter { Sql = sql, Parameters = parameters });
                // An empty statement adds nothing; otherwise the one-statement list runs in its
                // own transaction and its count is added, so three beams that each insert one row
                // return 3.
                affectedRows = ((!string.IsNullOrEmpty(sql)) ? (affectedRows + ExecuteSqlTran(lst)) : affectedRows);
                // Clearing after each run keeps one statement per transaction; without it the next
                // beam would run every earlier statement again.
                lst.Clear();
            }

            return affectedRows;
        }

        /// <summary>
        /// 删除该 ElemId 的行
        /// </summary>
        public override int Delete(int id)
        {
            // ElemId is bound as a parameter; the count of deleted rows is returned, 0 when no
            // cached row has that id.
            return ExecuteSqlTran(new List<XcSqlAndParameter> { new XcSqlAndParameter { Sql = "DELETE FROM rebar_beam_info WHERE ElemId = @ElemId", Parameters = DBHelper.DBHelper.MakeParam("@ElemId", id) } });
        }

        /// <summary>
        /// 获取图元：该 ElemId 的行，没有时为 null
        /// </summary>
        public override XcUIBaseElem GetModel(int id)
        {
            // The int id is concatenated into the condition, so no quoting is needed; an empty
            // result gives null instead of a default model.
            var dataTable = QuerySql(SQL.GenerateBpImpl("rebar_beam_info", new string[0], new string[0], "ElemId= " + id));
            return dataTable.IsEmpty() ? null : dataTable.ToModel<XcUIBaseBeam>();
        }

        /// <summary>
        /// 获取箍筋信息
        /// </summary>
        /// <returns></returns>
        public IList<XcUIBaseBeam> GetEmptyStirrup()
        {
            var sql = string.Empty;
            var dataTable = QuerySql(sql);
            var isEmpty = dataTable.IsEmpty();

            // Whitespace-only text counts as blank, so a beam whose Stirrup is only spaces is
            // kept, while a beam with no NumberName is dropped.
            return isEmpty
                ? new List<XcUIBaseBeam>()
                : QuerySql(sql).ToList<XcUIBaseBeam>()
                    .Where(o => !string.IsNullOrWhiteSpace(o.NumberName) && string.IsNullOrWhiteSpace(o.Stirrup))
                    .ToList();
        }

        /// <summary>
        /// 更新缓存的图元箍筋
        /// </summary>
        /// <param name="lstBeamInfo"></param>
        /// <returns></returns>
        public int UpdateStirrup(List<XcBeamHoopingRebarInfo> lstBeamInfo)
        {
            var sql = string.Empty;
            var affectedRows = 0;
            var lst = new List<XcSqlAndParameter>();
            // Each beam is updated in its own transaction, so an Id with no cached row just adds 0
            // and the loop continues.
            foreach (XcBeamHoopingRebarInfo beamInfo in lstBeamInfo)
            {
                var parameters = DBHelper.DBHelper.MakeParam(
                    "@Stirrup", beamInfo.HoopingInfo
                );
                // The WHERE clause takes Id directly, matching ElemId, and writes only the Stirrup
                // column from HoopingInfo.
                sql = SQL.GenerateUpdateBpFiller("rebar_beam_info", parameters, $"where ElemId = {beamInfo.Id}", true);
                lst.Add(new XcSqlAndParameter { Sql = sql, Parameters = parameters });
                affectedRows += ExecuteSqlTran(lst);
                lst.Clear();
            }

            return affectedRows;
        }

        /// <summary>
        /// 更新缓存的图元梁腰筋
        /// </summary>
        /// <param name="lstBeamInfo"></param>
        /// <returns></returns>
        public int UpdateWebRebar(List<XcUIBaseBeam> lstBeamInfo)
        {
            var sql = string.Empty;
            var affectedRows = 0;
            var lst = new List<XcSqlAndParameter>();
            foreach (var beamInfo in lstBeamInfo)
            {
                // Only the two web-bar columns are passed, so the update leaves the row's other
                // columns as they were.
                var parameters = DBHelper.DBHelper.MakeParam(
                    "@BendingWeb", beamInfo.BendingWeb.ToString(),
                    "@TorsionalReinforcement", beamInfo.TorsionalReinforcement.ToString()
                );
                sql = SQL.GenerateUpdateBpFiller("rebar_beam_info", parameters, $"WHERE ElemId = {beamInfo.ElemId}",
                    true);
                lst.Add(new XcSqlAndParameter { Sql = sql, Parameters = parameters });
                affectedRows += ExecuteSqlTran(lst);
                lst.Clear();
            }

            return affectedRows;
        }

        /// <summary>
        /// 获取空箍筋的梁
        /// </summary>
        /// <param name="lstIds"></param>
        /// <returns></returns>
        public List<XcUIBaseBeam> GetEmptyHoopingIds(List<int> lstIds)
        {
            var sql = string.Empty + " and Stirrup = ? ";
            var lstSqlAndParameters = new List<XcSqlAndParameter>();
            var batchCount = 0;
            var quertSql = string.Empty;
            // Ids are written in transactions of at most 999 statements; for 2,500 ids the loop
            // commits 999 twice and the remaining 502 go through the flush after the loop.
            var batchSize = 999;
            IDataParameter[] parameters = null;
            foreach (var id in lstIds)
            {
                // The parameter name matches the ElemId column that SQL.GenerateBpFiller reads.
                parameters = DBHelper.DBHelper.MakeInParam("@ElemId", id, "@Stirrup", string.Empty);
                sql = SQL.GenerateBpFiller("rebar_beam_info", parameters);
                // 将当前批次的SQL语句和参数集合添加到集合中
                if (!string.IsNullOrEmpty(sql))
                {
                    lstSqlAndParameters.Add(new XcSqlAndParameter
                        { Sql = sql, Parameters = parameters.ToArray() });
                }

                // The counter advances per id, even when an empty statement was skipped, so a
                // batch can hold fewer than 999 statements.
                batchCount++;
                if (batchCount == batchSize)
                {
                    ExecuteSqlTran(lstSqlAndParameters);
                    // 清空集合以便下一个批次使用
                    lstSqlAndParameters.Clear();
                    batchCount = 0;
                }
            }

            // Flushes the last partial batch; an empty id list writes nothing.
            if (lstSqlAndParameters.Count > 0)
            {
                ExecuteSqlTran(lstSqlAndParameters);
            }

            // The final query reads the table with no extra condition, and the blank-stirrup filter
            // is applied in memory.
            var dataTable = QuerySql(SQL.GenerateBpImpl("rebar_beam_info", new string[0], new string[0], string.Empty));
            // Since the read covers the whole table, the list can include beams outside lstIds
            // that also have a number name and a blank stirrup.
            return dataTable.IsEmpty()
                ? new List<XcUIBaseBeam>()
                : dataTable.ToList<XcUIBaseBeam>()
                    .Where(o => !string.IsNullOrWhiteSpace(o.NumberName) && string.IsNullOrWhiteSpace(o.Stirrup))
                    .ToList();
        }

        /// <summary>
        /// 从缓存的数据库中获取所有梁腰筋 筛选
        /// </summary>
        /// <returns></returns>
        public List<XcUIBaseBeam> GetWebRebar()
        {
            var sql = " and Handled= '' ";
            var dataTable = QuerySql(sql);
            var isEmpty = dataTable.IsEmpty();

            return isEmpty ? new List<XcUIBaseBeam>() : QuerySql(sql).ToList<XcUIBaseBeam>();
        }
    }
}
