// Stand-in of the Xceed property grid class of the same name: the list an IItemsSource returns.
using System.Collections.Generic;

namespace Xceed.Wpf.Toolkit.PropertyGrid.Attributes
{
    public class ItemCollection : List<Item>
    {
        public void Add(object value)
        {
            Add(value, value);
        }

        public void Add(object value, object displayName)
        {
            Add(new Item { Value = value, DisplayName = displayName });
        }
    }
}
