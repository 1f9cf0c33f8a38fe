/*
 * Lets the user type wall numbering and rebar rows into DgWallNumInfo, which is bound straight to
 * the plain list WallRebarInfoList, so add and delete refresh the grid by hand. BtnConfirm_Click
 * reads the storey mode and level, hands the rows to XcInitWallRebarByManual.SetWallNumByManual,
 * keeps only rows with a wall width, saves them as JSON to the config path through UpdateConfig
 * and closes the window. The CellEditEnding handler cancels the grid's own commit, writes the
 * trimmed text into the row object itself and, after the wall number column, moves the current
 * cell on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Arthas.Controls.Metro;
using RENLATIA.CADTools.Model;
using RENLATIA.Common.RevitEx;
using System.Windows.Threading;
using RENLATIA.Common.IO;
using Newtonsoft.Json;
using DataGridCellInfo = System.Windows.Controls.DataGridCellInfo;
using DataGridBeginningEditEventArgs = System.Windows.Controls.DataGridBeginningEditEventArgs;
using DataGridCellEditEndingEventArgs = System.Windows.Controls.DataGridCellEditEndingEventArgs;

namespace RENLATIA.CADTools.UI
{
    /// <summary>
    /// XcSetWallNumByManual.xaml 的交互逻辑
    /// </summary>
    public partial class XcSetWallNumByManual
    {
        #region 属性

        /// <summary>
        /// 墙编号信息
        /// </summary>
        public List<XcWallRebarInfo> WallRebarInfoList { get; private set; }


        /// <summary>
        /// Used only to build the XcInitWallRebarByManual that writes the rows to walls.
        /// </summary>
        private Document _doc;

        /// <summary>
        /// 是否为更新当前层
        /// </summary>
        public bool IsUpdateCurrentLevel { get; private set; } = false;

        /// <summary>
        /// 当前层
        /// </summary>
        public string CurrentLevel { get; private set; }

        /// <summary>
        /// 上次单击选中的单元格
        /// </summary>
        private DataGridCellInfo _lastCellInfo;


        /// <summary>
        /// 上次选择的行索引
        /// </summary>
        private int _lastRowIndex = 0;

        /// <summary>
        /// 配置文件路径
        /// </summary>
        private readonly string _configPath;

        private readonly XcWallRebarInfoByManual _wallRebarInfoByManual;

        private readonly XcWallRebarInfoByManual _backUpWallNumInfoByManual;

        #endregion


        /// <summary>
        /// 修改墙编号窗口
        /// </summary>
        /// <param name="doc">当前文档</param>
        /// <param name="configPath">保存修改配置文件路径</param>
        /// <param name="levels">当前文档所有标高</param>
        /// <param name="currentLevel">当前文档当前视图所在标高</param>
        public XcSetWallNumByManual(Document doc, string configPath,List<Level> levels, Level currentLevel)
        {
            // The list is created before InitializeComponent and bound after it, so the grid and
            // WallRebarInfoList share one object until BtnClear_Click replaces it.
            this._doc = doc;
            this._configPath = configPath;
            this.WallRebarInfoList = new List<XcWallRebarInfo>();
            InitializeComponent();
            this.DgWallNumInfo.ItemsSource = this.WallRebarInfoList;
            InitCbLevels(levels, currentLevel);
        }

        #region 相关方法
        /// <summary>
        /// 初始化层下拉菜单
        /// </summary>
        /// <param name="listLevel"></param>
        /// <param name="currentLevel"></param>
        private void InitCbLevels(List<Level> listLevel, Level currentLevel)
        {
            // Both arguments are required; a null throws before the picker is filled.
            if (listLevel == null)
            {
                throw new Exception("\"listLevel\"参数不能为空。");
            }

            if (currentLevel == null)
            {
                throw new Exception("\"currentLevel\"参数不能为空。");
            }

            // Levels are ordered by element id, and the caller's list is sorted in place.
            listLevel.Sort((a,b)=> a.Id.IntegerValue.CompareTo(b.Id.IntegerValue));
            this.CbLevels.ItemsSource = listLevel.Select(l => l.Name);
            // Selects the level whose name equals currentLevel's name; FindIndex gives -1 when
            // none matches, leaving no selection. CurrentLevel is then set from currentLevel
            // itself, whatever the selection handler read.
            this.CbLevels.SelectedIndex = listLevel.FindIndex(o => o.Name == currentLevel.Name);
            CurrentLevel = currentLevel.Name;
        }
        #endregion

        #region 基础事件

        /// <summary>
        /// 添加按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAddRow_Click(object sender, RoutedEventArgs e)
        {
            // List<T> raises no change notification, so the grid is refreshed by hand after each
            // change.
            this.WallRebarInfoList.Add(new XcWallRebarInfo());
            this.DgWallNumInfo.Items.Refresh();
        }

        /// <summary>
        /// 删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDeleteRow_Click(object sender, RoutedEventArgs e)
        {
            if (this.DgWallNumInfo.SelectedItems == null || this.DgWallNumInfo.SelectedItems.Count == 0)
            {
                return;
            }

            // Every selected row is removed from the backing list, then the grid is refreshed
            // once.
            foreach (var o in this.DgWallNumInfo.SelectedItems)
            {
                var model = o as XcWallRebarInfo;
                this.WallRebarInfoList.Remove(model);
            }

            this.DgWallNumInfo.Items.Refresh();
        }

        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnConfirm_Click(object sender, RoutedEventArgs e)
        {
            // Reads back the grid's list, which after BtnClear_Click is the newly bound one.
            this.WallRebarInfoList = this.DgWallNumInfo.ItemsSource as List<XcWallRebarInfo>;
            // IsChecked is a nullable bool, so only an explicit true selects current-level mode.
            this.IsUpdateCurrentLevel = this.RdbCurrentLevel.IsChecked == true;
            this.CurrentLevel = this.CbLevels.Text;
            if (this.WallRebarInfoList != null)
            {
                // The rows are written to the walls (each row in its own transaction).
                new XcInitWallRebarByManual(_doc).SetWallNumByManual(this.WallRebarInfoList, this.IsUpdateCurrentLevel, this.CurrentLevel);
                // Rows with an empty wall width are dropped before saving; a cleared width cell
                // holds "0", so such rows are kept.
                this.WallRebarInfoList = this.WallRebarInfoList.Where(o => !string.IsNullOrEmpty(o.WallWidth))
                                                .ToList();
            }

            // Runs even when no list was read, in which case Json.NET writes null to the file.
            UpdateConfig();

            this.Close();
        }

        /// <summary>
        /// Overwrites the config file with WallRebarInfoList as JSON through
        /// XcFileHelper.SafeAccess; any exception is swallowed, so a failed write does not keep the
        /// window from closing.
        /// </summary>
        private void UpdateConfig()
        {
            try
            {
                XcFileHelper.SafeAccess(o =>
                                        {

                                            File.WriteAllText(_configPath,
                                                              JsonConvert
                                                                 .SerializeObject(this
                                                                                 .WallRebarInfoList));
                                            return null;
                                        },
                                        _configPath);
            }
            catch (Exception exception)
            {
               
            }

        }

        /// <summary>清除</summary>
        /// <param name="sender">事件的源。</param>
        /// <param name="e">事件数据。</param>
        private void BtnClear_Click(object sender, RoutedEventArgs e)

        {
            // Replaces the list instead of clearing it and rebinds the grid to the new one.
            this.WallRebarInfoList = new List<XcWallRebarInfo>();
            this.DgWallNumInfo.ItemsSource = this.WallRebarInfoList;
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes without writing walls or the config file.
            this.Close();
        }


        #endregion

        #region 修改结束后格式验证

        /// <summary>
        /// Writes the committed text of a cell into its XcWallRebarInfo and, after the wall number
        /// column, moves the current cell to column 2 of the same row.
        /// </summary>
        private void DgWallNumInfo_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (e.EditAction == DataGridEditAction.Cancel)
            {
                return;
            }

            // Cancelling stops the grid's own commit; the handler sets the field itself below.
            e.Cancel = true;

            int rowIndex = this.DgWallNumInfo.GetRowIndex();
            int columnIndex = e.Column.DisplayIndex;
            if (e.EditingElement is TextBox editEleText)
            {
                // Trims and turns full-width commas into ASCII ones, so " a，b " becomes "a,b", and
                // shows the result in the editor.
                var tempText = editEleText.Text.Trim().Replace("，", ",");
                editEleText.Text = tempText;

                if (this._lastRowIndex != rowIndex)
                {
                    this._lastRowIndex = rowIndex;
                    this._lastCellInfo = this.DgWallNumInfo.CurrentCell;
                }

                var model = this.DgWallNumInfo.Items[rowIndex] as XcWallRebarInfo;

                // Display indices 0 to 6 map in order to WallWidth, WallNum, HDisRebar, VDisRebar,
                // PullBar, KglAdjust and TopAdjust; an emptied width becomes "0" while the other
                // fields become empty.
                if (string.IsNullOrEmpty(tempText))
                {
                    switch (columnIndex)
                    {
                        case 0:
                            model.WallWidth = 0.ToString();
                            break;
                        case 1:
                            model.WallNum = string.Empty;
                            break;
                        case 2:
                            model.HDisRebar = string.Empty;
                            break;
                        case 3:
                            model.VDisRebar = string.Empty;
                            break;
                        case 4:
                            model.PullBar = string.Empty;
                            break;
                        case 5:
                            model.KglAdjust = string.Empty;
                            break;

                        case 6:
                            model.TopAdjust = string.Empty;
                            break;
                        default:
                            break;
                    }
                }

                // Non-empty text is stored as typed, without any format check.
                if (!string.IsNullOrEmpty(tempText))
                {
                    switch (columnIndex)
                    {
                        case 0:
                            model.WallWidth = tempText;
                            break;
                        case 1:
                            model.WallNum = tempText;
                            break;
                        case 2:
                            model.HDisRebar = tempText;
                            break;
                        case 3:
                            model.VDisRebar = tempText;
                            break;
                        case 4:
                            model.PullBar = tempText;
                            break;
                        case 5:
                            model.KglAdjust = tempText;
                            break;

                        case 6:
                            model.TopAdjust = tempText;

                            break;
                        default:
                            break;
                    }
                }
            }

            // Only a commit in the wall number column (1) moves the current cell.
            if (columnIndex != 1)
            {
                return;
            }

            // A row without a generated container, such as one scrolled out of view, sends the
            // current cell back to the remembered cell.
            var row = this.DgWallNumInfo.ItemContainerGenerator.ContainerFromIndex(rowIndex) as DataGridRow;
            DataGridCell cell = null;
            if (row == null)
            {
                this.DgWallNumInfo.CurrentCell = this._lastCellInfo;
                return;
            }

            // The target is the cell GetDataGridCell(2) returns on the edited row; if there is
            // none, the remembered cell is kept.
            cell = row.GetDataGridCell(2);

            this._lastCellInfo = cell != null ? new DataGridCellInfo(cell) : this._lastCellInfo;
            // Becomes the target's position in WallRebarInfoList, or 0 when the cell holds no row.
            this._lastRowIndex = this._lastCellInfo.Item is XcWallRebarInfo lastRow
                                     ? this.WallRebarInfoList.IndexOf(lastRow)
                                     : 0;

            this.DgWallNumInfo.CurrentCell = this._lastCellInfo;
        }

        private void DgWallNumInfo_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            // Past display index 1 the second entry of SelectedCells is recorded, otherwise the
            // current cell.
            this._lastCellInfo = e.Column.DisplayIndex > 1
                                     ? this.DgWallNumInfo.SelectedCells[1]
                                     : this.DgWallNumInfo.CurrentCell;
        }

        #endregion
        /// <summary>
        /// 编辑框下拉单项框选择改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CbLevels_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // BtnConfirm_Click reads CbLevels.Text again, so the value kept here is replaced on
            // confirm.
            CurrentLevel = this.CbLevels.Text;
        }
    }
}
