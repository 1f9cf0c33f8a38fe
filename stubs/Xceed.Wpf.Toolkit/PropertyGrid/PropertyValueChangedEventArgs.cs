// Stand-in of the Xceed property grid's event data of the same name: the changed row is its original source.
using System.Windows;

namespace Xceed.Wpf.Toolkit.PropertyGrid
{
    public class PropertyValueChangedEventArgs : RoutedEventArgs
    {
    }
}
