// Stand-in of the Xceed property grid attribute of the same name: the place of a named category.
using System;

namespace Xceed.Wpf.Toolkit.PropertyGrid.Attributes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class CategoryOrderAttribute : Attribute
    {
        public CategoryOrderAttribute(string categoryName, int order)
        {
            CategoryValue = categoryName;
            Order = order;
        }

        public string CategoryValue { get; private set; }

        public int Order { get; private set; }
    }
}
