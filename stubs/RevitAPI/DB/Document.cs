// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>Keeps its elements in memory under ElementIds; changes need an open transaction.</summary>
    public class Document
    {
        private readonly Dictionary<ElementId, Element> elements = new Dictionary<ElementId, Element>();
        private int nextId = 1;

        public Document() : this("Project1") { }

        public Document(string title)
        {
            Title = title;
            ActiveView = new View(this) { Name = "Level 1", Id = new ElementId(nextId++) };
            elements[ActiveView.Id] = ActiveView;
        }

        public string Title { get; }
        public string PathName { get; set; } = string.Empty;
        public View ActiveView { get; set; }
        private ProjectInfo projectInformation;
        public ProjectInfo ProjectInformation => projectInformation ?? (projectInformation = new ProjectInfo(this) { Name = Title });
        public Autodesk.Revit.ApplicationServices.Application Application { get; set; } = new Autodesk.Revit.ApplicationServices.Application();
        public bool IsModifiable => OpenTransaction != null;
        internal Transaction OpenTransaction { get; set; }

        /// <summary>Adds an element, giving it the next id. The host makes elements only inside a transaction.</summary>
        public T Add<T>(T element) where T : Element
        {
            if (!IsModifiable)
                throw new Autodesk.Revit.Exceptions.ModificationOutsideTransactionException();
            element.Document = this;
            element.Id = new ElementId(nextId++);
            elements[element.Id] = element;
            // The host gives an element the project parameters bound to its category.
            var bindings = ParameterBindings.ForwardIterator();
            while (bindings.MoveNext())
                if (bindings.Current is InstanceBinding binding && element.Category != null && binding.Categories.Contains(element.Category))
                    element.AddParameter(bindings.Key.Name);
            OpenTransaction?.Record(() => elements.Remove(element.Id));
            return element;
        }

        public Element GetElement(ElementId id) => id != null && elements.TryGetValue(id, out var element) ? element : null;

        public Element GetElement(Reference reference) => GetElement(reference?.ElementId);

        public Element GetElement(string uniqueId) => elements.Values.FirstOrDefault(o => o.UniqueId == uniqueId);

        public ICollection<ElementId> Delete(ElementId elementId)
        {
            if (!IsModifiable)
                throw new Autodesk.Revit.Exceptions.ModificationOutsideTransactionException();
            if (!elements.TryGetValue(elementId, out var element))
                return new List<ElementId>();
            elements.Remove(elementId);
            OpenTransaction.Record(() => elements[elementId] = element);
            return new List<ElementId> { elementId };
        }

        public ICollection<ElementId> Delete(ICollection<ElementId> elementIds)
        {
            var deleted = new List<ElementId>();
            foreach (var id in new List<ElementId>(elementIds)) deleted.AddRange(Delete(id));
            return deleted;
        }

        internal IEnumerable<Element> Elements => elements.Values;

        public void Regenerate() { }

        /// <summary>The parameters bound to categories of the project.</summary>
        public BindingMap ParameterBindings => parameterBindings ?? (parameterBindings = new BindingMap(this));
        private BindingMap parameterBindings;

        internal ElementId NextElementId() => new ElementId(nextId++);

        private Settings settings;
        public Settings Settings => settings ?? (settings = new Settings(this));

        private Autodesk.Revit.Creation.Document create;
        /// <summary>The factory of the document's elements.</summary>
        public Autodesk.Revit.Creation.Document Create => create ?? (create = new Autodesk.Revit.Creation.Document(this));

        private FamilyManager familyManager;
        /// <summary>The parameters and types of a family document.</summary>
        public FamilyManager FamilyManager => familyManager ?? (familyManager = new FamilyManager());

        /// <summary>Opens the family's own document, the same one on every call.</summary>
        public Document EditFamily(Family family) => family.FamilyDocument ?? (family.FamilyDocument = new Document(family.Name));
    }
}
