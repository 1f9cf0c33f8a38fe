/*
 * Edits a per-wall rebar table in a DataGrid bound directly to WallRebarInfoList, where each row
 * holds a wall number plus horizontal, vertical and tie bar strings, and lets the user pick a
 * level. The constructor loads rows from a JSON file or starts with one blank row, and keeps a
 * field-by-field copy of the loaded rows as a baseline. Confirm rejects duplicate or empty wall
 * numbers and bar strings that fail the regexes. It then writes the config only when the rows
 * differ from the baseline, and closes with DialogResult true so the caller can read
 * WallRebarInfoList, CurrentLevel and IsUpdateCurrentLevel. Double-clicking a row picks a wall in
 * the model and puts the table row holding that wall's 墙编号 value at the selected position.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENLATIA.CADTools.Model;
using RENLATIA.CADTools.Utils;
using RENLATIA.Common;
using Microsoft.Win32;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;

namespace RENLATIA.CADTools.UI
{
    /// <summary>
    /// XcSetWallRebar.xaml 的交互逻辑
    /// </summary>
    public partial class XcSetWallRebar
    {
        /// <summary>
        /// Used to build the default config path and to pick walls; when null, double-clicking a
        /// row does nothing.
        /// </summary>
        private Document _doc;
        //保存参数信息
        public List<XcWallRebarInfo> WallRebarInfoList { get; private set; }
        //是否更新当前层
        public bool IsUpdateCurrentLevel { get; private set; }
        //当前层
        public string CurrentLevel { get; private set; }
        /// <summary>
        /// Object serialized to _configPath. When loaded from a file, its list is the very list
        /// shown in the grid, so grid edits change it in place before any save.
        /// </summary>
        private readonly XcWallRebarInfoByManual _wallRebarInfoByManual;
        /// <summary>
        /// Separate baseline rows built at construction; later grid edits do not reach it, which
        /// lets BtnConfirm_Click tell whether anything changed.
        /// </summary>
        private readonly XcWallRebarInfoByManual _backUpWallRebarInfoByManual;
        /// <summary>
        /// Applied to both HDisRebar and VDisRebar, ignoring case; compiled once here and reused
        /// for every row on each confirm.
        /// </summary>
        private readonly Regex _matchHorAndVerRebar;
        /// <summary>
        /// Checks PullBar only, with the same options as the horizontal and vertical pattern.
        /// </summary>
        private readonly Regex _matchPullRebar;
        /// <summary>
        /// Set once in the constructor and used by UpdateConfig as the File.WriteAllText target,
        /// overwriting what was there.
        /// </summary>
        private readonly string _configPath;
        private DataGridCellInfo _lastCellInfo;
        private int _lastRowIndex;

        /// <summary>
        /// Without a config path the table starts with empty settings and is saved to the project's
        /// 墙钢筋表信息 configuration file; otherwise the file at configPath is read and
        /// deserialized, and that same path is used when saving.
        /// </summary>
        public XcSetWallRebar(Document doc, string configPath, List<Level> levels, Level currentLevel)
        {
            InitializeComponent();
            _doc = doc;
            if (string.IsNullOrEmpty(configPath))
            {
                _configPath = XcConfigurationUtils.GetConfigFilePath(doc, "通用", "墙钢筋表信息", ".json");
                _wallRebarInfoByManual = new XcWallRebarInfoByManual();
            }
            else
            {
                _configPath = configPath;
                // File.ReadAllText throws if the file is missing or unreadable, and the exception
                // leaves the constructor.
                string configContent = File.ReadAllText(configPath);

                _wallRebarInfoByManual = configContent.DeserializeJson<XcWallRebarInfoByManual>();
            }
            InitCbLevels(levels, currentLevel);
            _backUpWallRebarInfoByManual = new XcWallRebarInfoByManual();
            // Each loaded row is rebuilt from its four fields rather than referenced, so the
            // baseline keeps the loaded values; a null loaded list gives an empty baseline.
            _backUpWallRebarInfoByManual.WallRebarInfoList = _wallRebarInfoByManual.WallRebarInfoList?
                .Select(o => new XcWallRebarInfo(o.WallNum, o.HDisRebar, o.VDisRebar, o.PullBar)).ToList()
                ?? new List<XcWallRebarInfo>();
            // With no saved rows the grid still shows one blank row to type into. The baseline
            // then has 0 rows, so a confirmed table of 1 row differs in count and is saved.
            if (_wallRebarInfoByManual.WallRebarInfoList == null || _wallRebarInfoByManual.WallRebarInfoList.Count == 0)
            {
                //默认添加空行
                WallRebarInfoList = new List<XcWallRebarInfo>
                {
                    new XcWallRebarInfo()
                };
            }
            else
            {
                // Same list instance as the loaded object, so the grid edits it directly.
                WallRebarInfoList = _wallRebarInfoByManual.WallRebarInfoList;
            }

            _matchHorAndVerRebar = new Regex(RegexCommon.OtherRebar, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            _matchPullRebar = new Regex(RegexCommon.PullRebar, RegexOptions.Compiled | RegexOptions.IgnoreCase);

            // A plain List raises no change notifications, which is why the add, delete and pick
            // handlers call Items.Refresh after changing it.
            DgWallRebarInfo.ItemsSource = WallRebarInfoList;
        }

        private void InitCbLevels(List<Level> listLevel, Level currentLevel)
        {
            // The current level's name is added so it is in the list even if listLevel lacks it,
            // and Distinct removes the duplicate. Example: listLevel names F2, F1 with current F1
            // give F1, F2, and index 0 is selected.
            var list = new List<string>(listLevel.Select(l => l.Name));
            list.Add(currentLevel.Name);
            var listOrderBy = list.Distinct().OrderBy(o => o).ToList();
            foreach (string level in listOrderBy)
            {
                CbLevels.Items.Add(level);
            }
            // Cannot be -1, since the current name was added before sorting.
            var index = listOrderBy.IndexOf(currentLevel.Name);
            CbLevels.SelectedIndex = index;
            CurrentLevel = currentLevel.Name;
            // These are defaults; confirm replaces IsUpdateCurrentLevel with the radio button
            // state, and the combo box handler replaces CurrentLevel.
            IsUpdateCurrentLevel = true;
        }

        /// <summary>
        /// 增加新行
        /// </summary>
        private void BtnAdd_Click(object sender, RoutedEventArgs e)
        {
            WallRebarInfoList.Add(new XcWallRebarInfo());
            DgWallRebarInfo.Items.Refresh();
        }

        /// <summary>
        /// 删除当前选中的行，但保留最后一行
        /// </summary>
        private void BtnDelete_Click(object sender, RoutedEventArgs e)
        {
            // 如果最后一行仅剩一行，不删除，另外各个属性设置为空
            if (WallRebarInfoList.Count == 1)
            {
                // The table is never left with zero rows: the last remaining row is blanked in
                // place instead of removed.
                WallRebarInfoList[0].WallNum = string.Empty;
                WallRebarInfoList[0].HDisRebar = string.Empty;
                WallRebarInfoList[0].VDisRebar = string.Empty;
                WallRebarInfoList[0].PullBar = string.Empty;
            }
            else
            {
                if (DgWallRebarInfo.SelectedItem == null)
                {
                    // With nothing selected, the bottom row is removed.
                    WallRebarInfoList.RemoveAt(WallRebarInfoList.Count - 1);
                }
                else
                {
                    WallRebarInfoList.RemoveAt(DgWallRebarInfo.SelectedIndex);
                }
            }
            DgWallRebarInfo.Items.Refresh();
        }

        /// <summary>
        /// 确认
        /// </summary>
        private void BtnConfirm_Click(object sender, RoutedEventArgs e)
        {
            // Only non-empty numbers are grouped, and grouping uses the trimmed value, so "Q1" and
            // "Q1 " count as duplicates. This check runs before the empty-number check.
            var wallGroups = WallRebarInfoList.Where(o => !string.IsNullOrEmpty(o.WallNum)).GroupBy(o => o.WallNum.Trim()).ToList();
            if (wallGroups.Any(o => o.Count() > 1))
            {
                //有重复项
                var firstRepeat = wallGroups.First(o => o.Count() > 1).First().WallNum;
                // Reports the untrimmed number of the first row in the first duplicate group.
                TaskDialog.Show("提示：", $"墙构件：{firstRepeat}编号重复，请确认表内墙编号是否正确，是否重复。");
                return;
            }

            // 判断输入内容是否为空,且格式是否正确
            if (WallRebarInfoList.Any(o => string.IsNullOrEmpty(o.WallNum)))
            {
                // Position in WallRebarInfoList, shown 1-based. A table holding only the default
                // blank row stops here with 第 1 行.
                var badLine = WallRebarInfoList.IndexOf(WallRebarInfoList.First(o => string.IsNullOrEmpty(o.WallNum)));
                TaskDialog.Show("提示：", $"第 {badLine + 1} 行，墙构件编号为空，请取消编辑或者输入墙构件编号。");
                return;
            }
            else if (WallRebarInfoList.Any(IsHorOrVerRebarInvalid))
            {
                var badLine = WallRebarInfoList.IndexOf(WallRebarInfoList.First(IsHorOrVerRebarInvalid));
                TaskDialog.Show("提示：", $"第 {badLine + 1} 行，水平筋或者垂直筋输入格式错误，请查看是否漏输@或者输入内容格式是否规范，示例：双侧布置，垂直筋 Φ8@200，水平筋 Φ10@200。");
                return;
            }
            else if (WallRebarInfoList.Any(IsPullRebarInvalid))
            {
                var badLine = WallRebarInfoList.IndexOf(WallRebarInfoList.First(IsPullRebarInvalid));
                TaskDialog.Show("提示：", $"第 {badLine + 1} 行，拉筋输入格式错误，请查看是否漏输@@或者输入内容格式是否规范，示例：拉结钢筋 Φ6@@600*600。");
                return;
            }

            //比对数据是否一致，只有更新时才修改
            bool isChange = false;
            // A different row count alone marks a change, e.g. 3 rows against a baseline of 2.
            if (WallRebarInfoList.Count != _backUpWallRebarInfoByManual.WallRebarInfoList.Count)
            {
                isChange = true;
            }
            if (!isChange)
            {
                // Rows are compared by position on each of the four strings, so reordering rows
                // also counts as a change.
                for (int i = 0; i < WallRebarInfoList.Count; i++)
                {
                    if (i >= _backUpWallRebarInfoByManual.WallRebarInfoList.Count)
                    {
                        isChange = true;
                        break;
                    }
                    if (WallRebarInfoList[i].WallNum != _backUpWallRebarInfoByManual.WallRebarInfoList[i].WallNum
                        || WallRebarInfoList[i].HDisRebar != _backUpWallRebarInfoByManual.WallRebarInfoList[i].HDisRebar
                        || WallRebarInfoList[i].VDisRebar != _backUpWallRebarInfoByManual.WallRebarInfoList[i].VDisRebar
                        || WallRebarInfoList[i].PullBar != _backUpWallRebarInfoByManual.WallRebarInfoList[i].PullBar)
                    {
                        isChange = true;
                        break;
                    }
                }
            }
            if (isChange)
            {
                // Without a change the file is left untouched, but the dialog still closes with
                // true.
                UpdateConfig();
            }
            IsUpdateCurrentLevel = RdbCurrentLevel.IsChecked == true;
            DialogResult = true;
            Close();
        }

        /// <summary>
        /// 更新配置信息
        /// </summary>
        private void UpdateConfig()
        {
            // Keeps rows that have a wall number and at least one bar string, and replaces
            // WallRebarInfoList with this new list, so the caller sees only kept rows. Example: a
            // row with WallNum Q1 and all three bar strings empty is dropped.
            WallRebarInfoList = WallRebarInfoList.Where(o =>
                !string.IsNullOrEmpty(o.WallNum)
                && (!string.IsNullOrEmpty(o.HDisRebar) || !string.IsNullOrEmpty(o.VDisRebar) || !string.IsNullOrEmpty(o.PullBar))).ToList();

            // Bar strings are trimmed before saving; wall numbers are saved as typed.
            foreach (XcWallRebarInfo xcWallRebarInfo in WallRebarInfoList)
            {
                if (!string.IsNullOrEmpty(xcWallRebarInfo.HDisRebar))
                {
                    xcWallRebarInfo.HDisRebar = xcWallRebarInfo.HDisRebar.Trim();
                }
                if (!string.IsNullOrEmpty(xcWallRebarInfo.VDisRebar))
                {
                    xcWallRebarInfo.VDisRebar = xcWallRebarInfo.VDisRebar.Trim();
                }
                if (!string.IsNullOrEmpty(xcWallRebarInfo.PullBar))
                {
                    xcWallRebarInfo.PullBar = xcWallRebarInfo.PullBar.Trim();
                }
            }

            // Only the list is replaced; any other members the loaded object had are serialized as
            // they were.
            _wallRebarInfoByManual.WallRebarInfoList = WallRebarInfoList;
            string json = _wallRebarInfoByManual.SerializeToJson();
            File.WriteAllText(_configPath, json);
        }

        private void BtnClear_Click(object sender, RoutedEventArgs e)
        {
            // 清空前判断是否为空
            if (WallRebarInfoList.Count == 0)
            {
                return;
            }

            var result = TaskDialog.Show("提示：", "确认清空所有数据吗？ \r\n （一旦清空无法恢复哦~~）", TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.No);
            switch (result)
            {
                case TaskDialogResult.Yes:
                    // A new list is built, so the grid must be bound to it again. Nothing is
                    // written until confirm, and confirming the single blank row stops at the
                    // empty wall number check.
                    WallRebarInfoList = new List<XcWallRebarInfo>
                    {
                        new XcWallRebarInfo()
                    };
                    DgWallRebarInfo.ItemsSource = WallRebarInfoList;
                    break;
                case TaskDialogResult.No:
                    break;
            }
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            // No file is written, though rows edited in the grid stay changed in memory.
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so the row is invalid when either non-empty string
        /// fails the pattern.
        /// </summary>
        private bool IsHorOrVerRebarInvalid(XcWallRebarInfo o)
        {
            return !string.IsNullOrEmpty(o.HDisRebar) && !_matchHorAndVerRebar.IsMatch(o.HDisRebar)
                || !string.IsNullOrEmpty(o.VDisRebar) && !_matchHorAndVerRebar.IsMatch(o.VDisRebar);
        }

        private bool IsPullRebarInvalid(XcWallRebarInfo o)
        {
            return !string.IsNullOrEmpty(o.PullBar) && !_matchPullRebar.IsMatch(o.PullBar);
        }

        private void DgWallRebarInfo_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (DgWallRebarInfo.SelectedItems.Count == 0)
            {
                return;
            }

            if (DgWallRebarInfo.SelectedItems.Count > 1)
            {
                TaskDialog.Show("提示：", "请选择一个墙编号。");
                return;
            }

            if (_doc == null)
            {
                return;
            }

            var ownerWindow = Window.GetWindow(this);
            // Minimized so the model can be clicked; each exit path below sets it back to Normal.
            ownerWindow.WindowState = WindowState.Minimized;
            var element = $"墙";

            Element wall;
            try
            {
                // PickObject throws OperationCanceledException when the user cancels, and that is
                // turned into null here.
                var reference = new UIDocument(_doc).Selection.PickObject(ObjectType.Element, $"请选择 {element}");
                wall = _doc.GetElement(reference);
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                wall = null;
            }
            // 按下取消键
            if (wall == null)
            {
                ownerWindow.WindowState = WindowState.Normal;
                return;
            }
            // A wall without a 墙编号 parameter gives null and is treated like an empty number.
            var wallNum = wall.LookupParameter("墙编号")?.AsString();
            if (string.IsNullOrEmpty(wallNum))
            {
                TaskDialog.Show("提示：", wall.Name + "：" + $"墙编号为空，请选择其它墙。");
                ownerWindow.WindowState = WindowState.Normal;
                return;
            }

            // The picked value is trimmed but table numbers are not, so a table entry typed with
            // trailing spaces does not match.
            var isExit = WallRebarInfoList.Any(o => o.WallNum == wallNum.Trim());
            if (!isExit)
            {
                TaskDialog.Show("提示：", $"表中没有此墙:{wallNum},请到表中输入配筋信息");
                ownerWindow.WindowState = WindowState.Normal;
                return;
            }
            var selectWallRebarInfo = WallRebarInfoList.First(o => o.WallNum == wallNum.Trim());
            var selectedItem = (XcWallRebarInfo)DgWallRebarInfo.SelectedItem;
            // When the picked wall's number differs from the selected row's, the selected row
            // object is removed and the first matching row object is inserted at the same index.
            if (wallNum != selectedItem.WallNum)
            {
                var index = WallRebarInfoList.IndexOf(selectedItem);
                WallRebarInfoList.Remove(selectedItem);
                WallRebarInfoList.Insert(index, selectWallRebarInfo);
                DgWallRebarInfo.Items.Refresh();
            }
            ownerWindow.WindowState = WindowState.Normal;

        }

        private void DgWallRebarInfo_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
        }

        private void DgWallRebarInfo_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
        }

        private void CbLevels_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedValue is null when the selection is cleared; CurrentLevel then keeps its
            // last value.
            if (CbLevels.SelectedValue == null)
            {
                return;
            }

            // Updated as soon as the selection changes, even if the dialog is later cancelled.
            CurrentLevel = (string)CbLevels.SelectedValue;
        }
    }
}
