using System.Windows;

namespace RENLATIA.Common
{
    /// <summary>
    /// 提示框
    /// </summary>
    public static class XCMessageBox
    {
        public static MessageBoxResult Show(string message)
        {
            return MessageBox.Show(message);
        }

        public static MessageBoxResult Show(string message, string title)
        {
            return MessageBox.Show(message, title);
        }

        public static MessageBoxResult Show(string message, string title, MessageBoxImage image)
        {
            return MessageBox.Show(message, title, MessageBoxButton.OK, image);
        }
    }
}
