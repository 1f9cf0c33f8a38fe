using System.Windows;

namespace RENLATIA.Common.UI
{
    /// <summary>
    /// 提示信息
    /// </summary>
    public static class XCPrompt
    {
        /// <summary>
        /// 警告提示，用户确认后关闭
        /// </summary>
        public static void MessageWarningNT(string message)
        {
            // Modal: returns only after the user closes the box.
            MessageBox.Show(message, "提示", MessageBoxButton.OK, MessageBoxImage.Warning);
        }
    }
}
