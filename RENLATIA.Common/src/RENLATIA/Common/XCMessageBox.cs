/*
 * Shows standard WPF message boxes and a yes/no question, and passes the user's answer back to the
 * caller.
 */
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

        /// <summary>
        /// 是、否的询问：选“是”时为 true
        /// </summary>
        public static bool Confirm(string message)
        {
            return Custom.MessageBox.ShowYESNOWindow(message);
        }

        public static MessageBoxResult Show(string message, string title)
        {
            return MessageBox.Show(message, title);
        }

        /// <summary>
        /// Only an OK button is offered, and the image chooses the icon.
        /// </summary>
        public static MessageBoxResult Show(string message, string title, MessageBoxImage image)
        {
            return MessageBox.Show(message, title, MessageBoxButton.OK, image);
        }
    }
}
