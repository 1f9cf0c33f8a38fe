/*
 * Shows beam rebar rows read from the CAD file at _path in a DataTable bound to a DataGrid, and
 * turns them into a map from model beams to table rows. The first grid load runs the read; the
 * user can then edit rows, relink a row to a picked beam, or copy one row's values onto others.
 * Confirm checks names and levels, then for each level in _levels matches structural framing on
 * that level by its 梁编号 parameter against each row's name. It fills DicBeamRebarInfo and lists
 * unmatched or multiply matched names before closing with true. _selectRowIndex, set on
 * right-click or edit start, and _lastSelectedIndex, which grows at each edit start, drive the
 * copy menu item.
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
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using RENLATIA.CADTools.Model;
using RENLATIA.CADTools.Read;

using RENLATIA.Common;
using RENLATIA.CADTools.UI;

namespace RENLATIA.CADTools.UI
{
    /// <summary>
    /// XcShowBeamRebarInfo.xaml 的交互逻辑
    /// </summary>
    public partial class XcShowBeamRebarInfo
    {
        /// <summary>
        /// Levels searched by Confirm; each row is tried against every one of them.
        /// </summary>
        private readonly List<Level> _levels;
        /// <summary>
        /// Set true once a CAD read has run.
        /// </summary>
        public bool ReadCad=false;
        /// <summary>
        /// Row indices selected at any edit start since the last read or clear; the copy menu
        /// merges them into its targets.
        /// </summary>
        private readonly List<int> _lastSelectedIndex;
        public DataTable DataSource { get; set; }
        /// <summary>
        /// Filled by Confirm. An element is mapped to the first row that matches it, and later rows
        /// leave it alone.
        /// </summary>
        public Dictionary<Element, XcBeamTableInfo> DicBeamRebarInfo { get; set; }
        private readonly UIApplication _uiapp;
        private readonly string _path;
        /// <summary>
        /// Index of the copy source row; -1 until a right-click on a row or an edit start sets it.
        /// </summary>
        private int _selectRowIndex = -1;

        public XcShowBeamRebarInfo(string path, UIApplication uiapp, List<Level> lstLevel)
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
            // Stored indices refer to the old table and are dropped with it.
            _lastSelectedIndex.Clear();
            DataSource = XcExcelHelper.InitDataTable();

            var readCadContentCmd = new XcReadCadContentCmd(_path);

            // The beam table is passed in the first table slot, with null in the second.
            readCadContentCmd.ExcuteReadContent(DataSource, null,true,false);

            // Any mapping from an earlier confirm no longer fits the new rows.
            DicBeamRebarInfo = new Dictionary<Element, XcBeamTableInfo>();

            DgBeamTableInfo.ItemsSource = DataSource.DefaultView;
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
            // GetChanges returns only added, modified or deleted rows, or null when there are
            // none. An unedited table is therefore matched in full, while an edited one is matched
            // only on its changed rows. Example: 20 rows with 2 edited give 2 rows to match.
            DataTable changedTable = DataSource.GetChanges() ?? DataSource;
            List<XcBeamTableInfo> changedDataList = XcExcelHelper.InitBeamRebarInfoList(changedTable);
            // 校验表格内容设置
            if (changedDataList.Any(o => string.IsNullOrEmpty(o.Name)))
            {
                // Index within changedDataList, so when only changed rows are used, the reported
                // number counts those rows, not grid rows.
                var badLine = changedDataList.IndexOf(changedDataList.First(o => string.IsNullOrEmpty(o.Name)));
                TaskDialog.Show("提示：", $"第 {badLine + 1} 行，构件编号为空，请取消编辑或者输入梁构件编号。");
                return;
            }
            if (changedDataList.Any(o => string.IsNullOrEmpty(o.Level)))
            {
                var badLine = changedDataList.IndexOf(changedDataList.First(o => string.IsNullOrEmpty(o.Level)));
                TaskDialog.Show("提示：", $"第 {badLine + 1} 行，标高为空，请取消编辑或者输入标高。");
                return;
            }
            List<string> errorLst = new List<string>();
            DicBeamRebarInfo = new Dictionary<Element, XcBeamTableInfo>();
            foreach (Level level in _levels)
            {
                // Beams on this level are those whose FAMILY_LEVEL_PARAM value string equals the
                // level name; the row's own level is not used in matching.
                List<FamilyInstance> list = new FilteredElementCollector(_uiapp.ActiveUIDocument.Document)
                    .OfClass(typeof(FamilyInstance)).OfCategory(BuiltInCategory.OST_StructuralFraming).
                    Cast<FamilyInstance>().Where(l => l.get_Parameter(BuiltInParameter.FAMILY_LEVEL_PARAM)
                        .AsValueString() == level.Name).
                    ToList();
                foreach (XcBeamTableInfo xcBeamTableInfo in changedDataList)
                {
                    List<FamilyInstance> familyInstance = new List<FamilyInstance>();
                    string beamNum = xcBeamTableInfo.Name;
                    // When both names contain "(", the text before the first "(" and the text
                    // after it up to any next "(" must both match; otherwise the whole strings
                    // must be equal. Example: KL1(2) and KL1(2A) compare KL1 with KL1 and "2)"
                    // with "2A)", so they do not match. A beam without 梁编号 is compared as 无.
                    List<FamilyInstance> matchingBeams = list.Where(l =>
                    {
                        bool isChoosed = false;
                        var beamNumTeklaSj = (l.LookupParameter("梁编号")?.AsString() ?? "无");
                        if (beamNum.Contains("(") && beamNumTeklaSj.Contains("("))
                        {
                            isChoosed = beamNumTeklaSj.Split('(')[0] == beamNum.Split('(')[0] && beamNumTeklaSj.Split('(')[1] == beamNum.Split('(')[1];
                        }
                        else
                        {
                            isChoosed = beamNumTeklaSj == beamNum;
                        }
                        return isChoosed;
                    }
                         ).
                         ToList();
                    if (matchingBeams?.Count > 0)
                    {
                        familyInstance.AddRange(matchingBeams);
                        // Several matches are reported, but all of them are still mapped to the
                        // row.
                        if (matchingBeams.Count > 1)
                        {
                            errorLst.Add($"标高：{level.Name}，梁类型：{beamNum}，数量为：{matchingBeams.Count}");
                        }
                        // Elements already mapped by an earlier row or level keep that mapping.
                        Dictionary<Element, XcBeamTableInfo> rowByBeam = (
                       from fi in familyInstance where DicBeamRebarInfo.ContainsKey(fi) == false select fi)
                        .ToDictionary(fi => (Element)fi, fi => xcBeamTableInfo);
                        if (rowByBeam.Count > 0)
                        {
                            foreach (var d in rowByBeam)
                            {
                                DicBeamRebarInfo.Add(d.Key, d.Value);
                            }
                        }
                    }
                    else
                    {
                        // Every row is tried on every level, so a row whose beams exist on only
                        // one of three levels yields two of these messages.
                        errorLst.Add($"标高：{level.Name}，梁类型：{beamNum}，没有匹配的族实例");
                        continue;
                    }
                }

            }
            if (errorLst.Count > 0)
            {
                // Informational only; the dialog still closes with true and keeps whatever mapping
                // was built.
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

        private void DgBeamTableInfo_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (DgBeamTableInfo.SelectedItems.Count == 0)
            {
                return;
            }

            if (DgBeamTableInfo.SelectedItems.Count > 1)
            {
                TaskDialog.Show("提示：", "请选择一个梁编号。");
                return;
            }

            if (_uiapp.ActiveUIDocument == null)
            {
                return;
            }

            var ownerWindow = Window.GetWindow(this);
            // Minimized so the model can be clicked; each exit below restores it.
            ownerWindow.WindowState = WindowState.Minimized;
            var element = "梁";

            ElementId beam;
            try
            {
                // Cancelling the pick throws OperationCanceledException, which is turned into null
                // here.
                beam = _uiapp.ActiveUIDocument.Selection.PickObject(ObjectType.Element, $"请选择 {element}").ElementId;
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                beam = null;
            }
            if (beam == null)
            {
                ownerWindow.WindowState = WindowState.Normal;

                return;
            }
            var beamRef = _uiapp.ActiveUIDocument.Document.GetElement(beam);
            // The level compared below is the reference level, not the FAMILY_LEVEL_PARAM used by
            // Confirm.
            var levelName = beamRef.get_Parameter(BuiltInParameter.INSTANCE_REFERENCE_LEVEL_PARAM)?.AsValueString();
            string beamNum = string.Empty;
            bool isFind = false;
            // For each row the whole framing collection is filtered again, so the cost grows with
            // rows times beams. There is no break, so when several rows match, the last one wins.
            foreach (DataRow row in DataSource.Rows)
            {
                XcBeamTableInfo item = new XcBeamTableInfo(row);
                FilteredElementCollector collection = new FilteredElementCollector(_uiapp.ActiveUIDocument.Document);
                List<FamilyInstance> finList = collection.OfClass(typeof(FamilyInstance))
                 .OfCategory(BuiltInCategory.OST_StructuralFraming).Cast<FamilyInstance>().Where(o =>
                 {
                     if (string.IsNullOrEmpty(item.Name)) return false;
                     bool isChoose = false;
                     // Only the table name's part before "(" is compared, against the beam's full
                     // mark or the mark's part before "(". Example: row KL1(2) gives KL1, and a
                     // beam marked KL1(3) gives KL1, so they match when both are on the same
                     // reference level.
                     var beamTableNum = item.Name.Split('(').First();
                     var selectedBeamMarkNum = (o.LookupParameter("梁编号")?.AsString() ?? "无");
                     var selectedBeamMarkNumBeforeLeft = selectedBeamMarkNum.Split('(').First();
                     if ((o.get_Parameter(BuiltInParameter.INSTANCE_REFERENCE_LEVEL_PARAM)
                         .AsValueString() == levelName) &&
                       ((beamTableNum == selectedBeamMarkNum)
                        || (beamTableNum == selectedBeamMarkNumBeforeLeft))
                       )
                     {
                         isChoose = true;
                     }
                     return isChoose;
                 })
                 .ToList();
                if (finList != null && finList.Count > 0 && finList.Any(p => p.Id.IntegerValue == beamRef.Id.IntegerValue))
                {
                    beamNum = item.Name;
                    isFind = true;
                }
            }
            if (isFind == false)
            {
                // A beam whose 梁编号 is missing is reported with an empty number.
                TaskDialog.Show("提示：", $"表中没有此梁:{beamRef.LookupParameter("梁编号")?.AsString()},请到表中输入配筋信息");
                ownerWindow.WindowState = WindowState.Normal;
                return;
            }

            // The index is taken before the write so the same row can be reselected after
            // rebinding.
            int rowindex = DataSource.Rows.IndexOf(((DataRowView)DgBeamTableInfo.SelectedItem).Row);
            ((DataRowView)DgBeamTableInfo.SelectedItem)[0] = beamNum;
            // Setting ItemsSource to null and back forces the grid to rebuild from DefaultView.
            DgBeamTableInfo.ItemsSource = null;
            DgBeamTableInfo.ItemsSource = DataSource.DefaultView;
            ownerWindow.WindowState = WindowState.Normal;
            DgBeamTableInfo.SelectedItems.Clear();
            DgBeamTableInfo.SelectedIndex = rowindex;
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // If the index list returned for DataSource contains the source row, nothing is copied
            // and a duplicate message is shown.
            List<int> goodLineIndex = XcExcelHelper.GetBeamTableCheckInfo(DataSource);
            if (goodLineIndex.Any(IsSelectedRow))
            {
                TaskDialog.Show("提示：", "构件重复，批量应用不成功");
                return;
            }

            // Kept so the source row can be reselected after rebinding.
            var theSelectItem = _selectRowIndex;
            // Targets are the selected rows plus every row recorded at earlier edit starts, minus
            // the right-clicked row. _lastSelectedIndex is only emptied when the table is read or
            // cleared, so earlier rows stay targets.
            List<int> selectedIndex = DgBeamTableInfo.SelectedItems.Cast<DataRowView>().Select(GetRowIndex).
            Union(_lastSelectedIndex).Where(o => o != _selectRowIndex).ToList();
            // Nothing to copy when the only candidate was the source row itself.
            if (selectedIndex.Count == 0)
            {
                return;
            }
            //将构件更新到选定的行
            if (_selectRowIndex < 0 || _selectRowIndex >= DataSource.Rows.Count)
            {
                // Covers a source index that is unset (-1) or past the end, e.g. after
                // BtnClearAll_Click empties the rows.
                return;
            }
            object[] itemArray = DataSource.Rows[_selectRowIndex].ItemArray;
            foreach (var i in selectedIndex)
            {
                var dgItem = DataSource.Rows[i];
                // Values come from the right-clicked source row, and all columns except the last six are
                // copied; with 10 columns, columns 0 to 3 are overwritten.
                for (int j = 0; j < itemArray.Length - 6; j++)
                {
                    dgItem[j] = itemArray[j];
                }
            }
            // Rebinding shows the copied values in the grid.
            DgBeamTableInfo.ItemsSource = null;
            DgBeamTableInfo.ItemsSource = DataSource.DefaultView;
            DgBeamTableInfo.SelectedItems.Clear();
            DgBeamTableInfo.SelectedIndex = theSelectItem;
        }

        #region private method
        /// <summary>
        /// 包括最后一个
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        private int GetRowIndex(DataRowView o)
        {
            // Position in DataSource.Rows; a row view whose row is not in the table gives -1.
            return DataSource.Rows.IndexOf(o.Row);
        }

        private bool IsSelectedRow(int o)
        {
            return o == _selectRowIndex;
        }
        #endregion

        private void DgBeamTableInfo_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A right-click outside any row returns -1 and leaves the previous source row in
            // place.
            var rowIndex = XcDataGridRowControl.SelectedWhenMouseRightButtonDown(sender, e);
            if (rowIndex != -1)
                _selectRowIndex = rowIndex;
        }

        private void DgBeamTableInfo_Loaded(object sender, RoutedEventArgs e)
        {
            // 打开时读取CAD中的配筋表，“读取CAD”重新读取
            if (DataSource == null)
            {
                // Loaded can fire again when the window is shown; the null check keeps later loads
                // from rereading and replacing edited rows.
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
            // Rows are cleared but DataSource stays non-null, so Loaded does not reread and
            // Confirm asks for a read.
            DataSource.Rows.Clear();
            DgBeamTableInfo.ItemsSource = DataSource.DefaultView;
            DicBeamRebarInfo = new Dictionary<Element, XcBeamTableInfo>();
        }

        private void DgBeamTableInfo_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            // Only indices not already recorded are added, so the list grows without duplicates
            // across edits.
            _lastSelectedIndex.AddRange(DgBeamTableInfo.SelectedItems.Cast<DataRowView>().Select(GetRowIndex).Except(_lastSelectedIndex).ToList());
            // The row being edited becomes the copy source, replacing any earlier right-click
            // choice.
            _selectRowIndex = DgBeamTableInfo.SelectedIndex;
            RENLATIA.CADTools.Read.BeamTableHelper beamTableHelper = new BeamTableHelper();
            if (DgBeamTableInfo.SelectedItem != null)
            {
                string beamNumName = string.Empty;
                string levelName = string.Empty;
                // Scans all rows for names equal to the selected row's column 0; the last match
                // supplies the name and level.
                foreach (DataRow row in DataSource.Rows)
                {
                    XcBeamTableInfo item = new XcBeamTableInfo(row);
                    if (item.Name.Equals(((DataRowView)(DgBeamTableInfo.SelectedItem)).Row.ItemArray[0]))
                    {
                        if (!string.IsNullOrEmpty(item.Name))
                        {
                            beamNumName = item.Name;
                        }
                        else
                        {
                            beamNumName = string.Empty;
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
                // Name and level joined by a comma, e.g. "KL1(2),F1".
                beamTableHelper.TableRenameInfo = beamNumName + "," + levelName;

            }

        }
    }
}
