using Autodesk.Revit.UI;

namespace RENLATIA.CADTools.Utils
{
    /// <summary>
    /// 提示对话框
    /// </summary>
    public static class XcTaskDialogUtils
    {
        /// <summary>
        /// 错误提示
        /// </summary>
        public static void ShowError(string message)
        {
            TaskDialog.Show("错误", message);
        }
    }
}
