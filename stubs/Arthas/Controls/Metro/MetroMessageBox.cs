// Stand-in of the Arthas control of the same name (library not served): the plain WPF message box.
using System.Windows;

namespace Arthas.Controls.Metro
{
    public static class MetroMessageBox
    {
        public static MessageBoxResult Show(string message)
        {
            return MessageBox.Show(message);
        }

        public static MessageBoxResult Show(string message, string title)
        {
            return MessageBox.Show(message, title);
        }

        public static MessageBoxResult Show(Window owner, string message)
        {
            return MessageBox.Show(owner, message);
        }

        public static MessageBoxResult Show(Window owner, string message, string title)
        {
            return MessageBox.Show(owner, message, title);
        }

        public static MessageBoxResult Show(Window owner, string message, string title, MessageBoxButton button, MessageBoxImage icon)
        {
            return MessageBox.Show(owner, message, title, button, icon);
        }
    }
}
