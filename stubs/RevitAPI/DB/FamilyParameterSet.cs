// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>The parameters of a family document.</summary>
    public class FamilyParameterSet : IEnumerable
    {
        internal List<FamilyParameter> Items { get; } = new List<FamilyParameter>();

        public FamilyParameterSetIterator ForwardIterator() => new FamilyParameterSetIterator(Items);

        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }
}
