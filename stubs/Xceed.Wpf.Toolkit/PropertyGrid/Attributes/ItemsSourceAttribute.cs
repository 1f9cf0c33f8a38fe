// Stand-in of the Xceed property grid attribute of the same name: names the IItemsSource whose
// values a property may take.
using System;

namespace Xceed.Wpf.Toolkit.PropertyGrid.Attributes
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class ItemsSourceAttribute : Attribute
    {
        public ItemsSourceAttribute(Type type)
        {
            if (!typeof(IItemsSource).IsAssignableFrom(type))
                throw new ArgumentException("Type must implement the IItemsSource interface.", "type");
            Type = type;
        }

        public Type Type { get; set; }
    }
}
