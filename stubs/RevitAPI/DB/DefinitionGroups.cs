// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class DefinitionGroups : IEnumerable
    {
        private readonly DefinitionFile file;
        internal readonly List<DefinitionGroup> Items = new List<DefinitionGroup>();

        internal DefinitionGroups(DefinitionFile file) { this.file = file; }

        public bool IsEmpty => Items.Count == 0;
        public DefinitionGroup get_Item(string name) => Items.FirstOrDefault(g => g.Name == name);

        /// <summary>Adds a group and writes it to the file.</summary>
        public DefinitionGroup Create(string name)
        {
            if (Items.Any(g => g.Name == name))
                throw new Autodesk.Revit.Exceptions.ArgumentException("A group of that name is already in the file.");
            var group = new DefinitionGroup(file, Items.Count == 0 ? 1 : Items.Max(g => g.Id) + 1, name);
            Items.Add(group);
            file.Save();
            return group;
        }

        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }
}
