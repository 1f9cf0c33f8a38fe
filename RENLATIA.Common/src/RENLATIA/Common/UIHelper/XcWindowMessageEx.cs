using System.Windows;

namespace RENLATIA.Common.UIHelper
{
    /// <summary>
    /// Messages that a window shows over itself.
    /// </summary>
    public static class XcWindowMessageEx
    {
        /// <summary>
        /// A warning the user has to acknowledge, owned by the window.
        /// </summary>
        public static void ShowMessageWarnning(this Window window, string message)
        {
            MessageBox.Show(window, message, "提示", MessageBoxButton.OK, MessageBoxImage.Warning);
        }
    }
}
