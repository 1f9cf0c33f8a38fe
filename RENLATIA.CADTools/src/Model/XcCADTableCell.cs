using Autodesk.Revit.DB;

namespace RENLATIA.CADTools.Model
{
    /// <summary>
    /// 表格Cell对象
    /// </summary>
    public class XcCADTableCell
    {
        /// <summary>
        /// 列名
        /// </summary>
        public string ColumnName { get; set; }

        /// <summary>
        /// 单元格最小点
        /// </summary>
        public XYZ MinPoint { get; set; }

        /// <summary>
        /// 单元格最大点
        /// </summary>
        public XYZ MaxPoint { get; set; }

        /// <summary>
        /// 获取单元格所在列
        /// </summary>
        public int ColumnIndex { get; set; }

        /// <summary>
        /// 获取单元格行
        /// </summary>
        public int RowIndex { get; set; }

        /// <summary>
        /// 单元格内容
        /// </summary>
        public string Text { get; set; }
    }
}
