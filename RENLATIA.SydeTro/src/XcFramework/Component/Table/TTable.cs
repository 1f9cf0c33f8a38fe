using System;
using System.Collections.Generic;
using System.Linq;

namespace RENLATIA.XcFramework.Component.Table
{
    /// <summary>
    /// 一个表格
    /// </summary>
    public class TTable
    {
        /// <summary>
        /// Split appends the page number to this name when a table breaks into more than one page.
        /// </summary>
        public string Name;
        public object Tag;

        /// <summary>
        /// Only CreateEmptyTable assigns these lists, so a table built with the public constructor
        /// has null Rows and Columns.
        /// </summary>
        private IList<TRow> _lstTRow;
        private IList<TColumn> _lstTColumn;

        public IList<TRow> Rows => _lstTRow;
        public IList<TColumn> Columns => _lstTColumn;



        //计算表格的高度
        public double GetHeight()
        {
            // Returns 0 when no rows were ever assigned, instead of throwing.
            if (Rows is null)
                return 0;

            double factHeight = 0;
            foreach (TRow itrow in Rows)
            {
                factHeight += itrow.Height;
            }

            return factHeight;
        }

        /// <summary>
        /// Sum of all column widths, or 0 when no columns were assigned.
        /// </summary>
        public double GetWidth()
        {
            if (Columns is null)
                return 0;

            double factHeight = 0;
            foreach (TColumn itrow in Columns)
            {
                factHeight += itrow.Width;
            }

            return factHeight;
        }

        /// <summary>
        /// 计算表格中行的高度以及对列进行简单排序 ，根据cell的内容来计算，因此必须提供CellMeasurecallback来进行
        /// </summary>
        public void Measure(TCellMeasureDelegate callback)
        {
            // The result of OrderBy is discarded, so the Rows and Columns lists keep their
            // insertion order.
            Rows.OrderBy(o => o.Index);
            Columns.OrderBy(o => o.Index);

            double rowHeight;
            foreach (TRow itRow in Rows)
            {
                rowHeight = 0;
                foreach (TCell itCell in itRow.Cells)
                {
                    
                    // A null callback throws; a callback is required.
                    double width = 0, height = 0;
                    callback(itCell, ref width, ref height);
                    //以最大的行高为该行高度
                    rowHeight = Math.Max(rowHeight,height);
                }

                // A row with no cells gets height 0, which Split then treats as a row to skip.
                itRow.Height = rowHeight;
            }

        }

        /// <summary>
        /// 分割该Table,返回分割后的子Table
        /// </summary>
        public IList<TTable> Split(double maxHeight, bool replayHeader, TCellMeasureDelegate headerCallback)
        {
            //分割规则
            //开始时为第一行插入自动计算的header

            maxHeight = Math.Abs(maxHeight);
            // Height used so far on the current page; with replayHeader it includes the header.
            double currentHeight = 0;

            //记录表格中列表的个数
            if (Rows.Count == 0)
            {
                // With no rows there is nothing to split, so the table itself is returned as the
                // only page.
                return new List<TTable>(new[] { this });
            }

            TRow firstRow = Rows[0];

            double firstRowHeight = firstRow.Height;
            // Header height is taken before re-measuring; with replayHeader it is replaced by the
            // measured value.
            double headerHeight = firstRow.Height;

            if (replayHeader)
            {
                Measure(headerCallback);
                headerHeight = firstRow.Height;
                currentHeight = headerHeight;
            }

            IList<TTable> tables = new List<TTable>();
            // The first page always starts with row 0 as its header.
            TTable aTable = CreateFirstTable(firstRowHeight == 0, headerCallback);
            // The loop starts at row 1; with replayHeader row 0 is already counted in the page
            // height.
            for (int i = 1; i < Rows.Count; i++)
            {
                TRow row = Rows[i];

                // Rows of zero height never reach any page.
                if (row.Height == 0)
                    continue;

                // Example: maxHeight 100, used 80, next row 30 gives 110, so a new page starts.
                if ((currentHeight + row.Height) > maxHeight)
                {
                    tables.Add(aTable);

                    aTable = CreateEmptyTable();
                    if (replayHeader)
                        aTable.Rows.Add(firstRow);

                    // The new page starts with the replayed header when replayHeader is set, and
                    // its height includes the header height.
                    currentHeight = headerHeight + row.Height;
                }
                else
                {
                    currentHeight += row.Height;
                }

                aTable.Rows.Add(row);
            }

            // When nothing overflowed, aTable is the first page and already holds the header and
            // the rows; it is only rebuilt here if it is empty.
            if (tables.Count == 0 && aTable.Rows.Count == 0)
            {
                TTable aFirstTable = CreateFirstTable(firstRowHeight == 0, headerCallback);
                tables.Add(aFirstTable);
            }

            if (aTable.Rows.Count > 0)
            {
                tables.Add(aTable);
            }

            if (tables.Count > 1)
            {
                foreach (TTable itTable in tables)
                {
                    // IndexOf starts at 0, so the pages are named Name0, Name1 and so on.
                    itTable.Name = itTable.Name + tables.IndexOf(itTable);
                }
            }

            return tables;
        }

        /// <summary>
        /// 用于分割
        /// </summary>
        TTable CreateEmptyTable() => new TTable
        {
            Name = Name,
            Tag = Tag,
            _lstTRow = new List<TRow>(),
            _lstTColumn = new List<TColumn>()
        };

        /// <summary>
        /// 用于分割
        /// </summary>
        TTable CreateFirstTable(bool skipMeasure, TCellMeasureDelegate headerCallback)
        {
            // The page copies Name and Tag and shares the same row objects, not copies of them.
            TTable aFirstTable = CreateEmptyTable();

            if (skipMeasure)
            {
                aFirstTable.Rows.Add(Rows[0]);
            }
            else
            {
                aFirstTable.Rows.Add(Rows[0]); //为了能正确测量表头高度
                // This measures every row of this table with the header callback, not only the
                // header row.
                Measure(headerCallback);
            }

            return aFirstTable;
        }
    }
}
