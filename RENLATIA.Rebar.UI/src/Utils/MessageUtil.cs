using System.Windows;

namespace RENLATIA.Rebar.UI.Utils
{
    /// <summary>
    /// The settings window's message boxes. The number the callers pass first is the message's
    /// kind; they all pass 0, a plain message.
    /// </summary>
    public static class MessageUtil
    {
        public static void ShowInformationMsg(int kind, string message)
        {
            MessageBox.Show(message, "提示", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        public static void ShowTipMsg(string message)
        {
            MessageBox.Show(message, "提示");
        }

        public static void ShowTipMsg(int kind, string title, string message)
        {
            MessageBox.Show(message, title);
        }
    }
}
