// Stand-in of the Arthas control of the same name (library not served): a plain WPF window.
using System.Windows;

namespace Arthas.Controls.Metro
{
    public class MetroWindow : Window
    {
        /// <summary>
        /// Where the window opens: 0 where it is placed, 1 the centre of the screen, 2 the centre of its owner.
        /// </summary>
        public void SetWindowPosition(int position)
        {
            WindowStartupLocation = (WindowStartupLocation)position;
        }
    }
}
