// Stand-in of the Arthas control of the same name (library not served): a plain WPF window.
using System.Windows;

namespace Arthas.Controls.Metro
{
    public class MetroWindow : Window
    {
    }
}
