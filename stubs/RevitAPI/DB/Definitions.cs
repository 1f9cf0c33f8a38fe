// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>The definitions of one group of a shared parameter file; a new one is written to the file at once.</summary>
    public class Definitions : IEnumerable
    {
        private readonly DefinitionGroup group;
        internal readonly List<ExternalDefinition> Items = new List<ExternalDefinition>();

        internal Definitions(DefinitionGroup group) { this.group = group; }

        public Definition get_Item(string name) => Items.FirstOrDefault(d => d.Name == name);

        public Definition Create(ExternalDefinitionCreationOptions options)
        {
            if (Items.Any(d => d.Name == options.Name))
                throw new Autodesk.Revit.Exceptions.ArgumentException("A definition of that name is already in the group.");
            var definition = new ExternalDefinition(group, options.Name, options.Type, options.GUID, options.Visible, options.Description);
            Items.Add(definition);
            group.File.Save();
            return definition;
        }

        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }
}
