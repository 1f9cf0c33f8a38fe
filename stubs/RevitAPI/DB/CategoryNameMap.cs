// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>Categories by name, such as the subcategories of a category.</summary>
    public class CategoryNameMap : IEnumerable
    {
        private readonly Dictionary<string, Category> items = new Dictionary<string, Category>();

        public bool Contains(string key) => items.ContainsKey(key);
        public Category get_Item(string key) => items.TryGetValue(key, out var category) ? category : null;
        public bool Insert(string key, Category item)
        {
            if (items.ContainsKey(key)) return false;
            items[key] = item;
            return true;
        }

        public IEnumerator GetEnumerator() => items.Values.GetEnumerator();
    }
}
