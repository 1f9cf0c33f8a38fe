// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class EdgeArrayArray : IEnumerable
    {
        private readonly List<EdgeArray> items = new List<EdgeArray>();

        public void Append(EdgeArray item) => items.Add(item);
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
