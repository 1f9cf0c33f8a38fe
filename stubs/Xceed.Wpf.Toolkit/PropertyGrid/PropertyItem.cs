// Stand-in of the Xceed property grid row of the same name: reads and writes one property of an instance.
using System.ComponentModel;

namespace Xceed.Wpf.Toolkit.PropertyGrid
{
    public class PropertyItem : PropertyItemBase
    {
        public PropertyItem(object instance, PropertyDescriptor descriptor)
        {
            Instance = instance;
            PropertyDescriptor = descriptor;
            DisplayName = descriptor.DisplayName;
        }

        public object Instance { get; private set; }

        public PropertyDescriptor PropertyDescriptor { get; private set; }

        public object Value
        {
            get { return PropertyDescriptor.GetValue(Instance); }
            set { PropertyDescriptor.SetValue(Instance, value); }
        }
    }
}
