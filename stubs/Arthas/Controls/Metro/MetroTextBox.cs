// Stand-in of the Arthas control of the same name (library not served): a plain WPF text box.
using System.Windows.Controls;

namespace Arthas.Controls.Metro
{
    public class MetroTextBox : TextBox
    {
    }
}
