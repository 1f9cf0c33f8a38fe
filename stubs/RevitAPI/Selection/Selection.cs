// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Selection
{
    /// <summary>Hands back what the caller set: the selected ids, and the picks queued for the
    /// next Pick calls. With no pick queued, picking is cancelled as when the user presses Esc.</summary>
    public class Selection
    {
        private readonly Document document;
        private ICollection<ElementId> selected = new List<ElementId>();

        internal Selection(Document document) { this.document = document; }

        public Queue<Reference> PendingPicks { get; } = new Queue<Reference>();

        public void SetElementIds(ICollection<ElementId> elementIds) => selected = new List<ElementId>(elementIds);

        public ICollection<ElementId> GetElementIds() => new List<ElementId>(selected);

        public Reference PickObject(ObjectType objectType, string statusPrompt) => PickObject(objectType, null, statusPrompt);

        public Reference PickObject(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt)
        {
            while (PendingPicks.Count > 0)
            {
                var reference = PendingPicks.Dequeue();
                if (selectionFilter == null || selectionFilter.AllowElement(document.GetElement(reference.ElementId)))
                    return reference;
            }
            throw new Autodesk.Revit.Exceptions.OperationCanceledException("The user cancelled the pick.");
        }

        public IList<Reference> PickObjects(ObjectType objectType, string statusPrompt) => PickObjects(objectType, null, statusPrompt);

        public IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt)
        {
            var picked = new List<Reference>();
            while (PendingPicks.Count > 0)
            {
                var reference = PendingPicks.Dequeue();
                if (selectionFilter == null || selectionFilter.AllowElement(document.GetElement(reference.ElementId)))
                    picked.Add(reference);
            }
            if (picked.Count == 0)
                throw new Autodesk.Revit.Exceptions.OperationCanceledException("The user cancelled the pick.");
            return picked;
        }
    }
}
