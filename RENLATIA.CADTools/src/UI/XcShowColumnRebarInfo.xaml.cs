/*
 * Shows column rebar rows read from the CAD file at _path in a DataTable bound to a DataGrid, and
 * maps model columns to those rows. The first grid load triggers the read; rows can then be
 * edited, relinked to a picked column, or overwritten from a source row through the menu item.
 * Confirm checks that every row has a name and level, then for each level in _levels matches
 * structural columns on that base level by their 柱编号 parameter. It fills DicColumnRebarInfo and
 * lists missing or repeated matches before closing with true. The copy source index and the list
 * of edited rows are shared between the edit, right-click and menu handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Arthas.Controls.Metro;
using RENLATIA.Common;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using RENLATIA.CADTools.Model;
using RENLATIA.CADTools.Read;

namespace RENLATIA.CADTools.UI
{
    /// <summary>
    /// XcShowColumnRebarInfo.xaml 的交互逻辑
    /// </summary>
    public partial class XcShowColumnRebarInfo : MetroWindow
    {
        /// <summary>
        /// Base levels searched by Confirm, each tried against every row.
        /// </summary>
        private readonly List<Level> _levels;
        /// <summary>
        /// Becomes true after any CAD read.
        /// </summary>
        public bool ReadCad = false;
        /// <summary>
        /// Indices of rows selected whenever an edit began, kept until the next read or clear, and
        /// added to the copy targets.
        /// </summary>
        private readonly List<int> _lastSelectedIndex;
        public DataTable DataSource { get; set; }
        /// <summary>
        /// Maps each element to a row. Confirm adds only keys not yet present, so the first
        /// matching row keeps an element.
        /// </summary>
        public Dictionary<Element, XcColumnTableInfo> DicColumnRebarInfo { get; set; }
        private readonly UIApplication _uiapp;
        private readonly string _path;
        /// <summary>
        /// Copy source row; -1 until set by a right-click on a row or an edit start.
        /// </summary>
        private int _selectRowIndex = -1;

        public XcShowColumnRebarInfo(string path, UIApplication uiapp, List<Level> lstLevel)
        {
            _path = path;
            InitializeComponent();
            SetWindowPosition(1);
            _uiapp = uiapp;
            _levels = lstLevel;
            _lastSelectedIndex = new List<int>();
        }

        /// <summary>
        /// 重新读取CAD内容
        /// </summary>
        private void btnReadCad_Click(object sender, RoutedEventArgs e)
        {
            ReadCad = true;
            // Old indices have no meaning for the new table.
            _lastSelectedIndex.Clear();
            DataSource = XcExcelHelper.InitDataTable();

            var readCadContentCmd = new XcReadCadContentCmd(_path);

            // The column table goes in the second table slot with null in the first, the reverse
            // of the beam window.
            readCadContentCmd.ExcuteReadContent(null, DataSource, false, true);

            // Reset because it pointed at rows of the old table.
            DicColumnRebarInfo = new Dictionary<Element, XcColumnTableInfo>();

            DgColTableInfo.ItemsSource = DataSource.DefaultView;

        }

        /// <summary>
        /// 配筋信息手动设置配筋信息
        /// </summary>
        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            if (DataSource == null || DataSource.Rows.Count == 0)
            {
                MessageBox.Show("请先读取CAD数据");
                return;
            }

            // 校验表格内容设置
            DataTable table = DataSource.GetChanges() ?? DataSource;
            // GetChanges gives only added, modified or deleted rows, or null when there are none,
            // in which case every row is used. Example: 15 rows with 1 edited leave one row to
            // check and match.
            List<XcColumnTableInfo> dataList = XcExcelHelper.InitColumnRebarInfoList(table);
            if (dataList.Any(o => string.IsNullOrEmpty(o.Name)))
            {
                // Counted within the checked list, so when only changed rows are used this is not
                // the grid row number.
                var badLine = dataList.IndexOf(dataList.First(o => string.IsNullOrEmpty(o.Name)));
                TaskDialog.Show("提示：", $"第 {badLine + 1} 行，构件编号为空，请取消编辑或者输入柱构件编号。");
                return;
            }
            if (dataList.Any(o => string.IsNullOrEmpty(o.Level)))
            {
                var badLine = dataList.IndexOf(dataList.First(o => string.IsNullOrEmpty(o.Level)));
                TaskDialog.Show("提示：", $"第 {badLine + 1} 行，标高为空，请取消编辑或者输入标高。");
                return;
            }

            List<string> errorLst = new List<string>();
            DicColumnRebarInfo = new Dictionary<Element, XcColumnTableInfo>();
            foreach (Level level in _levels)
            {
                // Columns are selected by their FAMILY_BASE_LEVEL_PARAM value string; a row's own
                // Level value takes no part in matching.
                List<FamilyInstance> list = new FilteredElementCollector(_uiapp.ActiveUIDocument.Document)
                    .OfClass(typeof(FamilyInstance)).OfCategory(BuiltInCategory.OST_StructuralColumns).
                    Cast<FamilyInstance>().Where(l => l.get_Parameter(BuiltInParameter.FAMILY_BASE_LEVEL_PARAM)
                        .AsValueString() == level.Name).
                    ToList();
                foreach (XcColumnTableInfo xcColumnTableInfo in dataList)
                {
                    List<FamilyInstance> familyInstance = new List<FamilyInstance>();
                    string columnNum = xcColumnTableInfo.Name;//修改的柱编号
                    // With "(" in both names, the part before the first "(" and the part after it
                    // up to any next "(" must both agree; otherwise the full strings must be
                    // equal. Example: Z1(a) and Z1(b) share Z1 but differ in "a)" and "b)", so
                    // they do not match. A column lacking 柱编号 compares as 无.
                    List<FamilyInstance> matchingColumns = list.Where(l =>
                    {
                        bool isChoose = false;
                        var sj = (l.LookupParameter("柱编号")?.AsString() ?? "无");
                        if (columnNum.Contains("(") && sj.Contains("("))

                            isChoose = sj.Split('(')[0] == columnNum.Split('(')[0] && sj.Split('(')[1] == columnNum.Split('(')[1];
                        else
                        {
                            isChoose = sj == columnNum;
                        }
                        return isChoose;
                    }
                    ).
                        ToList();

                    if (matchingColumns?.Count > 0)
                    {
                        familyInstance.AddRange(matchingColumns);
                        if (matchingColumns.Count > 1)
                        {
                            // Multiple matches are reported, yet all of them are mapped.
                            errorLst.Add($"标高：{level.Name}，柱类型：{columnNum}，数量为：{matchingColumns.Count}");
                        }
                        // Built from this level's instances for one row; the ContainsKey check
                        // below skips elements already mapped by earlier rows or levels.
                        Dictionary<Element, XcColumnTableInfo> rowByColumn = familyInstance.ToDictionary(fi => (Element)fi, fi => xcColumnTableInfo);
                        if (rowByColumn.Count > 0)
                        {
                            foreach (var d in rowByColumn)
                            {
                                if (!DicColumnRebarInfo.ContainsKey(d.Key))
                                {
                                    DicColumnRebarInfo.Add(d.Key, d.Value);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Every row is tried on every level, so a row present on only one of four
                        // levels adds three of these lines.
                        errorLst.Add($"标高：{level.Name}，柱类型：{columnNum}，没有匹配的族实例");
                        continue;
                    }
                }

            }
            if (errorLst.Count > 0)
            {
                // Shown for information only; closing with true follows regardless.
                MessageBox.Show(string.Join("\r\n", errorLst.ToArray()));
            }
            DialogResult = true;
            Close();
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
        private void dgColTableInfo_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (DgColTableInfo.SelectedItems.Count == 0)
            {
                return;
            }

            if (DgColTableInfo.SelectedItems.Count > 1)
            {
                TaskDialog.Show("提示：", "请选择一个柱编号。");
                return;
            }

            if (_uiapp.ActiveUIDocument == null)
            {
                return;
            }

            var ownerWindow = Window.GetWindow(this);
            // Minimized for picking; every path out restores Normal.
            ownerWindow.WindowState = WindowState.Minimized;
            var element = "柱";

            ElementId column;
            try
            {
                // A cancelled pick throws OperationCanceledException, which is mapped to null.
                column = _uiapp.ActiveUIDocument.Selection.PickObject(ObjectType.Element, $"请选择 {element}").ElementId;
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                column = null;
            }
            // 按下取消键
            if (column == null)
            {
                ownerWindow.WindowState = WindowState.Normal;
                return;
            }
            var columnRef = _uiapp.ActiveUIDocument.Document.GetElement(column);

            // Uses SCHEDULE_BASE_LEVEL_PARAM, while Confirm filters on FAMILY_BASE_LEVEL_PARAM.
            var levelName = columnRef.get_Parameter(BuiltInParameter.SCHEDULE_BASE_LEVEL_PARAM)?.AsValueString();
            var columnNum = columnRef.LookupParameter("柱编号")?.AsString();
            if (string.IsNullOrEmpty(columnNum))
            {
                TaskDialog.Show("提示：", $"柱编号为空，请选择其它柱。");
                ownerWindow.WindowState = WindowState.Normal;
                return;
            }
            // Collects columns on the same base level, both level names trimmed, whose 柱编号 equals
            // the trimmed picked number; the table rows are not consulted here.
            List<FamilyInstance> finList = new FilteredElementCollector(_uiapp.ActiveUIDocument.Document)
                .OfClass(typeof(FamilyInstance))
                .OfCategory(BuiltInCategory.OST_StructuralColumns)
                .Cast<FamilyInstance>()
                .Where(o => o.get_Parameter(BuiltInParameter.SCHEDULE_BASE_LEVEL_PARAM)?
                .AsValueString().Trim() == levelName?.Trim() && o.LookupParameter("柱编号")?.AsString() == columnNum?.Trim())?.ToList();
            // The picked column must be among those collected. Only the picked number is trimmed,
            // so a 柱编号 stored with surrounding spaces fails the comparison.
            if (!finList.Any(p => p.Id.IntegerValue == columnRef.Id.IntegerValue))
            {
                TaskDialog.Show("提示：", $"表中没有此柱:{columnRef.LookupParameter("柱编号").AsString()},请到表中输入配筋信息");
                ownerWindow.WindowState = WindowState.Normal;
                return;
            }
            // The index is read before the write so the row can be reselected after rebinding.
            int rowindex = DataSource.Rows.IndexOf(((DataRowView)DgColTableInfo.SelectedItem).Row);
            ((DataRowView)DgColTableInfo.SelectedItem)[0] = columnNum;
            // Null then DefaultView again makes the grid redraw the changed name.
            DgColTableInfo.ItemsSource = null;
            DgColTableInfo.ItemsSource = DataSource.DefaultView;
            ownerWindow.WindowState = WindowState.Normal;
            DgColTableInfo.SelectedItems.Clear();
            DgColTableInfo.SelectedIndex = rowindex;
        }
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // The index list comes from the beam-table check helper applied to this column table;
            // if it contains the source row, the copy is refused.
            List<int> goodLineIndex = XcExcelHelper.GetBeamTableCheckInfo(DataSource);
            if (goodLineIndex.Any(IsSelectedRow))
            {
                TaskDialog.Show("提示：", "构件重复，批量应用不成功");
                return;
            }

            // Saved so the source row can be reselected after rebinding.
            var theSelectItem = _selectRowIndex;
            // Targets are the selected rows plus every row recorded at earlier edit starts, minus
            // the right-clicked row. _lastSelectedIndex is added to until the table is cleared or
            // reread, so earlier rows stay targets.
            List<int> selectedIndex = DgColTableInfo.SelectedItems.Cast<DataRowView>().Select(GetRowIndex).
            Union(_lastSelectedIndex).Where(o => o != _selectRowIndex).ToList();
            // Stops when the source row was the only candidate.
            if (selectedIndex.Count == 0)
            {
                return;
            }
            //将构件更新到选定的行
            if (_selectRowIndex < 0 || _selectRowIndex >= DataSource.Rows.Count)
            {
                return;
            }
            // Reached only with a source index inside the table, e.g. 0 to 9 for 10 rows.
            object[] itemArray = DataSource.Rows[_selectRowIndex].ItemArray;
            foreach (var i in selectedIndex)
            {
                var dgItem = DataSource.Rows[i];
                // Values come from the right-clicked source row, and all columns except the last two are
                // copied; with 10 columns, columns 0 to 7 are overwritten.
                for (int j = 0; j < itemArray.Length - 2; j++)
                {
                    dgItem[j] = itemArray[j];
                }
            }
            // Rebinding shows the copied values.
            DgColTableInfo.ItemsSource = null;
            DgColTableInfo.ItemsSource = DataSource.DefaultView;
            DgColTableInfo.SelectedItems.Clear();
            DgColTableInfo.SelectedIndex = theSelectItem;
        }

        private void dgColTableInfo_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // -1 from a click outside a row keeps the earlier source.
            var rowIndex = XcDataGridRowControl.SelectedWhenMouseRightButtonDown(sender, e);
            if (rowIndex != -1)
                _selectRowIndex = rowIndex;
        }

        private void DgColTableInfo_Loaded(object sender, RoutedEventArgs e)
        {
            // 打开时读取CAD中的配筋表，“读取CAD”重新读取
            if (DataSource == null)
            {
                // Only the first load reads; a later Loaded with a table already present keeps the
                // user's edits.
                btnReadCad_Click(sender, e);
            }
        }

        private void BtnClearAll_Click(object sender, RoutedEventArgs e)
        {
            if (DataSource == null)
            {
                return;
            }
            _lastSelectedIndex.Clear();
            // The table object survives with no rows, so Loaded does not reread and Confirm asks
            // for a read first.
            DataSource.Rows.Clear();
            DgColTableInfo.ItemsSource = DataSource.DefaultView;
            DicColumnRebarInfo = new Dictionary<Element, XcColumnTableInfo>();
        }
        private void DgColTableInfo_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            // Adds the currently selected indices that are not yet recorded; the list keeps
            // growing until cleared.
            _lastSelectedIndex.AddRange(DgColTableInfo.SelectedItems.Cast<DataRowView>().Select(GetRowIndex).Except(_lastSelectedIndex).ToList());
            // The edited row becomes the copy source, overriding an earlier right-click.
            _selectRowIndex = DgColTableInfo.SelectedIndex;
            ColumnTableHelper columnTableHelper = new ColumnTableHelper();
            if (DgColTableInfo.SelectedItem != null)
            {
                string columnNumName = string.Empty;
                string levelName = string.Empty;
                // The last row whose name equals the selected row's first cell supplies the name
                // and level.
                foreach (DataRow row in DataSource.Rows)
                {
                    XcColumnTableInfo item = new XcColumnTableInfo(row);
                    if (item.Name.Equals(((DataRowView)(DgColTableInfo.SelectedItem)).Row.ItemArray[0]))
                    {
                        if (!string.IsNullOrEmpty(item.Name))
                        {
                            columnNumName = item.Name;
                        }
                        else
                        {
                            columnNumName = string.Empty;
                        }
                        if (!string.IsNullOrEmpty(item.Level))
                        {
                            levelName = item.Level;
                        }
                        else
                        {
                            levelName = string.Empty;
                        }
                    }
                }
                // Joined with a comma, e.g. "Z1,F1".
                columnTableHelper.TableRenameInfo = columnNumName + "," + levelName;

            }
        }

        #region private method
        /// <summary>
        /// 包括最后一个
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        private int GetRowIndex(DataRowView o)
        {
            // Index in DataSource.Rows, or -1 for a view whose row is not in the table.
            return DataSource.Rows.IndexOf(o.Row);
        }

        private bool IsSelectedRow(int o)
        {
            // True when the index is the current copy source.
            return o == _selectRowIndex;
        }
        #endregion

    }
}
