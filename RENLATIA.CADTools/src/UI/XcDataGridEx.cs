using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using RENLATIA.CADTools.Utils;

namespace RENLATIA.CADTools.UI
{
    /// <summary>
    /// 表格的行、列与单元格
    /// </summary>
    public static class XcDataGridEx
    {
        /// <summary>
        /// 当前行的序号，没有当前行时为 -1
        /// </summary>
        public static int GetRowIndex(this DataGrid dataGrid)
        {
            return dataGrid.Items.IndexOf(dataGrid.CurrentItem);
        }

        /// <summary>
        /// 单元格所在行的序号，行未生成时为 -1
        /// </summary>
        public static int GetRowIndex(this DataGridCellInfo cellInfo)
        {
            var content = cellInfo.Column?.GetCellContent(cellInfo.Item);
            var row = content == null ? null : DataGridRow.GetRowContainingElement(content);
            return row?.GetIndex() ?? -1;
        }

        /// <summary>
        /// 列的显示序号
        /// </summary>
        public static int GetIndex(this DataGridColumn column)
        {
            return column.DisplayIndex;
        }

        /// <summary>
        /// 行中第 columnIndex 列的单元格，未生成时为 null
        /// </summary>
        public static DataGridCell GetDataGridCell(this DataGridRow row, int columnIndex)
        {
            var presenter = XcWpfUtils.GetChildObject<DataGridCellsPresenter>(row, null);
            return presenter?.ItemContainerGenerator.ContainerFromIndex(columnIndex) as DataGridCell;
        }
    }
}
