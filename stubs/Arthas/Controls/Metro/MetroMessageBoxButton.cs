// Stand-in of the Arthas type of the same name (library not served): the buttons of a message box.
namespace Arthas.Controls.Metro
{
    public enum MetroMessageBoxButton
    {
        OK
    }
}
