// Stand-in of the Arthas control of the same name (library not served): a plain WPF progress bar.
using System.Windows.Controls;

namespace Arthas.Controls.Metro
{
    public class MetroProgressBar : ProgressBar
    {
    }
}
