/*
 * Lets the user enter top and bottom X/Y rebar text for floor slabs, either per slab number in
 * DgSlabRebarInfoByNum or per slab number and storey in DgSlabRebarInfo with the CbLevel storey
 * picker, and returns the rows in SlabRebarList with Result set to Yes. Each grid is bound to an
 * ObservableCollection built from a private backing list, and add, delete and confirm act on the
 * grid chosen by SetSlabRebarType, which the tab focus handlers switch. The storey backing list is
 * filled from the model's floors while it is empty, and the rows shown for one storey are folded
 * back into it when the storey changes. The CellEditEnding handlers cancel the grid's own commit,
 * write the cleaned text into the row object themselves and move the current cell.
 * BtnConfirm_Click validates the rows with CheckInput, merges them into the backing list, drops
 * rows without any rebar and sorts by slab number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System.Text.RegularExpressions;
using System.Collections.ObjectModel;
using System.Data;
using RENLATIA.CADTools.Model;
using RENLATIA.Common.Model;
using RENLATIA.Common.RevitEx;
using DataGridCellInfo = System.Windows.Controls.DataGridCellInfo;
using DataGridBeginningEditEventArgs = System.Windows.Controls.DataGridBeginningEditEventArgs;
using DataGridCellEditEndingEventArgs = System.Windows.Controls.DataGridCellEditEndingEventArgs;
using DataGrid = System.Windows.Controls.DataGrid;
using DataGridRow = System.Windows.Controls.DataGridRow;
using TaskDialog = Autodesk.Revit.UI.TaskDialog;

namespace RENLATIA.CADTools.UI
{
    /// <summary>
    /// XcSetSlabRebar.xaml 的交互逻辑
    /// </summary>
    public partial class XcSetSlabRebar
    {
        #region 变量

        /// <summary>
        /// 返回结果
        /// </summary>
        public MyDialogResult Result { get; private set; }

        /// <summary>
        /// Backing list for the storey tab: seeded from the model's floors in
        /// CbLevel_SelectionChanged, it holds entries of every storey, and only the selected
        /// storey's entries are copied into the grid at a time.
        /// </summary>
        private readonly List<XcSlab> _slabRebarListByLevel = new List<XcSlab>();

        /// <summary>
        /// Backing list for the slab-number tab; it starts empty, so the grid starts with no rows,
        /// and rows the user adds reach this list only through BtnConfirm_Click.
        /// </summary>
        private readonly List<XcSlab> _slabRebarListByNum = new List<XcSlab>();

        /// <summary>
        /// Set by BtnConfirm_Click to one of the two backing lists itself, not a copy, after
        /// merging, cleaning and sorting; it stays the initial empty list if the window is closed
        /// any other way.
        /// </summary>
        public List<XcSlab> SlabRebarList = new List<XcSlab>();

        /// <summary>
        /// Chooses which grid BtnConfirm_Click, BtnAdd_Click and BtnDelete_Click act on, and
        /// whether CheckInput demands a storey on each row; the tab focus handlers keep it in step
        /// with the active tab.
        /// </summary>
        public SetSlabRebarType SetSlabRebarType = SetSlabRebarType.BySlabNum;

        /// <summary>
        /// Pattern for one rebar entry: matching text is upper-cased when a cell is committed, and
        /// any non-empty rebar field that does not match makes CheckInput fail.
        /// </summary>
        private readonly Regex _matchRebar = new Regex(XcStringEx.RegexContent);

        private readonly List<Level> _levelList;

        /// <summary>
        /// Cell recorded when an edit begins or when editing moves to another row; the
        /// CellEditEnding handlers skip the automatic move while this cell lies on the edited row,
        /// and otherwise replace it with the cell they move to.
        /// </summary>
        private DataGridCellInfo _lastCellInfo;

        /// <summary>
        /// Row index of the last edit; after an automatic move it holds the target row's position
        /// in the backing list, which is -1 for a row held only by the grid.
        /// </summary>
        private int _lastRowIndex;

        private Document _doc;

        /// <summary>
        /// Selected row of the storey grid, reset to 0 on each storey change and updated after
        /// automatic moves; MenuItem_Click restores the selection from it.
        /// </summary>
        private int _selectRowIndex;
        #endregion

        public XcSetSlabRebar(List<Level> leveList, Document doc)
        {
            // _doc is assigned before InitCbLevel because selecting the first storey there can run
            // CbLevel_SelectionChanged, which reads the floors of _doc.
            this._doc = doc;
            this._levelList = leveList;
            this.InitializeComponent();
            // The grid gets its own ObservableCollection holding the same XcSlab objects, so cell
            // edits change the list's entries while added or removed rows change only the grid's
            // collection.
            this.DgSlabRebarInfoByNum.ItemsSource = new ObservableCollection<XcSlab>(this._slabRebarListByNum);
            this.InitCbLevel(_levelList);
        }

        private void InitCbLevel(List<Level> listLevel)
        {
            // Levels are ordered by element id, not by elevation, and the caller's list is sorted
            // in place; index 0 therefore makes the level with the lowest id the initial storey.
            listLevel.Sort((x, y) => x.Id.IntegerValue.CompareTo(y.Id.IntegerValue));
            this.CbLevel.ItemsSource = listLevel.Select(l => l.Name);
            this.CbLevel.SelectedIndex = 0;
        }

        /// <summary>
        /// 双击编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgSlabRebarInfo_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-clicking any column but the first makes column 1 the current column; a
            // double-click in column 0 leaves the current column as it is.
            var columnIndex = this.DgSlabRebarInfo.CurrentColumn.GetIndex();
            if (columnIndex != 0) this.DgSlabRebarInfo.CurrentColumn = this.DgSlabRebarInfo.Columns[1];
        }

        /// <summary>
        /// 确认按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnConfirm_Click(object sender, RoutedEventArgs e)
        {
            switch (SetSlabRebarType)
            {
                case SetSlabRebarType.BySlabNum:
                    {
                        // The grid's collection holds the rows as edited, including rows added
                        // with BtnAdd_Click that the backing list does not contain yet.
                        ObservableCollection<XcSlab> iteSourceslabNum = this.DgSlabRebarInfoByNum.ItemsSource as ObservableCollection<XcSlab>;
                        if (iteSourceslabNum != null)
                        {
                            List<XcSlab> tempList = iteSourceslabNum.Where(o => o != null)
                                                                    .ToList();
                            // On failed validation the method returns before any list changes, so
                            // the window stays open with the rows as they are.
                            if (!CheckInput(tempList))
                            {
                                return;
                            }

                            // Merges by slab number: the first backing entry with the same SlabNum
                            // gets the four rebar values copied, and a row without a match is
                            // appended; grid rows built from the backing list match themselves,
                            // while a new row numbered B2 with no B2 entry is appended.
                            for (int i = 0; i < tempList.Count; i++)
                            {
                                XcSlab model = _slabRebarListByNum.Where(o => o != null)
                                                                  .FirstOrDefault(m => m != null && m.SlabNum == tempList[i].SlabNum);
                                if (model == null)
                                {
                                    _slabRebarListByNum.Add(tempList[i]);
                                }
                                else
                                {
                                    model.UpXRebar = tempList[i].UpXRebar;
                                    model.UpYRebar = tempList[i].UpYRebar;
                                    model.DownXRebar = tempList[i].DownXRebar;
                                    model.DownYRebar = tempList[i].DownYRebar;
                                }
                            }
                            // Entries whose four rebar fields are all empty or white space are
                            // dropped, so a row holding only a slab number never reaches
                            // SlabRebarList.
                            _slabRebarListByNum.RemoveAll(o =>string.IsNullOrWhiteSpace(o.UpXRebar)
                                                                && string.IsNullOrWhiteSpace(o.UpYRebar)
                                                                && string.IsNullOrWhiteSpace(o.DownXRebar)
                                                                && string.IsNullOrWhiteSpace(o.DownYRebar));
                            // Sorted in place with DataManageHelper.ComparePanNum; the result list
                            // is this same list.
                            _slabRebarListByNum.Sort((x, y) => DataManageHelper.ComparePanNum(x.SlabNum, y.SlabNum));
                            SlabRebarList = _slabRebarListByNum;
                        }
                    }

                    break;
                case SetSlabRebarType.BySlabLevel:
                    {
                        // Holds only the rows shown for the storey selected in CbLevel, plus rows
                        // added there.
                        ObservableCollection<XcSlab> iteSourceslabLevel = this.DgSlabRebarInfo.ItemsSource as ObservableCollection<XcSlab>;
                        if (iteSourceslabLevel != null)
                        {
                            List<XcSlab> tempList = iteSourceslabLevel.Where(o => o != null)
                                                             .ToList();
                            if (!CheckInput(tempList))
                            {
                                return;
                            }
                            // Storey text of each grid row is cleaned in place: the substrings
                            // "标高" and "LEVEL" and every space are removed case-sensitively, so
                            // "LEVEL 3" becomes "3" while "Level 3" becomes "Level3"; entries of
                            // other storeys in the backing list are not touched.
                            foreach (var x in tempList.Where(o => !string.IsNullOrEmpty(o.Level)))
                            {
                                string levelText=x.Level.Replace("标高", "");
                                levelText = levelText.Replace("LEVEL", "");
                                levelText =levelText.Replace(" ", "");

                                x.Level = levelText;
                            }
                            // Entries whose Level equals the picker's text exactly are removed and
                            // the grid rows are added back by the loop below, so rows deleted from
                            // the grid stay gone; a row whose Level was changed by the cleaning
                            // above no longer equals the picker's text and stays in place.
                            _slabRebarListByLevel.RemoveAll(o => o.Level == CbLevel.Text);


                            for (int i = 0; i < tempList.Count; i++)
                            {
                                // Matching is by slab number and storey, so an entry of another
                                // storey with the same number keeps its values.
                                XcSlab model = _slabRebarListByLevel.Where(o => o != null)
                                                                    .FirstOrDefault(m => m != null && m.SlabNum == tempList[i].SlabNum && m.Level == tempList[i].Level);
                                if (model == null)
                                {
                                    _slabRebarListByLevel.Add(tempList[i]);
                                }
                                else
                                {
                                    model.UpXRebar = tempList[i].UpXRebar;
                                    model.UpYRebar = tempList[i].UpYRebar;
                                    model.DownXRebar = tempList[i].DownXRebar;
                                    model.DownYRebar = tempList[i].DownYRebar;
                                }
                            }

                            // Blank entries are dropped across all storeys, including seeded
                            // entries of storeys the user never filled in.
                            _slabRebarListByLevel.RemoveAll(o => string.IsNullOrWhiteSpace(o.UpXRebar)
                                                                && string.IsNullOrWhiteSpace(o.UpYRebar)
                                                                && string.IsNullOrWhiteSpace(o.DownXRebar)
                                                                && string.IsNullOrWhiteSpace(o.DownYRebar));
                            // SlabRebarList becomes the backing list itself, which is then sorted
                            // in place by slab number.
                            SlabRebarList = _slabRebarListByLevel;
                            SlabRebarList.Sort((x, y) => DataManageHelper.ComparePanNum(x.SlabNum, y.SlabNum));
                        }
                    }

                    break;
                default:
                    break;
            }

            // Every confirm that passes validation or finds no grid collection ends here with
            // Result Yes; a null ItemsSource, as when no storey is selected, leaves SlabRebarList
            // unchanged.
            this.Close();
            this.Result = MyDialogResult.Yes;
        }

        /// <summary>
        /// Returns false without a message for a null or empty list, so confirming an empty grid
        /// does nothing; in storey mode a row with any rebar field filled but no storey fails, and
        /// in both modes any non-empty rebar field not matching _matchRebar fails, each failure
        /// showing one message.
        /// </summary>
        private bool CheckInput(List<XcSlab> salbRebarList)
        {
            if (salbRebarList == null)
            {
                return false;
            }
            if (salbRebarList.Count == 0)
            {
                return false;
            }
            if (SetSlabRebarType == SetSlabRebarType.BySlabLevel
                && salbRebarList.Where(x => !string.IsNullOrEmpty(x.UpXRebar)
                                         || !string.IsNullOrEmpty(x.UpYRebar)
                                         || !string.IsNullOrEmpty(x.DownXRebar)
                                         || !string.IsNullOrEmpty(x.DownYRebar))
                             .Any(y => string.IsNullOrEmpty(y.Level)))
            {
                TaskDialog.Show("提示", "存在板层为空。");
                return false;
            }
            if (salbRebarList.Any(o => !string.IsNullOrEmpty(o.UpXRebar) && !_matchRebar.IsMatch(o.UpXRebar))
                || salbRebarList.Any(o => !string.IsNullOrEmpty(o.UpYRebar) && !_matchRebar.IsMatch(o.UpYRebar))
                || salbRebarList.Any(o => !string.IsNullOrEmpty(o.DownXRebar) && !_matchRebar.IsMatch(o.DownXRebar))
                || salbRebarList.Any(o => !string.IsNullOrEmpty(o.DownYRebar) && !_matchRebar.IsMatch(o.DownYRebar)))
            {
                TaskDialog.Show("提示", "存在钢筋格式错误。");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            // Leaves SlabRebarList untouched and marks the result as Cancel.
            base.Close();
            Result = MyDialogResult.Cancel;
        }

        /// <summary>
        /// 按板编号选项卡获得焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabBySlabNum_GotFocus(object sender, RoutedEventArgs e)
        {
            // Add, delete and confirm follow whichever tab last received focus.
            SetSlabRebarType = SetSlabRebarType.BySlabNum;
        }

        /// <summary>
        /// 按楼层选项卡获得焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabByLevel_GotFocus(object sender, RoutedEventArgs e)
        {
            SetSlabRebarType = SetSlabRebarType.BySlabLevel;
        }

        /// <summary>
        /// Rebuilds the storey grid for the newly selected storey from _slabRebarListByLevel, after
        /// seeding that list if needed and saving the previous grid's rows into it.
        /// </summary>
        private void CbLevel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Stays null when no storey is selected, which skips the row reset at the end.
            ObservableCollection<XcSlab> ObservableCollectionslabLevel =null;

            // Seeding runs only while the list is empty. It adds one entry per distinct, non-empty
            // slab number found on the model's floors, for each level that has floors of that number.
            if (_slabRebarListByLevel.Count == 0)
            {
                // Each floor returned by FloorUtils.GetFloorInDoc must carry a parameter named
                // "板编号", because LookupParameter returns null for a missing parameter and AsString
                // would then throw.
                List<Floor> floorList = FloorUtils.GetFloorInDoc(_doc);

                List<string> panNumList = floorList.Select(o => o.LookupParameter("板编号")
                                                                .AsString())
                                                   .Where(o => !string.IsNullOrEmpty(o))
                                                   .Distinct()
                                                   .ToList();

                // Numbers are ordered with DataManageHelper.ComparePanNum so entries are added in
                // slab-number order.
                panNumList.Sort((x, y) => DataManageHelper.ComparePanNum(x, y));
                foreach (string t in panNumList)
                {
                    // For each number, one entry per distinct level name of the floors carrying
                    // it, null when the level element is not found; floors B1 on L1 and L2 and B2
                    // on L1 give (B1, L1), (B1, L2) and (B2, L1).
                    foreach (string level in floorList.Where(o => o.LookupParameter("板编号").AsString() == t).Select(o => _doc.GetElement(o.LevelId)?.Name).Distinct())
                    {
                        _slabRebarListByLevel.Add(new XcSlab()
                        {
                            SlabNum = t,
                            Level = level
                        });
                    }
                }
            }

            // Rows added to the storey grid shown so far are kept in the backing list before the
            // grid is rebuilt for the new storey.
            if (this.DgSlabRebarInfo.ItemsSource is ObservableCollection<XcSlab> shownRows)
                _slabRebarListByLevel.AddRange(shownRows.Where(o => !_slabRebarListByLevel.Contains(o)));

            // The picker's items are level names, so SelectedItem is a string or null.
            string levelName = this.CbLevel.SelectedItem as string;
            if(string.IsNullOrEmpty(levelName))
            {
                this.DgSlabRebarInfo.ItemsSource = null;
            }
            else
            {
                // Only entries whose Level equals the level name exactly are shown; the collection
                // holds the same objects, so later cell edits write straight into the backing
                // list.
                ObservableCollectionslabLevel = new ObservableCollection<XcSlab>(_slabRebarListByLevel.Where(o => o.Level == levelName));
                this.DgSlabRebarInfo.ItemsSource = ObservableCollectionslabLevel;
            }
           

            // Selects the first row and resets _selectRowIndex; any exception from setting the
            // selection is ignored.
            try
            {
                if(ObservableCollectionslabLevel!=null)
                   this.DgSlabRebarInfo.SelectedIndex = this._selectRowIndex = 0;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        ///     菜单按钮事
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Dg_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Builds a new context menu on each right-click whose Add and Delete items call
            // BtnAdd_Click and BtnDelete_Click; those act on the selected row of the grid picked
            // by SetSlabRebarType, not necessarily the grid that was clicked.
            var dg = sender as DataGrid;
            if (dg != null)
            {
                ContextMenu menu = new ContextMenu();

                var itemAdd = new MenuItem { Header = "添加" };
                itemAdd.Click += this.BtnAdd_Click;
                menu.Items.Add(itemAdd);

                var itemDelete = new MenuItem { Header = "删除" };
                itemDelete.Click += this.BtnDelete_Click;
                menu.Items.Add(itemDelete);

                var cellInfo = dg.CurrentCell;
                var rowIndex = cellInfo.GetRowIndex();
                itemAdd.Tag = itemDelete.Tag = rowIndex;
                menu.IsOpen = true;
            }
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Restores the storey grid's selection to the row remembered in _selectRowIndex.
            this.DgSlabRebarInfo.SelectedIndex = _selectRowIndex;
        }
        /// <summary>
        /// 添加按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAdd_Click(object sender, RoutedEventArgs e)
        {
            DataGrid targetDg = this.SetSlabRebarType == SetSlabRebarType.BySlabLevel
                                    ? this.DgSlabRebarInfo
                                    : this.DgSlabRebarInfoByNum;

            var source = targetDg.ItemsSource as ObservableCollection<XcSlab>;
            if (source == null)
            {
                return;
            }

            // IndexOf gives -1 when no row is selected, so the blank row goes to the top; with row
            // 2 selected it goes to index 3. The row exists only in the grid until
            // BtnConfirm_Click merges it or, on the storey tab, a storey change saves it.
            int index = source.IndexOf(targetDg.SelectedItem as XcSlab);

            source.Insert(index + 1, new XcSlab());
        }

        /// <summary>
        /// 删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDelete_Click(object sender, RoutedEventArgs e)
        {

            DataGrid targetDg = this.SetSlabRebarType == SetSlabRebarType.BySlabLevel
                                        ? this.DgSlabRebarInfo
                                        : this.DgSlabRebarInfoByNum;
            var selectItem = targetDg.SelectedItem as XcSlab;
            var source = targetDg.ItemsSource as ObservableCollection<XcSlab>;
            if (selectItem == null || source == null)
            {
                return;
            }

            // The row is removed from the grid and from the matching backing list; a row that only
            // the grid held leaves the list unchanged.
            source.Remove(selectItem);

            if (this.SetSlabRebarType == SetSlabRebarType.BySlabLevel)
            {
                _slabRebarListByLevel.Remove(selectItem);
            }
            else
            {
                _slabRebarListByNum.Remove(selectItem);
            }
        }

        #region 修改结束后格式验证
        private void DgSlabRebarInfo_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            // Past display index 1 the second entry of SelectedCells is recorded, otherwise the
            // current cell; CellEditEnding compares this cell's row with the edited row.
            this._lastCellInfo = e.Column.DisplayIndex > 1
                                     ? this.DgSlabRebarInfo.SelectedCells[1]
                                     : this.DgSlabRebarInfo.CurrentCell;
        }

        private void DgSlabRebarInfo_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {

            if (e.EditAction == DataGridEditAction.Cancel)
            {
                return;
            }

            // Cancelling stops the grid's own commit; the handler writes the cleaned text into the
            // XcSlab itself below.
            e.Cancel = true;

            var targetDg = this.DgSlabRebarInfo;
            // The row index comes from the GetRowIndex extension on the grid and indexes Items
            // directly.
            int rowIndex = this.DgSlabRebarInfo.GetRowIndex();
            int columnIndex = e.Column.DisplayIndex;
            if (e.EditingElement is TextBox editEleText)
            {
                // Trims and turns full-width commas into ASCII commas, so " a，b " becomes "a,b";
                // the editor then shows the cleaned text.
                var tempText = editEleText.Text.Trim().Replace("，", ",");
                editEleText.Text = tempText;

                // When editing reaches a new row, the remembered row and cell are reset to the
                // current position before the move checks below compare against them.
                if (this._lastRowIndex != rowIndex)
                {
                    this._lastRowIndex = rowIndex;
                    this._lastCellInfo = this.DgSlabRebarInfo.CurrentCell;
                }

                var model = targetDg.Items[rowIndex] as XcSlab;

                // Display indices map to fields as 0 storey, 2 top X, 3 top Y, 4 bottom X, 5
                // bottom Y; index 1 has no case, so this handler writes nothing for it. Empty text
                // clears the field.
                if (string.IsNullOrEmpty(tempText))
                {
                    switch (columnIndex)
                    {
                        case 0:
                            model.Level = string.Empty;
                            break;
                        case 2:
                            model.UpXRebar = string.Empty;
                            break;
                        case 3:
                            model.UpYRebar = string.Empty;
                            break;
                        case 4:
                            model.DownXRebar = string.Empty;
                            break;
                        case 5:
                            model.DownYRebar = string.Empty;
                            break;


                    }
                }

                // Text matching _matchRebar is stored upper-cased; other text is stored as typed
                // and is rejected later by CheckInput.
                if (!string.IsNullOrEmpty(tempText))
                {
                    switch (columnIndex)
                    {
                        case 0:
                            model.Level = tempText;
                            break;
                        case 2:
                            model.UpXRebar = _matchRebar.IsMatch(tempText)?tempText.ToUpper():tempText;
                            break;
                        case 3:
                            model.UpYRebar = _matchRebar.IsMatch(tempText) ? tempText.ToUpper() : tempText;
                            break;
                        case 4:
                            model.DownXRebar = _matchRebar.IsMatch(tempText) ? tempText.ToUpper() : tempText;
                            break;
                        case 5:
                            model.DownYRebar = _matchRebar.IsMatch(tempText) ? tempText.ToUpper() : tempText;
                            break;
                    }
                }


                // A lone "-" in any of the four rebar fields counts as no rebar; all four are
                // checked after every edit.
                if (model.UpXRebar?.Trim() == "-")
                {
                    model.UpXRebar = string.Empty;
                }

                if (model.UpYRebar?.Trim() == "-")
                {
                    model.UpYRebar = string.Empty;
                }

                if (model.DownXRebar?.Trim() == "-")
                {
                    model.DownXRebar = string.Empty;
                }

                if (model.DownYRebar?.Trim() == "-")
                {
                    model.DownYRebar = string.Empty;
                }
            }

            // After an X field (2 or 4) the current cell moves down one row into the Y column
            // beside it, so editing top X on row 3 moves to row 4, column 3.
            if (columnIndex == 2 || columnIndex == 4)
            {
                var currentCellInfo = new DataGridCellInfo(targetDg.Items[rowIndex+1], targetDg.Columns[columnIndex + 1]);

                // No move while the remembered cell lies on the edited row.
                if (this._lastCellInfo.GetRowIndex() == rowIndex)
                {
                    return;
                }

                this._lastCellInfo = currentCellInfo;
                // Becomes the target's position in _slabRebarListByLevel, -1 for a row held only
                // by the grid, or 0 when the cell holds no XcSlab.
                this._lastRowIndex = this._lastCellInfo.Item is XcSlab lastSlab
                                         ? this._slabRebarListByLevel.IndexOf(lastSlab)
                                         : 0;

                targetDg.ScrollIntoView(currentCellInfo.Item);
                targetDg.SelectedItem = currentCellInfo.Item;
                targetDg.CurrentCell = currentCellInfo;
                // The new selection is remembered for MenuItem_Click.
                _selectRowIndex = this.DgSlabRebarInfo.SelectedIndex;
            }

            // After a Y field (3 or 5) the current cell moves to column 1 of the next row, so
            // editing top Y on row 3 moves to row 4, column 1.
            if (columnIndex == 3 || columnIndex == 5)
            {
                if (this._lastCellInfo.GetRowIndex() == rowIndex)
                {
                    return;
                }
                var currentCellInfo = new DataGridCellInfo(targetDg.Items[rowIndex + 1], targetDg.Columns[1]);
                this._lastCellInfo = currentCellInfo;
                this._lastRowIndex = this._lastCellInfo.Item is XcSlab lastSlab
                                         ? this._slabRebarListByLevel.IndexOf(lastSlab)
                                         : 0;
                targetDg.ScrollIntoView(currentCellInfo.Item);
                targetDg.SelectedItem = currentCellInfo.Item;
                targetDg.CurrentCell = currentCellInfo;

                _selectRowIndex = this.DgSlabRebarInfo.SelectedIndex;
            }
        }

        private void DgSlabRebarInfoByNum_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            // Same recording as the storey grid's BeginningEdit, for the slab-number grid.
            this._lastCellInfo = e.Column.DisplayIndex > 1
                                     ? this.DgSlabRebarInfoByNum.SelectedCells[1]
                                     : this.DgSlabRebarInfoByNum.CurrentCell;
        }

        private void DgSlabRebarInfoByNum_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (e.EditAction != DataGridEditAction.Commit)
            {
                return;
            }

            // As on the storey grid, the grid's own commit is cancelled and the fields are set
            // below; here the editor is not given the cleaned text.
            e.Cancel = true;

            int rowIndex = this.DgSlabRebarInfoByNum.GetRowIndex();
            int columnIndex = e.Column.DisplayIndex;
            if (e.EditingElement is TextBox editEleText)
            {
                var tempText = editEleText.Text.Trim().Replace("，", ",");

                if (this._lastRowIndex != rowIndex)
                {
                    this._lastRowIndex = rowIndex;
                    this._lastCellInfo = this.DgSlabRebarInfoByNum.CurrentCell;
                }

                var model = this.DgSlabRebarInfoByNum.Items[rowIndex] as XcSlab;

                // Display indices map to 0 slab number, 1 top X, 2 top Y, 3 bottom X, 4 bottom Y;
                // empty text clears the field.
                if (string.IsNullOrEmpty(tempText))
                {
                    switch (columnIndex)
                    {
                        case 0:
                            model.SlabNum = tempText;
                            break;
                        case 1:
                            model.UpXRebar = string.Empty;
                            break;
                        case 2:
                            model.UpYRebar = string.Empty;
                            break;
                        case 3:
                            model.DownXRebar = string.Empty;
                            break;
                        case 4:
                            model.DownYRebar = string.Empty;
                            break;

                    }
                }

                if (!string.IsNullOrEmpty(tempText))
                {
                    switch (columnIndex)
                    {
                        case 0:
                            model.SlabNum = tempText;
                            break;
                        case 1:
                            model.UpXRebar = _matchRebar.IsMatch(tempText) ? tempText.ToUpper() : tempText;
                            break;
                        case 2:
                            model.UpYRebar = _matchRebar.IsMatch(tempText) ? tempText.ToUpper() : tempText;
                            break;
                        case 3:
                            model.DownXRebar = _matchRebar.IsMatch(tempText) ? tempText.ToUpper() : tempText;
                            break;
                        case 4:
                            model.DownYRebar = _matchRebar.IsMatch(tempText) ? tempText.ToUpper() : tempText;
                            break;
                    }
                }
                

                // As on the storey grid, a lone "-" clears a rebar field.
                if (model.UpXRebar?.Trim() == "-")
                {
                    model.UpXRebar = string.Empty;
                }

                if (model.UpYRebar?.Trim() == "-")
                {
                    model.UpYRebar = string.Empty;
                }

                if (model.DownXRebar?.Trim() == "-")
                {
                    model.DownXRebar = string.Empty;
                }

                if (model.DownYRebar?.Trim() == "-")
                {
                    model.DownYRebar = string.Empty;
                }
            }

            // Only a commit in top X (1) or bottom X (3) moves the current cell.
            if (columnIndex != 1
                && columnIndex != 3)
            {
                return;
            }

            // ContainerFromIndex returns null for a row without a generated container, such as one
            // scrolled out of view under virtualization; the current cell then goes back to the
            // remembered cell.
            var row = this.DgSlabRebarInfoByNum.ItemContainerGenerator.ContainerFromIndex(rowIndex) as DataGridRow;
            DataGridCell cell = null;
            if (row == null)
            {
                this.DgSlabRebarInfoByNum.CurrentCell = this._lastCellInfo;
                return;
            }

            switch (columnIndex)
            {
                // After top X the target is the cell GetDataGridCell(4) returns on the same row;
                // after bottom X it is cell 1 of the next row, or none when that row has no
                // container.
                case 1:
                    cell = row.GetDataGridCell(4);
                    break;
                case 3:
                    row = this.DgSlabRebarInfoByNum.ItemContainerGenerator.ContainerFromIndex(rowIndex + 1) as DataGridRow;
                    cell = row?.GetDataGridCell(1);

                    break;
            }

            // Without a target cell the remembered cell is kept and becomes current again.
            this._lastCellInfo = cell != null ? new DataGridCellInfo(cell) : this._lastCellInfo;
            // Becomes the target's position in _slabRebarListByNum, -1 when only the grid holds
            // that row.
            this._lastRowIndex = this._lastCellInfo.Item is XcSlab lastSlab
                                     ? this._slabRebarListByNum.IndexOf(lastSlab)
                                     : 0;

            this.DgSlabRebarInfoByNum.CurrentCell = this._lastCellInfo;
        }

        #endregion
    }
}
