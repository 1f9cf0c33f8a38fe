// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>Walks the parameters of a family document from the first on.</summary>
    public class FamilyParameterSetIterator : IEnumerator
    {
        private readonly List<FamilyParameter> items;
        private int index = -1;

        internal FamilyParameterSetIterator(List<FamilyParameter> items) { this.items = items; }

        public object Current => items[index];

        public bool MoveNext() => ++index < items.Count;

        public void Reset() => index = -1;
    }
}
