// Stand-in of the Xceed property grid's row base of the same name: one property of the selected object.
using System.ComponentModel;
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit.PropertyGrid
{
    public abstract class PropertyItemBase : Control
    {
        public PropertyDescriptor PropertyDescriptor { get; protected set; }

        public string DisplayName { get; protected set; }
    }
}
