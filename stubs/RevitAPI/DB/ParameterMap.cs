// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>An element's parameters by name.</summary>
    public class ParameterMap : IEnumerable
    {
        private readonly Dictionary<string, Parameter> items;

        internal ParameterMap(Dictionary<string, Parameter> items) { this.items = items; }

        /// <summary>The parameter of that name, or null.</summary>
        public Parameter get_Item(string key) => items.TryGetValue(key, out var parameter) ? parameter : null;

        public IEnumerator GetEnumerator() => items.Values.GetEnumerator();
    }
}
