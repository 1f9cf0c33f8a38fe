// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>A list of curves.</summary>
    public class CurveArray : IEnumerable
    {
        private readonly List<Curve> items = new List<Curve>();

        public int Size => items.Count;
        public void Append(Curve curve) => items.Add(curve);

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
