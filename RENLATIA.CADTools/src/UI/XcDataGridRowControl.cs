using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace RENLATIA.CADTools.UI
{
    /// <summary>
    /// 表格行的鼠标操作
    /// </summary>
    public static class XcDataGridRowControl
    {
        /// <summary>
        /// 右键按下时选中鼠标下的行并返回其序号；不在行上时为 -1
        /// </summary>
        public static int SelectedWhenMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            var element = e.OriginalSource as DependencyObject;
            while (element != null && !(element is DataGridRow))
                element = VisualTreeHelper.GetParent(element);
            if (!(element is DataGridRow row) || !(sender is DataGrid grid)) return -1;
            grid.SelectedItem = row.Item;
            return row.GetIndex();
        }
    }
}
