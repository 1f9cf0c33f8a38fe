using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RENLATIA.Common.Model;

namespace RENLATIA.CADTools.Read
{
    /// <summary>
    /// 读取CAD中的配筋表：表头文字按关键字对应到表格的列，其下每行文字按其横向位置落入最近的表头列
    /// </summary>
    public abstract class XcCadTableHelper
    {
        /// <summary>
        /// 正在编辑的行的"编号,标高"
        /// </summary>
        public string TableRenameInfo { get; set; }

        /// <summary>
        /// 表头关键字与表格列序号，先比较的关键字在前
        /// </summary>
        protected abstract IEnumerable<KeyValuePair<string, int>> Headers { get; }

        /// <summary>
        /// 把CAD表格的行（自上而下，每行自左而右）填入表格；表头为第一个含"编号"的行，没有则不填
        /// </summary>
        public void Fill(List<List<XcText>> rows, DataTable table)
        {
            var headerIndex = rows.FindIndex(r => r.Any(t => t.Text.Contains("编号")));
            if (headerIndex < 0) return;
            var columns = rows[headerIndex]
                .Select(t => new { t.Position.X, Column = Headers.Where(h => t.Text.Replace(" ", "").Contains(h.Key)).Select(h => h.Value).DefaultIfEmpty(-1).First() })
                .ToList();
            foreach (var cadRow in rows.Skip(headerIndex + 1))
            {
                var row = table.NewRow();
                foreach (var text in cadRow)
                {
                    var column = columns.OrderBy(c => Math.Abs(c.X - text.Position.X)).First().Column;
                    if (column >= 0) row[column] = text.Text.Trim();
                }
                if (!string.IsNullOrEmpty(row[0] as string)) table.Rows.Add(row);
            }
        }
    }

    /// <summary>
    /// 梁配筋表
    /// </summary>
    public class BeamTableHelper : XcCadTableHelper
    {
        protected override IEnumerable<KeyValuePair<string, int>> Headers => new Dictionary<string, int>
        {
            { "编号", 0 }, { "标高", 1 }, { "截面", 2 }, { "上部", 5 }, { "下部", 6 }, { "侧", 7 }, { "箍筋", 9 }
        };
    }

    /// <summary>
    /// 柱配筋表
    /// </summary>
    public class ColumnTableHelper : XcCadTableHelper
    {
        protected override IEnumerable<KeyValuePair<string, int>> Headers => new Dictionary<string, int>
        {
            { "编号", 0 }, { "标高", 1 }, { "截面", 2 }, { "全部纵筋", 3 }, { "角筋", 4 }, { "b边", 5 }, { "h边", 6 }, { "箍筋类型", 8 }, { "箍筋", 9 }
        };
    }
}
