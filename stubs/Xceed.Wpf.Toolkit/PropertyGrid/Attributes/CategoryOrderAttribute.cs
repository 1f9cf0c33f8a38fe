// Stand-in of the Xceed property grid attribute of the same name: the place of a named category.
using System;

namespace Xceed.Wpf.Toolkit.PropertyGrid.Attributes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class CategoryOrderAttribute : Attribute
    {
        /// <summary>The grid stand-in groups nothing, so the category and its place are not kept.</summary>
        public CategoryOrderAttribute(string categoryName, int order)
        {
        }
    }
}
