using System.Windows;
using RENLATIA.Common.Model;

namespace RENLATIA.Common.Custom
{
    /// <summary>
    /// The add-in's message windows: a message and the buttons to answer it.
    /// </summary>
    public static class MessageBox
    {
        /// <summary>
        /// A message with an OK button.
        /// </summary>
        public static void ShowOKWindow(string message)
        {
            System.Windows.MessageBox.Show(message, "提示");
        }

        /// <summary>
        /// A question with OK and Cancel; the button pressed.
        /// </summary>
        public static MessageBoxResult ShowOKCancelWindow(string message)
        {
            return System.Windows.MessageBox.Show(message, "提示", MessageBoxButton.OKCancel, MessageBoxImage.Question);
        }

        /// <summary>
        /// A question with Yes and No; true for Yes.
        /// </summary>
        public static bool ShowYESNOWindow(string message)
        {
            return System.Windows.MessageBox.Show(message, "提示", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        }

        /// <summary>
        /// A question with Yes, No and Cancel; the button pressed.
        /// </summary>
        public static MyDialogResult ShowYesNoCancelWindow(string message, string title)
        {
            switch (System.Windows.MessageBox.Show(message, title, MessageBoxButton.YesNoCancel, MessageBoxImage.Question))
            {
                case MessageBoxResult.Yes:
                    return MyDialogResult.Yes;
                case MessageBoxResult.No:
                    return MyDialogResult.No;
                default:
                    return MyDialogResult.Cancel;
            }
        }
    }
}
