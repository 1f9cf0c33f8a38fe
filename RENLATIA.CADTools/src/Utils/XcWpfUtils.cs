/*
 * Supports WPF DataGrid cells in the forms. It opens a level-selection dialog for a cell, writes
 * text into a cell's TextBlock or selected combo item, and finds a descendant control by type and
 * name. It also checks comma-separated level names against the model's levels and colours rows.
 * SetCellContent finds controls with GetChildObject, a depth-first visual tree search, so the cell
 * must be realised on screen for its content to be found.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Autodesk.Revit.DB;
using RENLATIA.Common;
using RENLATIA.CADTools.UI;

namespace RENLATIA.CADTools.Utils
{
    /// <summary>
    /// WPF窗口控件
    /// </summary>
    public class XcWpfUtils
    {
        /// <summary>
        /// 在弹窗中选择楼层,并且勾选在WPF的datagrid控件中
        /// </summary>
        [Arthas]
        public static void OpenSelectLevelForm(DataGridCellInfo cellInfo, List<Level> listLevels)
        {
            // No dialog opens when the cell has no column. ShowDialog blocks until the form
            // closes.
            if (cellInfo.Column != null)
            {
                XcSelectLevelForm selectLevelForm = new XcSelectLevelForm(cellInfo, listLevels);
                selectLevelForm.ShowDialog();
            }
        }

        /// <summary>
        /// 设置文本
        /// </summary>
        [Arthas]
        public static void SetCellContent(DataGridCellInfo cellInfo, string text)
        {
            if (cellInfo.Column is DataGridTextColumn)
            {
                // The content's parent is normally the DataGridCell; if not, the first
                // DataGridCell below that parent is searched for. Template columns instead expect
                // a ComboBox whose SelectedItem is a TextBlock.
                DataGridCell cell = cellInfo.Column.GetCellContent(cellInfo.Item).Parent as System.Windows.Controls.DataGridCell ?? XcWpfUtils.GetChildObject<System.Windows.Controls.DataGridCell>(cellInfo.Column.GetCellContent(cellInfo.Item).Parent, null);
                XcWpfUtils.GetChildObject<TextBlock>(cell, null).Text = text;
            }
            else if (cellInfo.Column is DataGridTemplateColumn)
            {
                DataGridCell cell = cellInfo.Column.GetCellContent(cellInfo.Item).Parent as System.Windows.Controls.DataGridCell ?? XcWpfUtils.GetChildObject<System.Windows.Controls.DataGridCell>(cellInfo.Column.GetCellContent(cellInfo.Item).Parent, null);
                (XcWpfUtils.GetChildObject<ComboBox>(cell, null).SelectedItem as TextBlock).Text = text;
            }
        }

        /// <summary>
        /// 遍历子控件
        /// </summary>
        [Arthas]
        public static T GetChildObject<T>(DependencyObject obj, string name) where T : FrameworkElement
        {
            DependencyObject child = null;
            T grandChild = null;

            // Depth-first pre-order: each child is tested before its subtree, and the first match
            // wins. A null or empty name matches any control of type T.
            for (int i = 0; i <= VisualTreeHelper.GetChildrenCount(obj) - 1; i++)
            {
                child = VisualTreeHelper.GetChild(obj, i);

                if (child is T && (((T)child).Name == name | string.IsNullOrEmpty(name)))
                {
                    return (T)child;
                }
                else
                {
                    grandChild = GetChildObject<T>(child, name);
                    if (grandChild != null)
                    {
                        return grandChild;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 检测楼层是否包含/支持选中的楼层
        /// </summary>
        /// <param name="allLevel">所有楼层</param>
        /// <param name="levelNameString">选中的楼层组成的字符串</param>
        /// <param name="levelList">最终被转换成功的楼层</param>
        [Arthas]
        public static bool IsSupportCharacter(List<Level> allLevel, string levelNameString, out List<string> levelList)
        {
            levelList = new List<string>();
            //楼层不能為空
            if (string.IsNullOrEmpty(levelNameString))
            {
                return false;
            }
            // Entries are split on commas, blanks are dropped and the rest trimmed. The union
            // keeps the level count only if every entry is an existing level name. E.g. levels
            // {1F, 2F} with "1F, 3F" give 3 names and fail; an entry of only spaces trims to ""
            // and fails too.
            var levelNameArray = levelNameString.Split(',').Where(o => !string.IsNullOrEmpty(o)).Select(o => o.Trim()).ToList();
            var allLevelNames = allLevel.Select(o => o.Name).ToList();
            var unionNames = levelNameArray.Union(allLevelNames).ToList();
            if (unionNames.Count != allLevelNames.Count)
            {
                XCMessageBox.Show(@"楼层不存在,请检查建筑施工图-内外墙或施工-集中标注", "输入有误");
                return false;
            }
            // The list is re-split from the raw string, so duplicates remain. It is sorted by
            // length, shortest first, and equal lengths keep their input order because OrderBy is
            // stable.
            levelList = levelNameString.Split(',').Where(o => !string.IsNullOrEmpty(o)).Select(o => o.Trim()).OrderBy(o => o.Length).ToList();
            return true;
        }

        /// <summary>
        /// 设置datagrid背景
        /// </summary>
        [Arthas]
        public static void SetDatagridRowBackgroud(DataGrid sourceDataGrid, List<int> listRowIndex, System.Windows.Media.Brush brush)
        {
            foreach (var rowIndex in listRowIndex)
            {
                // ContainerFromIndex returns null for rows that have no generated container, such
                // as virtualised rows off screen. Those rows are skipped and keep their
                // background.
                DataGridRow targetDataGridRow = sourceDataGrid.ItemContainerGenerator.ContainerFromIndex(rowIndex) as DataGridRow;
                if (targetDataGridRow != null)
                {
                    targetDataGridRow.Background = brush;
                }
            }
        }
    }
}
