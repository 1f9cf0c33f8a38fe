// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class CategorySet : IEnumerable
    {
        private readonly List<Category> items = new List<Category>();

        public bool Contains(Category item) => items.Exists(c => c.Id == item.Id);

        public bool Insert(Category item)
        {
            if (Contains(item)) return false;
            items.Add(item);
            return true;
        }

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
