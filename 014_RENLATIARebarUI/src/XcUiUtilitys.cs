using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// Picks in the document the user works in.
    /// </summary>
    public static class XcUiUtilitys
    {
        /// <summary>
        /// The elements the user picks that pass the filter.
        /// </summary>
        public static List<Element> SelectElements(string prompt, ElementFilter filter)
        {
            var uiDoc = RevitHelper.ActiveUIDocument;
            return uiDoc.Selection.PickObjects(ObjectType.Element, new ElementFilterSelection(filter), prompt)
                .Select(r => uiDoc.Document.GetElement(r)).ToList();
        }

        /// <summary>
        /// Lets the picks pass the elements an element filter passes.
        /// </summary>
        private class ElementFilterSelection : ISelectionFilter
        {
            private readonly ElementFilter filter;

            public ElementFilterSelection(ElementFilter filter)
            {
                this.filter = filter;
            }

            public bool AllowElement(Element elem) => filter == null || filter.PassesFilter(elem);

            public bool AllowReference(Reference reference, XYZ position) => true;
        }
    }
}
