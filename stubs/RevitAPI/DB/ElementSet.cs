// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class ElementSet : IEnumerable
    {
        private readonly List<Element> elements = new List<Element>();

        public int Size => elements.Count;
        public bool IsEmpty => elements.Count == 0;
        public bool Insert(Element element)
        {
            if (elements.Contains(element)) return false;
            elements.Add(element);
            return true;
        }

        public void Clear() => elements.Clear();
        public bool Contains(Element element) => elements.Contains(element);
        public IEnumerator GetEnumerator() => elements.GetEnumerator();
    }
}
