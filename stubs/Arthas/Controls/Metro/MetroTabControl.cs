// Stand-in of the Arthas control of the same name (library not served): a plain WPF tab control.
using System.Windows.Controls;

namespace Arthas.Controls.Metro
{
    public class MetroTabControl : TabControl
    {
    }
}
