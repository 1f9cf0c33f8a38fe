// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public class UIDocument
    {
        /// <summary>One selection a document, as the host has one user interface for it.</summary>
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Document, Selection.Selection> selections =
            new System.Runtime.CompilerServices.ConditionalWeakTable<Document, Selection.Selection>();

        public UIDocument(Document document)
        {
            Document = document;
            Selection = selections.GetValue(document, d => new Selection.Selection(d));
        }

        public Document Document { get; }
        public Selection.Selection Selection { get; }
        public View ActiveView
        {
            get => Document.ActiveView;
            set => Document.ActiveView = value;
        }

        /// <summary>The views open in the UI: here the active view alone.</summary>
        public System.Collections.Generic.IList<UIView> GetOpenUIViews()
        {
            return new System.Collections.Generic.List<UIView> { new UIView(ActiveView.Id) };
        }

        /// <summary>Zooms the active view to the element; there is no view to move here.</summary>
        public void ShowElements(ElementId elementId) { }
    }
}
