/*
 * Fills a DataTable from CAD texts already grouped into rows. The header row is found by the
 * number keyword, and each of its texts becomes an X anchor tied to a column by keyword. Every
 * text in the rows below goes to the column of the nearest anchor. Subclasses supply only the
 * keyword map, whose order decides which keyword wins.
 */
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
        /// 表头关键字与表格列序号，先比较的关键字在前；第一个为编号列
        /// </summary>
        protected abstract IEnumerable<KeyValuePair<string, int>> Headers { get; }

        /// <summary>
        /// 把CAD表格的行（自上而下，每行自左而右）填入表格；表头为第一个含编号列关键字的行，没有则不填；编号为空的行不填
        /// </summary>
        public void Fill(List<List<XcText>> rows, DataTable table)
        {
            var number = Headers.First();
            // The header search looks at the raw text, while column matching strips spaces first.
            var headerIndex = rows.FindIndex(r => r.Any(t => t.Text.Contains(number.Key)));
            if (headerIndex < 0) return;
            // A header text matching no keyword keeps its X with column −1, so texts nearest to it
            // are dropped instead of landing in a neighbouring column.
            var columns = rows[headerIndex]
                .Select(t => new { t.Position.X, Column = Headers.Where(h => t.Text.Replace(" ", "").Contains(h.Key)).Select(h => h.Value).DefaultIfEmpty(-1).First() })
                .ToList();
            foreach (var cadRow in rows.Skip(headerIndex + 1))
            {
                var row = table.NewRow();
                foreach (var text in cadRow)
                {
                    // E.g. header texts at X 0, 50 and 100 send a text at X 60 to the column of X
                    // 50; a later text on the same column overwrites the earlier one.
                    var column = columns.OrderBy(c => Math.Abs(c.X - text.Position.X)).First().Column;
                    // The table needs a column at every index the keyword map names; the wall map
                    // reaches index 22.
                    if (column >= 0) row[column] = text.Text.Trim();
                }
                // An unset cell holds DBNull, which "as string" turns into null, so rows with
                // nothing under the number header are dropped.
                if (!string.IsNullOrEmpty(row[number.Value] as string)) table.Rows.Add(row);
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

    /// <summary>
    /// 墙配筋表：列同 XcShowWallRebarInfo 的表格（第 0 列为选中标记），表头文字去掉空格后比较
    /// </summary>
    public class WallTableHelper : XcCadTableHelper
    {
        /// <summary>
        /// Keywords that contain a shorter one, such as 呼び2 and 幕板の取合い, come before it so that
        /// their own column wins.
        /// </summary>
        protected override IEnumerable<KeyValuePair<string, int>> Headers => new Dictionary<string, int>
        {
            { "類型", 1 }, { "標高", 2 }, { "呼び2", 4 }, { "呼び", 3 }, { "壁端始端", 5 }, { "壁端終端", 6 }, { "起点", 7 }, { "終点", 8 },
            { "逆屈折", 11 }, { "屈折1", 9 }, { "屈折2", 10 }, { "定着筋(上)", 12 }, { "定着筋(下)", 13 }, { "ｱﾝｶｰ(始部)", 14 }, { "ｱﾝｶｰ(終部)", 15 },
            { "幕板の取合い", 17 }, { "幕板", 16 }, { "登端補強", 18 }, { "段違い部補強筋", 19 }, { "段差部補強筋", 20 }, { "縦筋", 21 }, { "横筋", 22 }
        };
    }
}
