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
    }
}
