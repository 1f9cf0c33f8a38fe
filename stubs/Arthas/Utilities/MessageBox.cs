// Stand-in of the Arthas helper of the same name (library not served): the plain WPF message box.
namespace Arthas.Utilities
{
    public static class MessageBox
    {
        public static System.Windows.MessageBoxResult Show(string message, string title)
        {
            return System.Windows.MessageBox.Show(message, title);
        }
    }
}
