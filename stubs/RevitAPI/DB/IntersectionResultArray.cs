// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class IntersectionResultArray : IEnumerable
    {
        private readonly List<IntersectionResult> items = new List<IntersectionResult>();

        public int Size => items.Count;
        public IntersectionResult get_Item(int index) => items[index];
        public void Append(IntersectionResult item) => items.Add(item);
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
