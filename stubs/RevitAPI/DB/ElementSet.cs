// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class ElementSet : IEnumerable
    {
        private readonly List<Element> elements = new List<Element>();

        public IEnumerator GetEnumerator() => elements.GetEnumerator();
    }
}
