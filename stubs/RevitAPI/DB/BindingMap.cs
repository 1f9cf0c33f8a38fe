// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>The document's parameter bindings: one binding a definition (matched by name).</summary>
    public class BindingMap
    {
        private readonly List<KeyValuePair<Definition, Binding>> items = new List<KeyValuePair<Definition, Binding>>();
        private readonly Document document;

        internal BindingMap(Document document) { this.document = document; }

        public bool Contains(Definition key) => items.Any(p => p.Key.Name == key.Name);

        /// <summary>False where the definition is bound already.</summary>
        public bool Insert(Definition key, Binding item, BuiltInParameterGroup parameterGroup)
        {
            if (Contains(key)) return false;
            key.ParameterGroup = parameterGroup;
            items.Add(new KeyValuePair<Definition, Binding>(key, item));
            // The host gives the parameter to the elements of an instance binding's categories (Document.Add to new ones).
            if (item is InstanceBinding binding)
                foreach (Element element in document.Elements)
                    if (element.Category != null && binding.Categories.Contains(element.Category)) element.AddParameter(key.Name);
            return true;
        }

        /// <summary>Replaces the binding of a bound definition; false where it is not bound.</summary>
        public bool ReInsert(Definition key, Binding item, BuiltInParameterGroup parameterGroup)
        {
            if (!Remove(key)) return false;
            return Insert(key, item, parameterGroup);
        }

        public bool Remove(Definition key) => items.RemoveAll(p => p.Key.Name == key.Name) > 0;

        public DefinitionBindingMapIterator ForwardIterator() => new DefinitionBindingMapIterator(items);
    }
}
