// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class DefinitionBindingMapIterator
    {
        private readonly List<KeyValuePair<Definition, Binding>> items;
        private int index = -1;

        internal DefinitionBindingMapIterator(IEnumerable<KeyValuePair<Definition, Binding>> items) { this.items = new List<KeyValuePair<Definition, Binding>>(items); }

        public bool MoveNext() => ++index < items.Count;
        public Definition Key => items[index].Key;
        public object Current => items[index].Value;
    }
}
