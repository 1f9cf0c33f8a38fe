/*
 * Defines the ten-column string table shared by beam and column rebar. Its live rows are turned
 * into beam or column info objects, and rows whose number and level repeat are found.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RENLATIA.CADTools.Model;

namespace RENLATIA.CADTools.Read
{
    /// <summary>
    /// 梁、柱配筋表格：表格的列与表格行转为配筋信息
    /// </summary>
    public static class XcExcelHelper
    {
        /// <summary>
        /// 配筋表的列，梁表和柱表共用；第 5、6 列在梁表中为上部筋、下部筋，在柱表中为 b 边、h 边中部筋
        /// </summary>
        public static readonly string[] ColumnNames =
            { "编号", "标高", "截面", "全部纵筋", "角筋", "上部或b边筋", "下部或h边筋", "侧面筋", "箍筋类型", "箍筋" };

        /// <summary>
        /// 新建空的配筋表（各列为文字）
        /// </summary>
        public static DataTable InitDataTable()
        {
            var table = new DataTable();
            foreach (var name in ColumnNames) table.Columns.Add(name, typeof(string));
            return table;
        }

        public static List<XcBeamTableInfo> InitBeamRebarInfoList(DataTable table)
        {
            // Deleted rows are skipped, because their values can no longer be read.
            return table.Rows.Cast<DataRow>().Where(o => o.RowState != DataRowState.Deleted).Select(o => new XcBeamTableInfo(o)).ToList();
        }

        public static List<XcColumnTableInfo> InitColumnRebarInfoList(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Where(o => o.RowState != DataRowState.Deleted).Select(o => new XcColumnTableInfo(o)).ToList();
        }

        /// <summary>
        /// 编号与标高都与另一行相同的行（构件重复）的序号
        /// </summary>
        public static List<int> GetBeamTableCheckInfo(DataTable table)
        {
            var rows = table.Rows.Cast<DataRow>().ToList();
            // The key joins columns 0 and 1 with "|". Every member of a repeated group is reported
            // in ascending order; e.g. rows L1/3.0, L2/3.0 and L1/3.0 give 0 and 2.
            return rows.Select((row, index) => new { Key = row[0] + "|" + row[1], index })
                .GroupBy(o => o.Key).Where(o => o.Count() > 1).SelectMany(o => o.Select(p => p.index)).OrderBy(o => o).ToList();
        }
    }
}
