// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class EdgeArray : IEnumerable
    {
        private readonly List<Edge> items = new List<Edge>();

        public void Append(Edge item) => items.Add(item);
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
