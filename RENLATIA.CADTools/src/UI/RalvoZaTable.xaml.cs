/*
 * Shows a rebar table taken from a DataTable in a dialog, lets the user reshape and relabel it,
 * and exports it to Excel. The constructor passes the incoming table to InitTable, which rebuilds
 * DataSource as a rebar number column followed by level or title columns. Every handler after that
 * edits DataSource in place and points DgRebarInfo at its DefaultView again. The cell, row and
 * column menus share _selectRowIndex and _selectColumnIndex: click handlers fill them before a
 * menu opens, and menu item handlers read them afterwards. The dialog ends through DialogResult,
 * and ReadAgain tells the caller which of the two confirm buttons was used.
 */
using Arthas.Controls.Metro;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using RENLATIA.Common.Utils;
using RENLATIA.CADTools.Model;
using RENLATIA.CADTools.Util;

namespace RENLATIA.CADTools.UI
{
    /// <summary>
    /// RalvoZaTable.xaml 的交互逻辑
    /// </summary>
    public partial class RalvoZaTable : MetroWindow
    {
        /// <summary>
        /// Built once in the constructor and reopened on each header click. Its first item renames
        /// the header, and the other five edit columns through ColumnMenuItem_Click.
        /// </summary>
        private readonly ContextMenu _changeColHeaderContextMenu;
        /// <summary>
        /// The last header clicked. ChangeHeaderMenuItem_Click reads its Header text to find the
        /// column to rename.
        /// </summary>
        private System.Windows.Controls.Primitives.DataGridColumnHeader _headerCell;
        /// <summary>
        /// Levels in the caller's order. InitTable sorts a copy by elevation, but the position
        /// lookups in BtnChange_Click use this unsorted list.
        /// </summary>
        private readonly List<Level> _levels;
        /// <summary>
        /// Set only when no levels are passed, which is also the only case in which InitTable reads
        /// it.
        /// </summary>
        private List<string> _titles;
        /// <summary>
        /// Read by the caller after the dialog closes: true from the re-read button, false from the
        /// proceed button.
        /// </summary>
        public bool ReadAgain;
        /// <summary>
        /// Destination handed to XcCadUtil.SaveAsExcel on save, and then started with
        /// Process.Start.
        /// </summary>
        private readonly string _path;
        /// <summary>
        /// Parsed from TbColNum. A failed parse leaves it at 0.
        /// </summary>
        private int _newColumnCount;
        /// <summary>
        /// Despite the names, handlers store a column display index in _selectRowIndex and a row
        /// position in _selectColumnIndex. DataSource.Rows[_selectColumnIndex][_selectRowIndex]
        /// indexes them that way.
        /// </summary>
        private int _selectRowIndex, _selectColumnIndex;

        /// <summary>
        /// lstLevel must not be null, and it decides the mode. A non-empty list checks RbtnLevel
        /// and builds level-named columns; an empty one checks RbtnFloor and uses lstTitle instead.
        /// The field assignments must come before InitTable, which reads DataSource, _levels and
        /// _titles and then replaces DataSource.
        /// </summary>
        public RalvoZaTable(string formName, UIApplication uiapp, DataTable dt, List<Level> lstLevel, List<string> lstTitle, string path)
        {
            InitializeComponent();
            LbRebarTable.Content = formName;
            DataSource = dt;
            UiApp = uiapp;
            _levels = lstLevel;
            _path = path;
            _changeColHeaderContextMenu = CreateColumnHeaderContextMenu();

            if (lstLevel.Count > 0)
            {
                _levels = lstLevel;
                RbtnLevel.IsChecked = true;                
            }
            else
            {
                RbtnFloor.IsChecked = true;
                _titles = lstTitle;
            }
            InitTable();
            SetCaution();
        }

        public Autodesk.Revit.UI.UIApplication UiApp { get; set; }

        public DataTable DataSource { get; set; }

        #region 表头右键菜单

        /// <summary>
        /// 表头右键菜单
        /// </summary>
        private DataGridColumnHeader CurrentHeader { get; set; }

        /// <summary>
        /// Item headers double as commands. ColumnMenuItem_Click switches on the clicked item's
        /// Header text, so these strings must match its case labels exactly.
        /// </summary>
        private ContextMenu CreateColumnHeaderContextMenu()
        {
            var menu = new ContextMenu();
            var changeItem = new MenuItem { Header = "修改表头" };
            changeItem.Click += ChangeHeaderMenuItem_Click;
            menu.Items.Add(changeItem);
            foreach (var header in new[] { "向左插入一列", "向右插入一列", "左复制一列", "右复制一列", "删除该列" })
            {
                var item = new MenuItem { Header = header };
                item.Click += ColumnMenuItem_Click;
                menu.Items.Add(item);
            }
            return menu;
        }

        /// <summary>
        /// Expects a DataGridColumnHeader as sender. It records the header's display index as the
        /// column that the shared header menu will act on.
        /// </summary>
        private void ColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            var inputHeaderCell = sender as DataGridColumnHeader;
            _headerCell = inputHeaderCell;
            _changeColHeaderContextMenu.IsOpen = true;
            _selectRowIndex = _headerCell.Column.DisplayIndex;
        }

        /// <summary>
        /// Renames a column header by text replacement through the XcReplaceChar dialog.
        /// String.Replace swaps every occurrence inside the name, so origin "1" and replacement "2"
        /// turn "1F_1" into "2F_2". Replace throws if OriginChar is null or empty.
        /// </summary>
        private void ChangeHeaderMenuItem_Click(object sender, RoutedEventArgs e)
        {
            var inforWindow = new XcReplaceChar();
            if (inforWindow.ShowDialog() == true)
            {
                var pStrOrigin = inforWindow.OriginChar;
                var pStrReplace = inforWindow.ReplaceChar;
                // Any scope string not listed here falls to default and leaves all names
                // unchanged.
                switch (inforWindow.ReplaceScope)
                {
                    case "替换全部楼层":
                        {
                            // With TbLevel hidden, the column is taken by the stored display
                            // index, treated as the DataTable ordinal. Otherwise it is found by
                            // matching the header text.
                            if (TbLevel.Visibility == Visibility.Hidden)
                            {
                                DataSource.Columns[_selectRowIndex].ColumnName = DataSource.Columns[_selectRowIndex].ColumnName.Replace(pStrOrigin, pStrReplace);
                            }
                            else
                            {
                                // DataTable column names are unique, so this exact-match loop
                                // renames at most one column.
                                for (var index = 0; index < DataSource.Columns.Count; index++)
                                {
                                    if (DataSource.Columns[index].ColumnName == _headerCell.Column.Header.ToString())
                                    {
                                        DataSource.Columns[index].ColumnName = DataSource.Columns[index].ColumnName.Replace(pStrOrigin, pStrReplace);
                                    }
                                }
                            }
                            break;
                        }
                    case "替换偶数楼层":
                        {
                            for (var index = 0; index < DataSource.Columns.Count; index++)
                            {
                                if (DataSource.Columns[index].ColumnName == _headerCell.Column.Header.ToString())
                                {
                                    // The even test applies to the matched column's ordinal, with
                                    // the rebar number column counted as 0. For example, a match
                                    // at ordinal 2 is renamed but one at ordinal 3 is not.
                                    if (index % 2 == 0)
                                    {
                                        DataSource.Columns[index].ColumnName = DataSource.Columns[index].ColumnName.Replace(pStrOrigin, pStrReplace);
                                    }
                                }
                            }
                            break;
                        }
                    case "替换奇数楼层":
                        {
                            for (var index = 0; index < DataSource.Columns.Count; index++)
                            {
                                if (DataSource.Columns[index].ColumnName == _headerCell.Column.Header.ToString())
                                {
                                    // Mirror of the even case: only a match at an odd ordinal,
                                    // such as 1 or 3, is renamed.
                                    if (index % 2 == 1)
                                    {
                                        DataSource.Columns[index].ColumnName = DataSource.Columns[index].ColumnName.Replace(pStrOrigin, pStrReplace);
                                    }
                                }
                            }
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
                DgRebarInfo.ItemsSource = DataSource.DefaultView;
                SetCaution();
            }
        }

        #endregion

        #region

        /// <summary>
        /// Rebuilds DataSource into the table the grid shows. In level mode, source row n adds
        /// columns named after the 2n-th and 2n+1-th levels by elevation. In the other mode, each
        /// row adds either a count of unnamed columns read from the row or two titles. Columns
        /// accumulate across rows, so later rows widen the table, and earlier rows hold DBNull in
        /// the added columns.
        /// </summary>
        private void InitTable()
        {
            if (_levels != null && _levels.Count > 0)
            {
                var lstLevel = _levels.OrderBy(o => o.Elevation).ToList();
                var dt = new DataTable();
                dt.Columns.Add(new DataColumn("钢筋编号", typeof(string)));
                foreach (DataRow v in DataSource.Rows)
                {
                    var index = DataSource.Rows.IndexOf(v);
                    // _levels needs at least twice as many entries as there are source rows.
                    // Example: levels sorted as L1, L2, L3, L4 with two source rows give columns
                    // for L1 and L2, then L3 and L4, five columns in all.
                    var firstLevel = lstLevel[index * 2];
                    var lastLevel = lstLevel[index * 2 + 1];
                    dt.Columns.Add(new DataColumn(firstLevel.Name, typeof(string)));
                    dt.Columns.Add(new DataColumn(lastLevel.Name, typeof(string)));
                    var tmpDataRow = DataSource.Rows[index];
                    var list = new ArrayList();
                    list.Add(tmpDataRow[0]);
                    list.Add(tmpDataRow[1]);
                    list.Add(tmpDataRow[2]);
                    // The source needs at least three columns. These three values always fill
                    // columns 0 to 2, so from the second row on they sit under the first pair's
                    // headers, and the row's own pair stays empty.
                    dt.Rows.Add(list.ToArray());
                }
                DataSource = dt;
            }
            else
            {
                // Rows.Find searches the primary key, so the source table must have one or Find
                // throws. A row keyed "1" switches every row to the count-driven layout below.
                bool flag = DataSource.Rows.Find("1") != null;

                var dt = new DataTable();
                dt.Columns.Add(new DataColumn("钢筋编号", typeof(string)));
                foreach (DataRowView v in DataSource.DefaultView)
                {
                    var index = GetRowIndex(v);
                    if (flag)
                    {
                        // Column 1 must hold integer text, and that many unnamed columns are
                        // added; the collection names them Column1, Column2 and so on. Example:
                        // counts 3 then 2 give 4 columns after the first row and 6 after the
                        // second.
                        int num = int.Parse(DataSource.Rows[index][1].ToString());
                        for (int j = 0; j < num; j++)
                        {
                            dt.Columns.Add(new DataColumn("", typeof(string)));
                        }
                        var tmpDataRow = DataSource.Rows[index];
                        var columns = dt.Columns.Count;
                        // The new row is the rebar number followed by empty strings up to the
                        // table's current width.
                        var list = new ArrayList { tmpDataRow[0] };
                        for (var j = 1; j < columns; j++)
                        {
                            list.Add("");
                        }
                        dt.Rows.Add(list.ToArray());
                    }
                    else
                    {
                        // Titles pair up by row as levels do: row n uses _titles[2n] and
                        // _titles[2n+1], so the list needs twice as many entries as rows.
                        var firstLevel = _titles[index * 2];
                        var lastLevel = _titles[index * 2 + 1];
                        dt.Columns.Add(new DataColumn(firstLevel, typeof(string)));
                        dt.Columns.Add(new DataColumn(lastLevel, typeof(string)));
                        var tmpDataRow = DataSource.Rows[index];
                        var list = new ArrayList();
                        list.Add(tmpDataRow[0]);
                        for (int j = 1; j < dt.Columns.Count; j++)
                        {
                            list.Add("");
                        }
                        dt.Rows.Add(list.ToArray());
                    }
                }
                DataSource = dt;
            }

            DgRebarInfo.ItemsSource = DataSource.DefaultView;
        }

        /// <summary>
        /// Both confirm buttons close the dialog with DialogResult true. ReadAgain is what tells
        /// them apart.
        /// </summary>
        private void BtnReRead_Click(object sender, RoutedEventArgs e)
        {
            ReadAgain = true;
            DialogResult = true;
        }

        private void BtnProceedRead_Click(object sender, RoutedEventArgs e)
        {
            ReadAgain = false;
            DialogResult = true;
        }

        /// <summary>
        /// Maps a view row back to its position in DataSource.Rows. That position differs from the
        /// row's place in the view when the view is sorted.
        /// </summary>
        private int GetRowIndex(DataRowView o) => DataSource.Rows.IndexOf(o.Row);

        #endregion

        #region 列数控制
        /// <summary>
        /// Sets how many columns follow the rebar number column, using the value in TbColNum.
        /// Shrinking drops trailing columns and then any row left wholly empty; growing appends
        /// unnamed columns. An empty or non-numeric entry parses as 0 and takes the shrinking path,
        /// dropping every column but the first.
        /// </summary>
        private void BtnChangeColNum_Click(object sender, RoutedEventArgs e)
        {
            int.TryParse(TbColNum.Text, out _newColumnCount);
            // colNum leaves out the rebar number column. Example: with 5 columns, colNum is 4;
            // entering 2 removes two columns from the end, and entering 6 adds two.
            int colNum =DataSource.Columns.Count - 1;
            if (_newColumnCount <= colNum)
            {
                //如果改変后钢筋层数比之前钢筋层数小且有钢筋编号列
                if (TbColNum.Text != null)
                {
                    for (var i = colNum - _newColumnCount; i > 0; i--)
                    {
                        DataSource.Columns.RemoveAt(DataSource.Columns.Count - 1);
                    }
                    int rowCount = DataSource.Rows.Count;
                    // Rows are walked from the end so that RemoveAt does not shift rows still
                    // waiting to be checked.
                    for (var i = rowCount - 1; i >= 0; i--)
                    {
                        bool isFullNullRow = true;
                        foreach (DataColumn dataColumn in DataSource.Columns)
                        {
                            // DBNull renders as an empty string, so cells that were never filled
                            // also count as empty.
                            if (DataSource.Rows[i][dataColumn].ToString() != "")
                            {
                                isFullNullRow = false;
                            }
                        }
                        if (isFullNullRow == true)
                        {
                            DataSource.Rows.RemoveAt(i);
                        }
                    }
                }
                //如果改变后的钢筋层数比之前的钢筋层数大
                else
                {
                    //新增列
                    for (var i = 0; i < _newColumnCount - colNum; i++)
                    {
                        DataSource.Columns.Add(new DataColumn(""));
                    }
                }
                DgRebarInfo.ItemsSource = DataSource.DefaultView;
            }
            else
            {
                //如果改变后的钢筋层数比之前的钢筋层数大
                if (TbColNum.Text != "")
                {
                    //新增列
                    for (var i = 0; i < _newColumnCount - colNum; i++)
                    {
                        // A blank name makes the collection assign a default name such as Column5.
                        DataSource.Columns.Add(new DataColumn(""));
                    }
                }
                //如果改变后钢筋层数比之前钢筋层数小且有钢筋编号列
                else
                {
                    for (int i = colNum - 1; i >= _newColumnCount; i--)
                    {
                        DataSource.Columns.RemoveAt(i);
                    }
                }
                DgRebarInfo.ItemsSource = DataSource.DefaultView;
            }
            TbColNum.Text = string.Empty;
            TbColNum.Focus();
        }

        #endregion

        #region 移除空行
        /// <summary>
        /// Removes rows whose every cell is empty. With TbRowNum blank, the whole table is scanned.
        /// Otherwise only the 1-based rows from TbStartRow to TbRowNum inclusive are scanned, and
        /// both boxes must then hold integers. Example: start 2 and end 4 check indexes 1 to 3.
        /// </summary>
        private void BtnRemoveNullRoww_Click(object sender, RoutedEventArgs e)
        {
            int rowCount = DataSource.Rows.Count;
            // Walking backwards keeps the indexes of unvisited rows stable while rows are removed.
            for (var i = rowCount - 1; i >= 0; i--)
            {
                if (TbRowNum.Text != "")
                {
                    int startRowNum = int.Parse(TbStartRow.Text);
                    int endRowNum = int.Parse(TbRowNum.Text);
                    if ((i < startRowNum - 1) || (i > endRowNum - 1))
                    {
                        continue;
                    }
                }
                bool isFullNullRow = true;
                foreach (DataColumn dataColumn in DataSource.Columns)
                {
                    if (DataSource.Rows[i][dataColumn].ToString() != "")
                    {
                        isFullNullRow = false;
                    }
                }
                if (isFullNullRow == true)
                {
                    DataSource.Rows.RemoveAt(i);
                }
            }
            TbRowNum.Text = string.Empty;
            TbRowNum.Focus();
        }
        #endregion

        #region 修改楼层
        /// <summary>
        /// Writes level numbers or level names into cells. TbLevelRowBegin and TbLevelRowEnd
        /// (1-based) bound an offset i that picks target columns from TbLevelColBegin on, and every
        /// row of the table is written the same way. RbtnLevel selects lookup by level name;
        /// otherwise TbLevelBegin and TbLevelEnd are read as elevations in metres. Each LINQ First
        /// or Last call throws when nothing matches, and each int.Parse needs integer text.
        /// </summary>
        private void BtnChange_Click(object sender, RoutedEventArgs e)
        {
            if (RbtnLevel.IsChecked == true)
            {                
                var firstLevelName = TbLevelBegin.Text;
                var lastLevelName = TbLevelEnd.Text;
                // The last match in _levels wins. With levels 1F then 11F and text "1", 11F is
                // chosen. firstNum and lastNum are positions in the unsorted _levels. TbLevelBegin
                // must be both contained in a level name and an integer, because it is parsed as
                // one below.
                var firstLevel = _levels.Where(o => o.Name.Contains(firstLevelName)).Last();
                var lastLevel = _levels.Where(o => o.Name.Contains(lastLevelName)).Last();
                var firstNum = _levels.IndexOf(firstLevel);
                var lastNum = _levels.IndexOf(lastLevel);

                // Stays 0, so the values written are TbLevelBegin plus an offset.
                int num = 0;
                //按照楼层赋值
                //循环每行
                //如果参照层是过滤层的话
                if (TbLevel.Visibility == Visibility.Visible)
                {
                    foreach (DataRowView v in DataSource.DefaultView)
                    {
                        var index = GetRowIndex(v);
                        for (var i = int.Parse(TbLevelRowBegin.Text) - 1; i < int.Parse(TbLevelRowEnd.Text); i++)
                        {
                            // j is the reference level's position and serves as both divisor and
                            // column offset, so that level must not be first in _levels. When i %
                            // j is 0 the target column reduces to TbLevelColBegin - 1 + j, so all
                            // writes for a row go to one cell and the last in-range i decides its
                            // value. Example: j 3, offsets 0 to 6 and TbLevelBegin 2 write 2, 3
                            // and 4 in turn.
                            int j = _levels.IndexOf(_levels.Where(o => o.Name.Contains(TbLevel.Text)).Last());
                            if (i % j == 0)
                            {
                                if ((int.Parse(TbLevelBegin.Text) - 1 + (i / j) >= firstNum) & (int.Parse(TbLevelBegin.Text) - 1 + (i / j) <= lastNum))
                                {
                                    DataSource.Rows[index][int.Parse(TbLevelColBegin.Text) - 1 + (j - (i % j))] = (int.Parse(TbLevelBegin.Text) + (i / j) + num).ToString();
                                }
                            }
                        }
                    }
                }
                //如果参考层是过滤条件的话
                else if (TbLevel.Visibility == Visibility.Hidden)
                {
                    var level = _levels.Where(o => o.Name.Contains(TbLevel.Text)).Last();
                    var value = level.Name;
                    foreach (DataRowView v in DataSource.DefaultView)
                    {
                        var index = GetRowIndex(v);
                        for (var i = int.Parse(TbLevelRowBegin.Text) - 1; i < int.Parse(TbLevelRowEnd.Text); i++)
                        {
                            // The second '_'-separated part of the start column's name must equal
                            // the reference level's name, so that name needs an underscore. The
                            // test does not depend on i or on the row, so it gates the whole loop.
                            if (value == DataSource.Columns[(int.Parse(TbLevelColBegin.Text) - 1)].ColumnName.Split('_')[1])
                            {
                                if ((int.Parse(TbLevelBegin.Text) - 1 + i >= firstNum) & (int.Parse(TbLevelBegin.Text) - 1 + i <= lastNum))
                                {
                                        // Example: TbLevelColBegin 2, TbLevelBegin 3 and offsets 0
                                        // to 2 write 3, 4 and 5 into columns 1, 2 and 3 of every
                                        // row, provided positions 2 to 4 lie between firstNum and
                                        // lastNum.
                                        DataSource.Rows[index][int.Parse(TbLevelColBegin.Text) - 1 + i] = (int.Parse(TbLevelBegin.Text) + i + num).ToString();
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Entries are in metres. Multiplying by 1000 gives millimetres, and dividing by
                // 304.8 gives feet, the unit Revit uses for Level.Elevation. Example: 3.6 becomes
                // 3600 mm, about 11.81 ft. firstLevel and lastLevel are the first and last levels,
                // in _levels order, that fall inside that band.
                double firstElevation = double.Parse(TbLevelBegin.Text.Trim()) * 1000 ;
                double lastElevation = double.Parse(TbLevelEnd.Text.Trim()) * 1000 ;
                var firstLevel = _levels.Where(o => o.Elevation >= firstElevation/304.8 & o.Elevation <= lastElevation/304.8).First();
                var lastLevel = _levels.Where(o => o.Elevation >= firstElevation/304.8 & o.Elevation <= lastElevation/304.8).Last();
                var firstNum = _levels.IndexOf(firstLevel);
                var lastNum = _levels.IndexOf(lastLevel);
                string num = string.Empty;
                //按照标高赋值
                //循环每行
                //如果参照层是过滤层的话
                if (TbLevel.Visibility == Visibility.Visible)
                {
                    foreach (DataRowView v in DataSource.DefaultView)
                    {
                        var index = GetRowIndex(v);
                        for (var i = int.Parse(TbLevelRowBegin.Text) - 1; i < int.Parse(TbLevelRowEnd.Text); i++)
                        {
                            // The reference level needs an exact floating-point elevation match
                            // with TbLevel converted the same way, and its position j again
                            // divides i, so it must be nonzero. The target column reduces to
                            // TbLevelColBegin - 2 + j. The value is the part of _levels[i / j +
                            // firstNum]'s name before the first '-'. Example: j 2 with offsets 0,
                            // 2 and 4 writes three names into one cell in turn, so the last one
                            // passing the range check stays.
                            var j = _levels.IndexOf(_levels.Where(o => o.Elevation == double.Parse(TbLevel.Text) * 1000 / 304.8).Last());
                            if (i % j == 0)
                            {
                                if ((j * (i / j) + firstNum >= firstNum) & (j * (i / j) + firstNum <= lastNum))
                                {
                                    DataSource.Rows[index][int.Parse(TbLevelColBegin.Text) - 1 + (j - 1 - (i % j))] = _levels[(i / j) + firstNum].Name.Split('-')[0].ToString();
                                }
                            }
                        }
                    }
                }
                //如果参考层是过滤条件的话
                else if (TbLevel.Visibility == Visibility.Hidden)
                {
                    // num becomes the second '_' part of the first level column whose fourth
                    // part differs from the previous column's. The rebar number column 0 is
                    // skipped; level columns after the first need at least four '_' parts.
                    for (int s = 1; s < DataSource.Columns.Count; s++)
                    {
                        if ((s - 1) >= 1)
                        {
                            if (DataSource.Columns[s].ColumnName.Split('_')[3] != DataSource.Columns[s - 1].ColumnName.Split('_')[3])
                            {
                                num = DataSource.Columns[s].ColumnName.Split('_')[1];
                                break;
                            }
                        }
                        else
                        {
                                num = DataSource.Columns[s].ColumnName.Split('_')[1];
                        }                            
                    }
                    // TbLevel is read as metres with an optional "m" suffix, and the string form
                    // of the millimetre value must equal num exactly. Example: "3.5m" gives 3500,
                    // which matches a num of "3500".
                    var value = double.Parse(TbLevel.Text.Replace("m", "")) * 1000;                        
                    foreach (DataRowView v in DataSource.DefaultView)
                    {
                        var index = GetRowIndex(v);
                        for (var i = int.Parse(TbLevelRowBegin.Text) - 1; i < int.Parse(TbLevelRowEnd.Text); i++)
                        {
                            if (value.ToString() == num)
                            {
                                if ((int.Parse(TbLevelBegin.Text) - 1 + i >= firstNum) & (int.Parse(TbLevelBegin.Text) - 1 + i <= lastNum))
                                {
                                    // Here TbLevelBegin is parsed as an integer, while above it
                                    // was read as metres, so it must be a whole number. Example:
                                    // "2" meant 2000 mm above and offset 1 + i here. The cell
                                    // receives the full name of the level at that position.
                                    DataSource.Rows[index][int.Parse(TbLevelColBegin.Text) - 1 + i] = _levels[int.Parse(TbLevelBegin.Text) - 1 + i].Name;
                                }
                            }
                        }
                    }
                }
            }
            DgRebarInfo.ItemsSource = DataSource.DefaultView;
        }

        #endregion

        #region 保存Excel
        /// <summary>
        /// Exports the current table. Column names become titles, and the table is written to a
        /// temporary .xls file under the sheet "层记录". That file and _path go to
        /// XcCadUtil.SaveAsExcel, and then _path is started with Process.Start. The destination is
        /// then shown in the button's tooltip and copied to the clipboard.
        /// </summary>
        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {

            List<string> titles = new List<string>();
            foreach (var v in DataSource.Columns)
            {
                // DataColumn.ToString gives the column name, so the titles follow column order.
                titles.Add(v.ToString());
            }

               var xlsPath = Path.ChangeExtension(FileUtil.GetTempFile(), "xls");

            ExcelHelper.ExcelHelper.DataTableToExcel(DataSource, "层记录", "钢筋编号", titles, xlsPath, false);
            XcCadUtil.SaveAsExcel(xlsPath, _path);
            System.Diagnostics.Process.Start(_path);
            BtnSave.ToolTip = "导出至：" + _path;
            Clipboard.SetText(BtnSave.ToolTip.ToString());
        }
        #endregion

        #region 关闭
        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult to false closes the dialog, and ShowDialog returns false.
            DialogResult = false;
        }
        #endregion

        #region

        /// <summary>
        /// Acts only when raised by a DataGridCell; any other sender returns. Flag is true if any
        /// row's first cell has text. On either path the clicked cell is disabled and its column
        /// made read-only, and both stay that way afterwards. The header becomes 平筋编号 only while
        /// GetCellContent runs and is restored on every path. Only when Flag is false and content
        /// exists are the indexes recorded and the cell menu opened.
        /// </summary>
        private void DgRebarInfo_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            bool Flag = false; // 设置一个标志判断第一列是否有信息

            // 循环判断第一列是否有平筋信息
            foreach (DataRowView v in DataSource.DefaultView)
            {
                var tmpDataRow = ((DataRowView)v).Row;
                if (tmpDataRow[0].ToString().Length != 0)
                {
                    Flag = true;
                    continue;
                }
                else
                {
                    continue;
                }

            }
            var cell = sender as DataGridCell;

            // 如果第一列中包含有信息，则第一列编辑权限不可更改；如果为空则可以更改
            // 同时将当前数据行数和列数赋值给第一行第一列的单元格位置
            if (Flag == true)
            {
                if (cell == null)
                {
                    return;
                }

                cell.IsEnabled = false;
                cell.Column.IsReadOnly = true;
                var headerTemplate = cell.Column.Header.ToString();
                cell.Column.Header = "平筋编号";
                object codeobject = cell.Column.GetCellContent(cell);
                if (codeobject == null)
                {
                    cell.Column.Header = headerTemplate;
                    return;
                }

                cell.Column.Header = headerTemplate;
            }
            else
            {
                if (cell == null)
                {
                    return;
                }

                cell.IsEnabled = false;
                cell.Column.IsReadOnly = true;
                var headerTemplate = cell.Column.Header.ToString();
                cell.Column.Header = "平筋编号";
                object codeobject = cell.Column.GetCellContent(cell);
                if (codeobject == null)
                {
                    cell.Column.Header = headerTemplate;
                    return;
                }
                // Same layout as elsewhere: the column display index goes in _selectRowIndex and
                // the row position in _selectColumnIndex, both for CellMenuItem_Click.
                _selectRowIndex = DgRebarInfo.CurrentCell.Column.DisplayIndex;
                _selectColumnIndex = DgRebarInfo.Items.IndexOf(DgRebarInfo.CurrentCell.Item);
                EditingMenuItem.IsOpen = true;
                cell.Column.Header = headerTemplate;
            }          

        }

        #endregion

        private void CellRightButton_Click(object sender, RoutedEventArgs e)
        {
            EditingMenuItem.IsOpen = false;
        }

        /// <summary>
        /// Inserts a blank row, inserts a copy, or deletes, relative to the grid's selected row,
        /// chosen by the menu item's Header text. SelectedIndex is used directly as a
        /// DataSource.Rows position. A row must therefore be selected, since index -1 throws, and
        /// the view must keep table order for the two to agree.
        /// </summary>
        private void RowMenuItem_Click(object sender, RoutedEventArgs e)
        {
                bool Flag = false; // 设置一个标志判断第一列是否有信息

                var row = DgRebarInfo.SelectedIndex;
                var list = new List<DataRow>() { (DataRow)DataSource.Rows[row] };

            // 循环判断第一列是否有平筋信息
            foreach (DataRowView v in DataSource.DefaultView)
            {

                var tmpDataRow = ((DataRowView)v).Row;
                if (tmpDataRow[0].ToString().Length != 0)
                {
                    Flag = true;
                    break;
                }
                else
                {
                    continue;
                }

            }

            // 如果第一列中包含有信息，则第一列编辑权限不可更改；如果为空则可以更改
            // 同时将当前数据行数和列数赋值给第一行第一列的单元格位置
            if (Flag == true)
            {
                string input = ((MenuItem)e.Source).Header.ToString();
                switch (input)
                {
                    case "向上插入一行":
                        DataRow tmpData = DataSource.NewRow();
                        // InsertAt puts the new row at the selected position and pushes the
                        // selected row down one.
                        DataSource.Rows.InsertAt(tmpData, row);
                        DgRebarInfo.ItemsSource = DataSource.DefaultView;
                        DgRebarInfo.CurrentItem = list[0];
                        break;
                    case "向上复制一行":
                        var copyList = new List<DataRow>();
                        foreach (var v in list)
                        {
                            var newDataRow = DataSource.NewRow();
                            // ItemArray copies the values into a detached row, which is then
                            // inserted above the source row.
                            newDataRow.ItemArray = v.ItemArray;
                            copyList.Add(newDataRow);
                        }

                        foreach (var v in copyList)
                        {
                            DataSource.Rows.InsertAt(v, row);
                        }
                        DgRebarInfo.ItemsSource = DataSource.DefaultView;
                        DgRebarInfo.CurrentItem = copyList[0];
                        break;
                    case "删除该行":
                        foreach (var v in list)
                        {
                            DataSource.Rows.Remove(v);
                        }

                        DgRebarInfo.ItemsSource = DataSource.DefaultView;
                        break;
                    default:
                        break;
                }
                // Reselecting the same index lands on the inserted row after an insert, and on the
                // following row after a delete.
                DgRebarInfo.SelectedIndex = row;
            }
            else
            {
                string input = ((MenuItem)e.Source).Header.ToString();
                switch (input)
                {
                    case "向上插入一行":
                        DataRow tmpData = DataSource.NewRow();
                        DataSource.Rows.InsertAt(tmpData, row);
                        DgRebarInfo.ItemsSource = DataSource.DefaultView;
                        DgRebarInfo.CurrentItem = list[0];
                        break;
                    case "向上复制一行":
                        var copyList = new List<DataRow>();
                        foreach (var v in list)
                        {
                            var newDataRow = DataSource.NewRow();
                            newDataRow.ItemArray = v.ItemArray;
                            copyList.Add(newDataRow);
                        }

                        foreach (var v in copyList)
                        {
                            DataSource.Rows.InsertAt(v, row);
                        }
                        DgRebarInfo.ItemsSource = DataSource.DefaultView;
                        DgRebarInfo.CurrentItem = copyList[0];
                        break;
                    case "删除该行":
                        foreach (var v in list)
                        {
                            DataSource.Rows.Remove(v);
                        }
                        DgRebarInfo.ItemsSource = DataSource.DefaultView;
                        break;
                    default:
                        break;
                }
                DgRebarInfo.SelectedIndex = row;
            }
        }

        /// <summary>
        /// Same as ColumnHeader_Click, but it closes the cell menu first so that only one menu is
        /// open.
        /// </summary>
        private void ColumnHeaderRightButton_Click(object sender, RoutedEventArgs e)
        {
            EditingMenuItem.IsOpen = false;
            var inputHeaderCell = sender as DataGridColumnHeader;
            _headerCell = inputHeaderCell;
            _changeColHeaderContextMenu.IsOpen = true;
            _selectRowIndex = _headerCell.Column.DisplayIndex;
        }

        /// <summary>
        /// Edits columns around the one at _selectRowIndex, treating that display index as the
        /// DataTable ordinal; the two agree while grid columns keep table order. New string columns
        /// are appended, then moved with SetOrdinal, which shifts later columns right. Ordinal 0,
        /// the rebar number column, is not excluded.
        /// </summary>
        private void ColumnMenuItem_Click(object sender, RoutedEventArgs e)
        {            
            string input = ((MenuItem)e.Source).Header.ToString();
            switch (input)
            {
                case "向左插入一列":
                {
                    // The loop only confirms that the ordinal exists. Breaking right after the
                    // collection changes stops the enumerator from moving on over a modified
                    // collection.
                    foreach (DataColumn dataColumn in DataSource.Columns)
                    {
                        if (_selectRowIndex == dataColumn.Ordinal)
                        {
                            var newColumn = new DataColumn("", typeof(string));
                            DataSource.Columns.Add(newColumn);
                            // Example: selected ordinal 2 puts the blank column at 2 and moves the
                            // old column to 3.
                            newColumn.SetOrdinal(_selectRowIndex);
                            foreach (DataRow dataRow in DataSource.Rows )
                            {
                                    dataRow[_selectRowIndex] = String.Empty;
                            }
                            break;
                        }
                    }
                    break;
                }
                case "向右插入一列":
                {
                    foreach (DataColumn dataColumn in DataSource.Columns)
                    {
                        if (_selectRowIndex == dataColumn.Ordinal)
                        {
                            var newColumn = new DataColumn("", typeof(string));
                            DataSource.Columns.Add(newColumn);
                            newColumn.SetOrdinal(_selectRowIndex + 1);
                            foreach (DataRow dataRow in DataSource.Rows)
                            {
                                dataRow[_selectRowIndex+1] = string.Empty;
                            }
                            break;
                        }
                    }
                    break;
                }
                case "左复制一列":
                {
                    var copyColumn = new DataColumn("", typeof(string));
                    DataSource.Columns.Add(copyColumn);
                    // Copy left has no existence check. After SetOrdinal the source sits at
                    // _selectRowIndex + 1 and is copied into the new column. Example: with 2
                    // selected, the copy lands at 2 and the source moves to 3.
                    copyColumn.SetOrdinal(_selectRowIndex);
                    Console.WriteLine(_selectRowIndex);
                    foreach (DataRow v in DataSource.Rows)
                    {
                        v[_selectRowIndex] = v[_selectRowIndex+1].ToString();
                    }
                    break;
                }
                case "右复制一列":
                {
                    var copyColumn = new DataColumn("", typeof(string));
                    DataSource.Columns.Add(copyColumn);
                    // Copy right places the copy at _selectRowIndex + 1, and the source keeps its
                    // place.
                    copyColumn.SetOrdinal(_selectRowIndex + 1);
                    foreach (DataRow v in DataSource.Rows)
                    {
                        v[_selectRowIndex + 1] = v[_selectRowIndex].ToString();
                    }
                    break;
                }
                case "删除该列":
                {
                    foreach (DataColumn dataColumn in DataSource.Columns)
                    {
                        if (_selectRowIndex == dataColumn.Ordinal)
                        {
                            DataSource.Columns.RemoveAt(_selectRowIndex);
                            break;
                        }
                    }
                    break;
                }
            }
            DgRebarInfo.ItemsSource = DataSource.DefaultView;
        }

        /// <summary>
        /// Acts on the cell recorded by the last right click or double click: row
        /// _selectColumnIndex, column _selectRowIndex, both taken from grid positions and applied
        /// to DataSource.Rows. Replacement compares whole cell text, not substrings, and an origin
        /// of a single space also matches empty cells. A scope this switch does not list, such as
        /// 替换全部楼层, changes nothing.
        /// </summary>
        private void CellMenuItem_Click(object sender, RoutedEventArgs e)
        {
            string input = ((MenuItem)e.Source).Header.ToString();
            switch (input)
            {
                case "清空单元格":
                {
                    DataSource.Rows[_selectColumnIndex][_selectRowIndex] = string.Empty;
                    break;
                }
                case "替换单元格值":
                {
                    var inforWindow = new XcReplaceChar();
                    if (inforWindow.ShowDialog() == true)
                    {
                        var pStrOrigin = inforWindow.OriginChar;
                        var pStrReplace = inforWindow.ReplaceChar;
                        switch (inforWindow.ReplaceScope)
                        {
                            case "替换选择单元格":
                            {
                                // Whole-value match: with origin "B", a cell holding "B" becomes
                                // the replacement, and "B12" is left alone.
                                if (DataSource.Rows[_selectColumnIndex].ItemArray[_selectRowIndex].ToString() ==
                                    pStrOrigin)
                                {
                                    DataSource.Rows[_selectColumnIndex][_selectRowIndex] = pStrReplace;
                                }

                                break;
                            }
                            case "替换该列全部列":
                            {
                                    // Walks the selected column's cell in every row.
                                    foreach (DataRowView t in DataSource.DefaultView)
                                    {
                                        var index = GetRowIndex(t);
                                        if (DataSource.Rows[index][_selectRowIndex].ToString() ==
                                            pStrOrigin)
                                        {
                                            DataSource.Rows[index][_selectRowIndex] =
                                                pStrReplace;
                                        }
                                        else if (DataSource.Rows[index][_selectRowIndex].ToString()
                                                 == string.Empty && pStrOrigin == " ")
                                        {
                                            DataSource.Rows[index][_selectRowIndex] =
                                                pStrReplace;
                                        }
                                    }

                                    break;
                            }
                            case "替换该行全部列":
                            {
                                    for (var i = 0; i < DataSource.Columns.Count; i++)
                                    {
                                        if (DataSource.Rows[_selectColumnIndex].ItemArray[i].ToString() ==
                                            pStrOrigin)
                                        {
                                            DataSource.Rows[_selectColumnIndex][i] =
                                                pStrReplace;
                                        }
                                        else if (DataSource.Rows[_selectColumnIndex].ItemArray[i].ToString() ==
                                                 string.Empty && pStrOrigin == " ")
                                        {
                                            DataSource.Rows[_selectColumnIndex][i] =
                                                pStrReplace;
                                        }
                                    }

                                    break;
                            }
                            case "替换整个表格":
                            {
                                    System.Windows.Clipboard.SetText(DataSource.Rows[_selectColumnIndex]
                                        .ItemArray[_selectRowIndex].ToString());
                                    // Scans every cell in the table.
                                    for (var i = 0; i < DataSource.Rows.Count; i++)
                                    {
                                        for (var j = 0; j < DataSource.Columns.Count; j++)
                                        {
                                            if (DataSource.Rows[i].ItemArray[j].ToString() == pStrOrigin)
                                            {
                                                DataSource.Rows[i][j] = pStrReplace;
                                            }
                                            else if (DataSource.Rows[i].ItemArray[j].ToString() == string.Empty && pStrOrigin == " ")
                                            {
                                                DataSource.Rows[i][j] = pStrReplace;
                                            }
                                        }
                                    }

                                    break;
                            }
                        }
                    }

                    break;
                }
            }
        }

        private void DgRebarInfo_Loaded(object sender, RoutedEventArgs e)
        {
            SetCaution();
        }

        #region 标题的右键菜单

        /// <summary>
        /// Marking the event handled stops it from bubbling further. A click inside a column header
        /// is routed to ColumnHeader_Click. A click on a cell records the column display index and
        /// row position for CellMenuItem_Click and opens the cell menu.
        /// </summary>
        private void DgRebarInfo_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            var cell = sender as DataGridCell;
            var columnHeader = MyUtils.TryFindVisualParentControl<DataGridColumnHeader>(cell);
            if (columnHeader != null)
            {
                ColumnHeader_Click(columnHeader, e);
                return;
            }

            if (cell == null)
            {
                return;
            }
            

            int row = DgRebarInfo.Items.IndexOf(cell.DataContext);
            int column = cell.Column.DisplayIndex;
            //添加右键操作
            _selectRowIndex = column;
            _selectColumnIndex = row;
            EditingMenuItem.IsOpen = true;

            // IsHitTestVisible is overwritten for each row, so its final state follows the last
            // row in the view: the row menu responds only if that row's first cell has text.
            foreach (DataRowView v in DataSource.DefaultView)
            {
                var tmpDataRow = ((DataRowView)v).Row;
                if (tmpDataRow[0].ToString().Length != 0)
                {
                    RowMenuItem.IsHitTestVisible = true;
                }
                else
                {
                    RowMenuItem.IsHitTestVisible = false;
                }
            }
        }

        #endregion
    }
}
