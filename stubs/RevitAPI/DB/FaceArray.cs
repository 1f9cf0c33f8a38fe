// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class FaceArray : IEnumerable
    {
        private readonly List<Face> items = new List<Face>();

        public void Append(Face item) => items.Add(item);
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
